/*
 * Sets up the program-wide start state. The static fields of ITEMS stay null until InitItems runs,
 * and InitItems then fills many members of the shared class A with start values. Several settings
 * come as a Default, Init and Arb set: the Default values are written first, and the other two are
 * taken from them or from the same temporary value. The blocks for look-ahead, revised
 * communication and correction values run only when the matching A.DevFlag is set, so without it
 * those members are not assigned here. InitBAEs is called from InitItems, but InitBatchItems is
 * not and must be called on its own.
 */
using	System;
using	System.Drawing;
using	System.Collections;
using	System.IO;
using	System.Net.Sockets;
using	STRUDAT.Strukturen;

namespace DAT
{
    public static class ITEMS
    {
        /// <summary>
        /// These four fields are null until InitItems assigns them, so any use before that call
        /// finds null.
        /// </summary>
        public static TECHNOLOGIE DefaultTechno;
        public static ArrayList InputArrayList;
        public static ArrayList ZwischenArrayList;
        public static MASCHINE Maschine;

        //------------------------------------------------------------------------------------------------
        public static void InitItems()
        {
            DefaultTechno = new TECHNOLOGIE();
            Maschine = new MASCHINE();

            InputArrayList = new ArrayList();
            ZwischenArrayList = new ArrayList();

            InitBAEs();

            // Array.Copy goes from the first array into the second. Each call therefore writes the
            // current colour values into the matching Default array, using the current array's
            // length. If a Default array is shorter than that, Array.Copy throws an
            // ArgumentException.
            Array.Copy(A.OPGL_ColorSelectObject, A.OPGL_ColorSelectObjectDefault, A.OPGL_ColorSelectObject.Length);
            Array.Copy(A.OPGL_ColorLoadObject, A.OPGL_ColorLoadObjectDefault, A.OPGL_ColorLoadObject.Length);
            Array.Copy(A.OPGL_ColorGitterHaupt, A.OPGL_ColorGitterHauptDefault, A.OPGL_ColorGitterHaupt.Length);
            Array.Copy(A.OPGL_ColorGitterNeben, A.OPGL_ColorGitterNebenDefault, A.OPGL_ColorGitterNeben.Length);
            Array.Copy(A.OPGL_ColorZeichenpapier, A.OPGL_ColorZeichenpapierDefault, A.OPGL_ColorZeichenpapier.Length);
            Array.Copy(A.OPGL_ColorWerkstueckIndiv1, A.OPGL_ColorWerkstueckIndiv1Default, A.OPGL_ColorWerkstueckIndiv1.Length);
            Array.Copy(A.OPGL_ColorWerkstueckIndiv2, A.OPGL_ColorWerkstueckIndiv2Default, A.OPGL_ColorWerkstueckIndiv2.Length);
            Array.Copy(A.OPGL_ColorSTL, A.OPGL_ColorSTLDefault, A.OPGL_ColorSTL.Length);

            InitPWMparameter();

            // Only with this flag set is A.LookAheadParameter created and filled. Without it, the
            // field keeps whatever value it held before.
            if (A.DevFlagLookAhead)
            {
                A.LookAheadParameter = new A.LOOKAHEAD_PARAMS();
                A.LookAheadParameter.LookAheadIndividual = false;
                A.LookAheadParameter.MaxDegreeAngle = 10.0f;
                A.LookAheadParameter.RampType = 0;      // if 0, linear ramps are used
                A.LookAheadParameter.WaitTimeRamp = 1;  // waittime for ramp per each 90 degree turn (compared to max speed)
                A.LookAheadParameter.MaxFrequency = 80000;  // Maximum Speed In Hz

            }

            // With this flag, both step arrays get 8 entries, index 0 to 7, all starting at zero,
            // and A.MoveType is created with its start values.
            if (A.DevFlagKommRevised)
            {
                A.RealSpoolSchritte = new int[8];

                A.OldRealspoolSchritte = new int[8];

                for (int i=0; i<8; i++)
                {
                    A.RealSpoolSchritte[i] = 0;
                    A.OldRealspoolSchritte[i] = 0;
                }

                A.MoveType = new A.MOVETYPE();
                A.MoveType.MassArt = 0;
                A.MoveType.mitBremsen = true;
                A.MoveType.mitUmkehrspiel = false;
                A.MoveType.MNPbezogen = false;
                A.MoveType.Motor = 0;
                A.MoveType.SpeedFlag = 0;
            }

            // Init_MB_HMI_Status collects the start colours, empty texts and flags. At the end of
            // this block, MB_HMI_Status is assigned from it.
            A.Init_MB_HMI_Status = new A.MB_HMI_STATUS();
            A.MB_HMI_Status = new A.MB_HMI_STATUS();    // nur für HMI relevante Daten
            A.Init_MB_HMI_Status.bckClr_Groundpanels = Color.Gold;
            A.Init_MB_HMI_Status.bckClr_Headfootpanels = Color.MediumTurquoise;
            A.Init_MB_HMI_Status.bckClr_Panels600 = Color.PaleGreen;
            A.Init_MB_HMI_Status.bckClr_Touchpanels = Color.LightBlue;
            A.Init_MB_HMI_Status.bckClr_Labels = Color.LightBlue;
            A.Init_MB_HMI_Status.bckClr_PictureBoxes = Color.LightBlue;
            A.Init_MB_HMI_Status.foreClr_Labels = Color.Black;
            A.Init_MB_HMI_Status.ErrorMessage = string.Empty;
            A.Init_MB_HMI_Status.HinweisCaption = string.Empty;
            A.Init_MB_HMI_Status.HinweisMessage = string.Empty;
            A.Init_MB_HMI_Status.WarteAufBenutzeraktion = false;
            A.Init_MB_HMI_Status.ZeigeWarteAufSchalter = true;
            A.Init_MB_HMI_Status.ShowTime = false;
            A.Init_MB_HMI_Status.backScreenIndex = 0;
            A.Init_MB_HMI_Status.aktProgrammName = string.Empty;
            A.Init_MB_HMI_Status.aktProgrammZeit = new TimeSpan(0);
            A.Init_MB_HMI_Status.currentPath = string.Empty;

            A.MB_HMI_Status = A.Init_MB_HMI_Status; // Default-Werte übernehmen

            // fnCustomParameter keeps the bare file name. pfnCustomParameter is that file's full
            // path in the start folder, e.g. <start folder>\CustParams.ini.
            A.fnCustomParameter = "CustParams.ini";
            A.pfnCustomParameter = Path.Combine(System.Windows.Forms.Application.StartupPath, A.fnCustomParameter);

            // Only with this flag are the three correction-value sets created. Default gets all
            // nine axis values at 0.0 with nutzeKorrWerte false, and Init and Arb are then
            // assigned from Default.
            if (A.DevFlagKorrWert)
            {
                A.MBkorrWerte_Default = new STRUDAT.Strukturen.MB_KORRWERTE();
                A.MBkorrWerte_Init = new STRUDAT.Strukturen.MB_KORRWERTE();
                A.MBkorrWerte_Arb = new STRUDAT.Strukturen.MB_KORRWERTE();


                A.MBkorrWerte_Default.nutzeKorrWerte = false;
                A.MBkorrWerte_Default.KorrWertA = 0.0;
                A.MBkorrWerte_Default.KorrWertB = 0.0;
                A.MBkorrWerte_Default.KorrWertC = 0.0;
                A.MBkorrWerte_Default.KorrWertU = 0.0;
                A.MBkorrWerte_Default.KorrWertV = 0.0;
                A.MBkorrWerte_Default.KorrWertW = 0.0;
                A.MBkorrWerte_Default.KorrWertX = 0.0;
                A.MBkorrWerte_Default.KorrWertY = 0.0;
                A.MBkorrWerte_Default.KorrWertZ = 0.0;

                A.MBkorrWerte_Init = A.MBkorrWerte_Default; // Default-Korrwerte übernehmen
                A.MBkorrWerte_Arb = A.MBkorrWerte_Default;  // Arbeits-Korrektur-Werte initial auf Default setzen
            }

            // One temporary value feeds each of the Arb, Init and Default fields, so all three
            // start equal. The same holds for the blank height of 10 below.
            bool TempUseIndivBlankHeight = false;
            A.ArbUseIndivBlankHeight = TempUseIndivBlankHeight;
            A.InitUseIndivBlankHeight = TempUseIndivBlankHeight;
            A.DefaultUseIndivBlankHeight = TempUseIndivBlankHeight;

            double TempBlankHeight = 10;
            A.ArbBlankHeight = TempBlankHeight;
            A.InitBlankHeight = TempBlankHeight;
            A.DefaultBlankHeight = TempBlankHeight;

            // The Default print parameters are set field by field. Init is then taken from
            // Default, and Arb from Init, so all three hold the same values after this block.
            A.DefaultDruckParams.AD_TempNotOK = 325;
            A.DefaultDruckParams.AD_TempOK = 800;
            A.DefaultDruckParams.WaitingTime_1 = 180;
            A.DefaultDruckParams.WaitingTime_2 = 120;
            A.DefaultDruckParams.WegVordruecken = 70;
            A.DefaultDruckParams.WegZurueckziehen = 70;
            A.DefaultDruckParams.SollTemp = 180;

            A.InitDruckParams = A.DefaultDruckParams;  // Default-Werte übernehmen
            A.ArbDruckParams = A.InitDruckParams;  // Arbeits-Werte initial auf Default setzen

            // Each of the three slice parameter sets is its own new object with that type's start
            // values.
            A.ArbSTL3Dslice = new STL_3D_SLICEPARAMS();
            A.InitSTL3Dslice = new STL_3D_SLICEPARAMS();
            A.DefaultSTL3Dslice = new STL_3D_SLICEPARAMS();

        }

