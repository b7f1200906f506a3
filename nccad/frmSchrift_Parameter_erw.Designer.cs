using System;

using System.Drawing;
using System.Windows.Forms;


using KOSY_UTILS;
using Sprache_nccad;


using static KOSY_UTILS.FontHandling;
using static nccad.frmMaster;
using static Sprache_nccad.TexteNccad;
using static ResNccad.Allgemein;
using static KOSY_UTILS.KeyboardUtils;

namespace nccad
{
#pragma warning disable 8618

    public class frmSchrift_Parameter_erw : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbxSchriftgroesse;
        private System.Windows.Forms.RadioButton rbtnMillimeter;
        private System.Windows.Forms.RadioButton rbtnPunkt;
        private System.Windows.Forms.Label lblAnzeige;
        private System.Windows.Forms.GroupBox gbxBemDoku;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.GroupBox gbxBemassung;
        private System.Windows.Forms.GroupBox gbxBeschriftung;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtSchrifthoeheBeschriftung;
        private System.Windows.Forms.Label lblSchrifthoeheBeschriftung;
        public System.Windows.Forms.TextBox txtLaufweiteBeschriftung;
        private System.Windows.Forms.Label lblLaufweiteBeschriftung;
        public System.Windows.Forms.ComboBox cmbSchriftartBeschriftung;
        private System.Windows.Forms.Label lblSchriftartBeschriftung;
        private System.Windows.Forms.Label lblLinienDickeBeschriftung;
        private System.Windows.Forms.PictureBox pbxDick;
        private System.Windows.Forms.PictureBox pbxMittel;
        private System.Windows.Forms.PictureBox pbxFein;
        private System.Windows.Forms.RadioButton rbtnLinewidth_Dick_Beschriftung;
        private System.Windows.Forms.RadioButton rbtnLinewidth_Mittel_Beschriftung;
        private System.Windows.Forms.RadioButton rbtnLinewidth_Fein_Beschriftung;
        private System.Windows.Forms.Label lblNature;
        private System.Windows.Forms.Label lblDrawing;
        private System.Windows.Forms.TextBox txtNature;
        private System.Windows.Forms.TextBox txtDrawing;
        private System.Windows.Forms.Label lblMasstab;
        private System.Windows.Forms.PictureBox pbxDickBemass;
        private System.Windows.Forms.PictureBox pbxMittelBemass;
        private System.Windows.Forms.PictureBox pbxFeinBemass;
        private System.Windows.Forms.RadioButton rbtnLinewidth_Dick_Bemassung;
        private System.Windows.Forms.RadioButton rbtnLinewidth_Mittel_Bemassung;
        private System.Windows.Forms.RadioButton rbtnLinewidth_Fein_Bemassung;
        private System.Windows.Forms.Label lblLinienDickeBemassung;
        private System.Windows.Forms.Label lblSchriftartBemassung;
        public System.Windows.Forms.ComboBox cmbSchriftartBemassung;
        public System.Windows.Forms.TextBox txtLaufweiteBemassung;
        private System.Windows.Forms.Label lblLaufweiteBemassung;
        private System.Windows.Forms.Label lblUnitBemassung;
        private System.Windows.Forms.TextBox txtSchrifthoeheBemassung;
        private System.Windows.Forms.Label lblSchrifthoeheBemassung;
        private System.Windows.Forms.GroupBox gbxNachkommastellen;
        private System.Windows.Forms.TextBox txtNachKomma;
        private System.Windows.Forms.Label lblDecimalDigits;
        private System.Windows.Forms.RadioButton rbtnNachKommaFix;
        private System.Windows.Forms.RadioButton rbtnNachKommaVar;

        private System.ComponentModel.IContainer components = null;

        StringUtils myStrUtls = new StringUtils();
        public frmSchrift_Parameter_erw()
        {
            InitializeComponent();
        }

        private int StartFontUnit = 0;
        #region "rbtnPunkt_Click, rbtnMillimeter_Click, PunktOderMillimeter"
        private void rbtnPunkt_Click(object? sender, EventArgs e)
        {
            PunktOderMillimeter();
        }
        private void PunktOderMillimeter()
        {
            string sTxt;
            if (rbtnPunkt.Checked == true)
            {
                StartFontUnit = 0;
                lblUnitBemassung.Text = lblUnit.Text = sTxt = TexteNccad.GetText(1244);
            }
            else
            {
                StartFontUnit = 1;
                lblUnitBemassung.Text = lblUnit.Text = sTxt = "[mm]";
            }
        }


        private void rbtnMillimeter_Click(object? sender, EventArgs e)
        {
            PunktOderMillimeter();
        }
        #endregion

