/*
 * Draws a rectangle object in OpenGL as an outline at two heights and registers its corners as
 * snap points, and separately closes a contour with vertical lines at its smallest and largest X.
 * OPGL_RechteckDraw reads the four corners and Technologie.Tiefe from the stored file data or from
 * the temporary list. It draws upper and lower edges only for certain Betriebsmode values, then
 * appends snap points to the shared Fang_Punkte or Fang_PunkteTemp arrays and advances the
 * per-file counters. OPGL_Drehkontur_verschliessen scans the qualifying entities of the current
 * file for their X extremes and draws a line from half of Di to the endpoint height at each end.
 * Both methods work on DAT.A.FileNr, the currently selected file.
 */
using System.Windows.Forms;
using STRUDAT.Strukturen;
using OpenGLSharp.SceneGraph;
using MISC;

namespace nccad
{
    public partial class OPGL_Draw
    {

        // Objektzeichnung mit Breit- und Tiefeninformation

        public void OPGL_RechteckDraw(int Objektnummer, int EbeneNr, bool TempFlag)
        {
            // Objektnummer indexes CAD_Daten of the current file when TempFlag is false and
            // frmMaster.CAD_Daten_Temp when it is true. EbeneNr selects the layer transformation
            // that applies for the whole call. The rectangle is drawn as edge lines only, one
            // outline at Z 0 and one lowered by the depth, so a rectangle with Tiefe 5 yields
            // outlines at Z 0 and Z -5. Snap points are produced only for stored objects, never
            // when TempFlag is true.
            float Z_Wert = 0;
            PUNKT P1 = new PUNKT();
            PUNKT P2 = new PUNKT();
            PUNKT P3 = new PUNKT();
            PUNKT P4 = new PUNKT();

            // Set before any vertex is issued and undone by Transformation_Zuruecksetzen at the
            // end of the method with the same EbeneNr. The two calls must stay paired, and an
            // early return added between them would skip the reset.
            this.Transformation_Setzen(EbeneNr);

            if (TempFlag == false)
            {
                // The snap point code further down reads the corners again from CAD_Daten
                // directly, not from these locals.
                P1 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                P3 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                P4 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                // Depth is cast to float because the vertex arrays handed to OpenGL are float. It
                // is the amount subtracted from the plane height to place the lower outline.
                Z_Wert = (float) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
            }
            else
            {
                // Temporary objects come from a separate list, so the same Objektnummer refers to
                // a different entity depending on TempFlag.
                P1 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P1;
                P2 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P2;
                P3 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P3;
                P4 = frmMaster.CAD_Daten_Temp[Objektnummer].Rechteck.P4;
                Z_Wert = (float) frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
            }

            // The drawing below builds its vertices from the X and Y of the corners only, and
            // takes Z from Z_Wert_Ebene and Z_Wert.
            P1.Z = 0;
            P2.Z = 0;
            P3.Z = 0;
            P4.Z = 0;

            // Geometry is drawn only in Betriebsmode 1, 3, 4, 7 or 15. In any other mode the
            // method draws nothing and only performs the transformation calls and the snap point
            // registration.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 ||
                DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                // Height of the upper outline. The lower outline sits at this value minus the
                // depth, so a positive Tiefe goes along negative Z.
                float Z_Wert_Ebene = 0;
                // Receives the result of OPGL_calcNormal for the four Surface points of each side.
                float[] Nvector = new float[3];
                // Holds four reusable vertices per side. Index 0 and 1 are the endpoints of the
                // side's upper edge, and 2 and 3 are the same XY positions lowered by the depth.
                // The array is refilled for each of the four sides.
                float[][] Surface = {
                                        new float[3],
                                        new float[3],
                                        new float[3],
                                        new float[3]
                                    };
                // The first side connects P1 and P3. For example, P1 at (0,0), P3 at (10,0) and
                // Tiefe 5 give upper vertices (0,0,0) and (10,0,0) and lower vertices (0,0,-5) and
                // (10,0,-5).
                Surface[0][0] = (float) P1.X;
                Surface[0][1] = (float) P1.Y;
                Surface[0][2] = Z_Wert_Ebene;
                Surface[1][0] = (float) P3.X;
                Surface[1][1] = (float) P3.Y;
                Surface[1][2] = Z_Wert_Ebene;
                Surface[2][0] = (float) P1.X;
                Surface[2][1] = (float) P1.Y;
                Surface[2][2] = Z_Wert_Ebene - Z_Wert;
                Surface[3][0] = (float) P3.X;
                Surface[3][1] = (float) P3.Y;
                Surface[3][2] = Z_Wert_Ebene - Z_Wert;
                // Called once per side with the current four vertices, writing into Nvector.
                DRATAVAN.Basics.OPGL_calcNormal(Surface, Nvector);
                // The upper edge is always drawn as one GL_LINES segment between Surface[0] and
                // Surface[1]. No vertical segments between upper and lower vertices are emitted.
                OpenGL.glBegin(OpenGL.GL_LINES);
                OpenGL.glVertex3fv(Surface[0]);
                OpenGL.glVertex3fv(Surface[1]);
                OpenGL.glEnd();
                // The lower edge at depth is drawn only when both mnuAnsichtWerkstueckBearbeitet
                // and mnuAnsichtWerkstueckBearbeitetFin are unchecked. If either one is checked,
                // only the upper outline appears. The same test repeats for every side.
                if (myMaster.mnuAnsichtWerkstueckBearbeitet.Checked == false && myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked == false)
                {
                    OpenGL.glBegin(OpenGL.GL_LINES);
                    OpenGL.glVertex3fv(Surface[2]);
                    OpenGL.glVertex3fv(Surface[3]);
                    OpenGL.glEnd();
                }

                // The second side connects P4 and P2, with the same vertex layout and the same
                // upper and lower rule as the first.
                Surface[0][0] = (float) P4.X;
                Surface[0][1] = (float) P4.Y;
                Surface[0][2] = Z_Wert_Ebene;
                Surface[1][0] = (float) P2.X;
                Surface[1][1] = (float) P2.Y;
                Surface[1][2] = Z_Wert_Ebene;
                Surface[2][0] = (float) P4.X;
                Surface[2][1] = (float) P4.Y;
                Surface[2][2] = Z_Wert_Ebene - Z_Wert;
                Surface[3][0] = (float) P2.X;
                Surface[3][1] = (float) P2.Y;
                Surface[3][2] = Z_Wert_Ebene - Z_Wert;
                DRATAVAN.Basics.OPGL_calcNormal(Surface, Nvector);
                OpenGL.glBegin(OpenGL.GL_LINES);
                OpenGL.glVertex3fv(Surface[0]);
                OpenGL.glVertex3fv(Surface[1]);
                OpenGL.glEnd();
                if (myMaster.mnuAnsichtWerkstueckBearbeitet.Checked == false && myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked == false)
                {
                    OpenGL.glBegin(OpenGL.GL_LINES);
                    OpenGL.glVertex3fv(Surface[2]);
                    OpenGL.glVertex3fv(Surface[3]);
                    OpenGL.glEnd();
                }

                // The third side connects P1 and P4.
                Surface[0][0] = (float) P1.X;
                Surface[0][1] = (float) P1.Y;
                Surface[0][2] = Z_Wert_Ebene;
                Surface[1][0] = (float) P4.X;
                Surface[1][1] = (float) P4.Y;
                Surface[1][2] = Z_Wert_Ebene;
                Surface[2][0] = (float) P1.X;
                Surface[2][1] = (float) P1.Y;
                Surface[2][2] = Z_Wert_Ebene - Z_Wert;
                Surface[3][0] = (float) P4.X;
                Surface[3][1] = (float) P4.Y;
                Surface[3][2] = Z_Wert_Ebene - Z_Wert;
                DRATAVAN.Basics.OPGL_calcNormal(Surface, Nvector);
                OpenGL.glBegin(OpenGL.GL_LINES);
                OpenGL.glVertex3fv(Surface[0]);
                OpenGL.glVertex3fv(Surface[1]);
                OpenGL.glEnd();
                if (myMaster.mnuAnsichtWerkstueckBearbeitet.Checked == false && myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked == false)
                {
                    OpenGL.glBegin(OpenGL.GL_LINES);
                    OpenGL.glVertex3fv(Surface[2]);
                    OpenGL.glVertex3fv(Surface[3]);
                    OpenGL.glEnd();
                }

                // The fourth side connects P3 and P2. Across the four pairs P1–P3, P4–P2, P1–P4
                // and P3–P2, each corner appears in exactly two edges.
                Surface[0][0] = (float) P3.X;
                Surface[0][1] = (float) P3.Y;
                Surface[0][2] = Z_Wert_Ebene;
                Surface[1][0] = (float) P2.X;
                Surface[1][1] = (float) P2.Y;
                Surface[1][2] = Z_Wert_Ebene;
                Surface[2][0] = (float) P3.X;
                Surface[2][1] = (float) P3.Y;
                Surface[2][2] = Z_Wert_Ebene - Z_Wert;
                Surface[3][0] = (float) P2.X;
                Surface[3][1] = (float) P2.Y;
                Surface[3][2] = Z_Wert_Ebene - Z_Wert;
                DRATAVAN.Basics.OPGL_calcNormal(Surface, Nvector);
                OpenGL.glBegin(OpenGL.GL_LINES);
                OpenGL.glVertex3fv(Surface[0]);
                OpenGL.glVertex3fv(Surface[1]);
                OpenGL.glEnd();
                if (myMaster.mnuAnsichtWerkstueckBearbeitet.Checked == false && myMaster.mnuAnsichtWerkstueckBearbeitetFin.Checked == false)
                {
                    OpenGL.glBegin(OpenGL.GL_LINES);
                    OpenGL.glVertex3fv(Surface[2]);
                    OpenGL.glVertex3fv(Surface[3]);
                    OpenGL.glEnd();
                }
            }

