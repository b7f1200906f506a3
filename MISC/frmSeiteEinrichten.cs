/*
 * A page-setup dialog that loads the print settings held in the shared DAT.A object into its
 * controls and writes them back when OK or Speichern is pressed. Load fills the printer list,
 * selects the current default printer, shows margins and scale values with two decimals, and maps
 * the PrintingFlags bits and the PrintOption and PrintOrientation codes onto check boxes and radio
 * buttons. Both buttons go through Button_Click, which checks the drawing value, makes the chosen
 * printer the Windows default, copies every control back into DAT.A and, for Speichern only, also
 * into the Init fields and the ini XML file. The Leave handlers of the two scale boxes range-check
 * them as focus moves on.
 */
using System;
using KOSY_UTILS;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Drawing.Printing;


namespace MISC
{
    public partial class frmSeiteEinrichten : Form
    {
        /// <summary>
        /// Winspool function that sets the user's default printer by name; Button_Click calls it
        /// with tmpPrinterName before copying the other values.
        /// </summary>
        [DllImport("Winspool.drv", EntryPoint = "SetDefaultPrinter")]
        private static extern bool SetDefaultPrinter(String printerName);

        #region Internal variables
        /// <summary>
        /// Printer name chosen in cbxDrucker, kept current by Load and by each selection change,
        /// and handed to SetDefaultPrinter.
        /// </summary>
        private string tmpPrinterName = "";
        private bool changedInternal = false;
        private int ErrorCode = 0;
        /// <summary>
        /// Parses every text box of this form into a float, both in Button_Click and in the Leave
        /// handlers.
        /// </summary>
        private readonly StringUtils myStrUtls = new StringUtils();
        #endregion //internal variables

        #region Constructors
        public frmSeiteEinrichten()
        {
            InitializeComponent();
        }

        #endregion //end of constructors

        #region Private functions
        /// <summary>
        /// Nothing is copied into DAT.A here, but values that the scale boxes' Leave handlers have
        /// already written stay in DAT.A.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSeiteEinrichten_Load(object sender, EventArgs e)
        {
            //erst mal nix reagieren bei Änderungen
            changedInternal = true;

            //Textzuweisungen
            Text = Sprache_nccad.TexteNccad.GetText(4034);
            btnOK.Text = Sprache_nccad.TexteNccad.GetText(3834);
            btnSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4320);
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318);
            gbxAktiverDrucker.Text = Sprache_nccad.TexteNccad.GetText(4035);
            gbxSeitenRaender.Text = Sprache_nccad.TexteNccad.GetText(4036);
            gbxOptionen.Text = Sprache_nccad.TexteNccad.GetText(3090);
            lblLinks.Text = Sprache_nccad.TexteNccad.GetText(4037);
            lblRechts.Text = Sprache_nccad.TexteNccad.GetText(4038);
            lblOben.Text = Sprache_nccad.TexteNccad.GetText(4039);
            lblUnten.Text = Sprache_nccad.TexteNccad.GetText(4040);
            cbxKopfzeile.Text = Sprache_nccad.TexteNccad.GetText(4042);
            cbxFusszeile.Text = Sprache_nccad.TexteNccad.GetText(4043);
            cbxLochmarke.Text = Sprache_nccad.TexteNccad.GetText(4044);
            cbxSchwarzWeiss.Text = Sprache_nccad.TexteNccad.GetText(4045);
            gbxDruckMassstab.Text = Sprache_nccad.TexteNccad.GetText(4046);
            rbtVarVar.Text = Sprache_nccad.TexteNccad.GetText(4047);
            rbtFestFest.Text = Sprache_nccad.TexteNccad.GetText(4048);
            rbtFestVar.Text = Sprache_nccad.TexteNccad.GetText(4049);
            lblMassstab.Text = Sprache_nccad.TexteNccad.GetText(4052); ;
            lblZeichnung.Text = Sprache_nccad.TexteNccad.GetText(4050);
            lblDrucker.Text = Sprache_nccad.TexteNccad.GetText(4051);
            gbxOrientierung.Text = Sprache_nccad.TexteNccad.GetText(4053);
            rbtHochformat.Text = Sprache_nccad.TexteNccad.GetText(4054);
            rbtQuerFormat.Text = Sprache_nccad.TexteNccad.GetText(4055);
            gbxAusdruck.Text = Sprache_nccad.TexteNccad.GetText(4056);

            //installierte Drucker in der Dropdown Liste einfügen
            foreach (string pPrinter in PrinterSettings.InstalledPrinters)
            {
                // Printers are listed in the order PrinterSettings.InstalledPrinters returns them.
                cbxDrucker.Items.Add(pPrinter);
            }

