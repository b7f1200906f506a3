/*
 * Shows a print preview for the file selected by DAT.A.FileNr and prints it on request, either as
 * program text or as a drawing. The constructor stores the selected drawing area. The Load handler
 * then builds a fresh DAT.A.PrntDoc, picks a PrintPage handler by the file's Betriebsmode, and
 * opens the preview modally. Text pages come from the static rtbToPrint, which must be assigned
 * before the form loads, and the line and page counters carry over between PrintPage calls.
 * Drawing pages use the static Print settings that SetzeDruckEinstellungen fills from the
 * selection and the DAT.A print options.
 */
#region Using-Anweisungen

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Resources;
using System.Globalization;

#endregion

namespace MISC
{
    /// <summary>
    /// Drucken eines Files.
    /// </summary>
    public class frmDrucken : Form
    {
        #region Felder

        /// <summary>
        /// Komponentensammlung.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wired to the preview only by the designer; the Load handler replaces the preview's
        /// document with DAT.A.PrntDoc.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private Button button1;
        /// <summary>
        /// Supplies the page settings (position, size, centre) that both print paths copy into the
        /// static Print.PrintPageSettings.
        /// </summary>
        private Print myPrint = new Print();
        /// <summary>
        /// PageCounter.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// X-Wert der lowerLeft-Position.
        /// </summary>
        private double DruckAuswahlXmin = 0;
        /// <summary>
        /// X-Wert der upperRight-Position.
        /// </summary>
        private double DruckAuswahlXmax = 0;
        /// <summary>
        /// Y-Wert der lowerLeft-Position.
        /// </summary>
        private double DruckAuswahlYmin = 0;
        /// <summary>
        /// Y-Wert der upperRight-Position.
        /// </summary>
        private double DruckAuswahlYmax = 0;

        /// <summary>
        /// Printable area of the page, set by SetzeDruckEinstellungen and used as the clip while
        /// the drawing is printed.
        /// </summary>
        private System.Drawing.RectangleF DruckBereich = new RectangleF();

        /// <summary>
        /// RichtextBox vom Programmfenster.
        /// </summary>
        public static RichTextBox rtbToPrint;

        /// <summary>
        /// Druckschrift.
        /// </summary>
        private System.Drawing.Font printFont;

        /// <summary>
        /// Zeilenzaehler.
        /// </summary>
        private int rtbToPrintLineNumber = 0;
        /// <summary>
        /// Max. Zeilenzaehler.
        /// </summary>
        private int rtbToPrintMaxLineNumber = 0;

        #endregion

