/*
 * Configures the form's remaining controls and event handlers, then resumes layout of all
 * containers.
 */
using Microsoft.VisualBasic;
using OpenGLSharp;
using System;
using System.Windows.Forms;
namespace nccad
{
    public partial class frmHandsteuerung : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHandsteuerung));
            this.RBU_SchrittWeite_sehrkurz_Drehen.Image = (System.Drawing.Image)(resources.GetObject("RBU_SchrittWeite_sehrkurz_Drehen.Image"));
            this.RBU_SchrittWeite_sehrkurz_Drehen.Location = new System.Drawing.Point(76, 174);
            this.RBU_SchrittWeite_sehrkurz_Drehen.Name = "RBU_SchrittWeite_sehrkurz_Drehen";
            this.RBU_SchrittWeite_sehrkurz_Drehen.Size = new System.Drawing.Size(32, 32);
            this.RBU_SchrittWeite_sehrkurz_Drehen.TabIndex = 104;
            this.RBU_SchrittWeite_sehrkurz_Drehen.TabStop = true;
            this.RBU_SchrittWeite_sehrkurz_Drehen.Text = "0.01";
            this.RBU_SchrittWeite_sehrkurz_Drehen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RBU_SchrittWeite_sehrkurz_Drehen.UseVisualStyleBackColor = true;
            this.RBU_SchrittWeite_sehrkurz_Drehen.Click += new System.EventHandler(RBU_SchrittWeite_sehrkurz_Click);
            // 
            // RBU_SchrittWeite_stetig_Drehen
            // 
            this.RBU_SchrittWeite_stetig_Drehen.Appearance = System.Windows.Forms.Appearance.Button;
            this.RBU_SchrittWeite_stetig_Drehen.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.RBU_SchrittWeite_stetig_Drehen.ForeColor = System.Drawing.Color.Red;
            this.RBU_SchrittWeite_stetig_Drehen.Image = (System.Drawing.Image)(resources.GetObject("RBU_SchrittWeite_stetig_Drehen.Image"));
            this.RBU_SchrittWeite_stetig_Drehen.Location = new System.Drawing.Point(208, 174);
            this.RBU_SchrittWeite_stetig_Drehen.Name = "RBU_SchrittWeite_stetig_Drehen";
            this.RBU_SchrittWeite_stetig_Drehen.Size = new System.Drawing.Size(32, 32);
            this.RBU_SchrittWeite_stetig_Drehen.TabIndex = 97;
            this.RBU_SchrittWeite_stetig_Drehen.TabStop = true;
            this.RBU_SchrittWeite_stetig_Drehen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RBU_SchrittWeite_stetig_Drehen.UseVisualStyleBackColor = true;
            this.RBU_SchrittWeite_stetig_Drehen.Click += new System.EventHandler(RBU_SchrittWeite_stetig_Click);
            // 
            // RBU_SchrittWeite_lang_Drehen
            // 
            this.RBU_SchrittWeite_lang_Drehen.Appearance = System.Windows.Forms.Appearance.Button;
            this.RBU_SchrittWeite_lang_Drehen.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.RBU_SchrittWeite_lang_Drehen.ForeColor = System.Drawing.Color.Red;
            this.RBU_SchrittWeite_lang_Drehen.Image = (System.Drawing.Image)(resources.GetObject("RBU_SchrittWeite_lang_Drehen.Image"));
            this.RBU_SchrittWeite_lang_Drehen.Location = new System.Drawing.Point(175, 174);
            this.RBU_SchrittWeite_lang_Drehen.Name = "RBU_SchrittWeite_lang_Drehen";
            this.RBU_SchrittWeite_lang_Drehen.Size = new System.Drawing.Size(32, 32);
            this.RBU_SchrittWeite_lang_Drehen.TabIndex = 96;
            this.RBU_SchrittWeite_lang_Drehen.TabStop = true;
            this.RBU_SchrittWeite_lang_Drehen.Text = "10.0";
            this.RBU_SchrittWeite_lang_Drehen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RBU_SchrittWeite_lang_Drehen.UseVisualStyleBackColor = true;
            this.RBU_SchrittWeite_lang_Drehen.Click += new System.EventHandler(RBU_SchrittWeite_lang_Click);
            // 
            // RBU_SchrittWeite_mittel_Drehen
            // 
            this.RBU_SchrittWeite_mittel_Drehen.Appearance = System.Windows.Forms.Appearance.Button;
            this.RBU_SchrittWeite_mittel_Drehen.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.RBU_SchrittWeite_mittel_Drehen.ForeColor = System.Drawing.Color.Red;
            this.RBU_SchrittWeite_mittel_Drehen.Image = (System.Drawing.Image)(resources.GetObject("RBU_SchrittWeite_mittel_Drehen.Image"));
            this.RBU_SchrittWeite_mittel_Drehen.Location = new System.Drawing.Point(142, 174);
            this.RBU_SchrittWeite_mittel_Drehen.Name = "RBU_SchrittWeite_mittel_Drehen";
            this.RBU_SchrittWeite_mittel_Drehen.Size = new System.Drawing.Size(32, 32);
            this.RBU_SchrittWeite_mittel_Drehen.TabIndex = 95;
            this.RBU_SchrittWeite_mittel_Drehen.TabStop = true;
            this.RBU_SchrittWeite_mittel_Drehen.Text = "1.00";
            this.RBU_SchrittWeite_mittel_Drehen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RBU_SchrittWeite_mittel_Drehen.UseVisualStyleBackColor = true;
            this.RBU_SchrittWeite_mittel_Drehen.Click += new System.EventHandler(RBU_SchrittWeite_mittel_Click);
            // 
            // RBU_SchrittWeite_kurz_Drehen
            // 
            this.RBU_SchrittWeite_kurz_Drehen.Appearance = System.Windows.Forms.Appearance.Button;
            this.RBU_SchrittWeite_kurz_Drehen.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.RBU_SchrittWeite_kurz_Drehen.ForeColor = System.Drawing.Color.Red;
            this.RBU_SchrittWeite_kurz_Drehen.Image = (System.Drawing.Image)(resources.GetObject("RBU_SchrittWeite_kurz_Drehen.Image"));
            this.RBU_SchrittWeite_kurz_Drehen.Location = new System.Drawing.Point(109, 174);
            this.RBU_SchrittWeite_kurz_Drehen.Name = "RBU_SchrittWeite_kurz_Drehen";
            this.RBU_SchrittWeite_kurz_Drehen.Size = new System.Drawing.Size(32, 32);
            this.RBU_SchrittWeite_kurz_Drehen.TabIndex = 94;
            this.RBU_SchrittWeite_kurz_Drehen.TabStop = true;
            this.RBU_SchrittWeite_kurz_Drehen.Text = "0.10";
            this.RBU_SchrittWeite_kurz_Drehen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RBU_SchrittWeite_kurz_Drehen.UseVisualStyleBackColor = true;
            this.RBU_SchrittWeite_kurz_Drehen.Click += new System.EventHandler(RBU_SchrittWeite_kurz_Click);
            // 
            // btnAUSGABEStopDrehen
            // 
            this.btnAUSGABEStopDrehen.Image = (System.Drawing.Image)(resources.GetObject("btnAUSGABEStopDrehen.Image"));
            this.btnAUSGABEStopDrehen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAUSGABEStopDrehen.Location = new System.Drawing.Point(6, 174);
            this.btnAUSGABEStopDrehen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAUSGABEStopDrehen.Name = "btnAUSGABEStopDrehen";
            this.btnAUSGABEStopDrehen.Size = new System.Drawing.Size(62, 32);
            this.btnAUSGABEStopDrehen.TabIndex = 73;
            this.btnAUSGABEStopDrehen.UseVisualStyleBackColor = true;
            this.btnAUSGABEStopDrehen.Click += new System.EventHandler(btnAUSGABEStopDrehen_Click);
            // 
            // btnAUSGABEZMinusDrehen
            // 
            this.btnAUSGABEZMinusDrehen.BackColor = System.Drawing.Color.Gold;
            this.btnAUSGABEZMinusDrehen.FlatAppearance.BorderSize = 0;
            this.btnAUSGABEZMinusDrehen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAUSGABEZMinusDrehen.Image = (System.Drawing.Image)(resources.GetObject("btnAUSGABEZMinusDrehen.Image"));
            this.btnAUSGABEZMinusDrehen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAUSGABEZMinusDrehen.Location = new System.Drawing.Point(79, 74);
            this.btnAUSGABEZMinusDrehen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAUSGABEZMinusDrehen.Name = "btnAUSGABEZMinusDrehen";
            this.btnAUSGABEZMinusDrehen.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
            this.btnAUSGABEZMinusDrehen.TabIndex = 70;
            this.btnAUSGABEZMinusDrehen.UseVisualStyleBackColor = false;
            this.btnAUSGABEZMinusDrehen.Click += new System.EventHandler(btnAUSGABEZMinusDrehen_Click);
            // 
            // btnAUSGABEZPlusDrehen
            // 
            this.btnAUSGABEZPlusDrehen.BackColor = System.Drawing.Color.Gold;
            this.btnAUSGABEZPlusDrehen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAUSGABEZPlusDrehen.FlatAppearance.BorderSize = 0;
            this.btnAUSGABEZPlusDrehen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAUSGABEZPlusDrehen.Image = (System.Drawing.Image)(resources.GetObject("btnAUSGABEZPlusDrehen.Image"));
            this.btnAUSGABEZPlusDrehen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAUSGABEZPlusDrehen.Location = new System.Drawing.Point(151, 90);
            this.btnAUSGABEZPlusDrehen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAUSGABEZPlusDrehen.Name = "btnAUSGABEZPlusDrehen";
            this.btnAUSGABEZPlusDrehen.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
            this.btnAUSGABEZPlusDrehen.TabIndex = 69;
            this.btnAUSGABEZPlusDrehen.UseVisualStyleBackColor = false;
            this.btnAUSGABEZPlusDrehen.Click += new System.EventHandler(btnAUSGABEZPlusDrehen_Click);
            // 
            // btnAUSGABEXPlusDrehen
            // 
            this.btnAUSGABEXPlusDrehen.BackColor = System.Drawing.Color.Gold;
            this.btnAUSGABEXPlusDrehen.FlatAppearance.BorderSize = 0;
            this.btnAUSGABEXPlusDrehen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAUSGABEXPlusDrehen.Image = (System.Drawing.Image)(resources.GetObject("btnAUSGABEXPlusDrehen.Image"));
            this.btnAUSGABEXPlusDrehen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAUSGABEXPlusDrehen.Location = new System.Drawing.Point(100, 106);
            this.btnAUSGABEXPlusDrehen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAUSGABEXPlusDrehen.Name = "btnAUSGABEXPlusDrehen";
            this.btnAUSGABEXPlusDrehen.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
            this.btnAUSGABEXPlusDrehen.TabIndex = 66;
            this.btnAUSGABEXPlusDrehen.UseVisualStyleBackColor = false;
            this.btnAUSGABEXPlusDrehen.Click += new System.EventHandler(btnAUSGABEXPlusDrehen_Click);
            // 
            // btnAUSGABEXMinusDrehen
            // 
            this.btnAUSGABEXMinusDrehen.BackColor = System.Drawing.Color.Gold;
            this.btnAUSGABEXMinusDrehen.FlatAppearance.BorderSize = 0;
            this.btnAUSGABEXMinusDrehen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAUSGABEXMinusDrehen.Image = (System.Drawing.Image)(resources.GetObject("btnAUSGABEXMinusDrehen.Image"));
            this.btnAUSGABEXMinusDrehen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAUSGABEXMinusDrehen.Location = new System.Drawing.Point(147, 47);
            this.btnAUSGABEXMinusDrehen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAUSGABEXMinusDrehen.Name = "btnAUSGABEXMinusDrehen";
            this.btnAUSGABEXMinusDrehen.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
            this.btnAUSGABEXMinusDrehen.TabIndex = 65;
            this.btnAUSGABEXMinusDrehen.UseVisualStyleBackColor = false;
            this.btnAUSGABEXMinusDrehen.Click += new System.EventHandler(btnAUSGABEXMinusDrehen_Click);
            // 
            // gboDrehen
            // 
            this.gboDrehen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gboDrehen.ErrorImage = null;
            this.gboDrehen.Image = (System.Drawing.Image)(resources.GetObject("gboDrehen.Image"));
            this.gboDrehen.InitialImage = null;
            this.gboDrehen.Location = new System.Drawing.Point(6, 18);
            this.gboDrehen.Name = "gboDrehen";
            this.gboDrehen.Size = new System.Drawing.Size(180, 150);
            this.gboDrehen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.gboDrehen.TabIndex = 103;
            this.gboDrehen.TabStop = false;
            // 
            // tmrCAST
            // 
            this.tmrCAST.Interval = 1000;
            this.tmrCAST.Tick += new System.EventHandler(tmrCAST_Tick);
            // 
            // tmrSetForeground
            // 
            this.tmrSetForeground.Tick += new System.EventHandler(tmrSetForeGround_Tick);
            // 
            // gbxDoutRelais
            // 
            this.gbxDoutRelais.Controls.Add(this.lblDoutR7);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR7);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR6);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR6);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR5);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR5);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR8);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR4);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR3);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR2);
            this.gbxDoutRelais.Controls.Add(this.lblDoutR1);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR8);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR4);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR3);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR2);
            this.gbxDoutRelais.Controls.Add(this.cbxDoutR1);
            this.gbxDoutRelais.Location = new System.Drawing.Point(602, 332);
            this.gbxDoutRelais.Name = "gbxDoutRelais";
            this.gbxDoutRelais.Size = new System.Drawing.Size(145, 188);
            this.gbxDoutRelais.TabIndex = 114;
            this.gbxDoutRelais.TabStop = false;
            this.gbxDoutRelais.Text = "DOut-Relais";
            // 
            // lblDoutR7
            // 
            this.lblDoutR7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR7.Location = new System.Drawing.Point(37, 143);
            this.lblDoutR7.Name = "lblDoutR7";
            this.lblDoutR7.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR7.TabIndex = 21;
            this.lblDoutR7.Text = "DOut-R";
            this.lblDoutR7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR7.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutR7
            // 
            this.cbxDoutR7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR7.Location = new System.Drawing.Point(3, 143);
            this.cbxDoutR7.Name = "cbxDoutR7";
            this.cbxDoutR7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR7.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR7.TabIndex = HSFPosHeightDefault;
            this.cbxDoutR7.Text = "7";
            this.cbxDoutR7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR7.UseVisualStyleBackColor = true;
            this.cbxDoutR7.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // lblDoutR6
            // 
            this.lblDoutR6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR6.Location = new System.Drawing.Point(37, 122);
            this.lblDoutR6.Name = "lblDoutR6";
            this.lblDoutR6.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR6.TabIndex = 19;
            this.lblDoutR6.Text = "DOut-R";
            this.lblDoutR6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR6.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutR6
            // 
            this.cbxDoutR6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR6.Location = new System.Drawing.Point(3, 122);
            this.cbxDoutR6.Name = "cbxDoutR6";
            this.cbxDoutR6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR6.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR6.TabIndex = 18;
            this.cbxDoutR6.Text = "6";
            this.cbxDoutR6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR6.UseVisualStyleBackColor = true;
            this.cbxDoutR6.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // lblDoutR5
            // 
            this.lblDoutR5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR5.Location = new System.Drawing.Point(37, 101);
            this.lblDoutR5.Name = "lblDoutR5";
            this.lblDoutR5.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR5.TabIndex = 17;
            this.lblDoutR5.Text = "DOut-R";
            this.lblDoutR5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR5.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutR5
            // 
            this.cbxDoutR5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR5.Location = new System.Drawing.Point(3, 101);
            this.cbxDoutR5.Name = "cbxDoutR5";
            this.cbxDoutR5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR5.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR5.TabIndex = 16;
            this.cbxDoutR5.Text = "5";
            this.cbxDoutR5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR5.UseVisualStyleBackColor = true;
            this.cbxDoutR5.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // lblDoutR8
            // 
            this.lblDoutR8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR8.Location = new System.Drawing.Point(37, 164);
            this.lblDoutR8.Name = "lblDoutR8";
            this.lblDoutR8.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR8.TabIndex = 15;
            this.lblDoutR8.Text = "DOut-R";
            this.lblDoutR8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR8.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutR4
            // 
            this.lblDoutR4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR4.Location = new System.Drawing.Point(37, 80);
            this.lblDoutR4.Name = "lblDoutR4";
            this.lblDoutR4.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR4.TabIndex = 11;
            this.lblDoutR4.Text = "DOut-R";
            this.lblDoutR4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR4.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutR3
            // 
            this.lblDoutR3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR3.Location = new System.Drawing.Point(37, 59);
            this.lblDoutR3.Name = "lblDoutR3";
            this.lblDoutR3.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR3.TabIndex = 10;
            this.lblDoutR3.Text = "DOut-R";
            this.lblDoutR3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR3.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutR2
            // 
            this.lblDoutR2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR2.Location = new System.Drawing.Point(37, 38);
            this.lblDoutR2.Name = "lblDoutR2";
            this.lblDoutR2.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR2.TabIndex = 9;
            this.lblDoutR2.Text = "DOut-R";
            this.lblDoutR2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR2.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutR1
            // 
            this.lblDoutR1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutR1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutR1.Location = new System.Drawing.Point(37, 17);
            this.lblDoutR1.Name = "lblDoutR1";
            this.lblDoutR1.Size = new System.Drawing.Size(100, 16);
            this.lblDoutR1.TabIndex = 8;
            this.lblDoutR1.Text = "DOut-R";
            this.lblDoutR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutR1.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutR8
            // 
            this.cbxDoutR8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR8.Location = new System.Drawing.Point(3, 164);
            this.cbxDoutR8.Name = "cbxDoutR8";
            this.cbxDoutR8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR8.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR8.TabIndex = 7;
            this.cbxDoutR8.Text = "8";
            this.cbxDoutR8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR8.UseVisualStyleBackColor = true;
            this.cbxDoutR8.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // cbxDoutR4
            // 
            this.cbxDoutR4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR4.Location = new System.Drawing.Point(3, 80);
            this.cbxDoutR4.Name = "cbxDoutR4";
            this.cbxDoutR4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR4.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR4.TabIndex = 3;
            this.cbxDoutR4.Text = "4";
            this.cbxDoutR4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR4.UseVisualStyleBackColor = true;
            this.cbxDoutR4.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // cbxDoutR3
            // 
            this.cbxDoutR3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR3.Location = new System.Drawing.Point(3, 59);
            this.cbxDoutR3.Name = "cbxDoutR3";
            this.cbxDoutR3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR3.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR3.TabIndex = 2;
            this.cbxDoutR3.Text = "3";
            this.cbxDoutR3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR3.UseVisualStyleBackColor = true;
            this.cbxDoutR3.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // cbxDoutR2
            // 
            this.cbxDoutR2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR2.Location = new System.Drawing.Point(3, 38);
            this.cbxDoutR2.Name = "cbxDoutR2";
            this.cbxDoutR2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR2.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR2.TabIndex = 1;
            this.cbxDoutR2.Text = "2";
            this.cbxDoutR2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR2.UseVisualStyleBackColor = true;
            this.cbxDoutR2.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // cbxDoutR1
            // 
            this.cbxDoutR1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutR1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutR1.Location = new System.Drawing.Point(3, 17);
            this.cbxDoutR1.Name = "cbxDoutR1";
            this.cbxDoutR1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutR1.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutR1.TabIndex = 0;
            this.cbxDoutR1.Text = "1";
            this.cbxDoutR1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutR1.UseVisualStyleBackColor = true;
            this.cbxDoutR1.CheckedChanged += new System.EventHandler(cbxDoutR_CheckedChanged);
            // 
            // gbxDoutAchsen
            // 
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA7);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA7);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA6);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA6);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA5);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA5);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA8);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA4);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA3);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA2);
            this.gbxDoutAchsen.Controls.Add(this.lblDoutA1);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA8);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA4);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA3);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA2);
            this.gbxDoutAchsen.Controls.Add(this.cbxDoutA1);
            this.gbxDoutAchsen.Location = new System.Drawing.Point(764, 332);
            this.gbxDoutAchsen.Name = "gbxDoutAchsen";
            this.gbxDoutAchsen.Size = new System.Drawing.Size(145, 188);
            this.gbxDoutAchsen.TabIndex = 115;
            this.gbxDoutAchsen.TabStop = false;
            this.gbxDoutAchsen.Text = "DOut-Achsen";
            // 
            // lblDoutA7
            // 
            this.lblDoutA7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA7.Location = new System.Drawing.Point(37, 143);
            this.lblDoutA7.Name = "lblDoutA7";
            this.lblDoutA7.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA7.TabIndex = 21;
            this.lblDoutA7.Text = "DOut-A";
            this.lblDoutA7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA7.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutA7
            // 
            this.cbxDoutA7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA7.Location = new System.Drawing.Point(3, 143);
            this.cbxDoutA7.Name = "cbxDoutA7";
            this.cbxDoutA7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA7.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA7.TabIndex = HSFPosHeightDefault;
            this.cbxDoutA7.Text = "7";
            this.cbxDoutA7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA7.UseVisualStyleBackColor = true;
            this.cbxDoutA7.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // lblDoutA6
            // 
            this.lblDoutA6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA6.Location = new System.Drawing.Point(37, 122);
            this.lblDoutA6.Name = "lblDoutA6";
            this.lblDoutA6.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA6.TabIndex = 19;
            this.lblDoutA6.Text = "DOut-A";
            this.lblDoutA6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA6.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutA6
            // 
            this.cbxDoutA6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA6.Location = new System.Drawing.Point(3, 122);
            this.cbxDoutA6.Name = "cbxDoutA6";
            this.cbxDoutA6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA6.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA6.TabIndex = 18;
            this.cbxDoutA6.Text = "6";
            this.cbxDoutA6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA6.UseVisualStyleBackColor = true;
            this.cbxDoutA6.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // lblDoutA5
            // 
            this.lblDoutA5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA5.Location = new System.Drawing.Point(37, 101);
            this.lblDoutA5.Name = "lblDoutA5";
            this.lblDoutA5.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA5.TabIndex = 17;
            this.lblDoutA5.Text = "DOut-A";
            this.lblDoutA5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA5.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutA5
            // 
            this.cbxDoutA5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA5.Location = new System.Drawing.Point(3, 101);
            this.cbxDoutA5.Name = "cbxDoutA5";
            this.cbxDoutA5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA5.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA5.TabIndex = 16;
            this.cbxDoutA5.Text = "5";
            this.cbxDoutA5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA5.UseVisualStyleBackColor = true;
            this.cbxDoutA5.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // lblDoutA8
            // 
            this.lblDoutA8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA8.Location = new System.Drawing.Point(37, 164);
            this.lblDoutA8.Name = "lblDoutA8";
            this.lblDoutA8.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA8.TabIndex = 15;
            this.lblDoutA8.Text = "DOut-A";
            this.lblDoutA8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA8.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutA4
            // 
            this.lblDoutA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA4.Location = new System.Drawing.Point(37, 80);
            this.lblDoutA4.Name = "lblDoutA4";
            this.lblDoutA4.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA4.TabIndex = 11;
            this.lblDoutA4.Text = "DOut-A";
            this.lblDoutA4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA4.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutA3
            // 
            this.lblDoutA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA3.Location = new System.Drawing.Point(37, 59);
            this.lblDoutA3.Name = "lblDoutA3";
            this.lblDoutA3.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA3.TabIndex = 10;
            this.lblDoutA3.Text = "DOut-A";
            this.lblDoutA3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA3.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutA2
            // 
            this.lblDoutA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA2.Location = new System.Drawing.Point(37, 38);
            this.lblDoutA2.Name = "lblDoutA2";
            this.lblDoutA2.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA2.TabIndex = 9;
            this.lblDoutA2.Text = "DOut-A";
            this.lblDoutA2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA2.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // lblDoutA1
            // 
            this.lblDoutA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoutA1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDoutA1.Location = new System.Drawing.Point(37, 17);
            this.lblDoutA1.Name = "lblDoutA1";
            this.lblDoutA1.Size = new System.Drawing.Size(100, 16);
            this.lblDoutA1.TabIndex = 8;
            this.lblDoutA1.Text = "DOut-A";
            this.lblDoutA1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDoutA1.DoubleClick += new System.EventHandler(lblRelais_DoubleClick);
            // 
            // cbxDoutA8
            // 
            this.cbxDoutA8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA8.Location = new System.Drawing.Point(3, 164);
            this.cbxDoutA8.Name = "cbxDoutA8";
            this.cbxDoutA8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA8.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA8.TabIndex = 7;
            this.cbxDoutA8.Text = "8";
            this.cbxDoutA8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA8.UseVisualStyleBackColor = true;
            this.cbxDoutA8.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // cbxDoutA4
            // 
            this.cbxDoutA4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA4.Location = new System.Drawing.Point(3, 80);
            this.cbxDoutA4.Name = "cbxDoutA4";
            this.cbxDoutA4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA4.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA4.TabIndex = 3;
            this.cbxDoutA4.Text = "4";
            this.cbxDoutA4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA4.UseVisualStyleBackColor = true;
            this.cbxDoutA4.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // cbxDoutA3
            // 
            this.cbxDoutA3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA3.Location = new System.Drawing.Point(3, 59);
            this.cbxDoutA3.Name = "cbxDoutA3";
            this.cbxDoutA3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA3.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA3.TabIndex = 2;
            this.cbxDoutA3.Text = "3";
            this.cbxDoutA3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA3.UseVisualStyleBackColor = true;
            this.cbxDoutA3.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // cbxDoutA2
            // 
            this.cbxDoutA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA2.Location = new System.Drawing.Point(3, 38);
            this.cbxDoutA2.Name = "cbxDoutA2";
            this.cbxDoutA2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA2.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA2.TabIndex = 1;
            this.cbxDoutA2.Text = "2";
            this.cbxDoutA2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA2.UseVisualStyleBackColor = true;
            this.cbxDoutA2.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // cbxDoutA1
            // 
            this.cbxDoutA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxDoutA1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDoutA1.Location = new System.Drawing.Point(3, 17);
            this.cbxDoutA1.Name = "cbxDoutA1";
            this.cbxDoutA1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxDoutA1.Size = new System.Drawing.Size(30, 16);
            this.cbxDoutA1.TabIndex = 0;
            this.cbxDoutA1.Text = "1";
            this.cbxDoutA1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDoutA1.UseVisualStyleBackColor = true;
            this.cbxDoutA1.CheckedChanged += new System.EventHandler(cbxDoutA_CheckedChanged);
            // 
            // gbxAusgabeHeizung1
            // 
            this.gbxAusgabeHeizung1.BackColor = System.Drawing.SystemColors.Control;
            this.gbxAusgabeHeizung1.Controls.Add(this.label4);
            this.gbxAusgabeHeizung1.Controls.Add(this.lblIstTemperaturAlt);
            this.gbxAusgabeHeizung1.Controls.Add(this.tbxIstTemperatur1alt);
            this.gbxAusgabeHeizung1.Controls.Add(this.cbxWarteAufHeizung1alt);
            this.gbxAusgabeHeizung1.Controls.Add(this.label3);
            this.gbxAusgabeHeizung1.Controls.Add(this.lblSollTemperaturAlt);
            this.gbxAusgabeHeizung1.Controls.Add(this.tbxSollTemperatur1alt);
            this.gbxAusgabeHeizung1.Controls.Add(this.cbxHeizungEinAus1alt);
            this.gbxAusgabeHeizung1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbxAusgabeHeizung1.ForeColor = System.Drawing.Color.Black;
            this.gbxAusgabeHeizung1.Location = new System.Drawing.Point(596, 544);
            this.gbxAusgabeHeizung1.Name = "gbxAusgabeHeizung1";
            this.gbxAusgabeHeizung1.Size = new System.Drawing.Size(158, 120);
            this.gbxAusgabeHeizung1.TabIndex = 128;
            this.gbxAusgabeHeizung1.TabStop = false;
            this.gbxAusgabeHeizung1.Text = "Heizung 1";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(127, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "[°C]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIstTemperaturAlt
            // 
            this.lblIstTemperaturAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIstTemperaturAlt.ForeColor = System.Drawing.Color.Black;
            this.lblIstTemperaturAlt.Location = new System.Drawing.Point(6, 67);
            this.lblIstTemperaturAlt.Name = "lblIstTemperaturAlt";
            this.lblIstTemperaturAlt.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
            this.lblIstTemperaturAlt.TabIndex = 12;
            this.lblIstTemperaturAlt.Text = "IST-Temp.";
            this.lblIstTemperaturAlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxIstTemperatur1alt
            // 
            this.tbxIstTemperatur1alt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxIstTemperatur1alt.Location = new System.Drawing.Point(77, 67);
            this.tbxIstTemperatur1alt.Name = "tbxIstTemperatur1alt";
            this.tbxIstTemperatur1alt.ReadOnly = true;
            this.tbxIstTemperatur1alt.Size = new System.Drawing.Size(48, HSFPosHeightDefault);
            this.tbxIstTemperatur1alt.TabIndex = 11;
            this.tbxIstTemperatur1alt.Text = "0";
            this.tbxIstTemperatur1alt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbxWarteAufHeizung1alt
            // 
            this.cbxWarteAufHeizung1alt.Location = new System.Drawing.Point(16, 93);
            this.cbxWarteAufHeizung1alt.Name = "cbxWarteAufHeizung1alt";
            this.cbxWarteAufHeizung1alt.Size = new System.Drawing.Size(120, 18);
            this.cbxWarteAufHeizung1alt.TabIndex = 10;
            this.cbxWarteAufHeizung1alt.Text = "Warte auf Heizung";
            this.cbxWarteAufHeizung1alt.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(127, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "[°C]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSollTemperaturAlt
            // 
            this.lblSollTemperaturAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSollTemperaturAlt.ForeColor = System.Drawing.Color.Black;
            this.lblSollTemperaturAlt.Location = new System.Drawing.Point(6, 44);
            this.lblSollTemperaturAlt.Name = "lblSollTemperaturAlt";
            this.lblSollTemperaturAlt.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
            this.lblSollTemperaturAlt.TabIndex = 7;
            this.lblSollTemperaturAlt.Text = "SOLL-Temp.";
            this.lblSollTemperaturAlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxSollTemperatur1alt
            // 
            this.tbxSollTemperatur1alt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxSollTemperatur1alt.Location = new System.Drawing.Point(77, 44);
            this.tbxSollTemperatur1alt.Name = "tbxSollTemperatur1alt";
            this.tbxSollTemperatur1alt.Size = new System.Drawing.Size(48, HSFPosHeightDefault);
            this.tbxSollTemperatur1alt.TabIndex = 4;
            this.tbxSollTemperatur1alt.Text = "0";
            this.tbxSollTemperatur1alt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxSollTemperatur1alt.KeyDown += new System.Windows.Forms.KeyEventHandler(tbxSollTemperatur_KeyDown);
            this.tbxSollTemperatur1alt.MouseClick += new System.Windows.Forms.MouseEventHandler(tbxSollTemperatur_MouseClick);
            // 
            // cbxHeizungEinAus1alt
            // 
            this.cbxHeizungEinAus1alt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbxHeizungEinAus1alt.ForeColor = System.Drawing.Color.Black;
            this.cbxHeizungEinAus1alt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxHeizungEinAus1alt.Location = new System.Drawing.Point(16, 19);
            this.cbxHeizungEinAus1alt.Name = "cbxHeizungEinAus1alt";
            this.cbxHeizungEinAus1alt.Size = new System.Drawing.Size(120, 18);
            this.cbxHeizungEinAus1alt.TabIndex = 1;
            this.cbxHeizungEinAus1alt.Text = "Heizung EIN/AUS";
            this.cbxHeizungEinAus1alt.UseVisualStyleBackColor = true;
            this.cbxHeizungEinAus1alt.CheckedChanged += new System.EventHandler(cbxHeizungEinAus_CheckedChanged);
            // 
            // pnlWizard
            // 
            this.pnlWizard.Controls.Add(this.pnlWizard1);
            this.pnlWizard.Location = new System.Drawing.Point(1000, 0);
            this.pnlWizard.Name = "pnlWizard";
            this.pnlWizard.Size = new System.Drawing.Size(390, 675);
            this.pnlWizard.TabIndex = 129;
            // 
            // pnlWizard1
            // 
            this.pnlWizard1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlWizard1.BackColor = System.Drawing.SystemColors.Control;
            this.pnlWizard1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlWizard1.Controls.Add(this.btnWeiter);
            this.pnlWizard1.Controls.Add(this.btnAbbrechen);
            this.pnlWizard1.Controls.Add(this.pbxBild);
            this.pnlWizard1.Location = new System.Drawing.Point(5, 2);
            this.pnlWizard1.Name = "pnlWizard1";
            this.pnlWizard1.Size = new System.Drawing.Size(380, 670);
            this.pnlWizard1.TabIndex = 131;
            // 
            // btnWeiter
            // 
            this.btnWeiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWeiter.Location = new System.Drawing.Point(276, 625);
            this.btnWeiter.Name = "btnWeiter";
            this.btnWeiter.Size = new System.Drawing.Size(85, 35);
            this.btnWeiter.TabIndex = 3;
            this.btnWeiter.Text = "WEITER";
            this.btnWeiter.UseVisualStyleBackColor = true;
            this.btnWeiter.Click += new System.EventHandler(btnWeiter_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.Location = new System.Drawing.Point(24, 625);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(85, 35);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "ABBRECHEN";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(btnAbbrechen_Click);
            // 
            // pbxBild
            // 
            this.pbxBild.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pbxBild.BackColor = System.Drawing.Color.White;
            this.pbxBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBild.Location = new System.Drawing.Point(3, 5);
            this.pbxBild.Name = "pbxBild";
            this.pbxBild.Size = new System.Drawing.Size(370, 600);
            this.pbxBild.TabIndex = 1;
            this.pbxBild.TabStop = false;
            // 
            // gbxAbtasten
            // 
            this.gbxAbtasten.BackColor = System.Drawing.SystemColors.Control;
            this.gbxAbtasten.Controls.Add(this.lblAbtastZeitErwartetAnz);
            this.gbxAbtasten.Controls.Add(this.lblAbtastZeitBedarf);
            this.gbxAbtasten.Controls.Add(this.lblVerbleibendAnz);
            this.gbxAbtasten.Controls.Add(this.lblAbtastZeitVerbleibend);
            this.gbxAbtasten.Controls.Add(this.lblAbtastpunkteVerbleibendAnz);
            this.gbxAbtasten.Controls.Add(this.lblAbtastpunkteVerbleibend);
            this.gbxAbtasten.Controls.Add(this.lblAbtastpunkteErfasstAnz);
            this.gbxAbtasten.Controls.Add(this.lblAbtastpunkteErfasst);
            this.gbxAbtasten.Controls.Add(this.lblAbtastpunkteGesamtAnz);
            this.gbxAbtasten.Controls.Add(this.lblAbtastpunkteGesamt);
            this.gbxAbtasten.Controls.Add(this.lblAbtastZeitAnz);
            this.gbxAbtasten.Controls.Add(this.lblAbtastZeit);
            this.gbxAbtasten.Controls.Add(this.btnAbtastStart);
            this.gbxAbtasten.Controls.Add(this.btnAbtastParameter);
            this.gbxAbtasten.Location = new System.Drawing.Point(859, 47);
            this.gbxAbtasten.Name = "gbxAbtasten";
            this.gbxAbtasten.Size = new System.Drawing.Size(564, 93);
            this.gbxAbtasten.TabIndex = 116;
            this.gbxAbtasten.TabStop = false;
            this.gbxAbtasten.Text = "Abtasten";
            // 
            // lblAbtastZeitErwartetAnz
            // 
            this.lblAbtastZeitErwartetAnz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAbtastZeitErwartetAnz.Location = new System.Drawing.Point(182, 14);
            this.lblAbtastZeitErwartetAnz.Name = "lblAbtastZeitErwartetAnz";
            this.lblAbtastZeitErwartetAnz.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastZeitErwartetAnz.TabIndex = 14;
            this.lblAbtastZeitErwartetAnz.Text = "--:--:--";
            this.lblAbtastZeitErwartetAnz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastZeitBedarf
            // 
            this.lblAbtastZeitBedarf.Location = new System.Drawing.Point(123, 14);
            this.lblAbtastZeitBedarf.Name = "lblAbtastZeitBedarf";
            this.lblAbtastZeitBedarf.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastZeitBedarf.TabIndex = 13;
            this.lblAbtastZeitBedarf.Text = "Zeitbedarf:";
            this.lblAbtastZeitBedarf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVerbleibendAnz
            // 
            this.lblVerbleibendAnz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVerbleibendAnz.Location = new System.Drawing.Point(182, 64);
            this.lblVerbleibendAnz.Name = "lblVerbleibendAnz";
            this.lblVerbleibendAnz.Size = new System.Drawing.Size(61, 22);
            this.lblVerbleibendAnz.TabIndex = 12;
            this.lblVerbleibendAnz.Text = "--:--:--";
            this.lblVerbleibendAnz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastZeitVerbleibend
            // 
            this.lblAbtastZeitVerbleibend.Location = new System.Drawing.Point(123, 64);
            this.lblAbtastZeitVerbleibend.Name = "lblAbtastZeitVerbleibend";
            this.lblAbtastZeitVerbleibend.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastZeitVerbleibend.TabIndex = 11;
            this.lblAbtastZeitVerbleibend.Text = "Restzeit:";
            this.lblAbtastZeitVerbleibend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbtastpunkteVerbleibendAnz
            // 
            this.lblAbtastpunkteVerbleibendAnz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAbtastpunkteVerbleibendAnz.Location = new System.Drawing.Point(375, 64);
            this.lblAbtastpunkteVerbleibendAnz.Name = "lblAbtastpunkteVerbleibendAnz";
            this.lblAbtastpunkteVerbleibendAnz.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastpunkteVerbleibendAnz.TabIndex = 10;
            this.lblAbtastpunkteVerbleibendAnz.Text = "0";
            this.lblAbtastpunkteVerbleibendAnz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastpunkteVerbleibend
            // 
            this.lblAbtastpunkteVerbleibend.Location = new System.Drawing.Point(262, 64);
            this.lblAbtastpunkteVerbleibend.Name = "lblAbtastpunkteVerbleibend";
            this.lblAbtastpunkteVerbleibend.Size = new System.Drawing.Size(115, 22);
            this.lblAbtastpunkteVerbleibend.TabIndex = 9;
            this.lblAbtastpunkteVerbleibend.Text = "Abt.pkt. verbleibend:";
            this.lblAbtastpunkteVerbleibend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbtastpunkteErfasstAnz
            // 
            this.lblAbtastpunkteErfasstAnz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAbtastpunkteErfasstAnz.Location = new System.Drawing.Point(375, 39);
            this.lblAbtastpunkteErfasstAnz.Name = "lblAbtastpunkteErfasstAnz";
            this.lblAbtastpunkteErfasstAnz.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastpunkteErfasstAnz.TabIndex = 8;
            this.lblAbtastpunkteErfasstAnz.Text = "0";
            this.lblAbtastpunkteErfasstAnz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastpunkteErfasst
            // 
            this.lblAbtastpunkteErfasst.Location = new System.Drawing.Point(262, 39);
            this.lblAbtastpunkteErfasst.Name = "lblAbtastpunkteErfasst";
            this.lblAbtastpunkteErfasst.Size = new System.Drawing.Size(115, 22);
            this.lblAbtastpunkteErfasst.TabIndex = 7;
            this.lblAbtastpunkteErfasst.Text = "Abt.pkt. erfasst:";
            this.lblAbtastpunkteErfasst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbtastpunkteGesamtAnz
            // 
            this.lblAbtastpunkteGesamtAnz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAbtastpunkteGesamtAnz.Location = new System.Drawing.Point(375, 14);
            this.lblAbtastpunkteGesamtAnz.Name = "lblAbtastpunkteGesamtAnz";
            this.lblAbtastpunkteGesamtAnz.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastpunkteGesamtAnz.TabIndex = 6;
            this.lblAbtastpunkteGesamtAnz.Text = "0";
            this.lblAbtastpunkteGesamtAnz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastpunkteGesamt
            // 
            this.lblAbtastpunkteGesamt.Location = new System.Drawing.Point(262, 14);
            this.lblAbtastpunkteGesamt.Name = "lblAbtastpunkteGesamt";
            this.lblAbtastpunkteGesamt.Size = new System.Drawing.Size(115, 22);
            this.lblAbtastpunkteGesamt.TabIndex = 5;
            this.lblAbtastpunkteGesamt.Text = "Abt.pkt. gesamt:";
            this.lblAbtastpunkteGesamt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbtastZeitAnz
            // 
            this.lblAbtastZeitAnz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAbtastZeitAnz.Location = new System.Drawing.Point(182, 39);
            this.lblAbtastZeitAnz.Name = "lblAbtastZeitAnz";
            this.lblAbtastZeitAnz.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastZeitAnz.TabIndex = 4;
            this.lblAbtastZeitAnz.Text = "--:--:--";
            this.lblAbtastZeitAnz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbtastZeit
            // 
            this.lblAbtastZeit.Location = new System.Drawing.Point(123, 39);
            this.lblAbtastZeit.Name = "lblAbtastZeit";
            this.lblAbtastZeit.Size = new System.Drawing.Size(61, 22);
            this.lblAbtastZeit.TabIndex = 3;
            this.lblAbtastZeit.Text = "Zeitablauf:";
            this.lblAbtastZeit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAbtastStart
            // 
            this.btnAbtastStart.Location = new System.Drawing.Point(474, 12);
            this.btnAbtastStart.Name = "btnAbtastStart";
            this.btnAbtastStart.Size = new System.Drawing.Size(84, 49);
            this.btnAbtastStart.TabIndex = 2;
            this.btnAbtastStart.Text = "Abtastvorgang\r\nstarten";
            this.btnAbtastStart.UseVisualStyleBackColor = true;
            this.btnAbtastStart.Click += new System.EventHandler(btnAbtastStart_Click);
            // 
            // btnAbtastParameter
            // 
            this.btnAbtastParameter.Location = new System.Drawing.Point(12, 18);
            this.btnAbtastParameter.Name = "btnAbtastParameter";
            this.btnAbtastParameter.Size = new System.Drawing.Size(105, 23);
            this.btnAbtastParameter.TabIndex = 1;
            this.btnAbtastParameter.Text = "Abtastparameter";
            this.btnAbtastParameter.UseVisualStyleBackColor = true;
            this.btnAbtastParameter.Click += new System.EventHandler(btnAbtastParameter_Click);
            // 
            // bgwKosySchleife
            // 
            this.bgwKosySchleife.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwKosySchleife_DoWork);
            // 
            // frmHandsteuerung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1290, 676);
            this.ControlBox = false;
            this.Controls.Add(this.gbxExtruder);
            this.Controls.Add(this.gbxAbtasten);
            this.Controls.Add(this.pnlWizard);
            this.Controls.Add(this.gbxAusgabeHeizung1);
            this.Controls.Add(this.gbxDoutRelais);
            this.Controls.Add(this.lblVorschubMmin);
            this.Controls.Add(this.lblVorschubAktivmmin);
            this.Controls.Add(this.gbxDoutAchsen);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblDINmuster);
            this.Controls.Add(this.gbxAUSGABEHandbedDrehen);
            this.Controls.Add(this.btnDINmuster);
            this.Controls.Add(this.pnlHandsteuerung);
            this.Controls.Add(this.btnAUSGABE3);
            this.Controls.Add(this.prbProgramm);
            this.Controls.Add(this.lblAktuelleZeile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHandsteuerung";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Handsteuerung";
            this.Load += new System.EventHandler(frmHandsteuerung_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(frmHandsteuerung_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(frmHandsteuerung_MousePreview);
            this.Activated += new System.EventHandler(frmHandsteuerung_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(frmHandsteuerung_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmHandsteuerung_KeyPress);
            this.MouseLeave += new System.EventHandler(frmHandsteuerung_MouseLeave);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(frmHandsteuerung_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmHandsteuerung_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmHandsteuerung_KeyDown);
            this.pnlHandsteuerung.ResumeLayout(false);
            this.pnlHandsteuerung1.ResumeLayout(false);
            this.gbxWzWechsel.ResumeLayout(false);
            this.gbxAusgabe.ResumeLayout(false);
            this.gbxAusgabe.PerformLayout();
            this.gbxRelais.ResumeLayout(false);
            this.gbxAktEinstellungen.ResumeLayout(false);
            this.gbxAUSGABEDirekteingabe.ResumeLayout(false);
            this.gbxAUSGABECAchse.ResumeLayout(false);
            this.gbxAUSGABECAchse.PerformLayout();
            this.gbxAUSGABEWerte.ResumeLayout(false);
            this.pnlKoord3.ResumeLayout(false);
            this.pnlKoord5.ResumeLayout(false);
            this.pnlKoord4.ResumeLayout(false);
            this.pnlKoord2.ResumeLayout(false);
            this.pnlKoord1.ResumeLayout(false);
            this.pnlKoord0.ResumeLayout(false);
            this.gbxAUSGABESpannungen.ResumeLayout(false);
            this.gbxAUSGABESpannungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbSpannung)).EndInit();
            this.gbxAUSGABEAutomation.ResumeLayout(false);
            this.gbxAUSGABEHandbedienung.ResumeLayout(false);
            this.gbxAUSGABEHandbedienung.PerformLayout();
            this.pnlMakrohelfer.ResumeLayout(false);
            this.gbxMakrohelfer.ResumeLayout(false);
            this.gbxMakrohelfer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboFraesen)).EndInit();
            this.GBO_Meldung.ResumeLayout(false);
            this.gbxExtruder.ResumeLayout(false);
            this.gbxExtruder.PerformLayout();
            this.gbxAUSGABEHandbedDrehen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gboDrehen)).EndInit();
            this.gbxDoutRelais.ResumeLayout(false);
            this.gbxDoutAchsen.ResumeLayout(false);
            this.gbxAusgabeHeizung1.ResumeLayout(false);
            this.gbxAusgabeHeizung1.PerformLayout();
            this.pnlWizard.ResumeLayout(false);
            this.pnlWizard1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).EndInit();
            this.gbxAbtasten.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
