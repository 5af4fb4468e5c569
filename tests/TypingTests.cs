using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CaldaLia.Tests
{
    public class TypingTests
    {
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102;
        const string plainChars = "abcdefghijklmnopqrstuvwxyz0123456789;',./[]\\`-= \b\r";
        const string shiftChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ)!@#$%^&*(:\"<>?{}|~_+";
        static readonly Keys[] otherKeys =
        {
            Keys.Oem1, Keys.Oem7, Keys.Oemcomma, Keys.OemPeriod, Keys.OemQuestion, Keys.OemOpenBrackets,
            Keys.Oem6, Keys.Oem5, Keys.Oemtilde, Keys.OemMinus, Keys.Oemplus, Keys.Space, Keys.Back, Keys.Enter,
        };
        static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        // Starts the program, picks the program typed into in its drop-down list and types keys
        // (as on a US keyboard) into the stand-in target window; answers what the target holds.
        static string Type(string program, string keys)
        {
            var tool = new hinditypingtool();
            tool.Show();
            try
            {
                tool.Controls.OfType<ComboBox>().Single().SelectedItem = program;
                Form target = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Target program");
                TextBox box = target.Controls.OfType<TextBox>().Single();
                foreach (char key in keys)
                    Press(box, key);
                return box.Text;
            }
            finally
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
            }
        }

        // A key pressed in the target window arrives as the X11 driver hands it on: key down, the
        // character unless the key down suppressed it, key up.
        static void Press(TextBox box, char key)
        {
            int i = plainChars.IndexOf(key);
            bool shift = i < 0;
            if (shift)
                i = shiftChars.IndexOf(key);
            Keys code = i < 26 ? Keys.A + i : i < 36 ? Keys.D0 + (i - 26) : otherKeys[i - 36];
            if (shift)
                Send(box, WM_KEYDOWN, (int)Keys.ShiftKey);
            Send(box, WM_KEYDOWN, (int)code);
            Send(box, WM_CHAR, key);
            Send(box, WM_KEYUP, (int)code);
            if (shift)
                Send(box, WM_KEYUP, (int)Keys.ShiftKey);
        }

        static void Send(TextBox box, int message, int wParam)
        {
            wndProc.Invoke(box, new object[] { Message.Create(box.Handle, message, (IntPtr)wParam, IntPtr.Zero) });
        }

        [Fact]
        public void NotepadTypesWords()
        {
            Assert.Equal("कमल प्रश्न किसी", Type("Notepad", "dey iz'u fdlh"));
        }
    }
}
