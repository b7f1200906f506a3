/*
 * Lays out several wizard tab pages and wires their sliders, text boxes and buttons to handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmAssistentRalraTia : Form
    {
        /// <summary>
        /// Every control here must already be constructed before this runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssistentRalraTia));
            pictureBox31.Size = new System.Drawing.Size(375, 225);
            pictureBox31.TabIndex = 1;
            pictureBox31.TabStop = false;
     
            this.panel22.BackColor = System.Drawing.SystemColors.Control;
            this.panel22.Controls.Add(this.groupBox54);
            this.panel22.Controls.Add(this.groupBox55);
            this.panel22.Location = new System.Drawing.Point(409, 32);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(395, 580);
            this.panel22.TabIndex = 32;
            this.groupBox54.Controls.Add(this.button46);
            this.groupBox54.Controls.Add(this.label13);
            this.groupBox54.Controls.Add(this.textBox5);
            this.groupBox54.Controls.Add(this.label14);
            this.groupBox54.Controls.Add(this.progressBar4);
            this.groupBox54.Controls.Add(this.label15);
            this.groupBox54.Controls.Add(this.button47);
            this.groupBox54.Controls.Add(this.button48);
            this.groupBox54.Controls.Add(this.comboBox5);
            this.groupBox54.Location = new System.Drawing.Point(3, 286);
            this.groupBox54.Name = "groupBox54";
            this.groupBox54.Size = new System.Drawing.Size(383, 291);
            this.groupBox54.TabIndex = 23;
            this.groupBox54.TabStop = false;
            this.groupBox54.Text = "automatisch";
            this.button46.Location = new System.Drawing.Point(286, 138);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(91, 36);
            this.button46.TabIndex = 33;
            this.button46.Text = "Scan zurücksetzen";
            this.button46.UseVisualStyleBackColor = true;
            this.label13.Location = new System.Drawing.Point(186, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(144, 20);
            this.label13.TabIndex = 9;
            this.label13.Text = "Geschwindigkeit Drehteller:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.textBox5.Location = new System.Drawing.Point(336, 38);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(41, 20);
            this.textBox5.TabIndex = 8;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(9, 184);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(368, 28);
            this.label14.TabIndex = 7;
            this.label14.Text = "Bild: X von : Y";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressBar4.Location = new System.Drawing.Point(9, 215);
            this.progressBar4.Name = "progressBar4";
            this.progressBar4.Size = new System.Drawing.Size(368, 22);
            this.progressBar4.TabIndex = 6;
            this.label15.Location = new System.Drawing.Point(10, 37);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 16);
            this.label15.TabIndex = 4;
            this.label15.Text = "Anzahl Bilder:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button47.Location = new System.Drawing.Point(63, 138);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(51, 36);
            this.button47.TabIndex = 3;
            this.button47.Text = "Stopp";
            this.button47.UseVisualStyleBackColor = true;
            this.button48.Location = new System.Drawing.Point(6, 138);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(51, 36);
            this.button48.TabIndex = 2;
            this.button48.Text = "Start";
            this.button48.UseVisualStyleBackColor = true;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(87, 37);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(73, 21);
            this.comboBox5.TabIndex = 1;
            // 
            // groupBox55
            // 
            this.groupBox55.Controls.Add(this.button49);
            this.groupBox55.Controls.Add(this.pictureBox32);
            this.groupBox55.Location = new System.Drawing.Point(1, 3);
            this.groupBox55.Name = "groupBox55";
            this.groupBox55.Size = new System.Drawing.Size(389, 277);
            this.groupBox55.TabIndex = 22;
            this.groupBox55.TabStop = false;
            this.groupBox55.Text = "Snapshot";
            this.button49.Location = new System.Drawing.Point(15, 244);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(108, 27);
            this.button49.TabIndex = 2;
            this.button49.Text = "SnapShot";
            this.button49.UseVisualStyleBackColor = true;
            this.pictureBox32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox32.InitialImage = ((System.Drawing.Image)(ResNccad.Properties.Resources.CD_Label_BackGround));
            this.pictureBox32.Location = new System.Drawing.Point(10, 15);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(375, 225);
            this.pictureBox32.TabIndex = 1;
            this.pictureBox32.TabStop = false;

            this.tabPage13.Controls.Add(this.panel23);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(812, 644);
            this.tabPage13.TabIndex = 16;
            this.tabPage13.Text = "tabPage1";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.groupBox56);
            this.panel23.Location = new System.Drawing.Point(66, 49);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(514, 539);
            this.panel23.TabIndex = 0;
            // 
            // groupBox56
            // 
            this.groupBox56.Controls.Add(this.trackBar6);
            this.groupBox56.Controls.Add(this.trackBar7);
            this.groupBox56.Controls.Add(this.trackBar8);
            this.groupBox56.Controls.Add(this.trackBar9);
            this.groupBox56.Controls.Add(this.pictureBox33);
            this.groupBox56.Location = new System.Drawing.Point(13, 66);
            this.groupBox56.Name = "groupBox56";
            this.groupBox56.Size = new System.Drawing.Size(325, 218);
            this.groupBox56.TabIndex = 1;
            this.groupBox56.TabStop = false;
            this.groupBox56.Text = "INPUT";
            // 
            // trackBar6
            // 
            this.trackBar6.AutoSize = false;
            this.trackBar6.Location = new System.Drawing.Point(6, 50);
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trackBar6.RightToLeftLayout = true;
            this.trackBar6.Size = new System.Drawing.Size(25, 112);
            this.trackBar6.TabIndex = 5;
            this.trackBar6.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // trackBar7
            // 
            this.trackBar7.AutoSize = false;
            this.trackBar7.Location = new System.Drawing.Point(37, 19);
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Size = new System.Drawing.Size(240, 25);
            this.trackBar7.TabIndex = 4;
            this.trackBar7.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // trackBar8
            // 
            this.trackBar8.AutoSize = false;
            this.trackBar8.Location = new System.Drawing.Point(283, 19);
            this.trackBar8.Name = "trackBar8";
            this.trackBar8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trackBar8.RightToLeftLayout = true;
            this.trackBar8.Size = new System.Drawing.Size(25, 183);
            this.trackBar8.TabIndex = 2;
            this.trackBar8.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // trackBar9
            // 
            this.trackBar9.AutoSize = false;
            this.trackBar9.Location = new System.Drawing.Point(6, 177);
            this.trackBar9.Name = "trackBar9";
            this.trackBar9.Size = new System.Drawing.Size(225, 25);
            this.trackBar9.TabIndex = 1;
            this.trackBar9.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // pictureBox33
            // 
            this.pictureBox33.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox33.Location = new System.Drawing.Point(37, 50);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(240, 112);
            this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox33.TabIndex = 0;
            this.pictureBox33.TabStop = false;
     
    
            this.tbp3_07.Controls.Add(this.pnlBF3_07_ScanAuswertung);
            this.tbp3_07.Location = new System.Drawing.Point(4, 22);
            this.tbp3_07.Name = "tbp3_07";
            this.tbp3_07.Padding = new System.Windows.Forms.Padding(3);
            this.tbp3_07.Size = new System.Drawing.Size(812, 644);
            this.tbp3_07.TabIndex = 18;
            this.tbp3_07.Text = "tbp3_07";
            this.tbp3_07.UseVisualStyleBackColor = true;
            //  
            // pnlBF3_07_ScanAuswertung
            //   
            this.pnlBF3_07_ScanAuswertung.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBF3_07_ScanAuswertung.Controls.Add(this.gbxBE3_03_AngepasstesBild);
            this.pnlBF3_07_ScanAuswertung.Controls.Add(this.gbxBF3_07_Auswertung);
            this.pnlBF3_07_ScanAuswertung.Controls.Add(this.gbxBF3_07_AktuellesBild);
            this.pnlBF3_07_ScanAuswertung.Location = new System.Drawing.Point(3, 3);
            this.pnlBF3_07_ScanAuswertung.Name = "pnlBF3_07_ScanAuswertung";
            this.pnlBF3_07_ScanAuswertung.Size = new System.Drawing.Size(790, 600);
            this.pnlBF3_07_ScanAuswertung.TabIndex = 31;
            //  
            // gbxBE3_03_AngepasstesBild
            //  
            this.gbxBE3_03_AngepasstesBild.Controls.Add(this.trb3_07_Links);
            this.gbxBE3_03_AngepasstesBild.Controls.Add(this.trb3_07_Oben);
            this.gbxBE3_03_AngepasstesBild.Controls.Add(this.trb3_07_Rechts);
            this.gbxBE3_03_AngepasstesBild.Controls.Add(this.trb3_07_Unten);
            this.gbxBE3_03_AngepasstesBild.Controls.Add(this.pbxBE3_07_AngepasstesBild);
            this.gbxBE3_03_AngepasstesBild.Location = new System.Drawing.Point(398, 3);
            this.gbxBE3_03_AngepasstesBild.Name = "gbxBE3_03_AngepasstesBild";
            this.gbxBE3_03_AngepasstesBild.Size = new System.Drawing.Size(389, 290);
            this.gbxBE3_03_AngepasstesBild.TabIndex = 26;
            this.gbxBE3_03_AngepasstesBild.TabStop = false;
            this.gbxBE3_03_AngepasstesBild.Text = "INPUT"; // INPUT Bild 
            //   
            // trb3_07_Links
            //   
            this.trb3_07_Links.AutoSize = false;
            this.trb3_07_Links.BackColor = System.Drawing.SystemColors.Control;
            this.trb3_07_Links.Location = new System.Drawing.Point(4, 36);
            this.trb3_07_Links.Name = "trb3_07_Links";
            this.trb3_07_Links.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trb3_07_Links.Size = new System.Drawing.Size(20, 235);
            this.trb3_07_Links.TabIndex = 5;
            this.trb3_07_Links.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb3_07_Links.ValueChanged += new System.EventHandler(trbOULR_Meth3_ValueChanged);
            this.trb3_07_Links.MouseDown += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseDown);
            this.trb3_07_Links.MouseUp += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseUp);    
            // 
            // trb3_07_Oben 
            // 
            this.trb3_07_Oben.AutoSize = false;
            this.trb3_07_Oben.BackColor = System.Drawing.SystemColors.Control;
            this.trb3_07_Oben.Location = new System.Drawing.Point(9, 17);
            this.trb3_07_Oben.Name = "trb3_07_Oben";
            this.trb3_07_Oben.Size = new System.Drawing.Size(375, 20);
            this.trb3_07_Oben.TabIndex = 4;
            this.trb3_07_Oben.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb3_07_Oben.ValueChanged += new System.EventHandler(trbOULR_Meth3_ValueChanged);
            this.trb3_07_Oben.MouseDown += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseDown);
            this.trb3_07_Oben.MouseUp += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseUp);
            // 
            // trb3_07_Rechts 
            // 
            this.trb3_07_Rechts.AutoSize = false;
            this.trb3_07_Rechts.BackColor = System.Drawing.SystemColors.Control;
            this.trb3_07_Rechts.Location = new System.Drawing.Point(365, 21);
            this.trb3_07_Rechts.Name = "trb3_07_Rechts";
            this.trb3_07_Rechts.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trb3_07_Rechts.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trb3_07_Rechts.RightToLeftLayout = true;
            this.trb3_07_Rechts.Size = new System.Drawing.Size(20, 250);
            this.trb3_07_Rechts.TabIndex = 2;
            this.trb3_07_Rechts.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb3_07_Rechts.ValueChanged += new System.EventHandler(trbOULR_Meth3_ValueChanged);
            this.trb3_07_Rechts.MouseDown += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseDown);
            this.trb3_07_Rechts.MouseUp += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseUp);
            // 
            // trb3_07_Unten 
            // 
            this.trb3_07_Unten.AutoSize = false;
            this.trb3_07_Unten.BackColor = System.Drawing.SystemColors.Control;
            this.trb3_07_Unten.Location = new System.Drawing.Point(4, 263);
            this.trb3_07_Unten.Name = "trb3_07_Unten";
            this.trb3_07_Unten.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trb3_07_Unten.Size = new System.Drawing.Size(379, 20);
            this.trb3_07_Unten.TabIndex = 1;
            this.trb3_07_Unten.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb3_07_Unten.ValueChanged += new System.EventHandler(trbOULR_Meth3_ValueChanged);
            this.trb3_07_Unten.MouseDown += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseDown);
            this.trb3_07_Unten.MouseUp += new System.Windows.Forms.MouseEventHandler(trbOULR_Meth3_MouseUp);     
    
            //  
            // pbxBE3_07_AngepasstesBild 
            //  
            this.pbxBE3_07_AngepasstesBild.BackColor = System.Drawing.SystemColors.Control;
            this.pbxBE3_07_AngepasstesBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBE3_07_AngepasstesBild.Location = new System.Drawing.Point(22, 42);
            this.pbxBE3_07_AngepasstesBild.Name = "pbxBE3_07_AngepasstesBild";
            this.pbxBE3_07_AngepasstesBild.Size = new System.Drawing.Size(355, 219);
            this.pbxBE3_07_AngepasstesBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBE3_07_AngepasstesBild.TabIndex = 0;
            this.pbxBE3_07_AngepasstesBild.TabStop = false;
            //  
            // gbxBF3_07_Auswertung
            //   
            this.gbxBF3_07_Auswertung.Controls.Add(this.gbx3_07_Auswertung);
            this.gbxBF3_07_Auswertung.Controls.Add(this.gbx3_07_Grenzen);
            this.gbxBF3_07_Auswertung.Controls.Add(this.pbxBF3_07);
            this.gbxBF3_07_Auswertung.Controls.Add(this.btn3_07_BildVerzeichnisWaehlen);
            this.gbxBF3_07_Auswertung.Controls.Add(this.rtbBF3_07_Auswertung);
            this.gbxBF3_07_Auswertung.Location = new System.Drawing.Point(3, 294);
            this.gbxBF3_07_Auswertung.Name = "gbxBF3_07_Auswertung";
            this.gbxBF3_07_Auswertung.Size = new System.Drawing.Size(784, 305);
            this.gbxBF3_07_Auswertung.TabIndex = 21;
            this.gbxBF3_07_Auswertung.TabStop = false;
            this.gbxBF3_07_Auswertung.Text = "Auswertung";
            //  
            // gbx3_07_Auswertung
            //  
            this.gbx3_07_Auswertung.Controls.Add(this.lbl3_07_BildVonBild);
            this.gbx3_07_Auswertung.Controls.Add(this.trb3_07_Schwellwert);
            this.gbx3_07_Auswertung.Controls.Add(this.trb3_07_Differenzwert);
            this.gbx3_07_Auswertung.Controls.Add(this.tbx3_07_Schwellwert);
            this.gbx3_07_Auswertung.Controls.Add(this.lbl3_07_Pixel);
            this.gbx3_07_Auswertung.Controls.Add(this.lbl3_07_Differenzwert);
            this.gbx3_07_Auswertung.Controls.Add(this.tbx3_07_Differenzwert);
            this.gbx3_07_Auswertung.Controls.Add(this.cmb3_07_Reduktionsfaktor);
            this.gbx3_07_Auswertung.Controls.Add(this.lbl3_07_Punktedistanz);
            this.gbx3_07_Auswertung.Controls.Add(this.lbl3_07_Schwellwert);
            this.gbx3_07_Auswertung.Controls.Add(this.btn3_07_AuswertungStarten);
            this.gbx3_07_Auswertung.Location = new System.Drawing.Point(512, 108);
            this.gbx3_07_Auswertung.Name = "gbx3_07_Auswertung";
            this.gbx3_07_Auswertung.Size = new System.Drawing.Size(267, 189);
            this.gbx3_07_Auswertung.TabIndex = 82;
            this.gbx3_07_Auswertung.TabStop = false;
            this.gbx3_07_Auswertung.Text = "Auswertung";
            //  
            // lbl3_07_BildVonBild 
            //  
            this.lbl3_07_BildVonBild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl3_07_BildVonBild.Location = new System.Drawing.Point(6, 149);
            this.lbl3_07_BildVonBild.Name = "lbl3_07_BildVonBild";
            this.lbl3_07_BildVonBild.Size = new System.Drawing.Size(256, 28);
            this.lbl3_07_BildVonBild.TabIndex = 80;
            this.lbl3_07_BildVonBild.Text = "Bild: X von : Y";
            this.lbl3_07_BildVonBild.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //  
            // trb3_07_Schwellwert 
            //  
            this.trb3_07_Schwellwert.AutoSize = false;
            this.trb3_07_Schwellwert.Location = new System.Drawing.Point(86, 16);
            this.trb3_07_Schwellwert.Maximum = 255;
            this.trb3_07_Schwellwert.Name = "trb3_07_Schwellwert";
            this.trb3_07_Schwellwert.Size = new System.Drawing.Size(145, 32);
            this.trb3_07_Schwellwert.TabIndex = 78;
            this.trb3_07_Schwellwert.TickFrequency = 25;
            this.trb3_07_Schwellwert.ValueChanged += new System.EventHandler(this.trb3_07_Schwellwert_ValueChanged);
            this.trb3_07_Schwellwert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trb3_07_Schwellwert_MouseDown);
            this.trb3_07_Schwellwert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trb3_07_Schwellwert_MouseUp);  
            //  
            // trb3_07_Differenzwert 
            //  
            this.trb3_07_Differenzwert.AutoSize = false;
            this.trb3_07_Differenzwert.Location = new System.Drawing.Point(86, 52);
            this.trb3_07_Differenzwert.Maximum = 255;
            this.trb3_07_Differenzwert.Name = "trb3_07_Differenzwert";
            this.trb3_07_Differenzwert.Size = new System.Drawing.Size(145, 32);
            this.trb3_07_Differenzwert.TabIndex = 79;
            this.trb3_07_Differenzwert.TickFrequency = 25;
            this.trb3_07_Differenzwert.ValueChanged += new System.EventHandler(this.trb3_07_Differenzwert_ValueChanged);
            this.trb3_07_Differenzwert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trb3_07_Differenzwert_MouseDown);
            this.trb3_07_Differenzwert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trb3_07_Differenzwert_MouseUp);
            //  
            // tbx3_07_Schwellwert 
            //  
            this.tbx3_07_Schwellwert.Location = new System.Drawing.Point(233, 16);
            this.tbx3_07_Schwellwert.Name = "tbx3_07_Schwellwert";
            this.tbx3_07_Schwellwert.Size = new System.Drawing.Size(29, 20);
            this.tbx3_07_Schwellwert.TabIndex = 72;
            this.tbx3_07_Schwellwert.Text = "200";
            this.tbx3_07_Schwellwert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx3_07_Schwellwert_KeyDown);
            this.tbx3_07_Schwellwert.Leave += new System.EventHandler(this.tbx3_07_Schwellwert_Leave);
            //  
            // lbl3_07_Pixel 
            //  
            this.lbl3_07_Pixel.Location = new System.Drawing.Point(174, 87);
            this.lbl3_07_Pixel.Name = "lbl3_07_Pixel";
            this.lbl3_07_Pixel.Size = new System.Drawing.Size(37, 23);
            this.lbl3_07_Pixel.TabIndex = 77;
            this.lbl3_07_Pixel.Text = "[Pixel]";
            this.lbl3_07_Pixel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // lbl3_07_Differenzwert 
            //  
            this.lbl3_07_Differenzwert.Location = new System.Drawing.Point(11, 48);
            this.lbl3_07_Differenzwert.Name = "lbl3_07_Differenzwert";
            this.lbl3_07_Differenzwert.Size = new System.Drawing.Size(77, 20);
            this.lbl3_07_Differenzwert.TabIndex = 73;
            this.lbl3_07_Differenzwert.Text = "Differenzwert:";
            this.lbl3_07_Differenzwert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // tbx3_07_Differenzwert 
            //  
            this.tbx3_07_Differenzwert.Location = new System.Drawing.Point(232, 52);
            this.tbx3_07_Differenzwert.Name = "tbx3_07_Differenzwert";
            this.tbx3_07_Differenzwert.Size = new System.Drawing.Size(29, 20);
            this.tbx3_07_Differenzwert.TabIndex = 74;
            this.tbx3_07_Differenzwert.Text = "40";
            this.tbx3_07_Differenzwert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx3_07_Differenzwert_KeyDown);
            this.tbx3_07_Differenzwert.Leave += new System.EventHandler(this.tbx3_07_Differenzwert_Leave);
            //  
            // cmb3_07_Reduktionsfaktor 
            //  
            this.cmb3_07_Reduktionsfaktor.FormattingEnabled = true;
            this.cmb3_07_Reduktionsfaktor.Location = new System.Drawing.Point(94, 89);
            this.cmb3_07_Reduktionsfaktor.Name = "cmb3_07_Reduktionsfaktor";
            this.cmb3_07_Reduktionsfaktor.Size = new System.Drawing.Size(73, 21);
            this.cmb3_07_Reduktionsfaktor.TabIndex = 76;
            //  
            // lbl3_07_Punktedistanz 
            //  
            this.lbl3_07_Punktedistanz.Location = new System.Drawing.Point(6, 87);
            this.lbl3_07_Punktedistanz.Name = "lbl3_07_Punktedistanz";
            this.lbl3_07_Punktedistanz.Size = new System.Drawing.Size(82, 23);
            this.lbl3_07_Punktedistanz.TabIndex = 75;
            this.lbl3_07_Punktedistanz.Text = "Punktedistanz:";
            this.lbl3_07_Punktedistanz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //  
            // lbl3_07_Schwellwert 
            //  
            this.lbl3_07_Schwellwert.Location = new System.Drawing.Point(11, 16);
            this.lbl3_07_Schwellwert.Name = "lbl3_07_Schwellwert";
            this.lbl3_07_Schwellwert.Size = new System.Drawing.Size(77, 20);
            this.lbl3_07_Schwellwert.TabIndex = 71;
            this.lbl3_07_Schwellwert.Text = "Schwellwert:";
            this.lbl3_07_Schwellwert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // btn3_07_AuswertungStarten 
            //  
            this.btn3_07_AuswertungStarten.Location = new System.Drawing.Point(81, 116);
            this.btn3_07_AuswertungStarten.Name = "btn3_07_AuswertungStarten";
            this.btn3_07_AuswertungStarten.Size = new System.Drawing.Size(130, 25);
            this.btn3_07_AuswertungStarten.TabIndex = 66;
            this.btn3_07_AuswertungStarten.Text = "Auswertung starten";
            this.btn3_07_AuswertungStarten.UseVisualStyleBackColor = true;
            this.btn3_07_AuswertungStarten.Click += new System.EventHandler(this.btn3_07_AuswertungStarten_Click);
            //  
            // gbx3_07_Grenzen 
            //  
            this.gbx3_07_Grenzen.Controls.Add(this.btn3_07_GrenzenAnzeigen);
            this.gbx3_07_Grenzen.Controls.Add(this.btn3_07_GrenzenUebernehmen);
            this.gbx3_07_Grenzen.Location = new System.Drawing.Point(511, 45);
            this.gbx3_07_Grenzen.Name = "gbx3_07_Grenzen";
            this.gbx3_07_Grenzen.Size = new System.Drawing.Size(273, 57);
            this.gbx3_07_Grenzen.TabIndex = 81;
            this.gbx3_07_Grenzen.TabStop = false;
            this.gbx3_07_Grenzen.Text = "Grenzen";
            //  
            // btn3_07_GrenzenAnzeigen 
            //  
            this.btn3_07_GrenzenAnzeigen.Location = new System.Drawing.Point(9, 18);
            this.btn3_07_GrenzenAnzeigen.Name = "btn3_07_GrenzenAnzeigen";
            this.btn3_07_GrenzenAnzeigen.Size = new System.Drawing.Size(120, 25);
            this.btn3_07_GrenzenAnzeigen.TabIndex = 68;
            this.btn3_07_GrenzenAnzeigen.Text = "Anzeigen/Einstellen";
            this.btn3_07_GrenzenAnzeigen.UseVisualStyleBackColor = true;
            this.btn3_07_GrenzenAnzeigen.Click += new System.EventHandler(this.btn3_07_GrenzenAnzeigen_Click);
            //  
            // btn3_07_GrenzenUebernehmen 
            //  
            this.btn3_07_GrenzenUebernehmen.Location = new System.Drawing.Point(142, 18);
            this.btn3_07_GrenzenUebernehmen.Name = "btn3_07_GrenzenUebernehmen";
            this.btn3_07_GrenzenUebernehmen.Size = new System.Drawing.Size(120, 25);
            this.btn3_07_GrenzenUebernehmen.TabIndex = 69;
            this.btn3_07_GrenzenUebernehmen.Text = "Übernehmen";
            this.btn3_07_GrenzenUebernehmen.UseVisualStyleBackColor = true;
            this.btn3_07_GrenzenUebernehmen.Click += new System.EventHandler(this.btn3_07_GrenzenUebernehmen_Click);
            // 
            // pbxBF3_07
            // 
            this.pbxBF3_07.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBF3_07.Image = ((System.Drawing.Image)(resources.GetObject("pbxBF3_07.Image")));
            this.pbxBF3_07.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbxBF3_07.Location = new System.Drawing.Point(225, 18);
            this.pbxBF3_07.Name = "pbxBF3_07";
            this.pbxBF3_07.Size = new System.Drawing.Size(280, 280);
            this.pbxBF3_07.TabIndex = 80;
            this.pbxBF3_07.TabStop = false;
            // 
            // btn3_07_BildVerzeichnisWaehlen 
            // 
            this.btn3_07_BildVerzeichnisWaehlen.Location = new System.Drawing.Point(518, 14);
            this.btn3_07_BildVerzeichnisWaehlen.Name = "btn3_07_BildVerzeichnisWaehlen";
            this.btn3_07_BildVerzeichnisWaehlen.Size = new System.Drawing.Size(120, 25);
            this.btn3_07_BildVerzeichnisWaehlen.TabIndex = 70;
            this.btn3_07_BildVerzeichnisWaehlen.Text = "Anderes Bild laden";
            this.btn3_07_BildVerzeichnisWaehlen.UseVisualStyleBackColor = true;
            this.btn3_07_BildVerzeichnisWaehlen.Click += new System.EventHandler(this.btn3_07_BildVerzeichnisWaehlen_Click);
            // 
            // rtbBF3_07_Auswertung 
            // 
            this.rtbBF3_07_Auswertung.Location = new System.Drawing.Point(6, 18);
            this.rtbBF3_07_Auswertung.Name = "rtbBF3_07_Auswertung";
            this.rtbBF3_07_Auswertung.Size = new System.Drawing.Size(213, 280);
            this.rtbBF3_07_Auswertung.TabIndex = 24;
            this.rtbBF3_07_Auswertung.Text = "";
            this.rtbBF3_07_Auswertung.WordWrap = false;
            this.rtbBF3_07_Auswertung.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rtbBF3_07_Auswertung_MouseDoubleClick);
            //  
            // gbxBF3_07_AktuellesBild 
            //  
            this.gbxBF3_07_AktuellesBild.Controls.Add(this.pbxBF3_07_AktuellesBild);
            this.gbxBF3_07_AktuellesBild.Location = new System.Drawing.Point(3, 3);
            this.gbxBF3_07_AktuellesBild.Name = "gbxBF3_07_AktuellesBild";
            this.gbxBF3_07_AktuellesBild.Size = new System.Drawing.Size(389, 290);
            this.gbxBF3_07_AktuellesBild.TabIndex = 2;
            this.gbxBF3_07_AktuellesBild.TabStop = false;
            this.gbxBF3_07_AktuellesBild.Text = "AKTUELLES BILD";
            //  
            // pbxBF3_07_AktuellesBild 
            //  
            this.pbxBF3_07_AktuellesBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBF3_07_AktuellesBild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBF3_07_AktuellesBild.InitialImage = null;
            this.pbxBF3_07_AktuellesBild.Location = new System.Drawing.Point(10, 42);
            this.pbxBF3_07_AktuellesBild.Name = "pbxBF3_07_AktuellesBild";
            this.pbxBF3_07_AktuellesBild.Size = new System.Drawing.Size(355, 219);
            this.pbxBF3_07_AktuellesBild.TabIndex = 1;
            this.pbxBF3_07_AktuellesBild.TabStop = false;
     
       
     
     
            this.tbp3_04.Controls.Add(this.pnlBF3_04_ScanVorbereitung);
            this.tbp3_04.Location = new System.Drawing.Point(4, 22);
            this.tbp3_04.Name = "tbp3_04";
            this.tbp3_04.Padding = new System.Windows.Forms.Padding(3);
            this.tbp3_04.Size = new System.Drawing.Size(812, 644);
            this.tbp3_04.TabIndex = 17;
            this.tbp3_04.Text = "tbp3_04";
            this.tbp3_04.UseVisualStyleBackColor = true;
            //  
            // pnlBF3_04_ScanVorbereitung
            //  
            this.pnlBF3_04_ScanVorbereitung.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBF3_04_ScanVorbereitung.Controls.Add(this.gbxBE3_04_SnapShot);
            this.pnlBF3_04_ScanVorbereitung.Controls.Add(this.gbxBF3_04_ReferenzenErmitteln);
            this.pnlBF3_04_ScanVorbereitung.Controls.Add(this.gbxBF3_04_LiveBild);
            this.pnlBF3_04_ScanVorbereitung.Location = new System.Drawing.Point(3, 3);
            this.pnlBF3_04_ScanVorbereitung.Name = "pnlBF3_04_ScanVorbereitung";
            this.pnlBF3_04_ScanVorbereitung.Size = new System.Drawing.Size(790, 600);
            this.pnlBF3_04_ScanVorbereitung.TabIndex = 31;
            //  
            // gbxBE3_04_SnapShot
            //  
            this.gbxBE3_04_SnapShot.Controls.Add(this.trb3_04_Laserlinie);
            this.gbxBE3_04_SnapShot.Controls.Add(this.pbxBE3_04_Snapshot);
            this.gbxBE3_04_SnapShot.Location = new System.Drawing.Point(398, 3);
            this.gbxBE3_04_SnapShot.Name = "gbxBE3_04_SnapShot";
            this.gbxBE3_04_SnapShot.Size = new System.Drawing.Size(389, 290);
            this.gbxBE3_04_SnapShot.TabIndex = 24;
            this.gbxBE3_04_SnapShot.TabStop = false;
            this.gbxBE3_04_SnapShot.Text = "Snapshot";
            //  
            // trb3_04_Laserlinie
            //  
            this.trb3_04_Laserlinie.AutoSize = false;
            this.trb3_04_Laserlinie.BackColor = System.Drawing.SystemColors.Control;
            this.trb3_04_Laserlinie.Location = new System.Drawing.Point(10, 16);
            this.trb3_04_Laserlinie.Maximum = 100;
            this.trb3_04_Laserlinie.Name = "trb3_04_Laserlinie";
            this.trb3_04_Laserlinie.Size = new System.Drawing.Size(375, 25);
            this.trb3_04_Laserlinie.TabIndex = 5;
            this.trb3_04_Laserlinie.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb3_04_Laserlinie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trb3_04_Laserlinie_MouseDown);
            this.trb3_04_Laserlinie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trb3_04_Laserlinie_MouseUp);
            //  
            // pbxBE3_04_Snapshot 
            //  
            this.pbxBE3_04_Snapshot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBE3_04_Snapshot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBE3_04_Snapshot.InitialImage = ((System.Drawing.Image)(ResNccad.Properties.Resources.CD_Label_BackGround));
            this.pbxBE3_04_Snapshot.Location = new System.Drawing.Point(10, 41);
            this.pbxBE3_04_Snapshot.Name = "pbxBE3_04_Snapshot";
            this.pbxBE3_04_Snapshot.Size = new System.Drawing.Size(375, 236);
            this.pbxBE3_04_Snapshot.TabIndex = 1;
            this.pbxBE3_04_Snapshot.TabStop = false;

    
            //  
            // gbxBF3_04_ReferenzenErmitteln
            //  
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.gbxBE3_04_0Referenz);
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.rbtn3_04_ReferenzLaden);
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.rbtn3_04_ReferenzSnapshot);
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.gbxBE3_04_Steuern);
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.gbxBE3_04_Einstellungen);
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.pbxBF3_04);
            this.gbxBF3_04_ReferenzenErmitteln.Controls.Add(this.rtbBF3_04_Referenz0Ermitteln);
            this.gbxBF3_04_ReferenzenErmitteln.Location = new System.Drawing.Point(3, 294);
            this.gbxBF3_04_ReferenzenErmitteln.Name = "gbxBF3_04_ReferenzenErmitteln";
            this.gbxBF3_04_ReferenzenErmitteln.Size = new System.Drawing.Size(784, 305);
            this.gbxBF3_04_ReferenzenErmitteln.TabIndex = 21;
            this.gbxBF3_04_ReferenzenErmitteln.TabStop = false;
            this.gbxBF3_04_ReferenzenErmitteln.Text = "Referenzen ermitteln";
            //  
            // gbxBE3_04_0Referenz
            //  
            this.gbxBE3_04_0Referenz.Controls.Add(this.btn3_04_Ref0zuweisen);
            this.gbxBE3_04_0Referenz.Controls.Add(this.btn3_04_0gradReferenzSuchen);
            this.gbxBE3_04_0Referenz.Controls.Add(this.btn3_04_0gradReferenzLaden);
            this.gbxBE3_04_0Referenz.Controls.Add(this.btn3_04_0gradReferenzSnapshot);
            this.gbxBE3_04_0Referenz.Location = new System.Drawing.Point(529, 227);
            this.gbxBE3_04_0Referenz.Name = "gbxBE3_04_0Referenz";
            this.gbxBE3_04_0Referenz.Size = new System.Drawing.Size(250, 76);
            this.gbxBE3_04_0Referenz.TabIndex = 66;
            this.gbxBE3_04_0Referenz.TabStop = false;
            this.gbxBE3_04_0Referenz.Text = "0°-Referenz";
            //  
            // btn3_04_Ref0zuweisen
            //  
            this.btn3_04_Ref0zuweisen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_04_Ref0zuweisen.Location = new System.Drawing.Point(155, 46);
            this.btn3_04_Ref0zuweisen.Name = "btn3_04_Ref0zuweisen";
            this.btn3_04_Ref0zuweisen.Size = new System.Drawing.Size(80, 25);
            this.btn3_04_Ref0zuweisen.TabIndex = 48;
            this.btn3_04_Ref0zuweisen.Text = "Speichern";
            this.btn3_04_Ref0zuweisen.UseVisualStyleBackColor = true;
            this.btn3_04_Ref0zuweisen.Click += new System.EventHandler(this.btn3_04_Ref0zuweisen_Click);
            //  
            // btn3_04_0gradReferenzSuchen
            //  
            this.btn3_04_0gradReferenzSuchen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_04_0gradReferenzSuchen.Location = new System.Drawing.Point(8, 46);
            this.btn3_04_0gradReferenzSuchen.Name = "btn3_04_0gradReferenzSuchen";
            this.btn3_04_0gradReferenzSuchen.Size = new System.Drawing.Size(80, 25);
            this.btn3_04_0gradReferenzSuchen.TabIndex = 47;
            this.btn3_04_0gradReferenzSuchen.Text = "Suchen";
            this.btn3_04_0gradReferenzSuchen.UseVisualStyleBackColor = true;
            this.btn3_04_0gradReferenzSuchen.Click += new System.EventHandler(this.btn3_04_0gradReferenzSuchen_Click);
            //  
            // btn3_04_0gradReferenzLaden
            //  
            this.btn3_04_0gradReferenzLaden.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_04_0gradReferenzLaden.Location = new System.Drawing.Point(155, 16);
            this.btn3_04_0gradReferenzLaden.Name = "btn3_04_0gradReferenzLaden";
            this.btn3_04_0gradReferenzLaden.Size = new System.Drawing.Size(80, 25);
            this.btn3_04_0gradReferenzLaden.TabIndex = 46;
            this.btn3_04_0gradReferenzLaden.Text = "Laden";
            this.btn3_04_0gradReferenzLaden.UseVisualStyleBackColor = true;
            this.btn3_04_0gradReferenzLaden.Click += new System.EventHandler(this.btn3_04_0gradReferenzLaden_Click);
            //  
            // btn3_04_0gradReferenzSnapshot
            //  
            this.btn3_04_0gradReferenzSnapshot.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_04_0gradReferenzSnapshot.Location = new System.Drawing.Point(8, 16);
            this.btn3_04_0gradReferenzSnapshot.Name = "btn3_04_0gradReferenzSnapshot";
            this.btn3_04_0gradReferenzSnapshot.Size = new System.Drawing.Size(80, 25);
            this.btn3_04_0gradReferenzSnapshot.TabIndex = 38;
            this.btn3_04_0gradReferenzSnapshot.Text = "Snapshot";
            this.btn3_04_0gradReferenzSnapshot.UseVisualStyleBackColor = true;
            this.btn3_04_0gradReferenzSnapshot.Click += new System.EventHandler(this.btn3_04_0gradReferenzSnapshot_Click);
            //  
            // rbtn3_04_ReferenzLaden
            //  
            this.rbtn3_04_ReferenzLaden.Location = new System.Drawing.Point(660, 195);
            this.rbtn3_04_ReferenzLaden.Name = "rbtn3_04_ReferenzLaden";
            this.rbtn3_04_ReferenzLaden.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbtn3_04_ReferenzLaden.Size = new System.Drawing.Size(119, 25);
            this.rbtn3_04_ReferenzLaden.TabIndex = 65;
            this.rbtn3_04_ReferenzLaden.Text = "Referenzen laden";
            this.rbtn3_04_ReferenzLaden.UseVisualStyleBackColor = true;
            //  
            // rbtn3_04_ReferenzSnapshot
            //  
            this.rbtn3_04_ReferenzSnapshot.Checked = true;
            this.rbtn3_04_ReferenzSnapshot.Location = new System.Drawing.Point(529, 195);
            this.rbtn3_04_ReferenzSnapshot.Name = "rbtn3_04_ReferenzSnapshot";
            this.rbtn3_04_ReferenzSnapshot.Size = new System.Drawing.Size(140, 25);
            this.rbtn3_04_ReferenzSnapshot.TabIndex = 64;
            this.rbtn3_04_ReferenzSnapshot.TabStop = true;
            this.rbtn3_04_ReferenzSnapshot.Text = "Referenzen Snapshot";
            this.rbtn3_04_ReferenzSnapshot.UseVisualStyleBackColor = true;
            this.rbtn3_04_ReferenzSnapshot.CheckedChanged += new System.EventHandler(this.rbtn3_04_ReferenzSnapshot_CheckedChanged);
            //  
            // gbxBE3_04_Steuern
            //  
            this.gbxBE3_04_Steuern.Controls.Add(this.cbx3_04_LaserEinAus);
            this.gbxBE3_04_Steuern.Controls.Add(this.btn3_04_45minus);
            this.gbxBE3_04_Steuern.Controls.Add(this.btn3_04_45plus);
            this.gbxBE3_04_Steuern.Location = new System.Drawing.Point(529, 116);
            this.gbxBE3_04_Steuern.Name = "gbxBE3_04_Steuern";
            this.gbxBE3_04_Steuern.Size = new System.Drawing.Size(250, 73);
            this.gbxBE3_04_Steuern.TabIndex = 61;
            this.gbxBE3_04_Steuern.TabStop = false;
            this.gbxBE3_04_Steuern.Text = "Steuern";
            //  
            // cbx3_04_LaserEinAus
            //  
            this.cbx3_04_LaserEinAus.Location = new System.Drawing.Point(6, 13);
            this.cbx3_04_LaserEinAus.Name = "cbx3_04_LaserEinAus";
            this.cbx3_04_LaserEinAus.Size = new System.Drawing.Size(119, 25);
            this.cbx3_04_LaserEinAus.TabIndex = 56;
            this.cbx3_04_LaserEinAus.Text = "Laser EIN/AUS";
            this.cbx3_04_LaserEinAus.UseVisualStyleBackColor = true;
            this.cbx3_04_LaserEinAus.CheckedChanged += new System.EventHandler(this.cbx3_04_LaserEinAus_CheckedChanged);
            //  
            // btn3_04_45minus
            //  
            this.btn3_04_45minus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_04_45minus.Location = new System.Drawing.Point(155, 41);
            this.btn3_04_45minus.Name = "btn3_04_45minus";
            this.btn3_04_45minus.Size = new System.Drawing.Size(80, 25);
            this.btn3_04_45minus.TabIndex = 55;
            this.btn3_04_45minus.Text = "-45° drehen";
            this.btn3_04_45minus.UseVisualStyleBackColor = true;
            this.btn3_04_45minus.Click += new System.EventHandler(this.btn3_04_45minus_Click);
            //  
            // btn3_04_45plus
            //  
            this.btn3_04_45plus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_04_45plus.Location = new System.Drawing.Point(6, 38);
            this.btn3_04_45plus.Name = "btn3_04_45plus";
            this.btn3_04_45plus.Size = new System.Drawing.Size(80, 25);
            this.btn3_04_45plus.TabIndex = 54;
            this.btn3_04_45plus.Text = "+45° drehen";
            this.btn3_04_45plus.UseVisualStyleBackColor = true;
            this.btn3_04_45plus.Click += new System.EventHandler(this.btn3_04_45plus_Click);
            //  
            // gbxBE3_04_Einstellungen
            //  
            this.gbxBE3_04_Einstellungen.Controls.Add(this.lbl3_04_mm);
            this.gbxBE3_04_Einstellungen.Controls.Add(this.cmb3_04_LaserFarbe);
            this.gbxBE3_04_Einstellungen.Controls.Add(this.lbl3_04_Referenzradius);
            this.gbxBE3_04_Einstellungen.Controls.Add(this.tbx3_04_ReferenzRadius);
            this.gbxBE3_04_Einstellungen.Controls.Add(this.rbtn3_04_LaserPositionRechts);
            this.gbxBE3_04_Einstellungen.Controls.Add(this.rbtn3_04_LaserPositionLinks);
            this.gbxBE3_04_Einstellungen.Location = new System.Drawing.Point(528, 12);
            this.gbxBE3_04_Einstellungen.Name = "gbxBE3_04_Einstellungen";
            this.gbxBE3_04_Einstellungen.Size = new System.Drawing.Size(250, 104);
            this.gbxBE3_04_Einstellungen.TabIndex = 63;
            this.gbxBE3_04_Einstellungen.TabStop = false;
            this.gbxBE3_04_Einstellungen.Text = "Einstellungen";
            //  
            // lbl3_04_mm
            //  
            this.lbl3_04_mm.Location = new System.Drawing.Point(180, 66);
            this.lbl3_04_mm.Name = "lbl3_04_mm";
            this.lbl3_04_mm.Size = new System.Drawing.Size(30, 26);
            this.lbl3_04_mm.TabIndex = 62;
            this.lbl3_04_mm.Text = "[mm]";
            this.lbl3_04_mm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // cmb3_04_LaserFarbe
            //  
            this.cmb3_04_LaserFarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb3_04_LaserFarbe.FormattingEnabled = true;
            this.cmb3_04_LaserFarbe.Items.AddRange(new object[] {
                "LASER GREEN",
                "LASER RED"});
            this.cmb3_04_LaserFarbe.Location = new System.Drawing.Point(6, 17);
            this.cmb3_04_LaserFarbe.Name = "cmb3_04_LaserFarbe";
            this.cmb3_04_LaserFarbe.Size = new System.Drawing.Size(110, 21);
            this.cmb3_04_LaserFarbe.TabIndex = 61;
            this.cmb3_04_LaserFarbe.SelectedIndexChanged += new System.EventHandler(this.cmb3_04_LaserFarbe_SelectedIndexChanged);
            //  
            // lbl3_04_Referenzradius
            //  
            this.lbl3_04_Referenzradius.Location = new System.Drawing.Point(6, 66);
            this.lbl3_04_Referenzradius.Name = "lbl3_04_Referenzradius";
            this.lbl3_04_Referenzradius.Size = new System.Drawing.Size(92, 26);
            this.lbl3_04_Referenzradius.TabIndex = 60;
            this.lbl3_04_Referenzradius.Text = "Referenzradius:";
            this.lbl3_04_Referenzradius.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // tbx3_04_ReferenzRadius
            //  
            this.tbx3_04_ReferenzRadius.Location = new System.Drawing.Point(104, 70);
            this.tbx3_04_ReferenzRadius.Name = "tbx3_04_ReferenzRadius";
            this.tbx3_04_ReferenzRadius.Size = new System.Drawing.Size(61, 20);
            this.tbx3_04_ReferenzRadius.TabIndex = 59;
            //  
            // rbtn3_04_LaserPositionRechts
            //  
            this.rbtn3_04_LaserPositionRechts.Location = new System.Drawing.Point(125, 40);
            this.rbtn3_04_LaserPositionRechts.Name = "rbtn3_04_LaserPositionRechts";
            this.rbtn3_04_LaserPositionRechts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbtn3_04_LaserPositionRechts.Size = new System.Drawing.Size(119, 25);
            this.rbtn3_04_LaserPositionRechts.TabIndex = 58;
            this.rbtn3_04_LaserPositionRechts.TabStop = true;
            this.rbtn3_04_LaserPositionRechts.Text = "Laserposition rechts";
            this.rbtn3_04_LaserPositionRechts.UseVisualStyleBackColor = true;
            this.rbtn3_04_LaserPositionRechts.CheckedChanged += new System.EventHandler(this.rbtn3_04_LaserPosition_CheckedChanged);
            //  
            // rbtn3_04_LaserPositionLinks
            //  
            this.rbtn3_04_LaserPositionLinks.Location = new System.Drawing.Point(6, 40);
            this.rbtn3_04_LaserPositionLinks.Name = "rbtn3_04_LaserPositionLinks";
            this.rbtn3_04_LaserPositionLinks.Size = new System.Drawing.Size(119, 25);
            this.rbtn3_04_LaserPositionLinks.TabIndex = 57;
            this.rbtn3_04_LaserPositionLinks.TabStop = true;
            this.rbtn3_04_LaserPositionLinks.Text = "Laserposition links";
            this.rbtn3_04_LaserPositionLinks.UseVisualStyleBackColor = true;
            this.rbtn3_04_LaserPositionLinks.CheckedChanged += new System.EventHandler(this.rbtn3_04_LaserPosition_CheckedChanged);
            // 
            // pbxBF3_04 
            // 
            this.pbxBF3_04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBF3_04.Image = ((System.Drawing.Image)(resources.GetObject("pbxBF3_04.Image")));
            this.pbxBF3_04.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbxBF3_04.Location = new System.Drawing.Point(240, 18);
            this.pbxBF3_04.Name = "pbxBF3_04";
            this.pbxBF3_04.Size = new System.Drawing.Size(280, 280);
            this.pbxBF3_04.TabIndex = 59;
            this.pbxBF3_04.TabStop = false;
            // 
            // rtbBF3_04_Referenz0Ermitteln 
            // 
            this.rtbBF3_04_Referenz0Ermitteln.Location = new System.Drawing.Point(6, 18);
            this.rtbBF3_04_Referenz0Ermitteln.Name = "rtbBF3_04_Referenz0Ermitteln";
            this.rtbBF3_04_Referenz0Ermitteln.Size = new System.Drawing.Size(228, 280);
            this.rtbBF3_04_Referenz0Ermitteln.TabIndex = 24;
            this.rtbBF3_04_Referenz0Ermitteln.Text = "";
            this.rtbBF3_04_Referenz0Ermitteln.WordWrap = false;
            this.rtbBF3_04_Referenz0Ermitteln.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rtbBF3_04_Referenz0Ermitteln_MouseDoubleClick);
            //  
            // gbxBF3_04_LiveBild
            //  
            this.gbxBF3_04_LiveBild.Controls.Add(this.pbxBF3_04_LiveBild);
            this.gbxBF3_04_LiveBild.Location = new System.Drawing.Point(3, 3);
            this.gbxBF3_04_LiveBild.Name = "gbxBF3_04_LiveBild";
            this.gbxBF3_04_LiveBild.Size = new System.Drawing.Size(389, 290);
            this.gbxBF3_04_LiveBild.TabIndex = 2;
            this.gbxBF3_04_LiveBild.TabStop = false;
            this.gbxBF3_04_LiveBild.Text = "Live-Bild";
            //  
            // pbxBF3_04_LiveBild 
            //  
            this.pbxBF3_04_LiveBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBF3_04_LiveBild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBF3_04_LiveBild.InitialImage = null;
            this.pbxBF3_04_LiveBild.Location = new System.Drawing.Point(8, 41);
            this.pbxBF3_04_LiveBild.Name = "pbxBF3_04_LiveBild";
            this.pbxBF3_04_LiveBild.Size = new System.Drawing.Size(375, 236);
            this.pbxBF3_04_LiveBild.TabIndex = 1;
            this.pbxBF3_04_LiveBild.TabStop = false;
     
     
     
            this.tbp1_07.Controls.Add(this.pnlBF1_07_WeiteresVorgehen);
            this.tbp1_07.Location = new System.Drawing.Point(4, 22);
            this.tbp1_07.Name = "tbp1_07";
            this.tbp1_07.Padding = new System.Windows.Forms.Padding(3);
            this.tbp1_07.Size = new System.Drawing.Size(812, 644);
            this.tbp1_07.TabIndex = 6;
            this.tbp1_07.Text = "tbp1_07";
            this.tbp1_07.UseVisualStyleBackColor = true;
            //  
            // pnlBF1_07_WeiteresVorgehen
            //  
            this.pnlBF1_07_WeiteresVorgehen.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBF1_07_WeiteresVorgehen.Controls.Add(this.gbxBE1_07_Abschluss);
            this.pnlBF1_07_WeiteresVorgehen.Controls.Add(this.gbxBE1_07_Auswertung);
            this.pnlBF1_07_WeiteresVorgehen.Controls.Add(this.gbxBF1_07_WeiteresVorgehen);
            this.pnlBF1_07_WeiteresVorgehen.Controls.Add(this.gbxBF1_07_LiveBild);
            this.pnlBF1_07_WeiteresVorgehen.Location = new System.Drawing.Point(3, 3);
            this.pnlBF1_07_WeiteresVorgehen.Name = "pnlBF1_07_WeiteresVorgehen";
            this.pnlBF1_07_WeiteresVorgehen.Size = new System.Drawing.Size(790, 580);
            this.pnlBF1_07_WeiteresVorgehen.TabIndex = 33;
            //  
            // gbxBE1_07_Abschluss
            //   
            this.gbxBE1_07_Abschluss.Controls.Add(this.btn1_07_AssistentBeenden);
            this.gbxBE1_07_Abschluss.Controls.Add(this.btn1_07_NeuesProjekt);
            this.gbxBE1_07_Abschluss.Controls.Add(this.btn1_07_ContourAndBody);
            this.gbxBE1_07_Abschluss.Location = new System.Drawing.Point(397, 286);
            this.gbxBE1_07_Abschluss.Name = "gbxBE1_07_Abschluss";
            this.gbxBE1_07_Abschluss.Size = new System.Drawing.Size(389, 291);
            this.gbxBE1_07_Abschluss.TabIndex = 25;
            this.gbxBE1_07_Abschluss.TabStop = false;
            this.gbxBE1_07_Abschluss.Text = "ABSCHLUSS";
            //  
            // btn1_07_AssistentBeenden 
            //  
            this.btn1_07_AssistentBeenden.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1_07_AssistentBeenden.Location = new System.Drawing.Point(33, 211);
            this.btn1_07_AssistentBeenden.Name = "btn1_07_AssistentBeenden";
            this.btn1_07_AssistentBeenden.Size = new System.Drawing.Size(135, 36);
            this.btn1_07_AssistentBeenden.TabIndex = 36;
            this.btn1_07_AssistentBeenden.Text = "Assistent beenden";
            this.btn1_07_AssistentBeenden.UseVisualStyleBackColor = true;
            this.btn1_07_AssistentBeenden.Click += new System.EventHandler(this.btnAssistentBeenden_Click);
            //  
            // btn1_07_NeuesProjekt 
            //  
            this.btn1_07_NeuesProjekt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1_07_NeuesProjekt.Location = new System.Drawing.Point(33, 146);
            this.btn1_07_NeuesProjekt.Name = "btn1_07_NeuesProjekt";
            this.btn1_07_NeuesProjekt.Size = new System.Drawing.Size(135, 36);
            this.btn1_07_NeuesProjekt.TabIndex = 35;
            this.btn1_07_NeuesProjekt.Text = "neues Projekt";
            this.btn1_07_NeuesProjekt.UseVisualStyleBackColor = true;
            this.btn1_07_NeuesProjekt.Click += new System.EventHandler(this.btn1_07_NeuesProjekt_Click);
            //  
            // btn1_07_ContourAndBody 
            //  
            this.btn1_07_ContourAndBody.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1_07_ContourAndBody.Location = new System.Drawing.Point(33, 81);
            this.btn1_07_ContourAndBody.Name = "btn1_07_ContourAndBody";
            this.btn1_07_ContourAndBody.Size = new System.Drawing.Size(135, 36);
            this.btn1_07_ContourAndBody.TabIndex = 34;
            this.btn1_07_ContourAndBody.Text = "\"Contour&&Body\"";
            this.btn1_07_ContourAndBody.UseVisualStyleBackColor = true;
            this.btn1_07_ContourAndBody.Click += new System.EventHandler(this.btnContourAndBody_Click);
            //  
            // gbxBE1_07_Auswertung
            //  
            this.gbxBE1_07_Auswertung.Controls.Add(this.pbxBE1_07_Auswertung);
            this.gbxBE1_07_Auswertung.Location = new System.Drawing.Point(397, 3);
            this.gbxBE1_07_Auswertung.Name = "gbxBE1_07_Auswertung";
            this.gbxBE1_07_Auswertung.Size = new System.Drawing.Size(389, 290);
            this.gbxBE1_07_Auswertung.TabIndex = 24;
            this.gbxBE1_07_Auswertung.TabStop = false;
            this.gbxBE1_07_Auswertung.Text = "AUSWERTUNG";
            //  
            // pbxBE1_07_Auswertung 
            //  
            this.pbxBE1_07_Auswertung.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBE1_07_Auswertung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBE1_07_Auswertung.InitialImage = ((System.Drawing.Image)(ResNccad.Properties.Resources.CD_Label_BackGround));
            this.pbxBE1_07_Auswertung.Location = new System.Drawing.Point(10, 41);
            this.pbxBE1_07_Auswertung.Name = "pbxBE1_07_Auswertung";
            this.pbxBE1_07_Auswertung.Size = new System.Drawing.Size(375, 225);
            this.pbxBE1_07_Auswertung.TabIndex = 1;
            this.pbxBE1_07_Auswertung.TabStop = false;
            //  
            // gbxBF1_07_WeiteresVorgehen
            //  
            this.gbxBF1_07_WeiteresVorgehen.Controls.Add(this.rtbBF1_07_WeiteresVorgehen);
            this.gbxBF1_07_WeiteresVorgehen.Location = new System.Drawing.Point(9, 286);
            this.gbxBF1_07_WeiteresVorgehen.Name = "gbxBF1_07_WeiteresVorgehen";
            this.gbxBF1_07_WeiteresVorgehen.Size = new System.Drawing.Size(383, 291);
            this.gbxBF1_07_WeiteresVorgehen.TabIndex = 21;
            this.gbxBF1_07_WeiteresVorgehen.TabStop = false;
            this.gbxBF1_07_WeiteresVorgehen.Text = "WEITERES VORGEHEN";
            //  
            // rtbBF1_07_WeiteresVorgehen 
            //  
            this.rtbBF1_07_WeiteresVorgehen.Location = new System.Drawing.Point(6, 18);
            this.rtbBF1_07_WeiteresVorgehen.Name = "rtbBF1_07_WeiteresVorgehen";
            this.rtbBF1_07_WeiteresVorgehen.Size = new System.Drawing.Size(371, 266);
            this.rtbBF1_07_WeiteresVorgehen.TabIndex = 34;
            this.rtbBF1_07_WeiteresVorgehen.Text = "";
            this.rtbBF1_07_WeiteresVorgehen.WordWrap = false;
            this.rtbBF1_07_WeiteresVorgehen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rtbBF1_07_WeiteresVorgehen_MouseDoubleClick);
            //  
            // gbxBF1_07_LiveBild
            //  
            this.gbxBF1_07_LiveBild.Controls.Add(this.pbxBE1_07_LiveBild);
            this.gbxBF1_07_LiveBild.Location = new System.Drawing.Point(3, 3);
            this.gbxBF1_07_LiveBild.Name = "gbxBF1_07_LiveBild";
            this.gbxBF1_07_LiveBild.Size = new System.Drawing.Size(389, 290);
            this.gbxBF1_07_LiveBild.TabIndex = 2;
            this.gbxBF1_07_LiveBild.TabStop = false;
            this.gbxBF1_07_LiveBild.Text = "LIVE BILD";
            //  
            // pbxBE1_07_LiveBild 
            //  
            this.pbxBE1_07_LiveBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBE1_07_LiveBild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxBE1_07_LiveBild.InitialImage = null;
            this.pbxBE1_07_LiveBild.Location = new System.Drawing.Point(10, 41);
            this.pbxBE1_07_LiveBild.Name = "pbxBE1_07_LiveBild";
            this.pbxBE1_07_LiveBild.Size = new System.Drawing.Size(375, 225);
            this.pbxBE1_07_LiveBild.TabIndex = 1;
            this.pbxBE1_07_LiveBild.TabStop = false;
     
     
     
            this.tbp1_06.Controls.Add(this.pnlBF1_06_ScanAuswertung);
            this.tbp1_06.Location = new System.Drawing.Point(4, 22);
            this.tbp1_06.Name = "tbp1_06";
            this.tbp1_06.Padding = new System.Windows.Forms.Padding(3);
            this.tbp1_06.Size = new System.Drawing.Size(812, 644);
            this.tbp1_06.TabIndex = 15;
            this.tbp1_06.Text = "tbp1_06";
            this.tbp1_06.UseVisualStyleBackColor = true;
            //  
            // pnlBF1_06_ScanAuswertung
            //  
            this.pnlBF1_06_ScanAuswertung.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBF1_06_ScanAuswertung.Controls.Add(this.groupBox17);
            this.pnlBF1_06_ScanAuswertung.Controls.Add(this.gbx1_06_Auswertung);
            this.pnlBF1_06_ScanAuswertung.Controls.Add(this.groupBox1);
            this.pnlBF1_06_ScanAuswertung.Controls.Add(this.gbxBF1_06_AktuellesBild);
            this.pnlBF1_06_ScanAuswertung.Location = new System.Drawing.Point(3, 3);
            this.pnlBF1_06_ScanAuswertung.Name = "pnlBF1_06_ScanAuswertung";
            this.pnlBF1_06_ScanAuswertung.Size = new System.Drawing.Size(798, 580);
            this.pnlBF1_06_ScanAuswertung.TabIndex = 31;
            //  
            // groupBox17
            //  
            this.groupBox17.Controls.Add(this.trb1_06_Links);
            this.groupBox17.Controls.Add(this.trb1_06_Oben);
            this.groupBox17.Controls.Add(this.trb1_06_Rechts);
            this.groupBox17.Controls.Add(this.trb1_06_Unten);
            this.groupBox17.Controls.Add(this.pbxBE1_06_AngepasstesBild);
            this.groupBox17.Location = new System.Drawing.Point(398, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(389, 277);
            this.groupBox17.TabIndex = 26;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "INPUT";
            //  
            // trb1_06_Links
            //  
            this.trb1_06_Links.AutoSize = false;
            this.trb1_06_Links.BackColor = System.Drawing.SystemColors.Control;
            this.trb1_06_Links.Location = new System.Drawing.Point(-1, 35);
            this.trb1_06_Links.Name = "trb1_06_Links";
            this.trb1_06_Links.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trb1_06_Links.Size = new System.Drawing.Size(20, 225);
            this.trb1_06_Links.TabIndex = 5;
            this.trb1_06_Links.TickStyle = System.Windows.Forms.TickStyle.None;
            //  
            // trb1_06_Oben 
            //  
            this.trb1_06_Oben.AutoSize = false;
            this.trb1_06_Oben.BackColor = System.Drawing.SystemColors.Control;
            this.trb1_06_Oben.Location = new System.Drawing.Point(14, 17);
            this.trb1_06_Oben.Name = "trb1_06_Oben";
            this.trb1_06_Oben.Size = new System.Drawing.Size(369, 20);
            this.trb1_06_Oben.TabIndex = 4;
            this.trb1_06_Oben.TickStyle = System.Windows.Forms.TickStyle.None;
            //  
            // trb1_06_Rechts 
            //  
            this.trb1_06_Rechts.AutoSize = false;
            this.trb1_06_Rechts.BackColor = System.Drawing.SystemColors.Control;
            this.trb1_06_Rechts.Location = new System.Drawing.Point(365, 36);
            this.trb1_06_Rechts.Name = "trb1_06_Rechts";
            this.trb1_06_Rechts.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trb1_06_Rechts.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trb1_06_Rechts.RightToLeftLayout = true;
            this.trb1_06_Rechts.Size = new System.Drawing.Size(20, 226);
            this.trb1_06_Rechts.TabIndex = 2;
            this.trb1_06_Rechts.TickStyle = System.Windows.Forms.TickStyle.None;
            //  
            // trb1_06_Unten 
            //  
            this.trb1_06_Unten.AutoSize = false;
            this.trb1_06_Unten.BackColor = System.Drawing.SystemColors.Control;
            this.trb1_06_Unten.Location = new System.Drawing.Point(12, 252);
            this.trb1_06_Unten.Name = "trb1_06_Unten";
            this.trb1_06_Unten.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trb1_06_Unten.RightToLeftLayout = true;
            this.trb1_06_Unten.Size = new System.Drawing.Size(365, 20);
            this.trb1_06_Unten.TabIndex = 1;
            this.trb1_06_Unten.TickStyle = System.Windows.Forms.TickStyle.None;
            //  
            // pbxBE1_06_AngepasstesBild 
            //  
            this.pbxBE1_06_AngepasstesBild.BackColor = System.Drawing.SystemColors.Control;
            this.pbxBE1_06_AngepasstesBild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxBE1_06_AngepasstesBild.Location = new System.Drawing.Point(22, 42);
            this.pbxBE1_06_AngepasstesBild.Name = "pbxBE1_06_AngepasstesBild";
            this.pbxBE1_06_AngepasstesBild.Size = new System.Drawing.Size(355, 209);
            this.pbxBE1_06_AngepasstesBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBE1_06_AngepasstesBild.TabIndex = 0;
            this.pbxBE1_06_AngepasstesBild.TabStop = false;
            //  
            // gbx1_06_Auswertung
            //  
            this.gbx1_06_Auswertung.Controls.Add(this.cmb1_06_Reduktionsfaktor);
            this.gbx1_06_Auswertung.Controls.Add(this.lbl1_06_ReduktionsFaktor);
            this.gbx1_06_Auswertung.Controls.Add(this.tbx1_06_Differenzwert);
            this.gbx1_06_Auswertung.Controls.Add(this.lbl1_06_Differenzwert);
            this.gbx1_06_Auswertung.Controls.Add(this.tbx1_06_Schwellwert);
            this.gbx1_06_Auswertung.Controls.Add(this.lbl1_06_Schwellwert);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_BildVerzeichnisWaehlen);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_GrenzenUebernehmen);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_GrenzenAnzeigen);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_Ref45gradAnzeigen);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_Ref0gradAnzeigen);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_ScanReset);
            this.gbx1_06_Auswertung.Controls.Add(this.lbl1_06_BildVonBild);
            this.gbx1_06_Auswertung.Controls.Add(this.prb1_06_Fortschritt);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_AuswertungAbbrechen);
            this.gbx1_06_Auswertung.Controls.Add(this.btn1_06_AuswertungStarten);
            this.gbx1_06_Auswertung.Location = new System.Drawing.Point(398, 280);
            this.gbx1_06_Auswertung.Name = "gbx1_06_Auswertung";
            this.gbx1_06_Auswertung.Size = new System.Drawing.Size(383, 291);
            this.gbx1_06_Auswertung.TabIndex = 25;
            this.gbx1_06_Auswertung.TabStop = false;
            this.gbx1_06_Auswertung.Text = "AUSWERTUNG";
            //  
            // cmb1_06_Reduktionsfaktor 
            //  
            this.cmb1_06_Reduktionsfaktor.FormattingEnabled = true;
            this.cmb1_06_Reduktionsfaktor.Location = new System.Drawing.Point(112, 142);
            this.cmb1_06_Reduktionsfaktor.Name = "cmb1_06_Reduktionsfaktor";
            this.cmb1_06_Reduktionsfaktor.Size = new System.Drawing.Size(73, 21);
            this.cmb1_06_Reduktionsfaktor.TabIndex = 50;
            //  
            // lbl1_06_ReduktionsFaktor 
            //  
            this.lbl1_06_ReduktionsFaktor.Location = new System.Drawing.Point(11, 140);
            this.lbl1_06_ReduktionsFaktor.Name = "lbl1_06_ReduktionsFaktor";
            this.lbl1_06_ReduktionsFaktor.Size = new System.Drawing.Size(95, 23);
            this.lbl1_06_ReduktionsFaktor.TabIndex = 49;
            this.lbl1_06_ReduktionsFaktor.Text = "Reduktionsfaktor:";
            this.lbl1_06_ReduktionsFaktor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // tbx1_06_Differenzwert 
            //  
            this.tbx1_06_Differenzwert.Location = new System.Drawing.Point(327, 103);
            this.tbx1_06_Differenzwert.Name = "tbx1_06_Differenzwert";
            this.tbx1_06_Differenzwert.Size = new System.Drawing.Size(49, 20);
            this.tbx1_06_Differenzwert.TabIndex = 42;
            this.tbx1_06_Differenzwert.Text = "40";
            this.tbx1_06_Differenzwert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx1_06_Differenzwert_KeyDown);
            //  
            // lbl1_06_Differenzwert 
            //  
            this.lbl1_06_Differenzwert.Location = new System.Drawing.Point(258, 101);
            this.lbl1_06_Differenzwert.Name = "lbl1_06_Differenzwert";
            this.lbl1_06_Differenzwert.Size = new System.Drawing.Size(71, 23);
            this.lbl1_06_Differenzwert.TabIndex = 41;
            this.lbl1_06_Differenzwert.Text = "Differenzwert:";
            this.lbl1_06_Differenzwert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // tbx1_06_Schwellwert 
            //  
            this.tbx1_06_Schwellwert.Location = new System.Drawing.Point(327, 80);
            this.tbx1_06_Schwellwert.Name = "tbx1_06_Schwellwert";
            this.tbx1_06_Schwellwert.Size = new System.Drawing.Size(49, 20);
            this.tbx1_06_Schwellwert.TabIndex = 40;
            this.tbx1_06_Schwellwert.Text = "200";
            this.tbx1_06_Schwellwert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx1_06_Schwellwert_KeyDown);
            //  
            // lbl1_06_Schwellwert 
            //  
            this.lbl1_06_Schwellwert.Location = new System.Drawing.Point(258, 78);
            this.lbl1_06_Schwellwert.Name = "lbl1_06_Schwellwert";
            this.lbl1_06_Schwellwert.Size = new System.Drawing.Size(71, 23);
            this.lbl1_06_Schwellwert.TabIndex = 39;
            this.lbl1_06_Schwellwert.Text = "Schwellwert:";
            this.lbl1_06_Schwellwert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //  
            // btn1_06_BildVerzeichnisWaehlen 
            //  
            this.btn1_06_BildVerzeichnisWaehlen.Location = new System.Drawing.Point(258, 23);
            this.btn1_06_BildVerzeichnisWaehlen.Name = "btn1_06_BildVerzeichnisWaehlen";
            this.btn1_06_BildVerzeichnisWaehlen.Size = new System.Drawing.Size(118, 49);
            this.btn1_06_BildVerzeichnisWaehlen.TabIndex = 38;
            this.btn1_06_BildVerzeichnisWaehlen.Text = "Bildverzeichnis wählen";
            this.btn1_06_BildVerzeichnisWaehlen.UseVisualStyleBackColor = true;
            //  
            // btn1_06_GrenzenUebernehmen 
            //  
            this.btn1_06_GrenzenUebernehmen.Location = new System.Drawing.Point(134, 78);
            this.btn1_06_GrenzenUebernehmen.Name = "btn1_06_GrenzenUebernehmen";
            this.btn1_06_GrenzenUebernehmen.Size = new System.Drawing.Size(118, 49);
            this.btn1_06_GrenzenUebernehmen.TabIndex = 37;
            this.btn1_06_GrenzenUebernehmen.Text = "Grenzen übernehmen";
            this.btn1_06_GrenzenUebernehmen.UseVisualStyleBackColor = true;
            //  
            // btn1_06_GrenzenAnzeigen 
            //  
            this.btn1_06_GrenzenAnzeigen.Location = new System.Drawing.Point(9, 78);
        }
    }
}
