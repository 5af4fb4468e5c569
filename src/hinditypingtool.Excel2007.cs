/*
 * Turns each keystroke into Devanagari output for another window by sending characters and
 * {BACKSPACE} keys through SendKeys.SendWait, so earlier output can be deleted and rebuilt. The
 * choice depends on shared fields of the partial class: the key names in k, prvk and prvk2, the
 * last letters in letter, letter1 and c, and flags such as hl, phl, half_letter, full_letter, val,
 * key2 and ch to ch7, which calls read and update for later keys. With isDownShift set, the
 * character comes from unilShiftltr, otherwise from uniltr, and some cases hand off to joinltr.
 * Backspaces count characters already sent, so the order of SendWait calls inside each branch
 * matters.
 */
namespace CaldaLia
{
	using System.Windows.Forms;
	
	partial class hinditypingtool
	{
		/// <summary>
		/// key is compared with key names such as "K", "Oem7" and "OemOpenBrackets". k, prvk and
		/// prvk2 are only read in this method, never assigned.
		/// </summary>
		public void excel2007(char ckey, string key)
		{
			// With isDownShift set, cases are chosen on the raw ckey. Otherwise ckey is first
			// mapped by uniltr, and the switch runs on that character.
			if (isDownShift)
			{
				switch (ckey)
				{
				case '0':
					// When k is "F", one earlier character (ि, none after K) is deleted first and
					// ि is added after the conjunct.
					if (k != "F") { SendKeys.SendWait("द"); SendKeys.SendWait("्"); SendKeys.SendWait("ध" + c1); SendKeys.SendWait("{BACKSPACE}");}
					else { if (prvk != "K") SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("द"); SendKeys.SendWait("्"); SendKeys.SendWait("ध" + c1); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ि");}
					break;
				case 'Q':
					c = unilShiftltr(ckey, key);
					// ch6 records whether the previous letter was ड before letter is overwritten
					// below.
					if (letter == "ड") ch6 = true; else ch6 = false;
					// Example: k "M" with letter not ड replaces the previous character with ऊ. k
					// "F" sends फ then ि, deleting one character first unless prvk is "K".
					if (k == "M" && !ch6)
					{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ऊ"); letter = "ऊ"; }
					else
						if (k == "F")
						{ if (prvk != "K") SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("फ"); SendKeys.SendWait("ि"); letter = "फ"; }
						else
						{ SendKeys.SendWait("फ"); letter = "फ"; }
					break;
				case 'S':
					// val is raised when prvk is one of six key names and ch4 is clear, and that
					// keeps the K branch below from running. Example: prvk "H", k "K" and ch4
					// false give val true, so ै is appended with no backspace.
					if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && !ch4) val = true;
					// key2 is assigned just before the test, so its part of the condition is
					// always true here. The value also stays set after this key.
					key2 = "आ";
					if (key2 == "आ" && k == "K" && !ch2 && !val)
					{
						// After k "K" with prvk "V" and ch clear, the previous character is
						// replaced by the independent vowel औ. Otherwise only the sign ौ replaces
						// it.
						if (k == "K" && prvk == "V" && !ch)
						{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("औ"); }
						else
						{ ckey = 'ौ'; SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(ckey.ToString()); }
					}
					else
						if (k == "OemOpenBrackets")
						{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ै"); }
						else
						{ ckey = 'ै'; SendKeys.SendWait(ckey.ToString()); }
					// val is reset so it only affects this keystroke.
					val = false;
					break;
				case 'Z':
					// c holds unilShiftltr's character. Every branch below except k "B" sends c
					// and c1 in front of letter or letter1, rebuilding the previous output with c
					// before it.
					c = unilShiftltr(ckey, key);
					if (k == "B")
					{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ई"); }
					else
					{
						// Each k case removes the last characters, resends c, c1 and letter, then
						// sends the sign tied to that case: ा for "K", one of ो ौ े ै for "S", ु
						// for "Q", ू for "W", ी for "H".
						switch (k)
						{
						case "K":
							if (prvk == "K")
							{
								SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
								SendKeys.SendWait(c.ToString() + c1 + letter);
								SendKeys.SendWait("ा");
							}
							else
								if (prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion" || prvk == "H" || prvk == "F")
								{
									// When prvk2 is "F", one more character is removed and ि is
									// sent after the rebuilt letter.
									if (prvk2 != "F")
									{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString() + c1 + letter); }
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ि");
									}
								}
								else
									if (ch2)
									{ SendKeys.SendWait(c.ToString() + c1 + letter); }
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ा");
									}
							break;
						case "S":
							// Only Shift+S (ौ or ै) leaves key2 "आ"; val picks the sign from it.
							val = key2 == "आ";
							// prvk "K" picks ो or ौ, otherwise े or ै, with val choosing the
							// second of each pair. prvk2 in the six-name set raises the backspaces
							// from two to four. Example: key2 "आ", prvk "K", prvk2 "H": four
							// removed, then c, c1, letter and ौ.
							if (prvk == "K")
							{
								if (!val)
								{
									if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ो");
									}
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ो");
									}
								}
								else
								{
									if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ौ");
									}
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ौ");
									}
								}
							}
							else
							{
								if (!val)
								{
									if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("े");
									}
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("े");
									}
								}
								else
								{
									if (prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion" || prvk2 == "H" || prvk2 == "F")
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ै");
									}
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter);
										SendKeys.SendWait("ै");
									}
								}
							}
							// val is cleared because it only served to pick the sign above.
							val = false;
							break;
						case "Q":
							// When letter is फ, one character is removed, or two when prvk is "F"
							// with ि sent back after. Otherwise two are removed and ु follows.
							if (letter == "फ")
							{
								SendKeys.SendWait("{BACKSPACE}"); if (prvk == "F") SendKeys.SendWait("{BACKSPACE}");
								SendKeys.SendWait(c.ToString() + c1 + letter); if (prvk == "F") SendKeys.SendWait("ि");
							}
							else
							{
								SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
								SendKeys.SendWait(c.ToString() + c1 + letter);
								SendKeys.SendWait("ु");
							}
							break;
						case "W":
							SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
							SendKeys.SendWait(c.ToString() + c1 + letter);
							SendKeys.SendWait("ू");
							break;
						case "H":
							SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
							SendKeys.SendWait(c.ToString() + c1 + letter);
							SendKeys.SendWait("ी");
							break;
						default:
							// First branch: phl and full_letter set, and neither prvk nor prvk2 is
							// "K", and prvk2 is not "F". Three characters are removed and letter1
							// is sent followed by letter.
							if (prvk != "K" && phl && prvk2 != "F" && full_letter && prvk2 != "K")
							{
								SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
								SendKeys.SendWait(c.ToString() + c1 + letter1);
								SendKeys.SendWait(letter);
							}
							else
								if (prvk == "F" && !hl && prvk2 != "F")
								{
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait(c.ToString() + c1);
									SendKeys.SendWait(letter);
									SendKeys.SendWait("ि");
								}
								else
									if (hl)
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + letter1);
									}
									else
										if (!half_letter && !full_letter)
										{
											SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
											SendKeys.SendWait(c.ToString() + c1 + letter);
											SendKeys.SendWait("ि");
										}
										else
											if (prvk2 == "F" && full_letter && prvk != "K" && phl)
											{
												SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
												SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
												SendKeys.SendWait(c.ToString() + c1 + letter1);
												SendKeys.SendWait("{BACKSPACE}");
												SendKeys.SendWait(letter);
												SendKeys.SendWait("ि");
											}
											else
											{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString() + c1 + letter); }
							// Whichever branch ran, hl ends cleared and full_letter set.
							hl = false;
							full_letter = true;
							break;
						}
					}
					break;
				case 'W':
					// Unlike the S case, val here ignores ch4.
					if (prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") val = true;
					// k "K" after prvk "V" replaces the previous character with ऑ, or with just
					// the sign ॉ when letter is ट. k "Oemcomma" gives ऍ unless letter is ढ, and k
					// "M" gives उ plus ॅ.
					if (k == "K" && prvk == "V")
					{
						if (letter != "ट")
						{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ऑ"); }
						else
						{ ckey = 'ॉ'; SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(ckey.ToString()); }
					}
					else
						if (k == "Oemcomma" && letter != "ढ")
						{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ऍ"); }
						else
							if (k == "M")
							{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("उ"); SendKeys.SendWait("ॅ"); }
							else
								if (k == "OemOpenBrackets")
								{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ॅ"); }
								else
									if (k == "K" && val && letter != "झ")
									{ ckey = 'ॅ'; SendKeys.SendWait(ckey.ToString()); }
									else
										if (k == "K" && prvk != "V" && !ch2)
										{ ckey = 'ॉ'; SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(ckey.ToString()); }
										else
										{ ckey = 'ॅ'; SendKeys.SendWait(ckey.ToString()); }
					// val and ch4 are both cleared so neither carries into the next key.
					val = false;
					ch4 = false;
					break;
					// This is for full stop
				case 'A':
					SendKeys.SendWait("।");
					break;
				case '4':
					// {ADD} sends the numeric keypad plus key. A bare "+" would be read by
					// SendKeys as the Shift modifier.
					SendKeys.SendWait("{ADD}");
					break;
				case '3':
					// Sends र and then the sign ु as two separate strings.
					SendKeys.SendWait("र"); {SendKeys.SendWait("ु");}
					break;
				default:
					// Shifted keys whose names are listed here are sent as shiftChar followed by
					// c1, and they set hl and half_letter. The loop stops at the first match.
					string[] halfKeys = new string[] { "E", "R", "T", "Y", "U", "I", "O", "P", "D", "F", "H", "L", "Oem7", "X", "C", "OemQuestion" };
					// '$' is only a starting value. The array has 16 entries, so the loop always
					// assigns shiftChar from unilShiftltr before it is used after the loop.
					char shiftChar = '$';
					for (int i = 0; i < halfKeys.Length; i++)
					{
						// unilShiftltr gets the same arguments on every pass, so letter, ch7 and
						// phl are recomputed each time. phl takes hl's value from before this key
						// sets it.
						shiftChar = unilShiftltr(ckey, key);
						letter = shiftChar.ToString();
						if (shiftChar == 'थ') ch7 = true; else ch7 = false;
						if (hl) phl = true; else phl = false;
						if (key == halfKeys[i] && k != "F")
						{
							half_letter = true;
							SendKeys.SendWait(shiftChar.ToString() + c1);
							letter1 = shiftChar.ToString() + c1;
							// Setting c to '$' keeps the c == '#' blocks after the loop from
							// running. half_letter does not outlast the call: with hl now set, the
							// code after the loop takes its else branch, which clears it.
							c = '$';hl = true; full_letter = false;
							// hl is always true at this point, so the test rests on prvk and phl.
							// Four characters are removed, three when prvk2 is "K", then
							// shiftChar, c1, c2 and ि are sent.
							if (prvk == "F" && hl && phl)
							{
								if (prvk2 != "K")
								{
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
									SendKeys.SendWait("ि");
								}
								else
								{
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
									SendKeys.SendWait("ि");
								}
							}
							break;
						}
						else
						{
							// With k "F", a match only counts when hl is already set. Unlike the
							// branch above there is no break, so the loop runs on.
							if (key == halfKeys[i] && k == "F" && hl)
							{
								half_letter = true;
								SendKeys.SendWait(shiftChar.ToString() + c1 + c2);
								letter1 = shiftChar.ToString() + c1 + c2;
								c = '$';hl = true; full_letter = false;
							}
						}
					}
					// Handles k "F" with hl clear: the new letter is sent with ि after it,
					// deleting one earlier character unless prvk is "K". Oem6 adds व and झ sets
					// ch4. Keys other than V, B, M, N and Oemcomma send shiftChar, c1 and c2 and
					// set hl.
					if (k == "F" && key != "OemOpenBrackets" && key != "K" && !hl)
					{
						if (key == "Oem6") {
							if (prvk != "K") SendKeys.SendWait("{BACKSPACE}");
							SendKeys.SendWait(shiftChar.ToString() + c1 + "व" );
							SendKeys.SendWait("ि");
						    }
						else if (shiftChar == 'झ' ) {
							if (prvk != "K") SendKeys.SendWait("{BACKSPACE}");
							SendKeys.SendWait(shiftChar.ToString()); 
							SendKeys.SendWait("ि");
							ch4 = true;
							hl = false;
							}
						else
							if (key != "V" && key != "B" && key != "M" && key != "N" && key != "Oemcomma")
							{
								if (prvk != "K")
								{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(shiftChar.ToString() + c1 + c2); SendKeys.SendWait("ि"); letter1 = shiftChar.ToString() + c1 + c2; }
								else
								{ SendKeys.SendWait(shiftChar.ToString() + c1 + c2); letter1 = shiftChar.ToString() + c1 + c2; }
								hl = true;
							}
							else
							{
								if (prvk == "K") { SendKeys.SendWait(shiftChar.ToString()); SendKeys.SendWait("ि"); }
								else { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(shiftChar.ToString()); SendKeys.SendWait("ि"); }
							}
					}
					else
					{
						// Under k "F", only OemOpenBrackets and K send anything in this block.
						if (c == '#' && k == "F")
						{
							c = unilShiftltr(ckey, key);
							letter = c.ToString();
							if (key == "OemOpenBrackets") {if (prvk != "K") SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString() + c1 + "ष" + c1 + c2); SendKeys.SendWait("ि"); ch5 = true;}
						    if (key == "K") {if (prvk != "K") SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString() + c1 + "ञ" ); SendKeys.SendWait("ि");}
						}
						if (c == '#' && k != "F")
						{
							c = unilShiftltr(ckey, key);
							letter = c.ToString();
							// Each key maps to a fixed cluster of c, c1 and a second letter. K
							// also sets ch2, so the k "K" joinltr branch of the later vowel signs
							// is skipped. OemOpenBrackets sets ch5, which the ा case reads.
							switch (key)
							{
							case "f":
								SendKeys.SendWait(c.ToString() + c1);
								break;
							case "8":
								SendKeys.SendWait(c1 + "ध");
								break;
							case "9":
								SendKeys.SendWait(c.ToString() + c1+ "र" );
								break;
							case "OemOpenBrackets":
								SendKeys.SendWait(c.ToString() + c1 + "ष" + c1); ch5 = true;
								break;
							case "Oem6":
								SendKeys.SendWait(c.ToString() + c1 + "व" );
								break;
							case "J":
								SendKeys.SendWait(c.ToString() + c1+ "र" ); hl = false;
								break;
							case "K":
								SendKeys.SendWait(c.ToString() + c1 + "ञ" ); ch2 = true; hl = false;
								break;
							case "Oem1":
								SendKeys.SendWait(c.ToString() + "ू" );
								break;
							case "Oem5":
								SendKeys.SendWait(c.ToString() + c1 + "य" );
								break;
							default:
								// ch and ch1 record whether c is ट or ढ. ch blocks the V-based
								// vowel replacements in later calls, and ch1 blocks the Oemcomma ऐ
								// replacement.
								if (c == 'ट') { ch = true;  }
								else
									ch = false;
								if (c == 'ढ') ch1 = true; else ch1 = false;
								SendKeys.SendWait(c.ToString());
								// After prvk "F" with hl set, five characters are removed, or four
								// when prvk2 is "K". letter1 is then resent, its last character
								// dropped, and c and ि follow.
								if (prvk == "F" && hl)
								{
									if (prvk2 != "K")
									{
										SendKeys.SendWait("{BACKSPACE}"); 
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}");SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(letter1);
										SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString()); 
										SendKeys.SendWait("ि");
									}
									else
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(letter1);
										SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString()); 
										SendKeys.SendWait("ि");
									}
								}
								hl = false;
								full_letter = true;
								break;
							}
						}
						// half_letter is cleared for every key that reaches this else branch,
						// including matches from the loop.
						half_letter = false;
					}

					break;
				}
			}
			else
			{
				// The switch is on uniltr's character, not on ckey. half_letter is cleared first,
				// so !half_letter tests below are true unless the case itself changes it.
				c = uniltr(ckey, key);
				half_letter = false;
				switch (c)
				{
					case 'ा':
						// ा goes to joinltr for k "K" (unless ch2 is set) or for prvk "F" without
						// hl or ch5. k "V" turns the previous character into आ. Otherwise ा is
						// sent as is, unless one of the listed keys or hl sends it to the branch
						// below.
						if (k == "K" && !ch2)
						{ joinltr(c, k);}
						else
							if (prvk == "F" && !hl && !ch5)
							{ joinltr(c, k); }
							else
								if (k == "V" && !ch)
								{ key2 = "आ"; SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("आ"); }
								else
									if ((k == "OemOpenBrackets" && !ch5) || k == "Oem7" || k == "OemQuestion" || k == "H" || k == "F" || (!half_letter && hl) || (k == "OemPeriod" && !ch4))
									{
										// In this branch ा itself is never sent: characters are
										// only removed, and after F, letter and ि are resent.
										// Example: prvk "F", prvk2 "K", no ch5: three characters
										// are removed, then letter and ि are sent.
										if (prvk2 == "F" && !full_letter && phl)
										{ 
											SendKeys.SendWait("{BACKSPACE}"); 
											SendKeys.SendWait("{BACKSPACE}");
											SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ि");
										}
										else
											if (prvk == "F" && !half_letter && !ch5)
											{
												if(prvk2 == "K")
												{
													SendKeys.SendWait("{BACKSPACE}"); 
													SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); 
													{SendKeys.SendWait(letter); SendKeys.SendWait("ि");}
												}
												else
												{
												  SendKeys.SendWait("{BACKSPACE}"); 
												SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); 
												SendKeys.SendWait("{BACKSPACE}"); {SendKeys.SendWait(letter); SendKeys.SendWait("ि");}
												}
											}
											else
											{ half_letter = false; SendKeys.SendWait("{BACKSPACE}"); }
									}
									else
									{ 
										// With ch5 set, OemOpenBrackets is handled here. After
										// prvk "F", three characters are removed and ि is resent;
										// otherwise one is removed.
										if (k == "OemOpenBrackets" && ch5) 
									    {
											if (prvk == "F") {SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ि");}
											else
												{
												half_letter = false; SendKeys.SendWait("{BACKSPACE}");
												}
										   }
										else
                                    	SendKeys.SendWait(c.ToString());}
						// Each vowel-sign case clears ch2, so it lasts only until the next such
						// sign.
						ch2 = false;
						// ch4 lasts until this sign: the S, े and W keys read val only right after ा.
						ch4 = false;
						break;
					case 'ी':
						// ी, ु and ू share one pattern: joinltr after k "K" without ch2, replace
						// the previous character after OemOpenBrackets, otherwise append.
						if (k == "K" && !ch2)
						{ joinltr(c, k); }
						else
							if (k == "OemOpenBrackets")
							{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ी");}
							else
							{ SendKeys.SendWait(c.ToString());}
						ch2 = false;
						break;
					case 'ु':
						if (k == "K" && !ch2)
						{ joinltr(c, k); }
						else
							if (k == "OemOpenBrackets")
							{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ु");}
							else
							{ SendKeys.SendWait(c.ToString()); }
						ch2 = false;
						break;
					case 'ू':
						if (k == "K" && !ch2)
						{ joinltr(c, k); }
							else
								if (k == "OemOpenBrackets")
								{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ू");}
								else
									{ SendKeys.SendWait(c.ToString()); }
						ch2 = false;
						break;
					case 'ि':
						
						// Both paths other than joinltr send ि unchanged whatever prvk is. hl is
						// cleared afterwards.
						if (k == "K" && !ch2)
						{ joinltr(c, k); }
						else
						if (prvk == "F") {SendKeys.SendWait(c.ToString());}
							else { {SendKeys.SendWait(c.ToString());} }
						hl = false;
						ch2 = false;
						break;

					case 'ं':
						// Here val looks at prvk2, not prvk. Example: k "W", prvk2 "V", prvk "H",
						// ch2 clear: one character is removed, then ँ is sent.
						if (prvk2 == "F" || prvk2 == "H" || prvk2 == "OemOpenBrackets" || prvk2 == "Oem7" || prvk2 == "OemPeriod" || prvk2 == "OemQuestion") val = true;
						if (k == "W" && prvk2 == "V" && !ch2)
						{
							if (prvk != "K")
							{ SendKeys.SendWait("{BACKSPACE}"); { SendKeys.SendWait("ँ"); } }
							else
							if(letter == "ट")
							{c = 'ँ'; SendKeys.SendWait("{BACKSPACE}");SendKeys.SendWait("ा"); SendKeys.SendWait(c.ToString());}
							else
								{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("आ"); SendKeys.SendWait("ँ"); }
						}
						else
							if (k == "W" && prvk2 != "V" && !ch3)
							{
								c = 'ँ';
								if (prvk == "K" && !ch2 && !val) { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ा"); SendKeys.SendWait(c.ToString()); }
								else
									if (k == "OemOpenBrackets") { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString()); }
									else
										if (prvk == "Oemcomma" && letter != "ढ") { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ए"); SendKeys.SendWait("ँ"); }
										else
										{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString()); }
							}
							else
								if (k == "OemOpenBrackets")
								{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ं"); }
								else
								{
									c = 'ं';
									SendKeys.SendWait(c.ToString());
								}
						ch2 = false;
						ch3 = false; val = false;
						break;
					case 'े':
						// Example: prvk "H", ch4 clear, k "K", ch2 clear, prvk not "K": val is
						// true, so े is appended. With prvk "K", the previous character is
						// replaced by ो instead.
						if ((prvk == "F" || prvk == "H" || prvk == "OemOpenBrackets" || prvk == "Oem7" || prvk == "OemPeriod" || prvk == "OemQuestion") && !ch4) val = true;
						// ch1, set by the shifted branch when it sends ढ and cleared at the end of
						// every unshifted key, stops the ऐ replacement.
						if (k == "Oemcomma" && k != "K" && !ch1)
						{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ऐ"); }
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
								{ c = 'े'; { SendKeys.SendWait(c.ToString()); } }
							}
							else
								if (k != "Oemcomma" && k == "K" && !ch2)
								{
									// key2 "आ" with prvk "V" and ch clear turns the previous
									// character into ओ. When ch7 marks a shifted थ, phl is set and
									// prvk2 is "F", ो is appended without deleting.
									if (key2 == "आ" && prvk == "V" && !ch)
									{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("ओ"); }
									else
									 if (prvk2 == "F" && ch7 && phl)
									   {
									     c = 'ो'; SendKeys.SendWait(c.ToString());
									   }
									else
									  {
										c = 'ो'; SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString());
									  }
								}
								else
									if (k == "OemOpenBrackets")
									{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("े"); }
							else
									{ c = 'े'; SendKeys.SendWait(c.ToString()); }
						// key2 is cleared so a later Z or े does not see an older "आ".
						key2 = "";
						ch1 = false;
						ch2 = false;
						val = false;
						break;
					// Without k "F", these letters are sent as c plus c1 and set half_letter,
					// unless they follow prvk "F" with hl set; then earlier output is rebuilt with
					// c, c1, c2 and ि. With k "F", c, c1 and c2 are sent, plus ि when prvk is also
					// "F".
					case 'ख':
					case 'ण':
					case 'ध':
					case 'श':
						key2 = "";
						if (k != "F")
						{
							if (prvk == "F" && k != "K" && hl)
							{
								// hl is always true inside this branch, so phl becomes true.
								if (hl) phl = true; else phl = false;
								half_letter = false;
								full_letter = false;
								if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
								{
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									// prv_hf_letter is sent as stored, between the removal and the
									// new letter. It is not assigned in this method.
									SendKeys.SendWait(prv_hf_letter);
									SendKeys.SendWait(c.ToString() + c1 + c2);
									SendKeys.SendWait("ि");
								}
								else
								{
									if (prvk2 != "K")
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(c.ToString() + c1 + c2); SendKeys.SendWait("ि");
									}
									else
									{
										SendKeys.SendWait(c.ToString() + c1 + c2); SendKeys.SendWait("ि");
									}
								}

							}
							else
							{ half_letter = true; full_letter = false; letter = c.ToString(); SendKeys.SendWait(c.ToString() + c1); }
						}
						else
							if (k == "F" && prvk != "F")
							{ letter = c.ToString(); SendKeys.SendWait(c.ToString() + c1 + c2); }
							else
							{ letter = c.ToString(); SendKeys.SendWait(c.ToString() + c1 + c2); SendKeys.SendWait("ि"); }
						// Every path sets hl and stores c, c1 and c2 in letter1, even where only c
						// and c1 were sent.
						hl = true;
						letter1 = c.ToString() + c1 + c2;
						break;
					case '्':
						key2 = "";
						// joinltr gets ckey and key here, while the vowel cases pass c and k.
						// Otherwise c is sent with र. After H, two characters are removed and ी
						// follows.
						if (k == "K")
						{
							joinltr(ckey, key);
						}
						else
							if (prvk == "F" && full_letter)
							{
								joinltr(ckey, key);
							}
							else
								if (prvk2 == "F" && k != "H" && phl)
								{
									// Four characters are removed, then letter1 is resent without
									// its last character, followed by letter, c, र and ि.
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait(letter1); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(letter);
									SendKeys.SendWait(c.ToString() + "र");
									SendKeys.SendWait("ि");
								}
								else
									if (k == "H")
									{
										SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
										SendKeys.SendWait(letter + c.ToString() + "र");
										SendKeys.SendWait("ी");
									}
									else SendKeys.SendWait(c.ToString() + "र");
						break;
					case 'ञ':
						// ञ itself is never sent here. त, c1 and र are sent instead, with ि added
						// when k is "F", deleting one character first unless prvk is "K".
						if (k != "F")
						{
							hl = false;
							SendKeys.SendWait("त"); SendKeys.SendWait(c1 + "र");
						}
						else
							if (prvk == "K")
							{ SendKeys.SendWait("त"); SendKeys.SendWait(c1 + "र"); SendKeys.SendWait("ि"); }
							else
							{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("त"); SendKeys.SendWait(c1 + "र"); SendKeys.SendWait("ि"); }
						break;
					case '़':
						// After prvk "F", two characters are removed and letter, the nukta and ि
						// are resent, so ि comes last.
						if (prvk == "F")
						{ SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
						SendKeys.SendWait(letter); SendKeys.SendWait(c.ToString()); 
						SendKeys.SendWait("ि");
						}
						else
						{ SendKeys.SendWait(c.ToString()); }
						break;
					default:
						// Any other character is sent at once and stored in letter. The branches
						// below then adjust earlier output.
						key2 = "";
						letter = c.ToString();
						SendKeys.SendWait(c.ToString());
						// Example: k "F", prvk "H", hl clear: two characters are removed, then c
						// and ि are sent, so ि follows the new letter. With prvk "K", only one
						// character is removed first. With hl set, none of these branches sends
						// anything.
						if (k == "F" && !half_letter)
						{
							if (!hl && prvk == "K") { SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString()); SendKeys.SendWait("ि"); full_letter = true; }
							else
								if (!hl &&  prvk != "K") 
						        {
							        if (prvk2 != "F") 
							        {
							        SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); 
							        SendKeys.SendWait(c.ToString()); SendKeys.SendWait("ि"); 
									full_letter = true;
							        }
							        else 
							        {
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); 
							        SendKeys.SendWait(c.ToString()); SendKeys.SendWait("ि");
									
									full_letter = true;
							        }
						        }
								else
										if (!full_letter && !hl)
										{
											SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
											SendKeys.SendWait(c.ToString()); SendKeys.SendWait("ि");
											
										}
						}
						else
							if ((k == "Oem7" || k == "OemPeriod" || k == "OemQuestion" || k == "OemOpenBrackets") && prvk == "F" && hl)
							{
								// Only the first backspace depends on prvk2: five are sent, or
								// four when prvk2 is "K". Then letter1 is resent without its last
								// character, and c and ि follow.
								if (prvk2 != "K") SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
								SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
								SendKeys.SendWait(letter1); SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait(c.ToString());
								SendKeys.SendWait("ि");
							}
							else
								if (prvk == "F" && hl && !ch7)
								{
									SendKeys.SendWait("{BACKSPACE}"); SendKeys.SendWait("{BACKSPACE}");
									SendKeys.SendWait(c.ToString());
									SendKeys.SendWait("ि");
									
								}
						full_letter = true;
						ch = false;
						// phl keeps this key's hl before hl is cleared, so the next key can still
						// see it.
						if (hl) phl = true; else phl = false;
						hl = false;

						break;
				}
				// ch1 is cleared after every unshifted key, whatever case ran.
				ch1 = false;
			}

		}
	}
}
