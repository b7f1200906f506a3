/*
 * Dialog for CAM service functions: choosing the active tool number, zeroing the stored tool
 * lengths, and opening a dialog of special functions behind a weekday check. On load, SetzeTexte
 * replaces the designer captions with texts fetched by key. SetzeControls then fills the tool list
 * with a range that depends on A.IsDrehBank (1 to 8 when set, 0 to 20 otherwise) and preselects
 * A.ActiveTool. The click handlers read and write the values on A directly. The same range is
 * checked again when a tool is set.
 */
using System;
using System.Windows.Forms;
using Sprache_nccad;
using DAT;
using KOSY_UTILS;

namespace nccad
{
    /// <summary>
    /// Beschreibung zu frmServiceFunktionen.
    /// </summary>
    public class frmServiceFunktionen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbxWerkzeug;
        private System.Windows.Forms.ComboBox cbxActiveTool;
        private System.Windows.Forms.Button btnSetActiveTool;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnResetToolLengths;
        private System.Windows.Forms.GroupBox gbxSonderFunktionen;
        private System.Windows.Forms.Button btnSonderFunktionenOeffnen;
        private System.Windows.Forms.TextBox tbxSonderFunktionenPasswort;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            gbxWerkzeug = new System.Windows.Forms.GroupBox();
            btnResetToolLengths = new System.Windows.Forms.Button();
            btnSetActiveTool = new System.Windows.Forms.Button();
            cbxActiveTool = new System.Windows.Forms.ComboBox();
            btnClose = new System.Windows.Forms.Button();
            gbxSonderFunktionen = new System.Windows.Forms.GroupBox();
            btnSonderFunktionenOeffnen = new System.Windows.Forms.Button();
            tbxSonderFunktionenPasswort = new System.Windows.Forms.TextBox();
            gbxWerkzeug.SuspendLayout();
            gbxSonderFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxWerkzeug
            // 
            gbxWerkzeug.Controls.Add(btnResetToolLengths);
            gbxWerkzeug.Controls.Add(btnSetActiveTool);
            gbxWerkzeug.Controls.Add(cbxActiveTool);
            gbxWerkzeug.Location = new System.Drawing.Point(12, 21);
            gbxWerkzeug.Name = "gbxWerkzeug";
            gbxWerkzeug.Size = new System.Drawing.Size(268, 137);
            gbxWerkzeug.TabIndex = 1;
            gbxWerkzeug.TabStop = false;
            gbxWerkzeug.Text = "Werkzeug";
            // 
            // btnResetToolLengths
            // 
            btnResetToolLengths.Location = new System.Drawing.Point(25, 72);
            btnResetToolLengths.Name = "btnResetToolLengths";
            btnResetToolLengths.Size = new System.Drawing.Size(215, 32);
            btnResetToolLengths.TabIndex = 2;
            btnResetToolLengths.Text = "Werkzeuglängen zurücksetzen";
            btnResetToolLengths.UseVisualStyleBackColor = true;
            btnResetToolLengths.Click += new System.EventHandler(btnResetToolLengths_Click);
            // 
            // btnSetActiveTool
            // 
            btnSetActiveTool.Location = new System.Drawing.Point(97, 15);
            btnSetActiveTool.Name = "btnSetActiveTool";
            btnSetActiveTool.Size = new System.Drawing.Size(143, 27);
            btnSetActiveTool.TabIndex = 1;
            btnSetActiveTool.Text = "aktives Werkzeug setzen";
            btnSetActiveTool.UseVisualStyleBackColor = true;
            btnSetActiveTool.Click += new System.EventHandler(btnSetActiveTool_Click);
            // 
            // cbxActiveTool
            // 
            cbxActiveTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxActiveTool.FormattingEnabled = true;
            cbxActiveTool.Items.AddRange(new object[] {
            "0",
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
            cbxActiveTool.Location = new System.Drawing.Point(25, 19);
            cbxActiveTool.Name = "cbxActiveTool";
            cbxActiveTool.Size = new System.Drawing.Size(53, 21);
            cbxActiveTool.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(195, 259);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(85, 26);
            btnClose.TabIndex = 2;
            btnClose.Text = "Schliessen";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // gbxSonderFunktionen
            // 
            gbxSonderFunktionen.Controls.Add(btnSonderFunktionenOeffnen);
            gbxSonderFunktionen.Controls.Add(tbxSonderFunktionenPasswort);
            gbxSonderFunktionen.Location = new System.Drawing.Point(12, 172);
            gbxSonderFunktionen.Name = "gbxSonderFunktionen";
            gbxSonderFunktionen.Size = new System.Drawing.Size(268, 71);
            gbxSonderFunktionen.TabIndex = 3;
            gbxSonderFunktionen.TabStop = false;
            gbxSonderFunktionen.Text = "Sonder-Funktionen";
            // 
            // btnSonderFunktionenOeffnen
            // 
            btnSonderFunktionenOeffnen.Location = new System.Drawing.Point(140, 15);
            btnSonderFunktionenOeffnen.Name = "btnSonderFunktionenOeffnen";
            btnSonderFunktionenOeffnen.Size = new System.Drawing.Size(120, 43);
            btnSonderFunktionenOeffnen.TabIndex = 1;
            btnSonderFunktionenOeffnen.Text = "Sonder-Funktionen öffnen";
            btnSonderFunktionenOeffnen.UseVisualStyleBackColor = true;
            btnSonderFunktionenOeffnen.Click += new System.EventHandler(btnSonderFunktionenOeffnen_Click);
            // 
            // tbxSonderFunktionenPasswort
            // 
            tbxSonderFunktionenPasswort.Location = new System.Drawing.Point(14, 27);
            tbxSonderFunktionenPasswort.Name = "tbxSonderFunktionenPasswort";
            tbxSonderFunktionenPasswort.PasswordChar = '#';
            tbxSonderFunktionenPasswort.Size = new System.Drawing.Size(110, 20);
            tbxSonderFunktionenPasswort.TabIndex = 0;
            // 
            // frmServiceFunktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(294, 295);
            ControlBox = false;
            this.Controls.Add(gbxSonderFunktionen);
            this.Controls.Add(btnClose);
            this.Controls.Add(gbxWerkzeug);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmServiceFunktionen";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAM - Service-Funktionen";
            Load += new System.EventHandler(frmServiceFunktionen_Load);
            gbxWerkzeug.ResumeLayout(false);
            gbxSonderFunktionen.ResumeLayout(false);
            gbxSonderFunktionen.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private StringUtils myStrUtls = new StringUtils();


        public frmServiceFunktionen()
        {
            //
            // Die Windows Form-Designer Unterstützung ist für den Aufruf dieser Methode erforderlich.
            //
            InitializeComponent();
        }

        private void frmServiceFunktionen_Load(object sender, System.EventArgs e)
        {
            SetzeTexte();
            SetzeControls(A.IsDrehBank);
        }

        /// <summary>
        /// Rebuilds the tool list from integers instead of keeping the designer's 0 to 20 strings,
        /// so the visible range matches the machine type. The preselection subtracts the first
        /// number from A.ActiveTool: with range 1 to 8 and tool 3, index 2 is selected.
        /// </summary>
        private void SetzeControls(bool isDrehbank)
        {
            int von = 0;
            int bis = 20;
            this.cbxActiveTool.Items.Clear();
            if (isDrehbank)
            {
                von = 1;
                bis = 8;
            }
            else
            {
                // ungenutzt
            }
            for (int i = von; i <= bis; i++)
                this.cbxActiveTool.Items.Add(i);
            this.cbxActiveTool.SelectedIndex = A.ActiveTool - von;

            // Resetting tool lengths is offered only when A.IsDrehBank is false; the
            // special-function group is hidden in both cases.
            this.btnResetToolLengths.Visible = !isDrehbank;
            this.gbxSonderFunktionen.Visible = false;
        }

        private void btnSetActiveTool_Click(object sender, System.EventArgs e)
        {
            // The selected item's text is converted back to a number and checked against the same
            // bounds SetzeControls uses, so the two ranges must be changed together.
            int eingabetText = myStrUtls.StringToInt32(this.cbxActiveTool.Text);
            int von, bis;
            if (A.IsDrehBank)
            {
                von = 1;
                bis = 8;
            }
            else
            {
                von = 0;
                bis = 20;
            }

            if ((von <= eingabetText) && (eingabetText <= bis))
            {
                A.ActiveTool = eingabetText;
                System.Windows.Forms.MessageBox.Show("Das Werkzeug Nr. " + A.ActiveTool.ToString() +
                " wurde aktiv gesetzt.", "Werkzeug aktiv gesetzt");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Das Werkzeug Nr. " + eingabetText.ToString() +
                        " kann nicht aktiv gesetzt werden.", "Fehler Werkzeugwahl",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                // For a rejected number, A.ActiveTool stays unchanged and focus goes back to the
                // list after the error box.
                this.cbxActiveTool.Focus();
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

		private void btnResetToolLengths_Click(object sender, System.EventArgs e)
		{
            // Clears entries 1 to 20 of A.ToolsPos; entry 0 is left as it is. NoToolMeasured is
            // set afterwards to record that no length is currently measured.
            for (int i = 1; i <= 20; i++)
            {
                A.ToolsPos[i].Length = 0.0;
            }
            A.NoToolMeasured = true;
		}

        private void btnSonderFunktionenOeffnen_Click(object sender, System.EventArgs e)
        {
            if (CheckWochentagAlsPasswort())
            {
                frmSonderFunktionen sfo = new frmSonderFunktionen();
                sfo.ShowDialog();
            }
            // The input box is emptied after every attempt, whether or not the check passed and
            // the dialog was shown.
            tbxSonderFunktionenPasswort.Text = "";
        }

        /// <summary>
        /// Der Wochentag wird als Passwort missbraucht.
        /// </summary>
        /// <returns>True, wenn Wochentag als "Passwort" erkannt wird.</returns>
        private bool CheckWochentagAlsPasswort()
        {
            bool result = false;
            string eingabe = this.tbxSonderFunktionenPasswort.Text;
            // The "dddd" format gives the full weekday name in the current culture, and both sides
            // are lower-cased before comparing, so on a Monday under a German culture the input
            // "MONTAG" matches "Montag".
            string wochentag = DateTime.Now.ToString("dddd");
            if (eingabe.ToLower().Equals(wochentag.ToLower()))
                result = true;
            return result;
        }

        private void SetzeTexte()
        {
            // Runs from the Load handler before SetzeControls and overwrites every caption set in
            // InitializeComponent with the text stored under the given key; the close button uses
            // a numeric key.
            this.Text = TexteNccad.GetText("WH399"); // Service-Funktionen
            gbxWerkzeug.Text = TexteNccad.GetText("WH400"); // Werkzeug
            btnSetActiveTool.Text = TexteNccad.GetText("WH401"); // aktives Werkzeug setzen
            btnResetToolLengths.Text= TexteNccad.GetText("WH402"); // Werkzeuglängen zurücksetzen
            gbxSonderFunktionen.Text = TexteNccad.GetText("WH403"); // Sonderfunktionen
            btnSonderFunktionenOeffnen.Text= TexteNccad.GetText("WH404");  // Sonder-Funktionen öffnen
            btnClose.Text = TexteNccad.GetText(3046); // Schliessen
        }
    }
}
