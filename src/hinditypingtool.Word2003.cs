/*
 * Turns key presses into Devanagari text in the focused window using SendKeys.SendWait calls. It
 * often sends {BACKSPACE} to erase characters it already sent, then sends a rearranged sequence.
 * isDownShift chooses one of two halves: the shifted half maps keys through unilShiftltr and the
 * unshifted half maps them through uniltr, and either half may pass a key on to joinltr. Every
 * decision depends on fields of the partial class that persist between calls: k, prvk and prvk2
 * compared with key names; letter, letter1 and prv_hf_letter holding text already sent; and the
 * flags hl, phl, half_letter, full_letter, val, key2 and ch to ch7. Each backspace count assumes
 * the target still holds exactly what earlier calls sent, so the order of calls matters.
 */
using System.Windows.Forms;

namespace CaldaLia
{
	partial class hinditypingtool
	{

        /// <summary>
        /// The shifted half switches on ckey, and both halves pass it to unilShiftltr, uniltr or
        /// joinltr. key is a key name such as "E", "Oem7" or "OemOpenBrackets" and is only compared
        /// as a string. Neither argument is checked. The method returns nothing; its effect is the
        /// text it sends and the fields it leaves for the next call. It reads k, prvk and prvk2 but
        /// never assigns them, so whatever sets them before the call steers every branch.
        /// </summary>
        public void word2003(char ckey, string key)
		{
            
            // The two halves share fields, so a flag set in one changes the other. For example,
            // ch2 set by the shifted K key changes how the next unshifted vowel sign is placed,
            // and ch4 set by a shifted key changes the val rule used by the unshifted े case.
            if (isDownShift)
            {
               
                // Cases are chosen by the raw ckey character. Any character without its own case
                // goes to default, which decides by the key name string instead.
                switch (ckey)
                {
                    // The '0' key builds the conjunct द ् ध. The backspace after the third send
                    // takes back the character the target received last, the one sent together
                    // with ध, so only the three conjunct characters stay.
                    case '0':
                        if (k == "F")
                        {
                            // With k equal to "F", one character already in the target (none
                            // after K) is erased and ि is sent after the whole conjunct. Unicode
                            // stores the short-i sign after the consonant cluster, even though it
                            // is drawn to the left of it.
                            if (prvk != "K")
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("द");
                            System.Windows.Forms.SendKeys.SendWait("्");
                            System.Windows.Forms.SendKeys.SendWait("ध" + c1);
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                            
                        }
                        else
                        {
                            // When k is not "F" nothing is erased first. The same three sends and
                            // the trailing backspace leave द ् ध after the existing text, with no
                            // sign added.
                            System.Windows.Forms.SendKeys.SendWait("द");
                            System.Windows.Forms.SendKeys.SendWait("्");
                            System.Windows.Forms.SendKeys.SendWait("ध" + c1);
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        }
                        break;
                    case '3':

                        // र and the sign ु go out as two separate sends, so the sign attaches to
                        // र. Nothing is erased and no shared field changes.
                        System.Windows.Forms.SendKeys.SendWait("र");
                        System.Windows.Forms.SendKeys.SendWait("ु");
                        break;
                    case '4':

                        // {ADD} is the SendKeys code for the numeric keypad plus key. A bare "+"
                        // in a SendKeys string is read as the Shift modifier, not as a character.
                        System.Windows.Forms.SendKeys.SendWait("{ADD}");
                        break;
                    case 'A':

                        // The danda is appended as is: no backspace and no change to any shared
                        // field.
                        System.Windows.Forms.SendKeys.SendWait("।");
                        break;
                    case 'Q':
                        // c is refreshed from unilShiftltr and kept in the shared field, but none
                        // of the three branches below sends it. Each branch sends a fixed letter
                        // instead.
                        c = unilShiftltr(ckey, key);
                        // ch6 is true only when letter, as left by an earlier call, is ड. It is
                        // recomputed on every 'Q' press, so it reflects only the letter in effect
                        // at this moment.
                        if (letter == "ड")
                            ch6 = true;
                        else
                            ch6 = false;
                        // With k "M" and no preceding ड, one character is erased, ऊ is sent, and
                        // letter becomes ऊ. After ड, control falls through to the k "F" test,
                        // which also fails for "M", and plain फ is appended.
                        if (k == "M" && ch6 == false)
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ऊ");
                            letter = "ऊ";
                        }
                        else if (k == "F")
                        {
                            // After k "F", one character is erased unless prvk is "K", and ि goes
                            // after फ. letter records फ for the 'Z' case, which tests for it.
                            if (prvk != "K")
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("फ");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                            letter = "फ";
                        }
                        else
                        {
                            // Otherwise फ is appended with nothing erased. letter becomes फ, which
                            // changes how a later 'Z' with k "Q" rebuilds the text.
                            System.Windows.Forms.SendKeys.SendWait("फ");
                            letter = "फ";
                        }
                        break;
                    case 'S':
                        // val becomes true when prvk is one of F, H, OemOpenBrackets, Oem7,
                        // OemPeriod or OemQuestion and ch4 is false; otherwise it keeps its
                        // incoming value. It is cleared at the end of this case, so it affects
                        // only the test below.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 == false)
                            val = true;
                        // key2 keeps "आ" after this case, and two later readers test it: the "S"
                        // branch of the 'Z' case and the unshifted े case.
                        key2 = "आ";
                        // When k is "K", ch2 is false and val is false, one character is replaced.
                        // It becomes the vowel औ when prvk is "V" and ch is false, and the sign ौ
                        // otherwise. Example: k "K", prvk "V", ch false gives one backspace
                        // followed by औ.
                        if (key2 == "आ" && k == "K" && ch2 == false && val == false)
                        {
                            if (k == "K" && prvk == "V" && ch == false)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("औ");
                            }
                            else
                            {
                                ckey = 'ौ';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // After k "OemOpenBrackets", the last character is swapped for ै
                            // instead of being kept.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ै");
                        }
                        else
                        {
                            // In every other case ै is appended without erasing anything. ckey is
                            // reused only to hold the character to send.
                            ckey = 'ै';
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        // val is cleared here so the value set above cannot reach the next key.
                        val = false;
                        break;
                    case 'Z':
                        // c comes from unilShiftltr and starts each resend below, followed by c1
                        // and letter. k "B" skips all of that and just swaps one character for ई.
                        c = unilShiftltr(ckey, key);
                        if (k == "B")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ई");
                        }
                        else
                        {
                            // Each k case erases what earlier keys produced, resends c, c1 and
                            // letter, and then adds back the sign that belongs to k. Example for k
                            // "W": two backspaces, then c, c1 and letter in one send, then ू, so
                            // the sign ends up after the rebuilt cluster.
                            switch (k)
                            {
                                case "K":
                                    // For k "K", prvk decides how much is erased. After prvk "K":
                                    // two backspaces, then ा after the resend. After one of the
                                    // six listed keys: one backspace and no ा, or two backspaces
                                    // plus ि resent when prvk2 is "F". With ch2 set: nothing
                                    // erased and no sign. Otherwise: two backspaces and ा.
                                    if (prvk == "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
                                        if (prvk2 != "F")
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                            System.Windows.Forms.SendKeys.SendWait("ि");
                                        }
                                    }
                                    else if (ch2)
                                    {
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ा");
                                    }
                                    break;
                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    // prvk "K" selects the ो/ौ pair and any other prvk selects the
                                    // े/ै pair; val chooses within the pair. If prvk2 is one of
                                    // the six listed keys, four characters are erased instead of
                                    // two. Example: prvk "X", prvk2 "F", key2 not "आ" gives four
                                    // backspaces, then c, c1, letter and े.
                                    if (prvk == "K")
                                    {
                                        if (val==false)
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ो");
                                            }
                                            else
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ो");
                                            }

                                        }
                                        else
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ौ");
                                            }
                                            else
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ौ");
                                            }

                                        }
                                    }
                                    else
                                    {
                                        if (val == false)
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("े");
                                            }
                                            else
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("े");
                                            }
                                        }
                                        else
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ै");
                                            }
                                            else
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ै");
                                            }
                                        }
                                    }

                                    // val is cleared so the value taken from key2 does not carry
                                    // into later keys.
                                    val = false;
                                    break;
                                case "Q":
                                    // After फ only one character is replaced (two, and ि is sent again,
                                    // after F) and no ु is added.
                                    if (letter != "फ")
                                    {
                                        // Two characters are replaced by c, c1 and letter, and ु
                                        // is added after them.
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ु");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        if (prvk == "F") System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        if (prvk == "F") System.Windows.Forms.SendKeys.SendWait("ि");
                                    }

                                    break;
                                case "W":
                                    // For k "W", two characters are always replaced, and the
                                    // resend ends with ू.
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                    System.Windows.Forms.SendKeys.SendWait("ू");

                                    break;
                                case "H":
                                    if (k != "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        // Two characters are replaced by c, c1 and letter,
                                        // followed by ी.
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ी");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ी");
                                    }
                                    break;
                      
                                default:
                            
                            // For any other k, the branches below are tried in order and the first
                            // match wins. This first one needs phl and full_letter set, prvk not
                            // "K", and prvk2 neither "F" nor "K". It erases three characters,
                            // resends c, c1 and letter1, then sends letter.
                            if (prvk!="K" && phl && prvk2!="F" && full_letter && prvk2!="K")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter1);
                                System.Windows.Forms.SendKeys.SendWait(letter);
                            }
                            else if (prvk == "F" && hl==false && prvk2!="F")
                            {
                                // Next comes prvk "F" with hl false and prvk2 not "F". Two
                                // characters go, then c, c1 and letter are sent with ि last, after
                                // the cluster.
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1);
                                System.Windows.Forms.SendKeys.SendWait(letter);
                                System.Windows.Forms.SendKeys.SendWait("ि");
                            }
                            else if (hl)
                            {
                                // With hl set, two characters are replaced by c, c1 and letter1,
                                // and letter is not sent on its own.
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter1);
                            }
                            else if (half_letter == false && full_letter==false)
                            {
                                // When neither half_letter nor full_letter is set, two characters
                                // go and the resent cluster is followed by ि.
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                                System.Windows.Forms.SendKeys.SendWait("ि");
                                
                            }
                            else if (prvk2=="F" && full_letter && prvk!="K" && phl)
                            {
                                // This branch needs prvk2 "F", full_letter, phl and prvk not "K".
                                // Four characters go and c, c1 and letter1 are sent. One backspace
                                // then takes back the last character received, and letter and ि
                                // follow.
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter1);
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(letter);
                                System.Windows.Forms.SendKeys.SendWait("ि");   
                            }
                            else
                            {
                                // Fallback: one character is replaced by c, c1 and letter, with no
                                // sign.
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + letter);
                            }
                            
                            // After any of the default branches, hl is cleared and full_letter is
                            // set. The next key reads these to treat this output as a complete
                            // letter.
                            hl = false;
                            full_letter = true;
                            break;
                            }
                        }
                        break;
                    case 'W':
                        // The tests below compare the letter in effect when this key arrives
                        // (ट, ढ, झ).
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            val = true;
                        // k "K" with prvk "V" swaps one character for the vowel ऑ, or for the sign
                        // ॉ when the letter in effect is ट.
                        if (k == "K" && prvk=="V")
                        {
                            if (letter != "ट")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ऑ");

                            }
                            else
                            {
                                ckey='ॉ';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                            }
                            
                        }
                        else if (k == "Oemcomma" && letter!="ढ")
                        {
                            // k "Oemcomma" swaps one character for ऍ unless the letter is ढ. With
                            // ढ, every later test also fails for "Oemcomma", so ॅ is simply
                            // appended.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ऍ");
                        }
                        else if (k == "M")
                        {
                            // k "M" swaps one character for उ followed by ॅ.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("उ");
                            System.Windows.Forms.SendKeys.SendWait("ॅ");
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // k "OemOpenBrackets" swaps one character for ॅ.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ॅ");
                        }
                        else if (k=="K" && val && letter!="झ")
                        {
                            // k "K" with val set (prvk among the six listed keys) appends ॅ
                            // without erasing anything. The exception is letter झ, which falls
                            // through to the next test.
                            ckey = 'ॅ';
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk!="V" && ch2==false)
                        {
                            // Other k "K" cases with prvk not "V" and ch2 false replace one
                            // character with ॉ. Anything left over appends ॅ.
                            ckey = 'ॉ';
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        else
                        {
                            ckey = 'ॅ';
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        // Clearing ch4 here ends its effect on the val rule used by the 'S' and े
                        // cases.
                        val = false;
                        ch4 = false;
                        
                        break;
                    default:
                        // Key names that produce a half letter in this branch. There are 16
                        // entries, so the loop runs at least once and shiftChar is always assigned
                        // before it is used below.
                        string[] halfKeys = {"E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion"};
                        char shiftChar='$';
                            // Each pass calls unilShiftltr with the same ckey and key, stores the
                            // result in shiftChar and letter, and compares key with one entry. A
                            // match with k not "F" ends the loop. A match with k "F" and hl set
                            // does not end it, but the remaining passes cannot match because the
                            // entries are all different.
                            for (int i=0;i<halfKeys.Length;i++)
                            {
                                shiftChar = unilShiftltr(ckey, key);
                                letter = shiftChar.ToString();
                                // ch7 records whether shiftChar equals 2341. The unshifted े case
                                // and the unshifted default case test it later.
                                if (shiftChar == 2341)
                                    ch7 = true;
                                else
                                    ch7 = false;
                                // phl copies hl before the match branches can change hl, so the
                                // tests below can still see whether a half letter was pending when
                                // this key arrived.
                                if (hl == true)
                                    phl = true;
                                else
                                    phl = false;
                                
                                // A half key with k not "F" sends shiftChar and c1, and stores
                                // that pair in letter1. Setting c to '$' keeps the c == '#' blocks
                                // after the loop from running for this key.
                                if (key == halfKeys[i] && k!="F")
                                {
                                    half_letter = true;
                                    
                                    System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1);
                                    letter1 = shiftChar.ToString() + c1;
                                    c = '$';

                                    hl = true;
                                    full_letter = false;
                                    // hl was set just above, so this test reduces to prvk "F" with
                                    // phl set, meaning a half letter follows another half letter
                                    // under prvk "F". The text is then rebuilt with shiftChar, c1
                                    // and c2 and a trailing ि.
                                    if (prvk == "F" && hl && phl)
                                    {
                                        if (prvk2 != "K")
                                        {
                                            // Four backspaces when prvk2 is not "K", three when it
                                            // is. The target holds one character fewer after a "K"
                                            // key, and then shiftChar, c1, c2 and ि are sent in
                                            // Unicode order.
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                            System.Windows.Forms.SendKeys.SendWait("ि");
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");

                                            System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                            System.Windows.Forms.SendKeys.SendWait("ि");
                                        }
                                    }

                                    // break leaves the loop at the first match, so later entries
                                    // are not compared.
                                    break;
                                }
                                else if (key == halfKeys[i] && k=="F" && hl)
                                {
                                    // With k "F" and hl set, the key sends shiftChar, c1 and c2
                                    // and stores all three in letter1. No ि is added at this
                                    // point.
                                    half_letter = true;
                                    System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    letter1 = shiftChar.ToString() + c1 + c2;
                                    c = '$';
                                    hl = true;
                                    full_letter = false;
                                }
                                
                            }
                            
                            // This block handles k "F" when no half letter is pending (hl false).
                            // It also runs when key is not in halfKeys; shiftChar then holds the
                            // value from the last loop pass.
                            if (k =="F" && key!="OemOpenBrackets" && key!="K" && hl==false)
                            {
                                    // Oem6 sends 'व' where other keys send c2, and the chain below
                                    // is skipped for it.
                                    if (key == "Oem6")
                                    {
                                        if (prvk != "K")
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1 + "व");
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }

                                else if (shiftChar == 2333)
                                {
                                    // When shiftChar equals 2333, one character is erased (none
                                    // after prvk "K") and shiftChar and ि are sent. ch4 is also
                                    // set, which suspends the six-key val rule in the 'S' and े
                                    // cases until a later ा or 'W' clears it.
                                    if (prvk != "K")
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString());
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                    ch4 = true;
                                    hl = false;
                                }
                                else if (key!="V" && key!="B" && key!="M" && key!="N" && key!="Oemcomma")
                                {
                                    // Keys other than V, B, M, N and Oemcomma send shiftChar, c1
                                    // and c2 as a cluster. ि follows, with one character erased
                                    // first, unless prvk is "K". hl is then set so the next key
                                    // treats the cluster as a pending half letter.
                                    if (prvk != "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                        letter1 = shiftChar.ToString() + c1 + c2;
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        letter1 = shiftChar.ToString() + c1 + c2;
                                    }
                                    hl = true;
                                }
                                else
                                {
                                    // V, B, M, N and Oemcomma send shiftChar as a full letter with
                                    // ि, erasing one character first unless prvk is "K". hl stays
                                    // false.
                                    if (prvk == "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString());
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString());
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    
                                   
                                }
                            }
                            else
                            {
                                // These blocks act only when c equals '#' on arrival here; the
                                // half-key branches set c to '$', so neither block runs after
                                // them. Each block replaces c and letter with a fresh unilShiftltr
                                // result before sending.
                                if (c == '#' && k == "F")
                                {
                                    c = unilShiftltr(ckey, key);
                                    letter = c.ToString();
                                    // With k "F", OemOpenBrackets builds c, c1, ष, c1, c2 followed
                                    // by ि and sets ch5, while K builds c, c1, ञ followed by ि. In
                                    // both, one character is erased first unless prvk is "K". Any
                                    // other key here only updates c and letter.
                                    if (key == "OemOpenBrackets")
                                    {
                                        if (prvk != "K")
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "ष" + c1 + c2);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                        ch5 = true;
                                    }
                                    if (key == "K")
                                    {
                                        if (prvk != "K")
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "ञ");
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                }
                                if (c == '#' && k != "F")
                                {
                                    c = unilShiftltr(ckey, key);
                                    letter = c.ToString();
                                    // Without k "F", the key name picks what follows c.
                                    // OemOpenBrackets sets ch5 and K sets ch2, and the unshifted ा
                                    // and sign cases read both. J and K also clear hl. Key "8" is
                                    // the only case that leaves c out, sending c1 and then ध.
                                    switch (key)
                                    {
                                        case "f":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1);
                                            break;
                                        case "8":
                                            System.Windows.Forms.SendKeys.SendWait( c1 + "ध");
                                            break;
                                        case "9":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "र");
                                            break;
                                        case "OemOpenBrackets":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "ष" + c1);
                                            ch5 = true;
                                            break;
                                        case "Oem6":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "व");
                                            break;
                                        case "J":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "र");
                                            hl = false;
                                            break;
                                        case "K":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "ञ");
                                            ch2 = true;
                                            hl = false;
                                            break;
                                        case "Oem1":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + "ू");
                                            break;
                                        case "Oem5":
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + "य");
                                            break;
                                        default:
                                            // ch and ch1 record whether c equals 2335 or 2338. The
                                            // 'S' case, the unshifted ा case and the unshifted े
                                            // case read ch; only the े case reads ch1.
                                            if (c == 2335)
                                            {
                                                ch = true;
                                            }
                                            else
                                                ch = false;
                                            if (c == 2338)
                                                ch1 = true;
                                            else
                                                ch1 = false;
                                            // c is sent first. If prvk is "F" and hl is set, five
                                            // backspaces follow (three after prvk2 "K") to clear c
                                            // and the earlier output. letter1 is resent, its last
                                            // character is taken back, and c and ि follow, so ि
                                            // ends up after the whole cluster.
                                            System.Windows.Forms.SendKeys.SendWait(c.ToString());                                            
                                            if (prvk == "F" && hl)
                                            {
                                                if (prvk2 != "K")
                                                {
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait(letter1);
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    
                                                    System.Windows.Forms.SendKeys.SendWait(letter1);
                                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                    System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                                }
                                            }
                                            // c now counts as a full letter: hl is cleared and
                                            // full_letter is set for the next key.
                                            hl = false;
                                            full_letter = true;
                                            break;
                                    }
                                }
                                half_letter = false;
                            }
                        break;

                }
            }//shiftdown
            else//shift up
            {
                 // uniltr maps the unshifted key to the character c that the switch tests.
                 // half_letter is cleared first, so inside this branch a test of
                 // half_letter==false holds unless a case assigns half_letter again.
                 c = uniltr(ckey, key);
                 half_letter = false;
                switch (c)
                {

                    case 'ा':
                        // k "K" with ch2 false, or prvk "F" with hl and ch5 false, hands the sign
                        // to joinltr. k "V" with ch false replaces one character with the vowel आ
                        // and sets key2 to "आ", which the 'S' and े cases check later.
                        if (k == "K" && ch2==false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk =="F" && hl == false && ch5==false)
                        {
                            joinltr(c, k);
                        }
                        else if (k=="V" && ch==false)
                        {
                           
                            key2 = "आ";
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("आ");
                        }
                        else
                        {
                            bool typeSign;
                            // typeSign is false for keys whose output has to be erased or merged
                            // with this sign. Only when it is true is ा simply appended.
                            if ((k == "OemOpenBrackets" && ch5==false) || k == "Oem7" || k == "OemQuestion" || k == "H" || k=="F" || (half_letter==false && hl) || (k == "OemPeriod" && ch4==false))
                            {
                                typeSign = false;
                            }
                            else
                                typeSign = true;
                           
                            // When the sign is not simply appended, there are three paths. With
                            // prvk2 "F", full_letter false and phl set, three characters are
                            // erased and ि is sent. With prvk "F" and ch5 false, four characters
                            // are erased (three after prvk2 "K") and letter and ि are sent.
                            // Otherwise one character is erased and nothing is sent. Example: k
                            // "H", prvk "X", prvk2 "X" takes the last path and sends one backspace
                            // only.
                            if (typeSign==false)
                            {
                                if (prvk2 == "F" && full_letter==false && phl)
                                {

                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                }
                                else if (prvk == "F" && half_letter==false && ch5==false)
                                {
                                    if (prvk2 == "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(letter);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(letter);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                }
                                else
                                {
                                    half_letter = false;
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                }

                            }
                            else if ( k == "OemOpenBrackets" && ch5==true)
                            {
                                // Reached only for k "OemOpenBrackets" with ch5 set, for which
                                // typeSign stayed true. After prvk "F", three characters are
                                // erased and ि is sent; otherwise one character is erased.
                                if (prvk == "F")
                                {
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    half_letter = false;
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                }
                            }
                            else
                            {

                                // Only on this path is ा appended without erasing anything first.
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                        }
                        // ch2 is cleared here, as in the other vowel-sign cases, so it affects
                        // only the first sign after it was set.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                    
                    case 'ी':
                        
                        // ी, ु and ू follow one pattern. k "K" with ch2 false goes to joinltr, k
                        // "OemOpenBrackets" swaps one character for the sign, and anything else
                        // appends the sign. ch2 is cleared afterwards.
                        if (k=="K" && ch2==false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ी");
                        }
                        
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case 'ु':

                        // Same three-way choice as for ी, applied to ु.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        
                        else if (k == "OemOpenBrackets")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ु");
                        }
                        
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case 'ू':

                        // Same three-way choice as for ी, applied to ू.
                        if (k == "K" && ch2 ==false)
                        {
                            joinltr(c, k);
                        }
                       
                        else if (k == "OemOpenBrackets")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ू");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case 'ि':
                        
                        // For ि, k "K" with ch2 false goes to joinltr; otherwise the sign is
                        // appended. hl is cleared because the sign closes any pending half letter.
                        if (k == "K" && ch2==false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk=="F")
                        {
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        hl = false;
                        ch2 = false;
                        break;
                    case 'ं':
                        // Unlike in the 'S', 'W' and े cases, val here is set from prvk2 instead
                        // of prvk, and ch4 is not checked.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")
                            val = true;
                        // k "W" with prvk2 "V" and ch2 false produces chandrabindu. After a prvk
                        // other than "K", one character is swapped for ँ. After prvk "K", one
                        // character is replaced by ा plus ँ when letter is ट, or by आ plus ँ
                        // otherwise.
                        if (k == "W" && prvk2 == "V" && ch2==false)
                        {
                            if (prvk != "K")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ँ");
                            }
                            else if (letter=="ट")
                            {
                                c = 'ँ';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ा");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("आ");
                                System.Windows.Forms.SendKeys.SendWait("ँ");
                            }
                            
                        }
                        else if (k == "W" && prvk2!="V" && ch3==false)
                        {
                            // k "W" with prvk2 not "V" and ch3 false. After prvk "K", with ch2 and
                            // val false, one character becomes ा plus ँ. After prvk "Oemcomma"
                            // with a letter other than ढ, it becomes ए plus ँ. In every other case
                            // the last character is swapped for ँ.
                            c = 'ँ';
                            if (prvk == "K" && ch2 == false && val==false )
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ा");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                            else if (k == "OemOpenBrackets")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                            else if(prvk=="Oemcomma" && letter!="ढ")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ए");
                                System.Windows.Forms.SendKeys.SendWait("ँ");
                            }
                            else
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                               
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // k "OemOpenBrackets" swaps one character for ं. Every remaining case
                            // appends ं with nothing erased.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ं");
                        }
                        else
                        {
                            c = 'ं';
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        // ch2, ch3 and val are all cleared after ं.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;
                    case 'े':
                        // val follows the same rule as in the 'S' case: prvk is among the six
                        // listed keys and ch4 is false.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4==false)
                            val = true;
                        // k "Oemcomma" with ch1 false swaps one character for the vowel ऐ.
                        if (k=="Oemcomma" && k!="K" && ch1==false)
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ऐ");
                        }
                        else if (k=="K" && ch2==false && val)
                        {
                            
                            // k "K" with ch2 false and val set appends े after a prvk other than
                            // "K". After prvk "K", it swaps one character for ो instead.
                            if (prvk != "K")
                            {
                                c = 'े';
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                c = 'ो';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k!="Oemcomma" && k=="K" && ch2==false)
                        {
                            // Other k "K" cases with ch2 false. One character becomes ओ when key2
                            // is "आ", prvk is "V" and ch is false. ो is appended without erasing
                            // when prvk2 is "F" and both ch7 and phl are set. Otherwise one
                            // character is swapped for ो.
                            if (key2=="आ" && prvk=="V" && ch==false)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ओ");
                            }
                            else if (prvk2 == "F" && ch7 && phl)
                            {
                                c = 'ो';
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                            else
                            {                              
                                    c = 'ो';
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c.ToString());
                              
                            }
                        }
                        else if (k=="OemOpenBrackets")
                        {
                            // k "OemOpenBrackets" swaps one character for े. Anything else appends
                            // c, which is still े because this case matched.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("े");
                        }
                        else
                        {
                            
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }

                        // key2, ch1, ch2 and val are cleared, so an आ recorded by ा or 'S' affects
                        // at most the first े after it.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;
                    
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                    // ख, ण, ध and श share one path, and key2 is cleared for all of them. When k is
                    // not "F", the letter is usually sent with c1 and marked as a half letter. The
                    // prvk "F" branch instead rebuilds the pending cluster with ि after it.
                    key2 = "";
                    if (k!="F")
                    {
                        // This branch needs prvk "F", k not "K" and hl. Because hl is true here,
                        // phl ends up true, and half_letter and full_letter are both cleared.
                        if (prvk=="F" && k!="K" && hl)
                        {
                            if (hl)
                                phl = true;
                            else
                                phl = false;

                            half_letter = false;
                            full_letter = false;
                            // For the four Oem keys, four backspaces clear the earlier output.
                            // prv_hf_letter is resent with its last character taken back, and c,
                            // c1, c2 and ि follow.
                            if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(prv_hf_letter);
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + c2);
                                System.Windows.Forms.SendKeys.SendWait("ि");
                            }
                            else
                            {
                                // Other keys erase two characters (none when prvk2 is "K") before
                                // sending c, c1, c2 and ि.
                                if (prvk2 != "K")
                                {
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + c2);
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + c2);
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                }
                            }
                                  
                        }
                        else
                        {
                            // Default for this group: c and c1 are appended, letter becomes c,
                            // half_letter is set and full_letter is cleared.
                            half_letter = true;
                            full_letter = false;
                            letter = c.ToString();
                            System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1);
                        }
                    }
                    else if (k=="F" && prvk!="F")
                    {
                        // With k "F", the letter goes out as c, c1 and c2. ि is added only when
                        // prvk is also "F".
                        letter = c.ToString();
                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + c2);
                    }
                    else
                    {
                        letter = c.ToString();
                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + c1 + c2);
                        System.Windows.Forms.SendKeys.SendWait("ि");
                    }
                    // Every path through this group sets hl and stores c, c1 and c2 in letter1.
                    // Later keys resend letter1 when they rebuild the cluster.
                    hl = true;
                    letter1 = c.ToString() + c1 + c2;

                    break;
                    
                    case '्':
                    key2 = "";
                    // k "K", or prvk "F" with full_letter set, hands ckey and key (not c) to
                    // joinltr.
                    if (k=="K")
                    {
                        joinltr(ckey, key);
                    }
                    else if (prvk=="F" && full_letter)
                    {
                        joinltr(ckey, key);
                    }
                    else if (prvk2=="F" && k!="H" && phl)
                    {
                        // For prvk2 "F" with phl set and k not "H": four backspaces, then letter1
                        // is resent with its last character taken back, followed by letter, c with
                        // र, and ि.
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait(letter1);
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait(letter);
                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + "र");
                        System.Windows.Forms.SendKeys.SendWait("ि");
                    }
                    else if (k=="H")
                    {
                        // k "H" replaces two characters with letter, c and र, followed by ी.
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait(letter+c.ToString()+"र");
                        System.Windows.Forms.SendKeys.SendWait("ी");
                    }
                    else
                        System.Windows.Forms.SendKeys.SendWait(c.ToString() + "र");

                    break;

                    case 'ञ':

                        // The ञ value from uniltr is never sent itself; त and then c1 with र go
                        // out instead. When k is not "F", hl is also cleared. With k "F", ि is
                        // added, and one character is erased first unless prvk is "K".
                        if (k!="F")
                        {
                            hl = false;
                            System.Windows.Forms.SendKeys.SendWait("त");
                            System.Windows.Forms.SendKeys.SendWait(c1 + "र");
                        }
                        else if (prvk=="K")
                        {
                            System.Windows.Forms.SendKeys.SendWait("त");
                            System.Windows.Forms.SendKeys.SendWait(c1 + "र");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("त");
                            System.Windows.Forms.SendKeys.SendWait(c1 + "र");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }

                        break;
                    case '़':
                        // After prvk "F", two characters are replaced by letter, the nukta and ि,
                        // so ि lands after the modified letter. Otherwise the nukta is appended.
                        if (prvk=="F")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(letter);
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }

                        break;
                    default:

                        // Any other character: key2 is cleared, letter is set, and c is sent at
                        // once. The checks below then fix placement around a pending ि or half
                        // letter.
                        key2 = "";
                        letter = c.ToString();
                    System.Windows.Forms.SendKeys.SendWait(c.ToString());
                    // For k "F", half_letter is false here because it was cleared at the top of
                    // this half. With hl false, c is redone with ि after it, using one backspace
                    // after prvk "K" and two otherwise. Example: k "F", hl false, prvk "J": c is
                    // sent, two backspaces remove c and one earlier character, then c and ि are
                    // sent.
                    if (k == "F" && half_letter == false)
                    {
                        if (hl == false && prvk == "K")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                            full_letter = true;
                        }
                        else if (hl == false && prvk != "K")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                            full_letter = true;
                        }
                        else if (full_letter == false && hl == false)
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                    }
                    else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
                    {
                        // Five backspaces (four after K) remove c plus the characters before it.
                        // letter1 minus its last character is resent, then c and ि.
                        if (prvk2 != "K")
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait(letter1);
                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                        System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        System.Windows.Forms.SendKeys.SendWait("ि");
                    }
                    else if (prvk=="F" && hl && ch7==false)
                    {
                        // prvk "F" with hl set and ch7 false uses the same rebuild. Five
                        // backspaces (four after prvk2 "K") clear c and the earlier cluster.
                        // letter1 is resent with its last character taken back, then c and ि.
                        if (prvk2 != "K")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(letter1);
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(letter1);
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                    }

                    
                    // full_letter is set and ch is cleared. phl keeps hl's value from before this
                    // key and hl is cleared, so the next key treats c as a full letter.
                    full_letter = true;
                    ch = false;
                    if (hl)
                        phl = true;
                    else
                        phl = false;
                    hl = false;
                    break;
                }
                // ch1 is cleared after every unshifted key, once the switch has run.
                ch1 = false;
            }
		}

	}
	
}
