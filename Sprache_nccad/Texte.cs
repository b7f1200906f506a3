using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Sprache_nccad
{
    /// <summary>
    /// The texts of the program in the language of DAT.A.Sprache ("D", "GB", "F" ...), read from
    /// the text catalogue Texte.xml beside the program. The catalogue is the XML that
    /// DEV_UTILS.TextDatei writes (SchreibeXmlHeader, the entries, SchreibeXmlSchluss):
    /// <code>
    /// &lt;Sprachtexte&gt;
    ///   &lt;Texte&gt;
    ///     &lt;Text id="4318"&gt;&lt;D&gt;...&lt;/D&gt;&lt;GB&gt;...&lt;/GB&gt;&lt;F&gt;...&lt;/F&gt;&lt;/Text&gt;
    ///   &lt;/Texte&gt;
    /// &lt;/Sprachtexte&gt;
    /// </code>
    /// Each child of the root is a section with its own ids: "Texte" (GetText), "PrivateTexte"
    /// (GetPrivateText), "MBmaschTexte" (GetMBmaschText), "HMITexte" (GetHMITextVar1). Ids are
    /// numbers ("10534") or names ("WH280", "HHS600"); a language is an element named by its code.
    /// A text with variables holds %1 and %2 where GetTextVar1/GetTextVar2 put their values.
    /// A text that the catalogue lacks (no entry, or empty in the current language) is its own
    /// key; a GetTextVar then appends its values to the key.
    /// </summary>
    public class TexteNccad
    {
        public const string Katalogname = "Texte.xml";

        private const string SektionTexte = "Texte";
        private const string SektionPrivateTexte = "PrivateTexte";
        private const string SektionMBmaschTexte = "MBmaschTexte";
        private const string SektionHMITexte = "HMITexte";

        private static readonly object sperre = new object();
        private static string katalogPfad = Path.Combine(Path.GetDirectoryName(typeof(TexteNccad).Assembly.Location), Katalogname);
        private static TexteNccad instanz;

        /// <summary>section → id → language → text</summary>
        private readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> sektionen =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        /// <summary>
        /// The catalogue file. It is read at the first lookup; setting another file makes the next
        /// lookup read that one.
        /// </summary>
        public static string KatalogPfad
        {
            get { return katalogPfad; }
            set
            {
                lock (sperre)
                {
                    katalogPfad = value;
                    instanz = null;
                }
            }
        }

        private TexteNccad(string pfad)
        {
            // A missing catalogue is an empty one: every text is then its own key.
            if (!File.Exists(pfad))
                return;
            var doc = new XmlDocument();
            doc.Load(pfad);
            foreach (XmlNode sektion in doc.DocumentElement.ChildNodes)
            {
                if (sektion.NodeType != XmlNodeType.Element)
                    continue;
                Dictionary<string, Dictionary<string, string>> eintraege;
                if (!sektionen.TryGetValue(sektion.Name, out eintraege))
                {
                    eintraege = new Dictionary<string, Dictionary<string, string>>();
                    sektionen.Add(sektion.Name, eintraege);
                }
                foreach (XmlNode eintrag in sektion.ChildNodes)
                {
                    if (eintrag.NodeType != XmlNodeType.Element || eintrag.Attributes["id"] == null)
                        continue;
                    var sprachen = new Dictionary<string, string>();
                    foreach (XmlNode text in eintrag.ChildNodes)
                    {
                        if (text.NodeType == XmlNodeType.Element)
                            sprachen[text.Name] = text.InnerText;
                    }
                    // A later entry with the same id replaces an earlier one.
                    eintraege[eintrag.Attributes["id"].Value] = sprachen;
                }
            }
        }

        public static TexteNccad GetInstance()
        {
            lock (sperre)
            {
                if (instanz == null)
                    instanz = new TexteNccad(katalogPfad);
                return instanz;
            }
        }

        /// <summary>
        /// The text of id in the given section and language as the catalogue holds it. An id the
        /// section lacks throws KeyNotFoundException; an entry without this language gives "".
        /// </summary>
        public string GetString(string section, string id, string language)
        {
            Dictionary<string, Dictionary<string, string>> eintraege;
            Dictionary<string, string> sprachen;
            if (!sektionen.TryGetValue(section, out eintraege) || !eintraege.TryGetValue(id, out sprachen))
                throw new KeyNotFoundException("Text " + section + "/" + id + " fehlt im Katalog " + KatalogPfad);
            string text;
            return sprachen.TryGetValue(language, out text) ? text : "";
        }

        /// <summary>The text in the current language, or "" if the catalogue lacks it.</summary>
        private static string Suche(string sektion, string id)
        {
            Dictionary<string, Dictionary<string, string>> eintraege;
            Dictionary<string, string> sprachen;
            string text;
            if (GetInstance().sektionen.TryGetValue(sektion, out eintraege)
                && eintraege.TryGetValue(id, out sprachen)
                && sprachen.TryGetValue(DAT.A.Sprache, out text))
                return text;
            return "";
        }

        private static string Text(string sektion, string id)
        {
            string text = Suche(sektion, id);
            return text.Length > 0 ? text : id;
        }

        private static string TextVar(string sektion, string id, params string[] werte)
        {
            string text = Suche(sektion, id);
            if (text.Length == 0)
                return id + " " + string.Join(" ", werte);
            for (int i = 0; i < werte.Length; i++)
                text = text.Replace("%" + (i + 1).ToString(CultureInfo.InvariantCulture), werte[i]);
            return text;
        }

        private static string Id(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetText(int id) { return Text(SektionTexte, Id(id)); }
        public static string GetText(string id) { return Text(SektionTexte, id); }

        public static string GetTextVar1(int id, string var1) { return TextVar(SektionTexte, Id(id), var1); }
        public static string GetTextVar1(string id, string var1) { return TextVar(SektionTexte, id, var1); }

        public static string GetTextVar2(int id, string var1, string var2) { return TextVar(SektionTexte, Id(id), var1, var2); }
        public static string GetTextVar2(string id, string var1, string var2) { return TextVar(SektionTexte, id, var1, var2); }

        public static string GetPrivateText(string id) { return Text(SektionPrivateTexte, id); }
        public static string GetPrivateTextVar2(string id, string var1, string var2) { return TextVar(SektionPrivateTexte, id, var1, var2); }

        public static string GetMBmaschText(int id) { return Text(SektionMBmaschTexte, Id(id)); }

        public static string GetHMITextVar1(string id, string var1) { return TextVar(SektionHMITexte, id, var1); }

        /// <summary>
        /// The name the user gave to digital input nr (1..8) in the settings: art "OnText" for
        /// the switched-on state (DAT.A.DinOnText), "OffText" for switched off (DAT.A.DinOffText).
        /// No name gives "", so that the caller shows its general text instead.
        /// </summary>
        public static string GetIOText(string art, int nr)
        {
            string[] namen;
            if (art == "OnText")
                namen = DAT.A.DinOnText;
            else if (art == "OffText")
                namen = DAT.A.DinOffText;
            else
                return "";
            if (nr < 1 || nr > namen.Length)
                return "";
            return namen[nr - 1] ?? "";
        }
    }
}
