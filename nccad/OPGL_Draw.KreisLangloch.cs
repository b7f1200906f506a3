/*
 * Draws circles, slots and single points of the current CAD file with immediate-mode OpenGL and
 * records their snap points while drawing. Each object-drawing method reads its geometry from the
 * file's CAD data, or from the temporary object list when TempFlag is set. It wraps the drawing in
 * Transformation_Setzen and Transformation_Zuruecksetzen for the layer, then appends snap-point
 * records. Objects numbered above zero feed the file's main snap list, but only while no trim or
 * extend button is checked; object 0 feeds a separate temporary snap list, and temporary-flag
 * calls add none. Slots are built from two lines and two half-circle arcs that are passed to the
 * shared line and arc drawing methods.
 */
using System;
using System.Windows.Forms;
using STRUDAT;

using OpenGLSharp.SceneGraph;
using DllImport;
using MAGL;
using PUNKT = STRUDAT.Strukturen.PUNKT;
using KREISUNDBOGEN = STRUDAT.Strukturen.KREISUNDBOGEN;
using LANGLOCH = STRUDAT.Strukturen.LANGLOCH;

namespace nccad
{
    public partial class OPGL_Draw
    {

        /// <summary>
        /// Draws one circle of the given object number on layer EbeneNr as a polygon loop, then
        /// registers its start point and centre as snap points.
        /// </summary>
        public void OPGL_KreisDraw(Int32 Objektnummer, Int32 EbeneNr, Boolean TempFlag)
        {
            Double radius;
            PUNKT mittelpunkt = new PUNKT();
            PUNKT LinksMitte = new PUNKT();
            PUNKT p = new PUNKT();

            // Every path through the method ends at Transformation_Zuruecksetzen with the same
            // layer number, so any early return added between the two calls would also have to
            // reset the transformation.
            Transformation_Setzen(EbeneNr);

            if (!TempFlag)
            {
                // Radius and centre come from the current file's object list. In the other branch
                // they come from frmMaster.CAD_Daten_Temp at the same index, and no snap points
                // follow because both snap branches require TempFlag to be false.
                mittelpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
                radius = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Radius;
                float Tiefe = ((float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe);
            }
            else
            {
                mittelpunkt = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen.M;
                radius = frmMaster.CAD_Daten_Temp[Objektnummer].KreisBogen.Radius;
                float Tiefe = ((float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe);
            }

            // Z of every point used for drawing is set to 0, so the circle lies flat in the
            // layer's XY plane whatever depth the stored centre carries.
            mittelpunkt.Z = 0;
            LinksMitte.Z = 0;
            p.Z = 0;

            // The outline is drawn only for Betriebsmode 1, 3, 4, 7 or 15. In any other mode the
            // method still sets and resets the transformation and registers snap points, but it
            // emits no vertices.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                // The first vertex lies at angle 0, at centre X plus the radius and at centre Y.
                LinksMitte.X = mittelpunkt.X + radius; LinksMitte.Y = mittelpunkt.Y; LinksMitte.Z = mittelpunkt.Z;
                // The segment count depends on the radius, and w is the angle step, chosen so that
                // Anzahl steps make one full turn.
                int Anzahl = TrigonometrieGeometrie.AnzahlKreisSegmenteBerechnen(radius);
                double w = (2 * Math.PI) / Anzahl;
                double WinkelD = 0;
                // Only vertex calls occur between glBegin and glEnd, as immediate-mode OpenGL
                // requires.
                OpenGL.glBegin(OpenGL.GL_LINE_LOOP);
                OpenGL.glVertex3f((float)LinksMitte.X, (float)LinksMitte.Y, (float)LinksMitte.Z);
                // The loop adds Anzahl - 1 more vertices, and GL_LINE_LOOP closes the last one
                // back to the first. Example: Anzahl 4 gives w = π/2 and vertices at 0°, 90°, 180°
                // and 270°, a square whose closing edge runs from 270° back to 0°.
                for (int i = 1; i < Anzahl; i++)
                {
                    WinkelD += w;
                    LinksMitte.Y = Math.Sin(WinkelD) * radius + mittelpunkt.Y;
                    LinksMitte.X = Math.Cos(WinkelD) * radius + mittelpunkt.X;
                    LinksMitte.Z = mittelpunkt.Z;
                    OpenGL.glVertex3f((float)LinksMitte.X, (float)LinksMitte.Y, (float)LinksMitte.Z);
                }
                OpenGL.glEnd();
            }

            // Snap records go to the main list only for stored objects above 0, and only when none
            // of the five trim or extend buttons is checked. While those tools are active, this
            // circle adds nothing to the main list.
            if (Objektnummer > 0 && !TempFlag)
            {
                // Fangpunkte nur übernehmen, wenn kein Trimmen oder Verlängern aktiv ist
                if ((myMaster.btnTrimmen.Checked == false)
                    &&  (myMaster.btnTrimmen2Zeichnungsteile.Checked == false)
                    && (myMaster.btnTrimmenVerlaengern.Checked == false)
                    && (myMaster.btnVerlaengern.Checked == false)
                    && (myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
                   )
                {
                    // Each record follows the same pattern. IncFang_Punkte is called with the list
                    // and the current counter FangPunkteNr, the slot at that counter is filled
                    // with point, type 0, object number and the object's visibility, and the
                    // counter is then incremented so the next record lands in the next slot.
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    // The second record is the centre M, so a circle contributes two snap points
                    // in this order: start point, then centre.
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                }
            }
            else if (Objektnummer == 0 && !TempFlag)
            {
                // Object number 0 writes into the temporary snap list with its own counter
                // FangPunkteNrTemp. It ignores the trim and extend buttons and marks both records
                // visible, while still reading its points from entry 0 of the file's object list.
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.M;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
            }

            Transformation_Zuruecksetzen(EbeneNr);
        }

        /// <summary>
        /// Draws a slot (Langloch) as two straight edges and two half-circle ends, then registers
        /// its four end points, and in one case its origin, as snap points. The geometry source and
        /// the choice of snap list follow the same TempFlag and object-number rules as the circle
        /// method.
        /// </summary>
        public void OPGL_LanglochDraw(Int32 Objektnummer, Int32 EbeneNr, Boolean TempFlag)
        {
            PUNKT P1 = new PUNKT();
            PUNKT P2 = new PUNKT();

            KREISUNDBOGEN kb1 = new KREISUNDBOGEN();
            KREISUNDBOGEN kb2 = new KREISUNDBOGEN();

            LANGLOCH xLangLoch = new LANGLOCH();

            Transformation_Setzen(EbeneNr);

            // The slot record is read once into xLangLoch for drawing. The snap-point code further
            // down reads the stored object list again directly.
            if (!TempFlag)
                xLangLoch = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch;
            else
                xLangLoch = frmMaster.CAD_Daten_Temp[Objektnummer].Langloch;

            // The straight edges join SP1 to EP2 and EP1 to SP2, drawn through
            // OPGL_GeradeDraw_Fraesen with Z forced to 0. These two lines are drawn for every
            // mirror setting.
            P1.X = xLangLoch.SP1.X;
            P1.Y = xLangLoch.SP1.Y;
            P1.Z = 0;
            P2.X = xLangLoch.EP2.X;
            P2.Y = xLangLoch.EP2.Y;
            P2.Z = 0;
            OPGL_GeradeDraw_Fraesen(P1, P2, 0);        //SP1 <-> EP2


            P1.X = xLangLoch.EP1.X;
            P1.Y = xLangLoch.EP1.Y;
            P1.Z = 0;
            P2.X = xLangLoch.SP2.X;
            P2.Y = xLangLoch.SP2.Y;
            P2.Z = 0;
            OPGL_GeradeDraw_Fraesen(P1, P2, 0);        //EP1 <-> SP2


            // Each end arc is given only by its start point, end point and a 180 central angle;
            // kb1 runs from SP1 to EP1 and kb2 from SP2 to EP2. BogenAusP1P2Winkel returns the
            // completed arc, and the result replaces kb1 and kb2 before they are drawn.
            kb1.Startpunkt.X = xLangLoch.SP1.X;
            kb1.Startpunkt.Y = xLangLoch.SP1.Y;
            kb1.Startpunkt.Z = 0;
            kb1.Endpunkt.X = xLangLoch.EP1.X;
            kb1.Endpunkt.Y = xLangLoch.EP1.Y;
            kb1.Endpunkt.Z = 0;
            kb1.Zentriwinkel = 180;

            kb2.Startpunkt.X = xLangLoch.SP2.X;
            kb2.Startpunkt.Y = xLangLoch.SP2.Y;
            kb2.Startpunkt.Z = 0;
            kb2.Endpunkt.X = xLangLoch.EP2.X;
            kb2.Endpunkt.Y = xLangLoch.EP2.Y;
            kb2.Endpunkt.Z = 0;
            kb2.Zentriwinkel = 180;

            kb1 = TrigonometrieGeometrie.BogenAusP1P2Winkel(kb1);
            kb2 = TrigonometrieGeometrie.BogenAusP1P2Winkel(kb2);

            // Only the two lowest bits of SpiegelFlag are tested. Values 0 and 3 draw both arcs,
            // while 1 or 2 draw none here, leaving only the straight edges. Example: SpiegelFlag 6
            // gives 6 & 3 = 2, so no arcs are drawn.
            switch (xLangLoch.SpiegelFlag & 0X03)
            {
                case 0:     //kein Spiegeln
                case 3:     //Spiegel x und y (bedeutet 1x um Z-Achse drehen)
                    OPGL_BogenDraw(kb1, 0);
                    OPGL_BogenDraw(kb2, 0);
                    break;
                default:
                    break;
            }

            if (Objektnummer > 0 && !TempFlag)
            {
                // Fangpunkte nur übernehmen, wenn kein Trimmen oder Verlängern aktiv ist
                if ((myMaster.btnTrimmen.Checked == false)
                    && (myMaster.btnTrimmen2Zeichnungsteile.Checked == false)
                    && (myMaster.btnTrimmenVerlaengern.Checked == false)
                    && (myMaster.btnVerlaengern.Checked == false)
                    && (myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
                    )
                {
                    // Four snap records are added in the order SP1, SP2, EP1, EP2. Each carries
                    // type 0, the object number and the object's visibility, and each advances
                    // FangPunkteNr by one.
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.SP1;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.SP2;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.EP1;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.EP2;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;

                    // IncFang_Punkte is called once more before the check. Only when the object's
                    // Rechteck.Flag_BP is 5 is the next slot filled with the object's Origin and
                    // the counter advanced, giving five records instead of four.
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5)
                    {
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                        frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                        DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                    }
                }
            }
            else if (Objektnummer == 0 && !TempFlag)
            {
                // For object 0, the same four points go into the temporary snap list, plus the
                // origin under the same Flag_BP condition. They are marked visible, and the trim
                // and extend buttons are not checked.
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.SP1;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.SP2;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.EP1;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Langloch.EP2;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck.Flag_BP == 5)
                {
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Origin;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                    frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
                }
            }
            Transformation_Zuruecksetzen(EbeneNr);
        }

        /// <summary>
        /// Draws point object n as one blended OpenGL point and registers it as a snap point under
        /// the same rules as the circle and slot methods. It goes to the main list for n above 0
        /// unless a trim or extend tool is active, to the temporary list for n equal to 0, and
        /// nowhere when TempFlag is set.
        /// </summary>
        public void OPGL_PunktDraw(Int32 n, Int32 EbeneNr, Boolean TempFlag)
        {
            PUNKT p = new PUNKT();

            Transformation_Setzen(EbeneNr);

            if (!TempFlag)
                p = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
            else
                p = frmMaster.CAD_Daten_Temp[n].Punkt;


            // With RunsWin10 set, the point is 2.5 pixels and unsmoothed; otherwise it is 5 pixels
            // with GL_POINT_SMOOTH. Blending with source alpha lets the smoothed edges fade into
            // the background.
            if (DAT.A.RunsWin10)
            {
                OpenGL.glPointSize(2.5f);
            }
            else
            {
                OpenGL.glPointSize(5);
                OpenGL.glEnable(OpenGL.GL_POINT_SMOOTH);
            }

            OpenGL.glEnable(OpenGL.GL_BLEND);
            OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);

            OpenGL.glBegin(OpenGL.GL_POINTS);
            OpenGL.glVertex3f((float)p.X, (float)p.Y, 0);
            OpenGL.glEnd();

            // Smoothing is disabled only in the case that enabled it, and blending is always
            // disabled afterwards. The point size stays at the value set above.
            if (!DAT.A.RunsWin10) OpenGL.glDisable(OpenGL.GL_POINT_SMOOTH);
            OpenGL.glDisable(OpenGL.GL_BLEND);

            if (n > 0 && !TempFlag)
            {
                // Fangpunkte nur übernehmen, wenn kein Trimmen oder Verlängern aktiv ist
                if ((myMaster.btnTrimmen.Checked == false)
                    && (myMaster.btnTrimmen2Zeichnungsteile.Checked == false)
                    && (myMaster.btnTrimmenVerlaengern.Checked == false)
                    && (myMaster.btnVerlaengern.Checked == false)
                    && (myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
                    )
                {
                    // A single record holds the point itself with type 0, object number n and the
                    // object's visibility.
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = n;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][n].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                }
            }
            else if (n == 0 && !TempFlag)
            {
                // For n equal to 0, the point goes to the temporary snap list, marked visible.
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][n].Punkt;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = n;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
            }
            Transformation_Zuruecksetzen(EbeneNr);
        }

        //Workaround für OPGL_Punkt Mittelpunktdraw(Punkt aus array hat sich quasi selbst gezeichnet)
        public void OPGL_PunktDraw(PUNKT Punkt)
        {
            // Draws a given point with the same size, smoothing and blending rules as the object
            // version. It reads no object data, sets no layer transformation and adds no snap
            // points, so the point is drawn in whatever transformation the caller has current.
            if (DAT.A.RunsWin10)
            {
                OpenGL.glPointSize(2.5f);
            }
            else
            {
                OpenGL.glPointSize(5);
                OpenGL.glEnable(OpenGL.GL_POINT_SMOOTH);
            }

            OpenGL.glEnable(OpenGL.GL_BLEND);
            OpenGL.glBlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);

            OpenGL.glBegin(OpenGL.GL_POINTS);
            OpenGL.glVertex3f((float)Punkt.X, (float)Punkt.Y, 0);
            OpenGL.glEnd();

            if (!DAT.A.RunsWin10) OpenGL.glDisable(OpenGL.GL_POINT_SMOOTH);
            OpenGL.glDisable(OpenGL.GL_BLEND);
        }
    }
}
