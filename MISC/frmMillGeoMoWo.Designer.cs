namespace MISC
{
    partial class frmMillGeoMoWo
    {
        #region Windows-Form-Designer Generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDaten = new System.Windows.Forms.GroupBox();
            this.picToolMill = new System.Windows.Forms.PictureBox();
            this.lblUnit16 = new System.Windows.Forms.Label();
            this.txtProfilradius = new System.Windows.Forms.TextBox();
            this.lblProfilradius = new System.Windows.Forms.Label();
            this.lblUnit15 = new System.Windows.Forms.Label();
            this.txtMaximalerDurchmesser = new System.Windows.Forms.TextBox();
            this.lblMaximalerDurchmesser = new System.Windows.Forms.Label();
            this.lblUnit14 = new System.Windows.Forms.Label();
            this.txtObererDurchmesser = new System.Windows.Forms.TextBox();
            this.lblObererDurchmesser = new System.Windows.Forms.Label();
            this.gbxEckradiusTyp = new System.Windows.Forms.GroupBox();
            this.rbtnKugel = new System.Windows.Forms.RadioButton();
            this.rbtnGerundet = new System.Windows.Forms.RadioButton();
            this.rbtnFlach = new System.Windows.Forms.RadioButton();
            this.lblEckradiustyp = new System.Windows.Forms.Label();
            this.lblUnit13 = new System.Windows.Forms.Label();
            this.txtAeussererDurchmesser = new System.Windows.Forms.TextBox();
            this.lblAeussererDurchmesser = new System.Windows.Forms.Label();
            this.lblUnit12 = new System.Windows.Forms.Label();
            this.txtEckradius = new System.Windows.Forms.TextBox();
            this.lblEckradius = new System.Windows.Forms.Label();
            this.lblUnit11 = new System.Windows.Forms.Label();
            this.txtSchulterlaenge = new System.Windows.Forms.TextBox();
            this.lblSchulterlaenge = new System.Windows.Forms.Label();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.txtStirnseitenradius = new System.Windows.Forms.TextBox();
            this.lblStirnseitenradius = new System.Windows.Forms.Label();
            this.lblFraesertyp = new System.Windows.Forms.Label();
            this.cboFraesertyp = new System.Windows.Forms.ComboBox();
            this.lblSchaftart = new System.Windows.Forms.Label();
            this.cboSchaftart = new System.Windows.Forms.ComboBox();
            this.lblUnit10 = new System.Windows.Forms.Label();
            this.txtSchneidenlaenge = new System.Windows.Forms.TextBox();
            this.lblSchneidenlaenge = new System.Windows.Forms.Label();
            this.lblUnit9 = new System.Windows.Forms.Label();
            this.txtAchsellaenge = new System.Windows.Forms.TextBox();
            this.lblAchsellaenge = new System.Windows.Forms.Label();
            this.lblUnit8 = new System.Windows.Forms.Label();
            this.txtKegelwinkel = new System.Windows.Forms.TextBox();
            this.lblKegelwinkel = new System.Windows.Forms.Label();
            this.lblUnit7 = new System.Windows.Forms.Label();
            this.txtSchaftlaenge = new System.Windows.Forms.TextBox();
            this.lblSchaftlaenge = new System.Windows.Forms.Label();
            this.lblUnit6 = new System.Windows.Forms.Label();
            this.txtGesamtlaenge = new System.Windows.Forms.TextBox();
            this.lblGesamtlaenge = new System.Windows.Forms.Label();
            this.lblUnit5 = new System.Windows.Forms.Label();
            this.txtSpitzenwinkel = new System.Windows.Forms.TextBox();
            this.lblSpitzenwinkel = new System.Windows.Forms.Label();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.txtFlachbereichdurchmesser = new System.Windows.Forms.TextBox();
            this.lblFlachbereichdurchmesser = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.txtDurchmesser = new System.Windows.Forms.TextBox();
            this.lblDurchmesser = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.txtSchaftdurchmesser = new System.Windows.Forms.TextBox();
            this.lblSchaftdurchmesser = new System.Windows.Forms.Label();
            this.txtMillToolName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnLaden = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxSchlichten = new System.Windows.Forms.GroupBox();
            this.panelSchlichtenHart = new System.Windows.Forms.Panel();
            this.txtSchlichtHartBAE_Drehzahl = new System.Windows.Forms.TextBox();
            this.lblSchlichtHartSpindeldrehzahl = new System.Windows.Forms.Label();
            this.lblSchlichtHartUmin = new System.Windows.Forms.Label();
            this.lblSchlichtHartToolTiefe = new System.Windows.Forms.Label();
            this.txtSchlichtHartToolZustellung = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblSchlichtHartToolFz = new System.Windows.Forms.Label();
            this.txtSchlichtHartToolVorschubZ = new System.Windows.Forms.TextBox();
            this.lblSchlichtHartToolF = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSchlichtHartToolVorschub = new System.Windows.Forms.TextBox();
            this.panelSchlichtenMittel = new System.Windows.Forms.Panel();
            this.txtSchlichtMittelBAE_Drehzahl = new System.Windows.Forms.TextBox();
            this.lblSchlichtMittelSpindeldrehzahl = new System.Windows.Forms.Label();
            this.lblSchlichtMittelUmin = new System.Windows.Forms.Label();
            this.lblSchlichtMittelToolTiefe = new System.Windows.Forms.Label();
            this.txtSchlichtMittelToolZustellung = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblSchlichtMittelToolFz = new System.Windows.Forms.Label();
            this.txtSchlichtMittelToolVorschubZ = new System.Windows.Forms.TextBox();
            this.lblSchlichtMittelToolF = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtSchlichtMittelToolVorschub = new System.Windows.Forms.TextBox();
            this.panelSchlichtenWeich = new System.Windows.Forms.Panel();
            this.txtSchlichtWeichBAE_Drehzahl = new System.Windows.Forms.TextBox();
            this.lblSchlichtWeichSpindeldrehzahl = new System.Windows.Forms.Label();
            this.lblSchlichtWeichUmin = new System.Windows.Forms.Label();
            this.lblSchlichtWeichToolTiefe = new System.Windows.Forms.Label();
            this.txtSchlichtWeichToolZustellung = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblSchlichtWeichToolFz = new System.Windows.Forms.Label();
            this.txtSchlichtWeichToolVorschubZ = new System.Windows.Forms.TextBox();
            this.lblSchlichtWeichToolF = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtSchlichtWeichToolVorschub = new System.Windows.Forms.TextBox();
            this.rbtnSchlichtHart = new System.Windows.Forms.RadioButton();
            this.rbtnSchlichtMittel = new System.Windows.Forms.RadioButton();
            this.rbtnSchlichtWeich = new System.Windows.Forms.RadioButton();
            this.gbxSchruppen = new System.Windows.Forms.GroupBox();
            this.panelSchruppenHart = new System.Windows.Forms.Panel();
            this.txtSchruppHartBAE_Drehzahl = new System.Windows.Forms.TextBox();
            this.lblSchruppHartSpindeldrehzahl = new System.Windows.Forms.Label();
            this.lblSchruppHartUmin = new System.Windows.Forms.Label();
            this.lblSchruppHartToolTiefe = new System.Windows.Forms.Label();
            this.txtSchruppHartToolZustellung = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblSchruppHartToolFz = new System.Windows.Forms.Label();
            this.txtSchruppHartToolVorschubZ = new System.Windows.Forms.TextBox();
            this.lblSchruppHartToolF = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSchruppHartToolVorschub = new System.Windows.Forms.TextBox();
            this.panelSchruppenMittel = new System.Windows.Forms.Panel();
            this.txtSchruppMittelBAE_Drehzahl = new System.Windows.Forms.TextBox();
            this.lblSchruppMittelSpindeldrehzahl = new System.Windows.Forms.Label();
            this.lblSchruppMittelUmin = new System.Windows.Forms.Label();
            this.lblSchruppMittelToolTiefe = new System.Windows.Forms.Label();
            this.txtSchruppMittelToolZustellung = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblSchruppMittelToolFz = new System.Windows.Forms.Label();
            this.txtSchruppMittelToolVorschubZ = new System.Windows.Forms.TextBox();
            this.lblSchruppMittelToolF = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSchruppMittelToolVorschub = new System.Windows.Forms.TextBox();
            this.panelSchruppenWeich = new System.Windows.Forms.Panel();
            this.txtSchruppWeichBAE_Drehzahl = new System.Windows.Forms.TextBox();
            this.lblSchruppWeichSpindeldrehzahl = new System.Windows.Forms.Label();
            this.lblSchruppWeichUmin = new System.Windows.Forms.Label();
            this.lblSchruppWeichToolTiefe = new System.Windows.Forms.Label();
            this.txtSchruppWeichToolZustellung = new System.Windows.Forms.TextBox();
            this.labUnitTiefeZustellung = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSchruppWeichToolFz = new System.Windows.Forms.Label();
            this.txtSchruppWeichToolVorschubZ = new System.Windows.Forms.TextBox();
            this.lblSchruppWeichToolF = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtSchruppWeichToolVorschub = new System.Windows.Forms.TextBox();
            this.rbtnSchruppHart = new System.Windows.Forms.RadioButton();
            this.rbtnSchruppMittel = new System.Windows.Forms.RadioButton();
            this.rbtnSchruppWeich = new System.Windows.Forms.RadioButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbxDaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolMill)).BeginInit();
            this.gbxEckradiusTyp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxSchlichten.SuspendLayout();
            this.panelSchlichtenHart.SuspendLayout();
            this.panelSchlichtenMittel.SuspendLayout();
            this.panelSchlichtenWeich.SuspendLayout();
            this.gbxSchruppen.SuspendLayout();
            this.panelSchruppenHart.SuspendLayout();
            this.panelSchruppenMittel.SuspendLayout();
            this.panelSchruppenWeich.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDaten
            // 
            this.gbxDaten.Controls.Add(this.picToolMill);
            this.gbxDaten.Controls.Add(this.lblUnit16);
            this.gbxDaten.Controls.Add(this.txtProfilradius);
            this.gbxDaten.Controls.Add(this.lblProfilradius);
            this.gbxDaten.Controls.Add(this.lblUnit15);
            this.gbxDaten.Controls.Add(this.txtMaximalerDurchmesser);
            this.gbxDaten.Controls.Add(this.lblMaximalerDurchmesser);
            this.gbxDaten.Controls.Add(this.lblUnit14);
            this.gbxDaten.Controls.Add(this.txtObererDurchmesser);
            this.gbxDaten.Controls.Add(this.lblObererDurchmesser);
            this.gbxDaten.Controls.Add(this.gbxEckradiusTyp);
            this.gbxDaten.Controls.Add(this.lblUnit13);
            this.gbxDaten.Controls.Add(this.txtAeussererDurchmesser);
            this.gbxDaten.Controls.Add(this.lblAeussererDurchmesser);
            this.gbxDaten.Controls.Add(this.lblUnit12);
            this.gbxDaten.Controls.Add(this.txtEckradius);
            this.gbxDaten.Controls.Add(this.lblEckradius);
            this.gbxDaten.Controls.Add(this.lblUnit11);
            this.gbxDaten.Controls.Add(this.txtSchulterlaenge);
            this.gbxDaten.Controls.Add(this.lblSchulterlaenge);
            this.gbxDaten.Controls.Add(this.lblUnit4);
            this.gbxDaten.Controls.Add(this.txtStirnseitenradius);
            this.gbxDaten.Controls.Add(this.lblStirnseitenradius);
            this.gbxDaten.Controls.Add(this.lblFraesertyp);
            this.gbxDaten.Controls.Add(this.cboFraesertyp);
            this.gbxDaten.Controls.Add(this.lblSchaftart);
            this.gbxDaten.Controls.Add(this.cboSchaftart);
            this.gbxDaten.Controls.Add(this.lblUnit10);
            this.gbxDaten.Controls.Add(this.txtSchneidenlaenge);
            this.gbxDaten.Controls.Add(this.lblSchneidenlaenge);
            this.gbxDaten.Controls.Add(this.lblUnit9);
            this.gbxDaten.Controls.Add(this.txtAchsellaenge);
            this.gbxDaten.Controls.Add(this.lblAchsellaenge);
            this.gbxDaten.Controls.Add(this.lblUnit8);
            this.gbxDaten.Controls.Add(this.txtKegelwinkel);
            this.gbxDaten.Controls.Add(this.lblKegelwinkel);
            this.gbxDaten.Controls.Add(this.lblUnit7);
            this.gbxDaten.Controls.Add(this.txtSchaftlaenge);
            this.gbxDaten.Controls.Add(this.lblSchaftlaenge);
            this.gbxDaten.Controls.Add(this.lblUnit6);
            this.gbxDaten.Controls.Add(this.txtGesamtlaenge);
            this.gbxDaten.Controls.Add(this.lblGesamtlaenge);
            this.gbxDaten.Controls.Add(this.lblUnit5);
            this.gbxDaten.Controls.Add(this.txtSpitzenwinkel);
            this.gbxDaten.Controls.Add(this.lblSpitzenwinkel);
            this.gbxDaten.Controls.Add(this.lblUnit3);
            this.gbxDaten.Controls.Add(this.txtFlachbereichdurchmesser);
            this.gbxDaten.Controls.Add(this.lblFlachbereichdurchmesser);
            this.gbxDaten.Controls.Add(this.lblUnit2);
            this.gbxDaten.Controls.Add(this.txtDurchmesser);
            this.gbxDaten.Controls.Add(this.lblDurchmesser);
            this.gbxDaten.Controls.Add(this.lblUnit1);
            this.gbxDaten.Controls.Add(this.txtSchaftdurchmesser);
            this.gbxDaten.Controls.Add(this.lblSchaftdurchmesser);
            this.gbxDaten.Controls.Add(this.txtMillToolName);
            this.gbxDaten.Controls.Add(this.lblName);
            this.gbxDaten.Location = new System.Drawing.Point(6, 0);
            this.gbxDaten.Name = "gbxDaten";
            this.gbxDaten.Size = new System.Drawing.Size(603, 481);
            this.gbxDaten.TabIndex = 0;
            this.gbxDaten.TabStop = false;
            this.gbxDaten.Text = "Daten";
            // 
            // picToolMill
            // 
            this.picToolMill.BackColor = System.Drawing.Color.Transparent;
            this.picToolMill.Location = new System.Drawing.Point(46, 80);
            this.picToolMill.Name = "picToolMill";
            this.picToolMill.Size = new System.Drawing.Size(320, 320);
            this.picToolMill.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picToolMill.TabIndex = 76;
            this.picToolMill.TabStop = false;
            // 
            // lblUnit16
            // 
            this.lblUnit16.AutoSize = true;
            this.lblUnit16.Location = new System.Drawing.Point(499, 212);
            this.lblUnit16.Name = "lblUnit16";
            this.lblUnit16.Size = new System.Drawing.Size(29, 13);
            this.lblUnit16.TabIndex = 75;
            this.lblUnit16.Text = "[mm]";
            // 
            // txtProfilradius
            // 
            this.txtProfilradius.Location = new System.Drawing.Point(371, 209);
            this.txtProfilradius.Name = "txtProfilradius";
            this.txtProfilradius.Size = new System.Drawing.Size(52, 20);
            this.txtProfilradius.TabIndex = 73;
            this.txtProfilradius.Text = "2.000";
            this.txtProfilradius.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProfilradius_KeyDown);
            this.txtProfilradius.Leave += new System.EventHandler(this.txtProfilradius_Leave);
            // 
            // lblProfilradius
            // 
            this.lblProfilradius.AutoSize = true;
            this.lblProfilradius.Location = new System.Drawing.Point(432, 212);
            this.lblProfilradius.Name = "lblProfilradius";
            this.lblProfilradius.Size = new System.Drawing.Size(61, 13);
            this.lblProfilradius.TabIndex = 74;
            this.lblProfilradius.Text = "Profilradius:";
            // 
            // lblUnit15
            // 
            this.lblUnit15.AutoSize = true;
            this.lblUnit15.Location = new System.Drawing.Point(560, 403);
            this.lblUnit15.Name = "lblUnit15";
            this.lblUnit15.Size = new System.Drawing.Size(29, 13);
            this.lblUnit15.TabIndex = 72;
            this.lblUnit15.Text = "[mm]";
            // 
            // txtMaximalerDurchmesser
            // 
            this.txtMaximalerDurchmesser.Location = new System.Drawing.Point(371, 402);
            this.txtMaximalerDurchmesser.Name = "txtMaximalerDurchmesser";
            this.txtMaximalerDurchmesser.Size = new System.Drawing.Size(52, 20);
            this.txtMaximalerDurchmesser.TabIndex = 70;
            this.txtMaximalerDurchmesser.Text = "2.000";
            this.txtMaximalerDurchmesser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaximalerDurchmesser_KeyDown);
            this.txtMaximalerDurchmesser.Leave += new System.EventHandler(this.txtMaximalerDurchmesser_Leave);
            // 
            // lblMaximalerDurchmesser
            // 
            this.lblMaximalerDurchmesser.AutoSize = true;
            this.lblMaximalerDurchmesser.Location = new System.Drawing.Point(432, 405);
            this.lblMaximalerDurchmesser.Name = "lblMaximalerDurchmesser";
            this.lblMaximalerDurchmesser.Size = new System.Drawing.Size(122, 13);
            this.lblMaximalerDurchmesser.TabIndex = 71;
            this.lblMaximalerDurchmesser.Text = "Maximaler Durchmesser:";
            // 
            // lblUnit14
            // 
            this.lblUnit14.AutoSize = true;
            this.lblUnit14.Location = new System.Drawing.Point(542, 314);
            this.lblUnit14.Name = "lblUnit14";
            this.lblUnit14.Size = new System.Drawing.Size(29, 13);
            this.lblUnit14.TabIndex = 69;
            this.lblUnit14.Text = "[mm]";
            // 
            // txtObererDurchmesser
            // 
            this.txtObererDurchmesser.Location = new System.Drawing.Point(371, 307);
            this.txtObererDurchmesser.Name = "txtObererDurchmesser";
            this.txtObererDurchmesser.Size = new System.Drawing.Size(52, 20);
            this.txtObererDurchmesser.TabIndex = 67;
            this.txtObererDurchmesser.Text = "2.000";
            this.txtObererDurchmesser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObererDurchmesser_KeyDown);
            this.txtObererDurchmesser.Leave += new System.EventHandler(this.txtObererDurchmesser_Leave);
            // 
            // lblObererDurchmesser
            // 
            this.lblObererDurchmesser.AutoSize = true;
            this.lblObererDurchmesser.Location = new System.Drawing.Point(432, 314);
            this.lblObererDurchmesser.Name = "lblObererDurchmesser";
            this.lblObererDurchmesser.Size = new System.Drawing.Size(107, 13);
            this.lblObererDurchmesser.TabIndex = 68;
            this.lblObererDurchmesser.Text = "Oberer Durchmesser:";
            // 
            // gbxEckradiusTyp
            // 
            this.gbxEckradiusTyp.Controls.Add(this.rbtnKugel);
            this.gbxEckradiusTyp.Controls.Add(this.rbtnGerundet);
            this.gbxEckradiusTyp.Controls.Add(this.rbtnFlach);
            this.gbxEckradiusTyp.Controls.Add(this.lblEckradiustyp);
            this.gbxEckradiusTyp.Location = new System.Drawing.Point(373, 60);
            this.gbxEckradiusTyp.Name = "gbxEckradiusTyp";
            this.gbxEckradiusTyp.Size = new System.Drawing.Size(163, 87);
            this.gbxEckradiusTyp.TabIndex = 66;
            this.gbxEckradiusTyp.TabStop = false;
            // 
            // rbtnKugel
            // 
            this.rbtnKugel.AutoSize = true;
            this.rbtnKugel.Location = new System.Drawing.Point(89, 60);
            this.rbtnKugel.Name = "rbtnKugel";
            this.rbtnKugel.Size = new System.Drawing.Size(52, 17);
            this.rbtnKugel.TabIndex = 2;
            this.rbtnKugel.Text = "Kugel";
            this.rbtnKugel.UseVisualStyleBackColor = true;
            this.rbtnKugel.CheckedChanged += new System.EventHandler(this.rbtnKugel_CheckedChanged);
            // 
            // rbtnGerundet
            // 
            this.rbtnGerundet.AutoSize = true;
            this.rbtnGerundet.Location = new System.Drawing.Point(89, 37);
            this.rbtnGerundet.Name = "rbtnGerundet";
            this.rbtnGerundet.Size = new System.Drawing.Size(69, 17);
            this.rbtnGerundet.TabIndex = 1;
            this.rbtnGerundet.Text = "Gerundet";
            this.rbtnGerundet.UseVisualStyleBackColor = true;
            this.rbtnGerundet.CheckedChanged += new System.EventHandler(this.rbtnGerundet_CheckedChanged);
            // 
            // rbtnFlach
            // 
            this.rbtnFlach.AutoSize = true;
            this.rbtnFlach.Checked = true;
            this.rbtnFlach.Location = new System.Drawing.Point(89, 14);
            this.rbtnFlach.Name = "rbtnFlach";
            this.rbtnFlach.Size = new System.Drawing.Size(51, 17);
            this.rbtnFlach.TabIndex = 0;
            this.rbtnFlach.TabStop = true;
            this.rbtnFlach.Text = "Flach";
            this.rbtnFlach.UseVisualStyleBackColor = true;
            this.rbtnFlach.CheckedChanged += new System.EventHandler(this.rbtnFlach_CheckedChanged);
            // 
            // lblEckradiustyp
            // 
            this.lblEckradiustyp.AutoSize = true;
            this.lblEckradiustyp.Location = new System.Drawing.Point(6, 42);
            this.lblEckradiustyp.Name = "lblEckradiustyp";
            this.lblEckradiustyp.Size = new System.Drawing.Size(68, 13);
            this.lblEckradiustyp.TabIndex = 62;
            this.lblEckradiustyp.Text = "Eckradiustyp";
            // 
            // lblUnit13
            // 
            this.lblUnit13.AutoSize = true;
            this.lblUnit13.Location = new System.Drawing.Point(543, 284);
            this.lblUnit13.Name = "lblUnit13";
            this.lblUnit13.Size = new System.Drawing.Size(29, 13);
            this.lblUnit13.TabIndex = 65;
            this.lblUnit13.Text = "[mm]";
            // 
            // txtAeussererDurchmesser
            // 
            this.txtAeussererDurchmesser.Location = new System.Drawing.Point(372, 281);
            this.txtAeussererDurchmesser.Name = "txtAeussererDurchmesser";
            this.txtAeussererDurchmesser.Size = new System.Drawing.Size(52, 20);
            this.txtAeussererDurchmesser.TabIndex = 11;
            this.txtAeussererDurchmesser.Text = "2.000";
            this.txtAeussererDurchmesser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAeussererDurchmesser_KeyDown);
            this.txtAeussererDurchmesser.Leave += new System.EventHandler(this.txtAeussererDurchmesser_Leave);
            // 
            // lblAeussererDurchmesser
            // 
            this.lblAeussererDurchmesser.AutoSize = true;
            this.lblAeussererDurchmesser.Location = new System.Drawing.Point(433, 284);
            this.lblAeussererDurchmesser.Name = "lblAeussererDurchmesser";
            this.lblAeussererDurchmesser.Size = new System.Drawing.Size(116, 13);
            this.lblAeussererDurchmesser.TabIndex = 64;
            this.lblAeussererDurchmesser.Text = "Äusserer Durchmesser:";
            // 
            // lblUnit12
            // 
            this.lblUnit12.AutoSize = true;
            this.lblUnit12.Location = new System.Drawing.Point(495, 380);
            this.lblUnit12.Name = "lblUnit12";
            this.lblUnit12.Size = new System.Drawing.Size(29, 13);
            this.lblUnit12.TabIndex = 62;
            this.lblUnit12.Text = "[mm]";
            // 
            // txtEckradius
            // 
            this.txtEckradius.Location = new System.Drawing.Point(371, 378);
            this.txtEckradius.Name = "txtEckradius";
            this.txtEckradius.Size = new System.Drawing.Size(52, 20);
            this.txtEckradius.TabIndex = 10;
            this.txtEckradius.Text = "2.000";
            this.txtEckradius.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEckradius_KeyDown);
            this.txtEckradius.Leave += new System.EventHandler(this.txtEckradius_Leave);
            // 
            // lblEckradius
            // 
            this.lblEckradius.AutoSize = true;
            this.lblEckradius.Location = new System.Drawing.Point(432, 381);
            this.lblEckradius.Name = "lblEckradius";
            this.lblEckradius.Size = new System.Drawing.Size(57, 13);
            this.lblEckradius.TabIndex = 61;
            this.lblEckradius.Text = "Eckradius:";
            // 
            // lblUnit11
            // 
            this.lblUnit11.AutoSize = true;
            this.lblUnit11.Location = new System.Drawing.Point(19, 447);
            this.lblUnit11.Name = "lblUnit11";
            this.lblUnit11.Size = new System.Drawing.Size(29, 13);
            this.lblUnit11.TabIndex = 59;
            this.lblUnit11.Text = "[mm]";
            // 
            // txtSchulterlaenge
            // 
            this.txtSchulterlaenge.Location = new System.Drawing.Point(7, 403);
            this.txtSchulterlaenge.Name = "txtSchulterlaenge";
            this.txtSchulterlaenge.Size = new System.Drawing.Size(52, 20);
            this.txtSchulterlaenge.TabIndex = 7;
            this.txtSchulterlaenge.Text = "32.000";
            this.txtSchulterlaenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSchulterlaenge_KeyDown);
            this.txtSchulterlaenge.Leave += new System.EventHandler(this.txtSchulterlaenge_Leave);
            // 
            // lblSchulterlaenge
            // 
            this.lblSchulterlaenge.AutoSize = true;
            this.lblSchulterlaenge.Location = new System.Drawing.Point(3, 428);
            this.lblSchulterlaenge.Name = "lblSchulterlaenge";
            this.lblSchulterlaenge.Size = new System.Drawing.Size(75, 13);
            this.lblSchulterlaenge.TabIndex = 58;
            this.lblSchulterlaenge.Text = "Schulterlänge:";
            // 
            // lblUnit4
            // 
            this.lblUnit4.AutoSize = true;
            this.lblUnit4.Location = new System.Drawing.Point(522, 337);
            this.lblUnit4.Name = "lblUnit4";
            this.lblUnit4.Size = new System.Drawing.Size(29, 13);
            this.lblUnit4.TabIndex = 56;
            this.lblUnit4.Text = "[mm]";
            // 
            // txtStirnseitenradius
            // 
            this.txtStirnseitenradius.Location = new System.Drawing.Point(371, 330);
            this.txtStirnseitenradius.Name = "txtStirnseitenradius";
            this.txtStirnseitenradius.Size = new System.Drawing.Size(52, 20);
            this.txtStirnseitenradius.TabIndex = 54;
            this.txtStirnseitenradius.Text = "0.000";
            this.txtStirnseitenradius.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStirnseitenradius_KeyDown);
            this.txtStirnseitenradius.Leave += new System.EventHandler(this.txtStirnseitenradius_Leave);
            // 
            // lblStirnseitenradius
            // 
            this.lblStirnseitenradius.AutoSize = true;
            this.lblStirnseitenradius.Location = new System.Drawing.Point(432, 333);
            this.lblStirnseitenradius.Name = "lblStirnseitenradius";
            this.lblStirnseitenradius.Size = new System.Drawing.Size(84, 13);
            this.lblStirnseitenradius.TabIndex = 55;
            this.lblStirnseitenradius.Text = "Stirnseitenradius";
            // 
            // lblFraesertyp
            // 
            this.lblFraesertyp.AutoSize = true;
            this.lblFraesertyp.Location = new System.Drawing.Point(19, 22);
            this.lblFraesertyp.Name = "lblFraesertyp";
            this.lblFraesertyp.Size = new System.Drawing.Size(53, 13);
            this.lblFraesertyp.TabIndex = 53;
            this.lblFraesertyp.Text = "Fräsertyp:";
            // 
            // cboFraesertyp
            // 
            this.cboFraesertyp.FormattingEnabled = true;
            this.cboFraesertyp.Location = new System.Drawing.Point(79, 19);
            this.cboFraesertyp.Name = "cboFraesertyp";
            this.cboFraesertyp.Size = new System.Drawing.Size(164, 21);
            this.cboFraesertyp.TabIndex = 0;
            this.cboFraesertyp.SelectedIndexChanged += new System.EventHandler(this.cboFraesertyp_SelectedIndexChanged);
            // 
            // lblSchaftart
            // 
            this.lblSchaftart.AutoSize = true;
            this.lblSchaftart.Location = new System.Drawing.Point(287, 22);
            this.lblSchaftart.Name = "lblSchaftart";
            this.lblSchaftart.Size = new System.Drawing.Size(50, 13);
            this.lblSchaftart.TabIndex = 51;
            this.lblSchaftart.Text = "Schaftart";
            // 
            // cboSchaftart
            // 
            this.cboSchaftart.FormattingEnabled = true;
            this.cboSchaftart.Location = new System.Drawing.Point(360, 19);
            this.cboSchaftart.Name = "cboSchaftart";
            this.cboSchaftart.Size = new System.Drawing.Size(112, 21);
            this.cboSchaftart.TabIndex = 1;
            this.cboSchaftart.SelectedIndexChanged += new System.EventHandler(this.cboSchaftart_SelectedIndexChanged);
            // 
            // lblUnit10
            // 
            this.lblUnit10.AutoSize = true;
            this.lblUnit10.Location = new System.Drawing.Point(231, 447);
            this.lblUnit10.Name = "lblUnit10";
            this.lblUnit10.Size = new System.Drawing.Size(29, 13);
            this.lblUnit10.TabIndex = 39;
            this.lblUnit10.Text = "[mm]";
            // 
            // txtSchneidenlaenge
            // 
            this.txtSchneidenlaenge.Location = new System.Drawing.Point(208, 402);
            this.txtSchneidenlaenge.Name = "txtSchneidenlaenge";
            this.txtSchneidenlaenge.Size = new System.Drawing.Size(52, 20);
            this.txtSchneidenlaenge.TabIndex = 9;
            this.txtSchneidenlaenge.Text = "10.000";
            this.txtSchneidenlaenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSchneidenlaenge_KeyDown);
            this.txtSchneidenlaenge.Leave += new System.EventHandler(this.txtSchneidenlaenge_Leave);
            // 
            // lblSchneidenlaenge
            // 
            this.lblSchneidenlaenge.AutoSize = true;
            this.lblSchneidenlaenge.Location = new System.Drawing.Point(205, 428);
            this.lblSchneidenlaenge.Name = "lblSchneidenlaenge";
            this.lblSchneidenlaenge.Size = new System.Drawing.Size(90, 13);
            this.lblSchneidenlaenge.TabIndex = 37;
            this.lblSchneidenlaenge.Text = "Schneidenlänge :";
            // 
            // lblUnit9
            // 
            this.lblUnit9.AutoSize = true;
            this.lblUnit9.Location = new System.Drawing.Point(513, 237);
            this.lblUnit9.Name = "lblUnit9";
            this.lblUnit9.Size = new System.Drawing.Size(29, 13);
            this.lblUnit9.TabIndex = 36;
            this.lblUnit9.Text = "[mm]";
            // 
            // txtAchsellaenge
            // 
            this.txtAchsellaenge.Location = new System.Drawing.Point(371, 236);
            this.txtAchsellaenge.Name = "txtAchsellaenge";
            this.txtAchsellaenge.Size = new System.Drawing.Size(52, 20);
            this.txtAchsellaenge.TabIndex = 8;
            this.txtAchsellaenge.Text = "10.000";
            this.txtAchsellaenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAchsellaenge_KeyDown);
            this.txtAchsellaenge.Leave += new System.EventHandler(this.txtAchsellaenge_Leave);
            // 
            // lblAchsellaenge
            // 
            this.lblAchsellaenge.AutoSize = true;
            this.lblAchsellaenge.Location = new System.Drawing.Point(432, 239);
            this.lblAchsellaenge.Name = "lblAchsellaenge";
            this.lblAchsellaenge.Size = new System.Drawing.Size(68, 13);
            this.lblAchsellaenge.TabIndex = 34;
            this.lblAchsellaenge.Text = "Achsellänge:";
            // 
            // lblUnit8
            // 
            this.lblUnit8.AutoSize = true;
            this.lblUnit8.Location = new System.Drawing.Point(511, 261);
            this.lblUnit8.Name = "lblUnit8";
            this.lblUnit8.Size = new System.Drawing.Size(17, 13);
            this.lblUnit8.TabIndex = 33;
            this.lblUnit8.Text = "[°]";
            // 
            // txtKegelwinkel
            // 
            this.txtKegelwinkel.Location = new System.Drawing.Point(371, 258);
            this.txtKegelwinkel.Name = "txtKegelwinkel";
            this.txtKegelwinkel.Size = new System.Drawing.Size(52, 20);
            this.txtKegelwinkel.TabIndex = 12;
            this.txtKegelwinkel.Text = "1.500";
            this.txtKegelwinkel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKegelwinkel_KeyDown);
            this.txtKegelwinkel.Leave += new System.EventHandler(this.txtKegelwinkel_Leave);
            // 
            // lblKegelwinkel
            // 
            this.lblKegelwinkel.AutoSize = true;
            this.lblKegelwinkel.Location = new System.Drawing.Point(430, 261);
            this.lblKegelwinkel.Name = "lblKegelwinkel";
            this.lblKegelwinkel.Size = new System.Drawing.Size(67, 13);
            this.lblKegelwinkel.TabIndex = 31;
            this.lblKegelwinkel.Text = "Kegelwinkel:";
            // 
            // lblUnit7
            // 
            this.lblUnit7.AutoSize = true;
            this.lblUnit7.Location = new System.Drawing.Point(115, 447);
            this.lblUnit7.Name = "lblUnit7";
            this.lblUnit7.Size = new System.Drawing.Size(29, 13);
            this.lblUnit7.TabIndex = 30;
            this.lblUnit7.Text = "[mm]";
            // 
            // txtSchaftlaenge
            // 
            this.txtSchaftlaenge.Location = new System.Drawing.Point(104, 402);
            this.txtSchaftlaenge.Name = "txtSchaftlaenge";
            this.txtSchaftlaenge.Size = new System.Drawing.Size(52, 20);
            this.txtSchaftlaenge.TabIndex = 6;
            this.txtSchaftlaenge.Text = "32.000";
            this.txtSchaftlaenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSchaftlaenge_KeyDown);
            this.txtSchaftlaenge.Leave += new System.EventHandler(this.txtSchaftlaenge_Leave);
            // 
            // lblSchaftlaenge
            // 
            this.lblSchaftlaenge.AutoSize = true;
            this.lblSchaftlaenge.Location = new System.Drawing.Point(98, 428);
            this.lblSchaftlaenge.Name = "lblSchaftlaenge";
            this.lblSchaftlaenge.Size = new System.Drawing.Size(76, 13);
            this.lblSchaftlaenge.TabIndex = 28;
            this.lblSchaftlaenge.Text = "Schaftlaenge :";
            // 
            // lblUnit6
            // 
            this.lblUnit6.AutoSize = true;
            this.lblUnit6.Location = new System.Drawing.Point(513, 165);
            this.lblUnit6.Name = "lblUnit6";
            this.lblUnit6.Size = new System.Drawing.Size(29, 13);
            this.lblUnit6.TabIndex = 27;
            this.lblUnit6.Text = "[mm]";
            // 
            // txtGesamtlaenge
            // 
            this.txtGesamtlaenge.Location = new System.Drawing.Point(371, 162);
            this.txtGesamtlaenge.Name = "txtGesamtlaenge";
            this.txtGesamtlaenge.Size = new System.Drawing.Size(52, 20);
            this.txtGesamtlaenge.TabIndex = 5;
            this.txtGesamtlaenge.Text = "40.000";
            this.txtGesamtlaenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGesammtlaenge_KeyDown);
            this.txtGesamtlaenge.Leave += new System.EventHandler(this.txtGesammtlaenge_Leave);
            // 
            // lblGesamtlaenge
            // 
            this.lblGesamtlaenge.AutoSize = true;
            this.lblGesamtlaenge.Location = new System.Drawing.Point(432, 165);
            this.lblGesamtlaenge.Name = "lblGesamtlaenge";
            this.lblGesamtlaenge.Size = new System.Drawing.Size(75, 13);
            this.lblGesamtlaenge.TabIndex = 25;
            this.lblGesamtlaenge.Text = "Gesamtlänge :";
            // 
            // lblUnit5
            // 
            this.lblUnit5.AutoSize = true;
            this.lblUnit5.Location = new System.Drawing.Point(510, 454);
            this.lblUnit5.Name = "lblUnit5";
            this.lblUnit5.Size = new System.Drawing.Size(17, 13);
            this.lblUnit5.TabIndex = 24;
            this.lblUnit5.Text = "[°]";
            // 
            // txtSpitzenwinkel
            // 
            this.txtSpitzenwinkel.Location = new System.Drawing.Point(373, 451);
            this.txtSpitzenwinkel.Name = "txtSpitzenwinkel";
            this.txtSpitzenwinkel.Size = new System.Drawing.Size(52, 20);
            this.txtSpitzenwinkel.TabIndex = 14;
            this.txtSpitzenwinkel.Text = "0.000";
            this.txtSpitzenwinkel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpitzenwinkel_KeyDown);
            this.txtSpitzenwinkel.Leave += new System.EventHandler(this.txtSpitzenwinkel_Leave);
            // 
            // lblSpitzenwinkel
            // 
            this.lblSpitzenwinkel.AutoSize = true;
            this.lblSpitzenwinkel.Location = new System.Drawing.Point(432, 454);
            this.lblSpitzenwinkel.Name = "lblSpitzenwinkel";
            this.lblSpitzenwinkel.Size = new System.Drawing.Size(72, 13);
            this.lblSpitzenwinkel.TabIndex = 22;
            this.lblSpitzenwinkel.Text = "Spitzenwinkel";
            // 
            // lblUnit3
            // 
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.Location = new System.Drawing.Point(566, 429);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(29, 13);
            this.lblUnit3.TabIndex = 18;
            this.lblUnit3.Text = "[mm]";
            // 
            // txtFlachbereichdurchmesser
            // 
            this.txtFlachbereichdurchmesser.Location = new System.Drawing.Point(371, 426);
            this.txtFlachbereichdurchmesser.Name = "txtFlachbereichdurchmesser";
            this.txtFlachbereichdurchmesser.Size = new System.Drawing.Size(52, 20);
            this.txtFlachbereichdurchmesser.TabIndex = 13;
            this.txtFlachbereichdurchmesser.Text = "1.000";
            this.txtFlachbereichdurchmesser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFlachbereichdurchmesser_KeyDown);
            this.txtFlachbereichdurchmesser.Leave += new System.EventHandler(this.txtFlachbereichdurchmesser_Leave);
            // 
            // lblFlachbereichdurchmesser
            // 
            this.lblFlachbereichdurchmesser.AutoSize = true;
            this.lblFlachbereichdurchmesser.Location = new System.Drawing.Point(432, 429);
            this.lblFlachbereichdurchmesser.Name = "lblFlachbereichdurchmesser";
            this.lblFlachbereichdurchmesser.Size = new System.Drawing.Size(128, 13);
            this.lblFlachbereichdurchmesser.TabIndex = 16;
            this.lblFlachbereichdurchmesser.Text = "Flachbereichdurchmesser";
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(513, 357);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(29, 13);
            this.lblUnit2.TabIndex = 15;
            this.lblUnit2.Text = "[mm]";
            // 
            // txtDurchmesser
            // 
            this.txtDurchmesser.Location = new System.Drawing.Point(371, 354);
            this.txtDurchmesser.Name = "txtDurchmesser";
            this.txtDurchmesser.Size = new System.Drawing.Size(52, 20);
            this.txtDurchmesser.TabIndex = 4;
            this.txtDurchmesser.Text = "1.000";
            this.txtDurchmesser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDurchmesser_KeyDown);
            this.txtDurchmesser.Leave += new System.EventHandler(this.txtDurchmesser_Leave);
            // 
            // lblDurchmesser
            // 
            this.lblDurchmesser.AutoSize = true;
            this.lblDurchmesser.Location = new System.Drawing.Point(432, 357);
            this.lblDurchmesser.Name = "lblDurchmesser";
            this.lblDurchmesser.Size = new System.Drawing.Size(75, 13);
            this.lblDurchmesser.TabIndex = 13;
            this.lblDurchmesser.Text = "Durchmesser :";
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(542, 188);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(29, 13);
            this.lblUnit1.TabIndex = 12;
            this.lblUnit1.Text = "[mm]";
            // 
            // txtSchaftdurchmesser
            // 
            this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 185);
            this.txtSchaftdurchmesser.Name = "txtSchaftdurchmesser";
            this.txtSchaftdurchmesser.Size = new System.Drawing.Size(52, 20);
            this.txtSchaftdurchmesser.TabIndex = 3;
            this.txtSchaftdurchmesser.Text = "3.000";
            this.txtSchaftdurchmesser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSchaftdurchmesser_KeyDown);
            this.txtSchaftdurchmesser.Leave += new System.EventHandler(this.txtSchaftdurchmesser_Leave);
            // 
            // lblSchaftdurchmesser
            // 
            this.lblSchaftdurchmesser.AutoSize = true;
            this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 188);
            this.lblSchaftdurchmesser.Name = "lblSchaftdurchmesser";
            this.lblSchaftdurchmesser.Size = new System.Drawing.Size(104, 13);
            this.lblSchaftdurchmesser.TabIndex = 4;
            this.lblSchaftdurchmesser.Text = "Schaftdurchmesser :";
            // 
            // txtMillToolName
            // 
            this.txtMillToolName.Location = new System.Drawing.Point(79, 51);
            this.txtMillToolName.Name = "txtMillToolName";
            this.txtMillToolName.Size = new System.Drawing.Size(219, 20);
            this.txtMillToolName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(19, 52);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSpeichern.Location = new System.Drawing.Point(458, 498);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(128, 35);
            this.btnSpeichern.TabIndex = 12;
            this.btnSpeichern.Text = "Speichern und Übernehmen";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(915, 500);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(128, 35);
            this.btnAbbrechen.TabIndex = 13;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnLaden
            // 
            this.btnLaden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLaden.Location = new System.Drawing.Point(2, 500);
            this.btnLaden.Name = "btnLaden";
            this.btnLaden.Size = new System.Drawing.Size(128, 35);
            this.btnLaden.TabIndex = 11;
            this.btnLaden.Text = "Laden...";
            this.btnLaden.UseVisualStyleBackColor = true;
            this.btnLaden.Click += new System.EventHandler(this.btnLaden_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbxSchlichten);
            this.panel1.Controls.Add(this.gbxSchruppen);
            this.panel1.Controls.Add(this.gbxDaten);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1041, 490);
            this.panel1.TabIndex = 8;
            // 
            // gbxSchlichten
            // 
            this.gbxSchlichten.Controls.Add(this.panelSchlichtenHart);
            this.gbxSchlichten.Controls.Add(this.panelSchlichtenMittel);
            this.gbxSchlichten.Controls.Add(this.panelSchlichtenWeich);
            this.gbxSchlichten.Controls.Add(this.rbtnSchlichtHart);
            this.gbxSchlichten.Controls.Add(this.rbtnSchlichtMittel);
            this.gbxSchlichten.Controls.Add(this.rbtnSchlichtWeich);
            this.gbxSchlichten.Location = new System.Drawing.Point(828, 0);
            this.gbxSchlichten.Name = "gbxSchlichten";
            this.gbxSchlichten.Size = new System.Drawing.Size(206, 481);
            this.gbxSchlichten.TabIndex = 9;
            this.gbxSchlichten.TabStop = false;
            this.gbxSchlichten.Text = "Schlichten";
            // 
            // panelSchlichtenHart
            // 
            this.panelSchlichtenHart.Controls.Add(this.txtSchlichtHartBAE_Drehzahl);
            this.panelSchlichtenHart.Controls.Add(this.lblSchlichtHartSpindeldrehzahl);
            this.panelSchlichtenHart.Controls.Add(this.lblSchlichtHartUmin);
            this.panelSchlichtenHart.Controls.Add(this.lblSchlichtHartToolTiefe);
            this.panelSchlichtenHart.Controls.Add(this.txtSchlichtHartToolZustellung);
            this.panelSchlichtenHart.Controls.Add(this.label23);
            this.panelSchlichtenHart.Controls.Add(this.label24);
            this.panelSchlichtenHart.Controls.Add(this.lblSchlichtHartToolFz);
            this.panelSchlichtenHart.Controls.Add(this.txtSchlichtHartToolVorschubZ);
            this.panelSchlichtenHart.Controls.Add(this.lblSchlichtHartToolF);
            this.panelSchlichtenHart.Controls.Add(this.label27);
            this.panelSchlichtenHart.Controls.Add(this.txtSchlichtHartToolVorschub);
            this.panelSchlichtenHart.Enabled = false;
            this.panelSchlichtenHart.Location = new System.Drawing.Point(15, 366);
            this.panelSchlichtenHart.Name = "panelSchlichtenHart";
            this.panelSchlichtenHart.Size = new System.Drawing.Size(177, 96);
            this.panelSchlichtenHart.TabIndex = 11;
            // 
            // txtSchlichtHartBAE_Drehzahl
            // 
            this.txtSchlichtHartBAE_Drehzahl.AcceptsReturn = true;
            this.txtSchlichtHartBAE_Drehzahl.BackColor = System.Drawing.Color.White;
            this.txtSchlichtHartBAE_Drehzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtHartBAE_Drehzahl.Location = new System.Drawing.Point(62, 75);
            this.txtSchlichtHartBAE_Drehzahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSchlichtHartBAE_Drehzahl.Name = "txtSchlichtHartBAE_Drehzahl";
            this.txtSchlichtHartBAE_Drehzahl.Size = new System.Drawing.Size(48, 13);
            this.txtSchlichtHartBAE_Drehzahl.TabIndex = 3;
            this.txtSchlichtHartBAE_Drehzahl.Text = "3000";
            this.txtSchlichtHartBAE_Drehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchlichtHartSpindeldrehzahl
            // 
            this.lblSchlichtHartSpindeldrehzahl.AutoSize = true;
            this.lblSchlichtHartSpindeldrehzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtHartSpindeldrehzahl.Location = new System.Drawing.Point(3, 75);
            this.lblSchlichtHartSpindeldrehzahl.Name = "lblSchlichtHartSpindeldrehzahl";
            this.lblSchlichtHartSpindeldrehzahl.Size = new System.Drawing.Size(52, 13);
            this.lblSchlichtHartSpindeldrehzahl.TabIndex = 258;
            this.lblSchlichtHartSpindeldrehzahl.Text = "Drehzahl:";
            // 
            // lblSchlichtHartUmin
            // 
            this.lblSchlichtHartUmin.AutoSize = true;
            this.lblSchlichtHartUmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtHartUmin.Location = new System.Drawing.Point(116, 75);
            this.lblSchlichtHartUmin.Name = "lblSchlichtHartUmin";
            this.lblSchlichtHartUmin.Size = new System.Drawing.Size(42, 13);
            this.lblSchlichtHartUmin.TabIndex = 260;
            this.lblSchlichtHartUmin.Text = "[U/min]";
            // 
            // lblSchlichtHartToolTiefe
            // 
            this.lblSchlichtHartToolTiefe.AutoSize = true;
            this.lblSchlichtHartToolTiefe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtHartToolTiefe.Location = new System.Drawing.Point(3, 55);
            this.lblSchlichtHartToolTiefe.Name = "lblSchlichtHartToolTiefe";
            this.lblSchlichtHartToolTiefe.Size = new System.Drawing.Size(50, 13);
            this.lblSchlichtHartToolTiefe.TabIndex = 256;
            this.lblSchlichtHartToolTiefe.Text = "Tiefe teil:";
            // 
            // txtSchlichtHartToolZustellung
            // 
            this.txtSchlichtHartToolZustellung.BackColor = System.Drawing.Color.White;
            this.txtSchlichtHartToolZustellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtHartToolZustellung.Location = new System.Drawing.Point(62, 55);
            this.txtSchlichtHartToolZustellung.Name = "txtSchlichtHartToolZustellung";
            this.txtSchlichtHartToolZustellung.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtHartToolZustellung.TabIndex = 2;
            this.txtSchlichtHartToolZustellung.Text = "1";
            this.txtSchlichtHartToolZustellung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(111, 55);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(29, 13);
            this.label23.TabIndex = 255;
            this.label23.Text = "[mm]";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(111, 32);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 254;
            this.label24.Text = "[0.1 mm/s]";
            // 
            // lblSchlichtHartToolFz
            // 
            this.lblSchlichtHartToolFz.AutoSize = true;
            this.lblSchlichtHartToolFz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtHartToolFz.Location = new System.Drawing.Point(3, 32);
            this.lblSchlichtHartToolFz.Name = "lblSchlichtHartToolFz";
            this.lblSchlichtHartToolFz.Size = new System.Drawing.Size(21, 13);
            this.lblSchlichtHartToolFz.TabIndex = 253;
            this.lblSchlichtHartToolFz.Text = "Fz:";
            // 
            // txtSchlichtHartToolVorschubZ
            // 
            this.txtSchlichtHartToolVorschubZ.BackColor = System.Drawing.Color.White;
            this.txtSchlichtHartToolVorschubZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtHartToolVorschubZ.Location = new System.Drawing.Point(62, 30);
            this.txtSchlichtHartToolVorschubZ.Name = "txtSchlichtHartToolVorschubZ";
            this.txtSchlichtHartToolVorschubZ.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtHartToolVorschubZ.TabIndex = 1;
            this.txtSchlichtHartToolVorschubZ.Text = "25";
            this.txtSchlichtHartToolVorschubZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchlichtHartToolF
            // 
            this.lblSchlichtHartToolF.AutoSize = true;
            this.lblSchlichtHartToolF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtHartToolF.Location = new System.Drawing.Point(3, 11);
            this.lblSchlichtHartToolF.Name = "lblSchlichtHartToolF";
            this.lblSchlichtHartToolF.Size = new System.Drawing.Size(26, 13);
            this.lblSchlichtHartToolF.TabIndex = 240;
            this.lblSchlichtHartToolF.Text = "Fxy:";
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(111, 11);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(57, 13);
            this.label27.TabIndex = 241;
            this.label27.Text = "[0.1 mm/s]";
            // 
            // txtSchlichtHartToolVorschub
            // 
            this.txtSchlichtHartToolVorschub.BackColor = System.Drawing.Color.White;
            this.txtSchlichtHartToolVorschub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtHartToolVorschub.Location = new System.Drawing.Point(62, 11);
            this.txtSchlichtHartToolVorschub.Name = "txtSchlichtHartToolVorschub";
            this.txtSchlichtHartToolVorschub.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtHartToolVorschub.TabIndex = 0;
            this.txtSchlichtHartToolVorschub.Text = "50";
            this.txtSchlichtHartToolVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelSchlichtenMittel
            // 
            this.panelSchlichtenMittel.Controls.Add(this.txtSchlichtMittelBAE_Drehzahl);
            this.panelSchlichtenMittel.Controls.Add(this.lblSchlichtMittelSpindeldrehzahl);
            this.panelSchlichtenMittel.Controls.Add(this.lblSchlichtMittelUmin);
            this.panelSchlichtenMittel.Controls.Add(this.lblSchlichtMittelToolTiefe);
            this.panelSchlichtenMittel.Controls.Add(this.txtSchlichtMittelToolZustellung);
            this.panelSchlichtenMittel.Controls.Add(this.label31);
            this.panelSchlichtenMittel.Controls.Add(this.label32);
            this.panelSchlichtenMittel.Controls.Add(this.lblSchlichtMittelToolFz);
            this.panelSchlichtenMittel.Controls.Add(this.txtSchlichtMittelToolVorschubZ);
            this.panelSchlichtenMittel.Controls.Add(this.lblSchlichtMittelToolF);
            this.panelSchlichtenMittel.Controls.Add(this.label35);
            this.panelSchlichtenMittel.Controls.Add(this.txtSchlichtMittelToolVorschub);
            this.panelSchlichtenMittel.Enabled = false;
            this.panelSchlichtenMittel.Location = new System.Drawing.Point(15, 209);
            this.panelSchlichtenMittel.Name = "panelSchlichtenMittel";
            this.panelSchlichtenMittel.Size = new System.Drawing.Size(177, 96);
            this.panelSchlichtenMittel.TabIndex = 10;
            // 
            // txtSchlichtMittelBAE_Drehzahl
            // 
            this.txtSchlichtMittelBAE_Drehzahl.AcceptsReturn = true;
            this.txtSchlichtMittelBAE_Drehzahl.BackColor = System.Drawing.Color.White;
            this.txtSchlichtMittelBAE_Drehzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtMittelBAE_Drehzahl.Location = new System.Drawing.Point(62, 75);
            this.txtSchlichtMittelBAE_Drehzahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSchlichtMittelBAE_Drehzahl.Name = "txtSchlichtMittelBAE_Drehzahl";
            this.txtSchlichtMittelBAE_Drehzahl.Size = new System.Drawing.Size(48, 13);
            this.txtSchlichtMittelBAE_Drehzahl.TabIndex = 3;
            this.txtSchlichtMittelBAE_Drehzahl.Text = "3000";
            this.txtSchlichtMittelBAE_Drehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchlichtMittelSpindeldrehzahl
            // 
            this.lblSchlichtMittelSpindeldrehzahl.AutoSize = true;
            this.lblSchlichtMittelSpindeldrehzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtMittelSpindeldrehzahl.Location = new System.Drawing.Point(3, 75);
            this.lblSchlichtMittelSpindeldrehzahl.Name = "lblSchlichtMittelSpindeldrehzahl";
            this.lblSchlichtMittelSpindeldrehzahl.Size = new System.Drawing.Size(52, 13);
            this.lblSchlichtMittelSpindeldrehzahl.TabIndex = 258;
            this.lblSchlichtMittelSpindeldrehzahl.Text = "Drehzahl:";
            // 
            // lblSchlichtMittelUmin
            // 
            this.lblSchlichtMittelUmin.AutoSize = true;
            this.lblSchlichtMittelUmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtMittelUmin.Location = new System.Drawing.Point(116, 75);
            this.lblSchlichtMittelUmin.Name = "lblSchlichtMittelUmin";
            this.lblSchlichtMittelUmin.Size = new System.Drawing.Size(42, 13);
            this.lblSchlichtMittelUmin.TabIndex = 260;
            this.lblSchlichtMittelUmin.Text = "[U/min]";
            // 
            // lblSchlichtMittelToolTiefe
            // 
            this.lblSchlichtMittelToolTiefe.AutoSize = true;
            this.lblSchlichtMittelToolTiefe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtMittelToolTiefe.Location = new System.Drawing.Point(3, 55);
            this.lblSchlichtMittelToolTiefe.Name = "lblSchlichtMittelToolTiefe";
            this.lblSchlichtMittelToolTiefe.Size = new System.Drawing.Size(50, 13);
            this.lblSchlichtMittelToolTiefe.TabIndex = 256;
            this.lblSchlichtMittelToolTiefe.Text = "Tiefe teil:";
            // 
            // txtSchlichtMittelToolZustellung
            // 
            this.txtSchlichtMittelToolZustellung.BackColor = System.Drawing.Color.White;
            this.txtSchlichtMittelToolZustellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtMittelToolZustellung.Location = new System.Drawing.Point(62, 55);
            this.txtSchlichtMittelToolZustellung.Name = "txtSchlichtMittelToolZustellung";
            this.txtSchlichtMittelToolZustellung.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtMittelToolZustellung.TabIndex = 2;
            this.txtSchlichtMittelToolZustellung.Text = "1";
            this.txtSchlichtMittelToolZustellung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(111, 55);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 13);
            this.label31.TabIndex = 255;
            this.label31.Text = "[mm]";
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(111, 32);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(57, 13);
            this.label32.TabIndex = 254;
            this.label32.Text = "[0.1 mm/s]";
            // 
            // lblSchlichtMittelToolFz
            // 
            this.lblSchlichtMittelToolFz.AutoSize = true;
            this.lblSchlichtMittelToolFz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtMittelToolFz.Location = new System.Drawing.Point(3, 32);
            this.lblSchlichtMittelToolFz.Name = "lblSchlichtMittelToolFz";
            this.lblSchlichtMittelToolFz.Size = new System.Drawing.Size(21, 13);
            this.lblSchlichtMittelToolFz.TabIndex = 253;
            this.lblSchlichtMittelToolFz.Text = "Fz:";
            // 
            // txtSchlichtMittelToolVorschubZ
            // 
            this.txtSchlichtMittelToolVorschubZ.BackColor = System.Drawing.Color.White;
            this.txtSchlichtMittelToolVorschubZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtMittelToolVorschubZ.Location = new System.Drawing.Point(62, 30);
            this.txtSchlichtMittelToolVorschubZ.Name = "txtSchlichtMittelToolVorschubZ";
            this.txtSchlichtMittelToolVorschubZ.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtMittelToolVorschubZ.TabIndex = 1;
            this.txtSchlichtMittelToolVorschubZ.Text = "25";
            this.txtSchlichtMittelToolVorschubZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchlichtMittelToolF
            // 
            this.lblSchlichtMittelToolF.AutoSize = true;
            this.lblSchlichtMittelToolF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtMittelToolF.Location = new System.Drawing.Point(3, 11);
            this.lblSchlichtMittelToolF.Name = "lblSchlichtMittelToolF";
            this.lblSchlichtMittelToolF.Size = new System.Drawing.Size(26, 13);
            this.lblSchlichtMittelToolF.TabIndex = 240;
            this.lblSchlichtMittelToolF.Text = "Fxy:";
            // 
            // label35
            // 
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label35.AutoSize = true;
            this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label35.Location = new System.Drawing.Point(111, 11);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(57, 13);
            this.label35.TabIndex = 241;
            this.label35.Text = "[0.1 mm/s]";
            // 
            // txtSchlichtMittelToolVorschub
            // 
            this.txtSchlichtMittelToolVorschub.BackColor = System.Drawing.Color.White;
            this.txtSchlichtMittelToolVorschub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtMittelToolVorschub.Location = new System.Drawing.Point(62, 11);
            this.txtSchlichtMittelToolVorschub.Name = "txtSchlichtMittelToolVorschub";
            this.txtSchlichtMittelToolVorschub.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtMittelToolVorschub.TabIndex = 0;
            this.txtSchlichtMittelToolVorschub.Text = "50";
            this.txtSchlichtMittelToolVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelSchlichtenWeich
            // 
            this.panelSchlichtenWeich.Controls.Add(this.txtSchlichtWeichBAE_Drehzahl);
            this.panelSchlichtenWeich.Controls.Add(this.lblSchlichtWeichSpindeldrehzahl);
            this.panelSchlichtenWeich.Controls.Add(this.lblSchlichtWeichUmin);
            this.panelSchlichtenWeich.Controls.Add(this.lblSchlichtWeichToolTiefe);
            this.panelSchlichtenWeich.Controls.Add(this.txtSchlichtWeichToolZustellung);
            this.panelSchlichtenWeich.Controls.Add(this.label39);
            this.panelSchlichtenWeich.Controls.Add(this.label40);
            this.panelSchlichtenWeich.Controls.Add(this.lblSchlichtWeichToolFz);
            this.panelSchlichtenWeich.Controls.Add(this.txtSchlichtWeichToolVorschubZ);
            this.panelSchlichtenWeich.Controls.Add(this.lblSchlichtWeichToolF);
            this.panelSchlichtenWeich.Controls.Add(this.label44);
            this.panelSchlichtenWeich.Controls.Add(this.txtSchlichtWeichToolVorschub);
            this.panelSchlichtenWeich.Location = new System.Drawing.Point(15, 58);
            this.panelSchlichtenWeich.Name = "panelSchlichtenWeich";
            this.panelSchlichtenWeich.Size = new System.Drawing.Size(177, 96);
            this.panelSchlichtenWeich.TabIndex = 9;
            // 
            // txtSchlichtWeichBAE_Drehzahl
            // 
            this.txtSchlichtWeichBAE_Drehzahl.AcceptsReturn = true;
            this.txtSchlichtWeichBAE_Drehzahl.BackColor = System.Drawing.Color.White;
            this.txtSchlichtWeichBAE_Drehzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtWeichBAE_Drehzahl.Location = new System.Drawing.Point(62, 75);
            this.txtSchlichtWeichBAE_Drehzahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSchlichtWeichBAE_Drehzahl.Name = "txtSchlichtWeichBAE_Drehzahl";
            this.txtSchlichtWeichBAE_Drehzahl.Size = new System.Drawing.Size(48, 13);
            this.txtSchlichtWeichBAE_Drehzahl.TabIndex = 3;
            this.txtSchlichtWeichBAE_Drehzahl.Text = "3000";
            this.txtSchlichtWeichBAE_Drehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchlichtWeichSpindeldrehzahl
            // 
            this.lblSchlichtWeichSpindeldrehzahl.AutoSize = true;
            this.lblSchlichtWeichSpindeldrehzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtWeichSpindeldrehzahl.Location = new System.Drawing.Point(3, 75);
            this.lblSchlichtWeichSpindeldrehzahl.Name = "lblSchlichtWeichSpindeldrehzahl";
            this.lblSchlichtWeichSpindeldrehzahl.Size = new System.Drawing.Size(52, 13);
            this.lblSchlichtWeichSpindeldrehzahl.TabIndex = 258;
            this.lblSchlichtWeichSpindeldrehzahl.Text = "Drehzahl:";
            // 
            // lblSchlichtWeichUmin
            // 
            this.lblSchlichtWeichUmin.AutoSize = true;
            this.lblSchlichtWeichUmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtWeichUmin.Location = new System.Drawing.Point(116, 75);
            this.lblSchlichtWeichUmin.Name = "lblSchlichtWeichUmin";
            this.lblSchlichtWeichUmin.Size = new System.Drawing.Size(42, 13);
            this.lblSchlichtWeichUmin.TabIndex = 260;
            this.lblSchlichtWeichUmin.Text = "[U/min]";
            // 
            // lblSchlichtWeichToolTiefe
            // 
            this.lblSchlichtWeichToolTiefe.AutoSize = true;
            this.lblSchlichtWeichToolTiefe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtWeichToolTiefe.Location = new System.Drawing.Point(3, 55);
            this.lblSchlichtWeichToolTiefe.Name = "lblSchlichtWeichToolTiefe";
            this.lblSchlichtWeichToolTiefe.Size = new System.Drawing.Size(50, 13);
            this.lblSchlichtWeichToolTiefe.TabIndex = 256;
            this.lblSchlichtWeichToolTiefe.Text = "Tiefe teil:";
            // 
            // txtSchlichtWeichToolZustellung
            // 
            this.txtSchlichtWeichToolZustellung.BackColor = System.Drawing.Color.White;
            this.txtSchlichtWeichToolZustellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtWeichToolZustellung.Location = new System.Drawing.Point(62, 55);
            this.txtSchlichtWeichToolZustellung.Name = "txtSchlichtWeichToolZustellung";
            this.txtSchlichtWeichToolZustellung.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtWeichToolZustellung.TabIndex = 2;
            this.txtSchlichtWeichToolZustellung.Text = "1";
            this.txtSchlichtWeichToolZustellung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label39
            // 
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label39.AutoSize = true;
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(111, 55);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 13);
            this.label39.TabIndex = 255;
            this.label39.Text = "[mm]";
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.AutoSize = true;
            this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label40.Location = new System.Drawing.Point(111, 32);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(57, 13);
            this.label40.TabIndex = 254;
            this.label40.Text = "[0.1 mm/s]";
            // 
            // lblSchlichtWeichToolFz
            // 
            this.lblSchlichtWeichToolFz.AutoSize = true;
            this.lblSchlichtWeichToolFz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtWeichToolFz.Location = new System.Drawing.Point(3, 32);
            this.lblSchlichtWeichToolFz.Name = "lblSchlichtWeichToolFz";
            this.lblSchlichtWeichToolFz.Size = new System.Drawing.Size(21, 13);
            this.lblSchlichtWeichToolFz.TabIndex = 253;
            this.lblSchlichtWeichToolFz.Text = "Fz:";
            // 
            // txtSchlichtWeichToolVorschubZ
            // 
            this.txtSchlichtWeichToolVorschubZ.BackColor = System.Drawing.Color.White;
            this.txtSchlichtWeichToolVorschubZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtWeichToolVorschubZ.Location = new System.Drawing.Point(62, 30);
            this.txtSchlichtWeichToolVorschubZ.Name = "txtSchlichtWeichToolVorschubZ";
            this.txtSchlichtWeichToolVorschubZ.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtWeichToolVorschubZ.TabIndex = 1;
            this.txtSchlichtWeichToolVorschubZ.Text = "25";
            this.txtSchlichtWeichToolVorschubZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchlichtWeichToolF
            // 
            this.lblSchlichtWeichToolF.AutoSize = true;
            this.lblSchlichtWeichToolF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchlichtWeichToolF.Location = new System.Drawing.Point(3, 11);
            this.lblSchlichtWeichToolF.Name = "lblSchlichtWeichToolF";
            this.lblSchlichtWeichToolF.Size = new System.Drawing.Size(26, 13);
            this.lblSchlichtWeichToolF.TabIndex = 240;
            this.lblSchlichtWeichToolF.Text = "Fxy:";
            // 
            // label44
            // 
            this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label44.AutoSize = true;
            this.label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label44.Location = new System.Drawing.Point(111, 11);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(57, 13);
            this.label44.TabIndex = 241;
            this.label44.Text = "[0.1 mm/s]";
            // 
            // txtSchlichtWeichToolVorschub
            // 
            this.txtSchlichtWeichToolVorschub.BackColor = System.Drawing.Color.White;
            this.txtSchlichtWeichToolVorschub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchlichtWeichToolVorschub.Location = new System.Drawing.Point(62, 11);
            this.txtSchlichtWeichToolVorschub.Name = "txtSchlichtWeichToolVorschub";
            this.txtSchlichtWeichToolVorschub.Size = new System.Drawing.Size(40, 13);
            this.txtSchlichtWeichToolVorschub.TabIndex = 0;
            this.txtSchlichtWeichToolVorschub.Text = "50";
            this.txtSchlichtWeichToolVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbtnSchlichtHart
            // 
            this.rbtnSchlichtHart.AutoSize = true;
            this.rbtnSchlichtHart.Location = new System.Drawing.Point(15, 342);
            this.rbtnSchlichtHart.Name = "rbtnSchlichtHart";
            this.rbtnSchlichtHart.Size = new System.Drawing.Size(43, 17);
            this.rbtnSchlichtHart.TabIndex = 2;
            this.rbtnSchlichtHart.Text = "hart";
            this.rbtnSchlichtHart.UseVisualStyleBackColor = true;
            this.rbtnSchlichtHart.CheckedChanged += new System.EventHandler(this.rbtnSchlichtHart_CheckedChanged);
            // 
            // rbtnSchlichtMittel
            // 
            this.rbtnSchlichtMittel.AutoSize = true;
            this.rbtnSchlichtMittel.Location = new System.Drawing.Point(15, 186);
            this.rbtnSchlichtMittel.Name = "rbtnSchlichtMittel";
            this.rbtnSchlichtMittel.Size = new System.Drawing.Size(49, 17);
            this.rbtnSchlichtMittel.TabIndex = 1;
            this.rbtnSchlichtMittel.Text = "mittel";
            this.rbtnSchlichtMittel.UseVisualStyleBackColor = true;
            this.rbtnSchlichtMittel.CheckedChanged += new System.EventHandler(this.rbtnSchlichtMittel_CheckedChanged);
            // 
            // rbtnSchlichtWeich
            // 
            this.rbtnSchlichtWeich.AutoSize = true;
            this.rbtnSchlichtWeich.Checked = true;
            this.rbtnSchlichtWeich.Location = new System.Drawing.Point(15, 35);
            this.rbtnSchlichtWeich.Name = "rbtnSchlichtWeich";
            this.rbtnSchlichtWeich.Size = new System.Drawing.Size(53, 17);
            this.rbtnSchlichtWeich.TabIndex = 0;
            this.rbtnSchlichtWeich.TabStop = true;
            this.rbtnSchlichtWeich.Text = "weich";
            this.rbtnSchlichtWeich.UseVisualStyleBackColor = true;
            this.rbtnSchlichtWeich.CheckedChanged += new System.EventHandler(this.rbtnSchlichtWeich_CheckedChanged);
            // 
            // gbxSchruppen
            // 
            this.gbxSchruppen.Controls.Add(this.panelSchruppenHart);
            this.gbxSchruppen.Controls.Add(this.panelSchruppenMittel);
            this.gbxSchruppen.Controls.Add(this.panelSchruppenWeich);
            this.gbxSchruppen.Controls.Add(this.rbtnSchruppHart);
            this.gbxSchruppen.Controls.Add(this.rbtnSchruppMittel);
            this.gbxSchruppen.Controls.Add(this.rbtnSchruppWeich);
            this.gbxSchruppen.Location = new System.Drawing.Point(614, 0);
            this.gbxSchruppen.Name = "gbxSchruppen";
            this.gbxSchruppen.Size = new System.Drawing.Size(208, 481);
            this.gbxSchruppen.TabIndex = 8;
            this.gbxSchruppen.TabStop = false;
            this.gbxSchruppen.Text = "Schruppen";
            // 
            // panelSchruppenHart
            // 
            this.panelSchruppenHart.Controls.Add(this.txtSchruppHartBAE_Drehzahl);
            this.panelSchruppenHart.Controls.Add(this.lblSchruppHartSpindeldrehzahl);
            this.panelSchruppenHart.Controls.Add(this.lblSchruppHartUmin);
            this.panelSchruppenHart.Controls.Add(this.lblSchruppHartToolTiefe);
            this.panelSchruppenHart.Controls.Add(this.txtSchruppHartToolZustellung);
            this.panelSchruppenHart.Controls.Add(this.label15);
            this.panelSchruppenHart.Controls.Add(this.label16);
            this.panelSchruppenHart.Controls.Add(this.lblSchruppHartToolFz);
            this.panelSchruppenHart.Controls.Add(this.txtSchruppHartToolVorschubZ);
            this.panelSchruppenHart.Controls.Add(this.lblSchruppHartToolF);
            this.panelSchruppenHart.Controls.Add(this.label19);
            this.panelSchruppenHart.Controls.Add(this.txtSchruppHartToolVorschub);
            this.panelSchruppenHart.Enabled = false;
            this.panelSchruppenHart.Location = new System.Drawing.Point(14, 366);
            this.panelSchruppenHart.Name = "panelSchruppenHart";
            this.panelSchruppenHart.Size = new System.Drawing.Size(177, 96);
            this.panelSchruppenHart.TabIndex = 5;
            // 
            // txtSchruppHartBAE_Drehzahl
            // 
            this.txtSchruppHartBAE_Drehzahl.AcceptsReturn = true;
            this.txtSchruppHartBAE_Drehzahl.BackColor = System.Drawing.Color.White;
            this.txtSchruppHartBAE_Drehzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppHartBAE_Drehzahl.Location = new System.Drawing.Point(62, 75);
            this.txtSchruppHartBAE_Drehzahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSchruppHartBAE_Drehzahl.Name = "txtSchruppHartBAE_Drehzahl";
            this.txtSchruppHartBAE_Drehzahl.Size = new System.Drawing.Size(48, 13);
            this.txtSchruppHartBAE_Drehzahl.TabIndex = 3;
            this.txtSchruppHartBAE_Drehzahl.Text = "3000";
            this.txtSchruppHartBAE_Drehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchruppHartSpindeldrehzahl
            // 
            this.lblSchruppHartSpindeldrehzahl.AutoSize = true;
            this.lblSchruppHartSpindeldrehzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppHartSpindeldrehzahl.Location = new System.Drawing.Point(3, 75);
            this.lblSchruppHartSpindeldrehzahl.Name = "lblSchruppHartSpindeldrehzahl";
            this.lblSchruppHartSpindeldrehzahl.Size = new System.Drawing.Size(52, 13);
            this.lblSchruppHartSpindeldrehzahl.TabIndex = 258;
            this.lblSchruppHartSpindeldrehzahl.Text = "Drehzahl:";
            // 
            // lblSchruppHartUmin
            // 
            this.lblSchruppHartUmin.AutoSize = true;
            this.lblSchruppHartUmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppHartUmin.Location = new System.Drawing.Point(116, 75);
            this.lblSchruppHartUmin.Name = "lblSchruppHartUmin";
            this.lblSchruppHartUmin.Size = new System.Drawing.Size(42, 13);
            this.lblSchruppHartUmin.TabIndex = 260;
            this.lblSchruppHartUmin.Text = "[U/min]";
            // 
            // lblSchruppHartToolTiefe
            // 
            this.lblSchruppHartToolTiefe.AutoSize = true;
            this.lblSchruppHartToolTiefe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppHartToolTiefe.Location = new System.Drawing.Point(3, 55);
            this.lblSchruppHartToolTiefe.Name = "lblSchruppHartToolTiefe";
            this.lblSchruppHartToolTiefe.Size = new System.Drawing.Size(50, 13);
            this.lblSchruppHartToolTiefe.TabIndex = 256;
            this.lblSchruppHartToolTiefe.Text = "Tiefe teil:";
            // 
            // txtSchruppHartToolZustellung
            // 
            this.txtSchruppHartToolZustellung.BackColor = System.Drawing.Color.White;
            this.txtSchruppHartToolZustellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppHartToolZustellung.Location = new System.Drawing.Point(62, 55);
            this.txtSchruppHartToolZustellung.Name = "txtSchruppHartToolZustellung";
            this.txtSchruppHartToolZustellung.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppHartToolZustellung.TabIndex = 2;
            this.txtSchruppHartToolZustellung.Text = "1";
            this.txtSchruppHartToolZustellung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(111, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 255;
            this.label15.Text = "[mm]";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(111, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 254;
            this.label16.Text = "[0.1 mm/s]";
            // 
            // lblSchruppHartToolFz
            // 
            this.lblSchruppHartToolFz.AutoSize = true;
            this.lblSchruppHartToolFz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppHartToolFz.Location = new System.Drawing.Point(3, 32);
            this.lblSchruppHartToolFz.Name = "lblSchruppHartToolFz";
            this.lblSchruppHartToolFz.Size = new System.Drawing.Size(21, 13);
            this.lblSchruppHartToolFz.TabIndex = 253;
            this.lblSchruppHartToolFz.Text = "Fz:";
            // 
            // txtSchruppHartToolVorschubZ
            // 
            this.txtSchruppHartToolVorschubZ.BackColor = System.Drawing.Color.White;
            this.txtSchruppHartToolVorschubZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppHartToolVorschubZ.Location = new System.Drawing.Point(62, 30);
            this.txtSchruppHartToolVorschubZ.Name = "txtSchruppHartToolVorschubZ";
            this.txtSchruppHartToolVorschubZ.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppHartToolVorschubZ.TabIndex = 1;
            this.txtSchruppHartToolVorschubZ.Text = "25";
            this.txtSchruppHartToolVorschubZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchruppHartToolF
            // 
            this.lblSchruppHartToolF.AutoSize = true;
            this.lblSchruppHartToolF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppHartToolF.Location = new System.Drawing.Point(3, 11);
            this.lblSchruppHartToolF.Name = "lblSchruppHartToolF";
            this.lblSchruppHartToolF.Size = new System.Drawing.Size(26, 13);
            this.lblSchruppHartToolF.TabIndex = 240;
            this.lblSchruppHartToolF.Text = "Fxy:";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(111, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 241;
            this.label19.Text = "[0.1 mm/s]";
            // 
            // txtSchruppHartToolVorschub
            // 
            this.txtSchruppHartToolVorschub.BackColor = System.Drawing.Color.White;
            this.txtSchruppHartToolVorschub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppHartToolVorschub.Location = new System.Drawing.Point(62, 11);
            this.txtSchruppHartToolVorschub.Name = "txtSchruppHartToolVorschub";
            this.txtSchruppHartToolVorschub.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppHartToolVorschub.TabIndex = 0;
            this.txtSchruppHartToolVorschub.Text = "50";
            this.txtSchruppHartToolVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelSchruppenMittel
            // 
            this.panelSchruppenMittel.Controls.Add(this.txtSchruppMittelBAE_Drehzahl);
            this.panelSchruppenMittel.Controls.Add(this.lblSchruppMittelSpindeldrehzahl);
            this.panelSchruppenMittel.Controls.Add(this.lblSchruppMittelUmin);
            this.panelSchruppenMittel.Controls.Add(this.lblSchruppMittelToolTiefe);
            this.panelSchruppenMittel.Controls.Add(this.txtSchruppMittelToolZustellung);
            this.panelSchruppenMittel.Controls.Add(this.label10);
            this.panelSchruppenMittel.Controls.Add(this.label14);
            this.panelSchruppenMittel.Controls.Add(this.lblSchruppMittelToolFz);
            this.panelSchruppenMittel.Controls.Add(this.txtSchruppMittelToolVorschubZ);
            this.panelSchruppenMittel.Controls.Add(this.lblSchruppMittelToolF);
            this.panelSchruppenMittel.Controls.Add(this.label17);
            this.panelSchruppenMittel.Controls.Add(this.txtSchruppMittelToolVorschub);
            this.panelSchruppenMittel.Enabled = false;
            this.panelSchruppenMittel.Location = new System.Drawing.Point(14, 209);
            this.panelSchruppenMittel.Name = "panelSchruppenMittel";
            this.panelSchruppenMittel.Size = new System.Drawing.Size(177, 96);
            this.panelSchruppenMittel.TabIndex = 4;
            // 
            // txtSchruppMittelBAE_Drehzahl
            // 
            this.txtSchruppMittelBAE_Drehzahl.AcceptsReturn = true;
            this.txtSchruppMittelBAE_Drehzahl.BackColor = System.Drawing.Color.White;
            this.txtSchruppMittelBAE_Drehzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppMittelBAE_Drehzahl.Location = new System.Drawing.Point(62, 75);
            this.txtSchruppMittelBAE_Drehzahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSchruppMittelBAE_Drehzahl.Name = "txtSchruppMittelBAE_Drehzahl";
            this.txtSchruppMittelBAE_Drehzahl.Size = new System.Drawing.Size(48, 13);
            this.txtSchruppMittelBAE_Drehzahl.TabIndex = 3;
            this.txtSchruppMittelBAE_Drehzahl.Text = "3000";
            this.txtSchruppMittelBAE_Drehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchruppMittelSpindeldrehzahl
            // 
            this.lblSchruppMittelSpindeldrehzahl.AutoSize = true;
            this.lblSchruppMittelSpindeldrehzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppMittelSpindeldrehzahl.Location = new System.Drawing.Point(3, 75);
            this.lblSchruppMittelSpindeldrehzahl.Name = "lblSchruppMittelSpindeldrehzahl";
            this.lblSchruppMittelSpindeldrehzahl.Size = new System.Drawing.Size(52, 13);
            this.lblSchruppMittelSpindeldrehzahl.TabIndex = 258;
            this.lblSchruppMittelSpindeldrehzahl.Text = "Drehzahl:";
            // 
            // lblSchruppMittelUmin
            // 
            this.lblSchruppMittelUmin.AutoSize = true;
            this.lblSchruppMittelUmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppMittelUmin.Location = new System.Drawing.Point(116, 75);
            this.lblSchruppMittelUmin.Name = "lblSchruppMittelUmin";
            this.lblSchruppMittelUmin.Size = new System.Drawing.Size(42, 13);
            this.lblSchruppMittelUmin.TabIndex = 260;
            this.lblSchruppMittelUmin.Text = "[U/min]";
            // 
            // lblSchruppMittelToolTiefe
            // 
            this.lblSchruppMittelToolTiefe.AutoSize = true;
            this.lblSchruppMittelToolTiefe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppMittelToolTiefe.Location = new System.Drawing.Point(3, 55);
            this.lblSchruppMittelToolTiefe.Name = "lblSchruppMittelToolTiefe";
            this.lblSchruppMittelToolTiefe.Size = new System.Drawing.Size(50, 13);
            this.lblSchruppMittelToolTiefe.TabIndex = 256;
            this.lblSchruppMittelToolTiefe.Text = "Tiefe teil:";
            // 
            // txtSchruppMittelToolZustellung
            // 
            this.txtSchruppMittelToolZustellung.BackColor = System.Drawing.Color.White;
            this.txtSchruppMittelToolZustellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppMittelToolZustellung.Location = new System.Drawing.Point(62, 55);
            this.txtSchruppMittelToolZustellung.Name = "txtSchruppMittelToolZustellung";
            this.txtSchruppMittelToolZustellung.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppMittelToolZustellung.TabIndex = 2;
            this.txtSchruppMittelToolZustellung.Text = "1";
            this.txtSchruppMittelToolZustellung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(111, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 255;
            this.label10.Text = "[mm]";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(111, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 254;
            this.label14.Text = "[0.1 mm/s]";
            // 
            // lblSchruppMittelToolFz
            // 
            this.lblSchruppMittelToolFz.AutoSize = true;
            this.lblSchruppMittelToolFz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppMittelToolFz.Location = new System.Drawing.Point(3, 32);
            this.lblSchruppMittelToolFz.Name = "lblSchruppMittelToolFz";
            this.lblSchruppMittelToolFz.Size = new System.Drawing.Size(21, 13);
            this.lblSchruppMittelToolFz.TabIndex = 253;
            this.lblSchruppMittelToolFz.Text = "Fz:";
            // 
            // txtSchruppMittelToolVorschubZ
            // 
            this.txtSchruppMittelToolVorschubZ.BackColor = System.Drawing.Color.White;
            this.txtSchruppMittelToolVorschubZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppMittelToolVorschubZ.Location = new System.Drawing.Point(62, 30);
            this.txtSchruppMittelToolVorschubZ.Name = "txtSchruppMittelToolVorschubZ";
            this.txtSchruppMittelToolVorschubZ.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppMittelToolVorschubZ.TabIndex = 1;
            this.txtSchruppMittelToolVorschubZ.Text = "25";
            this.txtSchruppMittelToolVorschubZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchruppMittelToolF
            // 
            this.lblSchruppMittelToolF.AutoSize = true;
            this.lblSchruppMittelToolF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppMittelToolF.Location = new System.Drawing.Point(3, 11);
            this.lblSchruppMittelToolF.Name = "lblSchruppMittelToolF";
            this.lblSchruppMittelToolF.Size = new System.Drawing.Size(26, 13);
            this.lblSchruppMittelToolF.TabIndex = 240;
            this.lblSchruppMittelToolF.Text = "Fxy:";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(111, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 241;
            this.label17.Text = "[0.1 mm/s]";
            // 
            // txtSchruppMittelToolVorschub
            // 
            this.txtSchruppMittelToolVorschub.BackColor = System.Drawing.Color.White;
            this.txtSchruppMittelToolVorschub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppMittelToolVorschub.Location = new System.Drawing.Point(62, 11);
            this.txtSchruppMittelToolVorschub.Name = "txtSchruppMittelToolVorschub";
            this.txtSchruppMittelToolVorschub.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppMittelToolVorschub.TabIndex = 0;
            this.txtSchruppMittelToolVorschub.Text = "50";
            this.txtSchruppMittelToolVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelSchruppenWeich
            // 
            this.panelSchruppenWeich.Controls.Add(this.txtSchruppWeichBAE_Drehzahl);
            this.panelSchruppenWeich.Controls.Add(this.lblSchruppWeichSpindeldrehzahl);
            this.panelSchruppenWeich.Controls.Add(this.lblSchruppWeichUmin);
            this.panelSchruppenWeich.Controls.Add(this.lblSchruppWeichToolTiefe);
            this.panelSchruppenWeich.Controls.Add(this.txtSchruppWeichToolZustellung);
            this.panelSchruppenWeich.Controls.Add(this.labUnitTiefeZustellung);
            this.panelSchruppenWeich.Controls.Add(this.label20);
            this.panelSchruppenWeich.Controls.Add(this.lblSchruppWeichToolFz);
            this.panelSchruppenWeich.Controls.Add(this.txtSchruppWeichToolVorschubZ);
            this.panelSchruppenWeich.Controls.Add(this.lblSchruppWeichToolF);
            this.panelSchruppenWeich.Controls.Add(this.label43);
            this.panelSchruppenWeich.Controls.Add(this.txtSchruppWeichToolVorschub);
            this.panelSchruppenWeich.Location = new System.Drawing.Point(14, 58);
            this.panelSchruppenWeich.Name = "panelSchruppenWeich";
            this.panelSchruppenWeich.Size = new System.Drawing.Size(177, 96);
            this.panelSchruppenWeich.TabIndex = 3;
            // 
            // txtSchruppWeichBAE_Drehzahl
            // 
            this.txtSchruppWeichBAE_Drehzahl.AcceptsReturn = true;
            this.txtSchruppWeichBAE_Drehzahl.BackColor = System.Drawing.Color.White;
            this.txtSchruppWeichBAE_Drehzahl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppWeichBAE_Drehzahl.Location = new System.Drawing.Point(62, 75);
            this.txtSchruppWeichBAE_Drehzahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSchruppWeichBAE_Drehzahl.Name = "txtSchruppWeichBAE_Drehzahl";
            this.txtSchruppWeichBAE_Drehzahl.Size = new System.Drawing.Size(48, 13);
            this.txtSchruppWeichBAE_Drehzahl.TabIndex = 3;
            this.txtSchruppWeichBAE_Drehzahl.Text = "3000";
            this.txtSchruppWeichBAE_Drehzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchruppWeichSpindeldrehzahl
            // 
            this.lblSchruppWeichSpindeldrehzahl.AutoSize = true;
            this.lblSchruppWeichSpindeldrehzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppWeichSpindeldrehzahl.Location = new System.Drawing.Point(3, 75);
            this.lblSchruppWeichSpindeldrehzahl.Name = "lblSchruppWeichSpindeldrehzahl";
            this.lblSchruppWeichSpindeldrehzahl.Size = new System.Drawing.Size(52, 13);
            this.lblSchruppWeichSpindeldrehzahl.TabIndex = 258;
            this.lblSchruppWeichSpindeldrehzahl.Text = "Drehzahl:";
            // 
            // lblSchruppWeichUmin
            // 
            this.lblSchruppWeichUmin.AutoSize = true;
            this.lblSchruppWeichUmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppWeichUmin.Location = new System.Drawing.Point(116, 75);
            this.lblSchruppWeichUmin.Name = "lblSchruppWeichUmin";
            this.lblSchruppWeichUmin.Size = new System.Drawing.Size(42, 13);
            this.lblSchruppWeichUmin.TabIndex = 260;
            this.lblSchruppWeichUmin.Text = "[U/min]";
            // 
            // lblSchruppWeichToolTiefe
            // 
            this.lblSchruppWeichToolTiefe.AutoSize = true;
            this.lblSchruppWeichToolTiefe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppWeichToolTiefe.Location = new System.Drawing.Point(3, 55);
            this.lblSchruppWeichToolTiefe.Name = "lblSchruppWeichToolTiefe";
            this.lblSchruppWeichToolTiefe.Size = new System.Drawing.Size(50, 13);
            this.lblSchruppWeichToolTiefe.TabIndex = 256;
            this.lblSchruppWeichToolTiefe.Text = "Tiefe teil:";
            // 
            // txtSchruppWeichToolZustellung
            // 
            this.txtSchruppWeichToolZustellung.BackColor = System.Drawing.Color.White;
            this.txtSchruppWeichToolZustellung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppWeichToolZustellung.Location = new System.Drawing.Point(62, 55);
            this.txtSchruppWeichToolZustellung.Name = "txtSchruppWeichToolZustellung";
            this.txtSchruppWeichToolZustellung.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppWeichToolZustellung.TabIndex = 2;
            this.txtSchruppWeichToolZustellung.Text = "1";
            this.txtSchruppWeichToolZustellung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labUnitTiefeZustellung
            // 
            this.labUnitTiefeZustellung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labUnitTiefeZustellung.AutoSize = true;
            this.labUnitTiefeZustellung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labUnitTiefeZustellung.Location = new System.Drawing.Point(111, 55);
            this.labUnitTiefeZustellung.Name = "labUnitTiefeZustellung";
            this.labUnitTiefeZustellung.Size = new System.Drawing.Size(29, 13);
            this.labUnitTiefeZustellung.TabIndex = 255;
            this.labUnitTiefeZustellung.Text = "[mm]";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(111, 32);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 254;
            this.label20.Text = "[0.1 mm/s]";
            // 
            // lblSchruppWeichToolFz
            // 
            this.lblSchruppWeichToolFz.AutoSize = true;
            this.lblSchruppWeichToolFz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppWeichToolFz.Location = new System.Drawing.Point(3, 32);
            this.lblSchruppWeichToolFz.Name = "lblSchruppWeichToolFz";
            this.lblSchruppWeichToolFz.Size = new System.Drawing.Size(21, 13);
            this.lblSchruppWeichToolFz.TabIndex = 253;
            this.lblSchruppWeichToolFz.Text = "Fz:";
            // 
            // txtSchruppWeichToolVorschubZ
            // 
            this.txtSchruppWeichToolVorschubZ.BackColor = System.Drawing.Color.White;
            this.txtSchruppWeichToolVorschubZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppWeichToolVorschubZ.Location = new System.Drawing.Point(62, 30);
            this.txtSchruppWeichToolVorschubZ.Name = "txtSchruppWeichToolVorschubZ";
            this.txtSchruppWeichToolVorschubZ.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppWeichToolVorschubZ.TabIndex = 1;
            this.txtSchruppWeichToolVorschubZ.Text = "25";
            this.txtSchruppWeichToolVorschubZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSchruppWeichToolF
            // 
            this.lblSchruppWeichToolF.AutoSize = true;
            this.lblSchruppWeichToolF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchruppWeichToolF.Location = new System.Drawing.Point(3, 11);
            this.lblSchruppWeichToolF.Name = "lblSchruppWeichToolF";
            this.lblSchruppWeichToolF.Size = new System.Drawing.Size(26, 13);
            this.lblSchruppWeichToolF.TabIndex = 240;
            this.lblSchruppWeichToolF.Text = "Fxy:";
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label43.AutoSize = true;
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(111, 11);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(57, 13);
            this.label43.TabIndex = 241;
            this.label43.Text = "[0.1 mm/s]";
            // 
            // txtSchruppWeichToolVorschub
            // 
            this.txtSchruppWeichToolVorschub.BackColor = System.Drawing.Color.White;
            this.txtSchruppWeichToolVorschub.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSchruppWeichToolVorschub.Location = new System.Drawing.Point(62, 11);
            this.txtSchruppWeichToolVorschub.Name = "txtSchruppWeichToolVorschub";
            this.txtSchruppWeichToolVorschub.Size = new System.Drawing.Size(40, 13);
            this.txtSchruppWeichToolVorschub.TabIndex = 0;
            this.txtSchruppWeichToolVorschub.Text = "50";
            this.txtSchruppWeichToolVorschub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbtnSchruppHart
            // 
            this.rbtnSchruppHart.AutoSize = true;
            this.rbtnSchruppHart.Location = new System.Drawing.Point(14, 342);
            this.rbtnSchruppHart.Name = "rbtnSchruppHart";
            this.rbtnSchruppHart.Size = new System.Drawing.Size(43, 17);
            this.rbtnSchruppHart.TabIndex = 2;
            this.rbtnSchruppHart.Text = "hart";
            this.rbtnSchruppHart.UseVisualStyleBackColor = true;
            this.rbtnSchruppHart.CheckedChanged += new System.EventHandler(this.rbtnSchruppHart_CheckedChanged);
            // 
            // rbtnSchruppMittel
            // 
            this.rbtnSchruppMittel.AutoSize = true;
            this.rbtnSchruppMittel.Location = new System.Drawing.Point(14, 186);
            this.rbtnSchruppMittel.Name = "rbtnSchruppMittel";
            this.rbtnSchruppMittel.Size = new System.Drawing.Size(49, 17);
            this.rbtnSchruppMittel.TabIndex = 1;
            this.rbtnSchruppMittel.Text = "mittel";
            this.rbtnSchruppMittel.UseVisualStyleBackColor = true;
            this.rbtnSchruppMittel.CheckedChanged += new System.EventHandler(this.rbtnSchruppMittel_CheckedChanged);
            // 
            // rbtnSchruppWeich
            // 
            this.rbtnSchruppWeich.AutoSize = true;
            this.rbtnSchruppWeich.Checked = true;
            this.rbtnSchruppWeich.Location = new System.Drawing.Point(14, 35);
            this.rbtnSchruppWeich.Name = "rbtnSchruppWeich";
            this.rbtnSchruppWeich.Size = new System.Drawing.Size(53, 17);
            this.rbtnSchruppWeich.TabIndex = 0;
            this.rbtnSchruppWeich.TabStop = true;
            this.rbtnSchruppWeich.Text = "weich";
            this.rbtnSchruppWeich.UseVisualStyleBackColor = true;
            this.rbtnSchruppWeich.CheckedChanged += new System.EventHandler(this.rbtnSchruppWeich_CheckedChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // frmMillGeoMoWo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 544);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnLaden);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(6, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMillGeoMoWo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Werkzeug-Geometrie";
            this.Load += new System.EventHandler(this.frmMillGeoMoWo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMillGeoMoWo_FormClosing);
            this.gbxDaten.ResumeLayout(false);
            this.gbxDaten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolMill)).EndInit();
            this.gbxEckradiusTyp.ResumeLayout(false);
            this.gbxEckradiusTyp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbxSchlichten.ResumeLayout(false);
            this.gbxSchlichten.PerformLayout();
            this.panelSchlichtenHart.ResumeLayout(false);
            this.panelSchlichtenHart.PerformLayout();
            this.panelSchlichtenMittel.ResumeLayout(false);
            this.panelSchlichtenMittel.PerformLayout();
            this.panelSchlichtenWeich.ResumeLayout(false);
            this.panelSchlichtenWeich.PerformLayout();
            this.gbxSchruppen.ResumeLayout(false);
            this.gbxSchruppen.PerformLayout();
            this.panelSchruppenHart.ResumeLayout(false);
            this.panelSchruppenHart.PerformLayout();
            this.panelSchruppenMittel.ResumeLayout(false);
            this.panelSchruppenMittel.PerformLayout();
            this.panelSchruppenWeich.ResumeLayout(false);
            this.panelSchruppenWeich.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
