/*
 * Copies the machining selections from the form's combo boxes into the technology record of one
 * CAD group, addressed by Gruppennummer and the active plane of file A.FileNr, and marks in the
 * parallel Technologie_Def record which fields hold a valid value. Each method first sets its
 * flags to false, then writes a numeric code into Technologie and sets a flag only for the combo
 * indices it maps. An unmapped selection therefore leaves the flag false and the previous code in
 * place. The direction methods choose their codes from the stored machining type and its flag, so
 * the type must be saved for the group before its direction.
 * GruppenTechDrehen_BearbeitungBahnkorrektur_speichern does this for types 10 to 17.
 */
using System.Windows.Forms;
using DAT;

namespace nccad
{
	/// <summary>
	/// Erweiterungen der Klasse frmTechnologiedateneditor
	/// </summary>
	public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
	{
        /// <summary>
        /// Speicherung der Richtungsunabängigen Technologie.
        /// </summary>
        /// <param name="Gruppennummer">Nummer der betreffenden Gruppe</param>
        public void GruppenTechDrehen_BearbeitungBahnkorrektur_speichern(int Gruppennummer)
        {
            // Both flags are cleared before any branch runs. A machining index of 0, an index
            // above 8, or an index of 5 to 8 while Di is 0.0 leaves type and path correction
            // undefined, while their old numbers stay in Technologie.
            A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = false;
            A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = false;

            // Indices 1, 2 and 5 (types 10, 12 and 11) offer two path corrections: index 0 stores
            // 1 and index 1 stores 6. Example: machining index 2 with correction index 1 gives
            // BearbeitungsTyp 12, Bahnkorrektur 6 and both flags true.
            if (cboBearbeitung.SelectedIndex == 1)
            {
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 10;
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                // Any other correction index, such as -1 when nothing is selected, leaves
                // Bahnkorrektur undefined even though the type is marked defined.
                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
                else if (cboBahnkorrektur.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
            }
            else if (cboBearbeitung.SelectedIndex == 2)
            {
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 12;
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
                else if (cboBahnkorrektur.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
            }
            else if (cboBearbeitung.SelectedIndex == 3)
            {
                // Types 13 and 15, and type 14 further down, accept only correction index 0, which
                // stores 6. Index 1 leaves the correction undefined.
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 13;
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
            }
            else if (cboBearbeitung.SelectedIndex == 4)
            {
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 15;
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                if (cboBahnkorrektur.SelectedIndex == 0)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                }
            }

            // Indices 5 to 8 are honoured only when Di of the current file's workpiece dimensions
            // is non-zero. With Di equal to 0.0 these selections match no branch and both flags
            // stay false.
            if (A.Werkstueckabmessungen[A.FileNr].Di != 0.0)
            {
                if (cboBearbeitung.SelectedIndex == 5)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 11;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                    if (cboBahnkorrektur.SelectedIndex == 0)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 6)
                {
                    // Type 14 accepts only correction index 0 and stores 6, like types 13 and 15.
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 14;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                    if (cboBahnkorrektur.SelectedIndex == 0)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 6;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 7)
                {
                    // Types 16 and 17 also accept only correction index 0, but it stores 1 instead
                    // of 6.
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 16;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;

                    if (cboBahnkorrektur.SelectedIndex == 0)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 8)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp = 17;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp = true;
                    if (cboBahnkorrektur.SelectedIndex == 0)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur = 1;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.Bahnkorrektur = true;
                    }
                }
            }
        }

        /// <summary>
        /// Speicherung der Richtungsabängigen Technologie.
        /// </summary>
        /// <param name="Gruppennummer">Nummer der betreffenden Gruppe</param>
        public void GruppenTechDrehen_Bearbeitungsrichtung_speichern(int Gruppennummer)
        {
            // The direction is marked undefined first and only marked defined where a value is
            // written below, so a combo index without a mapping leaves the flag false.
            A.CAD_Groups[A.FileNr][Gruppennummer,
            A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = false;
            // The direction code depends on the stored type, not only on the combo box. Direction
            // indices 1 and 2 map to 2 and 3 for types 10, 11 and 13, to 4 and 5 for type 12, and
            // to 6 and 7 for type 15. Index 0 writes nothing in any branch.
            if (A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 10 ||
                                           A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 13)
            {
                if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 2;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 2)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 3;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
            }
            else if (A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 12)
            {
                // Type 12 has its own pair of codes; for example direction index 2 stores 5 here,
                // where types 10, 11 and 13 would store 3.
                if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 4;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 2)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 5;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
            }
            else if (A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 11)
            {
                if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 2;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 2)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 3;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
            }
            else if (A.CAD_Groups[A.FileNr][Gruppennummer,
                     A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 16 ||
                     A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 17)
            {
                // Types 16 and 17 take only direction index 1, which stores 2. Index 2 leaves the
                // flag false and writes no value.
                if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 2;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
            }
            else if (A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 15)
            {
                // Type 15 maps to 6 and 7, the same pair the general method below uses for type
                // 18.
                if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 6;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 2)
                {
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 7;
                    A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                }
            }
            else {
                // Type 14 and any type outside 10 to 17 get no direction. The flag is already
                // false from the start, so this only repeats the reset.
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = false;
            }
            // Technologie.BearbeitungsTyp keeps its old number when the type is left undefined, so
            // a branch above may have matched that old value. This check withdraws the direction
            // whenever the type flag is false.
            if (!A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp)
            {
                A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = false;
            }
        }

        /// <summary>
        /// Speicherung der Richtungsabängigen Technologie.
        /// </summary>
        /// <param name="Gruppennummer">Nummer der betreffenden Gruppe</param>
        public void GruppenTech_Bearbeitungsrichtung_speichern(int Gruppennummer)
        {
            // Unlike the turning variant, this method checks the type flag before reading the
            // type. An undefined type therefore never yields a direction here, and the value in
            // Bearbeitungsrichtung is left untouched.
            A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = false;
            if (A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsTyp)
            {
                // Type 18 stores 6 or 7 for direction index 1 or 2, and every other defined type
                // stores 0 or 1. For example, type 10 with direction index 2 stores 1 here, while
                // GruppenTechDrehen_Bearbeitungsrichtung_speichern would store 3 for it.
                if (A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 18)
                {
                    if (cboBearbeitungsrichtung.SelectedIndex == 1)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 6;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                    }
                    else if (cboBearbeitungsrichtung.SelectedIndex == 2)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 7;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                    }
                }
                else
                {
                    // Direction index 0, or -1 when nothing is selected, keeps the flag false from
                    // the start and does not touch Bearbeitungsrichtung.
                    if (cboBearbeitungsrichtung.SelectedIndex == 1)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 0;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                    }
                    else if (cboBearbeitungsrichtung.SelectedIndex == 2)
                    {
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung = 1;
                        A.CAD_Groups[A.FileNr][Gruppennummer, A.File_Data[A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung = true;
                    }
                }
            }
        }
    }
}
