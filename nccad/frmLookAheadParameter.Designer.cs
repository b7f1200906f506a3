namespace nccad
{
    partial class frmLookAheadParameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLookAheadParameter));
            this.gbxParameter = new System.Windows.Forms.GroupBox();
            this.cbxIndividual = new System.Windows.Forms.CheckBox();
            this.gbxSpooler = new System.Windows.Forms.GroupBox();
            this.rbtnLookAheadOn = new System.Windows.Forms.RadioButton();
            this.rbtnSpoolerOff = new System.Windows.Forms.RadioButton();
            this.gbxRampe = new System.Windows.Forms.GroupBox();
            this.rbtnAndere1 = new System.Windows.Forms.RadioButton();
            this.rbtnLinear = new System.Windows.Forms.RadioButton();
            this.rbtnSinus = new System.Windows.Forms.RadioButton();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxMaxFrequency = new System.Windows.Forms.TextBox();
            this.lblMaxFrequency = new System.Windows.Forms.Label();
            this.tbxWaitTime = new System.Windows.Forms.TextBox();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.tbxWinkel = new System.Windows.Forms.TextBox();
            this.lblWinkel = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbtnSpoolerOn = new System.Windows.Forms.RadioButton();
            this.gbxParameter.SuspendLayout();
            this.gbxSpooler.SuspendLayout();
            this.gbxRampe.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxParameter
            // 
            this.gbxParameter.Controls.Add(this.cbxIndividual);
            this.gbxParameter.Controls.Add(this.gbxSpooler);
            this.gbxParameter.Controls.Add(this.gbxRampe);
            this.gbxParameter.Controls.Add(this.textBox4);
            this.gbxParameter.Controls.Add(this.label4);
            this.gbxParameter.Controls.Add(this.tbxMaxFrequency);
            this.gbxParameter.Controls.Add(this.lblMaxFrequency);
            this.gbxParameter.Controls.Add(this.tbxWaitTime);
            this.gbxParameter.Controls.Add(this.lblWaitTime);
            this.gbxParameter.Controls.Add(this.tbxWinkel);
            this.gbxParameter.Controls.Add(this.lblWinkel);
            this.gbxParameter.Location = new System.Drawing.Point(10, 10);
            this.gbxParameter.Name = "gbxParameter";
            this.gbxParameter.Size = new System.Drawing.Size(480, 265);
            this.gbxParameter.TabIndex = 10;
            this.gbxParameter.TabStop = false;
            this.gbxParameter.Text = "PARAMETER";
            // 
            // cbxIndividual
            // 
            this.cbxIndividual.Location = new System.Drawing.Point(25, 25);
            this.cbxIndividual.Name = "cbxIndividual";
            this.cbxIndividual.Size = new System.Drawing.Size(194, 26);
            this.cbxIndividual.TabIndex = 22;
            this.cbxIndividual.Text = "indiv. LoookAhead-Parameter";
            this.cbxIndividual.UseVisualStyleBackColor = true;
            // 
            // gbxSpooler
            // 
            this.gbxSpooler.Controls.Add(this.rbtnSpoolerOn);
            this.gbxSpooler.Controls.Add(this.rbtnLookAheadOn);
            this.gbxSpooler.Controls.Add(this.rbtnSpoolerOff);
            this.gbxSpooler.Location = new System.Drawing.Point(270, 145);
            this.gbxSpooler.Name = "gbxSpooler";
            this.gbxSpooler.Size = new System.Drawing.Size(200, 110);
            this.gbxSpooler.TabIndex = 21;
            this.gbxSpooler.TabStop = false;
            this.gbxSpooler.Text = "SPOOLER";
            // 
            // rbtnLookAheadOn
            // 
            this.rbtnLookAheadOn.Location = new System.Drawing.Point(32, 77);
            this.rbtnLookAheadOn.Name = "rbtnLookAheadOn";
            this.rbtnLookAheadOn.Size = new System.Drawing.Size(125, 25);
            this.rbtnLookAheadOn.TabIndex = 1;
            this.rbtnLookAheadOn.TabStop = true;
            this.rbtnLookAheadOn.Text = "LOOKAHEAD ON";
            this.rbtnLookAheadOn.UseVisualStyleBackColor = true;
            // 
            // rbtnSpoolerOff
            // 
            this.rbtnSpoolerOff.Location = new System.Drawing.Point(32, 19);
            this.rbtnSpoolerOff.Name = "rbtnSpoolerOff";
            this.rbtnSpoolerOff.Size = new System.Drawing.Size(125, 25);
            this.rbtnSpoolerOff.TabIndex = 0;
            this.rbtnSpoolerOff.TabStop = true;
            this.rbtnSpoolerOff.Text = "SPOOLER OFF";
            this.rbtnSpoolerOff.UseVisualStyleBackColor = true;
            // 
            // gbxRampe
            // 
            this.gbxRampe.Controls.Add(this.rbtnAndere1);
            this.gbxRampe.Controls.Add(this.rbtnLinear);
            this.gbxRampe.Controls.Add(this.rbtnSinus);
            this.gbxRampe.Location = new System.Drawing.Point(270, 25);
            this.gbxRampe.Name = "gbxRampe";
            this.gbxRampe.Size = new System.Drawing.Size(200, 120);
            this.gbxRampe.TabIndex = 20;
            this.gbxRampe.TabStop = false;
            this.gbxRampe.Text = "RAMPEN-TYP";
            // 
            // rbtnAndere1
            // 
            this.rbtnAndere1.Enabled = false;
            this.rbtnAndere1.Location = new System.Drawing.Point(30, 80);
            this.rbtnAndere1.Name = "rbtnAndere1";
            this.rbtnAndere1.Size = new System.Drawing.Size(104, 24);
            this.rbtnAndere1.TabIndex = 2;
            this.rbtnAndere1.TabStop = true;
            this.rbtnAndere1.Text = "ANDERS 1";
            this.rbtnAndere1.UseVisualStyleBackColor = true;
            // 
            // rbtnLinear
            // 
            this.rbtnLinear.Location = new System.Drawing.Point(30, 50);
            this.rbtnLinear.Name = "rbtnLinear";
            this.rbtnLinear.Size = new System.Drawing.Size(104, 24);
            this.rbtnLinear.TabIndex = 1;
            this.rbtnLinear.TabStop = true;
            this.rbtnLinear.Text = "LINEAR";
            this.rbtnLinear.UseVisualStyleBackColor = true;
            // 
            // rbtnSinus
            // 
            this.rbtnSinus.Location = new System.Drawing.Point(30, 20);
            this.rbtnSinus.Name = "rbtnSinus";
            this.rbtnSinus.Size = new System.Drawing.Size(104, 24);
            this.rbtnSinus.TabIndex = 0;
            this.rbtnSinus.TabStop = true;
            this.rbtnSinus.Text = "SINUS";
            this.rbtnSinus.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.textBox4.Enabled = false;
            this.textBox4.Location = new System.Drawing.Point(143, 230);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 20);
            this.textBox4.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(21, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 30);
            this.label4.TabIndex = 18;
            this.label4.Text = "PARAMETER:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxMaxFrequency
            // 
            this.tbxMaxFrequency.Location = new System.Drawing.Point(143, 180);
            this.tbxMaxFrequency.Name = "tbxMaxFrequency";
            this.tbxMaxFrequency.Size = new System.Drawing.Size(100, 20);
            this.tbxMaxFrequency.TabIndex = 17;
            // 
            // lblMaxFrequency
            // 
            this.lblMaxFrequency.Location = new System.Drawing.Point(21, 175);
            this.lblMaxFrequency.Name = "lblMaxFrequency";
            this.lblMaxFrequency.Size = new System.Drawing.Size(120, 30);
            this.lblMaxFrequency.TabIndex = 16;
            this.lblMaxFrequency.Text = "max. Rampen-Frequenz [Hz]:";
            this.lblMaxFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxWaitTime
            // 
            this.tbxWaitTime.Location = new System.Drawing.Point(143, 130);
            this.tbxWaitTime.Name = "tbxWaitTime";
            this.tbxWaitTime.Size = new System.Drawing.Size(100, 20);
            this.tbxWaitTime.TabIndex = 15;
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.Location = new System.Drawing.Point(21, 125);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(120, 30);
            this.lblWaitTime.TabIndex = 14;
            this.lblWaitTime.Text = "Stehzeit\r\nRampenstufe [µs]:";
            this.lblWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxWinkel
            // 
            this.tbxWinkel.Location = new System.Drawing.Point(143, 80);
            this.tbxWinkel.Name = "tbxWinkel";
            this.tbxWinkel.Size = new System.Drawing.Size(100, 20);
            this.tbxWinkel.TabIndex = 11;
            // 
            // lblWinkel
            // 
            this.lblWinkel.Location = new System.Drawing.Point(21, 75);
            this.lblWinkel.Name = "lblWinkel";
            this.lblWinkel.Size = new System.Drawing.Size(120, 30);
            this.lblWinkel.TabIndex = 10;
            this.lblWinkel.Text = "max. Winkel [°]:";
            this.lblWinkel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(10, 281);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(150, 50);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "ÜBERNEHMEN";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(340, 281);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 50);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "ABBRECHEN";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbtnSpoolerOn
            // 
            this.rbtnSpoolerOn.Location = new System.Drawing.Point(32, 48);
            this.rbtnSpoolerOn.Name = "rbtnSpoolerOn";
            this.rbtnSpoolerOn.Size = new System.Drawing.Size(125, 25);
            this.rbtnSpoolerOn.TabIndex = 2;
            this.rbtnSpoolerOn.TabStop = true;
            this.rbtnSpoolerOn.Text = "SPOOLER ON";
            this.rbtnSpoolerOn.UseVisualStyleBackColor = true;
            // 
            // frmLookAheadParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 342);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gbxParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLookAheadParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PARAMETER LookAhead-Test";
            this.Load += new System.EventHandler(this.frmLookAheadParameter_Load);
            this.gbxParameter.ResumeLayout(false);
            this.gbxParameter.PerformLayout();
            this.gbxSpooler.ResumeLayout(false);
            this.gbxRampe.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxParameter;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxMaxFrequency;
        private System.Windows.Forms.Label lblMaxFrequency;
        private System.Windows.Forms.TextBox tbxWaitTime;
        private System.Windows.Forms.Label lblWaitTime;
        private System.Windows.Forms.TextBox tbxWinkel;
        private System.Windows.Forms.Label lblWinkel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox gbxSpooler;
        private System.Windows.Forms.RadioButton rbtnLookAheadOn;
        private System.Windows.Forms.RadioButton rbtnSpoolerOff;
        private System.Windows.Forms.GroupBox gbxRampe;
        private System.Windows.Forms.RadioButton rbtnLinear;
        private System.Windows.Forms.RadioButton rbtnSinus;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbxIndividual;
        private System.Windows.Forms.RadioButton rbtnAndere1;
        private System.Windows.Forms.RadioButton rbtnSpoolerOn;
        private KOSY_UTILS.StringUtils mySU;
        private OUTM.OutCOM myOutCOM;
    }
}
