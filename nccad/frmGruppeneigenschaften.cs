/*
 * Edits one CAD group's number, name, visibility, lock state and colour in the shared DAT.A store,
 * with each group addressed by the current file number, a group index and the file's active plane.
 * On load the group chosen in DAT.A.CAD_Group_Select is read into the controls after the captions
 * are translated. OK, or Return through the form's KeyDown, copies the controls back into that
 * group, marks it active and closes. A click on the colour swatch writes the colour straight into
 * the group. During a paste the load handler commits at once, so no input is awaited.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using Sprache_nccad;
using KOSY_UTILS;
using System.Globalization;
using DEV_UTILS;

namespace nccad
{
    public class frmGruppeneigenschaften : Form
    {
        public frmGruppeneigenschaften()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created once per form instance; the form's shown methods do not call it.
        /// </summary>
        KOSY_UTILS.StringUtils myStrUtls = new StringUtils();
        private void btnOk_Click(object sender, EventArgs e)
        {
            GruppenEigenschaftenOK();
        }
        /// <summary>
        /// Every write uses the same [GN, ActivePlane] slot, so the plane active at OK time must
        /// match the one read on load.
        /// </summary>
        public void GruppenEigenschaftenOK()
        {
            int GN = 0;
            // The number box is disabled and filled on load from the selected group, so this
            // parses that value; non-numeric text would throw here.
            GN = Convert.ToInt32(txtGroupNr.Text);
            // Nr gets the same parsed value as GN, so it always equals the group's index.
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Nr = Convert.ToInt32(txtGroupNr.Text);
            // Checkbox is labelled "invisible", so its state is inverted to get Visible.
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Visible = !chkGroupVisible.Checked;
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt = chkGroupGesperrt.Checked;
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name = txtGroupName.Text;
            // Set unconditionally, so confirming a number above the plane's group count turns the
            // default entry into an active group.
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Aktiv = true;
            // Bytes are stored as fractions of 255, e.g. 128 becomes about 0.502.
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.R = GroupColor.BackColor.R / 255f;
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.G = GroupColor.BackColor.G / 255f;
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.B = GroupColor.BackColor.B / 255f;
            // When the swatch still holds the colour built on load, its alpha is 255, so A is
            // stored as 1.
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.A = GroupColor.BackColor.A / 255f;
            // The order number is set to the group's own number.
            DAT.A.CAD_Groups[DAT.A.FileNr][GN, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr = GN;
            // Closing here also ends the paste path that calls this from the load handler.
            Close();
        }

        private void btnZurueck_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmGruppeneigenschaften_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Return and Escape reach the form even while a text box has
            // focus.
            if (e.KeyCode == Keys.Return)
                btnOk_Click(sender, e);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void GroupColor_Click(object sender, EventArgs e)
        {
            // The dialog opens preset to the swatch, so the last chosen or loaded colour is its
            // starting value.
            diacolGroup.Color = GroupColor.BackColor;
            diacolGroup.ShowDialog();
            // The swatch keeps the chosen colour so that OK stores it again through
            // GroupColor.BackColor.
            GroupColor.BackColor = diacolGroup.Color;
            // The colour is written to the group as soon as the colour dialog returns, before OK,
            // so cancelling this form keeps it. The result of ShowDialog is not checked, so
            // cancelling the colour dialog writes back the preset colour unchanged.
            DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.R = diacolGroup.Color.R / 255f;
            // Addressed by CAD_Group_Select rather than the number box, which holds the same value
            // since it was filled from it on load.
            DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.G = diacolGroup.Color.G / 255f;
            DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.B = diacolGroup.Color.B / 255f;
            DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.A = diacolGroup.Color.A / 255f;
        }

        #region FarbenUmwandlung
        /// <summary>
        /// Returns an opaque colour, because FromArgb with three channels sets alpha to 255.
        /// </summary>
        private Color GetSystemDrawingColorFromHexString(string hexString)
        {
            // Expects "#" followed by six hex digits; the three pairs are read as red, green and
            // blue, e.g. "#FF8000" gives 255, 128, 0. The match is not anchored at the start, so
            // the Substring offsets assume "#" is the first character.
            if (!Regex.IsMatch(hexString, "[#]([0-9]|[a-f]|[A-F]){6}\\b"))
                throw new System.ArgumentException();

            var redPart = int.Parse(hexString.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
            var greenPart = int.Parse(hexString.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
            var bluePart = int.Parse(hexString.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

            // For "#FF8000" the pairs "FF", "80" and "00" parse to 255, 128 and 0.
            return Color.FromArgb(redPart, greenPart, bluePart);
        }
        #endregion FarbenUmwandlung
        #region LadenFenster

        private void frmGruppeneigenschaften_Load(object sender, EventArgs e)
        {
            // Must run first: it sets a translated title, which the next lines then replace with
            // the group-specific one.
            SetzeTexte();
            // Invariant "F0" formatting of the integer writes plain digits, e.g. 12 becomes "12",
            // which Convert.ToInt32 reads back on OK.
            txtGroupNr.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Group_Select);
            txtGroupName.Text = DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name;
            this.Text = "Eigenschaften der Gruppe " + DAT.A.CAD_Group_Select.ToString();
            // The checkbox means "invisible", so it is the inverse of Visible; the OK path negates
            // it back before storing.
            chkGroupVisible.Checked = !DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Visible;
            // The lock checkbox is not inverted, unlike the visibility one.
            chkGroupGesperrt.Checked = DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Gesperrt;
            // Stored channels are floats in 0..1; scaling by 255 and truncating gives bytes, e.g.
            // 0.5 becomes 127. Alpha is not read back, so the swatch is always opaque.
            GroupColor.BackColor = Color.FromArgb(
                (int)(DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.R *255f),
                (int)(DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.G * 255f),
                (int)(DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Group_Select, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.B * 255f));
            // A selected number above the plane's group count means the group does not exist yet,
            // so the title and a default name such as "Gruppe 5" are shown instead.
            if (DAT.A.CAD_Group_Select > DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count)
            {
                // Replaces the title set two statements above only for a group that does not exist
                // yet.
                this.Text = "Eigenschaften der zu erstellenden Gruppe";
                // Overrides the name just read from the store, so any stale name in that slot is
                // not shown.
                txtGroupName.Text = "Gruppe " + DAT.A.CAD_Group_Select.ToString();
            }
            // When pasting, the values just loaded are stored at once and the dialog closes, so it
            // never waits for input.
            if (DAT.A.PasteCAD_DATA) GruppenEigenschaftenOK(); // Bei Paste nicht den GruppenDialog öffnen

        }
        /// <summary>
        /// Text ids are mixed: some are string keys, others numeric ids, both looked up in the same
        /// table.
        /// </summary>
        private void SetzeTexte()
        {
            // Captions come from the language text table and replace the designer's German
            // defaults; the title set here is overwritten on load.
            this.Text = Sprache_nccad.TexteNccad.GetText("WH303");
            chkGroupVisible.Text = Sprache_nccad.TexteNccad.GetText(8355);
            chkGroupGesperrt.Text = Sprache_nccad.TexteNccad.GetText(8354);
            label1.Text = Sprache_nccad.TexteNccad.GetText(8356);
            label2.Text = Sprache_nccad.TexteNccad.GetText("WH304"); 
            label3.Text = Sprache_nccad.TexteNccad.GetText("WH305");
            // The OK button is not translated and keeps the designer text "OK".
            btnZurueck.Text = Sprache_nccad.TexteNccad.GetText(4318);
        }
        #endregion LadenFenster


        #region GeneratedCode
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnZurueck;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// One dialog is reused for every colour pick on this form.
        /// </summary>
        private System.Windows.Forms.ColorDialog diacolGroup;
        private System.Windows.Forms.Panel pnlGruppe;
        private System.Windows.Forms.CheckBox chkGroupVisible;
        private System.Windows.Forms.TextBox txtGroupName;
        /// <summary>
        /// Disabled in the designer, so its text comes only from the load handler and is the sole
        /// source of the group number on OK.
        /// </summary>
        private System.Windows.Forms.TextBox txtGroupNr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkGroupGesperrt;
        /// <summary>
        /// Its BackColor is the working colour value read by OK and the colour dialog.
        /// </summary>
        public System.Windows.Forms.PictureBox GroupColor;
        private System.Windows.Forms.ImageList imlAllgemein;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList created in InitializeComponent, so disposing it
            // releases the button images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGruppeneigenschaften));
            this.btnZurueck = new System.Windows.Forms.Button();
            this.imlAllgemein = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.diacolGroup = new System.Windows.Forms.ColorDialog();
            this.pnlGruppe = new System.Windows.Forms.Panel();
            this.chkGroupGesperrt = new System.Windows.Forms.CheckBox();
            this.chkGroupVisible = new System.Windows.Forms.CheckBox();
            this.GroupColor = new System.Windows.Forms.PictureBox();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.txtGroupNr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupColor)).BeginInit();
            this.SuspendLayout();
            // 
            // btnZurueck
            // 
            this.btnZurueck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnZurueck.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZurueck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZurueck.ImageIndex = 0;
            this.btnZurueck.ImageList = this.imlAllgemein;
            this.btnZurueck.Location = new System.Drawing.Point(252, 112);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new System.Drawing.Size(85, 25);
            this.btnZurueck.TabIndex = 4;
            this.btnZurueck.Text = "Abbrechen";
            this.btnZurueck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZurueck.UseVisualStyleBackColor = true;
            this.btnZurueck.Click += new System.EventHandler(this.btnZurueck_Click);
            // 
            // imlAllgemein
            // 
            this.imlAllgemein.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlAllgemein.ImageStream")));
            this.imlAllgemein.TransparentColor = System.Drawing.Color.White;
            this.imlAllgemein.Images.SetKeyName(0, "");
            this.imlAllgemein.Images.SetKeyName(1, "OK.bmp");
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageIndex = 1;
            this.btnOk.ImageList = this.imlAllgemein;
            this.btnOk.Location = new System.Drawing.Point(12, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlGruppe
            // 
            this.pnlGruppe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlGruppe.Controls.Add(this.chkGroupGesperrt);
            this.pnlGruppe.Controls.Add(this.chkGroupVisible);
            this.pnlGruppe.Controls.Add(this.GroupColor);
            this.pnlGruppe.Controls.Add(this.txtGroupName);
            this.pnlGruppe.Controls.Add(this.txtGroupNr);
            this.pnlGruppe.Controls.Add(this.label3);
            this.pnlGruppe.Controls.Add(this.label2);
            this.pnlGruppe.Controls.Add(this.label1);
            this.pnlGruppe.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGruppe.Location = new System.Drawing.Point(0, 0);
            this.pnlGruppe.Name = "pnlGruppe";
            this.pnlGruppe.Size = new System.Drawing.Size(352, 102);
            this.pnlGruppe.TabIndex = 5;
            // 
            // chkGroupGesperrt
            // 
            this.chkGroupGesperrt.BackColor = System.Drawing.Color.Transparent;
            this.chkGroupGesperrt.Location = new System.Drawing.Point(201, 11);
            this.chkGroupGesperrt.Name = "chkGroupGesperrt";
            this.chkGroupGesperrt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkGroupGesperrt.Size = new System.Drawing.Size(136, 17);
            this.chkGroupGesperrt.TabIndex = 38;
            this.chkGroupGesperrt.Text = "Gruppe  gesperrt                ";
            this.chkGroupGesperrt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkGroupGesperrt.UseVisualStyleBackColor = false;
            // 
            // chkGroupVisible
            // 
            this.chkGroupVisible.BackColor = System.Drawing.Color.Transparent;
            this.chkGroupVisible.Location = new System.Drawing.Point(8, 11);
            this.chkGroupVisible.Name = "chkGroupVisible";
            this.chkGroupVisible.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkGroupVisible.Size = new System.Drawing.Size(136, 17);
            this.chkGroupVisible.TabIndex = 0;
            this.chkGroupVisible.Text = "Gruppe  unsichtbar        ";
            this.chkGroupVisible.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkGroupVisible.UseVisualStyleBackColor = false;
            // 
            // GroupColor
            // 
            this.GroupColor.BackColor = System.Drawing.Color.Lime;
            this.GroupColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GroupColor.Location = new System.Drawing.Point(130, 35);
            this.GroupColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.GroupColor.Name = "GroupColor";
            this.GroupColor.Size = new System.Drawing.Size(25, 25);
            this.GroupColor.TabIndex = 35;
            this.GroupColor.TabStop = false;
            this.GroupColor.Click += new System.EventHandler(this.GroupColor_Click);
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(130, 69);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(207, 20);
            this.txtGroupName.TabIndex = 1;
            // 
            // txtGroupNr
            // 
            this.txtGroupNr.Enabled = false;
            this.txtGroupNr.Location = new System.Drawing.Point(312, 38);
            this.txtGroupNr.Name = "txtGroupNr";
            this.txtGroupNr.Size = new System.Drawing.Size(25, 20);
            this.txtGroupNr.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Gruppenbezeichnung";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(221, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Gruppennummer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Gruppenfarbe";
            // 
            // frmGruppeneigenschaften
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 145);
            this.ControlBox = false;
            this.Controls.Add(this.pnlGruppe);
            this.Controls.Add(this.btnZurueck);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGruppeneigenschaften";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gruppeneigenschaften";
            this.Load += new System.EventHandler(this.frmGruppeneigenschaften_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGruppeneigenschaften_KeyDown);
            this.pnlGruppe.ResumeLayout(false);
            this.pnlGruppe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupColor)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion GeneratedCode
    }
}
