/*
 * Copies the technology settings of one CAD group onto every element of the current file that
 * carries that group number and lies on the active plane. The group's settings are read from
 * CAD_Groups, indexed by group number and plane. The matching elements are found in CAD_Daten by a
 * 1-based scan up to CAD_Daten_Count. Most fields are copied only when the matching flag in the
 * group's Technologie_Def is set, two numbers only when nonzero, and TascheMitInseln without any
 * condition. Partway through, one of two group helpers is called for each element, chosen by the
 * file's Betriebsmode and active plane. All state is shared through DAT.A, so FileNr and the
 * file's ActivePlane must be set before the call.
 */
using System.Windows.Forms;
using DEV_UTILS;
using STRUDAT;



namespace MISC
{
    /// <summary>
    /// Gemeinschafts-Datei für den Import und Export von Dateiformaten mit CAD-Software
    /// </summary>
    public partial class FileImportExport

    {

        #region Technologiefunktionen
        /// <summary>
        /// Works on the file selected by DAT.A.FileNr and on its ActivePlane only, and returns
        /// nothing. Gruppennummer is used directly as the first index into CAD_Groups, so it must
        /// lie inside that array's bounds. Elements on other planes, or in other groups, are left
        /// untouched. If CAD_Daten_Count is 0 or less the loop body never runs and nothing changes.
        /// </summary>
        static private void Technologie_Gruppe_zu_Gruppenelementen(int Gruppennummer)
        {
            // The scan is 1-based and includes CAD_Daten_Count itself, so slot 0 of CAD_Daten is
            // never visited and the array must hold at least CAD_Daten_Count + 1 entries. For
            // example, a count of 3 visits indices 1, 2 and 3.
            for (int i = 1; i <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; i++)
            {
                // Both tests must hold. An element with group 5 on plane 2 is skipped while
                // ActivePlane is 1, so each plane's copy of a group is applied only to that
                // plane's elements.
                if ((DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group == Gruppennummer) &&
                    (DAT.A.CAD_Daten[DAT.A.FileNr][i].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane))
                {
                    // Nr_Techno has no Technologie_Def flag and is gated on being nonzero instead.
                    // A group value of 0 therefore leaves the element's own number in place, and a
                    // group value of 7 overwrites it.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Nr_Techno != 0)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Nr_Techno =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Nr_Techno;

                    // From here on most fields follow one pattern. The group's Technologie_Def
                    // flag decides whether that field is taken over. When the flag is false, the
                    // element keeps whatever value it already had, so a group can set some fields
                    // while leaving others per element.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Bearbeitungseinheit)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Bearbeitungseinheit =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit;
                    }

                    // The safety distance in the plane and its Z counterpart below have separate
                    // flags, so one can be taken over without the other.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstand)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.SichAbstand =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstand;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SichAbstandZ)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.SichAbstandZ =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SichAbstandZ;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Versatz)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Versatz =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Versatz;
                    }

                    // Spindle speed for the main pass, copied only when its flag is set. The
                    // finishing speed has its own flag further down.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spindeldrehzahl)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Spindeldrehzahl =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spindeldrehzahl;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Spannung)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Spannung =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Spannung;
                    }

                    // TechnologieNr follows the same nonzero rule as Nr_Techno rather than a Def
                    // flag. A group value of 0 can never clear an element's TechnologieNr through
                    // this method.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TechnologieNr != 0)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.TechnologieNr =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TechnologieNr;

                    // Depth and feed values are copied independently. Setting only the Tiefe flag
                    // changes depth but keeps the element's own Vorschub.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Tiefe)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Tiefe =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Tiefe;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Vorschub)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Vorschub =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Vorschub;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubSchlichten)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.VorschubSchlichten =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubSchlichten;
                    }

