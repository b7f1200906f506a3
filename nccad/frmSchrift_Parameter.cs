/*
 * Edits the engraving font unit (point or millimeter), the standard dimensioning font height, the
 * dimensioning decimal-digit mode and count, and the drawing-to-nature scale of the current file.
 * The Load handler copies these values from the shared DAT.A state into the controls. Radio-button
 * clicks update StartFontUnit and enable or disable the digit box. Each text field is checked in
 * its Leave handler, and pressing Return runs the same check. OK writes the values back into DAT.A
 * and closes, Save also copies them into the Init fields and writes the ini XML file, and Cancel
 * closes without writing anything.
 */
using DAT;
using Sprache_nccad;
using KOSY_UTILS;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace nccad
{
    // ==========================================================================================
    //  This class defines the font settings dialog, which appears on
    //  calling "Options/Graving".
    //
   public class frmSchrift_Parameter : Form
	{
		/// <summary>
		/// Chosen unit, 0 for point and 1 for millimeter, set only by PunktOderMillimeter; it
		/// reaches DAT.A.FontUnit only on OK or Save, so clicking a radio button by itself changes
		/// no global setting.
		/// </summary>
		int StartFontUnit = 0;

        private Label lblDrawing;
        private Label lblNature;
        private Label lblDecimalDigits;
        private TextBox txtNachKomma;
        private TextBox txtNature;
        private TextBox txtDrawing;
        private Label lblMasstab;
		private GroupBox gbxSchriftgroesse;
		private RadioButton rbtnMillimeter;
		private RadioButton rbtnPunkt;
		private Label lblAnzeige;
		private GroupBox gbxDokumentation;
        private RadioButton rbtnNachKommaFix;
        private RadioButton rbtnNachKommaVar;
		private Button btnOK;
		private Button btnSpeichern;
		private Button btnAbbrechen;
		private Label lblSchrifthoehe;
		private Label lalMM;
		private TextBox txtSchrifthoehe;
        
        /// <summary>
        /// Shared parser that turns every text field into a double or a byte.
        /// </summary>
        StringUtils myStrUtls = new StringUtils();
        private GroupBox gbxNachKommaBemass;
        private GroupBox gbxBemasstab;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        // ======================================================================
        //  Default constructor of the font setting dialog.
        //
        public frmSchrift_Parameter()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

        // ==========================================================================
        //  This events occurs when user clikcs on the radiobutton "Punkt".
        //
        private void rbtnPunkt_Click(object sender, EventArgs e)
		{
            // use "point" = 0
			PunktOderMillimeter();
		}

        // =================================================================================
        //  This function decides whether units "point" or "millimeter" for font height are used.
        //
        private void PunktOderMillimeter()
		{
			// Reads the radio state after the click has been processed, so whichever button is now
			// checked decides the unit.
			if(rbtnPunkt.Checked)
			{
                // point unit is used
				StartFontUnit = 0;
			}
			else
			{
                // mm unit is used
				StartFontUnit = 1;
			}
		}

        // ==========================================================================
        //  This events occurs when user clikcs on the radiobutton "Millimeter".
        //
        private void rbtnMillimeter_Click(object sender, EventArgs e)
		{
            // set "mm" as font height unit
			PunktOderMillimeter();
		}

        // ==========================================================================
        //  This events occurs when user left the text field for font height.
        //  The programm checks if standard font height is set in a defined range.
        //
        private void txtSchrifthoehe_Leave(object sender, EventArgs e)
		{
			// The parsed text is tested against the range only, and the text box keeps whatever
			// was typed.
			double testFontHeight = 0;
            testFontHeight = myStrUtls.StringToDouble(txtSchrifthoehe.Text);
            // Accepts 0 to 360 inclusive; for 400, message 3009 is shown and focus is put back on
            // the box.
            if(testFontHeight < 0.0 || testFontHeight > 360.0)
			{
                MessageBox.Show(TexteNccad.GetText(3009));
				txtSchrifthoehe.Focus();
				
			}
		}

        // ==========================================================================
        //  This events occurs when user presses a key down within the text
        //  field of font height. 
        //  The programm checks if Return key has been pressed.
        //
        private void txtSchrifthoehe_KeyDown(object sender, KeyEventArgs e)
        {
            // punkt yes or no
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            // Return runs the same range check as leaving the field, so the user gets feedback
            // without tabbing away.
            if (e.KeyCode == Keys.Return)
            {
                txtSchrifthoehe_Leave(sender, e);
            }
        }

        // ==========================================================================
        //  This events occurs when user clicks OK.
        //
        private void btnOK_Click(object sender, EventArgs e)
		{
            // The parsed height and the unit are written first, so the unit label refresh on the
            // engraving dialog sees the new FontUnit.
            DAT.A.StandardBemassFontHeight = myStrUtls.StringToDouble(txtSchrifthoehe.Text);
            DAT.A.FontUnit = StartFontUnit;
            FontHandling.InitFontSizeLabel(frmMaster.GravurDialog.lblUnit, frmMaster.GravurDialog.lblUnit);

            // -----------------------------------
                DAT.A.StandardBemassNachkomma = myStrUtls.StringToByte(txtNachKomma.Text);
                // The stored byte keeps the digit count in the low nibble and uses bit 7 (128) as
                // the fixed-mode flag. For example, text "2" with Fixed selected gives 2 | 128 =
                // 130.
                if (rbtnNachKommaFix.Checked)
                {
                    DAT.A.StandardBemassNachkomma |= 128;
                }
                else
                {
                    // In variable mode the mask keeps only the low nibble, so the flag is cleared;
                    // text "2" stays 2, and Load later selects Variable for it.
                    DAT.A.StandardBemassNachkomma &=  0x0F ;
                }
            // -----------------------------------

                DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ = myStrUtls.StringToDouble(txtDrawing.Text);
                DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN = myStrUtls.StringToDouble(txtNature.Text);
                // Scale is nature divided by drawing; drawing 1 and nature 50 give 50, and drawing
                // 2 with nature 1 gives 0.5. It is written into the entry of the current file
                // DAT.A.FileNr.
                DAT.A.File_Data[DAT.A.FileNr].BemassMasstab =
                    DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN / DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ;

            Close();
		}

        // ==========================================================================
        //  This events occurs when user clicks the button "save".
        //  The font height is stored in .ini here.
        //
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            int Dummy = 0;
            DAT.A.StandardBemassFontHeight = myStrUtls.StringToDouble(txtSchrifthoehe.Text);
            DAT.A.FontUnit = StartFontUnit;
            DAT.A.InitFontUnit = DAT.A.FontUnit;
            DAT.A.InitStandardBemassFontHeight = DAT.A.StandardBemassFontHeight;
            FontHandling.InitFontSizeLabel(frmMaster.GravurDialog.lblUnit, frmMaster.GravurDialog.lblUnit);

            // -----------------------------------
                DAT.A.StandardBemassNachkomma = myStrUtls.StringToByte(txtNachKomma.Text);
                if (rbtnNachKommaFix.Checked)
                {
                    DAT.A.StandardBemassNachkomma |= 128;
                }
                else
                {
                    DAT.A.StandardBemassNachkomma &= 0x0F;
                }
                DAT.A.InitStandardBemassNachkomma = DAT.A.StandardBemassNachkomma;
            // -----------------------------------

            MISC.FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.Complete, ref Dummy);

            DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ = myStrUtls.StringToDouble(txtDrawing.Text);
            DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN = myStrUtls.StringToDouble(txtNature.Text);
            DAT.A.File_Data[DAT.A.FileNr].BemassMasstab =
                DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN / DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ;

            Close();
        }

        // ==========================================================================
        //  Load event of the font setting dialog.
        //  It declares whether the font unit is "point" or "millimeter".
        //  The font heights will be shown.
        //
        private void frmSchrift_Parameter_Load(object sender, EventArgs e)
		{
			// The invariant culture with "F" gives two decimals and a dot whatever the user
			// locale, e.g. 6 becomes "6.00".
			txtSchrifthoehe.Text = string.Format(CultureInfo.InvariantCulture,"{0:F}",DAT.A.StandardBemassFontHeight);
            // Only the low nibble is shown, so a stored 130 appears as "2".
            txtNachKomma.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", (DAT.A.StandardBemassNachkomma & 0x0F));

			// A FontUnit of 0 selects point, and any other value selects millimeter.
			if(DAT.A.FontUnit == 0)
			{
				rbtnPunkt.Checked =true;
				rbtnMillimeter.Checked =false;
			}
			else
			{
				rbtnPunkt.Checked =false;
				rbtnMillimeter.Checked =true;
			}
			// Syncs StartFontUnit with the buttons just set, so pressing OK without touching them
			// keeps the loaded unit.
			PunktOderMillimeter();

            // A clear high nibble means variable mode with the digit box disabled; any bit in
            // 0xF0, such as 128 from OK or Save, means fixed mode with the box enabled.
            if ((DAT.A.StandardBemassNachkomma & 0xF0) == 0)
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
            // Shows the drawing and nature parts of the current file's scale in the same
            // two-decimal invariant format.
            txtDrawing.Text = string.Format(CultureInfo.InvariantCulture, "{0:F}", DAT.A.File_Data[DAT.A.FileNr].BemassMasstabZ);
            txtNature.Text  = string.Format(CultureInfo.InvariantCulture, "{0:F}", DAT.A.File_Data[DAT.A.FileNr].BemassMasstabN);
            // Runs last, so the texts from the language table replace the designer defaults.
            SetzeTexte();
        }

        // ================================================
        //     language handling
        // ================================================
        private void SetzeTexte()
        {
            // Texts come from TexteNccad.GetText by number; the dimensioning group texts below are
            // fixed German strings and stay the same in every language.
            Text = TexteNccad.GetText(4728);
            gbxSchriftgroesse.Text = TexteNccad.GetText(4729);
            lblAnzeige.Text = TexteNccad.GetText(4731);
            rbtnMillimeter.Text = TexteNccad.GetText(3143);
            rbtnPunkt.Text = TexteNccad.GetText(1244);
            gbxDokumentation.Text = TexteNccad.GetText(4732);
            lblSchrifthoehe.Text = TexteNccad.GetText(4733);
            btnAbbrechen.Text = TexteNccad.GetText(4318);
            btnSpeichern.Text = TexteNccad.GetText(4155);
            btnOK.Text = TexteNccad.GetText(3834);
            // ----------------------
                gbxNachKommaBemass.Text = "Bemassung Nachkommastellen";
                rbtnNachKommaVar.Text = "Variabel";
                rbtnNachKommaFix.Text = "Fest";
                lblDecimalDigits.Text = "Anzahl Stellen (0 - 3):" ;
            // ---------------
                gbxBemasstab.Text = "Bemassung Maßstab" ;
                lblMasstab.Text  = "Maßstab:";
                lblDrawing.Text = "Zeichnung";
                lblNature.Text = "Natur";
            // ------
        }

        // ==========================================================================
        //  This events occurs when user clicks the button "cancel".
        //  Closes the font settings dialog.
        //
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to DAT.A.
            Close();
        }

        private void txtNachKomma_Leave(object sender, EventArgs e)
        {
            // Parsed as a byte, the same type that is stored in StandardBemassNachkomma.
            byte testNachKomma = 0;
            testNachKomma = myStrUtls.StringToByte(txtNachKomma.Text);
            // Allows 0 to 3 digits, which fits within the low nibble that Load reads back; for 5,
            // message 3009 is shown and focus returns.
            if (testNachKomma < 0 || testNachKomma > 3)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtNachKomma.Focus();
            }
        }

        private void txtNachKomma_KeyDown(object sender, KeyEventArgs e)
        {
            // punkt yes or no
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            // Return triggers the same digit-count check as leaving the field.
            if (e.KeyCode == Keys.Return)
            {
                txtNachKomma_Leave(sender, e);
            }
        }
        
        /// <summary>
        /// Enables the digit box only in fixed mode, matching the state that Load sets from the
        /// stored flag.
        /// </summary>
        private void NachKommaVarOrFix()
        {
            if (rbtnNachKommaVar.Checked)
            {
                txtNachKomma.Enabled = false;
            }
            else
            {
                txtNachKomma.Enabled = true;
            }
        }
        private void rbtnNachKommaVar_Click(object sender, EventArgs e)
        {
            NachKommaVarOrFix();
        }

        private void rbtnNachKommaFix_Click(object sender, EventArgs e)
        {
            NachKommaVarOrFix();
        }

        /// <summary>
        /// The drawing part must be above 0 and at most 1000000; excluding 0 matters because OK and
        /// Save divide by this value.
        /// </summary>
        private void txtDrawing_Leave(object sender, EventArgs e)
        {
            double testDrawingMasstab = 0;
            testDrawingMasstab = myStrUtls.StringToDouble(txtDrawing.Text);
            // Entering 0 or -1 shows message 3009 and puts focus back on the box; 1000000 itself
            // is still accepted.
            if (testDrawingMasstab <= 0.0 || testDrawingMasstab > 1000000.0)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtDrawing.Focus();
            }

        }

        /// <summary>
        /// Return triggers the same drawing-value check as leaving the field.
        /// </summary>
        private void txtDrawing_KeyDown(object sender, KeyEventArgs e)
        {
            // punkt yes or no
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return)
            {
                txtDrawing_Leave(sender, e);
            }
        }

        /// <summary>
        /// The nature part uses the same bounds as the drawing part, so the scale stays positive
        /// whenever both pass.
        /// </summary>
        private void txtNature_Leave(object sender, EventArgs e)
        {
            double testDrawingMasstab = 0;
            testDrawingMasstab = myStrUtls.StringToDouble(txtNature.Text);
            if (testDrawingMasstab <= 0.0 || testDrawingMasstab > 1000000.0)
            {
                MessageBox.Show(TexteNccad.GetText(3009));
                txtNature.Focus();
            }
        }

        /// <summary>
        /// Return triggers the same nature-value check as leaving the field.
        /// </summary>
        private void txtNature_KeyDown(object sender, KeyEventArgs e)
        {
            // punkt yes or no
            KeyboardUtils.IgnoriereAusserZahl(e, false);
            if (e.KeyCode == Keys.Return)
            {
                txtNature_Leave(sender, e);
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose and only if it
			// exists, and the base form is always disposed afterwards.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxSchriftgroesse = new System.Windows.Forms.GroupBox();
            this.rbtnMillimeter = new System.Windows.Forms.RadioButton();
            this.rbtnPunkt = new System.Windows.Forms.RadioButton();
            this.lblAnzeige = new System.Windows.Forms.Label();
            this.gbxDokumentation = new System.Windows.Forms.GroupBox();
            this.gbxBemasstab = new System.Windows.Forms.GroupBox();
            this.lblNature = new System.Windows.Forms.Label();
            this.lblDrawing = new System.Windows.Forms.Label();
            this.txtNature = new System.Windows.Forms.TextBox();
            this.txtDrawing = new System.Windows.Forms.TextBox();
            this.lblMasstab = new System.Windows.Forms.Label();
            this.gbxNachKommaBemass = new System.Windows.Forms.GroupBox();
            this.txtNachKomma = new System.Windows.Forms.TextBox();
            this.lblDecimalDigits = new System.Windows.Forms.Label();
            this.rbtnNachKommaFix = new System.Windows.Forms.RadioButton();
            this.rbtnNachKommaVar = new System.Windows.Forms.RadioButton();
            this.lalMM = new System.Windows.Forms.Label();
            this.txtSchrifthoehe = new System.Windows.Forms.TextBox();
            this.lblSchrifthoehe = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxSchriftgroesse.SuspendLayout();
            this.gbxDokumentation.SuspendLayout();
            this.gbxBemasstab.SuspendLayout();
            this.gbxNachKommaBemass.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSchriftgroesse
            // 
            this.gbxSchriftgroesse.Controls.Add(this.rbtnMillimeter);
            this.gbxSchriftgroesse.Controls.Add(this.rbtnPunkt);
            this.gbxSchriftgroesse.Controls.Add(this.lblAnzeige);
            this.gbxSchriftgroesse.Location = new System.Drawing.Point(6, 5);
            this.gbxSchriftgroesse.Name = "gbxSchriftgroesse";
            this.gbxSchriftgroesse.Size = new System.Drawing.Size(321, 100);
            this.gbxSchriftgroesse.TabIndex = 0;
            this.gbxSchriftgroesse.TabStop = false;
            this.gbxSchriftgroesse.Text = "Schriftgrösse Gravur/Beschriftung";
            // 
            // rbtnMillimeter
            // 
            this.rbtnMillimeter.AutoSize = true;
            this.rbtnMillimeter.Location = new System.Drawing.Point(213, 60);
            this.rbtnMillimeter.Name = "rbtnMillimeter";
            this.rbtnMillimeter.Size = new System.Drawing.Size(68, 17);
            this.rbtnMillimeter.TabIndex = 2;
            this.rbtnMillimeter.TabStop = true;
            this.rbtnMillimeter.Text = "Millimeter";
            this.rbtnMillimeter.UseVisualStyleBackColor = true;
            this.rbtnMillimeter.Click += new System.EventHandler(this.rbtnMillimeter_Click);
            // 
            // rbtnPunkt
            // 
            this.rbtnPunkt.AutoSize = true;
            this.rbtnPunkt.Location = new System.Drawing.Point(213, 25);
            this.rbtnPunkt.Name = "rbtnPunkt";
            this.rbtnPunkt.Size = new System.Drawing.Size(53, 17);
            this.rbtnPunkt.TabIndex = 1;
            this.rbtnPunkt.TabStop = true;
            this.rbtnPunkt.Text = "Punkt";
            this.rbtnPunkt.UseVisualStyleBackColor = true;
            this.rbtnPunkt.Click += new System.EventHandler(this.rbtnPunkt_Click);
            // 
            // lblAnzeige
            // 
            this.lblAnzeige.AutoSize = true;
            this.lblAnzeige.Location = new System.Drawing.Point(19, 43);
            this.lblAnzeige.Name = "lblAnzeige";
            this.lblAnzeige.Size = new System.Drawing.Size(141, 13);
            this.lblAnzeige.TabIndex = 0;
            this.lblAnzeige.Text = "Anzeige der Schriftgrösse in:";
            // 
            // gbxDokumentation
            // 
            this.gbxDokumentation.Controls.Add(this.gbxBemasstab);
            this.gbxDokumentation.Controls.Add(this.gbxNachKommaBemass);
            this.gbxDokumentation.Controls.Add(this.lalMM);
            this.gbxDokumentation.Controls.Add(this.txtSchrifthoehe);
            this.gbxDokumentation.Controls.Add(this.lblSchrifthoehe);
            this.gbxDokumentation.Location = new System.Drawing.Point(6, 113);
            this.gbxDokumentation.Name = "gbxDokumentation";
            this.gbxDokumentation.Size = new System.Drawing.Size(321, 333);
            this.gbxDokumentation.TabIndex = 1;
            this.gbxDokumentation.TabStop = false;
            this.gbxDokumentation.Text = "Dokumentation";
            // 
            // gbxBemasstab
            // 
            this.gbxBemasstab.Controls.Add(this.lblNature);
            this.gbxBemasstab.Controls.Add(this.lblDrawing);
            this.gbxBemasstab.Controls.Add(this.txtNature);
            this.gbxBemasstab.Controls.Add(this.txtDrawing);
            this.gbxBemasstab.Controls.Add(this.lblMasstab);
            this.gbxBemasstab.Location = new System.Drawing.Point(6, 220);
            this.gbxBemasstab.Name = "gbxBemasstab";
            this.gbxBemasstab.Size = new System.Drawing.Size(309, 107);
            this.gbxBemasstab.TabIndex = 4;
            this.gbxBemasstab.TabStop = false;
            this.gbxBemasstab.Text = "Bemassung Maßstab";
            // 
            // lblNature
            // 
            this.lblNature.AutoSize = true;
            this.lblNature.Location = new System.Drawing.Point(204, 75);
            this.lblNature.Name = "lblNature";
            this.lblNature.Size = new System.Drawing.Size(33, 13);
            this.lblNature.TabIndex = 7;
            this.lblNature.Text = "Natur";
            // 
            // lblDrawing
            // 
            this.lblDrawing.AutoSize = true;
            this.lblDrawing.Location = new System.Drawing.Point(100, 75);
            this.lblDrawing.Name = "lblDrawing";
            this.lblDrawing.Size = new System.Drawing.Size(58, 13);
            this.lblDrawing.TabIndex = 6;
            this.lblDrawing.Text = "Zeichnung";
            // 
            // txtNature
            // 
            this.txtNature.Location = new System.Drawing.Point(207, 37);
            this.txtNature.Name = "txtNature";
            this.txtNature.Size = new System.Drawing.Size(62, 20);
            this.txtNature.TabIndex = 5;
            this.txtNature.Text = "6";
            this.txtNature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNature_KeyDown);
            this.txtNature.Leave += new System.EventHandler(this.txtNature_Leave);
            // 
            // txtDrawing
            // 
            this.txtDrawing.Location = new System.Drawing.Point(103, 37);
            this.txtDrawing.Name = "txtDrawing";
            this.txtDrawing.Size = new System.Drawing.Size(62, 20);
            this.txtDrawing.TabIndex = 4;
            this.txtDrawing.Text = "6";
            this.txtDrawing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDrawing_KeyDown);
            this.txtDrawing.Leave += new System.EventHandler(this.txtDrawing_Leave);
            // 
            // lblMasstab
            // 
            this.lblMasstab.AutoSize = true;
            this.lblMasstab.Location = new System.Drawing.Point(13, 40);
            this.lblMasstab.Name = "lblMasstab";
            this.lblMasstab.Size = new System.Drawing.Size(51, 13);
            this.lblMasstab.TabIndex = 0;
            this.lblMasstab.Text = "Maßstab:";
            // 
            // gbxNachKommaBemass
            // 
            this.gbxNachKommaBemass.Controls.Add(this.txtNachKomma);
            this.gbxNachKommaBemass.Controls.Add(this.lblDecimalDigits);
            this.gbxNachKommaBemass.Controls.Add(this.rbtnNachKommaFix);
            this.gbxNachKommaBemass.Controls.Add(this.rbtnNachKommaVar);
            this.gbxNachKommaBemass.Location = new System.Drawing.Point(6, 80);
            this.gbxNachKommaBemass.Name = "gbxNachKommaBemass";
            this.gbxNachKommaBemass.Size = new System.Drawing.Size(309, 134);
            this.gbxNachKommaBemass.TabIndex = 3;
            this.gbxNachKommaBemass.TabStop = false;
            this.gbxNachKommaBemass.Text = "Bemassung Nachkommastellen";
            // 
            // txtNachKomma
            // 
            this.txtNachKomma.Location = new System.Drawing.Point(207, 102);
            this.txtNachKomma.Name = "txtNachKomma";
            this.txtNachKomma.Size = new System.Drawing.Size(62, 20);
            this.txtNachKomma.TabIndex = 3;
            this.txtNachKomma.Text = "6";
            this.txtNachKomma.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNachKomma_KeyDown);
            this.txtNachKomma.Leave += new System.EventHandler(this.txtNachKomma_Leave);
            // 
            // lblDecimalDigits
            // 
            this.lblDecimalDigits.AutoSize = true;
            this.lblDecimalDigits.Location = new System.Drawing.Point(39, 105);
            this.lblDecimalDigits.Name = "lblDecimalDigits";
            this.lblDecimalDigits.Size = new System.Drawing.Size(105, 13);
            this.lblDecimalDigits.TabIndex = 2;
            this.lblDecimalDigits.Text = "Anuahl Stellen (0 - 3)";
            // 
            // rbtnNachKommaFix
            // 
            this.rbtnNachKommaFix.AutoSize = true;
            this.rbtnNachKommaFix.Location = new System.Drawing.Point(17, 70);
            this.rbtnNachKommaFix.Name = "rbtnNachKommaFix";
            this.rbtnNachKommaFix.Size = new System.Drawing.Size(45, 17);
            this.rbtnNachKommaFix.TabIndex = 1;
            this.rbtnNachKommaFix.TabStop = true;
            this.rbtnNachKommaFix.Text = "Fest";
            this.rbtnNachKommaFix.UseVisualStyleBackColor = true;
            this.rbtnNachKommaFix.Click += new System.EventHandler(this.rbtnNachKommaFix_Click);
            // 
            // rbtnNachKommaVar
            // 
            this.rbtnNachKommaVar.AutoSize = true;
            this.rbtnNachKommaVar.Location = new System.Drawing.Point(17, 34);
            this.rbtnNachKommaVar.Name = "rbtnNachKommaVar";
            this.rbtnNachKommaVar.Size = new System.Drawing.Size(63, 17);
            this.rbtnNachKommaVar.TabIndex = 0;
            this.rbtnNachKommaVar.TabStop = true;
            this.rbtnNachKommaVar.Text = "Variabel";
            this.rbtnNachKommaVar.UseVisualStyleBackColor = true;
            this.rbtnNachKommaVar.Click += new System.EventHandler(this.rbtnNachKommaVar_Click);
            // 
            // lalMM
            // 
            this.lalMM.AutoSize = true;
            this.lalMM.Location = new System.Drawing.Point(286, 47);
            this.lalMM.Name = "lalMM";
            this.lalMM.Size = new System.Drawing.Size(29, 13);
            this.lalMM.TabIndex = 2;
            this.lalMM.Text = "[mm]";
            // 
            // txtSchrifthoehe
            // 
            this.txtSchrifthoehe.Location = new System.Drawing.Point(213, 42);
            this.txtSchrifthoehe.Name = "txtSchrifthoehe";
            this.txtSchrifthoehe.Size = new System.Drawing.Size(62, 20);
            this.txtSchrifthoehe.TabIndex = 1;
            this.txtSchrifthoehe.Text = "6";
            this.txtSchrifthoehe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSchrifthoehe_KeyDown);
            this.txtSchrifthoehe.Leave += new System.EventHandler(this.txtSchrifthoehe_Leave);
            // 
            // lblSchrifthoehe
            // 
            this.lblSchrifthoehe.Location = new System.Drawing.Point(19, 37);
            this.lblSchrifthoehe.Name = "lblSchrifthoehe";
            this.lblSchrifthoehe.Size = new System.Drawing.Size(182, 26);
            this.lblSchrifthoehe.TabIndex = 0;
            this.lblSchrifthoehe.Text = "Schrifthöhe Dokumentation:";
            this.lblSchrifthoehe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(6, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(132, 452);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 3;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(253, 452);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 4;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // frmSchrift_Parameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 487);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxDokumentation);
            this.Controls.Add(this.gbxSchriftgroesse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSchrift_Parameter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beschriftungsparameter";
            this.Load += new System.EventHandler(this.frmSchrift_Parameter_Load);
            this.gbxSchriftgroesse.ResumeLayout(false);
            this.gbxSchriftgroesse.PerformLayout();
            this.gbxDokumentation.ResumeLayout(false);
            this.gbxDokumentation.PerformLayout();
            this.gbxBemasstab.ResumeLayout(false);
            this.gbxBemasstab.PerformLayout();
            this.gbxNachKommaBemass.ResumeLayout(false);
            this.gbxNachKommaBemass.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
