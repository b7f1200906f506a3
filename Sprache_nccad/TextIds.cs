namespace Sprache_nccad
{
    // Named text ids; the callers pass them as (int) to TexteNccad.GetText. A value is the id of
    // the text in the catalogue section "Texte", taken from a caller that asks for the same text
    // by number. Where no caller shows the number, the member has an id from the block 90000 on,
    // which the catalogue does not use: its text is then its own key until the catalogue gets an
    // entry under that id.

    /// <summary>Texts of the zero point table (frmWerkstück_NullpunktTabelle).</summary>
    public enum TextIndexnccad
    {
        // Numbers as frmWerkstück_Nullpunkt_bearbeiten asks for the same labels.
        Abbrechen = 4318,
        AufLiveÜbernehmen = 3578,
        NPWerkstück = 3867,
        lblXPos_Text = 3877,
        lblYPos_Text = 3878,
        lblU_Text = 3879,
        lblZPos_Text = 3880,
        Nummer = 3882,
        Bezeichnung = 8952,
        Editieren = 90001,
    }

    /// <summary>Texts of the thinning dialog (frmVerduennen); no caller shows their numbers.</summary>
    public enum TextID_NCCAD
    {
        VerduennungVerduennung = 90101,
        egNCDatenProzessplanung = 90102,
        VerduennungArt = 90103,
        VerduennungVerduennungLinie = 90104,
        VerduennungVerduennungBogen = 90105,
        VerduennungToleranz = 90106,
        VerduennungBogen = 90107,
        VerduennungBogenAufloesen = 90108,
        egMeldungBetrBatch2Info = 90109,
        TeileprogAbbruch = 90110,
    }

    /// <summary>Message ids: msgb&lt;n&gt; is text n.</summary>
    public enum MsgId
    {
        msgb3834 = 3834,
        msgb4318 = 4318,
        msgb8376 = 8376,
        msgb8414 = 8414,
        msgb10442 = 10442,
        msgb10443 = 10443,
        msgb10473 = 10473,
        msgb10478 = 10478,
        msgb10479 = 10479,
        msgb10644 = 10644,
        msgb10645 = 10645,
        msgb10646 = 10646,
        msgb10647 = 10647,
    }

    /// <summary>Texts of the technology data editor.</summary>
    public enum TechnoDaten_Enum
    {
        // frmMaster.SetzeTexte gives the same label (labSpindeldrehzahl) text 4024.
        BETRIEBSMITTELDREHZAHL = 4024,
    }

    /// <summary>Texts passed by name without a cast (frmInitialisierung); no caller shows their numbers.</summary>
    public static class TEXT_ID
    {
        public const int KernelInitialisierung = 90301;
    }

    /// <summary>Text numbers of the controller start (OutCOM.InitKOSY): WH&lt;n&gt; is text n.</summary>
    public static class Konst_nccad
    {
        public enum EnmTextNumber
        {
            WH10093 = 10093,
            WH10094 = 10094,
        }
    }

    /// <summary>Texts the tool table loader names empty tool places with; no caller shows the number.</summary>
    public enum TextnrNccad
    {
        xnormal = 90202,
    }
}
