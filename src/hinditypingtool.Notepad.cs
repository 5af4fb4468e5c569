using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {
        /// <summary>
        /// Handles one keystroke. ckey and key describe the key, and isDownShift picks the shifted
        /// or the unshifted mapping. Output goes to the active window through SendKeys.SendWait,
        /// which waits for the target to process each string before returning, so the pieces arrive
        /// in the order written. State such as letter, letter1, c, hl, phl, val, key2 and the ch
        /// flags lives in fields and carries from one call to the next, so keystrokes must be
        /// handled one at a time and in order. Every {BACKSPACE} count assumes the caret still sits
        /// right after the text earlier calls sent. If the user clicks elsewhere or types through
        /// another route first, the backspaces remove the wrong characters.
        /// </summary>
        public void notepad(char ckey, string key)
        {
            // Used only by the shifted default case.
            string[] halfKeys;
            char shiftChar;
            // Shifted keys go through unilShiftltr and the cases below. Unshifted keys go through
            // uniltr.
            if (isDownShift)
            {
                // ckey is the raw key code cast to char, so letter keys arrive as 'A' to 'Z' and
                // digits as '0' to '9'. OEM key codes lie above both ranges and always reach
                // default.
                switch (ckey)
                {
                    // Shift+0 sends द, c1, ध and a trailing c1. The backspace drops that last c1,
                    // leaving three characters.
                    case '0':
                        if (k != "F")
                        {
                            SendKeys.SendWait('द'.ToString());
                            SendKeys.SendWait("्");
                            // A char plus a string concatenates in C#, so ध and c1 go out as one
                            // string, and one {BACKSPACE} follows the trailing c1.
                            SendKeys.SendWait(('ध' + c1));
                            SendKeys.SendWait("{BACKSPACE}");
                        }
                        else
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('द'.ToString());
                            SendKeys.SendWait("्");
                            SendKeys.SendWait(('ध' + c1));
                            SendKeys.SendWait("{BACKSPACE}");
                            // Unicode stores 'ि' after the consonant it attaches to, even though
                            // it is drawn on its left. So one earlier character is removed first,
                            // and the sign is sent after the new letters.
                            SendKeys.SendWait("ि");
                        }
                        break;
                    // Shift+3 types र followed by ु, two characters, and changes no state.
                    case '3':
                        SendKeys.SendWait('र'.ToString());
                        SendKeys.SendWait('ु'.ToString());
                        break;
                    case '4':

                        // A bare "+" in a SendKeys string stands for Shift, so the key is sent by
                        // its name, {ADD}, which is the numeric keypad plus key.
                        SendKeys.SendWait("{ADD}");
                        break;
                    // Shift+A types the danda only. letter and the half-letter flags keep their
                    // earlier values.
                    case 'A':
                        SendKeys.SendWait('।'.ToString());
                        break;
                    case 'Q':
                        // c is kept for later keystrokes. The branches of this case send only
                        // fixed characters.
                        c = unilShiftltr(ckey, key);
                        // ch6 is read only by the test just below.
                        if (letter == 'ड'.ToString())
                            ch6 = true;
                        else
                            ch6 = false;
                        // A k of "M" means the key before was M. Plain M leaves letter "उ" and
                        // Shift+M leaves "ड", so ch6 limits this rework to the plain उ, which is
                        // replaced by ऊ.
                        if (k == "M" && ch6 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऊ'.ToString());
                            letter = "ऊ";
                        }
                        else if (k == "F")
                        {
                            // After F the ि stands alone. It is removed, and फ is sent with ि
                            // after it, so the sign follows its consonant in storage.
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
                    // val marks that the key two back was F, H or one of the half-letter OEM keys,
                    // unless ch4 is set. A set val sends ै instead of reworking the ा.
                    case 'S':
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 == false)
                            val = true;
                        // key2 stays "आ" after this keystroke. The unshifted 'े' case reads it,
                        // and the consonant, '्', default and 'े' cases set it back to empty. The
                        // test just below sees the value assigned here.
                        key2 = "आ";
                        // key2 was just set, so this reduces to k "K" with ch2 and val false,
                        // meaning the key before typed ा.
                        if (key2 == "आ" && k == "K" && ch2 == false && val == false)
                        {
                            // With V before that, अ and ा already stand as आ, which is replaced by
                            // औ. Otherwise only the ा is replaced by ौ.
                            if (k == "K" && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("औ");
                            }
                            else
                            {
                                ckey = 'ौ';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else
                        {
                            // With no qualifying ा just before, ै is appended and nothing is
                            // removed.
                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // val is cleared so the next S, े or W keystroke computes it afresh.
                        val = false;
                        break;
                    case 'Z':
                        // c comes from the shifted mapping. It is joined below with c1 and with
                        // letter, which still holds what an earlier keystroke saved.
                        c = unilShiftltr(ckey, key);
                        // Shift+Z maps to र, so c + c1 + letter puts र and c1 in front of the
                        // saved letter. Plain B before it typed इ, which is replaced by ई instead.
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ई");
                        }
                        else
                        {
                            // k tells which sign the key before added. Each branch removes that
                            // sign and the letter, then sends the letter again behind c and c1,
                            // followed by the sign.
                            switch (k)
                            {
                                case "K":
                                    // Two backspaces remove the letter and its ा. Both come back
                                    // after c and c1.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
                                        // A prvk2 of "F" means a ि stands before the letter. One
                                        // more character goes, and ि is sent last.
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
                                            SendKeys.SendWait("ि");
                                        }
                                    }
                                    else if (ch2 == true)
                                    {
                                        // ch2 is set only by the Shift+K case, which sends a
                                        // conjunct and no ा. So nothing is removed here, and the
                                        // sequence is appended.
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    else
                                    {
                                        // This is the same rework as for two K keys in a row: the
                                        // letter and ा go, and come back after c and c1.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    break;
                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    if (prvk == "K")
                                    {
                                        if (val == true)
                                        {
                                            // When prvk2 is in this group, four backspaces are
                                            // sent; otherwise two. The same split repeats for each
                                            // vowel sign in this case.
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                                SendKeys.SendWait("ौ");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                                SendKeys.SendWait("ौ");
                                            }
                                        }
                                        else
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                                SendKeys.SendWait("ो");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                                SendKeys.SendWait("ो");
                                            }
                                        }
                                    }
                                    else if (val == false)
                                    {
                                        if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait("े");
                                        }
                                        else
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait("े");
                                        }
                                    }
                                    else
                                    {
                                        if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait("ै");
                                        }
                                        else
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait("ै");
                                        }
                                    }
                                    val = false;
                                    break;
                                case "Q":
                                    // A letter of 'फ' gets one backspace (two, and 'ि' again, after F)
                                    // and no 'ु'. Any other letter gets two backspaces and 'ु' appended.
                                    if (letter != 'फ'.ToString())
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ु");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        if (prvk == "F") SendKeys.SendWait("ि");
                                    }
                                    break;
                                // Two backspaces remove the letter and its ू, and ू is sent again
                                // last.
                                case "W":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait("ू");
                                    break;
                                case "H":
                                    // letter1 holds three characters, so three backspaces match
                                    // its length. Resending c + c1 + letter1 types five characters
                                    // in their place.
                                    if (k != "K" && hl == true && prvk != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ी");
                                    }
                                    break;
                                default:
                                    // Four backspaces are one more than letter1's length. letter1
                                    // is sent again behind c and c1, followed by letter.
                                    if (prvk != "K" && phl == true && prvk2 != "F" && full_letter == true && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && hl == false && prvk2 != "F")
                                    {
                                        // The ि typed by F stands before the letter. Both are
                                        // removed, and ि goes after the new sequence.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (hl == true)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                    }
                                    else if (half_letter == false && full_letter == false)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (prvk2 == "F" && full_letter == true && prvk != "K" && phl == true)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        // One backspace removes the letter alone, and c and c1 go
                                        // in front of it.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    // Whichever branch ran, the next keystroke sees hl false and
                                    // full_letter true.
                                    hl = false;
                                    full_letter = true;
                                    break;
                            }
                        }
                        break;
                    case 'W':
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            val = true;
                        // K after V turned अ into आ, which is replaced by ऑ. Shift+V leaves letter
                        // "ट", and then only the ा is replaced by ॉ.
                        if (k == "K" && prvk == "V")
                        {
                            if (letter != "ट")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ऑ");
                            }
                            else
                            {
                                ckey = 'ॉ';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }


                        }
                        else if (k == "Oemcomma" && letter != "ढ")
                        {
                            // Plain comma typed ए, which becomes ऍ. Shift+comma leaves letter "ढ",
                            // which skips this branch.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऍ");
                        }
                        else if (k == "M")
                        {
                            // Plain M typed उ, which is sent again with ॅ after it.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("उ");
                            SendKeys.SendWait("ॅ");
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ॅ");
                        }
                        else if (k == "K" && val == true && letter != "झ")
                        {
                            // val marks F, H or a half-letter OEM key two keys back. The ा then
                            // stays, and ॅ is appended.
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && ch2 == false)
                        {
                            // Otherwise a ा typed just before is replaced by ॉ.
                            ckey = 'ॉ';
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else
                        {
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // Both flags are cleared whichever branch ran, so a ch4 set earlier stops
                        // affecting the 'S' and 'े' tests after this keystroke.
                        val = false;
                        ch4 = false;

                        break;
                    default:
                        // The list holds sixteen distinct key names. A listed key sends shiftChar,
                        // c1 and c2 together. Since the names differ, at most one pass can take
                        // either branch.
                        halfKeys = new string[16] { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };
                        // The list is never empty, so the loop always overwrites shiftChar before
                        // it is read below.
                        shiftChar = '$';
                        for (int i = 0; i < halfKeys.Length; i++)
                        {
                            // The lookup does not depend on i, so every pass sets the same
                            // shiftChar and letter. letter changes even when no name in the list
                            // matches.
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 is set at the top of every pass, so a pass that matches and
                            // breaks has set it too. The char is compared by its UTF-16 code.
                            if (shiftChar == 2341)
                                ch7 = true;
                            else
                                ch7 = false;
                            if (hl)
                                phl = true;
                            else
                                phl = false;
                            if (key == halfKeys[i] && k != "F")
                            {
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                // letter1 stores the same three characters just sent (shiftChar, c1
                                // and c2). Later branches can remove them with three backspaces and
                                // send them again inside a longer sequence.
                                letter1 = (shiftChar.ToString() + c1 + c2);

                                // With c set to '$', neither of the c == '#' tests after the loop
                                // can match on this keystroke. A matched key therefore types only
                                // its three-character sequence.
                                c = '$';
                                hl = true;
                                full_letter = false;
                                // hl was set true just above, so this reduces to prvk being "F"
                                // and phl being true. phl still holds hl from before this
                                // keystroke, because the loop changes hl only on the pass where
                                // key matches.
                                if (prvk == "F" && hl == true && phl == true)
                                {


                                    // Four backspaces are one more than the three characters just
                                    // sent. letter1 and 'ि' follow, so the vowel sign ends up
                                    // after the new letter.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(letter1);
                                    SendKeys.SendWait("ि");
                                }
                                break;
                            }
                            else if (key == halfKeys[i] && k == "F" && hl == true)
                            {
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = (shiftChar.ToString() + c1 + c2);

                                c = '$';
                                hl = true;
                                full_letter = false;
                            }

                        }
                        // A k of "F" never takes the loop's first branch, and the second branch
                        // leaves an already true hl unchanged. So hl here still has its value from
                        // before this keystroke.
                        if (k == "F" && key != "OemOpenBrackets" && key != "K" && hl == false)
                        {
                            // Oem6 sends 'व' where other keys send c2.
                            if (key == "Oem6")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + 'व'.ToString());
                                SendKeys.SendWait("ि");
                            }
                            else if (key != "V" && key != "B" && key != "M" && key != "Oemcomma" && key != "OemPeriod")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                SendKeys.SendWait("ि");
                                letter1 = (shiftChar.ToString() + c1 + c2);
                                // hl ends false only for that one fixed code. Otherwise letter1 is
                                // marked for reuse, like the sequences sent by the loop.
                                if (shiftChar == 2341)
                                    hl = false;
                                else
                                    hl = true;
                            }
                            else
                            {
                                // V, B, M, Oemcomma and OemPeriod get shiftChar and 'ि' only, with
                                // no c1 or c2.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait("ि");
                            }

                        }
                        else
                        {
                            // Both '#' tests read c as left by an earlier keystroke, or as the '$'
                            // the loop may have set. One needs k "F" and the other needs any other
                            // k, so at most one of them runs.
                            if (c == '#' && k == "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // ch5 records that Shift+OemOpenBrackets sent the ष conjunct. The
                                // 'ा' case reads it to remove three characters instead of four.
                                if (key == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait((c.ToString() + c1 + 'ष'.ToString() + c1 + c2));
                                    SendKeys.SendWait("ि");
                                    ch5 = true;
                                }
                                if (key == "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait((c.ToString() + c1 + 'ञ'.ToString()));
                                    SendKeys.SendWait("ि");
                                }
                            }
                            if (c == '#' && k != "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                switch (key)
                                {
                                    // String cases compare ordinally and case-sensitively, so this
                                    // matches only a key of "f", not "F".
                                    case "f":
                                        SendKeys.SendWait((c.ToString() + c1));
                                        break;
                                    case "8":
                                        SendKeys.SendWait(c1 + 'ध'.ToString());
                                        break;
                                    // Shift+9 sends c, c1 and र together.
                                    case "9":
                                        SendKeys.SendWait(c.ToString() + c1 + 'र'.ToString());
                                        break;
                                    case "OemOpenBrackets":
                                        SendKeys.SendWait((c.ToString() + c1 + 'ष'.ToString() + c1));
                                        ch5 = true;
                                        break;
                                    // This sends c, c1, c2 and then व, so the joiner keeps c in
                                    // its half form before व.
                                    case "Oem6":
                                        SendKeys.SendWait(c.ToString() + c1 + c2 + 'व'.ToString());
                                        break;
                                    case "J":
                                        SendKeys.SendWait(c.ToString() + c1 + 'र'.ToString());
                                        break;
                                    case "K":
                                        SendKeys.SendWait((c.ToString() + c1 + 'ञ'.ToString()));
                                        // Setting ch2 makes the next unshifted vowel sign skip its
                                        // joinltr branch. Each sign case clears ch2, so the effect
                                        // lasts for one such keystroke.
                                        ch2 = true;
                                        break;
                                    // Shift+Oem1 sends c and ू, with no c1.
                                    case "Oem1":
                                        SendKeys.SendWait((c.ToString() + 'ू'.ToString()));
                                        break;
                                    case "Oem5":
                                        SendKeys.SendWait(c.ToString() + c1 + c2 + 'य'.ToString());
                                        break;
                                    default:
                                        // These three flags come from comparing c's code with
                                        // fixed numbers, and later keystrokes read them. ch is
                                        // read by the shifted 'S' case and the unshifted 'ा' and
                                        // 'े' cases. ch1 is read by the 'े' case. ch4 is read by
                                        // the shifted 'S' case, the 'ा' rework test and the 'े'
                                        // case.
                                        if (c == 2335)
                                        {
                                            ch = true;
                                        }
                                        else
                                        {
                                            ch = false;
                                        }
                                        if (c == 2338)
                                            ch1 = true;
                                        else
                                            ch1 = false;

                                        if (c == 2333)
                                            ch4 = true;
                                        else
                                            ch4 = false;

                                        SendKeys.SendWait(c.ToString());
                                        // The c just sent counts as one of these five backspaces,
                                        // so four earlier characters go as well. letter1, c and
                                        // 'ि' then replace them.
                                        if (prvk == "F" && hl == true)
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(letter1);
                                            SendKeys.SendWait(c.ToString());
                                            SendKeys.SendWait("ि");
                                        }
                                        // A full letter ends any half form. hl is cleared and
                                        // full_letter set for the next keystroke.
                                        hl = false;
                                        full_letter = true;
                                        break;

                                }

                            }
                            // Every key the loop matched also reaches this line, so a match does
                            // not leave half_letter true after this keystroke.
                            half_letter = false;
                        }

                        break;
                }
            }
            else
            {
                // half_letter is cleared before the switch, so every test of it in these cases
                // sees false unless a case sets it first. Only the consonant half-form branch
                // does.
                c = uniltr(ckey, key);
                half_letter = false;
                // The switch is on the mapped character, and each plain character comes from one
                // key: ा from K, ि from F, ् from Z, ी from H, ु from Q, ू from W, ं from A, े
                // from S and ञ from OemMinus. So k "K" in these cases means the key before typed ा
                // or was Shift+K.
                switch (c)
                {
                    // Further down, with half_letter false, the rework test holds in three cases.
                    // k is OemOpenBrackets, Oem7, OemQuestion, H or F. Or hl is true. Or k is
                    // OemPeriod with ch4 false.
                    case 'ा':
                        // With k "K" and ch2 false, the sign is handed to joinltr instead of being
                        // sent here. The same test opens the 'ी', 'ु', 'ू' and 'ि' cases.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F" && hl == false && ch5 == false)
                        {
                            // joinltr receives k here. Its rework branch runs only when k is "F",
                            // and otherwise it just sends ा.
                            joinltr(c, k);
                        }
                        else if (k == "V" && ch == false)
                        {
                            // With key2 set to "आ", a following 'े' keystroke can replace this 'आ'
                            // with 'ओ' when its other tests pass.
                            key2 = 'आ'.ToString();

                            // The अ typed by the V key before is removed here.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('आ'.ToString());
                        }
                        else if (!(k != "OemOpenBrackets" && k != "Oem7" && k != "OemQuestion" && k != "H" && k != "F" && (half_letter == true || hl == false) && (k != "OemPeriod" || ch4 == true)))
                        {
                            // The sequence is four backspaces, letter1, two more backspaces, then
                            // 'ि'. Of a three-character letter1, only its first character stays in
                            // front of the sign.
                            if (prvk2 == "F" && phl == true && full_letter == false)
                            { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(letter1); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ि"); }
                            else if (prvk == "F" && half_letter == false && ch5 == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(letter);
                                SendKeys.SendWait("ि");
                            }
                            else if (prvk == "F" && ch5 == true)
                            {
                                // After the ष conjunct that ch5 marks, three backspaces are sent
                                // and then ि.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ि");

                            }
                            else
                            {
                                // One backspace removes the last character sent, such as the
                                // trailing c1 or c2 of a half form, and no ा is typed.
                                half_letter = false;
                                SendKeys.SendWait("{BACKSPACE}");
                            }
                        }
                        else
                            SendKeys.SendWait(c.ToString());

                        // ch2 is cleared after every 'ा' keystroke.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                    case 'ी':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // Plain OemOpenBrackets ends on ख and c1 when it takes its half-letter
                            // branch. The backspace removes that last character, so the sign
                            // follows ख.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ी");
                        }
                        else
                        {

                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;
                    case 'ु':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // This is the same rework as for ी after OemOpenBrackets.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ु");
                        }
                        else
                        {

                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;
                    case 'ू':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // This is the same rework as for ी after OemOpenBrackets.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ू");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;
                    case 'ि':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F")
                        {
                            SendKeys.SendWait("ि");
                        }
                        else
                            SendKeys.SendWait(c.ToString());

                        // ि ends any half form held in hl.
                        hl = false;
                        ch2 = false;
                        break;
                    case 'ं':
                        // Unlike the 'े' case and the shifted 'S' and 'W' cases, val here is set
                        // from prvk2, not prvk.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")
                            val = true;
                        // A k of "W" means the key before typed ू. This key turns ू into ँ, so the
                        // ू is removed before ँ is sent.
                        if (k == "W" && prvk2 == "V" && ch2 == false)
                        {
                            if (prvk != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ँ");
                            }
                            else if (letter == "ट")
                            {
                                c = 'ँ';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ा");
                                SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("आ");
                                SendKeys.SendWait("ँ");
                            }

                        }
                        else if (k == "W" && prvk2 != "V" && ch3 == false)
                        {
                            c = 'ँ';
                            if (prvk == "K" && ch2 == false && val == false)
                            {

                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("ा");
                                    SendKeys.SendWait(c.ToString());
                                }
                            }
                            else if (k == "OemOpenBrackets")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                            else if (prvk == "Oemcomma" && letter != "ढ")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ए");
                                SendKeys.SendWait("ँ");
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
                            SendKeys.SendWait("ं");
                        }
                        else
                        {
                            c = 'ं';

                            SendKeys.SendWait(c.ToString());

                        }
                        // All three flags are cleared whichever branch ran, so a value set earlier
                        // does not carry past this keystroke.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;
                    case 'े':
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 == false)
                            val = true;
                        // Plain comma typed ए, which is replaced by ऐ unless ch1 is set.
                        if (k == "Oemcomma" && k != "K" && ch1 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऐ'.ToString());
                        }
                        else if (k == "K" && ch2 == false && val == true)
                        {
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
                        else if (k != "Oemcomma" && k == "K" && ch2 == false)
                        {
                            // key2 is "आ" only when the shifted 'S' case or the 'ा' case set it
                            // earlier and no clearing case ran since.
                            if (key2 == "आ" && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ओ'.ToString());
                            }
                            else
                            {
                                // Otherwise the ा typed just before is replaced by ो.
                                c = 'ो';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("े");
                        }
                        else
                        {
                            c = 'े';
                            SendKeys.SendWait(c.ToString());
                        }
                        // These are cleared after every 'े' keystroke, so they act on a single
                        // following keystroke only.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        // A half letter ends the आ that key2 may hold, so a following 'े' cannot
                        // turn it into ओ.
                        key2 = "";
                        // This half letter is not the half थ that ch7 marks for the default case.
                        ch7 = false;
                        if (k != "F")
                        {

                            if (prvk == "F" && k != "K" && hl == true)
                            {
                                if (hl == true)
                                    phl = true;
                                else
                                    phl = false;

                                half_letter = false;
                                full_letter = false;
                                // Four backspaces, prv_hf_letter, one backspace, then c, c1, c2
                                // and 'ि'.
                                if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl == true)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(prv_hf_letter);
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    // With K two keys back, one backspace is sent instead of two.
                                    if (prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                }
                            }
                            else
                            {
                                // Only c and c1 are sent, and half_letter is marked. letter keeps
                                // c so later keystrokes can rebuild a sequence around it.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);
                            }
                        }
                        else if (k == "F" && prvk != "F")
                        {
                            // After a single F, the ि already stands. c, c1 and c2 follow it with
                            // no second ि.
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                        }
                        else
                        {
                            // With F twice before, ि is sent again after the half form.
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            SendKeys.SendWait("ि");
                        }
                        // letter1 keeps the three characters c, c1 and c2, and hl is set true.
                        // Later keystrokes test hl before deleting and resending letter1.
                        hl = true;
                        letter1 = (c.ToString() + c1 + c2);

                        break;
                    case '्':
                        // The sign ends the आ that key2 may hold.
                        key2 = "";
                        if (k == "K")
                        {
                            // Unlike the vowel cases, joinltr receives the raw ckey and key rather
                            // than c and k.
                            joinltr(ckey, key);
                        }
                        else if (prvk == "F" && full_letter == true)
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk2 == "F" && k != "H" && phl == true)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            // c equals '्' in this case, so the sign is sent followed by 'र', and
                            // then 'ि' comes last.
                            SendKeys.SendWait(c.ToString() + 'र'.ToString());
                            SendKeys.SendWait("ि");

                        }
                        else if (k == "H")
                        {
                            // Plain H typed ी. It and the letter are removed and sent again as
                            // letter, ् and र followed by ी, so ्र joins the consonant before the
                            // sign.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            // letter, '्' and 'र' are sent together, followed by 'ी'.
                            SendKeys.SendWait(letter + c.ToString() + 'र'.ToString());
                            SendKeys.SendWait("ी");
                        }
                        else
                            SendKeys.SendWait(c.ToString() + 'र'.ToString());
                        break;
                    // Plain OemMinus maps to ञ, but this case types त, c1 and र instead. ञ itself
                    // is never sent.
                    case 'ञ'://त्र
                        if (k != "F")
                        {
                            // Only the plain branch clears hl.
                            hl = false;
                            SendKeys.SendWait('त'.ToString());
                            SendKeys.SendWait(c1 + 'र'.ToString());
                        }
                        else
                        {
                            // For k "F", one earlier character is removed first, and 'ि' is sent
                            // after the new letters.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('त'.ToString());
                            SendKeys.SendWait(c1 + 'र'.ToString());
                            SendKeys.SendWait('ि'.ToString());
                        }
                        break;

                    default:
                        // A new letter ends the आ that key2 may hold.
                        key2 = "";
                        letter = c.ToString();
                        // c is sent before the checks below, so the rework branches delete it
                        // again. Of the two backspaces for k "F", one removes this c and one
                        // removes an earlier character. Of the five in the next branch, one
                        // removes this c and four remove earlier characters.
                        SendKeys.SendWait(c.ToString());
                        // half_letter was cleared before the switch and this case does not set it,
                        // so the test reduces to k "F". With hl true nothing more is sent, and the
                        // c just sent stays after the ि.
                        if (k == "F" && half_letter == false)
                        {
                            if (hl == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;

                            }

                        }
                        else if (prvk == "F" && hl == true && ch7 == false)
                        {
                            // A ch7 set by a shifted key keeps this branch from running.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        full_letter = true;
                        ch = false;
                        // phl takes hl before hl is cleared, so the next keystroke can still see
                        // whether hl was set.
                        if (hl == true)
                            phl = true;
                        else
                            phl = false;
                        hl = false;
                        break;
                }
                // ch1 is cleared at the end of every unshifted keystroke, so a value set by a
                // shifted key lasts at most until the next unshifted key.
                ch1 = false;
            }

        }
    }
}
