/*
 * Drives the dialog for engraving text along an arc: the user enters start point P1, end point P2
 * and center M as "x,y" offsets from the drawing reference point, and types formatted text in a
 * single-line rich text box whose toolbar sets font, bold, italic and alignment. The point and
 * text handlers all work on slot 0 of the current file's CAD data: LoadGravurtextAmBogen fills it
 * from the marked object when TextEditMode is 1, the point handlers write the arc into it,
 * GravurtextBogen_Berechnen writes the text settings into its GravurText, and AnsichtAktualisieren
 * then has the master save slot 0 and redraw. Recomputing waits until all three points are ready,
 * tracked by the frmMaster.CADValTemp flags, or until a drawing part is loaded for editing. An
 * optional number sequence keeps start value, step, counter and a replacement number in text
 * boxes. Those boxes lock themselves after each entry, and the form grows or shrinks by the
 * project group's height as the sequence is switched on or off.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace nccad
{
	public partial class frmGravurtextBogen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Keeps the owning master form, whose OpenGL panel, CADObjektSave and CADCAMAbbrechen the
		/// handlers below call to redraw, store slot 0 and leave the mode.
		/// </summary>
		public frmGravurtextBogen(frmMaster meinMaster)
		{
			myMaster = meinMaster;
			InitializeComponent();
		}

		//Variablen
		private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();

		/// <summary>
		/// Owning main window, set only by the constructor.
		/// </summary>
		private frmMaster myMaster;

		/// <summary>
		/// Initialisierung des Dielogs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void frmGravurtextBogen_Load(System.Object sender, System.EventArgs e)
		{

			// Start state on load: continue mode chosen, sequence off, project editing off, and
			// the counter and next-number boxes locked so they only show computed values.
			this.rbtnFortfuehren.Checked = true;
			this.rbtnErsatz.Checked = false;
			this.cbxZahlenfolgeAktiv.Checked = false;
			this.cbxProjektEditieren.Checked = false;
			this.tbxZaehlerstand.ReadOnly = true;
			this.tbxZaehlerstand.Enabled = false;
			this.tbxZaehlerstand.BackColor = Color.LightGray;
			this.tbxFolgezahl.ReadOnly = true;
			this.tbxFolgezahl.Enabled = false;
			this.tbxtSonderzahl.Visible = false;
			// Runs after the defaults above; if it switches the sequence checkbox on for an edited
			// text, cbxZahlenfolgeAktiv_CheckedChanged has already grown the form by the project
			// group's height before the shrink below.
			this.LoadGravurtextAmBogen();
			// With the sequence feature on, the form loses the project group's height (80 in the
			// designer); together with the growth above, an edited text with an active sequence
			// ends at the designer height and any other text ends 80 pixels shorter.
			if (DAT.A.DevFlagGravurtextMitZahlenfolge)
			{
				this.DecreaseFormHigh(gbxProjekt.Height);
			}
			else
			{
				// Without the feature the whole counter group's height (113 in the designer) is
				// removed and the group is disabled.
				this.DecreaseFormHigh(gbxZaehler.Height);
				gbxZaehler.Enabled = false;
			}

			// Focus starts on P1, the first of the three points the arc needs.
			txtPosition1.Focus();
		}



		/// <summary>
		/// menu font_click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void tosbtnFont_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Any exception from the font dialog or the font assignment is swallowed, leaving the
			// previous font in place.
			try
			{
				if ((rtbTTFont.SelectionFont != null))
				{
					fontDialog1.Font = rtbTTFont.SelectionFont;
				}
				else
				{
					// SelectionFont is null when the selection spans several fonts, so the dialog
					// then opens without a preset.
					fontDialog1.Font = null;
				}

				// Hides the dialog's effects options; only family, size and style are taken over.
				fontDialog1.ShowEffects = false;
				if (fontDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					rtbTTFont.SelectionFont = fontDialog1.Font;
					lblFont.Text = rtbTTFont.SelectionFont.Name;
					// Size is shown in points with two decimals and invariant culture, e.g. 12
					// becomes 12.00, and converted to millimetres for the label beside it.
					lblSize.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
					lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Setzt die LAbels im Dialog auf die aktuelle Sprache.
		/// </summary>
		/// <remarks></remarks>
		public void SetzeTexte()
		{
			// Replaces captions and tooltips with entries from the language table, looked up by
			// number or by a WH key; the bold and italic buttons get their only tooltips here.
			lblUnit.Text = Sprache_nccad.TexteNccad.GetText(1244); //Punkt
			gbxEinstellungen.Text = Sprache_nccad.TexteNccad.GetText("WH163"); //Zeichnungsdaten
			gbxText.Text = Sprache_nccad.TexteNccad.GetText("WH207"); //Gravurtext;
			tosbtnSucheErsetzen.ToolTipText = Sprache_nccad.TexteNccad.GetText(3496); //Suchen / Ersetzen
			tosbtnAusschneiden.ToolTipText = Sprache_nccad.TexteNccad.GetText(3497); //Ausscheiden
			tosbtnKopieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3498); //Kopieren
			tosbtnEinfuegen.ToolTipText = Sprache_nccad.TexteNccad.GetText(3499); //Einfuegen
			tosbtnRueckgaengig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3500); //Rueckgaengig
			tosbtnLoeschen.ToolTipText = Sprache_nccad.TexteNccad.GetText(3501); //Loeschen
			tosbtnFont.ToolTipText = Sprache_nccad.TexteNccad.GetText(9019); //Schrift
			tosbtnLinksbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3504); //Linksuendig
			tosbtnZentrieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3505); //Zentrieren
			tosbtnRechtsbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3506); //Rechtsbuendig
			tosbtnKopfbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3507); //Kopfbuendig
			tosbtnVertZentrieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3508); //Vert Zentrieren
			tosbtnFussbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3509); //Fußbuendig
			tosbtnFett.ToolTipText = Sprache_nccad.TexteNccad.GetText(3502); //Fett
			tosbtnKursiv.ToolTipText = Sprache_nccad.TexteNccad.GetText(3503); //Kursiv
		}

		/// <summary>
		/// Texteigenschaften im Dialog Grafurtexteingabe ->Controls zurücksetzen.
		/// </summary>
		/// <remarks></remarks>

		public void LoadGravurtextAmBogen()
		{
			//Textformate des RichTextBoxControls zurücksetzen

			TextFormatVertZuruecksetzen();
			// All three toolbar groups are reset to left, top and clockwise first, so a new text
			// starts with those defaults and an edited text overrides them below only when its
			// font can be read.
			TextFormatHorizZuruecksetzen();
			TextFormatRichtungZuruecksetzen();
			this.tosbtnLinksbuendig.Checked = true;
			this.tosbtnKopfbuendig.Checked = true;
			this.tosbtnUhrzeigen.Checked = true;

			// Unchecking the sequence here raises CheckedChanged only if it was checked, which
			// then hides the project groups and shrinks the form again.
			this.cbxZahlenfolgeAktiv.Checked = false;
			this.cbxProjektEditieren.Checked = false;
			this.rbtnFortfuehren.Checked = true;
			this.rbtnErsatz.Checked = false;

			//Prüfen, ob eine Gravurtext ausgewählt ist
			if (DAT.A.TextEditMode == 1)
			{
				//Texte aus den Strukturen in den Dialog schreiben
				DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];
				// TextEditMode 1 means a marked engraving text is being edited: slot 0 now holds
				// the marked object's data, and its stored RTF goes into the editor. Setting Rtf
				// raises TextChanged, which may already recompute and save slot 0 before the
				// counter boxes below are filled.
				rtbTTFont.Rtf = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;
				// Counter values are written as whole numbers with invariant culture, the form in
				// which GravurtextBogen_Berechnen later reads them back through StringToInt32.
				this.tbxStartzahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Startzahl);
				this.tbxSchrittweite.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
				this.tbxZaehlerstand.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand);
				this.tbxLetztGraviert.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand);
				// The next number is the stored counter plus the step, e.g. counter 5 and step 1
				// give 6; the hidden Sim boxes mirror the last and next values.
				this.tbxFolgezahl.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
				this.tbxLetzteNumSim.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand);
				this.tbxFolgeNumSim.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand + DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);

				//Prüfen, ob im Gravurtext das {Zeichen für fortlaufende Zahl enthalten ist
				if (CM_M.CAM.CheckNumInGravur(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text) && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.ZahlenfolgeAktiv)
				{
					// The sequence only counts as active when the stored flag is set and
					// CheckNumInGravur finds the counter marker in the stored text.
					this.cbxZahlenfolgeAktiv.Checked = true;
				}
				else
				{
					this.cbxZahlenfolgeAktiv.Checked = false;
				}

				//Projektdaten ia bzw. ausblenden.
				if ((this.cbxZahlenfolgeAktiv.Checked))
				{
					// Both the project group and the continue/replace group follow the sequence
					// checkbox.
					gbxProjekt.Visible = true;
					gbxFortfuehren.Visible = true;
				}
				else
				{
					gbxProjekt.Visible = false;
					gbxFortfuehren.Visible = false;
				}

				//Zuletzt graviert = Zählerstand anzeigen bzw nicht
				if (myStrUtls.StringToInt32(tbxZaehlerstand.Text) == (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)))
				{
					// The counter box is hidden while it holds start minus step, the value a
					// freshly set start produces, e.g. start 0 and step 1 give -1.
					tbxZaehlerstand.Visible = false;
				}
				else
				{
					tbxZaehlerstand.Visible = true;
				}

				//Formatierung des Gravurtextes Anpassen
				rtbTTFont.Focus();

				try
				{
					if (!(this.rtbTTFont.SelectionFont == null))
					{
						// Style and font labels are read only at a caret without a selection,
						// since a selection could mix styles.
						if (rtbTTFont.SelectionLength == 0)
						{
							if (rtbTTFont.SelectionFont.Style == FontStyle.Bold)
							{
								tosbtnFett.Checked = true;
								tosbtnKursiv.Checked = false;
							}
							else if (rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
							{
								tosbtnFett.Checked = true;
								tosbtnKursiv.Checked = true;
							}
							else if (rtbTTFont.SelectionFont.Style == FontStyle.Italic)
							{
								tosbtnKursiv.Checked = true;
								tosbtnFett.Checked = false;
							}
							else
							{
								tosbtnKursiv.Checked = false;
								tosbtnFett.Checked = false;
							}


							// Stored alignment codes are 0 left, 2 center, 1 right, the same
							// mapping GravurtextBogen_Berechnen writes; the alignment is applied
							// to the editor as well as to the buttons so both agree.
							if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.SelAlignment == 0)
							{
								rtbTTFont.SelectionAlignment = HorizontalAlignment.Left;
								tosbtnLinksbuendig.Checked = true;
								tosbtnRechtsbuendig.Checked = false;
								tosbtnZentrieren.Checked = false;
							}
							if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.SelAlignment == 2)
							{
								this.rtbTTFont.SelectionAlignment = HorizontalAlignment.Center;
								tosbtnZentrieren.Checked = true;
								tosbtnLinksbuendig.Checked = false;
								tosbtnRechtsbuendig.Checked = false;
							}
							if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.SelAlignment == 1)
							{
								rtbTTFont.SelectionAlignment = HorizontalAlignment.Right;
								tosbtnRechtsbuendig.Checked = true;
								tosbtnZentrieren.Checked = false;
								tosbtnLinksbuendig.Checked = false;
							}

							//Info über Schriftart anzeigen
							this.lblFont.Text = rtbTTFont.SelectionFont.Name;
							this.lblSize.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
							lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);
						}

						// Vertical codes are 1 top, 2 centered, 0 bottom; any other value leaves
						// the top default from the reset.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign == 1)
						{
							tosbtnKopfbuendig.Checked = true;
							tosbtnVertZentrieren.Checked = false;
							tosbtnFussbuendig.Checked = false;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign == 2)
						{
							tosbtnVertZentrieren.Checked = true;
							tosbtnKopfbuendig.Checked = false;
							tosbtnFussbuendig.Checked = false;
						}
						else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign == 0)
						{
							tosbtnFussbuendig.Checked = true;
							tosbtnKopfbuendig.Checked = false;
							tosbtnVertZentrieren.Checked = false;
						}

						// TextDirection true is shown as counterclockwise, false as clockwise.
						if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextDirection)
						{
							tosbtnGegenuhrzeigen.Checked = true;
							tosbtnUhrzeigen.Checked = false;
						}
						else
						{
							tosbtnUhrzeigen.Checked = true;
							tosbtnGegenuhrzeigen.Checked = false;
						}
					}

					// An existing text allows project editing, but start, step and counter stay
					// locked until the Editieren checkbox is ticked.
					gbxFortfuehren.Enabled = true;
					cbxProjektEditieren.Enabled = true;
					ProjektEditierbar(false);
				}
				catch
				{
				}
			}
			else
			{
				//Formatierung des Gravurtextes Anpassen
				rtbTTFont.Focus();
				// New text (any other TextEditMode): the toolbar mirrors whatever formatting the
				// editor currently has, since there are no stored codes.
				try
				{
					if (!(this.rtbTTFont.SelectionFont == null))
					{
						if (rtbTTFont.SelectionFont.Style == FontStyle.Bold)
						{
							tosbtnFett.Checked = true;
							tosbtnKursiv.Checked = false;
						}
						else if (rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
						{
							tosbtnFett.Checked = true;
							tosbtnKursiv.Checked = true;
						}
						else if (rtbTTFont.SelectionFont.Style == FontStyle.Italic)
						{
							tosbtnKursiv.Checked = true;
							tosbtnFett.Checked = false;
						}
						else
						{
							tosbtnKursiv.Checked = false;
							tosbtnFett.Checked = false;
						}

						// Only the matching alignment button is checked; the other two keep the
						// cleared state from the reset at the top.
						if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Left))
						{
							tosbtnLinksbuendig.Checked = true;
						}
						else if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Center))
						{
							tosbtnZentrieren.Checked = true;
						}
						else if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Right))
						{
							tosbtnRechtsbuendig.Checked = true;
						}
						//Info über Schriftart anzeigen
						lblFont.Text = rtbTTFont.SelectionFont.Name;
						this.lblSize.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
						lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);
					}
				}
				catch
				{
				}

				//Projektdaten ia bzw. ausblenden.
				gbxProjekt.Visible = false;
				// Counter fields get the new-text defaults: start 0, step 1, and counter and
				// last-engraved -1, which is start minus step.
				gbxFortfuehren.Visible = false;
				this.tbxStartzahl.Text = "0";
				this.tbxSchrittweite.Text = "1";
				this.tbxZaehlerstand.Text = "-1";
				this.tbxFolgezahl.Text = "0";
				this.tbxtSonderzahl.Text = "0";
				this.tbxLetztGraviert.Text = "-1";
				tbxZaehlerstand.Visible = false;
				// Project editing stays off for a new text; cbxZahlenfolgeAktiv_CheckedChanged
				// enables it only in TextEditMode 1.
				this.cbxProjektEditieren.Enabled = false;
			}

		}

		/// <summary>
		/// Setzt Textausrichtung in horizontaler Richtung in den Normalzustand.
		/// </summary>
		/// <remarks></remarks>
		private void TextFormatHorizZuruecksetzen()
		{
			// Clears all three horizontal buttons; callers then check exactly one, which keeps the
			// group mutually exclusive.
			this.tosbtnLinksbuendig.Checked = false;
			this.tosbtnZentrieren.Checked = false;
			this.tosbtnRechtsbuendig.Checked = false;
		}

		/// <summary>
		/// Setzt Textausrichtung in vertikaler Richtung in den Normalzustand.
		/// </summary>
		/// <remarks></remarks>
		private void TextFormatVertZuruecksetzen()
		{
			// Clears the three vertical buttons before one is checked again.
			this.tosbtnKopfbuendig.Checked = false;
			this.tosbtnVertZentrieren.Checked = false;
			this.tosbtnFussbuendig.Checked = false;
		}

		/// <summary>
		/// Setzt Laufrichtung in Normalzustand.
		/// </summary>
		/// <remarks></remarks>
		private void TextFormatRichtungZuruecksetzen()
		{
			// Clears both direction buttons before one is checked again.
			this.tosbtnUhrzeigen.Checked = false;
			this.tosbtnGegenuhrzeigen.Checked = false;
		}

		/// <summary>
		/// Sichert die Gravurtextdaten vom Dialog in die Gravurtextstrukturen.
		/// </summary>
		/// <remarks></remarks>
		public void GravurtextBogen_Berechnen()
		{

			// Builds a fresh text record from the editor and toolbar and stores it as slot 0's
			// GravurText; the arc is read from slot 0, where the point handlers put it.
			STRUDAT.Strukturen.KOSYTEXT TempText = new STRUDAT.Strukturen.KOSYTEXT();
			STRUDAT.Strukturen.KREISUNDBOGEN TempBogen = new STRUDAT.Strukturen.KREISUNDBOGEN();
			STRUDAT.Strukturen.PUNKT3D XYZ = new STRUDAT.Strukturen.PUNKT3D();
			string Text = "";
			double LBBreite = 0.0F;
			double LBRadius = 0.0F;

			//Standardzuweisungen [0]

			TempBogen = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen;
			// The text angle is the arc's central angle.
			TempText.Winkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Zentriwinkel;

			//Parameter aus Dialog herauslesen
			Text = rtbTTFont.Text;
			// An empty editor leaves slot 0 untouched and skips the redraw.
			if (Text.Length > 0)
			{
				// The RTF markup is stored rather than plain text so fonts and styles survive;
				// plain text is derived with ConvertToText below.
				TempText.Text = this.rtbTTFont.Rtf;

				//vertikale Ausrichtung
				TempText.TextAlign = 1;
				// Top (1) is the default when neither centered (2) nor bottom (0) is checked.
				if (tosbtnVertZentrieren.Checked)
					TempText.TextAlign = 2;
				else if (tosbtnFussbuendig.Checked)
					TempText.TextAlign = 0;

				//Richtung
				tosbtnUhrzeigen.Checked = true;
				// Clockwise is forced on first and dropped only when counterclockwise is checked,
				// so exactly one direction button ends checked.
				TempText.TextDirection = false;
				if (tosbtnGegenuhrzeigen.Checked)
				{
					TempText.TextDirection = true;
					tosbtnUhrzeigen.Checked = false;
				}

				//Horizontale Ausrichtung
				if (tosbtnLinksbuendig.Checked)
					TempText.SelAlignment = 0;
				else if (tosbtnRechtsbuendig.Checked)
					TempText.SelAlignment = 1;
				else if (tosbtnZentrieren.Checked)
					TempText.SelAlignment = 2;

				// The radius is recomputed from the start point and the center through Pythagora
				// rather than taken from the stored arc.
				LBRadius = MAGL.TrigonometrieGeometrie.Pythagora((TempBogen.Startpunkt.X - TempBogen.M.X), (TempBogen.Startpunkt.Y - TempBogen.M.Y));
				TempBogen.Radius = LBRadius;

				XYZ.X = TempBogen.Startpunkt.X;
				XYZ.Y = TempBogen.Startpunkt.Y;
				XYZ.Z = 0;

				// The measuring width is 2.2·π·R, which is 1.1 times the full circumference; R =
				// 10 gives about 69.12, in millimetres, since RtfTextHeightG converts it from
				// millimetres to pixels.
				LBBreite = TempBogen.Radius * 2.2 * Math.PI; //2.2

				// The text height comes from laying out the RTF in the hidden measuring box at
				// that width.
				TempText.TextHeight = RtfTextHeightG(XYZ.X, XYZ.Y, LBBreite, TempBogen.Radius, TempText.Winkel, TempText.Text, TempText.TextAlign, TempText.MirrorFlag);

				//Gravurtext mit Zählerfolge
				string TextOhneObjectTags = CM_M.CAM.ConvertToText(TempText.Text);
				// The counter marker is searched in the plain text after the RTF tags are removed.
				TempText.GravurtextMitZaehler = CM_M.CAM.CheckNumInGravur(TextOhneObjectTags);
				// Counter fields are parsed from the boxes, so they hold whatever
				// LoadGravurtextAmBogen, SetzeControl_Startzahl or SetzeControl_Schrittweite last
				// wrote there.
				TempText.Startzahl = myStrUtls.StringToInt32(tbxStartzahl.Text);
				TempText.Schrittweite = myStrUtls.StringToInt32(tbxSchrittweite.Text);
				TempText.Zaehlerstand = myStrUtls.StringToInt32(tbxZaehlerstand.Text);
				TempText.LetztGraviert = myStrUtls.StringToInt32(tbxLetztGraviert.Text);
				TempText.Folgezahl = myStrUtls.StringToInt32(tbxFolgezahl.Text);
				TempText.LetztGraviert = myStrUtls.StringToInt32(tbxLetztGraviert.Text);
				TempText.LetzteNumSim = myStrUtls.StringToInt32(tbxLetzteNumSim.Text);
				TempText.FolgeNumSim = myStrUtls.StringToInt32(tbxFolgeNumSim.Text);
				// Sondergravur is true when the replacement option is chosen; Sonderzahl then
				// carries the replacement number.
				TempText.Sondergravur = rbtnErsatz.Checked;
				TempText.Sonderzahl = myStrUtls.StringToInt32(tbxtSonderzahl.Text);
				TempText.ZahlenfolgeAktiv = cbxZahlenfolgeAktiv.Checked;

				// Stored before the input check, so slot 0 holds the new text data even when the
				// check below fails.
				DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText = TempText;
				// For a new text (mode 0) P1, P2 and M must all be entered; otherwise the message
				// appears, focus returns to P1 and the redraw is skipped.
				if (DAT.A.TextEditMode == 0)
				{
					//Prüfen, ob Input vorhanden

					if (!frmMaster.CADValTemp.P1Ready || !frmMaster.CADValTemp.P2Ready || !frmMaster.CADValTemp.MReady)
					{
						MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH232"));
						txtPosition1.Focus();
						return;
					}
				}

				myMaster.OpenGLPanel.Refresh();
			}
		}

		/// <summary>
		/// Berechnet die Texthöhe für einen Gravurtext.
		/// </summary>
		/// <param name="X0">Koordinaten</param>
		/// <param name="Y0">Koordinaten</param>
		/// <param name="XB">Textbreite</param>
		/// <param name="YH">Texthöhe</param>
		/// <param name="WinkelX"></param>
		/// <param name="Text">Gravurtext</param>
		/// <param name="Flag">1:Uhrzeigersinn -1: Gegenuhrzeigersinn</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public double RtfTextHeightG(double X0, double Y0, double XB, double YH, double WinkelX, string Text, short Flag, short SpiegelFlag)
		{
			//Maximale Zeilenbreite anpassen
			DAT.A.rtbTemp.RightMargin = (int)KOSY_UTILS.FontHandling.RtfMilliMeterToPixelReal(XB, rtbTTFont);


			//Text in die Rtb schreiben
			DAT.A.rtbTemp.Rtf = Text;

			//return Berechnung
			double RtfTextHeightG_return = DllImport.DLL_Import.cRtfGetTotalTextHeightG(DAT.A.rtbTemp.Handle) / 100.0;
			// Measurement uses the shared hidden box DAT.A.rtbTemp: its right margin is set to
			// width XB converted from millimetres to pixels with rtbTTFont's metrics, the RTF is
			// loaded, and the native helper returns the height in hundredths, so 1250 becomes
			// 12.5. Clearing the box afterwards leaves it empty for the next caller.
			DAT.A.rtbTemp.Rtf = "";
			return RtfTextHeightG_return;
		}

		/// <summary>
		/// Schaltet Fettschrift für die Auswahl um
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void tosbtnFett_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Nothing happens when the selection mixes fonts, since SelectionFont is then null.
			try
			{
				if ((rtbTTFont.SelectionFont != null))
				{
					Font CurFont = rtbTTFont.SelectionFont;
					// XOR flips only the bold bit: Italic becomes Bold|Italic and Bold|Italic
					// becomes Italic. A new Font with the same family and size is applied, and the
					// button then mirrors the resulting style.
					FontStyle CurFontStyle = rtbTTFont.SelectionFont.Style ^ FontStyle.Bold;
					rtbTTFont.SelectionFont = new Font(CurFont.FontFamily, CurFont.Size, CurFontStyle);

					if (rtbTTFont.SelectionFont.Style == FontStyle.Bold || rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
					{
						tosbtnFett.Checked = true;
					}
					else
					{
						tosbtnFett.Checked = false;
					}
				}
			}
			catch
			{
			}
		}


		private void tosbtnKursiv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if ((rtbTTFont.SelectionFont != null))
				{
					Font CurFont = rtbTTFont.SelectionFont;
					// Same toggle on the italic bit: Bold becomes Bold|Italic, Bold|Italic becomes
					// Bold.
					FontStyle CurFontStyle = rtbTTFont.SelectionFont.Style ^ FontStyle.Italic;
					rtbTTFont.SelectionFont = new Font(CurFont.FontFamily, CurFont.Size, CurFontStyle);

					if (rtbTTFont.SelectionFont.Style == FontStyle.Italic || rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
					{
						tosbtnKursiv.Checked = true;
					}
					else
					{
						tosbtnKursiv.Checked = false;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each horizontal button clears its group, checks itself and applies the alignment to the
		/// editor; unlike the vertical and direction buttons it does not redraw, so the alignment
		/// reaches slot 0 on the next GravurtextBogen_Berechnen.
		/// </summary>
		private void tosbtnLinksbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();
			tosbtnLinksbuendig.Checked = true;
			rtbTTFont.SelectionAlignment = HorizontalAlignment.Left;
		}

		/// <summary>
		/// toolstripbutton ausrichten anklicken.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void tosbtnZentrieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();
			tosbtnZentrieren.Checked = true;
			rtbTTFont.SelectionAlignment = HorizontalAlignment.Center;
		}

		private void tosbtnRechtsbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatHorizZuruecksetzen();
			tosbtnRechtsbuendig.Checked = true;
			rtbTTFont.SelectionAlignment = HorizontalAlignment.Right;
		}

		/// <summary>
		/// Opens find/replace from the toolbar; Ctrl+F and Ctrl+H in the editor lead to the same
		/// dialog.
		/// </summary>
		private void tosbtnSucheErsetzen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowRtfFindForm();
		}

		/// <summary>
		/// Prefills the search box with the selected text, then shows the dialog modally, centered
		/// on the primary screen's working area.
		/// </summary>
		private void ShowRtfFindForm()
		{
			try
			{
				//Aktuelle Selektion in Find-Textbox schreiben.
				frmRtfFind newfrmRtfFind = new frmRtfFind();
				newfrmRtfFind.txtSuchen.Text = this.rtbTTFont.SelectedText;
				// The find dialog's window is placed with the HWND_NOTOPMOST handle through
				// SetWindowPos, while this form itself is TopMost.
				DllImport.DLL_Import.SetWindowPos(newfrmRtfFind.Handle, KOSY_UTILS.FontHandling.HWND_NOTOPMOST, 0, 0, 0, 0, 19u);

				// Centering example: a working area 1920 pixels wide and a form 400 pixels wide
				// give X = (1920 − 400) / 2 = 760.
				newfrmRtfFind.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - newfrmRtfFind.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - newfrmRtfFind.Height) / 2);
				newfrmRtfFind.ShowDialog();
				// Disposed right after the modal call returns, since ShowDialog does not dispose
				// the form.
				newfrmRtfFind.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cut, copy and delete start disabled and are enabled by rtbTTFont_SelectionChanged only
		/// while text is selected.
		/// </summary>
		private void tosbtnAusschneiden_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rtbTTFont.Cut();
		}

		private void tosbtnKopieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.rtbTTFont.Copy();
		}

		private void tosbtnEinfuegen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.rtbTTFont.Paste();
		}

		private void tosbtnRueckgaengig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.rtbTTFont.Undo();
		}

		private void tosbtnLoeschen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With no selection the text is left untouched.
			if (rtbTTFont.SelectionLength > 0)
			{
				rtbTTFont.SelectedText = "";
			}
		}

		/// <summary>
		/// Toolstripbuttons nur aktivieren wenn eine Auswahl vorhanden ist.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rtbTTFont_SelectionChanged(object sender, System.EventArgs e)
		{
			// Enables cut, copy and delete exactly while text is selected; paste and undo are not
			// touched here.
			if (rtbTTFont.SelectionLength > 0)
			{
				tosbtnAusschneiden.Enabled = true;
				tosbtnKopieren.Enabled = true;
				tosbtnLoeschen.Enabled = true;
			}
			else
			{
				tosbtnAusschneiden.Enabled = false;
				tosbtnKopieren.Enabled = false;
				tosbtnLoeschen.Enabled = false;

			}
		}

		/// <summary>
		/// Aktualisiert Schriftformatierung in der Dialogbox bei einem Klick auf den richtextbox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rtbTTFont_Click(object sender, System.EventArgs e)
		{
			// After a click at a caret without a selection, the toolbar and font labels follow the
			// formatting at the caret; with a selection nothing changes.
			try
			{
				if (!(this.rtbTTFont.SelectionFont == null))
				{
					if (rtbTTFont.SelectionLength == 0)
					{
						if (rtbTTFont.SelectionFont.Style == FontStyle.Bold)
						{
							tosbtnFett.Checked = true;
							tosbtnKursiv.Checked = false;
						}
						else if (rtbTTFont.SelectionFont.Style == (FontStyle.Bold | FontStyle.Italic))
						{
							tosbtnFett.Checked = true;
							tosbtnKursiv.Checked = true;
						}
						else if (rtbTTFont.SelectionFont.Style == FontStyle.Italic)
						{
							tosbtnKursiv.Checked = true;
							tosbtnFett.Checked = false;
						}
						else
						{
							tosbtnKursiv.Checked = false;
							tosbtnFett.Checked = false;
						}


						//Info über Schriftart anzeigen
						this.lblFont.Text = rtbTTFont.SelectionFont.Name;
						this.lblSize.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
						lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);

						if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Left))
						{
							TextFormatHorizZuruecksetzen();
							tosbtnLinksbuendig.Checked = true;
						}
						else if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Center))
						{
							TextFormatHorizZuruecksetzen();
							tosbtnZentrieren.Checked = true;
						}
						else if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Right))
						{
							TextFormatHorizZuruecksetzen();
							tosbtnRechtsbuendig.Checked = true;
						}

					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Formatierung der Buttons yzw. des Labels für die Schrift im Dialog anpassen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rtbTTFont_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+F and Ctrl+H both open find/replace, but only while the search button is
			// enabled, which frmGravurtextBogen_Activated ties to an existing selection.
			if (e.Control)
			{
				if (e.KeyCode == Keys.F | e.KeyCode == Keys.H)
				{
					e.SuppressKeyPress = true;
					if (tosbtnSucheErsetzen.Enabled)
					{
						tosbtnSucheErsetzen.Checked = true;
						ShowRtfFindForm();
					}
				}
			}

			// Caret movement keys and Return refresh the toolbar and font labels, as a click does,
			// when no text is selected.
			switch (e.KeyCode)
			{
				case Keys.Return:
				case Keys.Prior:
				case Keys.Next:
				case Keys.End:
				case Keys.Home:
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					{
						if (rtbTTFont.SelectionLength == 0)
						{
							if (this.rtbTTFont.SelectionFont.Style == FontStyle.Bold)
							{
								tosbtnFett.Checked = true;
							}
							else
							{
								tosbtnFett.Checked = false;
							}
							if (this.rtbTTFont.SelectionFont.Style == FontStyle.Italic)
							{
								tosbtnKursiv.Checked = true;
							}
							else
							{
								tosbtnKursiv.Checked = false;
							}

							if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Left))
							{
								TextFormatHorizZuruecksetzen();
								tosbtnLinksbuendig.Checked = true;
							}
							else if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Center))
							{
								TextFormatHorizZuruecksetzen();
								tosbtnZentrieren.Checked = true;
							}
							else if ((rtbTTFont.SelectionAlignment == HorizontalAlignment.Right))
							{
								TextFormatHorizZuruecksetzen();
								tosbtnRechtsbuendig.Checked = true;
							}

							//Info über Schriftart anzeigen
							this.lblFont.Text = rtbTTFont.SelectionFont.Name;
							this.lblSize.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", rtbTTFont.SelectionFont.Size);
							lblSizemm.Text = KOSY_UTILS.FontHandling.strPointToMilli(rtbTTFont.SelectionFont.Size);
						}

						break;
					}
			}
		}

		/// <summary>
		/// Vertical alignment is not applied to the editor; it lives only in the buttons that
		/// GravurtextBogen_Berechnen reads, so a recompute and redraw follow whenever there is
		/// text.
		/// </summary>
		private void tosbtnKopfbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatVertZuruecksetzen();
			tosbtnKopfbuendig.Checked = true;
			if (rtbTTFont.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnVertZentrieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatVertZuruecksetzen();
			tosbtnVertZentrieren.Checked = true;
			if (rtbTTFont.Text.Length > 0)
				AnsichtAktualisieren();
		}

		private void tosbtnFussbuendig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatVertZuruecksetzen();
			tosbtnFussbuendig.Checked = true;
			if (rtbTTFont.Text.Length > 0)
				AnsichtAktualisieren();
		}

		/// <summary>
		/// Dialog schließen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void frmGravurtextBogen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is always cancelled, so the form object stays alive; leaving is handed to
			// the master instead.
			e.Cancel = true;
			myMaster.CADCAMAbbrechen(true); //Programm verlässt CAD-CAM-Modus
		}

		/// <summary>
		/// Dialogbox Gravurtext rechteraufbogen: Hilfe je nach Dialog.
		/// </summary>
		/// <param name="e"></param>
		/// <remarks></remarks>
		protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the default help-cursor behavior of the title-bar help button and
			// opens the drawing dialog's help topic from the help path instead.
			e.Cancel = true;
			MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "DialogfeldZeichnen.html");
		}

		private void rtbTTFont_TextChanged(object sender, System.EventArgs e)
		{
			// Editing the text recomputes only when a part is loaded for editing or all three
			// points are ready, so the preview never uses a partly defined arc.
			if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
				(frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady))
			{
				AnsichtAktualisieren();
			}
		}

		private void AnsichtAktualisieren()
		{
			// GravurtextBogen_Berechnen runs first so slot 0 carries the current text; saving
			// needs the same ready condition as the text handler, and redrawing needs non-empty
			// text. The toolbar buttons call this without that check, so for a new text the
			// recompute may show the missing-input message.
			GravurtextBogen_Berechnen();
			if (rtbTTFont.Text.Length > 0)
			{

				if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
					(frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready &&
				   frmMaster.CADValTemp.MReady))
					myMaster.CADObjektSave(0);
				myMaster.OpenGLPanel.Refresh(); //Datenansicht aktualisieren
			}
		}


		/// <summary>
		/// Direction works like the alignment groups: clear both, check one, and recompute when
		/// there is text.
		/// </summary>
		private void tosbtnUhrzeigen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatRichtungZuruecksetzen();
			tosbtnUhrzeigen.Checked = true;
			if (rtbTTFont.Text.Length > 0)
				AnsichtAktualisieren();
		}


		private void tosbtnGegenuhrzeigen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextFormatRichtungZuruecksetzen();
			tosbtnGegenuhrzeigen.Checked = true;
			if (rtbTTFont.Text.Length > 0)
				AnsichtAktualisieren();
		}

		/// <summary>
		/// On activation, search and undo are enabled when text is selected; without a selection
		/// search, cut, copy and delete are disabled and undo keeps its state.
		/// </summary>
		private void frmGravurtextBogen_Activated(object sender, System.EventArgs e)
		{
			//Tool-Bar nur aktivieren wenn Selektion vorhanden.
			if (rtbTTFont.SelectionLength > 0)
			{
				tosbtnSucheErsetzen.Enabled = true;
				tosbtnRueckgaengig.Enabled = true;
			}
			else
			{
				tosbtnSucheErsetzen.Enabled = false;
				tosbtnAusschneiden.Enabled = false;
				tosbtnKopieren.Enabled = false;
				tosbtnLoeschen.Enabled = false;
			}
		}

		/// <summary>
		/// Return confirms P1 in the same way as leaving the box, so both paths can run
		/// Position1_Enter; the second run adds no further construction point because P1Ready is
		/// already set.
		/// </summary>
		private void txtPosition1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//nur Zahlen oder , zulassen
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);

			if (e.KeyCode == Keys.Return)
			{
				Position1_Enter();
			}
		}

		private void txtPosition1_Leave(System.Object sender, System.EventArgs e)
		{
			Position1_Enter();
		}

		/// <summary>
		/// Parses P1 from "x,y" relative to the drawing reference point and stores it as slot 0's
		/// arc start point in absolute coordinates.
		/// </summary>
		private void Position1_Enter()
		{
			//Trennt Eingabe 'x,y' in x und y auf, prüft eingabe und rechnet dann in KoSys um
			KOSY_UTILS.StringUtils lcStrUtls = new KOSY_UTILS.StringUtils();
			string[] Werte = new string[2];

			// The X,Y placeholder and an empty box are ignored.
			if (txtPosition1.Text != "X,Y" && txtPosition1.Text != "")
			{
				Werte = lcStrUtls.SplitString(txtPosition1.Text, new char[] { ',' }); //Soll, Differenz zu Bezugspunkt.
				// A single value is not enough for a point, so nothing is stored or redrawn.
				if (Werte.Length == 1)
				{
					//minimum 2 in der Eingabezeile
					return;
				}
				else if (Werte.Length > 1)
				{
					// Adding the reference offset makes the point absolute: input 10,5 with
					// ZeichBezugX 100 and ZeichBezugY 50 gives (110, 55).
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X = (double)lcStrUtls.StringToDouble(Werte[0]) + frmMaster.ZeichBezugX;
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y = (double)lcStrUtls.StringToDouble(Werte[1]) + frmMaster.ZeichBezugY;
					// The first valid P1 marks P1 ready, appends it to the master's construction
					// points at TempKonstruktionsPunkteNr and advances that index; later edits
					// only move the point.
					if (frmMaster.CADValTemp.P1Ready == false)
					{
						frmMaster.CADValTemp.P1Ready = true;
						frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt;
						frmMaster.TempKonstruktionsPunkteNr += 1;
					}
				}

				if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
				{
					// For a loaded part the arc is rebuilt from P1, center and P2; the center and
					// P2 boxes then show the result relative to the reference point with three
					// decimals, e.g. 110.5 with offset 100 becomes 10.500, and slot 0 is saved.
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.BogenAusP1MittelpunktP2(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
					txtMittelpunkt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);
					txtPosition2.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);
					myMaster.CADObjektSave(0);
				}
				else
				{
					// For a new arc the other two boxes are refreshed and slot 0 is saved only
					// once P2 and M are also ready.
					if (frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
					{
						txtMittelpunkt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
									   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);
						txtPosition2.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
									  "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);
						myMaster.CADObjektSave(0);
					}
				}

				// The view is redrawn after any parsed input, even while points are still missing.
				myMaster.OpenGLPanel.Refresh(); //Datenansicht aktualisieren
			}
		}

		private void txtPosition2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//nur Zahlen oder , zulassen
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);

			if (e.KeyCode == Keys.Return)
			{
				Position2_Enter();
			}
		}

		private void txtPosition2_Leave(System.Object sender, System.EventArgs e)
		{
			Position2_Enter();
		}

		/// <summary>
		/// Same steps as Position1_Enter for the end point P2: the first entry sets P2Ready and
		/// adds a construction point, and the center and P1 boxes are refreshed from slot 0.
		/// </summary>
		private void Position2_Enter()
		{
			//Trennt Eingabe 'x,y' in x und y auf, prüft eingabe und rechnet dann in KoSys um
			KOSY_UTILS.StringUtils lcStrUtls = new KOSY_UTILS.StringUtils();
			string[] Werte = new string[2];

			if (txtPosition2.Text != "X,Y" && txtPosition2.Text != "")
			{
				Werte = lcStrUtls.SplitString(txtPosition2.Text, new char[] { ',' }); //Soll, Differenz zu Bezugspunkt.
				if (Werte.Length == 1)
				{
					//minimum 2 in der Eingabezeile
					return;
				}
				else if (Werte.Length > 1)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X = (double)lcStrUtls.StringToDouble(Werte[0]) + frmMaster.ZeichBezugX;
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y = (double)lcStrUtls.StringToDouble(Werte[1]) + frmMaster.ZeichBezugY;
					if (frmMaster.CADValTemp.P2Ready == false)
					{
						frmMaster.CADValTemp.P2Ready = true;
						frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt;
						frmMaster.TempKonstruktionsPunkteNr += 1;
					}
				}

				// A loaded part gets its arc rebuilt whenever P2 changes, which can also move the
				// center and P1 shown in the boxes.
				if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.BogenAusP1MittelpunktP2(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
					txtMittelpunkt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);
					txtPosition1.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);
					myMaster.CADObjektSave(0);
				}
				else
				{
					if ((frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.MReady))
					{
						txtMittelpunkt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y - frmMaster.ZeichBezugY);
						txtPosition1.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								  "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);
						myMaster.CADObjektSave(0);
					}
				}

				myMaster.OpenGLPanel.Refresh(); //Datenansicht aktualisieren
			}
		}

		private void txtMittelpunkt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//nur Zahlen oder , zulassen
			KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);

			if (e.KeyCode == Keys.Return)
			{
				Mittelpunkt_Enter();
			}
		}

		private void txtMittelpunkt_Leave(System.Object sender, System.EventArgs e)
		{
			Mittelpunkt_Enter();
		}

		/// <summary>
		/// Same steps again for the center M: the first entry sets MReady and appends the center to
		/// the construction points; with a loaded part the arc is rebuilt and both end point boxes
		/// are rewritten.
		/// </summary>
		private void Mittelpunkt_Enter()
		{
			//Trennt Eingabe 'x,y' in x und y auf, prüft eingabe und rechnet dann in KoSys um
			KOSY_UTILS.StringUtils lcStrUtls = new KOSY_UTILS.StringUtils();
			string[] Werte = new string[2];

			if (txtMittelpunkt.Text != "X,Y" && txtMittelpunkt.Text != "")
			{
				Werte = lcStrUtls.SplitString(txtMittelpunkt.Text, new char[] { ',' }); //Soll, Differenz zu Bezugspunkt.
				if (Werte.Length == 1)
				{
					//minimum 2 in der Eingabezeile
					return;
				}
				else if (Werte.Length > 1)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.X = (double)lcStrUtls.StringToDouble(Werte[0]) + frmMaster.ZeichBezugX;
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M.Y = (double)lcStrUtls.StringToDouble(Werte[1]) + frmMaster.ZeichBezugY;
					if (frmMaster.CADValTemp.MReady == false)
					{
						frmMaster.CADValTemp.MReady = true;
						frmMaster.TempKonstruktionsPunkte[frmMaster.TempKonstruktionsPunkteNr] = DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.M;
						frmMaster.TempKonstruktionsPunkteNr += 1;
					}
				}

				if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
				{
					DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = MAGL.TrigonometrieGeometrie.BogenAusP1MittelpunktP2(DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen);
					// Like the end point, the start point is written here relative to the
					// reference offset.
					txtPosition1.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);
					txtPosition2.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
						"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);
					myMaster.CADObjektSave(0);
				}
				else
				{
					// For a new arc the end point boxes are refreshed and slot 0 saved only when
					// P1 and P2 are both ready.
					if ((frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready))
					{
						txtPosition1.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								   "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Startpunkt.Y - frmMaster.ZeichBezugY);
						txtPosition2.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.X - frmMaster.ZeichBezugX) + "," + string.Format(System.Globalization.CultureInfo.InvariantCulture,
								  "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen.Endpunkt.Y - frmMaster.ZeichBezugY);
						myMaster.CADObjektSave(0);
					}
				}

				myMaster.OpenGLPanel.Refresh(); //Datenansicht aktualisieren
			}
		}

		/// <summary>
		/// Ansicht aktualisieren beim Verlassen der Checkbox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void cbxZahlenfolgeAktiv_MouseLeave(object sender, System.EventArgs e)
		{
			// Leaving the sequence checkbox with the mouse recomputes under the same ready
			// condition as editing the text, so a toggled sequence flag reaches slot 0.
			if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
				(frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady))
			{
				if (rtbTTFont.Text.Length > 0) this.AnsichtAktualisieren();
			}
		}

		/// <summary>
		/// Projektdaten ia bzw. ausblenden.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void cbxZahlenfolgeAktiv_CheckedChanged(object sender, System.EventArgs e)
		{
			// Showing the project and continue groups grows the form by the project group's
			// height, and hiding them shrinks it by the same amount; the event fires only on real
			// changes, so repeated toggles keep the height balanced.
			if (cbxZahlenfolgeAktiv.Checked)
			{
				gbxProjekt.Visible = true;
				gbxFortfuehren.Visible = true;
				this.IncreaseFormHigh(gbxProjekt.Height);
				// Project editing can be enabled only when an existing text is being edited.
				if (DAT.A.TextEditMode == 1)
					cbxProjektEditieren.Enabled = true;
			}
			else
			{
				gbxProjekt.Visible = false;
				gbxFortfuehren.Visible = false;
				// Unticking Editieren raises its handler, which locks the start, step and counter
				// boxes again.
				cbxProjektEditieren.Checked = false;
				cbxProjektEditieren.Enabled = false;
				this.DecreaseFormHigh(gbxProjekt.Height);
			}
		}


		/// <summary>
		/// Return confirms the start value in the same way as leaving the box.
		/// </summary>
		private void tbxStartzahl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetzeControl_Startzahl();
		}

		/// <summary>
		/// setzt die Controls nach Eingabe in der Textbox Startzahl[GravurText]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void tbxStartzahl_Leave(object sender, System.EventArgs e)
		{
			SetzeControl_Startzahl();
		}

		/// <summary>
		/// After a new start value, in new-text mode or when the counter is below the start, the
		/// counter is reset to start minus step, e.g. start 10 and step 2 give 8. Last-engraved and
		/// the hidden last-Sim box take the counter, and next and next-Sim take counter plus step,
		/// here 10. An edited text with counter 20, start 10 and step 2 keeps 20 and gets next 22.
		/// </summary>
		private void SetzeControl_Startzahl()
		{
			//Wenn Editiermodus0, dann Woret verwerfen
			if (DAT.A.TextEditMode != 1 || this.myStrUtls.StringToInt32(tbxZaehlerstand.Text) < this.myStrUtls.StringToInt32(tbxStartzahl.Text))
				this.tbxZaehlerstand.Text =
					(this.myStrUtls.StringToInt32(tbxStartzahl.Text) - this.myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			this.tbxLetztGraviert.Text = this.myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
			tbxLetzteNumSim.Text = this.myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
			tbxFolgezahl.Text = (this.myStrUtls.StringToInt32(tbxZaehlerstand.Text) + this.myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			tbxFolgeNumSim.Text = (this.myStrUtls.StringToInt32(tbxZaehlerstand.Text) + this.myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			// The start box locks itself after each entry; it becomes editable again only through
			// ProjektEditierbar(true).
			tbxStartzahl.BackColor = Color.LightGray;
			tbxStartzahl.ReadOnly = true;
			tbxStartzahl.Enabled = false;
			this.AnsichtAktualisieren();
		}

		private void tbxSchrittweite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SetzeControl_Schrittweite();
		}

		/// <summary>
		/// setzt die Controls nach Eingabe in der Textbox Schrittweite[GravurText]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void tbxSchrittweite_Leave(object sender, System.EventArgs e)
		{
			SetzeControl_Schrittweite();
		}

		/// <summary>
		/// Same recalculation as SetzeControl_Startzahl after a new step, e.g. start 0 and step 5
		/// give counter -5 and next 0 for a new text; afterwards the step box locks itself.
		/// </summary>
		private void SetzeControl_Schrittweite()
		{
			if (DAT.A.TextEditMode != 1 || this.myStrUtls.StringToInt32(tbxZaehlerstand.Text) < this.myStrUtls.StringToInt32(tbxStartzahl.Text))
				this.tbxZaehlerstand.Text =
					(this.myStrUtls.StringToInt32(tbxStartzahl.Text) - this.myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			this.tbxLetztGraviert.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
			tbxLetzteNumSim.Text = this.myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
			tbxFolgezahl.Text = (this.myStrUtls.StringToInt32(tbxZaehlerstand.Text) + this.myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			tbxFolgeNumSim.Text = (this.myStrUtls.StringToInt32(tbxZaehlerstand.Text) + this.myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
			tbxSchrittweite.ReadOnly = true;
			tbxSchrittweite.Enabled = false;
			tbxSchrittweite.BackColor = Color.LightGray;
			this.AnsichtAktualisieren();
		}

		/// <summary>
		/// Return confirms the replacement number in the same way as leaving the box.
		/// </summary>
		private void Sonderzahl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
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
			// The replacement number is applied only with a loaded part or at least P1 entered;
			// otherwise the missing-input message is shown.
			if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready)
			{
				this.tbxtSonderzahl.BackColor = Color.LightGray;
				this.AnsichtAktualisieren();
			}
			else
			{
				MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH232"));
			}
		}

		/// <summary>
		/// Ist nur eine Radiobuttonfunktion.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rbtnFortfuehren_CheckedChanged(object sender, System.EventArgs e)
		{
			// Choosing continue locks and grays the replacement number box; its value stays as
			// last set.
			if (rbtnFortfuehren.Checked)
			{
				rbtnErsatz.Checked = false;
				tbxtSonderzahl.ReadOnly = true;
				tbxtSonderzahl.Enabled = false;
				tbxtSonderzahl.BackColor = Color.LightGray;
			}
		}

		private void cbxProjektEditieren_CheckedChanged(object sender, System.EventArgs e)
		{
			// Start and step become editable only with the sequence active, Editieren ticked and
			// the replacement option off.
			if (cbxZahlenfolgeAktiv.Checked && cbxProjektEditieren.Checked && !rbtnErsatz.Checked)
				ProjektEditierbar(true);
			else
				ProjektEditierbar(false);
		}

		/// <summary>
		/// Switches the start and step boxes between editable (yellow) and locked (light gray); the
		/// counter box is locked in both cases.
		/// </summary>
		private void ProjektEditierbar(bool enabled)
		{
			Color TempReadOnly;
			if (enabled)
			{
				// Enabling project edits also drops the replacement option, which raises
				// rbtnErsatz_CheckedChanged if it was set.
				rbtnErsatz.Checked = false;
				tbxStartzahl.ReadOnly = false;
				tbxStartzahl.Enabled = true;
				tbxSchrittweite.ReadOnly = false;
				tbxSchrittweite.Enabled = true;
				tbxZaehlerstand.ReadOnly = true;
				tbxZaehlerstand.Enabled = false;
				tbxStartzahl.BackColor = tbxSchrittweite.BackColor = TempReadOnly = Color.FromArgb(255, 255, 128);
				tbxZaehlerstand.BackColor = Color.LightGray;
			}
			else
			{
				tbxZaehlerstand.ReadOnly = tbxStartzahl.ReadOnly = tbxSchrittweite.ReadOnly = true;
				tbxStartzahl.Enabled = tbxSchrittweite.Enabled = tbxZaehlerstand.Enabled = false;
				tbxStartzahl.BackColor = tbxSchrittweite.BackColor = tbxZaehlerstand.BackColor = TempReadOnly = Color.LightGray;
			}
		}

		/// <summary>
		/// ToggelButton Sondergravur / Fortführen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rbtnErsatz_CheckedChanged(object sender, System.EventArgs e)
		{
			// The replacement box reacts only with a loaded part, or with P1 and P2 entered and a
			// counter marker in the editor's plain text; otherwise the radio state changes but the
			// box is left as it was.
			if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 ||
				(frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && TextMitZaehler(rtbTTFont.Text)))
			{
				if (rbtnErsatz.Checked)
				{
					rbtnFortfuehren.Checked = false;
					tbxtSonderzahl.Visible = true;
					tbxtSonderzahl.ReadOnly = false;
					tbxtSonderzahl.Enabled = true;
					// Each switch to replacement starts from 0 and puts the cursor in the box for
					// input.
					tbxtSonderzahl.Text = "0";
					tbxtSonderzahl.BackColor = Color.FromArgb(255, 255, 128);
					tbxtSonderzahl.Focus();
				}
				else
				{
					tbxtSonderzahl.Text = "0";
					tbxtSonderzahl.Visible = false;
				}
			}
		}

		/// <summary>
		/// Text prüfen auf Zähler und {-Zeichen enthalten
		/// </summary>
		/// <param name="Gravtext"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private static bool TextMitZaehler(string Gravtext)
		{
			// True when CheckNumInGravur finds the counter marker in the given text; this form
			// passes the editor's plain text.
			bool TextMitZaehler_return = default(bool);
			TextMitZaehler_return = false;
			//Prüfen, ob im Gravurtext das {Zeichen für fortlaufende Zahl enthalten ist
			TextMitZaehler_return = CM_M.CAM.CheckNumInGravur(Gravtext);

			return TextMitZaehler_return;
		}

		// Increasing and Decreasing Height of the Form.

		private void IncreaseFormHigh(int amount)
		{
			// Used in pairs with DecreaseFormHigh by the sequence checkbox and at load, always
			// with group heights from the designer.
			this.Height += amount;
		}

		private void DecreaseFormHigh(int amount)
		{
			this.Height -= amount;
		}

		/// <summary>
		/// Alle Textformatcontrols setzen:
		///     tosbtnLinksbuendig
		///     tosbtnKopfbuendig
		///     tosbtnUhrzeigen
		/// </summary>
		/// <remarks></remarks>
		public void TextFormatZuruecksetzen()
		{
			//Standardwerte bei Neueingabe
			TextFormatHorizZuruecksetzen();
			// Restores the new-text defaults of left, top and clockwise, clearing each group first
			// so only the default stays checked.
			tosbtnLinksbuendig.Checked = true;
			TextFormatVertZuruecksetzen();
			tosbtnKopfbuendig.Checked = true;
			TextFormatRichtungZuruecksetzen();
			tosbtnUhrzeigen.Checked = true;
		}
	}
}
