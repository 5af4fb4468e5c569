/*
 * Turns one key press into Devanagari text typed into the focused window with SendKeys.SendWait.
 * word2007 splits first on isDownShift and then on the key, and edits what is already on screen:
 * many paths send several {BACKSPACE} presses to take back earlier output, then retype a cluster
 * with a trailing sign such as 'ि'. Each decision rests on fields shared across calls: k, prvk and
 * prvk2 compared with key names; letter and letter1 holding the last letter or cluster sent; key2;
 * and flags such as hl, phl, half_letter, full_letter, val and ch through ch7, which one key sets
 * and a later key reads. Characters come from unilShiftltr and uniltr, and some signs go through
 * joinltr. Because one key sets a field and the next reads it, the order of those steps and the
 * number of backspaces must stay in step with what the earlier keys typed.
 */
using System.Windows.Forms;

namespace CaldaLia
{
    partial class hinditypingtool
    {
        /// <summary>
        /// Handles one key press and returns nothing. In the shifted branch ckey picks the case,
        /// and key, a key name such as "Oem6" or "OemOpenBrackets", picks the half-letter and
        /// conjunct handling. In the unshifted branch the switch runs on the character uniltr
        /// returns for the pair. Output goes to the focused window through SendKeys.SendWait, and
        /// the fields set here steer the next call.
        /// </summary>
        public   void word2007(char ckey,string key)
        {

            // isDownShift is read once. Both branches then compare k, prvk and prvk2 with key
            // names and react to flags left by earlier keys.
            if (isDownShift)
            {

                switch (ckey)
                {
                    #region   '0'
                    // Sends 'द', '्' and then 'ध' with c1 as separate SendWait calls, and one
                    // backspace takes back the last character typed. Both branches share these
                    // four steps and differ only in the press before them and the 'ि' after them.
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
                            // When k is "F", one extra press first removes the character before
                            // the caret (none after K). 'ि' is sent after the rebuilt cluster
                            // because Unicode stores the short-i sign after its consonant, even
                            // though it is drawn to the left.
                            if (prvk != "K")
                                SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("द");
                            SendKeys.SendWait("्");
                            SendKeys.SendWait("ध" + c1);
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ि");

                        }
                        break;
                    #endregion
                    # region 'A'
                    // Sends the danda '।' and changes no field, so the next key still sees the
                    // flags set before this one.
                    case 'A':
                        SendKeys.SendWait("।");
                        break;
                    #endregion 
                    #region '3'

                    // 'र' and 'ु' go out as two separate keystrokes, and no flag or letter is
                    // updated for them.
                    case '3':
                        SendKeys.SendWait("र");
                        SendKeys.SendWait("ु");
                        break;
                    #endregion
                    #region '4'

                    // {ADD} is the SendKeys code for the numeric keypad plus key. The braces are
                    // needed because a bare '+' means Shift to SendKeys.
                    case '4':
                        SendKeys.SendWait("{ADD}");
                        break;
                    #endregion
                    #region  other letters
                    // Every other shifted key lands here. The loop first checks whether key is one
                    // of the half-letter keys. If one of its two tests fires, c becomes '$' and hl
                    // becomes true, so none of the blocks after the loop sends anything more.
                    // Otherwise the k == "F" block or the two c == '#' blocks decide the output.
                    default:
                        {
                            // shiftChar is assigned on the first loop pass and halfKeys is never
                            // empty, so after the loop shiftChar always holds the unilShiftltr
                            // result for ckey and key.
                            char shiftChar = '$';
                            // These are key names whose shifted letter is handled as a half form.
                            // A listed key whose test below does not fire, for example when k is
                            // "F" and hl is clear, is handled like any other key by the code after
                            // the loop.
                            string[] halfKeys = { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };

                            // key is compared with one entry per pass, and the names all differ,
                            // so at most one pass can fire a test. The first test ends the loop
                            // with break; the second does not, but no later entry can equal key
                            // again.
                            for (int i = 0; i <halfKeys.Length; i++)
                            {
                              
                                shiftChar = unilShiftltr(ckey,key);
                                
                                letter = shiftChar.ToString();
                                // ch7 marks that the shifted mapping gave 'थ'. The 'े' case and
                                // the default unshifted case read it.
                                if (shiftChar =='थ')
                                    ch7 = true;
                                else
                                    ch7 = false;
                               
                                // On the pass that fires a test, this copy runs before hl is set,
                                // so phl keeps the hl value the key arrived with.
                                if(hl)
                                    phl = true;
                                else
                                    phl= false;
                                // With k other than "F", shiftChar goes out with c1 and hl is set.
                                // c is moved to '$' so the '#' blocks after the loop do not also
                                // fire for this key, and the loop ends.
                                if (key == halfKeys[i] && k != "F")
                                {
                                    half_letter = true;
                                    SendKeys.SendWait(shiftChar.ToString() + c1);
                                    // letter1 keeps the exact cluster sent here. The Shift+Z
                                    // default and the unshifted '्' and default cases read it to
                                    // retype the cluster after backspacing over it.
                                    letter1 = shiftChar.ToString() + c1;

                                    c = '$';
                                    hl = true;
                                    full_letter = false  ;
                                    // hl was set just above, so this test comes down to prvk being
                                    // "F" and phl, the hl value from before this key. Four presses
                                    // follow, or three when prvk2 is K, and then the cluster is
                                    // retyped with c2 and 'ि' after it.
                                    if (prvk == "F" && hl&&phl)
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

                                // With k "F" and hl already set, the cluster goes out with both c1
                                // and c2 and with no backspace and no 'ि'. The loop keeps running
                                // after this, but no other entry can equal key.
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

                            // This block is reached with k "F" when no loop test fired. A key in
                            // halfKeys can arrive here when hl was clear, because the first loop
                            // test needs k other than "F" and the second needs hl. OemOpenBrackets
                            // and K are left to the c == '#' block below.
                            if (k == "F" && key != "OemOpenBrackets" && key != "K" && !hl)
                            {
                                // Oem6 gives shiftChar, c1 and 'व', then 'ि'. As on the other F
                                // paths, the character before the caret is removed first unless
                                // prvk is K.
                                if (key == "Oem6")
                                {

                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString() + c1 + 'व');
                                    SendKeys.SendWait("ि");
                                }
                                // 'झ' is retyped alone with 'ि' after it. It sets ch4, which stops
                                // val being set in the 'S' and 'े' cases and changes the 'ा' case
                                // for k "OemPeriod". The 'ा' and 'W' cases clear ch4.
                                else if (shiftChar == 'झ')
                                {
                                    if (prvk != "K")
                                        SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(shiftChar.ToString());
                                    SendKeys.SendWait("ि");
                                    ch4 = true;
                                    hl = false;
                                }

                                else
                                    if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
                                    {
                                        // When prvk is K, nothing is removed and no 'ि' is added,
                                        // so only the cluster is typed. Both branches record the
                                        // cluster in letter1 for later retyping.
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
                                        // For the five keys the backspace is skipped after K, as
                                        // above, but 'ि' is sent in both branches.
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
                                // Runs only if c still holds '#' here, since the loop sets c to
                                // '$' whenever it fires. c is then overwritten with the mapped
                                // letter, so the next block, which also tests c == '#', is kept
                                // apart by its k != "F" test. Keys other than OemOpenBrackets and
                                // K only update c and letter in this block.
                                if (c == '#' && k == "F")
                                {
                                    c = (unilShiftltr(ckey,key));
                                    letter = c.ToString();
                                    if (key == "OemOpenBrackets")
                                    {
                                        if (prvk != "K")
                                            SendKeys.SendWait("{BACKSPACE}");
                                        // Sends c, c1, 'ष', c1 and c2 in one call, then 'ि'. ch5
                                        // is set for the unshifted 'ा' case, which takes a
                                        // different route while ch5 is true.
                                        SendKeys.SendWait(c.ToString() + c1 + 'ष' + c1 + c2);
                                        SendKeys.SendWait("ि");
                                        ch5 = true;
                                    }
                                    if (key == "K")
                                    {
                                        if (prvk != "K")
                                            SendKeys.SendWait("{BACKSPACE}");
                                        // K here sends c, c1 and 'ञ' with 'ि'. Unlike the K case
                                        // when k is not "F", it neither sets ch2 nor clears hl.
                                        SendKeys.SendWait(c.ToString() + c1 + 'ञ');
                                        SendKeys.SendWait("ि");
                                    }

                                }
                                if (c == '#' && k != "F")
                                {
                                    c = unilShiftltr(ckey,key);
                                    letter = c.ToString();
                                    // key, not k, picks the conjunct. A key with no case here
                                    // falls to default and is sent as a plain letter.
                                    switch (key)
                                    {

                                        case "f":
                                            SendKeys.SendWait(c.ToString() + c1);

                                            break;
                                        // This case sends c1 and 'ध' without c.
                                        case "8":
                                            SendKeys.SendWait(c1 + 'ध');

                                            break;
                                        case "9":
                                            SendKeys.SendWait(c.ToString() + c1 + 'र');

                                            break;
                                        case "OemOpenBrackets":
                                            SendKeys.SendWait(c.ToString() + c1 + 'ष' + c1);
                                            ch5 = true;
                                            break;

                                        // Same four steps as Shift+0, with 'व' in place of 'ध'.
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
                                        // Several later cases test !ch2. The unshifted ा, ी, ु, ू,
                                        // ि and े cases skip joinltr while ch2 is set, and the
                                        // Shift+Z K case can then append its cluster without
                                        // backspacing. Those unshifted cases and 'ं' clear ch2
                                        // again.
                                        case "K":
                                            SendKeys.SendWait(c.ToString() + c1 + 'ञ');
                                            ch2 = true;
                                            hl = false;
                                            break;
                                        // Oem1 appends 'ू' directly after c, with no c1.
                                        case "Oem1":
                                            SendKeys.SendWait(c.ToString() + 'ू');

                                            break;
                                        case "Oem5":
                                            SendKeys.SendWait(c.ToString() + c1 + 'य');

                                            break;
                                        // ch records that c is 'ट', and ch1 that it is 'ढ'. The
                                        // Shift+S and unshifted 'ा' cases read ch to decide
                                        // whether a V-based key becomes a full vowel. ch1 stops
                                        // the 'े' case from turning Oemcomma into 'ऐ'.
                                        default:
                                            {
                                                if (c == 'ट')
                                                    ch = true;
                                                else
                                                    ch = false;

                                                if (c == 'ढ')
                                                    ch1 = true;
                                                else
                                                    ch1 = false;

                                                // c is sent before the F check, so the retype below
                                                // must remove this character along with the older
                                                // ones.
                                                SendKeys.SendWait(c.ToString());

                                                if (prvk == "F" && hl)
                                                {


                                                    // Five presses, or three when prvk2 is K, remove c
                                                    // and earlier output. letter1 is retyped, one more
                                                    // press drops its last character, and c follows with
                                                    // 'ि'. For example, with a three-character letter1
                                                    // the screen ends with its first two characters,
                                                    // then c, then 'ि'.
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

                                                // Each plain letter in this default ends with hl
                                                // clear and full_letter set. The Shift+Z default and
                                                // the unshifted '्' case read both flags.
                                                hl = false;
                                                full_letter = true;
                                                break;
                                            }




                                    }
                                }
                                // A key the loop fired on also set hl, so it takes this else
                                // branch and half_letter ends false. Within this method, a true
                                // half_letter that lasts into the next key is set by the unshifted
                                // consonant cases.
                                half_letter = false;
                            }

                        }


                        break;
                    #endregion

                    #region 'W'
                    case 'W':

                        // The 'ट', 'झ' and 'ढ' checks below read the last letter set by an earlier
                        // key; this case never changes letter.
                        

                        if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion")
                            val = true;

                        // val is worked out before the chain but is tested only in the K branch
                        // that appends 'ॅ'. That branch sits ahead of the one that swaps in 'ॉ',
                        // so after an F, H or Oem-key prvk the sign is appended, not swapped,
                        // unless letter is 'झ'.
                        if (k == "K" && prvk == "V")
                        {
                            // With letter 'ट' the previous character is swapped for the sign 'ॉ';
                            // otherwise it is swapped for the full vowel 'ऑ'. ckey is reused only
                            // to hold the character to send.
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
                        else
                            if (k == "Oemcomma" && letter != "ढ")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ऍ");

                            }

                            else
                                if (k == "M")
                                {
                                    // M swaps the previous character for 'उ' followed by 'ॅ', sent
                                    // as two keystrokes.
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
                                    // This branch is reached with k K after a prvk other than V,
                                    // when val is false or letter is 'झ'. Without ch2 it swaps the
                                    // previous character for 'ॉ'; with ch2 the final else appends
                                    // 'ॅ' instead.
                                    ckey = 'ॉ';
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(ckey.ToString());

                                }
                                else
                                {
                                    ckey = 'ॅ';
                                    SendKeys.SendWait(ckey.ToString());
                                }
                        // val and ch4 are cleared whichever branch ran, so neither carries past
                        // this key.
                        val = false;
                        ch4 = false;
                        break;
                    #endregion

                    #region 'Q'
                    case 'Q':
                        // c gets the mapped letter, but this case sends fixed characters. letter
                        // is set to what was typed so a following Shift+Z can tell the 'फ' path
                        // apart.
                        c = unilShiftltr(ckey,key);
                        // ch6 is computed from the letter the previous key left. After 'ड', M does
                        // not become 'ऊ', and the key falls to the last branch and types 'फ'.
                        if (letter == "ड")
                            ch6 = true;
                        else
                            ch6 = false;
                        if (k == "M" && !ch6)
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऊ");
                            letter = "ऊ";
                        }
                        else if (k == "F")
                        {
                            // After F the character before the caret is removed unless prvk is K,
                            // and 'फ' goes out followed by 'ि'.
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
                    #endregion

                    #region  'S'
                    case 'S':

                        // val is set after an F, H or Oem-key prvk unless ch4 is set. It keeps a
                        // K-based k away from the 'ौ' swap, so the key ends in the branch that
                        // appends 'ै'.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk=="Oem7" || prvk=="OemPeriod" || prvk=="OemQuestion") && !ch4)
                            val = true;
                        // key2 is set to "आ" just before the test, so the key2 part of the next
                        // condition always holds. The value stays in key2 for the Shift+Z and
                        // unshifted 'े' cases to read.
                        key2 = "आ";
                        if (key2 == "आ" && k == "K" && !ch2&&!val)
                        {
                            // After V, with ch clear, the previous character is swapped for the
                            // full vowel 'औ'; otherwise it is swapped for the sign 'ौ'.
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
                            // OemOpenBrackets swaps the previous character for 'ै'; any other k
                            // falls through to the append below.
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ै");
                        }
                       
                        else
						
						 {

                            ckey = 'ै';
                            SendKeys.SendWait(ckey.ToString());
                        }
                        // val is cleared after use, so each key that reads it works it out again.
                        val = false;
                        break;
                    #endregion

                    #region 'Z'
                    case 'Z':


                        // Shift+Z rebuilds the previous syllable with c in front. It removes what
                        // is on screen, sends c, c1 and the earlier letter (or letter1) as one
                        // cluster, and re-adds the sign that k produced. k decides how much to
                        // remove and which sign to restore.
                        c = (unilShiftltr(ckey,key));
                        // B swaps the previous character for 'ई', and nothing else follows.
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

                                    // With prvk K: two presses, the cluster, then 'ा' again.
                                    if (prvk == "K")
                                    {

                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ा");
                                    }
                                    else
                                    {
                                        // After an F, H or Oem-key prvk, one press is enough and
                                        // no 'ा' is re-added. When prvk2 is F, a second press and
                                        // a trailing 'ि' are added.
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
                                        else if (ch2)
                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                        else
                                        {
                                            // With ch2 set, the cluster is appended above with no
                                            // backspace. Otherwise two presses come first, then
                                            // the cluster and 'ा'.
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");

                                            SendKeys.SendWait(c.ToString() + c1 + letter);
                                            SendKeys.SendWait("ा");

                                        }

                                    }

                                    break;


                                case "S":
                                    // Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
                                    val = key2 == "आ";

                                    // The sign follows val: 'ौ' or 'ो' when prvk is K, and 'ै' or
                                    // 'े' otherwise. In every branch, a prvk2 of F, H or an Oem
                                    // key raises the presses from two to four.
                                    if (prvk == "K")
                                    {
                                        if (!val)
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod"  || prvk2 == "OemQuestion" || prvk2 == "H"  || prvk2 == "F")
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
                                        else
                                        {
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod"  || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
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
                                    }


                                    else
                                        if (!val)
                                        {
                                           
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod"  || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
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
                                            if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod"  || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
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
                                    // val is cleared so the value taken from key2 does not reach
                                    // the next key.
                                    val = false;
                                    break;

                                case "Q":

                                    // A letter of 'फ' comes from the 'Q' case. That path takes one
                                    // backspace (two, and 'ि' again, after F) and adds no 'ु'.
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

                                case "W":

                                    // Two presses, then the cluster with 'ू'.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                    SendKeys.SendWait("ू");

                                    break;
                                case "H":

                                    if (k != "K")
                                    {
                                        // Two presses, then the cluster with 'ी'.
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");

                                        SendKeys.SendWait(c.ToString() + c1 + letter);
                                        SendKeys.SendWait("ी");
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
                                   
                                    // The branches below are tried in order and the first match
                                    // wins, so the hl test applies only when the two F-based tests
                                    // above it fail. This first branch needs prvk other than K,
                                    // prvk2 neither F nor K, phl and full_letter. It sends three
                                    // presses, then c with c1 and letter1, then letter.
                                    if (prvk != "K" && phl && prvk2 != "F" && full_letter && prvk2 != "K")
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait(c.ToString() + c1 + letter1);
                                        SendKeys.SendWait(letter);
                                    }

                                    else
                                        if (prvk == "F" && !hl && prvk2 != "F" )
                                        {
                                            // After F with hl clear and prvk2 not F: two presses,
                                            // then c with c1, then letter and 'ि' as separate
                                            // sends.
                                            SendKeys.SendWait("{BACKSPACE}");
                                            SendKeys.SendWait("{BACKSPACE}");

                                            SendKeys.SendWait(c.ToString() + c1);
                                            SendKeys.SendWait(letter);
                                            SendKeys.SendWait("ि");
                                        }

                                        else
                                            if (hl)
                                            {
                                                // With hl set: two presses, then c, c1 and letter1,
                                                // with no 'ि'.
                                                SendKeys.SendWait("{BACKSPACE}");
                                                SendKeys.SendWait("{BACKSPACE}");

                                                SendKeys.SendWait(c.ToString() + c1 + letter1);

                                            }
                                            else
                                                if (!half_letter && !full_letter)
                                                {

                                                    // With neither half_letter nor full_letter set: two
                                                    // presses, the cluster with letter, then 'ि'.
                                                    SendKeys.SendWait("{BACKSPACE}");
                                                    SendKeys.SendWait("{BACKSPACE}");
           

                                                    SendKeys.SendWait(c.ToString() + c1 + letter);
                                                    SendKeys.SendWait("ि");
                                                }
                                                else
                                                    if (prvk2 == "F" && full_letter && prvk != "K"&&phl)
                                                    {
                                                        // After an F two keys back, with phl and full_letter
                                                        // set: four presses, then c, c1 and letter1, one
                                                        // press to drop its last character, then letter and
                                                        // 'ि'.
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

                                                        // Any other state: one press, then the cluster with
                                                        // letter.
                                                        SendKeys.SendWait("{BACKSPACE}");
                                                        SendKeys.SendWait(c.ToString() + c1 + letter);

                                                    }

                                    // Clearing hl and setting full_letter lets the next key treat
                                    // this cluster as a full letter.
                                    hl = false;
                                    full_letter = true;
                                    break;



                            }

                        }

                        break;
                    #endregion
                }

            }
            else
            {
                #region unshifted keys like a,i,f,g,e
                // uniltr maps the key to a character and the switch runs on that result, so keys
                // mapping to the same character share a case.
                c = (uniltr(ckey,key));
                // half_letter is cleared before the switch, so each half_letter test in this
                // branch sees false. Only the consonant cases set it true again, for the next key.
                half_letter = false;

                switch (c)
                {
                    case 'ा':




                        // The branches run in order: joinltr for K unless ch2 is set; joinltr
                        // after F when hl and ch5 are clear; a swap to 'आ' after V; a retype
                        // branch for F-like keys; the ch5 branch; and otherwise a plain 'ा'.
                        if (k == "K" && !ch2)
                        {
                            joinltr(c,k);
                        }
                        else if (prvk == "F" && !hl && !ch5)
                        {
                            joinltr(c,k);
                        }
                        else if (k == "V" && !ch)
                        {
                            // key2 "आ" is left for the Shift+Z S case and the unshifted 'े' case,
                            // both of which read it.
                            key2 = "आ";
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("आ");
                        }
                        else if (k == "OemOpenBrackets" && !ch5 || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (half_letter == false && hl == true) || (k == "OemPeriod" && !ch4))
                        {
                            

                            // The enclosing branch is entered when k is OemOpenBrackets with ch5
                            // clear, Oem7, OemQuestion, H, F, or OemPeriod with ch4 clear, or
                            // whenever hl is set, because && binds tighter than ||. Here, with
                            // prvk2 F, full_letter clear and phl, three presses are sent and then
                            // 'ि'.
                            if (prvk2 == "F" && !full_letter && phl)
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ि");
                            }
                            else
                                if (prvk == "F" && !half_letter && !ch5)
                                {
                                    // After F, letter is retyped with 'ि' after three presses when
                                    // prvk2 is K, or after four otherwise.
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
                                    // Otherwise the key only takes back one character and types no
                                    // 'ा'.
                                    half_letter = false;
                                    SendKeys.SendWait("{BACKSPACE}");
                                }


                        }
                        else if (k == "OemOpenBrackets" && ch5)
                        {
                            // This branch is reached only while hl is clear, since hl would have
                            // sent the key to the branch above. After F it sends three presses and
                            // 'ि'; otherwise it sends one press and types nothing.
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


                        // ch2 is used up by this key whichever branch ran.
                        ch2 = false;
                        // ch4 lasts until this sign: the S, े and W keys read val only right after ा.
                        ch4 = false;

                        break;

                    case 'ी':

                        // 'ी', 'ु' and 'ू' share one pattern: joinltr for K without ch2, a swap of
                        // the previous character after OemOpenBrackets, and otherwise the sign is
                        // appended. ch2 is cleared in every case.
                        if (k == "K" && !ch2)
                            joinltr(c,k);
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
                            joinltr(c,k);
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
                            joinltr(c,k);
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
                        
                        // Both non-K branches type 'ि'. This case clears hl as well as ch2.
                        if (k == "K" && !ch2)
                        {
                            joinltr(c,k);
                        }
                        else
                            if (prvk == "F")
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

                    // val is tested against prvk2 here, not prvk as in the 'W' case.
                    case 'ं':

                        // A prvk2 of F, H or an Oem key sets val, which only the K test in the
                        // second W branch reads.
                        if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" )
                            val = true;

                        // With k W, V two keys back and ch2 clear: if prvk is not K, the previous
                        // character becomes 'ँ'. After K it becomes 'ा' and 'ँ' when letter is
                        // 'ट', or 'आ' and 'ँ' otherwise.
                        if (k == "W" && prvk2 == "V" && !ch2)
                        {
                            if (prvk != "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait("ँ");
                            }
                            else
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
                        else
                            if (k == "W" && prvk2 != "V" && !ch3)
                            {
                                // Here c becomes 'ँ'. After K, with ch2 and val clear, the
                                // previous character is retyped as 'ा' plus 'ँ'. After Oemcomma it
                                // becomes 'ए' plus 'ँ' unless letter is 'ढ'. Otherwise it is
                                // simply swapped for 'ँ'.
                                c = 'ँ';
                                if (prvk == "K" && !ch2&&!val)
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
                                else
                                    if (prvk == "Oemcomma")
                                    {
                                        if (letter != "ढ")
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
                                // Plain case: 'ं' is appended without removing anything.
                                c = 'ं';
                                SendKeys.SendWait(c.ToString());
                            }
                        // ch2, ch3 and val are cleared on every path through this case.
                        ch2 = false;
                        ch3 = false;
                        val = false;
                        break;
                    case 'े':

                        // val, set after an F, H or Oem-key prvk unless ch4 is set, picks between
                        // the two K branches. With val, K after K swaps in 'ो', and after any
                        // other prvk it just appends 'े'.
                        if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" ||prvk=="OemQuestion") && !ch4)
                            val = true;

                        // Oemcomma swaps the previous character for the full vowel 'ऐ', unless ch1
                        // shows the last shifted letter was 'ढ'.
                        if (k == "Oemcomma" && k != "K" && !ch1 )
                        {
                            SendKeys.SendWait("{BACKSPACE}");
                            SendKeys.SendWait("ऐ");
                        }
                        else
                            if (k == "K" && !ch2 && val)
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
                            else
                                if (k != "Oemcomma" && k == "K" && !ch2)
                                {
                                    // Without val: key2 "आ" after V, with ch clear, swaps in 'ओ'.
                                    // After F two keys back, with ch7 and phl set, 'ो' is
                                    // appended. Otherwise the previous character is swapped for
                                    // 'ो'.
                                    if (key2 == "आ" && prvk == "V" && !ch)
                                    {
                                        SendKeys.SendWait("{BACKSPACE}");
                                        SendKeys.SendWait("ओ");
                                    }
                                    else if (prvk2=="F" && ch7 && phl)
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
                                else
                                if (k == "OemOpenBrackets")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("े");
                                }
                                else
                                {
                                    c = 'े';

                                    SendKeys.SendWait(c.ToString());
                                }
                        // key2 and the flags read above are reset here, so a later key does not
                        // reuse them.
                        key2 = "";

                        ch1 = false;

                        ch2 = false;
                        val = false;
                        break;

                    case 'ख':
                    case 'ण':
                    case 'ध':
                    case 'श':
                        // ख, ण, ध and श share this path. With k not F and no pending F half
                        // letter, the letter goes out with c1 as a half letter. With k F, the
                        // cluster with c1 and c2 is sent, plus 'ि' when prvk is also F. hl is set
                        // and letter1 records c, c1 and c2 on every path.
                        key2 = "";
                        if (k != "F")
                        {
                            if (prvk == "F" && k != "K"&&hl)
                            {
                                // hl is true whenever this block is entered, so phl becomes true.
                                // half_letter and full_letter are both cleared.
                                if (hl)
                                    phl = true;
                                else
                                    phl = false;
                                half_letter = false;
                                full_letter = false;

                                // For Oem keys, four presses clear back the earlier output.
                                // prv_hf_letter is retyped with its last character dropped, and
                                // the cluster and 'ि' follow. Other keys take two presses, or one
                                // when prvk2 is K.
                                if ((k=="OemPeriod" || k=="OemQuestion"|| k=="OemOpenBrackets" || k=="Oem7")  && prvk=="F" && hl)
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
                                // This is the only place the unshifted branch sets half_letter.
                                // letter keeps just the consonant for later retyping.
                                half_letter = true;
                                full_letter = false;
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1);

                            }
                        }

                        else
                            if (k == "F" && prvk != "F")
                            {
                                // With k F the cluster carries c2. 'ि' is added only when prvk is
                                // also F.
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1 + c2);
                            }
                            else
                            {
                                letter = c.ToString();
                                SendKeys.SendWait(c.ToString() + c1 + c2);
                                SendKeys.SendWait("ि");
                            }
                        // hl is set and letter1 stored on every path in this case, including the
                        // plain half letter.
                        hl = true;
                        letter1 = c.ToString() + c1 + c2;

                        break;

                    case '्':

                        key2 = "";
                        if (k == "K")
                        {
                            // joinltr gets ckey and key here, while the vowel-sign cases pass c
                            // and k.
                            joinltr(ckey,key);
                        }
                        else
                            if (prvk == "F" && full_letter)
                            {
                                joinltr(ckey,key);
                            }
                            else
                                if (prvk2 == "F" && k != "H"&&phl)
                                {

                                    // After F two keys back, with k not H and phl set: four
                                    // presses, letter1 with its last character dropped, then
                                    // letter, the sign with 'र', and 'ि'.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(letter1);
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(letter);
                                    SendKeys.SendWait(c.ToString() + 'र');
                                    SendKeys.SendWait("ि");
                                }
                                else if (k == "H")
                                {
                                    // With k H: two presses, then letter, the sign and 'र' in one
                                    // send, followed by 'ी'. Any other key just appends the sign
                                    // and 'र'.
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(letter + c.ToString() + "र");
                                    SendKeys.SendWait("ी");

                                }
                                else
                                    SendKeys.SendWait(c.ToString() + 'र');
                        break;
                    case 'ञ':
                        // This case types 'त' and then c1 with 'र', not c itself. With k not F it
                        // also clears hl. With k F it adds 'ि', first removing the character
                        // before the caret unless prvk is K.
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
                    case '़':
                        // After F, the previous two characters are replaced by letter, the sign
                        // and 'ि'. Otherwise the sign is appended.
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
                        {


                        // Any other character is typed at once and stored in letter. With k F, the
                        // branches below take it back and retype it before 'ि'.
                        key2 = "";
                        letter = c.ToString();
                        SendKeys.SendWait(c.ToString());

                        // half_letter is always false here, so the test depends on k. c is already
                        // on screen: after K one press removes it, otherwise two remove it and the
                        // character before it, and then c and 'ि' are sent. With k F and hl set,
                        // nothing more follows.
                        if (k == "F" && !half_letter)
                        {
                            if (!hl && prvk == "K")
                            {
                                SendKeys.SendWait("{BACKSPACE}");
                                SendKeys.SendWait(c.ToString());
                                SendKeys.SendWait("ि");
                                full_letter = true;
                            }
                            else
                                if (!hl && prvk != "K")
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait(c.ToString());
                                    SendKeys.SendWait("ि");
                                    full_letter = true;
                                }
                                else
                                if (!full_letter && !hl)
                                {
                                    SendKeys.SendWait("{BACKSPACE}");
                                    SendKeys.SendWait("{BACKSPACE}");

                                    SendKeys.SendWait(c.ToString());
                                    SendKeys.SendWait("ि");

                                }
                        }
                        else
                            if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl  )
                            {
                                // With an Oem key after F and hl set, five presses, or four when
                                // prvk2 is K, take back c and earlier output. letter1 is retyped
                                // minus its last character, then c and 'ि'.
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
                            else
                                if (prvk == "F" && hl && !ch7)
                                {

                                    // The same retype runs for any other k after F with hl set,
                                    // unless ch7 shows the last shifted letter was 'थ'; in that
                                    // case the plain c stays. Again five presses are sent, or four
                                    // after K.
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
                        

                        full_letter = true;
                        ch = false;
                        // phl takes hl just before hl is cleared, so the half-letter state lasts
                        // one more key in phl.
                        if (hl)
                            phl = true;
                        else
                            phl = false;
                        hl = false;
                        break;
                    }
                }
                // ch1 is cleared after every unshifted key, so a 'ढ' noted by a shifted key
                // matters only up to the next unshifted key.
                ch1 = false;
                #endregion 
            }
        }
        
    
    }
}
