/*
 * Lets the user switch macros on or off, preview each macro file, and write the choices back to
 * the shared settings in DAT.A. On load the check boxes are filled from DAT.A.MakroManager. OK
 * copies them back and shows a restart notice. Save copies them, also assigns
 * DAT.A.MakroManagerInit, writes the ini XML file and runs CheckBasicMakro on the macro object
 * passed to the constructor. Each preview button opens a modal frmVorschau on one path from
 * DAT.A.Pfade and disposes it when the dialog closes, while Cancel closes without touching the
 * settings.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using MISC;
using DAT;
using Sprache_nccad;



namespace nccad
{
    public partial class frmMakroEinstellungen : Form
    {
        /// <summary>
        /// Holds only the most recently opened preview; each click replaces it and disposes it once
        /// the modal dialog returns, so outside a click handler it refers to a disposed form.
        /// </summary>
        private frmVorschau myVorschau;
        /// <summary>
        /// Supplied by the caller; its CheckBasicMakro runs after a save and before either G65
        /// preview opens.
        /// </summary>
        private INTERPRETER.Makro myMakro;


        /// <summary>
        /// Entry point into shell32, wrapped by the static FindExecutable method further down.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        public static extern IntPtr FindExecutableA(string lpFile, string lpDirectory, StringBuilder lpResult);




        /// <summary>
        /// Only builds the controls; the current settings are read into them later, in the Load
        /// handler.
        /// </summary>
        public frmMakroEinstellungen(INTERPRETER.Makro meinMakro)
        {
            InitializeComponent();
            myMakro = meinMakro;
        }

        /// <summary>
        /// Closes without calling ParameterAuswerten, so DAT.A.MakroManager keeps its previous
        /// values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes false, so only MakroManager receives the check box states; MakroManagerInit and
        /// the ini file are left as they were.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ParameterAuswerten(false);
            ZeigeHinweis();
            this.Close();
        }
        /// <summary>
        /// The settings are copied into DAT.A, including MakroManagerInit, before the ini file is
        /// written, so the write sees the new values.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            int errori = 0;

            ParameterAuswerten(true);  // TRUE: mit Übernahme

            // falls Pfad noch nicht angelegt ist, erst mal anlegen
            if (!Directory.Exists(Path.GetDirectoryName(DAT.A.IniPathFileName))) Directory.CreateDirectory(Path.GetDirectoryName(DAT.A.IniPathFileName));

            // The directory of IniPathFileName exists at this point because of the check just
            // before; errori is filled by reference from the save call.
            FileImportExport.SavePrivateIniXMLFile(
                DAT.A.IniPathFileName, DAT.A.SaveSections.iniFile, ref errori);

            // Runs after the file is written, so the macro check works on the settings just
            // stored.
            myMakro.CheckBasicMakro();
            this.Close();
        }

        /// <summary>
        /// Shown only on OK; Save closes without this notice.
        /// </summary>
        private void ZeigeHinweis()
        {
            MessageBox.Show("Zur Übernahme der Einstellungen muss " + Application.ProductName + 
                " neu gestartet werden.",
                "Neustart der Anwendung erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <param name="mitUebernahme">falls TRUE: Einstellungen werden permanent übernommen</param>
        private void ParameterAuswerten(bool mitUebernahme)
        {
            // Each check box maps one to one onto a MakroManager flag, and SetValuesInControls
            // does the reverse mapping, so a new flag needs a line in both methods.
            DAT.A.MakroManager.BAEstartActive = this.cbxBAEstart.Checked;
            DAT.A.MakroManager.BAEstopActive = this.cbxBAEstop.Checked;
            DAT.A.MakroManager.G76active = this.cbxG76.Checked;
            DAT.A.MakroManager.G77active = this.cbxG77.Checked;
            DAT.A.MakroManager.G78active = this.cbxG78.Checked;
            DAT.A.MakroManager.ManualCtrlCloseActive = this.cbxManualClose.Checked;
            DAT.A.MakroManager.ManualCtrlOpenActive = this.cbxManualOpen.Checked;
            DAT.A.MakroManager.ProgEndActive = this.cbxProgEnd.Checked;
            DAT.A.MakroManager.ProgEndAlways = this.cbxProgEndAlways.Checked;
            DAT.A.MakroManager.ProgStartActive = this.cbxProgStart.Checked;

            // erst hier, nach 'btnSave_Click', wird 'MakroManagerInit' mit 'MakroManager' überschrieben,
            // falls die Einstellungen übernommen werden sollen => Auswirkung SOFORT
            // ANSONSTEN: Einstellungen werden erst beim nächsten Programmstart übernommen
            if (mitUebernahme) DAT.A.MakroManagerInit = DAT.A.MakroManager;
        }


        private void frmMakroEinstellungen_Load(object sender, EventArgs e)
        {
            // Texte in der gewählten Landessprache einblenden
            SetzeTexte();

            // Werte in Controls einblenden
            SetValuesInControls();

            // With focus on Cancel, pressing Enter or Space right after opening closes the dialog
            // without applying anything.
            btnCancel.Focus();
        }

        private void SetzeTexte()
        {
            // If any text lookup throws, the message is shown and every assignment after it is
            // skipped, so those controls keep their designer texts.
            try
            {
                this.Text = TexteNccad.GetText(10561);
                this.gbxEinstellungen.Text = TexteNccad.GetText(10562);
                // The hint box shows two texts separated by one blank line.
                this.tbxHinweis.Text = TexteNccad.GetText(10563) + "\r\n\r\n" + TexteNccad.GetText(10564);
                this.gbxBAE.Text = TexteNccad.GetText(10565);
                this.cbxBAEstart.Text = TexteNccad.GetText(10566);
                this.cbxBAEstop.Text = TexteNccad.GetText(10567);
                this.gbxG7makros.Text = TexteNccad.GetText(10579);
                this.cbxG76.Text = TexteNccad.GetText(10576);
                this.cbxG77.Text = TexteNccad.GetText(10577);
                this.cbxG78.Text = TexteNccad.GetText(10578);
                this.gbxProgramm.Text = TexteNccad.GetText(10569);
                this.cbxProgStart.Text = TexteNccad.GetText(10570);
                this.cbxProgEnd.Text = TexteNccad.GetText(10571);
                this.cbxProgEndAlways.Text = TexteNccad.GetText(10572);
                this.gbxHandsteuerung.Text = TexteNccad.GetText(10573);
                this.cbxManualOpen.Text = TexteNccad.GetText(10574);
                this.cbxManualClose.Text = TexteNccad.GetText(10575);
                this.gbxUpDown.Text = TexteNccad.GetText(10610);
                if (DAT.A.IndexBAE == 11)    // G40-Wahl; Up- soll Drauf-, Down- Absenkbewegung heißen
                {
                    this.lblG65Up.Text = TexteNccad.GetText(10611);     // G65 für Auflage-Drauf-Bewegungen mit G40
                    this.lblG65Down.Text = TexteNccad.GetText(10613);
                }
                else // bei G41/G42 
                {
                    this.lblG65Up.Text = TexteNccad.GetText(10612);     // G65 für Auflage-Drauf-Bewegungen mit G41/G42
                    this.lblG65Down.Text = TexteNccad.GetText(10614);
                }
                // One chained assignment gives the nine "show macro" buttons the same text; the
                // two G65 buttons get a different one below.
                this.btnBAEstart.Text = this.btnBAEstop.Text = this.btnG76.Text = this.btnG77.Text = this.btnG78.Text = this.btnProgStart.Text =
                    this.btnProgEnd.Text = this.btnManualOpen.Text = this.btnManualClose.Text = TexteNccad.GetText(10568);
                this.btnG65Up.Text = this.btnG65Down.Text = TexteNccad.GetText(10615);

                this.btnOK.Text = TexteNccad.GetText(3834);
                this.btnSave.Text = TexteNccad.GetText(4155);
                this.btnCancel.Text = TexteNccad.GetText(4318);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Reads only from MakroManager, not MakroManagerInit, so the dialog shows values set by an
        /// earlier OK even if they were not saved.
        /// </summary>
        private void SetValuesInControls()
        {
            this.cbxBAEstart.Checked = DAT.A.MakroManager.BAEstartActive;
            this.cbxBAEstop.Checked = DAT.A.MakroManager.BAEstopActive;
            this.cbxG76.Checked = DAT.A.MakroManager.G76active;
            this.cbxG77.Checked = DAT.A.MakroManager.G77active;
            this.cbxG78.Checked = DAT.A.MakroManager.G78active;
            this.cbxManualClose.Checked = DAT.A.MakroManager.ManualCtrlCloseActive;
            this.cbxManualOpen.Checked = DAT.A.MakroManager.ManualCtrlOpenActive;
            this.cbxProgEnd.Checked = DAT.A.MakroManager.ProgEndActive;
            this.cbxProgEndAlways.Checked = DAT.A.MakroManager.ProgEndAlways;
            this.cbxProgStart.Checked = DAT.A.MakroManager.ProgStartActive;
        }

        /// <summary>
        /// Returns the program the shell associates with the given file, or a text starting with
        /// "Error:". A return value of 32 or more counts as success and the buffer of 1024
        /// characters is returned; for example, a result of 2 gives "Error: (2)". Callers can only
        /// tell the two cases apart by that prefix.
        /// </summary>
        public static string FindExecutable(string pv_strFilename)
        {
            StringBuilder l_objResult = new StringBuilder(1024);
            long l_lngRetVal = 0;

            l_lngRetVal = FindExecutableA(pv_strFilename, string.Empty, l_objResult).ToInt64();
            if (l_lngRetVal >= 32)
            {
                return l_objResult.ToString();
            }
            else
            {
                return string.Format("Error: ({0})", l_lngRetVal);
            }
        }

        /// <summary>
        /// Same pattern as every preview handler: open a preview on one macro path, wait for it to
        /// close, then dispose it.
        /// </summary>
        private void btnBAEstart_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_BAE_START);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnBAEstop_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_BAE_STOP);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnG76_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_G76);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnG77_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_G77);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        /// <summary>
        /// The button starts disabled in the designer, so this runs only if the button is enabled
        /// somewhere else.
        /// </summary>
        private void btnG78_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_G78);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnProgStart_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_PROGRAM_START);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnProgEnd_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_PROGRAM_END);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnManualOpen_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_MANUAL_OPEN);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        private void btnManualClose_Click(object sender, EventArgs e)
        {
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_MANUAL_CLOSE);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        /// <summary>
        /// Setting Cancel stops the form from switching to the help cursor; the help file opens
        /// directly on the macro programming topic.
        /// </summary>
        private void frmMakroEinstellungen_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, 
                HelpNavigator.Topic, "Makro-Programmierung.html");
        }

        /// <summary>
        /// The macro check runs before the preview opens, so the preview shows the file as it
        /// stands after the check.
        /// </summary>
        private void btnG65Up_Click(object sender, EventArgs e)
        {
            myMakro.CheckBasicMakro();
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_G65_UP);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }

        /// <summary>
        /// Same steps as the G65 Up handler, but on the G65 Down macro file.
        /// </summary>
        private void btnG65Down_Click(object sender, EventArgs e)
        {
            myMakro.CheckBasicMakro();
            myVorschau = new frmVorschau(DAT.A.Pfade.pfnMAKROS_G65_DOWN);
            myVorschau.ShowDialog();
            myVorschau.Dispose();
        }
    }
}
