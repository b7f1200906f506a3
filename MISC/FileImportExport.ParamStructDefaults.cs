/*
 * Builds the machine parameter structure PARAMETER in three ways: reading one numbered zero point
 * from XML, creating a fresh instance with sized arrays, and filling it with factory defaults.
 * SetzeDefaultInParamStruct starts from the DefaultParams held by DAT.A and passes the value
 * through a chain of private helpers. Each helper takes the structure, overwrites one group of
 * settings and returns it for the next helper. The zero point, tool and U position arrays are used
 * from index 1 to 20, and the relay array is walked by its own length.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;


using System.Drawing.Printing;

using System.Globalization;

using DEV_UTILS;
using STRUDAT.Strukturen;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Reads the children of one zero point element, writing into the entry of
        /// prmstrct.WNPliste.WNP chosen by the NUMBER child, and stops at the end tag named Name. A
        /// failed helper read does not stop the loop. It only makes the final result false, so the
        /// remaining fields are still read.
        /// </summary>
        private static bool ReadZeropointUsingParamStruct(XmlReader reader, string Name, ref PARAMETER prmstrct)
        {
            bool ok = true;
            bool Done = false;
            // The index starts at 0, so coordinates that appear before NUMBER are written into
            // WNP[0]. NUMBER has to come first for the values to reach the intended entry. A
            // number outside the bounds of the WNP array makes the next coordinate write throw
            // IndexOutOfRangeException.
            int wnp_Nr = 0;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Upper-casing with the invariant culture makes tag matching
                        // case-insensitive without culture-specific rules, so "remark" and
                        // "Remark" both hit the REMARK case.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "NUMBER":
                                // Reads the zero point index and keeps it for every following
                                // coordinate and remark in this element.
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref wnp_Nr))
                                    ok = false;
                                break;
                            case "X":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].X))
                                    ok = false;
                                break;
                            case "Y":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].Y))
                                    ok = false;
                                break;
                            case "Z":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].Z))
                                    ok = false;
                                break;
                            case "A":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].A))
                                    ok = false;
                                break;
                            case "B":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].B))
                                    ok = false;
                                break;
                            case "C":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].C))
                                    ok = false;
                                break;
                            case "U":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].U))
                                    ok = false;
                                break;
                            case "V":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].V))
                                    ok = false;
                                break;
                            case "W":
                                if (!INI_FILE_HANDLING.Xml.ReadElementFloatDouble(reader, ref prmstrct.WNPliste.WNP[wnp_Nr].W))
                                    ok = false;
                                break;
                            case "REMARK":
                                // The remark goes into Bemerkung of the current entry, the same
                                // field that the default methods fill with "WNP" plus the number.
                                if (!INI_FILE_HANDLING.Xml.ReadTextElement(reader, "REMARK", ref prmstrct.WNPliste.WNP[wnp_Nr].Bemerkung))
                                    ok = false;
                                break;
                            default:
                                // Unknown elements are skipped with all their content, so extra
                                // tags in the file do not end the loop or affect ok. An empty
                                // element has no content, and skipping past it would swallow the
                                // next sibling.
                                if (!reader.IsEmptyElement)
                                {
                                    int depth = reader.Depth;
                                    // Reading stops when the depth drops back to the unknown
                                    // element's own depth, which is its end tag. The outer Read
                                    // then moves past that end tag.
                                    while (reader.Read() && reader.Depth > depth) { }
                                }
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Only the end tag whose name matches Name, compared case-insensitively,
                        // ends the loop. End tags of the child elements fall through without
                        // effect.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                            Done = true;
                        break;
                    case XmlNodeType.Whitespace:
                        break;
                    default: // alle anderen Fälle
                        // Text, comments and other non-element nodes between the children are
                        // skipped and never assigned.
                        reader.Skip();
                        break;
                } // switch (reader.NodeType)
                // Leaving right after the matching end tag leaves the reader positioned there, so
                // the caller continues with the following sibling. If the stream ends first, the
                // loop also stops and ok is returned as it stands.
                if (Done)
                    break;
            } // while (reader.Read())
            return (ok);
        }

        /// <summary>
        /// Replaces whatever the caller passed with a new PARAMETER and allocates every array that
        /// the default and read methods index.
        /// </summary>
        public static void InitialisiereParameterStruct(ref PARAMETER paramStruct)
        {
            paramStruct = new PARAMETER();
            paramStruct.WNPliste = new WNPARRAY();
            // Twenty-one entries let the code use indices 1 to 20 directly. The loop below leaves
            // entry 0 at its default values.
            paramStruct.WNPliste.WNP = new RefListeTyp[21];
            // Example: entry 3 gets the remark "WNP3" and link index 0.
            for (int i = 1; i < 21; i++)
            {
                paramStruct.WNPliste.WNP[i].Bemerkung = "WNP" + i.ToString();
                paramStruct.WNPliste.WNP[i].VerkettungMitIndex = 0;
            }
            paramStruct.ToolSizes = new TOOL_SIZE_ARRAY();
            paramStruct.ToolSizes.Size = new double[21];
            paramStruct.ToolLengths = new TOOL_LENGTH_ARRAY();
            paramStruct.ToolLengths.Length = new double[21];
            paramStruct.UPos = new UPOS_ARRAY();
            paramStruct.UPos.Upos = new double[21];
            paramStruct.ImpulseRelais = new IMP_RELAIS_ARRAY();
            // Eight impulse relays. SetzeRelaisToDefaultInParamStruct walks this array by its
            // Length, so a different size changes how many relay texts are produced.
            paramStruct.ImpulseRelais.ImpRelais = new IMPULSE_RELAIS[8];
            paramStruct.PageMargin = new FLOATRECTTYPE();
        }

        /// <summary>
        /// Helpers run in a fixed sequence on one value, and every result is assigned back to
        /// prmtr. A call whose result were not reassigned would leave its group unchanged if
        /// PARAMETER is a value type.
        /// </summary>
        public void SetzeDefaultInParamStruct(out PARAMETER prmtr)
        {
            // Fields that no helper sets keep the values found in DefaultParams.
            prmtr = DAT.A.DefaultParams;
            prmtr = SetzeZeroPointsToDefaultInParamStruct(prmtr);
            prmtr = SetzeTableSizeToDefaultInParamStruct(prmtr);
            prmtr = SetzeTablePosToDefaultInParamStruct(prmtr);
            prmtr = SetzeAxisFactorToDefaultInParamStruct(prmtr);
            prmtr = SetzeSpoolerToDefaultInParamStruct(prmtr);
            prmtr = SetzeEndSwitchToDefaultInParamStruct(prmtr);
            prmtr = SetzeAmplifierToDefaultInParamStruct(prmtr);
            prmtr = SetzeHandWheelsToDefaultInParamStruct(prmtr);
            prmtr = SetzeMeasuringSystemToDefaultInParamStruct(prmtr);
            prmtr = SetzeToolChangerToDefaultInParamStruct(prmtr);
            prmtr = SetzeToolMeasureToDefaultInParamStruct(prmtr);
            prmtr = SetzeSpeedToDefaultInParamStruct(prmtr);
            prmtr = SetzeAddressingToDefaultInParamStruct(prmtr);
            prmtr = SetzeMachiningUnitsToDefaultInParamStruct(prmtr);
            prmtr = SetzeUAxisToDefaultInParamStruct(prmtr);
            prmtr = SetzeRelaisToDefaultInParamStruct(prmtr);
            prmtr = SetzeHelixToDefaultInParamStruct(prmtr);
            prmtr = SetzeLabelsToDefaultInParamStruct(prmtr);
            prmtr = SetzePrintingToDefaultInParamStruct(prmtr);
            prmtr = SetzeDefaultPathToDefaultInParamStruct(prmtr);
            prmtr = SetzeAaxisToDefaultInParamStruct(prmtr);
            prmtr = SetzeBaxisToDefaultInParamStruct(prmtr);
            prmtr = SetzeVaxisToDefaultInParamStruct(prmtr);
            prmtr = SetzeWaxisToDefaultInParamStruct(prmtr);
            prmtr = SetzeSafetyToDefaultInParamStruct(prmtr);
            prmtr = SetzeVersionsToDefaultInParamStruct(prmtr);
            prmtr = SetzeAdministratorToDefaultInParamStruct(prmtr);
            prmtr = SetzeMiscellaneousToDefaultInParamStruct(prmtr);
            prmtr = SetzeBasicMakrosToDefaultInParamStruct(prmtr);
        }

        /// <summary>
        /// Resets the zero points 1 to 20 to zero on all nine axes, clears their link index and
        /// renames them, starting from the WNPliste of DefaultParams.
        /// </summary>
        private PARAMETER SetzeZeroPointsToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Nullpunkte auf 0, Kommentare auf "WNP" + Nr. und Verkettungen auf 0 setzen
            // Für die Nullpunkte die bereits anhand der Parameter-Datei gesetzten defaults nehmen
            prmtr.WNPliste = DAT.A.DefaultParams.WNPliste;

            // WNP[0] ungenutzt, wird nicht beschrieben, egal
            for (int i = 1; i < 21; i++)
            {
                #region Nullpunkte
                // d0 only ends the chained assignment that writes 0 into all nine axes of the
                // entry.
                double d0;
                prmtr.WNPliste.WNP[i].X = prmtr.WNPliste.WNP[i].Y = prmtr.WNPliste.WNP[i].Z =
                    prmtr.WNPliste.WNP[i].A = prmtr.WNPliste.WNP[i].B = prmtr.WNPliste.WNP[i].C =
                    prmtr.WNPliste.WNP[i].U = prmtr.WNPliste.WNP[i].V = prmtr.WNPliste.WNP[i].W =
                    d0 = 0;
                #endregion
                prmtr.WNPliste.WNP[i].VerkettungMitIndex = 0;
                prmtr.WNPliste.WNP[i].Bemerkung = "WNP" + i.ToString();
            }
            // Overrides the loop's "WNP1", so entry 1 is named "BWNP" and entries 2 to 20 keep
            // "WNP2" to "WNP20".
            prmtr.WNPliste.WNP[1].Bemerkung = "BWNP";

            return prmtr;
        }

        private PARAMETER SetzeTableSizeToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.Sonderformat = true; // 20190502 als default setzen 
            prmtr.YTischTyp = 0;
            prmtr.ZTischTyp = 0;
            // The maximum travel for each of the nine axes becomes 100.
            prmtr.MaxFahrweg.A = prmtr.MaxFahrweg.B = prmtr.MaxFahrweg.C =
                prmtr.MaxFahrweg.X = prmtr.MaxFahrweg.Y = prmtr.MaxFahrweg.Z =
                prmtr.MaxFahrweg.U = prmtr.MaxFahrweg.V = prmtr.MaxFahrweg.W = 100;

            return prmtr;
        }

        private PARAMETER SetzeTablePosToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Sets the stored last position to 0 on all nine axes. d0 only carries the chained
            // assignment.
            double d0;
            prmtr.LetztePosition.A = prmtr.LetztePosition.B = prmtr.LetztePosition.C =
                prmtr.LetztePosition.X = prmtr.LetztePosition.Y = prmtr.LetztePosition.Z =
                prmtr.LetztePosition.U = prmtr.LetztePosition.V = prmtr.LetztePosition.W =
                d0 = 0;

            return prmtr;
        }

        private PARAMETER SetzeAxisFactorToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Every axis gets the same factor 0.00125, so with this default one unit on any axis
            // scales identically.
            prmtr.AchsFaktor.A = 0.00125;
            prmtr.AchsFaktor.B = 0.00125;
            prmtr.AchsFaktor.C = 0.00125;
            prmtr.AchsFaktor.U = 0.00125;
            prmtr.AchsFaktor.V = 0.00125;
            prmtr.AchsFaktor.W = 0.00125;
            prmtr.AchsFaktor.X = 0.00125;
            prmtr.AchsFaktor.Y = 0.00125;
            prmtr.AchsFaktor.Z = 0.00125;

            return prmtr;
        }

        private PARAMETER SetzeSpoolerToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.UseSpooler = false;
            prmtr.UseLookAhead = false;
            prmtr.StartSpoolRamSize = 0;

            return prmtr;
        }

        private PARAMETER SetzeEndSwitchToDefaultInParamStruct(PARAMETER prmtr)
        {
            int j;
            // Limit switch type 1 is set for every axis except u, which gets 0, matching
            // NoUEndSwitch being true below. The local j only carries the chained assignments.
            prmtr.EndschalterTyp.a = prmtr.EndschalterTyp.b = prmtr.EndschalterTyp.c = 1;
            prmtr.EndschalterTyp.u = 0;
            prmtr.EndschalterTyp.v = prmtr.EndschalterTyp.w = prmtr.EndschalterTyp.x = prmtr.EndschalterTyp.y = prmtr.EndschalterTyp.z = j = 1;
            // The safety distance is 500 and the maximum release path is 1000 for all nine axes,
            // so the release path is twice the safety distance.
            prmtr.Sicherheitsabstand.a = prmtr.Sicherheitsabstand.b = prmtr.Sicherheitsabstand.c = 500;
            prmtr.Sicherheitsabstand.u = 500;
            prmtr.Sicherheitsabstand.v = prmtr.Sicherheitsabstand.w = prmtr.Sicherheitsabstand.x = prmtr.Sicherheitsabstand.y = prmtr.Sicherheitsabstand.z = j = 500;
            prmtr.MaxLoeseweg.a = prmtr.MaxLoeseweg.b = prmtr.MaxLoeseweg.c = 1000;
            prmtr.MaxLoeseweg.u = 1000;
            prmtr.MaxLoeseweg.v = prmtr.MaxLoeseweg.w = prmtr.MaxLoeseweg.x = prmtr.MaxLoeseweg.y = prmtr.MaxLoeseweg.z = j = 1000;
            prmtr.EndSwitchDir = 0;
            prmtr.NoUEndSwitch = true;

            return prmtr;
        }

        private PARAMETER SetzeAmplifierToDefaultInParamStruct(PARAMETER prmtr)
        {
            int j;
            // The amplifier type and the VRef value are 0 for all nine axes, and the minimum pulse
            // length is 1. j is only the end of each chain.
            prmtr.EndstufeTyp.a = prmtr.EndstufeTyp.b = prmtr.EndstufeTyp.c = prmtr.EndstufeTyp.u =
                prmtr.EndstufeTyp.v = prmtr.EndstufeTyp.w = prmtr.EndstufeTyp.x = prmtr.EndstufeTyp.y =
                prmtr.EndstufeTyp.z = j = 0;

            prmtr.MinimaleImpulslaenge.a = prmtr.MinimaleImpulslaenge.b = prmtr.MinimaleImpulslaenge.c =
                prmtr.MinimaleImpulslaenge.u = prmtr.MinimaleImpulslaenge.v = prmtr.MinimaleImpulslaenge.w =
                prmtr.MinimaleImpulslaenge.x = prmtr.MinimaleImpulslaenge.y = prmtr.MinimaleImpulslaenge.z =
                j = 1;

            prmtr.VRefBetriebValue.a = prmtr.VRefBetriebValue.b = prmtr.VRefBetriebValue.c = prmtr.VRefBetriebValue.u =
                prmtr.VRefBetriebValue.v = prmtr.VRefBetriebValue.w = prmtr.VRefBetriebValue.x = prmtr.VRefBetriebValue.y =
                prmtr.VRefBetriebValue.z = j = 0;

            return prmtr;
        }

        private PARAMETER SetzeHandWheelsToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Handwheel checking is off, with zero fine and coarse factors and no direction check,
            // for X, Y and Z only.
            prmtr.CheckHandrad = false;
            prmtr.HandradFaktorFein.Z = prmtr.HandradFaktorFein.Y = prmtr.HandradFaktorFein.X = 0;
            prmtr.HandradFaktorGrob.Z = prmtr.HandradFaktorGrob.Y = prmtr.HandradFaktorGrob.X = 0;
            prmtr.CheckRichtung.X = false;
            prmtr.CheckRichtung.Y = false;
            prmtr.CheckRichtung.Z = false;

            return prmtr;
        }

        private PARAMETER SetzeMeasuringSystemToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.WegmessJaNein = false;
            prmtr.WegmessXYZ = 0;
            double d0;
            prmtr.ToleranzRadius.Z = prmtr.ToleranzRadius.Y = prmtr.ToleranzRadius.X = d0 = 0.0;
            prmtr.Aufloesung.Z = prmtr.Aufloesung.Y = prmtr.Aufloesung.X = d0 = 0.0;
            int i0;
            prmtr.Modus.Z = prmtr.Modus.Y = prmtr.Modus.X = i0 = 0;
            prmtr.WegmessBezugsmodus.Z = prmtr.WegmessBezugsmodus.Y = prmtr.WegmessBezugsmodus.X = i0 = 0;
            // Although the measuring system itself is off, the X, Y and Z control radius, maximum
            // control distance and check interval get nonzero values (0.1, 1 and 0.01). Switching
            // the system on later therefore starts from these.
            prmtr.RegelRadius.Z = prmtr.RegelRadius.Y = prmtr.RegelRadius.X = d0 = 0.1;
            prmtr.MaxRegelstrecke.Z = prmtr.MaxRegelstrecke.Y = prmtr.MaxRegelstrecke.X = d0 = 1;
            prmtr.PruefIntervall.Z = prmtr.PruefIntervall.Y = prmtr.PruefIntervall.X = d0 = 0.01;

            return prmtr;
        }

        private PARAMETER SetzeToolChangerToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.CheckWzWechsel = false;
            prmtr.ActiveTool = 0;
            // Length and Size are cleared from index 1, so slots 1 to 20 of the 21-element arrays
            // reset and slot 0 keeps its value from DefaultParams.
            for (int i = 1; i < 21; i++)
            {
                prmtr.ToolLengths.Length[i] = 0;
                prmtr.ToolSizes.Size[i] = 0;
            }
            prmtr.CheckFixToolLen = false;
            prmtr.ToolsTolerance = 0;
            // This loop counts from 0 to 19, unlike the tool loop above, so U position entry 0 is
            // reset here and entry 20 keeps its value from DefaultParams.
            for (int i = 0; i < 20; i++)
                prmtr.UPos.Upos[i] = 0;
            prmtr.AddToUPos = 60;
            prmtr.SubFromUPos = 50;

            return prmtr;
        }

        private PARAMETER SetzeToolMeasureToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.WLRefX = 0;
            prmtr.WLRefY = 0;
            prmtr.WLRefZ = 0;
            prmtr.WLAbsXAlt = 0;
            prmtr.WLAbsZAlt = 0;
            prmtr.NoToolMeasured = true;
            prmtr.ToolMeasureMode = 0;
            prmtr.CheckWZL = false;

            return prmtr;
        }

        private PARAMETER SetzeSpeedToDefaultInParamStruct(PARAMETER prmtr)
        {
            // The braking factor is 100 for all axes set here, except z and u with 50.
            // Bremsfaktor.c is not assigned and keeps its value from DefaultParams.
            prmtr.BremsFaktorAlle = 100;
            prmtr.Bremsfaktor.x = 100;
            prmtr.Bremsfaktor.y = 100;
            prmtr.Bremsfaktor.z = 50;
            prmtr.Bremsfaktor.a = 100;
            prmtr.Bremsfaktor.b = 100;
            prmtr.Bremsfaktor.u = 50;
            prmtr.Bremsfaktor.v = 100;
            prmtr.Bremsfaktor.w = 100;
            prmtr.KosyRampe = 6;
            prmtr.KosyRampeStart = 80;
            prmtr.UserDefinedRampe = 0;
            prmtr.WarteZeitRampe = 1;
            prmtr.UseVGZActive = false;
            int j;
            // The G00 limits for one to four axes are all 800, while the circle limit and the G01
            // limits for one to four axes are 600. j only carries the circle value.
            prmtr.VG00Max4Achs = prmtr.VG00Max3Achs = prmtr.VG00Max2Achs = prmtr.VG00Max1Achs = 800;
            prmtr.VGKreisMax = j = 600;
            prmtr.VG01Max4Achs = prmtr.VG01Max3Achs = prmtr.VG01Max2Achs = prmtr.VG01Max1Achs = 600;
            // The 45-degree band spans 40 to 50 with factor 100 and limit 70. Min must stay below
            // Max for the band to be non-empty.
            prmtr.Winkel45Min = 40;
            prmtr.Winkel45Max = 50;
            prmtr.Winkel45Faktor = 100;
            prmtr.Winkel45VG = 70;
            prmtr.OverrideAktiviert = false;
            prmtr.OverrideFrequenzSprung = 15;
            prmtr.OverrideProzent = 15;
            prmtr.OverridePwmAktiviert = false;
            prmtr.OverridePwmProzent = 15;

            return prmtr;
        }

        private PARAMETER SetzeAddressingToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Together with AdresseParallel below, these defaults give the nine axes and three
            // parallel channels the twelve distinct numbers 1 to 12, with 6, 9 and 10 going to the
            // parallel channels.
            prmtr.Adresse.x = 1;
            prmtr.Adresse.y = 2;
            prmtr.Adresse.z = 3;
            prmtr.Adresse.u = 4;
            prmtr.Adresse.c = 5;
            prmtr.Adresse.a = 7;
            prmtr.Adresse.b = 8;
            prmtr.AdresseRelais = 0;
            prmtr.AdresseParallel.X = 9;  // War 10 mit neuer Addreß-Tabelle, aber die im libre liest den richtig falschen Wert aus!
            prmtr.AdresseParallel.Y = 6;
            prmtr.AdresseParallel.Z = 10; // War 11 mit neuer Addreß-Tabelle, aber die im libre liest den richtig falschen Wert aus!
            prmtr.Adresse.v = 11;
            prmtr.Adresse.w = 12;
            prmtr.Belegungsart = 0;
            prmtr.StandardTyp = 0;
            prmtr.ParallelXYZ = 0;
            // The parallel addition values are 1 for X, 3 for Y and 0 for Z. ParallelXYZ is 0 just
            // above.
            prmtr.ParallelAdd.X = 1;
            prmtr.ParallelAdd.Y = 3;
            prmtr.ParallelAdd.Z = 0;

            return prmtr;
        }

        private PARAMETER SetzeMachiningUnitsToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Sets the machining unit index, the hardware divider of 1.0, and the C-axis motor,
            // spindle, steps per revolution and speed defaults, with the servo and macro options
            // off.
            prmtr.IndexBAE = 2;
            prmtr.Hardwareteiler = 1.0f;
            prmtr.BAEmakroAktiv = false;
            prmtr.CAxisActivated = 0;
            prmtr.CAxisMode = 0;
            prmtr.CAxisMotor = 40;
            prmtr.CAxisSpindel = 18;
            prmtr.SchritteProUmdrehungCAchsenMotor = 3200;
            prmtr.EncoderCAxis = 0;
            prmtr.MaxDrehzahlCAchse = 3000;
            prmtr.ServoCAxisActivated = 0;
            prmtr.ServoRampe = 5;
            prmtr.ServoRampeNothalt = 5;
            prmtr.CheckRichtungHPC = 0;
            // Each spindle type gets a speed range paired with a voltage range from 0.1 to 5.0.
            // The lower bound is below the upper bound in every pair: 1000 to 50000, 3000 to
            // 11500, and 1000 to 40000.
            prmtr.MinDrehzahlSFS = 1000;
            prmtr.MaxDrehzahlSFS = 50000;
            prmtr.MinSpannungUmrichterSFS = 0.1f;
            prmtr.MaxSpannungUmrichterSFS = 5.0f;
            prmtr.MinDrehzahlDrehSS = 3000;
            prmtr.MaxDrehzahlDrehSS = 11500;
            prmtr.MinSpannungUmrichterDrehSS = 0.1f;
            prmtr.MaxSpannungUmrichterDrehSS = 5.0f;
            prmtr.MinDrehzahlOsada = 1000;
            prmtr.MaxDrehzahlOsada = 40000;
            prmtr.MinSpannungUmrichterOsada = 0.1f;
            prmtr.MaxSpannungUmrichterOsada = 5.0f;

            return prmtr;
        }

        private PARAMETER SetzeUAxisToDefaultInParamStruct(PARAMETER prmtr)
        {
            // The U-axis defaults use 3200 steps per revolution, as the C-axis does, and a turning
            // speed limit of 600, the same as VGKreisMax.
            prmtr.UAxisAntriebsmotor = 3;
            prmtr.OptionsU = 0;
            prmtr.DrehAchsOrientierung = 0;
            prmtr.CheckUAchse = false;
            prmtr.UAxisMotor = 0;
            prmtr.UAxisSpindel = 1;
            prmtr.SchritteProUmdrehungUAchsenMotor = 3200;
            prmtr.ServoRampeNothaltUAxis = 5;
            prmtr.CheckRichtungHPU = 0;
            prmtr.DrehRampe = 1;
            prmtr.DrehRampeStart = 30;
            prmtr.VGDrehenMax = 600;

            return prmtr;
        }

        private PARAMETER SetzeRelaisToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.ImpRelaisFlag = 0;
            // The loop counts from 1 and writes index i - 1, so the texts are numbered from 1.
            // ImpRelais[0] becomes "Impuls-Relais 1" with the message "Impuls-Relais 1 aktiv", and
            // with eight relays the last one is "Impuls-Relais 8".
            for (int i = 1; i <= prmtr.ImpulseRelais.ImpRelais.Length; i++)
            {
                prmtr.ImpulseRelais.ImpRelais[i - 1].ImpRelaisDuration = 0;
                prmtr.ImpulseRelais.ImpRelais[i - 1].ImpRelaisMeldung = "Impuls-Relais " + i.ToString() + " aktiv";
                prmtr.ImpulseRelais.ImpRelais[i - 1].ImpRelaisText = "Impuls-Relais " + i.ToString();
            }

            return prmtr;
        }

        private PARAMETER SetzeHelixToDefaultInParamStruct(PARAMETER prmtr)
        {
            prmtr.UseHelix = false;
            // Helix use is off, but the radius percentage is preset to 50 for when it is switched
            // on.
            prmtr.HelixRadiusPercent = 50;

            return prmtr;
        }

        private PARAMETER SetzeLabelsToDefaultInParamStruct(PARAMETER prmtr)
        {
            // Sets the default display names of the five digital inputs and the two voltage
            // inputs. They replace any labels taken from DefaultParams.
            prmtr.Din1Text = "DIn1";
            prmtr.Din2Text = "DIn2";
            prmtr.Din3Text = "DIn3";
            prmtr.Din4Text = "DIn4";
            prmtr.Din5Text = "DIn5";
            prmtr.SpannungU1kText = "Spannung U1k";
            prmtr.SpannungU1Text = "Spannung U1";

            return prmtr;
        }

        private PARAMETER SetzePrintingToDefaultInParamStruct(PARAMETER prmtr)
        {
            // The left page margin is wider than the other three, at 18 against 10, and both zoom
            // values start at 1.
            prmtr.PageMargin.Left = 18;
            prmtr.PageMargin.Right = 10;
            prmtr.PageMargin.Top = 10;
            prmtr.PageMargin.Bottom = 10;
            prmtr.PrintingFlags = 3;
            prmtr.TechPrintOk = 0;
            prmtr.PrintZoomDraw = 1.0f;
            prmtr.PrintZoomPrinter = 1; // 1, oder 1:1
            prmtr.PrintOption = 0; // pro Seite #
            prmtr.PrintOrientation = 0; // Orientation

            return prmtr;
        }
    }
}
