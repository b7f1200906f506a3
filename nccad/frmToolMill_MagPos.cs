/*
 * Shows and edits a table of 20 milling tools held in DAT.A, each with a diameter, a shank length,
 * a name and an optional magazine position, split over two tabs of ten rows. The constructor
 * gathers the designer controls into arrays indexed by tool number and attaches shared handlers.
 * Load fills the rows from DAT.A.ToolsPos and enables fields from the mode flags in DAT.A. The
 * geometry and remove buttons mostly change the on-screen row and DAT.A.ToolsFileName. Save checks
 * the numbers, writes the rows into DAT.A.ToolsPosEinfach or DAT.A.ToolsPos by mode, rejects a
 * magazine position used twice and saves the private ini file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DAT;
using MISC;
using Sprache_nccad;
using KOSY_UTILS;
using DEV_UTILS;
using System.IO;

namespace nccad
{
    /// <summary>
    /// Modal tool-table dialog; every handler reads and writes the shared global DAT.A rather than
    /// state passed in by the caller.
    /// </summary>
    public class frmToolMill_MagPos : Form
    {
        /// <summary>
        /// Each per-row array except Units has 21 slots, so that the tool number can be used
        /// directly as the index: slot 0 holds a dummy control that is not placed on the form, and
        /// slots 1..20 hold the rows T1..T20.
        /// </summary>
        private TextBox[] Durchmesser;
        private TextBox[] Laenge;
        private Label[] Werkzeuge;
        /// <summary>
        /// Units has no dummy slot: entries 0..19 are the diameter unit labels for T1..T20 and
        /// entries 20..39 are the length unit labels for the same tools.
        /// </summary>
        private Label[] Units;
        private TextBox[] WerkzeugName;
        private Button[] Entfernen;
        private Button[] GeometrieAendern;
        private ComboBox[] MagazinPositionen;
        private KOSY_UTILS.StringUtils mySU = new StringUtils();
        private TextDatei myTD = new TextDatei();
        /// <summary>
        /// These dummies fill slot 0 of the arrays, so that loops starting at 0 never meet a null
        /// element.
        /// </summary>
        private ComboBox cmbDummy;
        private TextBox txtDummy;
        private Label lblDummy;
        private Button btnDummy;
        private Color conflictColor;
        private Color resetColor;
        //---------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------
        public frmToolMill_MagPos()
        {
            // This call must run first, because every array below copies references to designer
            // fields that are still null until InitializeComponent has created them.
            this.InitializeComponent();

            // One dummy TextBox is shared by slot 0 of Durchmesser, Laenge and WerkzeugName.
            this.txtDummy = new TextBox();
            this.Durchmesser = new TextBox[21]
            {
                this.txtDummy,
                this.txtWzDiam1,
                this.txtWzDiam2,
                this.txtWzDiam3,
                this.txtWzDiam4,
                this.txtWzDiam5,
                this.txtWzDiam6,
                this.txtWzDiam7,
                this.txtWzDiam8,
                this.txtWzDiam9,
                this.txtWzDiam10,
                this.txtWzDiam11,
                this.txtWzDiam12,
                this.txtWzDiam13,
                this.txtWzDiam14,
                this.txtWzDiam15,
                this.txtWzDiam16,
                this.txtWzDiam17,
                this.txtWzDiam18,
                this.txtWzDiam19,
                this.txtWzDiam20
            };
            this.Laenge = new TextBox[21]
            {
                this.txtDummy,
                this.txtWzLength1,
                this.txtWzLength2,
                this.txtWzLength3,
                this.txtWzLength4,
                this.txtWzLength5,
                this.txtWzLength6,
                this.txtWzLength7,
                this.txtWzLength8,
                this.txtWzLength9,
                this.txtWzLength10,
                this.txtWzLength11,
                this.txtWzLength12,
                this.txtWzLength13,
                this.txtWzLength14,
                this.txtWzLength15,
                this.txtWzLength16,
                this.txtWzLength17,
                this.txtWzLength18,
                this.txtWzLength19,
                this.txtWzLength20
            };
            this.lblDummy = new Label();
            this.Werkzeuge = new Label[21]
            {
                this.lblDummy,
                this.lblWerkzeugT1,
                this.lblWerkzeugT2,
                this.lblWerkzeugT3,
                this.lblWerkzeugT4,
                this.lblWerkzeugT5,
                this.lblWerkzeugT6,
                this.lblWerkzeugT7,
                this.lblWerkzeugT8,
                this.lblWerkzeugT9,
                this.lblWerkzeugT10,
                this.lblWerkzeugT11,
                this.lblWerkzeugT12,
                this.lblWerkzeugT13,
                this.lblWerkzeugT14,
                this.lblWerkzeugT15,
                this.lblWerkzeugT16,
                this.lblWerkzeugT17,
                this.lblWerkzeugT18,
                this.lblWerkzeugT19,
                this.lblWerkzeugT20
            };
            // The 40 entries are only used by SetzeTexte, which sets the same unit text on all of
            // them.
            this.Units = new Label[40]
            {
                this.lblMMDurchmesser1,
                this.lblMMDurchmesser2,
                this.lblMMDurchmesser3,
                this.lblMMDurchmesser4,
                this.lblMMDurchmesser5,
                this.lblMMDurchmesser6,
                this.lblMMDurchmesser7,
                this.lblMMDurchmesser8,
                this.lblMMDurchmesser9,
                this.lblMMDurchmesser10,
                this.lblMMDurchmesser11,
                this.lblMMDurchmesser12,
                this.lblMMDurchmesser13,
                this.lblMMDurchmesser14,
                this.lblMMDurchmesser15,
                this.lblMMDurchmesser16,
                this.lblMMDurchmesser17,
                this.lblMMDurchmesser18,
                this.lblMMDurchmesser19,
                this.lblMMDurchmesser20,
                this.lblMMLaenge1,
                this.lblMMLaenge2,
                this.lblMMLaenge3,
                this.lblMMLaenge4,
                this.lblMMLaenge5,
                this.lblMMLaenge6,
                this.lblMMLaenge7,
                this.lblMMLaenge8,
                this.lblMMLaenge9,
                this.lblMMLaenge10,
                this.lblMMLaenge11,
                this.lblMMLaenge12,
                this.lblMMLaenge13,
                this.lblMMLaenge14,
                this.lblMMLaenge15,
                this.lblMMLaenge16,
                this.lblMMLaenge17,
                this.lblMMLaenge18,
                this.lblMMLaenge19,
                this.lblMMLaenge20
            };
            this.WerkzeugName = new TextBox[21]
            {
                this.txtDummy,
                this.txtNameT1,
                this.txtNameT2,
                this.txtNameT3,
                this.txtNameT4,
                this.txtNameT5,
                this.txtNameT6,
                this.txtNameT7,
                this.txtNameT8,
                this.txtNameT9,
                this.txtNameT10,
                this.txtNameT11,
                this.txtNameT12,
                this.txtNameT13,
                this.txtNameT14,
                this.txtNameT15,
                this.txtNameT16,
                this.txtNameT17,
                this.txtNameT18,
                this.txtNameT19,
                this.txtNameT20
            };
            // btnDummy sits at slot 0 of both GeometrieAendern and Entfernen, so the Click loops
            // below attach both handlers to it.
            this.btnDummy = new Button();
            this.GeometrieAendern = new Button[21]
            {
                this.btnDummy,
                this.btnGeoTool1,
                this.btnGeoTool2,
                this.btnGeoTool3,
                this.btnGeoTool4,
                this.btnGeoTool5,
                this.btnGeoTool6,
                this.btnGeoTool7,
                this.btnGeoTool8,
                this.btnGeoTool9,
                this.btnGeoTool10,
                this.btnGeoTool11,
                this.btnGeoTool12,
                this.btnGeoTool13,
                this.btnGeoTool14,
                this.btnGeoTool15,
                this.btnGeoTool16,
                this.btnGeoTool17,
                this.btnGeoTool18,
                this.btnGeoTool19,
                this.btnGeoTool20
            };
            this.Entfernen = new Button[21]
            {
                this.btnDummy,
                this.btnEntfernen1,
                this.btnEntfernen2,
                this.btnEntfernen3,
                this.btnEntfernen4,
                this.btnEntfernen5,
                this.btnEntfernen6,
                this.btnEntfernen7,
                this.btnEntfernen8,
                this.btnEntfernen9,
                this.btnEntfernen10,
                this.btnEntfernen11,
                this.btnEntfernen12,
                this.btnEntfernen13,
                this.btnEntfernen14,
                this.btnEntfernen15,
                this.btnEntfernen16,
                this.btnEntfernen17,
                this.btnEntfernen18,
                this.btnEntfernen19,
                this.btnEntfernen20
            };
            // Filling items and setting SelectedIndex on this dummy combo in Load is harmless,
            // because it is never shown.
            this.cmbDummy = new ComboBox();
            this.MagazinPositionen = new ComboBox[21]
            {
                this.cmbDummy,
                this.cmbMagPos1,
                this.cmbMagPos2,
                this.cmbMagPos3,
                this.cmbMagPos4,
                this.cmbMagPos5,
                this.cmbMagPos6,
                this.cmbMagPos7,
                this.cmbMagPos8,
                this.cmbMagPos9,
                this.cmbMagPos10,
                this.cmbMagPos11,
                this.cmbMagPos12,
                this.cmbMagPos13,
                this.cmbMagPos14,
                this.cmbMagPos15,
                this.cmbMagPos16,
                this.cmbMagPos17,
                this.cmbMagPos18,
                this.cmbMagPos19,
                this.cmbMagPos20
            };

            conflictColor = Color.Red;

            // resetColor
            resetColor = cmbMagPos1.ForeColor;

            //---------------------------------------------------------------------------------------------------
            //   Eventhandler setzen
            //---------------------------------------------------------------------------------------------------
            int i;

            // Leave-Eventhandler
            for (i = 0; i < Durchmesser.Length; i++)
            {
                // These loops start at 0, so the dummy boxes also get the handlers; in the Leave
                // handler the dummy is never matched, because only slots 1..20 are checked against
                // the sender.
                Durchmesser[i].Leave += new System.EventHandler(this.allTxt_Leave);
            }
            for (i = 0; i < Laenge.Length; i++)
            {
                Laenge[i].Leave += new System.EventHandler(this.allTxt_Leave);
            }


            // Click-Eventhandler
            for (i = 0; i < GeometrieAendern.Length; i++)
            {
                // Every geometry button shares one handler, which finds its own row by testing
                // which button has focus rather than by reading the sender.
                GeometrieAendern[i].Click += new System.EventHandler(this.GeometrieAendern_Click);
            }
            for (i = 0; i < Entfernen.Length; i++)
            {
                Entfernen[i].Click += new System.EventHandler(this.Entfernen_Click);
            }

            // KeyDown-Eventhandler
            for (i = 0; i < Durchmesser.Length; i++)
            {
                // Key filtering is attached only to the diameter and length boxes; the name boxes
                // accept any text.
                Durchmesser[i].KeyDown += new System.Windows.Forms.KeyEventHandler(this.allTxt_KeyDown);
            }
            for (i = 0; i < Laenge.Length; i++)
            {
                Laenge[i].KeyDown += new System.Windows.Forms.KeyEventHandler(this.allTxt_KeyDown);
            }
        }

        //---------------------------------------------------------------------------------------------------
        //  Daten für alle Werkzeuge aus DAT.A.ToolsPos[] auslesen
        //---------------------------------------------------------------------------------------------------
        private void frmWerkzeugeMill_Load(object sender, EventArgs e)
        {
            // a holds the message text and b records whether the session was started in the other
            // correction mode; both are set in the branches further down.
            String	a = String.Empty;
            bool	b = false;

            // Any exception during setup is shown as a message box, and every step after the
            // failing one is skipped, so the dialog can open half-initialised.
            try
            {
                // Alle Texte und Beschriftungen des Forms initialisieren
                SetzeTexte();

                // alle TextBoxen (Werkzeuge 1...20) mit Werkzeug-Parametern einfüllen
                for (int i = 1; i <= 20; i++)
                {
                    // Durchmesser und Schaftlänge
                    Durchmesser[i].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Size * 2);
                    // The length is shown as stored, whereas the diameter box on the line above
                    // shows Size doubled, so a stored Size of 3 appears as a diameter of 6.
                    Laenge[i].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Length);
                    WerkzeugName[i].Text = DAT.A.ToolsPos[i].Name;
                    // A row counts as a defined tool only when both Size and Length are positive;
                    // a zero in either value leaves its magazine combo disabled at this point.
                    if (DAT.A.ToolsPos[i].Size > 0 && DAT.A.ToolsPos[i].Length > 0)
                    {
                        MagazinPositionen[i].Enabled = true;
                    }
                    else
                    {
                        MagazinPositionen[i].Enabled = false;
                    }
                }

                // Loechmaschine mit Bestueckungseinrichter:
                //   - Felder sperren fuer: Durchmesser / Laenge
                //   Neuer Text in der Titlebar
                if (DAT.A.ToolBestuecken)       // Boolean in mcsOptions.xml gesetzt
                {
                    // These locks run before the mode block below, and in Einfach mode that block
                    // enables diameter and length again, so the order of the blocks decides the
                    // final state.
                    for (int i = 1; i < Laenge.Length; i++)
                    {
                        Laenge[i].Enabled = false;
                    }
                    for (int i = 1; i < Durchmesser.Length; i++)
                    {
                        Durchmesser[i].Enabled = false;
                    }
                    // With the save button hidden, the new values can leave the dialog only
                    // through the clear-table button.
                    btnSpeichern.Visible = false;
                    // The title set here is replaced again only if SetzeTexte runs later;
                    // SetzeTexte has already run at the start of Load.
                    this.Text = Sprache_nccad.TexteNccad.GetText(5508);
                }

                // When CheckWzWechsel is set, each combo gets "--" at index 0 followed by the
                // positions 1..MaxMagazinPositionen, so SelectedIndex equals the stored position
                // number.
                if (DAT.A.CheckWzWechsel)
                {
                    for (int i = 1; i <= 20; i++)
                    {
                        MagazinPositionen[i].Items.Add("--");
                        for (int j = 1; j <= DAT.A.MaxMagazinPositionen; j++)
                            MagazinPositionen[i].Items.Add(j.ToString());
                        // For example, a stored MagazinPos of 5 selects index 5, which shows "5";
                        // a stored value above MaxMagazinPositionen makes SelectedIndex throw, and
                        // the catch below then reports it.
                        if (DAT.A.ToolsPos[i].MagazinPos > 0)
                            MagazinPositionen[i].SelectedIndex = DAT.A.ToolsPos[i].MagazinPos;
                        else
                            MagazinPositionen[i].SelectedIndex = 0;
                        // This turns on every combo, including rows whose tool has no size, and so
                        // overrides the Enabled value set in the first loop.
                        MagazinPositionen[i].Enabled = true;
                    }
                }
                else
                {
                    // Without tool change, every combo, the dummy at index 0 included, holds only
                    // "--" at index 0 and stays disabled, so Save stores 0 for every row.
                    for (int i = 0; i <= 20; i++)
                    {
                        MagazinPositionen[i].Items.Add("--");
                        MagazinPositionen[i].SelectedIndex = 0;
                        MagazinPositionen[i].Enabled = false;
                    }
                }

                // User startet im ERWEITERT-MODUS
                if (DAT.A.CheckWzKorrEinf_aktiv && DAT.A.InitCheckWzKorrErw_Merk)   // Einfach-Modus ist noch aktiv
                {
                    // This case arises when the simple-mode flag is active but the session was
                    // initialised in extended mode; the message asks for a restart.
                    a = String.Concat(
                        "nccad wurde im Erweitert-Modus gestartet.\r\n",
                        "Sie müssen nccad neu starten\r\n",
                        "um den Werkzeg-Korrekturspeicher im Einfach-Modus zu benutzen.");
                    b = true;
                }
                //User startet im EINFACH-MODUS
                else if (DAT.A.CheckWzKorrErw_aktiv && DAT.A.InitCheckWzKorrEinf_Merk)   // Erweitert-Modus ist noch aktiv
                {
                    // This is the mirror case: the extended-mode flag is active, but the session
                    // was initialised in simple mode.
                    a = String.Concat(
                        "nccad wurde im Einfach-Modus gestartet.\r\n",
                        "Sie müssen nccad neu starten\r\n",
                        "um den Werkzeg-Korrekturspeicher im Erweitert-Modus zu benutzen.");
                    b = true;
                }

                if (b) // im verkehrten Modus gestartet
                {
                    // In the mismatched mode, both tool group boxes and the save and clear buttons
                    // are disabled, so only cancel remains usable.
                    this.gbxWerkzeuge1.Enabled = gbxWerkzeuge2.Enabled = btnSpeichern.Enabled = this.btnTabelleLoeschen.Enabled = false;
                    MessageBox.Show(a, "ACHTUNG!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else    // im richtigen Modus gestartet
                {
                    // Toolname mit ToolTipp um das Problem mit der Uebersetzung der
                    // Werkzeugbezeichnung zu informieren
                    for (int i = 1; i < WerkzeugName.Length; i++)
                    {
                        WerkzeugName[i].Enabled = true;
                        // The tooltip repeats the full name, so that a name wider than the
                        // 110-pixel box can still be read by hovering.
                        toolTip1.SetToolTip(WerkzeugName[i], WerkzeugName[i].Text);
                    }

                    // The Merk flags record the mode the session was started in, and they decide
                    // which columns can be edited: in simple mode the numbers are typed in, while
                    // in extended mode they come from geometry files.
                    if (DAT.A.InitCheckWzKorrEinf_Merk) // im EINFACH-Modus
                    {
                        for (int i = 1; i < Durchmesser.Length; i++)
                        {
                            Durchmesser[i].Enabled = true;
                        }
                        for (int i = 1; i < Laenge.Length; i++)
                        {
                            Laenge[i].Enabled = true;
                        }
                        for (int i = 1; i < GeometrieAendern.Length; i++)
                        {
                            GeometrieAendern[i].Enabled = false;
                        }
                        for (int i = 1; i < Entfernen.Length; i++)
                        {
                            Entfernen[i].Enabled = true;
                        }
                    }
                    else if (DAT.A.InitCheckWzKorrErw_Merk)     // im ERWEITERT-Modus
                    {
                        for (int i = 1; i < Durchmesser.Length; i++)
                        {
                            Durchmesser[i].Enabled = false;
                        }
                        for (int i = 1; i < Laenge.Length; i++)
                        {
                            Laenge[i].Enabled = false;
                        }
                        for (int i = 1; i < WerkzeugName.Length; i++)
                        {
                            // ReadOnly is used instead of Enabled, so the name stays selectable
                            // and its tooltip still works while it cannot be edited.
                            WerkzeugName[i].ReadOnly = true;
                        }
                        for (int i = 1; i < GeometrieAendern.Length; i++)
                        {
                            GeometrieAendern[i].Enabled = true;
                        }
                        for (int i = 1; i < Entfernen.Length; i++)
                        {
                            Entfernen[i].Enabled = true;
                        }
                    }
                }

                // For this one customer number, the length fields are enabled again after every
                // rule above; because this block runs last, it overrides both the loader lock and
                // the extended-mode lock.
                if (DAT.A.Kundennummer == 26341)
                {
                    for (int i = 1; i < Laenge.Length; i++)
                    {
                        Laenge[i].Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the dialog stays open with whatever state
                // was reached.
                MessageBox.Show(ex.Message);
            }
        }

        //---------------------------------------------------------------------------------------------------
        //
        //---------------------------------------------------------------------------------------------------
        private void btnTabelleLoeschen_Click(object sender, EventArgs e)
        {
            string s;
            int i = 0;
            // Text "WH432" is the confirmation prompt; nothing is changed unless the user answers
            // OK.
            s = Sprache_nccad.TexteNccad.GetText("WH432");
            if (MessageBox.Show(s,
                                Application.ProductName + "-" + Sprache_nccad.TexteNccad.GetText(3748),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {

                // Which table is cleared depends on CheckWzKorrEinf_aktiv alone, not on the Merk
                // start flags that Load and Save use.
                if (DAT.A.CheckWzKorrEinf_aktiv)
                {
                    for (i = 1; i <= 20; i++)
                    {
                        DAT.A.ToolsPosEinfach[i].Size = 0;
                        DAT.A.ToolsPosEinfach[i].Length = 0;
                        // The screen is refreshed from the zeroed values, so the boxes show
                        // exactly what is now stored.
                        Durchmesser[i].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPosEinfach[i].Size * 2);
                        Laenge[i].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPosEinfach[i].Length);
                        WerkzeugName[i].Text = Sprache_nccad.TexteNccad.GetText(4158);
                        // The stored name becomes the localised text for an unused slot rather
                        // than an empty string.
                        DAT.A.ToolsPosEinfach[i].Name = WerkzeugName[i].Text;
                    }

                }
                else
                {
                    for (i = 1; i <= 20; i++)
                    {
                        DAT.A.ToolsPos[i].Size = 0;
                        DAT.A.ToolsPos[i].Length = 0;
                        // Only the extended table is also given a zero Width, and only it also
                        // loses its file name and magazine position.
                        DAT.A.ToolsPos[i].Width = 0;
                        Durchmesser[i].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Size * 2);
                        Laenge[i].Text = KOSY_UTILS.StringUtils.DoubleInString(DAT.A.ToolsPos[i].Length);
                        WerkzeugName[i].Text = Sprache_nccad.TexteNccad.GetText(4158);  // "unbenutzt"
                        DAT.A.ToolsPos[i].Name = WerkzeugName[i].Text;
                        DAT.A.ToolsPos[i].FileName = "";
                        // ToolsFileName is zero-based, so tool i is kept at index i - 1; tool 1 is
                        // at index 0.
                        DAT.A.ToolsFileName[i - 1] = "";
                        // Magazine position 0 matches the "--" entry.
                        DAT.A.ToolsPos[i].MagazinPos = 0;
                    }
                }
                // These resets of the remembered axis values and of the measured flag are applied
                // in both modes.
                DAT.A.WLAbsZAlt = 0;
                DAT.A.NoToolMeasured = true;
                DAT.A.WLAbsXAlt = 0;
                // The cleared table is saved at once and the dialog closes, so the on-screen
                // combos are not reset.
                FileImportExport.SavePrivateIniFile();
                this.Close();
            }
        }

        //------------------------------------------------------
        //  btnAbbrechen_Click
        //------------------------------------------------------
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // The designer also sets DialogResult.Cancel on this button; nothing in DAT.A is
            // written on this path.
            this.Close();
        }

        //------------------------------------------------------
        //  btnSpeichern_Click
        //------------------------------------------------------
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Zahlen vorab pruefen, damit keine Zeile halb uebernommen wird
            bool bUebernehmen = (DAT.A.CheckWzKorrEinf_aktiv && DAT.A.InitCheckWzKorrEinf_Merk)
                                || (DAT.A.CheckWzKorrErw_aktiv && !DAT.A.InitCheckWzKorrEinf_Merk);
            // Float accepts surrounding spaces, a sign, a decimal point and an exponent, and
            // AllowThousands also accepts commas; with the invariant culture a comma is read as a
            // group separator, so "6,5" passes as 65.
            System.Globalization.NumberStyles ns = System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands;
            double dTest;
            // The check runs only in the two mode combinations that the write loop below handles;
            // in any other combination nothing is validated and nothing is written.
            for (int i = 1; i <= 20 && bUebernehmen; ++i)
            {
                // All 20 rows are checked before anything is written, and the first bad field gets
                // focus; an empty box fails here.
                if (!double.TryParse(Durchmesser[i].Text, ns, System.Globalization.CultureInfo.InvariantCulture, out dTest))
                {
                    MessageBox.Show("Ungültige Zahl bei Werkzeug T" + i.ToString(), "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Durchmesser[i].Focus();
                    return;
                }
                if (!double.TryParse(Laenge[i].Text, ns, System.Globalization.CultureInfo.InvariantCulture, out dTest))
                {
                    MessageBox.Show("Ungültige Zahl bei Werkzeug T" + i.ToString(), "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Laenge[i].Focus();
                    return;
                }
            }

            // alle Daten in DAT.A.ToolsPos[] übernehmen
            //   die DialogBox läßt sich schließen
            for (int i = 1; i <= 20; ++i)
            {

                if (DAT.A.CheckWzKorrEinf_aktiv && DAT.A.InitCheckWzKorrEinf_Merk)
                {
                    // Text is parsed with the invariant culture, so a decimal point is expected.
                    // Empty or malformed fields are rejected before this loop, so no row is
                    // overwritten then. The field holds the diameter; Size stores the radius,
                    // e.g. "6.000" becomes 3.0.
                    DAT.A.ToolsPosEinfach[i].Size = Convert.ToDouble(Durchmesser[i].Text, System.Globalization.CultureInfo.InvariantCulture) / 2.0;
                    DAT.A.ToolsPosEinfach[i].Length = Convert.ToDouble(Laenge[i].Text, System.Globalization.CultureInfo.InvariantCulture);
                    DAT.A.ToolsPosEinfach[i].Name = WerkzeugName[i].Text;
                }
                else if (DAT.A.CheckWzKorrErw_aktiv && !DAT.A.InitCheckWzKorrEinf_Merk)
                {
                    // In extended mode the numbers come from the boxes that the geometry dialog
                    // filled, and the file name comes from ToolsFileName, which the geometry and
                    // remove buttons maintain.
                    DAT.A.ToolsPos[i].Size = Convert.ToDouble(Durchmesser[i].Text, System.Globalization.CultureInfo.InvariantCulture) / 2.0;
                    DAT.A.ToolsPos[i].Length = Convert.ToDouble(Laenge[i].Text, System.Globalization.CultureInfo.InvariantCulture);
                    DAT.A.ToolsPos[i].Name = WerkzeugName[i].Text;
                    // After a remove, this copies the empty name cleared by Entfernen_Click into
                    // the stored row.
                    DAT.A.ToolsPos[i].FileName = DAT.A.ToolsFileName[i - 1];

                }
            }
            // In simple mode the ini file is saved here already, before the magazine check, so a
            // conflict below does not undo this save.
            if (DAT.A.CheckWzKorrEinf_aktiv) FileImportExport.SavePrivateIniFile();



            // Abfrage ob Werkzeug mehrfach im Magazin zugewiesen wurden
            if (CheckSelectedToolsForMagazin())
            {

                // Magazinpositionen in DAT.A.ToolsPos[] übernehmen
                for (int i = 1; i <= 20; i++)
                {
                    // The magazine positions are stored only after the uniqueness check passes;
                    // the tool values above are already in DAT.A whatever the check decides.
                    DAT.A.ToolsPos[i].MagazinPos = MagazinPositionen[i].SelectedIndex;
                }
                FileImportExport.SavePrivateIniFile();
                // Marks the current file as changed; DAT.A.FileNr selects the entry in File_Data.
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                // The dialog closes only on this path; after a failed check it stays open, with
                // focus on the second of the two clashing combos.
                this.Close();
            }
        }

        //------------------------------------------------------
        //  GeometrieAendern
        //------------------------------------------------------
        private void GeometrieAendern_Click(object sender, EventArgs e)
        {
            // The flag is set before any row is found and stays set even if the user cancels the
            // geometry dialog.
            Geometrie.SpeichernUebernehmen = true;
            bool ok = false;
            // okLad starts true so that it only becomes false through a failed load of an existing
            // file.
            bool okLad = true;

            for (int i = 1; i <= 20; i++)
            {
                // Clicking a button moves the focus onto it, so the focused geometry button
                // identifies the row; if none has focus, nothing happens.
                if (GeometrieAendern[i].Focused)
                {
                    // lese ToolFile nach DAT.A.myMillToolTemp
                    // <= gelesene Werte werden im frmMillGeoMoWo angezeigt
                    if (File.Exists(DAT.A.ToolsFileName[i - 1]))
                    {
                        // The descriptor is read into DAT.A.myMillToolTemp, which is the object
                        // handed to the geometry dialog below.
                        okLad = FileImportExport.LoadMillingToolDesc(DAT.A.ToolsFileName[i - 1]);
                        if (okLad)
                        {
                            MISC.frmMillGeoMoWo f = new MISC.frmMillGeoMoWo(DAT.A.myMillToolTemp);
                            Geometrie.AktWerkzeug = i;
                            Geometrie.Toolnr = i;
                            // Giving the dialog's save button DialogResult.OK makes that button
                            // close the dialog and report OK.
                            f.btnSpeichern.DialogResult = DialogResult.OK;
                            if (f.ShowDialog() == DialogResult.OK) ok = true;
                            // The combo is enabled after any successful load, even when the dialog
                            // was cancelled, because this test does not depend on ok.
                            if (DAT.A.CheckWzWechsel)
                            {
                                MagazinPositionen[i].Enabled = true;
                            }
                        }
                        else
                        {
                            // A file that cannot be loaded clears the stored row and its file name
                            // at once, so the next Save stores that slot as empty.
                            MessageBox.Show("Laden von " + DAT.A.ToolsFileName[i - 1] + " nicht möglich, da diese Version nur Schaftfräsern unterstützt");
                            //Workaround, da Laden nicht möglich
                            DAT.A.ToolsPos[i].Size = 0;
                            DAT.A.ToolsPos[i].Length = 0;
                            DAT.A.ToolsPos[i].Name = "";
                            DAT.A.ToolsFileName[i - 1] = "";
                        }
                    }
                    else
                    {
                        // Im Form frmMillGeoMoWo wird ein Fräser angeboten (in DAT.A.myMillToolTemp)
                        Geometrie.SetTempMillingTool(DAT.A.myMillToolTemp);
                        // Without a file, the temporary tool is first filled with default cutter
                        // and machining data, so the dialog opens with a new tool.
                        Geometrie.SetTempBearbeitung(DAT.A.myMillToolTemp);
                        MISC.frmMillGeoMoWo f = new MISC.frmMillGeoMoWo(DAT.A.myMillToolTemp);
                        Geometrie.AktWerkzeug = i;
                        Geometrie.Toolnr = i;
                        f.btnSpeichern.DialogResult = DialogResult.OK;
                        if (f.ShowDialog() == DialogResult.OK) ok = true;
                    }

                    // Wenn die Geometrie im frmMillGeoMoWo geändert wurde
                    //   Durchmesser und Länge einfüllen
                    //   Dateinamen der Geometrie einfüllen
                    //   Name des Werkzeugs einfüllen
                    if (ok)
                    {
                        // Abbrechen Button auf unsichtbar setzen, da nun die Geometrie erfasst werden muss
                        // und dann das Werkzeug in Durchmesser und Länge (wieder) erfasst wird
                        btnAbbrechen.Visible = false;

                        // The file name comes from the temporary tool after the dialog; the boxes
                        // are filled only if that file now exists on disk.
                        DAT.A.ToolsFileName[i - 1] = DAT.A.myMillToolTemp.FileName;
                        if (File.Exists(DAT.A.ToolsFileName[i - 1]))
                        {
                            // The values are written with three decimals in the invariant culture,
                            // so they pass the save check; a diameter of 6 becomes "6.000".
                            Durchmesser[i].Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                                           "{0:F3}",
                                                                           DAT.A.myMillToolTemp.myMillToolGeo.Durchmesser);
                            Laenge[i].Text = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                           "{0:F3}",
                                                           DAT.A.myMillToolTemp.myMillToolGeo.Schaftlaenge);
                            // The name box takes the tool's own name, and the tooltip is refreshed
                            // with it.
                            WerkzeugName[i].Text = DAT.A.myMillToolTemp.Name;
                            toolTip1.SetToolTip(WerkzeugName[i], WerkzeugName[i].Text);
                            if (DAT.A.CheckWzWechsel)
                            {
                                MagazinPositionen[i].Enabled = true;
                            }
                        }

                        // ToolsPos[] wird beim Verlassen der Seite eingespeichert
                        DAT.A.myMillTool[i] = (MillTool)MISC.MiscUtils.MachTiefeKopie(DAT.A.myMillToolTemp);
                    }
                    // Only the first focused row is handled, so one click changes at most one
                    // tool.
                    return;
                }       // Ende   if (GeometrieAendern[i].Focused)
            }           // Ende   for (int i = 1; i <= 20; i++)
        }

        //------------------------------------------------------
        //  Entfernen
        //------------------------------------------------------
        private void Entfernen_Click(object sender, EventArgs e)
        {
            // Werkzeug i ist im aktiven groupBox.focused
            //    lösche den Parameter im Form frmToolMill
            for (int i = 1; i <= 20; i++)
            {
                // As in the geometry handler, the row is the one whose remove button has focus.
                if (Entfernen[i].Focused)
                {
                    // Only the screen and ToolsFileName change here; DAT.A.ToolsPos keeps its
                    // values until Save copies the zeros from these boxes.
                    Durchmesser[i].Text = KOSY_UTILS.StringUtils.DoubleInString(0);
                    Laenge[i].Text = KOSY_UTILS.StringUtils.DoubleInString(0);
                    WerkzeugName[i].Text = Sprache_nccad.TexteNccad.GetText(4158);  // "unbenutzt"
                    DAT.A.ToolsFileName[i - 1] = "";
                    // The combo is set to "--" before it is disabled, so that the cleared row
                    // cannot cause a magazine conflict when saving.
                    MagazinPositionen[i].SelectedIndex = 0;
                    MagazinPositionen[i].Enabled = false;
                    return;
                }
            }
        }

        //------------------------------------------------------
        //  allTxt_KeyDown und allTxt_Leave
        //------------------------------------------------------
        private void allTxt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Each key press in a diameter or length box is passed to
            // KeyboardUtils.IgnoriereAusserZahl with false.
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void allTxt_Leave(object sender, System.EventArgs e)
        {
            // The loop does not stop at a match; since each box appears only once in rows 1..20,
            // at most one branch runs.
            for (int i = 1; i <= 20; i++)
            {
                // Leave may fire after focus has moved on, so the box being left is taken from
                // sender rather than from Focused. Index 0 is the shared txtDummy; rows are 1..20.
                if (Durchmesser[i] == sender)
                {
                    // The array slot itself is passed by reference to the formatter.
                    KOSY_UTILS.KeyboardUtils.TextFormatieren(ref Durchmesser[i]);
                }
                else if (Laenge[i] == sender)
                {
                    KOSY_UTILS.KeyboardUtils.TextFormatieren(ref Laenge[i]);
                }
            }
        }

        //------------------------------------------------------
        //  SetzeTexte
        //------------------------------------------------------
        private void SetzeTexte()
        {
            // The title is text 3126 plus a fixed German suffix naming the start mode; Load may
            // replace it later in loader mode.
            this.Text = Sprache_nccad.TexteNccad.GetText(3126); //"Werkzeuge im Tableau"
            if (DAT.A.InitCheckWzKorrEinf_Merk) this.Text += "  -  Modus einfach"; else this.Text += "  -  Modus erweitert";
            lblAchtung.Text = TexteNccad.GetText(4562);
            lblWarnung.Text = TexteNccad.GetText(4561);

            gbxWerkzeuge1.Text = Sprache_nccad.TexteNccad.GetText(3126); //"Werkzeuge"
            gbxWerkzeuge2.Text = Sprache_nccad.TexteNccad.GetText(3126);

            // Spaltenueberschriften
            lblDurchmesser1.Text = lblDurchmesser2.Text = Sprache_nccad.TexteNccad.GetText(4563);    // "Durchmesser"
            lblLaenge1.Text = lblLaenge2.Text = Sprache_nccad.TexteNccad.GetText(4325); //"Länge"

            // Werkzeuge 1...20
            for (int i = 1; i < this.Werkzeuge.Length; i++)
            {
                // GetTextVar1 puts the tool number into text 3127, giving one label per row from 1
                // to 20.
                this.Werkzeuge[i].Text = Sprache_nccad.TexteNccad.GetTextVar1(3127, i.ToString()); //"Werkzeug T" + i.ToString() + ":"
            }

            // alle Einheiten mm
            for (int i = 0; i < this.Units.Length; i++)
            {
                // This loop starts at 0, unlike the others, because Units has no dummy slot.
                this.Units[i].Text = Sprache_nccad.TexteNccad.GetText(4328); //"[mm]"
            }

            btnSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4320);   //"OK"
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318); //"Abbrechen"
            this.btnTabelleLoeschen.Text = Sprache_nccad.TexteNccad.GetText(4940);
            // Both tab captions are localised here, replacing the designer text.
            this.tabPage1.Text = Sprache_nccad.TexteNccad.GetText("WH427");
            this.tabPage2.Text = Sprache_nccad.TexteNccad.GetText("WH428");

            this.lblName1.Text = Sprache_nccad.TexteNccad.GetText(4704);
            this.lblName2.Text = Sprache_nccad.TexteNccad.GetText(4704);

            this.lblGeoLadenAendern1.Text = Sprache_nccad.TexteNccad.GetText("WH429");
            this.lblGeoLadenAendern2.Text = Sprache_nccad.TexteNccad.GetText("WH429");

            this.lblWerkzeugEntf1.Text = Sprache_nccad.TexteNccad.GetText(4706);
            this.lblWerkzeugEntf2.Text = Sprache_nccad.TexteNccad.GetText(4706);

            for (int i = 1; i < this.GeometrieAendern.Length; i++)
            {
                // Loops from 1 skip the dummy buttons, which are never shown.
                this.GeometrieAendern[i].Text = Sprache_nccad.TexteNccad.GetText("WH430");
            }
            for (int i = 1; i < this.Entfernen.Length; i++)
            {
                this.Entfernen[i].Text = Sprache_nccad.TexteNccad.GetText("WH431");
            }
        }



        /// <summary>
        /// Returns true when no two rows share a magazine position, and false after showing a
        /// message for the first clash found; rows left at "--" (index 0) never clash.
        /// </summary>
        private bool CheckSelectedToolsForMagazin()
        {
            // Abfrage ob Werkzeug mehrfach im Magazin zugewiesen wurden

            bool Error = true;
            string s = string.Empty;
            for (int ix = 1; ix <= 20; ix++)
            {
                // Every ordered pair is compared, so each clash would be found twice; the early
                // return stops at the first one found.
                for (int iy = 1; iy <= 20; iy++)
                {
                    if (ix != iy)
                    {
                        // Once one index is non-zero, equality means both are non-zero; for
                        // example, T3 and T7 both set to 4 report position T4 for tools 3 and 7.
                        if (MagazinPositionen[ix].SelectedIndex > 0 || MagazinPositionen[iy].SelectedIndex > 0)
                        {
                            if (MagazinPositionen[ix].SelectedIndex == MagazinPositionen[iy].SelectedIndex)
                            {
                                Error = false;
                                s = "Magazin-Position mehrfach vergeben!\r\n";
                                s += "\r\nMagazin-Position T" + MagazinPositionen[ix].SelectedIndex.ToString();
                                s += "\r\nWerkzeug " + ix.ToString() + " <-> Werkzeug " + iy.ToString();
                                MessageBox.Show(s, "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // Focus goes to the second row of the pair, for example the T7
                                // combo in the case above.
                                MagazinPositionen[iy].Focus();
                                return Error;
                            }
                        }
                    }
                }
            }
            // When tool change is off, every combo stays at index 0, so this always returns true.
            return Error;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The container owns toolTip1, and Dispose frees it through this container.
        /// </summary>
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox gbxWerkzeuge1;
        private Button btnEntfernen10;
        private Button btnEntfernen9;
        private Button btnEntfernen8;
        private Button btnEntfernen7;
        private Button btnEntfernen6;
        private Button btnEntfernen5;
        private Button btnEntfernen4;
        private Button btnEntfernen3;
        private Button btnEntfernen2;
        private Button btnEntfernen1;
        private Label lblGeoLadenAendern1;
        private Button btnGeoTool10;
        private Button btnGeoTool9;
        private Button btnGeoTool8;
        private Button btnGeoTool7;
        private Button btnGeoTool6;
        private Button btnGeoTool5;
        private Button btnGeoTool4;
        private Button btnGeoTool3;
        private Button btnGeoTool2;
        private Button btnGeoTool1;
        private TextBox txtNameT10;
        private TextBox txtNameT9;
        private TextBox txtNameT8;
        private TextBox txtNameT7;
        private TextBox txtNameT6;
        private TextBox txtNameT5;
        private TextBox txtNameT4;
        private TextBox txtNameT3;
        private TextBox txtNameT2;
        private TextBox txtNameT1;
        private Label lblName1;
        private Label lblMMLaenge10;
        private TextBox txtWzLength10;
        private Label lblMMLaenge9;
        private TextBox txtWzLength9;
        private Label lblMMLaenge8;
        private TextBox txtWzLength8;
        private Label lblMMLaenge7;
        private TextBox txtWzLength7;
        private Label lblMMLaenge6;
        private TextBox txtWzLength6;
        private Label lblMMLaenge5;
        private TextBox txtWzLength5;
        private Label lblMMLaenge4;
        private TextBox txtWzLength4;
        private Label lblMMLaenge3;
        private TextBox txtWzLength3;
        private Label lblMMLaenge2;
        private TextBox txtWzLength2;
        private Label lblMMLaenge1;
        private TextBox txtWzLength1;
        private Label lblMMDurchmesser10;
        private TextBox txtWzDiam10;
        private Label lblWerkzeugT10;
        private Label lblMMDurchmesser9;
        private TextBox txtWzDiam9;
        private Label lblWerkzeugT9;
        private Label lblMMDurchmesser8;
        private TextBox txtWzDiam8;
        private Label lblWerkzeugT8;
        private Label lblMMDurchmesser7;
        private TextBox txtWzDiam7;
        private Label lblWerkzeugT7;
        private Label lblMMDurchmesser6;
        private TextBox txtWzDiam6;
        private Label lblWerkzeugT6;
        private Label lblMMDurchmesser5;
        private TextBox txtWzDiam5;
        private Label lblWerkzeugT5;
        private Label lblMMDurchmesser4;
        private TextBox txtWzDiam4;
        private Label lblWerkzeugT4;
        private Label lblMMDurchmesser3;
        private TextBox txtWzDiam3;
        private Label lblWerkzeugT3;
        private Label lblMMDurchmesser2;
        private TextBox txtWzDiam2;
        private Label lblWerkzeugT2;
        private Label lblMMDurchmesser1;
        private TextBox txtWzDiam1;
        private Label lblWerkzeugT1;
        private Label lblLaenge1;
        private Label lblDurchmesser1;
        private GroupBox gbxWerkzeuge2;
        private Button btnEntfernen20;
        private Button btnEntfernen19;
        private Button btnEntfernen18;
        private Button btnEntfernen17;
        private Button btnEntfernen16;
        private Button btnEntfernen15;
        private Button btnEntfernen14;
        private Button btnEntfernen13;
        private Button btnEntfernen12;
        private Button btnEntfernen11;
        private Label lblGeoLadenAendern2;
        private Button btnGeoTool20;
        private Button btnGeoTool19;
        private Button btnGeoTool18;
        private Button btnGeoTool17;
        private Button btnGeoTool16;
        private Button btnGeoTool15;
        private Button btnGeoTool14;
        private Button btnGeoTool13;
        private Button btnGeoTool12;
        private Button btnGeoTool11;
        private TextBox txtNameT20;
        private TextBox txtNameT19;
        private TextBox txtNameT18;
        private TextBox txtNameT17;
        private TextBox txtNameT16;
        private TextBox txtNameT15;
        private TextBox txtNameT14;
        private TextBox txtNameT13;
        private TextBox txtNameT12;
        private TextBox txtNameT11;
        private Label lblName2;
        private Label lblMMLaenge20;
        private TextBox txtWzLength20;
        private Label lblMMLaenge19;
        private TextBox txtWzLength19;
        private Label lblMMLaenge18;
        private TextBox txtWzLength18;
        private Label lblMMLaenge17;
        private TextBox txtWzLength17;
        private Label lblMMLaenge16;
        private TextBox txtWzLength16;
        private Label lblMMLaenge15;
        private TextBox txtWzLength15;
        private Label lblMMLaenge14;
        private TextBox txtWzLength14;
        private Label lblMMLaenge13;
        private TextBox txtWzLength13;
        private Label lblMMLaenge12;
        private TextBox txtWzLength12;
        private Label lblMMLaenge11;
        private TextBox txtWzLength11;
        private Label lblMMDurchmesser20;
        private TextBox txtWzDiam20;
        private Label lblWerkzeugT20;
        private Label lblMMDurchmesser19;
        private TextBox txtWzDiam19;
        private Label lblWerkzeugT19;
        private Label lblMMDurchmesser18;
        private TextBox txtWzDiam18;
        private Label lblWerkzeugT18;
        private Label lblMMDurchmesser17;
        private TextBox txtWzDiam17;
        private Label lblWerkzeugT17;
        private Label lblMMDurchmesser16;
        private TextBox txtWzDiam16;
        private Label lblWerkzeugT16;
        private Label lblMMDurchmesser15;
        private TextBox txtWzDiam15;
        private Label lblWerkzeugT15;
        private Label lblMMDurchmesser14;
        private TextBox txtWzDiam14;
        private Label lblWerkzeugT14;
        private Label lblMMDurchmesser13;
        private TextBox txtWzDiam13;
        private Label lblWerkzeugT13;
        private Label lblMMDurchmesser12;
        private TextBox txtWzDiam12;
        private Label lblWerkzeugT12;
        private Label lblMMDurchmesser11;
        private TextBox txtWzDiam11;
        private Label lblWerkzeugT11;
        private Label lblLaenge2;
        private Label lblDurchmesser2;
        private Panel panel1;
        private Label lblWarnung;
        private Label lblAchtung;
        private Button btnTabelleLoeschen;
        private Button btnAbbrechen;
        private Button btnSpeichern;
        private Label lblWerkzeugEntf1;
        private Label lblWerkzeugEntf2;
        private Label lblMagPos1;
        private ComboBox cmbMagPos1;
        private ComboBox cmbMagPos12;
        private Label lblMagPos2;
        private ComboBox cmbMagPos11;
        private ComboBox cmbMagPos10;
        private ComboBox cmbMagPos9;
        private ComboBox cmbMagPos8;
        private ComboBox cmbMagPos7;
        private ComboBox cmbMagPos6;
        private ComboBox cmbMagPos5;
        private ComboBox cmbMagPos4;
        private ComboBox cmbMagPos3;
        private ComboBox cmbMagPos2;
        private ComboBox cmbMagPos20;
        private ComboBox cmbMagPos19;
        private ComboBox cmbMagPos18;
        private ComboBox cmbMagPos17;
        private ComboBox cmbMagPos16;
        private ComboBox cmbMagPos15;
        private ComboBox cmbMagPos14;
        private ComboBox cmbMagPos13;
        /// <summary>
        /// The tooltip shows the full tool name on each name box; Load and the geometry handler
        /// keep it in step with the text.
        /// </summary>
        private ToolTip toolTip1;

        /// <summary>
        /// Disposing the container also releases components added to it; the controls themselves
        /// are freed by the base class.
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
        /// Builds the two tabs of ten rows, the warning panel and the three buttons, and wires the
        /// Load and button handlers; the row arrays in the constructor depend on every field
        /// assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.gbxWerkzeuge1 = new GroupBox();
            this.cmbMagPos10 = new ComboBox();
            this.cmbMagPos9 = new ComboBox();
            this.cmbMagPos8 = new ComboBox();
            this.cmbMagPos7 = new ComboBox();
            this.cmbMagPos6 = new ComboBox();
            this.cmbMagPos5 = new ComboBox();
            this.cmbMagPos4 = new ComboBox();
            this.cmbMagPos3 = new ComboBox();
            this.cmbMagPos2 = new ComboBox();
            this.lblMagPos1 = new Label();
            this.cmbMagPos1 = new ComboBox();
            this.lblWerkzeugEntf1 = new Label();
            this.btnEntfernen10 = new Button();
            this.btnEntfernen9 = new Button();
            this.btnEntfernen8 = new Button();
            this.btnEntfernen7 = new Button();
            this.btnEntfernen6 = new Button();
            this.btnEntfernen5 = new Button();
            this.btnEntfernen4 = new Button();
            this.btnEntfernen3 = new Button();
            this.btnEntfernen2 = new Button();
            this.btnEntfernen1 = new Button();
            this.lblGeoLadenAendern1 = new Label();
            this.btnGeoTool10 = new Button();
            this.btnGeoTool9 = new Button();
            this.btnGeoTool8 = new Button();
            this.btnGeoTool7 = new Button();
            this.btnGeoTool6 = new Button();
            this.btnGeoTool5 = new Button();
            this.btnGeoTool4 = new Button();
            this.btnGeoTool3 = new Button();
            this.btnGeoTool2 = new Button();
            this.btnGeoTool1 = new Button();
            this.txtNameT10 = new TextBox();
            this.txtNameT9 = new TextBox();
            this.txtNameT8 = new TextBox();
            this.txtNameT7 = new TextBox();
            this.txtNameT6 = new TextBox();
            this.txtNameT5 = new TextBox();
            this.txtNameT4 = new TextBox();
            this.txtNameT3 = new TextBox();
            this.txtNameT2 = new TextBox();
            this.txtNameT1 = new TextBox();
            this.lblName1 = new Label();
            this.lblMMLaenge10 = new Label();
            this.txtWzLength10 = new TextBox();
            this.lblMMLaenge9 = new Label();
            this.txtWzLength9 = new TextBox();
            this.lblMMLaenge8 = new Label();
            this.txtWzLength8 = new TextBox();
            this.lblMMLaenge7 = new Label();
            this.txtWzLength7 = new TextBox();
            this.lblMMLaenge6 = new Label();
            this.txtWzLength6 = new TextBox();
            this.lblMMLaenge5 = new Label();
            this.txtWzLength5 = new TextBox();
            this.lblMMLaenge4 = new Label();
            this.txtWzLength4 = new TextBox();
            this.lblMMLaenge3 = new Label();
            this.txtWzLength3 = new TextBox();
            this.lblMMLaenge2 = new Label();
            this.txtWzLength2 = new TextBox();
            this.lblMMLaenge1 = new Label();
            this.txtWzLength1 = new TextBox();
            this.lblMMDurchmesser10 = new Label();
            this.txtWzDiam10 = new TextBox();
            this.lblWerkzeugT10 = new Label();
            this.lblMMDurchmesser9 = new Label();
            this.txtWzDiam9 = new TextBox();
            this.lblWerkzeugT9 = new Label();
            this.lblMMDurchmesser8 = new Label();
            this.txtWzDiam8 = new TextBox();
            this.lblWerkzeugT8 = new Label();
            this.lblMMDurchmesser7 = new Label();
            this.txtWzDiam7 = new TextBox();
            this.lblWerkzeugT7 = new Label();
            this.lblMMDurchmesser6 = new Label();
            this.txtWzDiam6 = new TextBox();
            this.lblWerkzeugT6 = new Label();
            this.lblMMDurchmesser5 = new Label();
            this.txtWzDiam5 = new TextBox();
            this.lblWerkzeugT5 = new Label();
            this.lblMMDurchmesser4 = new Label();
            this.txtWzDiam4 = new TextBox();
            this.lblWerkzeugT4 = new Label();
            this.lblMMDurchmesser3 = new Label();
            this.txtWzDiam3 = new TextBox();
            this.lblWerkzeugT3 = new Label();
            this.lblMMDurchmesser2 = new Label();
            this.txtWzDiam2 = new TextBox();
            this.lblWerkzeugT2 = new Label();
            this.lblMMDurchmesser1 = new Label();
            this.txtWzDiam1 = new TextBox();
            this.lblWerkzeugT1 = new Label();
            this.lblLaenge1 = new Label();
            this.lblDurchmesser1 = new Label();
            this.tabPage2 = new TabPage();
            this.gbxWerkzeuge2 = new GroupBox();
            this.cmbMagPos20 = new ComboBox();
            this.cmbMagPos19 = new ComboBox();
            this.cmbMagPos18 = new ComboBox();
            this.cmbMagPos17 = new ComboBox();
            this.cmbMagPos16 = new ComboBox();
            this.cmbMagPos15 = new ComboBox();
            this.cmbMagPos14 = new ComboBox();
            this.cmbMagPos13 = new ComboBox();
            this.cmbMagPos12 = new ComboBox();
            this.lblMagPos2 = new Label();
            this.cmbMagPos11 = new ComboBox();
            this.lblWerkzeugEntf2 = new Label();
            this.btnEntfernen20 = new Button();
            this.btnEntfernen19 = new Button();
            this.btnEntfernen18 = new Button();
            this.btnEntfernen17 = new Button();
            this.btnEntfernen16 = new Button();
            this.btnEntfernen15 = new Button();
            this.btnEntfernen14 = new Button();
            this.btnEntfernen13 = new Button();
            this.btnEntfernen12 = new Button();
            this.btnEntfernen11 = new Button();
            this.lblGeoLadenAendern2 = new Label();
            this.btnGeoTool20 = new Button();
            this.btnGeoTool19 = new Button();
            this.btnGeoTool18 = new Button();
            this.btnGeoTool17 = new Button();
            this.btnGeoTool16 = new Button();
            this.btnGeoTool15 = new Button();
            this.btnGeoTool14 = new Button();
            this.btnGeoTool13 = new Button();
            this.btnGeoTool12 = new Button();
            this.btnGeoTool11 = new Button();
            this.txtNameT20 = new TextBox();
            this.txtNameT19 = new TextBox();
            this.txtNameT18 = new TextBox();
            this.txtNameT17 = new TextBox();
            this.txtNameT16 = new TextBox();
            this.txtNameT15 = new TextBox();
            this.txtNameT14 = new TextBox();
            this.txtNameT13 = new TextBox();
            this.txtNameT12 = new TextBox();
            this.txtNameT11 = new TextBox();
            this.lblName2 = new Label();
            this.lblMMLaenge20 = new Label();
            this.txtWzLength20 = new TextBox();
            this.lblMMLaenge19 = new Label();
            this.txtWzLength19 = new TextBox();
            this.lblMMLaenge18 = new Label();
            this.txtWzLength18 = new TextBox();
            this.lblMMLaenge17 = new Label();
            this.txtWzLength17 = new TextBox();
            this.lblMMLaenge16 = new Label();
            this.txtWzLength16 = new TextBox();
            this.lblMMLaenge15 = new Label();
            this.txtWzLength15 = new TextBox();
            this.lblMMLaenge14 = new Label();
            this.txtWzLength14 = new TextBox();
            this.lblMMLaenge13 = new Label();
            this.txtWzLength13 = new TextBox();
            this.lblMMLaenge12 = new Label();
            this.txtWzLength12 = new TextBox();
            this.lblMMLaenge11 = new Label();
            this.txtWzLength11 = new TextBox();
            this.lblMMDurchmesser20 = new Label();
            this.txtWzDiam20 = new TextBox();
            this.lblWerkzeugT20 = new Label();
            this.lblMMDurchmesser19 = new Label();
            this.txtWzDiam19 = new TextBox();
            this.lblWerkzeugT19 = new Label();
            this.lblMMDurchmesser18 = new Label();
            this.txtWzDiam18 = new TextBox();
            this.lblWerkzeugT18 = new Label();
            this.lblMMDurchmesser17 = new Label();
            this.txtWzDiam17 = new TextBox();
            this.lblWerkzeugT17 = new Label();
            this.lblMMDurchmesser16 = new Label();
            this.txtWzDiam16 = new TextBox();
            this.lblWerkzeugT16 = new Label();
            this.lblMMDurchmesser15 = new Label();
            this.txtWzDiam15 = new TextBox();
            this.lblWerkzeugT15 = new Label();
            this.lblMMDurchmesser14 = new Label();
            this.txtWzDiam14 = new TextBox();
            this.lblWerkzeugT14 = new Label();
            this.lblMMDurchmesser13 = new Label();
            this.txtWzDiam13 = new TextBox();
            this.lblWerkzeugT13 = new Label();
            this.lblMMDurchmesser12 = new Label();
            this.txtWzDiam12 = new TextBox();
            this.lblWerkzeugT12 = new Label();
            this.lblMMDurchmesser11 = new Label();
            this.txtWzDiam11 = new TextBox();
            this.lblWerkzeugT11 = new Label();
            this.lblLaenge2 = new Label();
            this.lblDurchmesser2 = new Label();
            this.panel1 = new Panel();
            this.lblWarnung = new Label();
            this.lblAchtung = new Label();
            this.btnTabelleLoeschen = new Button();
            this.btnAbbrechen = new Button();
            this.btnSpeichern = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxWerkzeuge1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbxWerkzeuge2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 157);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(653, 369);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbxWerkzeuge1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(645, 343);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Werkzeuge 1..10";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge1
            // 
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos10);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos9);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos8);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos7);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos6);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos5);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos4);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos3);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMagPos1);
            this.gbxWerkzeuge1.Controls.Add(this.cmbMagPos1);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugEntf1);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen10);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen9);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen8);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen7);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen6);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen5);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen4);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen3);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen2);
            this.gbxWerkzeuge1.Controls.Add(this.btnEntfernen1);
            this.gbxWerkzeuge1.Controls.Add(this.lblGeoLadenAendern1);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool10);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool9);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool8);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool7);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool6);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool5);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool4);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool3);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool2);
            this.gbxWerkzeuge1.Controls.Add(this.btnGeoTool1);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT10);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT9);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT8);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT7);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT6);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT5);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT4);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT3);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT2);
            this.gbxWerkzeuge1.Controls.Add(this.txtNameT1);
            this.gbxWerkzeuge1.Controls.Add(this.lblName1);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge10);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength10);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge9);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength9);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge8);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength8);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge7);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength7);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge6);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength6);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge5);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength5);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge4);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength4);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge3);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength3);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge2);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMLaenge1);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzLength1);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser10);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam10);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT10);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser9);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam9);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT9);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser8);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam8);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT8);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser7);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam7);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT7);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser6);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam6);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT6);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser5);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam5);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT5);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser4);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam4);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT4);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser3);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam3);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT3);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser2);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam2);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT2);
            this.gbxWerkzeuge1.Controls.Add(this.lblMMDurchmesser1);
            this.gbxWerkzeuge1.Controls.Add(this.txtWzDiam1);
            this.gbxWerkzeuge1.Controls.Add(this.lblWerkzeugT1);
            this.gbxWerkzeuge1.Controls.Add(this.lblLaenge1);
            this.gbxWerkzeuge1.Controls.Add(this.lblDurchmesser1);
            this.gbxWerkzeuge1.Location = new System.Drawing.Point(6, 6);
            this.gbxWerkzeuge1.Name = "gbxWerkzeuge1";
            this.gbxWerkzeuge1.Size = new System.Drawing.Size(630, 320);
            this.gbxWerkzeuge1.TabIndex = 1;
            this.gbxWerkzeuge1.TabStop = false;
            this.gbxWerkzeuge1.Text = "Werkzeuge";
            // 
            // cmbMagPos10
            // 
            this.cmbMagPos10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos10.FormattingEnabled = true;
            this.cmbMagPos10.Location = new System.Drawing.Point(576, 290);
            this.cmbMagPos10.Name = "cmbMagPos10";
            this.cmbMagPos10.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos10.TabIndex = 135;
            // 
            // cmbMagPos9
            // 
            this.cmbMagPos9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos9.FormattingEnabled = true;
            this.cmbMagPos9.Location = new System.Drawing.Point(576, 264);
            this.cmbMagPos9.Name = "cmbMagPos9";
            this.cmbMagPos9.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos9.TabIndex = 134;
            // 
            // cmbMagPos8
            // 
            this.cmbMagPos8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos8.FormattingEnabled = true;
            this.cmbMagPos8.Location = new System.Drawing.Point(576, 238);
            this.cmbMagPos8.Name = "cmbMagPos8";
            this.cmbMagPos8.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos8.TabIndex = 133;
            // 
            // cmbMagPos7
            // 
            this.cmbMagPos7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos7.FormattingEnabled = true;
            this.cmbMagPos7.Location = new System.Drawing.Point(576, 212);
            this.cmbMagPos7.Name = "cmbMagPos7";
            this.cmbMagPos7.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos7.TabIndex = 132;
            // 
            // cmbMagPos6
            // 
            this.cmbMagPos6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos6.FormattingEnabled = true;
            this.cmbMagPos6.Location = new System.Drawing.Point(576, 186);
            this.cmbMagPos6.Name = "cmbMagPos6";
            this.cmbMagPos6.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos6.TabIndex = 131;
            // 
            // cmbMagPos5
            // 
            this.cmbMagPos5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos5.FormattingEnabled = true;
            this.cmbMagPos5.Location = new System.Drawing.Point(576, 160);
            this.cmbMagPos5.Name = "cmbMagPos5";
            this.cmbMagPos5.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos5.TabIndex = 130;
            // 
            // cmbMagPos4
            // 
            this.cmbMagPos4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos4.FormattingEnabled = true;
            this.cmbMagPos4.Location = new System.Drawing.Point(576, 134);
            this.cmbMagPos4.Name = "cmbMagPos4";
            this.cmbMagPos4.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos4.TabIndex = 129;
            // 
            // cmbMagPos3
            // 
            this.cmbMagPos3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos3.FormattingEnabled = true;
            this.cmbMagPos3.Location = new System.Drawing.Point(576, 108);
            this.cmbMagPos3.Name = "cmbMagPos3";
            this.cmbMagPos3.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos3.TabIndex = 128;
            // 
            // cmbMagPos2
            // 
            this.cmbMagPos2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos2.FormattingEnabled = true;
            this.cmbMagPos2.Location = new System.Drawing.Point(576, 82);
            this.cmbMagPos2.Name = "cmbMagPos2";
            this.cmbMagPos2.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos2.TabIndex = 127;
            // 
            // lblMagPos1
            // 
            this.lblMagPos1.Location = new System.Drawing.Point(562, 13);
            this.lblMagPos1.Name = "lblMagPos1";
            this.lblMagPos1.Size = new System.Drawing.Size(68, 30);
            this.lblMagPos1.TabIndex = 106;
            this.lblMagPos1.Text = "Magazin-\r\nPosition [T*]";
            // 
            // cmbMagPos1
            // 
            this.cmbMagPos1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos1.FormattingEnabled = true;
            this.cmbMagPos1.Location = new System.Drawing.Point(576, 56);
            this.cmbMagPos1.Name = "cmbMagPos1";
            this.cmbMagPos1.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos1.TabIndex = 105;
            // 
            // lblWerkzeugEntf1
            // 
            this.lblWerkzeugEntf1.Location = new System.Drawing.Point(495, 13);
            this.lblWerkzeugEntf1.Name = "lblWerkzeugEntf1";
            this.lblWerkzeugEntf1.Size = new System.Drawing.Size(68, 30);
            this.lblWerkzeugEntf1.TabIndex = 104;
            this.lblWerkzeugEntf1.Text = "Werkzeug entfernen";
            // 
            // btnEntfernen10
            // 
            this.btnEntfernen10.Location = new System.Drawing.Point(495, 290);
            this.btnEntfernen10.Name = "btnEntfernen10";
            this.btnEntfernen10.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen10.TabIndex = 49;
            this.btnEntfernen10.Text = "Entfernen";
            this.btnEntfernen10.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen9
            // 
            this.btnEntfernen9.Location = new System.Drawing.Point(495, 264);
            this.btnEntfernen9.Name = "btnEntfernen9";
            this.btnEntfernen9.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen9.TabIndex = 44;
            this.btnEntfernen9.Text = "Entfernen";
            this.btnEntfernen9.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen8
            // 
            this.btnEntfernen8.Location = new System.Drawing.Point(495, 238);
            this.btnEntfernen8.Name = "btnEntfernen8";
            this.btnEntfernen8.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen8.TabIndex = 39;
            this.btnEntfernen8.Text = "Entfernen";
            this.btnEntfernen8.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen7
            // 
            this.btnEntfernen7.Location = new System.Drawing.Point(495, 212);
            this.btnEntfernen7.Name = "btnEntfernen7";
            this.btnEntfernen7.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen7.TabIndex = 34;
            this.btnEntfernen7.Text = "Entfernen";
            this.btnEntfernen7.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen6
            // 
            this.btnEntfernen6.Location = new System.Drawing.Point(495, 186);
            this.btnEntfernen6.Name = "btnEntfernen6";
            this.btnEntfernen6.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen6.TabIndex = 29;
            this.btnEntfernen6.Text = "Entfernen";
            this.btnEntfernen6.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen5
            // 
            this.btnEntfernen5.Location = new System.Drawing.Point(495, 160);
            this.btnEntfernen5.Name = "btnEntfernen5";
            this.btnEntfernen5.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen5.TabIndex = 24;
            this.btnEntfernen5.Text = "Entfernen";
            this.btnEntfernen5.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen4
            // 
            this.btnEntfernen4.Location = new System.Drawing.Point(495, 134);
            this.btnEntfernen4.Name = "btnEntfernen4";
            this.btnEntfernen4.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen4.TabIndex = 19;
            this.btnEntfernen4.Text = "Entfernen";
            this.btnEntfernen4.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen3
            // 
            this.btnEntfernen3.Location = new System.Drawing.Point(495, 108);
            this.btnEntfernen3.Name = "btnEntfernen3";
            this.btnEntfernen3.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen3.TabIndex = 14;
            this.btnEntfernen3.Text = "Entfernen";
            this.btnEntfernen3.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen2
            // 
            this.btnEntfernen2.Location = new System.Drawing.Point(495, 82);
            this.btnEntfernen2.Name = "btnEntfernen2";
            this.btnEntfernen2.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen2.TabIndex = 9;
            this.btnEntfernen2.Text = "Entfernen";
            this.btnEntfernen2.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen1
            // 
            this.btnEntfernen1.Location = new System.Drawing.Point(495, 56);
            this.btnEntfernen1.Name = "btnEntfernen1";
            this.btnEntfernen1.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen1.TabIndex = 4;
            this.btnEntfernen1.Text = "Entfernen";
            this.btnEntfernen1.UseVisualStyleBackColor = true;
            // 
            // lblGeoLadenAendern1
            // 
            this.lblGeoLadenAendern1.Location = new System.Drawing.Point(386, 13);
            this.lblGeoLadenAendern1.Name = "lblGeoLadenAendern1";
            this.lblGeoLadenAendern1.Size = new System.Drawing.Size(93, 30);
            this.lblGeoLadenAendern1.TabIndex = 93;
            this.lblGeoLadenAendern1.Text = "Geometrie laden/ändern";
            // 
            // btnGeoTool10
            // 
            this.btnGeoTool10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool10.Location = new System.Drawing.Point(389, 290);
            this.btnGeoTool10.Name = "btnGeoTool10";
            this.btnGeoTool10.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool10.TabIndex = 48;
            this.btnGeoTool10.Text = "Laden/Ändern";
            this.btnGeoTool10.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool9
            // 
            this.btnGeoTool9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool9.Location = new System.Drawing.Point(389, 264);
            this.btnGeoTool9.Name = "btnGeoTool9";
            this.btnGeoTool9.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool9.TabIndex = 43;
            this.btnGeoTool9.Text = "Laden/Ändern";
            this.btnGeoTool9.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool8
            // 
            this.btnGeoTool8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool8.Location = new System.Drawing.Point(389, 238);
            this.btnGeoTool8.Name = "btnGeoTool8";
            this.btnGeoTool8.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool8.TabIndex = 38;
            this.btnGeoTool8.Text = "Laden/Ändern";
            this.btnGeoTool8.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool7
            // 
            this.btnGeoTool7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool7.Location = new System.Drawing.Point(389, 212);
            this.btnGeoTool7.Name = "btnGeoTool7";
            this.btnGeoTool7.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool7.TabIndex = 33;
            this.btnGeoTool7.Text = "Laden/Ändern";
            this.btnGeoTool7.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool6
            // 
            this.btnGeoTool6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool6.Location = new System.Drawing.Point(389, 186);
            this.btnGeoTool6.Name = "btnGeoTool6";
            this.btnGeoTool6.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool6.TabIndex = 28;
            this.btnGeoTool6.Text = "Laden/Ändern";
            this.btnGeoTool6.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool5
            // 
            this.btnGeoTool5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool5.Location = new System.Drawing.Point(389, 160);
            this.btnGeoTool5.Name = "btnGeoTool5";
            this.btnGeoTool5.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool5.TabIndex = 23;
            this.btnGeoTool5.Text = "Laden/Ändern";
            this.btnGeoTool5.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool4
            // 
            this.btnGeoTool4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool4.Location = new System.Drawing.Point(389, 134);
            this.btnGeoTool4.Name = "btnGeoTool4";
            this.btnGeoTool4.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool4.TabIndex = 18;
            this.btnGeoTool4.Text = "Laden/Ändern";
            this.btnGeoTool4.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool3
            // 
            this.btnGeoTool3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool3.Location = new System.Drawing.Point(389, 108);
            this.btnGeoTool3.Name = "btnGeoTool3";
            this.btnGeoTool3.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool3.TabIndex = 13;
            this.btnGeoTool3.Text = "Laden/Ändern";
            this.btnGeoTool3.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool2
            // 
            this.btnGeoTool2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool2.Location = new System.Drawing.Point(389, 82);
            this.btnGeoTool2.Name = "btnGeoTool2";
            this.btnGeoTool2.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool2.TabIndex = 8;
            this.btnGeoTool2.Text = "Laden/Ändern";
            this.btnGeoTool2.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool1
            // 
            this.btnGeoTool1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool1.Location = new System.Drawing.Point(389, 56);
            this.btnGeoTool1.Name = "btnGeoTool1";
            this.btnGeoTool1.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool1.TabIndex = 3;
            this.btnGeoTool1.Text = "Laden/Ändern";
            this.btnGeoTool1.UseVisualStyleBackColor = true;
            // 
            // txtNameT10
            // 
            this.txtNameT10.Location = new System.Drawing.Point(263, 290);
            this.txtNameT10.Name = "txtNameT10";
            this.txtNameT10.Size = new System.Drawing.Size(110, 20);
            this.txtNameT10.TabIndex = 47;
            this.txtNameT10.Text = "unbenutzt";
            this.txtNameT10.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT9
            // 
            this.txtNameT9.Location = new System.Drawing.Point(263, 264);
            this.txtNameT9.Name = "txtNameT9";
            this.txtNameT9.Size = new System.Drawing.Size(110, 20);
            this.txtNameT9.TabIndex = 42;
            this.txtNameT9.Text = "unbenutzt";
            this.txtNameT9.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT8
            // 
            this.txtNameT8.Location = new System.Drawing.Point(263, 238);
            this.txtNameT8.Name = "txtNameT8";
            this.txtNameT8.Size = new System.Drawing.Size(110, 20);
            this.txtNameT8.TabIndex = 37;
            this.txtNameT8.Text = "unbenutzt";
            this.txtNameT8.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT7
            // 
            this.txtNameT7.Location = new System.Drawing.Point(263, 212);
            this.txtNameT7.Name = "txtNameT7";
            this.txtNameT7.Size = new System.Drawing.Size(110, 20);
            this.txtNameT7.TabIndex = 32;
            this.txtNameT7.Text = "unbenutzt";
            this.txtNameT7.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT6
            // 
            this.txtNameT6.Location = new System.Drawing.Point(263, 186);
            this.txtNameT6.Name = "txtNameT6";
            this.txtNameT6.Size = new System.Drawing.Size(110, 20);
            this.txtNameT6.TabIndex = 27;
            this.txtNameT6.Text = "unbenutzt";
            this.txtNameT6.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT5
            // 
            this.txtNameT5.Location = new System.Drawing.Point(263, 160);
            this.txtNameT5.Name = "txtNameT5";
            this.txtNameT5.Size = new System.Drawing.Size(110, 20);
            this.txtNameT5.TabIndex = 22;
            this.txtNameT5.Text = "unbenutzt";
            this.txtNameT5.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT4
            // 
            this.txtNameT4.Location = new System.Drawing.Point(263, 134);
            this.txtNameT4.Name = "txtNameT4";
            this.txtNameT4.Size = new System.Drawing.Size(110, 20);
            this.txtNameT4.TabIndex = 17;
            this.txtNameT4.Text = "unbenutzt";
            this.txtNameT4.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT3
            // 
            this.txtNameT3.Location = new System.Drawing.Point(263, 108);
            this.txtNameT3.Name = "txtNameT3";
            this.txtNameT3.Size = new System.Drawing.Size(110, 20);
            this.txtNameT3.TabIndex = 12;
            this.txtNameT3.Text = "unbenutzt";
            this.txtNameT3.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT2
            // 
            this.txtNameT2.Location = new System.Drawing.Point(263, 82);
            this.txtNameT2.Name = "txtNameT2";
            this.txtNameT2.Size = new System.Drawing.Size(110, 20);
            this.txtNameT2.TabIndex = 7;
            this.txtNameT2.Text = "unbenutzt";
            this.txtNameT2.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT1
            // 
            this.txtNameT1.Location = new System.Drawing.Point(263, 56);
            this.txtNameT1.Name = "txtNameT1";
            this.txtNameT1.Size = new System.Drawing.Size(110, 20);
            this.txtNameT1.TabIndex = 2;
            this.txtNameT1.Text = "unbenutzt";
            this.txtNameT1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblName1
            // 
            this.lblName1.Location = new System.Drawing.Point(260, 30);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(35, 13);
            this.lblName1.TabIndex = 82;
            this.lblName1.Text = "Name";
            // 
            // lblMMLaenge10
            // 
            this.lblMMLaenge10.AutoSize = true;
            this.lblMMLaenge10.Location = new System.Drawing.Point(226, 294);
            this.lblMMLaenge10.Name = "lblMMLaenge10";
            this.lblMMLaenge10.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge10.TabIndex = 81;
            this.lblMMLaenge10.Text = "[mm]";
            // 
            // txtWzLength10
            // 
            this.txtWzLength10.Enabled = false;
            this.txtWzLength10.Location = new System.Drawing.Point(174, 290);
            this.txtWzLength10.Name = "txtWzLength10";
            this.txtWzLength10.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength10.TabIndex = 46;
            this.txtWzLength10.Text = "0.000";
            this.txtWzLength10.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge9
            // 
            this.lblMMLaenge9.AutoSize = true;
            this.lblMMLaenge9.Location = new System.Drawing.Point(226, 268);
            this.lblMMLaenge9.Name = "lblMMLaenge9";
            this.lblMMLaenge9.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge9.TabIndex = 79;
            this.lblMMLaenge9.Text = "[mm]";
            // 
            // txtWzLength9
            // 
            this.txtWzLength9.Enabled = false;
            this.txtWzLength9.Location = new System.Drawing.Point(174, 264);
            this.txtWzLength9.Name = "txtWzLength9";
            this.txtWzLength9.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength9.TabIndex = 41;
            this.txtWzLength9.Text = "0.000";
            this.txtWzLength9.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge8
            // 
            this.lblMMLaenge8.AutoSize = true;
            this.lblMMLaenge8.Location = new System.Drawing.Point(226, 242);
            this.lblMMLaenge8.Name = "lblMMLaenge8";
            this.lblMMLaenge8.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge8.TabIndex = 77;
            this.lblMMLaenge8.Text = "[mm]";
            // 
            // txtWzLength8
            // 
            this.txtWzLength8.Enabled = false;
            this.txtWzLength8.Location = new System.Drawing.Point(174, 238);
            this.txtWzLength8.Name = "txtWzLength8";
            this.txtWzLength8.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength8.TabIndex = 36;
            this.txtWzLength8.Text = "0.000";
            this.txtWzLength8.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge7
            // 
            this.lblMMLaenge7.AutoSize = true;
            this.lblMMLaenge7.Location = new System.Drawing.Point(226, 216);
            this.lblMMLaenge7.Name = "lblMMLaenge7";
            this.lblMMLaenge7.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge7.TabIndex = 75;
            this.lblMMLaenge7.Text = "[mm]";
            // 
            // txtWzLength7
            // 
            this.txtWzLength7.Enabled = false;
            this.txtWzLength7.Location = new System.Drawing.Point(174, 212);
            this.txtWzLength7.Name = "txtWzLength7";
            this.txtWzLength7.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength7.TabIndex = 31;
            this.txtWzLength7.Text = "0.000";
            this.txtWzLength7.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge6
            // 
            this.lblMMLaenge6.AutoSize = true;
            this.lblMMLaenge6.Location = new System.Drawing.Point(226, 190);
            this.lblMMLaenge6.Name = "lblMMLaenge6";
            this.lblMMLaenge6.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge6.TabIndex = 73;
            this.lblMMLaenge6.Text = "[mm]";
            // 
            // txtWzLength6
            // 
            this.txtWzLength6.Enabled = false;
            this.txtWzLength6.Location = new System.Drawing.Point(174, 186);
            this.txtWzLength6.Name = "txtWzLength6";
            this.txtWzLength6.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength6.TabIndex = 26;
            this.txtWzLength6.Text = "0.000";
            this.txtWzLength6.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge5
            // 
            this.lblMMLaenge5.AutoSize = true;
            this.lblMMLaenge5.Location = new System.Drawing.Point(226, 164);
            this.lblMMLaenge5.Name = "lblMMLaenge5";
            this.lblMMLaenge5.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge5.TabIndex = 71;
            this.lblMMLaenge5.Text = "[mm]";
            // 
            // txtWzLength5
            // 
            this.txtWzLength5.Enabled = false;
            this.txtWzLength5.Location = new System.Drawing.Point(174, 160);
            this.txtWzLength5.Name = "txtWzLength5";
            this.txtWzLength5.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength5.TabIndex = 21;
            this.txtWzLength5.Text = "0.000";
            this.txtWzLength5.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge4
            // 
            this.lblMMLaenge4.AutoSize = true;
            this.lblMMLaenge4.Location = new System.Drawing.Point(226, 138);
            this.lblMMLaenge4.Name = "lblMMLaenge4";
            this.lblMMLaenge4.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge4.TabIndex = 69;
            this.lblMMLaenge4.Text = "[mm]";
            // 
            // txtWzLength4
            // 
            this.txtWzLength4.Enabled = false;
            this.txtWzLength4.Location = new System.Drawing.Point(174, 134);
            this.txtWzLength4.Name = "txtWzLength4";
            this.txtWzLength4.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength4.TabIndex = 16;
            this.txtWzLength4.Text = "0.000";
            this.txtWzLength4.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge3
            // 
            this.lblMMLaenge3.AutoSize = true;
            this.lblMMLaenge3.Location = new System.Drawing.Point(226, 112);
            this.lblMMLaenge3.Name = "lblMMLaenge3";
            this.lblMMLaenge3.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge3.TabIndex = 67;
            this.lblMMLaenge3.Text = "[mm]";
            // 
            // txtWzLength3
            // 
            this.txtWzLength3.Enabled = false;
            this.txtWzLength3.Location = new System.Drawing.Point(174, 108);
            this.txtWzLength3.Name = "txtWzLength3";
            this.txtWzLength3.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength3.TabIndex = 11;
            this.txtWzLength3.Text = "0.000";
            this.txtWzLength3.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge2
            // 
            this.lblMMLaenge2.AutoSize = true;
            this.lblMMLaenge2.Location = new System.Drawing.Point(226, 86);
            this.lblMMLaenge2.Name = "lblMMLaenge2";
            this.lblMMLaenge2.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge2.TabIndex = 65;
            this.lblMMLaenge2.Text = "[mm]";
            // 
            // txtWzLength2
            // 
            this.txtWzLength2.Enabled = false;
            this.txtWzLength2.Location = new System.Drawing.Point(174, 82);
            this.txtWzLength2.Name = "txtWzLength2";
            this.txtWzLength2.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength2.TabIndex = 6;
            this.txtWzLength2.Text = "0.000";
            this.txtWzLength2.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge1
            // 
            this.lblMMLaenge1.AutoSize = true;
            this.lblMMLaenge1.Location = new System.Drawing.Point(226, 60);
            this.lblMMLaenge1.Name = "lblMMLaenge1";
            this.lblMMLaenge1.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge1.TabIndex = 4;
            this.lblMMLaenge1.Text = "[mm]";
            // 
            // txtWzLength1
            // 
            this.txtWzLength1.Enabled = false;
            this.txtWzLength1.Location = new System.Drawing.Point(174, 56);
            this.txtWzLength1.Name = "txtWzLength1";
            this.txtWzLength1.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength1.TabIndex = 1;
            this.txtWzLength1.Text = "0.000";
            this.txtWzLength1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMDurchmesser10
            // 
            this.lblMMDurchmesser10.AutoSize = true;
            this.lblMMDurchmesser10.Location = new System.Drawing.Point(139, 294);
            this.lblMMDurchmesser10.Name = "lblMMDurchmesser10";
            this.lblMMDurchmesser10.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser10.TabIndex = 31;
            this.lblMMDurchmesser10.Text = "[mm]";
            // 
            // txtWzDiam10
            // 
            this.txtWzDiam10.Location = new System.Drawing.Point(89, 290);
            this.txtWzDiam10.Name = "txtWzDiam10";
            this.txtWzDiam10.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam10.TabIndex = 45;
            this.txtWzDiam10.Text = "0.000";
            this.txtWzDiam10.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT10
            // 
            this.lblWerkzeugT10.Location = new System.Drawing.Point(10, 294);
            this.lblWerkzeugT10.Name = "lblWerkzeugT10";
            this.lblWerkzeugT10.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT10.TabIndex = 29;
            this.lblWerkzeugT10.Text = "Werkzeug T10:";
            // 
            // lblMMDurchmesser9
            // 
            this.lblMMDurchmesser9.AutoSize = true;
            this.lblMMDurchmesser9.Location = new System.Drawing.Point(139, 268);
            this.lblMMDurchmesser9.Name = "lblMMDurchmesser9";
            this.lblMMDurchmesser9.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser9.TabIndex = 42;
            this.lblMMDurchmesser9.Text = "[mm]";
            // 
            // txtWzDiam9
            // 
            this.txtWzDiam9.Location = new System.Drawing.Point(89, 264);
            this.txtWzDiam9.Name = "txtWzDiam9";
            this.txtWzDiam9.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam9.TabIndex = 40;
            this.txtWzDiam9.Text = "0.000";
            this.txtWzDiam9.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT9
            // 
            this.lblWerkzeugT9.Location = new System.Drawing.Point(10, 268);
            this.lblWerkzeugT9.Name = "lblWerkzeugT9";
            this.lblWerkzeugT9.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT9.TabIndex = 26;
            this.lblWerkzeugT9.Text = "Werkzeug T9:";
            // 
            // lblMMDurchmesser8
            // 
            this.lblMMDurchmesser8.AutoSize = true;
            this.lblMMDurchmesser8.Location = new System.Drawing.Point(139, 242);
            this.lblMMDurchmesser8.Name = "lblMMDurchmesser8";
            this.lblMMDurchmesser8.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser8.TabIndex = 25;
            this.lblMMDurchmesser8.Text = "[mm]";
            // 
            // txtWzDiam8
            // 
            this.txtWzDiam8.Location = new System.Drawing.Point(89, 238);
            this.txtWzDiam8.Name = "txtWzDiam8";
            this.txtWzDiam8.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam8.TabIndex = 35;
            this.txtWzDiam8.Text = "0.000";
            this.txtWzDiam8.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT8
            // 
            this.lblWerkzeugT8.Location = new System.Drawing.Point(10, 242);
            this.lblWerkzeugT8.Name = "lblWerkzeugT8";
            this.lblWerkzeugT8.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT8.TabIndex = 23;
            this.lblWerkzeugT8.Text = "Werkzeug T8:";
            // 
            // lblMMDurchmesser7
            // 
            this.lblMMDurchmesser7.AutoSize = true;
            this.lblMMDurchmesser7.Location = new System.Drawing.Point(139, 216);
            this.lblMMDurchmesser7.Name = "lblMMDurchmesser7";
            this.lblMMDurchmesser7.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser7.TabIndex = 22;
            this.lblMMDurchmesser7.Text = "[mm]";
            // 
            // txtWzDiam7
            // 
            this.txtWzDiam7.Location = new System.Drawing.Point(89, 212);
            this.txtWzDiam7.Name = "txtWzDiam7";
            this.txtWzDiam7.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam7.TabIndex = 30;
            this.txtWzDiam7.Text = "0.000";
            this.txtWzDiam7.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT7
            // 
            this.lblWerkzeugT7.Location = new System.Drawing.Point(10, 216);
            this.lblWerkzeugT7.Name = "lblWerkzeugT7";
            this.lblWerkzeugT7.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT7.TabIndex = 20;
            this.lblWerkzeugT7.Text = "Werkzeug T7:";
            // 
            // lblMMDurchmesser6
            // 
            this.lblMMDurchmesser6.AutoSize = true;
            this.lblMMDurchmesser6.Location = new System.Drawing.Point(139, 190);
            this.lblMMDurchmesser6.Name = "lblMMDurchmesser6";
            this.lblMMDurchmesser6.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser6.TabIndex = 19;
            this.lblMMDurchmesser6.Text = "[mm]";
            // 
            // txtWzDiam6
            // 
            this.txtWzDiam6.Location = new System.Drawing.Point(89, 186);
            this.txtWzDiam6.Name = "txtWzDiam6";
            this.txtWzDiam6.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam6.TabIndex = 25;
            this.txtWzDiam6.Text = "0.000";
            this.txtWzDiam6.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT6
            // 
            this.lblWerkzeugT6.Location = new System.Drawing.Point(10, 190);
            this.lblWerkzeugT6.Name = "lblWerkzeugT6";
            this.lblWerkzeugT6.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT6.TabIndex = 17;
            this.lblWerkzeugT6.Text = "Werkzeug T6:";
            // 
            // lblMMDurchmesser5
            // 
            this.lblMMDurchmesser5.AutoSize = true;
            this.lblMMDurchmesser5.Location = new System.Drawing.Point(139, 164);
            this.lblMMDurchmesser5.Name = "lblMMDurchmesser5";
            this.lblMMDurchmesser5.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser5.TabIndex = 16;
            this.lblMMDurchmesser5.Text = "[mm]";
            // 
            // txtWzDiam5
            // 
            this.txtWzDiam5.Location = new System.Drawing.Point(89, 160);
            this.txtWzDiam5.Name = "txtWzDiam5";
            this.txtWzDiam5.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam5.TabIndex = 20;
            this.txtWzDiam5.Text = "0.000";
            this.txtWzDiam5.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT5
            // 
            this.lblWerkzeugT5.Location = new System.Drawing.Point(10, 164);
            this.lblWerkzeugT5.Name = "lblWerkzeugT5";
            this.lblWerkzeugT5.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT5.TabIndex = 14;
            this.lblWerkzeugT5.Text = "Werkzeug T5:";
            // 
            // lblMMDurchmesser4
            // 
            this.lblMMDurchmesser4.AutoSize = true;
            this.lblMMDurchmesser4.Location = new System.Drawing.Point(139, 138);
            this.lblMMDurchmesser4.Name = "lblMMDurchmesser4";
            this.lblMMDurchmesser4.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser4.TabIndex = 13;
            this.lblMMDurchmesser4.Text = "[mm]";
            // 
            // txtWzDiam4
            // 
            this.txtWzDiam4.Location = new System.Drawing.Point(89, 134);
            this.txtWzDiam4.Name = "txtWzDiam4";
            this.txtWzDiam4.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam4.TabIndex = 15;
            this.txtWzDiam4.Text = "0.000";
            this.txtWzDiam4.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT4
            // 
            this.lblWerkzeugT4.Location = new System.Drawing.Point(10, 138);
            this.lblWerkzeugT4.Name = "lblWerkzeugT4";
            this.lblWerkzeugT4.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT4.TabIndex = 11;
            this.lblWerkzeugT4.Text = "Werkzeug T4:";
            // 
            // lblMMDurchmesser3
            // 
            this.lblMMDurchmesser3.AutoSize = true;
            this.lblMMDurchmesser3.Location = new System.Drawing.Point(139, 112);
            this.lblMMDurchmesser3.Name = "lblMMDurchmesser3";
            this.lblMMDurchmesser3.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser3.TabIndex = 10;
            this.lblMMDurchmesser3.Text = "[mm]";
            // 
            // txtWzDiam3
            // 
            this.txtWzDiam3.Location = new System.Drawing.Point(89, 108);
            this.txtWzDiam3.Name = "txtWzDiam3";
            this.txtWzDiam3.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam3.TabIndex = 10;
            this.txtWzDiam3.Text = "0.000";
            this.txtWzDiam3.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT3
            // 
            this.lblWerkzeugT3.Location = new System.Drawing.Point(10, 112);
            this.lblWerkzeugT3.Name = "lblWerkzeugT3";
            this.lblWerkzeugT3.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT3.TabIndex = 8;
            this.lblWerkzeugT3.Text = "Werkzeug T3:";
            // 
            // lblMMDurchmesser2
            // 
            this.lblMMDurchmesser2.AutoSize = true;
            this.lblMMDurchmesser2.Location = new System.Drawing.Point(139, 86);
            this.lblMMDurchmesser2.Name = "lblMMDurchmesser2";
            this.lblMMDurchmesser2.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser2.TabIndex = 10;
            this.lblMMDurchmesser2.Text = "[mm]";
            // 
            // txtWzDiam2
            // 
            this.txtWzDiam2.Location = new System.Drawing.Point(89, 82);
            this.txtWzDiam2.Name = "txtWzDiam2";
            this.txtWzDiam2.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam2.TabIndex = 5;
            this.txtWzDiam2.Text = "0.000";
            this.txtWzDiam2.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT2
            // 
            this.lblWerkzeugT2.Location = new System.Drawing.Point(10, 86);
            this.lblWerkzeugT2.Name = "lblWerkzeugT2";
            this.lblWerkzeugT2.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT2.TabIndex = 8;
            this.lblWerkzeugT2.Text = "Werkzeug T2:";
            // 
            // lblMMDurchmesser1
            // 
            this.lblMMDurchmesser1.AutoSize = true;
            this.lblMMDurchmesser1.Location = new System.Drawing.Point(139, 60);
            this.lblMMDurchmesser1.Name = "lblMMDurchmesser1";
            this.lblMMDurchmesser1.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser1.TabIndex = 2;
            this.lblMMDurchmesser1.Text = "[mm]";
            // 
            // txtWzDiam1
            // 
            this.txtWzDiam1.Location = new System.Drawing.Point(89, 56);
            this.txtWzDiam1.Name = "txtWzDiam1";
            this.txtWzDiam1.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam1.TabIndex = 0;
            this.txtWzDiam1.Text = "0.000";
            this.txtWzDiam1.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT1
            // 
            this.lblWerkzeugT1.Location = new System.Drawing.Point(10, 60);
            this.lblWerkzeugT1.Name = "lblWerkzeugT1";
            this.lblWerkzeugT1.Size = new System.Drawing.Size(75, 13);
            this.lblWerkzeugT1.TabIndex = 0;
            this.lblWerkzeugT1.Text = "Werkzeug T1:";
            // 
            // lblLaenge1
            // 
            this.lblLaenge1.Location = new System.Drawing.Point(171, 30);
            this.lblLaenge1.Name = "lblLaenge1";
            this.lblLaenge1.Size = new System.Drawing.Size(37, 13);
            this.lblLaenge1.TabIndex = 1;
            this.lblLaenge1.Text = "Länge";
            // 
            // lblDurchmesser1
            // 
            this.lblDurchmesser1.Location = new System.Drawing.Point(80, 30);
            this.lblDurchmesser1.Name = "lblDurchmesser1";
            this.lblDurchmesser1.Size = new System.Drawing.Size(69, 13);
            this.lblDurchmesser1.TabIndex = 0;
            this.lblDurchmesser1.Text = "Durchmesser";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbxWerkzeuge2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(645, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Werkzeuge 11 ... 20";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbxWerkzeuge2
            // 
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos20);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos19);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos18);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos17);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos16);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos15);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos14);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos13);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMagPos2);
            this.gbxWerkzeuge2.Controls.Add(this.cmbMagPos11);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugEntf2);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen20);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen19);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen18);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen17);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen16);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen15);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen14);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen13);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen12);
            this.gbxWerkzeuge2.Controls.Add(this.btnEntfernen11);
            this.gbxWerkzeuge2.Controls.Add(this.lblGeoLadenAendern2);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool20);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool19);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool18);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool17);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool16);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool15);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool14);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool13);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool12);
            this.gbxWerkzeuge2.Controls.Add(this.btnGeoTool11);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT20);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT19);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT18);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT17);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT16);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT15);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT14);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT13);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT12);
            this.gbxWerkzeuge2.Controls.Add(this.txtNameT11);
            this.gbxWerkzeuge2.Controls.Add(this.lblName2);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge20);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength20);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge19);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength19);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge18);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength18);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge17);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength17);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge16);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength16);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge15);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength15);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge14);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength14);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge13);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength13);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge12);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMLaenge11);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzLength11);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser20);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam20);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT20);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser19);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam19);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT19);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser18);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam18);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT18);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser17);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam17);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT17);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser16);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam16);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT16);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser15);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam15);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT15);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser14);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam14);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT14);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser13);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam13);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT13);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser12);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam12);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT12);
            this.gbxWerkzeuge2.Controls.Add(this.lblMMDurchmesser11);
            this.gbxWerkzeuge2.Controls.Add(this.txtWzDiam11);
            this.gbxWerkzeuge2.Controls.Add(this.lblWerkzeugT11);
            this.gbxWerkzeuge2.Controls.Add(this.lblLaenge2);
            this.gbxWerkzeuge2.Controls.Add(this.lblDurchmesser2);
            this.gbxWerkzeuge2.Location = new System.Drawing.Point(6, 6);
            this.gbxWerkzeuge2.Name = "gbxWerkzeuge2";
            this.gbxWerkzeuge2.Size = new System.Drawing.Size(630, 320);
            this.gbxWerkzeuge2.TabIndex = 0;
            this.gbxWerkzeuge2.TabStop = false;
            this.gbxWerkzeuge2.Text = "Werkzeuge";
            // 
            // cmbMagPos20
            // 
            this.cmbMagPos20.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos20.FormattingEnabled = true;
            this.cmbMagPos20.Location = new System.Drawing.Point(575, 290);
            this.cmbMagPos20.Name = "cmbMagPos20";
            this.cmbMagPos20.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos20.TabIndex = 126;
            // 
            // cmbMagPos19
            // 
            this.cmbMagPos19.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos19.FormattingEnabled = true;
            this.cmbMagPos19.Location = new System.Drawing.Point(575, 264);
            this.cmbMagPos19.Name = "cmbMagPos19";
            this.cmbMagPos19.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos19.TabIndex = 125;
            // 
            // cmbMagPos18
            // 
            this.cmbMagPos18.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos18.FormattingEnabled = true;
            this.cmbMagPos18.Location = new System.Drawing.Point(575, 238);
            this.cmbMagPos18.Name = "cmbMagPos18";
            this.cmbMagPos18.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos18.TabIndex = 124;
            // 
            // cmbMagPos17
            // 
            this.cmbMagPos17.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos17.FormattingEnabled = true;
            this.cmbMagPos17.Location = new System.Drawing.Point(575, 212);
            this.cmbMagPos17.Name = "cmbMagPos17";
            this.cmbMagPos17.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos17.TabIndex = 123;
            // 
            // cmbMagPos16
            // 
            this.cmbMagPos16.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos16.FormattingEnabled = true;
            this.cmbMagPos16.Location = new System.Drawing.Point(575, 186);
            this.cmbMagPos16.Name = "cmbMagPos16";
            this.cmbMagPos16.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos16.TabIndex = 122;
            // 
            // cmbMagPos15
            // 
            this.cmbMagPos15.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos15.FormattingEnabled = true;
            this.cmbMagPos15.Location = new System.Drawing.Point(575, 160);
            this.cmbMagPos15.Name = "cmbMagPos15";
            this.cmbMagPos15.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos15.TabIndex = 121;
            // 
            // cmbMagPos14
            // 
            this.cmbMagPos14.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos14.FormattingEnabled = true;
            this.cmbMagPos14.Location = new System.Drawing.Point(575, 134);
            this.cmbMagPos14.Name = "cmbMagPos14";
            this.cmbMagPos14.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos14.TabIndex = 120;
            // 
            // cmbMagPos13
            // 
            this.cmbMagPos13.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos13.FormattingEnabled = true;
            this.cmbMagPos13.Location = new System.Drawing.Point(575, 108);
            this.cmbMagPos13.Name = "cmbMagPos13";
            this.cmbMagPos13.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos13.TabIndex = 119;
            // 
            // cmbMagPos12
            // 
            this.cmbMagPos12.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos12.FormattingEnabled = true;
            this.cmbMagPos12.Location = new System.Drawing.Point(575, 82);
            this.cmbMagPos12.Name = "cmbMagPos12";
            this.cmbMagPos12.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos12.TabIndex = 118;
            // 
            // lblMagPos2
            // 
            this.lblMagPos2.Location = new System.Drawing.Point(561, 16);
            this.lblMagPos2.Name = "lblMagPos2";
            this.lblMagPos2.Size = new System.Drawing.Size(68, 30);
            this.lblMagPos2.TabIndex = 117;
            this.lblMagPos2.Text = "Magazin-\r\nPosition [T*]";
            // 
            // cmbMagPos11
            // 
            this.cmbMagPos11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagPos11.FormattingEnabled = true;
            this.cmbMagPos11.Location = new System.Drawing.Point(575, 56);
            this.cmbMagPos11.Name = "cmbMagPos11";
            this.cmbMagPos11.Size = new System.Drawing.Size(40, 21);
            this.cmbMagPos11.TabIndex = 116;
            // 
            // lblWerkzeugEntf2
            // 
            this.lblWerkzeugEntf2.Location = new System.Drawing.Point(495, 16);
            this.lblWerkzeugEntf2.Name = "lblWerkzeugEntf2";
            this.lblWerkzeugEntf2.Size = new System.Drawing.Size(68, 30);
            this.lblWerkzeugEntf2.TabIndex = 115;
            this.lblWerkzeugEntf2.Text = "Werkzeug entfernen";
            // 
            // btnEntfernen20
            // 
            this.btnEntfernen20.Location = new System.Drawing.Point(495, 290);
            this.btnEntfernen20.Name = "btnEntfernen20";
            this.btnEntfernen20.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen20.TabIndex = 49;
            this.btnEntfernen20.Text = "Entfernen";
            this.btnEntfernen20.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen19
            // 
            this.btnEntfernen19.Location = new System.Drawing.Point(495, 264);
            this.btnEntfernen19.Name = "btnEntfernen19";
            this.btnEntfernen19.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen19.TabIndex = 44;
            this.btnEntfernen19.Text = "Entfernen";
            this.btnEntfernen19.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen18
            // 
            this.btnEntfernen18.Location = new System.Drawing.Point(495, 238);
            this.btnEntfernen18.Name = "btnEntfernen18";
            this.btnEntfernen18.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen18.TabIndex = 39;
            this.btnEntfernen18.Text = "Entfernen";
            this.btnEntfernen18.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen17
            // 
            this.btnEntfernen17.Location = new System.Drawing.Point(495, 212);
            this.btnEntfernen17.Name = "btnEntfernen17";
            this.btnEntfernen17.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen17.TabIndex = 34;
            this.btnEntfernen17.Text = "Entfernen";
            this.btnEntfernen17.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen16
            // 
            this.btnEntfernen16.Location = new System.Drawing.Point(495, 186);
            this.btnEntfernen16.Name = "btnEntfernen16";
            this.btnEntfernen16.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen16.TabIndex = 29;
            this.btnEntfernen16.Text = "Entfernen";
            this.btnEntfernen16.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen15
            // 
            this.btnEntfernen15.Location = new System.Drawing.Point(495, 160);
            this.btnEntfernen15.Name = "btnEntfernen15";
            this.btnEntfernen15.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen15.TabIndex = 24;
            this.btnEntfernen15.Text = "Entfernen";
            this.btnEntfernen15.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen14
            // 
            this.btnEntfernen14.Location = new System.Drawing.Point(495, 134);
            this.btnEntfernen14.Name = "btnEntfernen14";
            this.btnEntfernen14.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen14.TabIndex = 19;
            this.btnEntfernen14.Text = "Entfernen";
            this.btnEntfernen14.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen13
            // 
            this.btnEntfernen13.Location = new System.Drawing.Point(495, 108);
            this.btnEntfernen13.Name = "btnEntfernen13";
            this.btnEntfernen13.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen13.TabIndex = 14;
            this.btnEntfernen13.Text = "Entfernen";
            this.btnEntfernen13.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen12
            // 
            this.btnEntfernen12.Location = new System.Drawing.Point(495, 82);
            this.btnEntfernen12.Name = "btnEntfernen12";
            this.btnEntfernen12.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen12.TabIndex = 9;
            this.btnEntfernen12.Text = "Entfernen";
            this.btnEntfernen12.UseVisualStyleBackColor = true;
            // 
            // btnEntfernen11
            // 
            this.btnEntfernen11.Location = new System.Drawing.Point(495, 56);
            this.btnEntfernen11.Name = "btnEntfernen11";
            this.btnEntfernen11.Size = new System.Drawing.Size(65, 20);
            this.btnEntfernen11.TabIndex = 4;
            this.btnEntfernen11.Text = "Entfernen";
            this.btnEntfernen11.UseVisualStyleBackColor = true;
            // 
            // lblGeoLadenAendern2
            // 
            this.lblGeoLadenAendern2.Location = new System.Drawing.Point(386, 16);
            this.lblGeoLadenAendern2.Name = "lblGeoLadenAendern2";
            this.lblGeoLadenAendern2.Size = new System.Drawing.Size(93, 30);
            this.lblGeoLadenAendern2.TabIndex = 104;
            this.lblGeoLadenAendern2.Text = "Geometrie laden/ändern";
            // 
            // btnGeoTool20
            // 
            this.btnGeoTool20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool20.Location = new System.Drawing.Point(389, 290);
            this.btnGeoTool20.Name = "btnGeoTool20";
            this.btnGeoTool20.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool20.TabIndex = 48;
            this.btnGeoTool20.Text = "Laden/Ändern";
            this.btnGeoTool20.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool19
            // 
            this.btnGeoTool19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool19.Location = new System.Drawing.Point(389, 264);
            this.btnGeoTool19.Name = "btnGeoTool19";
            this.btnGeoTool19.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool19.TabIndex = 43;
            this.btnGeoTool19.Text = "Laden/Ändern";
            this.btnGeoTool19.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool18
            // 
            this.btnGeoTool18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool18.Location = new System.Drawing.Point(389, 238);
            this.btnGeoTool18.Name = "btnGeoTool18";
            this.btnGeoTool18.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool18.TabIndex = 38;
            this.btnGeoTool18.Text = "Laden/Ändern";
            this.btnGeoTool18.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool17
            // 
            this.btnGeoTool17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool17.Location = new System.Drawing.Point(389, 212);
            this.btnGeoTool17.Name = "btnGeoTool17";
            this.btnGeoTool17.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool17.TabIndex = 33;
            this.btnGeoTool17.Text = "Laden/Ändern";
            this.btnGeoTool17.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool16
            // 
            this.btnGeoTool16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool16.Location = new System.Drawing.Point(389, 186);
            this.btnGeoTool16.Name = "btnGeoTool16";
            this.btnGeoTool16.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool16.TabIndex = 28;
            this.btnGeoTool16.Text = "Laden/Ändern";
            this.btnGeoTool16.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool15
            // 
            this.btnGeoTool15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool15.Location = new System.Drawing.Point(389, 160);
            this.btnGeoTool15.Name = "btnGeoTool15";
            this.btnGeoTool15.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool15.TabIndex = 23;
            this.btnGeoTool15.Text = "Laden/Ändern";
            this.btnGeoTool15.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool14
            // 
            this.btnGeoTool14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool14.Location = new System.Drawing.Point(389, 134);
            this.btnGeoTool14.Name = "btnGeoTool14";
            this.btnGeoTool14.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool14.TabIndex = 18;
            this.btnGeoTool14.Text = "Laden/Ändern";
            this.btnGeoTool14.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool13
            // 
            this.btnGeoTool13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool13.Location = new System.Drawing.Point(389, 108);
            this.btnGeoTool13.Name = "btnGeoTool13";
            this.btnGeoTool13.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool13.TabIndex = 13;
            this.btnGeoTool13.Text = "Laden/Ändern";
            this.btnGeoTool13.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool12
            // 
            this.btnGeoTool12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool12.Location = new System.Drawing.Point(389, 82);
            this.btnGeoTool12.Name = "btnGeoTool12";
            this.btnGeoTool12.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool12.TabIndex = 8;
            this.btnGeoTool12.Text = "Laden/Ändern";
            this.btnGeoTool12.UseVisualStyleBackColor = true;
            // 
            // btnGeoTool11
            // 
            this.btnGeoTool11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnGeoTool11.Location = new System.Drawing.Point(389, 56);
            this.btnGeoTool11.Name = "btnGeoTool11";
            this.btnGeoTool11.Size = new System.Drawing.Size(90, 20);
            this.btnGeoTool11.TabIndex = 3;
            this.btnGeoTool11.Text = "Laden/Ändern";
            this.btnGeoTool11.UseVisualStyleBackColor = true;
            // 
            // txtNameT20
            // 
            this.txtNameT20.Location = new System.Drawing.Point(263, 290);
            this.txtNameT20.Name = "txtNameT20";
            this.txtNameT20.Size = new System.Drawing.Size(110, 20);
            this.txtNameT20.TabIndex = 47;
            this.txtNameT20.Text = "unbenutzt";
            this.txtNameT20.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT19
            // 
            this.txtNameT19.Location = new System.Drawing.Point(263, 264);
            this.txtNameT19.Name = "txtNameT19";
            this.txtNameT19.Size = new System.Drawing.Size(110, 20);
            this.txtNameT19.TabIndex = 42;
            this.txtNameT19.Text = "unbenutzt";
            this.txtNameT19.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT18
            // 
            this.txtNameT18.Location = new System.Drawing.Point(263, 238);
            this.txtNameT18.Name = "txtNameT18";
            this.txtNameT18.Size = new System.Drawing.Size(110, 20);
            this.txtNameT18.TabIndex = 37;
            this.txtNameT18.Text = "unbenutzt";
            this.txtNameT18.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT17
            // 
            this.txtNameT17.Location = new System.Drawing.Point(263, 212);
            this.txtNameT17.Name = "txtNameT17";
            this.txtNameT17.Size = new System.Drawing.Size(110, 20);
            this.txtNameT17.TabIndex = 32;
            this.txtNameT17.Text = "unbenutzt";
            this.txtNameT17.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT16
            // 
            this.txtNameT16.Location = new System.Drawing.Point(263, 186);
            this.txtNameT16.Name = "txtNameT16";
            this.txtNameT16.Size = new System.Drawing.Size(110, 20);
            this.txtNameT16.TabIndex = 27;
            this.txtNameT16.Text = "unbenutzt";
            this.txtNameT16.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT15
            // 
            this.txtNameT15.Location = new System.Drawing.Point(263, 160);
            this.txtNameT15.Name = "txtNameT15";
            this.txtNameT15.Size = new System.Drawing.Size(110, 20);
            this.txtNameT15.TabIndex = 22;
            this.txtNameT15.Text = "unbenutzt";
            this.txtNameT15.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT14
            // 
            this.txtNameT14.Location = new System.Drawing.Point(263, 134);
            this.txtNameT14.Name = "txtNameT14";
            this.txtNameT14.Size = new System.Drawing.Size(110, 20);
            this.txtNameT14.TabIndex = 17;
            this.txtNameT14.Text = "unbenutzt";
            this.txtNameT14.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT13
            // 
            this.txtNameT13.Location = new System.Drawing.Point(263, 108);
            this.txtNameT13.Name = "txtNameT13";
            this.txtNameT13.Size = new System.Drawing.Size(110, 20);
            this.txtNameT13.TabIndex = 12;
            this.txtNameT13.Text = "unbenutzt";
            this.txtNameT13.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT12
            // 
            this.txtNameT12.Location = new System.Drawing.Point(263, 82);
            this.txtNameT12.Name = "txtNameT12";
            this.txtNameT12.Size = new System.Drawing.Size(110, 20);
            this.txtNameT12.TabIndex = 7;
            this.txtNameT12.Text = "unbenutzt";
            this.txtNameT12.TextAlign = HorizontalAlignment.Right;
            // 
            // txtNameT11
            // 
            this.txtNameT11.Location = new System.Drawing.Point(263, 56);
            this.txtNameT11.Name = "txtNameT11";
            this.txtNameT11.Size = new System.Drawing.Size(110, 20);
            this.txtNameT11.TabIndex = 2;
            this.txtNameT11.Text = "unbenutzt";
            this.txtNameT11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Location = new System.Drawing.Point(260, 30);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(35, 13);
            this.lblName2.TabIndex = 83;
            this.lblName2.Text = "Name";
            // 
            // lblMMLaenge20
            // 
            this.lblMMLaenge20.AutoSize = true;
            this.lblMMLaenge20.Location = new System.Drawing.Point(226, 294);
            this.lblMMLaenge20.Name = "lblMMLaenge20";
            this.lblMMLaenge20.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge20.TabIndex = 81;
            this.lblMMLaenge20.Text = "[mm]";
            // 
            // txtWzLength20
            // 
            this.txtWzLength20.Enabled = false;
            this.txtWzLength20.Location = new System.Drawing.Point(174, 290);
            this.txtWzLength20.Name = "txtWzLength20";
            this.txtWzLength20.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength20.TabIndex = 46;
            this.txtWzLength20.Text = "0.000";
            this.txtWzLength20.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge19
            // 
            this.lblMMLaenge19.AutoSize = true;
            this.lblMMLaenge19.Location = new System.Drawing.Point(226, 268);
            this.lblMMLaenge19.Name = "lblMMLaenge19";
            this.lblMMLaenge19.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge19.TabIndex = 79;
            this.lblMMLaenge19.Text = "[mm]";
            // 
            // txtWzLength19
            // 
            this.txtWzLength19.Enabled = false;
            this.txtWzLength19.Location = new System.Drawing.Point(174, 264);
            this.txtWzLength19.Name = "txtWzLength19";
            this.txtWzLength19.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength19.TabIndex = 41;
            this.txtWzLength19.Text = "0.000";
            this.txtWzLength19.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge18
            // 
            this.lblMMLaenge18.AutoSize = true;
            this.lblMMLaenge18.Location = new System.Drawing.Point(226, 242);
            this.lblMMLaenge18.Name = "lblMMLaenge18";
            this.lblMMLaenge18.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge18.TabIndex = 77;
            this.lblMMLaenge18.Text = "[mm]";
            // 
            // txtWzLength18
            // 
            this.txtWzLength18.Enabled = false;
            this.txtWzLength18.Location = new System.Drawing.Point(174, 238);
            this.txtWzLength18.Name = "txtWzLength18";
            this.txtWzLength18.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength18.TabIndex = 36;
            this.txtWzLength18.Text = "0.000";
            this.txtWzLength18.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge17
            // 
            this.lblMMLaenge17.AutoSize = true;
            this.lblMMLaenge17.Location = new System.Drawing.Point(226, 216);
            this.lblMMLaenge17.Name = "lblMMLaenge17";
            this.lblMMLaenge17.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge17.TabIndex = 75;
            this.lblMMLaenge17.Text = "[mm]";
            // 
            // txtWzLength17
            // 
            this.txtWzLength17.Enabled = false;
            this.txtWzLength17.Location = new System.Drawing.Point(174, 212);
            this.txtWzLength17.Name = "txtWzLength17";
            this.txtWzLength17.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength17.TabIndex = 31;
            this.txtWzLength17.Text = "0.000";
            this.txtWzLength17.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge16
            // 
            this.lblMMLaenge16.AutoSize = true;
            this.lblMMLaenge16.Location = new System.Drawing.Point(226, 190);
            this.lblMMLaenge16.Name = "lblMMLaenge16";
            this.lblMMLaenge16.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge16.TabIndex = 73;
            this.lblMMLaenge16.Text = "[mm]";
            // 
            // txtWzLength16
            // 
            this.txtWzLength16.Enabled = false;
            this.txtWzLength16.Location = new System.Drawing.Point(174, 186);
            this.txtWzLength16.Name = "txtWzLength16";
            this.txtWzLength16.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength16.TabIndex = 26;
            this.txtWzLength16.Text = "0.000";
            this.txtWzLength16.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge15
            // 
            this.lblMMLaenge15.AutoSize = true;
            this.lblMMLaenge15.Location = new System.Drawing.Point(226, 164);
            this.lblMMLaenge15.Name = "lblMMLaenge15";
            this.lblMMLaenge15.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge15.TabIndex = 71;
            this.lblMMLaenge15.Text = "[mm]";
            // 
            // txtWzLength15
            // 
            this.txtWzLength15.Enabled = false;
            this.txtWzLength15.Location = new System.Drawing.Point(174, 160);
            this.txtWzLength15.Name = "txtWzLength15";
            this.txtWzLength15.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength15.TabIndex = 21;
            this.txtWzLength15.Text = "0.000";
            this.txtWzLength15.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge14
            // 
            this.lblMMLaenge14.AutoSize = true;
            this.lblMMLaenge14.Location = new System.Drawing.Point(226, 138);
            this.lblMMLaenge14.Name = "lblMMLaenge14";
            this.lblMMLaenge14.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge14.TabIndex = 69;
            this.lblMMLaenge14.Text = "[mm]";
            // 
            // txtWzLength14
            // 
            this.txtWzLength14.Enabled = false;
            this.txtWzLength14.Location = new System.Drawing.Point(174, 134);
            this.txtWzLength14.Name = "txtWzLength14";
            this.txtWzLength14.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength14.TabIndex = 16;
            this.txtWzLength14.Text = "0.000";
            this.txtWzLength14.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge13
            // 
            this.lblMMLaenge13.AutoSize = true;
            this.lblMMLaenge13.Location = new System.Drawing.Point(226, 112);
            this.lblMMLaenge13.Name = "lblMMLaenge13";
            this.lblMMLaenge13.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge13.TabIndex = 67;
            this.lblMMLaenge13.Text = "[mm]";
            // 
            // txtWzLength13
            // 
            this.txtWzLength13.Enabled = false;
            this.txtWzLength13.Location = new System.Drawing.Point(174, 108);
            this.txtWzLength13.Name = "txtWzLength13";
            this.txtWzLength13.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength13.TabIndex = 11;
            this.txtWzLength13.Text = "0.000";
            this.txtWzLength13.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge12
            // 
            this.lblMMLaenge12.AutoSize = true;
            this.lblMMLaenge12.Location = new System.Drawing.Point(226, 86);
            this.lblMMLaenge12.Name = "lblMMLaenge12";
            this.lblMMLaenge12.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge12.TabIndex = 65;
            this.lblMMLaenge12.Text = "[mm]";
            // 
            // txtWzLength12
            // 
            this.txtWzLength12.Enabled = false;
            this.txtWzLength12.Location = new System.Drawing.Point(174, 82);
            this.txtWzLength12.Name = "txtWzLength12";
            this.txtWzLength12.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength12.TabIndex = 6;
            this.txtWzLength12.Text = "0.000";
            this.txtWzLength12.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMLaenge11
            // 
            this.lblMMLaenge11.AutoSize = true;
            this.lblMMLaenge11.Location = new System.Drawing.Point(226, 60);
            this.lblMMLaenge11.Name = "lblMMLaenge11";
            this.lblMMLaenge11.Size = new System.Drawing.Size(29, 13);
            this.lblMMLaenge11.TabIndex = 63;
            this.lblMMLaenge11.Text = "[mm]";
            // 
            // txtWzLength11
            // 
            this.txtWzLength11.Enabled = false;
            this.txtWzLength11.Location = new System.Drawing.Point(174, 56);
            this.txtWzLength11.Name = "txtWzLength11";
            this.txtWzLength11.Size = new System.Drawing.Size(46, 20);
            this.txtWzLength11.TabIndex = 1;
            this.txtWzLength11.Text = "0.000";
            this.txtWzLength11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblMMDurchmesser20
            // 
            this.lblMMDurchmesser20.AutoSize = true;
            this.lblMMDurchmesser20.Location = new System.Drawing.Point(139, 294);
            this.lblMMDurchmesser20.Name = "lblMMDurchmesser20";
            this.lblMMDurchmesser20.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser20.TabIndex = 31;
            this.lblMMDurchmesser20.Text = "[mm]";
            // 
            // txtWzDiam20
            // 
            this.txtWzDiam20.Location = new System.Drawing.Point(89, 290);
            this.txtWzDiam20.Name = "txtWzDiam20";
            this.txtWzDiam20.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam20.TabIndex = 45;
            this.txtWzDiam20.Text = "0.000";
            this.txtWzDiam20.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT20
            // 
            this.lblWerkzeugT20.Location = new System.Drawing.Point(10, 294);
            this.lblWerkzeugT20.Name = "lblWerkzeugT20";
            this.lblWerkzeugT20.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT20.TabIndex = 29;
            this.lblWerkzeugT20.Text = "Werkzeug T20:";
            // 
            // lblMMDurchmesser19
            // 
            this.lblMMDurchmesser19.AutoSize = true;
            this.lblMMDurchmesser19.Location = new System.Drawing.Point(139, 268);
            this.lblMMDurchmesser19.Name = "lblMMDurchmesser19";
            this.lblMMDurchmesser19.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser19.TabIndex = 28;
            this.lblMMDurchmesser19.Text = "[mm]";
            // 
            // txtWzDiam19
            // 
            this.txtWzDiam19.Location = new System.Drawing.Point(89, 264);
            this.txtWzDiam19.Name = "txtWzDiam19";
            this.txtWzDiam19.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam19.TabIndex = 40;
            this.txtWzDiam19.Text = "0.000";
            this.txtWzDiam19.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT19
            // 
            this.lblWerkzeugT19.Location = new System.Drawing.Point(10, 268);
            this.lblWerkzeugT19.Name = "lblWerkzeugT19";
            this.lblWerkzeugT19.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT19.TabIndex = 26;
            this.lblWerkzeugT19.Text = "Werkzeug T19:";
            // 
            // lblMMDurchmesser18
            // 
            this.lblMMDurchmesser18.AutoSize = true;
            this.lblMMDurchmesser18.Location = new System.Drawing.Point(139, 242);
            this.lblMMDurchmesser18.Name = "lblMMDurchmesser18";
            this.lblMMDurchmesser18.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser18.TabIndex = 25;
            this.lblMMDurchmesser18.Text = "[mm]";
            // 
            // txtWzDiam18
            // 
            this.txtWzDiam18.Location = new System.Drawing.Point(89, 238);
            this.txtWzDiam18.Name = "txtWzDiam18";
            this.txtWzDiam18.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam18.TabIndex = 35;
            this.txtWzDiam18.Text = "0.000";
            this.txtWzDiam18.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT18
            // 
            this.lblWerkzeugT18.Location = new System.Drawing.Point(10, 242);
            this.lblWerkzeugT18.Name = "lblWerkzeugT18";
            this.lblWerkzeugT18.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT18.TabIndex = 23;
            this.lblWerkzeugT18.Text = "Werkzeug T18:";
            // 
            // lblMMDurchmesser17
            // 
            this.lblMMDurchmesser17.AutoSize = true;
            this.lblMMDurchmesser17.Location = new System.Drawing.Point(139, 216);
            this.lblMMDurchmesser17.Name = "lblMMDurchmesser17";
            this.lblMMDurchmesser17.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser17.TabIndex = 22;
            this.lblMMDurchmesser17.Text = "[mm]";
            // 
            // txtWzDiam17
            // 
            this.txtWzDiam17.Location = new System.Drawing.Point(89, 212);
            this.txtWzDiam17.Name = "txtWzDiam17";
            this.txtWzDiam17.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam17.TabIndex = 30;
            this.txtWzDiam17.Text = "0.000";
            this.txtWzDiam17.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT17
            // 
            this.lblWerkzeugT17.Location = new System.Drawing.Point(10, 216);
            this.lblWerkzeugT17.Name = "lblWerkzeugT17";
            this.lblWerkzeugT17.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT17.TabIndex = 20;
            this.lblWerkzeugT17.Text = "Werkzeug T17:";
            // 
            // lblMMDurchmesser16
            // 
            this.lblMMDurchmesser16.AutoSize = true;
            this.lblMMDurchmesser16.Location = new System.Drawing.Point(139, 190);
            this.lblMMDurchmesser16.Name = "lblMMDurchmesser16";
            this.lblMMDurchmesser16.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser16.TabIndex = 19;
            this.lblMMDurchmesser16.Text = "[mm]";
            // 
            // txtWzDiam16
            // 
            this.txtWzDiam16.Location = new System.Drawing.Point(89, 186);
            this.txtWzDiam16.Name = "txtWzDiam16";
            this.txtWzDiam16.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam16.TabIndex = 25;
            this.txtWzDiam16.Text = "0.000";
            this.txtWzDiam16.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT16
            // 
            this.lblWerkzeugT16.Location = new System.Drawing.Point(10, 190);
            this.lblWerkzeugT16.Name = "lblWerkzeugT16";
            this.lblWerkzeugT16.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT16.TabIndex = 17;
            this.lblWerkzeugT16.Text = "Werkzeug T16:";
            // 
            // lblMMDurchmesser15
            // 
            this.lblMMDurchmesser15.AutoSize = true;
            this.lblMMDurchmesser15.Location = new System.Drawing.Point(139, 164);
            this.lblMMDurchmesser15.Name = "lblMMDurchmesser15";
            this.lblMMDurchmesser15.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser15.TabIndex = 16;
            this.lblMMDurchmesser15.Text = "[mm]";
            // 
            // txtWzDiam15
            // 
            this.txtWzDiam15.Location = new System.Drawing.Point(89, 160);
            this.txtWzDiam15.Name = "txtWzDiam15";
            this.txtWzDiam15.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam15.TabIndex = 20;
            this.txtWzDiam15.Text = "0.000";
            this.txtWzDiam15.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT15
            // 
            this.lblWerkzeugT15.Location = new System.Drawing.Point(10, 164);
            this.lblWerkzeugT15.Name = "lblWerkzeugT15";
            this.lblWerkzeugT15.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT15.TabIndex = 14;
            this.lblWerkzeugT15.Text = "Werkzeug T15:";
            // 
            // lblMMDurchmesser14
            // 
            this.lblMMDurchmesser14.AutoSize = true;
            this.lblMMDurchmesser14.Location = new System.Drawing.Point(139, 138);
            this.lblMMDurchmesser14.Name = "lblMMDurchmesser14";
            this.lblMMDurchmesser14.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser14.TabIndex = 13;
            this.lblMMDurchmesser14.Text = "[mm]";
            // 
            // txtWzDiam14
            // 
            this.txtWzDiam14.Location = new System.Drawing.Point(89, 134);
            this.txtWzDiam14.Name = "txtWzDiam14";
            this.txtWzDiam14.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam14.TabIndex = 15;
            this.txtWzDiam14.Text = "0.000";
            this.txtWzDiam14.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT14
            // 
            this.lblWerkzeugT14.Location = new System.Drawing.Point(10, 138);
            this.lblWerkzeugT14.Name = "lblWerkzeugT14";
            this.lblWerkzeugT14.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT14.TabIndex = 11;
            this.lblWerkzeugT14.Text = "Werkzeug T14:";
            // 
            // lblMMDurchmesser13
            // 
            this.lblMMDurchmesser13.AutoSize = true;
            this.lblMMDurchmesser13.Location = new System.Drawing.Point(139, 112);
            this.lblMMDurchmesser13.Name = "lblMMDurchmesser13";
            this.lblMMDurchmesser13.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser13.TabIndex = 10;
            this.lblMMDurchmesser13.Text = "[mm]";
            // 
            // txtWzDiam13
            // 
            this.txtWzDiam13.Location = new System.Drawing.Point(89, 108);
            this.txtWzDiam13.Name = "txtWzDiam13";
            this.txtWzDiam13.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam13.TabIndex = 10;
            this.txtWzDiam13.Text = "0.000";
            this.txtWzDiam13.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT13
            // 
            this.lblWerkzeugT13.Location = new System.Drawing.Point(10, 112);
            this.lblWerkzeugT13.Name = "lblWerkzeugT13";
            this.lblWerkzeugT13.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT13.TabIndex = 8;
            this.lblWerkzeugT13.Text = "Werkzeug T13:";
            // 
            // lblMMDurchmesser12
            // 
            this.lblMMDurchmesser12.AutoSize = true;
            this.lblMMDurchmesser12.Location = new System.Drawing.Point(139, 86);
            this.lblMMDurchmesser12.Name = "lblMMDurchmesser12";
            this.lblMMDurchmesser12.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser12.TabIndex = 7;
            this.lblMMDurchmesser12.Text = "[mm]";
            // 
            // txtWzDiam12
            // 
            this.txtWzDiam12.Location = new System.Drawing.Point(89, 82);
            this.txtWzDiam12.Name = "txtWzDiam12";
            this.txtWzDiam12.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam12.TabIndex = 5;
            this.txtWzDiam12.Text = "0.000";
            this.txtWzDiam12.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT12
            // 
            this.lblWerkzeugT12.Location = new System.Drawing.Point(10, 86);
            this.lblWerkzeugT12.Name = "lblWerkzeugT12";
            this.lblWerkzeugT12.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT12.TabIndex = 5;
            this.lblWerkzeugT12.Text = "Werkzeug T12:";
            // 
            // lblMMDurchmesser11
            // 
            this.lblMMDurchmesser11.AutoSize = true;
            this.lblMMDurchmesser11.Location = new System.Drawing.Point(139, 60);
            this.lblMMDurchmesser11.Name = "lblMMDurchmesser11";
            this.lblMMDurchmesser11.Size = new System.Drawing.Size(29, 13);
            this.lblMMDurchmesser11.TabIndex = 4;
            this.lblMMDurchmesser11.Text = "[mm]";
            // 
            // txtWzDiam11
            // 
            this.txtWzDiam11.Location = new System.Drawing.Point(89, 56);
            this.txtWzDiam11.Name = "txtWzDiam11";
            this.txtWzDiam11.Size = new System.Drawing.Size(46, 20);
            this.txtWzDiam11.TabIndex = 0;
            this.txtWzDiam11.Text = "0.000";
            this.txtWzDiam11.TextAlign = HorizontalAlignment.Right;
            // 
            // lblWerkzeugT11
            // 
            this.lblWerkzeugT11.Location = new System.Drawing.Point(10, 60);
            this.lblWerkzeugT11.Name = "lblWerkzeugT11";
            this.lblWerkzeugT11.Size = new System.Drawing.Size(81, 13);
            this.lblWerkzeugT11.TabIndex = 2;
            this.lblWerkzeugT11.Text = "Werkzeug T11:";
            // 
            // lblLaenge2
            // 
            this.lblLaenge2.AutoSize = true;
            this.lblLaenge2.Location = new System.Drawing.Point(171, 30);
            this.lblLaenge2.Name = "lblLaenge2";
            this.lblLaenge2.Size = new System.Drawing.Size(37, 13);
            this.lblLaenge2.TabIndex = 1;
            this.lblLaenge2.Text = "Länge";
            // 
            // lblDurchmesser2
            // 
            this.lblDurchmesser2.AutoSize = true;
            this.lblDurchmesser2.Location = new System.Drawing.Point(86, 30);
            this.lblDurchmesser2.Name = "lblDurchmesser2";
            this.lblDurchmesser2.Size = new System.Drawing.Size(69, 13);
            this.lblDurchmesser2.TabIndex = 0;
            this.lblDurchmesser2.Text = "Durchmesser";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Red;
            this.panel1.Controls.Add(this.lblWarnung);
            this.panel1.Controls.Add(this.lblAchtung);
            this.panel1.ForeColor = Color.Yellow;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 147);
            this.panel1.TabIndex = 45;
            // 
            // lblWarnung
            // 
            this.lblWarnung.AutoSize = true;
            this.lblWarnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblWarnung.Location = new System.Drawing.Point(59, 58);
            this.lblWarnung.Name = "lblWarnung";
            this.lblWarnung.Size = new System.Drawing.Size(468, 75);
            this.lblWarnung.TabIndex = 2;
            this.lblWarnung.Text = "Sie sollten den Korrekturspeicher nur benutzen,\r\n     wenn die Abmessungen der Werkzeuge\r\n       beim Umspannen reproduzierbar sind!";
            this.lblWarnung.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAchtung
            // 
            this.lblAchtung.AutoSize = true;
            this.lblAchtung.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblAchtung.Location = new System.Drawing.Point(210, 9);
            this.lblAchtung.Name = "lblAchtung";
            this.lblAchtung.Size = new System.Drawing.Size(148, 31);
            this.lblAchtung.TabIndex = 1;
            this.lblAchtung.Text = "Achtung!!!";
            // 
            // btnTabelleLoeschen
            // 
            this.btnTabelleLoeschen.Location = new System.Drawing.Point(532, 532);
            this.btnTabelleLoeschen.Name = "btnTabelleLoeschen";
            this.btnTabelleLoeschen.Size = new System.Drawing.Size(110, 30);
            this.btnTabelleLoeschen.TabIndex = 52;
            this.btnTabelleLoeschen.Text = "Tabelle löschen";
            this.btnTabelleLoeschen.UseVisualStyleBackColor = true;
            this.btnTabelleLoeschen.Click += new System.EventHandler(this.btnTabelleLoeschen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(272, 532);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(110, 30);
            this.btnAbbrechen.TabIndex = 51;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(12, 532);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(110, 30);
            this.btnSpeichern.TabIndex = 50;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // frmToolMill_MagPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 574);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnTabelleLoeschen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToolMill_MagPos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmWerkzeugeMill";
            this.Load += new System.EventHandler(this.frmWerkzeugeMill_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbxWerkzeuge1.ResumeLayout(false);
            this.gbxWerkzeuge1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbxWerkzeuge2.ResumeLayout(false);
            this.gbxWerkzeuge2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
