using System;

namespace CALVILOR_Common
{
    /// <summary>
    /// A device names itself and its screen size with it; the PC answers with its grid, orientation, colour and page to show.
    /// </summary>
    [Serializable]
    public class Device
    {
        /// <summary>
        /// The name is the key that pairs a device with its saved settings on the PC.
        /// </summary>
        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int GridWidth { get; set; }
        public int GridHeight { get; set; }
        public bool Portrait { get; set; }
        public byte BgRed { get; set; }
        public byte BgGreen { get; set; }
        public byte BgBlue { get; set; }
        /// <summary>
        /// Null when the paired device has no Default app with pages.
        /// </summary>
        public Page Page { get; set; }
    }
}
