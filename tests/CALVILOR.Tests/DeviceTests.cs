/*
 * Runs the tray program against devices played by OoTcpClient over real TCP connections, reaching
 * private fields and handlers by reflection. Pair connects and announces a device. Every object
 * sent back to any paired device is queued in arrival order, and Next<T>(n) waits for the nth one
 * and casts it.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRADEVAN;
using CALVILOR_Common;
using ObjectOrienctedTcp;
using Xunit;
using static CALVILOR.Tests.Helpers;

namespace CALVILOR.Tests
{
    public class DeviceTests : TrayTests
    {
        /// <summary>
        /// All devices a test pairs share this queue, so Next counts their objects together.
        /// </summary>
        readonly ConcurrentQueue<object> _received = new ConcurrentQueue<object>();

        OoTcpClient Pair(string name)
        {
            var device = new OoTcpClient();
            device.KnownTypes.AddRange(new[] { typeof(Device), typeof(Page), typeof(Tile) });
            device.ObjectArrived += (s, e) => _received.Enqueue(((OoTcpClient.ObjectArgs)e).Object);
            Connect(Port, device);
            // This Device message is what pairs: its name decides whether the tray already knows
            // the device.
            device.Send(new Device { Name = name, Width = 800, Height = 1280 });
            return device;
        }

        /// <summary>
        /// count is 1-based over all objects received; for example, Next&lt;Page&gt;(2) is the
        /// second object overall. A wrong type throws InvalidCastException.
        /// </summary>
        T Next<T>(int count)
        {
            Wait(() => _received.Count >= count);
            return (T)_received.ElementAt(count - 1);
        }

        [Fact]
        public void StartsInTheTrayListeningOnTheSavedPort()
        {
            Start();

            var menu = Get<ContextMenu>(Tray, "_trayMenu");
            Assert.Equal(new[] { "Options", "Exit" }, menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            Assert.True(Connect(Port).Connected);

            // The first item is Options, so this runs Options_Click.
            menu.MenuItems[0].PerformClick();
            Assert.NotNull(OpenOptions());
        }

        [Fact]
        public void NewDeviceOpensOptionsWithItSelected()
        {
            Start();

            Pair("Tablet");

            // Options opens through BeginInvoke, which runs only while Wait pumps messages with
            // DoEvents.
            Wait(() => OpenOptions() != null);
            var device = (PairedDevice)Get<ComboBox>(OpenOptions(), "Devices").SelectedItem;
            Assert.Equal("Tablet", device.Name);
            Assert.Equal(1280, device.Height);
            Assert.Same(device, Tray.Devices.Single());
            Assert.Same(device, Tray.Listener.Clients.Single().Tag);
            // Even a new device is answered with a Device, carrying its own name.
            Assert.Equal("Tablet", Next<Device>(1).Name);
        }

        [Fact]
        public void KnownDeviceGetsItsGridAndFirstPage()
        {
            Start(Phone());

            Pair("Phone");

            var sent = Next<Device>(1);
            Assert.Equal(new object[] { 4, 3, true, (byte)10, (byte)20, (byte)30 },
                new object[] { sent.GridWidth, sent.GridHeight, sent.Portrait, sent.BgRed, sent.BgGreen, sent.BgBlue });
            Assert.Equal("Main", sent.Page.PageName);
            var tile = sent.Page.Tiles.Single();
            Assert.Equal(new object[] { "Go", 1, 0, 2, 1, (byte)9 }, new object[] { tile.Name, tile.X, tile.Y, tile.Width, tile.Height, tile.BgRed });
            Assert.Same(Tray.Devices.Single(), Tray.Listener.Clients.Single().Tag);
            // A known name must not open Options.
            Assert.Null(OpenOptions());
        }

        [Fact]
        public void ClosingOptionsSavesAndResendsAndExitSaves()
        {
            Start(Phone());
            Pair("Phone");
            Next<Device>(1);

            Get<ContextMenu>(Tray, "_trayMenu").MenuItems[0].PerformClick();
            var options = OpenOptions();
            Get<TextBox>(options, "GridWidth").Text = "5";
            // Setting Text does not raise Leave, so the handler is invoked directly.
            Call(options, "GridWidth_Leave");
            Get<Button>(options, "Save").PerformClick();

            // This second Device is the resend SysTray makes when Options closes.
            Assert.Equal(5, Next<Device>(2).GridWidth);
            // The rename comes after Options closed, so only Exit's save can carry this name
            // through the restart.
            Tray.Devices.Single().Name = "Renamed";
            Get<ContextMenu>(Tray, "_trayMenu").MenuItems[1].PerformClick();
            Stop();

            Start();
            Connect(Port);
            Assert.Equal(5, Tray.Devices.Single().GridWidth);
            Assert.Equal("Renamed", Tray.Devices.Single().Name);
            Assert.Equal(Port, Tray.AppOptions.Single(o => o.Name == "ListenPort").Value);
        }

        [Fact]
        public void PressedTileRunsItsActionsInOrder()
        {
            var phone = Phone();
            var pages = phone.Apps[0].Pages;
            // The shell command creates this file, so its appearance shows that RunCommand ran;
            // the command needs /bin/sh.
            var ran = Path.Combine(Folder, "ran");
            pages.Single(p => p.PageName == "Main").Tiles[0].Macro.AddRange(new[]
            {
                new MacroItem { Type = MacroType.TypeString, TypeString = "typed" },
                new MacroItem { Type = MacroType.RunCommand, FilePath = "/bin/sh", Arguments = "-c \"echo ran > '" + ran + "'\"" },
                new MacroItem { Type = MacroType.Sleep, SleepTime = TimeSpan.FromMilliseconds(300) },
                new MacroItem { Type = MacroType.GoToPage, Page = pages.Single(p => p.PageName == "Second") }
            });
            Start(phone);
            var output = new StringWriter();
            // Output is captured to find the line the TypeString step writes.
            Console.SetOut(output);
            var device = Pair("Phone");
            var tile = Next<Device>(1).Page.Tiles.Single();
            // Timing starts just before the press, so 300 ms or more shows the Sleep ran before
            // GoToPage sent its page.
            var watch = Stopwatch.StartNew();

            device.Send(tile);

            Assert.Equal("Second", Next<Page>(2).PageName);
            Assert.True(watch.ElapsedMilliseconds >= 300);
            Assert.Contains("Input: type \"typed\"", output.ToString());
            // The file is waited for rather than asserted, since the command's process may finish
            // after the page arrives.
            Wait(() => File.Exists(ran));
        }

        [Fact]
        public void PluginsFromThePluginsFolderAreListedAndRun()
        {
            var folder = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Plugins");
            Directory.CreateDirectory(folder);
            // The test assembly itself becomes the plugin DLL, so RecordingPlugin is found when
            // that DLL is scanned.
            File.Copy(typeof(RecordingPlugin).Assembly.Location, Path.Combine(folder, "Recording.dll"), true);
            // A native helper beside the plugins is passed over
            File.WriteAllText(Path.Combine(folder, "Helper.dll"), "not an assembly");
            Start(Phone());

            // Helper.dll is not an assembly, so LoadFrom throws BadImageFormatException and the
            // file is skipped.
            Program.LoadPlugins();

            var dialog = new AddAction(Tray.Devices[0].Apps[0]);
            dialog.Show();
            Get<ComboBox>(dialog, "ActionType").SelectedItem = "Plugin";
            Get<ComboBox>(dialog, "Plugin").SelectedItem = typeof(RecordingPlugin).FullName;
            var written = Path.Combine(Folder, "plugin");
            Get<TextBox>(dialog, "PluginVariable").Text = written;
            Get<Button>(dialog, "Add").PerformClick();
            dialog.Output.Run(null);
            Assert.True(File.Exists(written));
        }
    }

    /// <summary>
    /// The class is public with a default constructor, as Activator.CreateInstance in LoadPlugins
    /// needs.
    /// </summary>
    public class RecordingPlugin : IPlugin
    {
        public void Run(string pluginVariable)
        {
            // Writes to the path it is given, so the file proves the PluginVariable text reached
            // Run.
            File.WriteAllText(pluginVariable, "ran");
        }
    }
}
