namespace nccad
{
    public partial class frmGravurtext : System.Windows.Forms.Form
    {
        public System.Windows.Forms.SplitContainer Splitter;
        private System.Windows.Forms.GroupBox gbxText;
        private System.Windows.Forms.GroupBox gboZuordnung;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cboGruppenauswahl;
        private System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tosbtnLinksbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnRechtsbuendig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tosbtnKopfbuendig;
        private System.Windows.Forms.ToolStripButton tosbtnVertZentrieren;
        private System.Windows.Forms.ToolStripButton tosbtnFussbuendig;
        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Label lblUnitPos1;
        public System.Windows.Forms.TextBox txtPosition1;
        private System.Windows.Forms.Label lblPos1;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtWinkel;
        private System.Windows.Forms.Label lblWinkel;
        public System.Windows.Forms.TextBox txtPosition2;
        private System.Windows.Forms.Label lblPos2;
        private System.Windows.Forms.Label lblUnitPos2;
        private System.Windows.Forms.PictureBox picHilfe;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripButton tosbtnFett;
        private System.Windows.Forms.ToolStripButton tosbtnKursiv;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton tosbtnAusschneiden;
        internal System.Windows.Forms.ToolStripButton tosbtnKopieren;
        internal System.Windows.Forms.ToolStripButton tosbtnEinfuegen;
        internal System.Windows.Forms.ToolStripButton tosbtnRueckgaengig;
        internal System.Windows.Forms.ToolStripButton tosbtnLoeschen;
        internal System.Windows.Forms.ToolStripButton tosbtnSucheErsetzen;
        public System.Windows.Forms.RichTextBox rtbTTFont;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripButton tosbtnFont;
        private System.Windows.Forms.Label lblSizemm;
        internal System.Windows.Forms.Label lblUnit2;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt1;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt5;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt3;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt2;
        public System.Windows.Forms.TextBox txtLaengeBreite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtMittelpunkt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TextBox txtZeichnungsteilName;
        internal System.Windows.Forms.RadioButton rbtnBezugspunkt4;
        private System.Windows.Forms.GroupBox gbxZaehler;
        public System.Windows.Forms.TextBox tbxStartzahl;
        private System.Windows.Forms.Label lblStartzahl;
        public System.Windows.Forms.TextBox tbxZaehlerstand;
        public System.Windows.Forms.TextBox tbxSchrittweite;
        private System.Windows.Forms.Label lblZaehlerstand;
        private System.Windows.Forms.Label lblSchrittweite;
        public System.Windows.Forms.CheckBox cbxZahlenfolgeAktiv;
        public System.Windows.Forms.TextBox tbxFolgezahl;
        private System.Windows.Forms.Label lblFolgezahl;
        public System.Windows.Forms.CheckBox cbxProjektEditieren;
        public System.Windows.Forms.RadioButton rbtnFortfuehren;
        private System.Windows.Forms.RadioButton rbtnErsatz;
        private System.Windows.Forms.Label lblZahlSondergravur;
        public System.Windows.Forms.TextBox tbxtSonderzahl;
        private System.Windows.Forms.Button btnHelpZahlenfolge;
        public System.Windows.Forms.GroupBox gbxFortfuehren;
        public System.Windows.Forms.GroupBox gbxProjekt;
        public System.Windows.Forms.TextBox tbxLetztGraviert;
        private System.Windows.Forms.Label lblLetztGgraviert;
        private System.Windows.Forms.TextBox tbxFolgeNumSim;
        private System.Windows.Forms.TextBox tbxLetzteNumSim;
        private frmMaster myMaster;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
