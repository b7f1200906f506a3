/*
 * Dialog for engraving text along an arc given by a start point P1, an end point P2 and a center
 * M, with an optional number sequence built into the text. The point fields take "x,y" input
 * relative to frmMaster.ZeichBezugX/Y and write absolute coordinates into the arc of working slot
 * 0 of DAT.A.CAD_Daten for the current file. GravurBogenMAXez_Berechnen packs the text, font,
 * spacing, slant, alignment and counter fields into a KOSYTEXT in that same slot. Most edits end
 * in AnsichtAktualisieren, which rebuilds the text, saves slot 0 through myMaster.CADObjektSave
 * and redraws myMaster.OpenGLPanel. Recalculation runs only when TextEditMode is 1, a part is
 * loaded for editing, or all three of frmMaster.CADValTemp's P1Ready, P2Ready and MReady are set.
 */
using System;
using System.ComponentModel;
using System.Linq;
using MWBridge;
using System.Drawing;
using System.Windows.Forms;

using System.Media;
using STRUDAT;
using STRUDAT.Strukturen;
using CM_M;
using MAGL;
using KOSY_MOVE;
using DEVEXP = Microsoft.VisualBasic.Devices.Mouse;
using MISC;
using DllImport;
using KOSY_UTILS;

namespace nccad
{
    public partial class frmGravurtextBogenMaxEz : Form
    {
        /// <summary>
        /// Shared parser for the numeric text fields. GravurBogenMAXez_Berechnen creates its own
        /// local instance, and the point handlers create one per call.
        /// </summary>
        private StringUtils myStrUtls = new StringUtils();
        /// <summary>
        /// Owning main window. The form uses it to save working slot 0 (CADObjektSave), to redraw
        /// the OpenGL preview and to cancel the CAD operation when the dialog is closed.
        /// </summary>
        private frmMaster myMaster;
       
		/// <summary>
		/// 
		/// </summary>
		/// <param name="meinMaster"></param>
		public frmGravurtextBogenMaxEz(frmMaster meinMaster)
		{
			// The master must be stored before InitializeComponent, because the designer wires
			// events whose handlers call myMaster.
			myMaster = meinMaster;
			InitializeComponent();

		}

		/// <summary>
		/// 
		/// </summary>
		private void frmGravurtextBogenMaxEz_Load(object sender, EventArgs e)
		{
			// Puts the counter controls into their neutral state (continue mode, sequence off,
			// project fields locked) before LoadGravurtextBogenMaxEz fills them from the marked
			// object or from defaults.
			rbtnFortfuehren.Checked = true;
            rbtnErsatz.Checked = false;
			cbxZahlenfolgeAktiv.Checked = false;
            cbxProjektEditieren.Checked = false;
			tbxZaehlerstand.ReadOnly = true;
			tbxZaehlerstand.Enabled = false;
			tbxZaehlerstand.BackColor = Color.LightGray;
			tbxFolgezahl.ReadOnly = true;
			tbxFolgezahl.Enabled = false;
			// The special-number box stays hidden until the "Ersatz" radio button is chosen under
			// the conditions checked in rbtnErsatz_CheckedChanged.
			tbxtSonderzahl.Visible = false;

            // In edit mode this can check cbxZahlenfolgeAktiv, and its CheckedChanged handler then
            // grows the form by gbxProjekt.Height before the shrink below runs.
            LoadGravurtextBogenMaxEz();

			// Form height is changed only in relative steps. With the sequence feature available,
			// the project box height is removed here, and checking "Aktiv" adds it back. Without
			// the feature, the whole counter group's height is removed and the group is disabled.
			if(DAT.A.DevFlagGravurtextMitZahlenfolge)
				DecreaseFormHigh(gbxProjekt.Height);
			else
			{
				DecreaseFormHigh(gbxZaehler.Height);
				gbxZaehler.Enabled = false;
			}

			// Focus starts on P1 because the point fields are the first input needed for a new
			// arc.
			txtPosition1.Focus();
		}

		/// <summary>
		/// 
		/// </summary>
		public void LoadGravurtextBogenMaxEz()
		{
			// i is the font index while the font combo is filled; j later holds the stored
			// TextAlign bit field.
			int i, j;

			// Resets the three toolbar groups and then checks the defaults: left-aligned,
			// top-aligned, clockwise. The edit-mode branch below overrides these from the stored
			// TextAlign.
			TextFormatVertZuruecksetzen();
			TextFormatHorizZuruecksetzen();
			TextFormatRichtungZuruecksetzen();
			tosbtnLinksbuendig.Checked = true;
			tosbtnKopfbuendig.Checked = true;
			tosbtnUhrzeigen.Checked = true;

			cbxZahlenfolgeAktiv.Checked = false;
			cbxProjektEditieren.Checked = false;
			rbtnFortfuehren.Checked = true;
			rbtnErsatz.Checked = false;
			
			// Localizes the labels and tooltips before the combos are filled.
			SetzeTexte();

            // Schriften werden geladen
            if (FontHandling.OldFontCount > 0)
            {
                // The font list is rebuilt only when FontHandling has fonts. Otherwise the combo
                // keeps whatever items it already had.
                cmbSchriftart.Items.Clear();
                for (i = 0; i < FontHandling.OldFontCount; i++)
                {
                    cmbSchriftart.Items.Add(FontHandling.OldFont[i].Name);
                }

            }
            // The size combo and the unit label are filled by FontHandling, so the items and their
            // meaning depend on the configured font unit.
            FontHandling.InitFontSizeCombo(cmbSchrifthoehe);
            FontHandling.InitFontSizeLabel(lblUnit, lblUnit);

            // Setting SelectedIndex raises SelectedIndexChanged. In edit mode that can already run
            // GravurBogenMAXez_Berechnen with the fields' current contents, before slot 0 is
            // replaced with the marked object further down.
            if(DAT.A.TextEditMode==1)
			{
                // Restores the stored font number and size of the marked text, then focuses the
                // text box for editing.
                cmbSchriftart.SelectedIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.FontNo;
                FontHandling.SetFontSizeComboIndex(cmbSchrifthoehe, DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)]);
				rtbMaxEz.Focus();
			}
			else
			{
                // New text: the size defaults to index 2 and the font to
                // FontHandling.OldKosyFontNo.
                cmbSchrifthoehe.SelectedIndex = 2; // entspricht 3 mm (im DXF aber nicht gespeichert)
                cmbSchriftart.SelectedIndex = (int)FontHandling.OldKosyFontNo;
			}

