using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool : Form
    {
        // The state the typing methods share from one key to the next.
        char c;
        /// <summary>
        /// c1 is the sign ्. The typing methods send letter + c1 for a half form and c1 + "र" for
        /// the ्र join.
        /// </summary>
        string c1 = "्";
        // A half letter is sent as letter + c1 + c2: the zero-width joiner keeps its half form.
        string c2 = "\u200D";
        /// <summary>
        /// These start empty rather than null, so the first keystrokes compare them with key names
        /// without throwing. No test for "F" or "K" matches until such a key has been pressed.
        /// </summary>
        string letter = "", letter1 = "", k = "", prvk = "", prvk2 = "", key2 = "", prv_hf_letter = "";
        /// <summary>
        /// All flags start false, which the methods read as no half letter, no pending sign and no
        /// earlier rework.
        /// </summary>
        bool isDownShift, hl, phl, val, half_letter, full_letter;
        bool ch, ch1, ch2, ch3, ch4, ch5, ch6, ch7;

        /// <summary>
        /// Created in the Load handler and disposed in FormClosed, so it lives only while the form
        /// does.
        /// </summary>
        KeyboardHook hook;
        // The typing methods in the order of the programs in the drop-down list.
        readonly Action<char, string>[] targets;

        // The Remington layout (shared/layout.md): the character of each key without Shift ...
        static readonly Dictionary<string, char> plainLayout = new Dictionary<string, char>
        {
            { "A", 'ं' }, { "B", 'इ' }, { "C", 'ब' }, { "D", 'क' }, { "E", 'म' }, { "F", 'ि' }, { "G", 'ह' },
            { "H", 'ी' }, { "I", 'प' }, { "J", 'र' }, { "K", 'ा' }, { "L", 'स' }, { "M", 'उ' }, { "N", 'द' },
            { "O", 'व' }, { "P", 'च' }, { "Q", 'ु' }, { "R", 'त' }, { "S", 'े' }, { "T", 'ज' }, { "U", 'न' },
            { "V", 'अ' }, { "W", 'ू' }, { "X", 'ग' }, { "Y", 'ल' }, { "Z", '्' },
            { "OemOpenBrackets", 'ख' }, { "OemPeriod", 'ण' }, { "OemQuestion", 'ध' }, { "Oem7", 'श' },
            { "Oem1", 'य' }, { "Oemcomma", 'ए' }, { "Oem6", ',' }, { "Oem5", '?' },
            { "Oemtilde", '़' }, { "OemMinus", 'ञ' }, { "Oemplus", 'ृ' },
            { "0", '0' }, { "1", '1' }, { "2", '2' }, { "3", '3' }, { "4", '4' },
            { "5", '5' }, { "6", '6' }, { "7", '7' }, { "8", '8' }, { "9", '9' },
        };

        // ... and with Shift. Shift+0, 3, 4, A, S and W are typed by the methods' own cases.
        static readonly Dictionary<string, char> shiftLayout = new Dictionary<string, char>
        {
            { "E", 'म' }, { "R", 'त' }, { "T", 'ज' }, { "Y", 'ल' }, { "U", 'न' }, { "I", 'प' }, { "O", 'व' },
            { "P", 'च' }, { "D", 'क' }, { "F", 'थ' }, { "H", 'भ' }, { "L", 'स' }, { "Oem7", 'ष' }, { "X", 'ग' },
            { "C", 'ब' }, { "OemQuestion", 'घ' }, { "Q", 'फ' }, { "Z", 'र' },
            { "V", 'ट' }, { "B", 'ठ' }, { "N", 'छ' }, { "M", 'ड' }, { "G", 'ळ' }, { "Oemcomma", 'ढ' }, { "OemPeriod", 'झ' },
            { "K", 'ज' }, { "J", 'श' }, { "OemOpenBrackets", 'क' }, { "Oem6", 'द' }, { "Oem5", 'द' }, { "Oem1", 'र' },
            { "9", 'त' }, { "8", 'द' }, { "1", '!' }, { "2", '/' }, { "5", '-' }, { "6", '‘' }, { "7", '’' },
            { "Oemtilde", '्' }, { "Oemplus", '्' }, { "OemMinus", '.' },
        };

        // The names the typing methods know the OEM keys by, the same under Mono and .NET.
        static readonly Dictionary<Keys, string> oemNames = new Dictionary<Keys, string>
        {
            { Keys.Oem1, "Oem1" }, { Keys.Oem7, "Oem7" }, { Keys.Oemcomma, "Oemcomma" }, { Keys.OemPeriod, "OemPeriod" },
            { Keys.OemQuestion, "OemQuestion" }, { Keys.OemOpenBrackets, "OemOpenBrackets" }, { Keys.Oem6, "Oem6" },
            { Keys.Oem5, "Oem5" }, { Keys.Oemtilde, "Oemtilde" }, { Keys.OemMinus, "OemMinus" }, { Keys.Oemplus, "Oemplus" },
        };

        /// <summary>
        /// targets is indexed by programList.SelectedIndex, so the array must list one method per
        /// entry, in the same order. joinltr also treats index 0 as Notepad.
        /// </summary>
        public hinditypingtool()
        {
            // InitializeComponent creates programList, which the last line of the constructor
            // uses.
            InitializeComponent();
            targets = new Action<char, string>[]
            {
                notepad, browser, word2007, word2003, wordXP, excel2007, excel2003, excelXP,
                powerpoint2007, powerpoint2003, powerpointXP, outlook2007, outlook2003, outlookXP,
            };
            // Selecting the first entry keeps SelectedIndex at 0 rather than -1. hook_KeyDown uses
            // it as an index into targets, where -1 would throw.
            programList.SelectedIndex = 0;
        }

        /// <summary>
        /// plainLayout has an entry for every name hook_KeyDown can pass, so this lookup always
        /// finds one.
        /// </summary>
        char uniltr(char ckey, string key)
        {
            return plainLayout[key];
        }

        /// <summary>
        /// shiftLayout has no entry for 0, 3, 4, A, S or W, and the indexer throws
        /// KeyNotFoundException for them. A typing method must handle those keys in its own cases
        /// before it calls this.
        /// </summary>
        char unilShiftltr(char ckey, string key)
        {
            return shiftLayout[key];
        }

        /// <summary>
        /// Merges a sign with what the previous keys typed. The '्' case hands in the z key itself:
        /// ्र is added to the letter typed last, and a ि typed before that letter, which stands
        /// after it, is taken back and typed again after ्र. The 'ा' case hands in k "F" after ि
        /// and the half थ (fF): both are taken back and थ is typed again before ि. Otherwise the
        /// ा key just before completed a half letter or was a sign, and the new sign follows, but
        /// for ि: it belongs to the next letter, and only Notepad's method (the first in the list)
        /// wants it typed now and takes it back there; the other thirteen type it with that letter.
        /// </summary>
        void joinltr(char ckey, string key)
        {
            if (ckey == 'Z')
            {
                // A k of "K" means ा was typed last, so the key that may have typed ि is one step
                // further back.
                bool signAfter = (k == "K" ? prvk2 : prvk) == "F";
                if (signAfter)
                    SendKeys.SendWait("{BACKSPACE}");
                SendKeys.SendWait(c1 + "र");
                if (signAfter)
                    SendKeys.SendWait("ि");
            }
            else if (key == "F")
            {
                // This runs letter1.Length + 1 times. For a three-character letter1, four
                // backspaces remove it and the ि typed before it.
                for (int i = 0; i <= letter1.Length; i++)
                    SendKeys.SendWait("{BACKSPACE}");
                SendKeys.SendWait(letter);
                SendKeys.SendWait("ि");
            }
            else if (ckey != 'ि' || programList.SelectedIndex == 0)
                SendKeys.SendWait(ckey.ToString());
        }

        void hinditypingtool_Load(object sender, EventArgs e)
        {
            hook = new KeyboardHook();
            hook.KeyDown += hook_KeyDown;
            hook.KeyUp += hook_KeyUp;
        }

        void hinditypingtool_FormClosed(object sender, FormClosedEventArgs e)
        {
            hook.Dispose();
        }

        void hook_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift is tracked but never typed. Returning early keeps it out of k, prvk and prvk2,
            // so a shifted key still sees the key before Shift. c = '#' tells the shifted default
            // case that no key has set c since Shift went down.
            if (isShift(e.KeyCode))
            {
                isDownShift = true;
                c = '#';
                return;
            }
            string name;
            // The Keys values for A to Z and D0 to D9 are the codes of 'A' to 'Z' and '0' to '9',
            // so the cast gives names such as "Q" or "7".
            if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                name = ((char)e.KeyCode).ToString();
            else
                oemNames.TryGetValue(e.KeyCode, out name);
            // TryGetValue leaves name null for an unlisted key. Only named keys reach a typing
            // method and are marked handled.
            if (name != null)
            {
                prv_hf_letter = letter1;
                // The method runs before the history moves on. Inside it, k is the key before this
                // one, prvk the one before that, and prvk2 one further back.
                targets[programList.SelectedIndex]((char)e.KeyCode, name);
                e.Handled = true;
            }
            prvk2 = prvk;
            prvk = k;
            // A key without a name is kept by its enum name, such as "Space", so it still breaks
            // the key chains the methods test.
            k = name ?? e.KeyCode.ToString();
        }

        static bool isShift(Keys key)
        {
            return key == Keys.ShiftKey || key == Keys.LShiftKey || key == Keys.RShiftKey;
        }

        void hook_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the release of Shift is tracked. Other key-ups are ignored.
            if (isShift(e.KeyCode))
                isDownShift = false;
        }
    }
}
