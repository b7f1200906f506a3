/*
 * Converts between spindle speed and drive control voltage along a straight line through (minimum
 * voltage, minimum speed) and (maximum voltage, maximum speed). It also converts between
 * heating-circuit AD readings and temperatures through the NTC tables in DAT.A.
 * SpannungUmrichterAusDrehzahl and DrehzahlAusSpannungUmrichter invert each other up to integer
 * rounding. SpannungAusDrehzahl and DrehzahlAusSpannung add a 0..25 scale relative to
 * kSteuerspannungMax and clamp at the limits after a localized message box. SpannungAusDrehzahl
 * also writes the corrected speed into the shared DAT.A.BAEDrehzahl, while the temperature methods
 * only read the shared tables.
 */
namespace MISC
{
    using System;
    using DAT;
    using KOSY_UTILS;

    public class BAE
    {
        /// <summary>
        /// Places of the spindle and drive units in DAT.A.BaeValues that the technology editor
        /// takes the speed and voltage range from: the two controllers CRC06 and CRC07 at 3 and 4,
        /// the 2.2 kW and the 5 kW spindle at 5 and 10, the places the same units take in the
        /// editor's other piece (frmTechnologiedateneditor_erw.InitBAE) by number.
        /// </summary>
        public enum BAEArray
        {
            CRC06 = 3,
            CRC07 = 4,
            C2_2KWRUDEX = 5,
            C5KWAXIMA = 10,
        }

        private StringUtils myStrUtls = new StringUtils();

        /// <summary>
        /// Solves speed = steigung * voltage + achsabschnitt for the voltage. For example, 0..50000
        /// rpm over 0..10 V gives steigung 5000 and achsabschnitt 0, so 25000 rpm maps to 5 V.
        /// Equal voltage limits return 0 instead of dividing by zero, and speeds outside the range
        /// extrapolate along the same line.
        /// </summary>
        public static float SpannungUmrichterAusDrehzahl(int DrehZahl, int MaxDrehzahl, int MinDrehzahl, float MaxSpannungUmrichter, float MinSpannungUmrichter)
        {
            float spannung = 0f;
            if (MaxSpannungUmrichter != MinSpannungUmrichter)
            {
                double steigung = (MaxDrehzahl - MinDrehzahl) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                // The intercept is the speed at 0 V, taken from the two-point form. With
                // MinDrehzahl 1000 and MaxDrehzahl 11000 over 0..10 V it is (1000*10 - 11000*0)/10
                // = 1000.
                double achsabschnitt = ((MinDrehzahl * MaxSpannungUmrichter) - (MaxDrehzahl * MinSpannungUmrichter)) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                spannung = (float) ((DrehZahl - achsabschnitt) / steigung);
            }
            return spannung;
        }

        /// <summary>
        /// Forward direction of the same line. Convert.ToInt32 rounds to the nearest int, with
        /// halves going to the even neighbour, so 5 V on 0..50000 rpm over 0..10 V gives 25000.
        /// Equal voltage limits give 0.
        /// </summary>
        public static int DrehzahlAusSpannungUmrichter(float Spannung, int MaxDrehzahl, int MinDrehzahl, float MaxSpannung, float MinSpannung)
        {
            double drehzahl = 0.0;
            if (MaxSpannung != MinSpannung)
            {
                double steigung = (MaxDrehzahl - MinDrehzahl) / (MaxSpannung - MinSpannung);
                double achsabschnitt = ((MinDrehzahl * MaxSpannung) - (MaxDrehzahl * MinSpannung)) / (MaxSpannung - MinSpannung);
                drehzahl = (steigung * Spannung) + achsabschnitt;
            }
            return Convert.ToInt32(drehzahl);
        }

