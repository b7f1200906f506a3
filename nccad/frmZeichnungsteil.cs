using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using KOSY_UTILS;

namespace nccad
{
    /// <summary>
    /// The drawing part dialog (frmMaster.DialogZeichnungsteil): the object editor of every
    /// drawing tool with its twelve rows (label, field, unit), the reference point buttons on the
    /// help picture, the point list of polygons and curves, the name and group of the part, its
    /// line style, and the boxes of a group or a plane being edited. The main window fills the
    /// fields from the part in slot 0 and the preview (OPGL_Draw.OPGL_TempObjektZeichnen) reads
    /// them back. Each Eingabehilfe_... lays out the rows of one tool: in the milling modes a
    /// point is one "X,Y" field with its Z field beside it, in the turning modes (2 and 5) it is
    /// a Z field with a diameter (D) and a radius (R) field, the placeholders the preview tests
    /// for.
    /// </summary>
    public partial class frmZeichnungsteil : Form
    {
        private readonly frmMaster myMaster;
        private readonly StringUtils myStrUtls = new StringUtils();

        // Row n of the object editor is element n (element 0 stays empty).
        private readonly Label[] Bezeichnung;
        private readonly TextBox[] Feld;
        private readonly Label[] Einheit;
        // Rows the user has typed into since they were last taken (the main window also writes
        // the cursor position into the rows while the mouse moves).
        private readonly bool[] Getippt = new bool[13];

        public frmZeichnungsteil(frmMaster meinMaster)
        {
            myMaster = meinMaster;
            InitializeComponent();
            Bezeichnung = new Label[] { null, labCADObjekteditor1, labCADObjekteditor2, labCADObjekteditor3, labCADObjekteditor4, labCADObjekteditor5, labCADObjekteditor6, labCADObjekteditor7, labCADObjekteditor8, labCADObjekteditor9, labCADObjekteditor10, labCADObjekteditor11, labCADObjekteditor12 };
            Feld = new TextBox[] { null, txtObjekteditor1, txtObjekteditor2, txtObjekteditor3, txtObjekteditor4, txtObjekteditor5, txtObjekteditor6, txtObjekteditor7, txtObjekteditor8, txtObjekteditor9, txtObjekteditor10, txtObjekteditor11, txtObjekteditor12 };
            Einheit = new Label[] { null, labCADObjekteditUnit1, labCADObjekteditUnit2, labCADObjekteditUnit3, labCADObjekteditUnit4, labCADObjekteditUnit5, labCADObjekteditUnit6, labCADObjekteditUnit7, labCADObjekteditUnit8, labCADObjekteditUnit9, labCADObjekteditUnit10, labCADObjekteditUnit11, labCADObjekteditUnit12 };
        }

        #region Zeilen des Objekteditors

        /// <summary>The turning modes (2 and 5) enter a point as Z with diameter and radius.</summary>
        private static bool Drehmodus()
        {
            int Modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            return Modus == 2 || Modus == 5;
        }

        /// <summary>
        /// Hides every row, the reference point buttons, the point list and the thread and gear
        /// fields (frmMaster.ObjektIOausblenden) and enables the row fields again.
        /// </summary>
        private void Zuruecksetzen()
        {
            myMaster.ObjektIOausblenden();
            for (int n = 1; n <= 12; n++)
                Feld[n].Enabled = true;
            Array.Clear(Getippt, 0, Getippt.Length);
        }

        private void Zeile(int n, string Name, string Vorgabe, string EinheitText)
        {
            Bezeichnung[n].Text = Name;
            Bezeichnung[n].Visible = true;
            Feld[n].Text = Vorgabe;
            Feld[n].Visible = true;
            Feld[n].Enabled = true;
            Einheit[n].Text = EinheitText;
            Einheit[n].Visible = true;
        }

