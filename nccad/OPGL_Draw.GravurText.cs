/*
 * Renders lathe workpiece outlines and engraving text in the OpenGL view, and compiles an STL
 * display list. The lathe view draws the bore and outer diameter as line pairs mirrored about the
 * X axis, shows the clamped length in a lighter shade, and labels plane 1 during simulation.
 * Engraving text is laid out in the shared rich text box A.rtbTemp and turned into path segments
 * by CM_M.CAM.RtfMillSingleLine. Those segments are drawn as line strips grouped by contour, and
 * the rectangle's first point may be registered as a snap point. Each text method wraps its
 * drawing in Transformation_Setzen and Transformation_Zuruecksetzen for the same plane.
 */
using OpenGLSharp.SceneGraph;
using DAT;
using STRUDAT;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using XPExplorerBar;
using KOSY_UTILS;
using DllImport;
using CM_M;
using INI_FILE_HANDLING;
using DRATAVAN;
using WERKSTUECKABMESSUNGEN = STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN;
using PUNKT = STRUDAT.Strukturen.PUNKT;
using PUNKT3D = STRUDAT.Strukturen.PUNKT3D;
using KOSYTEXT = STRUDAT.Strukturen.KOSYTEXT;
using RECHTECK = STRUDAT.Strukturen.RECHTECK;
using BahnTyp = STRUDAT.Strukturen.BahnTyp;
using TECHNOLOGIE = STRUDAT.Strukturen.TECHNOLOGIE;

namespace nccad
{
    public partial class OPGL_Draw
    {
        /// <summary>
        /// Draws a turned part in a 2D side view, with X running negative from the face at 0 along
        /// the part length and Y holding half a diameter. Example: Da = 40, Laenge = 100 and
        /// Einspannlaenge = 30 give outer lines at Y = ±20 from X = 0 to -100, then the clamped
        /// section from -100 to -130.
        /// </summary>
        internal void OPGLWerkstueckDrehenZweiD(WERKSTUECKABMESSUNGEN Werkstueckabmessungen)
        {
            PUNKT P1 = new PUNKT();
            PUNKT P2 = new PUNKT();
            float Da = (float)Werkstueckabmessungen.Da;
            float Di = (float)Werkstueckabmessungen.Di;
            float Laenge = (float)Werkstueckabmessungen.Length;
            float Einspannlaenge = (float)Werkstueckabmessungen.Einspannlaenge;

            float R = Werkstueckabmessungen.Werkstoff.Farbe_R;
            float G = Werkstueckabmessungen.Werkstoff.Farbe_G;
            float B = Werkstueckabmessungen.Werkstoff.Farbe_B;
            float Alpha = Werkstueckabmessungen.Werkstoff.Farbe_A;
            int Muster;
            int Faktor;

            // The bore is drawn only for a positive inner diameter. A positive Di with no positive
            // length or outer diameter leaves the method at one of the returns below, before
            // anything is drawn.
            if (Di > 0)
            {
                Muster = 1;
                Faktor = 2;
                Basics.Line_Set_Style(Muster, Faktor);

                if (Laenge <= 0) return;
                if (Da <= 0) return;
                // The machined length is drawn in the material's own color with style factor 2.
                OpenGL.glColor4f(R, G, B, Alpha);
                P1.X = 0;
                P1.Y = Di / 2;
                P1.Z = 0;
                P2.X = -Laenge;
                P2.Y = Di / 2;
                P2.Z = 0;
                // Each bore edge is sent to OPGL_GeradeDraw_Fraesen as a straight line at Z = 0,
                // first at +Di/2 and then at -Di/2.
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
                P1.X = 0;
                P1.Y = -Di / 2;
                P1.Z = 0;
                P2.X = -Laenge;
                P2.Y = -Di / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);

                Muster = 1;
                Faktor = 7;
                Basics.Line_Set_Style(Muster, Faktor);
                // The clamped section uses style factor 7 and a color with 0.4 added to each
                // channel, so it reads as lighter than the machined part.
                OpenGL.glColor4f(R + 0.4f, G + 0.4f, B + 0.4f, Alpha);

                P1.X = -Laenge;
                P1.Y = Di / 2;
                P1.Z = 0;
                P2.X = -(Laenge + Einspannlaenge);
                P2.Y = Di / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
                P1.X = -Laenge;
                P1.Y = -Di / 2;
                P1.Z = 0;
                P2.X = -(Laenge + Einspannlaenge);
                P2.Y = -Di / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
            }
            if (Da > 0)
            {
                // Without a positive length nothing is drawn for the outer diameter, the chuck
                // outline or the plane label.
                if (Laenge <= 0) return;
                Muster = 1;
                Faktor = 2;
                Basics.Line_Set_Style(Muster, Faktor);

                OpenGL.glColor4f(R, G, B, Alpha);
                P1.X = 0;
                P1.Y = Da / 2;
                P1.Z = 0;
                P2.X = -Laenge;
                P2.Y = Da / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
                P1.X = 0;
                P1.Y = -Da / 2;
                P1.Z = 0;
                P2.X = -Laenge;
                P2.Y = -Da / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);

