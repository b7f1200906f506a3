/*
 * Plans one circular arc in a chosen axis plane and passes it to the motion controller, either
 * queued into the spool or sent as an immediate command. The main method works in this order: it
 * releases the brakes of the two plane axes, converts start and end into step offsets from the
 * centre, checks that both radii match, and finds the swept angle from the quadrant pair and the
 * direction bit. From these it derives a step count, then speeds and a timer value limited by
 * brake factors and frequency caps, and sends a fixed sequence of parameters after command byte
 * 0xF2. GetStartEndQuadrant supplies the quadrant numbers, and IsKrBgnInterpolMoeglich checks
 * controller version fields held in DAT.A. Shared state in DAT.A carries SlowOffset, RealLowSpeed,
 * the display string and the spool step targets between this code and the rest of the program.
 */
using System;
using System.Linq;
using DAT;
using OUTM;
using MAGL;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Plans one arc and transmits it. Ebene picks the plane (2 X-Y, 1 X-Z, 0 Y-Z, per the case
        /// labels), and start, centre and end arrive in user units that are divided by the axis
        /// factors into steps. DrehRichtung 0 sets bit 0 of Richtungen and any other value clears
        /// it; that bit selects the angle and step formulas below. ErrorCode is 19 for an unknown
        /// plane and 44 when start and end radius differ by more than the tolerance. Otherwise it
        /// carries the first failing brake or communication result.
        /// </summary>
        public void KreisBogenInterpol_bis191023(int Ebene, int DrehRichtung, double Start1, double Start2, double Mitte1, double Mitte2,
                                                     double End1, double End2, bool spool, out int ErrorCode)
        {
            ErrorCode = 0;
            int X1 = 0;
            int Y1 = 0;
            int X2 = 0;
            int Y2 = 0;
            int X3 = 0;
            int Y3 = 0;
            int KatX1 = 0;
            int KatY1 = 0;
            int QuadStart = 0;
            int QuadEnd = 0;
            int Octant = 0;
            double Winkel1 = 0;
            double Winkel2 = 0;
            double Grad = 0;
            int Schritte = 0;
            int Schritte1 = 0;
            int Schritte2 = 0;
            // Verzweigung starts at 2 and later has DAT.A.SlowOffset added to it, so the byte sent
            // is 2, or 0x82 when the cursor timer path ran.
            byte Verzweigung = 2;
            byte Achsen = 0;
            byte Richtungen = 0;
            double RealSpeed = 0;
            double RealKreisSpeed = 0;
            double RealZeit = 0.0;
            int TS_MinSpeed = 0;
            int MinSpeed;
            int YKosyMasterLowSpeed = 0;
            int YKosyMasterHighSpeed = 0;
            int YKosyAddTimerwert = 0;
            int RealKosyHighSpeed = 0;
            int LongKreisSpeed = 0;
            int LongKreisSpeedReal = 0;
            double LongKreisMinSpeedCursor = 0;
            int MaxradialDist = 0;
            // SlowOffset is shared state. Resetting it at the start of each call means 0x80 only
            // reaches Verzweigung if this call takes the ControlProps 0x40 branch.
            DAT.A.SlowOffset = 0;
            // Tolerance in steps for the difference between start and end radius: 6 when spooling,
            // 8 when sending immediately.
            int maxKreisDif = 0;
            //Endpunkt speichern
            double EndWert1 = End1;
            // The absolute end point is kept before normalisation because the spool branch needs
            // it to compute the absolute step targets RealSpoolSchritte*.
            double EndWert2 = End2;
            //Koordinaten auf Mittelpunkt normieren
            Start1 = Start1 - Mitte1;
            Start2 = Start2 - Mitte2;
            End1 = End1 - Mitte1;
            End2 = End2 - Mitte2;
            Mitte1 = 0;
            Mitte2 = 0;

            //maximal zulässige Abweichung zwischen Start- und Endradius in Schritten
            if (spool)
                maxKreisDif = 6;
            else
                maxKreisDif = 8;

            // Bit 0 of Richtungen holds the turning direction. Bits 4 to 7 are filled with
            // coordinate signs further down, and the whole byte is sent to the controller.
            if (DrehRichtung == 0) Richtungen = 1; else Richtungen = 0;

            // The low bits of Achsen form the mask of the two axes in the plane: 3 for X-Y, 5 for
            // X-Z, 6 for Y-Z. The brake call below sees only these bits; bit 16 or 32 is added
            // after it. An unknown plane leaves Achsen at 0 here, and error 19 is raised only in
            // the next switch.
            switch (Ebene)
            {
                case 2: Achsen = (byte)(Achsen | 3); break;
                case 1: Achsen = (byte)(Achsen | 5); break;
                case 0: Achsen = (byte)(Achsen | 6); break;
            }//end switch

            //Bremsen lösen
            if (spool)
                SpoolSetzeBremsen(Achsen, true, out ErrorCode);
            else
                SetzeBremsen(Achsen, true, out ErrorCode);
            // Returns before any arc data is computed or sent if the brake call reported an error.
            if (ErrorCode != 0) return;


            //hier von 2D-Koordinaten auf 3D-Koordinaten umrechnen
            switch (Ebene)
            {
                case 2: //Ebene X-Y
                    // X-Y and X-Z add bit 16 and Y-Z adds bit 32, so the axis byte sent to the
                    // controller carries this marker next to the axis mask.
                    Achsen = (byte)(Achsen | 16);

                    // The (int) cast truncates toward zero. For example, Start1 = 10.3 with
                    // AchsFaktorX = 0.5 gives 20.6 and then 20 steps. Start and end are converted
                    // separately, so each may lose up to one step.
                    X1 = (int)(Start1 / DAT.A.AchsFaktorX);
                    Y1 = (int)(Start2 / DAT.A.AchsFaktorY);

                    X2 = (int)(Mitte1 / DAT.A.AchsFaktorX);
                    Y2 = (int)(Mitte2 / DAT.A.AchsFaktorY);

                    X3 = (int)(End1 / DAT.A.AchsFaktorX);
                    Y3 = (int)(End2 / DAT.A.AchsFaktorY);

                    break;

                case 1: //Ebene X-Z
                    Achsen = (byte)(Achsen | 16);

                    X1 = (int)(Start1 / DAT.A.AchsFaktorX);
                    Y1 = (int)(Start2 / DAT.A.AchsFaktorZ);

                    X2 = (int)(Mitte1 / DAT.A.AchsFaktorX);
                    Y2 = (int)(Mitte2 / DAT.A.AchsFaktorZ);

                    X3 = (int)(End1 / DAT.A.AchsFaktorX);
                    Y3 = (int)(End2 / DAT.A.AchsFaktorZ);

                    break;

                case 0: //Ebene Y-Z
                    Achsen = (byte)(Achsen | 32);

                    X1 = (int)(Start1 / DAT.A.AchsFaktorY);
                    Y1 = (int)(Start2 / DAT.A.AchsFaktorZ);

                    X2 = (int)(Mitte1 / DAT.A.AchsFaktorY);
                    Y2 = (int)(Mitte2 / DAT.A.AchsFaktorZ);

                    X3 = (int)(End1 / DAT.A.AchsFaktorY);
                    Y3 = (int)(End2 / DAT.A.AchsFaktorZ);

                    break;

                default: //Bei ungültigen Werten Fehlermeldung "Ungültige Ebene"
                    ErrorCode = 19;//ungültige Ebene
                    DAT.A.ErrorHinweis = "Ungültige Ebene in KreisBogenInterpolation.\r\nEbene = " + Ebene;
                    break;
            }//end switch

            if (ErrorCode != 0) return;


            //Koordinaten auf Mittelpunkt (0,0) normieren.
            X1 = (X1 - X2);
            Y1 = (Y1 - Y2);
            X3 = (X3 - X2);
            Y3 = (Y3 - Y2);


            //Vorzeichen der Koordinaten feststellen und Ablagern.
            if (X1 < 0) Richtungen |= 16;
            // The signs are stored here because X1, Y1, X3 and Y3 are sent as absolute values
            // later. Bit 16 is the start X sign, 32 start Y, 64 end X and 128 end Y.
            if (Y1 < 0) Richtungen |= 32;
            if (X3 < 0) Richtungen |= 64;
            if (Y3 < 0) Richtungen |= 128;

            //Winkel der Start und Endkoordinaten im jeweiligen Kreis ermitteln
            Winkel1 = TrigonometrieGeometrie.WinkelGrad(X1, Y1);
            // Rounding to five decimals, half away from zero, lets angles that differ only by
            // floating-point noise compare equal in the Winkel2 == Winkel1 and Winkel2 > Winkel1
            // tests below.
            Winkel1 = Math.Round(Winkel1, 5, MidpointRounding.AwayFromZero);

            Winkel2 = TrigonometrieGeometrie.WinkelGrad(X3, Y3);
            Winkel2 = Math.Round(Winkel2, 5, MidpointRounding.AwayFromZero);

            //Kreisradius berechnen und Absolutwert ablegen
            KatX1 = Convert.ToInt32(Math.Sqrt(Math.Pow(X1, 2) + Math.Pow(Y1, 2)));
            // KatX1 is the start radius and KatY1 the end radius in steps, each rounded to the
            // nearest integer by Convert.ToInt32 (ties to even). For X1 = 300, Y1 = 400 the radius
            // is 500. KatX1 also sets the full-quadrant step amounts below.
            KatY1 = Convert.ToInt32(Math.Sqrt(Math.Pow(X3, 2) + Math.Pow(Y3, 2)));

            //überprüfen ob Statr-und Endradius gleichgroß sind, wenn nicht Stop
            if (Math.Abs(KatY1 - KatX1) > maxKreisDif)
            {
                // Example: radii 500 and 507 differ by 7, which fails when spooling (limit 6) but
                // passes when sending directly (limit 8). The method returns here before anything
                // is sent.
                ErrorCode = 44;
                return;
            }

            // The quadrants come from the centred user-unit values, not from the step values; the
            // centre arguments are 0 at this point.
            GetStartEndQuadrant(Start1, Start2, Mitte1, Mitte2, End1, End2, out QuadStart, out QuadEnd);

            // Octant holds the quadrant distance, not an octant: 0 for the same quadrant, 1 for
            // neighbours, 2 for opposite quadrants. Quadrants 1 and 4 are neighbours across the
            // axis, so that pair is forced to 1 instead of |4 - 1| = 3. For example, 2 to 4 gives
            // 2 and 1 to 3 gives 2.
            if ((QuadStart == 1 && QuadEnd == 4) || (QuadStart == 4 && QuadEnd == 1)) Octant = 1;
            else Octant = Math.Abs(QuadEnd - QuadStart);

            if (Octant == 0)
            {
                // Grad is the swept angle. With bit 0 clear the arc counts toward increasing
                // angle: Winkel1 = 10 and Winkel2 = 80 give 70, while bit 0 set gives 360 - 70 =
                // 290. Equal angles give 360 with either direction bit, so a start equal to the
                // end is a full circle.
                if (Winkel2 > Winkel1)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = 360 - (Winkel2 - Winkel1);
                }
                else
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - (Winkel1 - Winkel2);
                    else
                        Grad = (Winkel2 == Winkel1) ? 360 : Winkel2 - Winkel1;
                }
            }
            else if (Octant == 1)
            { 
                if (QuadStart == 1 && QuadEnd == 4)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = 360 - Winkel2 + Winkel1;
                }
                else if (QuadStart == 4 && QuadEnd == 1)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - Winkel1 + Winkel2;
                    else
                        Grad = Winkel1 - Winkel2;
                }
                else if (QuadStart == 1 && QuadEnd == 2)
                {
                    // Example for neighbouring quadrants 1 to 2 with Winkel1 = 30 and Winkel2 =
                    // 120: bit 0 clear gives 90, bit 0 set gives 30 + (360 - 120) = 270.
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = Winkel1 + (360 - Winkel2);
                }
                else if (QuadStart == 2 && QuadEnd == 1)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - Winkel1 + Winkel2;
                    else
                        Grad = Winkel1 - Winkel2;
                }
                else if (QuadStart == 2 && QuadEnd == 3)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = Winkel1 + (360 - Winkel2);
                }
                else if (QuadStart == 3 && QuadEnd == 2)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 + (360 - Winkel1);
                    else
                        Grad = Winkel1 - Winkel2;
                }
                else if (QuadStart == 3 && QuadEnd == 4)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = Winkel1 + (360 - Winkel2);
                }
                else if (QuadStart == 4 && QuadEnd == 3)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - Winkel1 + Winkel2;
                    else
                        Grad = Winkel1 - Winkel2;
                }
            }
            else if (Octant == 2)
            { 
                if (QuadStart == 1 && QuadEnd == 4)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = Winkel1 + (360 - Winkel2);
                }
                else if (QuadStart == 4 && QuadEnd == 1)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 + (360 - Winkel1);
                    else
                        Grad = Winkel1 - Winkel2;
                }
                else if (QuadStart == 1 && QuadEnd == 3)
                {
                    // For opposite quadrants, 1 to 3 with Winkel1 = 45 and Winkel2 = 225 gives 180
                    // in both directions: 225 - 45, or 45 + (360 - 225).
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = Winkel1 + (360 - Winkel2);
                }
                else if (QuadStart == 3 && QuadEnd == 1)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - Winkel1 + Winkel2;
                    else
                        Grad = Winkel1 - Winkel2;
                }
                else if (QuadStart == 2 && QuadEnd == 4)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = Winkel1 + (360 - Winkel2);
                }
                else if (QuadStart == 4 && QuadEnd == 2)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - Winkel1 + Winkel2;
                    else
                        Grad = Winkel1 - Winkel2;
                }
            }
            else if (Octant == 3)
            { 
                if (Winkel2 > Winkel1)
                {
                    if ((Richtungen & 1) == 0)
                        Grad = Winkel2 - Winkel1;
                    else
                        Grad = 360 - (Winkel2 - Winkel1);
                }
                else
                {
                    if ((Richtungen & 1) == 0)
                        Grad = 360 - (Winkel1 - Winkel2);
                    else
                        Grad = Winkel1 - Winkel2;
                }
            }

            // Schritte is the step count of the arc, built as a sum of per-axis travel. A full
            // quadrant counts 2 * KatX1 (the radius on each axis). Terms such as X1, KatX1 - Y1 or
            // KatY1 - X3 measure how far a start or end coordinate lies from an axis or from the
            // radius.
            if (Octant == 0)
            {

                // Above 180 degrees within one quadrant, the arc passes through the other three
                // quadrants, counted as 6 * KatX1, plus the partial pieces at start and end.
                if (Grad > 180)
                {
                    Schritte = 6 * KatX1;

                    // The second chain starts with a separate if, so quadrants 3 and 4 are tested
                    // apart from 1 and 2. Because QuadStart holds one value, only one of the four
                    // blocks adds to Schritte.
                    if (QuadStart == 1)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                        else
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 2)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                        else
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                    }

                    if (QuadStart == 3)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                        else
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 4)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                        else
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                    }

                }
                else
                {
                    
                    // A short arc inside one quadrant moves each axis in one direction only, so
                    // the count is |dx| + |dy|. Start (500, 0) to end (0, 500) gives 500 + 500 =
                    // 1000.
                    Schritte1 = Math.Abs(X3 - X1);
                    Schritte2 = Math.Abs(Y3 - Y1);
                    Schritte = Schritte1 + Schritte2;
                }
            }
            else if (Octant == 1)
            {

                if (Grad > 180)
                {
                    // Two full quadrants between neighbours on the long way round are counted as 4
                    // * KatX1, and the partial terms for the start and end quadrants are added to
                    // it.
                    Schritte = 4 * KatX1;
                    if (QuadStart == 1 && QuadEnd == 2)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte += KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 2 && QuadEnd == 1)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 2 && QuadEnd == 3)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte += X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 3 && QuadEnd == 2)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 3 && QuadEnd == 4)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte += KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 4 && QuadEnd == 3)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 1 && QuadEnd == 4)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 4 && QuadEnd == 1)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte += X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                }
                else
                {

                    // Short arcs between neighbours use the signed coordinates, because the
                    // absolute values are taken only after the step count is fixed.
                    if (QuadStart == 1 && QuadEnd == 4)
                    {
                        if (Winkel2 > Winkel1)
                            Schritte = KatY1 - X3 + (KatX1 - X1) + Y3 + Y1;
                        else
                            Schritte = KatY1 - X3 + (KatX1 - X1) + Y3 + Y1;
                    }
                    else if (QuadStart == 4 && QuadEnd == 1)
                    {
                        if (Winkel2 < Winkel1)
                            Schritte = KatY1 - X3 + (KatX1 - X1) + Y3 + Y1;
                        else
                            Schritte = KatY1 - X3 + (KatX1 - X1) + Y3 + Y1;

                    }
                    else if (QuadStart == 1 && QuadEnd == 2)
                    {
                        if (Winkel2 > Winkel1)
                            Schritte = X3 + X1 + (KatY1 - Y3) + (KatX1 - Y1);
                    }
                    else if (QuadStart == 2 && QuadEnd == 1)
                    {
                        if (Winkel2 < Winkel1)
                            Schritte = X3 + X1 + (KatY1 - Y3) + (KatX1 - Y1);
                    }
                    else if (QuadStart == 2 && QuadEnd == 3)
                    {
                        if (Winkel2 > Winkel1)
                            Schritte = KatY1 - X3 + (KatY1 - X1) + Y3 + Y1;
                    }
                    else if (QuadStart == 3 && QuadEnd == 2)
                    {
                        if (Winkel2 < Winkel1)
                            Schritte = KatY1 - X3 + (KatY1 - X1) + Y3 + Y1;
                    }
                    else if (QuadStart == 3 && QuadEnd == 4)
                    {
                        if (Winkel2 > Winkel1)
                            Schritte = X3 + X1 + (KatY1 - Y3) + (KatX1 - Y1);
                    }
                    else if (QuadStart == 4 && QuadEnd == 3)
                    {
                        if (Winkel2 < Winkel1)
                            Schritte = X3 + X1 + (KatY1 - Y3) + (KatX1 - Y1);
                    }
                }
            }

            else if (Octant == 2)
            {
               
                if (Grad > 180)
                {
                    // Opposite quadrants over more than 180 degrees pass one full quadrant between
                    // them, counted as 2 * KatX1, plus the partial pieces.
                    Schritte = 2 * KatX1;
                   
                    if (QuadStart == 1 && QuadEnd == 3)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                        else if ((Richtungen & 1) == 1)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 3 && QuadEnd == 1)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                        else
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 2 && QuadEnd == 4)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                        else
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 4 && QuadEnd == 2)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                        else
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                    }
                }
                else
                {
                    if (QuadStart == 1 && QuadEnd == 4)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte = KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 4 && QuadEnd == 1)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte = X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 1 && QuadEnd == 2)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte = X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 2 && QuadEnd == 1)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte = X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 2 && QuadEnd == 3)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte = KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 3 && QuadEnd == 2)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte = KatX1 - X1 + Y1 + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 3 && QuadEnd == 4)
                    {
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 4 && QuadEnd == 3)
                    {
                        if ((Richtungen & 1) == 1)
                            Schritte += X1 + (KatX1 - Y1) + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 1 && QuadEnd == 3)
                    {
                        // The opposite-quadrant pairs reuse the large-arc formula, including 2 *
                        // KatX1. For them the result is the same whether or not Grad exceeds 180.
                        Schritte = 2 * KatX1;
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                        else
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 3 && QuadEnd == 1)
                    {
                        Schritte = 2 * KatX1;
                        if ((Richtungen & 1) == 0)
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                        else
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                    }
                    else if (QuadStart == 2 && QuadEnd == 4)
                    {
                        Schritte = 2 * KatX1;
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                        else
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                    }
                    else if (QuadStart == 4 && QuadEnd == 2)
                    {
                        Schritte = 2 * KatX1;
                        if ((Richtungen & 1) == 0)
                            Schritte += KatX1 - X1 + Y1 + X3 + (KatY1 - Y3);
                        else
                            Schritte += X1 + (KatX1 - Y1) + (KatY1 - X3) + Y3;
                    }
                }
            }

            //Alles in Masterkoordinatensystem Umrechnen
            MaxradialDist = Schritte;
            // MaxradialDist keeps the step count for the controller and for CalcSpeedWerte.
            // RealZeit is set to the same value so that Schritte / RealZeit in the speed chains
            // below is 1 while Schritte is nonzero. The travel time is computed properly further
            // down.
            RealZeit = Schritte;

            // The signs are already encoded in Richtungen bits 4 to 7, so only magnitudes are sent
            // from here on.
            X1 = Math.Abs(X1);
            X3 = Math.Abs(X3);
            Y1 = Math.Abs(Y1);
            Y3 = Math.Abs(Y3);

            //********* Bis hierher wurden alle Größen in Schritten berechnet. Ab jetzt werden sie in Hz umgerechnet *************
            RealSpeed = A.LowSpeed * A.KorrFaktorKreis;		            //internen Speed Wert auf Timerabweichung korriegieren
            // The RealSpeed chain corrects LowSpeed by KorrFaktorKreis, keeps it at least 0.01,
            // caps it at VGKreisMax, then scales it by BremsFaktor as a percentage. Example:
            // LowSpeed 1000, KorrFaktorKreis 1, VGKreisMax 800 and BremsFaktor 50 give 1000, then
            // 800, then 400. The float casts reduce the value to single precision.
            RealSpeed = (float)(Math.Max(0.01, RealSpeed));
            RealSpeed = Math.Min(RealSpeed, A.VGKreisMax);	            //Freq. auf maximal Frequenz begrenzen
            RealSpeed = (float)(Math.Max(0.01, RealSpeed * A.BremsFaktor / 100));	//Freq. auf Bremsfreq. begrenzen
            RealSpeed = (float)(Math.Max(0.01, Schritte * RealSpeed / RealZeit));     //So wie Tisch muss auch Master fahren, da wird die Schrittadnahl mit berechnet.

            // Integer twin of the RealSpeed chain with a floor of 1 instead of 0.01. The casts and
            // the integer division by 100 truncate, so fractional parts are dropped at each stage.
            TS_MinSpeed = (int)(A.LowSpeed * A.KorrFaktorKreis);			    //internen Speed Wert auf Timerabweichung korriegieren
            TS_MinSpeed = Math.Max(1, TS_MinSpeed);
            TS_MinSpeed = Math.Min(TS_MinSpeed, A.VGKreisMax);		        //Freq. auf maximal Frequenz begrenzen
            TS_MinSpeed = (Math.Max(1, TS_MinSpeed * A.BremsFaktor / 100));	    //Freq. auf Bremsfreq. begrenzen
            TS_MinSpeed = (int)(Math.Max(1, (Schritte * TS_MinSpeed / RealZeit))); //So wie Tisch muss auch Master fahren, da wird die Schrittadnahl mit berechnet.

            MinSpeed = TS_MinSpeed;
            RealKreisSpeed = RealSpeed;
            // zahl is a fixed demand of 50, compared with the brake factors of the plane's two
            // axes: Z for planes 0 and 1, X for 1 and 2, Y for 0 and 2. When a factor is below 50
            // the speeds scale by factor / 50, so BremsZFaktor 25 turns TS_MinSpeed 400 into 200.
            int zahl = 50; //Benötigte Höhenachsgeschiwindigkeit für diese Kreisfahrt (TEST)
            if (Ebene == 1 || Ebene == 0)
            {
                // Each limit is computed from the unscaled TS_MinSpeed and RealSpeed and merged
                // with Math.Min. Two limited axes therefore yield the lower of the two results,
                // not their product.
                if (zahl > A.BremsZFaktor)//Tisch möchte mehr Geschwindigkeit als die Z-Höhenachse an dieser Stelle zur Verfügung stellen kann.Tischgeschw wird heruntergerechnet.
                {
                    MinSpeed = Math.Min(MinSpeed, Math.Max(1, (TS_MinSpeed * A.BremsZFaktor / zahl)));	                //Freq. auf Bremsfreq. begrenzen
                    RealKreisSpeed = (float)(Math.Min(RealKreisSpeed, Math.Max(0.01, (RealSpeed * A.BremsZFaktor / zahl))));	//Freq. auf Bremsfreq. begrenzen
                }
            }
            if (Ebene == 2 || Ebene == 1)
            {
                if (zahl > A.BremsXFaktor)//Tisch möchte mehr Geschwindigkeit als die X-Achse an dieser Stelle zur Verfügung stellen kann.Tischgeschw wird heruntergerechnet.
                {
                    MinSpeed = Math.Min(MinSpeed, (Math.Max(1, (TS_MinSpeed * A.BremsXFaktor / zahl))));	                //Freq. auf Bremsfreq. begrenzen
                    RealKreisSpeed = (float)(Math.Min(RealKreisSpeed, (Math.Max(0.01, (RealSpeed * A.BremsXFaktor / zahl)))));	//Freq. auf Bremsfreq. begrenzen
                }
            }
            if (Ebene == 2 || Ebene == 0)
            {
                if (zahl > A.BremsYFaktor)//Tisch möchte mehr Geschwindigkeit als die Y-Achse an dieser Stelle zur Verfügung stellen kann.Tischgeschw wird heruntergerechnet.
                {
                    MinSpeed = Math.Min(MinSpeed, (Math.Max(1, (TS_MinSpeed * A.BremsYFaktor / zahl))));	                //Freq. auf Bremsfreq. begrenzen
                    RealKreisSpeed = (float)(Math.Min(RealKreisSpeed, (Math.Max(0.01, (RealSpeed * A.BremsYFaktor / zahl)))));	//Freq. auf Bremsfreq. begrenzen
                }
            }
            // The limited values are copied back so the rest of the method works with them.
            TS_MinSpeed = MinSpeed;
            RealSpeed = RealKreisSpeed;
            // Conversion by the _100 axis factor: X for the X-Y plane, Z for both planes
            // containing Z. Any other Ebene has already returned with error 19.
            switch (Ebene)
            {
                case 2:
                    TS_MinSpeed = (int)(Math.Max(1, TS_MinSpeed / A.AchsFaktorX_100));
                    RealSpeed = (float)(Math.Max(0.01, RealSpeed / A.AchsFaktorX_100));
                    break;
                case 0:
                case 1: TS_MinSpeed = (int)(Math.Max(1, TS_MinSpeed / A.AchsFaktorZ_100));
                    RealSpeed = (float)(Math.Max(0.01, RealSpeed / A.AchsFaktorZ_100));
                    break;
            }//end switch

            // KorrFaktorKreis is applied once more after the conversion, and then both values are
            // capped at MaxFreq / 10.
            TS_MinSpeed = (int)(TS_MinSpeed * A.KorrFaktorKreis);                                                  //internen Speed Wert auf Timerabweichung korriegieren
            RealSpeed = RealSpeed * A.KorrFaktorKreis;
            TS_MinSpeed = (int)Math.Min(TS_MinSpeed, (A.MaxFreq / 10));                                            //Freq. auf Tabellen Wert begrenzen
            RealSpeed = Math.Min(RealSpeed, (A.MaxFreq / 10));                                                     //Freq. auf max. Frequenz begrenzen



            //Speicher die Reale Geschwindigkeit für die Echtzeitanzeige
            DAT.A.RealLowSpeed = RealSpeed;

            // At or below the ramp-start threshold KosyRampeStart * StepFaktor no ramp is
            // computed. Bit 0x40 of ControlProps selects the cursor timer calculation. That path
            // leaves RealKosyHighSpeed, LongKreisSpeed and LongKreisSpeedReal at 0, so zeros are
            // sent for them.
            if (TS_MinSpeed <= (A.KosyRampeStart * A.StepFaktor))
            {

                if ((DAT.COMD.ControlProps & 0x40) == 0x40)
                {
                    CalcStartStopMasterTimerwertCursorSng(RealSpeed, out YKosyAddTimerwert);
                    DAT.A.SlowOffset = 0x80; // Setzt SlowOffset auf True
                }
                else
                {

                    // High and low speed are equal and scaled by 10 for CalcSpeedWerte.
                    // CalcTimerwert then recomputes YKosyAddTimerwert through ref from
                    // TS_MinSpeed.
                    YKosyMasterHighSpeed = TS_MinSpeed * 10;
                    YKosyMasterLowSpeed = TS_MinSpeed * 10;

                    CalcSpeedWerte(ref YKosyMasterHighSpeed, ref YKosyMasterLowSpeed, MaxradialDist, out RealKosyHighSpeed, out LongKreisSpeed, out LongKreisSpeedReal, out YKosyAddTimerwert);
                    myOutCOM.CalcTimerwert(TS_MinSpeed, ref YKosyAddTimerwert);//Timerwert berechnen
                }
            }
            else//StartGeschwindigkeit ist schneller als die internen Start und Rampengeschwindigkeit
            {
                // Above the threshold, the move ramps from the ramp-start speed to the target,
                // both scaled by 10. CalcSpeedWerte can change the low speed through ref, so
                // TS_MinSpeed is read back from it with integer division by 10; for example, 2005
                // becomes 200.
                YKosyMasterHighSpeed = A.KosyRampeStart * A.StepFaktor * 10;
                YKosyMasterLowSpeed = TS_MinSpeed * 10;

                CalcSpeedWerte(ref YKosyMasterHighSpeed, ref YKosyMasterLowSpeed, MaxradialDist, out RealKosyHighSpeed, out LongKreisSpeed, out LongKreisSpeedReal, out YKosyAddTimerwert);
                TS_MinSpeed = YKosyMasterLowSpeed / 10;

                // If the adjusted speed fell to the threshold or below, the timer value is
                // recomputed for it.
                if (TS_MinSpeed <= (A.KosyRampeStart * A.StepFaktor))
                    myOutCOM.CalcTimerwert(TS_MinSpeed, ref YKosyAddTimerwert);//Timerwert berechnen
            }

            // TS_MinSpeed is turned back into user units with the plain axis factor: Z for planes
            // 0 and 1, X for plane 2.
            switch (Ebene)
            {
                case 0:
                case 1: LongKreisMinSpeedCursor = TS_MinSpeed * A.AchsFaktorZ; break;
                case 2: LongKreisMinSpeedCursor = TS_MinSpeed * A.AchsFaktorX; break;
            }//end switch


            // While Schritte is nonzero, RealSpeed ends up equal to LongKreisMinSpeedCursor.
            // TS_MinSpeed 200 with AchsFaktorX 0.01 gives 2; Schritte 1000 then gives RealZeit
            // 500, and 1000 / 500 = 2. The display string comes from ToString, so it follows the
            // current culture's number format.
            RealZeit = Schritte / LongKreisMinSpeedCursor;                        //Fahrzeit mit Minschleichgeschw.
            RealSpeed = Schritte / RealZeit;                                        //Schritte in Hz umrechnen
            DAT.A.AnzVorschubReal = RealSpeed.ToString();


            // RealLowSpeed, first stored above from the converted speed, is overwritten with this
            // value before the change notification with code 8 is raised.
            DAT.A.RealLowSpeed = RealSpeed;
            OnMoveKosy_ValueChanged(8);              


            // With SlowOffset 0x80, Verzweigung becomes 0x82; otherwise it stays 2.
            Verzweigung = (byte)(Verzweigung + DAT.A.SlowOffset);

            // Spool mode queues the command instead of sending it. The absolute end position is
            // rebuilt from the saved end plus PosRef and TempPosRef of the two plane axes and
            // stored in steps in RealSpoolSchritte*. The third axis keeps its previous value.
            if (spool)
            { //spoolen
                
                if (Ebene == 2)
                { //Ebene X-Y

                    //Alle Werte sind im Masterkoordinatensystem berechnet. Um echte Kreise im Tischkoordinatensystem zu bekommen die Koorditane um die koordinatenwerte des Mittelpunkts erweitern
                    EndWert1 += DAT.A.PosRefX + DAT.A.TempPosRefX;
                    EndWert2 += DAT.A.PosRefY + DAT.A.TempPosRefY;
                    DAT.A.RealSpoolSchritteX = (int)(EndWert1 / DAT.A.AchsFaktorX);
                    DAT.A.RealSpoolSchritteY = (int)(EndWert2 / DAT.A.AchsFaktorY);
                }
                else if (Ebene == 1)
                { //Ebene X-Z
                   
                    //Alle Werte sind im Masterkoordinatensystem berechnet. Um echte Kreise im Tischkoordinatensystem zu bekommen die Koorditane um die koordinatenwerte des Mittelpunkts erweitern
                    EndWert1 += DAT.A.PosRefX + DAT.A.TempPosRefX;
                    EndWert2 += DAT.A.PosRefZ + DAT.A.TempPosRefZ;
                    DAT.A.RealSpoolSchritteX = (int)(EndWert1 / DAT.A.AchsFaktorX);
                    DAT.A.RealSpoolSchritteZ = (int)(EndWert2 / DAT.A.AchsFaktorZ);
                }
                else if (Ebene == 0)
                {//Ebene y-z

                    //Alle Werte sind im Masterkoordinatensystem berechnet. Um echte Kreise im Tischkoordinatensystem zu bekommen die Koorditane um die koordinatenwerte des Mittelpunkts erweitern
                    EndWert1 += DAT.A.PosRefY + DAT.A.TempPosRefY;
                    EndWert2 += DAT.A.PosRefZ + DAT.A.TempPosRefZ;
                    DAT.A.RealSpoolSchritteY = (int)(EndWert1 / DAT.A.AchsFaktorY);
                    DAT.A.RealSpoolSchritteZ = (int)(EndWert2 / DAT.A.AchsFaktorZ);
                }

                //Kreis Befehl in Spool Enqueuen
                myOutCOM.SpoolByte(0xF2, ref ErrorCode);                                                            //Versende KreisBefehl 
                // The parameter order and the widths used here are the same as in the immediate
                // branch: Verzweigung, Achsen, RealKosyHighSpeed, LongKreisSpeed,
                // LongKreisSpeedReal, YKosyAddTimerwert, X1, Y1, KatX1, Richtungen, X3, Y3,
                // MaxradialDist. Each call runs only while ErrorCode is 0, so the first failure
                // stops the rest.
                if (ErrorCode == 0)
                {
                    myOutCOM.SpoolByte(Verzweigung, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolByte(Achsen, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(RealKosyHighSpeed, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolInt(LongKreisSpeed, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolInt(LongKreisSpeedReal, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLongInt(YKosyAddTimerwert, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(X1, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(Y1, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(KatX1, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolByte(Richtungen, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(X3, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(Y3, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SpoolLong(MaxradialDist, ref ErrorCode);
                }

                // EmulReceiveKoordinaten runs whether or not queuing succeeded.
                EmulReceiveKoordinaten();

                // The brake call with false runs only if no stop was requested and every queued
                // step succeeded.
                if (!DAT.A.StopFlag && (ErrorCode == 0)) SpoolSetzeBremsen(Achsen, false, out ErrorCode);

            }
            else
            { //sofort senden

                // Issues command byte 0xF2 with the arguments 22 and 1000; the parameters then
                // follow one by one, in the same order as in the spool branch.
                myOutCOM.SendBef(0xF2, 22, out ErrorCode, 1000);
                if (ErrorCode == 0)
                {
                    myOutCOM.SendByte(Verzweigung, out ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendByte(Achsen, out ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(RealKosyHighSpeed, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendInt(LongKreisSpeed, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendInt(LongKreisSpeedReal, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLongInt(YKosyAddTimerwert, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(X1, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(Y1, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(KatX1, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendByte(Richtungen, out ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(X3, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(Y3, ref ErrorCode);
                    if (ErrorCode == 0)
                        myOutCOM.SendLong(MaxradialDist, ref ErrorCode);

                    // After the parameters, WaitCode(6) is awaited, and HandleStep runs only if it
                    // leaves ErrorCode at 0.
                    myOutCOM.WaitCode(6, out ErrorCode);

                    if (ErrorCode == 0)
                        myOutCOM.HandleStep(ref ErrorCode);

                }
                // The brake call with false is skipped on a stop request or any error, including a
                // failing 0xF2 command.
                if (!DAT.A.StopFlag && (ErrorCode == 0)) SetzeBremsen(Achsen, false, out ErrorCode);
            }

        }

        /// <summary>
        /// Classifies start and end, relative to the centre, into quadrants 1 to 4: (+,+), (-,+),
        /// (-,-), (+,-). Zero counts as non-negative, so (0, 5) is quadrant 1, (-5, 0) quadrant 2,
        /// (0, -5) quadrant 4, and the centre itself quadrant 1. A NaN coordinate matches no test
        /// and leaves 0.
        /// </summary>
        public void GetStartEndQuadrant(double Start1, double Start2, double Mitte1, double Mitte2, double End1, double End2, out int QuadrantStart, out int QuadrantEnd)
        {
            double Position1 = 0;
            double Position2 = 0;
            double Ende1 = 0;
            double Ende2 = 0;

            QuadrantStart = 0;
            QuadrantEnd = 0;

            Position1 = Start1 - Mitte1;
            Position2 = Start2 - Mitte2;
            Ende1 = End1 - Mitte1;
            Ende2 = End2 - Mitte2;

            if (Position1 >= 0 && Position2 >= 0) QuadrantStart = 1;
            else if (Position1 < 0 && Position2 >= 0) QuadrantStart = 2;
            else if (Position1 < 0 && Position2 < 0) QuadrantStart = 3;
            else if (Position1 >= 0 && Position2 < 0) QuadrantStart = 4;

            if (Ende1 >= 0 && Ende2 >= 0) QuadrantEnd = 1;
            else if (Ende1 < 0 && Ende2 >= 0) QuadrantEnd = 2;
            else if (Ende1 < 0 && Ende2 < 0) QuadrantEnd = 3;
            else if (Ende1 >= 0 && Ende2 < 0) QuadrantEnd = 4;
        }

        /// <summary>
        /// Returns true only when the master reports ControlVersion 649 with minor version 41 or
        /// 42, and the three slaves picked by Adresse[0] to Adresse[2] report the same version word
        /// with low byte 0x31 and bits 8 to 11 equal to 8. The Adresse entries index an
        /// eight-element array, so a value outside 0 to 7 throws IndexOutOfRangeException.
        /// </summary>
        public static bool IsKrBgnInterpolMoeglich()
        {
            bool retVal = false;

            // Alle relevanten Adressen:
            int[] Version = new int[8] { DAT.A.ControlVersionSlaveAddr0, DAT.A.ControlVersionSlaveAddr1, DAT.A.ControlVersionSlaveAddr2, DAT.A.ControlVersionSlaveAddr3,
				                         DAT.A.ControlVersionSlaveAddr4, DAT.A.ControlVersionSlaveAddr5, DAT.A.ControlVersionSlaveAddr6, DAT.A.ControlVersionSlaveAddr7 };


            if ((DAT.A.ControlVersion == 649) && ((DAT.A.VerMinorMaster == 41) || (DAT.A.VerMinorMaster == 42)))
            {
                if ((Version[DAT.A.Adresse[0]] == Version[DAT.A.Adresse[1]]) && (Version[DAT.A.Adresse[1]] == Version[DAT.A.Adresse[2]]))
                {
                    // Because the three words were just found equal, testing the word of
                    // Adresse[0] covers all three. (word & 0xF00) / 0x100 extracts bits 8 to 11;
                    // for example, 0x831 gives 8, with low byte 0x31.
                    if (((Version[DAT.A.Adresse[0]] & 0xFF) == 0x31) && (((Version[DAT.A.Adresse[0]] & 0xF00)) / 0x100) == 0x8)
                        retVal = true;
                }
            }

            return retVal;
        }


    }//end class
}//end namespace
