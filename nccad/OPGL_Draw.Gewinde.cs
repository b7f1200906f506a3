/*
 * Draws three kinds of record of the current file with OpenGL immediate-mode calls: a symbol of
 * crosshair, full circle and 100°–170° arc; an angular dimension with arrows and text; and a
 * texture-mapped rectangle. The first two read a stored record, or a temporary one when TempFlag
 * is set, and draw inside Transformation_Setzen/Transformation_Zuruecksetzen for the layer. Lines
 * go through OPGL_GeradeDraw_Fraesen and arcs through OPGL_BogenDraw. Snap points are appended by
 * calling IncFang_Punkte with the counter, writing that slot, then incrementing. The dimension
 * writes its text and anchor back into the record before drawing the text.
 */
using System;
using System.Linq;
using STRUDAT;
using AForge.Video;
using AForge.Video.DirectShow;

namespace nccad
{
    public partial class OPGL_Draw
    {


        /// <summary>
        /// OpenGL enumerant values passed as raw uint modes to glBegin, glEnable and glDisable.
        /// </summary>
        private const uint GL_LINE_LOOP = 2;
        private const uint GL_QUADS = 7;
        private const uint GL_TEXTURE_2D = 3553;


        /// <summary>
        /// Draws record Objektnummer as a black crosshair through the centre, a full circle at
        /// SaegeRadius in line style 2 and a continuous arc from 100° to 170° at
        /// SaegeKernDurchmesser. TempFlag selects frmMaster.CAD_Daten_Temp instead of the current
        /// file's CAD_Daten. Only when TempFlag is false are start point and centre added as snap
        /// points.
        /// </summary>
        private void OPGL_GewindeDraw(int Objektnummer, int EbeneNr, bool TempFlag, float Alpha)
        {
            Double Radius = 0, KernDurchmesser = 0;
            Double SaegeRadius = 0, SaegeKernDurchmesser = 0, KernRadius = 0;
            int Anzahlsegmente;

            STRUDAT.Strukturen.PUNKT P0, P1, P2;
            P0 = default(STRUDAT.Strukturen.PUNKT);
            P1 = default(STRUDAT.Strukturen.PUNKT);
            P2 = default(STRUDAT.Strukturen.PUNKT);

            STRUDAT.Strukturen.KREISUNDBOGEN SegmentBogen;
            SegmentBogen = default(STRUDAT.Strukturen.KREISUNDBOGEN);

            Single Tiefe;
            int LinienStyle;
            int LinienStylefaktor;
            double Winkel, Segmentwinkel;

            LinienStyle = 1; //1= kontinuierlich
            LinienStylefaktor = 2; //2 Vielfaches

            Transformation_Setzen(EbeneNr);

            if (TempFlag == false)
            {
                P0 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
                Tiefe = (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
                Radius = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius;
                KernDurchmesser = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Kerndurchmesser;
                // Typ 2 puts the full circle on Radius and the arc on half the core diameter, and
                // every other Typ swaps them, so SaegeKernDurchmesser holds a radius either way.
                // Example: Radius 5 and Kerndurchmesser 8.4 give circle 5 and arc 4.2 for Typ 2,
                // and circle 4.2 and arc 5 otherwise.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gewinde.Typ == 2)
                {
                    SaegeRadius = Radius;
                    SaegeKernDurchmesser = KernDurchmesser / 2;
                }
                else
                {
                    SaegeRadius = KernDurchmesser / 2;
                    SaegeKernDurchmesser = Radius;
                }
            }
            else
            {
                // Same selection as above, from the temporary table, which is indexed without a
                // file number.
                P0 = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen.M;
                Tiefe = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
                Radius = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen.Radius;
                KernDurchmesser = frmMaster.CAD_Daten_Temp[Objektnummer].Gewinde.Kerndurchmesser;
                if (frmMaster.CAD_Daten_Temp[Objektnummer].Gewinde.Typ == 2)
                {
                    SaegeRadius = Radius;
                    SaegeKernDurchmesser = KernDurchmesser / 2;
                }
                else
                {
                    SaegeRadius = KernDurchmesser / 2;
                    SaegeKernDurchmesser = Radius;
                }
            }
            // The crosshair half-length reaches 1 unit past the larger of both radii, so it sticks
            // out of circle and arc: Radius 5 and core 8.4 give max(5, 4.2) + 1 = 6.
            KernRadius = Math.Max(Radius, KernDurchmesser / 2) + 1;
            LinienStyle = 1; //1= kontinuierlich
            LinienStylefaktor = 2; //2 Vielfaches
            // The crosshair is drawn continuous and black before the object colour is set, so only
            // circle and arc take the object colour.
            DRATAVAN.Basics.Line_Set_Style(LinienStyle, LinienStylefaktor);

            OpenGLSharp.SceneGraph.OpenGL.glColor4f(0, 0, 0, 1);

            // Horizontal and then vertical stroke through P0, each drawn at the record depth
            // Tiefe.
            P1.X = P0.X - KernRadius;
            P1.Y = P0.Y;
            P2.X = P0.X + KernRadius;
            P2.Y = P0.Y;
            OPGL_GeradeDraw_Fraesen(P1, P2, Tiefe);
            P1.X = P0.X;
            P1.Y = P0.Y - KernRadius;
            P2.X = P0.X;
            P2.Y = P0.Y + KernRadius;
            OPGL_GeradeDraw_Fraesen(P1, P2, Tiefe);

            if (TempFlag == false)
            {
                OPGL_Objektcolor_Set(Objektnummer, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].EbeneNr, Alpha);
            }
            else
            {
                // Temporary objects are coloured with alpha 1, so the Alpha parameter only affects
                // stored objects.
                OPGL_TempObjektcolor_Set(Objektnummer, frmMaster.CAD_Daten_Temp[Objektnummer].EbeneNr, 1);
            }

            // Style 2 with factor 1 applies only to the full circle; the style is set back to
            // continuous before the arc.
            LinienStyle = 2;
            LinienStylefaktor = 1;
            DRATAVAN.Basics.Line_Set_Style(LinienStyle, LinienStylefaktor);

            // Z is forced to 0, so the circle lies in the Z=0 plane whatever Z the stored centre
            // had, unlike the crosshair, which was drawn at Tiefe.
            P0.Z = 0;
            P1.Z = 0;
            P2.Z = 0;
            P1.X = P0.X + SaegeRadius;
            P1.Y = P0.Y;
            P1.Z = P0.Z;

            // The full turn is split into equal steps from a radius-dependent count, e.g. 36
            // segments give 10° per step.
            Anzahlsegmente = MAGL.TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(SaegeRadius);

            Segmentwinkel = 2d * Math.PI / (Double)Anzahlsegmente;
            Winkel = 0;

            // The first vertex is at angle 0 and the loop adds vertices 1 to n−1; GL_LINE_LOOP
            // joins the last back to the first, so no end vertex is repeated.
            OpenGLSharp.SceneGraph.OpenGL.glBegin(GL_LINE_LOOP);
            OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z);
            for (int i = 1; i < Anzahlsegmente; ++i)
            {
                Winkel = Winkel + Segmentwinkel;

                P1.Y = Math.Sin(Winkel) * SaegeRadius + P0.Y;
                P1.X = Math.Cos(Winkel) * SaegeRadius + P0.X;
                P1.Z = P0.Z;
                OpenGLSharp.SceneGraph.OpenGL.glVertex3f((float)P1.X, (float)P1.Y, (float)P1.Z);

            }
            OpenGLSharp.SceneGraph.OpenGL.glEnd();

