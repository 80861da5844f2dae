/*
 * Wraps a page and its full tiles, turning it into a lighter Page or a duplicate; each path builds
 * a new tile list from each tile's GetTile or Copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALVILOR_Common;

namespace BRADEVAN
{
    [Serializable]
    public class FullPage
    {
        public Guid Id { get; set; }
        public string PageName { get; set; }
        public int PageOrder { get; set; }

        /// <summary>
        /// Must not be null when GetPage or Copy runs, since both read Count first.
        /// </summary>
        public List<FullTile> Tiles { get; set; }

        public Page GetPage()
        {
            return new Page
            {
                Id = Id,
                PageName = PageName,
                PageOrder = PageOrder,
                Tiles = Tiles.Count == 0 ? new List<Tile>() : Tiles.Select(t => t.GetTile()).ToList()
            };
        }

        /// <summary>
        /// Always makes a new Id; a null pageName keeps this name, so Copy(3) on "Intro" gives
        /// "Intro" at order 3.
        /// </summary>
        public FullPage Copy(int pageOrder, string pageName = null)
        {
            return new FullPage
            {
                PageName = pageName == null ? PageName : pageName,
                Id = Guid.NewGuid(),
                PageOrder = pageOrder,
                Tiles = Tiles.Count == 0 ? new List<FullTile>() : Tiles.Select(t => t.Copy()).ToList()
            };
        }

        public override string ToString()
        {
            // Order 2 and name "Home" give "2: Home".
            return PageOrder + ": " + PageName;
        }
    }
}
