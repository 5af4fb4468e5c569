/*
 * Turns one keystroke into Devanagari output typed into whatever window has focus, through
 * SendKeys.SendWait, often first sending {BACKSPACE} to take back characters already typed and
 * then retyping them joined with a sign or another letter. When isDownShift is set, the method
 * switches on ckey itself; otherwise it first maps the key through uniltr and switches on the
 * returned character, handing some cases to joinltr. Its decisions read fields it never assigns,
 * such as k, prvk and prvk2, together with fields it both reads and rewrites, such as letter,
 * letter1, c, hl, phl, half_letter, full_letter, val, key2 and the ch flags. Those rewritten
 * fields describe what this key produced, so calls must arrive one per keystroke in typing order,
 * and each backspace count is right only while the fields match the text actually on screen.
 */
using System;
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {
        
        /// <summary>
        /// ckey drives the shifted switch and is also passed on to unilShiftltr, uniltr and
        /// joinltr; key is the key-name string compared against values such as "Oem7" or
        /// "OemOpenBrackets". Several branches reuse ckey as a scratch char to hold a sign before
        /// sending it; a char parameter is passed by value, so the caller's value does not change.
        /// </summary>
        public void outlookXP(Char ckey, string key)
        {
            // The two arms share the fields but differ in what they match: here the raw ckey is
            // matched, while the unshifted arm matches the character uniltr returns. ch1 is
            // cleared only at the end of the unshifted arm, so a ch1 raised by a shifted key
            // survives until the next unshifted key.
            if (isDownShift)
            {
                switch (ckey)
                {
                    case 'Q':
                        // c is recomputed here even though this case sends only fixed characters;
                        // the new value simply stays in the field.
                        c = unilShiftltr(ckey, key);
                        // ch6 is taken from letter before this case rewrites it, so it records
                        // whether the letter before was "ड"; only when it was not does k "M" lead
                        // to ऊ.
                        if (letter == "ड")ch6 = true; else ch6 = false;
                        // With k "M" one character is erased and replaced by ऊ; with k "F" the
                        // consonant is rebuilt around ि; otherwise फ is appended. Every arm leaves
                        // letter holding the main character it sent.
                        if (k == "M" && !ch6)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऊ");
                            letter = "ऊ";
                        }
                        else if (k =="F")
                        {
                            // Unicode stores ि after its consonant even though it is drawn to the
                            // left. On the k == "F" paths the character before is therefore
                            // erased (none after K), the consonant is sent, and ि is sent again.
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
                        
                        if((prvk=="F" ||prvk=="H" ||prvk=="OemOpenBrackets" ||prvk=="Oem7"|| prvk=="OemPeriod" ||prvk=="OemQuestion")&&!ch4)val =true;
                        // key2 is set before the test, so its check below always passes; the value
                        // also stays for later keys, where the Shift+Z S arm and the unshifted े
                        // case read it.
                        key2 = "आ";
                        if (key2 == "आ" && k == "K" && !ch2 && !val)
                        {
                            if (k == "K" && prvk == "V" && !ch)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("औ");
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
                            SendKeys.SendWait("ै");
                        }
                        else
                        {
                            ckey = '\u0948';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // Clearing val here keeps it from steering the next key; the W, े, ं and
                        // Shift+Z S paths also clear it after use.
                        val = false;
                        break;
                    case 'Z':
                        // For Shift+Z, c becomes the first part of a cluster: most arms below
                        // erase some characters and resend c, c1 and letter (or letter1) together,
                        // then add back the sign that k calls for, K giving ा, Q ु, W ू, H ी and S
                        // one of ो, ौ, े, ै. The B arm is a plain swap to ई.
                        c = unilShiftltr(ckey, key);
                        if (k == "B")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ई");
                        }
                        else if (k == "K")
                        {

                            // Under k "K": after prvk "K" two characters go and ा is re-added;
                            // after one of the six key names only one goes and no ा is added,
                            // unless prvk2 is "F", in which case two go and ि is re-added; with
                            // ch2 raised nothing is erased; otherwise two go and ा returns.
                            if (prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait("ा");//conjunct letter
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
                                SendKeys.SendWait("ा");//conjunct letter
                            }
                        }
                        else if (k == "S")
                        {
                            // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                            val = key2 == "आ";
                            // Four signs come from two tests: prvk "K" picks ो or ौ, anything else
                            // picks े or ै, and a raised val picks the second of each pair. Inside
                            // every pair, a prvk2 among the six key names means four characters
                            // are erased instead of two. Example: prvk "H", val true, prvk2 "F"
                            // gives four backspaces, then c + c1 + letter, then ै.
                            if (prvk == "K")
                            {
                                if (!val)
                                {
                                    if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ो");//conjunct letter
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ो");//conjunct letter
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
                                        SendKeys.SendWait("ौ");//conjunct letter
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ौ");//conjunct letter
                                    }
                                }
                            }
                            else
                            { if (!val)
                                {
                                    if(prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
                                    {
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait("े");//conjunct letter
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("े");//conjunct letter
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
                                        SendKeys.SendWait("ै");//conjunct letter
                                    }
                                    else
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ै");//conjunct letter
                                    }
                                } 
                            }
                            // val is cleared so the value derived from key2 does not carry into
                            // the next key.
                            val=false;
                        }
                        else if (k == "Q")
                        {
                            // After फ only one character is erased (two, and ि is sent again,
                            // after F) and no ु is added; every other letter loses two characters
                            // and gets ु.
                            if (letter != "फ")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait("ु");//conjunct letter
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                if (prvk == "F") SendKeys.SendWait("ि");
                            }
                        }
                        else if (k == "W")
                        {
                            // ू is re-added after two characters are erased, with no test on prvk.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(c.ToString() + c1 + letter);
                            SendKeys.SendWait("ू");
                        }
                        else if (k == "H")
                        {
                            // Inside the k == "H" arm this test holds, so the first arm runs: two
                            // characters are erased, c, c1 and letter are sent and ी is re-added.
                            if (k != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait("ी");//conjunct letter
                            }
                            else
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                                SendKeys.SendWait("ी");//conjunct letter
                            }
                        }
                        else {
                            // Tests run in order and the first match wins. Example: prvk "J", phl
                            // true, prvk2 "D", full_letter true: three characters are erased, c +
                            // c1 + letter1 is sent, then letter. With hl raised and the first two
                            // tests failing, only two are erased and c + c1 + letter1 closes the
                            // cluster without a sign.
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
                                // This arm erases four characters, sends c + c1 + letter1, takes
                                // back its last character with one more backspace, then sends
                                // letter and ि.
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
                                // The fallback erases only one character before sending c + c1 +
                                // letter.
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString() + c1 + letter);
                            } 
                            // After any arm here no half form is pending: hl is cleared and
                            // full_letter raised, which the unshifted default and ा cases read
                            // next.
                            hl = false;
                            full_letter = true;
                        }
                        break;
                    case 'W':
                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")val =true;
                        if (k == "K" && prvk == "V")
                        {
                            if (letter != "ट") 
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ऑ");
                            }
                            else
                            {
                                ckey = '\u0949';
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(ckey.ToString());
                            }
                        }
                        else if (k == "Oemcomma" && letter!="ढ")
                        {
                            // The next three arms each erase one character and swap in another
                            // form: Oemcomma (when letter is not "ढ") gives ऍ, M gives उ followed
                            // by ॅ, OemOpenBrackets gives ॅ alone.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऍ");
                        }
                        else if (k=="M")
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
                        else if (k == "K" && val && letter !="झ")
                        {
                            ckey = '\u0945';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else if (k == "K" && prvk != "V" && !ch2)
                        {
                            ckey = '\u0949';
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(ckey.ToString());
                        }
                        else
                        {
                            ckey = '\u0945';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // ch4 stays raised until this case or the unshifted ा case clears it;
                        // meanwhile the S and े cases will not raise val and the unshifted ा case
                        // treats OemPeriod differently.
                        val = false;
                        ch4 = false;
                        break;
                    // Shift+3 always sends र then ु and changes no field.
                    case '3':
                        SendKeys.SendWait("र");
                        SendKeys.SendWait("ु");
                        break;
                    case '4':
                        // {ADD} is the SendKeys code for the keypad plus key.
                        SendKeys.SendWait("{ADD}");
                        break;
                    case '0':
                        // When k is not "F" the sequence is द, the ् sign, then "ध" + c1, and a
                        // backspace right after erases the final character typed.
                        if (k != "F")
                        {
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                        }
                        else
                        {
                            // When k is "F", the character before is erased first (none after K)
                            // and ि is added at the end.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");
                        }
                        break;
                    case 'A':
                        // Shift+A sends । and leaves every field as it is.
                        SendKeys.SendWait("।");
                        break;
                    default:
                        string[] halfKeys;
                        char shiftChar;
                        // Keys in this list are first typed as a half form, shiftChar followed by
                        // c1.
                        halfKeys = new string[] { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C","OemQuestion" };
                        // '$' is only a starting value; the loop always overwrites shiftChar
                        // because halfKeys is never empty.
                        shiftChar = '$';
                        for (int i = 0; i < halfKeys.Length; i++)
                        {
                            
                            shiftChar = unilShiftltr(ckey, key);
                            letter = shiftChar.ToString();
                            if (shiftChar == '\u0925')ch7 = true; else ch7 = false;
                            if (hl)phl = true;else phl=false;
                            // A matching key with k not "F" sends the half form shiftChar + c1 and
                            // records it in letter1. c becomes '$' so the '#' tests after the loop
                            // fail, and since k is not "F" control falls to the closing
                            // half_letter = false, leaving hl raised and full_letter clear as the
                            // marks of the pending half form.
                            if (key == halfKeys[i] && k != "F")
                            {
                                    half_letter = true;
                                    SendKeys.SendWait(shiftChar.ToString() + c1);
                                    letter1 = shiftChar.ToString() + c1;
                                    c = '$';
                                    hl = true;
                                    full_letter = false;
                                    // hl was just raised, so this test amounts to prvk "F" with
                                    // phl raised, meaning a half form was already pending. The
                                    // half form just typed is taken back with earlier text, four
                                    // characters (three after prvk2 "K"), and shiftChar + c1 + c2
                                    // is sent followed by ि.
                                    if (prvk == "F" && hl && phl)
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
                            else if (key == halfKeys[i] && k == "F" && hl)
                            {
                                // There is no break here. Because the entries in halfKeys are
                                // distinct, no later entry can match the same key.
                                half_letter = true;
                                // With k "F" and hl already raised, the half form is sent with c2
                                // added and nothing erased; letter1 stores the same three-part
                                // text.
                                SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
                                letter1 = shiftChar.ToString() + c1 + c2;
                                c = '$';
                                hl = true;
                                full_letter = false;
                            }
                        }
                        // A half-form key typed with k "F" and hl clear matches neither loop arm,
                        // so it lands here along with every non-list key under k "F";
                        // OemOpenBrackets and K are excluded and go to the else branch instead.
                        if (k == "F" && key!="OemOpenBrackets"&&key!="K" && !hl)
                        {
                            // For Oem6 one character is erased (none after prvk "K") and shiftChar
                            // + c1 + व is sent followed by ि.
                            if (key == "Oem6")
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString() + c1 + "व");
                                SendKeys.SendWait("ि");
                            }
                            else if (shiftChar == '\u091D')
                            {
                                if (prvk != "K")
                                    SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(shiftChar.ToString());
                                SendKeys.SendWait("ि");
                                ch4 = true;
                                hl = false;
                            }
                            else if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                            {
                                // Keys other than V, B, M, N and Oemcomma become the three-part
                                // shiftChar + c1 + c2 with hl raised; after prvk "K" nothing is
                                // erased and no ि follows, otherwise one character is erased first
                                // and ि is added.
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
                                // V, B, M, N and Oemcomma are sent as full letters with ि, erasing
                                // one character first unless prvk is "K".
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
                            // These two arms run only when c already held '#' when this call
                            // began, since the half-form paths above overwrite it with '$'; each
                            // first replaces c with unilShiftltr's result. They split on k, so at
                            // most one runs.
                            if (c == '#' && k == "F")
                            {
                                
                                c = unilShiftltr(ckey, key);
                                letter = c.ToString();
                                // OemOpenBrackets under k "F" sends c + c1 + ष + c1 + c2 and ि,
                                // erasing one character first unless prvk is "K"; ch5 is raised,
                                // which later turns the unshifted ा case toward its ch5 arm.
                                if (key == "OemOpenBrackets")
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + "ष" + c1 + c2);
                                    SendKeys.SendWait("ि");
                                    ch5 = true;
                                }
                                // K under k "F" sends c + c1 + ञ and ि with the same one-character
                                // erase rule.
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
                                // key is matched by exact string, so case matters: "f" here
                                // differs from the "F" tested elsewhere. Each arm sends a fixed
                                // cluster built on c and c1; "8" sends c1 + ध with no c, and Oem1
                                // sends c followed by ू with no c1.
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
                                    // J and K both clear hl; K also raises ch2, which keeps the
                                    // next vowel sign from going through joinltr and blocks the K
                                    // arms of the S and W cases.
                                    case "J":
                                        SendKeys.SendWait(c.ToString() + c1 + "र");
                                        hl = false;
                                        break;
                                    case "K":
                                        SendKeys.SendWait(c.ToString() + c1 + "ञ");
                                        ch2 = true;
                                        hl = false;
                                        break;
                                    case "Oem1":
                                        SendKeys.SendWait(c + "ू");
                                        break;
                                    case "Oem5":
                                        SendKeys.SendWait(c.ToString() + c1 + "य");
                                        break;
                                    default:
                                        if (c == '\u091F')ch = true;
                                        else ch = false;
                                        if (c == '\u0922')ch1 = true;else ch1 = false;
                                        SendKeys.SendWait(c.ToString());
                                        // After prvk "F" with a half form pending, the text just
                                        // typed and the half form are taken back: five characters
                                        // (four after prvk2 "K") are erased, letter1 is resent,
                                        // its last character erased, and c plus ि sent. Example:
                                        // with a three-character letter1, the screen ends with its
                                        // first two characters, then c, then ि.
                                        if (prvk == "F" && hl)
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
                                        // The key closes the cluster: hl is cleared and
                                        // full_letter raised.
                                        hl = false;
                                        full_letter = true;
                                        break;
                                }
                            }
                            
                            // Every path through this else ends with half_letter clear, including
                            // both half-form paths from the loop.
                            half_letter = false;
                        }
                        break;
                }
            }
            else
            {
                // half_letter is cleared before the switch, so every case below reads it as false
                // until the consonant case sets it; a test such as !half_letter && hl reduces to
                // hl.
                c = uniltr(ckey, key);
                half_letter = false;
                switch (c)
                {
                    case '\u093E'://ा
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
                            SendKeys.SendWait('\u0906'.ToString());
                        }
                        else
                        {
                            // After the listed key names (OemOpenBrackets only with ch5 clear,
                            // OemPeriod only with ch4 clear) or a pending half form, ा itself is
                            // not sent: one character is erased, or, after prvk "F", the text is
                            // rebuilt with letter and ि. Example: prvk "F", hl raised, prvk2 "D",
                            // ch5 clear, k "H": four characters are erased, then letter and ि are
                            // sent.
                            if ((k == "OemOpenBrackets" && !ch5) || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (!half_letter && hl) || (k == "OemPeriod" && !ch4))
                            {
                                if (prvk2 == "F" && !full_letter && phl)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("ि");
                                }
                                else if (prvk == "F" && !half_letter && !ch5)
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
                            else if(k == "OemOpenBrackets" && ch5)
                                {
                                    // With k "OemOpenBrackets" and ch5 raised, prvk "F" erases
                                    // three characters and sends ि, otherwise one character is
                                    // erased; ा is not sent in either arm. Any other k appends ा.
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
                        }
                        // ch2 clears here, so it affects only the vowel key right after the
                        // Shift+K cluster that raised it.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;
                        break;
                    // ी, ु and ू share one shape: joinltr for k "K" with ch2 clear, a
                    // one-character swap after OemOpenBrackets, otherwise the sign is appended;
                    // each clears ch2.
                    case '\u0940'://ी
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
                    case '\u0941'://ु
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
                    case '\u0942'://ू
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
                    // ि also goes to joinltr for k "K"; after prvk "F" it is sent as the literal
                    // ि, else as c. hl is cleared so no half form stays pending after it.
                    case '\u093F'://ि
                        if (k == "K" && !ch2)
                        {
                            joinltr(c, k);
                        }
                        else if(prvk=="F")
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
                    case '\u0902'://ं
                        // Unlike the S, े and W cases, val here looks at prvk2 rather than prvk
                        // and ignores ch4.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion")val = true;
                        if (k == "W" && prvk2 =="V" && !ch2)
                        {
                            if (prvk != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ँ");
                            }
                            else if (letter == "ट")
                            {
                                c = '\u0901';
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
                            c = '\u0901';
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
                            else if (prvk== "Oemcomma" && letter!="ढ")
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
                            c = '\u0902';
                            SendKeys.SendWait(c.ToString());
                        }
                        // ch2, ch3 and val are all cleared, so none of them carries past this key.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;
                    case 'े':            
                        // val follows the same six key names and ch4 rule as the Shift+S case.
                        if((prvk=="F" ||prvk=="H" ||prvk=="OemOpenBrackets" ||prvk=="Oem7"|| prvk=="OemPeriod" ||prvk=="OemQuestion")&&!ch4)val =true;
                        if (k == "Oemcomma" && k != "K" && !ch1)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait('\u0910'.ToString());
                        }
                        else if (k == "K" && !ch2 && val)
                        {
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
                        else if (k != "Oemcomma" && k == "K" && !ch2)
                        {
                            if (key2 == "आ" && prvk == "V" && !ch)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait('\u0913'.ToString());
                            }
                            else if (prvk2 == "F" && ch7 && phl)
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
                            SendKeys.SendWait("े");
                        }
                        else
                        {
                            c = '\u0947';
                            SendKeys.SendWait(c.ToString());
                        }
                        // key2, ch1, ch2 and val are cleared so the आ marker and these flags end
                        // with this sign.
                        key2 = "";
                        ch1 = false;
                        ch2 = false;
                        val = false;
                        break;

                    case '\u0916':
                    case '\u0923':
                    case '\u0927':
                    case '\u0936':
                        // These four characters clear key2 and start a cluster: on every path hl
                        // is raised and letter1 is set to c + c1 + c2, including the path that
                        // sends only the half form c + c1.
                        key2 = "";
                        if (k != "F")
                        {
                            // After prvk "F" with a half form pending (and k not "K"), the earlier
                            // text is rebuilt with c + c1 + c2 and ि; phl becomes true since hl is
                            // raised here, and half_letter and full_letter are both cleared.
                            if (prvk == "F" && k !="K" && hl)
                            {
                                if (hl)phl = true; else phl = false;
                                half_letter = false;
                                full_letter = false;
                                // For the four key names, four characters are erased and
                                // prv_hf_letter is sent before the new three-part cluster and ि;
                                // otherwise two are erased, or none after prvk2 "K".
                                if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k== "OemOpenBrackets") && prvk == "F" && hl)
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
                                // Otherwise the key starts a half form: c + c1 is sent,
                                // half_letter raised and full_letter cleared, which the Shift+Z
                                // fallback arms read.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);
                            }
                        }
                        else if (k == "F" && prvk != "F")
                        {
                            // Under k "F", c + c1 + c2 is sent without ि when prvk is not "F" and
                            // with ि when it is.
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

                    // ्: k "K", or prvk "F" with full_letter, hands ckey and key to joinltr, the
                    // raw inputs rather than the c and k the vowel cases pass.
                    case '्':
                        key2 = "";
                        if (k == "K")
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk == "F" && full_letter)
                        {
                            joinltr(ckey, key);
                        }
                        else if (prvk2 == "F" && k!="H"&& phl)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter);
                            SendKeys.SendWait(c.ToString() + '\u0930');
                            SendKeys.SendWait("ि");
                        }
                        else if (k == "H")
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait(letter + c.ToString()+"र");
                            SendKeys.SendWait("ी");
                        }
                        else
                            SendKeys.SendWait(c.ToString() + '\u0930');
                        break;
                    case '\u091E':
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
                        // After prvk "F" two characters are erased and letter and c are sent
                        // before ि, so c comes ahead of ि rather than after it.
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
                        // Any other character is a full letter: key2 is cleared, letter records c
                        // and c is sent at once, so the backspace counts below include it.
                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());
                        // Under k "F" without hl, the c just sent is rebuilt as c and ि: one
                        // character is erased after prvk "K", two otherwise, and full_letter is
                        // raised; both prvk2 arms act alike. half_letter is false here, so the
                        // first test reduces to k == "F".
                        if (k == "F" && !half_letter)
                        {
                            if (!hl && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else if (!hl &&  prvk!= "K")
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
                            else if (!full_letter && !hl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                            }
                        }
                        else if ((k =="Oem7" || k ==  "OemPeriod" || k ==  "OemQuestion"|| k== "OemOpenBrackets") && prvk == "F" && hl)
                        {
                            // After one of these four key names and a half form, five characters
                            // (four after K) are erased, letter1 is resent with its last character
                            // trimmed, and c and ि follow.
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
                        else if (prvk == "F" && hl && !ch7)
                        {
                            // After prvk "F" with a half form pending and ch7 clear, two
                            // characters are erased and c and ि are sent.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("{BACKSPACE}");

                            SendKeys.SendWait(c.ToString());
                            SendKeys.SendWait("ि");

                        }

                        // Whatever arm ran, the key finishes a letter: full_letter is raised, ch
                        // cleared, phl keeps whether a half form was pending, and hl is cleared
                        // for the next key.
                        full_letter = true;
                        ch = false;
                        if(hl)phl = true;else phl = false;
                        hl = false;
                        break;
                }
                ch1 = false;
            }
        }

     
    }
}
