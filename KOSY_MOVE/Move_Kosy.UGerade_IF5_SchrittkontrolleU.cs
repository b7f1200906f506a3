/*
 * Plans a straight-line move of up to four axes (X, Y, Z, U) and sends it through myOutCOM,
 * reading and writing fields of DAT.A and DAT.COMD. Each selected axis's target position becomes a
 * step count. Axes already at their target are dropped, and the axis with the most steps becomes
 * the leading axis; the remaining counts fill fixed send slots. A step frequency comes from the
 * configured speed limits, is reduced by per-axis brake factors and converted for the leading
 * axis, and CalcSpeedWerte and CalcTimerwert turn it into timer values. A command byte goes out
 * first; after code 22 the parameters follow in a fixed order, and after code 6 HandleStep takes
 * over.
 */
using System;
using System.Windows.Forms;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// MotorSave is an axis mask: 0x1 X, 0x2 Y, 0x4 Z, 0x8 U. MassArt 0 moves to absolute
		/// positions, and any other value moves relative to the current position. A nonzero
		/// SpeedFlag selects the LowSpeed/VG01 path, and zero selects the VG00 path. ErrorCode is 0
		/// on success and also when every axis is already at its target.
		/// </summary>
		public void UGerade_IF5_SchrittkontrolleU(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, out int ErrorCode)
		{
			double StepXSave = 0;
			double StepYSave = 0;
			double StepZSave = 0;
			double StepUSave = 0;
			double StepLength = 0;
			double Xd = 0;
			double Ud = 0;
			double AbsSpeed = 0;
			int mSmall = 0;
			int mBig = 0;
			int mMed = 0;
			int mx = 0;
			int my = 0;
			int mz = 0;
			int mu = 0;
			int iSmall = 0;
			int iBig = 0;
			int iMed = 0;
			int iMax = 0;
			int ix = 0;
			int xVorzWert = 0;
			int yVorzWert = 0;
			int zVorzWert = 0;
			int uVorzWert = 0;
			double AnzVorschub = 0;
			int TimerwertStartStop = 0;
			int TimerwertMasterSlave = 0;
			int TimerwertCursor = 0;
			int AchsenVorzeichenByte = 0;
			int GrenzeCursor = 0;
			int GrenzeMasterSlave = 0;
			int GrenzeStartStop = 0;
			int Flip = 0;
			int FreqFaktor = 0;
			int FreqBrems = 0;
			int iBrems = 0;
			double vMin = 0;
			int BremsGr = 0;
			double BremsGrFloat = 0;
			
			// SlowOffset is cleared on every call; only the ControlProps 0x40 slow branch sets it
			// to 128, and it is later added to the command byte.
			ErrorCode = 0;
			DAT.A.SlowOffset = 0;
			OnMoveKosy_ValueChanged(8);
			int mByte = MotorSave;
			int MotorByte = mByte;
			Flip = 0;

			// A U move without ControlProps bit 0x1 returns 18 before any target or step value is
			// touched.
			if ((mByte & 0x8) != 0) {
				if ((DAT.COMD.ControlProps & 0x1) == 0) {
					ErrorCode = 18;
					return;
				}
			}
			mu = 0;
			mx = 0;
			my = 0;
			mz = 0;
			// With both ControlProps bits 0x4 and 0x2000 clear, a LowSpeed of exactly 1000 forces
			// the VG00 path even when SpeedFlag was set.
			if ((DAT.COMD.ControlProps & 0x4) == 0 & (DAT.COMD.ControlProps & 0x2000) == 0) {
				if (SpeedFlag != 0) {
					if (DAT.A.LowSpeed == 1000) {
						SpeedFlag = 0;
					}
				}
			}
			// Without a Z axis, bit 0x4 is removed, so a requested Z move is ignored rather than
			// rejected.
			if (!DAT.A.MitZAchse) {
				MotorByte = MotorByte & 0xFB;
			}
			// Absolute targets add both reference offsets. Relative targets add to the actual
			// position, e.g. PosIstX 10.0 with XSave 2.5 gives PosSollX 12.5.
			if (MassArt == 0) {
				//absolut fahren
				if ((MotorByte & 0x1) == 0x1) DAT.A.PosSollX = DAT.A.TempPosRefX + DAT.A.PosRefX + XSave;
				if ((MotorByte & 0x2) == 0x2) DAT.A.PosSollY = DAT.A.TempPosRefY + DAT.A.PosRefY + YSave;
				if ((MotorByte & 0x4) == 0x4) DAT.A.PosSollZ = DAT.A.TempPosRefZ + DAT.A.PosRefZ + ZSave;
				if ((MotorByte & 0x8) == 0x8) DAT.A.PosSollU = DAT.A.TempPosRefU + DAT.A.PosRefU + USave;
			} else {
				if ((MotorByte & 0x1) == 0x1) DAT.A.PosSollX = DAT.A.PosIstX + XSave;
				if ((MotorByte & 0x2) == 0x2) DAT.A.PosSollY = DAT.A.PosIstY + YSave;
				if ((MotorByte & 0x4) == 0x4) DAT.A.PosSollZ = DAT.A.PosIstZ + ZSave;
				if ((MotorByte & 0x8) == 0x8) DAT.A.PosSollU = DAT.A.PosIstU + USave;
			}
			if ((MotorByte & 0x1) == 0x1) {
				// Adding 0.5 before the int cast rounds non-negative values to the nearest step,
				// e.g. 12.5 / 0.01 = 1250.0 becomes 1250. Targets outside 0..StepsMaxX+2 only set
				// error bit 0x1. The other axes are still evaluated, so every out-of-range axis is
				// reported.
				DAT.A.StepsSollX = (int) ((DAT.A.PosSollX / DAT.A.AchsFaktorX) + 0.5);
				if (0 <= DAT.A.StepsSollX & DAT.A.StepsSollX <= DAT.A.StepsMaxX + 2) {
					DAT.A.StepsDiffX = DAT.A.StepsSollX - DAT.A.StepsIstX;
					// Direction flag 1 means a negative move; the flags are packed into
					// AchsenVorzeichenByte before sending.
					if (DAT.A.StepsDiffX >= 0) {
						xVorzWert = 0;
					} else {
						xVorzWert = 1;
					}
					DAT.A.StepsDiffAbsX = System.Math.Abs(DAT.A.StepsDiffX);
					// A zero-step axis is removed from the mask, so it does not count toward the
					// axis-count cases below.
					if (DAT.A.StepsDiffAbsX == 0) MotorByte = MotorByte & 0xFE;
				} else {
					ErrorCode = ErrorCode | 0x1;
				}
			} else {
				// Unselected axes get a zero count so the leading-axis comparisons and StepLength
				// ignore them.
				DAT.A.StepsDiffAbsX = 0;
			}

			if ((MotorByte & 0x2) == 0x2) {
				DAT.A.StepsSollY = (int) ((DAT.A.PosSollY / DAT.A.AchsFaktorY) + 0.5);
				if (0 <= DAT.A.StepsSollY & DAT.A.StepsSollY <= DAT.A.StepsMaxY + 2) {
					DAT.A.StepsDiffY = DAT.A.StepsSollY - DAT.A.StepsIstY;
					if (DAT.A.StepsDiffY >= 0) {
						yVorzWert = 0;
					} else {
						yVorzWert = 1;
					}
					DAT.A.StepsDiffAbsY = System.Math.Abs(DAT.A.StepsDiffY);
					if (DAT.A.StepsDiffAbsY == 0) MotorByte = MotorByte & 0xFD;
				} else {
					ErrorCode = ErrorCode | 0x2;
				}
			} else {
				DAT.A.StepsDiffAbsY = 0;
			}

			if ((MotorByte & 0x4) == 0x4) {
				DAT.A.StepsSollZ = (int) ((DAT.A.PosSollZ / DAT.A.AchsFaktorZ) + 0.5);
				if (0 <= DAT.A.StepsSollZ & DAT.A.StepsSollZ <= DAT.A.StepsMaxZ + 2) {
					DAT.A.StepsDiffZ = DAT.A.StepsSollZ - DAT.A.StepsIstZ;
					if (DAT.A.StepsDiffZ >= 0) {
						zVorzWert = 0;
					} else {
						zVorzWert = 1;
					}
					DAT.A.StepsDiffAbsZ = System.Math.Abs(DAT.A.StepsDiffZ);
					if (DAT.A.StepsDiffAbsZ == 0) {
						MotorByte = MotorByte & 0xFB;
					}
				} else {
					ErrorCode = ErrorCode | 0x4;
				}
			} else {
				DAT.A.StepsDiffAbsZ = 0;
			}
			if ((MotorByte & 0x8) == 0x8) {
				DAT.A.StepsSollU = (int) ((DAT.A.PosSollU / DAT.A.AchsFaktorU) + 0.5);
				if (0 <= DAT.A.StepsSollU & DAT.A.StepsSollU <= DAT.A.StepsMaxU + 2) {
					DAT.A.StepsDiffU = DAT.A.StepsSollU - DAT.A.StepsIstU;
					if (DAT.A.StepsDiffU >= 0) {
						uVorzWert = 0;
					} else {
						uVorzWert = 1;
					}
					DAT.A.StepsDiffAbsU = System.Math.Abs(DAT.A.StepsDiffU);
					if (DAT.A.StepsDiffAbsU == 0) {
						MotorByte = MotorByte & 0xF7;
					} else {
						// Only a U axis that actually has to move, with UAxisAntriebsmotor 0 and
						// no error so far, switches its servo on. The call clears ServoAusUAchse
						// and waits, so a later move does not repeat it.
						if (DAT.A.UAxisAntriebsmotor == 0) {
							if (DAT.A.ServoAusUAchse != 0 && ErrorCode == 0) {
								myOutCOM.UServoAnAus(1, ref ErrorCode);
								DAT.A.ServoAusUAchse = 0;
								myOutCOM.WarteNachServoAn();
							}
						}
					}
				} else {
					ErrorCode = ErrorCode | 0x8;
				}
			} else {
				DAT.A.StepsDiffAbsU = 0;
			}
			// An out-of-range axis keeps its mask bit, so an empty mask means every selected axis
			// had zero steps. The method then returns with ErrorCode 0 and sends nothing.
			if (MotorByte == 0) {
				//Achse ist schon am Ziel
				return;
			}
			// Range-error masks of 8 or more (U involved) are raised by 124, e.g. U alone gives
			// 0x8 + 124 = 132, while X and Y only stay 3. No error sends nothing.
			if (ErrorCode != 0) {
				if (ErrorCode >= 0x8) {
					ErrorCode = ErrorCode + 124;
				}
			} else {
				StepXSave = DAT.A.StepsDiffAbsX;
				StepYSave = DAT.A.StepsDiffAbsY;
				StepZSave = DAT.A.StepsDiffAbsZ;
				StepUSave = DAT.A.StepsDiffAbsU;
				// The largest count becomes mSmall (the leading axis), and BremsGr/iBrems record
				// its index 0..3. Ties go to the earlier axis. Flip records the axis group: 0
				// without U, 1 for cases 8..B, 2 for C..D, 3 for E, 4 for all four. Example (case
				// 3): X 300, Y 500 makes Y lead, with mSmall 500, iSmall 300 and iBig 0.
				switch ((MotorByte) & 0xF) {
					case 0x1:
					case 0x2:
					case 0x3:
					case 0x4:
					case 0x5:
					case 0x6:
					case 0x7:
						Flip = 0;
						//XYZ
						if (!(DAT.A.StepsDiffAbsX < DAT.A.StepsDiffAbsY | DAT.A.StepsDiffAbsX < DAT.A.StepsDiffAbsZ)) {
							iBrems = 0;
							mSmall = DAT.A.StepsDiffAbsX;
							mMed = DAT.A.StepsDiffAbsX / 2;
							iSmall = DAT.A.StepsDiffAbsY;
							iBig = DAT.A.StepsDiffAbsZ;
						} else if (!(DAT.A.StepsDiffAbsY < DAT.A.StepsDiffAbsX | DAT.A.StepsDiffAbsY < DAT.A.StepsDiffAbsZ)) {
							iBrems = 1;
							mSmall = DAT.A.StepsDiffAbsY;
							mMed = DAT.A.StepsDiffAbsY / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsZ;
						} else {
							iBrems = 2;
							mSmall = DAT.A.StepsDiffAbsZ;
							mMed = DAT.A.StepsDiffAbsZ / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
						}
						BremsGr = iBrems;
						break;
					case 0x8:
					case 0x9:
					case 0xA:
					case 0xB:
						//XYU
						Flip = 1;
						if (!(DAT.A.StepsDiffAbsX < DAT.A.StepsDiffAbsY | DAT.A.StepsDiffAbsX < DAT.A.StepsDiffAbsU)) {
							iBrems = 0;
							mSmall = DAT.A.StepsDiffAbsX;
							mMed = DAT.A.StepsDiffAbsX / 2;
							iSmall = DAT.A.StepsDiffAbsY;
							iBig = DAT.A.StepsDiffAbsZ;
							iMed = DAT.A.StepsDiffAbsU;
						} else if (!(DAT.A.StepsDiffAbsY < DAT.A.StepsDiffAbsX | DAT.A.StepsDiffAbsY < DAT.A.StepsDiffAbsU)) {
							iBrems = 1;
							mSmall = DAT.A.StepsDiffAbsY;
							mMed = DAT.A.StepsDiffAbsY / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsZ;
							iMed = DAT.A.StepsDiffAbsU;
						} else {
							iBrems = 3;
							mSmall = DAT.A.StepsDiffAbsU;
							mMed = DAT.A.StepsDiffAbsU / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsZ;
						}
						//wegen Brems-Offset
						BremsGr = iBrems;
						// Groups with U move the command index up by 28.
						iBrems = iBrems + 28;
						break;
					case 0xC:
					case 0xD:
						//XZU
						Flip = 2;
						if (!(DAT.A.StepsDiffAbsX < DAT.A.StepsDiffAbsZ | DAT.A.StepsDiffAbsX < DAT.A.StepsDiffAbsU)) {
							iBrems = 0;
							mSmall = DAT.A.StepsDiffAbsX;
							mMed = DAT.A.StepsDiffAbsX / 2;
							iSmall = DAT.A.StepsDiffAbsY;
							iBig = DAT.A.StepsDiffAbsZ;
							iMed = DAT.A.StepsDiffAbsU;
						} else if (!(DAT.A.StepsDiffAbsZ < DAT.A.StepsDiffAbsX | DAT.A.StepsDiffAbsZ < DAT.A.StepsDiffAbsU)) {
							iBrems = 2;
							mSmall = DAT.A.StepsDiffAbsZ;
							mMed = DAT.A.StepsDiffAbsZ / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsU;
						} else {
							iBrems = 3;
							mSmall = DAT.A.StepsDiffAbsU;
							mMed = DAT.A.StepsDiffAbsU / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsZ;
						}
						BremsGr = iBrems;
						iBrems = iBrems + 28;
						break;
					case 0xE:
						//YZU
						Flip = 3;
						if (!(DAT.A.StepsDiffAbsY < DAT.A.StepsDiffAbsZ | DAT.A.StepsDiffAbsY < DAT.A.StepsDiffAbsU)) {
							iBrems = 1;
							mSmall = DAT.A.StepsDiffAbsY;
							mMed = DAT.A.StepsDiffAbsY / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsZ;
							iMed = DAT.A.StepsDiffAbsU;
						} else if (!(DAT.A.StepsDiffAbsZ < DAT.A.StepsDiffAbsY | DAT.A.StepsDiffAbsZ < DAT.A.StepsDiffAbsU)) {
							iBrems = 2;
							mSmall = DAT.A.StepsDiffAbsZ;
							mMed = DAT.A.StepsDiffAbsZ / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsU;
						} else {
							iBrems = 3;
							mSmall = DAT.A.StepsDiffAbsU;
							mMed = DAT.A.StepsDiffAbsU / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsZ;
						}
						BremsGr = iBrems;
						iBrems = iBrems + 28;
						break;
					case 0xF:
						//XYZU
						Flip = 4;
						if ((DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsX >= DAT.A.StepsDiffAbsU)) {
							iBrems = 0;
							mSmall = DAT.A.StepsDiffAbsX;
							mMed = DAT.A.StepsDiffAbsX / 2;
							iSmall = DAT.A.StepsDiffAbsY;
							iBig = DAT.A.StepsDiffAbsZ;
							iMed = DAT.A.StepsDiffAbsU;
						} else if ((DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsZ) && (DAT.A.StepsDiffAbsY >= DAT.A.StepsDiffAbsU)) {
							iBrems = 1;
							mSmall = DAT.A.StepsDiffAbsY;
							mMed = DAT.A.StepsDiffAbsY / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsZ;
							iMed = DAT.A.StepsDiffAbsU;
						} else if ((DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsX) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsY) && (DAT.A.StepsDiffAbsZ >= DAT.A.StepsDiffAbsU)) {
							iBrems = 2;
							mSmall = DAT.A.StepsDiffAbsZ;
							mMed = DAT.A.StepsDiffAbsZ / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsU;
						} else {
							iBrems = 3;
							mSmall = DAT.A.StepsDiffAbsU;
							mMed = DAT.A.StepsDiffAbsU / 2;
							iSmall = DAT.A.StepsDiffAbsX;
							iBig = DAT.A.StepsDiffAbsY;
							iMed = DAT.A.StepsDiffAbsZ;
						}
						BremsGr = iBrems;
						iBrems = iBrems + 28;
						break;
				}
				// Each negative axis adds its mask bit, e.g. X and U negative give 9.
				AchsenVorzeichenByte = 0;
				if (xVorzWert != 0) {
					AchsenVorzeichenByte = AchsenVorzeichenByte + 1;
				}
				if (yVorzWert != 0) {
					AchsenVorzeichenByte = AchsenVorzeichenByte + 2;
				}
				if (zVorzWert != 0) {
					AchsenVorzeichenByte = AchsenVorzeichenByte + 4;
				}
				if (uVorzWert != 0) {
					AchsenVorzeichenByte = AchsenVorzeichenByte + 8;
				}
				// Despite its name, AbsSpeed takes the leading axis's absolute step count, which
				// later serves as the divisor for the per-axis ratios.
				switch (BremsGr) {
					case 0:
						AbsSpeed = StepXSave;
						break;
					case 1:
						AbsSpeed = StepYSave;
						break;
					case 2:
						AbsSpeed = StepZSave;
						break;
					case 3:
						AbsSpeed = StepUSave;
						break;
				}
				GrenzeCursor = DrehWinkGrad(mSmall, iSmall);
				GrenzeMasterSlave = DrehWinkGrad(mSmall, iBig);
				GrenzeStartStop = DrehWinkGrad(mSmall, iMed);
				// StepLength is the Euclidean path length in steps. U only counts when U leads, so
				// AbsSpeed / StepLength stays at most 1. Example: X 300, Y 400 gives 500.
				StepLength = (StepXSave * StepXSave) + (StepYSave * StepYSave) + (StepZSave * StepZSave);
				if (BremsGr == 3) {
					StepLength = StepLength + (StepUSave * StepUSave);
				}
				StepLength = System.Math.Sqrt(StepLength);
				// LowSpeed (at least 1, or 0.01 as a double) is capped by the limit for the number
				// of moving axes and scaled by the BremsFaktor percentage. It is then scaled by
				// the leading axis's share of the path. Example: LowSpeed 200, VG01Max2Achs 150,
				// BremsFaktor 80 gives 120, and with Y 400 of length 500 gives 96.
				if (SpeedFlag != 0) {
					FreqFaktor = (int) System.Math.Max(1, DAT.A.LowSpeed);
					vMin = (float) System.Math.Max(.01, DAT.A.LowSpeed);
					switch ((MotorByte) & 0xF) {
						case 0x1:
						case 0x2:
						case 0x4:
						case 0x8:
							FreqFaktor = System.Math.Min(FreqFaktor, DAT.A.VG01Max1Achs);
							vMin = System.Math.Min(vMin, DAT.A.VG01Max1Achs);
							break;
						case 0x3:
						case 0x5:
						case 0x6:
						case 0x9:
						case 0xA:
						case 0xC:
							FreqFaktor = System.Math.Min(FreqFaktor, DAT.A.VG01Max2Achs);
							vMin = System.Math.Min(vMin, DAT.A.VG01Max2Achs);
							break;
						case 0x7:
						case 0xB:
						case 0xD:
						case 0xE:
							FreqFaktor = System.Math.Min(FreqFaktor, DAT.A.VG01Max3Achs);
							vMin = System.Math.Min(vMin, DAT.A.VG01Max3Achs);
							break;
						default:
							FreqFaktor = System.Math.Min(FreqFaktor, DAT.A.VG01Max4Achs);
							vMin = System.Math.Min(vMin, DAT.A.VG01Max4Achs);
							break;
					}
					FreqFaktor = System.Math.Max(1, FreqFaktor * DAT.A.BremsFaktor / 100);
					FreqFaktor = (int) System.Math.Max(1, AbsSpeed * FreqFaktor / StepLength);
					vMin = (float) System.Math.Max(.01, vMin * DAT.A.BremsFaktor / 100.0);
					vMin = (float) System.Math.Max(.01, AbsSpeed * vMin / StepLength);
					FreqBrems = FreqFaktor;
					BremsGrFloat = vMin;
					// Each moving axis's count as a percent of the leading count (at least 1) is
					// compared with its own brake factor. If it is higher, the frequency is scaled
					// by factor/percent and the smallest result across axes is kept. Each check
					// starts from FreqFaktor, so their order does not matter. Example: percent 100
					// with BremsXFaktor 50 turns 96 into 48.
					if ((MotorByte & 0x4) != 0) {
						mz = (int) System.Math.Max(1, StepZSave * 100 / AbsSpeed);
						if (mz > DAT.A.BremsZFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsZFaktor / mz));
							BremsGrFloat = (float) System.Math.Min(BremsGrFloat, System.Math.Max(.01, vMin * DAT.A.BremsZFaktor / mz));
						}
					}
					if ((MotorByte & 0x8) != 0) {
						mu = (int) System.Math.Max(1, StepUSave * 100 / AbsSpeed);
						if (mu > DAT.A.BremsUFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsUFaktor / mu));
							BremsGrFloat = (float) System.Math.Min(BremsGrFloat, System.Math.Max(.01, vMin * DAT.A.BremsUFaktor / mu));
						}
					}
					if ((MotorByte & 0x1) != 0) {
						mx = (int) System.Math.Max(1, StepXSave * 100 / AbsSpeed);
						if (mx > DAT.A.BremsXFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsXFaktor / mx));
							BremsGrFloat = (float) System.Math.Min(BremsGrFloat, System.Math.Max(.01, vMin * DAT.A.BremsXFaktor / mx));
						}
					}
					if ((MotorByte & 0x2) != 0) {
						my = (int) System.Math.Max(1, StepYSave * 100 / AbsSpeed);
						if (my > DAT.A.BremsYFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsYFaktor / my));
							BremsGrFloat = (float) System.Math.Min(BremsGrFloat, System.Math.Max(.01, vMin * DAT.A.BremsYFaktor / my));
						}
					}
					FreqFaktor = FreqBrems;
					vMin = BremsGrFloat;
					// The path result is converted for the leading axis: divided by
					// AchsFaktor?_100 for X, Y or Z, or multiplied by StepFaktor for U. It is then
					// capped at MaxFreq / 10.
					switch (BremsGr) {
						case 0:
							FreqFaktor = (int) System.Math.Max(1, FreqFaktor / DAT.A.AchsFaktorX_100);
							vMin = (float) System.Math.Max(.01, vMin / DAT.A.AchsFaktorX_100);
							break;
						case 1:
							FreqFaktor = (int) System.Math.Max(1, FreqFaktor / DAT.A.AchsFaktorY_100);
							vMin = (float) System.Math.Max(.01, vMin / DAT.A.AchsFaktorY_100);
							break;
						case 2:
							FreqFaktor = (int) System.Math.Max(1, FreqFaktor / DAT.A.AchsFaktorZ_100);
							vMin = (float) System.Math.Max(.01, vMin / DAT.A.AchsFaktorZ_100);
							break;
						case 3:
							FreqFaktor = System.Math.Max(1, FreqFaktor * DAT.A.StepFaktor);
							vMin = (float) System.Math.Max(.01, vMin * DAT.A.StepFaktor);
							break;
					}
					FreqFaktor = (int) System.Math.Min(FreqFaktor, DAT.A.MaxFreq / 10);
					vMin = System.Math.Min(vMin, DAT.A.MaxFreq / 10);
					DAT.A.RealLowSpeed = vMin;
					// At or below the ramp start (KosyRampeStart * StepFaktor), the move runs at
					// one speed. If ControlProps 0x40 is set, only the float cursor timer is
					// computed and mBig, iMax and ix are sent as 0.
					if (FreqFaktor <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
						if ((DAT.COMD.ControlProps & 0x40) == 0x40) {
							CalcStartStopMasterTimerwertCursorSng((float) vMin, out TimerwertCursor);
							DAT.A.SlowOffset = 128;
						} else {
							TimerwertStartStop = FreqFaktor * 10;
							TimerwertMasterSlave = FreqFaktor * 10;
							CalcSpeedWerte(ref TimerwertStartStop, ref TimerwertMasterSlave, mSmall, out mBig, out iMax, out ix, out TimerwertCursor);
							myOutCOM.CalcTimerwert(FreqFaktor, ref TimerwertCursor);
						}
					} else {
						// Above the ramp start, CalcSpeedWerte ramps from the start value toward
						// the master value and may lower it. FreqFaktor is re-read from that
						// value, and if it fell to the start range or below, the cursor timer is
						// recomputed.
						TimerwertStartStop = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						TimerwertMasterSlave = FreqFaktor * 10;
						CalcSpeedWerte(ref TimerwertStartStop, ref TimerwertMasterSlave, mSmall, out mBig, out iMax, out ix, out TimerwertCursor);
						FreqFaktor = TimerwertMasterSlave / 10;
						if (FreqFaktor <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
							myOutCOM.CalcTimerwert(FreqFaktor, ref TimerwertCursor);
						}
					}
					// Groups without U send command 33 and add 3, while groups with U send 163 and
					// add 4. Multiplied by 3 below, this gives 9..15 or 96..105. Example: Y
					// leading, no U, slow gives (1+3)*3+128 = 140.
					if (Flip == 0) {
						iBrems = iBrems + 0x3;
						myOutCOM.SendByte((byte) 33);
					} else {
						iBrems = iBrems + 0x4;
						myOutCOM.SendByte((byte) 163);
					}
				} else {
					// The VG00 path mirrors the one above with integer values only, no LowSpeed
					// and no slow-offset branch.
					switch ((MotorByte) & 0xF) {
						case 0x1:
						case 0x2:
						case 0x4:
						case 0x8:
							FreqFaktor = System.Math.Max(1, DAT.A.VG00Max1Achs);
							break;
						case 0x3:
						case 0x5:
						case 0x6:
						case 0x9:
						case 0xA:
						case 0xC:
							FreqFaktor = System.Math.Max(1, DAT.A.VG00Max2Achs);
							break;
						case 0x7:
						case 0xB:
						case 0xD:
						case 0xE:
							FreqFaktor = System.Math.Max(1, DAT.A.VG00Max3Achs);
							break;
						default:
							FreqFaktor = System.Math.Max(1, DAT.A.VG00Max4Achs);
							break;
					}
					FreqFaktor = FreqFaktor * DAT.A.BremsFaktor / 100;
					FreqBrems = FreqFaktor;
					if ((MotorByte & 0x4) != 0) {
						mz = (int) System.Math.Max(1, StepZSave * 100 / AbsSpeed);
						if (mz > DAT.A.BremsZFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsZFaktor / mz));
						}
					}
					if ((MotorByte & 0x8) != 0) {
						mu = (int) System.Math.Max(1, StepUSave * 100 / AbsSpeed);
						if (mu > DAT.A.BremsUFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsUFaktor / mu));
						}
					}
					if ((MotorByte & 0x1) != 0) {
						mx = (int) System.Math.Max(1, StepXSave * 100 / AbsSpeed);
						if (mx > DAT.A.BremsXFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsXFaktor / mx));
						}
					}
					if ((MotorByte & 0x2) != 0) {
						my = (int) System.Math.Max(1, StepYSave * 100 / AbsSpeed);
						if (my > DAT.A.BremsYFaktor) {
							FreqBrems = System.Math.Min(FreqBrems, System.Math.Max(1, FreqFaktor * DAT.A.BremsYFaktor / my));
						}
					}
					FreqFaktor = FreqBrems;
					switch (BremsGr) {
						case 0:
							FreqFaktor = (int) System.Math.Max(1, FreqFaktor / DAT.A.AchsFaktorX_100);
							break;
						case 1:
							FreqFaktor = (int) System.Math.Max(1, FreqFaktor / DAT.A.AchsFaktorY_100);
							break;
						case 2:
							FreqFaktor = (int) System.Math.Max(1, FreqFaktor / DAT.A.AchsFaktorZ_100);
							break;
						case 3:
							FreqFaktor = System.Math.Max(1, FreqFaktor * DAT.A.StepFaktor);
							break;
					}
					FreqFaktor = (int) System.Math.Min(FreqFaktor, DAT.A.MaxFreq / 10);
					if (FreqFaktor <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
						TimerwertStartStop = FreqFaktor * 10;
						TimerwertMasterSlave = FreqFaktor * 10;
						CalcSpeedWerte(ref TimerwertStartStop, ref TimerwertMasterSlave, mSmall, out mBig, out iMax, out ix, out TimerwertCursor);
						myOutCOM.CalcTimerwert(FreqFaktor, ref TimerwertCursor);
					} else {
						TimerwertStartStop = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
						TimerwertMasterSlave = FreqFaktor * 10;
						CalcSpeedWerte(ref TimerwertStartStop, ref TimerwertMasterSlave, mSmall, out mBig, out iMax, out ix, out TimerwertCursor);
						FreqFaktor = TimerwertMasterSlave / 10;
						if (FreqFaktor <= DAT.A.KosyRampeStart * DAT.A.StepFaktor) {
							myOutCOM.CalcTimerwert(FreqFaktor, ref TimerwertCursor);
						}
					}
					if (Flip == 0) {
						iBrems = iBrems + 0x3;
						myOutCOM.SendByte((byte) 33);
					} else {
						iBrems = iBrems + 0x4;
						myOutCOM.SendByte((byte) 163);
					}
				}
				if (DAT.A.MitZAchse) {
					// Bit 0x10 in the mask byte marks a machine with a Z axis.
					MotorByte = MotorByte + 0x10;
				}
				iBrems = 0x3 * iBrems;
				switch (BremsGr) {
					case 0:
						// Multiplying the leading frequency by its AchsFaktor gives position
						// units, since AchsFaktor divided positions into steps. Ud scales this
						// back to the whole path: with AnzVorschub 9.6, AbsSpeed 400 and
						// StepLength 500, Xd is about 41.67 and Ud is 12.0.
						AnzVorschub = FreqFaktor * DAT.A.AchsFaktorX;
						break;
					case 1:
						AnzVorschub = FreqFaktor * DAT.A.AchsFaktorY;
						break;
					case 2:
						AnzVorschub = FreqFaktor * DAT.A.AchsFaktorZ;
						break;
					case 3:
						AnzVorschub = FreqFaktor * DAT.A.AchsFaktorU;
						break;
				}
				Xd = AbsSpeed / AnzVorschub;
				Ud = StepLength / Xd;
				// The earlier RealLowSpeed value is overwritten here with the path value and
				// announced through OnMoveKosy_ValueChanged.
				DAT.A.AnzVorschubReal = Ud.ToString();
				DAT.A.RealLowSpeed = Ud;
				OnMoveKosy_ValueChanged(8);
				// WaitCode 22 must succeed before any parameter is sent.
				myOutCOM.WaitCode(22, out ErrorCode);
				// SlowOffset is added only after the multiplication by 3 above, so a slow move
				// adds exactly 128 to the command byte.
				iBrems = iBrems + DAT.A.SlowOffset;
				if (ErrorCode == 0) {
					// The receiving side expects this fixed order. iMed is sent only for groups
					// with U (Flip > 0), so its presence has to match command 163.
					myOutCOM.SendByte((byte) iBrems);
					myOutCOM.SendByte((byte) MotorByte);
					myOutCOM.SendLong(mBig, ref ErrorCode);
					myOutCOM.SendInt(iMax, ref ErrorCode);
					myOutCOM.SendInt(ix, ref ErrorCode);
					myOutCOM.SendLongInt(TimerwertCursor, ref ErrorCode);
					myOutCOM.SendByte((byte) AchsenVorzeichenByte);
					myOutCOM.SendLong(mSmall, ref ErrorCode);
					myOutCOM.SendLong(iSmall, ref ErrorCode);
					myOutCOM.SendLong(iBig, ref ErrorCode);
					if (Flip > 0) {
						myOutCOM.SendLong(iMed, ref ErrorCode);
					}
					// Code 6 must arrive before HandleStep is called.
					myOutCOM.WaitCode(6, out ErrorCode);
					if (ErrorCode == 0) {
						myOutCOM.HandleStep(ref ErrorCode);
					}
				}
			}
		}
	}
}
