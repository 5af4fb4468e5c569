/*
 * Turns one key press into Devanagari text by sending Unicode characters and {BACKSPACE}
 * keystrokes to the active window through SendKeys.SendWait. It often erases text sent on earlier
 * keys and sends it again in a new order, such as a consonant followed by ि, or a vowel sign added
 * again after an inserted character. The method outlook2007 maps the key with unilShiftltr when
 * isDownShift is set and with uniltr otherwise. It then picks a branch from the mapped character,
 * from k, prvk and prvk2, and from boolean flags. The flags and the strings letter, letter1 and
 * key2 are class members that keep their values between calls, so calls must come in the order the
 * keys were pressed and each backspace count must match what earlier calls left on screen.
 */
using System.Windows.Forms;


namespace CaldaLia
{
    partial class hinditypingtool
    {
        
        /// <summary>
        /// ckey is the key's character and key its name as a string; ckey is compared with
        /// characters such as 'Q' and key with names such as "Oem6". Nothing is returned: all
        /// output leaves as keystrokes, and each SendWait waits until the target has processed
        /// them, so a run of backspaces and sends takes effect in the order written.
        /// </summary>
        public void outlook2007(char ckey, string key)
        {
            // With shift held, the raw ckey picks the case, and unilShiftltr is called only inside
            // the cases that need a mapped character. Without shift, the else branch maps ckey
            // through uniltr first and switches on the result.
            if (isDownShift)
            {
                switch (ckey)
                {
                    case '0':
                        if (k != "F")
                        {
                            // Both paths send द, the sign ्, then ध followed by c1, and end with a
                            // {BACKSPACE} that removes the last character of that final send.
                            SendKeys.SendWait('द'.ToString());
                            SendKeys.SendWait('्'.ToString());
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                        }
                        else
                        {
                            // When k is "F", one character (none after K) is erased first. ि is
                            // sent again after the cluster so it follows the consonants.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('द'.ToString());
                            SendKeys.SendWait('्'.ToString());
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        break;
                    // Shift+Q sends फ in most cases. letter is updated on each path that sends a
                    // letter, so later keys such as Shift+Z can rebuild the text from it.
                    case 'Q':
                        c = unilShiftltr(ckey, key);
                        // ch6 is taken from letter before letter is overwritten below, so it tests
                        // the letter stored by an earlier key, not by this one.
                        if (letter == 'ड'.ToString())
                            ch6 = true;
                        else
                            ch6 = false;
                        // After M the previous character is replaced by ऊ unless the stored letter
                        // was ड; letter then becomes ऊ, so the next key sees the vowel rather than
                        // फ.
                        if (k == "M" && ch6 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऊ'.ToString());
                            letter = 'ऊ'.ToString();
                        }
                        else if (k == "F")
                        {
                            // With k "F" the earlier character is erased (kept after K) and फ is
                            // sent before ि, so the sign ends up after the consonant.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('फ'.ToString());
                            SendKeys.SendWait('ि'.ToString());
                            letter = 'फ'.ToString();
                        }
                        else
                        {
                            // For any other k, फ is appended and nothing is erased.
                            SendKeys.SendWait('फ'.ToString());
                            letter = 'फ'.ToString();
                        }

                        break;

                    // Shift+S. val becomes true when prvk is one of the six listed key names and
                    // ch4 is clear. Every case that can set val clears it before it ends, so this
                    // conditional assignment starts from false.
                    case 'S':
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 == false)
                            val = true;
                        // key2 is set to आ before the test, so the test that follows is decided by
                        // k, ch2 and val. key2 keeps this value for later keys; the shifted Z
                        // handling and the unshifted े case read it.
                        key2 = "आ";
                        if (key2 == "आ" && k == "K" && ch2 == false && val == false)
                        {
                            // After K that followed V, with ch clear, the previous character is
                            // replaced by the full vowel औ; otherwise it is replaced by the sign
                            // ौ. ch is set true only when the shifted default case maps a key to
                            // ट.
                            if (k == "K" && prvk == "V" && ch == false)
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
                            // After OemOpenBrackets the previous character is replaced with ै; in
                            // every other case ै is appended without erasing anything.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ै'.ToString());
                        }
                        else
                        {
                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());

                        }
                        // Clearing val here keeps it from reaching the next key, which may test it
                        // right after its own conditional assignment.
                        val = false;
                        break;

                    case 'Z':

                       
                        // Shift+Z inserts c, the mapped character, in front of text already typed.
                        // It erases what the previous key produced and resends c + c1 + letter,
                        // followed by a sign chosen from k. After B the previous character is
                        // simply replaced by ई.
                        c = unilShiftltr(ckey, key);
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ई'.ToString());
                        }
                        else
                        {
                            switch (k)
                            {

                                case "K":
                                    // k "K": when prvk is also "K", two characters are erased and
                                    // ा is added after the rebuilt text.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait('ा'.ToString());
                                    }
                                    else
                                    {
                                        // When prvk is one of the six listed keys, one character
                                        // is erased, or two with ि sent again when prvk2 is "F".
                                        // When ch2 is set nothing is erased. Otherwise two are
                                        // erased and ा is added.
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
                                                SendKeys.SendWait('ि'.ToString());
                                            }
                                        }

                                        else if (ch2 == true)
                                        {
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                        }
                                        else
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait('ा'.ToString());
                                        }
                                    }
                                    break;
                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    // prvk "K" chooses between ो and ौ, any other prvk between े
                                    // and ै. In each half, prvk2 being one of the six listed keys
                                    // means four characters are erased instead of two. Example:
                                    // prvk "J", key2 "आ", prvk2 "H" give val true and the
                                    // four-backspace path, sending c + c1 + letter and then ै.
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
                                        else
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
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
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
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
                                    }
                                    // val is cleared so the value taken from key2 does not reach
                                    // the next key.
                                    val = false;
                                    break;

                                case "Q":
                                    // फ is stored in letter by the Q shifted case. In that case
                                    // only one character is replaced (two, and ि is sent again, after
                                    // F) and no ु is added.
                                    if (letter != 'फ'.ToString())
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);

                                        SendKeys.SendWait('ु'.ToString());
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
                                    // k "W": two characters are erased and the rebuilt text is
                                    // followed by ू.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait('ू'.ToString());
                                    break;

                                case "H":
                                    // k "H": two characters are erased and the rebuilt text is
                                    // followed by ी.
                                    if (k != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait('ी'.ToString());
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait('ी'.ToString());

                                    }
                                    break;


                                default:

                                    // Any other k: the branch is picked from phl, hl, half_letter
                                    // and full_letter, as the earlier keys left them, and from
                                    // prvk and prvk2. Here phl is set, full_letter is set and
                                    // neither prvk nor prvk2 is "K" or "F", so three characters
                                    // are erased and c + c1 + letter1 is sent with letter after
                                    // it.
                                    if (prvk != "K" && phl == true && prvk2 != "F" && full_letter == true && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }


                                    else if (prvk == "F" && hl == false && prvk2 != "F")
                                    {
                                        // After F with hl clear: two characters are erased and c +
                                        // c1, letter and ि are sent in that order, so ि stays
                                        // last.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1);
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait('ि'.ToString());
                                    }

                                    else if (hl == true)
                                    {
                                        // With hl still set, two characters are erased and c + c1
                                        // + letter1 is sent with nothing after it.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);

                                    }

                                    else if (half_letter == false && full_letter == false)
                                    {
                                        // With neither half_letter nor full_letter set, two
                                        // characters are erased and ि is added after c + c1 +
                                        // letter.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait('ि'.ToString());
                                    }

                                    else if (prvk2 == "F" && full_letter == true && prvk != "K" && phl == true)
                                    {
                                        // prvk2 "F" with phl set: four characters are erased and c
                                        // + c1 + letter1 is sent. One backspace then removes its
                                        // final character, and letter and ि follow.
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
                                        // Otherwise one character is erased and c + c1 + letter
                                        // replaces it.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    // Whatever branch ran, the next key sees hl false and
                                    // full_letter true.
                                    hl = false;

                                    full_letter = true;
                                    break;
                            }

                        }
                        break;

                    case 'W':
                        // Shift+W. Unlike Shift+S, val here is set from prvk without checking ch4;
                        // val and ch4 are both cleared at the end of the case.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            val = true;

                        // K after V turns the previous character into ऑ. A ट in letter gets the
                        // sign ॉ instead of the full vowel.
                        if (k == "K" && prvk == "V")
                        {
                            if (letter != "ट")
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
                        else if (k == "Oemcomma" && letter != "ढ")
                        {
                            // After Oemcomma, unless letter is ढ, the previous character becomes
                            // ऍ.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऍ'.ToString());
                        }
                        else if (k == "M")
                        {
                            // After M the previous character is replaced by उ, and ॅ is sent after
                            // it.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('उ'.ToString());
                            SendKeys.SendWait('ॅ'.ToString());
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // After OemOpenBrackets the previous character is replaced by ॅ.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ॅ'.ToString());
                        }
                        else if (k == "K" && val == true && letter!= "झ")
                        {
                            // After K with val set and letter other than झ, ॅ is appended and
                            // nothing is erased.
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && ch2 == false)
                        {
                            // After K in the remaining cases with ch2 clear, the previous
                            // character is replaced by ॉ. When ch2 is set the final branch appends
                            // ॅ instead.
                            ckey = 'ॉ';
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else
                        {
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // ch4 is cleared here as well as in the unshifted ा case, so a value set
                        // by the shifted default case lasts until one of these two.
                        val = false;
                        ch4 = false;
                        break;




                    case '3':
                        // Shift+3 sends र and then ु as two separate sends.
                        SendKeys.SendWait('र'.ToString());
                        SendKeys.SendWait('ु'.ToString());
                        break;



                    case '4':
                        // {ADD} is the SendKeys code for the numeric keypad plus key, so a key
                        // press is sent rather than literal text.
                        SendKeys.SendWait("{ADD}");
                        break;

                    case 'A':
                        SendKeys.SendWait('\u0964'.ToString());
                        break;

                    default:

                        // Every other shifted key. The halfKeys loop handles key names in the
                        // array. The code after the loop handles k "F" with hl clear. Otherwise
                        // the c == '#' blocks and the key switch send the mapped character.
                        // Matching is by key name, not by ckey.
                        string[] halfKeys = new string[16] { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };
                        // '$' is only a starting value. The loop always assigns shiftChar because
                        // the array is never empty.
                        char shiftChar = '$';
                        for (int i = 0; i < halfKeys.Length; i++)
                        {
                            // unilShiftltr runs on every pass, including passes that do not match.
                            // shiftChar ends up holding the value from the last call, and the
                            // checks after the loop read that value.
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 records whether shiftChar equals this numeric char code. Only
                            // this line sets ch7, and the unshifted default case reads it later, so
                            // it keeps its value across unshifted keys.
                            if (shiftChar == 2341)
                        ch7 = true;
                            else
                                ch7 = false;
                            // phl takes hl's value at the start of each pass, before a match can
                            // set hl.
                            if (hl == true)
                                phl = true;
                            
                            else
                                phl = false;
                            
                            // First match path, for k other than "F": shiftChar + c1 is sent, and
                            // hl and full_letter are set for the next key.
                            if (key == halfKeys[i] && k != "F")
                            {
                                half_letter = true;
                                // Sends shiftChar followed by c1 and keeps that same text in
                                // letter1.
                                SendKeys.SendWait(shiftChar.ToString() + c1);
                                letter1 = shiftChar.ToString() + c1;


                                // c becomes '$', which is not '#', so the c == '#' blocks after
                                // the loop are skipped for this key.
                                c = '$';
                                hl = true;
                                full_letter = false;
                                
                                    // hl was just set, so this test comes down to prvk "F" and
                                    // phl. The text sent now and before is erased (four
                                    // characters, or three when prvk2 is "K"), and shiftChar + c1
                                    // + c2 is resent with ि after it.
                                    if (prvk == "F" && hl == true && phl == true)
                                    {
                                        if(prvk2 != "K")
                                        {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        SendKeys.SendWait('ि'.ToString());
                                        }
                                        else
                                        {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                        SendKeys.SendWait('ि'.ToString());
                                        }
                                        

                                }
                                
                            // break stops the loop at the first matching name, so phl keeps the hl
                            // value copied on this pass.
                            break;
                            }
                            else if (key == halfKeys[i] && k == "F" && hl == true)
                            {
                                // Second match path, for k "F" with hl already set: c2 is added to
                                // both the sent text and letter1. There is no break here, so later
                                // passes still call unilShiftltr, overwrite letter and copy hl
                                // into phl.
                                half_letter = true;
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = shiftChar.ToString() + c1 + c2;

                                c = '$';
                                hl = true;
                                full_letter = false;
                            }

                        }
                        
                        
                            // A halfKeys match never leads here, because the first path needs k
                            // other than "F" and the second leaves hl set. In each branch, one
                            // character is erased first unless prvk is "K".
                            if (k == "F" && key != "OemOpenBrackets" && key != "K" && hl == false)
                        {
                            // Oem6 sends 'व' where other keys send c2, and the shiftChar code test
                            // and the key-list test are skipped for it.
                            if (key == "Oem6")
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + 'व');
                                SendKeys.SendWait('ि'.ToString());
                            }
                            // Compares shiftChar by its numeric char code. ch4 set here stops the
                            // OemPeriod test in the ा case and the val tests in the S and े cases
                            // from firing on the next key.
                            else if (shiftChar == 2333)
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait('ि'.ToString());
                                ch4 = true;
                                hl = false;
                            }
                            else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                            {
                                // Keys other than V, B, M, N and Oemcomma send shiftChar + c1 + c2
                                // followed by ि, keep the same cluster in letter1 and set hl for
                                // the next key.
                                if (prvk != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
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
                            
                            // When prvk is "K", nothing is erased before shiftChar and ि.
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

                            }
                        }
                        else
                        {
                            // The two c == '#' blocks test k == "F" and k != "F", so at most one
                            // runs, even though the first reassigns c. The c tested here comes
                            // from an earlier call, since this case sets c before this point only
                            // to '$'.
                            if (c == '#' && k == "F")
                            {

                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();


                                // OemOpenBrackets after F: one character is erased (kept after K),
                                // and c + c1 + ष + c1 + c2 is sent with ि. ch5 is set, which the
                                // unshifted ा case reads.
                                if (key == "OemOpenBrackets")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + 'ष' + c1 + c2);
                                    SendKeys.SendWait('ि'.ToString());
                                    ch5 = true;
                                }

                                // K after F sends c + c1 + ञ followed by ि. Any other key in this
                                // block only updates c and letter and sends nothing.
                                if (key == "K")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + 'ञ');
                                    SendKeys.SendWait('ि'.ToString());
                                }

                            }


                            // Without F, the key name picks a fixed cluster built around c and c1.
                            // letter is set to c first, so even the cases that send other
                            // characters leave letter as c.
                            if (c == '#' && k != "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                switch (key)
                                {
                                    case "f":
                                        SendKeys.SendWait(c.ToString() + c1);
                                        break;
                                    case "8":
                                        // Key "8" sends c1 followed by ध, without c.
                                        SendKeys.SendWait(c1 + 'ध');
                                        break;
                                    case "9":
                                        SendKeys.SendWait(c.ToString() + c1 + 'र');
                                        break;
                                    case "OemOpenBrackets":
                                        SendKeys.SendWait(c.ToString() + c1 + 'ष' + c1);
                                        ch5 = true;
                                        break;
                                    case "Oem6":
                                        SendKeys.SendWait(c.ToString() + c1 + 'व');
                                        break;
                                    // J and K clear hl. K also sets ch2, and several later cases
                                    // check ch2 before treating k "K" specially, including joinltr
                                    // in the unshifted vowel signs.
                                    case "J":
                                        SendKeys.SendWait(c.ToString() + c1 + 'र');
                                        hl = false;
                                        break;
                                    case "K":
                                        SendKeys.SendWait(c.ToString() + c1 + 'ञ');
                                        ch2 = true;
                                        hl = false;
                                        break;
                                    case "Oem1":
                                        SendKeys.SendWait(c.ToString() + 'ू');
                                        break;
                                    case "Oem5":
                                        SendKeys.SendWait(c.ToString() + c1 + 'य');
                                        break;
                                    default:
                                        // Any other key sends c alone. ch records whether c is ट
                                        // and ch1 whether it is ढ; ch is read by the ा, े and
                                        // Shift+S cases, and ch1 by the े case.
                                        if (c == 'ट')
                                        {
                                            ch = true;
                                        }

                                        else
                                        {
                                            ch = false;
                                        }

                                        if (c == 'ढ')
                                        {
                                            ch1 = true;
                                        }
                                        else
                                        {
                                            ch1 = false;
                                        }
                                        SendKeys.SendWait(c.ToString());


                                    
                                       

                                        // After F with hl set, the c just sent and earlier text
                                        // are erased (five characters, or four when prvk2 is "K").
                                        // letter1 is resent minus its last character, and c and ि
                                        // follow.
                                        if (prvk == "F" && hl == true)
                                        {
                                            if(prvk2 != "K")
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
                                        

                                       


                                        // hl is cleared and full_letter set only on this default
                                        // path; the named key cases above leave full_letter as it
                                        // was.
                                        hl = false;
                                        full_letter = true;

                                        break;
                                }
                            }
                            // half_letter is cleared on this whole else path, even when the
                            // halfKeys loop set it earlier in the same call.
                            half_letter = false;
                        }
                        break;

                }
            }
            else
            {
                // Unshifted: c is the mapped character, and the switch below dispatches on it, not
                // on the key name. half_letter is cleared first, so every half_letter test inside
                // this switch reads false; only the ख, ण, ध, श group sets it again, after its own
                // tests.
                c = uniltr(ckey, key);
                half_letter = false;

                switch (c)
                {
                    case 'ा':
                        // Sign ा. With k "K" and ch2 clear, or after F with hl and ch5 clear,
                        // joinltr(c, k) handles it.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F" && hl == false&&ch5 == false)
                        {
                            joinltr(c, k);
                        }

                        else if (k == "V" && ch == false)
                        {
                            // After V with ch clear, the previous character becomes आ and key2 is
                            // set to आ, which a following े or Shift+Z key reads.
                            key2 = "आ";
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('आ'.ToString());
                            
                        }
                        else if (!((k != "OemOpenBrackets" || ch5 == true) && k != "Oem7" && k != "OemQuestion" && k != "H" && k != "F" && (half_letter == true || hl == false) && (k != "OemPeriod" || ch4 == true)))
                        {
                            // By De Morgan, the branch above is taken when k is "Oem7",
                            // "OemQuestion", "H" or "F", when k is "OemOpenBrackets" with ch5
                            // clear, when k is "OemPeriod" with ch4 clear, or when hl is set. Here
                            // prvk2 "F", full_letter clear and phl set mean three characters are
                            // erased and only ि is sent.
                            if (prvk2 == "F" && full_letter == false && phl == true)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ि'.ToString());
                            }

                            else if (prvk == "F" && half_letter == false && ch5 == false)
                            {

                                // After F with ch5 clear, earlier text is erased (three characters
                                // when prvk2 is "K", four otherwise) and letter is resent with ि
                                // after it.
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
                                // Otherwise ा erases the previous character and sends nothing.
                                // Example: k "H", prvk "J", prvk2 "J" ends here with a single
                                // backspace.
                                half_letter = false;
                                SendKeys.SendWait("{BACKSPACE}");
                            }
                        }

                        else if (k == "OemOpenBrackets" && ch5 == true)
                        {
                            // OemOpenBrackets with ch5 set, which the branch above leaves out:
                            // after F, three characters are erased and ि is sent; otherwise one
                            // character is erased.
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
                            // In all other cases ा is appended.
                            SendKeys.SendWait(c.ToString());
                        }

                        // ch2 is cleared by this and the other vowel-sign cases, so a value set by
                        // the shifted K key lasts only until the next of them.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                    case 'ी':
                        // Signs ी, ु and ू share one pattern: k "K" with ch2 clear goes to
                        // joinltr, k "OemOpenBrackets" replaces the previous character with the
                        // sign, and anything else appends it.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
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
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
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
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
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
                        // Sign ि: k "K" with ch2 clear goes to joinltr, and the other two branches
                        // both send ि. hl is cleared after it.
                        if (k == "K" && ch2 == false)
                        {
                            joinltr(c, k);
                        }
                        else if (prvk == "F")
                        {
                             
                            SendKeys.SendWait('ि'.ToString());
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                            
                        }
                        hl = false;
                        ch2 = false;
                        break;

                    case 'ं':
                        // Sign ं. Here val is decided from prvk2, not from prvk as in the other
                        // cases.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")
                            val = true;
                        // W then this key after V yields ँ. When prvk is "K", आ or ा is sent
                        // first, depending on whether letter is ट.
                        if (k == "W" && prvk2 == "V" && ch2 == false)
                        {
                            if(prvk != "K")
                            {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ँ'.ToString());
                            }
                            else if (letter == "ट")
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
                        else if (k == "W" && prvk2 != "V" && ch3 == false)
                        {
                            // W not after V, with ch3 clear: the sign becomes ँ.
                            c = 'ँ';
                            // After K with ch2 and val clear, the previous character is replaced
                            // by ा and ँ follows.
                            if (prvk == "K" && ch2 == false && val == false)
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
                            else if (prvk == "Oemcomma" && letter != "ढ")
                            {
                                // After Oemcomma, unless letter is ढ, the previous character is
                                // replaced by ए with ँ.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ए'.ToString());
                                SendKeys.SendWait('ँ'.ToString());
                            }
                            else
                            {
                                // Otherwise the previous character is replaced by ँ.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());


                                

                            }
                        }
                              
                            else if (k == "OemOpenBrackets")
                        {
                            // After OemOpenBrackets the previous character is replaced by ं;
                            // otherwise ं is appended.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ं'.ToString());
                        }
                        else
                        {
                            c = 'ं';
                            SendKeys.SendWait(c.ToString());
                        }
                        // ch2, ch3 and val are cleared after every ं.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;

                    case 'े':
                        // Sign े. val is set only when prvk is one of the six listed keys and ch4
                        // is clear, so a shifted key that set ch4 suppresses it for this key.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 == false)
                            val = true;
                        // After Oemcomma with ch1 clear, the previous character becomes ऐ.
                        if (k == "Oemcomma" && k != "K" && ch1 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('ऐ'.ToString());
                        }
                        else if (k == "K" && ch2 == false && val == true)
                        {
                            // K with val set: after a second K the previous character becomes ो;
                            // otherwise े is appended and nothing is erased.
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
                            // K without val: key2 आ after V with ch clear turns the previous
                            // character into ओ. prvk2 "F" with ch7 and phl set appends ो. Any
                            // other case replaces the previous character with ो.
                            if (key2 == "आ" && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('ओ'.ToString());
                            }
                        
                            else if (prvk2 == "F" && ch7 == true && phl == true)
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
                            // After OemOpenBrackets the previous character is replaced with े;
                            // otherwise े is appended.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('े'.ToString());
                        }
                        else
                        {
                            c = 'े'  ;
                            SendKeys.SendWait(c.ToString());
                        }
                        // key2 is cleared, so an आ stored by the ा case affects only this key.
                        // ch1, ch2 and val are cleared too.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        // Letters ख, ण, ध and श. Without F they are usually sent as c + c1 and
                        // marked half_letter. With k "F" they are sent as c + c1 + c2, with ि
                        // after them when prvk is also "F".
                        key2 = "";
                       
                            if (k != "F")
                        {
                            // prvk "F", k other than "K" and hl set: earlier text is replaced by c
                            // + c1 + c2 with ि. phl is always set true here, because hl is true.
                            if (prvk == "F" && k != "K" && hl == true)
                            {
                            if (hl == true)
                                phl = true;

                                else

                                phl = false;
                                half_letter = false;
                                full_letter = false;
                                // After one of the four Oem keys, four characters are erased and
                                // prv_hf_letter is sent with its last character then removed. c +
                                // c1 + c2 and ि follow.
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
                                // Otherwise two characters are erased, or one when prvk2 is "K".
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
                                
                            }

                            else
                            {
                                // Plain case: c + c1 is sent, half_letter is set and full_letter
                                // is cleared.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);
                             
                            }
                        }
                        else if (k == "F" && prvk != "F")
                        {
                            // k "F" after a different prvk: c + c1 + c2 is sent without ि.
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            
                        }

                        else 
                        {
                            // When k and prvk are both "F", ि is appended after c + c1 + c2.
                            letter = c.ToString();
                            SendKeys.SendWait(c.ToString() + c1 + c2);
                            SendKeys.SendWait('ि'.ToString());
                        }
                        // On every path hl is set and letter1 becomes c + c1 + c2, including the
                        // path that sent only c + c1; later keys resend letter1 when they rebuild
                        // the text.
                        hl = true;
                            letter1 = c.ToString() + c1 + c2;
                        
                        
                       
                        break;
                    case '्':
                        // Sign ् sends ् followed by र in most cases. k "K", or prvk "F" with
                        // full_letter set, pass the raw ckey and key to joinltr rather than c and
                        // k.
                        key2 = "";
                        if (k == "K")
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk == "F" && full_letter==true)
                            {
                            joinltr(ckey, key);

                            }
                        else if (prvk2 == "F" && k != "H" && phl == true)
                        {
                            // prvk2 "F", k other than "H" and phl set: four characters are erased
                            // and letter1 is resent without its last character. letter, ् with र,
                            // and ि follow.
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
                            // After H, two characters are erased and letter, ् with र, and ी are
                            // sent, so ी ends up after र.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(c.ToString() + "र");
                            SendKeys.SendWait('ी'.ToString());
                        }
                        else SendKeys.SendWait(c.ToString() + 'र'.ToString());
                        



                        break;
                    case 'ञ':
                        // No ञ is sent here; the case sends त, c1 and र. With k "F", ि follows,
                        // and one character is erased first unless prvk is "K". Only the path for
                        // k other than "F" clears hl.
                        if (k != "F")
                        {
                            hl = false;
                            SendKeys.SendWait('त'.ToString());
                            SendKeys.SendWait(c1 + "र");
                        }
                        else if (prvk == "K")
                        {
                            SendKeys.SendWait('त'.ToString());
                            SendKeys.SendWait(c1 + "र");
                            SendKeys.SendWait('ि'.ToString());

                        }
                        else
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('त'.ToString());
                            SendKeys.SendWait(c1 + "र");
                            SendKeys.SendWait('ि'.ToString());
                        }

                        break;
                    case '़':
                        // Sign ़. After F, two characters are erased, and letter, ़ and ि are
                        // sent, so the sign follows the letter and ि comes last.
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
                        // Any other mapped character is sent at once and stored in letter. The
                        // branches below may then erase it together with earlier text and resend
                        // it with ि.
                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());
                        // k "F" with hl clear: after K, one backspace removes the c just sent, and
                        // c and ि are resent. After another prvk, two are erased (c and the
                        // character before it) and both prvk2 branches send the same c then ि. Net
                        // result: one earlier character is replaced by c + ि.
                        if (k == "F" && half_letter == false)
                        {
                            if (hl == false && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());

                                SendKeys.SendWait('ि'.ToString());
                                full_letter = true;
                            }
                            else if (hl == false && prvk != "K")
                            {
                                if (prvk2 != "F")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());

                                    SendKeys.SendWait('ि'.ToString());
                                    full_letter = true;
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());

                                    SendKeys.SendWait('ि'.ToString());
                                    full_letter = true;
                                }

                            }
                            else if (full_letter == false && hl == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());

                                SendKeys.SendWait('ि'.ToString());
                            }
                        }
                        else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl == true)
                        {
                            // Four Oem keys after F with hl set: five characters are erased (four
                            // when prvk2 is "K"), and letter1 is resent minus its last character.
                            // c and ि follow.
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
                        else if (prvk == "F" && hl == true && !ch7)
                        {
                            // After F with hl set and ch7 clear, three characters are erased (two
                            // when prvk2 is "K") and c is resent with ि.
                            if (prvk2 != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait('ि'.ToString());
                        }

                        // full_letter is set and ch cleared. phl takes hl's value before hl is
                        // cleared, so the next key can still see whether the key before this one
                        // left hl set.
                        full_letter = true;
                        ch = false;
                        if (hl == true)
                            phl = true;
                        else
                            phl = false;
                        hl = false;

                        break;
                  
                }
                
                // ch1 is cleared after every unshifted key, so a ढ recorded by the shifted default
                // case reaches the next unshifted key and no later one.
                ch1 = false;
            }
        }
    }
}
