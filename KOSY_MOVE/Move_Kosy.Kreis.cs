/*
 * Plans and issues a circular-arc move for the KOSY controller. KreisUndBogen takes start, centre
 * and end coordinates in a chosen plane and turns them into motor indexes, a quadrant code, start
 * offsets, a radius, an error-term seed and an arc step count, which it passes to Kreis. Kreis
 * unpacks those bit fields and derives ramp and speed values from the A settings and from the
 * LineEnds, FullRamp and Vector bits of COMD.ControlProps. It then hands everything to
 * RunKreisSlow. RunKreisSlow either sends the KOSYMOVEKREIS command through myOutCOM and waits for
 * DONE, or appends the same fields to the spool when A.SpoolInProgress is set; the field layout
 * differs between these paths and with the option bits. GetSlowSpeedParam serves the slow Vector
 * case by turning a speed in hundredths into a whole base and a divisor.
 */
using System;
using System.Windows.Forms;
using OUTM;
using MISC;
using DAT;
using MAGL;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		#region "Kosy_Move Circle"
		/// <summary>
		/// Motor packs two motor indexes in bits 4–5 and 2–3 and a code in bits 0–1. Dreh packs two
		/// axis indexes in bits 6–7 and 4–5 plus direction bits 1 and 0. When A.StopFlag or the
		/// NoMove option is set, nothing is sent and ErrorFlag stays 0; otherwise ErrorFlag is
		/// whatever RunKreisSlow reports.
		/// </summary>
		public void Kreis(int DirFlag, int Motor, int Dreh, int DeltaX, int DeltaY, int Radius, int KreisSumme, int GesamtSchritte, out int ErrorFlag)
		{
			double Vorteiler = 0;
			int Vorteiler1;
			double VGKosyMax = 0;
			int Steps_M;
			int Break_M;
			int DeltaX_M;
			int DeltaY_M;
			int MotA;
			int MotB;
			int Code;
			int DrehA;
			int DrehB;
			int Flags;
			int StepsUsed = 0;
			int Speed0;
			int Speed0_Mod;
			int Speed1;
			int Speed3;
			// Indexed by axis number, so DrehA and DrehB must stay below 3; each used slot holds
			// that axis's direction as 0 or -1.
			int[] IWrk = new int[3];
			ErrorFlag = 0;

			if (A.StopFlag)
			{
				return;
			}

			// These copies of the caller's step total, error-term seed and start offsets are what
			// RunKreisSlow sends unchanged.
			Steps_M = GesamtSchritte;
			Break_M = KreisSumme;
			DeltaX_M = DeltaX;
			DeltaY_M = DeltaY;

			if ((COMD.ControlProps & (uint)OptionFlags.NoMove) == (uint)OptionFlags.NoMove)
			{
				return;
			}

			// Example: Motor 0x1A gives MotA 1, MotB 2 and Code 2.
			MotA = (Motor & 0x30) / 16;
			MotB = (Motor & 0x0C) / 4;
			Code = Motor & 0x03;
			// Example: Dreh 0x93 gives DrehA 2, DrehB 1, and both direction bits set.
			DrehA = (Dreh & 0xC0) / 64;
			DrehB = (Dreh & 0x30) / 16;
			// Speed0 is the fixed ramp start used when neither LineEnds nor FullRamp is set;
			// Vorteiler1 stays 1 unless the slow Vector case replaces it.
			Speed0 = 100;
			Vorteiler1 = 1;
			// Starting speed: with LowSpeed at 1000 and no LineEnds, the circle maximum is used,
			// or a fixed 250 without FullRamp. Otherwise LowSpeed/1.11 goes to StepsUsed, or to
			// VGKosyMax when Vector is set, which leaves StepsUsed at 0.
			if ((A.LowSpeed == 1000) && ((COMD.ControlProps & (uint)OptionFlags.LineEnds) == 0))
			{
				StepsUsed = Math.Max(1, A.VGKreisMax);
				VGKosyMax = Math.Max(1, A.VGKreisMax);
				if ((COMD.ControlProps & (uint)OptionFlags.LineEnds) == 0)
				{
					if ((COMD.ControlProps & (uint)OptionFlags.FullRamp) == 0)
					{
						StepsUsed = 250;
					}
				}
			}
			else
			{
				if ((COMD.ControlProps & (uint)OptionFlags.Vector) == 0)
				{
					StepsUsed = (int)Math.Max(1, A.LowSpeed / 1.11);
				}
				else
				{
					VGKosyMax = Math.Max(0.01, A.LowSpeed / 1.11);
				}
			}

			// (Dreh & 0x02)/2 and (Dreh & 0x01) are each 0 or 1, so the negation stores 0 or -1.
			// If DrehA equals DrehB, the second write wins.
			IWrk[DrehA] = -(Dreh & 0x02) / 2;
			IWrk[DrehB] = -(Dreh & 0x01);
			// DirFlag 0 maps Code 0–3 to 33, 30, 27 or 24; any other DirFlag maps it to 24, 21, 18
			// or 15.
			if (DirFlag == 0)
			{
				Code = 33 - Code * 3;
			}
			else
			{
				Code = 24 - Code * 3;
			}
			// One bit per moving axis. Example: DrehA 0 and DrehB 2 give 1|4 = 5. Without
			// MitZAchse the mask leaves 1; with it, 16 is added to give 21.
			Flags = (int)Math.Pow(2, DrehA);
			Flags |= (int)Math.Pow(2, DrehB);
			if (A.MitZAchse)
			{
				Flags += 16;
			}
			else
			{
				Flags &= 0x03;
			}
			// Repacks into one byte for RunKreisSlow: MotB in bits 0–1, MotA in 2–3, DrehB in 4–5,
			// DrehA in 6–7.
			MotA = MotB + 4 * MotA + 16 * DrehB + 64 * DrehA;

			// Each branch below sets Speed0_Mod, StepsUsed and Speed1 for RunKreisSlow. Speed3
			// becomes 3, with all three values equal, when the target is at or below the ramp
			// start, and 0 when a ramp is run.
			if ((COMD.ControlProps & (uint)OptionFlags.LineEnds) == 0)
			{
				if ((COMD.ControlProps & (uint)OptionFlags.FullRamp) == 0)
				{
					// Scales by the brake percentages; for example, 250 at BremsFaktor 80 gives
					// 200. The Z factor also applies when the low Motor bits are below 2, which
					// for calls from KreisUndBogen means motor 2 lies in the arc's plane.
					StepsUsed = Math.Max(1, A.BremsFaktor * StepsUsed / 100);
					if ((Motor & 0x03) < 0x2)
					{
						StepsUsed = Math.Max(1, A.BremsZFaktor * StepsUsed / 100);
					}
					StepsUsed = Math.Min(StepsUsed, 250);

					if (StepsUsed <= Speed0)
					{
						Speed0_Mod = StepsUsed;
						Speed1 = StepsUsed;
						Speed3 = 3;
					}
					else
					{
						Speed0_Mod = Speed0;
						Speed1 = StepsUsed - Speed0_Mod + 1;
						Speed3 = 0;
						// The ramp must fit the arc. Example: StepsUsed 250 gives Speed1 151; with
						// GesamtSchritte 40 that is at least 139, so the target drops to 139 and
						// Speed1 to 40.
						if (Speed1 >= GesamtSchritte + Speed0_Mod - 1)
						{
							StepsUsed = GesamtSchritte + Speed0_Mod - 1;
							// An even target is lowered by one, so 140 becomes 139.
							if ((StepsUsed & 0x1) == 0)
							{
								StepsUsed -= 1;
							}

							if (StepsUsed <= Speed0)
							{
								Speed0_Mod = StepsUsed;
								Speed1 = StepsUsed;
								Speed3 = 3;
							}
							else
							{
								Speed1 = StepsUsed - Speed0_Mod + 1;
							}
						}
					}
				}
				else
				{
					// FullRamp: cap at the circle maximum, apply the brake percentages, divide by
					// the axis factor (the Z factor when motor 2 is in the plane), then cap at
					// 1000. The ramp start comes from A.KosyRampeStart instead of 100.
					StepsUsed = Math.Min(StepsUsed, A.VGKreisMax);

					StepsUsed = Math.Max(1, A.BremsFaktor * StepsUsed / 100);
					if ((Motor & 0x03) < 0x2)
					{
						StepsUsed = System.Math.Max(1, A.BremsZFaktor * StepsUsed / 100);
						Vorteiler = System.Math.Max(A.AchsFaktorX_100, A.AchsFaktorZ_100);
						StepsUsed = (int)(StepsUsed / A.AchsFaktorZ_100);
					}
					else
					{
						StepsUsed = (int)(StepsUsed / A.AchsFaktorX_100);
						Vorteiler = A.AchsFaktorX_100;
					}
					StepsUsed = Math.Min(StepsUsed, 1000);

					if (StepsUsed <= A.KosyRampeStart)
					{
						Speed0_Mod = StepsUsed;
						Speed1 = StepsUsed;
						Speed3 = 3;
					}
					else
					{
						Speed0_Mod = A.KosyRampeStart;
						Speed1 = StepsUsed - Speed0_Mod + 1;
						Speed3 = 0;

						// Here the ramp is compared with GesamtSchritte alone; the shortened
						// target is GesamtSchritte plus the ramp start minus 1, made odd.
						if (Speed1 >= GesamtSchritte)
						{
							StepsUsed = GesamtSchritte + Speed0_Mod - 1;
							if ((StepsUsed & 0x1) == 0)
							{
								StepsUsed -= 1;
							}

							if (StepsUsed <= A.KosyRampeStart)
							{
								Speed0_Mod = StepsUsed;
								Speed1 = StepsUsed;
								Speed3 = 3;
							}
						}
						else
						{
							Speed1 = StepsUsed - Speed0_Mod + 1;
						}
					}
				}
			}
			else
			{
				// LineEnds without Vector scales the same way as the FullRamp branch. CalcSpeed,
				// given half the arc length, may change StepsUsed through its ref parameter, and
				// the ramp values are then worked out again from the result.
				if ((COMD.ControlProps & (uint)OptionFlags.Vector) == 0)
				{
					StepsUsed = Math.Min(StepsUsed, A.VGKreisMax);
					StepsUsed = Math.Max(1, A.BremsFaktor * StepsUsed / 100);
					if ((Motor & 0x03) < 0x2)
					{
						StepsUsed = Math.Max(1, A.BremsZFaktor * StepsUsed / 100);
						Vorteiler = Math.Max(A.AchsFaktorX_100, A.AchsFaktorZ_100);
						StepsUsed = (int)(StepsUsed / A.AchsFaktorZ_100);
					}
					else
					{
						StepsUsed = (int)(StepsUsed / A.AchsFaktorX_100);
						Vorteiler = A.AchsFaktorX_100;
					}
					StepsUsed = Math.Min(StepsUsed, 1000);

					if (StepsUsed <= A.KosyRampeStart)
					{
						Speed0_Mod = StepsUsed;
						Speed1 = StepsUsed;
						Speed3 = 3;
					}
					else
					{
						Speed0_Mod = A.KosyRampeStart;
						Speed1 = StepsUsed - Speed0_Mod + 1;
						Speed3 = 0;
						CalcSpeed(Speed0_Mod, ref StepsUsed, GesamtSchritte / 2);

						if (StepsUsed <= A.KosyRampeStart)
						{
							Speed0_Mod = StepsUsed;
							Speed1 = StepsUsed;
							Speed3 = 3;
						}
						else
						{
							Speed1 = StepsUsed - Speed0_Mod + 1;
						}
					}
				}
				else
				{
					// LineEnds with Vector keeps the same limits in double precision with a 0.01
					// floor, so speeds below one whole unit survive until GetSlowSpeedParam.
					VGKosyMax = Math.Min(VGKosyMax, A.VGKreisMax);

					VGKosyMax = VGKosyMax * A.BremsFaktor / 100.0;
					VGKosyMax = (VGKosyMax * 100.0 + 0.5) / 100.0;
					VGKosyMax = Math.Max(0.01, VGKosyMax);
					if ((Motor & 0x03) < 0x2)
					{
						VGKosyMax = Math.Max(0.01, VGKosyMax * A.BremsZFaktor / 100.0);
						Vorteiler = Math.Max(A.AchsFaktorX_100, A.AchsFaktorZ_100);
						VGKosyMax /= A.AchsFaktorZ_100;
					}
					else
					{
						VGKosyMax /= A.AchsFaktorX_100;
						Vorteiler = A.AchsFaktorX_100;
					}
					VGKosyMax = (VGKosyMax * 100.0 + 0.5) / 100.0;
					VGKosyMax = Math.Max(0.01, Math.Min(VGKosyMax, 1000));

					// At or below the ramp start, the speed in hundredths goes to
					// GetSlowSpeedParam, whose base-to-divisor ratio approximates it. Example: 1.5
					// becomes 150, giving base 3 and divisor 2.
					if (VGKosyMax <= A.KosyRampeStart)
					{
						GetSlowSpeedParam((int)(VGKosyMax * 100.0), out StepsUsed, out Vorteiler1);
						Speed0_Mod = StepsUsed;
						Speed1 = StepsUsed;
						Speed3 = 3;
						VGKosyMax = StepsUsed / Vorteiler1;
					}
					else
					{
						// Above the ramp start, the speed is rounded to whole steps with divisor 1
						// and then limited by CalcSpeed, as in the non-Vector branch.
						StepsUsed = (int)(VGKosyMax + 0.5);
						Vorteiler1 = 1;
						Speed0_Mod = A.KosyRampeStart;
						Speed1 = StepsUsed - Speed0_Mod + 1;
						Speed3 = 0;
						CalcSpeed(Speed0_Mod, ref StepsUsed, GesamtSchritte / 2);

						if (StepsUsed <= A.KosyRampeStart)
						{
							Speed0_Mod = StepsUsed;
							Speed1 = StepsUsed;
							Speed3 = 3;
						}
						else
						{
							Speed1 = StepsUsed - Speed0_Mod + 1;
						}
						VGKosyMax = StepsUsed;
					}
					VGKosyMax = VGKosyMax * Vorteiler * 1.11;
					VGKosyMax = (VGKosyMax * 100.0 + 0.5) / 100.0;
				}
			}
			// Speed3 is sent as Flag, Speed0_Mod as Zeiger, StepsUsed as Beschleunigung and Speed1
			// as Verzoegerung.
			RunKreisSlow(Code, Flags, Speed3, Speed0_Mod, StepsUsed, Speed1, MotA, IWrk[DrehA], IWrk[DrehB],
				Vorteiler1, Steps_M, Radius, Break_M, DeltaX_M, DeltaY_M, out ErrorFlag);
			Array.Clear(IWrk, 0, IWrk.Length);
		}

		/// <summary>
		/// SollSpeed is in hundredths. Because Basis is Vorzahl/100 and Divisor is Vorzahl/Wrk,
		/// their ratio equals the snapped speed Wrk/100. Speeds of 12500 or more skip the search
		/// and return the rounded hundreds with divisor 1.
		/// </summary>
		private void GetSlowSpeedParam(int SollSpeed, out int Basis, out int Divisor)
		{
			int Vorzahl;
			int Vorteiler;
			int Wrk;
			int i;

			i = 0;
			// Below 250 the value is kept, but at least 1. From 2500 up to 12500 it is snapped to
			// a grid of 50.
			if (SollSpeed < 250)
			{
				Wrk = Math.Max(1, SollSpeed);
			}
			else if (SollSpeed < 2500)
			{
				Wrk = (int)((SollSpeed / 10.0 + 0.5) * 10.0);
			}
			else if (SollSpeed < 12500)
			{
				// Example: 3380 has remainder 80 and becomes 3400; 3330 becomes 3350; 3310 becomes
				// 3300.
				Wrk = SollSpeed / 100 * 100;
				i = SollSpeed % 100;

				if (i < 25)
				{
				}
				else if (i < 75)
				{
					Wrk += 50;
				}
				else
				{
					Wrk += 100;
				}
			}
			else
			{
				Basis = (int)(SollSpeed / 100.0 + 0.5);
				Divisor = 1;
				return;
			}

			// Finds the smallest multiple of 100, starting from 200, that Wrk divides; the loop
			// ends because 200·Wrk always qualifies. Example: Wrk 150 gives 300, divisor 2, base
			// 3; Wrk 3400 gives divisor 1, base 34.
			Vorzahl = 200;

			if (Vorzahl % Wrk != 0)
			{
				while (Vorzahl % Wrk != 0)
				{
					Vorzahl += 100;
				}

				Vorteiler = Vorzahl / Wrk;
			}
			else
			{
				Vorteiler = Vorzahl / Wrk;
			}
			Basis = Vorzahl / 100;
			Divisor = Vorteiler;
		}

		/// <summary>
		/// SendByte takes no error code, so on the live path ErrorCode reflects only SendBef, the
		/// SendInt and SendLong calls, and the waits. On the spool path, each field is written only
		/// if every earlier one succeeded.
		/// </summary>
		private void RunKreisSlow(int Code, int Flags, int Flag, int Zeiger, int Beschleunigung, int Verzoegerung, int Mot, int Dir1, int Dir2, int Divisor, int Schritte, int Radius, int Summe, int DX, int DY, out int ErrorCode)
		{
			ErrorCode = 0;
			// Send command (0x22)
			if (!A.SpoolInProgress)
			{
				// After the command come the fields. The ramp part has three forms: three bytes
				// with neither LineEnds nor FullRamp; two ints with FullRamp, leaving Verzoegerung
				// unsent; or two ints plus Divisor − 1 as a byte with LineEnds and Vector.
				myOutCOM.SendBef((byte)Execute.KOSYMOVEKREIS, (byte)Coms.RUN, out ErrorCode, 1000);

				if (ErrorCode == 0)
				{
					myOutCOM.SendByte(Code);
					myOutCOM.SendByte(Flags);
					myOutCOM.SendByte(Flag);
					if ((COMD.ControlProps & (uint)OptionFlags.LineEnds) == 0)
					{
						if ((COMD.ControlProps & (uint)OptionFlags.FullRamp) == 0)
						{
							myOutCOM.SendByte(Zeiger);
							myOutCOM.SendByte(Beschleunigung);
							myOutCOM.SendByte(Verzoegerung);
						}
						else
						{
							myOutCOM.SendInt(Zeiger, ref ErrorCode);
							myOutCOM.SendInt(Beschleunigung, ref ErrorCode);
						}
					}
					else
					{
						myOutCOM.SendInt(Zeiger, ref ErrorCode);
						myOutCOM.SendInt(Beschleunigung, ref ErrorCode);
						if ((COMD.ControlProps & (uint)OptionFlags.Vector) == (uint)OptionFlags.Vector)
						{
							myOutCOM.SendByte(Math.Max(0, Divisor - 1));
						}
					}
					myOutCOM.SendByte(Mot);
					myOutCOM.SendByte(Dir1);
					myOutCOM.SendByte(Dir2);
					// Five long fields (step total, radius, error-term seed and the two start
					// offsets) follow the motor and direction bytes.
					myOutCOM.SendLong(Schritte, ref ErrorCode);
					myOutCOM.SendLong(Radius, ref ErrorCode);
					myOutCOM.SendLong(Summe, ref ErrorCode);
					myOutCOM.SendLong(DX, ref ErrorCode);
					myOutCOM.SendLong(DY, ref ErrorCode);
					// Only after a send with no error is DONE awaited, and HandleStep runs only
					// after DONE arrives without error.
					if (ErrorCode == 0)
					{
						myOutCOM.WaitCode((byte)Resp.DONE, out ErrorCode);

						if (ErrorCode == 0)
						{
							myOutCOM.HandleStep(ref ErrorCode);
						}
					}
				}
			}
			else
			{
				// The spool always writes the ramp values as ints, and its divisor byte depends on
				// Vector alone, so this layout matches the live one only when LineEnds is set.
				myOutCOM.SpoolByte((byte)Execute.KOSYMOVEKREIS, ref ErrorCode);

				if (ErrorCode == 0)
				{
					myOutCOM.SpoolByte(Code, ref ErrorCode);
					if (ErrorCode == 0)
					{
						myOutCOM.SpoolByte(Flags, ref ErrorCode);
						if (ErrorCode == 0)
						{
							myOutCOM.SpoolByte(Flag, ref ErrorCode);
							if (ErrorCode == 0)
							{
								myOutCOM.SpoolInt(Zeiger, ref ErrorCode);
								if (ErrorCode == 0)
								{
									myOutCOM.SpoolInt(Beschleunigung, ref ErrorCode);
									if (ErrorCode == 0)
									{
										if ((COMD.ControlProps & (uint)OptionFlags.Vector) == (uint)OptionFlags.Vector)
										{
											myOutCOM.SpoolByte(Math.Max(0, Divisor - 1), ref ErrorCode);
										}
										if (ErrorCode == 0)
										{
											myOutCOM.SpoolByte(Mot, ref ErrorCode);
											if (ErrorCode == 0)
											{
												myOutCOM.SpoolByte(Dir1, ref ErrorCode);
												if (ErrorCode == 0)
												{
													myOutCOM.SpoolByte(Dir2, ref ErrorCode);
													if (ErrorCode == 0)
													{
														myOutCOM.SpoolLong(Schritte, ref ErrorCode);
														if (ErrorCode == 0)
														{
															myOutCOM.SpoolLong(Radius, ref ErrorCode);
															if (ErrorCode == 0)
															{
																myOutCOM.SpoolLong(Summe, ref ErrorCode);
																if (ErrorCode == 0)
																{
																	myOutCOM.SpoolLong(DX, ref ErrorCode);
																	if (ErrorCode == 0)
																	{
																		myOutCOM.SpoolLong(DY, ref ErrorCode);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		#endregion

		#region "Kreis und Bogen"
		/// <summary>
		/// Ebene 2, 1 and 0 select the XY, XZ and YZ planes; any other value leaves all motors at 0
		/// and flips nothing. ErrorCode is KreisParamError when the start and end radii differ by
		/// more than 3 steps, KreisParamZeroStep when the arc count comes out 0, and otherwise
		/// whatever Kreis returns.
		/// </summary>
		public void KreisUndBogen(int Ebene, int DrehRichtung, double Start1, double Start2, double Mitte1, double Mitte2, double End1, double End2, out int ErrorCode)
		{
			int Modus = 0;
			int KreisModus = 0;
			int Mot1 = 0;
			int Mot2 = 0;
			int Mot3 = 0;
			int IWrk;
			double DWrk1;
			double DWrk2;
			double Schritte1 = 0.0;
			double Schritte2 = 0.0;
			int MotTemp = 0;
			int Vorwaerts = 0;
			int Rueckwaerts = 0;
			int Radius = 0;
			int Senkr_Abw = 0;
			int Tan_Abw = 0;
			int Quadranten = 0;
			int Bogen = 0;
			double Winkel = 0.0;
			double Winkel1 = 0.0;
			int Hypothenuse_Vorher = 0;
			int Hypothenuse_Nachher = 0;

			//=============================================
			// Für emulierten Betrieb werden die Koordinaten
			// so vorbereitet, dass es mit tatsächlichen
			// Bewegungen identisch ist
			//=============================================
			Start1 = (int)(Start1 / A.AchsFaktorX + 0.5);
			// All coordinates, whatever the plane, are divided by the X axis factor.
			Start2 = (int)(Start2 / A.AchsFaktorX + 0.5);
			Mitte1 = (int)(Mitte1 / A.AchsFaktorX + 0.5);
			Mitte2 = (int)(Mitte2 / A.AchsFaktorX + 0.5);
			End1 = (int)(End1 / A.AchsFaktorX + 0.5);
			End2 = (int)(End2 / A.AchsFaktorX + 0.5);
			// Fehlerflag initialisieren
			ErrorCode = 0;
			// Ebene unterscheiden: XY,ZY oder XZ
			// Motoren (1,2 und 3) bestimmen
			switch (Ebene)
			{
				case 2:
					// XY-Ebene
					Mot1 = 0;
					Mot2 = 1;
					Mot3 = 2;
					break;
				case 1:
					// XZ-Ebene
					Mot1 = 0;
					Mot2 = 2;
					Mot3 = 1;
					// Negating the second axis mirrors the plane and so reverses the turning
					// sense, which is why DrehRichtung is inverted to match.
					End2 = -End2;
					Start2 = -Start2;
					Mitte2 = -Mitte2;
					if ((DrehRichtung == 0))
					{
						DrehRichtung = 1;
					}
					else
					{
						DrehRichtung = 0;
					}
					break;
				case 0:
					// YZ-Ebene
					Mot1 = 1;
					Mot2 = 2;
					Mot3 = 0;
					End2 = -End2;
					Start2 = -Start2;
					Mitte2 = -Mitte2;
					if ((DrehRichtung == 0))
					{
						DrehRichtung = 1;
					}
					else
					{
						DrehRichtung = 0;
					}
					break;
			}
			DWrk1 = End1 - Mitte1;
			DWrk2 = End2 - Mitte2;
			//=============================
			// Gemessen und berechneter Radius
			// dürfen nicht stark abweichen
			//=============================
			IWrk = (int)(TrigonometrieGeometrie.Pythagora(Start1 - Mitte1, Start2 - Mitte2) + 0.5);
			Hypothenuse_Nachher = (int)(TrigonometrieGeometrie.Pythagora(DWrk1, DWrk2) + 0.5);
			//=============================
			// Radiusfehler zu groß ???
			//=============================
			if (IWrk < (Hypothenuse_Nachher - 3) || IWrk > (Hypothenuse_Nachher + 3))
			{
				ErrorCode = (int)ErrorCodes.KreisParamError;
			}
			else
			{
				//===============================
				// Winkel vom Mittelpunkt aus
				// zum Start- und Endpunkt
				//===============================
				Winkel = TrigonometrieGeometrie.DrehWink(Start1 - Mitte1, Start2 - Mitte2);
				Winkel1 = TrigonometrieGeometrie.DrehWink(End1 - Mitte1, End2 - Mitte2);
				//=======================================
				// Drehrichtung beachten:
				// Winkel1 wird bis 2PI erhöht
				// und dann neu berechnet
				//=======================================
				Winkel1 = Winkel1 - Winkel;
				if (Winkel1 < 0)
				{
					Winkel1 = Winkel1 + 6.283185f;
				}

				if (DrehRichtung == 0)
				{
					Winkel1 = 6.283185f - Winkel1;
				}
				// Wenn volle Breite , dann komplett 2PI
				if (Winkel1 == 0)
				{
					Winkel1 = 6.283185f;
				}
				//===========================
				// Differenz zwischen Mittel-
				// punkt und Start
				//===========================
				Vorwaerts = (int)(Mitte1 - Start1);
				Rueckwaerts = (int)(Mitte2 - Start2);
				// Hypothenuse
				Hypothenuse_Vorher = (int)(TrigonometrieGeometrie.Pythagora(DWrk1, DWrk2) + 0.5);
				// Radius is the end radius times √2 and counts once per quarter turn in Bogen.
				// Example: centre (0,0), start and end at (100,0): Radius is 141, Vorwaerts ends
				// at 0, Rueckwaerts at 100, Winkel at 0, and the 2π sweep gives Quadranten 4, so
				// Bogen = 4·141 = 564.
				Radius = (int)(Hypothenuse_Vorher * 1.414214f);
				// Swap Vorwaerts und Rueckwaerts
				if ((Vorwaerts > 0 && Rueckwaerts <= 0) || (Vorwaerts <= 0 && Rueckwaerts > 0))
				{
					// Offsets of opposite sign are swapped before both are made positive.
					// DrehRichtung 1 swaps them again, and a zero Rueckwaerts is swapped away, so
					// the Atan divisor is nonzero whenever either offset is.
					Allgemein.Swap(ref Vorwaerts, ref Rueckwaerts);
				}
				Vorwaerts = Math.Abs(Vorwaerts);
				Rueckwaerts = Math.Abs(Rueckwaerts);
				// Swap Vorwaerts und Rueckwaerts auf KOSY
				if (DrehRichtung == 1)
				{
					Allgemein.Swap(ref Vorwaerts, ref Rueckwaerts);
				}
				if (Rueckwaerts == 0)
				{
					Allgemein.Swap(ref Vorwaerts, ref Rueckwaerts);
				}
				// Tan_Abw ist der Schritt in Richtung M1
				Tan_Abw = Vorwaerts;
				// senkrecht wird komplett reduziert
				Senkr_Abw = Hypothenuse_Vorher - Rueckwaerts;
				// Hypothenusenwinkel
				Winkel = Math.Atan((double)Vorwaerts / (double)(Rueckwaerts));
				// > 45 Grad? , dann Vorwaerts direkt ausrechnen
				if (Winkel > 0.785398f)
				{
					// Tan_Abw keeps the earlier value, so only Bogen sees this replacement.
					Vorwaerts = Radius - Rueckwaerts;
				}
				// Winkel mit Winkel1 aufsummieren
				Winkel1 = Winkel1 + Winkel;
				// Winkel / pi/2
				Quadranten = (int)(Winkel1 / 1.570796f);
				// neuen Winkel ausrechnen
				Winkel1 -= Quadranten * 1.570796f;
				// > pi/4 ? , Diff auf Quadranten draufzaehlen
				if (Winkel1 > 0.785398f)
				{
					// A remainder above π/4 counts as one more quarter turn and leaves a negative
					// remainder, so the sine term in Bogen subtracts.
					Quadranten += 1;
					Winkel1 -= 1.570796f;
				}
				// breche Umfang herunter
				Bogen = Quadranten * Radius + (int)(System.Math.Sin(Winkel1) * (float)Hypothenuse_Vorher) - Vorwaerts;
				//===========================
				// Unterscheide 4 Quadranten
				// und Drehrichtung
				//===========================
				// Bezugsebene
				DWrk1 = (Mitte1 - Start1);
				DWrk2 = (Mitte2 - Start2);
				// Bogen = 0 ?
				if (Bogen == 0)
				{
					ErrorCode = (int)ErrorCodes.KreisParamZeroStep;
				}
				else
				{
					// rechts-herum
					if (DrehRichtung == 0)
					{
						// Signs of centre minus start pick the quadrant code in the low two bits
						// of Modus. Example: DWrk1 −5 and DWrk2 −3 with DrehRichtung 0 in XY give
						// Modus 1 + 16 + 8 = 25.
						if (DWrk1 <= 0 && DWrk2 < 0)
						{
							Modus = 1 + 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
						}
						else if (DWrk1 < 0 && DWrk2 >= 0)
						{
							Modus = 3 + 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
							// In two quadrants of each direction Mot1 and Mot2 are swapped after
							// Modus is built, so MotTemp lists them in the opposite order to
							// Modus.
							Allgemein.Swap(ref Mot1, ref Mot2);
						}
						else if (DWrk1 >= 0 && DWrk2 > 0)
						{
							Modus = 2 + 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
						}
						else
						{
							Modus = 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
							Allgemein.Swap(ref Mot1, ref Mot2);
						}
					}
					else // links-herum
					{
						if (DWrk1 < 0 && DWrk2 <= 0)
						{
							Modus = 2 + 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
							Allgemein.Swap(ref Mot1, ref Mot2);
						}
						else if (DWrk1 <= 0 && DWrk2 > 0)
						{
							Modus = 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
						}
						else if (DWrk1 > 0 && DWrk2 >= 0)
						{
							Modus = 1 + 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
							Allgemein.Swap(ref Mot1, ref Mot2);
						}
						else
						{
							Modus = 3 + 64 * Mot1 + 16 * Mot2 + 4 * Mot3;
						}
					}
					// MotTemp holds Mot1 in bits 4–5, Mot2 in bits 2–3 and the motor outside the
					// plane in bits 0–1, matching how Kreis unpacks Motor.
					MotTemp = 16 * Mot1 + 4 * Mot2 + Mot3;
					Schritte1 = Tan_Abw;
					// Schritte2 equals Rueckwaerts, since Senkr_Abw is the radius minus
					// Rueckwaerts.
					Schritte2 = Hypothenuse_Vorher - Senkr_Abw;
					// Seeds Kreis's KreisSumme from radius R, Senkr_Abw S and Tan_Abw T as R +
					// 2S(R − (S+1)/2) − T² − 1. With S and T both 0 this is R − 1, so 99 for
					// radius 100.
					KreisModus = Hypothenuse_Vorher + (int)(2.0 * Senkr_Abw * (Hypothenuse_Vorher - (Senkr_Abw + 1.0) / 2.0) - (double)Tan_Abw * (double)Tan_Abw) - 1;
					// While spooling, EmulKreis receives the same values before Kreis spools the
					// command; the returned error code comes from Kreis.
					if (A.SpoolInProgress)
					{
						EmulKreis(DrehRichtung & 1, MotTemp, Modus, (int)Schritte1, (int)Schritte2, Hypothenuse_Vorher, KreisModus, Bogen);
					}
					Kreis(DrehRichtung & 1, MotTemp, Modus, (int)Schritte1, (int)Schritte2, Hypothenuse_Vorher, KreisModus, Bogen, out ErrorCode);
				}
			}
		}

		#endregion
	}
}
