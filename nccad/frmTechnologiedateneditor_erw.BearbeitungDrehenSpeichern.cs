using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
	{
		
		public void Bearbeitung_Drehen_speichern(int Objektnummer)
			{
				bool bGrund = false;
				bool bTasche = false;
				bool bBohrung = false;
				bool bGAus = false;
				bool bGInn = false;
				bool bAbstech = false;
				bool bKurveI = false;
				bool bKurveA = false;
				if (Objektnummer > 0) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2) {
						bGrund = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) {
						bTasche = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5) {
						bBohrung = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 104) {
						bGAus = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 103) {
						bGInn = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 51) {
						bAbstech = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) {
						bKurveI = true;
					} else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15) {
						bKurveA = true;
					}
				} else if (Objektnummer == 0) {
					if (myMaster.btnCADGerade.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2) {
						bGrund = true;
					} else if (myMaster.btnCADPolygon.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) {
						bTasche = true;
					} else if (myMaster.btnCADBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5) {
						bBohrung = true;
					} else if (myMaster.btnCADGewindeAussen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 104) {
						bGAus = true;
					} else if (myMaster.btnCADGewindeInnen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 103) {
						bGInn = true;
					} else if (myMaster.btnCADAbstechen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 51) {
						bAbstech = true;
					} else if (myMaster.btnKurveInterpolation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) {
						bKurveI = true;
					} else if (myMaster.btnKurveApproximation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15) {
						bKurveA = true;
					}
				}
				if (bGrund) {
					if (cboBearbeitung.SelectedIndex == 0) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 10;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					} else if (cboBearbeitung.SelectedIndex == 1) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 12;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					}
					if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0) {
						if (cboBearbeitung.SelectedIndex == 2) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 11;
							if (cboBahnkorrektur.SelectedIndex == 0) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
							} else if (cboBahnkorrektur.SelectedIndex == 1) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
							}
						} else if (cboBearbeitung.SelectedIndex == 3) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 16;
							if (cboBahnkorrektur.SelectedIndex == 0) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
							}
						} else if (cboBearbeitung.SelectedIndex == 4) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 17;
							if (cboBahnkorrektur.SelectedIndex == 0) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
							}
						}
					}
					if ((cboBearbeitung.SelectedIndex < 0) | (cboBearbeitung.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
					}
					if ((cboBahnkorrektur.SelectedIndex < 0) | (cboBahnkorrektur.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
					}
				} else if (bTasche || bKurveI || bKurveA) {
					if (cboBearbeitung.SelectedIndex == 0) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 10;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					} else if (cboBearbeitung.SelectedIndex == 1) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 12;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					}
					if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0) {
						if (cboBearbeitung.SelectedIndex == 2) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 11;
							if (cboBahnkorrektur.SelectedIndex == 0) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
							} else if (cboBahnkorrektur.SelectedIndex == 1) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
							}
						}
					}
					if ((cboBearbeitung.SelectedIndex < 0) | (cboBearbeitung.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
					}
					if ((cboBahnkorrektur.SelectedIndex < 0) | (cboBahnkorrektur.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
					}
				} else if (bBohrung) {
					if (cboBearbeitung.SelectedIndex == 0) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 10;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					} else if (cboBearbeitung.SelectedIndex == 1) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 12;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
						} else if (cboBahnkorrektur.SelectedIndex == 1) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					}
					if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0) {
						if (cboBearbeitung.SelectedIndex == 2) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 11;
							if (cboBahnkorrektur.SelectedIndex == 0) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
							} else if (cboBahnkorrektur.SelectedIndex == 1) {
								DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
							}
						}
					}
					if ((cboBearbeitung.SelectedIndex < 0) | (cboBearbeitung.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
					}
					if ((cboBahnkorrektur.SelectedIndex < 0) | (cboBahnkorrektur.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
					}
				} else if (bGAus) {
					if (cboBearbeitung.SelectedIndex == 0) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 13;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					}
					if ((cboBearbeitung.SelectedIndex < 0) | (cboBearbeitung.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
					}
					if ((cboBahnkorrektur.SelectedIndex < 0) | (cboBahnkorrektur.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
					}
				} else if (bGInn) {
					if (cboBearbeitung.SelectedIndex == 0) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 14;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					}
					if ((cboBearbeitung.SelectedIndex < 0) | (cboBearbeitung.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
					}
					if ((cboBahnkorrektur.SelectedIndex < 0) | (cboBahnkorrektur.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
					}
				} else if (bAbstech) {
					if (cboBearbeitung.SelectedIndex == 0) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 15;
						if (cboBahnkorrektur.SelectedIndex == 0) {
							DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
						}
					}
					if ((cboBearbeitung.SelectedIndex < 0) | (cboBearbeitung.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
					}
					if ((cboBahnkorrektur.SelectedIndex < 0) | (cboBahnkorrektur.SelectedIndex > 999)) {
						DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
					}
				}
			}
	}
}
