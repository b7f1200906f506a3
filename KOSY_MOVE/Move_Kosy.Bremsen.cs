/*
 * Switches axis brakes through the myOutCOM outputs, with per-axis waits before and after each
 * switch. SetzeBremsenGlobal converts a motor bit mask into the relay bit layout and passes it to
 * SetzeBremsen. SetzeBremsen and SetzeBremsen_ohneRelais7 keep only the axes whose bits are set in
 * both AchsBremsenFlag and AchsBremsenEnabledFlag, translate them to output bits through
 * DAT.A.Adresse, send them and mirror the result into DAT.A.DoutWortAchsen. SetzeBremsen also
 * drives relay 7 when the U brake is wired to it. The two private helpers pick the longest
 * configured pause among the selected axes, with mask bits 0 to 7 standing for X, Y, Z, U, C, B, A
 * and W.
 */
using System;
using System.Windows.Forms;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{
		/// <summary>
		/// ErrorCode stays 0 and nothing is switched when AchsBremsenFlag is not positive.
		/// </summary>
		public void SetzeBremsenGlobal( int localMotor, bool fuerBewegung, out int ErrorCode )
		{
			int bitFeld;
			int relaisMaske = 0;
			int maske = 0;
			ErrorCode = 0;
			if ( DAT.A.AchsBremsenFlag > 0 )
			{
				for(int i = 0; i < 8; i++)
				{
					// Motor bits 1 to 8 pass through unchanged, bit 16 is dropped, and bits 32, 64
					// and 128 move down one place; e.g. localMotor 0x61 gives relaisMaske 0x31.
					bitFeld = 1 << i;
					if((localMotor & bitFeld) == bitFeld)
					{
						switch(bitFeld)
						{
							case 1:
							case 2:
							case 4:
							case 8:
								relaisMaske |= bitFeld;
								break;
							case 32:
							case 64:
							case 128:
								relaisMaske |= (bitFeld >> 1);
								break;
							default:
								break;
						}
					}
				}
				SetzeBremsen(relaisMaske, fuerBewegung, out ErrorCode);
			}
		}

		/// <summary>
		/// Same sequence as SetzeBremsen, but without the relay 7 step for the U brake. Nothing
		/// happens and ErrorCode stays 0 unless switching is allowed and at least one axis in M is
		/// both flagged and enabled.
		/// </summary>
		public void SetzeBremsen_ohneRelais7( int M, bool fuerBewegung, out int ErrorCode )
		{
			int bitFeld = 0;
			int relaisMaske = 0, dowaMaske = 0;
			int maske = 0, pause;
			ErrorCode = 0;

			if(DAT.A.AchsBremsenSchaltenErlaubt)
			{
				if((DAT.A.AchsBremsenFlag & DAT.A.AchsBremsenEnabledFlag) > 0)
				{
					// Keeps only those axes of M that have a brake both flagged and enabled.
					for(int i= 0; i < 8; i++)
					{
						bitFeld = 1 << i;
						if((M & bitFeld) == bitFeld)
						{
							if((DAT.A.AchsBremsenFlag & DAT.A.AchsBremsenEnabledFlag & bitFeld) == bitFeld)
							{
									relaisMaske |= bitFeld;
							}
						}
					}
					if(relaisMaske > 0)
					{
						bitFeld = 0;
						// Relay bits 0 to 3 use their own Adresse entry, bits 5 and 6 use each
						// other's (Adresse[6] and Adresse[5]), and bits 4 and 7 get no output;
						// e.g. relaisMaske 0x21 sets the output bits numbered Adresse[0] and
						// Adresse[6].
						for(int i = 0; i < 8; i++)
						{
							bitFeld = 1 << i;
							if((relaisMaske & bitFeld) == bitFeld)
							{
								switch(bitFeld)
								{
									case 1:
									case 2:
									case 4:
									case 8:
										dowaMaske |= 1 << DAT.A.Adresse[i];
										break;
									case 16:
										break;
									case 32:
										dowaMaske |= 1 << DAT.A.Adresse[i+1];
										break;
									case 64:
										dowaMaske |= 1 << DAT.A.Adresse[i-1];
										break;
									default:
										break;
								}
							}
						}
						// From here bitFeld selects which outputs change and dowaMaske holds their
						// value: all ones when fuerBewegung is true, all zeros otherwise.
						bitFeld = dowaMaske;
						if(fuerBewegung)
						{
							dowaMaske = 255;
						}
						else
						{
							dowaMaske = 0;
						}

						// When engaging, the longest PauseVorBremseZu of the selected axes is
						// waited out before any output changes.
						if(fuerBewegung == false)
						{
							pause = MaximaleWartezeitVorAchsBremseZu(relaisMaske);
							if(pause > 0)
								myOutCOM.Pause(pause);
						}
						myOutCOM.SendDoutWortAchsen( bitFeld, dowaMaske, out ErrorCode );

						// This wait runs even if the send reported an error.
						pause = MaximaleWartezeitNachAchsBremsenSchalten(relaisMaske, fuerBewegung);
						if(pause > 0)
							myOutCOM.Pause(pause);

						// The cached output word only changes on success, so it keeps the last
						// state the send accepted; e.g. engaging with bitFeld 0x05 ANDs it with
						// 0xFA.
						if(ErrorCode == 0)
						{
							if(fuerBewegung == false)
							{
								bitFeld = (~bitFeld) & 0xff;
								DAT.A.DoutWortAchsen &= bitFeld;
							}
							else
							{
								DAT.A.DoutWortAchsen |= bitFeld;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like SetzeBremsen_ohneRelais7, but when the U axis (relay bit 8) is selected,
		/// BremsAnschlussU is 1 and CheckUAchse is set, relay 7 is also switched before the axis
		/// outputs.
		/// </summary>
		public void SetzeBremsen( int M, bool fuerBewegung, out int ErrorCode )
		{
			int bitFeld = 0;
			int relaisMaske = 0, dowaMaske = 0;
			int maske = 0, pause;
			bool U_ist_Bremse = false;
			ErrorCode = 0;
			if(DAT.A.AchsBremsenSchaltenErlaubt)
			{
				if((DAT.A.AchsBremsenFlag & DAT.A.AchsBremsenEnabledFlag) > 0)
				{
					for(int i= 0; i < 8; i++)
					{
						bitFeld = 1 << i;
						if((M & bitFeld) == bitFeld)
						{
							if((DAT.A.AchsBremsenFlag & DAT.A.AchsBremsenEnabledFlag & bitFeld) == bitFeld)
							{
								relaisMaske |= bitFeld;
							}
						}
					}
					if(relaisMaske > 0)
					{
						bitFeld = 0;
						for(int i = 0; i < 8; i++)
						{
							bitFeld = 1 << i;
							if((relaisMaske & bitFeld) == bitFeld)
							{
								switch(bitFeld)
								{
									case 1:
									case 2:
									case 4:
									case 8:
										dowaMaske |= 1 << DAT.A.Adresse[i];
										break;
									case 16:
										break;
									case 32:
										dowaMaske |= 1 << DAT.A.Adresse[i+1];
										break;
									case 64:
										dowaMaske |= 1 << DAT.A.Adresse[i-1];
										break;
									default:
										break;
								}
								// Records that the U axis brake is part of this call, for the
								// relay 7 steps below.
								if(bitFeld == 8)
									U_ist_Bremse = true;
							}
						}
						bitFeld = dowaMaske;
						if(fuerBewegung)
						{
							dowaMaske = 255;
							// RelaisWort bit 0x40 and RelaisF[6] move in opposite sense: the bit
							// is set and the flag false for movement, and the bit is cleared and
							// the flag true when engaging.
							if((DAT.A.BremsAnschlussU == 1 && U_ist_Bremse != false)  && DAT.A.CheckUAchse)
							{
								DAT.A.RelaisWort |= 0x40;

								DAT.A.RelaisF[6] = false;
							}
						}
						else
						{
							dowaMaske = 0;
							if((DAT.A.BremsAnschlussU == 1 && U_ist_Bremse != false) && DAT.A.CheckUAchse)
							{
								DAT.A.RelaisWort &= ~0x40;

								DAT.A.RelaisF[6] = true;				
							}
						}

						if(fuerBewegung == false)
						{
							pause = MaximaleWartezeitVorAchsBremseZu(relaisMaske);
							if(pause > 0)
								myOutCOM.Pause(pause);
						}

						// ControlProps bit 0x10 selects the direct SendRelais7 call, with -1 to
						// engage or 0 for movement; otherwise the general Relais call is used
						// after RelaisWort was updated above.
						if((DAT.A.BremsAnschlussU == 1 && U_ist_Bremse != false) && DAT.A.CheckUAchse)
						{
							if((DAT.COMD.ControlProps & 0x00000010) == 0x00000010)
							{
								if(fuerBewegung == false)
									myOutCOM.SendRelais7(-1, ref ErrorCode);
								else
									myOutCOM.SendRelais7(0, ref ErrorCode);
							}
							else
							{
								myOutCOM.Relais(ref ErrorCode);
							}
						}
												
						// A relay error stops before the outputs are sent, and an output error
						// stops before the post-switch wait and before DoutWortAchsen is updated.
						if(ErrorCode != 0) return;

						myOutCOM.SendDoutWortAchsen( bitFeld, dowaMaske, out ErrorCode );
						if(ErrorCode != 0) return;
						
						pause = MaximaleWartezeitNachAchsBremsenSchalten(relaisMaske, fuerBewegung);
						if(pause > 0)
							myOutCOM.Pause(pause);

						if(ErrorCode == 0)
						{
							if(fuerBewegung == false)
							{
								bitFeld = (~bitFeld) & 0xff;
								DAT.A.DoutWortAchsen &= bitFeld;
							}
							else
							{
								DAT.A.DoutWortAchsen |= bitFeld;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the largest PauseNachBremseAuf (movement) or PauseNachBremseZu (engaging) among
		/// the axes in maske, or 0 for an empty mask; e.g. maske 0x05 with X at 100 and Z at 250
		/// gives 250.
		/// </summary>
		private int MaximaleWartezeitNachAchsBremsenSchalten(int maske, bool fuerBewegung)
		{
			int pause = 0;
			int max = 0;
			if(fuerBewegung)
			{
				if((maske & 0x01) == 0x01)
					max = Math.Max(DAT.A.PauseNachBremseAuf.X, max);
				if((maske & 0x02) == 0x02)
					max = Math.Max(DAT.A.PauseNachBremseAuf.Y, max);
				if((maske & 0x04) == 0x04)
					max = Math.Max(DAT.A.PauseNachBremseAuf.Z, max);
				if((maske & 0x08) == 0x08)
					max = Math.Max(DAT.A.PauseNachBremseAuf.U, max);
				if((maske & 0x10) == 0x10)
					max = Math.Max(DAT.A.PauseNachBremseAuf.C, max);
				if((maske & 0x20) == 0x20)
					max = Math.Max(DAT.A.PauseNachBremseAuf.B, max);
				if((maske & 0x40) == 0x40)
					max = Math.Max(DAT.A.PauseNachBremseAuf.A, max);
				if((maske & 0x80) == 0x80)
					max = Math.Max(DAT.A.PauseNachBremseAuf.W, max);
			}
			else
			{
				if((maske & 0x01) == 0x01)
					max = Math.Max(DAT.A.PauseNachBremseZu.X, max);
				if((maske & 0x02) == 0x02)
					max = Math.Max(DAT.A.PauseNachBremseZu.Y, max);
				if((maske & 0x04) == 0x04)
					max = Math.Max(DAT.A.PauseNachBremseZu.Z, max);
				if((maske & 0x08) == 0x08)
					max = Math.Max(DAT.A.PauseNachBremseZu.U, max);
				if((maske & 0x10) == 0x10)
					max = Math.Max(DAT.A.PauseNachBremseZu.C, max);
				if((maske & 0x20) == 0x20)
					max = Math.Max(DAT.A.PauseNachBremseZu.B, max);
				if((maske & 0x40) == 0x40)
					max = Math.Max(DAT.A.PauseNachBremseZu.A, max);
				if((maske & 0x80) == 0x80)
					max = Math.Max(DAT.A.PauseNachBremseZu.W, max);
			}
			return max;
		}

		/// <summary>
		/// Same maximum taken over PauseVorBremseZu, used only when engaging.
		/// </summary>
		private int MaximaleWartezeitVorAchsBremseZu(int maske)
		{
			int max = 0;
			if((maske & 0x01) == 0x01)
				max = Math.Max(DAT.A.PauseVorBremseZu.X, max);
			if((maske & 0x02) == 0x02)
				max = Math.Max(DAT.A.PauseVorBremseZu.Y, max);
			if((maske & 0x04) == 0x04)
				max = Math.Max(DAT.A.PauseVorBremseZu.Z, max);
			if((maske & 0x08) == 0x08)
				max = Math.Max(DAT.A.PauseVorBremseZu.U, max);
			if((maske & 0x10) == 0x10)
				max = Math.Max(DAT.A.PauseVorBremseZu.C, max);
			if((maske & 0x20) == 0x20)
				max = Math.Max(DAT.A.PauseVorBremseZu.B, max);
			if((maske & 0x40) == 0x40)
				max = Math.Max(DAT.A.PauseVorBremseZu.A, max);
			if((maske & 0x80) == 0x80)
				max = Math.Max(DAT.A.PauseVorBremseZu.W, max);
			return max;
		}
	}
}
