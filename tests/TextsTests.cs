/*
 * Tests of the text catalogue that TexteNccad reads. Each test writes a small XML catalogue to a
 * temporary file and points TexteNccad.KatalogPfad at it, then checks lookups by DAT.A.Sprache,
 * the fallback to the key, and a round trip through the developer tool that copies texts into a
 * new catalogue. The catalogue path and the language are static state, so the constructor
 * redirects the path and Dispose restores both and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DEV_UTILS;
using Sprache_nccad;
using Xunit;

public class TextsTests : IDisposable
{
    /// <summary>
    /// A new Guid in the name gives each test instance its own catalogue file.
    /// </summary>
    readonly string katalog = Path.Combine(Path.GetTempPath(), "TextsTests_" + Guid.NewGuid().ToString("N") + ".xml");
    /// <summary>
    /// The path and the language are read at construction so that Dispose can put back what was in
    /// effect before the test.
    /// </summary>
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
        // %1 and %2 are replaced by the two values in order: "3" gives the group number, "Rahmen"
        // the part in brackets.
        Assert.Equal("Gruppe 3 (Rahmen) löschen?", TexteNccad.GetTextVar2("WH450", "3", "Rahmen"));
        DAT.A.Sprache = "GB";
        // The string key "4318" finds the same entry as the number 4318.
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
    public void The_developer_tool_writes_a_catalogue_that_TexteNccad_reads_back()
    {
        File.WriteAllText(katalog,
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><Sprachtexte><Texte>" +
            "<Text id=\"3834\"><D>OK</D><GB>OK</GB><F>D'accord</F></Text>" +
            "<Text id=\"600\"><D>Datei &lt;1&gt; &amp; Co</D><GB>File &lt;1&gt; &amp; Co</GB><F>Fichier</F></Text>" +
            "</Texte></Sprachtexte>");
        string ziel = Path.Combine(Path.GetTempPath(), "TextsTests_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ziel);
        string neu = Path.Combine(ziel, "TexteNccadNeu.xml");
        try
        {
            // frmEntwickler4 copies each text from the catalogue in use into TexteNccadNeu.xml
            // in its target folder, between the header and the end that TextDatei writes.
            var tool = new nccad.frmEntwickler4();
            // ZielPfad is a private field, set through reflection so that the tool writes into the
            // temporary folder.
            typeof(nccad.frmEntwickler4).GetField("ZielPfad", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tool, ziel);
            var datei = new TextDatei();
            File.Create(neu).Close();
            datei.SchreibeXmlHeader(neu);
            tool.SchreibeEntwTexte(3834, false);
            tool.SchreibeEntwTexte(600, false);
            datei.SchreibeXmlSchluss(neu);
            tool.Dispose();

            // Dispose still deletes the first catalogue and restores the old path after this
            // switch.
            TexteNccad.KatalogPfad = neu;
            DAT.A.Sprache = "F";
            Assert.Equal("D'accord", TexteNccad.GetText(3834));
            DAT.A.Sprache = "GB";
            Assert.Equal("File <1> & Co", TexteNccad.GetText(600));
            Assert.Equal("4318", TexteNccad.GetText(4318));     // not copied: its key
        }
        finally
        {
            Directory.Delete(ziel, true);
        }
    }
}
