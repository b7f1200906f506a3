using System;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
// ReSharper disable CheckNamespace

using KOSY_UTILS;
using DEV_UTILS;
// ReSharper restore CheckNamespace
namespace MISC
{
	/// <summary>
	/// Dialog for the machine parameters.
	/// </summary>
	public partial class frmParameter : System.Windows.Forms.Form
	{
        #region EnableMethoden

		// This function enables or disables the input features for the U-axis depending on wether the
		// "U-Motor Aktiv" radio button is selected
		private void EnableUAchseSchrittmotor(bool aktiviert)
		{
			// Stepper motor: the pulse and stepper type inputs are usable, while the
			// emergency-stop ramp, direction change and servo encoder zeroing, which are servo
			// settings, are locked. The else branch is the exact mirror.
			if (aktiviert)
			{
				// Setting Checked here can raise rbtnMotorAktivU_CheckedChanged, which calls this
				// method again with the same value, so the calls stop after one repetition.
				this.rbtnSchrittmotorAktivU.Checked = true;
				this.rbtnUIntern.Enabled = true;
				this.rbtnUExtern.Enabled = true;
				this.rbtnSmotTypU15.Enabled = true;
				this.rbtnSmotTypU20.Enabled = true;
				this.rbtnSmotTypU25.Enabled = true;
				this.lblImpulslaengeU.Enabled = true;
				this.txtImpulslaengeU.Enabled = true;
				this.lblµsU.Enabled = true;
                this.cboRampeNothaltU.Enabled = false;
                this.lblRampeNothaltU.Enabled = false;
                this.chkRichtungswechselU.Enabled = false;
                this.chkNulldServoEncoder.Enabled = false;
			}
			else
			{
				this.rbtnServomotorAktivU.Checked = true;
				this.rbtnUIntern.Enabled = false;
				this.rbtnUExtern.Enabled = false;
				this.rbtnSmotTypU15.Enabled = false;
				this.rbtnSmotTypU20.Enabled = false;
				this.rbtnSmotTypU25.Enabled = false;
				this.lblImpulslaengeU.Enabled = false;
				this.txtImpulslaengeU.Enabled = false;
				this.lblµsU.Enabled = false;
                this.cboRampeNothaltU.Enabled = true;
                this.lblRampeNothaltU.Enabled = true;
                this.chkRichtungswechselU.Enabled = true;
                this.chkNulldServoEncoder.Enabled = true;
			}
		}

		// This function enables or disables the input features for the V-axis depending on wether the
		// "V-Motor Aktiv" radio button is selected
		private void EnableVAchseSchrittmotor(bool aktiviert)
		{
			// Mirror of the U-axis method for the V axis. Both branches must switch the same
			// controls in opposite ways.
			if (aktiviert)
			{
				this.rbtnSchrittmotorAktivV.Checked = true;
				this.rbtnVIntern.Enabled = true;
				this.rbtnVExtern.Enabled = true;
				this.rbtnSmotTypV15.Enabled = true;
				this.rbtnSmotTypV20.Enabled = true;
				this.rbtnSmotTypV25.Enabled = true;
				this.lblImpulslaengeV.Enabled = true;
				this.txtImpulslaengeV.Enabled = true;
				this.lblµsV.Enabled = true;
                this.cboRampeNothaltV.Enabled = false;
                this.lblRampeNothaltV.Enabled = false;
                this.chkRichtungswechselV.Enabled = false;
                this.chkNulldServoEncoderV.Enabled = false;
			}
			else
			{
				this.rbtnServomotorAktivV.Checked = true;
				this.rbtnVIntern.Enabled = false;
				this.rbtnVExtern.Enabled = false;
				this.rbtnSmotTypV15.Enabled = false;
				this.rbtnSmotTypV20.Enabled = false;
				this.rbtnSmotTypV25.Enabled = false;
				this.lblImpulslaengeV.Enabled = false;
				this.txtImpulslaengeV.Enabled = false;
				this.lblµsV.Enabled = false;
                this.cboRampeNothaltV.Enabled = true;
                this.lblRampeNothaltV.Enabled = true;
                this.chkRichtungswechselV.Enabled = true;
                this.chkNulldServoEncoderV.Enabled = true;
			}
		}

