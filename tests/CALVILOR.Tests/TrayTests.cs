/*
 * Base for tests that need the tray. Each instance points XDG_CONFIG_HOME at a new temp folder,
 * writes a settings file there in Start and builds a SysTray that reads it. Dispose then closes
 * the other forms, the listener and the tray. Phone supplies the one paired device most tests use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BRADEVAN;
using static CALVILOR.Tests.Helpers;

namespace CALVILOR.Tests
{
    /// <summary>
    /// Starts the program's tray as Program does, on settings of the test's own.
    /// </summary>
    public abstract class TrayTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test, so settings never carry over between tests.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "calvilor-" + Guid.NewGuid());
        protected readonly int Port = FreePort();
        protected SysTray Tray;

        protected TrayTests()
        {
            // Set in the constructor, before Start, so the tray looks for its settings under this
            // folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
        }

        protected string SettingsFile => Path.Combine(Folder, "CALVILOR", "Settings.dat");

        /// <summary>
        /// Writes the device list, then the app options with ListenPort on the test's own port, in
        /// that order. An existing file is left as it is. Program.SysTray is also set, for code
        /// that reaches the tray through Program.
        /// </summary>
        protected void Start(params PairedDevice[] devices)
        {
            if (!File.Exists(SettingsFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                using (var stream = File.Create(SettingsFile))
                {
                    new BinaryFormatter().Serialize(stream, devices.ToList());
                    new BinaryFormatter().Serialize(stream, new List<AppOption> { new AppOption("ListenPort", Port) });
                }
            }
            Program.SysTray = Tray = new SysTray();
        }

        protected void Stop()
        {
            // ToList copies the list first, because closing a form changes OpenForms.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != Tray).ToList())
            {
                form.Close();
            }
            Tray.Listener.Dispose();
            Tray.Dispose();
        }

        public void Dispose()
        {
            Stop();
            CloseOpened();
        }

        protected static Options OpenOptions()
        {
            // Returns null when no Options window is open. SingleOrDefault throws if two are open.
            return Application.OpenForms.OfType<Options>().SingleOrDefault();
        }

        /// <summary>
        /// A phone paired before: a 4 x 3 grid whose Default application has the pages Main and Second.
        /// </summary>
        protected static PairedDevice Phone()
        {
            // Second comes before Main in the list while PageOrder puts Main first, so any code
            // that orders pages by PageOrder is exercised.
            var second = new FullPage { Id = Guid.NewGuid(), PageName = "Second", PageOrder = 2, Tiles = new List<FullTile>() };
            var tile = new FullTile { Id = Guid.NewGuid(), Name = "Go", X = 1, Y = 0, Width = 2, Height = 1, BgRed = 9, Macro = new List<MacroItem>() };
            var main = new FullPage { Id = Guid.NewGuid(), PageName = "Main", PageOrder = 1, Tiles = new List<FullTile> { tile } };
            return new PairedDevice
            {
                Name = "Phone",
                Width = 1080,
                Height = 1920,
                GridWidth = 4,
                GridHeight = 3,
                Portrait = true,
                BgRed = 10,
                BgGreen = 20,
                BgBlue = 30,
                Apps = new List<FullApp>
                {
                    new FullApp { ProcessName = "Default", ProcessTitle = "Default", Pages = new List<FullPage> { second, main } }
                }
            };
        }
    }
}
