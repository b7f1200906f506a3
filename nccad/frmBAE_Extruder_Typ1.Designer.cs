using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    partial class frmBAE_Extruder_Typ1
    {
        private GroupBox gbxAntrieb1;
        private Button btnOK;
        private Button btnAbbrechen;
        private Button btnSpeichern;
        private Button btnAntrieb1;
        private GroupBox gbxHeizung;
        private GroupBox gbxHeizung1;
        private Label lblTemperaturHotpointEinheit1;
        private TextBox tbxTempHotpoint1;
        private Label lblTemperaturHotpoint1;
        private Label lblOverrideFaktorEinheit1;
        private TextBox tbxOverrideFaktor1;
        private Label lblOverrideFaktor1;
        private Label lblToleranzEinheit1;
        private TextBox tbxToleranz1;
        private Label lblToleranz1;
        private Label lblHystereseEinheit1;
        private TextBox tbxHysterese1;
        private Label lblHysterese1;
        private GroupBox gbxSlicer;
        private RadioButton rbtnAntriebU1;
        private RadioButton rbtnAntriebC1;
        private Button btnStandardwerte1;
        private GroupBox gbxHeizung2;
        private CheckBox cbxHeizungAktiv2;
        private Button btnStandardwerte2;
        private CheckBox cbxNTCextern2;
        private Label lblEingesetztAls2;
        private RadioButton rbtnHzDruckbett2;
        private RadioButton rbtnHzExtruder2;
        private Label lblTemperaturHotpointEinheit2;
        private TextBox tbxTempHotpoint2;
        private Label lblTemperaturHotpoint2;
        private Label lblOverrideFaktorEinheit2;
        private TextBox tbxOverrideFaktor2;
        private Label lblOverrideFaktor2;
        private Label lblToleranzEinheit2;
        private TextBox tbxToleranz2;
        private Label lblToleranz2;
        private Label lblHystereseEinheit2;
        private TextBox tbxHysterese2;
        private Label lblHysterese2;
        private RadioButton rbtnSlicerVersion_2;
        private RadioButton rbtnSlicerVersion_1;
        private GroupBox gbxFilament;
        private Label lblWegVorUnit;
        private Label lblWegZurueckUnit;
        private TextBox tbxWegZurueck;
        private Label lblWegZurueck;
        private TextBox tbxWegVor;
        private Label lblWegVor;

        private IContainer components = null;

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
            this.gbxAntrieb1 = new GroupBox();
            this.rbtnAntriebU1 = new RadioButton();
            this.rbtnAntriebC1 = new RadioButton();
            this.btnAntrieb1 = new Button();
            this.btnOK = new Button();
            this.btnAbbrechen = new Button();
            this.btnSpeichern = new Button();
            this.gbxHeizung = new GroupBox();
            this.gbxHeizung2 = new GroupBox();
            this.cbxHeizungAktiv2 = new CheckBox();
            this.btnStandardwerte2 = new Button();
            this.cbxNTCextern2 = new CheckBox();
            this.lblEingesetztAls2 = new Label();
            this.rbtnHzDruckbett2 = new RadioButton();
            this.rbtnHzExtruder2 = new RadioButton();
            this.lblTemperaturHotpointEinheit2 = new Label();
            this.tbxTempHotpoint2 = new TextBox();
            this.lblTemperaturHotpoint2 = new Label();
            this.lblOverrideFaktorEinheit2 = new Label();
            this.tbxOverrideFaktor2 = new TextBox();
            this.lblOverrideFaktor2 = new Label();
            this.lblToleranzEinheit2 = new Label();
            this.tbxToleranz2 = new TextBox();
            this.lblToleranz2 = new Label();
            this.lblHystereseEinheit2 = new Label();
            this.tbxHysterese2 = new TextBox();
            this.lblHysterese2 = new Label();
            this.gbxHeizung1 = new GroupBox();
            this.btnStandardwerte1 = new Button();
            this.lblTemperaturHotpointEinheit1 = new Label();
            this.tbxTempHotpoint1 = new TextBox();
            this.lblTemperaturHotpoint1 = new Label();
            this.lblOverrideFaktorEinheit1 = new Label();
            this.tbxOverrideFaktor1 = new TextBox();
            this.lblOverrideFaktor1 = new Label();
            this.lblToleranzEinheit1 = new Label();
            this.tbxToleranz1 = new TextBox();
            this.lblToleranz1 = new Label();
            this.lblHystereseEinheit1 = new Label();
            this.tbxHysterese1 = new TextBox();
            this.lblHysterese1 = new Label();
            this.gbxSlicer = new GroupBox();
            this.rbtnSlicerVersion_2 = new RadioButton();
            this.rbtnSlicerVersion_1 = new RadioButton();
            this.gbxFilament = new GroupBox();
            this.lblWegVorUnit = new Label();
            this.lblWegZurueckUnit = new Label();
            this.tbxWegZurueck = new TextBox();
            this.lblWegZurueck = new Label();
            this.tbxWegVor = new TextBox();
            this.lblWegVor = new Label();
            this.gbxAntrieb1.SuspendLayout();
            this.gbxHeizung.SuspendLayout();
            this.gbxHeizung2.SuspendLayout();
            this.gbxHeizung1.SuspendLayout();
            this.gbxSlicer.SuspendLayout();
            this.gbxFilament.SuspendLayout();
            this.SuspendLayout();
            //
            // gbxAntrieb1
            //
            this.gbxAntrieb1.Controls.Add(this.rbtnAntriebU1);
            this.gbxAntrieb1.Controls.Add(this.rbtnAntriebC1);
            this.gbxAntrieb1.Controls.Add(this.btnAntrieb1);
            this.gbxAntrieb1.Location = new Point(12, 439);
            this.gbxAntrieb1.Name = "gbxAntrieb1";
            this.gbxAntrieb1.Size = new Size(300, 75);
            this.gbxAntrieb1.TabIndex = 1;
            this.gbxAntrieb1.TabStop = false;
            this.gbxAntrieb1.Text = "Antrieb";
            //
            // rbtnAntriebU1
            //
            this.rbtnAntriebU1.AutoSize = true;
            this.rbtnAntriebU1.Enabled = false;
            this.rbtnAntriebU1.Location = new Point(19, 45);
            this.rbtnAntriebU1.Name = "rbtnAntriebU1";
            this.rbtnAntriebU1.Size = new Size(66, 17);
            this.rbtnAntriebU1.TabIndex = 2;
            this.rbtnAntriebU1.Text = "U-Achse";
            this.rbtnAntriebU1.UseVisualStyleBackColor = true;
            //
            // rbtnAntriebC1
            //
            this.rbtnAntriebC1.AutoSize = true;
            this.rbtnAntriebC1.Checked = true;
            this.rbtnAntriebC1.Enabled = false;
            this.rbtnAntriebC1.Location = new Point(19, 22);
            this.rbtnAntriebC1.Name = "rbtnAntriebC1";
            this.rbtnAntriebC1.Size = new Size(65, 17);
            this.rbtnAntriebC1.TabIndex = 1;
            this.rbtnAntriebC1.TabStop = true;
            this.rbtnAntriebC1.Text = "C-Achse";
            this.rbtnAntriebC1.UseVisualStyleBackColor = true;
            //
            // btnAntrieb1
            //
            this.btnAntrieb1.Location = new Point(191, 22);
            this.btnAntrieb1.Name = "btnAntrieb1";
            this.btnAntrieb1.Size = new Size(103, 33);
            this.btnAntrieb1.TabIndex = 0;
            this.btnAntrieb1.Text = "Parameter Antrieb";
            this.btnAntrieb1.UseVisualStyleBackColor = true;
            this.btnAntrieb1.Click += this.btnAntrieb1_Click;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnOK.Location = new Point(12, 523);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += this.btnOK_Click;
            //
            // btnAbbrechen
            //
            this.btnAbbrechen.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Location = new Point(520, 523);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(100, 23);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += this.btnAbbrechen_Click;
            //
            // btnSpeichern
            //
            this.btnSpeichern.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSpeichern.Location = new Point(266, 523);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new Size(100, 23);
            this.btnSpeichern.TabIndex = 4;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += this.btnSpeichern_Click;
            //
            // gbxHeizung
            //
            this.gbxHeizung.Controls.Add(this.gbxHeizung2);
            this.gbxHeizung.Controls.Add(this.gbxHeizung1);
            this.gbxHeizung.Location = new Point(12, 12);
            this.gbxHeizung.Name = "gbxHeizung";
            this.gbxHeizung.Size = new Size(608, 305);
            this.gbxHeizung.TabIndex = 18;
            this.gbxHeizung.TabStop = false;
            this.gbxHeizung.Text = "Heizung";
            //
            // gbxHeizung2
            //
            this.gbxHeizung2.Controls.Add(this.cbxHeizungAktiv2);
            this.gbxHeizung2.Controls.Add(this.btnStandardwerte2);
            this.gbxHeizung2.Controls.Add(this.cbxNTCextern2);
            this.gbxHeizung2.Controls.Add(this.lblEingesetztAls2);
            this.gbxHeizung2.Controls.Add(this.rbtnHzDruckbett2);
            this.gbxHeizung2.Controls.Add(this.rbtnHzExtruder2);
            this.gbxHeizung2.Controls.Add(this.lblTemperaturHotpointEinheit2);
            this.gbxHeizung2.Controls.Add(this.tbxTempHotpoint2);
            this.gbxHeizung2.Controls.Add(this.lblTemperaturHotpoint2);
            this.gbxHeizung2.Controls.Add(this.lblOverrideFaktorEinheit2);
            this.gbxHeizung2.Controls.Add(this.tbxOverrideFaktor2);
            this.gbxHeizung2.Controls.Add(this.lblOverrideFaktor2);
            this.gbxHeizung2.Controls.Add(this.lblToleranzEinheit2);
            this.gbxHeizung2.Controls.Add(this.tbxToleranz2);
            this.gbxHeizung2.Controls.Add(this.lblToleranz2);
            this.gbxHeizung2.Controls.Add(this.lblHystereseEinheit2);
            this.gbxHeizung2.Controls.Add(this.tbxHysterese2);
            this.gbxHeizung2.Controls.Add(this.lblHysterese2);
            this.gbxHeizung2.Location = new Point(308, 19);
            this.gbxHeizung2.Name = "gbxHeizung2";
            this.gbxHeizung2.Size = new Size(275, 275);
            this.gbxHeizung2.TabIndex = 7;
            this.gbxHeizung2.TabStop = false;
            this.gbxHeizung2.Text = "Heizung 2";
            //
            // cbxHeizungAktiv2
            //
            this.cbxHeizungAktiv2.Location = new Point(9, 19);
            this.cbxHeizungAktiv2.Name = "cbxHeizungAktiv2";
            this.cbxHeizungAktiv2.Size = new Size(115, 20);
            this.cbxHeizungAktiv2.TabIndex = 17;
            this.cbxHeizungAktiv2.Text = "Heizung 2 aktiv";
            this.cbxHeizungAktiv2.UseVisualStyleBackColor = true;
            //
            // btnStandardwerte2
            //
            this.btnStandardwerte2.Location = new Point(143, 241);
            this.btnStandardwerte2.Name = "btnStandardwerte2";
            this.btnStandardwerte2.Size = new Size(115, 23);
            this.btnStandardwerte2.TabIndex = 16;
            this.btnStandardwerte2.Text = "Standardwerte";
            this.btnStandardwerte2.UseVisualStyleBackColor = true;
            this.btnStandardwerte2.Click += this.btnStandardwerte2_Click;
            //
            // cbxNTCextern2
            //
            this.cbxNTCextern2.Location = new Point(20, 152);
            this.cbxNTCextern2.Name = "cbxNTCextern2";
            this.cbxNTCextern2.Size = new Size(172, 24);
            this.cbxNTCextern2.TabIndex = 15;
            this.cbxNTCextern2.Text = "NTC-Tabelle extern";
            this.cbxNTCextern2.UseVisualStyleBackColor = true;
            //
            // lblEingesetztAls2
            //
            this.lblEingesetztAls2.Location = new Point(20, 178);
            this.lblEingesetztAls2.Name = "lblEingesetztAls2";
            this.lblEingesetztAls2.Size = new Size(120, 20);
            this.lblEingesetztAls2.TabIndex = 14;
            this.lblEingesetztAls2.Text = "eingesetzt als:";
            this.lblEingesetztAls2.TextAlign = ContentAlignment.MiddleLeft;
            //
            // rbtnHzDruckbett2
            //
            this.rbtnHzDruckbett2.Location = new Point(148, 203);
            this.rbtnHzDruckbett2.Name = "rbtnHzDruckbett2";
            this.rbtnHzDruckbett2.Size = new Size(115, 20);
            this.rbtnHzDruckbett2.TabIndex = 13;
            this.rbtnHzDruckbett2.TabStop = true;
            this.rbtnHzDruckbett2.Text = "Druckbett-Heizung";
            this.rbtnHzDruckbett2.UseVisualStyleBackColor = true;
            //
            // rbtnHzExtruder2
            //
            this.rbtnHzExtruder2.Location = new Point(20, 203);
            this.rbtnHzExtruder2.Name = "rbtnHzExtruder2";
            this.rbtnHzExtruder2.Size = new Size(115, 20);
            this.rbtnHzExtruder2.TabIndex = 12;
            this.rbtnHzExtruder2.TabStop = true;
            this.rbtnHzExtruder2.Text = "Extruder-Heizung";
            this.rbtnHzExtruder2.UseVisualStyleBackColor = true;
            //
            // lblTemperaturHotpointEinheit2
            //
            this.lblTemperaturHotpointEinheit2.AutoSize = true;
            this.lblTemperaturHotpointEinheit2.Location = new Point(202, 132);
            this.lblTemperaturHotpointEinheit2.Name = "lblTemperaturHotpointEinheit2";
            this.lblTemperaturHotpointEinheit2.Size = new Size(24, 13);
            this.lblTemperaturHotpointEinheit2.TabIndex = 11;
            this.lblTemperaturHotpointEinheit2.Text = "[°C]";
            this.lblTemperaturHotpointEinheit2.Visible = false;
            //
            // tbxTempHotpoint2
            //
            this.tbxTempHotpoint2.Location = new Point(136, 128);
            this.tbxTempHotpoint2.Name = "tbxTempHotpoint2";
            this.tbxTempHotpoint2.Size = new Size(60, 20);
            this.tbxTempHotpoint2.TabIndex = 10;
            this.tbxTempHotpoint2.Text = "50";
            this.tbxTempHotpoint2.TextAlign = HorizontalAlignment.Right;
            this.tbxTempHotpoint2.Visible = false;
            //
            // lblTemperaturHotpoint2
            //
            this.lblTemperaturHotpoint2.Location = new Point(6, 128);
            this.lblTemperaturHotpoint2.Name = "lblTemperaturHotpoint2";
            this.lblTemperaturHotpoint2.Size = new Size(120, 20);
            this.lblTemperaturHotpoint2.TabIndex = 9;
            this.lblTemperaturHotpoint2.Text = "Temperatur-Hotpoint:";
            this.lblTemperaturHotpoint2.TextAlign = ContentAlignment.MiddleRight;
            this.lblTemperaturHotpoint2.Visible = false;
            //
            // lblOverrideFaktorEinheit2
            //
            this.lblOverrideFaktorEinheit2.AutoSize = true;
            this.lblOverrideFaktorEinheit2.Location = new Point(202, 107);
            this.lblOverrideFaktorEinheit2.Name = "lblOverrideFaktorEinheit2";
            this.lblOverrideFaktorEinheit2.Size = new Size(21, 13);
            this.lblOverrideFaktorEinheit2.TabIndex = 8;
            this.lblOverrideFaktorEinheit2.Text = "[%]";
            //
            // tbxOverrideFaktor2
            //
            this.tbxOverrideFaktor2.Location = new Point(136, 103);
            this.tbxOverrideFaktor2.Name = "tbxOverrideFaktor2";
            this.tbxOverrideFaktor2.Size = new Size(60, 20);
            this.tbxOverrideFaktor2.TabIndex = 7;
            this.tbxOverrideFaktor2.Text = "10";
            this.tbxOverrideFaktor2.TextAlign = HorizontalAlignment.Right;
            //
            // lblOverrideFaktor2
            //
            this.lblOverrideFaktor2.Location = new Point(6, 103);
            this.lblOverrideFaktor2.Name = "lblOverrideFaktor2";
            this.lblOverrideFaktor2.Size = new Size(120, 20);
            this.lblOverrideFaktor2.TabIndex = 6;
            this.lblOverrideFaktor2.Text = "Override-Faktor:";
            this.lblOverrideFaktor2.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblToleranzEinheit2
            //
            this.lblToleranzEinheit2.AutoSize = true;
            this.lblToleranzEinheit2.Location = new Point(202, 80);
            this.lblToleranzEinheit2.Name = "lblToleranzEinheit2";
            this.lblToleranzEinheit2.Size = new Size(60, 13);
            this.lblToleranzEinheit2.TabIndex = 5;
            this.lblToleranzEinheit2.Text = "[Inkrement]";
            //
            // tbxToleranz2
            //
            this.tbxToleranz2.Location = new Point(136, 76);
            this.tbxToleranz2.Name = "tbxToleranz2";
            this.tbxToleranz2.Size = new Size(60, 20);
            this.tbxToleranz2.TabIndex = 4;
            this.tbxToleranz2.Text = "20";
            this.tbxToleranz2.TextAlign = HorizontalAlignment.Right;
            //
            // lblToleranz2
            //
            this.lblToleranz2.Location = new Point(6, 76);
            this.lblToleranz2.Name = "lblToleranz2";
            this.lblToleranz2.Size = new Size(120, 20);
            this.lblToleranz2.TabIndex = 3;
            this.lblToleranz2.Text = "Toleranz:";
            this.lblToleranz2.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblHystereseEinheit2
            //
            this.lblHystereseEinheit2.AutoSize = true;
            this.lblHystereseEinheit2.Location = new Point(202, 50);
            this.lblHystereseEinheit2.Name = "lblHystereseEinheit2";
            this.lblHystereseEinheit2.Size = new Size(60, 13);
            this.lblHystereseEinheit2.TabIndex = 2;
            this.lblHystereseEinheit2.Text = "[Inkrement]";
            //
            // tbxHysterese2
            //
            this.tbxHysterese2.Location = new Point(136, 46);
            this.tbxHysterese2.Name = "tbxHysterese2";
            this.tbxHysterese2.Size = new Size(60, 20);
            this.tbxHysterese2.TabIndex = 1;
            this.tbxHysterese2.Text = "10";
            this.tbxHysterese2.TextAlign = HorizontalAlignment.Right;
            //
            // lblHysterese2
            //
            this.lblHysterese2.Location = new Point(6, 46);
            this.lblHysterese2.Name = "lblHysterese2";
            this.lblHysterese2.Size = new Size(120, 20);
            this.lblHysterese2.TabIndex = 0;
            this.lblHysterese2.Text = "Hysterese:";
            this.lblHysterese2.TextAlign = ContentAlignment.MiddleRight;
            //
            // gbxHeizung1
            //
            this.gbxHeizung1.Controls.Add(this.btnStandardwerte1);
            this.gbxHeizung1.Controls.Add(this.lblTemperaturHotpointEinheit1);
            this.gbxHeizung1.Controls.Add(this.tbxTempHotpoint1);
            this.gbxHeizung1.Controls.Add(this.lblTemperaturHotpoint1);
            this.gbxHeizung1.Controls.Add(this.lblOverrideFaktorEinheit1);
            this.gbxHeizung1.Controls.Add(this.tbxOverrideFaktor1);
            this.gbxHeizung1.Controls.Add(this.lblOverrideFaktor1);
            this.gbxHeizung1.Controls.Add(this.lblToleranzEinheit1);
            this.gbxHeizung1.Controls.Add(this.tbxToleranz1);
            this.gbxHeizung1.Controls.Add(this.lblToleranz1);
            this.gbxHeizung1.Controls.Add(this.lblHystereseEinheit1);
            this.gbxHeizung1.Controls.Add(this.tbxHysterese1);
            this.gbxHeizung1.Controls.Add(this.lblHysterese1);
            this.gbxHeizung1.Location = new Point(6, 19);
            this.gbxHeizung1.Name = "gbxHeizung1";
            this.gbxHeizung1.Size = new Size(275, 275);
            this.gbxHeizung1.TabIndex = 0;
            this.gbxHeizung1.TabStop = false;
            this.gbxHeizung1.Text = "Heizung 1";
            //
            // btnStandardwerte1
            //
            this.btnStandardwerte1.Location = new Point(151, 241);
            this.btnStandardwerte1.Name = "btnStandardwerte1";
            this.btnStandardwerte1.Size = new Size(115, 23);
            this.btnStandardwerte1.TabIndex = 13;
            this.btnStandardwerte1.Text = "Standardwerte";
            this.btnStandardwerte1.UseVisualStyleBackColor = true;
            this.btnStandardwerte1.Click += this.btnStandardwerte1_Click;
            //
            // lblTemperaturHotpointEinheit1
            //
            this.lblTemperaturHotpointEinheit1.Location = new Point(202, 104);
            this.lblTemperaturHotpointEinheit1.Name = "lblTemperaturHotpointEinheit1";
            this.lblTemperaturHotpointEinheit1.Size = new Size(24, 13);
            this.lblTemperaturHotpointEinheit1.TabIndex = 11;
            this.lblTemperaturHotpointEinheit1.Text = "[°C]";
            this.lblTemperaturHotpointEinheit1.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTemperaturHotpointEinheit1.Visible = false;
            //
            // tbxTempHotpoint1
            //
            this.tbxTempHotpoint1.Location = new Point(136, 100);
            this.tbxTempHotpoint1.Name = "tbxTempHotpoint1";
            this.tbxTempHotpoint1.Size = new Size(60, 20);
            this.tbxTempHotpoint1.TabIndex = 10;
            this.tbxTempHotpoint1.Text = "50";
            this.tbxTempHotpoint1.TextAlign = HorizontalAlignment.Right;
            this.tbxTempHotpoint1.Visible = false;
            //
            // lblTemperaturHotpoint1
            //
            this.lblTemperaturHotpoint1.Location = new Point(6, 100);
            this.lblTemperaturHotpoint1.Name = "lblTemperaturHotpoint1";
            this.lblTemperaturHotpoint1.Size = new Size(120, 20);
            this.lblTemperaturHotpoint1.TabIndex = 9;
            this.lblTemperaturHotpoint1.Text = "Temperatur-Hotpoint:";
            this.lblTemperaturHotpoint1.TextAlign = ContentAlignment.MiddleRight;
            this.lblTemperaturHotpoint1.Visible = false;
            //
            // lblOverrideFaktorEinheit1
            //
            this.lblOverrideFaktorEinheit1.Location = new Point(202, 79);
            this.lblOverrideFaktorEinheit1.Name = "lblOverrideFaktorEinheit1";
            this.lblOverrideFaktorEinheit1.Size = new Size(21, 13);
            this.lblOverrideFaktorEinheit1.TabIndex = 8;
            this.lblOverrideFaktorEinheit1.Text = "[%]";
            this.lblOverrideFaktorEinheit1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbxOverrideFaktor1
            //
            this.tbxOverrideFaktor1.Location = new Point(136, 75);
            this.tbxOverrideFaktor1.Name = "tbxOverrideFaktor1";
            this.tbxOverrideFaktor1.Size = new Size(60, 20);
            this.tbxOverrideFaktor1.TabIndex = 7;
            this.tbxOverrideFaktor1.Text = "10";
            this.tbxOverrideFaktor1.TextAlign = HorizontalAlignment.Right;
            //
            // lblOverrideFaktor1
            //
            this.lblOverrideFaktor1.Location = new Point(6, 75);
            this.lblOverrideFaktor1.Name = "lblOverrideFaktor1";
            this.lblOverrideFaktor1.Size = new Size(120, 20);
            this.lblOverrideFaktor1.TabIndex = 6;
            this.lblOverrideFaktor1.Text = "Override-Faktor:";
            this.lblOverrideFaktor1.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblToleranzEinheit1
            //
            this.lblToleranzEinheit1.Location = new Point(202, 52);
            this.lblToleranzEinheit1.Name = "lblToleranzEinheit1";
            this.lblToleranzEinheit1.Size = new Size(60, 13);
            this.lblToleranzEinheit1.TabIndex = 5;
            this.lblToleranzEinheit1.Text = "[Inkrement]";
            this.lblToleranzEinheit1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbxToleranz1
            //
            this.tbxToleranz1.Location = new Point(136, 48);
            this.tbxToleranz1.Name = "tbxToleranz1";
            this.tbxToleranz1.Size = new Size(60, 20);
            this.tbxToleranz1.TabIndex = 4;
            this.tbxToleranz1.Text = "20";
            this.tbxToleranz1.TextAlign = HorizontalAlignment.Right;
            //
            // lblToleranz1
            //
            this.lblToleranz1.Location = new Point(6, 48);
            this.lblToleranz1.Name = "lblToleranz1";
            this.lblToleranz1.Size = new Size(120, 20);
            this.lblToleranz1.TabIndex = 3;
            this.lblToleranz1.Text = "Toleranz:";
            this.lblToleranz1.TextAlign = ContentAlignment.MiddleRight;
            //
            // lblHystereseEinheit1
            //
            this.lblHystereseEinheit1.Location = new Point(202, 22);
            this.lblHystereseEinheit1.Name = "lblHystereseEinheit1";
            this.lblHystereseEinheit1.Size = new Size(60, 13);
            this.lblHystereseEinheit1.TabIndex = 2;
            this.lblHystereseEinheit1.Text = "[Inkrement]";
            this.lblHystereseEinheit1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbxHysterese1
            //
            this.tbxHysterese1.Location = new Point(136, 18);
            this.tbxHysterese1.Name = "tbxHysterese1";
            this.tbxHysterese1.Size = new Size(60, 20);
            this.tbxHysterese1.TabIndex = 1;
            this.tbxHysterese1.Text = "10";
            this.tbxHysterese1.TextAlign = HorizontalAlignment.Right;
            //
            // lblHysterese1
            //
            this.lblHysterese1.Location = new Point(6, 18);
            this.lblHysterese1.Name = "lblHysterese1";
            this.lblHysterese1.Size = new Size(120, 20);
            this.lblHysterese1.TabIndex = 0;
            this.lblHysterese1.Text = "Hysterese:";
            this.lblHysterese1.TextAlign = ContentAlignment.MiddleRight;
            //
            // gbxSlicer
            //
            this.gbxSlicer.Controls.Add(this.rbtnSlicerVersion_2);
            this.gbxSlicer.Controls.Add(this.rbtnSlicerVersion_1);
            this.gbxSlicer.Location = new Point(318, 317);
            this.gbxSlicer.Name = "gbxSlicer";
            this.gbxSlicer.Size = new Size(300, 48);
            this.gbxSlicer.TabIndex = 19;
            this.gbxSlicer.TabStop = false;
            this.gbxSlicer.Text = "Slicer";
            //
            // rbtnSlicerVersion_2
            //
            this.rbtnSlicerVersion_2.Location = new Point(168, 15);
            this.rbtnSlicerVersion_2.Name = "rbtnSlicerVersion_2";
            this.rbtnSlicerVersion_2.Size = new Size(117, 24);
            this.rbtnSlicerVersion_2.TabIndex = 1;
            this.rbtnSlicerVersion_2.TabStop = true;
            this.rbtnSlicerVersion_2.Text = "Slicer-Version 2";
            this.rbtnSlicerVersion_2.UseVisualStyleBackColor = true;
            //
            // rbtnSlicerVersion_1
            //
            this.rbtnSlicerVersion_1.Location = new Point(15, 15);
            this.rbtnSlicerVersion_1.Name = "rbtnSlicerVersion_1";
            this.rbtnSlicerVersion_1.Size = new Size(117, 24);
            this.rbtnSlicerVersion_1.TabIndex = 0;
            this.rbtnSlicerVersion_1.TabStop = true;
            this.rbtnSlicerVersion_1.Text = "Slicer-Version 1";
            this.rbtnSlicerVersion_1.UseVisualStyleBackColor = true;
            //
            // gbxFilament
            //
            this.gbxFilament.Controls.Add(this.lblWegVorUnit);
            this.gbxFilament.Controls.Add(this.lblWegZurueckUnit);
            this.gbxFilament.Controls.Add(this.tbxWegZurueck);
            this.gbxFilament.Controls.Add(this.lblWegZurueck);
            this.gbxFilament.Controls.Add(this.tbxWegVor);
            this.gbxFilament.Controls.Add(this.lblWegVor);
            this.gbxFilament.Location = new Point(12, 317);
            this.gbxFilament.Name = "gbxFilament";
            this.gbxFilament.Size = new Size(300, 74);
            this.gbxFilament.TabIndex = 20;
            this.gbxFilament.TabStop = false;
            this.gbxFilament.Text = "Filament";
            //
            // lblWegVorUnit
            //
            this.lblWegVorUnit.Location = new Point(225, 23);
            this.lblWegVorUnit.Name = "lblWegVorUnit";
            this.lblWegVorUnit.Size = new Size(30, 13);
            this.lblWegVorUnit.TabIndex = 28;
            this.lblWegVorUnit.Text = "[mm]";
            this.lblWegVorUnit.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblWegZurueckUnit
            //
            this.lblWegZurueckUnit.Location = new Point(225, 48);
            this.lblWegZurueckUnit.Name = "lblWegZurueckUnit";
            this.lblWegZurueckUnit.Size = new Size(30, 13);
            this.lblWegZurueckUnit.TabIndex = 27;
            this.lblWegZurueckUnit.Text = "[mm]";
            this.lblWegZurueckUnit.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tbxWegZurueck
            //
            this.tbxWegZurueck.Location = new Point(159, 44);
            this.tbxWegZurueck.Name = "tbxWegZurueck";
            this.tbxWegZurueck.Size = new Size(60, 20);
            this.tbxWegZurueck.TabIndex = 26;
            this.tbxWegZurueck.Text = "50";
            this.tbxWegZurueck.TextAlign = HorizontalAlignment.Right;
            //
            // lblWegZurueck
            //
            this.lblWegZurueck.Location = new Point(29, 44);
            this.lblWegZurueck.Name = "lblWegZurueck";
            this.lblWegZurueck.Size = new Size(120, 20);
            this.lblWegZurueck.TabIndex = 25;
            this.lblWegZurueck.Text = "Rückzugsweg:";
            this.lblWegZurueck.TextAlign = ContentAlignment.MiddleRight;
            //
            // tbxWegVor
            //
            this.tbxWegVor.Location = new Point(159, 19);
            this.tbxWegVor.Name = "tbxWegVor";
            this.tbxWegVor.Size = new Size(60, 20);
            this.tbxWegVor.TabIndex = 24;
            this.tbxWegVor.Text = "10";
            this.tbxWegVor.TextAlign = HorizontalAlignment.Right;
            //
            // lblWegVor
            //
            this.lblWegVor.Location = new Point(29, 19);
            this.lblWegVor.Name = "lblWegVor";
            this.lblWegVor.Size = new Size(120, 20);
            this.lblWegVor.TabIndex = 23;
            this.lblWegVor.Text = "Vordrückweg:";
            this.lblWegVor.TextAlign = ContentAlignment.MiddleRight;
            //
            // frmBAE_Extruder_Typ1
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(639, 561);
            this.ControlBox = false;
            this.Controls.Add(this.gbxFilament);
            this.Controls.Add(this.gbxSlicer);
            this.Controls.Add(this.gbxHeizung);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxAntrieb1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBAE_Extruder_Typ1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Extruder";
            this.Load += this.frmBAE_Extruder_Typ1_Load;
            this.gbxAntrieb1.ResumeLayout(false);
            this.gbxAntrieb1.PerformLayout();
            this.gbxHeizung.ResumeLayout(false);
            this.gbxHeizung2.ResumeLayout(false);
            this.gbxHeizung2.PerformLayout();
            this.gbxHeizung1.ResumeLayout(false);
            this.gbxHeizung1.PerformLayout();
            this.gbxSlicer.ResumeLayout(false);
            this.gbxFilament.ResumeLayout(false);
            this.gbxFilament.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
