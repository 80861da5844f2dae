// Stand-in for the InputSimulator package: there is no Windows desktop to send input to,
// so each call prints the input it stands for.
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsInput.Native;

namespace WindowsInput
{
    public class InputSimulator
    {
        public KeyboardSimulator Keyboard { get; } = new KeyboardSimulator();
        public MouseSimulator Mouse { get; } = new MouseSimulator();
    }

    public class KeyboardSimulator
    {
        /// <summary>
        /// Returns void, unlike the InputSimulator package, where keyboard methods return the
        /// keyboard simulator so that calls can be chained.
        /// </summary>
        public void KeyPress(VirtualKeyCode keyCode)
        {
            Console.WriteLine("Input: key press " + keyCode);
        }

        public void KeyDown(VirtualKeyCode keyCode)
        {
            Console.WriteLine("Input: key down " + keyCode);
        }

        public void KeyUp(VirtualKeyCode keyCode)
        {
            Console.WriteLine("Input: key up " + keyCode);
        }

        public void TextEntry(string text)
        {
            Console.WriteLine("Input: type \"" + text + "\"");
        }

        public void ModifiedKeyStroke(IEnumerable<VirtualKeyCode> modifierKeyCodes, VirtualKeyCode keyCode)
        {
            Console.WriteLine("Input: key stroke " + string.Join("+", modifierKeyCodes.Concat(new[] { keyCode })));
        }
    }

    public class MouseSimulator
    {
        /// <summary>
        /// Returns void here, while the package's mouse methods return the mouse simulator for
        /// chaining.
        /// </summary>
        public void MoveMouseTo(double absoluteX, double absoluteY)
        {
            Console.WriteLine("Input: mouse to " + absoluteX + "," + absoluteY + " of 65535 on the main desktop");
        }

        public void MoveMouseToPositionOnVirtualDesktop(double absoluteX, double absoluteY)
        {
            Console.WriteLine("Input: mouse to " + absoluteX + "," + absoluteY + " of 65535 on the virtual desktop");
        }

        public void LeftButtonClick()
        {
            Console.WriteLine("Input: left click");
        }

        public void LeftButtonDoubleClick()
        {
            Console.WriteLine("Input: left double click");
        }

        public void RightButtonClick()
        {
            Console.WriteLine("Input: right click");
        }
    }
}
