/*
 * Turns a pocket contour into a tool path with the help of an external native routine, then writes
 * the milling steps. GetKorrBahn flattens the BahnTyp list into tagAR_Elem records: start moves,
 * lines, arcs and separators between contours. The DllvorbereitenAufrufenTasche_Aufmass methods
 * pack those records, build a key,value; parameter string from the TECHNOLOGIE settings, call ausr
 * and read the results back as 36-byte records. ErzeugeTempBahnListTasche rebuilds a BahnTyp list
 * from those results, folds each helix group into one Typ 105 entry and sets the shared
 * DAT.A.FirstPosIsHelix. TascheWinkelKonturparallel scales the contour, has
 * DllvorbereitenAufrufenTasche compute the path, then writes tool change, depth passes and
 * rotary-axis repeats to the StreamWriter.
 */
using System;
using System.Windows.Forms;
using System.IO;
using KOSY_UTILS;
using STRUDAT.Strukturen;
using MAGL;
using DllImport;

namespace CM_M
{
    public partial class CAM
    {
        #region DLL

        /// <summary>
        /// Bereitet den TempBahnList so vor, dass er an die DLL gegeben werden kann.
        /// Dabei kommen die Ergebnisse auch in den TempBahnList
        /// </summary>
        /// <param name="TempBahnList">Bahnliste die an Dll uebergeben werden soll.</param>
        static void DllvorbereitenAufrufenTasche_Aufmass_OBSOLET(ref BahnTyp[] TempBahnList, TECHNOLOGIE Tech, Boolean FillArt, Double ULFaktor, Boolean mitAufmass, ref Int32 ErrorCode)
        {
            // Anz must start at 0, because GetKorrBahn appends its records from that index and
            // returns the final count in it.
            Int32 Anz = 0, Ret;
            String Strings = "";
            String temp = "";
            Int32 AnzRes, Pos = 0;
            // Each record takes 36 bytes: a 4-byte Int32 Typ plus four 8-byte doubles X1, Y1, X2,
            // Y2. The buffer is resized to the real count before use.
            Byte[] ausrABytArr = new Byte[36 * 4];
            Byte[] bPara = new Byte[16];
            String Error = "";
            // byTemp receives the DLL error text. chTemp must be at least as long, since the copy
            // loop indexes both arrays with the same i.
            byte[] byTemp = new byte[400 * 2];
            char[] chTemp = new char[400 * 2];
            tagAR_Elem[] KorrBahn;
            // This is only a starting capacity; GetKorrBahn grows the array in steps of 50.
            KorrBahn = new tagAR_Elem[200]; //wird Dim, wenn Anzahl bekannt ist

            // Precondition: TempBahnList must hold at least one element, because GetKorrBahn reads
            // element 0 before its loop.
            GetKorrBahn(ref Anz, TempBahnList, ref KorrBahn);



            // Cuts the unused tail so that Anz and KorrBahn.Length agree before packing.
            System.Array.Resize(ref KorrBahn, Anz);

            // ausr receives Anz together with this buffer, so the buffer must hold exactly 36
            // bytes per record, e.g. 360 bytes for 10 records.
            System.Array.Resize(ref ausrABytArr, 36 * Anz);
            GetKoorBahnByte(KorrBahn, ausrABytArr);

            // FillArt selects AVAR 12 with no angle; otherwise AVAR 23 is sent with the fill angle
            // under WI.
            if (FillArt)
            {
                Strings = "TECH_TYP,TCA;AVAR,12;";
            }
            else
            {
                temp = StringUtils.DoubleInString(Tech.FillWinkel);
                temp = temp.Trim();
                Strings = "TECH_TYP,TCA;AVAR,23;WI," + temp + ";";
            }
            // Every value is appended as a key,value; pair. Trim keeps blanks out of the pairs.
            temp = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
            temp = temp.Trim();
            Strings = Strings + "WDRM," + temp + ";";

            temp = StringUtils.DoubleInString(ULFaktor);
            temp = temp.Trim();
            Strings = Strings + "ULF," + temp + ";";

            // With helix plunging, ETV,1 is followed by ETVR, ETVS,1 and ETVW,30. In this method
            // ETVR is the unhalved GetHelixRadius result.
            if ((Tech.HelixEintauchen))
            {
                Strings = Strings + "ETV,1;";
                temp = StringUtils.DoubleInString(GetHelixRadius(Tech.Werkzeugdurchmesser / 2, Tech.UeberlappFakEintauchen));
                temp = temp.Trim();
                Strings = Strings + "ETVR," + temp + ";" + "ETVS,1;" + "ETVW,30;"; //mit Verweilen
            }
            else
            {
                Strings = Strings + "ETV,0;";
            }
            // Bearbeitungsrichtung 0 maps to UML,1; every other value maps to UML,0.
            if (Tech.Bearbeitungsrichtung == 0)
            { //0=Gleich, 1=Gegen
                Strings = Strings + "UML,1;";
            }
            else
            {
                Strings = Strings + "UML,0;";
            }
            // The BA pair carrying the finishing allowance is sent only when mitAufmass is set.
            if (mitAufmass)
            {
                temp = StringUtils.DoubleInString(Tech.SchlichtenAufmass);
                temp = temp.Trim();
                Strings = Strings + "BA," + temp + ";";
            }
            // BZCODEB fills bPara, which then goes unchanged to ausr.
            DLL_Import.BZCODEB(bPara);

            // Any exception from the native call becomes ErrorCode 150, and TempBahnList is left
            // as it was passed in.
            try
            {
                Ret = DLL_Import.ausr(Anz, ausrABytArr, Strings, bPara);
            }
            catch
            {
                ErrorCode = 150;
                return;
            }
            // Ret 0 means success. Any other value is handed to geterrmsg as the error number.
            if (Ret == 0)
            {
                try
                {
                    AnzRes = DLL_Import.getresanz();
                }
                catch
                {
                    ErrorCode = 150;
                    return;
                }
                // If no result records come back, the input KorrBahn goes unchanged to
                // ErzeugeTempBahnListTasche below.
                if (AnzRes >= 1)
                {
                    // Both arrays are sized to the result count before reading, so the decode loop
                    // stays in range.
                    System.Array.Resize(ref ausrABytArr, 36 * AnzRes);
                    System.Array.Resize(ref KorrBahn, AnzRes);
                    try
                    {
                        Ret = DLL_Import.getreskont(ausrABytArr);
                    }
                    catch
                    {
                        ErrorCode = 150;
                        return;
                    }
                    // Decoding follows the 36-byte layout: Typ at offset 0, then X1, Y1, X2, Y2.
                    // For AnzRes 2 the second record starts at byte 36.
                    Pos = 0;
                    for (Int32 i = 0; i < AnzRes; i++)
                    {
                        KorrBahn[i].Typ = BitConverter.ToInt32(ausrABytArr, Pos);
                        Pos = Pos + 4;
                        KorrBahn[i].X1 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                        KorrBahn[i].Y1 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                        KorrBahn[i].X2 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                        KorrBahn[i].Y2 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                    }
                }

                // TempBahnList is replaced by the list rebuilt from the DLL records.
                ErzeugeTempBahnListTasche(KorrBahn, ref TempBahnList);
            }
            else
            {
                // The caller gets only ErrorCode 150, not the message text assembled here.
                DLL_Import.geterrmsg(0, Ret, byTemp);
                for (Int32 i = 0; i < byTemp.Length; i++)
                {
                    chTemp[i] = Convert.ToChar(byTemp[i]);
                    Error = Error + chTemp[i];
                }
                ErrorCode = 150;
                return;
            }
        }
        /// <summary>
        /// Bereitet den TempBahnList so vor, dass er an die DLL gegeben werden kann.
        /// Dabei kommen die Ergebnisse auch in den TempBahnList
        /// </summary>
        /// <param name="TempBahnList">Bahnliste die an Dll uebergeben werden soll.</param>
        static void DllvorbereitenAufrufenTasche_Aufmass(ref BahnTyp[] TempBahnList, TECHNOLOGIE Tech, Boolean FillArt, Double ULFaktor, ref Int32 ErrorCode)
        {
            // Forwards with mitAufmass false, so no BA pair goes into the parameter string.
            DllvorbereitenAufrufenTasche_Aufmass(ref TempBahnList, Tech, FillArt, ULFaktor, false, ref ErrorCode);
        }
        /// <summary>
        /// Bereitet den TempBahnList so vor, dass er an die DLL gegeben werden kann.
        /// Dabei kommen die Ergebnisse auch in den TempBahnList
        /// </summary>
        /// <param name="TempBahnList">Bahnliste die an Dll uebergeben werden soll.</param>
        static void DllvorbereitenAufrufenTasche_Aufmass(ref BahnTyp[] TempBahnList, TECHNOLOGIE Tech, Boolean FillArt, Double ULFaktor, Boolean mitAufmass, ref Int32 ErrorCode)
        {
            // Flow: GetKorrBahn collects records, the records are packed into bytes, the parameter
            // string is built, ausr runs, the results are read back, and ErzeugeTempBahnListTasche
            // rebuilds TempBahnList. Every failure ends with ErrorCode 150.
            Int32 Anz = 0, Ret;
            String Strings = "";
            String temp = "";
            Int32 AnzRes, Pos = 0;
            Byte[] ausrABytArr = new Byte[36 * 4];
            Byte[] bPara = new Byte[16];
            String Error = "";
            byte[] byTemp = new byte[400 * 2];
            char[] chTemp = new char[400 * 2];
            tagAR_Elem[] KorrBahn;
            KorrBahn = new tagAR_Elem[200]; //wird Dim, wenn Anzahl bekannt ist

            // Precondition: TempBahnList must not be empty, because element 0 is read first inside
            // GetKorrBahn.
            GetKorrBahn(ref Anz, TempBahnList, ref KorrBahn);



            System.Array.Resize(ref KorrBahn, Anz);

            // The byte buffer is sized to 36 bytes per record before GetKoorBahnByte fills it for
            // ausr.
            System.Array.Resize(ref ausrABytArr, 36 * Anz);
            GetKoorBahnByte(KorrBahn, ausrABytArr);

            // Example: FillArt false, no helix, direction 0 and mitAufmass false give
            // TECH_TYP,TCA;AVAR,23;WI,<angle>;WDRM,<diameter>;ULF,<factor>;ETV,0;UML,1;
            if (FillArt)
            {
                Strings = "TECH_TYP,TCA;AVAR,12;";
            }
            else
            {
                temp = StringUtils.DoubleInString(Tech.FillWinkel);
                temp = temp.Trim();
                Strings = "TECH_TYP,TCA;AVAR,23;WI," + temp + ";";
            }
            temp = StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
            temp = temp.Trim();
            Strings = Strings + "WDRM," + temp + ";";

            temp = StringUtils.DoubleInString(ULFaktor);
            temp = temp.Trim();
            Strings = Strings + "ULF," + temp + ";";

            if ((Tech.HelixEintauchen))
            {
                Strings = Strings + "ETV,1;";
                // Here ETVR is half the GetHelixRadius value. Diameter 10 and
                // UeberlappFakEintauchen 40 give 5 / 100 * 40 = 2.0, so ETVR is 1.0. The 0.2 floor
                // inside GetHelixRadius becomes 0.1 after halving.
                temp = StringUtils.DoubleInString(GetHelixRadius(Tech.Werkzeugdurchmesser / 2, Tech.UeberlappFakEintauchen) / 2);
                temp = temp.Trim();
                Strings = Strings + "ETVR," + temp + ";" + "ETVS,1;" + "ETVW,30;"; //mit Verweilen
            }
            else
            {
                Strings = Strings + "ETV,0;";
            }
            if (Tech.Bearbeitungsrichtung == 0)
            { //0=Gleich, 1=Gegen
                Strings = Strings + "UML,1;";
            }
            else
            {
                Strings = Strings + "UML,0;";
            }
            // Only this flag adds the BA pair with Tech.SchlichtenAufmass.
            if (mitAufmass)
            {
                temp = StringUtils.DoubleInString(Tech.SchlichtenAufmass);
                temp = temp.Trim();
                Strings = Strings + "BA," + temp + ";";
            }
            DLL_Import.BZCODEB(bPara);

            try
            {
                // ausr reads Anz records from the buffer, together with the parameter string and
                // bPara.
                Ret = DLL_Import.ausr(Anz, ausrABytArr, Strings, bPara);
            }
            catch
            {
                ErrorCode = 150;
                return;
            }
            if (Ret == 0)
            {
                try
                {
                    // getresanz returns the number of records that the next getreskont call
                    // writes.
                    AnzRes = DLL_Import.getresanz();
                }
                catch
                {
                    ErrorCode = 150;
                    return;
                }
                // With zero result records, KorrBahn still holds the input records, and those are
                // what get rebuilt below.
                if (AnzRes >= 1)
                {
                    System.Array.Resize(ref ausrABytArr, 36 * AnzRes);
                    System.Array.Resize(ref KorrBahn, AnzRes);

                    try
                    {
                        // getreskont writes AnzRes records of 36 bytes each into the resized
                        // buffer.
                        Ret = DLL_Import.getreskont(ausrABytArr);
                    }
                    catch
                    {
                        ErrorCode = 150;
                        return;
                    }
                    Pos = 0;

                    // Offsets advance by 4 + 8 + 8 + 8 + 8 = 36, matching the buffer size of 36 *
                    // AnzRes.
                    for (Int32 i = 0; i < AnzRes; i++)
                    {
                        KorrBahn[i].Typ = BitConverter.ToInt32(ausrABytArr, Pos);
                        Pos = Pos + 4;
                        KorrBahn[i].X1 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                        KorrBahn[i].Y1 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                        KorrBahn[i].X2 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                        KorrBahn[i].Y2 = BitConverter.ToDouble(ausrABytArr, Pos);
                        Pos = Pos + 8;
                    }
                }
                
                // Rebuilds TempBahnList from KorrBahn and resets DAT.A.FirstPosIsHelix as part of
                // that.
                ErzeugeTempBahnListTasche(KorrBahn, ref TempBahnList);
            }
            else
            {
                // geterrmsg fills byTemp (800 bytes) for error number Ret. The caller only sees
                // ErrorCode 150.
                DLL_Import.geterrmsg(0, Ret, byTemp);
                for (Int32 i = 0; i < byTemp.Length; i++)
                {
                    chTemp[i] = Convert.ToChar(byTemp[i]);
                    Error = Error + chTemp[i];
                }
                ErrorCode = 150;
                return;
            }
        }
        /// <summary>
        /// Berechnet den Radius des Helix-Eintauchens in mm
        /// </summary>
        /// <param name="WZRad">Werkzeugradius in mm</param>
        /// <param name="HelixPercent">Wert von 0 bis 100 welcher Wert in Prozent berechnet werden soll.
        /// 100 entspricht dem Werkzeugdurchmesser</param>
        /// <returns></returns>
        static double GetHelixRadius(double WZRad, double HelixPercent)
        {
            // Takes HelixPercent percent of WZRad and floors the result at 0.2. WZRad 5 with 40
            // gives 2.0; WZRad 1 with 10 gives 0.1, which is raised to 0.2.
            return Math.Max(0.2, WZRad / 100 * HelixPercent);
        }
        /// <summary>
        /// Erzeugt aus der DLL-Rueckgabe eine gueltige TempBahnList
        /// und packt dabei alles zusammen was zusammengehoert.
        /// </summary>
        /// <param name="KorrBahn">Die Rueckgabe der DLL</param>
        /// <param name="TempBahnList">Die gefuellte TempBahnList als Referenz zurueck zu geben.</param>
        static void ErzeugeTempBahnListTasche(tagAR_Elem[] KorrBahn, ref BahnTyp[] TempBahnList)
        {
            // CounterBahnList is the next free slot in TempBahnList. KonturNr goes up on each
            // rapid start and each helix group entry.
            Int32 CounterBahnList = 0, KonturNr = 0, i;
            Double StartX = 0, StartY = 0, XMitte = 0, YMitte = 0;
            Double MinX = 0, MaxX = 0, MinY = 0, MaxY = 0;
            Double PosMerker = 0;
            // FirstCalc true means no helix group is open. The other flag stays true until the
            // first rapid or the first helix group, so FirstPosIsHelix is only set when a helix
            // group comes before any rapid.
            Boolean FirstCalc = true, HelixHatAufachsenParalleleInterpolationFlag = true;

            KonturNr = -1;                      //beginnt bei Null
            // The shared flag is reset on every rebuild and set again only in the Typ 11 branch.
            DAT.A.FirstPosIsHelix = false;
            // Records with a Typ other than 0, 1, 2, 3, 10 or 11 are skipped; this includes the
            // Typ 4 separators.
            for (i = 0; i < KorrBahn.Length; i++)
            {
                if (KorrBahn[i].Typ == 0)
                { //'Eilgang Linie
                    HelixHatAufachsenParalleleInterpolationFlag = false;
                    // With no helix group open, a rapid only records the start point of a new
                    // contour.
                    if (FirstCalc == true)
                    {
                        StartX = KorrBahn[i].X1;
                        StartY = KorrBahn[i].Y1;
                        KonturNr++;
                    }
                    else
                    {
                        // A rapid after a helix group closes the group: it adds a straight Typ 2
                        // line from the last circle position, which the Typ 11 scan left in
                        // StartX/StartY, to the rapid's target.
                        FirstCalc = true;
                        // The list grows by 50 spare slots when full; the final Resize trims them.
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 2;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                        TempBahnList[CounterBahnList].TeilBahn.XA = StartX;
                        TempBahnList[CounterBahnList].TeilBahn.YA = StartY;
                        StartX = KorrBahn[i].X1;	//Koordinate merken, da oben die temp. Bahn beendet wird
                        StartY = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XE = StartX;
                        TempBahnList[CounterBahnList].TeilBahn.YE = StartY;
                        // A zero-length line is dropped. The decrement and increment cancel, so
                        // the slot is overwritten by the next entry or cut by the final Resize.
                        if (TempBahnList[CounterBahnList].TeilBahn.XA == TempBahnList[CounterBahnList].TeilBahn.XE && TempBahnList[CounterBahnList].TeilBahn.YA == TempBahnList[CounterBahnList].TeilBahn.YE)
                            CounterBahnList--;
                        CounterBahnList++;
                    }
                }
                else if (KorrBahn[i].Typ == 1)
                { 	//'Arbeitsgang Linie
                    // Only the very first output entry starts at StartX/StartY. Later lines start
                    // at the previous input record's point, whatever that record's Typ is.
                    if (CounterBahnList == 0)
                    {
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.XA = StartX;
                        TempBahnList[CounterBahnList].TeilBahn.YA = StartY;
                        TempBahnList[CounterBahnList].TeilBahn.XE = KorrBahn[i].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YE = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 2;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                    }
                    else
                    {
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.XA = KorrBahn[i - 1].X1;	//aus vorheriger Kontur
                        TempBahnList[CounterBahnList].TeilBahn.YA = KorrBahn[i - 1].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XE = KorrBahn[i].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YE = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 2;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                    }
                    // The same zero-length rule as for rapid connections applies: the entry is
                    // kept only if its start and end differ.
                    if (TempBahnList[CounterBahnList].TeilBahn.XA == TempBahnList[CounterBahnList].TeilBahn.XE && TempBahnList[CounterBahnList].TeilBahn.YA == TempBahnList[CounterBahnList].TeilBahn.YE)
                        CounterBahnList--;
                    CounterBahnList++;
                }
                else if (KorrBahn[i].Typ == 2)
                { 	//'Arbeitsgang Bogen rechts
                    // Arcs store the end in XE/YE and the center in XM/YM. Unlike lines,
                    // zero-length arcs are kept.
                    if (CounterBahnList == 0)
                    {
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.XA = StartX;
                        TempBahnList[CounterBahnList].TeilBahn.YA = StartY;
                        TempBahnList[CounterBahnList].TeilBahn.XE = KorrBahn[i].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YE = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XM = KorrBahn[i].X2;
                        TempBahnList[CounterBahnList].TeilBahn.YM = KorrBahn[i].Y2;
                        // I/J are the center minus the start point. Start (2,1) with center (5,1)
                        // gives I 3, J 0.
                        TempBahnList[CounterBahnList].I = KorrBahn[i].X2 - TempBahnList[CounterBahnList].TeilBahn.XA;
                        TempBahnList[CounterBahnList].J = KorrBahn[i].Y2 - TempBahnList[CounterBahnList].TeilBahn.YA;
                        TempBahnList[CounterBahnList].Befehl = 2;
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 5;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                        CounterBahnList++;
                    }
                    else
                    {
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.XA = KorrBahn[i - 1].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YA = KorrBahn[i - 1].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XE = KorrBahn[i].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YE = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XM = KorrBahn[i].X2;
                        TempBahnList[CounterBahnList].TeilBahn.YM = KorrBahn[i].Y2;
                        TempBahnList[CounterBahnList].I = KorrBahn[i].X2 - TempBahnList[CounterBahnList].TeilBahn.XA;
                        TempBahnList[CounterBahnList].J = KorrBahn[i].Y2 - TempBahnList[CounterBahnList].TeilBahn.YA;
                        TempBahnList[CounterBahnList].Befehl = 2;
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 5;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                        CounterBahnList++;
                    }
                }
                else if (KorrBahn[i].Typ == 3)
                { 	//'Arbeitsgang Bogen links
                    if (CounterBahnList == 0)
                    {
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.XA = StartX;
                        TempBahnList[CounterBahnList].TeilBahn.YA = StartY;
                        TempBahnList[CounterBahnList].TeilBahn.XE = KorrBahn[i].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YE = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XM = KorrBahn[i].X2;
                        TempBahnList[CounterBahnList].TeilBahn.YM = KorrBahn[i].Y2;
                        TempBahnList[CounterBahnList].I = KorrBahn[i].X2 - TempBahnList[CounterBahnList].TeilBahn.XA;
                        TempBahnList[CounterBahnList].J = KorrBahn[i].Y2 - TempBahnList[CounterBahnList].TeilBahn.YA;
                        // Befehl 3 marks this arc direction; everything else matches the Typ 2
                        // branch.
                        TempBahnList[CounterBahnList].Befehl = 3;
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 5;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                        CounterBahnList++;
                    }
                    else
                    {
                        if (TempBahnList.Length <= CounterBahnList)
                        {
                            System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                        }
                        TempBahnList[CounterBahnList].TeilBahn.XA = KorrBahn[i - 1].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YA = KorrBahn[i - 1].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XE = KorrBahn[i].X1;
                        TempBahnList[CounterBahnList].TeilBahn.YE = KorrBahn[i].Y1;
                        TempBahnList[CounterBahnList].TeilBahn.XM = KorrBahn[i].X2;
                        TempBahnList[CounterBahnList].TeilBahn.YM = KorrBahn[i].Y2;
                        TempBahnList[CounterBahnList].I = KorrBahn[i].X2 - TempBahnList[CounterBahnList].TeilBahn.XA;
                        TempBahnList[CounterBahnList].J = KorrBahn[i].Y2 - TempBahnList[CounterBahnList].TeilBahn.YA;
                        TempBahnList[CounterBahnList].Befehl = 3;
                        TempBahnList[CounterBahnList].TeilBahn.Typ = 5;
                        TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                        CounterBahnList++;
                    }
                }
                else if (KorrBahn[i].Typ == 10)
                {    //'Helix im Uhrzeigersinn
                    // Only a Typ 10 with no group open counts. It opens the group, stores the
                    // helix start as XMitte/YMitte and seeds the bounding box; further Typ 10
                    // records while the group is open are ignored.
                    if (FirstCalc == true)
                    {
                        FirstCalc = false;
                        StartX = KorrBahn[i].X1;
                        StartY = KorrBahn[i].Y1;
                        XMitte = StartX;
                        YMitte = StartY;
                        MinX = StartX;
                        MaxX = StartX;
                        MinY = StartY;
                        MaxY = StartY;
                        // PosMerker lets the Typ 11 branch check that the circle positions follow
                        // the helix start directly. Any Typ 11 elsewhere closes an open group.
                        PosMerker = i;
                    }
                }
                else if (KorrBahn[i].Typ == 11)
                {    //'Kreis Pos
                    //'07.12._2005: es gab einen Fehler mit einem Helix und einem Bogen danach.

                    if (i == PosMerker + 1)
                    {
                        // The whole run of Typ 11 records is consumed here, each widening the
                        // bounding box. If the run reaches the end of KorrBahn, no Typ 105 entry
                        // is written.
                        for (Int32 j = i; j < KorrBahn.Length; j++)
                        {
                            if (KorrBahn[j].Typ == 11)
                            {
                                // StartX/StartY end at the last circle position, which the next
                                // rapid uses as its start.
                                StartX = KorrBahn[j].X1;
                                StartY = KorrBahn[j].Y1;
                                MinX = Math.Min(MinX, StartX);
                                MaxX = Math.Max(MaxX, StartX);
                                MinY = Math.Min(MinY, StartY);
                                MaxY = Math.Max(MaxY, StartY);
                            }
                            else
                            {
                                // A box that is flat in X or in Y writes nothing and closes the
                                // group. Otherwise one Typ 105 entry stands for the whole helix.
                                if (MinX != MaxX && MinY != MaxY)
                                {    //weil Helixstarts mit Eilgang in den Ablageplatz, wenn Start gleich Ablageplatz
                                    KonturNr++;
                                    if (TempBahnList.Length <= CounterBahnList)
                                    {
                                        System.Array.Resize(ref TempBahnList, CounterBahnList + 50);
                                    }
                                    TempBahnList[CounterBahnList].TeilBahn.Typ = 105;
                                    TempBahnList[CounterBahnList].TeilBahn.KonNr = KonturNr;
                                    TempBahnList[CounterBahnList].TeilBahn.XA = XMitte;	//'Start der paralellen Interpolation
                                    TempBahnList[CounterBahnList].TeilBahn.YA = YMitte;
                                    // The center is the midpoint of the box. Points spanning X
                                    // 0..10 and Y 0..6 give XM 5, YM 3.
                                    TempBahnList[CounterBahnList].TeilBahn.XM = (MinX + MaxX) / 2;	//'Mittelpunkt des Arcs (um den man in die Bahn hinein/hinaus gehen muss
                                    TempBahnList[CounterBahnList].TeilBahn.YM = (MinY + MaxY) / 2;
                                    CounterBahnList++;	//'wird bei erster Bahn nicht inkrementiert
                                    // Only a helix group that precedes every rapid sets
                                    // DAT.A.FirstPosIsHelix.
                                    if (HelixHatAufachsenParalleleInterpolationFlag == true)	//'Merker, um nur den ersten Helix-Start zu erkennen
                                    {
                                        DAT.A.FirstPosIsHelix = true;
                                        HelixHatAufachsenParalleleInterpolationFlag = false;
                                    }
                                }
                                else
                                {
                                    FirstCalc = true;
                                }
                                // Setting i to j - 1 makes the outer i++ resume at the first
                                // record after the Typ 11 run.
                                i = j - 1;
                                break;
                            }
                        }
                    }
                    else
                        FirstCalc = true;
                }
            }
            // Trims the list to the entries written; an input with nothing usable yields an empty
            // array.
            System.Array.Resize(ref TempBahnList, CounterBahnList);
        }
        /// <summary>
        /// Erzeugt die KorrBahn für die DLL. Dabei gibt es zwei Kriterien.
        /// 1. Wenn die Bahn von der THC neu erzeugt wurde, nach Helix, Arc, Linie jeweils einen Eilgang.
        /// 2. Andernfalls nur am Anfang, da der Bearbeiter ein incrementales Programm ist.
        /// Jede neue Ebene ist hierdurch abgedeckt.
        /// </summary>
        /// <param name="AnzahlKorrBahn">Rueckgabe der Anzahl an Eingabepunkten</param>
        /// <param name="TempBahnList">Liste der temporären Bahnen</param>
        /// <param name="KorrBahn">Eingabebahn fuer die DLL</param>
        static void GetKorrBahn(ref Int32 AnzahlKorrBahn, BahnTyp[] TempBahnList, ref tagAR_Elem[] KorrBahn)
        {
            // Example with two contours: lines L1, L2 in contour 0 and arc A in contour 1 give a
            // start move at L1.XA, lines to L1.XE and L2.XE, a Typ 4 separator, a start move at
            // A.XA and the arc, six records in all.
            Int32 LastKonNr = 0;
            Boolean NeedtMove2Startpoint = true;

            // Element 0 seeds LastKonNr, so it is not seen as a contour change.
            // NeedtMove2Startpoint already starts true for it.
            LastKonNr = TempBahnList[0].TeilBahn.KonNr;
            for (Int32 i = 0; i < TempBahnList.Length; i++)
            {
                // A change of KonNr from one element to the next starts a new contour, which needs
                // a start move.
                if (TempBahnList[i].TeilBahn.KonNr != LastKonNr)
                {	//wenn immer bei neuer Kontur ein Eilgang, lese ich den nächsten Befehl bereits hier aus
                    NeedtMove2Startpoint = true;
                    LastKonNr = TempBahnList[i].TeilBahn.KonNr;
                }
                // An arc with a Befehl other than 2 or 3 adds nothing and leaves
                // NeedtMove2Startpoint unchanged.
                if (TempBahnList[i].TeilBahn.Typ == 5)
                {	//Bogen
                    if (TempBahnList[i].Befehl == 2)
                    {
                        if (NeedtMove2Startpoint == true)
                        {
                            // Every contour after the first is preceded by a Typ 4 record with all
                            // coordinates zero.
                            if (i > 0)
                            {	//neuer Layer
                                if (KorrBahn.Length <= AnzahlKorrBahn)
                                {
                                    System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                                }
                                KorrBahn[AnzahlKorrBahn].Typ = 4;
                                KorrBahn[AnzahlKorrBahn].X1 = 0;
                                KorrBahn[AnzahlKorrBahn].Y1 = 0;
                                KorrBahn[AnzahlKorrBahn].X2 = 0;
                                KorrBahn[AnzahlKorrBahn].Y2 = 0;
                                AnzahlKorrBahn = AnzahlKorrBahn + 1;
                            }
                            if (KorrBahn.Length <= AnzahlKorrBahn)
                            {
                                System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                            }
                            // The start move record holds XA/YA with X2 0 and Y2 1. Typ is not
                            // assigned here, so the slot keeps whatever value it already holds.
                            KorrBahn[AnzahlKorrBahn].X1 = TempBahnList[i].TeilBahn.XA;
                            KorrBahn[AnzahlKorrBahn].Y1 = TempBahnList[i].TeilBahn.YA;
                            KorrBahn[AnzahlKorrBahn].X2 = 0;
                            KorrBahn[AnzahlKorrBahn].Y2 = 1;
                            AnzahlKorrBahn = AnzahlKorrBahn + 1;
                            NeedtMove2Startpoint = false;
                        }
                        if (KorrBahn.Length <= AnzahlKorrBahn)
                        {
                            System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                        }
                        // The arc record holds the end point in X1/Y1 and the center in X2/Y2;
                        // only the Typ (2 or 3) tells the direction.
                        KorrBahn[AnzahlKorrBahn].Typ = 2;
                        KorrBahn[AnzahlKorrBahn].X1 = TempBahnList[i].TeilBahn.XE;
                        KorrBahn[AnzahlKorrBahn].Y1 = TempBahnList[i].TeilBahn.YE;
                        KorrBahn[AnzahlKorrBahn].X2 = TempBahnList[i].TeilBahn.XM;
                        KorrBahn[AnzahlKorrBahn].Y2 = TempBahnList[i].TeilBahn.YM;
                        AnzahlKorrBahn = AnzahlKorrBahn + 1;
                    }
                    else if (TempBahnList[i].Befehl == 3)
                    {
                        if (NeedtMove2Startpoint == true)
                        {
                            if (i > 0)
                            {	//neuer Layer
                                if (KorrBahn.Length <= AnzahlKorrBahn)
                                {
                                    System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                                }
                                KorrBahn[AnzahlKorrBahn].Typ = 4;
                                KorrBahn[AnzahlKorrBahn].X1 = 0;
                                KorrBahn[AnzahlKorrBahn].Y1 = 0;
                                KorrBahn[AnzahlKorrBahn].X2 = 0;
                                KorrBahn[AnzahlKorrBahn].Y2 = 0;
                                AnzahlKorrBahn = AnzahlKorrBahn + 1;
                            }
                            if (KorrBahn.Length <= AnzahlKorrBahn)
                            {
                                System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                            }
                            KorrBahn[AnzahlKorrBahn].X1 = TempBahnList[i].TeilBahn.XA;
                            KorrBahn[AnzahlKorrBahn].Y1 = TempBahnList[i].TeilBahn.YA;
                            KorrBahn[AnzahlKorrBahn].X2 = 0;
                            KorrBahn[AnzahlKorrBahn].Y2 = 1;
                            AnzahlKorrBahn = AnzahlKorrBahn + 1;
                            NeedtMove2Startpoint = false;
                        }
                        if (KorrBahn.Length <= AnzahlKorrBahn)
                        {
                            System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                        }
                        // Mirrors the Befehl 2 branch, with Typ 3.
                        KorrBahn[AnzahlKorrBahn].Typ = 3;
                        KorrBahn[AnzahlKorrBahn].X1 = TempBahnList[i].TeilBahn.XE;
                        KorrBahn[AnzahlKorrBahn].Y1 = TempBahnList[i].TeilBahn.YE;
                        KorrBahn[AnzahlKorrBahn].X2 = TempBahnList[i].TeilBahn.XM;
                        KorrBahn[AnzahlKorrBahn].Y2 = TempBahnList[i].TeilBahn.YM;
                        AnzahlKorrBahn = AnzahlKorrBahn + 1;
                    }
                }
                else
                {
                    // Every element that is not an arc is sent as a straight line to its end
                    // point, with the same start-move rule.
                    if (NeedtMove2Startpoint == true)
                    {
                        if (i > 0)
                        {	//neuer Layer
                            if (KorrBahn.Length <= AnzahlKorrBahn)
                            {
                                System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                            }
                            KorrBahn[AnzahlKorrBahn].Typ = 4;
                            KorrBahn[AnzahlKorrBahn].X1 = 0;
                            KorrBahn[AnzahlKorrBahn].Y1 = 0;
                            KorrBahn[AnzahlKorrBahn].X2 = 0;
                            KorrBahn[AnzahlKorrBahn].Y2 = 0;
                            AnzahlKorrBahn = AnzahlKorrBahn + 1;
                        }
                        if (KorrBahn.Length <= AnzahlKorrBahn)
                        {
                            System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                        }
                        KorrBahn[AnzahlKorrBahn].X1 = TempBahnList[i].TeilBahn.XA;
                        KorrBahn[AnzahlKorrBahn].Y1 = TempBahnList[i].TeilBahn.YA;
                        KorrBahn[AnzahlKorrBahn].X2 = 0;
                        KorrBahn[AnzahlKorrBahn].Y2 = 1;
                        AnzahlKorrBahn = AnzahlKorrBahn + 1;
                        NeedtMove2Startpoint = false;
                    }
                    if (KorrBahn.Length <= AnzahlKorrBahn)
                    {
                        System.Array.Resize(ref KorrBahn, AnzahlKorrBahn + 50);
                    }
                    KorrBahn[AnzahlKorrBahn].Typ = 1;
                    KorrBahn[AnzahlKorrBahn].X1 = TempBahnList[i].TeilBahn.XE;
                    KorrBahn[AnzahlKorrBahn].Y1 = TempBahnList[i].TeilBahn.YE;
                    KorrBahn[AnzahlKorrBahn].X2 = 0;
                    KorrBahn[AnzahlKorrBahn].Y2 = 0;
                    AnzahlKorrBahn = AnzahlKorrBahn + 1;
                }
            }
        }
        #endregion DLL
        #region TascheWinkelKonturparallel

