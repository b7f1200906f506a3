/*
 * Fills the shared static DAT.A object with default values, one method per group of settings: TCP
 * access, miscellaneous and dimensioning options, manual step widths and display settings, axis
 * brake pauses, analog TMR control values, path parameters and voltage labels. Each method
 * overwrites its fields unconditionally, so calling it discards whatever was loaded before. Only
 * two choices depend on other state: the lathe flag reads DAT.A.AnwendungVers and the brake pauses
 * read DAT.A.CustomVersion, so those fields must be set before the matching method runs. The file
 * also declares one sequential-layout class and two private structs.
 */
namespace INI_FILE_HANDLING
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices; 

	public partial class IFH
    {

		#region ++++++++++++++++++++ SetInitWerteADMINISTRATOR (+++++-500000++++-505000) 

            /// <summary>
            /// Leaves TCP turned off but still sets a server name and port 2000, so both are
            /// already filled in if TCP is enabled later.
            /// </summary>
            public static void SetInitWerte_ADMINISTRATOR(int OEMmaj, int OEMmin)
            {
                DAT.A.TcpAllowed = false;
                DAT.A.TcpServerName = "Fertigung 01";
                DAT.A.TcpServerPort = 2000;
            }


			/// <summary>
			/// Sequential layout keeps the fields in declared order, which native code expecting
			/// this memory layout relies on; it starts with an int length and an int load, followed
			/// by six uint sizes.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			internal class MEMORYSTATUS  
			{
				internal int length;
				internal int memoryLoad;
				internal uint totalPhys;
				internal uint availPhys;
				internal uint totalPageFile;
				internal uint availPageFile;
				internal uint totalVirtual;
				internal uint availVirtual;
			}
			/// <summary>
			/// Every CPU detail, including the frequency, is kept as a string, so no numeric
			/// parsing takes place here.
			/// </summary>
			private struct CPU_Info 
			{
				public string Frequency;
				public string CPUName;
				public string VendorName;
				public string CPUIdentifier;
			}
			/// <summary>
			/// Screen properties such as the bit depth, primary flag and bounds are stored as text
			/// rather than as numbers or rectangles.
			/// </summary>
			private struct Screen_Info 
			{
				public string Bits;
				public string DeviceName;
				public string Type;
				public string Primary;
				public string Bounds;
				public string WorkingArea;
			}

		#endregion +++++++++++++++++++ ###SetInitWerteIM#####END #################################  
 
		#region ++++++++++++++++++++ SetInitWerte-MISCELLANEOUS (Misc-.56 seit 5.0 +++++-504000++++-505000) about 8+ 5 Parameters have to be saved
	
		/// <summary>
		/// Resets the machining counters, copy settings and reference offsets to zero and sets the
		/// default text and dimensioning style values.
		/// </summary>
		public static void SetInitWerte_MISCELLANEOUS(int OEMmaj, int OEMmin)
		{
            DAT.A.InitAutoHomeLaufAn = 0;
            DAT.A.InitCheckRegeln = false;
			// The lathe flag is derived from the application version rather than passed in. For
			// example, a DREHBANK version sets it true and any other version sets it false.
			if ( DAT.A.AnwendungVers == STRUDAT.Strukturen.ANWENDUNGS_VERSION.DREHBANK ) {
                DAT.A.InitIsDrehBank = true;
			}
			else 
			{
                DAT.A.InitIsDrehBank = false;
			}
            DAT.A.InitDxfInType = 1;				//StandardBemassungErstellen
            DAT.A.intKosyCOMInit = 1; //Kommunikation initialisiert
            DAT.A.InitMachiningTime = 0;
            DAT.A.InitMovingTime= 0;
            DAT.A.InitSpielSchritteX = 0;		// = Schritte / 4 im Kreuzungsbereich..
            DAT.A.InitSpielSchritteY = 0;		// = Schritte / 4 im Kreuzungsbereich..
            DAT.A.InitSpielSchritteZ = 0;		// = Schritte / 4 im Kreuzungsbereich..
            DAT.A.InitCopyActive = false;		// Copyprozess für bereich
            DAT.A.InitAnzahlCopyX = 0;
            DAT.A.InitAnzahlCopyY = 0;
            DAT.A.InitXRefOffset = 0;
            DAT.A.InitYRefOffset = 0;
            DAT.A.InitZaehlerStart = 0;
            DAT.A.InitZaehlerSchritt = 0;
            // The current counter is reset together with its start and step values, so a call here
            // also clears a running count.
            DAT.A.ZaehlerAktuell = 0;
            DAT.A.InitAchsFaktorUExt = 0.045;
            DAT.A.InitStandardBemassNachkomma = 131;
			DAT.A.InitFontUnit = 0;
            DAT.A.InitStandardBemassHSpacing = 20;		// Horizontaler Abstand für Mehrfachbemassungen
            DAT.A.InitStandardBemassLinienBreite = 2;		// Linienbreite der Maßlinien
            DAT.A.InitStandardBeschrFontHeight = 3.0;			// Schrift-Höhe
            DAT.A.InitStandardBeschrHSpacing = 20;		// Horizontaler Abstand für Mehrfachbemassungen
            DAT.A.InitStandardBeschrLinienBreite = 2;		// Linienbreite der Maßlinien
            // The labelling font and the dimensioning font (below) both use
            // KOSY_UTILS.FontHandling.OldKosyFontNo, so they start out identical.
            DAT.A.InitStandardBeschrKosyFontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;			// GDI+-Font-NR
            DAT.A.InitStandardBemassFontHeight = 3.0;			// Schrift-Höhe
            DAT.A.InitStandardBemassHSpacing = 20;		// Horizontaler Abstand für Mehrfachbemassungen
            DAT.A.InitStandardBemassLinienBreite = 2;		// Linienbreite der Maßlinien
            DAT.A.InitStandardBemassKosyFontNo = KOSY_UTILS.FontHandling.OldKosyFontNo;			// GDI+-Font-NR
        }
		#endregion ---------  Misc #########END #################################  

		#region ++++++++++++++++++++ SetInitParams_Rest des vorherigen Sets             (---SONST+++++-506300++++-506400)
		
		/// <summary>
		/// Unlike the other setters, this one takes no OEM arguments and sets no value that depends
		/// on machine or customer version.
		/// </summary>
		public static void SetInitParams_RestParameter()
		{
            // Only indices 1 to 4 are assigned, each a tenth of the one before (10.0, 1.0, 0.1,
            // 0.01), and index 0 is left as it was.
            DAT.A.ManualStepWidth[1] = 10.0;
            DAT.A.ManualStepWidth[2] = 1.0;
            DAT.A.ManualStepWidth[3] = 0.1;
            DAT.A.ManualStepWidth[4] = 0.01;
            DAT.A.InitKoordinatenFlag = 15;	// alle Koordinaten sind absolut (nur DAT_MAN_Slaves)
            DAT.A.DINTypInit = 9;
            DAT.A.Steigung = 1;
            DAT.A.InitArcAngle = 50;
            DAT.A.InitArcTolerance = 10;
            DAT.A.InitUseArcAngle = true;
            DAT.A.InitEndSwitchDir = 0;
            // SetInitWerte_MISCELLANEOUS also writes 0 here, so whichever of the two runs last,
            // the result is the same.
            DAT.A.InitFontUnit = 0;
            DAT.A.InitCoordDisplayBackColor = 65280;
            DAT.A.InitCoordDisplayForeColor = 128;


        }
		#endregion ##SetInitParamsRest des vorherigen Sets (  ### .506300 + 6400) ##END #################################  

		#region ++++++++++++++++++++ SetInitWerteAchsbremsen(  -P.PA.AchsB.+++++-503100++++-503200)
		
		/// <summary>
		/// First clears the brake flag and all 24 pauses (open, after close and before close for
		/// the eight axes X, Y, Z, U, C, B, A, W), then applies overrides that depend on the
		/// customer version.
		/// </summary>
		public static void SetInitWerte_AXISBREAKS(int OEMmaj, int OEMmin)
		{
            DAT.A.InitAchsBremsenFlag = 0;
            DAT.A.InitPauseNachBremseAuf.X = 0;
            DAT.A.InitPauseNachBremseAuf.Y = 0;
            DAT.A.InitPauseNachBremseAuf.Z = 0;
            DAT.A.InitPauseNachBremseAuf.U = 0;
            DAT.A.InitPauseNachBremseAuf.C = 0;
            DAT.A.InitPauseNachBremseAuf.B = 0;
            DAT.A.InitPauseNachBremseAuf.A = 0;
            DAT.A.InitPauseNachBremseAuf.W = 0;
            DAT.A.InitPauseNachBremseZu.X = 0;
            DAT.A.InitPauseNachBremseZu.Y = 0;
            DAT.A.InitPauseNachBremseZu.Z = 0;
            DAT.A.InitPauseNachBremseZu.U = 0;
            DAT.A.InitPauseNachBremseZu.C = 0;
            DAT.A.InitPauseNachBremseZu.B = 0;
            DAT.A.InitPauseNachBremseZu.A = 0;
            DAT.A.InitPauseNachBremseZu.W = 0;
            DAT.A.InitPauseVorBremseZu.X = 0;
            DAT.A.InitPauseVorBremseZu.Y = 0;
            DAT.A.InitPauseVorBremseZu.Z = 0;
            DAT.A.InitPauseVorBremseZu.U = 0;
            DAT.A.InitPauseVorBremseZu.C = 0;
            DAT.A.InitPauseVorBremseZu.B = 0;
            DAT.A.InitPauseVorBremseZu.A = 0;
            DAT.A.InitPauseVorBremseZu.W = 0;

			// This override has to come after the reset above, or it would be wiped out. With
			// PlasmaRB the flag becomes 8 and the three U-axis pauses become 500, while all other
			// axes and all other versions stay at 0.
			switch ( DAT.A.CustomVersion )
			{
				case (int)DAT.Konst.CustVersion.PlasmaRB:
                    DAT.A.InitAchsBremsenFlag = 8; //UB immer mit Pause
                    DAT.A.InitPauseNachBremseAuf.U = 500;
                    DAT.A.InitPauseNachBremseZu.U = 500;
                    DAT.A.InitPauseVorBremseZu.U = 500;
                    break;
            }
			switch (OEMmaj)
			{
			}
		}
		#endregion #AchsB(#####503100)################################  END

		#region ++++++++++++++++++++ SetInitWerteTMRanalog(###506100++2000)
		/// <summary>
		/// Sets the analog TMR control defaults and clears the stored reference and probe
		/// positions.
		/// </summary>
		public static void SetInitWerte_TMRanalog(int OEMmaj, int OEMmin)
		{
            DAT.A.InitTMRaWegProTMRaWert = 0.01;
            DAT.A.InitTMRaMindAenderung = 4;
            DAT.A.InitTMRaSchrittWeiteProZyklus = 4;
            // The product 4 * 2000 gives a limit of 8000 control steps.
            DAT.A.InitTMRaMaxRegelSchritte = 4 * 2000;
            // The reference and probe values start at -1, while the Z, X and Y positions below
            // start at 0.
            DAT.A.TMRaReferenz = -1;
            DAT.A.TMRaAntast = -1;
            DAT.A.TMRaReferenzZ = 0;
            DAT.A.TMRaReferenzZold = 0;
            DAT.A.TMRaAntastZ = 0;
            DAT.A.TMRaAntastZold = 0;
            DAT.A.TMRaAntastX = 0;
            DAT.A.TMRaAntastY = 0;
			switch ( OEMmaj )
			{
				case 1:
				case 2:
				break;
				}
		}
		#endregion #'####TMRAFlag.###506100+############END ###########################  

		#region ++++++++++++++++++++ SetInitWerteinterneParameter (+++505600+57+58)
		/// <summary>
		/// Sets path parameters: Art is -1 and the tolerance and snap radius are both 0.02.
		/// </summary>
		public static void SetInitWerte_interneParameter(int OEMmaj, int OEMmin)
		{
            DAT.A.BahnDTyp.Art = -1;
            DAT.A.BahnDTyp.BogenFlag = 0;
            DAT.A.BahnDTyp.LinFaktor = 2.5;
            DAT.A.BahnDTyp.Toleranz = 0.02;
            DAT.A.BahnDTyp.WinkelArc = 15;
            DAT.A.BahnDTyp.WinkelLin = 50;
            DAT.A.BahnDTyp.FangRad = 0.02;
        }
		#endregion interne Parameter ################################  END

		#region ++++++++++++++++++++ SetInitWerte --- VOLTAGE CONTROLLER +++++-579500+579200
		/// <summary>
		/// Has no access modifier, so it is private and can be called only from within IFH.
		/// </summary>
		static void SetInitWerte_VOLTAGE(int maj,int min)
		{
            DAT.A.InitSpannungU1Text = "Spannung U1";
            DAT.A.InitSpannungU1kText = "Spannung U1k";
		} 
		#endregion	#VOLTAGE CONTROLLERFLAG######END


	}
}
