/*
 * Calibrates the rotary axes and the workpiece zero point by probing a flat test body. It issues
 * NC blocks through myNcDi, moves and probes through myMoveKosy, reads heights from the global
 * PosIst values, and turns them into correction angles, XY offsets and a Z pivot value.
 * aWNPE_MainFrame runs levelling, tilt-axis centring and Z-pivot finding in that order, then reads
 * the slide probe. On success it writes the result into DAT.A.RefListe entry 2 and the ini file;
 * otherwise it restores the saved list. The modules share the centre, probe coordinates and
 * retract heights held in instance fields, so each relies on what the previous one left.
 */
using System;
using System.Windows.Forms;
using OUTM;
using DAT;
using static DAT.A;
using KOSY_MOVE;
using KOSY_UTILS;
using MISC;
using STRUDAT.Strukturen;

namespace INTERPRETER
{
    /// <summary>
    /// Measured points stay in fields between module calls. The global StopFlag is checked after
    /// each machine step, so a stop ends the current module at its next check.
    /// </summary>
    public class aWNPE
    {
        #region Globaleklaration
        /// <summary>
        /// The interpreter runs NC blocks given as text. The mover does the direct one- and
        /// two-axis moves and the probing.
        /// </summary>
        private OutCOM myOutcom;                                    // Objekt der Klasse OutCOM
        private Move_Kosy myMoveKosy;                               // Objekt der Klasse Move_Kosy
        private NcDatenInterpreter myNcDi;											// Objekt der Klasse NcDatenInterpreter

        /// <summary>
        /// Set only by aWNPE_Modul_BlankHorizontal, to the probed centre height minus 15 and
        /// floored at 0. Every probe through AnfahrenAntastenRueckziehen first goes to this height,
        /// so it stays 0 until that module has run.
        /// </summary>
        private double aWNPE_SichFeinZ;                             // Z-Wert der die Rückziehebene bei der Halbkugelmessung ist
        /// <summary>
        /// Set together with the fine height, to the centre height minus 60 and floored at 0. It is
        /// the retract target after the last probe of a series and before axis rotations.
        /// </summary>
        private double aWNPE_SichGrobZ;                             // Z-WErt der die Rückziehebene bei der Haltekonusmessung ist
        /// <summary>
        /// The four probe coordinates lie 35 from the reference centre: X minus and plus, Y plus
        /// and minus. They are recomputed when aWNPE_Modul_KippachsenErmitteln moves the centre,
        /// and HorizontPruefen reads them.
        /// </summary>
        private double p1x;                                         // P1x-Messpunkt
        private double p2x;                                         // P2x-Messpunkt
        private double p3y;                                         // P3y-Messpunkt
        private double p4y;                                         // P4y-Messpunkt
        /// <summary>
        /// Surface heights at the centre before and after the flip on mask 64.
        /// aWNPE_Modul_ZNullpunktErmitteln derives drehpunktZ from their difference.
        /// </summary>
        private double zOberfl_0;                                   // Messpunkt um Schwenkabweichung herauszukriegen (Nullpos.)
        private double zOberfl_180;                                 // Messpunkt um Schwenkabweichung herauszukriegen (180o Pos.)

        /// <summary>
        /// The field initialiser reads ArbBlankHeight once, when the instance is built. A later
        /// change to ArbBlankHeight is not seen unless this public field is set again.
        /// </summary>
        public double thicknTestDisk = ArbBlankHeight;              // Dicke des Testkörpers für die Kalibrierung des Z-Nullpunktes (wird als public des Klasse benutzt, bei ArbBlankHeight nachschaun)
        /// <summary>
        /// Lateral distance used in the tilt angle calculation. The angles only match the geometry
        /// while the probe points keep the literal 35 offsets used for p1x to p4y.
        /// </summary>
        public double massP = 35;                                   // Maßdifferenz P bei 35  mm (bei Test)
        /// <summary>
        /// Tilt step for aWNPE_Modul_KippachsenErmitteln. Both Z-surface methods rotate by twelve
        /// times this value, which with 15 gives 180.
        /// </summary>
        public double winkel = 15;                                  // Winkel, die die Koordinate beim anfahrend (bei Test)

        /// <summary>
        /// Reference centre. X, Y and the axis angles come from the current position, and Z is
        /// overwritten by each centre probe with the newest height.
        /// </summary>
        private STRUDAT.Strukturen.PUNKT aWNPE_BezPkt;              // Referenzwert (hier Mitte) (bei Test)
        private STRUDAT.Strukturen.PUNKT aWNPE_MessPkt_1;           // Messpunkt (bei Test)
        private STRUDAT.Strukturen.PUNKT aWNPE_MessPkt_2;           // Messpunkt (bei Test)
        private STRUDAT.Strukturen.PUNKT aWNPE_MessPkt_3;           // Messpunkt (bei Test)
        private STRUDAT.Strukturen.PUNKT aWNPE_MessPkt_4;           // Messpunkt (bei Test)
        /// <summary>
        /// MainFrame fills A, B, X and Y from the position after tilt-axis centring, and Z from
        /// drehpunktZ. The Z-surface methods return to its X and Y after their flip, so those two
        /// must be set before those methods run.
        /// </summary>
        private STRUDAT.Strukturen.PUNKT resultWNP;                 // Zum Rechnen des WPN

        private ABTAST_PARAMETER_MOVE antastParams;                 // Parameter struktur for abtasten, aber nurMit Move-Klasse
        private frmMessageBox myMsgBox;                             // msgbox

        /// <summary>
        /// Scratch value for the last computed angle or offset. Each calculation overwrites it, and
        /// no module reads a value left by another.
        /// </summary>
        private double helfer = 0.0;                                // Hilfsvariable
        /// <summary>
        /// Computed by aWNPE_Modul_ZNullpunktErmitteln. MainFrame copies it into resultWNP.Z and
        /// shows it in the final message.
        /// </summary>
        private double drehpunktZ = 0.0;                            // Wert des Z-Nullpunktes, soll von TestKörper ermittelt werden
        public bool pruefeHorizont = true;                          // ob der Horizontalitätsprüfung gemacht wurde
        private int stehZeit = 60;                                  // wie lange die Meldung fur Messergebnisse angezeigt werden soll
        #endregion

