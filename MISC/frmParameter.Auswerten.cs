/*
 * Copies the machine settings entered in the parameter dialog into the shared settings object
 * DAT.A, field by field, and can also store them as the Init* baseline. Travel limits come first,
 * either from the fixed table types or from the custom-format boxes, because later step counts are
 * derived from them. Then come the ramp, feed, axis-scale, interface-address, end-switch, drive,
 * handwheel, safety, brake and per-axis (A, B, W, C, U, V) settings. A duplicate interface address
 * found among enabled selectors stops the method with false. With speichern set, the working
 * values are then mirrored into the Init* fields. Because DAT.A is written as each value is read,
 * an early return or a parse exception leaves the fields written before it already changed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using MISC;



namespace MISC
{
    public partial class frmParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false only when two enabled address selectors hold the same address; otherwise
        /// it returns true after every assignment has run. Integer text boxes go through
        /// System.Convert.ToInt32, so text that is not a whole number throws FormatException (or
        /// OverflowException when out of Int32 range) and ends the method mid-way. When speichern
        /// is false, only the working fields change and the Init* baseline is left as it was.
        /// </summary>
        public bool ParameterAuswerten(bool speichern)
        {
            string text = "";
            // ParallelXYZ is cleared here so that the three OR operations further down build the
            // mask from nothing. An unchecked parallel-operation box therefore always ends with
            // its bit off, whatever the mask held before.
            DAT.A.ParallelXYZ = 0;
            int error = 0;
            // This instance supplies the StringToDouble, StringToFloat, StringToSingle and
            // StringToInt32 conversions used below. The correction values near the end use the
            // static StringInDouble3 instead.
            KOSY_UTILS.StringUtils stringObj = new KOSY_UTILS.StringUtils();
            // Standard formats take the X/Y/Z travel limits from the selected table types. The
            // else branch reads them from the three custom-format text boxes and marks
            // SonderFormat as true.
            if (rbtnStandartformate.Checked)
            {
                DAT.A.SonderFormat = false;

                // Maps YTischTyp to a fixed pair of X and Y travel limits. For example, type 3
                // gives PosMaxX 470 and PosMaxY 670. Any value outside 0 to 10 falls to default,
                // which repeats the limits of type 1 (265 by 330).
                switch (DAT.A.YTischTyp)
                {
                    case 0:
                        DAT.A.PosMaxX = 108.0;
                        DAT.A.PosMaxY = 330.0;
                        break;

                    case 1:
                        DAT.A.PosMaxX = 265.0;
                        DAT.A.PosMaxY = 330.0;
                        break;

                    case 2:
                        DAT.A.PosMaxX = 320.0;
                        DAT.A.PosMaxY = 520.0;
                        break;

                    case 3:
                        DAT.A.PosMaxX = 470.0;
                        DAT.A.PosMaxY = 670.0;
                        break;

                    case 4:
                        DAT.A.PosMaxX = 620.0;
                        DAT.A.PosMaxY = 820.0;
                        break;

                    case 5:
                        DAT.A.PosMaxX = 880.0;
                        DAT.A.PosMaxY = 1280.0;
                        break;

                    case 6:
                        DAT.A.PosMaxX = 1320.0;
                        DAT.A.PosMaxY = 2160.0;
                        break;

                    case 7:
                        DAT.A.PosMaxX = 210.0;
                        DAT.A.PosMaxY = 230.0;
                        break;

                    case 8:
                        DAT.A.PosMaxX = 310.0;
                        DAT.A.PosMaxY = 255.0;
                        break;

                    case 9:
                        DAT.A.PosMaxX = 510.0;
                        DAT.A.PosMaxY = 330.0;
                        break;

                    case 10:
                        DAT.A.PosMaxX = 810.0;
                        DAT.A.PosMaxY = 330.0;
                        break;

                    default:
                        DAT.A.PosMaxX = 265.0;
                        DAT.A.PosMaxY = 330.0;
                        break;
                } // switch ytyp

                // ZTischTyp 1, 2 and 3 give Z limits of 92, 106 and 108. Every other value, 0
                // included, lands in default with 70.
                switch (DAT.A.ZTischTyp)
                {
                    case 1:
                        DAT.A.PosMaxZ = 92.0;
                        break;

                    case 2:
                        DAT.A.PosMaxZ = 106.0;
                        break;

                    case 3:
                        DAT.A.PosMaxZ = 108.0;
                        break;

                    default:
                        DAT.A.PosMaxZ = 70.0;
                        break;
                } // switch ztyp
            } // standard
            else
            {
                DAT.A.SonderFormat = true;
                // The custom limits are written straight into PosMaxX/Y/Z. The step counts
                // computed further down divide these values, so they must be set before that
                // point.
                DAT.A.PosMaxX = stringObj.StringToDouble(txtSonderformatX.Text);
                DAT.A.PosMaxY = stringObj.StringToDouble(txtSonderformatY.Text);
                DAT.A.PosMaxZ = stringObj.StringToDouble(txtSonderformatZ.Text);
            }
            // The port number is the selected list position plus one, so the first entry gives 1.
            // With nothing selected, SelectedIndex is -1 and the stored value is 0.
            DAT.A.intKosyCOM = cboAnschluss.SelectedIndex + 1;
            DAT.A.CheckUAchse = chkUmontiert.Checked;

            DAT.A.CheckWZL = cbxWzL.Checked;
            DAT.A.CheckRegeln = cbxTMR.Checked;
            DAT.A.CheckWzWechsel = cbxWzW.Checked;

            DAT.A.CheckWzKorrErw_aktiv = cbxWzKorrSpeicher.Checked;
            DAT.A.CheckWzKorrEinf_aktiv = cbxWzKorrSpeicherEinfach.Checked;


            DAT.A.UseSpooler = cbxSpooler.Checked;
            DAT.A.UseLookAhead = cbxLookAhead.Checked;
            // The start-spool size setting is read only when DevFlagStartSpoolSize is on. The
            // radio buttons map inversely: 25 % gives 3, 50 % gives 2, 75 % gives 1, and anything
            // else gives 0.
            if (DAT.A.DevFlagStartSpoolSize)
            {
                if (rbtn25percent.Checked) DAT.A.StartSpoolRamSizeNew = 3;
                else if (rbtn50percent.Checked) DAT.A.StartSpoolRamSizeNew = 2;
                else if (rbtn75percent.Checked) DAT.A.StartSpoolRamSizeNew = 1;
                else DAT.A.StartSpoolRamSizeNew = 0;
            }
            else
            {
                DAT.A.StartSpoolRamSizeNew = 0;    // 100% kein start Spooler nach Spooler Änderung
            }
            // LookAheadIsActive stores the flag as an integer. It is -1 when look-ahead is used
            // and 0 when it is not, the same on/off convention used for the C-axis activation
            // fields below.
            if (DAT.A.UseLookAhead) DAT.A.LookAheadIsActive = -1;
            else DAT.A.LookAheadIsActive = 0;
            // SelectedIndex is stored unchanged, so an empty selection gives -1.
            DAT.A.KosyRampe = cboRampeXYZ.SelectedIndex;
            // From here on, each System.Convert.ToInt32 call expects whole-number text. An empty
            // box or text such as "12.5" throws, and the fields already assigned above keep their
            // new values.
            DAT.A.KosyRampeStart = System.Convert.ToInt32(txtStartvorschub.Text);
            DAT.A.WarteZeitRampe = System.Convert.ToInt32(txtWartezeit.Text);
            DAT.A.BremsFaktor = System.Convert.ToInt32(txtAlleAchsen.Text);
            DAT.A.BremsXFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorXAchse.Text);
            DAT.A.BremsYFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorYAchse.Text);
            DAT.A.BremsZFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorZAchse.Text);
            DAT.A.BremsUFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorU.Text);
            DAT.A.BremsVFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorV.Text);
            DAT.A.VG01Max1Achs = System.Convert.ToInt32(txtEingriffVorschub1.Text);
            DAT.A.VG01Max2Achs = System.Convert.ToInt32(txtEingriffVorschub2.Text);
            DAT.A.VG01Max3Achs = System.Convert.ToInt32(txtEingriffVorschub3.Text);
            DAT.A.VG01Max4Achs = System.Convert.ToInt32(txtEingriffVorschub4.Text);
            DAT.A.VGKreisMax = System.Convert.ToInt32(txtEingriffVorschubKreis.Text);
            DAT.A.VG00Max1Achs = System.Convert.ToInt32(txtEilgangVorschub1.Text);
            DAT.A.VG00Max2Achs = System.Convert.ToInt32(txtEilgangVorschub2.Text);
            DAT.A.VG00Max3Achs = System.Convert.ToInt32(txtEilgangVorschub3.Text);
            DAT.A.VG00Max4Achs = System.Convert.ToInt32(txtEilgangVorschub4.Text);
            // The blanking window bounds are read as floats. The next block reorders them when
            // they were entered the wrong way round.
            DAT.A.Winkel45Min = stringObj.StringToFloat(txtWinkelAusblendungVon.Text);
            DAT.A.Winkel45Max = stringObj.StringToFloat(txtWinkelAusblendungBis.Text);
            float triangle45temp;

            // Swapping guarantees Winkel45Min <= Winkel45Max. For example, entries of 60 and 30
            // are stored as Min 30 and Max 60.
            if (DAT.A.Winkel45Max < DAT.A.Winkel45Min)
            {
                triangle45temp = DAT.A.Winkel45Min;
                DAT.A.Winkel45Min = DAT.A.Winkel45Max;
                DAT.A.Winkel45Max = triangle45temp;
            }

            DAT.A.Winkel45Faktor = System.Convert.ToInt32(txtWinkelAusblendungFaktor.Text);
            DAT.A.Winkel45VG = System.Convert.ToInt32(txtWinkelAusblendungStartvoschub.Text);
            // AchsFaktorX/Y/Z is the travel per motor step. The step limits that follow divide the
            // travel limits by it.
            DAT.A.AchsFaktorX = stringObj.StringToDouble(txtWegProSchrittX.Text);
            DAT.A.AchsFaktorY = stringObj.StringToDouble(txtWegProSchrittY.Text);
            DAT.A.AchsFaktorZ = stringObj.StringToDouble(txtWegProSchrittZ.Text);
            // Each maximum step count is the travel limit divided by the travel per step,
            // truncated to an int. For example, 265.0 / 0.01 gives 26500. This depends on PosMax
            // and AchsFaktor already having been set above.
            DAT.A.StepsMaxX = (int)(DAT.A.PosMaxX / DAT.A.AchsFaktorX);
            DAT.A.StepsMaxY = (int)(DAT.A.PosMaxY / DAT.A.AchsFaktorY);
            DAT.A.StepsMaxZ = (int)(DAT.A.PosMaxZ / DAT.A.AchsFaktorZ);
            // The backlash values are read with StringToSingle, unlike the axis factors, which use
            // StringToDouble.
            DAT.A.SpielSchritteX = stringObj.StringToSingle(txtSpielX.Text);
            DAT.A.SpielSchritteY = stringObj.StringToSingle(txtSpielY.Text);
            DAT.A.SpielSchritteZ = stringObj.StringToSingle(txtSpielZ.Text);
            DAT.A.UseVGZActive = Check_UseVGZActive.Checked;
            // The cursor-mode correction factors are parsed by the StringUtils helper rather than
            // by System.Convert.
            DAT.A.KorrFaktorCursorBetriebX = stringObj.StringToInt32(tbxKorrFaktorX.Text);
            DAT.A.KorrFaktorCursorBetriebY = stringObj.StringToInt32(tbxKorrFaktorY.Text);
            DAT.A.KorrFaktorCursorBetriebZ = stringObj.StringToInt32(tbxKorrFaktorZ.Text);
            // The parallel-operation bits are X = 0x01, Y = 0x02 and Z = 0x04. With X and Z
            // checked, ParallelXYZ ends as 0x05.
            if (chkXAchseParallelBetrieb.Checked) DAT.A.ParallelXYZ |= 0x01;
            if (chkYAchseParallelBetrieb.Checked) DAT.A.ParallelXYZ |= 0x02;
            if (chkZAchseParallelBetrieb.Checked) DAT.A.ParallelXYZ |= 0x04;
            // Thirteen addresses, indices 0 to 12, are taken from the text of the cboAdresse
            // selectors. Each must be integer text or System.Convert.ToInt32 throws.
            int index = 0;
            while (index <= 12)
            {
                DAT.A.Adresse[index] = System.Convert.ToInt32(cboAdresse[index].Text);
                index = index + 1;
            }
            index = 0;
            // Compares every ordered pair of distinct addresses. A match counts only when both
            // selectors are Enabled, so disabled selectors may share a value. The first match
            // found, scanning the outer index upward, shows language text 5449, focuses the second
            // selector and returns false. For example, if entries 2 and 5 clash, the pass with
            // index 2 reaches index2 5 first, so cboAdresse[5] gets focus. Everything assigned
            // before this point stays in DAT.A.
            while (index <= 12)
            {
                int index2 = 0;
                while (index2 <= 12)
                {
                    if (index != index2)
                    {
                        if (DAT.A.Adresse[index] == DAT.A.Adresse[index2])
                        {
                            if ((cboAdresse[index].Enabled) && (cboAdresse[index2].Enabled))
                            {
                                text = Sprache_nccad.TexteNccad.GetText(5449);
                                System.Windows.Forms.MessageBox.Show(text);
                                cboAdresse[index2].Focus();
                                error = 1;
                                return false;
                            }
                        }
                    }
                    if (error == 1) break;
                    index2 = index2 + 1;
                }
                if (error == 1) break;
                index = index + 1;
            }
            // The parallel addresses for X, Y and Z are entries 8, 9 and 10 of the address table.
            // They are only reached once the duplicate check has passed.
            DAT.A.ParallelAddX = DAT.A.Adresse[8];
            DAT.A.ParallelAddY = DAT.A.Adresse[9];
            DAT.A.ParallelAddZ = DAT.A.Adresse[10];

            // The standard assignment option gives Belegungsart 0; the other option gives 1.
            if (rbtnStandardbelegung.Checked) DAT.A.Belegungsart = 0;
            else DAT.A.Belegungsart = 1;
            // The stored standard type is the list position plus an offset that depends on
            // OEMmajNccad: +0 for 9, +2 for 2 and +3 for 1. For any other OEMmajNccad value,
            // StandardTyp keeps its previous value.
            if (DAT.A.OEMmajNccad == 9) DAT.A.StandardTyp = cboStandard.SelectedIndex;
            else if (DAT.A.OEMmajNccad == 2) DAT.A.StandardTyp = cboStandard.SelectedIndex + 2;
            else if (DAT.A.OEMmajNccad == 1) DAT.A.StandardTyp = cboStandard.SelectedIndex + 3;
            // For every axis, the Oeffner radio button gives end-switch type 0 and the other
            // choice gives 1.
            if (rbtnOeffnerX.Checked) DAT.A.EndschalterTypX = 0;
            else DAT.A.EndschalterTypX = 1;
            if (rbtnOeffnerY.Checked) DAT.A.EndschalterTypY = 0;
            else DAT.A.EndschalterTypY = 1;
            if (rbtnOeffnerZ.Checked) DAT.A.EndschalterTypZ = 0;
            else DAT.A.EndschalterTypZ = 1;
            DAT.A.MaxLoesewegX = System.Convert.ToInt32(txtLoesewegX.Text);
            DAT.A.MaxLoesewegY = System.Convert.ToInt32(txtLoesewegY.Text);
            DAT.A.MaxLoesewegZ = System.Convert.ToInt32(txtLoesewegZ.Text);
            DAT.A.SicherheitsabstandX = System.Convert.ToInt32(txtSicherheitsabstandX.Text);
            DAT.A.SicherheitsabstandY = System.Convert.ToInt32(txtSicherheitsabstandY.Text);
            DAT.A.SicherheitsabstandZ = System.Convert.ToInt32(txtSicherheitsabstandZ.Text);
            // Masking with 0xff drops any bits above the low byte. The following lines then set or
            // clear one bit per axis: X 0x01, Y 0x02, Z 0x04, U 0x08. For example, 0x1FF with X
            // unchecked becomes 0xFF and then 0xFE. Bits not handled here keep their value from
            // the low byte.
            DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xff;
            if (rbtnXplus.Checked) DAT.A.EndSwitchDir = DAT.A.EndSwitchDir | 0x01;
            else DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xfe;
            if (rbtnYplus.Checked) DAT.A.EndSwitchDir = DAT.A.EndSwitchDir | 0x02;
            else DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xfd;
            if (rbtnZplus.Checked) DAT.A.EndSwitchDir = DAT.A.EndSwitchDir | 0x04;
            else DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xFB;
            if (rbtnUplus.Checked) DAT.A.EndSwitchDir = DAT.A.EndSwitchDir | 0x08;
            else DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xF7;

            // Unlike the other decimal fields, this one is parsed with double.Parse and the
            // invariant culture. It therefore expects a point as the decimal separator, and an
            // unparsable entry throws FormatException. A negative result is clamped to 0.
            DAT.A.AntastWeg = double.Parse(tbxAntastweg.Text, CultureInfo.InvariantCulture);
            if (DAT.A.AntastWeg < 0) DAT.A.AntastWeg = 0;
            // For every axis, the Intern radio button gives EndstufeTyp 0 and the other choice
            // gives 1.
            if (rbtnXIntern.Checked) DAT.A.EndstufeTypX = 0;
            else DAT.A.EndstufeTypX = 1;
            if (rbtnYIntern.Checked) DAT.A.EndstufeTypY = 0;
            else DAT.A.EndstufeTypY = 1;
            if (rbtnZIntern.Checked) DAT.A.EndstufeTypZ = 0;
            else DAT.A.EndstufeTypZ = 1;
            DAT.A.MinimaleImpulslaengeX = System.Convert.ToInt32(txtImpulslaengeX.Text);
            DAT.A.MinimaleImpulslaengeY = System.Convert.ToInt32(txtImpulslaengeY.Text);
            DAT.A.MinimaleImpulslaengeZ = System.Convert.ToInt32(txtImpulslaengeZ.Text);

            // The motor-type radio buttons map to VRefBetriebValue: the 15 button gives 1, the 20
            // button gives 2, and neither gives 0. The same mapping is repeated for the A, B, W,
            // C, U and V axes below.
            if (rbtnSmotTypX15.Checked) DAT.A.VRefBetriebValueX = 1;
            else if (rbtnSmotTypX20.Checked) DAT.A.VRefBetriebValueX = 2;
            else DAT.A.VRefBetriebValueX = 0;
            if (rbtnSmotTypY15.Checked) DAT.A.VRefBetriebValueY = 1;
            else if (rbtnSmotTypY20.Checked) DAT.A.VRefBetriebValueY = 2;
            else DAT.A.VRefBetriebValueY = 0;
            if (rbtnSmotTypZ15.Checked) DAT.A.VRefBetriebValueZ = 1;
            else if (rbtnSmotTypZ20.Checked) DAT.A.VRefBetriebValueZ = 2;
            else DAT.A.VRefBetriebValueZ = 0;
            DAT.A.OverrideAktiviert = chkOverrideAchsenF.Checked;

            DAT.A.OverridePwmAktiviert = chkOverrideSpannung.Checked;
            // Math.Abs keeps the stored percentage non-negative, so "-30" is stored as 30.
            DAT.A.OverridePwmProzent = Math.Abs(System.Convert.ToInt32(txtOverrideSpannung.Text));
            DAT.A.CheckHandrad = chkHandraederMontiert.Checked;
            // The handwheel factors store the raw list positions of the combo boxes, with -1 when
            // nothing is selected.
            DAT.A.HandradFaktorFeinX = cboXFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobX = cboXFaktorGrob.SelectedIndex;
            DAT.A.HandradFaktorFeinY = cboYFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobY = cboYFaktorGrob.SelectedIndex;
            DAT.A.HandradFaktorFeinZ = cboZFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobZ = cboZFaktorGrob.SelectedIndex;
            DAT.A.HandradFaktorFeinU = cboUFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobU = cboUFaktorGrob.SelectedIndex;
            DAT.A.HandradFaktorFeinA = cboAFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobA = cboAFaktorGrob.SelectedIndex;
            DAT.A.HandradFaktorFeinB = cboBFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobB = cboBFaktorGrob.SelectedIndex;
            DAT.A.HandradFaktorFeinC = cboCFaktorFein.SelectedIndex;
            DAT.A.HandradFaktorGrobC = cboCFaktorGrob.SelectedIndex;
            DAT.A.CheckRichtungX = chkRichtungswechselX.Checked;
            DAT.A.CheckRichtungY = chkRichtungswechselY.Checked;
            DAT.A.CheckRichtungZ = chkRichtungswechselZ.Checked;
            DAT.A.CheckRichtungU = chkRichtungswechselUHand.Checked;
            // TypHandrad is 1 when rbtnH1 is checked and 2 otherwise.
            if (rbtnH1.Checked) DAT.A.TypHandrad = 1;
            else DAT.A.TypHandrad = 2;
            DAT.A.WzL_istOeffner = rbtnWzLoeffner.Checked;
            DAT.A.WzL_CheckTolerance = cbxWzLtoleranz.Checked;
            DAT.A.ToolsTolerance = stringObj.StringToDouble(tbxWzLtoleranz.Text);
            DAT.A.ATLD_OhneReferenzlaufZ = cbxATLD_OhneRefLauf.Checked;
            DAT.A.ATLD_OhneAusspannpos   = cbxATLD_OhneAusspannpos.Checked;
            DAT.A.ATLD_AbstandZ          = System.Convert.ToInt32(tbxATLD_AbstandZ.Text);
            DAT.A.AbtasterIstOeffner = rbtnAbtasterOeffner.Checked;
            // The list position plus one gives the magazine position count, so the first entry
            // means 1.
            DAT.A.MaxMagazinPositionen = cmbAnzMagazinPositionen.SelectedIndex + 1;
            // SecurityMode is 0, 1 or 2 for the three radio buttons. If none is checked, it keeps
            // its previous value.
            if (rbtnNothalt.Checked)
            {
                DAT.A.SecurityMode = 0;
            }
            else if (rbtnReduktion.Checked)
            {
                DAT.A.SecurityMode = 1;
            }
            else if (rbtnService.Checked)
            {
                DAT.A.SecurityMode = 2;
            }
            // The reduced speeds for the axes and for the U and C drives are taken as whole
            // numbers.
            DAT.A.ReducedAxisSpeed = System.Convert.ToInt32(txtAchsengeschwindigkeit.Text);
            DAT.A.ReducedUAxisSpeed = System.Convert.ToInt32(txtDrehzahlUAchse.Text);
            DAT.A.ReducedCAxisSpeed = System.Convert.ToInt32(txtDrehzahlCAchse.Text);
            // The current levels 1 to 4 are stored as 0 to 3 for each of X, Y, Z, U and C. When no
            // button of a group is checked, that axis keeps its previous level.
            if (rbtnStromstufeX1.Checked)
            {
                DAT.A.ReducedCurrentLevelX = 0;
            }
            else if (rbtnStromstufeX2.Checked)
            {
                DAT.A.ReducedCurrentLevelX = 1;
            }
            else if (rbtnStromstufeX3.Checked)
            {
                DAT.A.ReducedCurrentLevelX = 2;
            }
            else if (rbtnStromstufeX4.Checked)
            {
                DAT.A.ReducedCurrentLevelX = 3;
            }
            if (rbtnStromstufeY1.Checked)
            {
                DAT.A.ReducedCurrentLevelY = 0;
            }
            else if (rbtnStromstufeY2.Checked)
            {
                DAT.A.ReducedCurrentLevelY = 1;
            }
            else if (rbtnStromstufeY3.Checked)
            {
                DAT.A.ReducedCurrentLevelY = 2;
            }
            else if (rbtnStromstufeY4.Checked)
            {
                DAT.A.ReducedCurrentLevelY = 3;
            }
            if (rbtnStromstufeZ1.Checked)
            {
                DAT.A.ReducedCurrentLevelZ = 0;
            }
            else if (rbtnStromstufeZ2.Checked)
            {
                DAT.A.ReducedCurrentLevelZ = 1;
            }
            else if (rbtnStromstufeZ3.Checked)
            {
                DAT.A.ReducedCurrentLevelZ = 2;
            }
            else if (rbtnStromstufeZ4.Checked)
            {
                DAT.A.ReducedCurrentLevelZ = 3;
            }
            if (rbtnStromstufeU1.Checked)
            {
                DAT.A.ReducedCurrentLevelU = 0;
            }
            else if (rbtnStromstufeU2.Checked)
            {
                DAT.A.ReducedCurrentLevelU = 1;
            }
            else if (rbtnStromstufeU3.Checked)
            {
                DAT.A.ReducedCurrentLevelU = 2;
            }
            else if (rbtnStromstufeU4.Checked)
            {
                DAT.A.ReducedCurrentLevelU = 3;
            }
            if (rbtnStromstufeC1.Checked)
            {
                DAT.A.ReducedCurrentLevelC = 0;
            }
            else if (rbtnStromstufeC2.Checked)
            {
                DAT.A.ReducedCurrentLevelC = 1;
            }
            else if (rbtnStromstufeC3.Checked)
            {
                DAT.A.ReducedCurrentLevelC = 2;
            }
            else if (rbtnStromstufeC4.Checked)
            {
                DAT.A.ReducedCurrentLevelC = 3;
            }
            DAT.A.PauseBAE = System.Convert.ToInt32(txtPauseBAE.Text);
            // The A axis block reads its travel limit, gear values, steps per motor revolution and
            // speed factor before deciding between linear and rotary scaling.
            DAT.A.PosMaxA = stringObj.StringToDouble(txtFormatA.Text);
            DAT.A.AAxisMotor = stringObj.StringToDouble(txtMotorA.Text);
            DAT.A.AAxisSpindel = stringObj.StringToDouble(txtSpindelA.Text);
            DAT.A.SchritteProUmdrehungAAchsenMotors = System.Convert.ToInt32(txtSchritteProUmdrehungA.Text);
            DAT.A.BremsAFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorA.Text);
            // In linear mode the travel per step is typed in directly.
            if (rbtnLinearA.Checked)
            {
                DAT.A.AchsFaktorA = stringObj.StringToDouble(txtWegProSchrittA.Text);
            }
            else
            {
                // In rotary mode the degrees per step are 360 divided by the steps per output
                // revolution, which is steps × motor / spindle. For example, 200 steps, motor 90
                // and spindle 1 give 360 / 18000 = 0.02 degrees per step. This division has no
                // zero check.
                DAT.A.AchsFaktorA = 360.0 / (DAT.A.SchritteProUmdrehungAAchsenMotors * DAT.A.AAxisMotor / DAT.A.AAxisSpindel);
            }
            if (rbtnOeffnerA.Checked)
            {
                DAT.A.EndschalterTypA = 0;
            }
            else
            {
                DAT.A.EndschalterTypA = 1;
            }
            DAT.A.MaxLoesewegA = System.Convert.ToInt32(txtMaximalerLoesewegA.Text);
            DAT.A.SicherheitsabstandA = System.Convert.ToInt32(txtSicherheitsabstandA.Text);
            // The A end-switch direction uses the top bit 0x80. Clearing it with 0x7f also clears
            // bits above the low byte.
            DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xFF;
            if (rbtnAplus.Checked)
            {
                DAT.A.EndSwitchDir = DAT.A.EndSwitchDir | 0x80;
            }
            else
            {
                DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0x7f;
            }
            if (rbtnAIntern.Checked)
            {
                DAT.A.EndstufeTypA = 0;
            }
            else
            {
                DAT.A.EndstufeTypA = 1;
            }
            DAT.A.MinimaleImpulslaengeA = System.Convert.ToInt32(txtImpulslaengeA.Text);
            // AAxisMode follows the same linear radio button as the factor choice above: 0 for
            // linear and 1 for rotary.
            if (rbtnLinearA.Checked)
            {
                DAT.A.AAxisMode = 0;
            }
            else
            {
                DAT.A.AAxisMode = 1;
            }
            if (rbtnSmotTypA15.Checked)
            {
                DAT.A.VRefBetriebValueA = 1;
            }
            else if (rbtnSmotTypA20.Checked)
            {
                DAT.A.VRefBetriebValueA = 2;
            }
            else
            {
                DAT.A.VRefBetriebValueA = 0;
            }
            // StepsMaxA is computed only now, because AchsFaktorA depends on the mode chosen
            // above. For example, 360 / 0.02 = 18000 steps.
            DAT.A.StepsMaxA = (int)(DAT.A.PosMaxA / DAT.A.AchsFaktorA);
            DAT.A.PosMaxB = stringObj.StringToDouble(txtFormatB.Text);
            DAT.A.BAxisMotor = stringObj.StringToDouble(txtMotorB.Text);
            DAT.A.BAxisSpindel = stringObj.StringToDouble(txtSpindelB.Text);
            DAT.A.SchritteProUmdrehungBAchsenMotors = System.Convert.ToInt32(txtSchritteProUmdrehungB.Text);
            DAT.A.BremsBFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorB.Text);
            // The B axis follows the same pattern as A. Its rotary formula 360 × spindle / (steps
            // × motor) is algebraically the same as A's.
            if (rbtnLinearB.Checked)
            {
                DAT.A.AchsFaktorB = stringObj.StringToDouble(txtWegProSchrittB.Text);
            }
            else
            {
                // The rotary factor is computed only when steps × motor is non-zero. Otherwise
                // AchsFaktorB keeps its previous value, and StepsMaxB below is computed from that
                // old factor.
                if (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor != 0)
                    DAT.A.AchsFaktorB = 360.0 * DAT.A.BAxisSpindel / (DAT.A.SchritteProUmdrehungBAchsenMotors * DAT.A.BAxisMotor);
            }
            if (rbtnOeffnerB.Checked)
            {
                DAT.A.EndschalterTypB = 0;
            }
            else
            {
                DAT.A.EndschalterTypB = 1;
            }
            DAT.A.MaxLoesewegB = System.Convert.ToInt32(txtMaximalerLoesewegB.Text);
            DAT.A.SicherheitsabstandB = System.Convert.ToInt32(txtSicherheitsabstandB.Text);
            // The B end-switch direction uses bit 0x40, and 0xbf clears only that bit within the
            // low byte.
            DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xFF;
            if (rbtnBplus.Checked)
            {
                DAT.A.EndSwitchDir = DAT.A.EndSwitchDir | 0x40;
            }
            else
            {
                DAT.A.EndSwitchDir = DAT.A.EndSwitchDir & 0xbf;
            }
            if (rbtnBIntern.Checked)
            {
                DAT.A.EndstufeTypB = 0;
            }
            else
            {
                DAT.A.EndstufeTypB = 1;
            }
            DAT.A.MinimaleImpulslaengeB = System.Convert.ToInt32(txtImpulslaengeB.Text);
            if (rbtnLinearB.Checked)
            {
                DAT.A.BAxisMode = 0;
            }
            else
            {
                DAT.A.BAxisMode = 1;
            }
            if (rbtnSmotTypB15.Checked)
            {
                DAT.A.VRefBetriebValueB = 1;
            }
            else if (rbtnSmotTypB20.Checked)
            {
                DAT.A.VRefBetriebValueB = 2;
            }
            else
            {
                DAT.A.VRefBetriebValueB = 0;
            }
            DAT.A.StepsMaxB = (int)(DAT.A.PosMaxB / DAT.A.AchsFaktorB);
            // SenkrechtB and UeberFahrwegB are read as decimals for the B axis.
            DAT.A.SenkrechtB = stringObj.StringToDouble(txtSenkrechtB.Text);
            DAT.A.UeberFahrwegB = stringObj.StringToDouble(tbxUeberFahrwegB.Text);
            // The B backlash value goes into the ArbUS structure rather than a plain field.
            DAT.A.ArbUS.USwertB = stringObj.StringToDouble(txtSpielB.Text);
            DAT.A.PosMaxW = stringObj.StringToDouble(txtWAchse.Text);
            DAT.A.WAxisMotor = stringObj.StringToDouble(txtMotorW.Text);
            DAT.A.WAxisSpindel = stringObj.StringToDouble(txtSpindelW.Text);
            DAT.A.SchritteProUmdrehungWAchsenMotor = System.Convert.ToInt32(txtSchritteProUmdrehungW.Text);
            DAT.A.BremsWFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorW.Text);
            // The W axis repeats the A axis pattern, including the unguarded rotary formula 360 /
            // (steps × motor / spindle).
            if (rbtnLinearW.Checked)
            {
                DAT.A.AchsFaktorW = stringObj.StringToDouble(txtWegProSchrittW.Text);
            }
            else
            {
                DAT.A.AchsFaktorW = 360.0 / (DAT.A.SchritteProUmdrehungWAchsenMotor * DAT.A.WAxisMotor / DAT.A.WAxisSpindel);
            }
            if (rbtnOeffnerW.Checked)
            {
                DAT.A.EndschalterTypW = 0;
            }
            else
            {
                DAT.A.EndschalterTypW = 1;
            }
            DAT.A.MaxLoesewegW = System.Convert.ToInt32(txtMaximalerLoesewegW.Text);
            DAT.A.SicherheitsabstandW = System.Convert.ToInt32(txtSicherheitsabstandW.Text);
            if (rbtnWIntern.Checked)
            {
                DAT.A.EndstufeTypW = 0;
            }
            else
            {
                DAT.A.EndstufeTypW = 1;
            }
            DAT.A.MinimaleImpulslaengeW = System.Convert.ToInt32(txtImpulslaengeW.Text);
            // WAxisMode mirrors the linear/rotary choice: 0 for linear and 1 for rotary.
            if (rbtnLinearW.Checked)
            {
                DAT.A.WAxisMode = 0;
            }
            else
            {
                DAT.A.WAxisMode = 1;
            }
            if (rbtnSmotTypW15.Checked)
            {
                DAT.A.VRefBetriebValueW = 1;
            }
            else if (rbtnSmotTypW20.Checked)
            {
                DAT.A.VRefBetriebValueW = 2;
            }
            else
            {
                DAT.A.VRefBetriebValueW = 0;
            }
            // StepsMaxW is the W travel limit over the W factor, truncated to an int.
            DAT.A.StepsMaxW = (int)(DAT.A.PosMaxW / DAT.A.AchsFaktorW);
            // The C step limit uses the AchsFaktorC already held in DAT.A; this method does not
            // read it from the form. It is capped at Int32.MaxValue & 0xfffff = 1048575. PosMaxC
            // is then rebuilt from the whole step count, so it becomes a multiple of the factor.
            // For example, 359.99 with 0.01 gives 35999 steps and 359.99.
            DAT.A.PosMaxC = stringObj.StringToDouble(txtStandardwerteC.Text);
            DAT.A.StepsMaxC = (int)Math.Min((System.Int32.MaxValue & 0xfffff), DAT.A.PosMaxC / DAT.A.AchsFaktorC);
            DAT.A.PosMaxC = DAT.A.StepsMaxC * DAT.A.AchsFaktorC;
            if (rbtnCIntern.Checked)
            {
                DAT.A.EndstufeTypC = 0;
            }
            else
            {
                DAT.A.EndstufeTypC = 1;
            }
            DAT.A.MinimaleImpulslaengeC = System.Convert.ToInt32(txtImpulslaengeC.Text);
            if (rbtnSmotTypC15.Checked)
            {
                DAT.A.VRefBetriebValueC = 1;
            }
            else if (rbtnSmotTypC20.Checked)
            {
                DAT.A.VRefBetriebValueC = 2;
            }
            else
            {
                DAT.A.VRefBetriebValueC = 0;
            }
            DAT.A.CAxisMotor = stringObj.StringToDouble(txtMotorC.Text);
            DAT.A.CAxisSpindel = stringObj.StringToDouble(txtSpindelC.Text);
            DAT.A.MaxDrehzahlCAchse = System.Convert.ToInt32(txtMaxDrehzahlC.Text);
            // The maximum C speed is also written into BaeValues, but only when IndexBAE is 0 or
            // 1.
            if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                DAT.A.BaeValues[DAT.A.IndexBAE].DrehzahlMax = DAT.A.MaxDrehzahlCAchse;
            DAT.A.VGDrehenMaxServoC = System.Convert.ToInt32(txtMaxDrehzahlCServo.Text);
            DAT.A.SchritteProUmdrehungCAchsenMotor = System.Convert.ToInt32(txtSchritteProUmdrehung.Text);
            // The C activation fields change only when IndexBAE is 0, 1, 7 or 12, and stay as they
            // were for any other value. Active mode sets CAxisActivated to -1 and
            // ServoCAxisActivated to 0. The other option swaps these, and CheckCAchse becomes -1
            // in both cases.
            if (rbtnCAchseAktiv.Checked)
            {
                if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) || (DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                {
                    DAT.A.CAxisActivated = -1;
                    DAT.A.CheckCAchse = -1;
                    DAT.A.ServoCAxisActivated = 0;
                }
            }
            else
            {
                if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1) || (DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                {
                    DAT.A.ServoCAxisActivated = -1;
                    DAT.A.CheckCAchse = -1;
                    DAT.A.CAxisActivated = 0;
                }
            }
            // CAxisMode is 0 to 3 for angle positioning and the three special functions. If none
            // is checked, it keeps its previous value.
            if (rbtnWinkelpositionierungC.Checked) DAT.A.CAxisMode = 0;
            else if (rbtnSonderfunktion1C.Checked) DAT.A.CAxisMode = 1;
            else if (rbtnSonderfunktion2C.Checked) DAT.A.CAxisMode = 2;
            else if (rbtnSonderfunktion3C.Checked) DAT.A.CAxisMode = 3;
            if (rbtnEncoderAktivC.Checked) DAT.A.EncoderCAxis = 1;
            else DAT.A.EncoderCAxis = 0;
            // SelectedIndex is already an int, so System.Convert.ToInt32 returns it unchanged,
            // including -1 for no selection.
            DAT.A.ServoRampe = System.Convert.ToInt32(cboRampeAnfahrenC.SelectedIndex);
            DAT.A.ServoRampeNothalt = System.Convert.ToInt32(cboRampeNothaltC.SelectedIndex);
            // CheckRichtungHPC stores the checkbox as 1 or 0.
            if (chkRichtungswechselC.Checked) DAT.A.CheckRichtungHPC = 1;
            else DAT.A.CheckRichtungHPC = 0;
            DAT.A.BremsCFaktor = System.Convert.ToInt32(txtGeschwindigkeitsfaktorC.Text);
            DAT.A.AchsFaktorU = stringObj.StringToDouble(txtWegProSchrittU.Text);
            DAT.A.PosMaxU = stringObj.StringToDouble(txtMaxFahrwegU.Text);
            // The U step limit is capped at Int32.MaxValue & 0x7fffff = 8388607. PosMaxU is then
            // rebuilt from the whole step count. For example, 100.005 with 0.01 truncates to 10000
            // steps and becomes 100.0.
            DAT.A.StepsMaxU = (int)Math.Min((System.Int32.MaxValue & 0x7fffff), DAT.A.PosMaxU / DAT.A.AchsFaktorU);
            DAT.A.PosMaxU = DAT.A.StepsMaxU * DAT.A.AchsFaktorU;
            if (rbtnOeffnerU.Checked) DAT.A.EndschalterTypU = 0;
            else DAT.A.EndschalterTypU = 1;
            DAT.A.MaxLoesewegU = System.Convert.ToInt32(txtLoesewegU.Text);
            DAT.A.SicherheitsabstandU = System.Convert.ToInt32(txtSicherheitsabstandU.Text);
            if (rbtnUIntern.Checked)
            {
                DAT.A.EndstufeTypU = 0;
            }
            else
            {
                DAT.A.EndstufeTypU = 1;
            }
            DAT.A.MinimaleImpulslaengeU = System.Convert.ToInt32(txtImpulslaengeU.Text);
            if (rbtnSmotTypU15.Checked)
            {
                DAT.A.VRefBetriebValueU = 1;
            }
            else if (rbtnSmotTypU20.Checked)
            {
                DAT.A.VRefBetriebValueU = 2;
            }
            else
            {
                DAT.A.VRefBetriebValueU = 0;
            }
            // OptionsU is 0 or 1 for the two named radio buttons and 2 for any other choice.
            if (rbtnDrehzusatzU.Checked) DAT.A.OptionsU = 0;
            else if (rbtnSchubdosierungU.Checked) DAT.A.OptionsU = 1;
            else DAT.A.OptionsU = 2;
            DAT.A.NoUEndSwitch = chkOhneEndschalterU.Checked;
            // List positions 1, 2 and 3 map to orientation codes 2, 1 and 5. Position 0, no
            // selection (-1) and any other index give 0.
            switch (cboPositionU.SelectedIndex)
            {
                case 1:
                    DAT.A.DrehAchsOrientierung = 2;
                    break;
                case 2:
                    DAT.A.DrehAchsOrientierung = 1;
                    break;
                case 3:
                    DAT.A.DrehAchsOrientierung = 5;
                    break;
                default:
                    DAT.A.DrehAchsOrientierung = 0;
                    break;
            }
            // UAxisAntriebsmotor is 1 when the stepper option is checked and 0 otherwise.
            if (rbtnSchrittmotorAktivU.Checked)
            {
                DAT.A.UAxisAntriebsmotor = 1;
            }
            else
            {
                DAT.A.UAxisAntriebsmotor = 0;
            }
            DAT.A.UAxisMotor = stringObj.StringToDouble(txtMotorU.Text);
            DAT.A.UAxisSpindel = stringObj.StringToDouble(txtSpindelU.Text);
            DAT.A.SchritteProUmdrehungUAchsenMotor = System.Convert.ToInt32(txtSchritteProUmdrehungU.Text);
            // Ramp and emergency-stop ramp selections store list positions. The start and maximum
            // speeds come from text boxes.
            DAT.A.URampe = System.Convert.ToInt32(cboRampeAnfahrenU.SelectedIndex);
            DAT.A.ServoRampeNothaltUAxis = System.Convert.ToInt32(cboRampeNothaltU.SelectedIndex);
            DAT.A.URampeStart = System.Convert.ToInt32(txtStartdrehzahlU.Text);
            DAT.A.VGDrehenMaxU = System.Convert.ToInt32(txtMaxDrehzahlU.Text);
            DAT.A.VGDrehenMaxServoU = System.Convert.ToInt32(txtMaxDrehzahlUServo.Text);
            // CheckRichtungHPU stores the checkbox as 1 or 0.
            if (chkRichtungswechselU.Checked)
            { DAT.A.CheckRichtungHPU = 1; }
            else
            { DAT.A.CheckRichtungHPU = 0; }
            DAT.A.CheckNulldServoUEncoder = chkNulldServoEncoder.Checked;
            // The tool measuring mode is read only when IsDrehBank is set and either extended tool
            // correction or tool change is on, using the values assigned above. With neither radio
            // button checked, it keeps its previous value.
            if (DAT.A.IsDrehBank && (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzWechsel))
            {
                if (rbtnWerkNullpunkt.Checked) DAT.A.ToolMeasureMode = 0;
                else if (rbtnMaschinenNullpunkt.Checked) DAT.A.ToolMeasureMode = 1;
            }
            // AchsFaktorUExt is taken from the angle-per-pulse box as a decimal.
            DAT.A.AchsFaktorUExt = stringObj.StringToDouble(txtWinkelImpuls.Text);
            DAT.A.AchsFaktorV = stringObj.StringToDouble(txtWegProSchrittV.Text);
            DAT.A.PosMaxV = stringObj.StringToDouble(txtStandardwerteV.Text);
            // The V step limit uses the same 8388607 cap and whole-step rounding of PosMaxV as U.
            DAT.A.StepsMaxV = (int)Math.Min((System.Int32.MaxValue & 0x7fffff), DAT.A.PosMaxV / DAT.A.AchsFaktorV);
            DAT.A.PosMaxV = DAT.A.StepsMaxV * DAT.A.AchsFaktorV;
            if (rbtnOeffnerV.Checked)
            {
                DAT.A.EndschalterTypV = 0;
            }
            else
            {
                DAT.A.EndschalterTypV = 1;
            }
            DAT.A.MaxLoesewegV = System.Convert.ToInt32(txtLoesewegV.Text);
            DAT.A.SicherheitsabstandV = System.Convert.ToInt32(txtSicherheitsabstandV.Text);
            if (rbtnVIntern.Checked)
            {
                DAT.A.EndstufeTypV = 0;
            }
            else
            {
                DAT.A.EndstufeTypV = 1;
            }
            DAT.A.MinimaleImpulslaengeV = System.Convert.ToInt32(txtImpulslaengeV.Text);
            if (rbtnSmotTypV15.Checked)
            {
                DAT.A.VRefBetriebValueV = 1;
            }
            else if (rbtnSmotTypV20.Checked)
            {
                DAT.A.VRefBetriebValueV = 2;
            }
            else
            {
                DAT.A.VRefBetriebValueV = 0;
            }
            // The V options and orientation follow the same mappings as U: options 0, 1 or 2, and
            // list positions 1, 2 and 3 giving 2, 1 and 5.
            if (rbtnDrehzusatzV.Checked) DAT.A.OptionsV = 0;
            else if (rbtnSchubdosierungV.Checked) DAT.A.OptionsV = 1;
            else DAT.A.OptionsV = 2;
            DAT.A.NoVEndSwitch = chkOhneEndschalterV.Checked;
            switch (cboPositionV.SelectedIndex)
            {
                case 1:
                    DAT.A.DrehAchsOrientierungV = 2;
                    break;
                case 2:
                    DAT.A.DrehAchsOrientierungV = 1;
                    break;
                case 3:
                    DAT.A.DrehAchsOrientierungV = 5;
                    break;
                default:
                    DAT.A.DrehAchsOrientierungV = 0;
                    break;
            }
            if (rbtnSchrittmotorAktivV.Checked)
            {
                DAT.A.VAxisAntriebsmotor = 1;
            }
            else
            {
                DAT.A.VAxisAntriebsmotor = 0;
            }
            DAT.A.CheckVAchse = chkVmontiert.Checked;
            DAT.A.VAxisMotor = stringObj.StringToDouble(txtMotorV.Text);
            DAT.A.VAxisSpindel = stringObj.StringToDouble(txtSpindelV.Text);
            DAT.A.SchritteProUmdrehungVAchsenMotor = System.Convert.ToInt32(txtSchritteProUmdrehungV.Text);
            DAT.A.VRampe = System.Convert.ToInt32(cboRampeAnfahrenV.SelectedIndex);
            DAT.A.ServoRampeNothaltVAxis = System.Convert.ToInt32(cboRampeNothaltV.SelectedIndex);
            DAT.A.VRampeStart = System.Convert.ToInt32(txtStartdrehzahlV.Text);
            DAT.A.VGDrehenMaxV = System.Convert.ToInt32(txtMaxDrehzahlV.Text);
            DAT.A.VGDrehenMaxServoV = System.Convert.ToInt32(txtMaxDrehzahlVServo.Text);
            if (chkRichtungswechselV.Checked)
            { DAT.A.CheckRichtungHPV = 1; }
            else
            { DAT.A.CheckRichtungHPV = 0; }
            DAT.A.CheckNulldServoVEncoder = chkNulldServoEncoderV.Checked;
            // Builds one brake bit per axis slot 0 to 7 from cbxBremsenAktiv. Clearing uses 255
            // minus the bit, so slot 2 clears with 251 (0xFB). This also clears any bits above the
            // low byte.
            for (index = 0; index <= 7; index++)
            {
                if (cbxBremsenAktiv[index].Checked)
                {
                    DAT.A.AchsBremsenFlag = DAT.A.AchsBremsenFlag | 1 << index;
                }
                else
                {
                    DAT.A.AchsBremsenFlag = DAT.A.AchsBremsenFlag & (255 - (1 << index));
                }
            }
            // The three brake pause sets (after release, after engage, before engage) each take
            // whole-number values for X, Y, Z, U, C, B, A and W.
            DAT.A.PauseNachBremseAuf.X = System.Convert.ToInt32(tbxPnbaX.Text);
            DAT.A.PauseNachBremseAuf.Y = System.Convert.ToInt32(tbxPnbaY.Text);
            DAT.A.PauseNachBremseAuf.Z = System.Convert.ToInt32(tbxPnbaZ.Text);
            DAT.A.PauseNachBremseAuf.U = System.Convert.ToInt32(tbxPnbaU.Text);
            DAT.A.PauseNachBremseAuf.C = System.Convert.ToInt32(tbxPnbaC.Text);
            DAT.A.PauseNachBremseAuf.B = System.Convert.ToInt32(tbxPnbaB.Text);
            DAT.A.PauseNachBremseAuf.A = System.Convert.ToInt32(tbxPnbaA.Text);
            DAT.A.PauseNachBremseAuf.W = System.Convert.ToInt32(tbxPnbaW.Text);
            DAT.A.PauseNachBremseZu.X = System.Convert.ToInt32(tbxPnbzX.Text);
            DAT.A.PauseNachBremseZu.Y = System.Convert.ToInt32(tbxPnbzY.Text);
            DAT.A.PauseNachBremseZu.Z = System.Convert.ToInt32(tbxPnbzZ.Text);
            DAT.A.PauseNachBremseZu.U = System.Convert.ToInt32(tbxPnbzU.Text);
            DAT.A.PauseNachBremseZu.C = System.Convert.ToInt32(tbxPnbzC.Text);
            DAT.A.PauseNachBremseZu.B = System.Convert.ToInt32(tbxPnbzB.Text);
            DAT.A.PauseNachBremseZu.A = System.Convert.ToInt32(tbxPnbzA.Text);
            DAT.A.PauseNachBremseZu.W = System.Convert.ToInt32(tbxPnbzW.Text);
            DAT.A.PauseVorBremseZu.X = System.Convert.ToInt32(tbxPvbzX.Text);
            DAT.A.PauseVorBremseZu.Y = System.Convert.ToInt32(tbxPvbzY.Text);
            DAT.A.PauseVorBremseZu.Z = System.Convert.ToInt32(tbxPvbzZ.Text);
            DAT.A.PauseVorBremseZu.U = System.Convert.ToInt32(tbxPvbzU.Text);
            DAT.A.PauseVorBremseZu.C = System.Convert.ToInt32(tbxPvbzC.Text);
            DAT.A.PauseVorBremseZu.B = System.Convert.ToInt32(tbxPvbzB.Text);
            DAT.A.PauseVorBremseZu.A = System.Convert.ToInt32(tbxPvbzA.Text);
            DAT.A.PauseVorBremseZu.W = System.Convert.ToInt32(tbxPvbzW.Text);
            // BremsAnschlussU is 1 for the relay button, 2 for the digital-output button and 0 for
            // any other choice.
            if (rbtnBremseRel7U.Checked) DAT.A.BremsAnschlussU = 1;
            else if (rbtnBremseDoutU.Checked) DAT.A.BremsAnschlussU = 2;
            else DAT.A.BremsAnschlussU = 0;
            // TMRa
            DAT.A.TMRaWegProTMRaWert = stringObj.StringToDouble(tbxTMRaWegProTMRaWert.Text);
            // The remaining TMRa parameters are whole numbers, while TMRaWegProTMRaWert above is a
            // decimal.
            DAT.A.TMRaMindAenderung = System.Convert.ToInt32(tbxTMRaMindAenderung.Text);
            DAT.A.TMRaSchrittWeiteProZyklus = System.Convert.ToInt32(tbxTMRaSchrittWeiteProZyklus.Text);
            DAT.A.TMRaMaxRegelSchritte = System.Convert.ToInt32(tbxTMRaMaxRegelSchritte.Text);
            DAT.A.TMRaReferenz = System.Convert.ToInt32(tbxTMRaReferenz.Text);
            // SetTestblankHigh decides whether an individual blank height is used. If so, the
            // height is parsed from the text box; otherwise DefaultBlankHeight is taken.
            DAT.A.ArbUseIndivBlankHeight = SetTestblankHigh();
            if (DAT.A.ArbUseIndivBlankHeight) DAT.A.ArbBlankHeight = stringObj.StringToDouble(tbxTestBlankHigh.Text);
            else DAT.A.ArbBlankHeight = DAT.A.DefaultBlankHeight;
            // Korrekturwerte
            if (DAT.A.DevFlagKorrWert)
            {
                // The correction values are read only when DevFlagKorrWert is on, using the static
                // StringInDouble3 helper. Otherwise MBkorrWerte_Arb keeps its contents.
                DAT.A.MBkorrWerte_Arb.nutzeKorrWerte = cbxKorrWerte.Checked;
                DAT.A.MBkorrWerte_Arb.KorrWertX = KOSY_UTILS.StringUtils.StringInDouble3(tbxKorrWertX.Text);
                DAT.A.MBkorrWerte_Arb.KorrWertY = KOSY_UTILS.StringUtils.StringInDouble3(tbxKorrWertY.Text);
                DAT.A.MBkorrWerte_Arb.KorrWertZ = KOSY_UTILS.StringUtils.StringInDouble3(tbxKorrWertZ.Text);
                DAT.A.MBkorrWerte_Arb.KorrWertA = KOSY_UTILS.StringUtils.StringInDouble3(tbxKorrWertA.Text);
                DAT.A.MBkorrWerte_Arb.KorrWertB = KOSY_UTILS.StringUtils.StringInDouble3(tbxKorrWertB.Text);
            }
            // With speichern set, the current working values are copied into the matching Init*
            // fields so they become the new reference state. Some copied values, such as
            // IsDrehBank, StartSpoolRamSize, WarteZeitRampeZ, OverrideProzent and the HzStatus
            // fields, are not set by this method and are copied as they stand.
            if (speichern)
            {
                DAT.A.SonderFormatInit = DAT.A.SonderFormat;
                DAT.A.BremsFaktorInit = DAT.A.BremsFaktor;
                DAT.A.BremsZFaktorInit = DAT.A.BremsZFaktor;
                DAT.A.BremsUFaktorInit = DAT.A.BremsUFaktor;
                DAT.A.BremsVFaktorInit = DAT.A.BremsVFaktor;
                DAT.A.BremsXFaktorInit = DAT.A.BremsXFaktor;
                DAT.A.BremsYFaktorInit = DAT.A.BremsYFaktor;
                DAT.A.intKosyCOMInit = DAT.A.intKosyCOM;
                DAT.A.YTischTypInit = DAT.A.YTischTyp;
                DAT.A.ZTischTypInit = DAT.A.ZTischTyp;
                DAT.A.PosMaxXInit = DAT.A.PosMaxX;
                DAT.A.PosMaxYInit = DAT.A.PosMaxY;
                DAT.A.PosMaxZInit = DAT.A.PosMaxZ;
                DAT.A.PosMaxUInit = DAT.A.PosMaxU;
                DAT.A.InitCheckWZL = DAT.A.CheckWZL;
                DAT.A.InitCheckUAchse = DAT.A.CheckUAchse;
                DAT.A.InitCheckRegeln = DAT.A.CheckRegeln;
                DAT.A.InitCheckWzWechsel = DAT.A.CheckWzWechsel;
                DAT.A.InitCheckWzKorrErw_aktiv = DAT.A.CheckWzKorrErw_aktiv;
                DAT.A.InitCheckWzKorrEinf_aktiv = DAT.A.CheckWzKorrEinf_aktiv;

                DAT.A.InitIsDrehBank = DAT.A.IsDrehBank;
                DAT.A.InitUseSpooler = DAT.A.UseSpooler;
                DAT.A.InitUseLookAhead = DAT.A.UseLookAhead;
                DAT.A.InitStartSpoolRamSize = DAT.A.StartSpoolRamSize;
                // Without DevFlagStartSpoolSize, the saved new spool size is forced to 0, matching
                // the working value set above.
                if (DAT.A.DevFlagStartSpoolSize) DAT.A.InitStartSpoolRamSizeNew = DAT.A.StartSpoolRamSizeNew;
                else DAT.A.InitStartSpoolRamSizeNew = 0;
                DAT.A.InitOptionsU = DAT.A.OptionsU;
                DAT.A.InitDrehAchsOrientierung = DAT.A.DrehAchsOrientierung;
                DAT.A.InitEndSwitchDir = DAT.A.EndSwitchDir;
                DAT.A.InitNoUEndSwitch = DAT.A.NoUEndSwitch;
                DAT.A.InitToolMeasureMode = DAT.A.ToolMeasureMode;
                DAT.A.InitKosyRampe = DAT.A.KosyRampe;
                DAT.A.InitURampe = DAT.A.URampe;
                DAT.A.InitKosyRampeStart = DAT.A.KosyRampeStart;
                DAT.A.InitURampeStart = DAT.A.URampeStart;
                DAT.A.InitUseVGZActive = DAT.A.UseVGZActive;
                DAT.A.InitVG01Max1Achs = DAT.A.VG01Max1Achs;
                DAT.A.InitVG01Max2Achs = DAT.A.VG01Max2Achs;
                DAT.A.InitVG01Max3Achs = DAT.A.VG01Max3Achs;
                DAT.A.InitVG01Max4Achs = DAT.A.VG01Max4Achs;
                DAT.A.InitVG00Max1Achs = DAT.A.VG00Max1Achs;
                DAT.A.InitVG00Max2Achs = DAT.A.VG00Max2Achs;
                DAT.A.InitVG00Max3Achs = DAT.A.VG00Max3Achs;
                DAT.A.InitVG00Max4Achs = DAT.A.VG00Max4Achs;
                DAT.A.InitVGKreisMax = DAT.A.VGKreisMax;
                DAT.A.InitVGDrehenMaxU = DAT.A.VGDrehenMaxU;
                DAT.A.InitVGDrehenMaxServoU = DAT.A.VGDrehenMaxServoU;
                DAT.A.InitAchsFaktorX = DAT.A.AchsFaktorX;
                DAT.A.InitAchsFaktorY = DAT.A.AchsFaktorY;
                DAT.A.InitAchsFaktorZ = DAT.A.AchsFaktorZ;
                DAT.A.InitAchsFaktorU = DAT.A.AchsFaktorU;
                DAT.A.InitAchsFaktorUExt = DAT.A.AchsFaktorUExt;
                DAT.A.InitWinkel45Min = DAT.A.Winkel45Min;
                DAT.A.InitWinkel45Max = DAT.A.Winkel45Max;
                DAT.A.InitWinkel45Faktor = DAT.A.Winkel45Faktor;
                DAT.A.InitWinkel45VG = DAT.A.Winkel45VG;
                DAT.A.InitWarteZeitRampe = DAT.A.WarteZeitRampe;
                DAT.A.InitWarteZeitRampeZ = DAT.A.WarteZeitRampeZ;
                DAT.A.InitUseVGZActive = DAT.A.UseVGZActive;
                DAT.A.InitKorrFaktorCursorBetriebX = DAT.A.KorrFaktorCursorBetriebX;
                DAT.A.InitKorrFaktorCursorBetriebY = DAT.A.KorrFaktorCursorBetriebY;
                DAT.A.InitKorrFaktorCursorBetriebZ = DAT.A.KorrFaktorCursorBetriebZ;
                // This reads BaeValues at the current IndexBAE, so IndexBAE must be a valid index
                // into that array when saving.
                DAT.A.InitkSteuerspannungMax = DAT.A.BaeValues[DAT.A.IndexBAE].kSteuerspannungMax;
                DAT.A.InitEndschalterTypX = DAT.A.EndschalterTypX;
                DAT.A.InitEndschalterTypY = DAT.A.EndschalterTypY;
                DAT.A.InitEndschalterTypZ = DAT.A.EndschalterTypZ;
                DAT.A.InitEndschalterTypU = DAT.A.EndschalterTypU;
                DAT.A.InitEndschalterTypC = DAT.A.EndschalterTypC;
                DAT.A.InitMaxLoesewegX = DAT.A.MaxLoesewegX;
                DAT.A.InitMaxLoesewegY = DAT.A.MaxLoesewegY;
                DAT.A.InitMaxLoesewegZ = DAT.A.MaxLoesewegZ;
                DAT.A.InitMaxLoesewegU = DAT.A.MaxLoesewegU;
                DAT.A.InitMaxLoesewegC = DAT.A.MaxLoesewegC;
                DAT.A.InitSicherheitsabstandX = DAT.A.SicherheitsabstandX;
                DAT.A.InitSicherheitsabstandY = DAT.A.SicherheitsabstandY;
                DAT.A.InitSicherheitsabstandZ = DAT.A.SicherheitsabstandZ;
                DAT.A.InitSicherheitsabstandU = DAT.A.SicherheitsabstandU;
                DAT.A.InitSicherheitsabstandC = DAT.A.SicherheitsabstandC;
                DAT.A.InitAntastWeg = DAT.A.AntastWeg;
                DAT.A.InitEndstufeTypX = DAT.A.EndstufeTypX;
                DAT.A.InitEndstufeTypY = DAT.A.EndstufeTypY;
                DAT.A.InitEndstufeTypZ = DAT.A.EndstufeTypZ;
                DAT.A.InitEndstufeTypU = DAT.A.EndstufeTypU;
                DAT.A.InitEndstufeTypC = DAT.A.EndstufeTypC;
                DAT.A.InitMinimaleImpulslaengeX = DAT.A.MinimaleImpulslaengeX;
                DAT.A.InitMinimaleImpulslaengeY = DAT.A.MinimaleImpulslaengeY;
                DAT.A.InitMinimaleImpulslaengeZ = DAT.A.MinimaleImpulslaengeZ;
                DAT.A.InitMinimaleImpulslaengeU = DAT.A.MinimaleImpulslaengeU;
                DAT.A.InitMinimaleImpulslaengeC = DAT.A.MinimaleImpulslaengeC;
                DAT.A.InitUAxisAntriebsmotor = DAT.A.UAxisAntriebsmotor;
                DAT.A.InitIndexBAE = DAT.A.IndexBAE;
                DAT.A.InitOverrideAktiviert = DAT.A.OverrideAktiviert;
                DAT.A.InitOverrideProzent = DAT.A.OverrideProzent;
                DAT.A.InitOverrideFrequenzSprung = DAT.A.OverrideFrequenzSprung;
                DAT.A.InitOverridePwmAktiviert = DAT.A.OverridePwmAktiviert;
                DAT.A.InitOverridePwmProzent = DAT.A.OverridePwmProzent;
                DAT.A.InitWzL_istOeffner = DAT.A.WzL_istOeffner;
                DAT.A.InitWzL_CheckTolerance = DAT.A.WzL_CheckTolerance;
                DAT.A.InitToolsTolerance = DAT.A.ToolsTolerance;
                DAT.A.InitAbtasterIstOeffner = DAT.A.AbtasterIstOeffner;
                DAT.A.InitMaxMagazinPositionen = DAT.A.MaxMagazinPositionen;
                DAT.A.InitCheckHandrad = DAT.A.CheckHandrad;
                DAT.A.InitHandradFaktorFeinX = DAT.A.HandradFaktorFeinX;
                DAT.A.InitHandradFaktorGrobX = DAT.A.HandradFaktorGrobX;
                DAT.A.InitHandradFaktorFeinY = DAT.A.HandradFaktorFeinY;
                DAT.A.InitHandradFaktorGrobY = DAT.A.HandradFaktorGrobY;
                DAT.A.InitHandradFaktorFeinZ = DAT.A.HandradFaktorFeinZ;
                DAT.A.InitHandradFaktorGrobZ = DAT.A.HandradFaktorGrobZ;
                DAT.A.InitHandradFaktorFeinU = DAT.A.HandradFaktorFeinU;
                DAT.A.InitHandradFaktorGrobU = DAT.A.HandradFaktorGrobU;
                DAT.A.InitHandradFaktorFeinA = DAT.A.HandradFaktorFeinA;
                DAT.A.InitHandradFaktorGrobA = DAT.A.HandradFaktorGrobA;
                DAT.A.InitHandradFaktorFeinB = DAT.A.HandradFaktorFeinB;
                DAT.A.InitHandradFaktorGrobB = DAT.A.HandradFaktorGrobB;
                DAT.A.InitHandradFaktorFeinC = DAT.A.HandradFaktorFeinC;
                DAT.A.InitHandradFaktorGrobC = DAT.A.HandradFaktorGrobC;
                DAT.A.InitCheckRichtungX = DAT.A.CheckRichtungX;
                DAT.A.InitCheckRichtungY = DAT.A.CheckRichtungY;
                DAT.A.InitCheckRichtungZ = DAT.A.CheckRichtungZ;
                DAT.A.InitCheckRichtungU = DAT.A.CheckRichtungU;
                DAT.A.InitCheckRichtungA = DAT.A.CheckRichtungA;
                DAT.A.InitCheckRichtungB = DAT.A.CheckRichtungB;
                DAT.A.InitCheckRichtungC = DAT.A.CheckRichtungC;
                DAT.A.InitTypHandrad = DAT.A.TypHandrad;
                DAT.A.InitSpielSchritteX = DAT.A.SpielSchritteX;
                DAT.A.InitSpielSchritteY = DAT.A.SpielSchritteY;
                DAT.A.InitSpielSchritteZ = DAT.A.SpielSchritteZ;
                DAT.A.InitSecurityMode = DAT.A.SecurityMode;
                DAT.A.InitSecModeFlag = DAT.A.SecModeFlag;
                DAT.A.InitReducedAxisSpeed = DAT.A.ReducedAxisSpeed;
                DAT.A.InitReducedUAxisSpeed = DAT.A.ReducedUAxisSpeed;
                DAT.A.InitReducedCAxisSpeed = DAT.A.ReducedCAxisSpeed;
                DAT.A.InitReducedCurrentLevelX = DAT.A.ReducedCurrentLevelX;
                DAT.A.InitReducedCurrentLevelY = DAT.A.ReducedCurrentLevelY;
                DAT.A.InitReducedCurrentLevelZ = DAT.A.ReducedCurrentLevelZ;
                DAT.A.InitReducedCurrentLevelU = DAT.A.ReducedCurrentLevelU;
                DAT.A.InitReducedCurrentLevelC = DAT.A.ReducedCurrentLevelC;
                DAT.A.InitPauseBAE = DAT.A.PauseBAE;
                DAT.A.InitCAxisActivated = DAT.A.CAxisActivated;
                DAT.A.InitServoCAxisActivated = DAT.A.ServoCAxisActivated;
                DAT.A.InitVRefBetriebValueX = DAT.A.VRefBetriebValueX;
                DAT.A.InitVRefBetriebValueY = DAT.A.VRefBetriebValueY;
                DAT.A.InitVRefBetriebValueZ = DAT.A.VRefBetriebValueZ;
                DAT.A.InitVRefBetriebValueU = DAT.A.VRefBetriebValueU;
                DAT.A.InitVRefBetriebValueC = DAT.A.VRefBetriebValueC;
                DAT.A.InitParallelXYZ = DAT.A.ParallelXYZ;
                DAT.A.InitParallelAddX = DAT.A.ParallelAddX;
                DAT.A.InitParallelAddY = DAT.A.ParallelAddY;
                DAT.A.InitParallelAddZ = DAT.A.ParallelAddZ;
                index = 0;
                // Copies all 13 interface addresses into InitAdresse element by element.
                while (index <= 12)
                {
                    DAT.A.InitAdresse[index] = DAT.A.Adresse[index];
                    index = index + 1;
                }
                DAT.A.InitBelegungsart = DAT.A.Belegungsart;
                DAT.A.InitStandardTyp = DAT.A.StandardTyp;
                DAT.A.InitAAxisMode = DAT.A.AAxisMode;
                DAT.A.BremsAFaktorInit = DAT.A.BremsAFaktor;
                DAT.A.PosMaxAInit = DAT.A.PosMaxA;
                DAT.A.InitAchsFaktorA = DAT.A.AchsFaktorA;
                DAT.A.InitEndschalterTypA = DAT.A.EndschalterTypA;
                DAT.A.InitMaxLoesewegA = DAT.A.MaxLoesewegA;
                DAT.A.InitSicherheitsabstandA = DAT.A.SicherheitsabstandA;
                DAT.A.InitEndstufeTypA = DAT.A.EndstufeTypA;
                DAT.A.InitMinimaleImpulslaengeA = DAT.A.MinimaleImpulslaengeA;
                DAT.A.InitVRefBetriebValueA = DAT.A.VRefBetriebValueA;
                DAT.A.InitAAxisMotor = DAT.A.AAxisMotor;
                DAT.A.InitAAxisSpindel = DAT.A.AAxisSpindel;
                DAT.A.InitSchritteProUmdrehungAAchsenMotors = DAT.A.SchritteProUmdrehungAAchsenMotors;
                DAT.A.InitBAxisMode = DAT.A.BAxisMode;
                DAT.A.BremsBFaktorInit = DAT.A.BremsBFaktor;
                DAT.A.PosMaxBInit = DAT.A.PosMaxB;
                DAT.A.InitAchsFaktorB = DAT.A.AchsFaktorB;
                DAT.A.InitEndschalterTypB = DAT.A.EndschalterTypB;
                DAT.A.InitMaxLoesewegB = DAT.A.MaxLoesewegB;
                DAT.A.InitSicherheitsabstandB = DAT.A.SicherheitsabstandB;
                DAT.A.InitEndstufeTypB = DAT.A.EndstufeTypB;
                DAT.A.InitMinimaleImpulslaengeB = DAT.A.MinimaleImpulslaengeB;
                DAT.A.InitVRefBetriebValueB = DAT.A.VRefBetriebValueB;
                DAT.A.InitBAxisMotor = DAT.A.BAxisMotor;
                DAT.A.InitBAxisSpindel = DAT.A.BAxisSpindel;
                DAT.A.InitSchritteProUmdrehungBAchsenMotors = DAT.A.SchritteProUmdrehungBAchsenMotors;
                DAT.A.InitSenkrechtB = DAT.A.SenkrechtB;
                DAT.A.InitUeberFahrwegB = DAT.A.UeberFahrwegB;
                // The saved B backlash value goes into the InitUS structure, mirroring ArbUS.
                DAT.A.InitUS.USwertB = DAT.A.ArbUS.USwertB;
                DAT.A.InitCAxisActivated = DAT.A.CAxisActivated;
                DAT.A.InitCAxisMode = DAT.A.CAxisMode;
                DAT.A.InitSchritteProUmdrehungCAchsenMotor = DAT.A.SchritteProUmdrehungCAchsenMotor;
                DAT.A.InitMaxDrehzahlCAchse = DAT.A.MaxDrehzahlCAchse;
                DAT.A.InitCAxisMotor = DAT.A.CAxisMotor;
                DAT.A.InitCAxisSpindel = DAT.A.CAxisSpindel;
                DAT.A.PosMaxCInit = DAT.A.PosMaxC;
                DAT.A.InitEncoderCAxis = DAT.A.EncoderCAxis;
                DAT.A.InitServoCAxisActivated = DAT.A.ServoCAxisActivated;
                DAT.A.InitServoRampe = DAT.A.ServoRampe;
                DAT.A.InitServoRampeNothalt = DAT.A.ServoRampeNothalt;
                DAT.A.InitCheckRichtungHPC = DAT.A.CheckRichtungHPC;
                DAT.A.InitVGDrehenMaxServoC = DAT.A.VGDrehenMaxServoC;
                DAT.A.BremsCFaktorInit = DAT.A.BremsCFaktor;
                DAT.A.InitSchritteProUmdrehungUAchsenMotor = DAT.A.SchritteProUmdrehungUAchsenMotor;
                DAT.A.InitUAxisMotor = DAT.A.UAxisMotor;
                DAT.A.InitUAxisSpindel = DAT.A.UAxisSpindel;
                DAT.A.InitURampe = DAT.A.URampe;
                DAT.A.InitServoRampeNothaltUAxis = DAT.A.ServoRampeNothaltUAxis;
                DAT.A.InitURampeStart = DAT.A.URampeStart;
                DAT.A.InitVGDrehenMaxU = DAT.A.VGDrehenMaxU;
                DAT.A.InitVGDrehenMaxServoU = DAT.A.VGDrehenMaxServoU;
                DAT.A.InitCheckRichtungHPU = DAT.A.CheckRichtungHPU;
                DAT.A.InitCheckNulldServoUEncoder = DAT.A.CheckNulldServoUEncoder;
                DAT.A.InitWAxisMode = DAT.A.WAxisMode;
                DAT.A.BremsWFaktorInit = DAT.A.BremsWFaktor;
                DAT.A.PosMaxWInit = DAT.A.PosMaxW;
                DAT.A.InitAchsFaktorW = DAT.A.AchsFaktorW;
                DAT.A.InitEndschalterTypW = DAT.A.EndschalterTypW;
                DAT.A.InitMaxLoesewegW = DAT.A.MaxLoesewegW;
                DAT.A.InitSicherheitsabstandW = DAT.A.SicherheitsabstandW;
                DAT.A.InitEndstufeTypW = DAT.A.EndstufeTypW;
                DAT.A.InitMinimaleImpulslaengeW = DAT.A.MinimaleImpulslaengeW;
                DAT.A.InitVRefBetriebValueW = DAT.A.VRefBetriebValueW;
                DAT.A.InitWAxisMotor = DAT.A.WAxisMotor;
                DAT.A.InitWAxisSpindel = DAT.A.WAxisSpindel;
                DAT.A.InitSchritteProUmdrehungWAchsenMotor = DAT.A.SchritteProUmdrehungWAchsenMotor;
                DAT.A.InitAchsBremsenFlag = DAT.A.AchsBremsenFlag;
                // The three brake pause sets are assigned as whole objects rather than per axis.
                DAT.A.InitPauseNachBremseAuf = DAT.A.PauseNachBremseAuf;
                DAT.A.InitPauseNachBremseZu = DAT.A.PauseNachBremseZu;
                DAT.A.InitPauseVorBremseZu = DAT.A.PauseVorBremseZu;
                DAT.A.InitBremsAnschlussU = DAT.A.BremsAnschlussU;
                // TMRa
                DAT.A.InitTMRaWegProTMRaWert = DAT.A.TMRaWegProTMRaWert;
                DAT.A.InitTMRaMindAenderung = DAT.A.TMRaMindAenderung;
                DAT.A.InitTMRaSchrittWeiteProZyklus = DAT.A.TMRaSchrittWeiteProZyklus;
                DAT.A.InitTMRaMaxRegelSchritte = DAT.A.TMRaMaxRegelSchritte;
                DAT.A.InitCheckVAchse = DAT.A.CheckVAchse;
                DAT.A.InitOptionsV = DAT.A.OptionsV;
                DAT.A.InitVAxisMode = DAT.A.VAxisMode;
                DAT.A.BremsVFaktorInit = DAT.A.BremsVFaktor;
                DAT.A.PosMaxVInit = DAT.A.PosMaxV;
                DAT.A.InitAchsFaktorV = DAT.A.AchsFaktorV;
                DAT.A.InitNoVEndSwitch = DAT.A.NoVEndSwitch;
                DAT.A.InitEndschalterTypV = DAT.A.EndschalterTypV;
                DAT.A.InitMaxLoesewegV = DAT.A.MaxLoesewegV;
                DAT.A.InitSicherheitsabstandV = DAT.A.SicherheitsabstandV;
                DAT.A.InitEndstufeTypV = DAT.A.EndstufeTypV;
                DAT.A.InitMinimaleImpulslaengeV = DAT.A.MinimaleImpulslaengeV;
                DAT.A.InitVRefBetriebValueV = DAT.A.VRefBetriebValueV;
                DAT.A.InitVAxisMotor = DAT.A.VAxisMotor;
                DAT.A.InitVAxisSpindel = DAT.A.VAxisSpindel;
                DAT.A.InitSchritteProUmdrehungVAchsenMotor = DAT.A.SchritteProUmdrehungVAchsenMotor;
                DAT.A.InitVAxisAntriebsmotor = DAT.A.VAxisAntriebsmotor;
                DAT.A.InitVRampe = DAT.A.VRampe;
                DAT.A.InitServoRampeNothaltVAxis = DAT.A.ServoRampeNothaltVAxis;
                DAT.A.InitVRampeStart = DAT.A.VRampeStart;
                DAT.A.InitVGDrehenMaxV = DAT.A.VGDrehenMaxV;
                DAT.A.InitVGDrehenMaxServoV = DAT.A.VGDrehenMaxServoV;
                DAT.A.InitCheckRichtungHPV = DAT.A.CheckRichtungHPV;
                DAT.A.InitCheckNulldServoVEncoder = DAT.A.CheckNulldServoVEncoder;
                DAT.A.InitHzStatus1 = DAT.A.HzStatus1;
                DAT.A.InitHzStatus2 = DAT.A.HzStatus2;
                DAT.A.InitATLD_AbstandZ = DAT.A.ATLD_AbstandZ;
                // Test Blech
                if (DAT.A.DevFlagIndivBlankHeight)
                {
                    // The blank height baseline is saved only under DevFlagIndivBlankHeight, even
                    // though the working values above are set regardless of that flag.
                    DAT.A.InitUseIndivBlankHeight = DAT.A.ArbUseIndivBlankHeight;
                    DAT.A.InitBlankHeight = DAT.A.ArbBlankHeight;
                }
                // Korrekturwerte
                if (DAT.A.DevFlagKorrWert)
                {
                    // The correction set is saved as one assignment, and only when DevFlagKorrWert
                    // is on.
                    DAT.A.MBkorrWerte_Init = DAT.A.MBkorrWerte_Arb;
                }
            }
            // Reaching this point means the address check passed and every value was read without
            // a parse exception.
            return true;
        }
    }
}
