/*
 * Moves one axis in a single straight run, from its current position down to AntastWeg or, on some
 * paths, up to PosMax minus AntastWeg. The first of X (0x01), Y (0x02) or Z (0x04) set in Motor is
 * the axis that moves. Bits 0x2000, 0x4 and 0x20 of DAT.COMD.ControlProps, tested in that order,
 * pick one of four ways to work out the speed and ramp and to lay out the bytes sent. Each way
 * writes DAT.A.RealLowSpeed and raises OnMoveKosy_ValueChanged(8). It then runs the same myOutCOM
 * sequence: a speed command byte, a wait for code 0x16, the move parameters, a wait for code 0x06
 * and HandleStep.
 */
using System.Windows.Forms;
using System;

using DEV_UTILS;
using OUTM;


namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
		#region HomeFahrt
		//-------------------------------------------------------------------------
		public void HomeGeradeNeu (int Motor, out int ErrorCode)
		{
			float				ExpPulse, StdVorlaufzeit;
			int					PosX, PosY, PosZ;
			double				APulse_100 = 0;
			double				MinWeg;
			int					RampDist = 0;
			float				APulse;
			// Distance is the step count of the moving axis. Distance2 and Distance3 take the
			// other two Pos values, which are still 0 because each branch sets only the chosen
			// axis.
			int					Distance = 0;
			int					Distance2 = 0;
			int					Distance3 = 0;
			// MotorUse starts as the caller's bitmask. It is then replaced by the motor code that
			// is sent: 0x1 for X, 0x2 for Y, 0x14 for Z.
			int					MotorUse;
			int					Timerwert;
			int					StepTime;
			int					MinStepTime;
			// StepCount starts at 0 because two of the formats leave it untouched when no ramp is
			// needed, and send it that way.
			int					StepCount = 0;
			int					AntastX = 0;
			int					AntastY = 0;
			int					AntastZ = 0;
			int					Factorial;
			int					OutSpeedValue = 0;
			// PosAchse holds the axis index 0, 1 or 2 until it is turned into the selector byte
			// sent after the ready code.
			int					PosAchse = 0;
			int					EndAchse;
			int					Dir;
			int					EndFreq;
			int					RampCount = 0;
			int					SpeedWert1, SpeedWert2, SpeedWert3;
			// ErrorCode is an out parameter, so it must be set before any return. Returns for
			// StopFlag, an out-of-range position or a zero step count therefore report 0. A
			// non-zero code comes only from SpielAusgleich or the myOutCOM calls.
			ErrorCode = 0;

			// A set bit 0x2000 selects the CalcSpeedWerte format in the outer else. Otherwise bit
			// 0x4 selects the CalcSpeed format, and after that bit 0x20 chooses between the
			// VG00Max1Achs format and the fixed-pulse format that follows.
			if ((DAT.COMD.ControlProps & 0x2000) == 0x0)
			{
				if ((DAT.COMD.ControlProps & 0x4) == 0x0)
				{
					if ((DAT.COMD.ControlProps & 0x20) == 0x0)
					{ 
						PosX = 0;
						PosY = 0;
						PosZ = 0;
						MotorUse = Motor;

						// The fixed-pulse format starts from 4500 pulses. MinStepTime 100 is the
						// largest StepTime that is sent with no ramp.
						ExpPulse = 4500;
						StdVorlaufzeit = 100;
						MinStepTime = (int) StdVorlaufzeit;

						// ExpMin and ExpProzent are used only when ExpPulse exceeds 2500. StepTime
						// is then the number of ExpProzent units above ExpMin.
						float ExpMin = 1000;
						float ExpProzent = 14f;

						AntastX = 0;
						AntastY = 0;
						AntastZ = 0;

						// BremsFaktor is a percentage. For example, 50 turns 4500 into 2250, which
						// takes the lower branch below.
						ExpPulse = (ExpPulse * DAT.A.BremsFaktor) / 100;

						if (DAT.A.StopFlag == true) return; 

						// X is tested before Y and Y before Z, so a Motor with several bits set
						// moves only the first. A Motor with none of these bits returns.
						if ((MotorUse & 0x01) != 0x0) // X
						{
							AntastX = 0x01;

							// The axis must be above AntastWeg and no further than PosMaxX. For
							// example, PosIstX 52, AntastWeg 2 and AchsFaktorX 0.5 give PosX 100
							// and RampDist 50.
							if ((DAT.A.PosIstX > DAT.A.AntastWeg) && (DAT.A.PosIstX <= DAT.A.PosMaxX))
							{
								MotorUse = 0x1;
								MinWeg = DAT.A.PosIstX - DAT.A.AntastWeg;
								PosX = (int) (MinWeg / DAT.A.AchsFaktorX);

								PosAchse = 0x00;
								EndAchse = 0x01;
								Dir = 0x02;

								Distance = PosX;
								// RampDist is half the step count. The ramp checks below clamp
								// StepCount against it.
								RampDist = PosX / 2;
								Distance2 = PosY;
								Distance3 = PosZ;
							}
							else return;
						}
						else if ((MotorUse & 0x02) != 0x0) // Y
						{
							AntastY = 0x01;

							if ((DAT.A.PosIstY > DAT.A.AntastWeg) && (DAT.A.PosIstY <= DAT.A.PosMaxY))
							{
								MotorUse = 0x2;
								MinWeg = DAT.A.PosIstY - DAT.A.AntastWeg;
								PosY = (int) (MinWeg / DAT.A.AchsFaktorY);

								PosAchse = 0x01;
								EndAchse = 0x00;
								Dir = 0x02;

								Distance = PosY;
								RampDist = PosY / 2;
								Distance2 = PosX;
								Distance3 = PosZ;
							}
							else return;
						}
						else if ((MotorUse & 0x04) != 0x0) // Z
						{
							AntastZ = 0x01;

							// For Z the pulse value is also scaled by BremsZFaktor, so BremsFaktor
							// 50 and BremsZFaktor 50 turn 4500 into 1125. This happens before the
							// range check.
							ExpPulse = (ExpPulse * DAT.A.BremsZFaktor) / 100;

							if ((DAT.A.PosIstZ > DAT.A.AntastWeg) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ))
							{
								// The Z code 0x14 still matches the later (MotorUse & 0x04) tests.
								MotorUse = 0x14;
								MinWeg = DAT.A.PosIstZ - DAT.A.AntastWeg;
								PosZ = (int) (MinWeg / DAT.A.AchsFaktorZ);

								PosAchse = 0x02;
								EndAchse = 0x00;
								Dir = 0x01;

								Distance = PosZ;
								RampDist = PosZ / 2;
								Distance2 = PosX;
								Distance3 = PosY;
							}
							else return;
						}
						else return;

						// Up to 2500, StepTime is a tenth of ExpPulse and at least 1. For example,
						// 2250 gives 225. That exceeds MinStepTime, so Timerwert becomes 100,
						// StepCount 126 and Factorial 0.
						if (ExpPulse <= 2500)
						{
							StepTime = (int) Math.Max (1f, ExpPulse / 10f);

							if (StepTime <= MinStepTime)
							{
								// When no ramp is needed, the timer value and step count both
								// equal StepTime and Factorial 3 is sent.
								Timerwert = StepTime;
								StepCount = Timerwert;
								Factorial = 3;
							}
							else
							{
								Timerwert = MinStepTime;
								StepCount = StepTime - Timerwert + 1;
								Factorial = 0;

								// If the ramp would take more than RampDist steps, StepTime is cut
								// to what RampDist allows and made odd. For example, RampDist 51
								// with Timerwert 100 gives 150, lowered to 149, and StepCount
								// becomes 50.
								if (StepCount >= RampDist)
								{
									StepTime = RampDist + Timerwert - 1;
									if ((StepTime & 0x01) == 0x0) StepTime--;

									// A cut StepTime at or below MinStepTime falls back to the
									// no-ramp setting.
									if (StepTime <= MinStepTime)
									{
										Timerwert = StepTime;
										StepCount = Timerwert;
										Factorial = 3;
									}
									else
									{
										StepCount = StepTime - Timerwert + 1;
									}
								}
							}

							// Only this branch adds 3 before the later multiply by 3. X, Y and Z
							// therefore send 9, 12 and 15 here, but 0, 3 and 6 from the branch for
							// ExpPulse above 2500.
							PosAchse += 3;

							myOutCOM.SendByte (0x21); // lastSpeed

							// For a non-zero Distance, APulse_100 works back to about StepTime:
							// Distance / (Distance / StepTime).
							APulse = (float) Distance / StepTime;
							APulse_100 = Distance / APulse;
						}
						else
						{
							// Above 2500, ExpPulse 4500 gives (4500 - 1000) / 14 = 250. If that
							// reaches RampDist, it is capped to RampDist and made odd.
							StepTime = (int) Math.Max (1f, ((ExpPulse - ExpMin) / ExpProzent));

							if (StepTime >= RampDist) 
							{
								StepTime = RampDist;
								if ((StepTime & 0x01) == 0x0) StepTime--;
							}

							// This branch always starts the timer at 1, so StepCount equals
							// StepTime.
							Timerwert = 1;
							StepCount = StepTime - Timerwert + 1;
							Factorial = 0;

							myOutCOM.SendByte (0x20); // StartVal

							// For any non-zero Distance, APulse_100 comes out as ExpMin + StepTime
							// * ExpProzent. For StepTime 250 that is 4500.
							APulse = Distance / (ExpMin + StepTime * ExpProzent);
							APulse_100 = Distance / APulse;
						}

						// The multiply by 3 forms the selector byte, the first byte sent after the
						// ready code.
						PosAchse = 3 * PosAchse;

						// RealLowSpeed is published before the handshake, so listeners see the
						// speed of the move that is about to start.
						DAT.A.RealLowSpeed = APulse_100;
						OnMoveKosy_ValueChanged (8);

						// Parameters are sent only after WaitCode returns 0 for code 0x16. Any
						// other result ends the method with that ErrorCode and sends nothing more.
						myOutCOM.WaitCode (0x16, out ErrorCode); // NCA_Step_Ready
						if (ErrorCode == 0)
						{
							// This format sends the selector, the motor code, Factorial,
							// Timerwert, StepTime and StepCount as bytes. Then come the three
							// Antast flags, with only the moving axis set to 1, and four longs
							// with RampDist second.
							myOutCOM.SendByte   (PosAchse);
							myOutCOM.SendByte   (MotorUse);
							myOutCOM.SendByte   (Factorial);
							myOutCOM.SendByte   (Timerwert);
							myOutCOM.SendByte   (StepTime);
							myOutCOM.SendByte   (StepCount);

							myOutCOM.SendByte   (AntastX);
							myOutCOM.SendByte   (AntastY);
							myOutCOM.SendByte   (AntastZ);

							myOutCOM.SendLong (Distance, ref ErrorCode);
							myOutCOM.SendLong (RampDist, ref ErrorCode);
							myOutCOM.SendLong (Distance2, ref ErrorCode);
							myOutCOM.SendLong (Distance3, ref ErrorCode);

							// HandleStep runs only after the controller acknowledges the
							// parameters with code 0x06. It receives ErrorCode by ref.
							myOutCOM.WaitCode (0x06, out ErrorCode); // OK_OUT
							if (ErrorCode == 0)
							{
								myOutCOM.HandleStep (ref ErrorCode);
							}
						}
					}
					else
					{
						// This format, chosen by bit 0x20, takes StepTime from VG00Max1Achs
						// instead of a fixed pulse value.
						PosX = 0;
						PosY = 0;
						PosZ = 0;
						MotorUse = Motor;
						OutSpeedValue = 0x07;

						if (DAT.A.StopFlag == true) return;

						// The base StepTime is VG00Max1Achs scaled by BremsFaktor percent, with a
						// minimum of 1. Each axis then applies its own braking percent and divides
						// by its AchsFaktor…_100. For example, 400 and 50 give 200, BremsXFaktor
						// 80 gives 160, and AchsFaktorX_100 2 gives 80.
						StepTime = Math.Max (1, (DAT.A.VG00Max1Achs * DAT.A.BremsFaktor) / 100);

						if ((MotorUse & 0x01) == 0x01)
						{
							if ((DAT.A.PosIstX > DAT.A.AntastWeg) && (DAT.A.PosIstX <= DAT.A.PosMaxX))
							{
								MotorUse = 0x1;

								PosX = (int) ((DAT.A.PosIstX - DAT.A.AntastWeg) / DAT.A.AchsFaktorX);
								// A step count that truncates to 0 returns without sending
								// anything.
								if (PosX == 0) return;

								StepTime = Math.Max (1, (StepTime * DAT.A.BremsXFaktor) / 100);
								StepTime = (int) (StepTime / DAT.A.AchsFaktorX_100);

								PosAchse = 0x00;
								EndAchse = 0x01;
								Dir = 0x02;

								Distance = PosX;
								RampDist = PosX / 2;
								Distance2 = PosY;
								Distance3 = PosZ;
							}
							else return;
						}
						else
						if ((MotorUse & 0x02) == 0x02)
						{
							if ((DAT.A.PosIstY > DAT.A.AntastWeg) && (DAT.A.PosIstY <= DAT.A.PosMaxY))
							{
								MotorUse = 0x2;
								if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

								PosY = (int) ((DAT.A.PosIstY - DAT.A.AntastWeg) / DAT.A.AchsFaktorY);
								if (PosY == 0) return;

								StepTime = Math.Max (1, (StepTime * DAT.A.BremsYFaktor) / 100);
								StepTime = (int) (StepTime / DAT.A.AchsFaktorY_100);

								PosAchse = 0x01;
								EndAchse = 0x00;
								Dir = 0x02;

								Distance = PosY;
								RampDist = PosY / 2;
								Distance2 = PosX;
								Distance3 = PosZ;
							}
							else
								{
									return;
								}
						}
						else
						{
							if ((MotorUse & 0x04) != 0x0)
							{
								if ((DAT.A.PosIstZ > DAT.A.AntastWeg) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ))
								{
									MotorUse = 0x14;
									if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

									PosZ = (int) ((DAT.A.PosIstZ - DAT.A.AntastWeg) / DAT.A.AchsFaktorZ);
									if (PosZ == 0) return;

									StepTime = Math.Max (1, (StepTime * DAT.A.BremsZFaktor) / 100);
									StepTime = (int) (StepTime / DAT.A.AchsFaktorZ_100);

									PosAchse = 0x02;
									EndAchse = 0x00;
									Dir = 0x01;

									Distance = PosZ;
									RampDist = PosZ / 2;
									Distance2 = PosX;
									Distance3 = PosY;
								}
								else return;
							}
						}

						// StepTime is capped at 1000 before the ramp check.
						StepTime = Math.Min (StepTime, 1000);

						// KosyRampeStart takes the place of the fixed 100 used above. At or below
						// it, StepCount stays 0. Above it, the same RampDist cut and odd rule
						// apply. For example, StepTime 80, KosyRampeStart 20 and RampDist 50 give
						// StepCount 61, so StepTime becomes 69 and StepCount 50.
						if (StepTime <= DAT.A.KosyRampeStart)
						{
							Timerwert = StepTime;
							Factorial = 3;
						}
						else
						{
							Timerwert = DAT.A.KosyRampeStart;
							StepCount = StepTime - Timerwert + 1;
							Factorial = 0;

							if (StepCount >= RampDist) 
							{
								StepTime = RampDist + Timerwert - 1;
								if ((StepTime & 0x01) == 0x0) StepTime--;

								if (StepTime <= DAT.A.KosyRampeStart)
								{
									Timerwert = StepTime;
									Factorial = 3;
								}
								else
								{
									StepCount = StepTime - Timerwert + 1;
								}
							}
						}

						// RealLowSpeed is StepTime times the axis factor, rounded to the nearest
						// whole number. StepTime 151 with AchsFaktorX 0.5 gives 76.
						if ((MotorUse & 0x01) == 0x01)
						{
							APulse_100 = (int) (StepTime * DAT.A.AchsFaktorX + 0.5);
						}
						else
						{
							if ((MotorUse & 0x02) == 0x02)
							{
								APulse_100 = (int) (StepTime * DAT.A.AchsFaktorY + 0.5);
							}
							else
							{
								if ((MotorUse & 0x04) == 0x04)
								{
									APulse_100 = (int) (StepTime * DAT.A.AchsFaktorZ + 0.5);
								}
							}
						}

						DAT.A.RealLowSpeed = (float) APulse_100;
						OnMoveKosy_ValueChanged (8);

						// The selector is 3 * (axis + 3), which gives 9, 12 or 15.
						PosAchse += 3;

						myOutCOM.SendByte (0x21); // lastSpeed

						PosAchse = 3 * PosAchse;

						DAT.A.RealLowSpeed = APulse_100;
						OnMoveKosy_ValueChanged (8);

						myOutCOM.WaitCode (0x16, out ErrorCode); // NCA_Step_Ready
						if (ErrorCode == 0)
						{
							// This uses the same byte layout as the fixed-pulse format.
							myOutCOM.SendByte   (PosAchse);
							myOutCOM.SendByte   (MotorUse);
							myOutCOM.SendByte   (Factorial);
							myOutCOM.SendByte   (Timerwert);
							myOutCOM.SendByte   (StepTime);
							myOutCOM.SendByte   (StepCount);

							myOutCOM.SendByte   (AntastX);
							myOutCOM.SendByte   (AntastY);
							myOutCOM.SendByte   (AntastZ);

							myOutCOM.SendLong   (Distance, ref ErrorCode);
							myOutCOM.SendLong   (RampDist, ref ErrorCode);
							myOutCOM.SendLong   (Distance2, ref ErrorCode);
							myOutCOM.SendLong   (Distance3, ref ErrorCode);

							myOutCOM.WaitCode   (0x06, out ErrorCode); // OK_OUT
							if (ErrorCode == 0)
							{
								myOutCOM.HandleStep (ref ErrorCode);
							}
						}
					}
				}
				else
				{
					// This format, chosen by bit 0x4, adds an optional opposite target through
					// EndSwitchDir and uses CalcSpeed for the ramp.
					PosX = 0;
					PosY = 0;
					PosZ = 0;
					MotorUse = Motor;
					OutSpeedValue = 0x07;

					if (DAT.A.StopFlag == true) return;

					StepTime = Math.Max (1, (DAT.A.VG00Max1Achs * DAT.A.BremsFaktor) / 100);

					// Without bit 0x0800 the move always runs down to AntastWeg. With it, the
					// axis's bit in EndSwitchDir selects the target near PosMax instead.
					if ((DAT.COMD.ControlProps & 0x0800) == 0)
					{
						if ((MotorUse & 0x01) == 0x01)
						{
							if ((DAT.A.PosIstX > DAT.A.AntastWeg) && (DAT.A.PosIstX <= DAT.A.PosMaxX))
							{
								MotorUse = 0x1;
								PosX = (int) ((DAT.A.PosIstX - DAT.A.AntastWeg) / DAT.A.AchsFaktorX);
								if (PosX == 0) return;

								StepTime = Math.Max (1, (StepTime * DAT.A.BremsXFaktor) / 100);
								StepTime = (int) (StepTime / DAT.A.AchsFaktorX_100);

								PosAchse = 0x00;
								EndAchse = 0x01;
								Dir = 0x02;

								Distance = PosX;
								RampDist = PosX / 2;
								Distance2 = PosY;
								Distance3 = PosZ;
							}
							else return;
						}
						else
						{
							if ((MotorUse & 0x02) == 0x02)
							{
								if ((DAT.A.PosIstY > DAT.A.AntastWeg) && (DAT.A.PosIstY <= DAT.A.PosMaxY))
								{
									MotorUse = 0x2;
									PosY = (int) ((DAT.A.PosIstY - DAT.A.AntastWeg) / DAT.A.AchsFaktorY);
									if (PosY == 0) return;

									StepTime = Math.Max (1, (StepTime * DAT.A.BremsYFaktor) / 100);
									StepTime = (int) (StepTime / DAT.A.AchsFaktorY_100);

									PosAchse = 0x01;
									EndAchse = 0x00;
									Dir = 0x02;

									Distance = PosY;
									RampDist = PosY / 2;
									Distance2 = PosX;
									Distance3 = PosZ;
								}
								else
								{
									return;
								}
							}
							else
							{
								if ((MotorUse & 0x04) != 0x0)
								{
									if ((DAT.A.PosIstZ > DAT.A.AntastWeg) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ))
									{
										MotorUse = 0x14;
										PosZ = (int) ((DAT.A.PosIstZ - DAT.A.AntastWeg) / DAT.A.AchsFaktorZ);
										if (PosZ == 0) return;

										StepTime = Math.Max (1, (StepTime * DAT.A.BremsZFaktor) / 100);
										StepTime = (int) (StepTime / DAT.A.AchsFaktorZ_100);

										PosAchse = 0x02;
										EndAchse = 0x00;
										Dir = 0x01;

										Distance = PosZ;
										RampDist = PosZ / 2;
										Distance2 = PosX;
										Distance3 = PosY;
									}
									else return;
								}
							}
						}
					}
					else
					{
						if ((MotorUse & 0x01) == 0x01)
						{
							if ((DAT.A.EndSwitchDir & 0x1) == 0x0)
							{
								if ((DAT.A.PosIstX > DAT.A.AntastWeg) && (DAT.A.PosIstX <= DAT.A.PosMaxX))
								{
									MotorUse = 0x1;
									PosX = (int) ((DAT.A.PosIstX - DAT.A.AntastWeg) / DAT.A.AchsFaktorX);
									if (PosX == 0) return;

									StepTime = Math.Max (1, (StepTime * DAT.A.BremsXFaktor) / 100);
									StepTime = (int) (StepTime / DAT.A.AchsFaktorX_100);

									PosAchse = 0x00;
									EndAchse = 0x01;
									Dir = 0x02;

									Distance = PosX;
									RampDist = PosX / 2;
									Distance2 = PosY;
									Distance3 = PosZ;
								}
								else return;
							}
							else
							{
								// Here the only range test is that there is room for AntastWeg
								// below PosMaxX. For example, PosMaxX 200, PosIstX 50, AntastWeg 2
								// and AchsFaktorX 0.5 give 296 steps.
								if (DAT.A.PosIstX <= DAT.A.PosMaxX - DAT.A.AntastWeg)
								{
									MotorUse = 0x1;
									PosX = (int) ((DAT.A.PosMaxX - DAT.A.PosIstX - DAT.A.AntastWeg) / DAT.A.AchsFaktorX);
									if (PosX == 0) return;

									StepTime = Math.Max (1, (StepTime * DAT.A.BremsXFaktor) / 100);
									StepTime = (int) (StepTime / DAT.A.AchsFaktorX_100);

									PosAchse = 0x00;
									EndAchse = 0x01;
									Dir = 0x02;

									Distance = PosX;
									RampDist = PosX / 2;
									Distance2 = PosY;
									Distance3 = PosZ;
									// OutSpeedValue starts at 0x07. Only on this path does it lose
									// the moving axis's bit: bit 0 for X, 1 for Y, 2 for Z. X
									// therefore sends 6.
									OutSpeedValue &= 6;
								}
								else return;
							}
						}
						else
						{
							if ((MotorUse & 0x02) == 0x02)
							{
								if ((DAT.A.EndSwitchDir & 0x2) == 0x0)
								{
									if ((DAT.A.PosIstY > DAT.A.AntastWeg) && (DAT.A.PosIstY <= DAT.A.PosMaxY))
									{
										MotorUse = 0x2;
										PosY = (int) ((DAT.A.PosIstY - DAT.A.AntastWeg) / DAT.A.AchsFaktorY);
										if (PosY == 0) return;

										StepTime = Math.Max (1, (StepTime * DAT.A.BremsYFaktor) / 100);
										StepTime = (int) (StepTime / DAT.A.AchsFaktorY_100);

										PosAchse = 0x01;
										EndAchse = 0x00;
										Dir = 0x02;

										Distance = PosY;
										RampDist = PosY / 2;
										Distance2 = PosX;
										Distance3 = PosZ;
									}
									else return;
								}
								else
								{
									if (DAT.A.PosIstY <= DAT.A.PosMaxY - DAT.A.AntastWeg)
									{
										MotorUse = 0x2;
										PosY = (int) ((DAT.A.PosMaxY - DAT.A.PosIstY - DAT.A.AntastWeg) / DAT.A.AchsFaktorY);
										if (PosY == 0) return;

										StepTime = Math.Max (1, (StepTime * DAT.A.BremsYFaktor) / 100);
										StepTime = (int) (StepTime / DAT.A.AchsFaktorY_100);

										PosAchse = 0x01;
										EndAchse = 0x00;
										Dir = 0x02;

										Distance = PosY;
										RampDist = PosY / 2;
										Distance2 = PosX;
										Distance3 = PosZ;
										OutSpeedValue &= 5;
									}
									else return;
								}
							}
							else
							{
								if ((MotorUse & 0x04) != 0x0)
								{
									if ((DAT.A.EndSwitchDir & 0x4) == 0x0)
									{ 
										if ((DAT.A.PosIstZ > DAT.A.AntastWeg) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ))
										{
											MotorUse = 0x14;
											PosZ = (int) ((DAT.A.PosIstZ - DAT.A.AntastWeg) / DAT.A.AchsFaktorZ);
											if (PosZ == 0) return;

											StepTime = Math.Max (1, (StepTime * DAT.A.BremsZFaktor) / 100);
											StepTime = (int) (StepTime / DAT.A.AchsFaktorZ_100);

											PosAchse = 0x02;
											EndAchse = 0x00;
											Dir = 0x01;

											Distance = PosZ;
											RampDist = PosZ / 2;
											Distance2 = PosX;
											Distance3 = PosY;
										}
										else return;
									}
									else
									{
										if (DAT.A.PosIstZ <= DAT.A.PosMaxZ - DAT.A.AntastWeg)
										{
											MotorUse = 0x14;
											PosZ = (int) ((DAT.A.PosMaxZ - DAT.A.PosIstZ - DAT.A.AntastWeg) / DAT.A.AchsFaktorZ);
											if (PosZ == 0) return;

											StepTime = Math.Max (1, (StepTime * DAT.A.BremsZFaktor) / 100);
											StepTime = (int) (StepTime / DAT.A.AchsFaktorZ_100);

											PosAchse = 0x02;
											EndAchse = 0x00;
											Dir = 0x01;

											Distance = PosZ;
											RampDist = PosZ / 2;
											Distance2 = PosX;
											Distance3 = PosY;
											OutSpeedValue &= 3;
										}
										else return;
									}
								}
								else return;
							}
						}
					}

					// As in the format above, StepTime is capped at 1000.
					StepTime = Math.Min (StepTime, 1000);

					if (StepTime <= DAT.A.KosyRampeStart)
					{
						Timerwert = StepTime;
						Factorial = 3;
					}
					else
					{
						Timerwert = DAT.A.KosyRampeStart;
						Factorial = 0;
						// CalcSpeed receives Timerwert and RampDist and may change StepTime by
						// ref. If the result is at or below KosyRampeStart, the no-ramp setting is
						// used.
						CalcSpeed (Timerwert, ref StepTime, RampDist);

						if (StepTime <= DAT.A.KosyRampeStart)
						{
							Timerwert = StepTime;
							Factorial = 3;
						}
					}

					if ((MotorUse & 0x01) == 0x01)
					{
						APulse_100 = (int) (StepTime * DAT.A.AchsFaktorX + 0.5);
					}
					else
					{
						if ((MotorUse & 0x02) == 0x02)
						{
							APulse_100 = (int) (StepTime * DAT.A.AchsFaktorY + 0.5);
						}
						else
						{
							if ((MotorUse & 0x04) == 0x04)
							{
								APulse_100 = (int) (StepTime * DAT.A.AchsFaktorZ + 0.5);
							}
						}
					}

					DAT.A.RealLowSpeed = (float) APulse_100;
					OnMoveKosy_ValueChanged (8);

					// Both selector steps run together here, giving 9, 12 or 15.
					PosAchse += 3;
					PosAchse = 3 * PosAchse;

					DAT.A.RealLowSpeed = APulse_100;
					OnMoveKosy_ValueChanged (8);

					// In this format RealLowSpeed is published before the 0x21 byte.
					myOutCOM.SendByte (0x21); // lastSpeed

					myOutCOM.WaitCode (0x16, out ErrorCode); // NCA_Step_Ready
					if (ErrorCode == 0)
					{
						myOutCOM.SendByte   (PosAchse);
						myOutCOM.SendByte   (MotorUse);
						myOutCOM.SendByte   (Factorial);
						// Timerwert and StepTime are sent with SendInt rather than as bytes. This
						// format sends no StepCount, RampDist or Antast flags.
						myOutCOM.SendInt    (Timerwert);
						myOutCOM.SendInt    (StepTime);

						// Bit 0x0040 of ControlProps inserts one extra zero byte before
						// OutSpeedValue.
						if ((DAT.COMD.ControlProps & 0x0040) == 0x40)
						{
							myOutCOM.SendByte(0);
						}

						myOutCOM.SendByte   (OutSpeedValue);

						myOutCOM.SendLong   (Distance, ref ErrorCode);
						myOutCOM.SendLong   (Distance2, ref ErrorCode);
						myOutCOM.SendLong   (Distance3, ref ErrorCode);

						myOutCOM.WaitCode   (0x06, out ErrorCode); // OK_OUT
						if (ErrorCode == 0)
						{
							myOutCOM.HandleStep (ref ErrorCode);
						}
					}
				}
			}
			else
			{
				// This format, chosen by bit 0x2000, runs SpielAusgleich first and builds a
				// frequency ramp with CalcSpeedWerte.
				PosX = 0;
				PosY = 0;
				PosZ = 0;
				MotorUse = Motor;
				OutSpeedValue = 0x07;

				if (DAT.A.StopFlag == true) return;

				// Führe Homefahrt durch
				StepTime = Math.Max (1, (DAT.A.VG00Max1Achs * DAT.A.BremsFaktor) / 100);

				// The axis is selected only when bit 0x0800 is set. Otherwise MotorUse stays
				// Motor, PosAchse stays 0 and all three distances stay 0.
				if ((DAT.COMD.ControlProps & 0x0800) != 0)
				{
					if ((MotorUse & 0x01) == 0x01)
					{
						if ((DAT.A.EndSwitchDir & 0x1) == 0x0)
						{
							if ((DAT.A.PosIstX > DAT.A.AntastWeg) && (DAT.A.PosIstX <= DAT.A.PosMaxX))
							{
								MotorUse = 0x1;
								// SpielAusgleich runs before PosIstX is read, so the step count
								// uses the position as it stands after that call. The move toward
								// AntastWeg passes -1 arguments, and the EndSwitchDir path passes
								// 0. A failure there, or a StopFlag set in the meantime, ends the
								// call before anything is sent.
								SpielAusgleich (MotorUse, -1, -1, -1, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

								PosX = (int) ((DAT.A.PosIstX - DAT.A.AntastWeg) / DAT.A.AchsFaktorX);
								if (PosX == 0) return;

								StepTime = Math.Max (1, (StepTime * DAT.A.BremsXFaktor) / 100);
								StepTime = (int) (StepTime / DAT.A.AchsFaktorX_100);

								PosAchse = 0x00;
								EndAchse = 0x01;
								Dir = 0x02;

								Distance = PosX;
								RampDist = PosX / 2;
								Distance2 = PosY;
								Distance3 = PosZ;
							}
							else return;
						}
						else
						{
							if (DAT.A.PosIstX <= DAT.A.PosMaxX - DAT.A.AntastWeg)
							{
								MotorUse = 0x1;
								SpielAusgleich (MotorUse, 0, 0, 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

								PosX = (int) ((DAT.A.PosMaxX - DAT.A.PosIstX - DAT.A.AntastWeg) / DAT.A.AchsFaktorX);
								if (PosX == 0) return;

								StepTime = Math.Max (1, (StepTime * DAT.A.BremsXFaktor) / 100);
								StepTime = (int) (StepTime / DAT.A.AchsFaktorX_100);

								PosAchse = 0x00;
								EndAchse = 0x01;
								Dir = 0x02;

								Distance = PosX;
								RampDist = PosX / 2;
								Distance2 = PosY;
								Distance3 = PosZ;
								OutSpeedValue &= 6;
							}
							else return;
						}
					}
					else
					{
						if ((MotorUse & 0x02) == 0x02)
						{
							if ((DAT.A.EndSwitchDir & 0x2) == 0x0)
							{
								if ((DAT.A.PosIstY > DAT.A.AntastWeg) && (DAT.A.PosIstY <= DAT.A.PosMaxY))
								{
									MotorUse = 0x2;
									SpielAusgleich (MotorUse, -1, -1, -1, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

									PosY = (int) ((DAT.A.PosIstY - DAT.A.AntastWeg) / DAT.A.AchsFaktorY);
									if (PosY == 0) return;

									StepTime = Math.Max (1, (StepTime * DAT.A.BremsYFaktor) / 100);
									StepTime = (int) (StepTime / DAT.A.AchsFaktorY_100);

									PosAchse = 0x01;
									EndAchse = 0x00;
									Dir = 0x02;

									Distance = PosY;
									RampDist = PosY / 2;
									Distance2 = PosX;
									Distance3 = PosZ;
								}
								else return;
							}
							else
							{
								if (DAT.A.PosIstY <= DAT.A.PosMaxY - DAT.A.AntastWeg)
								{
									MotorUse = 0x2;
									SpielAusgleich (MotorUse, 0, 0, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

									PosY = (int) ((DAT.A.PosMaxY - DAT.A.PosIstY - DAT.A.AntastWeg) / DAT.A.AchsFaktorY);
									if (PosY == 0) return;

									StepTime = Math.Max (1, (StepTime * DAT.A.BremsYFaktor) / 100);
									StepTime = (int) (StepTime / DAT.A.AchsFaktorY_100);

									PosAchse = 0x01;
									EndAchse = 0x00;
									Dir = 0x02;

									Distance = PosY;
									RampDist = PosY / 2;
									Distance2 = PosX;
									Distance3 = PosZ;
									OutSpeedValue &= 5;
								}
								else return;
							}
						}
						else
						{
							if ((MotorUse & 0x04) != 0x0)
							{
								if ((DAT.A.EndSwitchDir & 0x4) == 0x0)
								{ 
									if ((DAT.A.PosIstZ > DAT.A.AntastWeg) && (DAT.A.PosIstZ <= DAT.A.PosMaxZ))
									{
										MotorUse = 0x14;
										SpielAusgleich (MotorUse, -1, -1, -1, out ErrorCode);
										if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

										PosZ = (int) ((DAT.A.PosIstZ - DAT.A.AntastWeg) / DAT.A.AchsFaktorZ);
										if (PosZ == 0) return;

										StepTime = Math.Max (1, (StepTime * DAT.A.BremsZFaktor) / 100);
										StepTime = (int) (StepTime / DAT.A.AchsFaktorZ_100);

										PosAchse = 0x02;
										EndAchse = 0x00;
										Dir = 0x01;

										Distance = PosZ;
										RampDist = PosZ / 2;
										Distance2 = PosX;
										Distance3 = PosY;
									}
									else return;
								}
								else
								{
									if (DAT.A.PosIstZ <= DAT.A.PosMaxZ - DAT.A.AntastWeg)
									{
										MotorUse = 0x14;
										SpielAusgleich (MotorUse, 0, 0, 0, out ErrorCode);
										if (ErrorCode != 0 || DAT.A.StopFlag == true) return;

										PosZ = (int) ((DAT.A.PosMaxZ - DAT.A.PosIstZ - DAT.A.AntastWeg) / DAT.A.AchsFaktorZ);
										if (PosZ == 0) return;

										StepTime = Math.Max (1, (StepTime * DAT.A.BremsZFaktor) / 100);
										StepTime = (int) (StepTime / DAT.A.AchsFaktorZ_100);

										PosAchse = 0x02;
										EndAchse = 0x00;
										Dir = 0x01;

										Distance = PosZ;
										RampDist = PosZ / 2;
										Distance2 = PosX;
										Distance3 = PosY;
										OutSpeedValue &= 3;
									}
									else return;
								}
							}
							else return;
						}
					}
				}

				// StepTime is capped at MaxFreq / 10, so StepTime * 10 below never exceeds
				// MaxFreq.
				StepTime = (int) Math.Min (StepTime, DAT.A.MaxFreq / 10);

				// At or below KosyRampeStart * StepFaktor there is no ramp. Start and end
				// frequency are equal, and CalcTimerwert overwrites SpeedWert3 from StepTime.
				// DAT.A.StartFrequenz is shared state, and its value stays set after this call.
				if (StepTime <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
				{
					DAT.A.StartFrequenz = StepTime * 10;
					EndFreq = StepTime * 10;
					CalcSpeedWerte (ref DAT.A.StartFrequenz, ref EndFreq, Distance, out RampCount, out SpeedWert1, out SpeedWert2, out SpeedWert3);
					myOutCOM.CalcTimerwert (StepTime, ref SpeedWert3);
				}
				else
				{
					// Otherwise the frequency ramps from KosyRampeStart * StepFaktor * 10 to
					// StepTime * 10. For example, 20, 1 and 150 give 200 to 1500. CalcSpeedWerte
					// can change EndFreq for the given Distance, and StepTime is then read back
					// from it.
					DAT.A.StartFrequenz = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
					EndFreq = StepTime * 10;
					CalcSpeedWerte (ref DAT.A.StartFrequenz, ref EndFreq, Distance, out RampCount, out SpeedWert1, out SpeedWert2, out SpeedWert3);
					StepTime = EndFreq / 10;

					// If the adjusted StepTime no longer exceeds the start value, SpeedWert3 is
					// recomputed with CalcTimerwert, as in the no-ramp case.
					if (StepTime <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
					{
						myOutCOM.CalcTimerwert (StepTime, ref SpeedWert3);
					}
				}

				// RealLowSpeed uses the same nearest-value rounding of StepTime times the axis
				// factor as the other formats.
				if ((MotorUse & 0x01) == 0x01)
				{
					APulse_100 = (int) (StepTime * DAT.A.AchsFaktorX + 0.5);
				}
				else
				{
					if ((MotorUse & 0x02) == 0x02)
					{
						APulse_100 = (int) (StepTime * DAT.A.AchsFaktorY + 0.5);
					}
					else
					{
						if ((MotorUse & 0x04) == 0x04)
						{
							APulse_100 = (int) (StepTime * DAT.A.AchsFaktorZ + 0.5);
						}
					}
				}

				DAT.A.RealLowSpeed = (float) APulse_100;
				OnMoveKosy_ValueChanged (8);

				PosAchse += 3;

				myOutCOM.SendByte (0x21); // lastSpeed

				// The selector is 9, 12 or 15. It is 9 when no axis was selected.
				PosAchse = 3 * PosAchse;

				myOutCOM.WaitCode (0x16, out ErrorCode); // NCA_Step_Ready
				if (ErrorCode == 0)
				{
					myOutCOM.SendByte   (PosAchse);
					myOutCOM.SendByte   (MotorUse);
					// This format sends RampCount as a long and the three speed values as ints, in
					// place of Factorial, Timerwert and StepTime.
					myOutCOM.SendLong   (RampCount, ref ErrorCode);
					myOutCOM.SendInt    (SpeedWert1, ref ErrorCode);
					myOutCOM.SendInt    (SpeedWert2, ref ErrorCode);
					myOutCOM.SendInt    (SpeedWert3, ref ErrorCode);
					myOutCOM.SendByte   (OutSpeedValue);

					myOutCOM.SendLong   (Distance, ref ErrorCode);
					myOutCOM.SendLong   (Distance2, ref ErrorCode);
					myOutCOM.SendLong   (Distance3, ref ErrorCode);

					// As in each format, HandleStep follows only a 0x06 acknowledgement with
					// ErrorCode 0.
					myOutCOM.WaitCode   (0x06, out ErrorCode); // OK_OUT
					if (ErrorCode == 0)
					{
						myOutCOM.HandleStep (ref ErrorCode);
					}
				}
			}
		}
		#endregion HomeFahrt
	}
}
