/*
 * Chooses hint images and texts for the tool-data fields of the technology editor and handles
 * mouse and keyboard events on those fields. Hinweisfenster_BahnkorrekturFraesen reads three
 * inputs: the CAD object's Typ (or the checked drawing button), the machining combo and the
 * path-correction combo. From them it picks a hint index and writes that image and text to
 * frmMaster's ToolTipImage and ToolTipText. Each text box's MouseEnter shows the dialog through
 * TooltipDialogAnzeigen. MouseLeave sets myMaster's ToolTipWindow_gesperrt, hides the dialog and
 * stops tmrToolTipShow. The Leave handlers parse the typed numbers into
 * CAD_Daten[FileNr][0].Technologie or copy values between the feed fields.
 */
using System;
using System.Windows.Forms;
using KOSY_UTILS;

namespace nccad
{
public partial class frmTechnologiedateneditor_erw: System.Windows.Forms.Form
{
	/// <summary>
	/// Picks one hint index from the object type and the two combo selections and assigns the
	/// matching image and text. A combination with no branch leaves ToolTipImage and ToolTipText at
	/// their previous values.
	/// </summary>
	private void Hinweisfenster_BahnkorrekturFraesen(int Objektnummer)
	{
		// The empty catch swallows any exception, for example an Objektnummer outside
		// CAD_Daten[FileNr]. In that case the hint stays as it was and nothing is reported.
		try {
			// A negative Gruppe_geladen_f_Bearbeitung means no group is loaded, so the single
			// object's Typ or the active drawing button decides the branch. Otherwise the group
			// table in the else branch is used.
			if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0) {
				// Type branches are tested top to bottom and the first match wins. A Typ 17 object
				// or a checked Langloch button is therefore caught by the Typ 3 branch below and
				// never reaches the later branch that also lists them.
				if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2 || myMaster.btnCADGerade.Checked) {
					// For lines, Bearbeitung 0 and 1 map correction 0/1/2 to hints 24/25/26.
					// Bearbeitung 2 maps them to 24/27/28. For example, Bearbeitung 2 with
					// correction 1 gives hint 27.
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(25);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(25);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(26);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(26);

						}

					} else if (cboBearbeitung.SelectedIndex == 1) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(25);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(25);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(26);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(26);

						}

					} else if (cboBearbeitung.SelectedIndex == 2) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17 || myMaster.btnCADLangloch.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

						}

					} else if (cboBearbeitung.SelectedIndex == 1) {
						// The image is set only when the object itself is Typ 3 or 17, both to
						// image 21. When just the Langloch button matched, the image keeps its old
						// value, while text 21 is assigned in every case.
						if (cboBahnkorrektur.SelectedIndex == 0) {
							if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3) {
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(21);

							} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17) {
								frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(21);

							}

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4 || myMaster.btnCADKreis.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17 || myMaster.btnCADLangloch.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18 || myMaster.btnCADEllipse.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

						}

					} else if (cboBearbeitung.SelectedIndex == 1) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(36);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5 || myMaster.btnCADBogen.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(25);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(25);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(26);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(26);

						}

					} else if (cboBearbeitung.SelectedIndex == 1) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(25);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(25);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(26);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(26);

						}

					} else if (cboBearbeitung.SelectedIndex == 2) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10 || myMaster.btnCADGravurtextBogen.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

						} else if (cboBahnkorrektur.SelectedIndex == 2) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

						}

					} else if (cboBearbeitung.SelectedIndex == 1) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(81);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(81);

					} else if (cboBearbeitung.SelectedIndex == 2) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(80);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(80);

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11 || myMaster.btnCADGravurtextBogenMaxEz.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6 || myMaster.btnCADPolygon.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					} else if (cboBearbeitung.SelectedIndex == 1) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					} else if (cboBearbeitung.SelectedIndex == 2) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12 || myMaster.btnCADPunkt.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					}

				} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13 || myMaster.btnCADPunkteListe.Checked) {
					if (cboBearbeitung.SelectedIndex == 0) {
						if (cboBahnkorrektur.SelectedIndex == 0) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					}

				}

			} else {
				if (cboBearbeitung.SelectedIndex == 0) {
					if (cboBahnkorrektur.SelectedIndex == 0) {
						// Under Bearbeitung 0, a hint (37) is set only when chkTascheMitInseln is
						// checked. Unchecked leaves the previous hint.
						if ((chkTascheMitInseln.Checked)) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(37);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(37);

						}

					}

				} else if (cboBearbeitung.SelectedIndex == 1) {
					// Correction 0 chooses 37 or 24 by the island checkbox. Corrections 1 to 4 map
					// to hints 25 to 28, so correction 3 gives 27.
					if (cboBahnkorrektur.SelectedIndex == 0) {
						if ((chkTascheMitInseln.Checked)) {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(37);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(37);

						} else {
							frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

							frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

						}

					} else if (cboBahnkorrektur.SelectedIndex == 1) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(25);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(25);

					} else if (cboBahnkorrektur.SelectedIndex == 2) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(26);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(26);

					} else if (cboBahnkorrektur.SelectedIndex == 3) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

					} else if (cboBahnkorrektur.SelectedIndex == 4) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

					}

				} else if (cboBearbeitung.SelectedIndex == 2) {
					// Bearbeitung 2 sets hint 21 only for correction 0. Bearbeitung 3 uses
					// 24/25/26 and Bearbeitung 4 uses 24/27/28.
					if (cboBahnkorrektur.SelectedIndex == 0) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(21);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(21);

					}

				} else if (cboBearbeitung.SelectedIndex == 3) {
					if (cboBahnkorrektur.SelectedIndex == 0) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

					} else if (cboBahnkorrektur.SelectedIndex == 1) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(25);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(25);

					} else if (cboBahnkorrektur.SelectedIndex == 2) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(26);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(26);

					}

				} else if (cboBearbeitung.SelectedIndex == 4) {
					if (cboBahnkorrektur.SelectedIndex == 0) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(24);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(24);

					} else if (cboBahnkorrektur.SelectedIndex == 1) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(27);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(27);

					} else if (cboBahnkorrektur.SelectedIndex == 2) {
						frmMaster.ToolTipImage = ResNccad.Allgemein.GetImageHinweisbilder(28);

						frmMaster.ToolTipText = ResNccad.Texte.GetTextHinweisbilder(28);

					}

				}

			}

		} catch (Exception) {
		}
	}

 	/// <summary>
 	/// Shows the tooltip dialog only if tooltips are enabled and not locked. The other fields pass
 	/// their own four indices to TooltipDialogAnzeigen.
 	/// </summary>
 	private void txtBAE_Drehzahl_MouseEnter(object sender, System.EventArgs e)
 	{
			if ((!myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;

			myMaster.TooltipDialogAnzeigen(7, 7, 7, 7);
 	}

 	/// <summary>
 	/// When the field has focus and text is selected, the tooltip is locked so later MouseEnter
 	/// calls return early. The lock is cleared only when the field is focused, nothing is selected
 	/// and the dialog is hidden.
 	/// </summary>
 	private void txtBAE_Drehzahl_MouseLeave(object sender, System.EventArgs e)
 	{
			if ((txtBAE_Drehzahl.Focused)) {
				if (txtBAE_Drehzahl.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtBAE_Drehzahl.SelectionLength <= 0 && !myMaster.ToolTip_Dialog.Visible)
					myMaster.ToolTipWindow_gesperrt = false;
			}

			// Hiding the dialog and disabling tmrToolTipShow together stops a pending timer tick
			// from reopening it after the mouse has left.
			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;

			// Runs the field's Leave logic on mouse leave as well as on focus loss.
			txtBAE_Drehzahl_Leave(sender, e);
 	}

	/// <summary>
	/// Key filtering runs before the Return check, so Enter still reaches the Leave logic.
	/// </summary>
	private void txtBAE_Drehzahl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);

			// Return commits the value the same way leaving the field does.
			if (e.KeyCode == Keys.Return) {
				txtBAE_Drehzahl_Leave(sender, e);
			}
	}

	private void txtBAE_Drehzahl_Leave(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Clears frmMaster's open flag together with hiding the dialog, so both stay in step. The
	/// timer is disabled even when no dialog was open, cancelling a pending show.
	/// </summary>
	private void txtBAE_Drehzahl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
			if (frmMaster.ToolTip_Dialog_geoeffnet) {
				frmMaster.ToolTip_Dialog_geoeffnet = false;
				myMaster.ToolTip_Dialog.Visible = false;
			}
			myMaster.tmrToolTipShow.Enabled = false;
	}

	/// <summary>
	/// Mouse down in the field closes any tooltip through myMaster's shared close routine.
	/// </summary>
	private void txtToolDurchmesser_MouseDown(object sender, MouseEventArgs e)
	{
			myMaster.DialogToolTipSchliessen();
	}

	private void txtToolDurchmesser_KeyDown(object sender, KeyEventArgs e)
	{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
	}

	/// <summary>
	/// If Pruefe_String rejects the text, vPraefix stays 0, so an empty field writes a diameter of
	/// 0 to object 0's technology data.
	/// </summary>
	private void txtToolDurchmesser_Leave(System.Object sender, System.EventArgs e)
	{
			double vPraefix = 0;

			if (StringUtils.Pruefe_String(txtToolDurchmesser.Text))
				vPraefix = frmMaster.myStrUtls.StringToDouble(txtToolDurchmesser.Text);
			DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Werkzeugdurchmesser = vPraefix;
	}

 	private void txtToolDurchmesser_MouseEnter(object sender, System.EventArgs e)
 	{
			if ((!myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;

			myMaster.TooltipDialogAnzeigen(8, 8, 40, 40);
 	}

 	private void txtToolDurchmesser_MouseLeave(object sender, System.EventArgs e)
 	{
			if ((txtToolDurchmesser.Focused)) {
				if (txtToolDurchmesser.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtToolDurchmesser.SelectionLength <= 0 && !myMaster.ToolTip_Dialog.Visible)
					myMaster.ToolTipWindow_gesperrt = false;
			}

			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
 	}

	/// <summary>
	/// Returns early while Zeichnungsteil_geladen_f_Bearbeitung is negative. Otherwise the diameter
	/// is rewritten on every keystroke.
	/// </summary>
	private void txtToolDurchmesser_TextChanged(object sender, System.EventArgs e)
	{
			if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung < 0)
				return;

			DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Werkzeugdurchmesser = frmMaster.myStrUtls.StringToDouble(txtToolDurchmesser.Text);

			// The 3D view is redrawn only for a positive diameter. Typing "0" or clearing the
			// field updates the data without a refresh.
			if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Werkzeugdurchmesser > 0)
				myMaster.OpenGLPanel.Refresh();
	}

	private void txtToolVorschub_KeyDown(object sender, KeyEventArgs e)
	{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
	}

	/// <summary>
	/// Copies the planar feed into the Z feed field with three decimals in invariant culture, so
	/// "120" becomes "120.000". The copy is skipped for a zero feed or when UseVGZActive is set.
	/// </summary>
	private void txtToolVorschub_Leave(System.Object sender, System.EventArgs e)
	{
			float vPraefix = 0;

			if (StringUtils.Pruefe_String(txtToolVorschub.Text)) {
				vPraefix = frmMaster.myStrUtls.StringToFloat(txtToolVorschub.Text);
				if (vPraefix != 0 && !DAT.A.UseVGZActive )
					txtToolVorschubZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", vPraefix);
			}
	}

	private void txtToolVorschub_MouseDown(object sender, MouseEventArgs e)
	{
			myMaster.DialogToolTipSchliessen();
	}

 	private void txtToolVorschub_MouseEnter(object sender, System.EventArgs e)
 	{
			if ((!myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;

			// The tooltip set depends on Betriebsmode. Modes 2, 5 and 8 reuse the Z-feed indices
			// 10/10/38/38. Mode 3 uses 9s when ActivePlane is above 1 and 78/78/37/37 otherwise.
			// Every other mode uses 9s.
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8) {
				myMaster.TooltipDialogAnzeigen(10, 10, 38, 38);
			} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) {
				if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane > 1) {
					myMaster.TooltipDialogAnzeigen(9, 9, 9, 9);
				} else {
					myMaster.TooltipDialogAnzeigen(78, 78, 37, 37);
				}
			} else {
				myMaster.TooltipDialogAnzeigen(9, 9, 9, 9);
			}
 	}

 	private void txtToolVorschub_MouseLeave(object sender, System.EventArgs e)
 	{
			if ((txtToolVorschub.Focused)) {
				if (txtToolVorschub.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtToolVorschub.SelectionLength <= 0 && !myMaster.ToolTip_Dialog.Visible)
					myMaster.ToolTipWindow_gesperrt = false;
			}

			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
 	}

 	private void txtToolVorschubZ_MouseEnter(object sender, System.EventArgs e)
 	{
			if ((!myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;

			// Same indices as the planar feed field in modes 2, 5 and 8.
			myMaster.TooltipDialogAnzeigen(10, 10, 38, 38);
 	}

 	private void txtToolVorschubZ_MouseLeave(object sender, System.EventArgs e)
 	{
			if ((txtToolVorschubZ.Focused)) {
				if (txtToolVorschubZ.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtToolVorschubZ.SelectionLength <= 0 && !myMaster.ToolTip_Dialog.Visible)
					myMaster.ToolTipWindow_gesperrt = false;
			}

			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
 	}

	private void txtToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
	{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
	}

	/// <summary>
	/// A Z feed that parses to 0 is replaced by the planar feed. For example, Z "0" with feed "80"
	/// becomes "80.000".
	/// </summary>
	private void txtToolVorschubZ_Leave(System.Object sender, System.EventArgs e)
	{
			float vPraefix = 0.0f;
			float vWert = 0.0f;

			if (StringUtils.Pruefe_String(txtToolVorschubZ.Text)) {
				vWert = frmMaster.myStrUtls.StringToFloat(txtToolVorschubZ.Text);
				// When the planar feed field is empty, the Z field is left unchanged even if it is
				// 0.
				if (StringUtils.Pruefe_String(txtToolVorschub.Text)) {
					vPraefix = frmMaster.myStrUtls.StringToFloat(txtToolVorschub.Text);
					if (vWert == 0)
						txtToolVorschubZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", vPraefix);

				}
			}
	}

	private void txtToolVorschubZ_MouseDown(object sender, MouseEventArgs e)
	{
			myMaster.DialogToolTipSchliessen();
	}

	private void txtToolTiefe_KeyDown(object sender, KeyEventArgs e)
	{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
	}

	/// <summary>
	/// The Betriebsmode decides the action. Modes other than 2, 5 and 8 parse depth and infeed and
	/// store the depth. Modes 2 and 5 only copy the infeed text into txtSchlichhoehe. Mode 8 does
	/// nothing.
	/// </summary>
	private void txtToolTiefe_Leave(System.Object sender, System.EventArgs e)
	{
			double vWert = 0.0;
			double vPraefix = 0.0;

			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 2 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 8) {
				// Fields that fail Pruefe_String leave depth or infeed at 0.0, and those zeros are
				// passed on and stored.
				if (StringUtils.Pruefe_String(txtToolTiefe.Text))
					vWert = frmMaster.myStrUtls.StringToDouble(txtToolTiefe.Text);
				if (StringUtils.Pruefe_String(txtToolZustellung.Text))
					vPraefix = frmMaster.myStrUtls.StringToDouble(txtToolZustellung.Text);

				// Because && binds tighter than ||, ZustellungSetzen runs if any of three holds.
				// The first is: no thread button and object 0 not Typ 49. The second is: a loaded
				// part above 0 whose Typ is not 49. The third is: a group above 0. For example,
				// the thread button checked, Typ 49, no part and group -1 skip it.
				if ((myMaster.btnCADGewinde.Checked == false) && (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ != 49) || ((frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0) && DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 49) || (frmMaster.Gruppe_geladen_f_Bearbeitung > 0)) {
					ZustellungSetzen(vWert, vPraefix);
				}

				// Depth is stored into object 0 and saved through CADObjektSave(0) only when no
				// group is loaded. With a group, only ZustellungSetzen may have run.
				if (frmMaster.Gruppe_geladen_f_Bearbeitung < 0) {
					DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Tiefe = vWert;
					myMaster.CADObjektSave(0);
				}
			} else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5) {
				txtSchlichhoehe.Text = txtToolZustellung.Text;
			}
	}

	private void txtToolTiefe_MouseDown(object sender, MouseEventArgs e)
	{
			myMaster.DialogToolTipSchliessen();
	}

 	private void txtToolTiefe_MouseEnter(object sender, System.EventArgs e)
 	{
			if ((!myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;

			myMaster.TooltipDialogAnzeigen(11, 11, 11, 11);
 	}

 	private void txtToolTiefe_MouseLeave(object sender, System.EventArgs e)
 	{
			if ((txtToolTiefe.Focused)) {
				if (txtToolTiefe.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtToolTiefe.SelectionLength <= 0 && !myMaster.ToolTip_Dialog.Visible)
					myMaster.ToolTipWindow_gesperrt = false;
			}

			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;

			// Leaving with the mouse also commits the depth, even while the field keeps focus.
			txtToolTiefe_Leave(sender, e);
 	}

 	private void txtToolZustellung_MouseEnter(object sender, System.EventArgs e)
 	{
			if ((!myMaster.Use_ToolTipWindow))
				return;
			if (myMaster.ToolTipWindow_gesperrt)
				return;

			// Infeed tooltip indices, shown under the same enable and lock rules as the other
			// fields.
			myMaster.TooltipDialogAnzeigen(12, 12, 39, 39);
 	}

 	private void txtToolZustellung_MouseLeave(object sender, System.EventArgs e)
 	{
			if ((txtToolZustellung.Focused)) {
				if (txtToolZustellung.SelectionLength > 0)
					myMaster.ToolTipWindow_gesperrt = true;
				else if (txtToolZustellung.SelectionLength <= 0 && !myMaster.ToolTip_Dialog.Visible)
					myMaster.ToolTipWindow_gesperrt = false;
			}

			myMaster.ToolTip_Dialog.Visible = false;
			myMaster.tmrToolTipShow.Enabled = false;
 	}

	private void txtToolZustellung_KeyDown(object sender, KeyEventArgs e)
	{
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
	}
}
}
