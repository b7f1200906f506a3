/*
 * Fills a parameter record and the shared custom settings with default values, reads the
 * G76/G77/G78 macro switches from XML, and provides helpers for reading old CAD data. Each
 * Setze…InParamStruct method overwrites one group of fields on the passed parameter and returns
 * it, so the caller must keep the returned value. SetzeDefaultInCustomSettings writes straight
 * into the global DAT.A objects instead. ReadBasicMakroUsingParamStruct reads child elements one
 * at a time until the matching end tag. The old-CAD region holds geometry helpers, a slot
 * containment test in both directions, a sort of technology entries and layer flagging.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using STRUDAT;
using System.Globalization;
using STRU = STRUDAT.Strukturen;

namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Puts every file path under Application.StartupPath; the sub-paths use backslashes, so
        /// they assume Windows separators.
        /// </summary>
        private STRUDAT.Strukturen.PARAMETER SetzeDefaultPathToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.CadPath = Path.Combine(Application.StartupPath, "1_ArbeitsDateien_WorkFiles");

            prmtr.CncPath = Path.Combine(Application.StartupPath, "1_ArbeitsDateien_WorkFiles");
            prmtr.DxfPath = Path.Combine(Application.StartupPath, @"1_ArbeitsDateien_WorkFiles\2_Beispiele_Examples\DXF");
            prmtr.ListPath = Path.Combine(Application.StartupPath, "1_ArbeitsDateien_WorkFiles");
            prmtr.SymbolPath = Path.Combine(Application.StartupPath, "SYMBOLS");
            prmtr.HpglPath = Path.Combine(Application.StartupPath, @"1_ArbeitsDateien_WorkFiles\2_Beispiele_Examples\DXF");
            prmtr.SurfacePath = Path.Combine(Application.StartupPath, @"1_ArbeitsDateien_WorkFiles\2_Beispiele_Examples\STL");
            prmtr.STLPath = Path.Combine(Application.StartupPath, @"1_ArbeitsDateien_WorkFiles\2_Beispiele_Examples\STL");
            prmtr.DXFLayerOrderPath = Path.Combine(Application.StartupPath, @"1_ArbeitsDateien_WorkFiles\2_Beispiele_Examples\DXF");
            prmtr.BitmapPath = Path.Combine(Application.StartupPath, "BMP");
            prmtr.BaseToolPath = Path.Combine(Application.StartupPath, "TOOLS");
            prmtr.CadTemplatePath = Path.Combine(Application.StartupPath, "1_ArbeitsDateien_WorkFiles");

            return prmtr;
        }

        /// <summary>
        /// Sets the A-axis defaults; the B, V and W methods below use the same four values: motor
        /// 40, spindle 18, 3200 steps per revolution, mode 0.
        /// </summary>
        private STRUDAT.Strukturen.PARAMETER SetzeAaxisToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.AAxisMotor = 40;
            prmtr.AAxisSpindel = 18;
            prmtr.SchritteProUmdrehungAAchsenMotors = 3200;
            prmtr.AAxisMode = 0;

            return prmtr;
        }

        private STRUDAT.Strukturen.PARAMETER SetzeBaxisToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.BAxisMotor = 40;
            prmtr.BAxisSpindel = 18;
            prmtr.SchritteProUmdrehungBAchsenMotors = 3200;
            prmtr.BAxisMode = 0;

            return prmtr;
        }

        private STRUDAT.Strukturen.PARAMETER SetzeVaxisToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.VAxisMotor = 40;
            prmtr.VAxisSpindel = 18;
            prmtr.SchritteProUmdrehungVAchsenMotors = 3200;
            prmtr.VAxisMode = 0;

            return prmtr;
        }

        private STRUDAT.Strukturen.PARAMETER SetzeWaxisToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.WAxisMotor = 40;
            prmtr.WAxisSpindel = 18;
            prmtr.SchritteProUmdrehungWAchsenMotors = 3200;
            prmtr.WAxisMode = 0;

            return prmtr;
        }

        /// <summary>
        /// Safety defaults: mode 0, reduced speeds 30 for the axes and 1000 for U and C, and
        /// reduced current level 1 on X, Y, Z, U and C.
        /// </summary>
        private STRUDAT.Strukturen.PARAMETER SetzeSafetyToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.SecurityMode = 0;
            prmtr.ReducedAxisSpeed = 30;
            prmtr.ReducedUAxisSpeed = 1000;
            prmtr.ReducedCAxisSpeed = 1000;
            prmtr.ReducedCurrentLevelX = 1;
            prmtr.ReducedCurrentLevelY = 1;
            prmtr.ReducedCurrentLevelZ = 1;
            prmtr.ReducedCurrentLevelU = 1;
            prmtr.ReducedCurrentLevelC = 1;

            return prmtr;
        }

        /// <summary>
        /// Returns the parameter unchanged, since no field is reset here.
        /// </summary>
        private STRUDAT.Strukturen.PARAMETER SetzeVersionsToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            return prmtr;
        }

        /// <summary>
        /// TCP starts disabled; the server name and port 2000 are set anyway, so they are already
        /// filled in if TCP is switched on later.
        /// </summary>
        private STRUDAT.Strukturen.PARAMETER SetzeAdministratorToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.DataBasePath = Path.Combine(Application.StartupPath, "Database");

            prmtr.TcpAllowed = false;
            prmtr.TcpServerName = "Fertigung01";
            prmtr.TcpServerPort = 2000;
            return prmtr;
        }

        private STRUDAT.Strukturen.PARAMETER SetzeMiscellaneousToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.AutoHomeLaufAn = 0;
            prmtr.CheckRegeln = false;
            // IsDrehBank follows the running application version, so it is true only for the
            // DREHBANK variant.
            if (DAT.A.AnwendungVers == STRU.ANWENDUNGS_VERSION.DREHBANK) prmtr.IsDrehBank = true; else prmtr.IsDrehBank = false;
            prmtr.DxfInchFlag = 0;
            prmtr.HpglInchFlag = 0;
            prmtr.DxfInType = 0;
            prmtr.intKosyCOMInit = 1;
            prmtr.MachiningTime = 0;
            prmtr.AnzahlCopyX = 0;
            prmtr.AnzahlCopyY = 0;
            prmtr.XRefOffset = 0;
            prmtr.YRefOffset = 0;
            prmtr.VerifyMachiningTime = 0;
            prmtr.kSteuerspannungMax = 10;
            // Backlash steps start at zero on all three axes.
            prmtr.SpielSchritte.X = 0;
            prmtr.SpielSchritte.Y = 0;
            prmtr.SpielSchritte.Z = 0;
            prmtr.ZaehlerStart = 0;
            prmtr.ZaehlerSchritt = 0;
            prmtr.ZaehlerAktuell = 0;
            prmtr.AchsFaktorUExt = 0.36f;
            prmtr.StandardBemassFontHeight = 6;
            return prmtr;
        }

        /// <summary>
        /// Static, and writes to the global DAT.A.CustSet and macro manager, so calling it resets
        /// the settings for the whole application and not just for one object.
        /// </summary>
        static public void SetzeDefaultInCustomSettings()
        {
            DAT.A.CustSet.AutoCloseApplication = false;
            DAT.A.CustSet.AutoCloseManualControl = false;
            DAT.A.CustSet.doBugPrint = false;
            DAT.A.CustSet.ExecuteStartFile = 0;
            DAT.A.CustSet.FeatureFlag = 0;
            // The chained assignment sets all three macro flags to false in one statement.
            DAT.A.MakroManager.G76active = DAT.A.MakroManager.G77active = DAT.A.MakroManager.G78active = false;
            DAT.A.CustSet.KosyAutoStart = false;
            DAT.A.CustSet.Laufzeittext = string.Empty;
            DAT.A.CustSet.LizenzschluesselPruefen = true;
            DAT.A.CustSet.LoadStartFile = false;
            // The log file is named after the product and kept next to the executable.
            DAT.A.CustSet.LogFileName = Path.Combine(Application.StartupPath, Application.ProductName + ".log");
            DAT.A.CustSet.LogToConsole = false;
            DAT.A.CustSet.MoWoDialogAnzeigen = false;
            DAT.A.CustSet.StartupVersion = 0;
            DAT.A.CustSet.NurHandsteuerungZeigen = false;
            DAT.A.CustSet.OpenManualControl = false;
            DAT.A.CustSet.PauseSpoolen = true;
            DAT.A.CustSet.ProjektD = false;
            DAT.A.CustSet.RunOnce = false;
            DAT.A.CustSet.SearchAndStoreCOMport = 0;
            DAT.A.CustSet.SonderVersionText = string.Empty;
            // SprachFlag is built as a bitmask: bits 0x01, 0x02 and 0x04 are always set, giving 7,
            // and the CZ development flag adds 0x40, giving 0x47 (71).
            DAT.A.CustSet.SprachFlag = 0;
            DAT.A.CustSet.SprachFlag |= 0x01;
            DAT.A.CustSet.SprachFlag |= 0x02;
            DAT.A.CustSet.SprachFlag |= 0x04;
            if (DAT.A.DevFlagTranslVersCZ) DAT.A.CustSet.SprachFlag |= 0x40;
            DAT.A.CustSet.StangenVorschubAktiv = false;
            DAT.A.CustSet.StartCounts = 0;
            DAT.A.CustSet.StartFilePathFileName = string.Empty;
            DAT.A.CustSet.StealthMode = false;
            DAT.A.CustSet.TcpMessageReceived = false;
            DAT.A.CustSet.TCPmode = false;
            DAT.A.CustSet.TouchScreenMode = -1;
            // TranslateVersion mirrors the CZ development flag.
            if (DAT.A.DevFlagTranslVersCZ) DAT.A.CustSet.TranslateVersion = true; else DAT.A.CustSet.TranslateVersion = false;
            DAT.A.CustSet.ZeigeMakroTestButton = false;
            DAT.A.CustSet.ZeigeStangenVorschubParameter = false;
            DAT.A.CustSet.ZeigeStartKontrolle = true;
            DAT.A.CustSet.AllPathesEditable = false;
            DAT.A.CustSet.FeststellBremseXYZ = false;
            DAT.A.CustSet.GewindeKonisch = true;
            DAT.A.CustSet.DXFexport = false;
            DAT.A.CustSet.EEPROMparameter = false;
            DAT.A.CustSet.EEPROMmastermakro = false;
            DAT.A.CustSet.BLDCerlaubt = false;
            DAT.A.CustSet.ParameterEnabled = 0x00;
        }

        /// <summary>
        /// Reads elements from the reader's current position until an end tag whose name matches
        /// Name, compared case-insensitively. The three known elements fill the macro flags through
        /// ref, and any other element is skipped together with its children. RetVal holds only the
        /// result of the last known element read, so it stays true if none of the three appears. If
        /// the end tag is never found, the loop runs until the reader has no more nodes.
        /// </summary>
        static private bool ReadBasicMakroUsingParamStruct(XmlReader reader,
                                                            string Name, ref STRUDAT.Strukturen.PARAMETER prmtr)
        {
            bool RetVal = true;
            bool endfound = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Element names are compared upper-cased with the invariant culture, so
                        // "useG76Makro" and "USEG76MAKRO" both match.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "USEG76MAKRO":
                                RetVal = INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref prmtr.G76alsMakro);
                                break;
                            case "USEG77MAKRO":
                                RetVal = INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref prmtr.G77alsMakro);
                                break;
                            case "USEG78MAKRO":
                                RetVal = INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref prmtr.G78alsMakro);
                                break;
                            default:
                                // Closing the subtree reader moves the main reader past the
                                // unknown element and all its children, so their contents are
                                // never read as macro flags.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;

                    case XmlNodeType.Comment:
                        break;

                    case XmlNodeType.EndElement:
                        // Only the end tag named Name stops the loop; other end tags, such as
                        // those of the known elements, are passed over.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            endfound = true;
                        }
                        break;

                    case XmlNodeType.Whitespace:
                        break;

                    case XmlNodeType.SignificantWhitespace:
                        break;

                    default:
                        // Other node kinds, such as text or CDATA, are stepped over.
                        reader.Skip();
                        break;
                }
                if (endfound == true)
                {
                    break;
                }
            }

            return RetVal;
        }

        /// <summary>
        /// By default none of G76, G77 or G78 is run as a macro.
        /// </summary>
        private STRUDAT.Strukturen.PARAMETER SetzeBasicMakrosToDefaultInParamStruct(STRUDAT.Strukturen.PARAMETER prmtr)
        {
            prmtr.G76alsMakro = false;
            prmtr.G77alsMakro = false;
            prmtr.G78alsMakro = false;
            return prmtr;
        }

        #region old CAD-data read section
        /// <summary>
        /// Swaps two ints through a temporary; used to reorder slot centres.
        /// </summary>
        private static void cSwapLong(ref int A, ref int B)
        {
            int Z = A;
            A = B;
            B = Z;
        }

        /// <summary>
        /// Finds the index range of the polyline that contains entry Index. PolyIndex is the
        /// entry's 1-based position in its polyline, so Index 10 with PolyIndex 3 gives StartIndex
        /// 8. The end then grows forward while the following entries have the same Code and a
        /// PolyIndex above 1. For example, entries 11 and 12 with PolyIndex 4 and 5, then entry 13
        /// with PolyIndex 1, give EndIndex 12. A different code also ends the range.
        /// </summary>
        private static void GetPolyLine(OldNccadObjektTyp[] ZTeil, int Index, out int StartIndex, out int EndIndex)
        {
            short pcode = ZTeil[Index].Code;
            StartIndex = Index - ZTeil[Index].PolyIndex + 1;
            EndIndex = Index;
            for (int K = Index + 1; K < ZTeil.GetLength(0); K++)
            {
                if (ZTeil[K].Code == pcode)
                {
                    if (ZTeil[K].PolyIndex > 1)
                    {
                        EndIndex = K;
                    }
                    else
                    {
                        break; // nächstes Polystück
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Converts to float before squaring so large coordinates do not overflow int, then cuts
        /// the root to an int; DX 3 and DY 4 give 5, and DX 1 and DY 1 give 1.
        /// </summary>
        private static int PythagLong(int DX, int DY)
        {
            float DXf = DX;
            float DYf = DY;

            return (int)Math.Sqrt(DXf * DXf + DYf * DYf);
        }

        /// <summary>
        /// Same distance as PythagLong, but keeps the fraction; DX 1 and DY 1 give about 1.414.
        /// </summary>
        private static float PythagSngL(int DX, int DY)
        {
            float DXf = DX;
            float DYf = DY;

            return (float)Math.Sqrt(DXf * DXf + DYf * DYf);
        }

        /// <summary>
        /// Corner = (TX1, TY1) plus TX2 along the Winkel1 direction plus TY2 along the Winkel2
        /// direction, with the angles in radians. For example, Winkel1 0, Winkel2 π/2, TX2 100 and
        /// TY2 50 give (TX1+100, TY1+50) after truncation.
        /// </summary>
        private static void CalcRechtEcke2(OldNccadObjektTyp ZTeil, out int X, out int Y)
        {
            float TX2 = ZTeil.TX2;
            float TY2 = ZTeil.TY2;
            X = ZTeil.TX1 + (int)(TX2 * Math.Cos(ZTeil.Winkel1) + TY2 * Math.Cos(ZTeil.Winkel2));
            Y = ZTeil.TY1 + (int)(TX2 * Math.Sin(ZTeil.Winkel1) + TY2 * Math.Sin(ZTeil.Winkel2));
        }

        /// <summary>
        /// Adds angles given in hundredths of a degree and wraps the sum into 0..35999 with one
        /// correction each way, so 27000 + 18000 gives 9000. A sum more than one turn outside that
        /// range stays out of range.
        /// </summary>
        private static int AddWinkelDeg(int Winkel1, int Winkel2)
        {
            int W = Winkel1 + Winkel2;
            if (W >= 360 * 100)
                W -= 360 * 100;
            if (W < 0)
                W += 360 * 100;
            return W;
        }

        /// <summary>
        /// Returns true when slot B lies within slot A. X2 is the slot length, Y2 its width, X1/Y1
        /// the reference point, Winkel1 the slot direction and Winkel2 the direction from the
        /// reference point to the first arc centre. B must be no longer and no wider than A, and
        /// point the same way or the opposite way. Both arc-end boxes of B must then fit inside
        /// those of A.
        /// </summary>
        private static bool LangLochInnen(OldNccadObjektTyp LangLochA, OldNccadObjektTyp LangLochB)
        {
            // alle Koordinaten der Ecken holen
            float RadiusKreis;
            int KreisXA, KreisYA;
            int KreisXStartA = 0, KreisYStartA = 0, KreisXEndeA = 0, KreisYEndeA = 0;
            int KreisXB, KreisYB;
            int KreisXStartB = 0, KreisYStartB = 0, KreisXEndeB = 0, KreisYEndeB = 0;

            if (LangLochB.X2 > LangLochA.X2) return false;
            if (LangLochB.Y2 > LangLochA.Y2) return false;

            // aktuelle Winkel in Hundertstel-Grad umrechnen
            int W1 = (int)(((LangLochA.Winkel1 / Math.PI) * (180 * 100)) + 0.5);
            int W2 = (int)(((LangLochB.Winkel1 / Math.PI) * (180 * 100)) + 0.5);
            // If the directions differ, B turned by 180° is tried, so 9000 and 27000 count as
            // parallel; any other difference rejects.
            if (W1 != W2)
            {
                W2 = AddWinkelDeg(W2, 180 * 100);
                if (W1 != W2) return false;
            }

            // Half the width, taken with a shift, so an odd width rounds down (21 gives 10). It is
            // the radius of the slot's end arcs.
            int B = LangLochA.Y2 >> 1;
            RadiusKreis = B;
            KreisXA = LangLochA.X1 + (int)(Math.Cos(LangLochA.Winkel2) * RadiusKreis);
            KreisYA = LangLochA.Y1 + (int)(Math.Sin(LangLochA.Winkel2) * RadiusKreis);
            // The distance between the two arc centres is length minus width; X2 100 and Y2 20
            // give 80.
            RadiusKreis = LangLochA.X2 - LangLochA.Y2;
            KreisXEndeA = KreisXA + (int)(Math.Cos(LangLochA.Winkel1) * RadiusKreis);
            KreisYEndeA = KreisYA + (int)(Math.Sin(LangLochA.Winkel1) * RadiusKreis);
            // Orders the centres so the first has the smaller X, or the smaller Y when the X
            // values are equal. This lets both slots be compared end for end, whichever way they
            // were drawn.
            if ((KreisXEndeA < KreisXA) || ((KreisXEndeA == KreisXA) && (KreisYEndeA < KreisYA)))
            {
                cSwapLong(ref KreisXEndeA, ref KreisXA);
                cSwapLong(ref KreisYEndeA, ref KreisYA);
            }

            int BB = LangLochB.Y2 >> 1;
            RadiusKreis = BB;
            KreisXB = LangLochB.X1 + (int)(Math.Cos(LangLochB.Winkel2) * RadiusKreis);
            KreisYB = LangLochB.Y1 + (int)(Math.Sin(LangLochB.Winkel2) * RadiusKreis);
            RadiusKreis = LangLochB.X2 - LangLochB.Y2;
            KreisXEndeB = KreisXB + (int)(Math.Cos(LangLochB.Winkel1) * RadiusKreis);
            KreisYEndeB = KreisYB + (int)(Math.Sin(LangLochB.Winkel1) * RadiusKreis);
            if ((KreisXEndeB < KreisXB) || ((KreisXEndeB == KreisXB) && (KreisYEndeB < KreisYB)))
            {
                cSwapLong(ref KreisXEndeB, ref KreisXB);
                cSwapLong(ref KreisYEndeB, ref KreisYB);
            }

            // Compares the extents widened by each slot's own radius: X at the first and last
            // centre, then Y around the first centre. Any part of B reaching past A rejects.
            if (KreisXA - B > KreisXB - (LangLochB.Y2 >> 1)) return false;
            if (KreisXEndeA + B < KreisXEndeB + (LangLochB.Y2 >> 1)) return false;
            if (KreisYA - B > KreisYB - (LangLochB.Y2 >> 1)) return false;
            if (KreisYA + B < KreisYB + (LangLochB.Y2 >> 1)) return false;

            // The Y extent is checked again around the end centres, because a slanted slot reaches
            // different Y values at each end.
            if (KreisYEndeA - B > KreisYEndeB - (LangLochB.Y2 >> 1)) return false;
            if (KreisYEndeA + B < KreisYEndeB + (LangLochB.Y2 >> 1)) return false;

            return true;
        }

        /// <summary>
        /// The mirror of LangLochInnen: returns true when slot A lies within slot B, using the same
        /// centre construction and extent checks with the roles swapped.
        /// </summary>
        private static bool LangLochAussen(OldNccadObjektTyp LangLochA, OldNccadObjektTyp LangLochB)
        {
            // alle Koordinaten der Ecken holen
            float RadiusKreis;
            int KreisXA, KreisYA;
            int KreisXStartA = 0, KreisYStartA = 0, KreisXEndeA = 0, KreisYEndeA = 0;
            int KreisXB, KreisYB;
            int KreisXStartB = 0, KreisYStartB = 0, KreisXEndeB = 0, KreisYEndeB = 0;

            if (LangLochA.X2 > LangLochB.X2) return false;
            if (LangLochA.Y2 > LangLochB.Y2) return false;

            // aktuelle Winkel in Hundertstel-Grad umrechnen
            int W1 = (int)(((LangLochA.Winkel1 / Math.PI) * (180 * 100)) + 0.5);
            int W2 = (int)(((LangLochB.Winkel1 / Math.PI) * (180 * 100)) + 0.5);
            if (W1 != W2)
            {
                W2 = AddWinkelDeg(W2, 180 * 100);
                if (W1 != W2) return false;
            }

            int B = LangLochA.Y2 >> 1;
            RadiusKreis = B;
            KreisXA = LangLochA.X1 + (int)(Math.Cos(LangLochA.Winkel2) * RadiusKreis);
            KreisYA = LangLochA.Y1 + (int)(Math.Sin(LangLochA.Winkel2) * RadiusKreis);
            RadiusKreis = LangLochA.X2 - LangLochA.Y2;
            KreisXEndeA = KreisXA + (int)(Math.Cos(LangLochA.Winkel1) * RadiusKreis);
            KreisYEndeA = KreisYA + (int)(Math.Sin(LangLochA.Winkel1) * RadiusKreis);
            if ((KreisXEndeA < KreisXA) || ((KreisXEndeA == KreisXA) && (KreisYEndeA < KreisYA)))
            {
                cSwapLong(ref KreisXEndeA, ref KreisXA);
                cSwapLong(ref KreisYEndeA, ref KreisYA);
            }

            // B is reused here as slot B's half width, and the checks below compare it against
            // slot A's half width.
            B = LangLochB.Y2 >> 1;
            RadiusKreis = B;
            KreisXB = LangLochB.X1 + (int)(Math.Cos(LangLochB.Winkel2) * RadiusKreis);
            KreisYB = LangLochB.Y1 + (int)(Math.Sin(LangLochB.Winkel2) * RadiusKreis);
            RadiusKreis = LangLochB.X2 - LangLochB.Y2;
            KreisXEndeB = KreisXB + (int)(Math.Cos(LangLochB.Winkel1) * RadiusKreis);
            KreisYEndeB = KreisYB + (int)(Math.Sin(LangLochB.Winkel1) * RadiusKreis);
            if ((KreisXEndeB < KreisXB) || ((KreisXEndeB == KreisXB) && (KreisYEndeB < KreisYB)))
            {
                cSwapLong(ref KreisXEndeB, ref KreisXB);
                cSwapLong(ref KreisYEndeB, ref KreisYB);
            }

            if (KreisXB - B > KreisXA - (LangLochA.Y2 >> 1)) return false;
            if (KreisXEndeB + B < KreisXEndeA + (LangLochA.Y2 >> 1)) return false;
            if (KreisYB - B > KreisYA - (LangLochA.Y2 >> 1)) return false;
            if (KreisYB + B < KreisYA + (LangLochA.Y2 >> 1)) return false;

            if (KreisYEndeB - B > KreisYEndeA - (LangLochA.Y2 >> 1)) return false;
            if (KreisYEndeB + B < KreisYEndeA + (LangLochA.Y2 >> 1)) return false;

            return true;
        }

        /// <summary>
        /// Sorts the entries ascending by Nummer in place with a bubble sort. A pass with no swap
        /// stops early. For example, 3,1,2 becomes 1,3,2 and then 1,2,3 in the first pass, and the
        /// second pass finds nothing to swap and stops. Arrays of zero or one entry are left as
        /// they are.
        /// </summary>
        private static void SortOldCadTechno(ref OldNccadTechInfoTyp[] OldCadTechno)
        {
            bool finish = false;
            OldNccadTechInfoTyp h = new OldNccadTechInfoTyp();
            if (OldCadTechno.GetLength(0) > 1)
            {
                for (int i = OldCadTechno.GetLength(0) - 1; i > 0; i--)
                {
                    finish = true;
                    for (int j = 1; j <= i; j++)
                    {
                        if (OldCadTechno[j - 1].Nummer > OldCadTechno[j].Nummer)
                        {
                            finish = false;
                            h = OldCadTechno[j - 1];
                            OldCadTechno[j - 1] = OldCadTechno[j];
                            OldCadTechno[j] = h;
                        }
                    }
                    if (finish)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears WFlag on every object, then sets it to 255 on objects whose Layer 1..10 has bit
        /// Layer−1 set in UsedTechLayers. For example, UsedTechLayers 5 (bits 0 and 2) marks layers
        /// 1 and 3. An array with a single object is neither cleared nor marked.
        /// </summary>
        private static void InitWFlag(ref OldNccadObjektTyp[] ZTeil, int UsedTechLayers)
        {
            short Layer = 0;

            if (ZTeil.GetLength(0) > 1)
            {
                for (int i = 0; i < ZTeil.GetLength(0); i++)
                {
                    ZTeil[i].WFlag = 0;
                }

                // Only the low ten bits are checked, so layers above 10 are never marked.
                for (int i = 0; i < 10; i++)
                {
                    Layer = (short)(i + 1);
                    if ((UsedTechLayers & (1 << i)) != 0)
                    {
                        for (int j = 0; j < ZTeil.GetLength(0); j++)
                        {
                            if (ZTeil[j].Layer == Layer)
                            {
                                ZTeil[j].WFlag = 255;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
