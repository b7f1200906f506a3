/*
 * Writes machine-control lines to a StreamWriter to switch off relays and the spindle, choosing
 * the commands by the current processing-unit index (DAT.A.IndexBAE) and the lathe flag. It also
 * copies a stop macro file into the output line by line. It checks whether the objects still to be
 * processed all use the current unit, and clears their processed flags. It advances a wait
 * dialog's progress bar by one step per call. The object helpers read the shared TempCAD_Daten
 * array from index 1 up to and including the current file's CAD_Daten_Count.
 */
using System;
using System.IO;
using System.Collections;

using CM_M;

namespace nccad
{
    public partial class CAM
    {
        private const double MinSichAb = 0.2;

        private static void Spindel_RelaisAus_ohneMakro(System.IO.StreamWriter writer)
        {
            // The relay reset is written before the unit-specific spindle command, so it precedes
            // it in the output. Unlike Spindel_RelaisAus, this path writes no dosing command and
            // never takes the macro branch.
            CM_M.CAM.RelaisStatusAendern(255, writer);

            if (!DAT.A.IsDrehBank)
            {
                if (DAT.A.IndexBAE == 0)                                                        // BAE0
                {
                    writer.WriteLine("M02 C0");
                }
                else if (DAT.A.IndexBAE == 1)                                                   // BAE1
                {
                    writer.WriteLine("M02 C0");
                }
                else if (DAT.A.IndexBAE > 2)                                                    // BAE3
                {
                    writer.WriteLine("M25 U0");
                }
            }
            else // Drehbank
            {
                // On a lathe, every index except 5 writes nothing after the relay line.
                if (DAT.A.IndexBAE == 5)                                                        // Reiter
                {
                    writer.WriteLine("M25 U0");
                }
            }
        }

        //###################################################################################################################################
        //###################################################################################################################################
        public static void Spindel_RelaisAus(System.IO.StreamWriter writer)
        {
            // When the stop macro is active on versions above 2, the macro's lines replace
            // everything below. No relay, dosing or spindle command is written in that case.
            if (DAT.A.MakroManager.BAEstopActive && DAT.A.NCCADVERSION > 2)
            {
                CM_M.CAM.BAEmakro_BAEstop(writer);
                return;
            }

            // Only index 10 gets this line, and it comes before the relay and dosing resets.
            if (DAT.A.IndexBAE == 10) writer.WriteLine("M75 R1.0");


			CM_M.CAM.RelaisStatusAendern(255, writer);

            CM_M.CAM.MindermengendosierungStatusAendern(255, DAT.A.DosierZeit, DAT.A.WarteZeit, writer);
            

            // Index 2 gets no spindle line here.
            if (DAT.A.IndexBAE == 0)                                                                                                // BAE0
            {
                writer.WriteLine("M02 C0");
            }
            else if (DAT.A.IndexBAE == 1)                                                                                           // BAE1
            {
                writer.WriteLine("M02 C0");
            }
            else if (DAT.A.IndexBAE > 2)                                                                                            // BAE3,BAE4,BAE10
            {
                writer.WriteLine("M25 U0");
            }
        }
        //###################################################################################################################################
        //###################################################################################################################################
        private static void BAEmakro_BAEstop_orig(System.IO.StreamWriter writer)
        {
            string tempString;
            ArrayList makroZeilen = new ArrayList();
            int i = 0;

            #region [.. Datein lesen ..]
            // Datein lesen
            try
            {
                // The whole file is read into memory before anything is written. A read error
                // therefore writes nothing at all, not a partial macro.
                System.IO.StreamReader sr = new System.IO.StreamReader(DAT.A.Pfade.pfnMAKROS_BAE_STOP);
                string inhalt = "";

                while (inhalt != null)
                {
                    inhalt = sr.ReadLine();
                    if (inhalt != null) makroZeilen.Add(inhalt);
                }

                sr.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Lesen des BAEstop-Makros!\n" + e.Message);
                return;
            }
            #endregion

            // An empty file, or one with no lines, only shows a message and writes nothing.
            if (!(makroZeilen.Count > 0))
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Lesen des BAEstop-Makros!\nDie Datei enthält keine Daten!");
            }
            else
            {
                for (i = 0; i < makroZeilen.Count; i++)
                {
                    tempString = (string)makroZeilen[i];
                    // Tabs become spaces before trimming, so indentation made of tabs is removed
                    // too. For example, "\tM25 U0 " is written as "M25 U0". Lines that are blank
                    // after trimming are dropped.
                    tempString = tempString.Replace(System.Convert.ToChar(9), ' ');
                    tempString = tempString.Trim();
                    if (tempString.Length > 0)
                        writer.WriteLine(tempString);
                }
            }                        
        }
        //###################################################################################################################################
        //###################################################################################################################################
        static bool Pruefe_BAE()                                                                                                    // Prüft, ob die aktuelle Bearbeitungseinheit mit den Bearbeitungseinheiten der noch zu bearbeitenden Objekte übereinstimmt
        {
            // Stays true when no object qualifies, including when the file has no objects.
            bool Ergebnis = true;

            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                // Only visible, non-documentation objects whose technology is in a non-zero group
                // and is defined take part in the check.
                if ((TempCAD_Daten[i].Visible) && (!TempCAD_Daten[i].Dokumentation) && (TempCAD_Daten[i].Technologie.Group != 0) && (TempCAD_Daten[i].Technologie.Definiert))
                {
                    if (TempCAD_Daten[i].Technologie.Bearbeitungseinheit == DAT.A.IndexBAE)
                    {
                        Ergebnis = true;
                    }
                    else
                    {
                        // Returns at the first qualifying object on another unit. With units 1, 1,
                        // 3 and IndexBAE 1, the third object gives false.
                        Ergebnis = false;
                        return Ergebnis;
                    }
                }
            }
            return Ergebnis;
        }
        //###################################################################################################################################
        //###################################################################################################################################
        static void CAM_Bearbeitung_Zuruecksetzen()
        {
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                // Every object from 1 to the count is reset, whatever its visibility or
                // technology.
                TempCAD_Daten[i].Bearbeitet = false;
            }
        }
        public static void Fortschritt_CAM_anzeigen(frmWaitBusy WaitBusyDialog)
        {
            // The guard keeps Value at or below Maximum, so extra calls leave the bar full rather
            // than pushing it past its range.
            if (WaitBusyDialog.progBar_Busy.Value < WaitBusyDialog.progBar_Busy.Maximum)
                WaitBusyDialog.progBar_Busy.Value += 1;
        }

    }
}
