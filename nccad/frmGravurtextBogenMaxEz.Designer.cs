namespace nccad
{
    partial class frmGravurtextBogenMaxEz
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGravurtextBogenMaxEz));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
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
            this.lblUnitPos1 = new System.Windows.Forms.Label();
            this.txtPosition1 = new System.Windows.Forms.TextBox();
            this.lblPos1 = new System.Windows.Forms.Label();
            this.lblUnitMittelpunkt = new System.Windows.Forms.Label();
            this.txtMittelpunkt = new System.Windows.Forms.TextBox();
            this.lblMittelpunkt = new System.Windows.Forms.Label();
            this.txtPosition2 = new System.Windows.Forms.TextBox();
            this.lblPos2 = new System.Windows.Forms.Label();
            this.lblUnitPos2 = new System.Windows.Forms.Label();
            this.picHilfe = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbxText = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tosbtnAusschneiden = new System.Windows.Forms.ToolStripButton();
            this.tosbtnKopieren = new System.Windows.Forms.ToolStripButton();
            this.tosbtnEinfuegen = new System.Windows.Forms.ToolStripButton();
            this.tosbtnRueckgaengig = new System.Windows.Forms.ToolStripButton();
            this.tosbtnLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnLinksbuendig = new System.Windows.Forms.ToolStripButton();
            this.tosbtnZentrieren = new System.Windows.Forms.ToolStripButton();
            this.tosbtnRechtsbuendig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnKopfbuendig = new System.Windows.Forms.ToolStripButton();
            this.tosbtnVertZentrieren = new System.Windows.Forms.ToolStripButton();
            this.tosbtnFussbuendig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tosbtnUhrzeigen = new System.Windows.Forms.ToolStripButton();
            this.tosbtnGegenuhrzeigen = new System.Windows.Forms.ToolStripButton();
            this.txtTextneigung = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rtbMaxEz = new System.Windows.Forms.RichTextBox();
            this.txtLaufweite = new System.Windows.Forms.TextBox();
            this.lblLaufweite = new System.Windows.Forms.Label();
            this.lblTextneigung = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbSchrifthoehe = new System.Windows.Forms.ComboBox();
            this.cmbSchriftart = new System.Windows.Forms.ComboBox();
            this.gboZuordnung = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cboGruppenauswahl = new System.Windows.Forms.ComboBox();
            this.txtZeichnungsteilName = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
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
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "Abbruch 16x16.bmp");
            this.imageList.Images.SetKeyName(1, "OK.bmp");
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
            this.Splitter.Size = new System.Drawing.Size(557, 462);
            this.Splitter.SplitterDistance = 440;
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
            this.gbxZaehler.Location = new System.Drawing.Point(2, 322);
            this.gbxZaehler.Name = "gbxZaehler";
            this.gbxZaehler.Size = new System.Drawing.Size(551, 118);
            this.gbxZaehler.TabIndex = 246;
            this.gbxZaehler.TabStop = false;
            this.gbxZaehler.Text = "Zahlenfolge - Projekt";
            // 
            // tbxLetzteNumSim
            // 
            this.tbxLetzteNumSim.BackColor = System.Drawing.SystemColors.Control;
            this.tbxLetzteNumSim.Enabled = false;
            this.tbxLetzteNumSim.Location = new System.Drawing.Point(6, 69);
            this.tbxLetzteNumSim.Name = "tbxLetzteNumSim";
            this.tbxLetzteNumSim.Size = new System.Drawing.Size(21, 20);
            this.tbxLetzteNumSim.TabIndex = 273;
            this.tbxLetzteNumSim.Visible = false;
            // 
            // tbxFolgeNumSim
            // 
            this.tbxFolgeNumSim.BackColor = System.Drawing.SystemColors.Control;
            this.tbxFolgeNumSim.Enabled = false;
            this.tbxFolgeNumSim.Location = new System.Drawing.Point(7, 44);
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
            this.gbxProjekt.Location = new System.Drawing.Point(34, 31);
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
            this.gbxFortfuehren.Location = new System.Drawing.Point(293, 31);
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
            this.btnHelpZahlenfolge.Location = new System.Drawing.Point(524, 10);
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
            this.cbxZahlenfolgeAktiv.MouseLeave += new System.EventHandler(this.cbxZahlenfolgeAktiv_MouseLeave);
            this.cbxZahlenfolgeAktiv.CheckedChanged += new System.EventHandler(this.cbxZahlenfolgeAktiv_CheckedChanged);
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.lblUnitPos1);
            this.gbxEinstellungen.Controls.Add(this.txtPosition1);
            this.gbxEinstellungen.Controls.Add(this.lblPos1);
            this.gbxEinstellungen.Controls.Add(this.lblUnitMittelpunkt);
            this.gbxEinstellungen.Controls.Add(this.txtMittelpunkt);
            this.gbxEinstellungen.Controls.Add(this.lblMittelpunkt);
            this.gbxEinstellungen.Controls.Add(this.txtPosition2);
            this.gbxEinstellungen.Controls.Add(this.lblPos2);
            this.gbxEinstellungen.Controls.Add(this.lblUnitPos2);
            this.gbxEinstellungen.Controls.Add(this.picHilfe);
            this.gbxEinstellungen.Controls.Add(this.pictureBox1);
            this.gbxEinstellungen.Location = new System.Drawing.Point(4, 85);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(203, 235);
            this.gbxEinstellungen.TabIndex = 244;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Zeichnungsdaten";
            // 
            // lblUnitPos1
            // 
            this.lblUnitPos1.AutoSize = true;
            this.lblUnitPos1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitPos1.Location = new System.Drawing.Point(127, 155);
            this.lblUnitPos1.Name = "lblUnitPos1";
            this.lblUnitPos1.Size = new System.Drawing.Size(51, 13);
            this.lblUnitPos1.TabIndex = 255;
            this.lblUnitPos1.Text = "[mm, mm]";
            // 
            // txtPosition1
            // 
            this.txtPosition1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtPosition1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPosition1.Location = new System.Drawing.Point(31, 155);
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
            this.lblPos1.Location = new System.Drawing.Point(6, 155);
            this.lblPos1.Name = "lblPos1";
            this.lblPos1.Size = new System.Drawing.Size(19, 13);
            this.lblPos1.TabIndex = 253;
            this.lblPos1.Text = "P1";
            // 
            // lblUnitMittelpunkt
            // 
            this.lblUnitMittelpunkt.AutoSize = true;
            this.lblUnitMittelpunkt.Location = new System.Drawing.Point(127, 208);
            this.lblUnitMittelpunkt.Name = "lblUnitMittelpunkt";
            this.lblUnitMittelpunkt.Size = new System.Drawing.Size(51, 13);
            this.lblUnitMittelpunkt.TabIndex = 249;
            this.lblUnitMittelpunkt.Text = "[mm, mm]";
            // 
            // txtMittelpunkt
            // 
            this.txtMittelpunkt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtMittelpunkt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMittelpunkt.Location = new System.Drawing.Point(31, 208);
            this.txtMittelpunkt.Name = "txtMittelpunkt";
            this.txtMittelpunkt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMittelpunkt.Size = new System.Drawing.Size(90, 13);
            this.txtMittelpunkt.TabIndex = 4;
            this.txtMittelpunkt.Text = "0";
            this.txtMittelpunkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMittelpunkt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMittelpunkt_KeyDown);
            this.txtMittelpunkt.Leave += new System.EventHandler(this.txtMittelpunkt_Leave);
            // 
            // lblMittelpunkt
            // 
            this.lblMittelpunkt.AutoSize = true;
            this.lblMittelpunkt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMittelpunkt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMittelpunkt.Location = new System.Drawing.Point(6, 208);
            this.lblMittelpunkt.Name = "lblMittelpunkt";
            this.lblMittelpunkt.Size = new System.Drawing.Size(15, 13);
            this.lblMittelpunkt.TabIndex = 247;
            this.lblMittelpunkt.Text = "M";
            // 
            // txtPosition2
            // 
            this.txtPosition2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtPosition2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPosition2.Location = new System.Drawing.Point(31, 183);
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
            this.lblPos2.Location = new System.Drawing.Point(6, 183);
            this.lblPos2.Name = "lblPos2";
            this.lblPos2.Size = new System.Drawing.Size(19, 13);
            this.lblPos2.TabIndex = 244;
            this.lblPos2.Text = "P2";
            // 
            // lblUnitPos2
            // 
            this.lblUnitPos2.AutoSize = true;
            this.lblUnitPos2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitPos2.Location = new System.Drawing.Point(127, 183);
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
            this.picHilfe.Location = new System.Drawing.Point(6, 24);
            this.picHilfe.Name = "picHilfe";
            this.picHilfe.Size = new System.Drawing.Size(190, 100);
            this.picHilfe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
            this.pictureBox1.Location = new System.Drawing.Point(5, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(192, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 243;
            this.pictureBox1.TabStop = false;
            // 
            // gbxText
            // 
            this.gbxText.Controls.Add(this.toolStrip1);
            this.gbxText.Controls.Add(this.txtTextneigung);
            this.gbxText.Controls.Add(this.label1);
            this.gbxText.Controls.Add(this.rtbMaxEz);
            this.gbxText.Controls.Add(this.txtLaufweite);
            this.gbxText.Controls.Add(this.lblLaufweite);
            this.gbxText.Controls.Add(this.lblTextneigung);
            this.gbxText.Controls.Add(this.lblUnit);
            this.gbxText.Controls.Add(this.cmbSchrifthoehe);
            this.gbxText.Controls.Add(this.cmbSchriftart);
            this.gbxText.Location = new System.Drawing.Point(213, 3);
            this.gbxText.Name = "gbxText";
            this.gbxText.Size = new System.Drawing.Size(340, 318);
            this.gbxText.TabIndex = 243;
            this.gbxText.TabStop = false;
            this.gbxText.Text = "Text";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tosbtnAusschneiden,
            this.tosbtnKopieren,
            this.tosbtnEinfuegen,
            this.tosbtnRueckgaengig,
            this.tosbtnLoeschen,
            this.toolStripSeparator4,
            this.tosbtnLinksbuendig,
            this.tosbtnZentrieren,
            this.tosbtnRechtsbuendig,
            this.toolStripSeparator1,
            this.tosbtnKopfbuendig,
            this.tosbtnVertZentrieren,
            this.tosbtnFussbuendig,
            this.toolStripSeparator,
            this.tosbtnUhrzeigen,
            this.tosbtnGegenuhrzeigen});
            this.toolStrip1.Location = new System.Drawing.Point(5, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(329, 25);
            this.toolStrip1.TabIndex = 250;
            this.toolStrip1.Text = "toolStrip1";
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
            this.tosbtnAusschneiden.Text = "toolStripButton1";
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
            this.tosbtnKopieren.Text = "toolStripButton2";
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
            this.tosbtnEinfuegen.Text = "toolStripButton3";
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
            this.tosbtnRueckgaengig.Text = "toolStripButton2";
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
            this.tosbtnLoeschen.Text = "toolStripButton5";
            this.tosbtnLoeschen.ToolTipText = "Löschen";
            this.tosbtnLoeschen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnLoeschen_MouseDown);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tosbtnLinksbuendig
            // 
            this.tosbtnLinksbuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnLinksbuendig.Image = ((System.Drawing.Image)(resources.GetObject("tosbtnLinksbuendig.Image")));
            this.tosbtnLinksbuendig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tosbtnLinksbuendig.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tosbtnLinksbuendig.Name = "tosbtnLinksbuendig";
            this.tosbtnLinksbuendig.Size = new System.Drawing.Size(23, 22);
            this.tosbtnLinksbuendig.Text = "toolStripButton12";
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
            this.tosbtnZentrieren.Text = "toolStripButton6";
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
            this.tosbtnRechtsbuendig.Text = "toolStripButton7";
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
            this.tosbtnKopfbuendig.Text = "toolStripButton9";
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
            this.tosbtnVertZentrieren.Text = "toolStripButton10";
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
            this.tosbtnFussbuendig.Text = "toolStripButton11";
            this.tosbtnFussbuendig.ToolTipText = "Fußbündig";
            this.tosbtnFussbuendig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnFussbuendig_MouseDown);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // tosbtnUhrzeigen
            // 
            this.tosbtnUhrzeigen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tosbtnUhrzeigen.BackgroundImage")));
            this.tosbtnUhrzeigen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tosbtnUhrzeigen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnUhrzeigen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tosbtnUhrzeigen.Name = "tosbtnUhrzeigen";
            this.tosbtnUhrzeigen.Size = new System.Drawing.Size(23, 22);
            this.tosbtnUhrzeigen.Text = "U";
            this.tosbtnUhrzeigen.ToolTipText = "Uhrzeigersinn";
            this.tosbtnUhrzeigen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnUhrzeigen_MouseDown);
            // 
            // tosbtnGegenuhrzeigen
            // 
            this.tosbtnGegenuhrzeigen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tosbtnGegenuhrzeigen.BackgroundImage")));
            this.tosbtnGegenuhrzeigen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tosbtnGegenuhrzeigen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tosbtnGegenuhrzeigen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tosbtnGegenuhrzeigen.Name = "tosbtnGegenuhrzeigen";
            this.tosbtnGegenuhrzeigen.Size = new System.Drawing.Size(23, 22);
            this.tosbtnGegenuhrzeigen.Text = "G";
            this.tosbtnGegenuhrzeigen.ToolTipText = "Gegenuhrzeigersinn";
            this.tosbtnGegenuhrzeigen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tosbtnGegenuhrzeigen_MouseDown);
            // 
            // txtTextneigung
            // 
            this.txtTextneigung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtTextneigung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTextneigung.Location = new System.Drawing.Point(267, 81);
            this.txtTextneigung.Name = "txtTextneigung";
            this.txtTextneigung.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTextneigung.Size = new System.Drawing.Size(35, 13);
            this.txtTextneigung.TabIndex = 9;
            this.txtTextneigung.Text = "0.00";
            this.txtTextneigung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTextneigung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTextneigung_KeyDown);
            this.txtTextneigung.Leave += new System.EventHandler(this.txtTextneigung_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(304, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 242;
            this.label1.Text = "[°]";
            // 
            // rtbMaxEz
            // 
            this.rtbMaxEz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbMaxEz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.rtbMaxEz.Location = new System.Drawing.Point(5, 110);
            this.rtbMaxEz.Multiline = false;
            this.rtbMaxEz.Name = "rtbMaxEz";
            this.rtbMaxEz.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.rtbMaxEz.Size = new System.Drawing.Size(328, 202);
            this.rtbMaxEz.TabIndex = 10;
            this.rtbMaxEz.Text = "TEXT";
            this.rtbMaxEz.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rtbMaxEz_MouseUp);
            this.rtbMaxEz.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbMaxEz_KeyUp);
            this.rtbMaxEz.TextChanged += new System.EventHandler(this.rtbMaxEz_TextChanged);
            // 
            // txtLaufweite
            // 
            this.txtLaufweite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.txtLaufweite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLaufweite.Location = new System.Drawing.Point(104, 81);
            this.txtLaufweite.Name = "txtLaufweite";
            this.txtLaufweite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLaufweite.Size = new System.Drawing.Size(35, 13);
            this.txtLaufweite.TabIndex = 7;
            this.txtLaufweite.Text = "20";
            this.txtLaufweite.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLaufweite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLaufweite_KeyDown);
            this.txtLaufweite.Leave += new System.EventHandler(this.txtLaufweite_Leave);
            // 
            // lblLaufweite
            // 
            this.lblLaufweite.AutoSize = true;
            this.lblLaufweite.Location = new System.Drawing.Point(5, 81);
            this.lblLaufweite.Name = "lblLaufweite";
            this.lblLaufweite.Size = new System.Drawing.Size(92, 13);
            this.lblLaufweite.TabIndex = 4;
            this.lblLaufweite.Text = "Laufweite (1 - 63):";
            // 
            // lblTextneigung
            // 
            this.lblTextneigung.AutoSize = true;
            this.lblTextneigung.Location = new System.Drawing.Point(150, 81);
            this.lblTextneigung.Name = "lblTextneigung";
            this.lblTextneigung.Size = new System.Drawing.Size(114, 13);
            this.lblTextneigung.TabIndex = 3;
            this.lblTextneigung.Text = "Textneigung (-45 - 45):";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(169, 51);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(35, 13);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "Punkt";
            // 
            // cmbSchrifthoehe
            // 
            this.cmbSchrifthoehe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cmbSchrifthoehe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSchrifthoehe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSchrifthoehe.FormattingEnabled = true;
            this.cmbSchrifthoehe.ItemHeight = 13;
            this.cmbSchrifthoehe.Location = new System.Drawing.Point(104, 44);
            this.cmbSchrifthoehe.Name = "cmbSchrifthoehe";
            this.cmbSchrifthoehe.Size = new System.Drawing.Size(60, 21);
            this.cmbSchrifthoehe.TabIndex = 6;
            this.cmbSchrifthoehe.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.cmbSchrifthoehe.Leave += new System.EventHandler(this.comboBox2_Leave);
            // 
            // cmbSchriftart
            // 
            this.cmbSchriftart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cmbSchriftart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchriftart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSchriftart.FormattingEnabled = true;
            this.cmbSchriftart.IntegralHeight = false;
            this.cmbSchriftart.Location = new System.Drawing.Point(7, 44);
            this.cmbSchriftart.Name = "cmbSchriftart";
            this.cmbSchriftart.Size = new System.Drawing.Size(91, 21);
            this.cmbSchriftart.TabIndex = 5;
            this.cmbSchriftart.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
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
            this.label45.Location = new System.Drawing.Point(3, 36);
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
            this.cboGruppenauswahl.Location = new System.Drawing.Point(48, 32);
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
            this.txtZeichnungsteilName.Location = new System.Drawing.Point(43, 14);
            this.txtZeichnungsteilName.Name = "txtZeichnungsteilName";
            this.txtZeichnungsteilName.Size = new System.Drawing.Size(155, 13);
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
            // frmGravurtextBogenMaxEz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(557, 462);
            this.Controls.Add(this.Splitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(600, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGravurtextBogenMaxEz";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dialogfeld: Neu Zeichnen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmGravurtextBogenMaxEz_Load);
            this.Activated += new System.EventHandler(this.frmGravurtextBogenMaxEz_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGravurtextBogenMaxEz_FormClosing);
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

        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.SplitContainer Splitter;
        private System.Windows.Forms.GroupBox gbxText;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.RichTextBox rtbMaxEz;
        private System.Windows.Forms.Label lblLaufweite;
        private System.Windows.Forms.Label lblTextneigung;
        private System.Windows.Forms.GroupBox gboZuordnung;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cboGruppenauswahl;
        private System.Windows.Forms.Label label46;
        public System.Windows.Forms.TextBox txtTextneigung;
        public System.Windows.Forms.TextBox txtLaufweite;
        public System.Windows.Forms.ComboBox cmbSchrifthoehe;
        public System.Windows.Forms.ComboBox cmbSchriftart;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tosbtnAusschneiden;
        private System.Windows.Forms.ToolStripButton tosbtnKopieren;
        private System.Windows.Forms.ToolStripButton tosbtnEinfuegen;
        private System.Windows.Forms.ToolStripButton tosbtnRueckgaengig;
        private System.Windows.Forms.ToolStripButton tosbtnLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tosbtnLinksbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnRechtsbuendig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tosbtnKopfbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnVertZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnFussbuendig;
        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Label lblUnitPos1;
        public System.Windows.Forms.TextBox txtPosition1;
        private System.Windows.Forms.Label lblPos1;
        private System.Windows.Forms.Label lblUnitMittelpunkt;
        public System.Windows.Forms.TextBox txtMittelpunkt;
        private System.Windows.Forms.Label lblMittelpunkt;
        public System.Windows.Forms.TextBox txtPosition2;
        private System.Windows.Forms.Label lblPos2;
        private System.Windows.Forms.Label lblUnitPos2;
        private System.Windows.Forms.PictureBox picHilfe;
        private System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.TextBox txtZeichnungsteilName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton tosbtnUhrzeigen;
        private System.Windows.Forms.ToolStripButton tosbtnGegenuhrzeigen;
        private System.Windows.Forms.GroupBox gbxZaehler;
        private System.Windows.Forms.TextBox tbxLetzteNumSim;
        private System.Windows.Forms.TextBox tbxFolgeNumSim;
        public System.Windows.Forms.GroupBox gbxProjekt;
        private System.Windows.Forms.Label lblStartzahl;
        public System.Windows.Forms.TextBox tbxSchrittweite;
        public System.Windows.Forms.CheckBox cbxProjektEditieren;
        public System.Windows.Forms.TextBox tbxStartzahl;
        private System.Windows.Forms.Label lblSchrittweite;
        private System.Windows.Forms.Label lblZaehlerstand;
        public System.Windows.Forms.TextBox tbxZaehlerstand;
        public System.Windows.Forms.GroupBox gbxFortfuehren;
        public System.Windows.Forms.TextBox tbxLetztGraviert;
        private System.Windows.Forms.Label lblLetztGgraviert;
        private System.Windows.Forms.Label lblZahlSondergravur;
        private System.Windows.Forms.RadioButton rbtnErsatz;
        public System.Windows.Forms.TextBox tbxtSonderzahl;
        public System.Windows.Forms.TextBox tbxFolgezahl;
        public System.Windows.Forms.RadioButton rbtnFortfuehren;
        private System.Windows.Forms.Label lblFolgezahl;
        private System.Windows.Forms.Button btnHelpZahlenfolge;
        public System.Windows.Forms.CheckBox cbxZahlenfolgeAktiv;
    }
}
