namespace nccad
{
    partial class frmMakroProjektDialog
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

        private void InitializeComponent()
        {
            this.tbcDialog = new System.Windows.Forms.TabControl();
            this.tbpDateien = new System.Windows.Forms.TabPage();
            this.gbxDatei = new System.Windows.Forms.GroupBox();
            this.gbxMakroArbeitsProgramm = new System.Windows.Forms.GroupBox();
            this.lblMakroArbeitsProgramm = new System.Windows.Forms.Label();
            this.tbxMakroArbeitsProgramm = new System.Windows.Forms.TextBox();
            this.btnMakroArbeitsProgramm = new System.Windows.Forms.Button();
            this.gbxMakro3 = new System.Windows.Forms.GroupBox();
            this.lblMakro3 = new System.Windows.Forms.Label();
            this.tbxMakro3 = new System.Windows.Forms.TextBox();
            this.btnMakro3 = new System.Windows.Forms.Button();
            this.gbxMakro2 = new System.Windows.Forms.GroupBox();
            this.lblMakro2 = new System.Windows.Forms.Label();
            this.tbxMakro2 = new System.Windows.Forms.TextBox();
            this.btnMakro2 = new System.Windows.Forms.Button();
            this.gbxMakro1 = new System.Windows.Forms.GroupBox();
            this.lblMakro1 = new System.Windows.Forms.Label();
            this.tbxMakro1 = new System.Windows.Forms.TextBox();
            this.btnMakro1 = new System.Windows.Forms.Button();
            this.gbxMasterMakro = new System.Windows.Forms.GroupBox();
            this.lblMasterMakro = new System.Windows.Forms.Label();
            this.tbxMasterMakro = new System.Windows.Forms.TextBox();
            this.btnMasterMakro = new System.Windows.Forms.Button();
            this.tbpAusfuehrung = new System.Windows.Forms.TabPage();
            this.gbxAusfuehrung = new System.Windows.Forms.GroupBox();
            this.gbxMakroAusfuehrung = new System.Windows.Forms.GroupBox();
            this.rbtMakroStartJa = new System.Windows.Forms.RadioButton();
            this.rbtMakroStartNachfrage = new System.Windows.Forms.RadioButton();
            this.rbtMakroStartNein = new System.Windows.Forms.RadioButton();
            this.gbxHandsteuerung = new System.Windows.Forms.GroupBox();
            this.cbxMakroProjektLaden = new System.Windows.Forms.CheckBox();
            this.cbxZeigeStangenVorschubParameter = new System.Windows.Forms.CheckBox();
            this.cbxMakroTestButton = new System.Windows.Forms.CheckBox();
            this.cbxHandsteuerungOeffnen = new System.Windows.Forms.CheckBox();
            this.tbpParameter = new System.Windows.Forms.TabPage();
            this.gbxParameter = new System.Windows.Forms.GroupBox();
            this.tbcParameter = new System.Windows.Forms.TabControl();
            this.tbpParam10 = new System.Windows.Forms.TabPage();
            this.gbxParameter10 = new System.Windows.Forms.GroupBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tbxParameterName1 = new System.Windows.Forms.TextBox();
            this.lblParameter1 = new System.Windows.Forms.Label();
            this.tbxParameterWert1 = new System.Windows.Forms.TextBox();
            this.lblParameterName = new System.Windows.Forms.Label();
            this.lblParameterWert = new System.Windows.Forms.Label();
            this.lblParameterNummer = new System.Windows.Forms.Label();
            this.tbpParam20 = new System.Windows.Forms.TabPage();
            this.tbpParam30 = new System.Windows.Forms.TabPage();
            this.tbpParam40 = new System.Windows.Forms.TabPage();
            this.tbpParam50 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.textBox83 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox84 = new System.Windows.Forms.TextBox();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.textBox87 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox88 = new System.Windows.Forms.TextBox();
            this.textBox89 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox90 = new System.Windows.Forms.TextBox();
            this.textBox91 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox92 = new System.Windows.Forms.TextBox();
            this.textBox93 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox94 = new System.Windows.Forms.TextBox();
            this.textBox95 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox96 = new System.Windows.Forms.TextBox();
            this.textBox97 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox98 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.tbpParam60 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.textBox101 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox102 = new System.Windows.Forms.TextBox();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox106 = new System.Windows.Forms.TextBox();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox108 = new System.Windows.Forms.TextBox();
            this.textBox109 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.textBox112 = new System.Windows.Forms.TextBox();
            this.textBox113 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.textBox114 = new System.Windows.Forms.TextBox();
            this.textBox115 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBox116 = new System.Windows.Forms.TextBox();
            this.textBox117 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBox118 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.tbpParam70 = new System.Windows.Forms.TabPage();
            this.tbpParam80 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBox159 = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.textBox160 = new System.Windows.Forms.TextBox();
            this.textBox161 = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.textBox162 = new System.Windows.Forms.TextBox();
            this.textBox163 = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.textBox164 = new System.Windows.Forms.TextBox();
            this.textBox165 = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.textBox166 = new System.Windows.Forms.TextBox();
            this.textBox167 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.textBox168 = new System.Windows.Forms.TextBox();
            this.textBox169 = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.textBox170 = new System.Windows.Forms.TextBox();
            this.textBox171 = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.textBox172 = new System.Windows.Forms.TextBox();
            this.textBox173 = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.textBox174 = new System.Windows.Forms.TextBox();
            this.textBox175 = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.textBox176 = new System.Windows.Forms.TextBox();
            this.textBox177 = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox178 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.tbpParam90 = new System.Windows.Forms.TabPage();
            this.tbpParam100 = new System.Windows.Forms.TabPage();
            this.btnLaden = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.sfdMakroProjekt = new System.Windows.Forms.SaveFileDialog();
            this.btnTest = new System.Windows.Forms.Button();
            this.tbcDialog.SuspendLayout();
            this.tbpDateien.SuspendLayout();
            this.gbxDatei.SuspendLayout();
            this.gbxMakroArbeitsProgramm.SuspendLayout();
            this.gbxMakro3.SuspendLayout();
            this.gbxMakro2.SuspendLayout();
            this.gbxMakro1.SuspendLayout();
            this.gbxMasterMakro.SuspendLayout();
            this.tbpAusfuehrung.SuspendLayout();
            this.gbxAusfuehrung.SuspendLayout();
            this.gbxMakroAusfuehrung.SuspendLayout();
            this.gbxHandsteuerung.SuspendLayout();
            this.tbpParameter.SuspendLayout();
            this.gbxParameter.SuspendLayout();
            this.tbcParameter.SuspendLayout();
            this.tbpParam10.SuspendLayout();
            this.gbxParameter10.SuspendLayout();
            this.tbpParam50.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tbpParam60.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tbpParam80.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDialog
            // 
            this.tbcDialog.Controls.Add(this.tbpDateien);
            this.tbcDialog.Controls.Add(this.tbpAusfuehrung);
            this.tbcDialog.Controls.Add(this.tbpParameter);
            this.tbcDialog.Location = new System.Drawing.Point(12, 12);
            this.tbcDialog.Name = "tbcDialog";
            this.tbcDialog.SelectedIndex = 0;
            this.tbcDialog.Size = new System.Drawing.Size(400, 644);
            this.tbcDialog.TabIndex = 0;
            // 
            // tbpDateien
            // 
            this.tbpDateien.Controls.Add(this.gbxDatei);
            this.tbpDateien.Location = new System.Drawing.Point(4, 22);
            this.tbpDateien.Name = "tbpDateien";
            this.tbpDateien.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDateien.Size = new System.Drawing.Size(392, 618);
            this.tbpDateien.TabIndex = 0;
            this.tbpDateien.Text = "Dateien";
            this.tbpDateien.UseVisualStyleBackColor = true;
            // 
            // gbxDatei
            // 
            this.gbxDatei.Controls.Add(this.gbxMakroArbeitsProgramm);
            this.gbxDatei.Controls.Add(this.gbxMakro3);
            this.gbxDatei.Controls.Add(this.gbxMakro2);
            this.gbxDatei.Controls.Add(this.gbxMakro1);
            this.gbxDatei.Controls.Add(this.gbxMasterMakro);
            this.gbxDatei.Location = new System.Drawing.Point(6, 6);
            this.gbxDatei.Name = "gbxDatei";
            this.gbxDatei.Size = new System.Drawing.Size(375, 534);
            this.gbxDatei.TabIndex = 1;
            this.gbxDatei.TabStop = false;
            this.gbxDatei.Text = "Dateien";
            // 
            // gbxMakroArbeitsProgramm
            // 
            this.gbxMakroArbeitsProgramm.Controls.Add(this.lblMakroArbeitsProgramm);
            this.gbxMakroArbeitsProgramm.Controls.Add(this.tbxMakroArbeitsProgramm);
            this.gbxMakroArbeitsProgramm.Controls.Add(this.btnMakroArbeitsProgramm);
            this.gbxMakroArbeitsProgramm.Location = new System.Drawing.Point(10, 339);
            this.gbxMakroArbeitsProgramm.Name = "gbxMakroArbeitsProgramm";
            this.gbxMakroArbeitsProgramm.Size = new System.Drawing.Size(347, 75);
            this.gbxMakroArbeitsProgramm.TabIndex = 4;
            this.gbxMakroArbeitsProgramm.TabStop = false;
            this.gbxMakroArbeitsProgramm.Text = "Makro-Arbeitsprogramm:";
            // 
            // lblMakroArbeitsProgramm
            // 
            this.lblMakroArbeitsProgramm.Location = new System.Drawing.Point(20, 16);
            this.lblMakroArbeitsProgramm.Name = "lblMakroArbeitsProgramm";
            this.lblMakroArbeitsProgramm.Size = new System.Drawing.Size(181, 23);
            this.lblMakroArbeitsProgramm.TabIndex = 1;
            this.lblMakroArbeitsProgramm.Text = "aktuelles Makro-Arbeitsprogramm:";
            this.lblMakroArbeitsProgramm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxMakroArbeitsProgramm
            // 
            this.tbxMakroArbeitsProgramm.Location = new System.Drawing.Point(23, 46);
            this.tbxMakroArbeitsProgramm.Name = "tbxMakroArbeitsProgramm";
            this.tbxMakroArbeitsProgramm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbxMakroArbeitsProgramm.Size = new System.Drawing.Size(305, 20);
            this.tbxMakroArbeitsProgramm.TabIndex = 4;
            this.tbxMakroArbeitsProgramm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnMakroArbeitsProgramm
            // 
            this.btnMakroArbeitsProgramm.Location = new System.Drawing.Point(230, 13);
            this.btnMakroArbeitsProgramm.Name = "btnMakroArbeitsProgramm";
            this.btnMakroArbeitsProgramm.Size = new System.Drawing.Size(98, 26);
            this.btnMakroArbeitsProgramm.TabIndex = 3;
            this.btnMakroArbeitsProgramm.Text = "Durchsuchen...";
            this.btnMakroArbeitsProgramm.UseVisualStyleBackColor = true;
            this.btnMakroArbeitsProgramm.Click += new System.EventHandler(this.btnMakroArbeitsProgramm_Click);
            // 
            // gbxMakro3
            // 
            this.gbxMakro3.Controls.Add(this.lblMakro3);
            this.gbxMakro3.Controls.Add(this.tbxMakro3);
            this.gbxMakro3.Controls.Add(this.btnMakro3);
            this.gbxMakro3.Location = new System.Drawing.Point(11, 259);
            this.gbxMakro3.Name = "gbxMakro3";
            this.gbxMakro3.Size = new System.Drawing.Size(347, 75);
            this.gbxMakro3.TabIndex = 3;
            this.gbxMakro3.TabStop = false;
            this.gbxMakro3.Text = "Makro 3:";
            // 
            // lblMakro3
            // 
            this.lblMakro3.Location = new System.Drawing.Point(20, 16);
            this.lblMakro3.Name = "lblMakro3";
            this.lblMakro3.Size = new System.Drawing.Size(181, 23);
            this.lblMakro3.TabIndex = 1;
            this.lblMakro3.Text = "aktuelles Makro 3:";
            this.lblMakro3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxMakro3
            // 
            this.tbxMakro3.Location = new System.Drawing.Point(23, 46);
            this.tbxMakro3.Name = "tbxMakro3";
            this.tbxMakro3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbxMakro3.Size = new System.Drawing.Size(305, 20);
            this.tbxMakro3.TabIndex = 4;
            this.tbxMakro3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnMakro3
            // 
            this.btnMakro3.Location = new System.Drawing.Point(230, 13);
            this.btnMakro3.Name = "btnMakro3";
            this.btnMakro3.Size = new System.Drawing.Size(98, 26);
            this.btnMakro3.TabIndex = 3;
            this.btnMakro3.Text = "Durchsuchen...";
            this.btnMakro3.UseVisualStyleBackColor = true;
            this.btnMakro3.Click += new System.EventHandler(this.btnMakro3_Click);
            // 
            // gbxMakro2
            // 
            this.gbxMakro2.Controls.Add(this.lblMakro2);
            this.gbxMakro2.Controls.Add(this.tbxMakro2);
            this.gbxMakro2.Controls.Add(this.btnMakro2);
            this.gbxMakro2.Location = new System.Drawing.Point(11, 179);
            this.gbxMakro2.Name = "gbxMakro2";
            this.gbxMakro2.Size = new System.Drawing.Size(347, 75);
            this.gbxMakro2.TabIndex = 2;
            this.gbxMakro2.TabStop = false;
            this.gbxMakro2.Text = "Makro 2:";
            // 
            // lblMakro2
            // 
            this.lblMakro2.Location = new System.Drawing.Point(20, 16);
            this.lblMakro2.Name = "lblMakro2";
            this.lblMakro2.Size = new System.Drawing.Size(181, 23);
            this.lblMakro2.TabIndex = 1;
            this.lblMakro2.Text = "aktuelles Makro 2:";
            this.lblMakro2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxMakro2
            // 
            this.tbxMakro2.Location = new System.Drawing.Point(23, 46);
            this.tbxMakro2.Name = "tbxMakro2";
            this.tbxMakro2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbxMakro2.Size = new System.Drawing.Size(305, 20);
            this.tbxMakro2.TabIndex = 4;
            this.tbxMakro2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnMakro2
            // 
            this.btnMakro2.Location = new System.Drawing.Point(230, 13);
            this.btnMakro2.Name = "btnMakro2";
            this.btnMakro2.Size = new System.Drawing.Size(98, 26);
            this.btnMakro2.TabIndex = 3;
            this.btnMakro2.Text = "Durchsuchen...";
            this.btnMakro2.UseVisualStyleBackColor = true;
            this.btnMakro2.Click += new System.EventHandler(this.btnMakro2_Click);
            // 
            // gbxMakro1
            // 
            this.gbxMakro1.Controls.Add(this.lblMakro1);
            this.gbxMakro1.Controls.Add(this.tbxMakro1);
            this.gbxMakro1.Controls.Add(this.btnMakro1);
            this.gbxMakro1.Location = new System.Drawing.Point(11, 99);
            this.gbxMakro1.Name = "gbxMakro1";
            this.gbxMakro1.Size = new System.Drawing.Size(347, 75);
            this.gbxMakro1.TabIndex = 1;
            this.gbxMakro1.TabStop = false;
            this.gbxMakro1.Text = "Makro 1:";
            // 
            // lblMakro1
            // 
            this.lblMakro1.Location = new System.Drawing.Point(20, 16);
            this.lblMakro1.Name = "lblMakro1";
            this.lblMakro1.Size = new System.Drawing.Size(181, 23);
            this.lblMakro1.TabIndex = 1;
            this.lblMakro1.Text = "aktuelles Makro 1:";
            this.lblMakro1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxMakro1
            // 
            this.tbxMakro1.Location = new System.Drawing.Point(23, 46);
            this.tbxMakro1.Name = "tbxMakro1";
            this.tbxMakro1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbxMakro1.Size = new System.Drawing.Size(305, 20);
            this.tbxMakro1.TabIndex = 4;
            this.tbxMakro1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnMakro1
            // 
            this.btnMakro1.Location = new System.Drawing.Point(230, 13);
            this.btnMakro1.Name = "btnMakro1";
            this.btnMakro1.Size = new System.Drawing.Size(98, 26);
            this.btnMakro1.TabIndex = 3;
            this.btnMakro1.Text = "Durchsuchen...";
            this.btnMakro1.UseVisualStyleBackColor = true;
            this.btnMakro1.Click += new System.EventHandler(this.btnMakro1_Click);
            // 
            // gbxMasterMakro
            // 
            this.gbxMasterMakro.Controls.Add(this.lblMasterMakro);
            this.gbxMasterMakro.Controls.Add(this.tbxMasterMakro);
            this.gbxMasterMakro.Controls.Add(this.btnMasterMakro);
            this.gbxMasterMakro.Location = new System.Drawing.Point(11, 19);
            this.gbxMasterMakro.Name = "gbxMasterMakro";
            this.gbxMasterMakro.Size = new System.Drawing.Size(347, 75);
            this.gbxMasterMakro.TabIndex = 0;
            this.gbxMasterMakro.TabStop = false;
            this.gbxMasterMakro.Text = "Master-Makro:";
            // 
            // lblMasterMakro
            // 
            this.lblMasterMakro.Location = new System.Drawing.Point(20, 16);
            this.lblMasterMakro.Name = "lblMasterMakro";
            this.lblMasterMakro.Size = new System.Drawing.Size(181, 23);
            this.lblMasterMakro.TabIndex = 1;
            this.lblMasterMakro.Text = "aktuelles Master-Makro:";
            this.lblMasterMakro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxMasterMakro
            // 
            this.tbxMasterMakro.Location = new System.Drawing.Point(23, 46);
            this.tbxMasterMakro.Name = "tbxMasterMakro";
            this.tbxMasterMakro.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbxMasterMakro.Size = new System.Drawing.Size(305, 20);
            this.tbxMasterMakro.TabIndex = 4;
            this.tbxMasterMakro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnMasterMakro
            // 
            this.btnMasterMakro.Location = new System.Drawing.Point(230, 13);
            this.btnMasterMakro.Name = "btnMasterMakro";
            this.btnMasterMakro.Size = new System.Drawing.Size(98, 26);
            this.btnMasterMakro.TabIndex = 3;
            this.btnMasterMakro.Text = "Durchsuchen...";
            this.btnMasterMakro.UseVisualStyleBackColor = true;
            this.btnMasterMakro.Click += new System.EventHandler(this.btnMasterMakro_Click);
            // 
            // tbpAusfuehrung
            // 
            this.tbpAusfuehrung.Controls.Add(this.gbxAusfuehrung);
            this.tbpAusfuehrung.Location = new System.Drawing.Point(4, 22);
            this.tbpAusfuehrung.Name = "tbpAusfuehrung";
            this.tbpAusfuehrung.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAusfuehrung.Size = new System.Drawing.Size(392, 618);
            this.tbpAusfuehrung.TabIndex = 1;
            this.tbpAusfuehrung.Text = "Ausführung";
            this.tbpAusfuehrung.UseVisualStyleBackColor = true;
            // 
            // gbxAusfuehrung
            // 
            this.gbxAusfuehrung.Controls.Add(this.btnTest);
            this.gbxAusfuehrung.Controls.Add(this.gbxMakroAusfuehrung);
            this.gbxAusfuehrung.Controls.Add(this.gbxHandsteuerung);
            this.gbxAusfuehrung.Location = new System.Drawing.Point(6, 6);
            this.gbxAusfuehrung.Name = "gbxAusfuehrung";
            this.gbxAusfuehrung.Size = new System.Drawing.Size(335, 582);
            this.gbxAusfuehrung.TabIndex = 2;
            this.gbxAusfuehrung.TabStop = false;
            this.gbxAusfuehrung.Text = "Ausführung";
            // 
            // gbxMakroAusfuehrung
            // 
            this.gbxMakroAusfuehrung.Controls.Add(this.rbtMakroStartJa);
            this.gbxMakroAusfuehrung.Controls.Add(this.rbtMakroStartNachfrage);
            this.gbxMakroAusfuehrung.Controls.Add(this.rbtMakroStartNein);
            this.gbxMakroAusfuehrung.Location = new System.Drawing.Point(6, 153);
            this.gbxMakroAusfuehrung.Name = "gbxMakroAusfuehrung";
            this.gbxMakroAusfuehrung.Size = new System.Drawing.Size(323, 96);
            this.gbxMakroAusfuehrung.TabIndex = 2;
            this.gbxMakroAusfuehrung.TabStop = false;
            this.gbxMakroAusfuehrung.Text = "Makro ausführen";
            // 
            // rbtMakroStartJa
            // 
            this.rbtMakroStartJa.AutoSize = true;
            this.rbtMakroStartJa.Location = new System.Drawing.Point(14, 65);
            this.rbtMakroStartJa.Name = "rbtMakroStartJa";
            this.rbtMakroStartJa.Size = new System.Drawing.Size(114, 17);
            this.rbtMakroStartJa.TabIndex = 2;
            this.rbtMakroStartJa.TabStop = true;
            this.rbtMakroStartJa.Text = "... ohne Nachfrage";
            this.rbtMakroStartJa.UseVisualStyleBackColor = true;
            this.rbtMakroStartJa.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // rbtMakroStartNachfrage
            // 
            this.rbtMakroStartNachfrage.AutoSize = true;
            this.rbtMakroStartNachfrage.Location = new System.Drawing.Point(14, 42);
            this.rbtMakroStartNachfrage.Name = "rbtMakroStartNachfrage";
            this.rbtMakroStartNachfrage.Size = new System.Drawing.Size(103, 17);
            this.rbtMakroStartNachfrage.TabIndex = 1;
            this.rbtMakroStartNachfrage.TabStop = true;
            this.rbtMakroStartNachfrage.Text = "... mit Nachfrage";
            this.rbtMakroStartNachfrage.UseVisualStyleBackColor = true;
            this.rbtMakroStartNachfrage.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // rbtMakroStartNein
            // 
            this.rbtMakroStartNein.AutoSize = true;
            this.rbtMakroStartNein.Location = new System.Drawing.Point(14, 19);
            this.rbtMakroStartNein.Name = "rbtMakroStartNein";
            this.rbtMakroStartNein.Size = new System.Drawing.Size(47, 17);
            this.rbtMakroStartNein.TabIndex = 0;
            this.rbtMakroStartNein.TabStop = true;
            this.rbtMakroStartNein.Text = "Nein";
            this.rbtMakroStartNein.UseVisualStyleBackColor = true;
            this.rbtMakroStartNein.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // gbxHandsteuerung
            // 
            this.gbxHandsteuerung.Controls.Add(this.cbxMakroProjektLaden);
            this.gbxHandsteuerung.Controls.Add(this.cbxZeigeStangenVorschubParameter);
            this.gbxHandsteuerung.Controls.Add(this.cbxMakroTestButton);
            this.gbxHandsteuerung.Controls.Add(this.cbxHandsteuerungOeffnen);
            this.gbxHandsteuerung.Location = new System.Drawing.Point(6, 19);
            this.gbxHandsteuerung.Name = "gbxHandsteuerung";
            this.gbxHandsteuerung.Size = new System.Drawing.Size(323, 128);
            this.gbxHandsteuerung.TabIndex = 1;
            this.gbxHandsteuerung.TabStop = false;
            this.gbxHandsteuerung.Text = "Handsteuerung";
            // 
            // cbxMakroProjektLaden
            // 
            this.cbxMakroProjektLaden.AutoSize = true;
            this.cbxMakroProjektLaden.Location = new System.Drawing.Point(18, 19);
            this.cbxMakroProjektLaden.Name = "cbxMakroProjektLaden";
            this.cbxMakroProjektLaden.Size = new System.Drawing.Size(121, 17);
            this.cbxMakroProjektLaden.TabIndex = 4;
            this.cbxMakroProjektLaden.Text = "Makro-Projekt laden";
            this.cbxMakroProjektLaden.UseVisualStyleBackColor = true;
            this.cbxMakroProjektLaden.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // cbxZeigeStangenVorschubParameter
            // 
            this.cbxZeigeStangenVorschubParameter.AutoSize = true;
            this.cbxZeigeStangenVorschubParameter.Location = new System.Drawing.Point(18, 42);
            this.cbxZeigeStangenVorschubParameter.Name = "cbxZeigeStangenVorschubParameter";
            this.cbxZeigeStangenVorschubParameter.Size = new System.Drawing.Size(207, 17);
            this.cbxZeigeStangenVorschubParameter.TabIndex = 3;
            this.cbxZeigeStangenVorschubParameter.Text = "Stangenvorschub-Parameter anzeigen";
            this.cbxZeigeStangenVorschubParameter.UseVisualStyleBackColor = true;
            this.cbxZeigeStangenVorschubParameter.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // cbxMakroTestButton
            // 
            this.cbxMakroTestButton.AutoSize = true;
            this.cbxMakroTestButton.Location = new System.Drawing.Point(18, 88);
            this.cbxMakroTestButton.Name = "cbxMakroTestButton";
            this.cbxMakroTestButton.Size = new System.Drawing.Size(186, 17);
            this.cbxMakroTestButton.TabIndex = 2;
            this.cbxMakroTestButton.Text = "\"MAKRO-TEST\"-Button anzeigen";
            this.cbxMakroTestButton.UseVisualStyleBackColor = true;
            this.cbxMakroTestButton.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // cbxHandsteuerungOeffnen
            // 
            this.cbxHandsteuerungOeffnen.AutoSize = true;
            this.cbxHandsteuerungOeffnen.Location = new System.Drawing.Point(18, 65);
            this.cbxHandsteuerungOeffnen.Name = "cbxHandsteuerungOeffnen";
            this.cbxHandsteuerungOeffnen.Size = new System.Drawing.Size(132, 17);
            this.cbxHandsteuerungOeffnen.TabIndex = 1;
            this.cbxHandsteuerungOeffnen.Text = "Handsteuerung öffnen";
            this.cbxHandsteuerungOeffnen.UseVisualStyleBackColor = true;
            this.cbxHandsteuerungOeffnen.CheckedChanged += new System.EventHandler(this.Ausfuehren_CheckedChanged);
            // 
            // tbpParameter
            // 
            this.tbpParameter.Controls.Add(this.gbxParameter);
            this.tbpParameter.Location = new System.Drawing.Point(4, 22);
            this.tbpParameter.Name = "tbpParameter";
            this.tbpParameter.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParameter.Size = new System.Drawing.Size(392, 618);
            this.tbpParameter.TabIndex = 2;
            this.tbpParameter.Text = "Parameter";
            this.tbpParameter.UseVisualStyleBackColor = true;
            // 
            // gbxParameter
            // 
            this.gbxParameter.Controls.Add(this.tbcParameter);
            this.gbxParameter.Location = new System.Drawing.Point(6, 6);
            this.gbxParameter.Name = "gbxParameter";
            this.gbxParameter.Size = new System.Drawing.Size(380, 604);
            this.gbxParameter.TabIndex = 3;
            this.gbxParameter.TabStop = false;
            this.gbxParameter.Text = "Parameter-Zuweisungen";
            // 
            // tbcParameter
            // 
            this.tbcParameter.Controls.Add(this.tbpParam10);
            this.tbcParameter.Controls.Add(this.tbpParam20);
            this.tbcParameter.Controls.Add(this.tbpParam30);
            this.tbcParameter.Controls.Add(this.tbpParam40);
            this.tbcParameter.Controls.Add(this.tbpParam50);
            this.tbcParameter.Controls.Add(this.tbpParam60);
            this.tbcParameter.Controls.Add(this.tbpParam70);
            this.tbcParameter.Controls.Add(this.tbpParam80);
            this.tbcParameter.Controls.Add(this.tbpParam90);
            this.tbcParameter.Controls.Add(this.tbpParam100);
            this.tbcParameter.Location = new System.Drawing.Point(9, 19);
            this.tbcParameter.Name = "tbcParameter";
            this.tbcParameter.SelectedIndex = 0;
            this.tbcParameter.Size = new System.Drawing.Size(365, 579);
            this.tbcParameter.TabIndex = 0;
            // 
            // tbpParam10
            // 
            this.tbpParam10.Controls.Add(this.gbxParameter10);
            this.tbpParam10.Location = new System.Drawing.Point(4, 22);
            this.tbpParam10.Name = "tbpParam10";
            this.tbpParam10.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam10.Size = new System.Drawing.Size(357, 553);
            this.tbpParam10.TabIndex = 0;
            this.tbpParam10.Text = "Parameter #1 - #10";
            this.tbpParam10.UseVisualStyleBackColor = true;
            // 
            // gbxParameter10
            // 
            this.gbxParameter10.Controls.Add(this.textBox17);
            this.gbxParameter10.Controls.Add(this.label9);
            this.gbxParameter10.Controls.Add(this.textBox18);
            this.gbxParameter10.Controls.Add(this.textBox15);
            this.gbxParameter10.Controls.Add(this.label8);
            this.gbxParameter10.Controls.Add(this.textBox16);
            this.gbxParameter10.Controls.Add(this.textBox13);
            this.gbxParameter10.Controls.Add(this.label7);
            this.gbxParameter10.Controls.Add(this.textBox14);
            this.gbxParameter10.Controls.Add(this.textBox11);
            this.gbxParameter10.Controls.Add(this.label6);
            this.gbxParameter10.Controls.Add(this.textBox12);
            this.gbxParameter10.Controls.Add(this.textBox9);
            this.gbxParameter10.Controls.Add(this.label5);
            this.gbxParameter10.Controls.Add(this.textBox10);
            this.gbxParameter10.Controls.Add(this.textBox7);
            this.gbxParameter10.Controls.Add(this.label4);
            this.gbxParameter10.Controls.Add(this.textBox8);
            this.gbxParameter10.Controls.Add(this.textBox5);
            this.gbxParameter10.Controls.Add(this.label3);
            this.gbxParameter10.Controls.Add(this.textBox6);
            this.gbxParameter10.Controls.Add(this.textBox3);
            this.gbxParameter10.Controls.Add(this.label2);
            this.gbxParameter10.Controls.Add(this.textBox4);
            this.gbxParameter10.Controls.Add(this.textBox1);
            this.gbxParameter10.Controls.Add(this.label1);
            this.gbxParameter10.Controls.Add(this.textBox2);
            this.gbxParameter10.Controls.Add(this.tbxParameterName1);
            this.gbxParameter10.Controls.Add(this.lblParameter1);
            this.gbxParameter10.Controls.Add(this.tbxParameterWert1);
            this.gbxParameter10.Controls.Add(this.lblParameterName);
            this.gbxParameter10.Controls.Add(this.lblParameterWert);
            this.gbxParameter10.Controls.Add(this.lblParameterNummer);
            this.gbxParameter10.Location = new System.Drawing.Point(6, 6);
            this.gbxParameter10.Name = "gbxParameter10";
            this.gbxParameter10.Size = new System.Drawing.Size(355, 541);
            this.gbxParameter10.TabIndex = 6;
            this.gbxParameter10.TabStop = false;
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(169, 126);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(175, 20);
            this.textBox17.TabIndex = 38;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(10, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 20);
            this.label9.TabIndex = 37;
            this.label9.Text = "#1";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(72, 126);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(75, 20);
            this.textBox18.TabIndex = 36;
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(169, 161);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(175, 20);
            this.textBox15.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(10, 161);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 20);
            this.label8.TabIndex = 34;
            this.label8.Text = "#1";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(72, 161);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(75, 20);
            this.textBox16.TabIndex = 33;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(169, 196);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(175, 20);
            this.textBox13.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(10, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 20);
            this.label7.TabIndex = 31;
            this.label7.Text = "#1";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(72, 196);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(75, 20);
            this.textBox14.TabIndex = 30;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(169, 231);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(175, 20);
            this.textBox11.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(10, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 20);
            this.label6.TabIndex = 28;
            this.label6.Text = "#1";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(72, 231);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(75, 20);
            this.textBox12.TabIndex = 27;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(170, 371);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(175, 20);
            this.textBox9.TabIndex = 26;
            this.textBox9.Text = "WWWWWWWWWWWWWWW";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(10, 371);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 20);
            this.label5.TabIndex = 25;
            this.label5.Text = "#100";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(72, 371);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(75, 20);
            this.textBox10.TabIndex = 24;
            this.textBox10.Text = "88888.88888";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(169, 336);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(175, 20);
            this.textBox7.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(10, 336);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 20);
            this.label4.TabIndex = 22;
            this.label4.Text = "#1";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(72, 336);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(75, 20);
            this.textBox8.TabIndex = 21;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(169, 266);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(175, 20);
            this.textBox5.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(10, 266);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "#1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(72, 266);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(75, 20);
            this.textBox6.TabIndex = 18;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(169, 301);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(175, 20);
            this.textBox3.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(10, 301);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.TabIndex = 16;
            this.label2.Text = "#1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(72, 301);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(75, 20);
            this.textBox4.TabIndex = 15;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(169, 91);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(175, 20);
            this.textBox1.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(10, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "#1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(72, 91);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(75, 20);
            this.textBox2.TabIndex = 12;
            // 
            // tbxParameterName1
            // 
            this.tbxParameterName1.Location = new System.Drawing.Point(169, 56);
            this.tbxParameterName1.Name = "tbxParameterName1";
            this.tbxParameterName1.Size = new System.Drawing.Size(175, 20);
            this.tbxParameterName1.TabIndex = 11;
            this.tbxParameterName1.Text = "XXXXXXXXXXXXXXXXXXXX";
            // 
            // lblParameter1
            // 
            this.lblParameter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblParameter1.Location = new System.Drawing.Point(10, 56);
            this.lblParameter1.Name = "lblParameter1";
            this.lblParameter1.Size = new System.Drawing.Size(40, 20);
            this.lblParameter1.TabIndex = 10;
            this.lblParameter1.Text = "#888";
            this.lblParameter1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxParameterWert1
            // 
            this.tbxParameterWert1.Location = new System.Drawing.Point(72, 56);
            this.tbxParameterWert1.Name = "tbxParameterWert1";
            this.tbxParameterWert1.Size = new System.Drawing.Size(75, 20);
            this.tbxParameterWert1.TabIndex = 9;
            // 
            // lblParameterName
            // 
            this.lblParameterName.Location = new System.Drawing.Point(169, 16);
            this.lblParameterName.Name = "lblParameterName";
            this.lblParameterName.Size = new System.Drawing.Size(175, 29);
            this.lblParameterName.TabIndex = 8;
            this.lblParameterName.Text = "Parameter-\r\nName:";
            this.lblParameterName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblParameterWert
            // 
            this.lblParameterWert.Location = new System.Drawing.Point(75, 16);
            this.lblParameterWert.Name = "lblParameterWert";
            this.lblParameterWert.Size = new System.Drawing.Size(75, 29);
            this.lblParameterWert.TabIndex = 7;
            this.lblParameterWert.Text = "Parameter-\r\nWert:";
            this.lblParameterWert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblParameterNummer
            // 
            this.lblParameterNummer.Location = new System.Drawing.Point(7, 16);
            this.lblParameterNummer.Name = "lblParameterNummer";
            this.lblParameterNummer.Size = new System.Drawing.Size(61, 29);
            this.lblParameterNummer.TabIndex = 6;
            this.lblParameterNummer.Text = "Parameter-Nr.:";
            this.lblParameterNummer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpParam20
            // 
            this.tbpParam20.Location = new System.Drawing.Point(4, 22);
            this.tbpParam20.Name = "tbpParam20";
            this.tbpParam20.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam20.Size = new System.Drawing.Size(357, 553);
            this.tbpParam20.TabIndex = 1;
            this.tbpParam20.Text = "#11 - #20";
            this.tbpParam20.UseVisualStyleBackColor = true;
            // 
            // tbpParam30
            // 
            this.tbpParam30.Location = new System.Drawing.Point(4, 22);
            this.tbpParam30.Name = "tbpParam30";
            this.tbpParam30.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam30.Size = new System.Drawing.Size(357, 553);
            this.tbpParam30.TabIndex = 2;
            this.tbpParam30.Text = "#21 - #30";
            this.tbpParam30.UseVisualStyleBackColor = true;
            // 
            // tbpParam40
            // 
            this.tbpParam40.Location = new System.Drawing.Point(4, 22);
            this.tbpParam40.Name = "tbpParam40";
            this.tbpParam40.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam40.Size = new System.Drawing.Size(357, 553);
            this.tbpParam40.TabIndex = 3;
            this.tbpParam40.Text = "#31 - #40";
            this.tbpParam40.UseVisualStyleBackColor = true;
            // 
            // tbpParam50
            // 
            this.tbpParam50.Controls.Add(this.groupBox4);
            this.tbpParam50.Location = new System.Drawing.Point(4, 22);
            this.tbpParam50.Name = "tbpParam50";
            this.tbpParam50.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam50.Size = new System.Drawing.Size(357, 553);
            this.tbpParam50.TabIndex = 4;
            this.tbpParam50.Text = "#41 - #50";
            this.tbpParam50.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox79);
            this.groupBox4.Controls.Add(this.label49);
            this.groupBox4.Controls.Add(this.textBox80);
            this.groupBox4.Controls.Add(this.textBox81);
            this.groupBox4.Controls.Add(this.label50);
            this.groupBox4.Controls.Add(this.textBox82);
            this.groupBox4.Controls.Add(this.textBox83);
            this.groupBox4.Controls.Add(this.label51);
            this.groupBox4.Controls.Add(this.textBox84);
            this.groupBox4.Controls.Add(this.textBox85);
            this.groupBox4.Controls.Add(this.label52);
            this.groupBox4.Controls.Add(this.textBox86);
            this.groupBox4.Controls.Add(this.textBox87);
            this.groupBox4.Controls.Add(this.label53);
            this.groupBox4.Controls.Add(this.textBox88);
            this.groupBox4.Controls.Add(this.textBox89);
            this.groupBox4.Controls.Add(this.label54);
            this.groupBox4.Controls.Add(this.textBox90);
            this.groupBox4.Controls.Add(this.textBox91);
            this.groupBox4.Controls.Add(this.label55);
            this.groupBox4.Controls.Add(this.textBox92);
            this.groupBox4.Controls.Add(this.textBox93);
            this.groupBox4.Controls.Add(this.label56);
            this.groupBox4.Controls.Add(this.textBox94);
            this.groupBox4.Controls.Add(this.textBox95);
            this.groupBox4.Controls.Add(this.label57);
            this.groupBox4.Controls.Add(this.textBox96);
            this.groupBox4.Controls.Add(this.textBox97);
            this.groupBox4.Controls.Add(this.label58);
            this.groupBox4.Controls.Add(this.textBox98);
            this.groupBox4.Controls.Add(this.label59);
            this.groupBox4.Controls.Add(this.label60);
            this.groupBox4.Controls.Add(this.label61);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(304, 541);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            // 
            // textBox79
            // 
            this.textBox79.Location = new System.Drawing.Point(172, 121);
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(100, 20);
            this.textBox79.TabIndex = 38;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label49.Location = new System.Drawing.Point(24, 124);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(22, 15);
            this.label49.TabIndex = 37;
            this.label49.Text = "#1";
            // 
            // textBox80
            // 
            this.textBox80.Location = new System.Drawing.Point(96, 121);
            this.textBox80.Name = "textBox80";
            this.textBox80.Size = new System.Drawing.Size(61, 20);
            this.textBox80.TabIndex = 36;
            // 
            // textBox81
            // 
            this.textBox81.Location = new System.Drawing.Point(172, 153);
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new System.Drawing.Size(100, 20);
            this.textBox81.TabIndex = 35;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label50.Location = new System.Drawing.Point(24, 156);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(22, 15);
            this.label50.TabIndex = 34;
            this.label50.Text = "#1";
            // 
            // textBox82
            // 
            this.textBox82.Location = new System.Drawing.Point(96, 153);
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(61, 20);
            this.textBox82.TabIndex = 33;
            // 
            // textBox83
            // 
            this.textBox83.Location = new System.Drawing.Point(172, 185);
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new System.Drawing.Size(100, 20);
            this.textBox83.TabIndex = 32;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label51.Location = new System.Drawing.Point(24, 188);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(22, 15);
            this.label51.TabIndex = 31;
            this.label51.Text = "#1";
            // 
            // textBox84
            // 
            this.textBox84.Location = new System.Drawing.Point(96, 185);
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new System.Drawing.Size(61, 20);
            this.textBox84.TabIndex = 30;
            // 
            // textBox85
            // 
            this.textBox85.Location = new System.Drawing.Point(172, 217);
            this.textBox85.Name = "textBox85";
            this.textBox85.Size = new System.Drawing.Size(100, 20);
            this.textBox85.TabIndex = 29;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label52.Location = new System.Drawing.Point(24, 220);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(22, 15);
            this.label52.TabIndex = 28;
            this.label52.Text = "#1";
            // 
            // textBox86
            // 
            this.textBox86.Location = new System.Drawing.Point(96, 217);
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new System.Drawing.Size(61, 20);
            this.textBox86.TabIndex = 27;
            // 
            // textBox87
            // 
            this.textBox87.Location = new System.Drawing.Point(172, 345);
            this.textBox87.Name = "textBox87";
            this.textBox87.Size = new System.Drawing.Size(100, 20);
            this.textBox87.TabIndex = 26;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label53.Location = new System.Drawing.Point(24, 348);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(22, 15);
            this.label53.TabIndex = 25;
            this.label53.Text = "#1";
            // 
            // textBox88
            // 
            this.textBox88.Location = new System.Drawing.Point(96, 345);
            this.textBox88.Name = "textBox88";
            this.textBox88.Size = new System.Drawing.Size(61, 20);
            this.textBox88.TabIndex = 24;
            // 
            // textBox89
            // 
            this.textBox89.Location = new System.Drawing.Point(172, 313);
            this.textBox89.Name = "textBox89";
            this.textBox89.Size = new System.Drawing.Size(100, 20);
            this.textBox89.TabIndex = 23;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label54.Location = new System.Drawing.Point(24, 316);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(22, 15);
            this.label54.TabIndex = 22;
            this.label54.Text = "#1";
            // 
            // textBox90
            // 
            this.textBox90.Location = new System.Drawing.Point(96, 313);
            this.textBox90.Name = "textBox90";
            this.textBox90.Size = new System.Drawing.Size(61, 20);
            this.textBox90.TabIndex = 21;
            // 
            // textBox91
            // 
            this.textBox91.Location = new System.Drawing.Point(172, 249);
            this.textBox91.Name = "textBox91";
            this.textBox91.Size = new System.Drawing.Size(100, 20);
            this.textBox91.TabIndex = 20;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label55.Location = new System.Drawing.Point(24, 252);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(22, 15);
            this.label55.TabIndex = 19;
            this.label55.Text = "#1";
            // 
            // textBox92
            // 
            this.textBox92.Location = new System.Drawing.Point(96, 249);
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new System.Drawing.Size(61, 20);
            this.textBox92.TabIndex = 18;
            // 
            // textBox93
            // 
            this.textBox93.Location = new System.Drawing.Point(172, 281);
            this.textBox93.Name = "textBox93";
            this.textBox93.Size = new System.Drawing.Size(100, 20);
            this.textBox93.TabIndex = 17;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label56.Location = new System.Drawing.Point(24, 284);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(22, 15);
            this.label56.TabIndex = 16;
            this.label56.Text = "#1";
            // 
            // textBox94
            // 
            this.textBox94.Location = new System.Drawing.Point(96, 281);
            this.textBox94.Name = "textBox94";
            this.textBox94.Size = new System.Drawing.Size(61, 20);
            this.textBox94.TabIndex = 15;
            // 
            // textBox95
            // 
            this.textBox95.Location = new System.Drawing.Point(172, 89);
            this.textBox95.Name = "textBox95";
            this.textBox95.Size = new System.Drawing.Size(100, 20);
            this.textBox95.TabIndex = 14;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label57.Location = new System.Drawing.Point(24, 92);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(22, 15);
            this.label57.TabIndex = 13;
            this.label57.Text = "#1";
            // 
            // textBox96
            // 
            this.textBox96.Location = new System.Drawing.Point(96, 89);
            this.textBox96.Name = "textBox96";
            this.textBox96.Size = new System.Drawing.Size(61, 20);
            this.textBox96.TabIndex = 12;
            // 
            // textBox97
            // 
            this.textBox97.Location = new System.Drawing.Point(172, 57);
            this.textBox97.Name = "textBox97";
            this.textBox97.Size = new System.Drawing.Size(100, 20);
            this.textBox97.TabIndex = 11;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label58.Location = new System.Drawing.Point(24, 60);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(22, 15);
            this.label58.TabIndex = 10;
            this.label58.Text = "#1";
            // 
            // textBox98
            // 
            this.textBox98.Location = new System.Drawing.Point(96, 57);
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new System.Drawing.Size(61, 20);
            this.textBox98.TabIndex = 9;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(169, 16);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(61, 29);
            this.label59.TabIndex = 8;
            this.label59.Text = "Parameter-Name.:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(99, 16);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(64, 29);
            this.label60.TabIndex = 7;
            this.label60.Text = "Parameter-Wert:";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(7, 16);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(61, 29);
            this.label61.TabIndex = 6;
            this.label61.Text = "Parameter-Nr.:";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpParam60
            // 
            this.tbpParam60.Controls.Add(this.groupBox5);
            this.tbpParam60.Location = new System.Drawing.Point(4, 22);
            this.tbpParam60.Name = "tbpParam60";
            this.tbpParam60.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam60.Size = new System.Drawing.Size(357, 553);
            this.tbpParam60.TabIndex = 5;
            this.tbpParam60.Text = "#51 - #60";
            this.tbpParam60.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox99);
            this.groupBox5.Controls.Add(this.label62);
            this.groupBox5.Controls.Add(this.textBox100);
            this.groupBox5.Controls.Add(this.textBox101);
            this.groupBox5.Controls.Add(this.label63);
            this.groupBox5.Controls.Add(this.textBox102);
            this.groupBox5.Controls.Add(this.textBox103);
            this.groupBox5.Controls.Add(this.label64);
            this.groupBox5.Controls.Add(this.textBox104);
            this.groupBox5.Controls.Add(this.textBox105);
            this.groupBox5.Controls.Add(this.label65);
            this.groupBox5.Controls.Add(this.textBox106);
            this.groupBox5.Controls.Add(this.textBox107);
            this.groupBox5.Controls.Add(this.label66);
            this.groupBox5.Controls.Add(this.textBox108);
            this.groupBox5.Controls.Add(this.textBox109);
            this.groupBox5.Controls.Add(this.label67);
            this.groupBox5.Controls.Add(this.textBox110);
            this.groupBox5.Controls.Add(this.textBox111);
            this.groupBox5.Controls.Add(this.label68);
            this.groupBox5.Controls.Add(this.textBox112);
            this.groupBox5.Controls.Add(this.textBox113);
            this.groupBox5.Controls.Add(this.label69);
            this.groupBox5.Controls.Add(this.textBox114);
            this.groupBox5.Controls.Add(this.textBox115);
            this.groupBox5.Controls.Add(this.label70);
            this.groupBox5.Controls.Add(this.textBox116);
            this.groupBox5.Controls.Add(this.textBox117);
            this.groupBox5.Controls.Add(this.label71);
            this.groupBox5.Controls.Add(this.textBox118);
            this.groupBox5.Controls.Add(this.label72);
            this.groupBox5.Controls.Add(this.label73);
            this.groupBox5.Controls.Add(this.label74);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(304, 541);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            // 
            // textBox99
            // 
            this.textBox99.Location = new System.Drawing.Point(172, 121);
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new System.Drawing.Size(100, 20);
            this.textBox99.TabIndex = 38;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label62.Location = new System.Drawing.Point(24, 124);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(22, 15);
            this.label62.TabIndex = 37;
            this.label62.Text = "#1";
            // 
            // textBox100
            // 
            this.textBox100.Location = new System.Drawing.Point(96, 121);
            this.textBox100.Name = "textBox100";
            this.textBox100.Size = new System.Drawing.Size(61, 20);
            this.textBox100.TabIndex = 36;
            // 
            // textBox101
            // 
            this.textBox101.Location = new System.Drawing.Point(172, 153);
            this.textBox101.Name = "textBox101";
            this.textBox101.Size = new System.Drawing.Size(100, 20);
            this.textBox101.TabIndex = 35;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label63.Location = new System.Drawing.Point(24, 156);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(22, 15);
            this.label63.TabIndex = 34;
            this.label63.Text = "#1";
            // 
            // textBox102
            // 
            this.textBox102.Location = new System.Drawing.Point(96, 153);
            this.textBox102.Name = "textBox102";
            this.textBox102.Size = new System.Drawing.Size(61, 20);
            this.textBox102.TabIndex = 33;
            // 
            // textBox103
            // 
            this.textBox103.Location = new System.Drawing.Point(172, 185);
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new System.Drawing.Size(100, 20);
            this.textBox103.TabIndex = 32;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label64.Location = new System.Drawing.Point(24, 188);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(22, 15);
            this.label64.TabIndex = 31;
            this.label64.Text = "#1";
            // 
            // textBox104
            // 
            this.textBox104.Location = new System.Drawing.Point(96, 185);
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new System.Drawing.Size(61, 20);
            this.textBox104.TabIndex = 30;
            // 
            // textBox105
            // 
            this.textBox105.Location = new System.Drawing.Point(172, 217);
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new System.Drawing.Size(100, 20);
            this.textBox105.TabIndex = 29;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label65.Location = new System.Drawing.Point(24, 220);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(22, 15);
            this.label65.TabIndex = 28;
            this.label65.Text = "#1";
            // 
            // textBox106
            // 
            this.textBox106.Location = new System.Drawing.Point(96, 217);
            this.textBox106.Name = "textBox106";
            this.textBox106.Size = new System.Drawing.Size(61, 20);
            this.textBox106.TabIndex = 27;
            // 
            // textBox107
            // 
            this.textBox107.Location = new System.Drawing.Point(172, 345);
            this.textBox107.Name = "textBox107";
            this.textBox107.Size = new System.Drawing.Size(100, 20);
            this.textBox107.TabIndex = 26;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label66.Location = new System.Drawing.Point(24, 348);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(22, 15);
            this.label66.TabIndex = 25;
            this.label66.Text = "#1";
            // 
            // textBox108
            // 
            this.textBox108.Location = new System.Drawing.Point(96, 345);
            this.textBox108.Name = "textBox108";
            this.textBox108.Size = new System.Drawing.Size(61, 20);
            this.textBox108.TabIndex = 24;
            // 
            // textBox109
            // 
            this.textBox109.Location = new System.Drawing.Point(172, 313);
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new System.Drawing.Size(100, 20);
            this.textBox109.TabIndex = 23;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label67.Location = new System.Drawing.Point(24, 316);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(22, 15);
            this.label67.TabIndex = 22;
            this.label67.Text = "#1";
            // 
            // textBox110
            // 
            this.textBox110.Location = new System.Drawing.Point(96, 313);
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new System.Drawing.Size(61, 20);
            this.textBox110.TabIndex = 21;
            // 
            // textBox111
            // 
            this.textBox111.Location = new System.Drawing.Point(172, 249);
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new System.Drawing.Size(100, 20);
            this.textBox111.TabIndex = 20;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label68.Location = new System.Drawing.Point(24, 252);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(22, 15);
            this.label68.TabIndex = 19;
            this.label68.Text = "#1";
            // 
            // textBox112
            // 
            this.textBox112.Location = new System.Drawing.Point(96, 249);
            this.textBox112.Name = "textBox112";
            this.textBox112.Size = new System.Drawing.Size(61, 20);
            this.textBox112.TabIndex = 18;
            // 
            // textBox113
            // 
            this.textBox113.Location = new System.Drawing.Point(172, 281);
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new System.Drawing.Size(100, 20);
            this.textBox113.TabIndex = 17;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label69.Location = new System.Drawing.Point(24, 284);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(22, 15);
            this.label69.TabIndex = 16;
            this.label69.Text = "#1";
            // 
            // textBox114
            // 
            this.textBox114.Location = new System.Drawing.Point(96, 281);
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new System.Drawing.Size(61, 20);
            this.textBox114.TabIndex = 15;
            // 
            // textBox115
            // 
            this.textBox115.Location = new System.Drawing.Point(172, 89);
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new System.Drawing.Size(100, 20);
            this.textBox115.TabIndex = 14;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label70.Location = new System.Drawing.Point(24, 92);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(22, 15);
            this.label70.TabIndex = 13;
            this.label70.Text = "#1";
            // 
            // textBox116
            // 
            this.textBox116.Location = new System.Drawing.Point(96, 89);
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new System.Drawing.Size(61, 20);
            this.textBox116.TabIndex = 12;
            // 
            // textBox117
            // 
            this.textBox117.Location = new System.Drawing.Point(172, 57);
            this.textBox117.Name = "textBox117";
            this.textBox117.Size = new System.Drawing.Size(100, 20);
            this.textBox117.TabIndex = 11;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label71.Location = new System.Drawing.Point(24, 60);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(22, 15);
            this.label71.TabIndex = 10;
            this.label71.Text = "#1";
            // 
            // textBox118
            // 
            this.textBox118.Location = new System.Drawing.Point(96, 57);
            this.textBox118.Name = "textBox118";
            this.textBox118.Size = new System.Drawing.Size(61, 20);
            this.textBox118.TabIndex = 9;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(169, 16);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(61, 29);
            this.label72.TabIndex = 8;
            this.label72.Text = "Parameter-Name.:";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(99, 16);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(64, 29);
            this.label73.TabIndex = 7;
            this.label73.Text = "Parameter-Wert:";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(7, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(61, 29);
            this.label74.TabIndex = 6;
            this.label74.Text = "Parameter-Nr.:";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpParam70
            // 
            this.tbpParam70.Location = new System.Drawing.Point(4, 22);
            this.tbpParam70.Name = "tbpParam70";
            this.tbpParam70.Size = new System.Drawing.Size(357, 553);
            this.tbpParam70.TabIndex = 10;
            this.tbpParam70.Text = "#61 - #70";
            this.tbpParam70.UseVisualStyleBackColor = true;
            // 
            // tbpParam80
            // 
            this.tbpParam80.Controls.Add(this.groupBox8);
            this.tbpParam80.Location = new System.Drawing.Point(4, 22);
            this.tbpParam80.Name = "tbpParam80";
            this.tbpParam80.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam80.Size = new System.Drawing.Size(357, 553);
            this.tbpParam80.TabIndex = 7;
            this.tbpParam80.Text = "#71 - #80";
            this.tbpParam80.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBox159);
            this.groupBox8.Controls.Add(this.label101);
            this.groupBox8.Controls.Add(this.textBox160);
            this.groupBox8.Controls.Add(this.textBox161);
            this.groupBox8.Controls.Add(this.label102);
            this.groupBox8.Controls.Add(this.textBox162);
            this.groupBox8.Controls.Add(this.textBox163);
            this.groupBox8.Controls.Add(this.label103);
            this.groupBox8.Controls.Add(this.textBox164);
            this.groupBox8.Controls.Add(this.textBox165);
            this.groupBox8.Controls.Add(this.label104);
            this.groupBox8.Controls.Add(this.textBox166);
            this.groupBox8.Controls.Add(this.textBox167);
            this.groupBox8.Controls.Add(this.label105);
            this.groupBox8.Controls.Add(this.textBox168);
            this.groupBox8.Controls.Add(this.textBox169);
            this.groupBox8.Controls.Add(this.label106);
            this.groupBox8.Controls.Add(this.textBox170);
            this.groupBox8.Controls.Add(this.textBox171);
            this.groupBox8.Controls.Add(this.label107);
            this.groupBox8.Controls.Add(this.textBox172);
            this.groupBox8.Controls.Add(this.textBox173);
            this.groupBox8.Controls.Add(this.label108);
            this.groupBox8.Controls.Add(this.textBox174);
            this.groupBox8.Controls.Add(this.textBox175);
            this.groupBox8.Controls.Add(this.label109);
            this.groupBox8.Controls.Add(this.textBox176);
            this.groupBox8.Controls.Add(this.textBox177);
            this.groupBox8.Controls.Add(this.label110);
            this.groupBox8.Controls.Add(this.textBox178);
            this.groupBox8.Controls.Add(this.label111);
            this.groupBox8.Controls.Add(this.label112);
            this.groupBox8.Controls.Add(this.label113);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(304, 541);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            // 
            // textBox159
            // 
            this.textBox159.Location = new System.Drawing.Point(172, 121);
            this.textBox159.Name = "textBox159";
            this.textBox159.Size = new System.Drawing.Size(100, 20);
            this.textBox159.TabIndex = 38;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label101.Location = new System.Drawing.Point(24, 124);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(22, 15);
            this.label101.TabIndex = 37;
            this.label101.Text = "#1";
            // 
            // textBox160
            // 
            this.textBox160.Location = new System.Drawing.Point(96, 121);
            this.textBox160.Name = "textBox160";
            this.textBox160.Size = new System.Drawing.Size(61, 20);
            this.textBox160.TabIndex = 36;
            // 
            // textBox161
            // 
            this.textBox161.Location = new System.Drawing.Point(172, 153);
            this.textBox161.Name = "textBox161";
            this.textBox161.Size = new System.Drawing.Size(100, 20);
            this.textBox161.TabIndex = 35;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label102.Location = new System.Drawing.Point(24, 156);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(22, 15);
            this.label102.TabIndex = 34;
            this.label102.Text = "#1";
            // 
            // textBox162
            // 
            this.textBox162.Location = new System.Drawing.Point(96, 153);
            this.textBox162.Name = "textBox162";
            this.textBox162.Size = new System.Drawing.Size(61, 20);
            this.textBox162.TabIndex = 33;
            // 
            // textBox163
            // 
            this.textBox163.Location = new System.Drawing.Point(172, 185);
            this.textBox163.Name = "textBox163";
            this.textBox163.Size = new System.Drawing.Size(100, 20);
            this.textBox163.TabIndex = 32;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label103.Location = new System.Drawing.Point(24, 188);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(22, 15);
            this.label103.TabIndex = 31;
            this.label103.Text = "#1";
            // 
            // textBox164
            // 
            this.textBox164.Location = new System.Drawing.Point(96, 185);
            this.textBox164.Name = "textBox164";
            this.textBox164.Size = new System.Drawing.Size(61, 20);
            this.textBox164.TabIndex = 30;
            // 
            // textBox165
            // 
            this.textBox165.Location = new System.Drawing.Point(172, 217);
            this.textBox165.Name = "textBox165";
            this.textBox165.Size = new System.Drawing.Size(100, 20);
            this.textBox165.TabIndex = 29;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label104.Location = new System.Drawing.Point(24, 220);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(22, 15);
            this.label104.TabIndex = 28;
            this.label104.Text = "#1";
            // 
            // textBox166
            // 
            this.textBox166.Location = new System.Drawing.Point(96, 217);
            this.textBox166.Name = "textBox166";
            this.textBox166.Size = new System.Drawing.Size(61, 20);
            this.textBox166.TabIndex = 27;
            // 
            // textBox167
            // 
            this.textBox167.Location = new System.Drawing.Point(172, 345);
            this.textBox167.Name = "textBox167";
            this.textBox167.Size = new System.Drawing.Size(100, 20);
            this.textBox167.TabIndex = 26;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label105.Location = new System.Drawing.Point(24, 348);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(22, 15);
            this.label105.TabIndex = 25;
            this.label105.Text = "#1";
            // 
            // textBox168
            // 
            this.textBox168.Location = new System.Drawing.Point(96, 345);
            this.textBox168.Name = "textBox168";
            this.textBox168.Size = new System.Drawing.Size(61, 20);
            this.textBox168.TabIndex = 24;
            // 
            // textBox169
            // 
            this.textBox169.Location = new System.Drawing.Point(172, 313);
            this.textBox169.Name = "textBox169";
            this.textBox169.Size = new System.Drawing.Size(100, 20);
            this.textBox169.TabIndex = 23;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label106.Location = new System.Drawing.Point(24, 316);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(22, 15);
            this.label106.TabIndex = 22;
            this.label106.Text = "#1";
            // 
            // textBox170
            // 
            this.textBox170.Location = new System.Drawing.Point(96, 313);
            this.textBox170.Name = "textBox170";
            this.textBox170.Size = new System.Drawing.Size(61, 20);
            this.textBox170.TabIndex = 21;
            // 
            // textBox171
            // 
            this.textBox171.Location = new System.Drawing.Point(172, 249);
            this.textBox171.Name = "textBox171";
            this.textBox171.Size = new System.Drawing.Size(100, 20);
            this.textBox171.TabIndex = 20;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label107.Location = new System.Drawing.Point(24, 252);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(22, 15);
            this.label107.TabIndex = 19;
            this.label107.Text = "#1";
            // 
            // textBox172
            // 
            this.textBox172.Location = new System.Drawing.Point(96, 249);
            this.textBox172.Name = "textBox172";
            this.textBox172.Size = new System.Drawing.Size(61, 20);
            this.textBox172.TabIndex = 18;
            // 
            // textBox173
            // 
            this.textBox173.Location = new System.Drawing.Point(172, 281);
            this.textBox173.Name = "textBox173";
            this.textBox173.Size = new System.Drawing.Size(100, 20);
            this.textBox173.TabIndex = 17;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label108.Location = new System.Drawing.Point(24, 284);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(22, 15);
            this.label108.TabIndex = 16;
            this.label108.Text = "#1";
            // 
            // textBox174
            // 
            this.textBox174.Location = new System.Drawing.Point(96, 281);
            this.textBox174.Name = "textBox174";
            this.textBox174.Size = new System.Drawing.Size(61, 20);
            this.textBox174.TabIndex = 15;
            // 
            // textBox175
            // 
            this.textBox175.Location = new System.Drawing.Point(172, 89);
            this.textBox175.Name = "textBox175";
            this.textBox175.Size = new System.Drawing.Size(100, 20);
            this.textBox175.TabIndex = 14;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label109.Location = new System.Drawing.Point(24, 92);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(22, 15);
            this.label109.TabIndex = 13;
            this.label109.Text = "#1";
            // 
            // textBox176
            // 
            this.textBox176.Location = new System.Drawing.Point(96, 89);
            this.textBox176.Name = "textBox176";
            this.textBox176.Size = new System.Drawing.Size(61, 20);
            this.textBox176.TabIndex = 12;
            // 
            // textBox177
            // 
            this.textBox177.Location = new System.Drawing.Point(172, 57);
            this.textBox177.Name = "textBox177";
            this.textBox177.Size = new System.Drawing.Size(100, 20);
            this.textBox177.TabIndex = 11;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label110.Location = new System.Drawing.Point(24, 60);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(22, 15);
            this.label110.TabIndex = 10;
            this.label110.Text = "#1";
            // 
            // textBox178
            // 
            this.textBox178.Location = new System.Drawing.Point(96, 57);
            this.textBox178.Name = "textBox178";
            this.textBox178.Size = new System.Drawing.Size(61, 20);
            this.textBox178.TabIndex = 9;
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(169, 16);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(61, 29);
            this.label111.TabIndex = 8;
            this.label111.Text = "Parameter-Name.:";
            this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(99, 16);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(64, 29);
            this.label112.TabIndex = 7;
            this.label112.Text = "Parameter-Wert:";
            this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(7, 16);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(61, 29);
            this.label113.TabIndex = 6;
            this.label113.Text = "Parameter-Nr.:";
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpParam90
            // 
            this.tbpParam90.Location = new System.Drawing.Point(4, 22);
            this.tbpParam90.Name = "tbpParam90";
            this.tbpParam90.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam90.Size = new System.Drawing.Size(357, 553);
            this.tbpParam90.TabIndex = 8;
            this.tbpParam90.Text = "#81 - #90";
            this.tbpParam90.UseVisualStyleBackColor = true;
            // 
            // tbpParam100
            // 
            this.tbpParam100.Location = new System.Drawing.Point(4, 22);
            this.tbpParam100.Name = "tbpParam100";
            this.tbpParam100.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParam100.Size = new System.Drawing.Size(357, 553);
            this.tbpParam100.TabIndex = 9;
            this.tbpParam100.Text = "#91 - #100";
            this.tbpParam100.UseVisualStyleBackColor = true;
            // 
            // btnLaden
            // 
            this.btnLaden.Location = new System.Drawing.Point(16, 669);
            this.btnLaden.Name = "btnLaden";
            this.btnLaden.Size = new System.Drawing.Size(111, 30);
            this.btnLaden.TabIndex = 1;
            this.btnLaden.Text = "Laden...";
            this.btnLaden.UseVisualStyleBackColor = true;
            this.btnLaden.Click += new System.EventHandler(this.btnLaden_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(156, 669);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(111, 30);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(296, 669);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(111, 30);
            this.btnSpeichern.TabIndex = 3;
            this.btnSpeichern.Text = "Speichern unter...";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(53, 467);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(114, 48);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "TEST";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // frmMakroProjektDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 713);
            this.ControlBox = false;
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnLaden);
            this.Controls.Add(this.tbcDialog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMakroProjektDialog";
            this.Text = "Makro-Projekt-Dialog";
            this.Load += new System.EventHandler(this.frmMakroProjektDialog_Load);
            this.tbcDialog.ResumeLayout(false);
            this.tbpDateien.ResumeLayout(false);
            this.gbxDatei.ResumeLayout(false);
            this.gbxMakroArbeitsProgramm.ResumeLayout(false);
            this.gbxMakroArbeitsProgramm.PerformLayout();
            this.gbxMakro3.ResumeLayout(false);
            this.gbxMakro3.PerformLayout();
            this.gbxMakro2.ResumeLayout(false);
            this.gbxMakro2.PerformLayout();
            this.gbxMakro1.ResumeLayout(false);
            this.gbxMakro1.PerformLayout();
            this.gbxMasterMakro.ResumeLayout(false);
            this.gbxMasterMakro.PerformLayout();
            this.tbpAusfuehrung.ResumeLayout(false);
            this.gbxAusfuehrung.ResumeLayout(false);
            this.gbxMakroAusfuehrung.ResumeLayout(false);
            this.gbxMakroAusfuehrung.PerformLayout();
            this.gbxHandsteuerung.ResumeLayout(false);
            this.gbxHandsteuerung.PerformLayout();
            this.tbpParameter.ResumeLayout(false);
            this.gbxParameter.ResumeLayout(false);
            this.tbcParameter.ResumeLayout(false);
            this.tbpParam10.ResumeLayout(false);
            this.gbxParameter10.ResumeLayout(false);
            this.gbxParameter10.PerformLayout();
            this.tbpParam50.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tbpParam60.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tbpParam80.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcDialog;
        private System.Windows.Forms.TabPage tbpDateien;
        private System.Windows.Forms.TabPage tbpAusfuehrung;
        private System.Windows.Forms.TabPage tbpParameter;
        private System.Windows.Forms.GroupBox gbxParameter;
        private System.Windows.Forms.TabControl tbcParameter;
        private System.Windows.Forms.TabPage tbpParam10;
        private System.Windows.Forms.TabPage tbpParam20;
        private System.Windows.Forms.TabPage tbpParam30;
        private System.Windows.Forms.TabPage tbpParam40;
        private System.Windows.Forms.TabPage tbpParam50;
        private System.Windows.Forms.TabPage tbpParam60;
        private System.Windows.Forms.TabPage tbpParam80;
        private System.Windows.Forms.TabPage tbpParam90;
        private System.Windows.Forms.TabPage tbpParam100;
        private System.Windows.Forms.GroupBox gbxDatei;
        private System.Windows.Forms.GroupBox gbxMakro3;
        private System.Windows.Forms.Label lblMakro3;
        private System.Windows.Forms.TextBox tbxMakro3;
        private System.Windows.Forms.Button btnMakro3;
        private System.Windows.Forms.GroupBox gbxMakro2;
        private System.Windows.Forms.Label lblMakro2;
        private System.Windows.Forms.TextBox tbxMakro2;
        private System.Windows.Forms.Button btnMakro2;
        private System.Windows.Forms.GroupBox gbxMakro1;
        private System.Windows.Forms.Label lblMakro1;
        private System.Windows.Forms.TextBox tbxMakro1;
        private System.Windows.Forms.Button btnMakro1;
        private System.Windows.Forms.GroupBox gbxMasterMakro;
        private System.Windows.Forms.Label lblMasterMakro;
        private System.Windows.Forms.TextBox tbxMasterMakro;
        private System.Windows.Forms.Button btnMasterMakro;
        private System.Windows.Forms.GroupBox gbxAusfuehrung;
        private System.Windows.Forms.Button btnLaden;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.GroupBox gbxMakroArbeitsProgramm;
        private System.Windows.Forms.Label lblMakroArbeitsProgramm;
        private System.Windows.Forms.TextBox tbxMakroArbeitsProgramm;
        private System.Windows.Forms.Button btnMakroArbeitsProgramm;
        private System.Windows.Forms.GroupBox gbxParameter10;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox tbxParameterName1;
        private System.Windows.Forms.Label lblParameter1;
        private System.Windows.Forms.TextBox tbxParameterWert1;
        private System.Windows.Forms.Label lblParameterName;
        private System.Windows.Forms.Label lblParameterWert;
        private System.Windows.Forms.Label lblParameterNummer;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.TextBox textBox81;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.TextBox textBox83;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox84;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.TextBox textBox87;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox88;
        private System.Windows.Forms.TextBox textBox89;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox90;
        private System.Windows.Forms.TextBox textBox91;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox textBox92;
        private System.Windows.Forms.TextBox textBox93;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox textBox94;
        private System.Windows.Forms.TextBox textBox95;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox96;
        private System.Windows.Forms.TextBox textBox97;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox textBox98;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox99;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox100;
        private System.Windows.Forms.TextBox textBox101;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox102;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.TextBox textBox105;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBox106;
        private System.Windows.Forms.TextBox textBox107;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox108;
        private System.Windows.Forms.TextBox textBox109;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBox110;
        private System.Windows.Forms.TextBox textBox111;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox textBox112;
        private System.Windows.Forms.TextBox textBox113;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox textBox114;
        private System.Windows.Forms.TextBox textBox115;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox textBox116;
        private System.Windows.Forms.TextBox textBox117;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox textBox118;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox textBox159;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox textBox160;
        private System.Windows.Forms.TextBox textBox161;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox textBox162;
        private System.Windows.Forms.TextBox textBox163;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox164;
        private System.Windows.Forms.TextBox textBox165;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox textBox166;
        private System.Windows.Forms.TextBox textBox167;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox textBox168;
        private System.Windows.Forms.TextBox textBox169;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox textBox170;
        private System.Windows.Forms.TextBox textBox171;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox textBox172;
        private System.Windows.Forms.TextBox textBox173;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox textBox174;
        private System.Windows.Forms.TextBox textBox175;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox textBox176;
        private System.Windows.Forms.TextBox textBox177;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox textBox178;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.GroupBox gbxMakroAusfuehrung;
        private System.Windows.Forms.GroupBox gbxHandsteuerung;
        private System.Windows.Forms.CheckBox cbxMakroTestButton;
        private System.Windows.Forms.CheckBox cbxHandsteuerungOeffnen;
        private System.Windows.Forms.RadioButton rbtMakroStartJa;
        private System.Windows.Forms.RadioButton rbtMakroStartNachfrage;
        private System.Windows.Forms.RadioButton rbtMakroStartNein;
        private System.Windows.Forms.SaveFileDialog sfdMakroProjekt;
        private System.Windows.Forms.CheckBox cbxZeigeStangenVorschubParameter;
        private System.Windows.Forms.CheckBox cbxMakroProjektLaden;
        private System.Windows.Forms.TabPage tbpParam70;
        private System.Windows.Forms.Button btnTest;
    }
}
