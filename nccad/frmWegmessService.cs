/*
 * Service dialog for the position measuring parameters held in DAT.A and the live X, Y and Z
 * readings from the controller. On load it initializes and sends the parameters through the shared
 * serial link, then shows them as invariant-culture text. Parameter senden parses all six fields,
 * stores them and sends them again. A toggle button starts a timer whose ticks run GetWegMessAIF,
 * a blocking exchange of bytes that refreshes the three value labels.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace nccad
{
    public partial class frmWegmessService : Form
    {
        /// <summary>
        /// Taken from frmMaster when the form is built, so this dialog talks over the same serial
        /// link as the main window.
        /// </summary>
        OUTM.OutCOM myOutCOM = frmMaster.myOutCOM;

        /// <summary>
        /// Filled by reference from each send; nothing in this form reads it afterwards.
        /// </summary>
        int ErrorCode = 0;

        bool TimerIsRunning = false;

        public frmWegmessService()
        {
            InitializeComponent();
        }

        private void frmWegmessService_Load(object sender, EventArgs e)
        {
            myOutCOM.InitWMSParameter_AIF();
            myOutCOM.SendParameterWegmess_AIF(ref ErrorCode);

            // Shown with the invariant culture so the text uses '.' and round-trips through the
            // parsing in SetzeParameter.
            tbxAufloesung.Text = Convert.ToString(DAT.A.AIFAchsFaktorX, CultureInfo.InvariantCulture);

            tbxInkrementeWMS.Text = Convert.ToString(DAT.A.AIFWegMessStepsX, CultureInfo.InvariantCulture);

            tbxAnzKontrAbstand.Text = Convert.ToString(DAT.A.AIFMaxStepsX, CultureInfo.InvariantCulture);

            tbxWartezeit.Text = Convert.ToString(DAT.A.AIFDelayWMS, CultureInfo.InvariantCulture);

            tbxFaktor.Text = Convert.ToString(DAT.A.AIFFaktorSchritteWMS, CultureInfo.InvariantCulture);

            tbxZaehlrichtungen.Text = Convert.ToString(DAT.A.AIFZaehlRichtung, CultureInfo.InvariantCulture);

        }

        //------------------------------------------------------------------------------
        //  Button Parameter senden
        //------------------------------------------------------------------------------
        private void btnParameterSenden_Click(object sender, EventArgs e)
        {
            try
            {
                SetzeParameter();
            }
            catch (FormatException)
            {
                MessageBox.Show("Ungültige Eingabe. Bitte nur Zahlen mit '.' als Dezimaltrennzeichen eingeben.");
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Ungültige Eingabe. Der Wert liegt außerhalb des zulässigen Bereichs.");
                return;
            }
            
            // Reached only when all six fields parsed, so a bad entry neither changes DAT.A nor
            // sends anything.
            myOutCOM.SendParameterWegmess_AIF(ref ErrorCode);
        }

        //------------------------------------------------------------------------------
        // setze Wegmesservice-Parameter
        //------------------------------------------------------------------------------
        private void SetzeParameter()
        {
            // Invariant-culture parsing means the decimal separator is always '.', whatever the
            // Windows locale. Text that does not parse throws here, before anything is stored or sent.
            double achsFaktorX = Double.Parse(tbxAufloesung.Text, CultureInfo.InvariantCulture);

            int delayWMS = Int32.Parse(tbxWartezeit.Text, CultureInfo.InvariantCulture);

            int faktorSchritteWMS = Int32.Parse(tbxFaktor.Text, CultureInfo.InvariantCulture);

            int maxStepsX = Int32.Parse(tbxAnzKontrAbstand.Text, CultureInfo.InvariantCulture);

            int wegMessStepsX = Int32.Parse(tbxInkrementeWMS.Text, CultureInfo.InvariantCulture);

            int zaehlRichtung = Int32.Parse(tbxZaehlrichtungen.Text, CultureInfo.InvariantCulture);

            // The six stores follow the six parses, so DAT.A is updated either fully or not at
            // all.
            DAT.A.AIFAchsFaktorX = achsFaktorX;
            DAT.A.AIFDelayWMS = delayWMS;
            DAT.A.AIFFaktorSchritteWMS = faktorSchritteWMS;
            DAT.A.AIFMaxStepsX = maxStepsX;
            DAT.A.AIFWegMessStepsX = wegMessStepsX;
            DAT.A.AIFZaehlRichtung = zaehlRichtung;
        }
 
        //------------------------------------------------------------------------------
        // Button Abfrage
        //------------------------------------------------------------------------------
        private void btnAbfrage_Click(object sender, EventArgs e)
        {
            if (TimerIsRunning == false)
            {
                tmrAbfrageWMS.Start();

                btnAbfrage.Text = "WMS-Abfrage stoppen";
            }
            else
            {
                tmrAbfrageWMS.Stop();

                btnAbfrage.Text = "WMS-Abfrage starten";
            }

            // Flipped after the branch so it always matches the timer; the button text names the
            // next action.
            TimerIsRunning = !TimerIsRunning;
        }

        //------------------------------------------------------------------------------
        // fordere Parameter der Wegmessung an und aktualisiere die Anzeigeelemente 
        //------------------------------------------------------------------------------
        public void GetWegMessAIF()
        {
            int Retval = 0;
            int i;
            int iWertX = 0;
            int iWertY = 0;
            int iWertZ = 0;
            string StrHilf;
            string StrHilf2;

            // Byte zum PIC
            Application.DoEvents();
            myOutCOM.SendByte(0x1E);
            myOutCOM.SendByte(0x16);
            int[] iByte = new int[9];
            for (i = 0; i <= 8; i++)
            {
                // warte auf eingehendes Byte
                myOutCOM.WaitByte(out iByte[i], out Retval, 1000);
                if (Retval != 0) break;
            }

            // The reply byte goes out only when all nine bytes arrived.
            if (Retval == 0)
            {
                myOutCOM.SendByte(0x06);
                myOutCOM.WaitCode(0x05, out Retval);
            }
            // Three bytes per axis form one 24-bit value. Bytes 0x01, 0x04, 0x05 give 65536 + 1024
            // + 5 = 66565.
            iWertX = (int)(((long)iByte[0]) << 16) + iByte[1] * 256 + iByte[2];
            iWertY = iByte[3] * 65536 + iByte[4] * 256 + iByte[5];
            iWertZ = iByte[6] * 65536 + iByte[7] * 256 + iByte[8];

            // The display splits the value at bit 10: 66565 >> 10 is 65 and 66565 & 0x3FF is 5,
            // shown as "65<->5".
            StrHilf = (iWertX >> 10).ToString();
            StrHilf2 = (iWertX & 0x3FF).ToString();
            // A zero X reading gives an audible beep.
            if (iWertX == 0) System.Console.Beep();

            lblWMSwertAnzeigeX.Text = StrHilf + "<->" + StrHilf2;
            StrHilf = (iWertY >> 10).ToString();
            StrHilf2 = (iWertY & 0x3FF).ToString();
            lblWMSwertAnzeigeY.Text = StrHilf + "<->" + StrHilf2;
            StrHilf = (iWertZ >> 10).ToString();
            StrHilf2 = (iWertZ & 0x3FF).ToString();
            lblWMSwertAnzeigeZ.Text = StrHilf + "<->" + StrHilf2;
            // Update repaints the labels right away, before the next tick can block again.
            this.Update();
        }

        private void tmrAbfrageWMS_Tick(object sender, EventArgs e)
        {
            GetWegMessAIF();
        }
    }
}
