/*
 * Extends element ZTeil1 of the current drawing A.CAD_Daten[A.FileNr] until it meets element
 * ZTeil2. Verlaengern branches on the two element types (type 2 uses the Gerade part, type 5 the
 * KreisBogen part), calls an intersection routine, and then calls one of four helpers that moves
 * one endpoint of ZTeil1 onto an intersection point. The intersection points and the
 * one/two-intersection flags are static fields of frmMaster, and the helpers read them only after
 * the intersection routine has run, so that order must be kept. The click position
 * XVerlaengert/YVerlaengert decides which end of the element moves; afterwards the helpers
 * recompute length, midpoint and angle for lines, or the central angle for arcs.
 */
using System;
using System.Windows.Forms;
using STRUDAT;
using STRUDAT.Strukturen;
using MAGL;
using DAT;
using MISC;
using Sprache_nccad;

namespace nccad
{
    partial class Umwandlung
    {
        /// <summary>
        /// ZTeil1 is the element that gets changed and ZTeil2 only supplies the target; only the
        /// type combinations 2/2, 2/5, 5/2 and 5/5 are handled, and any other pair does nothing
        /// beyond the undo snapshot.
        /// </summary>
        public static void Verlaengern(int ZTeil1, int ZTeil2, double XVerlaengert, double YVerlaengert, frmMaster MyForm)
        {
            bool ret;

            //Undo
            if (ZTeil1 != 0 && ZTeil2 != 0)
            {
                // The undo snapshot is taken before any geometry is checked and only when both
                // indices are nonzero; btnUndo is enabled only when Undo_Save returns true.
                bool retBool = MyForm.Undo_Save();
                if (retBool == true) MyForm.btnUndo.Enabled = true;
            }
            
            // Line to line: a pair of lines is handled by the single-intersection helper directly,
            // without consulting EinSchnittpunkt or ZweiSchnittpunkte.
            if (A.CAD_Daten[A.FileNr][ZTeil1].Typ == 2 && A.CAD_Daten[A.FileNr][ZTeil2].Typ == 2)
            {
                ret = BerechneSchnittpunktGeraden(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, A.CAD_Daten[A.FileNr][ZTeil2].Gerade);
                if (ret == true)
                {//Ja
                    // The updated line is written back into the drawing, so ZTeil1 changes in
                    // place from here on.
                    A.CAD_Daten[A.FileNr][ZTeil1].Gerade = VerlaengernGerade1SP(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, XVerlaengert, YVerlaengert);

                    // With Flag_BP == 3 the element's Origin follows the recomputed midpoint M,
                    // otherwise it follows P1; this must run after the helper because the helper
                    // can move P1 and rewrites M.
                    if (A.CAD_Daten[A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                    {
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.X;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Y;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Z;
                    }
                    else
                    {
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.X;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Y;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Z;
                    }
                }
                else
                {//nein
                    // Shown when the intersection routine returns false; the element stays
                    // unchanged, but the undo snapshot has already been saved.
                    MessageBox.Show(TexteNccad.GetText(5003));
                }
            }
            else if (A.CAD_Daten[A.FileNr][ZTeil1].Typ == 2 && A.CAD_Daten[A.FileNr][ZTeil2].Typ == 5)
            {
                // Line extended to an arc: the flags set by this call choose between the one-point
                // and two-point helpers.
                ret = BerechneSchnittpunktGeradeBogen(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen);
                if (ret == true)
                {//Ja
                    // If both flags are true or both are false, neither branch runs and the line
                    // is left as it was, even though an intersection was reported.
                    if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                    {
                        A.CAD_Daten[A.FileNr][ZTeil1].Gerade = VerlaengernGerade1SP(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, XVerlaengert, YVerlaengert);
                        if (A.CAD_Daten[A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                    else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                    {
                        // Runs with the click position before VerlaengernGerade2SP, which reads
                        // Schnittpunkt1 and Schnittpunkt2 afterwards, so this call must stay
                        // first.
                        SchnittpunktAmNaechsten(XVerlaengert, YVerlaengert);
                        A.CAD_Daten[A.FileNr][ZTeil1].Gerade = VerlaengernGerade2SP(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, XVerlaengert, YVerlaengert);
                        
                        if (A.CAD_Daten[A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                }
                else
                {//nein
                    MessageBox.Show(TexteNccad.GetText(5003));
                }
            }
            else if (A.CAD_Daten[A.FileNr][ZTeil1].Typ == 5 && A.CAD_Daten[A.FileNr][ZTeil2].Typ == 2)
            {
                // Arc extended to a line: the line (ZTeil2) is passed first and the arc (ZTeil1)
                // second, matching the parameter order used in the line-to-arc branch.
                ret = BerechneSchnittpunktGeradeBogen(A.CAD_Daten[A.FileNr][ZTeil2].Gerade, A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen);
                if (ret == true)
                {//Ja
                    if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                    {
                        // In the arc branches only the KreisBogen part is replaced.
                        A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen = VerlaengernBogen1SP(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, XVerlaengert, YVerlaengert);
                    }
                    else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                    {
                        SchnittpunktAmNaechsten(XVerlaengert, YVerlaengert);
                        A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen = VerlaengernBogen2SP(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, XVerlaengert, YVerlaengert);
                    }
                }
                else
                {//nein
                    MessageBox.Show(TexteNccad.GetText(5003));
                }
            }
            else if (A.CAD_Daten[A.FileNr][ZTeil1].Typ == 5 && A.CAD_Daten[A.FileNr][ZTeil2].Typ == 5)
            {
                // Exact comparison of centre and radius: when the two arcs lie on the same circle,
                // message 5007 is shown and no intersection is computed.
                if (A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen.M.X == A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen.M.X && A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen.M.Y == A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen.M.Y && A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen.Radius == A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen.Radius)
                {
                    MessageBox.Show(TexteNccad.GetText(5007));
                }
                else
                {
                    // Arc to arc: the same flag dispatch as for arcs against lines follows.
                    ret = BerechneSchnittpunktBogenBogen(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen);
                    if (ret == true)
                    {//Ja
                        if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen = VerlaengernBogen1SP(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, XVerlaengert, YVerlaengert);
                        }
                        else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                        {
                            SchnittpunktAmNaechsten(XVerlaengert, YVerlaengert);
                            A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen = VerlaengernBogen2SP(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, XVerlaengert, YVerlaengert);
                        }
                    }
                    else
                    {//nein
                        MessageBox.Show(TexteNccad.GetText(5003));
                    }
                }
            }
        }

        /// <summary>
        /// Moves one end of an arc onto Schnittpunkt1 or Schnittpunkt2, with the choice depending
        /// on how CheckPunktBogen classifies each point (-1, 0 or 1). The end nearest the click,
        /// start point or end point, is the one replaced. Some combinations return the arc
        /// unchanged, and combinations not listed fall through so that only Zentriwinkel is
        /// recomputed.
        /// </summary>
        private static KREISUNDBOGEN VerlaengernBogen2SP(KREISUNDBOGEN bogen, double XBogen, double YBogen)
        {
            double p1X;
            double p1Y;
            double MX;
            double MY;
            double pe;
            double ys;
            double R;
            double ye;
            double xs;
            int ret;
            int ret2;
            KREISUNDBOGEN retBogen = new KREISUNDBOGEN();

            retBogen = bogen;
            bool retbuul = false;

            p1X = bogen.Startpunkt.X;
            p1Y = bogen.Startpunkt.Y;
            MX = bogen.M.X;
            MY = bogen.M.Y;
            pe = bogen.Endwinkel;
            ys = bogen.Startwinkel;
            R = bogen.Radius;

            // ye and xs hold the X and Y of the end point, in that order, and are passed to
            // CheckPunktBogen in that order.
            ye = bogen.Endpunkt.X;
            xs = bogen.Endpunkt.Y;
            // ret classifies Schnittpunkt1 and ret2 classifies Schnittpunkt2 against the same arc.
            ret = CheckPunktBogen(p1X, p1Y, ye, xs, MX, MY, R, ys, pe, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
            ret2 = CheckPunktBogen(p1X, p1Y, ye, xs, MX, MY, R, ys, pe, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);

            // Schnittpunkt1 classified as -1: it replaces the start point if the click matches the
            // start point under A.Limit, otherwise it replaces the end point.
            if (ret == -1)
            {
                retbuul = Algebra.Ungefaehr_gleich(XBogen, YBogen, p1X, p1Y, A.Limit);
                if (retbuul == true)
                {
                    retBogen.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    retBogen.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    // The new start angle is the direction from the centre M to the new point, so
                    // the angle stays consistent with the moved point.
                    retBogen.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - retBogen.M.X, frmMaster.Schnittpunkt1.Y - retBogen.M.Y);
                }
                else
                {
                    retBogen.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    retBogen.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    retBogen.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - retBogen.M.X, frmMaster.Schnittpunkt1.Y - retBogen.M.Y);
                }
            }
            else if (ret == 1)
            {
                // With Schnittpunkt1 classified as 1, the arc is returned untouched when
                // Schnittpunkt2 is 0 or 1, skipping the Zentriwinkel update; otherwise
                // Schnittpunkt2 becomes the new start or end.
                if (ret2 == 0 || ret2 == 1)
                {
                    return bogen;
                }
                else
                {
                    retbuul = Algebra.Ungefaehr_gleich(XBogen, YBogen, p1X, p1Y, A.Limit);
                    if (retbuul == true)
                    {
                        retBogen.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                        retBogen.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        retBogen.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - retBogen.M.X, frmMaster.Schnittpunkt2.Y - retBogen.M.Y);
                    }
                    else
                    {
                        retBogen.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                        retBogen.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                        retBogen.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - retBogen.M.X, frmMaster.Schnittpunkt2.Y - retBogen.M.Y);
                    }
                }
            }
            else if (ret == 0)
            {
                // Schnittpunkt1 classified as 0 is acted on only when Schnittpunkt2 is -1; for
                // other ret2 values the arc keeps its points and only Zentriwinkel is recomputed
                // below.
                if (ret2 == -1)
                {
                    retbuul = Algebra.Ungefaehr_gleich(XBogen, YBogen, p1X, p1Y, A.Limit);
                    if (retbuul == true)
                    {
                        // Click at the start point: if the opposite (end) point already matches
                        // Schnittpunkt1, the arc is returned as is; otherwise the start moves to
                        // Schnittpunkt2.
                        retbuul = Algebra.Ungefaehr_gleich(ye, xs, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y, A.Limit);
                        if (retbuul == true) 
                        {
                            return bogen;
                        }
                        else
                        {
                            retBogen.Startpunkt.X = frmMaster.Schnittpunkt2.X;
                            retBogen.Startpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            retBogen.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - retBogen.M.X, frmMaster.Schnittpunkt2.Y - retBogen.M.Y);
                        }
                    }
                    else
                    {
                        // Click elsewhere: if the start point already matches Schnittpunkt1,
                        // nothing changes; otherwise the end moves to Schnittpunkt2.
                        retbuul = Algebra.Ungefaehr_gleich(bogen.Startpunkt.X, bogen.Startpunkt.Y, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y, A.Limit);
                        if (retbuul == true)
                        {
                            return bogen;
                        }
                        else
                        {
                            retBogen.Endpunkt.X = frmMaster.Schnittpunkt2.X;
                            retBogen.Endpunkt.Y = frmMaster.Schnittpunkt2.Y;
                            retBogen.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt2.X - retBogen.M.X, frmMaster.Schnittpunkt2.Y - retBogen.M.Y);
                        }
                    }
                }
            }
            // Central angle from the two end angles in radians. Example: Start π/2 and End 0 gives
            // π/2; Start 0 and End π/2 gives 2π − π/2 + 0 = 3π/2; equal angles give 2π.
            if (retBogen.Startwinkel > retBogen.Endwinkel)
            {
                retBogen.Zentriwinkel = retBogen.Startwinkel - retBogen.Endwinkel;
            }
            else
            {
                retBogen.Zentriwinkel = 2 * Math.PI - retBogen.Endwinkel + retBogen.Startwinkel;
            }
            return retBogen;
        }
        
        /// <summary>
        /// One-intersection version: only Schnittpunkt1 is considered, and only when
        /// CheckPunktBogen classifies it as -1; for any other result the points stay as they are,
        /// but Zentriwinkel is still recomputed.
        /// </summary>
        private static KREISUNDBOGEN VerlaengernBogen1SP(KREISUNDBOGEN bogen, double XBogen, double YBogen)
        {
            double p1X;
            double p1Y;
            double MX;
            double MY;
            double pe;
            double ys;
            double R;
            double ye;
            double xs;
            int ret;
            KREISUNDBOGEN retBogen = new KREISUNDBOGEN();

            retBogen = bogen;

            p1X = bogen.Startpunkt.X;
            p1Y = bogen.Startpunkt.Y;
            MX = bogen.M.X;
            MY = bogen.M.Y;
            pe = bogen.Endwinkel;
            ys = bogen.Startwinkel;
            R = bogen.Radius;

            ye = bogen.Endpunkt.X;
            xs = bogen.Endpunkt.Y;

            // Same argument order as in VerlaengernBogen2SP, with the end point passed as ye, xs.
            ret = CheckPunktBogen(p1X, p1Y, ye, xs, MX, MY, R, ys, pe, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

            if (ret == -1)
            {
                // Unlike the two-point version, X and Y of the click are compared to the start
                // point separately, each under A.Limit.
                if (Algebra.Ungefaehr_gleich(XBogen, bogen.Startpunkt.X, A.Limit) && Algebra.Ungefaehr_gleich(YBogen, bogen.Startpunkt.Y, A.Limit))
                {
                    retBogen.Startpunkt.X = frmMaster.Schnittpunkt1.X;
                    retBogen.Startpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    retBogen.Startwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - retBogen.M.X, frmMaster.Schnittpunkt1.Y - retBogen.M.Y);
                }
                else
                {
                    retBogen.Endpunkt.X = frmMaster.Schnittpunkt1.X;
                    retBogen.Endpunkt.Y = frmMaster.Schnittpunkt1.Y;
                    retBogen.Endwinkel = TrigonometrieGeometrie.DrehWink(frmMaster.Schnittpunkt1.X - retBogen.M.X, frmMaster.Schnittpunkt1.Y - retBogen.M.Y);
                }
            }

            // Same central-angle rule as in VerlaengernBogen2SP; for example, Start 1.0 and End
            // 3.0 gives 2π − 3.0 + 1.0 ≈ 4.283.
            if (retBogen.Startwinkel > retBogen.Endwinkel)
            {
                retBogen.Zentriwinkel = retBogen.Startwinkel - retBogen.Endwinkel;
            }
            else
            {
                retBogen.Zentriwinkel = 2 * Math.PI - retBogen.Endwinkel + retBogen.Startwinkel;
            }
            return retBogen;
        }

        /// <summary>
        /// Moves P1 or P2 of a line onto one of the two intersection points. CheckPunktGerade
        /// results of -1 and 1 lead to P1 and P2 respectively being replaced, and a click on
        /// Schnittpunkt1 switches to Schnittpunkt2. Only X and Y of the endpoints are written, and
        /// L, M and GradWinkel are then recomputed from them.
        /// </summary>
        private static GERADE VerlaengernGerade2SP(GERADE gerade, double XGerade, double YGerade)
        {
            double Gerade_P1X;
            double Gerade_P1Y;
            double Gerade_P2X;
            double Gerade_P2Y;
            int retP1;
            int retP2;
            double a;
            double b;
            bool ret = false;
            GERADE retGerade = new GERADE();

            retGerade = gerade;

            // retP1 ends up holding the result for Schnittpunkt2 and retP2 the result for
            // Schnittpunkt1; the branches below depend on that crossed naming.
            Gerade_P1X = gerade.P1.X;
            Gerade_P1Y = gerade.P1.Y;
            Gerade_P2X = gerade.P2.X;
            Gerade_P2Y = gerade.P2.Y;
            //Prüfung, ob Schnittpunkt 2 auf Gerade
            retP1 = CheckPunktGerade(Gerade_P1X, Gerade_P1Y, Gerade_P2X, Gerade_P2Y, frmMaster.Schnittpunkt2.X, frmMaster.Schnittpunkt2.Y);
            //Prüfung, ob Schnittpunkt 1 auf Gerade
            retP2 = CheckPunktGerade(Gerade_P1X, Gerade_P1Y, Gerade_P2X, Gerade_P2Y, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);

            //Wenn Klick auf Schnittpunkt 1, dann ersetzen durch Schnittpunkt 2
            if (Algebra.Ungefaehr_gleich(XGerade, frmMaster.Schnittpunkt1.X, A.Limit) && Algebra.Ungefaehr_gleich(YGerade, frmMaster.Schnittpunkt1.Y, A.Limit))
            {
                // The click lies on Schnittpunkt1, so Schnittpunkt2 is used instead, on the side
                // its own classification gives; for any other retP1 value the line keeps its
                // endpoints.
                if (retP1 == -1)
                {
                    retGerade.P1.X = frmMaster.Schnittpunkt2.X;
                    retGerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                }
                else if (retP1 == 1)
                {
                    retGerade.P2.X = frmMaster.Schnittpunkt2.X;
                    retGerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                }
            }
            else
            {
                // Both points are classified -1 or 1; the squared distances of Schnittpunkt1 to P1
                // (a) and to P2 (b) decide which intersection the clicked end receives.
                if ((retP2 == -1 || retP2 == 1) && (retP1 == -1 || retP1 == 1))
                {
                    // Example: P1 (0,0), P2 (10,0), Schnittpunkt1 (12,0), Schnittpunkt2 (−3,0)
                    // gives a = 144 and b = 4. A click at P1 gives a > b, so P1 becomes (−3,0); a
                    // click elsewhere sets P2 to (12,0).
                    a = (frmMaster.Schnittpunkt1.X - gerade.P1.X) * (frmMaster.Schnittpunkt1.X - gerade.P1.X) + (frmMaster.Schnittpunkt1.Y - gerade.P1.Y) * (frmMaster.Schnittpunkt1.Y - gerade.P1.Y);
                    b = (frmMaster.Schnittpunkt1.X - gerade.P2.X) * (frmMaster.Schnittpunkt1.X - gerade.P2.X) + (frmMaster.Schnittpunkt1.Y - gerade.P2.Y) * (frmMaster.Schnittpunkt1.Y - gerade.P2.Y);

                    // Decides which end moves: P1 when the click matches P1 under A.Limit,
                    // otherwise P2.
                    ret = Algebra.Ungefaehr_gleich(XGerade, YGerade, gerade.P1.X, gerade.P1.Y, A.Limit);
                    if (ret == true)
                    {
                        if (a > b)
                        {
                            retGerade.P1.X = frmMaster.Schnittpunkt2.X;
                            retGerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                        }
                        else
                        {
                            retGerade.P1.X = frmMaster.Schnittpunkt1.X;
                            retGerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                        }
                    }
                    else
                    {
                        if (a > b)
                        {
                            retGerade.P2.X = frmMaster.Schnittpunkt1.X;
                            retGerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                        }
                        else
                        {
                            retGerade.P2.X = frmMaster.Schnittpunkt2.X;
                            retGerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                        }
                    }
                }
                
                else if (retP2 == 0 && retP1 == 1)
                {
                    // Schnittpunkt1 classified 0 or 2: Schnittpunkt2 alone decides, replacing P2
                    // for 1 and P1 for -1.
                    retGerade.P2.X = frmMaster.Schnittpunkt2.X;
                    retGerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                }
                else if (retP2 == 0 && retP1 == -1)
                {
                    retGerade.P1.X = frmMaster.Schnittpunkt2.X;
                    retGerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                }

                else if (retP2 == 2 && retP1 == 1)
                {
                    // Same outcome as for 0 above; these pairs must be tested before the lone
                    // retP2 checks below, which would otherwise place Schnittpunkt1 instead.
                    retGerade.P2.X = frmMaster.Schnittpunkt2.X;
                    retGerade.P2.Y = frmMaster.Schnittpunkt2.Y;
                }
                else if (retP2 == 2 && retP1 == -1)
                {
                    retGerade.P1.X = frmMaster.Schnittpunkt2.X;
                    retGerade.P1.Y = frmMaster.Schnittpunkt2.Y;
                }

                else if (retP2 == -1)
                {
                    // Remaining cases use Schnittpunkt1 by its own classification; if none
                    // matches, the endpoints stay as they are.
                    retGerade.P1.X = frmMaster.Schnittpunkt1.X;
                    retGerade.P1.Y = frmMaster.Schnittpunkt1.Y;
                }
                else if (retP2 == 1)
                {
                    retGerade.P2.X = frmMaster.Schnittpunkt1.X;
                    retGerade.P2.Y = frmMaster.Schnittpunkt1.Y;
                }
            }

            // Derived values are computed from the final endpoints in every path. Example: P1
            // (−3,0) and P2 (10,0) give L = 13 and M = (3.5, 0); GradWinkel is DrehWink of P2 − P1
            // converted from radians to degrees.
            retGerade.L = Math.Sqrt((retGerade.P1.X - retGerade.P2.X) * (retGerade.P1.X - retGerade.P2.X) + (retGerade.P1.Y - retGerade.P2.Y) * (retGerade.P1.Y - retGerade.P2.Y));
            retGerade.M.X = (retGerade.P2.X + retGerade.P1.X) / 2;
            retGerade.M.Y = (retGerade.P2.Y + retGerade.P1.Y) / 2;
            retGerade.GradWinkel = TrigonometrieGeometrie.DrehWink(retGerade.P2.X - retGerade.P1.X, retGerade.P2.Y - retGerade.P1.Y) * 180 / Math.PI;

            return retGerade;
        }

        /// <summary>
        /// One-intersection version: Schnittpunkt1 replaces P1 when CheckPunktGerade returns -1 and
        /// P2 when it returns 1, and the click position is not used. For other results the
        /// endpoints stay as they are.
        /// </summary>
        private static GERADE VerlaengernGerade1SP(GERADE gerade, double XGerade, double YGerade)
        {
            double Gerade_P1X;
            double Gerade_P1Y;
            double Gerade_P2X;
            double Gerade_P2Y;
            int ret;
            GERADE retGerade = new GERADE();

            retGerade = gerade;

            Gerade_P1X = gerade.P1.X;
            Gerade_P1Y = gerade.P1.Y;
            Gerade_P2X = gerade.P2.X;
            Gerade_P2Y = gerade.P2.Y;

            //Prüfung, ob Schnittpunkt 1 auf Gerade
            ret = CheckPunktGerade(Gerade_P1X, Gerade_P1Y, Gerade_P2X, Gerade_P2Y, frmMaster.Schnittpunkt1.X, frmMaster.Schnittpunkt1.Y);
            
            // Results other than -1 and 1 leave both endpoints in place, but the derived values
            // below are still rewritten.
            if (ret == -1)
            {
                retGerade.P1.X = frmMaster.Schnittpunkt1.X;
                retGerade.P1.Y = frmMaster.Schnittpunkt1.Y;
            }
            else if (ret == 1)
            {
                retGerade.P2.X = frmMaster.Schnittpunkt1.X;
                retGerade.P2.Y = frmMaster.Schnittpunkt1.Y;
            }

            // The Origin update in Verlaengern relies on M being recomputed here, and only its X
            // and Y are written.
            retGerade.L = Math.Sqrt((retGerade.P1.X - retGerade.P2.X) * (retGerade.P1.X - retGerade.P2.X) + (retGerade.P1.Y - retGerade.P2.Y) * (retGerade.P1.Y - retGerade.P2.Y));
            retGerade.M.X = (retGerade.P2.X + retGerade.P1.X) / 2;
            retGerade.M.Y = (retGerade.P2.Y + retGerade.P1.Y) / 2;
            retGerade.GradWinkel = TrigonometrieGeometrie.DrehWink(retGerade.P2.X - retGerade.P1.X, retGerade.P2.Y - retGerade.P1.Y) * 180 / Math.PI;

            return retGerade;
        }
    }
}
