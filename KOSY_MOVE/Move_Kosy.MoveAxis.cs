namespace KOSY_MOVE
{
	using System;
	using DEV_UTILS;
	using MAGL;
	
	public partial class Move_Kosy
	{
		/// <summary>
		/// Diese Funktion erzeugt eine Innengewinde mit konischer Steigung von oben nach unten
		/// </summary>
		/// <param name="EndX">Maßzahl in X-Achse zum einstechpunkt ins Material (Endpunkt X-Achse)</param>
		/// <param name="EndZ">Maßzahl in Z-Achse wo das laufende Gewinde anfängt (Endpunkt Z-Achse)</param>
		/// <param name="Steigung">Steigung des Gewindes in umdrehungen * mm (Stg oder 360*mm/Umdrehung/360)</param>
		/// <param name="SollTiefe">Anzahl der Gewindetifen in mm</param>
		/// <param name="TeilZust">Zustellung pro Durchgang</param>
		/// <param name="AnzahlLeer">Anzahl der Leerdurchgänge</param>
		/// <param name="SichAb">Freigabeweg zum Abheben nach außen</param>
		/// <param name="VSatz">Achsvorschub in mm</param>
		/// <param name="ErrorCode">Errorcodeparameter in den die Funktion den aufgetretenen Fehler speichern soll (Called by REF)</param>
		public void MGewindeInnenKonisch(double EndX, double EndZ, double Steigung, double SollTiefe, double TeilZust, double AnzahlLeer, double SichAb, double VSatz, out int ErrorCode)
		{
			// Moves an internal tapered thread in repeated passes. Each pass cuts a little deeper
			// than the last. After the last pass it runs AnzahlLeer passes with no extra depth,
			// then optionally AnzahlLeer more passes offset by VSatz in X. Any non-zero ErrorCode
			// or a set StopFlag ends the whole sequence at the move that reported it.
			double edit1, edit2, edit3, edit4;
			double fGewindetiefe = 0;
			
			double GewindeTiefe = 0;
			
			ErrorCode = 0;
			
			double FREIGABE = 0.1;
			
			double fFreigabe = 0.1;
			
			// X position relative to the active reference, including the temporary reference
			// shift. Every X return move in the loops goes back to this value.
			double AktuellerXWert = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
			double wegkonisch, wegkonisch2;
			
			double wegX = Math.Abs(EndX - AktuellerXWert);
			// Turns the radial X travel into an angle over the pitch. Example: wegX 2 mm and
			// Steigung 1 gives 720, that is two turns of 360.
			wegkonisch2 = wegX / Steigung * 360;
			
			wegkonisch = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ;
			// Depth is handled as a positive amount from here on and subtracted from Z in the
			// moves. The clamp below uses Math.Min so the depth never passes SollTiefe.
			SollTiefe = Math.Abs(SollTiefe);
			double Zvonwo = wegkonisch;
			double ZRHinAblauf = EndZ;
			double ZHinAblauf = ZRHinAblauf - Zvonwo;
			double min = Math.Min(Zvonwo, ZRHinAblauf);
			int iLeer;
			// When the start is at or beyond EndX, the feed runs toward smaller X. The offset
			// VSatz is flipped so the extra passes shift in that same direction.
			if (AktuellerXWert >= EndX)
			{
				VSatz = -VSatz;
			}
			GewindeTiefe = fGewindetiefe;
			// Lift-off clearance is a tenth of SichAb, but never less than 0.1. Example: SichAb 3
			// gives 0.3, and SichAb 0.5 gives 0.1.
			fFreigabe = Math.Max(SichAb / 10, FREIGABE);
			
			// Infeed per pass shrinks as the thread gets deeper: full, half, quarter, then eighth
			// of TeilZust. Each step has a floor of AchsFaktorZ, so a pass always moves at least
			// one axis step. Example: TeilZust 0.4 and AchsFaktorZ 0.01 give 0.4, 0.2, 0.1, 0.05.
			edit1 = Math.Max(DAT.A.AchsFaktorZ, TeilZust);
			edit2 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 2);
			edit3 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 4);
			edit4 = Math.Max(DAT.A.AchsFaktorZ, TeilZust / 8);
			
			double fdelta;
			                                fdelta = edit1;
			// Leaves only through a break, either on error/stop or after the finishing passes once
			// the depth test fails.
			while (true)
			{
				// The depth limits 0.5, 1 and 2 choose which infeed step applies to the next pass.
				if (fGewindetiefe < 0.5)
				{
					fdelta = edit1;
				}
				else if (fGewindetiefe < 1)
				{
					fdelta = edit2;
				}
				else if (fGewindetiefe < 2)
				{
					fdelta = edit3;
				}
				else
				{
					fdelta = edit4;
				}
				
				// Gewindetiefe kontrollieren
				fGewindetiefe = Math.Min(SollTiefe, fGewindetiefe + fdelta);
				
				// Schritt 1 in z-Achse auf die Stelle fahren, wo der Abhebvorgang beginnt
				UGerade(4, 0, 0, 0, 0, -wegkonisch - GewindeTiefe + fFreigabe, 0, out ErrorCode);
				// Every move is followed by this check, so nothing further is commanded after a
				// failed or stopped move.
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					break;
				}
				
				// zwischenvariable speichern
				GewindeTiefe = fGewindetiefe;
				// The Z start and end of this pass both follow the new depth, which keeps the
				// thread length ZHinAblauf the same on every pass.
				Zvonwo = -wegkonisch - fGewindetiefe;
				ZRHinAblauf = Zvonwo - ZHinAblauf;
				
				// schritt 2 hinfahren bis zur gegeugnen Tiefe
				UGerade(4, 0, 1, 0, 0, Zvonwo, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					break;
				}
				
				// speicher bis zumanfang wo das Gewinde anfängt
				UGerade(1, 0, 0, AktuellerXWert, 0, 0, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					break;
				}
				
				// extgerade im Gewindegang und im Eilgangbereich
				UextGerade(13, 0, 1, EndX, 0, ZRHinAblauf, wegkonisch2, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					break;
				}
				
				// halbe ablaufsteigung zurückfahren für saubere Gewindesteigung
				UGerade(4, 0, 0, 0, 0, fFreigabe - min, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
				{
					break;
				}
				
				// Test, ob Gewindetiefe erreicht ist
				if (fGewindetiefe < SollTiefe)
				{
					UGerade(1, 0, 0, AktuellerXWert, 0, 0, 0, out ErrorCode);
					if (ErrorCode != 0 || DAT.A.StopFlag)
					{
						break;
					}
				}
				else
				{
					// Finishing passes repeat the last depth without new infeed. A break in here
					// only leaves this for loop; the break after it then ends the main loop.
					for (iLeer = 0; iLeer < AnzahlLeer; iLeer++)
					{
						// x-achse einfahren
						UGerade(1, 0, 0, AktuellerXWert, 0, 0, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// z-achse voreinstechen
						UGerade(4, 0, 0, 0, 0, fFreigabe - wegkonisch, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// schritt 1 in Z-Achse auf die Stelle fahren, wo der Abhebvorgang beginnt
						UGerade(4, 0, 1, 0, 0, -wegkonisch - GewindeTiefe, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// speichert zwischenwerte der Z-Achse ab
						Zvonwo = -wegkonisch - fGewindetiefe;
						ZRHinAblauf = Zvonwo - ZHinAblauf;
						
						// fährt die Konische kurve hinein im Eilgangbereich
						UextGerade(13, 0, 1, EndX, 0, ZRHinAblauf, wegkonisch2, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// halbe ablaufsteigung zurückfahren für saubere Gewindesteigung
						UGerade(4, 0, 0, 0, 0, fFreigabe - min, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
					}
					// Abbruch der Hauptschleife
					break;
				}
			}
			
			// Stops here if a move failed or a stop was requested, so the offset passes below
			// never start from an unknown position.
			if (!(ErrorCode == 0 && !DAT.A.StopFlag)) return;
			else
			{
				// Offset passes only run when VSatz is non-zero. They shift both the X return and
				// the X end point by VSatz.
				if (VSatz != 0)
				{
					for (iLeer = 0; iLeer < AnzahlLeer; iLeer++)
					{
						// x-achse einfahren
						UGerade(1, 0, 0, AktuellerXWert + VSatz, 0, 0, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// halbe ablaufsteigung zurückfahren für saubere Gewindesteigung
						UGerade(4, 0, 0, 0, 0, fFreigabe - wegkonisch, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// schritt 1 in Z-Achse auf die Stelle fahren, wo der Abhebvorgang beginnt
						UGerade(4, 0, 1, 0, 0, -wegkonisch - GewindeTiefe, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// speichert zwischenwerte der Z-Achse ab
						Zvonwo = -wegkonisch - fGewindetiefe;
						ZRHinAblauf = Zvonwo - ZHinAblauf;
						
						// fährt die Konische kurve hinein im Eilgangbereich
						UextGerade(13, 0, 1, EndX + VSatz, 0, ZRHinAblauf, wegkonisch2, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
						
						// halbe ablaufsteigung zurückfahren für saubere Gewindesteigung
						UGerade(4, 0, 0, 0, 0, fFreigabe - min, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
						{
							break;
						}
					}
				}
			}
		} // und Prozedur Schliessen
		
		#region Sonstiges
		/// <summary>
		/// Verfahrt die gewünschte Anzahl von Schritten (Durchführungsbefehlsteil der eigentlichen bewegung)
		/// </summary>
		/// <param name="MassArt">absolut oder INC</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="VSave">Vorschubweg in Schritten</param>
		/// <param name="ErrorCode">Errorcodeparameter in den die Funktion den aufgetretenen Fehler speichern soll (Called by REF)</param>
		public void VGerade(int MassArt, int SpeedFlag, double VSave, out int ErrorCode)
		{
			// Moves the V axis alone. It checks the target against the step range, works out the
			// speed and ramp values, and then sends the move to the controller. An out-of-range
			// target gives ErrorCode 364 before anything is sent.
			double CalcVSave, NewCalcVSave;
			int iNewSpeed;
			int lrealStep;
			int i_Direct;
			int i_Repeat;
			int RealStartStopMasterTimer;
			int RealMasterFreq;
			ErrorCode = 0;
			int No = 0;
			int i_MasterBit;
			int Mastertime, iTime;
			int iMasterTimer;
			int bcd_DBox;
			double TempPosSoll;
			
			int CountDC = 0;
			i_Direct = 0;
			i_MasterBit = 512;
			bcd_DBox = SpeedFlag;
			if (DAT.A.StopFlag) return;
			DAT.A.PosSollV = VSave;
			// A non-zero MassArt means the move adds to the current position. Zero means it is
			// measured from the reference plus the temporary reference.
			if (MassArt != 0) DAT.A.PosSollV = DAT.A.PosIstV + VSave;
			else DAT.A.PosSollV = DAT.A.PosRefV + DAT.A.TempPosRefV + VSave;
			DAT.A.StepsSollV = (int) (DAT.A.PosSollV / DAT.A.AchsFaktorV);
			// The target must lie between 0 and StepsMaxV + 2 steps. The two extra steps give a
			// small allowance past the maximum.
			if ((DAT.A.StepsSollV >= 0) && (DAT.A.StepsSollV <= DAT.A.StepsMaxV + 2))
			{
				DAT.A.StepsDiffV = DAT.A.StepsSollV - DAT.A.StepsIstV;
				if (DAT.A.StepsDiffV >= 0) i_Direct = 1; else i_Direct = 0;
				DAT.A.StepsDiffAbsV = Math.Abs(DAT.A.StepsDiffV);
				// With no steps to run, the upper bits of the master mask are cleared and only the
				// low byte remains.
				if (DAT.A.StepsDiffAbsV == 0) i_MasterBit &= 255;
			}
			else
			{
				ErrorCode = 364;
				return;
			}
			TempPosSoll = DAT.A.StepsDiffAbsV * DAT.A.AchsFaktorV;
			// A zero-step move returns here. This also keeps the division in the CountDC formula
			// from ever getting a zero distance.
			if (DAT.A.StepsDiffAbsV == 0) return;
			if (bcd_DBox != 0)
			{//  Achse wird mit MOVE (Benutzer im Hauptbildschirm);
				// Speed is limited in a fixed order: clamp to the axis maximum, then apply the
				// brake percentage, then the optional V brake, then the step factor, then a tenth
				// of MaxFreq. Integer division truncates at each step. Example: 7 * 50 / 100 gives
				// 3.
				i_Repeat = (int) Math.Max(1, DAT.A.LowSpeed);
				i_Repeat = Math.Min(i_Repeat, DAT.A.VG01Max1Achs);
				i_Repeat = Math.Max(1, i_Repeat * DAT.A.BremsFaktor / 100);
				i_Repeat = Math.Max(1, i_Repeat);
				
				int iFreqRedux = 100;
				// The V brake factor only applies when it is below 100 percent.
				if (iFreqRedux > DAT.A.BremsVFaktor) i_Repeat = Math.Min(i_Repeat, Math.Max(1, i_Repeat * DAT.A.BremsVFaktor / iFreqRedux));
				
				i_Repeat = Math.Max(1, i_Repeat * DAT.A.StepFaktor);
				i_Repeat = (int) Math.Min(i_Repeat, DAT.A.MaxFreq / 10);
				
				
				// Above the ramp start speed, the start/stop timer begins at the target speed.
				// Otherwise it begins at the ramp start value, and CalcSpeedWerte may change the
				// speed it returns.
				if (i_Repeat > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					RealStartStopMasterTimer = i_Repeat * 10;
					iNewSpeed = i_Repeat * 10;
					CalcSpeedWerte(ref RealStartStopMasterTimer, ref iNewSpeed, DAT.A.StepsDiffAbsV, out lrealStep, out iTime, out Mastertime, out RealMasterFreq);
					myOutCOM.CalcTimerwert(i_Repeat, ref RealMasterFreq);
				}
				else
				{
					RealStartStopMasterTimer = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
					iNewSpeed = i_Repeat * 10;
					CalcSpeedWerte(ref RealStartStopMasterTimer, ref iNewSpeed, DAT.A.StepsDiffAbsV, out lrealStep, out iTime, out Mastertime, out RealMasterFreq);
					// Takes back the speed as corrected by CalcSpeedWerte. The timer value is only
					// recalculated if that speed is still above the ramp start.
					i_Repeat = iNewSpeed / 10;
					if (i_Repeat > DAT.A.KosyRampeStart * DAT.A.StepFaktor)  myOutCOM.CalcTimerwert(i_Repeat, ref RealMasterFreq);
				}
			}
			else
			{ // Rechnerbox verfährt die Achse ( DXF Test, 3D Tool)
				// Path used when the move comes from the computer rather than the main screen. It
				// starts from VG00Max1Achs instead of LowSpeed.
				i_Repeat = Math.Max(1, DAT.A.VG00Max1Achs);
				i_Repeat = i_Repeat * DAT.A.BremsFaktor / 100;
				
				int iFreqRedux = 100;
				if (iFreqRedux > DAT.A.BremsVFaktor)  i_Repeat  = i_Repeat * DAT.A.BremsVFaktor / iFreqRedux;
				i_Repeat = Math.Max(1, i_Repeat * DAT.A.StepFaktor);
				i_Repeat = (int) Math.Min( i_Repeat, DAT.A.MaxFreq / 10);
				if (i_Repeat > DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					RealStartStopMasterTimer = i_Repeat * 10;
					iNewSpeed = i_Repeat * 10;
					CalcSpeedWerte(ref RealStartStopMasterTimer, ref iNewSpeed, DAT.A.StepsDiffAbsV, out lrealStep, out iTime, out Mastertime, out RealMasterFreq);
					myOutCOM.CalcTimerwert(i_Repeat, ref RealMasterFreq);
				}
				else
				{
					RealStartStopMasterTimer = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
					iNewSpeed = i_Repeat * 10;
					CalcSpeedWerte(ref RealStartStopMasterTimer, ref iNewSpeed, DAT.A.StepsDiffAbsV, out lrealStep, out iTime, out Mastertime, out RealMasterFreq);
					i_Repeat = iNewSpeed / 10;
					if (i_Repeat > DAT.A.KosyRampeStart * DAT.A.StepFaktor)  myOutCOM.CalcTimerwert(i_Repeat, ref RealMasterFreq);
				}
			}
			
			CalcVSave = i_Repeat * DAT.A.AchsFaktorV;
			NewCalcVSave = DAT.A.StepsDiffAbsV / CalcVSave;
			// This comes down to i_Repeat * AchsFaktorV rounded to a whole number. Example: 50 *
			// 0.01 = 0.5, which rounds to 1. The result is what the display shows as the running
			// speed.
			CountDC = (int) (DAT.A.StepsDiffAbsV / NewCalcVSave + 0.5);
			DAT.A.RealLowSpeed = CountDC;
			
			OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
			//----- Koordinatenbewegung starten -----
			myOutCOM.SendByte(0xB4);
			myOutCOM.WaitCode(0x16, out ErrorCode);
			if (ErrorCode == 0)
			{
				myOutCOM.SendLong(lrealStep, ref ErrorCode); // //0.01mm
				myOutCOM.SendInt(iTime, ref ErrorCode); // 10us
				myOutCOM.SendInt(Mastertime, ref ErrorCode); // 10us
				myOutCOM.SendLongInt(RealMasterFreq, ref ErrorCode); // MasterFreq laut Tabellenwert
				myOutCOM.SendByte(i_Direct);
				myOutCOM.SendLong(DAT.A.StepsDiffAbsV, ref ErrorCode);
				myOutCOM.WaitCode(0x06, out ErrorCode);
				// Step handling only runs after the controller has confirmed the parameters.
				if (ErrorCode == 0) myOutCOM.HandleStep(ref ErrorCode);
			}
		}
		
		/// <summary>
		/// Verfahrt die V-Achse in die Homeposition
		/// </summary>
		/// <param name="ErrorCode">Errorcodeparameter in den die Funktion den aufgetretenen Fehler speichern soll (Called by REF)</param>
		public void RunVHome(out int ErrorCode)
		{
			ErrorCode = 0;
			// Homing speed is the ramp start value reduced by both brake percentages, never below
			// 1. Example: ramp start 200 with brake factor 50 gives 100; V brake 80 then gives 80,
			// shown as 0.8.
			int iLowSpeedTemp = Math.Max(1, DAT.A.KosyRampeStart * DAT.A.BremsFaktor / 100);
			int bcd_DBox = Math.Max(1, iLowSpeedTemp * DAT.A.BremsVFaktor / 100);
			
			// Dividing by 100.00 forces floating-point division, so the displayed speed keeps its
			// fraction.
			DAT.A.RealLowSpeed = bcd_DBox / 100.00;
			
			OnMoveKosy_ValueChanged(DAT.Constants.LowSpeedChange);
			// Homing command with a 1000 timeout. The start/stop timer value follows only after
			// the controller answers.
			myOutCOM.SendBef(0x5F, 0x16, out ErrorCode, 1000);//95=home 16=OpIsr
			if (ErrorCode == 0)
			{
				int CalcStartStop;
				
				CalcStartStopMasterTimerwert(bcd_DBox, out CalcStartStop);
				myOutCOM.SendLongInt(CalcStartStop, ref ErrorCode);
				myOutCOM.WaitCode(0x06, out ErrorCode);
				if (ErrorCode == 0) myOutCOM.HandleStep(ref ErrorCode);
				// After homing the stored previous V step count starts from zero. This runs even
				// if the step handling reported an error.
				DAT.A.OldRealspoolSchritteV = 0;
			}
		}
		
		/// <summary>
		/// kopiert Spulendaten in die Arrays für Animation
		/// </summary>
		public static void LoadParameterInArrays()
		{
			// Array slots 0 to 7 hold X, Y, Z, U, C, B, A, V. This is the same order as the axis
			// bits used by the move methods. LoadParameterFromArrays must keep exactly the same
			// order.
			DAT.A.RealSpoolSchritte[0] = DAT.A.RealSpoolSchritteX;
			DAT.A.RealSpoolSchritte[1] = DAT.A.RealSpoolSchritteY;
			DAT.A.RealSpoolSchritte[2] = DAT.A.RealSpoolSchritteZ;
			DAT.A.RealSpoolSchritte[3] = DAT.A.RealSpoolSchritteU;
			DAT.A.RealSpoolSchritte[4] = DAT.A.RealSpoolSchritteC;
			DAT.A.RealSpoolSchritte[5] = DAT.A.RealSpoolSchritteB;
			DAT.A.RealSpoolSchritte[6] = DAT.A.RealSpoolSchritteA;
			DAT.A.RealSpoolSchritte[7] = DAT.A.RealSpoolSchritteV;
			
			DAT.A.OldRealspoolSchritte[0] = DAT.A.OldRealspoolSchritteX;
			DAT.A.OldRealspoolSchritte[1] = DAT.A.OldRealspoolSchritteY;
			DAT.A.OldRealspoolSchritte[2] = DAT.A.OldRealspoolSchritteZ;
			DAT.A.OldRealspoolSchritte[3] = DAT.A.OldRealspoolSchritteU;
			DAT.A.OldRealspoolSchritte[4] = DAT.A.OldRealspoolSchritteC;
			DAT.A.OldRealspoolSchritte[5] = DAT.A.OldRealspoolSchritteB;
			DAT.A.OldRealspoolSchritte[6] = DAT.A.OldRealspoolSchritteA;
			DAT.A.OldRealspoolSchritte[7] = DAT.A.OldRealspoolSchritteV;
		}
		
		/// <summary>
		/// kopiert Spulendaten von und in die Arrays für Animation
		/// </summary>
		public static void LoadParameterFromArrays()
		{
			// Exact mirror of LoadParameterInArrays. A slot changed in one method must be changed
			// in the other.
			DAT.A.RealSpoolSchritteX = DAT.A.RealSpoolSchritte[0];
			DAT.A.RealSpoolSchritteY = DAT.A.RealSpoolSchritte[1];
			DAT.A.RealSpoolSchritteZ = DAT.A.RealSpoolSchritte[2];
			DAT.A.RealSpoolSchritteU = DAT.A.RealSpoolSchritte[3];
			DAT.A.RealSpoolSchritteC = DAT.A.RealSpoolSchritte[4];
			DAT.A.RealSpoolSchritteB = DAT.A.RealSpoolSchritte[5];
			DAT.A.RealSpoolSchritteA = DAT.A.RealSpoolSchritte[6];
			DAT.A.RealSpoolSchritteV = DAT.A.RealSpoolSchritte[7];
			
			DAT.A.OldRealspoolSchritteX = DAT.A.OldRealspoolSchritte[0];
			DAT.A.OldRealspoolSchritteY = DAT.A.OldRealspoolSchritte[1];
			DAT.A.OldRealspoolSchritteZ = DAT.A.OldRealspoolSchritte[2];
			DAT.A.OldRealspoolSchritteU = DAT.A.OldRealspoolSchritte[3];
			DAT.A.OldRealspoolSchritteC = DAT.A.OldRealspoolSchritte[4];
			DAT.A.OldRealspoolSchritteB = DAT.A.OldRealspoolSchritte[5];
			DAT.A.OldRealspoolSchritteA = DAT.A.OldRealspoolSchritte[6];
			DAT.A.OldRealspoolSchritteV = DAT.A.OldRealspoolSchritte[7];
		}
		#endregion
		
		#region "MoveXxaxis"
		
		/// <summary>
		/// Achsbewegung mit mehreren Weginformationen
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="Weg1">Weg in mm für erste übergebene Achse</param>
		/// <param name="Weg2">Weg # 2 <=> zweite übergebene Achse mm</param>
		/// <param name="mnpbezogen">vorschubweg(e) bezogen auf mnp (true), oder auf m/mmin (false)</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move2axis(int MotorAchsen, int MassArt, int SpeedFlag, double Weg1, double Weg2, bool mnpbezogen, ref int ErrorCode)
		{
			double[] Wege = new double[8];
			int i;
			int j;
			int index = 0;
			// Only the low eight bits count as axes. The number of set bits must equal the number
			// of distances passed, otherwise ErrorCode is 19 and nothing moves.
			int anzwege = GetNumAxis(MotorAchsen & 0xFF);
			if (!(anzwege == 2)) { ErrorCode = 19; DAT.A.ErrorHinweis = "Es wurde kein 2-Achsbewegung übergeben, es wurden " + anzwege.ToString() + "-Achsen übergeben."; }
			else
			{
				for (i = 0; i <= 7; i++) Wege[i] = 0;
				double[] uebergebeneWege = new double[anzwege];
				uebergebeneWege[0] = Weg1;
				uebergebeneWege[1] = Weg2;
				
				// Distances go to the set axis bits in rising order. Example: MotorAchsen 0x05
				// puts Weg1 on X (slot 0) and Weg2 on Z (slot 2). Math.Pow(2, i) is the bit for
				// slot i.
				for (i = 0; i <= 7; i++)
				{
					j = (int) Math.Pow(2, i);
					if ((j & MotorAchsen) != 0)
					{
						Wege[i] = uebergebeneWege[index];
						index++;
						// Stops once all passed distances are placed, so no further bits are
						// looked at.
						if (!(index < anzwege)) break;
					}
				}
				Move8axis(MotorAchsen, MassArt, SpeedFlag, Wege, mnpbezogen, out ErrorCode);
			}
		}
		
		/// <summary>
		/// Achsbewegung mit mehreren Weginformationen
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="Weg1">Weg in mm für erste übergebene Achse</param>
		/// <param name="Weg2">Weg # 2 <=> zweite übergebene Achse mm</param>
		/// <param name="Weg3">Weg # 3 <=> dritte übergebene Achse mm</param>
		/// <param name="mnpbezogen">vorschubweg(e) bezogen auf mnp (true), oder auf m/mmin (false)</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move3axis(int MotorAchsen, int MassArt, int SpeedFlag, double Weg1, double Weg2, double Weg3, bool mnpbezogen, out int ErrorCode)
		{
			double[] Wege = new double[8];
			int i;
			int j;
			int index = 0;
			// Same mapping as Move2axis: exactly three set bits, filled in rising bit order.
			int anzwege = GetNumAxis(MotorAchsen & 0xFF);
			if (!(anzwege == 3)) { ErrorCode = 19; DAT.A.ErrorHinweis = "Es wurde kein 3-Achsbewegung übergeben, es wurden " + anzwege.ToString() + "-Achsen übergeben."; }
			else
			{
				for (i = 0; i <= 7; i++) Wege[i] = 0;
				double[] uebergebeneWege = new double[anzwege];
				uebergebeneWege[0] = Weg1;
				uebergebeneWege[1] = Weg2;
				uebergebeneWege[2] = Weg3;
				
				for (i = 0; i <= 7; i++)
				{
					j = (int) Math.Pow(2, i);
					if ((j & MotorAchsen) != 0)
					{
						Wege[i] = uebergebeneWege[index];
						index++;
						if (!(index < anzwege)) break;
					}
				}
				Move8axis(MotorAchsen, MassArt, SpeedFlag, Wege, mnpbezogen, out ErrorCode);
			}
		}
		
		/// <summary>
		/// Achsbewegung mit mehreren Weginformationen
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="Weg1">Weg in mm für erste übergebene Achse</param>
		/// <param name="Weg2">Weg # 2 <=> zweite übergebene Achse mm</param>
		/// <param name="Weg3">Weg # 3 <=> dritte übergebene Achse mm</param>
		/// <param name="Weg4">Weg # 4 <=> vierte übergebene Achse mm</param>
		/// <param name="mnpbezogen">vorschubweg(e) bezogen auf mnp (true), oder auf m/mmin (false)</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move4axis(int MotorAchsen, int MassArt, int SpeedFlag, double Weg1, double Weg2, double Weg3, double Weg4, bool mnpbezogen, out int ErrorCode)
		{
			double[] Wege = new double[8];
			int i;
			int j;
			int index = 0;
			// Same mapping as Move2axis: exactly four set bits, filled in rising bit order.
			int anzwege = GetNumAxis(MotorAchsen & 0xFF);
			if (!(anzwege == 4)) { ErrorCode = 19; DAT.A.ErrorHinweis = "Es wurde kein 4-Achsbewegung übergeben, es wurden " + anzwege.ToString() + "-Achsen übergeben."; }
			else
			{
				for (i = 0; i <= 7; i++) Wege[i] = 0;
				double[] uebergebeneWege = new double[anzwege];
				uebergebeneWege[0] = Weg1;
				uebergebeneWege[1] = Weg2;
				uebergebeneWege[2] = Weg3;
				uebergebeneWege[3] = Weg4;
				
				for (i = 0; i <= 7; i++)
				{
					j = (int) Math.Pow(2, i);
					if ((j & MotorAchsen) != 0)
					{
						Wege[i] = uebergebeneWege[index];
						index++;
						if (!(index < anzwege)) break;
					}
				}
				
				Move8axis(MotorAchsen, MassArt, SpeedFlag, Wege, mnpbezogen, out ErrorCode);
			}
		}
		
		/// <summary>
		/// Achsbewegung mit mehreren Weginformationen
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="Weg1">Weg in mm für erste übergebene Achse</param>
		/// <param name="Weg2">Weg # 2 <=> zweite übergebene Achse mm</param>
		/// <param name="Weg3">Weg # 3 <=> dritte übergebene Achse mm</param>
		/// <param name="Weg4">Weg # 4 <=> vierte übergebene Achse mm</param>
		/// <param name="Weg5">Weg # 5 <=> fünfte übergebene Achse mm</param>
		/// <param name="mnpbezogen">vorschubweg(e) bezogen auf mnp (true), oder auf m/mmin (false)</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move5axis(int MotorAchsen, int MassArt, int SpeedFlag, double Weg1, double Weg2, double Weg3, double Weg4, double Weg5, bool mnpbezogen, out int ErrorCode)
		{
			double[] Wege = new double[8];
			int i;
			int j;
			int index = 0;
			// Same mapping as Move2axis: exactly five set bits, filled in rising bit order.
			int anzwege = GetNumAxis(MotorAchsen & 0xFF);
			if (!(anzwege == 5)) { ErrorCode = 19; DAT.A.ErrorHinweis = "Es wurde kein 5-Achsbewegung übergeben, es wurden " + anzwege.ToString() + "-Achsen übergeben."; }
			else
			{
				for (i = 0; i <= 7; i++) Wege[i] = 0;
				double[] uebergebeneWege = new double[anzwege];
				uebergebeneWege[0] = Weg1;
				uebergebeneWege[1] = Weg2;
				uebergebeneWege[2] = Weg3;
				uebergebeneWege[3] = Weg4;
				uebergebeneWege[4] = Weg5;
				
				for (i = 0; i <= 7; i++)
				{
					j = (int) Math.Pow(2, i);
					if ((j & MotorAchsen) != 0)
					{
						Wege[i] = uebergebeneWege[index];
						index++;
						if (!(index < anzwege)) break;
					}
				}
				Move8axis(MotorAchsen, MassArt, SpeedFlag, Wege, mnpbezogen, out ErrorCode);
			}
		}
		
		/// <summary>
		/// Achsbewegung mit mehreren Weginformationen
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="Weg1">Weg in mm für erste übergebene Achse</param>
		/// <param name="Weg2">Weg # 2 <=> zweite übergebene Achse mm</param>
		/// <param name="Weg3">Weg # 3 <=> dritte übergebene Achse mm</param>
		/// <param name="Weg4">Weg # 4 <=> vierte übergebene Achse mm</param>
		/// <param name="Weg5">Weg # 5 <=> fünfte übergebene Achse mm</param>
		/// <param name="Weg6">Weg # 6 <=> sechste übergebene Achse mm</param>
		/// <param name="mnpbezogen">vorschubweg(e) bezogen auf mnp (true), oder auf m/mmin (false)</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move6axis(int MotorAchsen, int MassArt, int SpeedFlag, double Weg1, double Weg2, double Weg3, double Weg4, double Weg5, double Weg6, bool mnpbezogen, out int ErrorCode)
		{
			double[] Wege = new double[8];
			int i;
			int j;
			int index = 0;
			// Same mapping as Move2axis: exactly six set bits, filled in rising bit order.
			int anzwege = GetNumAxis(MotorAchsen & 0xFF);
			if (!(anzwege == 6)) { ErrorCode = 19; DAT.A.ErrorHinweis = "Es wurde kein 6-Achsbewegung übergeben, es wurden " + anzwege.ToString() + "-Achsen übergeben."; }
			else
			{
				for (i = 0; i <= 7; i++) Wege[i] = 0;
				double[] uebergebeneWege = new double[anzwege];
				uebergebeneWege[0] = Weg1;
				uebergebeneWege[1] = Weg2;
				uebergebeneWege[2] = Weg3;
				uebergebeneWege[3] = Weg4;
				uebergebeneWege[4] = Weg5;
				uebergebeneWege[5] = Weg6;
				
				for (i = 0; i <= 7; i++)
				{
					j = (int) Math.Pow(2, i);
					if ((j & MotorAchsen) != 0)
					{
						Wege[i] = uebergebeneWege[index];
						index++;
						if (!(index < anzwege)) break;
					}
				}
				Move8axis(MotorAchsen, MassArt, SpeedFlag, Wege, mnpbezogen, out ErrorCode);
			}
		}
		
		/// <summary>
		/// dies ist die Standard Achsbewegung für bis zu 3 achsen gleichzeitig
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="WegX">Vorschubweg in mm</param>
		/// <param name="WegY">Vorschubweg in mm</param>
		/// <param name="WegZ">Vorschubweg in mm</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, out int ErrorCode)
		{
			// This overload always treats the distances as not mnp-related. Distances for the axes
			// after Z are zero.
			bool cmnpbezogen = false;
			double[] WEGDATEN = new double[8];
			WEGDATEN[0] = WegX;
			WEGDATEN[1] = WegY;
			WEGDATEN[2] = WegZ;
			WEGDATEN[3] = 0.0;
			WEGDATEN[4] = 0.0;
			WEGDATEN[5] = 0.0;
			WEGDATEN[6] = 0.0;
			WEGDATEN[7] = 0.0;
			Move8axis(MotorAchsen, MassArt, SpeedFlag, WEGDATEN, cmnpbezogen, out ErrorCode);
		}
		
		/// <summary>
		/// dies ist die Standard Achsbewegung für bis zu 3 achsen gleichzeitig
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="WegX">Vorschubweg in mm</param>
		/// <param name="WegY">Vorschubweg in mm</param>
		/// <param name="WegZ">Vorschubweg in mm</param>
		/// <param name="mnpbezogen">true, wenn der Vorschubweg in mnp bezogen ist, sonst false</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, bool mnpbezogen, out int ErrorCode)
		{
			// Same as the overload above, but the caller chooses mnp-related or not.
			double[] WEGDATEN = new double[8];
			WEGDATEN[0] = WegX;
			WEGDATEN[1] = WegY;
			WEGDATEN[2] = WegZ;
			WEGDATEN[3] = 0.0;
			WEGDATEN[4] = 0.0;
			WEGDATEN[5] = 0.0;
			WEGDATEN[6] = 0.0;
			WEGDATEN[7] = 0.0;
			Move8axis(MotorAchsen, MassArt, SpeedFlag, WEGDATEN, mnpbezogen, out ErrorCode);
		}
		
		/// <summary>
		/// Achsbewegung für genau eine Achse
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrende Achse</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="Weg">Vorschubweg in mm</param>
		/// <param name="mnpbezogen">true, wenn der Vorschubweg in mnp bezogen ist, sonst false</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move1axis(int MotorAchsen, int MassArt, int SpeedFlag, double Weg, bool mnpbezogen, ref int ErrorCode)
		{
			double[] WEGDATEN = new double[8];
			
			// Exactly one axis bit must be set, otherwise ErrorCode is 19.
			int anzachsen = GetNumAxis(MotorAchsen & 0xFF);
			if (anzachsen != 1) { ErrorCode = 19; DAT.A.ErrorHinweis = "Es wurde kein 1-Achs bewegung, aber " + anzachsen + " -Achs Bewegung gefragt"; }
			else
			{
				int i;
				for (i = 0; i <= 7; i++) WEGDATEN[i] = 0;
				// The checks are grouped in pairs. With a single bit set only one branch fires,
				// and that slot gets the distance.
				if ((MotorAchsen & 0x01) == 0x01) WEGDATEN[0] = Weg;
				else if ((MotorAchsen & 0x02) == 0x02) WEGDATEN[1] = Weg;
				if ((MotorAchsen & 0x04) == 0x04) WEGDATEN[2] = Weg;
				else if ((MotorAchsen & 0x08) == 0x08) WEGDATEN[3] = Weg;
				if ((MotorAchsen & 0x10) == 0x10) WEGDATEN[4] = Weg;
				else if ((MotorAchsen & 0x20) == 0x20) WEGDATEN[5] = Weg;
				if ((MotorAchsen & 0x40) == 0x40) WEGDATEN[6] = Weg;
				else if ((MotorAchsen & 0x80) == 0x80) WEGDATEN[7] = Weg;
				
				Move8axis(MotorAchsen, MassArt, SpeedFlag, WEGDATEN, mnpbezogen, out ErrorCode);
			}
		}
		
		/// <summary>
		/// dies ist die Standard Achsbewegung für bis zu 4 achsen gleichzeitig
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="WegX">Vorschubweg in mm</param>
		/// <param name="WegY">Vorschubweg in mm</param>
		/// <param name="WegZ">Vorschubweg in mm</param>
		/// <param name="WegU">Vorschubweg in mm</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, double WegU, out int ErrorCode)
		{
			// Four-distance overload. It is always not mnp-related, and axes after U get zero.
			bool cmnpbezogen = false;
			double[] WEGDATEN = new double[8];
			WEGDATEN[0] = WegX;
			WEGDATEN[1] = WegY;
			WEGDATEN[2] = WegZ;
			WEGDATEN[3] = WegU;
			WEGDATEN[4] = 0.0;
			WEGDATEN[5] = 0.0;
			WEGDATEN[6] = 0.0;
			WEGDATEN[7] = 0.0;
			Move8axis(MotorAchsen, MassArt, SpeedFlag, WEGDATEN, cmnpbezogen, out ErrorCode);
		}
		
		/// <summary>
		/// dies ist die Standard Achsbewegung für bis zu 8 achsen gleichzeitig
		/// </summary>
		/// <param name="MotorAchsen">die zu verfahrenden Achsen</param>
		/// <param name="MassArt">Absolut oder incremental</param>
		/// <param name="SpeedFlag">Masterrampe +/- normale Eilganggeschindigkeit</param>
		/// <param name="WegX">Vorschubweg in mm</param>
		/// <param name="WegY">Vorschubweg in mm</param>
		/// <param name="WegZ">Vorschubweg in mm</param>
		/// <param name="WegU">Vorschubweg in mm</param>
		/// <param name="WegC">Vorschubweg in mm</param>
		/// <param name="WegB">Vorschubweg in mm</param>
		/// <param name="WegA">Vorschubweg in mm</param>
		/// <param name="WegV">Vorschubweg in mm</param>
		/// <param name="MNPbezogen">true, wenn der Vorschubweg in mnp bezogen ist, sonst false</param>
		/// <param name="ErrorCode">der Fehlercode</param>
		public void Move8axis(int MotorAchsen, int MassArt, int SpeedFlag, double WegX, double WegY, double WegZ, double WegU, double WegC, double WegB, double WegA, double WegV, bool MNPbezogen, out int ErrorCode)
		{
			// Slot order X, Y, Z, U, C, B, A, V matches the axis bits 0x01 to 0x80 and the
			// animation arrays.
			double[] WEGDATEN = new double[8];
			WEGDATEN[0] = WegX;
			WEGDATEN[1] = WegY;
			WEGDATEN[2] = WegZ;
			WEGDATEN[3] = WegU;
			WEGDATEN[4] = WegC;
			WEGDATEN[5] = WegB;
			WEGDATEN[6] = WegA;
			WEGDATEN[7] = WegV;
			Move8axis(MotorAchsen, MassArt, SpeedFlag, WEGDATEN, MNPbezogen, out ErrorCode);
		}
		#endregion
	}
}