                Muster = 1;
                Faktor = 7;
                Basics.Line_Set_Style(Muster, Faktor);
                OpenGL.glColor4f(R + 0.4f, G + 0.4f, B + 0.4f, Alpha);

                P1.X = -Laenge;
                P1.Y = Da / 2;
                P1.Z = 0;
                P2.X = -(Laenge + Einspannlaenge);
                P2.Y = Da / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);
                P1.X = -Laenge;
                P1.Y = -Da / 2;
                P1.Z = 0;
                P2.X = -(Laenge + Einspannlaenge);
                P2.Y = -Da / 2;
                P2.Z = 0;
                OPGL_GeradeDraw_Fraesen(P1, P2, 0);

                Muster = 1;
                Faktor = 1;
                Basics.Line_Set_Style(Muster, Faktor);
                // The chuck outline is drawn as a solid line with style factor 1.
                OpenGL.glColor4f(255, 255, 0, Alpha);
                // A closed polyline around the clamped end: 5 units outside the diameter, with a
                // 10 unit bevel back to the part face. With the example above the vertices are
                // (-130, 25), (-110, 25), (-100, 20), (-100, -20), (-110, -25), (-130, -25) and
                // back to (-130, 25).
                OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                OpenGL.glVertex3f(-Laenge - Einspannlaenge, Da / 2 + 5, 0);
                OpenGL.glVertex3f(-Laenge - 10, Da / 2 + 5, 0);
                OpenGL.glVertex3f(-Laenge, Da / 2, 0);
                OpenGL.glVertex3f(-Laenge, -Da / 2, 0);
                OpenGL.glVertex3f(-Laenge - 10, -Da / 2 - 5, 0);
                OpenGL.glVertex3f(-Laenge - Einspannlaenge, -Da / 2 - 5, 0);
                OpenGL.glVertex3f(-Laenge - Einspannlaenge, Da / 2 + 5, 0);
                OpenGL.glEnd();
                // The name of plane 1 is written only in simulation mode.
                if ((A.File_Data[A.FileNr].Betriebsmode == (int)A.dEnum.BETRIEBSMODUS.SIMULATION_INT))
                {
                    KOSYTEXT Gravurtext = new KOSYTEXT();
                    RECHTECK Rechteck = new RECHTECK();
                    // Dividing by the view scale factor keeps the label the same size on screen;
                    // Scalefactor 2 gives a font height of 0.9.
                    Gravurtext.FontHeight = 1.8 / A.File_Data[A.FileNr].Viewing.Scalefactor;
                    Gravurtext.FontNo = FontHandling.OldKosyFontNo;
                    Gravurtext.FontAngle = 0;
                    Gravurtext.HSpacing = 20;
                    Gravurtext.Text = A.CAD_Planes[A.FileNr][1].Name;
                    Rechteck.P1.X = 4;
                    Rechteck.P1.Y = 1;
                    Rechteck.P1.Z = 0;
                    Rechteck.Winkel1 = 0;
                    Muster = 1;
                    Faktor = 1;
                    Basics.Line_Set_Style(Muster, Faktor);
                    // Plane 1's label is red while it is the active plane; otherwise it takes the
                    // material color.
                    if (A.File_Data[A.FileNr].ActivePlane == 1)
                    {
                        OpenGL.glColor4f(1, 0, 0, Alpha);
                    }
                    else
                    {
                        OpenGL.glColor4f(R, G, B, Alpha);
                    }
                    OPGL_OldGravurTextDraw(Gravurtext, Rechteck);
                }
            }
            // Restores the solid default line style so later drawing is not left with a pattern.
            Basics.Line_Set_Style(1, 1);
        }

        /// <summary>
        /// Compiles the STL triangles of one object into the display list named by A.box.
        /// </summary>
        public void BuildListsSTL(int Objektnummer, int FileNr) // Erzeuge Display Listen
        {
            float[] ObjektFarbe =
                {
                    0.45f,
                    0.0f,
                    0.0f,
                    1.0f,
                };
            // This color call comes before glNewList, so it takes effect now and is not stored in
            // the list.
            OpenGL.glColor4f(ObjektFarbe[0], ObjektFarbe[1], ObjektFarbe[2], ObjektFarbe[3]);
            OpenGL.glNewList(A.box, OpenGL.GL_COMPILE);
            STL_Dreiecke_rendern(Objektnummer, FileNr);
            OpenGL.glEndList();
        }

        /// <summary>
        /// Draws an engraving text object. With TempFlag false it reads the object from A.CAD_Daten
        /// for the current file; with TempFlag true it reads it from frmMaster.CAD_Daten_Temp. The
        /// outline is drawn at Z = 0, and again at Z = -Tiefe when neither machined-workpiece view
        /// is checked.
        /// </summary>
        private void OPGL_GravurTextDraw(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            KOSYTEXT Gravurtext = new KOSYTEXT();
            RECHTECK Rechteck = new RECHTECK();
            float Ztief;
            int Nr=0;
            double Winkel;
            int Anzahl;
            double xStart, yStart, yStartText, yEnde, Schrifthoehe, Laenge, Breite;
            string TempString;
            string GravurString="";
            int Align, Mirror;
            int BahnCounter = 0;
            int BahnCounterDummy = 0;
            double LineReturn = 0;
            BahnTyp[] TempBahn = new BahnTyp[2];
            BahnTyp[] BahnGerade = new BahnTyp[2];
            PUNKT3D StartPunkt;
            TECHNOLOGIE Technologie;
            // RtfMillSingleLine needs a writer argument, so it gets this memory-backed one;
            // whatever it writes is never read and is closed at the end.
            MemoryStream DummyStream = new MemoryStream();
            StreamWriter DummySW = new StreamWriter(DummyStream);

            StartPunkt = new PUNKT3D();
            Technologie = new TECHNOLOGIE();

            // Sets the plane's transformation before any vertex is sent;
            // Transformation_Zuruecksetzen at the end undoes it.
            Transformation_Setzen(EbeneNr);
            if ((TempFlag == false))
            {
                Gravurtext = A.CAD_Daten[A.FileNr][ObjektNummer].GravurText;
                Rechteck = A.CAD_Daten[A.FileNr][ObjektNummer].Rechteck;
                Ztief = (float)A.CAD_Daten[A.FileNr][ObjektNummer].Technologie.Tiefe;
            }
            else
            {
                Gravurtext = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
                Ztief = (float)frmMaster.CAD_Daten_Temp[ObjektNummer].Technologie.Tiefe;
            }
            Laenge = Rechteck.Laenge;
            Breite = Rechteck.Breite;
            Winkel = Gravurtext.Winkel;
            Mirror = Gravurtext.MirrorFlag;

            // The text origin is derived from the rectangle's center, angle, size and mirror flag,
            // so rotated or mirrored text starts at the matching corner.
            StartPunkt = CM_M.CAM.GetTextStartPunkt(Rechteck.Mittelpunkt, Winkel, Laenge, Breite, Mirror);
            xStart = StartPunkt.X;
            yStart = StartPunkt.Y;
            Schrifthoehe = Gravurtext.TextHeight;
            Align = Gravurtext.TextAlign; ;
            TempString = Gravurtext.Text;
            // For counter engravings the text is first passed through ConvertText. It uses
            // Sonderzahl for a special engraving, FolgeNumSim during a simulation run, and
            // otherwise the next counter value, for example Zaehlerstand 41 plus Schrittweite 1
            // gives 42.
            if ((Gravurtext.GravurtextMitZaehler && Gravurtext.ZahlenfolgeAktiv))
            {
                GravurString = TempString;
                if ((Gravurtext.Sondergravur))
                    TempString = ConvertText(GravurString, Gravurtext.Sonderzahl);
                else
                {
                    if (A.SimulationRun)
                        TempString = ConvertText(GravurString, Gravurtext.FolgeNumSim);
                    else
                        TempString = ConvertText(GravurString, Gravurtext.Zaehlerstand + Gravurtext.Schrittweite);
                }
            }
            // The rectangle length in millimetres is converted to pixels and used as the right
            // margin, so the rich text box wraps lines at the rectangle's width.
            A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(Laenge, A.rtbTemp);
            A.rtbTemp.Rtf = TempString;
            // Sets where the first text line starts vertically. Example: yStart 50, Breite 20 and
            // Schrifthoehe 5 give 50 for top, 42.5 for centered and 35 for bottom alignment; any
            // other value is treated as top.
            switch(Align) {
                case 0:         // linksbündig Oben Schreiben
                    yStartText = yStart;
                    break;
                case 2:         // linksbündig Zentriert
                    yStartText = yStart - (Breite - Schrifthoehe) / 2;
                    break;
                case 1:         // linksbündig Unten
                    yStartText = yStart - Breite + Schrifthoehe;
                    break;
                default:
                    yStartText = yStart;
                    break;
            }

            // The lower edge of the rectangle; text lines are not laid out past it.
            yEnde = yStart - Breite;
            // The count the text box reports, minus one, is used as the last line index, so the
            // loop below visits every wrapped line once.
            Anzahl = DLL_Import.SendMessage(A.rtbTemp.Handle, 186, 0, 0) - 1;
            for (int ZeilenNr = 0; ZeilenNr <= Anzahl; ZeilenNr++)
            {
                // yStartText is passed by reference to RtfMillSingleLine, so the value it leaves
                // there decides whether the next line still fits above yEnde.
                if ((yStartText <= yEnde)) break;
                
                
                CM_M.CAM.RtfMillSingleLine(A.rtbTemp, ZeilenNr, xStart, yStart, Laenge, ref yStartText, Winkel, Mirror, ref TempBahn, ref BahnCounterDummy, Technologie, true, DummySW, LineReturn, ref Nr);

                // Appends this line's segments to BahnGerade, growing it by 50 slots whenever it
                // is full. Example: starting with 2 slots, a third segment resizes it to 52.
                for (int TempBahnNr = 0; TempBahnNr < TempBahn.Length; TempBahnNr++)
                {
                    if ((BahnCounter >= BahnGerade.Length))
                        Array.Resize(ref BahnGerade, (BahnCounter + 50));
                    BahnGerade[BahnCounter] = TempBahn[TempBahnNr];
                    BahnCounter += 1;
                }
            }
            // Trims the array to the segments actually collected, so BahnGerade.Length is the
            // exact segment count used by the drawing loops.
            Array.Resize(ref BahnGerade, BahnCounter);
            bool OpenGLStart = true;
            // Segments next to each other that share KonNr and IDNr belong to one contour and are
            // joined into one line strip from their start points. When the next segment differs,
            // the current one adds its start and end point and closes the strip. Example: A0, A1,
            // B0 draws A0-A1 as one strip, and B0 is drawn alone after the loop.
            for (int ZeilenNr = 0; ZeilenNr <= BahnGerade.Length - 2; ZeilenNr++)
            {
                if (BahnGerade[ZeilenNr].TeilBahn.KonNr == BahnGerade[ZeilenNr + 1].TeilBahn.KonNr && BahnGerade[ZeilenNr].TeilBahn.IDNr == BahnGerade[ZeilenNr + 1].TeilBahn.IDNr)
                {     //Teil einer Kontur
                    if (OpenGLStart)
                    {
                        OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                        OpenGLStart = false;
                    }
                    OpenGL.glVertex3f((float)BahnGerade[ZeilenNr].TeilBahn.XA, (float)BahnGerade[ZeilenNr].TeilBahn.YA, 0);
                    // If the last pair is still the same contour, the last segment's start and end
                    // points finish the strip here. OpenGLStart stays false, so the block after
                    // the loop does not draw that segment again.
                    if ((ZeilenNr == BahnGerade.Length - 2))
                    {
                        OpenGL.glVertex3f((float)BahnGerade[ZeilenNr + 1].TeilBahn.XA, (float)BahnGerade[ZeilenNr + 1].TeilBahn.YA, 0);
                        OpenGL.glVertex3f((float)BahnGerade[ZeilenNr + 1].TeilBahn.XE, (float)BahnGerade[ZeilenNr + 1].TeilBahn.YE, 0);
                        OpenGL.glEnd();
                    }
                }
                else
                {
                    // If a strip is already open, this segment's points are added to it before it
                    // closes; otherwise it becomes a strip of its own.
                    if (OpenGLStart)
                        OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                    OpenGL.glVertex3f((float)BahnGerade[ZeilenNr].TeilBahn.XA, (float)BahnGerade[ZeilenNr].TeilBahn.YA, 0);
                    OpenGL.glVertex3f((float)BahnGerade[ZeilenNr].TeilBahn.XE, (float)BahnGerade[ZeilenNr].TeilBahn.YE, 0);
                    OpenGL.glEnd();
                    OpenGLStart = true;
                  //Beginne einer neuen Kontour
                   
                }

            }
            // Covers the last segment when it starts a new contour, and the single-segment case
            // where the loop does not run at all; an empty array draws nothing.
            if (OpenGLStart && BahnGerade.Length > 0)
            {
                OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                OpenGL.glVertex3f((float)BahnGerade[BahnGerade.Length - 1].TeilBahn.XA, (float)BahnGerade[BahnGerade.Length - 1].TeilBahn.YA, 0);
                OpenGL.glVertex3f((float)BahnGerade[BahnGerade.Length - 1].TeilBahn.XE, (float)BahnGerade[BahnGerade.Length - 1].TeilBahn.YE, 0);
                OpenGL.glEnd();
            }
            // Repeats the same grouping at Z = -Ztief, showing the outline at the engraving depth,
            // but only while neither machined-workpiece view is checked.
            if (myMaster.mnuAnsichtWerkstueckBearbeitet.Checked == false && myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked == false)
            {
                OpenGLStart = true;
            for (int ZeilenNr = 0; ZeilenNr <= BahnGerade.Length - 2; ZeilenNr++)
            {
                if (BahnGerade[ZeilenNr].TeilBahn.KonNr == BahnGerade[ZeilenNr + 1].TeilBahn.KonNr && BahnGerade[ZeilenNr].TeilBahn.IDNr == BahnGerade[ZeilenNr + 1].TeilBahn.IDNr)
                {     //Teil einer Kontur
                    if (OpenGLStart)
                    {
                            OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                            OpenGLStart = false;

                        }
                        OpenGL.glVertex3f((float)BahnGerade[ZeilenNr].TeilBahn.XA, (float)BahnGerade[ZeilenNr].TeilBahn.YA, -Ztief);
                    if ((ZeilenNr == BahnGerade.Length - 2))
                    {
                        OpenGL.glVertex3f((float)BahnGerade[ZeilenNr + 1].TeilBahn.XA, (float)BahnGerade[ZeilenNr + 1].TeilBahn.YA, -Ztief);
                        OpenGL.glVertex3f((float)BahnGerade[ZeilenNr + 1].TeilBahn.XE, (float)BahnGerade[ZeilenNr + 1].TeilBahn.YE, -Ztief);
                        OpenGL.glEnd();
                    }
                }
                else
                {
                        if (OpenGLStart)
                            OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                        OpenGL.glVertex3f((float)BahnGerade[ZeilenNr].TeilBahn.XA, (float)BahnGerade[ZeilenNr].TeilBahn.YA, -Ztief);
                    OpenGL.glVertex3f((float)BahnGerade[ZeilenNr].TeilBahn.XE, (float)BahnGerade[ZeilenNr].TeilBahn.YE, -Ztief);
                    OpenGL.glEnd();
                        OpenGLStart = true;
                    }

                }
                if (OpenGLStart && BahnGerade.Length > 0)
                {
                    OpenGL.glBegin(OpenGL.GL_LINE_STRIP);
                    OpenGL.glVertex3f((float)BahnGerade[BahnGerade.Length - 1].TeilBahn.XA, (float)BahnGerade[BahnGerade.Length - 1].TeilBahn.YA, -Ztief);
                    OpenGL.glVertex3f((float)BahnGerade[BahnGerade.Length - 1].TeilBahn.XE, (float)BahnGerade[BahnGerade.Length - 1].TeilBahn.YE, -Ztief);
                    OpenGL.glEnd();
                }
            }
            // Empties the shared text box so the next caller does not find this text in it.
            A.rtbTemp.Rtf = "";
            DummySW.Close();
            DummyStream.Close();

            // Snap points are not registered while the scaling tool is active.
            if (myMaster.btnCADSkalieren.Checked == false)
            {
                // A stored object with a number above 0 adds its rectangle's P1 to the file's snap
                // point list and copies the object's visibility. IncFang_Punkte is called with the
                // current count before that slot is written, and the count is then advanced.
                if ((ObjektNummer > 0 && TempFlag == false))
                {
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[A.FileNr], A.File_Data[A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[A.FileNr][A.File_Data[A.FileNr].FangPunkteNr].KP = A.CAD_Daten[A.FileNr][ObjektNummer].Rechteck.P1;
                    frmMaster.Fang_Punkte[A.FileNr][A.File_Data[A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[A.FileNr][A.File_Data[A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                    frmMaster.Fang_Punkte[A.FileNr][A.File_Data[A.FileNr].FangPunkteNr].Visible = A.CAD_Daten[A.FileNr][ObjektNummer].Visible;
                    A.File_Data[A.FileNr].FangPunkteNr += 1;
                }
                else if (ObjektNummer == 0 && TempFlag == false)
                {
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[A.FileNr], A.File_Data[A.FileNr].FangPunkteNrTemp);
                    frmMaster.Fang_PunkteTemp[A.FileNr][A.File_Data[A.FileNr].FangPunkteNrTemp].KP = A.CAD_Daten[A.FileNr][ObjektNummer].Rechteck.P1;
                    frmMaster.Fang_PunkteTemp[A.FileNr][A.File_Data[A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[A.FileNr][A.File_Data[A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
                    frmMaster.Fang_PunkteTemp[A.FileNr][A.File_Data[A.FileNr].FangPunkteNrTemp].Visible = true;
                    A.File_Data[A.FileNr].FangPunkteNrTemp += 1;
                }
            }

            Transformation_Zuruecksetzen(EbeneNr);
        }
        /// <summary>
        /// Reads the same object data, counter text and text box layout as OPGL_GravurTextDraw, but
        /// then draws a fixed literal string in red 72 point Arial with GDI+ onto the OpenGL panel.
        /// It sends no OpenGL vertices for the text and registers no snap point.
        /// </summary>
        private void OPGL_GravurTextDraw_CAD2D(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            KOSYTEXT Gravurtext = new KOSYTEXT();
            RECHTECK Rechteck = new RECHTECK();
            float Ztief;
            int Nr = 0;
            double Winkel;
            int Anzahl;
            double xStart, yStart, yStartText, yEnde, Schrifthoehe, Laenge, Breite;
            string TempString;
            string GravurString = "";
            int Align, Mirror;
            int BahnCounter = 0;
            int BahnCounterDummy = 0;
            double LineReturn = 0;
            BahnTyp[] TempBahn = new BahnTyp[2];
            BahnTyp[] BahnGerade = new BahnTyp[2];
            PUNKT3D StartPunkt;
            TECHNOLOGIE Technologie;
            MemoryStream DummyStream = new MemoryStream();
            StreamWriter DummySW = new StreamWriter(DummyStream);

            StartPunkt = new PUNKT3D();
            Technologie = new TECHNOLOGIE();

            Transformation_Setzen(EbeneNr);
            if ((TempFlag == false))
            {
                Gravurtext = A.CAD_Daten[A.FileNr][ObjektNummer].GravurText;
                Rechteck = A.CAD_Daten[A.FileNr][ObjektNummer].Rechteck;
                Ztief = (float)A.CAD_Daten[A.FileNr][ObjektNummer].Technologie.Tiefe;
            }
            else
            {
                Gravurtext = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
                Ztief = (float)frmMaster.CAD_Daten_Temp[ObjektNummer].Technologie.Tiefe;
            }
            Laenge = Rechteck.Laenge;
            Breite = Rechteck.Breite;
            Winkel = Gravurtext.Winkel;
            Mirror = Gravurtext.MirrorFlag;

            StartPunkt = CM_M.CAM.GetTextStartPunkt(Rechteck.Mittelpunkt, Winkel, Laenge, Breite, Mirror);
            xStart = StartPunkt.X;
            yStart = StartPunkt.Y;
            Schrifthoehe = Gravurtext.TextHeight;
            Align = Gravurtext.TextAlign; ;
            TempString = Gravurtext.Text;
            if ((Gravurtext.GravurtextMitZaehler && Gravurtext.ZahlenfolgeAktiv))
            {
                GravurString = TempString;
                if ((Gravurtext.Sondergravur))
                    TempString = ConvertText(GravurString, Gravurtext.Sonderzahl);
                else
                {
                    if (A.SimulationRun)
                        TempString = ConvertText(GravurString, Gravurtext.FolgeNumSim);
                    else
                        TempString = ConvertText(GravurString, Gravurtext.Zaehlerstand + Gravurtext.Schrittweite);
                }
            }
            A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(Laenge, A.rtbTemp);
            A.rtbTemp.Rtf = TempString;
            // The graphics object, font and brush are in using blocks, so each is disposed as soon
            // as the string has been drawn.
            using (Graphics g = myMaster.OpenGLPanel.CreateGraphics())
            using (Font f = new Font("Arial", 72))
            using (SolidBrush b = new SolidBrush(Color.Red))
            {
                g.DrawString("KOSY-Test", f, b, 120f, -120f);
            }
            // Resets the plane transformation set at the start, keeping the Setzen and
            // Zuruecksetzen calls paired.
            Transformation_Zuruecksetzen(EbeneNr);
        }
    }
}
