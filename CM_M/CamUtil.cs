/*
 * Turns toolpath geometry into G-code text lines written to a caller-supplied StreamWriter:
 * straight moves between a previous and a new point, depth infeeds (one straight line or a stepped
 * helix polyline), arcs and full circles, start-point rapids, and on/off lines for depth
 * regulation and dosing. Feed is modal. A writer appends an F word only when the wanted feed
 * differs from DAT.A.CAMSpeedCurrent (or, in the STL writer, when DAT.A.CAMSchreibeF is set), then
 * stores the new value there. All methods share that field, so the order of calls decides which
 * lines carry F. Depth-regulation state lives in CAM.TiefenregelungEin, set by the infeed writers
 * and cleared by TiefenregelungAusschalten, and dosing state lives in DAT.A.DosierStatus_istEin.
 * In methods that take Achsentausch, source X, Y and Z are written as Y, Z and X.
 */
using System;
using System.Windows.Forms;
using System.IO;
namespace CM_M
{
    /// <summary>
    /// Every member is static and keeps no state of its own; the only state is the shared DAT.A and
    /// CAM fields these methods read and write.
    /// </summary>
    public class CamUtil
    {
        /// <summary>
        /// Delegates to the seven-argument overload with Schlichten false, so the move uses
        /// Tech.Vorschub rather than Tech.VorschubSchlichten. Drehen defaults to false, which
        /// selects the non-lathe feed rules.
        /// </summary>
        public static void SchreibenInDatei(STRUDAT.Strukturen.PUNKT P1, STRUDAT.Strukturen.PUNKT PLast, StreamWriter writer, bool imMaterial, STRUDAT.Strukturen.TECHNOLOGIE Tech, bool Drehen = false)
        {
            SchreibenInDatei(P1, PLast, writer, imMaterial, Tech, Drehen, false);
        }

        /// <summary>
        /// Writes one straight move like the seven-argument SchreibenInDatei overload, with the
        /// same command choice, axis mapping, lathe feed rules and pulse word. The difference lies
        /// in the non-lathe branch: this method always compares against the normal or finishing
        /// feed and never switches to Tech.VorschubZ for moves along Z alone.
        /// </summary>
        public static void SchreibenInDatei_bis190617(STRUDAT.Strukturen.PUNKT P1, STRUDAT.Strukturen.PUNKT PLast, StreamWriter writer, bool imMaterial, STRUDAT.Strukturen.TECHNOLOGIE Tech, bool Drehen, bool Schlichten)
        {
            string s = "";
            string grBefehl = "";
            // Stays true only when neither Y nor Z differs from PLast; together with the
            // plausibility check below, true means the move changes X alone. Example: PLast
            // (0,0,0) and P1 (5,0,0) leave it true, while P1 (5,1,0) clears it.
            bool bX_NurX_Y = true;
            // Set by any coordinate that differs from PLast. If it stays false, the point repeats
            // the previous one and the method returns before writing a line or touching the shared
            // feed.
            bool bPlausiblePunktStelle = false;
            float fGeschw;
            // Schlichten picks the finishing feed. This value is compared against
            // DAT.A.CAMSpeedCurrent for every F decision except the lathe case of a move along X
            // alone.
            if (Schlichten) { fGeschw = Tech.VorschubSchlichten; } else { fGeschw = Tech.Vorschub; }
            float fGeschwZ = Tech.VorschubZ;
            
            // Command choice: G00 for moves outside the material and G01 for moves in it. G05 is
            // used only when pulsing is active and DAT.A.CustomVersion is 11 or 16. The P word
            // appended further down uses the same version test, so G05 and P always appear
            // together.
            if (imMaterial)
            {
                if (Tech.PulsfunktionAktiv)
                {
                    if ((DAT.A.CustomVersion == 11) || (DAT.A.CustomVersion == 16))
                    {
                        grBefehl = "G05"; // Bewegung mit Puls ist aktiviert 
                    }
                    else
                    {
                        grBefehl = "G01"; // Bewegung mit Puls ist aktiviert 
                    }
                }
                else
                {
                    grBefehl = "G01"; // Bewegung ohne Puls ist eingestellt
                }
            }
            else
            {
                grBefehl = "G00";
            }

            //IS JE NACH DREHMASCHINEN KUSTOM VERSION ODER BEARBEITUNGSEINHEITS ABSTIMMMUNG DIE M-ACHSE MIT X BESCHRIEBEN. 
            if (P1.X != PLast.X)
            {
                // A coordinate is written only when it changed, so unchanged axes get no word.
                // With Tech.Achsentausch, source X is written as Y, Y as Z and Z as X, while the
                // word order stays X-, Y-, Z-source. Example: PLast (0,5,0) and P1 (10,5,-2) with
                // Achsentausch give Y with 10, followed by X with -2.
                if (!Tech.Achsentausch)
                {
                    s = s + " X" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                }
                else
                {
                    s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                }
                bPlausiblePunktStelle = true;
            }
            if (P1.Y != PLast.Y)
            {
                if (!Tech.Achsentausch)
                {
                    s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                }
                else
                {
                    s = s + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                }
                bX_NurX_Y = false;
                bPlausiblePunktStelle = true;
            }
            if (P1.Z != PLast.Z)
            {
                if (!Tech.Achsentausch)
                {
                    s = s + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P1.Z);
                }
                else
                {
                    s = s + " X" + KOSY_UTILS.StringUtils.DoubleInString(P1.Z);
                }
                bX_NurX_Y = false;
                bPlausiblePunktStelle = true;
            }
            // Returning when nothing changed writes no empty G line and keeps
            // DAT.A.CAMSpeedCurrent, so the next real move still compares against the last feed
            // actually written.
            if (!bPlausiblePunktStelle)
            {
                return;
            }
                        

