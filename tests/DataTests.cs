/*
 * Tests ResNccad's lookups. Texte.GetTextHinweisbilder returns the hint text for a number in the
 * language named by the static DAT.A.Sprache, which Dispose restores after each test. Numbers
 * without a text give an English placeholder, and codes other than "D", "GB" and "F" (including
 * lowercase, empty and null) fall back to English. The OEM image classes must supply pictures 1
 * and 2.
 */
using System;
using ResNccad;
using Xunit;

public class DataTests : IDisposable
{
    /// <summary>
    /// Read when xUnit builds the instance, before the test changes the language.
    /// </summary>
    readonly string altSprache = DAT.A.Sprache;

    public void Dispose()
    {
        DAT.A.Sprache = altSprache;
    }

    [Fact]
    public void A_hint_text_comes_in_the_language_of_DAT_Sprache()
    {
        DAT.A.Sprache = "D";
        Assert.Equal("BAE_Cachse_de", Texte.GetTextHinweisbilder(1));
        DAT.A.Sprache = "GB";
        Assert.Equal("BAE_Cachse_en", Texte.GetTextHinweisbilder(1));
        DAT.A.Sprache = "F";
        Assert.Equal("BAE_Cachse_fr", Texte.GetTextHinweisbilder(1));
    }

    [Theory]
    [InlineData("D", 36)]
    [InlineData("F", 0)]
    [InlineData("GB", 87)]
    public void A_hint_number_without_a_text_gives_the_English_placeholder(string sprache, int zahl)
    {
        DAT.A.Sprache = sprache;
        Assert.Equal("Dummy_en", Texte.GetTextHinweisbilder(zahl));
    }

    [Theory]
    [InlineData("d")]
    [InlineData("")]
    [InlineData(null)]
    public void An_unknown_language_code_gives_the_English_text(string sprache)
    {
        DAT.A.Sprache = sprache;
        Assert.Equal("BAE_HpCachse_en", Texte.GetTextHinweisbilder(2));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void The_OEM_machine_pictures_come_from_the_embedded_resources(int zahl)
    {
        Assert.NotNull(ImageOEM1.GetImage(zahl));
        Assert.NotNull(ImageOEM2.GetImage(zahl));
    }
}
