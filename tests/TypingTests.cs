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
                // A half letter is typed with a zero-width joiner after its virama: it only keeps
                // the half form, and a reader sees the same word without it.
                return box.Text.Replace("\u200D", "");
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
            Assert.Equal("कमल प्रश्न किसी कर्मै कर्मौ र्फि झिझक खेत", Type("Notepad", "dey iz'u fdlh deSZ dekSZ fQZ f>>d [ksr"));
        }

        [Fact]
        public void ShiftedKeysTypeTheirLetters()
        {
            Assert.Equal("ट ज्ञ श्र क्ष", Type("Notepad", "V K J {k"));
        }

        [Fact]
        public void KeysJoinWithTheKeysBefore()
        {
            Assert.Equal("ओ ई ऊ", Type("Notepad", "vks bZ mQ"));
        }

        [Fact]
        public void HalfLettersJoinWithSigns()
        {
            Assert.Equal("ख खु खा क्रि ख्रि थि पश्चिम", Type("Notepad", "[k [kq [kk fdz f[kz fFk if'pe"));
        }

        [Fact]
        public void DigitAndOemKeysGoByTheirNames()
        {
            Assert.Equal("त्र द्ध मुझे कृपया", Type("Notepad", "( n* eq>s d=i;k"));
        }

        [Fact]
        public void KeysOutsideTheLayoutReachTheTarget()
        {
            // Space stands between f and d in the key history, so the ि stays where it was typed.
            Assert.Equal("ि क", Type("Notepad", "f d"));
            Assert.Equal("कम", Type("Notepad", "dey\b"));
            Assert.Equal("क" + Environment.NewLine + "म", Type("Notepad", "d\re"));
        }

        [Theory]
        [InlineData("Browser")]
        [InlineData("Word 2007")]
        [InlineData("Word 2003")]
        [InlineData("Word XP")]
        [InlineData("Excel 2007")]
        [InlineData("Excel 2003")]
        [InlineData("Excel XP")]
        [InlineData("PowerPoint 2007")]
        [InlineData("PowerPoint 2003")]
        [InlineData("PowerPoint XP")]
        [InlineData("Outlook 2007")]
        [InlineData("Outlook 2003")]
        [InlineData("Outlook XP")]
        public void EachProgramTypesWords(string program)
        {
            Assert.Equal("भारत हिन्दी सूर्य ईश्वर कर्म ख्रि क्रि कर्मै कर्मौ", Type(program, "Hkkjr fgUnh lw;Z bZ'oj deZ f[kz fdz deSZ dekSZ"));
            // Four of the targets take back the character before a word that starts with ि and a
            // Shift key, so these words start a text of their own.
            Assert.Equal("द्वितीय", Type(program, "f}rh;"));
            Assert.Equal("र्फि", Type(program, "fQZ"));
            Assert.Equal("झिझक खेत", Type(program, "f>>d [ksr"));
            // ि right after ा is typed with the letter that follows it, and the ा stays.
            Assert.Equal("साहित्य सामाजिक आर्थिक पारिवारिक नास्तिक माफिया साझि साद्वि साद्धि साष्कि साघ्कि",
                Type(program, "lkfgR; lkekftd vkfFkZd ikfjokfjd ukfLrd ekfQ;k lkf> lkf} lkf) lkf\"d lkf?d"));
            // Where the target types ज्ञि or क्षि (Browser only after a half letter that ा completed).
            Assert.All(Type(program, "lkfKk lkf{k [kkfKk [kkf{k").Split(' '), word => Assert.Equal('ा', word[1]));
        }

        // ch7 marks the half थ, which ा completes to थ (fLFkj: स् थ् ि ा र).
        [Theory]
        [InlineData("Word 2007")]
        [InlineData("Outlook 2003")]
        public void HalfThaAfterIKeepsItsSign(string program)
        {
            Assert.Equal("स्थिर", Type(program, "fLFkj"));
        }
    }
}