        #region "txtSchrifthoehe_Leave, txtSchrifthoehe_KeyDown"
        private void txtSchrifthoehe_Leave(object? sender, EventArgs e)
        {
            double fTempWert = 0D;

            fTempWert = myStrUtls.StringToDouble(txtSchrifthoeheBeschriftung.Text);
            if (fTempWert < 0D || fTempWert > 360D)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtSchrifthoeheBeschriftung.Focus();
            }
        }

        private void txtSchrifthoehe_KeyDown(object? sender, KeyEventArgs e)
        {
            IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return) //13
                txtSchrifthoehe_Leave(sender, e);    //Enter wie Leave-Event
        }
        #endregion


        #region "OK_Click, SchriftParam"


        private void btnOK_Click(object? sender, EventArgs e)
        {
            ApplyAndSaveParameters(false);
        }


        private void btnSpeichern_Click(object? sender, EventArgs e)
        {
            ApplyAndSaveParameters(true);
        }

        private void frmSchrift_Parameter_erw_Load(object? sender, EventArgs e)
        {
            if (DAT.A.FontUnit == 0)
            {
                rbtnPunkt.Checked = true;
                rbtnMillimeter.Checked = false;
            }
            else
            {
                rbtnPunkt.Checked = false;
                rbtnMillimeter.Checked = true;
            }

            txtSchrifthoeheBeschriftung.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F}", DAT.A.StandardBeschrFontHeight);
            txtLaufweiteBeschriftung.Text = myStrUtls.IntInString0((int)DAT.A.StandardBeschrHSpacing);

            if (OldFontCount > 0)
            {
                cmbSchriftartBeschriftung.Items.Clear();
                // Vorhandene Vektorfonts an ComboBox anhängen
                for (int i = 0; i < OldFontCount; i++)
                    cmbSchriftartBeschriftung.Items.Add(OldFont[i].Name);
                cmbSchriftartBeschriftung.SelectedIndex = DAT.A.StandardBeschrKosyFontNo;
            }

            switch (DAT.A.StandardBeschrLinienBreite)
            {
                case 1:
                    rbtnLinewidth_Fein_Beschriftung.Checked = true;
                    break;
                case 2:
                    rbtnLinewidth_Mittel_Beschriftung.Checked = true;
                    break;
                case 3:
                    rbtnLinewidth_Dick_Beschriftung.Checked = true;
                    break;
            }


            txtSchrifthoeheBemassung.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F}", DAT.A.StandardBemassFontHeight);
            txtLaufweiteBemassung.Text = myStrUtls.IntInString0((int)DAT.A.StandardBemassHSpacing);

            if (OldFontCount > 0)
            {
                cmbSchriftartBemassung.Items.Clear();
                // Vorhandene Vektorfonts an ComboBox anhängen
                for (int i = 0; i < OldFontCount; i++)
                    cmbSchriftartBemassung.Items.Add(OldFont[i].Name);
                cmbSchriftartBemassung.SelectedIndex = DAT.A.StandardBemassKosyFontNo;
            }

            switch (DAT.A.StandardBemassLinienBreite)
            {
                case 1:
                    rbtnLinewidth_Fein_Bemassung.Checked = true;
                    break;
                case 2:
                    rbtnLinewidth_Mittel_Bemassung.Checked = true;
                    break;
                case 3:
                    rbtnLinewidth_Dick_Bemassung.Checked = true;
                    break;
            }



            txtNachKomma.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.StandardBemassNachkomma & 0b00001111);

            if ((DAT.A.StandardBemassNachkomma & 0b11110000) == 0)
            {
                rbtnNachKommaVar.Checked = true;
                rbtnNachKommaFix.Checked = false;
                txtNachKomma.Enabled = false;
            }
            else
            {
                rbtnNachKommaVar.Checked = false;
                rbtnNachKommaFix.Checked = true;
                txtNachKomma.Enabled = true;
            }
            txtDrawing.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F}", DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ);
            txtNature.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F}", DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN);
            SetzeTexte();
            SetzeLinienBilder();
        }
        private void SetzeTexte()
        {
            this.Text = TexteNccad.GetText(10650);
            gbxSchriftgroesse.Text = TexteNccad.GetText(10651);
            lblAnzeige.Text = TexteNccad.GetText(10652);
            rbtnMillimeter.Text = TexteNccad.GetText(3143);
            rbtnPunkt.Text = TexteNccad.GetText(1244);

            gbxBemDoku.Text = TexteNccad.GetText(1036);
            gbxBeschriftung.Text = TexteNccad.GetText(1372);
            lblSchrifthoeheBeschriftung.Text = TexteNccad.GetText(10655) + ":";
            lblLaufweiteBeschriftung.Text = TexteNccad.GetText(8576);
            lblSchriftartBeschriftung.Text = TexteNccad.GetText(9019) + ":";
            lblLinienDickeBeschriftung.Text = TexteNccad.GetText(3444) + ":";
            rbtnLinewidth_Dick_Beschriftung.Text = TexteNccad.GetText(3469);
            rbtnLinewidth_Mittel_Beschriftung.Text = TexteNccad.GetText(3468);
            rbtnLinewidth_Fein_Beschriftung.Text = TexteNccad.GetText(3467);

            gbxBemassung.Text = TexteNccad.GetText(10656);
            lblSchrifthoeheBemassung.Text = TexteNccad.GetText(10655) + ":";
            lblLaufweiteBemassung.Text = TexteNccad.GetText(8576);
            lblSchriftartBemassung.Text = TexteNccad.GetText(9019) + ":";
            lblLinienDickeBemassung.Text = TexteNccad.GetText(3444) + ":";
            rbtnLinewidth_Dick_Bemassung.Text = TexteNccad.GetText(3469);
            rbtnLinewidth_Mittel_Bemassung.Text = TexteNccad.GetText(3468);
            rbtnLinewidth_Fein_Bemassung.Text = TexteNccad.GetText(3467);

            gbxNachkommastellen.Text = TexteNccad.GetText(10657);
            rbtnNachKommaVar.Text = TexteNccad.GetText(10658);
            rbtnNachKommaFix.Text = TexteNccad.GetText(10659);
            lblDecimalDigits.Text = TexteNccad.GetText(10660) + " (0-3):";
            lblMasstab.Text = TexteNccad.GetText(10661) + ":";
            lblDrawing.Text = TexteNccad.GetText(3123);
            lblNature.Text = TexteNccad.GetText(3124);

            btnAbbrechen.Text = TexteNccad.GetText(4318);
            btnSpeichern.Text = TexteNccad.GetText(4155);
            btnOK.Text = TexteNccad.GetText(3834);


            PunktOderMillimeter();
        }
        private void btnAbbrechen_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }



        #endregion


        private void txtNachKomma_Leave(object? sender, EventArgs e)
        {
            byte temp = 0;

            temp = myStrUtls.StringToByte(txtNachKomma.Text);
            if (temp < 0 || temp > 3)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtNachKomma.Focus();
            }
        }

        private void txtNachKomma_KeyDown(object? sender, KeyEventArgs e)
        {
            IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return) //13
            {
                txtNachKomma_Leave(sender, e);    //Enter wie Leave-Event
            }
        }


        #region "rbtnNachKommaVar_Fix_Click"
        private void NachKommaVarOrFix()
        {
            if (rbtnNachKommaVar.Checked == true)
            {
                txtNachKomma.Enabled = false;
            }
            else
            {
                txtNachKomma.Enabled = true;
            }
        }

        private void rbtnNachKommaVar_Click(object? sender, EventArgs e)
        {
            NachKommaVarOrFix();
        }

        private void rbtnNachKommaFix_Click(object? sender, EventArgs e)
        {
            NachKommaVarOrFix();
        }
        #endregion

        private void txtDrawing_Leave(object? sender, EventArgs e)
        {
            Double nTemp = 0D;

            nTemp = myStrUtls.StringToDouble(txtDrawing.Text);
            if (nTemp <= 0D || nTemp > 1000000D)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtDrawing.Focus();
            }
        }

        private void txtDrawing_KeyDown(object? sender, KeyEventArgs e)
        {
            IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return) //13
            {
                txtDrawing_Leave(sender, e);    //Enter wie Leave-Event
            }
        }
        private void txtNature_Leave(object sender, EventArgs e)
        {
            double nTemp = 0D;

            nTemp = myStrUtls.StringToDouble(txtNature.Text);
            if (nTemp <= 0D || nTemp > 1000000D)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtNature.Focus();
            }
        }

        private void txtNature_KeyDown(object? sender, KeyEventArgs e)
        {
            IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return) //13
            {
                txtNature_Leave(sender, e);    //Enter wie Leave-Event
            }
        }


        private void SetzeLinienBilder()
        {
            try
            {
                pbxFein.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(31);
                pbxFein.Refresh();
                pbxMittel.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(32);
                pbxMittel.Refresh();
                pbxDick.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(33);
                pbxDick.Refresh();

                pbxFeinBemass.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(31);
                pbxFeinBemass.Refresh();
                pbxMittelBemass.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(32);
                pbxMittelBemass.Refresh();
                pbxDickBemass.BackgroundImage = ResNccad.Allgemein.GetImageDialogbilder(33);
                pbxDickBemass.Refresh();

            }
            catch (Exception)
            {
                MessageBox.Show(TexteNccad.GetText("WH110"), TexteNccad.GetText(4261));
            }

        }

        private void ApplyAndSaveParameters(bool save)
        {
            int anr = 0;
            DAT.A.FontUnit = StartFontUnit;
            // Schrift: Schrifthöhe
            DAT.A.StandardBeschrFontHeight = myStrUtls.StringToDouble(txtSchrifthoeheBeschriftung.Text);

            // Schrift: Laufweite
            DAT.A.StandardBeschrHSpacing = short.TryParse(txtLaufweiteBeschriftung.Text, out short hsBeschr) ? hsBeschr : (short)20;
            if (DAT.A.StandardBeschrHSpacing < 1 || 63 < DAT.A.StandardBeschrHSpacing)
                DAT.A.StandardBeschrHSpacing = 20;
            // Schrift: Schriftart
            DAT.A.StandardBeschrKosyFontNo = Convert.ToInt16(cmbSchriftartBeschriftung.SelectedIndex);

            // Schrift: Linienbreite
            if (rbtnLinewidth_Fein_Beschriftung.Checked == true)
                DAT.A.StandardBeschrLinienBreite = 1;
            else if (rbtnLinewidth_Mittel_Beschriftung.Checked == true)
                DAT.A.StandardBeschrLinienBreite = 2;
            else if (rbtnLinewidth_Dick_Beschriftung.Checked == true)
                DAT.A.StandardBeschrLinienBreite = 3;
            else
                System.Windows.Forms.MessageBox.Show("Fehler bei der Zuweisung der Linien-Dicke", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);



            // Maß-Schrift: Schrifthöhe   
            DAT.A.StandardBemassFontHeight = myStrUtls.StringToDouble(txtSchrifthoeheBemassung.Text);

            // Maß-Schrift: Laufweite        
            DAT.A.StandardBemassHSpacing = short.TryParse(txtLaufweiteBemassung.Text, out short hsBemass) ? hsBemass : (short)20;
            if (DAT.A.StandardBemassHSpacing < 1 || 63 < DAT.A.StandardBemassHSpacing)
                DAT.A.StandardBemassHSpacing = 20;
            // Maß-Schrift: Schriftart
            DAT.A.StandardBemassKosyFontNo = Convert.ToInt16(cmbSchriftartBemassung.SelectedIndex);

            // Maß-Schrift: Linienbreite
            if (rbtnLinewidth_Fein_Bemassung.Checked == true)
                DAT.A.StandardBemassLinienBreite = 1;
            else if (rbtnLinewidth_Mittel_Bemassung.Checked == true)
                DAT.A.StandardBemassLinienBreite = 2;
            else if (rbtnLinewidth_Dick_Bemassung.Checked == true)
                DAT.A.StandardBemassLinienBreite = 3;
            else
                MessageBox.Show("Fehler bei der Zuweisung der Linien-Dicke", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            InitFontSizeLabel(frmMaster.GravurDialog.lblUnit, frmMaster.GravurDialog.lblUnit);
            InitFontSizeCombo(frmMaster.GravurDialog_max_ez.cmbSchrifthoehe);
            InitFontSizeLabel(frmMaster.GravurDialog_max_ez.lblUnit, frmMaster.GravurDialog_max_ez.lblUnit);
            InitFontSizeCombo(frmMaster.GravurDialog_max_mz.cmbSchrifthoehe);
            InitFontSizeLabel(frmMaster.GravurDialog_max_mz.lblUnit, frmMaster.GravurDialog_max_mz.lblUnit);

            // Wert für Nachkommastellen holen
            DAT.A.StandardBemassNachkomma = myStrUtls.StringToByte(txtNachKomma.Text);

            // Wert für die Benutzung der Nachkommastellen holen
            if (rbtnNachKommaFix.Checked == true)
                DAT.A.StandardBemassNachkomma = (byte)(DAT.A.StandardBemassNachkomma | 0b10000000);
            else
                DAT.A.StandardBemassNachkomma = (byte)(DAT.A.StandardBemassNachkomma & 0b00001111);

            if (save == true)
            {
                DAT.A.InitFontUnit = DAT.A.FontUnit;
                DAT.A.InitStandardBeschrFontHeight = DAT.A.StandardBeschrFontHeight;
                DAT.A.InitStandardBeschrHSpacing = DAT.A.StandardBeschrHSpacing;
                DAT.A.InitStandardBeschrKosyFontNo = DAT.A.StandardBeschrKosyFontNo;
                DAT.A.InitStandardBeschrLinienBreite = DAT.A.StandardBeschrLinienBreite;

                DAT.A.InitStandardBemassFontHeight = DAT.A.StandardBemassFontHeight;
                DAT.A.InitStandardBemassHSpacing = DAT.A.StandardBemassHSpacing;
                DAT.A.InitStandardBemassKosyFontNo = DAT.A.StandardBemassKosyFontNo;
                DAT.A.InitStandardBemassLinienBreite = DAT.A.StandardBemassLinienBreite;

                DAT.A.InitStandardBemassNachkomma = DAT.A.StandardBemassNachkomma;

                MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.spStandardwerte, ref anr);
            }

            if (myStrUtls.StringToDouble(txtDrawing.Text) > 0D)
            {
                DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ = myStrUtls.StringToDouble(txtDrawing.Text);
                DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN = myStrUtls.StringToDouble(txtNature.Text);
                DAT.A.File_Data[DAT.A.FileNr].BemassMasstab = (DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN / DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ);
            }
            Close();
        }
        private void frmSchrift_Parameter_erw_Shown(System.Object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gbxSchriftgroesse = new GroupBox();
            rbtnMillimeter = new RadioButton();
            rbtnPunkt = new RadioButton();
            lblAnzeige = new Label();
            gbxBemDoku = new GroupBox();
            gbxBeschriftung = new GroupBox();
            pbxDick = new PictureBox();
            pbxMittel = new PictureBox();
            pbxFein = new PictureBox();
            rbtnLinewidth_Dick_Beschriftung = new RadioButton();
            rbtnLinewidth_Mittel_Beschriftung = new RadioButton();
            rbtnLinewidth_Fein_Beschriftung = new RadioButton();
            lblLinienDickeBeschriftung = new Label();
            lblSchriftartBeschriftung = new Label();
            cmbSchriftartBeschriftung = new ComboBox();
            txtLaufweiteBeschriftung = new TextBox();
            lblLaufweiteBeschriftung = new Label();
            lblUnit = new Label();
            txtSchrifthoeheBeschriftung = new TextBox();
            lblSchrifthoeheBeschriftung = new Label();
            gbxBemassung = new GroupBox();
            gbxNachkommastellen = new GroupBox();
            txtNachKomma = new TextBox();
            lblDecimalDigits = new Label();
            rbtnNachKommaFix = new RadioButton();
            rbtnNachKommaVar = new RadioButton();
            pbxDickBemass = new PictureBox();
            pbxMittelBemass = new PictureBox();
            pbxFeinBemass = new PictureBox();
            rbtnLinewidth_Dick_Bemassung = new RadioButton();
            rbtnLinewidth_Mittel_Bemassung = new RadioButton();
            rbtnLinewidth_Fein_Bemassung = new RadioButton();
            lblLinienDickeBemassung = new Label();
            lblSchriftartBemassung = new Label();
            cmbSchriftartBemassung = new ComboBox();
            txtLaufweiteBemassung = new TextBox();
            lblLaufweiteBemassung = new Label();
            lblUnitBemassung = new Label();
            txtSchrifthoeheBemassung = new TextBox();
            lblSchrifthoeheBemassung = new Label();
            lblNature = new Label();
            lblDrawing = new Label();
            txtNature = new TextBox();
            txtDrawing = new TextBox();
            lblMasstab = new Label();
            btnOK = new Button();
            btnSpeichern = new Button();
            btnAbbrechen = new Button();
            gbxSchriftgroesse.SuspendLayout();
            gbxBemDoku.SuspendLayout();
            gbxBeschriftung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxDick).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxMittel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxFein).BeginInit();
            gbxBemassung.SuspendLayout();
            gbxNachkommastellen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxDickBemass).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxMittelBemass).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxFeinBemass).BeginInit();
            SuspendLayout();
            //
            // gbxSchriftgroesse
            //
            gbxSchriftgroesse.Controls.Add(rbtnMillimeter);
            gbxSchriftgroesse.Controls.Add(rbtnPunkt);
            gbxSchriftgroesse.Controls.Add(lblAnzeige);
            gbxSchriftgroesse.Location = new Point(5, 5);
            gbxSchriftgroesse.Name = "gbxSchriftgroesse";
            gbxSchriftgroesse.Size = new Size(330, 50);
            gbxSchriftgroesse.TabIndex = 0;
            gbxSchriftgroesse.TabStop = false;
            gbxSchriftgroesse.Text = "Gravur/ Beschriftung/ Bemaßung";
            //
            // rbtnMillimeter
            //
            rbtnMillimeter.Location = new Point(236, 21);
            rbtnMillimeter.Name = "rbtnMillimeter";
            rbtnMillimeter.Size = new Size(68, 17);
            rbtnMillimeter.TabIndex = 2;
            rbtnMillimeter.TabStop = true;
            rbtnMillimeter.Text = "Millimeter";
            rbtnMillimeter.UseVisualStyleBackColor = true;
            rbtnMillimeter.Click += new EventHandler(rbtnMillimeter_Click);
            //
            // rbtnPunkt
            //
            rbtnPunkt.Location = new Point(168, 21);
            rbtnPunkt.Name = "rbtnPunkt";
            rbtnPunkt.Size = new Size(68, 17);
            rbtnPunkt.TabIndex = 1;
            rbtnPunkt.TabStop = true;
            rbtnPunkt.Text = "Punkt";
            rbtnPunkt.UseVisualStyleBackColor = true;
            rbtnPunkt.Click += new EventHandler(rbtnPunkt_Click);
            //
            // lblAnzeige
            //
            lblAnzeige.Location = new Point(20, 20);
            lblAnzeige.Name = "lblAnzeige";
            lblAnzeige.Size = new Size(136, 18);
            lblAnzeige.TabIndex = 0;
            lblAnzeige.Text = "Angabe der Schrifthöhe in:";
            lblAnzeige.TextAlign = ContentAlignment.MiddleRight;
            //
            // gbxBemDoku
            //
            gbxBemDoku.Controls.Add(gbxBeschriftung);
            gbxBemDoku.Controls.Add(gbxBemassung);
            gbxBemDoku.Location = new Point(5, 60);
            gbxBemDoku.Name = "gbxBemDoku";
            gbxBemDoku.Size = new Size(330, 557);
            gbxBemDoku.TabIndex = 1;
            gbxBemDoku.TabStop = false;
            gbxBemDoku.Text = "Dokumentation";
            //
            // gbxBeschriftung
            //
            gbxBeschriftung.Controls.Add(pbxDick);
            gbxBeschriftung.Controls.Add(pbxMittel);
            gbxBeschriftung.Controls.Add(pbxFein);
            gbxBeschriftung.Controls.Add(rbtnLinewidth_Dick_Beschriftung);
            gbxBeschriftung.Controls.Add(rbtnLinewidth_Mittel_Beschriftung);
            gbxBeschriftung.Controls.Add(rbtnLinewidth_Fein_Beschriftung);
            gbxBeschriftung.Controls.Add(lblLinienDickeBeschriftung);
            gbxBeschriftung.Controls.Add(lblSchriftartBeschriftung);
            gbxBeschriftung.Controls.Add(cmbSchriftartBeschriftung);
            gbxBeschriftung.Controls.Add(txtLaufweiteBeschriftung);
            gbxBeschriftung.Controls.Add(lblLaufweiteBeschriftung);
            gbxBeschriftung.Controls.Add(lblUnit);
            gbxBeschriftung.Controls.Add(txtSchrifthoeheBeschriftung);
            gbxBeschriftung.Controls.Add(lblSchrifthoeheBeschriftung);
            gbxBeschriftung.Location = new Point(6, 19);
            gbxBeschriftung.Name = "gbxBeschriftung";
            gbxBeschriftung.Size = new Size(315, 190);
            gbxBeschriftung.TabIndex = 5;
            gbxBeschriftung.TabStop = false;
            gbxBeschriftung.Text = "Beschriftung";
            //
            // pbxDick
            //
            pbxDick.BackgroundImageLayout = ImageLayout.Stretch;
            pbxDick.BorderStyle = BorderStyle.Fixed3D;
            pbxDick.ImeMode = ImeMode.NoControl;
            pbxDick.Location = new Point(125, 159);
            pbxDick.Name = "pbxDick";
            pbxDick.Size = new Size(60, 20);
            pbxDick.TabIndex = 17;
            pbxDick.TabStop = false;
            //
            // pbxMittel
            //
            pbxMittel.BackgroundImageLayout = ImageLayout.Stretch;
            pbxMittel.BorderStyle = BorderStyle.Fixed3D;
            pbxMittel.ImeMode = ImeMode.NoControl;
            pbxMittel.Location = new Point(125, 133);
            pbxMittel.Name = "pbxMittel";
            pbxMittel.Size = new Size(60, 20);
            pbxMittel.TabIndex = 16;
            pbxMittel.TabStop = false;
            //
            // pbxFein
            //
            pbxFein.BackgroundImageLayout = ImageLayout.Stretch;
            pbxFein.BorderStyle = BorderStyle.Fixed3D;
            pbxFein.ImeMode = ImeMode.NoControl;
            pbxFein.Location = new Point(125, 104);
            pbxFein.Name = "pbxFein";
            pbxFein.Size = new Size(60, 20);
            pbxFein.TabIndex = 15;
            pbxFein.TabStop = false;
            //
            // rbtnLinewidth_Dick_Beschriftung
            //
            rbtnLinewidth_Dick_Beschriftung.ImeMode = ImeMode.NoControl;
            rbtnLinewidth_Dick_Beschriftung.Location = new Point(207, 159);
            rbtnLinewidth_Dick_Beschriftung.Name = "rbtnLinewidth_Dick_Beschriftung";
            rbtnLinewidth_Dick_Beschriftung.Size = new Size(75, 20);
            rbtnLinewidth_Dick_Beschriftung.TabIndex = 8;
            rbtnLinewidth_Dick_Beschriftung.TabStop = true;
            rbtnLinewidth_Dick_Beschriftung.Text = "Dick";
            rbtnLinewidth_Dick_Beschriftung.UseVisualStyleBackColor = true;
            //
            // rbtnLinewidth_Mittel_Beschriftung
            //
            rbtnLinewidth_Mittel_Beschriftung.ImeMode = ImeMode.NoControl;
            rbtnLinewidth_Mittel_Beschriftung.Location = new Point(207, 133);
            rbtnLinewidth_Mittel_Beschriftung.Name = "rbtnLinewidth_Mittel_Beschriftung";
            rbtnLinewidth_Mittel_Beschriftung.Size = new Size(75, 20);
            rbtnLinewidth_Mittel_Beschriftung.TabIndex = 7;
            rbtnLinewidth_Mittel_Beschriftung.TabStop = true;
            rbtnLinewidth_Mittel_Beschriftung.Text = "Mittel";
            rbtnLinewidth_Mittel_Beschriftung.UseVisualStyleBackColor = true;
            //
            // rbtnLinewidth_Fein_Beschriftung
            //
            rbtnLinewidth_Fein_Beschriftung.Checked = true;
            rbtnLinewidth_Fein_Beschriftung.ImeMode = ImeMode.NoControl;
            rbtnLinewidth_Fein_Beschriftung.Location = new Point(207, 104);
            rbtnLinewidth_Fein_Beschriftung.Name = "rbtnLinewidth_Fein_Beschriftung";
            rbtnLinewidth_Fein_Beschriftung.Size = new Size(75, 20);
            rbtnLinewidth_Fein_Beschriftung.TabIndex = 6;
            rbtnLinewidth_Fein_Beschriftung.TabStop = true;
            rbtnLinewidth_Fein_Beschriftung.Text = "Fein";
            rbtnLinewidth_Fein_Beschriftung.UseVisualStyleBackColor = true;
            //
            // lblLinienDickeBeschriftung
            //
            lblLinienDickeBeschriftung.Location = new Point(15, 101);
            lblLinienDickeBeschriftung.Name = "lblLinienDickeBeschriftung";
            lblLinienDickeBeschriftung.Size = new Size(83, 26);
            lblLinienDickeBeschriftung.TabIndex = 11;
            lblLinienDickeBeschriftung.Text = "Liniendicke:";
            lblLinienDickeBeschriftung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblSchriftartBeschriftung
            //
            lblSchriftartBeschriftung.Location = new Point(15, 65);
            lblSchriftartBeschriftung.Name = "lblSchriftartBeschriftung";
            lblSchriftartBeschriftung.Size = new Size(104, 26);
            lblSchriftartBeschriftung.TabIndex = 10;
            lblSchriftartBeschriftung.Text = "Schriftart:";
            lblSchriftartBeschriftung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // cmbSchriftartBeschriftung
            //
            cmbSchriftartBeschriftung.BackColor = Color.White;
            cmbSchriftartBeschriftung.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSchriftartBeschriftung.FlatStyle = FlatStyle.Flat;
            cmbSchriftartBeschriftung.FormattingEnabled = true;
            cmbSchriftartBeschriftung.Location = new Point(125, 68);
            cmbSchriftartBeschriftung.Name = "cmbSchriftartBeschriftung";
            cmbSchriftartBeschriftung.Size = new Size(137, 21);
            cmbSchriftartBeschriftung.TabIndex = 5;
            //
            // txtLaufweiteBeschriftung
            //
            txtLaufweiteBeschriftung.BackColor = Color.White;
            txtLaufweiteBeschriftung.Location = new Point(125, 43);
            txtLaufweiteBeschriftung.Name = "txtLaufweiteBeschriftung";
            txtLaufweiteBeschriftung.RightToLeft = RightToLeft.No;
            txtLaufweiteBeschriftung.Size = new Size(50, 20);
            txtLaufweiteBeschriftung.TabIndex = 4;
            txtLaufweiteBeschriftung.Text = "20";
            txtLaufweiteBeschriftung.TextAlign = HorizontalAlignment.Center;
            //
            // lblLaufweiteBeschriftung
            //
            lblLaufweiteBeschriftung.Location = new Point(15, 40);
            lblLaufweiteBeschriftung.Name = "lblLaufweiteBeschriftung";
            lblLaufweiteBeschriftung.Size = new Size(104, 26);
            lblLaufweiteBeschriftung.TabIndex = 7;
            lblLaufweiteBeschriftung.Text = "Laufweite (1 - 63):";
            lblLaufweiteBeschriftung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblUnit
            //
            lblUnit.Location = new Point(186, 15);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(45, 26);
            lblUnit.TabIndex = 5;
            lblUnit.Text = "Punkt";
            lblUnit.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtSchrifthoeheBeschriftung
            //
            txtSchrifthoeheBeschriftung.Location = new Point(125, 18);
            txtSchrifthoeheBeschriftung.Name = "txtSchrifthoeheBeschriftung";
            txtSchrifthoeheBeschriftung.Size = new Size(50, 20);
            txtSchrifthoeheBeschriftung.TabIndex = 3;
            txtSchrifthoeheBeschriftung.Text = "6";
            txtSchrifthoeheBeschriftung.TextAlign = HorizontalAlignment.Center;
            txtSchrifthoeheBeschriftung.Leave += new EventHandler(txtSchrifthoehe_Leave);
            txtSchrifthoeheBeschriftung.KeyDown += new KeyEventHandler(txtSchrifthoehe_KeyDown);
            //
            // lblSchrifthoeheBeschriftung
            //
            lblSchrifthoeheBeschriftung.Location = new Point(15, 15);
            lblSchrifthoeheBeschriftung.Name = "lblSchrifthoeheBeschriftung";
            lblSchrifthoeheBeschriftung.Size = new Size(104, 26);
            lblSchrifthoeheBeschriftung.TabIndex = 3;
            lblSchrifthoeheBeschriftung.Text = "Schrifthöhe:";
            lblSchrifthoeheBeschriftung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // gbxBemassung
            //
            gbxBemassung.Controls.Add(gbxNachkommastellen);
            gbxBemassung.Controls.Add(pbxDickBemass);
            gbxBemassung.Controls.Add(pbxMittelBemass);
            gbxBemassung.Controls.Add(pbxFeinBemass);
            gbxBemassung.Controls.Add(rbtnLinewidth_Dick_Bemassung);
            gbxBemassung.Controls.Add(rbtnLinewidth_Mittel_Bemassung);
            gbxBemassung.Controls.Add(rbtnLinewidth_Fein_Bemassung);
            gbxBemassung.Controls.Add(lblLinienDickeBemassung);
            gbxBemassung.Controls.Add(lblSchriftartBemassung);
            gbxBemassung.Controls.Add(cmbSchriftartBemassung);
            gbxBemassung.Controls.Add(txtLaufweiteBemassung);
            gbxBemassung.Controls.Add(lblLaufweiteBemassung);
            gbxBemassung.Controls.Add(lblUnitBemassung);
            gbxBemassung.Controls.Add(txtSchrifthoeheBemassung);
            gbxBemassung.Controls.Add(lblSchrifthoeheBemassung);
            gbxBemassung.Controls.Add(lblNature);
            gbxBemassung.Controls.Add(lblDrawing);
            gbxBemassung.Controls.Add(txtNature);
            gbxBemassung.Controls.Add(txtDrawing);
            gbxBemassung.Controls.Add(lblMasstab);
            gbxBemassung.Location = new Point(6, 213);
            gbxBemassung.Name = "gbxBemassung";
            gbxBemassung.Size = new Size(315, 323);
            gbxBemassung.TabIndex = 3;
            gbxBemassung.TabStop = false;
            gbxBemassung.Text = "Bemaßung";
            //
            // gbxNachkommastellen
            //
            gbxNachkommastellen.Controls.Add(txtNachKomma);
            gbxNachkommastellen.Controls.Add(lblDecimalDigits);
            gbxNachkommastellen.Controls.Add(rbtnNachKommaFix);
            gbxNachkommastellen.Controls.Add(rbtnNachKommaVar);
            gbxNachkommastellen.Location = new Point(9, 190);
            gbxNachkommastellen.Name = "gbxNachkommastellen";
            gbxNachkommastellen.Size = new Size(289, 72);
            gbxNachkommastellen.TabIndex = 32;
            gbxNachkommastellen.TabStop = false;
            gbxNachkommastellen.Text = "Nachkommastellen";
            //
            // txtNachKomma
            //
            txtNachKomma.Location = new Point(146, 40);
            txtNachKomma.Name = "txtNachKomma";
            txtNachKomma.Size = new Size(30, 20);
            txtNachKomma.TabIndex = 17;
            txtNachKomma.Text = "6";
            txtNachKomma.TextAlign = HorizontalAlignment.Center;
            txtNachKomma.Leave += new EventHandler(txtNachKomma_Leave);
            txtNachKomma.KeyDown += new KeyEventHandler(txtNachKomma_KeyDown);
            //
            // lblDecimalDigits
            //
            lblDecimalDigits.Location = new Point(9, 37);
            lblDecimalDigits.Name = "lblDecimalDigits";
            lblDecimalDigits.Size = new Size(114, 26);
            lblDecimalDigits.TabIndex = 15;
            lblDecimalDigits.Text = "Anzahl Stellen (0 - 3):";
            lblDecimalDigits.TextAlign = ContentAlignment.MiddleLeft;
            //
            // rbtnNachKommaFix
            //
            rbtnNachKommaFix.Location = new Point(217, 18);
            rbtnNachKommaFix.Name = "rbtnNachKommaFix";
            rbtnNachKommaFix.Size = new Size(65, 17);
            rbtnNachKommaFix.TabIndex = 16;
            rbtnNachKommaFix.TabStop = true;
            rbtnNachKommaFix.Text = "Fest";
            rbtnNachKommaFix.UseVisualStyleBackColor = true;
            rbtnNachKommaFix.Click += new EventHandler(rbtnNachKommaFix_Click);
            //
            // rbtnNachKommaVar
            //
            rbtnNachKommaVar.Location = new Point(147, 18);
            rbtnNachKommaVar.Name = "rbtnNachKommaVar";
            rbtnNachKommaVar.Size = new Size(65, 17);
            rbtnNachKommaVar.TabIndex = 15;
            rbtnNachKommaVar.TabStop = true;
            rbtnNachKommaVar.Text = "Variabel";
            rbtnNachKommaVar.UseVisualStyleBackColor = true;
            rbtnNachKommaVar.Click += new EventHandler(rbtnNachKommaVar_Click);
            //
            // pbxDickBemass
            //
            pbxDickBemass.BackgroundImageLayout = ImageLayout.Stretch;
            pbxDickBemass.BorderStyle = BorderStyle.Fixed3D;
            pbxDickBemass.ImeMode = ImeMode.NoControl;
            pbxDickBemass.Location = new Point(128, 164);
            pbxDickBemass.Name = "pbxDickBemass";
            pbxDickBemass.Size = new Size(60, 20);
            pbxDickBemass.TabIndex = 31;
            pbxDickBemass.TabStop = false;
            //
            // pbxMittelBemass
            //
            pbxMittelBemass.BackgroundImageLayout = ImageLayout.Stretch;
            pbxMittelBemass.BorderStyle = BorderStyle.Fixed3D;
            pbxMittelBemass.ImeMode = ImeMode.NoControl;
            pbxMittelBemass.Location = new Point(128, 138);
            pbxMittelBemass.Name = "pbxMittelBemass";
            pbxMittelBemass.Size = new Size(60, 20);
            pbxMittelBemass.TabIndex = 30;
            pbxMittelBemass.TabStop = false;
            //
            // pbxFeinBemass
            //
            pbxFeinBemass.BackgroundImageLayout = ImageLayout.Stretch;
            pbxFeinBemass.BorderStyle = BorderStyle.Fixed3D;
            pbxFeinBemass.ImeMode = ImeMode.NoControl;
            pbxFeinBemass.Location = new Point(128, 109);
            pbxFeinBemass.Name = "pbxFeinBemass";
            pbxFeinBemass.Size = new Size(60, 20);
            pbxFeinBemass.TabIndex = 29;
            pbxFeinBemass.TabStop = false;
            //
            // rbtnLinewidth_Dick_Bemassung
            //
            rbtnLinewidth_Dick_Bemassung.ImeMode = ImeMode.NoControl;
            rbtnLinewidth_Dick_Bemassung.Location = new Point(210, 164);
            rbtnLinewidth_Dick_Bemassung.Name = "rbtnLinewidth_Dick_Bemassung";
            rbtnLinewidth_Dick_Bemassung.Size = new Size(75, 20);
            rbtnLinewidth_Dick_Bemassung.TabIndex = 14;
            rbtnLinewidth_Dick_Bemassung.TabStop = true;
            rbtnLinewidth_Dick_Bemassung.Text = "Dick";
            rbtnLinewidth_Dick_Bemassung.UseVisualStyleBackColor = true;
            //
            // rbtnLinewidth_Mittel_Bemassung
            //
            rbtnLinewidth_Mittel_Bemassung.ImeMode = ImeMode.NoControl;
            rbtnLinewidth_Mittel_Bemassung.Location = new Point(210, 138);
            rbtnLinewidth_Mittel_Bemassung.Name = "rbtnLinewidth_Mittel_Bemassung";
            rbtnLinewidth_Mittel_Bemassung.Size = new Size(75, 20);
            rbtnLinewidth_Mittel_Bemassung.TabIndex = 13;
            rbtnLinewidth_Mittel_Bemassung.TabStop = true;
            rbtnLinewidth_Mittel_Bemassung.Text = "Mittel";
            rbtnLinewidth_Mittel_Bemassung.UseVisualStyleBackColor = true;
            //
            // rbtnLinewidth_Fein_Bemassung
            //
            rbtnLinewidth_Fein_Bemassung.Checked = true;
            rbtnLinewidth_Fein_Bemassung.ImeMode = ImeMode.NoControl;
            rbtnLinewidth_Fein_Bemassung.Location = new Point(210, 109);
            rbtnLinewidth_Fein_Bemassung.Name = "rbtnLinewidth_Fein_Bemassung";
            rbtnLinewidth_Fein_Bemassung.Size = new Size(75, 20);
            rbtnLinewidth_Fein_Bemassung.TabIndex = 12;
            rbtnLinewidth_Fein_Bemassung.TabStop = true;
            rbtnLinewidth_Fein_Bemassung.Text = "Fein";
            rbtnLinewidth_Fein_Bemassung.UseVisualStyleBackColor = true;
            //
            // lblLinienDickeBemassung
            //
            lblLinienDickeBemassung.Location = new Point(18, 106);
            lblLinienDickeBemassung.Name = "lblLinienDickeBemassung";
            lblLinienDickeBemassung.Size = new Size(83, 26);
            lblLinienDickeBemassung.TabIndex = 25;
            lblLinienDickeBemassung.Text = "Liniendicke:";
            lblLinienDickeBemassung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblSchriftartBemassung
            //
            lblSchriftartBemassung.Location = new Point(18, 70);
            lblSchriftartBemassung.Name = "lblSchriftartBemassung";
            lblSchriftartBemassung.Size = new Size(104, 26);
            lblSchriftartBemassung.TabIndex = 24;
            lblSchriftartBemassung.Text = "Schriftart:";
            lblSchriftartBemassung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // cmbSchriftartBemassung
            //
            cmbSchriftartBemassung.BackColor = Color.White;
            cmbSchriftartBemassung.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSchriftartBemassung.FlatStyle = FlatStyle.Flat;
            cmbSchriftartBemassung.FormattingEnabled = true;
            cmbSchriftartBemassung.Location = new Point(128, 73);
            cmbSchriftartBemassung.Name = "cmbSchriftartBemassung";
            cmbSchriftartBemassung.Size = new Size(137, 21);
            cmbSchriftartBemassung.TabIndex = 11;
            //
            // txtLaufweiteBemassung
            //
            txtLaufweiteBemassung.BackColor = Color.White;
            txtLaufweiteBemassung.Location = new Point(128, 48);
            txtLaufweiteBemassung.Name = "txtLaufweiteBemassung";
            txtLaufweiteBemassung.RightToLeft = RightToLeft.No;
            txtLaufweiteBemassung.Size = new Size(50, 20);
            txtLaufweiteBemassung.TabIndex = 10;
            txtLaufweiteBemassung.Text = "20";
            txtLaufweiteBemassung.TextAlign = HorizontalAlignment.Center;
            //
            // lblLaufweiteBemassung
            //
            lblLaufweiteBemassung.Location = new Point(18, 45);
            lblLaufweiteBemassung.Name = "lblLaufweiteBemassung";
            lblLaufweiteBemassung.Size = new Size(104, 26);
            lblLaufweiteBemassung.TabIndex = 21;
            lblLaufweiteBemassung.Text = "Laufweite (1 - 63):";
            lblLaufweiteBemassung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblUnitBemassung
            //
            lblUnitBemassung.Location = new Point(189, 20);
            lblUnitBemassung.Name = "lblUnitBemassung";
            lblUnitBemassung.Size = new Size(45, 26);
            lblUnitBemassung.TabIndex = 20;
            lblUnitBemassung.Text = "Punkt";
            lblUnitBemassung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtSchrifthoeheBemassung
            //
            txtSchrifthoeheBemassung.Location = new Point(128, 23);
            txtSchrifthoeheBemassung.Name = "txtSchrifthoeheBemassung";
            txtSchrifthoeheBemassung.Size = new Size(50, 20);
            txtSchrifthoeheBemassung.TabIndex = 9;
            txtSchrifthoeheBemassung.Text = "6";
            txtSchrifthoeheBemassung.TextAlign = HorizontalAlignment.Center;
            //
            // lblSchrifthoeheBemassung
            //
            lblSchrifthoeheBemassung.Location = new Point(18, 20);
            lblSchrifthoeheBemassung.Name = "lblSchrifthoeheBemassung";
            lblSchrifthoeheBemassung.Size = new Size(104, 26);
            lblSchrifthoeheBemassung.TabIndex = 18;
            lblSchrifthoeheBemassung.Text = "Schrifthöhe:";
            lblSchrifthoeheBemassung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblNature
            //
            lblNature.Location = new Point(215, 293);
            lblNature.Name = "lblNature";
            lblNature.Size = new Size(62, 20);
            lblNature.TabIndex = 17;
            lblNature.Text = "Natur";
            lblNature.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblDrawing
            //
            lblDrawing.Location = new Point(111, 293);
            lblDrawing.Name = "lblDrawing";
            lblDrawing.Size = new Size(62, 20);
            lblDrawing.TabIndex = 16;
            lblDrawing.Text = "Zeichnung";
            lblDrawing.TextAlign = ContentAlignment.MiddleCenter;
            //
            // txtNature
            //
            txtNature.Location = new Point(215, 268);
            txtNature.Name = "txtNature";
            txtNature.Size = new Size(62, 20);
            txtNature.TabIndex = 19;
            txtNature.Text = "6";
            txtNature.TextAlign = HorizontalAlignment.Center;
            txtNature.Leave += new EventHandler(txtNature_Leave);
            txtNature.KeyDown += new KeyEventHandler(txtNature_KeyDown);
            //
            // txtDrawing
            //
            txtDrawing.Location = new Point(111, 268);
            txtDrawing.Name = "txtDrawing";
            txtDrawing.Size = new Size(62, 20);
            txtDrawing.TabIndex = 18;
            txtDrawing.Text = "6";
            txtDrawing.TextAlign = HorizontalAlignment.Center;
            txtDrawing.Leave += new EventHandler(txtDrawing_Leave);
            txtDrawing.KeyDown += new KeyEventHandler(txtDrawing_KeyDown);
            //
            // lblMasstab
            //
            lblMasstab.Location = new Point(15, 265);
            lblMasstab.Name = "lblMasstab";
            lblMasstab.Size = new Size(90, 26);
            lblMasstab.TabIndex = 13;
            lblMasstab.Text = "Maßstab:";
            lblMasstab.TextAlign = ContentAlignment.MiddleLeft;
            //
            // btnOK
            //
            btnOK.Location = new Point(6, 623);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 22;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // btnSpeichern
            //
            btnSpeichern.Location = new Point(132, 623);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new Size(75, 23);
            btnSpeichern.TabIndex = 21;
            btnSpeichern.Text = "Speichern";
            btnSpeichern.UseVisualStyleBackColor = true;
            btnSpeichern.Click += new EventHandler(btnSpeichern_Click);
            //
            // btnAbbrechen
            //
            btnAbbrechen.Location = new Point(253, 623);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 23);
            btnAbbrechen.TabIndex = 20;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            btnAbbrechen.Click += new EventHandler(btnAbbrechen_Click);
            //
            // frmSchrift_Parameter_erw
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 652);
            ControlBox = false;
            Controls.Add(btnAbbrechen);
            Controls.Add(btnSpeichern);
            Controls.Add(btnOK);
            Controls.Add(gbxBemDoku);
            Controls.Add(gbxSchriftgroesse);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSchrift_Parameter_erw";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Vorgaben Dokumentation";
            Load += new EventHandler(frmSchrift_Parameter_erw_Load);
            Shown += new EventHandler(frmSchrift_Parameter_erw_Shown);
            gbxSchriftgroesse.ResumeLayout(false);
            gbxBemDoku.ResumeLayout(false);
            gbxBeschriftung.ResumeLayout(false);
            gbxBeschriftung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxDick).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxMittel).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxFein).EndInit();
            gbxBemassung.ResumeLayout(false);
            gbxBemassung.PerformLayout();
            gbxNachkommastellen.ResumeLayout(false);
            gbxNachkommastellen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxDickBemass).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxMittelBemass).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxFeinBemass).EndInit();
            ResumeLayout(false);
        }
    }
}
