using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DAT;
using STRUDAT;
using DEV_UTILS;
using KOSY_MOVE;
using MISC;
using INI_FILE_HANDLING;
using KOSY_UTILS;
using OUTM;
using INTERPRETER;
using MWBridge;
using OpenGLSharp;
using AForge.Video;
using AForge.Video.DirectShow;
using MAGL;

namespace nccad
{
	public partial class frmHandsteuerung : System.Windows.Forms.Form
	{

		private void frmHandsteuerung_Load(System.Object sender, System.EventArgs e)
		{
			// Any of the three modes keeps the form out of the taskbar; stealth mode also hides
			// it.
			if (A.CustSet.TouchScreenMode > 0 | A.CustSet.StealthMode | A.WeberAuto)
			{
				ShowInTaskbar = false;
				if (A.CustSet.StealthMode)
					this.Hide();
			}
			btnLookAhead.Visible = A.DevFlagLookAhead;
			btnTest.Visible = A.Develop;
			DAT.A.M10000STATUS StatusWizard = default(DAT.A.M10000STATUS); //NC-Eingabehilfe ausblenden. Nötig nach Hintergrundkompillation
			StatusWizard.AppearanceMode = 0;
			StatusWizard.CloseWindow = false;
			StatusWizard.ContentMode = 1;
			StatusWizard.ParamNumber = 0;
			ShowAndHideNCwizard(StatusWizard);
			SetControlColors(this, System.Drawing.SystemColors.Control);
			SetSpecialControlColors();
			// After the Parent change, the button locations count from the top-left of the new
			// container, not from their design-time parent.
			btnAntastXMinus.Parent = pboFraesen;
			btnAntastYMinus.Parent = pboFraesen;
			btnAntastZMinus.Parent = pboFraesen;
			btnAntastXPlus.Parent = pboFraesen;
			btnAntastYPlus.Parent = pboFraesen;
			btnAUSGABEXPlus.Parent = pboFraesen;
			btnAUSGABEYPlus.Parent = pboFraesen;
			btnAUSGABEZPlus.Parent = pboFraesen;
			btnAUSGABEXMinus.Parent = pboFraesen;
			btnAUSGABEYMinus.Parent = pboFraesen;
			btnAUSGABEZMinus.Parent = pboFraesen;
			btnAUSGABEXPlusDrehen.Parent = gboDrehen;
			btnAUSGABEZPlusDrehen.Parent = gboDrehen;
			btnAUSGABEXMinusDrehen.Parent = gboDrehen;
			btnAUSGABEZMinusDrehen.Parent = gboDrehen;
			// The three output group boxes share the same spot (5, 50) in gbxAusgabe and overlap,
			// so visibility alone decides which one is seen.
			int Y = 50;
			int X = 5;
			gbxRelais.Parent = gbxAusgabe;
			gbxDoutRelais.Parent = gbxAusgabe;
			gbxDoutAchsen.Parent = gbxAusgabe;
			gbxRelais.Location = new System.Drawing.Point(X, Y);
			gbxDoutRelais.Location = new System.Drawing.Point(X, Y);
			gbxDoutAchsen.Location = new System.Drawing.Point(X, Y);
			// A radio button is selected before ZeigeAusgabe runs, so it has a current selection
			// to work from.
			rbtnRelais.Checked = true;
			ZeigeAusgabe();
			if (A.IsDrehBank)
				CBO_Handrad.Parent = gbxAUSGABEHandbedDrehen;
			else
				CBO_Handrad.Parent = gbxAUSGABEAutomation;
			// ChangedByControl is raised around the assignment so code that tests it treats this
			// uncheck as programmatic, not as a user click.
			ChangedByControl = true;
			CBO_Handrad.Checked = false;
			ChangedByControl = false;
			// ManualStepWidth indices 4 to 1 map from very short to long; index 0 is not shown.
			// InvariantCulture keeps a dot separator on every locale, e.g. 0.05 gives "0.05 mm",
			// and the long step uses one decimal, 10 giving "10.0".
			ToolTip.SetToolTip(RBU_SchrittWeite_sehrkurz, (DAT.A.ManualStepWidth[4]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + " mm");
			ToolTip.SetToolTip(RBU_SchrittWeite_kurz, (DAT.A.ManualStepWidth[3]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + " mm");
			ToolTip.SetToolTip(RBU_SchrittWeite_mittel, (DAT.A.ManualStepWidth[2]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + " mm");
			ToolTip.SetToolTip(RBU_SchrittWeite_lang, (DAT.A.ManualStepWidth[1]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + " mm");
			RBU_SchrittWeite_sehrkurz.Text = (DAT.A.ManualStepWidth[4]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
			RBU_SchrittWeite_kurz.Text = (DAT.A.ManualStepWidth[3]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
			RBU_SchrittWeite_mittel.Text = (DAT.A.ManualStepWidth[2]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
			RBU_SchrittWeite_lang.Text = (DAT.A.ManualStepWidth[1]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
			// UpdateDisplay runs whenever the interpreter raises NumberChanged.
			frmMaster.myNcDI.NumberChanged += new NcDatenInterpreter.NumberChangedHandler(UpdateDisplay);
			// The form is placed 610 px left of the desktop width, e.g. 1920 gives x = 1310,
			// applied when the desktop location is set further down.
			HSFPosWidth = DesktopWidth - 610;
			A.Service = true;
			SetzeTexte();
			// Shown coordinate is actual position minus (reference plus temporary offset), e.g.
			// PosIstX 120, PosRefX 100, TempPosRefX 5 gives 15.
			lblKoordWert0.Text = StringUtils.DoubleInString((DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX)));
			lblKoordWert1.Text = StringUtils.DoubleInString((DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY)));
			// Z is sign-inverted against the other axes: PosRefZ 50, TempPosRefZ 0, PosIstZ 30
			// gives 20.
			lblKoordWert2.Text = StringUtils.DoubleInString((DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ));
			lblKoordWert3.Text = StringUtils.DoubleInString((DAT.A.PosIstU - (DAT.A.PosRefU + DAT.A.TempPosRefU)));
			lblKoordWert4.Text = "-.---";
			lblKoordWert5.Text = "-.---";
			SetzeKoordinatenSichtbar_var();
			// intAktRefPunkt must be a valid index into RefListe, or this throws before the form
			// is shown.
			DAT.A.AnzWNP = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
			DAT.A.AnzWNPNr = DAT.A.intAktRefPunkt.ToString();
			if (DAT.A.MassMerk == 0)
				DAT.A.AnzBezugsModus = Sprache_nccad.TexteNccad.GetText(3754);
			else
				DAT.A.AnzBezugsModus = Sprache_nccad.TexteNccad.GetText(3756);
			DAT.A.AnzWerkzeugNummer = "T0";
			DAT.A.AnzVorschub = DAT.A.LowSpeed.ToString();
			DAT.A.AnzDrehzahl = "0";
			// Real feed is LowSpeed divided by ten, e.g. LowSpeed 300 shows "30".
			DAT.A.AnzVorschubReal = (DAT.A.LowSpeed / 10d).ToString();
			DAT.A.AnzZeit = "00:00:00";
			DAT.A.AnzSpannung = "0";
			DAT.A.AnzSpannungK = "0";
			DAT.A.AnzSpindlePos = "---.--";
			DAT.A.AnzSpindleRPM = "0";
			DAT.A.AnzSpindleOn = false;
			DAT.A.AnzSpindleDirCW = true;
			lblG24zaehler.Visible = true;
			lblG24zaehler.Text = DAT.A.aktLoop.ToString() + "/" + DAT.A.AnzLoops.ToString();
			lblProgrammZeileAnzeige.Text = "--- / ---";
			lblWNPBezeichnung.Text = DAT.A.AnzWNP;
			lblWNPNummer.Text = DAT.A.AnzWNPNr;
			lblBezModusAktiv.Text = DAT.A.AnzBezugsModus;
			lblFaktiv.Text = DAT.A.AnzVorschub;
			lblVorschubAktiv.Text = DAT.A.AnzVorschubReal;
			lblZeitAktiv.Text = DAT.A.AnzZeit;
			TBO_Voltage0.Text = DAT.A.AnzSpannung;
			TBO_Voltage1.Text = DAT.A.AnzSpannungK;
			TBO_SpindlePos.Text = DAT.A.AnzSpindlePos;
			TBO_SpindleRPM.Text = DAT.A.AnzSpindleRPM;
			cboAUSGABECAchse.Checked = DAT.A.AnzSpindleOn;
			rbtnAUSGABECAchseRight.Checked = true;
			if (! DAT.A.DokuMode)
			{
				// Outside documentation mode, the Service value set above is replaced by Develop
				// or EwigUpdate.
				DAT.A.Service = DAT.A.Develop || DAT.A.EwigUpdate;
				MISC.MiscUtils.AbgleichAchsfaktoren();
				myKU.ClearKeys();
				frmMaster.myHSF.LoadKosyDefaults();
				frmMaster.myHSF.ShowSpeed();
			}
			// Turns the Windows screen saver off while manual control is open.
			SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 0, 0, 0);
			DAT.A.ManualStepMode = 0;
			RBU_SchrittWeite_stetig.Checked = true;
			// Copies entries 0 to 7, so all three label arrays and all three text arrays need at
			// least eight entries.
			int n = 0;
			while (!(n > 7))
			{
				arrLblRelais[n].Text = DAT.A.RelaisText[n];
				arrLblDOutRelais[n].Text = DAT.A.DOutRelaisText[n];
				arrLblDoutAchsen[n].Text = DAT.A.DOutAxisText[n];
				n += 1;
			}
			lblSpannung1Bez.Text = DAT.A.SpannungU1Text;
			lblSpannung2Bez.Text = DAT.A.SpannungU1kText;
			if (DAT.A.ServoCAxisActivated != 0 && DAT.A.CodeCAchse_ServoCAchse == 0 && !DAT.A.IsDrehBank)
				btnStromlosHPCAchse.Visible = true;
			else
				btnStromlosHPCAchse.Visible = false;
			if (A.CheckHandrad)
			{
				CBO_Handrad.Visible = true;
			}
			else
			{
				CBO_Handrad.Visible = false;
			}
			gbxAusgabeHeizung1.Visible = false;
			gbxExtruder.Visible = false;
			gbxAUSGABECAchse.Visible = true;
			gbxWzWechsel.Visible = true;
			// IndexBAE values without a case keep the defaults set just above: C-axis box and tool
			// change box visible, heater and extruder hidden.
			switch (A.IndexBAE)
			{
				case  0:
				case  1:
					if (A.IndexBAE == 0)
						gbxAUSGABECAchse.Text = "BAE " + Sprache_nccad.TexteNccad.GetText(5050);
					else
						gbxAUSGABECAchse.Text = "BAE " + Sprache_nccad.TexteNccad.GetText(8898);
					cboAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5051);
					rbtnAUSGABECAchseRight.Text = Sprache_nccad.TexteNccad.GetText(3973);
					rbtnAUSGABECAchseLeft.Text = Sprache_nccad.TexteNccad.GetText(3972);
					LAB_Position.Text = Sprache_nccad.TexteNccad.GetText(5049);
					TBO_SpindlePos.Text = "---.--";
					LAB_PosUnit.Text = "[ ° ]";
					LAB_Drehzahl.Text = Sprache_nccad.TexteNccad.GetText(5046);
					TBO_SpindleRPM.Text = "0";
					LAB_DrehzahlUnit.Text = Sprache_nccad.TexteNccad.GetText(8273);
					gbxAUSGABECAchse.Visible = true;
					cboAUSGABECAchse.Visible = true;
					rbtnAUSGABECAchseRight.Visible = true;
					rbtnAUSGABECAchseLeft.Visible = true;
					LAB_Position.Visible = true;
					TBO_SpindlePos.Visible = true;
					LAB_PosUnit.Visible = true;
					LAB_Drehzahl.Visible = true;
					TBO_SpindleRPM.Visible = true;
					LAB_DrehzahlUnit.Visible = true;
					break;
				case  2:
					if (A.IsDrehBank)
					{
						gbxAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5353);
					}
					else
					{
						if (A.OEMmajNccad == 1)
						{
							gbxAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText("Talvalor");
						}
						else
						{
							gbxAUSGABECAchse.Text = "BAE " + Sprache_nccad.TexteNccad.GetText("WH470");
						}
					}
					cboAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5051);
					rbtnAUSGABECAchseRight.Text = Sprache_nccad.TexteNccad.GetText(3973);
					rbtnAUSGABECAchseLeft.Text = Sprache_nccad.TexteNccad.GetText(3972);
					LAB_Position.Text = Sprache_nccad.TexteNccad.GetText(5049);
					TBO_SpindlePos.Text = "---.--";
					LAB_PosUnit.Text = "[ ° ]";
					LAB_Drehzahl.Text = Sprache_nccad.TexteNccad.GetText(5046);
					TBO_SpindleRPM.Text = "0";
					LAB_DrehzahlUnit.Text = Sprache_nccad.TexteNccad.GetText(8273);
					gbxAUSGABECAchse.Visible = true;
					cboAUSGABECAchse.Visible = true;
					rbtnAUSGABECAchseRight.Visible = false;
					rbtnAUSGABECAchseLeft.Visible = false;
					LAB_Position.Visible = false;
					TBO_SpindlePos.Visible = false;
					LAB_PosUnit.Visible = false;
					LAB_Drehzahl.Visible = false;
					TBO_SpindleRPM.Visible = false;
					LAB_DrehzahlUnit.Visible = false;
					break;
				case  4:
					gbxAUSGABECAchse.Text = "BAE " + Sprache_nccad.TexteNccad.GetText(5325);
					cboAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5051);
					gbxAUSGABECAchse.Visible = true;
					cboAUSGABECAchse.Visible = true;
					rbtnAUSGABECAchseRight.Visible = false;
					rbtnAUSGABECAchseLeft.Visible = false;
					LAB_Position.Visible = false;
					TBO_SpindlePos.Visible = false;
					LAB_PosUnit.Visible = false;
					LAB_Drehzahl.Visible = true;
					TBO_SpindleRPM.Visible = true;
					LAB_DrehzahlUnit.Visible = true;
					LAB_Drehzahl.Text = Sprache_nccad.TexteNccad.GetText(5046);
					TBO_SpindleRPM.Text = "0";
					LAB_DrehzahlUnit.Text = Sprache_nccad.TexteNccad.GetText(8273);
					break;
				case  5:
					gbxAUSGABECAchse.Text = "BAE " + Sprache_nccad.TexteNccad.GetText(4780);
					cboAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5051);
					gbxAUSGABECAchse.Visible = true;
					cboAUSGABECAchse.Visible = true;
					rbtnAUSGABECAchseRight.Visible = false;
					rbtnAUSGABECAchseLeft.Visible = false;
					LAB_Position.Visible = false;
					TBO_SpindlePos.Visible = false;
					LAB_PosUnit.Visible = false;
					LAB_Drehzahl.Visible = true;
					TBO_SpindleRPM.Visible = true;
					LAB_DrehzahlUnit.Visible = true;
					LAB_Drehzahl.Text = Sprache_nccad.TexteNccad.GetText(5046);
					TBO_SpindleRPM.Text = "0";
					LAB_DrehzahlUnit.Text = Sprache_nccad.TexteNccad.GetText(8273);
					break;
				case  7:
				case  12:
					gbxAusgabeHeizung1.Visible = false;
					gbxAUSGABECAchse.Visible = true;
					gbxExtruder.Visible = true;
					gbxWzWechsel.Visible = false;
					gbxAUSGABECAchse.Text = "Netz-Relais";
					cboAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5051);
					rbtnAUSGABECAchseRight.Text = Sprache_nccad.TexteNccad.GetText(3973);
					rbtnAUSGABECAchseLeft.Text = Sprache_nccad.TexteNccad.GetText(3972);
					LAB_Position.Text = Sprache_nccad.TexteNccad.GetText(5049);
					TBO_SpindlePos.Text = "---.--";
					LAB_PosUnit.Text = "[ ° ]";
					LAB_Drehzahl.Text = Sprache_nccad.TexteNccad.GetText(5046);
					TBO_SpindleRPM.Text = "0";
					LAB_DrehzahlUnit.Text = Sprache_nccad.TexteNccad.GetText(8273);
					gbxAUSGABECAchse.Visible = true;
					cboAUSGABECAchse.Visible = true;
					rbtnAUSGABECAchseRight.Visible = false;
					rbtnAUSGABECAchseLeft.Visible = false;
					LAB_Position.Visible = false;
					TBO_SpindlePos.Visible = false;
					LAB_PosUnit.Visible = false;
					LAB_Drehzahl.Visible = false;
					TBO_SpindleRPM.Visible = false;
					LAB_DrehzahlUnit.Visible = false;
					break;
				case  8:
					gbxAUSGABECAchse.Visible = false;
					break;
				case  9:
					// The probing box takes over the tool change box's parent and position; start
					// is enabled only once the rectangle probing parameters are verified.
					gbxAbtasten.Parent = gbxWzWechsel.Parent;
					gbxAbtasten.Location = gbxWzWechsel.Location;
					gbxAUSGABECAchse.Visible = false;
					gbxWzWechsel.Visible = false;
					gbxAbtasten.Visible = true;
					btnAbtastStart.Enabled = A.AbtastRechteck.AbtastParameterVerifiziert;
					break;
			    case 10:
					gbxAUSGABECAchse.Text = "BLDC-Motor";
					cboAUSGABECAchse.Text = Sprache_nccad.TexteNccad.GetText(5051);
					gbxAUSGABECAchse.Visible = true;
					cboAUSGABECAchse.Visible = true;
					rbtnAUSGABECAchseRight.Visible = false;
					rbtnAUSGABECAchseLeft.Visible = false;
					LAB_Position.Visible = false;
					TBO_SpindlePos.Visible = false;
					LAB_PosUnit.Visible = false;
					LAB_Drehzahl.Visible = true;
					TBO_SpindleRPM.Visible = true;
					LAB_DrehzahlUnit.Visible = true;
					LAB_Drehzahl.Text = Sprache_nccad.TexteNccad.GetText(5046);
					TBO_SpindleRPM.Text = "0";
					LAB_DrehzahlUnit.Text = Sprache_nccad.TexteNccad.GetText(8273);
					break;
			}
			if (A.NC_Daten_Zaehler > 0)
			{
				btnAUSGABE_Start.Visible = true;
				// The progress bar runs from 0 to the number of NC records.
				prbProgramm.Minimum = 0;
				prbProgramm.Maximum = A.NC_Daten_Zaehler;
			}
			else if (A.BatchActive)
			{
				btnAUSGABE_Start.Visible = true;
			}
			else
			{
				btnAUSGABE_Start.Visible = false;
			}
			//bei Drehbank WzL bei Wz-Wechsel anzeigen
			if (A.IsDrehBank)
			{
				// On a lathe the tool measure button needs tool change or a tool correction mode,
				// and measure mode 1.
				if ((A.CheckWzKorrErw_aktiv || A.CheckWzWechsel || A.CheckWzKorrEinf_aktiv) & A.ToolMeasureMode == 1)
					btnToolMeasure.Visible = true;
				else
					btnToolMeasure.Visible = false;
			}
			else
			{
				btnToolMeasure.Visible = A.CheckWZL;
			}
			btnAUSGABETeach.Visible = false;
			
