/*
 * Turns each keystroke into Devanagari text and types it into the focused window with
 * SendKeys.SendWait, fixing up what earlier keys typed by sending backspaces and re-sending
 * characters in a new order. browser splits on isDownShift. The shifted path switches on ckey
 * itself. The unshifted path first maps the key through uniltr and switches on the character it
 * returns. Both paths read and update shared instance fields: k, prvk and prvk2, which are
 * compared with key names such as "F" and "K"; the saved text in letter, letter1 and key2; and the
 * flags hl, phl, half_letter, full_letter, val and ch through ch7. Every backspace count assumes
 * these fields still describe what earlier calls sent, so they must change in step with the text.
 */
namespace CaldaLia
{
    using System.Windows.Forms;
    
    internal partial class hinditypingtool
    {
        /// <summary>
        /// Handles one key. ckey is the character switched on or passed to the mapping calls, and
        /// key is the name compared with strings such as "OemOpenBrackets", "Oem6" or "K". Nothing
        /// is returned: the results are the keystrokes sent and the fields changed. Each SendWait
        /// waits until the keys have been processed, so a backspace sent later in the same call
        /// acts on text that an earlier SendWait in this method has already placed.
        /// </summary>
        public void browser(char ckey, string key)
        {
            // When isDownShift is set, the switch is on the raw ckey. Otherwise the else branch
            // switches on the character uniltr returns for ckey and key.
            if (isDownShift)
            {
                switch (ckey)
                {
                    // Builds the conjunct द + ् + ध by sending the pieces in separate calls. The
                    // fourth call sends ध followed by c1, and the backspace after it removes the
                    // last character the target received.
                    case '0':
                        if (k != "F")
                        {
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                        }
                        else
                        {
                            // After F, the 'ि' before the cursor is removed (after K none was
                            // typed) and 'ि' is sent last. In Unicode, 'ि' is stored after the
                            // consonant or conjunct it is drawn in front of.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        break;

                    // Sends र and ु as two keystrokes, giving रु. No field changes, so the next
                    // key sees the same state as before this one.
                    case '3':
                        SendKeys.SendWait("र");
                        SendKeys.SendWait("ु");
                        break;

                    case '4':
                        // In a SendKeys string a bare '+' stands for the Shift key, so the plus
                        // sign is sent as the keypad {ADD} key.
                        SendKeys.SendWait("{ADD}");
                        break;

                    case 'A':
                        // Sends the danda directly, without reading or changing any field.
                        SendKeys.SendWait("।");
                        break;

                    case 'Q':
                        // c receives the mapped character, but this case sends fixed characters.
                        // ch6 is computed from letter before letter is overwritten below, so it
                        // reflects the text left by an earlier key.
                        c = this.unilShiftltr(ckey, key);
                        if (letter == 'ड'.ToString())
                        {
                            ch6 = true;
                        }
                        else
                        {
                            ch6 = false;
                        }
                        // After M, when letter was not ड, the character before the cursor is
                        // replaced by ऊ and letter records ऊ. When letter was ड this branch is
                        // skipped and फ is typed instead.
                        if ((k == "M") && (ch6 == false))
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऊ'.ToString());
                            letter = "ऊ";
                        }
                        else if (k == "F")
                        {
                            // letter is set to फ here and in the next branch. Shift+Z with k equal
                            // to Q checks letter for फ to decide how many characters to take back.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("फ");
                            SendKeys.SendWait("ि");
                            letter = "फ";
                        }
                        else
                        {
                            SendKeys.SendWait('फ'.ToString());
                            letter = 'फ'.ToString();
                        }
                        break;

                    case 'S':
                        // val becomes true when prvk is F, H, OemOpenBrackets, Oem7, OemPeriod or
                        // OemQuestion and ch4 is false. ch4 is set by the shifted default case
                        // when shiftChar matches a fixed code point, and it suppresses val here.
                        if (((((prvk == "F") || (prvk == "H")) || ((prvk == "OemOpenBrackets") || (prvk == "Oem7"))) || (prvk == "OemPeriod") || (prvk == "OemQuestion")) && (ch4 == false))
                        {
                            val = true;
                        }
                        key2 = "आ";
                        // key2 has just been set to "आ", so the first branch is taken exactly when
                        // k is K, ch2 is false and val is false.
                        if (((key2 == 'आ'.ToString()) && (k == "K")) && ((ch2 == false) && (val == false)))
                        {
                            // After K that followed V, and with ch false, one backspace removes
                            // the preceding character and the full vowel औ replaces it. Otherwise
                            // the preceding character is replaced by the sign ौ.
                            if ((k == "K") && (prvk == "V") && (ch == false))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('औ'.ToString());
                            }
                            else
                            {
                                ckey = 'ौ';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // After OemOpenBrackets the character before the cursor is replaced by
                            // ै. In every other case ै is appended and nothing is removed.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ै'.ToString());
                        }
                        else
                        {
                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // val is cleared before leaving, so the next key computes it afresh from
                        // prvk.
                        val = false;
                        break;

                    case 'Z':
                        // c is fixed here once and reused by every branch below. Most branches
                        // remove text and send c + c1 + letter ahead of the sign they restore, so
                        // the inserted text comes before the last letter and not after its vowel
                        // sign.
                        c = this.unilShiftltr(ckey, key);
                        // After B the preceding character is replaced by ई, and nothing else is
                        // re-sent.
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ई'.ToString());
                        }
                        else if (k == "K")
                        {
                            // Two backspaces, then c + c1 + letter, then ा. If the text ended with
                            // letter followed by ा, it now ends with c + c1 + letter + ा.
                            if (prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait('ा'.ToString());
                            }
                            else if ((((prvk == "OemOpenBrackets") || (prvk == "Oem7")) || ((prvk == "OemPeriod") || (prvk == "OemQuestion"))) || ((prvk == "H") || (prvk == "F")))
                            {
                                // When prvk2 is F, two characters are removed and ि is sent after
                                // the re-sent text. Otherwise only one is removed and no sign
                                // follows.
                                if (prvk2 != "F")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('ि'.ToString());
                                }
                            }
                            else if (ch2)
                            {
                                // With ch2 set, nothing is removed and c + c1 + letter is
                                // appended.
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                            }
                            else
                            {
                                // The same replacement as when prvk is K: two characters out, c +
                                // c1 + letter in, and ा restored after it.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait('ा'.ToString());
                            }
                        }
                        else if (k == "S")
                        {
                            // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                            val = key2 == "आ";
                            // The sign comes from two tests. prvk K picks ो (val false) or ौ (val
                            // true); any other prvk picks े or ै. Four characters are removed when
                            // prvk2 is F, H, OemOpenBrackets, Oem7, OemPeriod or OemQuestion,
                            // otherwise two. Example: prvk K, val false and prvk2 H give four
                            // backspaces, then c + c1 + letter, then ो.
                            if (prvk == "K")
                            {
                                if (!val)
                                {
                                    if ((((prvk2 == "OemOpenBrackets") || (prvk2 == "Oem7")) || ((prvk2 == "OemPeriod") || (prvk2 == "OemQuestion"))) || ((prvk2 == "H") || (prvk2 == "F")))
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait('ो'.ToString());
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait('ो'.ToString());
                                    }
                                }
                                else if ((prvk2 == "OemOpenBrackets") || (prvk2 == "Oem7") || ((prvk2 == "OemPeriod") || (prvk2 == "OemQuestion")) || ((prvk2 == "H") || (prvk2 == "F")))
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('ौ'.ToString());
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('ौ'.ToString());
                                }
                            }
                            else if (!val)
                            {
                                if ((((prvk2 == "OemOpenBrackets") || (prvk2 == "Oem7")) || ((prvk2 == "OemPeriod") || (prvk2 == "OemQuestion"))) || ((prvk2 == "H") || (prvk2 == "F")))
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('े'.ToString());
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('े'.ToString());
                                }
                            }
                            else
                            {
                                if ((((prvk2 == "OemOpenBrackets") || (prvk2 == "Oem7")) || ((prvk2 == "OemPeriod") || (prvk2 == "OemQuestion"))) || ((prvk2 == "H") || (prvk2 == "F")))
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('ै'.ToString());
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('ै'.ToString());
                                }
                            }
                            // val is reset so later keys do not inherit the result of this test.
                            val = false;
                        }
                        else if (k == "Q")
                        {
                            // If Shift+Q left 'फ' alone, only that character is replaced (and
                            // the 'ि' after it, sent again, after F).
                            // Otherwise the 'ु' after it is removed as well and sent again.
                            if (letter == 'फ'.ToString())
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                if (prvk == "F") SendKeys.SendWait("ि");
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait('ु'.ToString());
                            }
                        }
                        else if (k == "W")
                        {
                            // After W two characters are removed and ू follows the re-sent text.
                            // After H the same is done with ी.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString() + c1 + letter);
                            SendKeys.SendWait('ू'.ToString());
                        }
                        else if (k == "H")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString() + c1 + letter);
                            SendKeys.SendWait('ी'.ToString());
                        }
                        else
                        {
                            // For any other k the branches are tried in order and the first match
                            // wins. A state that fits two tests gets the earlier one's backspace
                            // count. Here phl and full_letter are set, prvk is not K and prvk2 is
                            // neither F nor K: three backspaces, then c + c1 + letter1, then
                            // letter.
                            if (((prvk != "K") && phl) && ((prvk2 != "F") && full_letter) && (prvk2 != "K"))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter1);
                                SendKeys.SendWait(letter);
                            }
                            else if (((prvk == "F") && (hl == false)) && (prvk2 != "F"))
                            {
                                // After F with hl false and prvk2 not F, two characters are
                                // removed. c + c1 and letter are sent, with ि after them so the
                                // sign follows the whole new cluster.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1);
                                SendKeys.SendWait(letter);
                                SendKeys.SendWait('ि'.ToString());
                            }
                            else if (hl)
                            {
                                // With hl set, two backspaces are followed by c + c1 + letter1,
                                // and letter is not sent on its own.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter1);
                            }
                            else if ((half_letter == false) && (full_letter == false))
                            {
                                // When half_letter and full_letter are both false, ि is restored
                                // after c + c1 + letter.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait('ि'.ToString());
                            }
                            else if (((prvk2 == "F") && full_letter) && ((prvk != "K") && phl))
                            {
                                // Four backspaces, then c + c1 + letter1. One more backspace drops
                                // the last character of that text before letter and ि are sent.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter1);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(letter);
                                SendKeys.SendWait('ि'.ToString());
                            }
                            else
                            {
                                // Fallback: one character is replaced by c + c1 + letter.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                            }
                            // Whichever branch ran, hl is cleared and full_letter set, so the next
                            // key sees a completed letter.
                            hl = false;
                            full_letter = true;
                        }
                        break;

                    case 'W':
                        {
                            // Unlike the Shift+S and े cases, val here ignores ch4, and ch4 is
                            // cleared at the end of this case.
                            if (((prvk == "F") || (prvk == "H")) || ((prvk == "OemOpenBrackets") || (prvk == "Oem7")) || ((prvk == "OemPeriod") || (prvk == "OemQuestion")))
                            {
                                val = true;
                            }
                            // After K following V, letter ट keeps the consonant and the preceding
                            // character is replaced by the sign ॉ. Any other letter is replaced by
                            // the full vowel ऑ.
                            if ((k == "K") && (prvk == "V"))
                            {
                                if (letter != 'ट'.ToString())
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ऑ'.ToString());
                                }
                                else
                                {
                                    ckey = 'ॉ';
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(ckey.ToString());
                                }
                            }
                            else if ((k == "Oemcomma") && (letter != 'ढ'.ToString()))
                            {
                                // After Oemcomma, unless letter is ढ, the preceding character
                                // becomes ऍ. With ढ the later tests decide.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ऍ'.ToString());
                            }
                            else if (k == "M")
                            {
                                // After M the preceding character is replaced by उ and ॅ is added
                                // after it, giving two characters in place of one.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('उ'.ToString());
                                SendKeys.SendWait('ॅ'.ToString());
                            }
                            else if (k == "OemOpenBrackets")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ॅ'.ToString());
                            }
                            else if (((k == "K") && val) && (letter != 'झ'.ToString()))
                            {
                                // After K with val set, ॅ is appended unless letter is झ.
                                // Otherwise, after K with prvk not V and ch2 false, the preceding
                                // character is replaced by ॉ. All remaining cases append ॅ.
                                ckey = 'ॅ';
                                SendKeys.SendWait(ckey.ToString());
                            }
                            else if ((k == "K") && (prvk != "V") && (ch2 == false))
                            {
                                ckey = 'ॉ';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }
                            else
                            {
                                ckey = 'ॅ';
                                SendKeys.SendWait(ckey.ToString());
                            }
                            // val and ch4 are both cleared, so a ch4 set by an earlier shifted key
                            // stops blocking val after this key.
                            val = false;
                            ch4 = false;
                            break;
                        }
                    default:
                    {
                        // Shifted keys listed here send shiftChar + c1 (or shiftChar + c1 + c2
                        // after F) and keep that text in letter1. Later keys can then backspace
                        // over it and send it again.
                        string[] halfKeys = new string[] { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F",
                            "H", "L", "Oem7", "X", "C", "OemQuestion" };
                        char shiftChar = '$';
                        // The break inside this loop leaves only the for loop, not the switch, so
                        // the code after the loop still runs for that key. The array has 16
                        // entries, so shiftChar always gets the value from unilShiftltr and never
                        // keeps '$'.
                        for (int i = 0; i < halfKeys.Length; i++)
                        {
                            // Each pass calls unilShiftltr with the same arguments and rewrites
                            // letter, ch7 and phl. After the loop these fields hold the values
                            // from the last pass that ran.
                            shiftChar = this.unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 records whether shiftChar equals a fixed code point. The default
                            // case of the unshifted path reads it before moving a 'ि'.
                            if (shiftChar == 2341)
                            {
                                ch7 = true;
                            }
                            else
                            {
                                ch7 = false;
                            }
                            // phl copies hl as it stood before this key changed it. The branches
                            // below set hl, so phl is how they tell whether the earlier text was
                            // already a half form.
                            if (hl)
                            {
                                phl = true;
                            }
                            else
                            {
                                phl = false;
                            }
                            // On a match with k not F, the half form shiftChar + c1 is typed and
                            // recorded in letter1. half_letter and hl are set, and c becomes '$'
                            // so the '#' tests after the loop do not run for this key.
                            if ((key == halfKeys[i]) && (k != "F"))
                            {
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1);
                                letter1 = shiftChar.ToString() + c1;
                                c = '$';
                                hl = true;
                                full_letter = false;
                                // hl has just been set, so this test rests on prvk, phl and prvk2.
                                // After F with a half form before it, four backspaces (three when
                                // prvk2 is K) take out the text just sent and earlier characters.
                                // The cluster is then re-sent with c2 and a trailing ि.
                                if ((((prvk == "F") && hl) && phl) && ((prvk2 != "K") && phl))
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
                                }
                                else if ((((prvk == "F") && hl) && phl) && prvk2 == "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
                                }
                                break;
                            }
                            // With k F and hl already set, the longer form shiftChar + c1 + c2 is
                            // sent. This branch has no break, so the loop keeps running. Key
                            // matches one entry only, so the later passes just recompute letter,
                            // ch7 and phl.
                            if (((key == halfKeys[i]) && (k == "F")) && hl)
                            {
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = shiftChar.ToString() + c1 + c2;
                                c = '$';
                                hl = true;
                                full_letter = false;
                            }
                        }
                        // Runs when k is F and hl is still false. This covers every key not in
                        // halfKeys and any key in halfKeys that met F with hl false.
                        // OemOpenBrackets and K go to the else branch instead.
                        if (((k == "F") && (key != "OemOpenBrackets")) && ((key != "K") && (hl == false)))
                        {
                            // For Oem6 after F, the preceding character is removed unless prvk is
                            // K. Then shiftChar + c1 + व is sent, followed by ि.
                            if (key == "Oem6")
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + 'व');
                                SendKeys.SendWait('ि'.ToString());
                            }
                            // shiftChar is compared with a fixed code point. Setting ch4 here
                            // blocks val from being set in the Shift+S case and the 'े' case.
                            else if (shiftChar == 2333)
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait('ि'.ToString());
                                ch4 = true;
                                hl = false;
                            }
                            else
                            {
                                // The keys V, B, M, N and Oemcomma send shiftChar alone. Every
                                // other key sends shiftChar + c1 + c2.
                                if ((((key != "V") && (key != "B")) && (key != "M")) && ((key != "N") && (key != "Oemcomma")))
                                {
                                    // After K nothing is removed. Otherwise the preceding
                                    // character is removed, and in both branches ि is sent after
                                    // the cluster. letter1 stores the cluster either way, and hl
                                    // marks it as a half form.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        letter1 = shiftChar.ToString() + c1 + c2;
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        SendKeys.SendWait('ि'.ToString());
                                        letter1 = shiftChar.ToString() + c1 + c2;
                                    }
                                    hl = true;
                                }
                                else
                                {
                                    // These keys send shiftChar alone with ि after it. One
                                    // preceding character is removed unless prvk is K, and hl
                                    // stays false.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait(shiftChar.ToString());
                                        SendKeys.SendWait('ि'.ToString());
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString());
                                        SendKeys.SendWait('ि'.ToString());
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // c equals '#' only when no halfKeys match has set it to '$', so a
                            // matched key never reaches these branches. The two key tests below
                            // are separate ifs, but key can equal only one of them.
                            if (((c == '#') && (k == "F")) && (full_letter == false))
                            {
                                c = this.unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // ch5 records that ष was joined. The unshifted ा case reads it to
                                // choose between removing characters and typing ा.
                                if (key == "OemOpenBrackets")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + 'ष' + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
                                    ch5 = true;
                                }
                                if (key == "K")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + 'ञ');
                                    SendKeys.SendWait('ि'.ToString());
                                }
                            }
                            // Without F, c is set again from unilShiftltr and the inner switch on
                            // key picks the text. letter always records c, even when c itself is
                            // not sent, as for "8".
                            if ((c == '#') && (k != "F"))
                            {
                                c = this.unilShiftltr(ckey, key);
                                letter = c.ToString();
                                switch (key)
                                {
                                    case "f":
                                        SendKeys.SendWait(c.ToString() + c1);
                                        break;

                                    // "8" sends c1 followed by ध, with no c before it.
                                    case "8":
                                        SendKeys.SendWait(c1 + 'ध'.ToString());
                                        break;

                                    case "9":
                                        SendKeys.SendWait(c.ToString() + c1 + 'र');
                                        break;

                                    case "OemOpenBrackets":
                                        SendKeys.SendWait(c.ToString() + c1 + 'ष' + c1);
                                        ch5 = true;
                                        break;

                                    // Oem6 repeats the द + ् + व sequence in separate calls. The
                                    // final backspace removes the last character received, as in
                                    // case '0'.
                                    case "Oem6":
                                        SendKeys.SendWait("द");
                                        SendKeys.SendWait("्");
                                        SendKeys.SendWait("व" + c1);
                                        SendKeys.SendWait("{BACKSPACE}");
                                        break;

                                    case "J":
                                        SendKeys.SendWait(c.ToString() + c1 + 'र');
                                        hl = false;
                                        break;

                                    // ch2 is set after this cluster. The unshifted sign cases skip
                                    // joinltr while ch2 is set and clear it afterwards. J and K
                                    // both clear hl.
                                    case "K":
                                        SendKeys.SendWait(c.ToString() + c1 + 'ञ');
                                        ch2 = true;
                                        hl = false;
                                        break;

                                    case "Oem1":
                                        SendKeys.SendWait(c.ToString() + 'ू');
                                        break;

                                    case "Oem5":
                                        SendKeys.SendWait(c.ToString() + c1 + c2 + 'य');
                                        break;

                                    default:
                                        // ch and ch1 record whether c equals fixed code points. ch
                                        // is read by the Shift+S case and by the unshifted ा and े
                                        // cases. ch1 is read only by the े case, before the end of
                                        // the unshifted path clears it.
                                        if (c == 2335)
                                        {
                                            ch = true;
                                        }
                                        else
                                        {
                                            ch = false;
                                        }
                                        if (c == 2338)
                                        {
                                            ch1 = true;
                                        }
                                        else
                                        {
                                            ch1 = false;
                                        }
                                        SendKeys.SendWait(c.ToString());
                                        // After F with hl set, c has just been sent. Five
                                        // backspaces (three when prvk2 is K) remove it and the
                                        // earlier text. letter1 is re-sent without its last
                                        // character, then c and ि, so the sign ends up after the
                                        // whole cluster.
                                        if ((prvk == "F") && hl)
                                        {
                                            if (prvk2 != "K")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(letter1);
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString());
                                                SendKeys.SendWait('ि'.ToString());
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(letter1);
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString());
                                                SendKeys.SendWait('ि'.ToString());
                                            }
                                        }
                                        // Clearing hl and setting full_letter mark the text as
                                        // ending in a full letter for the next key.
                                        hl = false;
                                        full_letter = true;
                                        break;
                                }
                            }
                            // Every key that reaches this else clears half_letter, whichever inner
                            // branch ran.
                            half_letter = false;
                        }
                        break;
                    }
                }
            }
            else
            {
                // c now holds the unshifted character, and the switch is on that character, not on
                // ckey.
                c = this.uniltr(ckey, key);
                // Because half_letter is cleared here, it reads false in every test below unless
                // the ख, ण, ध and श case sets it first.
                half_letter = false;
                switch (c)
                {
                    case 'ा':
                        // joinltr handles ा after K when ch2 is false, and after F when hl and ch5
                        // are both false.
                        if ((k == "K") && (ch2 == false))
                        {
                            this.joinltr(c, k);
                        }
                        else if (((prvk == "F") && (hl == false)) && (ch5 == false))
                        {
                            this.joinltr(c, k);
                        }
                        else if ((k == "V") && (ch == false))
                        {
                            // After V with ch false, the preceding character becomes आ and key2
                            // records "आ". The े case reads key2 to turn a later sign into ओ.
                            key2 = "आ";
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('आ'.ToString());
                        }
                        else
                        {
                            bool typeSign;
                            // typeSign is false when k is F, H, Oem7 or OemQuestion, when k is
                            // OemOpenBrackets without ch5, when k is OemPeriod without ch4, or
                            // when hl is set. In those cases characters before the cursor are
                            // removed instead of adding 'ा'.
                            if (((k != "OemOpenBrackets") || ch5) && (((k != "Oem7") && (k != "OemQuestion")) && ((k != "H") && (k != "F"))) && (half_letter || (hl == false)))
                            {
                                typeSign = (k != "OemPeriod") || ch4;
                            }
                            else
                            {
                                typeSign = false;
                            }
                            if (!typeSign)
                            {
                                // A ि typed for an earlier F sits before the cursor, so these
                                // branches remove it with the characters around it and re-send
                                // what must stay. After prvk2 F, with full_letter false and phl
                                // set, three backspaces are followed by ि alone.
                                if (((prvk2 == "F") && (full_letter == false)) && phl)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ि'.ToString());
                                }
                                else if (((prvk == "F") && (half_letter == false)) && (ch5 == false))
                                {
                                    // After F with ch5 false, the text is removed with three
                                    // backspaces (four unless prvk2 is K). Then letter and ि are
                                    // sent.
                                    if (prvk2 == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait('ि'.ToString());
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait('ि'.ToString());
                                    }
                                }
                                else
                                {
                                    // Otherwise one character before the cursor is removed and
                                    // nothing is typed.
                                    half_letter = false;
                                    SendKeys.SendWait("{BACKSPACE}");
                                }
                            }
                            else if ((k == "OemOpenBrackets") && ch5)
                            {
                                // After OemOpenBrackets with ch5 set, the ष cluster gets the same
                                // treatment: three backspaces and ि after F, otherwise a single
                                // backspace.
                                if (prvk == "F")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ि'.ToString());
                                }
                                else
                                {
                                    half_letter = false;
                                    SendKeys.SendWait("{BACKSPACE}");
                                }
                            }
                            else
                            {
                                // Only when none of the tests above applied is ा typed as it is.
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        // ch2 lasts only until this sign key: it is cleared even when joinltr ran.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;

                    case 'ी':
                        // The ी, ु and ू cases share one pattern. joinltr runs after K when ch2 is
                        // false; after OemOpenBrackets the preceding character is replaced;
                        // otherwise the sign is appended. ch2 is cleared in every case.
                        if ((k == "K") && (ch2 == false))
                        {
                            this.joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ी'.ToString());
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case 'ु':
                        if ((k == "K") && (ch2 == false))
                        {
                            this.joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ु'.ToString());
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case 'ू':
                        if ((k == "K") && (ch2 == false))
                        {
                            this.joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ू'.ToString());
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case 'ि':
                        if ((k == "K") && (ch2 == false))
                        {
                            this.joinltr(c, k);
                        }
                        else
                        {
                            // Both branches send ि. Clearing hl below means the next key no longer
                            // sees a half form.
                            if (prvk == "F")
                            {
                                SendKeys.SendWait('ि'.ToString());
                            }
                            else
                            {
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        hl = false;
                        ch2 = false;
                        break;

                    case 'ं':
                        {
                            // Unlike the S, W and े cases, val here is tested against prvk2
                            // instead of prvk, and ch4 is not read.
                            if (((prvk2 == "F") || (prvk2 == "H")) || ((prvk2 == "OemOpenBrackets") || (prvk2 == "Oem7")) || ((prvk2 == "OemPeriod") || (prvk2 == "OemQuestion")))
                            {
                                val = true;
                            }
                            // For W with prvk2 V and ch2 false, the preceding character becomes ँ
                            // when prvk is not K. When prvk is K, it becomes ा plus ँ for letter
                            // ट, and the full vowel आ plus ँ for any other letter.
                            if (((k == "W") && (prvk2 == "V")) && (ch2 == false))
                            {
                                if (prvk != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ँ'.ToString());
                                }
                                else if (letter == 'ट'.ToString())
                                {
                                    c = 'ँ';
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ा'.ToString());
                                    SendKeys.SendWait(c.ToString());
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('आ'.ToString());
                                    SendKeys.SendWait('ँ'.ToString());
                                }
                            }
                            else if (((k == "W") && (prvk2 != "V")) && (ch3 == false))
                            {
                                c = 'ँ';
                                // After K with ch2 and val both false, the preceding character is
                                // replaced by ा and ँ is added, giving two characters for one.
                                if (((prvk == "K") && (ch2 == false)) && (val == false))
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ा'.ToString());
                                    SendKeys.SendWait(c.ToString());
                                }
                                else if (k == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());
                                }
                                else if ((prvk == "Oemcomma") && (letter != 'ढ'.ToString()))
                                {
                                    // After Oemcomma, unless letter is ढ, the preceding character
                                    // becomes ए followed by ँ. Otherwise it is replaced by ँ
                                    // alone.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait('ए'.ToString());
                                    SendKeys.SendWait('ँ'.ToString());
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());
                                }
                            }
                            else if (k == "OemOpenBrackets")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ं'.ToString());
                            }
                            else
                            {
                                // When no earlier test matched, ं is simply appended.
                                c = 'ं';
                                SendKeys.SendWait(c.ToString());
                            }
                            // ch2, ch3 and val are reset so that they apply to this key only.
                            ch2 = false;
                            ch3 = false;
                            val = false;
                            break;
                        }
                    case 'े':
                        // val is set as in the Shift+S case, and ch4 blocks it the same way.
                        if (((((prvk == "F") || (prvk == "H")) || ((prvk == "OemOpenBrackets") || (prvk == "Oem7"))) || (prvk == "OemPeriod") || (prvk == "OemQuestion")) && (ch4 == false))
                        {
                            val = true;
                        }
                        // After Oemcomma with ch1 false, the preceding character becomes ऐ.
                        if (((k == "Oemcomma") && (k != "K")) && (ch1 == false))
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऐ'.ToString());
                        }
                        else if (((k == "K") && (ch2 == false)) && val)
                        {
                            // After K with val set, when prvk is also K the preceding character is
                            // replaced by ो. Otherwise े is appended and nothing is removed.
                            if (prvk == "K")
                            {
                                c = 'ो';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                c = 'े';
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (((k != "Oemcomma") && (k == "K")) && (ch2 == false))
                        {
                            // After K with val false, the preceding character becomes ओ if key2 is
                            // "आ", prvk is V and ch is false. Otherwise it becomes ो.
                            if (((key2 == 'आ'.ToString()) && (prvk == "V")) && (ch == false))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ओ'.ToString());
                            }
                            else
                            {
                                c = 'ो';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('े'.ToString());
                        }
                        else
                        {
                            c = 'े';
                            SendKeys.SendWait(c.ToString());
                        }
                        // key2, ch1, ch2 and val are cleared, so the आ marker lasts only until
                        // this sign.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;

                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        key2 = "";
                        // When k is not F, prvk F with hl set joins this character to the earlier
                        // half form. Otherwise it is typed as the half form c + c1.
                        if (k != "F")
                        {
                            // hl is true inside this test, so phl ends up true. Two backspaces
                            // (one when prvk2 is K) are followed by c + c1 + c2 and ि.
                            if (((prvk == "F") && (k != "K")) && hl)
                            {
                                if (hl)
                                {
                                    phl = true;
                                }
                                else
                                {
                                    phl = false;
                                }
                                half_letter = false;
                                full_letter = false;
                                if (prvk2 != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
                                }
                            }
                            else
                            {
                                // half_letter marks a new half form, and letter keeps c alone for
                                // later re-sends.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);
                            }
                            hl = true;
                            // letter1 always gets c + c1 + c2, even when only c + c1 was typed.
                            // Later cases send letter1 and then one backspace to drop its last
                            // character.
                            letter1 = c.ToString() + c1 + c2;
                        }
                        else if ((k == "F") && (prvk != "F"))
                        {
                            // With k F and prvk not F, the longer form c + c1 + c2 is typed with
                            // no ि. When prvk is also F, ि follows it.
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            hl = true;
                            letter1 = c.ToString() + c1 + c2;
                        }
                        else
                        {
                            // letter and letter1 are set the same way in all three branches, so
                            // later re-sends do not depend on which one ran.
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            SendKeys.SendWait('ि'.ToString());
                            hl = true;
                            letter1 = c.ToString() + c1 + c2;
                        }
                        break;

                    case '्':
                        key2 = "";
                        // After K, and after F with full_letter set, joinltr gets ckey and key,
                        // not c and k as in the sign cases.
                        if (k == "K")
                        {
                            this.joinltr(ckey, key);
                        }
                        else if ((prvk == "F") && full_letter)
                        {
                            this.joinltr(ckey, key);
                        }
                        else if (((prvk2 == "F") && (k != "H")) && phl)
                        {
                            // After prvk2 F with phl set and k not H: four backspaces, then
                            // letter1 re-sent without its last character, then letter, c + र and
                            // ि.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(c.ToString() + 'र');
                            SendKeys.SendWait('ि'.ToString());
                        }
                        else if (k == "H")
                        {
                            // After H two characters are replaced by letter, c and र, with ी after
                            // them.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter + c + "र");
                            SendKeys.SendWait('ी'.ToString());
                        }
                        else
                        {
                            // Otherwise c is followed by र.
                            SendKeys.SendWait(c.ToString() + 'र');
                        }
                        break;

                    case 'ञ':
                        // The mapped c is not sent here. The key types त, then c1 and र, and
                        // clears hl.
                        if (k != "F")
                        {
                            hl = false;
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                        }
                        else
                        {
                            // After F, ि follows the text, and one preceding character is removed
                            // unless prvk is K.
                            if (prvk == "K")
                            {
                                SendKeys.SendWait("त");
                                SendKeys.SendWait(c1 + "र");
                                SendKeys.SendWait('ि'.ToString());
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("त");
                                SendKeys.SendWait(c1 + "र");
                                SendKeys.SendWait('ि'.ToString());
                            }
                            break;
                        }
                        break;

                    case '़':
                        // After F the nukta goes right after letter and before ि: two characters
                        // are removed, then letter, c and ि are sent.
                        if (prvk == "F")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait('ि'.ToString());
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        break;

                    default:
                        // c is typed first. The tests below may take it back with backspaces and
                        // re-send it in a new place.
                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());
                        // half_letter is false here, so this runs whenever k is F. With hl false,
                        // one backspace removes c (prvk K), or two remove c and the preceding ि.
                        // Then c and ि are sent, and full_letter is set.
                        if ((k == "F") && (half_letter == false))
                        {
                            if ((hl == false) && (prvk == "K"))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait('ि'.ToString());
                                full_letter = true;
                            }
                            else if ((hl == false) && (prvk != "K"))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait('ि'.ToString());
                                full_letter = true;
                            }
                            else if ((full_letter == false) && (hl == false))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait('ि'.ToString());
                            }
                        }
                        else if (((((k == "Oem7") || (k == "OemPeriod")) || ((k == "OemQuestion") || (k == "OemOpenBrackets"))) && (prvk == "F")) && hl)
                        {
                            // After F with hl set, five backspaces (four after K, which typed no
                            // 'ि') remove c and the earlier cluster. letter1 is sent with its last
                            // character dropped, and then c and 'ि'.
                            if (prvk2 != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait('ि'.ToString());
                        }
                        else if (((prvk == "F") && hl) && (ch7 == false))
                        {
                            // After F with hl set and ch7 false: five backspaces (four when prvk2
                            // is K), then letter1 without its last character, then c and ि. When
                            // ch7 was set by the shifted default case, c stays as typed.
                            if (prvk2 != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(letter1);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait('ि'.ToString());
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(letter1);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait('ि'.ToString());
                            }
                        }
                        // full_letter is set and ch is cleared. phl takes hl before hl is cleared,
                        // so the next key can tell whether this letter followed a half form.
                        full_letter = true;
                        ch = false;
                        if (hl)
                        {
                            phl = true;
                        }
                        else
                        {
                            phl = false;
                        }
                        hl = false;
                        break;
                }
                // ch1 is cleared after every unshifted key, so a ch1 set by a shifted key lasts
                // until the end of the next unshifted key.
                ch1 = false;
            }
        }
    }
}
