/*
 * A Windows Forms dialog that edits one entry of DAT.A.BaeValues: a minimum and a maximum
 * speed–voltage pair for a spindle drive, plus a test area where a speed, an output voltage and an
 * "M25 U" command value can be converted into each other. The form is built with the index of that
 * entry, and on load the configured values are copied into working fields from which all controls
 * are filled. Leave and Return handlers on each text box check the typed value, update the working
 * fields and recompute the test fields through MISC.BAE.SpannungUmrichterAusDrehzahl and
 * DrehzahlAusSpannungUmrichter. OK and Speichern both go through ParameterVerarbeiten, which
 * re-reads the four pair fields and writes them into the global configuration, and Speichern
 * additionally into BaeValuesInit and the INI/XML file. Abbrechen only carries
 * DialogResult.Cancel, so nothing reaches DAT.A from that path.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using KOSY_UTILS;
using INI_FILE_HANDLING;
using Sprache_nccad;

namespace nccad
{
    /// <summary>
    /// Klasse zum Setzen der Parameter für die Drehstromspindel des BAE
    /// </summary>
    public class frmBAE_SpannungsGesteuert : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Instance used only for parsing text boxes (StringToDouble, StringToFloat); formatting
        /// goes through the static StringUtils methods instead.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        private INI_FILE_HANDLING.IFH myIFH = new INI_FILE_HANDLING.IFH();
        /// <summary>
        /// Shared scratch string: each warning handler and SetzeTextDrehzahlAnzeige overwrite it
        /// completely before use, so no content carries over between calls.
        /// </summary>
        private string msg = string.Empty; // für die MessageBox-Messages

		// Lokale Variablen
        int localDrehzahlMin = 0; //in Drehzahl<Drehzahl-Max
        /// <summary>
        /// Working copies of the selected entry, filled in Load from DAT.A.BaeValues before any
        /// other use, then changed by the Leave handlers and by the default button; the test
        /// conversions always read these fields, not the global array.
        /// </summary>
        int localDrehzahlMax = 1;
        float localSpannungMin = 0.0f; //in Volt, muss min. 0 sein, darf max. 10 sein
        float localSpannungMax = 1.0f; // Min<Max
        /// <summary>
        /// Upper limit for every voltage field and the divisor for the M25 U scaling; it is loaded
        /// on Load but never edited or written back by this dialog.
        /// </summary>
        float localKsteuerspannungMax = 10.0f; // Volt
        /// <summary>
        /// Set once in the constructor and passed to every helper and to the encoder dialog, so all
        /// reads and writes in this form address the same array element.
        /// </summary>
        int localIndexBae = 0;
        /// <summary>
        /// These controls are created in InitializeComponent; most of their design-time texts are
        /// replaced at load by SetzeTexte and SetzeWerteInControls.
        /// </summary>
        private GroupBox gbxDrehstromspindel;
        private Button btnEncoderParams;
        private Button btnHinweis;
        private Label lblVolt2;
        private TextBox txtMaximaleSpannung;
        private Label lblMaximaleSpannung;
        private Label lblUMin2;
        private TextBox txtMaximaleDrehzahl;
        private Label lblMaximaleDrehzahl;
        private Label lblVolt;
        private TextBox txtMinimaleSpannung;
        private Label lblMinimaleSpannung;
        private Label lblUMin;
        private TextBox txtMinimaleDrehzahl;
        private Label lblMinimaleDrehzahl;
        private GroupBox gbxTest;
        private Label lblDehzahl;
        private Label lblAusgang;
        private Label lblAusgangVolt;
        private Label lblDrehzahlUMin;
        private Label lblCNCBefehl;
        private TextBox txtAusgangVolt;
        private TextBox txtDrehzahl;
        private TextBox txtM25U;
        private Label label1;
        private Button btnOK;
        private Button btnAbbrechen;
        private Button btnSpeichern;
        private Button btnStandardwerte;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmBAE_SpannungsGesteuert(int IndexBae)
        {
            // Must run first, since every following statement and all handlers rely on the
            // controls it creates.
            InitializeComponent();
            localIndexBae = IndexBae; //Index der BAE
            // The dialog opens with focus on Abbrechen instead of the first text box.
            btnAbbrechen.Select();
        }

        /// <summary>
        /// Standard form disposal: releases the component container, then lets the base class
        /// dispose the controls.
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
        /// Designer layout and event wiring; each text box gets a Leave handler for its own field,
        /// while KeyDown handlers are shared by field kind. ControlBox is off, so the dialog can
        /// only be left through OK, Speichern or Abbrechen.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDrehstromspindel = new System.Windows.Forms.GroupBox();
            this.btnEncoderParams = new System.Windows.Forms.Button();
            this.btnHinweis = new System.Windows.Forms.Button();
            this.lblVolt2 = new System.Windows.Forms.Label();
            this.txtMaximaleSpannung = new System.Windows.Forms.TextBox();
            this.lblMaximaleSpannung = new System.Windows.Forms.Label();
            this.lblUMin2 = new System.Windows.Forms.Label();
            this.txtMaximaleDrehzahl = new System.Windows.Forms.TextBox();
            this.lblMaximaleDrehzahl = new System.Windows.Forms.Label();
            this.lblVolt = new System.Windows.Forms.Label();
            this.txtMinimaleSpannung = new System.Windows.Forms.TextBox();
            this.lblMinimaleSpannung = new System.Windows.Forms.Label();
            this.lblUMin = new System.Windows.Forms.Label();
            this.txtMinimaleDrehzahl = new System.Windows.Forms.TextBox();
            this.lblMinimaleDrehzahl = new System.Windows.Forms.Label();
            this.gbxTest = new System.Windows.Forms.GroupBox();
            this.txtM25U = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAusgangVolt = new System.Windows.Forms.Label();
            this.lblDrehzahlUMin = new System.Windows.Forms.Label();
            this.lblCNCBefehl = new System.Windows.Forms.Label();
            this.txtAusgangVolt = new System.Windows.Forms.TextBox();
            this.txtDrehzahl = new System.Windows.Forms.TextBox();
            this.lblAusgang = new System.Windows.Forms.Label();
            this.lblDehzahl = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnStandardwerte = new System.Windows.Forms.Button();
            this.gbxDrehstromspindel.SuspendLayout();
            this.gbxTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDrehstromspindel
            // 
            this.gbxDrehstromspindel.Controls.Add(this.btnEncoderParams);
            this.gbxDrehstromspindel.Controls.Add(this.btnHinweis);
            this.gbxDrehstromspindel.Controls.Add(this.lblVolt2);
            this.gbxDrehstromspindel.Controls.Add(this.txtMaximaleSpannung);
            this.gbxDrehstromspindel.Controls.Add(this.lblMaximaleSpannung);
            this.gbxDrehstromspindel.Controls.Add(this.lblUMin2);
            this.gbxDrehstromspindel.Controls.Add(this.txtMaximaleDrehzahl);
            this.gbxDrehstromspindel.Controls.Add(this.lblMaximaleDrehzahl);
            this.gbxDrehstromspindel.Controls.Add(this.lblVolt);
            this.gbxDrehstromspindel.Controls.Add(this.txtMinimaleSpannung);
            this.gbxDrehstromspindel.Controls.Add(this.lblMinimaleSpannung);
            this.gbxDrehstromspindel.Controls.Add(this.lblUMin);
            this.gbxDrehstromspindel.Controls.Add(this.txtMinimaleDrehzahl);
            this.gbxDrehstromspindel.Controls.Add(this.lblMinimaleDrehzahl);
            this.gbxDrehstromspindel.Location = new System.Drawing.Point(10, 10);
            this.gbxDrehstromspindel.Name = "gbxDrehstromspindel";
            this.gbxDrehstromspindel.Size = new System.Drawing.Size(460, 210);
            this.gbxDrehstromspindel.TabIndex = 0;
            this.gbxDrehstromspindel.TabStop = false;
            this.gbxDrehstromspindel.Text = "Wertepaare für Zusammenhang Drehzahl - Spannung am Umrichter";
            // 
            // btnEncoderParams
            // 
            this.btnEncoderParams.Location = new System.Drawing.Point(241, 161);
            this.btnEncoderParams.Name = "btnEncoderParams";
            this.btnEncoderParams.Size = new System.Drawing.Size(100, 40);
            this.btnEncoderParams.TabIndex = 13;
            this.btnEncoderParams.Text = "Encoder";
            this.btnEncoderParams.UseVisualStyleBackColor = true;
            this.btnEncoderParams.Click += new System.EventHandler(this.btnEncoderParams_Click);
            // 
            // btnHinweis
            // 
            this.btnHinweis.BackColor = System.Drawing.Color.Blue;
            this.btnHinweis.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHinweis.ForeColor = System.Drawing.Color.White;
            this.btnHinweis.Location = new System.Drawing.Point(415, 127);
            this.btnHinweis.Name = "btnHinweis";
            this.btnHinweis.Size = new System.Drawing.Size(25, 25);
            this.btnHinweis.TabIndex = 12;
            this.btnHinweis.Text = "i";
            this.btnHinweis.UseVisualStyleBackColor = false;
            this.btnHinweis.Click += new System.EventHandler(this.btnHinweis_Click);
            // 
            // lblVolt2
            // 
            this.lblVolt2.AutoSize = true;
            this.lblVolt2.Location = new System.Drawing.Point(347, 133);
            this.lblVolt2.Name = "lblVolt2";
            this.lblVolt2.Size = new System.Drawing.Size(31, 13);
            this.lblVolt2.TabIndex = 11;
            this.lblVolt2.Text = "[Volt]";
            // 
            // txtMaximaleSpannung
            // 
            this.txtMaximaleSpannung.Location = new System.Drawing.Point(241, 129);
            this.txtMaximaleSpannung.MaxLength = 5;
            this.txtMaximaleSpannung.Name = "txtMaximaleSpannung";
            this.txtMaximaleSpannung.Size = new System.Drawing.Size(100, 20);
            this.txtMaximaleSpannung.TabIndex = 10;
            this.txtMaximaleSpannung.Text = "5.00";
            this.txtMaximaleSpannung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximaleSpannung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpannung_KeyDown);
            this.txtMaximaleSpannung.Leave += new System.EventHandler(this.txtMaximaleSpannung_Leave);
            // 
            // lblMaximaleSpannung
            // 
            this.lblMaximaleSpannung.AutoSize = true;
            this.lblMaximaleSpannung.Location = new System.Drawing.Point(6, 133);
            this.lblMaximaleSpannung.Name = "lblMaximaleSpannung";
            this.lblMaximaleSpannung.Size = new System.Drawing.Size(219, 13);
            this.lblMaximaleSpannung.TabIndex = 9;
            this.lblMaximaleSpannung.Text = "Maximale Spannung am Umrichter (<=10.00):";
            // 
            // lblUMin2
            // 
            this.lblUMin2.AutoSize = true;
            this.lblUMin2.Location = new System.Drawing.Point(347, 105);
            this.lblUMin2.Name = "lblUMin2";
            this.lblUMin2.Size = new System.Drawing.Size(42, 13);
            this.lblUMin2.TabIndex = 8;
            this.lblUMin2.Text = "[U/min]";
            // 
            // txtMaximaleDrehzahl
            // 
            this.txtMaximaleDrehzahl.Location = new System.Drawing.Point(241, 102);
            this.txtMaximaleDrehzahl.MaxLength = 6;
            this.txtMaximaleDrehzahl.Name = "txtMaximaleDrehzahl";
            this.txtMaximaleDrehzahl.Size = new System.Drawing.Size(100, 20);
            this.txtMaximaleDrehzahl.TabIndex = 7;
            this.txtMaximaleDrehzahl.Text = "11500";
            this.txtMaximaleDrehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximaleDrehzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDrehzahl_KeyDown);
            this.txtMaximaleDrehzahl.Leave += new System.EventHandler(this.txtMaximaleDrehzahl_Leave);
            // 
            // lblMaximaleDrehzahl
            // 
            this.lblMaximaleDrehzahl.AutoSize = true;
            this.lblMaximaleDrehzahl.Location = new System.Drawing.Point(6, 105);
            this.lblMaximaleDrehzahl.Name = "lblMaximaleDrehzahl";
            this.lblMaximaleDrehzahl.Size = new System.Drawing.Size(188, 13);
            this.lblMaximaleDrehzahl.TabIndex = 6;
            this.lblMaximaleDrehzahl.Text = "Maximale Drehzahl (Spindel Ausgabe):";
            // 
            // lblVolt
            // 
            this.lblVolt.AutoSize = true;
            this.lblVolt.Location = new System.Drawing.Point(347, 63);
            this.lblVolt.Name = "lblVolt";
            this.lblVolt.Size = new System.Drawing.Size(31, 13);
            this.lblVolt.TabIndex = 5;
            this.lblVolt.Text = "[Volt]";
            // 
            // txtMinimaleSpannung
            // 
            this.txtMinimaleSpannung.Location = new System.Drawing.Point(241, 60);
            this.txtMinimaleSpannung.MaxLength = 5;
            this.txtMinimaleSpannung.Name = "txtMinimaleSpannung";
            this.txtMinimaleSpannung.Size = new System.Drawing.Size(100, 20);
            this.txtMinimaleSpannung.TabIndex = 4;
            this.txtMinimaleSpannung.Text = "0.00";
            this.txtMinimaleSpannung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinimaleSpannung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpannung_KeyDown);
            this.txtMinimaleSpannung.Leave += new System.EventHandler(this.txtMinimaleSpannung_Leave);
            // 
            // lblMinimaleSpannung
            // 
            this.lblMinimaleSpannung.AutoSize = true;
            this.lblMinimaleSpannung.Location = new System.Drawing.Point(6, 63);
            this.lblMinimaleSpannung.Name = "lblMinimaleSpannung";
            this.lblMinimaleSpannung.Size = new System.Drawing.Size(192, 13);
            this.lblMinimaleSpannung.TabIndex = 3;
            this.lblMinimaleSpannung.Text = "Minimale Spannung am Umrichter (> 0):";
            // 
            // lblUMin
            // 
            this.lblUMin.AutoSize = true;
            this.lblUMin.Location = new System.Drawing.Point(347, 36);
            this.lblUMin.Name = "lblUMin";
            this.lblUMin.Size = new System.Drawing.Size(42, 13);
            this.lblUMin.TabIndex = 2;
            this.lblUMin.Text = "[U/min]";
            // 
            // txtMinimaleDrehzahl
            // 
            this.txtMinimaleDrehzahl.Location = new System.Drawing.Point(241, 33);
            this.txtMinimaleDrehzahl.MaxLength = 6;
            this.txtMinimaleDrehzahl.Name = "txtMinimaleDrehzahl";
            this.txtMinimaleDrehzahl.Size = new System.Drawing.Size(100, 20);
            this.txtMinimaleDrehzahl.TabIndex = 1;
            this.txtMinimaleDrehzahl.Text = "3000";
            this.txtMinimaleDrehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinimaleDrehzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDrehzahl_KeyDown);
            this.txtMinimaleDrehzahl.Leave += new System.EventHandler(this.txtMinimaleDrehzahl_Leave);
            // 
            // lblMinimaleDrehzahl
            // 
            this.lblMinimaleDrehzahl.AutoSize = true;
            this.lblMinimaleDrehzahl.Location = new System.Drawing.Point(6, 36);
            this.lblMinimaleDrehzahl.Name = "lblMinimaleDrehzahl";
            this.lblMinimaleDrehzahl.Size = new System.Drawing.Size(117, 13);
            this.lblMinimaleDrehzahl.TabIndex = 0;
            this.lblMinimaleDrehzahl.Text = "Minimale Drehzahl (>0):";
            // 
            // gbxTest
            // 
            this.gbxTest.Controls.Add(this.txtM25U);
            this.gbxTest.Controls.Add(this.label1);
            this.gbxTest.Controls.Add(this.lblAusgangVolt);
            this.gbxTest.Controls.Add(this.lblDrehzahlUMin);
            this.gbxTest.Controls.Add(this.lblCNCBefehl);
            this.gbxTest.Controls.Add(this.txtAusgangVolt);
            this.gbxTest.Controls.Add(this.txtDrehzahl);
            this.gbxTest.Controls.Add(this.lblAusgang);
            this.gbxTest.Controls.Add(this.lblDehzahl);
            this.gbxTest.Location = new System.Drawing.Point(10, 230);
            this.gbxTest.Name = "gbxTest";
            this.gbxTest.Size = new System.Drawing.Size(460, 180);
            this.gbxTest.TabIndex = 1;
            this.gbxTest.TabStop = false;
            this.gbxTest.Text = "Test für den Zusammenhang:";
            // 
            // txtM25U
            // 
            this.txtM25U.Location = new System.Drawing.Point(204, 139);
            this.txtM25U.MaxLength = 5;
            this.txtM25U.Name = "txtM25U";
            this.txtM25U.Size = new System.Drawing.Size(58, 20);
            this.txtM25U.TabIndex = 15;
            this.txtM25U.Text = "25.00";
            this.txtM25U.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtM25U.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtM25U_KeyDown);
            this.txtM25U.Leave += new System.EventHandler(this.txtM25U_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(156, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "M25 U ";
            // 
            // lblAusgangVolt
            // 
            this.lblAusgangVolt.AutoSize = true;
            this.lblAusgangVolt.Location = new System.Drawing.Point(362, 81);
            this.lblAusgangVolt.Name = "lblAusgangVolt";
            this.lblAusgangVolt.Size = new System.Drawing.Size(31, 13);
            this.lblAusgangVolt.TabIndex = 10;
            this.lblAusgangVolt.Text = "[Volt]";
            // 
            // lblDrehzahlUMin
            // 
            this.lblDrehzahlUMin.AutoSize = true;
            this.lblDrehzahlUMin.Location = new System.Drawing.Point(108, 81);
            this.lblDrehzahlUMin.Name = "lblDrehzahlUMin";
            this.lblDrehzahlUMin.Size = new System.Drawing.Size(42, 13);
            this.lblDrehzahlUMin.TabIndex = 9;
            this.lblDrehzahlUMin.Text = "[U/min]";
            // 
            // lblCNCBefehl
            // 
            this.lblCNCBefehl.AutoSize = true;
            this.lblCNCBefehl.Location = new System.Drawing.Point(156, 116);
            this.lblCNCBefehl.Name = "lblCNCBefehl";
            this.lblCNCBefehl.Size = new System.Drawing.Size(143, 13);
            this.lblCNCBefehl.TabIndex = 8;
            this.lblCNCBefehl.Text = "Entsprechender CNC-Befehl:";
            // 
            // txtAusgangVolt
            // 
            this.txtAusgangVolt.Location = new System.Drawing.Point(298, 78);
            this.txtAusgangVolt.MaxLength = 5;
            this.txtAusgangVolt.Name = "txtAusgangVolt";
            this.txtAusgangVolt.Size = new System.Drawing.Size(58, 20);
            this.txtAusgangVolt.TabIndex = 5;
            this.txtAusgangVolt.Text = "10";
            this.txtAusgangVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAusgangVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpannung_KeyDown);
            this.txtAusgangVolt.Leave += new System.EventHandler(this.txtAusgangVolt_Leave);
            // 
            // txtDrehzahl
            // 
            this.txtDrehzahl.Location = new System.Drawing.Point(44, 78);
            this.txtDrehzahl.MaxLength = 6;
            this.txtDrehzahl.Name = "txtDrehzahl";
            this.txtDrehzahl.Size = new System.Drawing.Size(58, 20);
            this.txtDrehzahl.TabIndex = 4;
            this.txtDrehzahl.Text = "11500";
            this.txtDrehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrehzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDrehzahl_KeyDown);
            this.txtDrehzahl.Leave += new System.EventHandler(this.txtDrehzahl_Leave);
            // 
            // lblAusgang
            // 
            this.lblAusgang.AutoSize = true;
            this.lblAusgang.Location = new System.Drawing.Point(295, 25);
            this.lblAusgang.Name = "lblAusgang";
            this.lblAusgang.Size = new System.Drawing.Size(72, 26);
            this.lblAusgang.TabIndex = 1;
            this.lblAusgang.Text = "Ausgang U1k\r\n(<=10.00):";
            // 
            // lblDehzahl
            // 
            this.lblDehzahl.AutoSize = true;
            this.lblDehzahl.Location = new System.Drawing.Point(41, 25);
            this.lblDehzahl.Name = "lblDehzahl";
            this.lblDehzahl.Size = new System.Drawing.Size(109, 26);
            this.lblDehzahl.TabIndex = 0;
            this.lblDehzahl.Text = "Drehzahl\r\n(3000.00 - 11500.00):";
            this.lblDehzahl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(12, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(357, 456);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(100, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSpeichern.Location = new System.Drawing.Point(188, 456);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(100, 23);
            this.btnSpeichern.TabIndex = 4;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnStandardwerte
            // 
            this.btnStandardwerte.Location = new System.Drawing.Point(115, 419);
            this.btnStandardwerte.Name = "btnStandardwerte";
            this.btnStandardwerte.Size = new System.Drawing.Size(251, 23);
            this.btnStandardwerte.TabIndex = 5;
            this.btnStandardwerte.Text = "Standardwerte";
            this.btnStandardwerte.UseVisualStyleBackColor = true;
            this.btnStandardwerte.Click += new System.EventHandler(this.btnStandardwerte_Click);
            // 
            // frmBAE_SpannungsGesteuert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 491);
            this.ControlBox = false;
            this.Controls.Add(this.btnStandardwerte);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxTest);
            this.Controls.Add(this.gbxDrehstromspindel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAE_SpannungsGesteuert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Drehstromspindel";
            this.Load += new System.EventHandler(this.frmDrehstromspindel_Load);
            this.gbxDrehstromspindel.ResumeLayout(false);
            this.gbxDrehstromspindel.PerformLayout();
            this.gbxTest.ResumeLayout(false);
            this.gbxTest.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Routinen im Form-Load
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Argumente</param>
        private void frmDrehstromspindel_Load(System.Object sender, System.EventArgs e)
        {
            // Order matters: the working values must be loaded before SetzeWerteInControls uses
            // them to fill the fields and compute the test values.
            KopiereWerteInArbeitswerte(localIndexBae);
            SetzeControls(localIndexBae);
            // SetzeTexte leaves lblMaximaleSpannung, lblAusgang and lblDehzahl untouched;
            // SetzeWerteInControls builds those three with the current limits appended.
            SetzeTexte(localIndexBae);
            SetzeWerteInControls();
        }

        /// <summary>
        /// Kopiert die Daten aus global DAT.A.BaeValues (Konfigurationswerte) in lokale Arbeitswerte
        /// </summary>
        /// <param name="_indexBae">index der BAE</param>
        private void KopiereWerteInArbeitswerte(int _indexBae)
        {
            // _indexBae must be a valid index into BaeValues. The working copies let Cancel leave
            // the configuration untouched.
            localDrehzahlMin = DAT.A.BaeValues[_indexBae].DrehzahlMin;
            localDrehzahlMax = DAT.A.BaeValues[_indexBae].DrehzahlMax;
            // Voltage values are floats while speeds are ints, matching the types the text boxes
            // are parsed into later.
            localSpannungMin = DAT.A.BaeValues[_indexBae].SpannungMin;
            localSpannungMax = DAT.A.BaeValues[_indexBae].SpannungMax;
            localKsteuerspannungMax = DAT.A.BaeValues[_indexBae].kSteuerspannungMax;
        }

        /// <summary>
        /// Kopiert die Daten aus lokalen Arbeitswerten in global DAT.A.BaeValues (Konfigurationswerte)
        /// </summary>
        /// <param name="_indexBae">index der BAE</param>
        private void KopiereArbeitswerteInWerte(int _indexBae)
        {
            DAT.A.BaeValues[_indexBae].DrehzahlMin = localDrehzahlMin;
            DAT.A.BaeValues[_indexBae].DrehzahlMax = localDrehzahlMax;
            DAT.A.BaeValues[_indexBae].SpannungMin = localSpannungMin;
            DAT.A.BaeValues[_indexBae].SpannungMax = localSpannungMax;
            DAT.A.BaeValues[_indexBae].kSteuerspannungMax = localKsteuerspannungMax;
        }

        private void SetzeControls(int _indexBae)
        {
            // The hint button is shown only for BSSP3, and the encoder button only for OSSD.
            if (_indexBae == (int)DAT.BAEindex.BSSP3)
                btnHinweis.Visible = true;
            else
                btnHinweis.Visible = false;

            // Independent of the check above; an index that matches neither member leaves both
            // buttons hidden.
            if (_indexBae == (int)DAT.BAEindex.OSSD)
                btnEncoderParams.Visible = true;
            else
                btnEncoderParams.Visible = false;
        }

        /// <summary>
        /// Setzt die Werte aus der Datei ins Form.
        /// </summary>
        private void SetzeWerteInControls()
        {
            string temp = "";
            float localSpannung;
            int localDrehzahl;

            // The test area starts at the midpoint speed. This is integer division, so 3000 and
            // 11500 give 7250, and an odd sum is rounded down.
            localDrehzahl = (localDrehzahlMin + localDrehzahlMax) / 2; // halbe Drehzahl

            // With a control-voltage maximum of 10.0 the suffix reads " ( <=  10 ) :", because
            // Convert.ToString of a whole-number float prints no decimals.
            lblMaximaleSpannung.Text = TexteNccad.GetText(5360) + " ( <=  " + Convert.ToString(localKsteuerspannungMax) + " ) :";
            SetzeTextDrehzahlAnzeige(localDrehzahlMin, localDrehzahlMax);
            temp = "";
            // The label text is put on its own line, and the limit suffix goes on the second line.
            temp += TexteNccad.GetText(5363) + "\r\n";
            lblAusgang.Text = temp + " ( <=  " + Convert.ToString(localKsteuerspannungMax) + " ) :";

            // The pair fields are refilled from the working values, which discards anything typed
            // before when this runs from the default button.
            txtMinimaleDrehzahl.Text = localDrehzahlMin.ToString();
            txtMaximaleDrehzahl.Text = localDrehzahlMax.ToString();
            txtMinimaleSpannung.Text = StringUtils.FloatInString2(localSpannungMin);
            txtMaximaleSpannung.Text = StringUtils.FloatInString2(localSpannungMax);

            // Arguments go in the order speed, max speed, min speed, max voltage, min voltage;
            // every call to both conversion functions in this form uses that same max-before-min
            // order.
            localSpannung = MISC.BAE.SpannungUmrichterAusDrehzahl(
                localDrehzahl,
                localDrehzahlMax, localDrehzahlMin,
                localSpannungMax, localSpannungMin);

            // The command value scales output voltage linearly onto 0..25: U25 = voltage * 25 /
            // kSteuerspannungMax. With a maximum of 10 V, 4 V gives 10.00. If the result would
            // exceed 25, both fields are clamped to their maximum.
            if (localSpannung * 25.0f / localKsteuerspannungMax > 25.0f)
            {
                // Wenn die Drehzahl zr Wert 25U überschreitet -> setze Ausgangsspannung auf MaxSteuerspg.
                txtAusgangVolt.Text = StringUtils.FloatInString2(localKsteuerspannungMax);
                txtM25U.Text = StringUtils.FloatInString2(25.0f);
            }
            else
            {
                txtAusgangVolt.Text = StringUtils.FloatInString2(localSpannung);
                txtM25U.Text = StringUtils.FloatInString2(localSpannung * 25.0f / localKsteuerspannungMax);
            }

            // The speed is computed back from the voltage rather than shown as the midpoint. The
            // displayed value therefore reflects what the conversion actually returns, including
            // any rounding in it.
            txtDrehzahl.Text = StringUtils.DoubleInString0(MISC.BAE.DrehzahlAusSpannungUmrichter(
                localSpannung,
                localDrehzahlMax, localDrehzahlMin,
                localSpannungMax, localSpannungMin));

        }

        /// <summary>
        /// Routinen zum Check der Informationen (Min und Max).
        /// braucht keine Funktionsaufrufe von sonst wo
        /// </summary>
        private bool ParameterVerarbeiten(int _indexBAE, bool speichern)
        {
            // A minimum must be strictly less than its maximum for both speed and voltage. If
            // either pair fails, a message is shown and the method returns false, so the dialog
            // stays open.
            int localDrehzahlMinimum, localDrehzahlMaximum;
            float localSpannungMinimum, localSpannungMaximum;
            // Passed by reference to SavePrivateIniXMLFile; the value it holds afterwards is not
            // used here.
            int loopsChanged = 0;
            // The values are read directly from the text boxes, not from the working fields.
            // Whatever is typed is what gets validated and stored.
            localDrehzahlMinimum = (int)myStrUtls.StringToDouble(txtMinimaleDrehzahl.Text);
            localDrehzahlMaximum = (int)myStrUtls.StringToDouble(txtMaximaleDrehzahl.Text);
            // The speeds are written to the global configuration together with the voltages,
            // only after both checks have passed, so a refused pair leaves DAT.A.BaeValues as it was.
            if (localDrehzahlMinimum >= localDrehzahlMaximum)
            {
                // Focus goes to the maximum field, so the user corrects the upper bound rather
                // than the lower one.
                MessageBox.Show(TexteNccad.GetText(5463));
                txtMaximaleDrehzahl.Focus();
                return false;
            }
            localSpannungMinimum = myStrUtls.StringToFloat(txtMinimaleSpannung.Text);
            localSpannungMaximum = myStrUtls.StringToFloat(txtMaximaleSpannung.Text);
            // Equal voltages fail this test too, so 5.00 and 5.00 are refused just like a reversed
            // pair.
            if (localSpannungMinimum < localSpannungMaximum)
            {
                // kSteuerspannungMax is not part of this write; only the four pair values change.
                DAT.A.BaeValues[_indexBAE].DrehzahlMin = localDrehzahlMinimum;
                DAT.A.BaeValues[_indexBAE].DrehzahlMax = localDrehzahlMaximum;
                DAT.A.BaeValues[_indexBAE].SpannungMin = localSpannungMinimum;
                DAT.A.BaeValues[_indexBAE].SpannungMax = localSpannungMaximum;
            }
            else
            {
                MessageBox.Show(TexteNccad.GetText(5464));
                txtMaximaleSpannung.Focus();
                return false;
            }

            // Only with the save option are the values copied into BaeValuesInit and the
            // configuration file written. OK changes only BaeValues for the running session.
            if (speichern)
            {
                // nur dann mit Save-option speicherm
                DAT.A.BaeValuesInit[_indexBAE].DrehzahlMin = DAT.A.BaeValues[_indexBAE].DrehzahlMin;
                // The two extra loop counts below are copied as well, so BaeValuesInit ends up in
                // step with BaeValues for all six fields.
                DAT.A.BaeValuesInit[_indexBAE].SpannungMin = DAT.A.BaeValues[_indexBAE].SpannungMin;
                DAT.A.BaeValuesInit[_indexBAE].DrehzahlMax = DAT.A.BaeValues[_indexBAE].DrehzahlMax;
                DAT.A.BaeValuesInit[_indexBAE].SpannungMax = DAT.A.BaeValues[_indexBAE].SpannungMax;
                // The encoder and interrupt loop counts are copied from BaeValues unchanged,
                // because this dialog does not edit them.
                DAT.A.BaeValuesInit[_indexBAE].EncoderLoops = DAT.A.BaeValues[_indexBAE].EncoderLoops;
                DAT.A.BaeValuesInit[_indexBAE].InterruptLoops = DAT.A.BaeValues[_indexBAE].InterruptLoops;

                // AllSections is requested, so the whole configuration file is rewritten, not only
                // this entry.
                MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.AllSections, ref loopsChanged);
            }
            // Reached only after both pair checks have passed, and after the file write when
            // speichern is true.
            return true;
        }

        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            bool proceed = false;
            // On false the checker has already shown its message and moved focus, so the form
            // stays open for correction.
            proceed = ParameterVerarbeiten(localIndexBae, false);
            if (proceed) Close();
        }

        private void btnSpeichern_Click(System.Object sender, System.EventArgs e)
        {
            bool proceed = false;
            // Same path as OK, with the extra copy into BaeValuesInit and the file save.
            proceed = ParameterVerarbeiten(localIndexBae, true);
            if (proceed) Close();
        }

        /// <summary>
        /// setzt die Texte aus der INI.
        /// </summary>
        private void SetzeTexte(int _indexBae)
        {
            // On a lathe setup one fixed title is used whatever the index, so the switch below is
            // skipped.
            if (DAT.A.IsDrehBank)
            {
                this.Text = TexteNccad.GetText(10455); //"Externe Drehantriebsspindel";
            }
            else
            {
                // Each named index gets its own title text; any other index falls back to text
                // 5294.
                switch (_indexBae)
                {
                    case (int)DAT.BAEindex.BSSP3: this.Text = TexteNccad.GetText(5295); break; //          'Frässpindel BS-SP3
                    case (int)DAT.BAEindex.BSSP6: this.Text = TexteNccad.GetText(5296); break; //          'Frässpindel BS-SP6
                    case (int)DAT.BAEindex.BARO7: this.Text = TexteNccad.GetText(5297); break; //          'Frässpindel BAROTH 7kW
                    case (int)DAT.BAEindex.OSSD:  this.Text = TexteNccad.GetText(10625); break; // 'Fraesspindel OSADA Spindle OSSD
                    default:                      this.Text = TexteNccad.GetText(5294); break; // 'Drehstromspindel
                }
            }
            // Button texts come from the language table, replacing the fixed German design-time
            // captions.
            btnStandardwerte.Text = TexteNccad.GetText(3082);
            btnSpeichern.Text = TexteNccad.GetText(4155);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
            //
            this.gbxTest.Text = TexteNccad.GetText(8692);       // 'Test für den Zusammenhang'
            this.label1.Text = TexteNccad.GetText(8461);     //            'M 25 U'
            // The same unit texts are reused for both volt labels and both speed-unit labels
            // below.
            this.lblAusgangVolt.Text = TexteNccad.GetText(8459);    //            '[V o l t]'
            this.lblDrehzahlUMin.Text = TexteNccad.GetText(8466);    //            '[U / m i n]'
            this.lblCNCBefehl.Text = TexteNccad.GetText(8467);    //            'Entsprechender CNC-Befehl:'
                                                                  //
            this.gbxDrehstromspindel.Text = TexteNccad.GetText(5356); //       'Wertepaare für Zusammenhang Drehzahl - Spannung am Umrichter'
            this.lblVolt2.Text = TexteNccad.GetText(8459);       // '[V o l t]'
            this.lblUMin2.Text = TexteNccad.GetText(8466);       // '[U / m i n]
            this.lblMaximaleDrehzahl.Text = TexteNccad.GetText(8480);       //'Maximale Drehzahl (Spindel Ausgabe):');
            this.lblVolt.Text = TexteNccad.GetText(8459);     // '[V o l t]'
            this.lblMinimaleSpannung.Text = TexteNccad.GetText(8482);     //'Minimale Spannung am Umrichter (> 0):'
            this.lblUMin.Text = TexteNccad.GetText(8466); // '[U / m i n]'
            this.lblMinimaleDrehzahl.Text = TexteNccad.GetText(8485);   //'Minimale Drehzahl (>0):'
                                                                        //
            this.btnOK.Text = TexteNccad.GetText(3834);
        }

        /// <summary>
        /// Leaving the output-voltage box recomputes speed and M25 U from it.
        /// </summary>
        private void txtAusgangVolt_Leave(object sender, System.EventArgs e)
        {
            VerarbeiteEingabeSpannung();
        }
        /// <summary>
        /// Also run on Return in any box wired to txtSpannung_KeyDown; whichever box had focus, it
        /// always reads txtAusgangVolt.
        /// </summary>
        private void VerarbeiteEingabeSpannung()
        {
            int localDrehzahl = 0;
            float localSpannung = 10f;
            string str = "";

            // The parsed value replaces the initial 10 before any check, so that initial value
            // never reaches the comparisons.
            localSpannung = myStrUtls.StringToFloat(txtAusgangVolt.Text);
            // The voltage must not exceed the control-voltage maximum and must lie within
            // SpannungMin..SpannungMax. When rejected, it is clamped to the nearer bound and
            // formatted with one decimal.
            if ((localSpannung <= localKsteuerspannungMax) && (localSpannungMin <= localSpannung) && (localSpannung <= localSpannungMax))
            {
                // Only reached with a voltage inside the working pair range, so the conversion
                // gets a value between SpannungMin and SpannungMax.
                localDrehzahl = MISC.BAE.DrehzahlAusSpannungUmrichter(localSpannung,
                    localDrehzahlMax, localDrehzahlMin, localSpannungMax, localSpannungMin);
                txtDrehzahl.Text = localDrehzahl.ToString();
                // Example: 2.5 V with a control-voltage maximum of 10 gives 2.5 * 25 / 10 = 6.25.
                txtM25U.Text = StringUtils.FloatInString2(localSpannung * 25.0f / localKsteuerspannungMax);

                txtAusgangVolt.Text = StringUtils.FloatInString2(localSpannung);
                // Selecting the whole text means the next keystroke replaces the value instead of
                // appending to it.
                txtAusgangVolt.SelectionStart = 0;
                txtAusgangVolt.SelectionLength = txtAusgangVolt.Text.Length;
            }
            else
            {
                // The range in the message is the pair SpannungMin..SpannungMax; a value rejected
                // only for exceeding kSteuerspannungMax also sets the field to SpannungMax.
                str = TexteNccad.GetText(4375);
                str = str + "\r\n(" + StringUtils.DoubleInString1(localSpannungMin) + " ... " + StringUtils.DoubleInString1(localSpannungMax) + ")";
                MessageBox.Show(str);
                if (localSpannung < localSpannungMin)
                    txtAusgangVolt.Text = StringUtils.DoubleInString1(localSpannungMin);
                else
                    txtAusgangVolt.Text = StringUtils.DoubleInString1(localSpannungMax);

                // Only the voltage text is reset here; speed and M25 U keep their old values until
                // the field is processed again.
                txtAusgangVolt.Focus();
            }
        }

        private void txtM25U_Leave(object sender, System.EventArgs e)
        {
            // Leaving the M25 U box recomputes output voltage and speed from the command value.
            VerarbeiteEingabeSpannungU25();
        }
        /// <summary>
        /// Works in the opposite direction of the other two test handlers: command value to
        /// voltage, then voltage to speed.
        /// </summary>
        private void VerarbeiteEingabeSpannungU25()
        {
            int localDrehzahl = 0;
            float localSpannung = 0.0f;
            float localSpannungsIndex = 0.0f;
            float localAusgang = 10.0f;
            float temp_u25 = 25.0f;
            string str = "";

            // Parsed value replaces the 25.0 initializer, which therefore never reaches the range
            // check.
            temp_u25 = myStrUtls.StringToFloat(txtM25U.Text);

            // The command value must lie between 0 and 25 inclusive. Out-of-range input only shows
            // a warning and keeps focus, and no field is changed.
            if ((temp_u25 >= 0.0f) && (temp_u25 <= 25.0f))
            {
                // This ratio is 1 when kSteuerspannungMax equals SpannungMax. In that case the
                // division in the next branch leaves the voltage unchanged. It becomes infinity if
                // SpannungMax is 0.
                localSpannungsIndex = localKsteuerspannungMax / localSpannungMax;
                // This is an exact float comparison. Only an identical maximum takes this branch,
                // for example 10.0 and 10.0. Otherwise the Drehstromspindel branch below is used.
                if (localKsteuerspannungMax == localSpannungMax)
                {
                    // Example: both maxima 10 and a command value of 12.5 give 12.5 * 10 / 25 =
                    // 5.0 V; the ratio is 1, so localSpannung is 5.0 as well.
                    localAusgang = temp_u25 * localKsteuerspannungMax / 25.0f;
                    localSpannung = localAusgang / localSpannungsIndex;
                    localDrehzahl = MISC.BAE.DrehzahlAusSpannungUmrichter(localSpannung,
                        localDrehzahlMax, localDrehzahlMin, localSpannungMax, localSpannungMin);

                    // In this branch no check against SpannungMax is needed, because a command
                    // value of at most 25 cannot give more than kSteuerspannungMax, which here
                    // equals SpannungMax.
                    txtDrehzahl.Text = localDrehzahl.ToString();
                    txtAusgangVolt.Text = StringUtils.FloatInString2(localAusgang);
                }
                else
                {
                    // Drehstromspindel
                    localSpannung = temp_u25 * localKsteuerspannungMax / 25.0f;// Voltausgang am Umrichter
                    if (localSpannung > localSpannungMax)
                    {
                        str = TexteNccad.GetText(5369); //Die eingegebene Ausgangsspannung ist zu groß; die eingestellte Ausgangsspannung wird auf den Maximalwert gesetzt.
                        MessageBox.Show(str);
                        // The command value is recomputed from SpannungMax so that all three test
                        // fields agree. With 5 V and 10 V this gives 12.50.
                        temp_u25 = localSpannungMax * 25.0f / localKsteuerspannungMax;
                        txtM25U.Text = StringUtils.FloatInString2(temp_u25);
                        txtAusgangVolt.Text = StringUtils.FloatInString2(localSpannungMax);
                        // The speed is set straight to the working maximum instead of being
                        // converted from SpannungMax.
                        txtDrehzahl.Text = localDrehzahlMax.ToString();
                    }
                    else
                    {
                        // The computed voltage is shown as is and then converted into a speed.
                        localAusgang = localSpannung;
                        txtAusgangVolt.Text = StringUtils.FloatInString2(localAusgang);
                        localDrehzahl = MISC.BAE.DrehzahlAusSpannungUmrichter(localSpannung,
                            localDrehzahlMax, localDrehzahlMin, localSpannungMax, localSpannungMin);
                        txtDrehzahl.Text = localDrehzahl.ToString();
                    }
                }

                // This rewrites the field in two-decimal form. In the clamped branch it shows the
                // reduced value.
                txtM25U.Text = StringUtils.FloatInString2(temp_u25);
                // Whole text is selected so the next entry overwrites it.
                txtM25U.SelectionStart = 0;
                txtM25U.SelectionLength = txtM25U.Text.Length;
            }
            else
            {
                str = TexteNccad.GetText(4375);
                // The product name serves as the caption; no test field changes on this path.
                MessageBox.Show(str, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtM25U.Focus();
            }
        }

        private void btnStandardwerte_Click(object sender, System.EventArgs e)
        {
            // Applies the defaults for the index this form was opened with.
            SetzeStandardWerte(localIndexBae);
        }

        /// <summary>
        /// The parameter shares its name with the field; the click handler passes the field's
        /// value, so both refer to the same index.
        /// </summary>
        private void SetzeStandardWerte(int localIndexBae)
        {
            // kSteuerspannungMax is not reset; only the four pair values are taken from the
            // defaults. The defaults are only applied to the controls, and they reach the
            // configuration only through OK or Save.
            localDrehzahlMin = DAT.A.BaeValuesDefault[localIndexBae].DrehzahlMin;
            localDrehzahlMax = DAT.A.BaeValuesDefault[localIndexBae].DrehzahlMax;
            localSpannungMin = DAT.A.BaeValuesDefault[localIndexBae].SpannungMin;
            localSpannungMax = DAT.A.BaeValuesDefault[localIndexBae].SpannungMax;
            // Refills all fields and the test area from the defaults; e.g. default speeds 3000 and
            // 11500 give a test speed of 7250.
            SetzeWerteInControls();
        }

        private void txtMinimaleDrehzahl_Leave(object sender, EventArgs e)
        {
            // Leaving the minimum-speed box validates it against the typed maximum.
            VerarbeiteEingabeDrehzahlMin();
        }
        /// <summary>
        /// Reads the minimum, the maximum and the test speed straight from their text boxes, each
        /// truncated to int.
        /// </summary>
        private void VerarbeiteEingabeDrehzahlMin()
        {
            int minDrehzahl = (int)myStrUtls.StringToDouble(txtMinimaleDrehzahl.Text);
            int maxDrehzahl = (int)myStrUtls.StringToDouble(txtMaximaleDrehzahl.Text);
            int aktuelleDrehzahl = (int)myStrUtls.StringToDouble(txtDrehzahl.Text);

            // The maximum comes from the text of the max field here, not from localDrehzahlMax.
            if (PruefeMinDrehzahl(minDrehzahl, maxDrehzahl) == true)
            {
                // The speed-range label in the test area is updated at once to the new bounds.
                SetzeTextDrehzahlAnzeige(minDrehzahl, maxDrehzahl);
                localDrehzahlMin = minDrehzahl;
                // The test speed is raised to the new minimum. Voltage and command value are not
                // recalculated here.
                if (aktuelleDrehzahl < minDrehzahl)
                    txtDrehzahl.Text = minDrehzahl.ToString();
            }
            else
            {
                // The upper limit shown is the working maximum, which is the last value accepted
                // in the max field.
                msg = "Der Eingabewert liegt ausserhalb des zulässigen Bereiches\r\n" + "(0 <= ... < " + localDrehzahlMax.ToString() + ")!";
                MessageBox.Show(msg, "Unzulässige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMinimaleDrehzahl.Focus();
            }
        }
        /// <summary>
        /// Example: 0 and 11500 pass; 11500 and 11500 fail; -1 fails whatever the maximum is.
        /// </summary>
        private bool PruefeMinDrehzahl(int _drehzahlMin, int _drehzahlMax)
        {
            bool result = false;
            // The minimum speed must be at least 0 and strictly below the maximum typed in the max
            // field.
            if ((0 <= _drehzahlMin) && (_drehzahlMin < _drehzahlMax))
                result = true;
            return result;
        }
        /// <summary>
        /// Example: 3000 and 3001 pass, 3000 and 3000 fail.
        /// </summary>
        private bool PruefeMaxDrehzahl(int _drehzahlMin, int _drehzahlMax)
        {
            bool result = false;
            // Unlike the minimum check, there is no lower bound on the value here, only min < max.
            if (_drehzahlMin < _drehzahlMax)
                result = true;
            return result;
        }

        private void txtMaximaleDrehzahl_Leave(object sender, EventArgs e)
        {
            // Leaving the maximum-speed box validates it against the typed minimum.
            VerarbeiteEingabeDrehzahlMax();
        }
        /// <summary>
        /// Mirror of the minimum handler: same three text reads, range label update and test-speed
        /// adjustment, but clamping downward.
        /// </summary>
        private void VerarbeiteEingabeDrehzahlMax()
        {
            int minDrehzahl = (int)myStrUtls.StringToDouble(txtMinimaleDrehzahl.Text);
            int maxDrehzahl = (int)myStrUtls.StringToDouble(txtMaximaleDrehzahl.Text);
            int aktuelleDrehzahl = (int)myStrUtls.StringToDouble(txtDrehzahl.Text);

            // Only the ordering is checked; no upper limit on the speed value exists in this form.
            if (PruefeMaxDrehzahl(minDrehzahl, maxDrehzahl) == true)
            {
                SetzeTextDrehzahlAnzeige(minDrehzahl, maxDrehzahl);
                localDrehzahlMax = maxDrehzahl;
                // The test speed is lowered to the new maximum. The dependent test fields are left
                // as they were.
                if (aktuelleDrehzahl > maxDrehzahl)
                    txtDrehzahl.Text = maxDrehzahl.ToString();
            }
            else
            {
                // The lower limit shown is the working minimum, which is the last value accepted
                // in the min field.
                msg = "Der Eingabewert liegt ausserhalb des zulässigen Bereiches!\r\n" + "Die maximale Drehzahl muss größer sein als die minimale Drehzahl (min. Drehzahl: " + localDrehzahlMin.ToString() + ")!";
                MessageBox.Show(msg, "Unzulässige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMaximaleDrehzahl.Focus();
            }
        }

        /// <summary>
        /// Leaving the maximum-voltage box validates it against the working minimum and the
        /// control-voltage maximum.
        /// </summary>
        private void txtMaximaleSpannung_Leave(object sender, System.EventArgs e)
        {
            VerarbeiteEingabeSpannungMax();
        }

        /// <summary>
        /// Wired to both pair speed boxes and the test speed box; Return always runs
        /// VerarbeiteEingabeDrehzahl, which reads only txtDrehzahl.
        /// </summary>
        private void txtDrehzahl_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return triggers the same processing as leaving the field. Any other key is passed
            // through the number filter.
            if (e.KeyCode == Keys.Return)
                VerarbeiteEingabeDrehzahl();
            else
                KeyboardUtils.NurZahl(e);
        }

        /// <summary>
        /// Wired to both pair voltage boxes and the output-voltage box; unlike the speed filter,
        /// this one also receives the sender.
        /// </summary>
        private void txtSpannung_KeyDown(System.Object sender,  System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                VerarbeiteEingabeSpannung();
            else
                KeyboardUtils.NurZahlUndPunkt(sender, e);
        }
        /// <summary>
        /// Used only by the M25 U box; Return runs the command-value processing instead of waiting
        /// for Leave.
        /// </summary>
        private void txtM25U_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                VerarbeiteEingabeSpannungU25();
            else
                KeyboardUtils.NurZahlUndPunkt(sender, e);
        }

        /// <summary>
        /// Setzt den Text für die maximale Drehzahl.
        /// </summary>
        /// <param name="minDrehzahl">minimale Drehzahl</param>
        /// <param name="maxDrehzahl">maximale Drehzahl</param>
        private void SetzeTextDrehzahlAnzeige(int minDrehzahl, int maxDrehzahl)
        {
            // Example: 3000 and 11500 give the text 5365, a line break, then " ( 3000 - 11500 )
            // :".
            msg = string.Empty;
            msg = msg + TexteNccad.GetText(5365) + "\r\n";
            msg = msg + " ( " + Convert.ToString(minDrehzahl) + " - " + Convert.ToString(maxDrehzahl) + " ) :";
            lblDehzahl.Text = msg;
        }

        private void txtMinimaleSpannung_Leave(object sender, EventArgs e)
        {
            // Leaving the minimum-voltage box checks only its lower bound.
            VerarbeiteEingabeSpannungMin();
        }
        private void VerarbeiteEingabeSpannungMin()
        {
            // kSteuerspannungMax here holds the parsed maximum-voltage box and is used only inside
            // the error message.
            float minspannung = myStrUtls.StringToFloat(txtMinimaleSpannung.Text);
            float kSteuerspannungMax = myStrUtls.StringToFloat(txtMaximaleSpannung.Text);

            if (PruefeMinSpannung(minspannung) == true)
            {
                // The accepted value is stored and the field is reformatted; the test fields are
                // not recomputed.
                localSpannungMin = minspannung;
                txtMinimaleSpannung.Text = StringUtils.FloatInString2(minspannung);
            }
            else
            {
                msg = "Der Eingabewert liegt ausserhalb des zulässigen Bereiches\r\n" + "(0 <= ... < " + StringUtils.FloatInString2(kSteuerspannungMax) + ")!";
                MessageBox.Show(msg, "Unzulässige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMinimaleSpannung.Focus();
            }
        }
        /// <summary>
        /// Example: 0.0 and 2.5 pass, -0.1 fails; a minimum above the maximum still passes here.
        /// </summary>
        private bool PruefeMinSpannung(float minspannung)
        {
            bool result = false;
            // Only the lower bound of 0 is checked here. The relation to the maximum is checked by
            // PruefeMaxSpannung and by ParameterVerarbeiten.
            if (minspannung >= 0)
                result = true;
            return result;
        }
        /// <summary>
        /// minspannung is read only to build the error message; the check itself uses the working
        /// minimum.
        /// </summary>
        private void VerarbeiteEingabeSpannungMax()
        {
            float minspannung = myStrUtls.StringToFloat(txtMinimaleSpannung.Text);
            float kSteuerspannungMaxNeu = myStrUtls.StringToFloat(txtMaximaleSpannung.Text);

            // The control-voltage maximum passed here is the working field loaded at start, not
            // anything typed in this dialog.
            if (PruefeMaxSpannung(kSteuerspannungMaxNeu, localKsteuerspannungMax) == true)
            {
                // Stored and reformatted on success; the test area keeps its previous values.
                localSpannungMax = kSteuerspannungMaxNeu;
                txtMaximaleSpannung.Text = StringUtils.FloatInString2(kSteuerspannungMaxNeu);
            }
            else
            {
                msg =
                "Der Eingabewert liegt ausserhalb des zulässigen Bereiches!" + "\r\n" +
                "Die maximale Spannung muss größer als die minimale Spannung und kleiner als die maximal zulässige Spannung für den Umrichter sein\r\n(" + StringUtils.FloatInString2(minspannung) + " - " + StringUtils.FloatInString2(localKsteuerspannungMax) + ")!";
                MessageBox.Show(msg, "Unzulässige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMaximaleSpannung.Focus();
            }
        }
        /// <summary>
        /// Example with working minimum 0 and limit 10: 5 and 10 pass, 0 and 10.5 fail.
        /// </summary>
        private bool PruefeMaxSpannung(float _maxSpannung, float _kSteuerspannungMax)
        {
            bool result = false;
            // The new maximum voltage must be above the current working SpannungMin and at most
            // kSteuerspannungMax.
            if ((localSpannungMin < _maxSpannung) && (_maxSpannung <= _kSteuerspannungMax))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Hier wird die Drehzahl-Textbox nach LEAVE verarbeitet
        /// </summary>
        private void txtDrehzahl_Leave(object sender, EventArgs e)
        {
            // Leaving the test speed box recomputes output voltage and M25 U from the speed.
            VerarbeiteEingabeDrehzahl();
        }
        /// <summary>
        /// Speed-to-voltage direction of the test area, also reached by Return in any box wired to
        /// txtDrehzahl_KeyDown.
        /// </summary>
        private void VerarbeiteEingabeDrehzahl()
        {
            int localDrehzahl = 0;
            float localSpannung = 10;
            string str = "";

            // Truncates like the other speed reads, so 7250.8 is tested as 7250.
            localDrehzahl = (int)myStrUtls.StringToDouble(txtDrehzahl.Text);
            // The range check uses the working values, which are updated when the min and max
            // speed fields are left, not the texts currently in those fields.
            if ((localDrehzahlMin <= localDrehzahl) && (localDrehzahl <= localDrehzahlMax))
            {
                // Converts using the working pair values, not the texts of the pair fields.
                localSpannung = MISC.BAE.SpannungUmrichterAusDrehzahl(localDrehzahl,
                    localDrehzahlMax, localDrehzahlMin, localSpannungMax, localSpannungMin);
                // A speed inside the allowed range can still map to a voltage above the
                // control-voltage maximum. The voltage is then clamped, and the speed is
                // recomputed from the clamped voltage.
                if (localSpannung > localKsteuerspannungMax)
                {
                    str = TexteNccad.GetText(5367); //Die eingegebene Drehzahl ist zu hoch; die eingestellte Drehzahl wird auf den Maximalwert gesetzt.
                    MessageBox.Show(str);
                    // After clamping, the voltage shown below equals kSteuerspannungMax, and M25 U
                    // becomes 25.00.
                    localSpannung = localKsteuerspannungMax;
                    txtDrehzahl.Text = MISC.BAE.DrehzahlAusSpannungUmrichter(localSpannung,
                        localDrehzahlMax, localDrehzahlMin, localSpannungMax, localSpannungMin).ToString();
                    txtDrehzahl.Focus();
                }
                // InvariantCulture makes the decimal separator a point, which matches the key
                // filter that only allows digits and a point.
                txtAusgangVolt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", localSpannung);

                // Example: 5 V with a maximum of 10 gives "12.50" with a point as separator.
                txtM25U.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", localSpannung * 25.0f / localKsteuerspannungMax);
                txtDrehzahl.SelectionStart = 0;
                // Whole text is selected so the next entry overwrites it.
                txtDrehzahl.SelectionLength = txtDrehzahl.Text.Length;
            }
            else
            {
                str = TexteNccad.GetText(4375);
                // The message states the allowed working range, e.g. "(3000 ... 11500)".
                str = str + "\r\n(" + localDrehzahlMin.ToString() + " ... " + localDrehzahlMax.ToString() + ")";
                MessageBox.Show(str);
                // Below the minimum snaps to the minimum, anything else out of range snaps to the
                // maximum; voltage and M25 U stay unchanged.
                if (localDrehzahlMin > localDrehzahl)
                    txtDrehzahl.Text = localDrehzahlMin.ToString();
                else
                    txtDrehzahl.Text = localDrehzahlMax.ToString();

                txtDrehzahl.Focus();
            }
        }

        /// <summary>
        /// Shows a fixed informational message; the button is only visible for the BSSP3 index.
        /// </summary>
        private void btnHinweis_Click(object sender, EventArgs e)
        {
            string strPrompt = string.Empty;
            string strTitle = string.Empty;

            strTitle = "HINWEIS";
            strPrompt = "Die zulässige max. Spannung am OSADA-Umrichter beträgt 5 Volt.\r\n" +
                "Dieser Wert wird durch einen externen Spannungsteiler realisiert.\r\n" +
                "Der max. Messwert an der Zusatzfunktionsbuchse beträgt 10 Volt.";
            MessageBox.Show(strPrompt, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Opens the encoder settings for the same index; the button is only visible for the OSSD
        /// index.
        /// </summary>
        private void btnEncoderParams_Click(object sender, EventArgs e)
        {
            // modal
            frmBAE_EncoderParameter frmBAE_EncPMD = new frmBAE_EncoderParameter(localIndexBae);
            // The dialog is shown modally and receives the same BAE index.
            frmBAE_EncPMD.ShowDialog();
        }
    }
}
