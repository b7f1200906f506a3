namespace nccad
{
    partial class frmMaster
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaster));
            this.HelpProvider.SetShowHelp(this.gbxMoWoSTLLaden, ((bool)(resources.GetObject("gbxMoWoSTLLaden.ShowHelp"))));
            this.gbxMoWoSTLLaden.TabStop = false;
            resources.ApplyResources(this.rtbMoWoSTLLaden, "rtbMoWoSTLLaden");
            this.rtbMoWoSTLLaden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.rtbMoWoSTLLaden.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMoWoSTLLaden.Name = "rtbMoWoSTLLaden";
            this.rtbMoWoSTLLaden.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.rtbMoWoSTLLaden, ((bool)(resources.GetObject("rtbMoWoSTLLaden.ShowHelp"))));
            // 
            // tabPageAusgabeFormat
            // 
            this.tabPageAusgabeFormat.Controls.Add(this.pnlQuickNSimpleAusgabeFormat);
            resources.ApplyResources(this.tabPageAusgabeFormat, "tabPageAusgabeFormat");
            this.tabPageAusgabeFormat.Name = "tabPageAusgabeFormat";
            this.HelpProvider.SetShowHelp(this.tabPageAusgabeFormat, ((bool)(resources.GetObject("tabPageAusgabeFormat.ShowHelp"))));
            this.tabPageAusgabeFormat.UseVisualStyleBackColor = true;
            // 
            // pnlQuickNSimpleAusgabeFormat
            // 
            resources.ApplyResources(this.pnlQuickNSimpleAusgabeFormat, "pnlQuickNSimpleAusgabeFormat");
            this.pnlQuickNSimpleAusgabeFormat.Controls.Add(this.gbxQuickNSimpleArbeitsmodus);
            this.pnlQuickNSimpleAusgabeFormat.Name = "pnlQuickNSimpleAusgabeFormat";
            this.HelpProvider.SetShowHelp(this.pnlQuickNSimpleAusgabeFormat, ((bool)(resources.GetObject("pnlQuickNSimpleAusgabeFormat.ShowHelp"))));
            // 
            // gbxQuickNSimpleArbeitsmodus
            // 
            resources.ApplyResources(this.gbxQuickNSimpleArbeitsmodus, "gbxQuickNSimpleArbeitsmodus");
            this.gbxQuickNSimpleArbeitsmodus.Controls.Add(this.panel8);
            this.gbxQuickNSimpleArbeitsmodus.Name = "gbxQuickNSimpleArbeitsmodus";
            this.HelpProvider.SetShowHelp(this.gbxQuickNSimpleArbeitsmodus, ((bool)(resources.GetObject("gbxQuickNSimpleArbeitsmodus.ShowHelp"))));
            this.gbxQuickNSimpleArbeitsmodus.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel8.Controls.Add(this.txtTiefe270);
            this.panel8.Controls.Add(this.txtTiefe180);
            this.panel8.Controls.Add(this.txtTiefe90);
            this.panel8.Controls.Add(this.txtTiefe0);
            this.panel8.Controls.Add(this.chk270Grad);
            this.panel8.Controls.Add(this.chk180Grad);
            this.panel8.Controls.Add(this.chk90Grad);
            this.panel8.Controls.Add(this.chkNullGrad);
            this.panel8.Controls.Add(this.lblTiefe0);
            this.panel8.Controls.Add(this.lblGrad);
            this.panel8.Controls.Add(this.chkZuschlag);
            this.panel8.Controls.Add(this.rbtn4Achsen);
            this.panel8.Controls.Add(this.rbtn3Achsen);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            this.HelpProvider.SetShowHelp(this.panel8, ((bool)(resources.GetObject("panel8.ShowHelp"))));
            // 
            // txtTiefe270
            // 
            resources.ApplyResources(this.txtTiefe270, "txtTiefe270");
            this.txtTiefe270.Name = "txtTiefe270";
            this.HelpProvider.SetShowHelp(this.txtTiefe270, ((bool)(resources.GetObject("txtTiefe270.ShowHelp"))));
            this.txtTiefe270.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.txtTiefe270.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // txtTiefe180
            // 
            resources.ApplyResources(this.txtTiefe180, "txtTiefe180");
            this.txtTiefe180.Name = "txtTiefe180";
            this.HelpProvider.SetShowHelp(this.txtTiefe180, ((bool)(resources.GetObject("txtTiefe180.ShowHelp"))));
            this.txtTiefe180.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.txtTiefe180.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // txtTiefe90
            // 
            resources.ApplyResources(this.txtTiefe90, "txtTiefe90");
            this.txtTiefe90.Name = "txtTiefe90";
            this.HelpProvider.SetShowHelp(this.txtTiefe90, ((bool)(resources.GetObject("txtTiefe90.ShowHelp"))));
            this.txtTiefe90.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.txtTiefe90.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // txtTiefe0
            // 
            resources.ApplyResources(this.txtTiefe0, "txtTiefe0");
            this.txtTiefe0.Name = "txtTiefe0";
            this.HelpProvider.SetShowHelp(this.txtTiefe0, ((bool)(resources.GetObject("txtTiefe0.ShowHelp"))));
            this.txtTiefe0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.txtTiefe0.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // chk270Grad
            // 
            resources.ApplyResources(this.chk270Grad, "chk270Grad");
            this.chk270Grad.Name = "chk270Grad";
            this.HelpProvider.SetShowHelp(this.chk270Grad, ((bool)(resources.GetObject("chk270Grad.ShowHelp"))));
            this.chk270Grad.UseVisualStyleBackColor = true;
            this.chk270Grad.Click += new System.EventHandler(this.chk270Grad_Click);
            // 
            // chk180Grad
            // 
            resources.ApplyResources(this.chk180Grad, "chk180Grad");
            this.chk180Grad.Name = "chk180Grad";
            this.HelpProvider.SetShowHelp(this.chk180Grad, ((bool)(resources.GetObject("chk180Grad.ShowHelp"))));
            this.chk180Grad.UseVisualStyleBackColor = true;
            this.chk180Grad.Click += new System.EventHandler(this.chk180Grad_Click);
            // 
            // chk90Grad
            // 
            resources.ApplyResources(this.chk90Grad, "chk90Grad");
            this.chk90Grad.Name = "chk90Grad";
            this.HelpProvider.SetShowHelp(this.chk90Grad, ((bool)(resources.GetObject("chk90Grad.ShowHelp"))));
            this.chk90Grad.UseVisualStyleBackColor = true;
            this.chk90Grad.Click += new System.EventHandler(this.chk90Grad_Click);
            // 
            // chkNullGrad
            // 
            resources.ApplyResources(this.chkNullGrad, "chkNullGrad");
            this.chkNullGrad.Name = "chkNullGrad";
            this.HelpProvider.SetShowHelp(this.chkNullGrad, ((bool)(resources.GetObject("chkNullGrad.ShowHelp"))));
            this.chkNullGrad.UseVisualStyleBackColor = true;
            this.chkNullGrad.Click += new System.EventHandler(this.chkNullGrad_Click);
            // 
            // lblTiefe0
            // 
            resources.ApplyResources(this.lblTiefe0, "lblTiefe0");
            this.lblTiefe0.Name = "lblTiefe0";
            this.HelpProvider.SetShowHelp(this.lblTiefe0, ((bool)(resources.GetObject("lblTiefe0.ShowHelp"))));
            // 
            // lblGrad
            // 
            resources.ApplyResources(this.lblGrad, "lblGrad");
            this.lblGrad.Name = "lblGrad";
            this.HelpProvider.SetShowHelp(this.lblGrad, ((bool)(resources.GetObject("lblGrad.ShowHelp"))));
            // 
            // chkZuschlag
            // 
            resources.ApplyResources(this.chkZuschlag, "chkZuschlag");
            this.chkZuschlag.Name = "chkZuschlag";
            this.HelpProvider.SetShowHelp(this.chkZuschlag, ((bool)(resources.GetObject("chkZuschlag.ShowHelp"))));
            this.chkZuschlag.UseVisualStyleBackColor = true;
            // 
            // rbtn4Achsen
            // 
            resources.ApplyResources(this.rbtn4Achsen, "rbtn4Achsen");
            this.rbtn4Achsen.Name = "rbtn4Achsen";
            this.HelpProvider.SetShowHelp(this.rbtn4Achsen, ((bool)(resources.GetObject("rbtn4Achsen.ShowHelp"))));
            this.rbtn4Achsen.UseVisualStyleBackColor = true;
            this.rbtn4Achsen.CheckedChanged += new System.EventHandler(this.rbtn4Achsen_CheckedChanged);
            // 
            // rbtn3Achsen
            // 
            resources.ApplyResources(this.rbtn3Achsen, "rbtn3Achsen");
            this.rbtn3Achsen.Checked = true;
            this.rbtn3Achsen.Name = "rbtn3Achsen";
            this.HelpProvider.SetShowHelp(this.rbtn3Achsen, ((bool)(resources.GetObject("rbtn3Achsen.ShowHelp"))));
            this.rbtn3Achsen.TabStop = true;
            this.rbtn3Achsen.UseVisualStyleBackColor = true;
            // 
            // tabPageBauteil
            // 
            this.tabPageBauteil.BackColor = System.Drawing.Color.Transparent;
            this.tabPageBauteil.Controls.Add(this.pnlQuickNSimpleBauteil);
            resources.ApplyResources(this.tabPageBauteil, "tabPageBauteil");
            this.tabPageBauteil.Name = "tabPageBauteil";
            this.HelpProvider.SetShowHelp(this.tabPageBauteil, ((bool)(resources.GetObject("tabPageBauteil.ShowHelp"))));
            this.tabPageBauteil.UseVisualStyleBackColor = true;
            // 
            // pnlQuickNSimpleBauteil
            // 
            this.pnlQuickNSimpleBauteil.BackColor = System.Drawing.Color.Transparent;
            this.pnlQuickNSimpleBauteil.Controls.Add(this.gbxLageGroesse);
            this.pnlQuickNSimpleBauteil.Controls.Add(this.gbxBearbeitungsart);
            resources.ApplyResources(this.pnlQuickNSimpleBauteil, "pnlQuickNSimpleBauteil");
            this.pnlQuickNSimpleBauteil.Name = "pnlQuickNSimpleBauteil";
            this.HelpProvider.SetShowHelp(this.pnlQuickNSimpleBauteil, ((bool)(resources.GetObject("pnlQuickNSimpleBauteil.ShowHelp"))));
            // 
            // gbxLageGroesse
            // 
            resources.ApplyResources(this.gbxLageGroesse, "gbxLageGroesse");
            this.gbxLageGroesse.BackColor = System.Drawing.Color.Transparent;
            this.gbxLageGroesse.Controls.Add(this.panel11);
            this.gbxLageGroesse.Name = "gbxLageGroesse";
            this.HelpProvider.SetShowHelp(this.gbxLageGroesse, ((bool)(resources.GetObject("gbxLageGroesse.ShowHelp"))));
            this.gbxLageGroesse.TabStop = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel11.Controls.Add(this.btnQuickNSimpleAnwenden);
            this.panel11.Controls.Add(this.txtSkalieren);
            this.panel11.Controls.Add(this.lblDateiWerkstueck);
            this.panel11.Controls.Add(this.lblSkalieren);
            this.panel11.Controls.Add(this.lblRotierenQuick);
            this.panel11.Controls.Add(this.txtRotierenZ);
            this.panel11.Controls.Add(this.txtRotierenY);
            this.panel11.Controls.Add(this.txtRotierenX);
            this.panel11.Controls.Add(this.lblRotierenZ);
            this.panel11.Controls.Add(this.lblRotierenY);
            this.panel11.Controls.Add(this.lblRotierenX);
            this.panel11.Controls.Add(this.labCADObjekteditUnit2);
            this.panel11.Controls.Add(this.labCADObjekteditUnit1);
            this.panel11.Controls.Add(this.labCADObjekteditUnit3);
            this.panel11.Controls.Add(this.picRotieren);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            this.HelpProvider.SetShowHelp(this.panel11, ((bool)(resources.GetObject("panel11.ShowHelp"))));
            // 
            // btnQuickNSimpleAnwenden
            // 
            resources.ApplyResources(this.btnQuickNSimpleAnwenden, "btnQuickNSimpleAnwenden");
            this.btnQuickNSimpleAnwenden.Name = "btnQuickNSimpleAnwenden";
            this.HelpProvider.SetShowHelp(this.btnQuickNSimpleAnwenden, ((bool)(resources.GetObject("btnQuickNSimpleAnwenden.ShowHelp"))));
            this.btnQuickNSimpleAnwenden.UseVisualStyleBackColor = true;
            this.btnQuickNSimpleAnwenden.Click += new System.EventHandler(this.btnQuickNSimpleSpeichern_Click);
            // 
            // txtSkalieren
            // 
            this.txtSkalieren.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtSkalieren, "txtSkalieren");
            this.txtSkalieren.Name = "txtSkalieren";
            this.HelpProvider.SetShowHelp(this.txtSkalieren, ((bool)(resources.GetObject("txtSkalieren.ShowHelp"))));
            this.txtSkalieren.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSkalieren_KeyDown);
            this.txtSkalieren.Leave += new System.EventHandler(this.tbxZahleneingabe_Leave);
            // 
            // lblDateiWerkstueck
            // 
            resources.ApplyResources(this.lblDateiWerkstueck, "lblDateiWerkstueck");
            this.lblDateiWerkstueck.Name = "lblDateiWerkstueck";
            this.HelpProvider.SetShowHelp(this.lblDateiWerkstueck, ((bool)(resources.GetObject("lblDateiWerkstueck.ShowHelp"))));
            // 
            // lblSkalieren
            // 
            resources.ApplyResources(this.lblSkalieren, "lblSkalieren");
            this.lblSkalieren.Name = "lblSkalieren";
            this.HelpProvider.SetShowHelp(this.lblSkalieren, ((bool)(resources.GetObject("lblSkalieren.ShowHelp"))));
            // 
            // lblRotierenQuick
            // 
            resources.ApplyResources(this.lblRotierenQuick, "lblRotierenQuick");
            this.lblRotierenQuick.Name = "lblRotierenQuick";
            this.HelpProvider.SetShowHelp(this.lblRotierenQuick, ((bool)(resources.GetObject("lblRotierenQuick.ShowHelp"))));
            // 
            // txtRotierenZ
            // 
            this.txtRotierenZ.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRotierenZ, "txtRotierenZ");
            this.txtRotierenZ.Name = "txtRotierenZ";
            this.HelpProvider.SetShowHelp(this.txtRotierenZ, ((bool)(resources.GetObject("txtRotierenZ.ShowHelp"))));
            this.txtRotierenZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRotierenZ_KeyDown);
            this.txtRotierenZ.Leave += new System.EventHandler(this.tbxZahleneingabe_Leave);
            // 
            // txtRotierenY
            // 
            this.txtRotierenY.BackColor = System.Drawing.Color.White;
            this.txtRotierenY.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtRotierenY, "txtRotierenY");
            this.txtRotierenY.Name = "txtRotierenY";
            this.HelpProvider.SetShowHelp(this.txtRotierenY, ((bool)(resources.GetObject("txtRotierenY.ShowHelp"))));
            this.txtRotierenY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRotierenY_KeyDown);
            this.txtRotierenY.Leave += new System.EventHandler(this.tbxZahleneingabe_Leave);
            // 
            // txtRotierenX
            // 
            this.txtRotierenX.BackColor = System.Drawing.Color.White;
            this.txtRotierenX.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtRotierenX, "txtRotierenX");
            this.txtRotierenX.Name = "txtRotierenX";
            this.HelpProvider.SetShowHelp(this.txtRotierenX, ((bool)(resources.GetObject("txtRotierenX.ShowHelp"))));
            this.txtRotierenX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRotierenX_KeyDown);
            this.txtRotierenX.Leave += new System.EventHandler(this.tbxZahleneingabe_Leave);
            // 
            // lblRotierenZ
            // 
            resources.ApplyResources(this.lblRotierenZ, "lblRotierenZ");
            this.lblRotierenZ.Name = "lblRotierenZ";
            this.HelpProvider.SetShowHelp(this.lblRotierenZ, ((bool)(resources.GetObject("lblRotierenZ.ShowHelp"))));
            // 
            // lblRotierenY
            // 
            resources.ApplyResources(this.lblRotierenY, "lblRotierenY");
            this.lblRotierenY.Name = "lblRotierenY";
            this.HelpProvider.SetShowHelp(this.lblRotierenY, ((bool)(resources.GetObject("lblRotierenY.ShowHelp"))));
            // 
            // lblRotierenX
            // 
            resources.ApplyResources(this.lblRotierenX, "lblRotierenX");
            this.lblRotierenX.Name = "lblRotierenX";
            this.HelpProvider.SetShowHelp(this.lblRotierenX, ((bool)(resources.GetObject("lblRotierenX.ShowHelp"))));
            // 
            // labCADObjekteditUnit2
            // 
            resources.ApplyResources(this.labCADObjekteditUnit2, "labCADObjekteditUnit2");
            this.labCADObjekteditUnit2.Name = "labCADObjekteditUnit2";
            this.HelpProvider.SetShowHelp(this.labCADObjekteditUnit2, ((bool)(resources.GetObject("labCADObjekteditUnit2.ShowHelp"))));
            // 
            // labCADObjekteditUnit1
            // 
            resources.ApplyResources(this.labCADObjekteditUnit1, "labCADObjekteditUnit1");
            this.labCADObjekteditUnit1.Name = "labCADObjekteditUnit1";
            this.HelpProvider.SetShowHelp(this.labCADObjekteditUnit1, ((bool)(resources.GetObject("labCADObjekteditUnit1.ShowHelp"))));
            // 
            // labCADObjekteditUnit3
            // 
            resources.ApplyResources(this.labCADObjekteditUnit3, "labCADObjekteditUnit3");
            this.labCADObjekteditUnit3.Name = "labCADObjekteditUnit3";
            this.HelpProvider.SetShowHelp(this.labCADObjekteditUnit3, ((bool)(resources.GetObject("labCADObjekteditUnit3.ShowHelp"))));
            // 
            // picRotieren
            // 
            resources.ApplyResources(this.picRotieren, "picRotieren");
            this.picRotieren.Name = "picRotieren";
            this.HelpProvider.SetShowHelp(this.picRotieren, ((bool)(resources.GetObject("picRotieren.ShowHelp"))));
            this.picRotieren.TabStop = false;
            // 
            // gbxBearbeitungsart
            // 
            resources.ApplyResources(this.gbxBearbeitungsart, "gbxBearbeitungsart");
            this.gbxBearbeitungsart.BackColor = System.Drawing.Color.Transparent;
            this.gbxBearbeitungsart.Controls.Add(this.pnlQuickSimpleBearbeitungsart);
            this.gbxBearbeitungsart.Name = "gbxBearbeitungsart";
            this.HelpProvider.SetShowHelp(this.gbxBearbeitungsart, ((bool)(resources.GetObject("gbxBearbeitungsart.ShowHelp"))));
            this.gbxBearbeitungsart.TabStop = false;
            // 
            // pnlQuickSimpleBearbeitungsart
            // 
            this.pnlQuickSimpleBearbeitungsart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.lblInfoBearbeitungsart);
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.lblMaschinenbauteil);
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.lblFreiformteil);
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.picMaschinenbauteil);
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.picFreiformteteil);
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.rbtnMaschinenbauteil);
            this.pnlQuickSimpleBearbeitungsart.Controls.Add(this.rbtnFreiformteil);
            resources.ApplyResources(this.pnlQuickSimpleBearbeitungsart, "pnlQuickSimpleBearbeitungsart");
            this.pnlQuickSimpleBearbeitungsart.Name = "pnlQuickSimpleBearbeitungsart";
            this.HelpProvider.SetShowHelp(this.pnlQuickSimpleBearbeitungsart, ((bool)(resources.GetObject("pnlQuickSimpleBearbeitungsart.ShowHelp"))));
            // 
            // lblInfoBearbeitungsart
            // 
            resources.ApplyResources(this.lblInfoBearbeitungsart, "lblInfoBearbeitungsart");
            this.lblInfoBearbeitungsart.Name = "lblInfoBearbeitungsart";
            this.HelpProvider.SetShowHelp(this.lblInfoBearbeitungsart, ((bool)(resources.GetObject("lblInfoBearbeitungsart.ShowHelp"))));
            // 
            // lblMaschinenbauteil
            // 
            resources.ApplyResources(this.lblMaschinenbauteil, "lblMaschinenbauteil");
            this.lblMaschinenbauteil.Name = "lblMaschinenbauteil";
            this.HelpProvider.SetShowHelp(this.lblMaschinenbauteil, ((bool)(resources.GetObject("lblMaschinenbauteil.ShowHelp"))));
            // 
            // lblFreiformteil
            // 
            resources.ApplyResources(this.lblFreiformteil, "lblFreiformteil");
            this.lblFreiformteil.Name = "lblFreiformteil";
            this.HelpProvider.SetShowHelp(this.lblFreiformteil, ((bool)(resources.GetObject("lblFreiformteil.ShowHelp"))));
            // 
            // picMaschinenbauteil
            // 
            resources.ApplyResources(this.picMaschinenbauteil, "picMaschinenbauteil");
            this.picMaschinenbauteil.Name = "picMaschinenbauteil";
            this.HelpProvider.SetShowHelp(this.picMaschinenbauteil, ((bool)(resources.GetObject("picMaschinenbauteil.ShowHelp"))));
            this.picMaschinenbauteil.TabStop = false;
            // 
            // picFreiformteteil
            // 
            resources.ApplyResources(this.picFreiformteteil, "picFreiformteteil");
            this.picFreiformteteil.Name = "picFreiformteteil";
            this.HelpProvider.SetShowHelp(this.picFreiformteteil, ((bool)(resources.GetObject("picFreiformteteil.ShowHelp"))));
            this.picFreiformteteil.TabStop = false;
            // 
            // rbtnMaschinenbauteil
            // 
            resources.ApplyResources(this.rbtnMaschinenbauteil, "rbtnMaschinenbauteil");
            this.rbtnMaschinenbauteil.Name = "rbtnMaschinenbauteil";
            this.HelpProvider.SetShowHelp(this.rbtnMaschinenbauteil, ((bool)(resources.GetObject("rbtnMaschinenbauteil.ShowHelp"))));
            this.rbtnMaschinenbauteil.UseVisualStyleBackColor = true;
            // 
            // rbtnFreiformteil
            // 
            resources.ApplyResources(this.rbtnFreiformteil, "rbtnFreiformteil");
            this.rbtnFreiformteil.Checked = true;
            this.rbtnFreiformteil.Name = "rbtnFreiformteil";
            this.HelpProvider.SetShowHelp(this.rbtnFreiformteil, ((bool)(resources.GetObject("rbtnFreiformteil.ShowHelp"))));
            this.rbtnFreiformteil.TabStop = true;
            this.rbtnFreiformteil.UseVisualStyleBackColor = true;
            // 
            // tabPageBearbeitung
            // 
            this.tabPageBearbeitung.Controls.Add(this.pnlMoWoBearbeitungsdaten);
            resources.ApplyResources(this.tabPageBearbeitung, "tabPageBearbeitung");
            this.tabPageBearbeitung.Name = "tabPageBearbeitung";
            this.HelpProvider.SetShowHelp(this.tabPageBearbeitung, ((bool)(resources.GetObject("tabPageBearbeitung.ShowHelp"))));
            this.tabPageBearbeitung.UseVisualStyleBackColor = true;
            // 
            // pnlMoWoBearbeitungsdaten
            // 
            this.pnlMoWoBearbeitungsdaten.BackColor = System.Drawing.Color.Transparent;
            this.pnlMoWoBearbeitungsdaten.Controls.Add(this.gbxMMDos);
            this.pnlMoWoBearbeitungsdaten.Controls.Add(this.gbxMaterial);
            this.pnlMoWoBearbeitungsdaten.Controls.Add(this.gbxWerkzeuge);
            resources.ApplyResources(this.pnlMoWoBearbeitungsdaten, "pnlMoWoBearbeitungsdaten");
            this.pnlMoWoBearbeitungsdaten.Name = "pnlMoWoBearbeitungsdaten";
            this.HelpProvider.SetShowHelp(this.pnlMoWoBearbeitungsdaten, ((bool)(resources.GetObject("pnlMoWoBearbeitungsdaten.ShowHelp"))));
            // 
            // gbxMMDos
            // 
            resources.ApplyResources(this.gbxMMDos, "gbxMMDos");
            this.gbxMMDos.BackColor = System.Drawing.Color.Transparent;
            this.gbxMMDos.Controls.Add(this.panel6);
            this.gbxMMDos.Name = "gbxMMDos";
            this.HelpProvider.SetShowHelp(this.gbxMMDos, ((bool)(resources.GetObject("gbxMMDos.ShowHelp"))));
            this.gbxMMDos.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel6.Controls.Add(this.chkDosRelVorher7);
            this.panel6.Controls.Add(this.chkDosRelVorher6);
            this.panel6.Controls.Add(this.label29);
            this.panel6.Controls.Add(this.txtDWarteZeitQS);
            this.panel6.Controls.Add(this.lblIntervallzeitAUS);
            this.panel6.Controls.Add(this.lblUnitMMDosieren2);
            this.panel6.Controls.Add(this.txtDosierZeitQS);
            this.panel6.Controls.Add(this.lblIntervallzeitEIN);
            this.panel6.Controls.Add(this.lblUnitMMDosieren1);
            this.panel6.Controls.Add(this.chkDosRelVorher8);
            this.panel6.Controls.Add(this.chkDosRelVorher5);
            this.panel6.Controls.Add(this.chkDosRelVorher4);
            this.panel6.Controls.Add(this.chkDosRelVorher3);
            this.panel6.Controls.Add(this.chkDosRelVorher2);
            this.panel6.Controls.Add(this.chkDosRelVorher1);
            this.panel6.Controls.Add(this.lblDosRelais);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            this.HelpProvider.SetShowHelp(this.panel6, ((bool)(resources.GetObject("panel6.ShowHelp"))));
            // 
            // chkDosRelVorher7
            // 
            resources.ApplyResources(this.chkDosRelVorher7, "chkDosRelVorher7");
            this.chkDosRelVorher7.Name = "chkDosRelVorher7";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher7, ((bool)(resources.GetObject("chkDosRelVorher7.ShowHelp"))));
            this.chkDosRelVorher7.UseVisualStyleBackColor = true;
            // 
            // chkDosRelVorher6
            // 
            resources.ApplyResources(this.chkDosRelVorher6, "chkDosRelVorher6");
            this.chkDosRelVorher6.Name = "chkDosRelVorher6";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher6, ((bool)(resources.GetObject("chkDosRelVorher6.ShowHelp"))));
            this.chkDosRelVorher6.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.HelpProvider.SetShowHelp(this.label29, ((bool)(resources.GetObject("label29.ShowHelp"))));
            // 
            // txtDWarteZeitQS
            // 
            this.txtDWarteZeitQS.BackColor = System.Drawing.Color.White;
            this.txtDWarteZeitQS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtDWarteZeitQS, "txtDWarteZeitQS");
            this.txtDWarteZeitQS.Name = "txtDWarteZeitQS";
            this.HelpProvider.SetShowHelp(this.txtDWarteZeitQS, ((bool)(resources.GetObject("txtDWarteZeitQS.ShowHelp"))));
            this.txtDWarteZeitQS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDWarteZeit_KeyDown);
            this.txtDWarteZeitQS.Leave += new System.EventHandler(this.txtDWarteZeit_Leave);
            // 
            // lblIntervallzeitAUS
            // 
            resources.ApplyResources(this.lblIntervallzeitAUS, "lblIntervallzeitAUS");
            this.lblIntervallzeitAUS.Name = "lblIntervallzeitAUS";
            this.HelpProvider.SetShowHelp(this.lblIntervallzeitAUS, ((bool)(resources.GetObject("lblIntervallzeitAUS.ShowHelp"))));
            // 
            // lblUnitMMDosieren2
            // 
            resources.ApplyResources(this.lblUnitMMDosieren2, "lblUnitMMDosieren2");
            this.lblUnitMMDosieren2.Name = "lblUnitMMDosieren2";
            this.HelpProvider.SetShowHelp(this.lblUnitMMDosieren2, ((bool)(resources.GetObject("lblUnitMMDosieren2.ShowHelp"))));
            // 
            // txtDosierZeitQS
            // 
            this.txtDosierZeitQS.AcceptsReturn = true;
            this.txtDosierZeitQS.BackColor = System.Drawing.Color.White;
            this.txtDosierZeitQS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtDosierZeitQS, "txtDosierZeitQS");
            this.txtDosierZeitQS.Name = "txtDosierZeitQS";
            this.HelpProvider.SetShowHelp(this.txtDosierZeitQS, ((bool)(resources.GetObject("txtDosierZeitQS.ShowHelp"))));
            this.txtDosierZeitQS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDosierZeit_KeyDown);
            this.txtDosierZeitQS.Leave += new System.EventHandler(this.txtDosierZeit_Leave);
            // 
            // lblIntervallzeitEIN
            // 
            resources.ApplyResources(this.lblIntervallzeitEIN, "lblIntervallzeitEIN");
            this.lblIntervallzeitEIN.Name = "lblIntervallzeitEIN";
            this.HelpProvider.SetShowHelp(this.lblIntervallzeitEIN, ((bool)(resources.GetObject("lblIntervallzeitEIN.ShowHelp"))));
            // 
            // lblUnitMMDosieren1
            // 
            resources.ApplyResources(this.lblUnitMMDosieren1, "lblUnitMMDosieren1");
            this.lblUnitMMDosieren1.Name = "lblUnitMMDosieren1";
            this.HelpProvider.SetShowHelp(this.lblUnitMMDosieren1, ((bool)(resources.GetObject("lblUnitMMDosieren1.ShowHelp"))));
            // 
            // chkDosRelVorher8
            // 
            resources.ApplyResources(this.chkDosRelVorher8, "chkDosRelVorher8");
            this.chkDosRelVorher8.Name = "chkDosRelVorher8";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher8, ((bool)(resources.GetObject("chkDosRelVorher8.ShowHelp"))));
            this.chkDosRelVorher8.UseVisualStyleBackColor = true;
            this.chkDosRelVorher8.Click += new System.EventHandler(this.chkDosRelVorherQS_Click);
            // 
            // chkDosRelVorher5
            // 
            resources.ApplyResources(this.chkDosRelVorher5, "chkDosRelVorher5");
            this.chkDosRelVorher5.Name = "chkDosRelVorher5";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher5, ((bool)(resources.GetObject("chkDosRelVorher5.ShowHelp"))));
            this.chkDosRelVorher5.UseVisualStyleBackColor = true;
            this.chkDosRelVorher5.Click += new System.EventHandler(this.chkDosRelVorherQS_Click);
            // 
            // chkDosRelVorher4
            // 
            resources.ApplyResources(this.chkDosRelVorher4, "chkDosRelVorher4");
            this.chkDosRelVorher4.Name = "chkDosRelVorher4";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher4, ((bool)(resources.GetObject("chkDosRelVorher4.ShowHelp"))));
            this.chkDosRelVorher4.UseVisualStyleBackColor = true;
            this.chkDosRelVorher4.Click += new System.EventHandler(this.chkDosRelVorherQS_Click);
            // 
            // chkDosRelVorher3
            // 
            resources.ApplyResources(this.chkDosRelVorher3, "chkDosRelVorher3");
            this.chkDosRelVorher3.Name = "chkDosRelVorher3";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher3, ((bool)(resources.GetObject("chkDosRelVorher3.ShowHelp"))));
            this.chkDosRelVorher3.UseVisualStyleBackColor = true;
            this.chkDosRelVorher3.Click += new System.EventHandler(this.chkDosRelVorherQS_Click);
            // 
            // chkDosRelVorher2
            // 
            resources.ApplyResources(this.chkDosRelVorher2, "chkDosRelVorher2");
            this.chkDosRelVorher2.Name = "chkDosRelVorher2";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher2, ((bool)(resources.GetObject("chkDosRelVorher2.ShowHelp"))));
            this.chkDosRelVorher2.UseVisualStyleBackColor = true;
            this.chkDosRelVorher2.Click += new System.EventHandler(this.chkDosRelVorherQS_Click);
            // 
            // chkDosRelVorher1
            // 
            resources.ApplyResources(this.chkDosRelVorher1, "chkDosRelVorher1");
            this.chkDosRelVorher1.Name = "chkDosRelVorher1";
            this.HelpProvider.SetShowHelp(this.chkDosRelVorher1, ((bool)(resources.GetObject("chkDosRelVorher1.ShowHelp"))));
            this.chkDosRelVorher1.UseVisualStyleBackColor = true;
            this.chkDosRelVorher1.Click += new System.EventHandler(this.chkDosRelVorherQS_Click);
            // 
            // lblDosRelais
            // 
            resources.ApplyResources(this.lblDosRelais, "lblDosRelais");
            this.lblDosRelais.Name = "lblDosRelais";
            this.HelpProvider.SetShowHelp(this.lblDosRelais, ((bool)(resources.GetObject("lblDosRelais.ShowHelp"))));
            // 
            // gbxMaterial
            // 
            resources.ApplyResources(this.gbxMaterial, "gbxMaterial");
            this.gbxMaterial.BackColor = System.Drawing.Color.Transparent;
            this.gbxMaterial.Controls.Add(this.panel13);
            this.gbxMaterial.Name = "gbxMaterial";
            this.HelpProvider.SetShowHelp(this.gbxMaterial, ((bool)(resources.GetObject("gbxMaterial.ShowHelp"))));
            this.gbxMaterial.TabStop = false;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel13.Controls.Add(this.picHart);
            this.panel13.Controls.Add(this.picMittel);
            this.panel13.Controls.Add(this.picweich);
            this.panel13.Controls.Add(this.rbtnMittel);
            this.panel13.Controls.Add(this.rbtnHart);
            this.panel13.Controls.Add(this.rbtnWeich);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            this.HelpProvider.SetShowHelp(this.panel13, ((bool)(resources.GetObject("panel13.ShowHelp"))));
            // 
            // picHart
            // 
            resources.ApplyResources(this.picHart, "picHart");
            this.picHart.Name = "picHart";
            this.HelpProvider.SetShowHelp(this.picHart, ((bool)(resources.GetObject("picHart.ShowHelp"))));
            this.picHart.TabStop = false;
            // 
            // picMittel
            // 
            resources.ApplyResources(this.picMittel, "picMittel");
            this.picMittel.Name = "picMittel";
            this.HelpProvider.SetShowHelp(this.picMittel, ((bool)(resources.GetObject("picMittel.ShowHelp"))));
            this.picMittel.TabStop = false;
            // 
            // picweich
            // 
            resources.ApplyResources(this.picweich, "picweich");
            this.picweich.Name = "picweich";
            this.HelpProvider.SetShowHelp(this.picweich, ((bool)(resources.GetObject("picweich.ShowHelp"))));
            this.picweich.TabStop = false;
            // 
            // rbtnMittel
            // 
            resources.ApplyResources(this.rbtnMittel, "rbtnMittel");
            this.rbtnMittel.Name = "rbtnMittel";
            this.HelpProvider.SetShowHelp(this.rbtnMittel, ((bool)(resources.GetObject("rbtnMittel.ShowHelp"))));
            this.rbtnMittel.TabStop = true;
            this.rbtnMittel.UseVisualStyleBackColor = true;
            // 
            // rbtnHart
            // 
            resources.ApplyResources(this.rbtnHart, "rbtnHart");
            this.rbtnHart.Name = "rbtnHart";
            this.HelpProvider.SetShowHelp(this.rbtnHart, ((bool)(resources.GetObject("rbtnHart.ShowHelp"))));
            this.rbtnHart.TabStop = true;
            this.rbtnHart.UseVisualStyleBackColor = true;
            // 
            // rbtnWeich
            // 
            this.rbtnWeich.Checked = true;
            resources.ApplyResources(this.rbtnWeich, "rbtnWeich");
            this.rbtnWeich.Name = "rbtnWeich";
            this.HelpProvider.SetShowHelp(this.rbtnWeich, ((bool)(resources.GetObject("rbtnWeich.ShowHelp"))));
            this.rbtnWeich.TabStop = true;
            this.rbtnWeich.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge
            // 
            resources.ApplyResources(this.gbxWerkzeuge, "gbxWerkzeuge");
            this.gbxWerkzeuge.BackColor = System.Drawing.Color.Transparent;
            this.gbxWerkzeuge.Controls.Add(this.panel14);
            this.gbxWerkzeuge.Name = "gbxWerkzeuge";
            this.HelpProvider.SetShowHelp(this.gbxWerkzeuge, ((bool)(resources.GetObject("gbxWerkzeuge.ShowHelp"))));
            this.gbxWerkzeuge.TabStop = false;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel14.Controls.Add(this.picWerkzeuge);
            this.panel14.Controls.Add(this.lblSchlichtenWerkz);
            this.panel14.Controls.Add(this.cboToolSchlichten);
            this.panel14.Controls.Add(this.lblSchruppenWerkz);
            this.panel14.Controls.Add(this.cboToolSchruppen);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            this.HelpProvider.SetShowHelp(this.panel14, ((bool)(resources.GetObject("panel14.ShowHelp"))));
            // 
            // picWerkzeuge
            // 
            resources.ApplyResources(this.picWerkzeuge, "picWerkzeuge");
            this.picWerkzeuge.Name = "picWerkzeuge";
            this.HelpProvider.SetShowHelp(this.picWerkzeuge, ((bool)(resources.GetObject("picWerkzeuge.ShowHelp"))));
            this.picWerkzeuge.TabStop = false;
            // 
            // lblSchlichtenWerkz
            // 
            resources.ApplyResources(this.lblSchlichtenWerkz, "lblSchlichtenWerkz");
            this.lblSchlichtenWerkz.Name = "lblSchlichtenWerkz";
            this.HelpProvider.SetShowHelp(this.lblSchlichtenWerkz, ((bool)(resources.GetObject("lblSchlichtenWerkz.ShowHelp"))));
            // 
            // cboToolSchlichten
            // 
            resources.ApplyResources(this.cboToolSchlichten, "cboToolSchlichten");
            this.cboToolSchlichten.BackColor = System.Drawing.Color.White;
            this.cboToolSchlichten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToolSchlichten.Name = "cboToolSchlichten";
            this.HelpProvider.SetShowHelp(this.cboToolSchlichten, ((bool)(resources.GetObject("cboToolSchlichten.ShowHelp"))));
            // 
            // lblSchruppenWerkz
            // 
            resources.ApplyResources(this.lblSchruppenWerkz, "lblSchruppenWerkz");
            this.lblSchruppenWerkz.Name = "lblSchruppenWerkz";
            this.HelpProvider.SetShowHelp(this.lblSchruppenWerkz, ((bool)(resources.GetObject("lblSchruppenWerkz.ShowHelp"))));
            // 
            // cboToolSchruppen
            // 
            resources.ApplyResources(this.cboToolSchruppen, "cboToolSchruppen");
            this.cboToolSchruppen.BackColor = System.Drawing.Color.White;
            this.cboToolSchruppen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToolSchruppen.Name = "cboToolSchruppen";
            this.HelpProvider.SetShowHelp(this.cboToolSchruppen, ((bool)(resources.GetObject("cboToolSchruppen.ShowHelp"))));
            this.cboToolSchruppen.SelectedIndexChanged += new System.EventHandler(this.cboToolSchruppen_SelectedIndexChanged);
            this.cboToolSchruppen.Click += new System.EventHandler(this.cboToolSchruppen_Click);
            // 
            // tabPageBearbBedingungenAbmessungen
            // 
            this.tabPageBearbBedingungenAbmessungen.Controls.Add(this.pnlMoWoBearbeitungsbedingungen);
            resources.ApplyResources(this.tabPageBearbBedingungenAbmessungen, "tabPageBearbBedingungenAbmessungen");
            this.tabPageBearbBedingungenAbmessungen.Name = "tabPageBearbBedingungenAbmessungen";
            this.HelpProvider.SetShowHelp(this.tabPageBearbBedingungenAbmessungen, ((bool)(resources.GetObject("tabPageBearbBedingungenAbmessungen.ShowHelp"))));
            this.tabPageBearbBedingungenAbmessungen.UseVisualStyleBackColor = true;
            // 
            // pnlMoWoBearbeitungsbedingungen
            // 
            this.pnlMoWoBearbeitungsbedingungen.BackColor = System.Drawing.Color.Transparent;
            this.pnlMoWoBearbeitungsbedingungen.Controls.Add(this.groupBox6);
            this.pnlMoWoBearbeitungsbedingungen.Controls.Add(this.gbxRohkoerper);
            this.pnlMoWoBearbeitungsbedingungen.Controls.Add(this.gbxZuschlag);
            this.pnlMoWoBearbeitungsbedingungen.Controls.Add(this.gbxSTLkoerper);
            resources.ApplyResources(this.pnlMoWoBearbeitungsbedingungen, "pnlMoWoBearbeitungsbedingungen");
            this.pnlMoWoBearbeitungsbedingungen.Name = "pnlMoWoBearbeitungsbedingungen";
            this.HelpProvider.SetShowHelp(this.pnlMoWoBearbeitungsbedingungen, ((bool)(resources.GetObject("pnlMoWoBearbeitungsbedingungen.ShowHelp"))));
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.panel7);
            this.groupBox6.Name = "groupBox6";
            this.HelpProvider.SetShowHelp(this.groupBox6, ((bool)(resources.GetObject("groupBox6.ShowHelp"))));
            this.groupBox6.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel7.Controls.Add(this.lblSpeichernWeiter);
            this.panel7.Controls.Add(this.tbxStegGegenZ);
            this.panel7.Controls.Add(this.tbxStegSpannZ);
            this.panel7.Controls.Add(this.label39);
            this.panel7.Controls.Add(this.btnQuickNSimpleSpeichern);
            this.panel7.Controls.Add(this.pbxBearbBedingungen);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            this.HelpProvider.SetShowHelp(this.panel7, ((bool)(resources.GetObject("panel7.ShowHelp"))));
            // 
            // lblSpeichernWeiter
            // 
            this.lblSpeichernWeiter.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblSpeichernWeiter, "lblSpeichernWeiter");
            this.lblSpeichernWeiter.Name = "lblSpeichernWeiter";
            this.HelpProvider.SetShowHelp(this.lblSpeichernWeiter, ((bool)(resources.GetObject("lblSpeichernWeiter.ShowHelp"))));
            // 
            // tbxStegGegenZ
            // 
            this.tbxStegGegenZ.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxStegGegenZ, "tbxStegGegenZ");
            this.tbxStegGegenZ.Name = "tbxStegGegenZ";
            this.HelpProvider.SetShowHelp(this.tbxStegGegenZ, ((bool)(resources.GetObject("tbxStegGegenZ.ShowHelp"))));
            // 
            // tbxStegSpannZ
            // 
            this.tbxStegSpannZ.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxStegSpannZ, "tbxStegSpannZ");
            this.tbxStegSpannZ.Name = "tbxStegSpannZ";
            this.HelpProvider.SetShowHelp(this.tbxStegSpannZ, ((bool)(resources.GetObject("tbxStegSpannZ.ShowHelp"))));
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            this.HelpProvider.SetShowHelp(this.label39, ((bool)(resources.GetObject("label39.ShowHelp"))));
            // 
            // btnQuickNSimpleSpeichern
            // 
            resources.ApplyResources(this.btnQuickNSimpleSpeichern, "btnQuickNSimpleSpeichern");
            this.btnQuickNSimpleSpeichern.Name = "btnQuickNSimpleSpeichern";
            this.HelpProvider.SetShowHelp(this.btnQuickNSimpleSpeichern, ((bool)(resources.GetObject("btnQuickNSimpleSpeichern.ShowHelp"))));
            this.btnQuickNSimpleSpeichern.UseVisualStyleBackColor = true;
            this.btnQuickNSimpleSpeichern.Click += new System.EventHandler(this.btnQuickNSimpleSpeichern_Click);
            // 
            // pbxBearbBedingungen
            // 
            resources.ApplyResources(this.pbxBearbBedingungen, "pbxBearbBedingungen");
            this.pbxBearbBedingungen.Name = "pbxBearbBedingungen";
            this.HelpProvider.SetShowHelp(this.pbxBearbBedingungen, ((bool)(resources.GetObject("pbxBearbBedingungen.ShowHelp"))));
            this.pbxBearbBedingungen.TabStop = false;
            // 
            // gbxRohkoerper
            // 
            resources.ApplyResources(this.gbxRohkoerper, "gbxRohkoerper");
            this.gbxRohkoerper.BackColor = System.Drawing.Color.Transparent;
            this.gbxRohkoerper.Controls.Add(this.panel18);
            this.gbxRohkoerper.Name = "gbxRohkoerper";
            this.HelpProvider.SetShowHelp(this.gbxRohkoerper, ((bool)(resources.GetObject("gbxRohkoerper.ShowHelp"))));
            this.gbxRohkoerper.TabStop = false;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel18.Controls.Add(this.lblRohteilX);
            this.panel18.Controls.Add(this.tbxRohteilZ);
            this.panel18.Controls.Add(this.tbxRohteilY);
            this.panel18.Controls.Add(this.label11);
            this.panel18.Controls.Add(this.label15);
            this.panel18.Controls.Add(this.label16);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            this.HelpProvider.SetShowHelp(this.panel18, ((bool)(resources.GetObject("panel18.ShowHelp"))));
            // 
            // lblRohteilX
            // 
            this.lblRohteilX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblRohteilX, "lblRohteilX");
            this.lblRohteilX.Name = "lblRohteilX";
            this.HelpProvider.SetShowHelp(this.lblRohteilX, ((bool)(resources.GetObject("lblRohteilX.ShowHelp"))));
            // 
            // tbxRohteilZ
            // 
            this.tbxRohteilZ.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxRohteilZ, "tbxRohteilZ");
            this.tbxRohteilZ.Name = "tbxRohteilZ";
            this.HelpProvider.SetShowHelp(this.tbxRohteilZ, ((bool)(resources.GetObject("tbxRohteilZ.ShowHelp"))));
            this.tbxRohteilZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxRohteilZ.Leave += new System.EventHandler(this.tbxRohteilZ_Leave);
            // 
            // tbxRohteilY
            // 
            this.tbxRohteilY.BackColor = System.Drawing.Color.White;
            this.tbxRohteilY.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tbxRohteilY, "tbxRohteilY");
            this.tbxRohteilY.Name = "tbxRohteilY";
            this.HelpProvider.SetShowHelp(this.tbxRohteilY, ((bool)(resources.GetObject("tbxRohteilY.ShowHelp"))));
            this.tbxRohteilY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxRohteilY.Leave += new System.EventHandler(this.tbxRohteilY_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.HelpProvider.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.HelpProvider.SetShowHelp(this.label15, ((bool)(resources.GetObject("label15.ShowHelp"))));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.HelpProvider.SetShowHelp(this.label16, ((bool)(resources.GetObject("label16.ShowHelp"))));
            // 
            // gbxZuschlag
            // 
            resources.ApplyResources(this.gbxZuschlag, "gbxZuschlag");
            this.gbxZuschlag.BackColor = System.Drawing.Color.Transparent;
            this.gbxZuschlag.Controls.Add(this.panel16);
            this.gbxZuschlag.Name = "gbxZuschlag";
            this.HelpProvider.SetShowHelp(this.gbxZuschlag, ((bool)(resources.GetObject("gbxZuschlag.ShowHelp"))));
            this.gbxZuschlag.TabStop = false;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel16.Controls.Add(this.label28);
            this.panel16.Controls.Add(this.label27);
            this.panel16.Controls.Add(this.lblSpannbereich);
            this.panel16.Controls.Add(this.tbxGegenlagerbereich);
            this.panel16.Controls.Add(this.tbxSpannbereich);
            this.panel16.Controls.Add(this.label23);
            this.panel16.Controls.Add(this.label24);
            this.panel16.Controls.Add(this.tbxStegGegenY);
            this.panel16.Controls.Add(this.tbxStegSpannY);
            this.panel16.Controls.Add(this.label18);
            this.panel16.Controls.Add(this.label22);
            this.panel16.Controls.Add(this.lblStegSpannbereich);
            this.panel16.Controls.Add(this.chkStegGegen);
            this.panel16.Controls.Add(this.chkStegSpann);
            this.panel16.Controls.Add(this.tbxStegGegenX);
            this.panel16.Controls.Add(this.tbxStegSpannX);
            this.panel16.Controls.Add(this.label21);
            this.panel16.Controls.Add(this.label40);
            this.panel16.Controls.Add(this.lblSeiteFreistellen);
            this.panel16.Controls.Add(this.chkSeiteGegenFreistellen);
            this.panel16.Controls.Add(this.chkSeiteSpannFreistellen);
            this.panel16.Controls.Add(this.lblRechts);
            this.panel16.Controls.Add(this.lblLinks);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            this.HelpProvider.SetShowHelp(this.panel16, ((bool)(resources.GetObject("panel16.ShowHelp"))));
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.HelpProvider.SetShowHelp(this.label28, ((bool)(resources.GetObject("label28.ShowHelp"))));
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.HelpProvider.SetShowHelp(this.label27, ((bool)(resources.GetObject("label27.ShowHelp"))));
            // 
            // lblSpannbereich
            // 
            resources.ApplyResources(this.lblSpannbereich, "lblSpannbereich");
            this.lblSpannbereich.Name = "lblSpannbereich";
            this.HelpProvider.SetShowHelp(this.lblSpannbereich, ((bool)(resources.GetObject("lblSpannbereich.ShowHelp"))));
            // 
            // tbxGegenlagerbereich
            // 
            this.tbxGegenlagerbereich.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxGegenlagerbereich, "tbxGegenlagerbereich");
            this.tbxGegenlagerbereich.ForeColor = System.Drawing.Color.Black;
            this.tbxGegenlagerbereich.Name = "tbxGegenlagerbereich";
            this.HelpProvider.SetShowHelp(this.tbxGegenlagerbereich, ((bool)(resources.GetObject("tbxGegenlagerbereich.ShowHelp"))));
            this.tbxGegenlagerbereich.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxGegenlagerbereich.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // tbxSpannbereich
            // 
            this.tbxSpannbereich.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxSpannbereich, "tbxSpannbereich");
            this.tbxSpannbereich.ForeColor = System.Drawing.Color.Black;
            this.tbxSpannbereich.Name = "tbxSpannbereich";
            this.HelpProvider.SetShowHelp(this.tbxSpannbereich, ((bool)(resources.GetObject("tbxSpannbereich.ShowHelp"))));
            this.tbxSpannbereich.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxSpannbereich.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.HelpProvider.SetShowHelp(this.label23, ((bool)(resources.GetObject("label23.ShowHelp"))));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.HelpProvider.SetShowHelp(this.label24, ((bool)(resources.GetObject("label24.ShowHelp"))));
            // 
            // tbxStegGegenY
            // 
            this.tbxStegGegenY.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxStegGegenY, "tbxStegGegenY");
            this.tbxStegGegenY.ForeColor = System.Drawing.Color.Black;
            this.tbxStegGegenY.Name = "tbxStegGegenY";
            this.HelpProvider.SetShowHelp(this.tbxStegGegenY, ((bool)(resources.GetObject("tbxStegGegenY.ShowHelp"))));
            this.tbxStegGegenY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxStegGegenY.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // tbxStegSpannY
            // 
            this.tbxStegSpannY.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbxStegSpannY, "tbxStegSpannY");
            this.tbxStegSpannY.ForeColor = System.Drawing.Color.Black;
            this.tbxStegSpannY.Name = "tbxStegSpannY";
            this.HelpProvider.SetShowHelp(this.tbxStegSpannY, ((bool)(resources.GetObject("tbxStegSpannY.ShowHelp"))));
            this.tbxStegSpannY.TextChanged += new System.EventHandler(this.tbxStegSpannY_TextChanged);
            this.tbxStegSpannY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxStegSpannY.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.HelpProvider.SetShowHelp(this.label18, ((bool)(resources.GetObject("label18.ShowHelp"))));
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.HelpProvider.SetShowHelp(this.label22, ((bool)(resources.GetObject("label22.ShowHelp"))));
            // 
            // lblStegSpannbereich
            // 
            resources.ApplyResources(this.lblStegSpannbereich, "lblStegSpannbereich");
            this.lblStegSpannbereich.Name = "lblStegSpannbereich";
            this.HelpProvider.SetShowHelp(this.lblStegSpannbereich, ((bool)(resources.GetObject("lblStegSpannbereich.ShowHelp"))));
            // 
            // chkStegGegen
            // 
            resources.ApplyResources(this.chkStegGegen, "chkStegGegen");
            this.chkStegGegen.Name = "chkStegGegen";
            this.HelpProvider.SetShowHelp(this.chkStegGegen, ((bool)(resources.GetObject("chkStegGegen.ShowHelp"))));
            this.chkStegGegen.UseVisualStyleBackColor = true;
            this.chkStegGegen.CheckedChanged += new System.EventHandler(this.chkStegRechts_CheckedChanged);
            // 
            // chkStegSpann
            // 
            resources.ApplyResources(this.chkStegSpann, "chkStegSpann");
            this.chkStegSpann.Name = "chkStegSpann";
            this.HelpProvider.SetShowHelp(this.chkStegSpann, ((bool)(resources.GetObject("chkStegSpann.ShowHelp"))));
            this.chkStegSpann.UseVisualStyleBackColor = true;
            this.chkStegSpann.CheckedChanged += new System.EventHandler(this.chkStegLinks_CheckedChanged);
            // 
            // tbxStegGegenX
            // 
            this.tbxStegGegenX.BackColor = System.Drawing.Color.White;
            this.tbxStegGegenX.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tbxStegGegenX, "tbxStegGegenX");
            this.tbxStegGegenX.Name = "tbxStegGegenX";
            this.HelpProvider.SetShowHelp(this.tbxStegGegenX, ((bool)(resources.GetObject("tbxStegGegenX.ShowHelp"))));
            this.tbxStegGegenX.Leave += new System.EventHandler(this.tbxZahleneingabe_Leave);
            // 
            // tbxStegSpannX
            // 
            this.tbxStegSpannX.BackColor = System.Drawing.Color.White;
            this.tbxStegSpannX.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tbxStegSpannX, "tbxStegSpannX");
            this.tbxStegSpannX.Name = "tbxStegSpannX";
            this.HelpProvider.SetShowHelp(this.tbxStegSpannX, ((bool)(resources.GetObject("tbxStegSpannX.ShowHelp"))));
            this.tbxStegSpannX.TextChanged += new System.EventHandler(this.tbxStegSpannX_TextChanged);
            this.tbxStegSpannX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            this.tbxStegSpannX.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.HelpProvider.SetShowHelp(this.label21, ((bool)(resources.GetObject("label21.ShowHelp"))));
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            this.HelpProvider.SetShowHelp(this.label40, ((bool)(resources.GetObject("label40.ShowHelp"))));
            // 
            // lblSeiteFreistellen
            // 
            resources.ApplyResources(this.lblSeiteFreistellen, "lblSeiteFreistellen");
            this.lblSeiteFreistellen.Name = "lblSeiteFreistellen";
            this.HelpProvider.SetShowHelp(this.lblSeiteFreistellen, ((bool)(resources.GetObject("lblSeiteFreistellen.ShowHelp"))));
            // 
            // chkSeiteGegenFreistellen
            // 
            this.chkSeiteGegenFreistellen.Checked = true;
            this.chkSeiteGegenFreistellen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkSeiteGegenFreistellen, "chkSeiteGegenFreistellen");
            this.chkSeiteGegenFreistellen.Name = "chkSeiteGegenFreistellen";
            this.HelpProvider.SetShowHelp(this.chkSeiteGegenFreistellen, ((bool)(resources.GetObject("chkSeiteGegenFreistellen.ShowHelp"))));
            this.chkSeiteGegenFreistellen.UseVisualStyleBackColor = true;
            this.chkSeiteGegenFreistellen.CheckedChanged += new System.EventHandler(this.chkSeiteGegenVollbearb_CheckedChanged);
            // 
            // chkSeiteSpannFreistellen
            // 
            this.chkSeiteSpannFreistellen.Checked = true;
            this.chkSeiteSpannFreistellen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkSeiteSpannFreistellen, "chkSeiteSpannFreistellen");
            this.chkSeiteSpannFreistellen.Name = "chkSeiteSpannFreistellen";
            this.HelpProvider.SetShowHelp(this.chkSeiteSpannFreistellen, ((bool)(resources.GetObject("chkSeiteSpannFreistellen.ShowHelp"))));
            this.chkSeiteSpannFreistellen.UseVisualStyleBackColor = true;
            this.chkSeiteSpannFreistellen.CheckedChanged += new System.EventHandler(this.chkSeiteSpannVollbearb_CheckedChanged);
            // 
            // lblRechts
            // 
            resources.ApplyResources(this.lblRechts, "lblRechts");
            this.lblRechts.Name = "lblRechts";
            this.HelpProvider.SetShowHelp(this.lblRechts, ((bool)(resources.GetObject("lblRechts.ShowHelp"))));
            // 
            // lblLinks
            // 
            resources.ApplyResources(this.lblLinks, "lblLinks");
            this.lblLinks.Name = "lblLinks";
            this.HelpProvider.SetShowHelp(this.lblLinks, ((bool)(resources.GetObject("lblLinks.ShowHelp"))));
            // 
            // gbxSTLkoerper
            // 
            resources.ApplyResources(this.gbxSTLkoerper, "gbxSTLkoerper");
            this.gbxSTLkoerper.BackColor = System.Drawing.Color.Transparent;
            this.gbxSTLkoerper.Controls.Add(this.panel17);
            this.gbxSTLkoerper.Name = "gbxSTLkoerper";
            this.HelpProvider.SetShowHelp(this.gbxSTLkoerper, ((bool)(resources.GetObject("gbxSTLkoerper.ShowHelp"))));
            this.gbxSTLkoerper.TabStop = false;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(226)))), ((int)(((byte)(246)))));
            this.panel17.Controls.Add(this.lblSTLkoerperY);
            this.panel17.Controls.Add(this.label17);
            this.panel17.Controls.Add(this.label14);
            this.panel17.Controls.Add(this.label13);
            this.panel17.Controls.Add(this.lblSTLkoerperX);
            this.panel17.Controls.Add(this.lblSTLkoerperZ);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            this.HelpProvider.SetShowHelp(this.panel17, ((bool)(resources.GetObject("panel17.ShowHelp"))));
            // 
            // lblSTLkoerperY
            // 
            this.lblSTLkoerperY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSTLkoerperY, "lblSTLkoerperY");
            this.lblSTLkoerperY.Name = "lblSTLkoerperY";
            this.HelpProvider.SetShowHelp(this.lblSTLkoerperY, ((bool)(resources.GetObject("lblSTLkoerperY.ShowHelp"))));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.HelpProvider.SetShowHelp(this.label17, ((bool)(resources.GetObject("label17.ShowHelp"))));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.HelpProvider.SetShowHelp(this.label14, ((bool)(resources.GetObject("label14.ShowHelp"))));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.HelpProvider.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
            // 
            // lblSTLkoerperX
            // 
            this.lblSTLkoerperX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSTLkoerperX, "lblSTLkoerperX");
            this.lblSTLkoerperX.Name = "lblSTLkoerperX";
            this.HelpProvider.SetShowHelp(this.lblSTLkoerperX, ((bool)(resources.GetObject("lblSTLkoerperX.ShowHelp"))));
            // 
            // lblSTLkoerperZ
            // 
            this.lblSTLkoerperZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSTLkoerperZ, "lblSTLkoerperZ");
            this.lblSTLkoerperZ.Name = "lblSTLkoerperZ";
            this.HelpProvider.SetShowHelp(this.lblSTLkoerperZ, ((bool)(resources.GetObject("lblSTLkoerperZ.ShowHelp"))));
            // 
            // pnlArbeitsflaeche
            // 
            this.pnlArbeitsflaeche.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlArbeitsflaeche, "pnlArbeitsflaeche");
            this.pnlArbeitsflaeche.Name = "pnlArbeitsflaeche";
            this.HelpProvider.SetShowHelp(this.pnlArbeitsflaeche, ((bool)(resources.GetObject("pnlArbeitsflaeche.ShowHelp"))));
            this.pnlArbeitsflaeche.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlArbeitsflaeche_MouseDown);
            // 
            // tabctrlProzesskette
            // 
            this.tabctrlProzesskette.Controls.Add(this.tabpageSTART);
            this.tabctrlProzesskette.Controls.Add(this.tabpageAssistent);
            this.tabctrlProzesskette.Controls.Add(this.tabpageCAD);
            this.tabctrlProzesskette.Controls.Add(this.tabpageSIMULATION);
            this.tabctrlProzesskette.Controls.Add(this.tabpageAUSGABE);
            this.tabctrlProzesskette.Controls.Add(this.tabpageContinue);
            resources.ApplyResources(this.tabctrlProzesskette, "tabctrlProzesskette");
            this.tabctrlProzesskette.ImageList = this.imlProzesskette;
            this.tabctrlProzesskette.Name = "tabctrlProzesskette";
            this.tabctrlProzesskette.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.tabctrlProzesskette, ((bool)(resources.GetObject("tabctrlProzesskette.ShowHelp"))));
            this.tabctrlProzesskette.TabStop = false;
            this.tabctrlProzesskette.Click += new System.EventHandler(this.tabctrlProzesskette_Click);
            // 
            // tabpageSTART
            // 
            this.tabpageSTART.BackColor = System.Drawing.Color.Transparent;
            this.tabpageSTART.Controls.Add(this.pnlStart);
            this.tabpageSTART.Controls.Add(this.pnlStartTop);
            resources.ApplyResources(this.tabpageSTART, "tabpageSTART");
            this.tabpageSTART.Name = "tabpageSTART";
            this.HelpProvider.SetShowHelp(this.tabpageSTART, ((bool)(resources.GetObject("tabpageSTART.ShowHelp"))));
            this.tabpageSTART.UseVisualStyleBackColor = true;
            this.tabpageSTART.Leave += new System.EventHandler(this.tabpageSTART_Leave);
            this.tabpageSTART.Enter += new System.EventHandler(this.tabpageSTART_Enter);
            // 
            // pnlStart
            // 
            resources.ApplyResources(this.pnlStart, "pnlStart");
            this.pnlStart.Name = "pnlStart";
            this.HelpProvider.SetShowHelp(this.pnlStart, ((bool)(resources.GetObject("pnlStart.ShowHelp"))));
            // 
            // pnlStartTop
            // 
            this.pnlStartTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlStartTop.Controls.Add(this.btnProzessStart);
            this.pnlStartTop.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlStartTop, "pnlStartTop");
            this.pnlStartTop.Name = "pnlStartTop";
        }
    }
}
