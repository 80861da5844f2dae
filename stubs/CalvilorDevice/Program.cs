// Stand-in for the CALVILOR phone or tablet app: it pairs with the tray program, prints the grid and
// tiles it is sent, and sends the tile at a cell when told "press X Y" on standard input.
using System;
using System.Linq;
using CALVILOR_Common;
using ObjectOrienctedTcp;

namespace CalvilorDevice
{
    static class Program
    {
        static Page _page;

        static void Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("Usage: CalvilorDevice host port name width height");
                return;
            }

            var client = new OoTcpClient();
            client.KnownTypes.AddRange(new[] { typeof(Device), typeof(Page), typeof(Tile) });
            client.ObjectArrived += (sender, e) => Show(((OoTcpClient.ObjectArgs)e).Object);
            client.ConnectionError += (sender, e) => Console.WriteLine("Connection error: " + ((ExceptionEventArgs)e).Exception.Message);
            client.ConnectionClosed += (sender, e) => Console.WriteLine("Connection closed");
            client.Connect(args[0], int.Parse(args[1]));
            if (!client.Connected)
            {
                return;
            }
            client.Send(new Device { Name = args[2], Width = int.Parse(args[3]), Height = int.Parse(args[4]) });

            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int x, y;
                if (words.Length != 3 || words[0] != "press" || !int.TryParse(words[1], out x) || !int.TryParse(words[2], out y))
                {
                    Console.WriteLine("Commands: press X Y, quit");
                    continue;
                }

                var tile = _page?.Tiles.FirstOrDefault(t => x >= t.X && x < t.X + t.Width && y >= t.Y && y < t.Y + t.Height);
                if (tile == null)
                {
                    Console.WriteLine("No tile at " + x + "," + y);
                    continue;
                }
                client.Send(tile);
            }
            client.Close();
        }

        static void Show(object obj)
        {
            var device = obj as Device;
            if (device != null)
            {
                Console.WriteLine("Grid " + device.GridWidth + " x " + device.GridHeight + ", " + (device.Portrait ? "portrait" : "landscape")
                    + ", background " + device.BgRed + "," + device.BgGreen + "," + device.BgBlue);
                obj = device.Page;
            }

            var page = obj as Page;
            if (page != null)
            {
                _page = page;
                Console.WriteLine("Page " + page.PageOrder + ": " + page.PageName);
                foreach (var tile in page.Tiles)
                {
                    Console.WriteLine("  Tile " + tile.Name + " at " + tile.X + "," + tile.Y + " size " + tile.Width + " x " + tile.Height);
                }
            }
        }
    }
}
