/*
 * Carries one page of tiles to a device; a device starts on the page with the lowest PageOrder.
 */
using System;
using System.Collections.Generic;

namespace CALVILOR_Common
{
    [Serializable]
    public class Page
    {
        public Guid Id { get; set; }
        public string PageName { get; set; }
        public int PageOrder { get; set; }

        public List<Tile> Tiles { get; set; }
    }
}
