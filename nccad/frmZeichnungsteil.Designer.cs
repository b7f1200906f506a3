namespace nccad
{
    partial class frmZeichnungsteil
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.SplitContainer Splitter;
        internal System.Windows.Forms.Panel pnl_Zeichnungsteil;
        internal System.Windows.Forms.PictureBox picHilfe;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt1;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt2;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt3;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt4;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt5;
        internal System.Windows.Forms.Label labPicHilfe;
        internal System.Windows.Forms.Label labInfo;
        internal System.Windows.Forms.GroupBox gboZuordnung;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.TextBox txtZeichnungsteilName;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.ComboBox cboGruppenauswahl;
        internal System.Windows.Forms.Label labCADObjekteditor1;
        internal System.Windows.Forms.TextBox txtObjekteditor1;
        internal System.Windows.Forms.Label labCADObjekteditUnit1;
        internal System.Windows.Forms.Label labCADKoord1;
        internal System.Windows.Forms.Label labCADObjekteditor2;
        internal System.Windows.Forms.TextBox txtObjekteditor2;
        internal System.Windows.Forms.Label labCADObjekteditUnit2;
        internal System.Windows.Forms.Label labCADKoord2;
        internal System.Windows.Forms.Label labCADObjekteditor3;
        internal System.Windows.Forms.TextBox txtObjekteditor3;
        internal System.Windows.Forms.Label labCADObjekteditUnit3;
        internal System.Windows.Forms.Label labCADKoord3;
        internal System.Windows.Forms.Label labCADObjekteditor4;
        internal System.Windows.Forms.TextBox txtObjekteditor4;
        internal System.Windows.Forms.Label labCADObjekteditUnit4;
        internal System.Windows.Forms.Label labCADKoord4;
        internal System.Windows.Forms.Label labCADObjekteditor5;
        internal System.Windows.Forms.TextBox txtObjekteditor5;
        internal System.Windows.Forms.Label labCADObjekteditUnit5;
        internal System.Windows.Forms.Label labCADKoord5;
        internal System.Windows.Forms.Label labCADObjekteditor6;
        internal System.Windows.Forms.TextBox txtObjekteditor6;
        internal System.Windows.Forms.Label labCADObjekteditUnit6;
        internal System.Windows.Forms.Label labCADKoord6;
        internal System.Windows.Forms.Label labCADObjekteditor7;
        internal System.Windows.Forms.TextBox txtObjekteditor7;
        internal System.Windows.Forms.Label labCADObjekteditUnit7;
        internal System.Windows.Forms.Label labCADKoord7;
        internal System.Windows.Forms.Label labCADObjekteditor8;
        internal System.Windows.Forms.TextBox txtObjekteditor8;
        internal System.Windows.Forms.Label labCADObjekteditUnit8;
        internal System.Windows.Forms.Label labCADKoord8;
        internal System.Windows.Forms.Label labCADObjekteditor9;
        internal System.Windows.Forms.TextBox txtObjekteditor9;
        internal System.Windows.Forms.Label labCADObjekteditUnit9;
        internal System.Windows.Forms.Label labCADKoord9;
        internal System.Windows.Forms.Label labCADObjekteditor10;
        internal System.Windows.Forms.TextBox txtObjekteditor10;
        internal System.Windows.Forms.Label labCADObjekteditUnit10;
        internal System.Windows.Forms.Label labCADKoord10;
        internal System.Windows.Forms.Label labCADObjekteditor11;
        internal System.Windows.Forms.TextBox txtObjekteditor11;
        internal System.Windows.Forms.Label labCADObjekteditUnit11;
        internal System.Windows.Forms.Label labCADKoord11;
        internal System.Windows.Forms.Label labCADObjekteditor12;
        internal System.Windows.Forms.TextBox txtObjekteditor12;
        internal System.Windows.Forms.Label labCADObjekteditUnit12;
        internal System.Windows.Forms.Label labCADKoord12;
        internal System.Windows.Forms.RichTextBox rtbZTeil;
        internal System.Windows.Forms.Label lblGewindeTyp;
        internal System.Windows.Forms.ComboBox cboGewindetyp;
        internal System.Windows.Forms.Button btnKernndurchmmesser;
        internal System.Windows.Forms.Label labModul;
        internal System.Windows.Forms.Label labZahnradAussen;
        internal System.Windows.Forms.Label labZahnradInnen;
        internal System.Windows.Forms.Label labZahnstange;
        internal System.Windows.Forms.ComboBox cboNormGew_Zahnstange;
        internal System.Windows.Forms.GroupBox gboEigenschaften;
        internal System.Windows.Forms.Label labLinienart;
        internal System.Windows.Forms.PictureBox picLinienart;
        internal System.Windows.Forms.PictureBox pbxEinstellungenArt;
        internal System.Windows.Forms.NumericUpDown numUD_Linienart;
        internal System.Windows.Forms.Label labLinienbreite;
        internal System.Windows.Forms.PictureBox picLinienbreite;
        internal System.Windows.Forms.PictureBox pbxEinstellungenDicke;
        internal System.Windows.Forms.NumericUpDown numUD_Linienbreite;
        internal System.Windows.Forms.GroupBox gboZuordnungGruppen;
        internal System.Windows.Forms.Label labGroupName;
        internal System.Windows.Forms.TextBox txtGroupName;
        internal System.Windows.Forms.CheckBox chkGroupVisible;
        internal System.Windows.Forms.CheckBox chkGroupGesperrt;
        internal System.Windows.Forms.Label labGroupColor;
        internal System.Windows.Forms.Panel GroupColor;
        internal System.Windows.Forms.GroupBox gboZuordnungEbene;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtEbeneName;
        internal System.Windows.Forms.Label lblHilfsachseEbene;
        internal System.Windows.Forms.TextBox txtPosYHilfslinie;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.GroupBox gboTechEbene;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtStartwinkelU;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.TextBox txtWinkelVersatzU;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.TextBox txtAnzahl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Splitter = new System.Windows.Forms.SplitContainer();
            this.pnl_Zeichnungsteil = new System.Windows.Forms.Panel();
            this.picHilfe = new System.Windows.Forms.PictureBox();
            this.rbtnBezugspunkt1 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt2 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt3 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt4 = new System.Windows.Forms.RadioButton();
            this.rbtnBezugspunkt5 = new System.Windows.Forms.RadioButton();
            this.labPicHilfe = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.gboZuordnung = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtZeichnungsteilName = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cboGruppenauswahl = new System.Windows.Forms.ComboBox();
            this.labCADObjekteditor1 = new System.Windows.Forms.Label();
            this.txtObjekteditor1 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit1 = new System.Windows.Forms.Label();
            this.labCADKoord1 = new System.Windows.Forms.Label();
            this.labCADObjekteditor2 = new System.Windows.Forms.Label();
            this.txtObjekteditor2 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit2 = new System.Windows.Forms.Label();
            this.labCADKoord2 = new System.Windows.Forms.Label();
            this.labCADObjekteditor3 = new System.Windows.Forms.Label();
            this.txtObjekteditor3 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit3 = new System.Windows.Forms.Label();
            this.labCADKoord3 = new System.Windows.Forms.Label();
            this.labCADObjekteditor4 = new System.Windows.Forms.Label();
            this.txtObjekteditor4 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit4 = new System.Windows.Forms.Label();
            this.labCADKoord4 = new System.Windows.Forms.Label();
            this.labCADObjekteditor5 = new System.Windows.Forms.Label();
            this.txtObjekteditor5 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit5 = new System.Windows.Forms.Label();
            this.labCADKoord5 = new System.Windows.Forms.Label();
            this.labCADObjekteditor6 = new System.Windows.Forms.Label();
            this.txtObjekteditor6 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit6 = new System.Windows.Forms.Label();
            this.labCADKoord6 = new System.Windows.Forms.Label();
            this.labCADObjekteditor7 = new System.Windows.Forms.Label();
            this.txtObjekteditor7 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit7 = new System.Windows.Forms.Label();
            this.labCADKoord7 = new System.Windows.Forms.Label();
            this.labCADObjekteditor8 = new System.Windows.Forms.Label();
            this.txtObjekteditor8 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit8 = new System.Windows.Forms.Label();
            this.labCADKoord8 = new System.Windows.Forms.Label();
            this.labCADObjekteditor9 = new System.Windows.Forms.Label();
            this.txtObjekteditor9 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit9 = new System.Windows.Forms.Label();
            this.labCADKoord9 = new System.Windows.Forms.Label();
            this.labCADObjekteditor10 = new System.Windows.Forms.Label();
            this.txtObjekteditor10 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit10 = new System.Windows.Forms.Label();
            this.labCADKoord10 = new System.Windows.Forms.Label();
            this.labCADObjekteditor11 = new System.Windows.Forms.Label();
            this.txtObjekteditor11 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit11 = new System.Windows.Forms.Label();
            this.labCADKoord11 = new System.Windows.Forms.Label();
            this.labCADObjekteditor12 = new System.Windows.Forms.Label();
            this.txtObjekteditor12 = new System.Windows.Forms.TextBox();
            this.labCADObjekteditUnit12 = new System.Windows.Forms.Label();
            this.labCADKoord12 = new System.Windows.Forms.Label();
            this.rtbZTeil = new System.Windows.Forms.RichTextBox();
            this.lblGewindeTyp = new System.Windows.Forms.Label();
            this.cboGewindetyp = new System.Windows.Forms.ComboBox();
            this.btnKernndurchmmesser = new System.Windows.Forms.Button();
            this.labModul = new System.Windows.Forms.Label();
            this.labZahnradAussen = new System.Windows.Forms.Label();
            this.labZahnradInnen = new System.Windows.Forms.Label();
            this.labZahnstange = new System.Windows.Forms.Label();
            this.cboNormGew_Zahnstange = new System.Windows.Forms.ComboBox();
            this.gboEigenschaften = new System.Windows.Forms.GroupBox();
            this.labLinienart = new System.Windows.Forms.Label();
            this.picLinienart = new System.Windows.Forms.PictureBox();
            this.pbxEinstellungenArt = new System.Windows.Forms.PictureBox();
            this.numUD_Linienart = new System.Windows.Forms.NumericUpDown();
            this.labLinienbreite = new System.Windows.Forms.Label();
            this.picLinienbreite = new System.Windows.Forms.PictureBox();
            this.pbxEinstellungenDicke = new System.Windows.Forms.PictureBox();
            this.numUD_Linienbreite = new System.Windows.Forms.NumericUpDown();
            this.gboZuordnungGruppen = new System.Windows.Forms.GroupBox();
            this.labGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.chkGroupVisible = new System.Windows.Forms.CheckBox();
            this.chkGroupGesperrt = new System.Windows.Forms.CheckBox();
            this.labGroupColor = new System.Windows.Forms.Label();
            this.GroupColor = new System.Windows.Forms.Panel();
            this.gboZuordnungEbene = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEbeneName = new System.Windows.Forms.TextBox();
            this.lblHilfsachseEbene = new System.Windows.Forms.Label();
            this.txtPosYHilfslinie = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gboTechEbene = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStartwinkelU = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtWinkelVersatzU = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAnzahl = new System.Windows.Forms.TextBox();
            this.Splitter.Panel1.SuspendLayout();
            this.Splitter.Panel2.SuspendLayout();
            this.Splitter.SuspendLayout();
            this.SuspendLayout();
            // pnl_Zeichnungsteil
            this.pnl_Zeichnungsteil.Name = "pnl_Zeichnungsteil";
            this.pnl_Zeichnungsteil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Zeichnungsteil.AutoScroll = true;
            // picHilfe
            this.picHilfe.Name = "picHilfe";
            this.picHilfe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHilfe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // rbtnBezugspunkt1
            this.rbtnBezugspunkt1.Name = "rbtnBezugspunkt1";
            this.rbtnBezugspunkt1.Location = new System.Drawing.Point(10, 10);
            this.rbtnBezugspunkt1.Size = new System.Drawing.Size(70, 20);
            this.rbtnBezugspunkt1.Text = "1";
            this.rbtnBezugspunkt1.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt_CheckedChanged);
            // rbtnBezugspunkt2
            this.rbtnBezugspunkt2.Name = "rbtnBezugspunkt2";
            this.rbtnBezugspunkt2.Location = new System.Drawing.Point(85, 10);
            this.rbtnBezugspunkt2.Size = new System.Drawing.Size(70, 20);
            this.rbtnBezugspunkt2.Text = "2";
            this.rbtnBezugspunkt2.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt_CheckedChanged);
            // rbtnBezugspunkt3
            this.rbtnBezugspunkt3.Name = "rbtnBezugspunkt3";
            this.rbtnBezugspunkt3.Location = new System.Drawing.Point(160, 10);
            this.rbtnBezugspunkt3.Size = new System.Drawing.Size(70, 20);
            this.rbtnBezugspunkt3.Text = "3";
            this.rbtnBezugspunkt3.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt_CheckedChanged);
            // rbtnBezugspunkt4
            this.rbtnBezugspunkt4.Name = "rbtnBezugspunkt4";
            this.rbtnBezugspunkt4.Location = new System.Drawing.Point(235, 10);
            this.rbtnBezugspunkt4.Size = new System.Drawing.Size(70, 20);
            this.rbtnBezugspunkt4.Text = "4";
            this.rbtnBezugspunkt4.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt_CheckedChanged);
            // rbtnBezugspunkt5
            this.rbtnBezugspunkt5.Name = "rbtnBezugspunkt5";
            this.rbtnBezugspunkt5.Location = new System.Drawing.Point(310, 10);
            this.rbtnBezugspunkt5.Size = new System.Drawing.Size(70, 20);
            this.rbtnBezugspunkt5.Text = "5";
            this.rbtnBezugspunkt5.CheckedChanged += new System.EventHandler(this.rbtnBezugspunkt_CheckedChanged);
            // labPicHilfe
            this.labPicHilfe.Name = "labPicHilfe";
            this.labPicHilfe.Location = new System.Drawing.Point(10, 40);
            this.labPicHilfe.Size = new System.Drawing.Size(400, 20);
            this.labPicHilfe.AutoSize = false;
            this.labPicHilfe.Visible = false;
            // labInfo
            this.labInfo.Name = "labInfo";
            this.labInfo.Location = new System.Drawing.Point(10, 65);
            this.labInfo.Size = new System.Drawing.Size(400, 40);
            this.labInfo.AutoSize = false;
            this.labInfo.Visible = false;
            // gboZuordnung
            this.gboZuordnung.Name = "gboZuordnung";
            this.gboZuordnung.Location = new System.Drawing.Point(0, 0);
            this.gboZuordnung.Size = new System.Drawing.Size(395, 75);
            // label45
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(6, 20);
            this.label45.Size = new System.Drawing.Size(110, 20);
            this.label45.AutoSize = false;
            // txtZeichnungsteilName
            this.txtZeichnungsteilName.Name = "txtZeichnungsteilName";
            this.txtZeichnungsteilName.Location = new System.Drawing.Point(120, 18);
            this.txtZeichnungsteilName.Size = new System.Drawing.Size(265, 20);
            this.txtZeichnungsteilName.TextChanged += new System.EventHandler(this.txtZeichnungsteilName_TextChanged);
            // label46
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(6, 46);
            this.label46.Size = new System.Drawing.Size(110, 20);
            this.label46.AutoSize = false;
            // cboGruppenauswahl
            this.cboGruppenauswahl.Name = "cboGruppenauswahl";
            // Until the group names are listed (frmMaster.Gruppennamen_anzeigen) the entries are the
            // group numbers: the index is the group (0 = no group), as GruppePruefen_Anlegen sets it.
            this.cboGruppenauswahl.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboGruppenauswahl.Location = new System.Drawing.Point(120, 44);
            this.cboGruppenauswahl.Size = new System.Drawing.Size(265, 21);
            this.cboGruppenauswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGruppenauswahl.SelectionChangeCommitted += new System.EventHandler(this.cboGruppenauswahl_SelectionChangeCommitted);
            this.cboGruppenauswahl.SelectedIndexChanged += new System.EventHandler(this.cboGruppenauswahl_SelectedIndexChanged);
            // labCADObjekteditor1
            this.labCADObjekteditor1.Name = "labCADObjekteditor1";
            this.labCADObjekteditor1.Location = new System.Drawing.Point(2, 83);
            this.labCADObjekteditor1.Size = new System.Drawing.Size(45, 18);
            this.labCADObjekteditor1.AutoSize = false;
            this.labCADObjekteditor1.Visible = false;
            // txtObjekteditor1
            this.txtObjekteditor1.Name = "txtObjekteditor1";
            this.txtObjekteditor1.Location = new System.Drawing.Point(48, 80);
            this.txtObjekteditor1.Size = new System.Drawing.Size(110, 20);
            this.txtObjekteditor1.Visible = false;
            this.txtObjekteditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor1.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit1
            this.labCADObjekteditUnit1.Name = "labCADObjekteditUnit1";
            this.labCADObjekteditUnit1.Location = new System.Drawing.Point(160, 83);
            this.labCADObjekteditUnit1.Size = new System.Drawing.Size(55, 18);
            this.labCADObjekteditUnit1.AutoSize = false;
            this.labCADObjekteditUnit1.Visible = false;
            // labCADKoord1
            this.labCADKoord1.Name = "labCADKoord1";
            this.labCADKoord1.Location = new System.Drawing.Point(365, 83);
            this.labCADKoord1.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord1.AutoSize = false;
            this.labCADKoord1.Visible = false;
            // labCADObjekteditor2
            this.labCADObjekteditor2.Name = "labCADObjekteditor2";
            this.labCADObjekteditor2.Location = new System.Drawing.Point(218, 83);
            this.labCADObjekteditor2.Size = new System.Drawing.Size(25, 18);
            this.labCADObjekteditor2.AutoSize = false;
            this.labCADObjekteditor2.Visible = false;
            // txtObjekteditor2
            this.txtObjekteditor2.Name = "txtObjekteditor2";
            this.txtObjekteditor2.Location = new System.Drawing.Point(245, 80);
            this.txtObjekteditor2.Size = new System.Drawing.Size(80, 20);
            this.txtObjekteditor2.Visible = false;
            this.txtObjekteditor2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor2.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit2
            this.labCADObjekteditUnit2.Name = "labCADObjekteditUnit2";
            this.labCADObjekteditUnit2.Location = new System.Drawing.Point(327, 83);
            this.labCADObjekteditUnit2.Size = new System.Drawing.Size(50, 18);
            this.labCADObjekteditUnit2.AutoSize = false;
            this.labCADObjekteditUnit2.Visible = false;
            // labCADKoord2
            this.labCADKoord2.Name = "labCADKoord2";
            this.labCADKoord2.Location = new System.Drawing.Point(365, 83);
            this.labCADKoord2.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord2.AutoSize = false;
            this.labCADKoord2.Visible = false;
            // labCADObjekteditor3
            this.labCADObjekteditor3.Name = "labCADObjekteditor3";
            this.labCADObjekteditor3.Location = new System.Drawing.Point(2, 108);
            this.labCADObjekteditor3.Size = new System.Drawing.Size(45, 18);
            this.labCADObjekteditor3.AutoSize = false;
            this.labCADObjekteditor3.Visible = false;
            // txtObjekteditor3
            this.txtObjekteditor3.Name = "txtObjekteditor3";
            this.txtObjekteditor3.Location = new System.Drawing.Point(48, 105);
            this.txtObjekteditor3.Size = new System.Drawing.Size(110, 20);
            this.txtObjekteditor3.Visible = false;
            this.txtObjekteditor3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor3.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit3
            this.labCADObjekteditUnit3.Name = "labCADObjekteditUnit3";
            this.labCADObjekteditUnit3.Location = new System.Drawing.Point(160, 108);
            this.labCADObjekteditUnit3.Size = new System.Drawing.Size(55, 18);
            this.labCADObjekteditUnit3.AutoSize = false;
            this.labCADObjekteditUnit3.Visible = false;
            // labCADKoord3
            this.labCADKoord3.Name = "labCADKoord3";
            this.labCADKoord3.Location = new System.Drawing.Point(365, 108);
            this.labCADKoord3.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord3.AutoSize = false;
            this.labCADKoord3.Visible = false;
            // labCADObjekteditor4
            this.labCADObjekteditor4.Name = "labCADObjekteditor4";
            this.labCADObjekteditor4.Location = new System.Drawing.Point(218, 108);
            this.labCADObjekteditor4.Size = new System.Drawing.Size(25, 18);
            this.labCADObjekteditor4.AutoSize = false;
            this.labCADObjekteditor4.Visible = false;
            // txtObjekteditor4
            this.txtObjekteditor4.Name = "txtObjekteditor4";
            this.txtObjekteditor4.Location = new System.Drawing.Point(245, 105);
            this.txtObjekteditor4.Size = new System.Drawing.Size(80, 20);
            this.txtObjekteditor4.Visible = false;
            this.txtObjekteditor4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor4.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit4
            this.labCADObjekteditUnit4.Name = "labCADObjekteditUnit4";
            this.labCADObjekteditUnit4.Location = new System.Drawing.Point(327, 108);
            this.labCADObjekteditUnit4.Size = new System.Drawing.Size(50, 18);
            this.labCADObjekteditUnit4.AutoSize = false;
            this.labCADObjekteditUnit4.Visible = false;
            // labCADKoord4
            this.labCADKoord4.Name = "labCADKoord4";
            this.labCADKoord4.Location = new System.Drawing.Point(365, 108);
            this.labCADKoord4.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord4.AutoSize = false;
            this.labCADKoord4.Visible = false;
            // labCADObjekteditor5
            this.labCADObjekteditor5.Name = "labCADObjekteditor5";
            this.labCADObjekteditor5.Location = new System.Drawing.Point(2, 133);
            this.labCADObjekteditor5.Size = new System.Drawing.Size(45, 18);
            this.labCADObjekteditor5.AutoSize = false;
            this.labCADObjekteditor5.Visible = false;
            // txtObjekteditor5
            this.txtObjekteditor5.Name = "txtObjekteditor5";
            this.txtObjekteditor5.Location = new System.Drawing.Point(48, 130);
            this.txtObjekteditor5.Size = new System.Drawing.Size(110, 20);
            this.txtObjekteditor5.Visible = false;
            this.txtObjekteditor5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor5.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit5
            this.labCADObjekteditUnit5.Name = "labCADObjekteditUnit5";
            this.labCADObjekteditUnit5.Location = new System.Drawing.Point(160, 133);
            this.labCADObjekteditUnit5.Size = new System.Drawing.Size(55, 18);
            this.labCADObjekteditUnit5.AutoSize = false;
            this.labCADObjekteditUnit5.Visible = false;
            // labCADKoord5
            this.labCADKoord5.Name = "labCADKoord5";
            this.labCADKoord5.Location = new System.Drawing.Point(365, 133);
            this.labCADKoord5.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord5.AutoSize = false;
            this.labCADKoord5.Visible = false;
            // labCADObjekteditor6
            this.labCADObjekteditor6.Name = "labCADObjekteditor6";
            this.labCADObjekteditor6.Location = new System.Drawing.Point(218, 133);
            this.labCADObjekteditor6.Size = new System.Drawing.Size(25, 18);
            this.labCADObjekteditor6.AutoSize = false;
            this.labCADObjekteditor6.Visible = false;
            // txtObjekteditor6
            this.txtObjekteditor6.Name = "txtObjekteditor6";
            this.txtObjekteditor6.Location = new System.Drawing.Point(245, 130);
            this.txtObjekteditor6.Size = new System.Drawing.Size(80, 20);
            this.txtObjekteditor6.Visible = false;
            this.txtObjekteditor6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor6.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit6
            this.labCADObjekteditUnit6.Name = "labCADObjekteditUnit6";
            this.labCADObjekteditUnit6.Location = new System.Drawing.Point(327, 133);
            this.labCADObjekteditUnit6.Size = new System.Drawing.Size(50, 18);
            this.labCADObjekteditUnit6.AutoSize = false;
            this.labCADObjekteditUnit6.Visible = false;
            // labCADKoord6
            this.labCADKoord6.Name = "labCADKoord6";
            this.labCADKoord6.Location = new System.Drawing.Point(365, 133);
            this.labCADKoord6.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord6.AutoSize = false;
            this.labCADKoord6.Visible = false;
            // labCADObjekteditor7
            this.labCADObjekteditor7.Name = "labCADObjekteditor7";
            this.labCADObjekteditor7.Location = new System.Drawing.Point(2, 158);
            this.labCADObjekteditor7.Size = new System.Drawing.Size(45, 18);
            this.labCADObjekteditor7.AutoSize = false;
            this.labCADObjekteditor7.Visible = false;
            // txtObjekteditor7
            this.txtObjekteditor7.Name = "txtObjekteditor7";
            this.txtObjekteditor7.Location = new System.Drawing.Point(48, 155);
            this.txtObjekteditor7.Size = new System.Drawing.Size(110, 20);
            this.txtObjekteditor7.Visible = false;
            this.txtObjekteditor7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor7.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit7
            this.labCADObjekteditUnit7.Name = "labCADObjekteditUnit7";
            this.labCADObjekteditUnit7.Location = new System.Drawing.Point(160, 158);
            this.labCADObjekteditUnit7.Size = new System.Drawing.Size(55, 18);
            this.labCADObjekteditUnit7.AutoSize = false;
            this.labCADObjekteditUnit7.Visible = false;
            // labCADKoord7
            this.labCADKoord7.Name = "labCADKoord7";
            this.labCADKoord7.Location = new System.Drawing.Point(365, 158);
            this.labCADKoord7.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord7.AutoSize = false;
            this.labCADKoord7.Visible = false;
            // labCADObjekteditor8
            this.labCADObjekteditor8.Name = "labCADObjekteditor8";
            this.labCADObjekteditor8.Location = new System.Drawing.Point(218, 158);
            this.labCADObjekteditor8.Size = new System.Drawing.Size(25, 18);
            this.labCADObjekteditor8.AutoSize = false;
            this.labCADObjekteditor8.Visible = false;
            // txtObjekteditor8
            this.txtObjekteditor8.Name = "txtObjekteditor8";
            this.txtObjekteditor8.Location = new System.Drawing.Point(245, 155);
            this.txtObjekteditor8.Size = new System.Drawing.Size(80, 20);
            this.txtObjekteditor8.Visible = false;
            this.txtObjekteditor8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor8.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit8
            this.labCADObjekteditUnit8.Name = "labCADObjekteditUnit8";
            this.labCADObjekteditUnit8.Location = new System.Drawing.Point(327, 158);
            this.labCADObjekteditUnit8.Size = new System.Drawing.Size(50, 18);
            this.labCADObjekteditUnit8.AutoSize = false;
            this.labCADObjekteditUnit8.Visible = false;
            // labCADKoord8
            this.labCADKoord8.Name = "labCADKoord8";
            this.labCADKoord8.Location = new System.Drawing.Point(365, 158);
            this.labCADKoord8.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord8.AutoSize = false;
            this.labCADKoord8.Visible = false;
            // labCADObjekteditor9
            this.labCADObjekteditor9.Name = "labCADObjekteditor9";
            this.labCADObjekteditor9.Location = new System.Drawing.Point(2, 183);
            this.labCADObjekteditor9.Size = new System.Drawing.Size(45, 18);
            this.labCADObjekteditor9.AutoSize = false;
            this.labCADObjekteditor9.Visible = false;
            // txtObjekteditor9
            this.txtObjekteditor9.Name = "txtObjekteditor9";
            this.txtObjekteditor9.Location = new System.Drawing.Point(48, 180);
            this.txtObjekteditor9.Size = new System.Drawing.Size(110, 20);
            this.txtObjekteditor9.Visible = false;
            this.txtObjekteditor9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor9.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit9
            this.labCADObjekteditUnit9.Name = "labCADObjekteditUnit9";
            this.labCADObjekteditUnit9.Location = new System.Drawing.Point(160, 183);
            this.labCADObjekteditUnit9.Size = new System.Drawing.Size(55, 18);
            this.labCADObjekteditUnit9.AutoSize = false;
            this.labCADObjekteditUnit9.Visible = false;
            // labCADKoord9
            this.labCADKoord9.Name = "labCADKoord9";
            this.labCADKoord9.Location = new System.Drawing.Point(365, 183);
            this.labCADKoord9.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord9.AutoSize = false;
            this.labCADKoord9.Visible = false;
            // labCADObjekteditor10
            this.labCADObjekteditor10.Name = "labCADObjekteditor10";
            this.labCADObjekteditor10.Location = new System.Drawing.Point(218, 183);
            this.labCADObjekteditor10.Size = new System.Drawing.Size(25, 18);
            this.labCADObjekteditor10.AutoSize = false;
            this.labCADObjekteditor10.Visible = false;
            // txtObjekteditor10
            this.txtObjekteditor10.Name = "txtObjekteditor10";
            this.txtObjekteditor10.Location = new System.Drawing.Point(245, 180);
            this.txtObjekteditor10.Size = new System.Drawing.Size(80, 20);
            this.txtObjekteditor10.Visible = false;
            this.txtObjekteditor10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor10.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit10
            this.labCADObjekteditUnit10.Name = "labCADObjekteditUnit10";
            this.labCADObjekteditUnit10.Location = new System.Drawing.Point(327, 183);
            this.labCADObjekteditUnit10.Size = new System.Drawing.Size(50, 18);
            this.labCADObjekteditUnit10.AutoSize = false;
            this.labCADObjekteditUnit10.Visible = false;
            // labCADKoord10
            this.labCADKoord10.Name = "labCADKoord10";
            this.labCADKoord10.Location = new System.Drawing.Point(365, 183);
            this.labCADKoord10.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord10.AutoSize = false;
            this.labCADKoord10.Visible = false;
            // labCADObjekteditor11
            this.labCADObjekteditor11.Name = "labCADObjekteditor11";
            this.labCADObjekteditor11.Location = new System.Drawing.Point(2, 208);
            this.labCADObjekteditor11.Size = new System.Drawing.Size(45, 18);
            this.labCADObjekteditor11.AutoSize = false;
            this.labCADObjekteditor11.Visible = false;
            // txtObjekteditor11
            this.txtObjekteditor11.Name = "txtObjekteditor11";
            this.txtObjekteditor11.Location = new System.Drawing.Point(48, 205);
            this.txtObjekteditor11.Size = new System.Drawing.Size(110, 20);
            this.txtObjekteditor11.Visible = false;
            this.txtObjekteditor11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor11.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit11
            this.labCADObjekteditUnit11.Name = "labCADObjekteditUnit11";
            this.labCADObjekteditUnit11.Location = new System.Drawing.Point(160, 208);
            this.labCADObjekteditUnit11.Size = new System.Drawing.Size(55, 18);
            this.labCADObjekteditUnit11.AutoSize = false;
            this.labCADObjekteditUnit11.Visible = false;
            // labCADKoord11
            this.labCADKoord11.Name = "labCADKoord11";
            this.labCADKoord11.Location = new System.Drawing.Point(365, 208);
            this.labCADKoord11.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord11.AutoSize = false;
            this.labCADKoord11.Visible = false;
            // labCADObjekteditor12
            this.labCADObjekteditor12.Name = "labCADObjekteditor12";
            this.labCADObjekteditor12.Location = new System.Drawing.Point(218, 208);
            this.labCADObjekteditor12.Size = new System.Drawing.Size(25, 18);
            this.labCADObjekteditor12.AutoSize = false;
            this.labCADObjekteditor12.Visible = false;
            // txtObjekteditor12
            this.txtObjekteditor12.Name = "txtObjekteditor12";
            this.txtObjekteditor12.Location = new System.Drawing.Point(245, 205);
            this.txtObjekteditor12.Size = new System.Drawing.Size(80, 20);
            this.txtObjekteditor12.Visible = false;
            this.txtObjekteditor12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObjekteditor_KeyDown);
            this.txtObjekteditor12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjekteditor_KeyPress);
            this.txtObjekteditor12.Leave += new System.EventHandler(this.txtObjekteditor_Leave);
            // labCADObjekteditUnit12
            this.labCADObjekteditUnit12.Name = "labCADObjekteditUnit12";
            this.labCADObjekteditUnit12.Location = new System.Drawing.Point(327, 208);
            this.labCADObjekteditUnit12.Size = new System.Drawing.Size(50, 18);
            this.labCADObjekteditUnit12.AutoSize = false;
            this.labCADObjekteditUnit12.Visible = false;
            // labCADKoord12
            this.labCADKoord12.Name = "labCADKoord12";
            this.labCADKoord12.Location = new System.Drawing.Point(365, 208);
            this.labCADKoord12.Size = new System.Drawing.Size(25, 18);
            this.labCADKoord12.AutoSize = false;
            this.labCADKoord12.Visible = false;
            // rtbZTeil
            this.rtbZTeil.Name = "rtbZTeil";
            this.rtbZTeil.Location = new System.Drawing.Point(2, 232);
            this.rtbZTeil.Size = new System.Drawing.Size(390, 90);
            this.rtbZTeil.Visible = false;
            // lblGewindeTyp
            this.lblGewindeTyp.Name = "lblGewindeTyp";
            this.lblGewindeTyp.Location = new System.Drawing.Point(2, 330);
            this.lblGewindeTyp.Size = new System.Drawing.Size(110, 18);
            this.lblGewindeTyp.AutoSize = false;
            this.lblGewindeTyp.Visible = false;
            // cboGewindetyp
            this.cboGewindetyp.Name = "cboGewindetyp";
            this.cboGewindetyp.Location = new System.Drawing.Point(115, 328);
            this.cboGewindetyp.Size = new System.Drawing.Size(150, 21);
            this.cboGewindetyp.Visible = false;
            this.cboGewindetyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // btnKernndurchmmesser
            this.btnKernndurchmmesser.Name = "btnKernndurchmmesser";
            this.btnKernndurchmmesser.Location = new System.Drawing.Point(270, 327);
            this.btnKernndurchmmesser.Size = new System.Drawing.Size(135, 23);
            this.btnKernndurchmmesser.Visible = false;
            // labModul
            this.labModul.Name = "labModul";
            this.labModul.Location = new System.Drawing.Point(2, 356);
            this.labModul.Size = new System.Drawing.Size(110, 18);
            this.labModul.AutoSize = false;
            this.labModul.Visible = false;
            // labZahnradAussen
            this.labZahnradAussen.Name = "labZahnradAussen";
            this.labZahnradAussen.Location = new System.Drawing.Point(2, 356);
            this.labZahnradAussen.Size = new System.Drawing.Size(110, 18);
            this.labZahnradAussen.AutoSize = false;
            this.labZahnradAussen.Visible = false;
            // labZahnradInnen
            this.labZahnradInnen.Name = "labZahnradInnen";
            this.labZahnradInnen.Location = new System.Drawing.Point(2, 356);
            this.labZahnradInnen.Size = new System.Drawing.Size(110, 18);
            this.labZahnradInnen.AutoSize = false;
            this.labZahnradInnen.Visible = false;
            // labZahnstange
            this.labZahnstange.Name = "labZahnstange";
            this.labZahnstange.Location = new System.Drawing.Point(2, 356);
            this.labZahnstange.Size = new System.Drawing.Size(110, 18);
            this.labZahnstange.AutoSize = false;
            this.labZahnstange.Visible = false;
            // cboNormGew_Zahnstange
            this.cboNormGew_Zahnstange.Name = "cboNormGew_Zahnstange";
            this.cboNormGew_Zahnstange.Location = new System.Drawing.Point(115, 354);
            this.cboNormGew_Zahnstange.Size = new System.Drawing.Size(150, 21);
            this.cboNormGew_Zahnstange.Visible = false;
            this.cboNormGew_Zahnstange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // gboEigenschaften
            this.gboEigenschaften.Name = "gboEigenschaften";
            this.gboEigenschaften.Location = new System.Drawing.Point(0, 382);
            this.gboEigenschaften.Size = new System.Drawing.Size(395, 75);
            // labLinienart
            this.labLinienart.Name = "labLinienart";
            this.labLinienart.Location = new System.Drawing.Point(6, 20);
            this.labLinienart.Size = new System.Drawing.Size(110, 20);
            this.labLinienart.AutoSize = false;
            // picLinienart
            this.picLinienart.Name = "picLinienart";
            this.picLinienart.Location = new System.Drawing.Point(120, 16);
            this.picLinienart.Size = new System.Drawing.Size(150, 24);
            this.picLinienart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // pbxEinstellungenArt
            this.pbxEinstellungenArt.Name = "pbxEinstellungenArt";
            this.pbxEinstellungenArt.Location = new System.Drawing.Point(275, 16);
            this.pbxEinstellungenArt.Size = new System.Drawing.Size(24, 24);
            this.pbxEinstellungenArt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxEinstellungenArt_MouseDown);
            // numUD_Linienart
            this.numUD_Linienart.Name = "numUD_Linienart";
            this.numUD_Linienart.Location = new System.Drawing.Point(305, 18);
            this.numUD_Linienart.Size = new System.Drawing.Size(60, 20);
            this.numUD_Linienart.Minimum = 1;
            this.numUD_Linienart.Maximum = 8;
            this.numUD_Linienart.Value = 1;
            this.numUD_Linienart.ValueChanged += new System.EventHandler(this.numUD_Linie_ValueChanged);
            // labLinienbreite
            this.labLinienbreite.Name = "labLinienbreite";
            this.labLinienbreite.Location = new System.Drawing.Point(6, 48);
            this.labLinienbreite.Size = new System.Drawing.Size(110, 20);
            this.labLinienbreite.AutoSize = false;
            // picLinienbreite
            this.picLinienbreite.Name = "picLinienbreite";
            this.picLinienbreite.Location = new System.Drawing.Point(120, 44);
            this.picLinienbreite.Size = new System.Drawing.Size(150, 24);
            this.picLinienbreite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // pbxEinstellungenDicke
            this.pbxEinstellungenDicke.Name = "pbxEinstellungenDicke";
            this.pbxEinstellungenDicke.Location = new System.Drawing.Point(275, 44);
            this.pbxEinstellungenDicke.Size = new System.Drawing.Size(24, 24);
            this.pbxEinstellungenDicke.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxEinstellungenDicke_MouseDown);
            // numUD_Linienbreite
            this.numUD_Linienbreite.Name = "numUD_Linienbreite";
            this.numUD_Linienbreite.Location = new System.Drawing.Point(305, 46);
            this.numUD_Linienbreite.Size = new System.Drawing.Size(60, 20);
            this.numUD_Linienbreite.Minimum = 1;
            this.numUD_Linienbreite.Maximum = 3;
            this.numUD_Linienbreite.Value = 1;
            this.numUD_Linienbreite.ValueChanged += new System.EventHandler(this.numUD_Linie_ValueChanged);
            // gboZuordnungGruppen
            this.gboZuordnungGruppen.Name = "gboZuordnungGruppen";
            this.gboZuordnungGruppen.Location = new System.Drawing.Point(0, 462);
            this.gboZuordnungGruppen.Size = new System.Drawing.Size(395, 100);
            this.gboZuordnungGruppen.Visible = false;
            // labGroupName
            this.labGroupName.Name = "labGroupName";
            this.labGroupName.Location = new System.Drawing.Point(6, 20);
            this.labGroupName.Size = new System.Drawing.Size(110, 20);
            this.labGroupName.AutoSize = false;
            // txtGroupName
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Location = new System.Drawing.Point(120, 18);
            this.txtGroupName.Size = new System.Drawing.Size(265, 20);
            // chkGroupVisible
            this.chkGroupVisible.Name = "chkGroupVisible";
            this.chkGroupVisible.Location = new System.Drawing.Point(6, 44);
            this.chkGroupVisible.Size = new System.Drawing.Size(190, 20);
            // chkGroupGesperrt
            this.chkGroupGesperrt.Name = "chkGroupGesperrt";
            this.chkGroupGesperrt.Location = new System.Drawing.Point(200, 44);
            this.chkGroupGesperrt.Size = new System.Drawing.Size(200, 20);
            // labGroupColor
            this.labGroupColor.Name = "labGroupColor";
            this.labGroupColor.Location = new System.Drawing.Point(6, 72);
            this.labGroupColor.Size = new System.Drawing.Size(110, 20);
            this.labGroupColor.AutoSize = false;
            // GroupColor
            this.GroupColor.Name = "GroupColor";
            this.GroupColor.Location = new System.Drawing.Point(120, 70);
            this.GroupColor.Size = new System.Drawing.Size(60, 20);
            this.GroupColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GroupColor.Click += new System.EventHandler(this.GroupColor_Click);
            // gboZuordnungEbene
            this.gboZuordnungEbene.Name = "gboZuordnungEbene";
            this.gboZuordnungEbene.Location = new System.Drawing.Point(0, 566);
            this.gboZuordnungEbene.Size = new System.Drawing.Size(395, 75);
            this.gboZuordnungEbene.Visible = false;
            // label4
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.AutoSize = false;
            // txtEbeneName
            this.txtEbeneName.Name = "txtEbeneName";
            this.txtEbeneName.Location = new System.Drawing.Point(120, 18);
            this.txtEbeneName.Size = new System.Drawing.Size(265, 20);
            // lblHilfsachseEbene
            this.lblHilfsachseEbene.Name = "lblHilfsachseEbene";
            this.lblHilfsachseEbene.Location = new System.Drawing.Point(6, 46);
            this.lblHilfsachseEbene.Size = new System.Drawing.Size(110, 20);
            this.lblHilfsachseEbene.AutoSize = false;
            // txtPosYHilfslinie
            this.txtPosYHilfslinie.Name = "txtPosYHilfslinie";
            this.txtPosYHilfslinie.Location = new System.Drawing.Point(120, 44);
            this.txtPosYHilfslinie.Size = new System.Drawing.Size(100, 20);
            // label9
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(225, 46);
            this.label9.Size = new System.Drawing.Size(50, 20);
            this.label9.AutoSize = false;
            this.label9.Text = "[mm]";
            // gboTechEbene
            this.gboTechEbene.Name = "gboTechEbene";
            this.gboTechEbene.Location = new System.Drawing.Point(0, 645);
            this.gboTechEbene.Size = new System.Drawing.Size(395, 100);
            this.gboTechEbene.Visible = false;
            // label1
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.AutoSize = false;
            // txtStartwinkelU
            this.txtStartwinkelU.Name = "txtStartwinkelU";
            this.txtStartwinkelU.Location = new System.Drawing.Point(160, 18);
            this.txtStartwinkelU.Size = new System.Drawing.Size(100, 20);
            // label11
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.Size = new System.Drawing.Size(150, 20);
            this.label11.AutoSize = false;
            // txtWinkelVersatzU
            this.txtWinkelVersatzU.Name = "txtWinkelVersatzU";
            this.txtWinkelVersatzU.Location = new System.Drawing.Point(160, 44);
            this.txtWinkelVersatzU.Size = new System.Drawing.Size(100, 20);
            // label14
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(6, 72);
            this.label14.Size = new System.Drawing.Size(150, 20);
            this.label14.AutoSize = false;
            // txtAnzahl
            this.txtAnzahl.Name = "txtAnzahl";
            this.txtAnzahl.Location = new System.Drawing.Point(160, 70);
            this.txtAnzahl.Size = new System.Drawing.Size(100, 20);
            // Splitter
            this.Splitter.Name = "Splitter";
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.Splitter.SplitterDistance = 470;
            this.Splitter.Panel1.Controls.Add(this.pnl_Zeichnungsteil);
            this.Splitter.Panel2.Controls.Add(this.picHilfe);
            this.picHilfe.Controls.Add(this.rbtnBezugspunkt1);
            this.picHilfe.Controls.Add(this.rbtnBezugspunkt2);
            this.picHilfe.Controls.Add(this.rbtnBezugspunkt3);
            this.picHilfe.Controls.Add(this.rbtnBezugspunkt4);
            this.picHilfe.Controls.Add(this.rbtnBezugspunkt5);
            this.picHilfe.Controls.Add(this.labPicHilfe);
            this.picHilfe.Controls.Add(this.labInfo);
            this.pnl_Zeichnungsteil.Controls.Add(this.gboZuordnung);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor1);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor1);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit1);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord1);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor2);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor2);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit2);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord2);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor3);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor3);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit3);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord3);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor4);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor4);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit4);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord4);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor5);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor5);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit5);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord5);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor6);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor6);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit6);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord6);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor7);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor7);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit7);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord7);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor8);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor8);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit8);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord8);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor9);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor9);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit9);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord9);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor10);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor10);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit10);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord10);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor11);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor11);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit11);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord11);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditor12);
            this.pnl_Zeichnungsteil.Controls.Add(this.txtObjekteditor12);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADObjekteditUnit12);
            this.pnl_Zeichnungsteil.Controls.Add(this.labCADKoord12);
            this.pnl_Zeichnungsteil.Controls.Add(this.rtbZTeil);
            this.pnl_Zeichnungsteil.Controls.Add(this.lblGewindeTyp);
            this.pnl_Zeichnungsteil.Controls.Add(this.cboGewindetyp);
            this.pnl_Zeichnungsteil.Controls.Add(this.btnKernndurchmmesser);
            this.pnl_Zeichnungsteil.Controls.Add(this.labModul);
            this.pnl_Zeichnungsteil.Controls.Add(this.labZahnradAussen);
            this.pnl_Zeichnungsteil.Controls.Add(this.labZahnradInnen);
            this.pnl_Zeichnungsteil.Controls.Add(this.labZahnstange);
            this.pnl_Zeichnungsteil.Controls.Add(this.cboNormGew_Zahnstange);
            this.pnl_Zeichnungsteil.Controls.Add(this.gboEigenschaften);
            this.pnl_Zeichnungsteil.Controls.Add(this.gboZuordnungGruppen);
            this.pnl_Zeichnungsteil.Controls.Add(this.gboZuordnungEbene);
            this.pnl_Zeichnungsteil.Controls.Add(this.gboTechEbene);
            this.gboZuordnung.Controls.Add(this.label45);
            this.gboZuordnung.Controls.Add(this.txtZeichnungsteilName);
            this.gboZuordnung.Controls.Add(this.label46);
            this.gboZuordnung.Controls.Add(this.cboGruppenauswahl);
            this.gboEigenschaften.Controls.Add(this.labLinienart);
            this.gboEigenschaften.Controls.Add(this.picLinienart);
            this.gboEigenschaften.Controls.Add(this.pbxEinstellungenArt);
            this.gboEigenschaften.Controls.Add(this.numUD_Linienart);
            this.gboEigenschaften.Controls.Add(this.labLinienbreite);
            this.gboEigenschaften.Controls.Add(this.picLinienbreite);
            this.gboEigenschaften.Controls.Add(this.pbxEinstellungenDicke);
            this.gboEigenschaften.Controls.Add(this.numUD_Linienbreite);
            this.gboZuordnungGruppen.Controls.Add(this.labGroupName);
            this.gboZuordnungGruppen.Controls.Add(this.txtGroupName);
            this.gboZuordnungGruppen.Controls.Add(this.chkGroupVisible);
            this.gboZuordnungGruppen.Controls.Add(this.chkGroupGesperrt);
            this.gboZuordnungGruppen.Controls.Add(this.labGroupColor);
            this.gboZuordnungGruppen.Controls.Add(this.GroupColor);
            this.gboZuordnungEbene.Controls.Add(this.label4);
            this.gboZuordnungEbene.Controls.Add(this.txtEbeneName);
            this.gboZuordnungEbene.Controls.Add(this.lblHilfsachseEbene);
            this.gboZuordnungEbene.Controls.Add(this.txtPosYHilfslinie);
            this.gboZuordnungEbene.Controls.Add(this.label9);
            this.gboTechEbene.Controls.Add(this.label1);
            this.gboTechEbene.Controls.Add(this.txtStartwinkelU);
            this.gboTechEbene.Controls.Add(this.label11);
            this.gboTechEbene.Controls.Add(this.txtWinkelVersatzU);
            this.gboTechEbene.Controls.Add(this.label14);
            this.gboTechEbene.Controls.Add(this.txtAnzahl);
            // frmZeichnungsteil
            this.ClientSize = new System.Drawing.Size(420, 620);
            this.Controls.Add(this.Splitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmZeichnungsteil";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZeichnungsteil_FormClosing);
            this.Splitter.Panel1.ResumeLayout(false);
            this.Splitter.Panel2.ResumeLayout(false);
            this.Splitter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