        /// <summary>
        /// Computes the voltage as SpannungUmrichterAusDrehzahl does, then returns it on a 0..25
        /// scale where 25 equals kSteuerspannungMax. For example, 5 V with kSteuerspannungMax 10
        /// returns 12.5. Equal voltage limits return 0.
        /// </summary>
        public static float SpannungAusDrehzahl(int DrehZahl, int MaxDrehzahl, int MinDrehzahl, float MaxSpannungUmrichter, float MinSpannungUmrichter, float kSteuerspannungMax)
        {
            double steigung = 0.0;
            double achsabschnitt = 0.0;
            float spannung = 0f;
            float begrenzteSpannung = 0f;
            float skaliert = 0f;
            int verhaeltnis = 0;
            int markiertesObjekt = 0;
            int gruppenAuswahl = 0;
            if (MaxSpannungUmrichter != MinSpannungUmrichter)
            {
                steigung = (MaxDrehzahl - MinDrehzahl) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                achsabschnitt = ((MinDrehzahl * MaxSpannungUmrichter) - (MaxDrehzahl * MinSpannungUmrichter)) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                spannung = (float) ((DrehZahl - achsabschnitt) / steigung);
                verhaeltnis = (int) (kSteuerspannungMax / MaxSpannungUmrichter);
                begrenzteSpannung = spannung;
                // Equivalent to begrenzteSpannung > kSteuerspannungMax when kSteuerspannungMax is positive.
                if (((begrenzteSpannung * 25f) / kSteuerspannungMax) > 25f)
                {
                    // A voltage above kSteuerspannungMax is clamped to it after a localized
                    // warning, so the scaled result becomes exactly 25. The CAD group, plane and
                    // first marked-object selections are saved before the modal message box and
                    // written back after it, so they are unchanged afterwards.
                    markiertesObjekt = DAT.A.Marked_Objects[1];
                    gruppenAuswahl = DAT.A.CAD_Group_Select;
                    int ebenenAuswahl = DAT.A.CAD_Plane_Select;
                    System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5367));
                    DAT.A.CAD_Group_Select = gruppenAuswahl;
                    DAT.A.Marked_Objects[1] = markiertesObjekt;
                    DAT.A.CAD_Plane_Select = ebenenAuswahl;
                    spannung = kSteuerspannungMax;
                    begrenzteSpannung = spannung;
                    // Stores the speed that matches the clamped voltage in the shared
                    // DAT.A.BAEDrehzahl. It uses the limits of DAT.A.BaeValuesActive rather than
                    // the ones passed in.
                    DAT.A.BAEDrehzahl = DrehzahlAusSpannungUmrichter(spannung, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin);
                }
                skaliert = (25f * begrenzteSpannung) / kSteuerspannungMax;
            }
            return skaliert;
        }

        /// <summary>
        /// Inverse of SpannungAusDrehzahl: SpannungU1 is on the 0..25 scale and is turned back into
        /// a voltage d, which the line then maps to a speed. If kSteuerspannungMax equals the drive
        /// maximum, 25 maps to that maximum. Otherwise 25 maps to kSteuerspannungMax, and a d above
        /// the drive maximum is cut to it after a warning. Example: kSteuerspannungMax 24,
        /// MaxSpannungUmrichter 10 and SpannungU1 25 give d = 24, clamped to 10, which returns the
        /// maximum speed.
        /// </summary>
        public static double DrehzahlAusSpannung(double SpannungU1, int MaxDrehzahl, int MinDrehzahl, float MaxSpannungUmrichter, float MinSpannungUmrichter, float kSteuerspannungMax)
        {
            string meldung = "";
            double steigung = (MaxDrehzahl - MinDrehzahl) / (MaxSpannungUmrichter - MinSpannungUmrichter);
            double achsabschnitt = ((MinDrehzahl * MaxSpannungUmrichter) - (MaxDrehzahl * MinSpannungUmrichter)) / (MaxSpannungUmrichter - MinSpannungUmrichter);
            double d = 0.0;
            if (kSteuerspannungMax == MaxSpannungUmrichter)
            {
                d = (SpannungU1 * MaxSpannungUmrichter) / 25.0;
            }
            else
            {
                d = (SpannungU1 * kSteuerspannungMax) / 25.0;
                if (d > MaxSpannungUmrichter)
                {
                    meldung = Sprache_nccad.TexteNccad.GetText(5369);
                    System.Windows.Forms.MessageBox.Show(meldung);
                    SpannungU1 = (MaxSpannungUmrichter * 25f) / kSteuerspannungMax;
                    d = MaxSpannungUmrichter;
                }
            }
            return (steigung * d) + achsabschnitt;
        }

        /// <summary>
        /// Uses adWert as an index into the NTC table of heating circuit 1 or 2. For those
        /// circuits, a reading outside the table or an entry of zero or below gives 0. Any other
        /// circuit number gives -1.
        /// </summary>
        public static int TemperaturAusADwert2(int hzKreisNr, int adWert)
        {
            int temperatur = -1;
            if (hzKreisNr == 1)
            {
                if ((adWert >= 0) && (adWert < DAT.A.HzNTC_Tabelle1.Length))
                {
                    temperatur = DAT.A.HzNTC_Tabelle1[adWert];
                }
                if (temperatur <= 0)
                {
                    temperatur = 0;
                }
            }
            else if (hzKreisNr == 2)
            {
                if ((adWert >= 0) && (adWert < DAT.A.HzNTC_Tabelle2.Length))
                {
                    temperatur = DAT.A.HzNTC_Tabelle2[adWert];
                }
                if (temperatur <= 0)
                {
                    temperatur = 0;
                }
            }
            return temperatur;
        }

        /// <summary>
        /// Reverse lookup that returns the index of a table entry at least as large as tempwert.
        /// Temperatures of 0 or below return 0, while temperatures above the last table entry or an
        /// unknown circuit number return -1. topDown scans from the last index downward, otherwise
        /// the scan runs upward from 0, and each scan stops at its first match. Example: for table
        /// [10, 20, 30] and tempwert 15, the upward scan returns 1.
        /// </summary>
        public static int ADwertAusTemperatur2(int hzKreisNummer, int tempwert, bool topDown)
        {
            int adWert = -1;
            if (tempwert <= 0)
            {
                return 0;
            }
            if (hzKreisNummer == 1)
            {
                if ((tempwert > 0) && (tempwert <= DAT.A.HzNTC_Tabelle1[DAT.A.HzNTC_Tabelle1.Length - 1]))
                {
                    int i;
                    int ende;
                    int treffer = 0;
                    if (topDown)
                    {
                        ende = DAT.A.HzNTC_Tabelle1.Length - 1;
                        // The bound treffer is still 0 here, so the downward scan can cover the
                        // whole table.
                        for (i = ende; i >= treffer; i--)
                        {
                            if (tempwert <= DAT.A.HzNTC_Tabelle1[i])
                            {
                                treffer = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        i = 0;
                        ende = DAT.A.HzNTC_Tabelle1.Length - 1;
                        for (; i <= ende; i++)
                        {
                            if (tempwert <= DAT.A.HzNTC_Tabelle1[i])
                            {
                                treffer = i;
                                break;
                            }
                        }
                    }
                    adWert = treffer;
                }
                return adWert;
            }
            if (hzKreisNummer == 2)
            {
                if ((tempwert <= 0) || (tempwert > DAT.A.HzNTC_Tabelle2[DAT.A.HzNTC_Tabelle2.Length - 1]))
                {
                    return adWert;
                }
                int i = 0;
                int ende = 0;
                int index = 0;
                if (topDown)
                {
                    ende = DAT.A.HzNTC_Tabelle2.Length - 1;
                    for (i = ende; i >= index; i--)
                    {
                        if (tempwert <= DAT.A.HzNTC_Tabelle2[i])
                        {
                            index = i;
                            break;
                        }
                    }
                }
                else
                {
                    i = 0;
                    ende = DAT.A.HzNTC_Tabelle2.Length - 1;
                    for (; i <= ende; i++)
                    {
                        if (tempwert <= DAT.A.HzNTC_Tabelle2[i])
                        {
                            index = i;
                            break;
                        }
                    }
                }
                adWert = index;
            }
            return adWert;
        }

        /// <summary>
        /// Runs the CSV test for 0..50000 rpm (0xc350) over 0..10 V.
        /// </summary>
        public void Test_SpannungUmrichterAusDrehzahl()
        {
            this.Test_SpannungUmrichterAusDrehzahl(0xc350, 0, 10f, 0f);
        }

        /// <summary>
        /// Writes 101 lines of "speed;voltage" for speeds 0, 500, ... 50000 (0x1f4 = 500 per step)
        /// to a CSV file on the desktop. A file of that name is overwritten.
        /// </summary>
        public void Test_SpannungUmrichterAusDrehzahl(int maxDrehzahl, int minDrehzahl, float maxSpannung, float minSpannung)
        {
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Test_151012.csv");
            string drehzahlText = string.Empty;
            string spannungText = string.Empty;
            System.IO.StreamWriter writer = new System.IO.StreamWriter(path);
            for (int i = 0; i <= 100; i++)
            {
                int drehzahl = i * 0x1f4;
                drehzahlText = drehzahl.ToString();
                spannungText = StringUtils.FloatInString1(SpannungUmrichterAusDrehzahl(drehzahl, maxDrehzahl, minDrehzahl, maxSpannung, minSpannung));
                writer.WriteLine(drehzahlText + ";" + spannungText);
            }
            writer.Close();
        }
    }
}
