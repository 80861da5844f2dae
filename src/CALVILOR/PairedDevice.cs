/*
 * Keeps a paired device's saved settings and apps on the PC; GetDevice turns them into the Device
 * sent to that device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALVILOR_Common;

namespace BRADEVAN
{
    [Serializable]
    public class PairedDevice
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int GridWidth { get; set; }
        public int GridHeight { get; set; }
        public bool Portrait { get; set; }
        public byte BgRed { get; set; }
        public byte BgGreen { get; set; }
        public byte BgBlue { get; set; }

        public List<FullApp> Apps { get; set; }

        public Device GetDevice()
        {
            // The start page comes only from the app with process name "Default", as its lowest
            // PageOrder (orders 2, 0, 5 give the order-0 page). With no such app, as for a newly
            // paired device, or with no pages, Page is null.
            var app = Apps.FirstOrDefault(a => a.ProcessName == "Default");
            return new Device
            {
                Name = Name,
                Width = Width,
                Height = Height,
                GridWidth = GridWidth,
                GridHeight = GridHeight,
                Portrait = Portrait,
                BgRed = BgRed,
                BgGreen = BgGreen,
                BgBlue = BgBlue,
                Page = app?.Pages.OrderBy(p => p.PageOrder).FirstOrDefault()?.GetPage()
            };
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
