using System;
using System.IO;

using STRUDAT;
using STRUDAT.Strukturen;
using DAT;
using MAGL;
using System.Windows.Forms;

namespace CM_M
{
  /// <summary>
  /// return: ErrorCode (global variable)
  /// 
  /// error code description
  /// keine Error       0    OK, program geneated.
  /// 171 = no translation photo state
  /// 172 = ASC_2_ISO: can not find templete file, it has to be in the same path with CAM_PLUS.dll
  /// 173 = ASC_2_ISO: number of variables not enough?
  /// 174 = ASC_2_ISO: can not open templete file for reading
  /// 175 = ASC_2_ISO: file to SAVE not open for writing
  /// </summary>
  public partial class CAM
  {
    #region CONSTANT DEFINITION
    /// <summary>
    /// Smallest retract distance in millimetres.
    /// </summary>
    public const double MinRueckZug = 0.01; // mm
    #endregion
       
    #region PRIVATE METHODS

    /// <summary>
    /// Berechne die Koordinaten von einem Punkt, der einen anderen Punkt (XPos, Ypos) mit dem Winkel Winkel 
    /// um einen dritten Punkt (Bezugspunkt) dreht.
    /// </summary>
    /// <param name="XPos">X-Pos Bezugspunkt</param>
    /// <param name="YPos">Y-Pos Bezugspunkt</param>
    /// <param name="Winkel">Winkel um den gedreht wird</param>
    /// <param name="BezugsPunkt">Punkt, der gedreht wird</param>
    /// <returns>der gedrehte Punkt</returns>
    public static PUNKT GeradeGedreht(double XPos, double YPos, double Winkel, PUNKT BezugsPunkt)
    {
      double CosWinkel, SinWinkel;		// berechnete Winkel
      double relXPos, relYPos;			// Abstand des zu drehenden Punktes von XPos und YPos
      PUNKT GedrehterPunkt = new PUNKT();

      CosWinkel = Math.Cos(Winkel);
      SinWinkel = Math.Sin(Winkel);

      // Coordinates of BezugsPunkt relative to (XPos, YPos).
      relXPos = (BezugsPunkt.X - XPos);
      relYPos = (BezugsPunkt.Y - YPos);

      // The rotated offset is added to BezugsPunkt, and Winkel is taken in radians as Math.Cos and
      // Math.Sin expect.
      GedrehterPunkt.X = BezugsPunkt.X + (((relXPos * CosWinkel) - (relYPos * SinWinkel)));
      GedrehterPunkt.Y = BezugsPunkt.Y + (((relXPos * SinWinkel) + (relYPos * CosWinkel)));
      return GedrehterPunkt;
    }

    #endregion
    
    #region PUBLIC METHODS    

