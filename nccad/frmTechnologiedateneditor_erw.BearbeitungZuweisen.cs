using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using STRUDAT;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{
		/// <summary>
		/// Sets cboBearbeitung and cboBahnkorrektur from the stored Typ, BearbeitungsTyp and
		/// Bahnkorrektur of object Objektnummer in the current file (DAT.A.FileNr). The stored data
		/// is only read here, except for Typ 49, where a BearbeitungsTyp other than 18 is
		/// overwritten with 18 and Bahnkorrektur with 6. When a code pair has no branch, the
		/// matching combo box keeps whatever index it had from the object shown before.
		/// Objektnummer must be a valid index into the current file's object list, or the indexer
		/// fails on the first line.
		/// </summary>
		public void Bearbeitung_zuweisen(int Objektnummer)
		{
			bool flag = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2;
			if (flag)
			{
				bool flag2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
				if (flag2)
				{
					this.cboBearbeitung.SelectedIndex = 0;
					bool flag3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
					if (flag3)
					{
						this.cboBahnkorrektur.SelectedIndex = 0;
					}
					else
					{
						bool flag4 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2;
						if (flag4)
						{
							this.cboBahnkorrektur.SelectedIndex = 1;
						}
						else
						{
							bool flag5 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3;
							if (flag5)
							{
								this.cboBahnkorrektur.SelectedIndex = 2;
							}
						}
					}
				}
				else
				{
					bool flag6 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3;
					if (flag6)
					{
						this.cboBearbeitung.SelectedIndex = 1;
						bool flag7 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
						if (flag7)
						{
							this.cboBahnkorrektur.SelectedIndex = 0;
						}
						else
						{
							bool flag8 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2;
							if (flag8)
							{
								this.cboBahnkorrektur.SelectedIndex = 1;
							}
							else
							{
								bool flag9 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3;
								if (flag9)
								{
									this.cboBahnkorrektur.SelectedIndex = 2;
								}
							}
						}
					}
					else
					{
						bool flag10 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 4;
						if (flag10)
						{
							this.cboBearbeitung.SelectedIndex = 2;
							// For code 4, Bahnkorrektur uses values 1, 4 and 5 at indices 0, 1 and
							// 2. Codes 1 and 3 use 1, 2 and 3 instead. Index 1 or 2 therefore
							// stands for a different stored value depending on the selected
							// machining mode.
							bool flag11 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
							if (flag11)
							{
								this.cboBahnkorrektur.SelectedIndex = 0;
							}
							else
							{
								bool flag12 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4;
								if (flag12)
								{
									this.cboBahnkorrektur.SelectedIndex = 1;
								}
								else
								{
									bool flag13 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5;
									if (flag13)
									{
										this.cboBahnkorrektur.SelectedIndex = 2;
									}
								}
							}
						}
						else
						{
							bool flag14 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5;
							if (flag14)
							{
								// BearbeitungsTyp 5 does not get a single position: with
								// TascheMitInseln set it shares index 0 with code 1, otherwise it
								// takes index 3. Code 6 works the same way, using index 1 or 4.
								// The list for this Typ therefore has at least five entries. Only
								// Bahnkorrektur 6 is mapped, to index 0.
								bool flag15 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
								if (flag15)
								{
									this.cboBearbeitung.SelectedIndex = 0;
								}
								else
								{
									this.cboBearbeitung.SelectedIndex = 3;
								}
								bool flag16 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
								if (flag16)
								{
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
							}
							else
							{
								bool flag17 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6;
								if (flag17)
								{
									bool flag18 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
									if (flag18)
									{
										this.cboBearbeitung.SelectedIndex = 1;
									}
									else
									{
										this.cboBearbeitung.SelectedIndex = 4;
									}
									bool flag19 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
									if (flag19)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
								}
								else
								{
									// Any BearbeitungsTyp other than 1, 3, 4, 5 or 6 resets both
									// boxes to index 0, so they never keep stale values for Typ 2.
									// The same fallback exists for Typ 5, but the branches for Typ
									// 6, 14 and 15 have none.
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
				// Typ 3 and 17 share one mapping, and so do 4 and 18 below. Codes 1, 2, 5 and 6
				// sit at indices 0, 1, 0 and 1, so index 0 can mean code 1 or 5, and index 1 can
				// mean code 2 or 6. Codes 5 and 6 are mapped only when TascheMitInseln is set;
				// without it, neither box changes.
				bool flag20 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17;
				if (flag20)
				{
					// Here code 1 pairs with Bahnkorrektur 1, 4 and 5, unlike Typ 2, where code 1
					// pairs with 1, 2 and 3.
					bool flag21 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
					if (flag21)
					{
						this.cboBearbeitung.SelectedIndex = 0;
						bool flag22 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
						if (flag22)
						{
							this.cboBahnkorrektur.SelectedIndex = 0;
						}
						else
						{
							bool flag23 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4;
							if (flag23)
							{
								this.cboBahnkorrektur.SelectedIndex = 1;
							}
							else
							{
								bool flag24 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5;
								if (flag24)
								{
									this.cboBahnkorrektur.SelectedIndex = 2;
								}
							}
						}
					}
					else
					{
						bool flag25 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 2;
						if (flag25)
						{
							this.cboBearbeitung.SelectedIndex = 1;
							bool flag26 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
							if (flag26)
							{
								this.cboBahnkorrektur.SelectedIndex = 0;
							}
						}
						else
						{
							bool flag27 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5;
							if (flag27)
							{
								bool flag28 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
								if (flag28)
								{
									this.cboBearbeitung.SelectedIndex = 0;
									bool flag29 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
									if (flag29)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
								}
							}
							else
							{
								bool flag30 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6;
								if (flag30)
								{
									bool flag31 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
									if (flag31)
									{
										this.cboBearbeitung.SelectedIndex = 1;
										bool flag32 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
										if (flag32)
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
					// This mapping is the same as for Typ 3 and 17 above. A change to one of them
					// does not carry over to the other.
					bool flag33 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18;
					if (flag33)
					{
						bool flag34 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
						if (flag34)
						{
							this.cboBearbeitung.SelectedIndex = 0;
							bool flag35 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
							if (flag35)
							{
								this.cboBahnkorrektur.SelectedIndex = 0;
							}
							else
							{
								bool flag36 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4;
								if (flag36)
								{
									this.cboBahnkorrektur.SelectedIndex = 1;
								}
								else
								{
									bool flag37 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5;
									if (flag37)
									{
										this.cboBahnkorrektur.SelectedIndex = 2;
									}
								}
							}
						}
						else
						{
							bool flag38 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 2;
							if (flag38)
							{
								this.cboBearbeitung.SelectedIndex = 1;
								bool flag39 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
								if (flag39)
								{
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
							}
							else
							{
								bool flag40 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5;
								if (flag40)
								{
									bool flag41 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
									if (flag41)
									{
										this.cboBearbeitung.SelectedIndex = 0;
										bool flag42 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
										if (flag42)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
									}
								}
								else
								{
									bool flag43 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6;
									if (flag43)
									{
										bool flag44 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
										if (flag44)
										{
											this.cboBearbeitung.SelectedIndex = 1;
											bool flag45 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
											if (flag45)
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
						// Typ 5 repeats the Typ 2 mapping exactly, including the fallback that
						// resets both boxes to index 0.
						bool flag46 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5;
						if (flag46)
						{
							bool flag47 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
							if (flag47)
							{
								this.cboBearbeitung.SelectedIndex = 0;
								bool flag48 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
								if (flag48)
								{
									this.cboBahnkorrektur.SelectedIndex = 0;
								}
								else
								{
									bool flag49 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2;
									if (flag49)
									{
										this.cboBahnkorrektur.SelectedIndex = 1;
									}
									else
									{
										bool flag50 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3;
										if (flag50)
										{
											this.cboBahnkorrektur.SelectedIndex = 2;
										}
									}
								}
							}
							else
							{
								bool flag51 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3;
								if (flag51)
								{
									this.cboBearbeitung.SelectedIndex = 1;
									bool flag52 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
									if (flag52)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
									else
									{
										bool flag53 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2;
										if (flag53)
										{
											this.cboBahnkorrektur.SelectedIndex = 1;
										}
										else
										{
											bool flag54 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3;
											if (flag54)
											{
												this.cboBahnkorrektur.SelectedIndex = 2;
											}
										}
									}
								}
								else
								{
									bool flag55 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 4;
									if (flag55)
									{
										this.cboBearbeitung.SelectedIndex = 2;
										bool flag56 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
										if (flag56)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
										else
										{
											bool flag57 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4;
											if (flag57)
											{
												this.cboBahnkorrektur.SelectedIndex = 1;
											}
											else
											{
												bool flag58 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5;
												if (flag58)
												{
													this.cboBahnkorrektur.SelectedIndex = 2;
												}
											}
										}
									}
									else
									{
										bool flag59 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5;
										if (flag59)
										{
											bool flag60 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
											if (flag60)
											{
												this.cboBearbeitung.SelectedIndex = 0;
											}
											else
											{
												this.cboBearbeitung.SelectedIndex = 3;
											}
											bool flag61 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
											if (flag61)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
										}
										else
										{
											bool flag62 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6;
											if (flag62)
											{
												bool flag63 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
												if (flag63)
												{
													this.cboBearbeitung.SelectedIndex = 1;
												}
												else
												{
													this.cboBearbeitung.SelectedIndex = 4;
												}
												bool flag64 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
												if (flag64)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
											else
											{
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
							// Typ 6, 14 and 15 use the Typ 2 mapping, but an unknown
							// BearbeitungsTyp leaves both boxes as they were.
							bool flag65 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6 | (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15);
							if (flag65)
							{
								bool flag66 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
								if (flag66)
								{
									this.cboBearbeitung.SelectedIndex = 0;
									bool flag67 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
									if (flag67)
									{
										this.cboBahnkorrektur.SelectedIndex = 0;
									}
									else
									{
										bool flag68 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2;
										if (flag68)
										{
											this.cboBahnkorrektur.SelectedIndex = 1;
										}
										else
										{
											bool flag69 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3;
											if (flag69)
											{
												this.cboBahnkorrektur.SelectedIndex = 2;
											}
										}
									}
								}
								else
								{
									bool flag70 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3;
									if (flag70)
									{
										this.cboBearbeitung.SelectedIndex = 1;
										bool flag71 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
										if (flag71)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
										else
										{
											bool flag72 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 2;
											if (flag72)
											{
												this.cboBahnkorrektur.SelectedIndex = 1;
											}
											else
											{
												bool flag73 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 3;
												if (flag73)
												{
													this.cboBahnkorrektur.SelectedIndex = 2;
												}
											}
										}
									}
									else
									{
										bool flag74 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 4;
										if (flag74)
										{
											this.cboBearbeitung.SelectedIndex = 2;
											bool flag75 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
											if (flag75)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
											else
											{
												bool flag76 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4;
												if (flag76)
												{
													this.cboBahnkorrektur.SelectedIndex = 1;
												}
												else
												{
													bool flag77 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5;
													if (flag77)
													{
														this.cboBahnkorrektur.SelectedIndex = 2;
													}
												}
											}
										}
										else
										{
											bool flag78 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5;
											if (flag78)
											{
												bool flag79 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
												if (flag79)
												{
													this.cboBearbeitung.SelectedIndex = 0;
												}
												else
												{
													this.cboBearbeitung.SelectedIndex = 3;
												}
												bool flag80 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
												if (flag80)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
											else
											{
												bool flag81 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6;
												if (flag81)
												{
													bool flag82 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln;
													if (flag82)
													{
														this.cboBearbeitung.SelectedIndex = 1;
													}
													else
													{
														this.cboBearbeitung.SelectedIndex = 4;
													}
													bool flag83 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
													if (flag83)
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
								bool flag84 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13;
								if (flag84)
								{
									// For Typ 12 and 13 the machining codes are 19, 1 or 20, and
									// 21, shown as indices 0, 1 and 2. Codes 1 and 20 share index
									// 1, so reading the box back cannot tell them apart. Only
									// Bahnkorrektur 1 is mapped, always to index 0.
									bool flag85 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 19;
									if (flag85)
									{
										this.cboBearbeitung.SelectedIndex = 0;
										bool flag86 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
										if (flag86)
										{
											this.cboBahnkorrektur.SelectedIndex = 0;
										}
									}
									else
									{
										bool flag87 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 20;
										if (flag87)
										{
											this.cboBearbeitung.SelectedIndex = 1;
											bool flag88 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
											if (flag88)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
										}
										else
										{
											bool flag89 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 21;
											if (flag89)
											{
												this.cboBearbeitung.SelectedIndex = 2;
												bool flag90 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
												if (flag90)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
										}
									}
								}
								else
								{
									bool flag91 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 101;
									if (flag91)
									{
										bool flag92 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 8;
										if (flag92)
										{
											this.cboBearbeitung.SelectedIndex = 0;
											bool flag93 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 9;
											if (flag93)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
											else
											{
												bool flag94 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 10;
												if (flag94)
												{
													this.cboBahnkorrektur.SelectedIndex = 1;
												}
												else
												{
													bool flag95 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 11;
													if (flag95)
													{
														this.cboBahnkorrektur.SelectedIndex = 2;
													}
												}
											}
										}
										// This is a separate if, not an else-if after the
										// BearbeitungsTyp 8 test. Both 8 and 9 select index 0 and
										// map Bahnkorrektur 9, 10 and 11 to indices 0, 1 and 2.
										// For Typ 101, any other BearbeitungsTyp leaves both combo
										// boxes untouched.
										bool flag96 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 9;
										if (flag96)
										{
											this.cboBearbeitung.SelectedIndex = 0;
											bool flag97 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 9;
											if (flag97)
											{
												this.cboBahnkorrektur.SelectedIndex = 0;
											}
											else
											{
												bool flag98 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 10;
												if (flag98)
												{
													this.cboBahnkorrektur.SelectedIndex = 1;
												}
												else
												{
													bool flag99 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 11;
													if (flag99)
													{
														this.cboBahnkorrektur.SelectedIndex = 2;
													}
												}
											}
										}
									}
									else
									{
										// Typ 7, 8 and 11 handle only code 1 with Bahnkorrektur 1.
										// Anything else changes neither box.
										bool flag100 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7 | (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11);
										if (flag100)
										{
											bool flag101 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
											if (flag101)
											{
												this.cboBearbeitung.SelectedIndex = 0;
												bool flag102 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
												if (flag102)
												{
													this.cboBahnkorrektur.SelectedIndex = 0;
												}
											}
										}
										else
										{
											// Unlike Typ 3 and 17, Typ 9 and 10 place code 5 at
											// index 1 and code 6 at index 2, and neither depends
											// on TascheMitInseln.
											bool flag103 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9 | DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10;
											if (flag103)
											{
												bool flag104 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
												if (flag104)
												{
													this.cboBearbeitung.SelectedIndex = 0;
													bool flag105 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
													if (flag105)
													{
														this.cboBahnkorrektur.SelectedIndex = 0;
													}
													else
													{
														bool flag106 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 4;
														if (flag106)
														{
															this.cboBahnkorrektur.SelectedIndex = 1;
														}
														else
														{
															bool flag107 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 5;
															if (flag107)
															{
																this.cboBahnkorrektur.SelectedIndex = 2;
															}
														}
													}
												}
												else
												{
													bool flag108 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 5;
													if (flag108)
													{
														this.cboBearbeitung.SelectedIndex = 1;
														bool flag109 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
														if (flag109)
														{
															this.cboBahnkorrektur.SelectedIndex = 0;
														}
													}
													else
													{
														bool flag110 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 6;
														if (flag110)
														{
															this.cboBearbeitung.SelectedIndex = 2;
															bool flag111 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
															if (flag111)
															{
																this.cboBahnkorrektur.SelectedIndex = 0;
															}
														}
													}
												}
											}
											else
											{
												bool flag112 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49;
												if (flag112)
												{
													bool flag113 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 18;
													if (flag113)
													{
														this.cboBearbeitung.SelectedIndex = 0;
														bool flag114 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6;
														if (flag114)
														{
															this.cboBahnkorrektur.SelectedIndex = 0;
														}
													}
													else
													{
														// Typ 49 offers only BearbeitungsTyp 18 with
														// Bahnkorrektur 6. Any other stored value is
														// replaced in the object data itself, not just in
														// the display, so after this call the object is
														// changed even if the user never saves an edit.
														DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 18;
														this.cboBearbeitung.SelectedIndex = 0;
														// Bahnkorrektur is forced to 6 together with
														// BearbeitungsTyp, because 6 is the only correction
														// this branch maps to index 0. Leaving the old value
														// would give a pairing that the check above rejects.
														DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
														this.cboBahnkorrektur.SelectedIndex = 0;
													}
												}
												else
												{
													// Typ 52 maps code 1 to index 0 and code 3 to index
													// 1, each only with Bahnkorrektur 1. Any other Typ
													// that reaches this point changes neither box.
													bool flag115 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 52;
													if (flag115)
													{
														bool flag116 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 1;
														if (flag116)
														{
															this.cboBearbeitung.SelectedIndex = 0;
															bool flag117 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
															if (flag117)
															{
																this.cboBahnkorrektur.SelectedIndex = 0;
															}
														}
														else
														{
															bool flag118 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 3;
															if (flag118)
															{
																this.cboBearbeitung.SelectedIndex = 1;
																bool flag119 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1;
																if (flag119)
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