		// This function enables or disables the input features for the C-axis depending on wether the
		// "C-Achse aktiv" radio button is selected
		private void EnableCAchse(bool aktiviert)
		{
			// Unlike the U and V methods, this does not set any radio button Checked, so the
			// caller decides which option is selected. When enabled, the C-axis servo inputs
			// (ramps, direction change, high power, maximum speed) are locked. When disabled they
			// are opened.
			if (aktiviert)
			{
				this.rbtnCIntern.Enabled = true;
				this.rbtnCExtern.Enabled = true;
				this.rbtnSmotTypC15.Enabled = true;
				this.rbtnSmotTypC20.Enabled = true;
				this.rbtnSmotTypC25.Enabled = true;
				this.lblImpulslaengeC.Enabled = true;
				this.txtImpulslaengeC.Enabled = true;
				this.lblµsC.Enabled = true;
				this.rbtnCAchseAktiv.Enabled = true;
                this.chkRichtungswechselC.Enabled = false;
                this.cboRampeAnfahrenC.Enabled = false;
                this.cboRampeNothaltC.Enabled = false;
                this.lblRampeAnfahenC.Enabled = false;
                this.lblRampeNothaltC.Enabled = false;
                this.rbtnHighPowerCAktiv.Enabled = false;
                this.lblMaxDrehzahlCServo.Enabled = false;
                this.txtMaxDrehzahlCServo.Enabled = false;
                this.lblUnitMaxDrehzahlCServo.Enabled = false;
            }
			else
			{
				this.rbtnCIntern.Enabled = false;
				this.rbtnCExtern.Enabled = false;
				this.rbtnSmotTypC15.Enabled = false;
				this.rbtnSmotTypC20.Enabled = false;
				this.rbtnSmotTypC25.Enabled = false;
				this.lblImpulslaengeC.Enabled = false;
				this.txtImpulslaengeC.Enabled = false;
				this.lblµsC.Enabled = false;
				this.rbtnCAchseAktiv.Enabled = false;
                this.rbtnHighPowerCAktiv.Enabled = true;
                this.chkRichtungswechselC.Enabled = true;
                this.cboRampeAnfahrenC.Enabled = true;
                this.cboRampeNothaltC.Enabled = true;
                this.lblRampeAnfahenC.Enabled = true;
                this.lblRampeNothaltC.Enabled = true;
                this.lblMaxDrehzahlCServo.Enabled = true;
                this.txtMaxDrehzahlCServo.Enabled = true;
                this.lblUnitMaxDrehzahlCServo.Enabled = true;
            }
		}