            // Lathe branch, entered only for moves in the material. A move along X alone uses
            // Tech.VorschubZ when DAT.A.UseVGZActive is on and the current feed is not already
            // that value. Otherwise, and for every other lathe move, the normal or finishing feed
            // is written if it differs. Example: current feed 200, VorschubZ 50, UseVGZActive on
            // and an X-only move append F50, and 50 becomes current.
            if (Drehen && imMaterial != false) //Drehbank-Programmierung 
            {
                if ((bX_NurX_Y == true))
                {
                    if ((DAT.A.CAMSpeedCurrent != fGeschwZ) && DAT.A.UseVGZActive)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschwZ);
                        DAT.A.CAMSpeedCurrent = fGeschwZ;
                    }
                    else // ist die aktuelle Geschwindigkeit AKTUS noch nicht beschrieben, wird diese diese beschrieben
                    {
                        if (DAT.A.CAMSpeedCurrent != fGeschw)
                        {
                            s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                            DAT.A.CAMSpeedCurrent = fGeschw;
                        }
                    }
                }
                else //ist die aktuelle Geschwindigkeit AKTUS noch nicht beschrieben, wird diese diese beschrieben
                {
                    if (DAT.A.CAMSpeedCurrent != fGeschw)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                        DAT.A.CAMSpeedCurrent = fGeschw;
                    }
                }
            }
            else //Schweißmaschinenbearbeitung
            {
                // Non-lathe branch: F is added only for moves in the material, so G00 rapids never
                // carry F and never change DAT.A.CAMSpeedCurrent. The next G01 then writes its
                // feed if it differs from the last one written.
                if (DAT.A.CAMSpeedCurrent != fGeschw)
                {
                    if (imMaterial)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                        DAT.A.CAMSpeedCurrent = fGeschw;
                    }
                }
            }
            // The pulse distance goes last on the line, after any F word.
            if (imMaterial && Tech.PulsfunktionAktiv)
            {
                if (DAT.A.CustomVersion == 11 || DAT.A.CustomVersion == 16) // Puls wird hier nur für Custom-11 und Custom-16 geschrieben
                {
                    s = s + " P" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Pulsabstand);
                }
            }
            // The written line is the command word followed by the collected axis, F and P words
            // in that order.
            if (s != "")
                writer.WriteLine(grBefehl + s);
        }

        /// <summary>
        /// Writes one straight move from PLast to P1 as a G00, G01 or G05 line. It emits only
        /// changed coordinates and only a feed that differs from DAT.A.CAMSpeedCurrent, which it
        /// then updates. Besides the lathe rule for X-only moves, it has a second rule outside
        /// lathe mode: a move in the material that leaves source X and Y unchanged takes
        /// Tech.VorschubZ when DAT.A.UseVGZActive is on.
        /// </summary>
        public static void SchreibenInDatei(STRUDAT.Strukturen.PUNKT P1, STRUDAT.Strukturen.PUNKT PLast, StreamWriter writer, bool imMaterial, STRUDAT.Strukturen.TECHNOLOGIE Tech, bool Drehen, bool Schlichten)
        {
            string s = "";
            string grBefehl = "";
            // True only when Y and Z are unchanged, that is, the move runs along source X alone.
            // Only the lathe branch reads it.
            bool bX_NurX_Y = true;
            // Cleared by a change in X or in Y, so it stays true only when the move changes source
            // Z alone, which is written as X when Tech.Achsentausch is set. Example: PLast (3,4,0)
            // and P1 (3,4,-1) keep it true, while P1 (3,5,-1) clears it.
            bool bX_NurX = true; //Verfahrstrecke ist ausschließlich in X
            bool bPlausiblePunktStelle = false;
            float fVorschubData;
            // Schlichten selects the finishing feed. fVorschubData is the feed used whenever the
            // Z-feed rules below do not apply.
            if (Schlichten)
            {
                fVorschubData = Tech.VorschubSchlichten;
            }
            else
            {
                fVorschubData = Tech.Vorschub;
            }
            // fGeschwZ is read by two rules: the lathe rule for X-only moves and the non-lathe
            // rule for Z-only moves.
            float fGeschwZ = Tech.VorschubZ;
            
            // Same command choice as the other straight-move writers: G05 needs pulsing and
            // DAT.A.CustomVersion 11 or 16, and moves outside the material are G00.
            if (imMaterial)
            {
                if (Tech.PulsfunktionAktiv)
                {
                    if ((DAT.A.CustomVersion == 11) || (DAT.A.CustomVersion == 16))
                    {
                        grBefehl = "G05"; // Bewegung mit Puls ist aktiviert 
                    }
                    else
                    {
                        grBefehl = "G01"; // Bewegung mit Puls ist aktiviert 
                    }
                }
                else
                {
                    grBefehl = "G01"; // Bewegung ohne Puls ist eingestellt
                }
            }
            else
            {
                grBefehl = "G00";
            }

            //IS JE NACH DREHMASCHINEN KUSTOM VERSION ODER BEARBEITUNGSEINHEITS ABSTIMMMUNG DIE M-ACHSE MIT X BESCHRIEBEN. 
            if (P1.X != PLast.X)
            {
                // Axis words follow Tech.Achsentausch (X as Y, Y as Z, Z as X). The flag updates
                // beside each write record which source axes moved, for the feed rules below.
                if (!Tech.Achsentausch)
                {
                    s = s + " X" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                }
                else
                {
                    s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                }
                bX_NurX = false;
                bPlausiblePunktStelle = true;
            }
            if (P1.Y != PLast.Y)
            {
                if (!Tech.Achsentausch)
                {
                    s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                }
                else
                {
                    s = s + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                }
                bX_NurX_Y = false;
                bX_NurX = false;
                bPlausiblePunktStelle = true;
            }
            if (P1.Z != PLast.Z)
            {
                if (!Tech.Achsentausch)
                {
                    s = s + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P1.Z);
                }
                else
                {
                    s = s + " X" + KOSY_UTILS.StringUtils.DoubleInString(P1.Z);
                }
                bX_NurX_Y = false;
                bPlausiblePunktStelle = true;
            }
            // A point identical to PLast produces no output and leaves the shared feed state
            // untouched.
            if (!bPlausiblePunktStelle)
            {
                return;
            }

            
            // Lathe rules, for moves in the material only. X-only moves take VorschubZ if
            // UseVGZActive is on and VorschubZ is not already current; otherwise they take
            // fVorschubData when it differs. All other moves compare against fVorschubData.
            if (Drehen && imMaterial != false) //Drehbank-Programmierung 
            {
                if ((bX_NurX_Y == true))
                {
                    if ((DAT.A.CAMSpeedCurrent != fGeschwZ) && DAT.A.UseVGZActive)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschwZ);
                        DAT.A.CAMSpeedCurrent = fGeschwZ;
                    }
                    else // ist die aktuelle Geschwindigkeit AKTUS noch nicht beschrieben, wird diese diese beschrieben
                    {
                        if (DAT.A.CAMSpeedCurrent != fVorschubData)
                        {
                            s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fVorschubData);
                            DAT.A.CAMSpeedCurrent = fVorschubData;
                        }
                    }
                }
                else //ist die aktuelle Geschwindigkeit AKTUS noch nicht beschrieben, wird diese diese beschrieben
                {
                    if (DAT.A.CAMSpeedCurrent != fVorschubData)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fVorschubData);
                        DAT.A.CAMSpeedCurrent = fVorschubData;
                    }
                }
            }
            else //Schweißmaschinenbearbeitung
            {
                // Non-lathe: a move in the material that changes source Z alone takes VorschubZ
                // when UseVGZActive is on and VorschubZ is not already current. Example: current
                // 600, VorschubZ 100, PLast (10,20,0), P1 (10,20,-1.5), no axis swap and pulsing
                // off give G01 with Z -1.5 and F 100, and 100 becomes current. When this condition
                // fails, the normal branch writes fVorschubData if it differs, again only in the
                // material.
                if (bX_NurX && DAT.A.UseVGZActive && (DAT.A.CAMSpeedCurrent != fGeschwZ) && imMaterial) // Diese IF-Bedingung ist aktiv, wenn von der aktuellen Stelle ausschließlich eine Verfahrung in der X-Achse durchgeführt wird!
                {
                    s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschwZ);
                    DAT.A.CAMSpeedCurrent = fGeschwZ;
                }
                else
                {
                    if (DAT.A.CAMSpeedCurrent != fVorschubData)
                    {
                        if (imMaterial)
                        {
                            s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fVorschubData);
                            DAT.A.CAMSpeedCurrent = fVorschubData;
                        }
                    }
                }
            }
            // The P word with Tech.Pulsabstand is added exactly when the command chosen above is
            // G05.
            if (imMaterial && Tech.PulsfunktionAktiv)
            {
                if (DAT.A.CustomVersion == 11 || DAT.A.CustomVersion == 16) // Puls wird hier nur für Custom-11 und Custom-16 geschrieben
                {
                    s = s + " P" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Pulsabstand);
                }
            }
            if (s != "")
                writer.WriteLine(grBefehl + s);                        
        }

        /// <summary>
        /// Writes the depth infeed to Tiefe along Z, or along X with Achsentausch. Without
        /// DAT.A.CheckRegeln it writes one G01 line. With CheckRegeln the line is G07 and is
        /// written only when Tiefenregelung is set, so a call with CheckRegeln on and
        /// Tiefenregelung off writes nothing.
        /// </summary>
        internal static void SchreibeInDateiZZustellung(double Tiefe, StreamWriter writer, float VorschubZ, float Vorschub, bool Tiefenregelung, bool Achsentausch, bool IstPunkt = false)
        {
            string s = "";
            if (!DAT.A.CheckRegeln)
            {
                if (!Achsentausch) { s = "G01 Z"; } else { s = "G01 X"; }
                // Feed choice for the plain infeed. With UseVGZActive, VorschubZ is written if it
                // differs from the current feed and omitted if equal. Without UseVGZActive,
                // Vorschub is written if it differs. Example: UseVGZActive on, current 300,
                // VorschubZ 80 and Tiefe -2 give G01 Z with -2 and F80, and 80 becomes current.
                if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                {
                    writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                    DAT.A.CAMSpeedCurrent = VorschubZ;
                }
                else
                {
                    if ((VorschubZ == DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                    {
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        DAT.A.CAMSpeedCurrent = VorschubZ;
                    }
                    else
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {

                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));

                        }
                    }
                }
            }
            else
            {
                if (DAT.A.CheckRegeln)
                {
                    // Regulated infeed. If regulation is already marked on and this is not a
                    // point, M70 comes before the G07 line; after it, M71 is written and
                    // CAM.TiefenregelungEin is set. For IstPunkt only the G07 line is written and
                    // the flag keeps its value. The G07 line has no F word and leaves
                    // DAT.A.CAMSpeedCurrent unchanged.
                    if (Tiefenregelung)
                    {
                        if (!Achsentausch)
                        {
                            s = "G07 Z";
                        }
                        else
                        {
                            s = "G07 X";
                        }
                        if (CAM.TiefenregelungEin && !IstPunkt)
                        {
                            writer.WriteLine("M70");
                        }
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        if (!IstPunkt)
                        {
                            writer.WriteLine("M71");
                            CAM.TiefenregelungEin = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one arc as G0 plus Befehl, so 2 gives G02 and 3 gives G03; only a one-digit
        /// Befehl yields a two-digit G number. Ebene 2 writes X End1, Y End2, I Para1, J Para2.
        /// Ebene 1 writes K Para2, I Para1, Z End2, X End1. Ebene 0 writes K Para2, J Para1, Z
        /// End2, Y End1. Any other Ebene writes nothing. F Vorschub is appended when it differs
        /// from DAT.A.CAMSpeedCurrent, without the UseVGZActive or material checks of the move
        /// writers.
        /// </summary>
        internal static void SchreibeInDateiKreisBogen(StreamWriter writer, int Befehl, double End1, double End2, double Para1, double Para2, int Ebene, float Vorschub, bool Drehbank)
        {
            if (Ebene == 2)   //xy 
            {
                if (Vorschub != DAT.A.CAMSpeedCurrent)
                {
                    writer.WriteLine("G0" + Convert.ToString(Befehl) + " X" + KOSY_UTILS.StringUtils.DoubleInString(End1) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                    DAT.A.CAMSpeedCurrent = Vorschub;
                }
                else
                {
                    writer.WriteLine("G0" + Convert.ToString(Befehl) + " X" + KOSY_UTILS.StringUtils.DoubleInString(End1) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para2));
                }
            }
            else
            {
                if (Ebene == 1)  //xz 
                {
                    // Both Drehbank branches write the same words in the same order, so Drehbank
                    // does not change the output here.
                    if (Drehbank)
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " X" + KOSY_UTILS.StringUtils.DoubleInString(End1) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " X" + KOSY_UTILS.StringUtils.DoubleInString(End1));
                        }
                    }
                    else
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " X" + KOSY_UTILS.StringUtils.DoubleInString(End1) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " X" + KOSY_UTILS.StringUtils.DoubleInString(End1));
                        }
                    }
                }
                else
                {
                    if (Ebene == 0)  //YZ 
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(End1) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(End2) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(End1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a full circle with the same G0-plus-Befehl word as SchreibeInDateiKreisBogen, but
        /// with no end point; D360 follows the offset words. Ebene 2 writes I Para1 and J Para2, 1
        /// writes K Para2 and I Para1, and 0 writes K Para2 and J Para1. Other values write nothing
        /// and leave the feed unchanged. The F rule is the same as for arcs.
        /// </summary>
        internal static void SchreibeInDateiKreis(StreamWriter writer, int Befehl, double Para1, double Para2, int Ebene, float Vorschub, bool Drehbank)
        {
            if (Ebene == 2)   //xy 
            {
                if (Vorschub != DAT.A.CAMSpeedCurrent)
                {
                    writer.WriteLine("G0" + Convert.ToString(Befehl) + " D360 I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                    DAT.A.CAMSpeedCurrent = Vorschub;
                }
                else
                {
                    writer.WriteLine("G0" + Convert.ToString(Befehl) + " D360 I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para2));
                }
            }
            else
            {
                if (Ebene == 1)  //xz 
                {
                    // As in the arc writer, the two Drehbank branches produce identical text.
                    if (Drehbank)
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " D360 F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " D360");
                        }
                    }
                    else
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " D360 F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " I" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " D360");
                        }
                    }
                }
                else
                {
                    if (Ebene == 0)  //YZ 
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " D360 F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine("G0" + Convert.ToString(Befehl) + " K" + KOSY_UTILS.StringUtils.DoubleInString(Para2) + " J" + KOSY_UTILS.StringUtils.DoubleInString(Para1) + " D360");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes M70 and clears CAM.TiefenregelungEin only when DAT.A.CheckRegeln is on,
        /// Tiefenregelung is requested and regulation is currently marked on. A second call
        /// therefore writes nothing.
        /// </summary>
        internal static void TiefenregelungAusschalten(StreamWriter writer, bool Tiefenregelung)
        {
            if (DAT.A.CheckRegeln)
            {
                if ((Tiefenregelung) && (CAM.TiefenregelungEin))
                {
                    writer.WriteLine("M70");
                    CAM.TiefenregelungEin = false;
                }
            }
        }

        /// <summary>
        /// Rapid to a start point, with no feed word and no change to DAT.A.CAMSpeedCurrent. With
        /// Achsentausch the X value is written as Y and the Y value as Z, matching the mapping of
        /// the move writers.
        /// </summary>
        internal static void StartpunktInDatei(double X, double Y, bool Achsentausch, StreamWriter writer)
        {
            if (Achsentausch)
                writer.WriteLine("G00 Y" + KOSY_UTILS.StringUtils.DoubleInString(X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(Y));
            else
                writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(X) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(Y));
        }

        /// <summary>
        /// Three-axis version. With Achsentausch, X is written as Y, Z as X and Y as Z, in the word
        /// order Y, X, Z. Example: (1,2,3) with Achsentausch gives Y with 1, X with 3 and Z with 2.
        /// </summary>
        internal static void StartpunktInDatei(double X, double Y, double Z, bool Achsentausch, StreamWriter writer)
        {
            if (Achsentausch)
                writer.WriteLine("G00 Y" + KOSY_UTILS.StringUtils.DoubleInString(X) + " X" + KOSY_UTILS.StringUtils.DoubleInString(Z) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(Y));
            else
                writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(X) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(Y) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(Z));
        }

        /// <summary>
        /// Straight-move writer that uses the rough feeds Vorschub and VorschubZ when Schruppen is
        /// set, and VorschubSchlichten and VorschubZSchlichten otherwise. It ignores
        /// Tech.Achsentausch and the pulse settings and writes X, Y, Z as given, with G00 outside
        /// and G01 inside the material. Besides a change in feed, DAT.A.CAMSchreibeF forces the F
        /// word and is cleared once F has been written.
        /// </summary>
        public static void SchreibenInDateiSTL(STRUDAT.Strukturen.PUNKT P1, STRUDAT.Strukturen.PUNKT PLast, StreamWriter writer, STRUDAT.Strukturen.TECHNOLOGIE Tech, bool imMaterial, bool Schruppen)
        {
            string s = "";
            string grBefehl = "";
            // Here a change in X or Y clears the flag but a change in Z does not, so true means
            // the move changes Z alone.
            bool bX_NurX_Y = true;
            bool bPlausiblePunktStelle = false;
            float fGeschw, fGeschwZ;
            
            if (Schruppen)
            {
                fGeschw = Tech.Vorschub;
                fGeschwZ = Tech.VorschubZ;
            }
            else
            {
                fGeschw = Tech.VorschubSchlichten;
                fGeschwZ = Tech.VorschubZSchlichten;
            }
             
            if (imMaterial)
                grBefehl = "G01";
            else
                grBefehl = "G00";

            if (P1.X != PLast.X)
            {
                s = s + " X" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                bPlausiblePunktStelle = true;
                bX_NurX_Y = false;
            }
            if (P1.Y != PLast.Y)
            {
                s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                bX_NurX_Y = false;
                bPlausiblePunktStelle = true;
            }
            if (P1.Z != PLast.Z)
            {
                s = s + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P1.Z);
                bPlausiblePunktStelle = true;
            }
            if (!bPlausiblePunktStelle)
            {
                return;
            }
                        
            // Z-only moves in the material: UseVGZActive selects fGeschwZ, otherwise fGeschw is
            // used. F appears when that value differs from the current feed or CAMSchreibeF is
            // set. Example: CAMSchreibeF true, with the current feed already equal to fGeschwZ,
            // still appends F, and then CAMSchreibeF becomes false.
            if ((bX_NurX_Y == true) && imMaterial != false) // hier ZT-Verfhaen
            {
                if (DAT.A.UseVGZActive)
                {
                    if ((DAT.A.CAMSpeedCurrent != fGeschwZ) || DAT.A.CAMSchreibeF)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschwZ);
                        DAT.A.CAMSpeedCurrent = fGeschwZ;
                        DAT.A.CAMSchreibeF = false;
                    }
                }
                else
                {
                    if (DAT.A.CAMSpeedCurrent != fGeschw || DAT.A.CAMSchreibeF)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                        DAT.A.CAMSpeedCurrent = fGeschw;
                        DAT.A.CAMSchreibeF = false;
                    }
                }
            }
            else
            {
                // Other moves take fGeschw, but only in the material. A rapid leaves CAMSchreibeF
                // set, so the forced F still lands on the next cutting move.
                if (DAT.A.CAMSpeedCurrent != fGeschw || DAT.A.CAMSchreibeF)
                {
                    if (imMaterial)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                        DAT.A.CAMSpeedCurrent = fGeschw;
                        DAT.A.CAMSchreibeF = false;
                    }
                }
            }
                        
            if (s != "")
                writer.WriteLine(grBefehl + s);                        
        }

        /// <summary>
        /// Depth infeed from ZS to Tiefe. Outside DAT.A.CheckRegeln and with UseHelix, the drop is
        /// spread over the points of a polyline that CalcCircleToPolyLine builds from (XS, YS) and
        /// (XM, YM). Each point is written as a G01 line at a lower depth. Without UseHelix the
        /// infeed is one G01 to Tiefe. With CheckRegeln the regulated G07 sequence of
        /// SchreibeInDateiZZustellung is written instead.
        /// </summary>
        internal static void SchreibeInDateiZZustellungHelix(double XM, double YM, double XS, double YS, double ZS, double Tiefe, StreamWriter writer, float VorschubZ, float Vorschub, bool Tiefenregelung, bool Achsentausch, bool IstPunkt, bool UseHelix)
        {
            string s = "";
            double dZ, dZW;
            // Thirty entries are allocated, but dZ and the loop read PK.Length after
            // CalcCircleToPolyLine returns, so the step count is whatever length the array has
            // then.
            STRUDAT.Strukturen.PUNKT[] PK = new STRUDAT.Strukturen.PUNKT[30];

            if (!DAT.A.CheckRegeln)
            {
                if (!UseHelix)
                {
                    if (!Achsentausch) { s = "G01 Z"; } else { s = "G01 X"; }
                    // Plain infeed feed choice: VorschubZ when UseVGZActive is on and it differs
                    // from the current feed, else Vorschub if it differs, else no F. Unlike
                    // SchreibeInDateiZZustellung, a VorschubZ that is already current does not
                    // skip the Vorschub check.
                    if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                    {
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                        DAT.A.CAMSpeedCurrent = VorschubZ;
                    }
                    else
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        }
                    }
                }
                else // Helix
                {                    
                    // The points come from CalcCircleToPolyLine with (XS, YS), (XM, YM) and a
                    // false direction flag; this overload never reverses them.
                    MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(XS, YS, XM, YM, false, ref PK);
                    // Depth is lowered in equal steps, one per polyline point, starting one step
                    // below ZS. Example: ZS 0, Tiefe -3 and 30 points give dZ 0.1, so the points
                    // get -0.1, -0.2 and so on. The last point is set to Tiefe itself, so rounding
                    // in the repeated subtraction cannot miss the final depth. An empty array
                    // writes no helix lines.
                    dZ = (ZS - Tiefe) / PK.Length;
                    dZW = ZS - dZ;
                    for (int i = 0; i < PK.Length; i++)
                    {
                        if (i == (PK.Length - 1))
                            dZW = Tiefe;

                        // With Achsentausch the polyline X goes to Y, the polyline Y goes to Z
                        // and the depth goes to X.
                        if (!Achsentausch) { s = "G01 X" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].X) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].Y) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(dZW); } else { s = "G01 Y" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].Y) + " X" + KOSY_UTILS.StringUtils.DoubleInString(dZW); }
                        // The feed words use the same two-step test as the plain infeed, made anew
                        // for each point against DAT.A.CAMSpeedCurrent as the previous point left
                        // it.
                        if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                        {
                            writer.WriteLine(s + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                            DAT.A.CAMSpeedCurrent = VorschubZ;
                        }
                        else
                        {
                            if (Vorschub != DAT.A.CAMSpeedCurrent)
                            {
                                writer.WriteLine(s + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                                DAT.A.CAMSpeedCurrent = Vorschub;
                            }
                            else
                            {
                                writer.WriteLine(s);
                            }
                        }
                        dZW = dZW - dZ;
                    }
                    
                }
            }
            else
            {
                // Regulated infeed identical to the one in SchreibeInDateiZZustellung; XM, YM, XS,
                // YS, ZS and UseHelix do not affect it.
                if (DAT.A.CheckRegeln)
                {
                    if (Tiefenregelung)
                    {
                        if (!Achsentausch)
                        {
                            s = "G07 Z";
                        }
                        else
                        {
                            s = "G07 X";
                        }
                        if (CAM.TiefenregelungEin && !IstPunkt)
                        {
                            writer.WriteLine("M70");
                        }
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        if (!IstPunkt)
                        {
                            writer.WriteLine("M71");
                            CAM.TiefenregelungEin = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the thirteen-argument helix overload, but CCW reverses the polyline before the
        /// depth steps are assigned. The points then run in the opposite order while the depths
        /// still descend from ZS to Tiefe.
        /// </summary>
        internal static void SchreibeInDateiZZustellungHelix(double XM, double YM, double XS, double YS, double ZS, double Tiefe, StreamWriter writer, float VorschubZ, float Vorschub, bool Tiefenregelung, bool Achsentausch, bool IstPunkt, bool UseHelix, bool CCW)
        {
            string s = "";
            double dZ, dZW;
            STRUDAT.Strukturen.PUNKT[] PK = new STRUDAT.Strukturen.PUNKT[30];
            STRUDAT.Strukturen.PUNKT Temp = new STRUDAT.Strukturen.PUNKT();

            if (!DAT.A.CheckRegeln)
            {
                if (!UseHelix)
                {
                    if (!Achsentausch) { s = "G01 Z"; } else { s = "G01 X"; }
                    if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                    {
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                        DAT.A.CAMSpeedCurrent = VorschubZ;
                    }
                    else
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        }
                    }
                }
                else // Helix
                {
                    // Built with a false direction flag, as in the thirteen-argument overload; CCW
                    // is applied afterwards by reversing the array rather than by passing it to
                    // CalcCircleToPolyLine.
                    MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(XS, YS, XM, YM, false, ref PK);
                    if(CCW)
                    {
                        // In-place reversal that swaps the outer pairs and moves inward. With 30
                        // points, j runs 0 to 14 against i from 29 to 15, giving 15 swaps; an odd
                        // length leaves its middle point in place.
                        for(int i = PK.Length - 1, j = 0; j < i; j++, i--)
                        {
                            Temp = PK[j];
                            PK[j] = PK[i];
                            PK[i] = Temp;
                        }
                    }

                    dZ = (ZS - Tiefe) / PK.Length;
                    dZW = ZS - dZ;
                    for (int i = 0; i < PK.Length; i++)
                    {
                        if (i == (PK.Length - 1))
                            dZW = Tiefe;

                        if (!Achsentausch) { s = "G01 X" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].X) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].Y) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(dZW); } else { s = "G01 Y" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].Y) + " X" + KOSY_UTILS.StringUtils.DoubleInString(dZW); }
                        if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                        {
                            writer.WriteLine(s + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                            DAT.A.CAMSpeedCurrent = VorschubZ;
                        }
                        else
                        {
                            if (Vorschub != DAT.A.CAMSpeedCurrent)
                            {
                                writer.WriteLine(s + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                                DAT.A.CAMSpeedCurrent = Vorschub;
                            }
                            else
                            {
                                writer.WriteLine(s);
                            }
                        }
                        dZW = dZW - dZ;
                    }

                }
            }
            else
            {
                if (DAT.A.CheckRegeln)
                {
                    if (Tiefenregelung)
                    {
                        if (!Achsentausch)
                        {
                            s = "G07 Z";
                        }
                        else
                        {
                            s = "G07 X";
                        }
                        if (CAM.TiefenregelungEin && !IstPunkt)
                        {
                            writer.WriteLine("M70");
                        }
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        if (!IstPunkt)
                        {
                            writer.WriteLine("M71");
                            CAM.TiefenregelungEin = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Eine Helix, die in der Mitte beginnt und dann auf das Startrad aufgleitet wird
        /// </summary>
        internal static void SchreibeInDateiZZustellungHelixAnAb(double XM, double YM, double XS, double YS, double ZS, double Tiefe, StreamWriter writer, float VorschubZ, float Vorschub, bool Tiefenregelung, bool Achsentausch, bool IstPunkt, bool UseHelix, bool CCW, int Ebene, double HelixRad)
        {
            // With UseHelix the polyline does not end at (XM, YM): it runs from (XS, YS) to a
            // point Temp derived from XM, YM and HelixRad, and CCW is passed on to
            // CalcCircleToPolyLine. After the descending points, one arc is written with End1,
            // End2 set to XS, YS and offsets Temp minus (XS, YS). It uses Befehl 3 for CCW and 2
            // otherwise, Drehbank false, and Vorschub.
            string s = "";
            double dZ, dZW;
            STRUDAT.Strukturen.PUNKT[] PK = new STRUDAT.Strukturen.PUNKT[30];
            STRUDAT.Strukturen.PUNKT Temp = new STRUDAT.Strukturen.PUNKT();

            if (!DAT.A.CheckRegeln)
            {
                if (!UseHelix)
                {
                    if (!Achsentausch) { s = "G01 Z"; } else { s = "G01 X"; }
                    if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                    {
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                        DAT.A.CAMSpeedCurrent = VorschubZ;
                    }
                    else
                    {
                        if (Vorschub != DAT.A.CAMSpeedCurrent)
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe) + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                            DAT.A.CAMSpeedCurrent = Vorschub;
                        }
                        else
                        {
                            writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        }
                    }
                }
                else // Helix
                {
                    // Winkel comes from the offsets XM - XS and YM - YS. DrehePunkt receives that
                    // angle and the point XS + HelixRad, YS, 0, and its returned point replaces
                    // Temp, so the values copied into Temp just before do not survive.
                    double Winkel = MAGL.TrigonometrieGeometrie.DrehWink(XM - XS, YM - YS);
                    Temp.X = XS;
                    Temp.Y = YS;
                    Temp = MAGL.TrigonometrieGeometrie.DrehePunkt(Winkel, XS + HelixRad, YS, 0,Temp);
                    //=> Temp ist der Endpunkt für den Kreis an Ende --> der Kreis wird von XS vorher ausgehend berechnet

                    MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(XS, YS, Temp.X, Temp.Y, CCW, ref PK);

                    // Same depth stepping as the other helix writers. The polyline lines ignore
                    // Ebene, which affects only the closing arc; an Ebene other than 0, 1 or 2
                    // writes no arc. The arc gets F Vorschub whenever the last helix line left a
                    // different feed current.
                    dZ = (ZS - Tiefe) / PK.Length;
                    dZW = ZS - dZ;
                    for (int i = 0; i < PK.Length; i++)
                    {
                        if (i == (PK.Length - 1))
                            dZW = Tiefe;

                        if (!Achsentausch) { s = "G01 X" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].X) + " Y" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].Y) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(dZW); } else { s = "G01 Y" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(PK[i].Y) + " X" + KOSY_UTILS.StringUtils.DoubleInString(dZW); }
                        if ((VorschubZ != DAT.A.CAMSpeedCurrent) && DAT.A.UseVGZActive)
                        {
                            writer.WriteLine(s + " F" + KOSY_UTILS.StringUtils.DoubleInString(VorschubZ));
                            DAT.A.CAMSpeedCurrent = VorschubZ;
                        }
                        else
                        {
                            if (Vorschub != DAT.A.CAMSpeedCurrent)
                            {
                                writer.WriteLine(s + " F" + KOSY_UTILS.StringUtils.DoubleInString(Vorschub));
                                DAT.A.CAMSpeedCurrent = Vorschub;
                            }
                            else
                            {
                                writer.WriteLine(s);
                            }
                        }
                        dZW = dZW - dZ;
                    }

                    //=> G02/G03 Befehl, der auf den Actual-Start "Fährt"
                    if (CCW)
                        SchreibeInDateiKreisBogen(writer, 3, XS, YS, Temp.X - XS, Temp.Y - YS, Ebene, Vorschub, false);
                    else
                        SchreibeInDateiKreisBogen(writer, 2, XS, YS, Temp.X - XS, Temp.Y - YS, Ebene, Vorschub, false);
                }
            }
            else
            {
                // Regulated infeed identical to the other infeed writers; the helix and arc
                // parameters play no part in it.
                if (DAT.A.CheckRegeln)
                {
                    if (Tiefenregelung)
                    {
                        if (!Achsentausch)
                        {
                            s = "G07 Z";
                        }
                        else
                        {
                            s = "G07 X";
                        }
                        if (CAM.TiefenregelungEin && !IstPunkt)
                        {
                            writer.WriteLine("M70");
                        }
                        writer.WriteLine(s + KOSY_UTILS.StringUtils.DoubleInString(Tiefe));
                        if (!IstPunkt)
                        {
                            writer.WriteLine("M71");
                            CAM.TiefenregelungEin = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PUNKTDouble overload: it compares and writes only X and Y, never Z, and always uses
        /// Tech.Vorschub, with no finishing option. Y is the only other axis checked, so bX_NurX_Y
        /// stays true exactly when Y is unchanged, and on a lathe an X-only move can take VorschubZ
        /// under UseVGZActive. The command choice, axis swap, non-lathe feed rule and pulse word
        /// match the PUNKT overloads.
        /// </summary>
        public static void SchreibenInDatei(STRUDAT.Strukturen.PUNKTDouble P1, STRUDAT.Strukturen.PUNKTDouble PLast, StreamWriter writer, bool imMaterial, STRUDAT.Strukturen.TECHNOLOGIE Tech, bool Drehen)
        {
            string s = "";
            string grBefehl = "";
            bool bX_NurX_Y = true;
            bool bPlausiblePunktStelle = false;
            float fGeschw = Tech.Vorschub;
            float fGeschwZ = Tech.VorschubZ;

            if (imMaterial)
            {
                if (Tech.PulsfunktionAktiv)
                {
                    if ((DAT.A.CustomVersion == 11) || (DAT.A.CustomVersion == 16))
                    {
                        grBefehl = "G05"; // Bewegung mit Puls ist aktiviert 
                    }
                    else
                    {
                        grBefehl = "G01"; // Bewegung mit Puls ist aktiviert 
                    }
                }
                else
                {
                    grBefehl = "G01"; // Bewegung ohne Puls ist eingestellt
                }
            }
            else
            {
                grBefehl = "G00";
            }

            //IS JE NACH DREHMASCHINEN KUSTOM VERSION ODER BEARBEITUNGSEINHEITS ABSTIMMMUNG DIE M-ACHSE MIT X BESCHRIEBEN. 
            if (P1.X != PLast.X)
            {
                if (!Tech.Achsentausch)
                {
                    s = s + " X" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                }
                else
                {
                    s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.X);
                }
                bPlausiblePunktStelle = true;
            }
            if (P1.Y != PLast.Y)
            {
                if (!Tech.Achsentausch)
                {
                    s = s + " Y" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                }
                else
                {
                    s = s + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P1.Y);
                }
                bX_NurX_Y = false;
                bPlausiblePunktStelle = true;
            }
            // A point that differs only in Z counts as no move here, since Z is not compared.
            if (!bPlausiblePunktStelle)
            {
                return;
            }


            if (Drehen && imMaterial != false) //Drehbank-Programmierung 
            {
                if ((bX_NurX_Y == true))
                {
                    if ((DAT.A.CAMSpeedCurrent != fGeschwZ) && DAT.A.UseVGZActive)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschwZ);
                        DAT.A.CAMSpeedCurrent = fGeschwZ;
                    }
                    else // ist die aktuelle Geschwindigkeit AKTUS noch nicht beschrieben, wird diese diese beschrieben
                    {
                        if (DAT.A.CAMSpeedCurrent != fGeschw)
                        {
                            s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                            DAT.A.CAMSpeedCurrent = fGeschw;
                        }
                    }
                }
                else //ist die aktuelle Geschwindigkeit AKTUS noch nicht beschrieben, wird diese diese beschrieben
                {
                    if (DAT.A.CAMSpeedCurrent != fGeschw)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                        DAT.A.CAMSpeedCurrent = fGeschw;
                    }
                }
            }
            else //Schweißmaschinenbearbeitung
            {
                if (DAT.A.CAMSpeedCurrent != fGeschw)
                {
                    if (imMaterial)
                    {
                        s = s + " F" + KOSY_UTILS.StringUtils.DoubleInString(fGeschw);
                        DAT.A.CAMSpeedCurrent = fGeschw;
                    }
                }
            }
            if (imMaterial && Tech.PulsfunktionAktiv)
            {
                if (DAT.A.CustomVersion == 11 || DAT.A.CustomVersion == 16) // Puls wird hier nur für Custom-11 und Custom-16 geschrieben
                {
                    s = s + " P" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Pulsabstand);
                }
            }
            if (s != "")
                writer.WriteLine(grBefehl + s);
        }

        /// <summary>
        /// Dosing on/off for Bearbeitungseinheit 11 only; any other unit writes nothing and leaves
        /// DAT.A.DosierStatus_istEin unchanged. A line is written only when the state changes, so
        /// EinAus true while already on, or false while already off, writes nothing. Example:
        /// starting off, the calls true, true, false write G65 Down, nothing, then G65 Up.
        /// </summary>
        internal static void SchreibeInDateiPunktBahnDosierung(StreamWriter writer, bool EinAus, int Bearbeitungseinheit)
        {
            string s = "";

            if(Bearbeitungseinheit == 11)
            {
                if (EinAus)
                {
                    if (!DAT.A.DosierStatus_istEin)
                    {
                        s = "G65 Down";
                        DAT.A.DosierStatus_istEin = true;
                    }
                }
                else
                {
                    if (DAT.A.DosierStatus_istEin)
                    {
                        s = "G65 Up";
                        DAT.A.DosierStatus_istEin = false;
                    }
                }

                if(s != "")
                {
                    writer.WriteLine(s);
                }
            }      
        }
    }
}
