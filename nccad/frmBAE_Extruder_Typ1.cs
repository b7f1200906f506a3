/*
 * Edits the settings for two heaters, the filament push and retract distances and the slicer
 * version, and opens the drive parameter dialog. On load, the live heater states in DAT.A are
 * assigned to the temp heater states, and the text boxes are filled from them. OK and Save both go
 * through ParameterExtruderVerarbeiten, which parses the boxes, validates them and only then
 * assigns the results back to the live states. Save also copies the values into the Init fields
 * and writes the ini/XML file. Cancel closes without assigning anything. The extruder type given
 * to the constructor picks the title suffix and decides whether the filament distances are shown
 * and written back.
 */
using System;
using System.Windows.Forms;
using INI_FILE_HANDLING;
using KOSY_UTILS;
using STRUDAT.Strukturen;

namespace nccad
{
    public partial class frmBAE_Extruder_Typ1 : Form
    {
        private STL_3D_SLICEPARAMS tempSTL3Dslice;

        private StringUtils mySU = new StringUtils();
        private IFH myIFH = new IFH();
        /// <summary>
        /// Default type when the parameterless constructor is used: the title gets the 10-type
        /// suffix and the filament group is hidden.
        /// </summary>
        private int ExtruderTyp = 10;

        public frmBAE_Extruder_Typ1()
        {
            InitializeComponent();
        }

        public frmBAE_Extruder_Typ1(int _extrTyp)
        {
            InitializeComponent();
            ExtruderTyp = _extrTyp;
            // The slicer choice is shown only when DevFlagSlicer_2 is set; without it, Load and
            // ParameterExtruderVerarbeiten force version 1, stored as 0.
            gbxSlicer.Visible = DAT.A.DevFlagSlicer_2;
        }