            //default printer holen
            PrintDocument pd = new PrintDocument();
            // A new PrintDocument starts with the default printer's settings, so this name is the
            // current Windows default.
            string strdefaultPrinter = pd.PrinterSettings.PrinterName;
            // Setting SelectedItem raises cbxDrucker_SelectedIndexChanged, which sets
            // tmpPrinterName as well; the next line sets it again directly.
            cbxDrucker.SelectedItem = strdefaultPrinter;
            tmpPrinterName = (string)cbxDrucker.SelectedItem;

            //Druckeinstellungen vorgeben
            tbxLinks.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.PageMargin.Left);
            // Invariant culture with F2 always writes a dot, e.g. a margin of 10 shows as "10.00"
            // on any locale, and StringToFloat reads these same texts back.
            tbxRechts.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.PageMargin.Right);
            tbxOben.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.PageMargin.Top);
            tbxUnten.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.PageMargin.Bottom);
            cbxKopfzeile.Checked = false;
            cbxFusszeile.Checked = false;
            cbxLochmarke.Checked = false;
            cbxSchwarzWeiss.Checked = false;
            // Bit 0x1 is header, 0x2 footer, 0x4 punch mark, 0x8 black and white; flags 5 (0x1 |
            // 0x4) check Kopfzeile and Lochmarke only. Higher bits are not shown and are lost when
            // Button_Click rebuilds the flags from zero.
            if ((DAT.A.PrintingFlags & 0x1) == 0x1) cbxKopfzeile.Checked = true;
            if ((DAT.A.PrintingFlags & 0x2) == 0x2) cbxFusszeile.Checked = true;
            if ((DAT.A.PrintingFlags & 0x4) == 0x4) cbxLochmarke.Checked = true;
            if ((DAT.A.PrintingFlags & 0x8) == 0x8) cbxSchwarzWeiss.Checked = true;
            // Each later Checked change raises DruckMassstab_CheckedChanged, so the scale boxes
            // end up enabled or disabled to match the stored option.
            rbtVarVar.Checked = rbtFestFest.Checked = rbtFestVar.Checked = false;
            switch (DAT.A.PrintOption)
            {
                case 0: //variabler Maßstab/variabler Ausschnitt
                    rbtVarVar.Checked = true;
                    break;

                case 2: //fester Maßstab/variabler Ausschnitt
                    rbtFestVar.Checked = true;
                    break;

                // Code 1 and any code other than 0 or 2 show the fixed scale with fixed section.
                case 1: //fester Maßstab/fester Ausschnitt
                default:
                    rbtFestFest.Checked = true;
                    break;
            }
            tbxZeichnung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.PrintZoomDraw);
            tbxDrucker.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.PrintZoomPrinter);
            rbtHochformat.Checked = rbtQuerFormat.Checked = false;
            // Orientation 0 means landscape and any other value portrait; Button_Click writes back
            // 0 or -1.
            if (DAT.A.PrintOrientation == 0)
                rbtQuerFormat.Checked = true;
            else
                rbtHochformat.Checked = true;

            // The three designer entries are replaced by one text, selected and disabled, so the
            // user cannot pick another and Button_Click never reads this box.
            cbxAusdruck.Items.Clear();
            cbxAusdruck.Items.Add(Sprache_nccad.TexteNccad.GetText(4057));
            cbxAusdruck.SelectedIndex = 0;
            cbxAusdruck.Enabled = false;

            //Fokus setzen
            tbxLinks.Focus();

            //wieder zurück nach intern
            changedInternal = false;
        }

        /// <summary>
        /// Also fires while Load selects the default printer.
        /// </summary>
        private void cbxDrucker_SelectedIndexChanged(object sender, EventArgs e)
        {
            tmpPrinterName = (string)cbxDrucker.SelectedItem;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Button_Click(false);
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            Button_Click(true);
        }

        /// <summary>
        /// Shared by OK (speichern false) and Speichern (true); both apply the values to DAT.A and
        /// close the form, only Speichern persists them.
        /// </summary>
        private void Button_Click(bool speichern)
        {
            int errorCode = 0;

            // Der Zeichnungswert muss größer als 0 sein, sonst wird nichts übernommen.
            if (!(myStrUtls.StringToFloat(tbxZeichnung.Text) > 0.0f))
            {
                // Only the drawing value is checked here and only for being above 0; the 999 limit
                // is tested only in tbxZeichnung_Leave.
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(4375));
                tbxZeichnung.Focus();
                tbxZeichnung.SelectAll();
                return;
            }

            //set default printer
            SetDefaultPrinter(tmpPrinterName);
            //hier neue Druckerdaten übernehmen
            DAT.A.PageMargin.Left = myStrUtls.StringToFloat(tbxLinks.Text);
            DAT.A.PageMargin.Right = myStrUtls.StringToFloat(tbxRechts.Text);
            DAT.A.PageMargin.Top = myStrUtls.StringToFloat(tbxOben.Text);
            DAT.A.PageMargin.Bottom = myStrUtls.StringToFloat(tbxUnten.Text);
            // Flags are rebuilt from zero so that unchecked options clear their bits.
            DAT.A.PrintingFlags = 0;
            if (cbxKopfzeile.Checked) DAT.A.PrintingFlags |= 0x1;
            if (cbxFusszeile.Checked) DAT.A.PrintingFlags |= 0x2;
            if (cbxLochmarke.Checked) DAT.A.PrintingFlags |= 0x4;
            if (cbxSchwarzWeiss.Checked) DAT.A.PrintingFlags |= 0x8;
            // Inverse of the mapping in Load: var/var 0, fixed/var 2, otherwise 1.
            if (rbtVarVar.Checked)
                DAT.A.PrintOption = 0;
            else if (rbtFestVar.Checked)
                DAT.A.PrintOption = 2;
            else
                DAT.A.PrintOption = 1;
            DAT.A.PrintZoomDraw = myStrUtls.StringToFloat(tbxZeichnung.Text);
            DAT.A.PrintZoomPrinter = myStrUtls.StringToFloat(tbxDrucker.Text);
            // PrintZoom is the printer-to-drawing ratio, e.g. drawing 2 and printer 1 give 0.5. A
            // drawing value that is not greater than 0 is rejected at the start of this method.
            DAT.A.PrintZoom = DAT.A.PrintZoomPrinter / DAT.A.PrintZoomDraw;
            // Landscape is stored as 0 and portrait as -1.
            if (rbtQuerFormat.Checked)
                DAT.A.PrintOrientation = 0;
            else
                DAT.A.PrintOrientation = -1;
            //jetzt nur die Druckeinstellungen speichern
            if (speichern)
            {
                // The Init fields get the values just applied, then only the DRUCKKONFIGURATION
                // section of the ini XML file is written.
                DAT.A.InitPageMargin.Left = DAT.A.PageMargin.Left;
                DAT.A.InitPageMargin.Right = DAT.A.PageMargin.Right;
                DAT.A.InitPageMargin.Top = DAT.A.PageMargin.Top;
                DAT.A.InitPageMargin.Bottom = DAT.A.PageMargin.Bottom;
                DAT.A.InitPrintingFlags = DAT.A.PrintingFlags;
                DAT.A.InitPrintOption = DAT.A.PrintOption;
                DAT.A.InitPrintZoomDraw = DAT.A.PrintZoomDraw;
                DAT.A.InitPrintZoomPrinter = DAT.A.PrintZoomPrinter;
                DAT.A.InitPrintOrientation = DAT.A.PrintOrientation;
                FileImportExport.SavePrivateIniXMLFile(DAT.A.IniPathFileName, DAT.A.SaveSections.DRUCKKONFIGURATION, ref errorCode);
            }
            // Runs for both buttons after every DAT.A field has been updated.
            Print.SetzeDruckBereich(out errorCode);
            Close();
        }

        /// <summary>
        /// The parsed value goes into DAT.A before the range check, so an invalid entry is stored
        /// even though the message is shown. Valid range is above 0 up to 999; 0 or 1000 shows the
        /// message and refocuses the box with its text selected.
        /// </summary>
        private void tbxZeichnung_Leave(object sender, EventArgs e)
        {
            DAT.A.PrintZoomDraw = myStrUtls.StringToFloat(tbxZeichnung.Text);
            if (DAT.A.PrintZoomDraw <= 0.0f || DAT.A.PrintZoomDraw > 999.0f)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(4375));
                tbxZeichnung.Focus();
                tbxZeichnung.SelectAll();
            }
        }

        /// <summary>
        /// Same check for the printer side of the scale, also storing into DAT.A before validating.
        /// </summary>
        private void tbxDrucker_Leave(object sender, EventArgs e)
        {
            DAT.A.PrintZoomPrinter = myStrUtls.StringToFloat(tbxDrucker.Text);
            if (DAT.A.PrintZoomPrinter <= 0.0f || DAT.A.PrintZoomPrinter > 999.0f)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText(4375));
                tbxDrucker.Focus();
                tbxDrucker.SelectAll();
            }
        }

        /// <summary>
        /// Handler for all three scale radio buttons; the two scale boxes are editable only while
        /// one of the fixed-scale options is checked.
        /// </summary>
        private void DruckMassstab_CheckedChanged(object sender, EventArgs e)
        {
            tbxZeichnung.Enabled = tbxDrucker.Enabled = !rbtVarVar.Checked;
        }
        #endregion //end of private functions
    }
}
