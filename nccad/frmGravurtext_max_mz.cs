/*
 * Dialog logic for creating or editing an engraving text object. It reads text, font, spacing,
 * alignment, placement points, angle and an optional running-number sequence from its controls and
 * writes them into slot 0 of the current file's CAD data, DAT.A.CAD_Daten[DAT.A.FileNr][0]. When
 * DAT.A.TextEditMode is 1, Load_Gravurtext_maxmz first fills slot 0 and the controls from the
 * marked object DAT.A.Marked_Objects[1]; otherwise the controls get defaults for a new text. Most
 * edit handlers lead into GravurMAXmz_Berechnen, which packs the controls into a KOSYTEXT, and
 * AnsichtAktualisieren, which also saves slot 0 through the master form and repaints its OpenGL
 * panel. Whether a handler acts at all depends on shared frmMaster state: the loaded-part counter
 * and the P1Ready/P2Ready flags that the two position boxes set.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using KOSY_UTILS;
using CM_M;
using STRUDAT;

namespace nccad
{
    public partial class frmGravurtext_max_mz : Form
    {
        /// <summary>
        /// Shared helper for the text-to-number conversions in this form; control values are parsed
        /// through it.
        /// </summary>
        KOSY_UTILS.StringUtils myStrUtls = new StringUtils();
        /// <summary>
        /// Owning main form, used to repaint its OpenGL panel, to save the working object and to
        /// cancel the CAD action when the dialog is closed.
        /// </summary>
        private frmMaster myMaster;

        /// <summary>
        /// Keeps the master reference for the lifetime of the dialog; the controls and their event
        /// wiring come from InitializeComponent.
        /// </summary>
        public frmGravurtext_max_mz(frmMaster meinMaster)
        {
            myMaster = meinMaster;
            InitializeComponent();
        }

        private void frmGravurtext_max_mz_Load(object sender, EventArgs e)
        {
            // Puts the sequence controls into a known starting state before loading: continue
            // mode, sequence off, project editing off, next number locked and the counter box grey
            // and read-only.
            rbtnFortfuehren.Checked = true;
            rbtnErsatz.Checked = false;
            cbxZahlenfolgeAktiv.Checked = false;
            cbxProjektEditieren.Checked = false;
            cbxProjektEditieren.Enabled = false;
            tbxFolgezahl.ReadOnly = true;
            tbxFolgezahl.Enabled = false;
            // The special-number box stays hidden until replacement mode is chosen in
            // rbtnErsatz_CheckedChanged.
            tbxtSonderzahl.Visible = false;
            tbxZaehlerstand.ReadOnly = true;
            tbxZaehlerstand.Enabled = false;
            tbxZaehlerstand.BackColor = Color.LightGray;
            // Zahlenfolge an M&Z wird automatisch durch CheckNumIngravur() in Load_Gravurtext_maxmz aktiviert
            Load_Gravurtext_maxmz();
            // beim Öffnen des Formulars werden je nach DeveloperFlag die Controls zur Zahlenfolge sichtbar / unsichtbar geschaltet
            // enthält der Gravurtext eine Zahl, startet die Zahlenfolge automatisch als aktiver Haken
            // die Sonderzahl wird ausgeblendet

            if (DAT.A.DevFlagGravurtextMitZahlenfolge) DecreaseFormHigh(gbxProjekt.Height);
            else
            {
                // Without the developer flag the whole sequence group's height is taken off the
                // form and the group is disabled, so none of its controls can be used. With the
                // flag only gbxProjekt's height is removed. If loading checked the sequence box,
                // the form had first grown by that same height, so the net change is zero.
                DecreaseFormHigh(gbxZaehler.Height);
                gbxZaehler.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the controls for either an existing text (TextEditMode 1) or a new one. It is
        /// public so the dialog can be reloaded from outside. Before branching, it resets both
        /// alignment groups, applies the language texts and rebuilds the font list.
        /// </summary>
        public void Load_Gravurtext_maxmz()
        {
            this.TextFormatVertZuruecksetzen();
            this.TextFormatHorizZuruecksetzen();
            // Left and top are the defaults for a new text; the existing-text branch clears and
            // overrides them.
            tosbtnLinksbuendig.Checked = true;
            tosbtnKopfbuendig.Checked = true;
            SetzeTexte();

            // The font list is rebuilt only when fonts are known. With a count of 0 the combo
            // keeps the items it already has, and later SelectedIndex assignments must stay within
            // that list.
            if (KOSY_UTILS.FontHandling.OldFontCount > 0)
            {
                cmbSchriftart.Items.Clear();
                for (int i = 0; i < KOSY_UTILS.FontHandling.OldFontCount; i++)
                {
                    cmbSchriftart.Items.Add(KOSY_UTILS.FontHandling.OldFont[i].Name);
                }
            }

            // Size choices and unit labels come from the shared font handling, which matches the
            // current point or millimetre unit.
            KOSY_UTILS.FontHandling.InitFontSizeCombo(cmbSchrifthoehe);
            KOSY_UTILS.FontHandling.InitFontSizeLabel(lblUnit, lblUnit1);
            // Starts from sequence off and continue mode; the existing-text branch may switch the
            // sequence back on below.
            cbxZahlenfolgeAktiv.Checked = false;
            rbtnFortfuehren.Checked = true;
            rbtnErsatz.Checked = false;

            if (DAT.A.TextEditMode == 1)
            {
                // Bei geladenen Gravurtexten werden die gesicherten Werte aus der Zeichnungsdatei ausgelesen und in den Controls aufbereitet
                ref STRUDAT.Strukturen.CAD_DATEN cAD_DATA = ref DAT.A.CAD_Daten[DAT.A.FileNr][0];
                // Through the ref local, slot 0 of the current file is assigned the marked
                // object's entry. The working slot that every handler edits therefore starts out
                // as the loaded text.
                cAD_DATA = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]];

                // Angles are stored in radians and shown in degrees: a FontAngle of 0.2618 rad
                // shows as 15.00.
                txtTextneigung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.FontAngle * 180.0 / Math.PI);
                txtLaufweite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.HSpacing);

                // Assigning the text raises rtbMaxMz_TextChanged, which only redraws when a part
                // is loaded for editing or both points are ready.
                this.rtbMaxMz.Text = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text;

                // This value is replaced further down by the unit-dependent line height.
                txtZeilenabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.LineHeight);
                // The rectangle angle Winkel1, stored in radians, appears in the W box in degrees
                // with three decimals.
                txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].Rechteck.Winkel1 * 180.0 / Math.PI);

                // The sequence boxes are filled from the stored values; the last-engraved and
                // last-simulated copies start equal to the counter.
                tbxStartzahl.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Startzahl.ToString());
                tbxSchrittweite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite.ToString());
                tbxZaehlerstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand.ToString());
                tbxLetztGraviert.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand.ToString());

                // The next number is the counter plus the step: counter 7 with step 1 shows 8. The
                // simulation copy below gets the same sum.
                tbxFolgezahl.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand +
                                                                                          DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
                tbxLetzteNumSim.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand.ToString());
                tbxFolgeNumSim.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Zaehlerstand +
                                                                                            DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Schrittweite);
                // Bei geladenen Texten wird die Zahlenfolge nur aktiv wenn in der Datei noch eine echte Zahl im Text steht
                // Wurde die letzte Ziffer gelöscht, gelten die Anfangseinstellungen der Gravurtextdatentypen
                if (OPGL_Draw.CheckNumInGravur(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.Text) &&
                     DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.ZahlenfolgeAktiv == true) cbxZahlenfolgeAktiv.Checked = true;
                else cbxZahlenfolgeAktiv.Checked = false;

                // die Controls für die Zahlenfolge werden ein/ausgeblendet
                if (cbxZahlenfolgeAktiv.Checked)
                {
                    // The two sub-groups follow the checkbox; the form height was already adjusted
                    // by cbxZahlenfolgeAktiv_CheckedChanged if the checkbox changed above.
                    gbxProjekt.Visible = true;
                    gbxFortfuehren.Visible = true;
                }
                else
                {
                    gbxProjekt.Visible = false;
                    gbxFortfuehren.Visible = false;
                }

                // The counter box is hidden while the counter still sits one step before the
                // start, before anything has been counted. Start 0, step 1 and counter -1 hide it;
                // counter 0 shows it.
                if (myStrUtls.StringToInt32(tbxZaehlerstand.Text) == myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text))
                    tbxZaehlerstand.Visible = false;
                else
                    tbxZaehlerstand.Visible = true;

                // Zeilenabstand in mm oder pt
                if (DAT.A.FontUnit == 0)
                {
                    // With FontUnit 0 (points) the stored millimetre line height is converted:
                    // 2.822 mm × 72 / 25.4 ≈ 8.000 pt. Any other unit shows the stored value
                    // unchanged.
                    txtZeilenabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.LineHeight * 72.0 / 25.4);
                }
                else
                {
                    txtZeilenabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.LineHeight);
                }

                // Both alignment groups are cleared again so that exactly one button per group
                // ends up checked after decoding TextAlign.
                TextFormatVertZuruecksetzen();
                TextFormatHorizZuruecksetzen();

                // TextAlign keeps the vertical alignment in bits 2-3: dividing by 4 and masking
                // with 3 gives 0 top, 1 bottom, 2 centred and 3 vertical justify. For TextAlign 6
                // this yields 1, bottom.
                switch ((DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign / 4) & 3)
                {
                    // vertikal zentrieren
                    case 2:
                        tosbtnVertZentrieren.Checked = true;
                        break;

                    // Fussbuendig
                    case 1:
                        tosbtnFussbuendig.Checked = true;
                        break;

                    //vertikaler Blocksatz
                    case 3:
                        tosbtnVertBlocksatz.Checked = true;
                        break;

                    //kopfbuendig
                    default:
                        tosbtnKopfbuendig.Checked = true;
                        break;
                }

                // Bits 0-1 hold the horizontal alignment: 0 left, 1 right, 2 centre, 3 justify.
                // For TextAlign 6 the mask gives 2, centred.
                switch (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.TextAlign & 3)
                {
                    // center
                    case 2:
                        tosbtnZentrieren.Checked = true;
                        break;

                    // rechts
                    case 1:
                        tosbtnRechtsbuendig.Checked = true;
                        break;

                    // blocksatz
                    case 3:
                        tosbtnBlocksatz.Checked = true;
                        break;

                    // links
                    default:
                        tosbtnLinksbuendig.Checked = true;
                        break;
                }

                // Selects the size entry that matches the loaded object.
                KOSY_UTILS.FontHandling.SetFontSizeComboIndex(cmbSchrifthoehe, DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]]);
                // Assigning the font index raises comboBox1_SelectedIndexChanged, which in edit
                // mode runs GravurMAXmz_Berechnen at once with the controls as filled so far.
                // FontNo must be a valid index into the rebuilt font list.
                cmbSchriftart.SelectedIndex = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].GravurText.FontNo;

                // For an existing text the project settings can be unlocked with the edit
                // checkbox, but they start locked.
                gbxFortfuehren.Enabled = true;
                cbxProjektEditieren.Enabled = true;
                ProjektEditierbar(false);
                rtbMaxMz.Focus();
            }
            else
            {
                // bei neuen Gravurtexten (&ZE) allgemeine Anfangswerte an den Controls setzen, die an den Datentyp CAD_DATA[File_Number][0] gekoppelt sind
                cmbSchrifthoehe.SelectedIndex = 2;
                // A new text starts with size entry 2 and the default font from the font handling.
                cmbSchriftart.SelectedIndex = KOSY_UTILS.FontHandling.OldKosyFontNo;
                // Line spacing starts at 1.3 times the chosen height: a height of 10 gives 13.000.
                txtZeilenabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", 1.3 * myStrUtls.StringToDouble(cmbSchrifthoehe.Text));
                // The defaults describe a sequence that has not started: start 0, step 1, counter
                // -1 (one step before the start), next number 0 and last engraved -1.
                tbxStartzahl.Text = "0";
                tbxSchrittweite.Text = "1";
                tbxZaehlerstand.Text = "-1";
                tbxFolgezahl.Text = "0";
                tbxtSonderzahl.Text = "0";
                tbxLetztGraviert.Text = "-1";
                tbxZaehlerstand.Visible = false;
                // Project editing is only offered for existing texts.
                cbxProjektEditieren.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecks all four horizontal alignment buttons; callers then check exactly one.
        /// </summary>
        private void TextFormatHorizZuruecksetzen()
        {
            tosbtnLinksbuendig.Checked = false;
            tosbtnZentrieren.Checked = false;
            tosbtnRechtsbuendig.Checked = false;
            tosbtnBlocksatz.Checked = false;
        }

        /// <summary>
        /// Unchecks all four vertical alignment buttons; callers then check exactly one.
        /// </summary>
        private void TextFormatVertZuruecksetzen()
        {
            tosbtnKopfbuendig.Checked = false;
            tosbtnVertBlocksatz.Checked = false;
            tosbtnVertZentrieren.Checked = false;
            tosbtnFussbuendig.Checked = false;
        }

        /// <summary>
        /// Only hides the dialog; the form instance stays alive.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        /// <summary>
        /// Handles a change of font selection. It recalculates only when there is something to
        /// draw: an existing text, a part loaded for editing, or a first point already placed.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXmz_Berechnen();
                return;
            }
        }

        /// <summary>
        /// Packs the current control values into a KOSYTEXT, stores it as the GravurText of slot 0
        /// and repaints the master's OpenGL panel. Nothing is stored when the trimmed text is
        /// empty. In construction mode (TextEditMode 0) the text is stored, but until both points
        /// are ready the user gets message WH232, focus moves to P1 and no repaint happens.
        /// </summary>
        public void GravurMAXmz_Berechnen()
        {
            string[] LINE = new string[1] { "" };
            short TEXTALIGN = 0;
            STRUDAT.Strukturen.KOSYTEXT KT = default(STRUDAT.Strukturen.KOSYTEXT);
            string Inhalt = "";
            string Z = "";

            // The trimmed copy is only used for the emptiness test; the stored text is
            // rtbMaxMz.Text as it stands.
            Inhalt = rtbMaxMz.Text.Trim();

            // Dos- LineFeed_Zeichen durch Leerzeichen ersetzen
            if (Inhalt.Length > 0)
            {
                // Scans each character for ASCII control codes below 32, such as line breaks.
                for (int i = 0; i < Inhalt.Length; i++)
                {
                    Z = KOSY_UTILS.StringUtils.Mid(Inhalt, i, 1);

                    if (System.Text.Encoding.ASCII.GetBytes(Z)[0] < 32)
                    {
                        Inhalt.Replace(Z, " ");
                    }
                }

                Inhalt = Inhalt.Trim();
            }

            if (Inhalt.Length > 0)
            {
                // NumLines counts the lines of the control itself, not of the trimmed string.
                LINE = this.rtbMaxMz.Lines;
                KT.NumLines = LINE.Length;

                if (KT.NumLines > 0)
                {
                    // The letter spacing is read like the other fields, rounded and kept within
                    // -32768..32767.
                    KT.HSpacing = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(myStrUtls.StringToDouble(txtLaufweite.Text))));
                    KT.Text = rtbMaxMz.Text;
                    // FontNo is the combo index and is -1 when no font is selected; that case is
                    // caught before the repaint below.
                    KT.FontNo = (short)cmbSchriftart.SelectedIndex;

                    // Points are converted to millimetres for storage: 8 pt × 25.4 / 72 ≈ 2.822
                    // mm. In millimetre mode the height and spacing are stored as typed.
                    if (DAT.A.FontUnit == 0)
                    {
                        // PUNKT
                        KT.FontHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text) * 25.4 / 72.0;
                        KT.LineHeight = myStrUtls.StringToDouble(txtZeilenabstand.Text) * 25.4 / 72.0;
                    }
                    else
                    {
                        // MILLIMETER
                        KT.FontHeight = myStrUtls.StringToDouble(cmbSchrifthoehe.Text);
                        KT.LineHeight = myStrUtls.StringToDouble(txtZeilenabstand.Text);
                    }

                    // The slant is stored in radians: 15° / 180 × π ≈ 0.2618.
                    KT.FontAngle = myStrUtls.StringToDouble(txtTextneigung.Text) / 180 * Math.PI;
                    KT.FontName = cmbSchriftart.Text;

                    // The horizontal code stays 0 (left) unless another horizontal button is
                    // checked.
                    KT.TextAlign = 0;

                    if (tosbtnZentrieren.Checked == true)
                    {
                        KT.TextAlign = 2;
                    }
                    else
                    {
                        if (tosbtnRechtsbuendig.Checked == true)
                        {
                            KT.TextAlign = 1;
                        }
                        else
                        {
                            if (tosbtnBlocksatz.Checked == true)
                            {
                                KT.TextAlign = 3;
                            }
                        }
                    }

                    // The vertical code stays 0 (top) unless another vertical button is checked.
                    TEXTALIGN = 0;

                    if (tosbtnVertZentrieren.Checked == true)
                    {
                        TEXTALIGN = 2;
                    }
                    else
                    {
                        if (tosbtnFussbuendig.Checked == true)
                        {
                            TEXTALIGN = 1;
                        }
                        else
                        {
                            if (tosbtnVertBlocksatz.Checked == true)
                            {
                                // Vertical justify needs at least two lines to spread; a single
                                // line falls back to top.
                                if (KT.NumLines < 2)
                                {
                                    TEXTALIGN = 0;
                                }
                                else
                                {
                                    TEXTALIGN = 3;
                                }
                            }
                        }
                    }

                    // The vertical code is shifted into bits 2-3 and merged with the horizontal
                    // bits. Centred (2) with bottom (1) gives 2 | 4 = 6, which
                    // Load_Gravurtext_maxmz decodes back.
                    TEXTALIGN = (Int16)(TEXTALIGN * 4);
                    KT.TextAlign = (Int16)(KT.TextAlign | TEXTALIGN);

                    // OPGL_Draw.CheckNumInGravur decides whether the text carries a number; the
                    // sequence values are then copied from their boxes as integers.
                    KT.GravurtextMitZaehler = OPGL_Draw.CheckNumInGravur(KT.Text);
                    KT.Startzahl = myStrUtls.StringToInt32(tbxStartzahl.Text);// Startzahl der Zählung kann im Projektordner editiert werden
                    KT.Schrittweite = myStrUtls.StringToInt32(tbxSchrittweite.Text);// Schrittweite der Zählung kann im Projektordner editiert werden
                    KT.Zaehlerstand = myStrUtls.StringToInt32(tbxZaehlerstand.Text);// interner aktueller Maschinenzählerwert
                    KT.Folgezahl = myStrUtls.StringToInt32(tbxFolgezahl.Text);// zur Maschinenausgabe der Nachfolgezahl
                    KT.LetztGraviert = myStrUtls.StringToInt32(tbxLetztGraviert.Text);// letzter an der Maschine ausgegebener Zählerwert
                    KT.LetzteNumSim = myStrUtls.StringToInt32(tbxLetzteNumSim.Text);// Zählerwert der im Simulationsfenster mit dem letzten Grafikelement angezeigt wird
                    KT.FolgeNumSim = myStrUtls.StringToInt32(tbxFolgeNumSim.Text);// Zählerwert der im Simulationsfenster mit dem Grafikelement angezeigt wird, das auf den  Gravurtext folgt
                    // Sondergravur follows the replacement radio button, and Sonderzahl is stored
                    // even when that mode is off.
                    KT.Sondergravur = rbtnErsatz.Checked;// wird eine Sondernummer graviert
                    KT.Sonderzahl = myStrUtls.StringToInt32(tbxtSonderzahl.Text);// eine Zahl, die über den fortlaufenden Zählwert geschrieben wird
                    KT.ZahlenfolgeAktiv = cbxZahlenfolgeAktiv.Checked;

                    // The whole KOSYTEXT replaces slot 0's GravurText, so every field not set
                    // above takes its default value.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText = KT;

                    if (DAT.A.TextEditMode == 0)
                    {
                        // Wenn sich das Gravurtextobjekt noch im Konstruktionsmodus befindet, ist die Konstruktion erst beim zweiten Punkt abgeschlossen
                        // bis zum 2. Punkt muss der Text erstmal warten
                        if ((frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready) == false)
                        {
                            _ = MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH232"));
                            txtPosition1.Focus();
                            return;
                        }
                    }
                }

                // With no font selected (index -1) the text is stored but not drawn.
                if (KT.FontNo < 0) return;
                this.myMaster.OpenGLPanel.Refresh();
            }
        }

        /// <summary>
        /// Handles a change of font size, with the same guard as the font selection.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXmz_Berechnen();
                return;
            }
        }

        /// <summary>
        /// Enter commits the point as if the box had been left. Key filtering is delegated to
        /// KeyboardUtils.IgnoriereAusserZahl.
        /// </summary>
        private void txtPosition1_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);

            if (e.KeyCode == Keys.Return)
            {
                this.txtPosition1_Leave(sender, e);
            }
        }

        /// <summary>
        /// Parses P1 as "x,y" relative to the drawing reference point and stores it as an absolute
        /// value in slot 0's rectangle and as the object's origin. Input is only taken while P1 is
        /// not yet placed, or once both points are placed; between the two points P1 is frozen. The
        /// placeholder "X,Y", an empty box and a single value without a comma are ignored. Example:
        /// with ZeichBezugX 100 and input "5,7", P1.X becomes 105.
        /// </summary>
        private void txtPosition1_Leave(object sender, EventArgs e)
        {
            if (frmMaster.CADValTemp.P1Ready == false || (frmMaster.CADValTemp.P1Ready == true && frmMaster.CADValTemp.P2Ready == true))
            {
                if (txtPosition1.Text != "X,Y" && txtPosition1.Text != "")
                {
                    {
                        string[] argstrings = myStrUtls.SplitString(txtPosition1.Text, new char[] { ',' });

                        if (argstrings.Length == 1)
                        {
                            return;
                        }
                        else if (argstrings.Length > 1)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X = this.myStrUtls.StringToDouble(argstrings[0]) + frmMaster.ZeichBezugX;
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y = this.myStrUtls.StringToDouble(argstrings[1]) + frmMaster.ZeichBezugY;
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Z = 0.0;
                            // Setting P1Ready opens the recalculation guards in the font, spacing
                            // and slant handlers.
                            frmMaster.CADValTemp.P1Ready = true;
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Enter commits P2 as if the box had been left.
        /// </summary>
        private void txtPosition2_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, true);

            if (e.KeyCode == Keys.Return)
            {
                this.txtPosition2_Leave(sender, e);
            }
        }

        /// <summary>
        /// Parses P2 the same way as P1, but only while P2 is not yet placed. If P1 is already
        /// placed, the corners are ordered, the boxes rewritten and the rectangle recalculated.
        /// Once both points exist, leaving the box only recalculates the rectangle.
        /// </summary>
        private void txtPosition2_Leave(object sender, EventArgs e)
        {
            if (frmMaster.CADValTemp.P2Ready == false)
            {
                if (txtPosition2.Text != "X,Y" && txtPosition2.Text != "")
                {
                    {
                        string[] argstrings = myStrUtls.SplitString(txtPosition2.Text, new char[] { ',' });

                        if (argstrings.Length == 1)
                        {
                            return;
                        }
                        else if (argstrings.Length > 1)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X = this.myStrUtls.StringToDouble(argstrings[0]) + frmMaster.ZeichBezugX;
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y = this.myStrUtls.StringToDouble(argstrings[1]) + frmMaster.ZeichBezugY;
                            frmMaster.CADValTemp.P2Ready = true;
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Z = 0.0;

                            // Corners can only be ordered and the rectangle derived once both
                            // points are known.
                            if (frmMaster.CADValTemp.P1Ready == true)
                            {
                                // Ordering puts P1 at the smaller X and the larger Y: P1 (10,5)
                                // and P2 (2,8) become P1 (2,8) and P2 (10,5).
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X > DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X)
                                {
                                    MAGL.Allgemein.Swap(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X, ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X);
                                }

                                // Denn bildschirmmäßig ist der Y Wert nach unten größer
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y > DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y)
                                {
                                    MAGL.Allgemein.Swap(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y, ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y);
                                }

                                // The boxes show the sorted coordinates relative to the drawing
                                // reference point, as they are entered, so what the user sees
                                // matches the stored rectangle.
                                txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," +
                                                     string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);

                                txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," +
                                                     string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);

                                // Refresh repaints both boxes right away with the reordered
                                // values.
                                txtPosition1.Refresh();
                                txtPosition2.Refresh();

                                // Zu bestimmen sind auch der Winkel zu der Position 1  bzw. 2
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
                            }
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            // In der Zeichnung wird nur eine Position genutzt, um einen Text zu plazieren
            else if(frmMaster.CADValTemp.P1Ready == true && frmMaster.CADValTemp.P2Ready == true)
            {
                // With both points already placed, only the rectangle is recomputed from the
                // stored corners.
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.RechteckBerechnen(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck);
            }
        }

        /// <summary>
        /// Reads the rotation angle in degrees into CADValTemp.Alpha and the rectangle's
        /// GradWinkel. The change from the previous GradWinkel, in radians, is formed by
        /// AddWinkelRad from the new angle and the negated old one. If both points exist or an
        /// existing text is edited, and the angle really changed, both rectangle angles turn by
        /// that change. The corners are then recomputed with the text's mirror flag, the origin
        /// follows P1 and the position boxes are rewritten. The placeholder "w", empty input and
        /// comma-separated input are ignored.
        /// </summary>
        private void txtWinkel_Leave(object sender, EventArgs e)
        {
            if (txtWinkel.Text != "w" && txtWinkel.Text != "")
            {
                {
                    string[] argstrings = myStrUtls.SplitString(txtWinkel.Text, new char[] { ',' });

                    if (argstrings.Length == 1)
                    {
                        frmMaster.CADValTemp.Alpha = this.myStrUtls.StringToDouble(argstrings[0]);
                        double WinkelDelta_rad = frmMaster.CADValTemp.Alpha / 180.0 * Math.PI;
                        WinkelDelta_rad = MAGL.TrigonometrieGeometrie.AddWinkelRad(WinkelDelta_rad, -(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel / 180.0 * Math.PI));
                        // The old angle is kept to tell a real change from re-entering the same
                        // value.
                        double WinkelAlt = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel = frmMaster.CADValTemp.Alpha;

                        //If the text has 2 positions, then we need calculate the rectangle (to be able to mirror the text)
                        if ((frmMaster.CADValTemp.P1Ready == true && frmMaster.CADValTemp.P2Ready == true) || DAT.A.TextEditMode == 1)
                        {
                            // Nothing turns when the change is zero or the entered angle equals
                            // the old one, so re-entering a value does not rotate the rectangle
                            // again.
                            if (WinkelDelta_rad != 0 && WinkelAlt != frmMaster.CADValTemp.Alpha)
                            {
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 = MAGL.TrigonometrieGeometrie.AddWinkelRad(WinkelDelta_rad, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1);
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel2 = MAGL.TrigonometrieGeometrie.AddWinkelRad(WinkelDelta_rad, DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel2);
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.GradWinkel = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 * 180.0 / Math.PI;

                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = MAGL.TrigonometrieGeometrie.GetEckKoordinatenText(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck, 
                                                                                                                                        DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.MirrorFlag);

                                // The origin moves to the recomputed P1, so the text stays
                                // anchored at that corner.
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Z;

                                txtPosition1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P1.Y - frmMaster.ZeichBezugY);

                                txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," +
                                    string.Format(CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY);

                                // At any angle other than 0, 90, 180 or 270 degrees the point
                                // boxes are disabled. The last three are matched within 1e-6; 0 is
                                // compared exactly.
                                if ((DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 != 0) &&
                                        (Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 - Math.PI) > 0.000001) &&
                                         (Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 - (Math.PI * 1.5)) > 0.000001) &&
                                          (Math.Abs(DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Winkel1 - (Math.PI / 2.0)) > 0.000001))
                                {
                                    txtPosition1.Enabled = false;
                                    txtPosition2.Enabled = false;
                                }
                            }
                        }

                        // AlphaReady is set whenever a single value was parsed, whether or not the
                        // rectangle was turned.
                        frmMaster.CADValTemp.AlphaReady = true;
                    }
                }
            }
        }

        /// <summary>
        /// Character spacing, like the font combos, only takes effect once there is something to
        /// draw.
        /// </summary>
        private void txtLaufweite_Leave(object sender, EventArgs e)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXmz_Berechnen();
                return;
            }
        }

        private void txtTextneigung_Leave(object sender, EventArgs e)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXmz_Berechnen();
                return;
            }
        }

        /// <summary>
        /// Enter commits the value as if the box had been left. These boxes pass false to
        /// IgnoriereAusserZahl, the position boxes pass true.
        /// </summary>
        private void txtWinkel_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);

            if (e.KeyCode == Keys.Return)
            {
                this.txtWinkel_Leave(sender, e);
            }
        }

        private void txtLaufweite_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);

            if (e.KeyCode == Keys.Return)
            {
                this.txtLaufweite_Leave(sender, e);
            }
        }

        private void txtTextneigung_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);

            if (e.KeyCode == Keys.Return)
            {
                this.txtTextneigung_Leave(sender, e);
            }
        }

        /// <summary>
        /// Replaces labels, group titles and toolbar tooltips with language texts looked up by
        /// numeric or string keys. The designer's German strings are only the first values shown.
        /// </summary>
        public void SetzeTexte()
        {
            this.lblLaufweite.Text = Sprache_nccad.TexteNccad.GetText(8579);
            this.lblZeilenabstand.Text = Sprache_nccad.TexteNccad.GetText(8580);
            this.lblTextneigung.Text = Sprache_nccad.TexteNccad.GetText(8581);
            this.lblUnit.Text = Sprache_nccad.TexteNccad.GetText(1244);
            this.gbxEinstellungen.Text = Sprache_nccad.TexteNccad.GetText("WH163");
            this.gbxText.Text = Sprache_nccad.TexteNccad.GetText("WH207");

            this.tosbtnAusschneiden.ToolTipText = Sprache_nccad.TexteNccad.GetText(3497);
            this.tosbtnKopieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3498);
            this.tosbtnEinfuegen.ToolTipText = Sprache_nccad.TexteNccad.GetText(3499);
            this.tosbtnRueckgaengig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3500);
            this.tosbtnLoeschen.ToolTipText = Sprache_nccad.TexteNccad.GetText(3501);

            this.tosbtnLinksbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3504);
            this.tosbtnZentrieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3505);
            this.tosbtnRechtsbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3506);
            this.tosbtnBlocksatz.ToolTipText = Sprache_nccad.TexteNccad.GetText(3524);

            this.tosbtnKopfbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3507);
            this.tosbtnVertZentrieren.ToolTipText = Sprache_nccad.TexteNccad.GetText(3508);
            this.tosbtnFussbuendig.ToolTipText = Sprache_nccad.TexteNccad.GetText(3509);
            this.tosbtnVertBlocksatz.ToolTipText = Sprache_nccad.TexteNccad.GetText(3525);
        }

        /// <summary>
        /// Each alignment button clears its group, checks itself and redraws if there is text.
        /// MouseDown is handled, so the change applies on press.
        /// </summary>
        private void tosbtnLinksbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            this.TextFormatHorizZuruecksetzen();
            tosbtnLinksbuendig.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnZentrieren_MouseDown(object sender, MouseEventArgs e)
        {
            this.TextFormatHorizZuruecksetzen();
            tosbtnZentrieren.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnRechtsbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            TextFormatHorizZuruecksetzen();
            tosbtnRechtsbuendig.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnBlocksatz_MouseDown(object sender, MouseEventArgs e)
        {
            this.TextFormatHorizZuruecksetzen();
            tosbtnBlocksatz.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnKopfbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            this.TextFormatVertZuruecksetzen();
            tosbtnKopfbuendig.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnVertZentrieren_MouseDown(object sender, MouseEventArgs e)
        {
            this.TextFormatVertZuruecksetzen();
            tosbtnVertZentrieren.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnFussbuendig_MouseDown(object sender, MouseEventArgs e)
        {
            this.TextFormatVertZuruecksetzen();
            tosbtnFussbuendig.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void tosbtnVertBlocksatz_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.TextFormatVertZuruecksetzen();
            tosbtnVertBlocksatz.Checked = true;
            if (rtbMaxMz.Text.Length > 0) this.AnsichtAktualisieren();
        }

        private void txtZeilenabstand_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);

            if (e.KeyCode == Keys.Return)
            {
                this.txtZeilenabstand_Leave(sender, e);
            }
        }

        /// <summary>
        /// Line spacing follows the same guard as the other text settings.
        /// </summary>
        private void txtZeilenabstand_Leave(object sender, EventArgs e)
        {
            if (DAT.A.TextEditMode == 1 || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                GravurMAXmz_Berechnen();
                return;
            }
        }

        /// <summary>
        /// Leaving the size box resets the line spacing to 1.3 times the height and replaces any
        /// manual spacing: a height of 12 gives 15.600. No recalculation follows here.
        /// </summary>
        private void comboBox2_Leave(object sender, EventArgs e)
        {
            double hoehe = 0.0;
            hoehe = this.myStrUtls.StringToDouble(cmbSchrifthoehe.Text);
            txtZeilenabstand.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", 1.3 * hoehe);
        }

        /// <summary>
        /// Cut and delete need a selection, so their buttons are re-evaluated after each mouse or
        /// key release in the text box.
        /// </summary>
        private void rtbMaxMz_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TosbtnEnabled();
        }

        /// <summary>
        /// Cut and delete are enabled only while text is selected.
        /// </summary>
        private void TosbtnEnabled()
        {
            if (this.rtbMaxMz.SelectionLength > 0)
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

        private void rtbMaxMz_KeyUp(object sender, KeyEventArgs e)
        {
            TosbtnEnabled();
        }

        /// <summary>
        /// The toolbar edit buttons act directly on the rich text box through its clipboard and
        /// undo methods.
        /// </summary>
        private void tosbtnAusschneiden_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rtbMaxMz.Cut();
        }

        private void tosbtnKopieren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rtbMaxMz.Copy();
        }

        private void tosbtnEinfuegen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rtbMaxMz.Paste();
        }

        private void tosbtnRueckgaengig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rtbMaxMz.Undo();
        }

        /// <summary>
        /// Deletes only a non-empty selection by replacing it with an empty string, then puts focus
        /// back in the text box.
        /// </summary>
        private void tosbtnLoeschen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (rtbMaxMz.SelectionLength > 0)
            {
                rtbMaxMz.SelectedText = "";
                rtbMaxMz.Focus();
            }
        }

        /// <summary>
        /// The window's close button never closes the form; closing is handed to the master's
        /// CADCAMAbbrechen(true) instead.
        /// </summary>
        private void frmGravurtext_max_mz_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Das Schließen durch das X des Formulars abbrechen
            e.Cancel = true;
            myMaster.CADCAMAbbrechen(true);
        }

        /// <summary>
        /// The caption's help button opens the help page for the drawing dialog. Cancelling the
        /// event stops the default context-help mode.
        /// </summary>
        protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "DialogfeldZeichnen.html");
        }

        /// <summary>
        /// An edit only redraws once the text can be placed: a part loaded for editing, or both
        /// points set. Before that, the text simply stays in the box until a later recalculation.
        /// </summary>
        private void rtbMaxMz_TextChanged(object sender, System.EventArgs e)
        {
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || (frmMaster.CADValTemp.P1Ready == true && frmMaster.CADValTemp.P2Ready == true))
            {
                AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// Recalculates slot 0, then saves it through CADObjektSave(0) when the object is
        /// placeable. It repaints in every case except when no font is selected.
        /// </summary>
        private void AnsichtAktualisieren()
        {
            this.GravurMAXmz_Berechnen();
            if (cmbSchriftart.SelectedIndex < 0) return;

            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || (frmMaster.CADValTemp.P1Ready == true && frmMaster.CADValTemp.P2Ready == true))
                this.myMaster.CADObjektSave(0);

            this.myMaster.OpenGLPanel.Refresh();
        }

        /// <summary>
        /// When the mouse leaves the sequence checkbox, the preview is refreshed so the number
        /// display follows the checkbox.
        /// </summary>
        private void cbxMitNummerierung_MouseLeave(object sender, System.EventArgs e)
        {
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || (frmMaster.CADValTemp.P1Ready == true && frmMaster.CADValTemp.P2Ready == true))
            {
                if (rtbMaxMz.Text.Length > 0) AnsichtAktualisieren();
            }
        }

        /// <summary>
        /// Shows or hides both sequence sub-groups and resizes the form by gbxProjekt's height.
        /// Growth and shrinkage stay paired because assigning Checked its current value raises no
        /// event. Project editing becomes available only for existing texts; switching the sequence
        /// off also unchecks and locks it.
        /// </summary>
        private void cbxZahlenfolgeAktiv_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxZahlenfolgeAktiv.Checked) // Zahlenfolge ist aktiviert
            {
                gbxProjekt.Visible = true;
                gbxFortfuehren.Visible = true;
                IncreaseFormHigh(gbxProjekt.Height);

                if (DAT.A.TextEditMode == 1)  // im Zeichnungsteileditor, bestehender Gravrtext ist anwählbar
                    cbxProjektEditieren.Enabled = true; // die Projekteinstellung kann aktiviert werden
            }
            else  // Zahlenfolge ist nicht aktiv
            {
                gbxProjekt.Visible = false;
                gbxFortfuehren.Visible = false;
                cbxProjektEditieren.Checked = false;
                cbxProjektEditieren.Enabled = false;
                DecreaseFormHigh(gbxProjekt.Height);
            }
        }

        /// <summary>
        /// Enter, like leaving the box, commits the start value.
        /// </summary>
        private void tbxStartzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetzeControl_Startzahl();
        }

        private void tbxStartzahl_Leave(object sender, EventArgs e)
        {
            SetzeControl_Startzahl();
        }

        /// <summary>
        /// Commits a new start value. For a new text, or when the counter is below the new start,
        /// the counter is set one step before the start so that the first engraved number equals
        /// the start: start 5 with step 2 gives counter 3, last engraved 3 and next 5. Otherwise
        /// the counter is kept and only the derived boxes are updated. The start box is then locked
        /// until project editing is switched on again.
        /// </summary>
        private void SetzeControl_Startzahl()
        {
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
            {
                // im Konstruktionsmodus muss der Zählerstand dem Übergabewert angepasst werden, denn Textschreiben(Modus ZG0) rechnet immer +-Schrittweite
                // wenn also zuerst ein Text mit & geschrieben wird und dann wird der Startwert bzw. Schrittweite verändert,
                // muss der Zählerstand am Text angepasst werden
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            }

            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            tbxStartzahl.BackColor = Color.LightGray;
            tbxStartzahl.ReadOnly = true;
            tbxStartzahl.Enabled = false;
            AnsichtAktualisieren();
        }

        private void tbxSchrittweite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SetzeControl_Schrittweite();
        }

        private void tbxSchrittweite_Leave(object sender, EventArgs e)
        {
            SetzeControl_Schrittweite();
        }

        /// <summary>
        /// Applies the same commit to the step. For a new text, start 0 with a new step of 5 gives
        /// counter -5 and next 0. The step box is locked afterwards.
        /// </summary>
        private void SetzeControl_Schrittweite()
        {
            if (DAT.A.TextEditMode != 1 || myStrUtls.StringToInt32(tbxZaehlerstand.Text) < myStrUtls.StringToInt32(tbxStartzahl.Text))
            {
                // im Konstruktionsmodus muss der Zählerstand dem Übergabewert angepasst werden, denn Textschreiben(Modus ZG0) rechnet immer +-Schrittweite
                // wenn also zuerst ein Text mit & geschrieben wird und dann wird der Startwert bzw. Schrittweite verändert,
                // muss der Zählerstand am Text angepasst werden
                tbxZaehlerstand.Text = (myStrUtls.StringToInt32(tbxStartzahl.Text) - myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();
            }
            tbxLetztGraviert.Text = tbxLetzteNumSim.Text = myStrUtls.StringToInt32(tbxZaehlerstand.Text).ToString();
            tbxFolgezahl.Text = tbxFolgeNumSim.Text = (myStrUtls.StringToInt32(tbxZaehlerstand.Text) + myStrUtls.StringToInt32(tbxSchrittweite.Text)).ToString();

            tbxSchrittweite.ReadOnly = true;
            tbxSchrittweite.Enabled = false;
            tbxSchrittweite.BackColor = Color.LightGray;
            AnsichtAktualisieren();
        }

        /// <summary>
        /// Enter, like leaving the box, commits the special number.
        /// </summary>
        private void Sonderzahl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetzeControl_Sonderzahl();
            }
        }

        private void tbxSonderzahl_Leave(object sender, EventArgs e)
        {
            SetzeControl_Sonderzahl();
        }

        /// <summary>
        /// The special number only leads to a redraw once the text can be placed (loaded part or
        /// first point). Otherwise message WH232 is shown and nothing is recalculated.
        /// </summary>
        private void SetzeControl_Sonderzahl()
        {
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || frmMaster.CADValTemp.P1Ready == true)
            {
                tbxtSonderzahl.BackColor = Color.LightGray;
                AnsichtAktualisieren();
            }
            else
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH232"));
        }

        /// <summary>
        /// Continue mode locks and greys the special-number box; its text and visibility are left
        /// as they are.
        /// </summary>
        private void rbtnFortfuehren_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnFortfuehren.Checked)
            {
                rbtnErsatz.Checked = false;
                tbxtSonderzahl.ReadOnly = true;
                tbxtSonderzahl.Enabled = false;
                tbxtSonderzahl.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Project settings are editable only with the sequence on, the edit box checked and
        /// replacement mode off; any other combination locks them.
        /// </summary>
        private void cbxProjektEditieren_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxZahlenfolgeAktiv.Checked && cbxProjektEditieren.Checked && !rbtnErsatz.Checked) ProjektEditierbar(true);
            else ProjektEditierbar(false); // im Editor muss der Schalter unabhängig von der Ersatznummer geschaltet werden
        }

        /// <summary>
        /// With true, start and step are unlocked and turn yellow, the counter stays read-only and
        /// grey, and replacement mode is left. With false, all three boxes are locked and grey.
        /// </summary>
        private void ProjektEditierbar(bool enabled)
        {
            if (enabled)
            {
                rbtnErsatz.Checked = false;
                tbxStartzahl.ReadOnly = false;
                tbxStartzahl.Enabled = true;
                tbxSchrittweite.ReadOnly = false;
                tbxSchrittweite.Enabled = true;
                tbxZaehlerstand.ReadOnly = true;
                tbxZaehlerstand.Enabled = false;
                tbxStartzahl.BackColor = tbxSchrittweite.BackColor = Color.FromArgb(255, 255, 128);
                tbxZaehlerstand.BackColor = Color.LightGray;
            }
            else
            {
                tbxStartzahl.ReadOnly = tbxSchrittweite.ReadOnly = tbxZaehlerstand.ReadOnly = true;
                tbxStartzahl.Enabled = tbxSchrittweite.Enabled = tbxZaehlerstand.Enabled = false;
                tbxStartzahl.BackColor = tbxSchrittweite.BackColor = tbxZaehlerstand.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Turning replacement mode on shows the special-number box reset to 0 and focuses it;
        /// turning it off resets the box to 0 and hides it. Nothing happens until a part is loaded
        /// for editing or both points are set and the text contains a number.
        /// </summary>
        private void rbtnErsatz_CheckedChanged(object sender, EventArgs e)
        {
            // hier muss der Zeichnungszustand des Gravurtextobjektes überprüft werden, denn der Haken muss vom Start (noch keine Zeichnung im Fenster, des Objektes Typ 2/Konstruktionsstatus) 
            // von dem Zugriff in colnc abgeblockt werden. Die Ersatznummer ist ja ein Schalter, der die Zahlenreihe an einer bestimmten Stelle verändern soll
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 || (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && TextMitZaehler(rtbMaxMz.Text)))
            {
                if (rbtnErsatz.Checked)
                {
                    rbtnFortfuehren.Checked = false;
                    tbxtSonderzahl.Visible = true;
                    tbxtSonderzahl.ReadOnly = false;
                    tbxtSonderzahl.Enabled = true;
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
        /// Reports whether the text contains a number, as decided by OPGL_Draw.CheckNumInGravur.
        /// </summary>
        private static bool TextMitZaehler(string Gravtext)
        {
            bool mitZaehlerwert = false;
            mitZaehlerwert = OPGL_Draw.CheckNumInGravur(Gravtext);
            return mitZaehlerwert;
        }

        /// <summary>
        /// Adds the given pixel amount to the form height; paired with DecreaseFormHigh as the
        /// sequence groups appear and disappear.
        /// </summary>
        private void IncreaseFormHigh(int amount)
        {
            this.Height += amount;
        }

        private void DecreaseFormHigh(int amount)
        {
            this.Height -= amount;
        }

        /// <summary>
        /// Resets the alignment to left and top; public so it can be called from outside the
        /// dialog.
        /// </summary>
        public void TextFormatZuruecksetzen()
        {
            this.TextFormatHorizZuruecksetzen();
            tosbtnLinksbuendig.Checked = true;
            this.TextFormatVertZuruecksetzen();
            tosbtnKopfbuendig.Checked = true;
        }
    }
}