    /*****************************************************************************
     * Eine Gerade im CAM-Mode schreiben
     * Parameterkommentar aus 'Kommentar_Parameter.doc' aus camCAM.cs genommen
     * 
     * out Parameter represent error code, 0 if --finished-- and on surcess
     * 
     * Kompilat Bsp:
     * ------------
     *  (LINIE mit BAHNKORREKTUR OHNE ZUSTELLBEWEGUNG)
     * ------------
     *  G90
     *  M8
     *  G0 Y10.89 
     *  (;G0GOTO Linie 9 CAM Programm)
     *  G01 Z8.4 F150 
     *  G40 
     *  M09 
     *  M9
     *  
     *  
     * ------------
     *  (LINIE OHNE BAHNKORREKTUR OHNE ZUSTELLBEWEGUNG)
     * ------------
     *  G90
     *  M4 S800
     *  G0 X10 Y10
     *  G0 Z8.5
     *  M9
     *  M48
     *  M5
     *  M2
     *  
     *  
     * ------------
     *  (LINIE MIT BAHNKORREKTUR MIT ZUSTELLBEWEGUNG)
     * ------------
     *  G90
     *  M4 S800
     *  G0 X10 Y10
     *  G0 Z-0.5
     *  M9
     *  G0 Z8.5
     *  G40
     *  G0 Z-0.5
     *  M9
     *  G41
     *  G01 Z8.4 F150
     *  G01 Y50
     *  G40
     *  G0 Z8.5
     *  G40
     *  M48
     *  M5
     *  M2
     *****************************************************************************/
    public static void Linie(
      PUNKT P1,
      PUNKT P2,
      TECHNOLOGIE Tech,
      StreamWriter writer,
      ref int ErrorCode,
      double ZAusspannposition)
    {
            // Scaling is applied before any offset, so the tool radius and the allowances stay
            // unscaled. P1 and P2 are changed in place.
            if (DAT.A.MitMassstab)
            {
                P1.X = P1.X * DAT.A.Scale;
                P1.Y = P1.Y * DAT.A.Scale;
                P1.Z = P1.Z * DAT.A.Scale;

                P2.X = P2.X * DAT.A.Scale;
                P2.Y = P2.Y * DAT.A.Scale;
                P2.Z = P2.Z * DAT.A.Scale;
             }


            // With the Aufmass feature flag the whole line is handled by Linie_Aufmass, after
            // scaling has already been applied here.
            if ((DAT.A.CustSet.FeatureFlag & DAT.CUSTOMER_FATURCODE.Aufmass) == DAT.CUSTOMER_FATURCODE.Aufmass)
            {
                Linie_Aufmass(P1, P2, Tech, writer,ref ErrorCode,  ZAusspannposition);
                return;
            }

      double Zustellung, Zeilgang, interneSicherheitZ, Winkel, Durchmesser, x1, y1, x2, y2, xl, yl;
      double UAchse_version_Z_Start = 0;
      int CountUAchseVersions = 0;
      PUNKT Ak= new PUNKT();
      PUNKT Ende = new PUNKT();
           
			// Ueberpruefung auf Fehler
			if ((Double)(Tech.Vorschub) <= 0 || (Double)(Tech.VorschubZ) <= 0)
			{
				ErrorCode = 352;
				return;
			}

			// Ueberpruefung auf einmalige Bearbeitung
			CountUAchseVersions = Tech.GesamtAnzahlU;
			// Zero versions are treated as one. The value is also written back into
			// Tech.GesamtAnzahlU so the U-axis test in the loop sees at least 1.
			if (CountUAchseVersions == 0)
			{
				CountUAchseVersions = CountUAchseVersions + 1;
				Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
			}

			// Einsetzen der Werte
			interneSicherheitZ = (DAT.A.AktSichAbstand + Tech.Startwert);
			// Rapid-approach height is a tenth of SichAbstand above Startwert. For example,
			// SichAbstand 20 and Startwert 0 give Z 2.
			Zeilgang = ((Tech.SichAbstand / 10) + Tech.Startwert);
			Winkel = 0;

			// je nach Bahnkorrektur
			if (Tech.Bahnkorrektur != 1)
			{	// G0
				// Bahnkorrektur 1 means no offset. 3 offsets to the left of the direction P1 to P2
				// (+90 degrees) and 2 to the right (+270 degrees). Both need a positive tool
				// diameter, otherwise the error is 165.
				if (Tech.Bahnkorrektur == 3)
				{
					if (Tech.Werkzeugdurchmesser <= 0)
					{
						ErrorCode = 165;
						return;
					}
					Winkel = Math.PI / 2;
				}
					else
						if (Tech.Bahnkorrektur == 2)
				{
					if (Tech.Werkzeugdurchmesser <= 0)
					{
						ErrorCode = 165;
						return;
					}
					Winkel = (Math.PI * 3) / 2;
				}

				// Despite its name this holds the tool radius, which is the offset distance.
				Durchmesser = Tech.Werkzeugdurchmesser / 2;
				xl = P2.X - P1.X;
				yl = P2.Y - P1.Y;
				// The offset direction is the line direction plus the side angle. For a line along
				// +X with a 10 mm tool and Bahnkorrektur 3, xl = 0 and yl = 5, so both points
				// shift 5 mm in +Y.
				Winkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.DrehWink(xl, yl), Winkel);
				xl = Math.Cos(Winkel) * Durchmesser;
				yl = Math.Sin(Winkel) * Durchmesser;
			}
			else
			{
				xl = 0;
				yl = 0;
			}

			x1 = P1.X + xl;
			y1 = P1.Y + yl;
			x2 = P2.X + xl;
			y2 = P2.Y + yl;

			Ak.X = x1;
			Ak.Y = y1;

			Ende.X = x2;
			Ende.Y = y2;

			// Order of the preamble: tool change, spindle, relays, input checks, lubrication, then
			// the first retract. The relay and input conditions are thus emitted before the tool
			// moves down.
			WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer); 

			SpindelChangeStart(Tech, true, writer);

