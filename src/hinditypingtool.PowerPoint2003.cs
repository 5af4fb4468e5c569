/*
 * Turns one keystroke, given as the character ckey and the key name key, into Devanagari text
 * typed into the focused window with SendKeys.SendWait. It often sends {BACKSPACE} to erase what
 * was just typed and retypes it, so that a sign such as ि lands after a finished cluster, where
 * Unicode stores it. With isDownShift set, the switch runs on ckey and takes characters from
 * unilShiftltr. Otherwise uniltr maps the key to a character c, and the switch runs on that
 * character; some arms hand it to joinltr. This method only reads k, prvk and prvk2, while flags
 * such as hl, phl, half_letter, full_letter, val, key2 and ch through ch7 carry over from one call
 * to the next, so a key's output depends on the keys handled before it.
 */
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {
        #region hindi powerpoint2003
        /// <summary>
        /// Returns nothing. Its effects are the keystrokes it sends, the fields it updates, and
        /// whatever unilShiftltr, uniltr and joinltr do. ckey is a by-value parameter, so the arms
        /// that reassign it only change this call's local copy before sending it.
        /// </summary>
        public void powerpoint2003(char ckey, string key)
        {
            // isDownShift picks the table. The shifted branch switches on the raw ckey; the
            // unshifted branch switches on the character that uniltr returns for the key.
            if (isDownShift)
            {
                switch (ckey)
                {
                    // Both paths send the same sequence: द, ्, then ध followed by c1, then one
                    // backspace, which removes the last character of that send. With k "F", ि is
                    // sent last so that it follows the whole cluster.
                    case '0':
                        if (k == "F")
                        {
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                        }
                        break;
                    // Sends र and then ु as two separate sends. Nothing is erased and no field
                    // changes.
                    case '3':
                        SendKeys.SendWait("र");
                        SendKeys.SendWait("ु");
                        break;
                    // {ADD} is the SendKeys code for the numeric keypad plus key, so this key
                    // produces that keystroke rather than a Devanagari character.
                    case '4':
                        SendKeys.SendWait("{ADD}");
                        break;
                    // Sends the danda । and leaves every field untouched.
                    case 'A':
                        SendKeys.SendWait("।");
                        break;
                    case 'Q':
                        c = unilShiftltr(ckey, key);
                        // ch6 records whether the last letter was ड. ऊ replaces the previous
                        // character only when k is "M" and that letter was not ड. After F, फ is
                        // followed by ि, and the backspace is skipped when prvk is "K". The chosen
                        // letter is stored, and the Z arm's "Q" case reads it.
                        if (letter == "ड") ch6 = true; else ch6 = false;
                        if (k == "M" && !ch6)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऊ");
                            letter = "ऊ";
                        }
                        else if (k == "F")
                        {
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("फ");
                            SendKeys.SendWait("ि");
                            letter = "फ";
                        }
                        else
                        {
                            SendKeys.SendWait("फ");
                            letter = "फ";
                        }
                        break;
                    case 'S':
                        // val starts true only when prvk is F, H, OemOpenBrackets, Oem7, OemPeriod
                        // or OemQuestion and ch4 is clear. This line never sets val to false, so
                        // the reset at the end of the arm is what keeps one call's val from
                        // leaking into the next S key.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && !ch4) val = true;
                        // Set before the branches, so every path through this arm leaves key2 as
                        // आ. The unshifted े arm reads it for its ओ case, and most unshifted arms
                        // clear it.
                        key2 = "आ";
                        // With k "K" and both ch2 and val clear, the previous character is
                        // replaced. It becomes औ when prvk is "V" and ch is clear; otherwise the
                        // sign ौ takes its place.
                        if (k == "K" && !ch2 && !val)
                        {
                            if (prvk == "V" && !ch)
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
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ै");
                        }
                        else
                        {
                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        val = false;
                        break;
                    case 'Z':
                        // Rebuilds the text before the cursor. The recently typed characters are
                        // erased, then c, c1 and letter are sent in their place, followed by the
                        // sign that k selects. Example: with k "W", two backspaces are sent, then
                        // c + c1 + letter, then ू. With k "B", the previous character is simply
                        // replaced by ई and nothing is rebuilt.
                        c = unilShiftltr(ckey, key);
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ई");
                        }
                        else
                        {
                            switch (k)
                            {
                                case "K":
                                    // Four cases by prvk. After K, two characters are erased and ा
                                    // is re-added. After F, H, OemOpenBrackets, Oem7, OemPeriod or
                                    // OemQuestion, one character is erased; if prvk2 is F, two are
                                    // erased and ि is re-added. With ch2 set, nothing is erased.
                                    // Any other prvk erases two characters and re-adds ा.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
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
                                    else if (ch2)
                                    {
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    break;
                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    // The backspace count is four when prvk2 is one of F, H,
                                    // OemOpenBrackets, Oem7, OemPeriod or OemQuestion, and two
                                    // otherwise. The sign is ौ or ो after prvk "K", and ै or े in
                                    // the other cases. A set val picks ौ or ै, a clear val picks ो
                                    // or े.
                                    if (prvk == "K")
                                    {
                                        if (val)
                                        {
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
                                        else if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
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
                                    else if (!val)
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
                                    // Reset because this arm set val from key2 just above, and the
                                    // next key must start its own test from false.
                                    val = false;
                                    break;
                                case "Q":
                                    // When letter is फ only one character is erased (two, and ि is sent
                                    // again, after F) and no ु is added, matching the Q case, which sends
                                    // फ without a sign.
                                    if (letter == "फ")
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
                                        SendKeys.SendWait("ु");
                                    }
                                    break;
                                // k "W" and k "H" differ only in the sign re-added after the
                                // rebuilt cluster: ू for W, ी for H.
                                case "W":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait("ू");
                                    break;
                                case "H":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait("ी");
                                    break;
                                // The tests run in order and the first match wins. Example: with
                                // prvk "F", prvk2 not "F" and hl clear (and the first test not
                                // met), two characters are erased, then c + c1, letter and ि are
                                // sent. The sign comes last, after the whole cluster.
                                default:
                                    // Needs phl (a half letter pending on the call before) and
                                    // full_letter. Three characters are erased, c + c1 + letter1
                                    // is sent, and then letter is sent on its own.
                                    if (prvk != "K" && phl && prvk2 != "F" && full_letter && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && !hl && prvk2 != "F")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1);
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (hl)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                    }
                                    else if (!half_letter && !full_letter)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (prvk2 == "F" && full_letter && prvk != "K" && phl)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    // After any rebuild in this default case the cluster counts as
                                    // complete: hl is cleared and full_letter is set.
                                    hl = false;
                                    full_letter = true;
                                    break;
                            }
                        }
                        break;
                    case 'W':
                        // Unlike the S case, val here does not check ch4. Both val and ch4 are
                        // cleared at the end.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") val = true;
                        // After K with prvk "V", the previous character becomes ऑ. When letter is
                        // ट, only the sign ॉ replaces it instead.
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
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऍ");
                        }
                        else if (k == "M")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("उ");
                            SendKeys.SendWait("ॅ");
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ॅ");
                        }
                        else if (k == "K" && val && letter != "झ")
                        {
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && !ch2)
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
                        val = false;
                        ch4 = false;
                        break;
                    default:
                        // Keys listed in halfKeys produce a half letter (shiftChar followed by c1).
                        // Any other key falls through to the checks after the loop.
                        string[] halfKeys = { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };
                        // shiftChar starts as '$', but the loop runs over all sixteen entries
                        // until a match, and its first pass already assigns shiftChar. So the code
                        // after the loop always reads a value that came from unilShiftltr.
                        char shiftChar = '$';
                        for (int i = 0; i < halfKeys.Length; i++)
                        {
                            // unilShiftltr is called again on every pass with the same ckey and
                            // key. letter, ch7 and phl are rewritten on each pass, so after the
                            // loop they reflect the last call made.
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            if (shiftChar == 'थ') ch7 = true; else ch7 = false;
                            // phl copies hl as it stood before this pass. On a first-pass match it
                            // therefore keeps whether the previous key left a half letter.
                            if (hl) phl = true; else phl = false;
                            // Example: key "E" with k "M" matches at index 0. shiftChar and c1 are
                            // sent, and letter1 records them. c becomes '$', so the c == '#'
                            // blocks after the loop do not run. hl turns on, full_letter turns
                            // off, and the loop ends.
                            if (key == halfKeys[i] && k != "F")
                            {
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1);
                                letter1 = shiftChar.ToString() + c1;
                                c = '$';
                                hl = true;
                                full_letter = false;
                                // hl was set just above, so this test depends on prvk and phl.
                                // Three characters are erased and the cluster is retyped with c2
                                // added and ि after it.
                                if (prvk == "F" && hl && phl)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                                break;
                            }
                            // With k "F", a match also needs hl to be set already. This branch
                            // sends c2 as well and has no break, so the remaining passes still run
                            // and still call unilShiftltr.
                            if (key == halfKeys[i] && k == "F" && hl)
                            {
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = shiftChar.ToString() + c1 + c2;
                                c = '$';
                                hl = true;
                                full_letter = false;
                            }
                        }
                        // Runs with k "F" when no half letter is pending. It skips OemOpenBrackets
                        // and K, which have their own F handling in the c == '#' block below.
                        // shiftChar here is the value from the loop's last pass.
                        if (k == "F" && key != "OemOpenBrackets" && key != "K" && !hl)
                        {
                            // Oem6 sends 'व' where other keys send c2, and the tests below are
                            // skipped for it.
                            if (key == "Oem6")
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + "व");
                                SendKeys.SendWait("ि");
                            }
                            else if (shiftChar == 'झ')
                            {
                                // Besides ि, this path sets ch4. That blocks val in the Shift+S
                                // and े arms and the OemPeriod test in the ा arm until ch4 is
                                // cleared. It also clears hl, so no half letter stays pending.
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait("ि");
                                ch4 = true;
                                hl = false;
                            }
                            else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                            {
                                // Keys other than V, B, M, N and Oemcomma leave a half letter with
                                // c2 attached. ि follows unless prvk is "K", letter1 records the
                                // cluster, and hl is set so that the next key sees a pending half
                                // letter.
                                if (prvk != "K")
                                {
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                    letter1 = shiftChar.ToString() + c1 + c2;
                                }
                                else
                                {
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    letter1 = shiftChar.ToString() + c1 + c2;
                                }
                                hl = true;
                            }
                            else
                            {
                                // V, B, M, N and Oemcomma produce a full letter followed by ि. The
                                // previous character is erased first unless prvk is "K".
                                if (prvk == "K")
                                {
                                    SendKeys.SendWait(shiftChar.ToString());
                                    SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString());
                                    SendKeys.SendWait("ि");
                                }
                            }
                        }
                        else
                        {
                            // The loop sets c to '$' on a match, so a key that matched an entry in
                            // halfKeys never enters these blocks. The two blocks exclude each
                            // other through their k tests.
                            if (c == '#' && k == "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // Only OemOpenBrackets and K send anything here. For any other
                                // key, this block only updates c and letter. The OemOpenBrackets
                                // path also sets ch5, which the unshifted ा arm reads.
                                if (key == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait(c.ToString() + c1 + "ष" + c1 + c2);
                                    SendKeys.SendWait("ि");
                                    ch5 = true;
                                }
                                if (key == "K")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + "ञ");
                                    SendKeys.SendWait("ि");
                                }
                            }
                            if (c == '#' && k != "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // Most listed keys send c and c1 followed by a fixed letter. "8"
                                // sends c1 and ध without c, "Oem1" sends c and ू without c1, and
                                // "f" sends c and c1 only.
                                switch (key)
                                {
                                    case "f":
                                        SendKeys.SendWait(c.ToString() + c1);
                                        break;
                                    case "8":
                                        SendKeys.SendWait(c1 + "ध");
                                        break;
                                    case "9":
                                        SendKeys.SendWait(c.ToString() + c1 + "र");
                                        break;
                                    case "OemOpenBrackets":
                                        SendKeys.SendWait(c.ToString() + c1 + "ष" + c1);
                                        ch5 = true;
                                        break;
                                    case "Oem6":
                                        SendKeys.SendWait(c.ToString() + c1 + "व");
                                        break;
                                    case "J":
                                        SendKeys.SendWait(c.ToString() + c1 + "र");
                                        hl = false;
                                        break;
                                    case "K":
                                        SendKeys.SendWait(c.ToString() + c1 + "ञ");
                                        // This is the only line in the method that sets ch2. A set
                                        // ch2 makes the later k == "K" && !ch2 tests take their
                                        // other branch. The vowel-sign arms and the ं arm clear it
                                        // again.
                                        ch2 = true;
                                        hl = false;
                                        break;
                                    case "Oem1":
                                        SendKeys.SendWait(c.ToString() + "ू");
                                        break;
                                    case "Oem5":
                                        SendKeys.SendWait(c.ToString() + c1 + "य");
                                        break;
                                    default:
                                        // ch and ch1 record whether c is ट or ढ. ch guards the
                                        // V-based replacements in the Shift+S and ा arms and the ओ
                                        // case of the े arm. ch1 guards the ऐ case.
                                        if (c == 'ट') ch = true; else ch = false;
                                        if (c == 'ढ') ch1 = true; else ch1 = false;
                                        SendKeys.SendWait(c.ToString());
                                        // After F with a half letter pending, four characters are
                                        // erased and letter1 is resent. Its last character is then
                                        // dropped, and c is followed by ि.
                                        if (prvk == "F" && hl)
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(letter1);
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString());
                                            SendKeys.SendWait("ि");
                                        }
                                        hl = false;
                                        full_letter = true;
                                        break;
                                }
                            }
                            // half_letter stays true only for keys that matched an entry in
                            // halfKeys.
                            half_letter = false;
                        }
                        break;
                }
            }

            else
            {
                // The switch below chooses by the mapped character c, not by the key, so different
                // keys that map to the same character take the same arm.
                c = uniltr(ckey, key);
                // Because this runs before the switch, every half_letter test in the arms below
                // sees false. The only exception is the ख/ण/ध/श arm, which sets half_letter
                // itself.
                half_letter = false;

                switch (c)
                {
                    // The tests run in order and the first match wins. Example: with k "V" and ch
                    // clear, the previous character is replaced by आ, and key2 becomes आ. The े
                    // arm reads that key2 for its ओ case.
                    case 'ा':
                        if (k == "K" && !ch2)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F" && !hl && !ch5)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "V" && !ch)
                        {
                            key2 = "आ";
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("आ");
                        }
                        else if ((k == "OemOpenBrackets" && !ch5) || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (!half_letter && hl) || (k == "OemPeriod" && !ch4))
                        {
                            if (prvk2 == "F" && !full_letter && phl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ि");
                            }
                            else if (prvk == "F" && !half_letter && !ch5)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(letter);
                                SendKeys.SendWait("ि");
                            }
                            else
                            {
                                half_letter = false;
                                SendKeys.SendWait("{BACKSPACE}");
                            }
                        }
                        else if (k == "OemOpenBrackets" && ch5)
                        {
                            if (prvk == "F")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ि");
                            }
                            else
                            {
                                half_letter = false;
                                SendKeys.SendWait("{BACKSPACE}");
                            }
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                    // ी, ु and ू share one pattern. K with ch2 clear goes to joinltr,
                    // OemOpenBrackets replaces the previous character with the sign, and anything
                    // else appends the sign. ch2 is cleared afterwards.
                    case 'ी':
                        if (k == "K" && !ch2)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ी");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;
                    // Same pattern as the ी arm, with ु.
                    case 'ु':
                        if (k == "K" && !ch2)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ु");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;
                    // Same pattern as the ी arm, with ू.
                    case 'ू':
                        if (k == "K" && !ch2)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ू");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;
                    // Unlike the other signs, ि has no plain append. It is sent only after prvk
                    // "F", or passed to joinltr after k "K"; otherwise nothing is typed. hl is
                    // cleared either way.
                    case 'ि':
                        if (k == "K" && !ch2)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F")
                        {
                            SendKeys.SendWait("ि");
                        }
                        hl = false;
                        ch2 = false;
                        break;
                    case 'ं':
                        // val here is taken from prvk2, not prvk.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion") val = true;
                        // W after V gives ँ. Depending on prvk and letter, the last character is
                        // replaced by ँ alone, by ा + ँ, or by आ + ँ.
                        if (k == "W" && prvk2 == "V" && !ch2)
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
                        else if (k == "W" && prvk2 != "V" && !ch3)
                        {
                            c = 'ँ';
                            if (prvk == "K" && !ch2 && !val)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ा");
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
                        // ch2, ch3 and val are all reset, so none of them outlives this sign.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;
                    case 'े':
                        // The order of the tests matters. Oemcomma gives ऐ unless ch1 is set. Then
                        // come K with val, plain K, OemOpenBrackets, and finally a plain append.
                        // Example: k "K", prvk "K", val set and ch2 clear sends one backspace and
                        // then ो.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && !ch4) val = true;
                        if (k == "Oemcomma" && !ch1)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऐ");
                        }
                        else if (k == "K" && !ch2 && val)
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
                        else if (k == "K" && !ch2)
                        {
                            if (key2 == "आ" && prvk == "V" && !ch)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ओ");
                            }
                            else if (prvk2 == "F" && ch7 && phl)
                            {
                                c = 'ो';
                                SendKeys.SendWait(c.ToString());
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
                            SendKeys.SendWait("े");
                        }
                        else
                        {
                            c = 'े';
                            SendKeys.SendWait(c.ToString());
                        }
                        // key2 is emptied, so a later V-based ओ needs a fresh आ from the Shift+S
                        // or ा arm.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        // ख, ण, ध and श are handled as half letters. On every path, hl ends up set
                        // and letter1 records c, c1 and c2, whatever was actually typed.
                        key2 = "";
                        if (k != "F")
                        {
                            // A second half letter after F: phl is set, and the cluster is rebuilt
                            // with ि moved after c2. For Oem7, OemPeriod, OemQuestion and
                            // OemOpenBrackets, three characters are erased and prv_hf_letter is
                            // retyped first. Otherwise one character is erased, unless prvk2 is
                            // "K". letter is not updated on this path.
                            if (prvk == "F" && k != "K" && hl)
                            {
                                phl = true;
                                half_letter = false;
                                full_letter = false;
                                if (k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(prv_hf_letter);
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                                else if (prvk2 != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                            }
                            else
                            {
                                // Plain half letter: c and c1 are sent and letter takes c.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);
                            }
                        }
                        else if (prvk != "F")
                        {
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                        }
                        else
                        {
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            SendKeys.SendWait("ि");
                        }
                        hl = true;
                        letter1 = c.ToString() + c1 + c2;
                        break;
                    case '्':
                        key2 = "";
                        // K, and F when full_letter is set, go to joinltr with the raw ckey and
                        // key, not with c and k as in the sign arms. In the other cases ् is sent
                        // together with र, and the H and prvk2 F cases rebuild the text so that ी
                        // or ि comes after र.
                        if (k == "K")
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk == "F" && full_letter)
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk2 == "F" && k != "H" && phl)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(c.ToString() + "र");
                            SendKeys.SendWait("ि");
                        }
                        else if (k == "H")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter + c.ToString() + "र");
                            SendKeys.SendWait("ी");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString() + "र");
                        }
                        break;
                    case 'ञ':
                        // When uniltr returns ञ, the output is त followed by c1 and र, never ञ
                        // itself. hl is cleared only when k is not "F"; after F, ि is appended.
                        if (k != "F")
                        {
                            hl = false;
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                        }
                        else
                        {
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                            SendKeys.SendWait("ि");
                        }
                        break;
                    case '़':
                        // After F, two characters are erased and letter is retyped with the mark,
                        // then ि. The mark therefore sits on the consonant before the vowel sign,
                        // the order Unicode uses.
                        if (prvk == "F")
                        {
                            SendKeys.SendWait("{BACKSPACE}" + "{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        break;
                    default:
                        // Any other character is sent at once and stored in letter, and the F
                        // checks after it rework it. Example: with k "F" and hl clear, c is sent,
                        // erased, then sent again with ि, so the text ends with c and then ि.
                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());
                        if (k == "F" && !half_letter)
                        {
                            if (!hl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                        }
                        else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        else if (prvk == "F" && hl && !ch7)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        full_letter = true;
                        ch = false;
                        // phl keeps whether a half letter was pending when this character arrived,
                        // and the following key reads it. hl is then cleared, since a full letter
                        // ends the cluster.
                        if (hl) phl = true; else phl = false;
                        hl = false;
                        break;
                }
                // Cleared after every unshifted key. A ch1 set by the shifted default arm can
                // therefore affect only the first unshifted key that follows, and only the े arm
                // reads it.
                ch1 = false;
            }
        }
        #endregion 
    }
}
