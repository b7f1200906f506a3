using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NccadCmd;

namespace nccad
{
    /// <summary>
    /// Zusammenfassung für frmGravurtext.
    /// </summary>
    public partial class frmGravurtext : System.Windows.Forms.Form
    {
        public bool bial = false;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGravurtext));
            this.Splitter = new System.Windows.Forms.SplitContainer();
            this.gbxZaehler = new System.Windows.Forms.GroupBox();
            this.tbxLetzteNumSim = new System.Windows.Forms.TextBox();
            this.tbxFolgeNumSim = new System.Windows.Forms.TextBox();
            this.gbxProjekt = new System.Windows.Forms.GroupBox();
            this.lblStartzahl = new System.Windows.Forms.Label();
            this.tbxSchrittweite = new System.Windows.Forms.TextBox();
            this.cbxProjektEditieren = new System.Windows.Forms.CheckBox();
            this.tbxStartzahl = new System.Windows.Forms.TextBox();
            this.lblSchrittweite = new System.Windows.Forms.Label();
            this.lblZaehlerstand = new System.Windows.Forms.Label();
            this.tbxZaehlerstand = new System.Windows.Forms.TextBox();
            this.gbxFortfuehren = new System.Windows.Forms.GroupBox();
            this.tbxLetztGraviert = new System.Windows.Forms.TextBox();
            this.lblLetztGgraviert = new System.Windows.Forms.Label();
            this.lblZahlSondergravur = new System.Windows.Forms.Label();
            this.rbtnErsatz = new System.Windows.Forms.RadioButton();
            this.tbxtSonderzahl = new System.Windows.Forms.TextBox();
            this.tbxFolgezahl = new System.Windows.Forms.TextBox();
            this.rbtnFortfuehren = new System.Windows.Forms.RadioButton();
            this.lblFolgezahl = new System.Windows.Forms.Label();
            this.btnHelpZahlenfolge = new System.Windows.Forms.Button();
            this.cbxZahlenfolgeAktiv = new System.Windows.Forms.CheckBox();
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.rbtnBezugspunkt2 = new System.Windows.Forms.RadioButton();
            this.txtLaengeBreite = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMittelpunkt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnBezugspunkt5 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt4 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt3 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt1 = new System.Windows.Forms.RadioButton();
            this.lblUnitPos1 = new System.Windows.Forms.Label();
            this.txtPosition1 = new System.Windows.Forms.TextBox();
            this.lblPos1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWinkel = new System.Windows.Forms.TextBox();
            this.lblWinkel = new System.Windows.Forms.Label();
            this.txtPosition2 = new System.Windows.Forms.TextBox();
            this.lblPos2 = new System.Windows.Forms.Label();
            this.lblUnitPos2 = new System.Windows.Forms.Label();
            this.picHilfe = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbxText = new System.Windows.Forms.GroupBox();
            this.lblSizemm = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.rtbTTFont = new System.Windows.Forms.RichTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tosbtnSucheErsetzen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnAusschneiden = new System.Windows.Forms.ToolStripButton();
            this.tosbtnKopieren = new System.Windows.Forms.ToolStripButton();
            this.tosbtnEinfuegen = new System.Windows.Forms.ToolStripButton();
            this.tosbtnRueckgaengig = new System.Windows.Forms.ToolStripButton();
            this.tosbtnLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnFont = new System.Windows.Forms.ToolStripButton();
            this.tosbtnFett = new System.Windows.Forms.ToolStripButton();
            this.tosbtnKursiv = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnLinksbuendig = new System.Windows.Forms.ToolStripButton();
            this.tosbtnZentrieren = new System.Windows.Forms.ToolStripButton();
            this.tosbtnRechtsbuendig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnKopfbuendig = new System.Windows.Forms.ToolStripButton();
            this.tosbtnVertZentrieren = new System.Windows.Forms.ToolStripButton();
            this.tosbtnFussbuendig = new System.Windows.Forms.ToolStripButton();
            this.lblUnit = new System.Windows.Forms.Label();
            this.gboZuordnung = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cboGruppenauswahl = new System.Windows.Forms.ComboBox();
            this.txtZeichnungsteilName = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Splitter.Panel1.SuspendLayout();
            this.Splitter.SuspendLayout();
            this.gbxZaehler.SuspendLayout();
            this.gbxProjekt.SuspendLayout();
            this.gbxFortfuehren.SuspendLayout();
            this.gbxEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHilfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbxText.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gboZuordnung.SuspendLayout();
            this.SuspendLayout();
            // 
            // Splitter
            // 
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Splitter.IsSplitterFixed = true;
            this.Splitter.Location = new System.Drawing.Point(0, 0);
            this.Splitter.Name = "Splitter";
            this.Splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Splitter.Panel1
            // 
            this.Splitter.Panel1.Controls.Add(this.gbxZaehler);
            this.Splitter.Panel1.Controls.Add(this.gbxEinstellungen);
            this.Splitter.Panel1.Controls.Add(this.gbxText);
            this.Splitter.Panel1.Controls.Add(this.gboZuordnung);
            this.Splitter.Panel2MinSize = 21;
            this.Splitter.Size = new System.Drawing.Size(604, 455);
            this.Splitter.SplitterDistance = 433;
            this.Splitter.SplitterWidth = 1;
            this.Splitter.TabIndex = 242;
            this.Splitter.TabStop = false;
            // 
            // gbxZaehler
            // 
            this.gbxZaehler.Controls.Add(this.tbxLetzteNumSim);
            this.gbxZaehler.Controls.Add(this.tbxFolgeNumSim);
            this.gbxZaehler.Controls.Add(this.gbxProjekt);
            this.gbxZaehler.Controls.Add(this.gbxFortfuehren);
            this.gbxZaehler.Controls.Add(this.btnHelpZahlenfolge);
            this.gbxZaehler.Controls.Add(this.cbxZahlenfolgeAktiv);
            this.gbxZaehler.Location = new System.Drawing.Point(4, 320);
            this.gbxZaehler.Name = "gbxZaehler";
            this.gbxZaehler.Size = new System.Drawing.Size(597, 113);
            this.gbxZaehler.TabIndex = 245;
            this.gbxZaehler.TabStop = false;
            this.gbxZaehler.Text = "Zahlenfolge - Projekt";
            // 
            // tbxLetzteNumSim
            // 
            this.tbxLetzteNumSim.BackColor = System.Drawing.SystemColors.Control;
            this.tbxLetzteNumSim.Enabled = false;
            this.tbxLetzteNumSim.Location = new System.Drawing.Point(570, 61);
            this.tbxLetzteNumSim.Name = "tbxLetzteNumSim";
            this.tbxLetzteNumSim.Size = new System.Drawing.Size(21, 20);
            this.tbxLetzteNumSim.TabIndex = 273;
            this.tbxLetzteNumSim.Visible = false;
            // 
            // tbxFolgeNumSim
            // 
            this.tbxFolgeNumSim.BackColor = System.Drawing.SystemColors.Control;
            this.tbxFolgeNumSim.Enabled = false;
            this.tbxFolgeNumSim.Location = new System.Drawing.Point(571, 36);
            this.tbxFolgeNumSim.Name = "tbxFolgeNumSim";
            this.tbxFolgeNumSim.Size = new System.Drawing.Size(21, 20);
            this.tbxFolgeNumSim.TabIndex = 272;
            this.tbxFolgeNumSim.Visible = false;
            // 
            // gbxProjekt
            // 
            this.gbxProjekt.Controls.Add(this.lblStartzahl);
            this.gbxProjekt.Controls.Add(this.tbxSchrittweite);
            this.gbxProjekt.Controls.Add(this.cbxProjektEditieren);
            this.gbxProjekt.Controls.Add(this.tbxStartzahl);
            this.gbxProjekt.Controls.Add(this.lblSchrittweite);
            this.gbxProjekt.Controls.Add(this.lblZaehlerstand);
            this.gbxProjekt.Controls.Add(this.tbxZaehlerstand);
            this.gbxProjekt.Location = new System.Drawing.Point(53, 28);
            this.gbxProjekt.Name = "gbxProjekt";
            this.gbxProjekt.Size = new System.Drawing.Size(250, 80);
            this.gbxProjekt.TabIndex = 270;
            this.gbxProjekt.TabStop = false;
            // 
            // lblStartzahl
            // 
            this.lblStartzahl.AutoSize = true;
            this.lblStartzahl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartzahl.Location = new System.Drawing.Point(79, 16);
            this.lblStartzahl.Name = "lblStartzahl";
            this.lblStartzahl.Size = new System.Drawing.Size(50, 13);
            this.lblStartzahl.TabIndex = 253;
            this.lblStartzahl.Text = "Startzahl";
            // 
            // tbxSchrittweite
            // 
            this.tbxSchrittweite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxSchrittweite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxSchrittweite.Location = new System.Drawing.Point(154, 36);
            this.tbxSchrittweite.Name = "tbxSchrittweite";
            this.tbxSchrittweite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxSchrittweite.Size = new System.Drawing.Size(72, 13);
            this.tbxSchrittweite.TabIndex = 254;
            this.tbxSchrittweite.Text = "1";
            this.tbxSchrittweite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxSchrittweite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxSchrittweite_KeyDown);
            this.tbxSchrittweite.Leave += new System.EventHandler(this.tbxSchrittweite_Leave);
            // 
            // cbxProjektEditieren
            // 
            this.cbxProjektEditieren.AutoSize = true;
            this.cbxProjektEditieren.Enabled = false;
            this.cbxProjektEditieren.Location = new System.Drawing.Point(11, 15);
            this.cbxProjektEditieren.Name = "cbxProjektEditieren";
            this.cbxProjektEditieren.Size = new System.Drawing.Size(67, 17);
            this.cbxProjektEditieren.TabIndex = 257;
            this.cbxProjektEditieren.Text = "Editieren";
            this.cbxProjektEditieren.UseVisualStyleBackColor = true;
            this.cbxProjektEditieren.CheckedChanged += new System.EventHandler(this.cbxProjektEditieren_CheckedChanged);
            // 
            // tbxStartzahl
            // 
            this.tbxStartzahl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxStartzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxStartzahl.Location = new System.Drawing.Point(154, 16);
            this.tbxStartzahl.Name = "tbxStartzahl";
            this.tbxStartzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxStartzahl.Size = new System.Drawing.Size(72, 13);
            this.tbxStartzahl.TabIndex = 251;
            this.tbxStartzahl.Text = "0";
            this.tbxStartzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxStartzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxStartzahl_KeyDown);
            this.tbxStartzahl.Leave += new System.EventHandler(this.tbxStartzahl_Leave);
            // 
            // lblSchrittweite
            // 
            this.lblSchrittweite.AutoSize = true;
            this.lblSchrittweite.Location = new System.Drawing.Point(79, 36);
            this.lblSchrittweite.Name = "lblSchrittweite";
            this.lblSchrittweite.Size = new System.Drawing.Size(62, 13);
            this.lblSchrittweite.TabIndex = 249;
            this.lblSchrittweite.Text = "Schrittweite";
            // 
            // lblZaehlerstand
            // 
            this.lblZaehlerstand.AutoSize = true;
            this.lblZaehlerstand.Location = new System.Drawing.Point(79, 56);
            this.lblZaehlerstand.Name = "lblZaehlerstand";
            this.lblZaehlerstand.Size = new System.Drawing.Size(63, 13);
            this.lblZaehlerstand.TabIndex = 250;
            this.lblZaehlerstand.Text = "Zählerstand";
            // 
            // tbxZaehlerstand
            // 
            this.tbxZaehlerstand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxZaehlerstand.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxZaehlerstand.Location = new System.Drawing.Point(154, 56);
            this.tbxZaehlerstand.Name = "tbxZaehlerstand";
            this.tbxZaehlerstand.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxZaehlerstand.Size = new System.Drawing.Size(72, 13);
            this.tbxZaehlerstand.TabIndex = 252;
            this.tbxZaehlerstand.Text = "0";
            this.tbxZaehlerstand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbxFortfuehren
            // 
            this.gbxFortfuehren.Controls.Add(this.tbxLetztGraviert);
            this.gbxFortfuehren.Controls.Add(this.lblLetztGgraviert);
            this.gbxFortfuehren.Controls.Add(this.lblZahlSondergravur);
            this.gbxFortfuehren.Controls.Add(this.rbtnErsatz);
            this.gbxFortfuehren.Controls.Add(this.tbxtSonderzahl);
            this.gbxFortfuehren.Controls.Add(this.tbxFolgezahl);
            this.gbxFortfuehren.Controls.Add(this.rbtnFortfuehren);
            this.gbxFortfuehren.Controls.Add(this.lblFolgezahl);
            this.gbxFortfuehren.Location = new System.Drawing.Point(312, 28);
            this.gbxFortfuehren.Name = "gbxFortfuehren";
            this.gbxFortfuehren.Size = new System.Drawing.Size(250, 80);
            this.gbxFortfuehren.TabIndex = 271;
            this.gbxFortfuehren.TabStop = false;
            // 
            // tbxLetztGraviert
            // 
            this.tbxLetztGraviert.BackColor = System.Drawing.SystemColors.Control;
            this.tbxLetztGraviert.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxLetztGraviert.Enabled = false;
            this.tbxLetztGraviert.Location = new System.Drawing.Point(167, 36);
            this.tbxLetztGraviert.Name = "tbxLetztGraviert";
            this.tbxLetztGraviert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxLetztGraviert.Size = new System.Drawing.Size(72, 13);
            this.tbxLetztGraviert.TabIndex = 265;
            this.tbxLetztGraviert.Text = "0";
            this.tbxLetztGraviert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxLetztGraviert.Visible = false;
            // 
            // lblLetztGgraviert
            // 
            this.lblLetztGgraviert.AutoSize = true;
            this.lblLetztGgraviert.Enabled = false;
            this.lblLetztGgraviert.Location = new System.Drawing.Point(90, 36);
            this.lblLetztGgraviert.Name = "lblLetztGgraviert";
            this.lblLetztGgraviert.Size = new System.Drawing.Size(77, 13);
            this.lblLetztGgraviert.TabIndex = 264;
            this.lblLetztGgraviert.Text = "Zuletzt graviert";
            this.lblLetztGgraviert.Visible = false;
            // 
            // lblZahlSondergravur
            // 
            this.lblZahlSondergravur.AutoSize = true;
            this.lblZahlSondergravur.Location = new System.Drawing.Point(98, 56);
            this.lblZahlSondergravur.Name = "lblZahlSondergravur";
            this.lblZahlSondergravur.Size = new System.Drawing.Size(60, 13);
            this.lblZahlSondergravur.TabIndex = 261;
            this.lblZahlSondergravur.Text = "Sonderzahl";
            // 
            // rbtnErsatz
            // 
            this.rbtnErsatz.AutoSize = true;
            this.rbtnErsatz.Location = new System.Drawing.Point(6, 54);
            this.rbtnErsatz.Name = "rbtnErsatz";
            this.rbtnErsatz.Size = new System.Drawing.Size(54, 17);
            this.rbtnErsatz.TabIndex = 259;
            this.rbtnErsatz.TabStop = true;
            this.rbtnErsatz.Text = "Ersatz";
            this.rbtnErsatz.UseVisualStyleBackColor = true;
            this.rbtnErsatz.CheckedChanged += new System.EventHandler(this.rbtnErsatz_CheckedChanged);
            // 
            // tbxtSonderzahl
            // 
            this.tbxtSonderzahl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxtSonderzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxtSonderzahl.Location = new System.Drawing.Point(167, 56);
            this.tbxtSonderzahl.Name = "tbxtSonderzahl";
            this.tbxtSonderzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxtSonderzahl.Size = new System.Drawing.Size(72, 13);
            this.tbxtSonderzahl.TabIndex = 263;
            this.tbxtSonderzahl.Text = "0";
            this.tbxtSonderzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxtSonderzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sonderzahl_KeyDown);
            this.tbxtSonderzahl.Leave += new System.EventHandler(this.tbxSonderzahl_Leave);
            // 
            // tbxFolgezahl
            // 
            this.tbxFolgezahl.BackColor = System.Drawing.SystemColors.Control;
            this.tbxFolgezahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxFolgezahl.Location = new System.Drawing.Point(167, 16);
            this.tbxFolgezahl.Name = "tbxFolgezahl";
            this.tbxFolgezahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbxFolgezahl.Size = new System.Drawing.Size(72, 13);
            this.tbxFolgezahl.TabIndex = 256;
            this.tbxFolgezahl.Text = "0";
            this.tbxFolgezahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbtnFortfuehren
            // 
            this.rbtnFortfuehren.AutoSize = true;
            this.rbtnFortfuehren.Checked = true;
            this.rbtnFortfuehren.Location = new System.Drawing.Point(6, 14);
            this.rbtnFortfuehren.Name = "rbtnFortfuehren";
            this.rbtnFortfuehren.Size = new System.Drawing.Size(73, 17);
            this.rbtnFortfuehren.TabIndex = 258;
            this.rbtnFortfuehren.TabStop = true;
            this.rbtnFortfuehren.Text = "Fortführen";
            this.rbtnFortfuehren.UseVisualStyleBackColor = true;
            this.rbtnFortfuehren.CheckedChanged += new System.EventHandler(this.rbtnFortfuehren_CheckedChanged);
            // 
            // lblFolgezahl
            // 
            this.lblFolgezahl.AutoSize = true;
            this.lblFolgezahl.Location = new System.Drawing.Point(98, 16);
            this.lblFolgezahl.Name = "lblFolgezahl";
            this.lblFolgezahl.Size = new System.Drawing.Size(52, 13);
            this.lblFolgezahl.TabIndex = 255;
            this.lblFolgezahl.Text = "Folgezahl";
            // 
            // btnHelpZahlenfolge
            // 
            this.btnHelpZahlenfolge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpZahlenfolge.Location = new System.Drawing.Point(571, 12);
            this.btnHelpZahlenfolge.Name = "btnHelpZahlenfolge";
            this.btnHelpZahlenfolge.Size = new System.Drawing.Size(20, 20);
            this.btnHelpZahlenfolge.TabIndex = 269;
            this.btnHelpZahlenfolge.Text = "?";
            this.btnHelpZahlenfolge.UseVisualStyleBackColor = true;
            // 
            // cbxZahlenfolgeAktiv
            // 
            this.cbxZahlenfolgeAktiv.AutoSize = true;
            this.cbxZahlenfolgeAktiv.Location = new System.Drawing.Point(9, 15);
            this.cbxZahlenfolgeAktiv.Name = "cbxZahlenfolgeAktiv";
            this.cbxZahlenfolgeAktiv.Size = new System.Drawing.Size(50, 17);
            this.cbxZahlenfolgeAktiv.TabIndex = 0;
            this.cbxZahlenfolgeAktiv.Text = "Aktiv";
            this.cbxZahlenfolgeAktiv.UseVisualStyleBackColor = true;
            this.cbxZahlenfolgeAktiv.MouseLeave += new System.EventHandler(this.cbxMitNummerierung_MouseLeave);
            this.cbxZahlenfolgeAktiv.CheckedChanged += new System.EventHandler(this.cbxZahlenfolgeAktiv_CheckedChanged);
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.rbtnBezugspunkt2);
            this.gbxEinstellungen.Controls.Add(this.txtLaengeBreite);
            this.gbxEinstellungen.Controls.Add(this.label3);
            this.gbxEinstellungen.Controls.Add(this.label4);
            this.gbxEinstellungen.Controls.Add(this.txtMittelpunkt);
            this.gbxEinstellungen.Controls.Add(this.label1);
            this.gbxEinstellungen.Controls.Add(this.label2);
            this.gbxEinstellungen.Controls.Add(this.rbtnBezugspunkt5);
            this.gbxEinstellungen.Controls.Add(this.rbtnBezugspunkt4);
            this.gbxEinstellungen.Controls.Add(this.rbtnBezugspunkt3);
            this.gbxEinstellungen.Controls.Add(this.rbtnBezugspunkt1);
            this.gbxEinstellungen.Controls.Add(this.lblUnitPos1);
            this.gbxEinstellungen.Controls.Add(this.txtPosition1);
            this.gbxEinstellungen.Controls.Add(this.lblPos1);
            this.gbxEinstellungen.Controls.Add(this.label7);
            this.gbxEinstellungen.Controls.Add(this.txtWinkel);
            this.gbxEinstellungen.Controls.Add(this.lblWinkel);
            this.gbxEinstellungen.Controls.Add(this.txtPosition2);
            this.gbxEinstellungen.Controls.Add(this.lblPos2);
            this.gbxEinstellungen.Controls.Add(this.lblUnitPos2);
            this.gbxEinstellungen.Controls.Add(this.picHilfe);
            this.gbxEinstellungen.Controls.Add(this.pictureBox1);
            this.gbxEinstellungen.Location = new System.Drawing.Point(4, 80);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(203, 237);
            this.gbxEinstellungen.TabIndex = 244;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Zeichnungsdaten";
            // 
            // rbtnBezugspunkt2
            // 
            this.rbtnBezugspunkt2.AutoSize = true;
            this.rbtnBezugspunkt2.BackColor = System.Drawing.Color.Transparent;
            this.rbtnBezugspunkt2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnBezugspunkt2.Location = new System.Drawing.Point(128, 43);
            this.rbtnBezugspunkt2.Name = "rbtnBezugspunkt2";
            this.rbtnBezugspunkt2.Size = new System.Drawing.Size(14, 13);
            this.rbtnBezugspunkt2.TabIndex = 263;
            this.rbtnBezugspunkt2.UseVisualStyleBackColor = false;
            this.rbtnBezugspunkt2.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt2_CheckedChanged);
            // 
            // txtLaengeBreite
            // 
            this.txtLaengeBreite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtLaengeBreite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLaengeBreite.Location = new System.Drawing.Point(30, 190);
            this.txtLaengeBreite.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtLaengeBreite.Name = "txtLaengeBreite";
            this.txtLaengeBreite.Size = new System.Drawing.Size(90, 13);
            this.txtLaengeBreite.TabIndex = 5;
            this.txtLaengeBreite.Text = "a , b";
            this.txtLaengeBreite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLaengeBreite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLaengeBreite_KeyDown);
            this.txtLaengeBreite.Leave += new System.EventHandler(this.txtLaengeBreite_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(6, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 271;
            this.label3.Text = "a,b";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(125, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 272;
            this.label4.Text = "[mm, mm]";
            // 
            // txtMittelpunkt
            // 
            this.txtMittelpunkt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtMittelpunkt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMittelpunkt.Location = new System.Drawing.Point(30, 170);
            this.txtMittelpunkt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMittelpunkt.Name = "txtMittelpunkt";
            this.txtMittelpunkt.Size = new System.Drawing.Size(90, 13);
            this.txtMittelpunkt.TabIndex = 4;
            this.txtMittelpunkt.Text = "X,Y";
            this.txtMittelpunkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMittelpunkt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMittelpunkt_KeyDown);
            this.txtMittelpunkt.Leave += new System.EventHandler(this.txtMittelpunkt_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 268;
            this.label1.Text = "M";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(125, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 269;
            this.label2.Text = "[mm, mm]";
            // 
            // rbtnBezugspunkt5
            // 
            this.rbtnBezugspunkt5.AutoSize = true;
            this.rbtnBezugspunkt5.BackColor = System.Drawing.Color.Transparent;
            this.rbtnBezugspunkt5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnBezugspunkt5.Location = new System.Drawing.Point(85, 72);
            this.rbtnBezugspunkt5.Name = "rbtnBezugspunkt5";
            this.rbtnBezugspunkt5.Size = new System.Drawing.Size(14, 13);
            this.rbtnBezugspunkt5.TabIndex = 266;
            this.rbtnBezugspunkt5.UseVisualStyleBackColor = false;
            this.rbtnBezugspunkt5.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt5_CheckedChanged);
            // 
            // rbtnBezugspunkt4
            // 
            this.rbtnBezugspunkt4.AutoSize = true;
            this.rbtnBezugspunkt4.BackColor = System.Drawing.Color.Transparent;
            this.rbtnBezugspunkt4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnBezugspunkt4.Location = new System.Drawing.Point(41, 43);
            this.rbtnBezugspunkt4.Name = "rbtnBezugspunkt4";
            this.rbtnBezugspunkt4.Size = new System.Drawing.Size(14, 13);
            this.rbtnBezugspunkt4.TabIndex = 265;
            this.rbtnBezugspunkt4.UseVisualStyleBackColor = false;
            this.rbtnBezugspunkt4.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt4_CheckedChanged);
            // 
            // rbtnBezugspunkt3
            // 
            this.rbtnBezugspunkt3.AutoSize = true;
            this.rbtnBezugspunkt3.BackColor = System.Drawing.Color.Transparent;
            this.rbtnBezugspunkt3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnBezugspunkt3.Location = new System.Drawing.Point(128, 94);
            this.rbtnBezugspunkt3.Name = "rbtnBezugspunkt3";
            this.rbtnBezugspunkt3.Size = new System.Drawing.Size(14, 13);
            this.rbtnBezugspunkt3.TabIndex = 264;
            this.rbtnBezugspunkt3.UseVisualStyleBackColor = false;
            this.rbtnBezugspunkt3.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt3_CheckedChanged);
            // 
            // rbtnBezugspunkt1
            // 
            this.rbtnBezugspunkt1.AutoSize = true;
            this.rbtnBezugspunkt1.BackColor = System.Drawing.Color.Transparent;
            this.rbtnBezugspunkt1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnBezugspunkt1.Location = new System.Drawing.Point(40, 94);
            this.rbtnBezugspunkt1.Name = "rbtnBezugspunkt1";
            this.rbtnBezugspunkt1.Size = new System.Drawing.Size(14, 13);
            this.rbtnBezugspunkt1.TabIndex = 262;
            this.rbtnBezugspunkt1.UseVisualStyleBackColor = false;
            this.rbtnBezugspunkt1.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt1_CheckedChanged);
            // 
            // lblUnitPos1
            // 
            this.lblUnitPos1.AutoSize = true;
            this.lblUnitPos1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitPos1.Location = new System.Drawing.Point(125, 130);
            this.lblUnitPos1.Name = "lblUnitPos1";
            this.lblUnitPos1.Size = new System.Drawing.Size(51, 13);
            this.lblUnitPos1.TabIndex = 255;
            this.lblUnitPos1.Text = "[mm, mm]";
            // 
            // txtPosition1
            // 
            this.txtPosition1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtPosition1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPosition1.Location = new System.Drawing.Point(30, 130);
            this.txtPosition1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPosition1.Name = "txtPosition1";
            this.txtPosition1.Size = new System.Drawing.Size(90, 13);
            this.txtPosition1.TabIndex = 2;
            this.txtPosition1.Text = "X,Y";
            this.txtPosition1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPosition1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPosition1_KeyDown);
            this.txtPosition1.Leave += new System.EventHandler(this.txtPosition1_Leave);
            // 
            // lblPos1
            // 
            this.lblPos1.AutoSize = true;
            this.lblPos1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPos1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPos1.Location = new System.Drawing.Point(6, 130);
            this.lblPos1.Name = "lblPos1";
            this.lblPos1.Size = new System.Drawing.Size(19, 13);
            this.lblPos1.TabIndex = 253;
            this.lblPos1.Text = "P1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(125, 210);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 13);
            this.label7.TabIndex = 249;
            this.label7.Text = "[°]";
            // 
            // txtWinkel
            // 
            this.txtWinkel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtWinkel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWinkel.Location = new System.Drawing.Point(30, 210);
            this.txtWinkel.Name = "txtWinkel";
            this.txtWinkel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtWinkel.Size = new System.Drawing.Size(90, 13);
            this.txtWinkel.TabIndex = 6;
            this.txtWinkel.Text = "0";
            this.txtWinkel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWinkel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWinkel_KeyDown);
            this.txtWinkel.Leave += new System.EventHandler(this.txtWinkel_Leave);
            // 
            // lblWinkel
            // 
            this.lblWinkel.AutoSize = true;
            this.lblWinkel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWinkel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWinkel.Location = new System.Drawing.Point(6, 210);
            this.lblWinkel.Name = "lblWinkel";
            this.lblWinkel.Size = new System.Drawing.Size(17, 13);
            this.lblWinkel.TabIndex = 247;
            this.lblWinkel.Text = "W";
            // 
            // txtPosition2
            // 
            this.txtPosition2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtPosition2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPosition2.Location = new System.Drawing.Point(30, 150);
            this.txtPosition2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPosition2.Name = "txtPosition2";
            this.txtPosition2.Size = new System.Drawing.Size(90, 13);
            this.txtPosition2.TabIndex = 3;
            this.txtPosition2.Text = "X,Y";
            this.txtPosition2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPosition2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPosition2_KeyDown);
            this.txtPosition2.Leave += new System.EventHandler(this.txtPosition2_Leave);
            // 
            // lblPos2
            // 
            this.lblPos2.AutoSize = true;
            this.lblPos2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPos2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPos2.Location = new System.Drawing.Point(6, 150);
            this.lblPos2.Name = "lblPos2";
            this.lblPos2.Size = new System.Drawing.Size(19, 13);
            this.lblPos2.TabIndex = 244;
            this.lblPos2.Text = "P2";
            // 
            // lblUnitPos2
            // 
            this.lblUnitPos2.AutoSize = true;
            this.lblUnitPos2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitPos2.Location = new System.Drawing.Point(125, 150);
            this.lblUnitPos2.Name = "lblUnitPos2";
            this.lblUnitPos2.Size = new System.Drawing.Size(51, 13);
            this.lblUnitPos2.TabIndex = 246;
            this.lblUnitPos2.Text = "[mm, mm]";
            // 
            // picHilfe
            // 
            this.picHilfe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.picHilfe.ErrorImage = null;
            this.picHilfe.Image = ((System.Drawing.Image)(resources.GetObject("picHilfe.Image")));
            this.picHilfe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picHilfe.InitialImage = null;
            this.picHilfe.Location = new System.Drawing.Point(9, 19);
            this.picHilfe.Name = "picHilfe";
            this.picHilfe.Size = new System.Drawing.Size(176, 100);
            this.picHilfe.TabIndex = 241;
            this.picHilfe.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(5, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(192, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 243;
            this.pictureBox1.TabStop = false;
            // 
            // gbxText
            // 
            this.gbxText.Controls.Add(this.lblSizemm);
            this.gbxText.Controls.Add(this.lblUnit2);
            this.gbxText.Controls.Add(this.lblSize);
            this.gbxText.Controls.Add(this.lblFont);
            this.gbxText.Controls.Add(this.rtbTTFont);
            this.gbxText.Controls.Add(this.toolStrip1);
            this.gbxText.Controls.Add(this.lblUnit);
            this.gbxText.Location = new System.Drawing.Point(213, 3);
            this.gbxText.Name = "gbxText";
            this.gbxText.Size = new System.Drawing.Size(388, 314);
            this.gbxText.TabIndex = 243;
            this.gbxText.TabStop = false;
            this.gbxText.Text = "Text";
            // 
            // lblSizemm
            // 
            this.lblSizemm.AutoSize = true;
            this.lblSizemm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSizemm.Location = new System.Drawing.Point(292, 48);
            this.lblSizemm.Name = "lblSizemm";
            this.lblSizemm.Size = new System.Drawing.Size(45, 13);
            this.lblSizemm.TabIndex = 259;
            this.lblSizemm.Text = "SizeMM";
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(354, 48);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(23, 13);
            this.lblUnit2.TabIndex = 258;
            this.lblUnit2.Text = "mm";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSize.Location = new System.Drawing.Point(196, 48);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(27, 13);
            this.lblSize.TabIndex = 257;
            this.lblSize.Text = "Size";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFont.Location = new System.Drawing.Point(12, 48);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(28, 13);
            this.lblFont.TabIndex = 256;
            this.lblFont.Text = "Font";
            // 
            // rtbTTFont
            // 
            this.rtbTTFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbTTFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.rtbTTFont.Location = new System.Drawing.Point(7, 75);
            this.rtbTTFont.Name = "rtbTTFont";
            this.rtbTTFont.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.rtbTTFont.Size = new System.Drawing.Size(376, 234);
            this.rtbTTFont.TabIndex = 251;
            this.rtbTTFont.Text = "TEXT";
            this.rtbTTFont.SelectionChanged += new System.EventHandler(this.rtbTTFont_SelectionChanged);
            this.rtbTTFont.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbTTFont_KeyUp);
            this.rtbTTFont.TextChanged += new System.EventHandler(this.rtbTTFont_TextChanged);
            this.rtbTTFont.Click += new System.EventHandler(this.rtbTTFont_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tosbtnSucheErsetzen,
            this.toolStripSeparator3,
            this.tosbtnAusschneiden,
            this.tosbtnKopieren,
            this.tosbtnEinfuegen,
            this.tosbtnRueckgaengig,
            this.tosbtnLoeschen,
            this.toolStripSeparator4,
            this.tosbtnFont,
            this.tosbtnFett,
            this.tosbtnKursiv,
            this.toolStripSeparator2,
            this.tosbtnLinksbuendig,
            this.tosbtnZentrieren,
            this.tosbtnRechtsbuendig,
            this.toolStripSeparator1,
            this.tosbtnKopfbuendig,
            this.tosbtnVertZentrieren,
            this.tosbtnFussbuendig});
            this.toolStrip1.Location = new System.Drawing.Point(4, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(381, 25);
            this.toolStrip1.TabIndex = 250;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tosbtnSucheErsetzen
            // 
            this.tosbtnSucheErsetzen.AutoToolTip = false;
            this.tosbtnSucheErsetzen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnSucheErsetzen.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnSucheErsetzen.Image")));
            this.tosbtnSucheErsetzen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnSucheErsetzen.Name = "tosbtnSucheErsetzen";
            this.tosbtnSucheErsetzen.Size = new System.Drawing.Size(23, 22);
            this.tosbtnSucheErsetzen.ToolTipText = "Suchen/Ersetzen";
            this.tosbtnSucheErsetzen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnSucheErsetzen_MouseDown);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tosbtnAusschneiden
            // 
            this.tosbtnAusschneiden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnAusschneiden.Enabled = false;
            this.tosbtnAusschneiden.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnAusschneiden.Image")));
            this.tosbtnAusschneiden.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnAusschneiden.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnAusschneiden.Name = "tosbtnAusschneiden";
            this.tosbtnAusschneiden.Size = new System.Drawing.Size(23, 22);
            this.tosbtnAusschneiden.ToolTipText = "Ausschneiden";
            this.tosbtnAusschneiden.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnAusschneiden_MouseDown);
            // 
            // tosbtnKopieren
            // 
            this.tosbtnKopieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnKopieren.Enabled = false;
            this.tosbtnKopieren.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnKopieren.Image")));
            this.tosbtnKopieren.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnKopieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnKopieren.Name = "tosbtnKopieren";
            this.tosbtnKopieren.Size = new System.Drawing.Size(23, 22);
            this.tosbtnKopieren.ToolTipText = "Kopieren";
            this.tosbtnKopieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnKopieren_MouseDown);
            // 
            // tosbtnEinfuegen
            // 
            this.tosbtnEinfuegen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnEinfuegen.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnEinfuegen.Image")));
            this.tosbtnEinfuegen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnEinfuegen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnEinfuegen.Name = "tosbtnEinfuegen";
            this.tosbtnEinfuegen.Size = new System.Drawing.Size(23, 22);
            this.tosbtnEinfuegen.ToolTipText = "Einfügen";
            this.tosbtnEinfuegen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnEinfuegen_MouseDown);
            // 
            // tosbtnRueckgaengig
            // 
            this.tosbtnRueckgaengig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnRueckgaengig.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnRueckgaengig.Image")));
            this.tosbtnRueckgaengig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tosbtnRueckgaengig.Name = "tosbtnRueckgaengig";
            this.tosbtnRueckgaengig.Size = new System.Drawing.Size(23, 22);
            this.tosbtnRueckgaengig.ToolTipText = "Rückgängig";
            this.tosbtnRueckgaengig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnRueckgaengig_MouseDown);
            // 
            // tosbtnLoeschen
            // 
            this.tosbtnLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnLoeschen.Enabled = false;
            this.tosbtnLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnLoeschen.Image")));
            this.tosbtnLoeschen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnLoeschen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnLoeschen.Name = "tosbtnLoeschen";
            this.tosbtnLoeschen.Size = new System.Drawing.Size(23, 22);
            this.tosbtnLoeschen.ToolTipText = "Löschen";
            this.tosbtnLoeschen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnLoeschen_MouseDown);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tosbtnFont
            // 
            this.tosbtnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnFont.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnFont.Image")));
            this.tosbtnFont.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnFont.Name = "tosbtnFont";
            this.tosbtnFont.Size = new System.Drawing.Size(23, 22);
            this.tosbtnFont.ToolTipText = "Schrift";
            this.tosbtnFont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnFont_MouseDown);
            // 
            // tosbtnFett
            // 
            this.tosbtnFett.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnFett.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnFett.Image")));
            this.tosbtnFett.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnFett.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnFett.Name = "tosbtnFett";
            this.tosbtnFett.Size = new System.Drawing.Size(23, 22);
            this.tosbtnFett.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnFett_MouseDown);
            // 
            // tosbtnKursiv
            // 
            this.tosbtnKursiv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnKursiv.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnKursiv.Image")));
            this.tosbtnKursiv.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnKursiv.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnKursiv.Name = "tosbtnKursiv";
            this.tosbtnKursiv.Size = new System.Drawing.Size(23, 22);
            this.tosbtnKursiv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnKursiv_MouseDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tosbtnLinksbuendig
            // 
            this.tosbtnLinksbuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnLinksbuendig.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnLinksbuendig.Image")));
            this.tosbtnLinksbuendig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnLinksbuendig.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnLinksbuendig.Name = "tosbtnLinksbuendig";
            this.tosbtnLinksbuendig.Size = new System.Drawing.Size(23, 22);
            this.tosbtnLinksbuendig.ToolTipText = "Linksbündig";
            this.tosbtnLinksbuendig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnLinksbuendig_MouseDown);
            // 
            // tosbtnZentrieren
            // 
            this.tosbtnZentrieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnZentrieren.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnZentrieren.Image")));
            this.tosbtnZentrieren.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnZentrieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnZentrieren.Name = "tosbtnZentrieren";
            this.tosbtnZentrieren.Size = new System.Drawing.Size(23, 22);
            this.tosbtnZentrieren.ToolTipText = "Zentrieren";
            this.tosbtnZentrieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnZentrieren_MouseDown);
            // 
            // tosbtnRechtsbuendig
            // 
            this.tosbtnRechtsbuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnRechtsbuendig.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnRechtsbuendig.Image")));
            this.tosbtnRechtsbuendig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnRechtsbuendig.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnRechtsbuendig.Name = "tosbtnRechtsbuendig";
            this.tosbtnRechtsbuendig.Size = new System.Drawing.Size(23, 22);
            this.tosbtnRechtsbuendig.ToolTipText = "Rechtsbündig";
            this.tosbtnRechtsbuendig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnRechtsbuendig_MouseDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tosbtnKopfbuendig
            // 
            this.tosbtnKopfbuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnKopfbuendig.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnKopfbuendig.Image")));
            this.tosbtnKopfbuendig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnKopfbuendig.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnKopfbuendig.Name = "tosbtnKopfbuendig";
            this.tosbtnKopfbuendig.Size = new System.Drawing.Size(23, 22);
            this.tosbtnKopfbuendig.ToolTipText = "Kopfbündig";
            this.tosbtnKopfbuendig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnKopfbuendig_MouseDown);
            // 
            // tosbtnVertZentrieren
            // 
            this.tosbtnVertZentrieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnVertZentrieren.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnVertZentrieren.Image")));
            this.tosbtnVertZentrieren.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnVertZentrieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnVertZentrieren.Name = "tosbtnVertZentrieren";
            this.tosbtnVertZentrieren.Size = new System.Drawing.Size(23, 22);
            this.tosbtnVertZentrieren.ToolTipText = "Vertikal zentrieren";
            this.tosbtnVertZentrieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnVertZentrieren_MouseDown);
            // 
            // tosbtnFussbuendig
            // 
            this.tosbtnFussbuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnFussbuendig.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnFussbuendig.Image")));
            this.tosbtnFussbuendig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnFussbuendig.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnFussbuendig.Name = "tosbtnFussbuendig";
            this.tosbtnFussbuendig.Size = new System.Drawing.Size(23, 22);
            this.tosbtnFussbuendig.ToolTipText = "Fußbündig";
            this.tosbtnFussbuendig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnFussbuendig_MouseDown);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(245, 48);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(35, 13);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "Punkt";
            // 
            // gboZuordnung
            // 
            this.gboZuordnung.Controls.Add(this.label45);
            this.gboZuordnung.Controls.Add(this.cboGruppenauswahl);
            this.gboZuordnung.Controls.Add(this.txtZeichnungsteilName);
            this.gboZuordnung.Controls.Add(this.label46);
            this.gboZuordnung.Location = new System.Drawing.Point(4, 3);
            this.gboZuordnung.Name = "gboZuordnung";
            this.gboZuordnung.Size = new System.Drawing.Size(203, 77);
            this.gboZuordnung.TabIndex = 242;
            this.gboZuordnung.TabStop = false;
            this.gboZuordnung.Text = "Zuordnung";
            this.gboZuordnung.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(3, 33);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Gruppe:";
            // 
            // cboGruppenauswahl
            // 
            this.cboGruppenauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboGruppenauswahl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cboGruppenauswahl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboGruppenauswahl.FormattingEnabled = true;
            this.cboGruppenauswahl.ItemHeight = 13;
            this.cboGruppenauswahl.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboGruppenauswahl.Location = new System.Drawing.Point(48, 29);
            this.cboGruppenauswahl.Name = "cboGruppenauswahl";
            this.cboGruppenauswahl.Size = new System.Drawing.Size(151, 21);
            this.cboGruppenauswahl.TabIndex = 1;
            // 
            // txtZeichnungsteilName
            // 
            this.txtZeichnungsteilName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZeichnungsteilName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtZeichnungsteilName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtZeichnungsteilName.Location = new System.Drawing.Point(49, 14);
            this.txtZeichnungsteilName.Name = "txtZeichnungsteilName";
            this.txtZeichnungsteilName.Size = new System.Drawing.Size(150, 13);
            this.txtZeichnungsteilName.TabIndex = 0;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(3, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(38, 13);
            this.label46.TabIndex = 4;
            this.label46.Text = "Name:";
            // 
            // frmGravurtext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(604, 455);
            this.Controls.Add(this.Splitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(600, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGravurtext";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dialogfeld: Neu Zeichnen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmGravurtext_Load);
            this.Activated += new System.EventHandler(this.frmGravurtext_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGravurtext_FormClosing);
            this.Splitter.Panel1.ResumeLayout(false);
            this.Splitter.ResumeLayout(false);
            this.gbxZaehler.ResumeLayout(false);
            this.gbxZaehler.PerformLayout();
            this.gbxProjekt.ResumeLayout(false);
            this.gbxProjekt.PerformLayout();
            this.gbxFortfuehren.ResumeLayout(false);
            this.gbxFortfuehren.PerformLayout();
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHilfe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbxText.ResumeLayout(false);
            this.gbxText.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gboZuordnung.ResumeLayout(false);
            this.gboZuordnung.PerformLayout();
            this.ResumeLayout(false);

        }

        #region dialog fields
        public System.Windows.Forms.SplitContainer Splitter;
        private System.Windows.Forms.GroupBox gbxText;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ToolStripButton tosbtnSucheErsetzen;
        private System.Windows.Forms.ToolStripButton tosbtnAusschneiden;
        private System.Windows.Forms.ToolStripButton tosbtnKopieren;
        private System.Windows.Forms.ToolStripButton tosbtnEinfuegen;
        private System.Windows.Forms.ToolStripButton tosbtnRueckgaengig;
        private System.Windows.Forms.ToolStripButton tosbtnLoeschen;
        private System.Windows.Forms.ToolStripButton tosbtnFont;
        private System.Windows.Forms.ToolStripButton tosbtnFett;
        private System.Windows.Forms.ToolStripButton tosbtnKursiv;
        private System.Windows.Forms.ToolStripButton tosbtnLinksbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnRechtsbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnKopfbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnVertZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnFussbuendig;

        private System.Windows.Forms.RichTextBox rtbTTFont;
        private ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gboZuordnung;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.TextBox txtMittelpunkt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt5;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt4;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt3;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt1;
        private System.Windows.Forms.Label lblUnitPos1;
        private System.Windows.Forms.TextBox txtPosition1;
        private System.Windows.Forms.Label lblPos1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWinkel;
        private System.Windows.Forms.Label lblWinkel;
        private System.Windows.Forms.TextBox txtPosition2;
        private System.Windows.Forms.Label lblPos2;
        private System.Windows.Forms.Label lblUnitPos2;
        private System.Windows.Forms.PictureBox picHilfe;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSizemm;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLaengeBreite;
        private System.Windows.Forms.TextBox txtZeichnungsteilName;
        private System.Windows.Forms.ComboBox cboGruppenauswahl;


        private System.Windows.Forms.GroupBox gbxZaehler;
        private System.Windows.Forms.Button btnHelpZahlenfolge;
        private System.Windows.Forms.CheckBox cbxZahlenfolgeAktiv;
        private System.Windows.Forms.Label lblZaehlerstand;
        private System.Windows.Forms.TextBox tbxZaehlerstand;
        private System.Windows.Forms.Label lblSchrittweite;
        private System.Windows.Forms.TextBox tbxSchrittweite;
        private System.Windows.Forms.TextBox tbxStartzahl;
        private System.Windows.Forms.Label lblStartzahl;
        private System.Windows.Forms.CheckBox cbxProjektEditieren;
        private System.Windows.Forms.GroupBox gbxProjekt;
        private System.Windows.Forms.RadioButton rbtnFortfuehren;
        private System.Windows.Forms.GroupBox gbxFortfuehren;
        private System.Windows.Forms.RadioButton rbtnErsatz;
        private System.Windows.Forms.Label lblZahlSondergravur;
        private System.Windows.Forms.Label lblFolgezahl;
        private System.Windows.Forms.TextBox tbxtSonderzahl;
        private System.Windows.Forms.TextBox tbxFolgezahl;
        private System.Windows.Forms.TextBox tbxLetztGraviert;
        private System.Windows.Forms.Label lblLetztGgraviert;
        private System.Windows.Forms.TextBox tbxFolgeNumSim;
        private System.Windows.Forms.TextBox tbxLetzteNumSim;
        private System.Windows.Forms.RadioButton rbtnBezugspunkt2;
        #endregion

        #region property fields

        public char[] Font;
        public double DXFHoehe = 0;
        public double DXFBreite = 0;
        public double startwinkel = 0;
        private double _abstand = 0;
        private double _pole = 0;
        private double _begrenzungab = 0;
        private double _abstand_wert = 0;
        private double _7s7_faktor = 1;

        #endregion

        #region var fields

        public bool start = false;
        public string laengeBreite;
        public string hvbreite;
        public string laenge_breite;
        public string dlongOfChars;
        public string seqNumber;
        public string seqStep;
        public int plHelp;
        public string fileNameDXF;
        public string lettertype;
        public char[] signet;
        public string linetype;
        public string buttonStatusSeqActive;
        public string buttonStatusSeqContinue;
        public string buttonStatusSeqReplace;
        public string replaceWithNumber;
        public string lastUsedNum;
        public string buttonStatusProjectEdit;
        public string standardGroup;

        #endregion

        #region init

        public void gravurtextvar()
        {

            // A single space is the ini file's marker for an unset value, so a first run falls
            // back to defaults.
            if (_o_ini.WertLesen(Konstanten.c_DIKText) == " ")
            {
                this.txtPosition1.Text = "0" + ", " + "0";
                this.txtPosition1.Text = "1" + ", " + "1";
            }
            else
            {
                this.txtPosition1.Text = _o_ini.WertLesen(Konstanten.c_IniSgPos1X) + ", " +
                                         _o_ini.WertLesen(Konstanten.c_IniSgPos1Y);
                this.laengeBreite = _o_ini.WertLesen(Konstanten.c_DIKText);
                _o_ini.SetzeIniWert((this.laengeBreite.ToString()), Konstanten.c_DIKText);
                _o_ini.SetzeIniWert(_o_ini.WertLesen(Konstanten.c_IniSgPos1X), Konstanten.c_DIKText + "X");
                _o_ini.SetzeIniWert(_o_ini.WertLesen(Konstanten.c_IniSgPos1Y), Konstanten.c_DIKText + "Y");
            }
            string[] dik = _o_ini.WertLesen(Konstanten.c_DIKText).Split(',');
            if (dik.Length == 2)
            {
                // The height part defaults to 0.2, and the width is 2/3 of the height unless a
                // width is stored, for example 0.3 gives a width of 0.2.
                if (dik[0] == " ")
                    dik[0] = "0.2";
                DXFHoehe = _o_cad.ParseToDouble(dik[0]);
                this.txtLaengeBreite.Text = dik[0];
                DXFBreite = DXFHoehe * 0.666666;
                if (dik[1] != " ")
                    this.DXFBreite = _o_cad.ParseToDouble(dik[1]);
            }
            else
            {
                DXFHoehe = 0.2;
                DXFBreite = 0.2 * 0.666666;
            }

            if (_o_ini.WertLesen(Konstanten.c_IniWinkelGravurText) == " ")
            {
                _o_ini.SetzeIniWert("0", Konstanten.c_IniSgWin);
                this.txtWinkel.Text = "0";
                _o_ini.SetzeIniWert(txtWinkel.Text, Konstanten.c_IniWinkelGravurText);
                this.txtWinkel.Text = "0";
            }
            else
            {
                this.txtWinkel.Text = _o_ini.WertLesen(Konstanten.c_IniWinkelGravurText);
                _o_ini.SetzeIniWert((txtWinkel.Text), Konstanten.c_IniSgWin);
            }

            if (_o_ini.WertLesen(Konstanten.c_IniMittelGravurText) == " ")
            {
                _o_ini.SetzeIniWert("0", Konstanten.c_IniSgMittelX);
                _o_ini.SetzeIniWert("0", Konstanten.c_IniSgMittelY);
                this.txtMittelpunkt.Text = "0" + ", " + "0";
                _o_ini.SetzeIniWert((this.txtMittelpunkt.Text), Konstanten.c_IniMittelGravurText);
            }
            else
            {
                this.txtMittelpunkt.Text = _o_ini.WertLesen(Konstanten.c_IniMittelGravurText);
                _o_ini.SetzeIniWert((this.txtMittelpunkt.Text), Konstanten.c_IniSgMittelX);
                _o_ini.SetzeIniWert((this.txtMittelpunkt.Text), Konstanten.c_IniSgMittelY);
            }

            buttonStatusSeqActive = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeAktiv);

            switch (buttonStatusSeqActive)
            {
                case "False":
                    rbtnFortfuehren.Checked = false;
                    rbtnFortfuehren.Enabled = false;

                    rbtnErsatz.Checked = false;
                    rbtnErsatz.Enabled = false;

                    rbtnBezugspunkt1.Checked = true;
                    rbtnBezugspunkt1.Enabled = false;

                    rbtnBezugspunkt2.Checked = false;
                    rbtnBezugspunkt2.Enabled = false;

                    rbtnBezugspunkt3.Checked = false;
                    rbtnBezugspunkt3.Enabled = false;

                    rbtnBezugspunkt4.Checked = false;
                    rbtnBezugspunkt4.Enabled = false;

                    cbxProjektEditieren.Checked = false;
                    cbxProjektEditieren.Text = "Editieren";
                    cbxProjektEditieren.Enabled = false;

                    gbxFortfuehren.Enabled = false;
                    gbxProjekt.Enabled = false;

                    cbxZahlenfolgeAktiv.Checked = false;

                    break;

                case "True":
                    cbxZahlenfolgeAktiv.Checked = true;
                    gbxProjekt.Enabled = true;
                    gbxFortfuehren.Enabled = true;
                    cbxProjektEditieren.Enabled = true;

                    // "p" and any unknown state show the stored follow-on number, while "c"
                    // restores the full edit state including start, step and counter.
                    switch (_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFSAktuell))
                    {
                        case "p":
                            cbxProjektEditieren.Checked = false;
                            cbxProjektEditieren.Text = "Editieren";

                            tbxFolgeNumSim.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetzteNumSim.Text = "0";
                            this.plHelp = _o_cad.ParseToInt(this.tbxFolgeNumSim.Text);

                            tbxFolgezahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetztGraviert.Text = "0";

                            break;

                        case "c":
                            cbxProjektEditieren.Checked = true;
                            cbxProjektEditieren.Text = "Stop";

                            tbxFolgeNumSim.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeZAktuell);
                            // int.Parse throws when the stored follow-on value is not an integer;
                            // the last engraved number shown is that value minus 1, for example 12
                            // gives 11.
                            tbxLetzteNumSim.Text = Convert.ToString(int.Parse(_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS)) - 1);
                            this.plHelp = _o_cad.ParseToInt(this.tbxFolgeNumSim.Text);

                            tbxFolgezahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeZAktuell);
                            tbxLetztGraviert.Text = Convert.ToString(int.Parse(_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS)) - 1);

                            this.tbxStartzahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeStart);
                            this.tbxSchrittweite.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeSchritt);
                            this.tbxZaehlerstand.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeZAktuell);

                            break;

                        default:
                            cbxProjektEditieren.Checked = false;
                            cbxProjektEditieren.Text = "Editieren";

                            tbxFolgeNumSim.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetzteNumSim.Text = "0";
                            this.lastUsedNum = "0";

                            tbxFolgezahl.Text = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS);
                            tbxLetztGraviert.Text = "0";

                            break;
                    }

                    // "E" selects replacement mode; "F" and any other value select continue mode,
                    // with "*" as the placeholder for the special number.
                    switch (_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeOption))
                    {
                        case "F":
                            rbtnFortfuehren.Checked = true;
                            rbtnFortfuehren.Enabled = true;

                            rbtnErsatz.Checked = false;
                            rbtnErsatz.Enabled = false;
                            this.tbxtSonderzahl.Text = "*";
                            this.lastUsedNum = "*";
                            break;

                        case "E":
                            rbtnFortfuehren.Checked = false;
                            rbtnFortfuehren.Enabled = false;

                            rbtnErsatz.Checked = true;
                            rbtnErsatz.Enabled = true;
                            this.lastUsedNum = Convert.ToString(int.Parse(_o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS)) - 1);

                            break;

                        default:
                            rbtnFortfuehren.Checked = true;
                            rbtnFortfuehren.Enabled = true;

                            rbtnErsatz.Checked = false;
                            rbtnErsatz.Enabled = false;
                            this.tbxtSonderzahl.Text = "*";
                            this.lastUsedNum = "*";
                            break;
                    }

                    // Unknown position values fall back to reference point 1.
                    switch (_o_ini.WertLesen(Konstanten.c_IniZahlenfolgePosition))
                    {
                        case "1":
                            rbtnBezugspunkt1.Checked = true;
                            rbtnBezugspunkt1.Enabled = true;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt3.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;

                        case "2":
                            rbtnBezugspunkt2.Checked = true;
                            rbtnBezugspunkt2.Enabled = true;
                            rbtnBezugspunkt1.Checked = false;
                            rbtnBezugspunkt3.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;

                        case "3":
                            rbtnBezugspunkt3.Checked = true;
                            rbtnBezugspunkt3.Enabled = true;
                            rbtnBezugspunkt1.Checked = false;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;

                        case "4":
                            rbtnBezugspunkt4.Checked = true;
                            rbtnBezugspunkt4.Enabled = true;
                            rbtnBezugspunkt1.Checked = false;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt3.Checked = false;

                            break;

                        default:
                            rbtnBezugspunkt1.Checked = true;
                            rbtnBezugspunkt1.Enabled = true;
                            rbtnBezugspunkt2.Checked = false;
                            rbtnBezugspunkt3.Checked = false;
                            rbtnBezugspunkt4.Checked = false;

                            break;
                    }

                    break;

                // Any value other than "True" or "False" is written back as "False", which repairs
                // the ini entry.
                default:
                    this.buttonStatusSeqActive = "False";
                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktiv);

                    rbtnFortfuehren.Enabled = false;
                    rbtnErsatz.Enabled = false;

                    rbtnBezugspunkt1.Enabled = false;
                    rbtnBezugspunkt2.Enabled = false;
                    rbtnBezugspunkt3.Enabled = false;
                    rbtnBezugspunkt4.Enabled = false;

                    cbxProjektEditieren.Enabled = false;

                    gbxFortfuehren.Enabled = false;
                    gbxProjekt.Enabled = false;

                    cbxZahlenfolgeAktiv.Checked = false;

                    break;
            }
            // With a step below 2 only the selected reference point stays enabled, so it cannot be
            // changed. int.Parse throws here if the step box holds no integer.
            if (int.Parse(this.tbxSchrittweite.Text) < 2)
            {
                if (this.rbtnBezugspunkt1.Checked == true)
                {
                    this.rbtnBezugspunkt2.Enabled = false;
                    this.rbtnBezugspunkt3.Enabled = false;
                    this.rbtnBezugspunkt4.Enabled = false;
                }
                else if (this.rbtnBezugspunkt2.Checked == true)
                {
                    this.rbtnBezugspunkt1.Enabled = false;
                    this.rbtnBezugspunkt3.Enabled = false;
                    this.rbtnBezugspunkt4.Enabled = false;
                }
                else if (this.rbtnBezugspunkt3.Checked == true)
                {
                    this.rbtnBezugspunkt1.Enabled = false;
                    this.rbtnBezugspunkt2.Enabled = false;
                    this.rbtnBezugspunkt4.Enabled = false;
                }
                else if (this.rbtnBezugspunkt4.Checked == true)
                {
                    this.rbtnBezugspunkt1.Enabled = false;
                    this.rbtnBezugspunkt2.Enabled = false;
                    this.rbtnBezugspunkt3.Enabled = false;
                }
            }

            // A non-zero spacing set by the caller forces numbering on and overrides the step
            // width.
            if (this._abstand != 0)
            {
                this.cbxZahlenfolgeAktiv.Checked = true;               // Wenn Anleitung 7s7
                this.tbxSchrittweite.Text = abstand.ToString();
            }
        }

        #endregion

        #region gui

        /// <summary>
        /// change scale of font size
        /// </summary>
        private void CheckTextSize()
        {
            // The font size is three times the height in mm, for example 0.2 mm gives 0.6.
            double size = DXFHoehe * 3;        // mm height to font size

            // Matches numbers using '/', ',' or '.' as the decimal separator, for example "1,5" or
            // "2/3".
            System.Text.RegularExpressions.Regex tregex = new System.Text.RegularExpressions.Regex(
                @"(\d+[\/\,\.]?\d*)");

            if (tregex.IsMatch(rtbTTFont.Text))
            {
                rtbTTFont.Select(0, rtbTTFont.Text.Length);
                System.Text.RegularExpressions.Match tmat = tregex.Match(rtbTTFont.Text);

                while (tmat.Success)
                {
                    string tm = tmat.Value;
                    int len = tmat.Index;
                    rtbTTFont.Select(len, tm.Length);
                    tm = tm.Replace('/', '.');
                    tm = tm.Replace(',', '.');
                    // Only the first separator is kept: trailing parts after a second dot are cut
                    // off, so "1.2.3" becomes "1.2".
                    while (tm.IndexOf('.') != tm.LastIndexOf('.'))
                        tm = tm.Remove(tm.LastIndexOf('.'));
                    rtbTTFont.SelectionColor = Color.IndianRed;

                    try
                    {
                        double d = _o_cad.ParseToDouble(tm);
                        d = Math.Round(d, 2);
                        // Numbers of 3 or more are left unchanged; smaller ones set the text
                        // height, and the width becomes 2/3 of the height.
                        if (d != size && d < 3)
                        {
                            rtbTTFont.SelectedText = d.ToString();
                            rtbTTFont.SelectionColor = Color.Black;
                            DXFHoehe = d;
                            DXFBreite = d * 0.666666;
                        }
                    }
                    catch (Exception) { };

                    tmat = tmat.NextMatch();
                    if (tmat.Success == false)
                        break;
                }
            }
        }




        #region toolstrip

        /// <summary>
        /// cut
        /// </summary>
        private void tosbtnAusschneiden_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = _o_global.ow.tmpCursor;
            if (this.ActiveControl == rtbTTFont)
            {
                rtbTTFont.Cut();
                // After Cut the selection is empty, so this call sets the clipboard to empty text.
                Clipboard.SetDataObject(rtbTTFont.SelectedText);
            }
            this.Cursor = Cursors.Default;
            // The focus is given back to the toolbar button, so further toolbar clicks see that
            // the rich text box is no longer active.
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// delete
        /// </summary>
        private void tosbtnLoeschen_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ActiveControl == rtbTTFont)
            {
                rtbTTFont.SelectedText = "";
            }
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// undo
        /// </summary>
        private void tosbtnRueckgaengig_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ActiveControl == rtbTTFont)
            {
                rtbTTFont.Undo();
            }
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// copy
        /// </summary>
        private void tosbtnKopieren_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = new Cursor(_o_global.ow.resourcen + "\\Lupe.ico");
            if (this.ActiveControl == rtbTTFont)
            {
                rtbTTFont.Copy();
            }
            this.Cursor = Cursors.Default;
            ActiveControl = sender as Control;
        }

        /// <summary>
        /// paste
        /// </summary>
        private void tosbtnEinfuegen_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = _o_global.ow.tmpCursor;
            if (this.ActiveControl == rtbTTFont)
            {
                rtbTTFont.Paste();
            }
            this.Cursor = Cursors.Default;
            ActiveControl = sender as Control;
        }



        /// <summary>
        /// font style bold
        /// </summary>
        private void tosbtnFett_MouseDown(object sender, MouseEventArgs e)
        {
            if (rtbTTFont.SelectionFont == null)
                return;
        }

        /// <summary>
        /// font style italic
        /// </summary>
        private void tosbtnKursiv_MouseDown(object sender, MouseEventArgs e)
        {
            if (rtbTTFont.SelectionFont == null)
                return;
        }

        /// <summary>
        /// align left
        /// </summary>
        private void tosbtnLinksbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            // The alignment buttons only act while the text box has focus, and they keep exactly
            // one button of each group checked.
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnLinksbuendig.Checked == false)
                {
                    this.tosbtnLinksbuendig.Checked = true;
                    this.tosbtnZentrieren.Checked = false;
                    this.tosbtnRechtsbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align center
        /// </summary>
        private void tosbtnZentrieren_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnZentrieren.Checked == false)
                {
                    this.tosbtnLinksbuendig.Checked = false;
                    this.tosbtnZentrieren.Checked = true;
                    this.tosbtnRechtsbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align right
        /// </summary>
        private void tosbtnRechtsbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnRechtsbuendig.Checked == false)
                {
                    this.tosbtnLinksbuendig.Checked = false;
                    this.tosbtnZentrieren.Checked = false;
                    this.tosbtnRechtsbuendig.Checked = true;
                }
            }
        }

        /// <summary>
        /// align top
        /// </summary>
        private void tosbtnKopfbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnKopfbuendig.Checked == false)
                {
                    this.tosbtnKopfbuendig.Checked = true;
                    this.tosbtnVertZentrieren.Checked = false;
                    this.tosbtnFussbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align middle
        /// </summary>
        private void tosbtnVertZentrieren_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnVertZentrieren.Checked == false)
                {
                    this.tosbtnKopfbuendig.Checked = false;
                    this.tosbtnVertZentrieren.Checked = true;
                    this.tosbtnFussbuendig.Checked = false;
                }
            }
        }

        /// <summary>
        /// align bottom
        /// </summary>
        private void tosbtnFussbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveControl == rtbTTFont)
            {
                if (this.tosbtnFussbuendig.Checked == false)
                {
                    this.tosbtnKopfbuendig.Checked = false;
                    this.tosbtnVertZentrieren.Checked = false;
                    this.tosbtnFussbuendig.Checked = true;
                }
            }
        }

        #endregion

        #region event handler

        /// <summary>
        /// open dialog for find text and replacements
        /// </summary>
        private void tosbtnSucheErsetzen_MouseDown(object sender, MouseEventArgs e)
        {
            this.Cursor = new Cursor(_o_global.ow.resourcen + "\\Lupe.ico");
            Form Dialog = new frmSucheErsetzen();
            rtbTTFont.Focus();
            Dialog.ShowDialog();
            Form r = (frmSucheErsetzen)Dialog;
            if (r.DialogResult == DialogResult.OK)
            {
                string srep = ((frmSucheErsetzen)Dialog).replaceWord;
                // Line breaks in the replacement are stored as '@'.
                srep = srep.Replace("\n", "@");
                srep = srep.Replace("\r\r", "@");

                if (srep != _o_cad.c_null)
                {
                    if (this.tosbtnFussbuendig.Checked == false)
                    {
                        this.tosbtnKopfbuendig.Checked = false;
                        this.tosbtnVertZentrieren.Checked = false;
                        this.tosbtnFussbuendig.Checked = true;
                    }
                }

                this.txtPosition1.Text = ((frmSucheErsetzen)Dialog).pos1;
                this.txtPosition2.Text = ((frmSucheErsetzen)Dialog).pos2;
                // The angle comes from the shared CAD object, not from the search dialog.
                this.txtWinkel.Text = _o_cad.winkel;
            }
            Dialog.Dispose();
            this.Cursor = _o_global.ow.tmpCursor;
        }

        /// <summary>
        /// Numbering controls are enabled only when the pointer leaves the checkbox, not when it is
        /// checked.
        /// </summary>
        private void cbxMitNummerierung_MouseLeave(object sender, EventArgs e)
        {
            try
            {

                if (this.cbxZahlenfolgeAktiv.Checked == true)
                {
                    this.gbxFortfuehren.Enabled = true;
                    this.gbxProjekt.Enabled = true;
                    this.rbtnFortfuehren.Enabled = true;
                    this.rbtnErsatz.Enabled = true;
                    this.cbxProjektEditieren.Enabled = true;
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show((e1.ToString()));
            }
        }

        private void rtbTTFont_TextChanged(object sender, EventArgs e)
        {
            CheckTextSize();
            rtbTTFont.SelectionColor = Color.Black;
        }

        private void rtbTTFont_SelectionChanged(object sender, EventArgs e)
        {
            if (rtbTTFont.SelectionFont == null)
                return;
        }

        private void rtbTTFont_KeyUp(object sender, KeyEventArgs e)
        {
            CheckTextSize();
            rtbTTFont.SelectionColor = Color.Black;
        }

        private void rtbTTFont_Click(object sender, EventArgs e)
        {
            lblSizemm.Text = (DXFHoehe * 3).ToString();
        }

        #endregion
        #endregion

        #region properties

        /// <summary>
        /// __abstand
        /// </summary>
        public double abstand
        {
            get { return _abstand; }
            set { _abstand = value; }
        }

        /// <summary>
        /// __pole
        /// </summary>
        public double pole
        {
            get { return _pole; }
            set { _pole = value; }
        }

        /// <summary>
        /// _begrenzungab
        /// </summary>
        public double begrenzungab
        {
            get { return _begrenzungab; }
            set { _begrenzungab = value; }
        }

        /// <summary>
        /// _abstand_wert
        /// </summary>
        public double abstand_wert
        {
            get { return _abstand_wert; }
            set { _abstand_wert = value; }
        }

        /// <summary>
        /// _7s7_faktor
        /// </summary>
        public double _7S7_faktor
        {
            get { return _7s7_faktor; }
            set { _7s7_faktor = value; }
        }

        #endregion


        #region dialog

        /// <summary>
        /// engaving
        /// </summary>
        public frmGravurtext()
        {

            InitializeComponent();

        }

        /// <summary>
        /// init
        /// </summary>
        private void frmGravurtext_Load(object sender, EventArgs e)
        {
            this.picHilfe.Visible = false;
            this.gravurtextvar();
            // The text is loaded after gravurtextvar, and for instructions "5S01" and "5S02" it is
            // overwritten with sequence placeholders.
            this.rtbTTFont.Text = _o_ini.WertLesen(Konstanten.c_DIKKommando);
            gbxText.Text = _o_global.sto.dia21150014;
            Text = _o_global.sto.dia21150015;
            gbxEinstellungen.Text = _o_global.sto.format1001;
            label4.Text = _o_global.sto.dia21150020;
            label2.Text = _o_global.sto.dia21150020;
            lblUnit.Text = _o_global.sto.dia21150023;
            lblUnit2.Text = _o_global.sto.dia21150023;
            gbxZaehler.Text = _o_global.sto.dia21150026;
            gbxProjekt.Text = _o_global.sto.dia21150039;
            lblFolgezahl.Text = _o_global.sto.dia21150040;
            lblLetztGgraviert.Text = _o_global.sto.dia21150041;
            rbtnFortfuehren.Text = _o_global.sto.dia21150045;
            rbtnErsatz.Text = _o_global.sto.dia21150046;
            lblZahlSondergravur.Text = _o_global.sto.dia21150047;
            lblStartzahl.Text = _o_global.sto.dia21150031;
            lblSchrittweite.Text = _o_global.sto.dia21150032;
            lblZaehlerstand.Text = _o_global.sto.dia21150033;
            cbxProjektEditieren.Text = _o_global.sto.dia21150049;
            label1.Text = _o_global.sto.dia21151003;
            tosbtnFett.ToolTipText = _o_global.sto.ttp21150001;
            tosbtnKursiv.ToolTipText = _o_global.sto.ttp21150002;
            tosbtnLinksbuendig.ToolTipText = _o_global.sto.ttp21150003;
            tosbtnRechtsbuendig.ToolTipText = _o_global.sto.ttp21150004;
            tosbtnZentrieren.ToolTipText = _o_global.sto.ttp21150005;
            tosbtnFussbuendig.ToolTipText = _o_global.sto.ttp21150006;
            tosbtnKopfbuendig.ToolTipText = _o_global.sto.ttp21150007;
            tosbtnVertZentrieren.ToolTipText = _o_global.sto.ttp21150008;
            tosbtnLoeschen.ToolTipText = _o_global.sto.msg0159;
            tosbtnEinfuegen.ToolTipText = _o_global.sto.msg0158;
            tosbtnRueckgaengig.ToolTipText = _o_global.sto.msg0157;
            tosbtnAusschneiden.ToolTipText = _o_global.sto.msg0156;
            tosbtnKopieren.ToolTipText = _o_global.sto.msg0155;
            this.btnHelpZahlenfolge.Image = _o_global.ow.SetImage(_o_global.ow.resourcen + @"\Help.ico");
            this.btnHelpZahlenfolge.ImageAlign = ContentAlignment.MiddleCenter;
            this.btnHelpZahlenfolge.BackColor = SystemColors.Window;
            this.toolTip1.SetToolTip(this.btnHelpZahlenfolge, _o_global.sto.ttp21150013);
            lblFont.Text = _o_global.sto.dia21150036;
            lblSize.Text = _o_global.sto.dia21150052;
            tosbtnSucheErsetzen.ToolTipText = _o_global.sto.ttpSearch;
            gboZuordnung.Text = _o_global.sto.dia21150042;
            label46.Text = _o_global.sto.dia21150043;
            label45.Text = _o_global.sto.format0013;

            this.cboGruppenauswahl.Text = standardGroup;

            rtbTTFont.SelectionFont = new Font(_o_global.ow.f[0], 6);
            // The edit state is captured here so that FormClosing can tell whether it changed.
            buttonStatusProjectEdit = cbxProjektEditieren.Checked.ToString();

            if (_o_global.ow.anleitungID == "5S01")
            {
                switch (_o_global.ow.encodingTyp)
                {
                    case 0:
                        rtbTTFont.Text = "%2";
                        break;
                    case 1:
                        rtbTTFont.Text = "<2";
                        break;
                    default:
                        _o_global.ow.resStr = _o_textEncoding.getTextEncoding(4, _o_global.ow.encodingTyp, ref _o_global.ow.currEncoding);
                        rtbTTFont.Text = _o_global.ow.resStr;
                        break;
                }
            }

            if (_o_global.ow.anleitungID == "5S02")
            {
                rtbTTFont.Text = "%2;<2";
            }
        }

        /// <summary>
        /// focus
        /// </summary>
        private void frmGravurtext_Activated(object sender, EventArgs e)
        {
            // Focus is set only on the first activation, so switching windows does not steal the
            // cursor again.
            if (start == false)
            {
                txtPosition1.Focus();
                start = true;
            }
        }

        /// <summary>
        /// save settings
        /// </summary>
        private void frmGravurtext_FormClosing(object sender, FormClosingEventArgs e)
        {

            // bial set to true skips the save once, and it is reset here so that the next close
            // saves again.
            if (bial == false)
            {

                // Parse throws FormatException on a non-numeric step width, which aborts the whole
                // save in this handler.
                if (int.Parse(this.tbxSchrittweite.Text) != 1)
                    this.abstand = int.Parse(this.tbxSchrittweite.Text);
                // The literal 5 / 3 is integer division and yields 1, so a zero height becomes 1.0
                // here.
                if (this.DXFHoehe == 0)
                    this.DXFHoehe = 5 / 3;
                this.DXFBreite = this.DXFHoehe * 0.666666;
                if (this.rbtnErsatz.Checked == true)
                    this.lastUsedNum = this.tbxtSonderzahl.Text;
                else
                    this.lastUsedNum = this.tbxFolgezahl.Text;

                if (cbxZahlenfolgeAktiv.Checked == true)
                {
                    // Reference point and sequence settings are stored only when the dialog closes
                    // with OK.
                    switch (DialogResult)
                    {
                        case DialogResult.OK:
                            if (this.rbtnBezugspunkt1.Checked == true)
                            { this._pole = 1; }
                            else if (this.rbtnBezugspunkt2.Checked == true)
                            { this._pole = 2; }
                            else if (this.rbtnBezugspunkt3.Checked == true)
                            { this._pole = 3; }
                            else if (this.rbtnBezugspunkt4.Checked == true)
                            { this._pole = 4; }

                            // In edit mode the step width and counter value are taken over as
                            // limits, and the factor is reset to 1 so that it does not by itself
                            // count as a change.
                            if (this.cbxProjektEditieren.Checked == true)
                            {
                                this.rbtnFortfuehren.Checked = true;
                                this.lastUsedNum = this.tbxtSonderzahl.Text;
                                this._7s7_faktor = 1;
                                this.begrenzungab = int.Parse(this.tbxZaehlerstand.Text);
                                this.abstand_wert = int.Parse(this.tbxSchrittweite.Text);
                            }

                            // An empty replacement number falls back to the follow-on number, and
                            // "*" (set when the option is "F") means the counter restarts from the
                            // start value.
                            if (this.lastUsedNum == "")
                                this.lastUsedNum = this.tbxFolgezahl.Text;
                            if (this.lastUsedNum == "*")
                                this.begrenzungab = int.Parse(this.tbxStartzahl.Text);

                            if (this.rbtnErsatz.Checked == true)
                            {
                                _o_ini.SetzeIniWert("E", Konstanten.c_IniZahlenfolgeOption);
                                this.buttonStatusSeqReplace = "E";
                            }
                            else
                            {
                                _o_ini.SetzeIniWert("F", Konstanten.c_IniZahlenfolgeOption);
                                this.buttonStatusSeqReplace = "F";
                            }

                            // Bezugspunkt 
                            this.buttonStatusSeqContinue = this._pole.ToString();
                            _o_ini.SetzeIniWert(this.buttonStatusSeqContinue, Konstanten.c_IniZahlenfolgePosition);

                            // irgendetwas an Sim mit den Zahlenfolge geändert?
                            if (this.replaceWithNumber != this.tbxtSonderzahl.Text ||
                                 this.lastUsedNum != this.tbxFolgezahl.Text ||
                                 this.plHelp != int.Parse(this.tbxFolgezahl.Text) ||
                                 this.buttonStatusProjectEdit != this.cbxProjektEditieren.Checked.ToString() ||
                                 this.begrenzungab != int.Parse(this.tbxZaehlerstand.Text) ||
                                 this.abstand_wert != int.Parse(this.tbxSchrittweite.Text) ||
                                 this._7s7_faktor != 1)

                            {
                                // The sequence file name uses the project count plus one, so the
                                // next project slot is targeted, for example count 3 gives
                                // "seqFront4".
                                fileNameDXF = _o_global.ow.projektPfad + @"\dxf\seqFront" + (_o_global.sto.projektCnt + 1);
                                _o_ini.SetzeIniWert((1).ToString(), Konstanten.c_IniSgZahlenfolge);
                                _o_ini.SetzeIniWert(@"\dxf\seqFront" + (_o_global.sto.projektCnt + 1), Konstanten.c_IniZahlenfolgeAktuell);
                                // PreloadProjectNumbers must be set before the PageLoad command
                                // runs, so that the page load picks up the new numbers.
                                GlobalLock.PreloadProjectNumbers = true;
                                _o_global.ow.StaticExecute(Konstanten.c_PageLoad);

                                if (_o_global.ow.anleitungID == "5S01" || _o_global.ow.anleitungID == "5S02")
                                {
                                    // Both key suffixes "s" and "p" are joined with ";", giving
                                    // the same two-part form that Load writes into the text for
                                    // "5S02".
                                    this.replaceWithNumber = _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS + "s") + ";" + _o_ini.WertLesen(Konstanten.c_IniZahlenfolgeFFS + "p");
                                    _o_global.ow.planBearbeitung = true;
                                    _o_global.ow.displayText = _o_ini.WertLesen(Konstanten.c_IniScreenZ1Z1) + _o_global.ow.ZE + _o_ini.WertLesen(Konstanten.c_IniScreenZ2Z2) + _o_global.ow.ZE + this.replaceWithNumber + _o_global.ow.ZE + _o_ini.WertLesen(Konstanten.c_IniScreenZ2Z4);

                                    _o_global.ow.StaticExecute("Screen_Create", _o_global.ow.displayText);
                                    _o_ini.SetzeIniWert(0, Konstanten.c_IniSgMESS);
                                }

                            }
                            break;

                        // On Cancel or any other result the option and position keep the values
                        // they had, and nothing else in the sequence is written.
                        default:
                            _o_ini.SetzeIniWert(this.buttonStatusSeqReplace, Konstanten.c_IniZahlenfolgeOption);
                            _o_ini.SetzeIniWert(this.buttonStatusSeqContinue, Konstanten.c_IniZahlenfolgePosition);
                            break;

                    }
                }

                else
                {
                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktiv);

                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktivAusgabe);
                    _o_ini.SetzeIniWert("False", Konstanten.c_IniZahlenfolgeAktiv + "1");
                    _o_ini.SetzeIniWert(@"\dxf\seqFront" + (_o_global.sto.projektCnt + 1), Konstanten.c_IniZahlenfolgeAktuell);
                    _o_ini.SetzeIniWert(Konstanten.c_BlankString, Konstanten.c_IniZahlenfolgeAktuell + "Ende");
                    _o_ini.SetzeIniWert(Konstanten.c_BlankString, Konstanten.c_IniZahlenfolgeAktuell + "18");

                    if (_o_global.ow.anleitungID == "5S01" || _o_global.ow.anleitungID == "5S02")
                        _o_ini.SetzeIniWert(Konstanten.c_IniZahlenfolgeFFS + "p", Konstanten.c_IniSgAlteZahlen);

                }

                // Each coordinate box falls back to "0,0" when it is blank or still shows its
                // placeholder; otherwise it is normalised and split at the comma.
                if (this.txtPosition1.Text == Konstanten.c_BlankString || this.txtPosition1.Text == "X : Y")
                {
                    this.txtPosition1.Text = "0" + "," + "0";
                    _o_ini.SetzeIniWert(this.txtPosition1.Text, Konstanten.c_IniSgPos1X, Konstanten.c_IniSgPos1Y);
                }
                else
                {
                    this.txtPosition1.Text = _o_cad.KommaPunkt(this.txtPosition1.Text);
                    // With measurement format "1" the value is rounded to 6 decimals before it is
                    // stored.
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                        this.txtPosition1.Text =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtPosition1.Text.Replace(",", ".")), 6)
                                .ToString();
                    // Split(',')[1] throws IndexOutOfRangeException when the text holds no comma
                    // after KommaPunkt.
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgPos1X, this.txtPosition1.Text.Split(',')[0]);
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgPos1Y, this.txtPosition1.Text.Split(',')[1]);
                    // With side "1" position 2 mirrors position 1.
                    if (_o_ini.WertLesen(Konstanten.c_IniSeite) == "1")
                    {
                        _o_ini.SetzeIniWert(Konstanten.c_IniSgPos2X, this.txtPosition1.Text.Split(',')[0]);
                        _o_ini.SetzeIniWert(Konstanten.c_IniSgPos2Y, this.txtPosition1.Text.Split(',')[1]);
                    }
                }
                _o_ini.SetzeIniWert(this.txtPosition1.Text, Konstanten.c_DIKText + "X", Konstanten.c_DIKText + "Y");

                if (this.txtPosition2.Text == Konstanten.c_BlankString || this.txtPosition2.Text == "X : Y")
                {
                    this.txtPosition2.Text = "0" + "," + "0";
                    _o_ini.SetzeIniWert(this.txtPosition2.Text, Konstanten.c_IniSgPos2X, Konstanten.c_IniSgPos2Y);
                }
                else
                {
                    this.txtPosition2.Text = _o_cad.KommaPunkt(this.txtPosition2.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                        this.txtPosition2.Text =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtPosition2.Text.Replace(",", ".")), 6)
                                .ToString();
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgPos2X, this.txtPosition2.Text.Split(',')[0]);
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgPos2Y, this.txtPosition2.Text.Split(',')[1]);
                }
                if (this.txtLaengeBreite.Text == Konstanten.c_BlankString || this.txtLaengeBreite.Text == "A : B")
                {
                    this.txtLaengeBreite.Text = "0.2,0.2";
                    _o_ini.SetzeIniWert(this.txtLaengeBreite.Text, Konstanten.c_IniSgTextHoehe,
                        Konstanten.c_IniSgTextBreite);
                }
                else
                {
                    this.txtLaengeBreite.Text = _o_cad.KommaPunkt(this.txtLaengeBreite.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                    {
                        double w1 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtLaengeBreite.Text.Split(',')[0].Replace(",", ".")),
                                6);
                        double w2 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtLaengeBreite.Text.Split(',')[1].Replace(",", ".")),
                                6);

                        this.txtLaengeBreite.Text = w1 + "," + w2;

                    }
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgTextHoehe, this.txtLaengeBreite.Text.Split(',')[0]);
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgTextBreite, this.txtLaengeBreite.Text.Split(',')[1]);
                }
                if (this.txtMittelpunkt.Text == Konstanten.c_BlankString || this.txtMittelpunkt.Text == "X : Y")
                {
                    this.txtMittelpunkt.Text = "0,0";
                    _o_ini.SetzeIniWert(this.txtMittelpunkt.Text, Konstanten.c_IniSgMittelX, Konstanten.c_IniSgMittelY);
                }
                else
                {
                    this.txtMittelpunkt.Text = _o_cad.KommaPunkt(this.txtMittelpunkt.Text);
                    if (_o_ini.WertLesen(Konstanten.c_IniMessFormat) == "1")
                    {
                        double m1 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtMittelpunkt.Text.Split(',')[0].Replace(",", ".")),
                                6);
                        double m2 =
                            _o_cad.round(_o_cad.ParseToDouble(this.txtMittelpunkt.Text.Split(',')[1].Replace(",", ".")),
                                6);

                        this.txtMittelpunkt.Text = m1 + "," + m2;
                    }
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgMittelX, this.txtMittelpunkt.Text.Split(',')[0]);
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgMittelY, this.txtMittelpunkt.Text.Split(',')[1]);

                }

                if (this.txtWinkel.Text == Konstanten.c_BlankString || this.txtWinkel.Text == "Winkel")
                {
                    this.txtWinkel.Text = "0";
                    _o_ini.SetzeIniWert(this.txtWinkel.Text, Konstanten.c_IniSgWin);
                }
                else
                {
                    this.txtWinkel.Text = _o_cad.KommaPunkt(this.txtWinkel.Text);
                    _o_ini.SetzeIniWert(Konstanten.c_IniSgWin, this.txtWinkel.Text);
                }

                // These combined keys are the ones gravurtextvar reads back when the dialog opens
                // again.
                _o_ini.SetzeIniWert(
                    this.txtLaengeBreite.Text,
                    Konstanten.c_DIKText);
                _o_ini.SetzeIniWert(
                    this.txtWinkel.Text,
                    Konstanten.c_IniWinkelGravurText);
                _o_ini.SetzeIniWert(
                    this.txtMittelpunkt.Text,
                    Konstanten.c_IniMittelGravurText);
                _o_ini.SetzeIniWert(
                    this.txtPosition1.Text,
                    Konstanten.c_IniSgText1, Konstanten.c_IniTextPos1X,
                    Konstanten.c_IniTextPos1Y, Konstanten.c_IniTextPos1Z);
                _o_ini.SetzeIniWert(
                    this.txtPosition2.Text,
                    Konstanten.c_IniSgText2, Konstanten.c_IniTextPos2X,
                    Konstanten.c_IniTextPos2Y, Konstanten.c_IniTextPos2Z);
                _o_ini.SetzeIniWert(
                    this.rtbTTFont.Text.Trim(),
                    Konstanten.c_DIKKommando);


                // SaveKommando must run after the command text has been written to the ini file
                // above.
                SaveKommando();

                if (this.txtZeichnungsteilName.Text != getVarName())
                    _o_ini.SetzeIniWert(txtZeichnungsteilName.Text, Konstanten.c_IniVBAZeichnungsteil + _o_cad.letzterEditWert + "Name");
                if (_o_ini.WertLesen(Konstanten.c_IniVBAZeichnungsteil + _o_cad.letzterEditWert + "Gruppe") != cboGruppenauswahl.Text)
                    _o_ini.SetzeIniWert(cboGruppenauswahl.Text, Konstanten.c_IniVBAZeichnungsteil + _o_cad.letzterEditWert + "Gruppe");
            }
            else
                bial = false;

        }

        /// <summary>
        /// save string
        /// </summary>
        private void SaveKommando()
        {

            // An empty text is replaced by "TEXT" so that the command thread always receives at
            // least one entry.
            if (rtbTTFont.Text.Trim().Length == 0)
            {
                rtbTTFont.SelectAll();
                rtbTTFont.SelectedText = "TEXT";
            }

            Thread SaveKommand1 = new Thread(_o_global.ow.setDIKCommand);
            SaveKommand1.Priority = ThreadPriority.Highest;
            SaveKommand1.Name = "setDIKCommand";
            // The thread inherits the UI culture so that number formatting inside setDIKCommand
            // matches the dialog.
            SaveKommand1.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            if (rtbTTFont.Text.Trim() != Konstanten.c_BlankString)
            {
                // Text is split on ';' into separate commands, for example "%2;<2" gives two
                // entries.
                SaveKommand1.Start(rtbTTFont.Text.Split(';'));
                // This busy-waits until the command thread ends, so fillReplaceList only sees the
                // finished command list; the UI thread is blocked meanwhile.
                while (SaveKommand1.IsAlive) { }
                _o_global.ow.StaticExecute("fillReplaceList"); // replace list update
            }

        }

        #endregion
    }
}
