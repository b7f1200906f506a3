/*
 * A dialog that lets the user pick one of up to five listed machine files as the active machine.
 * On load it maps five radio buttons onto the slots of DAT.A.ListedMachineFiles, disables and
 * relabels them from those paths, and shows a machine picture. Every radio change swaps the
 * picture for the checked slot. On the accept click the chosen file is loaded and checked against
 * the application mode. Only if the check passes is the slot saved as DAT.A.ActiveMachineIndex and
 * made the current ini path; otherwise that slot is cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MISC;
using INI_FILE_HANDLING;
using Sprache_nccad;
using DAT;



namespace nccad

{
   public class frmActiveMachine 

         : Form

   {

        private GroupBox gbxAktiveMaschine;

        /// <summary>
        /// Slot 0 stays null; slots 1 to 5 hold the radio buttons, so an index here matches the
        /// same index in DAT.A.ListedMachineFiles.
        /// </summary>
        private RadioButton[] AktiveMaschine = new RadioButton[6];

        private Panel pnlMachinePic;
        private RadioButton rbtAktiveMaschine5;
        private RadioButton rbtAktiveMaschine4;
        private RadioButton rbtAktiveMaschine3;
        private RadioButton rbtAktiveMaschine2;
        private RadioButton rbtAktiveMaschine1;
        private Button btnUebernehmen;
        private Button btnAbbrechen;

        public frmActiveMachine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method overrides Dispose to clean up the component list.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
    {
            if (disposing && components != null)
            {
                components.Dispose();
        }
            base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.gbxAktiveMaschine = new System.Windows.Forms.GroupBox();
            this.pnlMachinePic = new System.Windows.Forms.Panel();
            this.rbtAktiveMaschine5 = new System.Windows.Forms.RadioButton();
            this.rbtAktiveMaschine4 = new System.Windows.Forms.RadioButton();
            this.rbtAktiveMaschine3 = new System.Windows.Forms.RadioButton();
            this.rbtAktiveMaschine2 = new System.Windows.Forms.RadioButton();
            this.rbtAktiveMaschine1 = new System.Windows.Forms.RadioButton();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxAktiveMaschine.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAktiveMaschine
            // 
            this.gbxAktiveMaschine.Controls.Add(this.pnlMachinePic);
            this.gbxAktiveMaschine.Controls.Add(this.rbtAktiveMaschine5);
            this.gbxAktiveMaschine.Controls.Add(this.rbtAktiveMaschine4);
            this.gbxAktiveMaschine.Controls.Add(this.rbtAktiveMaschine3);
            this.gbxAktiveMaschine.Controls.Add(this.rbtAktiveMaschine2);
            this.gbxAktiveMaschine.Controls.Add(this.rbtAktiveMaschine1);
            this.gbxAktiveMaschine.Location = new System.Drawing.Point(7, 8);
            this.gbxAktiveMaschine.Name = "gbxAktiveMaschine";
            this.gbxAktiveMaschine.Size = new System.Drawing.Size(293, 377);
            this.gbxAktiveMaschine.TabIndex = 0;
            this.gbxAktiveMaschine.TabStop = false;
            this.gbxAktiveMaschine.Text = "Aktive Maschine";
            // 
            // pnlMachinePic
            // 
            this.pnlMachinePic.BackColor = System.Drawing.Color.Transparent;
            this.pnlMachinePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlMachinePic.Location = new System.Drawing.Point(85, 232);
            this.pnlMachinePic.Name = "pnlMachinePic";
            this.pnlMachinePic.Size = new System.Drawing.Size(125, 125);
            this.pnlMachinePic.TabIndex = 0;
            // 
            // rbtAktiveMaschine5
            // 
            this.rbtAktiveMaschine5.AutoSize = true;
            this.rbtAktiveMaschine5.Location = new System.Drawing.Point(28, 185);
            this.rbtAktiveMaschine5.Name = "rbtAktiveMaschine5";
            this.rbtAktiveMaschine5.Size = new System.Drawing.Size(80, 17);
            this.rbtAktiveMaschine5.TabIndex = 10;
            this.rbtAktiveMaschine5.TabStop = true;
            this.rbtAktiveMaschine5.Text = "Maschine 5";
            this.rbtAktiveMaschine5.UseVisualStyleBackColor = true;
            this.rbtAktiveMaschine5.CheckedChanged += new System.EventHandler(this.rbtAktiveMaschine_CheckedChanged);
            // 
            // rbtAktiveMaschine4
            // 
            this.rbtAktiveMaschine4.AutoSize = true;
            this.rbtAktiveMaschine4.Location = new System.Drawing.Point(28, 147);
            this.rbtAktiveMaschine4.Name = "rbtAktiveMaschine4";
            this.rbtAktiveMaschine4.Size = new System.Drawing.Size(80, 17);
            this.rbtAktiveMaschine4.TabIndex = 9;
            this.rbtAktiveMaschine4.TabStop = true;
            this.rbtAktiveMaschine4.Text = "Maschine 4";
            this.rbtAktiveMaschine4.UseVisualStyleBackColor = true;
            this.rbtAktiveMaschine4.CheckedChanged += new System.EventHandler(this.rbtAktiveMaschine_CheckedChanged);
            // 
            // rbtAktiveMaschine3
            // 
            this.rbtAktiveMaschine3.AutoSize = true;
            this.rbtAktiveMaschine3.Location = new System.Drawing.Point(28, 109);
            this.rbtAktiveMaschine3.Name = "rbtAktiveMaschine3";
            this.rbtAktiveMaschine3.Size = new System.Drawing.Size(80, 17);
            this.rbtAktiveMaschine3.TabIndex = 8;
            this.rbtAktiveMaschine3.TabStop = true;
            this.rbtAktiveMaschine3.Text = "Maschine 3";
            this.rbtAktiveMaschine3.UseVisualStyleBackColor = true;
            this.rbtAktiveMaschine3.CheckedChanged += new System.EventHandler(this.rbtAktiveMaschine_CheckedChanged);
            // 
            // rbtAktiveMaschine2
            // 
            this.rbtAktiveMaschine2.AutoSize = true;
            this.rbtAktiveMaschine2.Location = new System.Drawing.Point(28, 71);
            this.rbtAktiveMaschine2.Name = "rbtAktiveMaschine2";
            this.rbtAktiveMaschine2.Size = new System.Drawing.Size(80, 17);
            this.rbtAktiveMaschine2.TabIndex = 7;
            this.rbtAktiveMaschine2.TabStop = true;
            this.rbtAktiveMaschine2.Text = "Maschine 2";
            this.rbtAktiveMaschine2.UseVisualStyleBackColor = true;
            this.rbtAktiveMaschine2.CheckedChanged += new System.EventHandler(this.rbtAktiveMaschine_CheckedChanged);
            // 
            // rbtAktiveMaschine1
            // 
            this.rbtAktiveMaschine1.AutoSize = true;
            this.rbtAktiveMaschine1.Location = new System.Drawing.Point(28, 33);
            this.rbtAktiveMaschine1.Name = "rbtAktiveMaschine1";
            this.rbtAktiveMaschine1.Size = new System.Drawing.Size(80, 17);
            this.rbtAktiveMaschine1.TabIndex = 6;
            this.rbtAktiveMaschine1.TabStop = true;
            this.rbtAktiveMaschine1.Text = "Maschine 1";
            this.rbtAktiveMaschine1.UseVisualStyleBackColor = true;
            this.rbtAktiveMaschine1.CheckedChanged += new System.EventHandler(this.rbtAktiveMaschine_CheckedChanged);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Location = new System.Drawing.Point(7, 391);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(100, 32);
            this.btnUebernehmen.TabIndex = 1;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(200, 391);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(100, 32);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // frmActiveMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 429);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.gbxAktiveMaschine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmActiveMachine";
            this.Text = "Aktive Maschine";
            this.Load += new System.EventHandler(this.frmActiveMachine_Load);
            this.gbxAktiveMaschine.ResumeLayout(false);
            this.gbxAktiveMaschine.PerformLayout();
            this.ResumeLayout(false);
        }

            private void frmActiveMachine_Load(object sender, EventArgs e)

        {

            // Replaces the designer's German captions with texts from the language table before
            // the buttons are filled in.
            SetzeTexte();


            AktiveMaschine[1] = rbtAktiveMaschine1;
            AktiveMaschine[2] = rbtAktiveMaschine2;
            AktiveMaschine[3] = rbtAktiveMaschine3;
            AktiveMaschine[4] = rbtAktiveMaschine4;
            AktiveMaschine[5] = rbtAktiveMaschine5;

            // An empty file path leaves its button unchecked and disabled; every button's text is
            // cleared first so only listed files get a label.
            for (int index = 1; index <= DAT.A.MaxActiveMachines; index++)
            {
                if (DAT.A.ListedMachineFiles[index] == "")
                {
                    AktiveMaschine[index].Checked = false;
                    AktiveMaschine[index].Enabled = false;
                }
                AktiveMaschine[index].Text = "";
            }

            // A label is the bare file name, e.g. "mill.ini" becomes "mill". A path the call
            // rejects is skipped and leaves that label empty.
            for (int index = 1; index < DAT.A.ListedMachineFiles.Length; index++)
            {
                if (DAT.A.ListedMachineFiles[index].Length > 0)
                {
                    try
                    {
                        AktiveMaschine[index].Text = Path.GetFileNameWithoutExtension(DAT.A.ListedMachineFiles[index]);
                    }
                    catch
                    {
                    }
                }
            }
            // Index 0 means no saved selection. Checking a button raises CheckedChanged, which
            // sets a picture from the file, but the next line then overwrites it with the picture
            // for the current machine type.
            if (DAT.A.ActiveMachineIndex > 0)
            {
                AktiveMaschine[DAT.A.ActiveMachineIndex].Checked = true;
            }

            pnlMachinePic.BackgroundImage = Maschinen.LadeMaschinenBild(DAT.A.Maschine.Maschinentyp);
        
        }

        private void SetzeTexte()
        {
            this.Text = TexteNccad.GetText("WH361");
            this.gbxAktiveMaschine.Text = TexteNccad.GetText("WH361");
            this.btnAbbrechen.Text = TexteNccad.GetText(4318);
            this.btnUebernehmen.Text = TexteNccad.GetText(3578);
        }


        #region "Von VS geändertes Objekt"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            int MaschinenIndex = 0, errorcode = 0, MachType = 0;
            bool frateOK = false;

            // Takes the lowest checked slot. If none is checked, MaschinenIndex stays 0.
            for (int i = 1; i < AktiveMaschine.Length; i++)
            {
                if (AktiveMaschine[i].Checked)
                {
                    MaschinenIndex = i;
                    break;
                }
            }

            if (File.Exists(DAT.A.ListedMachineFiles[MaschinenIndex]))
            {
                // A positive result from the type check selects the XML loader; otherwise the
                // older ini loader reads the file.
                if (FileImportExport.CheckIniFileType(DAT.A.ListedMachineFiles[MaschinenIndex], ref MachType) > 0)
                {
                    FileImportExport.Load_IsDrehbank_Maschine_IniXMLFile(DAT.A.ListedMachineFiles[MaschinenIndex]);
                }
                else
                {
                    IFH.Load_IsDrehbank_IniFile(DAT.A.ListedMachineFiles[MaschinenIndex], 65535, ref errorcode, ref DAT.A.Maschine.TempMaschinentyp);
                }


                // TempIsDrehbank is read only after one of the loaders has run on the chosen file.
                // Mode 3 accepts only a lathe; modes 2 and 4 accept only a non-lathe.
                if ((DAT.A.AnwendungVers == 3 && DAT.A.TempIsDrehbank) || //Drehen
                    (DAT.A.AnwendungVers == 2 || DAT.A.AnwendungVers == 4) && !DAT.A.TempIsDrehbank) //Fräsen
                {
                    FileImportExport.LadenParameterMitPfad(DAT.A.ListedMachineFiles[MaschinenIndex], ref errorcode);
                    frateOK = true;
                }
                else
                {
                    // On a mismatch the returned answer of this message call decides whether the
                    // selection is still accepted.
                    frateOK = ProgParamVerw.MessageBox_FalscherParameter(DAT.A.ListedMachineFiles[MaschinenIndex]);
                }
            }

            if (frateOK)
            {
                // The index is stored before the application parameter file is saved.
                DAT.A.ActiveMachineIndex = MaschinenIndex;
                frmMaster.myProgParamVerw.SaveAppParamFile();
                if (DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex].Length > 0)
                {
                    DAT.A.IniPathFileName = DAT.A.ListedMachineFiles[DAT.A.ActiveMachineIndex];
                }
            }
            else
            {
                // A rejected or missing file loses its slot, so the button is disabled the next
                // time the dialog opens.
                DAT.A.ListedMachineFiles[MaschinenIndex] = "";
                for (int i = 1; i < DAT.A.ListedMachineFiles.Length; i++)
                {
                    DAT.A.ListedMachineFiles[i] = DAT.A.ListedMachineFiles[i];
                }
            }

            // The form closes on both paths without setting a DialogResult.
            this.Close();
        }

        /// <summary>
        /// Shared by all five buttons. Switching raises it for both the button turned off and the
        /// one turned on, and each call shows the picture for whichever button is checked.
        /// </summary>
        private void rbtAktiveMaschine_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtAktiveMaschine1.Checked)
            {
                this.pnlMachinePic.BackgroundImage = Maschinen.AktiveMaschinenBild_Anzeigen(DAT.A.ListedMachineFiles[1]);
            }
            else if (rbtAktiveMaschine2.Checked)
            {
                this.pnlMachinePic.BackgroundImage = Maschinen.AktiveMaschinenBild_Anzeigen(DAT.A.ListedMachineFiles[2]);
            }
            else if (rbtAktiveMaschine3.Checked)
            {
                this.pnlMachinePic.BackgroundImage = Maschinen.AktiveMaschinenBild_Anzeigen(DAT.A.ListedMachineFiles[3]);
            }
            else if (rbtAktiveMaschine4.Checked)
            {
                this.pnlMachinePic.BackgroundImage = Maschinen.AktiveMaschinenBild_Anzeigen(DAT.A.ListedMachineFiles[4]);
            }
            else if (rbtAktiveMaschine5.Checked)
            {
                this.pnlMachinePic.BackgroundImage = Maschinen.AktiveMaschinenBild_Anzeigen(DAT.A.ListedMachineFiles[5]);
            }
        }
    }
}
