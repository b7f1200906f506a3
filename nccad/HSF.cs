/*
 * Runs two jobs for HSF: a serpentine probe scan over a rectangle, and the processing of job files
 * dropped into a watched folder. The scan lifts the probe axis to a safe height, visits a grid of
 * points through Move_Kosy, and hands each probed point to VerarbeiteAntastpunkt. That method
 * appends the point to a result file, stores it in the point grid and rebuilds the contours from
 * the grid. Each job file is read as INI data, and its ABSTRACT MODE selects one of three paths:
 * run a single NC block, load and optionally start a CNC program, or load IPC parameters. Each job
 * stops the folder watch, writes a STATUS section before work that drives the machine, then
 * appends a RETURN section, renames the file to .log and restarts the watch.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using MISC;
using OUTM;
using KOSY_MOVE;
using KOSY_UTILS;
using INTERPRETER;
using IF = INI_FILE_HANDLING.IFH;

namespace nccad
{
    public partial class HSF
    {
        private int Zeilen;
        private int Spalten;
        /// <summary>
        /// Holds the CNC program text. Loading a file fills it, and NCDatenInStructLaden saves it
        /// back to a temp file for parsing, so it must be non-null before either runs. A CNC-mode
        /// job replaces it with a fresh box each time.
        /// </summary>
        private RichTextBox rtbCncProgramm;
        private frmHandsteuerung myHDSTRG;
        public OutCOM myOutCOM;
        /// <summary>
        /// Motion helper used by the scan for every approach, retract, move and probe. Most of
        /// these calls report success as a bool and fill an error code by reference.
        /// </summary>
        private Move_Kosy myMoveKosy;
        private NcDatenInterpreter myNcDI;
        /// <summary>
        /// The IPC job resets ErrorCode to 0 at its start and passes it by reference to NC parsing
        /// and to command execution. SchreibeErrorCodeUndLogging writes it into the RETURN section.
        /// </summary>
        private int ErrorCode, ErrorFlag;

        /// <summary>
        /// Win32 call that reports the state of the given key at the moment it is called,
        /// independent of the message queue.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState", CharSet = CharSet.Auto)]
        static extern short GetAsyncKeyState(Keys key);

        private HSF.HSF_TeachInHandler o;

        #region Ebenes Raster

        /// <summary>
        /// Funktion berechnet die Anzahl der Abtastpunkte für ein Rechteck aus der Abtastlänge
        /// und den Schrittweiten in X- und Y-Richtung
        /// </summary>
        internal static int BerechneAbtastpunkteGesamt(DAT.A.ABTAST_PARAMETER_GEO _AbtastRechteck)
        {
            // Each axis count is the quotient length/step rounded by Convert.ToInt32 (to nearest,
            // ties to even), plus one for the start point, plus one more if count times step still
            // falls short of the length. The total is the X count times the Y count. Example: X
            // length 10 with step 4 gives 2.5, which rounds to 2, plus 1 makes 3; 3·4 = 12 is not
            // below 10, so no extra point. Y length 6 with step 3 gives 2 + 1 = 3. The total is 9.
            int Aufloesung = 0;
            int ErstAufl = 0;

            try
            {
                // calculate points in x- direction
                ErstAufl = Convert.ToInt32(_AbtastRechteck.Abtastlaenge.X / _AbtastRechteck.AufloesungX);
                ErstAufl++;
                if ((Math.Abs(ErstAufl * _AbtastRechteck.AufloesungX)) < Math.Abs(_AbtastRechteck.Abtastlaenge.X))
                    ErstAufl++;
                // calculate points in y- direction
                Aufloesung = Convert.ToInt32(_AbtastRechteck.Abtastlaenge.Y / _AbtastRechteck.AufloesungY);
                Aufloesung++;
                if ((Math.Abs(Aufloesung * _AbtastRechteck.AufloesungY)) < Math.Abs(_AbtastRechteck.Abtastlaenge.Y))
                    Aufloesung++;

                // ErstAufl is reused to hold the product, and that product is the value returned.
                ErstAufl = ErstAufl * Aufloesung;
            }
            // catch any exception
            catch (Exception e)
            {
                // The exception is shown only in development mode. The method then returns
                // whatever ErstAufl held at that moment, for example 0 when a zero X step makes
                // the quotient infinite and the conversion throws.
                if (DAT.A.Develop)
                    MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ErstAufl;
        }

        /// <summary>
        /// Scans the rectangle in a serpentine path. The longer scan length picks the row axis.
        /// Each row is walked step by step, with the probe axis moved to the safety distance before
        /// every lateral move and a probe after it. At the row end the other axis advances one step
        /// and the row direction flips. When a length is not a whole number of steps, the leftover
        /// distance is covered by one short step: at the row end on outward rows, and at the start
        /// of return rows. Any failed motion or probe call makes the method return at once.
        /// </summary>
        public void AbtastenRechteck_opt_Polygon(out int ErrorCode)
        {
            // The out parameter and the local ErrorFlag hide the fields of the same names, so this
            // method leaves those fields unchanged.
            ErrorCode = 0;
            bool ErrorFlag = false;

            double x = 0.0, y = 0.0, zRueckzug = 0.0, Geschwindigkeit = 0.0;
            double SchrittX = 0.0, SchrittY = 0.0;
            int ErstAufloesungsteiler = 0, ZweitAufloesungsteiler = 0;
            int AufloesungsteilerHilfsparameter = 0, ZweitAufloesungsteilerHilfsparameter = 0;
            bool hasReversedRow = false;
            bool resX = false;
            bool resY = false;
            double ResiduX = 0.0, ResiduY = 0.0;

            // determine sign of direction
            if (DAT.A.AbtastRechteck.Startpunkt.X > DAT.A.AbtastRechteck.Abtastlaenge.X)
                SchrittX = -(DAT.A.AbtastRechteck.AufloesungX);
            else
                SchrittX = (DAT.A.AbtastRechteck.AufloesungX);
            // For each axis, a start point beyond the scan length gives a negative step, so the
            // scan runs toward lower coordinates; otherwise the step is positive.
            if (DAT.A.AbtastRechteck.Startpunkt.Y > DAT.A.AbtastRechteck.Abtastlaenge.Y)
                SchrittY = -(DAT.A.AbtastRechteck.AufloesungY);
            else
                SchrittY = (DAT.A.AbtastRechteck.AufloesungY);

            // Divisors are length/step truncated toward zero, so they do not overshoot. With
            // length 10 and step 6, 10/6 = 1.67 gives 1, and the residue below becomes
            // 10 - 6 = 4. With step 4, 10/4 = 2.5 gives 2 and the residue is +2.
            ErstAufloesungsteiler = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.X / DAT.A.AbtastRechteck.AufloesungX));
            ZweitAufloesungsteiler = Convert.ToInt32(Math.Truncate(DAT.A.AbtastRechteck.Abtastlaenge.Y / DAT.A.AbtastRechteck.AufloesungY));
            // Copies of the divisors are kept so that each new row can reset its countdown to the
            // same number of full steps.
            AufloesungsteilerHilfsparameter = ErstAufloesungsteiler;
            ZweitAufloesungsteilerHilfsparameter = ZweitAufloesungsteiler;
            // calculate residues
            ResiduX = ErstAufloesungsteiler * DAT.A.AbtastRechteck.AufloesungX;
            // The residue is the leftover distance that full steps cannot cover. It is signed, so
            // it follows the sign of the scan length.
            ResiduX = DAT.A.AbtastRechteck.Abtastlaenge.X - ResiduX;
            // Example: X length 10 with step 4 gives divisor 2 and ResiduX 2, so resX is set. X
            // length 12 with step 4 leaves residue 0, and no extra point is added.
            if (ResiduX != 0.0)
                resX = true;
            ResiduY = ZweitAufloesungsteiler * DAT.A.AbtastRechteck.AufloesungY;
            ResiduY = DAT.A.AbtastRechteck.Abtastlaenge.Y - ResiduY;
            // A Y residue sets resY the same way. The two flags give the starting value of
            // hasReversedRow: true if either axis has a residue. The residue blocks below also
            // require the residue of the row axis, so a residue only on the advancing axis never
            // adds points inside a row.
            if (ResiduY != 0.0)
                resY = true;
            // final check residues
            hasReversedRow = (resX) ? true : resY;

            // use abs vals to provide count-down of scanned points
            ErstAufloesungsteiler = Math.Abs(ErstAufloesungsteiler);
            ZweitAufloesungsteiler = Math.Abs(ZweitAufloesungsteiler);

            // spalte and zeile index the probed point in the Abtastpunkte grid. Each counter is +1
            // or -1 and flips with the row direction, so a return row counts its index back down
            // to 0.
            int spalte = 0, zeile = 0;
            int spaltezaehler = 1, zeilenzaehler = 1;

            #region Antastung des Teilebezugs

            // approach the first position
            if (ErrorCode == 0)
            {
                // The move to the safety distance must succeed before any lateral move. If it
                // fails, the method returns without going to the start point and without probing.
                zRueckzug = DAT.A.AbtastRechteck.Sicherheitsabstand;
                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 0, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
            }
            if (ErrorCode == 0 && ErrorFlag == true)
            {
                x = DAT.A.AbtastRechteck.Startpunkt.X;
                y = DAT.A.AbtastRechteck.Startpunkt.Y;
                // UGerade moves three axes to the start point at the safety height. Its result
                // arrives only in ErrorCode; ErrorFlag still holds the result of the approach.
                myMoveKosy.UGerade(3, 0, 0, x, y, zRueckzug, Geschwindigkeit, out ErrorCode);
            }
            else
                return;

            // initial scanning of reference point
            if (ErrorCode == 0 && ErrorFlag == true)
            {
                // The longer length becomes the row axis, so X is chosen when the lengths are
                // equal. The else branch is the same path with the roles of X and Y swapped.
                if (DAT.A.AbtastRechteck.Abtastlaenge.X >= DAT.A.AbtastRechteck.Abtastlaenge.Y)
                {
                    // The residue adds one more row change. The outer loop counts down to 0
                    // inclusive, so it makes one more pass than row changes. Example: Y length 10
                    // with step 4 gives 2 + 1 = 3 row changes, to y 4, 8 and 10, which gives 4
                    // rows.
                    if (resY)
                        ZweitAufloesungsteiler++;
                    if (ErrorCode == 0 && ErrorFlag == true)
                    {
                        // The start point is probed with TasteAn and recorded at column 0, row 0
                        // before any stepping.
                        ErrorFlag = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ErrorFlag == true)
                            VerarbeiteAntastpunkt(spalte, zeile);
                        else
                            return;
                    }
                    else
                        return;

                    do
                    {
                        // Each pass makes one full step along the row and counts the divisor down.
                        // A divisor of 2 therefore adds columns 1 and 2 after the column where the
                        // row began.
                        do
                        {
                            // define security height
                            zRueckzug = DAT.A.AbtastRechteck.Sicherheitsabstand;

                            // hold sensor to null before moving
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else
                                return;

                            // move last point
                            x = x + SchrittX;
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreMitRueckzug(1, x, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else
                                return;

                            // scan the point
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                // The column index moves after the probe but before recording, so
                                // the recorded cell matches the new position.
                                spalte = spalte + spaltezaehler;
                                if (ErrorCode == 0 && ErrorFlag == true)
                                    VerarbeiteAntastpunkt(spalte, zeile);
                                else
                                    return;
                            }
                            else
                                return;

                            ErstAufloesungsteiler -= 1;

                        } while (ErstAufloesungsteiler > 0 && ErrorCode == 0 && ErrorFlag);

                        // the last incoherent point in the row
                        if (resX && hasReversedRow)
                        {
                            // hold sensor to null before moving
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else
                                return;

                            // move last point
                            x = x + ResiduX;
                            // On outward rows the leftover distance is covered as a final short
                            // step to the row end. Example: length 10 with step 4 visits x 0, 4, 8
                            // and then 10, as columns 0 to 3.
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreMitRueckzug(1, x, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else
                                return;

                            // scan the point
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                spalte = spalte + spaltezaehler;
                                if (ErrorCode == 0 && ErrorFlag == true)
                                    VerarbeiteAntastpunkt(spalte, zeile);
                                else
                                    return;
                            }
                        }

                        // A row change happens only while the row countdown is positive. The final
                        // pass scans its row and ends without stepping.
                        if (ZweitAufloesungsteiler > 0)
                        {
                            // hold sensor to null before moving
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else
                                return;

                            // move to next point in ZweitAchse
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                // The last row change uses the residue instead of a full step, so
                                // the last row lies exactly at the scan length.
                                if (ZweitAufloesungsteiler == 1 && resY)
                                    y = y + ResiduY;
                                else
                                    y = y + SchrittY;

                                ErrorFlag = myMoveKosy.FahreMitRueckzug(2, y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            }
                            else
                                return;

                            // scan the point
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                // The first point of each new row is probed at the column where
                                // the previous row ended.
                                ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                zeile = zeile + zeilenzaehler;
                                if (ErrorCode == 0 && ErrorFlag == true)
                                    VerarbeiteAntastpunkt(spalte, zeile);
                                else
                                    return;
                                // the last incoherent point in the row
                                if (resX && hasReversedRow)
                                {
                                    // hold sensor to null before moving
                                    if (ErrorCode == 0 && ErrorFlag == true)
                                        ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else
                                        return;

                                    // move last point
                                    x = x - ResiduX;
                                    // On a row that will be walked back, the short residue step is
                                    // taken first, so the following full steps land on the same
                                    // columns as the outward row. Example: from x 10 back by 2 to
                                    // 8 at column 2, then 4 at column 1 and 0 at column 0.
                                    if (ErrorCode == 0 && ErrorFlag == true)
                                        ErrorFlag = myMoveKosy.FahreMitRueckzug(1, x, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                                    else
                                        return;

                                    // scan the point
                                    if (ErrorCode == 0 && ErrorFlag == true)
                                    {
                                        ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                        spalte = spalte - spaltezaehler;
                                        if (ErrorCode == 0 && ErrorFlag == true)
                                            VerarbeiteAntastpunkt(spalte, zeile);
                                        else
                                            return;
                                    }
                                }
                                // revert row control flag
                                hasReversedRow = !hasReversedRow;
                            }
                            else
                                return;
                            // The step and the column counter flip and the row countdown is reset,
                            // so the next row walks the other way over the same number of full
                            // steps.
                            SchrittX = -(SchrittX);
                            spaltezaehler = -(spaltezaehler);
                            ErstAufloesungsteiler = AufloesungsteilerHilfsparameter;
                        }
                        // The outer countdown stops after the pass at 0, which gives one more row
                        // than row changes.
                        ZweitAufloesungsteiler -= 1;

                    } while (ZweitAufloesungsteiler >= 0 && ErrorCode == 0 && ErrorFlag);
                }
                else
                {
                    // Mirror of the branch above, with Y as the row axis and X advancing between
                    // rows. Here an X residue adds one more column step.
                    if (resX)
                        ErstAufloesungsteiler++;

                    if (ErrorCode == 0 && ErrorFlag == true)
                    {
                        ErrorFlag = myMoveKosy.TasteAn(DAT.A.Antasten, ref ErrorCode);
                        if (ErrorCode == 0 && ErrorFlag == true)
                            VerarbeiteAntastpunkt(spalte, zeile);
                        else
                            return;
                    }
                    else
                        return;

                    do
                    {
                        do
                        {
                            // define security height
                            zRueckzug = DAT.A.AbtastRechteck.Sicherheitsabstand;

                            // hold sensor to null before moving
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else
                                return;

                            // move last point
                            y = y + SchrittY;
                            // In this branch the row index changes before the move, unlike the
                            // column index in the X branch. The value recorded after the probe is
                            // the same.
                            zeile = zeile + zeilenzaehler;
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreMitRueckzug(2, y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else
                                return;

                            // scan the point
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                if (ErrorCode == 0 && ErrorFlag == true)
                                    VerarbeiteAntastpunkt(spalte, zeile);
                                else
                                    return;
                            }
                            else
                                return;

                            ZweitAufloesungsteiler -= 1;
                        } while (ZweitAufloesungsteiler > 0 && ErrorCode == 0 && ErrorFlag);

                        // the last incoherent point in the row
                        if (resY && hasReversedRow)
                        {
                            // hold sensor to null before moving
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else
                                return;

                            // move last point
                            y = y + ResiduY;
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreMitRueckzug(2, y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            else
                                return;

                            // scan the point
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                zeile = zeile + zeilenzaehler;
                                if (ErrorCode == 0 && ErrorFlag == true)
                                    VerarbeiteAntastpunkt(spalte, zeile);
                                else
                                    return;
                            }
                        }

                        if (ErstAufloesungsteiler > 0)
                        {
                            // hold sensor to null before moving
                            if (ErrorCode == 0 && ErrorFlag == true)
                                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                            else
                                return;

                            // move to next point in ErstAchse
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                // The last column change uses ResiduX, so the last column lies
                                // exactly at the X scan length.
                                if (ErstAufloesungsteiler == 1 && resX)
                                    x = x + ResiduX;
                                else
                                    x = x + SchrittX;

                                ErrorFlag = myMoveKosy.FahreMitRueckzug(1, x, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                            }
                            else
                                return;

                            // scan the point
                            if (ErrorCode == 0 && ErrorFlag == true)
                            {
                                ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                spalte = spalte + spaltezaehler;
                                if (ErrorCode == 0 && ErrorFlag == true)
                                    VerarbeiteAntastpunkt(spalte, zeile);
                                else
                                    return;
                                // the last incoherent point in the row
                                if (resY && hasReversedRow)
                                {
                                    // hold sensor to null before moving
                                    if (ErrorCode == 0 && ErrorFlag == true)
                                        ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 1, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
                                    else
                                        return;

                                    // move last point
                                    y = y - ResiduY;
                                    if (ErrorCode == 0 && ErrorFlag == true)
                                        ErrorFlag = myMoveKosy.FahreMitRueckzug(2, y, DAT.A.AbtastRechteck.RueckzugRauf, DAT.A.Antasten.Maske, DAT.A.Antasten.Muster, ref ErrorCode);
                                    else
                                        return;

                                    // scan the point
                                    if (ErrorCode == 0 && ErrorFlag == true)
                                    {
                                        ErrorFlag = myMoveKosy.TasteAnPosition(DAT.A.Antasten, 0.0, ref ErrorCode);

                                        zeile = zeile - zeilenzaehler;
                                        if (ErrorCode == 0 && ErrorFlag == true)
                                            VerarbeiteAntastpunkt(spalte, zeile);
                                        else
                                            return;
                                    }
                                }
                                // revert row control flag
                                hasReversedRow = !hasReversedRow;
                            }
                            else
                                return;
                            // The Y step and the row counter flip and the column countdown is
                            // reset, so the next column is walked in the opposite Y direction.
                            SchrittY = -(SchrittY);
                            zeilenzaehler = -(zeilenzaehler);
                            ZweitAufloesungsteiler = ZweitAufloesungsteilerHilfsparameter;
                        }
                        ErstAufloesungsteiler -= 1;

                    } while (ErstAufloesungsteiler >= 0 && ErrorCode == 0 && ErrorFlag);
                }
            }

            // retract the sensor
            if (ErrorCode == 0)
            {
                // After the grid is done, the probe axis is moved to the safety distance once
                // more.
                zRueckzug = DAT.A.AbtastRechteck.Sicherheitsabstand;
                ErrorFlag = myMoveKosy.FahreAn(DAT.A.Antasten.Motor, 0, zRueckzug, DAT.A.VG00Max1Achs, ref ErrorCode);
            }
            #endregion
        }

        /// <summary>
        /// Records the current machine position as one scan point relative to the part reference.
        /// It appends the point to the result file, counts it, stores it in the grid cell given by
        /// column and row, and rebuilds every contour from the grid.
        /// </summary>
        private void VerarbeiteAntastpunkt(int spalte, int zeile)
        {
            string SLine = string.Empty;
            string SSplitSign = ",";
            bool ok = true;

            // X and Y are measured from the sum of the stored and temporary references. Z is
            // reversed, so a point below the reference comes out positive. Example: PosIstX 120
            // with PosRefX 100 and TempPosRefX 5 gives x = 15. PosIstZ 47 with PosRefZ 50 and
            // TempPosRefZ 0 gives z = 3.
            double x = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            double y = DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            double z = (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - DAT.A.PosIstZ;

            SLine = StringUtils.DoubleInString3(x);
            SLine += SSplitSign + StringUtils.DoubleInString3(y);
            SLine += SSplitSign + StringUtils.DoubleInString3(z);
            SLine += "\r\n";
            // Each call adds one comma-separated x,y,z line ending in CRLF. File.AppendAllText
            // creates the file when it is missing and otherwise writes at its end.
            File.AppendAllText(DAT.A.AbtastRechteck.pfnAbtastErgebnis, SLine);
            DAT.A.AbtastRechteck.AbtastpunkteErfasst += 1;

            if (ok)
            {
                // The grid must have room for every column and row index the scan reaches. An
                // index outside it throws here, outside any catch in this method.
                DAT.A.AbtastRechteck.Abtastpunkte[spalte, zeile].X = x;
                DAT.A.AbtastRechteck.Abtastpunkte[spalte, zeile].Y = y;
                DAT.A.AbtastRechteck.Abtastpunkte[spalte, zeile].Z = z;

                // Every call copies the whole grid into the contours. Contour ii is row ii and
                // point jj is column jj; the contour x comes from X and its y from the depth Z, so
                // each contour is an X-versus-depth profile. Cells not yet probed are copied with
                // whatever values they hold.
                for (int ii = 0; ii < DAT.A.AbtastRechteck.AnzKonturen; ii++)
                {
                    for (int jj = 0; jj < DAT.A.AbtastRechteck.AnzPunkteKontur; jj++)
                    {
                        try
                        {
                            DAT.A.Konturen[ii][jj].x = (float)DAT.A.AbtastRechteck.Abtastpunkte[jj, ii].X;
                            DAT.A.Konturen[ii][jj].y = (float)DAT.A.AbtastRechteck.Abtastpunkte[jj, ii].Z;
                            DAT.A.Konturen[ii][jj].Winkel = 0;
                            DAT.A.Konturen[ii][jj].gefunden = true;
                        }
                        catch (Exception dbg)
                        {
                            // A failing element shows a message box, and the loops go on with the
                            // next element.
                            MessageBox.Show(dbg.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        #endregion

        #region IPC Funktionalitäten
        /// <summary>
        /// Appends a [RETURN] section with the job's error code and its log lines to the given
        /// file. It is used as the final result of a job, after which the caller renames the file
        /// to .log.
        /// </summary>
        private void SchreibeErrorCodeUndLogging(string pathfilename)
        {
            // ErrorCode is the field set during the IPC job. PARAMETER.message is cleared at the
            // start of each job.
            string Inhalt = "[RETURN]";
            Inhalt += "\r\nERRORCODE=" + ErrorCode;
            Inhalt += "\r\nLOGGING=" + PARAMETER.message;
            Inhalt += "\r\n";

            try
            {
                StreamWriter objStreamWriter;
                // The writer opens in append mode, so the section goes after the job content
                // already in the file.
                objStreamWriter = new StreamWriter(pathfilename, true);
                objStreamWriter.Write(Inhalt);
                objStreamWriter.Close();
            }
            catch (Exception e)
            {
                if (DAT.A.Develop)
                    MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends a [STATUS] section whose ERRORCODE entry is left empty. The IPC job writes it
        /// just before work that runs the machine, then renames the file to .status.
        /// </summary>
        private void SchreibeStatus(string pathfilename)
        {
            string Inhalt = "[STATUS]";
            Inhalt += "\r\nERRORCODE=";
            Inhalt += "\r\n";

            try
            {
                StreamWriter objStreamWriter;
                objStreamWriter = new StreamWriter(pathfilename, true);
                objStreamWriter.Write(Inhalt);
                objStreamWriter.Close();
            }
            catch (Exception e)
            {
                if (DAT.A.Develop)
                    MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads CNC/AUTOSTART. It returns 0 or 1 for a valid value, -1 when the file exists but
        /// the value read is empty, and -2 when the file is missing, the value is not an integer,
        /// the value is out of range, or reading throws. Example: 1 gives 1; 5 or abc gives -2.
        /// </summary>
        private int HoleAutoStartAusDatei(string pathfilename)
        {
            string Auswert = "";
            int retval = -2;
            string sektion = "CNC";

            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = -1;
                    Auswert = IF.IniReadValue(pathfilename, sektion, "AUTOSTART");
                    if (Auswert.Length > 0)
                    {
                        try
                        {
                            // A parse failure is caught here without adding to the IPC error
                            // message. A failure while reading the file, by contrast, is reported
                            // through CompleteIPCerrormessage.
                            retval = Convert.ToInt32(Auswert);
                            if (!(retval >= 0 && retval <= 1))
                                retval = -2;
                        }
                        catch
                        {
                            retval = -2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = -2;
            }
            return retval;
        }

        /// <summary>
        /// Same return scheme as HoleAutoStartAusDatei, for CNC/AUTOHOMERUN: 0 or 1 is valid, -1
        /// means empty, and -2 means a missing file or a bad value.
        /// </summary>
        private int HoleAutoHomerunAusDatei(string pathfilename)
        {
            string Auswert = "";
            int retval = -2;
            string sektion = "CNC";

            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = -1;
                    Auswert = IF.IniReadValue(pathfilename, sektion, "AUTOHOMERUN");
                    if (Auswert.Length > 0)
                    {
                        try
                        {
                            retval = Convert.ToInt32(Auswert);
                            if (!(retval >= 0 && retval <= 1))
                                retval = -2;
                        }
                        catch
                        {
                            retval = -2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = -2;
            }
            return retval;
        }

        /// <summary>
        /// Reads CNC/SLA_MODE with the same -1/-2 scheme but a valid range of 0 to 2. The CNC job
        /// maps these to no spooling, spooler only, or look-ahead with spooler.
        /// </summary>
        private int HoleSlaModeAusDatei(string pathfilename)
        {
            string Auswert = "";
            int retval = -2;
            string sektion = "CNC";

            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = -1;
                    Auswert = IF.IniReadValue(pathfilename, sektion, "SLA_MODE");
                    if (Auswert.Length > 0)
                    {
                        try
                        {
                            retval = Convert.ToInt32(Auswert);
                            if (!(retval >= 0 && retval <= 2))
                                retval = -2;
                        }
                        catch
                        {
                            retval = -2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = -2;
            }
            return retval;
        }

        /// <summary>
        /// Returns the CNC_FILE value; the word empty when the file exists but the value is empty;
        /// or error when the file is missing or reading throws. Callers compare against these words
        /// ignoring case, so a value spelled like either word is taken as that state.
        /// </summary>
        private string HoleCncPfadDateiAusDatei(string pathfilename)
        {
            string Auswert = "";
            string retval = "error";
            string sektion = "CNC";
            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = "empty";
                    if ((Auswert = IF.IniReadValue(pathfilename, sektion, "CNC_FILE")).Length > 0)
                        retval = Auswert;
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = "error";
            }
            return retval;
        }

        /// <summary>
        /// Reads COMMAND/CMD with the same error/empty/value scheme. The command returned is passed
        /// unchanged to the NC interpreter.
        /// </summary>
        private string HoleBefehlAusDatei(string pathfilename)
        {
            string Auswert = "";
            string retval = "error";
            string sektion = "COMMAND";

            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = "empty";
                    if ((Auswert = IF.IniReadValue(pathfilename, sektion, "CMD")).Length > 0)
                        retval = Auswert;
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = "error";
            }
            return retval;
        }

        private string HoleModeAusDatei(string pathfilename)
        {
            string Auswert = "";
            string retval = "error";
            string sektion = "ABSTRACT";

            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = "empty";
                    if ((Auswert = IF.IniReadValue(pathfilename, sektion, "MODE")).Length > 0)
                    {
                        // Only CMD, CNC or IPC pass, in any letter case, and the value keeps its
                        // original case. Any other non-empty text gives error, which the caller
                        // reports as an invalid mode.
                        if (Auswert.ToUpper().Equals("CMD") || Auswert.ToUpper().Equals("CNC") || Auswert.ToUpper().Equals("IPC"))
                        {
                            retval = Auswert;
                        }
                        else
                        {
                            retval = "error";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = "error";
            }
            return retval;
        }

        /// <summary>
        /// Reads ABSTRACT/WNP with the -1/-2 scheme and accepts 1 to 20. A value of 0 is rejected
        /// because the check requires greater than zero.
        /// </summary>
        private int HoleWNPausDatei(string pathfilename)
        {
            string Auswert = "";
            int retval = -2;
            string sektion = "ABSTRACT";

            try
            {
                if (File.Exists(pathfilename))
                {
                    retval = -1;
                    Auswert = IF.IniReadValue(pathfilename, sektion, "WNP");
                    if (Auswert.Length > 0)
                    {
                        try
                        {
                            retval = Convert.ToInt32(Auswert);
                            if (!(retval > 0 && retval <= 20))
                                retval = -2;
                        }
                        catch
                        {
                            retval = -2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                PARAMETER.CompleteIPCerrormessage(e.Message);
                retval = -2;
            }
            return retval;
        }

        /// <summary>
        /// Loads the file as plain text into rtbCncProgramm and parses it right away. Exceptions
        /// are shown in a message box and not rethrown.
        /// </summary>
        public void CncProgrammLadenAusDatei(string CncLadePfad)
        {
            try
            {
                rtbCncProgramm.LoadFile(CncLadePfad, RichTextBoxStreamType.PlainText);
                NCDatenInStructLaden();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        /// <summary>
        /// Rebuilds the parsed NC data from the text box. It clears both item lists and the
        /// NC_Daten array so no records of an earlier program remain, writes the text to a new temp
        /// file, parses that file and stores the count of filled records.
        /// </summary>
        public void NCDatenInStructLaden()
        {
            int AdrCount = 0;
            int StructCount = 1;
            try
            {
                // Clear Struct
                DAT.ITEMS.InputArrayList.Clear();
                DAT.ITEMS.ZwischenArrayList.Clear();
                // Clear Array...
                Array.Clear(DAT.A.NC_Daten, 0, DAT.A.NC_Daten.Length);
                // einlesen der NC-Daten
                DAT.ITEMS.TempNCFileName = Path.GetTempFileName();
                // SaveFile writes into the unique file from Path.GetTempFileName. Its name stays
                // in TempNCFileName, which is the file the parser reads next.
                rtbCncProgramm.SaveFile(DAT.ITEMS.TempNCFileName, RichTextBoxStreamType.PlainText);

                // NC_einlesen gets StructCount and the ErrorCode field by reference, so a parse
                // error is visible to the IPC job that loaded the program.
                AdrCount = myNCEditorFunkt.NC_einlesen(DAT.ITEMS.TempNCFileName, ref StructCount, ref ErrorCode);

                // Belegte Struct-Satz-Anzahl merken
                DAT.A.NC_Daten_Zaehler = AdrCount;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Event handler for a new file in the watched folder. It records the path as the active
        /// IPC file before processing it.
        /// </summary>
        public void IPC_VerarbeiteExcDatei(object sender, MISC_VW_FileCreatedEventArgs e)
        {
            DAT.A.myIPCstatus.VW_ActiveFile = e.PATHFILENAME;

            IPC_VerarbeiteExcDatei(DAT.A.myIPCstatus.VW_ActiveFile);
        }

        /// <summary>
        /// Processes one job file, chosen by MODE. CMD runs one NC block. CNC loads a program,
        /// applies SLA_MODE, AUTOHOMERUN and AUTOSTART, and may start it. IPC loads parameters from
        /// the file. Each failure is logged through PARAMETER.CompleteIPCerrormessage and clears
        /// ok, which skips the later steps. Every path ends with a RETURN section, a rename to .log
        /// and a restart of the folder watch.
        /// </summary>
        public void IPC_VerarbeiteExcDatei(string pathfilename)
        {
            ErrorCode = 0;
            PARAMETER.message = "";
            bool ok = true;

            string SollMode = "";
            string SollBefehl = "";
            string sollCncPfadName = "";

            int autoHomeRun = -1;
            int autoStart = -1;
            int slaMode = -1;

            // stop overwatch
            Program.IPC_myVW.StopUeberwachung();
            // The job runs while the folder watch is stopped. Quit stays true for the whole job
            // and is cleared just before the watch restarts.
            Thread.Sleep(250);
            DAT.A.Quit = true;
            DAT.A.KosySchleifeAktiv = false;

            if (ok && ErrorCode == 0)
            {
                SollMode = HoleModeAusDatei(pathfilename);
                // auf command zur Maschine prüfen
                if (SollMode.ToUpper().Equals("CMD"))
                {
                    SollBefehl = HoleBefehlAusDatei(pathfilename);
                    if (SollBefehl.ToUpper().Equals("EMPTY") || SollBefehl.ToUpper().Equals("ERROR"))
                    {
                        PARAMETER.CompleteIPCerrormessage("Fehler beim Auswerten SollBefehl: " + SollBefehl);
                        ok = false;
                    }
                    else
                    {
                        PARAMETER.CompleteIPCerrormessage("SollBefehl: " + SollBefehl);

                        ok = true;

                        // A command that begins with a space is logged but neither run nor given a
                        // status section. ok stays true, so that job ends with ErrorCode 0.
                        if (SollBefehl.Length != 0 && !SollBefehl.StartsWith(" "))
                        {
                            // write a file with status
                            SchreibeStatus(pathfilename);
                            // change extension -> status
                            pathfilename = PathAndFile.AendereDateiExtension(pathfilename, ".status", false);

                            // The command runs through frmMaster.myNcDI, between MeldungAn and
                            // MeldungAus on frmMaster.myHSF. A nonzero ErrorCode adds its
                            // GetNccadError text to the log.
                            frmMaster.myHSF.MeldungAn(1);
                            frmMaster.myNcDI.NcSatzAusfuehren(SollBefehl, ref ErrorCode);
                            frmMaster.myHSF.MeldungAus();
                            if (ErrorCode != 0)
                            {
                                PARAMETER.CompleteIPCerrormessage("Fehler bei Ausführung SollBefehl, ErrorCode = " + ErrorCode + ";" + frmMaster.myMiscutil.GetNccadError(ErrorCode));
                                ok = false;
                            }
                        }
                    }
                }
                // auf cnc zur Maschine prüfen
                else if (SollMode.ToUpper().Equals("CNC"))
                {
                    // Each CNC job gets a fresh text box, which CncProgrammLadenAusDatei fills and
                    // parses.
                    rtbCncProgramm = new RichTextBox();

                    sollCncPfadName = HoleCncPfadDateiAusDatei(pathfilename);
                    // The words empty and error are compared in lower case here and in upper case
                    // in the CMD branch; both comparisons match regardless of how the words are
                    // cased in the file.
                    if (sollCncPfadName.ToLower().Equals("empty") || sollCncPfadName.ToLower().Equals("error"))
                    {
                        PARAMETER.CompleteIPCerrormessage("Fehler beim Auswerten SollCncPfadDateiname: " + sollCncPfadName);
                        ok = false;
                    }
                    else
                    {
                        // The path must name an existing file. Otherwise the job is logged as
                        // failed, and the remaining keys are not read.
                        if (File.Exists(sollCncPfadName))
                        {
                            try
                            {
                                //Vorbereitung: NCDatenStruct vorbereiten und alle Variablen löschen...

                                CncProgrammLadenAusDatei(sollCncPfadName);
                            }
                            catch (System.Exception s)
                            {
                                PARAMETER.CompleteIPCerrormessage("Fehler beim Laden der CNC-Datei! \r\n" + s.Message);
                                ok = false;
                            }
                        }
                        else
                        {
                            PARAMETER.CompleteIPCerrormessage("Die Datei \r\n" + sollCncPfadName + "\r\nexistiert nicht!");
                            ok = false;
                        }
                    }

                    // The ErrorCode check also catches a parse error set by NC_einlesen while the
                    // program was loading.
                    if (ok && ErrorCode == 0)
                    {
                        // For this key and the next two: -1 (empty value) keeps the current
                        // setting, -2 stops the job, and a valid value is applied.
                        slaMode = HoleSlaModeAusDatei(pathfilename);
                        // Falls kein Parameter vorhanden ist, einen Fehler vermuten und ignorieren
                        if (slaMode == -1)
                        {
                            ok = true;
                        }
                        // Falls Parameter vorhanden aber fehlerhaft ist, Verarbeitung abbrechen
                        else if (slaMode == -2)
                        {
                            ok = false;
                        }
                        else
                        {
                            switch (slaMode)
                            {
                                case 2:
                                    // set mode LookAhead
                                    DAT.A.UseLookAhead = true;
                                    DAT.A.UseSpooler = true;
                                    break;
                                case 1:
                                    // set mode Spooler
                                    DAT.A.UseLookAhead = false;
                                    DAT.A.UseSpooler = true;
                                    break;
                                default:
                                    // set no mode LookAhead or Spooler
                                    DAT.A.UseLookAhead = false;
                                    DAT.A.UseSpooler = false;
                                    break;
                            }
                            ok = true;
                        }
                    }

                    autoHomeRun = -1;
                    if (ok && ErrorCode == 0)
                    {
                        autoHomeRun = HoleAutoHomerunAusDatei(pathfilename);
                        // Falls kein Parameter vorhanden ist, einen Fehler vermuten und ignorieren
                        if (autoHomeRun == -1)
                        {
                            ok = true;
                        }
                        // Falls Parameter vorhanden aber fehlerhaft ist, Verarbeitung abbrechen
                        else if (autoHomeRun == -2)
                        {
                            ok = false;
                        }
                        else
                        {
                            // The value, 0 or 1, is stored unchanged in AutoHomeLaufAn.
                            DAT.A.AutoHomeLaufAn = autoHomeRun;
                            ok = true;
                        }
                    }

                    autoStart = -1;
                    if (ok && ErrorCode == 0)
                    {
                        autoStart = HoleAutoStartAusDatei(pathfilename);
                        // Falls kein Parameter vorhanden ist, einen Fehler vermuten und ignorieren
                        if (autoStart == -1)
                        {
                            ok = true;
                        }
                        // Falls Parameter vorhanden aber fehlerhaft ist, Verarbeitung abbrechen
                        else if (autoStart == -2)
                        {
                            ok = false;
                        }
                        // Falls Start per Autostart erfolgen soll
                        else
                        {
                            // AUTOSTART 1 is stored as ExecuteStartFile 2, and 0 as 0. When the
                            // key is empty, the value already in ExecuteStartFile decides below
                            // whether the program starts.
                            if (autoStart == 0)
                            {
                                DAT.A.CustSet.ExecuteStartFile = 0;
                            }
                            else
                            {
                                DAT.A.CustSet.ExecuteStartFile = 2;
                            }
                            ok = true;
                        }
                    }

                    // Ausführung nur falls alles ok ist
                    if (ok && ErrorCode == 0)
                    {
                        // Parameter für Ausführung setzen
                        if (DAT.A.CustSet.ExecuteStartFile > 0)
                        {
                            // This point is reached only when ExecuteStartFile is above 0. RunOnce
                            // is set, the status section is written and the file is renamed before
                            // the key command is sent.
                            DAT.A.CustSet.RunOnce = true;

                            // write a file with status
                            SchreibeStatus(pathfilename);
                            // change extension -> status
                            pathfilename = PathAndFile.AendereDateiExtension(pathfilename, ".status", false);

                            // intHandBetrieb selects which key combination is built by
                            // myKU.CreateKey and passed to HandleEingabe.
                            if (DAT.A.intHandBetrieb != 0)
                            {
                                // F+Strg
                                HandleEingabe(myKU.CreateKey(Keys.F | Keys.Control));
                            }
                            else
                            {
                                // Alt+A
                                if (ErrorCode == 0)
                                    HandleEingabe(myKU.CreateKey(Keys.A | Keys.Alt));
                            }
                        }
                    }
                }
                // auf properties zur Maschine prüfen
                else if (SollMode.ToUpper().Equals("IPC"))
                {
                    // Parameters are loaded from the job file itself. This mode always writes a
                    // status section and renames the file to .status.
                    frmMaster.myProgParamVerw.IPC_LoadIPCparameter(pathfilename, true, true);

                    // Status ist immer verfügbar
                    // write a file with status
                    SchreibeStatus(pathfilename);
                    // change extension -> status
                    pathfilename = PathAndFile.AendereDateiExtension(pathfilename, ".status", false);
                }
                else
                {
                    // Reached for an unknown MODE and also for the words empty or error returned
                    // by HoleModeAusDatei.
                    PARAMETER.CompleteIPCerrormessage("Der SollMode ist ungültig: " + SollMode);
                    ok = false;
                }
            }
            else
            {
                PARAMETER.CompleteIPCerrormessage("Fehler aufgetreten!\r\nErrorCode = " + ErrorCode + ";" + frmMaster.myMiscutil.GetNccadError(ErrorCode));
                ok = true;
            }

            // write result of interpretation
            SchreibeErrorCodeUndLogging(pathfilename);
            // pathfilename may already end in .status from an earlier rename, so the RETURN
            // section lands in that file before it becomes .log. The new name returned here is not
            // needed, since nothing more is written to the file.
            PathAndFile.AendereDateiExtension(pathfilename, ".log", true);

            // The watch restarts with the folder, filter, notify and subfolder settings stored in
            // myIPCstatus, so later job files are picked up again.
            DAT.A.Quit = false;
            // start overwatch again
            Program.IPC_myVW.Datei_Ueberwachen(DAT.A.myIPCstatus.VW_Folder, DAT.A.myIPCstatus.VW_FileFilter, DAT.A.myIPCstatus.VW_NotifyFilter, DAT.A.myIPCstatus.VW_Subfolder, true);
        }
        #endregion
    }
}
