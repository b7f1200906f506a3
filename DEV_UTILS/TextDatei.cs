using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace DEV_UTILS
{
    /// <summary>
    /// Line-wise reading and appending of text files, the reading of the old text lists
    /// (.rc lines such as <c>100, "Oeffnen"</c>) and the writing of a text catalogue in the XML
    /// that Sprache_nccad.TexteNccad reads:
    /// SchreibeXmlHeader(datei), then the entries, then SchreibeXmlSchluss(datei). An entry is
    /// <c>&lt;Text id="..."&gt;</c> with one element per language (D, GB, F, FIN). The texts are
    /// written as given; the callers pass them through XMLCheck first (or escape them themselves).
    /// </summary>
    public partial class TextDatei
    {
        private const string Wurzel = "Sprachtexte";
        private const string Sektion = "Texte";

        /// <summary>
        /// The catalogue that SchreibeXmlUndCsv/SchreibeXmlUndCsvDEF write to: the one last begun
        /// with SchreibeXmlHeader (before that, TexteNeu.xml in the working folder, the file name of
        /// DAT.A.PathXmlFileNew). Their CSV lines go to the same name with the extension .csv.
        /// </summary>
        private string xmlDatei = "TexteNeu.xml";

        // The lines of the file last read by ReadLine, so that reading a file line by line does
        // not read it again for every line.
        private string gelesenPfad;
        private DateTime gelesenZeit;
        private string[] gelesenZeilen;

        private string[] Zeilen(string pfad)
        {
            DateTime zeit = File.GetLastWriteTimeUtc(pfad);
            if (pfad != gelesenPfad || zeit != gelesenZeit)
            {
                gelesenZeilen = File.ReadAllLines(pfad, Encoding.Default);
                gelesenPfad = pfad;
                gelesenZeit = zeit;
            }
            return gelesenZeilen;
        }

        /// <summary>Number of lines of the file.</summary>
        public int CountLines(string pfad)
        {
            return Zeilen(pfad).Length;
        }

        /// <summary>Line nr (counted from 1) of the file; "" after the last line.</summary>
        public string ReadLine(string pfad, int nr)
        {
            string[] zeilen = Zeilen(pfad);
            return nr >= 1 && nr <= zeilen.Length ? zeilen[nr - 1] : "";
        }

        /// <summary>Appends text to the file (made if missing), with a line end if neueZeile.</summary>
        public void Append(string pfad, string text, bool neueZeile)
        {
            File.AppendAllText(pfad, neueZeile ? text + Environment.NewLine : text);
        }

        /// <summary>Whether the string is a number, as Visual Basic's IsNumeric sees it.</summary>
        public static bool IsNumeric(string text)
        {
            return Microsoft.VisualBasic.Information.IsNumeric(text);
        }

        /// <summary>Whether the string is a number written with a point, as in NC code ("12.5", "-3").</summary>
        public static bool StringIstZahl(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// Reads the texts of an .rc text list: each line that begins with a digit and holds a text
        /// in double quotes, e.g. <c>100, "Oeffnen"</c>, gives { "100", "Oeffnen" }.
        /// </summary>
        public ArrayList LeseTexteAusDatei(string pfad)
        {
            var liste = new ArrayList();
            foreach (string gelesen in File.ReadAllLines(pfad, Encoding.Default))
            {
                string zeile = gelesen.Trim();
                if (zeile.Length == 0 || !char.IsDigit(zeile[0]))
                    continue;
                string[] teile = zeile.Split('"');
                if (teile.Length < 3)
                    continue;
                liste.Add(new[] { teile[0].Replace(",", " ").Trim(), teile[1].Trim() });
            }
            return liste;
        }

        /// <summary>The text with the characters that XML reserves (&amp; &lt; &gt;) escaped.</summary>
        public string XMLCheck(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>Begins a new catalogue in the file (an existing one is overwritten).</summary>
        public void SchreibeXmlHeader(string pfad)
        {
            xmlDatei = pfad;
            File.WriteAllText(pfad, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine
                + "<" + Wurzel + ">" + Environment.NewLine
                + "  <" + Sektion + ">" + Environment.NewLine);
        }

        /// <summary>Ends the catalogue in the file.</summary>
        public void SchreibeXmlSchluss(string pfad)
        {
            Append(pfad, "  </" + Sektion + ">" + Environment.NewLine + "</" + Wurzel + ">", true);
        }

        private static string Sprache(string sprache, string text)
        {
            return "<" + sprache + ">" + text + "</" + sprache + ">";
        }

        private void SchreibeEintrag(string pfad, string id, string texte)
        {
            Append(pfad, "    <Text id=\"" + id + "\">" + texte + "</Text>", true);
        }

        /// <summary>Writes the entry id with its German, English, French and, if mitFinnisch, Finnish text.</summary>
        public void SchreibeXmlEintragDEFFin(string pfad, string id, string deutsch, string englisch, string franzoesisch, string finnisch, bool mitFinnisch)
        {
            SchreibeEintrag(pfad, id, Sprache("D", deutsch) + Sprache("GB", englisch) + Sprache("F", franzoesisch)
                + (mitFinnisch ? Sprache("FIN", finnisch) : ""));
        }

        /// <summary>Writes the entry id with the text in one language to the catalogue, and "id;text" to its CSV.</summary>
        public void SchreibeXmlUndCsv(string id, string sprache, string text)
        {
            SchreibeEintrag(xmlDatei, id, Sprache(sprache, text));
            Append(Path.ChangeExtension(xmlDatei, ".csv"), id + ";" + text, true);
        }

        /// <summary>Writes the entry id with its German, English and French text to the catalogue, and "id;D;GB;F" to its CSV.</summary>
        public void SchreibeXmlUndCsvDEF(string id, string deutsch, string englisch, string franzoesisch)
        {
            SchreibeEintrag(xmlDatei, id, Sprache("D", deutsch) + Sprache("GB", englisch) + Sprache("F", franzoesisch));
            Append(Path.ChangeExtension(xmlDatei, ".csv"), id + ";" + deutsch + ";" + englisch + ";" + franzoesisch, true);
        }
    }
}