        private void frmBAE_Extruder_Typ1_Load(object sender, EventArgs e)
        {
            SetzeTexte();
            // Edits go into tempHzStatus1/2. HzStatus1/2 are assigned only after every check in
            // ParameterExtruderVerarbeiten passes.
            DAT.A.tempHzStatus1 = DAT.A.HzStatus1;
            tbxHysterese1.Text = mySU.IntInString0(DAT.A.tempHzStatus1.HzHystereseNccad);
            tbxToleranz1.Text = mySU.IntInString0(DAT.A.tempHzStatus1.HzToleranzNccad);
            tbxOverrideFaktor1.Text = mySU.IntInString0(DAT.A.tempHzStatus1.HzOverrideFaktorNccad);
            tbxTempHotpoint1.Text = mySU.IntInString0(DAT.A.tempHzStatus1.HzTemperaturHotpoint);
            DAT.A.tempHzStatus2 = DAT.A.HzStatus2;
            tbxHysterese2.Text = mySU.IntInString0(DAT.A.tempHzStatus2.HzHystereseNccad);
            tbxToleranz2.Text = mySU.IntInString0(DAT.A.tempHzStatus2.HzToleranzNccad);
            tbxOverrideFaktor2.Text = mySU.IntInString0(DAT.A.tempHzStatus2.HzOverrideFaktorNccad);
            tbxTempHotpoint2.Text = mySU.IntInString0(DAT.A.tempHzStatus2.HzTemperaturHotpoint);
            // The chained assignment sets both the checkbox and the enabled state of the heater 2
            // group from HzAktiv.
            gbxHeizung2.Enabled = cbxHeizungAktiv2.Checked = DAT.A.tempHzStatus2.HzAktiv;
            cbxNTCextern2.Checked = DAT.A.tempHzStatus2.HzNTCextern;
            // HzOutMode true selects print-bed heating and false selects extruder heating;
            // ParameterExtruderVerarbeiten maps the radio buttons back the same way.
            if (DAT.A.tempHzStatus2.HzOutMode) rbtnHzDruckbett2.Checked = true;
            else rbtnHzExtruder2.Checked = true;
            // Only type 12 can show the filament group, and then only in Develop mode. Both
            // branches still fill the boxes, but only type 12 writes them back.
            if (ExtruderTyp == 12)
            {
                gbxFilament.Visible = lblWegVor.Visible = tbxWegVor.Visible = lblWegVorUnit.Visible = lblWegZurueck.Visible = tbxWegZurueck.Visible = lblWegZurueckUnit.Visible = DAT.A.Develop;
                tbxWegVor.Text = StringUtils.DoubleInString3(DAT.A.ArbDruckParams.WegVordruecken);
                tbxWegZurueck.Text = StringUtils.DoubleInString3(DAT.A.ArbDruckParams.WegZurueckziehen);
            }
            else
            {
                gbxFilament.Visible = lblWegVor.Visible = tbxWegVor.Visible = lblWegVorUnit.Visible = false;
                lblWegZurueck.Visible = tbxWegZurueck.Visible = lblWegZurueckUnit.Visible = false;
                tbxWegVor.Text = StringUtils.DoubleInString3(DAT.A.ArbDruckParams.WegVordruecken);
                tbxWegZurueck.Text = StringUtils.DoubleInString3(DAT.A.ArbDruckParams.WegZurueckziehen);
            }
            if (DAT.A.DevFlagSlicer_2)
            {
                // The stored version is zero-based. A stored 1 checks the "Version 2" button, and
                // any other value checks "Version 1".
                if (DAT.A.ArbSTL3Dslice.SlicerVersion == 1) rbtnSlicerVersion_2.Checked = true;
                else rbtnSlicerVersion_1.Checked = true;
            }
            else
            {
                rbtnSlicerVersion_1.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool fehlerfrei = true;
            // Applies without writing the file. If a check fails, the form stays open with focus
            // on the offending box.
            fehlerfrei = ParameterExtruderVerarbeiten(false);
            if (fehlerfrei) Close();
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            bool fehlerfrei = true;
            fehlerfrei = ParameterExtruderVerarbeiten(true);
            if (fehlerfrei) Close();
        }

        /// <summary>
        /// Returns false on the first failed check after showing a message and focusing that box.
        /// The temp states are already overwritten with the parsed text at that point, but
        /// HzStatus1/2 are left as they were. Heater 2 is validated even when it is inactive. The
        /// hotpoint boxes are validated too, although the designer hides them, so their text comes
        /// only from Load or the defaults button.
        /// </summary>
        private bool ParameterExtruderVerarbeiten(bool speichern)
        {
            int temp_int = 0;
            DAT.A.tempHzStatus1.HzHystereseNccad = mySU.StringToInt32(tbxHysterese1.Text);
            DAT.A.tempHzStatus1.HzToleranzNccad = mySU.StringToInt32(tbxToleranz1.Text);
            DAT.A.tempHzStatus1.HzOverrideFaktorNccad = mySU.StringToInt32(tbxOverrideFaktor1.Text);
            DAT.A.tempHzStatus1.HzTemperaturHotpoint = mySU.StringToInt32(tbxTempHotpoint1.Text);
            DAT.A.tempHzStatus2.HzHystereseNccad = mySU.StringToInt32(tbxHysterese2.Text);
            DAT.A.tempHzStatus2.HzToleranzNccad = mySU.StringToInt32(tbxToleranz2.Text);
            DAT.A.tempHzStatus2.HzOverrideFaktorNccad = mySU.StringToInt32(tbxOverrideFaktor2.Text);
            DAT.A.tempHzStatus2.HzTemperaturHotpoint = mySU.StringToInt32(tbxTempHotpoint2.Text);
            DAT.A.tempHzStatus2.HzAktiv = cbxHeizungAktiv2.Checked;
            DAT.A.tempHzStatus2.HzNTCextern = cbxNTCextern2.Checked;
            if (rbtnHzDruckbett2.Checked) DAT.A.tempHzStatus2.HzOutMode = true;
            else DAT.A.tempHzStatus2.HzOutMode = false;
            if (!(DAT.A.tempHzStatus1.HzHystereseNccad > 0))
            {
                MessageBox.Show("Die Hysterese muss größer als 0 angegeben werden!");
                tbxHysterese1.Focus();
                return false;
            }
            // Tolerance must be strictly greater than hysteresis. For example, hysteresis 10 with
            // tolerance 10 fails, while 10 with 20 (the designer defaults) passes.
            if (!(DAT.A.tempHzStatus1.HzToleranzNccad > DAT.A.tempHzStatus1.HzHystereseNccad))
            {
                MessageBox.Show("Die Toleranz muss größer als die Hysterese angegeben werden!");
                tbxToleranz1.Focus();
                return false;
            }
            if (!(DAT.A.tempHzStatus1.HzOverrideFaktorNccad > 0))
            {
                MessageBox.Show("Der Override-Faktor muss größer als null angegeben werden!");
                tbxOverrideFaktor1.Focus();
                return false;
            }
            if (!(DAT.A.tempHzStatus1.HzTemperaturHotpoint > 0))
            {
                MessageBox.Show("Der Temperatur-Hotpoint muss größer als null angegeben werden!");
                tbxTempHotpoint1.Focus();
                return false;
            }
            if (!(DAT.A.tempHzStatus2.HzHystereseNccad > 0))
            {
                MessageBox.Show("Die Hysterese muss größer als 0 angegeben werden!");
                tbxHysterese2.Focus();
                return false;
            }
            if (!(DAT.A.tempHzStatus2.HzToleranzNccad > DAT.A.tempHzStatus2.HzHystereseNccad))
            {
                MessageBox.Show("Die Toleranz muss größer als die Hysterese angegeben werden!");
                tbxToleranz2.Focus();
                return false;
            }
            if (!(DAT.A.tempHzStatus2.HzOverrideFaktorNccad > 0))
            {
                MessageBox.Show("Der Override-Faktor muss größer als null angegeben werden!");
                tbxOverrideFaktor2.Focus();
                return false;
            }
            if (!(DAT.A.tempHzStatus2.HzTemperaturHotpoint > 0))
            {
                MessageBox.Show("Der Temperatur-Hotpoint muss größer als null angegeben werden!");
                tbxTempHotpoint2.Focus();
                return false;
            }
            DAT.A.HzStatus1 = DAT.A.tempHzStatus1;
            DAT.A.HzStatus2 = DAT.A.tempHzStatus2;
            if (ExtruderTyp == 12)
            {
                DAT.A.ArbDruckParams.WegVordruecken = mySU.StringToDouble(tbxWegVor.Text);
                DAT.A.ArbDruckParams.WegZurueckziehen = mySU.StringToDouble(tbxWegZurueck.Text);
            }
            // Resetting to 0 first means that, without DevFlagSlicer_2, the stored version is
            // always 0 whatever the radio buttons show.
            DAT.A.ArbSTL3Dslice.SlicerVersion = 0;
            if (DAT.A.DevFlagSlicer_2)
            {
                if (rbtnSlicerVersion_2.Checked) DAT.A.ArbSTL3Dslice.SlicerVersion = 1;
                else DAT.A.ArbSTL3Dslice.SlicerVersion = 0;
            }

            // Copies the committed values into the Init fields, then writes all sections to the
            // ini file. temp_int is passed by reference, but its value is not read afterwards.
            if (speichern)
            {
                DAT.A.InitHzStatus1 = DAT.A.HzStatus1;
                DAT.A.InitHzStatus2 = DAT.A.HzStatus2;
                DAT.A.InitSTL3Dslice.SlicerVersion = DAT.A.ArbSTL3Dslice.SlicerVersion;
                DAT.A.InitDruckParams.WegVordruecken = DAT.A.ArbDruckParams.WegVordruecken;
                DAT.A.InitDruckParams.WegZurueckziehen = DAT.A.ArbDruckParams.WegZurueckziehen;
                MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.AlleSektionen, ref temp_int);
            }
            // Runs after every successful OK or Save, whether or not the file was written.
            frmMaster.InitHzNTCtabellen();
            return true;
        }

