/*
 * Turns keystrokes into Devanagari text in the window that has focus. It sends characters and
 * {BACKSPACE} through SendKeys.SendWait, so text written on earlier calls can be erased and
 * rebuilt in Unicode order. The method first splits on isDownShift: one path switches on ckey, the
 * other maps the key through uniltr and switches on the resulting character. Choices depend on k,
 * prvk and prvk2, which are read here but never assigned, and on fields such as hl, phl,
 * half_letter, full_letter, letter, letter1, key2, val and the ch flags, which each call updates
 * for the next. Backspace counts assume the text sent by earlier calls is still in place.
 */
using System.Windows.Forms;

namespace CaldaLia
{
    internal partial class hinditypingtool
    {
        /// <summary>
        /// Handles one key. ckey is the character the shifted path switches on and passes to
        /// unilShiftltr or uniltr, and key is the key name compared with strings such as
        /// "OemOpenBrackets" or "Oem6". Nothing is returned: the effect is the keystrokes sent and
        /// the fields left set for the next call. SendWait waits for each batch to be processed, so
        /// the steps reach the target window in the order written, and the erase-and-resend
        /// sequences depend on that.
        /// </summary>
        public void powerpoint2007(char ckey, string key)
        {
            // Shifted path. The listed cases act on ckey itself, and every other key goes to the
            // default, which works from the character unilShiftltr returns.
            if (isDownShift == true)
            {
                // The sixteen key names for which the default branch writes shiftChar + c1 instead
                // of a full character while k is not "F". When k is "F", the same names get
                // shiftChar + c1 + c2, but only if hl is already set.
                string[] halfKeys = new string[] { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };
                char shiftChar = '$';
                switch (ckey)
                {
                    // When k is not "F", "द्" and "ध" + c1 are sent and then the last character
                    // sent is erased. When k is "F", a preceding character is removed first (kept
                    // when prvk is "K"), the same three steps run, and ि is sent last so that it
                    // follows the new cluster.
                    case '0':
                        if (k != "F")
                        {
                            System.Windows.Forms.SendKeys.SendWait("द" + "्");
                            System.Windows.Forms.SendKeys.SendWait("ध" + c1);
                            // This erase removes only the final character of the "ध" + c1 chunk;
                            // the "द्" sent before it stays.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");

                        }
                        else
                        {
                            // When prvk is "K", nothing is erased before the cluster; with any
                            // other prvk, one character goes first.
                            if (prvk != "K")
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("द" + "्");
                            System.Windows.Forms.SendKeys.SendWait("ध" + c1);
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        break;

                    // The two characters go out as separate SendWait calls; no field is read or
                    // changed here.
                    case '3':
                        System.Windows.Forms.SendKeys.SendWait("र");
                        System.Windows.Forms.SendKeys.SendWait("ु");
                        break;

                    case '4':
                        // {ADD} is the SendKeys code for the numeric keypad plus key, so a key
                        // press is sent rather than a text character.
                        System.Windows.Forms.SendKeys.SendWait("{ADD}");
                        break;

                    case 'A':
                        // The danda is sent as it is and no field changes, so the next key still
                        // sees the state left by the key before this one.
                        System.Windows.Forms.SendKeys.SendWait("।");
                        break; //pursna virama

                    case 'Q':
                        c = unilShiftltr(ckey, key);
                        // At this point letter still holds what an earlier call left, because this
                        // case assigns letter only further down. ch6 therefore records whether
                        // that earlier letter was ड. The M branch turns the preceding character
                        // into ऊ only when it was not; after ड, k "M" falls through to the plain फ
                        // branch.
                        if (letter == "ड") ch6 = true;
                        else ch6 = false;
                        if (k == "M" && ch6 != true)
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ऊ");
                            letter = "ऊ";
                        }
                        else if (k == "F")
                        {
                            // Unicode stores "ि" after the consonant it belongs to, even though it
                            // is drawn on the left. When k is "F" the last character (none after
                            // K) is deleted, the new consonant is sent, and then "ि" is sent again
                            // behind it. The same pattern recurs throughout this method wherever
                            // "ि" is re-sent after a rebuilt letter.
                            if (prvk != "K")
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("फ");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                            letter = "फ";
                        }
                        else
                        {
                            // Any other k, including "M" after ड, just appends फ. letter is set so
                            // that later keys, such as the 'Z' case, can rebuild around it.
                            System.Windows.Forms.SendKeys.SendWait("फ");
                            letter = "फ";
                        }
                        break;

                    case 'S':
                        // val is raised only when prvk is one of the six names and ch4 is false.
                        // It is lowered again at the end of this case, so this raise never
                        // outlives the key.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 != true) val = true;
                        // key2 is set before the test below, which therefore turns on k, ch2 and
                        // val. The value stays set afterwards, where the 'Z' case's S branch and
                        // the े case's prvk "V" branch read it.
                        key2 = "आ";
                        // Example: k "K", prvk "V" and ch false replace the preceding character
                        // with the full vowel औ. k "K" with any other prvk, or with ch true,
                        // replaces it with the sign ौ instead.
                        if (key2 == "आ" && k == "K" && ch2 != true && val != true)
                        {
                            if (k == "K" && prvk == "V" && ch != true)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("औ");
                            }
                            else
                            {
                                // ckey is a by-value parameter, so reusing it to hold ौ changes
                                // nothing outside this call.
                                ckey = 'ौ';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // With k "OemOpenBrackets", the preceding character is swapped for ै;
                            // every other case appends ै without deleting anything.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ै");
                        }
                        else
                        {
                            ckey = 'ै';
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        // val is cleared at the end of every case that raises it ('S', 'W', the
                        // 'Z' case's S branch, ं and े), so each raise affects only the key that
                        // made it.
                        val = false;
                        break;

                    case 'Z':
                        // c is recomputed for this key. Most k branches below erase two
                        // characters, send c + c1 + letter, and then send a sign chosen by k, such
                        // as ू for "W" or ी for "H". The new text therefore comes ahead of letter,
                        // and the sign stays last.
                        c = unilShiftltr(ckey, key);
                        if (k == "B")
                        {
                            // With k "B", the preceding character is replaced by ई and nothing
                            // else is sent.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ई");
                        }
                        else
                        {
                            switch (k)
                            {
                                case "K":
                                    // Example: prvk "K" erases two characters and rebuilds with ा
                                    // at the end. If prvk is instead one of the six names, only
                                    // one character is erased and no sign follows, unless prvk2 is
                                    // "F"; then two are erased and ि is sent last.
                                    if (prvk == "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
                                        if (prvk2 != "F")
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                            System.Windows.Forms.SendKeys.SendWait("ि");
                                        }
                                    }
                                    else if (ch2)
                                    {
                                        // With ch2 set, nothing is erased and the rebuilt text is
                                        // appended.
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                    }
                                    else
                                    {
                                        // Any other prvk with ch2 false erases two characters and
                                        // ends with ा, just as prvk "K" does.
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ा");
                                    }
                                    break;

                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    // The four combinations pick the sign: prvk "K" gives ौ when
                                    // val is true and ो when it is false, and any other prvk gives
                                    // ै or े. Each erases four characters when prvk2 is one of the
                                    // six names and two otherwise. Example: prvk "K", key2 "आ" and
                                    // prvk2 "H" send four backspaces, c + c1 + letter, then ौ.
                                    if (prvk == "K")
                                    {
                                        if (val)
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ौ");
                                            }
                                            else
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ौ");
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
                                                System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ो");
                                            }
                                            else
                                            {
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                                System.Windows.Forms.SendKeys.SendWait("ो");
                                            }
                                        }
                                    }
                                    else if (val != true)
                                    {
                                        if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                            System.Windows.Forms.SendKeys.SendWait("े");
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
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
                                            System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                            System.Windows.Forms.SendKeys.SendWait("ै");
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                            System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                            System.Windows.Forms.SendKeys.SendWait("ै");
                                        }
                                    }
                                    val = false;
                                    break;

                                // When letter is फ, only one character is deleted (two, and ि is
                                // sent again, after F) and no ु is added.
                                case "Q":
                                    if (letter != "फ")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ु");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        if (prvk == "F") System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                        if (prvk == "F") System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    break;

                                case "W":
                                    // The W and H branches use the same two-character rebuild,
                                    // ending in ू and ी respectively.
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                    System.Windows.Forms.SendKeys.SendWait("ू");
                                    break;

                                case "H":
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                    System.Windows.Forms.SendKeys.SendWait("ी");
                                    break;

                                default:
                                    // For any other k, the branch depends on hl, phl, full_letter
                                    // and half_letter as earlier keys left them. letter1 holds the
                                    // text last stored by the shifted default or the ख/ण/ध/श case.
                                    // Here three characters are erased and replaced by c + c1 +
                                    // letter1 followed by letter, which rebuilds that earlier form
                                    // and the letter after it with the new text in front.
                                    if (prvk != "K" && phl && prvk2 != "F" && full_letter && prvk2 != "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter1);
                                        System.Windows.Forms.SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && hl != true && prvk2 != "F")
                                    {
                                        // With prvk "F" and no half form pending, two characters
                                        // go, and c + c1, letter and ि are sent as three separate
                                        // steps.
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1);
                                        System.Windows.Forms.SendKeys.SendWait(letter);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else if (hl)
                                    {
                                        // With hl set, two characters go and the rebuild stops at
                                        // letter1; letter is not sent again.
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter1);
                                    }
                                    else if (half_letter != true && full_letter != true)
                                    {
                                        // When neither half_letter nor full_letter is set, two
                                        // characters are erased and ि ends the rebuild.
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else if (prvk2 == "F" && full_letter && prvk != "K" && phl)
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter1);
                                        // letter1 is sent again, and one backspace then drops its
                                        // last character. Example: if letter1 holds shiftChar + c1
                                        // + c2 (three characters), two of them remain ahead of
                                        // letter and "ि".
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(letter);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        // Fallback: one character is erased and c + c1 + letter is
                                        // sent with no sign after it.
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + letter);
                                    }
                                    // Every k that reaches this default clears hl and sets
                                    // full_letter, so the next key sees a completed letter.
                                    hl = false;
                                    full_letter = true;
                                    break;
                            }
                        }
                        break;

                    case 'W':
                        // Unlike the 'S' case, val here is raised by prvk alone, without the ch4
                        // check.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") val = true;
                        // Branches are tried in order. Example: k "K" with prvk "V" replaces the
                        // preceding character with ऑ, unless letter is ट; then the sign ॉ takes
                        // its place instead.
                        if (k == "K" && prvk == "V")
                        {
                            if (letter != "ट")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ऑ");
                            }
                            else
                            {
                                ckey = 'ॉ';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "Oemcomma" && letter != "ढ")
                        {
                            // k "Oemcomma" puts ऍ in place of the preceding character unless
                            // letter is ढ. With ढ, the key passes the later tests and ends in the
                            // plain append of ॅ.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ऍ");
                        }
                        else if (k == "M")
                        {
                            // k "M" swaps the preceding character for उ and then adds ॅ, so two
                            // characters go out for the one erased.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("उ");
                            System.Windows.Forms.SendKeys.SendWait("ॅ");
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ॅ");
                        }
                        else if (k == "K" && val && letter != "झ")
                        {
                            // With k "K", val chooses between appending and replacing. After one
                            // of the six prvk names (and a letter other than झ), ॅ is appended.
                            // Otherwise, when prvk is not "V" and ch2 is false, the preceding
                            // character becomes ॉ.
                            ckey = 'ॅ';
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && ch2 != true)
                        {
                            ckey = 'ॉ';
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        else
                        {
                            ckey = 'ॅ';
                            System.Windows.Forms.SendKeys.SendWait(ckey.ToString());
                        }
                        val = false;
                        // ch4 is cleared here and in the ा case, so the ch4 set by the shifted
                        // default lasts until whichever of these keys comes first.
                        ch4 = false;
                        break;

                    default:
                        // halfKeys has no duplicates, so at most one halfKey equals key. The first
                        // branch breaks out of the loop. The "F" branch does not, so shiftChar,
                        // letter, phl and ch7 are recomputed for the remaining items. halfKeys is
                        // never empty, so shiftChar is always replaced before the code after the
                        // loop reads it.
                        foreach (var halfKey in halfKeys)
                        {
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 records whether shiftChar equals the code 2341. It is read by the
                            // 'े' and default cases of the unshifted path.
                            if (shiftChar == 2341) ch7 = true;
                            else ch7 = false;
                            // phl is copied from hl before the match below sets hl. At the
                            // matching item it therefore holds hl as the previous keystroke left
                            // it, and the prvk == "F" check below relies on that one-step delay.
                            if (hl == true) phl = true;
                            else phl = false;
                            // When key is one of the listed names and k is not "F", the half form
                            // shiftChar + c1 is typed at once. hl, letter1 and full_letter then
                            // mark a half form as pending for the next key.
                            if (key == halfKey && k != "F")
                            {
                                half_letter = true;
                                System.Windows.Forms.SendKeys.SendWait(shiftChar + c1);
                                // With c at '$' instead of '#', the c == '#' blocks after the loop
                                // do nothing until c is assigned again.
                                c = '$';
                                hl = true;
                                letter1 = shiftChar + c1;
                                full_letter = false;
                                // hl was set just above, so this test comes down to prvk "F" and
                                // phl. The backspaces remove what was just typed and the text
                                // ahead of it, four characters in all or three when prvk2 is "K".
                                // The form is then sent again as shiftChar + c1 + c2 with ि after
                                // it.
                                if (prvk == "F" && hl == true && phl==true)
                                {
                                    if (prvk2 != "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar + c1 + c2);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(shiftChar + c1 + c2);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                }
                                break;
                            }
                            else if (key == halfKey && k == "F" && hl)
                            {

                                half_letter = true;
                                // With k "F" and hl already set, the three-part form is appended
                                // with no erase and no ि, and letter1 keeps it for later rebuilds.
                                System.Windows.Forms.SendKeys.SendWait(shiftChar + c1 + c2);
                                letter1 = shiftChar + c1 + c2;
                                c = '$';
                                hl = true;
                                full_letter = false;
                            }
                        }
                        // When k is "F", neither loop branch can turn hl from false to true, so hl
                        // here is as the previous call left it. This block therefore runs only
                        // when no half form is pending. Keys "OemOpenBrackets" and "K" are
                        // excluded and go to the else block.
                        if (k == "F" && key != "OemOpenBrackets" && key != "K" && hl!=true)
                        {
                            // After Oem6 the shiftChar test and the key-list test are skipped.
                            if (key == "Oem6")
                            {
                                // The preceding character is erased unless prvk is "K". Then
                                // shiftChar + c1 + "व" and ि are sent, so ि lands after the whole
                                // cluster.
                                if (prvk != "K")
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(shiftChar + c1 + "व");
                                System.Windows.Forms.SendKeys.SendWait("ि");
                            }
                            // On this numeric match shiftChar is sent alone with "ि". ch4 is set,
                            // which stops val from being raised in cases 'S' and 'े', and hl is
                            // cleared.
                            else if (shiftChar == 2333)
                            {
                                if (prvk != "K")
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(shiftChar.ToString());
                                System.Windows.Forms.SendKeys.SendWait("ि");
                                ch4 = true;
                                hl = false;
                            }
                            else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                            {
                                // Keys outside the five names below get the three-part form
                                // shiftChar + c1 + c2, which also becomes letter1 and sets hl. ि
                                // follows only when prvk is not "K". Neither path erases anything.
                                if (prvk != "K")
                                {
                                    System.Windows.Forms.SendKeys.SendWait(shiftChar + c1 + c2);
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                    letter1 = shiftChar + c1 + c2;
                                }
                                else
                                {
                                    System.Windows.Forms.SendKeys.SendWait(shiftChar + c1 + c2);
                                    letter1 = shiftChar + c1 + c2;
                                }
                                hl = true;
                            }
                            else
                            {
                                // For V, B, M, N and Oemcomma only shiftChar and "ि" are sent. The
                                // previous character is deleted first unless prvk is "K".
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
                            // This block is reached when k is not "F", when key is
                            // "OemOpenBrackets" or "K", or when hl is set. Everything inside needs
                            // c to hold '#' on entry; otherwise only half_letter is cleared. The
                            // two k tests exclude each other, so at most one inner block runs.
                            if (c == '#' && k == "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // Under k "F", OemOpenBrackets sends c + c1 + "ष" + c1 + c2 with ि
                                // and sets ch5, which the ा case reads later. Nothing is erased
                                // first.
                                if (key == "OemOpenBrackets")
                                {
                                    System.Windows.Forms.SendKeys.SendWait(c + c1 + "ष" + c1 + c2);
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                    ch5 = true;
                                }

                                // For K, the preceding character goes unless prvk is "K", then c +
                                // c1 + "ञ" and ि follow. Other keys under k "F" send nothing here,
                                // though c and letter are still updated.
                                if (key == "K")
                                {
                                    if (prvk != "K")
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c + c1 + "ञ");
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                }
                            }
                            if (c == '#' && k != "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // Each listed key sends a fixed cluster built from c, c1 and one
                                // consonant or sign. OemOpenBrackets sets ch5, which the ा case
                                // reads. K sets ch2, which makes the ा, ी, ु, ू and ि cases skip
                                // joinltr when k is "K". J and K also clear hl.
                                switch (key)
                                {
                                    case "f":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1);
                                        break;
                                    case "8":
                                        System.Windows.Forms.SendKeys.SendWait(c1 + "ध");
                                        break;
                                    case "9":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + "र");
                                        break;
                                    case "OemOpenBrackets":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + "ष" + c1);
                                        ch5 = true;
                                        break;
                                    case "Oem6":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + "व");
                                        break;
                                    case "J":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + "र");
                                        hl = false;
                                        break;
                                    case "K":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + "ञ");
                                        ch2 = true;
                                        hl = false;
                                        break;
                                    case "Oem1":
                                        System.Windows.Forms.SendKeys.SendWait(c + "ू");
                                        break;
                                    case "Oem5":
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + "य");
                                        break;
                                    default:
                                        // ch and ch1 record whether c equals 2335 and 2338. ch is
                                        // read by the branches that test prvk "V" in the 'S', ा
                                        // and े cases. ch1 is read by the े case's Oemcomma test.
                                        if (c == 2335)
                                        {
                                            ch = true;
                                        }
                                        else ch = false;
                                        if (c == 2338) ch1 = true;
                                        else ch1 = false;
                                        // c goes out first on its own, and the block below may
                                        // erase it again.
                                        System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                        // After prvk "F" with a half form pending, five characters
                                        // are erased (four when prvk2 is "K"), counting the c just
                                        // sent. letter1 is resent and its last character is
                                        // dropped with one backspace. c and ि follow, so ि ends up
                                        // after the new character.
                                        if (prvk == "F" && hl == true)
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
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(letter1);
                                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                                System.Windows.Forms.SendKeys.SendWait("ि");
                                            }
                                        }
                                        // hl is cleared and full_letter is set so that the next
                                        // key sees a completed letter.
                                        hl = false;
                                        full_letter = true;

                                        break;
                                }
                            }
                            // half_letter is cleared for every key that reaches this else block,
                            // whatever the inner tests chose.
                            half_letter = false;
                        }
                        break;
                }
            }
            else
            {
                // Unshifted path: c is the character uniltr gives for the key, and the cases
                // switch on that character rather than on ckey.
                c = uniltr(ckey, key);
                // Because half_letter is cleared before the switch, every half_letter test in the
                // cases below sees false. Example: in the ा case, the term (half_letter == false
                // && hl) is true exactly when hl is.
                half_letter = false;
                switch (c)
                {
                    case 'ा':
                        // With k "K" and ch2 false, or after prvk "F" with neither hl nor ch5 set,
                        // the sign goes to joinltr instead of being typed.
                        if (k == "K" && ch2 != true)
                        {
                            joinltr(c, k);

                        }
                        else if (prvk == "F" && hl != true && ch5 != true)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "V" && ch != true)
                        {
                            key2 = "आ";
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("आ");
                        }
                        else if (k == "OemOpenBrackets" && ch5 != true || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (half_letter == false && hl) || k == "OemPeriod" && ch4 != true)
                        {
                            // With prvk2 "F", phl set and full_letter false, three characters go
                            // and ि is sent again. After prvk "F" without ch5, three go and letter
                            // and ि are resent. Otherwise one character is erased and nothing is
                            // sent.
                            if (prvk2 == "F" && full_letter != true && phl == true)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ि");
                            }
                            else if (prvk == "F" && half_letter != true && ch5 != true)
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
                        else if (k == "OemOpenBrackets" && ch5)
                        {

                            // When ch5 was set by the OemOpenBrackets cluster, prvk "F" erases
                            // three characters and resends ि; any other prvk erases one.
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
                        else System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        // Each vowel-sign case clears ch2, so ch2 affects only the key right after
                        // the K cluster that set it.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;

                    case 'ी':
                        // ी, ु and ू share one pattern. With k "K" and ch2 false, joinltr takes
                        // over; with k "OemOpenBrackets", the preceding character is replaced by
                        // the sign; otherwise the sign is appended. All three clear ch2.
                        if (k == "K" && ch2 != true)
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
                        if (k == "K" && ch2 != true)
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
                        if (k == "K" && ch2 != true)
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
                        // With k "K" and ch2 false, joinltr takes over. After prvk "F", ि is sent.
                        // Otherwise this key sends nothing; ि is written after a consonant by the
                        // consonant branches that test k == "F". hl is cleared on every path.
                        if (k == "K" && ch2 != true)
                        {
                            joinltr(c, k);
                        }

                        else if (prvk == "F")
                        {
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        hl = false;
                        ch2 = false;
                        break;

                    case 'ं':
                        // val is raised from prvk2 here, not from prvk as in the 'S' and े cases,
                        // and it is cleared again at the end of the case.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion") val = true;

                        // For k "W", prvk2 "V" and ch2 false: a prvk other than "K" swaps the
                        // preceding character for ँ. With prvk "K", that character becomes ा + ँ
                        // after ट, or आ + ँ for any other letter.
                        if (k == "W" && prvk2 == "V" && ch2 != true)
                        {

                            if (prvk != "K")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ँ");
                            }
                            else if (letter == "ट")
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
                        else if (k == "W" && prvk2 != "V" && ch3 != true)
                        {
                            c = 'ँ';
                            if (prvk == "K" && ch2 != true && val != true)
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
                            else if (prvk == "Oemcomma" && letter != "ढ")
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
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ं");
                        }
                        else
                        {
                            c = 'ं';
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        // ch3 is read only by the k "W" test above, and this method never sets it,
                        // only clears it here.
                        ch3 = false;
                        val = false;
                        break;

                    case 'े':
                        // val is raised as in the 'S' case, including the ch4 check.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 != true) val = true;

                        // Branches are tried in order. Example: k "Oemcomma" with ch1 false
                        // replaces the preceding character with ऐ. With ch1 true, the key falls
                        // through to the plain append of े.
                        if (k == "Oemcomma" && k != "K" && ch1 != true)
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("ऐ");
                        }
                        else if (k == "K" && ch2 != true && val == true)
                        {
                            if (prvk == "K")
                            {
                                c = 'ो';
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                c = 'े';
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k != "Oemcomma" && k == "K" && ch2 != true)
                        {
                            if (key2 == "आ" && prvk == "V" && ch != true)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("ओ");
                            }
                            else if (prvk2 == "F" && ch7 && phl==true)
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
                        else if (k == "OemOpenBrackets")
                        {
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("े");
                        }
                        else
                        {
                            c = 'े';
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        }
                        // key2, ch1, ch2 and val are cleared, so the आ marker and these flags last
                        // only until this sign.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;
                    // For these four characters, c + c1 is sent and half_letter is set unless
                    // earlier state calls for a rebuild with c2 and ि. Whichever branch runs, hl
                    // ends up set and letter1 becomes c + c1 + c2.
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':   
                        key2 = "";
                        if (k != "F")
                        {
                            if (prvk == "F" && k != "K" && hl == true)
                            {
                                // hl is true whenever this line runs, so phl becomes true here;
                                // half_letter and full_letter are both cleared.
                                if (hl) phl = true;
                                else phl = false;
                                half_letter = false;
                                full_letter = false;

                                // hl and prvk were already tested above, so only k decides here.
                                // Four characters go, prv_hf_letter is resent and its last
                                // character removed, then c + c1 + c2 and ि follow.
                                if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl == true)
                                {
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(prv_hf_letter);
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c + c1 + c2);
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    // Otherwise two characters are erased, or one when prvk2 is
                                    // "K", before c + c1 + c2 and ि are sent.
                                    if (prvk2 != "K")
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + c2);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                        System.Windows.Forms.SendKeys.SendWait(c + c1 + c2);
                                        System.Windows.Forms.SendKeys.SendWait("ि");
                                    }
                                }
                            }
                            else
                            {
                                // Without that state, the key starts a half form: half_letter is
                                // set, letter keeps c, and only c + c1 is sent.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                System.Windows.Forms.SendKeys.SendWait(c + c1);
                            }
                        }
                        else if (k == "F" && prvk != "F")
                        {
                            // When k is "F" and prvk is not, c + c1 + c2 is appended without ि.
                            // When prvk is also "F", ि follows it.
                            letter = c.ToString();
                            System.Windows.Forms.SendKeys.SendWait(c + c1 + c2);
                        }
                        else
                        {
                            letter = c.ToString();
                            System.Windows.Forms.SendKeys.SendWait(c + c1 + c2);
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        hl = true;
                        letter1 = c + c1 + c2;
                        break;
                    case '्':
                        key2 = "";
                        // c is ् in this case, so c + "र" is the sequence ्र. k "K", or prvk "F"
                        // with full_letter set, hands the key to joinltr with ckey and key rather
                        // than c and k.
                        if (k == "K")
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk == "F" && full_letter == true)
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk2 == "F" && k != "H" && phl == true)
                        {
                            // After prvk2 "F" with phl set and k not "H": four characters go,
                            // letter1 is resent minus its last character, then letter, ्र and ि
                            // follow.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(letter1);
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(letter);
                            System.Windows.Forms.SendKeys.SendWait(c + "र");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        else if (k == "H")
                        {
                            // With k "H", two characters go and letter, ्र and ी are sent, so ी
                            // follows the new cluster.
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(letter + c + "र");
                            System.Windows.Forms.SendKeys.SendWait("ी");
                        }
                        else System.Windows.Forms.SendKeys.SendWait(c + "र");
                        break;
                    case 'ञ':
                        // Whatever c is here, the text sent is त followed by c1 + "र". When k is
                        // not "F", hl is cleared and no sign follows. With k "F", ि is added after
                        // it and hl is left as it was.
                        if (k != "F")
                        {
                            hl = false;
                            System.Windows.Forms.SendKeys.SendWait("त");
                            System.Windows.Forms.SendKeys.SendWait(c1 + "र");
                        }
                        else if (prvk == "K")
                        {
                            System.Windows.Forms.SendKeys.SendWait("त");
                            System.Windows.Forms.SendKeys.SendWait(c1 + "र");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.SendWait("त");
                            System.Windows.Forms.SendKeys.SendWait(c1 + "र");
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        break;
                    case '़':
                        // After prvk "F", two characters are erased, then letter, ़ and ि are sent
                        // again. This keeps the nukta directly after the consonant and ahead of ि.
                        // Otherwise ़ is appended.
                        if (prvk == "F")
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
                        // Any other character: letter is set to c and c is typed at once. The
                        // blocks below that erase text count this c among the characters they
                        // remove.
                        key2 = "";
                        letter = c.ToString();
                        System.Windows.Forms.SendKeys.SendWait(c.ToString());
                        // With k "F" and hl false, the c just sent is erased and sent again with ि
                        // after it. When prvk is not "K" and prvk2 is "F", one more character goes
                        // as well. full_letter is set on these paths.
                        if (k == "F" && half_letter != true)
                        {
                            if (hl != true && prvk == "K")
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                System.Windows.Forms.SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (hl != true && prvk != "K")
                            {
                                if (prvk2 != "F")
                                {
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                                else
                                {
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                    System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                    System.Windows.Forms.SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                            }
                            else if (full_letter != true && hl != true)
                            {
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                                System.Windows.Forms.SendKeys.SendWait(c.ToString());
                                System.Windows.Forms.SendKeys.SendWait("ि");
                            }
                        }
                        else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl == true)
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
                        else if (prvk == "F" && hl && ch7 != true)
                        {
                            if (prvk2 != "K")
                                System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait("{BACKSPACE}");
                            System.Windows.Forms.SendKeys.SendWait(c.ToString());
                            System.Windows.Forms.SendKeys.SendWait("ि");
                        }
                        full_letter = true;
                        ch = false;
                        // phl takes the value of hl before hl is cleared, so the next call still
                        // sees that a half form came before this letter. Example: a half form
                        // leaves hl true; this key then sets phl true and hl false.
                        if (hl) phl = true;
                        else phl = false;
                        hl = false;
                        break;
                }
                // ch1 is cleared after every unshifted key, so the े case only sees a ch1 set by
                // shifted keys since the last unshifted one.
                ch1 = false;
            }
        }
    }
}
