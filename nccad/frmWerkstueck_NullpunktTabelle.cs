/*
 * Shows a table of 20 workpiece zero points and lets the user edit them and pick one as the active
 * reference. Row n of every list box shows entry n+1 of DAT.A.RefListe. The 11 list boxes in
 * AllListBoxes keep the same row selected; the ChangedBySoftware flag stops the shared selection
 * handler from reacting while code sets the selection itself. Double-clicking a row, or pressing
 * Editieren, opens frmWerkstück_Nullpunkt_bearbeiten for that row and writes the results back into
 * RefListe. MNP_Tabelle_Refresh then redraws the table, and btnUebernehmen_Click copies the chosen
 * point into the DAT.A.PosRef* and Old* fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using KOSY_UTILS;

namespace nccad
{
    /// <summary>
    /// Row 1 is a base point that is only ever changed by adding deltas; rows 2 to 20 hold absolute
    /// values that are added onto row 1 when a point is applied.
    /// </summary>
    public class frmWerkstück_NullpunktTabelle : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbxBWNP;
        private System.Windows.Forms.ListBox lboBemerkung;
        private System.Windows.Forms.ListBox lboX;
        private System.Windows.Forms.ListBox lboNr;
        private System.Windows.Forms.Label lblBemerkung;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblNr;

        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnEditieren;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.ListBox lboZ;
        private System.Windows.Forms.ListBox lboY;
        private System.Windows.Forms.ListBox lboU;
        private System.Windows.Forms.Label lblU;
        private System.Windows.Forms.ListBox lboB;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.ListBox lboC;
        private System.Windows.Forms.Label lblC;
        private System.Windows.Forms.ListBox lboA;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.ListBox lboW;
        private System.Windows.Forms.Label lblW;
        private System.Windows.Forms.ListBox lboV;
        private System.Windows.Forms.Label lblV;
        /// <summary>
        /// Filled once in the constructor in column order (Nr, X to C, Bemerkung);
        /// MNP_Tabelle_Refresh and lboALLE_SelectedIndexChanged loop over it to set one selection
        /// index on every column.
        /// </summary>
        private System.Windows.Forms.ListBox[] AllListBoxes;
        /// <summary>
        /// True while code assigns SelectedIndex, so lboALLE_SelectedIndexChanged ignores the
        /// SelectedIndexChanged events that those assignments raise.
        /// </summary>
        internal bool ChangedBySoftware;
        /// <summary>
        /// Disposes the designer container only when it exists and disposing is true, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Every list box is created with exactly 20 items, and MNP_Tabelle_Refresh depends on that
        /// because it only replaces existing items by index. All columns send SelectedIndexChanged
        /// to lboALLE_SelectedIndexChanged and DoubleClick to lboNr_DoubleClick, so a double-click
        /// on any column edits the selected row.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxBWNP = new System.Windows.Forms.GroupBox();
            this.lboC = new System.Windows.Forms.ListBox();
            this.lblC = new System.Windows.Forms.Label();
            this.lboA = new System.Windows.Forms.ListBox();
            this.lblA = new System.Windows.Forms.Label();
            this.lboW = new System.Windows.Forms.ListBox();
            this.lblW = new System.Windows.Forms.Label();
            this.lboV = new System.Windows.Forms.ListBox();
            this.lblV = new System.Windows.Forms.Label();
            this.lboB = new System.Windows.Forms.ListBox();
            this.lblB = new System.Windows.Forms.Label();
            this.lboU = new System.Windows.Forms.ListBox();
            this.lblU = new System.Windows.Forms.Label();
            this.lboZ = new System.Windows.Forms.ListBox();
            this.lboY = new System.Windows.Forms.ListBox();
            this.lblBemerkung = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblNr = new System.Windows.Forms.Label();
            this.lboBemerkung = new System.Windows.Forms.ListBox();
            this.lboX = new System.Windows.Forms.ListBox();
            this.lboNr = new System.Windows.Forms.ListBox();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnEditieren = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxBWNP.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxBWNP
            // 
            this.gbxBWNP.Controls.Add(this.lboC);
            this.gbxBWNP.Controls.Add(this.lblC);
            this.gbxBWNP.Controls.Add(this.lboA);
            this.gbxBWNP.Controls.Add(this.lblA);
            this.gbxBWNP.Controls.Add(this.lboW);
            this.gbxBWNP.Controls.Add(this.lblW);
            this.gbxBWNP.Controls.Add(this.lboV);
            this.gbxBWNP.Controls.Add(this.lblV);
            this.gbxBWNP.Controls.Add(this.lboB);
            this.gbxBWNP.Controls.Add(this.lblB);
            this.gbxBWNP.Controls.Add(this.lboU);
            this.gbxBWNP.Controls.Add(this.lblU);
            this.gbxBWNP.Controls.Add(this.lboZ);
            this.gbxBWNP.Controls.Add(this.lboY);
            this.gbxBWNP.Controls.Add(this.lblBemerkung);
            this.gbxBWNP.Controls.Add(this.lblZ);
            this.gbxBWNP.Controls.Add(this.lblY);
            this.gbxBWNP.Controls.Add(this.lblX);
            this.gbxBWNP.Controls.Add(this.lblNr);
            this.gbxBWNP.Controls.Add(this.lboBemerkung);
            this.gbxBWNP.Controls.Add(this.lboX);
            this.gbxBWNP.Controls.Add(this.lboNr);
            this.gbxBWNP.Location = new System.Drawing.Point(13, 13);
            this.gbxBWNP.Name = "gbxBWNP";
            this.gbxBWNP.Size = new System.Drawing.Size(880, 310);
            this.gbxBWNP.TabIndex = 0;
            this.gbxBWNP.TabStop = false;
            this.gbxBWNP.Text = "Absolut zum Basis - Werkstück - Nullpunkt (BWNP)";
            // 
            // lboC
            // 
            this.lboC.FormattingEnabled = true;
            this.lboC.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboC.Location = new System.Drawing.Point(607, 36);
            this.lboC.Name = "lboC";
            this.lboC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboC.Size = new System.Drawing.Size(60, 264);
            this.lboC.TabIndex = 23;
            this.lboC.TabStop = false;
            this.lboC.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboC.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(630, 20);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(14, 13);
            this.lblC.TabIndex = 22;
            this.lblC.Text = "C";
            // 
            // lboA
            // 
            this.lboA.FormattingEnabled = true;
            this.lboA.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboA.Location = new System.Drawing.Point(469, 36);
            this.lboA.Name = "lboA";
            this.lboA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboA.Size = new System.Drawing.Size(60, 264);
            this.lboA.TabIndex = 21;
            this.lboA.TabStop = false;
            this.lboA.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboA.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(492, 20);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(14, 13);
            this.lblA.TabIndex = 20;
            this.lblA.Text = "A";
            // 
            // lboW
            // 
            this.lboW.FormattingEnabled = true;
            this.lboW.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboW.Location = new System.Drawing.Point(400, 36);
            this.lboW.Name = "lboW";
            this.lboW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboW.Size = new System.Drawing.Size(60, 264);
            this.lboW.TabIndex = 19;
            this.lboW.TabStop = false;
            this.lboW.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboW.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblW
            // 
            this.lblW.Location = new System.Drawing.Point(423, 20);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(14, 13);
            this.lblW.TabIndex = 18;
            this.lblW.Text = "W";
            // 
            // lboV
            // 
            this.lboV.FormattingEnabled = true;
            this.lboV.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboV.Location = new System.Drawing.Point(331, 36);
            this.lboV.Name = "lboV";
            this.lboV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboV.Size = new System.Drawing.Size(60, 264);
            this.lboV.TabIndex = 17;
            this.lboV.TabStop = false;
            this.lboV.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboV.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblV
            // 
            this.lblV.Location = new System.Drawing.Point(354, 20);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(14, 13);
            this.lblV.TabIndex = 16;
            this.lblV.Text = "V";
            // 
            // lboB
            // 
            this.lboB.FormattingEnabled = true;
            this.lboB.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboB.Location = new System.Drawing.Point(538, 36);
            this.lboB.Name = "lboB";
            this.lboB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboB.Size = new System.Drawing.Size(60, 264);
            this.lboB.TabIndex = 15;
            this.lboB.TabStop = false;
            this.lboB.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboB.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(561, 20);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(14, 13);
            this.lblB.TabIndex = 14;
            this.lblB.Text = "B";
            // 
            // lboU
            // 
            this.lboU.FormattingEnabled = true;
            this.lboU.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboU.Location = new System.Drawing.Point(262, 36);
            this.lboU.Name = "lboU";
            this.lboU.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboU.Size = new System.Drawing.Size(60, 264);
            this.lboU.TabIndex = 13;
            this.lboU.TabStop = false;
            this.lboU.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboU.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblU
            // 
            this.lblU.Location = new System.Drawing.Point(285, 20);
            this.lblU.Name = "lblU";
            this.lblU.Size = new System.Drawing.Size(15, 13);
            this.lblU.TabIndex = 12;
            this.lblU.Text = "U";
            // 
            // lboZ
            // 
            this.lboZ.FormattingEnabled = true;
            this.lboZ.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboZ.Location = new System.Drawing.Point(193, 36);
            this.lboZ.Name = "lboZ";
            this.lboZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboZ.Size = new System.Drawing.Size(60, 264);
            this.lboZ.TabIndex = 11;
            this.lboZ.TabStop = false;
            this.lboZ.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboZ.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lboY
            // 
            this.lboY.FormattingEnabled = true;
            this.lboY.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboY.Location = new System.Drawing.Point(124, 36);
            this.lboY.Name = "lboY";
            this.lboY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboY.Size = new System.Drawing.Size(60, 264);
            this.lboY.TabIndex = 10;
            this.lboY.TabStop = false;
            this.lboY.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboY.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lblBemerkung
            // 
            this.lblBemerkung.Location = new System.Drawing.Point(728, 20);
            this.lblBemerkung.Name = "lblBemerkung";
            this.lblBemerkung.Size = new System.Drawing.Size(80, 13);
            this.lblBemerkung.TabIndex = 9;
            this.lblBemerkung.Text = "Bemerkung";
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(216, 20);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(14, 13);
            this.lblZ.TabIndex = 8;
            this.lblZ.Text = "Z";
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(147, 20);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(14, 13);
            this.lblY.TabIndex = 7;
            this.lblY.Text = "Y";
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(78, 20);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(14, 13);
            this.lblX.TabIndex = 6;
            this.lblX.Text = "X";
            // 
            // lblNr
            // 
            this.lblNr.Location = new System.Drawing.Point(17, 20);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(18, 13);
            this.lblNr.TabIndex = 5;
            this.lblNr.Text = "Nr";
            // 
            // lboBemerkung
            // 
            this.lboBemerkung.FormattingEnabled = true;
            this.lboBemerkung.Items.AddRange(new object[] {
            "Basis Werkstück-Nullpunkt (BWNP)",
            "unbenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt",
            "ungenutzt"});
            this.lboBemerkung.Location = new System.Drawing.Point(676, 36);
            this.lboBemerkung.Name = "lboBemerkung";
            this.lboBemerkung.Size = new System.Drawing.Size(185, 264);
            this.lboBemerkung.TabIndex = 4;
            this.lboBemerkung.TabStop = false;
            this.lboBemerkung.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboBemerkung.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lboX
            // 
            this.lboX.FormattingEnabled = true;
            this.lboX.Items.AddRange(new object[] {
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00",
            "0.00"});
            this.lboX.Location = new System.Drawing.Point(55, 36);
            this.lboX.Name = "lboX";
            this.lboX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboX.Size = new System.Drawing.Size(60, 264);
            this.lboX.TabIndex = 5;
            this.lboX.TabStop = false;
            this.lboX.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboX.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // lboNr
            // 
            this.lboNr.FormattingEnabled = true;
            this.lboNr.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.lboNr.Location = new System.Drawing.Point(6, 36);
            this.lboNr.Name = "lboNr";
            this.lboNr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lboNr.Size = new System.Drawing.Size(40, 264);
            this.lboNr.TabIndex = 4;
            this.lboNr.SelectedIndexChanged += new System.EventHandler(this.lboALLE_SelectedIndexChanged);
            this.lboNr.DoubleClick += new System.EventHandler(this.lboNr_DoubleClick);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUebernehmen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUebernehmen.Location = new System.Drawing.Point(170, 335);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(100, 23);
            this.btnUebernehmen.TabIndex = 1;
            this.btnUebernehmen.Text = "Uebernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnEditieren
            // 
            this.btnEditieren.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEditieren.Location = new System.Drawing.Point(401, 335);
            this.btnEditieren.Name = "btnEditieren";
            this.btnEditieren.Size = new System.Drawing.Size(100, 23);
            this.btnEditieren.TabIndex = 2;
            this.btnEditieren.Text = "Editieren";
            this.btnEditieren.UseVisualStyleBackColor = true;
            this.btnEditieren.Click += new System.EventHandler(this.btnEditieren_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(644, 335);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(100, 23);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // frmWerkstück_NullpunktTabelle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 376);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnEditieren);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.gbxBWNP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWerkstück_NullpunktTabelle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Werkstück-Nullpunkt Tabelle";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmWerkstück_NullpunktTabelle_Load);
            this.Activated += new System.EventHandler(this.frmWerkstück_NullpunktTabelle_Activated);
            this.gbxBWNP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer component container; it stays null here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parses the edit dialog's text fields back into doubles in lboNr_DoubleClick.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls = new StringUtils();

        public frmWerkstück_NullpunktTabelle()
        {
            InitializeComponent();
            frmWerkstück_NullpunktTabelle _with1 = this;
            // Must run after InitializeComponent, because before that call the list box fields are
            // still null.
            _with1.AllListBoxes = new ListBox[] { lboNr, lboX, lboY, lboZ, lboU, lboV, lboW, lboA, lboB, lboC, lboBemerkung };
        }

        private void btnEditieren_Click(object sender, EventArgs e)
        {
            // Reuses the double-click path, so Editieren edits whichever row is selected in lboNr.
            lboNr_DoubleClick(sender, e);
        }

        private void lboNr_DoubleClick(object sender, EventArgs e)
        {
            int i = 0;
            // Converts the 0-based list index into the 1-based RefListe key; for example, the
            // third row (index 2) edits RefListe[3].
            int SelecteditemRow = lboNr.SelectedIndex + 1;
            nccad.frmWerkstück_Nullpunkt_bearbeiten frmMyMNPEdit = new nccad.frmWerkstück_Nullpunkt_bearbeiten();
            frmMyMNPEdit.lblNrWNP.Text = SelecteditemRow.ToString();
            frmMyMNPEdit.txtX.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].X);
            frmMyMNPEdit.txtY.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].Y);
            if (DAT.A.IsDrehBank)
            {
                frmMyMNPEdit.txtZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", -DAT.A.RefListe[SelecteditemRow].Z * 2);
            }
            else
            {
                frmMyMNPEdit.txtZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", -DAT.A.RefListe[SelecteditemRow].Z);
            }
            frmMyMNPEdit.txtU.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].U);
            frmMyMNPEdit.txtV.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].V);
            frmMyMNPEdit.txtW.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].W);
            frmMyMNPEdit.txtA.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].A);
            frmMyMNPEdit.txtB.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].B);
            frmMyMNPEdit.txtC.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[SelecteditemRow].C);
            frmMyMNPEdit.txtBemerkung.Text = DAT.A.RefListe[SelecteditemRow].Bemerkung;
            // Row 1 takes a delta, so its axis fields start at zero.
            if (SelecteditemRow == 1)
            {
                frmMyMNPEdit.txtX.Text = frmMyMNPEdit.txtY.Text = frmMyMNPEdit.txtZ.Text = "0.000";
                frmMyMNPEdit.txtU.Text = frmMyMNPEdit.txtV.Text = frmMyMNPEdit.txtW.Text = "0.000";
                frmMyMNPEdit.txtA.Text = frmMyMNPEdit.txtB.Text = frmMyMNPEdit.txtC.Text = "0.000";
            }
            // Lets the modal edit dialog appear above this TopMost form; MNP_Tabelle_Refresh sets
            // TopMost back to true.
            TopMost = false;
            frmMyMNPEdit.ShowDialog();

            // Any result other than Cancel writes every field back into RefListe; a result of Yes
            // also saves the data to the ini file afterwards.
            if (frmMyMNPEdit.DialogResult == DialogResult.Cancel)
                return;

            if (SelecteditemRow == 1)
            {
                // Row 1 adds the entered value to the stored one; for example, a stored X of 10
                // plus an entry of 2.5 gives 12.5. The text field is then reset to 0.000.
                DAT.A.RefListe[SelecteditemRow].X += myStrUtls.StringToDouble(frmMyMNPEdit.txtX.Text);
                frmMyMNPEdit.txtX.Text = "0.000";
            }
            else
            {
                // Rows 2 to 20 are overwritten with the absolute value the user entered.
                DAT.A.RefListe[SelecteditemRow].X = myStrUtls.StringToDouble(frmMyMNPEdit.txtX.Text);
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].Y += myStrUtls.StringToDouble(frmMyMNPEdit.txtY.Text);
                frmMyMNPEdit.txtY.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].Y = myStrUtls.StringToDouble(frmMyMNPEdit.txtY.Text);
            }
            if (DAT.A.IsDrehBank)
            {
                if (SelecteditemRow == 1)
                {
                    // For row 1 in IsDrehBank mode, half of the entered value is added to Z; for
                    // example, an entry of 4 raises the stored Z by 2.
                    DAT.A.RefListe[SelecteditemRow].Z += myStrUtls.StringToDouble(frmMyMNPEdit.txtZ.Text) / 2;
                    frmMyMNPEdit.txtZ.Text = "0.000";
                }
                else
                {
                    DAT.A.RefListe[SelecteditemRow].Z = -myStrUtls.StringToDouble(frmMyMNPEdit.txtZ.Text) / 2;
                }
            }
            else
            {
                if (SelecteditemRow == 1)
                {
                    DAT.A.RefListe[SelecteditemRow].Z += myStrUtls.StringToDouble(frmMyMNPEdit.txtZ.Text);
                    frmMyMNPEdit.txtZ.Text = "0.000";
                }
                else
                {
                    // Without IsDrehBank, Z is only negated; for example, an entry of 8 stores -8.
                    DAT.A.RefListe[SelecteditemRow].Z = -myStrUtls.StringToDouble(frmMyMNPEdit.txtZ.Text);
                }
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].U += myStrUtls.StringToDouble(frmMyMNPEdit.txtU.Text);
                frmMyMNPEdit.txtU.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].U = myStrUtls.StringToDouble(frmMyMNPEdit.txtU.Text);
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].V += myStrUtls.StringToDouble(frmMyMNPEdit.txtV.Text);
                frmMyMNPEdit.txtV.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].V = myStrUtls.StringToDouble(frmMyMNPEdit.txtV.Text);
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].W += myStrUtls.StringToDouble(frmMyMNPEdit.txtW.Text);
                frmMyMNPEdit.txtW.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].W = myStrUtls.StringToDouble(frmMyMNPEdit.txtW.Text);
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].A += myStrUtls.StringToDouble(frmMyMNPEdit.txtA.Text);
                frmMyMNPEdit.txtA.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].A = myStrUtls.StringToDouble(frmMyMNPEdit.txtA.Text);
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].B += myStrUtls.StringToDouble(frmMyMNPEdit.txtB.Text);
                frmMyMNPEdit.txtB.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].B = myStrUtls.StringToDouble(frmMyMNPEdit.txtB.Text);
            }
            if (SelecteditemRow == 1)
            {
                DAT.A.RefListe[SelecteditemRow].C += myStrUtls.StringToDouble(frmMyMNPEdit.txtC.Text);
                frmMyMNPEdit.txtC.Text = "0.000";
            }
            else
            {
                DAT.A.RefListe[SelecteditemRow].C = myStrUtls.StringToDouble(frmMyMNPEdit.txtC.Text    );
            }
            // The remark is stored as it was typed, for row 1 as well.
            DAT.A.RefListe[SelecteditemRow].Bemerkung = frmMyMNPEdit.txtBemerkung.Text;
            if (frmMyMNPEdit.DialogResult == DialogResult.Yes)
            {
                // Saves the Werkstuecknullpunkt section to the file named by
                // DAT.A.IniPathFileName; the value returned in i is not checked.
                MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.Werkstuecknullpunkt, ref i);
            }
            // Makes the edited row the current point, so the refresh that follows selects it in
            // every column.
            DAT.A.intAktRefPunkt = SelecteditemRow;
            MNP_Tabelle_Refresh();
        }
        private void frmWerkstück_NullpunktTabelle_Activated(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rewrites the table from RefListe. Row 1 always shows 0.000 in every axis column,
        /// whatever values are stored for it, because it is edited as a delta; its remark item is
        /// left unchanged. Any exception is shown in a message box, and the finally block always
        /// clears ChangedBySoftware.
        /// </summary>
        private void MNP_Tabelle_Refresh()
        {
            try
            {
                TopMost = true;
                ChangedBySoftware = true;
                lboNr.Items[0] = "1";
                lboX.Items[0] = "0.000";
                lboY.Items[0] = "0.000";
                lboZ.Items[0] = "0.000";
                lboU.Items[0] = "0.000";
                lboV.Items[0] = "0.000";
                lboW.Items[0] = "0.000";
                lboA.Items[0] = "0.000";
                lboB.Items[0] = "0.000";
                lboC.Items[0] = "0.000";
                // x is the RefListe key (2 to 20) and x - 1 is the list row; every value is
                // written with three decimals in the invariant culture, for example 12.500.
                for (int x = 2; x <= 20; x++)
                {
                    lboX.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].X);
                    lboY.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].Y);
                    if (DAT.A.IsDrehBank)
                    {
                        lboZ.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", -DAT.A.RefListe[x].Z * 2);
                    }
                    else
                    {
                        lboZ.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", -DAT.A.RefListe[x].Z);
                    }
                    lboU.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].U);
                    lboV.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].V);
                    lboW.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].W);
                    lboA.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].A);
                    lboB.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].B);
                    lboC.Items[x - 1] = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.RefListe[x].C);
                    lboBemerkung.Items[x - 1] = DAT.A.RefListe[x].Bemerkung;
                }
                // Selects row intAktRefPunkt - 1 in all 11 columns; for example, point 5 selects
                // index 4, and a value of 0 gives -1, which clears the selection.
                for (int i = 0; i < AllListBoxes.Length; i++)
                    AllListBoxes[i].SelectedIndex = DAT.A.intAktRefPunkt - 1;
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                ChangedBySoftware = false;
            }
        }
        /// <summary>
        /// Replaces the designer captions with texts from the Sprache_nccad language table. The
        /// captions of V, W, A, B, C and Uebernehmen's neighbours not listed here keep their
        /// designer text.
        /// </summary>
        private void SetzeTexte()
        {
            this.btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.Abbrechen);
            this.btnEditieren.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.Editieren);
            this.gbxBWNP.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.NPWerkstück);
            this.lblU.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.lblU_Text);
            this.lblBemerkung.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.Bezeichnung);
            this.lblZ.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.lblZPos_Text);
            this.lblY.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.lblYPos_Text);
            this.lblX.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.lblXPos_Text);
            this.lblNr.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.Nummer);
            this.btnUebernehmen.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextIndexnccad.AufLiveÜbernehmen);
        }
        /// <summary>
        /// SetzeTexte must run before the swap below, otherwise it would overwrite the swapped X
        /// and Z captions.
        /// </summary>
        private void frmWerkstück_NullpunktTabelle_Load(object sender, EventArgs e)
        {
            string tmpLbl = "";
            SetzeTexte();
            if (DAT.A.IsDrehBank)
            {
                tmpLbl = lblZ.Text;
                lblZ.Text = lblX.Text;
                lblX.Text = tmpLbl;

                // In IsDrehBank mode only the Nr, X, Z and Bemerkung columns stay enabled.
                lboC.Enabled = lboB.Enabled = lboA.Enabled = lboW.Enabled = lboV.Enabled = lboU.Enabled = lboY.Enabled = false;
            }
            MNP_Tabelle_Refresh();
        }
        /// <summary>
        /// With point 1 active, the PosRef fields take row 1's values as they are. For any other
        /// point, that row is added onto row 1; for example, row 1 X = 100 and row 3 X = 5 give
        /// PosRefX = 105. Z is used as stored, without the display transform. The Old* fields are
        /// set to the same values, and the hand-control labels show the point number and its
        /// remark.
        /// </summary>
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            int HSret = 0;
            // With no current point (0), nothing is applied and the form simply closes.
            if (DAT.A.intAktRefPunkt > 0)
            {
                if (DAT.A.intAktRefPunkt == 1)
                {
                    DAT.A.PosRefX = DAT.A.RefListe[1].X;
                    DAT.A.PosRefY = DAT.A.RefListe[1].Y;
                    DAT.A.PosRefZ = DAT.A.RefListe[1].Z;
                    DAT.A.PosRefU = DAT.A.RefListe[1].U;
                    DAT.A.PosRefV = DAT.A.RefListe[1].V;
                    DAT.A.PosRefW = DAT.A.RefListe[1].W;
                    DAT.A.PosRefA = DAT.A.RefListe[1].A;
                    DAT.A.PosRefB = DAT.A.RefListe[1].B;
                    DAT.A.PosRefC = DAT.A.RefListe[1].C;
                }
                else
                {
                    DAT.A.PosRefX = DAT.A.RefListe[1].X + DAT.A.RefListe[DAT.A.intAktRefPunkt].X;
                    DAT.A.PosRefY = DAT.A.RefListe[1].Y + DAT.A.RefListe[DAT.A.intAktRefPunkt].Y;
                    DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                    DAT.A.PosRefU = DAT.A.RefListe[1].U + DAT.A.RefListe[DAT.A.intAktRefPunkt].U;
                    DAT.A.PosRefV = DAT.A.RefListe[1].V + DAT.A.RefListe[DAT.A.intAktRefPunkt].V;
                    DAT.A.PosRefW = DAT.A.RefListe[1].W + DAT.A.RefListe[DAT.A.intAktRefPunkt].W;
                    DAT.A.PosRefA = DAT.A.RefListe[1].A + DAT.A.RefListe[DAT.A.intAktRefPunkt].A;
                    DAT.A.PosRefB = DAT.A.RefListe[1].B + DAT.A.RefListe[DAT.A.intAktRefPunkt].B;
                    DAT.A.PosRefC = DAT.A.RefListe[1].C + DAT.A.RefListe[DAT.A.intAktRefPunkt].C;
                }
                DAT.A.OldX = DAT.A.PosRefX;
                DAT.A.OldY = DAT.A.PosRefY;
                DAT.A.OldZ = DAT.A.PosRefZ;
                DAT.A.OldU = DAT.A.PosRefU;
                DAT.A.OldV = DAT.A.PosRefV;
                DAT.A.OldW = DAT.A.PosRefW;
                DAT.A.OldA = DAT.A.PosRefA;
                DAT.A.OldB = DAT.A.PosRefB;
                DAT.A.OldC = DAT.A.PosRefC;
                frmMaster.myHandSteuerung.lblWNPNummer.Text = DAT.A.intAktRefPunkt.ToString();
                frmMaster.myHandSteuerung.ToolTip.SetToolTip(frmMaster.myHandSteuerung.lblWNPNummer, DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung);
                frmMaster.myHandSteuerung.lblWNPBezeichnung.Text = DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung;
                frmMaster.myHandSteuerung.ToolTip.SetToolTip(frmMaster.myHandSteuerung.lblWNPBezeichnung, DAT.A.RefListe[DAT.A.intAktRefPunkt].Bemerkung);
                try
                {
                    // Sends the HS_BEGIN_MEAS step code; any exception it throws is ignored, so
                    // the form still closes.
                    frmMaster.myOutCOM.HandleStepError((byte)OUTM.OUT._HandS.HS_BEGIN_MEAS, ref HSret);
                }
                catch { }
            }
            this.Close();
        }
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Copies a row the user selects in any column to all 11 columns. Setting SelectedIndex
        /// raises this same event again on each box, so ChangedBySoftware stays true during the
        /// loop to block that recursion. Only indices 0 to 19 are copied, so a cleared selection
        /// (-1) is not copied to the other columns. The catch block resets the flag so that later
        /// user clicks still sync.
        /// </summary>
        private void lboALLE_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = -1;
            ListBox lbo = sender as ListBox;
            try
            {
                if (!ChangedBySoftware)
                {
                    index = lbo.SelectedIndex;
                    if ((index >= 0) && (index < 20))
                    {
                        ChangedBySoftware = true;
                        for (int i = 0; i < AllListBoxes.Length; i++)
                            AllListBoxes[i].SelectedIndex = index;
                        ChangedBySoftware = false;
                    }
                }
            }
            catch (Exception exc)
            {
                ChangedBySoftware = false;
                MessageBox.Show(exc.Message);
            }
        }
    }
}
