/*
 * Sends heating-circuit commands over the serial link, polls circuit temperatures until a target
 * condition holds, and supplies the byte-level send, receive, delay and buffer helpers these rest
 * on. A command either goes out directly through SendBef, SendByte and SendInt followed by waits
 * for ACK and ENQ, or is queued byte by byte through SpoolByte with no handshake. No heating
 * command touches the line unless bit 0x4000 of COMD.ControlProps is set. Values read back are
 * stored in A.HzStatus1 or A.HzStatus2 and announced through OutCOM_ValueChanged. The send helpers
 * write through mySerClient when A.DevFlagComThreading is set and through serKosy otherwise, and
 * the polling loops stop on A.StopFlag or A.intNothalt.
 */
using System;


using System.IO.Ports;

using System.Windows.Forms;

using MISC;
using DAT;
using DEV_UTILS;
using STRUDAT;


namespace OUTM {
	/// <summary>
	///  Class for Communication with Kosy
	/// </summary>
	public partial class OutCOM {

		// Delegate declaration for OutCOM_ValueChanged
		public delegate void OutCOM_ValueChangedHandler(object sender, OutCOM_ValueChangedEventArgs args);
		// Delegate declaration for OutCOM_Nothalt
		public delegate void OutCOM_NothaltHandler(object sender, OutCOM_NothaltEventArgs args);
		// Delegate declaration for OutCOM_NothaltError
		public delegate void OutCOM_NothaltErrorHandler(object sender, OutCOM_NothaltErrorEventArgs args);
		// Delegate declaration for OutCOM_RelaisAnAus
		public delegate void OutCOM_RelaisAnAusHandler(object sender, OutCOM_RelaisAnAusEventArgs args);
		// Delegate declaration for OutCOM_RelaisAlleAus
		public delegate void OutCOM_RelaisAlleAusHandler(object sender, OutCOM_RelaisAlleAusEventArgs args);
		// Delegate declaration for OutCOM_ZeigeStatus
		public delegate void OutCOM_ZeigeStatusHandler(object sender, OutCOM_ZeigeStatusEventArgs args);

		/// <summary>
		/// Wait until the heating circuit has reached its temperature
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void WaitForTemperature2(int hzkreisnr, bool gleichNull, out int ErrorCode) {
			int[] werte;
			int[] temp = new int[4];
			bool erreicht = false;
			ErrorCode = 0;

			if (hzkreisnr >= 1 && hzkreisnr <= 2) {
				// Polls about every 500 ms with window messages pumped, until the reading meets
				// the target test, a read error occurs, or A.intNothalt or A.StopFlag is set.
				do {
					Application.DoEvents();
					delay(500);
					// Flag 15 selects all four value pairs in HzHoleWerte_2, so werte holds eight
					// filled bytes.
					werte = HzHoleWerte_2(hzkreisnr, 15, out ErrorCode);

					if (ErrorCode == 0) {
						// Each pair is high byte then low byte: bytes 0x01 and 0x2C give 300. The
						// four results are stored in order as actual value, override value, set
						// value and overridden set value.
						for (int idx = 0; idx < 4; idx++)
							temp[idx] = (werte[idx * 2] << 8) | werte[idx * 2 + 1];

						if (hzkreisnr == 1) {
							A.HzStatus1.HzADIstwertMCS = temp[0];
							A.HzStatus1.HzADOverridewertMCS = temp[1];
							A.HzStatus1.HzSollwertMCS = temp[2];
							A.HzStatus1.HzSollwertOverriddenMCS = temp[3];

							// With gleichNull the target is reached once the actual value has
							// fallen to the overridden set value minus the tolerance, e.g. set 300
							// and tolerance 10 need 290 or less. Otherwise it must lie from the
							// set value up to set plus hysteresis, e.g. 300 to 305 with hysteresis
							// 5; a value above that band keeps the loop polling.
							if (gleichNull) {
								// Raised on every poll, before the test, right after the new
								// values are stored.
								OnOutCOM_ValueChanged(0x1401);
								if (A.HzStatus1.HzADIstwertMCS <= A.HzStatus1.HzSollwertOverriddenMCS - A.HzStatus1.HzToleranzNccad)
									erreicht = true;
							}
							else {
								OnOutCOM_ValueChanged(0x1501);
								if (A.HzStatus1.HzADIstwertMCS >= A.HzStatus1.HzSollwertOverriddenMCS && A.HzStatus1.HzADIstwertMCS <= A.HzStatus1.HzSollwertOverriddenMCS + A.HzStatus1.HzHystereseNccad)
									erreicht = true;
							}
						}
						else {
							A.HzStatus2.HzADIstwertMCS = temp[0];
							A.HzStatus2.HzADOverridewertMCS = temp[1];
							A.HzStatus2.HzSollwertMCS = temp[2];
							A.HzStatus2.HzSollwertOverriddenMCS = temp[3];

							// Same two tests for circuit 2, raising 0x1601 and 0x1701 in place of
							// 0x1401 and 0x1501.
							if (gleichNull) {
								OnOutCOM_ValueChanged(0x1601);
								if (A.HzStatus2.HzADIstwertMCS <= A.HzStatus2.HzSollwertOverriddenMCS - A.HzStatus2.HzToleranzNccad)
									erreicht = true;
							}
							else {
								OnOutCOM_ValueChanged(0x1701);
								if (A.HzStatus2.HzADIstwertMCS >= A.HzStatus2.HzSollwertOverriddenMCS && A.HzStatus2.HzADIstwertMCS <= A.HzStatus2.HzSollwertOverriddenMCS + A.HzStatus2.HzHystereseNccad)
									erreicht = true;
							}
						}
					}
				} while (!erreicht && !A.intNothalt && !A.StopFlag && ErrorCode == 0);
			}
			else {
				// Circuit numbers other than 1 or 2 skip polling entirely; the closing lines still
				// run.
				ErrorCode = 19;
			}

			// StopFlag ends up equal to intNothalt, so a plain stop request is cleared for the
			// next call while an active emergency stop keeps it set; 0x101 is raised whether or
			// not the target was reached.
			A.StopFlag = A.intNothalt;
			OnOutCOM_ValueChanged(0x101);
		}

