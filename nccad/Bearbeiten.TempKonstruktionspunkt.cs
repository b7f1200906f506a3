/*
 * Sets up a drag of one point of a drawing object. The object's record is written into slot 0 of
 * the current file's CAD data. The shared frmMaster.CADValTemp is then loaded so that the point
 * equal to frmMaster.KonstruktionsPunkt becomes the moving point and the rest of the shape stays
 * fixed. The object's CAD code selects the handling for lines, circles, arcs, axis-aligned
 * rectangles, polygons, diameter rectangles, tangent chords and ellipses. Ready flags on
 * CADValTemp mark which values are fixed, and for arcs MoveFlag records which point matched. The
 * method returns nothing: its results are the slot-0 record, CADValTemp, MoveFlag,
 * frmMaster.Stuetzpunkte_Polygon, frmMaster.CAD_Daten_Temp and the dialog text boxes.
 */
#define debug
using STRUDAT.Strukturen;
using STRUDAT;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using TrigGeo = MAGL.TrigonometrieGeometrie;

namespace nccad
{
    partial class Bearbeiten
    {

        #region "Objektpunkt verschieben"

        // Beim Objekt verschieben ('move') muss auch der Konstruktionspunkt auf das Reale Objekt transferiert werden
        internal static void CAD_TempKonstruktionspunkt_verschieben(int Objektnummer, frmMaster MyForm)
        {

            // These locals hold the selected object's line, circle, arc, rectangle and ellipse
            // data, each read in the case that needs it; tempObjRechteck serves both rectangle
            // cases.
            GERADE tempObjGerade;
            KREISUNDBOGEN tempObjKreisBogen;
            // tempObjEzKreisBogen is the one local that gets changed and not only read: the arc
            // case replaces its start point or centre before it may be passed to
            // TrigGeo.KreisBogenBerechnen.
            KREISUNDBOGEN tempObjEzKreisBogen;
            RECHTECK tempObjRechteck;
            ELLIPSE tempObjEllipse;

            // Slot 0 of the current file's object list is the temporary object. The chosen
            // object's whole record goes there first, so fields that no case below overwrites keep
            // the object's own values.
            DAT.A.CAD_Daten[DAT.A.FileNr][0] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer];			// Objektdatensatz von Objnr. in 'Temp' schreiben