        /// <summary>
        /// Programmdoku: Tasche Winkelkonturparallel
        /// Sonderaggregate/Satze/Was_gibt_es_sonst/Tasche_winkelkonturparallel
        /// </summary>
        /// <param name="Tech"></param>
        /// <param name="TempList"></param>
        /// <param name="writer"></param>
        /// <param name="ZAusspannposition"></param>
        /// <param name="ErrorCode"></param>
        public static void TascheWinkelKonturparallel(TECHNOLOGIE Tech, BahnTyp[] TempList,
            StreamWriter writer, Double ZAusspannposition, ref Int32 ErrorCode)
        {
            // With the Aufmass customer feature bit set, the whole job goes to
            // TascheWinkelKonturparallel_Aufmass and nothing below runs.
            if ((DAT.A.CustSet.FeatureFlag & DAT.CUSTOMER_FATURCODE.Aufmass) == DAT.CUSTOMER_FATURCODE.Aufmass)
            {
                TascheWinkelKonturparallel_Aufmass(Tech, TempList, writer, ZAusspannposition, ref ErrorCode);
                return;
            }

            Double r, uv;
            Int32 k;
            Boolean fill;
            Double zst;
            Double zAbstandStart;
            Double zAbstandEnde;
            PUNKT pos_s, pos_e;

            pos_s = new PUNKT();
            pos_e = new PUNKT();
            Double WinkelFaktor = 0;
            Int32 Umdrehung = 0;
            Double LastZ = 0;

            // Umdrehung counts the remaining rotary repeats. A value of 0 is treated as 1, and
            // Tech.GesamtAnzahlU is raised too, so the U-axis test below sees 1.
            Umdrehung = Tech.GesamtAnzahlU;
            if (Umdrehung == 0)
            {
                Umdrehung++;
                Tech.GesamtAnzahlU++;
            }

            ErrorCode = 0;
            r = Tech.Werkzeugdurchmesser / 2;	//'Radius

            // Scaling by DAT.A.Masstab happens in place, so the caller's array elements change
            // too. Arcs also get their center scaled.
            for (k = 0; k < TempList.Length; k++)
            {
                if (TempList[k].TeilBahn.Typ == 5)
                {
                    TempList[k].TeilBahn.XA = TempList[k].TeilBahn.XA * DAT.A.Masstab;
                    TempList[k].TeilBahn.YA = TempList[k].TeilBahn.YA * DAT.A.Masstab;
                    TempList[k].TeilBahn.XM = TempList[k].TeilBahn.XM * DAT.A.Masstab;
                    TempList[k].TeilBahn.YM = TempList[k].TeilBahn.YM * DAT.A.Masstab;
                    TempList[k].TeilBahn.XE = TempList[k].TeilBahn.XE * DAT.A.Masstab;
                    TempList[k].TeilBahn.YE = TempList[k].TeilBahn.YE * DAT.A.Masstab;
                }
                else
                {
                    TempList[k].TeilBahn.XA = TempList[k].TeilBahn.XA * DAT.A.Masstab;
                    TempList[k].TeilBahn.YA = TempList[k].TeilBahn.YA * DAT.A.Masstab;
                    TempList[k].TeilBahn.XE = TempList[k].TeilBahn.XE * DAT.A.Masstab;
                    TempList[k].TeilBahn.YE = TempList[k].TeilBahn.YE * DAT.A.Masstab;
                }
            }

            // fill is true only for STYP.MTA.
            if (Tech.BearbeitungsTyp == STYP.MTA) 
                fill = true;
            else
                fill = false;

            // The overlap factor sent on is derived from FillULFaktor and the tool radius by
            // CalcULFaktor.
            uv = Tech.FillULFaktor;
            uv = CalcULFaktor(r, uv);

            // TempList is passed by ref, and from here on the code reads the list handed back. Its
            // element 0 supplies the start point.
            DllvorbereitenAufrufenTasche(ref TempList, Tech, fill, uv, ref ErrorCode);

            // A non-zero ErrorCode returns before anything has been written to writer.
            if (ErrorCode != 0) { return; }
            // zAbstandEnde is the retract height above Startwert; zAbstandStart is the lower
            // approach height. SichAbstand 20 with Startwert 0 gives 2.0.
            zAbstandEnde = DAT.A.AktSichAbstand + Tech.Startwert;
            zAbstandStart = Tech.SichAbstand/10 + Tech.Startwert;
            // The start of the first element is the start point of every depth pass.
            pos_s.X = TempList[0].TeilBahn.XA;		//Startpunkt
            pos_s.Y = TempList[0].TeilBahn.YA;
            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            SpindelChangeStart(Tech, true, writer);

            RelaisStatusAendern(Tech.RelaisVor, writer);                //25.05.04
            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);  //08.09.06 DIN-Abfrage vorher offen
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);  //08.09.06 DIN-Abfrage vorher geschlossen
            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