            LinienStyle = 1; //1= kontinuierlich
            LinienStylefaktor = 1;
            DRATAVAN.Basics.Line_Set_Style(LinienStyle, LinienStylefaktor);

            SegmentBogen.M.X = P0.X;
            SegmentBogen.M.Y = P0.Y;
            SegmentBogen.Radius = SaegeKernDurchmesser;
            // Arc angles are fixed at 100° and 170°, converted to radians, and the start and end
            // points are placed on radius SaegeKernDurchmesser around the centre.
            SegmentBogen.Startwinkel = 100.0 / 180 * Math.PI;
            SegmentBogen.Endwinkel = 170.0 / 180 * Math.PI;
            SegmentBogen.Startpunkt.X = P0.X + SaegeKernDurchmesser * Math.Cos(SegmentBogen.Startwinkel);
            SegmentBogen.Startpunkt.Y = P0.Y + SaegeKernDurchmesser * Math.Sin(SegmentBogen.Startwinkel);
            SegmentBogen.Endpunkt.X = P0.X + SaegeKernDurchmesser * Math.Cos(SegmentBogen.Endwinkel);
            SegmentBogen.Endpunkt.Y = P0.Y + SaegeKernDurchmesser * Math.Sin(SegmentBogen.Endwinkel);
            // The hand-built arc is passed through BogenAusP1MittelpunktP2, and its returned
            // record is what gets drawn.
            SegmentBogen = MAGL.TrigonometrieGeometrie.BogenAusP1MittelpunktP2(SegmentBogen);

