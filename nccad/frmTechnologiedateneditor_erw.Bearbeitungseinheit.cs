/*
 * Handles a change of the processing unit in the combo box. It resets the relay check boxes, then
 * picks a branch by machine type (IsDrehBank), NCCADVERSION and the selected index. Each branch
 * sets the speed field's visibility, the default speed in DAT.A.BAEDrehzahl and the relay masks
 * RelaisVor/RelaisNach, locks one relay index, and for speed-controlled units copies that unit's
 * limits into DAT.A.BaeValuesActive and shows the derived voltage. A final loop turns the masks
 * into check states, so every branch must set the masks before it runs. The mouse handlers place,
 * show and hide a hover tooltip dialog for the combo box.
 */
using System;
using System.Windows.Forms;
using MISC;
using INTERPRETER;
using KOSY_MOVE;
using DEV_UTILS;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{


		/// <summary>
		/// Order matters here: re-enable, then branch (which may disable index 1 or 5 and set the
		/// masks), then the closing loop that derives check states from the masks.
		/// </summary>
		void cboBearbeitungseinheit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			float spannung;
			string mystring = "";
			// All relay boxes are enabled again first, so a lock set for the previously chosen
			// unit does not carry over to the new one.
			for (int hilf1 = 0; hilf1 <= 7; hilf1++)
			{
				frmMaster.cboRelaisVor[hilf1].Enabled = true;
				frmMaster.cboRelaisNach[hilf1].Enabled = true;
			}
			// Index 5 of cboDosRelVor is skipped here and enabled after the loop, so once a branch
			// below disables it, it is enabled again when another unit is chosen.
			for (int hilf1 = 0; hilf1 <= 7; hilf1++)
			{
				if (hilf1 != 5)
				{
					frmMaster.cboDosRelVor[hilf1].Enabled = true;
				}
			}
			frmMaster.cboDosRelVor[5].Enabled = true;

			// Non-lathe machines branch on NCCADVERSION below; lathes use the two-entry list in
			// the final else.
			if ((DAT.A.IsDrehBank == false))
			{
				if (DAT.A.NCCADVERSION == 2)
				{
					// Index 0 in version 2 shows no speed field and forces the speed to 0, with
					// mask 223 and index 5 locked.
					if (cboBearbeitungseinheit.SelectedIndex == 0)
					{
						txtBAE_Drehzahl.Visible = false;
						txtBAE_Drehzahl.Text = "0";
						DAT.A.BAEDrehzahl = 0;
						labSpindeldrehzahl.Visible = false;
						lblUnit1.Visible = false;
						// Mask 223 has only bit 5 cleared, so the closing loop checks relay index
						// 5 and unchecks all others.
						frmMaster.RelaisVor = 223;
						frmMaster.RelaisNach = 223;
						frmMaster.cboRelaisVor[5].Enabled = false;
						frmMaster.cboRelaisNach[5].Enabled = false;
						frmMaster.cboDosRelVor[5].Enabled = false;
					}
					else if (DAT.A.CustSet.BLDCerlaubt && cboBearbeitungseinheit.SelectedIndex == 1)
					{

						txtBAE_Drehzahl.Visible = true;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;
						// Mask 253 has only bit 1 cleared, so the closing loop checks relay index
						// 1, which is locked just below.
						frmMaster.RelaisVor = 253;
						frmMaster.RelaisNach = 253;
						frmMaster.cboRelaisVor[1].Enabled = false;
						frmMaster.cboRelaisNach[1].Enabled = false;
						frmMaster.cboDosRelVor[1].Enabled = false;
						//5KW AXIMA 
						DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].DrehzahlMax;
						DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].SpannungMax;
						DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].DrehzahlMin;
						DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].SpannungMin;
						// Assigning the whole table entry last also brings kSteuerspannungMax,
						// which the voltage call below reads, from the same unit.
						DAT.A.BaeValuesActive = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA];

						// The default speed is the midpoint of the unit's range, truncated by the
						// int cast; e.g. Min 1000 and Max 2001 give 1500.5, stored as 1500.
						DAT.A.BAEDrehzahl = (int)(((float)DAT.A.BaeValuesActive.DrehzahlMin + (float)DAT.A.BaeValuesActive.DrehzahlMax) / 2);
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);

						// The voltage for the default speed is derived by BAE.SpannungAusDrehzahl
						// from the active unit's speed and voltage limits and kSteuerspannungMax.
						spannung = BAE.SpannungAusDrehzahl(DAT.A.BAEDrehzahl, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin,DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
						txtSpannung.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", spannung);
						// This overwrites the F2 text set above, so the field ends up showing the
						// speed with no decimals.
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);


					}

				}
				else
				{
					// In versions other than 2, indexes 0 and 1 get fixed speeds (1000 and 2000)
					// and mask 255 with no relay locked; index 2 has no speed.
					if (cboBearbeitungseinheit.SelectedIndex == 0)
					{

						txtBAE_Drehzahl.Visible = true;
						txtBAE_Drehzahl.Text = "1000";
						DAT.A.BAEDrehzahl = 1000;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;
						// Mask 255 has every bit set, so the closing loop leaves all eight relay
						// boxes unchecked.
						frmMaster.RelaisVor = 255;
						frmMaster.RelaisNach = 255;
					}
					else if (cboBearbeitungseinheit.SelectedIndex == 1)
					{
						txtBAE_Drehzahl.Visible = true;
						txtBAE_Drehzahl.Text = "2000";
						DAT.A.BAEDrehzahl = 2000;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;
						frmMaster.RelaisVor = 255;
						frmMaster.RelaisNach = 255;
					}
					else if (cboBearbeitungseinheit.SelectedIndex == 2)
					{
						// Like index 0 in version 2: speed 0, field hidden, mask 223 and index 5
						// locked; no voltage is computed for indexes 0 to 2.
						txtBAE_Drehzahl.Visible = false;
						txtBAE_Drehzahl.Text = "0";
						DAT.A.BAEDrehzahl = 0;
						labSpindeldrehzahl.Visible = false;
						lblUnit1.Visible = false;
						frmMaster.RelaisVor = 223;
						frmMaster.RelaisNach = 223;
						frmMaster.cboRelaisVor[5].Enabled = false;
						frmMaster.cboRelaisNach[5].Enabled = false;
						frmMaster.cboDosRelVor[5].Enabled = false;
					}
					else if (cboBearbeitungseinheit.SelectedIndex == 3)
					{
						txtBAE_Drehzahl.Visible = true;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;

						// OEM 1 and 2 use mask 223 and lock index 5; every other OEM uses mask 253
						// and locks index 1.
						if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
						{
							frmMaster.RelaisVor = 223;
							frmMaster.RelaisNach = 223;
							frmMaster.cboRelaisVor[5].Enabled = false;
							frmMaster.cboRelaisNach[5].Enabled = false;
							frmMaster.cboDosRelVor[5].Enabled = false;
						}
						else
						{
							frmMaster.RelaisVor = 253;
							frmMaster.RelaisNach = 253;
							frmMaster.cboRelaisVor[1].Enabled = false;
							frmMaster.cboRelaisNach[1].Enabled = false;
							frmMaster.cboDosRelVor[1].Enabled = false;
						}

						// The whole entry becomes active first, so kSteuerspannungMax matches this
						// unit when the voltage is computed below.
						DAT.A.BaeValuesActive = DAT.A.BaeValues[(int)BAE.BAEArray.CRC06];
						DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[(int)BAE.BAEArray.CRC06].DrehzahlMin;
						DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[(int)BAE.BAEArray.CRC06].DrehzahlMax;
						DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[(int)BAE.BAEArray.CRC06].SpannungMin;
						DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[(int)BAE.BAEArray.CRC06].SpannungMax;


						// Same midpoint rule as above; the F2 text is replaced by the F0 text once
						// the voltage is computed below.
						DAT.A.BAEDrehzahl = (int)(((float)DAT.A.BaeValuesActive.DrehzahlMin + (float)DAT.A.BaeValuesActive.DrehzahlMax) / 2);
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);
					}
					else if (cboBearbeitungseinheit.SelectedIndex == 4)
					{
						txtBAE_Drehzahl.Visible = true;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;

						if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
						{
							frmMaster.RelaisVor = 223;
							frmMaster.RelaisNach = 223;
							frmMaster.cboRelaisVor[5].Enabled = false;
							frmMaster.cboRelaisNach[5].Enabled = false;
							frmMaster.cboDosRelVor[5].Enabled = false;
						}
						else
						{
							frmMaster.RelaisVor = 253;
							frmMaster.RelaisNach = 253;
							frmMaster.cboRelaisVor[1].Enabled = false;
							frmMaster.cboRelaisNach[1].Enabled = false;
							frmMaster.cboDosRelVor[1].Enabled = false;
						}

						// As with the unit above, the whole entry becomes active first, so
						// kSteuerspannungMax matches this unit.
						DAT.A.BaeValuesActive = DAT.A.BaeValues[(int)BAE.BAEArray.CRC07];
						DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[(int)BAE.BAEArray.CRC07].DrehzahlMin;
						DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[(int)BAE.BAEArray.CRC07].DrehzahlMax;
						DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[(int)BAE.BAEArray.CRC07].SpannungMin;
						DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[(int)BAE.BAEArray.CRC07].SpannungMax;


						DAT.A.BAEDrehzahl = (int)(((float)DAT.A.BaeValuesActive.DrehzahlMin + (float)DAT.A.BaeValuesActive.DrehzahlMax) / 2);
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);
					}
					else if (cboBearbeitungseinheit.SelectedIndex == 5)
					{
						//2.2KW RUDEX
						txtBAE_Drehzahl.Visible = true;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;

						if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
						{
							frmMaster.RelaisVor = 223;
							frmMaster.RelaisNach = 223;
							frmMaster.cboRelaisVor[5].Enabled = false;
							frmMaster.cboRelaisNach[5].Enabled = false;
							frmMaster.cboDosRelVor[5].Enabled = false;
						}
						else
						{
							frmMaster.RelaisVor = 253;
							frmMaster.RelaisNach = 253;
							frmMaster.cboRelaisVor[1].Enabled = false;
							frmMaster.cboRelaisNach[1].Enabled = false;
							frmMaster.cboDosRelVor[1].Enabled = false;
						}

						// As in the version-2 branch, the field copies are followed by assigning
						// the whole entry, which leaves the active set equal to the table entry.
						DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].DrehzahlMax;
						DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].SpannungMax;
						DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].DrehzahlMin;
						DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].SpannungMin;
						DAT.A.BaeValuesActive = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX];


						DAT.A.BAEDrehzahl = (int)(((float)DAT.A.BaeValuesActive.DrehzahlMin + (float)DAT.A.BaeValuesActive.DrehzahlMax) / 2);
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);
					}
					else if (DAT.A.CustSet.BLDCerlaubt && cboBearbeitungseinheit.SelectedIndex == 6)
					{
						//5KW AXIMA
						txtBAE_Drehzahl.Visible = true;
						labSpindeldrehzahl.Visible = true;
						lblUnit1.Visible = true;

						if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
						{
							frmMaster.RelaisVor = 223;
							frmMaster.RelaisNach = 223;
							frmMaster.cboRelaisVor[5].Enabled = false;
							frmMaster.cboRelaisNach[5].Enabled = false;
							frmMaster.cboDosRelVor[5].Enabled = false;
						}
						else
						{
							frmMaster.RelaisVor = 253;
							frmMaster.RelaisNach = 253;
							frmMaster.cboRelaisVor[1].Enabled = false;
							frmMaster.cboRelaisNach[1].Enabled = false;
							frmMaster.cboDosRelVor[1].Enabled = false;
						}

						DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].DrehzahlMax;
						DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].SpannungMax;
						DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].DrehzahlMin;
						DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA].SpannungMin;
						DAT.A.BaeValuesActive = DAT.A.BaeValues[(int)BAE.BAEArray.C5KWAXIMA];


						DAT.A.BAEDrehzahl = (int)(((float)DAT.A.BaeValuesActive.DrehzahlMin + (float)DAT.A.BaeValuesActive.DrehzahlMax) / 2);
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);
					}
					// Only the speed-controlled units (index 3 and up) get a computed voltage; for
					// indexes 0 to 2 txtSpannung keeps its old text.
					if ((cboBearbeitungseinheit.SelectedIndex > 2))
					{
						spannung = BAE.SpannungAusDrehzahl(DAT.A.BAEDrehzahl, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
						txtSpannung.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", spannung);
						txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);
					}

				}
			}
			else
			{
				// On a lathe index 0 has no speed field, yet still sets a mask by OEM as the other
				// units do.
				if (cboBearbeitungseinheit.SelectedIndex == 0)
				{
					txtBAE_Drehzahl.Visible = false;
					txtBAE_Drehzahl.Text = "0";
					DAT.A.BAEDrehzahl = 0;
					labSpindeldrehzahl.Visible = false;
					lblUnit1.Visible = false;
					// As for the other units, OEM 1 and 2 switch and lock relay 5 (mask 223), all
					// others relay 1 (mask 253).
					if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
					{
						frmMaster.RelaisVor = 223;
						frmMaster.RelaisNach = 223;
						frmMaster.cboRelaisVor[5].Enabled = false;
						frmMaster.cboRelaisNach[5].Enabled = false;
						frmMaster.cboDosRelVor[5].Enabled = false;
					}
					else
					{
						frmMaster.RelaisVor = 253;
						frmMaster.RelaisNach = 253;
						frmMaster.cboRelaisVor[1].Enabled = false;
						frmMaster.cboRelaisNach[1].Enabled = false;
						frmMaster.cboDosRelVor[1].Enabled = false;
					}

				}
				else if (cboBearbeitungseinheit.SelectedIndex == 1)
				{
					txtBAE_Drehzahl.Visible = true;
					labSpindeldrehzahl.Visible = true;
					lblUnit1.Visible = true;
					if (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2)
					{
						frmMaster.RelaisVor = 223;
						frmMaster.RelaisNach = 223;
						frmMaster.cboRelaisVor[5].Enabled = false;
						frmMaster.cboRelaisNach[5].Enabled = false;
						frmMaster.cboDosRelVor[5].Enabled = false;
					}
					else
					{
						frmMaster.RelaisVor = 253;
						frmMaster.RelaisNach = 253;
						frmMaster.cboRelaisVor[1].Enabled = false;
						frmMaster.cboRelaisNach[1].Enabled = false;
						frmMaster.cboDosRelVor[1].Enabled = false;
					}

					DAT.A.BaeValuesActive.DrehzahlMax = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].DrehzahlMax;
					DAT.A.BaeValuesActive.SpannungMax = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].SpannungMax;
					DAT.A.BaeValuesActive.DrehzahlMin = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].DrehzahlMin;
					DAT.A.BaeValuesActive.SpannungMin = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX].SpannungMin;
					DAT.A.BaeValuesActive = DAT.A.BaeValues[(int)BAE.BAEArray.C2_2KWRUDEX];

					DAT.A.BAEDrehzahl = (int)(((float)DAT.A.BaeValuesActive.DrehzahlMin + (float)DAT.A.BaeValuesActive.DrehzahlMax) / 2);
					txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.BAEDrehzahl);
				}
				// For lathes the voltage is recomputed for any index; with index 0 it uses speed 0
				// and whichever unit is active at that moment.
				spannung = BAE.SpannungAusDrehzahl(DAT.A.BAEDrehzahl, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
				txtSpannung.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", spannung);
				txtBAE_Drehzahl.Text = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.BAEDrehzahl);

			}

			mystring = "";
			// The label is rebuilt from the language table on every change, with a trailing line
			// break.
			mystring = mystring + Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TechnoDaten_Enum.BETRIEBSMITTELDREHZAHL) + "\n";

			labSpindeldrehzahl.Text = mystring;

			// Turns each mask into check states for relay indexes 0 to 7: a set bit unchecks the
			// box, a cleared bit checks it.
			for (int hilf1 = 0; hilf1 <= 7; hilf1++)
			{
				// Math.Pow(2, hilf1) gives the bit value 1, 2, 4 … 128; e.g. mask 253 & 2 is 0,
				// not 2, so index 1 is checked.
				if (((frmMaster.RelaisVor) & (Convert.ToInt32(Math.Pow(2, hilf1)))) == (Convert.ToInt32(Math.Pow(2, hilf1))))
					frmMaster.cboRelaisVor[hilf1].Checked = false;
				else
					frmMaster.cboRelaisVor[hilf1].Checked = true;

				// RelaisNach is tested separately, though every branch above gives it the same
				// value as RelaisVor.
				if (((frmMaster.RelaisNach) & (Convert.ToInt32(Math.Pow(2, hilf1)))) == (Convert.ToInt32(Math.Pow(2, hilf1))))
					frmMaster.cboRelaisNach[hilf1].Checked = false;
				else
					frmMaster.cboRelaisNach[hilf1].Checked = true;
			}
		}

        /// <summary>
        /// Leaving the combo box unlocks the tooltip window, hides the dialog and stops the show
        /// timer, so a pending show does not fire later.
        /// </summary>
        void cboBearbeitungseinheit_MouseLeave(System.Object sender, System.EventArgs e)
		{
            myMaster.ToolTipWindow_gesperrt = false;
            myMaster.ToolTip_Dialog.Visible = false;
            myMaster.tmrToolTipShow.Enabled = false;
		}

		/// <summary>
		/// A click closes any open dialog tooltip through the master's close routine.
		/// </summary>
		void cboBearbeitungseinheit_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
            myMaster.DialogToolTipSchliessen();
		}
		/// <summary>
		/// Shows the hover tooltip only when tooltips are in use, not locked, and the dialog is not
		/// already open.
		/// </summary>
		void cboBearbeitungseinheit_MouseEnter(System.Object sender, System.EventArgs e)
		{
			if (!myMaster.Use_ToolTipWindow)
				return;

            if (myMaster.ToolTipWindow_gesperrt)
                return;

            if (frmMaster.ToolTip_Dialog_geoeffnet == false)
            {
                // The dialog is placed at the mouse position plus the tooltip offset.
                myMaster.ToolTip_Dialog.Left = Control.MousePosition.X + frmMaster.OffsetToolTip.x;
                myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y + frmMaster.OffsetToolTip.y;
                int xres = Screen.PrimaryScreen.WorkingArea.Width;
                int yres = Screen.PrimaryScreen.WorkingArea.Height;

                // If the dialog would pass the working area's bottom it flips above the cursor;
                // e.g. height 1040, dialog 200, mouse Y 900, offset 20 give top 920 > 840, so top
                // becomes 900 - 20 - 200 = 680.
                if (myMaster.ToolTip_Dialog.Top > (yres - myMaster.ToolTip_Dialog.Height))
                    myMaster.ToolTip_Dialog.Top = Control.MousePosition.Y - frmMaster.OffsetToolTip.y - myMaster.ToolTip_Dialog.Height;

                // The same flip applies horizontally, moving the dialog to the cursor's left when
                // it would pass the right edge.
                if (myMaster.ToolTip_Dialog.Left > (xres - myMaster.ToolTip_Dialog.Width))
                    myMaster.ToolTip_Dialog.Left = Control.MousePosition.X - frmMaster.OffsetToolTip.x - myMaster.ToolTip_Dialog.Width;

				// The dialog is positioned in every version but filled and shown by the timer only
				// when NCCADVERSION is above 2.
				if (DAT.A.NCCADVERSION > 2)
				{
					Hinweisfenster_BAE(sender, e);
					myMaster.tmrToolTipShow.Enabled = true;
				}
            }

		}
	}
}
