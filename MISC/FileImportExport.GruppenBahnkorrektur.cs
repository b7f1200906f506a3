

/*
 * Copies a group's machining type (BearbeitungsTyp) and path correction (Bahnkorrektur) onto one
 * member object, filtered by the member's geometry type. It reads the group's Technologie for the
 * current file and its active plane from the shared DAT.A state, and it writes into the object's
 * Technologie in place without returning anything. Each object type has its own table of accepted
 * group types, and each accepted type has its own set of allowed corrections. An accepted type is
 * always written first and the correction only when it is in that type's set; otherwise the member
 * keeps its old correction. Group types the table does not accept reset the member to type 1 with
 * correction 1 (splines get 19/1), a group type of -1 changes nothing, and object types missing
 * from the chain are left untouched.
 */
namespace MISC
{
    public partial class FileImportExport
    {
        /// <summary>
        /// Diese Routine reicht die Bahnkorrektur und Bearbeitungsart von einer Gruppe an eins ihrer Gruppenelemente oder an alle Objkte der selektierten Gruppe weiter
        /// Beispiel: Gruppe hat als BCK = 1 und die Radius-korrektur (Radiuskorrektur) steht auf 0 (Generalkorrektur)
        /// Hat ein Element dieser Gruppe (noch) eine andere als 1 als BCK und auch noch eine andere Bearbeitungsart als die diesbezüglichen Punkte oben, dann passiert hier nachsfolgendes: Generalkorrektur wird kleine Einhüllende, BCK wird ?? (extrem: mit Bahnkorrektur0 bleibt BCK unverändert)
        /// </summary>