		/// <summary>
		/// Read values of the heating
		/// </summary>
		/// <returns>values</returns>
		public int[] HzHoleWerte(int Flag, ref int ErrorCode) {
			// Sends command 188 with the flag byte; the reply holds only the pairs the flag
			// selects. With bit 0x4000 of COMD.ControlProps clear it returns eight zeros and
			// ErrorCode 0.
			ErrorCode = 0;
			int anzahl = 8;
			int[] werte = new int[anzahl];

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				SendBef(188, SYN, out ErrorCode, NormTOut);
				// Every step still goes over the line; the first error is kept and returned.
				int Fehler = ErrorCode;
				SendByte(Flag, out ErrorCode);
				WaitCode(ACK, out ErrorCode);
				if (Fehler == 0) Fehler = ErrorCode;

				for (int idx = 0; idx < anzahl; idx += 2) {
					// A pair at index idx is read when every bit of idx is set in Flag, and idx 0
					// always passes. Flag 15 reads all four pairs; Flag 1 reads only pair 0, since
					// 1&2, 1&4 and 1&6 differ from 2, 4 and 6. Unread slots stay 0.
					if ((Flag & idx) == idx) {
						WaitByte(out werte[idx], out ErrorCode, NormTOut);
						// A failed read ends the loop, leaving the remaining slots 0.
						if (ErrorCode != 0)
							break;
						WaitByte(out werte[idx + 1], out ErrorCode, NormTOut);
						if (ErrorCode != 0)
							break;
					}
				}

				// A read error ends the loop early; the closing code 5 is still awaited, but
				// ErrorCode keeps the first error.
				if (Fehler == 0) Fehler = ErrorCode;
				WaitCode(ENQ, out ErrorCode);
				if (Fehler != 0) ErrorCode = Fehler;
			}
			return werte;
		}

