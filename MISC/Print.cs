using System;
using System.Text;

using System.Data;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;

using STRUDAT;
using DAT;
using ResNccad;
using MAGL;
using KOSY_UTILS;
using DllImport;
using Sprache_nccad;

namespace MISC
{
    /// <summary>
    /// Nearly everything here is static and shares the static fields below. CentiInchToMillimeter,
    /// GetPrinterInfo and GetPrintPageSettings are instance methods, so calling
    /// GetPrintPageSettings needs a Print object, even though the class holds no instance fields.
    /// </summary>
    public class Print
    {
        /// <summary>
        /// The choices of the page setup as DAT.A.PrintOption and DAT.A.PrintOrientation hold them:
        /// 0 variable scale and section (the selection fitted to the page), 2 fixed scale with the
        /// selection, 1 fixed scale and section (centred); orientation 0 is landscape, -1 portrait.
        /// The paper stays upright, so the landscape frame (0) prints turned by 90° onto it
        /// (PRINT_PORTRAIT) and the portrait frame (-1) as drawn.
        /// </summary>
        public enum PrintSettingsOptions
        {
            /// <summary>
            /// The cut options and the orientation values overlap as numbers (PRINTCUT_OBJEKT and
            /// PRINT_PORTRAIT are both 0). A value therefore only has meaning against the field it
            /// came from, DAT.A.PrintOption or DAT.A.PrintOrientation.
            /// </summary>
            PRINTCUT_OBJEKT = 0,
            PRINTCUT_CENTER = 1,
            PRINTCUT_WORKAREA = 2,
            PRINT_LANDSCAPE = -1,
            PRINT_PORTRAIT = 0,
        }

        /// <summary>
        /// Arrow length of dimension arrows in drawing units, handed to PrintArrow. PrintArrow
        /// stretches each wing so that its projection onto the arrow axis is exactly this length.
        /// </summary>
        const double LaengePfeil = 2.5;
        /// <summary>
        /// Half opening angle of dimension arrows in degrees. Each wing is turned this far to one
        /// side of the arrow axis, so the two wings are 15° apart.
        /// </summary>
        const double PfeilWinkel = 7.5;
        /// <summary>
        /// Win32 edit-control message that returns how many lines a rich text box currently shows,
        /// wrapped lines included. It is sent to DAT.A.rtbTemp to learn how many lines the RTF
        /// engraving text breaks into.
        /// </summary>
        const uint EM_GETLINECOUNT = 0xBA;

        public static int PrintPageNumber = 0;
        /// <summary>
        /// Holds the element PrintDrawing is working on; PrintDrawing sets its colour before
        /// dispatch. The composite routines receive the element as a parameter of the same name,
        /// which hides this field inside them.
        /// </summary>
        public static Strukturen.CAD_DATEN CadDat = new Strukturen.CAD_DATEN();

        public static byte PrintPenSet = 0;   // spezifiziert Linienbreitenset: 0= 0.25,0.35,0.5; 1= 0.35,0.5,0.7; 2= 0.5,0.7,1.0; 3= 0.7,1,1.4

        /// <summary>
        /// Printer geometry in millimetres, rounded to 0.1 mm by CentiInchToMillimeter and filled
        /// by GetPrinterInfo from the default printer's default page settings.
        /// </summary>
        public struct PrinterInfo
        {
            public string Name;
            /// <summary>
            /// Offset of the printable area from the paper's left and top edges.
            /// </summary>
            public double Left;
            public double Top;
            public double Right;
            /// <summary>
            /// Far edges of the printable area: Left + Width and Top + Height, rounded to 0.01 mm.
            /// </summary>
            public double Bottom;
            public double Width;
            public double Height;
            /// <summary>
            /// Full paper size, independent of the printable area.
            /// </summary>
            public double PaperWidth;
            public double PaperHeight;
        }

        /// <summary>
        /// The transformation GlobalToPrintPoint applies to every drawing point. It rotates the
        /// point about DrawingCenter by Angle, multiplies by Scale, then moves DrawingCenter onto
        /// PrintingCenter with the Y axis flipped.
        /// </summary>
        public struct PrintingSettings
        {
            /// <summary>
            /// Pivot of the rotation, in drawing coordinates.
            /// </summary>
            public double DrawingCenterX;
            public double DrawingCenterY;

            /// <summary>
            /// Page position, in the page units of the print graphics, where the pivot ends up.
            /// </summary>
            public double PrintingCenterX;
            public double PrintingCenterY;

            /// <summary>
            /// Rotation in radians, anticlockwise in drawing coordinates. PrintArcCW and
            /// PrintArcCCW add it to their angles so that arcs turn together with the lines.
            /// </summary>
            public double Angle;
            /// <summary>
            /// Page units per drawing unit; it also multiplies circle and arc radii. Left at 0, it
            /// collapses every transformed point onto PrintingCenter.
            /// </summary>
            public double Scale;
        }

        /// <summary>
        /// Usable page box, measured from the top-left corner of the printable area. It is filled
        /// by GetPrintPageSettings and read by PrintHeadLine, PrintBottomLine and PrintCenterLine.
        /// </summary>
        public struct PrintingPageSettings
        {
            /// <summary>
            /// Margins from DAT.A.PageMargin, limited by the printable area.
            /// </summary>
            public double Left;
            public double Top;
            public double Right;
            public double Bottom;

            /// <summary>
            /// Right − Left and Bottom − Top, rounded to 0.01.
            /// </summary>
            public double Width;
            public double Height;

            /// <summary>
            /// Middle of the usable box.
            /// </summary>
            public double CenterX;
            public double CenterY;

            /// <summary>
            /// Middle of the paper, shifted by the printable-area offset into the same coordinates
            /// as the box.
            /// </summary>
            public double PaperCenterX;
            public double PaperCenterY;

            /// <summary>
            /// Raw printer geometry the box was derived from. The header and footer use its Top,
            /// Bottom and PaperHeight.
            /// </summary>
            public PrinterInfo PI;
        }


        /// <summary>
        /// Shared by every transformed primitive. It starts all zero and must be set by the caller
        /// before PrintDrawing runs.
        /// </summary>
        public static PrintingSettings PrintSettings = new PrintingSettings();
        /// <summary>
        /// Shared by the header, footer and centre-mark routines. It stays all zero until assigned;
        /// GetPrintPageSettings returns a value of this type.
        /// </summary>
        public static PrintingPageSettings PrintPageSettings = new PrintingPageSettings();

