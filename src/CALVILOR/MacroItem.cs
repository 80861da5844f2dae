using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ObjectOrienctedTcp;
using WindowsInput;
using WindowsInput.Native;

namespace BRADEVAN
{
    /// <summary>
    /// One tile action. Type decides which of the other properties Run reads.
    /// </summary>
    [Serializable]
    public class MacroItem
    {
        public MacroType Type { get; set; }
        public VirtualKeyCode KeyCode { get; set; }
        public List<VirtualKeyCode> ModKeyCodes { get; set; }
        public string TypeString { get; set; }
        public int MouseX { get; set; }
        public int MouseY { get; set; }
        public bool MainDesktop { get; set; }
        public string FilePath { get; set; }
        public string Arguments { get; set; }
        public TimeSpan SleepTime { get; set; }
        public FullPage Page { get; set; }
        public string Plugin { get; set; }
        public string PluginVariable { get; set; }

        /// <summary>
        /// Runs this action for the device that pressed its tile.
        /// </summary>
        public void Run(OoTcpClient device)
        {
            var input = new InputSimulator();
            switch (Type)
            {
                case MacroType.KeyPress:
                    input.Keyboard.KeyPress(KeyCode);
                    break;
                case MacroType.KeyDown:
                    input.Keyboard.KeyDown(KeyCode);
                    break;
                case MacroType.KeyUp:
                    input.Keyboard.KeyUp(KeyCode);
                    break;
                case MacroType.TypeString:
                    input.Keyboard.TextEntry(TypeString);
                    break;
                case MacroType.ModifiedKeyStroke:
                    input.Keyboard.ModifiedKeyStroke(ModKeyCodes, KeyCode);
                    break;
                case MacroType.MouseClick:
                    MoveMouse(input);
                    input.Mouse.LeftButtonClick();
                    break;
                case MacroType.MouseDoubleClick:
                    MoveMouse(input);
                    input.Mouse.LeftButtonDoubleClick();
                    break;
                case MacroType.MouseRightClick:
                    MoveMouse(input);
                    input.Mouse.RightButtonClick();
                    break;
                case MacroType.RunCommand:
                    Process.Start(FilePath, Arguments);
                    break;
                case MacroType.Sleep:
                    // This blocks the calling thread for the whole SleepTime.
                    Thread.Sleep(SleepTime);
                    break;
                case MacroType.GoToPage:
                    // The page goes only to the device that pressed the tile.
                    device.Send(Page.GetPage());
                    break;
                case MacroType.Plugin:
                    // First throws InvalidOperationException when no loaded plugin's full type
                    // name equals Plugin.
                    Program.Plugins.First(p => p.GetType().FullName == Plugin).Run(PluginVariable);
                    break;
            }
        }

        private void MoveMouse(InputSimulator input)
        {
            // The simulator takes positions from 0 to 65535 across the main or the whole virtual desktop
            var desktop = MainDesktop ? Screen.PrimaryScreen.Bounds : SystemInformation.VirtualScreen;
            // Example: a virtual desktop with Left -1920 and Width 3840, with MouseX 0, gives (0 +
            // 1920) * 65535 / 3840 = 32767.5.
            var x = (MouseX - desktop.Left) * 65535.0 / desktop.Width;
            var y = (MouseY - desktop.Top) * 65535.0 / desktop.Height;
            if (MainDesktop)
            {
                input.Mouse.MoveMouseTo(x, y);
            }
            else
            {
                input.Mouse.MoveMouseToPositionOnVirtualDesktop(x, y);
            }
        }

        /// <summary>
        /// The Actions list in EditTile shows this text.
        /// </summary>
        public override string ToString()
        {
            return Type.ToString();
        }
    }
}