            // Rapids to the retract height before the Z zero offset. ZNullpunktVersch takes
            // zAbstandEnde by ref and may change it for all later retracts.
            ZEilgang(zAbstandEnde, ZAusspannposition, true, Tech.Achsentausch, writer);
            ZNullpunktVersch(ref zAbstandEnde, Tech.ZNullpunktVersch, writer);

            // The outer loop runs one round per rotary repeat. WinkelFaktor grows by
            // WinkelVersatzU each round: StartwinkelU 0, offset 90 and 4 rounds give 0, 90, 180,
            // 270.
            do
            {
                // The U axis is turned only in turning-and-milling mode, and only when there are
                // several repeats or the plane differs from the last one.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.Mode.CADCAM_DrehenUndFraesen)
                {
                    if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || Tech.GesamtAnzahlU > 1)
                        UAchseInWinkelstellung(Tech.StartwinkelU + WinkelFaktor, Tech.VorschubZ, writer);
                }
                Umdrehung--;

                // Each round restarts at Startwert, with LastZ back at the approach height.
                zst = Tech.Startwert;
                LastZ = zAbstandStart;
                do
                {
                    // The depth steps down by Zustellung, clamped at Startwert - Tiefe. Startwert
                    // 0, Tiefe 5 and Zustellung 2 give -2, -4, -5.
                    zst = Math.Max(Tech.Startwert - Tech.Tiefe, zst - Tech.Zustellung);

                    // The first pass of each round is recognised by equality with its computed
                    // depth; only then are the start point, the stop and dosing activation
                    // written. Later passes hand pos_s and pos_e, from the previous Bahn_abfahren,
                    // to SchreibenInDatei.
                    if (zst == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                    {
                        CamUtil.StartpunktInDatei(pos_s.X, pos_s.Y, Tech.Achsentausch, writer);
                        StopHandbedFraesen_Teilapparat_Nullpunkt(pos_s.X, pos_s.Y, zAbstandEnde, Tech, writer);
                        MindermengendosierungAktivieren(writer);
                    }
                    else
                    {
                        CamUtil.SchreibenInDatei(pos_s, pos_e, writer, false, Tech);
                    }

                    // Later passes rapid only to the previous level plus SichAbstand/10. zst -4,
                    // Zustellung 2 and SichAbstand 20 give -4 + 2 + 2 = 0.
                    if (zst == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                        ZEilgang(zAbstandStart, ZAusspannposition, false, Tech.Achsentausch, writer);
                    else
                        ZEilgang(zst + Tech.Zustellung + Tech.SichAbstand / 10, ZAusspannposition, false, Tech.Achsentausch, writer);

                    // Without helix plunging, Z feeds straight to the new depth before the path is
                    // run.
                    if (!Tech.HelixEintauchen)     //wenn z-Eintauchen: jeweils von wo zu wo arbeiten
                    {
                        CamUtil.SchreibeInDateiZZustellung(zst, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                        Bahn_abfahren(TempList, ref pos_e, writer, zAbstandEnde, zst, zAbstandStart, Tech);
                    }
                    else
                    {
                        // With a helix-start path, the Z feed is skipped on the first pass. On
                        // later passes it goes to the previous depth LastZ, and Bahn_abfahren gets
                        // LastZ as well.
                        if (TempList[0].TeilBahn.Typ != TYP.TaschenRohteilHelix)
                        {
                            CamUtil.SchreibeInDateiZZustellung(zst, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                        }
                        else if (LastZ != zAbstandStart)
                        {
                            CamUtil.SchreibeInDateiZZustellung(LastZ, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch);
                        }
                        Bahn_abfahren(TempList, ref pos_e, writer, zAbstandEnde, zst, zAbstandStart, Tech, LastZ);
                        LastZ = zst;
                    }

                    // After every pass, depth control is switched off and the tool retracts to
                    // zAbstandEnde.
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    ZEilgang(zAbstandEnde, ZAusspannposition, false, Tech.Achsentausch, writer);

                }
                while (zst - (Tech.Startwert - Tech.Tiefe) > DAT.A.LimitCAM);
                // The inner loop has ended because zst lies within DAT.A.LimitCAM of the final
                // depth; in the example the -5 pass ends it. Dosing is switched off once per
                // round.
                WinkelFaktor += Tech.WinkelVersatzU;
                MindermengendosierungDeaktivieren(writer);
            }
            while (Umdrehung > 0);
            // Relays, DIN checks and the Z zero reset are written once, after all rounds.
            RelaisStatusAendern(Tech.RelaisNach, writer);                  //25.05.04
            DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer); //08.09.06 DIN-Abfrage nachher offen
            DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer); //08.09.06 DIN-Abfrage nachher geschlossen
            ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
        }
        #endregion TascheWinkelKonturparallel
    }
}
