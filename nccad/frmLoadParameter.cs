/*
 * Shows a fixed dialog where the user picks a parameter INI file and makes it the current
 * parameter set. The constructor builds the controls, sets the language texts and disables
 * Übernehmen. btnSuchen runs LadeParameter, which opens the file dialog and, if the picked file
 * exists, stores its path in parameterLadePfad and enables Übernehmen. btnUebernehmen_Click asks
 * for confirmation, reads the file type, checks the file's lathe flag against DAT.A.AnwendungVers,
 * then loads the parameters and calls Maschinen.Maschine_Einstellen with the owner form. Each
 * button handler ends by disposing the form.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using INI_FILE_HANDLING;
using MISC;

#endregion

namespace nccad {
    public class frmLoadParameter : Form {       
        /// <summary>
        /// Owner form, passed to Maschinen.Maschine_Einstellen after a successful load.
        /// </summary>
        private frmMaster MyForm1;
        /// <summary>
        /// Shared by ref across the loader calls in btnUebernehmen_Click, where 0 means no error.
        /// </summary>
        private int ErrorCode = 0;
        /// <summary>
        /// Path chosen in LadeParameter; btnUebernehmen_Click applies nothing when it is empty, and
        /// every rejected or cancelled load sets it back to empty.
        /// </summary>
        private string parameterLadePfad   =">>Parameter.ini<<";
       
   

//# # # # # # # # # # # # # # # # # # # # # # #
        #region constructor 
        // Die Form ist fertig initialisiert. Man kann weitermachen .....
        public frmLoadParameter(frmMaster f) {
            
            InitializeComponent();
            MyForm1 = f;
            // Must run after InitializeComponent, because it writes into the controls created
            // there and replaces their designer texts.
            SetzeTexte();
            btnUebernehmen.Enabled = false;

            //---------- Übernehmen muß aus Sicherheitsgründen disabled werden,
            //----------wenn keine gültige Datei gewählt wurde.
        }
        #endregion







 		#region LadeParameter
        public void LadeParameter() {
            ofdParameterLaden.Title = "Parameter laden aus Datei ...";
            ofdParameterLaden.DefaultExt = "ini";
            ofdParameterLaden.Filter = "Parameter-Datei (*.ini)|*.ini";
            ofdParameterLaden.CheckFileExists = true;
            // The dialog starts in the folder held by DAT.A.IniPathFileName.
            ofdParameterLaden.InitialDirectory = DAT.A.IniPathFileName;
            ofdParameterLaden.FileName = "*.ini";

            if (ofdParameterLaden.ShowDialog() == DialogResult.OK) {
                parameterLadePfad = ofdParameterLaden.FileName;
                
                lblGeladeneDateiName.Text = Path.GetFileName(parameterLadePfad);
                // If the chosen file no longer exists, the selection is cleared, Übernehmen is
                // disabled again and a warning is shown.
                if (File.Exists(parameterLadePfad)) {
                    btnUebernehmen.Enabled = true;
                } else {
                    parameterLadePfad = "";
                    lblGeladeneDateiName.Text = "";
                    btnUebernehmen.Enabled = false;
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH344"), Sprache_nccad.TexteNccad.GetText("WH345"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }
        #endregion


//# # # # # # # # # # # # # # # # # # # # # # #
        #region SetzeTexte 
//Setze Texte in der gewählten Sprache und Einheit   
//# # # # # # # # # # # # # # # # # # # # # # #

        private void SetzeTexte() {
            this.Text=Sprache_nccad.TexteNccad.GetText(5176); // "Parameter laden ... ";
            gbxHinweis.Text = Sprache_nccad.TexteNccad.GetText(4261); // "Hinweis";
            lblHinweis.Text = Sprache_nccad.TexteNccad.GetText("WH339"); // Um eine neue Maschine einzustellen, wählen Sie, evtl nach Vorgabe eines Sicherungsnamens, eine aktuelle INI-Datei aus. Diese bestimmt das ab jetzt verwendete ArbeitsSet für Voreinstellungen an UI, Scriptprogramme, Sondermodule etc.;
            gbxDateiAuswahl.Text = Sprache_nccad.TexteNccad.GetText("WH340"); // "Dateiauswahl";
            btnSuchen.Text = Sprache_nccad.TexteNccad.GetText("WH341"); // "Parameter-DAtei suchen ...";
            gbxGeladeneParameter.Text = Sprache_nccad.TexteNccad.GetText("WH342"); // "Geladene Parameter ...";
            lblGeladeneDatei.Text = Sprache_nccad.TexteNccad.GetText("WH343"); // "geladene Parameter-Datei: ";
            btnUebernehmen.Text = Sprache_nccad.TexteNccad.GetText(3578); // "Übernehmen";
            btnVerwerfen.Text = Sprache_nccad.TexteNccad.GetText(4789); // "Verwerfen";
            // Placeholder shown until LadeParameter puts a file name here.
            lblGeladeneDateiName.Text = "<<-------------->>";
        }
        #endregion


        private void btnUebernehmen_Click(object sender, EventArgs e) {
            ErrorCode = 0;
            // An empty path, for example after a failed LadeParameter, skips straight to closing
            // the form.
            if (parameterLadePfad.Length > 0) {
                if (MessageBox.Show(Sprache_nccad.TexteNccad.GetTextVar1("WH346", parameterLadePfad), Sprache_nccad.TexteNccad.GetText("WH348"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                    //--------- hier wird die übergebene Datei zur neu aktuellen Parameter-Datei -----------
                    if (File.Exists(parameterLadePfad)) {
                        // A result above 0 selects the XML-style loader; otherwise the plain INI
                        // loader runs. Either one runs before the check below reads
                        // DAT.A.TempIsDrehbank.
                        if (FileImportExport.CheckIniFileType(parameterLadePfad, ref ErrorCode) > 0) {
                              FileImportExport.Load_IsDrehbank_Maschine_IniXMLFile(parameterLadePfad);
                        } else {
                            INI_FILE_HANDLING.IFH.Load_IsDrehbank_IniFile(parameterLadePfad, 65535u, ref ErrorCode, ref DAT.A.Maschine.TempMaschinentyp);
                        }

                        // Accepts the file only when AnwendungVers is 3 and TempIsDrehbank is
                        // true, or when AnwendungVers is 2 or 4 and TempIsDrehbank is false. For
                        // example, AnwendungVers 4 with TempIsDrehbank true goes to the else
                        // branch: the wrong-parameter message is shown and nothing is loaded.
                        if ((DAT.A.AnwendungVers == 3 && DAT.A.TempIsDrehbank) || ((DAT.A.AnwendungVers == 2 || DAT.A.AnwendungVers == 4) && !DAT.A.TempIsDrehbank)) {
                            // Reset because the type check above may have set ErrorCode; only the
                            // full load's result decides success here.
                            ErrorCode = 0;
                            FileImportExport.LadenParameterMitPfad(parameterLadePfad, ref ErrorCode);
                            if (ErrorCode == 0) {
                                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH349"), Sprache_nccad.TexteNccad.GetText("WH350"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                                // The machine is set up only after the full parameter load
                                // returned ErrorCode 0.
                                Maschinen.Maschine_Einstellen(this.MyForm1);
                            } else {
                                ProgParamVerw.MessageBox_FalscherParameter(parameterLadePfad);
                                parameterLadePfad = "";
                            }
                        } else {
                            // Benutzermessage Falscher Parameter wurde geschickt
                            ProgParamVerw.MessageBox_FalscherParameter(parameterLadePfad);
                            parameterLadePfad = ""; // Damit wird nichts verändert ! 
                        }
                    }
                } else //------- hier Parameter nicht übernommen 
                {
                    parameterLadePfad = "";
                }
            }
		    // Reached on every path, including a declined confirmation, so the dialog closes
		    // whether or not anything was loaded.
		    base.Dispose();
        }

        private void btnSuchen_Click(object sender, EventArgs e) {
            LadeParameter();
        }

        private void btnVerwerfen_Click(object sender, EventArgs e) {
            // Discards the selection by disposing the form without loading anything.
            base.Dispose();
        }

        private void btnSchliessen_Click(object sender, EventArgs e) {
            base.Dispose();
        }


        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container, then lets the Form base class release
            // the window.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.OpenFileDialog ofdParameterLaden;
        private System.Windows.Forms.GroupBox gbxHinweis;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.GroupBox gbxDateiAuswahl;
        private System.Windows.Forms.Button btnSuchen;
        private System.Windows.Forms.GroupBox gbxGeladeneParameter;
        private System.Windows.Forms.Button btnVerwerfen;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Label lblGeladeneDateiName;
        private System.Windows.Forms.Label lblGeladeneDatei;

        /// <summary>
        /// Designer layout. ControlBox is false, so the buttons are the only way to close the
        /// dialog. Every caption set here is replaced by SetzeTexte.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadParameter));
            this.ofdParameterLaden = new System.Windows.Forms.OpenFileDialog();
            this.gbxHinweis = new System.Windows.Forms.GroupBox();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.gbxDateiAuswahl = new System.Windows.Forms.GroupBox();
            this.btnSuchen = new System.Windows.Forms.Button();
            this.gbxGeladeneParameter = new System.Windows.Forms.GroupBox();
            this.lblGeladeneDateiName = new System.Windows.Forms.Label();
            this.lblGeladeneDatei = new System.Windows.Forms.Label();
            this.btnVerwerfen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.gbxHinweis.SuspendLayout();
            this.gbxDateiAuswahl.SuspendLayout();
            this.gbxGeladeneParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ofdParameterLaden
            // 
            this.ofdParameterLaden.FileName = "openFileDialog1";
            // 
            // gbxHinweis
            // 
            this.gbxHinweis.Controls.Add(this.lblHinweis);
            this.gbxHinweis.Location = new System.Drawing.Point(11, 1);
            this.gbxHinweis.Name = "gbxHinweis";
            this.gbxHinweis.Size = new System.Drawing.Size(257, 139);
            this.gbxHinweis.TabIndex = 0;
            this.gbxHinweis.TabStop = false;
            this.gbxHinweis.Text = "Hinweis";
            // 
            // lblHinweis
            // 
            this.lblHinweis.Location = new System.Drawing.Point(6, 16);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(245, 120);
            this.lblHinweis.TabIndex = 0;
            this.lblHinweis.Text = resources.GetString("lblHinweis.Text");
            // 
            // gbxDateiAuswahl
            // 
            this.gbxDateiAuswahl.Controls.Add(this.btnSuchen);
            this.gbxDateiAuswahl.Location = new System.Drawing.Point(11, 146);
            this.gbxDateiAuswahl.Name = "gbxDateiAuswahl";
            this.gbxDateiAuswahl.Size = new System.Drawing.Size(257, 68);
            this.gbxDateiAuswahl.TabIndex = 1;
            this.gbxDateiAuswahl.TabStop = false;
            this.gbxDateiAuswahl.Text = "Datei auswählen ...";
            // 
            // btnSuchen
            // 
            this.btnSuchen.Location = new System.Drawing.Point(6, 19);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new System.Drawing.Size(245, 38);
            this.btnSuchen.TabIndex = 1;
            this.btnSuchen.Text = "Parameter-Datei suchen...";
            this.btnSuchen.UseVisualStyleBackColor = true;
            this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
            // 
            // gbxGeladeneParameter
            // 
            this.gbxGeladeneParameter.Controls.Add(this.lblGeladeneDateiName);
            this.gbxGeladeneParameter.Controls.Add(this.lblGeladeneDatei);
            this.gbxGeladeneParameter.Controls.Add(this.btnVerwerfen);
            this.gbxGeladeneParameter.Controls.Add(this.btnUebernehmen);
            this.gbxGeladeneParameter.Location = new System.Drawing.Point(11, 220);
            this.gbxGeladeneParameter.Name = "gbxGeladeneParameter";
            this.gbxGeladeneParameter.Size = new System.Drawing.Size(257, 125);
            this.gbxGeladeneParameter.TabIndex = 2;
            this.gbxGeladeneParameter.TabStop = false;
            this.gbxGeladeneParameter.Text = "Geladene Parameter...";
            // 
            // lblGeladeneDateiName
            // 
            this.lblGeladeneDateiName.AutoSize = true;
            this.lblGeladeneDateiName.Location = new System.Drawing.Point(32, 51);
            this.lblGeladeneDateiName.Name = "lblGeladeneDateiName";
            this.lblGeladeneDateiName.Size = new System.Drawing.Size(55, 13);
            this.lblGeladeneDateiName.TabIndex = 3;
            this.lblGeladeneDateiName.Text = "<--------.--->";
            // 
            // lblGeladeneDatei
            // 
            this.lblGeladeneDatei.AutoSize = true;
            this.lblGeladeneDatei.Location = new System.Drawing.Point(21, 25);
            this.lblGeladeneDatei.Name = "lblGeladeneDatei";
            this.lblGeladeneDatei.Size = new System.Drawing.Size(133, 13);
            this.lblGeladeneDatei.TabIndex = 2;
            this.lblGeladeneDatei.Text = "geladene Parameter-Datei:";
            // 
            // btnVerwerfen
            // 
            this.btnVerwerfen.Location = new System.Drawing.Point(138, 83);
            this.btnVerwerfen.Name = "btnVerwerfen";
            this.btnVerwerfen.Size = new System.Drawing.Size(100, 30);
            this.btnVerwerfen.TabIndex = 1;
            this.btnVerwerfen.Text = "Verwerfen";
            this.btnVerwerfen.UseVisualStyleBackColor = true;
            this.btnVerwerfen.Click += new System.EventHandler(this.btnVerwerfen_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Location = new System.Drawing.Point(16, 83);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(100, 30);
            this.btnUebernehmen.TabIndex = 0;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // frmLoadParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 354);
            this.ControlBox = false;
            this.Controls.Add(this.gbxGeladeneParameter);
            this.Controls.Add(this.gbxDateiAuswahl);
            this.Controls.Add(this.gbxHinweis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter laden...";
            this.gbxHinweis.ResumeLayout(false);
            this.gbxDateiAuswahl.ResumeLayout(false);
            this.gbxGeladeneParameter.ResumeLayout(false);
            this.gbxGeladeneParameter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
