/*
 * Keeps the tray icon, the TCP listener devices talk to, and the paired devices and app options
 * that a binary settings file holds between runs. A device first sends a Device naming itself; it
 * is matched by name or newly paired, tagged on its connection and answered with its view. A later
 * Tile runs that tile's macro. Closing Options saves and resends each tagged client its view, and
 * Exit saves too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CALVILOR_Common;
using ObjectOrienctedTcp;

namespace BRADEVAN
{
    public class SysTray : Form
    {
        public List<AppOption> AppOptions = new List<AppOption>();
        public List<PairedDevice> Devices = new List<PairedDevice>();
        public OoTcpServer Listener = new OoTcpServer();

        private NotifyIcon _trayIcon;
        private ContextMenu _trayMenu;
        private Options _options;

        private static string SettingsFile => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALVILOR", "Settings.dat");

        public SysTray()
        {
            _trayMenu = new ContextMenu();
            _trayMenu.MenuItems.Add("Options", Options_Click);
            _trayMenu.MenuItems.Add("Exit", Exit_Click);

            _trayIcon = new NotifyIcon();
            _trayIcon.Text = "CALVILOR";
            _trayIcon.Icon = Properties.Resources.CALVILOR;
            _trayIcon.ContextMenu = _trayMenu;
            _trayIcon.Visible = true;

            // The window is never shown: its handle lets the listener's threads open Options on this one
            CreateHandle();

            // Settings load before the port is read, so a saved ListenPort wins; without one the
            // listener uses 43219.
            LoadSettings();
            var port = AppOptions.FirstOrDefault(ao => ao.Name == "ListenPort");
            Listener.ObjectArrived += Listener_ObjectArrived;
            Listener.KnownTypes.AddRange(new[] { typeof(Device), typeof(Page), typeof(Tile) });
            Listener.Listen(port == null ? 43219 : (int)port.Value);
        }

        private void Listener_ObjectArrived(object sender, EventArgs e)
        {
            var args = (OoTcpServer.ObjectArgs)e;
            if (args.Object is Device)
            {
                // A device names itself when it connects
                var named = (Device)args.Object;
                // Devices are matched by Name alone, so a second device sending the same name
                // shares this PairedDevice.
                var device = Devices.FirstOrDefault(d => d.Name == named.Name);
                if (device == null)
                {
                    // A new device keeps only its name and screen size; its grid, colours and apps
                    // start at zero or empty until they are set in Options.
                    device = new PairedDevice();
                    device.Name = named.Name;
                    device.Width = named.Width;
                    device.Height = named.Height;
                    device.Apps = new List<FullApp>();
                    Devices.Add(device);
                    // BeginInvoke queues ShowOptions on the UI thread through the hidden handle
                    // and returns at once, so the reply below does not wait for the window.
                    BeginInvoke((Action)(() => ShowOptions(device)));
                }
                // The tag ties the connection to its PairedDevice; tile lookup and the resend
                // after Options closes both rely on it.
                args.Client.Tag = device;
                // A new device has no apps, so GetDevice sends it no Page.
                args.Client.Send(device.GetDevice());
            }
            else if (args.Object is Tile)
            {
                // A tile pressed on the device
                var id = ((Tile)args.Object).Id;
                var tile = ((PairedDevice)args.Client.Tag).Apps.SelectMany(a => a.Pages).SelectMany(p => p.Tiles)
                    .FirstOrDefault(t => t.Id == id);
                if (tile != null)
                {
                    // Steps run in list order and each Run returns before the next starts, so a
                    // Sleep delays what follows; the client is passed so a step can reach this
                    // device.
                    foreach (var item in tile.Macro)
                    {
                        item.Run(args.Client);
                    }
                }
            }
        }

        /// <summary>
        /// Only one Options window exists at a time: a further request refreshes and raises the
        /// open one, and newDevice is then ignored.
        /// </summary>
        private void ShowOptions(PairedDevice newDevice = null)
        {
            if (_options != null)
            {
                _options.RefreshDevices();
                _options.Activate();
                return;
            }

            _options = new Options(newDevice);
            _options.FormClosed += Options_FormClosed;
            _options.Show();
        }

        private void Options_FormClosed(object sender, FormClosedEventArgs e)
        {
            _options = null;
            SaveSettings();
            OoTcpClient[] clients;
            // Tagged clients are those that have sent a Device; they are copied under the list's
            // lock and then each is sent its device's updated view.
            lock (Listener.Clients)
            {
                clients = Listener.Clients.Where(c => c.Tag != null).ToArray();
            }
            foreach (var client in clients)
            {
                client.Send(((PairedDevice)client.Tag).GetDevice());
            }
        }

        private void Options_Click(object sender, EventArgs e)
        {
            ShowOptions();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            SaveSettings();
            _trayIcon.Visible = false;
            Application.Exit();
        }

        private void LoadSettings()
        {
            // With no file the empty field lists stay; the two lists are read in the order
            // SaveSettings writes them.
            if (!File.Exists(SettingsFile))
            {
                return;
            }

            using (var stream = File.OpenRead(SettingsFile))
            {
                var formatter = new BinaryFormatter();
                Devices = (List<PairedDevice>)formatter.Deserialize(stream);
                AppOptions = (List<AppOption>)formatter.Deserialize(stream);
            }
        }

        private void SaveSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            using (var stream = File.Create(SettingsFile))
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, Devices);
                formatter.Serialize(stream, AppOptions);
            }
        }
    }
}