        #region Dispose

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code, der vom Windows Form-Designer generiert wird

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrucken));
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(48, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(190, 60);
            this.button1.TabIndex = 0;
            this.button1.Text = "Druckvorschau";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // frmDrucken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 106);
            this.Controls.Add(this.button1);
            this.Name = "frmDrucken";
            this.Text = "Seitenränder festlegen";
            this.Load += new System.EventHandler(this.frmDrucken_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public frmDrucken(double Xmin, double Xmax, double Ymin, double Ymax)
        {
            // The bounds may be given in either order; SetzeDruckEinstellungen uses only their
            // midpoints and absolute spans.
            DruckAuswahlXmin = Xmin;
            DruckAuswahlXmax = Xmax;
            DruckAuswahlYmin = Ymin;
            DruckAuswahlYmax = Ymax;
            InitializeComponent();
                        
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Fills the static Print settings that printDrawing_PrintPage relies on.
        /// </summary>
        private void SetzeDruckEinstellungen()
        {
            double auswahlWidth = 0;
            double auswahlHeight = 0;
            double scale = 1;

            // Reloads the page settings before any size below is compared with the page.
            Print.PrintPageSettings = myPrint.GetPrintPageSettings();

            // The centre of the selection is mapped onto the centre of the page.
            Print.PrintSettings.DrawingCenterX = (DruckAuswahlXmin + DruckAuswahlXmax) / 2;
            Print.PrintSettings.DrawingCenterY = (DruckAuswahlYmin + DruckAuswahlYmax) / 2;
            Print.PrintSettings.PrintingCenterX = Print.PrintPageSettings.CenterX;
            Print.PrintSettings.PrintingCenterY = Print.PrintPageSettings.CenterY;

            switch (DAT.A.PrintOption)
            {
                //WYSIWYG
                case (int)Print.PrintSettingsOptions.PRINTCUT_OBJEKT:

                    // An absolute span, so swapped bounds still give a positive width. A zero span
                    // falls back to the page width, which gives a factor of 1 on that axis.
                    auswahlWidth = Math.Max(DruckAuswahlXmin, DruckAuswahlXmax) - Math.Min(DruckAuswahlXmin, DruckAuswahlXmax);
                    if (auswahlWidth <= 0) auswahlWidth = Print.PrintPageSettings.Width;

                    auswahlHeight = Math.Max(DruckAuswahlYmin, DruckAuswahlYmax) - Math.Min(DruckAuswahlYmin, DruckAuswahlYmax);
                    if (auswahlHeight <= 0) auswahlHeight = Print.PrintPageSettings.Height;

                    // Tall selections print upright and wide ones are turned 90 degrees; either
                    // way the scale is the largest that fits both sides on the page. Example: a
                    // 200 by 100 selection on a 190 by 277 page is wide, so it is turned, and
                    // scale = min(190/100, 277/200) = 1.385.
                    if (auswahlHeight >= auswahlWidth)
                    {
                        Print.PrintSettings.Angle = 0;
                        scale = Math.Min(Print.PrintPageSettings.Width / auswahlWidth, Print.PrintPageSettings.Height / auswahlHeight);
                    }
                    else
                    {
                        Print.PrintSettings.Angle = Math.PI / 2;
                        scale = Math.Min(Print.PrintPageSettings.Width / auswahlHeight, Print.PrintPageSettings.Height / auswahlWidth);
                    }
                    Print.PrintSettings.Scale = scale;
                    break;

                // ganzer Arbeitsbereich
                case (int)Print.PrintSettingsOptions.PRINTCUT_WORKAREA:
                    auswahlWidth = Math.Max(DruckAuswahlXmin, DruckAuswahlXmax) - Math.Min(DruckAuswahlXmin, DruckAuswahlXmax);
                    if (auswahlWidth <= 0) auswahlWidth = Print.PrintPageSettings.Width;

                    auswahlHeight = Math.Max(DruckAuswahlYmin, DruckAuswahlYmax) - Math.Min(DruckAuswahlYmin, DruckAuswahlYmax);
                    if (auswahlHeight <= 0) auswahlHeight = Print.PrintPageSettings.Height;

                    // Here the scale comes from the zoom ratio, not from the selection; the
                    // selection size only decides the rotation.
                    Print.PrintSettings.Scale = DAT.A.PrintZoomPrinter / DAT.A.PrintZoomDraw;

                    // If the selection fits upright it is not rotated, and if it fits only when
                    // turned the user is told and it is rotated. If it fits neither way, Angle is
                    // not assigned and keeps whatever value Print.PrintSettings already held.
                    if (auswahlHeight <= Print.PrintPageSettings.Height && auswahlWidth <= Print.PrintPageSettings.Width)
                    {
                        Print.PrintSettings.Angle = 0;
                    }
                    else if (auswahlHeight <= Print.PrintPageSettings.Width && auswahlWidth <= Print.PrintPageSettings.Height)
                    {  //print the undefined size rotately
                        string message = "Die Länge des ausgewählten Bereiches ist zu groß.\r\n";
                        message += "Die Zeichnung wird um 90 Grad gedreht";
                        System.Windows.Forms.MessageBox.Show(message, "Zeichnung wird gedreht");
                        Print.PrintSettings.Angle = Math.PI / 2;
                    }
                    break;

                // Zeichnung soll in die Mitte
                case (int)Print.PrintSettingsOptions.PRINTCUT_CENTER:
                // Any option other than the two above is treated like centre printing: the scale
                // is the zoom ratio and the rotation follows the chosen orientation.
                default:
                    Print.PrintSettings.Scale = DAT.A.PrintZoomPrinter / DAT.A.PrintZoomDraw;

                    // Portrait orientation rotates by 90 degrees; any other value gives no
                    // rotation.
                    if (DAT.A.PrintOrientation == (int)Print.PrintSettingsOptions.PRINT_PORTRAIT) Print.PrintSettings.Angle = Math.PI / 2;                                           // rotate 90°
                    else Print.PrintSettings.Angle = 0;       // no rotation
                    break;
            }

            DruckBereich = new RectangleF(
            (float)Print.PrintPageSettings.Left, (float)Print.PrintPageSettings.Top,
            (float)Print.PrintPageSettings.Width, (float)Print.PrintPageSettings.Height);                        
        }

        /// <summary>
        /// PrintDrawing.
        /// </summary>
        private void printDrawing_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The drawing always goes on one page: HasMorePages is never set, and the bottom line
            // always says page 1.
            string fOut = "";
            string pInfo = "";            
          
            fOut = Sprache_nccad.TexteNccad.GetText("HHS600");
            fOut += DAT.A.File_Data[DAT.A.FileNr].FileName;
            // The scale text uses the invariant culture with two decimals, so 0.5 prints as 0.50
            // with a point on any system.
            pInfo = Sprache_nccad.TexteNccad.GetPrivateTextVar2("4064", "1", Print.PrintSettings.Scale.ToString("F2", CultureInfo.InvariantCulture));
            pInfo += "   " + Sprache_nccad.TexteNccad.GetText("HHS601") + " 1";

            // Set before anything is drawn, so all Print helpers and the DruckBereich coordinates
            // work in millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            Print.PrintCenterLine(e);
            Print.PrintHeadLine(DAT.A.FileNr, e);
            // The drawing is clipped to the printable area. The clip is then reset to the whole
            // page, so the bottom line printed afterwards is not cut off.
            e.Graphics.SetClip(DruckBereich);

            Print.PrintDrawing(DAT.A.FileNr, e);
            e.Graphics.Clip = new Region(e.PageBounds);

            Print.PrintBottomLine(fOut, pInfo, e);
        }

        /// <summary>
        /// PrintProgram.
        /// </summary>
        private void printProgram_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string fOut = "";
            string pInfo = "";
            float yPos = 0;
            int count = 0;
            float leftMargin = (float)Print.PrintPageSettings.Left;
            float topMargin = (float)Print.PrintPageSettings.Top;
            string line = null;
            RectangleF rec = new RectangleF();
            rec.X = (float)Print.PrintPageSettings.Left;
            rec.Y = (float)Print.PrintPageSettings.Top;
            rec.Width = (float)Print.PrintPageSettings.Width;
            rec.Height = (float)Print.PrintPageSettings.Height;

            // Counts pages within one print run and is reset to 0 once the text is used up.
            page++;

            fOut = Sprache_nccad.TexteNccad.GetText("HHS600");
            fOut += DAT.A.File_Data[DAT.A.FileNr].FileName;
            pInfo += Sprache_nccad.TexteNccad.GetText("HHS601") + " " + page.ToString();

            // Millimetre units make the font height below come out in millimetres, matching the
            // page height it is divided into. Example: a page height of 250 and a line height of 5
            // give 50 lines per page.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            // max. Zeilen fuer eine Seite festlegen.
            int linesPerPage = (int)((float)Print.PrintPageSettings.Height / printFont.GetHeight(e.Graphics));

            Print.PrintCenterLine(e);
            Print.PrintHeadLine(DAT.A.FileNr, e);
            e.Graphics.SetClip(rec);

            // PrintSchleife
            while (count < linesPerPage)
            {
                // rtbToPrintLineNumber carries over from the previous page, so each page continues
                // where the last one stopped. Running out of lines sets line to null and ends the
                // page early.
                if (rtbToPrintLineNumber < rtbToPrintMaxLineNumber)
                {
                    line = rtbToPrint.Lines[rtbToPrintLineNumber];
                }
                else
                {
                    line = null;
                    break;
                }
                yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                // Tabs are expanded to spaces at 7-column stops, so that columns in the
                // fixed-width Courier New text line up.
                line = TabToSpaces(line, 7);
                e.Graphics.DrawString(line, printFont, System.Drawing.Brushes.Black, leftMargin, yPos, new System.Drawing.StringFormat());
                count++;
                rtbToPrintLineNumber++;
            }

            // Weitere Seiten existieren ?
            if (line != null && rtbToPrintLineNumber < rtbToPrintMaxLineNumber)
            {
                e.HasMorePages = true;
            }
            else
            {
                page = 0;
                rtbToPrintLineNumber = 0;
            }

            // The clip is reset so the bottom line can be drawn outside the text area.
            e.Graphics.Clip = new Region(e.PageBounds);

            Print.PrintBottomLine(fOut, pInfo, e);
        }

        /// <summary>
        /// Seite wird aufgebaut.
        /// </summary>
        private void frmDrucken_Load(object sender, EventArgs e)
        {
            // StrukturReinitialisieren
            DAT.A.PrntDoc = new PrintDocument();
          
            // A fresh PrintDocument on each load, so PrintPage handlers from an earlier load are
            // not attached twice.
            page = 0;

            // Betriebsmode 7, 8, 9, 11, 12, 13 and 16 print the RichTextBox text line by line;
            // every other mode prints the drawing.
            if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 8) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 9)
                || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 7) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 12)
                || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 13) || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11)
                || (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16))
            {
            rtbToPrintLineNumber = 0;
            // The number of text lines; printing starts at the first line.
            rtbToPrintMaxLineNumber = rtbToPrint.Lines.GetLength(0);
            printFont = new System.Drawing.Font("Courier New", 10);
            Print.PrintPageSettings = myPrint.GetPrintPageSettings();
            DAT.A.PrntDoc.PrintPage += new PrintPageEventHandler(this.printProgram_PrintPage);
            }
            else
            {
                DAT.A.PrntDoc.PrintPage += new PrintPageEventHandler(this.printDrawing_PrintPage);
                // Runs before the preview asks for pages, because printDrawing_PrintPage reads
                // these settings.
                SetzeDruckEinstellungen();

            }
            // The preview shows DAT.A.PrntDoc, not the designer's printDocument1.
            this.printPreviewDialog1.Document = DAT.A.PrntDoc;
            // The print button (tag 0) of Mono's preview (a ToolBar) does not print, and its preview
            // keeps its own print controller on the document: it prints here, to the printer.
            foreach (Control Leiste in this.printPreviewDialog1.Controls)
                if (Leiste is ToolBar) ((ToolBar)Leiste).ButtonClick += (s, a) => { if (0.Equals(a.Button.Tag))
                    { DAT.A.PrntDoc.PrintController = new StandardPrintController(); DAT.A.PrntDoc.Print(); } };
            // ShowDialog blocks until the preview is closed; only then is the form closed.
            this.printPreviewDialog1.ShowDialog();
            Close();
        }

        /// <summary>
        /// Format-Control.
        /// </summary>
        private string TabToSpaces(string TextLine, int TabWidth)
        {
            // Expands each tab into the spaces that reach the next multiple of TabWidth, with
            // currChar counting output columns. Example with TabWidth 7: in "ab\tc" the tab is at
            // column 2 and becomes 5 spaces, so c lands at column 7; a tab at column 7 becomes 7
            // spaces.
            int i = 0;
            int currChar = 0;
            int spaceCount = 0;
            int r = 0;

            string outString = "";
            string currString = "";

            for (i = 0; i < TextLine.Length; i++)
            {
                currString = TextLine.Substring(i, 1);
                if (currString == "\t")
                {
                    // Anzahl Leerzeichen zum naechsten Tabwert berechnen
                    spaceCount = TabWidth - ((currChar + TabWidth) % TabWidth);
                    if (spaceCount == 0)
                    {
                        // current Char ist bereits Tabwert
                        spaceCount = TabWidth;
                    }

                    // so an den Outstring die Anzahl Leerzeichen anhängen
                    r = 0;
                    for (r = 0; r < spaceCount; r++)
                    {
                        outString = outString + " ";
                        currChar++;
                    }
                }
                else
                {
                    // Zeichen an den Outstring anhängen
                    outString = outString + currString;
                    currChar++;
                }
            }

            return outString;
        }
        #endregion
    }
}
