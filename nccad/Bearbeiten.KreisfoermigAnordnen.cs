/*
 * Builds rotated copies of the marked drawing objects around a pivot in the temporary CAD buffer,
 * spread evenly over a set total angle. Each round rotates every valid marked object by the
 * current angle into the next buffer slot. It then remaps the symbol references of type-31 entries
 * to copy slots through the copy table.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using MAGL;

namespace nccad
{
	internal partial class Bearbeiten
	{
        internal static void KreisFoermigAnordnen(STRUDAT.Strukturen.PUNKT Drehpunkt, frmMaster MyForm, int AnzahlMarkierteZTeile)
        {
            // winkelmaß is the step in radians; winkel is the running angle of the current round.
            double winkelmaß, winkel;
            int i, w;
            int CAD_Daten_Objekt = 0;
            int CAD_Daten_Aktuell = 0;
            int[] SymbolAlt = new int[20];
            int[] KopierTbl = new int[8];

            // w is the number of rounds; e.g. 360° with 6 copies gives w = 6 and a 60° step, then
            // w drops to 5, so copies sit at 60° to 300° and the original keeps 0°.
            w = (int)Math.Min(DAT.A.KreisFoermigAnzahl, DAT.A.KreisFoermigWinkel);
            winkelmaß = DAT.A.KreisFoermigWinkel / 180 * Math.PI / w;
            winkel = winkelmaß;
            // sicher stellen, das auch das 0-te Element vorhanden ist, bei 360° den Start-CAD Daten noch Platz machen
            if (DAT.A.KreisFoermigWinkel == 360) w--;
            // Holds one slot per marked object per round, plus slot 0, which is left unused, so
            // the slots run from 1 to AnzahlMarkierteZTeile * w.
            Array.Resize(ref frmMaster.CAD_Daten_Temp, AnzahlMarkierteZTeile * w + 1);
            frmMaster.ObjektNrTemp = frmMaster.CAD_Daten_Temp.Length - 1;
            Array.Resize(ref KopierTbl, AnzahlMarkierteZTeile * w + 1);
            // Hauptschleife
            for (i = 1; i <= w; i++)
            {
                for (int ii = 1; ii <= frmMaster.Marked_Objects_Count; ii++)
                {
                    // The slot counter also advances for skipped marks, so each round's block
                    // keeps Marked_Objects_Count slots, which the correction loop below depends
                    // on.
                    CAD_Daten_Aktuell = CAD_Daten_Aktuell + 1;
                    if (DAT.A.Marked_Objects[ii] > 0 && DAT.A.Marked_Objects[ii] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)
                    {
                        CAD_Daten_Objekt = DAT.A.Marked_Objects[ii];
                        CAD_Objekt_drehen(CAD_Daten_Objekt, winkel, Drehpunkt, MyForm, CAD_Daten_Aktuell, ref KopierTbl);
                    }
                }
                // SEGMENT Korrektur
                for (int j = CAD_Daten_Aktuell - frmMaster.Marked_Objects_Count + 1; j <= CAD_Daten_Aktuell; j++)
                {
                    if (frmMaster.CAD_Daten_Temp[j].Typ == 31)
                    {
                        Array.Resize(ref SymbolAlt, frmMaster.CAD_Daten_Temp[j].Symbol.LastIndex + 1);
                        for (int ii = 0; ii <= frmMaster.CAD_Daten_Temp[j].Symbol.LastIndex; ii++) SymbolAlt[ii] = frmMaster.CAD_Daten_Temp[j].Symbol.SymbolArray[ii];
                        // The new array starts zeroed, so any stored number without a match in
                        // KopierTbl stays 0.
                        frmMaster.CAD_Daten_Temp[j].Symbol.SymbolArray.S = new int[frmMaster.CAD_Daten_Temp[j].Symbol.LastIndex + 1];
                        for (int k = 0; k <= SymbolAlt.GetUpperBound(0); k++)
                        {
                            // The search starts at this round's first slot, and the first matching
                            // slot index replaces the stored object number.
                            for (int ii = CAD_Daten_Aktuell - frmMaster.Marked_Objects_Count + 1; ii <= KopierTbl.GetUpperBound(0); ii++)
                            {  // Kopie statt alt
                                if (SymbolAlt[k] == KopierTbl[ii])
                                {
                                    frmMaster.CAD_Daten_Temp[j].Symbol.SymbolArray[k] = ii;
                                    break;
                                }
                            }
                        }
                    }
                }
                winkel = MAGL.TrigonometrieGeometrie.AddWinkelRad(winkel, winkelmaß); // weitermachen mit dem nächsten Winkel
            }
        }

		/// <summary>
		/// Widens a bounding box to hold a circle; e.g. centre (5,5) with radius 2 turns the box
		/// min (4,0), max (6,6) into min (3,0), max (7,7).
		/// </summary>
		private static void CheckKreisLimiten(double XMit, double YMit, double Radius, 
                                              ref double CXMin, ref double CYMin, ref double CXMax, ref double CYMax)
		{
			CXMin = Math.Min(CXMin, XMit - Radius);
			CYMin = Math.Min(CYMin, YMit - Radius);
			CXMax = Math.Max(CXMax, XMit + Radius);
			CYMax = Math.Max(CYMax, YMit + Radius);
		}
	}
}
