/*
 * Collects the parameters for probing a rectangular area, copies them into the shared
 * DAT.A.AbtastRechteck and DAT.A.Antasten records, checks them and then drives the probe over a
 * zigzag grid, appending each measured point as an X,Y,Z line to a text file. The text boxes are
 * only the input side: SetzeControlsInParameter writes them into DAT.A, and CheckParameter and
 * PruefeParameter judge the DAT.A values, not the boxes. StartAbtasten picks one of the scan
 * routines by optimiert and mitPolygon, and every successful probe goes through one of the two
 * VerarbeiteAntastpunkt overloads, which read the machine position from DAT.A. BerechneDaten
 * allocates and pre-fills the grid Abtastpunkte and the Konturen array; the polygon scan
 * overwrites grid cells with measurements, and ErzeugePolygoneAusDaten turns the grid into CAD
 * polygons of the active file. Axis moves and probing go through the move object taken from
 * frmMaster when the form is created.
 */
using System;
using System.Windows.Forms;
using System.IO;

using CmodSTL;
using KOSY_UTILS;
using STRUDAT;
using Sprache_nccad;

namespace nccad
{
    public partial class frmAbtastParamRechteck : Form
    {
        /// <summary>
        /// Set only by the two constructors that take a frmMaster; with the other constructors it
        /// stays null, and ErzeugePolygone calls methods on it, so that path needs one of the
        /// master-taking constructors.
        /// </summary>
        private frmMaster myMaster;
        /// <summary>
        /// Grid counts filled by BerechneDaten: points along X and rows along Y, each including the
        /// start point and any remainder point. The scan routines declare locals with the same
        /// names, which hide these fields there and hold only the whole-step counts.
        /// </summary>
        private int Zeilen;
        private int Spalten;
        /// <summary>
        /// Column and row index into Abtastpunkte of the point being probed; only
        /// AbtastenRechteck_opt_Polygon moves them and passes them to the indexed
        /// VerarbeiteAntastpunkt.
        /// </summary>
        private int aktZeile;
        private int aktSpalte;

        private StringUtils myStrUtls = new StringUtils();
        /// <summary>
        /// Field initialisers run before the constructor body, so these references are read from
        /// the static frmMaster members once, when the form is created. myMoveKosy carries every
        /// axis move and probe of the scan routines, myNCDI the NC blocks of StartTestAbtasten.
        /// </summary>
        private INTERPRETER.NcDatenInterpreter myNCDI = frmMaster.myNcDI;
        private KOSY_MOVE.Move_Kosy myMoveKosy = frmMaster.myMoveKosy;
        private STL_BE mySTL_BE = frmMaster.mySTL_BE;
        private frmSTLViewer mySTLviewer = frmMaster.mySTLViewer;
        /// <summary>
        /// Chooses the retract-based scan routines in StartAbtasten, and decides in InitForm and
        /// SetzeControlsInParameter whether the retract fields can be edited and are read.
        /// </summary>
        private Boolean optimiert = false;
        /// <summary>
        /// Selects the polygon scan inside the optimised path and makes the indexed
        /// VerarbeiteAntastpunkt store measurements in the grid and in Konturen.
        /// </summary>
        private Boolean mitPolygon = true;
        /// <summary>
        /// Only the values 1 and 2 change anything: InitForm then replaces the caption of the
        /// action button.
        /// </summary>
        private int Mode = 0;

        public frmAbtastParamRechteck()
        {
            // InitializeComponent has to come first in every constructor, because InitForm sets
            // properties on the designer's controls.
            InitializeComponent();
            InitForm();
        }

        public frmAbtastParamRechteck(Boolean _optimized)
        {
            InitializeComponent();
            // optimiert is set before InitForm, which reads it to enable or disable the retract
            // controls; the parameterless constructor leaves it false.
            optimiert = _optimized;
            InitForm();
        }

        public frmAbtastParamRechteck(frmMaster meinMaster, Boolean _optimized)
        {
            InitializeComponent();
            // Storing the master here is what lets ErzeugePolygone reset and refresh the main
            // window later.
            myMaster = meinMaster;
            optimiert = _optimized;
            InitForm();
        }

        public frmAbtastParamRechteck(frmMaster meinMaster, Boolean _optimized, int _mode)
        {
            InitializeComponent();
            myMaster = meinMaster;
            optimiert = _optimized;
            //
            Mode = _mode;
            // Mode is assigned before InitForm, which reads it to pick the button caption.
            InitForm();
        }

