using System;
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {
        /// <summary>
        /// Turns one key press into text typed into the focused program, using the shifted layout
        /// when isDownShift is true and the plain one otherwise. Nothing already typed can be read
        /// back. Every correction is a count of {BACKSPACE} followed by retyping, so each count
        /// must match exactly how many characters the earlier keys sent. The fields k, prvk, prvk2,
        /// letter, letter1, hl, phl, half_letter and full_letter carry that history between calls.
        /// Wherever k is "F", the sign 'ि' is sent after the consonant rather than before it, which
        /// is why so many branches end by re-sending "ि".
        /// </summary>
        public void excelXP(char ckey, string key)
        {

            String[] halfKeys;
            char shiftChar;

            // isDownShift alone chooses the layout. The shifted branch maps keys case by case
            // through unilShiftltr, while the plain branch maps every key once through uniltr
            // before its switch.
            if (isDownShift == true)
            {

                // The shifted switch tests the raw key ckey, while the plain switch below tests
                // the character that uniltr returns. The two layouts are therefore keyed
                // differently, and a case label here is not comparable with one there.
                switch (ckey)
                {
                    // A conjunct is built from 'द', the virama and 'ध'. The final backspace takes
                    // back the character sent with c1 after 'ध'.
                    case (char)(48):
                        if (k != "F")
                        {
                        SendKeys.SendWait("द");
                        SendKeys.SendWait("्");
                        SendKeys.SendWait(Convert.ToString('ध') + c1);
                        SendKeys.SendWait("{BACKSPACE}");
                        }
                        else
                        {
                            // The same conjunct, but with k "F" the held 'ि' follows it.
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait(Convert.ToString('ध') + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        break;
                    // This case and the 'A' case below send fixed characters and touch no history
                    // field. The next key still sees the k, letter and hl that were there before.
                    case (char)(51):
                        SendKeys.SendWait("र");
                        SendKeys.SendWait("ु");
                        break;
                    case (char)(52):
                        // In SendKeys a bare "+" means Shift, so a plus character has to be sent
                        // as the keypad code.
                        SendKeys.SendWait("{ADD}");
                        break;
                    case (char)(65):
                        SendKeys.SendWait("।");
                        break;
                    case 'Q':
                        // c is kept in the field even though this case sends fixed characters. The
                        // shifted default later tests that field against '#'.
                        c = unilShiftltr(ckey, key);
                        // ch6 is true only when the current letter is 'ड'. In that case M followed
                        // by Shift+Q types 'फ' instead of turning into 'ऊ'.
                        if (letter == Convert.ToString('ड')) ch6 = true; else ch6 = false;
                        // The previous character is replaced by 'ऊ', and letter is updated so that
                        // later keys treat 'ऊ' as the current letter.
                        if (k == "M" && ch6 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ऊ'));
                           letter = Convert.ToString('ऊ');
                        }
                        else if (k == "F")
                        {
                            // After K nothing is taken back before 'फ', the same as in the Oem6
                            // and code point 2333 paths of the shifted default.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('फ'));
                            SendKeys.SendWait(Convert.ToString('ि'));
                            letter = Convert.ToString('फ');
                        }

                        else
                        {
                            SendKeys.SendWait(Convert.ToString('फ'));
                            letter = Convert.ToString('फ');
                        }
                        break;
                    case 'S':
                        // val only marks that prvk was one of the keys that leave extra
                        // characters. ch4 suppresses it after the (char)2333 path below. val is
                        // cleared at the end of this case, so it never carries to the next key
                        // from here.
                        if ((prvk == "F" || prvk=="H" ||prvk=="OemOpenBrackets" || prvk=="Oem7" || prvk=="OemPeriod" || prvk=="OemQuestion") && ch4 == false) val = true;
                        // key2 is set just before the test below, so its first term always passes
                        // and only k, ch2 and val decide. key2 stays 'आ' after this key, and the Z
                        // case reads it to choose between 'ौ' and 'ो' or 'ै' and 'े'.
                        key2 = Convert.ToString('आ');
                        // This branch replaces the last character, so it needs k "K" with no
                        // pending 'ञ' conjunct (ch2) and no extra characters (val).
                        if (key2 == Convert.ToString('आ') && k == "K" && ch2 == false && val == false)
                        {
                            // Only reached after V then K, which already gave 'आ'. That one
                            // character is replaced by 'औ'. ch blocks this after the (char)2335
                            // letter.
                            if (k == "K" && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString('औ'));
                            }
                            else
                            {
                                // Otherwise the last sign is replaced by code point 2380.
                                ckey = (char)(2380);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString(ckey));
                               
                            }
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            // After OemOpenBrackets one character is taken back before the sign is
                            // sent. The plain-layout vowel-sign cases follow the same pattern.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ै'));
                           
                        }
                        else
                        {
                            // No backspace here, so code point 2376 is added after what is on
                            // screen.
                            ckey = (char)(2376);
                            SendKeys.SendWait(Convert.ToString(ckey));
                        }
                        val=false;
                        break;
                    case 'Z':
                        c = unilShiftltr(ckey, key);
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ई'));
                        }
                        else
                        {
                            // The Z key rebuilds the text as c, c1 and the current letter, then
                            // re-sends whatever sign had followed the letter. The backspace count
                            // equals what followed: one for a bare letter, two for a letter plus
                            // its sign, and four where a held 'ि' had also been appended. Change a
                            // branch's output elsewhere and the counts here must change with it.
                            switch (k)
                            {
                                case "K":
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
                                        // When prvk2 is "F", a 'ि' was already sent after the
                                        // letter. It is taken back as well and re-sent last.
                                        if (prvk2 != "F")
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                        }
                                        else
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                            SendKeys.SendWait("ि");
                                        }
                                    }
                                    else if (ch2 == true)
                                    {
                                        // With the 'ञ' conjunct pending nothing is taken back, and
                                        // the rebuilt text is added after what is already on
                                        // screen.
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    break;
                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == Convert.ToString('आ');
                                    if (prvk == "K")
                                    {
                                        // val chooses the sign that is re-sent. With val false the
                                        // plainer sign goes out ('ो' or 'े'); with val true the
                                        // other one goes out ('ौ' or 'ै').
                                        if (val == false)
                                        {
                                            // When prvk2 is one of the keys that leave extra
                                            // characters, four characters are taken back instead
                                            // of two before the letter is rebuilt.
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("ो");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("ो");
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
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("ौ");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("ौ");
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
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("े");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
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
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("ै");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                                SendKeys.SendWait("ै");
                                            }
                                        }
                                    }
                                    // val is cleared here too, so it does not carry into the next
                                    // key.
                                    val = false;
                                    break;
                                case "Q":
                                    // 'फ' from Shift+Q was sent as one character with no sign
                                    // after it (or with 'ि' after F, which is re-sent). So only one
                                    // backspace is needed (two after F), and no 'ु' is re-sent.
                                    if (letter != Convert.ToString('फ'))
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                        SendKeys.SendWait("ु");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                        if (prvk == "F") SendKeys.SendWait("ि");
                                    }
                                    break;
                                case "W":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                    SendKeys.SendWait("ू");
                                    break;
                                case "H":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                    SendKeys.SendWait("ी");
                                    break;
                                default:
                                    // letter1 holds the last half form built (by the listed keys
                                    // or the (char)2326 group). Resending it puts the half letter
                                    // back in front before the current letter is typed again.
                                    if (prvk != "K" && phl == true && prvk2 != "F" && full_letter == true && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && hl == false && prvk2 != "F")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1);
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (hl == true)
                                    {
                                        // With a half letter pending, letter1 is retyped in place
                                        // of letter and no sign follows it.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter1);
                                    }
                                    else if (half_letter == false && full_letter == false)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (prvk2 == "F" && full_letter == true && prvk != "K" && phl == true)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter1);
                                        // letter1 is typed again, its last character is removed,
                                        // and then the letter and 'ि' follow. This leaves the half
                                        // form and the letter in order with 'ि' at the end.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + letter);
                                    }
                                    // After Z the output counts as a complete letter with no half
                                    // letter pending. The next key's backspace counts depend on
                                    // this.
                                    hl = false;
                                    full_letter = true;
                                    break;
                            }
                        }
                        break;
                    case 'W':
                        // Unlike the S case and the code point 2375 case, ch4 is not checked here.
                        // val is raised after any of these keys, even right after the code point
                        // 2333 path.
                        if (prvk == "F" || prvk=="H" || prvk=="OemOpenBrackets" || prvk=="Oem7" || prvk=="OemPeriod" || prvk=="OemQuestion") val = true;
                        if (k == "K" && prvk == "V")
                        {
                            // After 'ट' the V,K chain does not become 'ऑ'. Only the sign for code
                            // point 2377 replaces the last character.
                            if (letter != Convert.ToString('ट'))
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString('ऑ'));
                            }
                            else
                            {
                                ckey = (char)(2377);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString(ckey));
                            }

                        }
                        else if (k == "Oemcomma" && letter != Convert.ToString('ढ'))
                        {
                            // 'ढ' is excluded here, as it is in the code point 2306 case. After
                            // that letter W falls through to the later branches instead of giving
                            // 'ऍ'.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ऍ'));
                        }
                        else if (k == "M")
                        {
                            // After M the last character is replaced by 'उ' followed by 'ॅ'.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('उ'));
                            SendKeys.SendWait(Convert.ToString('ॅ'));
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ॅ'));

                        }
                        else if (k == "K" && val == true && letter != Convert.ToString('झ'))
                        {
                            // For 'झ' this branch is skipped even when val is set. The next test
                            // then replaces the last character with code point 2377 when prvk is
                            // not "V" and ch2 is false.
                            ckey = (char)(2373);
                            SendKeys.SendWait(Convert.ToString(ckey));
                        }
                        else if (k == "K" && prvk != "V" && ch2 == false)
                        {
                            ckey = (char)(2377);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString(ckey));
                        }
                        else
                        {
                            ckey = (char)(2373);
                            SendKeys.SendWait(Convert.ToString(ckey));
                        }
						// val and ch4 are cleared so that neither affects the next key. ch4 is
						// only set by the (char)2333 path below.
						val=false;
                        ch4=false;
                        break;
                    default:
                        // Keys in this list produce a half form when shifted. Any other key falls
                        // through to the full-letter handling after the loop.
                        halfKeys = new String[] {"E","R","T","Y","U","I","O","P","D","F","H","L","Oem7","X","C","OemQuestion"};

                        
                            // C# requires shiftChar to have a value before the code after the loop
                            // reads it, and it does not count on the loop body running. The '$'
                            // meets that rule. halfKeys always has sixteen entries, so the loop
                            // always runs and '$' is always overwritten before any read.
                            shiftChar =  '$';

                            
                            for (int i = 0; i < halfKeys.Length; i++)
                            {
                                 
                                // shiftChar is recomputed on every pass, but the loop stops at the
                                // first matching key through the break below. shiftChar therefore
                                // keeps the value for this key after the loop.
                                shiftChar = unilShiftltr(ckey, key);

                                // letter is set on every pass, whether or not key is in halfKeys.
                                // Every shifted key that reaches this default therefore leaves
                                // letter as its shifted character, including keys that get no half
                                // form.
                                letter = Convert.ToString(shiftChar);
                                // ch7 records whether this key gave code point 2341. It is read by
                                // the (char)2375 case and by the plain default, which skip or
                                // change a correction for it.
                                if (shiftChar == 2341) ch7 = true; else ch7 = false;

                                // phl keeps the hl value from before this key. After hl is set
                                // just below, phl tells whether the previous key had also left a
                                // half letter, which decides whether three characters are taken
                                // back.
                                if (hl == true) phl = true; else phl = false;
                                // For a listed key, the letter plus c1 is sent as a half form and
                                // remembered in letter1. letter1 is what later keys retype when
                                // they need to rebuild the cluster.
                                if (key == halfKeys[i] && k != "F")
                                 {
                                        half_letter = true;
                                        SendKeys.SendWait(Convert.ToString(shiftChar) + c1);
                                        letter1 = Convert.ToString(shiftChar) + c1;
                                        // Setting c to '$' keeps the two c == '#' blocks further
                                        // down from also running for this key.
                                        c = '$';
                                        // Because hl is set to true here, the hl test in the block
                                        // below always passes. Only prvk and phl decide whether
                                        // that block runs.
                                        hl = true;
                                        full_letter = false;
                                        // If a half letter was already pending behind a held 'ि',
                                        // three characters are taken back. The two half forms are
                                        // then retyped together with c2, and 'ि' is put back at
                                        // the end.
                                        if (prvk == "F" && hl == true && phl == true)
                                        {
                                            
                                            if (prvk2 != "K")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");

                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(shiftChar) + c1 + c2);
                                                SendKeys.SendWait("ि");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");

                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(Convert.ToString(shiftChar) + c1 + c2);
                                                SendKeys.SendWait("ि");
                                            }
                                        }          
                                        break;
                                }
                                else if (key == halfKeys[i] && k =="F" && hl==true)
                                {
                                      // This branch has no break, so the loop keeps going after a
                                      // match. The later passes match no key, but they run the phl
                                      // line again with hl now true, so phl ends true unless the
                                      // key was the last entry, "OemQuestion". They also recompute
                                      // shiftChar, letter and ch7 from the same ckey and key.
                                      half_letter = true;
                                        SendKeys.SendWait(Convert.ToString(shiftChar) + c1 + c2);
                                        letter1 = Convert.ToString(shiftChar) + c1 + c2;
                                        c = '$';
                                        hl = true;
                                        full_letter = false;
                                }

                                
                                
                          

                          
     
                            }
                          

                                // With k "F" and no half letter pending, the new letter still has
                                // to be followed by 'ि'.
                                if ( k == "F" && key!="OemOpenBrackets" && key !="K" && hl == false)
                                {
                                    // Oem6 builds a conjunct with 'व' in place of the last
                                    // character (none after K) and then adds 'ि'.
                                    if (key == "Oem6")
                                    {
                                        if (prvk != "K")
                                            SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(shiftChar) + c1 + 'व');

                                         SendKeys.SendWait("ि");
                                    }
                                    // Code point 2333 gets a single-character swap plus 'ि'. ch4
                                    // is then set so that the next key does not raise val from
                                    // prvk.
                                    else if (shiftChar == 2333)
                                    {
                                        if (prvk != "K")
                                            SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(shiftChar));
                                        SendKeys.SendWait("ि");
                                        ch4 = true;
                                        hl = false;
                                    }
                                    else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                                    {
                                        // When prvk is "K", no 'ि' is added here.
                                        if (prvk != "K")
                                        {
                                            SendKeys.SendWait(Convert.ToString(shiftChar) + c1 + c2);
                                            
                                            SendKeys.SendWait("ि");

                                            // letter was set to shiftChar inside the loop, so
                                            // letter1 holds the same characters that were just
                                            // sent: shiftChar, c1 and c2.
                                            letter1 = letter + c1 + c2;
                                        }
                                        else
                                        {
                                            SendKeys.SendWait(Convert.ToString(shiftChar) + c1 + c2);
                                            letter1 = letter + c1 + c2;
                                        }
                                        // hl is set so that the next key treats this c1 and c2
                                        // form as a pending half letter and counts its backspaces
                                        // from it.
                                        hl = true;
                                    }
                                    else
                                    {
                                            // For V, B, M, N and Oemcomma the letter goes out
                                            // whole, followed by 'ि', with no c1 or c2. hl stays
                                            // false, so the next key sees a full letter.
                                            if (prvk == "K")
                                        {
                                           SendKeys.SendWait(Convert.ToString(shiftChar));
                                            SendKeys.SendWait("ि");
                                        }
                                        else
                                        {
                                           SendKeys.SendWait(Convert.ToString(shiftChar));
                                            SendKeys.SendWait("ि");
                                        }

                                    }
                                }
                        else
                        {
                            // When c is '#' and k is "F", the conjunct is built and 'ि' is placed
                            // after it. ch5 marks the 'ष' conjunct for the (char)2366 case.
                            if (c == '#'  && k == "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = Convert.ToString(c);
                                if (key == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait(Convert.ToString(c) + c1 + Convert.ToString('ष') + c1 + c2);
                                   
                                    SendKeys.SendWait("ि");
                                    ch5 = true;
                                }
                                                      // K with k "F" replaces the last character (none
                                                      // after K) with a conjunct with 'ञ', then adds
                                                      // 'ि'.
                                                      if (key == "K")
                                    {
                                        if (prvk != "K")
                                            SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + Convert.ToString('ञ'));
                                        SendKeys.SendWait("ि");
                                    }
                            }
                           // The block above may have replaced c with the shifted mapping. The two
                           // k tests still keep that block and this one from both running for the
                           // same key.
                           if(c == '#' && k!="F")
                          {
                            c = unilShiftltr(ckey, key);
                            letter =Convert.ToString(c);
                              // In this switch only the fallback sets full_letter. J, K and the
                              // fallback clear hl, and the other keys leave both hl and
                              // full_letter as they were.
                              switch(key)
                                {
                                    case "f":
                                             SendKeys.SendWait(Convert.ToString(c) + c1);
                        break;
                                 case "8":
                                 SendKeys.SendWait(c1 + Convert.ToString('ध')); 
                                break;
                                case "9":
                                 SendKeys.SendWait(Convert.ToString(c) + c1+	Convert.ToString('र')); 
                                 break;
                                 case "OemOpenBrackets":
                                 // ch5 tells the (char)2366 case that the 'ष' conjunct ended with
                                 // c1. That case then takes back only that character.
                                 SendKeys.SendWait(Convert.ToString(c) + c1+	Convert.ToString('ष') + c1); ch5=true;
                                          break;
                                             case "Oem6":
                                                    SendKeys.SendWait(Convert.ToString(c) + c1 + Convert.ToString('व'));
                                                      break;
                                         case "J":
                                             SendKeys.SendWait(Convert.ToString(c) + c1 + Convert.ToString('र'));		 hl=false;
                                break;
                           case "K":
                                 // ch2 marks the 'ञ' conjunct. While it is set, the vowel-sign
                                 // cases send their sign as typed instead of calling joinltr. Each
                                 // of them clears ch2, so it lasts one key.
                                 SendKeys.SendWait(Convert.ToString(c) + c1 + Convert.ToString('ञ'));		ch2=true; hl=false;
                                 break;
                                   case "Oem1":
                                    SendKeys.SendWait(Convert.ToString(c) + Convert.ToString('ू'));
                                      break;
                              case "Oem5":
                                    SendKeys.SendWait(Convert.ToString(c) + c1 + Convert.ToString('य'));
                                                      break;
                              default:
                                                        // ch is true only for code point 2335. It blocks the
                                                        // V to 'आ' and 'औ' swaps on the next keys.
                                                        if (c == 2335) 
                                                           ch = true;
                                                        else
                                                           ch = false;
                                                        // ch1 is true only for code point 2338. It stops the
                                                        // (char)2375 case from turning Oemcomma into 'ऐ'. It
                                                        // is cleared after every plain key.
                                                        if (c == 2338) ch1 = true; else ch1 = false;
                                                        SendKeys.SendWait(Convert.ToString(c));
                                                        // A 'ि' held for k "F" is already on screen after
                                                        // the half letter. Four characters are removed, the
                                                        // half form is rebuilt without its last character,
                                                        // and then c and 'ि' are sent, so the sign ends up
                                                        // after the new consonant.
                                                        if (prvk == "F" && hl == true)
                                                        {

                                                            if (prvk2 != "K")
                                                            {
                                                                SendKeys.SendWait("{BACKSPACE}");
                                                                SendKeys.SendWait("{BACKSPACE}");
                                                                SendKeys.SendWait("{BACKSPACE}");
                                                                SendKeys.SendWait("{BACKSPACE}");
                                                                SendKeys.SendWait(letter1);
                                                                SendKeys.SendWait("{BACKSPACE}");
                                                                SendKeys.SendWait(Convert.ToString(c));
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
                                                                SendKeys.SendWait(Convert.ToString(c));
                                                                SendKeys.SendWait("ि");
                                                            }

                                                        }
                                                        hl = false;
                                                        full_letter = true;
                                                        break;
                                }
                            }
                        // half_letter is reset at the end of the shifted default, so it never
                        // leaks into the next key.
                        half_letter = false;
                    }
                break;
            }                       
            }
                else
            {
                // In the unshifted layout the letter comes from uniltr, not unilShiftltr.
                c = uniltr(ckey, key);
                // half_letter is reset before the switch. Every check of it below therefore sees
                // false unless a case has set it first.
                half_letter = false;
                // The cases match on the character uniltr returned, not on the key. Two keys that
                // map to the same character share a branch.
                switch (c)
                {
                   
                    case (char)(2366):
                        // With k "K" and no pending 'ञ' conjunct, joinltr handles the join.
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
                            // Start of a three-key chain. V, then the key giving this sign, turns
                            // the last character into 'आ' and sets key2. A following key in the
                            // (char)2375 case with prvk "V" then swaps 'आ' for 'ओ', and Shift+S
                            // swaps it for 'औ'.
                            key2 = Convert.ToString('आ');
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('आ'));

                        }
                        else
                        {
                            // When a half letter or one of these keys' extra characters is on
                            // screen, this sign completes the letter. It takes back the trailing
                            // character instead of typing the sign.
                            if ((k == "OemOpenBrackets" && ch5 == false) || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (half_letter == false && hl == true) || ((k == "OemPeriod") && ch4 == false))
                            {
                                // When prvk2 is "F" and a half letter was pending, two characters
                                // are removed and only 'ि' is put back.
                                if (prvk2 == "F" && full_letter == false && phl == true)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("ि");
                                }
                                else if (prvk == "F" && half_letter == false && ch5 == false)
                                {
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
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                }
                                else
                                {
                                    half_letter = false;
                                    SendKeys.SendWait("{BACKSPACE}");
                                }
                            }
                            else if (k == "OemOpenBrackets" && ch5 == true)
                            {
                                if (prvk == "F")
                                {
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
                            else SendKeys.SendWait(Convert.ToString(c));

                        }
                        // ch2 is cleared after every vowel sign, so the 'ञ' conjunct only blocks
                        // joinltr for one key.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                                           
                    // After OemOpenBrackets this case and the two after it take back one character
                    // and send a fixed sign rather than c. Each also clears ch2, so the 'ञ' block
                    // lasts one key.
                    case (char)(2368): if ( k == "K" && ch2 == false )
                        {
                            joinltr(c, k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ी'));

                        }
                        else SendKeys.SendWait(Convert.ToString(c));
                        ch2 = false;
                        break;
                    case (char)(2369): if (k == "K" && ch2 == false)
                        {
                            joinltr(c , k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ु'));

                        }
                        else SendKeys.SendWait(Convert.ToString(c));
                        ch2 = false;
                        break;
                    case (char)(2370): if (k == "K" && ch2 == false)
                        {
                            joinltr(c , k);
                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ू'));

                        }
                        else SendKeys.SendWait(Convert.ToString(c));
                        ch2 = false;
                        break;
                    // Nothing is sent unless k is "K" or prvk is "F". A 'ि' for k "F" is added by
                    // the consonant branches once the next letter arrives.
                    case (char)(2367):
                        if (k == "K" && ch2 == false)
                        { 
                          joinltr(c , k);
                        }
                                else if (prvk == "F")
                        {
                            SendKeys.SendWait(Convert.ToString('ि'));

                        }
                        else
                        { }
						// hl is cleared so the next consonant is not treated as following a half
						// letter.
						hl=false;
                        ch2 = false;
                        break;
                    case (char)(2306):
                        {
                            // Unlike the other cases, val is taken from prvk2 here, because the
                            // chain checked below is one key longer.
                            if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion") val = true;
                            // In the V,K or V,W chain the last character gets the candrabindu.
                            // After K it is first turned into 'ा' or 'आ' with the candrabindu
                            // after it.
                            if (k == "W" && prvk2 == "V" && ch2 == false)
                            {
                                if (prvk != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString('ँ'));
                                }
                                else if (letter == Convert.ToString('ट'))
                                {
                                    // As in the W case, 'ट' does not get the 'आ' form. The last
                                    // character becomes 'ा' followed by code point 2305.
                                    c = (char)(2305);
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString('ा'));
                                    SendKeys.SendWait(Convert.ToString(c));
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString('आ'));
                                    SendKeys.SendWait(Convert.ToString('ँ'));
                                }
                            }
                            else if (k == "W" && prvk2 != "V" && ch3 == false)
                            {
                                // Outside that chain, code point 2305 replaces the last character.
                                // After Oemcomma, unless the letter is 'ढ', the result is 'ए' plus
                                // the candrabindu.
                                c = (char)(2305);
                                if (prvk == "K" && ch2==false && val == false)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString('ा'));
                                    SendKeys.SendWait(Convert.ToString(c));
                                }
                                else if (k == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c));
                                }
                                else if (prvk == "Oemcomma" && letter != Convert.ToString('ढ') )
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString('ए'));
                                    SendKeys.SendWait(Convert.ToString('ँ'));
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c));
                                }
                            }
                            else if (k == "OemOpenBrackets")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString('ं'));

                            }
                            else
                            {
                                // In the default path code point 2306 is appended without a
                                // backspace.
                                c = (char)(2306);
                                SendKeys.SendWait(Convert.ToString(c));
                            }
                            // ch2, ch3 and val are all cleared, so none of them reaches the next
                            // key from here.
                            ch2 = false;
                            ch3 = false;
							val=false;
                            break;
                        }
                    case (char)(2375):
                        // val marks that prvk left extra characters, unless ch4 was set by the
                        // (char)2333 path.
                        if ((prvk == "F" || prvk=="H"|| prvk=="OemOpenBrackets" || prvk=="Oem7" || prvk=="OemPeriod" || prvk=="OemQuestion") && ch4 == false) val = true;
                        // After Oemcomma the last character becomes 'ऐ', unless ch1 marks code
                        // point 2338.
                        if (k == "Oemcomma" && k != "K" && ch1 == false)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('ऐ'));
                        }
                        else if (k == "K" && ch2 == false && val == true )
                        {
                            // With val raised after K, a prvk of "K" means the previous sign is
                            // replaced by code point 2379. Otherwise code point 2375 is added and
                            // nothing is taken back.
                            if (prvk == "K")
                            {
                                c = (char)(2379);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString(c));
                            }
                            else
                            {
                                c = (char)(2375);
                                SendKeys.SendWait(Convert.ToString(c));
                            }
                        }
                        else if (k != "Oemcomma" && k == "K" && ch2 == false)
                        {
                            // key2 is only still 'आ' if the key just before built it at the
                            // (char)2366 case. Every other consonant or sign path clears key2, so
                            // the 'ओ' swap works for one key only.
                            if (key2 == Convert.ToString('आ') && prvk == "V" && ch == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString('ओ'));
                            }
                             else if (prvk2 == "F" && ch7 == true && phl == true)
                            {
                                // Here code point 2379 is added without taking anything back,
                                // unlike the fallback below, which replaces the last character.
                                c = (char)(2379);
                                SendKeys.SendWait(Convert.ToString(c));
                            }
                            else
                            {
                                c = (char)(2379);
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString(c));
                            }

                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString('े'));

                        }
                        else
                        {
                            c = (char)(2375);
                            SendKeys.SendWait(Convert.ToString(c));
                        }
                        // Clearing key2 after this sign stops a later key from reusing the 'आ'
                        // state from the chain above.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
					    val=false;
                        break;
                    // These four letters are typed as half forms. letter1 and hl are set on every
                    // path, so the next key can rebuild or complete them.
                    case (char)(2326):
                    case (char)(2339):
                    case (char)(2343):
                    case (char)(2358):
                        
                        key2 = "";
                        if (k != "F")
                        {
                            // A half letter is already pending behind a held 'ि'. The 'ि' is moved
                            // so that it follows the new half form.
                            if (prvk == "F" && k != "K" && hl == true)
                            {
                                // This branch runs only when hl is already true, so phl always
                                // becomes true here. Unlike the plain path below, it leaves letter
                                // unchanged, so later rebuilds from letter still use the previous
                                // consonant.
                                if (hl == true) phl = true; else phl = false;
                                half_letter = false;
                                full_letter = false;
                                // The enclosing test already requires prvk "F" and hl true, and k
                                // is neither "F" nor "K". So here k alone decides between the
                                // three-backspace and two-backspace rebuilds.
                                if ((k == "Oem7" || k=="OemPeriod" || k=="OemQuestion" || k=="OemOpenBrackets") && prvk=="F" && hl == true)
                                {
                                    // Three characters are taken back. prv_hf_letter is sent
                                    // first, then c, c1 and c2, and 'ि' goes out last, so the held
                                    // sign follows both half forms.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(prv_hf_letter);
                                    SendKeys.SendWait(Convert.ToString(c) + c1 + c2);
                                    SendKeys.SendWait("ि");
                                }
                                else
                                {
                                    // When prvk2 is "K", nothing is taken back before retyping.
                                    if (prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait(Convert.ToString(c) + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }

                                }

                            }
                            else
                            {

                                // In the plain case the letter plus c1 is sent, and half_letter
                                // marks it as incomplete.
                                half_letter = true;
                                full_letter = false;
                                letter = Convert.ToString(c);
                                SendKeys.SendWait(Convert.ToString(c) + c1);
                            }
                        }
                        else if (k == "F" && prvk != "F")
                        {
                            // With k "F" the half form carries c2 as well as c1. 'ि' follows it
                            // only when prvk was also "F", which is the branch below. Here it goes
                            // out bare.
                            letter = Convert.ToString(c);
                            SendKeys.SendWait(Convert.ToString(c) + c1 + c2);

                        }
                        else
                        {
                            letter = Convert.ToString(c);
                            SendKeys.SendWait(Convert.ToString(c) + c1 + c2);
                            SendKeys.SendWait("ि");
                        }
                        // letter1 always ends with c2, even on the plain path that sent only c and
                        // c1. Any key that retypes letter1 and then backspaces once relies on this
                        // exact form.
                        hl = true;
                        letter1 = Convert.ToString(c) + c1 + c2;

                        break;
                    // key2 is cleared so that the 'आ' chain cannot continue past this key.
                    case '्':
                        // In this case c is the virama. The final fallback therefore sends the
                        // virama followed by 'र', after whatever is on screen.
                        key2 = "";
                        // With k "K", or with prvk "F" after a full letter, joinltr builds the
                        // join.
                        if (k == "K")
                        {
                            // Unlike the vowel-sign cases, joinltr gets the raw key and its name
                            // here, not c and k.
                            joinltr(ckey , key);
                        }
                        else if (prvk == "F" && full_letter==true)
                        {
                            joinltr(ckey , key);

                        }
                        else if (prvk2 == "F" && k != "H" && phl == true)
                        {
                            // Four characters are taken back. letter1 is retyped and its last
                            // character removed, then letter, the virama with 'र', and finally
                            // 'ि', so the held sign ends up after the whole cluster.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                                SendKeys.SendWait(Convert.ToString(c) + Convert.ToString('र'));
                            SendKeys.SendWait("ि");
                        }
                            else if (k == "H")
                            {
                                // Two characters are taken back. The letter is retyped with the
                                // virama and 'र', and 'ी' is sent after them, so the sign follows
                                // the join rather than the bare letter.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(letter + Convert.ToString(c) + "र");
                                SendKeys.SendWait("ी");
                            }
                        else SendKeys.SendWait(Convert.ToString(c) + Convert.ToString('र'));
                        break;

                    // This key always gives 'त', then c1 and 'र'. 'ि' follows when k is "F". hl is
                    // only cleared when k is not "F".
                    case (char)(2334):
                        if (k!="F")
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
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                            SendKeys.SendWait("ि");
                        }
                        break;

                    // When prvk is "F", the letter and 'ि' are retyped so that this mark sits
                    // between them.
                    case (char)(2364):
                        if (prvk == "F")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(Convert.ToString(c));
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait(Convert.ToString(c));
                        }
                        break;
                    default:
                        key2 = "";
                        // letter is updated before sending, because later keys rebuild text from
                        // it.
                        letter = Convert.ToString(c);
                        SendKeys.SendWait(Convert.ToString(c));
                        // With k "F", the backspace removes the c just sent and c is sent again
                        // followed by 'ि'. The net result is c then 'ि'.
                        if (k == "F" && half_letter == false)
                        {
                            if (hl == false && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString(c));
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (hl == false && prvk != "K")
                            {

                                if (prvk2 != "F" && prvk == "#")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c));
                                    SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                                else if (prvk2 != "F" && prvk != "#")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c));
                                    SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                                else
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(Convert.ToString(c));
                                    SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                            }
                            else if (full_letter == false && hl == false)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(Convert.ToString(c));
                                SendKeys.SendWait("ि");
                            }
                           
                        }
                        else if ((k == "Oem7" || k=="OemPeriod" || k=="OemQuestion" || k=="OemOpenBrackets") && prvk=="F" && hl == true)
                        {
                            // Worked order: four characters go, letter1 is retyped and loses its
                            // last character, then c and 'ि' are sent. The half form stays in
                            // front, and the sign follows the new consonant.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString(c));
                            SendKeys.SendWait("ि");
                        }
                        else if (prvk=="F" && hl == true && ch7==false)
                        {
                            // ch7 set by the shifted layout skips this correction. A letter typed
                            // after that key keeps whatever the earlier keys left on screen.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(Convert.ToString(c));
                            SendKeys.SendWait("ि");
                        }
                        // After a full letter, phl keeps the old hl for the next key and hl is
                        // cleared.
                        full_letter = true;
                        // ch is cleared by every plain letter. The block it sets on the V to 'आ'
                        // and 'औ' swaps therefore lasts only until the next such key.
                        ch = false;
                        if (hl == true) phl = true; else phl = false;
                        hl = false;
                        break;
                }
                // ch1 is cleared after every unshifted key, so the code point 2338 mark lasts one
                // key.
                ch1 = false;
            }
        }
    }
}
