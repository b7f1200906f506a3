/*
 * Turns one NC block into motion: NcSatzAusfuehren_neu splits the block text into words in the
 * NcWorte field, checks the first word, rejects repeated addresses, parses the words into an
 * NC_DATEN record in DAT.A.NcDatenDirekt and hands it to NcDatenAusfuehren. Each step runs only if
 * the previous one left ErrorCode at 0, so a non-zero code stops the chain. Parsing fills element
 * 0 of the shared localNcDaten array in place, and the command number set by an earlier word
 * decides how later words are stored. The rest of the file polls digital inputs, moves to the
 * start of a drilling or pocket cycle and dispatches it, steps a helical plunge, and rotates
 * points about a reference point.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using KOSY_MOVE;
using STRUDAT;
using MAGL;
using OUTM; 

namespace INTERPRETER
{
	// Umwandlung der NC-Daten, die Lokal als String ankommen,
	// in Strukturen vom Typ NC_DATEN
	public partial class NcDatenInterpreter
	{
		/// <summary>
		/// Fills localNcDaten[0] from the words and returns that same array. The method does not
		/// reset the record, so fields set before the call stay unless the caller clears them.
		/// Error codes set here: 23 for a word that is only a letter, 19 for bad characters or a
		/// failed number parse, 18 for an unknown letter, and 24 for more than twenty macro
		/// parameters.
		/// </summary>
		public Strukturen.NC_DATEN[] GeneriereNcDatenStruct_neu(string[] lokalNcWorte, out int ErrorCode)
		{
			string TempNc;
			string TempLetter;
			double NC_ValueD=0;
			int TempNcCode=-1;
			double TempZahl=0;
			int u=0;
			int j=0;
			ErrorCode=0;

			// NcSatzAusfuehren_neu builds a two-word array for G61, M1/M01 and a three-word array
			// for M10 C0 / M15 C0, so the free text is taken whole from the last word instead of
			// being parsed as an address.
			if (lokalNcWorte[0].Equals("G61")==true)
			{
				localNcDaten[0].Befehl = 61;
				localNcDaten[0].Text = lokalNcWorte[1];
				localNcDaten[0].Text_gel = true;
			}
			else if ((lokalNcWorte[0].Equals("M01") || lokalNcWorte[0].Equals("M1")) && (lokalNcWorte.Length >= 2))
			{
				localNcDaten[0].Befehl = 201;
				localNcDaten[0].Text = lokalNcWorte[1];
				localNcDaten[0].Text_gel = true;
			}
			else if (lokalNcWorte[0].Equals("M10") && (lokalNcWorte.Length >= 3) && lokalNcWorte[1].Equals("C0"))
			{
				localNcDaten[0].Befehl = 210;
				localNcDaten[0].C_gel = true;
				localNcDaten[0].C = 0;
				localNcDaten[0].Text = lokalNcWorte[2];
				localNcDaten[0].Text_gel = true;
			}
			else if (lokalNcWorte[0].Equals("M15") && (lokalNcWorte.Length >= 3) && lokalNcWorte[1].Equals("C0"))
			{
				localNcDaten[0].Befehl = 215;
				localNcDaten[0].C_gel = true;
				localNcDaten[0].C = 0;
				localNcDaten[0].Text = lokalNcWorte[2];
				localNcDaten[0].Text_gel = true;
			}
			else
			{
				// Import
				for (j = 0; j <= (lokalNcWorte.Length - 1); j++)
				{
					// The first character is the address and the rest is its value, e.g. "X-12.5"
					// gives "X" and "-12.5"; a lone "X" leaves TempNc empty and gives error 23.
					TempLetter = lokalNcWorte[j].Substring(0, 1);
					TempNc = lokalNcWorte[j].Substring(1, lokalNcWorte[j].Length - 1);
					if (TempNc.Length == 0)
					{
						ErrorCode = 23;
					}

					// Once ErrorCode is non-zero, the remaining words are no longer processed,
					// though the loop still runs to the end and the array is returned; callers
					// must check ErrorCode.
					if (ErrorCode == 0)
					{
						foreach (char TmpLtr in TempNc)
						{
							// Only digits and '.', '-', '=', '#' are accepted in the value. Any
							// other character, e.g. "X1O", gives 19 before a parse is tried.
							if ((!(char.IsDigit(TmpLtr)) && !(TmpLtr.Equals(System.Convert.ToChar("."))) && !(TmpLtr.Equals(System.Convert.ToChar("-"))) && !(TmpLtr.Equals(System.Convert.ToChar("="))) && !(TmpLtr.Equals(System.Convert.ToChar("#")))))
							{
								ErrorCode = 19;
								break;
							}
						}
						if (ErrorCode == 0)
						{
							try
							{
								// InvariantCulture means '.' is always the decimal separator. A
								// failed parse sets error 19.
								NC_ValueD = System.Convert.ToDouble(TempNc, System.Globalization.CultureInfo.InvariantCulture);
							}
							catch
							{
								ErrorCode = 19;
							}
							// ToUpper lets lowercase addresses match the same cases.
							switch (TempLetter.ToUpper())
							{
								case "A":
									// An axis address as the first word implies a plain move with
									// Befehl 1, e.g. "X10 Y5"; the same address later in the block
									// does not change Befehl.
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}
									localNcDaten[0].A = NC_ValueD;
									localNcDaten[0].A_gel = true;
									break;
								case "B":
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}
									localNcDaten[0].B = NC_ValueD;
									localNcDaten[0].B_gel = true;
									break;
								case "C":
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}
									localNcDaten[0].C = NC_ValueD;
									localNcDaten[0].C_gel = true;
									break;
								case "D":
									// D is truncated to a whole number for Befehl 225 and 226,
									// e.g. 2.7 becomes 2 and -2.7 becomes -2. This depends on
									// Befehl set by an earlier word, so the command word must come
									// first.
									if ((localNcDaten[0].Befehl == 225) || (localNcDaten[0].Befehl == 226))
									{
										localNcDaten[0].D = (int)NC_ValueD;
									}
									else
									{
										localNcDaten[0].D = NC_ValueD;
									}
									localNcDaten[0].D_gel = true;
									break;
								case "E":
									// E is stored only for Befehl 276; for any other command the
									// word is accepted and ignored.
									if (localNcDaten[0].Befehl == 276)
									{
										localNcDaten[0].E = (uint)NC_ValueD;
										localNcDaten[0].E_gel = true;
									}
									break;
								case "F":
									if (j == 0)
									{
										// This compares the original letter, so only an uppercase
										// "F" as the first word sets Befehl 400; a lowercase "f"
										// still stores F.
										if (TempLetter == "F")
										{
											localNcDaten[0].Befehl = 400;
										}
									}
									localNcDaten[0].F = NC_ValueD;
									localNcDaten[0].F_gel = true;
									break;
								case "G":
									// BefehlZuNummer gets the whole word and overwrites both
									// Befehl and ErrorCode.
									localNcDaten[0].Befehl = BefehlZuNummer(lokalNcWorte[j], out ErrorCode);
									// Bit 0 of FeatureFlag enables the macro form of Befehl 65: an
									// optional name followed by positional parameters.
									if ((DAT.A.CustSet.FeatureFlag & 1) != 0)
									{
										if (localNcDaten[0].Befehl == 65)
										{
											// The word after G65 is the macro name unless it
											// starts with '#'; taking it advances j, so parameter
											// numbering starts after the name.
											if ((j + 1 < lokalNcWorte.Length) && !lokalNcWorte[j + 1].StartsWith("#"))
											{
												j++;
												localNcDaten[0].Text = lokalNcWorte[j];
												localNcDaten[0].Makro_gel = true;
											}
											// die restlichen Parameter einlesen
											for (u = j + 1; (u <= (lokalNcWorte.Length - 1)) && (ErrorCode == 0); u++)
											{
												// The code from GetParamNummer goes into the slot's
												// ...Param field and the value from GetParamValue
												// into the slot's value field.
												TempNcCode = GetParamNummer(lokalNcWorte[u], out ErrorCode);
												if (ErrorCode == 0)
												{
													TempZahl = GetParamValue(lokalNcWorte[u], out ErrorCode);
													if (ErrorCode == 0)
													{
														switch (u - j)
														{
															case 1:
																localNcDaten[0].A_gel = true;
																localNcDaten[0].AParam = TempNcCode;
																localNcDaten[0].A = TempZahl;
																break;
															case 2:
																localNcDaten[0].B_gel = true;
																localNcDaten[0].BParam = TempNcCode;
																localNcDaten[0].B = TempZahl;
																break;
															case 3:
																localNcDaten[0].C_gel = true;
																localNcDaten[0].CParam = TempNcCode;
																localNcDaten[0].C = TempZahl;
																break;
															case 4:
																localNcDaten[0].D_gel = true;
																localNcDaten[0].DParam = TempNcCode;
																localNcDaten[0].D = TempZahl;
																break;
															case 5:
																localNcDaten[0].F_gel = true;
																localNcDaten[0].FParam = TempNcCode;
																localNcDaten[0].F = TempZahl;
																break;
															case 6:
																localNcDaten[0].I_gel = true;
																localNcDaten[0].IParam = TempNcCode;
																localNcDaten[0].I = TempZahl;
																break;
															case 7:
																localNcDaten[0].J_gel = true;
																localNcDaten[0].JParam = TempNcCode;
																localNcDaten[0].J = TempZahl;
																break;
															case 8:
																localNcDaten[0].K_gel = true;
																localNcDaten[0].KParam = TempNcCode;
																localNcDaten[0].K = TempZahl;
																break;
															case 9:
																localNcDaten[0].N_gel = true;
																localNcDaten[0].NParam = TempNcCode;
																localNcDaten[0].N = TempZahl;
																break;
															case 10:
																localNcDaten[0].O_gel = true;
																localNcDaten[0].OParam = TempNcCode;
																localNcDaten[0].O = TempZahl;
																break;
															case 11:
																localNcDaten[0].P_gel = true;
																localNcDaten[0].PParam = TempNcCode;
																localNcDaten[0].P = TempZahl;
																break;
															case 12:
																localNcDaten[0].R_gel = true;
																localNcDaten[0].RParam = TempNcCode;
																localNcDaten[0].R = TempZahl;
																break;
															case 13:
																localNcDaten[0].S_gel = true;
																localNcDaten[0].SParam = TempNcCode;
																localNcDaten[0].S = TempZahl;
																break;
															case 14:
																localNcDaten[0].T_gel = true;
																localNcDaten[0].TParam = TempNcCode;
																localNcDaten[0].T = TempZahl;
																break;
															case 15:
																localNcDaten[0].U_gel = true;
																localNcDaten[0].UParam = TempNcCode;
																localNcDaten[0].U = TempZahl;
																break;
															case 16:
																localNcDaten[0].V_gel = true;
																localNcDaten[0].VParam = TempNcCode;
																localNcDaten[0].V = TempZahl;
																break;
															case 17:
																localNcDaten[0].W_gel = true;
																localNcDaten[0].WParam = TempNcCode;
																localNcDaten[0].W = TempZahl;
																break;
															case 18:
																localNcDaten[0].X_gel = true;
																localNcDaten[0].XParam = TempNcCode;
																localNcDaten[0].X = TempZahl;
																break;
															case 19:
																localNcDaten[0].Y_gel = true;
																localNcDaten[0].YParam = TempNcCode;
																localNcDaten[0].Y = TempZahl;
																break;
															case 20:
																localNcDaten[0].Z_gel = true;
																localNcDaten[0].ZParam = TempNcCode;
																localNcDaten[0].Z = TempZahl;
																break;
															default:
																ErrorCode = 24;
																break;
														}
													}
												}
											}
											// Setting j to the word count ends the outer loop, so
											// the parameter words are not parsed a second time as
											// addresses.
											j = lokalNcWorte.Length;
										}
									}
									break;
								case "H":
									localNcDaten[0].H = NC_ValueD;
									localNcDaten[0].H_gel = true;
									break;
								case "I":
									if (DAT.A.IsDrehBank && (localNcDaten[0].Befehl != 215))
									{
										localNcDaten[0].K = NC_ValueD;
										localNcDaten[0].K_gel = true;
									}
									else
									{
										if (localNcDaten[0].Befehl == 276)
										{
											localNcDaten[0].I = (int)NC_ValueD;
										}
										else
										{
											localNcDaten[0].I = NC_ValueD;
										}
										localNcDaten[0].I_gel = true;
									}
									break;
								case "J":
									localNcDaten[0].J = NC_ValueD;
									localNcDaten[0].J_gel = true;
									break;
								case "K":
									//Drehbank K Achse = Z
									if (DAT.A.IsDrehBank)
									{
										localNcDaten[0].I = NC_ValueD;
										localNcDaten[0].I_gel = true;
									}
									else
									{
										localNcDaten[0].K = NC_ValueD;
										localNcDaten[0].K_gel = true;
									}
									break;
								case "L":
									// An L word also sets Befehl through BefehlZuNummer, at any
									// position, replacing a command set earlier.
									localNcDaten[0].Befehl = BefehlZuNummer(lokalNcWorte[j], out ErrorCode);
									break;
								case "M":
									// Only an M in first position is the command; a later M word
									// becomes the M value, truncated to a whole number for Befehl
									// 15 and 17.
									if (j == 0)
									{
										localNcDaten[0].Befehl = BefehlZuNummer(lokalNcWorte[j], out ErrorCode);
									}
									else
									{
										if ((localNcDaten[0].Befehl == 15) || (localNcDaten[0].Befehl == 17))
										{
											localNcDaten[0].M = (int)NC_ValueD;
										}
										else
										{
											localNcDaten[0].M = NC_ValueD;
										}
										localNcDaten[0].M_gel = true;
									}
									break;
								case "N":
									// N is truncated to a whole number for every command except
									// 482.
									if (localNcDaten[0].Befehl == 482)
									{
										localNcDaten[0].N = NC_ValueD;
									}
									else
									{
										localNcDaten[0].N = (int)NC_ValueD;
									}
									localNcDaten[0].N_gel = true;
									break;
								case "O":
									localNcDaten[0].O = NC_ValueD;
									localNcDaten[0].O_gel = true;
									break;
								case "P":
									//Ganze Zahl
									if (((localNcDaten[0].Befehl == 30) || (localNcDaten[0].Befehl == 230) || (localNcDaten[0].Befehl == 226)))
									{
										localNcDaten[0].P = (int)NC_ValueD;
									}
									else
									{
										localNcDaten[0].P = NC_ValueD;
									}
									localNcDaten[0].P_gel = true;
									break;
								case "R":
									if ((localNcDaten[0].Befehl == 225) || (localNcDaten[0].Befehl == 226))
									{
										localNcDaten[0].R = (int)NC_ValueD;
									}
									else
									{
										localNcDaten[0].R = NC_ValueD;
									}
									localNcDaten[0].R_gel = true;
									break;
								case "S":
									// S is truncated only for Befehl 700.
									if (localNcDaten[0].Befehl == 700)
									{
										localNcDaten[0].S = (int)NC_ValueD;
									}
									else
									{
										localNcDaten[0].S = NC_ValueD;
									}
									localNcDaten[0].S_gel = true;
									break;
								case "T":
									if (j == 0)
									{
										// A leading T with a value from 0 to 20 inclusive sets
										// Befehl 206, e.g. "T3"; "T25" keeps the previous Befehl
										// but still stores T.
										if ((NC_ValueD >= 0) && (NC_ValueD <= 20))
										{
											localNcDaten[0].Befehl = 206;
										}
									}
									localNcDaten[0].T = NC_ValueD;
									localNcDaten[0].T_gel = true;
									break;
								case "U":
									// For Befehl 225, U is stored in Spannung as a float.
									// Otherwise it is the U value and Spannung_gel is cleared, so
									// a U word never leaves both set.
									if (localNcDaten[0].Befehl == 225)
									{
										localNcDaten[0].Spannung_gel = true;
										localNcDaten[0].Spannung = (float) NC_ValueD;
									}
									else
									{
										if (j == 0)
										{
											localNcDaten[0].Befehl = 1;
										}
										localNcDaten[0].U = NC_ValueD;
										localNcDaten[0].U_gel = true;
										localNcDaten[0].Spannung_gel = false;
									}
									break;
								case "V":
									localNcDaten[0].V = NC_ValueD;
									localNcDaten[0].V_gel = true;
									break;
								case "W":
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}
									localNcDaten[0].W = NC_ValueD;
									localNcDaten[0].W_gel = true;
									break;
								case "X":
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}									//Drehbank X Achse = R
									// With DAT.A.IsDrehBank set, X is halved into Z, e.g. X40
									// gives Z 20.
									if (DAT.A.IsDrehBank)
									{
										localNcDaten[0].Z = NC_ValueD / 2;
										localNcDaten[0].Z_gel = true;
									}
									else
									{
										localNcDaten[0].X = NC_ValueD;
										localNcDaten[0].X_gel = true;
									}
									break;
								case "Y":
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}
									localNcDaten[0].Y = NC_ValueD;
									localNcDaten[0].Y_gel = true;
									break;
								case "Z":
									if (j == 0)
									{
										localNcDaten[0].Befehl = 1;
									}                                    //Drehbank Z Achse = X
									// With DAT.A.IsDrehBank set, Z goes unchanged into X, the
									// partner of the X-to-Z mapping above.
									if (DAT.A.IsDrehBank)
									{
										localNcDaten[0].X = NC_ValueD;
										localNcDaten[0].X_gel = true;
									}
									else
									{
										localNcDaten[0].Z = NC_ValueD;
										localNcDaten[0].Z_gel = true;
									}
									break;
								default:
									// Any other address letter, e.g. Q, gives error 18.
									ErrorCode = 18;
									break;
							}
						}
					}
				}
			}
			return localNcDaten;
		}

		// ------------------------------------------------------------------------------------------

		public void PruefeNcAdressenMehrfachVorkommen_neu(string[] lokalNcWorte, out int ErrorCode)
		{
			// Compares each address word with every later word and sets 27 on a repeat. It sets
			// 19, and shows it through OnNcDI_ShowError, when ValidiereAdressen rejects the
			// letter. The comparison is quadratic in the word count.
			string Buchstabe="";
			string Buchstabe1="";
			int Index=-1;
			int Index1=-1;

			ErrorCode=0;

			for (int i = 0; i <= (lokalNcWorte.Length - 1); i++)
			{
				// DoEvents runs pending window messages so the UI stays responsive during the
				// scan.
				Application.DoEvents();
				// Words whose first character is not a letter and whose second one is, and words
				// whose first character is a letter and whose second one is not, get checked.
				// Other words skip the search.
				if ((!(Char.IsLetter(lokalNcWorte[i], 0)) && (Char.IsLetter(lokalNcWorte[i], 1))) || ((Char.IsLetter(lokalNcWorte[i], 0)) && !((lokalNcWorte[i].Length > 1) && (Char.IsLetter(lokalNcWorte[i], 1)))))
				{
					Buchstabe = lokalNcWorte[i].Substring(0, 1);
					if (Buchstabe.Equals("#"))
					{
						// For parameter words, the name is the text before '='. Substring takes
						// Index1 as a length, which equals the '=' position because '#' is at 0,
						// e.g. "#12=3" gives "#12".
						Index = lokalNcWorte[i].IndexOf("#", 0);
						Index1 = lokalNcWorte[i].IndexOf("=", Index);
						Buchstabe = lokalNcWorte[i].Substring(Index, Index1);
					}
					if (ValidiereAdressen(Buchstabe, out ErrorCode) == true)
					{
						for (int j = (i + 1); j <= (lokalNcWorte.Length - 1); j++)
						{
							// A non-zero code left by ValidiereAdressen ends the scan here, before
							// any comparison.
							if (ErrorCode != 0)
							{
								return;
							}
							// Two '#' words are compared by full name, so "#1" and "#12" do not
							// clash. Other words are compared by prefix, e.g. "X" against "X5"
							// gives 27.
							if (Buchstabe.StartsWith("#") && lokalNcWorte[j].StartsWith("#"))
							{
								Index = lokalNcWorte[j].IndexOf("#", 0);
								Index1 = lokalNcWorte[j].IndexOf("=", Index);
								Buchstabe1 = lokalNcWorte[j].Substring(Index, Index1);
								if (Buchstabe.Equals(Buchstabe1) == true)
								{
									ErrorCode = 27;
									return;
								}
							}
							else
							{
								if (lokalNcWorte[j].StartsWith(Buchstabe))
								{
									ErrorCode = 27;
									return;
								}
							}

						}
					}
					else
					{
						ErrorCode = 19;
						OnNcDI_ShowError(ErrorCode);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Runs one block typed as text. It returns at once with code 0 in DokuMode, and it shows
		/// an error only when mitFehlerAnzeige is set.
		/// </summary>
		public void NcSatzAusfuehren_neu(string NcSatz, bool mitFehlerAnzeige, out int ErrorCode)
		{
			bool StopFflag;

			ErrorCode=0;
			if (DAT.A.DokuMode) return;

			StopFflag=true;

			Application.DoEvents();
			// Only element 0 of NcDatenDirekt is cleared before the new block is parsed.
			Array.Clear(DAT.A.NcDatenDirekt,0,1);

			// High Speed Ladezeiten Optimierung
			if (NcSatz.StartsWith("G61"))
			{
				NcWorte = new string[2];
				NcWorte[0] = "G61";
				NcWorte[1] = (NcSatz.Length >= 4) ? NcSatz.Remove(0, 4) : "";
			}
			else if (NcSatz.StartsWith("M1 "))
			{
				NcWorte = new string[2];
				NcWorte[0] = "M1";
				NcWorte[1] = NcSatz.Remove(0, 3);
			}
			else if (NcSatz.StartsWith("M01 "))
			{
				NcWorte = new string[2];
				NcWorte[0] = "M01";
				NcWorte[1] = NcSatz.Remove(0, 4);
			}
			else if (NcSatz.StartsWith("M10 C0"))
			{
				NcWorte = new string[3];
				NcWorte[0] = "M10";
				NcWorte[1] = "C0";
				NcWorte[2] = (NcSatz.Length >= 7) ? NcSatz.Remove(0, 7) : "";
			}
			else if (NcSatz.StartsWith("M15 C0"))
			{
				NcWorte = new string[3];
				NcWorte[0] = "M15";
				NcWorte[1] = "C0";
				NcWorte[2] = (NcSatz.Length >= 7) ? NcSatz.Remove(0, 7) : "";
			}
			else
			{
				// All other blocks are split by myStrUtls.SplitString, and every word must start
				// with a letter or '#', otherwise the code is 19.
				NcWorte = myStrUtls.SplitString(NcSatz);
				for (int j = 0; j <= (NcWorte.Length - 1); j++)
				{
					if (!(Char.IsLetter(NcWorte[j], 0)) && !(NcWorte[j].StartsWith("#")))
					{
						ErrorCode = 19;
						break;
					}
				}
			}

			// ValidiereNcSatzAnfang checks the first word, then the duplicate check and the parse
			// run; each step only runs if the previous one left ErrorCode at 0.
			if (ErrorCode == 0)
			{
				if (ValidiereNcSatzAnfang(NcWorte[0], out ErrorCode) == true)
				{
					PruefeNcAdressenMehrfachVorkommen(NcWorte, out ErrorCode);
					if (ErrorCode ==0)
					{
						DAT.A.NcDatenDirekt = GeneriereNcDatenStruct(NcWorte, out ErrorCode);
						if (ErrorCode == 0)
						{
							// Under the RS232 or ComThreading flags, or TouchScreenMode 25536 or
							// 26002, Quit is raised around the run. KosySchleifeAktiv is cleared
							// except under ComThreading alone. Afterwards Quit is lowered,
							// intKosySollInit reset and OnNcDI_Activate raised, even if execution
							// set an error.
							if (((DAT.A.DevFlagRS232)) || ((DAT.A.DevFlagComThreading)))
							{
								DAT.A.Quit = true;
								if ((DAT.A.DevFlagRS232)) DAT.A.KosySchleifeAktiv = false;
							}
							else if (((DAT.A.CustSet.TouchScreenMode == 25536)) || ((DAT.A.CustSet.TouchScreenMode == 26002)))
							{
								DAT.A.Quit = true;
								DAT.A.KosySchleifeAktiv = false;
							}
							// StopFflag is true on every call, so this path always passes true for
							// that argument.
							NcDatenAusfuehren(DAT.A.NcDatenDirekt, 0, 0, false, false, StopFflag, out ErrorCode);
							if (((DAT.A.DevFlagRS232)) || ((DAT.A.DevFlagComThreading)))
							{
								DAT.A.Quit = false;
								DAT.A.intKosySollInit = 0;
								OnNcDI_Activate();
							}
							else if (((DAT.A.CustSet.TouchScreenMode == 25536)) || ((DAT.A.CustSet.TouchScreenMode == 26002)))
							{
								DAT.A.Quit = false;
								DAT.A.intKosySollInit = 0;
								OnNcDI_Activate();
							}
						}
					}
				}
			}

			// Only positive codes are reported.
			if (ErrorCode > 0)
			{
				if (mitFehlerAnzeige)
				{
					OnNcDI_ShowError(ErrorCode);
					
				}
			}
		}

		/// <summary>
		/// Reads an input three times and returns true only if every read shows the wanted state.
		/// Inputs 1 to 5 are read through GetDIN. Inputs 6 to 8 are read through GetDIN876, and
		/// only when bit 8192 of ControlProps is set. Any other number gives error 65 and false.
		/// </summary>
		public Boolean CheckSchalter(int NrDIN, bool OnOff, out int ErrorCode)
		{
			int DI=0;
			int Maske=0;
			bool InputImpulsOK=false;

			int SOK=0;
			int SCount=3;
			ErrorCode=0;

			if (1 <= NrDIN && NrDIN <= 5)
			{
				switch (NrDIN)
				{
					case 5:
						// Bit masks: inputs 1, 2 and 3 give 1 << (NrDIN + 2), that is 8, 16 and
						// 32; input 4 gives 128; input 5 gives 64.
						Maske = 64;
						break;
					case 4:
						Maske = 128;
						// Input 4 is read inverted, so asking for "on" passes when bit 128 is
						// clear.
						OnOff = !OnOff;
						break;
					default:
						Maske = 1 << (NrDIN + 2);
						break;
				}

				// warte auf Eingang "NrDIN"
				for (int i=0;i <= (SCount - 1); i++)
				{
					Application.DoEvents();
					// A read error ends the loop and the method returns false with that code.
					myOutCOM.GetDIN(ref DI, ref ErrorCode);
					if (ErrorCode == 0)
					{
						if (OnOff)
						{
							if ((DI & Maske) == Maske)
								SOK++;
						}
						else
						{
							if ((DI & Maske) == 0)
								SOK++;
						}
					}
					else
					{
						InputImpulsOK = false;
						break;
					}
					// An emergency stop or StopFlag ends polling early, leaving SOK below 3, so
					// the result is false.
					if (DAT.A.intNothalt || DAT.A.StopFlag)
					{
						break;
					}
				} //For i
			} //When 1,2,3,4,5
			else if (6 <= NrDIN && NrDIN <= 8 && (DAT.COMD.ControlProps & 8192u) == 8192u)
			{
				// Inputs 6, 7 and 8 map to bits 1, 2 and 4.
				Maske = 1 << (NrDIN - 6);

				// warte auf Eingang "NrDIN"
				for (int i = 0;i <= (SCount - 1);i++)
				{
					Application.DoEvents();
					myOutCOM.GetDIN876(ref DI, ref ErrorCode);
					if (ErrorCode == 0)
					{
						if (OnOff)
						{
							if ((DI & Maske) == Maske)
								SOK++;
						}
						else
						{
							if ((DI & Maske) == 0)
								SOK++;
						}
					}
					else
					{
						InputImpulsOK = false;
						break;
					}
					if (DAT.A.intNothalt || DAT.A.StopFlag)
					{
						break;
					}
				} //For
			}
			else
			{
				// Ungueltiger Parameterwert NrDIN
				ErrorCode = 65;
			}

			// intNothalt is folded into StopFlag so later moves see the stop; this never clears a
			// StopFlag that is already set.
			DAT.A.StopFlag |= DAT.A.intNothalt;
			if (ErrorCode == 0)
			{
				// All three reads must match, e.g. matches on reads 1 and 2 but not 3 leave SOK at
				// 2 and return false.
				if (SOK >= SCount)
					InputImpulsOK = true;
				else
					InputImpulsOK = false;
			}

			return InputImpulsOK;
		}

		/// <summary>
		/// Moves to the cycle centre at the retract distance and then runs the cycle.
		/// RunWithSpooler selects both the Spool move calls and SpoolPosIstZ as the current Z.
		/// </summary>
		public void FraesZyklen8x(STRUDAT.Strukturen.ZYKLUS_DATEN zykdat, out int ErrorCode)
		{
			double dz=0d;
			ErrorCode=0;

			// Gehe auf Sicherheitsabstand
			dz = DAT.A.PosRefZ + DAT.A.TempPosRefZ + zykdat.Mitte_Z;
			if ((zykdat.RunWithSpooler))
			{
				dz = dz - DAT.A.SpoolPosIstZ - zykdat.B_Rueckzugsabstand;
			}
			else
			{
				dz = dz - DAT.A.PosIstZ - zykdat.B_Rueckzugsabstand;
			}
			// A positive dz moves XY to the centre first and then Z. Zero or negative dz moves Z
			// first and then XY.
			if (dz > 0)
			{
				if ((zykdat.RunWithSpooler))
				{
					myMoveKosy.SpoolUGerade(3, DAT.A.MassMerk, 0, zykdat.Mitte_X, zykdat.Mitte_Y, 0, 0, out ErrorCode);
				}
				else
				{
					myMoveKosy.UGerade(3, DAT.A.MassMerk, 0, zykdat.Mitte_X, zykdat.Mitte_Y, 0, 0, out ErrorCode);
				}
				if (ErrorCode != 0 || DAT.A.StopFlag)
					return ;
				if ((zykdat.RunWithSpooler))
					myMoveKosy.SpoolUGerade(4, -1, 0, 0, 0, dz, 0, out ErrorCode);
				else
					myMoveKosy.UGerade(4, -1, 0, 0, 0, dz, 0, out ErrorCode);
			}
			else
			{
				if ((zykdat.RunWithSpooler))
					myMoveKosy.SpoolUGerade(4, -1, 0, 0, 0, dz, 0, out ErrorCode);
				else
					myMoveKosy.UGerade(4, -1, 0, 0, 0, dz, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					return ;
				if ((zykdat.RunWithSpooler))
				{
					myMoveKosy.SpoolUGerade(3, DAT.A.MassMerk, 0, zykdat.Mitte_X, zykdat.Mitte_Y, 0, 0, out ErrorCode);
				}
				else
				{
					myMoveKosy.UGerade(3, DAT.A.MassMerk, 0, zykdat.Mitte_X, zykdat.Mitte_Y, 0, 0, out ErrorCode);
				}
			}
			if (ErrorCode != 0 || DAT.A.StopFlag)
				return ;
			// ...und rufe Zyklus auf
			switch (zykdat.ZyklusNummer)
			{
				case 81: // Zyklus Bohren Nr. 81
					BohrzyklusEinfach(zykdat, out ErrorCode);
					break;
				case 87: // Zyklus Rechteck Tasche Nr. 87
					RechtEckTasche(zykdat, out ErrorCode);
					break;
				case 88: //Zyklus Rundtasche Nr. 88
					ErrorCode = 18;
					break;
				case 89: //Zyklus Bohren mit Senker Nr. 89
					ErrorCode = 18;
					break;
				default:
					ErrorCode = 18;
					break;
			}
		}

		/// <summary>
		/// CalcCircleToPolyLine turns the circle starting at (XS, YS) around (XC, YC) into points.
		/// HelixDir 0 sets gegenUhrzeigersinn true, and any other value sets it false. The moves
		/// then visit the points while Z steps from ZS toward ZE, and a last move returns to (XS,
		/// YS) at exactly ZE.
		/// </summary>
		private void HelixEintauchen(double XS, double YS, double XC, double YC, double ZS, double ZE, int HelixDir, bool spooler, out int ErrorCode)
		{
			double deltaZ;
			double zOffset;
			double newZPos;
			int i;
			bool gegenUhrzeigersinn;
			Strukturen.PUNKT[] bogenPunkt=new Strukturen.PUNKT[1];
			int AnzPolyLinePkts;
			ErrorCode=0;

			if (HelixDir != 0)
			{
				gegenUhrzeigersinn = false;
			}
			else
			{
				gegenUhrzeigersinn = true;
			}

			MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(XS, YS, XC, YC, gegenUhrzeigersinn, ref bogenPunkt);
			AnzPolyLinePkts = bogenPunkt.Length;

			//calculate step size in Z
			deltaZ = (ZE - ZS) / Convert.ToDouble(AnzPolyLinePkts);

			zOffset = 0;
			for (i = 1; i < AnzPolyLinePkts; i++)
			{
				zOffset = zOffset + deltaZ;
				newZPos = ZS + zOffset;
				if ((spooler))
				{
					myMoveKosy.SpoolUGerade(7, 0, 1, bogenPunkt[i].X, bogenPunkt[i].Y, newZPos, 0, out ErrorCode);
				}
				else
				{
					myMoveKosy.UGerade(7, 0, 1, bogenPunkt[i].X, bogenPunkt[i].Y, newZPos, 0, out ErrorCode);
				}
				// A move error or StopFlag stops the helix, and the closing move is then skipped.
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					break;
				}
			}

			if (ErrorCode != 0 || DAT.A.StopFlag)
				return ;
			if ((spooler))
			{
				myMoveKosy.SpoolUGerade(7, 0, 1, XS, YS, ZE, 0, out ErrorCode);
			}
			else
			{
				myMoveKosy.UGerade(7, 0, 1, XS, YS, ZE, 0, out ErrorCode);
			}
		}

		/// <summary>
		/// Rotates the target about BezugsPunkt by Winkel and moves there, passing 0 for Z.
		/// Math.Cos and Math.Sin take radians, e.g. (10, 0) about (0, 0) by pi/2 gives roughly (0,
		/// 10).
		/// </summary>
		public void GeradeGedreht(int Motor, int MassArt, int SpeedFlag, double XPos, double YPos, double Winkel, Strukturen.PUNKT BezugsPunkt, bool spool, out int ErrorCode)
		{
			// Verlegt Gerade entlang YPos gedreht um den Winkel Winkel
			// auf Grundlage vorg. Winkels
			double cosinus;
			double sinus;
			double xa;
			double ya;
			double nx;
			double ny;
			ErrorCode=0;

			cosinus = System.Math.Cos(Winkel);
			sinus = System.Math.Sin(Winkel);
			xa = XPos - BezugsPunkt.X;
			ya = YPos - BezugsPunkt.Y;
			// This is a standard 2D rotation of the vector from BezugsPunkt to the point, added
			// back to BezugsPunkt.
			nx = BezugsPunkt.X + ((xa * cosinus) - (ya * sinus));
			ny = BezugsPunkt.Y + ((xa * sinus) + (ya * cosinus));

			if ((spool))
			{
				myMoveKosy.SpoolUGerade(Motor, MassArt, SpeedFlag, nx, ny, 0, 0, out ErrorCode);
			}
			else
			{
				myMoveKosy.UGerade(Motor, MassArt, SpeedFlag, nx, ny, 0, 0, out ErrorCode);
			}
		}

		/// <summary>
		/// Takes HelixPercent percent of WZRad with a floor of 0.2, e.g. WZRad 5 at 30 gives 1.5,
		/// while WZRad 0.5 at 10 gives 0.05 and so returns 0.2.
		/// </summary>
		private static double GetHelixRadius(double WZRad, double HelixPercent)
		{
			return System.Math.Max(Convert.ToDouble(0.2), Convert.ToDouble(WZRad / 100 * HelixPercent));
		}

		/// <summary>
		/// Computes the same rotation as the moving overload but only returns the point, with no
		/// move and no error code.
		/// </summary>
		public static Strukturen.PUNKT GeradeGedreht(double XPos, double YPos, double Winkel, Strukturen.PUNKT BezugsPunkt)
		{
			// Verlegt Gerade entlang YPos gedreht um den Winkel Winkel
			// auf Grundlage vorg. Winkels
			double cosinus;
			double sinus;
			double xa;
			double ya;
			Strukturen.PUNKT BPU_N = default(Strukturen.PUNKT);

			cosinus = Math.Cos(Winkel);
			sinus = Math.Sin(Winkel);
			xa = XPos - BezugsPunkt.X;
			ya = YPos - BezugsPunkt.Y;
			BPU_N.X = BezugsPunkt.X + ((xa * cosinus) - (ya * sinus));
			BPU_N.Y = BezugsPunkt.Y + ((xa * sinus) + (ya * cosinus));

			return BPU_N;
		}

		/// <summary>
		/// Gives the same rotated coordinates through out parameters instead of a PUNKT.
		/// </summary>
		public static void GetGeradeGedrehtPos(double XPos, double YPos, double Winkel, Strukturen.PUNKT BezugsPunkt, out double newX, out double newY)
		{
			// Verlegt Gerade entlang YPos gedreht um den Winkel Winkel
			// auf Grundlage vorg. Winkels
			double cosinus;
			double sinus;
			double xa;
			double ya;
			Strukturen.PUNKT BPU_N = default(Strukturen.PUNKT);

			cosinus = Math.Cos(Winkel);
			sinus = Math.Sin(Winkel);
			xa = XPos - BezugsPunkt.X;
			ya = YPos - BezugsPunkt.Y;
			newX = BezugsPunkt.X + ((xa * cosinus) - (ya * sinus));
			newY = BezugsPunkt.Y + ((xa * sinus) + (ya * cosinus));
		}

		public void KleberDosieren(bool Ein, out int ErrorCode)
		{
			ErrorCode=0;

		}

	}

}
