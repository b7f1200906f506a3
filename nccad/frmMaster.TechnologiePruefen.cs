/*
 * Checks the technology parameters of one CAD group on one level of the current file
 * (`DAT.A.FileNr`) and reports whether no, one or several values are out of range. Each rule reads
 * the shared `DAT.A` data and adds one to a counter when a value falls outside its allowed range.
 * The file's `Betriebsmode` decides which rules apply. The count is then mapped to the result
 * code.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using CM_M;
using Microsoft.VisualBasic;
using ResNccad;
using STRUDAT;
using Sprache_nccad;
using static nccad.frmMaster;
using XPExplorerBar;
using Path = System.IO.Path;
using Thread = System.Threading.Thread;

namespace nccad
{
    public partial class frmMaster : Form
    {

        /// <summary>
        /// Prüft technologieparameter auf gültigkeit
        /// </summary>
        /// <param name="Gruppennummer">welche Gruppe geprüft werden soll</param>
        /// <param name="EbeneNr">welche Ebene geprüft werden soll</param>
        /// <returns>1 falls ok, 2 falls ein fehler, 3 falls mehrere fehler</returns>
        internal static int TechnologieGruppePruefen(int Gruppennummer, int EbeneNr)
        {
            // The counter starts at 1, which means no errors. Each failed check adds one, so 1
            // stands for ok, 2 for one failure and anything higher for several failures.
            int zaehler = 1;

            // In modes 1, 3, 4 and 6 the tool diameter must always lie in the range greater than 0
            // up to 200.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1
                || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4
                || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3
                || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6
            )
            {
                if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Werkzeugdurchmesser <= 0 ||
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Werkzeugdurchmesser > 200)
                {
                    zaehler++;
                }
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                     DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
            {
                // In modes 2 and 5 the diameter is checked only when `Bahnkorrektur` is not 1 and
                // `BearbeitungsTyp` is none of 10–14, 16 or 17. If either condition fails, the
                // diameter is not checked at all.
                if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Bahnkorrektur !=
                       1 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       16 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       17 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       13 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       14 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       10 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       11 &&
                       DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp !=
                       12)
                {
                    if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Werkzeugdurchmesser <=
                        0 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Werkzeugdurchmesser >
                        200)
                    {
                        zaehler++;
                    }
                }
            }

            // The feed must lie in the range greater than 0 up to 20000 in every mode.
            if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Vorschub <= 0 ||
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Vorschub > 20000)
            {
                zaehler++;
            }

            // The finishing feed is checked only when `SchlichtenAufmass` is positive. Unlike the
            // main feed, zero is accepted here, so the allowed range is 0 to 20000.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.SchlichtenAufmass > 0)
                if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.VorschubSchlichten < 0 ||
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.VorschubSchlichten > 20000)
                {
                    zaehler++;
                }

            // This uses the same guard and the same 0 to 20000 range for the finishing Z infeed.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.SchlichtenAufmass > 0)
                if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.ZustellungSchlichtenZ < 0 ||
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.ZustellungSchlichtenZ > 20000)
                {
                    zaehler++;
                }

            // A spindle speed of zero passes this check. Only negative values or values above
            // 600000 count as an error.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Spindeldrehzahl < 0 ||
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Spindeldrehzahl > 600000)
            {
                zaehler++;
            }

            // The depth rules apply only to modes 1, 4 and 6. Mode 3 is missing from this list and
            // is handled by the else branch instead.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1
                || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4
                || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6
            )
            {
                // The depth must lie in the range greater than 0 up to 99999.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Tiefe <= 0 ||
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Tiefe > 99999)
                {
                    zaehler++;
                }

                // The infeed is checked only when the depth is positive, so a bad depth is not
                // counted twice. For example, depth 0 with infeed 0 adds only one error, from the
                // depth check.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Tiefe > 0 && DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp != 18)
                {
                    if (    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Zustellung <= 0 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Zustellung > 999)
                    {
                        zaehler++;
                    }
                }

                // For type 18, `SchlichtHoeheRadZustellung` is checked in place of the infeed, in
                // the range greater than 0 up to 999.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp == 18)
                {
                    if (   DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.SchlichtHoeheRadZustellung <= 0 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.SchlichtHoeheRadZustellung >
                        999)
                    {
                        zaehler++;
                    }
                }
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
                     DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3 ||
                     DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
            {
              // In modes 2, 3 and 5 there is no depth check. The infeed is checked unless the type
              // is 18, and type 18 gets no infeed check here.
              if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.BearbeitungsTyp != 18)
                {
                    if (    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Zustellung <= 0 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, EbeneNr].Technologie.Zustellung > 999)
                    {
                        zaehler++;
                    }
                }
            }

            // Every count above 2 maps to 3. For example, feed 0 together with spindle speed
            // 700000 gives a counter of 3, so the method returns 3.
            if (zaehler > 2) return 3;
            else if (zaehler > 1) return 2;
            else if (zaehler == 1) return 1;
            else
                return -1;

        }
    }
}
