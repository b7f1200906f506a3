/*
 * Moves machining settings between stored CAD data and two combo boxes on the editor form, in both
 * directions. Bearbeitung_zuweisen_Drehen reads the BearbeitungsTyp and Bahnkorrektur codes of one
 * object in the current file and selects the matching entries in cboBearbeitung and
 * cboBahnkorrektur. GruppenTech_BearbeitungBahnkorrektur_speichern does the reverse for a group:
 * it turns the selected indices, and the chkTascheMitInseln check box, into numeric codes. It
 * stores them on the group's record for the active plane, with a true Technologie_Def flag for
 * each value it sets. Both methods work on DAT.A.FileNr, so that file must be current when either
 * is called. The combo boxes must already hold their items in the order each mapping expects.
 */
using System.Windows.Forms;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : Form
    {
        /// <summary>
        /// Sets the combo selections from the object's stored codes. The object's Typ picks the
        /// branch, BearbeitungsTyp picks the cboBearbeitung index, and Bahnkorrektur picks the
        /// cboBahnkorrektur index. Any code with no matching case leaves that combo's current
        /// selection as it is, so a stale selection from an earlier object can remain. Objektnummer
        /// must be a valid index into the current file's CAD_Daten list, or the first lookup
        /// throws.
        /// </summary>
        public void Bearbeitung_zuweisen_Drehen(int Objektnummer)
        {
            // Typ 2 has the widest mapping, with five possible cboBearbeitung indices (0 to 4).
            // Indices 2 to 4 can only be reached when the workpiece's Di value is nonzero.
            if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2))
            {
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 10))
                {
                    // BearbeitungsTyp 10 maps to index 0 and 12 maps to index 1. For
                    // Bahnkorrektur, stored 1 selects index 0 and stored 6 selects index 1. For
                    // example, a stored pair of 12 and 6 selects cboBearbeitung 1 and
                    // cboBahnkorrektur 1.
                    cboBearbeitung.SelectedIndex = 0;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                }
                else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 12))
                {
                    cboBearbeitung.SelectedIndex = 1;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                }

                // This block is a separate if, not an else, so it runs after the block above. No
                // code matches both blocks, because each tests different BearbeitungsTyp values.
                // When Di is 0, an object stored with BearbeitungsTyp 11, 16 or 17 gets no
                // cboBearbeitung selection at all.
                if ((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0))
                {
                    // BearbeitungsTyp 11 maps to index 2 and uses the same Bahnkorrektur rule as
                    // above: 1 gives index 0 and 6 gives index 1.
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 11))
                    {
                        cboBearbeitung.SelectedIndex = 2;
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                        else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                        {
                            cboBahnkorrektur.SelectedIndex = 1;
                        }
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 16))
                    {
                        // For BearbeitungsTyp 16, only Bahnkorrektur 1 is mapped, to index 0. A
                        // stored 6 leaves cboBahnkorrektur unchanged.
                        cboBearbeitung.SelectedIndex = 3;
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 17))
                    {
                        // BearbeitungsTyp 17 maps to index 4. Like 16, it only handles
                        // Bahnkorrektur 1, which goes to index 0.
                        cboBearbeitung.SelectedIndex = 4;
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                    }
                }
            }
            else if (((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15)))
            {
                // Typ 6, 14 and 15 share this branch. It maps BearbeitungsTyp 10 and 12 exactly as
                // the Typ 2 branch does.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 10))
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                }
                else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 12))
                {
                    cboBearbeitung.SelectedIndex = 1;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                }

                // For these types, a nonzero Di adds only BearbeitungsTyp 11 at index 2. Codes 16
                // and 17 have no case here, so they leave the selection unchanged.
                if ((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0))
                {
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 11))
                    {
                        cboBearbeitung.SelectedIndex = 2;
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                        else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                        {
                            cboBahnkorrektur.SelectedIndex = 1;
                        }
                    }
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)
            {
                // Typ 5 uses the same mapping as the Typ 6, 14 and 15 branch: 10 gives index 0, 12
                // gives index 1, and 11 gives index 2 when Di is nonzero.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 10))
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                }
                else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 12))
                {
                    cboBearbeitung.SelectedIndex = 1;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 1;
                    }
                }
                // This check repeats the Di test from the other branches. Without a nonzero Di,
                // BearbeitungsTyp 11 is left unmapped for Typ 5.
                if ((DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0))
                {
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 11))
                    {
                        cboBearbeitung.SelectedIndex = 2;
                        if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 1))
                        {
                            cboBahnkorrektur.SelectedIndex = 0;
                        }
                        else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                        {
                            cboBahnkorrektur.SelectedIndex = 1;
                        }
                    }
                }
            }
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 104))
            {
                // Typ 104 accepts only BearbeitungsTyp 13, which selects index 0.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 13))
                {
                    cboBearbeitung.SelectedIndex = 0;
                    // Here a stored Bahnkorrektur of 6 selects index 0, not index 1 as in the
                    // branches above. The combo box must therefore hold a different item order
                    // when an object of this type is shown.
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 103))
            {
                // Typ 103 follows the same one-entry pattern, with BearbeitungsTyp 14.
                // Bahnkorrektur 6 again maps to index 0.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 14))
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 51))
            {
                // Typ 51 follows the same one-entry pattern, with BearbeitungsTyp 15. Any other
                // code leaves both combos untouched.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 15))
                {
                    cboBearbeitung.SelectedIndex = 0;
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur == 6))
                    {
                        cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current combo and check box state into the group record at [Gruppennummer,
        /// ActivePlane] of the current file. Each call affects only the active plane's entry. Only
        /// the Technologie values for the chosen case are overwritten. The Technologie_Def flags
        /// record whether each value was set during this call.
        /// </summary>
        public void GruppenTech_BearbeitungBahnkorrektur_speichern(int Gruppennummer)
        {
            // Both Def flags are cleared first, so any path below that sets nothing leaves them
            // false. The old numeric codes in Technologie stay in place; only their Def flags go
            // false. This happens, for example, when the check box is unchecked and cboBearbeitung
            // index 0 or no index is selected.
            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = false;
            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = false;
            // The check box switches to a separate, short list. Here cboBearbeitung index 0 stores
            // 5 and index 1 stores 6. These are the same codes that indices 5 and 6 store when the
            // box is unchecked.
            if (chkTascheMitInseln.Checked)
            {
                if ((cboBearbeitung.SelectedIndex == 0))
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 5;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    // In the checked case, only cboBahnkorrektur index 0 is stored, as code 6. Any
                    // other index leaves the Bahnkorrektur Def flag false.
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 1))
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 6;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    // Same rule as the branch above: only index 0 is stored, as Bahnkorrektur 6.
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
            }
            else
            {
                // With the box unchecked, cboBearbeitung index 0 has no case. It is skipped, so
                // neither value is marked defined. Indices 1 to 6 store codes 1 to 6, and indices
                // 7 to 10 store codes 18 to 21.
                if ((cboBearbeitung.SelectedIndex == 1))
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    // BearbeitungsTyp 1 is the only case that takes five Bahnkorrektur entries.
                    // Index n stores code n+1, so index 3 stores 4.
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 1))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 2;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 2))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 3;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 3))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 4;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 4))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 5;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 2))
                {
                    // BearbeitungsTyp 2 accepts only cboBahnkorrektur index 0, which it stores as
                    // 6.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 2;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 3))
                {
                    // For BearbeitungsTyp 3, indices 0, 1 and 2 store Bahnkorrektur 1, 2 and 3.
                    // Index 3 or higher leaves the Bahnkorrektur Def flag false.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 3;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 1))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 2;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 2))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 3;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 4))
                {
                    // BearbeitungsTyp 4 does not follow the index plus one rule. Indices 0, 1 and
                    // 2 store 1, 4 and 5. For example, Bearbeitung index 4 with Bahnkorrektur
                    // index 1 saves BearbeitungsTyp 4 and Bahnkorrektur 4, and marks both as
                    // defined.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 4;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 1))
                    {
                        // Index 1 stores code 4, not 2, so this item order differs from the
                        // BearbeitungsTyp 3 list above.
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 4;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if ((cboBahnkorrektur.SelectedIndex == 2))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 5;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 5))
                {
                    // Indices 5 and 6 store BearbeitungsTyp 5 and 6, the same codes the checked
                    // branch uses. For these two, only Bahnkorrektur index 0 is saved, as 6.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 5;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 6))
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 6;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 7))
                {
                    // Index 7 stores BearbeitungsTyp 18. Like codes 2, 5 and 6, it maps
                    // Bahnkorrektur index 0 to 6.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 18;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 8))
                {
                    // Indices 8, 9 and 10 store codes 19, 20 and 21. Each of them maps only
                    // Bahnkorrektur index 0, as code 1.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 19;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 9))
                {
                    // Same pattern as index 8: BearbeitungsTyp 20, and Bahnkorrektur 1 when index
                    // 0 is selected.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 20;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if ((cboBearbeitung.SelectedIndex == 10))
                {
                    // Index 10 is the last mapped entry. Any higher index, or none selected,
                    // leaves both Def flags false.
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 21;
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if ((cboBahnkorrektur.SelectedIndex == 0))
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
            }
        }
    }
}
