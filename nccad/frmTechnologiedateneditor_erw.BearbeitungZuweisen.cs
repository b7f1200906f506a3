/*
 * Shows the stored technology settings of one CAD object in this form's two selection lists.
 * Bearbeitung_zuweisen reads the object at index Objektnummer in the list
 * DAT.A.CAD_Daten[DAT.A.FileNr]. It branches first on the object's Typ, then on
 * Technologie.BearbeitungsTyp, Technologie.TascheMitInseln and Technologie.Bahnkorrektur, and
 * turns each recognised combination into a list position for cboBearbeitung and cboBahnkorrektur.
 * The same stored code can land at different positions depending on Typ, so the items in both
 * combo boxes must be laid out to match the positions used for that Typ. Only one path, the one
 * for Typ 49, writes back into the shared data; every other path only reads it.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using STRUDAT;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{
		/// <summary>
		/// Sets the SelectedIndex of cboBearbeitung and cboBahnkorrektur for the object at
		/// Objektnummer in the current file; Objektnummer must be a valid index into
		/// DAT.A.CAD_Daten[DAT.A.FileNr]. A combination that no branch matches leaves that box at
		/// its previous selection; for example, Typ 3 with BearbeitungsTyp 5 and TascheMitInseln
		/// false changes neither box. Setting SelectedIndex beyond the item count throws, so each
		/// box must already hold enough entries, up to five in cboBearbeitung on the Typ 2 path.
		/// </summary>
		public void Bearbeitung_zuweisen(int Objektnummer)
		{
			// Typ 2 path: BearbeitungsTyp 1, 3 and 4 go to positions 0, 1 and 2; 5 and 6 depend on
			// TascheMitInseln; any other BearbeitungsTyp resets both boxes to position 0.
			if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2)
			{
				// BearbeitungsTyp 1 uses the correction codes 1, 2 and 3, which map in order onto
				// positions 0, 1 and 2. Any other code leaves cboBahnkorrektur as it was.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
				{
					this.cboBearbeitung.SelectedIndex = 0;
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
					{
						this.cboBahnkorrektur.SelectedIndex = 0;
					}
					else
					{
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2)
						{
							this.cboBahnkorrektur.SelectedIndex = 1;
						}
						else
						{
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3)
							{
								this.cboBahnkorrektur.SelectedIndex = 2;
							}
						}
					}
				}
				else
				{
					// BearbeitungsTyp 3 is shown at position 1 and uses the same 1/2/3 correction
					// mapping as BearbeitungsTyp 1.
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3)
					{
						this.cboBearbeitung.SelectedIndex = 1;
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
						{
							this.cboBahnkorrektur.SelectedIndex = 0;
						}
						else
						{
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2)
							{
								this.cboBahnkorrektur.SelectedIndex = 1;
							}
							else
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3)
								{
									this.cboBahnkorrektur.SelectedIndex = 2;
								}
							}
						}
					}
					else
					{
						// BearbeitungsTyp 4 uses the correction codes 1, 4 and 5 instead of 1, 2
						// and 3. For example, Bahnkorrektur 4 selects position 1, while a stored 2
						// matches nothing and leaves the correction box unchanged.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 4)
						{
							this.cboBearbeitung.SelectedIndex = 2;
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
							{
								this.cboBahnkorrektur.SelectedIndex = 0;
							}
							else
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4)
								{
									this.cboBahnkorrektur.SelectedIndex = 1;
								}
								else
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5)
									{
										this.cboBahnkorrektur.SelectedIndex = 2;
									}
								}
							}
						}
						else
						{
							// For BearbeitungsTyp 5 the list position depends on TascheMitInseln:
							// true shares position 0 with BearbeitungsTyp 1, false uses position
							// 3.
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5)
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
								{
									this.cboBearbeitung.SelectedIndex = 0;
								}
								else
								{
									this.cboBearbeitung.SelectedIndex = 3;
								}
								// Only correction code 6 is recognised for this processing type,
								// always at position 0. In every branch of this method the
								// correction box is set after the processing box.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
								{
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
							}
							else
							{
								// BearbeitungsTyp 6 follows the same pattern, using position 1
								// with TascheMitInseln and position 4 without.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6)
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
									{
										this.cboBearbeitung.SelectedIndex = 1;
									}
									else
									{
										this.cboBearbeitung.SelectedIndex = 4;
									}
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
								}
								else
								{
									// Fallback for an unrecognised BearbeitungsTyp on Typ 2: both
									// boxes go to their first entry, so neither keeps the
									// selection it had before the call.
									this.cboBearbeitung.SelectedIndex = 0;
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
							}
						}
					}
				}
			}
			else
			{
				// Types 3 and 17 share one mapping. The non-short-circuit `|` evaluates both
				// comparisons, which only read Typ and so change nothing.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17)
				{
					// BearbeitungsTyp 1 at position 0, with the correction codes 1, 4 and 5 at
					// positions 0, 1 and 2.
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
					{
						this.cboBearbeitung.SelectedIndex = 0;
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
						{
							this.cboBahnkorrektur.SelectedIndex = 0;
						}
						else
						{
							// For this Typ the codes 4 and 5 map to positions 1 and 2; the codes 2
							// and 3 used on the Typ 2 path are not matched here.
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4)
							{
								this.cboBahnkorrektur.SelectedIndex = 1;
							}
							else
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5)
								{
									this.cboBahnkorrektur.SelectedIndex = 2;
								}
							}
						}
					}
					else
					{
						// BearbeitungsTyp 2 is shown at position 1 and accepts only correction
						// code 6.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 2)
						{
							this.cboBearbeitung.SelectedIndex = 1;
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
							{
								this.cboBahnkorrektur.SelectedIndex = 0;
							}
						}
						else
						{
							// Unlike the Typ 2 path, BearbeitungsTyp 5 is shown only when
							// TascheMitInseln is true; without it neither box changes. This branch
							// also has no fallback for other BearbeitungsTyp values.
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5)
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
								{
									this.cboBearbeitung.SelectedIndex = 0;
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
								}
							}
							else
							{
								// BearbeitungsTyp 6 with TascheMitInseln selects position 1, the
								// same slot used by BearbeitungsTyp 2.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6)
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
									{
										this.cboBearbeitung.SelectedIndex = 1;
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// Types 4 and 18 use exactly the same mapping as types 3 and 17, case for
					// case. The two blocks are separate copies, so editing one leaves the other as
					// it is.
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18)
					{
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
						{
							this.cboBearbeitung.SelectedIndex = 0;
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
							{
								this.cboBahnkorrektur.SelectedIndex = 0;
							}
							else
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4)
								{
									this.cboBahnkorrektur.SelectedIndex = 1;
								}
								else
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5)
									{
										this.cboBahnkorrektur.SelectedIndex = 2;
									}
								}
							}
						}
						else
						{
							// BearbeitungsTyp 2 at position 1 with correction 6 only, as for types
							// 3 and 17.
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 2)
							{
								this.cboBearbeitung.SelectedIndex = 1;
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
								{
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
							}
							else
							{
								// BearbeitungsTyp 5 and 6 are again shown only when
								// TascheMitInseln is true, at positions 0 and 1.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5)
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
									{
										this.cboBearbeitung.SelectedIndex = 0;
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
									}
								}
								else
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6)
									{
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
										{
											this.cboBearbeitung.SelectedIndex = 1;
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// Typ 5 repeats the full Typ 2 mapping, including the positions 3 and 4
						// for pockets without TascheMitInseln and the final reset.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)
						{
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
							{
								this.cboBearbeitung.SelectedIndex = 0;
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
								{
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
								else
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2)
									{
										this.cboBahnkorrektur.SelectedIndex = 1;
									}
									else
									{
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3)
										{
											this.cboBahnkorrektur.SelectedIndex = 2;
										}
									}
								}
							}
							else
							{
								// BearbeitungsTyp 3 at position 1 with correction codes 1, 2 and
								// 3.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3)
								{
									this.cboBearbeitung.SelectedIndex = 1;
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
									else
									{
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2)
										{
											this.cboBahnkorrektur.SelectedIndex = 1;
										}
										else
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3)
											{
												this.cboBahnkorrektur.SelectedIndex = 2;
											}
										}
									}
								}
								else
								{
									// BearbeitungsTyp 4 at position 2 with correction codes 1, 4
									// and 5.
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 4)
									{
										this.cboBearbeitung.SelectedIndex = 2;
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
										else
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4)
											{
												this.cboBahnkorrektur.SelectedIndex = 1;
											}
											else
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5)
												{
													this.cboBahnkorrektur.SelectedIndex = 2;
												}
											}
										}
									}
									else
									{
										// TascheMitInseln decides between positions 0 and 3 here,
										// exactly as on the Typ 2 path.
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5)
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
											{
												this.cboBearbeitung.SelectedIndex = 0;
											}
											else
											{
												this.cboBearbeitung.SelectedIndex = 3;
											}
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
										}
										else
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6)
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
												{
													this.cboBearbeitung.SelectedIndex = 1;
												}
												else
												{
													this.cboBearbeitung.SelectedIndex = 4;
												}
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
											else
											{
												// Same reset as the Typ 2 fallback: both boxes go to
												// position 0 when BearbeitungsTyp is none of 1, 3,
												// 4, 5 or 6.
												this.cboBearbeitung.SelectedIndex = 0;
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
										}
									}
								}
							}
						}
						else
						{
							// Types 6, 14 and 15 follow the Typ 2 mapping as well, but they have
							// no final else. An unknown BearbeitungsTyp therefore leaves both
							// boxes untouched instead of resetting them.
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6 | (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15))
							{
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
								{
									this.cboBearbeitung.SelectedIndex = 0;
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
									else
									{
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2)
										{
											this.cboBahnkorrektur.SelectedIndex = 1;
										}
										else
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3)
											{
												this.cboBahnkorrektur.SelectedIndex = 2;
											}
										}
									}
								}
								else
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3)
									{
										this.cboBearbeitung.SelectedIndex = 1;
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
										else
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2)
											{
												this.cboBahnkorrektur.SelectedIndex = 1;
											}
											else
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3)
												{
													this.cboBahnkorrektur.SelectedIndex = 2;
												}
											}
										}
									}
									else
									{
										// BearbeitungsTyp 4 again uses the correction codes 1, 4
										// and 5; for example, code 5 selects position 2.
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 4)
										{
											this.cboBearbeitung.SelectedIndex = 2;
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
											else
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4)
												{
													this.cboBahnkorrektur.SelectedIndex = 1;
												}
												else
												{
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5)
													{
														this.cboBahnkorrektur.SelectedIndex = 2;
													}
												}
											}
										}
										else
										{
											// Without TascheMitInseln, BearbeitungsTyp 5 and 6
											// move to positions 3 and 4, so cboBearbeitung needs
											// at least five entries for these types.
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5)
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
												{
													this.cboBearbeitung.SelectedIndex = 0;
												}
												else
												{
													this.cboBearbeitung.SelectedIndex = 3;
												}
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
											else
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6)
												{
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln)
													{
														this.cboBearbeitung.SelectedIndex = 1;
													}
													else
													{
														this.cboBearbeitung.SelectedIndex = 4;
													}
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
													{
														this.cboBahnkorrektur.SelectedIndex = 0;
													}
												}
											}
										}
									}
								}
							}
							else
							{
								// Types 12 and 13 use their own processing codes: 19 at position
								// 0, 1 or 20 at position 1, and 21 at position 2. The only
								// correction they recognise is code 1, at position 0.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13)
								{
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 19)
									{
										this.cboBearbeitung.SelectedIndex = 0;
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
									}
									else
									{
										// Two stored codes, 1 and 20, share position 1, so the
										// selection alone does not show which of them the object
										// holds.
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 20)
										{
											this.cboBearbeitung.SelectedIndex = 1;
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
										}
										else
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 21)
											{
												this.cboBearbeitung.SelectedIndex = 2;
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
										}
									}
								}
								else
								{
									// Typ 101 accepts BearbeitungsTyp 8 or 9, both shown at
									// position 0, with the correction codes 9, 10 and 11 at
									// positions 0, 1 and 2.
									if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 101)
									{
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 8)
										{
											this.cboBearbeitung.SelectedIndex = 0;
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 9)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
											else
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 10)
												{
													this.cboBahnkorrektur.SelectedIndex = 1;
												}
												else
												{
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 11)
													{
														this.cboBahnkorrektur.SelectedIndex = 2;
													}
												}
											}
										}
										// This is a separate if rather than an else branch. Since
										// BearbeitungsTyp cannot be 8 and 9 at the same time, at
										// most one of the two blocks runs.
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 9)
										{
											this.cboBearbeitung.SelectedIndex = 0;
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 9)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
											else
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 10)
												{
													this.cboBahnkorrektur.SelectedIndex = 1;
												}
												else
												{
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 11)
													{
														this.cboBahnkorrektur.SelectedIndex = 2;
													}
												}
											}
										}
									}
									else
									{
										// Types 7, 8 and 11 recognise only BearbeitungsTyp 1 with
										// correction 1, both at position 0; any other value leaves
										// both boxes unchanged.
										if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7 | (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11))
										{
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
											{
												this.cboBearbeitung.SelectedIndex = 0;
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
										}
										else
										{
											// Types 9 and 10 show BearbeitungsTyp 1 at position 0
											// with corrections 1, 4 and 5. BearbeitungsTyp 5 and 6
											// follow at positions 1 and 2.
											if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10)
											{
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
												{
													this.cboBearbeitung.SelectedIndex = 0;
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
													{
														this.cboBahnkorrektur.SelectedIndex = 0;
													}
													else
													{
														if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4)
														{
															this.cboBahnkorrektur.SelectedIndex = 1;
														}
														else
														{
															if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5)
															{
																this.cboBahnkorrektur.SelectedIndex = 2;
															}
														}
													}
												}
												else
												{
													// TascheMitInseln is not read on this path, so
													// BearbeitungsTyp 5 always maps to position 1
													// whatever its value.
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5)
													{
														this.cboBearbeitung.SelectedIndex = 1;
														if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
														{
															this.cboBahnkorrektur.SelectedIndex = 0;
														}
													}
													else
													{
														if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6)
														{
															this.cboBearbeitung.SelectedIndex = 2;
															if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
															{
																this.cboBahnkorrektur.SelectedIndex = 0;
															}
														}
													}
												}
											}
											else
											{
												// Typ 49 allows only BearbeitungsTyp 18 with
												// correction 6, both shown at position 0.
												if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49)
												{
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 18)
													{
														this.cboBearbeitung.SelectedIndex = 0;
														if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6)
														{
															this.cboBahnkorrektur.SelectedIndex = 0;
														}
													}
													else
													{
														// Any other stored BearbeitungsTyp is overwritten in
														// the shared data with 18, and Bahnkorrektur with 6,
														// so calling this method changes the object itself
														// and not only the display. For example, a stored
														// BearbeitungsTyp 1 with Bahnkorrektur 2 becomes 18
														// and 6, and both boxes show position 0.
														DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 18;
														this.cboBearbeitung.SelectedIndex = 0;
														DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
														this.cboBahnkorrektur.SelectedIndex = 0;
													}
												}
												else
												{
													// Typ 52 recognises BearbeitungsTyp 1 and 3 at
													// positions 0 and 1, each only with correction 1.
													// Any Typ that none of the branches names leaves
													// both boxes as they were.
													if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 52)
													{
														if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1)
														{
															this.cboBearbeitung.SelectedIndex = 0;
															if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
															{
																this.cboBahnkorrektur.SelectedIndex = 0;
															}
														}
														else
														{
															if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3)
															{
																this.cboBearbeitung.SelectedIndex = 1;
																if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1)
																{
																	this.cboBahnkorrektur.SelectedIndex = 0;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
