/*
 * Shows the stored technology settings of the selected CAD group in the two editor combo boxes,
 * one method for milling and one for turning. Each method reads the group's Technologie on the
 * active plane of the current file and turns its numeric BearbeitungsTyp and Bahnkorrektur codes
 * into list positions in cboBearbeitung and cboBahnkorrektur. Only the controls' SelectedIndex is
 * written; the group data is not changed. Each combo box must already hold the item list for the
 * matching mode, because a SelectedIndex beyond the item count throws ArgumentOutOfRangeException.
 * A code with no branch leaves the previous selection of that box unchanged.
 */
using System.Windows.Forms;
using DAT;


namespace nccad
{
	public partial class frmTechnologiedateneditor_erw: Form
	{
		//Anzeige der Bearbeitungstypen und Bahnkorrektur wird
		//bei der Bearbeitungsart Fräsen ermittelt.
		public void GruppenTech_BearbeitungBahnkorrektur_anzeigen()
		{
			// The selected group index is combined on every lookup with the current file number
			// and that file's active plane, so all branches read the same group record.
			int a = A.CAD_Group_Select;
			// Milling type 1 allows five path corrections, and each code maps to its index minus
			// one, so Bahnkorrektur 3 selects index 2.
			if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) {
				cboBearbeitung.SelectedIndex = 1;

				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2) {
					cboBahnkorrektur.SelectedIndex = 1;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) {
					cboBahnkorrektur.SelectedIndex = 2;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) {
					cboBahnkorrektur.SelectedIndex = 3;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) {
					cboBahnkorrektur.SelectedIndex = 4;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2) {
				cboBearbeitung.SelectedIndex = 2;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3) {
				// Type 3 accepts codes 1 to 3, mapped to indices 0 to 2 in the same order.
				cboBearbeitung.SelectedIndex = 3;

				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2) {
					cboBahnkorrektur.SelectedIndex = 1;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) {
					cboBahnkorrektur.SelectedIndex = 2;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4) {
				cboBearbeitung.SelectedIndex = 4;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4) {
					cboBahnkorrektur.SelectedIndex = 1;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5) {
					cboBahnkorrektur.SelectedIndex = 2;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) {
				// Types 5 and 6 share their code with an island flag: with islands type 5 shows
				// index 0 and type 6 index 1, without islands they show indices 5 and 6, so the
				// same code can land at either end of the list.
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.TascheMitInseln == true) {
					cboBearbeitung.SelectedIndex = 0;
				}
				else {
					cboBearbeitung.SelectedIndex = 5;
				}
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) {
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.TascheMitInseln == true) {
					cboBearbeitung.SelectedIndex = 1;
				}
				else {
					cboBearbeitung.SelectedIndex = 6;
				}
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 18) {
				cboBearbeitung.SelectedIndex = 7;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 19) {
				cboBearbeitung.SelectedIndex = 8;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 20) {
				cboBearbeitung.SelectedIndex = 9;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 21) {
				cboBearbeitung.SelectedIndex = 10;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
		}


		//Anzeige der Bearbeitungstypen und Bahnkorrektur wird
		//bei der Bearbeitungsart Drehen ermittelt
		public void GruppenTechDrehen_BearbeitungBahnkorrektur_zuweisen()
		{
			// Same group lookup as in the milling method, but here the codes belong to the turning
			// list, whose index 0 is never selected by any type code.
			int a = A.CAD_Group_Select;
			// Type 10 offers two corrections, code 1 at index 0 and code 6 at index 1.
			if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 10) {
				cboBearbeitung.SelectedIndex = 1;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 1;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 12) {
				cboBearbeitung.SelectedIndex = 2;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
				// This check is a separate if rather than an else-if; because code 1 and code 6
				// exclude each other, the outcome matches the other two-choice branches.
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 1;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 13) {
				cboBearbeitung.SelectedIndex = 3;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 15) {
				cboBearbeitung.SelectedIndex = 4;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 11) {
				cboBearbeitung.SelectedIndex = 5;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
				else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 1;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 14) {
				cboBearbeitung.SelectedIndex = 6;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 16) {
				// Types 16 and 17 accept only code 1 as their correction, shown at index 0; any
				// other code keeps the box's previous selection.
				cboBearbeitung.SelectedIndex = 7;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
			else if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 17) {
				cboBearbeitung.SelectedIndex = 8;
				if (A.CAD_Groups[A.FileNr][a, A.File_Data[A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1) {
					cboBahnkorrektur.SelectedIndex = 0;
				}
			}
		}
	}
}
