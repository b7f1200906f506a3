using System;
using System.Windows.Forms;

using DEV_UTILS;
using DAT;
using OUTM;
using MAGL;

namespace KOSY_MOVE
/// <summary>
/// The Name Class of the motor-moving methods of the CNC_KOSY: KOSY_MOVE.
/// Complement of the class KOSY_MAIN
/// </summary>
{
	/// <summary>
	/// Move_Kosy Class is provided with the methodes which determines the
	/// translatorische movement possibilities for the work piece in the
	/// machine.
	/// </summary>
	public partial class Move_Kosy
	{
		/// <summary>
		/// Done the cutting of a Gewindes fullautomaticly.
		/// <para>
		///	Jedesmal die EndKoordinaten sind zu uebergeben.
		///	</para>
		///	<param name= "EndX">is the X-End-Position (actually,
		///	it means that the tool is going to stop after the work).</param>
		///	<param name= "EndZ">is the Z-End-Position.</param>
		///	<param name= "Steigung">gives the Steigung des
		///	Gewindes.</param>
		///	<param name= "SollTiefe">is Soll-Tiefe des Gewindes.</param>
		///	<param name= "TeilZust">is for Teil-Zustellung.</param>
		///	<param name= "AnzahlLeer">gibt die Anzahl der aus-
		///	losen zu machen.</param>
		///	<param name= "SichAb">gibt den Sicherheitsabstand zu
		///	Satzende des Gewindes.</param>
		///	<param name= "VSatz">gibt den Weg vor Anfang und nach
		///	Ende eines Gewindes. Da es gleiche Tiefe mit Gewinde-Satz
		///	fuehrt.</param>
		///	<param name= "ErrorCode">ist Error-Nummer</param>
		/// </summary>
		public void MGewindeInnen(double EndX, double EndZ, double Steigung,
		                          double SollTiefe, double TeilZust,
		                          double AnzahlLeer, double SichAb,
		                          double VSatz, out int ErrorCode)
		{
			double A, B, C, D, aktFakZ;
			//Bin=StartPunkt fuer Anfahren die Schnittbereiche
			double Bin, Bout=0;
			double Len, Drehwinkel;
			double delZ, tiefe=0;
			Boolean eval=true;

			double def_SichAb=0.1, MachSichAb;

			ErrorCode = 0;

			// Bin is the current X relative to the active reference (base plus temporary offset).
			// Every thread pass starts here.
			Bin = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
			Len = Math.Abs(EndX - Bin);
			// One full turn per Steigung of travel, so Len 12 with Steigung 1.5 gives 8 turns,
			// 2880 degrees. Steigung is expected to be nonzero.
			Drehwinkel = Len/Steigung*360.0;
			// delZ is the Z distance from the reference to the current position. All Z targets
			// below are given as -delZ plus an offset.
			delZ = (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - DAT.A.PosIstZ;
			SollTiefe=Math.Abs(SollTiefe);

			// The run-on shift gets the sign of the travel direction, so the passes at Bin+VSatz
			// move the same way as the thread.
			if (Bin>=EndX)
				VSatz=-VSatz;

			// The retract clearance is a tenth of SichAb but at least 0.1. SichAb 2 gives 0.2,
			// SichAb 0.5 gives 0.1.
			MachSichAb=Math.Max(SichAb/10.0, def_SichAb);

			// The infeed per pass shrinks as the depth grows. TeilZust 0.4 gives 0.4, 0.2, 0.1 and
			// 0.05, but never less than DAT.A.AchsFaktorZ.
			A=Math.Max(DAT.A.AchsFaktorZ, TeilZust);
			B=Math.Max(DAT.A.AchsFaktorZ, TeilZust/2.0);
			C=Math.Max(DAT.A.AchsFaktorZ, TeilZust/4.0);
			D=Math.Max(DAT.A.AchsFaktorZ, TeilZust/8.0);

			while (eval) {
				// The accumulated depth picks the infeed step: below 0.5, below 1, below 2, then
				// the smallest step.
				if (tiefe<0.5)
					aktFakZ=A;
				else if (tiefe<1)
					aktFakZ=B;
				else if (tiefe<2)
					aktFakZ=C;
				else
					aktFakZ=D;

				tiefe=Math.Min(SollTiefe, tiefe+aktFakZ);

				// Clear the previous pass depth Bout by MachSichAb before the next infeed, so the
				// tool never moves sideways inside the thread.
				UGerade(4, 0, 0, 0, 0, -delZ-Bout+MachSichAb, 0, out ErrorCode);

				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				// Bout keeps this pass depth for the retract of the next pass.
				Bout=tiefe;

				UGerade(4, 0, 1, 0, 0, -delZ-tiefe, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				UGerade(1, 0, 0, Bin, 0, 0, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				// Threading move to EndX, with the spindle turning Drehwinkel along the way.
				UextGerade (9, 0, 1, EndX, 0, 0, Drehwinkel, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				// Lift out before returning to Bin, so the way back does not run through the
				// thread.
				UGerade(4, 0, 0, 0, 0, MachSichAb-delZ, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				if (tiefe<SollTiefe) {
					UGerade(1, 0, 0, Bin, 0, 0, 0, out ErrorCode);
					if (ErrorCode != 0 || DAT.A.StopFlag)
						break;
				}
				else {
					// Idle passes at the final depth without more infeed. AnzahlLeer 0 or less
					// gives none.
					for (int i=0; i<AnzahlLeer; i++) {
						UGerade(1, 0, 0, Bin, 0, 0, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							break;

						UGerade(4, 0, 0, 0, 0, MachSichAb-delZ, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							break;

						UGerade(4, 0, 1, 0, 0, -delZ-tiefe, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							break;

						UextGerade (9, 0, 1, EndX, 0, 0, Drehwinkel, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							break;

						UGerade(4, 0, 0, 0, 0, MachSichAb-delZ, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							break;
					}
					// The pass loop ends only here, or on an error or stop.
					break;
				}
			}

			// Run-on passes follow only after a clean finish and a nonzero VSatz.
			if (ErrorCode != 0 || DAT.A.StopFlag || VSatz==0)
				return;

			// The same idle pass, shifted by VSatz at both ends and kept at full depth.
			for (int i=0; i<AnzahlLeer; i++) {
				UGerade(1, 0, 0, Bin+VSatz, 0, 0, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				UGerade(4, 0, 0, 0, 0, MachSichAb-delZ, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				UGerade(4, 0, 1, 0, 0, -delZ-tiefe, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				UextGerade (9, 0, 1, EndX+VSatz, 0, 0, Drehwinkel, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;

				UGerade(4, 0, 0, 0, 0, MachSichAb-delZ, 0, out ErrorCode);
				if (ErrorCode != 0 || DAT.A.StopFlag)
					break;
			}

		}

		/// <summary>
		/// Used for 'Abstechstahl' to Abstechen die Ecke auflaufend oder
		/// ablaufend
		/// <para>
		///	Beachten Sie sehr beim Moving die Dicke des Werkzeuges.
		///	</para>
		///	<param name= "Richtung">ist Richtung des Abstechens
		///	1... InnenAbstechen
		///	2... AussenAbstechen</param>
		///	<param name= "ErrorCode">ist Error-Nummer</param>
		/// </summary>
		public void Abstechen(int Richtung, double EndTiefe, double TeilTiefe,
		                      double RueckStell, double Breite,
		                      double WerkZeugRadius, double SicherheitsAbstand,
		                      double ULFaktor, out int ErrorCode)
		{
			double Inx, Poskoord, Startkoord=0, Endposkoord=0, Schritt=0, Durchmesser, minZust, delZ, tiefe, letzteTiefe, myTF;
			bool abstechflag;

			ErrorCode = 0;

			//von Koordinaten-Punkte zwischen aktuelle Pos. und 0:
			Inx=DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
			delZ= (DAT.A.PosRefZ + DAT.A.TempPosRefZ) - DAT.A.PosIstZ;

			// Clearance above the cut is a tenth of SicherheitsAbstand but at least 0.1.
			minZust=Math.Max(SicherheitsAbstand/10.0, 0.1);
			//Realmente es mover la herramiento:
			abstechflag=true;

			// Only a groove wider than the tool diameter is stepped sideways. Equal, narrower or
			// zero widths are plunged once at the current X.
			if (WerkZeugRadius>0) {
				Durchmesser= WerkZeugRadius + WerkZeugRadius;
				if (Breite>0) {
					if (Breite==Durchmesser);    //Mach NICHTS
					else if (Breite>Durchmesser) {
						abstechflag=false;
						if (Richtung==1) {
							// The groove is centred on the current X, with the tool edge on the
							// groove edge. Inx 50, Breite 10 and radius 2 give 47 to 53, and
							// direction 2 gives 53 to 47.
							Startkoord=Inx - Breite/2.0 + WerkZeugRadius;
							Endposkoord=Startkoord +  Breite - Durchmesser;
						}
						else {
							Startkoord=Inx + Breite/2.0 - WerkZeugRadius;
							Endposkoord=Startkoord - Breite + Durchmesser;
						}

						// Side step as a percentage of the diameter: Durchmesser 4 with ULFaktor
						// 75 gives 3. Values outside 0 to 100 fall back to the radius.
						if (ULFaktor>0 && ULFaktor<100)
							Schritt=Durchmesser*ULFaktor/100.0;
						else
							Schritt=WerkZeugRadius;

						// Retract above the part before the sideways approach to Startkoord.
						UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							return;

						//Anfahren
						UGerade(1, 0, 0, Startkoord, 0, 0, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							return;
					}
				}
			}
			//end of if (WerkZeugRadius>0)

			DAT.A.DosierFlag=(DAT.A.DosierFlag&0xFC)|0x02;
			myOutCOM.Dosieren(ref ErrorCode);
			if (ErrorCode!=0 || DAT.A.StopFlag) return; 

			if (abstechflag==true) {
				if (TeilTiefe==0) {  //ohne Teilung
					UGerade(4, 0, 1, 0, 0, -EndTiefe, 0, out ErrorCode);
				}
				else {
					tiefe=delZ;
					myTF=minZust;
					do {
						// Each step is clamped to EndTiefe, so the exact comparison in the loop
						// condition is reached.
						tiefe=Math.Max(tiefe-TeilTiefe, EndTiefe);
						UGerade(4, 0, 1, 0, 0, -tiefe, 0, out ErrorCode);
						if (ErrorCode != 0 || DAT.A.StopFlag)
							break;

						//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
						if (tiefe>EndTiefe) {
							if (RueckStell>0) {
								// Short chip-breaking retract above the reached depth. The first
								// uses minZust, later ones use RueckStell.
								UGerade(4, 0, 0, 0, 0, -(tiefe+myTF), 0, out ErrorCode); //so schnell wie moeglich
								myTF=RueckStell;
							}
							else
								UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;
						}
					} while (tiefe!=EndTiefe);
				}
			}
			else {          //AbstechflaecheFlag=false
				Poskoord=Startkoord;
				if (TeilTiefe==0) {         //ohne Teilung
					if (Richtung==1) {      //Aluaufend
						do {
							UGerade(4, 0, 1, 0, 0, -EndTiefe, 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;

							// The sideways sweep ends when the position reaches Endposkoord within
							// DAT.A.Limit.
							if (MAGL.Algebra.Ungefaehr_gleich(Poskoord, Endposkoord, DAT.A.Limit))
								break;

							UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;

							// Clamped so the last step lands exactly on Endposkoord.
							Poskoord=Math.Min(Poskoord+Schritt, Endposkoord);
							UGerade(1, 0, 0, Poskoord, 0, 0, 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;
						} while(true);
					}
					else {
						do {
							UGerade(4, 0, 1, 0, 0, -EndTiefe, 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;

							if (MAGL.Algebra.Ungefaehr_gleich(Poskoord, Endposkoord, DAT.A.Limit))
								break;

							UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;

							Poskoord=Math.Max(Poskoord-Schritt, Endposkoord) ;
							UGerade(1, 0, 0, Poskoord, 0, 0, 0, out ErrorCode);
							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;
						} while(true);
					}
				}
				else {          //mit Teilung
					tiefe=delZ;
					letzteTiefe=delZ;
					myTF=minZust;

					// Direction 2 alternates, with one depth level sweeping out to Endposkoord and
					// the next sweeping back to Startkoord.
					if (Richtung==2) {  //Absteckflaeche angenaehert am Bauteil
						do {
							tiefe=Math.Max(tiefe-TeilTiefe, EndTiefe);
							do {
								UGerade(4, 0, 1, 0, 0, -tiefe, 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;

								if (MAGL.Algebra.Ungefaehr_gleich(Poskoord, Endposkoord, DAT.A.Limit))
									break;

								//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
								if (RueckStell>0) {
									UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
								}
								else
									UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;

								Poskoord=Math.Max(Poskoord- Schritt, Endposkoord);
								UGerade(1, 0, 0, Poskoord, 0, 0, 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;
							} while(true);

							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;

							letzteTiefe=tiefe;

							if (tiefe>EndTiefe) {
								//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
								if (RueckStell>0) {
									myTF=RueckStell;
									UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
								}
								else
									UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;
								tiefe=Math.Max(tiefe-TeilTiefe, EndTiefe);
								do {
									UGerade(4, 0, 1, 0, 0, -tiefe, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;

									// An exact comparison holds here because Math.Min clamps
									// Poskoord to Startkoord itself.
									if (Poskoord==Startkoord)    //zurueck am Anfang des Materials (in X-richtung)
										break;

									//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
									if (RueckStell>0) {
										UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
									}
									else
										UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;

									Poskoord=Math.Min(Poskoord+Schritt, Startkoord);
									UGerade(1, 0, 0, Poskoord, 0, 0, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;
								} while(true);
								letzteTiefe=tiefe;

								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;


								if (tiefe>EndTiefe) {
									//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
									if (RueckStell>0) {
										myTF=RueckStell;
										UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
									}
									else
										UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;
								}
							}
						} while(tiefe!=EndTiefe);
					}
					else {  //Absteckflaeche verlaeuft vom Aussenpunkt des Bauteiles
						do {
							tiefe=Math.Max(tiefe-TeilTiefe, EndTiefe);
							if (Richtung==1) {
								do {
									UGerade(4, 0, 1, 0, 0, -tiefe, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;

									if (MAGL.Algebra.Ungefaehr_gleich(Poskoord, Endposkoord, DAT.A.Limit))
										break;

									//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
									if (RueckStell>0) {
										UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
									}
									else
										UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;

									Poskoord=Math.Min(Poskoord+Schritt, Endposkoord);
									UGerade(1, 0, 0, Poskoord, 0, 0, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;
								} while(true);
							}
							else {
								do {
									UGerade(4, 0, 1, 0, 0, -tiefe, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;

									if (MAGL.Algebra.Ungefaehr_gleich(Poskoord, Endposkoord, DAT.A.Limit))
										break;

									//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
									if (RueckStell>0) {
										UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
									}
									else
										UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;

									Poskoord=Math.Max(Poskoord-Schritt, Endposkoord) ;
									UGerade (1, 0, 0, Poskoord, 0, 0, 0, out ErrorCode);
									if (ErrorCode != 0 || DAT.A.StopFlag)
										break;
								} while(true);
							}

							if (ErrorCode != 0 || DAT.A.StopFlag)
								break;

							letzteTiefe=tiefe;

							if (tiefe>EndTiefe) {
								//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
								if (RueckStell>0) {
									myTF=RueckStell;
									UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
								}
								else
									UGerade(4, 0, 0, 0, 0, -(delZ+minZust), 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;

								// Direction 1 and others go back to Startkoord before every new
								// depth level and always sweep the same way.
								UGerade(1, 0, 0, Startkoord, 0, 0, 0, out ErrorCode);
								if (ErrorCode != 0 || DAT.A.StopFlag)
									break;
								Poskoord=Startkoord;

								if (tiefe>EndTiefe) {
									//nach dem nicht follendeten Eindrehen vorher dem materiel nachsehen:
									if (RueckStell>0) {
										UGerade(4, 0, 0, 0, 0, -(letzteTiefe+myTF), 0, out ErrorCode);
										if (ErrorCode != 0 || DAT.A.StopFlag)
											break;
									}
								}
							}
						} while(tiefe!=EndTiefe);
					}
				}
			}

			if (ErrorCode != 0 || DAT.A.StopFlag)
				return;

			// Final retract to the reference Z before the dosing flag changes.
			UGerade(4, 0, 0, 0, 0, -(delZ), 0, out ErrorCode);
			if (ErrorCode != 0 || DAT.A.StopFlag)
				return;

			// Clear the two low bits and set 0x01 once the tool is out of the cut.
			DAT.A.DosierFlag=(DAT.A.DosierFlag&0xFC)|0x01;
			myOutCOM.Dosieren(ref ErrorCode);
		}
	}

}