                    // Tool diameter and tool number are separate flags, so a group can assign a
                    // tool number without overriding the diameter stored on each element.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugdurchmesser)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Werkzeugdurchmesser =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugdurchmesser;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Werkzeugnummer)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Werkzeugnummer =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Werkzeugnummer;
                    }

                    // Chamfer tool diameter and chamfer angle each have their own flag and are
                    // copied as a pair only when both flags are set.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DurchmWerkzeugFase)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DurchmWerkzeugFase =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DurchmWerkzeugFase;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.WinkelFase)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.WinkelFase =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelFase;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Zustellung)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Zustellung =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Zustellung;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DurchmWerkzeugFase)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DurchmWerkzeugFase =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DurchmWerkzeugFase;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.WinkelFase)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.WinkelFase =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.WinkelFase;
                    }

                    // Finishing infeed in Z and the Z feed follow; each is independent of the
                    // plain Zustellung flag above.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.ZustellungSchlichtenZ)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.ZustellungSchlichtenZ =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.ZustellungSchlichtenZ;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubZ)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.VorschubZ =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubZ;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenUebermass)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.SchlichtenUebermass =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenUebermass;
                    }

                    // The finishing-pass switch is a plain field copy. When the flag is set, a
                    // group value of false also switches the pass off on the element.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.mitSchlichtgang)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.mitSchlichtgang =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.mitSchlichtgang;

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SpindeldrehzahlSchlichten)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.SpindeldrehzahlSchlichten =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SpindeldrehzahlSchlichten;

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.VorschubSchlichten)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.VorschubSchlichten =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.VorschubSchlichten;

                    // SchlichtenAufmass is a different field from SchlichtenUebermass above, and
                    // each has its own flag.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtenAufmass)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.SchlichtenAufmass =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtenAufmass;

                    // Fill factor and fill angle are taken over only under their own flags,
                    // independent of the machining fields above.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillULFaktor)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.FillULFaktor =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillULFaktor;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.FillWinkel)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.FillWinkel =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.FillWinkel;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.SchlichtHoeheRadZustellung)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.SchlichtHoeheRadZustellung =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.SchlichtHoeheRadZustellung;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Pulsabstand)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Pulsabstand =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Pulsabstand;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.Rueckstellmass)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Rueckstellmass =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Rueckstellmass;
                    }

                    // The flag is spelled ZNullpunktversch while the copied field is
                    // ZNullpunktVersch. The field name differs in case, so searches for one
                    // spelling will not find the other.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.ZNullpunktversch)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.ZNullpunktVersch =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.ZNullpunktVersch;
                    }

                    // One flag, DrehzahlU, controls two fields at once. Both DrehzahlU_Schruppen
                    // and DrehzahlU_Schlichten are overwritten together, so they cannot be taken
                    // over separately.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehzahlU)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DrehzahlU_Schruppen =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schruppen;
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DrehzahlU_Schlichten =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehzahlU_Schlichten;
                    }


                    // Chooses the group helper by Betriebsmode. Modes 1, 4 and 6 use
                    // BearbeitungBahnkorrektur_zu_Gruppenelementen, and modes 2 and 5 use the
                    // Drehen variant. Mode 3 decides by plane. Any other mode value calls neither
                    // helper, but the copies above and below still happen. For example, mode 5 on
                    // any plane takes the Drehen branch.
                    if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1) ||
                        (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4) ||
                        (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6))
                    {
                        // Receives the element index i and the group number, so the helper works
                        // on the same element and group as this loop pass.
                        BearbeitungBahnkorrektur_zu_Gruppenelementen(i, Gruppennummer);
                    }
                    else if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2) ||
                             (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5))
                    {
                        // Same arguments as the other helper; only the chosen variant differs.
                        BearbeitungDrehenBahnkorrektur_zu_Gruppenelementen(i, Gruppennummer);
                    }
                    else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3) // Fräsen/Spindel und Drehen
                    {
                        // In mode 3, plane 1 is routed to the Drehen helper and every other plane
                        // to the other helper. For example, mode 3 with ActivePlane 2 calls
                        // BearbeitungBahnkorrektur_zu_Gruppenelementen.
                        if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
                        {
                            BearbeitungDrehenBahnkorrektur_zu_Gruppenelementen(i, Gruppennummer);
                        }
                        else
                        {
                            BearbeitungBahnkorrektur_zu_Gruppenelementen(i, Gruppennummer);
                        }
                    }

                    // These copies run after the helper call. If a helper writes any of the fields
                    // copied from here on, the group value assigned here replaces it whenever the
                    // matching flag is set.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.BearbeitungsRichtung)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Bearbeitungsrichtung =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungsrichtung;
                    }

                    // Direction of rotation is copied under its own flag, separate from the
                    // machining direction above.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DrehrichtungU)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DrehrichtungU =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DrehrichtungU;
                    }

                    // The relay settings after and before the element are taken over independently
                    // of each other.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.RelaisNach)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.RelaisNach =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.RelaisNach;

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.RelaisVor)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.RelaisVor =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.RelaisVor;

                    // The four DIN fields are gated by flags with shorter names. DinVorOffen maps
                    // to DINvorherOffen, DinVorGeschl to DINvorherGeschl, and the Nach flags to
                    // the DINnachher fields.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinVorOffen)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DINvorherOffen =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINvorherOffen;

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinVorGeschl)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DINvorherGeschl =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINvorherGeschl;

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinNachOffen)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DINnachherOffen =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINnachherOffen;

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DinNachGeschl)
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DINnachherGeschl =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DINnachherGeschl;

                    // The dosing relay, dosing time and waiting time below each need their own
                    // flag. Setting DosierZeit alone does not touch DosRelVor or DWarteZeit.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DosRelVor)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DosRelVor =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DosRelVor;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DosierZeit)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DosierZeit =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DosierZeit;
                    }

                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie_Def.DWarteZeit)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.DWarteZeit =
                            DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.DWarteZeit;
                    }

                    // TascheMitInseln has no flag and no nonzero check, so it is copied every
                    // time. Every matching element takes the group's value, including a false
                    // value, which replaces anything the element held before.
                    DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.TascheMitInseln =
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.TascheMitInseln;
                }
            }//for
        }
        #endregion
    }

}
