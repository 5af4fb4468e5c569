// Stand-in for the program typed into (Notepad, a browser, Word ...), which does not exist here: a
// window with one multi-line text box. Its keys go to the keyboard hook, SendKeys types into it, and
// after each key it has handled it writes its whole text as one line to standard output.
using System;
using System.Windows.Forms;

namespace CaldaLia
{
    class TargetWindow : Form
    {
        // The text box SendKeys types into.
        internal static TextBox Box;

        public TargetWindow()
        {
            Text = "Target program";
            Box = new TextBox { Multiline = true, Dock = DockStyle.Fill };
            Box.KeyDown += (sender, e) => e.SuppressKeyPress = NativeMethods.Press(e.KeyCode, 0x100);
            Box.KeyUp += (sender, e) =>
            {
                NativeMethods.Press(e.KeyCode, 0x101);
                Console.WriteLine(string.Join(" ", Box.Lines));
            };
            Controls.Add(Box);
        }
    }
}
