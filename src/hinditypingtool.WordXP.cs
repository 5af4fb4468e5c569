/*
 * Turns one key press into Devanagari text by sending keystrokes to the active window with
 * SendKeys.SendWait. When isDownShift is set, the method switches on the raw ckey and maps it with
 * unilShiftltr. Otherwise it maps the key with uniltr and switches on the resulting character.
 * Many branches correct what earlier keys already produced: they send {BACKSPACE} several times
 * and then resend letters, c1/c2 and a vowel sign in a new order. All state lives in fields read
 * and written across calls, such as hl, phl, half_letter, full_letter, val, key2, letter, letter1
 * and ch to ch7, so each result depends on the keys handled before it. k, prvk, prvk2, c1, c2 and
 * prv_hf_letter are only read here.
 */
using System.Windows.Forms;


namespace CaldaLia
{
    partial class hinditypingtool
    {
        /// <summary>
        /// ckey is matched against characters such as 'Z' or '0' on the shifted path, and key
        /// against names such as "K" or "OemOpenBrackets". Nothing is returned: the effect is the
        /// keystrokes sent plus the fields updated for later calls. Because fields like hl and
        /// letter1 carry over, calls must arrive in typing order, or the backspace counts below
        /// will erase the wrong characters.
        /// </summary>
        public void wordXP(char ckey, string key)
        {
            // The shifted path chooses its branch by the typed character itself; the unshifted
            // path in the else part chooses by the character uniltr returns.
            if(isDownShift)
            {
                switch (ckey)
                {
                    case 'Z':
                        // c is set to the shifted mapping first, since every branch below builds
                        // its output as c + c1 followed by letter or letter1.
                        c = unilShiftltr(ckey, key);
                        // With k "B" the last character sent is replaced by the independent vowel
                        // ई, and no cluster is built.
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ई");
                        }
                        else
                        {
                            // Otherwise k decides which sign already follows the last letter. Each
                            // case erases that sign together with the characters before it,
                            // resends c + c1 + letter, and then resends the same sign, so the sign
                            // ends up after the new cluster.
                            switch (k)
                            {
                                case "K":
                                    // Example: the screen ends in letter + ा. Two backspaces
                                    // remove both, and the four sends rebuild it as c, c1, letter,
                                    // ा.
                                    if (prvk == "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    else if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
                                    {
                                        // The six key names in the condition above share this
                                        // path. Normally only one character is replaced. When
                                        // prvk2 is "F", a second one is erased and ि is re-sent
                                        // after the cluster.
                                        if (prvk2 != "F")
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c + c1 + letter);
                                        }
                                        else
                                        {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c + c1 + letter);
                                            SendKeys.SendWait("ि");
                                        }
                                    }
                                    else if (ch2)
                                    {
                                        // When ch2 is set (the shifted ञ cluster sets it), the
                                        // cluster is appended and nothing is erased.
                                        SendKeys.SendWait(c + c1 + letter);
                                    }
                                    else
                                    {
                                        // Fallback for k "K": the same two-character rewrite
                                        // ending in ा as when prvk is "K".
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    break;

                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";
                                    // markBefore is true for the same six key names tested
                                    // elsewhere, checked on prvk2. It adds two more backspaces,
                                    // four in all, so the earlier characters are removed before
                                    // the cluster and sign are resent.
                                    bool markBefore = prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F";
                                    string sign;
                                    // prvk "K" selects the ौ/ो pair and any other prvk selects the
                                    // ै/े pair; val then picks the first or second member of that
                                    // pair.
                                    if (prvk == "K")
                                        sign = val ? "ौ" : "ो";
                                    else
                                        sign = val ? "ै" : "े";

                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    if (markBefore)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                    }
                                    SendKeys.SendWait(c + c1 + letter);
                                    SendKeys.SendWait(sign);
                                    // val is cleared so that the choice made here does not carry
                                    // over to the next key.
                                    val = false;
                                    break;

                                case "Q":
                                    // When letter is फ, one character is rewritten; after prvk "F"
                                    // two are rewritten and ि is re-added. Any other letter loses
                                    // two characters and gets ु after the rebuilt cluster.
                                    if (letter == "फ")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter);
                                        if (prvk == "F") SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter);
                                        SendKeys.SendWait("ु");
                                    }
                                    break;