            OPGL_BogenDraw(SegmentBogen, Tiefe);

            // Stored objects numbered above 0 add the KreisBogen start point and centre to the
            // file's Fang_Punkte. A stored record 0 adds them to Fang_PunkteTemp, always visible.
            // Temporary drawings add no snap points.
            if ((Objektnummer > 0) && (TempFlag == false))
            {


                // IncFang_Punkte is called with the current counter before that slot is written,
                // and the counter is advanced only afterwards; keep this order for every added
                // point.
                frmMaster.IncFang_Punkte(
                      ref frmMaster.Fang_Punkte[DAT.A.FileNr],
                      DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;


                // Second snap point: the centre, added in the same order.
                frmMaster.IncFang_Punkte(
                      ref frmMaster.Fang_Punkte[DAT.A.FileNr],
                      DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

            }
            else if ((Objektnummer == 0) && (TempFlag == false))
            {

                // Same pattern on the separate counter FangPunkteNrTemp, which does not touch
                // FangPunkteNr.
                frmMaster.IncFang_Punkte(
                      ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr],
                      DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);


                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;



                frmMaster.IncFang_Punkte(
                     ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr],
                     DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

            }
            // Pairs with Transformation_Setzen at the start, so everything above is drawn in the
            // layer transform; an early return between them would skip this reset.
            Transformation_Zuruecksetzen(EbeneNr);
        }

        /// <summary>
        /// Draws an angular dimension: an arc around (x2, y2) through (x1, y1) from Winkel1 to
        /// Winkel2, an arrow and a radial tick at each end, and the angle text on the bisector
        /// outside the arc. The text settings and anchor are written back to the record and then
        /// drawn by OPGL_OldGravurTextDraw. Stored objects also get two snap points.
        /// </summary>
        private void OPGL_BemassungWin(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            Double _x0, _y0, _x1, _y1, _x2, _y2, _SWinkel, _BemassungWinkel, _xd, _yd;
            Double XWert = 0;
            double _LaengeTemp, _TextWinkeldiff, _xDwinkel, _yFwinkel;
            string Kommentar;

            STRUDAT.Strukturen.PUNKT P0, P1;
            STRUDAT.Strukturen.BEMASSUNG Bemassung;
            Bemassung = default(STRUDAT.Strukturen.BEMASSUNG);
            STRUDAT.Strukturen.KOSYTEXT KosyText;
            KosyText = default(STRUDAT.Strukturen.KOSYTEXT);

            STRUDAT.Strukturen.RECHTECK Rechteck;
            Rechteck = default(STRUDAT.Strukturen.RECHTECK);
            STRUDAT.Strukturen.KREISUNDBOGEN Bogen;
            Bogen = default(STRUDAT.Strukturen.KREISUNDBOGEN);

            Transformation_Setzen(EbeneNr);

            if (TempFlag == false)
            {
                Bemassung = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung;
                KosyText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
                Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
            }
            else
            {
                Bemassung = frmMaster.CAD_Daten_Temp[ObjektNummer].Bemassung;
                KosyText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
            }

            // Every coordinate of P0 is set, so the struct is fully assigned before it is copied
            // into P1.
            P0.A = 0;
            P0.B = 0;
            P0.C = 0;
            P0.X = 0;
            P0.Y = 0;
            P0.Z = 0;
            P0.U = 0;
            P0.V = 0;
            P0.W = 0;

            P1 = P0;

            _x1 = Bemassung.x1;
            _y1 = Bemassung.y1;
            _x2 = Bemassung.x2;
            _y2 = Bemassung.y2;

            // Difference Winkel1 − Winkel2 taken with AddWinkelRad and converted to degrees; this
            // is the number shown as the dimension text.
            _SWinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Bemassung.Winkel1, -Bemassung.Winkel2) * 180 / Math.PI;