			if(DAT.A.TextEditMode==1)
			{
                // Through the ref local, the marked object is assigned into slot 0, so that slot
                // 0, the slot all handlers edit, holds the text being changed.
                ref CAD_DATEN CadDat_ = ref DAT.A.CAD_Daten[DAT.A.FileNr][0];
                CadDat_ = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)];

				// FontAngle is stored in radians and shown in degrees with two decimals, for
				// example 0.5236 rad × 180/π gives "30.00". GravurBogenMAXez_Berechnen converts it
				// back.
				txtTextneigung.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F2}",
					                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.FontAngle*180/Math.PI));
				txtLaufweite.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.HSpacing));
				// Assigning the text raises rtbMaxEz_TextChanged, which refreshes the preview when
				// a part is loaded or all three points are ready.
				rtbMaxEz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Text;
				tbxStartzahl.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                     DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Startzahl.ToString()));
				tbxSchrittweite.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                      DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Schrittweite.ToString()));
				tbxZaehlerstand.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                      DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Zaehlerstand.ToString()));
				tbxLetztGraviert.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                        DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Zaehlerstand.ToString()));
				// The next number equals the stored counter plus the step. For example, counter 95
				// and step 5 give 100.
				tbxFolgezahl.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                    (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Zaehlerstand +
					                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Schrittweite).ToString()));
				
                // Zahlensimulation in der Vorschau (4.Achse =4)
				tbxLetzteNumSim.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                        DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Zaehlerstand.ToString()));
				
                // The simulation fields are hidden and mirror the last and next number. They are
                // packed into LetzteNumSim and FolgeNumSim so the preview can show them.
                tbxFolgeNumSim.Text = (string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0:F0}",
					                      (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Zaehlerstand +
					                      DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Schrittweite).ToString()));

				// The sequence counts as active only if the text contains a counter placeholder,
				// as judged by OPGL_Draw.CheckNumInGravur, and the stored flag is set. A text
				// without a placeholder always opens with the sequence off.
				if (OPGL_Draw.CheckNumInGravur(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.Text) &&
                    DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.ZahlenfolgeAktiv)
					cbxZahlenfolgeAktiv.Checked = true;
				else
					cbxZahlenfolgeAktiv.Checked = false;


				// The project and continue boxes are shown only while the sequence is active,
				// matching cbxZahlenfolgeAktiv_CheckedChanged.
				if(cbxZahlenfolgeAktiv.Checked)
				{
					gbxProjekt.Visible = true;
					gbxFortfuehren.Visible = true;
				}
				else
				{
					gbxProjekt.Visible = false;
					gbxFortfuehren.Visible = false;
				}

				// A counter equal to start minus step is the initial state written by
				// SetzeControl_Startzahl and SetzeControl_Schrittweite. In that state the counter
				// box is hidden. For example, start 100, step 5 and counter 95 hide it, and
				// counter 110 shows it.
				if(myStrUtls.StringToInt32(tbxZaehlerstand.Text) == (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)))
                    tbxZaehlerstand.Visible = false;
				else
                    tbxZaehlerstand.Visible = true;

				// TextAlign is a bit field. Bits 0–1 hold the horizontal alignment (0 left, 1
				// right, 2 center). Bits 2–3 hold the vertical alignment (0 top, 4 bottom, 8
				// center). Bit 0x10 marks counterclockwise text. For example, 26 = 2 | 8 | 0x10
				// means centered, vertically centered, counterclockwise.
				j = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects.ElementAt(1)].GravurText.TextAlign;

				if((j & 0x10) == 0)
				{
					tosbtnUhrzeigen.Checked = true;
					tosbtnGegenuhrzeigen.Checked = false;
				}
				else
				{
					tosbtnGegenuhrzeigen.Checked = true;
					tosbtnUhrzeigen.Checked = false;
				}

				// A vertical value of 12 matches no case, so the top-aligned default set at the
				// start of the method stays checked.
				switch (j & 0b1100) 
				{
					case 0:
						tosbtnKopfbuendig.Checked = true;
						tosbtnVertZentrieren.Checked = false;
						tosbtnFussbuendig.Checked = false;
						break;
					case 4:
						tosbtnKopfbuendig.Checked = false;
						tosbtnVertZentrieren.Checked = false;
						tosbtnFussbuendig.Checked = true;
						break;
					case 8:
						tosbtnKopfbuendig.Checked = false;
						tosbtnVertZentrieren.Checked = true;
						tosbtnFussbuendig.Checked = false;
						break;
				}
				// The same applies to a horizontal value of 3: left stays checked, and the text
				// box alignment is left as it was.
				switch (j & 0b0011)
				{
					case 0:
						tosbtnLinksbuendig.Checked = true;
						tosbtnRechtsbuendig.Checked = false;
						tosbtnZentrieren.Checked = false;
						rtbMaxEz.SelectionAlignment = HorizontalAlignment.Left;
						break;
					case 1:
						tosbtnRechtsbuendig.Checked = true;
						tosbtnLinksbuendig.Checked = false;
						tosbtnZentrieren.Checked = false;
						rtbMaxEz.SelectionAlignment = HorizontalAlignment.Right;
						break;
					case 2:
						tosbtnZentrieren.Checked = true;
						tosbtnRechtsbuendig.Checked = false;
						tosbtnLinksbuendig.Checked = false;
						rtbMaxEz.SelectionAlignment = HorizontalAlignment.Center;
						break;

				}
				// When editing an existing text, the continue box is usable and the project fields
				// can be unlocked through "Editieren". They start locked.
				gbxFortfuehren.Enabled = true;
				cbxProjektEditieren.Enabled = true;
				ProjektEditierbar(false);
			}
			else
			{
				// New text: the counter defaults follow the same rule as SetzeControl_Startzahl.
				// Start 0 and step 1 give counter −1 (0 − 1) and next number 0, so the counter box
				// is hidden.
				gbxProjekt.Visible = false;
				gbxFortfuehren.Visible = false;
				tbxStartzahl.Text = "0";
				tbxSchrittweite.Text = "1";
				tbxZaehlerstand.Text = "-1";
				tbxFolgezahl.Text = "0";
				tbxtSonderzahl.Text = "0";
				tbxLetztGraviert.Text = "-1";
				tbxZaehlerstand.Visible = false;
				cbxProjektEditieren.Enabled = false;
			}
		}

        /// <summary>
        /// 
        /// </summary>
        private void TextFormatHorizZuruecksetzen()
		{
			// The horizontal buttons act as one exclusive group: handlers clear all three and then
			// check one.
			tosbtnLinksbuendig.Checked = false;
			tosbtnZentrieren.Checked = false;
			tosbtnRechtsbuendig.Checked = false;
		}
        /// <summary>
        /// 
        /// </summary>
        private void TextFormatVertZuruecksetzen()
		{
			tosbtnKopfbuendig.Checked = false;
			tosbtnVertZentrieren.Checked = false;
			tosbtnFussbuendig.Checked = false;
		}
        /// <summary>
        /// 
        /// </summary>
        private void TextFormatRichtungZuruecksetzen()
		{
			tosbtnUhrzeigen.Checked = false;
			tosbtnGegenuhrzeigen.Checked = false;
		}

		/// <summary>
		/// 
		/// </summary>
		private void btnAbbrechen_Click(object sender, EventArgs e)
			{
			// Hides the dialog instead of closing it, so the same instance and its field contents
			// survive.
			this.Visible = false;
		}

        /// <summary>
        /// 
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The recalculation gate shared by the font, size, spacing and slant handlers. In C#,
            // && binds tighter than ||, so the point flags count only as a complete set of all
            // three.
            if (DAT.A.TextEditMode == 1 ||
                frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
            {
                GravurBogenMAXez_Berechnen();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void GravurBogenMAXez_Berechnen()
        {
            // Builds a new KOSYTEXT from the dialog fields and stores it in slot 0. An empty text
            // box leaves slot 0 and the preview untouched.
            string tstr = String.Empty;
            string rstr = String.Empty;
            int i;
            KOSYTEXT gravText;
            gravText = new KOSYTEXT();
            StringUtils myStrUtls = new StringUtils();
            var addSpacing = 0.0;
            var scaleTextHeight = 0.0;

            if (rtbMaxEz.TextLength > 0)
            {
                tstr = rtbMaxEz.Text;
                rstr = tstr;

                if (rstr.Length > 0)
                {
                    // The spacing is read with StringToInt32, like the other numeric fields below.
                    gravText.HSpacing = (short)myStrUtls.StringToInt32(txtLaufweite.Text);
                    // Every counter field is parsed with StringToInt32, so slot 0 always carries
                    // the full counter state, even when the sequence is off.
                    gravText.Text = rstr;
                    gravText.FontNo = (short)cmbSchriftart.SelectedIndex;
                    // With FontUnit 0 the size is entered in points and converted to millimetres
                    // (×25.4/72). For example, 12 pt gives 4.2333 mm. Any other unit is taken as
                    // millimetres directly.
                    if (DAT.A.FontUnit == 0)//p.e. inch,mm
                        gravText.FontHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text) * 25.4 / 72.0;
                    else
                        gravText.FontHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text);
                    // The slant is converted from degrees to radians. For example, 30 gives
                    // 0.5236. LoadGravurtextBogenMaxEz reverses this conversion.
                    gravText.FontAngle = myStrUtls.StringToDouble(txtTextneigung.Text) * Math.PI / 180;
                    gravText.FontName = cmbSchriftart.Text;
                    // GravurtextMitZaehler records whether the text contains a counter
                    // placeholder, independently of the "Aktiv" checkbox.
                    gravText.GravurtextMitZaehler = OPGL_Draw.CheckNumInGravur(gravText.Text);
                    gravText.Startzahl = myStrUtls.StringToInt32(tbxStartzahl.Text);
                    gravText.Schrittweite = myStrUtls.StringToInt32(tbxSchrittweite.Text);
                    gravText.Zaehlerstand = myStrUtls.StringToInt32(tbxZaehlerstand.Text);
                    gravText.LetztGraviert = myStrUtls.StringToInt32(tbxLetztGraviert.Text);
                    gravText.Folgezahl = myStrUtls.StringToInt32(tbxFolgezahl.Text);
                    gravText.LetzteNumSim = myStrUtls.StringToInt32(tbxLetzteNumSim.Text);
                    gravText.FolgeNumSim = myStrUtls.StringToInt32(tbxFolgeNumSim.Text);
                    // "Ersatz" mode means the special number in Sonderzahl is engraved instead of
                    // continuing the sequence.
                    gravText.Sondergravur = rbtnErsatz.Checked;
                    gravText.Sonderzahl = myStrUtls.StringToInt32(tbxtSonderzahl.Text);
                    gravText.ZahlenfolgeAktiv = cbxZahlenfolgeAktiv.Checked;

                    // HACK -- auf 2 Stellen runden, Zahlenkonvertierungsproblem
                    var tmp = Convert.ToInt32(gravText.FontHeight * 100);
                    // Scales the rounded height by the font's baseline in hundredths, then by its
                    // height in hundredths. For example, 4.2333 → 423 → 4.23. With BaseLine 100
                    // and OldFontHeight 150, addSpacing is 4.23 and TextHeight is 1.5 × 4.23 =
                    // 6.345.
                    var tmpDouble = (tmp / 100.0);
                    addSpacing = tmpDouble / ((double)FontHandling.OldFont[gravText.FontNo].BaseLine / 100);
                    scaleTextHeight = (double)FontHandling.OldFontHeight(gravText.FontNo);
                    gravText.TextHeight = (scaleTextHeight / 100) * addSpacing;

                    // Horizontal bits: left 0, right 1, centered 2, matching the decode in
                    // LoadGravurtextBogenMaxEz.
                    if (tosbtnLinksbuendig.Checked)
                        gravText.TextAlign = 0;
                    else
                    {
                        if (tosbtnRechtsbuendig.Checked)
                            gravText.TextAlign = 1;
                        else
                        {
                            if (tosbtnZentrieren.Checked)
                                gravText.TextAlign = 2;
                        }
                    }
                    // Vertical choice as 0 top, 1 bottom, 2 center, shifted into bits 2–3 by
                    // multiplying by 4. For example, centered becomes 8 and bottom becomes 4.
                    i = 0;
                    if (tosbtnVertZentrieren.Checked)
                        i = 2;
                    else
                    {
                        if (tosbtnFussbuendig.Checked)
                            i = 1;

                    }
                    i *= 4;
                    gravText.TextAlign = (short)(gravText.TextAlign | i);
                    // Clockwise wins if both direction buttons are checked, and the other button
                    // is cleared. Counterclockwise sets bit 0x10 and TextDirection true.
                    if (tosbtnUhrzeigen.Checked)
                    {
                        tosbtnGegenuhrzeigen.Checked = false;
                        gravText.TextDirection = false;
                    }
                    else
                    {
                        if (tosbtnGegenuhrzeigen.Checked)
                        {
                            tosbtnUhrzeigen.Checked = false;
                            gravText.TextAlign = (short)(gravText.TextAlign | (0x10));
                            gravText.TextDirection = true;
                        }
                    }
                    // Slot 0 is written before the point check below, so the stored text is
                    // current even when the user is told that points are missing.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText = gravText;

                    // For a new text (TextEditMode 0), all three arc points must be set. Otherwise
                    // message WH232 is shown, focus moves to P1 and no redraw happens.
                    if (DAT.A.TextEditMode == 0)
                    {
                        if (frmMaster.CADValTemp.P1Ready == false || frmMaster.CADValTemp.P2Ready == false || frmMaster.CADValTemp.MReady == false)
                        {
                            MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH232"));
                            txtPosition1.Focus();
                            return;
                        }
                    }
                }

                // The redraw is skipped when no font is selected (SelectedIndex −1).
                if (gravText.FontNo >= 0)
                    myMaster.OpenGLPanel.Refresh();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DAT.A.TextEditMode == 1 ||
                frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
            {
                GravurBogenMAXez_Berechnen();
            }
        }

		/// <summary>
		/// 
		/// </summary>
        private void txtPosition1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits like leaving the field. Pressing Return and then tabbing away commits
            // twice. The ready flags keep the second commit from adding another construction
            // point.
            KeyboardUtils.IgnoriereAusserZahl(e, true);

            if (e.KeyCode == Keys.Return)
            {
                Position1_Enter();
            }
        }

		/// <summary>
		/// 
		/// </summary>
		private void txtPosition1_Leave(object sender, EventArgs e)
		{
			Position1_Enter();
		}

		/// <summary>
		/// 
		/// </summary>
		private void Position1_Enter()
		{
			// Parses P1 as "x,y". The placeholder "X,Y" and an empty field are ignored, and a
			// single value without a comma returns without any change or redraw.
			var StrUtls = new StringUtils();

			if(txtPosition1.Text != "X,Y" && txtPosition1.Text != "")
			{
				var s = StrUtls.SplitString(txtPosition1.Text, new[] { ',' });
				if(s.Length == 1)
				{
					return;
				}
                if (s.Length > 1)
                {
                    // The field shows coordinates relative to ZeichBezugX/Y, so the reference
                    // offset is added before storing. For example, input "10,5" with reference
                    // (100,50) stores (110,55).
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X = StrUtls.StringToDouble(s[0]) + frmMaster.ZeichBezugX;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y = StrUtls.StringToDouble(s[1]) + frmMaster.ZeichBezugY;

                    // Bei der Eingabe wird die Eingabereihenfolge bei der Konstruktion beachtet und im TempTektor gespeichert
                    if (!frmMaster.CADValTemp.P1Ready)
                    {
                        // The first P1 entry sets P1Ready and appends the point to the master's
                        // construction-point list. Later edits of P1 only move the point and do
                        // not append again.
                        frmMaster.CADValTemp.P1Ready = true;
                        frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt;
                        frmMaster.TempKonstruktionsPunkteNr++;
                    }
                }

                // When a drawing part is loaded for editing, the arc is passed through
                // TrigonometrieGeometrie.BogenAusP1MittelpunktP2. The returned center and end
                // point are shown relative to the reference, and slot 0 is saved.
                if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = TrigonometrieGeometrie.BogenAusP1MittelpunktP2(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
					txtMittelpunkt.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + ","
                    + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);
					txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + ","
                    + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);

					myMaster.CADObjektSave(0);
				}
				else
				{
                    // For a new arc, the other fields are refreshed and slot 0 is saved only once
                    // P2 and M have also been entered. Until then only the point and its ready
                    // flag change.
                    if (frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
                    {
                        // Mittelpunkt wird in Masterseite angezeigt
                        txtMittelpunkt.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + ","
                        + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);

                        // Endpunkt des Bogens wird in Masterseite angezeigt
                        txtPosition2.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + ","
                        + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);

                        myMaster.CADObjektSave(0);
                    }
				}
				// Redraw after any parsed entry, so the preview follows partial input too.
				myMaster.OpenGLPanel.Refresh();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void txtPosition2_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, true);

			if (e.KeyCode == Keys.Return)
			{
				Position2_Enter();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void txtPosition2_Leave(object sender, System.EventArgs e)
		{
			Position2_Enter();
		}

		/// <summary>
		/// 
		/// </summary>
		private void Position2_Enter()
		{
			// Same flow as Position1_Enter, but for the end point P2. It sets P2Ready on first
			// entry and refreshes the P1 and M fields.
			var StrUtls = new StringUtils();

			if(txtPosition2.Text != "X,Y" && txtPosition2.Text != "")
			{
				var s = StrUtls.SplitString(txtPosition2.Text, new[] { ',' });
				if(s.Length == 1)
				{
					return;
				}
                if (s.Length > 1)
                {
                    // Relative input plus the ZeichBezugX/Y offset gives the absolute end point.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X = StrUtls.StringToDouble(s[0]) + frmMaster.ZeichBezugX;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y = StrUtls.StringToDouble(s[1]) + frmMaster.ZeichBezugY;

                    // Bei der Eingabe wird die Eingabereihenfolge bei der Konstruktion beachtet und im TempTektor gespeichert
                    if (!frmMaster.CADValTemp.P2Ready)
                    {
                        frmMaster.CADValTemp.P2Ready = true;
                        frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt;
                        frmMaster.TempKonstruktionsPunkteNr++;
                    }
                }

                // Edit mode recomputes the arc and shows the returned start point and center.
                if(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = TrigonometrieGeometrie.BogenAusP1MittelpunktP2(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
					txtMittelpunkt.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + ","
                    + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);
					txtPosition1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + ","
                    + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);
					
                    myMaster.CADObjektSave(0);
				}
				else
				{
                    // A new arc needs P1 and M before the other fields are rewritten and slot 0 is
                    // saved.
                    if (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.MReady)
                    {
                        // Mittelpunkt wird in Masterseite angezeigt
                        txtMittelpunkt.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + ","
                        + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);

                        // Startpunkt des Bogens wird in Masterseite angezeigt
                        txtPosition1.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + ","
                        + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);

                        myMaster.CADObjektSave(0);
                    }
				}
				myMaster.OpenGLPanel.Refresh();
			}

		}


		/// <summary>
		/// 
		/// </summary>
		private void txtMittelpunkt_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, true);

            if (e.KeyCode == Keys.Return)
            {
                Mittelpunkt_Enter();
            }
		}

		/// <summary>
		/// 
		/// </summary>
		private void txtMittelpunkt_Leave(object sender, System.EventArgs e)
		{
			Mittelpunkt_Enter();
		}

		/// <summary>
		/// 
		/// </summary>
		private void Mittelpunkt_Enter()
		{
			// Same flow as the point handlers, but for the center M. It sets MReady on first entry
			// and refreshes P1 and P2.
			var StrUtls = new StringUtils();

			if(txtMittelpunkt.Text != "X,Y" && txtMittelpunkt.Text != "")
			{
				var s = StrUtls.SplitString(txtMittelpunkt.Text, new[] { ',' });
				if(s.Length == 1)
				{
					return;
				}
                if (s.Length > 1)
                {
                    // The center is stored in absolute coordinates: the relative input plus the
                    // reference offset.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X = StrUtls.StringToDouble(s[0]) + frmMaster.ZeichBezugX;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y = StrUtls.StringToDouble(s[1]) + frmMaster.ZeichBezugY;

                    // Bei der Eingabe wird die Eingabereihenfolge bei der Konstruktion beachtet und im TempTektor gespeichert
                    if (!frmMaster.CADValTemp.MReady)
                    {
                        frmMaster.CADValTemp.MReady = true;
                        frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M;
                        frmMaster.TempKonstruktionsPunkteNr++;
                    }
                }

                // Edit mode recomputes the arc from the new center, so P1 and P2 can change and
                // both are written back to their fields.
                if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = TrigonometrieGeometrie.BogenAusP1MittelpunktP2(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
                    // Like the other fields, the start point is shown relative to ZeichBezugX/Y.
                    txtPosition1.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + ","
                    + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);
					txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + ","
                    + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);

					myMaster.CADObjektSave(0);
				}
				else
				{
                    // A new arc needs P1 and P2 before the fields are rewritten and slot 0 is
                    // saved.
                    if (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready)
                    {
                        // Startpunkt des Bogens wird in Masterseite angezeigt
                        txtPosition1.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + ","
                        + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);

                        // Endpunkt des Bogens wird in Masterseite angezeigt
                        txtPosition2.Text= String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + ","
                        + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);

                        myMaster.CADObjektSave(0);
                    }
				}
				myMaster.OpenGLPanel.Refresh();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void txtLaufweite_Leave(object sender, System.EventArgs e)
		{
		    // Spacing and slant are applied only when the shared gate holds. Otherwise the typed
		    // value waits until it is read by a later recalculation.
		    if (DAT.A.TextEditMode == 1 ||
                frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
            {
                GravurBogenMAXez_Berechnen();
            }
        }
		/// <summary>
		/// 
		/// </summary>
		private void txtTextneigung_Leave(object sender, System.EventArgs e)
		{
		    if (DAT.A.TextEditMode == 1 ||
                frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
            {
                GravurBogenMAXez_Berechnen();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void txtLaufweite_KeyDown(object sender, KeyEventArgs e)
		{
			// Return reuses the Leave handler, so typing and leaving commit the same way.
			KeyboardUtils.IgnoriereAusserZahl(e, false);

			if (e.KeyCode == Keys.Return)
			{
				txtLaufweite_Leave(sender,e);
			}
		}
		/// <summary>
		/// 
		/// </summary>
		private void txtTextneigung_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardUtils.IgnoriereAusserZahl(e, false);

			if (e.KeyCode == Keys.Return)
			{
				txtTextneigung_Leave(sender,e);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void SetzeTexte()
		{
			// Texts come from Sprache_nccad. Some keys are numeric and some are "WH" strings.
			lblLaufweite.Text = Sprache_nccad.TexteNccad.GetText(8579);
			lblTextneigung.Text = Sprache_nccad.TexteNccad.GetText(8581);
			lblUnit.Text = Sprache_nccad.TexteNccad.GetText(1244);
			gbxEinstellungen.Text = Sprache_nccad.TexteNccad.GetText("WH163");
			gbxText.Text = Sprache_nccad.TexteNccad.GetText("WH207");
			tosbtnAusschneiden.ToolTipText = Sprache_nccad.TexteNccad.GetText(3497);
			tosbtnKopieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3498);
			tosbtnEinfuegen.ToolTipText = Sprache_nccad.TexteNccad.GetText(3499);
			tosbtnRueckgaengig .ToolTipText  = Sprache_nccad.TexteNccad.GetText(3500);
			tosbtnLoeschen.ToolTipText  = Sprache_nccad.TexteNccad.GetText(3501);
			tosbtnLinksbuendig.ToolTipText  = Sprache_nccad.TexteNccad.GetText(3504);
			tosbtnZentrieren.ToolTipText  = Sprache_nccad.TexteNccad.GetText(3505);
			tosbtnRechtsbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3506);
			tosbtnKopfbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3507);
			tosbtnVertZentrieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3508);
			tosbtnFussbuendig.ToolTipText  = Sprache_nccad.TexteNccad.GetText(3509);

		}

		/// <summary>
		/// The toolbar buttons react on MouseDown. Each one clears its group, checks itself and
		/// refreshes the preview only when there is text.
		/// </summary>
		private void tosbtnLinksbuendig_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();
			tosbtnLinksbuendig.Checked = true;
			// Mirrors the chosen alignment in the text box so the editor shows what will be
			// engraved.
			rtbMaxEz.SelectionAlignment = HorizontalAlignment.Left;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnZentrieren_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();
			tosbtnZentrieren.Checked = true;
			rtbMaxEz.SelectionAlignment = HorizontalAlignment.Center;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnRechtsbuendig_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();
			tosbtnRechtsbuendig.Checked = true;
			rtbMaxEz.SelectionAlignment = HorizontalAlignment.Right;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		/// <summary>
		/// The vertical buttons change only the toolbar state. Their effect reaches the text
		/// through the TextAlign bits built in GravurBogenMAXez_Berechnen.
		/// </summary>
		private void tosbtnKopfbuendig_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatVertZuruecksetzen();
			tosbtnKopfbuendig.Checked = true;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnVertZentrieren_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatVertZuruecksetzen();
			tosbtnVertZentrieren.Checked = true;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnFussbuendig_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatVertZuruecksetzen();
			tosbtnFussbuendig.Checked = true;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		/// <summary>
		/// The direction buttons work the same way: exclusive group, stored as bit 0x10 and
		/// TextDirection.
		/// </summary>
		private void tosbtnUhrzeigen_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatRichtungZuruecksetzen();
			tosbtnUhrzeigen.Checked = true;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnGegenuhrzeigen_MouseDown(object sender, MouseEventArgs e)
		{
			TextFormatRichtungZuruecksetzen();
			tosbtnGegenuhrzeigen.Checked = true;
			if(rtbMaxEz.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void comboBox2_Leave(object sender, EventArgs e)
		{
			double textHeight = 0;
			textHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text);
		}

		/// <summary>
		/// After mouse and key input, the edit buttons are updated to match the current selection.
		/// </summary>
		private void rtbMaxEz_MouseUp(object sender, MouseEventArgs e)
		{
			TosbtnEnabled();
		}

		private void TosbtnEnabled()
		{
			// Cut and delete need a selected range.
			if(rtbMaxEz.SelectionLength > 0)
			{
				tosbtnAusschneiden.Enabled = true;
				tosbtnKopieren.Enabled = true;
				tosbtnLoeschen.Enabled = true;
			}
			else
			{
				tosbtnAusschneiden.Enabled = false;
				tosbtnKopieren.Enabled = true;
				tosbtnLoeschen.Enabled = false;
			}
		}

		private void rtbMaxEz_KeyUp(object sender, KeyEventArgs e)
		{
			TosbtnEnabled();
		}

		private void tosbtnAusschneiden_MouseDown(object sender, MouseEventArgs e)
		{
			// These operations go through the RichTextBox and the system clipboard. A change to
			// the text raises TextChanged, which can refresh the preview.
			rtbMaxEz.Cut();
		}

		private void tosbtnKopieren_MouseDown(object sender, MouseEventArgs e)
		{
			rtbMaxEz.Copy();
		}

		private void tosbtnEinfuegen_MouseDown(object sender, MouseEventArgs e)
		{
			rtbMaxEz.Paste();
		}

		private void tosbtnRueckgaengig_MouseDown(object sender, MouseEventArgs e)
		{

			rtbMaxEz.Undo();
		}

		private void tosbtnLoeschen_MouseDown(object sender, MouseEventArgs e)
		{
            // Delete removes only the selection and returns focus to the text box so typing can
            // continue.
            if (rtbMaxEz.SelectionLength > 0)
            {
                rtbMaxEz.SelectedText = "";
                rtbMaxEz.Focus();
            }

		}

		private void frmGravurtextBogenMaxEz_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled, so the form instance stays alive. The master's
			// CADCAMAbbrechen(true) handles aborting the current operation instead.
			e.Cancel = true;
			myMaster.CADCAMAbbrechen(true);
		}

		protected override void OnHelpButtonClicked(CancelEventArgs e)
		{
			// Cancelling suppresses the default help-cursor mode and opens the
			// "DialogfeldZeichnen.html" topic from the help path.
			e.Cancel = true; 
			MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "DialogfeldZeichnen.html");
		}

        private void rtbMaxEz_TextChanged(object sender, EventArgs e)
        {
            // Unlike the combo handlers, this gate does not include TextEditMode 1. While a new
            // arc is incomplete, typing updates nothing until all three points exist.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
            {
                AnsichtAktualisieren();   
            }
        }

        /// <summary>
		/// 
		/// </summary>
		private void AnsichtAktualisieren()
		{
			// Rebuilds slot 0 first, then saves it through the master and redraws. The save
			// happens only with a selected font and a loaded part or a complete point set.
			GravurBogenMAXez_Berechnen();

			if(cmbSchriftart.SelectedIndex >= 0)
            {
                if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                    frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
                    myMaster.CADObjektSave(0);
                myMaster.OpenGLPanel.Refresh();
            }

		}

		private void frmGravurtextBogenMaxEz_Activated(object sender, EventArgs e)
		{
			// On activation the undo button is enabled when text is selected; otherwise cut, copy
			// and delete are disabled.
			if(rtbMaxEz.SelectionLength > 0)
				tosbtnRueckgaengig.Enabled = true;
			else
			{
				tosbtnAusschneiden.Enabled = false;
				tosbtnKopieren.Enabled = false;
				tosbtnLoeschen.Enabled = false;
			}
		}

		private void cbxZahlenfolgeAktiv_MouseLeave(object sender, EventArgs e)
		{
            // Leaving the checkbox with the mouse pushes its state into the preview, because
            // CheckedChanged itself does not recalculate.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
                frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
            {
                if (rtbMaxEz.Text.Length > 0) AnsichtAktualisieren();
            }
        }

        private void cbxZahlenfolgeAktiv_CheckedChanged(object sender, EventArgs e)
		{
			// Showing the project boxes grows the form by gbxProjekt.Height, and hiding them
			// shrinks it by the same amount. The pair must stay balanced or the form height
			// drifts.
			if(cbxZahlenfolgeAktiv.Checked)
			{
				gbxProjekt.Visible = true;
				gbxFortfuehren.Visible = true;
				IncreaseFormHigh(gbxProjekt.Height);
				if (DAT.A.TextEditMode == 1) cbxProjektEditieren.Enabled = true;
			}
			else
			{
				gbxProjekt.Visible = false;
				gbxFortfuehren.Visible = false;
				// Turning the sequence off also unchecks and disables "Editieren", so the project
				// fields cannot stay unlocked.
				cbxProjektEditieren.Checked = false;
				cbxProjektEditieren.Enabled=false;
				DecreaseFormHigh(gbxProjekt.Height);
			}
		}

		private void tbxStartzahl_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				SetzeControl_Startzahl();
		}

		private void tbxStartzahl_Leave(object sender, System.EventArgs e)
		{
			SetzeControl_Startzahl();
		}

		private void SetzeControl_Startzahl()
		{
			// Outside edit mode, or when the counter is below the new start, the counter is reset
			// to start minus step so the next number equals the start. For example, start 100 and
			// step 5 give counter 95 and next number 100. In edit mode a counter at or above the
			// start is kept.
			if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();

            // The last engraved value and the hidden simulation fields mirror the counter. The
            // next number and its simulation field are the counter plus the step.
            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			// Committing locks the field again. It is reopened only through
			// ProjektEditierbar(true).
			tbxStartzahl.BackColor = Color.LightGray;
			tbxStartzahl.ReadOnly = true;
			tbxStartzahl.Enabled = false;
			AnsichtAktualisieren();
		}

		private void tbxSchrittweite_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				SetzeControl_Schrittweite();
		}

		private void tbxSchrittweite_Leave(object sender, System.EventArgs e)
		{
			SetzeControl_Schrittweite();
		}

		private void SetzeControl_Schrittweite()
		{
            // Same counter rule as SetzeControl_Startzahl, applied after the step changes. For
            // example, start 10 and step 2 give counter 8 and next number 10.
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			
			tbxLetztGraviert.Text = tbxLetzteNumSim.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
            tbxFolgezahl.Text= tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			tbxSchrittweite.ReadOnly = true;
			tbxSchrittweite.Enabled = false;
			tbxSchrittweite.BackColor = Color.LightGray;
			AnsichtAktualisieren();
		}

		private void Sonderzahl_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				SetzeControl_Sonderzahl();
			}
		}

		private void tbxSonderzahl_Leave(object sender, System.EventArgs e)
		{
			SetzeControl_Sonderzahl();
		}

		private void SetzeControl_Sonderzahl()
		{
            // A special number is accepted only when a part is loaded or P1 is set. Otherwise the
            // same missing-points message as in GravurBogenMAXez_Berechnen is shown, and the field
            // stays editable.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready)
            {
                tbxtSonderzahl.BackColor = Color.LightGray;
                AnsichtAktualisieren();
            }
			else
			{
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH232"));
			}
		}

		private void rbtnFortfuehren_CheckedChanged(object sender, EventArgs e)
		{
			// Choosing continue locks the special-number field but leaves it visible.
			// rbtnErsatz_CheckedChanged is what hides it.
			if(rbtnFortfuehren.Checked)
			{
				rbtnErsatz.Checked=false;
				tbxtSonderzahl.ReadOnly = true;
				tbxtSonderzahl.Enabled = false;
				tbxtSonderzahl.BackColor = Color.LightGray;
			}
		}

		private void cbxProjektEditieren_CheckedChanged(object sender, EventArgs e)
		{
			// Start and step become editable only while the sequence is active, "Editieren" is
			// checked and continue mode is selected.
			if (cbxZahlenfolgeAktiv.Checked && cbxProjektEditieren.Checked && !rbtnErsatz.Checked)
				ProjektEditierbar(true);
			else
				ProjektEditierbar(false);
		}

		private void ProjektEditierbar(bool enabled)
		{
			if(enabled)
			{
				// The counter itself is never editable. It is always derived from start and step
				// by the SetzeControl methods.
				rbtnErsatz.Checked = false;
				tbxStartzahl.ReadOnly = false;
				tbxStartzahl.Enabled = true;
				tbxSchrittweite.ReadOnly = false;
				tbxSchrittweite.Enabled = true;
				tbxZaehlerstand.ReadOnly = true;
				tbxZaehlerstand.Enabled = false;
				tbxSchrittweite.BackColor = tbxStartzahl.BackColor = Color.FromArgb(255, 255, 128);
				tbxZaehlerstand.BackColor = Color.LightGray;
			}
			else
			{
				tbxZaehlerstand.ReadOnly = tbxSchrittweite.ReadOnly = tbxStartzahl.ReadOnly = true;
				tbxZaehlerstand.Enabled = tbxSchrittweite.Enabled = tbxStartzahl.Enabled = false;
				tbxZaehlerstand.BackColor = tbxSchrittweite.BackColor = tbxStartzahl.BackColor = Color.LightGray;
			}
		}

		private void rbtnErsatz_CheckedChanged(object sender, EventArgs e)
		{
            // The condition reads as "a part is loaded, or P1 is set and the text contains a
            // counter", because && binds tighter than ||. Otherwise the radio button changes
            // without showing or hiding the special-number box.
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready && TextMitZaehler(rtbMaxEz.Text))
			{
				if(rbtnErsatz.Checked)
				{
					rbtnFortfuehren.Checked=false;
					tbxtSonderzahl.Visible = true;
					tbxtSonderzahl.ReadOnly = false;
					tbxtSonderzahl.Enabled = true;
					// Each switch into or out of "Ersatz" resets the special number to 0, so an
					// earlier value is not carried over.
					tbxtSonderzahl.Text = "0";
					tbxtSonderzahl.BackColor=Color.FromArgb(255, 255, 128);
					tbxtSonderzahl.Focus();
				}
				else
				{
					tbxtSonderzahl.Text = "0";
					tbxtSonderzahl.Visible = false;
				}
			}
		}

		private static bool TextMitZaehler(string Gravtext)
		{
			bool p=false;

			// The text counts as having a counter when OPGL_Draw.CheckNumInGravur reports a
			// placeholder. The same test is used when loading a marked text.
			p = OPGL_Draw.CheckNumInGravur(Gravtext) ;

			return p;
		}

        private void IncreaseFormHigh(int amount)
        {
            // Relative change only. Callers must pair increases and decreases with the same
            // amount.
            Height += amount;
        }

        private void DecreaseFormHigh(int amount)
        {
            Height -= amount;
        }

        public void TextFormatZuruecksetzen()
        {
            // Public reset to the loader's defaults: left-aligned, top-aligned, clockwise. It
            // changes only the buttons; slot 0 and the preview are untouched until the next
            // recalculation.
            TextFormatHorizZuruecksetzen();
            tosbtnLinksbuendig.Checked = true;

            TextFormatVertZuruecksetzen();
            tosbtnKopfbuendig.Checked = true;

            TextFormatRichtungZuruecksetzen();
            tosbtnUhrzeigen.Checked = true;
        }

    }
}
