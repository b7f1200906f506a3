/*
 * Carries a CAD group's turning technology, meaning its machining type and its path-correction
 * mode, over to a single drawing element. It also shows that group technology in the editor's two
 * combo boxes while a new element is being drawn. The first method writes into DAT.A.CAD_Daten for
 * the current file, choosing what to copy from the element's Typ and falling back to a fixed
 * default pair when the group's type does not fit. The second method writes only to cboBearbeitung
 * and cboBahnkorrektur, and picks its branch from whichever drawing button on myMaster is checked.
 * Both read the group entry at DAT.A.CAD_Groups[FileNr][group, ActivePlane], and both accept the
 * recess-style types only when the workpiece's Di is nonzero.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing.Drawing2D;
using DEV_UTILS;
using INI_FILE_HANDLING;
using KOSY_MOVE;
using MWBridge;
using nccad;
using OUTM;
using ResNccad;
using STRUDAT;

namespace nccad
{
    public partial class frmTechnologiedateneditor_erw : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the group's turning technology onto element Objektnummer of the current file. A
        /// group BearbeitungsTyp of -1 returns before anything is written, leaving the element
        /// unchanged. Otherwise the element's Typ picks a branch: lines, arcs, circles and polygons
        /// take the facing types, while inner threads, outer threads and parting-off take only
        /// their own type. Element types not listed match no branch and are left untouched. Group
        /// data is read from the active plane, so the caller must have FileNr and ActivePlane set
        /// to the element's file and plane.
        /// </summary>
        public void BearbeitungDrehenBahnkorrektur_zu_Gruppenelementen(int Objektnummer, int Gruppennummer)
        {
            // Drehkreis und Schruppen setzen, nicht ändern
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == -1)
                return;
            // Wenn es sich um ein Gerades Objekt handelt
            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.GERADE)
            {
                // Übergabe, wenn Schruppen dann Außendrehen
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN)
                {
                    // Outer facing: the type is copied unconditionally, but the correction mode
                    // only when the group holds one of the two listed modes; any other group value
                    // leaves the element's earlier Bahnkorrektur in place.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                // Übergabe, wenn Schruppen dann Innendrehen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANINNEN)
                {
                    // Inner facing keeps the same rule as outer facing: the type is copied, and
                    // the correction only for MIT_BAHNKORREKTUR or MIT_ONTURE.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                else
                {
                    // Fallback for every other group type, including the recess types checked
                    // further down. The default pair is written first, so a PLANFREISTICH group on
                    // a workpiece whose Di is 0 leaves the element as outer facing with path
                    // correction rather than keeping stale values.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN;
                    // Because this default is already set, a recess group further down whose
                    // correction mode is not copied leaves the element with MIT_BAHNKORREKTUR, not
                    // with what it held before the call.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR;
                }
                // Recess and edge types are honoured only when the workpiece Di is nonzero, and
                // this block overwrites the default just set. Example: a LAENGSSTECHEN group with
                // Di 20 first gets PLANAUSSEN/MIT_BAHNKORREKTUR, then has its type replaced by
                // LAENGSSTECHEN here.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    // Übergabe an Plan Freistich
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANFREISTICH)
                    {
                        // Face recess copies its correction under the same two-mode rule as
                        // facing.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                    // Übergabe an Längs Freistich
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_LAENGSSTECHEN)
                    {
                        // Longitudinal grooving copies the correction only for MIT_BAHNKORREKTUR.
                        // A group set to MIT_ONTURE therefore leaves the element with the
                        // MIT_BAHNKORREKTUR written by the fallback above.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Übergabe der Werkzeugerhebung wenn Erhebung
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                    // Übergabe an Innen Radiusverschliff
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_KANTENVERSCHLIFFINEN)
                    {
                        // This edge type is accepted for straight lines only; the arc, circle and
                        // polygon branches do not test for it and leave such a group at the
                        // outer-facing default.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Übergabe der Werkzeugerhebung wenn Erhebung
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        {
                            // Same single-mode rule as longitudinal grooving: only
                            // MIT_BAHNKORREKTUR is taken over.
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                }
            }
            // Wenn es sich um ein Bogenobjekt handelt
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.BOGEN || DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.KREIS)
            {
                // Übergabe, wenn Schruppen dann Außendrehen
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN)
                {
                    // Arcs and circles share one branch, and their facing handling matches the
                    // straight-line case.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                // Übergabe, wenn Schruppen dann Innendrehen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANINNEN)
                {
                    // Inner facing on arcs and circles uses the same two-mode copy rule.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                else
                {
                    // Default pair for arcs and circles; as with lines, it is written before the
                    // Di check so the face-recess case can still replace it.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN;
                    // Stays MIT_BAHNKORREKTUR when the face-recess branch below does not copy the
                    // group's mode.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR;
                }
                // Only the face recess is accepted here. A group with LAENGSSTECHEN or
                // KANTENVERSCHLIFFINEN leaves an arc or circle at the outer-facing default even
                // when Di is nonzero.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    // Übergabe an Plan Freistich
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANFREISTICH)
                    {
                        // Copies the face-recess type, and the correction under the two-mode rule.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
            }
            // Wenn es sich um ein Außendrehen Objekt handelt
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.POLYGON)
            {
                // Übergabe, wenn Schruppen dann Außendrehen
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN)
                {
                    // Polygons are handled like arcs and circles: facing types are copied, and
                    // every other group type first resets the element to the default pair.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                // Übergabe, wenn Schruppen dann Innendrehen
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANINNEN)
                {
                    // Inner facing on polygons, with the same two-mode copy rule.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                }
                else
                {
                    // Polygon default pair, written before the Di check.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR;
                }
                // As for arcs, the only recess type a polygon accepts is the face recess.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    // Übergabe an Plan Freistich
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANFREISTICH)
                    {
                        // Face recess on a polygon; the correction is copied only for the two
                        // listed modes.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Übergabe der Werkzeugerhebung wenn Erhebung oder Rauhaufmaß
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
            }
            // Wenn es sich um ein Gewindestechen radial Objekt handelt
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.GEWINDE_INNEN)
            {
                // Übergabe, wenn Schruppen dann Gewinde Innendrehen
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_GEWINDEINNEN)
                {
                    // Inner thread: the element ends up as GEWINDEINNEN whatever the group's type,
                    // because the else branch forces the same type; the group only decides whether
                    // the correction mode is taken over.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                    {
                        // Only MIT_ONTURE is copied; with any other group mode the element keeps
                        // its earlier Bahnkorrektur.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Any other group type except -1, which returned earlier, resets the element
                    // to inner thread with MIT_ONTURE. A PLANAUSSEN group, for example, does not
                    // turn a thread element into a facing element.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_GEWINDEINNEN;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = (int)BAHNKORREKTUR.MIT_ONTURE;
                }
            }
            // Wenn es sich um ein Gewindestechen radial Objekt handelt
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.GEWINDE_AUSSEN)
            {
                // Übergabe, wenn Schruppen dann Gewinde Außendrehen
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_GEWINDEAUSSEN)
                {
                    // Outer thread follows the inner-thread pattern with its own type.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Werkzeugerhebung wenn Erhebung
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                    {
                        // As for inner threads, only MIT_ONTURE is carried over.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Non-matching group types force outer thread with MIT_ONTURE.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_GEWINDEAUSSEN;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = (int)BAHNKORREKTUR.MIT_ONTURE;
                }
            }
            // Wenn es sich um ein Abstechen radial Objekt handelt
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == (int)CAD_TYPEN.ABSTECHEN)
            {
                // Übergabe, wenn Schruppen dann Ausmuten
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_ABSTECHEN)
                {
                    // Parting-off follows the thread pattern: the type is fixed to ABSTECHEN, and
                    // the correction is copied only when the group holds MIT_ONTURE.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // Übergabe der Spantiefe
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                    {
                        // Any other group mode leaves the element's earlier Bahnkorrektur
                        // unchanged.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Fallback for parting-off elements whose group has a different type.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_ABSTECHEN;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = (int)BAHNKORREKTUR.MIT_ONTURE;
                }
            }
        }

        /// <summary>
        /// Preselects the editor's machining and correction combo boxes from the group technology
        /// while a new element is drawn; nothing is written to the CAD data. Each drawing tool on
        /// myMaster is tested in its own if, not else-if, so if several were checked the last
        /// matching block (arc) sets the final indices. A group type or mode that matches no case
        /// leaves that combo box at its current selection. Unlike the element method, there is no
        /// -1 guard.
        /// </summary>
        public void BearbeitungBahnkorrekturDrehen_zu_neuesElement(int Gruppennummer)
        {
            // Straight-line tool: the only tool that can select all five machining entries.
            if (this.myMaster.btnCADGerade.Checked == true)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN)
                {
                    // Combo indices are positional: 0 outer facing, 1 inner facing, 2 face recess,
                    // 3 longitudinal grooving, 4 inner edge. cboBearbeitung must be filled in that
                    // order with at least five entries, since WinForms throws for an index past
                    // the end.
                    this.cboBearbeitung.SelectedIndex = 0;
                    // Correction combo: index 0 stands for MIT_BAHNKORREKTUR and 1 for MIT_ONTURE.
                    // Assigning a different SelectedIndex raises the box's SelectedIndexChanged
                    // event.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        this.cboBahnkorrektur.SelectedIndex = 0;
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        this.cboBahnkorrektur.SelectedIndex = 1;
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANINNEN)
                {
                    // Inner facing maps to the second entry.
                    this.cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        this.cboBahnkorrektur.SelectedIndex = 0;
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        this.cboBahnkorrektur.SelectedIndex = 1;
                }
                // Same Di gate as the element method, so the combo shows a recess type only when
                // the element method would also accept it.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANFREISTICH)
                    {
                        // Face recess maps to the third entry, with either correction mode.
                        this.cboBearbeitung.SelectedIndex = 2;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                            this.cboBahnkorrektur.SelectedIndex = 0;
                        else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                            this.cboBahnkorrektur.SelectedIndex = 1;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_LAENGSSTECHEN)
                    {
                        // For grooving only correction index 0 is ever selected, matching the
                        // element method, which copies only MIT_BAHNKORREKTUR for this type.
                        this.cboBearbeitung.SelectedIndex = 3;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                            this.cboBahnkorrektur.SelectedIndex = 0;
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_KANTENVERSCHLIFFINEN)
                    {
                        // Inner edge maps to the fifth entry; this mapping exists for the line
                        // tool only.
                        this.cboBearbeitung.SelectedIndex = 4;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                            this.cboBahnkorrektur.SelectedIndex = 0;
                    }
                }
            }
            // Polygon tool: only machining indices 0 to 2 are set, matching what the element
            // method accepts for polygons.
            if (this.myMaster.btnCADPolygon.Checked == true)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN)
                {
                    // Same positional mapping as for lines.
                    this.cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        this.cboBahnkorrektur.SelectedIndex = 0;
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        this.cboBahnkorrektur.SelectedIndex = 1;
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANINNEN)
                {
                    this.cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        this.cboBahnkorrektur.SelectedIndex = 0;
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        this.cboBahnkorrektur.SelectedIndex = 1;
                }
                // Only the face recess is offered to polygons when Di is nonzero.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANFREISTICH)
                    {
                        this.cboBearbeitung.SelectedIndex = 2;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                            this.cboBahnkorrektur.SelectedIndex = 0;
                        else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                            this.cboBahnkorrektur.SelectedIndex = 1;
                    }
                }
            }
            // The arc tool uses the same mapping as the polygon tool. Because it is tested last,
            // it decides the final selection if more than one tool is checked.
            if (this.myMaster.btnCADBogen.Checked == true)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANAUSSEN)
                {
                    // Outer facing on arcs maps to the first entry, with the correction picked as
                    // for lines.
                    this.cboBearbeitung.SelectedIndex = 0;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        this.cboBahnkorrektur.SelectedIndex = 0;
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        this.cboBahnkorrektur.SelectedIndex = 1;
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANINNEN)
                {
                    this.cboBearbeitung.SelectedIndex = 1;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                        this.cboBahnkorrektur.SelectedIndex = 0;
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                        this.cboBahnkorrektur.SelectedIndex = 1;
                }
                // The face recess is the only recess option for arcs, again only when Di is
                // nonzero.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0)
                {
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == (int)BEARBEITUNGS_TYP.BEARBEITUNG_DREHEN_PLANFREISTICH)
                    {
                        this.cboBearbeitung.SelectedIndex = 2;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_BAHNKORREKTUR)
                            this.cboBahnkorrektur.SelectedIndex = 0;
                        else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == (int)BAHNKORREKTUR.MIT_ONTURE)
                            this.cboBahnkorrektur.SelectedIndex = 1;
                    }
                }
            }
        }
    }
}
