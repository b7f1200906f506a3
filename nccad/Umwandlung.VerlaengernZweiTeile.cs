/*
 * Extends two selected parts of the current file so that they meet at their intersection.
 * VerlaengernZweiTeile reads both parts from DAT.A.CAD_Daten[DAT.A.FileNr] and picks an
 * intersection routine by the pair of type codes 2 and 5. When that routine returns true, it hands
 * the parts by reference to a line/line, line/arc or arc/arc extension method, chosen by the
 * frmMaster.EinSchnittpunkt and ZweiSchnittpunkte flags. After a line has been extended, its
 * Origin is reset from the new line data. A false result shows a localized message and no
 * extension method is called.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.FileSystem;
using System.Drawing.Imaging;
using OpenGLSharp;

namespace nccad
{
    partial class Umwandlung
	{

        /// <summary>
        /// ZTeil1 and ZTeil2 index parts in the current file. X1/Y1Verlaengert and X2/Y2Verlaengert
        /// are the picked points for part 1 and part 2, and each is passed on together with its own
        /// part. MyForm is used only for the undo snapshot and its button.
        /// </summary>
        public static void VerlaengernZweiTeile(int ZTeil1, int ZTeil2, double X1Verlaengert, double Y1Verlaengert, double X2Verlaengert, double Y2Verlaengert, frmMaster MyForm)
		{
            bool Model_UngefaehrGleich;
            // An undo snapshot is taken only when both indices are non-zero, before any part is
            // edited, and the undo button is enabled only if Undo_Save reports a new step. The
            // edits below run whether or not a snapshot was taken. A type combination other than
            // the four handled changes no part.
            if(ZTeil1 != 0 && ZTeil2 != 0)
            {
                bool NeuerSchritt = MyForm.Undo_Save();
                if (NeuerSchritt)
                {
                    MyForm.btnUndo.Enabled = true;
                }
            }

            //NEU: Automatische ErkennungeinesSchnittpunktes...
            if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 2 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 2)
            {
                // Type 2 with type 2: the one-point line extension receives only the two records
                // and no picked points.
                Model_UngefaehrGleich = BerechneSchnittpunktGeraden(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade);
                if(Model_UngefaehrGleich)
                {
                    VerlaengernGeradeGerade1SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2]);

                    // Origin follows the extended line: its midpoint M when Flag_BP is 3,
                    // otherwise its first end P1, with all three coordinates copied. Both lines
                    // are updated this way.
                    if(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
                    }

                    if(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Z;
                    }
                    else
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.X;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Y;
                        DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Z;
                    }
                }
                else
                {
                    // Message 5003 is shown when the intersection routine returns false; no part
                    // is extended.
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 2 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 5)
            {
                // Line first, arc second. If the two frmMaster flags are both true or both false,
                // neither branch runs and nothing is extended. Afterwards only the line's Origin
                // is updated; the arc's Origin is not touched.
                Model_UngefaehrGleich = BerechneSchnittpunktGeradeBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen);
                if(Model_UngefaehrGleich)
                {
                    if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                    {
                        // The one-point variant gets the arc's picked point (X2Verlaengert) but no
                        // point for the line.
                        VerlaengernGeradeBogen1SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verlaengert, Y2Verlaengert);

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                    else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                    {
                        // SchnittpunktAmNaechsten is called with part 1's picked point before the
                        // two-point extension, which then receives both picked points with their
                        // parts.
                        SchnittpunktAmNaechsten(X1Verlaengert, Y1Verlaengert);
                        VerlaengernGeradeBogen2SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verlaengert, Y1Verlaengert, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verlaengert, Y2Verlaengert);

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 5 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 2)
            {
                // Arc first, line second. The arguments are swapped so the line is always passed
                // first, and each picked point stays with its own part: X1Verlaengert with the arc
                // ZTeil1, X2Verlaengert with the line ZTeil2.
                Model_UngefaehrGleich = BerechneSchnittpunktGeradeBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen);
                if (Model_UngefaehrGleich)
                {
                    if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                    {
                        VerlaengernGeradeBogen1SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verlaengert, Y1Verlaengert);

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Z;
                        }
                        else
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Z;
                        }
                    }
                    else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                    {
                        // As in the case above, SchnittpunktAmNaechsten gets X1Verlaengert, which
                        // here is the arc's picked point.
                        SchnittpunktAmNaechsten(X1Verlaengert, Y1Verlaengert);
                        VerlaengernGeradeBogen2SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verlaengert, Y2Verlaengert, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verlaengert, Y1Verlaengert);

                        if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.M.Z;
                        }
                        else
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.X = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.X;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Y;
                            DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Origin.Z = DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Gerade.P1.Z;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].Typ == 5 && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].Typ == 5)
            {
                // Two arcs with exactly equal centre coordinates and radius lie on the same
                // circle, so message 5007 is shown instead of computing an intersection. The
                // comparison is exact, so values that differ only by rounding go on to
                // BerechneSchnittpunktBogenBogen.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.M.X == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.M.X && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.M.Y == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.M.Y && DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen.Radius == DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen.Radius)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5007));
                }
                else
                {
                    Model_UngefaehrGleich = BerechneSchnittpunktBogenBogen(DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1].KreisBogen, DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2].KreisBogen);
                    if (Model_UngefaehrGleich)
                    {
                        // Arc pairs keep their Origin values; in this method only line records get
                        // a new Origin.
                        if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                        {
                            VerlaengernBogenBogen1SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verlaengert, Y1Verlaengert, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verlaengert, Y2Verlaengert);
                        }
                        else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                        {
                            SchnittpunktAmNaechsten(X1Verlaengert, Y1Verlaengert);
                            VerlaengernBogenBogen2SPVerl2(ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil1], X1Verlaengert, Y1Verlaengert, ref DAT.A.CAD_Daten[DAT.A.FileNr][ZTeil2], X2Verlaengert, Y2Verlaengert);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Sprache_nccad.TexteNccad.GetText(5003));
                    }
                }
            }
        }
    }
}
