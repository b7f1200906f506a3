namespace nccad
{
    public partial class frmAssistentRalraTia : System.Windows.Forms.Form
    {
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Needs all these controls already constructed; the 3D-scan tab control starts hidden.
        /// </summary>
        private void InitializeComponentPart5()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmAssistentRalraTia));
            pbx1.BackgroundImage = (global::System.Drawing.Image)resources.GetObject("pbx1.BackgroundImage");
            pbx1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbx1.Location = new global::System.Drawing.Point(18, 19);
            pbx1.Name = "pbx1";
            pbx1.Size = new global::System.Drawing.Size(50, 50);
            pbx1.TabIndex = 18;
            pbx1.TabStop = false;
            // 
            // rbtn0_00_6_Randkontur
            // 
            rbtn0_00_6_Randkontur.Location = new global::System.Drawing.Point(85, 413);
            rbtn0_00_6_Randkontur.Name = "rbtn0_00_6_Randkontur";
            rbtn0_00_6_Randkontur.Size = new global::System.Drawing.Size(185, 23);
            rbtn0_00_6_Randkontur.TabIndex = 17;
            rbtn0_00_6_Randkontur.Text = "6 - Randkontur";
            rbtn0_00_6_Randkontur.UseVisualStyleBackColor = true;
            rbtn0_00_6_Randkontur.Click += new global::System.EventHandler(rbtn0_00_Click);
            // 
            // rbtn0_00_5_2DFlaeche
            // 
            rbtn0_00_5_2DFlaeche.Location = new global::System.Drawing.Point(85, 337);
            rbtn0_00_5_2DFlaeche.Name = "rbtn0_00_5_2DFlaeche";
            rbtn0_00_5_2DFlaeche.Size = new global::System.Drawing.Size(185, 23);
            rbtn0_00_5_2DFlaeche.TabIndex = 16;
            rbtn0_00_5_2DFlaeche.Text = "5 - 2D-Fläche";
            rbtn0_00_5_2DFlaeche.UseVisualStyleBackColor = true;
            rbtn0_00_5_2DFlaeche.Click += new global::System.EventHandler(rbtn0_00_Click);
            // 
            // rbtn0_00_4_SchnittLinear
            // 
            rbtn0_00_4_SchnittLinear.Location = new global::System.Drawing.Point(85, 261);
            rbtn0_00_4_SchnittLinear.Name = "rbtn0_00_4_SchnittLinear";
            rbtn0_00_4_SchnittLinear.Size = new global::System.Drawing.Size(185, 23);
            rbtn0_00_4_SchnittLinear.TabIndex = 15;
            rbtn0_00_4_SchnittLinear.Text = "4 -Schnitt linear";
            rbtn0_00_4_SchnittLinear.UseVisualStyleBackColor = true;
            rbtn0_00_4_SchnittLinear.Click += new global::System.EventHandler(rbtn0_00_Click);
            // 
            // rbtn0_00_3_SchnittRotieren
            // 
            rbtn0_00_3_SchnittRotieren.Location = new global::System.Drawing.Point(85, 185);
            rbtn0_00_3_SchnittRotieren.Name = "rbtn0_00_3_SchnittRotieren";
            rbtn0_00_3_SchnittRotieren.Size = new global::System.Drawing.Size(185, 23);
            rbtn0_00_3_SchnittRotieren.TabIndex = 14;
            rbtn0_00_3_SchnittRotieren.Text = "3 - Schnitt rotieren";
            rbtn0_00_3_SchnittRotieren.UseVisualStyleBackColor = true;
            rbtn0_00_3_SchnittRotieren.Click += new global::System.EventHandler(rbtn0_00_Click);
            // 
            // rbtn0_00_2_Oberflaeche
            // 
            rbtn0_00_2_Oberflaeche.Enabled = false;
            rbtn0_00_2_Oberflaeche.Location = new global::System.Drawing.Point(85, 109);
            rbtn0_00_2_Oberflaeche.Name = "rbtn0_00_2_Oberflaeche";
            rbtn0_00_2_Oberflaeche.Size = new global::System.Drawing.Size(185, 23);
            rbtn0_00_2_Oberflaeche.TabIndex = 13;
            rbtn0_00_2_Oberflaeche.Text = "2 - Oberflächenstruktur";
            rbtn0_00_2_Oberflaeche.UseVisualStyleBackColor = true;
            rbtn0_00_2_Oberflaeche.Click += new global::System.EventHandler(rbtn0_00_Click);
            // 
            // rbtn0_00_1_3DKoerper
            // 
            rbtn0_00_1_3DKoerper.Enabled = false;
            rbtn0_00_1_3DKoerper.Location = new global::System.Drawing.Point(85, 33);
            rbtn0_00_1_3DKoerper.Name = "rbtn0_00_1_3DKoerper";
            rbtn0_00_1_3DKoerper.Size = new global::System.Drawing.Size(185, 23);
            rbtn0_00_1_3DKoerper.TabIndex = 12;
            rbtn0_00_1_3DKoerper.Text = "1 - 3D-Körper";
            rbtn0_00_1_3DKoerper.UseVisualStyleBackColor = true;
            rbtn0_00_1_3DKoerper.Click += new global::System.EventHandler(rbtn0_00_Click);
            // 
            // gbxBF02_RalraTiaMethode
            // 
            gbxBF02_RalraTiaMethode.Controls.Add(rtbBF0_00_RalraTiaMethode);
            gbxBF02_RalraTiaMethode.Location = new global::System.Drawing.Point(6, 3);
            gbxBF02_RalraTiaMethode.Name = "gbxBF02_RalraTiaMethode";
            gbxBF02_RalraTiaMethode.Size = new global::System.Drawing.Size(382, 594);
            gbxBF02_RalraTiaMethode.TabIndex = 0;
            gbxBF02_RalraTiaMethode.TabStop = false;
            gbxBF02_RalraTiaMethode.Text = "MAX 3D Scanning-Methode";
            // 
            // rtbBF0_00_RalraTiaMethode
            // 
            rtbBF0_00_RalraTiaMethode.Location = new global::System.Drawing.Point(5, 15);
            rtbBF0_00_RalraTiaMethode.Name = "rtbBF0_00_RalraTiaMethode";
            rtbBF0_00_RalraTiaMethode.Size = new global::System.Drawing.Size(371, 573);
            rtbBF0_00_RalraTiaMethode.TabIndex = 0;
            rtbBF0_00_RalraTiaMethode.Text = "";
            rtbBF0_00_RalraTiaMethode.WordWrap = false;
            rtbBF0_00_RalraTiaMethode.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(rtbBF0_00_RalraTiaMethode_MouseDoubleClick);
            // 
            // tbcAssistent3Dscan
            // 
            tbcAssistent3Dscan.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            tbcAssistent3Dscan.Controls.Add(tbp0_00_Methode);
            tbcAssistent3Dscan.Controls.Add(tbp1_01);
            tbcAssistent3Dscan.Controls.Add(tbp1_02);
            tbcAssistent3Dscan.Controls.Add(tbp1_03);
            tbcAssistent3Dscan.Controls.Add(tbp1_04);
            tbcAssistent3Dscan.Controls.Add(tbp1_05);
            tbcAssistent3Dscan.Controls.Add(tbp1_06);
            tbcAssistent3Dscan.Controls.Add(tbp1_07);
            tbcAssistent3Dscan.Controls.Add(tbp3_02);
            tbcAssistent3Dscan.Controls.Add(tbp3_03);
            tbcAssistent3Dscan.Controls.Add(tbp3_04);
            tbcAssistent3Dscan.Controls.Add(tbp3_05);
            tbcAssistent3Dscan.Controls.Add(tbp3_06);
            tbcAssistent3Dscan.Controls.Add(tbp3_07);
            tbcAssistent3Dscan.Controls.Add(tbp5_02);
            tbcAssistent3Dscan.Location = new global::System.Drawing.Point(545, 4);
            tbcAssistent3Dscan.Name = "tbcAssistent3Dscan";
            tbcAssistent3Dscan.SelectedIndex = 0;
            tbcAssistent3Dscan.Size = new global::System.Drawing.Size(820, 670);
            tbcAssistent3Dscan.TabIndex = 30;
            tbcAssistent3Dscan.Visible = false;
            // 
            // tbp3_02
            // 
            tbp3_02.Controls.Add(pnlBF3_02_JustageBild);
            tbp3_02.Location = new global::System.Drawing.Point(4, 22);
            tbp3_02.Name = "tbp3_02";
            tbp3_02.Size = new global::System.Drawing.Size(812, 644);
            tbp3_02.TabIndex = 21;
            tbp3_02.Text = "tbp3_02";
            tbp3_02.UseVisualStyleBackColor = true;
            // 
            // pnlBF3_02_JustageBild
            // 
            pnlBF3_02_JustageBild.BackColor = global::System.Drawing.SystemColors.Control;
            pnlBF3_02_JustageBild.Controls.Add(gbxBF3_02_Beispiel);
            pnlBF3_02_JustageBild.Controls.Add(gbxBF3_02_BildJustage);
            pnlBF3_02_JustageBild.Controls.Add(gbxBF3_02_LiveBild);
            pnlBF3_02_JustageBild.Location = new global::System.Drawing.Point(3, 3);
            pnlBF3_02_JustageBild.Name = "pnlBF3_02_JustageBild";
            pnlBF3_02_JustageBild.Size = new global::System.Drawing.Size(790, 600);
            pnlBF3_02_JustageBild.TabIndex = 32;
            // 
            // gbxBF3_02_Beispiel
            // 
            gbxBF3_02_Beispiel.Controls.Add(pictureBox6);
            gbxBF3_02_Beispiel.Location = new global::System.Drawing.Point(398, 3);
            gbxBF3_02_Beispiel.Name = "gbxBF3_02_Beispiel";
            gbxBF3_02_Beispiel.Size = new global::System.Drawing.Size(386, 290);
            gbxBF3_02_Beispiel.TabIndex = 61;
            gbxBF3_02_Beispiel.TabStop = false;
            gbxBF3_02_Beispiel.Text = "Beispiel";
            // 
            // pictureBox6
            // 
            pictureBox6.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBox6.Image = (global::System.Drawing.Image)resources.GetObject("pictureBox6.Image");
            pictureBox6.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            pictureBox6.Location = new global::System.Drawing.Point(44, 58);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new global::System.Drawing.Size(300, 168);
            pictureBox6.TabIndex = 62;
            pictureBox6.TabStop = false;
            // 
            // gbxBF3_02_BildJustage
            // 
            gbxBF3_02_BildJustage.Controls.Add(pictureBox16);
            gbxBF3_02_BildJustage.Controls.Add(rtbBF3_02_JustageBild);
            gbxBF3_02_BildJustage.Location = new global::System.Drawing.Point(3, 294);
            gbxBF3_02_BildJustage.Name = "gbxBF3_02_BildJustage";
            gbxBF3_02_BildJustage.Size = new global::System.Drawing.Size(779, 305);
            gbxBF3_02_BildJustage.TabIndex = 21;
            gbxBF3_02_BildJustage.TabStop = false;
            gbxBF3_02_BildJustage.Text = "Bild Justage";
            // 
            // pictureBox16
            // 
            pictureBox16.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBox16.Image = (global::System.Drawing.Image)resources.GetObject("pictureBox16.Image");
            pictureBox16.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            pictureBox16.Location = new global::System.Drawing.Point(240, 18);
            pictureBox16.Name = "pictureBox16";
            pictureBox16.Size = new global::System.Drawing.Size(280, 280);
            pictureBox16.TabIndex = 59;
            pictureBox16.TabStop = false;
            // 
            // rtbBF3_02_JustageBild
            // 
            rtbBF3_02_JustageBild.Location = new global::System.Drawing.Point(6, 18);
            rtbBF3_02_JustageBild.Name = "rtbBF3_02_JustageBild";
            rtbBF3_02_JustageBild.Size = new global::System.Drawing.Size(228, 280);
            rtbBF3_02_JustageBild.TabIndex = 24;
            rtbBF3_02_JustageBild.Text = "";
            rtbBF3_02_JustageBild.WordWrap = false;
            rtbBF3_02_JustageBild.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(rtbBF3_02_JustageBild_MouseDoubleClick);
            // 
            // gbxBF3_02_LiveBild
            // 
            gbxBF3_02_LiveBild.Controls.Add(pbxBF3_02_LiveBild);
            gbxBF3_02_LiveBild.Location = new global::System.Drawing.Point(3, 3);
            gbxBF3_02_LiveBild.Name = "gbxBF3_02_LiveBild";
            gbxBF3_02_LiveBild.Size = new global::System.Drawing.Size(389, 290);
            gbxBF3_02_LiveBild.TabIndex = 2;
            gbxBF3_02_LiveBild.TabStop = false;
            gbxBF3_02_LiveBild.Text = "Live-Bild";
            // 
            // pbxBF3_02_LiveBild
            // 
            pbxBF3_02_LiveBild.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBF3_02_LiveBild.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF3_02_LiveBild.InitialImage = null;
            pbxBF3_02_LiveBild.Location = new global::System.Drawing.Point(8, 41);
            pbxBF3_02_LiveBild.Name = "pbxBF3_02_LiveBild";
            pbxBF3_02_LiveBild.Size = new global::System.Drawing.Size(375, 236);
            pbxBF3_02_LiveBild.TabIndex = 1;
            pbxBF3_02_LiveBild.TabStop = false;
            // 
            // tbp3_03
            // 
            tbp3_03.Controls.Add(pnlBF3_03_JustageWinkel);
            tbp3_03.Location = new global::System.Drawing.Point(4, 22);
            tbp3_03.Name = "tbp3_03";
            tbp3_03.Size = new global::System.Drawing.Size(812, 644);
            tbp3_03.TabIndex = 22;
            tbp3_03.Text = "tbp3_03";
            tbp3_03.UseVisualStyleBackColor = true;
            // 
            // pnlBF3_03_JustageWinkel
            // 
            pnlBF3_03_JustageWinkel.BackColor = global::System.Drawing.SystemColors.Control;
            pnlBF3_03_JustageWinkel.Controls.Add(gbxBF3_03_WinkelJustage);
            pnlBF3_03_JustageWinkel.Controls.Add(gbxBF3_03_LiveBild);
            pnlBF3_03_JustageWinkel.Location = new global::System.Drawing.Point(3, 3);
            pnlBF3_03_JustageWinkel.Name = "pnlBF3_03_JustageWinkel";
            pnlBF3_03_JustageWinkel.Size = new global::System.Drawing.Size(790, 600);
            pnlBF3_03_JustageWinkel.TabIndex = 33;
            // 
            // gbxBF3_03_WinkelJustage
            // 
            gbxBF3_03_WinkelJustage.Controls.Add(gbxBF3_03_Steuern);
            gbxBF3_03_WinkelJustage.Controls.Add(pictureBox38);
            gbxBF3_03_WinkelJustage.Controls.Add(rtbBF3_03_JustageWinkel);
            gbxBF3_03_WinkelJustage.Location = new global::System.Drawing.Point(3, 294);
            gbxBF3_03_WinkelJustage.Name = "gbxBF3_03_WinkelJustage";
            gbxBF3_03_WinkelJustage.Size = new global::System.Drawing.Size(779, 305);
            gbxBF3_03_WinkelJustage.TabIndex = 21;
            gbxBF3_03_WinkelJustage.TabStop = false;
            gbxBF3_03_WinkelJustage.Text = "Winkel Justage";
            // 
            // gbxBF3_03_Steuern
            // 
            gbxBF3_03_Steuern.Controls.Add(tbx3_03_Laser);
            gbxBF3_03_Steuern.Controls.Add(lbl3_03_Laser);
            gbxBF3_03_Steuern.Controls.Add(trb3_03_Laser);
            gbxBF3_03_Steuern.Controls.Add(cbx3_03_LaserEinAus);
            gbxBF3_03_Steuern.Controls.Add(btn3_03_45minus);
            gbxBF3_03_Steuern.Controls.Add(btn3_03_45plus);
            gbxBF3_03_Steuern.Location = new global::System.Drawing.Point(525, 18);
            gbxBF3_03_Steuern.Name = "gbxBF3_03_Steuern";
            gbxBF3_03_Steuern.Size = new global::System.Drawing.Size(250, 280);
            gbxBF3_03_Steuern.TabIndex = 61;
            gbxBF3_03_Steuern.TabStop = false;
            gbxBF3_03_Steuern.Text = "Steuern";
            // 
            // tbx3_03_Laser
            // 
            tbx3_03_Laser.Location = new global::System.Drawing.Point(170, 50);
            tbx3_03_Laser.Name = "tbx3_03_Laser";
            tbx3_03_Laser.Size = new global::System.Drawing.Size(29, 20);
            tbx3_03_Laser.TabIndex = 73;
            tbx3_03_Laser.Text = "15.0";
            tbx3_03_Laser.KeyDown += new global::System.Windows.Forms.KeyEventHandler(tbx_Laser_KeyDown);
            tbx3_03_Laser.Leave += new global::System.EventHandler(tbx_Laser_Leave);
            // 
            // lbl3_03_Laser
            // 
            lbl3_03_Laser.Location = new global::System.Drawing.Point(15, 49);
            lbl3_03_Laser.Name = "lbl3_03_Laser";
            lbl3_03_Laser.Size = new global::System.Drawing.Size(100, 23);
            lbl3_03_Laser.TabIndex = 58;
            lbl3_03_Laser.Text = "Laser-Helligkeit:";
            lbl3_03_Laser.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trb3_03_Laser
            // 
            trb3_03_Laser.AutoSize = false;
            trb3_03_Laser.LargeChange = 1;
            trb3_03_Laser.Location = new global::System.Drawing.Point(6, 77);
            trb3_03_Laser.Maximum = 250;
            trb3_03_Laser.Name = "trb3_03_Laser";
            trb3_03_Laser.Size = new global::System.Drawing.Size(238, 25);
            trb3_03_Laser.SmallChange = 5;
            trb3_03_Laser.TabIndex = 57;
            trb3_03_Laser.TickFrequency = 10;
            trb3_03_Laser.ValueChanged += new global::System.EventHandler(trb_Laser_ValueChanged);
            trb3_03_Laser.MouseDown += new global::System.Windows.Forms.MouseEventHandler(trb_Laser_MouseDown);
            trb3_03_Laser.MouseUp += new global::System.Windows.Forms.MouseEventHandler(trb_Laser_MouseUp);
            // 
            // cbx3_03_LaserEinAus
            // 
            cbx3_03_LaserEinAus.Location = new global::System.Drawing.Point(15, 20);
            cbx3_03_LaserEinAus.Name = "cbx3_03_LaserEinAus";
            cbx3_03_LaserEinAus.Size = new global::System.Drawing.Size(119, 25);
            cbx3_03_LaserEinAus.TabIndex = 56;
            cbx3_03_LaserEinAus.Text = "Laser EIN/AUS";
            cbx3_03_LaserEinAus.UseVisualStyleBackColor = true;
            cbx3_03_LaserEinAus.CheckedChanged += new global::System.EventHandler(cbx3_03_LaserEinAus_CheckedChanged);
            // 
            // btn3_03_45minus
            // 
            btn3_03_45minus.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_03_45minus.Location = new global::System.Drawing.Point(150, 161);
            btn3_03_45minus.Name = "btn3_03_45minus";
            btn3_03_45minus.Size = new global::System.Drawing.Size(80, 25);
            btn3_03_45minus.TabIndex = 55;
            btn3_03_45minus.Text = "-45° drehen";
            btn3_03_45minus.UseVisualStyleBackColor = true;
            btn3_03_45minus.Click += new global::System.EventHandler(btn3_03_45minus_Click);
            // 
            // btn3_03_45plus
            // 
            btn3_03_45plus.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_03_45plus.Location = new global::System.Drawing.Point(6, 161);
            btn3_03_45plus.Name = "btn3_03_45plus";
            btn3_03_45plus.Size = new global::System.Drawing.Size(80, 25);
            btn3_03_45plus.TabIndex = 54;
            btn3_03_45plus.Text = "+45° drehen";
            btn3_03_45plus.UseVisualStyleBackColor = true;
            btn3_03_45plus.Click += new global::System.EventHandler(btn3_03_45plus_Click);
            // 
            // pictureBox38
            // 
            pictureBox38.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBox38.Image = (global::System.Drawing.Image)resources.GetObject("pictureBox38.Image");
            pictureBox38.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            pictureBox38.Location = new global::System.Drawing.Point(240, 18);
            pictureBox38.Name = "pictureBox38";
            pictureBox38.Size = new global::System.Drawing.Size(280, 280);
            pictureBox38.TabIndex = 59;
            pictureBox38.TabStop = false;
            // 
            // rtbBF3_03_JustageWinkel
            // 
            rtbBF3_03_JustageWinkel.Location = new global::System.Drawing.Point(6, 18);
            rtbBF3_03_JustageWinkel.Name = "rtbBF3_03_JustageWinkel";
            rtbBF3_03_JustageWinkel.Size = new global::System.Drawing.Size(228, 280);
            rtbBF3_03_JustageWinkel.TabIndex = 24;
            rtbBF3_03_JustageWinkel.Text = "";
            rtbBF3_03_JustageWinkel.WordWrap = false;
            rtbBF3_03_JustageWinkel.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(rtbBF3_03_JustageWinkel_MouseDoubleClick);
            // 
            // gbxBF3_03_LiveBild
            // 
            gbxBF3_03_LiveBild.Controls.Add(pbxBF3_03_LiveBild);
            gbxBF3_03_LiveBild.Location = new global::System.Drawing.Point(3, 3);
            gbxBF3_03_LiveBild.Name = "gbxBF3_03_LiveBild";
            gbxBF3_03_LiveBild.Size = new global::System.Drawing.Size(389, 290);
            gbxBF3_03_LiveBild.TabIndex = 2;
            gbxBF3_03_LiveBild.TabStop = false;
            gbxBF3_03_LiveBild.Text = "Live-Bild";
            // 
            // pbxBF3_03_LiveBild
            // 
            pbxBF3_03_LiveBild.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBF3_03_LiveBild.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF3_03_LiveBild.InitialImage = null;
            pbxBF3_03_LiveBild.Location = new global::System.Drawing.Point(8, 41);
            pbxBF3_03_LiveBild.Name = "pbxBF3_03_LiveBild";
            pbxBF3_03_LiveBild.Size = new global::System.Drawing.Size(375, 236);
            pbxBF3_03_LiveBild.TabIndex = 1;
            pbxBF3_03_LiveBild.TabStop = false;
            // 
            // tbp3_05
            // 
            tbp3_05.Controls.Add(pnlBF3_05_ScanVorbereitung);
            tbp3_05.Location = new global::System.Drawing.Point(4, 22);
            tbp3_05.Name = "tbp3_05";
            tbp3_05.Size = new global::System.Drawing.Size(812, 644);
            tbp3_05.TabIndex = 19;
            tbp3_05.Text = "tbp3_05";
            tbp3_05.UseVisualStyleBackColor = true;
            // 
            // pnlBF3_05_ScanVorbereitung
            // 
            pnlBF3_05_ScanVorbereitung.BackColor = global::System.Drawing.SystemColors.Control;
            pnlBF3_05_ScanVorbereitung.Controls.Add(gbxBF3_05_ReferenzenErmitteln);
            pnlBF3_05_ScanVorbereitung.Controls.Add(gbxBE3_05_SnapShot);
            pnlBF3_05_ScanVorbereitung.Controls.Add(gbxBF3_05_LiveBild);
            pnlBF3_05_ScanVorbereitung.Location = new global::System.Drawing.Point(3, 3);
            pnlBF3_05_ScanVorbereitung.Name = "pnlBF3_05_ScanVorbereitung";
            pnlBF3_05_ScanVorbereitung.Size = new global::System.Drawing.Size(790, 600);
            pnlBF3_05_ScanVorbereitung.TabIndex = 32;
            // 
            // gbxBF3_05_ReferenzenErmitteln
            // 
            gbxBF3_05_ReferenzenErmitteln.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            gbxBF3_05_ReferenzenErmitteln.Controls.Add(gbxBE3_05_45Referenz);
            gbxBF3_05_ReferenzenErmitteln.Controls.Add(gbxBE3_05_Steuern);
            gbxBF3_05_ReferenzenErmitteln.Controls.Add(pbxBF3_05);
            gbxBF3_05_ReferenzenErmitteln.Controls.Add(rtbBF3_05_Referenz45Ermitteln);
            gbxBF3_05_ReferenzenErmitteln.Location = new global::System.Drawing.Point(3, 294);
            gbxBF3_05_ReferenzenErmitteln.Name = "gbxBF3_05_ReferenzenErmitteln";
            gbxBF3_05_ReferenzenErmitteln.Size = new global::System.Drawing.Size(783, 303);
            gbxBF3_05_ReferenzenErmitteln.TabIndex = 26;
            gbxBF3_05_ReferenzenErmitteln.TabStop = false;
            gbxBF3_05_ReferenzenErmitteln.Text = "Referenzen ermitteln";
            // 
            // gbxBE3_05_45Referenz
            // 
            gbxBE3_05_45Referenz.Controls.Add(label18);
            gbxBE3_05_45Referenz.Controls.Add(btn3_05_Ref45zuweisen);
            gbxBE3_05_45Referenz.Controls.Add(btn3_05_45gradReferenzSuchen);
            gbxBE3_05_45Referenz.Controls.Add(btn3_05_45gradReferenzLaden);
            gbxBE3_05_45Referenz.Controls.Add(btn3_05_45gradReferenzSnapshot);
            gbxBE3_05_45Referenz.Location = new global::System.Drawing.Point(526, 104);
            gbxBE3_05_45Referenz.Name = "gbxBE3_05_45Referenz";
            gbxBE3_05_45Referenz.Size = new global::System.Drawing.Size(250, 80);
            gbxBE3_05_45Referenz.TabIndex = 63;
            gbxBE3_05_45Referenz.TabStop = false;
            gbxBE3_05_45Referenz.Text = "45°-Referenz";
            // 
            // label18
            // 
            label18.Location = new global::System.Drawing.Point(105, 13);
            label18.Name = "label18";
            label18.Size = new global::System.Drawing.Size(40, 25);
            label18.TabIndex = 52;
            label18.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn3_05_Ref45zuweisen
            // 
            btn3_05_Ref45zuweisen.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_05_Ref45zuweisen.Location = new global::System.Drawing.Point(152, 47);
            btn3_05_Ref45zuweisen.Name = "btn3_05_Ref45zuweisen";
            btn3_05_Ref45zuweisen.Size = new global::System.Drawing.Size(80, 25);
            btn3_05_Ref45zuweisen.TabIndex = 49;
            btn3_05_Ref45zuweisen.Text = "Speichern";
            btn3_05_Ref45zuweisen.UseVisualStyleBackColor = true;
            btn3_05_Ref45zuweisen.Click += new global::System.EventHandler(btn3_05_Ref45zuweisen_Click);
            // 
            // btn3_05_45gradReferenzSuchen
            // 
            btn3_05_45gradReferenzSuchen.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_05_45gradReferenzSuchen.Location = new global::System.Drawing.Point(7, 47);
            btn3_05_45gradReferenzSuchen.Name = "btn3_05_45gradReferenzSuchen";
            btn3_05_45gradReferenzSuchen.Size = new global::System.Drawing.Size(80, 25);
            btn3_05_45gradReferenzSuchen.TabIndex = 48;
            btn3_05_45gradReferenzSuchen.Text = "Suchen";
            btn3_05_45gradReferenzSuchen.UseVisualStyleBackColor = true;
            btn3_05_45gradReferenzSuchen.Click += new global::System.EventHandler(btn3_05_45gradReferenzSuchen_Click);
            // 
            // btn3_05_45gradReferenzLaden
            // 
            btn3_05_45gradReferenzLaden.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_05_45gradReferenzLaden.Location = new global::System.Drawing.Point(152, 16);
            btn3_05_45gradReferenzLaden.Name = "btn3_05_45gradReferenzLaden";
            btn3_05_45gradReferenzLaden.Size = new global::System.Drawing.Size(80, 25);
            btn3_05_45gradReferenzLaden.TabIndex = 47;
            btn3_05_45gradReferenzLaden.Text = "Laden";
            btn3_05_45gradReferenzLaden.UseVisualStyleBackColor = true;
            btn3_05_45gradReferenzLaden.Click += new global::System.EventHandler(btn3_05_45gradReferenzLaden_Click);
            // 
            // btn3_05_45gradReferenzSnapshot
            // 
            btn3_05_45gradReferenzSnapshot.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_05_45gradReferenzSnapshot.Location = new global::System.Drawing.Point(6, 16);
            btn3_05_45gradReferenzSnapshot.Name = "btn3_05_45gradReferenzSnapshot";
            btn3_05_45gradReferenzSnapshot.Size = new global::System.Drawing.Size(80, 25);
            btn3_05_45gradReferenzSnapshot.TabIndex = 39;
            btn3_05_45gradReferenzSnapshot.Text = "Snapshot";
            btn3_05_45gradReferenzSnapshot.UseVisualStyleBackColor = true;
            btn3_05_45gradReferenzSnapshot.Click += new global::System.EventHandler(btn3_05_45gradReferenzSnapshot_Click);
            // 
            // gbxBE3_05_Steuern
            // 
            gbxBE3_05_Steuern.Controls.Add(btn3_05_45minus);
            gbxBE3_05_Steuern.Controls.Add(btn3_05_45plus);
            gbxBE3_05_Steuern.Location = new global::System.Drawing.Point(526, 11);
            gbxBE3_05_Steuern.Name = "gbxBE3_05_Steuern";
            gbxBE3_05_Steuern.Size = new global::System.Drawing.Size(250, 86);
            gbxBE3_05_Steuern.TabIndex = 62;
            gbxBE3_05_Steuern.TabStop = false;
            gbxBE3_05_Steuern.Text = "Steuern";
            // 
            // btn3_05_45minus
            // 
            btn3_05_45minus.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_05_45minus.Location = new global::System.Drawing.Point(152, 31);
            btn3_05_45minus.Name = "btn3_05_45minus";
            btn3_05_45minus.Size = new global::System.Drawing.Size(80, 25);
            btn3_05_45minus.TabIndex = 55;
            btn3_05_45minus.Text = "-45° drehen";
            btn3_05_45minus.UseVisualStyleBackColor = true;
            btn3_05_45minus.Click += new global::System.EventHandler(btn3_05_45minus_Click);
            // 
            // btn3_05_45plus
            // 
            btn3_05_45plus.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_05_45plus.Location = new global::System.Drawing.Point(7, 31);
            btn3_05_45plus.Name = "btn3_05_45plus";
            btn3_05_45plus.Size = new global::System.Drawing.Size(80, 25);
            btn3_05_45plus.TabIndex = 54;
            btn3_05_45plus.Text = "+45° drehen";
            btn3_05_45plus.UseVisualStyleBackColor = true;
            btn3_05_45plus.Click += new global::System.EventHandler(btn3_05_45plus_Click);
            // 
            // pbxBF3_05
            // 
            pbxBF3_05.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF3_05.Image = (global::System.Drawing.Image)resources.GetObject("pbxBF3_05.Image");
            pbxBF3_05.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            pbxBF3_05.Location = new global::System.Drawing.Point(240, 18);
            pbxBF3_05.Name = "pbxBF3_05";
            pbxBF3_05.Size = new global::System.Drawing.Size(280, 280);
            pbxBF3_05.TabIndex = 59;
            pbxBF3_05.TabStop = false;
            // 
            // rtbBF3_05_Referenz45Ermitteln
            // 
            rtbBF3_05_Referenz45Ermitteln.Location = new global::System.Drawing.Point(6, 18);
            rtbBF3_05_Referenz45Ermitteln.Name = "rtbBF3_05_Referenz45Ermitteln";
            rtbBF3_05_Referenz45Ermitteln.Size = new global::System.Drawing.Size(228, 280);
            rtbBF3_05_Referenz45Ermitteln.TabIndex = 24;
            rtbBF3_05_Referenz45Ermitteln.Text = "";
            rtbBF3_05_Referenz45Ermitteln.WordWrap = false;
            rtbBF3_05_Referenz45Ermitteln.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(rtbBF3_05_Referenz45Ermitteln_MouseDoubleClick);
            // 
            // gbxBE3_05_SnapShot
            // 
            gbxBE3_05_SnapShot.Controls.Add(trb3_05_Laserlinie);
            gbxBE3_05_SnapShot.Controls.Add(pbxBE3_05_Snapshot);
            gbxBE3_05_SnapShot.Location = new global::System.Drawing.Point(398, 3);
            gbxBE3_05_SnapShot.Name = "gbxBE3_05_SnapShot";
            gbxBE3_05_SnapShot.Size = new global::System.Drawing.Size(389, 290);
            gbxBE3_05_SnapShot.TabIndex = 24;
            gbxBE3_05_SnapShot.TabStop = false;
            gbxBE3_05_SnapShot.Text = "Snapshot";
            // 
            // trb3_05_Laserlinie
            // 
            trb3_05_Laserlinie.AutoSize = false;
            trb3_05_Laserlinie.BackColor = global::System.Drawing.SystemColors.Control;
            trb3_05_Laserlinie.Location = new global::System.Drawing.Point(10, 16);
            trb3_05_Laserlinie.Maximum = 100;
            trb3_05_Laserlinie.Name = "trb3_05_Laserlinie";
            trb3_05_Laserlinie.Size = new global::System.Drawing.Size(375, 25);
            trb3_05_Laserlinie.TabIndex = 5;
            trb3_05_Laserlinie.TickStyle = global::System.Windows.Forms.TickStyle.None;
            trb3_05_Laserlinie.MouseDown += new global::System.Windows.Forms.MouseEventHandler(trb3_05_Laserlinie_MouseDown);
            trb3_05_Laserlinie.MouseUp += new global::System.Windows.Forms.MouseEventHandler(trb3_05_Laserlinie_MouseUp);
            // 
            // pbxBE3_05_Snapshot
            // 
            pbxBE3_05_Snapshot.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBE3_05_Snapshot.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBE3_05_Snapshot.InitialImage = ResNccad.Properties.Resources.CD_Label_BackGround;
            pbxBE3_05_Snapshot.Location = new global::System.Drawing.Point(10, 41);
            pbxBE3_05_Snapshot.Name = "pbxBE3_05_Snapshot";
            pbxBE3_05_Snapshot.Size = new global::System.Drawing.Size(375, 236);
            pbxBE3_05_Snapshot.TabIndex = 1;
            pbxBE3_05_Snapshot.TabStop = false;
            // 
            // gbxBF3_05_LiveBild
            // 
            gbxBF3_05_LiveBild.Controls.Add(pbxBF3_05_LiveBild);
            gbxBF3_05_LiveBild.Location = new global::System.Drawing.Point(3, 3);
            gbxBF3_05_LiveBild.Name = "gbxBF3_05_LiveBild";
            gbxBF3_05_LiveBild.Size = new global::System.Drawing.Size(389, 290);
            gbxBF3_05_LiveBild.TabIndex = 2;
            gbxBF3_05_LiveBild.TabStop = false;
            gbxBF3_05_LiveBild.Text = "Live-Bild";
            // 
            // pbxBF3_05_LiveBild
            // 
            pbxBF3_05_LiveBild.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBF3_05_LiveBild.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF3_05_LiveBild.InitialImage = null;
            pbxBF3_05_LiveBild.Location = new global::System.Drawing.Point(10, 41);
            pbxBF3_05_LiveBild.Name = "pbxBF3_05_LiveBild";
            pbxBF3_05_LiveBild.Size = new global::System.Drawing.Size(375, 236);
            pbxBF3_05_LiveBild.TabIndex = 1;
            pbxBF3_05_LiveBild.TabStop = false;
            // 
            // tbp3_06
            // 
            tbp3_06.Controls.Add(pnlBF3_06_ScanVorbereitung);
            tbp3_06.Location = new global::System.Drawing.Point(4, 22);
            tbp3_06.Name = "tbp3_06";
            tbp3_06.Size = new global::System.Drawing.Size(812, 644);
            tbp3_06.TabIndex = 20;
            tbp3_06.Text = "tbp3_06";
            tbp3_06.UseVisualStyleBackColor = true;
            // 
            // pnlBF3_06_ScanVorbereitung
            // 
            pnlBF3_06_ScanVorbereitung.BackColor = global::System.Drawing.SystemColors.Control;
            pnlBF3_06_ScanVorbereitung.Controls.Add(gbxBE3_06_Bild);
            pnlBF3_06_ScanVorbereitung.Controls.Add(gbxBE3_06_SnapShot);
            pnlBF3_06_ScanVorbereitung.Controls.Add(gbxBF3_06_LiveBild);
            pnlBF3_06_ScanVorbereitung.Location = new global::System.Drawing.Point(3, 3);
            pnlBF3_06_ScanVorbereitung.Name = "pnlBF3_06_ScanVorbereitung";
            pnlBF3_06_ScanVorbereitung.Size = new global::System.Drawing.Size(790, 600);
            pnlBF3_06_ScanVorbereitung.TabIndex = 32;
            // 
            // gbxBE3_06_Bild
            // 
            gbxBE3_06_Bild.Controls.Add(tbx3_06_Laser);
            gbxBE3_06_Bild.Controls.Add(lbl3_06_Laser);
            gbxBE3_06_Bild.Controls.Add(trb3_06_Laser);
            gbxBE3_06_Bild.Controls.Add(cmb3_06_KameraAuswahl);
            gbxBE3_06_Bild.Controls.Add(btn3_06_StartKamera);
            gbxBE3_06_Bild.Controls.Add(gbxBE3_06_Objektbild);
            gbxBE3_06_Bild.Controls.Add(gbxBE3_06_Steuern);
            gbxBE3_06_Bild.Controls.Add(pbxBF3_06);
            gbxBE3_06_Bild.Controls.Add(rtbBF3_06_BildErmitteln);
            gbxBE3_06_Bild.Location = new global::System.Drawing.Point(3, 294);
            gbxBE3_06_Bild.Name = "gbxBE3_06_Bild";
            gbxBE3_06_Bild.Size = new global::System.Drawing.Size(780, 303);
            gbxBE3_06_Bild.TabIndex = 27;
            gbxBE3_06_Bild.TabStop = false;
            gbxBE3_06_Bild.Text = "Bild erzeugen und speichern";
            // 
            // tbx3_06_Laser
            // 
            tbx3_06_Laser.Location = new global::System.Drawing.Point(692, 95);
            tbx3_06_Laser.Name = "tbx3_06_Laser";
            tbx3_06_Laser.Size = new global::System.Drawing.Size(29, 20);
            tbx3_06_Laser.TabIndex = 76;
            tbx3_06_Laser.Text = "15.0";
            tbx3_06_Laser.KeyDown += new global::System.Windows.Forms.KeyEventHandler(tbx_Laser_KeyDown);
            tbx3_06_Laser.Leave += new global::System.EventHandler(tbx_Laser_Leave);
            // 
            // lbl3_06_Laser
            // 
            lbl3_06_Laser.Location = new global::System.Drawing.Point(541, 93);
            lbl3_06_Laser.Name = "lbl3_06_Laser";
            lbl3_06_Laser.Size = new global::System.Drawing.Size(100, 23);
            lbl3_06_Laser.TabIndex = 75;
            lbl3_06_Laser.Text = "Laser-Helligkeit:";
            lbl3_06_Laser.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trb3_06_Laser
            // 
            trb3_06_Laser.AutoSize = false;
            trb3_06_Laser.LargeChange = 1;
            trb3_06_Laser.Location = new global::System.Drawing.Point(531, 129);
            trb3_06_Laser.Maximum = 250;
            trb3_06_Laser.Name = "trb3_06_Laser";
            trb3_06_Laser.Size = new global::System.Drawing.Size(238, 25);
            trb3_06_Laser.SmallChange = 5;
            trb3_06_Laser.TabIndex = 74;
            trb3_06_Laser.TickFrequency = 10;
            trb3_06_Laser.ValueChanged += new global::System.EventHandler(trb_Laser_ValueChanged);
            trb3_06_Laser.MouseDown += new global::System.Windows.Forms.MouseEventHandler(trb_Laser_MouseDown);
            trb3_06_Laser.MouseUp += new global::System.Windows.Forms.MouseEventHandler(trb_Laser_MouseUp);
            // 
            // cmb3_06_KameraAuswahl
            // 
            cmb3_06_KameraAuswahl.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            cmb3_06_KameraAuswahl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb3_06_KameraAuswahl.FormattingEnabled = true;
            cmb3_06_KameraAuswahl.Location = new global::System.Drawing.Point(531, 17);
            cmb3_06_KameraAuswahl.Name = "cmb3_06_KameraAuswahl";
            cmb3_06_KameraAuswahl.Size = new global::System.Drawing.Size(175, 21);
            cmb3_06_KameraAuswahl.TabIndex = 66;
            cmb3_06_KameraAuswahl.SelectedIndexChanged += new global::System.EventHandler(cmb3_06_KameraAuswahl_SelectedIndexChanged);
            // 
            // btn3_06_StartKamera
            // 
            btn3_06_StartKamera.Location = new global::System.Drawing.Point(533, 44);
            btn3_06_StartKamera.Name = "btn3_06_StartKamera";
            btn3_06_StartKamera.Size = new global::System.Drawing.Size(108, 27);
            btn3_06_StartKamera.TabIndex = 65;
            btn3_06_StartKamera.Text = "Kamera neu starten";
            btn3_06_StartKamera.UseVisualStyleBackColor = true;
            btn3_06_StartKamera.Click += new global::System.EventHandler(btn1_06_StartKamera_Click);
            // 
            // gbxBE3_06_Objektbild
            // 
            gbxBE3_06_Objektbild.Controls.Add(btn3_06_BildSnapshot);
            gbxBE3_06_Objektbild.Controls.Add(btn3_06_ObjektbildSpeichern);
            gbxBE3_06_Objektbild.Location = new global::System.Drawing.Point(526, 237);
            gbxBE3_06_Objektbild.Name = "gbxBE3_06_Objektbild";
            gbxBE3_06_Objektbild.Size = new global::System.Drawing.Size(245, 60);
            gbxBE3_06_Objektbild.TabIndex = 64;
            gbxBE3_06_Objektbild.TabStop = false;
            gbxBE3_06_Objektbild.Text = "Objektbild";
            // 
            // btn3_06_BildSnapshot
            // 
            btn3_06_BildSnapshot.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_06_BildSnapshot.Location = new global::System.Drawing.Point(6, 23);
            btn3_06_BildSnapshot.Name = "btn3_06_BildSnapshot";
            btn3_06_BildSnapshot.Size = new global::System.Drawing.Size(80, 25);
            btn3_06_BildSnapshot.TabIndex = 56;
            btn3_06_BildSnapshot.Text = "Snapshot";
            btn3_06_BildSnapshot.UseVisualStyleBackColor = true;
            btn3_06_BildSnapshot.Click += new global::System.EventHandler(btn3_06_BildSnapshot_Click);
            // 
            // btn3_06_ObjektbildSpeichern
            // 
            btn3_06_ObjektbildSpeichern.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_06_ObjektbildSpeichern.Location = new global::System.Drawing.Point(153, 23);
            btn3_06_ObjektbildSpeichern.Name = "btn3_06_ObjektbildSpeichern";
            btn3_06_ObjektbildSpeichern.Size = new global::System.Drawing.Size(80, 25);
            btn3_06_ObjektbildSpeichern.TabIndex = 55;
            btn3_06_ObjektbildSpeichern.Text = "Speichern";
            btn3_06_ObjektbildSpeichern.UseVisualStyleBackColor = true;
            btn3_06_ObjektbildSpeichern.Click += new global::System.EventHandler(btn3_06_ObjektbildSpeichern_Click);
            // 
            // gbxBE3_06_Steuern
            // 
            gbxBE3_06_Steuern.Controls.Add(btn3_06_45minus);
            gbxBE3_06_Steuern.Controls.Add(btn3_06_45plus);
            gbxBE3_06_Steuern.Location = new global::System.Drawing.Point(526, 171);
            gbxBE3_06_Steuern.Name = "gbxBE3_06_Steuern";
            gbxBE3_06_Steuern.Size = new global::System.Drawing.Size(245, 60);
            gbxBE3_06_Steuern.TabIndex = 63;
            gbxBE3_06_Steuern.TabStop = false;
            gbxBE3_06_Steuern.Text = "Steuern";
            // 
            // btn3_06_45minus
            // 
            btn3_06_45minus.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_06_45minus.Location = new global::System.Drawing.Point(153, 23);
            btn3_06_45minus.Name = "btn3_06_45minus";
            btn3_06_45minus.Size = new global::System.Drawing.Size(80, 25);
            btn3_06_45minus.TabIndex = 55;
            btn3_06_45minus.Text = "-45° drehen";
            btn3_06_45minus.UseVisualStyleBackColor = true;
            btn3_06_45minus.Click += new global::System.EventHandler(btn3_06_45minus_Click);
            // 
            // btn3_06_45plus
            // 
            btn3_06_45plus.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn3_06_45plus.Location = new global::System.Drawing.Point(6, 23);
            btn3_06_45plus.Name = "btn3_06_45plus";
            btn3_06_45plus.Size = new global::System.Drawing.Size(80, 25);
            btn3_06_45plus.TabIndex = 54;
            btn3_06_45plus.Text = "+45° drehen";
            btn3_06_45plus.UseVisualStyleBackColor = true;
            btn3_06_45plus.Click += new global::System.EventHandler(btn3_06_45plus_Click);
            // 
            // pbxBF3_06
            // 
            pbxBF3_06.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF3_06.Image = (global::System.Drawing.Image)resources.GetObject("pbxBF3_06.Image");
            pbxBF3_06.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            pbxBF3_06.Location = new global::System.Drawing.Point(240, 18);
            pbxBF3_06.Name = "pbxBF3_06";
            pbxBF3_06.Size = new global::System.Drawing.Size(280, 280);
            pbxBF3_06.TabIndex = 59;
            pbxBF3_06.TabStop = false;
            // 
            // rtbBF3_06_BildErmitteln
            // 
            rtbBF3_06_BildErmitteln.Location = new global::System.Drawing.Point(6, 18);
            rtbBF3_06_BildErmitteln.Name = "rtbBF3_06_BildErmitteln";
            rtbBF3_06_BildErmitteln.Size = new global::System.Drawing.Size(228, 280);
            rtbBF3_06_BildErmitteln.TabIndex = 24;
            rtbBF3_06_BildErmitteln.Text = "";
            rtbBF3_06_BildErmitteln.WordWrap = false;
            rtbBF3_06_BildErmitteln.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(rtbBF3_06_BildErmitteln_MouseDoubleClick);
            // 
            // gbxBE3_06_SnapShot
            // 
            gbxBE3_06_SnapShot.Controls.Add(pbxBE3_06_Snapshot);
            gbxBE3_06_SnapShot.Location = new global::System.Drawing.Point(398, 3);
            gbxBE3_06_SnapShot.Name = "gbxBE3_06_SnapShot";
            gbxBE3_06_SnapShot.Size = new global::System.Drawing.Size(389, 290);
            gbxBE3_06_SnapShot.TabIndex = 24;
            gbxBE3_06_SnapShot.TabStop = false;
            gbxBE3_06_SnapShot.Text = "Snapshot";
            // 
            // pbxBE3_06_Snapshot
            // 
            pbxBE3_06_Snapshot.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBE3_06_Snapshot.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBE3_06_Snapshot.InitialImage = ResNccad.Properties.Resources.CD_Label_BackGround;
            pbxBE3_06_Snapshot.Location = new global::System.Drawing.Point(10, 41);
            pbxBE3_06_Snapshot.Name = "pbxBE3_06_Snapshot";
            pbxBE3_06_Snapshot.Size = new global::System.Drawing.Size(375, 236);
            pbxBE3_06_Snapshot.TabIndex = 1;
            pbxBE3_06_Snapshot.TabStop = false;
            // 
            // gbxBF3_06_LiveBild
            // 
            gbxBF3_06_LiveBild.Controls.Add(pbxBF3_06_LiveBild);
            gbxBF3_06_LiveBild.Location = new global::System.Drawing.Point(3, 3);
            gbxBF3_06_LiveBild.Name = "gbxBF3_06_LiveBild";
            gbxBF3_06_LiveBild.Size = new global::System.Drawing.Size(389, 290);
            gbxBF3_06_LiveBild.TabIndex = 2;
            gbxBF3_06_LiveBild.TabStop = false;
            gbxBF3_06_LiveBild.Text = "Live-Bild";
            // 
            // pbxBF3_06_LiveBild
            // 
            pbxBF3_06_LiveBild.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBF3_06_LiveBild.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF3_06_LiveBild.InitialImage = null;
            pbxBF3_06_LiveBild.Location = new global::System.Drawing.Point(10, 41);
            pbxBF3_06_LiveBild.Name = "pbxBF3_06_LiveBild";
            pbxBF3_06_LiveBild.Size = new global::System.Drawing.Size(375, 236);
            pbxBF3_06_LiveBild.TabIndex = 1;
            pbxBF3_06_LiveBild.TabStop = false;
            // 
            // tbp5_02
            // 
            tbp5_02.Controls.Add(pnlBF5_02_JustageBild);
            tbp5_02.Location = new global::System.Drawing.Point(4, 22);
            tbp5_02.Name = "tbp5_02";
            tbp5_02.Size = new global::System.Drawing.Size(812, 644);
            tbp5_02.TabIndex = 24;
            tbp5_02.Text = "tbp5_02";
            tbp5_02.UseVisualStyleBackColor = true;
            // 
            // pnlBF5_02_JustageBild
            // 
            pnlBF5_02_JustageBild.BackColor = global::System.Drawing.SystemColors.Control;
            pnlBF5_02_JustageBild.Controls.Add(gbxBE5_02_SnapShot);
            pnlBF5_02_JustageBild.Controls.Add(gbxBF5_02_BildJustage);
            pnlBF5_02_JustageBild.Controls.Add(gbxBF5_02_LiveBild);
            pnlBF5_02_JustageBild.Location = new global::System.Drawing.Point(6, 3);
            pnlBF5_02_JustageBild.Name = "pnlBF5_02_JustageBild";
            pnlBF5_02_JustageBild.Size = new global::System.Drawing.Size(790, 600);
            pnlBF5_02_JustageBild.TabIndex = 33;
            // 
            // gbxBE5_02_SnapShot
            // 
            gbxBE5_02_SnapShot.Controls.Add(pbxBE5_02_Snapshot);
            gbxBE5_02_SnapShot.Location = new global::System.Drawing.Point(398, 3);
            gbxBE5_02_SnapShot.Name = "gbxBE5_02_SnapShot";
            gbxBE5_02_SnapShot.Size = new global::System.Drawing.Size(389, 290);
            gbxBE5_02_SnapShot.TabIndex = 25;
            gbxBE5_02_SnapShot.TabStop = false;
            gbxBE5_02_SnapShot.Text = "Snapshot";
            // 
            // pbxBE5_02_Snapshot
            // 
            pbxBE5_02_Snapshot.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBE5_02_Snapshot.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBE5_02_Snapshot.InitialImage = ResNccad.Properties.Resources.CD_Label_BackGround;
            pbxBE5_02_Snapshot.Location = new global::System.Drawing.Point(10, 41);
            pbxBE5_02_Snapshot.Name = "pbxBE5_02_Snapshot";
            pbxBE5_02_Snapshot.Size = new global::System.Drawing.Size(375, 236);
            pbxBE5_02_Snapshot.TabIndex = 1;
            pbxBE5_02_Snapshot.TabStop = false;
            // 
            // gbxBF5_02_BildJustage
            // 
            gbxBF5_02_BildJustage.Controls.Add(gbx5_02_Objektbild);
            gbxBF5_02_BildJustage.Controls.Add(pictureBox17);
            gbxBF5_02_BildJustage.Controls.Add(rtbBF5_02_JustageBild);
            gbxBF5_02_BildJustage.Location = new global::System.Drawing.Point(3, 294);
            gbxBF5_02_BildJustage.Name = "gbxBF5_02_BildJustage";
            gbxBF5_02_BildJustage.Size = new global::System.Drawing.Size(779, 305);
            gbxBF5_02_BildJustage.TabIndex = 21;
            gbxBF5_02_BildJustage.TabStop = false;
            gbxBF5_02_BildJustage.Text = "Bild Justage";
            // 
            // gbx5_02_Objektbild
            // 
            gbx5_02_Objektbild.Controls.Add(btn5_02_BildSnapshot);
            gbx5_02_Objektbild.Controls.Add(btn5_02_ObjektbildSpeichern);
            gbx5_02_Objektbild.Location = new global::System.Drawing.Point(528, 19);
            gbx5_02_Objektbild.Name = "gbx5_02_Objektbild";
            gbx5_02_Objektbild.Size = new global::System.Drawing.Size(245, 80);
            gbx5_02_Objektbild.TabIndex = 65;
            gbx5_02_Objektbild.TabStop = false;
            gbx5_02_Objektbild.Text = "Objektbild";
            // 
            // btn5_02_BildSnapshot
            // 
            btn5_02_BildSnapshot.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn5_02_BildSnapshot.Location = new global::System.Drawing.Point(16, 29);
            btn5_02_BildSnapshot.Name = "btn5_02_BildSnapshot";
            btn5_02_BildSnapshot.Size = new global::System.Drawing.Size(80, 25);
            btn5_02_BildSnapshot.TabIndex = 56;
            btn5_02_BildSnapshot.Text = "Snapshot";
            btn5_02_BildSnapshot.UseVisualStyleBackColor = true;
            btn5_02_BildSnapshot.Click += new global::System.EventHandler(btn5_02_BildSnapshot_Click);
            // 
            // btn5_02_ObjektbildSpeichern
            // 
            btn5_02_ObjektbildSpeichern.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            btn5_02_ObjektbildSpeichern.Location = new global::System.Drawing.Point(148, 28);
            btn5_02_ObjektbildSpeichern.Name = "btn5_02_ObjektbildSpeichern";
            btn5_02_ObjektbildSpeichern.Size = new global::System.Drawing.Size(80, 25);
            btn5_02_ObjektbildSpeichern.TabIndex = 55;
            btn5_02_ObjektbildSpeichern.Text = "Speichern";
            btn5_02_ObjektbildSpeichern.UseVisualStyleBackColor = true;
            btn5_02_ObjektbildSpeichern.Click += new global::System.EventHandler(btn5_02_ObjektbildSpeichern_Click);
            // 
            // pictureBox17
            // 
            pictureBox17.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBox17.Image = (global::System.Drawing.Image)resources.GetObject("pictureBox17.Image");
            pictureBox17.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            pictureBox17.Location = new global::System.Drawing.Point(240, 18);
            pictureBox17.Name = "pictureBox17";
            pictureBox17.Size = new global::System.Drawing.Size(280, 280);
            pictureBox17.TabIndex = 59;
            pictureBox17.TabStop = false;
            // 
            // rtbBF5_02_JustageBild
            // 
            rtbBF5_02_JustageBild.Location = new global::System.Drawing.Point(6, 18);
            rtbBF5_02_JustageBild.Name = "rtbBF5_02_JustageBild";
            rtbBF5_02_JustageBild.Size = new global::System.Drawing.Size(228, 280);
            rtbBF5_02_JustageBild.TabIndex = 24;
            rtbBF5_02_JustageBild.Text = "";
            rtbBF5_02_JustageBild.WordWrap = false;
            rtbBF5_02_JustageBild.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(rtbBF5_02_JustageBild_MouseDoubleClick);
            // 
            // gbxBF5_02_LiveBild
            // 
            gbxBF5_02_LiveBild.Controls.Add(pbxBF5_02_LiveBild);
            gbxBF5_02_LiveBild.Location = new global::System.Drawing.Point(3, 3);
            gbxBF5_02_LiveBild.Name = "gbxBF5_02_LiveBild";
            gbxBF5_02_LiveBild.Size = new global::System.Drawing.Size(389, 290);
            gbxBF5_02_LiveBild.TabIndex = 2;
            gbxBF5_02_LiveBild.TabStop = false;
            gbxBF5_02_LiveBild.Text = "Live-Bild";
            // 
            // pbxBF5_02_LiveBild
            // 
            pbxBF5_02_LiveBild.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pbxBF5_02_LiveBild.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pbxBF5_02_LiveBild.InitialImage = null;
            pbxBF5_02_LiveBild.Location = new global::System.Drawing.Point(8, 41);
            pbxBF5_02_LiveBild.Name = "pbxBF5_02_LiveBild";
            pbxBF5_02_LiveBild.Size = new global::System.Drawing.Size(375, 236);
            pbxBF5_02_LiveBild.TabIndex = 1;
            pbxBF5_02_LiveBild.TabStop = false;
            // 
            // groupBox60
            // 
            groupBox60.Controls.Add(groupBox61);
            groupBox60.Controls.Add(groupBox62);
            groupBox60.Controls.Add(groupBox63);
            groupBox60.Controls.Add(label24);
            groupBox60.Controls.Add(checkBox2);
            groupBox60.Controls.Add(button72);
            groupBox60.Controls.Add(button73);
            groupBox60.Controls.Add(comboBox9);
            groupBox60.Controls.Add(label25);
            groupBox60.Controls.Add(textBox7);
            groupBox60.Controls.Add(radioButton13);
            groupBox60.Controls.Add(radioButton14);
            groupBox60.Location = new global::System.Drawing.Point(397, 280);
            groupBox60.Name = "groupBox60";
            groupBox60.Size = new global::System.Drawing.Size(390, 312);
            groupBox60.TabIndex = 25;
            groupBox60.TabStop = false;
            groupBox60.Text = "Scan vorbereiten";
            // 
            // groupBox61
            // 
            groupBox61.Controls.Add(button62);
            groupBox61.Controls.Add(button63);
            groupBox61.Location = new global::System.Drawing.Point(11, 262);
            groupBox61.Name = "groupBox61";
            groupBox61.Size = new global::System.Drawing.Size(373, 46);
            groupBox61.TabIndex = 59;
            groupBox61.TabStop = false;
            groupBox61.Text = "Objektbild";
            // 
            // button62
            // 
            button62.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button62.Location = new global::System.Drawing.Point(20, 13);
            button62.Name = "button62";
            button62.Size = new global::System.Drawing.Size(110, 25);
            button62.TabIndex = 56;
            button62.Text = "Snapshot";
            button62.UseVisualStyleBackColor = true;
            // 
            // button63
            // 
            button63.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button63.Location = new global::System.Drawing.Point(151, 13);
            button63.Name = "button63";
            button63.Size = new global::System.Drawing.Size(110, 25);
            button63.TabIndex = 55;
            button63.Text = "Speichern";
            button63.UseVisualStyleBackColor = true;
            // 
            // groupBox62
            // 
            groupBox62.Controls.Add(label22);
            groupBox62.Controls.Add(button64);
            groupBox62.Controls.Add(button65);
            groupBox62.Controls.Add(button66);
            groupBox62.Controls.Add(button67);
            groupBox62.Location = new global::System.Drawing.Point(9, 180);
            groupBox62.Name = "groupBox62";
            groupBox62.Size = new global::System.Drawing.Size(375, 80);
            groupBox62.TabIndex = 58;
            groupBox62.TabStop = false;
            groupBox62.Text = "45°-Referenz";
            // 
            // label22
            // 
            label22.Location = new global::System.Drawing.Point(143, 15);
            label22.Name = "label22";
            label22.Size = new global::System.Drawing.Size(40, 25);
            label22.TabIndex = 52;
            label22.Text = "oder";
            label22.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button64
            // 
            button64.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button64.Location = new global::System.Drawing.Point(153, 48);
            button64.Name = "button64";
            button64.Size = new global::System.Drawing.Size(110, 25);
            button64.TabIndex = 49;
            button64.Text = "Zuweisen";
            button64.UseVisualStyleBackColor = true;
            // 
            // button65
            // 
            button65.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button65.Location = new global::System.Drawing.Point(22, 48);
            button65.Name = "button65";
            button65.Size = new global::System.Drawing.Size(110, 25);
            button65.TabIndex = 48;
            button65.Text = "Suchen";
            button65.UseVisualStyleBackColor = true;
            // 
            // button66
            // 
            button66.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button66.Location = new global::System.Drawing.Point(206, 15);
            button66.Name = "button66";
            button66.Size = new global::System.Drawing.Size(110, 25);
            button66.TabIndex = 47;
            button66.Text = "Laden";
            button66.UseVisualStyleBackColor = true;
            // 
            // button67
            // 
            button67.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button67.Location = new global::System.Drawing.Point(22, 15);
            button67.Name = "button67";
            button67.Size = new global::System.Drawing.Size(110, 25);
            button67.TabIndex = 39;
            button67.Text = "Snapshot";
            button67.UseVisualStyleBackColor = true;
            // 
            // groupBox63
            // 
            groupBox63.Controls.Add(label23);
            groupBox63.Controls.Add(button68);
            groupBox63.Controls.Add(button69);
            groupBox63.Controls.Add(button70);
            groupBox63.Controls.Add(button71);
            groupBox63.Location = new global::System.Drawing.Point(9, 99);
            groupBox63.Name = "groupBox63";
            groupBox63.Size = new global::System.Drawing.Size(375, 80);
            groupBox63.TabIndex = 57;
            groupBox63.TabStop = false;
            groupBox63.Text = "0°-Referenz";
            // 
            // label23
            // 
            label23.Location = new global::System.Drawing.Point(143, 15);
            label23.Name = "label23";
            label23.Size = new global::System.Drawing.Size(40, 25);
            label23.TabIndex = 51;
            label23.Text = "oder";
            label23.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button68
            // 
            button68.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button68.Location = new global::System.Drawing.Point(153, 49);
            button68.Name = "button68";
            button68.Size = new global::System.Drawing.Size(110, 25);
            button68.TabIndex = 48;
            button68.Text = "Zuweisen";
            button68.UseVisualStyleBackColor = true;
            // 
            // button69
            // 
            button69.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button69.Location = new global::System.Drawing.Point(22, 48);
            button69.Name = "button69";
            button69.Size = new global::System.Drawing.Size(110, 25);
            button69.TabIndex = 47;
            button69.Text = "Suchen";
            button69.UseVisualStyleBackColor = true;
            // 
            // button70
            // 
            button70.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button70.Location = new global::System.Drawing.Point(206, 15);
            button70.Name = "button70";
            button70.Size = new global::System.Drawing.Size(110, 25);
            button70.TabIndex = 46;
            button70.Text = "Laden";
            button70.UseVisualStyleBackColor = true;
            // 
            // button71
            // 
            button71.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button71.Location = new global::System.Drawing.Point(22, 15);
            button71.Name = "button71";
            button71.Size = new global::System.Drawing.Size(110, 25);
            button71.TabIndex = 38;
            button71.Text = "Snapshot";
            button71.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            label24.Location = new global::System.Drawing.Point(345, 41);
            label24.Name = "label24";
            label24.Size = new global::System.Drawing.Size(30, 26);
            label24.TabIndex = 56;
            label24.Text = "[mm]";
            label24.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox2
            // 
            checkBox2.Location = new global::System.Drawing.Point(11, 70);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new global::System.Drawing.Size(119, 25);
            checkBox2.TabIndex = 55;
            checkBox2.Text = "Laser EIN/AUS";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // button72
            // 
            button72.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button72.Location = new global::System.Drawing.Point(169, 60);
            button72.Name = "button72";
            button72.Size = new global::System.Drawing.Size(79, 25);
            button72.TabIndex = 53;
            button72.Text = "+45° drehen";
            button72.UseVisualStyleBackColor = true;
            // 
            // button73
            // 
            button73.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            button73.Location = new global::System.Drawing.Point(294, 60);
            button73.Name = "button73";
            button73.Size = new global::System.Drawing.Size(79, 25);
            button73.TabIndex = 52;
            button73.Text = "-45° drehen";
            button73.UseVisualStyleBackColor = true;
            // 
            // comboBox9
            // 
            comboBox9.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox9.FormattingEnabled = true;
            comboBox9.Items.AddRange(new object[] { "LASER GREEN", "LASER RED" });
            comboBox9.Location = new global::System.Drawing.Point(136, 16);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new global::System.Drawing.Size(110, 21);
            comboBox9.TabIndex = 51;
            // 
            // label25
            // 
            label25.Location = new global::System.Drawing.Point(180, 41);
            label25.Name = "label25";
            label25.Size = new global::System.Drawing.Size(92, 26);
            label25.TabIndex = 50;
            label25.Text = "Referenzradius:";
            label25.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox7
            // 
            textBox7.Location = new global::System.Drawing.Point(278, 45);
            textBox7.Name = "textBox7";
            textBox7.Size = new global::System.Drawing.Size(61, 20);
            textBox7.TabIndex = 49;
            // 
            // radioButton13
            // 
            radioButton13.Location = new global::System.Drawing.Point(256, 12);
            radioButton13.Name = "radioButton13";
            radioButton13.RightToLeft = global::System.Windows.Forms.RightToLeft.Yes;
            radioButton13.Size = new global::System.Drawing.Size(119, 25);
            radioButton13.TabIndex = 48;
            radioButton13.TabStop = true;
            radioButton13.Text = "Laserposition rechts";
            radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            radioButton14.Location = new global::System.Drawing.Point(11, 12);
            radioButton14.Name = "radioButton14";
            radioButton14.Size = new global::System.Drawing.Size(119, 25);
            radioButton14.TabIndex = 47;
            radioButton14.TabStop = true;
            radioButton14.Text = "Laserposition links";
            radioButton14.UseVisualStyleBackColor = true;
            // 
            // groupBox64
            // 
            groupBox64.Controls.Add(trackBar11);
            groupBox64.Controls.Add(pictureBox34);
            groupBox64.Location = new global::System.Drawing.Point(397, 3);
            groupBox64.Name = "groupBox64";
            groupBox64.Size = new global::System.Drawing.Size(389, 277);
            groupBox64.TabIndex = 24;
            groupBox64.TabStop = false;
            groupBox64.Text = "Snapshot";
            // 
            // trackBar11
            // 
            trackBar11.AutoSize = false;
            trackBar11.BackColor = global::System.Drawing.SystemColors.Control;
            trackBar11.Location = new global::System.Drawing.Point(10, 16);
            trackBar11.Maximum = 100;
            trackBar11.Name = "trackBar11";
            trackBar11.Size = new global::System.Drawing.Size(375, 25);
            trackBar11.TabIndex = 5;
            trackBar11.TickStyle = global::System.Windows.Forms.TickStyle.None;
            // 
            // pictureBox34
            // 
            pictureBox34.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pictureBox34.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBox34.InitialImage = ResNccad.Properties.Resources.CD_Label_BackGround;
            pictureBox34.Location = new global::System.Drawing.Point(10, 41);
            pictureBox34.Name = "pictureBox34";
            pictureBox34.Size = new global::System.Drawing.Size(375, 225);
            pictureBox34.TabIndex = 1;
            pictureBox34.TabStop = false;
            // 
            // groupBox65
            // 
            groupBox65.Controls.Add(richTextBox13);
            groupBox65.Location = new global::System.Drawing.Point(3, 280);
            groupBox65.Name = "groupBox65";
            groupBox65.Size = new global::System.Drawing.Size(387, 312);
            groupBox65.TabIndex = 21;
            groupBox65.TabStop = false;
            groupBox65.Text = "Referenzen ermitteln";
            // 
            // richTextBox13
            // 
            richTextBox13.Location = new global::System.Drawing.Point(6, 23);
            richTextBox13.Name = "richTextBox13";
            richTextBox13.Size = new global::System.Drawing.Size(377, 281);
            richTextBox13.TabIndex = 24;
            richTextBox13.Text = "";
            richTextBox13.WordWrap = false;
            // 
            // groupBox66
            // 
            groupBox66.Controls.Add(pictureBox35);
            groupBox66.Location = new global::System.Drawing.Point(3, 3);
            groupBox66.Name = "groupBox66";
            groupBox66.Size = new global::System.Drawing.Size(389, 277);
            groupBox66.TabIndex = 2;
            groupBox66.TabStop = false;
            groupBox66.Text = "Live-Bild";
            // 
            // pictureBox35
            // 
            pictureBox35.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            pictureBox35.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
        }

        #endregion
    }
}
