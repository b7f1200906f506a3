using System;
using System.Windows.Forms;
namespace nccad
{
    public partial class frmWerkstueckMill
    {
        ///<summary>
        ///Erforderliche Designervariable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        ///<summary> 
        ///Verwendete Ressourcen bereinigen.
        ///</summary>
        ///<param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        ///<summary>
        ///Erforderliche Methode für die Designerunterstützung. 
        ///Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWerkstueckMill));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZurueck = new System.Windows.Forms.Button();
            this.gbxAbmessungen = new System.Windows.Forms.GroupBox();
            this.labFraesenAbmessungenZ = new System.Windows.Forms.Label();
            this.labFraesenAbmessungenY = new System.Windows.Forms.Label();
            this.txtMillWerkstueckX = new System.Windows.Forms.TextBox();
            this.txtMillWerkstueckY = new System.Windows.Forms.TextBox();
            this.labFraesenAbmessungenX = new System.Windows.Forms.Label();
            this.txtMillWerkstueckZ = new System.Windows.Forms.TextBox();
            this.labMillUnit1 = new System.Windows.Forms.Label();
            this.labMillUnit2 = new System.Windows.Forms.Label();
            this.labMillUnit3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbxMehrseitenbetrieb = new System.Windows.Forms.GroupBox();
            this.chkMehrseitenbetrieb = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboWerkstoffauswahl = new System.Windows.Forms.ComboBox();
            this.pic = new System.Windows.Forms.PictureBox();
            this.gbxPosWerkstNullpunkt = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWerkstueckPosZ = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWerkstueckPosY = new System.Windows.Forms.TextBox();
            this.txtWerkstueckPosX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnFarbWahl = new System.Windows.Forms.Button();
            this.gbxAbmessungen.SuspendLayout();
            this.gbxMehrseitenbetrieb.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.gbxPosWerkstNullpunkt.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(7, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnOK_KeyDown);
            // 
            // btnZurueck
            // 
            this.btnZurueck.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZurueck.Location = new System.Drawing.Point(391, 16);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new System.Drawing.Size(116, 23);
            this.btnZurueck.TabIndex = 0;
            this.btnZurueck.Text = "Zurück";
            this.btnZurueck.UseVisualStyleBackColor = true;
            this.btnZurueck.Click += new System.EventHandler(this.btnZurueck_Click);
            // 
            // gbxAbmessungen
            // 
            this.gbxAbmessungen.Controls.Add(this.labFraesenAbmessungenZ);
            this.gbxAbmessungen.Controls.Add(this.labFraesenAbmessungenY);
            this.gbxAbmessungen.Controls.Add(this.txtMillWerkstueckX);
            this.gbxAbmessungen.Controls.Add(this.txtMillWerkstueckY);
            this.gbxAbmessungen.Controls.Add(this.labFraesenAbmessungenX);
            this.gbxAbmessungen.Controls.Add(this.txtMillWerkstueckZ);
            this.gbxAbmessungen.Controls.Add(this.labMillUnit1);
            this.gbxAbmessungen.Controls.Add(this.labMillUnit2);
            this.gbxAbmessungen.Controls.Add(this.labMillUnit3);
            this.gbxAbmessungen.Location = new System.Drawing.Point(7, 3);
            this.gbxAbmessungen.Name = "gbxAbmessungen";
            this.gbxAbmessungen.Size = new System.Drawing.Size(206, 116);
            this.gbxAbmessungen.TabIndex = 0;
            this.gbxAbmessungen.TabStop = false;
            this.gbxAbmessungen.Text = "Werkstückabmessungen:";
            // 
            // labFraesenAbmessungenZ
            // 
            this.labFraesenAbmessungenZ.Location = new System.Drawing.Point(15, 81);
            this.labFraesenAbmessungenZ.Name = "labFraesenAbmessungenZ";
            this.labFraesenAbmessungenZ.Size = new System.Drawing.Size(57, 13);
            this.labFraesenAbmessungenZ.TabIndex = 45;
            this.labFraesenAbmessungenZ.Text = "Länge Z:";
            this.labFraesenAbmessungenZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labFraesenAbmessungenY
            // 
            this.labFraesenAbmessungenY.Location = new System.Drawing.Point(15, 55);
            this.labFraesenAbmessungenY.Name = "labFraesenAbmessungenY";
            this.labFraesenAbmessungenY.Size = new System.Drawing.Size(57, 13);
            this.labFraesenAbmessungenY.TabIndex = 44;
            this.labFraesenAbmessungenY.Text = "Länge Y:";
            this.labFraesenAbmessungenY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMillWerkstueckX
            // 
            this.txtMillWerkstueckX.Location = new System.Drawing.Point(74, 25);
            this.txtMillWerkstueckX.Name = "txtMillWerkstueckX";
            this.txtMillWerkstueckX.Size = new System.Drawing.Size(55, 20);
            this.txtMillWerkstueckX.TabIndex = 0;
            this.txtMillWerkstueckX.Text = "140.000";
            this.txtMillWerkstueckX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMillWerkstueckX_KeyDown);
            // 
            // txtMillWerkstueckY
            // 
            this.txtMillWerkstueckY.Location = new System.Drawing.Point(74, 51);
            this.txtMillWerkstueckY.Name = "txtMillWerkstueckY";
            this.txtMillWerkstueckY.Size = new System.Drawing.Size(55, 20);
            this.txtMillWerkstueckY.TabIndex = 1;
            this.txtMillWerkstueckY.Text = "100.000";
            this.txtMillWerkstueckY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMillWerkstueckY_KeyDown);
            // 
            // labFraesenAbmessungenX
            // 
            this.labFraesenAbmessungenX.Location = new System.Drawing.Point(15, 29);
            this.labFraesenAbmessungenX.Name = "labFraesenAbmessungenX";
            this.labFraesenAbmessungenX.Size = new System.Drawing.Size(57, 13);
            this.labFraesenAbmessungenX.TabIndex = 40;
            this.labFraesenAbmessungenX.Text = "Länge X:";
            this.labFraesenAbmessungenX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMillWerkstueckZ
            // 
            this.txtMillWerkstueckZ.Location = new System.Drawing.Point(74, 77);
            this.txtMillWerkstueckZ.Name = "txtMillWerkstueckZ";
            this.txtMillWerkstueckZ.Size = new System.Drawing.Size(55, 20);
            this.txtMillWerkstueckZ.TabIndex = 2;
            this.txtMillWerkstueckZ.Text = "20.000";
            this.txtMillWerkstueckZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMillWerkstueckZ_KeyDown);
            // 
            // labMillUnit1
            // 
            this.labMillUnit1.AutoSize = true;
            this.labMillUnit1.BackColor = System.Drawing.Color.Transparent;
            this.labMillUnit1.Location = new System.Drawing.Point(132, 29);
            this.labMillUnit1.Name = "labMillUnit1";
            this.labMillUnit1.Size = new System.Drawing.Size(29, 13);
            this.labMillUnit1.TabIndex = 46;
            this.labMillUnit1.Text = "[mm]";
            // 
            // labMillUnit2
            // 
            this.labMillUnit2.AutoSize = true;
            this.labMillUnit2.Location = new System.Drawing.Point(132, 55);
            this.labMillUnit2.Name = "labMillUnit2";
            this.labMillUnit2.Size = new System.Drawing.Size(29, 13);
            this.labMillUnit2.TabIndex = 47;
            this.labMillUnit2.Text = "[mm]";
            // 
            // labMillUnit3
            // 
            this.labMillUnit3.AutoSize = true;
            this.labMillUnit3.Location = new System.Drawing.Point(132, 81);
            this.labMillUnit3.Name = "labMillUnit3";
            this.labMillUnit3.Size = new System.Drawing.Size(29, 13);
            this.labMillUnit3.TabIndex = 48;
            this.labMillUnit3.Text = "[mm]";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(429, 222);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 59;
            this.label7.Text = "Beispielbild";
            // 
            // gbxMehrseitenbetrieb
            // 
            this.gbxMehrseitenbetrieb.Controls.Add(this.chkMehrseitenbetrieb);
            this.gbxMehrseitenbetrieb.Location = new System.Drawing.Point(6, 302);
            this.gbxMehrseitenbetrieb.Name = "gbxMehrseitenbetrieb";
            this.gbxMehrseitenbetrieb.Size = new System.Drawing.Size(501, 46);
            this.gbxMehrseitenbetrieb.TabIndex = 3;
            this.gbxMehrseitenbetrieb.TabStop = false;
            this.gbxMehrseitenbetrieb.Text = "Mehrseitenbetrieb";
            this.gbxMehrseitenbetrieb.Visible = false;
            // 
            // chkMehrseitenbetrieb
            // 
            this.chkMehrseitenbetrieb.AutoSize = true;
            this.chkMehrseitenbetrieb.Checked = true;
            this.chkMehrseitenbetrieb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMehrseitenbetrieb.Location = new System.Drawing.Point(18, 19);
            this.chkMehrseitenbetrieb.Name = "chkMehrseitenbetrieb";
            this.chkMehrseitenbetrieb.Size = new System.Drawing.Size(179, 17);
            this.chkMehrseitenbetrieb.TabIndex = 100;
            this.chkMehrseitenbetrieb.Text = "automatischer Mehrseitenbetrieb";
            this.chkMehrseitenbetrieb.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnFarbWahl);
            this.groupBox3.Controls.Add(this.btnOK);
            this.groupBox3.Controls.Add(this.btnZurueck);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 350);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(515, 50);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // cboWerkstoffauswahl
            // 
            this.cboWerkstoffauswahl.FormattingEnabled = true;
            this.cboWerkstoffauswahl.Items.AddRange(new object[] {
            "Werkstoff: Standard",
            "1. Werkstoff Aluminium",
            "2. Werkstoff PVC grau",
            "3. Werkstoff PVC rot",
            "4. Werkstoff PVC schwarz",
            "5. Werkstoff Acrylglas (Plexiglas)",
            "6. Werkstoff Polycarbonat",
            "7. Werkstoff Weichholz (Birke, Kiefer, usw.)",
            "8. Werkstoff Hartholz (Eiche, Buche, usw.)"});
            this.cboWerkstoffauswahl.Location = new System.Drawing.Point(6, 275);
            this.cboWerkstoffauswahl.Name = "cboWerkstoffauswahl";
            this.cboWerkstoffauswahl.Size = new System.Drawing.Size(501, 21);
            this.cboWerkstoffauswahl.TabIndex = 2;
            // 
            // pic
            // 
            this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
            this.pic.Location = new System.Drawing.Point(220, 10);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(287, 259);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic.TabIndex = 61;
            this.pic.TabStop = false;
            // 
            // gbxPosWerkstNullpunkt
            // 
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label10);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label9);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label8);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label2);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label3);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.txtWerkstueckPosZ);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label6);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label1);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.txtWerkstueckPosY);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.txtWerkstueckPosX);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label4);
            this.gbxPosWerkstNullpunkt.Controls.Add(this.label5);
            this.gbxPosWerkstNullpunkt.Location = new System.Drawing.Point(7, 126);
            this.gbxPosWerkstNullpunkt.Name = "gbxPosWerkstNullpunkt";
            this.gbxPosWerkstNullpunkt.Size = new System.Drawing.Size(206, 143);
            this.gbxPosWerkstNullpunkt.TabIndex = 1;
            this.gbxPosWerkstNullpunkt.TabStop = false;
            this.gbxPosWerkstNullpunkt.Text = "Position Werkstück Nullpunkt";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(9, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(176, 13);
            this.label10.TabIndex = 69;
            this.label10.Text = "nur für 3D 4achs- Anwendungen";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(77, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Werkstück Oberfläche";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(21, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = "Position Z:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 65;
            this.label2.Text = "[mm]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(138, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 64;
            this.label3.Text = "[mm]";
            // 
            // txtWerkstueckPosZ
            // 
            this.txtWerkstueckPosZ.Location = new System.Drawing.Point(80, 116);
            this.txtWerkstueckPosZ.Name = "txtWerkstueckPosZ";
            this.txtWerkstueckPosZ.Size = new System.Drawing.Size(55, 20);
            this.txtWerkstueckPosZ.TabIndex = 3;
            this.txtWerkstueckPosZ.Text = "0.000";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(21, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Position X:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "[mm]";
            // 
            // txtWerkstueckPosY
            // 
            this.txtWerkstueckPosY.Location = new System.Drawing.Point(80, 47);
            this.txtWerkstueckPosY.Name = "txtWerkstueckPosY";
            this.txtWerkstueckPosY.Size = new System.Drawing.Size(55, 20);
            this.txtWerkstueckPosY.TabIndex = 1;
            this.txtWerkstueckPosY.Text = "20.000";
            // 
            // txtWerkstueckPosX
            // 
            this.txtWerkstueckPosX.Location = new System.Drawing.Point(80, 21);
            this.txtWerkstueckPosX.Name = "txtWerkstueckPosX";
            this.txtWerkstueckPosX.Size = new System.Drawing.Size(55, 20);
            this.txtWerkstueckPosX.TabIndex = 0;
            this.txtWerkstueckPosX.Text = "20.000";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(21, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 63;
            this.label4.Text = "Position Z:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(21, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 62;
            this.label5.Text = "Position Y:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFarbWahl
            // 
            this.btnFarbWahl.Location = new System.Drawing.Point(199, 16);
            this.btnFarbWahl.Name = "btnFarbWahl";
            this.btnFarbWahl.Size = new System.Drawing.Size(116, 23);
            this.btnFarbWahl.TabIndex = 1;
            this.btnFarbWahl.Text = "Farben einstellen ...";
            this.btnFarbWahl.UseVisualStyleBackColor = true;
            this.btnFarbWahl.Click += new System.EventHandler(this.btnFarbWahl_Click);
            // 
            // frmWerkstueckMill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(515, 400);
            this.ControlBox = false;
            this.Controls.Add(this.gbxPosWerkstNullpunkt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboWerkstoffauswahl);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbxMehrseitenbetrieb);
            this.Controls.Add(this.gbxAbmessungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmWerkstueckMill";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Werkstückabmessungen Fräsen";
            this.Load += new System.EventHandler(this.frmWerkstueckMill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmWerkstueckMill_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmWerkstueckMill_KeyDown);
            this.gbxAbmessungen.ResumeLayout(false);
            this.gbxAbmessungen.PerformLayout();
            this.gbxMehrseitenbetrieb.ResumeLayout(false);
            this.gbxMehrseitenbetrieb.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.gbxPosWerkstNullpunkt.ResumeLayout(false);
            this.gbxPosWerkstNullpunkt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZurueck;
        private System.Windows.Forms.GroupBox gbxAbmessungen;
        private System.Windows.Forms.Label labFraesenAbmessungenZ;
        private System.Windows.Forms.Label labFraesenAbmessungenY;
        private System.Windows.Forms.TextBox txtMillWerkstueckX;
        private System.Windows.Forms.TextBox txtMillWerkstueckY;
        private System.Windows.Forms.Label labFraesenAbmessungenX;
        private System.Windows.Forms.TextBox txtMillWerkstueckZ;
        private System.Windows.Forms.Label labMillUnit1;
        private System.Windows.Forms.Label labMillUnit2;
        private System.Windows.Forms.Label labMillUnit3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkMehrseitenbetrieb;
        internal System.Windows.Forms.GroupBox gbxMehrseitenbetrieb;
        private System.Windows.Forms.ComboBox cboWerkstoffauswahl;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.GroupBox gbxPosWerkstNullpunkt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWerkstueckPosZ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWerkstueckPosY;
        private System.Windows.Forms.TextBox txtWerkstueckPosX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private Button btnFarbWahl;

    }
}
