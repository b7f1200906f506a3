/*
 * A settings dialog that edits CAD values held in the shared static DAT.A: the STL facet
 * resolution, whether circles and arcs are resolved by chord length or by segment height, and the
 * number of planes for turning and milling. Load fills the controls from DAT.A and sizes the form
 * and shows or hides groups depending on the lathe and arc-resolution flags. OK writes the entered
 * values back to DAT.A for the running session. Save also copies them into the Init fields and
 * writes the ini XML file. Both refresh the CAD tree and the STL viewer when the current file's
 * Betriebsmode is 15, then close the form.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using DAT;

namespace nccad
{
    public partial class frmCADEinstellungen : Form
    {
        /// <summary>
        /// Converts the text boxes into numbers for the range check and for both OK and Save.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();

        public frmCADEinstellungen()
        {
            InitializeComponent();
        }

        private void txtSTLFacettierung_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
            // Return runs the same range check as leaving the box, so Enter validates without
            // moving focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                txtSTLFacettierung_Leave(sender, e);
            }
        }

        private void txtSTLFacettierung_Leave(object sender, EventArgs e)
        {
            // Accepts values from 0.05 to 1 inclusive, so 0.05 and 1 pass and 0.04 is rejected. An
            // out-of-range value shows message 3009 and puts focus back in the box, but the text
            // is left unchanged.
            double Wert = 0;
            Wert = myStrUtls.StringToDouble(txtSTLFacettierung.Text);
            // check Bereich
            if (Wert < 0.05 || Wert > 1)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(3009));
                txtSTLFacettierung.Focus();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The facet value is stored as a float, while chord length and segment height are
            // stored as doubles.
            DAT.A.STLCalcResolX = myStrUtls.StringToFloat(txtSTLFacettierung.Text);
            DAT.A.Sehnenlaenge = myStrUtls.StringToDouble(txtSehnenlaenge.Text);
            DAT.A.SegmentHoehe = myStrUtls.StringToDouble(txtSegmentHoehe.Text);
            if (rbtnSehnenlaege.Checked) DAT.A.AufloesungSehnenlaenge = true;
            else DAT.A.AufloesungSehnenlaenge = false;

            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                // The tree and the viewer are rebuilt from DAT.A, so the new values must be stored
                // before this call.
                frmMaster.myTreeFunk.CADTreeFill(1);
                frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
            }
            if (rbtn4Ebenen.Checked) DAT.A.AnzahlEbenen = 4;
            else DAT.A.AnzahlEbenen = 2;

            Close();

        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            int SaveFlag = 0;
            DAT.A.STLCalcResolX = myStrUtls.StringToFloat(txtSTLFacettierung.Text);
            DAT.A.Sehnenlaenge = myStrUtls.StringToDouble(txtSehnenlaenge.Text);
            DAT.A.SegmentHoehe = myStrUtls.StringToDouble(txtSegmentHoehe.Text);
            // The Init copies hold the values written to the ini file.
            DAT.A.InitSTLCalcResolX = DAT.A.STLCalcResolX;
            // Save also writes the chord-length versus segment-height choice as the startup
            // default; OK takes it for the session only.
            if (rbtnSehnenlaege.Checked) DAT.A.AufloesungSehnenlaenge = true;
            else DAT.A.AufloesungSehnenlaenge = false;
            if (rbtn4Ebenen.Checked) DAT.A.AnzahlEbenen = 4;
            else DAT.A.AnzahlEbenen = 2;

            DAT.A.InitSehnenlaenge = DAT.A.Sehnenlaenge;
            DAT.A.InitSegmentHoehe = DAT.A.SegmentHoehe;
            DAT.A.InitAufloesungSehnenlaenge = DAT.A.AufloesungSehnenlaenge;
            DAT.A.InitAnzahlEbenen = DAT.A.AnzahlEbenen;

            // Persists the SAVE_VIEWINI section to the ini path held in DAT.A.
            MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.SAVE_VIEWINI, ref SaveFlag);

            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                frmMaster.myTreeFunk.CADTreeFill(1);
                frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
            }

            Close();

        }

        private void frmCADEinstellungen_Load(object sender, EventArgs e)
        {
            // Language texts are set first, so the designer's German captions are replaced before
            // the form is shown.
            SetzeTexte();

            // On a lathe only the circle and arc group is shown, moved to the top left, and all
            // fields are still filled from the current values.
            if (DAT.A.IsDrehBank == true)
            {
                // Shrinks the form to fit the single remaining group.
                this.Height = 196;
                gbxSTLFacettierung.Visible = false;
                gbxDrehFraes.Visible = false;
                gbxAufloesung.Top = 2;
                gbxAufloesung.Left = 3;
                // Checking a radio button fires its CheckedChanged handler, which enables the
                // matching text box. The designer starts with chord length checked and the segment
                // height box disabled, so that state already holds when no event fires.
                if (DAT.A.AufloesungSehnenlaenge) rbtnSehnenlaege.Checked = true;
                else rbtnSegmentHoehe.Checked = true;
                // Invariant culture with F3 always writes a decimal point, so a chord length of
                // 0.2 is shown as "0.200".
                this.txtSehnenlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Sehnenlaenge);
                this.txtSegmentHoehe.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.SegmentHoehe);
                this.txtSTLFacettierung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.STLCalcResolX);
                if (DAT.A.AnzahlEbenen == 2) rbtn2Ebenen.Checked = true;
                else rbtn4Ebenen.Checked = true;
            }
            else
            {
                if (DAT.A.WinkelBogenAufloesung)
                {
                    // With arc resolution turned on, the full form of height 400 shows all three
                    // groups.
                    this.Height = 400;
                    gbxAufloesung.Visible = true;

                    if (DAT.A.AufloesungSehnenlaenge) rbtnSehnenlaege.Checked = true;
                    else rbtnSegmentHoehe.Checked = true;

                    this.txtSehnenlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Sehnenlaenge);
                    this.txtSegmentHoehe.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.SegmentHoehe);

                }
                else
                {
                    // With arc resolution turned off, the group is hidden, but its fields are
                    // still filled so that OK and Save write back the current values unchanged.
                    this.Height = 190;
                    gbxAufloesung.Visible = false;
                    if (DAT.A.AufloesungSehnenlaenge) rbtnSehnenlaege.Checked = true;
                    else rbtnSegmentHoehe.Checked = true;
                    this.txtSehnenlaenge.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Sehnenlaenge);
                    this.txtSegmentHoehe.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.SegmentHoehe);
                }

                this.txtSTLFacettierung.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.STLCalcResolX);
                if (DAT.A.AnzahlEbenen == 2) rbtn2Ebenen.Checked = true;
                else rbtn4Ebenen.Checked = true;

            }


        }

        private void SetzeTexte()
        {
            // Each caption is looked up by message id in the language texts.
            this.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10442);
            gbxSTLFacettierung.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb8376);
            lblSTLFacettierung.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10443);
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb4318);
            btnOK.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb3834);
            btnSpeichern.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb8414);
            rbtnSehnenlaege.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10473);
            gbxAufloesung.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10479);
            rbtnSegmentHoehe.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10478);
            gbxDrehFraes.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10644);
            lblAnzahlEbenen.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10645);
            rbtn2Ebenen.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10646);
            rbtn4Ebenen.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.MsgId.msgb10647);
        }

        private void rbtnSehnenlaege_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons raise CheckedChanged when the selection moves, so only the one that
            // became checked acts.
            if (rbtnSehnenlaege.Checked)
            {
                SetzeAufloesung(true);

            }
        }

        private void rbtnSegmentHoehe_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSegmentHoehe.Checked)
            {
                SetzeAufloesung(false);


            }
        }

        /// <summary>
        /// True enables the chord-length input and its unit label and disables the segment-height
        /// pair; false does the reverse. Only one resolution value can be edited at a time, though
        /// OK and Save read both boxes.
        /// </summary>
        private void SetzeAufloesung(Boolean Wert)
        {
            if (Wert)
            {
                txtSehnenlaenge.Enabled = true;
                lblUnitSehnenlaenge.Enabled = true;
                lblSegmentHoeheUnit.Enabled = false;
                txtSegmentHoehe.Enabled = false;
            }
            else
            {
                txtSehnenlaenge.Enabled = false;
                lblUnitSehnenlaenge.Enabled = false;
                lblSegmentHoeheUnit.Enabled = true;
                txtSegmentHoehe.Enabled = true;
            }
        }
    }
}
