namespace nccad
{
    partial class frmBezeichnungEinAusgaenge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBezeichnungEinAusgaenge));
            gbxHinweis = new System.Windows.Forms.GroupBox();
            lblHinweis = new System.Windows.Forms.Label();
            btnOK = new System.Windows.Forms.Button();
            btnSpeichern = new System.Windows.Forms.Button();
            btnAbbrechen = new System.Windows.Forms.Button();
            gbxRelais = new System.Windows.Forms.GroupBox();
            lblRelais7UAchse = new System.Windows.Forms.Label();
            txtRelais8 = new System.Windows.Forms.TextBox();
            lblRelais8 = new System.Windows.Forms.Label();
            txtRelais7 = new System.Windows.Forms.TextBox();
            lblRelais7 = new System.Windows.Forms.Label();
            txtRelais6 = new System.Windows.Forms.TextBox();
            lblRelais = new System.Windows.Forms.Label();
            lblRelais6Netzspannung = new System.Windows.Forms.Label();
            txtRelais5 = new System.Windows.Forms.TextBox();
            lblRelais5 = new System.Windows.Forms.Label();
            txtRelais4 = new System.Windows.Forms.TextBox();
            lblRelais4 = new System.Windows.Forms.Label();
            txtRelais3 = new System.Windows.Forms.TextBox();
            lblRelais3 = new System.Windows.Forms.Label();
            txtRelais2 = new System.Windows.Forms.TextBox();
            lblRelais2 = new System.Windows.Forms.Label();
            txtRelais1 = new System.Windows.Forms.TextBox();
            lblRelais1 = new System.Windows.Forms.Label();
            gbxSpannungen = new System.Windows.Forms.GroupBox();
            txtU1k = new System.Windows.Forms.TextBox();
            lblU1k = new System.Windows.Forms.Label();
            txtU1 = new System.Windows.Forms.TextBox();
            lblU1 = new System.Windows.Forms.Label();
            gbxDOutAchsen = new System.Windows.Forms.GroupBox();
            tbxDoutAchse8 = new System.Windows.Forms.TextBox();
            lblDOutAchse8 = new System.Windows.Forms.Label();
            tbxDoutAchse7 = new System.Windows.Forms.TextBox();
            lblDOutAchse7 = new System.Windows.Forms.Label();
            tbxDoutAchse6 = new System.Windows.Forms.TextBox();
            lblDOutAchse6 = new System.Windows.Forms.Label();
            tbxDoutAchse5 = new System.Windows.Forms.TextBox();
            lblDOutAchse5 = new System.Windows.Forms.Label();
            tbxDoutAchse4 = new System.Windows.Forms.TextBox();
            lblDOutAchse4 = new System.Windows.Forms.Label();
            tbxDoutAchse3 = new System.Windows.Forms.TextBox();
            lblDOutAchse3 = new System.Windows.Forms.Label();
            tbxDoutAchse2 = new System.Windows.Forms.TextBox();
            lblDOutAchse2 = new System.Windows.Forms.Label();
            tbxDoutAchse1 = new System.Windows.Forms.TextBox();
            lblDOutAchse1 = new System.Windows.Forms.Label();
            gbxDOutRelais = new System.Windows.Forms.GroupBox();
            tbxDoutRelais8 = new System.Windows.Forms.TextBox();
            lblDOutRelais8 = new System.Windows.Forms.Label();
            tbxDoutRelais7 = new System.Windows.Forms.TextBox();
            lblDOutRelais7 = new System.Windows.Forms.Label();
            tbxDoutRelais6 = new System.Windows.Forms.TextBox();
            lblDOutRelais6 = new System.Windows.Forms.Label();
            tbxDoutRelais5 = new System.Windows.Forms.TextBox();
            lblDOutRelais5 = new System.Windows.Forms.Label();
            tbxDoutRelais4 = new System.Windows.Forms.TextBox();
            lblDOutRelais4 = new System.Windows.Forms.Label();
            tbxDoutRelais3 = new System.Windows.Forms.TextBox();
            lblDOutRelais3 = new System.Windows.Forms.Label();
            tbxDoutRelais2 = new System.Windows.Forms.TextBox();
            lblDOutRelais2 = new System.Windows.Forms.Label();
            tbxDoutRelais1 = new System.Windows.Forms.TextBox();
            lblDOutRelais1 = new System.Windows.Forms.Label();
            gbxHinweis.SuspendLayout();
            gbxRelais.SuspendLayout();
            gbxSpannungen.SuspendLayout();
            gbxDOutAchsen.SuspendLayout();
            gbxDOutRelais.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxHinweis
            // 
            gbxHinweis.Controls.Add(lblHinweis);
            gbxHinweis.Location = new System.Drawing.Point(15, 15);
            gbxHinweis.Name = "gbxHinweis";
            gbxHinweis.Size = new System.Drawing.Size(770, 90);
            gbxHinweis.TabIndex = 0;
            gbxHinweis.TabStop = false;
            gbxHinweis.Text = "Hinweis";
            // 
            // lblHinweis
            // 
            lblHinweis.Location = new System.Drawing.Point(15, 15);
            lblHinweis.Name = "lblHinweis";
            lblHinweis.Size = new System.Drawing.Size(749, 65);
            lblHinweis.TabIndex = 0;
            lblHinweis.Text = resources.GetString("lblHinweis.Text");
            lblHinweis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(19, 541);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(100, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSpeichern
            // 
            btnSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnSpeichern.Location = new System.Drawing.Point(350, 541);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new System.Drawing.Size(100, 23);
            btnSpeichern.TabIndex = 5;
            btnSpeichern.Text = "Speichern";
            btnSpeichern.UseVisualStyleBackColor = true;
            btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnAbbrechen.Location = new System.Drawing.Point(681, 541);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(100, 23);
            btnAbbrechen.TabIndex = 6;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // gbxRelais
            // 
            gbxRelais.Controls.Add(lblRelais7UAchse);
            gbxRelais.Controls.Add(txtRelais8);
            gbxRelais.Controls.Add(lblRelais8);
            gbxRelais.Controls.Add(txtRelais7);
            gbxRelais.Controls.Add(lblRelais7);
            gbxRelais.Controls.Add(txtRelais6);
            gbxRelais.Controls.Add(lblRelais);
            gbxRelais.Controls.Add(lblRelais6Netzspannung);
            gbxRelais.Controls.Add(txtRelais5);
            gbxRelais.Controls.Add(lblRelais5);
            gbxRelais.Controls.Add(txtRelais4);
            gbxRelais.Controls.Add(lblRelais4);
            gbxRelais.Controls.Add(txtRelais3);
            gbxRelais.Controls.Add(lblRelais3);
            gbxRelais.Controls.Add(txtRelais2);
            gbxRelais.Controls.Add(lblRelais2);
            gbxRelais.Controls.Add(txtRelais1);
            gbxRelais.Controls.Add(lblRelais1);
            gbxRelais.Location = new System.Drawing.Point(15, 120);
            gbxRelais.Name = "gbxRelais";
            gbxRelais.Size = new System.Drawing.Size(238, 362);
            gbxRelais.TabIndex = 12;
            gbxRelais.TabStop = false;
            gbxRelais.Text = "Relais";
            // 
            // lblRelais7UAchse
            // 
            lblRelais7UAchse.AutoSize = true;
            lblRelais7UAchse.Location = new System.Drawing.Point(25, 248);
            lblRelais7UAchse.Name = "lblRelais7UAchse";
            lblRelais7UAchse.Size = new System.Drawing.Size(185, 26);
            lblRelais7UAchse.TabIndex = 17;
            lblRelais7UAchse.Text = "*Relais 7 schaltet standardmässig die \r\n  Bremse der U-Achse.\r\n";
            // 
            // txtRelais8
            // 
            txtRelais8.Location = new System.Drawing.Point(115, 297);
            txtRelais8.Name = "txtRelais8";
            txtRelais8.Size = new System.Drawing.Size(100, 20);
            txtRelais8.TabIndex = 16;
            // 
            // lblRelais8
            // 
            lblRelais8.AutoSize = true;
            lblRelais8.Location = new System.Drawing.Point(15, 300);
            lblRelais8.Name = "lblRelais8";
            lblRelais8.Size = new System.Drawing.Size(45, 13);
            lblRelais8.TabIndex = 15;
            lblRelais8.Text = "Relais 8";
            // 
            // txtRelais7
            // 
            txtRelais7.Location = new System.Drawing.Point(115, 222);
            txtRelais7.Name = "txtRelais7";
            txtRelais7.Size = new System.Drawing.Size(100, 20);
            txtRelais7.TabIndex = 14;
            // 
            // lblRelais7
            // 
            lblRelais7.AutoSize = true;
            lblRelais7.Location = new System.Drawing.Point(15, 225);
            lblRelais7.Name = "lblRelais7";
            lblRelais7.Size = new System.Drawing.Size(48, 13);
            lblRelais7.TabIndex = 13;
            lblRelais7.Text = "Relais 7 ";
            // 
            // txtRelais6
            // 
            txtRelais6.Location = new System.Drawing.Point(115, 154);
            txtRelais6.Name = "txtRelais6";
            txtRelais6.Size = new System.Drawing.Size(100, 20);
            txtRelais6.TabIndex = 12;
            // 
            // lblRelais
            // 
            lblRelais.AutoSize = true;
            lblRelais.Location = new System.Drawing.Point(15, 157);
            lblRelais.Name = "lblRelais";
            lblRelais.Size = new System.Drawing.Size(75, 13);
            lblRelais.TabIndex = 11;
            lblRelais.Text = "Relais 6/230V";
            // 
            // lblRelais6Netzspannung
            // 
            lblRelais6Netzspannung.AutoSize = true;
            lblRelais6Netzspannung.Location = new System.Drawing.Point(25, 177);
            lblRelais6Netzspannung.Name = "lblRelais6Netzspannung";
            lblRelais6Netzspannung.Size = new System.Drawing.Size(185, 26);
            lblRelais6Netzspannung.TabIndex = 10;
            lblRelais6Netzspannung.Text = "*Relais 6 schaltet standardmässig die \r\n  Netzspannung (230 volt)!";
            // 
            // txtRelais5
            // 
            txtRelais5.Location = new System.Drawing.Point(115, 128);
            txtRelais5.Name = "txtRelais5";
            txtRelais5.Size = new System.Drawing.Size(100, 20);
            txtRelais5.TabIndex = 9;
            // 
            // lblRelais5
            // 
            lblRelais5.AutoSize = true;
            lblRelais5.Location = new System.Drawing.Point(15, 131);
            lblRelais5.Name = "lblRelais5";
            lblRelais5.Size = new System.Drawing.Size(48, 13);
            lblRelais5.TabIndex = 8;
            lblRelais5.Text = "Relais 5 ";
            // 
            // txtRelais4
            // 
            txtRelais4.Location = new System.Drawing.Point(115, 102);
            txtRelais4.Name = "txtRelais4";
            txtRelais4.Size = new System.Drawing.Size(100, 20);
            txtRelais4.TabIndex = 7;
            // 
            // lblRelais4
            // 
            lblRelais4.AutoSize = true;
            lblRelais4.Location = new System.Drawing.Point(15, 105);
            lblRelais4.Name = "lblRelais4";
            lblRelais4.Size = new System.Drawing.Size(45, 13);
            lblRelais4.TabIndex = 6;
            lblRelais4.Text = "Relais 4";
            // 
            // txtRelais3
            // 
            txtRelais3.Location = new System.Drawing.Point(115, 76);
            txtRelais3.Name = "txtRelais3";
            txtRelais3.Size = new System.Drawing.Size(100, 20);
            txtRelais3.TabIndex = 5;
            // 
            // lblRelais3
            // 
            lblRelais3.AutoSize = true;
            lblRelais3.Location = new System.Drawing.Point(15, 79);
            lblRelais3.Name = "lblRelais3";
            lblRelais3.Size = new System.Drawing.Size(48, 13);
            lblRelais3.TabIndex = 4;
            lblRelais3.Text = "Relais 3 ";
            // 
            // txtRelais2
            // 
            txtRelais2.Location = new System.Drawing.Point(115, 50);
            txtRelais2.Name = "txtRelais2";
            txtRelais2.Size = new System.Drawing.Size(100, 20);
            txtRelais2.TabIndex = 3;
            // 
            // lblRelais2
            // 
            lblRelais2.AutoSize = true;
            lblRelais2.Location = new System.Drawing.Point(15, 53);
            lblRelais2.Name = "lblRelais2";
            lblRelais2.Size = new System.Drawing.Size(48, 13);
            lblRelais2.TabIndex = 2;
            lblRelais2.Text = "Relais 2 ";
            // 
            // txtRelais1
            // 
            txtRelais1.Location = new System.Drawing.Point(115, 25);
            txtRelais1.Name = "txtRelais1";
            txtRelais1.Size = new System.Drawing.Size(100, 20);
            txtRelais1.TabIndex = 1;
            // 
            // lblRelais1
            // 
            lblRelais1.AutoSize = true;
            lblRelais1.Location = new System.Drawing.Point(15, 25);
            lblRelais1.Name = "lblRelais1";
            lblRelais1.Size = new System.Drawing.Size(48, 13);
            lblRelais1.TabIndex = 0;
            lblRelais1.Text = "Relais 1 ";
            // 
            // gbxSpannungen
            // 
            gbxSpannungen.Controls.Add(txtU1k);
            gbxSpannungen.Controls.Add(lblU1k);
            gbxSpannungen.Controls.Add(txtU1);
            gbxSpannungen.Controls.Add(lblU1);
            gbxSpannungen.Location = new System.Drawing.Point(276, 404);
            gbxSpannungen.Name = "gbxSpannungen";
            gbxSpannungen.Size = new System.Drawing.Size(241, 78);
            gbxSpannungen.TabIndex = 11;
            gbxSpannungen.TabStop = false;
            gbxSpannungen.Text = "Spannungen";
            // 
            // txtU1k
            // 
            txtU1k.Location = new System.Drawing.Point(60, 44);
            txtU1k.Name = "txtU1k";
            txtU1k.Size = new System.Drawing.Size(172, 20);
            txtU1k.TabIndex = 3;
            // 
            // lblU1k
            // 
            lblU1k.AutoSize = true;
            lblU1k.Location = new System.Drawing.Point(16, 47);
            lblU1k.Name = "lblU1k";
            lblU1k.Size = new System.Drawing.Size(27, 13);
            lblU1k.TabIndex = 2;
            lblU1k.Text = "U1k";
            // 
            // txtU1
            // 
            txtU1.Location = new System.Drawing.Point(60, 19);
            txtU1.Name = "txtU1";
            txtU1.Size = new System.Drawing.Size(172, 20);
            txtU1.TabIndex = 1;
            // 
            // lblU1
            // 
            lblU1.AutoSize = true;
            lblU1.Location = new System.Drawing.Point(16, 22);
            lblU1.Name = "lblU1";
            lblU1.Size = new System.Drawing.Size(21, 13);
            lblU1.TabIndex = 0;
            lblU1.Text = "U1";
            // 
            // gbxDOutAchsen
            // 
            gbxDOutAchsen.Controls.Add(tbxDoutAchse8);
            gbxDOutAchsen.Controls.Add(lblDOutAchse8);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse7);
            gbxDOutAchsen.Controls.Add(lblDOutAchse7);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse6);
            gbxDOutAchsen.Controls.Add(lblDOutAchse6);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse5);
            gbxDOutAchsen.Controls.Add(lblDOutAchse5);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse4);
            gbxDOutAchsen.Controls.Add(lblDOutAchse4);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse3);
            gbxDOutAchsen.Controls.Add(lblDOutAchse3);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse2);
            gbxDOutAchsen.Controls.Add(lblDOutAchse2);
            gbxDOutAchsen.Controls.Add(tbxDoutAchse1);
            gbxDOutAchsen.Controls.Add(lblDOutAchse1);
            gbxDOutAchsen.Location = new System.Drawing.Point(543, 120);
            gbxDOutAchsen.Name = "gbxDOutAchsen";
            gbxDOutAchsen.Size = new System.Drawing.Size(241, 256);
            gbxDOutAchsen.TabIndex = 9;
            gbxDOutAchsen.TabStop = false;
            gbxDOutAchsen.Text = "Digitale Ausgänge Achsen";
            // 
            // tbxDoutAchse8
            // 
            tbxDoutAchse8.Location = new System.Drawing.Point(60, 221);
            tbxDoutAchse8.Name = "tbxDoutAchse8";
            tbxDoutAchse8.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse8.TabIndex = 15;
            // 
            // lblDOutAchse8
            // 
            lblDOutAchse8.Location = new System.Drawing.Point(15, 224);
            lblDOutAchse8.Name = "lblDOutAchse8";
            lblDOutAchse8.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse8.TabIndex = 14;
            lblDOutAchse8.Text = "DOut 8";
            lblDOutAchse8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse7
            // 
            tbxDoutAchse7.Location = new System.Drawing.Point(60, 193);
            tbxDoutAchse7.Name = "tbxDoutAchse7";
            tbxDoutAchse7.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse7.TabIndex = 13;
            // 
            // lblDOutAchse7
            // 
            lblDOutAchse7.Location = new System.Drawing.Point(15, 196);
            lblDOutAchse7.Name = "lblDOutAchse7";
            lblDOutAchse7.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse7.TabIndex = 12;
            lblDOutAchse7.Text = "DOut 7";
            lblDOutAchse7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse6
            // 
            tbxDoutAchse6.Location = new System.Drawing.Point(60, 165);
            tbxDoutAchse6.Name = "tbxDoutAchse6";
            tbxDoutAchse6.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse6.TabIndex = 11;
            // 
            // lblDOutAchse6
            // 
            lblDOutAchse6.Location = new System.Drawing.Point(15, 168);
            lblDOutAchse6.Name = "lblDOutAchse6";
            lblDOutAchse6.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse6.TabIndex = 10;
            lblDOutAchse6.Text = "DOut 6";
            lblDOutAchse6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse5
            // 
            tbxDoutAchse5.Location = new System.Drawing.Point(60, 137);
            tbxDoutAchse5.Name = "tbxDoutAchse5";
            tbxDoutAchse5.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse5.TabIndex = 9;
            // 
            // lblDOutAchse5
            // 
            lblDOutAchse5.Location = new System.Drawing.Point(15, 140);
            lblDOutAchse5.Name = "lblDOutAchse5";
            lblDOutAchse5.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse5.TabIndex = 8;
            lblDOutAchse5.Text = "DOut 5";
            lblDOutAchse5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse4
            // 
            tbxDoutAchse4.Location = new System.Drawing.Point(60, 109);
            tbxDoutAchse4.Name = "tbxDoutAchse4";
            tbxDoutAchse4.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse4.TabIndex = 7;
            // 
            // lblDOutAchse4
            // 
            lblDOutAchse4.Location = new System.Drawing.Point(15, 112);
            lblDOutAchse4.Name = "lblDOutAchse4";
            lblDOutAchse4.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse4.TabIndex = 6;
            lblDOutAchse4.Text = "DOut 4";
            lblDOutAchse4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse3
            // 
            tbxDoutAchse3.Location = new System.Drawing.Point(60, 81);
            tbxDoutAchse3.Name = "tbxDoutAchse3";
            tbxDoutAchse3.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse3.TabIndex = 5;
            // 
            // lblDOutAchse3
            // 
            lblDOutAchse3.Location = new System.Drawing.Point(15, 84);
            lblDOutAchse3.Name = "lblDOutAchse3";
            lblDOutAchse3.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse3.TabIndex = 4;
            lblDOutAchse3.Text = "DOut 3";
            lblDOutAchse3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse2
            // 
            tbxDoutAchse2.Location = new System.Drawing.Point(60, 53);
            tbxDoutAchse2.Name = "tbxDoutAchse2";
            tbxDoutAchse2.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse2.TabIndex = 3;
            // 
            // lblDOutAchse2
            // 
            lblDOutAchse2.Location = new System.Drawing.Point(15, 56);
            lblDOutAchse2.Name = "lblDOutAchse2";
            lblDOutAchse2.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse2.TabIndex = 2;
            lblDOutAchse2.Text = "DOut 2";
            lblDOutAchse2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutAchse1
            // 
            tbxDoutAchse1.Location = new System.Drawing.Point(60, 25);
            tbxDoutAchse1.Name = "tbxDoutAchse1";
            tbxDoutAchse1.Size = new System.Drawing.Size(172, 20);
            tbxDoutAchse1.TabIndex = 1;
            tbxDoutAchse1.Text = "WWWWWWWWWWWWWWW";
            // 
            // lblDOutAchse1
            // 
            lblDOutAchse1.Location = new System.Drawing.Point(15, 25);
            lblDOutAchse1.Name = "lblDOutAchse1";
            lblDOutAchse1.Size = new System.Drawing.Size(45, 15);
            lblDOutAchse1.TabIndex = 0;
            lblDOutAchse1.Text = "DOut 1";
            lblDOutAchse1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxDOutRelais
            // 
            gbxDOutRelais.Controls.Add(tbxDoutRelais8);
            gbxDOutRelais.Controls.Add(lblDOutRelais8);
            gbxDOutRelais.Controls.Add(tbxDoutRelais7);
            gbxDOutRelais.Controls.Add(lblDOutRelais7);
            gbxDOutRelais.Controls.Add(tbxDoutRelais6);
            gbxDOutRelais.Controls.Add(lblDOutRelais6);
            gbxDOutRelais.Controls.Add(tbxDoutRelais5);
            gbxDOutRelais.Controls.Add(lblDOutRelais5);
            gbxDOutRelais.Controls.Add(tbxDoutRelais4);
            gbxDOutRelais.Controls.Add(lblDOutRelais4);
            gbxDOutRelais.Controls.Add(tbxDoutRelais3);
            gbxDOutRelais.Controls.Add(lblDOutRelais3);
            gbxDOutRelais.Controls.Add(tbxDoutRelais2);
            gbxDOutRelais.Controls.Add(lblDOutRelais2);
            gbxDOutRelais.Controls.Add(tbxDoutRelais1);
            gbxDOutRelais.Controls.Add(lblDOutRelais1);
            gbxDOutRelais.Location = new System.Drawing.Point(276, 120);
            gbxDOutRelais.Name = "gbxDOutRelais";
            gbxDOutRelais.Size = new System.Drawing.Size(244, 256);
            gbxDOutRelais.TabIndex = 8;
            gbxDOutRelais.TabStop = false;
            gbxDOutRelais.Text = "Digitale Ausgänge Relais";
            // 
            // tbxDoutRelais8
            // 
            tbxDoutRelais8.Location = new System.Drawing.Point(60, 221);
            tbxDoutRelais8.Name = "tbxDoutRelais8";
            tbxDoutRelais8.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais8.TabIndex = 15;
            // 
            // lblDOutRelais8
            // 
            lblDOutRelais8.Location = new System.Drawing.Point(15, 224);
            lblDOutRelais8.Name = "lblDOutRelais8";
            lblDOutRelais8.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais8.TabIndex = 14;
            lblDOutRelais8.Text = "DOut 8";
            lblDOutRelais8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais7
            // 
            tbxDoutRelais7.Location = new System.Drawing.Point(60, 193);
            tbxDoutRelais7.Name = "tbxDoutRelais7";
            tbxDoutRelais7.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais7.TabIndex = 13;
            // 
            // lblDOutRelais7
            // 
            lblDOutRelais7.Location = new System.Drawing.Point(15, 196);
            lblDOutRelais7.Name = "lblDOutRelais7";
            lblDOutRelais7.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais7.TabIndex = 12;
            lblDOutRelais7.Text = "DOut 7";
            lblDOutRelais7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais6
            // 
            tbxDoutRelais6.Location = new System.Drawing.Point(60, 165);
            tbxDoutRelais6.Name = "tbxDoutRelais6";
            tbxDoutRelais6.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais6.TabIndex = 11;
            // 
            // lblDOutRelais6
            // 
            lblDOutRelais6.Location = new System.Drawing.Point(15, 168);
            lblDOutRelais6.Name = "lblDOutRelais6";
            lblDOutRelais6.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais6.TabIndex = 10;
            lblDOutRelais6.Text = "DOut 6";
            lblDOutRelais6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais5
            // 
            tbxDoutRelais5.Location = new System.Drawing.Point(60, 137);
            tbxDoutRelais5.Name = "tbxDoutRelais5";
            tbxDoutRelais5.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais5.TabIndex = 9;
            // 
            // lblDOutRelais5
            // 
            lblDOutRelais5.Location = new System.Drawing.Point(15, 140);
            lblDOutRelais5.Name = "lblDOutRelais5";
            lblDOutRelais5.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais5.TabIndex = 8;
            lblDOutRelais5.Text = "DOut 5";
            lblDOutRelais5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais4
            // 
            tbxDoutRelais4.Location = new System.Drawing.Point(60, 109);
            tbxDoutRelais4.Name = "tbxDoutRelais4";
            tbxDoutRelais4.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais4.TabIndex = 7;
            // 
            // lblDOutRelais4
            // 
            lblDOutRelais4.Location = new System.Drawing.Point(15, 112);
            lblDOutRelais4.Name = "lblDOutRelais4";
            lblDOutRelais4.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais4.TabIndex = 6;
            lblDOutRelais4.Text = "DOut 4";
            lblDOutRelais4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais3
            // 
            tbxDoutRelais3.Location = new System.Drawing.Point(60, 81);
            tbxDoutRelais3.Name = "tbxDoutRelais3";
            tbxDoutRelais3.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais3.TabIndex = 5;
            // 
            // lblDOutRelais3
            // 
            lblDOutRelais3.Location = new System.Drawing.Point(15, 84);
            lblDOutRelais3.Name = "lblDOutRelais3";
            lblDOutRelais3.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais3.TabIndex = 4;
            lblDOutRelais3.Text = "DOut 3";
            lblDOutRelais3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais2
            // 
            tbxDoutRelais2.Location = new System.Drawing.Point(60, 53);
            tbxDoutRelais2.Name = "tbxDoutRelais2";
            tbxDoutRelais2.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais2.TabIndex = 3;
            // 
            // lblDOutRelais2
            // 
            lblDOutRelais2.Location = new System.Drawing.Point(15, 56);
            lblDOutRelais2.Name = "lblDOutRelais2";
            lblDOutRelais2.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais2.TabIndex = 2;
            lblDOutRelais2.Text = "DOut 2";
            lblDOutRelais2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxDoutRelais1
            // 
            tbxDoutRelais1.Location = new System.Drawing.Point(60, 25);
            tbxDoutRelais1.Name = "tbxDoutRelais1";
            tbxDoutRelais1.Size = new System.Drawing.Size(172, 20);
            tbxDoutRelais1.TabIndex = 1;
            tbxDoutRelais1.Text = "WWWWWWWWWWWWWWW";
            // 
            // lblDOutRelais1
            // 
            lblDOutRelais1.Location = new System.Drawing.Point(15, 25);
            lblDOutRelais1.Name = "lblDOutRelais1";
            lblDOutRelais1.Size = new System.Drawing.Size(45, 15);
            lblDOutRelais1.TabIndex = 0;
            lblDOutRelais1.Text = "DOut 1";
            lblDOutRelais1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBezeichnungEinAusgaenge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 576);
            this.ControlBox = false;
            this.Controls.Add(gbxSpannungen);
            this.Controls.Add(gbxDOutAchsen);
            this.Controls.Add(gbxDOutRelais);
            this.Controls.Add(gbxRelais);
            this.Controls.Add(btnAbbrechen);
            this.Controls.Add(btnSpeichern);
            this.Controls.Add(btnOK);
            this.Controls.Add(gbxHinweis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBezeichnungEinAusgaenge";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bezeichnung Ein-/Ausgänge";
            this.Load += new System.EventHandler(this.frmBezeichnungEinAusgaenge_Load);
            gbxHinweis.ResumeLayout(false);
            gbxRelais.ResumeLayout(false);
            gbxRelais.PerformLayout();
            gbxSpannungen.ResumeLayout(false);
            gbxSpannungen.PerformLayout();
            gbxDOutAchsen.ResumeLayout(false);
            gbxDOutAchsen.PerformLayout();
            gbxDOutRelais.ResumeLayout(false);
            gbxDOutRelais.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxHinweis;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.GroupBox gbxSpannungen;
        private System.Windows.Forms.TextBox txtU1k;
        private System.Windows.Forms.Label lblU1k;
        private System.Windows.Forms.TextBox txtU1;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.GroupBox gbxRelais;
        private System.Windows.Forms.Label lblRelais7UAchse;
        private System.Windows.Forms.TextBox txtRelais8;
        private System.Windows.Forms.Label lblRelais8;
        private System.Windows.Forms.TextBox txtRelais7;
        private System.Windows.Forms.Label lblRelais7;
        private System.Windows.Forms.TextBox txtRelais6;
        private System.Windows.Forms.Label lblRelais;
        private System.Windows.Forms.Label lblRelais6Netzspannung;
        private System.Windows.Forms.TextBox txtRelais5;
        private System.Windows.Forms.Label lblRelais5;
        private System.Windows.Forms.TextBox txtRelais4;
        private System.Windows.Forms.Label lblRelais4;
        private System.Windows.Forms.TextBox txtRelais3;
        private System.Windows.Forms.Label lblRelais3;
        private System.Windows.Forms.TextBox txtRelais2;
        private System.Windows.Forms.Label lblRelais2;
        private System.Windows.Forms.TextBox txtRelais1;
        private System.Windows.Forms.Label lblRelais1;
        private System.Windows.Forms.GroupBox gbxDOutAchsen;
        private System.Windows.Forms.TextBox tbxDoutAchse8;
        private System.Windows.Forms.Label lblDOutAchse8;
        private System.Windows.Forms.TextBox tbxDoutAchse7;
        private System.Windows.Forms.Label lblDOutAchse7;
        private System.Windows.Forms.TextBox tbxDoutAchse6;
        private System.Windows.Forms.Label lblDOutAchse6;
        private System.Windows.Forms.TextBox tbxDoutAchse5;
        private System.Windows.Forms.Label lblDOutAchse5;
        private System.Windows.Forms.TextBox tbxDoutAchse4;
        private System.Windows.Forms.Label lblDOutAchse4;
        private System.Windows.Forms.TextBox tbxDoutAchse3;
        private System.Windows.Forms.Label lblDOutAchse3;
        private System.Windows.Forms.TextBox tbxDoutAchse2;
        private System.Windows.Forms.Label lblDOutAchse2;
        private System.Windows.Forms.TextBox tbxDoutAchse1;
        private System.Windows.Forms.Label lblDOutAchse1;
        private System.Windows.Forms.GroupBox gbxDOutRelais;
        private System.Windows.Forms.TextBox tbxDoutRelais8;
        private System.Windows.Forms.Label lblDOutRelais8;
        private System.Windows.Forms.TextBox tbxDoutRelais7;
        private System.Windows.Forms.Label lblDOutRelais7;
        private System.Windows.Forms.TextBox tbxDoutRelais6;
        private System.Windows.Forms.Label lblDOutRelais6;
        private System.Windows.Forms.TextBox tbxDoutRelais5;
        private System.Windows.Forms.Label lblDOutRelais5;
        private System.Windows.Forms.TextBox tbxDoutRelais4;
        private System.Windows.Forms.Label lblDOutRelais4;
        private System.Windows.Forms.TextBox tbxDoutRelais3;
        private System.Windows.Forms.Label lblDOutRelais3;
        private System.Windows.Forms.TextBox tbxDoutRelais2;
        private System.Windows.Forms.Label lblDOutRelais2;
        private System.Windows.Forms.TextBox tbxDoutRelais1;
        private System.Windows.Forms.Label lblDOutRelais1;
    }
}
