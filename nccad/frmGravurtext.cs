/*
 * Dialog for entering or editing an engraving text: a rich-text box plus toolbar buttons for font,
 * style and alignment, and fields for an optional counter (start, step, current value). On load,
 * LoadGravurtext fills the controls either from the marked drawing object (edit mode) or with
 * defaults for a new text. Gravur_Berechnen later writes the edited RTF, alignment and counter
 * values back into slot 0 of the current file's CAD data and refreshes the master's OpenGL view.
 * Both methods share that slot 0 entry and the DAT.A globals (FileNr, TextEditMode,
 * Marked_Objects).
 */
namespace nccad
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;
	using CM_M;
	using KOSY_UTILS;
	using Sprache_nccad;
	using STRUDAT;

	public partial class frmGravurtext : Form
    {
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Parses the counter text boxes into integers in LoadGravurtext and Gravur_Berechnen.
		/// </summary>
		private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();

		/// <summary>
		/// Keeps the owning master form so Gravur_Berechnen can refresh its OpenGL panel.
		/// </summary>
		public frmGravurtext(frmMaster meinMaster)
		{
			this.myMaster = meinMaster;
            this.InitializeComponent();
		}
		/// <summary>
		/// Sets the counter controls to a locked, inactive start state and then loads the text, so
		/// LoadGravurtext's settings win over these defaults.
		/// </summary>
		private void frmGravurtext_Load(object sender, EventArgs e)
		{
			this.rbtnFortfuehren.Checked = true;
			this.rbtnErsatz.Checked = false;
			this.cbxZahlenfolgeAktiv.Checked = false;
			this.cbxProjektEditieren.Checked = false;
			this.cbxProjektEditieren.Enabled = false;
			this.tbxZaehlerstand.ReadOnly = true;
			this.tbxZaehlerstand.Enabled = false;
			this.tbxZaehlerstand.BackColor = Color.LightGray;
			this.tbxFolgezahl.ReadOnly = true;
			this.tbxFolgezahl.Enabled = false;
			this.tbxtSonderzahl.Visible = false;
			this.LoadGravurtext();
			
			// Shrinks the form by the height of the group box that is not used: the project box
			// when counters are enabled by the flag, otherwise the counter box, which is also
			// disabled.
			if (DAT.A.DevFlagGravurtextMitZahlenfolge)
				this.DecreaseFormHigh(this.gbxProjekt.Height);
			else
			{
				this.DecreaseFormHigh(this.gbxZaehler.Height);
				this.gbxZaehler.Enabled = false;
			}

			// Re-parents the reference-point radio buttons onto the help picture so they draw over
			// it; their coordinates become relative to the picture, hence the Left/Top offsets are
			// subtracted below.
			this.rbtnBezugspunkt1.Parent = this.picHilfe;
			this.rbtnBezugspunkt2.Parent = this.picHilfe;
			this.rbtnBezugspunkt3.Parent = this.picHilfe;
			this.rbtnBezugspunkt4.Parent = this.picHilfe;
			this.rbtnBezugspunkt5.Parent = this.picHilfe;
			this.rbtnBezugspunkt1.Left -= this.picHilfe.Left;
			this.rbtnBezugspunkt2.Left -= this.picHilfe.Left;
			this.rbtnBezugspunkt3.Left -= this.picHilfe.Left;
			this.rbtnBezugspunkt4.Left -= this.picHilfe.Left;
			this.rbtnBezugspunkt5.Left -= this.picHilfe.Left;
			this.rbtnBezugspunkt1.Top -= this.picHilfe.Top;
			this.rbtnBezugspunkt2.Top -= this.picHilfe.Top;
			this.rbtnBezugspunkt3.Top -= this.picHilfe.Top;
			this.rbtnBezugspunkt4.Top -= this.picHilfe.Top;
			this.rbtnBezugspunkt5.Top -= this.picHilfe.Top;
			this.txtPosition1.Focus();
		}
		/// <summary>
		/// Resets every toolbar toggle first, so only the alignment read from the text or object
		/// ends up checked.
		/// </summary>
		public void LoadGravurtext()
		{
			this.TextFormatVertZuruecksetzen();
			this.TextFormatHorizZuruecksetzen();
			this.tosbtnKopfbuendig.Checked = true;
			this.cbxZahlenfolgeAktiv.Checked = false;
			this.cbxProjektEditieren.Checked = false;
			this.rbtnFortfuehren.Checked = true;
			this.rbtnErsatz.Checked = false;
			// Edit mode: the first marked object is copied into slot 0, which acts as the working
			// entry that Gravur_Berechnen reads and overwrites.
			if (DAT.A.TextEditMode == 1)
			{
				DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
				this.rtbTTFont.Rtf = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
				// The stored angle is in radians and shown in degrees, e.g. PI/2 gives "90.000".
				this.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180.0 / Math.PI);
				// Limits the editor's line width to the pixel equivalent of the rectangle length,
				// so wrapping matches the engraving area.
				this.rtbTTFont.RightMargin = (int) KOSY_UTILS.FontHandling.RtfMilliMeterToPixelReal(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Laenge, this.rtbTTFont);
				this.tbxStartzahl.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Startzahl.ToString());
				this.tbxSchrittweite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite.ToString());
				this.tbxZaehlerstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand.ToString());
				this.tbxLetztGraviert.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand.ToString());
				// The next number shown is counter plus step, e.g. counter 4 and step 2 give 6.
				this.tbxFolgezahl.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite).ToString());
				this.tbxLetzteNumSim.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand.ToString());
				this.tbxFolgeNumSim.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite).ToString());
				// The sequence box is ticked only if the stored flag is set and the text actually
				// contains a number placeholder.
				if (CM_M.CAM.CheckNumInGravur(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text) && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.ZahlenfolgeAktiv)
					this.cbxZahlenfolgeAktiv.Checked = true;
				else
					this.cbxZahlenfolgeAktiv.Checked = false;
				if (this.cbxZahlenfolgeAktiv.Checked)
				{
					this.gbxProjekt.Visible = true;
					this.gbxFortfuehren.Visible = true;
				}
				else
				{
					this.gbxProjekt.Visible = false;
					this.gbxFortfuehren.Visible = false;
				}
				// Hides the counter while it still equals start minus step, meaning nothing has
				// been engraved yet; with start 0 and step 1 a counter of -1 stays hidden,
				// matching the new-text defaults below.
				if (myStrUtls.StringToInt32(this.tbxZaehlerstand.Text) == myStrUtls.StringToInt32(this.tbxStartzahl.Text) - myStrUtls.StringToInt32(this.tbxSchrittweite.Text))
					this.tbxZaehlerstand.Visible = false;
				else
					this.tbxZaehlerstand.Visible = true;
				this.rtbTTFont.Focus();
				try
				{
					// SelectionFont is null when the selection spans several fonts, so the toolbar
					// state is then left unchanged.
					if (this.rtbTTFont.SelectionFont != null)
					{
						if (this.rtbTTFont.SelectionLength == 0)
						{
							// Styles are compared for exact equality, so a style with further
							// flags such as Underline falls through to the last branch and clears
							// both buttons.
							if (this.rtbTTFont.SelectionFont.Style == FontStyle.Bold)
							{
								this.tosbtnFett.Checked = true;
								this.tosbtnKursiv.Checked = false;
							}
							else if (this.rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
							{
								this.tosbtnFett.Checked = true;
								this.tosbtnKursiv.Checked = true;
							}
							else if (this.rtbTTFont.SelectionFont.Style == FontStyle.Italic)
							{
								this.tosbtnKursiv.Checked = true;
								this.tosbtnFett.Checked = false;
							}
							else
							{
								this.tosbtnKursiv.Checked = false;
								this.tosbtnFett.Checked = false;
							}
							HorizontalAlignment selectionAlignment = this.rtbTTFont.SelectionAlignment;
							if (selectionAlignment == HorizontalAlignment.Left)
							{
								this.tosbtnLinksbuendig.Checked = true;
							}
							else if (selectionAlignment == HorizontalAlignment.Center)
							{
								this.tosbtnZentrieren.Checked = true;
							}
							else if (selectionAlignment == HorizontalAlignment.Right)
							{
								this.tosbtnRechtsbuendig.Checked = true;
							}
							this.lblFont.Text = this.rtbTTFont.SelectionFont.Name;
							this.lblSize.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", this.rtbTTFont.SelectionFont.Size);
							this.lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(this.rtbTTFont.SelectionFont.Size);
						}
						// TextAlign codes: 0 top, 2 vertically centred, 1 bottom; any other value
						// leaves the top button checked from the reset above.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign == 0)
						{
							this.TextFormatVertZuruecksetzen();
							this.tosbtnKopfbuendig.Checked = true;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign == 2)
						{
							this.TextFormatVertZuruecksetzen();
							this.tosbtnVertZentrieren.Checked = true;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign == 1)
						{
							this.TextFormatVertZuruecksetzen();
							this.tosbtnFussbuendig.Checked = true;
						}
					}
					this.gbxFortfuehren.Enabled = true;
					this.cbxProjektEditieren.Enabled = true;
					this.ProjektEditierbar(false);
				}
				catch
				{
				}
			}
			else
			{
				// New text: only the toolbar reflects the editor's current font; the counter
				// fields get fixed defaults.
				this.rtbTTFont.Focus();
				try
				{
					if (this.rtbTTFont.SelectionFont != null)
					{
						if (this.rtbTTFont.SelectionFont.Style == FontStyle.Bold)
						{
							this.tosbtnFett.Checked = true;
							this.tosbtnKursiv.Checked = false;
						}
						else if (this.rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
						{
							this.tosbtnFett.Checked = true;
							this.tosbtnKursiv.Checked = true;
						}
						else if (this.rtbTTFont.SelectionFont.Style == FontStyle.Italic)
						{
							this.tosbtnKursiv.Checked = true;
							this.tosbtnFett.Checked = false;
						}
						else
						{
							this.tosbtnKursiv.Checked = false;
							this.tosbtnFett.Checked = false;
						}
						HorizontalAlignment selectionAlignment = this.rtbTTFont.SelectionAlignment;
						if (selectionAlignment == HorizontalAlignment.Left)
						{
							this.tosbtnLinksbuendig.Checked = true;
						}
						else if (selectionAlignment == HorizontalAlignment.Center)
						{
							this.tosbtnZentrieren.Checked = true;
						}
						else if (selectionAlignment == HorizontalAlignment.Right)
						{
							this.tosbtnRechtsbuendig.Checked = true;
						}
						this.lblFont.Text = this.rtbTTFont.SelectionFont.Name;
						this.lblSize.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", this.rtbTTFont.SelectionFont.Size);
						this.lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(this.rtbTTFont.SelectionFont.Size);
					}
				}
				catch
				{
				}
				this.gbxProjekt.Visible = false;
				this.gbxFortfuehren.Visible = false;
				// Start 0, step 1 and counter -1 satisfy the "not yet engraved" rule used in edit
				// mode.
				this.tbxStartzahl.Text = "0";
				this.tbxSchrittweite.Text = "1";
				this.tbxZaehlerstand.Text = "-1";
				this.tbxFolgezahl.Text = "0";
				this.tbxtSonderzahl.Text = "0";
				this.tbxLetztGraviert.Text = "-1";
				this.tbxZaehlerstand.Visible = false;
				this.cbxProjektEditieren.Enabled = false;
			}
		}
		/// <summary>
		/// Seeds the font dialog with the selection's font, or none when the selection mixes fonts.
		/// ShowEffects is off, so underline, strikeout and colour can't be picked, and the chosen
		/// font is applied only to the current selection.
		/// </summary>
		private void tosbtnFont_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.rtbTTFont.SelectionFont != null)
				{
					this.fontDialog1.Font = this.rtbTTFont.SelectionFont;
				}
				else
				{
					this.fontDialog1.Font = null;
				}
				this.fontDialog1.ShowEffects = false;
				if (this.fontDialog1.ShowDialog() == DialogResult.OK)
				{
					this.rtbTTFont.SelectionFont = this.fontDialog1.Font;
					this.lblFont.Text = this.rtbTTFont.SelectionFont.Name;
					this.lblSize.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", this.rtbTTFont.SelectionFont.Size);
					this.lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(this.rtbTTFont.SelectionFont.Size);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Fills captions and tooltips with localized strings looked up by numeric or string key.
		/// </summary>
		public void SetzeTexte()
		{
			this.lblUnit.Text = TexteNccad.GetText(1244);
			this.gbxEinstellungen.Text = TexteNccad.GetText("WH163");
			this.gbxText.Text = TexteNccad.GetText("WH207");
			this.tosbtnSucheErsetzen.ToolTipText = TexteNccad.GetText(3496);
			this.tosbtnAusschneiden.ToolTipText = TexteNccad.GetText(3497);
			this.tosbtnKopieren.ToolTipText = TexteNccad.GetText(3498);
			this.tosbtnEinfuegen.ToolTipText = TexteNccad.GetText(3499);
			this.tosbtnRueckgaengig.ToolTipText = TexteNccad.GetText(3500);
			this.tosbtnLoeschen.ToolTipText = TexteNccad.GetText(3501);
			this.tosbtnFont.ToolTipText = TexteNccad.GetText(9019);
			this.tosbtnLinksbuendig.ToolTipText = TexteNccad.GetText(3504);
			this.tosbtnZentrieren.ToolTipText = TexteNccad.GetText(3505);
			this.tosbtnRechtsbuendig.ToolTipText = TexteNccad.GetText(3506);
			this.tosbtnKopfbuendig.ToolTipText = TexteNccad.GetText(3507);
			this.tosbtnVertZentrieren.ToolTipText = TexteNccad.GetText(3508);
			this.tosbtnFussbuendig.ToolTipText = TexteNccad.GetText(3509);
			this.tosbtnFett.ToolTipText = TexteNccad.GetText(3502);
			this.tosbtnKursiv.ToolTipText = TexteNccad.GetText(3503);
		}
		private void TextFormatHorizZuruecksetzen()
		{
			this.tosbtnLinksbuendig.Checked = false;
			this.tosbtnZentrieren.Checked = false;
			this.tosbtnRechtsbuendig.Checked = false;
		}
		private void TextFormatVertZuruecksetzen()
		{
			this.tosbtnKopfbuendig.Checked = false;
			this.tosbtnVertZentrieren.Checked = false;
			this.tosbtnFussbuendig.Checked = false;
		}
		/// <summary>
		/// Builds the engraving text from the dialog and stores it in slot 0. Nothing is stored
		/// when the editor is empty.
		/// </summary>
		public void Gravur_Berechnen()
		{
			STRUDAT.Strukturen.KOSYTEXT kOSYTEXT = default(STRUDAT.Strukturen.KOSYTEXT);
			STRUDAT.Strukturen.RECHTECK rechteckTemp = default(STRUDAT.Strukturen.RECHTECK);
			STRUDAT.Strukturen.PUNKT3D startPunkt = default(STRUDAT.Strukturen.PUNKT3D);
			string text = "";

			// Rectangle, angle and mirror flag come from slot 0, so in edit mode they are those of
			// the object copied there by LoadGravurtext.
			rechteckTemp = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck;
			kOSYTEXT = DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText;
			kOSYTEXT.Winkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Winkel;
			text = this.rtbTTFont.Text;
			if (text.Length > 0)
			{
				// The RTF markup, not the plain text, is stored so fonts and styles survive.
				kOSYTEXT.Text = this.rtbTTFont.Rtf;
				// Vertical alignment defaults to top (0) unless the centre (2) or bottom (1)
				// button is checked.
				kOSYTEXT.TextAlign = 0;
				if (this.tosbtnVertZentrieren.Checked)
				{
					kOSYTEXT.TextAlign = 2;
				}
				else if (this.tosbtnFussbuendig.Checked)
				{
					kOSYTEXT.TextAlign = 1;
				}
				// The text start point derives from the rectangle centre, size, angle and mirror
				// flag; the text height is then measured from the RTF at that point.
				startPunkt = CM_M.CAM.GetTextStartPunkt(rechteckTemp.Mittelpunkt, kOSYTEXT.Winkel, rechteckTemp.Laenge, rechteckTemp.Breite, (int) kOSYTEXT.MirrorFlag);
				kOSYTEXT.TextHeight = this.RtfTextHeightG(startPunkt.X, startPunkt.Y, rechteckTemp.Laenge, rechteckTemp.Breite, kOSYTEXT.Winkel, kOSYTEXT.Text, kOSYTEXT.TextAlign, kOSYTEXT.MirrorFlag);
				// Counter detection runs on the plain text converted from RTF, so formatting codes
				// are not taken for numbers.
				string klartext = CM_M.CAM.ConvertToText(kOSYTEXT.Text);
				kOSYTEXT.GravurtextMitZaehler = CM_M.CAM.CheckNumInGravur(klartext);
				// Counter fields are parsed from the text boxes, including hidden ones, so their
				// values persist even when the counter is off.
				kOSYTEXT.Startzahl = this.myStrUtls.StringToInt32(this.tbxStartzahl.Text);
				kOSYTEXT.Schrittweite = this.myStrUtls.StringToInt32(this.tbxSchrittweite.Text);
				kOSYTEXT.Zaehlerstand = this.myStrUtls.StringToInt32(this.tbxZaehlerstand.Text);
				kOSYTEXT.LetztGraviert = this.myStrUtls.StringToInt32(this.tbxLetztGraviert.Text);
				kOSYTEXT.Folgezahl = this.myStrUtls.StringToInt32(this.tbxFolgezahl.Text);
				kOSYTEXT.LetztGraviert = this.myStrUtls.StringToInt32(this.tbxLetztGraviert.Text);
				kOSYTEXT.LetzteNumSim = this.myStrUtls.StringToInt32(this.tbxLetzteNumSim.Text);
				kOSYTEXT.FolgeNumSim = this.myStrUtls.StringToInt32(this.tbxFolgeNumSim.Text);
				kOSYTEXT.Sondergravur = this.rbtnErsatz.Checked;
				kOSYTEXT.Sonderzahl = this.myStrUtls.StringToInt32(this.tbxtSonderzahl.Text);
				kOSYTEXT.ZahlenfolgeAktiv = this.cbxZahlenfolgeAktiv.Checked;
				DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText = kOSYTEXT;
				// For a new text (mode 0), both placement points must already be set; otherwise
				// the user gets a message and the position field gets focus. The data stays stored
				// in slot 0 either way.
				if (DAT.A.TextEditMode == 0 && !(frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready))
				{
					System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH232"));
					this.txtPosition1.Focus();
				}
				else
				{
					// Redraws the view so the updated text in slot 0 is shown.
					this.myMaster.OpenGLPanel.Refresh();
				}
			}
		}
		private void txtPosition1_KeyDown(object sender, KeyEventArgs e)
		{
			// Suppresses keys other than number input; Enter then applies the position as if the
			// field had lost focus.
			KeyboardUtils.IgnoriereAusserZahl(e, true);
			if (e.KeyCode == Keys.Return)
			{
				txtPosition1_Leave(sender, e);
			}
		}
	}
}