                                // W and H repeat the two-character rewrite used for K, ending with
                                // ू and ी respectively.
                                case "W":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c + c1 + letter);
                                    SendKeys.SendWait("ू");
                                    break;

                                case "H":
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c + c1 + letter);
                                    SendKeys.SendWait("ी");
                                    break;

                                default:
                                    // The branches below are tried in order, so the first matching
                                    // state wins. This one needs phl and full_letter, with prvk
                                    // not "K" and prvk2 neither "F" nor "K". It erases three
                                    // characters and resends c + c1 + letter1, then letter.
                                    if (prvk != "K" && phl && prvk2 != "F" && full_letter && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }
                                    else if (prvk == "F" && !hl && prvk2 != "F")
                                    {
                                        // With prvk "F" and no half letter pending, two characters
                                        // are erased and c + c1 and letter are sent with ि last.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1);
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (hl)
                                    {
                                        // While hl is set, two characters are erased and c + c1 +
                                        // letter1 is sent with no letter after it.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter1);
                                    }
                                    else if (!half_letter && !full_letter)
                                    {
                                        // When the state shows neither a half nor a full letter,
                                        // the two-character rewrite ends with ि.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else if (prvk2 == "F" && full_letter && prvk != "K" && phl)
                                    {
                                        // Four characters are erased and c + c1 + letter1 is sent.
                                        // The extra backspace then drops the last character of
                                        // letter1 before letter and ि follow.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter1);
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(letter);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        // Fallback: only the last character is replaced, by c + c1
                                        // + letter.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c + c1 + letter);
                                    }
                                    // Whichever branch ran, the shared state now records a full
                                    // letter with no half letter pending.
                                    hl = false;
                                    full_letter = true;
                                    break;
                            }
                        }
                        break;

                    case 'Q':
                        
                        // c is remapped for Q, although the sends below use fixed characters and
                        // read only k, prvk and letter.
                        c = unilShiftltr(ckey, key);
                        // ch6 records whether letter is ड; it is used only to block the ऊ rewrite
                        // just below.
                        if (letter == "ड")
                            ch6 = true;
                        else
                            ch6 = false;
                        // k "M" (unless letter is ड) turns the last character into ऊ, and letter
                        // follows so later rewrites resend ऊ.
                        if (k == "M" && !ch6)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऊ");
                            letter = "ऊ";
                        }
                        else if (k =="F")
                        {
                            // After k "F", फ is sent with ि re-sent after it. The old character is
                            // erased first unless prvk is "K".
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("फ");
                            SendKeys.SendWait("ि");
                            letter = "फ";
                        }
                        else
                        {
                            // Otherwise फ is appended. letter is updated in every branch so later
                            // rewrites resend फ.
                            SendKeys.SendWait("फ");
                            letter = "फ";
                        }
                        
                        break;

                    case 'S':
                        // val is raised when prvk is one of the six listed names and ch4 is clear;
                        // it steers the choice in the next condition away from the ौ branch.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && !ch4)
                            val = true;

                        // key2 is set to आ here; the shifted Z key's S case reads it to choose
                        // between its two signs.
                        key2 = "आ";
                        if (key2 == "आ" && k == "K" && !ch2 && !val)
                        {
                            // With prvk "V" and ch clear, the last character becomes the
                            // independent vowel औ; otherwise it is replaced by the sign ौ.
                            if (k == "K" && prvk == "V" && !ch)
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
                            // After k "OemOpenBrackets" the last character is replaced by ै; in
                            // the else branch ै is appended without erasing.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ै");
                        }
                        else
                        {
                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());
                        }

                        // val is reset here, so the flag raised above affects only this key.
                        val = false;
                        break;
                        
                    case 'W':                            
                        // The same six-name test as the S case sets val, but without the ch4
                        // check; val lets the K branch below append ॅ instead of replacing.
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")

                            val = true;    

                        // With k "K" and prvk "V", the last character becomes ऑ, or the sign ॉ
                        // when letter is ट.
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
                            // With k "Oemcomma", the last character becomes ऍ unless letter is ढ,
                            // in which case the later branches decide.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऍ");
                        }

                        else if (k == "M")
                        {
                            // k "M" replaces the last character with उ followed by ॅ.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("उ");
                            SendKeys.SendWait("ॅ");
                        }

                        else if (k == "OemOpenBrackets")
                        {
                            // After k "OemOpenBrackets", ॅ replaces the last character.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ॅ");
                        }

                        else if ((k == "K") && (val) && (letter != "झ"))
                        {
                            // With k "K" and val set, ॅ is appended without erasing, unless letter
                            // is झ.
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }


                        else if (k == "K" && prvk != "V" && (!ch2))
                        {
                            // With k "K", prvk not "V" and ch2 clear, the last character becomes
                            // ॉ.
                            ckey = 'ॉ';
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(ckey.ToString());
                        }

                        else
                        {
                            // In every other state ॅ is appended.
                            ckey = 'ॅ';
                            SendKeys.SendWait(ckey.ToString());
                        }

                        // val and ch4 are cleared after every shifted W, which ends the ch4 block
                        // set in the F path.
                        val = false;                       

                        ch4 = false;                        
                        break;

                    case '3':
                        // Shift+3 sends र then ु as two separate sends.
                        SendKeys.SendWait("र");
                        SendKeys.SendWait("ु");                        
                        break;

                    case '4':
                        // {ADD} is the SendKeys code for the keypad plus key; a bare "+" would be
                        // read as the Shift modifier.
                        SendKeys.SendWait("{ADD}");
                        break;

                    case '0':
                        
                        // The '0' key sends द, ्, then ध + c1. The following backspace erases the
                        // last character of that final send.
                        if (k != "F")
                        {
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);                            
                            SendKeys.SendWait("{BACKSPACE}");                            
                        }
                        else
                        {
                            
                            // When k is "F", the ि already sent (none after K) is erased first and
                            // re-sent after the cluster, in Unicode order.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);                            
                            SendKeys.SendWait("{BACKSPACE}");                        
                            // ि goes last so it follows the whole cluster.
                            SendKeys.SendWait("ि");
                        }

                        break;
                    case 'A':
                        // Shift+A sends the danda.
                        SendKeys.SendWait("।");
                        break;
                    

                    default:
                        // halfKeys lists sixteen key names. A match sends the shifted letter plus
                        // c1 and sets half_letter and hl.
                        string[] halfKeys = { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };
                        // shiftChar starts as '$' but is assigned on the first pass, since
                        // halfKeys is not empty; code after the loop reads it.
                        char shiftChar = '$';
                        for (int i = 0; i < halfKeys.Length; i++)
                        {
                            // letter, ch7 and phl are set from each pass before the key is
                            // compared, so they are current even when no name matches.
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            // ch7 records whether the shifted character has code value 2341; the े
                            // case and the unshifted default case test it.
                            if(shiftChar == 2341)
                                ch7 = true;
                            else
                                ch7 = false;
                            // phl copies hl before this key changes it, so later branches can tell
                            // whether the key before also left a half letter.
                            if (hl == true)
                                phl = true;
                            else
                                phl = false;

                            // On a match without k "F", shiftChar + c1 is sent and kept in
                            // letter1. c is set to '$' so the '#' checks after the loop cannot
                            // fire for this key.
                            if (key == halfKeys[i] && k!="F")
                            {
                                
                                half_letter = true;
                                                                
                                SendKeys.SendWait(shiftChar + c1);
                                letter1 = shiftChar + c1;                           
                                c = '$';
                                hl = true;                               
                                full_letter = false;

                               

                                // hl was just set true, so this block depends on prvk "F" and phl.
                                // It erases four characters (three when prvk2 is "K"), counting
                                // the shiftChar + c1 just sent, then sends shiftChar + c1 + c2 and
                                // ि.
                                if (prvk == "F" &&  hl && phl)
                                {
                                    if(prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar +  c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(shiftChar + c1 + c2);
                                        SendKeys.SendWait("ि");

                                    }

                                }
                                // The break leaves the for loop at the first matching name.
                                break;
                            }


                            else if (key == halfKeys[i] && k == "F" && hl)
                            { 
                                // With k "F" and hl already set, c2 is added to the half letter.
                                // No break follows, but the names in halfKeys are distinct, so no
                                // later index matches.
                                half_letter = true;
                               
                                SendKeys.SendWait(shiftChar + c1 + c2);
                                letter1 = shiftChar + c1 + c2;
                               
                                c = '$';
                                hl = true;                               
                                full_letter = false;
                            }

                        }
                        // Reached whether or not a name matched. This block handles k "F" with no
                        // half letter pending: the new letter is sent and ि re-sent after it, and
                        // the earlier ि is erased unless prvk is "K".
                        if(k=="F" && key != "OemOpenBrackets" && key!="K" && !hl)
                        {
                            // The checks that follow are skipped when key is "Oem6".
                            if (key == "Oem6")                            
                            {
                                // Oem6 sends shiftChar + c1 + व as one cluster before ि.
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar + c1 + "व");
                                SendKeys.SendWait("ि");                               

                            }

                            else if (shiftChar == 2333)
                            {
                                // For a character with code value 2333, only the bare letter and ि
                                // are sent, and hl is cleared.
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait("ि");                               
                                // ch4 blocks the val flag in the shifted S branch and the
                                // OemPeriod test in the ा branch. The ा and shifted W branches
                                // clear it.
                                ch4 = true;
                                hl = false;
                            }
                            else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                            {
                                // Keys other than V, B, M, N and Oemcomma get c1 and c2 appended,
                                // are saved in letter1 and set hl, so the next key treats them as
                                // a half letter.
                                if (prvk != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar + c1 + c2);                                    
                                    SendKeys.SendWait("ि");
                                    letter1 = shiftChar + c1 + c2;
                                }
                                else
                                {
                                    SendKeys.SendWait(shiftChar + c1 + c2);
                                    letter1 = shiftChar + c1 + c2;
                                }
                                hl = true;
                            }
                            else
                            {
                                // The five excluded keys send the bare letter then ि. Only prvk
                                // "K" skips the backspace.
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
                            // On this path c still holds what an earlier call left, since the loop
                            // sets it only on a match. Only '#' enters these blocks, which remap c
                            // from the current key.
                            if (c == '#' && k=="F")
                            {

                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                if (key == "OemOpenBrackets")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    // Sends c + c1 + ष + c1 + c2 with ि after, and sets ch5, which
                                    // changes how the next ा is handled.
                                    SendKeys.SendWait(c + c1 + "ष" + c1 + c2);
                                    SendKeys.SendWait("ि");
                                    ch5 = true;
                                }
                                // Key K builds c + c1 + ञ and puts ि after it.
                                if (key == "K")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c + c1 + "ञ");
                                    SendKeys.SendWait("ि");
                                }

                            }


                            // Without k "F", key picks what is joined to c.
                            if (c == '#' && k != "F")
                            {

                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();

                                switch(key)
                                {
                                    case "f":
                                        // Case "f" sends only c + c1.
                                        SendKeys.SendWait(c + c1);
                                        break;
                                    case "8":
                                        // Case "8" sends c1 then ध, without c.
                                        SendKeys.SendWait(c1 + "ध");
                                        break;                                   
                                    case "9":
                                        SendKeys.SendWait(c + c1 + "र");
                                        break;
                                    case "OemOpenBrackets":
                                    SendKeys.SendWait(c + c1 + "ष" + c1);
                                    // ch5 is set for the ष cluster, so a following ा with k
                                    // "OemOpenBrackets" takes its own branch.
                                    ch5 = true;
                                    break;
                                    case "Oem6":
                                    SendKeys.SendWait(c + c1 + "व");
                                    break;
                                    case "J":
                                    SendKeys.SendWait(c + c1 + "र");
                                    // After the र cluster, hl is cleared so the next key does not
                                    // see a pending half letter.
                                    hl = false;
                                    break;
                                    case "K":
                                    SendKeys.SendWait(c + c1 + "ञ");
                                    // ch2 is set after the ञ cluster. The ा, ी, ु, ू and ि cases
                                    // then skip their joinltr branch once and clear it.
                                    ch2 = true;
                                    hl = false;
                                    break;
                                    case "Oem1":
                                    // Case "Oem1" sends c followed directly by ू.
                                    SendKeys.SendWait(c + "ू");
                                    break;
                                    case "Oem5":
                                    SendKeys.SendWait(c + c1 + "य");
                                    break;
                                    default:
                                    // ch and ch1 record whether c has code value 2335 or 2338. ch
                                    // blocks the V-based rewrites in the ा, shifted S and े paths,
                                    // and ch1 blocks the Oemcomma rewrite in the े case.
                                    if (c == 2335)
                                        ch = true;
                                    else
                                        ch = false;

                                    if (c == 2338)
                                        ch1 = true;
                                    else
                                        ch1 = false;

                                    // The letter is sent first. If prvk is "F" with hl set, the
                                    // block below rewrites the text around it.
                                    SendKeys.SendWait(c.ToString());

                                    if (prvk == "F" && hl)
                                    {

                                        // Five characters are erased (three when prvk2 is "K").
                                        // letter1 is resent with its last character dropped, then
                                        // c and ि follow.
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
                                            SendKeys.SendWait(letter1);
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString());
                                            SendKeys.SendWait("ि");
                                        }

                                    }

                                    // Any other shifted letter leaves a full letter with no
                                    // pending half letter.
                                    hl = false;
                                    full_letter = true;
                                    break;
                                }
                                
                            }


                            // half_letter is cleared whenever the k "F" block above is skipped.
                            half_letter = false;

                        }
                        
                        break;


                   

                }
            }


            

            else
            {
                
                // half_letter is cleared up front, so in this path the tests of !half_letter hold
                // unless the consonant case has set it.
                c = uniltr(ckey, key);
                half_letter = false;
                switch (c)
                {
                    case 'ा':
                        // After k "K" with ch2 clear, ा is handed to joinltr with c and k.
                        if (k == "K" && !ch2)
                        {

                            joinltr(c, k);

                        }

                        else if (prvk == "F" && !hl && !ch5)
                        {
                            // prvk "F" with no half letter pending and ch5 clear also goes through
                            // joinltr.
                            joinltr(c, k);
                        }

                        else if (k == "V" && !ch)
                        {                            
                            // After k "V" (ch clear), the last character becomes आ. key2 is set so
                            // a following े can turn it into ओ.
                            key2 = "आ";
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("आ");                           

                        }

                        else if (((k == "OemOpenBrackets" && !ch5) || k=="Oem7" || k=="OemQuestion" || k=="H" || k=="F") || ((!half_letter && hl) || (k=="OemPeriod" && !ch4)))
                        {

                            // When prvk2 is "F", phl is set and full_letter is clear, three
                            // characters are erased and only ि is sent back.
                            if(prvk2 == "F" && !full_letter && phl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ि");
                            }
                            else if(prvk == "F" && !half_letter && !ch5)
                            {
                                // With prvk "F", letter is resent with ि after erasing three
                                // characters when prvk2 is "K", or four otherwise.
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
                                // Otherwise this ा press only erases one character and sends no
                                // sign.
                                half_letter = false;
                                SendKeys.SendWait("{BACKSPACE}");
                            }
                            
                        }

                        else if (k == "OemOpenBrackets" && ch5)
                        {
                            // After the ष cluster (ch5), prvk "F" erases three characters and
                            // resends ि; otherwise one character is erased.
                            if(prvk == "F")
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
                        // ch2 is cleared so that only the sign right after the ञ cluster skips
                        // joinltr.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;

                    // ी, ु and ू follow one pattern: joinltr after k "K" with ch2 clear,
                    // one-character replacement after "OemOpenBrackets", otherwise appended. Each
                    // clears ch2.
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

                    case 'ि':
                        // ि follows the same joinltr rule, and both other branches append it.
                        // Unlike the other signs, it also clears hl.
                        if (k == "K" && !ch2)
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
                    case 'ं':
                        
                        // val is raised from prvk2 here, not prvk; in the W branch it keeps ा from
                        // being inserted before ँ.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 =="OemOpenBrackets" || prvk2=="Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")

                            val = true;

                        // After k "W" with prvk2 "V", the last character becomes ँ. After prvk "K"
                        // it becomes ा + ँ when letter is ट, or आ + ँ otherwise.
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
                            // After k "W" otherwise (ch3 clear), ँ is used. With prvk "K" and ch2
                            // and val clear, the last character becomes ा followed by ँ.
                            c = 'ँ';
                            if (prvk == "K" && !ch2 && !val)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ा");
                                SendKeys.SendWait(c.ToString());
                            }

                            else if (k == "OemOpenBrackets")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                            else if (prvk == "Oemcomma" && letter!="ढ")
                            {
                                // With prvk "Oemcomma" and letter not ढ, the last character
                                // becomes ए + ँ.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ए");
                                SendKeys.SendWait("ँ");
                            }                           

                            else
                            {                                
                                // In any other case the last character is replaced by ँ.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                            }
                            
                        }

                        else if (k == "OemOpenBrackets")
                        {
                            // After k "OemOpenBrackets", ं replaces the last character; otherwise
                            // it is appended.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ं");
                        }

                        else
                        {
                            c = 'ं';
                            SendKeys.SendWait(c.ToString());
                        }
                     
                        // ch2, ch3 and val are cleared after every ं key.
                        ch2 = false;
                        ch3 = false;
                        
                        val = false;
                        break;
                    case 'े':

                        // val is raised as in the shifted S case, again blocked by ch4.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && !ch4)

                            val = true;

                        // After k "Oemcomma" with ch1 clear, the last character becomes ऐ.
                        if ((k == "Oemcomma") && (k != "K") && (!ch1))
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऐ");
                            
                        }

                        else if (k == "K" && (!ch2) && val)
                        {
                            // With k "K" and val set: after prvk "K", ो replaces the last
                            // character; otherwise े is appended.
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

                        else if (k != "Oemcomma" && k == "K" && !ch2)
                        {
                            // When key2 is आ from the V path, with prvk "V" and ch clear, the last
                            // character becomes ओ.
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
                                // Otherwise after k "K", ो replaces the last character.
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
                        // key2 is cleared so the आ to ओ rewrite can happen only once.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;

                        val = false;
                        break;
                    // Without k "F", these four consonants are sent as c + c1 with half_letter
                    // set. Every branch ends with hl set and c + c1 + c2 in letter1.
                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        
                        key2 = "";

                        if (k != "F")
                        {
                            // After prvk "F" with a pending half letter, the half letter and ि
                            // sequence is rebuilt around c.
                            if (prvk == "F" && k!="K" && hl)
                            {
                                // hl is true here, so phl is set true.
                                if (hl)
                                    phl = true;
                                else
                                    phl = false;

                                    half_letter = false;
                                        full_letter = false;

                                // For these four key names, four characters are erased and
                                // prv_hf_letter is resent with its last character dropped, then c
                                // + c1 + c2 and ि.
                                if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
                                {
                                    
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(prv_hf_letter);
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c + c1 +c2);
                                    SendKeys.SendWait("ि");
                                }

                                else
                                {
                                    // Otherwise two characters are erased before c + c1 + c2 and
                                    // ि, unless prvk2 is "K", in which case nothing is erased.
                                    if (prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");

                                        SendKeys.SendWait(c + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                    else
                                    {
                                        SendKeys.SendWait(c + c1 + c2);
                                        SendKeys.SendWait("ि");
                                    }
                                }

                            }
                            else
                            {
                                // With no pending half letter, the consonant is sent as c + c1 and
                                // marked as a half letter.
                                half_letter = true;
                                full_letter = false;
                                
                                letter = c.ToString();

                                SendKeys.SendWait(c + c1);
                                
                            }
                        }

                       else if (k == "F" && prvk != "F")
                        {
                          // With k "F" and prvk not "F", c + c1 + c2 is sent with no ि after it.
                          letter = c.ToString();

                          SendKeys.SendWait(c + c1 + c2);
                        }

                        else
                        {                           

                            // With k "F" after prvk "F", ि follows c + c1 + c2.
                            letter = c.ToString();

                            SendKeys.SendWait(c + c1 + c2);
                            SendKeys.SendWait("ि");
                        }
                          
                        
                        // hl and letter1 are set for every consonant in this group, so the next
                        // key sees a pending half letter built from c.
                        hl = true;
                       
                        letter1 = c + c1 + c2;
                        
                        break;

                    case '्':
                        // key2 is cleared. k "K", or prvk "F" with full_letter set, hands the raw
                        // ckey and key to joinltr.
                        key2 = "";
                        if (k == "K")
                        {
                            joinltr(ckey, key);
                        }

                        else if (prvk == "F" && full_letter)
                        {
                            joinltr(ckey, key);
                        }

                        else if (prvk2 == "F" && k != "H" && phl) {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);                                                        
                            SendKeys.SendWait(c + "र");
                            SendKeys.SendWait("ि");

                        }

                        else if (k == "H")
                        {
                            // With k "H", two characters are erased and letter + c + र is sent
                            // with ी.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter + c + "र");
                            SendKeys.SendWait("ी");
                        }

                        else                          
                            SendKeys.SendWait(c + "र");

                        break;

                    // This key sends त then c1 + र, rather than c. With k "F", ि follows, and the
                    // old one is erased unless prvk is "K".
                    case 'ञ':
                        
                        if (k != "F")
                        {
                            // hl is cleared only when k is not "F".
                            hl = false;
                            SendKeys.SendWait("त");
                            SendKeys.SendWait(c1 + "र");
                        }
                        else if(prvk=="K")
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

                    case '़':
                        // After prvk "F", two characters are erased and letter, the nukta and ि
                        // are resent, so ि stays last.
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
                        // Any other character is stored in letter and sent at once. The blocks
                        // below only move ि after it.
                        key2 = "";
                        
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());


                        // With k "F" and no half letter, the new letter and the earlier ि are
                        // erased: one backspace after prvk "K", two otherwise. The letter is then
                        // resent with ि.
                        if(k=="F" && !half_letter)
                        {
                            if (!hl && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (!hl && prvk != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (!full_letter && !hl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");

                            }
                            
                        }
                        else if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
                        {

                            // Four characters are erased, or five unless prvk2 is "K". letter1 is
                            // resent minus its last character, then c and ि.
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

                          else if(prvk=="F" && hl && !ch7)
                          {
                              
                              // The same rewrite when the key is not one of the four names and ch7
                              // is clear: five backspaces, or four when prvk2 is "K".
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

                        // Every default key leaves full_letter set. phl keeps this call's hl
                        // before hl is cleared.
                        full_letter=true;
                        ch = false;
                        
                        if (hl)
                            phl = true;
                        else
                            phl = false;
                        hl = false;
                        break;

                }
                // ch1 is cleared after every unshifted key, so a value set on the shifted path
                // affects only the next unshifted key.
                ch1 = false;
            }

        }

    }
}