        //------------------------------------------------------------------------------------------------
        public static void InitBatchItems()
        {
            // Six entries, index 0 to 5, each starting with an empty file path, StartWNP 0 and
            // ProcessStatus 0. InitItems does not call this, so A.BatchItems exists only after
            // this method runs.
            A.BatchItems = new A.BATCH_ITEM[6];

            for (int i = 0; i < A.BatchItems.Length; i++)
            {
                A.BatchItems[i].pfnDatei = string.Empty;
                A.BatchItems[i].StartWNP = 0;
                A.BatchItems[i].ProcessStatus = 0;
            }
        }

        //-------------------------------------------------------------------------------
        // Bei Bedarf alle Zeitgeber-Parameter auf inital setzen
        private static void InitPWMparameter()
        {
            // Seven entries, index 0 to 6, each a new PWM_PARAMS that starts neither initialised
            // nor running.
            A.PWMparameter = new A.PWM_PARAMS[7];

            for (int i = 0; i < A.PWMparameter.Length; i++) //wird im Helper benutzt ==> hier anpassung notwendig!!
            {
                A.PWMparameter[i] = new A.PWM_PARAMS();
                A.PWMparameter[i].inizialised = false;
                A.PWMparameter[i].isRunning = false;
                A.PWMparameter[i].periode = 20000;      // default: 20ms
                // 1500 of the 20000 period is 7.5 % of the period.
                A.PWMparameter[i].dutycycle = 1500;
            }
        }