            // Snap points are registered only for stored objects, and the TempFlag path adds none.
            // Stored object 0 goes to the separate temporary snap array in the branch below.
            if (Objektnummer > 0 && TempFlag == false)
            {
                // While any of the trim or extend buttons is checked, this rectangle contributes
                // no snap points at all.
                if (!(myMaster.btnTrimmen.Checked == true || myMaster.btnTrimmen2Zeichnungsteile.Checked == true || myMaster.btnTrimmenVerlaengern.Checked == true ||
                      myMaster.btnVerlaengern.Checked == true || myMaster.btnVerlaengern2Zeichnungsteile.Checked == true))
                {
                    // Each snap point follows the same order: IncFang_Punkte is called with the
                    // array by ref and the index about to be written, then that slot is filled,
                    // then FangPunkteNr is advanced. For example, with FangPunkteNr at 10 the
                    // corners land in slots 10 to 13, and the counter ends at 14, or at 15 when
                    // the origin is also added.
                    frmMaster.IncFang_Punkte( ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    // Typ_Punkt 0 is set for every point added here, corners and origin alike.
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    // Visibility is copied from the object, so a rectangle with Visible false
                    // still occupies slots but marks them invisible.
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible =
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    // The counter lives in File_Data of the current file, so it accumulates across
                    // every object drawn into the same file's snap array.
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;

                    frmMaster.IncFang_Punkte( ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible =
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;

                    frmMaster.IncFang_Punkte( ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible =
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;

                    frmMaster.IncFang_Punkte( ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible =
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;

                   // This call runs before the Flag_BP test, so it happens even when no origin
                   // point is written. The counter is advanced only inside the test.
                   frmMaster.IncFang_Punkte( ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    // The object's Origin is added as a fifth snap point only when Flag_BP equals
                    // 5.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5)
                    {
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible =
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                        DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr + 1;
                    }
                }
            }
            else if (Objektnummer == 0 && TempFlag == false)
            {
                // Stored object 0 feeds Fang_PunkteTemp with its own counter, FangPunkteNrTemp.
                // Unlike the branch above, it is not blocked by the trim or extend buttons.
                frmMaster.IncFang_Punkte( ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P1;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                // Points in the temporary snap array are always marked visible, regardless of the
                // object's Visible flag.
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;

                frmMaster.IncFang_Punkte( ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P2;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;

                frmMaster.IncFang_Punkte( ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P3;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;

                frmMaster.IncFang_Punkte( ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP =
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.P4;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;

                // As above, the array is prepared for the next slot before Flag_BP is checked. The
                // origin is added as a fifth point only when Flag_BP is 5.
                frmMaster.IncFang_Punkte( ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5)
                {
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp = DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp + 1;
                }
            }

            // Restores the transformation set at the start. It is reached on every path because
            // the method has no early return.
            this.Transformation_Zuruecksetzen(EbeneNr);
        }

        /// <summary>
        /// Scans every entity of the current file that has a nonzero Technologie.Group and is not
        /// flagged nichtImBaumAnzeigen. This covers Typ 2 lines, Typ 6, 14 and 15 polygons, Typ 5
        /// arcs and Typ 51 rectangles. It records the endpoint with the smallest X and the one with
        /// the largest X, each together with twice its Y. At each of those two X positions it then
        /// draws a line from half of Di up to the endpoint's Y, in the color of the entity that
        /// supplied it, but only when the endpoint lies above Di/2. Comparisons are strict, so on
        /// equal X the first entity found wins.
        /// </summary>
        private void OPGL_Drehkontur_verschliessen(frmMaster myMaster)
        {
            // Index of the entity holding the minimum X, and below it the maximum. Both stay 0 if
            // no entity qualifies, and the color calls at the end then read entity 0.
            int Kontur_MaxFlachNR = 0;
            int Kontur_MinFlachNr = 0;
            // The start values -999 and 999 act as sentinels. An endpoint is recorded only if its
            // X is above -999 for the maximum or below 999 for the minimum, so coordinates beyond
            // that range are never picked.
            double Kontur_MaxFlach = -999;
            double Kontur_MinFlach = 999;
            // These hold the endpoint's Y multiplied by 2, which is halved again when drawing. The
            // value stays 0 when nothing qualifies, so the closing line is then drawn only if Di
            // is negative.
            double Kontur_MaxFlach_Radius = 0;
            // Di from Werkstueckabmessungen of the current file is the lower end of both closing
            // lines, halved to a Y value.
            double Kontur_MaxFlachDia = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di;
            double Kontur_MinFlach_Radius = 0;
            double Kontur_MinFlachDia = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di;

            // Entities are indexed from 1 up to and including CAD_Daten_Count.
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                // Lines compare both endpoints P1 and P2 against the current minimum and maximum.
                // The four tests update independently, so one line can supply both ends.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 2)
                {
                    // Entities with Group 0, or with nichtImBaumAnzeigen set, are skipped, and
                    // every type below applies the same filter.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group != 0 && DAT.A.CAD_Daten[DAT.A.FileNr][i].nichtImBaumAnzeigen == false)
                    {
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P1.X > Kontur_MaxFlach)
                        {
                            Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P1.X;
                            // For example, an endpoint at X 40 and Y 15 sets Kontur_MaxFlach to 40
                            // and Kontur_MaxFlach_Radius to 30.
                            Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P1.Y*2;
                            Kontur_MaxFlachNR = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P2.X > Kontur_MaxFlach)
                        {
                            Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P2.X;
                            Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P2.Y*2;
                            Kontur_MaxFlachNR = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P1.X < Kontur_MinFlach)
                        {
                            Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P1.X;
                            Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P1.Y*2;
                            Kontur_MinFlachNr = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P2.X < Kontur_MinFlach)
                        {
                            Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P2.X;
                            Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Gerade.P2.Y*2;
                            Kontur_MinFlachNr = i;
                        }
                    }
                }
                else if ((DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 6 || DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 15))
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group != 0 && DAT.A.CAD_Daten[DAT.A.FileNr][i].nichtImBaumAnzeigen == false)
                    {
                        // Polygons contribute only their first point, Points[0], and the point at
                        // LastIndex. Intermediate points are not examined, even if they reach
                        // further in X.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[0].X > Kontur_MaxFlach)
                        {
                            Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[0].X;
                            Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[0].Y*2;
                            Kontur_MaxFlachNR = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.LastIndex].X > Kontur_MaxFlach)
                        {
                            Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.LastIndex].X;
                            Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.LastIndex].Y*2;
                            Kontur_MaxFlachNR = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[0].X < Kontur_MinFlach)
                        {
                            Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[0].X;
                            Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[0].Y*2;
                            Kontur_MinFlachNr = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.LastIndex].X < Kontur_MinFlach)
                        {
                            Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.LastIndex].X;
                            Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][i].Polygon.LastIndex].Y*2;
                            Kontur_MinFlachNr = i;
                        }
                    }
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 5)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group != 0 && DAT.A.CAD_Daten[DAT.A.FileNr][i].nichtImBaumAnzeigen == false)
                    {
                        // Arcs contribute Startpunkt and Endpunkt only. Points along the arc
                        // between them are not considered.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Startpunkt.X > Kontur_MaxFlach)
                        {
                            Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Startpunkt.X;
                            Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Startpunkt.Y*2;
                            Kontur_MaxFlachNR = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Endpunkt.X > Kontur_MaxFlach)
                        {
                            Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Endpunkt.X;
                            Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Endpunkt.Y*2;
                            Kontur_MaxFlachNR = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Startpunkt.X < Kontur_MinFlach)
                        {
                            Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Startpunkt.X;
                            Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Startpunkt.Y*2;
                            Kontur_MinFlachNr = i;
                        }
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Endpunkt.X < Kontur_MinFlach)
                        {
                            Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Endpunkt.X;
                            Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].KreisBogen.Endpunkt.Y*2;
                            Kontur_MinFlachNr = i;
                        }
                    }
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == 51)
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group != 0 && DAT.A.CAD_Daten[DAT.A.FileNr][i].nichtImBaumAnzeigen == false)
                    {
                        // Rectangles contribute one diagonal pair: P4 and P2 when P1.Y is greater
                        // than P2.Y, and otherwise P1 and P3. When P1.Y equals P2.Y, the else
                        // branch is taken.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.Y > DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.Y)
                        {
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P4.X > Kontur_MaxFlach)
                            {
                                Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P4.X;
                                Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P4.Y*2;
                                Kontur_MaxFlachNR = i;
                            }
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X > Kontur_MaxFlach)
                            {
                                Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X;
                                Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.Y*2;
                                Kontur_MaxFlachNR = i;
                            }
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P4.X < Kontur_MinFlach)
                            {
                                Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P4.X;
                                Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P4.Y*2;
                                Kontur_MinFlachNr = i;
                            }
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X < Kontur_MinFlach)
                            {
                                Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.X;
                                Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P2.Y*2;
                                Kontur_MinFlachNr = i;
                            }
                        }
                        else
                        {
                            // Runs the same four minimum and maximum tests as the branch above,
                            // using P1 and P3.
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X > Kontur_MaxFlach)
                            {
                                Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X;
                                Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.Y*2;
                                Kontur_MaxFlachNR = i;
                            }
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P3.X > Kontur_MaxFlach)
                            {
                                Kontur_MaxFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P3.X;
                                Kontur_MaxFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P3.Y*2;
                                Kontur_MaxFlachNR = i;
                            }
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X < Kontur_MinFlach)
                            {
                                Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.X;
                                Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P1.Y*2;
                                Kontur_MinFlachNr = i;
                            }
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P3.X < Kontur_MinFlach)
                            {
                                Kontur_MinFlach = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P3.X;
                                Kontur_MinFlach_Radius = DAT.A.CAD_Daten[DAT.A.FileNr][i].Rechteck.P3.Y*2;
                                Kontur_MinFlachNr = i;
                            }
                        }
                    }
                }
            }
        
            // The minimum-X closing line takes the color of the entity that supplied the minimum,
            // with 1f passed as the last argument to OPGL_Objektcolor_Set.
            OPGL_Objektcolor_Set(Kontur_MinFlachNr, DAT.A.CAD_Daten[DAT.A.FileNr][Kontur_MinFlachNr].EbeneNr, 1f);
            // P1 and P2 are reused for the second line below, with their X and Y overwritten.
            PUNKT P1 = new PUNKT();
            P1.X = Kontur_MinFlach;
            // The lower end of the line is at Di/2. P2 gets the endpoint's original Y back by
            // halving the doubled value.
            P1.Y = Kontur_MinFlachDia/2;
            PUNKT P2 = new PUNKT();
            P2.X = Kontur_MinFlach;
            P2.Y = Kontur_MinFlach_Radius/2;
            // The line is drawn only if Di is smaller than twice the endpoint's Y, that is, if the
            // endpoint lies above Di/2. For example, Di 20 and endpoint Y 15 give 20 < 30, so a
            // line from Y 10 to Y 15 is drawn at Kontur_MinFlach. With endpoint Y 8 the test 20 <
            // 16 fails and nothing is drawn.
            if(Kontur_MinFlachDia < Kontur_MinFlach_Radius) 
            OPGL_GeradeDraw(P1, P2, 0, 0, true, true);
            // The maximum-X end is handled the same way, using its own entity color, X and doubled
            // Y.
            OPGL_Objektcolor_Set(Kontur_MaxFlachNR, DAT.A.CAD_Daten[DAT.A.FileNr][Kontur_MaxFlachNR].EbeneNr, 1f);
            P1.X = Kontur_MaxFlach;
            P1.Y = Kontur_MaxFlachDia/2;
            P2.X = Kontur_MaxFlach;
            P2.Y = Kontur_MaxFlach_Radius/2;
            // Uses the same rule as the minimum end: the line is drawn only when the endpoint's Y
            // lies above Di/2.
            if(Kontur_MaxFlachDia < Kontur_MaxFlach_Radius) 
                OPGL_GeradeDraw(P1, P2, 0, 0, true, true);
        }
    }
}
