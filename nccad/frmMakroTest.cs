/*
 * Lets the user pick one of three macro slots held in the shared DAT.A state, view and edit that
 * macro's stored lines, and run it as an NC block. Load fills the parameter combos, copies the
 * macro names onto the radio buttons and enables the buttons of loaded slots. Checking a radio
 * button sets DAT.A.MakroAktiv and copies that slot's lines from DAT.A.MakroArrayList into the
 * text box; the update handler writes the edited text back and has myMakro rebuild the macro from
 * it. The run button joins the active name and the nonzero parameter rows into a G65 block,
 * rejects duplicate numbers and passes the block to frmMaster.myNcDI. Closing resets DevFlag and
 * enables the manual-control window's macro button again.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using INTERPRETER;
using MISC;

namespace nccad
{
    /// <summary>
    /// Test window for a loaded macro: shows its code, takes up to five numbered parameters and
    /// runs it as one G65 NC block.
    /// </summary>
    public class frmMakroTest : Form
    {
        private ComboBox cmbParam1;
        private Label label1;
        private TextBox txbParamValue1;
        private Label label2;
        private TextBox txbParamValue2;
        private ComboBox cmbParam2;
        private TextBox txbParamValue3;
        private ComboBox cmbParam3;
        private TextBox txbParamValue4;
        private ComboBox cmbParam4;
        private TextBox txbParamValue5;
        private ComboBox cmbParam5;
        private GroupBox gbxMakroAktiv;
        private RadioButton rbtnMakro3;
        private RadioButton rbtnMakro2;
        private RadioButton rbtnMakro1;
        private GroupBox gbxMakroParameter;
        private Button btnMakroAusführen;
        private Button btnMakroLaden;
        private ToolTip ttMakroToolTip;
        private RichTextBox rtbMakroAktiv;

        /// <summary>
        /// The control arrays tie row i of the parameter area to index i, so parameter combo i
        /// always pairs with value box i.
        /// </summary>
        Makro myMakro = new Makro();
        ComboBox[] myParamComboBoxes = new ComboBox[5];
        TextBox[] myParamTextBoxes = new TextBox[5];
        /// <summary>
        /// Radio button i stands for macro slot i, so the checked index is used directly as an
        /// index into DAT.A.MakroNamen and DAT.A.MakroArrayList.
        /// </summary>
        RadioButton[] myAktiveMakros = new RadioButton[3];

        /// <summary>
        /// Owns the tooltip component; Dispose releases it together with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The arrays are filled only after InitializeComponent, because the controls do not exist
        /// before it, and every loop over the arrays relies on all slots being set.
        /// </summary>
        public frmMakroTest()
        {
            InitializeComponent();

            //*************************************
            // Arrays mit Controls bestücken
            //*************************************
            this.myParamComboBoxes[0] = this.cmbParam1;
            this.myParamComboBoxes[1] = this.cmbParam2;
            this.myParamComboBoxes[2] = this.cmbParam3;
            this.myParamComboBoxes[3] = this.cmbParam4;
            this.myParamComboBoxes[4] = this.cmbParam5;

            this.myParamTextBoxes[0] = this.txbParamValue1;
            this.myParamTextBoxes[1] = this.txbParamValue2;
            this.myParamTextBoxes[2] = this.txbParamValue3;
            this.myParamTextBoxes[3] = this.txbParamValue4;
            this.myParamTextBoxes[4] = this.txbParamValue5;

            this.myAktiveMakros[0] = this.rbtnMakro1;
            this.myAktiveMakros[1] = this.rbtnMakro2;
            this.myAktiveMakros[2] = this.rbtnMakro3;
        }

        /// <summary>
        /// Copies the names of slots 0 to 2 into the radio button captions and tooltips, so a slot
        /// whose name was cleared shows an empty button.
        /// </summary>
        public void MakroAnzeigeAktualisieren()
        {
            // RadiobuttuonNamen updaten
            this.rbtnMakro1.Text = DAT.A.MakroNamen[0];
            this.ttMakroToolTip.SetToolTip(this.rbtnMakro1, DAT.A.MakroNamen[0]);

            this.rbtnMakro2.Text = DAT.A.MakroNamen[1];
            this.ttMakroToolTip.SetToolTip(this.rbtnMakro2, DAT.A.MakroNamen[1]);

            this.rbtnMakro3.Text = DAT.A.MakroNamen[2];
            this.ttMakroToolTip.SetToolTip(this.rbtnMakro3, DAT.A.MakroNamen[2]);

            // Repaints at once so the new captions are visible without waiting for the message
            // loop.
            this.Refresh();
        }

        private void frmMakroTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On closing, DevFlag is reset and the macro button of the manual-control window is
            // enabled again.
            DAT.A.CustSet.DevFlag = 0;
            frmMaster.myHandSteuerung.btnMakro.Enabled = true;
        }

        private void frmMakroTest_Load(object sender, EventArgs e)
        {
            // Places the form so its right edge lines up with frmHandsteuerung.HSFPosWidth, 20
            // pixels from the top; with HSFPosWidth 800 and a width of 542 the left edge lands at
            // x = 258.
            this.SetDesktopLocation(frmHandsteuerung.HSFPosWidth - this.Width, 20);

            // The combos are empty until this runs, since their 101 items are added here and not
            // in the designer code.
            this.InitMakroParameter();

            // MakroAnzahlGeladen is the index of the last loaded macro, so -1 means none is loaded
            // and the radio button names stay at their defaults.
            if (!(DAT.A.MakroAnzahlGeladen < 0))
            {
                this.MakroAnzeigeAktualisieren();
            }

            // Runs whether or not a macro is loaded; with none loaded it changes nothing and the
            // designer's disabled state stays.
            this.CheckAnzahlMakrosGeladen();
        }

        private void btnMakroLaden_Click(object sender, EventArgs e)
        {
            // MakroAnzahlGeladen is an index, so loading is allowed only while it is at most
            // MaxAnzMakros - 2, which leaves room for one more slot.
            if (!(DAT.A.MakroAnzahlGeladen > DAT.A.MaxAnzMakros - 2))
            {
                // With MaxAnzMakros = 3 the guard lets loading go ahead while MakroAnzahlGeladen
                // is -1, 0 or 1, which is three loads at most.
                this.myMakro.MakroLaden();
                // The macro that was just loaded becomes the active one, because MakroLaden has
                // advanced MakroAnzahlGeladen to its index.
                DAT.A.MakroAktiv = DAT.A.MakroAnzahlGeladen;
                this.MakroAnzeigeAktualisieren();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Es wurden bereits " + DAT.A.MaxAnzMakros.ToString() +
                    " Makros geladen !\n\rDas Laden wird abgebrochen!", "Makro-Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Called in both branches, so the enabled radio buttons match the loaded count after a
            // refused load as well.
            this.CheckAnzahlMakrosGeladen();
        }

        private void btnMakroEntladen_Click(object sender, EventArgs e)
        {
        }

        private void InitMakroParameter()
        {
            for (int i = 0; i < this.myParamComboBoxes.Length; i++)
            {
                // Each combo holds the numbers 0 to 100, so the selected index equals the
                // parameter number; index 0 means "no parameter".
                for (int j = 0; j <= 100; j++)
                {
                    this.myParamComboBoxes[i].Items.Add(j);
                }

                // Setting the index raises SelectedIndexChanged and so runs EnableParamWerte. A
                // combo not yet set still has index -1 and counts as chosen, so all five value
                // boxes end up disabled only once the fifth combo is set.
                this.myParamComboBoxes[i].SelectedIndex = 0;
                // Every value box starts at "0", so a row that gets a number but no typed value
                // still sends "#n=0".
                this.myParamTextBoxes[i].Text = "0";
            }
        }

        private void btnMakroAusführen_Click(object sender, EventArgs e)
        {
            // Passed by reference to NcSatzAusfuehren; this handler does not read it afterwards.
            int intWrongToolWarning = 0;
            string strNCSatz = "G65 ";

            // Example: macro name "M1" with #3 = 5 and #7 = 2 gives "G65 M1  #3=5 #7=2". The value
            // text is passed on unchanged.
            strNCSatz += DAT.A.MakroNamen[DAT.A.MakroAktiv] + " ";
            strNCSatz += this.SetzeMakroParams();

            // The block is built first but sent only when no parameter number appears twice.
            if (this.CheckParameter())
            {
                // The manual-control window is brought forward and given keyboard focus before the
                // block runs, so this form no longer holds focus during execution.
                frmMaster.myHandSteuerung.Activate();
                frmMaster.myHandSteuerung.Focus();
                // The notice stays shown for the whole NcSatzAusfuehren call and is removed only
                // after it returns.
                frmMaster.myHSF.MeldungAn(1);
                frmMaster.myNcDI.NcSatzAusfuehren(strNCSatz, ref intWrongToolWarning);
                frmMaster.myHSF.MeldungAus();
            }
        }

        /// <summary>
        /// Builds the parameter part of the block in row order, one " #n=value" per row with a
        /// nonzero number, and returns an empty string when every row is at 0.
        /// </summary>
        public string SetzeMakroParams()
        {
            string strNCSatz = "";

            for (int i = 0; i < this.myParamComboBoxes.Length; i++)
            {
                // Rows left at 0 are skipped, so unused rows add nothing to the block.
                if (this.myParamComboBoxes[i].SelectedIndex > 0)
                {
                    // Example: row 2 set to 7 with the text "2.5" adds " #7=2.5"; the text is not
                    // checked, so any typed characters end up in the block.
                    strNCSatz += " #" + this.myParamComboBoxes[i].SelectedIndex.ToString()
                    + "=" + this.myParamTextBoxes[i].Text;
                }
            }

            return strNCSatz;
        }

        /// <summary>
        /// Compares every ordered pair of the five rows, so each duplicate pair would be met twice,
        /// but the method returns at the first hit. Example: numbers 3, 0, 5, 3, 0 are caught at i
        /// = 0, j = 3, and the fourth row gets the focus.
        /// </summary>
        private bool CheckParameter()
        {
            bool bExitsFlag = false;

            // The fixed bound 4 matches the five entries of myParamComboBoxes.
            for (int i = 0; i <= 4; i++)
            {
                for (int j = 0; j <= 4; j++)
                {
                    if (i != j)
                    {
                        // Only nonzero numbers count, so any number of rows may be left at 0. The
                        // first duplicate found moves the focus to the later row and returns
                        // false.
                        if (!(this.myParamComboBoxes[i].SelectedIndex == 0) && !(this.myParamComboBoxes[j].SelectedIndex == 0) &&
                            this.myParamComboBoxes[i].SelectedIndex == this.myParamComboBoxes[j].SelectedIndex)
                        {
                            System.Windows.Forms.MessageBox.Show("Parameter mehrfach angegeben");
                            this.myParamComboBoxes[j].Focus();
                            bExitsFlag = true;
                            return false;
                        }
                    }

                    if (bExitsFlag)
                    {
                        break;
                    }
                }

                if (bExitsFlag)
                {
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// All five parameter combos share this handler.
        /// </summary>
        private void cmbParam1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableParamWerte();
        }

        /// <summary>
        /// Runs on a change to any combo and resets all five rows, not just the one that changed; a
        /// disabled box keeps its text, but SetzeMakroParams skips its row anyway.
        /// </summary>
        private void EnableParamWerte()
        {
            // The value box of a row is enabled only when its row has a parameter number chosen.
            for (int i = 0; i <= 4; i++)
            {
                if (this.myParamComboBoxes[i].SelectedIndex == 0)
                {
                    this.myParamTextBoxes[i].Enabled = false;
                }
                else
                {
                    this.myParamTextBoxes[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Example: MaxAnzMakros = 3 and MakroAnzahlGeladen = 1 disable buttons 0 and 1, then
        /// enable them again, while button 2 keeps the disabled state set in InitializeComponent.
        /// </summary>
        private void CheckAnzahlMakrosGeladen()
        {
            if (DAT.A.MakroAnzahlGeladen > -1)
            {
                int i = 0;

                // The loop disables buttons 0 to MaxAnzMakros - 2, then enables every index up to
                // the last loaded one, so only loaded slots can be chosen.
                for (; i < DAT.A.MaxAnzMakros - 1; i++)
                {
                    this.myAktiveMakros[i].Enabled = false;
                }

                for (i = 0; i <= DAT.A.MakroAnzahlGeladen; i++)
                {
                    this.myAktiveMakros[i].Enabled = true;
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// Reads the file line by line until Peek reports the end, so an empty file gives an empty
        /// list; the list entries are strings without line breaks.
        /// </summary>
        private ArrayList TextToArraylist(string Pfad)
        {
            ArrayList myAL = new ArrayList();
            StreamReader SR = new StreamReader(Pfad);

            while (SR.Peek() > -1)
                myAL.Add(SR.ReadLine());

            SR.Close();

            return myAL;
        }

        private void ArraylistToText(ArrayList AL, string Pfad)
        {
            // The false argument overwrites an existing file, and Encoding.Default writes in the
            // system's ANSI code page.
            StreamWriter SW = new StreamWriter(Pfad, false, Encoding.Default);

            for (int i = 0; i < AL.Count; i++)
                SW.WriteLine((string)AL[i]);

            SW.Close();
        }

        /// <summary>
        /// All three radio buttons share this handler. It also runs when a button is unchecked, and
        /// GetMakroAktiv still returns the index of the button that is now checked.
        /// </summary>
        private void rbtnMakro1_CheckedChanged(object sender, EventArgs e)
        {
            DAT.A.MakroAktiv = this.GetMakroAktiv();

            // Shows the code of the slot just chosen.
            this.SetzeMakroCode(DAT.A.MakroAktiv);
        }

        private void SetzeMakroCode(int aktivesMakro)
        {
            this.rtbMakroAktiv.Clear();

            // The code is shown one stored line at a time. DoEvents keeps the window responsive
            // while a long macro is appended.
            foreach (string strRow in DAT.A.MakroArrayList[aktivesMakro])
            {
                try
                {
                    Application.DoEvents();
                    this.rtbMakroAktiv.AppendText(strRow + "\r\n");
                }
                catch (Exception e)
                {
                    // A failed append is reported and the loop goes on with the next entry, so one
                    // bad entry does not stop the rest from showing.
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// Returns the first checked button in slot order; the three buttons share one group box,
        /// so at most one can be checked.
        /// </summary>
        private int GetMakroAktiv()
        {
            int i;
            // Returns -1 when no radio button is checked.
            int retVal = -1;

            for (i = 0; i < this.myAktiveMakros.Length; i++)
            {
                if (this.myAktiveMakros[i].Checked)
                {
                    retVal = i;
                    break;
                }
                else
                {
                    continue;
                }
            }

            return retVal;
        }

        private void btnMakroSpeichern_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdSaveFile = new SaveFileDialog();
            string strFilename = "";

            // Starts in the Makros\Individual folder under the program folder, adds ".ncm" when
            // the user types no extension and asks before replacing an existing file.
            sfdSaveFile.InitialDirectory = Path.Combine(Application.StartupPath, "Makros\\Individual");
            sfdSaveFile.Filter = "CNC-Makro-Datei (*.ncm)|*.ncm";
            sfdSaveFile.FileName = "Makro";
            sfdSaveFile.DefaultExt = "ncm";
            sfdSaveFile.AddExtension = true;
            sfdSaveFile.OverwritePrompt = true;

            if (sfdSaveFile.ShowDialog() == DialogResult.OK)
            {
                strFilename = sfdSaveFile.FileName;
            }

            // An empty name means the dialog was cancelled, so nothing is written.
            if (strFilename.Length > 0)
            {
                // Only the text is saved, so the file holds plain macro code and no RTF
                // formatting.
                this.rtbMakroAktiv.SaveFile(strFilename, RichTextBoxStreamType.PlainText);
            }
        }

        public void btnMakroAktualisieren_Click(object sender, EventArgs e)
        {
            // Without a list for the active slot the handler returns and the shown text is not
            // stored.
            if (DAT.A.MakroArrayList[DAT.A.MakroAktiv] != null)
            {
                DAT.A.MakroArrayList[DAT.A.MakroAktiv].Clear();
            }
            else
            {
                return;
            }

            // The whole edited text goes back in as a single list entry, and the macro is then
            // rebuilt from that list.
            DAT.A.MakroArrayList[DAT.A.MakroAktiv].Add(this.rtbMakroAktiv.Text);

            // A nonzero result from NcDatenStructAusArrayList counts as failure; zero means the
            // slot was rebuilt from the edited text.
            if (myMakro.NcDatenStructAusArrayList(DAT.A.MakroAktiv) != 0)
            {
                // When rebuilding fails, the name of the rebuilt macro is cleared; the count of
                // loaded macros stays.
                DAT.A.MakroNamen[DAT.A.MakroAktiv] = "";

                System.Windows.Forms.MessageBox.Show("Es sind Fehler beim Laden des Makros aufgetreten!\n\rDas Makro wurde verworfen!");
            }
        }

        /// <summary>
        /// Sets DAT.A.intNormalerStop to 1 only for Enter while DAT.A.intWaitReturn is true; other
        /// keys, and Enter at other times, change nothing.
        /// </summary>
        private void frmMakroTest_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter counts as a normal stop only while intWaitReturn is set. KeyPreview lets the
            // form see the key before its controls do.
            if (e.KeyCode == (Keys.Return) && DAT.A.intWaitReturn)
            {
                if (e.KeyCode == Keys.Return)
                {
                    DAT.A.intNormalerStop = 1;
                }
            }
        }

        /// <summary>
        /// Releases the component container, and with it the tooltip, before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three radio buttons are created disabled, so no slot can be chosen until
        /// CheckAnzahlMakrosGeladen enables the loaded ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbParam1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbParamValue1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbParamValue2 = new System.Windows.Forms.TextBox();
            this.cmbParam2 = new System.Windows.Forms.ComboBox();
            this.txbParamValue3 = new System.Windows.Forms.TextBox();
            this.cmbParam3 = new System.Windows.Forms.ComboBox();
            this.txbParamValue4 = new System.Windows.Forms.TextBox();
            this.cmbParam4 = new System.Windows.Forms.ComboBox();
            this.txbParamValue5 = new System.Windows.Forms.TextBox();
            this.cmbParam5 = new System.Windows.Forms.ComboBox();
            this.gbxMakroAktiv = new System.Windows.Forms.GroupBox();
            this.rbtnMakro3 = new System.Windows.Forms.RadioButton();
            this.rbtnMakro2 = new System.Windows.Forms.RadioButton();
            this.rbtnMakro1 = new System.Windows.Forms.RadioButton();
            this.gbxMakroParameter = new System.Windows.Forms.GroupBox();
            this.btnMakroAusführen = new System.Windows.Forms.Button();
            this.btnMakroLaden = new System.Windows.Forms.Button();
            this.ttMakroToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.rtbMakroAktiv = new System.Windows.Forms.RichTextBox();
            this.gbxMakroAktiv.SuspendLayout();
            this.gbxMakroParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbParam1
            // 
            this.cmbParam1.FormattingEnabled = true;
            this.cmbParam1.Location = new System.Drawing.Point(12, 40);
            this.cmbParam1.Name = "cmbParam1";
            this.cmbParam1.Size = new System.Drawing.Size(50, 21);
            this.cmbParam1.TabIndex = 1;
            this.cmbParam1.SelectedIndexChanged += new System.EventHandler(this.cmbParam1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "#";
            // 
            // txbParamValue1
            // 
            this.txbParamValue1.Location = new System.Drawing.Point(68, 40);
            this.txbParamValue1.Name = "txbParamValue1";
            this.txbParamValue1.Size = new System.Drawing.Size(97, 20);
            this.txbParamValue1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(86, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Wert";
            // 
            // txbParamValue2
            // 
            this.txbParamValue2.Location = new System.Drawing.Point(68, 66);
            this.txbParamValue2.Name = "txbParamValue2";
            this.txbParamValue2.Size = new System.Drawing.Size(97, 20);
            this.txbParamValue2.TabIndex = 6;
            // 
            // cmbParam2
            // 
            this.cmbParam2.FormattingEnabled = true;
            this.cmbParam2.Location = new System.Drawing.Point(12, 66);
            this.cmbParam2.Name = "cmbParam2";
            this.cmbParam2.Size = new System.Drawing.Size(50, 21);
            this.cmbParam2.TabIndex = 5;
            this.cmbParam2.SelectedIndexChanged += new System.EventHandler(this.cmbParam1_SelectedIndexChanged);
            // 
            // txbParamValue3
            // 
            this.txbParamValue3.Location = new System.Drawing.Point(68, 92);
            this.txbParamValue3.Name = "txbParamValue3";
            this.txbParamValue3.Size = new System.Drawing.Size(97, 20);
            this.txbParamValue3.TabIndex = 8;
            // 
            // cmbParam3
            // 
            this.cmbParam3.FormattingEnabled = true;
            this.cmbParam3.Location = new System.Drawing.Point(12, 92);
            this.cmbParam3.Name = "cmbParam3";
            this.cmbParam3.Size = new System.Drawing.Size(50, 21);
            this.cmbParam3.TabIndex = 7;
            this.cmbParam3.SelectedIndexChanged += new System.EventHandler(this.cmbParam1_SelectedIndexChanged);
            // 
            // txbParamValue4
            // 
            this.txbParamValue4.Location = new System.Drawing.Point(68, 118);
            this.txbParamValue4.Name = "txbParamValue4";
            this.txbParamValue4.Size = new System.Drawing.Size(97, 20);
            this.txbParamValue4.TabIndex = 10;
            // 
            // cmbParam4
            // 
            this.cmbParam4.FormattingEnabled = true;
            this.cmbParam4.Location = new System.Drawing.Point(12, 118);
            this.cmbParam4.Name = "cmbParam4";
            this.cmbParam4.Size = new System.Drawing.Size(50, 21);
            this.cmbParam4.TabIndex = 9;
            this.cmbParam4.SelectedIndexChanged += new System.EventHandler(this.cmbParam1_SelectedIndexChanged);
            // 
            // txbParamValue5
            // 
            this.txbParamValue5.Location = new System.Drawing.Point(68, 144);
            this.txbParamValue5.Name = "txbParamValue5";
            this.txbParamValue5.Size = new System.Drawing.Size(97, 20);
            this.txbParamValue5.TabIndex = 12;
            // 
            // cmbParam5
            // 
            this.cmbParam5.FormattingEnabled = true;
            this.cmbParam5.Location = new System.Drawing.Point(12, 144);
            this.cmbParam5.Name = "cmbParam5";
            this.cmbParam5.Size = new System.Drawing.Size(50, 21);
            this.cmbParam5.TabIndex = 11;
            this.cmbParam5.SelectedIndexChanged += new System.EventHandler(this.cmbParam1_SelectedIndexChanged);
            // 
            // gbxMakroAktiv
            // 
            this.gbxMakroAktiv.Controls.Add(this.rbtnMakro3);
            this.gbxMakroAktiv.Controls.Add(this.rbtnMakro2);
            this.gbxMakroAktiv.Controls.Add(this.rbtnMakro1);
            this.gbxMakroAktiv.Location = new System.Drawing.Point(251, 50);
            this.gbxMakroAktiv.Name = "gbxMakroAktiv";
            this.gbxMakroAktiv.Size = new System.Drawing.Size(271, 104);
            this.gbxMakroAktiv.TabIndex = 13;
            this.gbxMakroAktiv.TabStop = false;
            this.gbxMakroAktiv.Text = "aktives Makro";
            // 
            // rbtnMakro3
            // 
            this.rbtnMakro3.Enabled = false;
            this.rbtnMakro3.Location = new System.Drawing.Point(12, 80);
            this.rbtnMakro3.Name = "rbtnMakro3";
            this.rbtnMakro3.Size = new System.Drawing.Size(211, 18);
            this.rbtnMakro3.TabIndex = 2;
            this.rbtnMakro3.TabStop = true;
            this.rbtnMakro3.Text = "- MAKRO 3 -";
            this.rbtnMakro3.UseVisualStyleBackColor = true;
            this.rbtnMakro3.CheckedChanged += new System.EventHandler(this.rbtnMakro1_CheckedChanged);
            // 
            // rbtnMakro2
            // 
            this.rbtnMakro2.Enabled = false;
            this.rbtnMakro2.Location = new System.Drawing.Point(12, 57);
            this.rbtnMakro2.Name = "rbtnMakro2";
            this.rbtnMakro2.Size = new System.Drawing.Size(211, 18);
            this.rbtnMakro2.TabIndex = 1;
            this.rbtnMakro2.TabStop = true;
            this.rbtnMakro2.Text = "- MAKRO 2 -";
            this.rbtnMakro2.UseVisualStyleBackColor = true;
            this.rbtnMakro2.CheckedChanged += new System.EventHandler(this.rbtnMakro1_CheckedChanged);
            // 
            // rbtnMakro1
            // 
            this.rbtnMakro1.Enabled = false;
            this.rbtnMakro1.Location = new System.Drawing.Point(12, 34);
            this.rbtnMakro1.Name = "rbtnMakro1";
            this.rbtnMakro1.Size = new System.Drawing.Size(211, 18);
            this.rbtnMakro1.TabIndex = 0;
            this.rbtnMakro1.TabStop = true;
            this.rbtnMakro1.Text = "- MAKRO 1 -";
            this.rbtnMakro1.UseVisualStyleBackColor = true;
            this.rbtnMakro1.CheckedChanged += new System.EventHandler(this.rbtnMakro1_CheckedChanged);
            // 
            // gbxMakroParameter
            // 
            this.gbxMakroParameter.Controls.Add(this.txbParamValue1);
            this.gbxMakroParameter.Controls.Add(this.cmbParam1);
            this.gbxMakroParameter.Controls.Add(this.txbParamValue5);
            this.gbxMakroParameter.Controls.Add(this.label1);
            this.gbxMakroParameter.Controls.Add(this.cmbParam5);
            this.gbxMakroParameter.Controls.Add(this.label2);
            this.gbxMakroParameter.Controls.Add(this.txbParamValue4);
            this.gbxMakroParameter.Controls.Add(this.cmbParam2);
            this.gbxMakroParameter.Controls.Add(this.cmbParam4);
            this.gbxMakroParameter.Controls.Add(this.txbParamValue2);
            this.gbxMakroParameter.Controls.Add(this.txbParamValue3);
            this.gbxMakroParameter.Controls.Add(this.cmbParam3);
            this.gbxMakroParameter.Location = new System.Drawing.Point(251, 160);
            this.gbxMakroParameter.Name = "gbxMakroParameter";
            this.gbxMakroParameter.Size = new System.Drawing.Size(271, 176);
            this.gbxMakroParameter.TabIndex = 14;
            this.gbxMakroParameter.TabStop = false;
            this.gbxMakroParameter.Text = "Makro-Parameter";
            // 
            // btnMakroAusführen
            // 
            this.btnMakroAusführen.Location = new System.Drawing.Point(251, 342);
            this.btnMakroAusführen.Name = "btnMakroAusführen";
            this.btnMakroAusführen.Size = new System.Drawing.Size(270, 30);
            this.btnMakroAusführen.TabIndex = 15;
            this.btnMakroAusführen.Text = "aktives Makro ausführen";
            this.btnMakroAusführen.UseVisualStyleBackColor = true;
            this.btnMakroAusführen.Click += new System.EventHandler(this.btnMakroAusführen_Click);
            // 
            // btnMakroLaden
            // 
            this.btnMakroLaden.Location = new System.Drawing.Point(251, 4);
            this.btnMakroLaden.Name = "btnMakroLaden";
            this.btnMakroLaden.Size = new System.Drawing.Size(116, 40);
            this.btnMakroLaden.TabIndex = 17;
            this.btnMakroLaden.Text = "Makro laden ...";
            this.btnMakroLaden.UseVisualStyleBackColor = true;
            this.btnMakroLaden.Click += new System.EventHandler(this.btnMakroLaden_Click);
            // 
            // rtbMakroAktiv
            // 
            this.rtbMakroAktiv.DetectUrls = false;
            this.rtbMakroAktiv.Location = new System.Drawing.Point(12, 4);
            this.rtbMakroAktiv.Name = "rtbMakroAktiv";
            this.rtbMakroAktiv.Size = new System.Drawing.Size(228, 534);
            this.rtbMakroAktiv.TabIndex = 24;
            this.rtbMakroAktiv.Text = "";
            this.rtbMakroAktiv.WordWrap = false;
            // 
            // frmMakroTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 550);
            this.Controls.Add(this.rtbMakroAktiv);
            this.Controls.Add(this.btnMakroLaden);
            this.Controls.Add(this.btnMakroAusführen);
            this.Controls.Add(this.gbxMakroParameter);
            this.Controls.Add(this.gbxMakroAktiv);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMakroTest";
            this.Text = "MakroTest";
            this.Load += new System.EventHandler(this.frmMakroTest_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMakroTest_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMakroTest_KeyDown);
            this.gbxMakroAktiv.ResumeLayout(false);
            this.gbxMakroParameter.ResumeLayout(false);
            this.gbxMakroParameter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
