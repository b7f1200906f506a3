/*
 * Chooses a hint picture and a hint text for the current state of the editor and stores them in
 * the static fields frmMaster.ToolTipImage and frmMaster.ToolTipText, which are the only output of
 * all three methods. The choice depends on the selections in cboBearbeitung,
 * cboBearbeitungseinheit and cboBahnkorrektur, on chkTascheMitInseln, and on DAT.A.IsDrehBank and
 * DAT.A.OEMmajNccad. Unless a group is loaded, it also depends on the Typ of one CAD object of the
 * current file or on which drawing button of myMaster is checked. Most branches pass the same
 * number to GetImageHinweisbilder and GetTextHinweisbilder. No branch clears the two fields, so a
 * combination that matches nothing leaves whatever hint was set before.
 */
using System;
using System.Windows.Forms;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{
		/// <summary>
		/// Sets the hint pair for the current cboBearbeitung entry. Objekt_auslesen indexes
		/// DAT.A.CAD_Daten[DAT.A.FileNr] and is read only in the branch where
		/// Gruppe_geladen_f_Bearbeitung is negative. Unlike the two methods below, this one has no
		/// try/catch, so an exception from that lookup or from the resource calls reaches the
		/// caller.
		/// </summary>
		private void BearbeitungHinweisbilderFraesen(int Objekt_auslesen)
		{
			// A negative value selects the per-object mapping. Any value of zero or more skips the
			// object entirely and uses the group mapping further down, which looks only at
			// cboBearbeitung and chkTascheMitInseln.
			if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
			{
				// Each branch tests either the object's Typ or the matching checked button of
				// myMaster, and the first true test wins. For example, with btnCADRechteck2P
				// checked, an object of Typ 5 and cboBearbeitung at 1, this branch is taken
				// instead of the Typ 5 branch and the hint becomes 21.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 3 || this.myMaster.btnCADRechteck2P.Checked)
				{
					// Entry 0 gives hint 19, as in every Typ branch except the one for Typ 12 and
					// 13. An entry with no case here leaves both fields unchanged.
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(21);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 2 || this.myMaster.btnCADGerade.Checked)
				{
					// Entries 0 to 4 map to hints 19, 22, 23, 81 and 80. The Typ 5 and Typ 6
					// branches below use the same mapping.
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(22);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(22);
					}
					else if (this.cboBearbeitung.SelectedIndex == 2)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(23);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(23);
					}
					else if (this.cboBearbeitung.SelectedIndex == 3)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);
					}
					else if (this.cboBearbeitung.SelectedIndex == 4)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 4 || this.myMaster.btnCADKreis.Checked)
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						// Here the picture index 36 differs from the text index 21.
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(36);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 5 || this.myMaster.btnCADBogen.Checked)
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(22);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(22);
					}
					else if (this.cboBearbeitung.SelectedIndex == 2)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(23);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(23);
					}
					else if (this.cboBearbeitung.SelectedIndex == 3)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);
					}
					else if (this.cboBearbeitung.SelectedIndex == 4)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 6 || this.myMaster.btnCADPolygon.Checked)
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(22);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(22);
					}
					else if (this.cboBearbeitung.SelectedIndex == 2)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(23);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(23);
					}
					else if (this.cboBearbeitung.SelectedIndex == 3)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);
					}
					else if (this.cboBearbeitung.SelectedIndex == 4)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 12 || this.myMaster.btnCADPunkt.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 13 || this.myMaster.btnCADPunkteListe.Checked)
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(82);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(82);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(83);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(83);
					}
					else if (this.cboBearbeitung.SelectedIndex == 2)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(84);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(84);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 18 || this.myMaster.btnCADEllipse.Checked)
				{
					// Typ 18 follows the Typ 4 mapping: entry 0 gives 19, and entry 1 gives
					// picture 36 with text 21.
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(36);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 11 || this.myMaster.btnCADGravurtextBogenMaxEz.Checked)
				{
					// Only entry 0 is handled for Typ 11. Any other entry leaves the previous
					// hint.
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
				}
				// This is a separate if, not part of the chain above, so it is tested even after
				// an earlier branch matched, and it overwrites that result when it applies. For
				// example, an object of Typ 3 with btnCADGravurtextBogen checked and entry 1
				// selected first gets hint 21, then hint 81.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 10 || this.myMaster.btnCADGravurtextBogen.Checked)
				{
					// Entries 0, 1 and 2 map to 19, 81 and 80.
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);
					}
					else if (this.cboBearbeitung.SelectedIndex == 2)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);
					}
				}
			}
			else if (this.cboBearbeitung.SelectedIndex == 0)
			{
				// In the group mapping, entry 0 sets a hint only when chkTascheMitInseln is
				// checked. Otherwise nothing is written.
				if (this.chkTascheMitInseln.Checked)
				{
					frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);
					frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);
				}
			}
			else if (this.cboBearbeitung.SelectedIndex == 1)
			{
				// Entry 1 depends on the checkbox: checked gives 80, unchecked gives 19.
				if (this.chkTascheMitInseln.Checked)
				{
					frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);
					frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);
				}
				else
				{
					frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(19);
					frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(19);
				}
			}
			else if (this.cboBearbeitung.SelectedIndex == 2)
			{
				// Entries 2 to 6 ignore the checkbox and map to 21, 22, 23, 81 and 80.
				frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(21);
				frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);
			}
			else if (this.cboBearbeitung.SelectedIndex == 3)
			{
				frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(22);
				frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(22);
			}
			else if (this.cboBearbeitung.SelectedIndex == 4)
			{
				frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(23);
				frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(23);
			}
			else if (this.cboBearbeitung.SelectedIndex == 5)
			{
				frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);
				frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);
			}
			else if (this.cboBearbeitung.SelectedIndex == 6)
			{
				frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);
				frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);
			}
		}

		/// <summary>
		/// Event handler that sets the hint for the cboBearbeitungseinheit selection; sender and e
		/// are not read. Every exception inside is caught and discarded, so the handler never
		/// passes an error on to the form.
		/// </summary>
		private void Hinweisfenster_BAE(object sender, EventArgs e)
		{
			try
			{
				// When DAT.A.IsDrehBank is false, entries 0 to 5 are mapped; otherwise only
				// entries 0 and 1 are.
				if (!DAT.A.IsDrehBank)
				{
					if (this.cboBearbeitungseinheit.SelectedIndex == 0)
					{
						// Entry 0 depends on DAT.A.OEMmajNccad: 1 selects hint 37, while 2 or any
						// other value selects hint 1. Case 2 and default are identical, so only
						// the value 1 changes the result.
						switch (DAT.A.OEMmajNccad)
						{
							case 1:
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(37);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(37);
								break;
							}
							case 2:
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(1);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(1);
								break;
							}
							default:
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(1);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(1);
								break;
							}
						}
					}
					// These ifs are not chained, but SelectedIndex holds one value, so at most one
					// of them runs. Entries 1 to 5 give hints 2 to 6, one above the entry.
					if (this.cboBearbeitungseinheit.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(2);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(2);
					}
					if (this.cboBearbeitungseinheit.SelectedIndex == 2)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(3);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(3);
					}
					if (this.cboBearbeitungseinheit.SelectedIndex == 3)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(4);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(4);
					}
					if (this.cboBearbeitungseinheit.SelectedIndex == 4)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(5);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(5);
					}
					if (this.cboBearbeitungseinheit.SelectedIndex == 5)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(6);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(6);
					}
				}
				else
				{
					// Both handled entries give hint 37. Any other entry, including -1 when
					// nothing is selected, sets nothing; the same holds for the branch above.
					if (this.cboBearbeitungseinheit.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(37);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(37);
					}
					if (this.cboBearbeitungseinheit.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(37);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(37);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sets the hint for the cboBahnkorrektur selection, always with picture 41; only the text
		/// changes, between 54 and 55. As in BearbeitungHinweisbilderFraesen, the object Typ is
		/// consulted only when no group is loaded. All exceptions, including those from indexing
		/// CAD_Daten or Werkstueckabmessungen, are caught and discarded.
		/// </summary>
		private void Hinweisfenster_BahnkorrekturDrehen(int Objekt_auslesen)
		{
			try
			{
				// A negative value selects the per-object mapping by Typ. Otherwise only the two
				// combo boxes decide, using a different entry-to-text table.
				if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
				{
					// For Typ 2, entries 0 and 1 of cboBearbeitung map Bahnkorrektur entry 0 to
					// text 54 and entry 1 to text 55. The Typ 5 and Typ 6 branches repeat this.
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 2 || this.myMaster.btnCADGerade.Checked)
					{
						if (this.cboBearbeitung.SelectedIndex == 0)
						{
							if (this.cboBahnkorrektur.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
							}
							else if (this.cboBahnkorrektur.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 1)
						{
							if (this.cboBahnkorrektur.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
							}
							else if (this.cboBahnkorrektur.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
							}
						}
						// Entries 2 to 4 are handled only when the current file's Di value is
						// nonzero. This if follows the chain above rather than joining it, but it
						// tests other cboBearbeitung entries, so it never overwrites a hint set
						// there.
						if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
						{
							if (this.cboBearbeitung.SelectedIndex == 2)
							{
								if (this.cboBahnkorrektur.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
								}
								else if (this.cboBahnkorrektur.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
								}
							}
							else if (this.cboBearbeitung.SelectedIndex == 3 || this.cboBearbeitung.SelectedIndex == 4)
							{
								// Entries 3 and 4 react only to Bahnkorrektur entry 0, which gives
								// text 54.
								if (this.cboBahnkorrektur.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
								}
							}
						}
					}
					else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 5 || this.myMaster.btnCADBogen.Checked)
					{
						if (this.cboBearbeitung.SelectedIndex == 0)
						{
							if (this.cboBahnkorrektur.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
							}
							else if (this.cboBahnkorrektur.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 1)
						{
							if (this.cboBahnkorrektur.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
							}
							else if (this.cboBahnkorrektur.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
							}
						}
						// For Typ 5, and below for Typ 6, only entry 2 is added when Di is
						// nonzero; entries 3 and 4 set nothing.
						if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
						{
							if (this.cboBearbeitung.SelectedIndex == 2)
							{
								if (this.cboBahnkorrektur.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
								}
								else if (this.cboBahnkorrektur.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
								}
							}
						}
					}
					else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 6 || this.myMaster.btnCADPolygon.Checked)
					{
						if (this.cboBearbeitung.SelectedIndex == 0)
						{
							if (this.cboBahnkorrektur.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
							}
							else if (this.cboBahnkorrektur.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
							}
						}
						else if (this.cboBearbeitung.SelectedIndex == 1)
						{
							if (this.cboBahnkorrektur.SelectedIndex == 0)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
							}
							else if (this.cboBahnkorrektur.SelectedIndex == 1)
							{
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
								frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
							}
						}
						if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
						{
							if (this.cboBearbeitung.SelectedIndex == 2)
							{
								if (this.cboBahnkorrektur.SelectedIndex == 0)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
								}
								else if (this.cboBahnkorrektur.SelectedIndex == 1)
								{
									frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
									frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
								}
							}
						}
					}
					else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 104 || this.myMaster.btnCADGewindeAussen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 103 || this.myMaster.btnCADGewindeInnen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 51 || this.myMaster.btnCADAbstechen.Checked)
					{
						// Typ 104, 103 and 51, or their matching buttons, get a hint only when
						// both combo boxes are at entry 0, and then with text 55 instead of 54.
						if (this.cboBearbeitung.SelectedIndex == 0 && this.cboBahnkorrektur.SelectedIndex == 0)
						{
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
						}
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 1)
				{
					// In the group mapping, cboBearbeitung entry 0 sets nothing. Entries 1, 2 and
					// 4 choose text 54 or 55 by Bahnkorrektur entry 0 or 1.
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
					}
					else if (this.cboBahnkorrektur.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 2)
				{
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
					}
					else if (this.cboBahnkorrektur.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 3)
				{
					// Entry 3, like entries 5 and 6 below, reacts only to Bahnkorrektur entry 0
					// and gives text 55.
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 4)
				{
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
					}
					else if (this.cboBahnkorrektur.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 5)
				{
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 6)
				{
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(55);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 7)
				{
					// Entries 7 and 8 also need Bahnkorrektur entry 0 but give text 54; entry 8
					// folds both tests into one condition.
					if (this.cboBahnkorrektur.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
					}
				}
				else if (this.cboBearbeitung.SelectedIndex == 8 && this.cboBahnkorrektur.SelectedIndex == 0)
				{
					frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(41);
					frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(54);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