        /// <summary>
        /// Other type values leave the suffix empty, so the title then ends in a trailing space.
        /// The hotpoint labels and unit labels are not set here and keep their designer text.
        /// </summary>
        private void SetzeTexte()
        {
            string ext_Typ = string.Empty;
            if (ExtruderTyp == 10) ext_Typ = "KSZDK10";
            if (ExtruderTyp == 12) ext_Typ = "KSZDK12";
            if (ExtruderTyp == 20) ext_Typ = "KSZDK20";
            this.Text = Sprache_nccad.TexteNccad.GetText(10105) + " " + ext_Typ;
            gbxHeizung.Text = Sprache_nccad.TexteNccad.GetText(10419);
            gbxHeizung1.Text = Sprache_nccad.TexteNccad.GetText(10419) + " 1";
            lblHysterese1.Text = Sprache_nccad.TexteNccad.GetText(10420);
            lblHystereseEinheit1.Text = Sprache_nccad.TexteNccad.GetText(10421);
            lblToleranz1.Text = Sprache_nccad.TexteNccad.GetText(10422);
            lblToleranzEinheit1.Text = Sprache_nccad.TexteNccad.GetText(10421);
            lblOverrideFaktor1.Text = Sprache_nccad.TexteNccad.GetText(10424);
            lblOverrideFaktorEinheit1.Text = "[%]";
            gbxSlicer.Text = Sprache_nccad.TexteNccad.GetText(10672);
            rbtnSlicerVersion_1.Text = Sprache_nccad.TexteNccad.GetText(10673) + " 1";
            rbtnSlicerVersion_2.Text = Sprache_nccad.TexteNccad.GetText(10673) + " 2";
            gbxFilament.Text = Sprache_nccad.TexteNccad.GetText(10674);
            lblWegVor.Text = Sprache_nccad.TexteNccad.GetText(10675) + ":";
            lblWegZurueck.Text = Sprache_nccad.TexteNccad.GetText(10676) + ":";
            gbxAntrieb1.Text = Sprache_nccad.TexteNccad.GetText(10428);
            btnAntrieb1.Text = Sprache_nccad.TexteNccad.GetText(10429);
            rbtnAntriebC1.Text = Sprache_nccad.TexteNccad.GetText(5050);
            rbtnAntriebU1.Text = Sprache_nccad.TexteNccad.GetText(4624);
            btnStandardwerte1.Text = Sprache_nccad.TexteNccad.GetText(3082);
            gbxHeizung2.Text = Sprache_nccad.TexteNccad.GetText(10419) + " 2";
            cbxHeizungAktiv2.Text = Sprache_nccad.TexteNccad.GetText(10425);
            lblHysterese2.Text = Sprache_nccad.TexteNccad.GetText(10420);
            lblHystereseEinheit2.Text = Sprache_nccad.TexteNccad.GetText(10421);
            lblToleranz2.Text = Sprache_nccad.TexteNccad.GetText(10422);
            lblToleranzEinheit2.Text = Sprache_nccad.TexteNccad.GetText(10421);
            lblOverrideFaktor2.Text = Sprache_nccad.TexteNccad.GetText(10424);
            lblOverrideFaktorEinheit2.Text = "[%]";
            cbxNTCextern2.Text = Sprache_nccad.TexteNccad.GetText(10427);
            lblEingesetztAls2.Text = Sprache_nccad.TexteNccad.GetText(5118);
            rbtnHzExtruder2.Text = Sprache_nccad.TexteNccad.GetText(10418);
            rbtnHzDruckbett2.Text = Sprache_nccad.TexteNccad.GetText(10450);
            btnStandardwerte2.Text = Sprache_nccad.TexteNccad.GetText(3082);
            btnSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4155);
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318);
            btnOK.Text = Sprache_nccad.TexteNccad.GetText(3834);
        }

        /// <summary>
        /// Besides the heater 1 defaults, this also resets both filament distances; the heater 2
        /// defaults button does not touch them. The hotpoint is formatted with DoubleInString0,
        /// while the other values use IntInString0. Only the boxes change; nothing is applied until
        /// OK or Save.
        /// </summary>
        private void btnStandardwerte1_Click(object sender, EventArgs e)
        {
            string temp_wert = "";
            temp_wert = mySU.IntInString0(DAT.A.HzStatusDefault1.HzHystereseNccad);
            tbxHysterese1.Text = temp_wert;
            temp_wert = mySU.IntInString0(DAT.A.HzStatusDefault1.HzToleranzNccad);
            tbxToleranz1.Text = temp_wert;
            temp_wert = mySU.IntInString0(DAT.A.HzStatusDefault1.HzOverrideFaktorNccad);
            tbxOverrideFaktor1.Text = temp_wert;
            temp_wert = StringUtils.DoubleInString0(DAT.A.HzStatusDefault1.HzTemperaturHotpoint);
            tbxTempHotpoint1.Text = temp_wert;
            temp_wert = StringUtils.DoubleInString3(DAT.A.DefaultDruckParams.WegVordruecken);
            tbxWegVor.Text = temp_wert;
            temp_wert = StringUtils.DoubleInString3(DAT.A.DefaultDruckParams.WegZurueckziehen);
            tbxWegZurueck.Text = temp_wert;
        }

        private void btnStandardwerte2_Click(object sender, EventArgs e)
        {
            string temp_wert = "";
            temp_wert = mySU.IntInString0(DAT.A.HzStatusDefault2.HzHystereseNccad);
            tbxHysterese2.Text = temp_wert;
            temp_wert = mySU.IntInString0(DAT.A.HzStatusDefault2.HzToleranzNccad);
            tbxToleranz2.Text = temp_wert;
            temp_wert = mySU.IntInString0(DAT.A.HzStatusDefault2.HzOverrideFaktorNccad);
            tbxOverrideFaktor2.Text = temp_wert;
            temp_wert = StringUtils.DoubleInString0(DAT.A.HzStatusDefault2.HzTemperaturHotpoint);
            tbxTempHotpoint2.Text = temp_wert;
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel. Nothing from the boxes is assigned to
        /// HzStatus1/2 on this path.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void btnAntrieb1_Click(object sender, EventArgs e)
        {
            ZeigeAntriebsParameter();
        }

        /// <summary>
        /// Opens the machine parameter dialog on the C-axis tab with its own OK/Cancel/Save buttons
        /// visible. The three C-axis flags are reset before InitFormKosyPara runs. Any result other
        /// than Cancel marks the CAM data as changed in frmMaster.
        /// </summary>
        private void ZeigeAntriebsParameter()
        {
            DialogResult dlg_res = DialogResult.Cancel;
            MISC.frmParameter frm_parameter = new MISC.frmParameter(Maschinen.LadeMaschinenBild(DAT.A.Maschine.Maschinentyp));
            DAT.A.CAxisActivated = -1;
            DAT.A.ServoCAxisActivated = 0;
            DAT.A.CheckCAchse = -1;
            frm_parameter.tabctrlParameter.Visible = true;
            frm_parameter.btnOK.Visible = true;
            frm_parameter.btnAbbrechen.Visible = true;
            frm_parameter.btnSpeichern.Visible = true;
            frm_parameter.InitFormKosyPara();
            frm_parameter.tabctrlParameter.SelectedTab = frm_parameter.tbp11_C_Achse;
            dlg_res = frm_parameter.ShowDialog();
            if (dlg_res != DialogResult.Cancel)
            {
                frmMaster.Flag_CAM_Changed = true;
            }
        }

        /// <summary>
        /// Keeps the heater 2 group's enabled state in step with the checkbox, the same coupling
        /// that Load sets up.
        /// </summary>
        private void cbxHeizungAktiv2_CheckedChanged(object sender, EventArgs e)
        {
            gbxHeizung2.Enabled = cbxHeizungAktiv2.Checked;
        }

        /// <summary>
        /// Passes every key event of the push/retract distance boxes to
        /// KeyboardUtils.IgnoriereAusserZahl with false.
        /// </summary>
        private void tbxWegVorZurueck_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.IgnoriereAusserZahl(e, false);
        }
    }
}