            //Bemassung der Radien
            _LaengeTemp = Math.Sqrt(Math.Pow(_x1 - _x2, 2) + Math.Pow(_y1 - _y2, 2));

            // (x2, y2) is the centre and (x1, y1) the point at Winkel1, so the other end lies on
            // the same radius at Winkel2. Example: centre (0,0), point (10,0) and Winkel2 = π/2
            // give (0,10).
            _xd = _x2 + Math.Cos(Bemassung.Winkel2) * _LaengeTemp;
            _yd = _y2 + Math.Sin(Bemassung.Winkel2) * _LaengeTemp;

            Bogen.M.X = _x2; //Mittelpunkt
            Bogen.M.Y = _y2;
            Bogen.M.Z = 0;
            Bogen.Startwinkel = Bemassung.Winkel1;
            Bogen.Endwinkel = Bemassung.Winkel2;
            Bogen.Radius = _LaengeTemp;
            // BogenAusMSWEW derives the arc from centre, radius and both angles; its Endpunkt is
            // reused below as a snap point.
            Bogen = MAGL.TrigonometrieGeometrie.BogenAusMSWEW(Bogen);

            OPGL_BogenDraw(Bogen, 0);

            Double Pwinkel, Rwinkel;
            Double xlen, ylen;

            // Arrow directions are Winkel1 turned by 270° and Winkel2 turned by 90°, perpendicular
            // to the radius at each end, converted to the degrees DrawArrow expects. Example:
            // Winkel1 = 0 gives Pwinkel 270°.
            Pwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Math.PI * 0.5 * 3, Bemassung.Winkel1);
            Pwinkel = (Pwinkel / Math.PI) * 180;
            Rwinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Math.PI * 0.5, Bemassung.Winkel2);
            Rwinkel = (Rwinkel / Math.PI) * 180;

            DrawArrow(_x1, _y1, LaengePfeil, PfeilWinkel, Pwinkel, ObjektNummer);   //'Y-Pfeil
            DrawArrow(_xd, _yd, LaengePfeil, PfeilWinkel, Rwinkel, ObjektNummer);   //'Radius-Pfeil

            // Tick of total length 4 along the radius direction, centred on the arc end at (x1,
            // y1); the next block draws the same tick at (xd, yd).
            xlen = Math.Cos(Bemassung.Winkel1) * 2;
            ylen = Math.Sin(Bemassung.Winkel1) * 2;
            P0.X = _x1 + xlen;
            P0.Y = _y1 + ylen;
            P0.Z = 0;
            P1.X = _x1 - xlen;
            P1.Y = _y1 - ylen;
            P1.Z = 0;

            OPGL_GeradeDraw_Fraesen(P0, P1, 0);

            xlen = Math.Cos(Bemassung.Winkel2) * 2;
            ylen = Math.Sin(Bemassung.Winkel2) * 2;
            P0.X = _xd + xlen;
            P0.Y = _yd + ylen;
            P0.Z = 0;
            P1.X = _xd - xlen;
            P1.Y = _yd - ylen;
            P1.Z = 0;
            OPGL_GeradeDraw_Fraesen(P0, P1, 0);

            // An angle of exactly 0 leaves the computed text empty.
            if (_SWinkel != 0)
                Kommentar = KOSY_UTILS.StringUtils.GetMassZahl(_SWinkel);
            else
                Kommentar = "";

            // With the extended flag, out-of-range values fall back to the standard ones: a font
            // number outside 1..OldFontCount, a slant outside ±45° and a spacing outside 1..63.
            // Without the flag the old font, slant 0 and spacing 20 are forced.
            if (DAT.A.DevFlagSchriftParameterErweitert)
            {
                if (KosyText.FontNo <= 0 || KOSY_UTILS.FontHandling.OldFontCount < KosyText.FontNo) KosyText.FontNo = DAT.A.StandardBemassKosyFontNo;
                if (KosyText.FontAngle < -45.0 || 45.0 < KosyText.FontAngle) KosyText.FontAngle = 0.0;
                if (KosyText.HSpacing < 1 || 63 < KosyText.HSpacing) KosyText.HSpacing = DAT.A.StandardBemassHSpacing;
            }
            else
            {
                KosyText.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
                KosyText.FontAngle = 0.0;
                KosyText.HSpacing = 20;
            }

            // A stored text takes priority over the computed angle. The text chosen here is
            // written into the record below, so later draws reuse it instead of recomputing it.
            if (KosyText.Text == "") KosyText.Text = Kommentar;
            else Kommentar = KosyText.Text;

            // Text width for the chosen font settings, used below to shift the anchor left.
            _TextWinkeldiff = KOSY_UTILS.FontHandling.GetOldGravurTextLen(
                Kommentar, KosyText.FontNo, KosyText.FontAngle, KosyText.FontHeight, KosyText.HSpacing);

            // Font height, used below to shift the anchor down.
            XWert = KosyText.FontHeight;

            _yFwinkel = Math.Abs(_yd - _y1);

            // Bisector angle: Winkel1 minus half of (Winkel1 − Winkel2). Example: Winkel1 90° and
            // Winkel2 0° give 90 − 45 = 45°.
            _BemassungWinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Bemassung.Winkel1, -Bemassung.Winkel2);
            _BemassungWinkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(Bemassung.Winkel1, -(_BemassungWinkel / 2));

            // Text anchor on the arc radius along the bisector, overwriting the arrow end point
            // held in these variables.
            _xd = _x2 + Math.Cos(_BemassungWinkel) * _LaengeTemp;
            _yd = _y2 + Math.Sin(_BemassungWinkel) * _LaengeTemp;

            //Textpositionierung Textachs in deg
            _BemassungWinkel = _BemassungWinkel / Math.PI * 180;

            // Shifts by bisector direction keep the text outside the arc. On the left side the
            // anchor moves left by the full text width, and below the centre it moves down by the
            // full font height. Exactly on an axis it is centred by half a width or half a height.
            // Example: 225° moves it left by the width and down by the height. Angles outside
            // 0..360 match no branch and get no shift.
            if (_BemassungWinkel == 0 || _BemassungWinkel == 360)
                _yd = _yd - XWert / 2;
            else if (_BemassungWinkel < 90)
            {
            }
            else if (_BemassungWinkel == 90)
                _xd = _xd - _TextWinkeldiff / 2;
            else if (_BemassungWinkel < 180)
                _xd = _xd - _TextWinkeldiff;
            else if (_BemassungWinkel == 180)
            {
                _xd = _xd - _TextWinkeldiff;
                _yd = _yd - XWert / 2;
            }
            else if (_BemassungWinkel < 270)
            {
                _xd = _xd - _TextWinkeldiff;
                _yd = _yd - XWert;
            }
            else if (_BemassungWinkel == 270)
            {
                _xd = _xd - _TextWinkeldiff / 2;
                _yd = _yd - XWert;
            }
            else if (_BemassungWinkel < 360)
                _yd = _yd - XWert;

            // The text is anchored at the computed point with both rotation fields cleared, so it
            // stays horizontal.
            Rechteck.P1.X = _xd;
            Rechteck.P1.Y = _yd;
            Rechteck.P1.Z = 0;
            Rechteck.Winkel1 = 0;
            Rechteck.GradWinkel = 0;

            // These are stored before OPGL_OldGravurTextDraw, which receives only the object
            // number, layer and flag, not these locals.
            if (!TempFlag)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = KosyText;
                DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
            }
            else
            {
                frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = KosyText;
                frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
            }

            // Reset before the text call, which is passed EbeneNr itself.
            Transformation_Zuruecksetzen(EbeneNr);

            OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);

            // For stored objects only, (x1, y1) and the arc end point become snap points, each
            // following the grow, write, increment order.
            if (!TempFlag)
            {
                frmMaster.IncFang_Punkte(
                    ref frmMaster.Fang_Punkte[DAT.A.FileNr],
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X =
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.x1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y =
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.y1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Z = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;


                frmMaster.IncFang_Punkte(
                    ref frmMaster.Fang_Punkte[DAT.A.FileNr],
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X = Bogen.Endpunkt.X;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y = Bogen.Endpunkt.Y;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Z = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

            }
        }

        /// <summary>
        /// Draws an arrowhead as a closed triangle with its tip at (XM, YM) and its two arms
        /// opening at ±PAngle around direction Angle, both given in degrees. All lines are drawn at
        /// depth 0.
        /// </summary>
        private void DrawArrow(Double XM, Double YM, Double PLen, Double PAngle, Double Angle, int Objektnummer)
        {
            // Points 0 and 3 are both the tip, so the loop draws tip to arm, arm to arm, arm to
            // tip and a zero-length tip-to-tip segment.
            STRUDAT.Strukturen.PUNKT[] Punkt = new STRUDAT.Strukturen.PUNKT[4];

            // Arm length becomes PLen / cos(PAngle), so each arm's projection on the arrow axis
            // equals PLen: PLen 3 and PAngle 15° give about 3.106. At 90° the cosine is 0.
            Double rad = PAngle / 180 * Math.PI;

            int i, j;
            Double xlen;
            Double b, c;

            // 0° deg
            Punkt[0].X = XM;
            Punkt[0].Y = YM;

            // O obere Spitze liegt vor X in Gegenrichtung
            //-> Länge hier muss der Hypothenuse angepasst werden
            xlen = PLen / Math.Cos(rad);

            //Winkel PAngle 15 std.
            //Winkel ((45) + (15)) 60 std.
            b = (Double)(Angle + PAngle) / 180 * Math.PI;
            //Winkel ((45) - (15)) 30 std.
            c = (Double)(Angle - PAngle) / 180 * Math.PI;

            //Winkel 60°
            Punkt[1].X = XM + xlen * Math.Cos(b);
            Punkt[1].Y = YM + xlen * Math.Sin(b);

            //Winkel 30°
            Punkt[2].X = XM + xlen * Math.Cos(c);
            Punkt[2].Y = YM + xlen * Math.Sin(c);

            //0 Grad 
            Punkt[3].X = XM;
            Punkt[3].Y = YM;

            // j wraps from 4 back to 0, closing the outline on point 0.
            for (i = 0; i < 4; i++)
            {
                j = i + 1;
                if (j == 4) j = 0;
                OPGL_GeradeDraw_Fraesen(Punkt[i], Punkt[j], 0);
            }
        }

        /// <summary>
        /// Draws every visible record of type 48 as a quad in the Z=0 plane, textured with the
        /// shared DAT.A.OPGL_Texture, with corners taken from its Rechteck. Records are visited
        /// from 1 to CAD_Daten_Count inclusive, so index 0 is never drawn.
        /// </summary>
        private void BildRendern(int EbeneNr)
        {
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; ++i)
            {
                if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ != 0)
                {
                    if (!DAT.A.CAD_Daten[DAT.A.FileNr][i].Visible) continue;

                    if (!(DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11
                           && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 12
                           && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 13) ||
                           DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16 ||
                           DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group < 0 ||
                           DAT.A.CAD_Daten[DAT.A.FileNr][i].Visible == true)
                    {
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 48)
                        {
                            // A texture name of 0 means nothing is drawn for the record.
                            if (DAT.A.OPGL_Texture.TextureName != 0)
                            {
                                // The image transform uses the record's own EbeneNr and is reset
                                // right after the quad.
                                TransformationBild_Setzen(DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr);

                                // Texturing is enabled only around this quad and disabled after
                                // glEnd, so later geometry is drawn untextured.
                                OpenGLSharp.SceneGraph.OpenGL.glEnable(GL_TEXTURE_2D);
                                DAT.A.OPGL_Texture.Bind(myMaster.OpenGLPanel.OpenGL);
                                OpenGLSharp.SceneGraph.OpenGL.glBegin(GL_QUADS);

                                // Texture s follows X and t follows Y from P1 to P2: (0,0) maps to
                                // P1, (1,1) maps to P2, and the other two go to the mixed corners.
                                OpenGLSharp.SceneGraph.OpenGL.glTexCoord2f(0, 1);
                                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X,
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.Y,
                                    0);

                                OpenGLSharp.SceneGraph.OpenGL.glTexCoord2f(0, 0);
                                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X,
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.Y,
                                    0);

                                OpenGLSharp.SceneGraph.OpenGL.glTexCoord2f(1, 0);
                                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X,
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.Y,
                                    0);

                                OpenGLSharp.SceneGraph.OpenGL.glTexCoord2f(1, 1);
                                OpenGLSharp.SceneGraph.OpenGL.glVertex3f(
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X,
                                    (Single)DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.Y,
                                    0);

                                OpenGLSharp.SceneGraph.OpenGL.glEnd();
                                OpenGLSharp.SceneGraph.OpenGL.glDisable(GL_TEXTURE_2D);
                                TransformationBild_Zuruecksetzen(DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr);
                            }
                        }
                    }
                }
            }
        }

    }
}
