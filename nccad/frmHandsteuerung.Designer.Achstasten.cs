/*
 * Sets position, size, resource images and event handlers for the axis buttons, step-size toggles,
 * message panel and heater controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using STRUDAT;
using KOSY_MOVE;
using DEV_UTILS;
using MISC;
using System.Drawing.Imaging;

using nccad.Properties;


namespace nccad
{
	// Class frmHandsteuerung
	public partial class frmHandsteuerung : System.Windows.Forms.Form
	{
		/// <summary>
		/// Images are looked up by name strings such as "btnAUSGABEXMinus.Image", so renaming a
		/// control also requires renaming its resource key.
		/// </summary>
		private void InitializeComponentPart3()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHandsteuerung));
			tbxMakroParameter.MouseClick += (MouseEventHandler) tbxMakroParameter_MouseClick;
			this.label2.Location = new System.Drawing.Point(64, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 19);
			this.label2.TabIndex = 3;
			this.label2.Text = "[mm]";
			//			
			//btnMakroUebernehmen
			//			
			this.btnMakroUebernehmen.Location = new System.Drawing.Point(6, 97);
			this.btnMakroUebernehmen.Name = "btnMakroUebernehmen";
			this.btnMakroUebernehmen.Size = new System.Drawing.Size(86, 43);
			this.btnMakroUebernehmen.TabIndex = 2;
			this.btnMakroUebernehmen.Text = "Übernehmen und Ausführen";
			this.btnMakroUebernehmen.UseVisualStyleBackColor = true;
            this.btnMakroUebernehmen.Visible = false;
			this.btnMakroUebernehmen.Click += (EventHandler)this.btnMakroUebernehmen_Click;
			//			
			//label1
			//			
			this.label1.Location = new System.Drawing.Point(8, HSFPosHeightDefault);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 44);
			this.label1.TabIndex = 1;
			this.label1.Text = "absolut ab\r\nmomentanem\r\nWNP in Z:";
			//			
			//RBU_SchrittWeite_sehrkurz
			//			
			this.RBU_SchrittWeite_sehrkurz.Appearance = System.Windows.Forms.Appearance.Button;
			this.RBU_SchrittWeite_sehrkurz.Font = new System.Drawing.Font("Arial", 6.75f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RBU_SchrittWeite_sehrkurz.ForeColor = System.Drawing.Color.Red;
			this.RBU_SchrittWeite_sehrkurz.Image = (System.Drawing.Image)resources.GetObject("RBU_SchrittWeite_sehrkurz.Image");
			this.RBU_SchrittWeite_sehrkurz.Location = new System.Drawing.Point(137, 168);
			this.RBU_SchrittWeite_sehrkurz.Name = "RBU_SchrittWeite_sehrkurz";
			this.RBU_SchrittWeite_sehrkurz.Size = new System.Drawing.Size(32, 32);
			this.RBU_SchrittWeite_sehrkurz.TabIndex = 104;
			this.RBU_SchrittWeite_sehrkurz.TabStop = true;
			this.RBU_SchrittWeite_sehrkurz.Text = "0.01";
			this.RBU_SchrittWeite_sehrkurz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.RBU_SchrittWeite_sehrkurz.UseVisualStyleBackColor = true;
			this.RBU_SchrittWeite_sehrkurz.Click += (EventHandler)this.RBU_SchrittWeite_sehrkurz_Click;
			//			
			//btnAUSGABEXMinus
			//			
			this.btnAUSGABEXMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnAUSGABEXMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEXMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEXMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEXMinus.Image");
			this.btnAUSGABEXMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEXMinus.Location = new System.Drawing.Point(39, 75);
			this.btnAUSGABEXMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEXMinus.Name = "btnAUSGABEXMinus";
			this.btnAUSGABEXMinus.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
			this.btnAUSGABEXMinus.TabIndex = 65;
			this.btnAUSGABEXMinus.UseVisualStyleBackColor = false;
			this.btnAUSGABEXMinus.Click += (EventHandler)this.btnAUSGABEXMinus_Click;
			//			
			//btnAUSGABEZPlus
			//			
			this.btnAUSGABEZPlus.BackColor = System.Drawing.Color.Transparent;
			this.btnAUSGABEZPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEZPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEZPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEZPlus.Image");
			this.btnAUSGABEZPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEZPlus.Location = new System.Drawing.Point(109, 26);
			this.btnAUSGABEZPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEZPlus.Name = "btnAUSGABEZPlus";
			this.btnAUSGABEZPlus.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
			this.btnAUSGABEZPlus.TabIndex = 69;
			this.btnAUSGABEZPlus.UseVisualStyleBackColor = false;
			this.btnAUSGABEZPlus.Click += (EventHandler)this.btnAUSGABEZPlus_Click;
			//			
			//btnAUSGABEYPlus
			//			
			this.btnAUSGABEYPlus.BackColor = System.Drawing.Color.Transparent;
			this.btnAUSGABEYPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEYPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEYPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEYPlus.Image");
			this.btnAUSGABEYPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEYPlus.Location = new System.Drawing.Point(136, 37);
			this.btnAUSGABEYPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEYPlus.Name = "btnAUSGABEYPlus";
			this.btnAUSGABEYPlus.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
			this.btnAUSGABEYPlus.TabIndex = 67;
			this.btnAUSGABEYPlus.UseVisualStyleBackColor = false;
			this.btnAUSGABEYPlus.Click += (EventHandler)this.btnAUSGABEYPlus_Click;
			//			
			//btnAUSGABEXPlus
			//			
			this.btnAUSGABEXPlus.BackColor = System.Drawing.Color.Transparent;
			this.btnAUSGABEXPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEXPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEXPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEXPlus.Image");
			this.btnAUSGABEXPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEXPlus.Location = new System.Drawing.Point(165, 84);
			this.btnAUSGABEXPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEXPlus.Name = "btnAUSGABEXPlus";
			this.btnAUSGABEXPlus.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
			this.btnAUSGABEXPlus.TabIndex = 66;
			this.btnAUSGABEXPlus.UseVisualStyleBackColor = false;
			this.btnAUSGABEXPlus.Click += (EventHandler)this.btnAUSGABEXPlus_Click;
			//			
			//btnAntastYPlus
			//			
			this.btnAntastYPlus.BackColor = System.Drawing.Color.Transparent;
			this.btnAntastYPlus.FlatAppearance.BorderSize = 0;
			this.btnAntastYPlus.FlatStyle = FlatStyle.Flat;
			this.btnAntastYPlus.Image = (System.Drawing.Image)resources.GetObject("btnAntastYPlus.Image");
			this.btnAntastYPlus.Location = new System.Drawing.Point(119, 106);
			this.btnAntastYPlus.Name = "btnAntastYPlus";
			this.btnAntastYPlus.Size = new System.Drawing.Size(25, 25);
			this.btnAntastYPlus.TabIndex = 101;
			this.btnAntastYPlus.UseVisualStyleBackColor = false;
            this.btnAntastYPlus.Visible = false;
			this.btnAntastYPlus.Click += (EventHandler)this.btnAntastYPlus_Click;
			//			
			//btnAntastXPlus
			//			
			this.btnAntastXPlus.BackColor = System.Drawing.Color.Transparent;
			this.btnAntastXPlus.FlatAppearance.BorderSize = 0;
			this.btnAntastXPlus.FlatStyle = FlatStyle.Flat;
			this.btnAntastXPlus.Image = (System.Drawing.Image)resources.GetObject("btnAntastXPlus.Image");
			this.btnAntastXPlus.Location = new System.Drawing.Point(132, 132);
			this.btnAntastXPlus.Name = "btnAntastXPlus";
			this.btnAntastXPlus.Size = new System.Drawing.Size(25, 25);
			this.btnAntastXPlus.TabIndex = 99;
			this.btnAntastXPlus.UseVisualStyleBackColor = false;
            this.btnAntastXPlus.Visible = false;
			this.btnAntastXPlus.Click += (EventHandler)this.btnAntastXPlus_Click;
			//			
			//btnAntastYMinus
			//			
			this.btnAntastYMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnAntastYMinus.FlatAppearance.BorderSize = 0;
			this.btnAntastYMinus.FlatStyle = FlatStyle.Flat;
			this.btnAntastYMinus.Image = (System.Drawing.Image)resources.GetObject("btnAntastYMinus.Image");
			this.btnAntastYMinus.Location = new System.Drawing.Point(52, 136);
			this.btnAntastYMinus.Name = "btnAntastYMinus";
			this.btnAntastYMinus.Size = new System.Drawing.Size(25, 25);
			this.btnAntastYMinus.TabIndex = 100;
			this.btnAntastYMinus.UseVisualStyleBackColor = false;
            this.btnAntastYMinus.Visible = false;
			this.btnAntastYMinus.Click += (EventHandler)this.btnAntastYMinus_Click;
			//			
			//btnAntastXMinus
			//			
			this.btnAntastXMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnAntastXMinus.FlatAppearance.BorderSize = 0;
			this.btnAntastXMinus.FlatStyle = FlatStyle.Flat;
			this.btnAntastXMinus.Image = (System.Drawing.Image)resources.GetObject("btnAntastXMinus.Image");
			this.btnAntastXMinus.Location = new System.Drawing.Point(21, 125);
			this.btnAntastXMinus.Name = "btnAntastXMinus";
			this.btnAntastXMinus.Size = new System.Drawing.Size(25, 25);
			this.btnAntastXMinus.TabIndex = 98;
			this.btnAntastXMinus.UseVisualStyleBackColor = false;
            this.btnAntastXMinus.Visible = false;
			this.btnAntastXMinus.Click += (EventHandler)this.btnAntastXMinus_Click;
			//			
			//btnAntastZMinus
			//			
			this.btnAntastZMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnAntastZMinus.FlatAppearance.BorderSize = 0;
			this.btnAntastZMinus.FlatStyle = FlatStyle.Flat;
			this.btnAntastZMinus.Image = (System.Drawing.Image)resources.GetObject("btnAntastZMinus.Image");
			this.btnAntastZMinus.Location = new System.Drawing.Point(73, 117);
			this.btnAntastZMinus.Name = "btnAntastZMinus";
			this.btnAntastZMinus.Size = new System.Drawing.Size(25, 25);
			this.btnAntastZMinus.TabIndex = 102;
			this.btnAntastZMinus.UseVisualStyleBackColor = false;
            this.btnAntastZMinus.Visible = false;
			this.btnAntastZMinus.Click += (EventHandler)this.btnAntastZMinus_Click;
			//			
			//RBU_SchrittWeite_stetig
			//			
			this.RBU_SchrittWeite_stetig.Appearance = System.Windows.Forms.Appearance.Button;
			this.RBU_SchrittWeite_stetig.Image = (System.Drawing.Image)resources.GetObject("RBU_SchrittWeite_stetig.Image");
			this.RBU_SchrittWeite_stetig.Location = new System.Drawing.Point(269, 168);
			this.RBU_SchrittWeite_stetig.Name = "RBU_SchrittWeite_stetig";
			this.RBU_SchrittWeite_stetig.Size = new System.Drawing.Size(32, 32);
			this.RBU_SchrittWeite_stetig.TabIndex = 97;
			this.RBU_SchrittWeite_stetig.TabStop = true;
			this.RBU_SchrittWeite_stetig.UseVisualStyleBackColor = true;
			this.RBU_SchrittWeite_stetig.Click += (EventHandler)this.RBU_SchrittWeite_stetig_Click;
			//			
			//RBU_SchrittWeite_lang
			//			
			this.RBU_SchrittWeite_lang.Appearance = System.Windows.Forms.Appearance.Button;
			this.RBU_SchrittWeite_lang.Font = new System.Drawing.Font("Arial", 6.75f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RBU_SchrittWeite_lang.ForeColor = System.Drawing.Color.Red;
			this.RBU_SchrittWeite_lang.Image = (System.Drawing.Image)resources.GetObject("RBU_SchrittWeite_lang.Image");
			this.RBU_SchrittWeite_lang.Location = new System.Drawing.Point(236, 168);
			this.RBU_SchrittWeite_lang.Name = "RBU_SchrittWeite_lang";
			this.RBU_SchrittWeite_lang.Size = new System.Drawing.Size(32, 32);
			this.RBU_SchrittWeite_lang.TabIndex = 96;
			this.RBU_SchrittWeite_lang.TabStop = true;
			this.RBU_SchrittWeite_lang.Text = "10.0";
			this.RBU_SchrittWeite_lang.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.RBU_SchrittWeite_lang.UseVisualStyleBackColor = true;
			this.RBU_SchrittWeite_lang.Click += (EventHandler)this.RBU_SchrittWeite_lang_Click;
			//			
			//RBU_SchrittWeite_mittel
			//			
			this.RBU_SchrittWeite_mittel.Appearance = System.Windows.Forms.Appearance.Button;
			this.RBU_SchrittWeite_mittel.Font = new System.Drawing.Font("Arial", 6.75f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RBU_SchrittWeite_mittel.ForeColor = System.Drawing.Color.Red;
			this.RBU_SchrittWeite_mittel.Image = (System.Drawing.Image)resources.GetObject("RBU_SchrittWeite_mittel.Image");
			this.RBU_SchrittWeite_mittel.Location = new System.Drawing.Point(203, 168);
			this.RBU_SchrittWeite_mittel.Name = "RBU_SchrittWeite_mittel";
			this.RBU_SchrittWeite_mittel.Size = new System.Drawing.Size(32, 32);
			this.RBU_SchrittWeite_mittel.TabIndex = 95;
			this.RBU_SchrittWeite_mittel.TabStop = true;
			this.RBU_SchrittWeite_mittel.Text = "1.00";
			this.RBU_SchrittWeite_mittel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.RBU_SchrittWeite_mittel.UseVisualStyleBackColor = true;
			this.RBU_SchrittWeite_mittel.Click += (EventHandler)this.RBU_SchrittWeite_mittel_Click;
			//			
			//RBU_SchrittWeite_kurz
			//			
			this.RBU_SchrittWeite_kurz.Appearance = System.Windows.Forms.Appearance.Button;
			this.RBU_SchrittWeite_kurz.Font = new System.Drawing.Font("Arial", 6.75f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RBU_SchrittWeite_kurz.ForeColor = System.Drawing.Color.Red;
			this.RBU_SchrittWeite_kurz.Image = (System.Drawing.Image)resources.GetObject("RBU_SchrittWeite_kurz.Image");
			this.RBU_SchrittWeite_kurz.Location = new System.Drawing.Point(170, 168);
			this.RBU_SchrittWeite_kurz.Name = "RBU_SchrittWeite_kurz";
			this.RBU_SchrittWeite_kurz.Size = new System.Drawing.Size(32, 32);
			this.RBU_SchrittWeite_kurz.TabIndex = 94;
			this.RBU_SchrittWeite_kurz.TabStop = true;
			this.RBU_SchrittWeite_kurz.Text = "0.10";
			this.RBU_SchrittWeite_kurz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.RBU_SchrittWeite_kurz.UseVisualStyleBackColor = true;
			this.RBU_SchrittWeite_kurz.Click += (EventHandler)this.RBU_SchrittWeite_kurz_Click;
			//			
			//lblRueckzugUnit
			//			
			this.lblRueckzugUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRueckzugUnit.Location = new System.Drawing.Point(237, 206);
			this.lblRueckzugUnit.Name = "lblRueckzugUnit";
			this.lblRueckzugUnit.Size = new System.Drawing.Size(30, 15);
			this.lblRueckzugUnit.TabIndex = 88;
			this.lblRueckzugUnit.Text = "[mm]";
			this.lblRueckzugUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//lblRueckzug
			//			
			this.lblRueckzug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRueckzug.Location = new System.Drawing.Point(131, 206);
			this.lblRueckzug.Name = "lblRueckzug";
			this.lblRueckzug.Size = new System.Drawing.Size(69, 15);
			this.lblRueckzug.TabIndex = 87;
			this.lblRueckzug.Text = "Rückzugsh.";
			this.lblRueckzug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//			
			//lblAntastUnit
			//			
			this.lblAntastUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAntastUnit.Location = new System.Drawing.Point(106, 206);
			this.lblAntastUnit.Name = "lblAntastUnit";
			this.lblAntastUnit.Size = new System.Drawing.Size(30, 15);
			this.lblAntastUnit.TabIndex = 86;
			this.lblAntastUnit.Text = "[mm]";
			this.lblAntastUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAntastUnit.Visible = false;
			//			
			//lblAntast
			//			
			this.lblAntast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAntast.Location = new System.Drawing.Point(2, 206);
			this.lblAntast.Name = "lblAntast";
			this.lblAntast.Size = new System.Drawing.Size(70, 18);
			this.lblAntast.TabIndex = 85;
			this.lblAntast.Text = "Antastdurch.";
			this.lblAntast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAntast.Visible = false;
			//			
			//TBO_Rueckzug
			//			
			this.TBO_Rueckzug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TBO_Rueckzug.Location = new System.Drawing.Point(201, 204);
			this.TBO_Rueckzug.Name = "TBO_Rueckzug";
			this.TBO_Rueckzug.Size = new System.Drawing.Size(35, HSFPosHeightDefault);
			this.TBO_Rueckzug.TabIndex = 84;
			this.TBO_Rueckzug.Text = "0.00";
			this.TBO_Rueckzug.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//			
			//TBO_AntastDurchmesser
			//			
			this.TBO_AntastDurchmesser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TBO_AntastDurchmesser.Location = new System.Drawing.Point(71, 204);
			this.TBO_AntastDurchmesser.Name = "TBO_AntastDurchmesser";
			this.TBO_AntastDurchmesser.Size = new System.Drawing.Size(35, HSFPosHeightDefault);
			this.TBO_AntastDurchmesser.TabIndex = 83;
			this.TBO_AntastDurchmesser.Text = "0.00";
			this.TBO_AntastDurchmesser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TBO_AntastDurchmesser.Visible = false;
			this.TBO_AntastDurchmesser.TextChanged += (EventHandler)this.TBO_AntastDurchmesser_TextChanged;
			this.TBO_AntastDurchmesser.KeyDown += (System.Windows.Forms.KeyEventHandler)this.TBO_AntastDurchmesser_KeyDown;
			this.TBO_AntastDurchmesser.Leave += (EventHandler)this.TBO_AntastDurchmesser_Leave;
			this.TBO_AntastDurchmesser.MouseClick += (MouseEventHandler)this.TBO_AntastDurchmesser_MouseClick;
			//			
			//btnAUSGABEStop
			//			
			this.btnAUSGABEStop.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEStop.Image");
			this.btnAUSGABEStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEStop.Location = new System.Drawing.Point(71, 168);
			this.btnAUSGABEStop.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEStop.Name = "btnAUSGABEStop";
			this.btnAUSGABEStop.Size = new System.Drawing.Size(62, 32);
			this.btnAUSGABEStop.TabIndex = 73;
			this.btnAUSGABEStop.UseVisualStyleBackColor = true;
			this.btnAUSGABEStop.Click += (EventHandler)this.btnAUSGABEStop_Click;
			//			
			//btnAUSGABERueckZug
			//			
			this.btnAUSGABERueckZug.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABERueckZug.Image");
			this.btnAUSGABERueckZug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABERueckZug.Location = new System.Drawing.Point(39, 168);
			this.btnAUSGABERueckZug.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABERueckZug.Name = "btnAUSGABERueckZug";
			this.btnAUSGABERueckZug.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABERueckZug.TabIndex = 72;
			this.btnAUSGABERueckZug.UseVisualStyleBackColor = true;
			this.btnAUSGABERueckZug.Click += (EventHandler)this.btnAUSGABERueckZug_Click;
			//			
			//btnAUSGABEAntastWahl
			//			
			this.btnAUSGABEAntastWahl.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEAntastWahl.Image");
			this.btnAUSGABEAntastWahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEAntastWahl.Location = new System.Drawing.Point(7, 168);
			this.btnAUSGABEAntastWahl.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEAntastWahl.Name = "btnAUSGABEAntastWahl";
			this.btnAUSGABEAntastWahl.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABEAntastWahl.TabIndex = 71;
			this.btnAUSGABEAntastWahl.UseVisualStyleBackColor = true;
			this.btnAUSGABEAntastWahl.Click += (EventHandler)this.btnAUSGABEAntastWahl_Click;
			//			
			//btnAUSGABEZMinus
			//			
			this.btnAUSGABEZMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnAUSGABEZMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEZMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEZMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEZMinus.Image");
			this.btnAUSGABEZMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEZMinus.Location = new System.Drawing.Point(106, 129);
			this.btnAUSGABEZMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEZMinus.Name = "btnAUSGABEZMinus";
			this.btnAUSGABEZMinus.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
			this.btnAUSGABEZMinus.TabIndex = 70;
			this.btnAUSGABEZMinus.UseVisualStyleBackColor = false;
			this.btnAUSGABEZMinus.Click += (EventHandler)this.btnAUSGABEZMinus_Click;
			//			
			//btnAUSGABEYMinus
			//			
			this.btnAUSGABEYMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnAUSGABEYMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEYMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEYMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEYMinus.Image");
			this.btnAUSGABEYMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEYMinus.Location = new System.Drawing.Point(33, 111);
			this.btnAUSGABEYMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEYMinus.Name = "btnAUSGABEYMinus";
			this.btnAUSGABEYMinus.Size = new System.Drawing.Size(HSFPosHeightDefault, HSFPosHeightDefault);
			this.btnAUSGABEYMinus.TabIndex = 68;
			this.btnAUSGABEYMinus.UseVisualStyleBackColor = false;
			this.btnAUSGABEYMinus.Click += (EventHandler)this.btnAUSGABEYMinus_Click;
			//			
			//pboFraesen
			//			
			this.pboFraesen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pboFraesen.ErrorImage = null;
			this.pboFraesen.Image = (System.Drawing.Image)resources.GetObject("pboFraesen.Image");
			this.pboFraesen.InitialImage = null;
			this.pboFraesen.Location = new System.Drawing.Point(7, 14);
			this.pboFraesen.Name = "pboFraesen";
			this.pboFraesen.Size = new System.Drawing.Size(180, 150);
			this.pboFraesen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pboFraesen.TabIndex = 103;
			this.pboFraesen.TabStop = false;
			//			
			//btnAUSGABEUMinus
			//			
			this.btnAUSGABEUMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEUMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEUMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABEUMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEUMinus.Image");
			this.btnAUSGABEUMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEUMinus.Location = new System.Drawing.Point(227, 122);
			this.btnAUSGABEUMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEUMinus.Name = "btnAUSGABEUMinus";
			this.btnAUSGABEUMinus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABEUMinus.TabIndex = 92;
			this.btnAUSGABEUMinus.Text = "-U";
			this.btnAUSGABEUMinus.UseVisualStyleBackColor = true;
			this.btnAUSGABEUMinus.Visible = false;
			this.btnAUSGABEUMinus.Click += (EventHandler)this.btnAUSGABEUMinus_Click;
			this.btnAUSGABEUMinus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABEUPlus
			//			
			this.btnAUSGABEUPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEUPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEUPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABEUPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEUPlus.Image");
			this.btnAUSGABEUPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEUPlus.Location = new System.Drawing.Point(227, 92);
			this.btnAUSGABEUPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEUPlus.Name = "btnAUSGABEUPlus";
			this.btnAUSGABEUPlus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABEUPlus.TabIndex = 91;
			this.btnAUSGABEUPlus.Text = "+U";
			this.btnAUSGABEUPlus.UseVisualStyleBackColor = true;
			this.btnAUSGABEUPlus.Visible = false;
			this.btnAUSGABEUPlus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABECMinus
			//			
			this.btnAUSGABECMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABECMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABECMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABECMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABECMinus.Image");
			this.btnAUSGABECMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABECMinus.Location = new System.Drawing.Point(191, 122);
			this.btnAUSGABECMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABECMinus.Name = "btnAUSGABECMinus";
			this.btnAUSGABECMinus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABECMinus.TabIndex = 90;
			this.btnAUSGABECMinus.Text = "-C";
			this.btnAUSGABECMinus.UseVisualStyleBackColor = true;
			this.btnAUSGABECMinus.Visible = false;
			this.btnAUSGABECMinus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABECPlus
			//			
			this.btnAUSGABECPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABECPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABECPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABECPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABECPlus.Image");
			this.btnAUSGABECPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABECPlus.Location = new System.Drawing.Point(191, 92);
			this.btnAUSGABECPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABECPlus.Name = "btnAUSGABECPlus";
			this.btnAUSGABECPlus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABECPlus.TabIndex = 89;
			this.btnAUSGABECPlus.Text = "+C";
			this.btnAUSGABECPlus.UseVisualStyleBackColor = true;
			this.btnAUSGABECPlus.Visible = false;
			this.btnAUSGABECPlus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABEBMinus
			//			
			this.btnAUSGABEBMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEBMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEBMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABEBMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEBMinus.Image");
			this.btnAUSGABEBMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEBMinus.Location = new System.Drawing.Point(227, 46);
			this.btnAUSGABEBMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEBMinus.Name = "btnAUSGABEBMinus";
			this.btnAUSGABEBMinus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABEBMinus.TabIndex = 80;
			this.btnAUSGABEBMinus.Text = "-B";
			this.btnAUSGABEBMinus.UseVisualStyleBackColor = true;
			this.btnAUSGABEBMinus.Visible = false;
			this.btnAUSGABEBMinus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABEBPlus
			//			
			this.btnAUSGABEBPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEBPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEBPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABEBPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEBPlus.Image");
			this.btnAUSGABEBPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEBPlus.Location = new System.Drawing.Point(226, 16);
			this.btnAUSGABEBPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEBPlus.Name = "btnAUSGABEBPlus";
			this.btnAUSGABEBPlus.Size = new System.Drawing.Size(32, 32);
            this.btnAUSGABEBPlus.TabIndex = 78;
			this.btnAUSGABEBPlus.Text = "+B";
			this.btnAUSGABEBPlus.UseVisualStyleBackColor = true;
			this.btnAUSGABEBPlus.Visible = false;
			this.btnAUSGABEBPlus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABEAMinus
			//			
			this.btnAUSGABEAMinus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEAMinus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEAMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABEAMinus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEAMinus.Image");
			this.btnAUSGABEAMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEAMinus.Location = new System.Drawing.Point(191, 46);
			this.btnAUSGABEAMinus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEAMinus.Name = "btnAUSGABEAMinus";
			this.btnAUSGABEAMinus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABEAMinus.TabIndex = 79;
			this.btnAUSGABEAMinus.Text = "-A";
			this.btnAUSGABEAMinus.UseVisualStyleBackColor = true;
			this.btnAUSGABEAMinus.Visible = false;
			this.btnAUSGABEAMinus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//btnAUSGABEAPlus
			//			
			this.btnAUSGABEAPlus.FlatAppearance.BorderSize = 0;
			this.btnAUSGABEAPlus.FlatStyle = FlatStyle.Flat;
			this.btnAUSGABEAPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.btnAUSGABEAPlus.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABEAPlus.Image");
			this.btnAUSGABEAPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABEAPlus.Location = new System.Drawing.Point(191, 16);
			this.btnAUSGABEAPlus.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABEAPlus.Name = "btnAUSGABEAPlus";
			this.btnAUSGABEAPlus.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABEAPlus.TabIndex = 77;
			this.btnAUSGABEAPlus.Text = "+A";
			this.btnAUSGABEAPlus.UseVisualStyleBackColor = true;
			this.btnAUSGABEAPlus.Visible = false;
			this.btnAUSGABEAPlus.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//GBO_Meldung
			//			
			this.GBO_Meldung.BackColor = System.Drawing.Color.Red;
			this.GBO_Meldung.Controls.Add(this.LAB_CNC0);
			this.GBO_Meldung.Controls.Add(this.BUT_KosyF8);
			this.GBO_Meldung.Controls.Add(this.BUT_KosyF7);
			this.GBO_Meldung.Controls.Add(this.BUT_KosyF6);
			this.GBO_Meldung.Controls.Add(this.BUT_KosyF5);
			this.GBO_Meldung.Controls.Add(this.LAB_Lauf);
			this.GBO_Meldung.Controls.Add(this.LAB_Einzel);
			this.GBO_Meldung.Controls.Add(this.LAB_CNC2);
			this.GBO_Meldung.Controls.Add(this.LAB_CNC1);
			this.GBO_Meldung.Location = new System.Drawing.Point(5, 3);
			this.GBO_Meldung.Name = "GBO_Meldung";
			this.GBO_Meldung.Size = new System.Drawing.Size(400, 230);
			this.GBO_Meldung.TabIndex = 110;
			this.GBO_Meldung.TabStop = false;
			this.GBO_Meldung.Text = "Meldung";
            this.GBO_Meldung.Visible = false;
			//			
			//LAB_CNC0
			//			
			this.LAB_CNC0.Font = new System.Drawing.Font("Courier New", 14.25f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LAB_CNC0.ForeColor = System.Drawing.Color.Yellow;
			this.LAB_CNC0.Location = new System.Drawing.Point(5, 26);
			this.LAB_CNC0.Name = "LAB_CNC0";
			this.LAB_CNC0.Size = new System.Drawing.Size(390, 47);
			this.LAB_CNC0.TabIndex = 8;
			this.LAB_CNC0.Text = "Haube auf ==> STOP   <--->   Haube zu ==> GO";
			this.LAB_CNC0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LAB_CNC0.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//BUT_KosyF8
			//			
			this.BUT_KosyF8.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.BUT_KosyF8.Location = new System.Drawing.Point(316, 59);
			this.BUT_KosyF8.Name = "BUT_KosyF8";
			this.BUT_KosyF8.Size = new System.Drawing.Size(75, 45);
			this.BUT_KosyF8.TabIndex = 7;
			this.BUT_KosyF8.Text = "F8";
			this.BUT_KosyF8.UseVisualStyleBackColor = false;
            this.BUT_KosyF8.Visible = false;
			//			
			//BUT_KosyF7
			//			
			this.BUT_KosyF7.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.BUT_KosyF7.Location = new System.Drawing.Point(215, 59);
			this.BUT_KosyF7.Name = "BUT_KosyF7";
			this.BUT_KosyF7.Size = new System.Drawing.Size(75, 45);
			this.BUT_KosyF7.TabIndex = 6;
			this.BUT_KosyF7.Text = "F7";
			this.BUT_KosyF7.UseVisualStyleBackColor = false;
            this.BUT_KosyF7.Visible = false;
			//			
			//BUT_KosyF6
			//			
			this.BUT_KosyF6.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.BUT_KosyF6.Location = new System.Drawing.Point(114, 59);
			this.BUT_KosyF6.Name = "BUT_KosyF6";
			this.BUT_KosyF6.Size = new System.Drawing.Size(75, 45);
			this.BUT_KosyF6.TabIndex = 5;
			this.BUT_KosyF6.Text = "F6";
			this.BUT_KosyF6.UseVisualStyleBackColor = false;
            this.BUT_KosyF6.Visible = false;
			//			
			//BUT_KosyF5
			//			
			this.BUT_KosyF5.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.BUT_KosyF5.Location = new System.Drawing.Point(13, 59);
			this.BUT_KosyF5.Name = "BUT_KosyF5";
			this.BUT_KosyF5.Size = new System.Drawing.Size(75, 45);
			this.BUT_KosyF5.TabIndex = 4;
			this.BUT_KosyF5.Text = "F5";
			this.BUT_KosyF5.UseVisualStyleBackColor = false;
            this.BUT_KosyF5.Visible = false;
			//			
			//LAB_Lauf
			//			
			this.LAB_Lauf.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LAB_Lauf.Location = new System.Drawing.Point(223, 28);
			this.LAB_Lauf.Name = "LAB_Lauf";
			this.LAB_Lauf.Size = new System.Drawing.Size(93, 27);
			this.LAB_Lauf.TabIndex = 3;
			this.LAB_Lauf.Text = "Lauf";
            this.LAB_Lauf.Visible = false;
			//			
			//LAB_Einzel
			//			
			this.LAB_Einzel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LAB_Einzel.Location = new System.Drawing.Point(30, 28);
			this.LAB_Einzel.Name = "LAB_Einzel";
			this.LAB_Einzel.Size = new System.Drawing.Size(93, 27);
			this.LAB_Einzel.TabIndex = 2;
			this.LAB_Einzel.Text = "Einzelschritt";
            this.LAB_Einzel.Visible = false;
			//			
			//LAB_CNC2
			//			
			this.LAB_CNC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LAB_CNC2.ForeColor = System.Drawing.Color.Yellow;
			this.LAB_CNC2.Location = new System.Drawing.Point(7, 146);
			this.LAB_CNC2.Name = "LAB_CNC2";
			this.LAB_CNC2.Size = new System.Drawing.Size(386, 59);
			this.LAB_CNC2.TabIndex = 1;
			this.LAB_CNC2.Text = "Programm wird um 14:35 Uhr fortgesetzt";
			this.LAB_CNC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LAB_CNC2.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//LAB_CNC1
			//			
			this.LAB_CNC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LAB_CNC1.ForeColor = System.Drawing.Color.Yellow;
			this.LAB_CNC1.Location = new System.Drawing.Point(5, 99);
			this.LAB_CNC1.Name = "LAB_CNC1";
			this.LAB_CNC1.Size = new System.Drawing.Size(390, 47);
			this.LAB_CNC1.TabIndex = 0;
			this.LAB_CNC1.Text = "CNC-Maschine läuft";
			this.LAB_CNC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LAB_CNC1.MouseClick += (MouseEventHandler)this.frmHandsteuerung_MousePreview;
			//			
			//gbxExtruder
			//			
			this.gbxExtruder.BackColor = System.Drawing.SystemColors.Control;
			this.gbxExtruder.Controls.Add(this.lblFilament);
			this.gbxExtruder.Controls.Add(this.lblHeizungen);
			this.gbxExtruder.Controls.Add(this.btnForward);
			this.gbxExtruder.Controls.Add(this.btnBackward);
			this.gbxExtruder.Controls.Add(this.lblHzZuordnung2);
			this.gbxExtruder.Controls.Add(this.lblHzZuordnung1);
			this.gbxExtruder.Controls.Add(this.lblWarteAufHeizung);
			this.gbxExtruder.Controls.Add(this.lblEinAus);
			this.gbxExtruder.Controls.Add(this.lblHeizung2);
			this.gbxExtruder.Controls.Add(this.label11);
			this.gbxExtruder.Controls.Add(this.tbxIstTemperatur2);
			this.gbxExtruder.Controls.Add(this.cbxWarteAufHeizung1);
			this.gbxExtruder.Controls.Add(this.label13);
			this.gbxExtruder.Controls.Add(this.lblHeizung1);
			this.gbxExtruder.Controls.Add(this.tbxSollTemperatur2);
			this.gbxExtruder.Controls.Add(this.cbxHeizungEinAus2);
			this.gbxExtruder.Controls.Add(this.label5);
			this.gbxExtruder.Controls.Add(this.label6);
			this.gbxExtruder.Controls.Add(this.tbxIstTemperatur1);
			this.gbxExtruder.Controls.Add(this.cbxWarteAufHeizung2);
			this.gbxExtruder.Controls.Add(this.label7);
			this.gbxExtruder.Controls.Add(this.label10);
			this.gbxExtruder.Controls.Add(this.tbxSollTemperatur1);
			this.gbxExtruder.Controls.Add(this.cbxHeizungEinAus1);
			this.gbxExtruder.Location = new System.Drawing.Point(628, 312);
			this.gbxExtruder.Name = "gbxExtruder";
			this.gbxExtruder.Size = new System.Drawing.Size(564, 93);
			this.gbxExtruder.TabIndex = 129;
			this.gbxExtruder.TabStop = false;
			this.gbxExtruder.Text = "Extruder";
			//			
			//lblFilament
			//			
			this.lblFilament.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFilament.ForeColor = System.Drawing.Color.Black;
			this.lblFilament.Location = new System.Drawing.Point(425, 15);
			this.lblFilament.Name = "lblFilament";
			this.lblFilament.Size = new System.Drawing.Size(49, HSFPosHeightDefault);
			this.lblFilament.TabIndex = 38;
			this.lblFilament.Text = "Filament";
			this.lblFilament.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFilament.Visible = false;
			//			
			//lblHeizungen
			//			
			this.lblHeizungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeizungen.ForeColor = System.Drawing.Color.Black;
			this.lblHeizungen.Location = new System.Drawing.Point(5, 15);
			this.lblHeizungen.Name = "lblHeizungen";
			this.lblHeizungen.Size = new System.Drawing.Size(72, HSFPosHeightDefault);
			this.lblHeizungen.TabIndex = 37;
			this.lblHeizungen.Text = "Heizungen";
			this.lblHeizungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//btnForward
			//			
			this.btnForward.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnForward.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnForward.BackgroundImage");
			this.btnForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnForward.Location = new System.Drawing.Point(478, 55);
			this.btnForward.Name = "btnForward";
			this.btnForward.Size = new System.Drawing.Size(70, 26);
			this.btnForward.TabIndex = 36;
			this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Visible = false;
			this.btnForward.Click += (EventHandler)this.btnForward_Click;
			//			
			//btnBackward
			//			
			this.btnBackward.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnBackward.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnBackward.BackgroundImage");
			this.btnBackward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnBackward.Location = new System.Drawing.Point(478, 18);
			this.btnBackward.Name = "btnBackward";
			this.btnBackward.Size = new System.Drawing.Size(70, 26);
			this.btnBackward.TabIndex = 35;
			this.btnBackward.UseVisualStyleBackColor = true;
            this.btnBackward.Visible = false;
			this.btnBackward.Click += (EventHandler)this.btnBackward_Click;
			//			
			//lblHzZuordnung2
			//			
			this.lblHzZuordnung2.Location = new System.Drawing.Point(364, 67);
			this.lblHzZuordnung2.Name = "lblHzZuordnung2";
			this.lblHzZuordnung2.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.lblHzZuordnung2.TabIndex = 34;
			this.lblHzZuordnung2.Text = "label12";
			this.lblHzZuordnung2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//lblHzZuordnung1
			//			
			this.lblHzZuordnung1.Location = new System.Drawing.Point(364, 44);
			this.lblHzZuordnung1.Name = "lblHzZuordnung1";
			this.lblHzZuordnung1.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.lblHzZuordnung1.TabIndex = 33;
			this.lblHzZuordnung1.Text = "label12";
			this.lblHzZuordnung1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//lblWarteAufHeizung
			//			
			this.lblWarteAufHeizung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWarteAufHeizung.ForeColor = System.Drawing.Color.Black;
			this.lblWarteAufHeizung.Location = new System.Drawing.Point(305, 23);
			this.lblWarteAufHeizung.Name = "lblWarteAufHeizung";
			this.lblWarteAufHeizung.Size = new System.Drawing.Size(118, HSFPosHeightDefault);
			this.lblWarteAufHeizung.TabIndex = 32;
			this.lblWarteAufHeizung.Text = "Warte auf Heizung";
			this.lblWarteAufHeizung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//lblEinAus
			//			
			this.lblEinAus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEinAus.ForeColor = System.Drawing.Color.Black;
			this.lblEinAus.Location = new System.Drawing.Point(65, 23);
			this.lblEinAus.Name = "lblEinAus";
			this.lblEinAus.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.lblEinAus.TabIndex = 31;
			this.lblEinAus.Text = "EIN/AUS";
			this.lblEinAus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			
			//lblHeizung2
			//			
			this.lblHeizung2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeizung2.ForeColor = System.Drawing.Color.Black;
			this.lblHeizung2.Location = new System.Drawing.Point(9, 67);
			this.lblHeizung2.Name = "lblHeizung2";
			this.lblHeizung2.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.lblHeizung2.TabIndex = 30;
			this.lblHeizung2.Text = "Heizung 2:";
			this.lblHeizung2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//			
			//label11
			//			
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(283, 71);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(25, 13);
			this.label11.TabIndex = 29;
			this.label11.Text = "[°C]";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			
			//tbxIstTemperatur2
			//			
			this.tbxIstTemperatur2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxIstTemperatur2.Location = new System.Drawing.Point(221, 67);
			this.tbxIstTemperatur2.Name = "tbxIstTemperatur2";
			this.tbxIstTemperatur2.ReadOnly = true;
			this.tbxIstTemperatur2.Size = new System.Drawing.Size(48, HSFPosHeightDefault);
			this.tbxIstTemperatur2.TabIndex = 27;
			this.tbxIstTemperatur2.Text = "0";
			this.tbxIstTemperatur2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbxIstTemperatur2.Click += (EventHandler)this.tbxIstTemperatur2_Click;
			//			
			//cbxWarteAufHeizung1
			//			
			this.cbxWarteAufHeizung1.AutoSize = true;
			this.cbxWarteAufHeizung1.Location = new System.Drawing.Point(319, 47);
			this.cbxWarteAufHeizung1.Name = "cbxWarteAufHeizung1";
			this.cbxWarteAufHeizung1.Size = new System.Drawing.Size(15, 14);
			this.cbxWarteAufHeizung1.TabIndex = 26;
			this.cbxWarteAufHeizung1.UseVisualStyleBackColor = true;
			//			
			//label13
			//			
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(283, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(25, 13);
			this.label13.TabIndex = 25;
			this.label13.Text = "[°C]";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			
			//lblHeizung1
			//			
			this.lblHeizung1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeizung1.ForeColor = System.Drawing.Color.Black;
			this.lblHeizung1.Location = new System.Drawing.Point(9, 44);
			this.lblHeizung1.Name = "lblHeizung1";
			this.lblHeizung1.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.lblHeizung1.TabIndex = 24;
			this.lblHeizung1.Text = "Heizung 1:";
			this.lblHeizung1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//			
			//tbxSollTemperatur2
			//			
			this.tbxSollTemperatur2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxSollTemperatur2.Location = new System.Drawing.Point(133, 67);
			this.tbxSollTemperatur2.Name = "tbxSollTemperatur2";
			this.tbxSollTemperatur2.Size = new System.Drawing.Size(48, HSFPosHeightDefault);
			this.tbxSollTemperatur2.TabIndex = 23;
			this.tbxSollTemperatur2.Text = "0";
			this.tbxSollTemperatur2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbxSollTemperatur2.KeyDown += (System.Windows.Forms.KeyEventHandler)this.tbxSollTemperatur2_KeyDown;
			this.tbxSollTemperatur2.MouseClick += (MouseEventHandler)this.tbxSollTemperatur2_MouseClick;
			//			
			//cbxHeizungEinAus2
			//			
			this.cbxHeizungEinAus2.AutoSize = true;
			this.cbxHeizungEinAus2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.cbxHeizungEinAus2.ForeColor = System.Drawing.Color.Black;
			this.cbxHeizungEinAus2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cbxHeizungEinAus2.Location = new System.Drawing.Point(96, 70);
			this.cbxHeizungEinAus2.Name = "cbxHeizungEinAus2";
			this.cbxHeizungEinAus2.Size = new System.Drawing.Size(15, 14);
			this.cbxHeizungEinAus2.TabIndex = 22;
			this.cbxHeizungEinAus2.UseVisualStyleBackColor = true;
			this.cbxHeizungEinAus2.CheckedChanged += (EventHandler)this.cbxHeizungEinAus2_CheckedChanged;
			//			
			//label5
			//			
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(187, 71);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(25, 13);
			this.label5.TabIndex = 21;
			this.label5.Text = "[°C]";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			
			//label6
			//			
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(220, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.label6.TabIndex = HSFPosHeightDefault;
			this.label6.Text = "IST-Temp.";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//tbxIstTemperatur1
			//			
			this.tbxIstTemperatur1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxIstTemperatur1.Location = new System.Drawing.Point(221, 44);
			this.tbxIstTemperatur1.Name = "tbxIstTemperatur1";
			this.tbxIstTemperatur1.ReadOnly = true;
			this.tbxIstTemperatur1.Size = new System.Drawing.Size(48, HSFPosHeightDefault);
			this.tbxIstTemperatur1.TabIndex = 19;
			this.tbxIstTemperatur1.Text = "0";
			this.tbxIstTemperatur1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbxIstTemperatur1.Click += (EventHandler)this.tbxIstTemperatur1_Click;
			//			
			//cbxWarteAufHeizung2
			//			
			this.cbxWarteAufHeizung2.AutoSize = true;
			this.cbxWarteAufHeizung2.Location = new System.Drawing.Point(319, 70);
			this.cbxWarteAufHeizung2.Name = "cbxWarteAufHeizung2";
			this.cbxWarteAufHeizung2.Size = new System.Drawing.Size(15, 14);
			this.cbxWarteAufHeizung2.TabIndex = 18;
			this.cbxWarteAufHeizung2.UseVisualStyleBackColor = true;
			//			
			//label7
			//			
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(187, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 13);
			this.label7.TabIndex = SPI_SETSCREENSAVEACTIVE;
			this.label7.Text = "[°C]";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			
			//label10
			//			
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(133, 23);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(68, HSFPosHeightDefault);
			this.label10.TabIndex = 16;
			this.label10.Text = "SOLL-Temp.";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//			
			//tbxSollTemperatur1
			//			
			this.tbxSollTemperatur1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxSollTemperatur1.Location = new System.Drawing.Point(133, 44);
			this.tbxSollTemperatur1.Name = "tbxSollTemperatur1";
			this.tbxSollTemperatur1.Size = new System.Drawing.Size(48, HSFPosHeightDefault);
			this.tbxSollTemperatur1.TabIndex = 15;
			this.tbxSollTemperatur1.Text = "0";
			this.tbxSollTemperatur1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbxSollTemperatur1.KeyDown += (System.Windows.Forms.KeyEventHandler)this.tbxSollTemperatur1_KeyDown;
			this.tbxSollTemperatur1.MouseClick += (MouseEventHandler)this.tbxSollTemperatur1_MouseClick;
			//			
			//cbxHeizungEinAus1
			//			
			this.cbxHeizungEinAus1.AutoSize = true;
			this.cbxHeizungEinAus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.cbxHeizungEinAus1.ForeColor = System.Drawing.Color.Black;
			this.cbxHeizungEinAus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cbxHeizungEinAus1.Location = new System.Drawing.Point(96, 47);
			this.cbxHeizungEinAus1.Name = "cbxHeizungEinAus1";
			this.cbxHeizungEinAus1.Size = new System.Drawing.Size(15, 14);
			this.cbxHeizungEinAus1.TabIndex = 14;
			this.cbxHeizungEinAus1.UseVisualStyleBackColor = true;
			this.cbxHeizungEinAus1.CheckedChanged += (EventHandler)this.cbxHeizungEinAus1_CheckedChanged;
			//			
			//lblVorschubMmin
			//			
			this.lblVorschubMmin.Font = new System.Drawing.Font("Arial", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVorschubMmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVorschubMmin.Location = new System.Drawing.Point(887, 314);
			this.lblVorschubMmin.Name = "lblVorschubMmin";
			this.lblVorschubMmin.Size = new System.Drawing.Size(35, 16);
			this.lblVorschubMmin.TabIndex = 127;
			this.lblVorschubMmin.Text = "m/min";
			this.lblVorschubMmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVorschubMmin.Visible = false;
			//			
			//lblVorschubAktivmmin
			//			
			this.lblVorschubAktivmmin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVorschubAktivmmin.Font = new System.Drawing.Font("Arial", 8.25f, (System.Drawing.FontStyle)FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVorschubAktivmmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVorschubAktivmmin.Location = new System.Drawing.Point(853, 297);
			this.lblVorschubAktivmmin.Name = "lblVorschubAktivmmin";
			this.lblVorschubAktivmmin.Size = new System.Drawing.Size(44, 16);
			this.lblVorschubAktivmmin.TabIndex = 116;
			this.lblVorschubAktivmmin.Text = "5.00";
			this.lblVorschubAktivmmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVorschubAktivmmin.Visible = false;
			//			
			//label8
			//			
			this.label8.Font = new System.Drawing.Font("Arial", 8.25f, (System.Drawing.FontStyle)FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(865, 270);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(18, 16);
			this.label8.TabIndex = 122;
			this.label8.Text = "V:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Visible = false;
			//			
			//btnAUSGABE3
			//			
			this.btnAUSGABE3.Image = (System.Drawing.Image)resources.GetObject("btnAUSGABE3.Image");
			this.btnAUSGABE3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAUSGABE3.Location = new System.Drawing.Point(890, 261);
			this.btnAUSGABE3.Margin = new System.Windows.Forms.Padding(4);
			this.btnAUSGABE3.Name = "btnAUSGABE3";
			this.btnAUSGABE3.Size = new System.Drawing.Size(32, 32);
			this.btnAUSGABE3.TabIndex = 66;
			this.btnAUSGABE3.UseVisualStyleBackColor = true;
            this.btnAUSGABE3.Visible = false;
			//			
			//lblDINmuster
			//			
			this.lblDINmuster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDINmuster.Location = new System.Drawing.Point(777, 300);
			this.lblDINmuster.Name = "lblDINmuster";
			this.lblDINmuster.Size = new System.Drawing.Size(67, HSFPosHeightDefault);
			this.lblDINmuster.TabIndex = 38;
			this.lblDINmuster.Text = "DINmuster";
			this.lblDINmuster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDINmuster.Visible = false;
			//			
			//btnDINmuster
			//			
			this.btnDINmuster.Location = new System.Drawing.Point(683, 303);
			this.btnDINmuster.Name = "btnDINmuster";
			this.btnDINmuster.Size = new System.Drawing.Size(75, 21);
			this.btnDINmuster.TabIndex = 37;
			this.btnDINmuster.Text = "DINmuster";
			this.btnDINmuster.UseVisualStyleBackColor = true;
            this.btnDINmuster.Visible = false;
			this.btnDINmuster.Click += (EventHandler)this.btnDINmuster_Click;
			//			
			//lblAktuelleZeile
			//			
			this.lblAktuelleZeile.Font = new System.Drawing.Font("Arial", 8.25f, (System.Drawing.FontStyle)FontStyle.Bold);
			this.lblAktuelleZeile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblAktuelleZeile.Location = new System.Drawing.Point(613, 301);
			this.lblAktuelleZeile.Name = "lblAktuelleZeile";
			this.lblAktuelleZeile.Size = new System.Drawing.Size(64, HSFPosHeightDefault);
			this.lblAktuelleZeile.TabIndex = 30;
			this.lblAktuelleZeile.Text = "Akt. Zeile:";
			this.lblAktuelleZeile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAktuelleZeile.Visible = false;
			//			
			//prbProgramm
			//			
			this.prbProgramm.Location = new System.Drawing.Point(613, 275);
			this.prbProgramm.Name = "prbProgramm";
			this.prbProgramm.Size = new System.Drawing.Size(208, 18);
			this.prbProgramm.TabIndex = 2;
            this.prbProgramm.Visible = false;
			//			
			//tmrUpdateKoordinaten
			//			
			this.tmrUpdateKoordinaten.Tick += (EventHandler)this.tmrUpdateKoordinaten_Tick;
			//			
			//tmrKosyTimer
			//			
			this.tmrKosyTimer.Tick += (EventHandler)this.tmrKosyTimer_Tick;
			//			
			//tmrOpTimer
			//			
			this.tmrOpTimer.Interval = 1000;
			this.tmrOpTimer.Tick += (EventHandler)this.tmrOpTimer_Tick;
			//			
			//gbxAUSGABEHandbedDrehen
			//			
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.RBU_SchrittWeite_sehrkurz_Drehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.RBU_SchrittWeite_stetig_Drehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.RBU_SchrittWeite_lang_Drehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.RBU_SchrittWeite_mittel_Drehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.RBU_SchrittWeite_kurz_Drehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.btnAUSGABEStopDrehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.btnAUSGABEZMinusDrehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.btnAUSGABEZPlusDrehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.btnAUSGABEXPlusDrehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.btnAUSGABEXMinusDrehen);
			this.gbxAUSGABEHandbedDrehen.Controls.Add(this.gboDrehen);
			this.gbxAUSGABEHandbedDrehen.Location = new System.Drawing.Point(613, 29);
			this.gbxAUSGABEHandbedDrehen.Name = "gbxAUSGABEHandbedDrehen";
			this.gbxAUSGABEHandbedDrehen.Size = new System.Drawing.Size(270, 230);
			this.gbxAUSGABEHandbedDrehen.TabIndex = 104;
			this.gbxAUSGABEHandbedDrehen.TabStop = false;
			this.gbxAUSGABEHandbedDrehen.Text = "Handbedienung";
			//			
			//RBU_SchrittWeite_sehrkurz_Drehen
			//			
			this.RBU_SchrittWeite_sehrkurz_Drehen.Appearance = System.Windows.Forms.Appearance.Button;
			this.RBU_SchrittWeite_sehrkurz_Drehen.Font = new System.Drawing.Font("Arial", 6.75f, (System.Drawing.FontStyle)FontStyle.Bold);
			this.RBU_SchrittWeite_sehrkurz_Drehen.ForeColor = System.Drawing.Color.Red;
		}
	}

}
