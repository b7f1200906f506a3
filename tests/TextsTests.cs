using System;
using System.Collections.Generic;
using System.IO;
using DEV_UTILS;
using Sprache_nccad;
using Xunit;

public class TextsTests : IDisposable
{
    readonly string katalog = Path.Combine(Path.GetTempPath(), "TextsTests_" + Guid.NewGuid().ToString("N") + ".xml");
    readonly string altKatalog = TexteNccad.KatalogPfad;
    readonly string altSprache = DAT.A.Sprache;

    public TextsTests()
    {
        TexteNccad.KatalogPfad = katalog;
    }

    public void Dispose()
    {
        TexteNccad.KatalogPfad = altKatalog;
        DAT.A.Sprache = altSprache;
        File.Delete(katalog);
    }

    [Fact]
    public void Texts_come_in_the_language_of_DAT_Sprache_and_a_missing_text_is_its_key()
    {
        File.WriteAllText(katalog,
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><Sprachtexte><Texte>" +
            "<Text id=\"4318\"><D>Abbrechen</D><GB>Cancel</GB></Text>" +
            "<Text id=\"WH450\"><D>Gruppe %1 (%2) löschen?</D><GB>Delete group %1 (%2)?</GB></Text>" +
            "</Texte></Sprachtexte>");

        DAT.A.Sprache = "D";
        Assert.Equal("Abbrechen", TexteNccad.GetText(4318));
        Assert.Equal("Gruppe 3 (Rahmen) löschen?", TexteNccad.GetTextVar2("WH450", "3", "Rahmen"));
        DAT.A.Sprache = "GB";
        Assert.Equal("Cancel", TexteNccad.GetText("4318"));
        Assert.Equal("Delete group 3 (Rahmen)?", TexteNccad.GetTextVar2("WH450", "3", "Rahmen"));

        // Not in the catalogue, or not in this language: the key, with a Var's values after it.
        Assert.Equal("10534", TexteNccad.GetText(10534));
        Assert.Equal("WH280", TexteNccad.GetText("WH280"));
        Assert.Equal("4091 5", TexteNccad.GetTextVar1(4091, "5"));
        DAT.A.Sprache = "F";
        Assert.Equal("4318", TexteNccad.GetText(4318));
        // The raw lookup of the developer tools: "" for a missing language, an exception for a
        // missing id (so that they copy only the texts that exist).
        Assert.Equal("", TexteNccad.GetInstance().GetString("Texte", "4318", "F"));
        Assert.Throws<KeyNotFoundException>(() => TexteNccad.GetInstance().GetString("Texte", "10534", "D"));
    }

    [Fact]
    public void A_catalogue_written_by_TextDatei_is_read_back_by_TexteNccad()
    {
        // The order of the developer tool (frmEntwickler4): header, entries through XMLCheck, end.
        var datei = new TextDatei();
        datei.SchreibeXmlHeader(katalog);
        datei.SchreibeXmlEintragDEFFin(katalog, "3834", datei.XMLCheck("OK"), datei.XMLCheck("OK"), datei.XMLCheck("D'accord"), "", false);
        datei.SchreibeXmlEintragDEFFin(katalog, "HHS600", datei.XMLCheck("Datei <1> & Co"), datei.XMLCheck("File <1> & Co"), "", datei.XMLCheck("Tiedosto"), true);
        datei.SchreibeXmlSchluss(katalog);

        DAT.A.Sprache = "F";
        Assert.Equal("D'accord", TexteNccad.GetText(3834));
        DAT.A.Sprache = "GB";
        Assert.Equal("File <1> & Co", TexteNccad.GetText("HHS600"));
        DAT.A.Sprache = "FIN";
        Assert.Equal("Tiedosto", TexteNccad.GetText("HHS600"));
    }
}