        private static void BearbeitungBahnkorrektur_zu_Gruppenelementen(int Objektnummer, int Gruppennummer)
        {


            // A group type of -1 stops the method before the object type is looked at, so the
            // member keeps both its type and its correction. The group is read at [Gruppennummer,
            // ActivePlane], so the same group number can hold different settings on another plane,
            // and Objektnummer, Gruppennummer and FileNr must all be valid indices into their
            // collections.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == -1)
                return;
            // Object type 2 uses the same table as object types 5, 6, 14 and 15. It accepts group
            // types 1, 3, 4, 5 and 6, and any other value resets the member to 1/1.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2) //Strecke     STRECKE
            {
                // Group types 1 and 3 share one rule on a line: the type is copied unconditionally
                // and the correction only when it is 1, 2 or 3.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    // The type is written before the correction is checked, so a rejected
                    // correction still leaves the new type on the member.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: a group with type 1 and correction 4 gives the member type 1, while
                    // its earlier correction (say 2) stays, so the result is 1/2.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) )
                    {
                        // There is no else here, so no default correction is written when the
                        // group's value is rejected.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3) //Aussenseite
                {
                    // Same handling as group type 1: the type is copied first and the correction
                    // is filtered afterwards.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Only 1, 2 and 3 pass here as well. Example: a group 3/5 leaves the member
                    // with type 3 and its previous correction.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3) )
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4) //eingehülltem Konturzug tangential anfahren
                {
                    // Group type 4 allows a different correction set than types 1 and 3: 1, 4 or 5
                    // instead of 1, 2 or 3.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: a group 4/2 gives the member type 4 but leaves its correction
                    // unchanged, while a group 4/5 gives 4/5.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5))
                    {
                        // Correction 1 is the only value that passes both this set and the 1, 2, 3
                        // set of the branches above.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) //NC-Tasche
                {
                    // On a line, group type 5 is taken as it is. Unlike the polygon and arc
                    // branches, the group's TascheMitInseln flag is not checked here.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Only correction 6 is copied with type 5. Any other correction leaves the
                    // member's old value next to its new type 5.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) //Freifläche
                {
                    // Group type 6 follows the same rule as type 5: the type is copied, and the
                    // correction only if it is 6.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        // As with type 5, a group 6/1 gives the member type 6 with its old
                        // correction.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else
                {
                    // Fallback for group type 2, for 0 and for every other value not matched
                    // above; -1 has already returned. Both fields are overwritten, so the member's
                    // previous settings are lost. Example: group type 2 on a line gives 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    // The correction is forced to 1 together with the type, so this path always
                    // yields the pair 1/1, whatever the group's correction was.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }

            }
            // FREIES POLYGON
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 3 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 17)
            {
                // Free-polygon types 3 and 17 use the same table as arc types 4 and 18. It accepts
                // group types 1, 2, 5 and 6; group types 3 and 4 are not accepted and fall into
                // the reset at the end of this branch.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    // The type is copied first. The correction set for group type 1 here is 1, 4
                    // or 5, which differs from the 1, 2 or 3 used on lines.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: a group 1/2 on a polygon keeps the member's old correction, whereas
                    // the same group on a line would copy the 2.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2) //Mittelwert
                {
                    // Group type 2 is the only case in the method where both values are copied
                    // without any filter, so any correction the group holds reaches the member.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: a group 2/3 gives the member exactly 2/3.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) //NC-Tasche
                {
                    // For polygons, group types 5 and 6 depend on the group's TascheMitInseln
                    // flag. When the flag is false, the member is neither updated nor reset to
                    // 1/1; it stays exactly as it was.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        // The type is copied only when the flag is set, and again ahead of the
                        // correction check.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Example: a group 5/1 with the flag set gives the member type 5 with its
                        // old correction; a group 5/6 gives 5/6.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) //Freifläche
                {
                    // Same flag condition as group type 5: a group 6 without TascheMitInseln
                    // leaves the member's type and correction unchanged.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Only correction 6 is accepted, as for type 5.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }

                }
                else
                {
                    // Reached for group types 3 and 4 and every other unmatched value. Example:
                    // group type 3 on a polygon gives 1/1, while on a line it would have been
                    // copied.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }

            }
            // BOGEN PFEIL
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 4 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 18)
            {
                // Arc types 4 and 18 repeat the polygon table exactly, including the
                // TascheMitInseln condition for group types 5 and 6.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // The corrections allowed with group type 1 are 1, 4 or 5, the same as for
                    // polygons.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)
                    ||  (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 2) //Mittelwert
                {
                    // Both values are copied unfiltered, as in the polygon branch.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) //NC-Tasche
                {
                    // Without the flag, this branch writes nothing, so the arc keeps its previous
                    // type and correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }

                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) //Freifläche
                {
                    // Same flag rule for group type 6. The correction is copied only if it is 6.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }

                }
                else
                {
                    // For arcs too, group types 3 and 4 end up here and give 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }

            }
            // BOGEN (V-NUT)
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)
            {
                // Object type 5 follows the line table rather than the arc table above it. Group
                // types 3 and 4 are accepted, type 2 is not, and no TascheMitInseln check is made.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // For group type 1, the correction is copied only when it is 1, 2 or 3.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                      || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)
                      || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3) //Aussenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // The same 1, 2 or 3 set applies to group type 3.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                      || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)
                      || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4) //eingehülltem Konturzug tangential anfahren
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Group type 4 switches the allowed corrections to 1, 4 or 5.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                      || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)
                      || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) //NC-Tasche
                {
                    // The type is copied whatever the group's TascheMitInseln flag is, unlike the
                    // arc branch.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) //Freifläche
                {
                    // As with type 5, the correction is copied only if it is 6.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else
                {
                    // Example: a group 2/4 on object type 5 resets the member to 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }
            }
            // Titel, Darstellungstext und linearmaßstab
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15) //Text
            {
                // The text types (6, 14, 15) also use the Strecke table. A group type of 20
                // lands in this branch's else and gives 1/1.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 3) //Aussenseite
                {
                    // Text accepts group type 3 with corrections 1, 2 or 3, just as lines do.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 2)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 3))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 4) //eingehülltem Konturzug tangential anfahren
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Group type 4 on text allows corrections 1, 4 or 5.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)
                    || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) //NC-Tasche
                {
                    // No TascheMitInseln check is made for text, unlike for polygons and arcs.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) //Freifläche
                {
                    // Group type 6 is copied unconditionally; its correction only if it is 6.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else
                {
                    // Both fields are overwritten, discarding the member's previous settings.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }
            }
            // Interpolationsspline
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 12)
            {
                // Splines accept only group types 1, 20, 19 and 21, and both 1 and 20 end up as 20
                // on the member. The correction is copied only when it is 1. Any
                // other value leaves the member's old correction in place.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 20) //Innnenseite bzw sg dxf-Text mit unkorrigierter Koordinatenliste
                {
                    // Only the member becomes 20; the group keeps its type for its other members.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 20;
                    // A correction other than 1 is ignored. Example: a group 1/2 gives the spline
                    // type 20 with its old correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 19 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 21) //Mittelwert bzw sg dxf-Text
                {
                    // Types 19 and 21 are passed through unchanged. Other members of the same
                    // group see 19 or 21 too, which resets any non-spline member to 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // The same filter applies here: only correction 1 passes with types 19 and 21.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else
                {
                    // Unlike every other branch, the reset type for splines is 19 instead of 1.
                    // Example: group type 5 on a spline gives 19/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 19;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }
            }
            // Flächenkreis
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 13)
            {
                // An area circle (13) accepts only group type 1 with correction 1. Every other
                // group type, including 5 and 6, resets the member to 1/1.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: a group 1/3 gives type 1 and keeps the circle's old correction.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // This branch writes the correction before the type. Example: a group 2/2 on
                    // an area circle gives 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                }

            }
            // Ellipse und Flächeellipse
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 7 || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 8)
            {
                // Ellipse types 7 and 8 use the same narrow rule as the area circle: only group
                // type 1 is copied, and only correction 1 with it.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Any other correction, such as 4, leaves the ellipse's earlier value next to
                    // type 1.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Every other group type, even 5 or 6, resets an ellipse to 1/1.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }
            }
            // Freistich
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 9)
            {
                // Object type 9 accepts group types 1, 5 and 6. It is the only branch where group
                // type 1 allows correction 6.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 1) //Innnenseite
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Example: a group 1/6 gives 1/6 here, but on a polygon it would give type 1
                    // with the old correction.
                    if ((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                       || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 4)
                       || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 5)
                       || (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6))
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 5) //NC-Tasche
                {
                    // No TascheMitInseln check is made. The type is copied, then the correction if
                    // it is 6.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 6) //Freifläche
                {
                    // Group type 6 behaves like type 5 here.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }

                }
                else
                {
                    // Group types 2, 3 and 4 reset to 1/1 here. Object types that no branch of the
                    // chain names, such as 1, 10, 11 or 16, drop past it and are not modified at
                    // all.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 1;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;//Generelle BCK
                }
            }
        }
    }
}
