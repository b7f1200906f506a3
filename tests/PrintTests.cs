using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DAT;
using STRUDAT.Strukturen;
using Xunit;

// Printing a drawing, behind the demo check that greys page setup and print: the page
// setup (frmSeiteEinrichten), then frmDrucken's print preview and its print button, on the PDF
// printer of Debian's cups-pdf (stubs/cups/prepare, run by tests/run). cups-pdf writes each job
// into PDF/ under the printing user's home of the passwd file (not $HOME).
public class PrintTests : IDisposable
{
    readonly int altFileNr = A.FileNr;
    readonly string pdfOrdner = Path.Combine(Aufruf("getent", "passwd " + Environment.UserName).Split(':')[5], "PDF");
    readonly string[] vorher;

    public PrintTests()
    {
        vorher = Directory.Exists(pdfOrdner) ? Directory.GetFiles(pdfOrdner) : new string[0];
        A.FileNr = 1;
        A.CAD_Daten[1] = new CAD_DATEN[20];
        A.CAD_Groups[1] = new CAD_GROUPS[4, 7];
        A.File_Data[1] = new FILE_DATA();
        A.File_Data[1].ActivePlane = 1;
        A.File_Data[1].Betriebsmode = 1;   // a milling drawing
        A.PrintOption = 1;                 // fixed scale and section, the section centred
        A.PrintZoomDraw = A.PrintZoomPrinter = 1;
        A.PrintingFlags = 0;               // no header, footer or punch mark: only the drawing
        A.PageMargin.Left = A.PageMargin.Right = A.PageMargin.Top = A.PageMargin.Bottom = 10;
    }

    public void Dispose()
    {
        A.FileNr = altFileNr;
        if (Directory.Exists(pdfOrdner))
            foreach (string f in Directory.GetFiles(pdfOrdner).Except(vorher)) File.Delete(f);
    }

    static string Aufruf(string programm, string argumente)
    {
        using (var p = Process.Start(new ProcessStartInfo(programm, argumente) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            string aus = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return aus;
        }
    }

    static void Teil(int typ, Action<int> setzen)
    {
        int i = ++A.File_Data[1].CAD_Daten_Count;
        A.CAD_Daten[1][i].Typ = typ;
        A.CAD_Daten[1][i].EbeneNr = 1;
        A.CAD_Daten[1][i].Technologie.Group = 1;
        A.CAD_Daten[1][i].Visible = true;
        setzen(i);
    }

    // OK in the page setup with the given orientation, then the print button of the preview once
    // it shows its page; returns the bounding box (mm) of what the PDF printer put on the page.
    RectangleF Drucken(string orientierung)
    {
        string[] alt = Directory.Exists(pdfOrdner) ? Directory.GetFiles(pdfOrdner) : new string[0];
        using (var seite = new MISC.frmSeiteEinrichten())
        {
            seite.Shown += (s, e) =>
            {
                ((RadioButton)seite.Controls.Find(orientierung, true)[0]).Checked = true;
                ((Button)seite.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            seite.ShowDialog();
        }
        using (var druck = new MISC.frmDrucken(-10, 90, -10, 60))
        {
            var vorschau = (PrintPreviewDialog)typeof(MISC.frmDrucken).GetField("printPreviewDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(druck);
            vorschau.Shown += (s, e) =>
            {
                var seite1 = vorschau.PrintPreviewControl;   // the preview draws its page
                seite1.DrawToBitmap(new Bitmap(seite1.Width, seite1.Height), seite1.ClientRectangle);
                var leiste = vorschau.Controls.OfType<ToolBar>().First();
                typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(leiste, new object[] { new ToolBarButtonClickEventArgs(leiste.Buttons[0]) });
                vorschau.Close();
            };
            druck.ShowDialog();
        }
        string pdf = null;
        for (int i = 0; i < 300 && (pdf == null || Aufruf("lpstat", "-o").Trim() != ""); i++, Thread.Sleep(100))
            pdf = Directory.Exists(pdfOrdner) ? Directory.GetFiles(pdfOrdner, "*.pdf").Except(alt).FirstOrDefault() : null;
        Assert.True(pdf != null, "nothing printed into " + pdfOrdner);
        Aufruf("pdftoppm", "-r 50 -png -singlefile \"" + pdf + "\" \"" + pdf + "\"");
        using (var bild = new Bitmap(pdf + ".png"))
        {
            int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1;
            for (int y = 0; y < bild.Height; y++)
                for (int x = 0; x < bild.Width; x++)
                    if (bild.GetPixel(x, y).GetBrightness() < 0.5f)
                    { x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y); }
            float mm = 25.4f / 50;
            Assert.True(bild.Height > bild.Width, "an A4 page upright");
            return new RectangleF(x0 * mm, y0 * mm, (x1 - x0) * mm, (y1 - y0) * mm);
        }
    }

    // A line of 250 mm under a circle of 40 mm (together 250 x 50 mm) prints at scale 1 as the
    // print frame shows it: landscape (frame 277 x 190 mm) turns it onto the upright page, the line
    // whole along the long side; portrait (frame 190 x 277 mm) prints it upright, cut at 190 mm.
    [Fact]
    public void A_drawing_of_two_parts_prints_from_the_preview_as_the_page_setup_turns_it()
    {
        Assert.NotEmpty(PrinterSettings.InstalledPrinters.Cast<string>());
        Teil(2, i => { A.CAD_Daten[1][i].Gerade.P1.X = -85; A.CAD_Daten[1][i].Gerade.P2.X = 165; });
        Teil(4, i => { A.CAD_Daten[1][i].KreisBogen.M.X = 40; A.CAD_Daten[1][i].KreisBogen.M.Y = 30; A.CAD_Daten[1][i].KreisBogen.Radius = 20; });

        RectangleF quer = Drucken("rbtQuerFormat"), hoch = Drucken("rbtHochformat");
        Assert.InRange(quer.Width, 48, 52);
        Assert.InRange(quer.Height, 248, 252);
        Assert.InRange(hoch.Width, 188, 192);
        Assert.InRange(hoch.Height, 48, 52);
    }
}