			RelaisStatusAendern(Tech.RelaisVor, writer);

			DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

			MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
			CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
			// The first retract is flagged as initial (true); later retracts pass false.
			ZEilgang(interneSicherheitZ, ZAusspannposition, true, Tech.Achsentausch, writer);
			ZNullpunktVersch(ref interneSicherheitZ, Tech.ZNullpunktVersch, writer);
			// Each outer pass is one rotary-axis version. The count was forced to at least 1
			// above, so the loop body always runs once and the do/while needs no pre-check.
			do
			{
				Zustellung = Tech.Startwert;
				if ( DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.BM.M_BETRIEBSMODUS4_4 )
				{
					// Poition anfahren nur falls (erste Version und GesamtAnzahlU>1) oder (erste Versione und LastEbene<>EbeneNr) oder (andere el. Version)
					if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr)|| (Tech.GesamtAnzahlU > 1)) 
					{
						UAchseInWinkelstellung(Tech.StartwinkelU + UAchse_version_Z_Start,Tech.VorschubZ,writer);
					}
				}
				CountUAchseVersions -= 1;
				do
				{
					// Steps down by Tech.Zustellung and clamps at the final depth. For example,
					// Startwert 0, Tiefe 5 and Zustellung 2 give the levels -2, -4, -5, so the
					// last step is shortened rather than overshooting.
					Zustellung = Math.Max(Tech.Startwert - Tech.Tiefe, Zustellung - Tech.Zustellung);
					// This is true only on the first depth step, because Zustellung still held
					// Startwert before the subtraction. Only then is the start point written and
					// minimum-quantity lubrication switched on. Later steps instead return from
					// the end point to the start.
					if (Zustellung == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
					{
                        CamUtil.StartpunktInDatei(Ak.X, Ak.Y, Tech.Achsentausch, writer);
                        StopHandbedFraesen_Teilapparat_Nullpunkt(Ak.X, Ak.Y, interneSicherheitZ, Tech, writer);
                        MindermengendosierungAktivieren(writer);	// Mindermengendosierung einschalten
					}
					else
						CamUtil.SchreibenInDatei(Ak, Ende, writer, false, Tech, false);

  					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(Zeilgang, ZAusspannposition, false, Tech.Achsentausch, writer);
					CamUtil.SchreibeInDateiZZustellung(Zustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
  					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
					CamUtil.SchreibenInDatei(Ende, Ak, writer, true, Tech, false);
					CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
  					CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
					ZEilgang(interneSicherheitZ, ZAusspannposition, false, Tech.Achsentausch, writer);
				} while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Zustellung) > DAT.A.LimitCAM);
				// Each further version is positioned WinkelVersatzU beyond the previous one. For
				// example, StartwinkelU 0 and WinkelVersatzU 90 give U 0, 90, 180 for three
				// versions.
				UAchse_version_Z_Start = UAchse_version_Z_Start + Tech.WinkelVersatzU;

				// Mindermengendosierung ausschalten
				MindermengendosierungDeaktivieren(writer);

			} while (CountUAchseVersions > 0);

			// After all versions the post-relays and post-input checks are emitted and the Z zero
			// shift is reset. The early error returns above skip this.
			RelaisStatusAendern(Tech.RelaisNach, writer);
			DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
			DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
			ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
		}




  
    /*****************************************************************************
      * Eine Gerade im CAM-Mode schreiben mit Aufmass zum schlichten. Per Parameter
      * kann auf schruppen ohne schlichten umgestellt werden.
     * Parameterkommentar aus 'Kommentar_Parameter.doc' aus camCAM.cs genommen
     * 
     * out Parameter represent error code, 0 if --finished-- and on surcess
     * 
     * Kompilat Bsp:
     * ------------
     *  (LINIE mit BAHNKORREKTUR OHNE ZUSTELLBEWEGUNG)
     * ------------
     *  G90
     *  M8
     *  G0 Y10.89 
     *  (;G0GOTO Linie 9 CAM Programm)
     *  G01 Z8.4 F150 
     *  G40 
     *  M09 
     *  M9
     *  
     *  
     * ------------
     *  (LINIE OHNE BAHNKORREKTUR OHNE ZUSTELLBEWEGUNG)
     * ------------
     *  G90
     *  M4 S800
     *  G0 X10 Y10
     *  G0 Z8.5
     *  M9
     *  M48
     *  M5
     *  M2
     *  
     *  
     * ------------
     *  (LINIE MIT BAHNKORREKTUR MIT ZUSTELLBEWEGUNG)
     * ------------
     *  G90
     *  M4 S800
     *  G0 X10 Y10
     *  G0 Z-0.5
     *  M9
     *  G0 Z8.5
     *  G40
     *  G0 Z-0.5
     *  M9
     *  G41
     *  G01 Z8.4 F150
     *  G01 Y50
     *  G40
     *  G0 Z8.5
     *  G40
     *  M48
     *  M5
     *  M2
     *****************************************************************************/
    public static void Linie_Aufmass(
      PUNKT P1,
      PUNKT P2,
      TECHNOLOGIE Tech,
      StreamWriter writer,
      ref int ErrorCode,
      double ZAusspannposition)
    {
        // mitSchlichtgang false: roughing only, the same sequence as Linie without any allowance.
        if (Tech.mitSchlichtgang == false)
        {
            #region ohne schlichten
            double Zustellung, Zeilgang, interneSicherheitZ, Winkel, Durchmesser, x1, y1, x2, y2, xl, yl;
            double UAchse_version_Z_Start = 0;
            int CountUAchseVersions = 0;
            PUNKT Ak = new PUNKT();
            PUNKT Ende = new PUNKT();

            // Ueberpruefung auf Fehler
            if ((Double)(Tech.Vorschub) <= 0 || (Double)(Tech.VorschubZ) <= 0)
            {
                ErrorCode = 352;
                return;
            }

            // Ueberpruefung auf einmalige Bearbeitung
            CountUAchseVersions = Tech.GesamtAnzahlU;
            if (CountUAchseVersions == 0)
            {
                CountUAchseVersions = CountUAchseVersions + 1;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

            // Einsetzen der Werte
            interneSicherheitZ = (DAT.A.AktSichAbstand + Tech.Startwert);
            Zeilgang = ((Tech.SichAbstand / 10) + Tech.Startwert);
            Winkel = 0;

            // je nach Bahnkorrektur
            if (Tech.Bahnkorrektur != 1)
            {	// G0
                if (Tech.Bahnkorrektur == 3)
                {
                    if (Tech.Werkzeugdurchmesser <= 0)
                    {
                        ErrorCode = 165;
                        return;
                    }
                    Winkel = Math.PI / 2;
                }
                else
                    if (Tech.Bahnkorrektur == 2)
                    {
                        if (Tech.Werkzeugdurchmesser <= 0)
                        {
                            ErrorCode = 165;
                            return;
                        }
                        Winkel = (Math.PI * 3) / 2;
                    }

                Durchmesser = Tech.Werkzeugdurchmesser / 2;
                xl = P2.X - P1.X;
                yl = P2.Y - P1.Y;
                Winkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.DrehWink(xl, yl), Winkel);
                xl = Math.Cos(Winkel) * Durchmesser;
                yl = Math.Sin(Winkel) * Durchmesser;
            }
            else
            {
                xl = 0;
                yl = 0;
            }

            x1 = P1.X + xl;
            y1 = P1.Y + yl;
            x2 = P2.X + xl;
            y2 = P2.Y + yl;

            Ak.X = x1;
            Ak.Y = y1;

            Ende.X = x2;
            Ende.Y = y2;

            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            SpindelChangeStart(Tech, true, writer);

            RelaisStatusAendern(Tech.RelaisVor, writer);

            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
            ZEilgang(interneSicherheitZ, ZAusspannposition, true, Tech.Achsentausch, writer);
            ZNullpunktVersch(ref interneSicherheitZ, Tech.ZNullpunktVersch, writer);
            do
            {
                Zustellung = Tech.Startwert;
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.BM.M_BETRIEBSMODUS4_4)
                {
                    // Poition anfahren nur falls (erste Version und GesamtAnzahlU>1) oder (erste Versione und LastEbene<>EbeneNr) oder (andere el. Version)
                    if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || (Tech.GesamtAnzahlU > 1))
                    {
                        UAchseInWinkelstellung(Tech.StartwinkelU + UAchse_version_Z_Start, Tech.VorschubZ, writer);
                    }
                }
                CountUAchseVersions -= 1;
                do
                {
                    Zustellung = Math.Max(Tech.Startwert - Tech.Tiefe, Zustellung - Tech.Zustellung);
                    if (Zustellung == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                    {
                        CamUtil.StartpunktInDatei(Ak.X, Ak.Y, Tech.Achsentausch, writer);
                        StopHandbedFraesen_Teilapparat_Nullpunkt(Ak.X, Ak.Y, interneSicherheitZ, Tech, writer);
                        MindermengendosierungAktivieren(writer);	// Mindermengendosierung einschalten
                    }
                    else
                        CamUtil.SchreibenInDatei(Ak, Ende, writer, false, Tech, false);

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(Zeilgang, ZAusspannposition, false, Tech.Achsentausch, writer);
                    CamUtil.SchreibeInDateiZZustellung(Zustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                    CamUtil.SchreibenInDatei(Ende, Ak, writer, true, Tech, false);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(interneSicherheitZ, ZAusspannposition, false, Tech.Achsentausch, writer);
                } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Zustellung) > DAT.A.LimitCAM);
                UAchse_version_Z_Start = UAchse_version_Z_Start + Tech.WinkelVersatzU;

                // Mindermengendosierung ausschalten
                MindermengendosierungDeaktivieren(writer);

            } while (CountUAchseVersions > 0);
            #endregion
        }
        else
        {
            #region mit schlichten
            //Schlichten------------------------------------------------------
            //Punkte und Tech sichern.
            PUNKT Pfang1 = P1;
            PUNKT Pfang2 = P2;
            // The inputs are saved because the roughing pass changes Tech.Tiefe. Both passes
            // restart from these saved values in every U version.
            TECHNOLOGIE TechFang = Tech;
            //Schruppen-----------------------------------------------------------------------
            double Zustellung, Zeilgang, interneSicherheitZ, Winkel, Durchmesser, x1, y1, x2, y2, xl, yl;
            double UAchse_version_Z_Start = 0;
            int CountUAchseVersions = 0;
            PUNKT Ak = new PUNKT();
            PUNKT Ende = new PUNKT();
            //SCHRUPPEN
            // Ueberpruefung auf Fehler
            if ((Double)(Tech.Vorschub) <= 0 || (Double)(Tech.VorschubZ) <= 0)
            {
                ErrorCode = 352;
                return;
            }

            // Ueberpruefung auf einmalige Bearbeitung
            CountUAchseVersions = Tech.GesamtAnzahlU;
            if (CountUAchseVersions == 0)
            {
                CountUAchseVersions = CountUAchseVersions + 1;
                Tech.GesamtAnzahlU = Tech.GesamtAnzahlU + 1;
            }

            // Einsetzen der Werte
            interneSicherheitZ = (DAT.A.AktSichAbstand + Tech.Startwert);
            Zeilgang = ((Tech.SichAbstand / 10) + Tech.Startwert);

            WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);

            RelaisStatusAendern(Tech.RelaisVor, writer);

            DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
            DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

            MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);
            CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
            ZEilgang(interneSicherheitZ, ZAusspannposition, true, Tech.Achsentausch, writer);
            ZNullpunktVersch(ref interneSicherheitZ, Tech.ZNullpunktVersch, writer);

            do
            {
                Zustellung = Tech.Startwert;
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.BM.M_BETRIEBSMODUS4_4)
                {
                    // Poition anfahren nur falls (erste Version und GesamtAnzahlU>1) oder (erste Versione und LastEbene<>EbeneNr) oder (andere el. Version)
                    if ((Tech.GesamtAnzahlU == 1 && Tech.LastEbeneNr != Tech.EbeneNr) || (Tech.GesamtAnzahlU > 1))
                    {
                        UAchseInWinkelstellung(Tech.StartwinkelU + UAchse_version_Z_Start, Tech.VorschubZ, writer);
                    }
                }

                CountUAchseVersions -= 1;
                P1 = Pfang1;
                P2 = Pfang2;
                Tech = TechFang;

                // je nach Bahnkorrektur
                if (DAT.A.EwigUpdate)
                {
                    writer.WriteLine(";Beginn Schruppen, Linie mit Bahnkorrektur");
                }
                Winkel = 0;
                if (Tech.Bahnkorrektur != 1)
                {	// G0
                    if (Tech.Bahnkorrektur == 3)
                    {
                        if (Tech.Werkzeugdurchmesser <= 0)
                        {
                            ErrorCode = 165;
                            return;
                        }
                        Winkel = Math.PI / 2;
                    }
                    else
                        if (Tech.Bahnkorrektur == 2)
                        {
                            if (Tech.Werkzeugdurchmesser <= 0)
                            {
                                ErrorCode = 165;
                                return;
                            }
                            Winkel = (Math.PI * 3) / 2;
                        }
                    Durchmesser = Tech.Werkzeugdurchmesser / 2;
                    // Roughing stays away from the contour by the finishing allowance. For
                    // example, radius 5 plus SchlichtenAufmass 0.5 gives an offset of 5.5.
                    Durchmesser += Tech.SchlichtenAufmass;
                    xl = P2.X - P1.X;
                    yl = P2.Y - P1.Y;
                    Winkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.DrehWink(xl, yl), Winkel);
                    xl = Math.Cos(Winkel) * Durchmesser;
                    yl = Math.Sin(Winkel) * Durchmesser;
                }
                else
                {
                    xl = 0;
                    yl = 0;
                }

                x1 = P1.X + xl;
                y1 = P1.Y + yl;
                x2 = P2.X + xl;
                y2 = P2.Y + yl;

                Ak.X = x1;
                Ak.Y = y1;
                Ende.X = x2;
                Ende.Y = y2;

                SpindelChangeStart(Tech, true, writer);

                // Roughing also stops short in depth by the allowance. For example, Tiefe 5 with
                // allowance 0.5 roughs to 4.5, and the finishing pass then takes the full Tiefe
                // after Tech is restored.
                Tech.Tiefe = Tech.Tiefe - Tech.SchlichtenAufmass;
                do
                {
                    Zustellung = Math.Max(Tech.Startwert - Tech.Tiefe, Zustellung - Tech.Zustellung);
                    if (Zustellung == Math.Max(Tech.Startwert - Tech.Tiefe, Tech.Startwert - Tech.Zustellung))
                    {
                        CamUtil.StartpunktInDatei(Ak.X, Ak.Y, Tech.Achsentausch, writer);
                        StopHandbedFraesen_Teilapparat_Nullpunkt(Ak.X, Ak.Y, interneSicherheitZ, Tech, writer);
                        MindermengendosierungAktivieren(writer);	// Mindermengendosierung einschalten
                    }
                    else
                        CamUtil.SchreibenInDatei(Ak, Ende, writer, false, Tech, false);

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(Zeilgang, ZAusspannposition, false, Tech.Achsentausch, writer);
                    CamUtil.SchreibeInDateiZZustellung(Zustellung, writer, Tech.VorschubZ, Tech.Vorschub, Tech.Tiefenregelung, Tech.Achsentausch, false);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                    CamUtil.SchreibenInDatei(Ende, Ak, writer, true, Tech, false);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(interneSicherheitZ, ZAusspannposition, false, Tech.Achsentausch, writer);
                } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Zustellung) > DAT.A.LimitCAM);
                if (DAT.A.EwigUpdate)
                {
                    writer.WriteLine(";Ende Schruppen, Linie mit Bahnkorrektur");
                }
                //Ende Schruppen
                //------------------------------------------------------------------------------------------
                //Anfahren des Startpunts

                if (DAT.A.EwigUpdate)
                {
                    writer.WriteLine(";Beginn Anfahren Startpunkt Schlichten, Linie mit Bahnkorrektur");
                }
                // Moves from the roughing end back to the roughing start at the last roughing
                // depth, then feeds in Z with the finishing feed before the finishing offset is
                // computed.
                CamUtil.SchreibenInDatei(Ak, Ende, writer, false, Tech, false);

                CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                ZEilgang(Zeilgang, ZAusspannposition, false, Tech.Achsentausch, writer);
                CamUtil.SchreibeInDateiZZustellung(Zustellung, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false);

                if (DAT.A.EwigUpdate)
                {
                    writer.WriteLine(";Ende Anfahren Startpunkt Schlichten, Linie mit Bahnkorrektur");
                }
                //--------------------------------------------------------------------------------------------
                P1 = Pfang1;
                P2 = Pfang2;
                Tech = TechFang;
                //Schlichten------------------------------------------------------
                PUNKT AkSchruppen = Ak;

                // je nach Bahnkorrektur
                if (DAT.A.EwigUpdate)
                {
                    writer.WriteLine(";Beginn Schlichten, Linie mit Bahnkorrektur");
                }
                Winkel = 0;
                if (Tech.Bahnkorrektur != 1)
                {	// G0
                    if (Tech.Bahnkorrektur == 3)
                    {
                        if (Tech.Werkzeugdurchmesser <= 0)
                        {
                            ErrorCode = 165;
                            return;
                        }
                        Winkel = Math.PI / 2;
                    }
                    else
                        if (Tech.Bahnkorrektur == 2)
                        {
                            if (Tech.Werkzeugdurchmesser <= 0)
                            {
                                ErrorCode = 165;
                                return;
                            }
                            Winkel = (Math.PI * 3) / 2;
                        }
                    // The finishing offset is the plain tool radius, so the allowance left by
                    // roughing is cut here.
                    Durchmesser = Tech.Werkzeugdurchmesser / 2;
                    xl = P2.X - P1.X;
                    yl = P2.Y - P1.Y;
                    Winkel = TrigonometrieGeometrie.AddWinkelRad(TrigonometrieGeometrie.DrehWink(xl, yl), Winkel);
                    xl = Math.Cos(Winkel) * Durchmesser;
                    yl = Math.Sin(Winkel) * Durchmesser;
                }
                else
                {
                    xl = 0;
                    yl = 0;
                }

                x1 = P1.X + xl;
                y1 = P1.Y + yl;
                x2 = P2.X + xl;
                y2 = P2.Y + yl;

                Ak.X = x1;
                Ak.Y = y1;
                Ende.X = x2;
                Ende.Y = y2;

                // Passing false here sets up the spindle for finishing without the start flag used
                // for roughing.
                SpindelChangeStart(Tech, false, writer);
                CamUtil.SchreibenInDatei(Ak, AkSchruppen, writer, true, Tech, false, true);

                // Zustellung is not reset before this loop, so finishing continues downward from
                // the last roughing level to the full depth. The first-step branch runs here only
                // if that level still equals Startwert - Zustellung.
                do
                {
                    Zustellung = Math.Max(Tech.Startwert - Tech.Tiefe, Zustellung - Tech.Zustellung);
                    if (Zustellung == Tech.Startwert - Tech.Zustellung)
                    {
                        CamUtil.StartpunktInDatei(Ak.X, Ak.Y, Tech.Achsentausch, writer);
                        StopHandbedFraesen_Teilapparat_Nullpunkt(Ak.X, Ak.Y, interneSicherheitZ, Tech, writer);
                        MindermengendosierungAktivieren(writer);	// Mindermengendosierung einschalten
                    }
                    else
                        CamUtil.SchreibenInDatei(Ak, Ende, writer, true, Tech, false);

                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(Zeilgang, ZAusspannposition, false, Tech.Achsentausch, writer);
                    // Finishing uses VorschubSchlichten for the path feed, while roughing uses
                    // Vorschub. The Z feed is VorschubZ in both.
                    CamUtil.SchreibeInDateiZZustellung(Zustellung, writer, Tech.VorschubZ, Tech.VorschubSchlichten, Tech.Tiefenregelung, Tech.Achsentausch, false);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, true, Tech.Bearbeitungseinheit);
                    CamUtil.SchreibenInDatei(Ende, Ak, writer, true, Tech, false);
                    CamUtil.TiefenregelungAusschalten(writer, Tech.Tiefenregelung);
                    CamUtil.SchreibeInDateiPunktBahnDosierung(writer, false, Tech.Bearbeitungseinheit);
                    ZEilgang(interneSicherheitZ, ZAusspannposition, false, Tech.Achsentausch, writer);
                } while (Math.Abs((Tech.Startwert - Tech.Tiefe) - Zustellung) > DAT.A.LimitCAM);
                if (DAT.A.EwigUpdate)
                {
                    writer.WriteLine(";Ende Schlichten, Linie mit Bahnkorrektur");
                }
                // The angle offset advances once per version, after both roughing and finishing
                // for that U angle.
                UAchse_version_Z_Start = UAchse_version_Z_Start + Tech.WinkelVersatzU;

                // Mindermengendosierung ausschalten
                MindermengendosierungDeaktivieren(writer);

            } while (CountUAchseVersions > 0);
            #endregion
        }
        // This trailer runs for both branches of Linie_Aufmass.
        RelaisStatusAendern(Tech.RelaisNach, writer);
        DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
        DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
        ZNullpunktZuruecksetzen(Tech.ZNullpunktVersch, writer);
    }
    #endregion
  }
}
