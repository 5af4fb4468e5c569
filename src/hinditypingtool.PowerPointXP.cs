/*
 * Turns one keystroke into Devanagari text in the active window through SendKeys.SendWait. Often
 * it sends backspaces over characters already typed, then retypes them as a joined cluster with
 * the right vowel sign. isDownShift picks one of two paths: shifted keys switch on the raw ckey,
 * while unshifted keys are first turned into a character by uniltr and switched on that character.
 * Both paths read and overwrite fields shared across the partial class, such as k, prvk, prvk2,
 * hl, phl, half_letter, full_letter, letter, letter1, key2, val and the ch flags, so the output
 * for a key depends on what earlier calls left behind. The number of backspaces in each branch has
 * to match what earlier calls typed, so changing what one branch sends changes the counts the
 * following keystrokes need.
 */
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {
        /// <summary>
        /// Returns nothing; its only effects are keystrokes sent to the focused application and
        /// fields updated. key is compared against key names such as "Oem7" or "OemOpenBrackets",
        /// while ckey is switched on as a char in the shifted path and passed on to the lookup
        /// helpers.
        /// </summary>
        public void powerpointXP(char ckey, string key)
        {
            // Each path ends in a switch whose cases send text and then set or clear the flags
            // that the next call reads.
            if (isDownShift)
            {
                switch (ckey)
                {
                    case '0':
                        // Outside the k "F" case nothing typed earlier is deleted, and the cluster
                        // is simply appended.
                        if (k != "F")
                        {
                            // Sends द, the virama ् and then ध followed by c1. The backspace after
                            // it deletes the last character just typed. The three separate calls
                            // keep the order consonant, virama, consonant that Unicode needs for a
                            // conjunct.
                            SendKeys.SendWait("द"); SendKeys.SendWait("्"); SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                        }
                        else
                        {
                            // When k is "F", one character (none after K) is deleted before the
                            // cluster and ि is typed after it. Unicode stores ि after its
                            // consonant cluster even though it is drawn on the left.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("द"); SendKeys.SendWait("्"); SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        break;

                    // Sends र and then the sign ु, so the sign is stored after its consonant.
                    case '3':
                        SendKeys.SendWait("र"); SendKeys.SendWait("ु");
                        break;

                    case '4':
                        // In SendKeys syntax a bare + means Shift, so a plus sign has to be sent
                        // as the {ADD} key code, the numeric keypad plus key.
                        SendKeys.SendWait("{ADD}");
                        break;

                    case 'A':
                        // Sends the Devanagari danda, the full-stop mark.
                        SendKeys.SendWait("।");
                        break;

                    case 'Q':
                        // c is filled from unilShiftltr, but the branches below send fixed code
                        // points. What they store in letter is the consonant that later branches,
                        // such as the Shift+Z ones, retype as part of a cluster.
                        c = unilShiftltr(ckey, key);
                        // ch6 is read from letter before this key changes it, so it tells whether
                        // the previous letter was ड. Example: k "M" with letter "ड" gives ch6
                        // true, so the ऊ branch is skipped and फ is typed instead.
                        if (letter == "\u0921") ch6 = true; else ch6 = false;
                        // With k "M" the last typed character is replaced by the independent vowel
                        // ऊ instead of a consonant being added.
                        if (k == "M" && ch6 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u090A");
                            letter = "\u090A";
                        }
                        else if (k == "F")
                        {
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u092B");
                            SendKeys.SendWait("\u093F");
                            letter = "\u092B";
                        }
                        else
                        {
                            // In every other case फ is appended and nothing is deleted.
                            SendKeys.SendWait("\u092B");
                            letter = "\u092B";
                        }
                        break;

                    case 'S':
                        // The inner if is the whole body of the outer one. val turns true only
                        // when prvk is one of these six keys and ch4 is false, and it is cleared
                        // only at the end of the case.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            if (ch4 == false) val = true;
                        // key2 is set just before the test, so the first clause always holds and
                        // the choice rests on k, ch2 and val. The value stays in key2 for the े
                        // case and the S branch of Shift+Z.
                        key2 = "\u0906";
                        if (key2 == "\u0906" && k == "K" && ch2 == false && val == false)
                        {
                            // After V (with ch false) the last character is replaced by the
                            // independent vowel औ. Otherwise it is replaced by the sign ौ.
                            if (k == "K" && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u0914");
                            }
                            else
                            {
                                ckey = '\u094C';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0948");
                        }
                        else
                        {
                            // In all other cases ै is appended without deleting anything.
                            ckey = '\u0948';
                            SendKeys.SendWait(ckey.ToString());

                        }
                        // Clearing val makes each keystroke work it out again from prvk, so no
                        // stale value carries over.
                        val = false;
                        break;

                    case 'Z':
                        // Shift+Z rebuilds the previous syllable: c comes from unilShiftltr, and
                        // most branches delete two or more characters, then type c, c1 and letter
                        // again followed by a sign chosen by k. The signs are ा for "K"; ो, ौ, े
                        // or ै for "S"; ु for "Q"; ू for "W"; and ी for "H".
                        c = unilShiftltr(ckey, key);
                        // With k "B" the last character is instead replaced by the independent
                        // vowel ई.
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0908");
                        }
                        else
                            switch (k)
                            {
                                case "K":
                                    // After K twice in a row, two characters are deleted and the
                                    // cluster is retyped with ा.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u093E");
                                    }
                                    else
                                    {
                                        // When prvk is one of the six keys, one backspace is sent
                                        // and no ा is added. When prvk2 is "F", a second backspace
                                        // is sent and ि is typed after the cluster so the sign
                                        // stays at its end.
                                        if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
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
                                        else
                                        {
                                            // With ch2 true nothing is deleted and the cluster is
                                            // appended without ा. Otherwise two characters are
                                            // deleted and ा follows the cluster.
                                            if (ch2 == true)
                                            {
                                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u093E");
                                            }
                                        }
                                    }
                                    break;

                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "\u0906";
                                    // There are four outcomes. prvk "K" gives ो (val false) or ौ
                                    // (val true); any other prvk gives े or ै. Each deletes four
                                    // characters when prvk2 is in the six-key set and two
                                    // otherwise. Example: prvk "M", prvk2 "H", val false gives
                                    // four backspaces, then c, c1, letter and े.
                                    if (prvk == "K")
                                    {
                                        if (val == false)
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u094B");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u094B");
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
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u094C");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u094C");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (val == false)
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0947");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0947");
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
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0948");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0948");
                                            }
                                        }
                                    }
                                    // val is cleared so the key2 test is made afresh on the next
                                    // Shift+Z.
                                    val = false;
                                    break;

                                case "Q":
                                    // When letter is not फ, two characters are deleted and ु is
                                    // added. When it is फ, one is deleted (two after F), no ु is
                                    // added, and ि is put back after the cluster if prvk is "F".
                                    if (letter != "\u092B")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0941");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        if (prvk == "F") SendKeys.SendWait("ि");
                                    }
                                    break;

                                case "W":
                                    // Always two backspaces, then the cluster with ू.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0942");
                                    break;

                                case "H":
                                    // Both branches send the same keys: two backspaces, then the
                                    // cluster with ी.
                                    if (k != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0940");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u0940");
                                    }
                                    break;

                                default:
                                    // The branches below are tried in order and only the first
                                    // match runs. This first one needs phl and full_letter set,
                                    // prvk not "K" and prvk2 neither "F" nor "K". It deletes three
                                    // characters and types c, c1 and letter1, then letter.
                                    if (prvk != "K" && phl == true && prvk2 != "F" && full_letter == true && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1); SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && hl == false && prvk2 != "F")
                                    {
                                        // prvk "F" with hl false and prvk2 not "F": two characters
                                        // are deleted, then c, c1, letter and ि are typed.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1); SendKeys.SendWait(letter); SendKeys.SendWait("ि");
                                    }
                                    else if (hl == true)
                                    {
                                        // With hl set, the pending cluster is rebuilt from letter1
                                        // after two backspaces, and letter is not typed.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                    }
                                    else if (half_letter == false && full_letter == false)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter); SendKeys.SendWait("\u093f");
                                    }
                                    else if (prvk2 == "F" && full_letter == true && prvk != "K" && phl)
                                    {
                                        // Four backspaces, then letter1 is retyped and its last
                                        // character deleted by one more backspace. letter and ि
                                        // follow, so ि stays at the end of the rebuilt cluster.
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
                                        // Fallback: one character is deleted and the cluster
                                        // retyped.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    // Whichever branch ran, hl ends false and full_letter true, so
                                    // the next keystroke takes the paths that test for a finished
                                    // letter.
                                    hl = false;
                                    full_letter = true;
                                    break;
                            }
                        break;

                    case 'W':
                        // Same six-key test as in Shift+S but without the ch4 check, so here val
                        // turns true whatever ch4 holds.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            val = true;
                        // After V with k "K", the last character becomes the vowel ऑ, or, when
                        // letter is ट, the sign ॉ.
                        if (k == "K" && prvk == "V")
                        {
                            if (letter != "\u091F")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u0911");
                            }
                            else
                            {
                                ckey = '\u0949';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "Oemcomma" && letter != "\u0922")
                        {
                            // With k "Oemcomma" and a letter other than ढ, the last character
                            // becomes the vowel ऍ.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u090D");
                        }
                        else if (k == "M")
                        {
                            // With k "M" the last character becomes उ followed by the sign ॅ.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0909");
                            SendKeys.SendWait("\u0945");
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0945");
                        }
                        else if (k == "K" && val == true && letter != "\u091D")
                        {
                            // k "K" after one of the six keys (val true) appends ॅ unless letter
                            // is झ.
                            ckey = '\u0945';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && ch2 == false)
                        {
                            // With k "K", prvk not V and ch2 false, the last character is replaced
                            // by ॉ. Every other case appends ॅ.
                            ckey = '\u0949';
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else
                        {
                            ckey = '\u0945';
                            SendKeys.SendWait(ckey.ToString());

                        }
                        // val and ch4 are cleared here. ch4 is also cleared by the ा case.
                        val = false;
                        ch4 = false;
                        break;

                    default:
                        // Sixteen key names. When one of them is pressed with Shift and k is not
                        // "F", the half-letter path is taken: the character from unilShiftltr plus
                        // c1 is typed and hl is set.
                        string[] halfKeys = { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };

                        // '$' is only a starting value. The loop assigns shiftChar on its first
                        // pass, so after the loop it holds the result of unilShiftltr.
                        char shiftChar = '$';

                        for (int i = 0; i < halfKeys.Length; i++)
                        {

                            // shiftChar, letter, ch7 and phl are computed again on every pass
                            // until a match breaks the loop.
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 records whether shiftChar is 2341. It is read later by the े
                            // case and by the default case of the unshifted path.
                            if (shiftChar == 2341) ch7 = true;
                            else ch7 = false;
                            // phl keeps the hl value from before this keystroke changes it. The k
                            // "F" branch below does not break, so any later pass copies the hl =
                            // true it sets into phl.
                            if (hl == true) phl = true;
                            else phl = false;
                            // On the first match with k not "F", shiftChar and c1 are typed and
                            // saved together in letter1, hl is set and the loop ends.
                            if (key == halfKeys[i] && k != "F")
                            {
                                // श॓ कि स्तिथि
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1);
                                letter1 = shiftChar.ToString() + c1;
                                // Setting c to '$' keeps the c == '#' blocks after the loop from
                                // running for this keystroke.
                                c = '$';
                                hl = true;
                                full_letter = false;

                                // hl was just set, so this tests prvk "F" and phl. The text just
                                // typed and the earlier cluster are deleted (four backspaces,
                                // three when prvk2 is "K"), then retyped as shiftChar, c1 and c2
                                // with ि after them.
                                if (prvk == "F" && hl == true && phl == true)
                                {
                                    if (prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                }
                                break;

                            }
                            else if (key == halfKeys[i] && k == "F" && hl == true)
                            {
                                // फकार के लिए
                                half_letter = true;
                                // With k "F" and hl already set, shiftChar, c1 and c2 are typed
                                // and stored in letter1, and the loop goes on.
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = shiftChar.ToString() + c1 + c2;
                                c = '$';
                                hl = true;
                                full_letter = false;
                            }

                        }

                        // Runs for k "F" with hl false and key neither "OemOpenBrackets" nor "K".
                        // Each branch skips its leading backspace when prvk is "K".
                        if (k == "F" && key != "OemOpenBrackets" && key != "K" && hl == false)
                        {
                            // Oem6 types shiftChar, c1 and व, then ि.
                            if (key == "Oem6")
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + "व");
                                SendKeys.SendWait("ि");
                            }
                            else if (shiftChar == 2333)// त्र के लिए ]
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait("ि");
                                // ch4 true later keeps val false in the Shift+S and े cases and
                                // stops the ा case from taking its OemPeriod path.
                                ch4 = true;
                                hl = false;
                            }
                            else
                            {
                                // Keys other than V, B, M, N and Oemcomma get shiftChar, c1 and
                                // c2, saved in letter1, with hl set. After K no ि follows them.
                                // The listed keys get shiftChar alone followed by ि.
                                if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                                {
                                    if (prvk != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        SendKeys.SendWait("ि"); letter1 = shiftChar.ToString() + c1 + c2;
                                    }
                                    else
                                    {
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2); letter1 = shiftChar.ToString() + c1 + c2;
                                    }
                                    hl = true;
                                }
                                else
                                {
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
                        }

                        else
                        {
                            // Runs only while c still holds '#' from earlier calls. With k "F",
                            // OemOpenBrackets and K each type a cluster followed by ि, deleting
                            // one character first unless prvk is "K".
                            if (c == '#' && k == "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                if (key == "OemOpenBrackets")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + "ष" + c1 + c2);
                                    SendKeys.SendWait("ि");
                                    // ch5 marks that the ष cluster was typed. The ा case reads it
                                    // to choose between its OemOpenBrackets branches.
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
                            // The same '#' test with k not "F", so this block and the one above
                            // never both run in one call. The key picks what follows c.
                            if (c == '#' && k != "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                switch (key)
                                {
                                    case "f":
                                        SendKeys.SendWait(c.ToString() + c1);
                                        break;
                                    // Key "8" types c1 and ध without c.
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
                                    // J and K also clear hl. K sets ch2, which blocks the k "K"
                                    // join branches of the unshifted sign cases on the next
                                    // keystroke.
                                    case "J":
                                        SendKeys.SendWait(c.ToString() + c1 + "र"); hl = false;
                                        break;
                                    case "K":
                                        SendKeys.SendWait(c.ToString() + c1 + "ञ"); ch2 = true; hl = false;
                                        break;
                                    // Oem1 types c followed by ू, with no c1.
                                    case "Oem1":
                                        SendKeys.SendWait(c.ToString() + "ू");
                                        break;
                                    case "Oem5":
                                        SendKeys.SendWait(c.ToString() + c1 + "य");
                                        break;
                                    default:
                                        // ch and ch1 record whether c equals 2335 or 2338. ch is
                                        // read by the V branch of ा, by Shift+S and by the े case.
                                        // ch1 is read by the Oemcomma branch of े.
                                        if (c == 2335)
                                        {
                                            ch = true;
                                            // ये "त" को 'व' कि तरह use होने से रोकता है (ब=त)
                                        }
                                        else ch = false;
                                        if (c == 2338)
                                        {
                                            ch1 = true;
                                            //ये "द" को ऍ' कि तरह use होने से रोकता है ("ए"=द)
                                        }
                                        else ch1 = false;
                                        SendKeys.SendWait(c.ToString());
                                        // c has already been typed. After prvk "F" with hl set,
                                        // five characters (four when prvk2 is "K") are deleted and
                                        // letter1 is retyped minus its last character. c and ि
                                        // follow, so ि ends up after the whole cluster.
                                        if (prvk == "F" && hl == true)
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
                                                SendKeys.SendWait("ि");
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
                                                SendKeys.SendWait("ि");
                                            }
                                        }
                                        // c completes a letter here, so hl is cleared and
                                        // full_letter set.
                                        hl = false;
                                        full_letter = true;
                                        break;
                                }
                            }
                            // Runs after the '#' blocks whether or not either of them fired.
                            half_letter = false;
                        }
                        break;
                }
            }
            else
            {
                // c is the character uniltr gives for the key. half_letter is reset before the
                // switch, so the half_letter == false tests below hold unless a case sets it
                // first.
                c = uniltr(ckey, key);
                half_letter = false;
                switch (c) // शिफ्ट् न दब के क्या आता है ये check किया जा रहा है
                {
                    // Branch order for ा: the K join, the join after F, V turned into आ, a set of
                    // keys that delete instead of adding ा, and then the ष cluster flagged by ch5.
                    // Any other k just appends ा.
                    case '\u093E':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F" && hl == false && ch5 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "V" && ch == false)
                        {
                            // key2 records आ for the े case and the S branch of Shift+Z.
                            key2 = "\u0906";
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0906");
                        }
                        else if ((k == "OemOpenBrackets" && ch5 == false) || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (half_letter == false && hl == true) || (k == "OemPeriod" && ch4 == false))
                        {
                            // half_letter is false here, so the (half_letter == false && hl ==
                            // true) clause holds whenever hl does. After F two keys back, with phl
                            // set and full_letter false, three characters are deleted and only ि
                            // is typed.
                            if (prvk2 == "F" && full_letter == false && phl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ि");
                            }
                            else if (prvk == "F" && half_letter == false && ch5 == false)
                            {
                                // When prvk is "F" and ch5 is false, four characters are deleted
                                // (three when prvk2 is "K"), then letter and ि are typed; ा itself
                                // is not sent.
                                if (prvk2 == "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(letter);
                                    SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(letter);
                                    SendKeys.SendWait("ि");
                                }
                            }
                            else
                            {
                                // Otherwise one character is deleted and ा is not sent.
                                half_letter = false;
                                SendKeys.SendWait("{BACKSPACE}");
                            }
                        }
                        else if (k == "OemOpenBrackets" && ch5 == true)
                        {
                            // With the ष cluster flagged by ch5, after F three characters are
                            // deleted and ि is typed. Otherwise there is one backspace.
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
                        else SendKeys.SendWait(c.ToString());
                        // ch2 is cleared by each of the sign cases, so its block on the K join
                        // lasts one keystroke.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;

                    case '\u0940':
                        // ी, ु and ू follow one pattern. They join after K while ch2 is false,
                        // replace the last character after OemOpenBrackets, and otherwise append.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0940");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case '\u0941':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0941");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case '\u0942':
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0942");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        ch2 = false;
                        break;

                    case '\u093F':
                        // This case also clears hl. Both the F branch and the final branch send
                        // the same code point, ि.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F")
                        {
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        hl = false;
                        ch2 = false;
                        break;

                    // Unlike the other cases, val here is tested against prvk2, not prvk. With k
                    // "W" the branches below put ँ in place of ं.
                    case '\u0902':
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")
                            val = true;
                        // With k "W" and V two keys back, the last character is replaced by ँ.
                        // After K it becomes ा plus ँ when letter is ट, and आ plus ँ otherwise.
                        if (k == "W" && prvk2 == "V" && ch2 == false)
                        {
                            if (prvk != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u0901");
                            }
                            else if (letter == "\u091F")
                            {
                                c = '\u0901';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u093E");
                                SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u0906");
                                SendKeys.SendWait("\u0901");
                            }
                        }
                        else if (k == "W" && prvk2 != "V" && ch3 == false)
                        {
                            // With k "W" and ch3 false, K without ch2 or val gives ा plus ँ.
                            // Oemcomma gives ए plus ँ unless letter is ढ. Otherwise the last
                            // character becomes ँ.
                            c = '\u0901';
                            if (prvk == "K" && ch2 == false && val == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u093E");
                                SendKeys.SendWait(c.ToString());
                            }
                            else if (k == "OemOpenBrackets")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                            else if (prvk == "Oemcomma" && letter != "\u0922")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u090F");
                                SendKeys.SendWait("\u0901");
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // Outside W, OemOpenBrackets replaces the last character with ं and
                            // other keys append it.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0902");
                        }
                        else
                        {
                            c = '\u0902';
                            SendKeys.SendWait(c.ToString());
                        }
                        // ch2, ch3 and val are all cleared, so none of them carries past this
                        // sign.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;

                    case '\u0947':
                        // Same val rule as in Shift+S, including the ch4 check.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            if (ch4 == false) val = true;
                        // k "Oemcomma" with ch1 false replaces the last character with ऐ. A ch1
                        // set by the shifted default blocks this.
                        if (k == "Oemcomma" && k != "K" && ch1 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0910");
                        }
                        else if (k == "K" && ch2 == false && val == true)
                        {
                            // With k "K" after one of the six keys, a second K turns the last
                            // character into ो. Otherwise े is appended.
                            if (prvk == "K")
                            {
                                c = '\u094B';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                c = '\u0947';
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k != "Oemcomma" && k == "K" && ch2 == false)
                        {
                            // k "K" without val: after V with key2 आ (and ch false) the vowel
                            // becomes ओ. With F two keys back, ch7 and phl, ो is appended without
                            // a backspace. Otherwise the last character becomes ो.
                            if (key2 == "\u0906" && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("\u0913");
                            }
                            else if (prvk2 == "F" && ch7 == true && phl)
                            {
                                c = '\u094B';
                                SendKeys.SendWait(c.ToString());
                            }
                            else
                            {
                                c = '\u094B';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("\u0947");
                        }
                        else
                        {
                            c = '\u0947';
                            SendKeys.SendWait(c.ToString());
                        }
                        // key2, ch1, ch2 and val are reset once the sign is placed.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;

                    case '\u0916':
                    case '\u0923':
                    case '\u0927':
                    case '\u0936':
                        // ख, ण, ध and श take the half-letter path. Outside k "F" they normally
                        // type c with c1 and set half_letter.
                        key2 = "";
                        if (k != "F")
                        {
                            // phl is set from hl, which is true on this path, so phl becomes true.
                            if (prvk == "F" && k != "K" && hl == true)
                            {
                                if (hl == true) phl = true;
                                else phl = false;
                                half_letter = false;
                                full_letter = false;
                                // After F with one of these four keys, four characters are deleted
                                // and prv_hf_letter is typed before the new cluster and ि.
                                if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl == true)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(prv_hf_letter);
                                    SendKeys.SendWait(c.ToString() + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    // Otherwise two characters are deleted (none when prvk2 is
                                    // "K"), then c, c1, c2 and ि are typed.
                                    if (prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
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
                            }
                            else
                            {
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);
                            }
                        }
                        else if (k == "F" && prvk != "F")
                        {
                            // With k "F", c, c1 and c2 are typed, with ि after them only when prvk
                            // is also "F".
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                        }
                        else
                        {
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            SendKeys.SendWait("ि");
                        }
                        // Every path ends with hl set and letter1 holding c, c1 and c2, which
                        // later keystrokes retype when they rebuild the cluster.
                        hl = true;
                        letter1 = c.ToString() + c1 + c2;
                        break;

                    case '\u094D':
                        key2 = "";
                        // The virama key types ् followed by र, except where it joins after K or
                        // after F with a full letter.
                        if (k == "K")
                        {
                            // Unlike the other joinltr calls, this one passes the raw ckey and
                            // key.
                            joinltr(ckey, key);
                        }
                        else if (prvk == "F" && full_letter == true)
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk2 == "F" && k != "H" && phl)
                        {
                            // With F two keys back and phl set: four backspaces, then letter1 is
                            // retyped minus its last character, followed by letter, ्र and ि.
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
                            // With k "H": two backspaces, then letter, ्, र and ी.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter + c + "र");
                            SendKeys.SendWait("\u0940");
                        }
                        else SendKeys.SendWait(c.ToString() + "र");
                        break;

                    case '\u091E':
                        // The ञ from uniltr is not typed itself; the output is त, c1 and र. ि
                        // follows when k is "F", after one character is deleted unless prvk is
                        // "K". Only the first branch clears hl.
                        if (k != "F")
                        {
                            hl = false;
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                        }
                        else if (prvk == "K")
                        {
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                            SendKeys.SendWait("ि");
                        }
                        break;

                    case '\u093C':
                        // After F, two characters are deleted and letter, the nukta and ि are
                        // typed. Unicode stores the nukta right after its consonant and before any
                        // vowel sign.
                        if (prvk == "F")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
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
                        // c is typed at once and saved in letter. The checks below delete and
                        // retype it when ि or a pending cluster has to come first.
                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());
                        // half_letter was reset before the switch, so this tests only k == "F".
                        // Example with prvk "K": c is typed, removed by one backspace, then typed
                        // again with ि, leaving c and ि.
                        if (k == "F" && half_letter == false)
                        {
                            if (hl == false && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (hl == false && prvk != "K")
                            {
                                // Not after K, two backspaces remove c and the character before
                                // it, then c and ि are typed. Both branches send the same keys.
                                if (prvk2 != "F")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());
                                    SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());
                                    SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                            }
                            else if (full_letter == false && hl == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                            }
                        }
                        else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl == true)
                        {
                            // Five backspaces (four after K), then letter1 retyped with its last
                            // character removed, then the letter and ि.
                            if (prvk2 != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        else if (prvk == "F" && hl == true && ch7 == false)
                        {
                            // After F with hl set and ch7 false, c and the character before it are
                            // deleted, and c is retyped with ि.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        // Reset for the next key: phl keeps the hl value from before this
                        // keystroke, then hl is cleared.
                        full_letter = true;
                        ch = false;
                        if (hl == true) phl = true;
                        else phl = false;
                        hl = false;
                        break;
                }
                // The switch runs first, so the े case still sees a ch1 set by a preceding shifted
                // key. Clearing it here limits that flag to one unshifted keystroke.
                ch1 = false;
            }
        }
    }
}