			// The switch uses CADCode(), while the dialog branches further down compare the Typ
			// field against the integer value of a CAD_CODES member. There is no default case, so
			// for any CAD code not listed, the slot-0 write above is the only effect; CADValTemp,
			// MoveFlag and the dialogs stay as they were.
			switch (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].CADCode())
			{
                #region "Gerade"
                // For a plain line, the endpoint equal to KonstruktionsPunkt moves and the other
                // endpoint stays put.
                case CAD_CODES.M_CAD_G1:
                    //Case 2
                    tempObjGerade = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade;
                    // Points match by exact floating-point equality of X and Y only, and Z is
                    // ignored, so KonstruktionsPunkt must hold the very coordinates stored in the
                    // object. If neither endpoint matches, CADValTemp.P1 and P2 keep whatever they
                    // held before this call, and those old values are written into slot 0 below.
                    if (tempObjGerade.P1.X == frmMaster.KonstruktionsPunkt.X && tempObjGerade.P1.Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        // Matching P1 swaps the ends, so that here too CADValTemp.P1 is the fixed
                        // end and P2 the moving one. For example, line (0,0)-(10,0) matched at
                        // (0,0) gives fixed P1 (10,0) and moving P2 (0,0).
                        frmMaster.CADValTemp.P1 = tempObjGerade.P2;
                        frmMaster.CADValTemp.P2 = tempObjGerade.P1;
                    }
                    else if (tempObjGerade.P2.X == frmMaster.KonstruktionsPunkt.X && tempObjGerade.P2.Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        // Matching P2 keeps the stored order, which already has the moving point
                        // second.
                        frmMaster.CADValTemp.P1 = tempObjGerade.P1;
                        frmMaster.CADValTemp.P2 = tempObjGerade.P2;
                    }
                    // Setting P1Ready and clearing P2Ready mark the first point as fixed and the
                    // second as still open.
                    frmMaster.CADValTemp.P1Ready = true;
                    frmMaster.CADValTemp.P2Ready = false;
                    // The type and technology of slot 0 follow the original object, and Visible is
                    // set true whatever value the original record held.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;
                    // Slot 0's line is rewritten from CADValTemp, so the temporary line carries
                    // the possibly swapped endpoint order rather than the stored one.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.X = frmMaster.CADValTemp.P1.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Y = frmMaster.CADValTemp.P1.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Z = frmMaster.CADValTemp.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.X = frmMaster.CADValTemp.P2.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Y = frmMaster.CADValTemp.P2.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Z = frmMaster.CADValTemp.P2.Z;

                    // TrigGeo.GeradeBerechnenP1P2 receives slot 0's line by reference only after
                    // all six coordinates are written, so it works on the reordered endpoints.
                    TrigGeo.GeradeBerechnenP1P2(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade);
                    break;
                #endregion
                #region "KreisBogen"
                // For a full circle the centre stays and the point on the rim moves. There is no
                // match test here: KonstruktionsPunkt is taken as it is.
                case CAD_CODES.M_CAD_KB:
                    //Case 4
                    tempObjKreisBogen = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen;
                    // The stored centre becomes CADValTemp.M, and KonstruktionsPunkt itself
                    // becomes the moving point P1.
                    frmMaster.CADValTemp.M = tempObjKreisBogen.M;
                    frmMaster.CADValTemp.P1 = frmMaster.KonstruktionsPunkt;
                    // The radius is the planar distance from the centre to the grabbed point, with
                    // Z not counted. For example, centre (2,1) and point (5,5) give sqrt(3*3 +
                    // 4*4) = 5.
                    frmMaster.CADValTemp.R = Math.Sqrt(
                        (frmMaster.CADValTemp.P1.X - frmMaster.CADValTemp.M.X) * (frmMaster.CADValTemp.P1.X - frmMaster.CADValTemp.M.X) +
                        (frmMaster.CADValTemp.P1.Y - frmMaster.CADValTemp.M.Y) * (frmMaster.CADValTemp.P1.Y - frmMaster.CADValTemp.M.Y));
                    // MReady marks the centre as fixed and the cleared RReady leaves the radius
                    // open. Slot 0's circle data are not recomputed in this case.
                    frmMaster.CADValTemp.MReady = true;
                    frmMaster.CADValTemp.RReady = false;

                    // As in every case, slot 0 takes the original's type and technology and is set
                    // visible.
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;

                    // Dialog positions are shown relative to ZeichBezugX and ZeichBezugY, with
                    // three decimals in invariant culture. The decimal separator is therefore '.',
                    // and the comma only separates X from Y. For example, centre (112.5, 40) with
                    // origin (100, 50) shows "12.500,-10.000".
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = (frmMaster.CADValTemp.M.X - frmMaster.ZeichBezugX).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.M.Y - frmMaster.ZeichBezugY).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture);
                    // Z values go into their own text box, without any origin offset.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = frmMaster.CADValTemp.M.Z.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

                    // Box 3 shows KonstruktionsPunkt, which is now CADValTemp.P1, again relative
                    // to the drawing origin.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture);
                    // Box 4 gets the grabbed point's Z. The diameter and radius boxes that follow
                    // read the stored radius of the object at DAT.A.Marked_Objects[1]; they use
                    // neither Objektnummer nor the CADValTemp.R computed above. The diameter is
                    // twice that radius, so radius 7.25 shows "14.500" and "7.250".
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = (frmMaster.CADValTemp.P1.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                    // Text5 auf Durchmesser
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = (2 * DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Radius).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture);
                    // Text 7 auf Radius
                    frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].KreisBogen.Radius).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture);
                    break;
                #endregion
                #region "Bogen"
                // The three arc types share one branch. Which of start point, end point or centre
                // equals KonstruktionsPunkt decides what moves, and MoveFlag records the choice as
                // 1, 2 or 3.
                case CAD_CODES.M_CAD_BOG:
                case CAD_CODES.M_CAD_EZBOG:
                case CAD_CODES.M_CAD_EZBOG_MAX:
                    //Case 5, 10, 11
                    tempObjEzKreisBogen = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen;

                    // The start point is tested first, then the end point. The else branch never
                    // compares against M, so it also runs when no point matches at all, and then
                    // takes KonstruktionsPunkt as the new centre.
                    if (tempObjEzKreisBogen.Startpunkt.X == frmMaster.KonstruktionsPunkt.X &&
                        tempObjEzKreisBogen.Startpunkt.Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        // When the start point matches, the local arc's start is replaced by the
                        // stored end point. Both CADValTemp.P1 and P2 then receive that end point.
                        // This local arc, with the changed start, is what
                        // TrigGeo.KreisBogenBerechnen gets further down for the EZBOG types.
                        tempObjEzKreisBogen.Startpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
                        frmMaster.CADValTemp.P1 = tempObjEzKreisBogen.Startpunkt;
                        frmMaster.CADValTemp.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
                        frmMaster.CADValTemp.M = tempObjEzKreisBogen.M;
                        // MoveFlag 1 marks a match on the start point.
                        frmMaster.MoveFlag = 1;
                    }
                    else if (tempObjEzKreisBogen.Endpunkt.X == frmMaster.KonstruktionsPunkt.X && tempObjEzKreisBogen.Endpunkt.Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        // When the end point matches, the start assignment puts back the stored
                        // start, so the local arc stays as stored and P1 and P2 keep the stored
                        // order. MoveFlag 2 marks this case.
                        tempObjEzKreisBogen.Startpunkt = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Startpunkt;
                        frmMaster.CADValTemp.P1 = tempObjEzKreisBogen.Startpunkt;
                        frmMaster.CADValTemp.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].KreisBogen.Endpunkt;
                        frmMaster.CADValTemp.M = tempObjEzKreisBogen.M;
                        frmMaster.MoveFlag = 2;
                    }
                    else
                    {
                        // In the fallback, KonstruktionsPunkt becomes both the local arc's centre
                        // and CADValTemp.M, and the endpoints stay as stored. MoveFlag 3 marks
                        // this case.
                        tempObjEzKreisBogen.M = frmMaster.KonstruktionsPunkt;
                        frmMaster.CADValTemp.P1 = tempObjEzKreisBogen.Startpunkt;
                        frmMaster.CADValTemp.P2 = tempObjEzKreisBogen.Endpunkt;
                        frmMaster.CADValTemp.M = tempObjEzKreisBogen.M;
                        frmMaster.MoveFlag = 3;
                    }

                    // In all three MoveFlag cases, both endpoints count as ready and the centre as
                    // open.
                    frmMaster.CADValTemp.P1Ready = true;
                    frmMaster.CADValTemp.P2Ready = true;
                    frmMaster.CADValTemp.MReady = false;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;


                    // Dialog text is written only in Betriebsmode 1, 3, 4, 6 or 15, and so is the
                    // recomputed slot-0 arc for the EZBOG types. In any other mode the arc case
                    // ends after the flags and type data above, and slot 0 keeps the unchanged
                    // copy of the arc.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4 ||
                        DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6
                        || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
                    {
                        // The inner branches compare the stored Typ. M_CAD_BOG fills
                        // DialogZeichnungsteil, M_CAD_EZBOG fills GravurBogenDialog and
                        // M_CAD_EZBOG_MAX fills GravurBogenDialogMaxEz.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_CODES.M_CAD_BOG)
                        {
                            // Bogendialog
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            // Each position is followed by its own Z box, so boxes 1 to 6 hold
                            // start, end and centre as pairs of "X,Y" and Z.
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = (frmMaster.CADValTemp.P1.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = (frmMaster.CADValTemp.P2.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

                            // The centre box shows CADValTemp.M, which in the fallback case is
                            // KonstruktionsPunkt and not the stored centre. For M_CAD_BOG, slot
                            // 0's arc data are not recomputed.
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = (frmMaster.CADValTemp.M.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.M.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text = (frmMaster.CADValTemp.M.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_CODES.M_CAD_EZBOG)
                        {
                            // Kreisbogendialog
                            frmMaster.GravurBogenDialog.txtPosition1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.GravurBogenDialog.txtPosition2.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);

                            // Slot 0's arc is replaced by the result of
                            // TrigGeo.KreisBogenBerechnen on the local arc as changed above. The
                            // centre box below reads the local arc's M, not the centre of the
                            // returned arc.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = TrigGeo.KreisBogenBerechnen(tempObjEzKreisBogen);
                            frmMaster.GravurBogenDialog.txtMittelpunkt.Text = (tempObjEzKreisBogen.M.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjEzKreisBogen.M.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_CODES.M_CAD_EZBOG_MAX)
                        {
                            // Kreisbogendialog
                            frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);

                            // This is the same sequence as for M_CAD_EZBOG, writing to
                            // GravurBogenDialogMaxEz instead.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].KreisBogen = TrigGeo.KreisBogenBerechnen(tempObjEzKreisBogen);
                            frmMaster.GravurBogenDialogMaxEz.txtMittelpunkt.Text = (tempObjEzKreisBogen.M.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjEzKreisBogen.M.Y - 
                                frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    break;
                #endregion
                #region "Rechteck"
                // For the rectangle types, a corner equal to KonstruktionsPunkt moves while its
                // partner corner stays fixed.
                case CAD_CODES.M_CAD_R1: 
                case CAD_CODES.M_CAD_RG:
                case CAD_CODES.M_CAD_RM:
                case CAD_CODES.M_CAD_R1_FREI:
                    //Case 3, 9, 8, 17
                    tempObjRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck;
                    // Only rectangles whose Winkel1 is exactly 0, π/2, π or 3π/2 are handled. The
                    // test uses exact double equality, so an angle that differs from these by any
                    // rounding skips the whole case. CADValTemp then stays untouched, and slot 0
                    // remains a plain copy of the object.
                    if (tempObjRechteck.Winkel1 == 0 || tempObjRechteck.Winkel1 == Math.PI || tempObjRechteck.Winkel1 == 3 * Math.PI / 2
                        || tempObjRechteck.Winkel1 == Math.PI / 2)
                    {
                        // Corners pair up as P1 with P2 and P3 with P4. Matching one corner makes
                        // its partner the fixed CADValTemp.P1, and CADValTemp.P2 is set to
                        // KonstruktionsPunkt itself. If no corner matches, P1 and P2 keep their
                        // earlier values.
                        if (tempObjRechteck.P1.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P1.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P2;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        else if (tempObjRechteck.P2.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P2.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P1;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        else if (tempObjRechteck.P3.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P3.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P4;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        else if (tempObjRechteck.P4.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P4.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P3;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        // As in the line case, the fixed corner is marked ready and the moving
                        // corner open.
                        frmMaster.CADValTemp.P1Ready = true;
                        frmMaster.CADValTemp.P2Ready = false;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;

                        // M_CAD_R1 and M_CAD_R1_FREI share one DialogZeichnungsteil layout.
                        // M_CAD_RG also uses GravurDialog, and M_CAD_RM also uses
                        // GravurDialog_max_mz.
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == ((int)CAD_CODES.M_CAD_R1)) ||
                            (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == ((int)CAD_CODES.M_CAD_R1_FREI)))
                        {
                            // Boxes 11 and 12 show the object's stored corners P3 and P4, not the
                            // corners held in CADValTemp.
                            frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = tempObjRechteck.P3.X.ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = tempObjRechteck.P4.X.ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + tempObjRechteck.P4.Y.ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            // Boxes 1 to 4 show the fixed corner and the moving corner, which
                            // equals KonstruktionsPunkt, each followed by its Z value.
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = (frmMaster.CADValTemp.P1.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = (frmMaster.CADValTemp.P2.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            // Slot 0's rectangle is recomputed by TrigGeo.RechteckBerechnen from
                            // the stored rectangle in tempObjRechteck, not from the CADValTemp
                            // corners.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = TrigGeo.RechteckBerechnen(tempObjRechteck);
                            // Midpoint, length and width are then read from tempObjRechteck, not
                            // from the rectangle just written to slot 0. Length and width share
                            // box 7 as "length,width", for example "40.000,25.000".
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = (tempObjRechteck.Mittelpunkt.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = (tempObjRechteck.Laenge).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.Breite).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == ((int)CAD_CODES.M_CAD_RG))
                        {
                            //Gravur-Rechteck

                            frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (tempObjRechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (tempObjRechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);

                            // For M_CAD_RG, the two positions go to GravurDialog while their Z
                            // values go to DialogZeichnungsteil boxes 2 and 4.
                            frmMaster.GravurDialog.txtPosition1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = frmMaster.CADValTemp.P1.Z.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.GravurDialog.txtPosition2.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = frmMaster.CADValTemp.P2.Z.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

                            // The recompute happens before the GravurDialog midpoint and size are
                            // set, but those values still come from tempObjRechteck.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = TrigGeo.RechteckBerechnen(tempObjRechteck);
                            frmMaster.GravurDialog.txtMittelpunkt.Text = (tempObjRechteck.Mittelpunkt.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.GravurDialog.txtLaengeBreite.Text = (tempObjRechteck.Laenge).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.Breite).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == ((int)CAD_CODES.M_CAD_RM))
                        {
                            //Gravur-Rechteck

                            frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = (tempObjRechteck.P3.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.P3.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = (tempObjRechteck.P4.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (tempObjRechteck.P4.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);

                            // M_CAD_RM follows the RG branch on GravurDialog_max_mz, but sets no
                            // midpoint or size text.
                            frmMaster.GravurDialog_max_mz.txtPosition1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = frmMaster.CADValTemp.P1.Z.ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);

                            frmMaster.GravurDialog_max_mz.txtPosition2.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3",
                                System.Globalization.CultureInfo.InvariantCulture);
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = frmMaster.CADValTemp.P2.Z.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            // Here slot 0 is recomputed last, after all text boxes are filled,
                            // again from the stored rectangle.
                            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = TrigGeo.RechteckBerechnen(tempObjRechteck);
                        }
                    }
                    break;
                #endregion
                #region "Polygon"
                // For the polygon types, the stored support points are copied into
                // frmMaster.Stuetzpunkte_Polygon. The drag is shown through line segments: slot
                // 0's type becomes M_CAD_G1 instead of the polygon's type.
                case CAD_CODES.M_CAD_DXF_POLY:
                case CAD_CODES.M_CAD_DXF_POLY1:
                case CAD_CODES.M_CAD_POLY:
                case CAD_CODES.M_CAD_POLY_OPEN:
                    //Case 6, 14, 15, 52


                    int n = frmMaster.Stuetzpunkte_Polygon.Length;// Vorhandene Stuetzpunkte löschen
                    // Old entries are cleared before the resize. Array.Resize keeps existing
                    // elements up to the new length, so it is the copy loop below that fills every
                    // slot with this polygon's points.
                    Array.Clear(frmMaster.Stuetzpunkte_Polygon, 0, n);	// Feld löschen
                    // LastIndex is the highest point index, so the count is one more. A polygon
                    // with LastIndex 4 has 5 points, and the array is sized to 5.
                    frmMaster.AnzahlStuetzpunkte = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex + 1;
                    Array.Resize<PUNKT>(ref frmMaster.Stuetzpunkte_Polygon, frmMaster.AnzahlStuetzpunkte);

                    // Points 0 to LastIndex inclusive are copied, so AnzahlStuetzpunkte matches
                    // the array length for the index checks below.
                    for (int i = 0; i <= DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.LastIndex; i++)
                    {
                        frmMaster.Stuetzpunkte_Polygon[i] = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Polygon.Points[i];
                    }

                    // This branch handles a match on the first point. It reads index 1, so it
                    // needs at least two points. If the first and last points coincide, as in an
                    // outline that repeats its start, this branch wins and only the first segment
                    // is prepared.
                    if (frmMaster.Stuetzpunkte_Polygon[0].X == frmMaster.KonstruktionsPunkt.X && frmMaster.Stuetzpunkte_Polygon[0].Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        frmMaster.CADValTemp.P2.X = frmMaster.Stuetzpunkte_Polygon[0].X; // Punkt wird in 'Move' verschoben 
                        frmMaster.CADValTemp.P2.Y = frmMaster.Stuetzpunkte_Polygon[0].Y; // Siehe Einstellung in CADVorlagen
                        frmMaster.CADValTemp.P2.Z = frmMaster.Stuetzpunkte_Polygon[0].Z;

                        // Point 1 becomes the fixed neighbour in P1, while the moving point sits
                        // in P2, the same order as in the line case.
                        frmMaster.CADValTemp.P1.X = frmMaster.Stuetzpunkte_Polygon[1].X;
                        frmMaster.CADValTemp.P1.Y = frmMaster.Stuetzpunkte_Polygon[1].Y;
                        frmMaster.CADValTemp.P1.Z = frmMaster.Stuetzpunkte_Polygon[1].Z;

                        frmMaster.CADValTemp.P1Ready = true;
                        frmMaster.CADValTemp.P2Ready = false;
                        // The temporary object is a single line rather than a polygon, while its
                        // technology still follows the polygon.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = (int)CAD_CODES.M_CAD_G1;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;

                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.X = frmMaster.CADValTemp.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Y = frmMaster.CADValTemp.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Z = frmMaster.CADValTemp.P1.Z;

                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.X = frmMaster.CADValTemp.P2.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Y = frmMaster.CADValTemp.P2.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Z = frmMaster.CADValTemp.P2.Z;

                        // As in the line case, the TrigGeo call must come after both endpoints of
                        // slot 0 are written.
                        TrigGeo.GeradeBerechnenP1P2(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade);
                    }
                    else if (frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].X == frmMaster.KonstruktionsPunkt.X && frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        // When the last point matches, it becomes the moving P2 and its
                        // predecessor at count - 2 the fixed P1. For example, five points give
                        // moving index 4 and fixed index 3.
                        frmMaster.CADValTemp.P2.X = frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].X; // Punkt wird in Move verschoben 
                        frmMaster.CADValTemp.P2.Y = frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Y; // Siehe Einstellung in CADVorlagen
                        frmMaster.CADValTemp.P2.Z = frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 1].Z;

                        frmMaster.CADValTemp.P1.X = frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 2].X;
                        frmMaster.CADValTemp.P1.Y = frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 2].Y;
                        frmMaster.CADValTemp.P1.Z = frmMaster.Stuetzpunkte_Polygon[frmMaster.AnzahlStuetzpunkte - 2].Z;
                        frmMaster.CADValTemp.P1Ready = true;
                        frmMaster.CADValTemp.P2Ready = false;
                        // Slot 0 is set up as a single line, the same way as for the first point.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = (int)CAD_CODES.M_CAD_G1;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;


                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.X = frmMaster.CADValTemp.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Y = frmMaster.CADValTemp.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Z = frmMaster.CADValTemp.P1.Z;

                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.X = frmMaster.CADValTemp.P2.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Y = frmMaster.CADValTemp.P2.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Z = frmMaster.CADValTemp.P2.Z;

                        TrigGeo.GeradeBerechnenP1P2(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade);

                    }
                    else
                    {
                        // Polygon - Stützpunkt mit einem Punkt dazwischen
                        // neues Polygon mit zwei Punkten anhängen

                        for (int j = 1; j < frmMaster.AnzahlStuetzpunkte - 1; j++)
                        {
                            // Only interior indices 1 to count - 2 are searched, so both
                            // neighbours j - 1 and j + 1 exist. The loop does not stop at a match:
                            // if several interior points equal KonstruktionsPunkt, the last one
                            // found decides the result. If none matches, CADValTemp keeps its
                            // earlier values and slot 0 keeps the copied polygon with its own
                            // type.
                            if (frmMaster.Stuetzpunkte_Polygon[j].X == frmMaster.KonstruktionsPunkt.X && frmMaster.Stuetzpunkte_Polygon[j].Y == frmMaster.KonstruktionsPunkt.Y)
                            {
                                // Slot 0 gets the segment before the matched point, from j - 1
                                // (fixed) to j (moving).
                                frmMaster.CADValTemp.P1.X = frmMaster.Stuetzpunkte_Polygon[j - 1].X;
                                frmMaster.CADValTemp.P1.Y = frmMaster.Stuetzpunkte_Polygon[j - 1].Y;
                                frmMaster.CADValTemp.P1.Z = frmMaster.Stuetzpunkte_Polygon[j - 1].Z;
                                frmMaster.CADValTemp.P2.X = frmMaster.Stuetzpunkte_Polygon[j].X;
                                frmMaster.CADValTemp.P2.Y = frmMaster.Stuetzpunkte_Polygon[j].Y;
                                frmMaster.CADValTemp.P2.Z = frmMaster.Stuetzpunkte_Polygon[j].Z;
                                frmMaster.CADValTemp.P1Ready = true;
                                frmMaster.CADValTemp.P2Ready = false;

                                // As for the end points, slot 0 is set up as a visible line that
                                // takes the polygon's technology.
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = (int)CAD_CODES.M_CAD_G1;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;

                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.X = frmMaster.CADValTemp.P1.X;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Y = frmMaster.CADValTemp.P1.Y;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Z = frmMaster.CADValTemp.P1.Z;

                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.X = frmMaster.CADValTemp.P2.X;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Y = frmMaster.CADValTemp.P2.Y;
                                DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Z = frmMaster.CADValTemp.P2.Z;



                                TrigGeo.GeradeBerechnenP1P2(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade);

                                // The segment after the matched point goes into
                                // frmMaster.CAD_Daten_Temp[0], again with the matched point as P2,
                                // so both segments end at the moving point. For example, points
                                // (0,0), (10,0), (10,5) matched at (10,0) give slot 0
                                // (0,0)->(10,0) and CAD_Daten_Temp[0] (10,5)->(10,0). On this
                                // second record only Typ and the line data are set here.
                                frmMaster.CAD_Daten_Temp[0].Typ = (int)CAD_CODES.M_CAD_G1;
                                frmMaster.CAD_Daten_Temp[0].Gerade.P1.X = frmMaster.Stuetzpunkte_Polygon[j + 1].X;
                                frmMaster.CAD_Daten_Temp[0].Gerade.P1.Y = frmMaster.Stuetzpunkte_Polygon[j + 1].Y;
                                frmMaster.CAD_Daten_Temp[0].Gerade.P1.Z = frmMaster.Stuetzpunkte_Polygon[j + 1].Z;
                                frmMaster.CAD_Daten_Temp[0].Gerade.P2.X = frmMaster.Stuetzpunkte_Polygon[j].X;
                                frmMaster.CAD_Daten_Temp[0].Gerade.P2.Y = frmMaster.Stuetzpunkte_Polygon[j].Y;
                                frmMaster.CAD_Daten_Temp[0].Gerade.P2.Z = frmMaster.Stuetzpunkte_Polygon[j].Z;
                                TrigGeo.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[0].Gerade);
                            }
                        }
                    }
                    // Polygons fill no dialog boxes; their result is the prepared segments and the
                    // copied support points.
                    break;
                #endregion
                #region "Rechteck Durchmesser"
                // The diameter rectangle uses the same exact angle test, corner pairing and ready
                // flags as the rectangle case. Its dialog shows each corner's Y both as a diameter
                // and as a plain offset.
                case CAD_CODES.M_CAD_R_DREH:
                    //Case 51
                    tempObjRechteck = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Rechteck;
                    if (tempObjRechteck.Winkel1 == 0 || tempObjRechteck.Winkel1 == Math.PI || tempObjRechteck.Winkel1 == 3 * Math.PI / 2
                        || tempObjRechteck.Winkel1 == Math.PI / 2)
                    {
                        // If no corner matches, CADValTemp keeps its earlier P1 and P2, and those
                        // are what the boxes below display.
                        if (tempObjRechteck.P1.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P1.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P2;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        else if (tempObjRechteck.P2.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P2.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P1;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        else if (tempObjRechteck.P3.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P3.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P4;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        else if (tempObjRechteck.P4.X == frmMaster.KonstruktionsPunkt.X && tempObjRechteck.P4.Y == frmMaster.KonstruktionsPunkt.Y)
                        {
                            frmMaster.CADValTemp.P1 = tempObjRechteck.P3;
                            frmMaster.CADValTemp.P2 = frmMaster.KonstruktionsPunkt;
                        }
                        frmMaster.CADValTemp.P1Ready = true;
                        frmMaster.CADValTemp.P2Ready = false;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;

                        // Y-Werte zusätzlich als Durchmesser
                        frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        // The diameter is twice the Y distance from ZeichBezugY. For example, P1.Y
                        // 15 with ZeichBezugY 5 gives "20.000" here and "10.000" in box 4.
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = (frmMaster.CADValTemp.P1.Y * 2 - frmMaster.ZeichBezugY * 2).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = (frmMaster.CADValTemp.P2.X - frmMaster.ZeichBezugX).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        // Boxes 6 and 8 hold the moving corner's Y as a diameter and as a plain
                        // value, as boxes 2 and 4 do for the fixed corner.
                        frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text = (frmMaster.CADValTemp.P2.Y * 2 - frmMaster.ZeichBezugY * 2).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor8.Text = (frmMaster.CADValTemp.P2.Y - frmMaster.ZeichBezugY).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        // Slot 0's rectangle is recomputed from the stored rectangle. Length and
                        // width then go into the separate boxes 5 and 7, read from
                        // tempObjRechteck.
                        DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = TrigGeo.RechteckBerechnen(tempObjRechteck);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = (tempObjRechteck.Laenge).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                        frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = (tempObjRechteck.Breite).ToString("F3",
                            System.Globalization.CultureInfo.InvariantCulture);
                    }
                    break;
                #endregion
                #region "Tangente1"
                // The tangent chord types repeat the line handling: the same endpoint test,
                // ordering, ready flags and line recompute, with slot 0 keeping the object's own
                // type.
                case CAD_CODES.M_CAD_SEHNE_TAN1:
                case CAD_CODES.M_CAD_SEHNE_TAN2:
                    //Case 104, 103
                    tempObjGerade = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Gerade;
                    // As for the plain line, if neither endpoint matches, the earlier CADValTemp
                    // endpoints are written into slot 0.
                    if (tempObjGerade.P1.X == frmMaster.KonstruktionsPunkt.X && tempObjGerade.P1.Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        frmMaster.CADValTemp.P1 = tempObjGerade.P2;
                        frmMaster.CADValTemp.P2 = tempObjGerade.P1;
                    }
                    else if (tempObjGerade.P2.X == frmMaster.KonstruktionsPunkt.X && tempObjGerade.P2.Y == frmMaster.KonstruktionsPunkt.Y)
                    {
                        frmMaster.CADValTemp.P1 = tempObjGerade.P1;
                        frmMaster.CADValTemp.P2 = tempObjGerade.P2;
                    }
                    frmMaster.CADValTemp.P1Ready = true;
                    frmMaster.CADValTemp.P2Ready = false;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;

                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.X = frmMaster.CADValTemp.P1.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Y = frmMaster.CADValTemp.P1.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P1.Z = frmMaster.CADValTemp.P1.Z;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.X = frmMaster.CADValTemp.P2.X;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Y = frmMaster.CADValTemp.P2.Y;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade.P2.Z = frmMaster.CADValTemp.P2.Z;

                    TrigGeo.GeradeBerechnenP1P2(ref DAT.A.CAD_Daten[DAT.A.FileNr][0].Gerade);
                    break;
                #endregion
                #region "Ellipse"
                // For an ellipse the centre stays and KonstruktionsPunkt becomes the moving point,
                // taken as given without a match test. Unlike the circle case, no radius is
                // derived here and slot 0's ellipse data are not recomputed.
                case CAD_CODES.M_CAD_ELLIPSE:
                    //Case 18
                    tempObjEllipse = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Ellipse;
                    frmMaster.CADValTemp.M = tempObjEllipse.M;
                    frmMaster.CADValTemp.P1 = frmMaster.KonstruktionsPunkt;
                    // Setting MReady and clearing P1Ready mark the centre as fixed and the point
                    // as open.
                    frmMaster.CADValTemp.MReady = true;
                    frmMaster.CADValTemp.P1Ready = false;

                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Visible = true;
                    DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie;
                    // Zeichnungseigenschaften anpassen
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = (frmMaster.CADValTemp.M.X - frmMaster.ZeichBezugX).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.M.Y - frmMaster.ZeichBezugY).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture);
                    // Box 2 holds the centre's Z without any offset, and box 3 shows the moving
                    // point relative to the drawing origin.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = (frmMaster.CADValTemp.M.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = (frmMaster.CADValTemp.P1.X - frmMaster.ZeichBezugX).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture) + "," + (frmMaster.CADValTemp.P1.Y - frmMaster.ZeichBezugY).ToString("F3",
                        System.Globalization.CultureInfo.InvariantCulture);
                    // Box 4 ends the ellipse case with the moving point's Z; the other dialog
                    // boxes keep their previous text.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = (frmMaster.CADValTemp.P1.Z).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                    #endregion
            }
        }
        #endregion
    }
}