        /// <summary>
        /// A point in row n (1, 3 or 5): "X,Y" with its Z in row n + 1, or in the turning modes
        /// Z in row n with the diameter and the radius in the rows the main window fills for it
        /// (2/4, 6/8, 10/12).
        /// </summary>
        private void Punktzeile(int n, string Name)
        {
            if (Drehmodus())
            {
                Zeile(n, Name, "Z", "[mm]");
                Zeile(DurchmesserZeile(n), "D", "D", "[mm]");
                Zeile(DurchmesserZeile(n) + 2, "R", "R", "[mm]");
            }
            else
            {
                Zeile(n, Name, "X,Y", "[mm,mm]");
                Zeile(n + 1, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
            }
        }

        private static int DurchmesserZeile(int n)
        {
            return n == 1 ? 2 : (n == 3 ? 6 : 10);
        }

        /// <summary>The reference point buttons 1 to Anzahl are shown; button 1 is checked.</summary>
        private void Bezugspunkte(int Anzahl)
        {
            RadioButton[] Knopf = { rbtnBezugspunkt1, rbtnBezugspunkt2, rbtnBezugspunkt3, rbtnBezugspunkt4, rbtnBezugspunkt5 };
            for (int i = 0; i < Knopf.Length; i++)
                Knopf[i].Visible = i < Anzahl;
            if (Anzahl > 0)
                rbtnBezugspunkt1.Checked = true;
        }

        #endregion

        #region Eingabehilfen der Zeichenwerkzeuge

        /// <summary>Line: start P1, end P2, midpoint M (reference points 1 to 3), length and angle.</summary>
        internal void Eingabehilfe_Gerade()
        {
            Zuruecksetzen();
            Punktzeile(1, "P1");
            Punktzeile(3, "P2");
            Punktzeile(5, "M");
            Zeile(7, "L", "L", "[mm]");
            Zeile(9, "w", "w", "[°]");
            Bezugspunkte(3);
        }

        /// <summary>Rectangle: corners P1 to P4, centre M (reference points 1 to 5), length and width, angle.</summary>
        internal void Eingabehilfe_Rechteck()
        {
            Zuruecksetzen();
            RechteckZeilen("L,B");
        }

        /// <summary>Slot: laid out like the rectangle, row 7 holding width and length.</summary>
        internal void Eingabehilfe_Langloch()
        {
            Zuruecksetzen();
            RechteckZeilen("B,L");
        }

        private void RechteckZeilen(string Masse)
        {
            Zeile(1, "P1", "X,Y", "[mm,mm]");
            Zeile(2, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
            Zeile(3, "P2", "X,Y", "[mm,mm]");
            Zeile(4, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
            Zeile(5, "M", "X,Y", "[mm,mm]");
            Zeile(7, Masse, Masse, "[mm,mm]");
            Zeile(9, "w", "w", "[°]");
            Zeile(11, "P3", "X,Y", "[mm,mm]");
            Zeile(12, "P4", "X,Y", "[mm,mm]");
            Bezugspunkte(5);
        }

        /// <summary>Circle: centre M, a point P on the rim, diameter and radius.</summary>
        internal void Eingabehilfe_Kreis()
        {
            Zuruecksetzen();
            Zeile(1, "M", "X,Y", "[mm,mm]");
            Zeile(2, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
            Zeile(3, "P", "X,Y", "[mm,mm]");
            Zeile(4, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
            Zeile(5, "D", "D", "[mm]");
            Zeile(7, "R", "R", "[mm]");
        }

        /// <summary>Arc: start S, end E, centre M, radius and centre angle.</summary>
        internal void Eingabehilfe_Bogen()
        {
            Zuruecksetzen();
            Punktzeile(1, "S");
            Punktzeile(3, "E");
            if (Drehmodus())
            {
                Zeile(5, "M", "Z", "[mm]");
                Zeile(10, "X", "X", "[mm]");
            }
            else
            {
                Punktzeile(5, "M");
            }
            Zeile(7, "R", "R", "[mm]");
            Zeile(9, "w", "w", "[°]");
        }

        /// <summary>Ellipse: centre M and the point P of its axis.</summary>
        internal void Eingabehilfe_Ellipse()
        {
            Zuruecksetzen();
            Zeile(1, "M", "X,Y", "[mm,mm]");
            Zeile(2, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
            Zeile(3, "P", "X,Y", "[mm,mm]");
            Zeile(4, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
        }

        /// <summary>Point: one position with its depth.</summary>
        internal void Eingabehilfe_Punkt()
        {
            Zuruecksetzen();
            Zeile(1, "P", "X,Y", "[mm,mm]");
            Zeile(2, "Z", string.Format(CultureInfo.InvariantCulture, "{0:F3}", 0), "[mm]");
        }

        /// <summary>Polygon and curves (kinds 6, 14, 15, 52): the points stand one per line in the point list.</summary>
        internal void Eingabehilfe_Polygon(int Typ)
        {
            Zuruecksetzen();
            rtbZTeil.Visible = true;
        }

        /// <summary>Point list: the points stand one per line in the point list.</summary>
        internal void Eingabehilfe_PunkteListe()
        {
            Zuruecksetzen();
            rtbZTeil.Visible = true;
        }

        /// <summary>NC point: its position (the NC code is entered in the NC point dialog).</summary>
        internal void Eingabehilfe_CNCpunkt()
        {
            Zuruecksetzen();
            Punktzeile(1, "P");
        }

        /// <summary>Unclamp position: one point, reference points 1 and 2.</summary>
        internal void Eingabehilfe_Ausspannposition()
        {
            Zuruecksetzen();
            Punktzeile(1, "P");
            Bezugspunkte(2);
        }

        /// <summary>Reference point of the drawing: one point.</summary>
        internal void Eingabehilfe_Bezugspunkt()
        {
            Zuruecksetzen();
            Punktzeile(1, "P");
        }

        /// <summary>Outer thread (turning): start or end point (reference points 1 and 2), length, depth and pitch.</summary>
        internal void Eingabehilfe_GewindeAussen()
        {
            Zuruecksetzen();
            DrehgewindeZeilen();
        }

        /// <summary>Inner thread (turning): laid out like the outer thread.</summary>
        internal void Eingabehilfe_GewindeInnen()
        {
            Zuruecksetzen();
            DrehgewindeZeilen();
        }

        private void DrehgewindeZeilen()
        {
            Punktzeile(1, "P");
            Zeile(3, "L", "L", "[mm]");
            Zeile(7, "T", "T", "[mm]");
            Zeile(9, "P", "P", "[mm]");
            Bezugspunkte(2);
        }

        /// <summary>Thread (milling): centre M, diameter, pitch and core diameter; thread kind and standard thread.</summary>
        internal void Eingabehilfe_Gewinde()
        {
            Zuruecksetzen();
            Zeile(1, "M", "X,Y", "[mm,mm]");
            Zeile(3, "D", "D", "[mm]");
            Zeile(5, "P", "P", "[mm]");
            Zeile(7, "d", "d", "[mm]");
            lblGewindeTyp.Visible = true;
            cboGewindetyp.Visible = true;
            cboNormGew_Zahnstange.Visible = true;
            btnKernndurchmmesser.Visible = true;
        }

        /// <summary>Grooving and parting off (turning): P1 and P2 (reference points 1 to 4), length and width.</summary>
        internal void Eingabehilfe_EinstechenAbstechen()
        {
            Zuruecksetzen();
            Zeile(1, "P1", "Z", "[mm]");
            Zeile(2, "D", "D", "[mm]");
            Zeile(4, "R", "R", "[mm]");
            Zeile(3, "P2", "Z", "[mm]");
            Zeile(6, "D", "D", "[mm]");
            Zeile(8, "R", "R", "[mm]");
            Zeile(5, "L", "L", "[mm]");
            Zeile(7, "B", "B", "[mm]");
            Bezugspunkte(4);
        }

        /// <summary>Dimensions: row 1 holds the dimension text.</summary>
        internal void Eingabehilfe_MasHor() { Bemassung("L", "[mm]"); }
        internal void Eingabehilfe_MasVer() { Bemassung("L", "[mm]"); }
        internal void Eingabehilfe_MasSchr() { Bemassung("L", "[mm]"); }
        internal void Eingabehilfe_MasRad() { Bemassung("R", "[mm]"); }
        internal void Eingabehilfe_MasWin() { Bemassung("w", "[°]"); }

        private void Bemassung(string Name, string EinheitText)
        {
            Zuruecksetzen();
            Zeile(1, Name, "", EinheitText);
        }

        /// <summary>
        /// The editing tools, gears and engraving texts: the rows are laid out by the main window
        /// (BearbeitungsFelderAnzeigen) or by the engraving dialogs, so only the rows of the
        /// previous tool are cleared.
        /// </summary>
        internal void Eingabehilfe_Verschieben() { Zuruecksetzen(); }
        internal void Eingabehilfe_Kopieren() { Zuruecksetzen(); }
        internal void Eingabehilfe_Drehen() { Zuruecksetzen(); }
        internal void Eingabehilfe_Spiegeln() { Zuruecksetzen(); }
        internal void Eingabehilfe_Skalieren() { Zuruecksetzen(); }
        internal void Eingabehilfe_KreisfoermigAnordnen() { Zuruecksetzen(); }
        internal void Eingabehilfe_Zahnrad() { Zuruecksetzen(); }
        internal void Eingabehilfe_Gravurtext() { Zuruecksetzen(); }
        internal void Eingabehilfe_MAX_Gravurtext_einzeilig() { Zuruecksetzen(); }
        internal void Eingabehilfe_MAX_Gravurtext_mehrzeilig() { Zuruecksetzen(); }
        internal void Eingabehilfe_MAX_Beschriftung_einzeilig() { Zuruecksetzen(); }

        /// <summary>Engraving on an arc: its help picture is dialog picture 52.</summary>
        internal void Eingabehilfe_GravurtextAmBogen()
        {
            Zuruecksetzen();
            picHilfe.Image = ResNccad.Allgemein.GetImageDialogbilder(52);
        }

        #endregion

        #region Eingabe

        private void txtObjekteditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            Getippt[Array.IndexOf(Feld, sender as TextBox)] = true;
        }

        private void txtObjekteditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                txtObjekteditor_Leave(sender, e);
            }
        }

        /// <summary>
        /// A value entered in a row is taken like a click at that point: the first point row (1)
        /// sets P1, or the centre of a circle or ellipse; row 3 sets P2, or the rim point of a
        /// circle or ellipse; row 5 sets the centre of an arc. The preview then works the part
        /// out from the rows, and when the entry completes a new part it is stored the way a
        /// click stores it. A part loaded for editing is only redrawn; the closing dialog stores
        /// it. Only rows the user typed into count: the cursor values the main window writes
        /// into the rows while the mouse moves are no input.
        /// </summary>
        private void txtObjekteditor_Leave(object sender, EventArgs e)
        {
            int Zeilennummer = Array.IndexOf(Feld, sender as TextBox);
            if (DAT.A.FileNr <= 0 || Zeilennummer < 1 || !Getippt[Zeilennummer])
                return;
            Getippt[Zeilennummer] = false;
            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
            {
                myMaster.Dirtflag_CAD = true;
                myMaster.OpenGLPanel.Refresh();
                return;
            }

            int Typ = NeuesTeilTyp();
            if (Typ == 0)
            {
                myMaster.OpenGLPanel.Refresh();
                return;
            }

            STRUDAT.Strukturen.PUNKT P;
            bool MittelpunktZuerst = Typ == 4 || Typ == 18;
            if ((Zeilennummer == 1 || Zeilennummer == 2 || (Drehmodus() && Zeilennummer == 4)) && PunktLesen(1, out P))
            {
                if (MittelpunktZuerst) { frmMaster.CADValTemp.M = P; frmMaster.CADValTemp.MReady = true; }
                else { frmMaster.CADValTemp.P1 = P; frmMaster.CADValTemp.P1Ready = true; }
            }
            else if ((Zeilennummer == 3 || (!Drehmodus() && Zeilennummer == 4) || (Drehmodus() && (Zeilennummer == 6 || Zeilennummer == 8))) && PunktLesen(3, out P))
            {
                if (MittelpunktZuerst) { frmMaster.CADValTemp.P1 = P; frmMaster.CADValTemp.P1Ready = true; frmMaster.CADValTemp.RReady = true; }
                else { frmMaster.CADValTemp.P2 = P; frmMaster.CADValTemp.P2Ready = true; }
            }
            else if (Typ == 5 && Zeilennummer == 5 && PunktLesen(5, out P))
            {
                frmMaster.CADValTemp.M = P;
                frmMaster.CADValTemp.MReady = true;
            }

            if (DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ == 0)
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = Typ;

            bool Fertig;
            switch (Typ)
            {
                case 12: Fertig = frmMaster.CADValTemp.P1Ready; break;
                case 4:
                case 18: Fertig = frmMaster.CADValTemp.MReady && frmMaster.CADValTemp.RReady; break;
                case 5: Fertig = frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady; break;
                default: Fertig = frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready; break;
            }
            if (Fertig)
                myMaster.Dirtflag_CAD = true;
            myMaster.OpenGLPanel.Refresh();
            if (Fertig)
                myMaster.Aenderung_uebernehmen();
        }

        /// <summary>
        /// The part kind of the drawing tool in use whose points can be typed in (line,
        /// rectangle, circle, arc, point, slot, ellipse); 0 for the others, whose rows only
        /// redraw the preview.
        /// </summary>
        private int NeuesTeilTyp()
        {
            if (myMaster.btnCADGerade.Checked) return 2;
            if (myMaster.btnCADRechteck2P.Checked) return (int)DAT.A.dEnum.SEGMENTTYPEN.SEGMENT_P2R;
            if (myMaster.btnCADKreis.Checked) return 4;
            if (myMaster.btnCADBogen.Checked) return 5;
            if (myMaster.btnCADPunkt.Checked) return 12;
            if (myMaster.btnCADLangloch.Checked) return 17;
            if (myMaster.btnCADEllipse.Checked) return 18;
            return 0;
        }

        /// <summary>
        /// Reads the point of row n in drawing coordinates: "X,Y" plus the Z of row n + 1, or in
        /// the turning modes Z (drawing X) with the diameter (twice drawing Y). False while the
        /// row holds no complete point (a placeholder or a single value).
        /// </summary>
        internal bool PunktLesen(int n, out STRUDAT.Strukturen.PUNKT P)
        {
            P = new STRUDAT.Strukturen.PUNKT();
            double X = 0, Y = 0, Z = 0;
            if (Drehmodus())
            {
                if (!myStrUtls.StringToDouble(Feld[n].Text, ref X) || !myStrUtls.StringToDouble(Feld[DurchmesserZeile(n)].Text, ref Y))
                    return false;
                Y = Y / 2.0;
            }
            else
            {
                string[] XY = myStrUtls.SplitString(Feld[n].Text, ',');
                if (XY.Length < 2 || !myStrUtls.StringToDouble(XY[0], ref X) || !myStrUtls.StringToDouble(XY[1], ref Y))
                    return false;
                myStrUtls.StringToDouble(Feld[n + 1].Text, ref Z);
            }
            P.X = X + frmMaster.ZeichBezugX;
            P.Y = Y + frmMaster.ZeichBezugY;
            P.Z = Z;
            return true;
        }

        /// <summary>
        /// The reference point chosen is kept with the part in slot 0: Flag_BP of a line or a
        /// thread (1 start, 2 end, 3 midpoint), of a rectangle, slot or groove (1 to 4 corners,
        /// 5 centre), and of the unclamp position its corner (FlagXZ, button 1). A choice made
        /// by hand moves the input to the point row it names (the centre row 5 for the
        /// midpoint or centre) and redraws the preview.
        /// </summary>
        private void rbtnBezugspunkt_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton Knopf = (RadioButton)sender;
            if (!Knopf.Checked || DAT.A.FileNr <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr] == null)
                return;
            int Nr = Array.IndexOf(new[] { rbtnBezugspunkt1, rbtnBezugspunkt2, rbtnBezugspunkt3, rbtnBezugspunkt4, rbtnBezugspunkt5 }, Knopf) + 1;
            int Typ = DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ;
            bool Mitte;
            if (Typ == 2 || Typ == 103 || Typ == 104)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.Flag_BP = Nr;
                Mitte = Nr == 3;
            }
            else if (Typ == 3 || Typ == 17 || Typ == 51)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = Nr;
                Mitte = Nr == 5;
            }
            else if (Typ == 25)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Auspann.FlagXZ = Nr == 1;
                Mitte = false;
            }
            else
            {
                return;
            }
            if (!Knopf.Focused)
                return;
            TextBox Ziel = Mitte ? txtObjekteditor5 : txtObjekteditor1;
            Ziel.Focus();
            Ziel.SelectAll();
            myMaster.OpenGLPanel.Refresh();
        }

