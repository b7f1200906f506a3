namespace nccad
{
    partial class frmAbtastParamRechteck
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

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.btnAbtastdatei = new System.Windows.Forms.Button();
            this.lblAbtastdatei = new System.Windows.Forms.Label();
            this.tbxAbtastdatei = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxAufloesungY = new System.Windows.Forms.TextBox();
            this.tbxAbtastflaecheY = new System.Windows.Forms.TextBox();
            this.tbxStartY = new System.Windows.Forms.TextBox();
            this.tbxRueckzugRunterZ = new System.Windows.Forms.TextBox();
            this.tbxRueckzugRaufZ = new System.Windows.Forms.TextBox();
            this.tbxSicherheitZ = new System.Windows.Forms.TextBox();
            this.tbxAufloesungX = new System.Windows.Forms.TextBox();
            this.tbxAbtastflaecheX = new System.Windows.Forms.TextBox();
            this.tbxStartX = new System.Windows.Forms.TextBox();
            this.lblAufloesungY = new System.Windows.Forms.Label();
            this.lblAbtastflaecheY = new System.Windows.Forms.Label();
            this.lblStartpunktY = new System.Windows.Forms.Label();
            this.lblRueckzugRunterZ = new System.Windows.Forms.Label();
            this.lblRueckzugRaufZ = new System.Windows.Forms.Label();
            this.lblSicherheitZ = new System.Windows.Forms.Label();
            this.lblAufloesungX = new System.Windows.Forms.Label();
            this.lblAbtastflaecheX = new System.Windows.Forms.Label();
            this.lblStartpunktX = new System.Windows.Forms.Label();
            this.lblRueckzugRunter = new System.Windows.Forms.Label();
            this.lblRueckzugRauf = new System.Windows.Forms.Label();
            this.lblSicherheitsabstand = new System.Windows.Forms.Label();
            this.lblAufloesung = new System.Windows.Forms.Label();
            this.lblAbtastflaeche = new System.Windows.Forms.Label();
            this.lblStartpunkt = new System.Windows.Forms.Label();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnAction = new System.Windows.Forms.Button();
            this.ofdAbtastdatei = new System.Windows.Forms.OpenFileDialog();
            this.sfdAbtastdatei = new System.Windows.Forms.SaveFileDialog();
            this.gbxEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.btnAbtastdatei);
            this.gbxEinstellungen.Controls.Add(this.lblAbtastdatei);
            this.gbxEinstellungen.Controls.Add(this.tbxAbtastdatei);
            this.gbxEinstellungen.Controls.Add(this.label22);
            this.gbxEinstellungen.Controls.Add(this.label23);
            this.gbxEinstellungen.Controls.Add(this.label24);
            this.gbxEinstellungen.Controls.Add(this.label19);
            this.gbxEinstellungen.Controls.Add(this.label20);
            this.gbxEinstellungen.Controls.Add(this.label21);
            this.gbxEinstellungen.Controls.Add(this.label16);
            this.gbxEinstellungen.Controls.Add(this.label17);
            this.gbxEinstellungen.Controls.Add(this.label18);
            this.gbxEinstellungen.Controls.Add(this.tbxAufloesungY);
            this.gbxEinstellungen.Controls.Add(this.tbxAbtastflaecheY);
            this.gbxEinstellungen.Controls.Add(this.tbxStartY);
            this.gbxEinstellungen.Controls.Add(this.tbxRueckzugRunterZ);
            this.gbxEinstellungen.Controls.Add(this.tbxRueckzugRaufZ);
            this.gbxEinstellungen.Controls.Add(this.tbxSicherheitZ);
            this.gbxEinstellungen.Controls.Add(this.tbxAufloesungX);
            this.gbxEinstellungen.Controls.Add(this.tbxAbtastflaecheX);
            this.gbxEinstellungen.Controls.Add(this.tbxStartX);
            this.gbxEinstellungen.Controls.Add(this.lblAufloesungY);
            this.gbxEinstellungen.Controls.Add(this.lblAbtastflaecheY);
            this.gbxEinstellungen.Controls.Add(this.lblStartpunktY);
            this.gbxEinstellungen.Controls.Add(this.lblRueckzugRunterZ);
            this.gbxEinstellungen.Controls.Add(this.lblRueckzugRaufZ);
            this.gbxEinstellungen.Controls.Add(this.lblSicherheitZ);
            this.gbxEinstellungen.Controls.Add(this.lblAufloesungX);
            this.gbxEinstellungen.Controls.Add(this.lblAbtastflaecheX);
            this.gbxEinstellungen.Controls.Add(this.lblStartpunktX);
            this.gbxEinstellungen.Controls.Add(this.lblRueckzugRunter);
            this.gbxEinstellungen.Controls.Add(this.lblRueckzugRauf);
            this.gbxEinstellungen.Controls.Add(this.lblSicherheitsabstand);
            this.gbxEinstellungen.Controls.Add(this.lblAufloesung);
            this.gbxEinstellungen.Controls.Add(this.lblAbtastflaeche);
            this.gbxEinstellungen.Controls.Add(this.lblStartpunkt);
            this.gbxEinstellungen.Location = new System.Drawing.Point(10, 10);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(380, 337);
            this.gbxEinstellungen.TabIndex = 0;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Einstellungen";
            // 
            // btnAbtastdatei
            // 
            this.btnAbtastdatei.Location = new System.Drawing.Point(265, 254);
            this.btnAbtastdatei.Name = "btnAbtastdatei";
            this.btnAbtastdatei.Size = new System.Drawing.Size(100, 30);
            this.btnAbtastdatei.TabIndex = 35;
            this.btnAbtastdatei.Text = "Datei wählen ...";
            this.btnAbtastdatei.UseVisualStyleBackColor = true;
            this.btnAbtastdatei.Click += new System.EventHandler(this.btnAbtastdatei_Click);
            // 
            // lblAbtastdatei
            // 
            this.lblAbtastdatei.BackColor = System.Drawing.SystemColors.Control;
            this.lblAbtastdatei.Location = new System.Drawing.Point(9, 257);
            this.lblAbtastdatei.Name = "lblAbtastdatei";
            this.lblAbtastdatei.Size = new System.Drawing.Size(80, 25);
            this.lblAbtastdatei.TabIndex = 34;
            this.lblAbtastdatei.Text = "Abtastdatei:";
            this.lblAbtastdatei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAbtastdatei
            // 
            this.tbxAbtastdatei.Location = new System.Drawing.Point(9, 293);
            this.tbxAbtastdatei.Name = "tbxAbtastdatei";
            this.tbxAbtastdatei.Size = new System.Drawing.Size(356, 20);
            this.tbxAbtastdatei.TabIndex = 33;
            // 
            // label22
            // 
            this.label22.Enabled = false;
            this.label22.Location = new System.Drawing.Point(265, 210);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(30, 25);
            this.label22.TabIndex = 32;
            this.label22.Text = "[mm]";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Enabled = false;
            this.label23.Location = new System.Drawing.Point(265, 175);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 25);
            this.label23.TabIndex = 31;
            this.label23.Text = "[mm]";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(265, 140);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 25);
            this.label24.TabIndex = 30;
            this.label24.Text = "[mm]";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(195, 90);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 25);
            this.label19.TabIndex = 29;
            this.label19.Text = "[mm]";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(195, 55);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 25);
            this.label20.TabIndex = 28;
            this.label20.Text = "[mm]";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.SystemColors.Control;
            this.label21.Location = new System.Drawing.Point(195, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 25);
            this.label21.TabIndex = 27;
            this.label21.Text = "[mm]";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(335, 90);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 25);
            this.label16.TabIndex = 26;
            this.label16.Text = "[mm]";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(335, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 25);
            this.label17.TabIndex = 25;
            this.label17.Text = "[mm]";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(335, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 25);
            this.label18.TabIndex = 24;
            this.label18.Text = "[mm]";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxAufloesungY
            // 
            this.tbxAufloesungY.Location = new System.Drawing.Point(260, 92);
            this.tbxAufloesungY.MaxLength = 10;
            this.tbxAufloesungY.Name = "tbxAufloesungY";
            this.tbxAufloesungY.Size = new System.Drawing.Size(70, 20);
            this.tbxAufloesungY.TabIndex = 23;
            this.tbxAufloesungY.Text = "88888.88888";
            this.tbxAufloesungY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxAufloesungY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenAbsolut_KeyDown);
            this.tbxAufloesungY.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxAbtastflaecheY
            // 
            this.tbxAbtastflaecheY.Location = new System.Drawing.Point(260, 57);
            this.tbxAbtastflaecheY.MaxLength = 10;
            this.tbxAbtastflaecheY.Name = "tbxAbtastflaecheY";
            this.tbxAbtastflaecheY.Size = new System.Drawing.Size(70, 20);
            this.tbxAbtastflaecheY.TabIndex = 22;
            this.tbxAbtastflaecheY.Text = "88888.88888";
            this.tbxAbtastflaecheY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxAbtastflaecheY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenPositionen_KeyDown);
            this.tbxAbtastflaecheY.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxStartY
            // 
            this.tbxStartY.Location = new System.Drawing.Point(260, 22);
            this.tbxStartY.MaxLength = 10;
            this.tbxStartY.Name = "tbxStartY";
            this.tbxStartY.Size = new System.Drawing.Size(70, 20);
            this.tbxStartY.TabIndex = 21;
            this.tbxStartY.Text = "88888.88888";
            this.tbxStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxStartY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenPositionen_KeyDown);
            this.tbxStartY.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxRueckzugRunterZ
            // 
            this.tbxRueckzugRunterZ.Enabled = false;
            this.tbxRueckzugRunterZ.Location = new System.Drawing.Point(190, 212);
            this.tbxRueckzugRunterZ.MaxLength = 10;
            this.tbxRueckzugRunterZ.Name = "tbxRueckzugRunterZ";
            this.tbxRueckzugRunterZ.Size = new System.Drawing.Size(70, 20);
            this.tbxRueckzugRunterZ.TabIndex = 20;
            this.tbxRueckzugRunterZ.Text = "88888.88888";
            this.tbxRueckzugRunterZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxRueckzugRunterZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenAbsolut_KeyDown);
            this.tbxRueckzugRunterZ.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxRueckzugRaufZ
            // 
            this.tbxRueckzugRaufZ.Enabled = false;
            this.tbxRueckzugRaufZ.Location = new System.Drawing.Point(190, 177);
            this.tbxRueckzugRaufZ.MaxLength = 10;
            this.tbxRueckzugRaufZ.Name = "tbxRueckzugRaufZ";
            this.tbxRueckzugRaufZ.Size = new System.Drawing.Size(70, 20);
            this.tbxRueckzugRaufZ.TabIndex = 19;
            this.tbxRueckzugRaufZ.Text = "88888.88888";
            this.tbxRueckzugRaufZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxRueckzugRaufZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenAbsolut_KeyDown);
            this.tbxRueckzugRaufZ.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxSicherheitZ
            // 
            this.tbxSicherheitZ.Location = new System.Drawing.Point(190, 142);
            this.tbxSicherheitZ.MaxLength = 10;
            this.tbxSicherheitZ.Name = "tbxSicherheitZ";
            this.tbxSicherheitZ.Size = new System.Drawing.Size(70, 20);
            this.tbxSicherheitZ.TabIndex = 18;
            this.tbxSicherheitZ.Text = "88888.88888";
            this.tbxSicherheitZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxSicherheitZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenAbsolut_KeyDown);
            this.tbxSicherheitZ.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxAufloesungX
            // 
            this.tbxAufloesungX.Location = new System.Drawing.Point(120, 92);
            this.tbxAufloesungX.MaxLength = 10;
            this.tbxAufloesungX.Name = "tbxAufloesungX";
            this.tbxAufloesungX.Size = new System.Drawing.Size(70, 20);
            this.tbxAufloesungX.TabIndex = 17;
            this.tbxAufloesungX.Text = "88888.88888";
            this.tbxAufloesungX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxAufloesungX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenAbsolut_KeyDown);
            this.tbxAufloesungX.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxAbtastflaecheX
            // 
            this.tbxAbtastflaecheX.Location = new System.Drawing.Point(120, 57);
            this.tbxAbtastflaecheX.MaxLength = 10;
            this.tbxAbtastflaecheX.Name = "tbxAbtastflaecheX";
            this.tbxAbtastflaecheX.Size = new System.Drawing.Size(70, 20);
            this.tbxAbtastflaecheX.TabIndex = 16;
            this.tbxAbtastflaecheX.Text = "88888.88888";
            this.tbxAbtastflaecheX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxAbtastflaecheX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenPositionen_KeyDown);
            this.tbxAbtastflaecheX.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // tbxStartX
            // 
            this.tbxStartX.Location = new System.Drawing.Point(120, 22);
            this.tbxStartX.MaxLength = 10;
            this.tbxStartX.Name = "tbxStartX";
            this.tbxStartX.Size = new System.Drawing.Size(70, 20);
            this.tbxStartX.TabIndex = 15;
            this.tbxStartX.Text = "88888.88888";
            this.tbxStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxStartX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxEingabenPositionen_KeyDown);
            this.tbxStartX.Leave += new System.EventHandler(this.tbxEingabe_Leave);
            // 
            // lblAufloesungY
            // 
            this.lblAufloesungY.Location = new System.Drawing.Point(235, 90);
            this.lblAufloesungY.Name = "lblAufloesungY";
            this.lblAufloesungY.Size = new System.Drawing.Size(20, 25);
            this.lblAufloesungY.TabIndex = 14;
            this.lblAufloesungY.Text = "Y:";
            this.lblAufloesungY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastflaecheY
            // 
            this.lblAbtastflaecheY.Location = new System.Drawing.Point(235, 55);
            this.lblAbtastflaecheY.Name = "lblAbtastflaecheY";
            this.lblAbtastflaecheY.Size = new System.Drawing.Size(20, 25);
            this.lblAbtastflaecheY.TabIndex = 13;
            this.lblAbtastflaecheY.Text = "Y:";
            this.lblAbtastflaecheY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStartpunktY
            // 
            this.lblStartpunktY.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartpunktY.Location = new System.Drawing.Point(235, 20);
            this.lblStartpunktY.Name = "lblStartpunktY";
            this.lblStartpunktY.Size = new System.Drawing.Size(20, 25);
            this.lblStartpunktY.TabIndex = 12;
            this.lblStartpunktY.Text = "Y:";
            this.lblStartpunktY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRueckzugRunterZ
            // 
            this.lblRueckzugRunterZ.Location = new System.Drawing.Point(165, 210);
            this.lblRueckzugRunterZ.Name = "lblRueckzugRunterZ";
            this.lblRueckzugRunterZ.Size = new System.Drawing.Size(20, 25);
            this.lblRueckzugRunterZ.TabIndex = 11;
            this.lblRueckzugRunterZ.Text = "Z:";
            this.lblRueckzugRunterZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRueckzugRaufZ
            // 
            this.lblRueckzugRaufZ.Location = new System.Drawing.Point(165, 175);
            this.lblRueckzugRaufZ.Name = "lblRueckzugRaufZ";
            this.lblRueckzugRaufZ.Size = new System.Drawing.Size(20, 25);
            this.lblRueckzugRaufZ.TabIndex = 10;
            this.lblRueckzugRaufZ.Text = "Z:";
            this.lblRueckzugRaufZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSicherheitZ
            // 
            this.lblSicherheitZ.Location = new System.Drawing.Point(165, 140);
            this.lblSicherheitZ.Name = "lblSicherheitZ";
            this.lblSicherheitZ.Size = new System.Drawing.Size(20, 25);
            this.lblSicherheitZ.TabIndex = 9;
            this.lblSicherheitZ.Text = "Z:";
            this.lblSicherheitZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAufloesungX
            // 
            this.lblAufloesungX.BackColor = System.Drawing.SystemColors.Control;
            this.lblAufloesungX.Location = new System.Drawing.Point(95, 90);
            this.lblAufloesungX.Name = "lblAufloesungX";
            this.lblAufloesungX.Size = new System.Drawing.Size(20, 25);
            this.lblAufloesungX.TabIndex = 8;
            this.lblAufloesungX.Text = "X:";
            this.lblAufloesungX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastflaecheX
            // 
            this.lblAbtastflaecheX.BackColor = System.Drawing.SystemColors.Control;
            this.lblAbtastflaecheX.Location = new System.Drawing.Point(95, 55);
            this.lblAbtastflaecheX.Name = "lblAbtastflaecheX";
            this.lblAbtastflaecheX.Size = new System.Drawing.Size(20, 25);
            this.lblAbtastflaecheX.TabIndex = 7;
            this.lblAbtastflaecheX.Text = "X:";
            this.lblAbtastflaecheX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStartpunktX
            // 
            this.lblStartpunktX.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartpunktX.Location = new System.Drawing.Point(95, 20);
            this.lblStartpunktX.Name = "lblStartpunktX";
            this.lblStartpunktX.Size = new System.Drawing.Size(20, 25);
            this.lblStartpunktX.TabIndex = 6;
            this.lblStartpunktX.Text = "X:";
            this.lblStartpunktX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRueckzugRunter
            // 
            this.lblRueckzugRunter.BackColor = System.Drawing.SystemColors.Control;
            this.lblRueckzugRunter.Enabled = false;
            this.lblRueckzugRunter.Location = new System.Drawing.Point(65, 210);
            this.lblRueckzugRunter.Name = "lblRueckzugRunter";
            this.lblRueckzugRunter.Size = new System.Drawing.Size(100, 25);
            this.lblRueckzugRunter.TabIndex = 5;
            this.lblRueckzugRunter.Text = "Rückzug runter";
            this.lblRueckzugRunter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRueckzugRauf
            // 
            this.lblRueckzugRauf.BackColor = System.Drawing.SystemColors.Control;
            this.lblRueckzugRauf.Enabled = false;
            this.lblRueckzugRauf.Location = new System.Drawing.Point(65, 175);
            this.lblRueckzugRauf.Name = "lblRueckzugRauf";
            this.lblRueckzugRauf.Size = new System.Drawing.Size(100, 25);
            this.lblRueckzugRauf.TabIndex = 4;
            this.lblRueckzugRauf.Text = "Rückzug rauf";
            this.lblRueckzugRauf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSicherheitsabstand
            // 
            this.lblSicherheitsabstand.BackColor = System.Drawing.SystemColors.Control;
            this.lblSicherheitsabstand.Location = new System.Drawing.Point(65, 140);
            this.lblSicherheitsabstand.Name = "lblSicherheitsabstand";
            this.lblSicherheitsabstand.Size = new System.Drawing.Size(100, 25);
            this.lblSicherheitsabstand.TabIndex = 3;
            this.lblSicherheitsabstand.Text = "Sicherheitsabstand";
            this.lblSicherheitsabstand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAufloesung
            // 
            this.lblAufloesung.BackColor = System.Drawing.SystemColors.Control;
            this.lblAufloesung.Location = new System.Drawing.Point(15, 90);
            this.lblAufloesung.Name = "lblAufloesung";
            this.lblAufloesung.Size = new System.Drawing.Size(80, 25);
            this.lblAufloesung.TabIndex = 2;
            this.lblAufloesung.Text = "Auflösung";
            this.lblAufloesung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbtastflaeche
            // 
            this.lblAbtastflaeche.BackColor = System.Drawing.SystemColors.Control;
            this.lblAbtastflaeche.Location = new System.Drawing.Point(15, 55);
            this.lblAbtastflaeche.Name = "lblAbtastflaeche";
            this.lblAbtastflaeche.Size = new System.Drawing.Size(80, 25);
            this.lblAbtastflaeche.TabIndex = 1;
            this.lblAbtastflaeche.Text = "Abtastfläche";
            this.lblAbtastflaeche.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartpunkt
            // 
            this.lblStartpunkt.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartpunkt.Location = new System.Drawing.Point(15, 20);
            this.lblStartpunkt.Name = "lblStartpunkt";
            this.lblStartpunkt.Size = new System.Drawing.Size(80, 25);
            this.lblStartpunkt.TabIndex = 0;
            this.lblStartpunkt.Text = "Startpunkt";
            this.lblStartpunkt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(294, 353);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 30);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnAction
            // 
            this.btnAction.Location = new System.Drawing.Point(28, 353);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(80, 30);
            this.btnAction.TabIndex = 2;
            this.btnAction.Text = "Übernehmen";
            this.btnAction.UseVisualStyleBackColor = true;
            this.btnAction.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // ofdAbtastdatei
            // 
            this.ofdAbtastdatei.FileName = "Abtastdatei";
            // 
            // frmAbtastParamRechteck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 409);
            this.ControlBox = false;
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.gbxEinstellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmAbtastParamRechteck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rechteckige Fläche abtasten";
            this.Load += new System.EventHandler(this.frmAbtastParamRechteck_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAbtastParamRechteck_FormClosing);
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label lblAbtastflaecheX;
        private System.Windows.Forms.Label lblStartpunktX;
        private System.Windows.Forms.Label lblRueckzugRunter;
        private System.Windows.Forms.Label lblRueckzugRauf;
        private System.Windows.Forms.Label lblSicherheitsabstand;
        private System.Windows.Forms.Label lblAufloesung;
        private System.Windows.Forms.Label lblAbtastflaeche;
        private System.Windows.Forms.Label lblStartpunkt;
        private System.Windows.Forms.Button btnAction;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbxAufloesungY;
        private System.Windows.Forms.TextBox tbxAbtastflaecheY;
        private System.Windows.Forms.TextBox tbxStartY;
        private System.Windows.Forms.TextBox tbxRueckzugRunterZ;
        private System.Windows.Forms.TextBox tbxRueckzugRaufZ;
        private System.Windows.Forms.TextBox tbxSicherheitZ;
        private System.Windows.Forms.TextBox tbxAufloesungX;
        private System.Windows.Forms.TextBox tbxAbtastflaecheX;
        private System.Windows.Forms.TextBox tbxStartX;
        private System.Windows.Forms.Label lblAufloesungY;
        private System.Windows.Forms.Label lblAbtastflaecheY;
        private System.Windows.Forms.Label lblStartpunktY;
        private System.Windows.Forms.Label lblRueckzugRunterZ;
        private System.Windows.Forms.Label lblRueckzugRaufZ;
        private System.Windows.Forms.Label lblSicherheitZ;
        private System.Windows.Forms.Label lblAufloesungX;
        private System.Windows.Forms.TextBox tbxAbtastdatei;
        private System.Windows.Forms.Button btnAbtastdatei;
        private System.Windows.Forms.Label lblAbtastdatei;
        private System.Windows.Forms.OpenFileDialog ofdAbtastdatei;
        private System.Windows.Forms.SaveFileDialog sfdAbtastdatei;

    }
}
