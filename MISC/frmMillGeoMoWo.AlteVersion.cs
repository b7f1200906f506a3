/*
 * Edits the geometry and cutting data of one milling tool, of type MO or WO, and keeps that tool
 * in a .Tool file. FraeseToDialog copies a PARAMETER.Werkzeug_Fraese into the controls and sets
 * which fields are enabled for its type and corner shape. DialogToFraese reads the controls back,
 * and CheckInputData picks the tool's own input check. Most edits end in btnSpeichern_Click: a
 * field's Leave handler normalizes its text and saves, Enter in that field calls the same Leave
 * handler, and type or shank changes save too. The shared flag m_bLaden makes that save return
 * early while a file is being loaded, so filling the controls cannot write the file back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

namespace MISC
{
    public partial class frmMillGeoMoWo : Form
    {
        #region   Properties

        /// <summary>
        /// Path of the .Tool file this dialog reads and writes. The constructor sets it to empty,
        /// and an empty path makes the next save open a save dialog. Once a file is loaded or a
        /// save path is chosen, the path stays set, so later saves overwrite that file without
        /// asking again.
        /// </summary>
        string m_sToolFileName;
        /// <summary>
        /// True while a tool is being copied into the controls. btnSpeichern_Click returns at once
        /// while it is set, because FraeseToDialog changes combo boxes and radio buttons whose
        /// handlers call the save. Each place that sets it to true sets it back to false once the
        /// copy is done.
        /// </summary>
        bool m_bLaden;
        
        #endregion

        #region   Constructor

        /// <summary>
        /// Builds the controls and starts with no tool file. Nothing is loaded here: the Load
        /// handler reads the file named by ToolFileName, so the property can still be set between
        /// construction and showing the form.
        /// </summary>
        public frmMillGeoMoWo()
        {
            InitializeComponent();

            m_sToolFileName = "";
        }

        #endregion

        /// <summary>
        /// Gets or sets the tool file path with no checks. A value set before the form is shown
        /// decides, in frmMillGeoMoWo_Load, whether a file is loaded. After the dialog closes, it
        /// holds the file last loaded or chosen for saving, or else whatever the caller set.
        /// </summary>
        public string ToolFileName
        {
            get { return m_sToolFileName; }
            set { m_sToolFileName = value; }
        }

        #region   Event Handlers

        /// <summary>
        /// Puts the dialog into its starting state and, if ToolFileName names an existing file,
        /// shows that tool. m_bLaden must be computed before the two index changes, because each
        /// change can reach a save through the change handlers.
        /// </summary>
        private void frmMillGeoMoWo_Load(object sender, EventArgs e)
        {
            // The corner-type group starts disabled; only the WO branch of
            // cboFraesertyp_SelectedIndexChanged enables it again.
            gbxEckradiusTyp.Enabled = false;
            // Setting SelectedIndex raises SelectedIndexChanged, which rebuilds the dialog from a
            // new tool; saving is held back while an existing file is about to be loaded below.
            m_bLaden = File.Exists(m_sToolFileName);
            // The type index is set before the shank index, so the next line resets to 0 whatever
            // shank index the type handler's FraeseToDialog call leaves behind. With no file,
            // m_bLaden is false, so each of these changes can reach btnSpeichern_Click, which then
            // asks for a file name because m_sToolFileName is still empty.
            cboFraesertyp.SelectedIndex = 0;
            cboSchaftart.SelectedIndex = 0;
            // A null, empty or missing path skips loading, and the dialog keeps the defaults that
            // the index changes above put in place. File.Exists already returns false for null and
            // empty strings, so the two outer tests only spare that call.
            if (m_sToolFileName != null)
            {
                if (m_sToolFileName.Length != 0)
                {
                    if (File.Exists(m_sToolFileName))
                    {
                        PARAMETER.Werkzeug_Fraese clsFraese = new PARAMETER.Werkzeug_Fraese();
                        // The file is read into a new tool object and then copied into the
                        // controls while m_bLaden is still true. FraeseToDialog sets combo indexes
                        // and radio buttons whose handlers would otherwise save the half-filled
                        // dialog back over the file being read.
                        clsFraese.FromFile(m_sToolFileName);
                        FraeseToDialog(clsFraese);
                    }
                }
            }
            // Cleared in every case, so from here on each field edit and selection change saves
            // again.
            m_bLaden = false;

        }

        /// <summary>
        /// Neither branch sets e.Cancel or touches the tool, so closing always goes ahead and
        /// nothing is saved on close. Any saving has already happened through the edit handlers or
        /// btnSpeichern_Click.
        /// </summary>
        private void frmMillGeoMoWo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

        }

        /// <summary>
        /// Lets the user pick a .Tool file, shows it, and closes the dialog with DialogResult.OK so
        /// the caller can read the chosen path from ToolFileName. If the user cancels the file
        /// dialog, nothing changes and the form stays open.
        /// </summary>
        private void btnLaden_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            // The start folder is DATA\TOOL\ on the root of the working directory's drive. For a
            // working directory of C:\Work\Mill, GetPathRoot gives C:\ and the folder becomes
            // C:\DATA\TOOL\.
            dialog.InitialDirectory = Path.GetPathRoot(KOSY.KOSY.getWorkingDir()) + @"DATA\TOOL\";
            dialog.Filter = "Tool (*.Tool)|*.Tool";


            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The path is taken over before the file is read, so ToolFileName names this file
                // when the caller reads it after the dialog closes.
                m_sToolFileName = dialog.FileName;

                PARAMETER.Werkzeug_Fraese clsFraese = new PARAMETER.Werkzeug_Fraese();


                clsFraese.FromFile(dialog.FileName);

                // m_bLaden brackets only FraeseToDialog, since only the control updates raise
                // events that call the save.
                m_bLaden = true;
                FraeseToDialog(clsFraese);
                m_bLaden = false;

                // OK tells the caller that a file was chosen; frmMillGeoMoWo_FormClosing lets the
                // close through because the result is not Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
        }

         /// <summary>
         /// Writes the tool currently in the controls to m_sToolFileName. The save button calls it,
         /// and so do every Leave handler after normalizing its field and the type and shank change
         /// handlers, so it runs far more often than the button is clicked. It never reads its
         /// sender or event arguments, which is why callers pass null or a new object.
         /// </summary>
         void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Nothing is written while a tool file is being loaded into the dialog.
            if (m_bLaden)
            {
                return;
            }
            // With no path yet, a save dialog is shown. If the user cancels it, the path stays
            // empty and the test below skips the write without a message. Because Leave handlers
            // call this method, leaving an edited field in a new dialog can open this save dialog.
            if (m_sToolFileName.Length == 0)
            {
                saveFileDialog.InitialDirectory = Path.GetPathRoot(KOSY.KOSY.getWorkingDir()) + @"DATA\TOOL\";
                saveFileDialog.Filter = "Tool (*.Tool)|*.Tool|(*.*)|*.*";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    m_sToolFileName = saveFileDialog.FileName;
                }
            }

            // Tested again rather than with else, because the save dialog above may just have
            // filled the path; this one test covers a path that existed before and one picked just
            // now.
            if (m_sToolFileName.Length != 0)
            {
            PARAMETER.Werkzeug_Fraese clsFraese = new PARAMETER.Werkzeug_Fraese();

            // A fresh tool is filled on every save, so no value from an earlier save carries over.
            // Only the fields DialogToFraese reads reach the file.
            if (DialogToFraeseGeprueft(clsFraese))
            {
                // ToFile reports success as a bool; the two message boxes tell the user which way
                // it went and name the path in both cases.
                if (clsFraese.ToFile(m_sToolFileName))
                {
                    MessageBox.Show("neue Fräser in Tool-File: " + m_sToolFileName + " eingetragen.", "Info");

                }
                else
                {
                    MessageBox.Show("Werkzeugdatei: " + m_sToolFileName + " konnte nicht geöffnet werden.", "Achtung Fehler!!");
                }
            }
            else
            {
                // Shown when CheckInputData rejects the tool or a field holds no number, so no
                // file is written.
                MessageBox.Show("Fräser noch nicht vollständig Tool-File: " + m_sToolFileName + " konnte nicht geöffnet werden.", "Achtung Fehler!!");
            }
        }
        }


        #endregion

        #region   private Funktionen

        /// <summary>
        /// Copies the controls into clsFraese and returns the verdict of CheckInputData. It throws
        /// FormatException when a text field it reads holds no number, so callers go through
        /// DialogToFraeseGeprueft. Each numeric text box below is read whether or not it is
        /// enabled, so a disabled field must still hold a number. txtAchsellaenge,
        /// txtSpitzenwinkel, txtStirnseitenradius and txtMaximalerDurchmesser are not read at all.
        /// </summary>
        private bool DialogToFraese(PARAMETER.Werkzeug_Fraese clsFraese)
        {
            bool bReturn = false;

            // The control values are copied first; CheckInputData then checks what the user typed.
            {
                clsFraese.Bezeichnung = txtMillToolName.Text;

                // Index 0 maps to MO and 1 to WO. Any other index, such as -1 with nothing
                // selected, sets no type and leaves whatever the object started with. The shank
                // and corner-type blocks below follow the same rule: only the matching case
                // assigns.
                if (cboFraesertyp.SelectedIndex == 0)
                {
                    clsFraese.Fraesertyp = PARAMETER.Werkzeug_Fraese.FRAESERTYP.MO;
                }

                if (cboFraesertyp.SelectedIndex == 1)
                {
                    clsFraese.Fraesertyp = PARAMETER.Werkzeug_Fraese.FRAESERTYP.WO;
                }

                if (cboSchaftart.SelectedIndex == 0)
                {
                    clsFraese.Schaftart = PARAMETER.Werkzeug_Fraese.SCHAFTART.AUSSEN;
                }
                if (cboSchaftart.SelectedIndex == 1)
                {
                    clsFraese.Schaftart = PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN;
                }

                // The three corner buttons share gbxEckradiusTyp, so at most one is checked and
                // one assignment wins. For MO, FraeseToDialog and the type handler force rbtnFlach
                // on and disable the other two, so MO tools normally end up FLACH.
                if (rbtnFlach.Checked)
                {
                    clsFraese.Eckradiustyp = PARAMETER.Werkzeug_Fraese.ECKENTYP.FLACH;
                }

                if (rbtnGerundet.Checked)
                {
                    clsFraese.Eckradiustyp = PARAMETER.Werkzeug_Fraese.ECKENTYP.GERUNDET;
                }

                if (rbtnKugel.Checked)
                {
                    clsFraese.Eckradiustyp = PARAMETER.Werkzeug_Fraese.ECKENTYP.KUGEL;
                }

                clsFraese.D1 = Convert.ToDouble(txtSchaftdurchmesser.Text);
                clsFraese.D2 = Convert.ToDouble(txtDurchmesser.Text);
                clsFraese.D3 = Convert.ToDouble(txtFlachbereichdurchmesser.Text);
                clsFraese.D4 = Convert.ToDouble(txtObererDurchmesser.Text);
                clsFraese.D5 = Convert.ToDouble(txtAeussererDurchmesser.Text);

                clsFraese.LE = Convert.ToDouble(txtGesamtlaenge.Text);
                clsFraese.LS = Convert.ToDouble(txtSchaftlaenge.Text);
                clsFraese.D3 = Convert.ToDouble(txtSchneidenlaenge.Text);
                clsFraese.LA = Convert.ToDouble(txtSchulterlaenge.Text);

                clsFraese.R = Convert.ToDouble(txtEckradius.Text);
                clsFraese.R1 = Convert.ToDouble(txtProfilradius.Text);

                clsFraese.V = Convert.ToDouble(txtKegelwinkel.Text);


                //SCHLICHTEN
                if (rbtnSchlichtWeich.Checked)
                {
                    // The Schlichten and Schruppen buttons sit in two separate group boxes, so one
                    // button of each is checked at the same time. All six blocks write the same
                    // four values plus type and material, and the Schruppen blocks run last. For
                    // example, with weich finishing and hart roughing checked, the tool ends up
                    // SCHRUPP with HART material and the values from the Schrupp hart panel.
                    clsFraese.Bearbeitungsart = PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHLICHT;

                    clsFraese.Materiel = PARAMETER.Werkzeug_Fraese.MATERIEL.WEICH;

                    clsFraese.BAE_F = Convert.ToDouble(txtSchlichtWeichToolVorschub.Text);
                    clsFraese.FZ = Convert.ToDouble(txtSchlichtWeichToolVorschubZ.Text);
                    clsFraese.S = Convert.ToDouble(txtSchlichtWeichBAE_Drehzahl.Text);
                    clsFraese.TIEFE_TEIL = Convert.ToDouble(txtSchlichtWeichToolZustellung.Text);

                }

                if (rbtnSchlichtMittel.Checked)
                {
                    clsFraese.Bearbeitungsart = PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHLICHT;

                    clsFraese.Materiel = PARAMETER.Werkzeug_Fraese.MATERIEL.MITTEL;

                    clsFraese.BAE_F = Convert.ToDouble(txtSchlichtMittelToolVorschub.Text);
                    clsFraese.FZ = Convert.ToDouble(txtSchlichtMittelToolVorschubZ.Text);
                    clsFraese.S = Convert.ToDouble(txtSchlichtMittelBAE_Drehzahl.Text);
                    clsFraese.TIEFE_TEIL = Convert.ToDouble(txtSchlichtMittelToolZustellung.Text);

                }

                if (rbtnSchlichtHart.Checked)
                {
                    clsFraese.Bearbeitungsart = PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHLICHT;

                    clsFraese.Materiel = PARAMETER.Werkzeug_Fraese.MATERIEL.HART;

                    clsFraese.BAE_F = Convert.ToDouble(txtSchlichtHartToolVorschub.Text);
                    clsFraese.FZ = Convert.ToDouble(txtSchlichtHartToolVorschubZ.Text);
                    clsFraese.S = Convert.ToDouble(txtSchlichtHartBAE_Drehzahl.Text);
                    clsFraese.TIEFE_TEIL = Convert.ToDouble(txtSchlichtHartToolZustellung.Text);

                }

                //SCHRUPPEN
                if (rbtnSchruppWeich.Checked)
                {
                    clsFraese.Bearbeitungsart = PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHRUPP;

                    clsFraese.Materiel = PARAMETER.Werkzeug_Fraese.MATERIEL.WEICH;

                    clsFraese.BAE_F = Convert.ToDouble(txtSchruppWeichToolVorschub.Text);
                    clsFraese.FZ = Convert.ToDouble(txtSchruppWeichToolVorschubZ.Text);
                    clsFraese.S = Convert.ToDouble(txtSchruppWeichBAE_Drehzahl.Text);
                    clsFraese.TIEFE_TEIL = Convert.ToDouble(txtSchruppWeichToolZustellung.Text);

                }

                if (rbtnSchruppMittel.Checked)
                {
                    clsFraese.Bearbeitungsart = PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHRUPP;

                    clsFraese.Materiel = PARAMETER.Werkzeug_Fraese.MATERIEL.MITTEL;

                    clsFraese.BAE_F = Convert.ToDouble(txtSchruppMittelToolVorschub.Text);
                    clsFraese.FZ = Convert.ToDouble(txtSchruppMittelToolVorschubZ.Text);
                    clsFraese.S = Convert.ToDouble(txtSchruppMittelBAE_Drehzahl.Text);
                    clsFraese.TIEFE_TEIL = Convert.ToDouble(txtSchruppMittelToolZustellung.Text);

                }

                if (rbtnSchruppHart.Checked)
                {
                    clsFraese.Bearbeitungsart = PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHRUPP;

                    clsFraese.Materiel = PARAMETER.Werkzeug_Fraese.MATERIEL.HART;

                    clsFraese.BAE_F = Convert.ToDouble(txtSchruppHartToolVorschub.Text);
                    clsFraese.FZ = Convert.ToDouble(txtSchruppHartToolVorschubZ.Text);
                    clsFraese.S = Convert.ToDouble(txtSchruppHartBAE_Drehzahl.Text);
                    clsFraese.TIEFE_TEIL = Convert.ToDouble(txtSchruppHartToolZustellung.Text);
                }
                
                // bReturn holds the result of CheckInputData.
                bReturn = CheckInputData(clsFraese);
            }
            return bReturn;
        }

        /// <summary>
        /// Wraps DialogToFraese so that a field holding no number yields false instead of an
        /// exception. Only FormatException is caught. The tool may already be partly filled when
        /// false comes back, and btnSpeichern_Click then discards it without writing.
        /// </summary>
        private bool DialogToFraeseGeprueft(PARAMETER.Werkzeug_Fraese clsFraese)
        {
            try
            {
                return DialogToFraese(clsFraese);
            }
            catch (FormatException)
            {
                return false;
            }
        }




        /// <summary>
        /// Chooses which of the tool's own checks applies, judged from the controls rather than
        /// from clsFraese. An MO tool runs CheckInputMO_R with either shank type. A WO tool runs
        /// CheckInputWO_Cu for Kugel and CheckInputWO_R for Gerundet. A WO tool with Flach, or a
        /// type index other than 0 or 1, runs no check and passes.
        /// </summary>
        private bool CheckInputData(PARAMETER.Werkzeug_Fraese clsFraese)
        {

            if (cboFraesertyp.SelectedIndex == 0)
            {
                if (cboSchaftart.SelectedIndex == 0)
                {
                    if (!clsFraese.CheckInputMO_R())
                    {
                        return false;
                    }
                }

                if (cboSchaftart.SelectedIndex == 1)
                {
                    
                    if (!clsFraese.CheckInputMO_R())
                    {
                        return false;
                    }
                }
            }

            if (cboFraesertyp.SelectedIndex == 1)
            {
                if (rbtnKugel.Checked)
                {
                    if (!clsFraese.CheckInputWO_Cu())
                    {
                        return false;
                    }
                }

                if (rbtnGerundet.Checked)
                {
                    if (!clsFraese.CheckInputWO_R())
                    {
                        return false;
                    }
                }
            }


            // Reached when no applicable check failed, including the cases that ran no check at
            // all.
            return true;
        }

        /// <summary>
        /// Copies a tool into the controls, sets which geometry fields are enabled for its type and
        /// corner shape, then shows the matching picture. Setting cboFraesertyp.SelectedIndex here
        /// raises cboFraesertyp_SelectedIndexChanged when the index changes; that handler calls
        /// this method again with a fresh tool and then calls the save, so callers that load a file
        /// hold m_bLaden true. Controls for a type, corner shape or material the tool does not
        /// match keep their previous text.
        /// </summary>
        private void FraeseToDialog(PARAMETER.Werkzeug_Fraese clsFraese)
        {
            txtMillToolName.Text = clsFraese.Bezeichnung;

            // For MO, the shape-specific fields are disabled and rbtnFlach is checked with the
            // other two corner buttons disabled, so the user cannot pick a rounded or ball corner
            // for an MO tool.
            if (clsFraese.Fraesertyp == PARAMETER.Werkzeug_Fraese.FRAESERTYP.MO)
            {
                // If this changes the index, the type handler runs first and fills the fields from
                // a fresh MO tool. The assignments further down then overwrite those fields with
                // this tool's values, so the loaded values win.
                cboFraesertyp.SelectedIndex = 0;
                gbxEckradiusTyp.Enabled = false;
                lblKegelwinkel.Enabled = false;
                txtKegelwinkel.Enabled = false;
                lblUnit8.Enabled = false;
                lblFlachbereichdurchmesser.Enabled = false;
                txtFlachbereichdurchmesser.Enabled = false;
                lblUnit3.Enabled = false;

                lblObererDurchmesser.Enabled = false;
                txtObererDurchmesser.Enabled = false;
                lblUnit14.Enabled = false;
                lblAeussererDurchmesser.Enabled = false;
                txtAeussererDurchmesser.Enabled = false;
                lblUnit13.Enabled = false;
                lblStirnseitenradius.Enabled = false;
                txtStirnseitenradius.Enabled = false;
                lblUnit4.Enabled = false;
                lblMaximalerDurchmesser.Enabled = false;
                txtMaximalerDurchmesser.Enabled = false;
                lblUnit15.Enabled = false;

                // The shank index is set only for AUSSEN or INNEN. A change raises
                // cboSchaftart_SelectedIndexChanged, which saves unless m_bLaden is set.
                if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.AUSSEN)
                {
                    cboSchaftart.SelectedIndex = 0;
                }

                if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN)
                {
                    cboSchaftart.SelectedIndex= 1;
                }

                lblEckradiustyp.Enabled = false;
                rbtnFlach.Checked = true;
                rbtnKugel.Enabled = false;
                rbtnGerundet.Enabled = false;

            }

            if (clsFraese.Fraesertyp == PARAMETER.Werkzeug_Fraese.FRAESERTYP.WO)
            {
                // As in the MO branch, a changed index runs the type handler with its fresh WO
                // tool first, and the values below replace that tool's values afterwards.
                cboFraesertyp.SelectedIndex = 1;
                rbtnKugel.Enabled = true;
                rbtnGerundet.Enabled = true;

                // Each corner type enables its own fields. Flach enables the cone angle and
                // flat-area diameter; Gerundet enables the corner radius; Kugel enables the upper,
                // outer and maximum diameters, the face-side radius and the profile radius. A WO
                // tool with none of these three corner types sets no fields and no shank index
                // here.
                if (clsFraese.Eckradiustyp == PARAMETER.Werkzeug_Fraese.ECKENTYP.FLACH)
                {
                    // Checking the button raises rbtnFlach_CheckedChanged when its state changes,
                    // and that handler enables the same fields as the lines below.
                    rbtnFlach.Checked = true;
                    lblKegelwinkel.Enabled = true;
                    txtKegelwinkel.Enabled = true;
                    lblUnit8.Enabled = true;
                    lblFlachbereichdurchmesser.Enabled = true;
                    txtFlachbereichdurchmesser.Enabled = true;
                    lblUnit3.Enabled = true;

                    lblEckradius.Enabled = false;
                    txtEckradius.Enabled = false;
                    lblUnit12.Enabled = false;
                    lblObererDurchmesser.Enabled = false;
                    txtObererDurchmesser.Enabled = false;
                    lblUnit14.Enabled = false;
                    lblAeussererDurchmesser.Enabled = false;
                    txtAeussererDurchmesser.Enabled = false;
                    lblUnit13.Enabled = false;
                    lblStirnseitenradius.Enabled = false;
                    txtStirnseitenradius.Enabled = false;
                    lblUnit4.Enabled = false;
                    lblMaximalerDurchmesser.Enabled = false;
                    txtMaximalerDurchmesser.Enabled = false;
                    lblUnit15.Enabled = false;

                    lblProfilradius.Enabled = false;
                    txtProfilradius.Enabled = false;
                    lblUnit16.Enabled = false;

                    if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.AUSSEN)
                    {
                        cboSchaftart.SelectedIndex = 0;
                    }

                    if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN)
                    {
                        cboSchaftart.SelectedIndex = 1;
                    }

                } 
                
                
                


                if (clsFraese.Eckradiustyp == PARAMETER.Werkzeug_Fraese.ECKENTYP.GERUNDET)
                {
                    rbtnGerundet.Checked = true;
                    lblKegelwinkel.Enabled = false;
                    txtKegelwinkel.Enabled = false;
                    lblUnit8.Enabled = false;
                    lblFlachbereichdurchmesser.Enabled = false;
                    txtFlachbereichdurchmesser.Enabled = false;
                    lblUnit3.Enabled = false;

                    lblEckradius.Enabled = true;
                    txtEckradius.Enabled = true;
                    lblUnit12.Enabled = true;
                    lblObererDurchmesser.Enabled = false;
                    txtObererDurchmesser.Enabled = false;
                    lblUnit14.Enabled = false;
                    lblAeussererDurchmesser.Enabled = false;
                    txtAeussererDurchmesser.Enabled = false;
                    lblUnit13.Enabled = false;
                    lblStirnseitenradius.Enabled = false;
                    txtStirnseitenradius.Enabled = false;
                    lblUnit4.Enabled = false;
                    lblMaximalerDurchmesser.Enabled = false;
                    txtMaximalerDurchmesser.Enabled = false;
                    lblUnit15.Enabled = false;

                    lblProfilradius.Enabled = false;
                    txtProfilradius.Enabled = false;
                    lblUnit16.Enabled = false;

                    if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.AUSSEN)
                    {
                        cboSchaftart.SelectedIndex = 0;
                    }

                    if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN)
                    {
                        cboSchaftart.SelectedIndex = 1;
                    }

                }

                if (clsFraese.Eckradiustyp == PARAMETER.Werkzeug_Fraese.ECKENTYP.KUGEL)
                {
                    rbtnKugel.Checked = true;
                    lblKegelwinkel.Enabled = false;
                    txtKegelwinkel.Enabled = false;
                    lblUnit8.Enabled = false;
                    lblFlachbereichdurchmesser.Enabled = false;
                    txtFlachbereichdurchmesser.Enabled = false;
                    lblUnit3.Enabled = false;

                    lblEckradius.Enabled = false;
                    txtEckradius.Enabled = false;
                    lblUnit12.Enabled = false;
                    lblObererDurchmesser.Enabled = true;
                    txtObererDurchmesser.Enabled = true;
                    lblUnit14.Enabled = true;
                    lblAeussererDurchmesser.Enabled = true;
                    txtAeussererDurchmesser.Enabled = true;
                    lblUnit13.Enabled = true;
                    lblStirnseitenradius.Enabled = true;
                    txtStirnseitenradius.Enabled = true;
                    lblUnit4.Enabled = true;
                    lblMaximalerDurchmesser.Enabled = true;
                    txtMaximalerDurchmesser.Enabled = true;
                    lblUnit15.Enabled = true;

                    lblProfilradius.Enabled = true;
                    txtProfilradius.Enabled = true;
                    lblUnit16.Enabled = true;

                    if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.AUSSEN)
                    {
                        cboSchaftart.SelectedIndex = 0;
                    }

                    if (clsFraese.Schaftart == PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN)
                    {
                        cboSchaftart.SelectedIndex = 1;
                    }

                }

            }

            txtDurchmesser.Text = clsFraese.D2.ToString();
            txtSchaftdurchmesser.Text = clsFraese.D1.ToString();
            // The flat-area diameter field is filled from D3, where DialogToFraese writes it.
            txtFlachbereichdurchmesser.Text = clsFraese.D3.ToString();
            txtGesamtlaenge.Text = clsFraese.LE.ToString();
            // The shank-length field is filled from LS, where DialogToFraese stores it; the
            // shoulder length goes into LA.
            txtSchaftlaenge.Text = clsFraese.LS.ToString();
            txtKegelwinkel.Text = clsFraese.V.ToString();
            txtSpitzenwinkel.Text = "";

            txtSchneidenlaenge.Text = clsFraese.D2.ToString();
            txtAchsellaenge.Text = clsFraese.LS.ToString();
            // The shoulder length comes back from LA, where DialogToFraese saves this field.
            txtSchulterlaenge.Text = clsFraese.LA.ToString();
            txtEckradius.Text = clsFraese.R.ToString();
            txtProfilradius.Text = clsFraese.R1.ToString();

            // Only the panel matching the stored material is filled and its button checked. A tool
            // with KEIN material is shown in the weich panel, the same as WEICH. The two groups
            // are independent, so a SCHLICHT tool leaves the Schruppen selection as it was, and
            // the other way round.
            if (clsFraese.Bearbeitungsart == PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHLICHT)
            {
                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.KEIN)
                {
                    rbtnSchlichtWeich.Checked = true;

                    txtSchlichtWeichToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchlichtWeichToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchlichtWeichBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchlichtWeichToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }

                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.WEICH)
                {
                    rbtnSchlichtWeich.Checked = true;

                    txtSchlichtWeichToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchlichtWeichToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchlichtWeichBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchlichtWeichToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }

                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.MITTEL)
                {
                    rbtnSchlichtMittel.Checked = true;

                    txtSchlichtMittelToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchlichtMittelToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchlichtMittelBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchlichtMittelToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }

                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.HART)
                {
                    rbtnSchlichtHart.Checked = true;

                    txtSchlichtHartToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchlichtHartToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchlichtHartBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchlichtHartToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }

            }

            if (clsFraese.Bearbeitungsart == PARAMETER.Werkzeug_Fraese.BEARBEITUNGSARTEN.SCHRUPP)
            {
                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.KEIN)
                {
                    rbtnSchruppWeich.Checked = true;

                    txtSchruppWeichToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchruppWeichToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchruppWeichBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchruppWeichToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();

                }

                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.WEICH)
                {
                    rbtnSchruppWeich.Checked = true;

                    txtSchruppWeichToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchruppWeichToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchruppWeichBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchruppWeichToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }

                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.MITTEL)
                {
                    rbtnSchruppMittel.Checked = true;

                    txtSchruppMittelToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchruppMittelToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchruppMittelBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchruppMittelToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }

                if (clsFraese.Materiel == PARAMETER.Werkzeug_Fraese.MATERIEL.HART)
                {
                    rbtnSchruppHart.Checked = true;

                    txtSchruppHartToolVorschub.Text = clsFraese.BAE_F.ToString();
                    txtSchruppHartToolVorschubZ.Text = clsFraese.FZ.ToString();
                    txtSchruppHartBAE_Drehzahl.Text = clsFraese.S.ToString();
                    txtSchruppHartToolZustellung.Text = clsFraese.TIEFE_TEIL.ToString();
                }
            }


            // The picture is chosen by type and, for WO, by corner shape; a WO tool with none of
            // the three corner types keeps the previous picture.
            if (clsFraese.Fraesertyp == PARAMETER.Werkzeug_Fraese.FRAESERTYP.MO)
            {
                picToolMill.Image = Properties.Resources.Fraesertyp_MO;
            }
            if (clsFraese.Fraesertyp == PARAMETER.Werkzeug_Fraese.FRAESERTYP.WO)
            {
                if (clsFraese.Eckradiustyp == PARAMETER.Werkzeug_Fraese.ECKENTYP.FLACH)
                {
                    picToolMill.Image = Properties.Resources.Fraesertyp_W0_flach;
                }

                if (clsFraese.Eckradiustyp == PARAMETER.Werkzeug_Fraese.ECKENTYP.KUGEL)
                {
                    picToolMill.Image = Properties.Resources.Fraesertyp_WO_cu;
                }

                if (clsFraese.Eckradiustyp == PARAMETER.Werkzeug_Fraese.ECKENTYP.GERUNDET)
                {
                    picToolMill.Image = Properties.Resources.Fraesertyp_WO_round;
                }

            }
        }
        #endregion

        #region Eventhandling

        /// <summary>
        /// Shows the WO flat-corner layout: cone angle and flat-area diameter on, corner radius and
        /// the ball-corner diameters off. Nothing happens unless the type combo box text is WO, so
        /// while the MO layout is shown, changes to this button leave the fields alone.
        /// </summary>
        private void rbtnFlach_CheckedChanged(object sender, EventArgs e)
        {
            if (cboFraesertyp.Text == "WO")
            {
                lblKegelwinkel.Enabled = true;
                txtKegelwinkel.Enabled = true;
                lblUnit8.Enabled = true;
                lblFlachbereichdurchmesser.Enabled = true;
                txtFlachbereichdurchmesser.Enabled = true;
                lblUnit3.Enabled = true;

                lblEckradius.Enabled = false;
                txtEckradius.Enabled = false;
                lblUnit12.Enabled = false;
                lblObererDurchmesser.Enabled = false;
                txtObererDurchmesser.Enabled = false;
                lblUnit14.Enabled = false;
                lblAeussererDurchmesser.Enabled = false;
                txtAeussererDurchmesser.Enabled = false;
                lblUnit13.Enabled = false;
                lblStirnseitenradius.Enabled = false;
                txtStirnseitenradius.Enabled = false;
                lblUnit4.Enabled = false;
                lblMaximalerDurchmesser.Enabled = false;
                txtMaximalerDurchmesser.Enabled = false;
                lblUnit15.Enabled = false;

                lblEckradiustyp.Enabled = true;
                // Assigning true to a button that is already checked raises no CheckedChanged, so
                // this line starts no further handler call when Flach is already on.
                rbtnFlach.Checked = true;
                rbtnKugel.Enabled = true;
                rbtnGerundet.Enabled = true;

            }

        }

        /// <summary>
        /// Shows the WO rounded-corner layout: of the shape fields, only the corner radius is
        /// enabled. Like the Flach handler, it acts only when the type text is WO.
        /// </summary>
        private void rbtnGerundet_CheckedChanged(object sender, EventArgs e)
        {
            if (cboFraesertyp.Text == "WO")
            {
                lblKegelwinkel.Enabled = false;
                txtKegelwinkel.Enabled = false;
                lblUnit8.Enabled = false;
                lblFlachbereichdurchmesser.Enabled = false;
                txtFlachbereichdurchmesser.Enabled = false;
                lblUnit3.Enabled = false;

                lblEckradius.Enabled = true;
                txtEckradius.Enabled = true;
                lblUnit12.Enabled = true;
                lblObererDurchmesser.Enabled = false;
                txtObererDurchmesser.Enabled = false;
                lblUnit14.Enabled = false;
                lblAeussererDurchmesser.Enabled = false;
                txtAeussererDurchmesser.Enabled = false;
                lblUnit13.Enabled = false;
                lblStirnseitenradius.Enabled = false;
                txtStirnseitenradius.Enabled = false;
                lblUnit4.Enabled = false;
                lblMaximalerDurchmesser.Enabled = false;
                txtMaximalerDurchmesser.Enabled = false;
                lblUnit15.Enabled = false;

                lblEckradiustyp.Enabled = true;
                rbtnGerundet.Checked = true;
                rbtnKugel.Enabled = true;
                rbtnGerundet.Enabled = true;

            }

        }

        /// <summary>
        /// Shows the WO ball-corner layout: the upper, outer and maximum diameters and the
        /// face-side radius are enabled, while the cone angle, flat-area diameter and corner radius
        /// are disabled. It too acts only when the type text is WO.
        /// </summary>
        private void rbtnKugel_CheckedChanged(object sender, EventArgs e)
        {
                        if (cboFraesertyp.Text == "WO")
            {
                lblKegelwinkel.Enabled = false;
                txtKegelwinkel.Enabled = false;
                lblUnit8.Enabled = false;
                lblFlachbereichdurchmesser.Enabled = false;
                txtFlachbereichdurchmesser.Enabled = false;
                lblUnit3.Enabled = false;

                lblEckradius.Enabled = false;
                txtEckradius.Enabled = false;
                lblUnit12.Enabled = false;
                lblObererDurchmesser.Enabled = true;
                txtObererDurchmesser.Enabled = true;
                lblUnit14.Enabled = true;
                lblAeussererDurchmesser.Enabled = true;
                txtAeussererDurchmesser.Enabled = true;
                lblUnit13.Enabled = true;
                lblStirnseitenradius.Enabled = true;
                txtStirnseitenradius.Enabled = true;
                lblUnit4.Enabled = true;
                lblMaximalerDurchmesser.Enabled = true;
                txtMaximalerDurchmesser.Enabled = true;
                lblUnit15.Enabled = true;

                lblEckradiustyp.Enabled = true;
                rbtnKugel.Checked = true;
                rbtnKugel.Enabled = true;
                rbtnGerundet.Enabled = true;

            }
        }


        /// <summary>
        /// Enter runs the field's Leave handler at once, so the value is normalized and saved
        /// without moving the focus. When the focus later leaves the field, the Leave handler runs
        /// again and saves a second time. Each KeyDown handler below follows this pattern and
        /// passes this as the sender, which the Leave handlers ignore.
        /// </summary>
        private void txtSchlichtHartToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtHartToolVorschubZ_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtHartToolVorschub_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtHartToolVorschub_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtHartBAE_Drehzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtHartBAE_Drehzahl_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtMittelToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtMittelToolVorschubZ_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtMittelToolVorschub_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtMittelToolVorschub_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtMittelBAE_Drehzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtMittelBAE_Drehzahl_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtWeichToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtWeichToolVorschubZ_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtWeichToolVorschub_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtWeichToolVorschub_Leave(this, new EventArgs());
            }
        }

        private void txtSchlichtWeichBAE_Drehzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchlichtWeichBAE_Drehzahl_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppMittelToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppMittelToolVorschubZ_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppMittelToolVorschub_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppMittelToolVorschub_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppMittelBAE_Drehzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppMittelBAE_Drehzahl_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppHartToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppHartToolVorschubZ_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppHartToolVorschub_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppHartToolVorschub_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppHartBAE_Drehzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppHartBAE_Drehzahl_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppWeichToolVorschubZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppWeichToolVorschubZ_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppWeichToolVorschub_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppWeichToolVorschub_Leave(this, new EventArgs());
            }
        }

        private void txtSchruppWeichBAE_Drehzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchruppWeichBAE_Drehzahl_Leave(this, new EventArgs());
            }
        }

        private void txtAchsellaenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtAchsellaenge_Leave(this, new EventArgs());
            }
        }

        private void txtKegelwinkel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtKegelwinkel_Leave(this, new EventArgs());
            }
        }

        /// <summary>
        /// Bound to txtGesamtlaenge; the designer wires that box's KeyDown and Leave events to the
        /// handlers spelled Gesammtlaenge.
        /// </summary>
        private void txtGesammtlaenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtGesammtlaenge_Leave(this, new EventArgs());
            }
        }

        private void txtSchaftlaenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchaftlaenge_Leave(this, new EventArgs());
            }
        }

        private void txtSpitzenwinkel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSpitzenwinkel_Leave(this, new EventArgs());
            }
        }

        private void txtFlachbereichdurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtFlachbereichdurchmesser_Leave(this, new EventArgs());
            }
        }

        private void txtDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtDurchmesser_Leave(this, new EventArgs());
            }
        }

        private void txtSchaftdurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchaftdurchmesser_Leave(this, new EventArgs());
            }
        }

        private void txtSchneidenlaenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchneidenlaenge_Leave(this, new EventArgs());
            }
        }

        private void txtAeussererDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtAeussererDurchmesser_Leave(this, new EventArgs());
            }
        }

        private void txtMaximalerDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtMaximalerDurchmesser_Leave(this, new EventArgs());
            }
        }

        private void txtObererDurchmesser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtObererDurchmesser_Leave(this, new EventArgs());
            }
        }

        private void txtSchulterlaenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSchulterlaenge_Leave(this, new EventArgs());
            }
        }

        private void txtEckradius_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtEckradius_Leave(this, new EventArgs());
            }
        }

        private void txtStirnseitenradius_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtStirnseitenradius_Leave(this, new EventArgs());
            }
        }

        private void txtProfilradius_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtProfilradius_Leave(this, new EventArgs());
            }
        }

        /// <summary>
        /// Normalizes one feed field and then saves. An empty box becomes 30; a number is rounded
        /// to three decimals and passed to UTIL.Helpers.NF with 1 as the second argument; anything
        /// else becomes xx. For input 12.34567, the value handed on is 12.346. DialogToFraese reads
        /// only the checked panel, so xx blocks the save that follows only when this panel's button
        /// is checked.
        /// </summary>
        private void txtSchlichtHartToolVorschubZ_Leave(object sender, EventArgs e)
        {
            // An emptied field is refilled with 30 before parsing, so an empty box never reaches
            // the save as empty text.
            if (txtSchlichtHartToolVorschubZ.Text == "")
            {
                txtSchlichtHartToolVorschubZ.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtHartToolVorschubZ.Text, out dTemp))
            {
                txtSchlichtHartToolVorschubZ.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchlichtHartToolVorschubZ.Text = "xx";
            }

            // The save runs even after xx was written. If this panel is the one selected, the save
            // ends in the incomplete-tool message and writes nothing.
            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Hart finishing feed in the XY plane, with the same steps as the Z feed above; 0.0004
        /// rounds to 0 before NF.
        /// </summary>
        private void txtSchlichtHartToolVorschub_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtHartToolVorschub.Text == "")
            {
                txtSchlichtHartToolVorschub.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtHartToolVorschub.Text, out dTemp))
            {
                txtSchlichtHartToolVorschub.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchlichtHartToolVorschub.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Speed fields round to whole numbers with Math.Round, which by default rounds halves to
        /// even: 2999.6 becomes 3000, 2500.5 becomes 2500 and 2501.5 becomes 2502. The result
        /// becomes text by string concatenation rather than through NF.
        /// </summary>
        private void txtSchlichtHartBAE_Drehzahl_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtHartBAE_Drehzahl.Text == "")
            {
                txtSchlichtHartBAE_Drehzahl.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtHartBAE_Drehzahl.Text, out dTemp))
            {
                txtSchlichtHartBAE_Drehzahl.Text = "" + Math.Round(dTemp, 0);
            }
            else
            {
                txtSchlichtHartBAE_Drehzahl.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Mittel finishing feed along Z, normalized like the hart feeds; its value reaches the
        /// tool as FZ only when mittel finishing is checked.
        /// </summary>
        private void txtSchlichtMittelToolVorschubZ_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtMittelToolVorschubZ.Text == "")
            {
                txtSchlichtMittelToolVorschubZ.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtMittelToolVorschubZ.Text, out dTemp))
            {
                txtSchlichtMittelToolVorschubZ.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchlichtMittelToolVorschubZ.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Mittel finishing feed in XY; 7.12349 is rounded to 7.123 before NF.
        /// </summary>
        private void txtSchlichtMittelToolVorschub_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtMittelToolVorschub.Text == "")
            {
                txtSchlichtMittelToolVorschub.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtMittelToolVorschub.Text, out dTemp))
            {
                txtSchlichtMittelToolVorschub.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchlichtMittelToolVorschub.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Mittel finishing speed; 1800.49 becomes 1800.
        /// </summary>
        private void txtSchlichtMittelBAE_Drehzahl_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtMittelBAE_Drehzahl.Text == "")
            {
                txtSchlichtMittelBAE_Drehzahl.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtMittelBAE_Drehzahl.Text, out dTemp))
            {
                txtSchlichtMittelBAE_Drehzahl.Text = "" + Math.Round(dTemp, 0);
            }
            else
            {
                txtSchlichtMittelBAE_Drehzahl.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }
        /// <summary>
        /// Weich finishing feed along Z. Negative input such as -5.5 parses and is kept, because no
        /// range is checked here.
        /// </summary>
        private void txtSchlichtWeichToolVorschubZ_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtWeichToolVorschubZ.Text == "")
            {
                txtSchlichtWeichToolVorschubZ.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtWeichToolVorschubZ.Text, out dTemp))
            {
                txtSchlichtWeichToolVorschubZ.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchlichtWeichToolVorschubZ.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Weich finishing feed; 50 stays 50 before NF, and text such as 5 mm fails TryParse and
        /// becomes xx.
        /// </summary>
        private void txtSchlichtWeichToolVorschub_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtWeichToolVorschub.Text == "")
            {
                txtSchlichtWeichToolVorschub.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtWeichToolVorschub.Text, out dTemp))
            {
                txtSchlichtWeichToolVorschub.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchlichtWeichToolVorschub.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Weich finishing speed, whole numbers only: 3000.7 is shown as 3001.
        /// </summary>
        private void txtSchlichtWeichBAE_Drehzahl_Leave(object sender, EventArgs e)
        {
            if (txtSchlichtWeichBAE_Drehzahl.Text == "")
            {
                txtSchlichtWeichBAE_Drehzahl.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchlichtWeichBAE_Drehzahl.Text, out dTemp))
            {
                txtSchlichtWeichBAE_Drehzahl.Text = "" + Math.Round(dTemp, 0);
            }
            else
            {
                txtSchlichtWeichBAE_Drehzahl.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Mittel roughing feed along Z, rounded to three decimals before NF like the other feed
        /// fields.
        /// </summary>
        private void txtSchruppMittelToolVorschubZ_Leave(object sender, EventArgs e)
        {
            if (txtSchruppMittelToolVorschubZ.Text == "")
            {
                txtSchruppMittelToolVorschubZ.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppMittelToolVorschubZ.Text, out dTemp))
            {
                txtSchruppMittelToolVorschubZ.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchruppMittelToolVorschubZ.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Mittel roughing feed; 49.9999 rounds to 50 at three decimals.
        /// </summary>
        private void txtSchruppMittelToolVorschub_Leave(object sender, EventArgs e)
        {
            if (txtSchruppMittelToolVorschub.Text == "")
            {
                txtSchruppMittelToolVorschub.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppMittelToolVorschub.Text, out dTemp))
            {
                txtSchruppMittelToolVorschub.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchruppMittelToolVorschub.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Mittel roughing speed; 0.4 rounds to 0, and no lower limit is applied here.
        /// </summary>
        private void txtSchruppMittelBAE_Drehzahl_Leave(object sender, EventArgs e)
        {
            if (txtSchruppMittelBAE_Drehzahl.Text == "")
            {
                txtSchruppMittelBAE_Drehzahl.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppMittelBAE_Drehzahl.Text, out dTemp))
            {
                txtSchruppMittelBAE_Drehzahl.Text = "" + Math.Round(dTemp, 0);
            }
            else
            {
                txtSchruppMittelBAE_Drehzahl.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Hart roughing feed along Z; it reaches the tool as FZ only when the hart roughing button
        /// is checked.
        /// </summary>
        private void txtSchruppHartToolVorschubZ_Leave(object sender, EventArgs e)
        {
            if (txtSchruppHartToolVorschubZ.Text == "")
            {
                txtSchruppHartToolVorschubZ.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppHartToolVorschubZ.Text, out dTemp))
            {
                txtSchruppHartToolVorschubZ.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchruppHartToolVorschubZ.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Hart roughing feed, stored as BAE_F when hart roughing is checked.
        /// </summary>
        private void txtSchruppHartToolVorschub_Leave(object sender, EventArgs e)
        {
            if (txtSchruppHartToolVorschub.Text == "")
            {
                txtSchruppHartToolVorschub.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppHartToolVorschub.Text, out dTemp))
            {
                txtSchruppHartToolVorschub.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchruppHartToolVorschub.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Hart roughing speed, stored as S when hart roughing is checked; 4999.5 becomes 5000
        /// because 5000 is the even neighbour.
        /// </summary>
        private void txtSchruppHartBAE_Drehzahl_Leave(object sender, EventArgs e)
        {
            if (txtSchruppHartBAE_Drehzahl.Text == "")
            {
                txtSchruppHartBAE_Drehzahl.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppHartBAE_Drehzahl.Text, out dTemp))
            {
                txtSchruppHartBAE_Drehzahl.Text = "" + Math.Round(dTemp, 0);
            }
            else
            {
                txtSchruppHartBAE_Drehzahl.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Weich roughing feed along Z. The weich roughing panel is the only one an MO tool can
        /// use.
        /// </summary>
        private void txtSchruppWeichToolVorschubZ_Leave(object sender, EventArgs e)
        {
            if (txtSchruppWeichToolVorschubZ.Text == "")
            {
                txtSchruppWeichToolVorschubZ.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppWeichToolVorschubZ.Text, out dTemp))
            {
                txtSchruppWeichToolVorschubZ.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchruppWeichToolVorschubZ.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Weich roughing feed; TryParse accepts an exponent, so 1e2 is read as 100.
        /// </summary>
        private void txtSchruppWeichToolVorschub_Leave(object sender, EventArgs e)
        {
            if (txtSchruppWeichToolVorschub.Text == "")
            {
                txtSchruppWeichToolVorschub.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppWeichToolVorschub.Text, out dTemp))
            {
                txtSchruppWeichToolVorschub.Text = UTIL.Helpers.NF((Math.Round(dTemp, 3)), 1);
            }
            else
            {
                txtSchruppWeichToolVorschub.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Weich roughing speed; 0.5 becomes 0 under half-to-even rounding.
        /// </summary>
        private void txtSchruppWeichBAE_Drehzahl_Leave(object sender, EventArgs e)
        {
            if (txtSchruppWeichBAE_Drehzahl.Text == "")
            {
                txtSchruppWeichBAE_Drehzahl.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchruppWeichBAE_Drehzahl.Text, out dTemp))
            {
                txtSchruppWeichBAE_Drehzahl.Text = "" + Math.Round(dTemp, 0);
            }
            else
            {
                txtSchruppWeichBAE_Drehzahl.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Axle-length field. It is rounded to three decimals and shown with plain ToString, so
        /// 10.0004 appears as 10. DialogToFraese never reads this box, so xx here does not stop the
        /// save that follows.
        /// </summary>
        private void txtAchsellaenge_Leave(object sender, EventArgs e)
        {
            if (txtAchsellaenge.Text == "")
            {
                txtAchsellaenge.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtAchsellaenge.Text, out dTemp))
            {
                txtAchsellaenge.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtAchsellaenge.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Cone-angle field, read into V by DialogToFraese; 1.5 stays 1.5. Because DialogToFraese
        /// reads it on every save, xx left here blocks saving even while the field is disabled.
        /// </summary>
        private void txtKegelwinkel_Leave(object sender, EventArgs e)
        {
            if (txtKegelwinkel.Text == "")
            {
                txtKegelwinkel.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtKegelwinkel.Text, out dTemp))
            {
                txtKegelwinkel.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtKegelwinkel.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }
        
        
        /// <summary>
        /// Handles txtGesamtlaenge despite the spelling of the method name; its value goes into LE.
        /// </summary>
        private void txtGesammtlaenge_Leave(object sender, EventArgs e)
        {
            if (txtGesamtlaenge.Text == "")
            {
                txtGesamtlaenge.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtGesamtlaenge.Text, out dTemp))
            {
                txtGesamtlaenge.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtGesamtlaenge.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Shank length, stored in LS by DialogToFraese; 32.0001 is shown as 32.
        /// </summary>
        private void txtSchaftlaenge_Leave(object sender, EventArgs e)
        {
            if (txtSchaftlaenge.Text == "")
            {
                txtSchaftlaenge.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchaftlaenge.Text, out dTemp))
            {
                txtSchaftlaenge.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtSchaftlaenge.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Tip-angle field. FraeseToDialog clears it to empty, and leaving it then fills in 30.
        /// DialogToFraese does not read it.
        /// </summary>
        private void txtSpitzenwinkel_Leave(object sender, EventArgs e)
        {
            if (txtSpitzenwinkel.Text == "")
            {
                txtSpitzenwinkel.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSpitzenwinkel.Text, out dTemp))
            {
                txtSpitzenwinkel.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtSpitzenwinkel.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Flat-area diameter; 1.23456 is shown as 1.235.
        /// </summary>
        private void txtFlachbereichdurchmesser_Leave(object sender, EventArgs e)
        {
            if (txtFlachbereichdurchmesser.Text == "")
            {
                txtFlachbereichdurchmesser.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtFlachbereichdurchmesser.Text, out dTemp))
            {
                txtFlachbereichdurchmesser.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtFlachbereichdurchmesser.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Main diameter, read into D2 by DialogToFraese.
        /// </summary>
        private void txtDurchmesser_Leave(object sender, EventArgs e)
        {
            if (txtDurchmesser.Text == "")
            {
                txtDurchmesser.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtDurchmesser.Text, out dTemp))
            {
                txtDurchmesser.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtDurchmesser.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Shank diameter, read into D1 and then judged by the tool's own input check for the
        /// chosen type.
        /// </summary>
        private void txtSchaftdurchmesser_Leave(object sender, EventArgs e)
        {
            if (txtSchaftdurchmesser.Text == "")
            {
                txtSchaftdurchmesser.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchaftdurchmesser.Text, out dTemp))
            {
                txtSchaftdurchmesser.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtSchaftdurchmesser.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Cutting-length field, read by DialogToFraese on every save.
        /// </summary>
        private void txtSchneidenlaenge_Leave(object sender, EventArgs e)
        {
            if (txtSchneidenlaenge.Text == "")
            {
                txtSchneidenlaenge.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchneidenlaenge.Text, out dTemp))
            {
                txtSchneidenlaenge.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtSchneidenlaenge.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Outer diameter, read into D5. It is enabled only in the WO Kugel layout but is read on
        /// every save.
        /// </summary>
        private void txtAeussererDurchmesser_Leave(object sender, EventArgs e)
        {
            if (txtAeussererDurchmesser.Text == "")
            {
                txtAeussererDurchmesser.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtAeussererDurchmesser.Text, out dTemp))
            {
                txtAeussererDurchmesser.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtAeussererDurchmesser.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Maximum diameter. It is enabled only for WO Kugel and is not read by DialogToFraese.
        /// </summary>
        private void txtMaximalerDurchmesser_Leave(object sender, EventArgs e)
        {
            if (txtMaximalerDurchmesser.Text == "")
            {
                txtMaximalerDurchmesser.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtMaximalerDurchmesser.Text, out dTemp))
            {
                txtMaximalerDurchmesser.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtMaximalerDurchmesser.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Upper diameter, read into D4.
        /// </summary>
        private void txtObererDurchmesser_Leave(object sender, EventArgs e)
        {
            if (txtObererDurchmesser.Text == "")
            {
                txtObererDurchmesser.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtObererDurchmesser.Text, out dTemp))
            {
                txtObererDurchmesser.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtObererDurchmesser.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Shoulder length, read into LA.
        /// </summary>
        private void txtSchulterlaenge_Leave(object sender, EventArgs e)
        {
            if (txtSchulterlaenge.Text == "")
            {
                txtSchulterlaenge.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtSchulterlaenge.Text, out dTemp))
            {
                txtSchulterlaenge.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtSchulterlaenge.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Corner radius, read into R even when its field is disabled.
        /// </summary>
        private void txtEckradius_Leave(object sender, EventArgs e)
        {
            if (txtEckradius.Text == "")
            {
                txtEckradius.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtEckradius.Text, out dTemp))
            {
                txtEckradius.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtEckradius.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Face-side radius. DialogToFraese does not read it, so it never affects what is saved.
        /// </summary>
        private void txtStirnseitenradius_Leave(object sender, EventArgs e)
        {
            if (txtStirnseitenradius.Text == "")
            {
                txtStirnseitenradius.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtStirnseitenradius.Text, out dTemp))
            {
                txtStirnseitenradius.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtStirnseitenradius.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }

        /// <summary>
        /// Profile radius, read into R1.
        /// </summary>
        private void txtProfilradius_Leave(object sender, EventArgs e)
        {
            if (txtProfilradius.Text == "")
            {
                txtProfilradius.Text = "30";
            }

            double dTemp = 0.0;
            if (double.TryParse(txtProfilradius.Text, out dTemp))
            {
                txtProfilradius.Text = "" + Math.Round(dTemp, 3);
            }
            else
            {
                txtProfilradius.Text = "xx";
            }

            btnSpeichern_Click(null, new EventArgs());
        }


        /// <summary>
        /// Resets the dialog to a fresh tool of the chosen type and saves. Each branch sets the
        /// enabled state of the geometry fields and the material panels, then calls FraeseToDialog
        /// with a new Werkzeug_Fraese that has the type set and an INNEN shank, replacing values
        /// typed for the previous type. The branches test the combo box text, while DialogToFraese
        /// and FraeseToDialog use the index, so the two agree only when items 0 and 1 read MO and
        /// WO.
        /// </summary>
        private void cboFraesertyp_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cboFraesertyp.Text == "MO")
            {
                PARAMETER.Werkzeug_Fraese frs = new PARAMETER.Werkzeug_Fraese();
                frs.Fraesertyp = PARAMETER.Werkzeug_Fraese.FRAESERTYP.MO;
                // The new tool starts with an INNEN shank, so FraeseToDialog sets the shank index
                // to 1. If that changes the index, cboSchaftart_SelectedIndexChanged runs a save
                // before the explicit one below.
                frs.Schaftart = PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN;
                lblEckradiustyp.Enabled = false;
                gbxEckradiusTyp.Enabled = false;
                lblKegelwinkel.Enabled = false;
                txtKegelwinkel.Enabled = false;
                lblUnit8.Enabled = false;
                lblFlachbereichdurchmesser.Enabled = false;
                txtFlachbereichdurchmesser.Enabled = false;
                lblUnit3.Enabled = false;

                lblEckradius.Enabled = false;
                txtEckradius.Enabled = false;
                lblUnit12.Enabled = false;
                lblObererDurchmesser.Enabled = false;
                txtObererDurchmesser.Enabled = false;
                lblUnit14.Enabled = false;
                lblAeussererDurchmesser.Enabled = false;
                txtAeussererDurchmesser.Enabled = false;
                lblUnit13.Enabled = false;
                lblStirnseitenradius.Enabled = false;
                txtStirnseitenradius.Enabled = false;
                lblUnit4.Enabled = false;
                lblMaximalerDurchmesser.Enabled = false;
                txtMaximalerDurchmesser.Enabled = false;
                lblUnit15.Enabled = false;
                lblProfilradius.Enabled = false;
                txtProfilradius.Enabled = false;
                lblUnit16.Enabled = false;

                lblKegelwinkel.Enabled = false;
                txtKegelwinkel.Enabled = false;
                lblUnit8.Enabled = false;
                lblEckradiustyp.Enabled = false;
                // rbtnFlach_CheckedChanged acts only for WO, so checking Flach here changes no
                // field's enabled state.
                rbtnFlach.Checked = true;
                rbtnKugel.Enabled = false;
                rbtnGerundet.Enabled = false;

                picToolMill.Image = Properties.Resources.Fraesertyp_MO;
                // MO allows only the weich material: the mittel and hart panels are disabled, and
                // both weich buttons are checked, which unchecks the other buttons in each group.
                panelSchruppenHart.Enabled = false;
                panelSchruppenMittel.Enabled = false;
                panelSchruppenWeich.Enabled = true;

                rbtnSchruppHart.Checked = false;
                rbtnSchruppMittel.Checked = false;
                rbtnSchruppWeich.Checked = true;

                panelSchlichtenHart.Enabled = false;
                panelSchlichtenMittel.Enabled = false;
                panelSchlichtenWeich.Enabled = true;

                rbtnSchlichtHart.Checked = false;
                rbtnSchlichtMittel.Checked = false;
                rbtnSchlichtWeich.Checked = true;



                // FraeseToDialog runs after the enable settings above, so its MO branch has the
                // last word on which fields are enabled.
                FraeseToDialog(frs);

                // Saves the freshly reset tool. During a file load m_bLaden is true, so the call
                // returns at once.
                btnSpeichern_Click(new object(), new EventArgs());

            }

            if (cboFraesertyp.Text == "WO")
            {
                PARAMETER.Werkzeug_Fraese frs = new PARAMETER.Werkzeug_Fraese();
                frs.Fraesertyp = PARAMETER.Werkzeug_Fraese.FRAESERTYP.WO;
                frs.Schaftart = PARAMETER.Werkzeug_Fraese.SCHAFTART.INNEN;
                gbxEckradiusTyp.Enabled = true;
                lblEckradiustyp.Enabled = true;
                // Flach is the starting corner type for WO. If it was not already checked,
                // rbtnFlach_CheckedChanged runs and sets the same field states as the lines that
                // follow.
                rbtnFlach.Checked = true;
                rbtnKugel.Enabled = true;
                rbtnGerundet.Enabled = true;
                lblKegelwinkel.Enabled = true;
                txtKegelwinkel.Enabled = true;
                lblUnit8.Enabled = true;
                lblFlachbereichdurchmesser.Enabled = true;
                txtFlachbereichdurchmesser.Enabled = true;
                lblUnit3.Enabled = true;

                lblEckradius.Enabled = false;
                txtEckradius.Enabled = false;
                lblUnit12.Enabled = false;
                lblObererDurchmesser.Enabled = false;
                txtObererDurchmesser.Enabled = false;
                lblUnit14.Enabled = false;
                lblAeussererDurchmesser.Enabled = false;
                txtAeussererDurchmesser.Enabled = false;
                lblUnit13.Enabled = false;
                lblStirnseitenradius.Enabled = false;
                txtStirnseitenradius.Enabled = false;
                lblUnit4.Enabled = false;
                lblMaximalerDurchmesser.Enabled = false;
                txtMaximalerDurchmesser.Enabled = false;
                lblUnit15.Enabled = false;
                lblProfilradius.Enabled = false;
                txtProfilradius.Enabled = false;
                lblUnit16.Enabled = false;

                picToolMill.Image = Properties.Resources.Fraesertyp_W0_flach;

                // All three material panels are enabled for WO before the radio buttons below are
                // set.
                panelSchruppenHart.Enabled = true;
                panelSchruppenMittel.Enabled = true;
                panelSchruppenWeich.Enabled = true;

                // Checking one radio button unchecks the others in its group box, so after these
                // three lines only weich is checked in each group. Each button's CheckedChanged
                // handler runs in turn, and the last, weich, leaves only the weich panel enabled.
                rbtnSchruppHart.Checked = true;
                rbtnSchruppMittel.Checked = true;
                rbtnSchruppWeich.Checked = true;

                panelSchlichtenHart.Enabled = true;
                panelSchlichtenMittel.Enabled = true;
                panelSchlichtenWeich.Enabled = true;

                rbtnSchlichtHart.Checked = true;
                rbtnSchlichtMittel.Checked = true;
                rbtnSchlichtWeich.Checked = true;

                // Fills the fields from a new WO tool; which corner block of FraeseToDialog runs
                // depends on the corner type that new tool starts with.
                FraeseToDialog(frs);



                btnSpeichern_Click(new object(), new EventArgs());
            }

        }


        /// <summary>
        /// Any shank change saves at once, except while a tool file is being loaded. This also
        /// fires during load when FraeseToDialog sets the index.
        /// </summary>
        private void cboSchaftart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combined with the shank change that cboFraesertyp_SelectedIndexChanged can cause
            // through FraeseToDialog, switching the type can run two saves in a row.
            btnSpeichern_Click(new object(), new EventArgs());
        }


        /// <summary>
        /// Enables only the weich finishing panel, the one DialogToFraese reads when this button is
        /// checked. The Checked test skips the event raised for the button that loses its check, so
        /// only the newly checked button's handler decides which panel is enabled.
        /// </summary>
        private void rbtnSchlichtWeich_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchlichtWeich.Checked)
            {
                panelSchlichtenHart.Enabled = false;
                panelSchlichtenMittel.Enabled = false;
                panelSchlichtenWeich.Enabled = true;
            }
        }

        /// <summary>
        /// Same scheme for mittel finishing: its panel is the only finishing panel left enabled.
        /// </summary>
        private void rbtnSchlichtMittel_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchlichtMittel.Checked)
            {
                panelSchlichtenHart.Enabled = false;
                panelSchlichtenMittel.Enabled = true;
                panelSchlichtenWeich.Enabled = false;
            }
        }

        private void rbtnSchlichtHart_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchlichtHart.Checked)
            {
                panelSchlichtenHart.Enabled = true;
                panelSchlichtenMittel.Enabled = false;
                panelSchlichtenWeich.Enabled = false;
            }
        }


        /// <summary>
        /// Same scheme for the roughing group: only the panel whose button is checked is enabled,
        /// and DialogToFraese reads only that panel.
        /// </summary>
        private void rbtnSchruppWeich_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchruppWeich.Checked)
            {
                panelSchruppenHart.Enabled = false;
                panelSchruppenMittel.Enabled = false;
                panelSchruppenWeich.Enabled = true;
            }
        }

        private void rbtnSchruppMittel_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchruppMittel.Checked)
            {
                panelSchruppenHart.Enabled = false;
                panelSchruppenMittel.Enabled = true;
                panelSchruppenWeich.Enabled = false;
            }
        }

        private void rbtnSchruppHart_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSchruppHart.Checked)
            {
                panelSchruppenHart.Enabled = true;
                panelSchruppenMittel.Enabled = false;
                panelSchruppenWeich.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Sets Cancel before closing so the caller can tell that nothing was confirmed. Edits that
        /// the field handlers already saved stay in the file, because cancelling undoes no earlier
        /// write.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }
    }
}
