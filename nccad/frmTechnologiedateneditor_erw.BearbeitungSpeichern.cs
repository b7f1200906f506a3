/*
 * Writes the choices of the editor's two combo boxes back into the technology record of one CAD
 * object of the current file, DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.
 * Bearbeitung_speichern first sorts the object into one local flag by its geometry type, then runs
 * the one branch for that flag. That branch maps cboBearbeitung.SelectedIndex to a BearbeitungsTyp
 * code and cboBahnkorrektur.SelectedIndex to a Bahnkorrektur code, and in several branches
 * TascheMitInseln also decides the result. Only these two fields are ever written. Each index test
 * stands for one item position in a box, so box contents and tests must line up per type, and each
 * branch ends by forcing a field to 0 when its box has no selection.
 */
using System.Windows.Forms;

namespace nccad {
    public partial class frmTechnologiedateneditor_erw : Form {
        /// <summary>
        /// Objektnummer selects the entry in the current file's object list. A value above zero
        /// uses only the stored Typ, and zero also consults the drawing buttons of myMaster. A
        /// negative value sets no flag, so the method returns without reading or writing any
        /// record. Nothing is returned; the only effect is the write into Technologie. Example:
        /// Objektnummer 7 with Typ 4, cboBearbeitung at 1, cboBahnkorrektur at 0 and
        /// TascheMitInseln false ends with BearbeitungsTyp 2 and Bahnkorrektur 6.
        /// </summary>
        public void Bearbeitung_speichern(int Objektnummer) {

            // Both classification chains below are else-if ladders that set one flag per match, so
            // at most one of these flags is true when the branch ladder starts. Several flags
            // share one branch, so types grouped together there are always stored by the same
            // rules.
            bool Geraden_Bearbeitung = false;
            bool einsteppbare_Geraden_Bearbeitung = false;
            // Kreis_Bearbeitung is set for Typ 4. Its branch handles fewer cboBearbeitung indices
            // than the line and arc branches, so the same combo index can lead to different stored
            // codes depending on which flag is set.
            bool Kreis_Bearbeitung = false;
            bool Bogen_Bearbeitung = false;
            // Polygon_Bearbeitung shares one branch with Interpolationskurve_Bearbeitung and
            // Approximationskurve_Bearbeitung, so Typ 6, 14 and 15 are stored identically.
            bool Polygon_Bearbeitung = false;

            bool Punkt_Bearbeitung = false;
            // The point and point-list flags share a branch that writes the operation codes 19 to
            // 21 instead of the contour codes used by most other branches.
            bool Punkt_Liste_Bearbeitung = false;

            // STL_Bearbeitung is set for Typ 101. Its branch has its own code set: BearbeitungsTyp
            // 8 or 9 and Bahnkorrektur 9, 10 or 11, none of which the milling branches write.
            bool STL_Bearbeitung = false;
            // The flags Gravurtext_MaxEz, Gravurtext_MaxMz and Gravurtext_Bogen_MaxEz share one
            // branch, while Gravurtext and Gravurtext_Bogen each have a branch of their own.
            bool Gravurtext_MaxEz_Bearbeitung = false;

            bool Gravurtext_MaxMz_Bearbeitung = false;

            // Langloch_Bearbeitung, for Typ 17, has no branch of its own and is stored by the
            // einsteppbare Geraden rules.
            bool Langloch_Bearbeitung = false;

            bool Gravurtext_Bearbeitung = false;
            bool Gravurtext_Bogen_Bearbeitung = false;
            bool Gravurtext_Bogen_MaxEz_Bearbeitung = false;

            // Gewinde_Bearbeitung, for Typ 49, is the only flag whose branch writes
            // BearbeitungsTyp 18.
            bool Gewinde_Bearbeitung = false;
            bool Interpolationskurve_Bearbeitung = false;
            bool Approximationskurve_Bearbeitung = false;

            // Generische_Bearbeitung can only be set on the positive-index path, because the zero
            // path has no test for Typ 52. An entry 0 of Typ 52 with no drawing button checked
            // therefore gets no flag, and nothing is written.
            bool Generische_Bearbeitung = false;
            // Ellipse_Bearbeitung is tested last in both ladders, and its branch uses the same
            // codes as the circle branch.
            bool Ellipse_Bearbeitung = false;

            // For a positive index, the chosen flag depends only on the stored Typ. A Typ outside
            // the tested codes matches no test, so no flag is set and both stored codes stay as
            // they were. The index must exist in DAT.A.CAD_Daten[DAT.A.FileNr], because it is used
            // directly as an index.
            if (Objektnummer > 0) {
                // Every test here reads the record again through the same index chain. The codes
                // compared are all different, so only one test can match and the order of this
                // ladder does not change the result.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2)
                    Geraden_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3)
                    einsteppbare_Geraden_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4)
                    Kreis_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)
                    Bogen_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) 
                    Polygon_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12) 
                    Punkt_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13) 
                    Punkt_Liste_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 101)
                    STL_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7) 
                    Gravurtext_MaxEz_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8) 
                    Gravurtext_MaxMz_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17) 
                    Langloch_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9) 
                    Gravurtext_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10) 
                    Gravurtext_Bogen_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11) 
                    Gravurtext_Bogen_MaxEz_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49) 
                    Gewinde_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) 
                    Interpolationskurve_Bearbeitung = true;
            			else if(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ ==15)
                    Approximationskurve_Bearbeitung = true;
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 52)
                    Generische_Bearbeitung = true;
            			else if(DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ ==18)
                    Ellipse_Bearbeitung = true;
                //einen letzte Else den der Typ ist hier sind dann alle anderen ohnehin ausgeschlossen
            }
            else if (Objektnummer == 0 ) {
        
                 // For index 0, each test combines a myMaster button's Checked state with the
                 // stored Typ of entry 0, and the first true test wins, so the order of the tests
                 // settles conflicts. Example: btnCADKreis checked while entry 0 holds Typ 2 still
                 // gives Geraden_Bearbeitung, because the first test already matches on its Typ
                 // part. The reverse also holds: btnCADGerade checked with Typ 4 gives
                 // Geraden_Bearbeitung. Entry 0 is read only when the button of a test is not
                 // checked.
                 if (myMaster.btnCADGerade.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2 )
                    Geraden_Bearbeitung = true;
                else if (myMaster.btnCADRechteck2P.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3)
                    einsteppbare_Geraden_Bearbeitung = true;
                else if (myMaster.btnCADKreis.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4) 
                    Kreis_Bearbeitung = true;
                else if (myMaster.btnCADBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)
                    Bogen_Bearbeitung = true;
                else if (myMaster.btnCADPolygon.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) 
                    Polygon_Bearbeitung = true;
                else if (myMaster.btnCADPunkt.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12)
                    Punkt_Bearbeitung = true;
                else if (myMaster.btnCADPunkteListe.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13) 
                    Punkt_Liste_Bearbeitung = true;
                else if (myMaster.btnCADSTL.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 101) 
                    STL_Bearbeitung = true;
                else if (myMaster.btnCADGravurtextmaxez.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7) 
                    Gravurtext_MaxEz_Bearbeitung = true;
                else if (myMaster.btnCADGravurtextmaxmz.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8)
                    Gravurtext_MaxMz_Bearbeitung = true;
                else if (myMaster.btnCADLangloch.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17) 
                    Langloch_Bearbeitung = true;
                else if (myMaster.btnCADGravurtext.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9) 
                    Gravurtext_Bearbeitung = true;
                else if (myMaster.btnCADGravurtextBogen.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10) 
                    Gravurtext_Bogen_Bearbeitung = true;
                else if (myMaster.btnCADGravurtextBogenMaxEz.Checked  || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 11) 
                    Gravurtext_Bogen_MaxEz_Bearbeitung = true;
                else if ( myMaster.btnCADGewinde.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 49) 
                    Gewinde_Bearbeitung = true;
                else if ( myMaster.btnKurveInterpolation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) 
                    Interpolationskurve_Bearbeitung = true;
                else if ( myMaster.btnKurveApproximation.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15) 
                    Approximationskurve_Bearbeitung = true;
                else if (myMaster.btnCADEllipse.Checked || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18)
                    Ellipse_Bearbeitung = true;
                //einen letzte Else den der Typ ist hier sind dann alle anderen ohnehin ausgeschlossen
            }

            // This is the branch for Typ 2, or for the Gerade button on index 0. It handles
            // cboBearbeitung indices 0 to 4. TascheMitInseln matters only for indices 0 and 1,
            // while indices 3 and 4 write the pocket codes 5 and 6 without reading it. Without a
            // pocket, side choices under indices 0 and 1 give Bahnkorrektur 2 and 3, but under
            // index 2 the same side choices give 4 and 5.
            if (Geraden_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)        		//<Nach Vorschrift>
                {
                    // TascheMitInseln is only read here, never written. When it is true, the
                    // pocket code replaces the plain outer code. Only Bahnkorrektur index 0 is
                    // handled, so choosing index 1 or 2 on a pocket record leaves Bahnkorrektur at
                    // whatever value it held before the call.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)              //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6; //Tasche mit Inseln
                        }
                    }
                    else {
                        // Example: cboBearbeitung 0, TascheMitInseln false and cboBahnkorrektur 2
                        // store BearbeitungsTyp 1 and Bahnkorrektur 3.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)             //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1; //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)       //<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 2; //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)       //<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 3; //Fräsen rechts
                        }
                    }
                }                                               //Ende der Außenbearbeitung
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 1)  		//<Innenbearbeitung>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        // Inner work on a pocket record stores 6, the counterpart of the 5 used
                        // for outer work. As in the outer case, only Bahnkorrektur index 0 is
                        // written, as 6.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                    else {
                        // Inner work without a pocket stores code 3 for this type. The circle,
                        // ellipse, Langloch and einsteppbare Geraden branches store 2 for the same
                        // selection.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 3;  //Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)  		//<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 2;    //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)  		//<Fräsen rechts>
                        {
                            // Example: cboBearbeitung 1, no pocket and cboBahnkorrektur 2 store
                            // BearbeitungsTyp 3 and Bahnkorrektur 3.
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 3;    //Fräsen rechts
                        }
                    }
                }//Ende der Innenbearbeitung
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 2)          //<Mittellinienbearbeitung>
                {
                    // Centre-line work does not read TascheMitInseln, so a pocket record chosen
                    // with index 2 still gets code 4.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 4;   //Mittellinienbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)         //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)  		//<Fräsen links>
                    {
                        // Under centre-line work, the side choices map to 4 and 5 rather than 2
                        // and 3. Example: cboBearbeitung 2 with cboBahnkorrektur 1 stores
                        // BearbeitungsTyp 4 and Bahnkorrektur 4.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;    //Fräsen links
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)  		//<Fräsen rechts>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;    //Fräsen rechts
                    }
                }
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 3)  		//<keine Fräsbearbeitung>
                {
                    // Index 3 stores 5 without reading TascheMitInseln, which is the same
                    // BearbeitungsTyp that index 0 gives on a pocket record. Only Bahnkorrektur
                    // index 0 is handled here, so other indices keep the previous Bahnkorrektur.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)     		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 4)  		//<Ausschneiden>
                {
                    // Index 4 stores 6, the value index 1 gives on a pocket record. An index above
                    // 4 matches no branch and leaves BearbeitungsTyp unchanged, apart from the
                    // range reset below.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)     		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
                // This line runs after the index branches, so it overrides them. A SelectedIndex
                // of -1, which a WinForms combo box reports when nothing is selected, matches none
                // of the tests above. This line then writes 0 instead of keeping the old code. The
                // same bounds, below 0 or above 999, are used in every branch of the method.
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0 ;
                // This reset does not depend on cboBearbeitung. Example: cboBearbeitung at 2 and
                // cboBahnkorrektur at -1 end with BearbeitungsTyp 4 and Bahnkorrektur 0.
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //-----------------------------------------------------------------------------------------
            }//Ende Geraden_Bearbeitung
              //-------------------------------------------------------------------------

          //-------------------------------------------------------------------------
            else if (einsteppbare_Geraden_Bearbeitung || Langloch_Bearbeitung) {
                //********************************************************************************************************************************************************
                //Speicherung der gesetzten Technologiedaten
                //-----------------------------------------------------------------------------------------------------------
                //******************************************************************************
                //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)        		//<Nach Vorschrift>
                {
                    // This branch serves Typ 3 and Typ 17, or their drawing buttons on index 0. It
                    // handles only cboBearbeitung indices 0 and 1, so any other valid index writes
                    // nothing and keeps both stored codes. On the outer path without a pocket, the
                    // side choices give 4 and 5, not the 2 and 3 of the Geraden branch.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)              //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6; //Tasche mit Inseln
                        }
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)             //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1; //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)       //<Fräsen links>
                        {
                            // Example: cboBearbeitung 0, no pocket and cboBahnkorrektur 1 store
                            // BearbeitungsTyp 1 and Bahnkorrektur 4.
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4; //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)       //<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5; //Fräsen rechts
                        }
                    }
                }                                               //Ende der Außenbearbeitung
                  //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 1)  		//<Innenbearbeitung>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                    else {
                        // Inner work without a pocket stores 2, and only Bahnkorrektur index 0 is
                        // handled, writing 6. Side choices 1 and 2 keep the previous
                        // Bahnkorrektur. Example: index 1, no pocket and Bahnkorrektur index 0
                        // store BearbeitungsTyp 2 and Bahnkorrektur 6.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 2;  //Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                }//Ende der Innenbearbeitung
                  //-----------------------------------------------------------------------------------------
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                // The two resets are checked separately, so a missing correction choice clears
                // only Bahnkorrektur. Example: cboBearbeitung 0, no pocket and cboBahnkorrektur -1
                // store BearbeitungsTyp 1 and Bahnkorrektur 0.
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //********************************************************************************************************************************************************

            }//Ende e_Geraden_Bearbeitung

            //-------------------------------------------------------------------------

            else if (Kreis_Bearbeitung) {
                //********************************************************************************************************************************************************
                //Speicherung der gesetzten Technologiedaten
                //-----------------------------------------------------------------------------------------------------------
                //******************************************************************************
                //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)       	//<Nach Vorschrift>
                {
                    // This branch handles Typ 4, or the circle button on index 0. Its mapping
                    // equals the Langloch branch case by case: indices 0 and 1 only, outer side
                    // choices 4 and 5, and inner code 2 with Bahnkorrektur 6. Centre-line, index 3
                    // and index 4 are not handled for circles, so those selections leave the
                    // stored values unchanged.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)        //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6; //Tasche mit Inseln
                        }
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)        	//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;       //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)   	//<Fräsen links>
                        {
                            // Example: a circle with cboBearbeitung 0, no pocket and
                            // cboBahnkorrektur 1 stores BearbeitungsTyp 1 and Bahnkorrektur 4.
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;       //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)   	//<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;       //Fräsen rechts
                        }
                    }
                }                                           //Ende der Außenbearbeitung
                    //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 1)  	//<Innenbearbeitung>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)          //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                    else {
                        // For circles, inner work without a pocket writes no Bahnkorrektur for
                        // side choices 1 and 2; only index 0 leads to a write.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 2;     //Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                }//Ende der Innenbearbeitung
                    //-----------------------------------------------------------------------------------------
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
            }//Ende Kreis_Bearbeitung

            //-------------------------------------------------------------------------

            else if (Bogen_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)        		//<Nach Vorschrift>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)              //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6; //Tasche mit Inseln
                        }
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)             //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1; //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)       //<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 2; //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)       //<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 3; //Fräsen rechts
                        }
                    }
                }                                               //Ende der Außenbearbeitung
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 1)  		//<Innenbearbeitung>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                    else {
                        // Example: an arc with cboBearbeitung 1, no pocket and cboBahnkorrektur 1
                        // stores BearbeitungsTyp 3 and Bahnkorrektur 2.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 3;  //Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)  		//<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 2;    //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)  		//<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 3;    //Fräsen rechts
                        }
                    }
                }//Ende der Innenbearbeitung
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 2)          //<Mittellinienbearbeitung>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 4;   //Mittellinienbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)         //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)  		//<Fräsen links>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;    //Fräsen links
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)  		//<Fräsen rechts>
                    {
                        // Example: an arc with cboBearbeitung 2 and cboBahnkorrektur 2 stores
                        // BearbeitungsTyp 4 and Bahnkorrektur 5, whatever TascheMitInseln holds.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;    //Fräsen rechts
                    }
                }
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 3)  		//<keine Fräsbearbeitung>
                {
                    // As in the line branch, index 3 writes 5 without reading TascheMitInseln.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)     		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 4)  		//<Ausschneiden>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)     		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
                // If neither box has a selection, both fields end as 0 even when the record held
                // other codes before.
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //-----------------------------------------------------------------------------------------
            }//Ende Bogen_Bearbeitung
              //-------------------------------------------------------------------------

            //-------------------------------------------------------------------------

            else if (Polygon_Bearbeitung || Interpolationskurve_Bearbeitung || Approximationskurve_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)        		//<Nach Vorschrift>
                {
                    // This branch is shared by Typ 6, 14 and 15. Its codes equal those of the
                    // Geraden and Bogen branches for all five cboBearbeitung indices.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)              //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6; //Tasche mit Inseln
                        }
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)             //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1; //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)       //<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 2; //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)       //<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 3; //Fräsen rechts
                        }
                    }
                }                                               //Ende der Außenbearbeitung
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 1)  		//<Innenbearbeitung>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                    else {
                        // Example: a polygon or curve with cboBearbeitung 1, no pocket and
                        // cboBahnkorrektur 0 stores BearbeitungsTyp 3 and Bahnkorrektur 1. A
                        // circle given the same selection stores 2 and 6.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 3;  //Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    			//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)  		//<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 2;    //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)  		//<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 3;    //Fräsen rechts
                        }
                    }
                }//Ende der Innenbearbeitung
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 2)          //<Mittellinienbearbeitung>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 4;   //Mittellinienbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)         //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)  		//<Fräsen links>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;    //Fräsen links
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)  		//<Fräsen rechts>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;    //Fräsen rechts
                    }
                }
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 3)  		//<keine Fräsbearbeitung>
                {
                    // For index 3, a polygon stores 5 and, with Bahnkorrektur index 0, stores 6.
                    // Other Bahnkorrektur indices keep the old value.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)     		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
              //-----------------------------------------------------------------------------------------
                else if (cboBearbeitung.SelectedIndex == 4)  		//<Ausschneiden>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)     		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //-----------------------------------------------------------------------------------------
            }//Ende Polygon_Bearbeitung
              //-------------------------------------------------------------------------

            else if (Punkt_Bearbeitung || Punkt_Liste_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)          //<Bohren>
                {
                    // For Typ 12 and 13, indices 0, 1 and 2 of cboBearbeitung map to 19, 20 and
                    // 21, and TascheMitInseln is not read. An index above 2 writes nothing.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 19; //<Bohren>
                }
                else if (cboBearbeitung.SelectedIndex == 1)     //<Senken>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 20; //<Senken>
                }
                else if (cboBearbeitung.SelectedIndex == 2)    //<Animation>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 21; //<Animation>
                }
                // Bahnkorrektur is decided apart from the chosen operation. Index 0 writes 1 for
                // any operation, and any other valid index leaves the old value. Example:
                // cboBearbeitung 1 with cboBahnkorrektur 0 stores BearbeitungsTyp 20 and
                // Bahnkorrektur 1.
                if (cboBahnkorrektur.SelectedIndex == 0)        //<Nach Vorschrift>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                }
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                // As elsewhere, a missing selection in either box stores 0 in the matching field
                // only.
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //-----------------------------------------------------------------------------------------

            }//Ende Punkt_Bearbeitung_
              //-------------------------------------------------------------------------

            else if (Gravurtext_MaxEz_Bearbeitung || Gravurtext_MaxMz_Bearbeitung || Gravurtext_Bogen_MaxEz_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)          //<Fräsen>
                {
                    // The branch shared by Typ 7, 8 and 11 handles only cboBearbeitung index 0,
                    // storing 1, and then only Bahnkorrektur index 0, storing 1. Any other valid
                    // selection keeps the stored codes.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //nicht im UI für diesen Geometryptyp

                    if (cboBahnkorrektur.SelectedIndex == 0)            //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                    }
                }if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                // The BearbeitungsTyp reset that precedes this line shares its line with the
                // closing brace of the index-0 block, but it stands outside that block. Both
                // resets therefore run on every call that reaches this branch.
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //-----------------------------------------------------------------------------------------

            }//Ende Gravurtext_MaxEz_Bearbeitung

              //-------------------------------------------------------------------------
            else if (Gravurtext_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)  		//<nach Vorschrift>
                {
                    // For Typ 9, the three cboBearbeitung indices mean something different from
                    // the contour branches. Index 0 stores 1 with side choices 4 and 5, index 1
                    // stores 5, and index 2 stores 6. TascheMitInseln is not read anywhere in this
                    // branch.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)    		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)   	//<Fräsen links>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;    //Fräsen links
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)   	//<Fräsen rechts>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;    //Fräsen rechts
                    }
                }

                else if (cboBearbeitung.SelectedIndex == 1)  	//<Mittellinienbearbeitung>
                {
                    // Example: cboBearbeitung 1 with cboBahnkorrektur 0 stores BearbeitungsTyp 5
                    // and Bahnkorrektur 6. With cboBahnkorrektur 1, only BearbeitungsTyp changes.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //TascheMitInseln

                    if (cboBahnkorrektur.SelectedIndex == 0)  	//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //TascheMitInseln
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 2)  	//<keine Fräsbearbeitung>
                {
                    // Index 2 stores 6 and, for Bahnkorrektur index 0, also 6. An index above 2
                    // writes nothing apart from the resets.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //6: 2D Gravurtext

                    if (cboBahnkorrektur.SelectedIndex == 0)  	//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //TascheMitInseln
                    }
                }
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //********************************************************************************************************************************************************
            }//Ende Gravurtext_Bearbeitung
              //-------------------------------------------------------------------------

            else if (Gravurtext_Bogen_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)  		//<nach Vorschrift>
                {
                    // The branch for Typ 10 repeats the Typ 9 mapping case for case, with index 0
                    // giving 1 and side choices 4 and 5, index 1 giving 5, and index 2 giving 6.
                    // The blocks are separate copies, so a change to one does not reach the other.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)    		//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)    	//<Fräsen links>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;    //Fräsen links
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)   	//<Fräsen rechts>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;    //Fräsen rechts
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 1)  	//<Mittellinienbearbeitung>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //TascheMitInseln

                    if (cboBahnkorrektur.SelectedIndex == 0)  	//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //TascheMitInseln
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 2)  	//<keine Fräsbearbeitung>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //6: 2D Gravurtext

                    if (cboBahnkorrektur.SelectedIndex == 0)  	//<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //TascheMitInseln
                    }
                }
                // Same reset rule: a box showing no selection stores 0 for its field, whatever the
                // other box holds.
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //********************************************************************************************************************************************************
            }//Ende Gravurtext_Bogen_Bearbeitung
              //-------------------------------------------------------------------------

            else if (STL_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung des gesetzten Operationsaufrufs
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)          //<Oberflächenbearbeitung>
                {
                    // The Typ 101 branch stores 8 or 9 and reads cboBahnkorrektur by its labels
                    // for one, two or three sides. Indices 0, 1 and 2 map to 9, 10 and 11 under
                    // both operations. Example: cboBearbeitung 1 and cboBahnkorrektur 2 store
                    // BearbeitungsTyp 9 and Bahnkorrektur 11.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 8;   //Oberflächenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)         //<Einseitig>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 9;    //Einseitig
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1)         //<Zweiseitig>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 10;    //Zweiseitig
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)         //<Dreiseitig>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 11;    //Dreiseitig
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 1)     //<Tiefengravur>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 9;  //Tiefengravur
                    if (cboBahnkorrektur.SelectedIndex == 0)        //<Einseitig>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 9;    //Einseitig
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 1) //<Zweiseitig>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 10;    //Zweiseitig
                    }
                    else if (cboBahnkorrektur.SelectedIndex == 2)   //<Dreiseitig>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 11;    //Dreiseitig
                    }
                }
                // Indices above 1 for the operation, or above 2 for the sides, match nothing and
                // keep the old codes. Only -1 or values above 999 are turned into 0.
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //-----------------------------------------------------------------------------------------

            }//Ende STL_Bearbeitung
              //-------------------------------------------------------------------------

            else if (Gewinde_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)      //<Fräsen>
                {
                    // The Typ 49 branch handles cboBearbeitung index 0 only, storing 18, and then
                    // Bahnkorrektur index 0, storing 6. Other valid indices of either box keep the
                    // previous values.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 18;    //Gewindefräsen

                    if (cboBahnkorrektur.SelectedIndex == 0)  //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                    }
                }
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //*********************************************************************************************************************************************************
            }//Ende Gewinde_Bearbeitung
              //-------------------------------------------------------------------------

              //-------------------------------------------------------------------------

            else if (Generische_Bearbeitung) {
                // Typ 52 reaches this branch only through a positive Objektnummer. Index 0 stores
                // 1 and index 1 stores 3, and in both cases only Bahnkorrektur index 0 is handled,
                // writing 1. TascheMitInseln is not read.
                if (cboBearbeitung.SelectedIndex == 0)       	//<Nach Vorschrift>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)        //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;       //ohne Bahnkorrektur
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 1)    //<Innenbearbeitung>
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 3;     //Innenbearbeitung

                    if (cboBahnkorrektur.SelectedIndex == 0)        //<Nach Vorschrift>
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;       //ohne Bahnkorrektur
                    }
                }
                // Example: cboBearbeitung 1 with cboBahnkorrektur -1 stores BearbeitungsTyp 3 and
                // Bahnkorrektur 0.
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
            }//Ende Generische Technologiedaten

              //-------------------------------------------------------------------------
              //-------------------------------------------------------------------------

            else if (Ellipse_Bearbeitung) {
            //********************************************************************************************************************************************************
            //Speicherung der gesetzten Technologiedaten
            //-----------------------------------------------------------------------------------------------------------
            //******************************************************************************
            //******************************************************************************
                if (cboBearbeitung.SelectedIndex == 0)        	//<Nach Vorschrift>
                {
                    // The Typ 18 branch has the same mapping as the circle branch: pocket codes 5
                    // and 6, outer side choices 4 and 5, inner code 2 with Bahnkorrektur 6, and no
                    // handling of indices 2 to 4.
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 5;  //Tasche mit Inseln Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)        //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6; //Tasche mit Inseln
                        }
                    }
                    else {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;  //Außenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)      //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;    //ohne Bahnkorrektur
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 1)   	//<Fräsen links>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 4;    //Fräsen links
                        }
                        else if (cboBahnkorrektur.SelectedIndex == 2)   	//<Fräsen rechts>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 5;    //Fräsen rechts
                        }
                    }
                }
                else if (cboBearbeitung.SelectedIndex == 1)    		//<Innenbearbeitung>
                {
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.TascheMitInseln) {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 6;  //Tasche mit Inseln Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)          //<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                    else {
                        // Example: an ellipse with cboBearbeitung 1, TascheMitInseln false and
                        // cboBahnkorrektur 0 stores BearbeitungsTyp 2 and Bahnkorrektur 6. Side
                        // choice 1 or 2 would leave Bahnkorrektur unchanged.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 2;  //Innenbearbeitung

                        if (cboBahnkorrektur.SelectedIndex == 0)    		//<Nach Vorschrift>
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;    //Tasche mit Inseln
                        }
                    }
                }
                if (cboBearbeitung.SelectedIndex < 0 || cboBearbeitung.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 0;
                // This is the last write of the method. If the ellipse branch was not taken, no
                // other branch follows, and the method simply returns.
                if (cboBahnkorrektur.SelectedIndex < 0 || cboBahnkorrektur.SelectedIndex > 999) DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 0;
                //********************************************************************************************************************************************************
            }//Ende Ellipse_Bearbeitung

        }
    }
}