        //-------------------------------------------------------------------------------
        public static void InitBAEs()
        {
            // Thirteen entries, index 0 to 12. The loop gives entries 0 to 10 common values.
            // Entries 0 to 5 then get their own DrehzahlMax (3000, 10000, 27000, 40000, 3000,
            // 3000) and SpannungMin 0.0. Entries 6 to 9 keep the loop values; for example, entry 7
            // ends with DrehzahlMax 3000, DrehzahlMin 25, SpannungMax 10, SpannungMin 0.1 and
            // kSteuerspannungMax 10. Entries 11 and 12 are not set here.
            A.BaeValues = new A.BAE_VALUES[13];      //wird im Helper benutzt ==> hier anpassung notwendig!!
            for (int i = 0; i <= 10; i++)
            {
                A.BaeValues[i].DrehzahlMax = 3000;
                A.BaeValues[i].DrehzahlMin = 25;
                A.BaeValues[i].SpannungMax = 10f;
                A.BaeValues[i].SpannungMin = 0.1f;
                A.BaeValues[i].kSteuerspannungMax = 10f;
            }

            A.BaeValues[0].DrehzahlMax = 3000;
            A.BaeValues[0].DrehzahlMin = 25;
            A.BaeValues[0].SpannungMax = 10f;
            A.BaeValues[0].SpannungMin = 0.0f;
            A.BaeValues[1].DrehzahlMax = 10000;
            A.BaeValues[1].DrehzahlMin = 25;
            A.BaeValues[1].SpannungMax = 10f;
            A.BaeValues[1].SpannungMin = 0.0f;
            A.BaeValues[2].DrehzahlMax = 27000;
            A.BaeValues[2].DrehzahlMin = 25;
            A.BaeValues[2].SpannungMax = 10f;
            A.BaeValues[2].SpannungMin = 0.0f;
            A.BaeValues[3].DrehzahlMax = 40000;
            A.BaeValues[3].DrehzahlMin = 25;
            A.BaeValues[3].SpannungMax = 10f;
            A.BaeValues[3].SpannungMin = 0.0f;
            A.BaeValues[4].DrehzahlMax = 3000;
            A.BaeValues[4].DrehzahlMin = 25;
            A.BaeValues[4].SpannungMax = 10f;
            A.BaeValues[4].SpannungMin = 0.0f;
            A.BaeValues[5].DrehzahlMax = 3000;
            A.BaeValues[5].DrehzahlMin = 25;
            A.BaeValues[5].SpannungMax = 10f;
            A.BaeValues[5].SpannungMin = 0.0f;
            // Entry 10 differs from all others: DrehzahlMin 200 to DrehzahlMax 4000, SpannungMax
            // and kSteuerspannungMax 4 instead of 10. It is the only entry given EncoderLoops and
            // InterruptLoops.
            A.BaeValues[10].DrehzahlMax = 4000;
            A.BaeValues[10].DrehzahlMin = 200;

            A.BaeValues[10].SpannungMax = 4f;
            A.BaeValues[10].SpannungMin = 0f;
            A.BaeValues[10].kSteuerspannungMax = 4f;
            A.BaeValues[10].EncoderLoops = 75000;
            A.BaeValues[10].InterruptLoops = 2;

            // An array is a reference type, so Default and Init each get a copy of BaeValues; a
            // change to one of the three does not show in the others.
            A.BaeValuesDefault = (A.BAE_VALUES[])A.BaeValues.Clone();
            A.BaeValuesInit = (A.BAE_VALUES[])A.BaeValues.Clone();
        }

        //-------------------------------------------------------------------------------
        // für Sonderlösungen des HMI wo die gespeicherten ini-Dateien vom HMI
        // in "ocmi" Programmen ignoriert werden sollen und nach der Abarbeitung ein
        // gezielte Neuladung der Daten gefordert werden kann !
        //-------------------------------------------------------------------------------
        public static string TempNCFileName = "";
	}
}
