/*
 * Moves the machining direction (Bearbeitungsrichtung) between the stored technology data and the
 * combo box cboBearbeitungsrichtung, and resets the technology input fields. The two display
 * methods fill the combo box with a label pair chosen by operating mode (Betriebsmode,
 * ActivePlane) and machining type, then select the entry that matches the stored numeric code. The
 * two save methods read SelectedIndex back and write the matching code into A.CAD_Daten. The group
 * display reads A.CAD_Groups and puts a "*" entry first, so its indices sit one higher than in the
 * object display. A save only gives the right code if the combo box was last filled by
 * BearbeitungsrichtungZuweisen for the same object, because each index has a meaning only under
 * that item layout.
 */
using System;
using System.Windows.Forms;

using DAT;
using Sprache_nccad;
using ResNccad;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : Form
    {
        #region Variable




        #endregion


        /// <summary>
        /// Die Bearbeitungsrichtung der aktuell gewählten Gruppe wird angezeigt
        /// </summary>
        public void GruppenTech_Bearbeitungsrichtung_anzeigen()
        {

            // Index of the selected group. Group technology is kept per group and per plane in
            // CAD_Groups[FileNr][group, ActivePlane], so one group can carry different directions
            // on different planes.
            int i = A.CAD_Group_Select;
            // These modes use the turning-style label pairs. Mode 3 lands here only for planes
            // above 1; plane 1 goes to the milling branch below. A mode that matches neither
            // branch (for example mode 3 with ActivePlane below 1) leaves the combo box untouched,
            // still showing whatever the previous call put there.
            if (A.File_Data[A.FileNr].Betriebsmode == 1 || A.File_Data[A.FileNr].Betriebsmode == 4 //Drehen, ZIS
                || (A.File_Data[A.FileNr].Betriebsmode == 3 && A.File_Data[A.FileNr].ActivePlane > 1) //Fraesen A oder B Ebene
                || A.File_Data[A.FileNr].Betriebsmode == 6) //MAGL
            {
                // Clearing the items also resets SelectedIndex to -1, so a stored code that
                // matches no case below leaves no entry selected.
                cboBearbeitungsrichtung.Items.Clear();

                // In the group view the "*" entry takes index 0, which moves every real direction
                // to index 1 or 2. The object view in BearbeitungsrichtungZuweisen has no such
                // entry and uses 0 and 1.
                cboBearbeitungsrichtung.Items.Add("*");

                // Type 18 is stored with codes 6 and 7 instead of 0 and 1. These are the same
                // codes Bearbeitungsrichtung_speichern writes for it.
                if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 18) //Gewindefräsen
                {
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973)); //Innen
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972)); //Aussen


                    // Code 6 maps to index 1 and code 7 to index 2. There is no else branch here,
                    // so any other code leaves nothing selected.
                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 6)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 7)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                }
                else
                {
                    // Every other type in these modes uses codes 0 and 1 for the two directions.
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3925)); //drehen in +x
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3924)); //drehen in -x

                    // Example: stored code 1 selects index 2, the second label after "*". Codes
                    // other than 0 and 1 leave the selection at -1.
                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 0)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 1)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                }
            }
            else if (A.File_Data[A.FileNr].Betriebsmode == 2 //Bohren-Fräsen, 
                || (A.File_Data[A.FileNr].Betriebsmode == 3 && A.File_Data[A.FileNr].ActivePlane == 1) //Fraesen C Ebene
                || A.File_Data[A.FileNr].Betriebsmode == 5) //DPP
            {
                cboBearbeitungsrichtung.Items.Clear();

                // If the type matches none of the branches below, the list ends up holding only
                // "*" with nothing selected.
                cboBearbeitungsrichtung.Items.Add("*");

                // Types 10, 11, 13 and 14 share code 2 for the first label and code 3 for the
                // second. This matches what Bearbeitungsrichtung_Drehen_speichern writes for them.
                if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 10) //Kontur fräsen
                {
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 2)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 3)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                    else
                    {
                        // Unlike the turning branch, an unknown code here falls back to index 1,
                        // so the first real direction is shown instead of an empty selection.
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }
                else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 11) //Kontur rille
                {
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 2)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 3)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                    else
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }
                else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 12) //Taschen
                {
                    // Type 12 has its own code pair, 4 and 5, instead of 2 and 3. Example: stored
                    // code 5 selects index 2 here and index 1 in the object view.
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH322")); //gleichlauf
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH323"));//gegenlauf

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 4)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 5)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                    else
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }
                else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 13 || A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 14)
                {
                    // 13-Spiralfräsen, 14-Spiralfräsen mit Kontur
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 2)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 3)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                    else
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }

                else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 16)
                {
                    // Types 16 and 17 offer only one direction, so the list holds just "*" and
                    // this label. Only code 2 selects it; any other code leaves nothing selected.
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 2)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }
                else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 17)
                {
                    // Type 17 behaves exactly like type 16 in this view.
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 2)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }

                else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 15)
                {
                    // Type 15 uses the same label pair and the same codes 6 and 7 as type 18. It
                    // falls back to index 1 in the same way as types 10 to 14.
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973)); //Innen
                    cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972)); //Aussen

                    if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 6)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                    else if (A.CAD_Groups[A.FileNr][i, A.File_Data[A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung == 7)
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 2;
                    }
                    else
                    {
                        cboBearbeitungsrichtung.SelectedIndex = 1;
                    }
                }

            }
        }

        /// <summary>
        /// Die Bearbeitungsrichtung wird dem aktuell editierten Tool zugewisen
        /// </summary>
        /// <param name="Objektnummer"></param>
        public void BearbeitungsrichtungZuweisen(int Objektnummer)
        {

            // Same mode split as in GruppenTech_Bearbeitungsrichtung_anzeigen. The object view
            // lists only real directions, so indices 0 and 1 stand directly for the two codes of
            // each type.
            if (A.File_Data[A.FileNr].Betriebsmode == 1 || A.File_Data[A.FileNr].Betriebsmode == 4 //Drehen, ZIS
                || (A.File_Data[A.FileNr].Betriebsmode == 3 && A.File_Data[A.FileNr].ActivePlane > 1) //Fraesen A oder B Ebene
                || A.File_Data[A.FileNr].Betriebsmode == 6) //MAGL
            {
                cboBearbeitungsrichtung.Items.Clear();

                // A negative object number means there is no stored object to read. The label pair
                // is then chosen by which tool button is checked on myMaster, and the first entry
                // is preselected.
                if (Objektnummer < 0)
                {
                    if (myMaster.btnCADGewinde.Checked)
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973)); //Innen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972)); //Aussen
                    }
                    else
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3925)); //drehen in +x
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3924)); //drehen in -x
                    }

                    // Only the selection is set here; no object data is written, because no object
                    // exists yet.
                    cboBearbeitungsrichtung.SelectedIndex = 0;
                }
                else
                {

                    // For an existing object the type and code are read from
                    // A.CAD_Daten[FileNr][Objektnummer], so Objektnummer must be a valid index
                    // into that list.
                    if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 18) //Gewindefräsen
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973)); //Innen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972)); //Aussen

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 6)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 7)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                        else
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0; //gesetzt,da Drehen innen/außen in Objekt gespeichert wird
                            // This branch writes as well as reads. A type 18 object holding any
                            // code other than 6 or 7 (for example a 0 left over from another type)
                            // is rewritten to 6. It then agrees with the preselected first entry
                            // even if no save follows.
                            A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 6;
                            
                        }
                    }
                    else
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3925)); //drehen in +x
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3924)); //drehen in -x

                        // Codes other than 0 and 1 get no selection. Unlike the type 18 case, the
                        // stored value is left as it is.
                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 0)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 1)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                    } 
                }
            }
            else if (A.File_Data[A.FileNr].Betriebsmode == 2 //Bohren-Fräsen, 
                || (A.File_Data[A.FileNr].Betriebsmode == 3 && A.File_Data[A.FileNr].ActivePlane == 1) //Fraesen C Ebene
                || A.File_Data[A.FileNr].Betriebsmode == 5) //DPP
            {
                // After this clear, an existing object whose type matches none of the branches
                // below gets an empty list with SelectedIndex -1.
                cboBearbeitungsrichtung.Items.Clear();
                
                if (Objektnummer < 0)
                {
                    // In the milling modes, the labels for a new object depend on btnCADAbstechen.
                    // When it is checked, the pair used for types 15 and 18 is shown; otherwise
                    // the pair used for types 10 to 14.
                    if (myMaster.btnCADAbstechen.Checked)
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973)); //Innen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972)); //Aussen

                    }
                    else
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen
                    }

                    cboBearbeitungsrichtung.SelectedIndex = 0;
                }
                else
                {
                    // Each type below mirrors the group view with indices one lower, and an
                    // unknown code falls back to index 0. Only types 16 and 17 leave an unknown
                    // code unselected.
                    if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 10) //Kontur fräsen
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 2)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 3)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                        else
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                    }

                    else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 11) //Kontur rille
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 2)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 3)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                        else
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                    }
                    else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 12) //Taschen
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH322")); //gleichlauf
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH323"));//gegenlauf

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 4)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 5)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                        else
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                    }
                    else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 13 || A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 14)
                    {
                        // 13-Spiralfräsen, 14-Spiralfräsen mit Kontur
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));//Aussen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH314"));//Innen

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 2)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 3)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                        else
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                    }
                    else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 16)
                    {
                        // Only one item exists, so index 0 is the only possible selection. It is
                        // made only when the code is 2.
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 2)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }

                    }
                    else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 17)
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText("WH313"));

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 2)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                    }
                    else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 15)
                    {
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3973)); //Innen
                        cboBearbeitungsrichtung.Items.Add(TexteNccad.GetText(3972)); //Aussen

                        if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 6)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        }
                        else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung == 7)
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 1;
                        }
                        else
                        {
                            cboBearbeitungsrichtung.SelectedIndex = 0;
                        } 
                    }
                }
            } 
        }

        /// <summary>
        /// Speichern der Bearbeitungsrichtung beim Fräsen Drehen im objekt 
        /// </summary>
        /// <param name="Objektnummer"></param>
        public void Bearbeitungsrichtung_Drehen_speichern(int Objektnummer)
        {

            // This is the inverse of the milling branch of BearbeitungsrichtungZuweisen. Types 10,
            // 13 and 14 store index 0 as code 2 and index 1 as code 3. Example: if the user picks
            // the second entry for a type 13 object, code 3 is written and shown again at index 1
            // next time. Type 18 and unlisted types are not handled here, so their code stays as
            // it is.
            if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 10
                || A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 13
                || A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 14) //Kontur fräsen
            {
                
                // A SelectedIndex of -1 (nothing selected) matches neither test, so the stored
                // code stays unchanged. The same holds in every branch of this method.
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 2;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 3;
                }
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 12) //Taschen
            {
                // Type 12 writes 4 or 5, the codes both display methods expect for it.
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 4;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 5;
                }
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 11) //Kontur Rille
            {
                // Type 11 repeats the 2/3 mapping used for type 10.
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 2;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 3;
                }
            }
            else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 16
                  || A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 17)
            {
                // With a single entry only index 0 has a meaning, and it always yields code 2.
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 2;
                }

            }

            else if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 15) 
            {
                // Type 15 writes 6 or 7, matching the codes both display methods check for it.
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 6;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 7;
                }
            }
            
        }
        /// <summary>
        /// Speichern der Bearbeitungsrichtung im Objekt 
        /// </summary>
        /// <param name="Objektnummer"></param>
        public void Bearbeitungsrichtung_speichern(int Objektnummer)
        {

            // This is the counterpart of the turning branch of BearbeitungsrichtungZuweisen: type
            // 18 stores index 0 and 1 as 6 and 7. Every other type, milling types included, gets 0
            // or 1. The choice between this method and Bearbeitungsrichtung_Drehen_speichern
            // therefore decides which code set is written.
            if (A.CAD_Daten[A.FileNr][Objektnummer].Technologie.BearbeitungsTyp == 18) //Gewindefräsen
            {
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 6;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 7;
                }
            }
            else
            {
                // Example: index 1 writes code 1, which the display methods later show as the
                // second direction label.
                if (cboBearbeitungsrichtung.SelectedIndex == 0)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 0;
                }
                else if (cboBearbeitungsrichtung.SelectedIndex == 1)
                {
                    A.CAD_Daten[A.FileNr][Objektnummer].Technologie.Bearbeitungsrichtung = 1;
                } 
            }
        }

        /// <summary>
        /// Reset aller Bearbeitungsdatenfelder
        /// </summary>
        public void Technologie_Datenfelder_zuruecksetzen()
        {

            int i;


            // The before and after relay check box arrays on frmMaster are accessed at indices 0
            // to 7, so each must hold at least eight boxes.
            for (i = 0; i <= 7; i++)
            {
                frmMaster.cboRelaisNach[i].Checked = false;
                frmMaster.cboRelaisVor[i].Checked = false;
            }
            // The reset also switches the technology tab control back to the machining page.
            tabctrlTechno.SelectedTab = tabpageTechnoBearbeitung;

            // Each of the eight low bits of RelaisVor and RelaisNach drives one check box, with
            // inverted sense: a set bit unchecks the box and a clear bit checks it. Example:
            // RelaisVor = 5 (bits 0 and 2) leaves boxes 0 and 2 unchecked and checks boxes 1 and 3
            // to 7. Bits above 7 are ignored.
            for (i = 0; i <= 7; i++)
            {
                // (int)Math.Pow(2, i) gives the single-bit masks 1, 2, 4 up to 128. The comparison
                // is true only when that one bit is set in the mask.
                if ((frmMaster.RelaisVor & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i))
                    frmMaster.cboRelaisVor[i].Checked = false;
                else
                    frmMaster.cboRelaisVor[i].Checked = true;
                if ((frmMaster.RelaisNach & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i))
                    frmMaster.cboRelaisNach[i].Checked = false;
                else
                    frmMaster.cboRelaisNach[i].Checked = true;
            }

            for (i = 0; i <= 7; i++)
            {
                frmMaster.cbxDinVorOffen[i].Checked = false;
                frmMaster.cbxDinVorGeschl[i].Checked = false;
                frmMaster.cbxDinNachOffen[i].Checked = false;
                frmMaster.cbxDinNachGeschl[i].Checked = false;
            }

            // The four DIN masks follow the same inverted rule as the relay masks: a set bit gives
            // an unchecked box, a clear bit a checked one.
            for (i = 0; i <= 7; i++)
            {
                if ((frmMaster.DinVorOffen & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i))
                    frmMaster.cbxDinVorOffen[i].Checked = false;
                else
                    frmMaster.cbxDinVorOffen[i].Checked = true;
                if ((frmMaster.DinVorGeschl & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i))
                    frmMaster.cbxDinVorGeschl[i].Checked = false;
                else
                    frmMaster.cbxDinVorGeschl[i].Checked = true;
                if ((frmMaster.DinNachOffen & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i))
                    frmMaster.cbxDinNachOffen[i].Checked = false;
                else
                    frmMaster.cbxDinNachOffen[i].Checked = true;
                if ((frmMaster.DinNachGeschl & (int)Math.Pow(2, i)) == (int)Math.Pow(2, i))
                    frmMaster.cbxDinNachGeschl[i].Checked = false;
                else
                    frmMaster.cbxDinNachGeschl[i].Checked = true;
            }
            // Text fields are reset to fixed default strings. Feed, safety distance, pulse
            // distance and the U and B feeds get "5", both overlap factors get "50", txtNullpunkt
            // gets "2", and the rest get "0".
            txtToolDurchmesser.Text = "0";
            this.txtDurchmGewWerkzFase.Text = "0";
            txtToolVorschub.Text = "5";
            txtToolVorschubZ.Text = "5";
            txtToolTiefe.Text = "0";
            txtToolZustellung.Text = "0";
            txtToolSchlichtenUebermass.Text = "0";
            this.cbxMitSchlichtgang.Checked = false;
            this.tbxSchlichtHoehe.Text = "0";
            this.tbxDrehzahlSchlichten.Text = "0";
            this.tbxVorschubSchlichten.Text = "0";
            txtSicherheitsabstand.Text = "5";
            txtSichAbstZ.Text = "5";
            txtVersatz.Text = "0";
            txtWinkel.Text = "0";
            txtUeberlFaktor.Text = "50";
            txtSchlichhoehe.Text = "0";
            txtRueckstellmass.Text = "0";
            chkStopHandb.Checked = false;
            chkTiefenregelung.Checked = false;
            chkTascheMitInseln.Checked = false;
            chkPulsfktAktiv.Checked = false;
            txtPulsabstand.Text = "5";
            txtZNullpunktVersch.Text = "0";
            // The chained assignment gives both fields the same "0".
            txtDrehzahlUAchseSchruppen.Text = txtDrehzahlUAchseSchlichten.Text = "0";
            chkHelix.Checked = false;
            chkAnAbfahren.Checked = false;
            txtUeberlappfakEintauchen.Text = "50";
            chkNullpunkt.Checked = false;
            chkAchsentausch.Checked = false;
            txtVorschubU.Text = "5";
            txtWinkelU.Text = "0";
            txtNullpunkt.Text = "2";
            txtVorschubB.Text = "5";
            txtWinkelB.Text = "0";



            // Unlike the relay and DIN boxes, the dosing relay boxes are only cleared, not
            // reloaded from a mask.
            for (i = 0; i <= 7; i++)
            {
                frmMaster.cboDosRelVor[i].Checked = false;
            }

            txtDosierZeit.Text = "0";
            txtDWarteZeit.Text = "0";
            txtReduzierwert.Text = "0";
            txtVerweilzeit.Text = "0";
            // The tool list is reloaded last, so it reflects the current tools before the first
            // entry is chosen.
            Werkzeuge_einlesen_in_Auswahlbox();
            // The first tool is selected only if cboTool can take focus, which in WinForms
            // requires, among other things, that it is visible and enabled. When it can, the
            // reloaded list must hold at least one item, because setting index 0 on an empty combo
            // box throws ArgumentOutOfRangeException.
            if (cboTool.CanFocus) cboTool.SelectedIndex = 0;
        }
    }
}