        private void txtZeichnungsteilName_TextChanged(object sender, EventArgs e)
        {
            if (txtZeichnungsteilName.Focused)
                myMaster.DialogfeldTechnologie_NameAendern();
        }

        #endregion

        #region Gruppe und Linienart

        /// <summary>
        /// The group chosen in the list becomes the active group (entry 0 of the list is "no
        /// group", so the index is the group number); a part loaded for editing moves into it.
        /// </summary>
        private void cboGruppenauswahl_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (DAT.A.FileNr <= 0 || cboGruppenauswahl.SelectedIndex < 0)
                return;
            int Ebene = DAT.A.File_Data[DAT.A.FileNr].ActivePlane;
            frmMaster.Gruppe_aktiv = cboGruppenauswahl.SelectedIndex;
            int Teil = frmMaster.Zeichnungsteil_geladen_f_Bearbeitung;
            if (Teil > 0)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][Teil].Technologie.Group = frmMaster.Gruppe_aktiv;
                DAT.A.CAD_Daten[DAT.A.FileNr][Teil].Technologie.GroupName = DAT.A.CAD_Groups[DAT.A.FileNr][frmMaster.Gruppe_aktiv, Ebene].Name;
                DAT.A.CAD_Daten[DAT.A.FileNr][Teil].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(Ebene, frmMaster.Gruppe_aktiv);
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = frmMaster.Gruppe_aktiv;
                DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.GroupName = DAT.A.CAD_Daten[DAT.A.FileNr][Teil].Technologie.GroupName;
                frmMaster.myTreeFunk.CADTreeFill(1);
            }
            myMaster.OpenGLPanel.Refresh();
        }

        /// <summary>
        /// As in the NC point dialog: the group chosen here (also by the drawing tools through
        /// GruppePruefen_Anlegen) sets up the technology editor, with its defined fields locked
        /// while no group is marked in the drawing.
        /// </summary>
        private void cboGruppenauswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DAT.A.FileNr <= 0 || cboGruppenauswahl.SelectedIndex < 0 || frmMaster.DialogTechnologie == null)
                return;
            int Modus = DAT.A.File_Data[DAT.A.FileNr].Betriebsmode;
            bool Drehen = Modus == 2 || (Modus == 3 && DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1);
            if (Modus != 1 && Modus != 2 && Modus != 3)
                return;
            if (DAT.A.CAD_Group_Select >= 1)
            {
                if (Drehen) frmMaster.DialogTechnologie.Gruppentechnologie__Eingabefelder_Drehen_entsperren();
                else frmMaster.DialogTechnologie.Gruppentechnologie__Eingabefelder_entsperren();
            }
            else if (Drehen)
                frmMaster.DialogTechnologie.Gruppentechnologie__definierte_Eingabefelder_Drehen_sperren(cboGruppenauswahl.SelectedIndex);
            else
                frmMaster.DialogTechnologie.Gruppentechnologie__definierte_Eingabefelder_sperren(cboGruppenauswahl.SelectedIndex);
        }

        /// <summary>The colour of the group being edited; the closing dialog stores it.</summary>
        private void GroupColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog Farbe = new ColorDialog())
            {
                Farbe.Color = GroupColor.BackColor;
                if (Farbe.ShowDialog(this) == DialogResult.OK)
                    GroupColor.BackColor = Farbe.Color;
            }
        }

        /// <summary>The older number fields of the line style (style 1 to 8, width 1 to 3).</summary>
        private void numUD_Linie_ValueChanged(object sender, EventArgs e)
        {
            if (!((Control)sender).Focused)
                return;
            myMaster.Line_Show_Style((int)numUD_Linienbreite.Value, (int)numUD_Linienart.Value);
        }

        /// <summary>The line style picture opens the line style menu of the drawing window.</summary>
        private void pbxEinstellungenArt_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.cmnuLinienart.DropDown.Show(pbxEinstellungenArt, new Point(0, pbxEinstellungenArt.Height));
        }

        /// <summary>The line width picture opens the line width menu of the drawing window.</summary>
        private void pbxEinstellungenDicke_MouseDown(object sender, MouseEventArgs e)
        {
            myMaster.cmnuLinienbreite.DropDown.Show(pbxEinstellungenDicke, new Point(0, pbxEinstellungenDicke.Height));
        }

        #endregion

        /// <summary>The dialog stays alive for reuse: closing it ends the running CAD step instead.</summary>
        private void frmZeichnungsteil_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            myMaster.CADCAMAbbrechen(true);
        }
    }
}
