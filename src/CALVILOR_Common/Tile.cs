/*
 * Describes the tile as a device sees it, without its macro; a pressed tile comes back and only
 * its Id is used to find the macro to run.
 */
using System;

namespace CALVILOR_Common
{
    [Serializable]
    public class Tile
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
    }
}