			if (A.CheckWzWechsel)
			{
				gbxWzWechsel.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_8");
				gbxWzWechsel.Enabled = true;
				lblWzV_WzWechselnAuf.Visible = true;
				lblWzV_WzSoll.Visible = true;
				btnFortsetzen.Enabled = false;
				btnFortsetzen.Visible = false;
				lblWzV_WzWechselnAuf.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_9");
				lblWzV_WzSoll.BackColor = lblWzV_WzAktivAnzeige2.BackColor;
				lblWzV_WzSoll.ForeColor = lblWzV_WzAktivAnzeige2.ForeColor;
			}
			else if (A.CheckWzKorrErw_aktiv || A.CheckWzKorrEinf_aktiv)
			{
				gbxWzWechsel.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_10");
				gbxWzWechsel.Enabled = true;
				btnFortsetzen.Visible = false;
				btnFortsetzen.Enabled = false;
				lblWzV_WzWechselnAuf.Visible = true;
				lblWzV_WzSoll.Visible = true;
				lblWzV_WzWechselnAuf.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_9");
				lblWzV_WzSoll.BackColor = lblWzV_WzAktivAnzeige2.BackColor;
				lblWzV_WzSoll.ForeColor = lblWzV_WzAktivAnzeige2.ForeColor;
			}
			else
			{
				gbxWzWechsel.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_11");
				gbxWzWechsel.Enabled = false;
				lblWzV_WzWechselnAuf.Visible = false;
				lblWzV_WzSoll.Visible = false;
				btnFortsetzen.Visible = false;
				lblWzV_WzSoll.BackColor = lblWzV_WzAktivAnzeige2.BackColor;
				lblWzV_WzSoll.ForeColor = lblWzV_WzAktivAnzeige2.ForeColor;
			}
			// Teach is offered only when the output tab is selected and the file's mode is 7 or 8;
			// otherwise it stays hidden from the line above.
			if (myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
			{
				if (A.File_Data[A.FileNr].Betriebsmode == 7 || A.File_Data[A.FileNr].Betriebsmode == 8)
					btnAUSGABETeach.Visible = true;
				else
					btnAUSGABETeach.Visible = false;
			}

			if (A.NC_Daten_Zaehler > 0)
			{
				// The progress window is shown and DoEvents lets it paint before
				// WzV_WzAbfolgeListeFuellen blocks the UI thread over records 1 to
				// NC_Daten_Zaehler; the marquee is stopped before Close.
				MISC.frmFortschrittsAnzeige myForm = new MISC.frmFortschrittsAnzeige(Sprache_nccad.TexteNccad.GetText("HHS130506_12"), Sprache_nccad.TexteNccad.GetText("HHS130506_13"), Sprache_nccad.TexteNccad.GetText("HHS130506_14"));
				myForm.Show();
				Application.DoEvents();
				myNcDI.WzV_WzAbfolgeListeFuellen(A.NC_Daten, 1, A.NC_Daten_Zaehler, ref ErrorCode);
				myForm.prbFortschritt.MarqueeAnimationSpeed = 0;
				myForm.Close();
			}
			// The tool sequence starts at entry 1 when tool change or tool correction is active,
			// otherwise -1 marks that no sequence is used; the current index always starts equal
			// to the start index.
			if (A.CheckWzWechsel)
			{
				A.WzV_WzAbfolgeIndexStart = 1;
			}
			else if ((A.CheckWzKorrErw_aktiv || A.CheckWzKorrEinf_aktiv) & !A.CheckWzWechsel)
			{
				A.WzV_WzAbfolgeIndexStart = 1;
			}
			else
			{
				A.WzV_WzAbfolgeIndexStart = -1;
			}
			A.WzV_WzAbfolgeIndexAktuell = A.WzV_WzAbfolgeIndexStart;
			lblWzV_WzVorherAnzeige.Text = "";
			lblWzV_WzAktivAnzeige2.Text = "";
			lblWzV_WzNachherAnzeige.Text = "";
			// The chained assignment sets both Visible and Enabled to false.
			btnFortsetzen.Enabled = btnFortsetzen.Visible = false;
			lblWzV_WzVorher.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_23");
			lblWzV_WzAktiv.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_24");
			lblWzV_WzNachher.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_25");
			btnFortsetzen.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_27");
			if (A.File_Data[A.FileNr].NEbene)
			{
				lblAktiveEbene.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_15");
				lblAktiveEbeneAnzeige.Text = "";
				// Planes 1 to 6 get a numbered name; any other value shows the fallback text.
				switch (A.File_Data[A.FileNr].ActivePlane)
				{
					case  1:
						lblAktiveEbeneAnzeige.Text = "(1) " + Sprache_nccad.TexteNccad.GetText("WH143");
						break;
					case  2:
						lblAktiveEbeneAnzeige.Text = "(2) " + Sprache_nccad.TexteNccad.GetText("WH144");
						break;
					case  3:
						lblAktiveEbeneAnzeige.Text = "(3) " + Sprache_nccad.TexteNccad.GetText("WH145");
						break;
					case  4:
						lblAktiveEbeneAnzeige.Text = "(4) " + Sprache_nccad.TexteNccad.GetText("WH146");
						break;
					case  5:
						lblAktiveEbeneAnzeige.Text = "(5) " + Sprache_nccad.TexteNccad.GetText("WH147");
						break;
					case  6:
						lblAktiveEbeneAnzeige.Text = "(6) " + Sprache_nccad.TexteNccad.GetText("WH148");
						break;
					default:
						lblAktiveEbeneAnzeige.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_16");
						break;
				}
				lblAktiveEbene.Visible = lblAktiveEbeneAnzeige.Visible = true;
			}
			else
			{
				// Without NEbene the labels always show plane 1, and their visibility is left
				// unchanged.
				lblAktiveEbene.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_15");
				lblAktiveEbeneAnzeige.Text = "(1) " + Sprache_nccad.TexteNccad.GetText("WH143");
			}
			if (A.IndexBAE == 7 || A.IndexBAE == 12)
			{
				// Heater 1 fields are filled only when this ControlProps bit is set; heater 2
				// additionally needs the second bit.
				if ((DAT.COMD.ControlProps & 131072u) == 131072u)
				{
					// ChangedInternally brackets the heater field updates for the same reason; it
					// must be reset on every path out of this block.
					A.ChangedInternally = true;
					tbxSollTemperatur1.Text = StringUtils.DoubleInString0(A.HzStatus1.HzSollTempNccad);
					cbxHeizungEinAus1.Checked = A.HzStatus1.HzIstEin;
					lblHzZuordnung1.Text = "Extruder 1";

					if ((DAT.COMD.ControlProps & 262144u) == 262144u)
					{
						// Heater 2 inputs are enabled only while that heater is active; HzOutMode
						// selects the heated bed label.
						cbxWarteAufHeizung2.Enabled = tbxSollTemperatur2.Enabled = cbxHeizungEinAus2.Enabled = A.HzStatus2.HzAktiv;
						if (A.HzStatus2.HzAktiv)
						{
							tbxSollTemperatur2.Text = StringUtils.DoubleInString0(A.HzStatus2.HzSollTempNccad);
							cbxHeizungEinAus2.Checked = A.HzStatus2.HzIstEin;
						}
						if (A.HzStatus2.HzOutMode)
							lblHzZuordnung2.Text = "Heizbett";
						else
							lblHzZuordnung2.Text = "Extruder 2";
					}
					A.ChangedInternally = false;
				}
			}
			SetDesktopLocation(HSFPosWidth, HSFPosHeightDefault);
			pnlHandsteuerung.Visible = true;
			// Mouse clipping is requested only when Service ended up false after the assignment
			// further up.
			if (! A.Service)
				MouseIsClipped = true;
			if ((A.CustSet.FeatureFlag & 0x1) == 0x1)
			{
				btnMakro.Visible = A.CustSet.ZeigeMakroTestButton;
			}
			DrehbankAnzeigen(A.IsDrehBank);
			COB_Direkteingabe.Focus();
			SetAndClipMouse();
			COB_Direkteingabe.Items.Clear();
			COB_Direkteingabe.Focus();
			btnLadeToolsDatei.Visible = A.Kundendienst;

			if (DAT.A.CheckRegeln && DAT.A.TMRaAngeschlossen)
			{
				// With the regulator connected, DevFlag bit 0 is set; holding Ctrl during load
				// also opens its window.
				A.CustSet.DevFlag |= 0x1;
				lblTMRaWert.Visible = lblTMRaWertIst.Visible = true;
				lblTMRaWert.Enabled = lblTMRaWertIst.Enabled = true;
				if ((A.GlobalFlag & A.keyCTRL) == A.keyCTRL) myTMRanalog.Show();
			}
			else if (DAT.A.CheckRegeln && !DAT.A.TMRaAngeschlossen)
			{
				// Regulation without a connected regulator shows the labels disabled and warns
				// once.
				lblTMRaWert.Visible = lblTMRaWertIst.Visible = true;
				lblTMRaWert.Enabled = lblTMRaWertIst.Enabled = false;
				lblTMRaWertIst.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_16");
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText("HHS130506_18"), Sprache_nccad.TexteNccad.GetText("HHS130506_17"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				lblTMRaWert.Visible = lblTMRaWertIst.Visible = false;
			}
			lblSchleife.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_21") + "\r\n(G24 N)";
			lblProgrammZeile.Text = Sprache_nccad.TexteNccad.GetText("HHS130506_22");
			if (! A.DokuMode)
				frmMaster.myHSF.NothaltError();
			if (DAT.A.CustomVersion == 17 || DAT.A.CustSet.FeststellBremseXYZ)
			{
				myOutCOM.SchalteFeststellbremsenZYX(false, ref ErrorCode);
			}
			if (DAT.A.MakroManager.ManualCtrlOpenActive)
			{
				if (DAT.A.MakroManager.ManualCtrlOpenLoaded)
				{
					// NothaltError above has set the stop flag (the first activation clears it), which
					// ends a run before its first record: cleared here, so the macro runs.
					DAT.A.StopFlag = false;
					// The whole macro runs, records 0 to Length - 1; a nonzero ErrorCode is
					// reported both in a box and through ShowError.
					frmMaster.myNcDI.NcDatenAusfuehren(A.ManualOpenMakroNcDaten, 0, (A.ManualOpenMakroNcDaten.Length - 1), false, true, false, out ErrorCode);
					if (ErrorCode != 0)
					{
						MessageBox.Show("Das ManualOpen-Makro wurde nicht korrekt ausgeführt!\r\nErrorCode :" + Convert.ToString(ErrorCode), "Basic-Makro nicht korrekt ausgeführt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						ShowError(ErrorCode);
					}
				}
				else
				{
					MessageBox.Show("Das ManualOpen-Makro wurde nicht geladen!", "Basic-Makro nicht geladen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			pnlMakrohelfer.Visible = DAT.A.CustomVersion == HSFPosHeightDefault;
			if (DAT.A.CustomVersion == 16)
			{
				frmWegmessService frm = new frmWegmessService();
				frm.Show();
			}
			// LAB_CNC0 needs both this ControlProps bit and SecurityMode 3.
			if ((DAT.COMD.ControlProps & 16384u) == 16384u && DAT.A.SecurityMode == 3)
				LAB_CNC0.Visible = true;
			else
				LAB_CNC0.Visible = false;
			if (A.IndexBAE == 8)
				ShowAndHideWebcam();
			if(DAT.A.WzL_teilAutomErmittlung)
				TE_WzLOpen();
			trbSpannung.Visible = false;
			myMoveKosy.WZLMessungSpeicher(DAT.A.ActiveTool,out ErrorCode);
			if (A.NC_Daten_Zaehler > 0)
				btnAUSGABE_Start.Visible = true;
			else if (A.BatchActive)
				btnAUSGABE_Start.Visible = true;
			else
				btnAUSGABE_Start.Visible = false;
			// Update paints the form synchronously here, so it is fully drawn before a customer
			// mode or an auto start takes over the UI thread.
			this.Update();
			// Customer mode 2 takes precedence; the master macro or start file is only
			// auto-started when that mode is not 2.
			if(A.CustomerMode == 2)
			{
				MacheCustomerMode(A.CustomerMode);

			}
			else if(A.ExecuteMasterMakro != 0 || A.CustSet.ExecuteStartFile != 0)
			{
				MakeAutoStart();
			}
		}
	}
}
