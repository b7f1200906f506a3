// Machining kinds and path corrections of turning (TECHNOLOGIE.BearbeitungsTyp and
// TECHNOLOGIE.Bahnkorrektur) under the names the technology editor (nccad
// frmTechnologiedateneditor_erw) uses for them; the numbers are those its saving routine
// (Bearbeitung_Drehen_speichern) writes for each entry of its lists.

namespace STRUDAT
{
    public enum BEARBEITUNGS_TYP
    {
        BEARBEITUNG_DREHEN_PLANAUSSEN = 10,
        BEARBEITUNG_DREHEN_PLANFREISTICH = 11,
        BEARBEITUNG_DREHEN_PLANINNEN = 12,
        BEARBEITUNG_DREHEN_GEWINDEAUSSEN = 13,
        BEARBEITUNG_DREHEN_GEWINDEINNEN = 14,
        BEARBEITUNG_DREHEN_ABSTECHEN = 15,
        BEARBEITUNG_DREHEN_LAENGSSTECHEN = 16,
        BEARBEITUNG_DREHEN_KANTENVERSCHLIFFINEN = 17,
    }

    public enum BAHNKORREKTUR
    {
        MIT_BAHNKORREKTUR = 1,
        MIT_ONTURE = 6,
    }
}