        #region constructor
        /// <summary>
        /// Konstructor of the class aWNPE
        /// </summary>
        /// <param name="meinOutCOM"></param>
        /// <param name="meinMoveKosy"></param>
        /// <param name="meinNcDi"></param>
        public aWNPE(OutCOM meinOutCOM, Move_Kosy meinMoveKosy, NcDatenInterpreter meinNcDi)
        {
            myOutcom = meinOutCOM;
            myMoveKosy = meinMoveKosy;
            myNcDi = meinNcDi;

            // Default probing parameters used by every probe. Weg stays 0 here because each probe
            // sets it to the remaining travel to PosMaxZ just before probing.
            antastParams = new ABTAST_PARAMETER_MOVE();
            antastParams.Motor = 4;
            antastParams.Geschwindigkeit = KosyRampeStart;
            antastParams.Maske = 4;
            antastParams.Muster = 4;
            antastParams.Bedingungen = 18;
            antastParams.Weg = 0;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Main Methode um ein Blank komplett zu ajustieren und die WNP usw zu ermitteln
        /// </summary>
        /// <param name="mitMeldung"> ob es eine Meldung nach der Messung veröffentlichen soll</param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool aWNPE_MainFrame(bool mitMeldung, out int ErrorCode)
        {
            #region
            string iniDaten = string.Empty;                                           // ini-Daten
            bool ret = false;                                                         // Rückgabewert der Methode
            double messXYZ = 0.0;                                                     // An diese Variabels werden die vor der Kalibirierung gemessenenWNP gespeichet, falls der Kalibrieren in danicht fehlerlos erfüllt worden ist, WNP wird zurck auf den ursprünglichen Wert geschoben
            // Stays true while each step succeeds. The first error or stop clears it and every
            // later block is skipped, so the method always reaches the restore or save section at
            // the end.
            bool exitLoop = true;

            ErrorCode = 0;

            // All 21 reference entries are held in savREFListeTyp before entry 1 is cleared. If
            // any step fails, they are assigned back into DAT.A.RefListe.
            RefListeTyp[] savREFListeTyp = new RefListeTyp[21];                   // An diese Variable wird die Struktur RefListeTyp aus der Klasse DAT.A gesavet
            for (int i = 0; i < 21; i++)
            {
                savREFListeTyp[i] = DAT.A.RefListe[i];
            }

            // Entry 1 is cleared before the NC blocks run. On success it is cleared again in all
            // nine axes; on failure it is restored from savREFListeTyp.
            DAT.A.RefListe[1].X = 0;
            DAT.A.RefListe[1].Y = 0;
            DAT.A.RefListe[1].Z = 0;
            DAT.A.RefListe[1].A = 0;
            DAT.A.RefListe[1].B = 0;
            #endregion


            #region Nutzung G_Code um zu vorpositionieren
            // These are the first four prepositioning blocks of aWNPE_Modul_BlankHorizontal. Each
            // later block runs only if the previous one left ErrorCode at 0 and StopFlag unset.
            iniDaten = "G76";                                               // Nullpunktverschiebung
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) exitLoop = false;

            if (exitLoop)
            {
                iniDaten = "G54 N2";                                        // N½ - KOSY nutzen
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) exitLoop = false;
            }

            if (exitLoop)
            {
                iniDaten = "G00 A0 B0";                                     // A00-Grad, B00-Grad
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) exitLoop = false;
            }

