/*
 * Turns one keystroke into Devanagari text in the focused window, using SendKeys.SendWait to type
 * Unicode characters and {BACKSPACE} to erase and retype text already sent, so a vowel sign or
 * conjunct can be rebuilt around earlier letters. The outlook2003 method takes one of two routes:
 * with isDownShift set it switches on the raw ckey, and otherwise it maps ckey through uniltr and
 * switches on the mapped character. Each call's output depends on shared fields such as k, prvk,
 * prvk2, letter, letter1, hl, phl, half_letter, full_letter, key2, val and the ch flags, which
 * earlier calls set and this call reads and resets. Calls therefore depend on keystrokes arriving
 * in typing order, since later keys count on the characters and flags that earlier calls left
 * behind.
 */
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {

        /// <summary>
        /// Handles a single key: ckey is switched on in the shifted route and passed to
        /// unilShiftltr or uniltr, and key is compared against key names such as "F", "K" or
        /// "OemOpenBrackets". Every output goes through SendKeys.SendWait, which waits until the
        /// target has processed the keystrokes, so the BACKSPACE counts below assume each earlier
        /// send has already landed.
        /// </summary>
        public void outlook2003(char ckey,string key)
        {
            // isDownShift picks the route. The shifted route switches on ckey itself, so its cases
            // are keyboard characters such as '0', 'Q' or 'Z'. The unshifted route first maps ckey
            // through uniltr and then switches on the Devanagari result.
            if (isDownShift == true)
            {

                switch (ckey)
                {
                    // Sends द, the ् sign and "ध" + c1 as three separate sends, then one
                    // BACKSPACE, which erases the last character produced by the third send.
                    case '0':
                        // When k is "F" the same sequence is followed by ि, sent after the whole
                        // conjunct; for any other k the conjunct is sent with no sign.
                        if (k == "F")
                        {
                            // Removes the character ahead of this key (none after K) so that it
                            // can be sent again after the conjunct.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("द"); SendKeys.SendWait("्"); SendKeys.SendWait("ध" + c1); SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait("द"); SendKeys.SendWait("्"); SendKeys.SendWait("ध" + c1); SendKeys.SendWait("{BACKSPACE}");
                        }
                       
                        break;
                    // Shift+3 types र and then ु in two sends, with no erasing.
                    case '3': SendKeys.SendWait("र");SendKeys.SendWait("ु"); break;
                    // {ADD} is the SendKeys code for the numeric keypad plus key, so a key press
                    // is sent rather than a literal character.
                    case '4': SendKeys.SendWait("{ADD}"); break;

                   
                    // Shift+A types the danda । directly, whatever the state fields hold.
                    case 'A': SendKeys.SendWait("।"); break;
                    case 'Q':
                        
                            // The unilShiftltr result is stored in the shared field c; no
                            // character is sent from it in this case.
                            c = unilShiftltr(ckey, key);

                            // ch6 records whether letter is ड at this point. When ch6 is set, the
                            // ऊ replacement for k "M" below is skipped.
                            if (letter == "ड")
                                ch6 = true;
                            else
                                ch6 = false;

                            // For k "M" with no ड, the last typed character is erased and ऊ is
                            // typed in its place; letter becomes ऊ so later keystrokes see the new
                            // vowel.
                            if (k == "M" && ch6 != true)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ऊ");
                                letter = "ऊ";
                            }
                            else if (k == "F")
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                // फ goes first and ि after it, so the sign follows the consonant.
                                // letter is set to फ, which the "Q" branch of the Shift+Z case
                                // checks.
                                SendKeys.SendWait("फ"); SendKeys.SendWait("ि");
                                letter = "फ";
                            }
                            else
                            {
                                // Any other k just appends फ, still recording it in letter.
                                SendKeys.SendWait("फ");
                                letter = "फ";
                            }
                        
                        break;
                    // Shift+S writes the sign ौ or ै, or the independent vowel औ, depending on k,
                    // prvk and the flags.
                    case 'S':

                        // val is set only when prvk is one of six keys (F, H, OemOpenBrackets,
                        // Oem7, OemPeriod, OemQuestion) and ch4 is not set. With val true the K
                        // branch below is skipped, so ै is appended instead of replacing a
                        // character.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 != true)
                            val = true;

                        // key2 is set before the test below, so that test's key2 check always
                        // passes in this case. The value also stays in the field, where the
                        // Shift+Z "S" branch and the unshifted े case read it.
                        key2 = "आ";
                        if (key2 == "आ" && k == "K" && ch2 != true && val != true)
                        {
                            // ch is set in the shifted default case when the typed letter was ट.
                            // With prvk "V" and no ट, the last character is replaced by the
                            // independent vowel औ; otherwise it is replaced by the sign ौ.
                            if (k == "K" && prvk == "V" && ch != true)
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
                            // All other cases append ै without erasing anything.
                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // val is cleared so its value does not carry over into the next
                        // keystroke's checks.
                        val = false;

                        break;
                    // Shift+Z rebuilds the last syllable: it erases what earlier keys typed and
                    // sends c + c1 + letter again, with a vowel sign chosen from k. The number of
                    // BACKSPACEs depends on how many characters the earlier keys left, which the
                    // code tracks through prvk and prvk2.
                    case 'Z':
                        // c is refreshed from unilShiftltr and becomes the first part of every
                        // rebuilt string in this case, with letter as the last part.
                        c = unilShiftltr(ckey, key);
                        
                        // For k "B" no rebuild happens: the last character is replaced with ई.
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
                                    // After two K presses in a row, two characters are erased and
                                    // the syllable is retyped followed by ा.
                                    if (prvk == "K")
                                    {
                      
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
                                        // When prvk2 is "F", one more character is erased and ि is
                                        // sent again after the rebuilt syllable; otherwise a
                                        // single BACKSPACE is enough and no sign is added.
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
                                        // ch2 is set by the Shift+K path of the shifted default
                                        // case. With it set, nothing is erased and the syllable is
                                        // appended.
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    else
                                    {
                                        // Any other prvk gets the same two-character erase and
                                        // trailing ा as two K presses in a row.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    break;
                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    
                                    // prvk "K" chooses between ौ (val true) and ो; any other prvk
                                    // chooses between ै (val true) and े.
                                    if (prvk == "K")
                                    {
                                     
                                        if (val == true)
                                        {
                                       
                                            // If prvk2 is one of the six keys that set val
                                            // elsewhere, four characters are erased before the
                                            // rebuild; otherwise two. Example: prvk "K", prvk2 "H"
                                            // and val true give four BACKSPACEs, then c + c1 +
                                            // letter, then ौ.
                                            if (prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "F")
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
                                            if (prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2=="F")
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
                                    else
                                    {
                                    
                                        // The same four-or-two erase rule as above, ending with े
                                        // when val is false and ै when it is true.
                                        if (val == false)
                                        {
                                            

                                           if (prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2=="F")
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
                                           if (prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2=="F")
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
                                        
                                    }
                                    // val is cleared after this branch, as at the end of the
                                    // Shift+S case.
                                    val = false;
                                    break;
                                case "Q":
                                    
                                    // letter is फ right after the shifted Q case. Then only one
                                    // character is erased (two, and ि is sent again, after F) and no ु
                                    // is added.
                                    if (letter != "फ")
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
                                // k "W" and k "H" use the plain two-character erase and end with ू
                                // and ी respectively.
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
                                // Any other k decides by the half and full letter flags phl, hl,
                                // half_letter and full_letter, all set by earlier keystrokes.
                                // Branch order matters: a state that fits several tests takes the
                                // first one.
                                default:
                                   
                                    // With a half letter before (phl) and full_letter set, three
                                    // characters are erased and c + c1 + letter1 is sent, followed
                                    // by letter as a separate send.
                                    if (prvk != "K" && phl==true && prvk2!="F" && full_letter == true && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && hl == false && prvk2 != "F")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1);
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (hl == true)
                                    {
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
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");

                                    }
                                    else
                                    {
                                        // Fallback: one character is erased and the syllable is
                                        // appended with letter.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                    }
                                    // hl is cleared and full_letter set after every branch of this
                                    // default, so the next keystroke treats the rebuilt syllable
                                    // as a full letter.
                                    hl = false;
                                    full_letter = true;
                                    break;

                            }
                        }
                        
                            break;
                    // Shift+W writes the candra signs ॅ or ॉ, or the vowels ऑ and ऍ, depending on
                    // k, prvk and letter.
                    case 'W':
                        // Unlike Shift+S, val here ignores ch4. It is set from the same six prvk
                        // values and cleared at the end of this case.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            val = true;

                        if (k == "K" && prvk == "V")
                        {
                            

                            // With letter ट the sign ॉ replaces the last character; for any other
                            // letter the independent ऑ does.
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
                        else if(k=="Oemcomma" && letter!="ढ")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऍ");                           
                        }
                        else if (k == "M")
                        {
                            // For k "M" the last character is replaced by उ followed by ॅ, sent
                            // separately.
                            SendKeys.SendWait("{BACKSPACE}");                            
                           
                             SendKeys.SendWait("उ");
                             SendKeys.SendWait("ॅ");

                        }
                        else if (k == "OemOpenBrackets")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ॅ");
                        }
                        else if (k == "K" && val == true && letter !="झ")
                        {
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && ch2 != true)
                        {

                            ckey = 'ॉ';
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(ckey.ToString());

                        }
                        else
                        {
                            // Everything else appends ॅ.
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        val = false;
                        // ch4, set for झ in the shifted default case, is cleared here as well as
                        // in the unshifted ा case.
                        ch4 = false;
                        break;
                    // Any other shifted key: halfKeys decides whether the key types a half form
                    // (followed by c1) or goes on to the later tests. The value left in c then
                    // decides whether the conjunct keys after the loop are handled.
                    default:
                        // Sixteen key names. A match with k not "F" types shiftChar + c1 as a half
                        // form.
                        string[] halfKeys = { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion"};


                        // The '$' start value is always overwritten, because halfKeys is not empty
                        // and every pass calls unilShiftltr.
                        char shiftChar = '$';
                        // The loop stops at the first match when k is not "F"; otherwise it runs
                        // all sixteen passes. Example: key "D" sits at index 8, so with k not "F"
                        // unilShiftltr is called nine times before the break. Key "V" matches
                        // nothing, so it is called sixteen times.
                        for (int i = 0; i < halfKeys.Length; i++)
                        {

                            // shiftChar and letter are refreshed on every pass. After the loop,
                            // shiftChar holds the value from the last call.
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 records whether shiftChar is थ. The unshifted े case and default
                            // case read it.
                            if (shiftChar == 'थ')
                                ch7 = true;
                            else ch7 = false;
                            // phl copies hl before the matching branch below sets hl true, so it
                            // keeps the state left by earlier keystrokes.
                            if (hl == true)
                                phl = true;
                            else
                                phl = false;
                            // Types the half form shiftChar + c1 and keeps it in letter1 for later
                            // rebuilds. c is set to '$' so the '#' blocks after the loop do not
                            // run.
                            if (key == halfKeys[i] && k != "F")
                            {
                                half_letter = true;

                                SendKeys.SendWait(shiftChar.ToString() + c1);
                                letter1 = shiftChar.ToString() + c1;
                                c = '$'; hl = true; full_letter = false;
                                // hl was just set, so this test depends only on prvk "F" and phl.
                                // It erases four characters, or three when prvk2 is "K", then
                                // retypes the half form with c2 and ि, so the sign follows the new
                                // letter.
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
                                
                                // break stops the loop so the half form is typed only once.
                                break;
                            }
                            else if (key == halfKeys[i] && k == "F" && hl == true)
                            {
                                half_letter = true;

                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = shiftChar.ToString() + c1 + c2;
                                c = '$'; hl = true; full_letter = false;
                            }
                        }

                        // Reached with k "F" only when hl is clear, since the loop leaves hl
                        // unchanged in that case. Keys "OemOpenBrackets" and "K" skip this block
                        // and go to the '#' blocks instead.
                        if (k == "F" && key !="OemOpenBrackets" && key!="K" && hl!=true)
                        {                                
                                // Every sub-branch below starts from shiftChar. The Oem6 and झ
                                // paths erase one character unless prvk is "K", and then add ि;
                                // Oem6 also adds व after shiftChar + c1.
                                if (key == "Oem6")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString() + c1 +"व");
                                    SendKeys.SendWait("ि");
                                }
                                // For झ, ch4 is set. The S and े cases skip setting val while ch4
                                // is set, the unshifted ा case reads it for OemPeriod, and the ा
                                // and W cases clear it.
                                else if (shiftChar == 'झ'){
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait("ि");
                                ch4 = true;
                                hl = false;
                                }
                            else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                            {
                                if (prvk != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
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
                                
                            // c is '$' here whenever the loop typed a half form, so these blocks
                            // run only if c still holds '#' from earlier state. With k "F", ि is
                            // sent after the conjunct, and one character is erased first unless
                            // prvk is "K".
                            if (c == '#'  && k == "F")
                            {
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                if (key == "OemOpenBrackets")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + "ष" + c1 + c2);
                                    SendKeys.SendWait("ि");
                                    // ch5 is read by the unshifted ा case, where k
                                    // "OemOpenBrackets" with ch5 set takes its own erase path.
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
                           
                            // Without k "F", the same '#' test switches on key. The named cases
                            // type one conjunct or letter without erasing; the default may rebuild
                            // earlier text.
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
                                        SendKeys.SendWait(c1 +"ध");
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
                                    // Setting ch2 here makes the K-based joins elsewhere append
                                    // instead: the joinltr calls and the Shift+S, Shift+W and
                                    // Shift+Z tests all check it. Each unshifted vowel sign case
                                    // clears it.
                                    case "K":
                                        SendKeys.SendWait(c.ToString() + c1 + "ञ");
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
                                        // ch marks a typed ट and ch1 a typed ढ. ch is read by the
                                        // Shift+S, ा and े tests for prvk "V", and ch1 by the े
                                        // test for Oemcomma.
                                        if (c == 'ट')
                                            ch = true;
                                        else ch = false;

                                        if (c == 'ढ')
                                            ch1 = true;
                                        else ch1 = false;
                                        SendKeys.SendWait(c.ToString());
                                        // After F with hl set, five characters are erased (four
                                        // when prvk2 is "K"). letter1 is then retyped with its
                                        // last character removed, and c and ि follow, so the sign
                                        // lands after the new consonant.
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
                                        // The plain letter ends any half form: hl is cleared and
                                        // full_letter set.
                                        hl = false;
                                        full_letter = true;
                                        break;

                                }
                              
                            }




                            // half_letter is cleared whenever the key was not handled by the k "F"
                            // block above.
                            half_letter = false;
                           
                        }
                        break;

                }
            }

            else
            {
                // uniltr turns ckey into the character that drives the switch, and c keeps it.
                // half_letter is cleared first, so the ा and default cases below always see it
                // false.
                c = uniltr(ckey, key);
                half_letter = false;
                switch (c)
                {
                    // The sign ा either joins to the previous letter, replaces it with the
                    // independent आ, or erases characters, depending on k, prvk and the flags.
                    case 'ा':     
                     

                        // k "K" without ch2 leaves the work to joinltr, as does prvk "F" when
                        // neither hl nor ch5 is set.
                        if (k == "K" && ch2 != true)
                        {
                            
                            joinltr(c, k);
                        }
                        else
                            if (prvk == "F" && hl != true && ch5!=true )
                            {
                                joinltr(c, k);
                            }
                            else
                            {
                                // For k "V" with no ट, the last character becomes आ. key2 records
                                // it, so a following े can turn it into ओ.
                                if (k == "V" && ch != true)
                                {
                                    key2 = "आ";
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("आ");
                                }
                                else 
                                {
                                    // The negated test enters the block when k is "Oem7",
                                    // "OemQuestion", "H" or "F", when k is "OemOpenBrackets"
                                    // without ch5, when k is "OemPeriod" without ch4, or when hl
                                    // is set. Example: k "H" makes the inner test false, so the
                                    // block runs. k "J" with hl clear makes it true, and since k
                                    // is not "OemOpenBrackets", ा is appended.
                                    if (!((k != "OemOpenBrackets" || k == "OemOpenBrackets" && ch5 == true) && (k != "Oem7" && k != "OemQuestion" && k != "H" && k != "F" && (half_letter == true || hl != true) && (k != "OemPeriod" || k == "OemPeriod" && ch4 == true))))
                                    {
                                        // After a half form two keys back (prvk2 "F", phl set,
                                        // full_letter clear), three characters are erased and ि is
                                        // typed again; ा itself is not sent.
                                        if (prvk2 == "F" && full_letter != true && phl == true)
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ि");
                                        }
                                        else if (prvk == "F" && half_letter != true && ch5 != true)
                                        {
                                            if (prvk2 == "K")
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(letter); SendKeys.SendWait("ि");
                                            }
                                            else
                                            {
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait(letter); SendKeys.SendWait("ि");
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
                                        SendKeys.SendWait(c.ToString());
                                }
                            }
                        // ch2 is cleared after every branch, so its effect lasts only until the
                        // next vowel sign.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                    // ी, ु and ू share one rule: k "K" without ch2 goes to joinltr, k
                    // "OemOpenBrackets" replaces the last character with the sign, and anything
                    // else appends it. ch2 is cleared afterwards.
                    case 'ी':
                        if (k == "K" && ch2 != true)
                            joinltr(c, k);
                        else if (k == "OemOpenBrackets") { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ी"); }
                        else SendKeys.SendWait(c.ToString());
                        ch2 = false;
                        break;
                    case 'ु':
                        if (k == "K" && ch2 != true)
                            joinltr(c, k);
                        else if (k == "OemOpenBrackets") { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ु"); }
                        else SendKeys.SendWait(c.ToString());
                        ch2 = false;
                        break;
                    case 'ू':
                        if (k == "K" && ch2 != true)
                            joinltr(c, k);
                        else if (k == "OemOpenBrackets") { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ू"); }
                        else SendKeys.SendWait(c.ToString());
                        ch2 = false;
                        break;
                    // ि follows the same K rule. hl is also cleared, which ends any pending half
                    // form.
                    case 'ि':
                        if (k == "K" && ch2 != true)
                            joinltr(c, k);
                        else if (prvk == "F")
                            SendKeys.SendWait("ि");
                        else SendKeys.SendWait(c.ToString());
                        hl = false;
                        ch2 = false;
                        break;
                    // The anusvara key gives ं or the candrabindu ँ. val here comes from prvk2
                    // instead of prvk, and ch2, ch3 and val are all cleared at the end.
                    case 'ं':
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")
                            val = true;
                        // k "W" with prvk2 "V": ँ replaces the last character. After prvk "K", the
                        // last character is instead replaced by ा + ँ when letter is ट, and by आ +
                        // ँ otherwise.
                        if (k == "W" && prvk2 == "V" && ch2 != true)
                        {


                            if (prvk != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ँ");
                            }
                            else
                            {
                                if (letter == "ट")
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

                        }
                        else if (k == "W" && prvk2 != "V" && ch3 != true)
                        {
                            c = 'ँ';
                            if (prvk == "K" && ch2 != true && val != true)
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
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;
                    // The sign े chooses among ऐ, े, ो and ओ by k, prvk, key2, val and the ch
                    // flags.
                    case 'े':
                        // val uses the same six prvk values and the same ch4 guard as the Shift+S
                        // case.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && ch4 != true)
                            {
                                val = true;
                            }
                        // k "Oemcomma" without ch1 (a typed ढ) replaces the last character with ऐ.
                        if (k == "Oemcomma" && k != "K" && ch1 != true)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऐ");
                        }
                        else if (k == "K" && ch2 != true && val == true)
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
                        else if (k != "Oemcomma" && k == "K" && ch2 != true)
                        {
                            if (key2 == "आ" && prvk == "V" && ch != true)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ओ");
                            }
                            else
                            {
                                if (prvk2 == "F" && ch7 == true && phl==true)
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
                        // key2, ch1, ch2 and val are cleared, so an आ recorded by an earlier ा can
                        // affect at most one following े.
                        key2 = "";
                        ch1 = false;
                        ch2 = false; val = false;
                        break;
                    // These four letters are typed as half forms (c + c1) or with c2 added, and hl
                    // and letter1 are set on every path.
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        key2 = "";
                        // When k is not "F": after F with hl set and k not "K", the earlier text
                        // is rebuilt with ि. Otherwise the half form c + c1 is typed and
                        // half_letter is set.
                        if (k != "F")
                        {
                            if (prvk == "F" && k != "K" && hl == true)
                            {
                                // hl is already true in this branch, so phl always becomes true
                                // here.
                                if (hl == true)
                                    phl = true;
                                else phl = false;
                                half_letter = false;
                                full_letter = false;
                                // For the bracket and punctuation keys, four characters are erased
                                // and prv_hf_letter is retyped before c + c1 + c2 and ि.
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
                                    // Other keys erase two characters unless prvk2 is "K", then
                                    // send c + c1 + c2 and ि.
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
                        else if (k=="F" && prvk!="F" )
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
                        // hl and letter1 are set on every path, so a following key can rebuild
                        // this letter from letter1.
                        hl = true;
                        letter1 = c.ToString() + c1 + c2;
                        break;
                    // The ् key goes to joinltr for k "K", or after F with a full letter;
                    // otherwise it builds c + र, rebuilding earlier text after F or H. joinltr
                    // receives ckey and key here, not c and k as in the vowel cases.
                    case '्':
                        key2 = "";
                        if (k == "K")
                            joinltr(ckey, key);
                        else if (prvk == "F" && full_letter == true)
                            joinltr(ckey, key);
                        else if (prvk2 == "F" && k != "H" && phl==true)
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
                             SendKeys.SendWait(letter +c.ToString() + "र");
                            SendKeys.SendWait("ी");
                        }
                        else
                            SendKeys.SendWait(c.ToString() + "र");
                        break;
                    // This case does not send ञ itself; it types त followed by c1 + र. With k "F",
                    // ि follows, and one character is erased first unless prvk is "K". For any
                    // other k, hl is cleared.
                    case 'ञ':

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
                    // The nukta ़: after F, two characters are erased and letter, the nukta and ि
                    // are retyped, so ि follows the nukta. Otherwise the nukta is appended.
                    case '़':
                        if (prvk == "F")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter); SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        else
                        {
                            SendKeys.SendWait(c.ToString());
                        }
                        break;
                    // Any other mapped character is typed at once and stored in letter. The tests
                    // below then correct it when earlier keys call for it.
                    default:
                        

                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());
                        // With k "F" and hl clear, the character just sent is erased along with
                        // the one before it (or alone when prvk is "K") and retyped with ि. When
                        // hl is set, nothing is corrected here.
                        if (k == "F" && half_letter != true)
                        {
                            if ((hl != true) && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (hl != true && prvk != "K")
                            {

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
                            else if (full_letter != true && hl != true)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                            }
                        }
                        else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k=="OemOpenBrackets") && prvk == "F" && hl == true)
                        {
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
                        else if (prvk == "F" && hl == true && ch7!=true)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");
                        }
                        

                        // Every default path marks a full letter, clears ch, and copies hl into
                        // phl before clearing hl, so the next keystroke still knows whether a half
                        // form preceded this one.
                        full_letter = true;
                        ch = false;
                        if (hl == true)
                            phl = true;
                        else
                            phl = false;
                        hl = false;
                        break;
                    
                }
                // ch1 is cleared at the end of every unshifted keystroke, so a ढ flagged in the
                // shifted route affects only the next unshifted key.
                ch1 = false;
            }
            
        }


    }
}
