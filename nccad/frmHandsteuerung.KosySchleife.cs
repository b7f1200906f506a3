/*
 * Runs the receive loop that talks to the machine controller over the serial link, and handles the
 * events of the manual-control form. The loop polls for received bytes one at a time and acts on
 * each code byte. 0x1b starts a status frame that is decoded into an error number, 0x20 delivers
 * coordinates, 0x18 cancels, and any unknown byte raises the emergency stop. Until the controller
 * has been found, the loop instead keeps trying to initialise it and, once found, switches itself
 * into receive mode. Error numbers go through ShowError, which frees the cursor, shows the
 * message, and then refocuses the direct-input box and clips the mouse again. The Activated
 * handler runs a one-time start-up guarded by intKosySollInit that starts the loop. The remaining
 * handlers drive spindle and relays, handwheel mode, step width and unclamping, all through the
 * shared DAT.A state.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using MISC;
using KOSY_UTILS;
using OUTM;
using ResNccad;

namespace nccad
{
    public partial class frmHandsteuerung : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the receive loop on the UI thread. A call from another thread is marshalled through
        /// Invoke on the main window, and the loop blocks there until Quit is set: the modes that hide
        /// this window (touch screen, TCP, stealth) end its dialog, and its window with it, before the
        /// worker gets here. In RS232 or COM-threading mode the background worker is started and
        /// disposed around this loop.
        /// </summary>
        public void KosySchleife()
        {
            // myMaster is the main window. When its thread is not the caller's, the call goes
            // through Invoke. Otherwise the loop runs right here.
            if ((myMaster.InvokeRequired))
            {
                try
                {
                    // Checked before Invoke so that a loop already running on the UI thread is not
                    // queued a second time.
                    if ((!DAT.A.KosySchleifeAktiv))
                    {
                        KosySchleifeCallback d = new KosySchleifeCallback(KosySchleife);
                        d = new KosySchleifeCallback(KosySchleife);
                        // Invoke waits until the delegate returns. The calling thread therefore
                        // stays here for as long as the loop runs.
                        myMaster.Invoke(d, null);
                    }
                }
                catch (Exception ex)
                {
                    // Invoke passes an exception from the loop back to this thread, where it is
                    // only shown. The loop does not restart after that.
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // b first holds the code byte of each message. While a 0x1b frame is read, b is
                // reused for the byte expected to be 0x20.
                byte b = 0;
                // myError receives the error out-values of the OutCOM calls. ret is treated as
                // success only when it is 0 after each wait.
                Int32 myError = 0;
                // myByte1 is read only when bit 3 (value 8) of ControlProps is set. It feeds the
                // 140 + myByte1 error number.
                byte myByte1 = 0;
                Int32 myByte = 0;
                Int32 ret = 0;
                Int32 anz = 0;
                // A second entry returns at once, so only one loop reads the port.
                // Application.DoEvents inside the loop can run handlers that call this method
                // again.
                if ((DAT.A.KosySchleifeAktiv)) {
                    return;
                }

                // This method does not reset the flag after the loop ends. A later call therefore
                // returns at once.
                DAT.A.KosySchleifeAktiv = true;

                // Hauptschleife über Kosy                                    
                while (!DAT.A.Quit)
                {
                    // intHauptschleifeAn selects receive mode. It is set in the else branch below
                    // once the controller reports being present.
                    if (DAT.A.intHauptschleifeAn)
                    {
                        // prüfen, ob von der Kosy etwas gesendet wurde
                        anz = myOutCOM.WievielEmpfangenVonMaschine(out myError);
                        // Only one byte is consumed per pass. Further pending bytes are handled on
                        // the next passes of the while loop.
                        if (anz > 0)
                        {
                            //auslesen
                            if (DAT.A.DevFlagRS232 || DAT.A.DevFlagComThreading)
                            {
                                // In RS232 or COM-threading mode the byte comes from
                                // DAT.A.SerReceiveBuffer and is removed from it there.
                                b = (byte)OUTM.OutCOM.ReadAndRemove(ref DAT.A.SerReceiveBuffer);
                            }
                            else
                            {
                                // In the other modes the byte is read straight from the serial
                                // port object serKosy.
                                b = (byte)OUTM.OutCOM.serKosy.ReadByte();
                            }
                            if (DAT.A.DevFlagLogging)
                            {
                                // Logging needs both log type 1 and the logSerial bit in LogMode.
                                // Either one alone logs nothing.
                                if (DAT.A.LogSettings.LogType == 1 && (DAT.A.LogSettings.LogMode & (int)MISC.LogFlags.logSerial) == (int)MISC.LogFlags.logSerial)
                                    MISC.LogFunctions.LogData(b, false);
                            }

                            // Any received byte clears intKosyPerBefehl.
                            // CBO_Handrad_CheckedChanged checks this flag before it allows a
                            // switch of the manual mode.
                            DAT.A.intKosyPerBefehl = false;

                            // CursorFlag is reset for every byte. Only a 0x1b that arrives while a
                            // direction is active sets it back to 1.
                            OUTM.OutCOM.CursorFlag = 0;
                            // Each pass acts on this one code byte. The 0x1b branch then reads the
                            // rest of its frame itself, using the waits of OutCOM.
                            switch (b)
                            {
                                // 0x05 and 0x06 need no action. The loop simply goes on polling.
                                case 0x05:
                                    // Schleifenende                                  
                                    break;
                                case 0x06:
                                    // Wegfreigabe                                        
                                    break;
                                case 0x18:
                                    // Cancel                                      
                                    myOutCOM.HandleCancel(out myError);
                                    break;
                                // CursorFlag is set before intRichtung is cleared, because the
                                // test depends on the direction still being recorded.
                                case 0x1b:
                                    // Meldung ist fertig                              
                                    if ((DAT.A.intRichtung != 0))
                                    {
                                        OUTM.OutCOM.CursorFlag = 1;
                                    }
                                    DAT.A.intRichtung = 0;
                                    DAT.A.HRStufe = 0;
                                    // Bit 13 (value 8192) of ControlProps selects the frame layout
                                    // in which ReceiveErrorBytes reads the error bytes before the
                                    // status bytes.
                                    if ((DAT.COMD.ControlProps & 8192u) == 8192u)
                                    {
                                        // Versionsabhängig werden erst jetzt die Fehlerbytes empfangen                               
                                        myOutCOM.ReceiveErrorBytes(out myError);
                                        // A non-zero result marks both servos as off, shows the
                                        // error and ends the handling of this frame. No status
                                        // bytes are read after that.
                                        if (myError != 0)
                                        {
                                            DAT.A.ServoIstAus = 1;
                                            DAT.A.ServoAusUAchse = 1;
                                            // The clip is released before the message and set
                                            // again after it. Without this, the clipped mouse
                                            // could be unable to reach the dialog.
                                            ClipCursorClear();
                                            ShowError(myError);
                                            ClipMouse();
                                            // ButtonsAn(1) re-enables the buttons in the same way
                                            // as every other error path in this loop.
                                            frmMaster.myHSF.ButtonsAn(1);
                                            if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
                                                COB_Direkteingabe.Focus();
                                        }
                                        else
                                        {
                                            // The frame read here is a status byte (myByte), an
                                            // optional second byte (myByte1), a byte that must be
                                            // 0x20, the coordinates, and then the end code 0x05.
                                            // Each wait is given a limit of 1000.
                                            myOutCOM.WaitByte(out myByte, out ret, 1000);
                                            // ByteAnzahl                                   
                                            if ((DAT.COMD.ControlProps & 8u) == 8u)
                                            {
                                                // The optional byte is waited for only when the
                                                // previous wait succeeded, so one timeout stops the
                                                // rest of the frame.
                                                if (ret == 0)
                                                    myOutCOM.WaitByte(out myByte1, out ret, 1000);
                                                // Bytes 5 und 6 kommen beim tacho 16 bit langen Fehler                         
                                            }
                                            // Every failed step of the frame, whether a timeout or
                                            // a wrong byte, raises NothaltError. ret then stays
                                            // non-zero, which skips the error decoding below.
                                            if (ret == 0)
                                            {
                                                myOutCOM.WaitByte(out b, out ret, 1000);
                                                // Fehlerbyte1                                    
                                                if (ret == 0)
                                                {
                                                    // Only 0x20 is accepted as the byte after the status
                                                    // bytes. Any other value raises the emergency stop.
                                                    switch (b)
                                                    {
                                                        case 0x20:

                                                            // normales Fehlerbyte                                              
                                                            myOutCOM.ReceiveKoordinaten(out ret);
                                                            if (ret == 0)
                                                            {
                                                                // After the coordinates, the end code 0x05 is still
                                                                // expected. A non-zero ret here also skips the
                                                                // decoding.
                                                                myOutCOM.WaitCode(0x05, out ret);
                                                                // nach Koordinaten noch 0 lesen falls noch nicht empfangen : Schleifenende                                        
                                                                if (ret != 0)
                                                                {
                                                                    // keine 0 empfangen !                                              
                                                                    frmMaster.myHSF.NothaltError();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                frmMaster.myHSF.NothaltError();
                                                            }
                                                            break;
                                                        default:

                                                            // kein Fehlerbyte gelesen !!                                              
                                                            frmMaster.myHSF.NothaltError();
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    frmMaster.myHSF.NothaltError();
                                                }
                                            }
                                            else
                                            {
                                                frmMaster.myHSF.NothaltError();
                                            }

                                            // Error decoding runs only on a complete frame. After a
                                            // timeout the emergency stop is raised and no error shown.
                                            if (ret == 0)
                                            {
                                                // Reset because myError may still hold the value of
                                                // an earlier call. Only the decoding below may set
                                                // it.
                                                myError = 0;
                                                // Decoding of the status byte. If the low nibble is
                                                // all ones, the high nibble carries the error: for
                                                // example 0x3F gives 3, and 0x9F gives 9, which
                                                // becomes 124+9 = 133. A high nibble of 0 means no
                                                // error, except with the extended status (bit 3 of
                                                // ControlProps), where 0x0F gives 140 + myByte1.
                                                if ((DAT.COMD.ControlProps & 8u) == 0u)
                                                {
                                                    // 2286 überträgt nur Stoerbits 0..3 bzw. 8..11                                         
                                                    if ((myByte & 0xf) == 0xf)
                                                    {
                                                        // Integer division by 16 keeps only the high nibble.
                                                        // The result lies in 0..15 and always fits in a
                                                        // byte.
                                                        myByte = Convert.ToByte(myByte / 16);
                                                        if (myByte > 0)
                                                        {
                                                            if (myByte < 8)
                                                            {
                                                                myError = myByte;
                                                            }
                                                            else
                                                            {
                                                                myError = 124 + myByte;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When the low nibble is not 0xF, only bit 3
                                                        // matters. With bit 3 set, the low three bits x give
                                                        // (x ^ 7) + 7. For example, 0x0A gives x = 2, so 5 +
                                                        // 7 = 12. The values x = 0..6 map to errors 14 down
                                                        // to 8.
                                                        if ((myByte & 0x8) == 0x8)
                                                        {
                                                            if ((myByte & 0x7) < 0x7)
                                                            {
                                                                myError = (((myByte ^ 0x7) & 0x7) + 0x7);
                                                            }
                                                            else
                                                            {
                                                                // With bit 3 set and the low nibble not 0xF, the low
                                                                // three bits are at most 6. This branch only follows
                                                                // from that test.
                                                                frmMaster.myHSF.NothaltError();
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // alternatives Fehlerbyte oder OpZeit                                              
                                                    if ((myByte) == 0xf)
                                                        myError = 140 + myByte1;
                                                    // Stoerwert in Byte 0. Byte1, 2 gg. OpZeit                                         
                                                    else if ((myByte & 0xf) == 0xf)
                                                    {
                                                        // Same high-nibble rule as in the plain layout: 1..7
                                                        // are taken as they are, and 8..15 become 132..139.
                                                        myByte = Convert.ToByte(myByte / 16);
                                                        if (myByte > 0)
                                                        {
                                                            if (myByte < 8)
                                                                myError = myByte;
                                                            else
                                                                myError = 124 + myByte;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Unlike the plain layout, a status byte here with
                                                        // bit 3 clear and the low nibble not 0xF raises the
                                                        // emergency stop instead of meaning no error.
                                                        if ((myByte & 0x8) == 0x8)
                                                        {
                                                            if ((myByte & 0x7) < 0x7)
                                                                myError = (((myByte ^ 0x7) & 0x7) + 0x7);
                                                        }
                                                        else
                                                        {
                                                            frmMaster.myHSF.NothaltError();
                                                        }
                                                    }

                                                }
                                            }

                                            // Errors decoded from the status byte are shown in the
                                            // same sequence as errors from ReceiveErrorBytes
                                            // above.
                                            if (myError != 0)
                                            {
                                                ClipCursorClear();
                                                ShowError(myError);
                                                ClipMouse();
                                                frmMaster.myHSF.ButtonsAn(1);
                                                if (COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled)
                                                    COB_Direkteingabe.Focus();
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // STANDARDFall: Fehlerbyte folgt                                 
                                        myOutCOM.WaitByte(out myByte, out ret, 1000);
                                        // ByteAnzahl                                   
                                        if ((DAT.COMD.ControlProps & 8u) == 8u)
                                        {
                                            if (ret == 0)
                                                myOutCOM.WaitByte(out myByte1, out ret, 1000);
                                            // Bytes 5 und 6 kommen beim tacho 16 bit langen Fehler                         
                                        }
                                        // Same frame as in the bit-13 layout, but without
                                        // ReceiveErrorBytes first. The status byte is the first
                                        // byte after 0x1b.
                                        if (ret == 0)
                                        { // erwartet: 'x20'                                 
                                            myOutCOM.WaitByte(out b, out ret, 1000);
                                            // Fehlerbyte1                                    
                                            if (ret == 0)
                                            {
                                                // The byte after the status bytes must be 0x20.
                                                // Anything else, or a timeout at any step, raises
                                                // NothaltError and leaves ret non-zero.
                                                if ((b == 0x20))
                                                {
                                                    // Standardfall : x20                                               
                                                    myOutCOM.ReceiveKoordinaten(out ret);
                                                    if (ret == 0)
                                                    {
                                                        myOutCOM.WaitCode(0x05, out ret);
                                                        // nach Koordinaten noch 0 lesen falls noch nicht empfangen : Schleifenende                                        
                                                        if (ret != 0)
                                                        {
                                                            frmMaster.myHSF.NothaltError();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        frmMaster.myHSF.NothaltError();
                                                    }
                                                }
                                                else
                                                {
                                                    frmMaster.myHSF.NothaltError();
                                                }
                                            }
                                            else
                                            {
                                                frmMaster.myHSF.NothaltError();
                                            }
                                        }
                                        else
                                        {
                                            frmMaster.myHSF.NothaltError();
                                        }

                                        // Decoding runs only when the whole frame up to 0x05
                                        // arrived. For example, 0x2F gives error 2, and 0xAF gives
                                        // 124 + 10 = 134.
                                        if (ret == 0)
                                        {

                                            myError = 0;
                                            // Without bit 3 of ControlProps, only the single
                                            // status byte is decoded. With it, the value 0x0F
                                            // means the error is 140 plus myByte1; for example,
                                            // myByte1 = 5 gives 145.
                                            if ((DAT.COMD.ControlProps & 8u) == 0u)
                                            {
                                                // 2286 ueberträgt nur Stoerbits 0..3 bzw. 8..11                                         
                                                if ((myByte & 0xf) == 0xf)
                                                {
                                                    // Integer division by 16 keeps the high nibble, the
                                                    // same as the /= 16 used in the extended layout.
                                                    myByte = Convert.ToByte(myByte / 16);
                                                    if (myByte > 0)
                                                    {
                                                        if (myByte < 8)
                                                            myError = myByte;
                                                        else
                                                            myError = 124 + myByte;
                                                    }
                                                }
                                                else
                                                {
                                                    // A status byte with bit 3 clear and the low nibble
                                                    // not 0xF raises the emergency stop here, in the
                                                    // plain layout of this branch.
                                                    if ((myByte & 0x8) == 0x8)
                                                    {
                                                        if ((myByte & 0x7) < 0x7)
                                                            myError = (((myByte ^ 0x7) & 0x7) + 0x7);
                                                    }
                                                    else
                                                    {
                                                        frmMaster.myHSF.NothaltError();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (myByte == 0xf)
                                                {
                                                    myError = 140 + myByte1;
                                                }
                                                else
                                                {

                                                    // Stoerwert in Byte 0. Byte1, 2 gg. OpZeit                                         
                                                    if ((myByte & 0xf) == 0xf)
                                                    {
                                                        // Plain integer division by 16 on the Int32, giving
                                                        // the same high nibble as Convert.ToByte does in the
                                                        // other branch.
                                                        myByte /= 16;
                                                        if (myByte > 0)
                                                        {
                                                            if (myByte < 8)
                                                                myError = myByte;
                                                            else
                                                                myError = 124 + myByte;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((myByte & 0x8) == 0x8)
                                                        {
                                                            if ((myByte & 0x7) < 0x7)
                                                                myError = (((myByte ^ 0x7) & 0x7) + 0x7);
                                                        }
                                                        else
                                                        {
                                                            frmMaster.myHSF.NothaltError();
                                                        }
                                                    }
                                                }
                                            }

                                            // Same sequence as above, except that
                                            // AktiviereDirekteingabe is called instead of focusing
                                            // the input box directly.
                                            if (myError != 0)
                                            {
                                                ClipCursorClear();
                                                ShowError(myError);
                                                ClipMouse();
                                                frmMaster.myHSF.ButtonsAn(1);
                                                frmMaster.myHSF.AktiviereDirekteingabe();
                                            }
                                        }
                                    }
                                    // Runs after every 0x1b, in both layouts and whether or not an
                                    // error was shown. It overwrites myError.
                                    myOutCOM.SetVersionFunctions(out myError);
                                    break;
                                // A 0x20 outside a 0x1b frame carries coordinates alone. No error
                                // decoding follows.
                                case 0x20:
                                    // Koordinaten folgen                                       
                                    myOutCOM.ReceiveKoordinaten(out ret);
                                    if (ret != 0)
                                    {
                                        frmMaster.myHSF.NothaltError();
                                    }
                                    break;
                                // Any code byte not listed above is treated as a protocol error
                                // and raises the emergency stop.
                                default:
                                    frmMaster.myHSF.NothaltError();
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // While the loop is not yet in receive mode, every pass asks whether the
                        // controller answers. If it does, the loop initialises it and reads the
                        // operating time.
                        if (myOutCOM.KosyIsThere())
                        {
                            // The start-up window of the active mode is put on top so it stays
                            // visible during initialisation. Only one of the three modes is taken.
                            if ((DAT.A.CustSet.TouchScreenMode > 0))
                                frmMaster.myTouchScreen_StartUp.TopMost = true;
                            else if ((DAT.A.QuatazaAuto))
                                frmMaster.myQuatazaAuto.TopMost = true;
                            else if ((DAT.A.CustSet.TCPmode))
                                frmMaster.myTcpStartup.TopMost = true;
                            // KOSY initialisieren                                       
                            myOutCOM.InitKOSY();
                            // Betriebszeit aus Kosy-Versionsbyte extrahieren                                                  
                            myOutCOM.ReceiveOpTime(out myError);
                        }

                        // Once intKosyIstDa is non-zero, the buttons are enabled, the message is
                        // hidden and the loop switches to receive mode. From the next pass on,
                        // bytes are read.
                        if (DAT.A.intKosyIstDa != 0)
                        {
                            frmMaster.myHSF.ButtonsAn(2);
                            frmMaster.myHSF.MeldungAus();
                            DAT.A.SchleifeFlag = true;
                            DAT.A.intHauptschleifeAn = true;
                        }
                    }
                    // The loop runs on the UI thread and never sleeps. DoEvents lets the form
                    // paint and handle input between polls.
                    Application.DoEvents();
                }

                // The worker started in the Activated handler is cancelled and disposed only after
                // Quit ends the loop.
                if (DAT.A.DevFlagRS232 == true || DAT.A.DevFlagComThreading == true)
                {
                    bgwKosySchleife.CancelAsync();
                    bgwKosySchleife.Dispose();
                }
            }
        }
        /// <summary>
        /// Setting the clip to the primary screen's bounds lets the cursor move over that whole
        /// screen. MouseIsClipped records the change.
        /// </summary>
        public void ClipCursorClear() {
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
            MouseIsClipped = false;
        }
        /// <summary>
        /// Bit 0 of DevFlag and stealth mode both only release the cursor. In touch-screen or
        /// service mode nothing changes. Otherwise the cursor is confined to this form's client
        /// area in screen coordinates.
        /// </summary>
        public void ClipMouse() {
            if ((DAT.A.CustSet.DevFlag & 1) == 1) {
                ClipCursorClear();
            }
            else if (DAT.A.CustSet.StealthMode){
                ClipCursorClear();
            }
            else if (!(DAT.A.CustSet.TouchScreenMode > 0))
            {
                if ((DAT.A.Service) == false)
                {
                    try
                    {
                        // If the screen rectangle cannot be set, the exception ends the method.
                        // MouseIsClipped then keeps its previous value.
                        Cursor.Clip = RectangleToScreen(ClientRectangle);
                        MouseIsClipped = true;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Bit 0 of DevFlag, stealth mode and service mode each leave the cursor where it is.
        /// Otherwise the cursor is moved to x = HSFPosWidth, y = 630 before it is clipped.
        /// </summary>
        public void SetAndClipMouse() {
            if ((DAT.A.CustSet.DevFlag & 1) == 1)
                return;
            if (DAT.A.CustSet.StealthMode)
                return;
            else if ((DAT.A.Service) == false)
            {
                Cursor.Position = new Point(HSFPosWidth, 630);
                ClipMouse();
            }
        }
        /// <summary>
        /// Called from the receive loop and from other threads. A call from a thread that is not
        /// the form's is re-run on the form's thread through Invoke, which waits for it.
        /// </summary>
        public void ShowError(int ErrorCode){
            if ((this.InvokeRequired))
            {
                ShowErrorCallback d = new ShowErrorCallback(ShowError);
                this.Invoke(d, new Object[] { ErrorCode });
            }
            else
            {
                string s = string.Empty;
                Int32 HostReplyStatus = 0;
                // These three steps come before any test of the code, so they also run for
                // ErrorCode 0.
                myOutCOM.ClearBuf();
                frmMaster.myHSF.MeldungAus();
                ClipCursorClear();

                if (ErrorCode != 0)
                {

                    // In QuatazaAuto mode the TCP host is told about the error first. The reply
                    // status is received but not checked here.
                    if ((DAT.A.QuatazaAuto))
                    {
                        TCP_Client.SendAndWait("ERROR", false, out HostReplyStatus);
                    }
                    // Codes 0x8000 and 0x8001 show no message box. They still get the focus and
                    // mouse handling at the end.
                    if (ErrorCode != 0x8000 && ErrorCode != 0x8001)
                    {
                        // Code 181 takes its text from GetIF5Error. An empty text shows nothing.
                        if (ErrorCode == 181)
                        {
                            s = myOutCOM.GetIF5Error();
                            if (s != "")
                            {
                                // Either of these two values in ErrorBytes (index 5 equal to 0x1D,
                                // or index 4 equal to 0x22) makes WarteNachAlarm run before the
                                // message box.
                                if ((OUTM.OutCOM.ErrorBytes[5] == 0x1D) || (OUTM.OutCOM.ErrorBytes[4] == 0x22))
                                {
                                    frmMaster.myHSF.WarteNachAlarm();
                                }
                                // mytewzl is taken off top-most while the box is open, so the box
                                // is not hidden behind it, and put back afterwards.
                                if (mytewzl != null)
                                    mytewzl.TopMost = false;
                                MessageBox.Show(s, Application.ProductName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (mytewzl != null)
                                    mytewzl.TopMost = true;
                            }
                        }
                        else
                        {
                            // Any other code gets its text from GetNccadError. A pending
                            // ErrorHinweis is appended after a blank line and then cleared, so it
                            // is shown only once.
                            s = frmMaster.myMiscutil.GetNccadError(ErrorCode);
                            if (DAT.A.ErrorHinweis.Length > 0)
                            {
                                s = s + "\r\n\r\n" + DAT.A.ErrorHinweis;
                                DAT.A.ErrorHinweis = string.Empty;
                            }
                            if (mytewzl != null)
                                mytewzl.TopMost = false;
                            MessageBox.Show(s, Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (mytewzl != null)
                                mytewzl.TopMost = true;
                        }
                    }
                }

                // Every call ends by clearing the input box, focusing it, placing and clipping the
                // mouse, and bringing the form to the front.
                this.Focus();
                COB_Direkteingabe.Text = "";
                COB_Direkteingabe.Focus();
                SetAndClipMouse();
                this.BringToFront();
            }
        }
        /// <summary>
        /// Runs on every activation. The part guarded by intKosySollInit runs only on the first
        /// one, because the flag is set to 1 right away.
        /// </summary>
        private void frmHandsteuerung_Activated(object sender, System.EventArgs e)
        {
            // ClearKeys is called on every activation, before anything else.
            myKU.ClearKeys();

            if ((DAT.A.DokuMode == false))
            {
                // HandsteuerungAn makes the mouse clipping here happen only once. DokuMode skips
                // it entirely.
                if (!DAT.A.HandsteuerungAn)
                {
                    DAT.A.HandsteuerungAn = true;
                    ClipMouse();
                }
            }

            // SystemParametersInfo with SPI_SETSCREENSAVEACTIVE and 0 turns the Windows screen
            // saver off, on every activation.
            SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 0, 0, 0); // Set Screen Saver to off                              

            if ((DAT.A.intKosySollInit == 0))
            {
                // Set before the rest of the start-up. A reentrant activation, for example from
                // DoEvents inside the receive loop, therefore skips it.
                DAT.A.intKosySollInit = 1;

                // The button is shown only when ServoCAxisActivated is non-zero,
                // CodeCAchse_ServoCAchse is 0 and IsDrehBank is false.
                if (DAT.A.ServoCAxisActivated != 0 && DAT.A.CodeCAchse_ServoCAchse == 0 && !DAT.A.IsDrehBank)
                {
                    btnStromlosHPCAchse.Visible = true;
                }
                else
                {
                    btnStromlosHPCAchse.Visible = false;
                }
                DAT.A.StopFlag = false;

                if ((DAT.A.CustomerMode > 0))
                    MacheCustomerMode(DAT.A.CustomerMode);

                Int32 MyDontsetINIInt;
                if ((DAT.A.CustSet.KosyAutoStart))
                {
                    // With KosyAutoStart, an Alt+A key press is built and passed to HandleEingabe,
                    // just as if the user had typed it.
                    KeyEventArgs keyEventArgs = new KeyEventArgs(Keys.A | Keys.Alt);
                    frmMaster.myHSF.HandleEingabe(keyEventArgs);
                }
                if ((DAT.A.DokuMode == false))
                {
                    if ((DAT.A.CustSet.TouchScreenMode > 0))
                    {
                        // The start-up forms may already be closed or disposed. Exceptions are
                        // ignored. Disposed, not closed: this dialog disables the other windows,
                        // and Mono ignores Close for a disabled window.
                        try
                        {
                            frmMaster.myTouchScreen_StartUp.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else if ((DAT.A.CustomVersion == 11))
                    {
                        try
                        {
                            // CustomVersion 11 closes the TCP start-up form here. Exceptions are
                            // ignored, as for the touch-screen form above.
                            frmMaster.myTcpStartup.Close();
                        }
                        catch
                        {
                        }
                    }
                    if ((DAT.A.FeatureFlagChanged))
                    {
                        // Shown once during start-up, outside DokuMode, whenever
                        // FeatureFlagChanged is set.
                        System.Windows.Forms.MessageBox.Show("Die Steuerung hat einen anderen Leistungsstand als " + Application.ProductName + ".\n\r" + Application.ProductName + " wird angepasst!", "Feature-Konflikt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    if ((DAT.A.CustSet.TouchScreenMode > 0))
                    {
                        ClipCursorClear();
                        // For these two touch-screen modes, bit 0 of DevFlag is set. ClipMouse and
                        // SetAndClipMouse then no longer clip the cursor, and this form is hidden.
                        if ((DAT.A.CustSet.TouchScreenMode == 25536)
                      || (DAT.A.CustSet.TouchScreenMode == 26002))
                        {
                            ClipCursorClear();
                            DAT.A.CustSet.DevFlag |= 1;
                            this.Visible = false;
                            this.Hide();                                //  form will not be in alt tab anymore                                    
                        }
                        else if ((DAT.A.CustSet.TouchScreenMode == 666))
                        {
                            frmMaster.myTouchScreen.Show();
                            this.Visible = false;
                        }
                    }
                    else if ((DAT.A.QuatazaAuto))
                    {
                        ClipCursorClear();
                        // A new frmQuatazaAuto is created and shown, and this form is hidden. It
                        // runs only once because of the intKosySollInit guard.
                        frmMaster.myQuatazaAuto = new frmQuatazaAuto();
                        frmMaster.myQuatazaAuto.Show();
                        this.Visible = false;
                    }
                    else if ((DAT.A.CustSet.TCPmode))
                    {
                        ClipCursorClear();
                        frmMaster.myTcpDialog.Show();
                        this.Visible = false;
                    }
                    else if ((DAT.A.CustSet.StealthMode))
                    {
                        ClipCursorClear();
                        this.Visible = false;
                    }

                    // In RS232 or COM-threading mode the background worker is started, and only if
                    // no loop is active and the worker is idle. WorkerSupportsCancellation is set
                    // first, so the CancelAsync at the end of the loop is allowed.
                    if (DAT.A.DevFlagRS232 == true || DAT.A.DevFlagComThreading == true)
                    {
                        if (!DAT.A.KosySchleifeAktiv && !bgwKosySchleife.IsBusy)
                        {
                            bgwKosySchleife.WorkerSupportsCancellation = true;
                            // In the other modes KosySchleife is called directly on the UI thread.
                            // This call does not return until Quit is set, so everything after it
                            // in this handler waits until then.
                            bgwKosySchleife.RunWorkerAsync();
                        }
                    }
                    else
                        KosySchleife();
                }

                // In NC-Daten.INI steht, dass es loslegen soll
                if ((DAT.A.CustSet.KosyAutoStart))
                {
                    // EndHandBetrieb runs only when KosyAutoStart is set. Its out value is not
                    // used.
                    frmMaster.myHSF.EndHandBetrieb(out MyDontsetINIInt);
                }
            }
            // The handwheel checkbox is shown and enabled only when bit 13 (value 8192) of
            // ControlProps and CheckHandrad are both set. Otherwise it is hidden.
            if ((DAT.COMD.ControlProps & 8192u) == 8192u)
            {
                if ((DAT.A.CheckHandrad))
                {
                    CBO_Handrad.Visible = true;
                    CBO_Handrad.Enabled = true;
                }
                else
                {
                    CBO_Handrad.Visible = false;
                    CBO_Handrad.Enabled = false;
                }
            }
            else
            {
                CBO_Handrad.Visible = false;
            }

            // initialisieren der BAE-Sollwerte, falls Mag-BAE                    
            if ((DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
            {
                if ((DAT.COMD.ControlProps & 131072u) == 131072u)
                {
                    // ChangedInternally is raised while the controls are filled.
                    // cboAUSGABECAchse_CheckedChanged checks this flag, as the other handlers in
                    // this file do, to skip work on changes made by code.
                    DAT.A.ChangedInternally = true;
                    tbxSollTemperatur1.Text = StringUtils.DoubleInString0(DAT.A.HzStatus1.HzSollTempNccad);
                    tbxIstTemperatur1.Text = BAE.TemperaturAusADwert2(1, DAT.A.HzStatus1.HzADIstwertMCS).ToString();
                    cbxHeizungEinAus1.Checked = DAT.A.HzStatus1.HzIstEin;
                    if ((DAT.COMD.ControlProps & 262144u) == 262144u)
                    {
                        tbxSollTemperatur2.Text = StringUtils.DoubleInString0(DAT.A.HzStatus2.HzSollTempNccad);
                        tbxIstTemperatur2.Text = BAE.TemperaturAusADwert2(2, DAT.A.HzStatus2.HzADIstwertMCS).ToString();
                        cbxHeizungEinAus2.Checked = DAT.A.HzStatus2.HzIstEin;
                    }
                    DAT.A.ChangedInternally = false;
                }
            }
            // The test button is visible only when DAT.A.Develop is set, and this is checked again
            // on every activation.
            btnTest.Visible = DAT.A.Develop;
            if (DAT.A.IndexBAE == 9)
            {
                // With IndexBAE 9, the scan start button follows AbtastParameterVerifiziert on
                // each activation.
                btnAbtastStart.Enabled = DAT.A.AbtastRechteck.AbtastParameterVerifiziert;
            }
        }
        /// <summary>
        /// Runs on every paint, so button and label visibility follow the current DAT.A state
        /// without any other trigger.
        /// </summary>
        private void frmHandsteuerung_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The start button is shown while NC data exist (NC_Daten_Zaehler above 0) or a batch
            // is active. Otherwise it is hidden.
            if ((DAT.A.NC_Daten_Zaehler > 0)) {
                btnAUSGABE_Start.Visible = true;
            }
            else if ((DAT.A.BatchActive))
            {
                btnAUSGABE_Start.Visible = true;
            }
            else
            {
                btnAUSGABE_Start.Visible = false;
            }

            // The label needs both bit 10 (value 1024) of ControlProps and Develop. Its text is L3
            // or L5 for look-ahead, depending on LookAhead3axis, S for spooler, and O otherwise.
            if (((DAT.COMD.ControlProps & 1024u) == 1024u)
                        && (DAT.A.Develop == true))
            {
                lblSpoolerAktiv.Visible = DAT.A.Develop;
                if ((DAT.A.LookAheadIsActive != 0))
                {
                    if (DAT.A.CustSet.LookAhead3axis)
                    {
                        lblSpoolerAktiv.Text = "L3";
                    }
                    else
                    {
                        lblSpoolerAktiv.Text = "L5";
                    }
                }
                else if ((DAT.A.UseSpooler))
                {
                    lblSpoolerAktiv.Text = "S";
                }
                else
                {
                    lblSpoolerAktiv.Text = "O";
                }
            }
            else
            {
                lblSpoolerAktiv.Visible = false;
                lblSpoolerAktiv.Text = string.Empty;
            }

            // The continue button is hidden when the current tool-sequence index equals the start
            // index. It is never shown again here.
            if ((DAT.A.WzV_WzAbfolgeIndexAktuell == DAT.A.WzV_WzAbfolgeIndexStart))
            {
                btnFortsetzen.Visible = btnFortsetzen.Enabled = false;
            }

            // The input box gets the focus on every paint.
            COB_Direkteingabe.Focus();

            // In stealth mode the form hides itself again on each paint.
            if ((DAT.A.CustSet.StealthMode))
                this.Hide();
        }
        /// <summary>
        /// Colours every coordinate row: yellow for any non-zero mode and lime for mode 0.
        /// lblKoordWerte and lblKoordNamen must have at least as many entries as pnlKoordinaten.
        /// </summary>
        internal void SetzeBezModusInKoordinaten(int bezugsModus)
        {
            int i;

            for (i = 0; i < pnlKoordinaten.Length; i++)
            {
                if ((bezugsModus != 0))
                {
                    lblKoordWerte[i].BackColor = lblKoordNamen[i].BackColor = Color.Yellow;
                }
                else
                {
                    lblKoordWerte[i].BackColor = lblKoordNamen[i].BackColor = Color.Lime;
                }
            }
        }
        private void COB_Direkteingabe_Enter(object sender, System.EventArgs e)
        {
            // Records that the direct-input box has the focus whenever it is entered.
            DAT.A.intEingabeFocus = 1;
        }
        /// <summary>
        /// Changes made by code (ChangedInternally) only refresh the relay display and the focus. A
        /// change by the user is acted on according to IndexBAE.
        /// </summary>
        private void cboAUSGABECAchse_CheckedChanged(object sender, System.EventArgs e)
        {
            double wert;
            float LV;
            float HV;
            if (!DAT.A.ChangedInternally)
            {
                // IndexBAE 2, 7 and 12 switch relay 6. This is allowed only while no direction is
                // active; otherwise it raises the emergency stop.
                if ((DAT.A.IndexBAE == 2) || (DAT.A.IndexBAE == 7) || (DAT.A.IndexBAE == 12))
                {
                    if ((DAT.A.intRichtung == 0))
                    {
                        // The C-Relais soll EIN (Falls möglich)                                            
                        if ((cboAUSGABECAchse.Checked))
                        {
                            DAT.A.TeachFlag = true;
                            // GeneriereNcStringRelais builds the NC block, which is stored in
                            // Teach and run through NcSatzAusfuehren. The error code comes back in
                            // the ErrorCode field.
                            DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(6, true, out ErrorCode);
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                            // In manual mode 0 (no handwheel), HandleStepError is then called with
                            // 39.
                            if ((DAT.A.ManualOpMode == 0))
                            {
                                myOutCOM.HandleStepError(39, ref ErrorCode);
                            }
                        }
                        else
                        {
                            // The C-Relais soll AUS (Falls möglich)                                            
                            DAT.A.TeachFlag = true;
                            DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(6, false, out ErrorCode);
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                            if ((DAT.A.ManualOpMode == 0))
                            {
                                myOutCOM.HandleStepError(39, ref ErrorCode);
                            }
                        }
                    }
                    else
                    {
                        frmMaster.myHSF.Nothalt();
                    }
                }
                else if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                {
                    if ((cboAUSGABECAchse.Checked))
                    {
                        // A speed of 0 or less, or text that is not a number, reverts the
                        // checkbox and puts the focus on the speed field.
                        if (mySU.StringToInt32(TBO_SpindleRPM.Text) <= 0)
                        {
                            // Drehzahl für EIN ist Größer 0 !!                    
                            // Kein Voreilen möglich                            
                            DAT.A.ChangedInternally = true;
                            // ChangedInternally is raised so that unchecking the box does not run
                            // this handler again. The early return skips the relay display update
                            // at the end.
                            cboAUSGABECAchse.Checked = false;
                            TBO_SpindleRPM.Focus();
                            DAT.A.ChangedInternally = false;
                            return;
                        }
                        else
                        {
                            // A running movement in manual mode 0 is handled with HandleStepError
                            // 39 first. If that sets StopFlag, no spindle command is sent.
                            if ((DAT.A.ManualOpMode == 0) && (DAT.A.intRichtung != 0))
                            {
                                myOutCOM.HandleStepError(39, ref ErrorCode);
                            }
                            if ((DAT.A.StopFlag))
                            {
                                return;
                            }
                            else
                            {
                                DAT.A.MainSpindleState = cboAUSGABECAchse.Checked;
                                DAT.A.TeachFlag = true;
                                if (rbtnAUSGABECAchseRight.Checked == true)
                                {
                                    // The command is built from the direction and the speed. For
                                    // example, right checked and text "1200" give "M03 C0 S1200";
                                    // left gives "M04 C0 S1200".
                                    DAT.A.Teach = "M03";
                                }
                                else
                                {
                                    DAT.A.Teach = "M04";
                                }
                                Int32 kommando_iwert = mySU.StringToInt32(TBO_SpindleRPM.Text);
                                DAT.A.Teach = DAT.A.Teach + " C0 S" + kommando_iwert;
                                // The parsed speed is stored as a number, and the box's text is
                                // stored as it stands.
                                DAT.A.LastSpindleRPM = kommando_iwert;
                                DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text;
                                frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                            }
                        }
                    }
                    else
                    {
                        // Spindel Ausschalten                          
                        if ((DAT.A.ManualOpMode == 0) && (DAT.A.intRichtung != 0))
                        {
                            myOutCOM.HandleStepError(39, ref ErrorCode);
                        }
                        if ((DAT.A.StopFlag))
                            return;
                        DAT.A.MainSpindleState = cboAUSGABECAchse.Checked;
                        DAT.A.TeachFlag = true;
                        // Switching off sends "M02 C0" and re-enables the spindle position box.
                        // The shown speed is then "0".
                        DAT.A.Teach = "M02 C0";
                        frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                        TBO_SpindlePos.Enabled = true;
                        DAT.A.AnzSpindleRPM = "0";
                    }
                }
                else if ((DAT.A.IndexBAE == 3) || (DAT.A.IndexBAE == 4) ||
                         (DAT.A.IndexBAE == 5) || (DAT.A.IndexBAE == 10))
                {
                    // IndexBAE 3, 4, 5 and 10 use relay 6 when OEMmajNccad is 1 or 2 and IndexBAE
                    // is not 10. Otherwise they use relay 2.
                    if ((DAT.A.intRichtung == 0))
                    {
                        // The C-Relais soll EIN (Falls möglich)                                            
                        if ((cboAUSGABECAchse.Checked))
                        {
                            DAT.A.TeachFlag = true;
                            if ((DAT.A.OEMmajNccad == 2 || DAT.A.OEMmajNccad == 1)
                                && (DAT.A.IndexBAE != 10))
                            {
                                DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(6, true, out ErrorCode);
                            }
                            else
                            {
                                DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(2, true, out ErrorCode);
                            }
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                            if ((DAT.A.ManualOpMode == 0))
                            {
                                myOutCOM.HandleStepError(39, ref ErrorCode);
                            }
                        }
                        else
                        {
                            // The C-Relais soll AUS (Falls möglich)                                            
                            DAT.A.TeachFlag = true;
                            if ((DAT.A.OEMmajNccad == 2 || DAT.A.OEMmajNccad == 1) &&
                                (DAT.A.IndexBAE != 10))
                            {
                                DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(6, false, out ErrorCode);
                            }
                            else
                            {
                                DAT.A.Teach = frmMaster.myHSF.GeneriereNcStringRelais(2, false, out ErrorCode);
                            }
                            // On switching off, the shown speed is set to "0" before the NC block
                            // runs.
                            DAT.A.AnzSpindleRPM = "0";
                            frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach, ref ErrorCode);
                            if ((DAT.A.ManualOpMode == 0))
                            {
                                myOutCOM.HandleStepError(39, ref ErrorCode);
                            }
                        }
                    }
                    else
                    {
                        frmMaster.myHSF.Nothalt();
                    }
                    if ((cboAUSGABECAchse.Checked))
                    {
                        // Read as the box's Leave reads it: text that is not a number with a
                        // decimal point counts as 0. The speed is updated only when the voltage
                        // lies between the voltages for minimum and maximum speed.
                        wert = mySU.StringToDouble(TBO_Voltage0.Text);
                        // LV and HV are the voltages for the minimum and maximum speed. Both are
                        // computed with the same function and the same active BAE values.
                        LV = BAE.SpannungAusDrehzahl(DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                        HV = BAE.SpannungAusDrehzahl(DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax);
                        // A voltage outside LV..HV leaves the speed text unchanged. Inside the
                        // range, the speed is computed back from the voltage and shown without
                        // decimals, using the invariant culture.
                        if ((wert >= LV) && (wert <= HV))
                        {
                            TBO_SpindleRPM.Text = string.Format(CultureInfo.InvariantCulture, "{0:F0}", BAE.DrehzahlAusSpannung(wert, DAT.A.BaeValuesActive.DrehzahlMax, DAT.A.BaeValuesActive.DrehzahlMin, DAT.A.BaeValuesActive.SpannungMax, DAT.A.BaeValuesActive.SpannungMin, DAT.A.BaeValuesActive.kSteuerspannungMax));
                            DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text;
                        }
                    }
                    else
                    {
                        // Unchecking the box shows 0 in both the speed box and AnzSpindleRPM.
                        DAT.A.AnzSpindleRPM = TBO_SpindleRPM.Text = "0";
                    }
                }
            }
            // Runs on every path except the early returns above, and also when ChangedInternally
            // skipped the rest of the handler.
            SetzeRelaisAnzeige();
            COB_Direkteingabe.Focus();
        }
        /// <summary>
        /// Changes made by code (ChangedByControl) only swap the image. A change by the user
        /// switches the manual mode of the controller.
        /// </summary>
        private void CBO_Handrad_CheckedChanged(object sender, System.EventArgs e)
        {
            Int32 errAnz = 0;

            if (!ChangedByControl)
            {
                // Bei Fahren im PRO-Programm ist Umschalten des Manualmodes nicht erlaubt                
                if ((DAT.A.intRichtung != 0 || (DAT.A.intKosyPerBefehl)))
                {
                    DAT.A.intNothalt = true;
                }
                else
                {
                    if ((CBO_Handrad.Checked))
                    {
                        // Handradsteuerung EIN                                            
                        CBO_Handrad.Image = Allgemein.GetImageHandsteuerung(2);
                        // Handwheel on sets ManualOpMode 1 and sends HandradEin. Off sets
                        // ManualOpMode 0 and calls HandleStepError with 39.
                        DAT.A.ManualOpMode = 1;
                        myOutCOM.HandradEin(out errAnz);
                    }
                    else
                    {
                        // Handradsteuerung AUS                                            
                        CBO_Handrad.Image = Allgemein.GetImageHandsteuerung(1);
                        DAT.A.ManualOpMode = 0;
                        myOutCOM.HandleStepError(39, ref errAnz);
                    }
                    if ((COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled))
                        COB_Direkteingabe.Focus();
                }
                if ((COB_Direkteingabe.Visible && COB_Direkteingabe.Enabled))
                    COB_Direkteingabe.Focus();
            }
            else
            {
                // Keeps the image in step with a checked state that was set by code.
                if ((CBO_Handrad.Checked))
                {
                    CBO_Handrad.Image = Allgemein.GetImageHandsteuerung(2);
                }
                else
                {
                    CBO_Handrad.Image = Allgemein.GetImageHandsteuerung(1);
                }
            }
        }
        private void tmrKosyTimer_Tick(object sender, System.EventArgs e)
        {
        }
        #region Manual Step
        private void RBU_SchrittWeite_stetig_Click(System.Object sender, System.EventArgs e)
        {
            SetzeManualStepMode(0);
        }
        private void RBU_SchrittWeite_lang_Click(System.Object sender, System.EventArgs e)
        {
            SetzeManualStepMode(1);
        }
        private void RBU_SchrittWeite_mittel_Click(System.Object sender, System.EventArgs e)
        {
            SetzeManualStepMode(2);
        }
        private void RBU_SchrittWeite_kurz_Click(System.Object sender, System.EventArgs e)
        {
            SetzeManualStepMode(3);
        }
        private void RBU_SchrittWeite_sehrkurz_Click(System.Object sender, System.EventArgs e)
        {
            SetzeManualStepMode(4);
        }
        /// <summary>
        /// Exactly one of the five buttons ends up checked. Values 1 to 4 pick lang, mittel, kurz
        /// and sehrkurz; any other value, including 0, picks stetig. ManualStepMode still stores
        /// the value as given, so 7 checks stetig but stores 7.
        /// </summary>
        public void SetzeManualStepMode(int stepmode)
        {
            RBU_SchrittWeite_stetig.Checked = RBU_SchrittWeite_lang.Checked = RBU_SchrittWeite_mittel.Checked = RBU_SchrittWeite_kurz.Checked = RBU_SchrittWeite_sehrkurz.Checked = false;

            if ((stepmode == 1))
                RBU_SchrittWeite_lang.Checked = true;
            else if ((stepmode == 2))
                RBU_SchrittWeite_mittel.Checked = true;
            else if ((stepmode == 3))
                RBU_SchrittWeite_kurz.Checked = true;
            else if ((stepmode == 4))
                RBU_SchrittWeite_sehrkurz.Checked = true;
            else
                RBU_SchrittWeite_stetig.Checked = true;
            DAT.A.ManualStepMode = stepmode;
            COB_Direkteingabe.Focus();
        }

        #endregion
       
        public void UpdateDisplay(object sender, INTERPRETER.NumberChangedEventArgs e)
        {
            // Refresh repaints at once, so the Paint handler re-checks button and label visibility
            // for each number change.
            this.Refresh();
        }
        /// <summary>
        /// When DrehFlagU is set, HandleStepError is called with 27, all relays are switched off
        /// and the output words are set to 255. The tool-sequence index is also reset to its start,
        /// which makes the next paint hide the continue button.
        /// </summary>
        private void btnAUSGABEAusspann_Click(System.Object sender, System.EventArgs e)
        {
            int myError = 0;
            if ((DAT.A.DrehFlagU == true))
            {
                myOutCOM.HandleStepError(27, ref myError);
                frmMaster.myHSF.RelaisAlleAus();
                DAT.A.RelaisWort = 255;
                DAT.A.DoutWort = 255;
                DAT.A.DoutWortAchsen = 255;
                DAT.A.WzV_WzAbfolgeIndexAktuell = DAT.A.WzV_WzAbfolgeIndexStart;
                DAT.A.Relais7Status = 0;
            }
            COB_Direkteingabe.Text = "";
            // After clearing the text, a Delete key press is passed to HandleEingabe, whether or
            // not DrehFlagU was set.
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Delete));
            if ((COB_Direkteingabe.Visible) && COB_Direkteingabe.Enabled)
            {
                COB_Direkteingabe.Focus();
            }
        }
    }
}