		// This function enables or disables the respective inputs depending on wether there is
		// a manual handwheel or not
		private void EnableHandrad(bool aktiviert)
		{
			// Switches every handwheel control for all seven axes and the handwheel type. The true
			// and false branches list the same controls and must be kept in step when one is
			// added.
			if (aktiviert)
			{
				this.gbxHandradX.Enabled = true;
				this.gbxHandradY.Enabled = true;
				this.gbxHandradZ.Enabled = true;
				this.gbxHandradU.Enabled = true;
				this.gbxHandradA.Enabled = true;
				this.gbxHandradB.Enabled = true;
				this.gbxHandradC.Enabled = true;
				this.lblXWegRastungFein.Enabled = true;
				this.lblXWegRastungGrob.Enabled = true;
				this.lblXFaktorFein.Enabled = true;
				this.lblXFaktorGrob.Enabled = true;
				this.lblXSchrittweite.Enabled = true;
				this.lblXFein.Enabled = true;
				this.lblXGrob.Enabled = true;
				this.lblSchrittweiteX.Enabled = true;
				this.cboXFaktorFein.Enabled = true;
				this.cboXFaktorGrob.Enabled = true;
				this.lblYWegRastungFein.Enabled = true;
				this.lblYWegRastungGrob.Enabled = true;
				this.lblYFaktorFein.Enabled = true;
				this.lblYFaktorGrob.Enabled = true;
				this.lblYSchrittweite.Enabled = true;
				this.lblYFein.Enabled = true;
				this.lblYGrob.Enabled = true;
				this.lblSchrittweiteY.Enabled = true;
				this.cboYFaktorFein.Enabled = true;
				this.cboYFaktorGrob.Enabled = true;
				this.lblZWegRastungFein.Enabled = true;
				this.lblZWegRastungGrob.Enabled = true;
				this.lblZFaktorFein.Enabled = true;
				this.lblZFaktorGrob.Enabled = true;
				this.lblZSchrittweite.Enabled = true;
				this.lblZFein.Enabled = true;
				this.lblZGrob.Enabled = true;
				this.lblSchrittweiteZ.Enabled = true;
				this.cboZFaktorFein.Enabled = true;
				this.cboZFaktorGrob.Enabled = true;
				this.lblUWegRastungFein.Enabled = true;
				this.lblUWegRastungGrob.Enabled = true;
				this.lblUFaktorFein.Enabled = true;
				this.lblUFaktorGrob.Enabled = true;
				this.lblUSchrittweite.Enabled = true;
				this.lblUFein.Enabled = true;
				this.lblUGrob.Enabled = true;
				this.lblSchrittweiteU.Enabled = true;
				this.cboUFaktorFein.Enabled = true;
				this.cboUFaktorGrob.Enabled = true;
				this.lblAWegRastungFein.Enabled = true;
				this.lblAWegRastungGrob.Enabled = true;
				this.lblAFaktorFein.Enabled = true;
				this.lblAFaktorGrob.Enabled = true;
				this.lblASchrittweite.Enabled = true;
				this.lblAFein.Enabled = true;
				this.lblAGrob.Enabled = true;
				this.lblSchrittweiteA.Enabled = true;
				this.cboAFaktorFein.Enabled = true;
				this.cboAFaktorGrob.Enabled = true;
				this.lblBWegRastungFein.Enabled = true;
				this.lblBWegRastungGrob.Enabled = true;
				this.lblBFaktorFein.Enabled = true;
				this.lblBFaktorGrob.Enabled = true;
				this.lblBSchrittweite.Enabled = true;
				this.lblBFein.Enabled = true;
				this.lblBGrob.Enabled = true;
				this.lblSchrittweiteB.Enabled = true;
				this.cboBFaktorFein.Enabled = true;
				this.cboBFaktorGrob.Enabled = true;
				this.lblCWegRastungFein.Enabled = true;
				this.lblCWegRastungGrob.Enabled = true;
				this.lblCFaktorFein.Enabled = true;
				this.lblCFaktorGrob.Enabled = true;
				this.lblCSchrittweite.Enabled = true;
				this.lblCFein.Enabled = true;
				this.lblCGrob.Enabled = true;
				this.lblSchrittweiteC.Enabled = true;
				this.cboCFaktorFein.Enabled = true;
				this.cboCFaktorGrob.Enabled = true;
				this.lblRichtungswechsel.Enabled = true;
				this.chkRichtungswechselX.Enabled = true;
				this.chkRichtungswechselY.Enabled = true;
				this.chkRichtungswechselZ.Enabled = true;
				this.chkRichtungswechselUHand.Enabled = true;
				this.chkRichtungswechselA.Enabled = true;
				this.chkRichtungswechselB.Enabled = true;
				this.chkRichtungswechselCHand.Enabled = true;
                this.gbxHandradTyp.Enabled = true;
                this.rbtnH1.Enabled=true;
                this.rbtnH2.Enabled = true;
                
                // The mm labels exist only for X, Y and Z, so only these three axes are switched
                // here.
                this.lblXmmFein.Enabled = true;             // mm-Angabe
                this.lblXmmGrob.Enabled = true;
                this.lblXmmSchrittweite.Enabled = true;
                this.lblYmmFein.Enabled = true;
                this.lblYmmGrob.Enabled = true;
                this.lblYmmSchrittweite.Enabled = true;
                this.lblZmmFein.Enabled = true;
                this.lblZmmGrob.Enabled = true;
                this.lblZmmSchrittweite.Enabled = true;
			}
			else
			{
				this.gbxHandradX.Enabled = false;
				this.gbxHandradY.Enabled = false;
				this.gbxHandradZ.Enabled = false;
				this.gbxHandradU.Enabled = false;
				this.gbxHandradA.Enabled = false;
				this.gbxHandradB.Enabled = false;
				this.gbxHandradC.Enabled = false;
				this.lblXWegRastungFein.Enabled = false;
				this.lblXWegRastungGrob.Enabled = false;
				this.lblXFaktorFein.Enabled = false;
				this.lblXFaktorGrob.Enabled = false;
				this.lblXSchrittweite.Enabled = false;
				this.lblXFein.Enabled = false;
				this.lblXGrob.Enabled = false;
				this.lblSchrittweiteX.Enabled = false;
				this.cboXFaktorFein.Enabled = false;
				this.cboXFaktorGrob.Enabled = false;
				this.lblYWegRastungFein.Enabled = false;
				this.lblYWegRastungGrob.Enabled = false;
				this.lblYFaktorFein.Enabled = false;
				this.lblYFaktorGrob.Enabled = false;
				this.lblYSchrittweite.Enabled = false;
				this.lblYFein.Enabled = false;
				this.lblYGrob.Enabled = false;
				this.lblSchrittweiteY.Enabled = false;
				this.cboYFaktorFein.Enabled = false;
				this.cboYFaktorGrob.Enabled = false;
				this.lblZWegRastungFein.Enabled = false;
				this.lblZWegRastungGrob.Enabled = false;
				this.lblZFaktorFein.Enabled = false;
				this.lblZFaktorGrob.Enabled = false;
				this.lblZSchrittweite.Enabled = false;
				this.lblZFein.Enabled = false;
				this.lblZGrob.Enabled = false;
				this.lblSchrittweiteZ.Enabled = false;
				this.cboZFaktorFein.Enabled = false;
				this.cboZFaktorGrob.Enabled = false;
				this.lblUWegRastungFein.Enabled = false;
				this.lblUWegRastungGrob.Enabled = false;
				this.lblUFaktorFein.Enabled = false;
				this.lblUFaktorGrob.Enabled = false;
				this.lblUSchrittweite.Enabled = false;
				this.lblUFein.Enabled = false;
				this.lblUGrob.Enabled = false;
				this.lblSchrittweiteU.Enabled = false;
				this.cboUFaktorFein.Enabled = false;
				this.cboUFaktorGrob.Enabled = false;
				this.lblAWegRastungFein.Enabled = false;
				this.lblAWegRastungGrob.Enabled = false;
				this.lblAFaktorFein.Enabled = false;
				this.lblAFaktorGrob.Enabled = false;
				this.lblASchrittweite.Enabled = false;
				this.lblAFein.Enabled = false;
				this.lblAGrob.Enabled = false;
				this.lblSchrittweiteA.Enabled = false;
				this.cboAFaktorFein.Enabled = false;
				this.cboAFaktorGrob.Enabled = false;
				this.lblBWegRastungFein.Enabled = false;
				this.lblBWegRastungGrob.Enabled = false;
				this.lblBFaktorFein.Enabled = false;
				this.lblBFaktorGrob.Enabled = false;
				this.lblBSchrittweite.Enabled = false;
				this.lblBFein.Enabled = false;
				this.lblBGrob.Enabled = false;
				this.lblSchrittweiteB.Enabled = false;
				this.cboBFaktorFein.Enabled = false;
				this.cboBFaktorGrob.Enabled = false;
				this.lblCWegRastungFein.Enabled = false;
				this.lblCWegRastungGrob.Enabled = false;
				this.lblCFaktorFein.Enabled = false;
				this.lblCFaktorGrob.Enabled = false;
				this.lblCSchrittweite.Enabled = false;
				this.lblCFein.Enabled = false;
				this.lblCGrob.Enabled = false;
				this.lblSchrittweiteC.Enabled = false;
				this.cboCFaktorFein.Enabled = false;
				this.cboCFaktorGrob.Enabled = false;
				this.lblRichtungswechsel.Enabled = false;
				this.chkRichtungswechselX.Enabled = false;
				this.chkRichtungswechselY.Enabled = false;
				this.chkRichtungswechselZ.Enabled = false;
				this.chkRichtungswechselUHand.Enabled = false;
				this.chkRichtungswechselA.Enabled = false;
				this.chkRichtungswechselB.Enabled = false;
				this.chkRichtungswechselCHand.Enabled = false;
                this.gbxHandradTyp.Enabled = false;
                this.rbtnH1.Enabled = false;
                this.rbtnH2.Enabled = false;

                this.lblXmmFein.Enabled = false;            // mm-Angabe
                this.lblXmmGrob.Enabled = false;
                this.lblXmmSchrittweite.Enabled = false;
                this.lblYmmFein.Enabled = false;
                this.lblYmmGrob.Enabled = false;
                this.lblYmmSchrittweite.Enabled = false;
                this.lblZmmFein.Enabled = false;
                this.lblZmmGrob.Enabled = false;
                this.lblZmmSchrittweite.Enabled = false;
			}
		}

