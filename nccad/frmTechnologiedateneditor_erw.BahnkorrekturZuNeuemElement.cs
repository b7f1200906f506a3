/*
 * Copies the stored machining settings of one drawing group into the editor's two combo boxes:
 * cboBearbeitung for the kind of machining and cboBahnkorrektur for the path correction. It only
 * reads shared state. That state is the file index DAT.A.FileNr, that file's active plane, the
 * group record in DAT.A.CAD_Groups, the Typ of the part indexed by
 * frmMaster.Zeichnungsteil_geladen_f_Bearbeitung, and the checked drawing buttons on myMaster. A
 * chain of shape families picks a translation table, then nested tests on BearbeitungsTyp and
 * Bahnkorrektur pick the list positions. Both combo boxes must already hold the entries for the
 * current shape, since every assignment targets an existing position.
 */
using System.Windows.Forms;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : Form
    {
        /// <summary>
        /// Gruppennummer selects the group whose Technologie record is shown; the record is only
        /// read, never written back. The outer chain decides the shape family from a checked button
        /// on myMaster or from the Typ of the loaded drawing part, and the first matching family
        /// wins. So a button checked in an earlier test overrides a Typ named in a later one. When
        /// no family matches, for example for a Typ outside every list, both combo boxes keep
        /// whatever they showed before the call.
        /// </summary>
        public void BearbeitungBahnkorrektur_zu_neuesElement(int Gruppennummer)
        {
            /*----------------------------------------------------------*/
            // Nun wird die Menübelegung fuer die Bearbeitungs- und Bahnkorrektureart mit dem als Paramter uebergebenen Wert ausgewaehlt
#pragma warning disable CA1416 // Die Plattformkompatibilität überprüfen.
#pragma warning disable CS0472 // Der Ausdruck gibt aufgrund des Typs des Ausdrucks immer false zurück.
            if (myMaster.btnCADGerade.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 2)  /* Da die Gerade zugleich für Polylinie und Polygon benutzt wird, muss man einzeln prüfen */
            {
                // Line family, reached through btnCADGerade or Typ 2. The record sits at
                // [Gruppennummer, ActivePlane], so the same group number on another plane reads a
                // different record. Here BearbeitungsTyp 1, 3 and 4 map to positions 0, 1 and 2.
                // Bahnkorrektur codes 1, 2 and 3 map to 0, 1 and 2 for contour and transfer, and
                // codes 1, 4 and 5 do so for manual paths.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Aussenkontur */
                {
                    // Setting SelectedIndex on a WinForms ComboBox raises SelectedIndexChanged
                    // when the value changes. A handler on cboBearbeitung therefore runs before
                    // cboBahnkorrektur is set in the lines after it.
                    cboBearbeitung.SelectedIndex = 0;
                    // Only codes 1, 2 and 3 are tested in this block. Any other Bahnkorrektur
                    // leaves cboBahnkorrektur on its earlier selection, unlike the final else of
                    // this family, which forces 0.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)       /* Links */
                    {
                        // Example: BearbeitungsTyp 1 with Bahnkorrektur 2 ends with cboBearbeitung
                        // at 0 and cboBahnkorrektur at 1.
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)     /* CNC Transfer */
                {
                    // Stored type 3 selects position 1 because this family offers no entry for
                    // stored type 2. The correction mapping is the same 1, 2, 3 to 0, 1, 2 as for
                    // type 1.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)       /* Links */
                    {
                        // Example: BearbeitungsTyp 3 with Bahnkorrektur 3 gives positions 1 and 2.
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)    /* Hand Bahnen */
                {
                    // Type 4 selects position 2. Here the correction codes read are 1, 4 and 5
                    // instead of 1, 2 and 3. A stored 2 or 3 left over from a contour setting
                    // therefore matches nothing and keeps the previous correction entry.
                    cboBearbeitung.SelectedIndex = 2;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) /* R=0 */
                    {
                        // Example: BearbeitungsTyp 4 with Bahnkorrektur 4 gives positions 2 and 1.
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) /* R=1 */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)    /* Taschenbearbeitung */
                {
                    // Pocketing takes one of two positions depending on TascheMitInseln: position
                    // 0 with islands, position 3 without. Position 3 needs at least four entries
                    // in cboBearbeitung, otherwise the SelectedIndex setter throws
                    // ArgumentOutOfRangeException.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        // Position 0 is also the target of stored type 1. The mapping from stored
                        // type to list position is therefore not one to one in this family.
                        cboBearbeitung.SelectedIndex = 0;   //Taschenbearbeitung mit Inseln
                    }
                    else
                    {
                        cboBearbeitung.SelectedIndex = 3;   //Taschenbearbeitung ohne Inseln
                    }
                    // The correction test runs after the island choice and does not depend on it.
                    // Only code 6 is translated, to the first correction entry; every other code
                    // leaves cboBahnkorrektur as it was.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)    /* Reststoffbearbeitung */
                {
                    // Remaining-material machining mirrors pocketing: position 1 with islands and
                    // position 4 without. Position 4 needs at least five entries in
                    // cboBearbeitung. Position 1 is shared with stored type 3.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 1;    //Reststoffbearbeitung mit Inseln
                    }
                    else
                    {
                        cboBearbeitung.SelectedIndex = 4;    //Reststoffbearbeitung ohne Inseln
                    }
                    // As with pocketing, only Bahnkorrektur 6 is translated here.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Fallback for every BearbeitungsTyp not tested above, including 0, 2 or any
                    // code above 6: the first machining entry is selected.
                    cboBearbeitung.SelectedIndex = 0;
                    // Unlike the branches above, this fallback always sets cboBahnkorrektur. Codes
                    // 1, 2 and 3 give 0, 1 and 2, and anything else gives 0.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2) /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                    else
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        // Example: BearbeitungsTyp 7 with Bahnkorrektur 9 ends with both combo
                        // boxes at position 0.
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADRechteck2P.Checked || myMaster.btnCADLangloch.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 17)
            {
                // Rectangle and slot family, reached through btnCADRechteck2P, btnCADLangloch, Typ
                // 3 or Typ 17. This family encodes left and right correction as 4 and 5, not 2 and
                // 3. A stored 2 or 3 is therefore not matched in the type 1 block below.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Aussenkontur */
                {
                    // Stored type 1 shows as the first entry. The inner contour, type 2, follows
                    // at position 1, and types 3 and 4 are not tested, so they drop into the final
                    // else.
                    cboBearbeitung.SelectedIndex = 0;
                    // Example: Bahnkorrektur 5 selects position 2. Bahnkorrektur 2 matches none of
                    // 1, 4 or 5 and leaves cboBahnkorrektur unchanged.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)       /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2)     /* CNC Innenkontur */
                {
                    // Inner contour selects position 1. Only correction code 6 touches
                    // cboBahnkorrektur, moving it to the first entry.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)    /* Taschenbearbeitung */
                {
                    // Pocketing here acts only when TascheMitInseln is true. There is no else
                    // branch, so a pocket without islands changes neither combo box.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 0;   //Taschenbearbeitung mit Inseln
                        // The correction test sits inside the island check, so a pocket without
                        // islands skips it as well.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)    /* Reststoffbearbeitung */
                {
                    // Remaining material follows the same pattern: with islands, position 1 and a
                    // correction code 6 selects 0; without islands nothing is set.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 1;    //Reststoffbearbeitung mit Inseln
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                    }
                }
                else /* case 1: */
                {
                    // Fallback for every other type: position 0, with corrections 1, 4 and 5
                    // mapped to 0, 1 and 2 and every other code forced to 0.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                    else
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        // Example: BearbeitungsTyp 3 with Bahnkorrektur 2 lands here, because this
                        // family tests neither type 3 nor code 2. Both combo boxes end at 0.
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADKreis.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 4 || myMaster.btnCADEllipse.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 18)
            {
                // Circles and ellipses use the same mapping as the rectangle family above,
                // including codes 4 and 5 for left and right. They are reached through
                // btnCADKreis, btnCADEllipse, Typ 4 or Typ 18. The two blocks are written out
                // separately, so they only stay alike if both are edited.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Aussenkontur */
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)       /* Links */
                    {
                        // Example: a circle group with BearbeitungsTyp 1 and Bahnkorrektur 4 shows
                        // positions 0 and 1.
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2)     /* CNC Innenkontur */
                {
                    // Inner contour selects position 1; only code 6 moves the correction box.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)    /* Taschenbearbeitung */
                {
                    // A pocket without islands changes nothing here, as in the rectangle family.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 0;   //Taschenbearbeitung mit Inseln
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)    /* Reststoffbearbeitung */
                {
                    // Remaining material with islands selects position 1. Without islands both
                    // combo boxes stay as they were.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 1;    //Reststoffbearbeitung mit Inseln
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                    }
                }
                else /* case 1: */
                {
                    // Fallback: first machining entry, with corrections 1, 4 and 5 to positions 0,
                    // 1 and 2 and any unknown code to 0.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                    else
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 5)
            {
                // Arcs, reached through btnCADBogen or Typ 5, reuse the line family's mapping.
                // Types 1, 3 and 4 go to positions 0, 1 and 2. Contour and transfer use correction
                // codes 1, 2 and 3, and manual paths use 1, 4 and 5.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Aussenkontur */
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)       /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)     /* CNC Transfer */
                {
                    // Transfer selects position 1 with the same three correction codes as type 1.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)       /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)    /* Hand Bahnen */
                {
                    // Manual paths select position 2, with corrections 1, 4 and 5 mapped to 0, 1
                    // and 2.
                    cboBearbeitung.SelectedIndex = 2;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) /* R=0 */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) /* R=1 */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)    /* Taschenbearbeitung */
                {
                    // Pocketing on an arc group always sets a machining entry, whether or not
                    // islands are present: 0 with islands, 3 without.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 0;   //Taschenbearbeitung mit Inseln
                    }
                    else
                    {
                        cboBearbeitung.SelectedIndex = 3;   //Taschenbearbeitung ohne Inseln
                    }
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)    /* Reststoffbearbeitung */
                {
                    // Remaining material gives position 1 with islands and 4 without; code 6 then
                    // selects the first correction entry.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 1;    //Reststoffbearbeitung mit Inseln
                    }
                    else
                    {
                        cboBearbeitung.SelectedIndex = 4;    //Reststoffbearbeitung ohne Inseln
                    }
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Fallback: position 0, and the correction box always ends on a valid entry, 0
                    // for any code other than 2 or 3.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2) /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                    else
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADPolygon.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 6 || myMaster.btnKurveInterpolation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 14 || myMaster.btnKurveApproximation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 15)
            {
                // Polygons and both curve kinds follow the line and arc mapping unchanged. They
                // are reached through btnCADPolygon, btnKurveInterpolation, btnKurveApproximation,
                // Typ 6, Typ 14 or Typ 15.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Auentkontur */
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)       /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)     /* CNC Transfer */
                {
                    // Transfer selects position 1; codes 1, 2 and 3 give corrections 0, 1 and 2.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)       /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)    /* Hand Bahnen */
                {
                    // Manual paths select position 2; codes 1, 4 and 5 give corrections 0, 1 and
                    // 2.
                    cboBearbeitung.SelectedIndex = 2;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) /* R=0 */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) /* R=1 */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)    /* Taschenbearbeitung */
                {
                    // Pocketing gives position 0 with islands and 3 without, so this list also
                    // needs four entries.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 0;   //Taschenbearbeitung mit Inseln
                    }
                    else
                    {
                        cboBearbeitung.SelectedIndex = 3;   //Taschenbearbeitung ohne Inseln
                    }
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)    /* Reststoffbearbeitung */
                {
                    // Remaining material gives position 1 with islands and 4 without, so five
                    // entries are needed in that case.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln == true)
                    {
                        cboBearbeitung.SelectedIndex = 1;    //Reststoffbearbeitung mit Inseln
                    }
                    else
                    {
                        cboBearbeitung.SelectedIndex = 4;    //Reststoffbearbeitung ohne Inseln
                    }
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Fallback for untested types such as 2: position 0, with correction codes 2
                    // and 3 kept and everything else set to 0.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2) /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                    else
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADPunkt.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 12 || myMaster.btnCADPunkteListe.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 13)
            {
                // Points and point lists use their own BearbeitungsTyp codes 19, 20 and 21 besides
                // 1. They are reached through btnCADPunkt, btnCADPunkteListe, Typ 12 or Typ 13.
                // Every path here can only move cboBahnkorrektur to position 0.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 19)      /* CNC Punkt */
                {
                    // Stored 19 selects position 0; correction code 1 is the only one translated.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 20)     /* CNC Bohrung */
                {
                    // Codes 1 and 20 both select position 1, so a point group stored with type 1
                    // shows the second entry rather than the first.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 21)       /* Hand Bohrung */
                {
                    // Stored 21 selects position 2.
                    cboBearbeitung.SelectedIndex = 2;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Any other code selects position 0. Both inner paths set the correction to 0,
                    // so the correction box ends at 0 whatever Bahnkorrektur holds.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else /* case 1: */
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADGravurtextmaxez.Checked || myMaster.btnCADGravurtextmaxmz.Checked || myMaster.btnCADGravurtextBogenMaxEz.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 7 || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 8 || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 11)
            {
                // Text family, reached through the maxez, maxmz and BogenMaxEz buttons or Typ 7, 8
                // or 11. It offers one machining entry: every path sets cboBearbeitung to position
                // 0.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Gravieren */
                {
                    cboBearbeitung.SelectedIndex = 0;
                    // With type 1, only correction code 1 is mapped. Any other code keeps the old
                    // correction entry, while the fallback below forces 0.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Types other than 1 end with both combo boxes at position 0, whatever the
                    // stored correction.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else /* case 1: */
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (myMaster.btnCADGravurtext.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 9 || myMaster.btnCADGravurtextBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 10)
            {
                // Text family, reached through btnCADGravurtext, btnCADGravurtextBogen, Typ 9 or
                // Typ 10. It allows contour engraving plus pocketing and remaining material. Left
                // and right correction use codes 4 and 5 here.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)      /* CNC Gravieren */
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)            /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)       /* Links */
                    {
                        // Example: BearbeitungsTyp 1 with Bahnkorrektur 4 gives positions 0 and 1.
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)       /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)    /* Taschenbearbeitung */
                {
                    // Pocketing selects position 1 without reading TascheMitInseln, unlike the
                    // shape families above.
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)    /* Reststoffbearbeitung */
                {
                    // Remaining material selects position 2, again without an island check; only
                    // code 6 maps to correction 0.
                    cboBearbeitung.SelectedIndex = 2;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)    /* O.Z */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Fallback: position 0, with corrections 1, 4 and 5 to 0, 1 and 2 and any
                    // other code to 0.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) /* Links */
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) /* Rechts */
                    {
                        cboBahnkorrektur.SelectedIndex = 2;
                    }
                    else
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 52)
            {
                // Typ 52 is tested without any toolbar button. It is reached only through the
                // loaded drawing part, and only when every button tested earlier is unchecked.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)  /* CNC Aussenkontur */
                {
                    // Type 1 gives position 0 and type 3 gives position 1. Only correction code 1
                    // is translated in these two blocks.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)        /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3) /* CNC Transfer */
                {
                    cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)        /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
                else /* case 1: */
                {
                    // Fallback: every other type sets both combo boxes to position 0.
                    cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)  /* Ohne */
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else /* case 1: */
                    {                    //Wenn eingabe schrott auch keine Bahnkorrektur
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
#pragma warning restore CS0472 // Der Ausdruck gibt aufgrund des Typs des Ausdrucks immer false zurück.
#pragma warning restore CA1416 // Die Plattformkompatibilität überprüfen.
        }
    }
}
