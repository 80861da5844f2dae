/*
 * Holds the PC-side tile, meaning its layout, colours and icon plus the macro a press runs;
 * GetTile drops the macro to make the tile sent to devices, and Copy duplicates a tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALVILOR_Common;

namespace BRADEVAN
{
    [Serializable]
    public class FullTile
    {
        public Guid Id { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Name { get; set; }
        public byte BgRed { get; set; }
        public byte BgGreen { get; set; }
        public byte BgBlue { get; set; }
        public byte TextRed { get; set; }
        public byte TextGreen { get; set; }
        public byte TextBlue { get; set; }
        public byte[] Icon { get; set; }

        public List<MacroItem> Macro { get; set; }

        public Tile GetTile()
        {
            return new Tile
            {
                Id = Id,
                X = X,
                Y = Y,
                Width = Width,
                Height = Height,
                Name = Name,
                BgRed = BgRed,
                BgGreen = BgGreen,
                BgBlue = BgBlue,
                TextRed = TextRed,
                TextGreen = TextGreen,
                TextBlue = TextBlue,
                Icon = Icon
            };
        }

        public FullTile Copy()
        {
            // MemberwiseClone is shallow, so the copy shares the Icon array with the original.
            var tile = (FullTile)MemberwiseClone();
            // A new id keeps the two apart, since SysTray runs the first tile whose id matches.
            tile.Id = Guid.NewGuid();
            // This makes a new list of the same MacroItem objects, so adding or removing steps
            // leaves the original's list alone; a null Macro makes ToList throw.
            tile.Macro = Macro.ToList();
            return tile;
        }
    }
}