		// This function enables or disables the inputs for the input voltage override
		private void EnableSpannungOverride(bool aktiviert)
		{
			if (aktiviert)
			{
				this.lblSpannungUm.Enabled = true;
				this.lblSpannungRegelbar.Enabled = true;
				this.txtOverrideSpannung.Enabled = true;
			}
			else
			{
				this.lblSpannungUm.Enabled = false;
				this.lblSpannungRegelbar.Enabled = false;
				this.txtOverrideSpannung.Enabled = false;
			}
		}

		// This function enables or disables the label for the axes override inputs
		private void EnableAchsenOverride(bool aktiviert)
		{
			if (aktiviert)
			{
				this.lblVorschubUm.Enabled = true;
			}
			else
			{
				this.lblVorschubUm.Enabled = false;
			}
		}
        #endregion

        #region Checked/Leave/SelectedIndexChanged - Methoden

		// This routine is called when one of the two available layout
		// options are selected
		// "Standard Belegung"			=> Belegungsart Undefiniert
		// "Benutzer definierte Belegung" => Benutzer definierte Belegung
		private void rbtnStandardbelegung_CheckedChanged(object sender, System.EventArgs e)
		{
			SetzeBelegungsart();
		}

		// This routine is called when the OK button is clicked
		// The parameters are evaluated and the dialog is closed if they are valid
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The initial value is overwritten at once; the dialog stays open whenever
			// ParameterAuswerten reports invalid input.
			bool ok = true;

			ok = ParameterAuswerten(false);
			if (ok)
				Close();
		}

