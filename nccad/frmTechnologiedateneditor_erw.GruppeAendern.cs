/*
 * Adapts the technology data editor's input controls and hint content to the machining operation
 * chosen in cboBearbeitung. The milling and turning methods both refill cboBahnkorrektur and
 * cboBearbeitungsrichtung by the selected index and show or hide the extra input fields. In the
 * turning method, indices 5 to 8 count only when the workpiece's Di is non-zero. The mouse
 * handlers on cboBahnkorrektur place, lock and hide the master form's shared tooltip dialog and
 * its show timer. BearbeitungHinweisbilderDrehen picks a hint image and text into the static
 * frmMaster.ToolTipImage and ToolTipText fields, which later readers share.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Sprache_nccad;
using ResNccad;


namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{
		private void BearbeitungGruppe_Fraesen_Aendern()
		{
			// The thread input helper is called with false as its first argument here. Only index
			// 7 calls it again with true, so for every other index it stays in the state set by
			// this first call.
			GewindeEingabefelderAnzeigen(false, true);
			// The reduction value and dwell time fields start hidden on every change. Only indices
			// 8 to 10 turn them back on further down.
			this.lblReduzierwert.Visible = false;
			this.txtReduzierwert.Visible = false;
			this.lblReduzierwertUnit.Visible = false;
			this.lblVerweilzeit.Visible = false;
			this.txtVerweilzeit.Visible = false;
			this.lblVerweilzeitUnit.Visible = false;
			// The direction list always holds "*" at position 0 followed by exactly two texts.
			// Index 7 uses a different pair than all other indices, and the selection at the end
			// relies on position 1 existing.
			this.cboBearbeitungsrichtung.Items.Clear();
			this.cboBearbeitungsrichtung.Items.Add("*");
			if (this.cboBearbeitung.SelectedIndex == 7)
			{
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973));
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972));
			}
			else
			{
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3925));
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3924));
			}
			// Sets the default caption before the branches run. Index 0 with islands and index 5
			// then overwrite it with WH384. This method only ever sets UeFaktWinkel,
			// txtUeberlFaktor, txtWinkel, label17 and label18 visible, never hidden.
			this.UeFaktWinkel.Text = TexteNccad.GetText("WH471");
			// With islands checked, index 0 offers a single correction entry and shows both the
			// overlap factor and the angle inputs. Without islands it offers only "*".
			if (this.cboBearbeitung.SelectedIndex == 0)
			{
				this.cboBahnkorrektur.Items.Clear();
				if (this.chkTascheMitInseln.Checked)
				{
					//mit Inseln
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
					this.UeFaktWinkel.Visible = true;
					this.UeFaktWinkel.Text = TexteNccad.GetText("WH384");
					this.txtUeberlFaktor.Visible = true;
					this.txtWinkel.Visible = true;
					this.label17.Visible = true;
					this.label18.Visible = true;
				}
				else
				{
					this.cboBahnkorrektur.Items.Add("*");
				}
			}
			else if (this.cboBearbeitung.SelectedIndex == 1)
			{
				// With islands checked, index 1 shows the overlap factor but not the angle input
				// or its labels. Without islands it offers five correction entries.
				this.cboBahnkorrektur.Items.Clear();
				if (this.chkTascheMitInseln.Checked)
				{
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
					this.UeFaktWinkel.Visible = true;
					this.txtUeberlFaktor.Visible = true;
				}
				else
				{
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
				}
			}
			else if (this.cboBearbeitung.SelectedIndex == 2)
			{
				this.cboBahnkorrektur.Items.Clear();
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
			}
			else if (this.cboBearbeitung.SelectedIndex == 3)
			{
				this.cboBahnkorrektur.Items.Clear();
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3973));
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3972));
			}
			else if (this.cboBearbeitung.SelectedIndex == 4)
			{
				this.cboBahnkorrektur.Items.Clear();
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3970));
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3971));
			}
			else if (this.cboBearbeitung.SelectedIndex == 5)
			{
				// Gewinde außen
				this.cboBahnkorrektur.Items.Clear();
				// Index 5 sets up the same single entry and the same visible fields as index 0
				// with islands.
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				this.UeFaktWinkel.Visible = true;
				this.UeFaktWinkel.Text = TexteNccad.GetText("WH384");
				this.txtUeberlFaktor.Visible = true;
				this.txtWinkel.Visible = true;
				this.label17.Visible = true;
				this.label18.Visible = true;
			}
			else if (this.cboBearbeitung.SelectedIndex == 6)
			{
				// Gewinde innen
				this.cboBahnkorrektur.Items.Clear();
				// Index 6 matches index 5 but leaves the angle input, its labels and the caption
				// untouched.
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				this.UeFaktWinkel.Visible = true;
				this.txtUeberlFaktor.Visible = true;
			}
			else if (this.cboBearbeitung.SelectedIndex == 7)
			{
				// Gewinde parallel
				this.cboBahnkorrektur.Items.Clear();
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				// This is the only branch that passes true as the first argument to the thread
				// input helper.
				this.GewindeEingabefelderAnzeigen(true, true);
			}
			else if (this.cboBearbeitung.SelectedIndex == 8 || this.cboBearbeitung.SelectedIndex == 9 || this.cboBearbeitung.SelectedIndex == 10)
			{
				// Regelgewinde
				this.cboBahnkorrektur.Items.Clear();
				// Indices 8, 9 and 10 share one setup with a single correction entry, and they are
				// the only ones that reveal the reduction and dwell inputs.
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
				this.lblReduzierwert.Visible = true;
				this.txtReduzierwert.Visible = true;
				this.lblReduzierwertUnit.Visible = true;
				this.lblVerweilzeit.Visible = true;
				this.txtVerweilzeit.Visible = true;
				this.lblVerweilzeitUnit.Visible = true;
			}
			// Always selects the first correction entry. For index 0 without islands that entry is
			// "*".
			this.cboBahnkorrektur.SelectedIndex = 0;
			// Index 0 selects "*" in the direction list, while every other index selects position
			// 1. For example, index 3 selects the first of its two direction texts.
			if (this.cboBearbeitung.SelectedIndex == 0)
			{
				this.cboBearbeitungsrichtung.SelectedIndex = 0;
			}
			else
			{
				this.cboBearbeitungsrichtung.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// Unlike the milling method, this one clears both combo boxes up front, so each change
		/// rebuilds them from scratch. Indices 0 to 4 are always handled; indices 5 to 8 only when
		/// Di is non-zero.
		/// </summary>
		private void BearbeitungGruppe_Drehen_Aendern()
		{
			this.cboBahnkorrektur.Items.Clear();
			this.cboBearbeitungsrichtung.Items.Clear();
			this.cboBearbeitungsrichtung.Items.Add("*");
			this.txtVersatz.Visible = false;
			this.lblVersatzUnit.Visible = false;
			this.lblVersatz.Visible = false;
			this.txtSchlichhoehe.Visible = false;
			this.txtRueckstellmass.Visible = false;
			// Both captions are reset on every change because index 4 and indices 7/8 overwrite
			// them, and without this reset those texts would carry over to other operations.
			this.labToolDurchmesser.Text = TexteNccad.GetText(4224);
			this.label10.Text = TexteNccad.GetText(4678);
			if (this.cboBearbeitung.SelectedIndex == 0)
			{
				this.cboBahnkorrektur.Items.Add("*");
			}
			else if (this.cboBearbeitung.SelectedIndex == 1)
			{
				//außen
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
				//innen
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				//RB links
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));
				//RB rechts
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));
				this.UeFaktWinkel.Text = TexteNccad.GetText(3984);
				this.txtSchlichhoehe.Visible = true;
				this.label17.Visible = true;
				this.UeFaktWinkel.Visible = true;
			}
			else if (this.cboBearbeitung.SelectedIndex == 2)
			{
				//außen
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
				//innen
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				//RB links
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH322"));
				//RB rechts
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH323"));
				this.UeFaktWinkel.Text = TexteNccad.GetText(3984);
				this.txtSchlichhoehe.Visible = true;
				this.label17.Visible = true;
				this.UeFaktWinkel.Visible = true;
			}
			else if (this.cboBearbeitung.SelectedIndex == 3)
			{
				//innen
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));
				// Indices 3 and 6 disable txtToolVorschub and enable txtToolVorschubZ. No branch
				// in this method sets txtToolVorschub.Enabled back to true.
				this.txtToolVorschub.Enabled = false;
				this.txtVersatz.Visible = true;
				this.lblVersatzUnit.Visible = true;
				this.lblVersatz.Visible = true;
				this.txtToolVorschub.Enabled = false;
				this.txtToolVorschubZ.Enabled = true;
			}
			else if (this.cboBearbeitung.SelectedIndex == 4)
			{
				this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973));
				this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972));
				// Index 4 shows the return measure input and uses its own captions for
				// UeFaktWinkel and label10.
				this.txtRueckstellmass.Visible = true;
				this.label17.Visible = true;
				this.UeFaktWinkel.Visible = true;
				this.UeFaktWinkel.Text = TexteNccad.GetText(4686);
				this.label10.Text = TexteNccad.GetText("WH424");
			}

			// When Di is 0.0, indices 5 to 8 add no correction or direction entries here, so only
			// the "*" direction entry remains for them.
			if (!(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di == 0.0))
			{
				if (this.cboBearbeitung.SelectedIndex == 5)
				{
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
					this.cboBahnkorrektur.SelectedIndex = 0;
					this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));
					this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));
					this.UeFaktWinkel.Text = TexteNccad.GetText(3984);
					this.txtSchlichhoehe.Visible = true;
					this.label17.Visible = true;
					this.UeFaktWinkel.Visible = true;
				}
				else if (this.cboBearbeitung.SelectedIndex == 7 || this.cboBearbeitung.SelectedIndex == 8)
				{
					//Gewinde Bohrung
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3969));
					this.cboBahnkorrektur.SelectedIndex = 0;
					this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));
					// zuerst aktuellen Wert merken
					frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
					frmMaster.CAD_Linienbreite = 3;
					this.myMaster.Line_Show_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart, true);
					this.myMaster.OpenGLPanel.Refresh();
					this.UeFaktWinkel.Text = TexteNccad.GetText(4686);
					this.txtRueckstellmass.Visible = true;
					this.label17.Visible = true;
					this.UeFaktWinkel.Visible = true;
					this.labToolDurchmesser.Text = TexteNccad.GetText(4023);
				}
				else if (this.cboBearbeitung.SelectedIndex == 6)
				{
					this.cboBahnkorrektur.Items.Add(TexteNccad.GetText(3968));
					this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));
					this.cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));
					this.txtToolVorschub.Enabled = false;
					this.txtVersatz.Visible = true;
					this.lblVersatzUnit.Visible = true;
					this.lblVersatz.Visible = true;
					this.txtToolVorschub.Enabled = false;
					this.txtToolVorschubZ.Enabled = true;
				}
			}

			// For index 0 this selects "*", and for index 1 it selects the first of the two
			// correction texts.
			this.cboBahnkorrektur.SelectedIndex = 0;
			if (this.cboBearbeitung.SelectedIndex == 0)
			{
				this.cboBearbeitungsrichtung.SelectedIndex = 0;
			}
			else
			{
				this.cboBearbeitungsrichtung.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// Clicking the combo box closes any open dialog tooltip.
		/// </summary>
		private void cboBahnkorrektur_MouseDown(object sender, MouseEventArgs e)
		{
			myMaster.DialogToolTipSchliessen();
		}

		private void cboBahnkorrektur_MouseEnter(object sender, EventArgs e)
		{
			// Returns without doing anything if the tooltip feature is turned off or currently
			// locked. If the tooltip dialog is already open, the handler does nothing either.
			if (!(myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;
			if (!frmMaster.ToolTip_Dialog_geoeffnet)
			{
				// Places the dialog at the mouse position plus a fixed offset, then flips it above
				// or to the left when it would overflow the primary screen's working area.
				myMaster.ToolTip_Dialog.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
				myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;

				var Bildbreite = Screen.PrimaryScreen.WorkingArea.Width;
				var Bildhoehe = Screen.PrimaryScreen.WorkingArea.Height;
				// Example: working height 1040, dialog height 200, mouse Y 900 and offset 20 give
				// Top 920. Since 920 > 840, Top becomes 900 − 20 − 200 = 680.
				if (myMaster.ToolTip_Dialog.Top > Bildhoehe - myMaster.ToolTip_Dialog.Height)
					myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myMaster.ToolTip_Dialog.Height;
				if (myMaster.ToolTip_Dialog.Left > Bildbreite - myMaster.ToolTip_Dialog.Width)
					myMaster.ToolTip_Dialog.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myMaster.ToolTip_Dialog.Width;

				// Uses the second entry of Marked_Objects as the object index, falling back to 0
				// when it is −1.
				int Objekt_auslesen = 0;
				Objekt_auslesen = DAT.A.Marked_Objects[1];
				if (DAT.A.Marked_Objects[1] == -1)
					Objekt_auslesen = 0;
				// Betriebsmode 3 is split by ActivePlane: above 1 it takes the milling hint and
				// exactly 1 the turning hint. For any other mode and plane combination no hint
				// method runs, but the show timer is still enabled.
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 ||
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
				(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane > 1) ||
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7)
				{
					//Fräsen 
					Hinweisfenster_BahnkorrekturFraesen(Objekt_auslesen);
				}
				else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5||
				(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1) ||
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8)
				{
					Hinweisfenster_BahnkorrekturDrehen(Objekt_auslesen);
				}
				myMaster.tmrToolTipShow.Enabled = true;
			}
			else
			{
			}
		}

		/// <summary>
		/// Clears the lock, hides the dialog and stops the timer, so the next MouseEnter starts
		/// over.
		/// </summary>
		private void cboBahnkorrektur_MouseLeave(object sender, EventArgs e)
		{
			myMaster.ToolTipWindow_gesperrt = false;
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
		}

		/// <summary>
		/// Each branch writes into the shared static image and text fields. When no branch matches,
		/// those fields keep their previous values.
		/// </summary>
		private void BearbeitungHinweisbilderDrehen(int Objekt_auslesen)
		{
			// A negative Gruppe_geladen_f_Bearbeitung selects the single-object path. Any other
			// value takes the group path at the end.
			if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0)
			{
				// The non-short-circuit | evaluates both sides, so CAD_Daten is always indexed
				// with Objekt_auslesen. The first type check that matches, or whose CAD button is
				// checked, wins over the later branches.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 2 | (myMaster.btnCADGerade.Checked == true))
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						//CAM-4284 Bilder aus Ressource holen
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(15);
						//Texte aus Ressource holen
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(15);
					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(16);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(16);
					}

					// Indices 2 to 4 only get a hint when Di is non-zero.
					if (!(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di == 0.0))
					{
						if (this.cboBearbeitung.SelectedIndex == 2)
						{
							frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(18);
							frmMaster.ToolTipText = Texte.GetTextHinweisbilder(18);

						}
						else if (this.cboBearbeitung.SelectedIndex == 3)
						{
							frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(20);
							frmMaster.ToolTipText = Texte.GetTextHinweisbilder(20);

						}
						else if (this.cboBearbeitung.SelectedIndex == 4)
						{
							frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(20);
							// Image and text numbers need not match: here image 20 pairs with text
							// 57, and further down 52 pairs with 50 and 45 with 56.
							frmMaster.ToolTipText = Texte.GetTextHinweisbilder(57);
						}
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 6 | (myMaster.btnCADPolygon.Checked == true))
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(15);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(15);

					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(16);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(16);

					}

					if (!(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di == 0.0))
					{
						if (this.cboBearbeitung.SelectedIndex == 2)
						{
							frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(18);
							frmMaster.ToolTipText = Texte.GetTextHinweisbilder(18);

						}
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 5 | (myMaster.btnCADBogen.Checked == true))
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(15);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(15);

					}
					else if (this.cboBearbeitung.SelectedIndex == 1)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(16);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(16);

					}

					if (!(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di == 0.0))
					{
						if (this.cboBearbeitung.SelectedIndex == 2)
						{
							frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(18);
							frmMaster.ToolTipText = Texte.GetTextHinweisbilder(18);

						}
					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 104 | (myMaster.btnCADGewindeAussen.Checked == true))
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(17);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(17);

					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 103 | (myMaster.btnCADGewindeInnen.Checked == true))
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(52);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(50);

					}
				}
				else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objekt_auslesen].Typ == 51 | (myMaster.btnCADAbstechen.Checked == true))
				{
					if (this.cboBearbeitung.SelectedIndex == 0)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(45);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(56);

					}
				}
			}
			else //Gruppe
			{
				// In the group list the indices are shifted by one against the single-object list.
				// Index 0 sets nothing, so the previous hint stays.
				if (this.cboBearbeitung.SelectedIndex == 0)
				{
				}
				else if (this.cboBearbeitung.SelectedIndex == 1)
				{
					frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(15);
					frmMaster.ToolTipText = Texte.GetTextHinweisbilder(15);

				}
				else if (this.cboBearbeitung.SelectedIndex == 2)
				{
					frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(16);
					frmMaster.ToolTipText = Texte.GetTextHinweisbilder(16);

				}
				else if (this.cboBearbeitung.SelectedIndex == 3)
				{
					frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(17);
					frmMaster.ToolTipText = Texte.GetTextHinweisbilder(17);

				}
				else if (this.cboBearbeitung.SelectedIndex == 4)
				{
					frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(45);
					frmMaster.ToolTipText = Texte.GetTextHinweisbilder(56);
				}

				// Indices 5 to 8 of the group list only get a hint when Di is non-zero, just as in
				// the single-object path.
				if (!(DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di == 0.0))
				{
					if (this.cboBearbeitung.SelectedIndex == 5)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(18);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(18);
					}
					else if (this.cboBearbeitung.SelectedIndex == 6)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(52);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(50);

					}
					else if (this.cboBearbeitung.SelectedIndex == 7)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(20);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(20);

					}
					else if (this.cboBearbeitung.SelectedIndex == 8)
					{
						frmMaster.ToolTipImage = Allgemein.GetImageHinweisbilder(20);
						frmMaster.ToolTipText = Texte.GetTextHinweisbilder(57);
					}
				}
			}
		}

	}

}
