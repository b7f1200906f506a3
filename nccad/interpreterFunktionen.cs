/*
 * Estimates tool travel and machining time over a range of the shared NC data in DAT.A.NC_Daten
 * and publishes the totals through static fields on frmMaster. It also declares an event that
 * carries a line number, together with its argument class, which boxes that number as an object
 * and casts it back to int.
 */
using System;

namespace nccad
{

    public class NC_Interpreter
    {
        #region NextNumberChanged Event Definieren
        public delegate void NextNumberChangedHandler(Object sender, NextNumberChangedEventArgs e);
        /// <summary>
        /// Tritt vor der Übergabe der Werte an den Controller auf
        /// Ermglicht eine Anzeige im NC-Formular in Verbindung mit dem entsprechenden 
        /// EventHandler
        /// </summary>
        public event NextNumberChangedHandler NextNumberChanged;  
        /// <summary>
        /// The event fires only when a handler is attached.
        /// </summary>
        protected void OnNextNumberChanged(int nextNumber)
        {
            if (this.NextNumberChanged != null)
            {
                NextNumberChanged(this, new NextNumberChangedEventArgs(nextNumber));
            }
        }
        #endregion

        /// <summary>
        /// Returns total time and also stores rapid distance, total distance and time on frmMaster.
        /// Start is raised to at least 1 and end is lowered to the loaded count. Each step measures
        /// from line i-1 to line i, so the start line serves only as an origin. For example, start
        /// 1 and end 3 covers the steps 1→2 and 2→3.
        /// </summary>
        public static double NC_Werkzeugwege_u_Werkzeugzeiten_ermitteln(int Startzeile, int Endzeile, bool Vorschub_ausNC, double Vorschubswert)
        {
            double Wegsumme = 0,
                TotalTime = 0,
                WegsummeEilgang = 0,
                WegsummeRtoD = 0,
                dX = 0,
                dY = 0,
                dZ = 0,
                dA = 0,
                dB = 0,
                dC = 0,
                time = 0;

            if (Startzeile < 1) Startzeile = 1;
            if (Endzeile > DAT.A.NC_Daten_Zaehler) Endzeile = DAT.A.NC_Daten_Zaehler;

            for (int i = Startzeile + 1; i <= Endzeile; i++)
            {
                time = 0;
                dX = DAT.A.NC_Daten[i].X - DAT.A.NC_Daten[i - 1].X;
                dY = DAT.A.NC_Daten[i].Y - DAT.A.NC_Daten[i - 1].Y;
                dZ = DAT.A.NC_Daten[i].Z - DAT.A.NC_Daten[i - 1].Z;
                dA = DAT.A.NC_Daten[i].A - DAT.A.NC_Daten[i - 1].A;
                dB = DAT.A.NC_Daten[i].B - DAT.A.NC_Daten[i - 1].B;
                dC = DAT.A.NC_Daten[i].C - DAT.A.NC_Daten[i - 1].C;


                try
                {
                    // Any axis delta below -9999999 or above 999999 counts as 0.
                    if (dX < -9999999.0 || dX > 999999) dX = 0;
                    if (dY < -9999999.0 || dY > 999999) dY = 0;
                    if (dZ < -9999999.0 || dZ > 999999) dZ = 0;
                    if (dA < -9999999.0 || dA > 999999) dA = 0;
                    if (dB < -9999999.0 || dB > 999999) dB = 0;
                    if (dC < -9999999.0 || dC > 999999) dC = 0;
                    // Wegsumme is the straight-line length of this single step across all six
                    // axes. For example, dX 3 and dY 4 give 5.
                    Wegsumme = System.Math.Sqrt(dX * dX + dY * dY + dZ * dZ + dA * dA + dB * dB + dC * dC);
                }
                catch (System.Exception)
                {
                }

                if (DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.nG01 || DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.nG00)
                {
                    // The time is distance divided by feed, times 60. For example, 10 at feed 600
                    // gives 1.
                    if (!Vorschub_ausNC) time = Wegsumme / Vorschubswert * 60;
                    else
                    {
                        // An out-of-range F is written back into the NC data as 0.
                        if (DAT.A.NC_Daten[i].F < -9999999.0 || DAT.A.NC_Daten[i].F > 999999) DAT.A.NC_Daten[i].F = 0;

                        if (DAT.A.NC_Daten[i].F > 0)
                        {
                            // G00 uses the rapid speed InitVG00Max1Achs instead of F, but only
                            // when F is positive.
                            if (DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.nG00)
                                time = Wegsumme / DAT.A.InitVG00Max1Achs * 60;
                            if (DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.nG01)
                                time = Wegsumme / DAT.A.NC_Daten[i].F * 60;
                            
                        }
                        // When F is 0 or negative, the passed feed applies instead, as long as
                        // that feed is positive.
                        if (DAT.A.NC_Daten[i].F <= 0 && Vorschubswert > 0)
                        {
                            time = Wegsumme / Vorschubswert * 60;
                        }
                    }
                }

                if (DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.nG04)
                {
                    // A G04 dwell takes its X value directly as time.
                    time = DAT.A.NC_Daten[i].X;
                }

                if (DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.im_wzw)
                {

                    double len = Wegsumme;
                    double speed = DAT.A.NC_Daten[i].S;
                    double frequency = DAT.A.NC_Daten[i].F;


                    // For example, length 12, F 2 and S 3 give 12 / 6 * 60 = 120. A zero product
                    // leaves time at 0.
                    double wavelength = len / (frequency * speed);
                    double freq_tsinv = wavelength * 60;

                    if (frequency * speed != 0) time = freq_tsinv;
                }


                if (DAT.A.NC_Daten[i].Befehl == (int)DAT.G.MAIN_CMDS.nG00)
                    WegsummeEilgang += Wegsumme;
                // Every command's step adds to the total distance, while only G00 steps add to the
                // rapid distance.
                WegsummeRtoD += Wegsumme;
                TotalTime += time;
            }

            frmMaster.NC_Werkzeugweg_Eilgang = WegsummeEilgang;
            frmMaster.NC_Werkzeugweg = WegsummeRtoD;
            frmMaster.NC_Fertigungszeit = TotalTime;

            return TotalTime;
        }
    }
    //END CLASS NC_Interpreter
   
    public class NextNumberChangedEventArgs : EventArgs
    {
        private Object nextNumber;

        public NextNumberChangedEventArgs(Object nr)
        {
            nextNumber = nr;
        }
        public int NextNumber
        {
            get { return (int) nextNumber; }
        }
    }
}
