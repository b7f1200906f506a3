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
        /// Linear map from speed to drive voltage along the line through (MinSpannung, MinDrehzahl)
        /// and (MaxSpannung, MaxDrehzahl). With speeds 0..50000 and 0..10 V, 25000 gives 5 V. If
        /// the two voltages are equal the line is undefined, so 0 is returned.
        /// </summary>
        public static float SpannungUmrichterAusDrehzahl(int DrehZahl, int MaxDrehzahl, int MinDrehzahl, float MaxSpannungUmrichter, float MinSpannungUmrichter)
        {
            double num5;
            float num = 0f;
            if (MaxSpannungUmrichter != MinSpannungUmrichter)
            {
                // Slope in speed per volt. The float divisor makes this a floating-point division
                // even though the speeds are int.
                double num2 = (MaxDrehzahl - MinDrehzahl) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                // Speed intercept at 0 V. It is subtracted before dividing by the slope.
                double num3 = ((MinDrehzahl * MaxSpannungUmrichter) - (MaxDrehzahl * MinSpannungUmrichter)) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                num5 = num2;
                num = (float) ((DrehZahl - num3) / num5);
            }
            return num;
        }

        /// <summary>
        /// Inverse of SpannungUmrichterAusDrehzahl. The result is rounded to int by
        /// Convert.ToInt32, which rounds halves to even. It returns 0 when the two voltages are
        /// equal.
        /// </summary>
        public static int DrehzahlAusSpannungUmrichter(float Spannung, int MaxDrehzahl, int MinDrehzahl, float MaxSpannung, float MinSpannung)
        {
            double num5;
            double num6 = 0.0;
            if (MaxSpannung != MinSpannung)
            {
                double num = (MaxDrehzahl - MinDrehzahl) / (MaxSpannung - MinSpannung);
                double num2 = ((MinDrehzahl * MaxSpannung) - (MaxDrehzahl * MinSpannung)) / (MaxSpannung - MinSpannung);
                num5 = num;
                num6 = (num5 * Spannung) + num2;
            }
            return Convert.ToInt32(num6);
        }

        /// <summary>
        /// Returns the drive voltage rescaled to 0..25, where 25 stands for kSteuerspannungMax.
        /// Beyond that the voltage is capped, the user is warned and DAT.A.BAEDrehzahl is reset to
        /// the capped speed.
        /// </summary>
        public static float SpannungAusDrehzahl(int DrehZahl, int MaxDrehzahl, int MinDrehzahl, float MaxSpannungUmrichter, float MinSpannungUmrichter, float kSteuerspannungMax)
        {
            double num8;
            double num = 0.0;
            double num2 = 0.0;
            float num3 = 0f;
            float num4 = 0f;
            float num10 = 0f;
            int num5 = 0;
            int index = 0;
            int num7 = 0;
            if (MaxSpannungUmrichter != MinSpannungUmrichter)
            {
                num = (MaxDrehzahl - MinDrehzahl) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                num2 = ((MinDrehzahl * MaxSpannungUmrichter) - (MaxDrehzahl * MinSpannungUmrichter)) / (MaxSpannungUmrichter - MinSpannungUmrichter);
                num8 = num;
                num3 = (float) ((DrehZahl - num2) / num8);
                num5 = (int) (kSteuerspannungMax / MaxSpannungUmrichter);
                num4 = num3;
                // Equivalent to num4 > kSteuerspannungMax when kSteuerspannungMax is positive.
                if (((num4 * 25f) / kSteuerspannungMax) > 25f)
                {
                    // CAD selection state is saved before the modal message and written back
                    // afterwards, so it is unchanged when the dialog closes.
                    index = DAT.A.Marked_Objects[1];
                    num7 = DAT.A.CAD_Group_Select;
                    int num9 = DAT.A.CAD_Plane_Select;
                    System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5367));
                    DAT.A.CAD_Group_Select = num7;
                    DAT.A.Marked_Objects[1] = index;
                    DAT.A.CAD_Plane_Select = num9;
                    num3 = kSteuerspannungMax;
                    num4 = num3;
                    // The capped speed is computed from DAT.A.BaeValuesActive, not from the
                    // parameters passed in.
                    DAT.A.BAEDrehzahl = DrehzahlAusSpannungUmrichter(num3, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin);
                }
                // Scale to 0..25. After capping this is exactly 25.
                num10 = (25f * num4) / kSteuerspannungMax;
            }
            return num10;
        }

        /// <summary>
        /// Inverse of SpannungAusDrehzahl. SpannungU1 is on the 0..25 scale. With
        /// kSteuerspannungMax 10 and SpannungU1 25, d is 10 V. There is no guard for equal voltages
        /// here.
        /// </summary>
        public static double DrehzahlAusSpannung(double SpannungU1, int MaxDrehzahl, int MinDrehzahl, float MaxSpannungUmrichter, float MinSpannungUmrichter, float kSteuerspannungMax)
        {
            string text = "";
            double num = (MaxDrehzahl - MinDrehzahl) / (MaxSpannungUmrichter - MinSpannungUmrichter);
            double num2 = ((MinDrehzahl * MaxSpannungUmrichter) - (MaxDrehzahl * MinSpannungUmrichter)) / (MaxSpannungUmrichter - MinSpannungUmrichter);
            double d = 0.0;
            if (kSteuerspannungMax == MaxSpannungUmrichter)
            {
                d = (SpannungU1 * MaxSpannungUmrichter) / 25.0;
            }
            else
            {
                d = (SpannungU1 * kSteuerspannungMax) / 25.0;
                // The voltage is capped at MaxSpannungUmrichter with a warning, so the returned
                // speed never goes above the speed at that voltage.
                if (d > MaxSpannungUmrichter)
                {
                    text = Sprache_nccad.TexteNccad.GetText(5369);
                    System.Windows.Forms.MessageBox.Show(text);
                    SpannungU1 = (MaxSpannungUmrichter * 25f) / kSteuerspannungMax;
                    d = MaxSpannungUmrichter;
                }
            }
            return (num * d) + num2;
        }

        /// <summary>
        /// Table lookup by AD value. An index out of range or a value of 0 or less yields 0. An
        /// unknown circuit number yields -1.
        /// </summary>
        public static int TemperaturAusADwert2(int hzKreisNr, int adWert)
        {
            int num = -1;
            if (hzKreisNr == 1)
            {
                if ((adWert >= 0) && (adWert < DAT.A.HzNTC_Tabelle1.Length))
                {
                    num = DAT.A.HzNTC_Tabelle1[adWert];
                }
                if (num <= 0)
                {
                    num = 0;
                }
            }
            else if (hzKreisNr == 2)
            {
                if ((adWert >= 0) && (adWert < DAT.A.HzNTC_Tabelle2.Length))
                {
                    num = DAT.A.HzNTC_Tabelle2[adWert];
                }
                if (num <= 0)
                {
                    num = 0;
                }
            }
            return num;
        }

        /// <summary>
        /// Reverse lookup. It returns 0 for tempwert &lt;= 0. It returns -1 for an unknown circuit
        /// or for tempwert above the last table entry. Otherwise it returns the first index, in the
        /// search direction, whose entry is at least tempwert.
        /// </summary>
        public static int ADwertAusTemperatur2(int hzKreisNummer, int tempwert, bool topDown)
        {
            int num = -1;
            if (tempwert <= 0)
            {
                return 0;
            }
            if (hzKreisNummer == 1)
            {
                // The last entry is read as the table maximum, so an empty table throws here.
                if ((tempwert > 0) && (tempwert <= DAT.A.HzNTC_Tabelle1[DAT.A.HzNTC_Tabelle1.Length - 1]))
                {
                    int num2;
                    int num3;
                    int num4 = 0;
                    if (topDown)
                    {
                        num3 = DAT.A.HzNTC_Tabelle1.Length - 1;
                        for (num2 = num3; num2 >= num4; num2--)
                        {
                            if (tempwert <= DAT.A.HzNTC_Tabelle1[num2])
                            {
                                num4 = num2;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Bottom-up search returns the lowest index whose entry is at least
                        // tempwert.
                        num2 = 0;
                        num3 = DAT.A.HzNTC_Tabelle1.Length - 1;
                        for (; num2 <= num3; num2++)
                        {
                            if (tempwert <= DAT.A.HzNTC_Tabelle1[num2])
                            {
                                num4 = num2;
                                break;
                            }
                        }
                    }
                    num = num4;
                }
                return num;
            }
            if (hzKreisNummer == 2)
            {
                if ((tempwert <= 0) || (tempwert > DAT.A.HzNTC_Tabelle2[DAT.A.HzNTC_Tabelle2.Length - 1]))
                {
                    return num;
                }
                int num5 = 0;
                int num6 = 0;
                int index = 0;
                if (topDown)
                {
                    num6 = DAT.A.HzNTC_Tabelle2.Length - 1;
                    for (num5 = num6; num5 >= index; num5--)
                    {
                        if (tempwert <= DAT.A.HzNTC_Tabelle2[num5])
                        {
                            index = num5;
                            break;
                        }
                    }
                }
                else
                {
                    num5 = 0;
                    num6 = DAT.A.HzNTC_Tabelle2.Length - 1;
                    for (; num5 <= num6; num5++)
                    {
                        if (tempwert <= DAT.A.HzNTC_Tabelle2[num5])
                        {
                            index = num5;
                            break;
                        }
                    }
                }
                num = index;
            }
            return num;
        }

        /// <summary>
        /// Default range of 0..50000 speed and 0..10 V.
        /// </summary>
        public void Test_SpannungUmrichterAusDrehzahl()
        {
            this.Test_SpannungUmrichterAusDrehzahl(0xc350, 0, 10f, 0f);
        }

        /// <summary>
        /// Writes 101 rows "speed;voltage" for speeds 0..50000 in steps of 500. The file on the
        /// desktop is overwritten each time.
        /// </summary>
        public void Test_SpannungUmrichterAusDrehzahl(int maxDrehzahl, int minDrehzahl, float maxSpannung, float minSpannung)
        {
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Test_151012.csv");
            string text = string.Empty;
            string text2 = string.Empty;
            System.IO.StreamWriter writer = new System.IO.StreamWriter(path);
            for (int i = 0; i <= 100; i++)
            {
                int num2 = i * 0x1f4;
                text = num2.ToString();
                text2 = StringUtils.FloatInString1(SpannungUmrichterAusDrehzahl(num2, maxDrehzahl, minDrehzahl, maxSpannung, minSpannung));
                writer.WriteLine(text + ";" + text2);
            }
            writer.Close();
        }
    }
}