        private void InitForm()
        {
            // Tab order is set in code and overrides the designer indices, starting at 1 in input
            // order: start, area, resolution, safety, then the retracts.
            int Tabin = 1;
            tbxStartX.TabIndex = Tabin++; tbxStartY.TabIndex = Tabin++;
            tbxAbtastflaecheX.TabIndex = Tabin++; tbxAbtastflaecheY.TabIndex = Tabin++;
            tbxAufloesungX.TabIndex = Tabin++; tbxAufloesungY.TabIndex = Tabin++;
            tbxSicherheitZ.TabIndex = Tabin++;
            tbxRueckzugRaufZ.TabIndex = Tabin++; tbxRueckzugRunterZ.TabIndex = Tabin++;
            //
            lblRueckzugRauf.Enabled = lblRueckzugRaufZ.Enabled = tbxRueckzugRaufZ.Enabled =
            label23.Enabled =
            lblRueckzugRunter.Enabled = lblRueckzugRunterZ.Enabled = tbxRueckzugRunterZ.Enabled =
            label22.Enabled = optimiert;
            //
            switch (Mode)
            {
                // Both modes use the same text number for the action button; any other Mode,
                // including the default 0, keeps the caption set in the designer.
                case 1:
                    this.btnAction.Text = TexteNccad.GetText(3578);
                    break;
                case 2:
                    this.btnAction.Text = TexteNccad.GetText(3578);
                    break;
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // The XOR toggles bit 0 of DevFlag on every cancel, so two cancels bring it back to
            // its earlier state.
            DAT.A.CustSet.DevFlag = DAT.A.CustSet.DevFlag ^ 1;
            // The hand control panel is enabled again before the form closes. Nothing is read from
            // the text boxes on cancel, so DAT.A keeps its earlier parameter values.
            frmMaster.myHandSteuerung.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// Accept handler: copies the fields into DAT.A, validates them and, on success, plans the
        /// grid before closing. A failed check shows the message from PruefeParameter and leaves
        /// the form open with the user's input still in place.
        /// </summary>
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            Boolean Fehler = false;
            // The copy must run before the check, because CheckParameter only looks at DAT.A. It
            // also sets DAT.A.Antasten.Weg to the negated safety distance, which is what the
            // safety check tests: a safety field of 0 gives Weg 0 and the message for code 5.
            SetzeControlsInParameter();
            Fehler = PruefeParameter();
            if (Fehler)
            {
                // The grid is built only after a successful check, and its result is stored as the
                // verified flag. Load looks at this flag to decide whether to write the develop
                // test values.
                DAT.A.AbtastRechteck.AbtastParameterVerifiziert = BerechneDaten();
                this.Close();
            }
        }

        /// <summary>
        /// Builds polygons from the scan grid into the active file's CAD data, then resets
        /// selection, technology and tree state so the UI shows the new objects.
        /// </summary>
        private void ErzeugePolygone()
        {
            // The array slot is passed by ref, so when ErzeugePolygoneAusDaten calls Array.Resize
            // the new, larger array replaces the one stored in DAT.A.CAD_Daten for the active
            // file.
            ErzeugePolygoneAusDaten(DAT.A.AbtastRechteck.Abtastpunkte, ref DAT.A.CAD_Daten[DAT.A.FileNr]);
            // ErzeugePolygoneAusDaten has already closed the form when it returns, so these reset
            // and refresh calls run after the close, through myMaster and the static members of
            // frmMaster.
            frmMaster.Flag_CAD_Changed = true;
            //
            myMaster.CADFunktionenZuruecksetzen();
            frmMaster.SelektierteObjekte_zuruecksetzen();
            frmMaster.DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            myMaster.EingestellterFangFlagSetzen();
            myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            myMaster.Gruppennamen_anzeigen();
            myMaster.OpenGLPanel.Refresh();
            frmMaster.myTreeFunk.CADTreeFill(1);
            //
        }

        /// <summary>
        /// Makes one polygon per first-dimension index of abtastpunkte, each with GetLength(0)
        /// points. Slot 0 of CAD_DATEN is left unused, so the array is resized to count + 1.
        /// </summary>
        private void ErzeugePolygoneAusDaten(Strukturen.PUNKT3D[,] abtastpunkte, ref Strukturen.CAD_DATEN[] CAD_DATEN)
        {
            Int32 Spalten = 0;
            Int32 Zeilen = 0;
            try
            {
                // The second dimension gives the number of polygons and the first the number of
                // points in each; with the [column, row] layout from BerechneDaten every polygon
                // is one row of points along X. Example: a 52 x 52 mm area at 5 mm steps gives a
                // 12 x 12 grid, so 12 polygons of 12 points in CAD slots 1 to 12.
                Spalten = abtastpunkte.GetLength(1);
                Zeilen = abtastpunkte.GetLength(0);
                // Array.Resize keeps existing entries up to the new length, so slots 1 to Spalten
                // are overwritten below, any objects beyond them are dropped and slot 0 keeps what
                // it held.
                Array.Resize(ref CAD_DATEN, Spalten + 1);
                // The stored count equals the number of polygons, which is also the highest slot
                // used, because filling starts at slot 1.
                DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count = Spalten;
                // Group 1 on the active plane is renamed, and each polygon below is placed on that
                // same plane.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Name = "Abtasten";
                //
                Strukturen.PUNKT[] myolgPunkt = new Strukturen.PUNKT[Zeilen];
                //
                for (int i = 0; i < Spalten; i++)
                {
                    // CAD slots are 1-based, so grid row i becomes polygon i + 1, and that number
                    // is also used for the tree name and the order number.
                    Int32 aktPoly = i + 1;
                    //
                    CAD_DATEN[aktPoly].Visible = true;
                    CAD_DATEN[aktPoly].Gesperrt = false;
                    CAD_DATEN[aktPoly].Objekte = 0;
                    CAD_DATEN[aktPoly].TreeName = "Polygon Nr. " + aktPoly.ToString();
                    CAD_DATEN[aktPoly].Technologie.Group = 1;
                    CAD_DATEN[aktPoly].Technologie.GroupName = "Abtasten";
                    CAD_DATEN[aktPoly].EbeneNr = DAT.A.File_Data[DAT.A.FileNr].ActivePlane;
                    CAD_DATEN[aktPoly].CAD_Linienbreite = 1;
                    CAD_DATEN[aktPoly].CAD_Linienart = 1;
                    // Assigning DefaultTechno replaces the whole Technologie struct and discards
                    // the Group and GroupName set just above. Only InterGroupOrderNr, set
                    // afterwards, survives.
                    CAD_DATEN[aktPoly].Technologie = DAT.A.DefaultTechno;
                    CAD_DATEN[aktPoly].Technologie.InterGroupOrderNr = aktPoly;
                    CAD_DATEN[aktPoly].Typ = 52;
                    // LastIndex is the index of the final point, one less than the point count: 12
                    // points give 11.
                    CAD_DATEN[aktPoly].Polygon.LastIndex = Zeilen - 1;
                    CAD_DATEN[aktPoly].Polygon.Points.P = new Strukturen.PUNKT[Zeilen];
                    //
                    for (int j = 0; j < Zeilen; j++)
                    {
                        //
                        myolgPunkt[j].X = abtastpunkte[j, i].X;
                        myolgPunkt[j].Y = abtastpunkte[j, i].Y;
                        myolgPunkt[j].Z = abtastpunkte[j, i].Z;
                        CAD_DATEN[aktPoly].Polygon.Points[j] = myolgPunkt[j];
                    }
                }
            }
            catch (Exception MyError)
            {
                // Any exception is shown and ends the building. Polygons filled up to then stay in
                // the array, and CAD_Daten_Count already holds the full count set before the loop.
                MessageBox.Show(MyError.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The form closes even when building the polygons failed.
            this.Close();
        }

        /// <summary>
        /// Wraps CheckParameter and turns its error code into a German message box; the returned
        /// flag is the caller's go-ahead to continue.
        /// </summary>
        private Boolean PruefeParameter()
        {
            Boolean Fehler = false;
            Int32 Fehlercode = 0;
            String Errtxt = String.Empty;
            Fehler = CheckParameter(out Fehlercode);
            // CheckParameter returns true when the parameters are valid, so despite its name
            // Fehler is true on success here. The caller goes on only when it is true.
            if (!Fehler)
            {
                // CheckParameter reports only the code of the last check that failed in its order,
                // so one message is shown even when several fields are wrong. Code 2 leaves Errtxt
                // empty, so its box would carry no text.
                switch (Fehlercode)
                {
                    case 1:
                        Errtxt = "Abtastfläche in X und Y ist 0!";
                        break;
                    case 2:
                        break;
                    case 3:
                        Errtxt = "Auflösung X ist 0!";
                        break;
                    case 4:
                        Errtxt = "Auflösung Y ist 0!";
                        break;
                    case 5:
                        Errtxt = "Sicherheitsabstand ist 0!";
                        break;
                    case 6:
                        Errtxt = "Es wurde keine Ausgabedatei gewählt!";
                        break;
                    case 7:
                        Errtxt = "Rückzug rauf ist 0!";
                        break;
                    case 8:
                        Errtxt = "Rückzug runter ist 0!";
                        break;
                    default:
                        Errtxt = "Unbekannter Fehler!";
                        break;
                }
                MessageBox.Show(Errtxt, "Parameter-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Fehler = true;
            }
            return (Fehler);
        }

        /// <summary>
        /// Runs a scan from the current field values: copies them into DAT.A, checks them, settles
        /// an existing result file and calls the routine chosen by optimiert and mitPolygon. A
        /// non-zero error code from the routine is handed to the hand control's ShowError.
        /// </summary>
        private void StartAbtasten()
        {
            Int32 Fehlercode = 0;
            String Errtxt = String.Empty;
            SetzeControlsInParameter();
            //
            if (CheckParameter(out Fehlercode))
            {
                // TopMost is cleared before the file prompt and the scan and is not set back in
                // this method.
                TopMost = false;
                // An existing result file is deleted only if the user agrees; otherwise new points
                // are appended after the old ones, because VerarbeiteAntastpunkt only ever
                // appends.
                if (File.Exists(DAT.A.AbtastRechteck.pfnAbtastErgebnis))
                {
                    if (MessageBox.Show("Die Datei\r\n" + DAT.A.AbtastRechteck.pfnAbtastErgebnis + "\r\nexistiert bereits!" +
                        "\r\n\r\nDatei löschen?", "Datei bereits vorhanden", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        File.Delete(DAT.A.AbtastRechteck.pfnAbtastErgebnis);
                }
                //
                if (optimiert)
                {
                    // The polygon path needs BerechneDaten first, since it allocates Abtastpunkte
                    // and Konturen that VerarbeiteAntastpunkt(spalte, zeile) writes into.
                    if (mitPolygon)
                    {
                        BerechneDaten();
                        AbtastenRechteck_opt_Polygon(out Fehlercode);
                    }
                    else
                    {
                        AbtastenRechteck_optimiert(out Fehlercode);
                    }
                }
                else
                {
                    // The non-optimised path uses the variant that also probes a remainder point
                    // at the row end; it records into the result file only, not into the grid.
                    AbtastenRechteck_mitRest(out Fehlercode);
                }
                //
                if (Fehlercode != 0)
                {
                    // The form is hidden while ShowError displays the code.
                    Visible = false;
                    frmMaster.myHandSteuerung.ShowError(Fehlercode);
                }
                // The form is shown again even after an error, once ShowError has returned.
                Visible = true;
            }
            else
            {
                // This list has no texts for codes 7 and 8, so a retract value of zero or less
                // ends with the default text here, unlike in PruefeParameter.
                switch (Fehlercode)
                {
                    case 1:
                        Errtxt = "Abtastfläche in X und Y ist 0!";
                        break;
                    case 2:
                        break;
                    case 3:
                        Errtxt = "Auflösung X ist 0!";
                        break;
                    case 4:
                        Errtxt = "Auflösung Y ist 0!";
                        break;
                    case 5:
                        Errtxt = "Sicherheitsabstand ist 0!";
                        break;
                    case 6:
                        Errtxt = "Es wurde keine Ausgabedatei gewählt!";
                        break;
                    default:
                        Errtxt = "Unbekannter Fehler!";
                        break;
                }
                MessageBox.Show(Errtxt, "Parameter-Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Plans the grid: works out how many points lie along X and Y, including a remainder point
        /// where the length is not a whole multiple of the step, sizes Abtastpunkte and Konturen to
        /// match and fills every cell with its planned offset and RueckzugRauf as Z. Returns false
        /// and stops at the first exception. Both resolutions must be non-zero, as CheckParameter
        /// ensures before each call here, since the divisions go straight into Convert.ToInt32.
        /// </summary>
        private Boolean BerechneDaten()
        {
            Boolean Mache_restliche_Spalte = false;
            Boolean Mache_restliche_Zeile = false;
            double Rest_X = 0;
            double Rest_Y = 0;
            //
            int zaehler = 0;
            Int32 Zeilenzaehler = 0;
            int abTastRest_I = 0;
            int abTastRest_J = 0;
            double loRueckzugRauf = 0;
            bool ok = true;
            //
            Spalten = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.X / DAT.A.AbtastRechteck.AufloesungX));
            Zeilen = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.Y / DAT.A.AbtastRechteck.AufloesungY));
            //
            Rest_X = Spalten * DAT.A.AbtastRechteck.AufloesungX;
            // The remainder is what the whole steps leave over: 52 - 10 * 5 = 2 mm, so a remainder
            // column is needed; for 50 mm the rest is 0 and no extra column is made.
            Rest_X = DAT.A.AbtastRechteck.Abtastlaenge.X - Rest_X;
            if (Rest_X != 0) Mache_restliche_Spalte = true;
            //
            Rest_Y = Zeilen * DAT.A.AbtastRechteck.AufloesungY;
            Rest_Y = DAT.A.AbtastRechteck.Abtastlaenge.Y - Rest_Y;
            if (Rest_Y != 0) Mache_restliche_Zeile = true;
            //
            Spalten++;
            // Point count is steps + 1 for the start point + 1 for a remainder point: 10 + 1 + 1 =
            // 12 for 52 mm, 10 + 1 = 11 for 50 mm. The rows follow the same rule below.
            if (Mache_restliche_Spalte) Spalten++;
            DAT.A.AbtastRechteck.AnzPunkteKontur = Spalten;
            Zeilen++;
            if (Mache_restliche_Zeile) Zeilen++;
            DAT.A.AbtastRechteck.AnzKonturen = Zeilen;
            // Abtastpunkte is indexed [column, row]: the first dimension is AnzPunkteKontur
            // (points along X), the second AnzKonturen (rows along Y).
            // VerarbeiteAntastpunkt(spalte, zeile) and the contour copy both rely on this order.
            DAT.A.AbtastRechteck.Abtastpunkte = new Strukturen.PUNKT3D[DAT.A.AbtastRechteck.AnzPunkteKontur, DAT.A.AbtastRechteck.AnzKonturen];
            //
            Array.Resize(ref DAT.A.Konturen, DAT.A.AbtastRechteck.AnzKonturen);          // Array auf zu erwartende Anzahl Konturen vergrössern
            // Konturen is indexed the other way round from Abtastpunkte, as Konturen[row][column].
            // Array.Resize keeps old entries where they fit; the indexed VerarbeiteAntastpunkt
            // later rewrites every cell from the grid.
            for (zaehler = 0; zaehler < DAT.A.AbtastRechteck.AnzKonturen; zaehler++)
                Array.Resize(ref DAT.A.Konturen[zaehler], DAT.A.AbtastRechteck.AnzPunkteKontur);        // Array 2. Dimension auf Anzahl Punkte einer Kontur vergrössern
            //
            abTastRest_J = DAT.A.AbtastRechteck.AnzPunkteKontur;
            if (Mache_restliche_Spalte) abTastRest_J--;
            abTastRest_I = DAT.A.AbtastRechteck.AnzKonturen;
            if (Mache_restliche_Zeile) abTastRest_I--;
            //
            loRueckzugRauf = DAT.A.AbtastRechteck.RueckzugRauf;
            //
            for (Zeilenzaehler = 0; Zeilenzaehler < abTastRest_I; Zeilenzaehler++)
            {
                // DoEvents lets the window process messages while the grid is filled, once per row
                // and again once per point.
                Application.DoEvents();
                for (zaehler = 0; zaehler < abTastRest_J; zaehler++)
                {
                    Application.DoEvents();
                    try
                    {
                        // Grid values here are offsets from zero, without Startpunkt; the Z of
                        // every point starts at RueckzugRauf until a measured value replaces it.
                        DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].X = zaehler * DAT.A.AbtastRechteck.AufloesungX;
                        DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Y = Zeilenzaehler * DAT.A.AbtastRechteck.AufloesungY;
                        DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Z = loRueckzugRauf;
                    }
                    catch (Exception MyError)
                    {
                        ok = false;
                        MessageBox.Show(MyError.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On failure the method returns at once; cells not reached keep their
                        // default zero values.
                        return (ok);
                    }

                }
                // After the inner loop, zaehler equals abTastRest_J, which is the last column
                // index; the remainder column sits Rest_X past the previous regular column.
                if (Mache_restliche_Spalte && ok)
                {
                    // For 52 mm at 5 mm steps, zaehler is 11 here and X = (11 - 1) * 5 + 2 = 52,
                    // the far edge of the area.
                    DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].X = (zaehler - 1) * DAT.A.AbtastRechteck.AufloesungX + Rest_X;
                    DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Y = Zeilenzaehler * DAT.A.AbtastRechteck.AufloesungY;
                    DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Z = loRueckzugRauf;
                }
            }
            // After the outer loop, Zeilenzaehler equals abTastRest_I, the last row index, so this
            // fills the remainder row placed Rest_Y past the previous regular row.
            if (Mache_restliche_Zeile)
            {
                for (zaehler = 0; zaehler < abTastRest_J; zaehler++)
                {
                    Application.DoEvents();
                    try
                    {
                        DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].X =
                            zaehler * DAT.A.AbtastRechteck.AufloesungX;
                        // The remainder row reuses the regular X offsets; its Y lies Rest_Y past
                        // the last regular row, for example (11 - 1) * 5 + 2 = 52.
                        DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Y =
                            (Zeilenzaehler - 1) * DAT.A.AbtastRechteck.AufloesungY + Rest_Y;
                        DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Z = loRueckzugRauf;
                    }
                    catch (Exception MyError)
                    {
                        ok = false;
                        MessageBox.Show(MyError.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return (ok);
                    }

                }
                // The corner cell exists only when both remainders do and takes both remainder
                // offsets, for example (52, 52) for a 52 x 52 area at 5 mm.
                if (Mache_restliche_Spalte && ok)
                {
                    DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].X = (zaehler - 1) * DAT.A.AbtastRechteck.AufloesungX + Rest_X;
                    DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Y = (Zeilenzaehler - 1) * DAT.A.AbtastRechteck.AufloesungY + Rest_Y;
                    DAT.A.AbtastRechteck.Abtastpunkte[zaehler, Zeilenzaehler].Z = loRueckzugRauf;
                }
            }
            return(ok);
        }

        private void btnAbtastdatei_Click(object sender, EventArgs e)
        {
            // The save dialog starts in the directory of the configured scan path. The text box is
            // refreshed even when the dialog is cancelled and then shows the unchanged path.
            sfdAbtastdatei.InitialDirectory = Path.GetDirectoryName(DAT.A.Pfade.pABTASTPfad);
            sfdAbtastdatei.Filter = "Textdateien (*.txt)|*.txt|Oberflächen-Datei (*.xyz)|*.xyz|Alle Dateien (*.*)|*.*";
            sfdAbtastdatei.Title = "Oberflächen-Datei speichern";
            sfdAbtastdatei.FileName = "*.txt";
            sfdAbtastdatei.FilterIndex = 0;
            sfdAbtastdatei.DefaultExt = "txt";
            sfdAbtastdatei.AddExtension = true;
            sfdAbtastdatei.OverwritePrompt = true;
            // OverwritePrompt already asks when an existing file is chosen here; StartAbtasten
            // asks again before each scan whether to delete it.
            if (sfdAbtastdatei.ShowDialog() == DialogResult.OK)
                DAT.A.AbtastRechteck.pfnAbtastErgebnis = sfdAbtastdatei.FileName;
            tbxAbtastdatei.Text = DAT.A.AbtastRechteck.pfnAbtastErgebnis;
        }

        private void frmAbtastParamRechteck_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmAbtastParamRechteck_Load(object sender, EventArgs e)
        {
            // Fixed test values (50x50 mm, 5 mm steps) are loaded only in develop mode and only
            // while no verified parameter set exists.
            if (DAT.A.Develop && !DAT.A.AbtastRechteck.AbtastParameterVerifiziert) Test_SetzeParameter();
            // Texts are set before the values, and the values shown are whatever DAT.A holds, so
            // reopening the form brings back the last accepted or test parameters.
            SetzeTexte();
            SetzeParameterInControls();
            // The hand control panel is enabled on load as well as on cancel.
            frmMaster.myHandSteuerung.Enabled = true;
        }

        /// <summary>
        /// Develop-mode defaults: a 50 x 50 mm area from the origin at 5 mm steps, for which
        /// BerechneDaten plans 11 points along X and 11 rows, 121 points with no remainder. The
        /// result file goes to the application's startup folder.
        /// </summary>
        private void Test_SetzeParameter()
        {
            DAT.A.AbtastRechteck.Startpunkt.X = 0.0;
            DAT.A.AbtastRechteck.Startpunkt.Y = 0.0;
            //
            DAT.A.AbtastRechteck.Abtastlaenge.X = 50;
            DAT.A.AbtastRechteck.Abtastlaenge.Y = 50;
            //
            DAT.A.AbtastRechteck.AufloesungX = 5;
            DAT.A.AbtastRechteck.AufloesungY = 5;
            //
            DAT.A.AbtastRechteck.Sicherheitsabstand = 20.0;
            DAT.A.AbtastRechteck.RueckzugRauf = 0.5;
            DAT.A.AbtastRechteck.RueckzugRunter = 0.5;
            //
            DAT.A.AbtastRechteck.pfnAbtastErgebnis = System.IO.Path.Combine(Application.StartupPath, "AbtastTest.txt");
        }

        /// <summary>
        /// Reverse of SetzeControlsInParameter: every text box gets the matching DAT.A value
        /// through DoubleInString3, including the retract boxes when they are disabled, and the
        /// path is shown unchanged.
        /// </summary>
        private void SetzeParameterInControls()
        {
            tbxStartX.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.Startpunkt.X);
            tbxStartY.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.Startpunkt.Y);
            //
            tbxAbtastflaecheX.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.Abtastlaenge.X);
            tbxAbtastflaecheY.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.Abtastlaenge.Y);
            //
            tbxAufloesungX.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.AufloesungX);
            tbxAufloesungY.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.AufloesungY);
            //
            tbxSicherheitZ.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.Sicherheitsabstand);
            tbxRueckzugRaufZ.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.RueckzugRauf);
            tbxRueckzugRunterZ.Text = StringUtils.DoubleInString3(DAT.A.AbtastRechteck.RueckzugRunter);
            //
            tbxAbtastdatei.Text = DAT.A.AbtastRechteck.pfnAbtastErgebnis;
        }

        /// <summary>
        /// Window and group titles come from the nccad text table by number.
        /// </summary>
        private void SetzeTexte()
        {
            this.Text = TexteNccad.GetText(3606);
            this.gbxEinstellungen.Text = TexteNccad.GetText(3840);
        }

        /// <summary>
        /// Returns true when all checks pass. The checks run in a fixed order and each failure
        /// overwrites _fehlercode, so the code returned belongs to the last failing check: file 6,
        /// retract down 8, retract up 7, safety 5, resolution Y 4, resolution X 3, area 1. Example:
        /// an empty path together with a zero X resolution gives code 3.
        /// </summary>
        private Boolean CheckParameter(out Int32 _fehlercode)
        {
            Boolean Ergebnis = true;
            _fehlercode = 0;
            //
            if (DAT.A.AbtastRechteck.pfnAbtastErgebnis.Length <= 0)
            {
                Ergebnis = false;
                _fehlercode = 6;
            }
            // Zero and negative retract values fail, in every mode.
            if (DAT.A.AbtastRechteck.RueckzugRunter <= 0)
            {
                Ergebnis = false;
                _fehlercode = 8;
            }
            if (DAT.A.AbtastRechteck.RueckzugRauf <= 0)
            {
                Ergebnis = false;
                _fehlercode = 7;
            }
            // Weg holds the negated safety distance set in SetzeControlsInParameter, so this fails
            // only for a safety distance of 0; a negative entry passes.
            if (DAT.A.Antasten.Weg == 0)
            {
                Ergebnis = false;
                _fehlercode = 5;
            }
            // Resolutions are tested only for zero, so a negative step passes the check.
            if (DAT.A.AbtastRechteck.AufloesungY == 0)
            {
                Ergebnis = false;
                _fehlercode = 4;
            }
            if (DAT.A.AbtastRechteck.AufloesungX == 0)
            {
                Ergebnis = false;
                _fehlercode = 3;
            }
            // An area is refused only when both X and Y are zero; a single zero side passes and
            // gives a one-line grid.
            if (DAT.A.AbtastRechteck.Abtastlaenge.X == 0 && DAT.A.AbtastRechteck.Abtastlaenge.Y == 0)
            {
                Ergebnis = false;
                _fehlercode = 1;
            }
            return (Ergebnis);
        }

        private void SetzeControlsInParameter()
        {
            DAT.A.AbtastRechteck.Startpunkt.X = StringUtils.StringInDouble3(tbxStartX.Text);
            DAT.A.AbtastRechteck.Startpunkt.Y = StringUtils.StringInDouble3(tbxStartY.Text);
            //
            DAT.A.AbtastRechteck.Abtastlaenge.X = StringUtils.StringInDouble3(tbxAbtastflaecheX.Text);
            DAT.A.AbtastRechteck.Abtastlaenge.Y = StringUtils.StringInDouble3(tbxAbtastflaecheY.Text);
            //
            DAT.A.AbtastRechteck.AufloesungX = StringUtils.StringInDouble3(tbxAufloesungX.Text);
            DAT.A.AbtastRechteck.AufloesungY = StringUtils.StringInDouble3(tbxAufloesungY.Text);
            //
            DAT.A.AbtastRechteck.Sicherheitsabstand = StringUtils.StringInDouble3(tbxSicherheitZ.Text);
            // The retract fields are only read in optimised mode; in other modes the previous
            // RueckzugRauf and RueckzugRunter values stay, and CheckParameter still demands that
            // both be above zero.
            if (optimiert)
            {
                DAT.A.AbtastRechteck.RueckzugRauf = StringUtils.StringInDouble3(tbxRueckzugRaufZ.Text);
                DAT.A.AbtastRechteck.RueckzugRunter = StringUtils.StringInDouble3(tbxRueckzugRunterZ.Text);
            }
            //
            DAT.A.AbtastRechteck.pfnAbtastErgebnis = tbxAbtastdatei.Text;
            //
            DAT.A.AbtastRechteck.AbtastpunkteGesamt = HSF.BerechneAbtastpunkteGesamt(DAT.A.AbtastRechteck);
            DAT.A.AbtastRechteck.AbtastpunkteErfasst = 0;
            //
            DAT.A.Antasten.Weg = -DAT.A.AbtastRechteck.Sicherheitsabstand;
            DAT.A.Antasten.Motor = 4;
            DAT.A.Antasten.Geschwindigkeit = DAT.A.KosyRampeStart;
            DAT.A.Antasten.Maske = 4;
            DAT.A.Antasten.Muster = 4;
            DAT.A.Antasten.Bedingungen = 18;
        }

        /// <summary>
        /// Key filtering is left to KeyboardUtils: this handler uses NurMinusZahlUndPunkt, the one
        /// below NurZahlUndPunkt, and the designer decides which boxes use which.
        /// </summary>
        private void tbxEingabenPositionen_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurMinusZahlUndPunkt(sender, e);
        }

        private void tbxEingabenAbsolut_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardUtils.NurZahlUndPunkt(sender, e);
        }

        /// <summary>
        /// On leaving a field the text is formatted to three decimals. If it is not numeric, the
        /// original text is put back and focus returns to the field.
        /// </summary>
        private void tbxEingabe_Leave(object sender, EventArgs e)
        {
            String test = string.Empty;
            if (sender is TextBox)
            {
                test = (sender as TextBox).Text;
                String save = test;
                // The text is formatted to three decimals first and the formatted text is what
                // gets tested; if it fails, the saved original is put back.
                test = StringUtils.FormatiereZahlNachkomma(test, 3);
                if (StringUtils.IsNumericDouble(test))
                {
                    (sender as TextBox).Text = test;
                }
                else
                {
                    (sender as TextBox).Text = save;
                    // After the message, focus is sent back to the same field, so the user stays
                    // there until the entry is numeric.
                    MessageBox.Show("Prüfen sie die Eingabe, es sind nur Zahlenwerte zulässig.", "Unzulässige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    (sender as TextBox).Focus();
                }
            }
        }

        #region Testroutinen

        private void StartTestAbtasten()
        {
            // Development routine with fixed NC blocks. Each move after the G54 setup runs only if
            // the earlier ones left Fehlercode at 0.
            int Fehlercode = 0;
            Boolean moveOk = false;
            // Fehlercode is passed by ref through all blocks; the setup blocks run regardless of
            // it, so an error from an early one is only seen by the checks further down.
            myNCDI.NcSatzAusfuehren("G76", ref Fehlercode);
            myNCDI.NcSatzAusfuehren("G54 N1", ref Fehlercode);
            myNCDI.NcSatzAusfuehren("G54", ref Fehlercode);
            myNCDI.NcSatzAusfuehren("G54 N2", ref Fehlercode);
            myNCDI.NcSatzAusfuehren("G54", ref Fehlercode);
            myNCDI.NcSatzAusfuehren("G54 X50 Y100 Z-78", ref Fehlercode);
            if (Fehlercode == 0) myNCDI.NcSatzAusfuehren("G00 X0 Y0", ref Fehlercode);
            if (Fehlercode == 0) myNCDI.NcSatzAusfuehren("G00 Z50", ref Fehlercode);
            //
            DAT.A.Antasten.Motor = 4;
            // The test uses a fixed positive travel of 15 and a different condition value from
            // those set in SetzeControlsInParameter.
            DAT.A.Antasten.Weg = 15;
            DAT.A.Antasten.Geschwindigkeit = DAT.A.KosyRampeStart;
            DAT.A.Antasten.Maske = 4;
            DAT.A.Antasten.Muster = 4;
            DAT.A.Antasten.Bedingungen = 16;
            // Move to the travel position, probe, then move to the same position again; each step
            // runs only if the previous one returned true and left the code at 0.
            if (Fehlercode == 0) moveOk = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, DAT.A.Antasten.Weg, DAT.A.VG00Max1Achs, ref Fehlercode);
            if (Fehlercode == 0 && moveOk) moveOk = myMoveKosy.TasteAn(DAT.A.Antasten, ref Fehlercode);
            if (Fehlercode == 0 && moveOk) moveOk = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, DAT.A.Antasten.Weg, DAT.A.VG00Max1Achs, ref Fehlercode);
        }

        #endregion

        #region Abtast-Routinen

        /// <summary>
        /// Zigzag scan over whole steps only, with no remainder point: the longer side is covered
        /// within each row and the shorter side advances between rows. The probe axis returns to
        /// Sicherheitsabstand before every lateral move, and every probe is written through the
        /// file-only VerarbeiteAntastpunkt. A failed step returns at once with ErrorCode as the
        /// move left it, and no final move to safety height follows.
        /// </summary>
        private void AbtastenRechteck(out Int32 ErrorCode)
        {
            ErrorCode = 0;
            //
            Boolean ok = false;
            //
            double Start_X = 0.0;
            double Start_Y = 0.0;
            double Sicherheitshoehe = 0.0;
            double Intervall_X = 0.0;
            double Intervall_Y = 0.0;
            int Spalten = 0;
            int Zeilen = 0;

            // The step direction is reversed when the start coordinate is larger than the area
            // length, which compares a position with a length.
            if (DAT.A.AbtastRechteck.Startpunkt.X > DAT.A.AbtastRechteck.Abtastlaenge.X)
                Intervall_X = -DAT.A.AbtastRechteck.AufloesungX;
            else
                Intervall_X = DAT.A.AbtastRechteck.AufloesungX;
            if (DAT.A.AbtastRechteck.Startpunkt.Y > DAT.A.AbtastRechteck.Abtastlaenge.Y)
                Intervall_Y = -DAT.A.AbtastRechteck.AufloesungY;
            else
                Intervall_Y = DAT.A.AbtastRechteck.AufloesungY;
            //
            Spalten = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.X / DAT.A.AbtastRechteck.AufloesungX));
            Zeilen = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.Y / DAT.A.AbtastRechteck.AufloesungY));
            // nur um den nacher nicht verändern zu müssen -> für optimiertes
            Int32 schleifenSpalte = Spalten;
            Int32 schleifenZeile = Zeilen;
            //

            if (ErrorCode == 0)
            {
                Sicherheitshoehe = DAT.A.AbtastRechteck.Sicherheitsabstand;
                // The first move raises the probe axis to the safety height before any lateral
                // move.
                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
            }

            if (ErrorCode == 0 && ok)
            {
                // When X is at least as long as Y, rows run along X; a square area takes this
                // branch as well.
                if (DAT.A.AbtastRechteck.Abtastlaenge.X >= DAT.A.AbtastRechteck.Abtastlaenge.Y)
                {
                    //fahre ETS an
                    if (ErrorCode == 0 && ok)
                    { Start_X = DAT.A.AbtastRechteck.Startpunkt.X; Start_Y = DAT.A.AbtastRechteck.Startpunkt.Y;
                        // Start_X and Start_Y begin at the start point; from here on they hold the
                        // position of the current probe and change by the step values.
                        myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode); }
                    else return;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                    }
                    else return;
                    //
                    do
                    {
                        // The inner do-while runs at least once, then as long as schleifenSpalte
                        // stays positive: with 10 steps it probes 10 new points, so each row has
                        // 11 points counting the one it starts on.
                        do
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_X = Start_X + Intervall_X;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            schleifenSpalte--;
                        } while (schleifenSpalte > 0 && ErrorCode == 0 && ok);
                        // At the end of a row the probe moves one step in Y and probes there,
                        // which already counts as the first point of the next row. The X step is
                        // then reversed for the zigzag.
                        if (schleifenZeile > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                            {
                                Start_Y = Start_Y + Intervall_Y;
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            }
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            Intervall_X = -Intervall_X;
                            schleifenSpalte = Spalten;
                        }
                        // The outer loop runs while schleifenZeile is 0 or more, so with 6 steps
                        // it makes 7 passes; the last pass scans a row but makes no row change.
                        // Example 50 x 30 mm at 5 mm: 7 rows of 11 points, 77 probes.
                        schleifenZeile--;
                    } while (schleifenZeile >= 0 && ErrorCode == 0 && ok);
                }
                else
                {
                    //fahre ETS an
                    if (ErrorCode == 0 && ok)
                    {
                        // Mirror of the branch above with the axes swapped: columns run along Y
                        // and the step in X happens between columns.
                        Start_X = DAT.A.AbtastRechteck.Startpunkt.X; Start_Y = DAT.A.AbtastRechteck.Startpunkt.Y;
                        myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                    }
                    else return;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_Y = Start_Y + Intervall_Y;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            schleifenZeile--;
                        } while (schleifenZeile > 0 && ErrorCode == 0 && ok);
                        if (schleifenSpalte > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                            {
                                Start_X = Start_X + Intervall_X;
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            }
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            Intervall_Y = -Intervall_Y;
                            schleifenZeile = Zeilen;
                        }
                        // schleifenSpalte counts down to -1 in the same way, which gives Spalten +
                        // 1 columns.
                        schleifenSpalte--;
                    } while (schleifenSpalte >= 0 && ErrorCode == 0 && ok);
                }
            }
        }

        /// <summary>
        /// Same zigzag as AbtastenRechteck, plus one extra point at the far end of each row when
        /// the length along the row axis leaves a remainder: Rest_X in the X-first branch, Rest_Y
        /// in the Y-first branch. Rest_jetzt_abtasten flips between passes, so the remainder is
        /// probed only on the passes that end at the far edge. Points go to the result file only.
        /// </summary>
        private void AbtastenRechteck_mitRest(out Int32 ErrorCode)
        {
            ErrorCode = 0;
            //
            Boolean ok = false;
            //
            double Start_X = 0.0;
            double Start_Y = 0.0;
            double Sicherheitshoehe = 0.0;
            double Intervall_X = 0.0;
            double Intervall_Y = 0.0;
            Int32 Spalten = 0;
            Int32 Zeilen = 0;
            //            
            Boolean Mache_restliche_Spalte = false;
            Boolean Mache_restliche_Zeile = false;
            Boolean Rest_jetzt_abtasten = false;
            double Rest_X = 0;
            double Rest_Y = 0;
            //
            if (DAT.A.AbtastRechteck.Startpunkt.X > DAT.A.AbtastRechteck.Abtastlaenge.X)
                Intervall_X = -DAT.A.AbtastRechteck.AufloesungX;
            else
                Intervall_X = DAT.A.AbtastRechteck.AufloesungX;
            if (DAT.A.AbtastRechteck.Startpunkt.Y > DAT.A.AbtastRechteck.Abtastlaenge.Y)
                Intervall_Y = -DAT.A.AbtastRechteck.AufloesungY;
            else
                Intervall_Y = DAT.A.AbtastRechteck.AufloesungY;
            //
            Spalten = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.X / DAT.A.AbtastRechteck.AufloesungX));
            Zeilen = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.Y / DAT.A.AbtastRechteck.AufloesungY));
            // nur um den nacher nicht verändern zu müssen -> für optimiertes
            Int32 schleifenSpalte = Spalten;
            Int32 schleifenZeile = Zeilen;
            //
            Rest_X = Spalten * DAT.A.AbtastRechteck.AufloesungX;
            Rest_X = DAT.A.AbtastRechteck.Abtastlaenge.X - Rest_X;
            if (Rest_X != 0) Mache_restliche_Spalte = true;
            //
            Rest_Y = Zeilen * DAT.A.AbtastRechteck.AufloesungY;
            Rest_Y = DAT.A.AbtastRechteck.Abtastlaenge.Y - Rest_Y;
            if (Rest_Y != 0) Mache_restliche_Zeile = true;
            //
            Rest_jetzt_abtasten = Mache_restliche_Spalte || Mache_restliche_Zeile;
            // Math.Abs turns a negative whole-step count, from a negative length or step, into a
            // positive number of first-pass loop steps.
            schleifenSpalte = Math.Abs(schleifenSpalte);
            schleifenZeile = Math.Abs(schleifenZeile);
            //
            if (ErrorCode == 0)
            {
                Sicherheitshoehe = DAT.A.AbtastRechteck.Sicherheitsabstand;
                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
            }

            if (ErrorCode == 0 && ok)
            {
                if (DAT.A.AbtastRechteck.Abtastlaenge.X >= DAT.A.AbtastRechteck.Abtastlaenge.Y)
                {
                    //fahre ETS an
                    if (ErrorCode == 0 && ok)
                    {
                        Start_X = DAT.A.AbtastRechteck.Startpunkt.X; Start_Y = DAT.A.AbtastRechteck.Startpunkt.Y;
                        myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                    }
                    else return;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_X = Start_X + Intervall_X;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            schleifenSpalte--;
                        } while (schleifenSpalte > 0 && ErrorCode == 0 && ok);
                        //
                        if (Mache_restliche_Spalte && Rest_jetzt_abtasten)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            //     fahre ETS an
                            Start_X = Start_X + Rest_X;
                            // Example 52 x 50 mm at 5 mm: the regular steps of the first row end
                            // at X 50 and this remainder point is probed at X 52, the far edge.
                            if (ErrorCode == 0 && ok)
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                        }
                        if (schleifenZeile > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                            {
                                Start_Y = Start_Y + Intervall_Y;
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            }
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                                // A pass that ended on the remainder starts the next row there:
                                // after probing the row-change point at X 52 the probe steps back
                                // by Rest_X to X 50, the first regular point of the reversed row.
                                // Example rows: 0 to 50 then 52, next row 52, 50 and down to 0.
                                if (Mache_restliche_Spalte && Rest_jetzt_abtasten)
                                {
                                    //     fahre Sicherheitshoehe
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else return;
                                    //     fahre ETS an
                                    Start_X = Start_X - Rest_X;
                                    if (ErrorCode == 0 && ok)
                                        myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                                    else return;
                                    //     antasten
                                    if (ErrorCode == 0 && ok)
                                    {
                                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                                    }
                                    else return;
                                    //
                                }
                                // The flip makes the next row, which runs back towards the start,
                                // skip the remainder; the row after it takes it again.
                                Rest_jetzt_abtasten = !Rest_jetzt_abtasten;
                            }
                            else return;
                            //
                            Intervall_X = -Intervall_X;
                            schleifenSpalte = Spalten;
                        }
                        schleifenZeile--;
                    } while (schleifenZeile >= 0 && ErrorCode == 0 && ok);
                }
                else
                {
                    //fahre ETS an
                    if (ErrorCode == 0 && ok)
                    {
                        Start_X = DAT.A.AbtastRechteck.Startpunkt.X; Start_Y = DAT.A.AbtastRechteck.Startpunkt.Y;
                        myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                    }
                    else return;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_Y = Start_Y + Intervall_Y;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            schleifenZeile--;
                        } while (schleifenZeile > 0 && ErrorCode == 0 && ok);
                        //
                        if (Mache_restliche_Zeile && Rest_jetzt_abtasten)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else break;
                            //     fahre ETS an
                            Start_Y = Start_Y + Rest_Y;
                            // In this branch a failed step leaves with break instead of return;
                            // break ends the outer do-while, and since nothing follows it the
                            // method ends in the same way.
                            if (ErrorCode == 0 && ok)
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            else break;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else break;
                            }
                            else break;
                            //
                        }
                        if (schleifenSpalte > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else break;
                            //     fahre ETS an
                            if (ErrorCode == 0 && ok)
                            {
                                Start_X = Start_X + Intervall_X;
                                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                            }
                            else break;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else break;
                            }
                            else break;
                            //
                            //     fahre Sicherheitshoehe
                            if (Mache_restliche_Zeile && Rest_jetzt_abtasten)
                            {
                                if (ErrorCode == 0 && ok)
                                    ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                                else break;
                                //     fahre ETS an
                                Start_Y = Start_Y - Rest_Y;
                                if (ErrorCode == 0 && ok)
                                    myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
                                else break;
                                //     antasten
                                if (ErrorCode == 0 && ok)
                                {
                                    ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                                    if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else break;
                                }
                                else break;
                                //
                            }
                            //
                            Intervall_Y = -Intervall_Y;
                            schleifenZeile = Zeilen;
                        }
                        // Here the flag flips once per outer pass, after the column change, which
                        // gives the same alternation as in the X-first branch.
                        Rest_jetzt_abtasten = !Rest_jetzt_abtasten;
                        schleifenSpalte--;
                    } while (schleifenSpalte >= 0 && ErrorCode == 0 && ok);
                }
            }
        }

        /// <summary>
        /// Zigzag scan that keeps the probe near the surface: between points the probe axis only
        /// goes to RueckzugRauf and lateral moves go through FahreMitRueckzug, with
        /// Sicherheitsabstand used only before the first point and after the last. Both remainders
        /// are covered: the one along the rows by an extra end point as in
        /// AbtastenRechteck_mitRest, the one across the rows by an extra pass whose change of row
        /// uses the remainder instead of the step. Points go to the result file only.
        /// </summary>
        private void AbtastenRechteck_optimiert(out Int32 ErrorCode)
        {
            ErrorCode = 0;
            //
            Boolean ok = false;
            //
            double Start_X = 0.0;
            double Start_Y = 0.0;
            double Sicherheitshoehe = 0.0;
            double Intervall_X = 0.0;
            double Intervall_Y = 0.0;
            int Spalten = 0;
            int Zeilen = 0;
            //
            Boolean Mache_restliche_Spalte = false;
            Boolean Mache_restliche_Zeile = false;
            Boolean Rest_jetzt_abtasten = false;
            double Rest_X = 0;
            double Rest_Y = 0;
            //
            if (DAT.A.AbtastRechteck.Startpunkt.X > DAT.A.AbtastRechteck.Abtastlaenge.X)
                Intervall_X = -DAT.A.AbtastRechteck.AufloesungX;
            else
                Intervall_X = DAT.A.AbtastRechteck.AufloesungX;
            if (DAT.A.AbtastRechteck.Startpunkt.Y > DAT.A.AbtastRechteck.Abtastlaenge.Y)
                Intervall_Y = -DAT.A.AbtastRechteck.AufloesungY;
            else
                Intervall_Y = DAT.A.AbtastRechteck.AufloesungY;
            //
            Spalten = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.X / DAT.A.AbtastRechteck.AufloesungX));
            Zeilen = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.Y / DAT.A.AbtastRechteck.AufloesungY));
            // nur um den nacher nicht verändern zu müssen -> für optimiertes
            Int32 schleifenSpalte = Spalten;
            Int32 schleifenZeile = Zeilen;
            //
            Rest_X = Spalten * DAT.A.AbtastRechteck.AufloesungX;
            Rest_X = DAT.A.AbtastRechteck.Abtastlaenge.X - Rest_X;
            if (Rest_X != 0) Mache_restliche_Spalte = true;
            //
            Rest_Y = Zeilen * DAT.A.AbtastRechteck.AufloesungY;
            Rest_Y = DAT.A.AbtastRechteck.Abtastlaenge.Y - Rest_Y;
            if (Rest_Y != 0) Mache_restliche_Zeile = true;
            //
            Rest_jetzt_abtasten = Mache_restliche_Spalte || Mache_restliche_Zeile;
            schleifenSpalte = Math.Abs(schleifenSpalte);
            schleifenZeile = Math.Abs(schleifenZeile);
            //
            if (ErrorCode == 0)
            {
                Sicherheitshoehe = DAT.A.AbtastRechteck.Sicherheitsabstand;
                // This FahreAn overload takes an extra mode value: 0 here for the move to full
                // safety height, and 1 inside the loops to the retract height.
                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 0, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
            }
            if (ErrorCode == 0 && ok)
            {
                // Unlike AbtastenRechteck and AbtastenRechteck_mitRest, the move to the start
                // point happens once here, before the branch split.
                Start_X = DAT.A.AbtastRechteck.Startpunkt.X; Start_Y = DAT.A.AbtastRechteck.Startpunkt.Y;
                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
            }
            else return;
            //
            if (ErrorCode == 0 && ok)
            {
                if (DAT.A.AbtastRechteck.Abtastlaenge.X >= DAT.A.AbtastRechteck.Abtastlaenge.Y)
                {
                    // An extra row is added for the remainder, and the row change uses Rest_Y
                    // instead of the step when schleifenZeile is 1.
                    if (Mache_restliche_Zeile)
                        schleifenZeile++;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        // The first point is probed with TasteAn, every later one with
                        // TasteAnPosition.
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            Sicherheitshoehe = DAT.A.AbtastRechteck.RueckzugRauf;
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            // FahreMitRueckzug receives the target coordinate, not a distance; it
                            // is called with 1 for an X target and 2 for a Y target throughout.
                            Start_X = Start_X + Intervall_X;
                            //     fahre 
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            schleifenSpalte--;
                        } while (schleifenSpalte > 0 && ErrorCode == 0 && ok);
                        //
                        if (Mache_restliche_Spalte && Rest_jetzt_abtasten)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_X = Start_X + Rest_X;
                            //     fahre
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                        }
                        if (schleifenZeile > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            // Example 52 x 52 mm at 5 mm: schleifenZeile starts at 11, so the row
                            // changes at 11 down to 2 add 5 mm each (Y 5 to 50) and the one at 1
                            // adds Rest_Y (Y 52), giving the 12 rows that BerechneDaten plans.
                            if (schleifenZeile == 1 && Mache_restliche_Zeile)
                                Start_Y = Start_Y + Rest_Y;
                            else
                                Start_Y = Start_Y + Intervall_Y;
                            //     fahre 
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                //
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                                // Same step back from the remainder point onto the regular grid as
                                // in AbtastenRechteck_mitRest, here with the retract moves.
                                if (Mache_restliche_Spalte && Rest_jetzt_abtasten)
                                {
                                    //     fahre Sicherheitshoehe
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else return;
                                    Start_X = Start_X - Rest_X;
                                    //     fahre
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                                    else return;
                                    //     antasten
                                    if (ErrorCode == 0 && ok)
                                    {
                                        ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                                    }
                                    else return;
                                    //
                                }
                                Rest_jetzt_abtasten = !Rest_jetzt_abtasten;
                            }
                            else return;
                            //
                            Intervall_X = -Intervall_X;
                            schleifenSpalte = Spalten;
                        }
                        schleifenZeile--;
                    } while (schleifenZeile >= 0 && ErrorCode == 0 && ok);
                }
                else
                {
                    // Same scheme for columns: one more column pass is added, and the column
                    // change at schleifenSpalte 1 uses Rest_X instead of the step.
                    if (Mache_restliche_Spalte)
                        schleifenSpalte++;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            Sicherheitshoehe = DAT.A.AbtastRechteck.RueckzugRauf;
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_Y = Start_Y + Intervall_Y;
                            //     fahre 
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                            schleifenZeile--;
                        } while (schleifenZeile > 0 && ErrorCode == 0 && ok);
                        //
                        if (Mache_restliche_Zeile && Rest_jetzt_abtasten)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_Y = Start_Y + Rest_Y;
                            //     fahre
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                            }
                            else return;
                            //
                        }
                        if (schleifenSpalte > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            if (schleifenSpalte == 1 && Mache_restliche_Spalte)
                                Start_X = Start_X + Rest_X;
                            else
                                Start_X = Start_X + Intervall_X;
                            //     fahre
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                                if (Mache_restliche_Zeile && Rest_jetzt_abtasten)
                                {
                                    //     fahre Sicherheitshoehe
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else return;
                                    Start_Y = Start_Y - Rest_Y;
                                    //     fahre
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                                    else return;
                                    //     antasten
                                    if (ErrorCode == 0 && ok)
                                    {
                                        ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(); else return;
                                    }
                                    else return;
                                    //
                                }
                                Rest_jetzt_abtasten = !Rest_jetzt_abtasten;
                            }
                            else return;
                            //
                            Intervall_Y = -Intervall_Y;
                            schleifenZeile = Zeilen;
                        }
                        schleifenSpalte--;
                    } while (schleifenSpalte >= 0 && ErrorCode == 0 && ok);
                }
            }
            // The scan ends with a move back to full safety height, and only when no error came
            // up.
            if (ErrorCode == 0)
            {
                Sicherheitshoehe = DAT.A.AbtastRechteck.Sicherheitsabstand;
                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 0, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
            }
        }

        /// <summary>
        /// Same motion as AbtastenRechteck_optimiert, but each probe is also stored in the grid
        /// through VerarbeiteAntastpunkt(aktSpalte, aktZeile). The indices move by xDirection and
        /// yDirection, which flip with the step direction at every row or column change, so they
        /// always name the grid cell of the current position. Abtastpunkte and Konturen must have
        /// been sized by BerechneDaten for the same parameters, otherwise the grid write goes out
        /// of range.
        /// </summary>
        private void AbtastenRechteck_opt_Polygon(out Int32 ErrorCode)
        {
            ErrorCode = 0;
            //
            Boolean ok = false;
            //
            double Start_X = 0.0;
            double Start_Y = 0.0;
            double Sicherheitshoehe = 0.0;
            double Intervall_X = 0.0;
            double Intervall_Y = 0.0;
            int Spalten = 0;
            int Zeilen = 0;
            //
            Boolean Mache_restliche_Spalte = false;
            Boolean Mache_restliche_Zeile = false;
            Boolean Rest_jetzt_abtasten = false;
            double Rest_X = 0;
            double Rest_Y = 0;
            //
            int xDirection = 1;
            // Index steps of +1 or -1; xDirection follows the sign changes of Intervall_X in the
            // X-first branch, yDirection those of Intervall_Y in the Y-first branch.
            int yDirection = 1;
            //
            if (DAT.A.AbtastRechteck.Startpunkt.X > DAT.A.AbtastRechteck.Abtastlaenge.X)
                Intervall_X = -DAT.A.AbtastRechteck.AufloesungX;
            else
                Intervall_X = DAT.A.AbtastRechteck.AufloesungX;
            if (DAT.A.AbtastRechteck.Startpunkt.Y > DAT.A.AbtastRechteck.Abtastlaenge.Y)
                Intervall_Y = -DAT.A.AbtastRechteck.AufloesungY;
            else
                Intervall_Y = DAT.A.AbtastRechteck.AufloesungY;
            //
            Spalten = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.X / DAT.A.AbtastRechteck.AufloesungX));
            Zeilen = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.Y / DAT.A.AbtastRechteck.AufloesungY));
            // nur um den nacher nicht verändern zu müssen -> für optimiertes
            Int32 schleifenSpalte = Spalten;
            Int32 schleifenZeile = Zeilen;
            //
            Rest_X = Spalten * DAT.A.AbtastRechteck.AufloesungX;
            Rest_X = DAT.A.AbtastRechteck.Abtastlaenge.X - Rest_X;
            if (Rest_X != 0) Mache_restliche_Spalte = true;
            //
            Rest_Y = Zeilen * DAT.A.AbtastRechteck.AufloesungY;
            Rest_Y = DAT.A.AbtastRechteck.Abtastlaenge.Y - Rest_Y;
            if (Rest_Y != 0) Mache_restliche_Zeile = true;
            //
            Rest_jetzt_abtasten = Mache_restliche_Spalte || Mache_restliche_Zeile;
            schleifenSpalte = Math.Abs(schleifenSpalte);
            schleifenZeile = Math.Abs(schleifenZeile);
            //
            aktSpalte = 0;
            // Both indices start at 0 so that the first probe, at the start point, lands in cell
            // [0, 0].
            aktZeile = 0;
            //
            if (ErrorCode == 0)
            {
                Sicherheitshoehe = DAT.A.AbtastRechteck.Sicherheitsabstand;
                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 0, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
            }
            if (ErrorCode == 0 && ok)
            {
                Start_X = DAT.A.AbtastRechteck.Startpunkt.X; Start_Y = DAT.A.AbtastRechteck.Startpunkt.Y;
                myMoveKosy.UGerade(3, 0, 0, Start_X, Start_Y, Sicherheitshoehe, 0, out ErrorCode);
            }
            else return;
            //
            if (ErrorCode == 0 && ok)
            {
                // Branch choice and loop counts are those of AbtastenRechteck_optimiert, so the
                // cells visited match the grid BerechneDaten laid out.
                if (DAT.A.AbtastRechteck.Abtastlaenge.X >= DAT.A.AbtastRechteck.Abtastlaenge.Y)
                {
                    if (Mache_restliche_Zeile)
                        schleifenZeile++;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            Sicherheitshoehe = DAT.A.AbtastRechteck.RueckzugRauf;
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_X = Start_X + Intervall_X;
                            //     fahre 
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                // aktSpalte moves by xDirection, which is reversed along with
                                // Intervall_X, so the array index follows the zigzag back down in
                                // odd rows.
                                aktSpalte = aktSpalte + xDirection;
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                            }
                            else return;
                            //
                            schleifenSpalte--;
                        } while (schleifenSpalte > 0 && ErrorCode == 0 && ok);
                        //
                        if (Mache_restliche_Spalte && Rest_jetzt_abtasten)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_X = Start_X + Rest_X;
                            //     fahre
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                // The remainder point takes the next column index after the last
                                // regular one, for example 11 for a 52 mm row at 5 mm.
                                aktSpalte = aktSpalte + xDirection;
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                            }
                            else return;
                            //
                        }
                        if (schleifenZeile > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            if (schleifenZeile == 1 && Mache_restliche_Zeile)
                                Start_Y = Start_Y + Rest_Y;
                            else
                                Start_Y = Start_Y + Intervall_Y;
                            //     fahre 
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                //
                                aktZeile = aktZeile + yDirection;
                                // Trace for 52 x 52 mm at 5 mm: row 0 fills [0..11, 0], the row
                                // change records [11, 1] at X 52, the step back records [10, 1] at
                                // X 50, and the reversed row then counts aktSpalte down to [0, 1].
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                                if (Mache_restliche_Spalte && Rest_jetzt_abtasten)
                                {
                                    //     fahre Sicherheitshoehe
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else return;
                                    Start_X = Start_X - Rest_X;
                                    //     fahre
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                                    else return;
                                    //     antasten
                                    if (ErrorCode == 0 && ok)
                                    {
                                        ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                        // The point probed back on the regular grid after the
                                        // remainder lies one column back from the row-change point.
                                        aktSpalte = aktSpalte - xDirection;
                                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                                    }
                                    else return;
                                    //
                                }
                                Rest_jetzt_abtasten = !Rest_jetzt_abtasten;
                            }
                            else return;
                            //
                            Intervall_X = -Intervall_X;
                            xDirection = -xDirection;
                            schleifenSpalte = Spalten;
                        }
                        schleifenZeile--;
                    } while (schleifenZeile >= 0 && ErrorCode == 0 && ok);
                }
                else
                {
                    //
                    if (Mache_restliche_Spalte)
                        schleifenSpalte++;
                    //antasten
                    if (ErrorCode == 0 && ok)
                    {
                        ok = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        // The Y-first branch keeps the [column, row] order: a column pass moves
                        // aktZeile and a column change moves aktSpalte.
                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                    }
                    else return;
                    //
                    do
                    {
                        do
                        {
                            //     fahre Sicherheitshoehe
                            Sicherheitshoehe = DAT.A.AbtastRechteck.RueckzugRauf;
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_Y = Start_Y + Intervall_Y;
                            // In the Y-first branch aktZeile is advanced before the move, in the
                            // X-first branch after probing; either way it equals the index of the
                            // point being recorded.
                            aktZeile = aktZeile + yDirection;
                            //     fahre 
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                            }
                            else return;
                            //
                            schleifenZeile--;
                        } while (schleifenZeile > 0 && ErrorCode == 0 && ok);
                        //
                        if (Mache_restliche_Zeile && Rest_jetzt_abtasten)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            Start_Y = Start_Y + Rest_Y;
                            //     fahre
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                // The remainder point of a column takes the next row index, for
                                // example 11 for a 52 mm column at 5 mm.
                                aktZeile = aktZeile + yDirection;
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                            }
                            else return;
                            //
                        }
                        if (schleifenSpalte > 0)
                        {
                            //     fahre Sicherheitshoehe
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else return;
                            if (schleifenSpalte == 1 && Mache_restliche_Spalte)
                                Start_X = Start_X + Rest_X;
                            else
                                Start_X = Start_X + Intervall_X;
                            //     fahre
                            if (ErrorCode == 0 && ok)
                                ok = myMoveKosy.FahreMitRueckzug(1, Start_X, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else return;
                            //     antasten
                            if (ErrorCode == 0 && ok)
                            {
                                ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                aktSpalte = aktSpalte + xDirection;
                                if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                                if (Mache_restliche_Zeile && Rest_jetzt_abtasten)
                                {
                                    //     fahre Sicherheitshoehe
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else return;
                                    Start_Y = Start_Y - Rest_Y;
                                    //     fahre
                                    if (ErrorCode == 0 && ok)
                                        ok = myMoveKosy.FahreMitRueckzug(2, Start_Y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                                    else return;
                                    //     antasten
                                    if (ErrorCode == 0 && ok)
                                    {
                                        ok = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0d, ref ErrorCode);
                                        // Stepping back from the remainder moves the row index
                                        // back by one as well, onto the last regular row.
                                        aktZeile = aktZeile - yDirection;
                                        if (ErrorCode == 0 && ok) VerarbeiteAntastpunkt(aktSpalte, aktZeile); else return;
                                    }
                                    else return;
                                    //
                                }
                                Rest_jetzt_abtasten = !Rest_jetzt_abtasten;
                            }
                            else return;
                            //
                            Intervall_Y = -Intervall_Y;
                            yDirection = -yDirection;
                            schleifenZeile = Zeilen;
                        }
                        schleifenSpalte--;
                    } while (schleifenSpalte >= 0 && ErrorCode == 0 && ok);
                }
            }
            // Like the optimised routine, the probe goes back to full safety height only when no
            // error code was set.
            if (ErrorCode == 0)
            {
                Sicherheitshoehe = DAT.A.AbtastRechteck.Sicherheitsabstand;
                ok = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 0, Sicherheitshoehe, DAT.A.VG00Max1Achs, ref ErrorCode);
            }
        }

        /// <summary>
        /// Converts the current machine position into workpiece coordinates and appends it as one
        /// line to the result file. X and Y subtract the reference plus the temporary reference
        /// from the actual position, while Z is reversed as reference minus actual. Example:
        /// PosIstX 112.5 with PosRefX 100 and TempPosRefX 0 gives X 12.5; PosRefZ 40, TempPosRefZ 0
        /// and PosIstZ 40.25 give Z -0.25.
        /// </summary>
        private void VerarbeiteAntastpunkt()
        {
            String Ausgabe = String.Empty;
            String Trenner = ",";
            //
            // Umrechnung in Werkstückkoordinaten in MM
            Double X_Koordinate = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            Double Y_Koordinate = DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            Double Z_Koordinate = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ;
            //
            // kompletten Satz zusammenstellen
            Ausgabe = StringUtils.DoubleInString3(X_Koordinate);
            Ausgabe += Trenner + StringUtils.DoubleInString3(Y_Koordinate);
            // Each line holds X,Y,Z followed by a trailing separator and CRLF, for example
            // "12.500,3.000,-0.250,". Readers of the file have to allow the trailing comma.
            Ausgabe += Trenner + StringUtils.DoubleInString3(Z_Koordinate) + Trenner + "\r\n";
            //
            File.AppendAllText(DAT.A.AbtastRechteck.pfnAbtastErgebnis, Ausgabe);
        }

        /// <summary>
        /// Writes the same file line as the overload without indices and, with mitPolygon, also
        /// stores the measurement in grid cell [spalte, zeile] and rebuilds all of Konturen from
        /// the grid. The grid write has no catch, so an index outside the bounds BerechneDaten gave
        /// Abtastpunkte throws back to the scan routine.
        /// </summary>
        private void VerarbeiteAntastpunkt(int spalte, int zeile)
        {
            String Ausgabe = String.Empty;
            String Trenner = ",";
            //
            // Umrechnung in Werkstückkoordinaten in MM
            Double X_Koordinate = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            Double Y_Koordinate = DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            Double Z_Koordinate = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ;
            //
            // kompletten Satz zusammenstellen
            Ausgabe = StringUtils.DoubleInString3(X_Koordinate);
            Ausgabe += Trenner + StringUtils.DoubleInString3(Y_Koordinate);
            Ausgabe += Trenner + StringUtils.DoubleInString3(Z_Koordinate) + Trenner + "\r\n";
            //
            File.AppendAllText(DAT.A.AbtastRechteck.pfnAbtastErgebnis, Ausgabe);
            //
            if (mitPolygon)
            {
                // Measured coordinates overwrite the planned grid values at [spalte, zeile];
                // spalte and zeile come from the aktSpalte and aktZeile counters of the scan
                // routine.
                DAT.A.AbtastRechteck.Abtastpunkte[spalte, zeile].X = X_Koordinate;
                DAT.A.AbtastRechteck.Abtastpunkte[spalte, zeile].Y = Y_Koordinate;
                DAT.A.AbtastRechteck.Abtastpunkte[spalte, zeile].Z = Z_Koordinate;
                //
                // Konturen aktualisieren
                for (int i = 0; i < DAT.A.AbtastRechteck.AnzKonturen; i++)
                    for (int j = 0; j < DAT.A.AbtastRechteck.AnzPunkteKontur; j++)
                        try
                        {
                            DAT.A.Konturen[i][j].x = (float)DAT.A.AbtastRechteck.Abtastpunkte[j, i].X;
                            DAT.A.Konturen[i][j].y = (float)DAT.A.AbtastRechteck.Abtastpunkte[j, i].Z;
                            DAT.A.Konturen[i][j].Winkel = 0.0f;
                            // gefunden is set true for every cell, whether it has been probed yet
                            // or not.
                            DAT.A.Konturen[i][j].gefunden = true;
                        }
                        catch (Exception MyError)
                        {
                            // The catch sits inside both loops, so a size mismatch between
                            // Konturen and the grid shows one message per failing cell while the
                            // loops go on.
                            MessageBox.Show(MyError.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
            }
        }
        #endregion
    }
}