		/// <summary>
		/// Read values of a heating circuit
		/// </summary>
		/// <returns>values</returns>
		public int[] HzHoleWerte_2(int hzKreisNummer, int flag, out int ErrorCode) {
			// Same exchange as HzHoleWerte, except that the circuit number goes out before the
			// flag byte.
			ErrorCode = 0;
			int anzahl = 8;
			int[] werte = new int[anzahl];

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				SendBef(188, SYN, out ErrorCode, NormTOut);
				// Every step still goes over the line; the first error is kept and returned.
				int Fehler = ErrorCode;
				SendByte(hzKreisNummer, out ErrorCode);
				SendByte(flag, out ErrorCode);
				WaitCode(ACK, out ErrorCode);
				if (Fehler == 0) Fehler = ErrorCode;

				for (int idx = 0; idx < anzahl; idx += 2) {
					if ((flag & idx) == idx) {
						WaitByte(out werte[idx], out ErrorCode, NormTOut);
						if (ErrorCode != 0)
							break;
						WaitByte(out werte[idx + 1], out ErrorCode, NormTOut);
						if (ErrorCode != 0)
							break;
					}
				}

				// As in HzHoleWerte, the closing ENQ is still awaited after a read error, and the
				// first error is the one returned.
				if (Fehler == 0) Fehler = ErrorCode;
				WaitCode(ENQ, out ErrorCode);
				if (Fehler != 0) ErrorCode = Fehler;
			}
			return werte;
		}

		/// <summary>
		/// Switch heating circuit off
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void HzHeizungAus(int HzKreisNummer, ref int ErrorCode) {
			// Command 187 and the circuit number, then ACK and ENQ; each step runs only while
			// ErrorCode is still 0, so the first failure skips the rest.
			ErrorCode = 0;

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				SendBef(187, SYN, out ErrorCode, NormTOut);
				if (ErrorCode == 0)
					SendByte(HzKreisNummer, out ErrorCode);
				if (ErrorCode == 0)
					WaitCode(ACK, out ErrorCode);
				if (ErrorCode == 0)
					WaitCode(ENQ, out ErrorCode);

				// The on/off mirror is updated only after the full handshake and only when
				// A.IndexBAE is 7 or 12; circuit numbers other than 1 or 2 update nothing.
				if (ErrorCode == 0 && (A.IndexBAE == 7 || A.IndexBAE == 12)) {
					if (HzKreisNummer == 1)
						A.HzStatus1.HzIstEin = false;
					else if (HzKreisNummer == 2)
						A.HzStatus2.HzIstEin = false;
				}
			}
		}

		/// <summary>
		/// Switch heating circuit on and set target value
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void HzHeizungEinSetzeSollwert(int HzKreisNummer, int HzSollwert, out int ErrorCode) {
			// Command 186, the circuit number, then the set value as two bytes through SendInt,
			// high byte first, followed by ACK and ENQ.
			ErrorCode = 0;

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				SendBef(186, SYN, out ErrorCode, NormTOut);
				if (ErrorCode == 0)
					SendByte(HzKreisNummer, out ErrorCode);
				if (ErrorCode == 0)
					SendInt(HzSollwert, ref ErrorCode);
				if (ErrorCode == 0)
					WaitCode(ACK, out ErrorCode);
				if (ErrorCode == 0)
					WaitCode(ENQ, out ErrorCode);

				if (ErrorCode == 0 && (A.IndexBAE == 7 || A.IndexBAE == 12)) {
					if (HzKreisNummer == 1)
						A.HzStatus1.HzIstEin = true;
					else if (HzKreisNummer == 2)
						A.HzStatus2.HzIstEin = true;
				}
			}
		}

		/// <summary>
		/// Set parameters of heating circuit
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void HzSetzeParameterHeizung(int HzKreisNummer, int hzHysterese, int hzToleranz, int hzOverrideFaktor, int hzTempHotpoint, out int ErrorCode) {
			ErrorCode = 0;

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				// When bit value 2 is set in HzKreisNummer (2 or 3), bit 32 is made to follow
				// A.HzStatus2.HzOutMode and bit 128 to follow HzOverrideInaktiv; e.g. 2 with both
				// true becomes 162, with both false stays 2. Circuit 1 is sent unchanged.
				if ((HzKreisNummer & 2) == 2) {
					if (A.HzStatus2.HzOutMode)
						HzKreisNummer |= 32;
					else
						HzKreisNummer &= ~32;

					if (A.HzStatus2.HzOverrideInaktiv)
						HzKreisNummer |= 128;
					else
						HzKreisNummer &= ~128;
				}

				// Command 189, the adjusted circuit byte, three one-byte parameters and the
				// hotpoint as two bytes, then ACK and ENQ; SendByte keeps only the low 8 bits of
				// each parameter.
				SendBef(189, SYN, out ErrorCode, NormTOut);
				if (ErrorCode == 0)
					SendByte(HzKreisNummer, out ErrorCode);
				if (ErrorCode == 0)
					SendByte(hzHysterese, out ErrorCode);
				if (ErrorCode == 0)
					SendByte(hzToleranz, out ErrorCode);
				if (ErrorCode == 0)
					SendByte(hzOverrideFaktor, out ErrorCode);
				if (ErrorCode == 0)
					SendInt(hzTempHotpoint, ref ErrorCode);
				if (ErrorCode == 0)
					WaitCode(ACK, out ErrorCode);
				if (ErrorCode == 0)
					WaitCode(ENQ, out ErrorCode);
			}
		}

		/// <summary>
		/// Spool: set parameters of heating circuit
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SpoolHzSetzeParameterHeizung(int HzKreisNummer, int hzHysterese, int hzToleranz, int hzOverrideFaktor, int hzTempHotpoint, out int ErrorCode) {
			// Builds the same command 189 sequence as HzSetzeParameterHeizung but hands each byte
			// to SpoolByte with no ACK or ENQ wait, stopping at the first byte that reports an
			// error.
			ErrorCode = 0;

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				if ((HzKreisNummer & 2) == 2) {
					if (A.HzStatus2.HzOutMode)
						HzKreisNummer |= 32;
					else
						HzKreisNummer &= ~32;

					if (A.HzStatus2.HzOverrideInaktiv)
						HzKreisNummer |= 128;
					else
						HzKreisNummer &= ~128;
				}

				// The hotpoint is split by hand: 300 gives high 1 and low 44; bits above 16 are
				// dropped.
				int hotpointHigh = (hzTempHotpoint & 0xFF00) >> 8;
				int hotpointLow = hzTempHotpoint & 0xFF;

				SpoolByte(189, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(HzKreisNummer, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(hzHysterese, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(hzToleranz, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(hzOverrideFaktor, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(hotpointHigh, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(hotpointLow, ref ErrorCode);
			}
		}

		/// <summary>
		/// Spool: switch heating circuit off
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SpoolHzHeizungAus(int HzKreisNummer, out int ErrorCode) {
			// Spools command 187 and the circuit byte; the on/off mirror changes as soon as both
			// bytes are spooled without error, not when the device replies.
			ErrorCode = 0;

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				SpoolByte(187, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(HzKreisNummer, ref ErrorCode);

				if (ErrorCode == 0 && (A.IndexBAE == 7 || A.IndexBAE == 12)) {
					if (HzKreisNummer == 1)
						A.HzStatus1.HzIstEin = false;
					else if (HzKreisNummer == 2)
						A.HzStatus2.HzIstEin = false;
				}
			}
		}

		/// <summary>
		/// Spool: switch heating circuit on and set target value
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SpoolHzHeizungEinSetzeSollwert(int HzKreisNummer, int HzSollwert, out int ErrorCode) {
			ErrorCode = 0;

			if ((COMD.ControlProps & 0x4000u) == 0x4000u) {
				// Spools command 186, the circuit, then the set value high byte first: 0x1234
				// spools 0x12 then 0x34.
				int sollHigh = (HzSollwert & 0xFF00) >> 8;
				int sollLow = HzSollwert & 0xFF;

				SpoolByte(186, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(HzKreisNummer, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(sollHigh, ref ErrorCode);
				if (ErrorCode == 0)
					SpoolByte(sollLow, ref ErrorCode);

				if (ErrorCode == 0 && (A.IndexBAE == 7 || A.IndexBAE == 12)) {
					if (HzKreisNummer == 1)
						A.HzStatus1.HzIstEin = true;
					else if (HzKreisNummer == 2)
						A.HzStatus2.HzIstEin = true;
				}
			}
		}

		/// <summary>
		/// Read the temperature values of a heating circuit
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void ReceiveTemperature(int hzKreis, ref int rtErrorCode) {
			// One-shot form of the read in WaitForTemperature2: same flag 15 and unpacking, but no
			// event and no target test; circuits other than 1 or 2 still go over the line yet
			// store nothing.
			int[] werte;
			int[] temp = new int[4];
			rtErrorCode = 0;

			werte = HzHoleWerte_2(hzKreis, 15, out rtErrorCode);

			if (rtErrorCode == 0) {
				for (int idx = 0; idx < 4; idx++)
					temp[idx] = (werte[idx * 2] << 8) | werte[idx * 2 + 1];

				if (hzKreis == 1) {
					A.HzStatus1.HzADIstwertMCS = temp[0];
					A.HzStatus1.HzADOverridewertMCS = temp[1];
					A.HzStatus1.HzSollwertMCS = temp[2];
					A.HzStatus1.HzSollwertOverriddenMCS = temp[3];
				}
				else if (hzKreis == 2) {
					A.HzStatus2.HzADIstwertMCS = temp[0];
					A.HzStatus2.HzADOverridewertMCS = temp[1];
					A.HzStatus2.HzSollwertMCS = temp[2];
					A.HzStatus2.HzSollwertOverriddenMCS = temp[3];
				}
			}

			// Same StopFlag reset as at the end of the wait loops.
			A.StopFlag = A.intNothalt;
		}

		/// <summary>
		/// Wait until the temperature is ok (type 2)
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void WaitForTempOk_Typ2(bool gleichNull, out int ErrorCode) {
			// Polls circuit 1 with flag 1, so only the first value pair, the actual value, is
			// read, and compares it with fixed limits from A.ArbDruckParams rather than with the
			// circuit's set value.
			int[] werte;
			int temp;
			bool erreicht = false;
			ErrorCode = 0;

			do {
				Application.DoEvents();
				delay(500);
				werte = HzHoleWerte_2(1, 1, out ErrorCode);

				// A read error leaves the loop before any event; the closing lines still run.
				if (ErrorCode != 0)
					break;

				temp = (werte[0] << 8) | werte[1];

				// With gleichNull the loop waits for the value to drop to AD_TempNotOK or below,
				// otherwise for it to reach AD_TempOK or above; here there is no upper bound.
				if (gleichNull) {
					OnOutCOM_ValueChanged(0x1401);
					if (temp <= A.ArbDruckParams.AD_TempNotOK)
						erreicht = true;
				}
				else {
					OnOutCOM_ValueChanged(0x1501);
					if (temp >= A.ArbDruckParams.AD_TempOK)
						erreicht = true;
				}
			} while (!erreicht && !A.intNothalt && !A.StopFlag && ErrorCode == 0);

			A.StopFlag = A.intNothalt;
			OnOutCOM_ValueChanged(0x101);
		}

		/// <summary>
		/// Event for data request/send
		/// </summary>
		public event OutCOM_ValueChangedHandler OutCOM_ValueChanged {
			add { i += value; }
			remove { i -= value; }
		}
		/// <summary>
		/// Calls the attached handlers only when at least one is attached, passing the section
		/// code; the other events below follow the same add, remove and raise pattern.
		/// </summary>
		protected void OnOutCOM_ValueChanged(int sections) {
			if (i != null)
				i(this, new OutCOM_ValueChangedEventArgs(sections));
		}

		/// <summary>
		/// Event for nothalt function
		/// </summary>
		public event OutCOM_NothaltHandler OutCOM_Nothalt {
			add { j += value; }
			remove { j -= value; }
		}
		protected void OnOutCOM_Nothalt() {
			if (j != null)
				j(this, new OutCOM_NothaltEventArgs());
		}

		/// <summary>
		/// Event for nothalt error
		/// </summary>
		public event OutCOM_NothaltErrorHandler OutCOM_NothaltError {
			add { k += value; }
			remove { k -= value; }
		}
		protected void OnOutCOM_NothaltError() {
			if (k != null)
				k(this, new OutCOM_NothaltErrorEventArgs());
		}

		/// <summary>
		/// Event for set relais
		/// </summary>
		public event OutCOM_RelaisAnAusHandler OutCOM_RelaisAnAus {
			add { l += value; }
			remove { l -= value; }
		}
		protected void OnOutCOM_RelaisAnAus(int relNr, int anAus) {
			if (l != null)
				l(this, new OutCOM_RelaisAnAusEventArgs(relNr, anAus));
		}

		/// <summary>
		/// Event for set all relaies
		/// </summary>
		public event OutCOM_RelaisAlleAusHandler OutCOM_RelaisAlleAus {
			add { m += value; }
			remove { m -= value; }
		}
		protected void OnOutCOM_RelaisAlleAus() {
			if (m != null)
				m(this, new OutCOM_RelaisAlleAusEventArgs());
		}

		/// <summary>
		/// Event for TestGUI Statusanzeige
		/// </summary>
		public event OutCOM_ZeigeStatusHandler OutCOM_ZeigeStatus {
			add { n += value; }
			remove { n -= value; }
		}
		protected void OnOutCOM_ZeigeStatus(string caption, string meldung, int farbschema) {
			if (n != null)
				n(this, new OutCOM_ZeigeStatusEventArgs(caption, meldung, farbschema));
		}

		/// <summary>
		/// Delay time
		/// </summary>
		public void delay(int zeit) {
			// Busy-waits for zeit milliseconds while pumping window messages; unlike Pause it
			// ignores StopFlag and intNothalt. The TickCount difference stays correct across its
			// wrap-around because int subtraction wraps.
			int vorher = Environment.TickCount;
			while (Environment.TickCount - vorher < zeit)
				Application.DoEvents();
		}
		/// <summary>
		/// Pause Time
		/// </summary>
		public void Pause(int Diff) {
			// Ends early when A.StopFlag or A.intNothalt is set; only the emergency-stop case
			// raises OutCOM_Nothalt afterwards.
			int vorher = Environment.TickCount;
			do {
				Application.DoEvents();
			} while ((Environment.TickCount - vorher < Diff) && !A.StopFlag && !A.intNothalt);

			if (A.intNothalt)
				OnOutCOM_Nothalt();
		}

		/// <summary>
		/// Clearing the serial buffer
		/// </summary>
		public void ClearBuf() {
			// Without threading mode the serKosy buffers are discarded directly; with RS232 or
			// threading mode the shared receive buffer is emptied under a lock on itself and
			// mySerClient's port buffers are discarded, so both branches can run. Exceptions from
			// either are swallowed.
			try {
				if (!A.DevFlagComThreading) {
					if (serKosy != null) {
						serKosy.DiscardInBuffer();
						serKosy.DiscardOutBuffer();
					}
				}

				if (A.DevFlagRS232 || A.DevFlagComThreading) {
					try {
						lock (A.SerReceiveBuffer) A.SerReceiveBuffer.Clear();

						mySerClient._serialPort.DiscardInBuffer();
						mySerClient._serialPort.DiscardOutBuffer();
					} catch { }
				}
			}
			catch { }
		}

		/// <summary>
		/// Initialize comport for Kosy or RTCom
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void InitSerKosy(int baudrate, out int ErrorCode) {
			// Builds the port name from A.intKosyCOM, e.g. 3 gives "COM3", and passes it with
			// false to the four-argument overload; any exception sets ErrorCode to -1 and shows
			// its message in a message box.
			string com;

			com = "COM";
			ErrorCode = 0;

			try {
				com += A.intKosyCOM.ToString();
				InitSerKosy(com, baudrate, false, out ErrorCode);
			}
			catch (System.Exception telkom) {
				ErrorCode = -1;
				MessageBox.Show(telkom.Message);
			}
		}

		/// <summary>
		/// Check if Port is not it - open it
		/// </summary>
		public bool CheckSerKosy() {
			// In threading mode the port is not checked and true is returned. Otherwise a closed
			// serKosy is reopened through the parameterless InitSerKosy and false is returned,
			// even when reopening worked.
			if (!A.DevFlagComThreading) {
				if (!serKosy.IsOpen) {
					InitSerKosy();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Send one Byte to Kosy or RTCom
		/// </summary>
		public void SendByte(byte ByteToSend) {

			// Writes one byte via mySerClient or serKosy, then logs it when A.DevFlagLogging is
			// on, LogType is 1 and bit 2 of LogMode is set. Any exception is swallowed.
			byte[] tabel = new byte[1];

			try {
				tabel[0] = ByteToSend;

				if (A.DevFlagComThreading) {
					mySerClient.Transmit(tabel);
				}
				else {
					serKosy.Write(tabel, 0, 1);
				}

				if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
					MISC.LogFunctions.LogData(tabel[0], true);
			}
			catch { }
		}

		/// <summary>
		/// Send one Byte to Kosy or RTCom
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendByte(byte ByteToSend, out int ErrorCode) {
			// ErrorCode is 0 on every return; a failed write ends in the empty catch.
			ErrorCode = 0;
			
			byte[] tabel = new byte[1];

			try {
				tabel[0] = ByteToSend;
				
				if (A.DevFlagComThreading) {
					mySerClient.Transmit(tabel);
				}
				else {
					serKosy.Write(tabel, 0, 1);
				}

				if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
					MISC.LogFunctions.LogData(tabel[0], true);
			}
			catch { }
		}

		/// <summary>
		/// Send one Integer to Kosy or RTCom
		/// </summary>
		public void SendByte(int IntegerToSend) {

			byte[] tabel = new byte[1];

			try {
				// Only the low 8 bits go out: 0x1FF and -1 both send 0xFF, and the mask keeps
				// Convert.ToByte in range.
				tabel[0] = System.Convert.ToByte((IntegerToSend & 0xFF));

				if (A.DevFlagComThreading) {
					mySerClient.Transmit(tabel);
				}
				else {
					serKosy.Write(tabel, 0, 1);
				}

				if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
					MISC.LogFunctions.LogData(tabel[0], true);
			}
			catch { }
		}

		/// <summary>
		/// Send one Byte to Kosy or RTCom
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendByte(int IntegerToSend, out int ErrorCode) {
			ErrorCode = 0;
			
			byte[] tabel = new byte[1];

			try {
				tabel[0] = System.Convert.ToByte((IntegerToSend & 0xFF));

				if (A.DevFlagComThreading) {
					mySerClient.Transmit(tabel);
				}
				else {
					serKosy.Write(tabel, 0, 1);
				}

				if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
					MISC.LogFunctions.LogData(tabel[0], true);
			}
			catch { }
		}

		/// <summary>
		/// Send one Unsigned Integer to Kosy or RTCom
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendByte(uint IntegerToSend, out int ErrorCode) {
			ErrorCode = 0;
			
			byte[] tabel = new byte[1];

			try {
				// The mask keeps the uint in byte range, so 0x12345678 sends 0x78.
				tabel[0] = System.Convert.ToByte((IntegerToSend & 0xFF));

				if (A.DevFlagComThreading) {
					mySerClient.Transmit(tabel);
				}
				else {
					serKosy.Write(tabel, 0, 1);
				}

				if (A.DevFlagLogging && A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
					MISC.LogFunctions.LogData(tabel[0], true);
			}
			catch { }
		}

		/// <summary>
		/// Send ByteArray
		/// </summary>
		public void SendByteArray(byte[] ByteArrayToSend) {
			// Sends the whole array in one write; logging here depends only on LogSettings, not on
			// A.DevFlagLogging.
			if (A.DevFlagComThreading) {
				mySerClient.Transmit(ByteArrayToSend);
			}
			else {
				serKosy.Write(ByteArrayToSend, 0, ByteArrayToSend.Length);
			}

			if (A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
				MISC.LogFunctions.LogData(ByteArrayToSend);
		}

		/// <summary>
		/// Send ByteArray
		/// </summary>
		public void SendByteArray(byte[] ByteArrayToSend, int Count) {
			// Count is the last index, not the length: Count 4 sends elements 0 to 4, five bytes.
			// In threading mode those bytes are first copied into a new array of that size for
			// Transmit.
			if (A.DevFlagComThreading) {
				byte[] temp = new byte[Count+1];
				Array.Copy(ByteArrayToSend, temp, (Count + 1));

				mySerClient.Transmit(temp);
			}
			else {
				serKosy.Write(ByteArrayToSend, 0, (Count+1));
			}

			if (A.LogSettings.LogType == 1 && (A.LogSettings.LogMode & 2) == 2)
				MISC.LogFunctions.LogData(ByteArrayToSend, Count);
		}

		/// <summary>
		/// Send Integer (2 Bytes)
		/// </summary>
		public void SendInt(int IntegerToSend) {

			// Two bytes, high first: 300 sends 1 then 44. Values of 65536 or more, or below -255,
			// make Convert.ToByte throw on the high byte, and the catch then drops the whole
			// value.
			byte[] bTemp = new byte[2];

			CheckSerKosy();

			try {
				bTemp[0] = System.Convert.ToByte(IntegerToSend / 256);
				bTemp[1] = System.Convert.ToByte(IntegerToSend & 0xFF);

				SendByte(bTemp[0]);
				SendByte(bTemp[1]);
			}
			catch { }
		}

		/// <summary>
		/// Send Integer
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendInt(int IntegerToSend, ref int ErrorCode) {

			// ErrorCode is 0 on every return, whether or not the bytes were sent.
			ErrorCode = 0;
			
			byte[] bTemp = new byte[2];

			CheckSerKosy();

			try {
				bTemp[0] = System.Convert.ToByte(IntegerToSend / 256);
				bTemp[1] = System.Convert.ToByte(IntegerToSend & 0xFF);

				SendByte(bTemp[0]);
				SendByte(bTemp[1]);
			}
			catch { }
		}

		/// <summary>
		/// Send Long
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendLong4Byte(uint LongToSend, out int ErrorCode) {

			byte[] bTemp = new byte[4];
			ErrorCode = 0;

			CheckSerKosy();

			try {
				/* MSB first */
				bTemp[0] = (byte)((LongToSend >> 24) & 0xFF);
				bTemp[1] = (byte)((LongToSend >> 16) & 0xFF);
				bTemp[2] = (byte)((LongToSend >> 8 ) & 0xFF);
				bTemp[3] = (byte)( LongToSend        & 0xFF);

				SendByte(bTemp[0]);
				SendByte(bTemp[1]);
				SendByte(bTemp[2]);
				SendByte(bTemp[3]);
			}
			catch { }
		}

		/// <summary>
		/// Send Long
		/// </summary>
		public void SendLong(int LongToSend) {

			CheckSerKosy();

			// Three bytes, high first: 0x012345 sends 0x01, 0x23, 0x45. Bits above 24 are dropped,
			// so 0x01012345 sends the same bytes, and the masks keep every conversion in range.
			byte[] bTemp = new byte[3];

			try {
				bTemp[0] = System.Convert.ToByte((LongToSend / 65536) & 0xFF);
				bTemp[1] = System.Convert.ToByte((LongToSend & 0xFFFF) / 256);
				bTemp[2] = System.Convert.ToByte(LongToSend & 0xFF);

				SendByte(bTemp[0]);
				SendByte(bTemp[1]);
				SendByte(bTemp[2]);
			}
			catch { }
		}

		/// <summary>
		/// Send Long
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendLong(int LongToSend, ref int ErrorCode) {
			byte[] bTemp = new byte[3];
			ErrorCode = 0;

			CheckSerKosy();

			try {
				bTemp[0] = System.Convert.ToByte((LongToSend / 65536) & 0xFF);
				bTemp[1] = System.Convert.ToByte((LongToSend & 0xFFFF) / 256);
				bTemp[2] = System.Convert.ToByte(LongToSend & 0xFF);

				SendByte(bTemp[0]);
				SendByte(bTemp[1]);
				SendByte(bTemp[2]);
			}
			catch { }
		}

		/// <summary>
		/// Send Long (2 Bytes!)
		/// </summary>
		/// <returns>ErrorCode</returns>
		public void SendLongInt(int Code, ref int ErrorCode) {

			// ErrorCode starts at 117 and is cleared only after both conversions and sends return;
			// a Code of 65536 or more, or below -255, fails before any byte is sent and leaves
			// 117.
			ErrorCode = 117;

			CheckSerKosy();

			try {
				byte[] bTemp = new byte[2];
				bTemp[0] = System.Convert.ToByte(Code / 256);
				bTemp[1] = System.Convert.ToByte(Code & 0xFF);
				SendByte(bTemp[0]);
				SendByte(bTemp[1]);
				ErrorCode = 0;

			}
			catch { }
		}

		/// <summary>
		/// Sends Code as four bytes, most significant first, stopping at the first byte that
		/// reports an error; a positive error is turned into 117, others pass through. -1 sends
		/// 0xFF four times, since the shift keeps the sign.
		/// </summary>
		public void SendDoubleInt(int Code, out int ErrorCode) {
			int bTemp;
			ErrorCode = 0;

			bTemp = (Code >> 24) & 0xFF;
			SendByte(bTemp, out ErrorCode);

			if (ErrorCode == 0) {
				bTemp = (Code >> 16) & 0xFF;
				SendByte(bTemp, out ErrorCode);

				if (ErrorCode == 0) {
					bTemp = (Code >> 8) & 0xFF;
					SendByte(bTemp, out ErrorCode);

					if (ErrorCode == 0) {
						bTemp = Code & 0xFF;
						SendByte(bTemp, out ErrorCode);
					}
				}
			}

			if (ErrorCode > 0) {
				ErrorCode = 117;
			}
		}


		/// <summary>
		/// Receive one Byte from Kosy or RTCom
		/// </summary>
		/// <returns>a Byte</returns>
		public int ReceiveByte() {

			int temp;

			// In RS232 or threading mode the byte is taken from A.SerReceiveBuffer through
			// ReadAndRemove; otherwise the port may first be reopened, and SerialPort.ReadByte
			// blocks until a byte arrives or its read timeout throws.
			if (A.DevFlagRS232 || A.DevFlagComThreading) {
				temp = ReadAndRemove(ref A.SerReceiveBuffer);
			}
			else {
				CheckSerKosy();		// Err-Catching
				temp = serKosy.ReadByte();
			}
			return temp;
		}

		/// <summary>
		/// Reads the shared receive buffer without checking any mode flag.
		/// </summary>
		public int ReceiveByte_RS232() {

			int temp = ReadAndRemove(ref A.SerReceiveBuffer);

			return temp;
		}
	}
}
