/*
 * Shows an emergency-stop alert window and, once activated, polls the controller through OutCOM in
 * a blocking loop until a reply or an error ends the alert. Each pass sends 0x05 and calls
 * WaitByte with 1000. The returned byte picks the window title, the background and the message
 * built in the shared DAT.A.meldung, which is also copied into DAT.A.HMI_StatusMeldung. The
 * constructor prepares the first message and keeps the form at zero opacity. The Activated handler
 * runs the loop once, resets the shared status, may send a closing 0x05 and disposes the form.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

namespace OUTM
{
    public partial class frmAlert : Form
    {
        /// <summary>
        /// Each alert form owns its own OutCOM instance, used only by the polling loop and the exit
        /// sequence.
        /// </summary>
        OutCOM myOutCOM = new OutCOM();
        /// <summary>
        /// Guards the Activated handler against re-entry; the loop's DoEvents and Focus calls can
        /// raise Activated again while polling is still running.
        /// </summary>
        private bool pollLaeuft = false;

        public frmAlert()
        {
            InitializeComponent();
            // Zero opacity, also set in the designer, keeps the window invisible until the first
            // valid reply in the loop sets it to 1.
            Opacity = 0;
            Text = Sprache_nccad.TexteNccad.GetText(5212).ToUpper();
            BackColor = Color.Red;
            // Appends rather than assigns, so any text already held in DAT.A.meldung stays in
            // front of the alert text.
            DAT.A.meldung += Sprache_nccad.TexteNccad.GetText("3764_1");
            // Hinweis 422 setzen, falls Pieper ausgeschaltet werden kann
            if (DAT.A.SecurityMode == 0)
                DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("WH422");
            DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("HHS_130409_2");
            if (DAT.A.SecurityMode == 0)
                DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("WH423_1");
            lblAlert.Text = DAT.A.meldung;
        }

        private void frmAlert_Activated(object sender, EventArgs e)
        {
            if (pollLaeuft)
                return;
            pollLaeuft = true;
            int IsBytePresent = 0;
            DateTime timeAlarm;
            byte NotStopTouched = 0x00;
            bool BringToFront = true;
            bool NotAusMeldungGesetzt = false;

            // Lets pending window messages run once before the loop, because the loop blocks the
            // UI thread and only DoEvents calls keep the form responsive.
            Application.DoEvents();
            // Buffer clearing brackets the exchange: once here before the first 0x05 is sent and
            // again after the loop ends.
            myOutCOM.ClearBuf();
            NotStopTouched = 0x00;
            // The beep deadline starts one second ahead, so the first alarm beep cannot sound
            // within the first second of polling.
            timeAlarm = (DateTime.Now).AddMilliseconds(1000);
            do
            {
                // A status of 0 from WaitByte keeps the loop running; any other value ends it
                // through the while condition.
                myOutCOM.SendByte(0x05);     // long ACK = Control1
                myOutCOM.WaitByte(out NotStopTouched, out IsBytePresent, 1000);
                if (IsBytePresent == 0)
                {
                    // An echoed 0x05 leaves the loop at once and skips this pass's window update.
                    if (NotStopTouched == 0x05)
                        break;
                    // Both branches handle the bytes the same way; the else branch is taken while
                    // a spool transfer runs in the background.
                    if (!DAT.A.SpoolInProgress)
                    {
                        switch (NotStopTouched)
                        {
                            case 0x06:          // Notaus mit Reset
                            case 0x18:          // Ablaufendes Zeitrelais
                                // The flag is set so that a later 0xA5 no longer replaces the
                                // emergency-stop message.
                                NotAusMeldungGesetzt = true;
                                Text = Sprache_nccad.TexteNccad.GetText(5212).ToUpper();
                                BackColor = Color.Red;
                                DAT.A.meldung = "";
                                // Bit 0x4000 of ControlProps chooses the text pair: set gives
                                // 3764_1 with HHS_130409_2, clear gives 3764 with 3765.
                                if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
                                    DAT.A.meldung += Sprache_nccad.TexteNccad.GetText("3764_1");
                                else DAT.A.meldung += Sprache_nccad.TexteNccad.GetText("3764");
                                // Hinweis 422 setzen, falls Pieper ausgeschaltet werden kann
                                if (DAT.A.SecurityMode == 0)
                                    DAT.A.meldung += " " + Sprache_nccad.TexteNccad.GetText("WH422");
                                DAT.A.meldung += ".";
                                {
                                    if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
                                        DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("HHS_130409_2");
                                    else DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText(3765);
                                    // Hinweis 423 setzen, falls Pieper ausgeschaltet werden kann
                                    if (DAT.A.SecurityMode == 0)
                                        DAT.A.meldung += " " + Sprache_nccad.TexteNccad.GetText("WH423_1");
                                    DAT.A.meldung += ".";
                                }
                                // Mirrors the alert text into the shared HMI status line, which is
                                // restored to its default after the loop.
                                DAT.A.HMI_StatusMeldung = DAT.A.meldung;
                                // Throttles beeping to about once per second. For example, with
                                // the deadline at t=1.0 s, a pass at t=1.2 s beeps and moves the
                                // deadline to t=2.2 s. Passes before then stay silent.
                                if (DateTime.Now > timeAlarm)
                                {
                                    timeAlarm = (DateTime.Now).AddMilliseconds(1000);
                                    Console.Beep();
                                }
                                break;
                            case 0xA5:          // Schlafmodus
                                // Sleep mode changes the title and message only while no
                                // emergency-stop message has been set; the beep throttle applies
                                // either way.
                                if (NotAusMeldungGesetzt == false)
                                {
                                    Text = Sprache_nccad.TexteNccad.GetText(4261).ToUpper();
                                    DAT.A.meldung = Sprache_nccad.TexteNccad.GetText("3764_1");
                                    // Hinweis 422 setzen, falls Pieper ausgeschaltet werden kann
                                    if (DAT.A.SecurityMode == 0)
                                        DAT.A.meldung += " " + Sprache_nccad.TexteNccad.GetText("WH422");
                                    DAT.A.meldung += ".";
                                    DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("HHS_130409_2");
                                    // Hinweis 423 setzen, falls Pieper ausgeschaltet werden kann
                                    if (DAT.A.SecurityMode == 0)
                                        DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("WH423_1");
                                    DAT.A.meldung += ".";
                                }
                                if (DateTime.Now > timeAlarm)
                                {
                                    timeAlarm = (DateTime.Now).AddMilliseconds(1000);
                                    Console.Beep();
                                }
                                break;
                            // A zero byte changes nothing and the loop polls again.
                            case 0x00:
                                break;
                            default:
                                // Any unlisted byte sets the status to 118, which ends the loop
                                // after this pass's window update.
                                IsBytePresent = 118;  // INABHK
                                break;
                        }
                    }
                    else
                    {        // Spool.Dat wird im Hintergrund übertragen
                        switch (NotStopTouched)
                        {
                            case 0x06:          // Notaus mit Reset
                            case 0x18:          // Ablaufendes Zeitrelais
                                NotAusMeldungGesetzt = true;
                                Text = Sprache_nccad.TexteNccad.GetText(5212).ToUpper();
                                BackColor = Color.Red;
                                DAT.A.meldung = "";
                                if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
                                    DAT.A.meldung += Sprache_nccad.TexteNccad.GetText("3764_1");
                                else DAT.A.meldung += Sprache_nccad.TexteNccad.GetText("3764");
                                // Hinweis 422 setzen, falls Pieper ausgeschaltet werden kann
                                if (DAT.A.SecurityMode == 0)
                                    DAT.A.meldung += " " + Sprache_nccad.TexteNccad.GetText("WH422");
                                DAT.A.meldung += ".";
                                {
                                    if ((DAT.COMD.ControlProps & 0x4000) == 0x4000)
                                        DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("HHS_130409_2");
                                    else DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText(3765);
                                    // Hinweis 423 setzen, falls Pieper ausgeschaltet werden kann
                                    if (DAT.A.SecurityMode == 0)
                                        DAT.A.meldung += " " + Sprache_nccad.TexteNccad.GetText("WH423_1");
                                    DAT.A.meldung += ".";
                                }
                                DAT.A.HMI_StatusMeldung = DAT.A.meldung;
                                if (DateTime.Now > timeAlarm)
                                {
                                    timeAlarm = (DateTime.Now).AddMilliseconds(1000);
                                    Console.Beep();
                                }
                                break;
                            case 0xA5:          // Schlafmodus
                                if (NotAusMeldungGesetzt == false)
                                {
                                    Text = Sprache_nccad.TexteNccad.GetText(4261).ToUpper();
                                    DAT.A.meldung = Sprache_nccad.TexteNccad.GetText("3764_1");
                                    // Hinweis 422 setzen, falls Pieper ausgeschaltet werden kann
                                    if (DAT.A.SecurityMode == 0)
                                        DAT.A.meldung += " " + Sprache_nccad.TexteNccad.GetText("WH422");
                                    DAT.A.meldung += ".";
                                    DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("HHS_130409_2");
                                    // Hinweis 423 setzen, falls Pieper ausgeschaltet werden kann
                                    if (DAT.A.SecurityMode == 0)
                                        DAT.A.meldung += "\n" + Sprache_nccad.TexteNccad.GetText("WH423_1");
                                    DAT.A.meldung += ".";
                                }
                                if (DateTime.Now > timeAlarm)
                                {
                                    timeAlarm = (DateTime.Now).AddMilliseconds(1000);
                                    Console.Beep();
                                }
                                break;
                            case 0x00:
                                break;
                            default:
                                IsBytePresent = 118;  // INABHK
                                break;
                        }
                    }
                    lblAlert.Text = DAT.A.meldung;
                    // The first successful pass makes the form visible and raises it. Touch-screen
                    // modes 25536 and 26002 repeat this on every pass.
                    if (BringToFront ||
                        DAT.A.CustSet.TouchScreenMode == 25536 ||
                        DAT.A.CustSet.TouchScreenMode == 26002)
                    {
                        Opacity = 1;
                        Application.DoEvents();
                        this.BringToFront();
                        BringToFront = false;
                    }
                    Update();
                    this.BringToFront();
                    Focus();
                }
                else
                {
                    // A nonzero status plays the two-tone alarm, and the loop then ends because
                    // the while condition fails.
                    Alarm();
                }
                Update();
            } while (IsBytePresent == 0);

            // Pumps window messages for about 5 ms before the buffer is cleared and the shared
            // state is reset.
            DateTime exitWait = DateTime.Now.AddMilliseconds(5);
            while (DateTime.Now < exitWait) Application.DoEvents();
            myOutCOM.ClearBuf();
            // Clears the shared visibility flag and restores the default HMI status text that the
            // loop overwrote.
            DAT.A.AlertSichtbar = false;
            DAT.A.HMI_StatusMeldung = DAT.A.HMI_defaultStatusMeldung;
            // Sends a closing 0x05 only to master version 47.15 or newer. For example, 47.15 and
            // 48.0 get it, 47.14 does not.
            if ((DAT.A.VerMajorMaster > 47) ||
                ((DAT.A.VerMajorMaster == 47) && (DAT.A.VerMinorMaster >= 15))) myOutCOM.SendByte(0x05);
            // Disposing ends this instance, so pollLaeuft is never reset; each alert needs a new
            // frmAlert.
            Dispose();
            return;
        }

        private void Alarm()
        {
            // Two rounds of a 500 Hz and a 2500 Hz beep of 25 ms each, with message pumping after
            // each round.
            for (int i = 0; i < 2; i++)
            {
                Console.Beep(500, 25);
                Console.Beep(2500, 25);
                Application.DoEvents();
            }
        }
    }
}
