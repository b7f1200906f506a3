/*
 * Applies a group's machining settings to one CAD object in the active file. The single method
 * reads the group record at the given group number and the file's active plane. It then picks a
 * branch by the object's Typ code and, inside that branch, by the group's BearbeitungsTyp. Each
 * object kind accepts only certain machining types, and each accepted type only certain
 * path-correction values. An accepted type is copied; a correction outside the allowed set leaves
 * the object's earlier value in place; a type that is not accepted falls back to a fixed default
 * pair. All state lives in the shared DAT.A structures, so the outcome depends on FileNr and
 * ActivePlane at the moment of the call.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Timers;
using OpenGLSharp;
using CmodSTL;
using DRATAVAN;
using STRUDAT;
using INTERPRETER;
using CM_M;
using AForge.Video.DirectShow;
using AForge.Video;
namespace nccad
{
    public partial class frmTechnologiedateneditor_erw
    {

        /// <summary>
        /// Copies BearbeitungsTyp and Bahnkorrektur from group Gruppennummer on the active plane to
        /// object Objektnummer in the current file, filtered by the object's Typ. It returns
        /// nothing; its only effect is the write into DAT.A.CAD_Daten. Neither number is
        /// range-checked here, so an out-of-range value fails in the indexer. Typ codes with no
        /// branch below, such as 11 or 16, leave the object untouched.
        /// </summary>
        public void BearbeitungBahnkorrektur_zu_Gruppenelementen(int Objektnummer, int Gruppennummer)
        {
            // A group type of -1 leaves before any write, so the object keeps both of its current
            // values. Every other group type, including values no branch lists, goes on to the
            // dispatch and may end in a default.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == -1) return;

            //Konturelement
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 02)
            {
                //Innenseite
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Contour element, Typ 2, with group type 1. The type is written before the
                    // correction check, so the object's type changes even when the correction
                    // below is rejected.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Types 1 and 3 on a contour accept only corrections 1, 2 and 3. Example:
                    // group 1/4 gives the object type 1 while its earlier correction stays, so the
                    // object's pair can differ from the group's.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)
                    {
                        // There is no else, so a rejected correction is dropped rather than reset
                        // to a default.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Aussenseite
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)
                {
                    // Type 3 follows the type-1 pattern: copy the type, then filter the
                    // correction.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Same accepted set, 1 to 3, as the type-1 branch.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)
                    {
                        // Example: group 3/2 gives the contour 3/2; group 3/6 gives type 3 with
                        // the contour's old correction.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //fräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)
                {
                    // Type 4 on a contour is copied unchanged, but its correction filter uses a
                    // different set.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Type 4 accepts corrections 1, 4 and 5 instead of 1, 2 and 3. Example: group
                    // 4/2 yields object type 4 with the object's old correction, while group 4/5
                    // yields 4/5.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schrupptasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    // Pocket types 5 and 6 are copied, and correction 6 is the only value that
                    // passes for them.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Any other correction, such as 1, is ignored, so after this branch the object
                    // may carry type 5 with a correction left from an earlier assignment.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schlichttasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                {
                    // Type 6 mirrors the type-5 branch, with the same single accepted correction.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: group 6/6 gives the contour 6/6; group 6/3 gives type 6 and keeps
                    // the old correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // Any group type other than 1, 3, 4, 5 and 6, for example 2 or 19, replaces
                    // both values with the pair 1/1. Unlike the branches above, this path writes
                    // the correction unconditionally, overwriting whatever the object held.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }



            //Bohrung 
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 03) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17))
            {
                //Bohren
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Bore objects, Typ 3 or 17, with group type 1: the type is copied and the
                    // correction filtered.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Type 1 on bores uses the set 1, 4, 5, not the contour set 1, 2, 3. Example:
                    // group 1/2 keeps the bore's old correction, while group 1/4 gives 1/4.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Senken
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2)
                {
                    // Type 2 is copied only in the bore and pocket-bore blocks; contours,
                    // polylines and shape blocks send it to their defaults.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Here the correction is copied with no filter, so any value the group holds,
                    // including 0 or 6, reaches the object.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }

                //Taschenfräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    // On bores, type 5 depends on the group's TascheMitInseln flag. When it is
                    // true, type 5 is kept with the 6-only filter; when it is false, the object is
                    // converted to type 2 with correction 6.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        //Schrupptasche mit Inseln
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            // Example: a flagged group 5/6 gives the bore 5/6, while a flagged
                            // group 5/1 gives type 5 and keeps the old correction.
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                    else
                    { //Senken
                        // Without the flag the bore becomes type 2 rather than 5, and its
                        // correction is forced to 6 whatever the group holds. Example: group 5/1
                        // without the flag gives the bore 2/6.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 02;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                    }
                }

                //Schlichttasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                {
                    // Type 6 uses the same flag split as type 5, with the same fallback when the
                    // flag is false.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        //Schlichttasche mit Inseln
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Only correction 6 passes, as in the type-5 branch with the flag set.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                    else
                    { //Senken
                        // This is the same forced 2/6 pair as the type-5 fallback, so unflagged
                        // groups of type 5 and type 6 give bores identical settings.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 02;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                    }
                }

                //fräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)
                {
                    // Group type 4 is not copied to bores: the object gets type 1, while the
                    // correction is still checked against 1, 4 and 5. Example: group 4/5 gives the
                    // bore 1/5, and group 4/2 gives type 1 with the old correction.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    // The filter reads the group's correction, so the substituted type 1 is paired
                    // with the correction the group chose for type 4.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // Unlisted group types, such as 3 or 19, give the bore the default 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Taschenbohrung
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 04) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18))
            {
                //Bohren
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Pocket bores, Typ 4 or 18, repeat the bore rules branch for branch, so the
                    // two blocks give identical results for every group type.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Same set 1, 4, 5 as for plain bores with type 1.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Senken
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2)
                {
                    // Type 2 again copies both values with no filter on the correction.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }


                //Taschenfräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    // Same TascheMitInseln split as for bores: the flag decides between keeping
                    // type 5 and converting to 2/6.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        //Schrupptasche mit Inseln
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Flag set: correction 6 passes, anything else leaves the previous value.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                    else
                    { //Senken
                        // Flag false: the pair is forced to 2/6, independent of the group's
                        // correction.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 02;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                    }
                }

                //Schlichttasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                {
                    // Type 6 with the flag set keeps type 6 and accepts correction 6 only.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        //Schlichttasche mit Inseln
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                    else
                    { //Senken
                        // Flag false: the same 2/6 pair as the type-5 fallback above.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 02;
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                    }
                }

                //fräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)
                {
                    // Type 4 becomes type 1 on pocket bores as well, with corrections 1, 4 and 5
                    // accepted from the group.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // Default pair 1/1 for any other group type, for example 3.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Polylinie
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 05)
            {
                //Innenseite
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Polylines, Typ 5, follow the contour rules exactly. Types 1 and 3 filter on
                    // 1 to 3, type 4 filters on 1, 4 and 5, and types 5 and 6 accept 6 only.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Aussenseite
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)
                {
                    // Type 3 on a polyline is copied, with the same 1 to 3 filter as type 1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //fräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)
                {
                    // Type 4 on a polyline keeps type 4, unlike bores, where it becomes 1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schrupptasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    // Pocket type 5 on a polyline ignores TascheMitInseln; that flag is read only
                    // in the bore and pocket-bore blocks.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schlichttasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                {
                    // Type 6 is copied with the same 6-only filter as type 5.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // Group type 2 lands here for polylines and gives 1/1, since only bore kinds
                    // accept it.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Rechteck, Langloch, Slot
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15))
            {
                //Innenseite
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Rectangle, long hole and slot, Typ 6, 14 and 15, share one block with the
                    // same accepted pairs as contours and polylines.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Aussenseite
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)
                {
                    // Type 3 is copied and its correction filtered on 1 to 3.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //fräsen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4)
                {
                    // Type 4 is copied; corrections 1, 4 and 5 pass.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schrupptasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    // Type 5 is copied with no flag check, unlike on bores.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schlichttasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                {
                    // Type 6 is copied; only correction 6 passes.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // Default 1/1 for group types such as 2 or 19.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Innengravur und Außengravur
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13))
            {
                // Engravings, Typ 12 and 13, accept group types 1, 19, 20 and 21. Types 19 to 21
                // are accepted only in this block; every other object kind sends them to its
                // default.
                if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 20)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 21)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 19))
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Only correction 1 passes for engravings; any other value leaves the object's
                    // previous correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // The engraving default is 19/1 rather than 1/1, so a group of type 3 assigned
                    // to an engraving gives type 19 with correction 1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 19;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Kreis und Ellipse
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8))
            {
                //Innenseite
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Circles and ellipses, Typ 7 and 8, accept only group type 1, and only
                    // correction 1 with it.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: group 1/2 gives a circle type 1 and keeps its old correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Every other group type, including pocket types 5 and 6, becomes 1/1 for
                    // circles and ellipses. Example: group 3/2 gives 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Kreisbogen und Ellipsenbogen
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 10))
            {
                //Innenseite
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Arcs, Typ 9 and 10, accept group types 1, 5 and 6.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Type 1 on arcs has the widest filter in the method: corrections 1, 4, 5 and
                    // 6 all pass. Group 1/6 gives an arc 1/6, whereas a contour would keep its old
                    // correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5 ||
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Taschenfraesen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5)
                {
                    // Type 5 on arcs is copied with the 6-only filter and no TascheMitInseln
                    // check.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Schlichttasche
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6)
                {
                    // Type 6 is copied with the same 6-only filter.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // Types 3 and 4 are not accepted on arcs and fall to 1/1, as do 2 and the
                    // engraving types.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }
            }

            //Oeffner
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 52)
            {
                //Innenseite
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1)
                {
                    // Typ 52 accepts group types 1 and 3, each with correction 1 only.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                //Aussenseite
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3)
                {
                    // Type 3 is handled like type 1: copied, with only correction 1 accepted.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }

                else
                {
                    // The fallback writes the same 1/1 pair as the other defaults. The two
                    // assignments are independent, so their order has no effect.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 01;
                }
            }
        }
    }
}