        /// <summary>
        /// Prints every visible element on the active plane of file DAT.A.FileNr. Each element
        /// first gets a colour: black when flag bit 8 is set, otherwise the colour of its group on
        /// that plane. It is then dispatched by Typ to a primitive or composite routine. Types that
        /// are not listed, and those with empty cases, produce no output. The element list is
        /// 1-based, running from 1 through CAD_Daten_Count.
        /// </summary>
        public static void PrintDrawing(int FileNr, PrintPageEventArgs e)
        {
            double[] XArray;
            double[] YArray;
            // Buffer for smoothed curve points. It starts with two entries and is resized for each
            // curve element of type 14 or 15.
            Strukturen.PUNKTDouble[] PArray = new Strukturen.PUNKTDouble[2];
            // Point count reported first by CalcCurvePoints and then by the interpolation or
            // approximation routine.
            int CountSmooth = 0;

            int r = 0;
            int g = 0;
            int b = 0;

            int i = 1;
            while (i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
            {
                // Elements on any other plane fall into the empty branch and are skipped.
                if (!(DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane))
                {
                }
                else
                {
                    // Takes the element from the list. The colour changes below are made on CadDat
                    // before it is handed on.
                    CadDat = DAT.A.CAD_Daten[DAT.A.FileNr][i];

                    // Problem beim Drucken von schwarz oder weißem Hintergrund
                    if ((DAT.A.PrintingFlags & 8) == 8)
                    {
                        // Colours are packed as R << 16 | G << 8 | B, the layout GetPrintColor
                        // unpacks. Bit 8 of PrintingFlags makes every element black (0).
                        r = 0 << 16;
                        g = 0 << 8;
                        b = 0;
                        CadDat.Color = r + g + b;
                    }
                    else if (CadDat.Technologie.Group >= 0)
                    {
                        // Group colour components are treated as fractions, scaled by 255 and
                        // truncated. For example, R 1.0, G 0.5, B 0 pack to 255 << 16 + 127 << 8 =
                        // 0xFF7F00. Groups are looked up per active plane, so the same group can
                        // print in different colours on different planes.
                        r = (int)(DAT.A.CAD_Groups[DAT.A.FileNr][CadDat.Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.R * 255) << 16;
                        g = (int)(DAT.A.CAD_Groups[DAT.A.FileNr][CadDat.Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.G * 255) << 8;
                        b = (int)(DAT.A.CAD_Groups[DAT.A.FileNr][CadDat.Technologie.Group, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Color.B * 255);
                        CadDat.Color = r + g + b;
                    }

                    // The group colour lookup above runs only for a group index of 0 or more;
                    // elements with a negative group index are rejected here.
                    if (CadDat.Technologie.Group >= 0)
                    {
                        // Hidden elements are not printed.
                        if (CadDat.Visible == true)
                        {


                            // Typ selects how the element is drawn. The element's CAD_Linienbreite
                            // and CAD_Linienart become the pen-width index and the dash style,
                            // unless a case overrides them.
                            switch (CadDat.Typ)
                            {
                                // A single point prints as a small dot whose size depends only on
                                // the pen width; see PrintPoint.
                                case 12: // Pixelpunkt
                                    PrintPoint(CadDat.Punkt.X, CadDat.Punkt.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 13: // Pixellinie
                                    // LastIndex is inclusive, so the loop prints LastIndex + 1
                                    // dots.
                                    for (int j = 0; j <= CadDat.PunkteListe.LastIndex; j++)
                                    {
                                        PrintPoint(CadDat.PunkteListe.Points[j].X, CadDat.PunkteListe.Points[j].Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    }
                                    break;
                                case 2:
                                    PrintLine(CadDat.Gerade.P1.X, CadDat.Gerade.P1.Y, CadDat.Gerade.P2.X, CadDat.Gerade.P2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 3:
                                    // A closed outline of five points that returns to P1. The walk
                                    // P1, P3, P2, P4 treats P1 and P2 as opposite corners.
                                    XArray = new double[5];
                                    YArray = new double[5];

                                    XArray[0] = CadDat.Rechteck.P1.X;
                                    YArray[0] = CadDat.Rechteck.P1.Y;
                                    XArray[1] = CadDat.Rechteck.P3.X;
                                    YArray[1] = CadDat.Rechteck.P3.Y;
                                    XArray[2] = CadDat.Rechteck.P2.X;
                                    YArray[2] = CadDat.Rechteck.P2.Y;
                                    XArray[3] = CadDat.Rechteck.P4.X;
                                    YArray[3] = CadDat.Rechteck.P4.Y;
                                    XArray[4] = CadDat.Rechteck.P1.X;
                                    YArray[4] = CadDat.Rechteck.P1.Y;

                                    PrintPolyLine(XArray, YArray, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                                    break;
                                case 4:
                                    PrintCircle(CadDat.KreisBogen.M.X, CadDat.KreisBogen.M.Y, CadDat.KreisBogen.Radius, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 5:
                                    PrintArcCW(CadDat.KreisBogen.M.X, CadDat.KreisBogen.M.Y, CadDat.KreisBogen.Radius, CadDat.KreisBogen.Startwinkel, CadDat.KreisBogen.Endwinkel, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 6: // Polygon
                                case 52:
                                    // Polygon points go through unchanged, so the outline is
                                    // closed only when the stored last point equals the first.
                                    XArray = new double[CadDat.Polygon.Points.P.Length];
                                    YArray = new double[CadDat.Polygon.Points.P.Length];
                                    for (int j = 0; j < CadDat.Polygon.Points.P.Length; j++)
                                    {
                                        XArray[j] = CadDat.Polygon.Points.P[j].X;
                                        YArray[j] = CadDat.Polygon.Points.P[j].Y;
                                    }
                                    PrintPolyLine(XArray, YArray, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);


                                    break;
                                case 17: // Langloch
                                    // The two straight sides join SP1 to EP2 and SP2 to EP1.
                                    PrintLine(CadDat.Langloch.SP1.X, CadDat.Langloch.SP1.Y, CadDat.Langloch.EP2.X, CadDat.Langloch.EP2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    PrintLine(CadDat.Langloch.SP2.X, CadDat.Langloch.SP2.Y, CadDat.Langloch.EP1.X, CadDat.Langloch.EP1.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                                    // Each rounded end is a half circle between a start and an end
                                    // point, with a 180° central angle. BogenAusP1P2Winkel returns
                                    // the arc whose centre, radius and angles PrintArcCW then
                                    // draws.
                                    Strukturen.KREISUNDBOGEN KB1 = new Strukturen.KREISUNDBOGEN();
                                    Strukturen.KREISUNDBOGEN KB2 = new Strukturen.KREISUNDBOGEN();
                                    KB1.Startpunkt.X = CadDat.Langloch.SP1.X;
                                    KB1.Startpunkt.Y = CadDat.Langloch.SP1.Y;
                                    KB1.Endpunkt.X = CadDat.Langloch.EP1.X;
                                    KB1.Endpunkt.Y = CadDat.Langloch.EP1.Y;
                                    KB1.Zentriwinkel = 180;
                                    KB2.Startpunkt.X = CadDat.Langloch.SP2.X;
                                    KB2.Startpunkt.Y = CadDat.Langloch.SP2.Y;
                                    KB2.Endpunkt.X = CadDat.Langloch.EP2.X;
                                    KB2.Endpunkt.Y = CadDat.Langloch.EP2.Y;
                                    KB2.Zentriwinkel = 180;
                                    KB1 = TrigonometrieGeometrie.BogenAusP1P2Winkel(KB1);
                                    KB2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(KB2);

                                    // Only the low two bits of SpiegelFlag count. The end arcs
                                    // print when these bits are 00 or 11; values 1 and 2 leave the
                                    // slot with its straight sides only.
                                    switch (CadDat.Langloch.SpiegelFlag & 3)
                                    {
                                        case 0:
                                        case 3:
                                            PrintArcCW(KB1.M.X, KB1.M.Y, KB1.Radius, KB1.Startwinkel, KB1.Endwinkel, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                            PrintArcCW(KB2.M.X, KB2.M.Y, KB2.Radius, KB2.Startwinkel, KB2.Endwinkel, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                            break;
                                    }
                                    break;
                                // Types 104 and 103 print as plain lines; their look comes only
                                // from the element's line style.
                                case 104: // Punktierte Gerade
                                    PrintLine(CadDat.Gerade.P1.X, CadDat.Gerade.P1.Y, CadDat.Gerade.P2.X, CadDat.Gerade.P2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 103: // Strichpunktierte/Sanduhr Gerade
                                    PrintLine(CadDat.Gerade.P1.X, CadDat.Gerade.P1.Y, CadDat.Gerade.P2.X, CadDat.Gerade.P2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 51: // Dehnmessstreifen
                                    // Four corner points drawn as an open polyline of three
                                    // segments, not as a closed outline.
                                    XArray = new double[4];
                                    YArray = new double[4];
                                    // The corner order depends on whether P1 lies above P2: the
                                    // walk starts from P1 in one case and from P3 in the other.
                                    if (CadDat.Rechteck.P1.Y > CadDat.Rechteck.P2.Y)
                                    {
                                        XArray[0] = CadDat.Rechteck.P1.X;
                                        YArray[0] = CadDat.Rechteck.P1.Y;
                                        XArray[1] = CadDat.Rechteck.P4.X;
                                        YArray[1] = CadDat.Rechteck.P4.Y;
                                        XArray[2] = CadDat.Rechteck.P2.X;
                                        YArray[2] = CadDat.Rechteck.P2.Y;
                                        XArray[3] = CadDat.Rechteck.P3.X;
                                        YArray[3] = CadDat.Rechteck.P3.Y;
                                    }
                                    else
                                    {
                                        XArray[0] = CadDat.Rechteck.P3.X;
                                        YArray[0] = CadDat.Rechteck.P3.Y;
                                        XArray[1] = CadDat.Rechteck.P1.X;
                                        YArray[1] = CadDat.Rechteck.P1.Y;
                                        XArray[2] = CadDat.Rechteck.P4.X;
                                        YArray[2] = CadDat.Rechteck.P4.Y;
                                        XArray[3] = CadDat.Rechteck.P2.X;
                                        YArray[3] = CadDat.Rechteck.P2.Y;
                                    }
                                    PrintPolyLine(XArray, YArray, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                // Threaded holes produce no print output here.
                                case 101: // Gewindebohrung
                                    break;
                                case 7: // GravurText
                                case 30:
                                    // Engraving text always prints solid (style 1) with the
                                    // thinnest width of the current pen set (size 1), whatever the
                                    // element stores.
                                    CadDat.CAD_Linienart = 1;
                                    CadDat.CAD_Linienbreite = 1;
                                    // The text starts at Rechteck.P1 and is turned by
                                    // Rechteck.Winkel1. An XOffset of 0 adds no extra space
                                    // between glyphs.
                                    PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    break;
                                case 8: // Gravurtextmultiline
                                case 33:
                                    CadDat.CAD_Linienart = 1;
                                    CadDat.CAD_Linienbreite = 1;
                                    // Multi-line text in the stroke font, aligned inside the
                                    // element rectangle.
                                    PrintOldGravurTextMultiline(CadDat, e);
                                    break;
                                case 9: // FontGravurtext
                                    CadDat.CAD_Linienart = 1;
                                    CadDat.CAD_Linienbreite = 1;
                                    // Types 9 and 10 carry RTF text, laid out through the shared
                                    // rich text box. Type 11 uses the stroke font, one character
                                    // at a time.
                                    PrintGravurText(CadDat, e);
                                    break;
                                case 10: // FontGravurtextBogen
                                    CadDat.CAD_Linienart = 1;
                                    CadDat.CAD_Linienbreite = 1;
                                    PrintGravurTextBogen(CadDat, e);
                                    break;
                                case 11: // FontGravurtextBogenmaxEz
                                    CadDat.CAD_Linienart = 1;
                                    CadDat.CAD_Linienbreite = 1;
                                    PrintGravurTextBogenMaxEz(CadDat, e);
                                    break;
                                case 19: // Bemassung horizontal
                                    // Every dimension routine sets its own solid, thin style
                                    // before drawing.
                                    PrintBemassungHor(CadDat, e);
                                    break;
                                case 20: // Bemassung vertikal
                                    PrintBemassungVer(CadDat, e);
                                    break;
                                case 21: // Bemassung schräg
                                    PrintBemassungSchr(CadDat, e);
                                    break;
                                case 23: // Bemassung Radius
                                    PrintBemassungRad(CadDat, e);
                                    break;
                                case 25: // Ausspannposition
                                    PrintAusspannposition(CadDat, e);
                                    break;
                                case 28: // Bez_Punkt
                                    PrintBezPunkt(CadDat, e);
                                    break;
                                case 22: // Bemassung Winkel
                                    PrintBemassungWin(CadDat, e);
                                    break;
                                case 49: // Gewinde
                                    PrintGewinde(CadDat, e);
                                    break;
                                case 14: // Polygonzug interpoliert
                                case 15: // Polygonzug approximiert
                                    // A result of -1 skips the element and 0 draws nothing; any
                                    // other value sizes the buffer.
                                    CountSmooth = TrigonometrieGeometrie.CalcCurvePoints(CadDat.Polygon);
                                    if (CountSmooth == -1) break;
                                    if (CountSmooth != 0)
                                    {
                                        // The buffer is made twice the reported count before the
                                        // interpolation or approximation fills it and updates
                                        // CountSmooth.
                                        CountSmooth *= 2;
                                        Array.Resize(ref PArray, CountSmooth);
                                        if (CadDat.Typ == 14)
                                            TrigonometrieGeometrie.CCalcInterpolation(CadDat.Polygon, PArray, ref CountSmooth);
                                        else
                                            TrigonometrieGeometrie.CCalcApproximation(CadDat.Polygon, PArray, ref CountSmooth);
                                        // CountSmooth is taken as the last used index, so the
                                        // array keeps CountSmooth + 1 points.
                                        Array.Resize(ref PArray, CountSmooth + 1);
                                        XArray = new double[PArray.Length];
                                        YArray = new double[PArray.Length];
                                        for (int j = 0; j < PArray.Length; j++)
                                        {
                                            XArray[j] = PArray[j].X;
                                            YArray[j] = PArray[j].Y;
                                        }
                                        PrintPolyLine(XArray, YArray, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                                    }
                                    break;
                                case 18: // Ellipse
                                    Strukturen.PUNKT[] EllPunkt = new Strukturen.PUNKT[1];
                                    // CalcEllipseToPolyLine works from Ellipse.P and Ellipse.M,
                                    // and whatever EllPunkt holds after the call is printed as it
                                    // stands.
                                    TrigonometrieGeometrie.CalcEllipseToPolyLine(CadDat.Ellipse.P.X, CadDat.Ellipse.P.Y, CadDat.Ellipse.M.X, CadDat.Ellipse.M.Y, false, ref EllPunkt);
                                    XArray = new double[EllPunkt.Length];
                                    YArray = new double[EllPunkt.Length];
                                    for (int j = 0; j < EllPunkt.Length; j++)
                                    {
                                        XArray[j] = EllPunkt[j].X;
                                        YArray[j] = EllPunkt[j].Y;
                                    }
                                    PrintPolyLine(XArray, YArray, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);


                                    break;
                                // NC points print as a dot with the label NC.
                                case 200: // NC-Punkt
                                    PrintNCpunkt(CadDat, e);
                                    break;
                                // These types are recognised but produce no print output.
                                case 16: // Pixelkreis
                                    break;
                                case 24: // Rahmen
                                    break;
                                case 26: // Löten
                                    break;
                                case 27: // Schweissen
                                    break;
                                case 29: // FPhilKA
                                    break;
                                case 31: // Gravurtext 3D (bis 4.22)
                                    break;
                                case 32: // Symbol
                                    break;
                                case 34: // AspTaster
                                    break;
                                case 35: // FcadBem
                                    break;
                                case 36: // FcadCfre
                                    break;
                                case 37: // FcadKfre
                                    break;
                                case 38: // FcadKlin
                                    break;
                                case 39: //FcadStep
                                    break;
                                case 40: // FcadPDF
                                    break;
                                case 41: // Bemassung
                                    break;
                                case 42: // CADtext
                                    break;
                                case 43: // Layer
                                    break;
                                case 44: // Annotationstext
                                    break;
                                case 45: // 3D Kugel
                                    break;
                                case 46: // 3D Zylinder
                                    break;
                                case 47: // 3D Kegel
                                    break;
                                case 48: // 3D Linie
                                    break;
                                case 50: //FcadIges 3D
                                    break;
                                case 102:
                                    break;
                            }
                        }
                    }
                }
                i += 1;
            }
        }



        /// <summary>
        /// Reference point: a regular octagon 1 unit across with a cross 2 units long through it.
        /// It is always drawn black, solid and thin, ignoring the element's colour and line
        /// settings.
        /// </summary>
        static void PrintBezPunkt(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            DruckAchtEck(CadDat.Punkt.X, CadDat.Punkt.Y, e);
            PrintLine(CadDat.Punkt.X - 1, CadDat.Punkt.Y, CadDat.Punkt.X + 1, CadDat.Punkt.Y, 0, 1, 1, e);
            PrintLine(CadDat.Punkt.X, CadDat.Punkt.Y - 1, CadDat.Punkt.X, CadDat.Punkt.Y + 1, 0, 1, 1, e);
        }


        /// <summary>
        /// Regular octagon centred on MX, MY with a half-width HalbW of 0.5, drawn as eight
        /// separate black lines through PrintLine.
        /// </summary>
        static void DruckAchtEck(double MX, double MY, PrintPageEventArgs e)
        {
            double R;
            double HalbW = 0.5;
            const double SinPi8 = 0.4142136;

            // R is half the side length: 0.5 × 0.4142136 ≈ 0.207. Each straight side is therefore
            // about 0.414 long, and the slanted sides, e.g. from (−0.5, 0.207) to (−0.207, 0.5),
            // come out the same length.
            R = HalbW * SinPi8;
            double X1, X2, X3, X4, Y1, Y2, Y3, Y4;

            X1 = MX - HalbW;
            X2 = MX - R;
            X3 = MX + R;
            X4 = MX + HalbW;

            Y1 = MY - HalbW;
            Y2 = MY - R;
            Y3 = MY + R;
            Y4 = MY + HalbW;

            // The sides run clockwise in drawing coordinates, starting with the left edge going
            // up.
            PrintLine(X1, Y2, X1, Y3, 0, 1, 1, e);
            PrintLine(X1, Y3, X2, Y4, 0, 1, 1, e);
            PrintLine(X2, Y4, X3, Y4, 0, 1, 1, e);
            PrintLine(X3, Y4, X4, Y3, 0, 1, 1, e);
            PrintLine(X4, Y3, X4, Y2, 0, 1, 1, e);
            PrintLine(X4, Y2, X3, Y1, 0, 1, 1, e);
            PrintLine(X3, Y1, X2, Y1, 0, 1, 1, e);
            PrintLine(X2, Y1, X1, Y2, 0, 1, 1, e);
        }



        /// <summary>
        /// Angular dimension. X2, Y2 is the vertex, X1, Y1 the end of the first leg, and Winkel1
        /// and Winkel2 are the leg angles in radians. It draws the arc between the legs at the
        /// distance of X1, Y1, an arrow at each end, a short tick across each leg, and the angle
        /// value in degrees next to the middle of the arc.
        /// </summary>
        static void PrintBemassungWin(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            Strukturen.BEMASSUNG B = new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT T = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK R = new Strukturen.RECHTECK();
            const double LaengePfeil = 2.5;
            const double PfeilWinkel = 7.5;
            double X1;
            double Y1;
            double X2;
            double Y2;
            double XM;
            double YM;
            double TabWinkel;
            double TabWinkelGrad;
            double TabWinkelGrad2;
            double Radius;
            double DX;
            double DY;
            double StrichX;
            double StrichY;
            double ZaelLang;
            double FH = 0;
            double Winkel1;
            string T_text;
            Strukturen.PUNKT Z1, Z2;

            // Working copies of the element's dimension data, text and rectangle. The text and
            // rectangle are changed below and written back into the parameter before printing.
            B = CadDat.Bemassung;
            T = CadDat.GravurText;
            R = CadDat.Rechteck;

            // Dimensions always draw solid, with the thinnest width of the current pen set.
            CadDat.CAD_Linienart = 1;
            CadDat.CAD_Linienbreite = 1;
            Z1.A = 0;
            Z1.B = 0;
            Z1.C = 0;
            Z1.X = 0;
            Z1.Y = 0;
            Z1.Z = 0;
            Z1.U = 0;
            Z1.V = 0;
            Z1.W = 0;
            Z2 = Z1;

            X1 = B.x1;
            Y1 = B.y1;
            X2 = B.x2;
            Y2 = B.y2;

            // Angle between the legs: Winkel1 combined with minus Winkel2 by AddWinkelRad, then
            // converted to degrees for the label.
            Winkel1 = TrigonometrieGeometrie.AddWinkelRad(B.Winkel1, -B.Winkel2) * 180 / Math.PI;
            FH = T.FontHeight;

            // The arc radius is the distance from the vertex to the first leg point.
            Radius = TrigonometrieGeometrie.Pythagora(X1 - X2, Y1 - Y2);
            // DX, DY is the point on the second leg at the same radius, where the second arrow and
            // tick go.
            DX = X2 + Math.Cos(B.Winkel2) * Radius;
            DY = Y2 + Math.Sin(B.Winkel2) * Radius;

            Strukturen.KREISUNDBOGEN KB = new Strukturen.KREISUNDBOGEN();
            KB.M.X = X2;
            KB.M.Y = Y2;
            KB.M.Z = 0;
            KB.Startwinkel = B.Winkel1;
            KB.Endwinkel = B.Winkel2;
            KB.Radius = Radius;

            // BogenAusMSWEW completes the arc from its centre, radius and the two leg angles.
            // PrintArcCW then draws it clockwise from Winkel1 to Winkel2.
            KB = TrigonometrieGeometrie.BogenAusMSWEW(KB);

            PrintArcCW( KB.M.X,KB.M.Y,KB.Radius, KB.Startwinkel,KB.Endwinkel,CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // 4.712… rad is 270° and 1.570… rad is 90°. The wings at the first leg open at its leg
            // angle plus 270° (the clockwise tangent), and those at the second at its leg angle
            // plus 90°, so both arrowheads sit on the legs with their wings lying along the arc.
            TabWinkel = TrigonometrieGeometrie.AddWinkelRad(4.71238898038469, B.Winkel1);
            TabWinkelGrad = (TabWinkel / Math.PI) * 180.0;
            TabWinkel = TrigonometrieGeometrie.AddWinkelRad(1.5707963267948966, B.Winkel2);
            TabWinkelGrad2 = (TabWinkel / Math.PI) * 180.0;
            PrintArrow(X1, Y1, LaengePfeil, PfeilWinkel, TabWinkelGrad, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            PrintArrow(DX, DY, LaengePfeil, PfeilWinkel, TabWinkelGrad2, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // Strich Anfangspunkt
            StrichX = Math.Cos(B.Winkel1) * 2;
            StrichY = Math.Sin(B.Winkel1) * 2;
            Z1.X = X1 + StrichX;
            Z1.Y = Y1 + StrichY;
            Z1.Z = 0;
            Z2.X = X1 - StrichX;
            Z2.Y = Y1 - StrichY;
            Z2.Z = 0;
            // Tick across the first leg, running from 2 units beyond X1, Y1 to 2 units inside it
            // along the leg direction.
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // Strich Endpunkt
            StrichX = Math.Cos(B.Winkel2) * 2;
            StrichY = Math.Sin(B.Winkel2) * 2;
            Z1.X = DX + StrichX;
            Z1.Y = DY + StrichY;
            Z1.Z = 0;
            Z2.X = DX - StrichX;
            Z2.Y = DY - StrichY;
            Z2.Z = 0;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // A zero angle gives an empty label rather than a printed 0.
            if (Winkel1 != 0)
            { T_text = StringUtils.GetMassZahl(Winkel1); }
            else
            { T_text = ""; }


            // GravurText einrichten
            T.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            T.FontAngle = 0;
            T.HSpacing = 20;

            // Text stored in the element replaces the computed value, and an empty stored text
            // takes the computed one. Either way, T_text is what gets measured.
            if (T.Text == "")
            {
                T.Text = T_text;
            }
            else
            {
                T_text = T.Text;
            }

            // Label length in drawing units, used to slide the label so that it does not run
            // across the arc.
            ZaelLang = FontHandling.GetOldGravurTextLen(T_text, T.FontNo, T.FontAngle, FH, T.HSpacing);

            // Textposition in der Mitte des Bogens
            TabWinkel = TrigonometrieGeometrie.AddWinkelRad(B.Winkel1, -B.Winkel2);
            // Middle angle of the arc: half the leg difference taken back from Winkel1. XM, YM is
            // the arc point at that angle.
            TabWinkel = TrigonometrieGeometrie.AddWinkelRad(B.Winkel1, -(TabWinkel / 2));
            XM = X2 + Math.Cos(TabWinkel) * Radius;
            YM = Y2 + Math.Sin(TabWinkel) * Radius;
            TabWinkelGrad = (TabWinkel / Math.PI) * 180.0;

            // The label's anchor is moved according to the quadrant so the text stays off the arc.
            // At a middle angle of 135° it moves left by the full text length; at exactly 90° it
            // moves by half. Middle angles strictly between 0° and 90° match no branch and get no
            // shift.
            if (TabWinkelGrad == 0 || TabWinkelGrad == 360)
            {
                YM -= FH / 2;
            }
            else if (TabWinkelGrad == 90)
            {
                XM -= ZaelLang / 2;
            }
            else if (TabWinkelGrad > 90 && TabWinkelGrad < 180)
            {
                XM -= ZaelLang;
            }
            else if (TabWinkelGrad == 180)
            {
                XM -= ZaelLang;
                YM -= FH / 2;
            }
            else if (TabWinkelGrad > 180 && TabWinkelGrad < 270)
            {
                XM -= ZaelLang;
                YM -= FH;
            }
            else if (TabWinkelGrad == 270)
            {
                XM -= ZaelLang / 2;
                YM -= FH;
            }
            else if (TabWinkelGrad > 270 && TabWinkelGrad < 360)
            {
                YM -= FH;
            }

            // The rectangle's P1 carries the label origin; angle 0 keeps the label horizontal.
            R.P1.X = XM;
            R.P1.Y = YM;
            R.P1.Z = 0;
            R.Winkel1 = 0;
            R.GradWinkel = 0;

            CadDat.GravurText = T;
            CadDat.Rechteck = R;

            PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
        }

        /// <summary>
        /// Thread symbol: a dashed black centre cross, the outer diameter as a full circle drawn
        /// with pen size 2, and the other diameter as a thin arc from 100° to 170°.
        /// </summary>
        static void PrintGewinde(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            double Radius = 0;
            double KernR = 0;
            double AussenR = 0;
            double KernU = 0;
            Strukturen.PUNKT M = new Strukturen.PUNKT();
            Strukturen.PUNKT l = new Strukturen.PUNKT();
            Strukturen.PUNKT h = new Strukturen.PUNKT();
            Strukturen.KREISUNDBOGEN KB = new Strukturen.KREISUNDBOGEN();
            double Rx;
            int Color = 1;
            int LineSize = 2;
            int LineStyle = 1;

            // NCCAD-Kreuz zeichnen
            const int RadiusAdd = 1;

            M = CadDat.KreisBogen.M;
            Radius = CadDat.KreisBogen.Radius;
            KernU = CadDat.Gewinde.Kerndurchmesser / 2;
            // Gewinde.Typ 2 takes the element radius as the outer radius and half the core
            // diameter as the inner one; any other type swaps them. For example, radius 5 and
            // Kerndurchmesser 8.4 with Typ 2 give an outer circle of 5 and an arc of radius 4.2.
            if (CadDat.Gewinde.Typ == 2)
            {
                AussenR = Radius;
                KernR = KernU;
            }
            else
            {
                AussenR = KernU;
                KernR = Radius;
            }

            // The cross reaches 1 unit past the larger radius. With radius 5 and half core 4.2 it
            // spans M ± 6.
            Rx = Math.Max(Radius, KernU) + RadiusAdd;
            LineSize = 1;
            LineStyle = 2;
            Color = 0;  // black

            l.X = M.X - Rx;
            l.Y = M.Y;
            h.X = M.X + Rx;
            h.Y = M.Y;
            PrintLine(l.X, l.Y, h.X, h.Y, Color, LineSize, LineStyle, e);

            l.X = M.X;
            l.Y = M.Y - Rx;
            h.X = M.X;
            h.Y = M.Y + Rx;
            PrintLine(l.X, l.Y, h.X, h.Y, Color, LineSize, LineStyle, e);

            LineSize = 2;
            LineStyle = 1;
            M.Z = 0;
            l.Z = 0;
            h.Z = 0;

            l.X = M.X + AussenR;
            l.Y = M.Y;
            l.Z = M.Z;
            // The full circle uses the element's colour with pen size 2, independent of
            // CAD_Linienbreite.
            PrintCircle(M.X, M.Y, AussenR, CadDat.Color, LineSize, LineStyle, e);

            LineSize = 1;
            LineStyle = 1;

            // Kernkreis koordinaten
            KB.M.X = M.X;
            KB.M.Y = M.Y;
            KB.Radius = KernR;
            // Arc angles in radians: 100° ≈ 1.745 and 170° ≈ 2.967. The start and end points are
            // placed on the core radius at those angles before BogenAusP1MittelpunktP2 completes
            // the arc.
            KB.Startwinkel = 100.0 / 360.0 * 2.0 * Math.PI;
            KB.Endwinkel = 170.0 / 360.0 * 2.0 * Math.PI;
            KB.Startpunkt.X = M.X + KernR * Math.Cos(KB.Startwinkel);
            KB.Startpunkt.Y = M.Y + KernR * Math.Sin(KB.Startwinkel);
            KB.Endpunkt.X = M.X + KernR * Math.Cos(KB.Endwinkel);
            KB.Endpunkt.Y = M.Y + KernR * Math.Sin(KB.Endwinkel);

            KB = TrigonometrieGeometrie.BogenAusP1MittelpunktP2(KB);

            PrintArcCW(KB.M.X, KB.M.Y, KB.Radius, KB.Startwinkel, KB.Endwinkel, CadDat.Color, LineSize, LineStyle, e);
        }

        /// <summary>
        /// Converts hundredths of an inch to millimetres, rounded to 0.1 mm. Multiplying by 2.54
        /// gives tenths of a millimetre; adding 0.5 and truncating rounds that, and dividing by 10
        /// scales back. Example: 827 → 2100.58 → 2101 → 210.1 mm.
        /// </summary>
        double CentiInchToMillimeter(int CentiInchValue)
        {
            double mm;

            mm = CentiInchValue * 2.54;

            mm = ((int)(mm + 0.5) / 10.0);

            return mm;
        }

        /// <summary>
        /// The same conversion for float values, such as those of a RectangleF printable area.
        /// </summary>
        double CentiInchToMillimeter(float CentiInchValue)
        {
            double mm;

            mm = CentiInchValue * 2.54;

            mm = ((int)(mm + 0.5) / 10.0);

            return mm;
        }


        /// <summary>
        /// Sets the width from the pen set, then the colour, then the dash style, on a pen the
        /// caller creates and disposes.
        /// </summary>
        private static void SetPrintPen(ref System.Drawing.Pen myPen, int PenSize, int PenColor, int PenStyle)
        {
            myPen.Width = GetPrintPenWidth(PenSize);
            myPen.Color = GetPrintColor(PenColor);
            SetPrintPenStyle(ref myPen, PenStyle);
        }

        /// <summary>
        /// Styles 2 to 8 get a custom dash pattern. Any other value, including 0 and 1, falls to
        /// the default case and prints solid.
        /// </summary>
        private static void SetPrintPenStyle(ref System.Drawing.Pen MyPen, int PenStyle)
        {
            // Custom is set first and replaced by Solid only in the default case.
            MyPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            switch (PenStyle)
            {
                case 2: // Zeichenstil: Strichlinie
                    // GDI+ dash lengths are multiples of the pen width. With a 0.25 pen this gives
                    // dashes of 2.5 and gaps of 1.5 page units, and thicker pen sets stretch every
                    // pattern.
                    MyPen.DashPattern = new float[] { 10.0F, 6.0F };
                    break;
                case 3: // Zeichenstil: Punktlinie
                    MyPen.DashPattern = new float[] { 4.0F, 4.0F };
                    break;
                case 4: // Zeichenstil: Strich-Punktlinie
                    MyPen.DashPattern = new float[] { 7.0F, 3.0F, 3.0F, 3.0F };
                    break;
                case 5: // Zeichenstil: Punktiert
                    MyPen.DashPattern = new float[] { 1.0F, 3.0F };
                    break;
                case 6: // Zeichenstil: Strich-Punktiert
                    MyPen.DashPattern = new float[] { 7.0F, 4.0F, 1.0F, 4.0F };
                    break;
                case 7: // Zeichenstil: Strich-Punkt-Punkt-Linie
                    MyPen.DashPattern = new float[] { 5.0F, 2.0F, 4.0F, 2.0F, 1.0F, 2.0F };
                    break;
                case 8: // Zeichenstil: Strich-Punkt-Punkt-Punktiert
                    MyPen.DashPattern = new float[] { 8.0F, 2.0F, 1.0F, 2.0F, 1.0F, 2.0F };
                    break;
                default:
                    MyPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
            }
        }


        /// <summary>
        /// Maps a line size to a pen width through the static PrintPenSet. Sets 1, 2 and 3 are as
        /// listed; any other set uses 0.25/0.35/0.5. Size 2 takes the middle width and size 3 the
        /// largest; every other size, including 1, 0 or negative values, takes the smallest.
        /// Example: set 2 with size 3 gives 1.0.
        /// </summary>
        private static float GetPrintPenWidth(int PrintLineSize)
        {
            switch (PrintPenSet)
            {
                case 1:
                    switch (PrintLineSize)
                    {
                        case 2:
                            return 0.5f;
                        case 3:
                            return 0.7f;
                        default:
                            return 0.35f;
                    }
                case 2:
                    switch (PrintLineSize)
                    {
                        case 2:
                            return 0.7f;
                        case 3:
                            return 1.0f;
                        default:
                            return 0.5f;
                    }
                case 3:
                    switch (PrintLineSize)
                    {
                        case 2:
                            return 1.0f;
                        case 3:
                            return 1.4f;
                        default:
                            return 0.7f;
                    }
                default:
                    switch (PrintLineSize)
                    {
                        case 2:
                            return 0.35f;
                        case 3:
                            return 0.5f;
                        default:
                            return 0.25f;
                    }
            }
        }

        /// <summary>
        /// Unpacks a colour packed as R &lt;&lt; 16 | G &lt;&lt; 8 | B. BitConverter returns the
        /// bytes in machine order, so on a little-endian machine byte 0 is blue, byte 1 green and
        /// byte 2 red. Byte 3 is ignored and alpha is always 255. Example: 0xFF7F00 → R 255, G 127,
        /// B 0.
        /// </summary>
        private static Color GetPrintColor(int PrintColor)
        {
            byte[] ColorRGB;

            ColorRGB = BitConverter.GetBytes(PrintColor);

            return Color.FromArgb(255, ColorRGB[2], ColorRGB[1], ColorRGB[0]);
        }

        /// <summary>
        /// Maps a drawing point to page coordinates. It rotates the point about DrawingCenter by
        /// Angle, scales both the result and the centre by Scale, moves the scaled centre onto
        /// PrintingCenter and mirrors Y, since page Y grows downwards. Example: with centre (10,
        /// 0), Angle 0, Scale 2 and PrintingCenter (100, 100), the point (15, 5) lands at (110,
        /// 90).
        /// </summary>
        private static void GlobalToPrintPoint(ref System.Drawing.PointF P, double X, double Y)
        {
            double PX, PY;
            double XD, YD;

            // Offsets from the pivot, turned anticlockwise by Angle with the usual 2D rotation.
            XD = X - PrintSettings.DrawingCenterX;
            YD = Y - PrintSettings.DrawingCenterY;

            PX = PrintSettings.DrawingCenterX + (XD * Math.Cos(PrintSettings.Angle) - YD * Math.Sin(PrintSettings.Angle));
            PY = PrintSettings.DrawingCenterY + (XD * Math.Sin(PrintSettings.Angle) + YD * Math.Cos(PrintSettings.Angle));

            PX *= PrintSettings.Scale;
            PY *= PrintSettings.Scale;

            XD = PrintSettings.DrawingCenterX * PrintSettings.Scale;
            YD = PrintSettings.DrawingCenterY * PrintSettings.Scale;

            // Only the distance from the scaled pivot is kept, so the pivot itself always lands
            // exactly on PrintingCenter.
            PX = PrintSettings.PrintingCenterX + (PX - XD);
            PY = PrintSettings.PrintingCenterY - (PY - YD);

            P.X = (float)(PX);
            P.Y = (float)(PY);
        }

        /// <summary>
        /// Reads the default printer's name, printable area and paper size and converts them to
        /// millimetres. PrintableArea and PaperSize are given in hundredths of an inch.
        /// </summary>
        private PrinterInfo GetPrinterInfo()
        {
            System.Drawing.RectangleF mb = new RectangleF();
            PaperSize ps = new PaperSize();
            PrinterInfo PI = new PrinterInfo();

            // A newly created PrinterSettings object refers to the default printer, not to
            // DAT.A.PrntDoc.
            PrinterSettings PrnSetting = new PrinterSettings();

            PI.Name = PrnSetting.PrinterName;

            mb = PrnSetting.DefaultPageSettings.PrintableArea;
            ps = PrnSetting.DefaultPageSettings.PaperSize;
            // Mono leaves the printable area empty: the printer then prints on the whole paper.
            if (mb.IsEmpty) mb = new RectangleF(0, 0, ps.Width, ps.Height);

            PI.Left = CentiInchToMillimeter(mb.Left);
            PI.Top = CentiInchToMillimeter(mb.Top);
            PI.Width = CentiInchToMillimeter(mb.Width);
            PI.Height = CentiInchToMillimeter(mb.Height);
            // Rounded to 0.01 to strip float noise from the sum, e.g. 4.2 + 201.7 → 205.9.
            PI.Right = (int)((PI.Left + PI.Width) * 100.0 + 0.5) / 100.0;
            PI.Bottom = (int)((PI.Top + PI.Height) * 100.0 + 0.5) / 100.0;
            PI.PaperHeight = CentiInchToMillimeter(ps.Height);
            PI.PaperWidth = CentiInchToMillimeter(ps.Width);

            return PI;
        }

        /// <summary>
        /// Builds the usable page box from DAT.A.PageMargin and the printer's printable area, in
        /// millimetres measured from the top-left corner of the printable area. This is why the
        /// hard offsets PInfo.Left and PInfo.Top are subtracted from the margins.
        /// </summary>
        public PrintingPageSettings GetPrintPageSettings()
        {
            PrintingPageSettings PSet = new PrintingPageSettings();
            PrinterInfo PInfo = new PrinterInfo();

            PInfo = GetPrinterInfo();


            // Left margin relative to the printable origin, but never less than PInfo.Left. With
            // margin 20 and offset 4.2 it is max(15.8, 4.2) = 15.8; with margin 5 it becomes 4.2.
            PSet.Left = Math.Max(DAT.A.PageMargin.Left - PInfo.Left, PInfo.Left);
            PSet.Top = Math.Max(DAT.A.PageMargin.Top - PInfo.Top, PInfo.Top);
            // The right edge is the paper width less the right margin, moved into printable
            // coordinates and capped at the printable area. For A4: 210 − 15 − 4.2 = 190.8, which
            // is below PInfo.Right of 205.9, so 190.8 is kept.
            PSet.Right = Math.Min(PInfo.PaperWidth - DAT.A.PageMargin.Right - PInfo.Left, PInfo.Right);
            PSet.Bottom = Math.Min(PInfo.PaperHeight - DAT.A.PageMargin.Bottom - PInfo.Top, PInfo.Bottom);
            // With the example values, the usable width is 190.8 − 15.8 = 175.
            PSet.Width = (int)((PSet.Right - PSet.Left) * 100.0 + 0.5) / 100.0;
            PSet.Height = (int)((PSet.Bottom - PSet.Top) * 100.0 + 0.5) / 100.0;
            PSet.CenterX = (PSet.Left + PSet.Right) / 2;
            PSet.CenterY = (PSet.Top + PSet.Bottom) / 2;
            // Paper centre in the same coordinates: 105 − 4.2 = 100.8 for A4 width. It differs
            // from the box centre CenterX whenever the left and right margins differ.
            PSet.PaperCenterX = PInfo.PaperWidth / 2 - PInfo.Left;
            PSet.PaperCenterY = PInfo.PaperHeight / 2 - PInfo.Top;
            PSet.PI = PInfo;

            return PSet;
        }


        /// <summary>
        /// Draws one transformed line. A new pen with round start, end and dash caps is made for
        /// each call and disposed at the end.
        /// </summary>
        private static void PrintLine(double X1, double Y1, double X2, double Y2, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.PointF P1 = new System.Drawing.PointF();
            System.Drawing.PointF P2 = new System.Drawing.PointF();
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);
            GlobalToPrintPoint(ref P1, X1, Y1);
            GlobalToPrintPoint(ref P2, X2, Y2);
            e.Graphics.DrawLine(myPen, P1, P2);
            myPen.Dispose();
        }


        /// <summary>
        /// Like PrintLine, but the coordinates are already page coordinates. It serves the header,
        /// footer and centre mark, which are placed by PrintPageSettings rather than by the drawing
        /// transform.
        /// </summary>
        private static void PrintLineDirect(double X1, double Y1, double X2, double Y2, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.PointF P1 = new System.Drawing.PointF();
            System.Drawing.PointF P2 = new System.Drawing.PointF();
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);
            P1.X = (float)(X1);
            P1.Y = (float)(Y1);
            P2.X = (float)(X2);
            P2.Y = (float)(Y2);
            e.Graphics.DrawLine(myPen, P1, P2);
            myPen.Dispose();
        }

        /// <summary>
        /// Circle with its radius multiplied by Scale and its centre transformed. Rotation does not
        /// change a circle, so only the centre goes through GlobalToPrintPoint.
        /// </summary>
        private static void PrintCircle(double CenterX, double CenterY, double Radius, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.PointF P = new System.Drawing.PointF();
            System.Drawing.RectangleF myRec = new System.Drawing.RectangleF();
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);
            float r = 0;

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);
            r = (float)(Radius * PrintSettings.Scale);

            GlobalToPrintPoint(ref P, CenterX, CenterY);

            // DrawEllipse takes the bounding square: its top-left corner plus the diameter.
            myRec.X = P.X - r;
            myRec.Y = P.Y - r;
            myRec.Height = r + r;
            myRec.Width = myRec.Height;

            e.Graphics.DrawEllipse(myPen, myRec);
            myPen.Dispose();
        }


        /// <summary>
        /// Draws an arc clockwise in drawing coordinates from StartAngle to EndAngle, both in
        /// radians. GDI+ measures angles in degrees clockwise on the page, where Y points down. A
        /// drawing angle θ therefore becomes 360 − θ, and a positive sweep runs clockwise in the
        /// drawing.
        /// </summary>
        private static void PrintArcCW(double CenterX, double CenterY, double Radius, double StartAngle, double EndAngle, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.PointF P = new System.Drawing.PointF();
            System.Drawing.RectangleF myRec = new System.Drawing.RectangleF();
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);
            float r = 0;
            float sa = 0;
            float ea = 0;

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);
            r = (float)(Radius * PrintSettings.Scale);

            // The print rotation is added before conversion so the arc stays aligned with
            // transformed lines. Example: Start 90°, End 0°, no rotation gives a page start of 270
            // and a sweep of 90, running from the top of the circle round to its right.
            sa = (float)(360 - ((StartAngle + PrintSettings.Angle) * 180 / Math.PI));
            // When the end angle is larger, 2π is added so the clockwise sweep stays positive;
            // Start 0°, End 90° gives a sweep of 270°. Equal angles give a sweep of 0.
            if (StartAngle < EndAngle)
                ea = (float)(((StartAngle + (2 * Math.PI) - EndAngle)) * 180 / Math.PI);
            else
                ea = (float)(((StartAngle - EndAngle)) * 180 / Math.PI);

            GlobalToPrintPoint(ref P, CenterX, CenterY);

            myRec.X = P.X - r;
            myRec.Y = P.Y - r;
            myRec.Height = r + r;
            myRec.Width = myRec.Height;

            e.Graphics.DrawArc(myPen, myRec, sa, ea);
            myPen.Dispose();
        }

        /// <summary>
        /// Anticlockwise arc from StartAngle to EndAngle, drawn as the same curve: it starts at
        /// EndAngle and sweeps clockwise in the drawing back to StartAngle. The sweep is End −
        /// Start, plus 2π when End is smaller.
        /// </summary>
        private static void PrintArcCCW(double CenterX, double CenterY, double Radius, double StartAngle, double EndAngle, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.PointF P = new System.Drawing.PointF();
            System.Drawing.RectangleF myRec = new System.Drawing.RectangleF();
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);
            float r = 0;
            float sa = 0;
            float ea = 0;

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);
            r = (float)(Radius * PrintSettings.Scale);

            sa = (float)(360 - ((EndAngle + PrintSettings.Angle) * 180 / Math.PI));
            if ( EndAngle<StartAngle)
                ea = (float)(((EndAngle + (2 * Math.PI) - StartAngle)) * 180 / Math.PI);
            else
                ea = (float)(((EndAngle - StartAngle)) * 180 / Math.PI);

            GlobalToPrintPoint(ref P, CenterX, CenterY);

            myRec.X = P.X - r;
            myRec.Y = P.Y - r;
            myRec.Height = r + r;
            myRec.Width = myRec.Height;

            e.Graphics.DrawArc(myPen, myRec, sa, ea);
            myPen.Dispose();
        }

        /// <summary>
        /// Dot of fixed page size. The circle's diameter equals the pen width and is not multiplied
        /// by Scale, so dots keep their size at any print scale. Because the pen is centred on the
        /// outline, the ink forms a disc about twice the pen width across.
        /// </summary>
        private static void PrintPoint(double X, double Y, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.PointF P = new System.Drawing.PointF();
            System.Drawing.RectangleF myRec = new System.Drawing.RectangleF();
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);
            float r = 0;

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);
            // Dots use a pen at least 0.5 wide, so set 0's 0.25 prints at 0.5.
            if (myPen.Width < 0.5f)
                myPen.Width = 0.5f;
            r = myPen.Width / 2;

            GlobalToPrintPoint(ref P, X, Y);

            myRec.X = P.X - r;
            myRec.Y = P.Y - r;
            myRec.Height = r + r;
            myRec.Width = myRec.Height;

            e.Graphics.DrawEllipse(myPen, myRec);
            myPen.Dispose();
        }

        /// <summary>
        /// Draws the transformed points as one connected line. X and Y are read in pairs up to the
        /// length of X.
        /// </summary>
        private static void PrintPolyLine(double[] X, double[] Y, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            System.Drawing.Pen myPen = new Pen(System.Drawing.Color.Black);
            System.Drawing.PointF[] PP = new System.Drawing.PointF[X.Length];

            myPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            myPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            SetPrintPen(ref myPen, PrintLineSize, PrintColor, PrintLineStyle);

            for (int i = 0; i < PP.Length; i++)
            {
                GlobalToPrintPoint(ref PP[i], X[i], Y[i]);
            }
            // DrawLines joins the points in order and does not close the figure. Closed shapes in
            // this class repeat their first point at the end.
            e.Graphics.DrawLines(myPen, PP);
            myPen.Dispose();
        }

        /// <summary>
        /// Header, drawn when bit 1 of PrintingFlags is set. It shows the user name on the left,
        /// the save date in the middle, and a fixed text and image on the right, all above a rule
        /// across the usable width. It is positioned by PrintPageSettings in page coordinates,
        /// without the drawing transform.
        /// </summary>
        public static void PrintHeadLine(int FileNr, PrintPageEventArgs e)
        {
            if ((DAT.A.PrintingFlags & 1) == 1)
            {
                SizeF Size1 = new SizeF();
                SizeF Size2 = new SizeF();
                SizeF Size3 = new SizeF();
                string HLeft;
                string HMid;
                string HRight;
                float Height = 0;
                float y = 0;

                System.Drawing.Image Bild = ResNccad.Allgemein.GetImageHinweisbilder(87);

                HLeft = TexteNccad.GetText("HHS603");
                HMid = TexteNccad.GetText("HHS602");
                HRight = TexteNccad.GetText("VK604");
                // The last saver's name and date are used. When that name is empty or null, both
                // come from the first-save info instead.
                if (DAT.A.File_Data[FileNr].LastFileUserInfo.UserName == "" || DAT.A.File_Data[FileNr].LastFileUserInfo.UserName == null)
                {
                    HLeft = HLeft + DAT.A.File_Data[FileNr].FirstFileUserInfo.UserName;
                    HMid = HMid + DAT.A.File_Data[FileNr].FirstFileUserInfo.FileSaveDate.ToShortDateString();
                }
                else
                {
                    HLeft = HLeft + DAT.A.File_Data[FileNr].LastFileUserInfo.UserName;
                    HMid = HMid + DAT.A.File_Data[FileNr].LastFileUserInfo.FileSaveDate.ToShortDateString();
                }

                // Font size 8 points. MeasureString returns sizes in the page units of e.Graphics.
                System.Drawing.Font myFont = new System.Drawing.Font("Arial", 8);

                Size1 = e.Graphics.MeasureString(HLeft, myFont);
                Size2 = e.Graphics.MeasureString(HMid, myFont);
                Size3 = e.Graphics.MeasureString(HRight, myFont);

                // Image pixels are converted to millimetres at 96 dpi and rounded to a whole
                // number: 48 px → 12.7 → 13. The header band is the taller of the text and the
                // image.
                Height = Math.Max(Size1.Height, Convert.ToInt32((Bild.Height / 96.0) * 25.4));
                // The header band ends 10 units below the top of the printable area. When that
                // puts its top above PInfo.Top + 1, the top is moved down to PInfo.Top.
                y = 10 - Height;

                if (y < ((float)(PrintPageSettings.PI.Top + 1)))
                    y += (float)PrintPageSettings.PI.Top - y;

                // The left text starts at the box's left edge. The middle text is centred on the
                // paper centre, not on the box.
                e.Graphics.DrawString(HLeft, myFont, Brushes.Black, (float)(PrintPageSettings.Left), y, new StringFormat());
                e.Graphics.DrawString(HMid, myFont, Brushes.Black, (float)(PrintPageSettings.PaperCenterX) - Size2.Width / 2, y, new StringFormat());
                // The right-hand text goes below the band, 1 unit under the rule.
                e.Graphics.DrawString(HRight, myFont, Brushes.Black, (float)(PrintPageSettings.Right) - Size3.Width, y + Height + 1, new StringFormat());

                // The image is right-aligned to the box edge and starts 1 unit above the text top.
                Point p1 = new Point((int)PrintPageSettings.Right - Convert.ToInt32((Bild.Width / 96.0) * 25.4), (int)y - 1);
                e.Graphics.DrawImage(Bild, p1);
                y += Height;
                byte Temp;
                // The rule always uses pen set 0, which is 0.25 for size 1. The user's pen set is
                // saved and put back afterwards.
                Temp = PrintPenSet;
                PrintPenSet = 0;
                PrintLineDirect(PrintPageSettings.Left, y, PrintPageSettings.Right, y, 0, 1, 1, e);
                PrintPenSet = Temp;
                myFont.Dispose();
            }
        }

        /// <summary>
        /// Footer, drawn when bit 2 of PrintingFlags is set: TextLeft at the left and TextRight
        /// right-aligned, with a rule 1 unit above them.
        /// </summary>
        public static void PrintBottomLine(string TextLeft, string TextRight, PrintPageEventArgs e)
        {
            if ((DAT.A.PrintingFlags & 2) == 2)
            {
                SizeF Size1 = new SizeF();
                SizeF Size2 = new SizeF();
                float Height = 0;
                float y = 0;

                System.Drawing.Font myFont = new System.Drawing.Font("Arial", 8);


                Size1 = e.Graphics.MeasureString(TextLeft, myFont);
                Size2 = e.Graphics.MeasureString(TextRight, myFont);


                Height = Math.Max(Size1.Height, Size2.Height);

                // The text top sits 11 units above the paper's bottom edge, e.g. 286 for 297 mm
                // paper. If that lies below the printable area, it is pulled up to PInfo.Bottom −
                // 1.
                y = ((float)(PrintPageSettings.PI.PaperHeight)) - 11;
                if ( y > PrintPageSettings.PI.Bottom)
                    y = y - (y - (float)PrintPageSettings.PI.Bottom) - 1;
                
                e.Graphics.DrawString(TextLeft, myFont, Brushes.Black, (float)(PrintPageSettings.Left), y, new StringFormat());
                e.Graphics.DrawString(TextRight, myFont, Brushes.Black, (float)(PrintPageSettings.Right) - Size2.Width, y, new StringFormat());

                // The rule sits 1 unit above the text top.
                y--;
                byte Temp;
                Temp = PrintPenSet;
                PrintPenSet = 0;
                PrintLineDirect(PrintPageSettings.Left, y, PrintPageSettings.Right, y, 0, 1, 1, e);
                PrintPenSet = Temp;
                myFont.Dispose();
            }
        }

        /// <summary>
        /// Short horizontal mark at the paper's vertical centre on the left edge, drawn when bit 4
        /// of PrintingFlags is set.
        /// </summary>
        public static void PrintCenterLine(PrintPageEventArgs e)
        {
            if ((DAT.A.PrintingFlags & 4) == 4)
            {
                double Length = 10;
                // The length of 10 is capped at Left − 5 and floored at 0, so the mark stays
                // inside the left margin. Left 15.8 keeps 10; Left 6 gives 1.
                Length = Math.Max(0, Math.Min(Length, PrintPageSettings.Left - Length / 2));

                // Marks of 2 units or less are left out, so a narrow left margin prints no mark.
                if (Length > 2)
                {
                    byte Temp;
                    Temp = PrintPenSet;
                    PrintPenSet = 0;
                    PrintLineDirect(0, PrintPageSettings.PaperCenterY, Length, PrintPageSettings.PaperCenterY, 0, 1, 1, e);
                    PrintPenSet = Temp;
                }

            }
        }

        /// <summary>
        /// Draws one line of text in the stroke font. Each glyph is a list of byte pairs (B, M) in
        /// font units of 1/100, scaled so the font's BaseLine maps to FontHeight. Glyphs are
        /// slanted by FontAngle, rotated by Winkel1 about X, Y and mirrored by MirrorFlag. XOffset
        /// is extra space added after every glyph.
        /// </summary>
        private static void PrintOldGravurTextLine(double X, double Y, double XOffset, string Text, short FontNo, double Winkel1, double FontAngle, double FontHeight, short HSpacing, short MirrorFlag, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            byte[] chars;
            short B;
            short M;
            short Zeichen;
            short start, end;
            double XK;
            double YK;
            double SinAngle, CosAngle, TanAngle;
            double XR, YR, OvX;
            double Zf;
            STRUDAT.Strukturen.PUNKT TP = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT TP1 = new STRUDAT.Strukturen.PUNKT();

            TP1.A = 0;
            TP1.B = 0;
            TP1.C = 0;
            TP1.X = 0;
            TP1.Y = 0;
            TP1.Z = 0;
            TP1.U = 0;
            TP1.V = 0;
            TP1.W = 0;
            TP = TP1;

            // Empty text draws nothing.
            if (Text.Length > 0)
            {
                int i;
                int codePg;
                System.Text.Encoding encodeCP;

                // The text is encoded with the current culture's OEM code page, so glyph indices
                // depend on the culture the program runs under.
                codePg = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                encodeCP = System.Text.Encoding.GetEncoding(codePg);

                chars = encodeCP.GetBytes(Text);

                OvX = 0;
                XK = 0;
                YK = 0;
                // Scale from font units to drawing units: FontHeight / (BaseLine / 100). For
                // example, FontHeight 5 and BaseLine 50 give a Zf of 10.
                Zf = FontHeight / (FontHandling.OldFont[FontNo].BaseLine / 100.0);
                CosAngle = Math.Cos(Winkel1);
                SinAngle = Math.Sin(Winkel1);
                // FontAngle slants the glyphs: each X gets YK × tan(FontAngle) added, shifting
                // higher strokes sideways.
                TanAngle = Math.Tan(FontAngle);
               
                for (i = 0; i < chars.GetLength(0); i++)
                {
                    // The glyph index is the byte minus 32. Bytes below 32 use glyph 0, and byte
                    // 255 gives 223, the highest index.
                    Zeichen = (short)((short)chars[i] - 32);
                    if (Zeichen < 0) Zeichen = 0;
                    if (Zeichen > 223) Zeichen = 223;
                    // Glyphs with fewer than three bytes have no strokes and only advance the
                    // cursor.
                    if (FontHandling.OldFontInfo[FontNo, Zeichen].Length >= 3)
                    {
                        B = 0;
                        // Stroke data starts two bytes after the glyph's offset and ends three
                        // bytes before its end.
                        start = (short)(FontHandling.OldFontInfo[FontNo, Zeichen].Offset + 2);
                        end = (short)(start + FontHandling.OldFontInfo[FontNo, Zeichen].Length - 3);

                        // Pairs are read until B leaves the move and draw ranges (64 to 127, or
                        // 192 and up) or the data runs out. The pair that stops the loop is
                        // neither moved to nor drawn.
                        while ((B < 64 || (B > 127 && B < 192)) && start < end)
                        {
                            B = FontHandling.OldFontData[FontNo, start];
                            start++;
                            M = FontHandling.OldFontData[FontNo, start];
                            start++;
                            // A B from 128 to 191 is a move: after 128 is removed, the point
                            // becomes the new start without drawing.
                            if (B > 127 && B < 192)
                            {
                                B -= 128;
                                M -= 128;
                                // M counts down from the top. M equal to BaseLine sits on the
                                // baseline (YK 0), and M of 0 sits a full FontHeight above it.
                                YK = ((FontHandling.OldFont[FontNo].BaseLine - M) / 100.0) * Zf;
                                XK = OvX + ((B / 100.0) * Zf) + (YK * TanAngle);
                                // Bit 1 of MirrorFlag mirrors across X and bit 2 across Y, each
                                // relative to the start point X, Y.
                                if ((MirrorFlag & 1) == 1)
                                    XR = X - ((XK * CosAngle) - (YK * SinAngle));
                                else
                                    XR = X + ((XK * CosAngle) - (YK * SinAngle));
                                if ((MirrorFlag & 2) == 2)
                                    YR = Y - ((XK * SinAngle) + (YK * CosAngle));
                                else
                                    YR = Y + ((XK * SinAngle) + (YK * CosAngle));
                                TP.X = XR;
                                TP.Y = YR;
                            }
                            else
                            {
                                // A B below 64 is a draw: a line from the previous point to this
                                // one.
                                if (B < 64)
                                {
                                    YK = ((FontHandling.OldFont[FontNo].BaseLine - M) / 100.0) * Zf;
                                    XK = OvX + (B / 100.0) * Zf + (YK * TanAngle);
                                    if ((MirrorFlag & 1) == 1)
                                        XR = X - ((XK * CosAngle) - (YK * SinAngle));
                                    else
                                        XR = X + ((XK * CosAngle) - (YK * SinAngle));
                                    if ((MirrorFlag & 2) == 2)
                                        YR = Y - ((XK * SinAngle) + (YK * CosAngle));
                                    else
                                        YR = Y + ((XK * SinAngle) + (YK * CosAngle));
                                    TP.X = XR;
                                    TP.Y = YR;
                                    PrintLine(TP1.X, TP1.Y, TP.X, TP.Y, PrintColor, PrintLineSize, PrintLineStyle, e);
                                }
                            }
                            // The current point becomes the start of the next stroke, and this
                            // carries over between glyphs.
                            TP1 = TP;
                        }
                    }
                    // The cursor advances per glyph by its width plus HSpacing, in font units,
                    // scaled by Zf, plus XOffset. For example, Size 40, HSpacing 20 and Zf 10
                    // advance by 6.
                    OvX += (FontHandling.OldFontInfo[FontNo, Zeichen].Size + HSpacing) / 100.0 * Zf + XOffset;
                }
            }
        }

        /// <summary>
        /// Prints multi-line stroke-font text inside the element rectangle. Lines are stacked
        /// downwards from Rechteck.P1 and aligned by TextAlign. Each line is rotated about P1 by
        /// Rechteck.Winkel1 before PrintOldGravurTextLine draws it.
        /// </summary>
        public static void PrintOldGravurTextMultiline(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            double a;
            double b;
            double c;
            double i;
            double cw;
            double sw;
            double dx;
            double fh;
            int j;
            int align;
            int valign;
            double x1;
            double y1;
            double xv;
            double yv;
            double rlen;
            string tmp;
            string temp_str = "";
            Strukturen.KOSYTEXT gt = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK rb = new Strukturen.RECHTECK();

            gt = CadDat.GravurText;
            temp_str = CadDat.GravurText.Text;
            rb = CadDat.Rechteck;

            if (temp_str.Length > 0)
            {
                tmp = temp_str;
                temp_str = "";
                // Total text height is LineHeight × NumLines. Rechteck.Breite serves as the box
                // height and Laenge as its width.
                fh = gt.LineHeight * gt.NumLines;
                // TextAlign bits 0–1 choose the horizontal alignment and bits 2–3 the vertical
                // one. In both, 0 is left/top, 1 right/bottom, 2 centre and 3 spread.
                align = gt.TextAlign & 3;
                valign = (gt.TextAlign / 4) & 3;
                x1 = rb.P1.X;
                y1 = rb.P1.Y;
                xv = 0;
                yv = 0;
                // Vertical alignment example: with Breite 30, LineHeight 5 and 3 lines (height
                // 15), centre moves the first line down 7.5 and bottom moves it down 15.
                switch (valign)
                {
                    case 2:
                        y1 = y1 - (rb.Breite - fh) / 2;
                        break;
                    case 1:
                        y1 = y1 - rb.Breite + fh;
                        break;
                    case 3:
                        // Spread shares the spare height evenly between the lines: (30 − 15) / 2 =
                        // 7.5 extra, giving a pitch of 12.5.
                        yv = (rb.Breite - fh) / (gt.NumLines - 1);
                        break;
                }

                yv += gt.LineHeight;
                for (j = 1; j <= gt.NumLines; j++)
                {
                    temp_str = StringUtils.GetSingleLine(j, tmp);
                    if (temp_str.Length > 0)
                    {
                        rlen = FontHandling.GetOldGravurTextLen(temp_str, gt.FontNo, gt.FontAngle, gt.FontHeight, gt.HSpacing);
                        x1 = rb.P1.X;
                        xv = 0;
                        // Horizontal alignment is applied per line against Laenge. Spread (3)
                        // passes the spare width as an extra gap per glyph: Laenge 50, a line
                        // length of 40 and 5 characters give 2.5.
                        switch (align)
                        {
                            case 2:
                                x1 = x1 + (rb.Laenge - rlen) / 2;
                                break;
                            case 1:
                                x1 = x1 + rb.Laenge - rlen;
                                break;
                            case 3:
                                if (temp_str.Length > 1)
                                {
                                    xv = (rb.Laenge - rlen) / (temp_str.Length - 1);
                                }
                                break;
                        }

                        a = x1;
                        // The line's reference point sits one FontHeight below its top.
                        b = y1 - gt.FontHeight;
                        cw = Math.Cos(rb.Winkel1);
                        sw = Math.Sin(rb.Winkel1);
                        // The line origin is rotated about P1 by Winkel1: dx runs along the text
                        // and b − P1.Y across it.
                        c = (b - rb.P1.Y) * cw;
                        i = (b - rb.P1.Y) * sw;
                        // Mirror bit 1 negates the along-text cosine and the cross term i; bit 2
                        // negates the sine and the cross term c.
                        if ((gt.MirrorFlag & 1) == 1)
                        {
                            cw = -cw;
                            i = -i;
                        }
                        if ((gt.MirrorFlag & 2) == 2)
                        {
                            sw = -sw;
                            c = -c;
                        }
                        dx = a - rb.P1.X;
                        a = rb.P1.X + dx * cw - i;
                        b = rb.P1.Y + dx * sw + c;

                        PrintOldGravurTextLine(a, b, xv, temp_str, gt.FontNo, rb.Winkel1, gt.FontAngle, gt.FontHeight, gt.HSpacing, gt.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                    }
                    // The next line starts one pitch lower, whether or not this line printed.
                    y1 -= yv;
                }
            }
        }

        /// <summary>
        /// Prints RTF engraving text in a rectangle. The shared rich text box DAT.A.rtbTemp wraps
        /// the text at the box width, and CM_M.CAM.RtfMillSingleLine turns each wrapped line into
        /// path segments, which are collected and printed as lines. The control holds the text only
        /// during the call and is emptied at the end.
        /// </summary>
        private static void PrintGravurText(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            Strukturen.KOSYTEXT GT = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK RB = new Strukturen.RECHTECK();
            int sline = 0;
            double winkel;
            int lines;
            double stx, sty, bty, bz, bx, by, ssy;
            string temp_str;
            int align, valign;
            int i = 0;
            int Ln = 0;
            int num_trans = 0;
            int trans_count = 0;
            Strukturen.BahnTyp[] trans = new Strukturen.BahnTyp[2];
            Strukturen.BahnTyp[] temp_trans = new Strukturen.BahnTyp[2];
            Strukturen.PUNKT3D P = new Strukturen.PUNKT3D();
            Strukturen.TECHNOLOGIE Tech = new Strukturen.TECHNOLOGIE();
            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            System.IO.StreamWriter MemFile = new System.IO.StreamWriter(mem);

            GT = CadDat.GravurText;
            RB = CadDat.Rechteck;

            bx = RB.Laenge;
            by = RB.Breite;

            winkel = GT.Winkel;
            // GT.MirrorFlag is what GetTextStartPunkt and RtfMillSingleLine receive as their
            // alignment argument; the start point comes from the box centre, the text angle and
            // the box size.
            align = GT.MirrorFlag;
            P = CM_M.CAM.GetTextStartPunkt(RB.Mittelpunkt, winkel, bx, by, align);
            stx = P.X;
            sty = P.Y;

            bz = GT.TextHeight;
            valign = GT.TextAlign;
            temp_str = GT.Text;
            // Setting the right margin to the box width, in the control's pixels, makes the
            // control wrap lines where the box would.
            DAT.A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(bx, DAT.A.rtbTemp);
            DAT.A.rtbTemp.Rtf = temp_str;
            // Vertical start: centred (2) or bottom (1) moves ssy down by the unused height, where
            // bz is one line height. Any other value starts at the top.
            switch (valign)
            {
                case 2:
                    ssy = sty - (by - bz) / 2;
                    break;
                case 1:
                    ssy = sty - by + bz;
                    break;
                default:
                    ssy = sty;
                    break;
            }

            // Lower edge of the box. Once ssy reaches it, the remaining lines are dropped, so text
            // taller than the box is cut off.
            bty = sty - by;
            // The line count minus one gives the last zero-based line index.
            lines = DLL_Import.SendMessage(DAT.A.rtbTemp.Handle, EM_GETLINECOUNT, 0, 0);
            lines = lines - 1;
            for (Ln = 0; Ln <= lines; Ln++)
            {
                if (ssy <= bty)
                    break;
                // Each call advances ssy by ref and fills temp_trans with the line's segments.
                CM_M.CAM.RtfMillSingleLine(DAT.A.rtbTemp, Ln, stx, sty, bx, ref ssy, winkel, align, ref temp_trans, ref num_trans, Tech, true, MemFile, 0, ref sline);
                for (i = 0; i < temp_trans.Length; i++)
                {
                    // The segment list grows in steps of 50 and is trimmed to the used length
                    // after the loop.
                    if (trans_count >= trans.Length)
                    {
                        Array.Resize(ref trans, trans_count + 50);
                    }
                    trans[trans_count] = temp_trans[i];
                    trans_count++;
                }
            }
            Array.Resize(ref trans, trans_count);
            for (i = 0; i < trans.Length; i++)
            {
                PrintLine(trans[i].TeilBahn.XA, trans[i].TeilBahn.YA, trans[i].TeilBahn.XE, trans[i].TeilBahn.YE, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
            // Emptying the shared control leaves no text behind. MemFile collects whatever the
            // line routine writes and is closed together with its stream.
            DAT.A.rtbTemp.Rtf = "";
            MemFile.Close();
            mem.Close();
        }

        /// <summary>
        /// Prints RTF engraving text along an arc. Lines wrap at 1.1 times the arc's full
        /// circumference, RtfDrawSingleLine_GravAmBogen turns each wrapped line into segments along
        /// the arc, and the collected segments are printed as lines.
        /// </summary>
        private static void PrintGravurTextBogen(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            Strukturen.KOSYTEXT GT = new Strukturen.KOSYTEXT();
            Strukturen.KREISUNDBOGEN KB = new Strukturen.KREISUNDBOGEN();
            int sline = 0;
            double sx;
            double sy;
            string temp_str;
            double umfrg, lwink;
            double revlind = 0;
            int i;
            int lines, ln;
            int align;
            int num_trans = 0;
            int trans_count = 0;
            Strukturen.BahnTyp[] trans = new Strukturen.BahnTyp[2];
            Strukturen.BahnTyp[] temp_trans = new Strukturen.BahnTyp[2];
            Strukturen.PUNKT3D PS = new Strukturen.PUNKT3D();
            Strukturen.PUNKT3D PE = new Strukturen.PUNKT3D();
            Strukturen.PUNKT3D PM = new Strukturen.PUNKT3D();
            Strukturen.TECHNOLOGIE Tech = new Strukturen.TECHNOLOGIE();
            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            System.IO.StreamWriter MemFile = new System.IO.StreamWriter(mem);

            GT = CadDat.GravurText;
            KB = CadDat.KreisBogen;

            // 2.2πR is 1.1 times the circumference; a radius of 10 gives about 69.1.
            umfrg = KB.Radius * 2.2 * Math.PI;

            lwink = KB.Endwinkel;
            align = GT.MirrorFlag;
            PS.X = KB.Startpunkt.X;
            PS.Y = KB.Startpunkt.Y;
            PE.X = KB.Endpunkt.X;
            PE.Y = KB.Endpunkt.Y;
            PM.X = KB.M.X;
            PM.Y = KB.M.Y;

            sx = PS.X;
            sy = PS.Y;

            temp_str = GT.Text;
            DAT.A.rtbTemp.RightMargin = (int)FontHandling.RtfMilliMeterToPixelReal(umfrg, DAT.A.rtbTemp);
            DAT.A.rtbTemp.Rtf = temp_str;
            lines = DLL_Import.SendMessage(DAT.A.rtbTemp.Handle, EM_GETLINECOUNT, 0, 0);
            lines = lines - 1;

            for (ln = 0; ln <= lines; ln++)
            {
                CM_M.CAM.RtfDrawSingleLine_GravAmBogen(DAT.A.rtbTemp, ln, sx, sy, ref revlind, lwink, align, ref temp_trans, ref num_trans, Tech, KB, GT, false, MemFile, 0, ref sline);
                // A non-zero sline returns at once, so none of this element's segments are
                // printed.
                if (sline != 0)
                    return;
                for (i = 0; i < temp_trans.Length; i++)
                {
                    if (trans_count >= trans.Length)
                        Array.Resize(ref trans, trans_count + 50);
                    trans[trans_count] = temp_trans[i];
                    trans_count++;
                }
            }
            // The list is trimmed to the segments actually collected before they are drawn.
            Array.Resize(ref trans, trans_count);
            for (i = 0; i < trans.Length; i++)
            {
                PrintLine(trans[i].TeilBahn.XA, trans[i].TeilBahn.YA, trans[i].TeilBahn.XE, trans[i].TeilBahn.YE, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
            DAT.A.rtbTemp.Rtf = "";
            MemFile.Close();
            mem.Close();
        }

        /// <summary>
        /// Prints stroke-font text character by character along an arc. Each glyph is placed at its
        /// own angle so that its middle sits on the radial line, turned to follow the tangent, and
        /// spaced by its width and by HSpacing converted to angles. Bit 16 of TextAlign chooses the
        /// running direction and which way the glyph tops point.
        /// </summary>
        private static void PrintGravurTextBogenMaxEz(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            byte[] chars;
            short M;
            double alpha = 0;
            double r0 = 0;
            double z0;
            double lind, acutall, rind, mwink, hsp_wink;
            double vlind = 0;
            double zlrz;
            double d_dummy, d_count, d_texthigh, radius, zw;
            short bdfont;
            int linecount = 0;
            int align;
            double T;
            double r_wert;
            double z_wert;
            double b_zentriwinkel;
            double z_zentriwinkel;
            string textrtb = "";
            Strukturen.PUNKT p,hp;
            Strukturen.KOSYTEXT gt = new STRUDAT.Strukturen.KOSYTEXT();
            Strukturen.KREISUNDBOGEN kb = new Strukturen.KREISUNDBOGEN();



            // Without loaded stroke fonts there is nothing to draw.
            if (FontHandling.OldFontCount <= 0)
                return;

            gt = CadDat.GravurText;
            textrtb = CadDat.GravurText.Text;
            kb = CadDat.KreisBogen;

            p.A = 0;
            p.B = 0;
            p.C = 0;
            p.X = 0;
            p.Y = 0;
            p.Z = 0;
            p.U = 0;
            p.V = 0;
            p.W = 0;
            hp = p;
            bdfont = gt.FontNo;
            textrtb = gt.Text;

            // Empty text or a negative font number prints nothing.
            if (gt.Text.Length <= 0 || bdfont < 0)
            {
                return;
            }
            // Characters are encoded with the OEM code page of the current culture, as in
            // PrintOldGravurTextLine.
            System.Text.Encoding codePg = System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
            chars = codePg.GetBytes(gt.Text);
            // Text height is rounded to 0.01: 4.567 → 457 → 4.57.
            d_texthigh = Convert.ToInt32(gt.FontHeight * 100);
            d_texthigh /= 100d;
            radius = TrigonometrieGeometrie.Pythagora(kb.Startpunkt.X - kb.M.X, kb.Startpunkt.Y - kb.M.Y);
            // acutall scales font units the way Zf does in PrintOldGravurTextLine: the height over
            // BaseLine / 100.
            acutall = d_texthigh / (FontHandling.OldFont[gt.FontNo].BaseLine / 100.0);
            // Angle for the gap between glyphs: twice the arctangent of half the scaled spacing
            // over the radius, in degrees. Font units are hundredths, hence radius × 100.
            hsp_wink = Math.Atan((gt.HSpacing / 2) * acutall / (radius * 100)) * 360 / Math.PI;
            z_zentriwinkel = kb.Startwinkel * 180d / Math.PI;
            b_zentriwinkel = kb.Endwinkel * 180d / Math.PI;
            
            // Middle angle of the text area. Equal start and end angles give the point opposite
            // the start; a start below the end gives the average plus 180°; otherwise the plain
            // average is used. For example, 30° and 150° give 270°, while 150° and 30° give 90°.
            if (z_zentriwinkel == b_zentriwinkel)
            {
                mwink = TrigonometrieGeometrie.AddWinkelDeg(z_zentriwinkel, 180);
            }
            else if (z_zentriwinkel < b_zentriwinkel)
            {
                mwink = TrigonometrieGeometrie.AddWinkelDeg( ((z_zentriwinkel + b_zentriwinkel) / 2d), 180);
            }
            else
            {
                mwink = ((z_zentriwinkel + b_zentriwinkel) / 2d);
            }

            // Full glyph height at this text height, used when lowering the base radius.
            z_wert = d_texthigh / FontHandling.OldFont[gt.FontNo].BaseLine * FontHandling.OldFontHeight(gt.FontNo);
            z0 = d_texthigh;
            align = gt.TextAlign;
            // With bit 16 clear, glyphs advance clockwise with their tops pointing away from the
            // centre. With bit 16 set, start and end are swapped and the glyphs advance
            // anticlockwise with their tops pointing towards the centre.
            if ((align & 16) == 0)
            {
                // TextAlign & 12 equal to 4 moves the radius in by the full glyph height, and 8 by
                // half of it. Other values keep the arc radius.
                switch (align & 12)
                {
                    case 4:
                        radius -= z_wert;
                        break;
                    case 8:
                        radius -= (z_wert / 2);
                        break;
                }

                rind = radius + z_wert;

                // TextAlign & 3 picks the first glyph's angle. 0 uses the start angle, 1 the end
                // angle plus the angle GetOldGravTextWinkel returns for this radius and text, and
                // 2 the middle angle plus half of it. Value 3 matches no case and leaves vlind at
                // 0.
                switch (align & 3)
                {
                    case 0:
                        vlind = z_zentriwinkel;
                        break;
                    case 1:
                        lind = CM_M.CAM.GetOldGravTextWinkel(radius, gt);
                        vlind = TrigonometrieGeometrie.AddWinkelDeg(b_zentriwinkel, lind);
                        break;
                    case 2:
                        lind = CM_M.CAM.GetOldGravTextWinkel(radius, gt);
                        vlind = TrigonometrieGeometrie.AddWinkelDeg(mwink, (lind / 2d));
                        break;
                }

                // Radius of the glyph origins: rind, the outer edge of the text, less the text
                // height.
                zw = rind - z0;
                r_wert = 0;
                for (int i = 0; i < chars.GetLength(0); i++)
                {
                    M = (short)(chars[i] - 32);
                    if (M < 0) M = 0;
                    if (M > 223) M =223;
                    // Half the glyph width in font units. Its angle at the arc is atan(half width
                    // / (radius × 100)); for example, Size 50, acutall 10 and radius 20 give
                    // atan(250 / 2000) ≈ 7.1°.
                    zlrz= FontHandling.OldFontInfo[gt.FontNo, M].Size * acutall / 2;
                    d_count = Math.Atan(zlrz / (radius * 100)) * 180 / Math.PI;
                    // Steps back by the previous glyph's half angle plus this one's, moving from
                    // glyph centre to glyph centre.
                    vlind = TrigonometrieGeometrie.AddWinkelDeg(vlind, -(r_wert + d_count));
                    r_wert = d_count;
                    // The glyph baseline follows the clockwise tangent, 90° less than the radial
                    // angle.
                    alpha = TrigonometrieGeometrie.AddWinkelDeg(vlind, -90);
                    T = TrigonometrieGeometrie.GradToRad(alpha);
                    r0 = kb.M.X + zw * Math.Cos(TrigonometrieGeometrie.GradToRad(vlind));
                    z0 = kb.M.Y + zw * Math.Sin(TrigonometrieGeometrie.GradToRad(vlind));
                    zlrz /= 100;
                    // After conversion to drawing units, the origin is moved back half a glyph
                    // width along the tangent, so the glyph's middle, not its left edge, lies on
                    // the radial line.
                    r0 = r0 - zlrz * Math.Cos(TrigonometrieGeometrie.GradToRad(alpha));
                    z0 = z0 - zlrz * Math.Sin(TrigonometrieGeometrie.GradToRad(alpha));
                    // After each glyph the spacing angle is added, on top of the next half-width
                    // step.
                    vlind = TrigonometrieGeometrie.AddWinkelDeg(vlind, -hsp_wink);
                    // Each character is drawn on its own; linecount, which is 0 here, is passed as
                    // the mirror flag.
                    PrintOldGravurtextAmBogen(r0, z0, textrtb.Substring(i, 1), bdfont, T, gt.FontAngle, d_texthigh, gt.HSpacing, linecount, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                }
            }
            else
            {
                // Start and end angle trade places, so the text begins from the other end.
                d_dummy = z_zentriwinkel;
                z_zentriwinkel = b_zentriwinkel;
                b_zentriwinkel = d_dummy;
                switch (align & 12)
                {
                    case 4:
                        radius -= z_wert;
                        break;
                    case 8:
                        radius -= (z_wert / 2);
                        break;
                }
                rind = radius;

                // The same three start choices apply, but the angle from GetOldGravTextWinkel is
                // subtracted instead of added, because the glyphs advance anticlockwise.
                switch (align & 3)
                {
                    case 0:
                        vlind = z_zentriwinkel;
                        break;
                    case 1:
                        lind = CM_M.CAM.GetOldGravTextWinkel(radius, gt);
                        vlind = TrigonometrieGeometrie.AddWinkelDeg(b_zentriwinkel, -lind);
                        break;
                    case 2:
                        lind = CM_M.CAM.GetOldGravTextWinkel(radius, gt);
                        vlind = TrigonometrieGeometrie.AddWinkelDeg(mwink, -(lind / 2d));
                        break;
                }

                // Glyph origins lie one text height outside the (possibly lowered) radius, and the
                // inward-pointing glyph tops reach back towards it.
                zw = rind + z0;
                r_wert = 0;
                for (int i = 0; i < chars.GetLength(0); i++)
                {
                    M = (short)(chars[i] - 32);
                    if (M < 0) M = 0;
                    if (M > 223) M = 223;
                    zlrz= FontHandling.OldFontInfo[gt.FontNo, M].Size * acutall / 2;
                    d_count = Math.Atan(zlrz / (radius * 100)) * 180 / Math.PI;
                    // Angles now increase from glyph to glyph, and the baseline follows the
                    // anticlockwise tangent, 90° more than the radial angle.
                    vlind = TrigonometrieGeometrie.AddWinkelDeg(vlind, r_wert + d_count);
                    r_wert = d_count;
                    alpha = TrigonometrieGeometrie.AddWinkelDeg(vlind, 90);
                    T = TrigonometrieGeometrie.GradToRad(alpha);
                    r0 = kb.M.X+ zw * Math.Cos(TrigonometrieGeometrie.GradToRad(vlind));
                    z0 = kb.M.Y+zw * Math.Sin(TrigonometrieGeometrie.GradToRad(vlind));
                    zlrz /= 100;
                    r0 = r0 - zlrz * Math.Cos(TrigonometrieGeometrie.GradToRad(alpha));
                    z0 = z0 -zlrz * Math.Sin(TrigonometrieGeometrie.GradToRad(alpha));
                    vlind = TrigonometrieGeometrie.AddWinkelDeg(vlind, hsp_wink);
                    PrintOldGravurtextAmBogen(r0, z0, textrtb.Substring(i, 1), bdfont, T, gt.FontAngle, d_texthigh, gt.HSpacing, linecount, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                }
            }

        } // End PrintGravurTextBogenMaxEz

        /// <summary>
        /// Draws stroke-font text at X, Y, rotated by Angle and slanted by Neigung. It decodes
        /// glyph bytes exactly as PrintOldGravurTextLine does, but without an extra per-glyph
        /// offset, and SpiegelFlag takes the role of MirrorFlag.
        /// </summary>
        public static void PrintOldGravurtextAmBogen(double X, double Y, string Text, short FontNo, double Angle, double Neigung, double FontHeight, int HSpacing, int SpiegelFlag, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            byte[] chars;
            short B;
            short M;
            short Zeichen;
            short start, end;
            double XK;
            double YK;
            double SinAngle, CosAngle, TanAngle;
            double XR, YR, OvX;
            double Zf;
            Strukturen.PUNKT l = new Strukturen.PUNKT();
            Strukturen.PUNKT h = new Strukturen.PUNKT();
            l.X = 0;
            l.Y = 0;
            l.Z = 0;


            if (Text.Length > 0)
            {
                int i;
                int codePg;
                System.Text.Encoding encodeCP;

                codePg = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                encodeCP = System.Text.Encoding.GetEncoding(codePg);

                chars = encodeCP.GetBytes(Text);

                OvX = 0;
                XK = 0;
                YK = 0;
                // Zf maps font units to drawing units: FontHeight / (BaseLine / 100).
                Zf = FontHeight / (FontHandling.OldFont[FontNo].BaseLine / 100.0);
                TanAngle = Math.Tan(Neigung);
                CosAngle = Math.Cos(Angle);
                SinAngle = Math.Sin(Angle);
                for (i = 0; i < chars.GetLength(0); i++)
                {
                    Zeichen = (short)((short)chars[i] - 32);
                    if (Zeichen < 0) Zeichen = 0;
                    if (Zeichen > 223) Zeichen = 223;
                    // Glyphs with fewer than three data bytes have no strokes and only move the
                    // cursor.
                    if (FontHandling.OldFontInfo[FontNo, Zeichen].Length >= 3)
                    {
                        B = 0;
                        start = (short)(FontHandling.OldFontInfo[FontNo, Zeichen].Offset + 2);
                        end = (short)(start + FontHandling.OldFontInfo[FontNo, Zeichen].Length - 3);

                        while ((B < 64 || (B > 127 && B < 192)) && start < end)
                        {
                            B = FontHandling.OldFontData[FontNo, start];
                            start++;
                            M = FontHandling.OldFontData[FontNo, start];
                            start++;
                            if (B > 127 && B < 192)
                            {
                                B -= 128;
                                M -= 128;
                                YK = ((FontHandling.OldFont[FontNo].BaseLine - M) / 100.0) * Zf;
                                XK = OvX + ((B / 100.0) * Zf) + (YK * TanAngle);
                                if ((SpiegelFlag & 1) == 1)
                                    XR = X - ((XK * CosAngle) - (YK * SinAngle));
                                else
                                    XR = X + ((XK * CosAngle) - (YK * SinAngle));
                                if ((SpiegelFlag & 2) == 2)
                                    YR = Y - ((XK * SinAngle) + (YK * CosAngle));
                                else
                                    YR = Y + ((XK * SinAngle) + (YK * CosAngle));
                                h.X = XR;
                                h.Y = YR;
                                h.Z = 0;
                            }
                            else
                            {
                                if (B < 64)
                                {
                                    YK = ((FontHandling.OldFont[FontNo].BaseLine - M) / 100.0) * Zf;
                                    XK = OvX + (B / 100.0) * Zf + (YK * TanAngle);
                                    if ((SpiegelFlag & 1) == 1)
                                        XR = X - ((XK * CosAngle) - (YK * SinAngle));
                                    else
                                        XR = X + ((XK * CosAngle) - (YK * SinAngle));
                                    if ((SpiegelFlag & 2) == 2)
                                        YR = Y - ((XK * SinAngle) + (YK * CosAngle));
                                    else
                                        YR = Y + ((XK * SinAngle) + (YK * CosAngle));
                                    h.X = XR;
                                    h.Y = YR;
                                    h.Z = 0;
                                    PrintLine(l.X, l.Y, h.X, h.Y, PrintColor, PrintLineSize, PrintLineStyle, e);
                                }
                            }
                            // l holds the previous point, from which the next draw command starts
                            // its line.
                            l = h;
                        }
                    }
                    // The advance is the glyph width plus HSpacing, scaled. With one-character
                    // calls it has no visible effect.
                    OvX += (FontHandling.OldFontInfo[FontNo, Zeichen].Size + HSpacing) / 100.0 * Zf;
                }
            }
        }
        /// <summary>
        /// Horizontal dimension between X1 and X2, with the dimension line at height Y1 and
        /// extension lines running towards Y2. It draws the line, the value text, two arrows and
        /// two vertical extension lines. If the points are no further apart than the text length
        /// plus 6, the line is extended outside, the arrows point inwards from outside, and the
        /// text goes to the right of X2.
        /// </summary>
        public static void PrintBemassungHor(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            double Laenge, X1, Y1, X2, Y2;
            string T_text;
            Strukturen.PUNKT Z1, Z2;
            Strukturen.BEMASSUNG Bem = new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT GT = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK Rec = new Strukturen.RECHTECK();
            double FH;
            double LenBem, LagerLen, TextLen;
            double DimAdd;
            double Temp;

            // Initialisierung
            Z1.A = 0;
            Z1.B = 0;
            Z1.C = 0;
            Z1.X = 0;
            Z1.Y = 0;
            Z1.Z = 0;
            Z1.U = 0;
            Z1.V = 0;
            Z1.W = 0;
            Z2 = Z1;
            Bem = CadDat.Bemassung;
            GT = CadDat.GravurText;
            Rec = CadDat.Rechteck;
            CadDat.CAD_Linienart = 1;
            CadDat.CAD_Linienbreite = 1;

            X1 = Bem.x1;
            Y1 = Bem.y1;
            X2 = Bem.x2;
            Y2 = Bem.y2;


            // The value is the horizontal distance scaled by DAT.A.Masstab; the geometry itself
            // stays unscaled.
            Laenge = Math.Abs((X2 - X1) * DAT.A.Masstab);
            FH = GT.FontHeight;
            DimAdd = 2;
            // X1 is made the smaller value; Y1 and Y2 stay as they are.
            if (X1 > X2)
            { Temp = X1; X1 = X2; X2 = Temp; }

            // Maβ
            if (Laenge != 0)
            { T_text = StringUtils.GetMassZahl(Laenge); }
            else
            { T_text = ""; }

            // GravurText einrichten
            GT.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GT.FontAngle = 0;
            GT.HSpacing = 20;

            // Stored element text overrides the measured value, and an empty stored text takes the
            // value.
            if (GT.Text == "")
            {
                GT.Text = T_text;
            }
            else
            {
                T_text = GT.Text;
            }

            // Text length in drawing units for the stroke font with spacing 20, used for the fit
            // test and for centring.
            TextLen = FontHandling.GetOldGravurTextLen(T_text, GT.FontNo, GT.FontAngle, FH, GT.HSpacing);
            LenBem = Math.Abs(X2 - X1);

            // BemaßungsLinie
            LagerLen = TextLen + 6;
            // Fit test example: with a text length of 8 the limit is 14, so points 10 apart take
            // the outside layout, with the line running from X1 − 6 to X2 + 14.
            if (LenBem <= LagerLen)
            {
                Z1.X = X1 - Math.Min(6, LagerLen);
                Z1.Y = Y1;
                Z2.X = X2 + LagerLen;
                Z2.Y = Y1;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                // Outside layout: the text starts 3 to the right of X2 and 1 above the line.
                Rec.P1.X = X2 + 3;
                Rec.P1.Y = Y1 + 1;
                Rec.Winkel1 = 0;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                
                // Angle 180 puts the wings to the left of X1, so that arrow points right, towards
                // X2, from outside; at X2, angle 0 mirrors it.
                PrintArrow(X1, Y1, LaengePfeil, PfeilWinkel, 180, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart,e);
                PrintArrow(X2, Y1, LaengePfeil, PfeilWinkel, 0, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart,e);
            }
            else
            {
                Z1.X = X1;
                Z1.Y = Y1;
                Z2.X = X2;
                Z2.Y = Y1;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                // Inside layout: the text is centred between the points, 1 above the line, and the
                // arrows point outwards to the points.
                Rec.P1.X = (X2 + X1 - TextLen) / 2;
                Rec.P1.Y = Y1 + 1;
                Rec.Winkel1 = 0;
                Rec.Winkel1 = 0;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                PrintArrow(X1, Y1, LaengePfeil, PfeilWinkel, 0, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                PrintArrow(X2, Y1, LaengePfeil, PfeilWinkel, 180, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
            // DimAdd makes each extension line overshoot the dimension line by 2 and stop 2 short
            // of Y2. With the line at 0 and Y2 at −10, it runs from −8 to 2; when Y2 is above Y1
            // the sign flips.
            if (Y2 > Y1) DimAdd = -DimAdd;
            Z1.X = X1;
            Z1.Y = Y2 + DimAdd;
            Z2.X = X1;
            Z2.Y = Y1 + DimAdd;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // Strich Endpunkt
            Z1.X = X2;
            Z1.Y = Y2 + DimAdd;
            Z2.X = X2;
            Z2.Y = Y1 + DimAdd;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
        }
        /// <summary>
        /// Vertical counterpart of PrintBemassungHor. The dimension line lies at X1 between Y1 and
        /// Y2, the text is turned 90° to read upwards, and the extension lines run horizontally
        /// towards X2. The same fit rule applies: text length plus 6.
        /// </summary>
        public static void PrintBemassungVer(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {

            Strukturen.BEMASSUNG Bem = new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT GT = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK Rec = new Strukturen.RECHTECK();
            // Local constants with the same values as the class constants LaengePfeil and
            // PfeilWinkel; they hide those constants inside this method.
            const double LaengePfeil = 2.5;
            const double PfeilWinkel = 7.5;
            double X1;
            double Y1;
            double X2;
            double Y2;

            double Laenge;
            double LenBem;
            double LagerLen;
            double TextLen;
            double Temp;

            string T_text;
            double DimAdd;
            double FH;

            Strukturen.PUNKT Z1, Z2;

            Bem = CadDat.Bemassung;
            GT = CadDat.GravurText;
            Rec = CadDat.Rechteck;

            CadDat.CAD_Linienart = 1;
            CadDat.CAD_Linienbreite = 1;

            //Init
            Z1.A = 0;
            Z1.B = 0;
            Z1.C = 0;
            Z1.X = 0;
            Z1.Y = 0;
            Z1.Z = 0;
            Z1.U = 0;
            Z1.V = 0;
            Z1.W = 0;
            Z2 = Z1;

            // Anfang
            X1 = Bem.x1;
            Y1 = Bem.y1;
            X2 = Bem.x2;
            Y2 = Bem.y2;

            // The value is the vertical distance scaled by DAT.A.Masstab.
            Laenge = Math.Abs((Y2 - Y1) * DAT.A.Masstab);
            FH = GT.FontHeight;
            DimAdd = 2;
            // Y1 is made the smaller of the two.
            if (Y1 > Y2)
            {
                Temp = Y1;
                Y1 = Y2;
                Y2 = Temp;
            }

            // Maβ
            if (Laenge != 0)
            { T_text = StringUtils.GetMassZahl(Laenge); }
            else
            { T_text = ""; }

            // GravurText einrichten
            GT.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GT.FontAngle = 0;
            GT.HSpacing = 20;

            if (GT.Text == "")
            {
                GT.Text = T_text;
            }
            else
            {
                T_text = GT.Text;
            }

            TextLen = FontHandling.GetOldGravurTextLen(T_text, GT.FontNo, GT.FontAngle, FH, GT.HSpacing);
            LenBem = Math.Abs(Y2 - Y1);

            // BemaßungsLinie
            LagerLen = TextLen + 6;
            if (LenBem <= LagerLen)
            {
                Z1.Y = Y1 - Math.Min(6, LagerLen);
                Z1.X = X1;
                Z2.Y = Y2 + LagerLen;
                Z2.X = X1;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                // Outside layout: the text starts 3 above Y2 and 1 to the left of the line. At 90°
                // the glyph tops point to the left.
                Rec.P1.Y = Y2 + 3;
                Rec.P1.X = X1 - 1;
                Rec.Winkel1 = 90 * Math.PI / 180;
                Rec.GradWinkel = 90;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                // Angle 270 puts the wings below Y1, so that arrow points up towards Y2; angle 90
                // at Y2 points down.
                PrintArrow(X1, Y1, LaengePfeil, PfeilWinkel, 270, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                PrintArrow(X1, Y2, LaengePfeil, PfeilWinkel, 90, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
            else
            {
                Z1.Y = Y1;
                Z1.X = X1;
                Z2.Y = Y2;
                Z2.X = X1;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                // Inside layout: the text is centred along the line, starting at (Y1 + Y2 −
                // TextLen) / 2.
                Rec.P1.Y = (Y2 + Y1 - TextLen) / 2;
                Rec.P1.X = X1 - 1;
                Rec.Winkel1 = 90 * Math.PI / 180;
                Rec.GradWinkel = 90;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                PrintArrow(X1, Y1, LaengePfeil, PfeilWinkel, 90, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                PrintArrow(X1, Y2, LaengePfeil, PfeilWinkel, 270, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
            // The same overshoot rule as in the horizontal case: the lines reach 2 past the
            // dimension line and stop 2 short of X2.
            if (X2 > X1) DimAdd *= -1;
            Z1.Y = Y1;
            Z1.X = X1 + DimAdd;
            Z2.Y = Y1;
            Z2.X = X2 + DimAdd;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // Strich Endpunkt
            Z1.Y = Y2;
            Z1.X = X1 + DimAdd;
            Z2.Y = Y2;
            Z2.X = X2 + DimAdd;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

        }
        /// <summary>
        /// Aligned dimension from P1 to P2; P3 sets how far away, and on which side, the dimension
        /// line runs parallel to P1–P2. It draws the offset line, the value text along it, arrows
        /// and two extension lines, with the same fit rule as the horizontal case.
        /// </summary>
        public static void PrintBemassungSchr(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            double XA, YA, X1, Y1, X2, Y2, X3, Y3;
            double PA, dum, Dummy;
            double XD = 0, YD = 0, XP, YP;
            double W, Winkel;
            double PointAngle, RevPointAngle;
            double Richt, Entf, LenBem, EntfAdd;
            double FH;
            double Laenge;
            double LagerLen;
            string T_text;
            Strukturen.PUNKT Z1, Z2;

            Strukturen.BEMASSUNG Bem = new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT GT = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK Rec = new Strukturen.RECHTECK();

            Bem = CadDat.Bemassung;
            GT = CadDat.GravurText;
            Rec = CadDat.Rechteck;
            CadDat.CAD_Linienart = 1;
            CadDat.CAD_Linienbreite = 1;

            Z1.A = 0;
            Z1.B = 0;
            Z1.C = 0;
            Z1.X = 0;
            Z1.Y = 0;
            Z1.Z = 0;
            Z1.U = 0;
            Z1.V = 0;
            Z1.W = 0;
            Z2 = Z1;

            // Anfang
            X1 = Bem.x1;
            Y1 = Bem.y1;
            X2 = Bem.x2;
            Y2 = Bem.y2;
            X3 = Bem.x3;
            Y3 = Bem.y3;


            // The value is the true distance P1–P2 scaled by DAT.A.Masstab.
            Laenge = TrigonometrieGeometrie.Pythagora(Bem.x2 - Bem.x1, Bem.y2 - Bem.y1) * DAT.A.Masstab;
             
            FH =  GT.FontHeight;
            // Points are ordered by X, and by Y when X is equal, so P1→P2 runs rightwards or, for
            // a vertical pair, upwards.
            if (X1 > X2)
            {
                MAGL.Allgemein.Swap(ref X1, ref X2);
                MAGL.Allgemein.Swap(ref Y1, ref Y2);
            }else if (X1 ==X2)
            {
                if (Y1 > Y2)
                {
                    MAGL.Allgemein.Swap(ref X1, ref X2);
                    MAGL.Allgemein.Swap(ref Y1, ref Y2);
                }
            }

            // GetLotSchnittPunkt fills XD, YD. The distance from there to P3 is the offset of the
            // dimension line.
            TrigonometrieGeometrie.GetLotSchnittPunkt(ref XD, ref YD, X1, Y1, X2, Y2, X3, Y3);

            EntfAdd = TrigonometrieGeometrie.Pythagora(XD - X3, YD - Y3);
            Entf = TrigonometrieGeometrie.Pythagora(X2 - X1, Y2 - Y1);
            // Richt is the direction of P1→P2 in radians.
            Richt = TrigonometrieGeometrie.DrehWink(X2 - X1, Y2 - Y1);

            // RevPointAngle is the normal of P1–P2 on the side picked by GetLotSign, which
            // compares Richt with the direction from XD, YD to P3.
            if (TrigonometrieGeometrie.GetLotSign(Richt, TrigonometrieGeometrie.DrehWink(X3 - XD, Y3 - YD)) == 1)
            {
                RevPointAngle = Richt + (Math.PI / 2);
            }
            else
            {
                RevPointAngle = Richt - (Math.PI / 2);
            }
            if (RevPointAngle >= (Math.PI * 3)) RevPointAngle = RevPointAngle - (Math.PI * 2);
            Winkel = Richt / Math.PI * 180;

            // Maβ
            if (Laenge != 0)
            { T_text = StringUtils.GetMassZahl(Laenge); }
            else
            { T_text = ""; }

            // GravurText einrichten
            GT.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GT.FontAngle = 0;
            GT.HSpacing = 20;

            if (GT.Text == "")
            {
                GT.Text = T_text;
            }
            else
            {
                T_text = GT.Text;
            }

            LenBem = FontHandling.GetOldGravurTextLen(T_text, GT.FontNo, GT.FontAngle, FH, GT.HSpacing);


            LagerLen = LenBem + 6;

            // XA, YA and XP, YP are P1 and P2 shifted by the offset along that normal.
            XP = Math.Cos(RevPointAngle) * EntfAdd;
            YP = Math.Sin(RevPointAngle) * EntfAdd;
            XA = X1 + XP;
            YA = Y1 + YP;
            XP = X2 + XP;
            YP = Y2 + YP;

            // Arrow wings at XA point along Richt and those at XP opposite to it, so both arrows
            // point outwards; the short layout swaps them.
            PointAngle = Richt / Math.PI * 180;
            W = PointAngle + 180;
            if (W >= 360) W -= 360;
            // The short layout applies when P1–P2 is at most the text length plus 6. The line
            // starts min(6, text + 3) before XA and runs text + 3 beyond XP. The text starts 3
            // past XP, 1 unit to the left of the line direction.
            if (Entf <= LagerLen)
            {
                MAGL.Allgemein.Swap(ref PointAngle, ref W);
                LagerLen = LagerLen - 3;
                Dummy = Math.Min(6, LagerLen);
                Entf = Math.Cos(Richt) * Dummy;
                PA = Math.Sin(Richt) * Dummy;
                Dummy = Math.Cos(Richt) * LagerLen;
                dum = Math.Sin(Richt) * LagerLen;
                Z1.Y = YA - PA;
                Z1.X = XA - Entf;
                Z2.Y = YP + dum;
                Z2.X = XP + Dummy;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                Dummy = Math.Cos(Richt) * 3;
                dum = Math.Sin(Richt) * 3;
                Rec.P1.Y = YP + dum + 1 * Math.Cos(Richt);
                Rec.P1.X = XP + Dummy - 1 * Math.Sin(Richt);
                Rec.Winkel1 = Richt;
                Rec.GradWinkel = Winkel;


                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);


            }
            else
            {
                // Long layout: the text starts where it is centred between XA and XP, 1 unit to
                // the left of the line direction.
                Entf = (Entf - LenBem) / 2;
                Dummy = Math.Cos(Richt) * Entf;
                PA = Math.Sin(Richt) * Entf;
                Z1.Y = YA;
                Z1.X = XA;
                Z2.Y = YP;
                Z2.X = XP;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

                Rec.P1.Y = YA + PA + 1 * Math.Cos(Richt);
                Rec.P1.X = XA + Dummy - 1 * Math.Sin(Richt);
                Rec.Winkel1 = Richt;
                Rec.GradWinkel = Winkel;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;
                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            }

            PrintArrow(XA, YA, LaengePfeil, PfeilWinkel, PointAngle, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            PrintArrow(XP, YP, LaengePfeil, PfeilWinkel, W, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // Strich X1, Y1
            Dummy = -(Math.Cos(RevPointAngle) * EntfAdd);
            // The extension lines start 2 beyond the dimension line on the P3 side and run back by
            // the offset, ending 2 short of P1 and P2.
            PA = -(Math.Sin(RevPointAngle) * EntfAdd);
            EntfAdd = Math.Cos(RevPointAngle) * 2;
            Entf = Math.Sin(RevPointAngle) * 2;
            Z1.Y = YA + Entf;
            Z1.X = XA + EntfAdd;
            Z2.Y = YA + Entf + PA;
            Z2.X = XA + EntfAdd + Dummy;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // Strich X2, Y2
            Z1.Y = YP + Entf;
            Z1.X = XP + EntfAdd;
            Z2.Y = YP + Entf + PA;
            Z2.X = XP + EntfAdd + Dummy;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);


        }
        /// <summary>
        /// Radius dimension. Bem.x1, Bem.y1 is the centre, Bem.x2 the radius and Bem.Winkel the
        /// direction in radians. A leader runs from the centre to the arc, with an arrow at the arc
        /// and the label R followed by the value. If the radius is not longer than the text plus 8,
        /// an extra leader of text length plus 6 is drawn outside the arc to carry the text.
        /// </summary>
        public static void PrintBemassungRad(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            
            double X1, Y1, X, Y, RAD_Winkel, Winkel, GradWinkel;
            double LenBem, Laenge, LagerLen;
            double Dummy, Dummy1;
            string T_text;
            Strukturen.PUNKT Z1, Z2;
            Strukturen.BEMASSUNG Bem = new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT GT = new Strukturen.KOSYTEXT();
            Strukturen.RECHTECK Rec = new Strukturen.RECHTECK();
            double FH = 0;

            Bem = CadDat.Bemassung;
            GT = CadDat.GravurText;
            Rec = CadDat.Rechteck;
            CadDat.CAD_Linienart = 1;
            CadDat.CAD_Linienbreite = 1;

            Z1.A = 0;
            Z1.B = 0;
            Z1.C = 0;
            Z1.X = 0;
            Z1.Y = 0;
            Z1.Z = 0;
            Z1.U = 0;
            Z1.V = 0;
            Z1.W = 0;
            Z2 = Z1;

            // The value is the radius scaled by DAT.A.Masstab, then prefixed with R.
            Laenge = Bem.x2 * DAT.A.Masstab;
            FH = GT.FontHeight;

            // Maß
            if (Laenge != 0)
            {
                T_text = StringUtils.GetMassZahl(Laenge);
                T_text = "R" + T_text;
            }
            else
            { T_text = ""; }

            // GravurText einrichten
            GT.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GT.FontAngle = 0;
            GT.HSpacing = 20;

            if (GT.Text == "")
            {
                GT.Text = T_text;
            }
            else
            {
                T_text = GT.Text;
            }

            LagerLen = FontHandling.GetOldGravurTextLen(T_text, GT.FontNo, GT.FontAngle, FH, GT.HSpacing);
            LenBem = LagerLen + 6;

            // From here on, Laenge is the radius in drawing units, no longer the scaled value.
            Laenge = Bem.x2;
           
            Winkel = Bem.Winkel;
            // X, Y is the arc point in direction Bem.Winkel.
            Dummy = Math.Cos(Winkel) * Laenge;
            Dummy1 = Math.Sin(Winkel) * Laenge;
            X1 = Bem.x1;
            X = X1 + Dummy;
            Y1 = Bem.y1;
            Y = Y1 + Dummy1;
            // Short case: the centre-to-arc line is drawn, then X1, Y1 moves to a point LenBem
            // beyond the arc, so the next line becomes the outer leader.
            if (Laenge <= LenBem + 2)
            {
                Z1.X = X1;
                Z1.Y = Y1;
                Z2.X = X;
                Z2.Y = Y;
                PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
                Dummy = Math.Cos(Winkel) * LenBem;
                Dummy1 = Math.Sin(Winkel) * LenBem;
                X1 = X + Dummy;
                Y1 = Y + Dummy1;
                Laenge = LenBem;
            }

            Z1.X = X1;
            Z1.Y = Y1;
            Z2.X = X;
            Z2.Y = Y;
            PrintLine(Z1.X, Z1.Y, Z2.X, Z2.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            // RAD_Winkel is the direction from X1, Y1 to the arc point. The arrow's wings point
            // back towards X1, Y1, so its tip touches the arc.
            RAD_Winkel = TrigonometrieGeometrie.DrehWink(X - X1, Y - Y1);
            GradWinkel = (TrigonometrieGeometrie.DrehWink(X1 - X, Y1 - Y) / Math.PI) * 180;

            PrintArrow(X, Y, LaengePfeil, PfeilWinkel, GradWinkel, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
              

            // Directions above 90° up to 270° would put the text upside down, so they are turned
            // by 180°. The text is then anchored from the arc point instead of X1, Y1, with 3
            // units more offset. Example: a direction of 180° from the centre becomes 0°, and the
            // text starts at the arc point, reading towards the centre.
            GradWinkel = (RAD_Winkel / Math.PI) * 180.0;
            if ((GradWinkel > 90) && (GradWinkel <= 270))
            {
                GradWinkel -= 180;
                if (GradWinkel < 0)
                { GradWinkel += 360; }

                RAD_Winkel = GradWinkel / 180.0 * Math.PI;

                Laenge = (Laenge - LenBem) / 2 + 3;
                Dummy = Math.Cos(RAD_Winkel) * Laenge;
                Dummy1 = Math.Sin(RAD_Winkel) * Laenge;
                Rec.P1.X = X + Dummy - 1 * Math.Sin(RAD_Winkel);
                Rec.P1.Y = Y + Dummy1 + 1 * Math.Cos(RAD_Winkel);
                Rec.Winkel1 = RAD_Winkel;
                Rec.GradWinkel = GradWinkel;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
            else
            {
                RAD_Winkel = GradWinkel / 180.0 * Math.PI;
                Laenge = (Laenge - LenBem) / 2;
                Dummy = Math.Cos(RAD_Winkel) * Laenge;
                Dummy1 = Math.Sin(RAD_Winkel) * Laenge;
                Rec.P1.X = X1 + Dummy - 1 * Math.Sin(RAD_Winkel);
                Rec.P1.Y = Y1 + Dummy1 + 1 * Math.Cos(RAD_Winkel);
                Rec.Winkel1 = RAD_Winkel;
                Rec.GradWinkel = GradWinkel;

                CadDat.GravurText = GT;
                CadDat.Rechteck = Rec;

                PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
            }
        }
        /// <summary>
        /// Returns the scale that fits a DX × DY area into the print size. An area wider than it is
        /// tall is matched against the turned page (DX to MaxDruckHoehe, DY to MaxDruckBreite);
        /// otherwise it is matched upright. The smaller of the two ratios is returned. Example: 400
        /// × 200 into 180 × 267 gives min(267/400, 180/200) = 0.6675.
        /// </summary>
        public static double CalcPrintScale(double DX, double DY)

        {
             double ScaleX, ScaleY;
                double dx, dy;

                dx = DX;
                dy = DY;

                ScaleX = 0;
                ScaleY = 0;

                // A zero extent keeps its ratio at 0, and that 0 wins the minimum against any
                // positive ratio.
                if (DX > DY)
                {
                    if (dx != 0)
                        ScaleX = DAT.A.MaxDruckHoehe / dx;
                    if (dy != 0)
                        ScaleY = DAT.A.MaxDruckBreite / dy;
                }
                else
                {
                    if (dx != 0)
                        ScaleX = DAT.A.MaxDruckBreite / dx;
                    if (dy != 0)
                        ScaleY = DAT.A.MaxDruckHoehe / dy;
                }

                ScaleX = Math.Min(ScaleX, ScaleY);
            
            return ScaleX;
        }
        /// <summary>
        /// Creates the print document in DAT.A.PrntDoc and derives the usable print width and
        /// height in millimetres: the paper size in hundredths of an inch × 0.254, less the page
        /// margins. ErrorCode is 0 on success. Any exception shows a message and sets 358, and
        /// values already assigned stay as they are.
        /// </summary>
        public static void SetzeDruckBereich(out int ErrorCode)
        {
            ErrorCode = 0;
            try
            {
                DAT.A.PrntDoc = new System.Drawing.Printing.PrintDocument();
                // Example: A4 at 827 × 1169 hundredths gives 210.06 × 296.93 mm; margins of 20 and
                // 15 leave a width of 175.06.
                DAT.A.MaxDruckBreite = DAT.A.PrntDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width * 0.254;
                DAT.A.MaxDruckHoehe = DAT.A.PrntDoc.PrinterSettings.DefaultPageSettings.PaperSize.Height * 0.254;
                DAT.A.MaxDruckBreite = DAT.A.MaxDruckBreite - (DAT.A.PageMargin.Left + DAT.A.PageMargin.Right);
                DAT.A.MaxDruckHoehe = DAT.A.MaxDruckHoehe - (DAT.A.PageMargin.Top + DAT.A.PageMargin.Bottom);
                // Width and height are swapped only for option 1 (fixed scale, centred) with
                // orientation 0 (landscape frame); every other combination keeps the upright paper
                // size.
                if (DAT.A.PrintOption != 0)
                {
                    if (DAT.A.PrintOrientation == 0 && DAT.A.PrintOption == 1)
                        MAGL.Allgemein.Swap(ref DAT.A.MaxDruckBreite, ref DAT.A.MaxDruckHoehe);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH409"), TexteNccad.GetText(1040),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation); 
                ErrorCode = 358;
            }
        }
        /// <summary>
        /// Marker for type 25: a dot at the point, with the label ZE starting there.
        /// </summary>
        private static void PrintAusspannposition(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            PrintPoint(CadDat.Punkt.X, CadDat.Punkt.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            Strukturen.KOSYTEXT GT = new STRUDAT.Strukturen.KOSYTEXT();
            Strukturen.RECHTECK W = new STRUDAT.Strukturen.RECHTECK();
            GT = CadDat.GravurText;
            W = CadDat.Rechteck;
            // The label height is 2 divided by the current view's Scalefactor, so it follows the
            // screen zoom; a Scalefactor of 4 gives 0.5.
            GT.FontHeight = 2 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            GT.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GT.FontAngle = 0;
            GT.HSpacing = 20;
            GT.Text = "ZE";
            W.P1.X = CadDat.Punkt.X;
            W.P1.Y = CadDat.Punkt.Y;
            W.P1.Z = 0;
            W.Winkel1 = 0;

            CadDat.GravurText = GT;
            CadDat.Rechteck = W;

            PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
        }

        /// <summary>
        /// Arrowhead with its tip at XM, YM and its wings opening in direction Angle (degrees) by
        /// ±PAngle, drawn as a closed triangle outline. Each wing is PLen / cos(PAngle) long, so
        /// its projection on the axis is PLen. With 2.5 and 7.5° the wings are about 2.52 long and
        /// the base is about 0.66 wide.
        /// </summary>
        private static void PrintArrow(double XM, double YM, double PLen, double PAngle, double Angle, int PrintColor, int PrintLineSize, int PrintLineStyle, PrintPageEventArgs e)
        {
            double[] Xa = new double[4];
            double[] Ya = new double[4];
            double W;
            double PWinkel1;
            double PWinkel2;

            W = PAngle / 180 * Math.PI;

            PWinkel1 = PLen / Math.Cos(W);

            W = (Angle + PAngle) / 180 * Math.PI;
            PWinkel2 = (Angle - PAngle) / 180 * Math.PI;

            Xa[0] = XM;
            Ya[0] = YM;
            Xa[1] = XM + PWinkel1 * Math.Cos(W);
            Ya[1] = YM + PWinkel1 * Math.Sin(W);
            Xa[2] = XM + PWinkel1 * Math.Cos(PWinkel2);
            Ya[2] = YM + PWinkel1 * Math.Sin(PWinkel2);
            Xa[3] = XM;
            Ya[3] = YM;

            PrintPolyLine(Xa, Ya, PrintColor, PrintLineSize, PrintLineStyle, e);
        }

        /// <summary>
        /// Marker for type 200: a dot and the label NC, sized like the ZE label from the view's
        /// Scalefactor; here the height is cast to float.
        /// </summary>
        private static void PrintNCpunkt(Strukturen.CAD_DATEN CadDat, PrintPageEventArgs e)
        {
            PrintPoint(CadDat.Punkt.X, CadDat.Punkt.Y, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);

            Strukturen.KOSYTEXT GT = new STRUDAT.Strukturen.KOSYTEXT();
            Strukturen.RECHTECK W = new STRUDAT.Strukturen.RECHTECK();
            GT = CadDat.GravurText;
            W = CadDat.Rechteck;
            GT.FontHeight = (float)(2 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor);
            GT.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
            GT.FontAngle = 0;
            GT.HSpacing = 20;
            GT.Text = "NC";
            W.P1.X = CadDat.Punkt.X;
            W.P1.Y = CadDat.Punkt.Y;
            W.P1.Z = 0;
            W.Winkel1 = 0;

            CadDat.GravurText = GT;
            CadDat.Rechteck = W;

            PrintOldGravurTextLine(CadDat.Rechteck.P1.X, CadDat.Rechteck.P1.Y, 0, CadDat.GravurText.Text, CadDat.GravurText.FontNo, CadDat.Rechteck.Winkel1, CadDat.GravurText.FontAngle, CadDat.GravurText.FontHeight, CadDat.GravurText.HSpacing, CadDat.GravurText.MirrorFlag, CadDat.Color, CadDat.CAD_Linienbreite, CadDat.CAD_Linienart, e);
        }
    }
}