		// This routine is called when the selected standard layout changes.
		// It sets and displays the addresses belonging to the selected layout
		private void cboStandard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Addresses are only overwritten while the layout type is undefined, which is the
			// state the standard layout option sets; a user-defined layout keeps its own
			// addresses.
			if (DAT.A.Belegungsart == Belegungsarten.UN_DEFINIERT)
			{
				switch (this.cboStandard.SelectedIndex)
				{
					// The first entry in the list fills a different layout per OEMmajNccad value
					// (9, 2 or 1). Any other value leaves Adresse and StandardTyp unchanged.
					case 0:
					{
						if (DAT.A.OEMmajNccad == 9)
						{
							DAT.A.Adresse[0] = 4;
							DAT.A.Adresse[1] = 2;
							DAT.A.Adresse[2] = 5;
							DAT.A.Adresse[3] = 1;
							DAT.A.Adresse[4] = 6;
							DAT.A.Adresse[5] = 7;
							DAT.A.Adresse[6] = 8;
							DAT.A.Adresse[7] = 0;
							DAT.A.Adresse[8] = 9;
							DAT.A.Adresse[9] = 3;
							DAT.A.Adresse[10] =10;
							DAT.A.Adresse[11] =11;
							DAT.A.Adresse[12] =12;
							DAT.A.Adresse[13] =13;
							DAT.A.Adresse[14] =14;
							DAT.A.StandardTyp = (int)Standardtyp.STANDARDBELEGUNG;
						}
						else if (DAT.A.OEMmajNccad == 2)
						{
							DAT.A.Adresse[0] = 1;
							DAT.A.Adresse[1] = 2;
							DAT.A.Adresse[2] = 3;
							DAT.A.Adresse[3] = 4;
							DAT.A.Adresse[4] = 5;
							DAT.A.Adresse[5] = 6;
							DAT.A.Adresse[6] = 7;
							DAT.A.Adresse[7] = 0;
							DAT.A.Adresse[8] = 8;
							DAT.A.Adresse[9] = 9;
							DAT.A.Adresse[10] =10;
							DAT.A.Adresse[11] =11;
							DAT.A.Adresse[12] =12;
							DAT.A.Adresse[13] =13;
							DAT.A.Adresse[14] =14;
							DAT.A.StandardTyp = (int)Standardtyp.DREHBELEGUNG;
						}
						else if (DAT.A.OEMmajNccad == 1)
						{
							// For these three minor values of OEM 1 the first three addresses are
							// rotated to 2, 3, 1; all other minor values keep 1, 2, 3. The
							// remaining entries are the same for both.
							if (DAT.A.OEMminNccad == 3 ||
								DAT.A.OEMminNccad == 31 ||
								DAT.A.OEMminNccad == 33)
							{
								DAT.A.Adresse[0] = 2;
								DAT.A.Adresse[1] = 3;
								DAT.A.Adresse[2] = 1;
							}
							else
							{
								DAT.A.Adresse[0] = 1;
								DAT.A.Adresse[1] = 2;
								DAT.A.Adresse[2] = 3;
							}
							DAT.A.Adresse[3] = 6;
							DAT.A.Adresse[4] = 5;
							DAT.A.Adresse[5] = 8;
							DAT.A.Adresse[6] = 9;
							DAT.A.Adresse[7] = 0;
							DAT.A.Adresse[8] = 4;
							DAT.A.Adresse[9] = 7;
							DAT.A.Adresse[10] =10;
							DAT.A.Adresse[11] =11;
							DAT.A.Adresse[12] =12;
							DAT.A.Adresse[13] =13;
							DAT.A.Adresse[14] =14;
							DAT.A.StandardTyp = (int)Standardtyp.SPEZIAL_H_FP;
						}
						break;
					}
					// The second list entry only has a layout for OEMmajNccad 9; for every other
					// value nothing is changed.
					case 1:
					{
						if (DAT.A.OEMmajNccad == 9)
						{
							DAT.A.Adresse[0] = 1;
							DAT.A.Adresse[1] = 2;
							DAT.A.Adresse[2] = 3;
							DAT.A.Adresse[3] = 6;
							DAT.A.Adresse[4] = 5;
							DAT.A.Adresse[5] = 4;
							DAT.A.Adresse[6] = 8;
							DAT.A.Adresse[7] = 0;
							DAT.A.Adresse[8] = 9;
							DAT.A.Adresse[9] = 7;
							DAT.A.Adresse[10] =10;
							DAT.A.Adresse[11] =11;
							DAT.A.Adresse[12] =12;
							DAT.A.Adresse[13] =13;
							DAT.A.Adresse[14] =14;
							DAT.A.StandardTyp = (int)Standardtyp.SPEZIAL_PBH;
						}
						break;

					}
				}

				// Only the first 13 address boxes (0 to 12) are refilled and reselected, although
				// Adresse holds 15 entries; entries 13 and 14 are set above but not shown here.
				for (int i = 0; i<=12; i++)
				{
					// Clear the box
					cboAdresse[i].Items.Clear();
					// Every box gets the same choices 0 to 14, one for each possible address
					// value.
					cboAdresse[i].Items.Add(" 0 ");
					cboAdresse[i].Items.Add(" 1 ");
					cboAdresse[i].Items.Add(" 2 ");
					cboAdresse[i].Items.Add(" 3 ");
					cboAdresse[i].Items.Add(" 4 ");
					cboAdresse[i].Items.Add(" 5 ");
					cboAdresse[i].Items.Add(" 6 ");
					cboAdresse[i].Items.Add(" 7 ");
					cboAdresse[i].Items.Add(" 8 ");
					cboAdresse[i].Items.Add(" 9 ");
					cboAdresse[i].Items.Add(" 10 ");
					cboAdresse[i].Items.Add(" 11 ");
					cboAdresse[i].Items.Add(" 12 ");
					cboAdresse[i].Items.Add(" 13 ");
					cboAdresse[i].Items.Add(" 14 ");
					// Selects the entry whose number equals the stored address. Convert.ToInt32
					// accepts the surrounding blanks in the item text. If no entry matches, the
					// box keeps no selection after Clear.
					for (int j = 0; j<= cboAdresse[i].Items.Count-1; j++)
					{
						// Items are compared by value, not by position, so the order of the added
						// items may change without breaking the selection.
						if (Convert.ToInt32(cboAdresse[i].Items[j]) == DAT.A.Adresse[i])
						{
							cboAdresse[i].SelectedIndex = j;
							break;
						}
					}
				}
			}
		}

		// This function is called when the user selects the radiobutton "Standardformate" or "Sonderformate"
		private void rbtnStandartformate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting Checked again on the same button does not raise the event again, because the
			// value does not change.
			if (this.rbtnStandartformate.Checked)
			{
				this.rbtnStandartformate.Checked = true;
				this.gbxSonderformate.Enabled = false;
				this.lblSonderformateXAchse.Enabled = false;
				this.lblSonderformateYAchse.Enabled = false;
				this.lblSonderformateZAchse.Enabled = false;
				this.txtSonderformatX.Enabled = false;
				this.txtSonderformatY.Enabled = false;
				this.txtSonderformatZ.Enabled = false;
				this.btnStandardwerte.Enabled = false;
				this.gbxStandartformate.Enabled = true;
				this.lblXYAchse.Enabled = true;
				this.lblZAchse.Enabled = true;
			}
			else
			{
				// Checking Sonderformate clears Standartformate through the radio group, which
				// raises this handler again and runs this branch a second time with the same
				// result.
				this.rbtnSonderformate.Checked = true;
				this.gbxStandartformate.Enabled = false;
				this.lblXYAchse.Enabled = false;
				this.lblZAchse.Enabled = false;
				this.gbxSonderformate.Enabled = true;
				this.lblSonderformateXAchse.Enabled = true;
				this.lblSonderformateYAchse.Enabled = true;
				this.lblSonderformateZAchse.Enabled = true;
				this.txtSonderformatX.Enabled = true;
				this.txtSonderformatY.Enabled = true;
				this.txtSonderformatZ.Enabled = true;
				this.btnStandardwerte.Enabled = true;

				// A lathe has no Y axis, so the Y special format stays locked even in
				// special-format mode.
				if (DAT.A.IsDrehBank)
				{
					this.lblSonderformateYAchse.Enabled = false;
					this.txtSonderformatY.Enabled = false;
				}
			}
		}

		/// <summary>
		/// With a user-defined ramp the fixed XYZ ramp list is locked and the wait time is editable
		/// instead. UserDefinedRampe is written as 1 or 0 at once, not only when OK is pressed.
		/// </summary>
		private void chkEigeneRampe_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkEigeneRampe.Checked)
			{
				this.cboRampeXYZ.Enabled = false;
				this.lblRampe.Enabled = false;
				DAT.A.UserDefinedRampe = 1;
				this.lblWartezeit.Enabled = true;
				this.lblUnitZeit.Enabled = true;
				this.txtWartezeit.Enabled = true;
			}
			else
			{
				this.cboRampeXYZ.Enabled = true;
				this.lblRampe.Enabled = true;
				DAT.A.UserDefinedRampe = 0;
				this.lblWartezeit.Enabled = false;
				this.lblUnitZeit.Enabled = false;
				this.txtWartezeit.Enabled = false;
			}
		}

		// This function activates and disables the inputs for
		// the X axis "Parallelbetrieb" depending on the state of the relavent
		// checkbox
		private void chkXAchseParallelBetrieb_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkXAchseParallelBetrieb.Checked)
			{
				//X-Achse für Parallelbetrieb
				this.lblXAchseAdresse.Enabled = true;
				// Index 8 of the address boxes belongs to the X parallel axis; 9 is used for Y and
				// 10 for Z below.
				cboAdresse[8].Enabled = true;
			}
			else
			{
				//X-Achse für Parallelbetrieb
				this.lblXAchseAdresse.Enabled = false;
				cboAdresse[8].Enabled = false;
			}

		}

		// This function activates and disables the inputs for
		// the Y axis "Parallelbetrieb" depending on the state of the relavent
		// checkbox
		private void chkYAchseParallelBetrieb_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkYAchseParallelBetrieb.Checked)
			{
				// Y-Achse für Parallelbetrieb
				this.lblYAchseAdresse.Enabled = true;
				cboAdresse[9].Enabled = true;
			}
			else
			{
				// Y-Achse für Parallelbetrieb
				this.lblYAchseAdresse.Enabled = false;
				cboAdresse[9].Enabled = false;
			}
		}

		// This function activates and disables the inputs for
		// the Z axis "Parallelbetrieb" depending on the state of the relavent
		// checkbox
		private void chkZAchseParallelBetrieb_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkZAchseParallelBetrieb.Checked)
			{
				//Z-Achse für Parallelbetrieb
				this.lblZAchseAdresse.Enabled = true;
				cboAdresse[10].Enabled = true;
			}
			else
			{
				//Z-Achse für Parallelbetrieb
				this.lblZAchseAdresse.Enabled = false;
				cboAdresse[10].Enabled = false;
			}
		}

		// This function is called when the "Intern" radiobutton is checked for the X axis group
		// The Impulslänge of 1 automatically set.
		private void rbtnXIntern_CheckedChanged(object sender, System.EventArgs e)
		{
			// An internal driver always uses a pulse length of 1, so the field is filled and
			// locked. Switching back to external unlocks it but keeps the 1.
			int z = 1;
			
			if (this.rbtnXIntern.Checked)
			{
				this.txtImpulslaengeX.Enabled = false;
				this.lblµsX.Enabled = false;

                // Written with the invariant culture, so the text does not depend on the regional
                // number format.
                this.txtImpulslaengeX.Text = z.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				this.txtImpulslaengeX.Enabled = true;
				this.lblµsX.Enabled = true;
			}
		}

		// This function is called when the "Intern" radiobutton is checked for the Y axis group
		// The Impulslänge of 1 automatically set.
		private void rbtnYIntern_CheckedChanged(object sender, System.EventArgs e)
		{
			int z = 1;
			
			if (this.rbtnYIntern.Checked)
			{
				this.txtImpulslaengeY.Enabled = false;
				this.lblµsY.Enabled = false;

                this.txtImpulslaengeY.Text = z.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				this.txtImpulslaengeY.Enabled = true;
				this.lblµsY.Enabled = true;
			}
		}

		// This function is called when the "Intern" radiobutton is checked for the Z axis group
		// The Impulslänge of 1 automatically set.
		private void rbtnZIntern_CheckedChanged(object sender, System.EventArgs e)
		{
			int z = 1;

			if (this.rbtnZIntern.Checked)
			{
				this.txtImpulslaengeZ.Enabled = false;
				this.lblµsZ.Enabled = false;

                this.txtImpulslaengeZ.Text = z.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				this.txtImpulslaengeZ.Enabled = true;
				this.lblµsZ.Enabled = true;
			}
		}

		//Optionaler Button für eigene Einstellungen:
		private void rbtnSpezifisch_CheckedChanged(object sender, System.EventArgs e)
		{
			// The handler is named after Spezifisch but reads rbtnService; the button is open only
			// while that option is checked.
			if (this.rbtnService.Checked)
			{
				this.btnSpezifischeEinstellungen.Enabled = true;
			}
			else
			{
				this.btnSpezifischeEinstellungen.Enabled = false;
			}
		}

		// This function is called when the "Intern" radiobutton is checked for the U axis
		// The Impulslänge of 1 automatically set.
		private void rbtnUIntern_CheckedChanged(object sender, System.EventArgs e)
		{
			int z = 1;

			if (this.rbtnUIntern.Checked)
			{
				this.txtImpulslaengeU.Enabled = false;
				this.lblµsU.Enabled = false;

                this.txtImpulslaengeU.Text = z.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				this.txtImpulslaengeU.Enabled = true;
				this.lblµsU.Enabled = true;
			}
		}

		// This function is called when the "Intern" radiobutton is checked for the C axis
		// The Impulslänge of 1 automatically set.
		private void rbtnCIntern_CheckedChanged(object sender, System.EventArgs e)
		{
			int z = 1;
			
			if (this.rbtnCIntern.Checked)
			{
				this.txtImpulslaengeC.Enabled = false;
				this.lblµsC.Enabled = false;
                
                this.txtImpulslaengeC.Text = z.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				this.txtImpulslaengeC.Enabled = true;
				this.lblµsC.Enabled = true;
			}
		}

		// This function is called when the user selects whether there is a manual handwheel
		private void chkHandraederMontiert_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkHandraederMontiert.Checked)
			{
				this.EnableHandrad(true);
			}
			else
			{
				this.EnableHandrad(false);
			}
		}

		// This function activates or deactivates the fields for the axes override factors
		private void chkOverrideAchsenF_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkOverrideAchsenF.Checked)
			{
				this.EnableAchsenOverride(true);
			}
			else
			{
				this.EnableAchsenOverride(false);
			}
		}

		// This function activates or deactivates the fields for the voltage override
		private void chkOverrideSpannung_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.chkOverrideSpannung.Checked)
			{
				this.EnableSpannungOverride(true);
			}
			else
			{
				this.EnableSpannungOverride(false);
			}
		}

		// This function activates or deactivates the appropriate fields depending on wether the servomotor or the steppermotor for the U axis is selected
		private void rbtnMotorAktivU_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbtnSchrittmotorAktivU.Checked)
			{
				this.EnableUAchseSchrittmotor(true);
			}
			else
			{
				this.EnableUAchseSchrittmotor(false);
			}
		}

        // This function filters the keys entered into the field and applies the value on Return
		private void txtSchritteProUmdrehung_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Filters the key before the Return check, so Return still reaches the Leave handler
			// below.
			KeyboardUtils.IgnoriereAusserZahl(e,false);

			if (e.KeyCode == Keys.Return)
			{
				// Return applies the value at once through the same path as leaving the field, so
				// AchsFaktorC and its label are updated without moving focus.
				this.txtSchritteProUmdrehung_Leave(sender, e);
			}
		}

		//This function updates the value of the step motor gain factor for the C axis, on field content modification
		private void txtSchritteProUmdrehung_Leave(object sender, System.EventArgs e)
		{
			// A text that is no whole number (or empty) gets the stored value back.
			int schritte;
			if (!int.TryParse(this.txtSchritteProUmdrehung.Text, out schritte))
			{
				this.txtSchritteProUmdrehung.Text = DAT.A.SchritteProUmdrehungCAchsenMotor.ToString();
				return;
			}
			DAT.A.SchritteProUmdrehungCAchsenMotor = schritte;
			// Degrees of C-axis travel per motor step: 360 times the spindel ratio over steps per
			// revolution times the motor ratio. Example: spindel 1, 200 steps, motor 90 gives 360
			// / 18000 = 0.02 degrees per step. CAxisSpindel and CAxisMotor are doubles, so the
			// division is floating point.
			DAT.A.AchsFaktorC = ((360 * DAT.A.CAxisSpindel) / (DAT.A.SchritteProUmdrehungCAchsenMotor * DAT.A.CAxisMotor));

            this.lblWegProSchritt.Text = DAT.A.AchsFaktorC.ToString(CultureInfo.InvariantCulture);
		}

        // This function filters the keys entered into the field and applies the value on Return
		private void txtMotorC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
			if (e.KeyCode == Keys.Return)
			{
				this.txtMotorC_Leave(sender, e);
			}
		}

		//This function updates the value of the step motor gain factor for the C axis, on field content modification
		private void txtMotorC_Leave(object sender, System.EventArgs e)
		{
			DAT.A.CAxisMotor = myStrUtls.StringToDouble(this.txtMotorC.Text);
			// Same formula as in txtSchritteProUmdrehung_Leave; all three C-axis handlers must
			// stay in step, because each recomputes AchsFaktorC from the stored values rather than
			// from the text fields.
			DAT.A.AchsFaktorC = ((360 * DAT.A.CAxisSpindel) / (DAT.A.SchritteProUmdrehungCAchsenMotor * DAT.A.CAxisMotor));
			
            this.lblWegProSchritt.Text = DAT.A.AchsFaktorC.ToString(CultureInfo.InvariantCulture);
		}

        // This function filters the keys entered into the field and applies the value on Return
		private void txtSpindelC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
			if (e.KeyCode == Keys.Return)
			{
				this.txtSpindelC_Leave(sender, e);
			}
		}

		//This function updates the value of the step motor gain factor for the C axis, on field content modification
		private void txtSpindelC_Leave(object sender, System.EventArgs e)
		{
			DAT.A.CAxisSpindel = myStrUtls.StringToDouble(this.txtSpindelC.Text);
			// Recomputed with the newly stored CAxisSpindel and the previously stored step count
			// and motor ratio.
			DAT.A.AchsFaktorC = ((360 * DAT.A.CAxisSpindel) / (DAT.A.SchritteProUmdrehungCAchsenMotor * DAT.A.CAxisMotor));
			
            this.lblWegProSchritt.Text = DAT.A.AchsFaktorC.ToString(CultureInfo.InvariantCulture);
		}

        // This function filters the keys entered into the field and applies the value on Return
		private void txtSchritteProUmdrehungU_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
			if (e.KeyCode == Keys.Return)
			{
				this.txtSchritteProUmdrehungU_Leave(sender, e);
			}
		}

		//This function updates the value of the step motor gain factor for the U axis, on field content modification
		private void txtSchritteProUmdrehungU_Leave(object sender, System.EventArgs e)
		{
			int schritte;
			if (!int.TryParse(this.txtSchritteProUmdrehungU.Text, out schritte))
			{
				this.txtSchritteProUmdrehungU.Text = DAT.A.SchritteProUmdrehungUAchsenMotor.ToString();
				return;
			}
			DAT.A.SchritteProUmdrehungUAchsenMotor = schritte;
			// Degrees of U-axis travel per motor step, same formula as for the C axis: 360 *
			// UAxisSpindel / (steps per revolution * UAxisMotor). Example: spindel 2, 400 steps,
			// motor 36 gives 720 / 14400 = 0.05.
			DAT.A.AchsFaktorU = ((360 *DAT.A.UAxisSpindel) / (DAT.A.SchritteProUmdrehungUAchsenMotor * DAT.A.UAxisMotor));
			
			this.txtWegProSchrittU.Text = DAT.A.AchsFaktorU.ToString(CultureInfo.InvariantCulture);
		}

        // This function filters the keys entered into the field and applies the value on Return
		private void txtMotorU_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
			if (e.KeyCode == Keys.Return)
			{
				this.txtMotorU_Leave(sender, e);
			}
		}

		//This function updates the value of the step motor gain factor for the U axis, on field content modification
		private void txtMotorU_Leave(object sender, System.EventArgs e)
		{
			DAT.A.UAxisMotor = myStrUtls.StringToDouble(this.txtMotorU.Text);
			// Same U-axis formula as in txtSchritteProUmdrehungU_Leave; keep the three U-axis
			// handlers identical.
			DAT.A.AchsFaktorU = ((360 *DAT.A.UAxisSpindel) / (DAT.A.SchritteProUmdrehungUAchsenMotor * DAT.A.UAxisMotor));

			this.txtWegProSchrittU.Text = DAT.A.AchsFaktorU.ToString(CultureInfo.InvariantCulture);
		}

        // This function filters the keys entered into the field and applies the value on Return
		private void txtSpindelU_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);
			if (e.KeyCode == Keys.Return)
			{
				this.txtSpindelU_Leave(sender, e);
			}
		}

		//This function updates the value of the step motor gain factor for the U axis, on field content modification
		private void txtSpindelU_Leave(object sender, System.EventArgs e)
		{
			DAT.A.UAxisSpindel = myStrUtls.StringToDouble(this.txtSpindelU.Text);
			// Recomputed with the newly stored UAxisSpindel and the stored step count and motor
			// ratio.
			DAT.A.AchsFaktorU = ((360 * DAT.A.UAxisSpindel) / (DAT.A.SchritteProUmdrehungUAchsenMotor * DAT.A.UAxisMotor));
			
            this.txtWegProSchrittU.Text = DAT.A.AchsFaktorU.ToString(CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
