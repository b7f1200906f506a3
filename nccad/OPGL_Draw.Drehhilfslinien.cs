/*
 * Draws several kinds of CAD overlays with immediate-mode OpenGL and keeps the snap-point lists
 * and entity data in step with what is drawn. OPGL_AusspannDraw draws an entity's point, records
 * it as a snap point in the current file's lists, then stores a label and its anchor on the entity
 * before passing the same n to the text overload. OPGL_RechteckDraw outlines four corners, and
 * Draw_Drehhilfslinien draws helper lines and an angle label for each plane. The private
 * OPGL_OldGravurTextDraw turns text into line segments using the legacy stroke-font tables in
 * KOSY_UTILS.FontHandling. All of them read the shared DAT.A state for the current FileNr, and the
 * entity drawing is bracketed by Transformation_Setzen and Transformation_Zuruecksetzen for the
 * plane.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using OpenGLSharp;
using OpenGLSharp.SceneGraph;

namespace nccad
{
public partial class OPGL_Draw
{

    /// <summary>
    /// Draws point n as one GL point, registers it as a snap point, then gives it the label text
    /// "ZE" anchored at the point. TempFlag true reads and writes frmMaster.CAD_Daten_Temp instead
    /// of the current file's CAD_Daten.
    /// </summary>
    void OPGL_AusspannDraw(int n, int EbeneNr, bool TempFlag)
    {
        STRUDAT.Strukturen.PUNKT P1;

        Transformation_Setzen(EbeneNr);

        if (!TempFlag)
            P1 = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
        else
            P1 = frmMaster.CAD_Daten_Temp[n].Punkt;

        // With RunsWin10 the point is 2.5 pixels and unsmoothed; otherwise it is 5 pixels and
        // GL_POINT_SMOOTH is switched on.
        if (DAT.A.RunsWin10) {
            OpenGL.glPointSize(2.5F);
        } else {
            OpenGL.glPointSize(5);
            OpenGL.glEnable(OpenGL.GL_POINT_SMOOTH);
        }

        OpenGL.glEnable(OpenGL.GL_BLEND);
        // Standard alpha blending, so the alpha of the current colour and of smoothed point edges
        // mixes with what is already drawn.
        OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);

        OpenGL.glBegin(OpenGL.GL_POINTS);
        OpenGL.glVertex3f((float) P1.X, (float) P1.Y, 0);
        OpenGL.glEnd();

        // Smoothing is switched off only on the branch that switched it on, and blending is
        // switched off, so later primitives are drawn without them.
        if (!DAT.A.RunsWin10)
            OpenGL.glDisable(OpenGL.GL_POINT_SMOOTH);
        OpenGL.glDisable(OpenGL.GL_BLEND);

        // Fangpunkte setzen
        if ((n > 0) && (!TempFlag)) {
            // Saved entities with n > 0 become snap points only while none of the five trim or
            // extend buttons is checked. The current FangPunkteNr indexes the new slot:
            // IncFang_Punkte gets the array by ref and that count first, then the slot is filled,
            // and only then is the count raised. Raising it earlier would leave the filled slot
            // one past the count.
            if (!(myMaster.btnTrimmen.Checked) && !(myMaster.btnTrimmen2Zeichnungsteile.Checked)
                && !(myMaster.btnTrimmenVerlaengern.Checked) && !(myMaster.btnVerlaengern.Checked)
                && !(myMaster.btnVerlaengern2Zeichnungsteile.Checked)) {
                // Typ_Punkt 0 marks a plain point, ObjektNummer links the snap point back to
                // entity n, and Visible copies the entity's flag.
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP =
                    DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = n;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][n].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
            }
        } else if ((n == 0) && (!TempFlag)) {
            // Entity 0 of a saved file goes into the separate Fang_PunkteTemp list with its own
            // counter, is always visible and ignores the trim buttons. Temporary data (TempFlag
            // true) never adds a snap point.
            frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP =
                DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = n;
            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
        }

        Transformation_Zuruecksetzen(EbeneNr);

        STRUDAT.Strukturen.KOSYTEXT GravurText = new STRUDAT.Strukturen.KOSYTEXT();
        STRUDAT.Strukturen.RECHTECK Rechteck = new STRUDAT.Strukturen.RECHTECK();
        // Dividing by the view Scalefactor keeps the label the same size on screen, for example
        // Scalefactor 4 gives a height of 0.5 drawing units.
        GravurText.FontHeight = 2 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
        GravurText.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
        GravurText.FontAngle = 0;
        GravurText.HSpacing = 20;
        GravurText.Text = "ZE";

        // The rectangle only carries the text anchor: P1 is the drawn point, and Winkel1 0 keeps
        // the text horizontal.
        Rechteck.P1.X = P1.X;
        Rechteck.P1.Y = P1.Y;
        Rechteck.P1.Z = 0;
        Rechteck.Winkel1 = 0;

        // Text and anchor go back into the same store the point was read from, before the overload
        // is called with the same n.
        if (!TempFlag) {
            DAT.A.CAD_Daten[DAT.A.FileNr][n].GravurText = GravurText;
            DAT.A.CAD_Daten[DAT.A.FileNr][n].Rechteck = Rechteck;
        } else {
            frmMaster.CAD_Daten_Temp[n].GravurText = GravurText;
            frmMaster.CAD_Daten_Temp[n].Rechteck = Rechteck;
        }

        OPGL_OldGravurTextDraw(n, EbeneNr, TempFlag);
    }

    /// <summary>
    /// Draws four separate segments P1–P3, P4–P2, P1–P4 and P3–P2, which outline a quadrilateral
    /// whose corners run P1, P3, P2, P4. The plane transform is set before the segments and reset
    /// after them.
    /// </summary>
    public void OPGL_RechteckDraw(STRUDAT.Strukturen.PUNKT P1, STRUDAT.Strukturen.PUNKT P2, STRUDAT.Strukturen.PUNKT P3,
        STRUDAT.Strukturen.PUNKT P4, int EbeneNr)
    {
        Transformation_Setzen(EbeneNr);

        // Every corner gets Z = 0, so the outline lies flat in the XY plane.
        P1.Z = 0;
        P2.Z = 0;
        P3.Z = 0;
        P4.Z = 0;

        // Reused vertex buffer of four xyz triples, refilled before each edge.
        float[][] V = new float[4][]
        {
new float[(2 + 1)],
 new float[(2 + 1)],
 new float[(2 + 1)],
 new float[(2 + 1)],
        };

        V[0][0] = (float) P1.X;
        V[0][1] = (float) P1.Y;
        V[0][2] = (float) P1.Z;

        V[1][0] = (float) P3.X;
        V[1][1] = (float) P3.Y;
        V[1][2] = (float) P3.Z;

        V[2][0] = (float) P1.X;
        V[2][1] = (float) P1.Y;
        V[2][2] = (float) P1.Z;

        V[3][0] = (float) P3.X;
        V[3][1] = (float) P3.Y;
        V[3][2] = (float) P1.Z;

        // Each GL_LINES block sends only V[0] and V[1], which gives one segment: here P1 to P3.
        OpenGL.glBegin(OpenGL.GL_LINES);
        OpenGL.glVertex3fv(V[0]);
        OpenGL.glVertex3fv(V[1]);
        OpenGL.glEnd();

        V[0][0] = (float) P4.X;
        V[0][1] = (float) P4.Y;
        V[0][2] = (float) P4.Z;

        V[1][0] = (float) P2.X;
        V[1][1] = (float) P2.Y;
        V[1][2] = (float) P2.Z;

        V[2][0] = (float) P4.X;
        V[2][1] = (float) P4.Y;
        V[2][2] = (float) P4.Z;

        V[3][0] = (float) P2.X;
        V[3][1] = (float) P2.Y;
        V[3][2] = (float) P2.Z;

        // Second segment, P4 to P2.
        OpenGL.glBegin(OpenGL.GL_LINES);
        OpenGL.glVertex3fv(V[0]);
        OpenGL.glVertex3fv(V[1]);
        OpenGL.glEnd();

        V[0][0] = (float) P1.X;
        V[0][1] = (float) P1.Y;
        V[0][2] = (float) P1.Z;

        V[1][0] = (float) P4.X;
        V[1][1] = (float) P4.Y;
        V[1][2] = (float) P4.Z;

        V[2][0] = (float) P1.X;
        V[2][1] = (float) P1.Y;
        V[2][2] = (float) P1.Z;

        V[3][0] = (float) P4.X;
        V[3][1] = (float) P4.Y;
        V[3][2] = (float) P4.Z;

        // Third segment, P1 to P4.
        OpenGL.glBegin(OpenGL.GL_LINES);
        OpenGL.glVertex3fv(V[0]);
        OpenGL.glVertex3fv(V[1]);
        OpenGL.glEnd();

        V[0][0] = (float) P3.X;
        V[0][1] = (float) P3.Y;
        V[0][2] = (float) P3.Z;

        V[1][0] = (float) P2.X;
        V[1][1] = (float) P2.Y;
        V[1][2] = (float) P2.Z;

        V[2][0] = (float) P3.X;
        V[2][1] = (float) P3.Y;
        V[2][2] = (float) P3.Z;

        V[3][0] = (float) P2.X;
        V[3][1] = (float) P2.Y;
        V[3][2] = (float) P2.Z;

        // Fourth segment, P3 to P2.
        OpenGL.glBegin(OpenGL.GL_LINES);
        OpenGL.glVertex3fv(V[0]);
        OpenGL.glVertex3fv(V[1]);
        OpenGL.glEnd();

        Transformation_Zuruecksetzen(EbeneNr);

    }

    /// <summary>
    /// Goes through planes 1 to CAD_Planes_Count (1-based, end inclusive) and draws, for each plane
    /// with HilfsliniePosY &gt; 0, three horizontal lines from x = 0 to x = -Length plus a label
    /// listing the plane's name and angles. Planes whose HilfsliniePosY is 0 or less are skipped.
    /// </summary>
    void Draw_Drehhilfslinien(STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen)
    {
        int L_Type, L_Width;

        for (int PlaneCount = 1; PlaneCount <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; PlaneCount++)
        {
            if (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY > 0)
            {
                // Hilfslinien Zeichnen

                STRUDAT.Strukturen.PUNKT AnfP = new STRUDAT.Strukturen.PUNKT();
                STRUDAT.Strukturen.PUNKT EndP = new STRUDAT.Strukturen.PUNKT();
                STRUDAT.Strukturen.RECHTECK Rechteck = new STRUDAT.Strukturen.RECHTECK();
                STRUDAT.Strukturen.KOSYTEXT GravurText = new STRUDAT.Strukturen.KOSYTEXT();

                // Da sets the spacing of the two outer lines and Length sets how far the lines run
                // to the left.
                float AnpassungHalbMasseScheibe = (float) Werkstueckabmessungen.Da;
                float AbstandDrehpunkt = (float) Werkstueckabmessungen.Length;

                float FarbeR = (float) Werkstueckabmessungen.Werkstoff.Farbe_R;
                float FarbeG = (float) Werkstueckabmessungen.Werkstoff.Farbe_G;
                float FarbeB = (float) Werkstueckabmessungen.Werkstoff.Farbe_B;
                float FarbeA = (float) Werkstueckabmessungen.Werkstoff.Farbe_A;

                if (AnpassungHalbMasseScheibe > 0)
                {
                    // This return leaves the whole method, so no plane after the current one is
                    // drawn either.
                    if (AbstandDrehpunkt <= 0)
                        return;

                    // The three lines are solid and width 2, and the outer two take the material
                    // colour.
                    L_Type = 1; // L_Type: 0=dot, 1=solid, 2=dash, 3=dashdot
                    L_Width = 2; // 1..4
                    DRATAVAN.Basics.Line_Set_Style(L_Type, L_Width);


                    OpenGL.glColor4f(FarbeR, FarbeG, FarbeB, FarbeA);
                    AnfP.X = 0;
                    // The outer lines sit Da/2 above and below HilfsliniePosY. For example, PosY
                    // 50 and Da 20 give lines at y = 60 and y = 40, each from x = 0 to x =
                    // -Length.
                    AnfP.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY + AnpassungHalbMasseScheibe / 2;
                    AnfP.Z = 0;
                    EndP.X = -AbstandDrehpunkt;
                    EndP.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY + AnpassungHalbMasseScheibe / 2;
                    EndP.Z = 0;
                    OPGL_GeradeDraw_Fraesen(AnfP, EndP, 0);

                    AnfP.X = 0;
                    AnfP.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY - AnpassungHalbMasseScheibe / 2;
                    AnfP.Z = 0;
                    EndP.X = -AbstandDrehpunkt;
                    EndP.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY - AnpassungHalbMasseScheibe / 2;
                    EndP.Z = 0;
                    OPGL_GeradeDraw_Fraesen(AnfP, EndP, 0);

                    // The centre line at HilfsliniePosY is white and keeps the material alpha.
                    OpenGL.glColor4f(1, 1, 1, FarbeA);
                    AnfP.X = 0;
                    AnfP.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY;
                    AnfP.Z = 0;
                    EndP.X = -AbstandDrehpunkt;
                    EndP.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY;
                    EndP.Z = 0;
                    OPGL_GeradeDraw_Fraesen(AnfP, EndP, 0);
                    // Winkel und Namen im CAD schreiben
                    GravurText.FontHeight = 1.8 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
                    GravurText.FontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;
                    GravurText.FontAngle = 0;
                    GravurText.HSpacing = 20;
                    // The label is the plane name, "/ ", and then the angles StartwinkelU +
                    // k·WinkelVersatzU for k = 0 up to GesamtAnzahlU − 1, shown for at most four
                    // angles. Each angle uses format F1 with the invariant culture, so it always
                    // has one decimal and a point. For example, start 0, offset 90 and count 3
                    // give "Name/ 0.0 - 90.0 - 180.0". A count of 0 or below falls into this first
                    // branch and shows only the start angle.
                    if (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.GesamtAnzahlU <= 1) {
                        GravurText.Text = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Name + "/ "
                                                                                        + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                            .ToString("F1", CultureInfo.InvariantCulture);
                    } else if (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.GesamtAnzahlU <= 2) {
                        GravurText.Text = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Name + "/ "
                                                                                        + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture);
                    } else if (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.GesamtAnzahlU <= 3) {
                        GravurText.Text = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Name + "/ "
                                                                                        + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + 2 * DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture);
                    } else if (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.GesamtAnzahlU <= 4) {
                        GravurText.Text = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Name + "/ "
                                                                                        + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + 2 * DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + 3 * DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture);
                    } else
                        GravurText.Text = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Name + "/ "
                                                                                        + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + 2 * DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " - "
                                                                                        + (DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.StartwinkelU
                                                                                           + 3 * DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].Technologie.WinkelVersatzU)
                                                                                            .ToString("F1", CultureInfo.InvariantCulture)
                                                                                        + " ...";
                    // The label is anchored at x = 3, to the right of where the lines start at x =
                    // 0 (they run toward negative x), level with the centre line and horizontal.
                    Rechteck.P1.X = 3;
                    Rechteck.P1.Y = DAT.A.CAD_Planes[DAT.A.FileNr][PlaneCount].HilfsliniePosY;
                    Rechteck.P1.Z = 0;
                    Rechteck.Winkel1 = 0;
                    L_Type = 1; // L_Type: 0=dot, 1=solid, 2=dash, 3=dashdot
                    L_Width = 1; // 1..4
                    DRATAVAN.Basics.Line_Set_Style(L_Type, L_Width);
                    // The active plane's label is drawn in red, and every other label in the
                    // material colour.
                    if (PlaneCount == DAT.A.File_Data[DAT.A.FileNr].ActivePlane) {
                        OpenGL.glColor4f(1, 0, 0, FarbeA);
                    } else {
                        OpenGL.glColor4f(FarbeR, FarbeG, FarbeB, FarbeA);
                    }
                    OPGL_OldGravurTextDraw(GravurText, Rechteck);
                }
                // Restores solid width 1 for every plane that was drawn, so later drawing does not
                // inherit width 2.
                DRATAVAN.Basics.Line_Set_Style(1, 1); // L_Type: 0=dot, 1=solid, 2=dash, 3=dashdot, 4= invisible | L_Width: 1..4
            }
        }
    }

    /// <summary>
    /// Draws text as line strokes from the legacy font tables, starting at Rechteck.P1 and rotated
    /// by Winkel1. It returns without drawing when no legacy font is loaded or when the text is
    /// empty.
    /// </summary>
    private void OPGL_OldGravurTextDraw(STRUDAT.Strukturen.KOSYTEXT GravurText,
        STRUDAT.Strukturen.RECHTECK Rechteck)
    {
        byte[] CharValue;
        short SByte, EByte, Cursor, StLen, EndeLen;
        short FontNr;
        double csWinkel;
        double snWinkel;
        double XPos, YPos, HG;
        double winkelCS, PSCS;
        double HV, BV;
        STRUDAT.Strukturen.PUNKT VPoint, NPoint;
        float Z = 0;
        if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
            return;

        VPoint = new STRUDAT.Strukturen.PUNKT
        {
            A = 0,
            B = 0,
            C = 0,
            X = 0,
            Y = 0,
            Z = 0,
            U = 0,
            V = 0,
            W = 0
        };
        // NPoint starts as a copy of the origin point, and VPoint always holds the previous pen
        // position.
        NPoint = VPoint;

        FontNr = GravurText.FontNo;

        if (GravurText.Text.Length <= 0)
            return;
        // Text becomes bytes in the current culture's OEM code page, so the glyph chosen for a
        // character depends on that code page.
        CharValue = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage).GetBytes(GravurText.Text);

        // Winkel1 goes straight into Math.Cos and Math.Sin, so it is in radians.
        csWinkel = Math.Cos(Rechteck.Winkel1);
        snWinkel = Math.Sin(Rechteck.Winkel1);

        BV = 0;
        XPos = 0;
        YPos = 0;
        // Font coordinates are in hundredths, and HV scales them so that BaseLine/100 font units
        // equal FontHeight. For example, BaseLine 80 and FontHeight 1 give HV = 1.25, so a
        // coordinate of 80 maps to 80/100 × 1.25 = 1.0.
        HV = GravurText.FontHeight / (KOSY_UTILS.FontHandling.OldFont[FontNr].BaseLine / 100d);

        // HG is the slant factor: each point moves sideways by its height above the baseline times
        // tan(FontAngle).
        HG = Math.Tan(GravurText.FontAngle);
        for (int index = 0; index < CharValue.GetLength(0); index++)
        {
            // Glyph index is the byte minus 32, kept within 0..223. For example, an ASCII 'A' (65)
            // selects glyph 33, and control bytes select glyph 0.
            Cursor = (short)((int)CharValue[index] - 32);
            if (Cursor < 0)
                Cursor = 0;
            else if (Cursor > 223)
                Cursor = 223;
            if (KOSY_UTILS.FontHandling.OldFontInfo[FontNr, (int)Cursor].Length >= 3)
            {
                SByte = 0;
                // Stroke pairs start 2 bytes after Offset. EndeLen works out to Offset + Length −
                // 1, and the loop reads pairs only while StLen is below it.
                StLen = (short)((int)KOSY_UTILS.FontHandling.OldFontInfo[FontNr, (int)Cursor].Offset + 2);
                EndeLen = (short)((int)StLen + (int)KOSY_UTILS.FontHandling.OldFontInfo[FontNr, (int)Cursor].Length - 3);
                // SByte starts at 0, so the loop is entered. A pair whose first byte is 64–127 or
                // 192 or more ends the glyph after being read.
                while ((SByte < 64 || SByte > 127 && SByte < 192) && StLen < (int)EndeLen)
                {
                    SByte = (short)KOSY_UTILS.FontHandling.OldFontData[FontNr, (int)StLen];
                    ++StLen;
                    EByte = (short)KOSY_UTILS.FontHandling.OldFontData[FontNr, (int)StLen];
                    ++StLen;
                    // A first byte of 128–191 marks a pen move: both bytes lose 128, and the point
                    // is computed but no segment is drawn.
                    if (SByte > 127 && SByte < 192)
                    {
                        SByte -= 128;
                        EByte -= 128;
                        // PSCS is the height above the baseline, because font y grows downward
                        // from BaseLine. winkelCS is the horizontal distance: the advance so far,
                        // plus the glyph x, plus the slant.
                        PSCS = (KOSY_UTILS.FontHandling.OldFont[FontNr].BaseLine - EByte) / 100d * HV;
                        winkelCS = BV + SByte / 100d * HV + PSCS * HG;
                        // The local point (winkelCS, PSCS) is rotated by Winkel1 and added to the
                        // anchor. MirrorFlag bit 1 mirrors x and bit 2 mirrors y about the anchor.
                        if ((GravurText.MirrorFlag & 1) == 1)
                            XPos = Rechteck.P1.X - (winkelCS * csWinkel - PSCS * snWinkel);
                        else
                            XPos = Rechteck.P1.X + (winkelCS * csWinkel - PSCS * snWinkel);
                        if ((GravurText.MirrorFlag & 2) == 2)
                            YPos = Rechteck.P1.Y - (winkelCS * snWinkel + PSCS * csWinkel);
                        else
                            YPos = Rechteck.P1.Y + (winkelCS * snWinkel + PSCS * csWinkel);
                        NPoint.X = XPos;
                        NPoint.Y = YPos;
                        NPoint.Z = 0;
                    }
                    else if (SByte < 64)
                    {
                        PSCS = (KOSY_UTILS.FontHandling.OldFont[FontNr].BaseLine - EByte) / 100d * HV;
                        winkelCS = BV + SByte / 100d * HV + PSCS * HG;
                        if ((GravurText.MirrorFlag & 1) == 1)
                            XPos = Rechteck.P1.X - (winkelCS * csWinkel - PSCS * snWinkel);
                        else
                            XPos = Rechteck.P1.X + (winkelCS * csWinkel - PSCS * snWinkel);
                        if ((GravurText.MirrorFlag & 2) == 2)
                            YPos = Rechteck.P1.Y - (winkelCS * snWinkel + PSCS * csWinkel);
                        else
                            YPos = Rechteck.P1.Y + (winkelCS * snWinkel + PSCS * csWinkel);
                        NPoint.X = XPos;
                        NPoint.Y = YPos;
                        NPoint.Z = 0;
                        OPGL_GeradeDraw_Fraesen(VPoint, NPoint, Z);
                    }
                    // VPoint is not reset between characters, so a glyph whose first pair draws
                    // instead of moving connects to the last point of the previous glyph.
                    VPoint = NPoint;
                }
            }
            // The pen advances by (Size + HSpacing)/100 × HV. For example, Size 60, HSpacing 20
            // and HV 1.25 give an advance of 1.0.
            BV += (KOSY_UTILS.FontHandling.OldFontInfo[FontNr, (int)Cursor].Size + GravurText.HSpacing) / 100d * HV;
        }
    }
}
}