            if (exitLoop)
            {
                iniDaten = "G00 X0 Y0";                                     // An X00-Y00 vorpositionieren
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) exitLoop = false;
            }
            #endregion

            // Set before the modules run. Each module sets it again and clears it only at the end
            // of its success path.
            DAT.A.intKosyPerBefehl = true;
            #region Module hier und dort gesetzt werden
            if (exitLoop)
            {
                // ret is still false, so levelling runs without the horizontality checks.
                // Prepositioning is off because the NC blocks above have already done it.
                if (!aWNPE_Modul_BlankHorizontal(ret, false, out ErrorCode)) exitLoop = false;
            }

            if (exitLoop)
            {
                // Also called with ret false, so the closing HorizontPruefen is skipped. It relies
                // on the centre, probe coordinates and retract heights left by levelling.
                if (!aWNPE_Modul_KippachsenErmitteln(ret, out ErrorCode)) exitLoop = false;
            }

            if (exitLoop)
            {
                // X, Y, A and B are taken here, after tilt-axis centring has ended at the
                // corrected centre. aWNPE_Modul_ZNullpunktErmitteln moves back to resultWNP.X and
                // Y after its flip.
                resultWNP.A = DAT.A.PosIstA; resultWNP.B = DAT.A.PosIstB;  resultWNP.X = DAT.A.PosIstX;  resultWNP.Y = DAT.A.PosIstY;  // für Rechnen Z-Nullpunkt Wert bekommen
                if (!aWNPE_Modul_ZNullpunktErmitteln(mitMeldung, out ErrorCode)) exitLoop = false;
            }
            #endregion

            #region Setzen die Korrekturverschiebung
            if (exitLoop)
            {
                // The Z of the result is known only now, from the two surface readings.
                resultWNP.Z = drehpunktZ;

                iniDaten = "M06 C0";                                       // Werkzeug nach z+ fahren
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) exitLoop = false;
            }

            if (exitLoop)
            {
                // Methode LaengeTastSensor() aktiviert
                messXYZ = LaengeTastSensor(out ErrorCode);
                // LaengeTastSensor returns -1 on failure, but that value is never stored, because
                // ErrorCode and StopFlag end the run first.
                if (ErrorCode != 0 || StopFlag) exitLoop = false;
            }

            if (exitLoop)
            {
                iniDaten = "M06 C1";                                       // Werkzeug wieder in Normalposition fahren
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) exitLoop = false;
            }
            #endregion

            #region die ermittelten Gren in Struktur RefListe[21] gespeichert, um sie im Element 21 der Klasse DAT.A zu laden und werden alle 20 Liste mit 0 auszufüllen und Sonderkorrektur frizustellen und werden diese auch in xxxx.ini geschrieben, und auch die Struktur RefList[] in der Klasse DAT.A auf ursprngliche Werte zurück bringen
            if (exitLoop)
            {

                // Entry 1 is reset in all nine axes, and entry 2 receives the measured zero point.
                // U, C, V and W of entry 2 start at 0 and get only the correction values below.
                DAT.A.RefListe[1].X = 0;
                DAT.A.RefListe[1].Y = 0;
                DAT.A.RefListe[1].Z = 0;
                DAT.A.RefListe[1].U = 0;
                DAT.A.RefListe[1].C = 0;
                DAT.A.RefListe[1].B = 0;
                DAT.A.RefListe[1].A = 0;
                DAT.A.RefListe[1].V = 0;
                DAT.A.RefListe[1].W = 0;

                DAT.A.RefListe[2].X = resultWNP.X; DAT.A.RefListe[2].Y = resultWNP.Y; DAT.A.RefListe[2].Z = resultWNP.Z;
                DAT.A.RefListe[2].U = 0;
                DAT.A.RefListe[2].C = 0;
                DAT.A.RefListe[2].B = resultWNP.B;
                DAT.A.RefListe[2].A = resultWNP.A;
                DAT.A.RefListe[2].V = 0;
                DAT.A.RefListe[2].W = 0;

                // When enabled, the stored correction values are added to the measured ones. For
                // example, a measured X of 12.40 with KorrWertX 0.05 gives 12.45 in entry 2.
                if (DAT.A.MBkorrWerte_Arb.nutzeKorrWerte)
                {
                    DAT.A.RefListe[2].X += DAT.A.MBkorrWerte_Arb.KorrWertX;
                    DAT.A.RefListe[2].Y += DAT.A.MBkorrWerte_Arb.KorrWertY;
                    DAT.A.RefListe[2].Z += DAT.A.MBkorrWerte_Arb.KorrWertZ;
                    DAT.A.RefListe[2].U += DAT.A.MBkorrWerte_Arb.KorrWertU;
                    DAT.A.RefListe[2].C += DAT.A.MBkorrWerte_Arb.KorrWertC;
                    DAT.A.RefListe[2].B += DAT.A.MBkorrWerte_Arb.KorrWertB;
                    DAT.A.RefListe[2].A += DAT.A.MBkorrWerte_Arb.KorrWertA;
                    DAT.A.RefListe[2].V += DAT.A.MBkorrWerte_Arb.KorrWertV;
                    DAT.A.RefListe[2].W += DAT.A.MBkorrWerte_Arb.KorrWertW;
                }

                if (DAT.A.MBbeiMAX)
                {
                    string zws = "nutzeKorrWerte: " + DAT.A.MBkorrWerte_Arb.nutzeKorrWerte.ToString(); 
                    zws += "\r\nCORRVALUE_X: " + DAT.A.MBkorrWerte_Arb.KorrWertX.ToString();
                    zws += "\r\nCORRVALUE_Y: " + DAT.A.MBkorrWerte_Arb.KorrWertY.ToString();
                    zws += "\r\nCORRVALUE_Z: " + DAT.A.MBkorrWerte_Arb.KorrWertZ.ToString();
                    zws += "\r\nCORRVALUE_A: " + DAT.A.MBkorrWerte_Arb.KorrWertA.ToString();
                    zws += "\r\nCORRVALUE_B: " + DAT.A.MBkorrWerte_Arb.KorrWertB.ToString();
                }

                // Tool lengths of entries 1 to 20 are set to 0 and NoToolMeasured is reset; entry
                // 0 is not touched. The slide probe reading then goes to WLAbsZAlt.
                for (int i = 1; i <= 20; i++)
                {
                    DAT.A.ToolsPos[i].Length = 0.0;
                }

                DAT.A.NoToolMeasured = false;

                DAT.A.WLAbsZAlt = messXYZ;
            }
            else
            {
                // On failure, every saved entry is assigned back into DAT.A.RefListe and nothing
                // is written to the ini file.
                for (int i = 0; i < 21; i++)
                {
                    DAT.A.RefListe[i] = savREFListeTyp[i];
                }
            }
            #endregion

            if (exitLoop)
            {
                // Only a complete run saves the reference list, the tool list and the 21-list. A
                // save error lands in ErrorCode, but the method still returns exitLoop.
                FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, (SaveSections.SaveREFList | SaveSections.SaveToolListe | SaveSections.Save21List), ref ErrorCode);
                // Both messages appear only when mitMeldung is set; the success text includes the
                // pivot Z.
                if( mitMeldung ) myMsgBox = new frmMessageBox("Alle Drehachsen sind justiert", "Der WerkstückNullPunkt (WNP) ist eingestellt!\r\n  Drehpunkt Z0 = " + drehpunktZ + ".", stehZeit);
            }
            else
            {
                if( mitMeldung ) myMsgBox = new frmMessageBox("Fehler beim Kalibrieren", "Die WerkstückNullPunkte wurden beibehalten.", stehZeit);
            }

            // True only when every step up to the save has run without an error or a stop.
            return exitLoop;
        }

        #region untergeordnete Schritte
        /// <summary>
        /// Ermittlung SchieberMessTaste Länge (die Methode ist nur hier einheitlich gelegt und ist sie bei TastSystem 1 auch aktivieren)
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        private double LaengeTastSensor(out int ErrorCode)
        {
            string iniDaten = string.Empty;    // ini-Daten
            double tempWert = 0.0;             // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            double tempWert_1 = 0.0;           // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            double messWLAbsZm = 0.0;          // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            double messWLAbsZm_1 = 0.0;        // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            double messundlech = 0.0;          // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            // The stored reference X and Y are read on entry and used as the approach position for
            // the first touch.
            double tempWLRefX = DAT.A.WLRefX;  // Ist-Position von Neutralbade(X-Richtung)
            double tempWLRefY = DAT.A.WLRefY;  // Ist-Position von Neutralbade(Y-Richtung)
            ErrorCode = 0;

            #region Pozitionierung X und Y Achse so, dass sich der Sensor am Z-Nullpunkt befindet
            iniDaten = "G76 Z0";                                            // Z0-Verschiebung, damit der Sensor am Z-Nullpunkt ist
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            // Each failure returns -1 at once. intKosyPerBefehl is cleared only at the end of the
            // success path.
            if (ErrorCode != 0 || StopFlag) return -1;

            DAT.A.intKosyPerBefehl = true;
            // First touch with the main probe at the reference position. AnfahrenAntasten moves Z
            // to the contact value minus 5 and returns the contact Z, which is kept in tempWert_1.
            tempWert = AnfahrenAntasten(antastParams, tempWLRefX, tempWLRefY, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            tempWert_1 = tempWert;
            #endregion

            #region Messung der Messlänge des SchieberMesstasters im Nullsystem
            // The slide probe reading. Its ErrorCode is checked before the G76 block that follows
            // overwrites ErrorCode.
            tempWert = WZLSensorAntasten(out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;

            #region Z Verschiebung wieder auf 0 stellen, sonst kommt es beim Fahren von X-Achse zu Kollision
            iniDaten = "G76 Z0";                                            // Z0-Verschiebung, damit eventuelle Fehlermeldung MOT_COL von G01 X0 unterdrückt
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            #endregion

            #region X Achse wieder fahren
            // X goes back to 0 only after the Z offset has been reset by the block above.
            iniDaten = "G00 X0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            #endregion

            // messundlech is the difference of the two readings and is added back to the first, so
            // the result equals the slide probe reading. For example, 40.0 and 37.5 give -2.5 and
            // then 37.5.
            messWLAbsZm_1 = tempWert; 
            messundlech = messWLAbsZm_1 - tempWert_1;  
            messWLAbsZm = tempWert_1 + messundlech;
            #endregion

            DAT.A.intKosyPerBefehl = false;
            return messWLAbsZm;                        // Messergebnis des Schiebemesstasters
        }

        /// <summary>
        /// Horizontieren Grobe Berechnung für Module
        /// </summary>
        /// <param name="_pruefeHorizont"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool aWNPE_Modul_BlankHorizontal(bool _pruefeHorizont, out int ErrorCode)
        {
            // Public shortcut that always prepositions before levelling.
            return aWNPE_Modul_BlankHorizontal(_pruefeHorizont, true, out ErrorCode);
        }
        /// <summary>
        /// Levels the test surface. It finds the centre height, probes two points 35 either side in
        /// X, applies the mean angle, then repeats this in Y, optionally checking each result. It
        /// also sets the retract heights and probe coordinates that later modules rely on.
        /// </summary>
        public bool aWNPE_Modul_BlankHorizontal(bool _pruefeHorizont, bool mitVorpositionieren, out int ErrorCode)
        {
            bool ret = false;
            string iniDaten = string.Empty;    // ini-Daten
            double tempWert = 0.0;             // etwas,  was zu vergleichen für Korrekturswinkel verwendet wird
            double tempWert1 = 0.0;            // etwas,  was zu vergleichen für Korrekturswinkel verwendet wird
            double tempWert2 = 0.0;            // etwas,  was zu vergleichen für Korrekturswinkel verwendet wird
            int i = 0;

            // LowSpeed is set to the start ramp speed here and again before the tilt in Y.
            DAT.A.LowSpeed = DAT.A.KosyRampeStart;

            ErrorCode = 0;

            // Skipped when the caller has already run the same G76, G54 and G00 blocks, as
            // aWNPE_MainFrame does. The extra G00 Z25 runs only here.
            if (mitVorpositionieren)
            {

                #region Nutzung G_Code um zu vorpositionieren
                iniDaten = "G76";                                               // Nullpunktverschiebung
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;

                iniDaten = "G54 N2";                                            // N½ - KOSY nutzen
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;

                iniDaten = "G00 A0 B0";                                         // A00-Grad, B00-Grad
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;

                iniDaten = "G00 X0 Y0";                                         // An X00-Y00 vorpositionieren
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;

                iniDaten = "G00 Z25";
                myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;
                #endregion
            }

            #region Festlegung Mittelpunkt und Parameter der Arbeitsebenenmessung
            // The current position becomes the reference centre. Its Z is replaced a few lines
            // later by the probed height.
            aWNPE_BezPkt.A = DAT.A.PosIstA; aWNPE_BezPkt.B = DAT.A.PosIstB; aWNPE_BezPkt.X = DAT.A.PosIstX; aWNPE_BezPkt.Y = DAT.A.PosIstY; aWNPE_BezPkt.Z = DAT.A.PosIstZ;

            // A sensor that is not ready ends the module with error 374 and a text in
            // ErrorHinweis, whatever code AbtasterBereit set.
            if (!myOutcom.AbtasterBereit(ref ErrorCode))
            {
                ErrorCode = 374;
                DAT.A.ErrorHinweis = "Abtastsensor ist nicht bereit!";
                return false;
            }

            DAT.A.intKosyPerBefehl = true;
            // The probe travel is the whole distance from the current Z to PosMaxZ, taken as
            // negative. For example, PosMaxZ 120 and PosIstZ 80 give -40.
            antastParams.Weg = -(PosMaxZ - PosIstZ);
            ret = myMoveKosy.TasteAn(antastParams, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            aWNPE_BezPkt.Z = DAT.A.PosIstZ;
            // For example, a centre height of 50 gives a fine height of 35, and a coarse height of
            // -10 that is floored to 0.
            aWNPE_SichFeinZ = aWNPE_BezPkt.Z - 15;
            if (aWNPE_SichFeinZ < 0) aWNPE_SichFeinZ = 0.0;
            aWNPE_SichGrobZ = aWNPE_BezPkt.Z - 60;
            if (aWNPE_SichGrobZ < 0) aWNPE_SichGrobZ = 0.0;

            // 35 must stay equal to massP, which the angle calculation uses as the lateral
            // distance to these points.
            p1x = aWNPE_BezPkt.X - 35;
            p2x = aWNPE_BezPkt.X + 35;
            p3y = aWNPE_BezPkt.Y + 35;
            p4y = aWNPE_BezPkt.Y - 35;
            #endregion

            #region Messung in X Richtung
            #region Messung P6 und P8
            myMoveKosy.Move1axis(4, 0, 0, aWNPE_SichFeinZ, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, p1x, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
           
            aWNPE_MessPkt_1.Z = tempWert;

            // If the first side point lies within 7 of the centre height, the second probe
            // retracts to the fine height. A larger step retracts to the coarse height.
            if (Math.Abs(aWNPE_BezPkt.Z - aWNPE_MessPkt_1.Z) <= 7)
                tempWert = AnfahrenAntastenRueckziehen(antastParams, p2x, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            else
                tempWert = AnfahrenAntastenRueckziehen(antastParams, p2x, aWNPE_BezPkt.Y, aWNPE_SichGrobZ, out ErrorCode);

            // A failed probe returns -1, so the negative test also ends the module here.
            if (tempWert < 0 || ErrorCode != 0 || StopFlag) return false;

            aWNPE_MessPkt_2.Z = tempWert;
            #endregion

            // The tool goes to the coarse height before the correction is applied on mask 32. The
            // B position is then read back into the centre.
            myMoveKosy.Move1axis(4, 0, 0, aWNPE_SichGrobZ, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            helfer = aWNPE_BerechneKorrekturWinkelAundBAchse(massP, aWNPE_BezPkt.Z, aWNPE_MessPkt_1.Z, aWNPE_MessPkt_2.Z, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            myMoveKosy.Move1axis(32, 1, 0, helfer, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_BezPkt.B = DAT.A.PosIstB;
            #region B-Achse Horizontal prüfen
            // With checks on, the remaining tilt is measured again by HorizontPruefenB and shown
            // in a message together with the deviation.
            if (_pruefeHorizont)
            {
                double messwert = HorizontPruefenB(antastParams, p1x, p2x, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
                string tempStr = StringUtils.DoubleInString5(messwert);
                myMsgBox = new frmMessageBox("Abweichung", "Die Abweichung von der horizontalen Platte B beträgt  " + tempStr + "  Grad", stehZeit);
                if (Math.Abs(messwert) < 0) return false;
            }
            #endregion
            #endregion

            #region Messung in Y Richtung
            // In the Y direction, the centre is probed again after the first tilt, and its new
            // height is the base for the Y angle. The last side point retracts to the coarse
            // height.
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_BezPkt.Z = tempWert;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, p3y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_MessPkt_3.Z = tempWert;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, p4y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_MessPkt_4.Z = tempWert;

            helfer = aWNPE_BerechneKorrekturWinkelAundBAchse(massP, aWNPE_BezPkt.Z, aWNPE_MessPkt_3.Z, aWNPE_MessPkt_4.Z, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            // The speed is set back to the start ramp value before the tilt on mask 64. The A
            // position is then read into the centre.
            DAT.A.LowSpeed = DAT.A.KosyRampeStart;
            myMoveKosy.Move1axis(64, 1, 0, helfer, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_BezPkt.A = DAT.A.PosIstA;
            #region A-Achse Horizontal prüfen
            if (_pruefeHorizont)
            {
                // HorizontPruefenA takes the two Y coordinates first and the X coordinate last.
                double messwert = HorizontPruefenA(antastParams, p3y, p4y, aWNPE_BezPkt.X, out ErrorCode);
                string tempStr = StringUtils.DoubleInString5(messwert);
                myMsgBox = new frmMessageBox("Abweichung", "Die Abweichung von der horizontalen Platte A beträgt  " + tempStr + "  Grad", stehZeit);
            }
            #endregion
            #endregion

            // The final check probes the centre and all four points and shows their spread.
            if( _pruefeHorizont )
            {
                HorizontPruefen(out ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;
            }

            DAT.A.intKosyPerBefehl = false;
            return true;
        }

        /// <summary>
        /// Module, um die Haltung der Drehachsen zu prüfen
        /// </summary>
        /// <param name="_pruefeHorizont"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool aWNPE_Modul_KippachsenErmitteln(bool _pruefeHorizont, out int ErrorCode)
        {
            bool ret = false;
            string iniDaten = string.Empty;    // ini-Daten
            double tempWert = 0.0;             // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird

            // Finds the X and Y offsets of the rotation axes. The surface is probed at plus and
            // minus winkel about each axis, and KorrekturXundYNullpunkt turns the height changes
            // into a shift of the centre.
            DAT.A.intKosyPerBefehl = true;

            #region Antastung im Bezugspkt
            // The centre height at the unrotated position is the base for both side readings.
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_BezPkt.Z = tempWert;
            #endregion

            #region Antastung B-Achse W: ca.15 grad vor und ca.30 Grad Rück in Bezugspkt
            // Antasten vor
            aWNPE_BezPkt.X = DAT.A.PosIstX;
            aWNPE_BezPkt.Y = DAT.A.PosIstY;
            // Mask 32 is rotated by +winkel, then by -2·winkel, then by +winkel again at the start
            // of the next block, for a net rotation of 0. Mask 64 follows the same pattern further
            // down.
            myMoveKosy.Move1axis(32, 1, 0, winkel, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, p1x, aWNPE_BezPkt.Y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_MessPkt_1.Z = tempWert;

            // Antasten rück
            myMoveKosy.Move1axis(32, 1, 0, -winkel * 2, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            
            tempWert = AnfahrenAntastenRueckziehen(antastParams, p2x, aWNPE_BezPkt.Y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_MessPkt_2.Z = tempWert;
            #endregion

            // result
            helfer = KorrekturXundYNullpunkt(winkel, aWNPE_BezPkt.Z, aWNPE_MessPkt_1.Z, aWNPE_MessPkt_2.Z);

            #region adapt X
            int achsmaske = (int)(Achsen.P_ACHSE | Achsen.P_ACHSE_Y);
            myMoveKosy.Move2axis(achsmaske, 0, 0, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, true, ref ErrorCode);
            // A move failure is recorded as error 17 and ends the search.
            if (ErrorCode != 0 || StopFlag) { ErrorCode = 17; return false; }
            myMoveKosy.Move1axis((int)Achsen.P_ACHSE, 1, 0, -helfer, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) { ErrorCode = 17; return false; }
            #endregion

            // The corrected X becomes the centre for all later probes.
            aWNPE_BezPkt.X = DAT.A.PosIstX;

            #region Antastung A-Achse A ca. 30 Grad vor und ca.30 Grad Rück in Bezugspkt
            // Removes the net -winkel left on mask 32, then probes the centre again before working
            // on the second axis.
            myMoveKosy.Move1axis(32, 1, 0, winkel, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_BezPkt.Z = tempWert;

            aWNPE_BezPkt.X = DAT.A.PosIstX;
            aWNPE_BezPkt.Y = DAT.A.PosIstY;
            myMoveKosy.Move1axis(64, 1, 0, winkel, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, p3y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_MessPkt_3.Z = tempWert;

            myMoveKosy.Move1axis(64, 1, 0, -winkel * 2, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, p4y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            aWNPE_MessPkt_4.Z = tempWert;
            #endregion

            helfer = KorrekturXundYNullpunkt(winkel, aWNPE_BezPkt.Z, aWNPE_MessPkt_3.Z, aWNPE_MessPkt_4.Z);

            #region adapt Y
            achsmaske = (int)(Achsen.P_ACHSE | Achsen.P_ACHSE_Y);
            myMoveKosy.Move2axis(achsmaske, 0, 0, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, true, ref ErrorCode);
            // Unlike the X block, a failed move here keeps the mover's own error code instead of
            // 17.
            if (ErrorCode != 0 || StopFlag) return false;
            myMoveKosy.Move1axis((int)Achsen.P_ACHSE_Y, 1, 0, helfer, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion

            aWNPE_BezPkt.Y = DAT.A.PosIstY;
            // Brings mask 64 back to a net rotation of 0.
            myMoveKosy.Move1axis(64, 1, 0, winkel, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            // The probe coordinates are recomputed around the corrected centre for HorizontPruefen
            // and later modules.
            p1x = aWNPE_BezPkt.X - 35;
            p2x = aWNPE_BezPkt.X + 35;
            p3y = aWNPE_BezPkt.Y + 35;
            p4y = aWNPE_BezPkt.Y - 35;

            #region Horizontierungsprüfung
            if (_pruefeHorizont)
            {
                HorizontPruefen(out ErrorCode);
                if (ErrorCode != 0 || StopFlag) return false;
            }
            #endregion

            ret = true;

            DAT.A.intKosyPerBefehl = false;
            return ret;
        }

        /// <summary>
        /// Ermittlung des Z-Nullpunktes anhand v on Metallscheibe mit bekannter Dicke
        /// </summary>
        /// <param name="_mitMeldung"></param> ob es einene Meldung geben soll nach der Messung
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool aWNPE_Modul_ZNullpunktErmitteln(bool _mitMeldung, out int ErrorCode)
        {
            bool ret = false;
            string iniDaten = string.Empty;    // ini-Daten
            double tempWert = 0.0;             // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            double tempWert1 = 0.0;            // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird

            // Probes the centre, flips by winkel·12 on mask 64, probes the same spot again and
            // flips back. The pivot is derived from the two heights and the disk thickness.
            DAT.A.intKosyPerBefehl = true;

            #region Antastung  ClickFläche
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            zOberfl_0 = tempWert;

            #region Nullpunktverschiebung rauskriegen
            // After each probe, the G76 blocks for Z, X and Y are sent in that order, and a
            // failure in any of them ends the module.
            iniDaten = "G76 Z0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 X0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 Y0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion
            #endregion

           
            #region B-Achse W
            DAT.A.intKosyPerBefehl = true;
            myMoveKosy.Move1axis(64, 1, 0, winkel * 12, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            int achsmaske = (int)(Achsen.P_ACHSE | Achsen.P_ACHSE_Y);
            // Moves back to the XY position in resultWNP, which aWNPE_MainFrame sets just before
            // the call. A failed move sets 17 but does not return.
            myMoveKosy.Move2axis(achsmaske, 0, 0, resultWNP.X, resultWNP.Y, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) ErrorCode = 17;
            #endregion
            
            #region Antastung rouck im Bezugspkt
            tempWert = 0.0;
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            zOberfl_180 = tempWert;

            #region Nullpunktverschiebung rauskriegen
            iniDaten = "G76 Z0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 X0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 Y0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion
            #endregion

            #region Kippachse zurück
            DAT.A.intKosyPerBefehl = true;
            myMoveKosy.Move1axis(64, 1, 0, -winkel * 12, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion
            
            #region Ermittlung Z-Nullpunkt
            // Berechnung von Z-Null punkt
            double zTemp = Math.Abs(zOberfl_0 - zOberfl_180);

            if (zOberfl_0 >= zOberfl_180)
            {
                drehpunktZ = zOberfl_0 + (thicknTestDisk - zTemp) / 2;
            }
            else if (zOberfl_0 < zOberfl_180)
            {
                drehpunktZ = zOberfl_180 + (thicknTestDisk - zTemp) / 2;
            }
            
            // The result message appears only when _mitMeldung is set.
            if( _mitMeldung ) myMsgBox = new frmMessageBox("Nullpunkt Z", "Nullpunkt Z von Testkörper Z ist " + drehpunktZ + ".", stehZeit);
            #endregion

            ret = true;

            DAT.A.intKosyPerBefehl = false;
            return ret;
        }

        /// <summary>
        /// Ermittlung des Z-Mit am Metallscheibe mit onbkannter Dicke
        /// </summary>
        /// <param name="_mitMeldung"></param> ob es einene Meldung geben soll nach der Messung
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public bool ZOberflMessen(bool _mitMeldung, out int ErrorCode)
        {
            bool ret = false;
            string iniDaten = string.Empty;    // ini-Daten
            double tempWert = 0.0;             // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird

            // Runs the same probe, flip and probe sequence as aWNPE_Modul_ZNullpunktErmitteln but
            // derives no pivot. The two readings are left in zOberfl_0 and zOberfl_180.
            DAT.A.intKosyPerBefehl = true;

            #region Antastung  ClickFläche
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            zOberfl_0 = tempWert;

            #region Nullpunktverschiebung rauskriegen
            iniDaten = "G76 Z0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 X0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 Y0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion
            #endregion

            #region B-Achse W
            DAT.A.intKosyPerBefehl = true;
            myMoveKosy.Move1axis(64, 1, 0, winkel * 12, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            int achsmaske = (int)(Achsen.P_ACHSE | Achsen.P_ACHSE_Y);
            myMoveKosy.Move2axis(achsmaske, 0, 0, resultWNP.X, resultWNP.Y, true, ref ErrorCode);
            // A failed return move sets 17 but does not return, as in the pivot method.
            if (ErrorCode != 0 || StopFlag) ErrorCode = 17;
            #endregion

            #region Antastung rouck im Bezugspkt
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            zOberfl_180 = tempWert;

            #region Nullpunktverschiebung rauskriegen
            iniDaten = "G76 Z0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 X0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;

            iniDaten = "G76 Y0";
            myNcDi.NcSatzAusfuehren(iniDaten, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion
            #endregion

            #region Kippachse zurück
            DAT.A.intKosyPerBefehl = true;
            myMoveKosy.Move1axis(64, 1, 0, -winkel * 12, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return false;
            #endregion

            #region Ermittlung Z-MP
            // Berechnung von Z-Null punkt
            double zTemp = Math.Abs(zOberfl_0 - zOberfl_180);
            #endregion

            ret = true;

            DAT.A.intKosyPerBefehl = false;
            return ret;
        }

        /// <summary>
        /// Berechnung Korrekturwinkel für Z-X und Z-Y Ebene
        /// </summary>
        /// <param name="p">Abstand der Messmitte zum Wekzeug-Anfahrpunkt</param>
        /// <param name="z0">MesswertZ Kursor in der Mitte</param>
        /// <param name="zT1">MesswertZ Kursor auf einer Seite</param>
        /// <param name="zT2">MesswertZ Kursor auf andere Seite</param>		
        /// <param name="ErrorCode"></param>
        /// <returns>Wert in Winkeln</returns>
        public double aWNPE_BerechneKorrekturWinkelAundBAchse(double p, double z0, double zT1, double zT2, out int ErrorCode)
        {
            // Each side's height offset from the centre is turned into an angle over the distance
            // p, and the two angles are averaged and converted to degrees. For example, p 35,
            // centre 10 and sides 9.5 and 10.5 give offsets of 0.5, atan2(0.5, 35) ≈ 0.818°, and a
            // result of -0.818.
            double ret = 0.0;
            double zTemp1 = 0.0;           // abstand von Z0 un P1
            double zTemp2 = 0.0;           // abstand von Z0 und P2
            double hoehenDiff = 0.0;       // Höhenunterschied zwischen Mitte und P1
            ErrorCode = 0;

            zTemp1 = Math.Abs(z0 - zT1);
            zTemp2 = Math.Abs(z0 - zT2);

            hoehenDiff = Math.Abs(z0) - Math.Abs(zT1); 
            // Only the first side sets the limit and the sign, and the result is negated when the
            // centre's magnitude exceeds that side's. A difference above 25 shows a modal message
            // box, sets error 19 and returns 0.
            if (hoehenDiff <= 25)
            {
                double winkel_1 = Math.Atan2(zTemp1, p);
                double winkel_2 = Math.Atan2(zTemp2, p);
                ret = ((winkel_1 + winkel_2) / 2) * (180 / Math.PI);
                if (hoehenDiff > 0) ret = -ret;
            }
            else
            {
                MessageBox.Show("Der Höhenunterschied zwischen den Messpunkten ist zu groß!\r\n" + hoehenDiff.ToString(), "PROBLEM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorCode = 19;
                DAT.A.ErrorHinweis = "Der Höhenunterschied zwischen den Messpunkten ist zu groß!";
            }

            return ret;
        }

        /// <summary>
        /// Berechnung Korrektur für den Nullpunkt in X-Y-Ebene
        /// </summary>
        /// <param name="wink">Winkel zum vorpositionieren</param>
        /// <param name="z0">MesswertZ Kursor in der Mitte</param>
        /// <param name="zT1">MesswertZ Kursor auf einer Seite</param>
        /// <param name="zT2">MesswertZ Kursor auf andere Seite</param>		
        /// <returns>X-,Y-Achs Verschiebungswert</returns>
        private double KorrekturXundYNullpunkt(double wink, double z0, double zT1, double zT2)
        {
            // Both offsets are divided by tan(wink), and half their difference is returned. For
            // example, wink 15 with heights 10, 8 and 7 gives 2 / 0.268 = 7.46 and 3 / 0.268 =
            // 11.20, so the result is 1.87. A wink of 0 makes the tangent 0.
            double zTemp1 = 0.0;
            double zTemp2 = 0.0;
            double zTemp3 = 0.0;
            zTemp1 = Math.Abs(z0 - zT1);
            zTemp2 = Math.Abs(z0 - zT2);
            zTemp3 = Math.Tan((wink * Math.PI) / 180);
            double zTemp4 = zTemp1 / zTemp3;
            double zTemp5 = zTemp2 / zTemp3;
            double zTemp6 = (zTemp5 - zTemp4) / 2;
            return zTemp6;
        }

        /// <summary>
        /// Anfahren, Antasten + entgraten(Hochfahren) an die Z-Ebene
        /// </summary>
        /// <param name="antPara">Antasterparameter</param>
        /// <param name="koordX">X-Koordinate des Anfahrens</param>
        /// <param name="koordY">Y-Koordinate des Anfahrens</param>
        /// <param name="ErrorCode"></param>
        /// <returns>angetastete Z-KOO</returns>
        public double AnfahrenAntasten(ABTAST_PARAMETER_MOVE antPara, double koordX, double koordY, out int ErrorCode)
        {
            bool ret = false;
            double tempWert = 0.0;           // etwas,  was zu vergleichen für WLAbsZAlt verwendet wird
            ErrorCode = 0;
            int achsmaske = (int)(Achsen.P_ACHSE | Achsen.P_ACHSE_Y);

            string iniDaten = string.Empty;    // ini-Daten

            ABTAST_PARAMETER_MOVE tempPara = antPara;
            tempPara.Weg = 0;

            // A failed XY move or probe is reported as 17 and returns -1; a sensor that is not
            // ready gives 374.
            myMoveKosy.Move2axis(achsmaske, 0, 0, koordX, koordY, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) { ErrorCode = 17; return -1; }
            if( !myOutcom.AbtasterBereit(ref ErrorCode) )
            {
                ErrorCode = 374;
                DAT.A.ErrorHinweis = "Abtastsensor ist nicht bereit!";
                return -1;
            }

            // Probing uses the instance's antastParams, with Weg set to the full travel to
            // PosMaxZ.
            antastParams.Weg = -(PosMaxZ - PosIstZ);
            ret = myMoveKosy.TasteAn(antastParams, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) { ErrorCode = 17; return -1; }

            tempWert = PosIstZ;

            // After contact, Z moves to the contact value minus 5. A failed move sets 17, but the
            // contact Z is still returned.
            myMoveKosy.Move1axis(4, 0, 0, tempWert - 5, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) ErrorCode = 17;
            return tempWert;
        }

        /// <summary>
        /// Anfahren + Antasten + Rückziehen an Z-Ebene
        /// </summary>
        /// <param name="antPara">Antasterparameter</param>
        /// <param name="koordX">X-Koordinate des Anfahrens</param>
        /// <param name="koordY">Y-Koordinate des Anfahrens</param>
        /// <param name="rueckZ">Z-Messebene nach dem Rahnrückziehen</param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public double AnfahrenAntastenRueckziehen(ABTAST_PARAMETER_MOVE antPara, double koordX, double koordY, double rueckZ, out int ErrorCode)
        {
            bool ret = false;
            double tempWert = -1.0;          // etwas das zu Vergleichen von Zahlen ausgegeben wird
            ErrorCode = 0;
            int achsmaske = (int)(Achsen.P_ACHSE | Achsen.P_ACHSE_Y);

            myMoveKosy.Move2axis(achsmaske, 0, 0, koordX, koordY, true, ref ErrorCode);
            // Each failure before contact returns -1, including a TasteAn that reports false
            // without an error code.
            if (ErrorCode != 0 || StopFlag) return -1;

            // The tool always goes to the field's fine height before probing, not to rueckZ, so
            // that height must already be set.
            myMoveKosy.Move1axis(4, 0, 0, aWNPE_SichFeinZ, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;

            if( !myOutcom.AbtasterBereit(ref ErrorCode) )
            {
                ErrorCode = 374;
                DAT.A.ErrorHinweis = "Abtastsensor ist nicht bereit!";
                return -1;
            }            
            antPara.Weg = -(PosMaxZ - PosIstZ);
            ret = myMoveKosy.TasteAn(antPara, ref ErrorCode);
            if (!ret || ErrorCode != 0 || StopFlag) return -1;

            tempWert = PosIstZ;

            // This retract is not checked here. Its error stays in ErrorCode for the caller while
            // the contact Z is returned.
            myMoveKosy.Move1axis(4, 0, 0, rueckZ, true, ref ErrorCode);

            return tempWert;
        }

        /// <summary>
        /// Horizontierungsprüfung fuer B-Achse
        /// </summary>
        /// <param name="antPara">Antasterparameter</param>
        /// <param name="koord1"></param>
        /// <param name="koord2"></param>
        /// <param name="koord3"></param>
        /// <param name="rueckZ"></param>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public double HorizontPruefenB(ABTAST_PARAMETER_MOVE antPara, double koord1, double koord2, double koord3, double rueckZ, out int ErrorCode )
        {
            // Measures the tilt along X again after a correction. It probes the centre, then
            // koord1 and koord2 at Y koord3, and returns the angle or -1 on failure. The centre Z
            // and the first two measured points are overwritten.
            ErrorCode = 0;
            double hrztlt = 0.0;
            string iniDaten = string.Empty;    // ini-Daten
            ABTAST_PARAMETER_MOVE tempPara = antPara;
            tempPara.Weg = 0;

            myMoveKosy.Move1axis(4,	0, 0, aWNPE_SichFeinZ, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;

            aWNPE_BezPkt.Z = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (aWNPE_BezPkt.Z == -1 || ErrorCode != 0 || StopFlag) return -1;
			
			myMoveKosy.Move1axis(4,	0, 0, aWNPE_SichFeinZ, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
			
			aWNPE_MessPkt_1.Z = AnfahrenAntastenRueckziehen(antastParams, koord1, koord3, rueckZ, out ErrorCode);
            if (aWNPE_MessPkt_1.Z == -1 || ErrorCode != 0 || StopFlag) return -1;
			
			aWNPE_MessPkt_2.Z = AnfahrenAntastenRueckziehen(antastParams, koord2, koord3, rueckZ, out ErrorCode);
            if (aWNPE_MessPkt_2.Z == -1 || ErrorCode != 0 || StopFlag) return -1;
			
			helfer = aWNPE_BerechneKorrekturWinkelAundBAchse(massP, aWNPE_BezPkt.Z, aWNPE_MessPkt_1.Z, aWNPE_MessPkt_2.Z, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;

			// Ends at the coarse height; the error of this move is passed out but not checked
			// here.
			myMoveKosy.Move1axis(4,	0, 0, aWNPE_SichGrobZ, true, ref ErrorCode);

			hrztlt = helfer;
			return hrztlt;
        }

        /// <summary>
        /// Counterpart for the Y direction. X is koord3, the two side points take koord1 and koord2
        /// as Y, and every probe retracts to the fine height; it overwrites the centre Z and points
        /// 3 and 4.
        /// </summary>
        public double HorizontPruefenA(ABTAST_PARAMETER_MOVE antPara, double koord1, double koord2, double koord3, out int ErrorCode )
        {
            ErrorCode = 0;
            double hrztlt = 0.0;
            string iniDaten = string.Empty;    // ini-Daten
            ABTAST_PARAMETER_MOVE tempPara = antPara;
            tempPara.Weg = 0;

            myMoveKosy.Move1axis(4,	0, 0, aWNPE_SichFeinZ, true, ref ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;

            aWNPE_BezPkt.Z = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
			
			aWNPE_MessPkt_3.Z = AnfahrenAntastenRueckziehen(antastParams, koord3, koord1, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
			
			aWNPE_MessPkt_4.Z = AnfahrenAntastenRueckziehen(antastParams, koord3, koord2, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
			
			helfer = aWNPE_BerechneKorrekturWinkelAundBAchse(massP, aWNPE_BezPkt.Z, aWNPE_MessPkt_3.Z, aWNPE_MessPkt_4.Z, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;

			myMoveKosy.Move1axis(4,	0, 0, aWNPE_SichGrobZ, true, ref ErrorCode);

			hrztlt = helfer;
			return hrztlt;					
        }

        /// <summary>
        /// Maximalabweichung von den Vier Messpunkten + aktuellen Mittelpunkt
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        public double HorizontPruefen(out int ErrorCode)
        {
            // Probes the centre and the four points, then reports the largest distance of the
            // centre from the lowest or highest point and the spread between them. Only the spread
            // is returned. For example, centre 10.00 with points 9.98, 10.01, 10.02 and 9.99 gives
            // 0.02 and 0.04.
            ErrorCode = 0;
            double tempMin = 0.0;
            double tempMax = 0.0;
            string tempMinStr = string.Empty;
            string tempMaxStr = string.Empty;
            double tempWert = 0.0;
            double[] zAbgleich = new double[4];

            #region beim MP
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            aWNPE_BezPkt.Z = tempWert;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, p1x, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            aWNPE_MessPkt_1.Z = tempWert;
            zAbgleich[0] = tempWert;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, p2x, aWNPE_BezPkt.Y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            aWNPE_MessPkt_2.Z = tempWert;
            zAbgleich[1] = tempWert;

            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, p3y, aWNPE_SichFeinZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            aWNPE_MessPkt_3.Z = tempWert;
            zAbgleich[2] = tempWert;

            // The last point retracts to the coarse height, so the check ends with the tool there.
            tempWert = AnfahrenAntastenRueckziehen(antastParams, aWNPE_BezPkt.X, p4y, aWNPE_SichGrobZ, out ErrorCode);
            if (ErrorCode != 0 || StopFlag) return -1;
            aWNPE_MessPkt_4.Z = tempWert;
            zAbgleich[3] = tempWert;
            #endregion

            // Array.Sort orders ascending, so index 0 holds the lowest and index 3 the highest
            // height.
            Array.Sort(zAbgleich);
            tempMin = zAbgleich[0];
            tempMax = zAbgleich[3];
            
            double tempDif = Math.Max(Math.Abs(aWNPE_BezPkt.Z - tempMin), Math.Abs(aWNPE_BezPkt.Z - tempMax));
            tempMaxStr = StringUtils.DoubleInString5(tempDif);

            double temp = Math.Abs(tempMax - tempMin);
            tempMinStr = StringUtils.DoubleInString5(temp);

            myMsgBox = new frmMessageBox("Messergebnise", "Z Werte in Zentrum =  " + aWNPE_BezPkt.Z
                                                         + "\r\n ZWerte Messpunkt1 = " + aWNPE_MessPkt_1.Z            
                                                         + "\r\n ZWerte Messpunkt2 = " + aWNPE_MessPkt_2.Z            
                                                         + " \r\n ZWerte Messpunkt3 = " + aWNPE_MessPkt_3.Z           
                                                         + " \r\n ZWerte Messpunkt4 = " + aWNPE_MessPkt_4.Z           
                                                         + "\r\n Abweichung aus Zenter = " + tempMaxStr   
                                                         + "\r\n Unterschied ZinMin und Zmax = " + tempMinStr    + ".", stehZeit);


            return temp;
        }

        /// <summary>
        /// Methode um Schiebe-Messtaste am Werkstück anzutasten
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <returns></returns>
        private double WZLSensorAntasten(out int ErrorCode)
        {
            // Reads the slide probe by passing the full Z travel toward PosMaxZ, the ABTB input, a
            // condition input and action mask 18 to FahreBisDinOderWeg. It returns the Z at the
            // end of that move.
            ErrorCode = 0;
            // The global StopFlag is cleared first, so a stop set before this call does not end
            // this probe.
            StopFlag = false;
            double Geschwindigkeit = KosyRampeStart;
            bool tempbool = false;
            int signal;				  // Sense von Sensor 1-?
            int hubbedingung;				//bei welchen Sensor speed verändert
            int aktionsmaske;	     //welches Signal soll gemessen werden Z.B DIN_ABTB // 18
            double weg = -(PosMaxZ - PosIstZ);
            double z = 0.0;                // Speichern des Ist-Wert vom Z-Achse beim Antasten mit Schiebe-Messtaste  
            // Each factor is applied as a percentage, truncated to an integer and kept at least 1.
            // For example, a start speed of 200 with BremsFaktor 50 and BremsZFaktor 80 gives 100
            // and then 80.
            Geschwindigkeit = Math.Max(1, (int)((Geschwindigkeit * DAT.A.BremsFaktor) / 100));
            Geschwindigkeit = Math.Max(1, (int)((Geschwindigkeit * DAT.A.BremsZFaktor) / 100));

            signal = (int)Din.ABTB;
            // When WzL_istOeffner is set, ABTASTA is passed as the condition input; otherwise 0 is
            // passed.
            hubbedingung = (DAT.A.WzL_istOeffner) ? (int)Din.ABTASTA : 0;
            aktionsmaske = 18;

            tempbool = myMoveKosy.FahreBisDinOderWeg((int)Achsen.P_ACHSE_Z, weg, Geschwindigkeit, signal, hubbedingung, aktionsmaske, out ErrorCode);
            if (tempbool && ErrorCode == 0 && !StopFlag)
            {
                ErrorCode = 0;
                z = PosIstZ;
            }
            else
            {
                // Code 181 from the move becomes 373 and other codes pass through. A false result
                // or a stop without a code also gives 373, and z stays 0 in every failure case.
                if (ErrorCode != 0)
                    if (ErrorCode == 181) ErrorCode = 373;
                    else ErrorCode = ErrorCode;
                else
                {
                    ErrorCode = 373;
                }
            }

            return z;             // Z-Koordinatenstand als 
        }
        #endregion
        #endregion
    }
}
