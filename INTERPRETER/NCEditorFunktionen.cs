using System;
using System.Collections.Generic;
using System.Globalization;
using DAT;
using KOSY_UTILS;
using System.Windows.Forms;
using INTERPRETER;
using Sprache_nccad;
using MAGL;
using MISC;
using DEV_UTILS;
using INI_FILE_HANDLING;
using STRUDAT;
using System.IO;
using NC_DATEN = STRUDAT.Strukturen.NC_DATEN;
using WERKSTUECKABMESSUNGEN = STRUDAT.Strukturen.WERKSTUECKABMESSUNGEN;
using FILE_DATA = STRUDAT.Strukturen.FILE_DATA;

namespace INTERPRETER
{
  /// <summary>
  /// Editorfunktionen für NC-Programme.
  /// </summary>
  public partial class NCEditorFunktionen {

    #region "      Membervariablen"

    /// <summary>
    /// Misc-Klasse für den Zugriff auf globale Methoden.
    /// </summary>
    private MiscUtils myMiscutil = new MiscUtils();
    /*--------------------------------------------------------------*/

    /// <summary>
    /// Zuletzt verwendeter Befehl; wird beim Einlesen zurückgesetzt.
    /// __lastBefehl__
    /// </summary>
    public string lastBefehl = "";
    /// <summary>
    /// Liest die Sprunglabel aus den aktuellen Zeilen aus.
    /// Besser gesagt, auf welche Zeilennummer verweisen die Sprunglabel.
    /// Post-Processing: Position des Labels (Zeile) im Programm, dessen Name im Array SprungLabel steht.
    /// __SprungNummer[]__
    /// </summary>
    public int[] SprungNummer = new int[20];
    /// <summary>
    /// Liest die Sprunglabel-Namen aus den aktuellen Zeilen aus.
    /// Post-Processing: Name des Labels, dessen Zeilennummer im Programm im Array SprungNummer steht.
    /// __SprungLabel[]__
    /// </summary>
    public string[] SprungLabel = new string[20];
    /// <summary>
    /// Liest vorhandene Labelnamen aus.
    /// Post-Processing: Name des vorhandenen Labels im Programm.
    /// __LabelName[]__
    /// </summary>
    public string[] LabelName = new string[20];
    /// <summary>
    /// Liest vorhandene Labelzeilen aus.
    /// Post-Processing: Zeile, wo ein Label vorhanden ist.
    /// Achtung: die Zeilennummern an der NCD-Struktur sind nicht gleich der Zeilennummer in der Datei
    /// __ZeilenNummer[]__
    /// </summary>
    public int[] ZeilenNummer = new int[20];
    /// <summary>
    /// Liest die Zeilennummern aus, an denen die Sprünge auftreten.
    /// __EchteZeilenNummer[]__
    /// </summary>
    public int[] EchteZeilenNummer = new int[20];
    /// <summary>
    /// Merker wird inkrementiert, wenn ein Label vorkommt.
    /// __Merker__
    /// </summary>
    public int Merker = 0;
    /// <summary>
    /// SprungMerker wird inkrementiert, wenn ein Sprung auftritt.
    /// __SprungMerker__
    /// </summary>
    public int SprungMerker = 0;
    /// <summary>
    /// Legt fest, ob das Ziel eines Sprungs gefunden wurde.
    /// 0 = gefunden, -1 = nicht gefunden.
    /// </summary>
    public int FoundFlag = 0;
    #endregion    // Membervariablen

    #region "      Methoden"

    /// <summary>prüft, ob ein Label (N... oder Name) vorhanden ist.</summary>
    /// <param name="Parameter">Der zu überprüfende MakroAusdruck.</param>
    /// <returns>True, wenn ein Label vorhanden ist.</returns>
    public static bool CheckLabel_bis190420(string Parameter)
    {
      #region "         Variablendefinition"

      // Starts as true, so the two empty branches below mean "accept"; only the two failing checks
      // change it to false.
      bool lokErgebnis = true;

      #endregion    // Variablendefinition
      // Any word starting with N or n counts as a label whatever follows, so "N10" passes, and so
      // do a lone "N" and "NEXT".
      if (Parameter.StartsWith("N", StringComparison.InvariantCultureIgnoreCase))
      {
      }
      else
      {
        // A word not starting with N needs at least three characters, so "XY" fails here before
        // its characters are looked at.
        if (Parameter.Length < 3)
        {
          lokErgebnis = false;
        }
        else
        {
          // The first two characters must both be letters: "ABC" and "LOOP1" pass, while "G01"
          // fails because '0' is not a letter and "X5Y" fails on '5'.
          if (Char.IsLetter(Parameter, 0) && Char.IsLetter(Parameter, 1))
          {
          }
          else
          {
            lokErgebnis = false;
          }
        }
      }
      return lokErgebnis;
    }
    
    /// <summary>prüft, ob ein Label (N... oder Name) vorhanden ist.</summary>
    /// <param name="Parameter">Der zu überprüfende MakroAusdruck.</param>
    /// <returns>True, wenn ein Label vorhanden ist.</returns>
    public static bool CheckLabel(string Parameter)
    {
      #region "         Variablendefinition"

      bool lokErgebnis = true;

      #endregion    // Variablendefinition
      // The upper-cased copy does not change the outcome of the tests below, since StartsWith
      // already ignores case and Char.IsLetter accepts both cases; "n10" and "abc" pass just like
      // "N10" and "ABC".
      Parameter = Parameter.ToUpperInvariant();
      // ZeileZerlegen applies this only to the first word of a line, and any word beginning with N
      // is taken as the label there: in "N10 G01 X5" the word "N10" becomes the label and "G01" is
      // then checked as the command.
      if (Parameter.StartsWith("N", StringComparison.InvariantCultureIgnoreCase))
      {
      }
      else
      {
        // Words without the N prefix that are shorter than three characters are rejected, which
        // keeps coordinate words such as "X5" or "Y2" out of the label slot.
        if (Parameter.Length < 3)
        {
          lokErgebnis = false;
        }
        else
        {
          // A named label needs two leading letters; a command word like "G01" or "M3" fails here,
          // so a line that starts with its command keeps an empty label.
          if (Char.IsLetter(Parameter, 0) && Char.IsLetter(Parameter, 1))
          {
          }
          else
          {
            lokErgebnis = false;
          }
        }
      }
      return lokErgebnis;
    }

    /// <summary>prüft, ob ein Befehl verwendet wird.</summary>
    /// <param name="Command">Der zu überprüfende MakroAusdruck.</param>
    /// <returns>True, wenn ein Befehl vorliegt.</returns>
    public static bool CheckCommand(string Command)
    {
      #region "         Variablendefinition"

      // Starts as false, so a word beginning with any letter other than G, M, L or F is no
      // command; "X5" and "N10" are rejected this way.
      bool lokErgebnis = false;

      #endregion    // Variablendefinition

      // G, M and L words count as commands only when the rest is made of digits without sign or
      // point: "G01" and "M602" pass, "G1.5" and "G-1" fail, and a lone "G" passes because
      // CheckGanzZahl accepts the empty rest.
      if (Command.StartsWith("G", StringComparison.InvariantCultureIgnoreCase)
          || Command.StartsWith("M", StringComparison.InvariantCultureIgnoreCase)
          || Command.StartsWith("L", StringComparison.InvariantCultureIgnoreCase))
      {
        // Vorzeichen is false here, so a sign right after the letter already makes the word fail.
        if (!CheckGanzZahl(Command.Substring(1), false))
        {
          lokErgebnis = false;
        }
        else
        {
          lokErgebnis = true;
        }
      }
      else if (Command.StartsWith("F", StringComparison.InvariantCultureIgnoreCase))
      {
        // Any F word is taken as the command without looking at its value, so "F100" standing
        // first becomes the command of the line; GetNCDatenstructAusZeile reads the number from
        // this word when BefehlZuNummer maps it to 400.
        lokErgebnis = true;
      }
      return lokErgebnis;
    }

    /// <summary>
    /// Zerlegt eine NC-Zeile in Label, Befehl und Parameter: "N10 G01 X5 Y2" gives the label
    /// "N10", the command "G01" and the parameters "X5", "Y2"; "X5 Y2" gives no label and no
    /// command (the caller takes the last one). The first word is a label when CheckLabel accepts
    /// it, the next word the command when CheckCommand accepts it; all further words are the
    /// parameters, exactly as many as there are.
    /// </summary>
    /// <returns>0, or 18 when the line holds no word at all.</returns>
    public int ZeileZerlegen(string Zeile, char[] Teiler, ref string Label, ref string Befehl, ref int AnzParameter, ref string[] Parameter)
    {
      // RemoveEmptyEntries folds runs of separators, so "N10  G01\tX5" split on space and tab
      // gives exactly three words, and an empty or blank line gives none.
      string[] worte = Zeile.Split(Teiler, StringSplitOptions.RemoveEmptyEntries);
      int i = 0;

      // Both ref values are reset first, so a caller reusing its variables never keeps the label
      // or command of the previous line.
      Label = "";
      Befehl = "";
      // The index check keeps an empty word array from being read. Only the first word can become
      // the label and only the word right after it the command, so in "X5 G01" no command is found
      // and "G01" ends up among the parameters.
      if (i < worte.Length && CheckLabel(worte[i]))
        Label = worte[i++];
      if (i < worte.Length && CheckCommand(worte[i]))
        Befehl = worte[i++];

      // The parameter array is rebuilt with the exact count of the remaining words, zero for a
      // line holding only a label or command: "N10 G01 X5 Y2" has four words, i ends at 2 and the
      // copy takes "X5" and "Y2".
      Parameter = new string[worte.Length - i];
      Array.Copy(worte, i, Parameter, 0, Parameter.Length);
      AnzParameter = Parameter.Length;

      // Code 18 comes only from a line without any word; Label, Befehl and Parameter are still set
      // in that case, all of them empty.
      return worte.Length == 0 ? 18 : 0;
    }

    /// <summary>prüft, ob eine Zahl nur ganzzahlige Werte enthält und ggfs ein Vorzeichen vorhanden ist.</summary>
    /// <param name="Zahl">Die zu überprüfende Zahl als <see langword="string"/>.</param>
    /// <param name="Vorzeichen">Gibt an, ob ein Vorzeichen vorhanden sein darf.</param>
    /// <returns><b>True</b>, wenn die Zahl nur ganzzahlige Werte enthält, ggfs mit Vorzeichen.</returns>
    /// 
    public static bool CheckGanzZahl(string Zahl, bool Vorzeichen)
    {
      #region "         Variablendefinition"

      bool lokErgebnis = true;      // Funktionsergenis
      int lokAnfang = 0;            // Startposition für den "For"-Bereich.

      #endregion    // Variablendefinition

      // With Vorzeichen set, one leading '+' or '-' is skipped by starting the scan at index 1; a
      // second sign is not skipped, so "--5" fails.
      if (Vorzeichen)
      {
        if (Zahl.StartsWith("+", StringComparison.InvariantCultureIgnoreCase)
            || Zahl.StartsWith("-", StringComparison.InvariantCultureIgnoreCase))
        {
          lokAnfang = 1;
        }
      }

      // Every remaining character must be a digit in the sense of Char.IsDigit: "-12" passes only
      // with Vorzeichen true, "12a" fails at index 2, and an empty string or a lone sign passes
      // because the loop never runs.
      for (int i = lokAnfang; i < Zahl.Length; i++)
      {
        if (!Char.IsDigit(Zahl, i))
        {
          lokErgebnis = false;
          break;
        }
      }

      return lokErgebnis;
    }

    /// <summary>prüft, ob ein nur Fließkommazahl mit "." enthält.</summary>
    /// <param name="Zahl">Die zu überprüfende Zahl als <see langword="string"/>.</param>
    /// <param name="Vorzeichen">Gibt an, ob ein Vorzeichen vorhanden sein darf.</param>
    /// <returns><b>True</b>, wenn nur ein trennendes "." vorhanden ist (1.234565), ansonsten false.</returns>
    /// 
    public bool CheckFliessKommaZahl(string Zahl, bool Vorzeichen)
    {
      #region "         Variablendefinition"

      bool lokErgebnis = true;      // Funktionsergebnis
      bool lokGefunden = false;     // Punktmerker
      int lokAnfang = 0;            // Startposition Zahlenbereich

      #endregion    // Variablendefinition
      
      // A single leading sign is skipped as in CheckGanzZahl when Vorzeichen is true.
      if (Vorzeichen)
      {
        if (Zahl.StartsWith("+", StringComparison.InvariantCultureIgnoreCase)
            || Zahl.StartsWith("-", StringComparison.InvariantCultureIgnoreCase))
        {
          lokAnfang = 1;
        }
      }

      // Digits are accepted freely and at most one '.' anywhere after the sign: "1.5" and "-0.25"
      // pass, "1.2.3" fails at the second point and "1,5" on the comma. No digits are required
      // around the point, so "." and "5." pass too.
      for (int i = lokAnfang; i < Zahl.Length; i++)
      {
        if (!Char.IsDigit(Zahl, i))
        {
          if (Zahl.Substring(i, 1) == ".")
          {
            // lokGefunden remembers the first point; meeting a second one ends the scan with
            // false.
            if (lokGefunden)
            {
              lokErgebnis = false;
              break;
            }
            lokGefunden = true;
          }
          else
          {
            lokErgebnis = false;
            break;
          }
        }
      }

      return lokErgebnis;
    }

    /// <summary>
    /// Entfernt Kommentare aus der Datenstruktur "<see langword="NCD-Struktur"/>" mit Hilfe von Semikolon oder Klammern.
    /// </summary>
    /// <param name="TextZeile">Die zu untersuchende NC-Zeile.</param>
    /// <returns>Die bereinigte NC-Zeile.</returns>
    /// 
    private static string EntferneKommentare(string TextZeile)
    {
      #region "         Variablendefinition"

      int p;
      string Erg = "";

      #endregion    // Variablendefinition

      // Only the first ';' matters; whether the text behind it is dropped or kept depends on
      // whether the line is a text command.
      p = TextZeile.IndexOf(';');                // nach Semikolon suchen

      // Without a semicolon the line is kept as it stands; a line starting with ';' becomes empty
      // because everything in it is comment.
      if (p == -1)
        Erg = TextZeile;
      else if (p == 0)
        Erg = "";
      else
      {
        // For an ordinary line everything from the semicolon on is cut off, so "G01 X5 ;move"
        // becomes "G01 X5 " with a trailing space that later splitting ignores. A text command
        // keeps the semicolon, because KeinTextBefehl returns false when the command word stands
        // before it and the semicolon then belongs to the text.
        if (KeinTextBefehl(TextZeile))
          Erg = TextZeile.Remove(p);
        else
          Erg = TextZeile;
      }

      // A '(' anywhere in an ordinary line discards the whole line, not just the bracketed part:
      // "G01 X5 (move)" gives an empty string and so no NC element. Text commands keep their
      // brackets.
      if ((Erg.IndexOf('(') != -1) && KeinTextBefehl(TextZeile))           // nach Klammern suchen
        Erg = "";

      return Erg;
    }

    /// <summary>
    /// Prüft, ob es sich bei der NC-Zeile um einen Textbefehl handelt, hinter dem ein Semikolon als Kommentar erscheinen kann.
    /// </summary>
    /// <param name="TextZeile">Die zu untersuchende NC-Zeile.</param>
    /// <returns><b>False</b> wenn der gefundene Befehl ein Textbefehl ist, ansonsten true;</returns>
    /// 
    public static bool KeinTextBefehl(string TextZeile)
    {
      // Erg starts as true: a line counts as ordinary unless the checks below find a text command
      // word in front of any comment.
      bool Erg = true;

      // The semicolon position is taken before upper-casing; ToUpperInvariant maps character by
      // character, so this position still lines up with the positions found below.
      int p = TextZeile.IndexOf(';');

      // Array mit den Textbefehlen:
      int[] Pos = new int[6];
      // Each entry ends with a space or with " C", so "M1 " matches "M1 TEXT" but not "M10" or
      // "M100", and "M10 C" needs the C word to follow after exactly one space.
      string[] TxtBef = { "G61 ", "M10 C", "M15 C", "M1 ", "M01 ", "M602 " };

      // Upper-casing lets lower-case lines such as "m10 c0 text" match the upper-case table.
      TextZeile = TextZeile.ToUpperInvariant();

      // Position des Kommandos (Wort) ermitteln:
      Pos[0] = StringUtils.IndexOfAny(TextZeile, TxtBef);

      // Zusätzlich einen G17 auf der Zeile?
      Pos[1] = TextZeile.IndexOf("G17 ");

      // Pos[0] comes from StringUtils.IndexOfAny and is compared against zero, so a negative value
      // means no text command word was found and the line stays ordinary.
      if (Pos[0] >= 0)      // Wortpos gefunden?
      {
        // The command word must stand before any semicolon: in "G01 X5 ;M1 note" the match at 8
        // lies behind the ';' at 7, the test fails, the line is treated as ordinary and
        // EntferneKommentare cuts the comment off.
        if (p < 0 || Pos[0] < p)      // noch Text davor?
        {
          // A "G17 " on the same line decides by order: when it follows the text command word the
          // line is still a text command, when it precedes it, as in "G17 M1 x", the line is
          // treated as ordinary. Without any G17 the match alone makes the result false.
          if (Pos[1] >= 0)      // evt. noch ein G17 auf der Zeile?
          {
            if (Pos[1] > Pos[0])        // steht das G17 hinter dem Wort?
              Erg = false;
          }
          else                          // kein G17 vorhanden
            Erg = false;                // Ergebnis falsch.
        }
      }

      return Erg;
    }

    /// <summary>
    /// Sucht in der Textzeile das Wort "G90" und entfernt es.
    /// </summary>
    /// <param name="TextZeile"> die zu untersuchende Textzeile</param>
    /// <returns>True, wenn "G90" gefunden wurde.</returns>
    /// 
    private static bool InklusiveG90(ref string TextZeile)
    {
      #region "         Variablendefinition"

      bool Erg = false;             // Ergebnis der Methode
      int p = 0;                    // Positionsmerker

      #endregion    // Variablendefinition

      // IndexOf is case-sensitive and finds the first "G90" anywhere, also inside a longer word,
      // so "G900 X5" becomes "0 X5" and returns true. Only that one occurrence is removed and its
      // surrounding spaces stay, so "G90 X5" becomes " X5".
      p = TextZeile.IndexOf("G90");           // Zeiger nach dem Wort "G90"
      if (p > -1)
      {
        TextZeile = TextZeile.Remove(p, 3);   // Wort löschen
        Erg = true;
      }

      return Erg;
    }

    /// <summary>
    /// Sucht in der Textzeile das Wort "G91" und entfernt es.
    /// </summary>
    /// <param name="TextZeile"> die zu untersuchende Textzeile</param>
    /// <returns>True, wenn "G91" gefunden wurde.</returns>
    /// 
    private static bool InklusiveG91(ref string TextZeile)
    {
      #region "         Variablendefinition"

      bool Erg = false;             // Ergebnis der Methode
      int p = 0;                    // Positionsmerker

      #endregion    // Variablendefinition

      // Works like InklusiveG90 for "G91": the first case-sensitive occurrence is removed, three
      // characters long, and the surrounding spaces stay in place.
      p = TextZeile.IndexOf("G91");    // Zeiger nach dem Wort "G91"
      if (p > -1)
      {
        TextZeile = TextZeile.Remove(p, 3); // Wort löschen
        Erg = true;
      }

      return Erg;
    }


    /// <summary>
    /// Sucht in der Textzeile das Wort "G94" und entfernt es.
    /// </summary>
    /// <param name="TextZeile"> die zu untersuchende Textzeile</param>
    /// <returns>True, wenn "G94" gefunden wurde.</returns>
    /// 
    private static bool InklusiveG94(ref string TextZeile)
    {
      #region "         Variablendefinition"

      bool Erg = false;							// Ergebnis der Methode
      int p = 0;										// Positionsmerker

      #endregion    // Variablendefinition

      // Same scheme for "G94": "X5 G94 Y2" becomes "X5  Y2" with two spaces, which a later split
      // with RemoveEmptyEntries treats as a single separator.
      p = TextZeile.IndexOf("G94");					// Zeiger nach dem Wort "G94"
      if (p > -1)
      {
        TextZeile = TextZeile.Remove(p, 3);			// Wort löschen
        Erg = true;
      }
      return Erg;
    }

    /// <summary>
    /// Sucht einen F-Wert am Anfang der Zeile und hängt ihn an das Ende der Zeile.
    /// </summary>
    /// <param name="TextZeile"> die zu untersuchende Textzeile</param>
    /// <param name="Fwert">gibt den Text mit dem bearbeiteten F-Wert</param>
    /// <returns>true wenn F-Wert, sonst false</returns>
    /// 
    private static bool InklusiveFwert_bis190502(ref string TextZeile, ref string Fwert)
    {
      #region "         Variablendefinition"

      bool Erg = false;
      int p = 0;
      int l = 0;
      // The added space lets the search for the end of the F word find a space even when the F
      // word is the last or the only word.
      string ProgZeile = TextZeile + " ";

      #endregion    // Variablendefinition

      // The first upper-case 'F' anywhere in the line is searched; the result is true whenever one
      // exists, but the word is moved only when the line starts with it.
      p = ProgZeile.IndexOf('F');

      if (p > -1)
      {
        if (p == 0)
        {
          // l points just past the first space after the F word, so Fwert keeps that space: for
          // "F200 G01 X5" it is "F200 ", the rest trims to "G01 X5", and the line becomes "G01 X5
          // F200 ".
          l = ProgZeile.IndexOf(' ', p) + 1;
          Fwert = ProgZeile.Substring(p, l - p);
          TextZeile = ProgZeile.Remove(p, l - p);
          TextZeile = TextZeile.Trim();
          if (TextZeile.Length > 0)
          {
            TextZeile = TextZeile + " " + Fwert;        // F an den Schluss hängen
          }
          else
          {
            // A line that held only the F word stays that word, with its trailing space.
            TextZeile = Fwert;
          }
        }

        Erg = true;
      }

      return Erg;
    }

    /// <summary>
    /// Sucht einen F-Wert in der Zeile und stellt ihn an das Ende der Zeile.
    /// </summary>
    /// <param name="TextZeile"> die zu untersuchende Textzeile</param>
    /// <param name="Fwert">gibt den Text mit dem bearbeiteten F-Wert</param>
    /// <returns>true wenn F-Wert, sonst false</returns>
    /// 
    private static bool InklusiveFwert(ref string TextZeile, ref string Fwert)
    {
      #region "         Variablendefinition"

      bool Erg = false;

      int found = -1;
      char[] Teiler = { ' ' };
      string[] Param1;

      #endregion    // Variablendefinition

      // The trimmed line goes back through the ref parameter even when no F word is found, so the
      // caller gets a trimmed line in both cases.
      TextZeile = TextZeile.Trim();
      // Splitting on a single space without dropping empty entries keeps double spaces as empty
      // words, and the rebuild below writes them back, so the spacing between the other words
      // survives.
      Param1 = TextZeile.Split(Teiler);

      for (int i = 0; i < Param1.Length; i++)
      {
        // The first word starting with F or f whose remainder TextDatei.StringIstZahl accepts is
        // taken; a word like "FX" is passed over and the search goes on.
        if (Param1[i].ToUpperInvariant().StartsWith("F") && TextDatei.StringIstZahl(Param1[i].Substring(1)))
        {
          found = i;
          Erg = true;
          break;
        }
      }

      if (Erg)
      {
        // The line is rebuilt from the other words, each followed by one space, and the F word is
        // appended last: "G01 F100 X5" becomes "G01 X5 F100" with Fwert "F100". An F word already
        // at the end stays there and the line keeps its form.
        TextZeile = string.Empty;

        for (int i = 0; i < Param1.Length; i++)
        {
          if (i == found)
            continue;

          TextZeile = TextZeile + Param1[i] + " ";
        }

        TextZeile = TextZeile + Param1[found];
        Fwert = Param1[found];
      }

      return Erg;
    }

    /// <summary>
    /// Ermittelt die Parameternummer aus einem Makroausdruck der Form [#n].
    /// </summary>
    /// 
    /// <param name="ParamString" >der zu analysierende String.</param>
    /// <returns>-1 oder den gefundenen Wert.</returns>
    /// 
    public int GetMakroParameterNummer(string ParamString)
    {
      #region "         Variablendefinition"

      int Erg = -1;               // Ergebnis der Methode.

      string hilfsString = "";
      int pPrev = 0;              // Position der Raute.
      int pos = 0;                // Position der Klammer-Schluss.

      #endregion    // Variablendefinition

      // The search starts at pos, still 0 here, so the first '#' of the string is used.
      pPrev = ParamString.IndexOf("#", pos);

      // The closing bracket is searched from the '#' on, so "[#12]" gives pPrev 1 and pos 4.
      pos = ParamString.IndexOf("]", pPrev);

      // The digits between '#' and ']' are cut out: for "[#12]" that is Substring(2, 2) = "12",
      // for "[#]" an empty string.
      hilfsString = ParamString.Substring(pPrev + 1, pos - pPrev - 1);

      // Only a non-empty number is parsed, so "[#]" leaves the result at -1; int.Parse with the
      // invariant culture throws on anything that is not an integer, such as "[#a]", and nothing
      // here catches it.
      if (hilfsString.Length > 0)
      {
        Erg = int.Parse(hilfsString, System.Globalization.CultureInfo.InvariantCulture);
      }

      return Erg;
    }

    /// <summary>
    /// Erzeugt eine Datenstruktur <see langword="NCD-Struktur"/> aus der übergebenen Zeile
    /// </summary>
    /// <param name="ZeilenNcDaten">Abbild der NC-Daten Struktur.</param>
    /// <param name="AnzParameter">Anzahl der gefundenen Parameter.</param>
    /// <param name="lokalNcWorte">Gefundene NC-Worte.</param>
    /// <param name="ZeilenNummer">NCD Index.</param>
    /// <param name="ErrorCode">Fehlercode für ggfs fehlerhaften Programmablauf.</param>
    /// 
    public void GeneriereNcDatenStructAusZeile(ref NC_DATEN ZeilenNcDaten, int AnzParameter, string[] lokalNcWorte, int ZeilenNummer, out int ErrorCode)
    {
      // Runs the full overload with mitSyntaxCheck set to true.
      GeneriereNcDatenStructAusZeile(ref ZeilenNcDaten, AnzParameter, lokalNcWorte, ZeilenNummer, true, out ErrorCode);
    }

    /// <summary>
    /// Erzeugt eine Datenstruktur <see langword="NCD-Struktur"/> aus der übergebenen Zeile
    /// </summary>
    /// <param name="ZeilenNcDaten">Abbild der NC-Daten Struktur.</param>
    /// <param name="AnzParameter">Anzahl der gefundenen Parameter.</param>
    /// <param name="lokalNcWorte">Gefundene NC-Worte.</param>
    /// <param name="ZeilenNummer">NCD Index.</param>
    /// <param name="mitSyntaxCheck">Programmzeilen werden auf gültige Syntax überprüft.</param>
    /// <param name="ErrorCode">Fehlercode für ggfs fehlerhaften Programmablauf.</param>
    ///
    public void GeneriereNcDatenStructAusZeile(ref NC_DATEN ZeilenNcDaten, int AnzParameter, string[] lokalNcWorte, int ZeilenNummer, bool mitSyntaxCheck, out int ErrorCode)
    {
      #region "         Variablendefinition"

      string ParameterZeichen = "";                 // Zeichen vorne auf dem NC-Parameter bestimmen.
      string ErrorCharWert = "";                    // hier wird ein gefundener Wert zwischengelagert.
      double WertUmgewandelt = 0;                   // ein gefundener Wert in umgerechnetem Wert.
      double abswert = 0;                           // absoluter Wert zur Überprüfung des Winkelbereichs
      int Parameternummer = -1;                     // ein übergebenes Makro kan auch gleich nummeriert werden.
      int befehl;                                   // Gefundener Befehl.

      #endregion    // Variablendefinition

      // Hint text and error code are reset first so that nothing from an earlier line is reported
      // for this one; only the checks that have a message of their own set the hint again.
      DAT.A.ErrorHinweis = string.Empty;
      ErrorCode = 0;

      // The command number is read from the element itself, so the caller must store Befehl before
      // calling, as GetNCDatenstructAusZeile does; which letters are accepted, and whether their
      // values are truncated, depends on it.
      befehl = ZeilenNcDaten.Befehl;

      #region "         Gefundene NC-Worte in Blöcke zerlegen"

      // die Blöcke in Zeichen und Wert zerlegen 
      for (int i = 0; i < AnzParameter; i++)
      {
        // gefundene Zeichen holen:
        ParameterZeichen = lokalNcWorte[i].Substring(0, 1);
        // gefundenen Wert holen:
        ErrorCharWert = lokalNcWorte[i].Substring(1, lokalNcWorte[i].Length - 1);

        // A word that is only a letter, such as the "X" in "G01 X Y5", stops the whole line at
        // once with code 23 and the hint text.
        if (ErrorCharWert.Length == 0)
        {
          ErrorCode = 23;
          DAT.A.ErrorHinweis = "Parameter ohne Wert";
          return;
        }

        // Only digits, '.', '-', '+', '[', '#' and ']' may follow the letter, so "X1,5" or "X5mm"
        // ends with code 28. The order of these characters is not checked, so "X1-2" or "X#5" get
        // past this filter.
        foreach (char Schleife in ErrorCharWert)
        {
          if (!Char.IsDigit(Schleife) 
            && !Equals(Schleife, Convert.ToChar("."))
            && !Equals(Schleife, Convert.ToChar("-")) 
            && !Equals(Schleife, Convert.ToChar("+")) 
            && !Equals(Schleife, Convert.ToChar("[")) 
            && !Equals(Schleife, Convert.ToChar("#")) 
            && !Equals(Schleife, Convert.ToChar("]")))
          {
            ErrorCode = 28;
            DAT.A.ErrorHinweis = "Unzulässiges Zeichen";
            return;
          }
        }

        // Makros passieren:
        if (ErrorCharWert.StartsWith("["))
        {
          // A value beginning with '[' is a macro reference: its number, 12 for "X[#12]", goes
          // into the letter's Param field instead of a value, and the command number plays no
          // part.
          Parameternummer = GetMakroParameterNummer(ErrorCharWert);

          switch (ParameterZeichen.ToUpper())
          {
            case "A":
              {
                ZeilenNcDaten.AParam = Parameternummer;
                break;
              }
            case "B":
              {
                ZeilenNcDaten.BParam = Parameternummer;
                break;
              }
            case "C":
              {
                ZeilenNcDaten.CParam = Parameternummer;
                break;
              }
            case "D":
              {
                ZeilenNcDaten.DParam = Parameternummer;
                break;
              }
            case "F":
              {
                ZeilenNcDaten.FParam = Parameternummer;
                break;
              }
            case "I":
              {
                ZeilenNcDaten.IParam = Parameternummer;
                break;
              }
            case "J":
              {
                ZeilenNcDaten.JParam = Parameternummer;
                break;
              }
            case "K":
              {
                ZeilenNcDaten.KParam = Parameternummer;
                break;
              }
            case "N":
              {
                ZeilenNcDaten.NParam = Parameternummer;
                break;
              }
            case "O":
              {
                ZeilenNcDaten.OParam = Parameternummer;
                break;
              }
            case "P":
              {
                ZeilenNcDaten.PParam = Parameternummer;
                break;
              }
            case "T":
              {
                ZeilenNcDaten.TParam = Parameternummer;
                break;
              }
            case "U":
              {
                ZeilenNcDaten.UParam = Parameternummer;
                break;
              }
            case "V":
              {
                ZeilenNcDaten.VParam = Parameternummer;
                break;
              }
            case "W":
              {
                ZeilenNcDaten.WParam = Parameternummer;
                break;
              }
            case "X":
              {
                // On a machine flagged as DAT.A.IsDrehBank the letters X and Z are swapped, so
                // "X[#3]" fills ZParam and "Z[#3]" fills XParam; numeric X and Z values below are
                // swapped the same way.
                if (DAT.A.IsDrehBank)
                  ZeilenNcDaten.ZParam = Parameternummer;
                else
                  ZeilenNcDaten.XParam = Parameternummer;
                break;
              }
            case "Y":
              {
                ZeilenNcDaten.YParam = Parameternummer;
                break;
              }
            case "Z":
              {
                if (DAT.A.IsDrehBank)
                  ZeilenNcDaten.XParam = Parameternummer;
                else
                  ZeilenNcDaten.ZParam = Parameternummer;
                break;
              }
            default:
              {
                // Letters without a case here, among them E, G, H, L, M, Q, R and S, give code 18
                // for a macro reference, and the loop stops after this word.
                ErrorCode = 18;
                break;
              }
          }
        }
        else
        {
          WertUmgewandelt = Convert.ToDouble(ErrorCharWert, CultureInfo.InvariantCulture);

          // Each letter accepts only its own set of command numbers and otherwise sets code 19;
          // words guarded by one of the DAT.A.DevFlag switches set 18 while that switch is off.
          // Every stored value also sets its _gel flag, so a given zero can be told apart from an
          // absent word.
          switch (ParameterZeichen.ToUpper())
          {
            case "A":
              {
                // For this first group A is stored as read; 100 and 101 accept it only while
                // DAT.A.DevFlagMNP is set, otherwise they fall through to code 19.
                if (befehl == 0 || befehl == 1 || befehl == 16 || befehl == 17 || befehl == 54 ||
                  befehl == 76 || befehl == 225 || befehl == 280 ||
                  befehl == 1053 || befehl == 1054)
                {
                  ZeilenNcDaten.A = WertUmgewandelt;
                  ZeilenNcDaten.A_gel = true;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.A = WertUmgewandelt;
                  ZeilenNcDaten.A_gel = true;
                }
                else if (befehl == 212 || befehl == 213)
                {
                  // The (int) cast truncates toward zero before the value goes back into the
                  // field: "A12.7" stores 12 and "A-1.5" stores -1.
                  ZeilenNcDaten.A = (int)WertUmgewandelt;
                  ZeilenNcDaten.A_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "B":
              {
                if (befehl == 0 || befehl == 1 || befehl == 5 || befehl == 16 || befehl == 17 ||
                  befehl == 54 || befehl == 1054 || befehl == 60 || befehl == 76 || befehl == 1053 ||
                  befehl == 481 || befehl == 482)
                {
                  ZeilenNcDaten.B = WertUmgewandelt;
                  ZeilenNcDaten.B_gel = true;
                }
                else if (befehl == 81)
                {
                  // Command 81 accepts B only while DAT.A.DevFlagZyklusG81 is set, and then only
                  // zero or more: "B0" is stored, "B-1" gives 19 with its hint, and with the
                  // switch off the word gives 18.
                  if (DAT.A.DevFlagZyklusG81)
                  {
                    if (WertUmgewandelt >= 0)
                    {
                      ZeilenNcDaten.B = WertUmgewandelt;
                      ZeilenNcDaten.B_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für B muss größer/ gleich 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else if (befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    if (WertUmgewandelt >= 0)
                    {
                      ZeilenNcDaten.B = WertUmgewandelt;
                      ZeilenNcDaten.B_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für B muss größer/ gleich 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.B = WertUmgewandelt;
                  ZeilenNcDaten.B_gel = true;
                }
                else if (befehl == 210 || befehl == 212 || befehl == 213)
                {
                  ZeilenNcDaten.B = (int)WertUmgewandelt;
                  ZeilenNcDaten.B_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "C":
              {
                if (befehl == 0 || befehl == 1 || befehl == 16 || befehl == 17 || befehl == 54
                  || befehl == 1054 || befehl == 5 || befehl == 76 || befehl == 202 || befehl == 203
                  || befehl == 204 || befehl == 206 || befehl == 210 || befehl == 213 || befehl == 215
                  || befehl == 1010 || befehl == 1053)
                {
                  ZeilenNcDaten.C = WertUmgewandelt;
                  ZeilenNcDaten.C_gel = true;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.C = WertUmgewandelt;
                  ZeilenNcDaten.C_gel = true;
                }
                else if (befehl == 800 && DAT.A.DevFlagMNP)
                {
                  // For 800, while DAT.A.DevFlagMNP is set, C is truncated, so "C2.9" stores 2.
                  ZeilenNcDaten.C = (int)WertUmgewandelt;
                  ZeilenNcDaten.C_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "D":
              {
                // Commands 225 and 226 take D as a whole number truncated toward zero, in two
                // branches that do the same.
                if (befehl == 225)
                {
                  ZeilenNcDaten.D = (int)WertUmgewandelt;
                  ZeilenNcDaten.D_gel = true;
                }
                else if (befehl == 226)
                {
                  ZeilenNcDaten.D = (int)WertUmgewandelt;
                  ZeilenNcDaten.D_gel = true;
                }
                else if (befehl == 2 || befehl == 3 || befehl == 12
                      || befehl == 13 || befehl == 17 || befehl == 31 || befehl == 60
                      || befehl == 85 || befehl == 272 || befehl == 290)
                {
                  ZeilenNcDaten.D = WertUmgewandelt;
                  ZeilenNcDaten.D_gel = true;
                }
                else if (befehl == 79 || befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    // Only the size of the angle is tested, so values from -360 to 360 inclusive
                    // pass: "D-90" is stored, "D400" and "D-400" give 19 with a hint quoting the
                    // value. Commands 79 and 87 both depend on DAT.A.DevFlagZyklusG87 here.
                    abswert = Math.Abs(WertUmgewandelt);
                    if ((abswert >= 0) && (abswert <= 360))
                    {
                      ZeilenNcDaten.D = WertUmgewandelt;
                      ZeilenNcDaten.D_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Winkelangabe D" + StringUtils.DoubleInString2(WertUmgewandelt) + " unzulässig.\r\n(0 ... 360)";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else if (befehl == 210)
                {
                  ZeilenNcDaten.D = (int)WertUmgewandelt;
                  ZeilenNcDaten.D_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "E":
              {
                // E goes through a uint cast for 276, an int cast for 1010 and is stored unchanged
                // for 280: "E3.7" stores 3 for the first two and 3.7 for 280.
                if (befehl == 276)
                {
                  ZeilenNcDaten.E = (uint)WertUmgewandelt;
                  ZeilenNcDaten.E_gel = true;
                }
                else if (befehl == 280)
                {
                  ZeilenNcDaten.E = WertUmgewandelt;
                  ZeilenNcDaten.E_gel = true;
                }
                else if (befehl == 1010)
                {
                  ZeilenNcDaten.E = (int)WertUmgewandelt;
                  ZeilenNcDaten.E_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "F":
              {
                // F is stored unchanged for the commands of this group and for 79, 81 and 87; only
                // 210 truncates it, so "F150.5" stores 150 there.
                if ((befehl == 0) || (befehl == 1) || (befehl == 2) || (befehl == 3) ||
                  (befehl == 5) || (befehl == 12) || (befehl == 13) ||
                  (befehl == 16) || (befehl == 17) || (befehl == 31) ||
                  (befehl == 60) || (befehl == 85) || (befehl == 400))
                {
                  ZeilenNcDaten.F = WertUmgewandelt;
                  ZeilenNcDaten.F_gel = true;
                }
                else if (befehl == 79 || befehl == 81 || befehl == 87)
                {
                  ZeilenNcDaten.F = WertUmgewandelt;
                  ZeilenNcDaten.F_gel = true;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.F = WertUmgewandelt;
                  ZeilenNcDaten.F_gel = true;
                }
                else if (befehl == 210)
                {
                  ZeilenNcDaten.F = (int)WertUmgewandelt;
                  ZeilenNcDaten.F_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            // A G word among the parameters, such as the second G in "G01 G90 X5", is accepted and
            // ignored: it sets no field and no error code.
            case "G":
              {
                break;
              }
            case "H":
              {
                // Commands 10000 to 10004 take H truncated, while 60, 85 and 226 store it
                // unchanged.
                if (befehl == 60 || befehl == 85)
                {
                  ZeilenNcDaten.H = WertUmgewandelt;
                  ZeilenNcDaten.H_gel = true;
                }
                else if ((befehl >= 10000) && (befehl <= 10004))
                {
                  ZeilenNcDaten.H = (int)WertUmgewandelt;
                  ZeilenNcDaten.H_gel = true;
                }
                else if (befehl == 226)        // Erstellung von Inquiry-Objekte
                {
                  ZeilenNcDaten.H = WertUmgewandelt;
                  ZeilenNcDaten.H_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "I":
              {
                if (befehl == 2 || befehl == 3) // Kreisinterpolation
                {
                  if (DAT.A.IsDrehBank)
                  {
                    ZeilenNcDaten.K = WertUmgewandelt;
                    ZeilenNcDaten.K_gel = true;
                  }
                  else
                  {
                    ZeilenNcDaten.I = WertUmgewandelt;
                    ZeilenNcDaten.I_gel = true;
                  }
                }
                else if (befehl == 215 || befehl == 60)
                {
                  ZeilenNcDaten.I = WertUmgewandelt;
                  ZeilenNcDaten.I_gel = true;
                }
                else if (befehl == 276)
                {
                  ZeilenNcDaten.I = (int)WertUmgewandelt;
                  ZeilenNcDaten.I_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "J":
              {
                if (befehl == 2 || befehl == 3 || befehl == 60)
                {
                  ZeilenNcDaten.J = WertUmgewandelt;
                  ZeilenNcDaten.J_gel = true;
                }
                else if (befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    // Convert.ToInt32 rounds to the nearest whole number, halves going to the even
                    // neighbour, unlike the (int) casts elsewhere: "J2.7" stores 3, "J2.5" stores
                    // 2 and "J3.5" stores 4.
                    ZeilenNcDaten.J = Convert.ToInt32(WertUmgewandelt);
                    ZeilenNcDaten.J_gel = true;
                  }
                  else
                    ErrorCode = 18;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "K":
              {
                // K is tested for 225 and 226 before the 2 and 3 branch, so those two commands
                // take it truncated to a whole number.
                if (befehl == 225 || befehl == 226)
                {
                  ZeilenNcDaten.K = (int)WertUmgewandelt;
                  ZeilenNcDaten.K_gel = true;
                }
                else if (befehl == 2 || befehl == 3) // Kreisinterpolation
                {
                  if (DAT.A.IsDrehBank)
                  {
                    ZeilenNcDaten.I = WertUmgewandelt;
                    ZeilenNcDaten.I_gel = true;
                  }
                  else
                  {
                    ZeilenNcDaten.K = WertUmgewandelt;
                    ZeilenNcDaten.K_gel = true;
                  }
                }
                else if (befehl == 12 || befehl == 13 || befehl == 85 || befehl == 60)
                {
                  ZeilenNcDaten.K = WertUmgewandelt;
                  ZeilenNcDaten.K_gel = true;
                }
                else if (befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    // For 87 K must be strictly positive: "K0" is refused with 19 and the hint,
                    // unlike B above, where zero is allowed.
                    if (WertUmgewandelt > 0)
                    {
                      ZeilenNcDaten.K = WertUmgewandelt;
                      ZeilenNcDaten.K_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für K muss größer 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "L":
              {
                if (befehl == 85 || befehl == 60) // Loop-Befehl
                {
                  ZeilenNcDaten.L = WertUmgewandelt;
                  ZeilenNcDaten.L_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "M":
              {
                // M as a parameter word is accepted only for 16 and 17 and is truncated to a whole
                // number.
                if (befehl == 16 || befehl == 17)
                {
                  ZeilenNcDaten.M = (int)WertUmgewandelt;
                  ZeilenNcDaten.M_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "N":
              {
                // N is truncated for 24, 54, 700 and 801 and stored unchanged for 31 and 482; for
                // 24 this whole number is the repeat count GeneriereTrackBarArray uses. The jump
                // commands 20 and 22 never reach this parser; NC_einlesen fills their N with the
                // element index of the target label.
                if (befehl == 24 || befehl == 54)
                {
                  ZeilenNcDaten.N = (int)WertUmgewandelt;
                  ZeilenNcDaten.N_gel = true;
                }
                else if (befehl == 31 || befehl == 482)
                {
                  ZeilenNcDaten.N = WertUmgewandelt;
                  ZeilenNcDaten.N_gel = true;
                }
                else if (befehl == 700 || befehl == 801)
                {
                  ZeilenNcDaten.N = (int)WertUmgewandelt;
                  ZeilenNcDaten.N_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }

            case "O":
              {
                if (befehl == 31 || befehl == 210 || befehl == 211 || befehl == 212 || befehl == 281 || befehl == 282)
                {
                  ZeilenNcDaten.O = WertUmgewandelt;
                  ZeilenNcDaten.O_gel = true;
                }
                else if (befehl == 226)       // Erstellung von Inquiry-Objekte
                {
                  ZeilenNcDaten.O = WertUmgewandelt;
                  ZeilenNcDaten.O_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "P":
              {
                // P is truncated for this first group and for 801, and stored unchanged for the
                // second group.
                if (befehl == 230 || befehl == 226 || befehl == 298 || befehl == 10000 || befehl == 10001
                  || befehl == 10002 || befehl == 10003 || befehl == 10004)
                {
                  ZeilenNcDaten.P = (int)WertUmgewandelt;
                  ZeilenNcDaten.P_gel = true;
                }
                else if (befehl == 5 || befehl == 21 || befehl == 215 || befehl == 290 || befehl == 295
                  || befehl == 481 || befehl == 482)
                {
                  ZeilenNcDaten.P = WertUmgewandelt;
                  ZeilenNcDaten.P_gel = true;
                }
                else  if (befehl == 801)
                {
                  ZeilenNcDaten.P = (int)WertUmgewandelt;
                  ZeilenNcDaten.P_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "Q":
              {
                if (befehl == 85)
                {
                  ZeilenNcDaten.Q = WertUmgewandelt;
                  ZeilenNcDaten.Q_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "R":
              {
                // R is stored unchanged for these commands and 275, and truncated for 276.
                if (befehl == 2 || befehl == 3 || befehl == 60 || befehl == 215 || befehl == 225 || befehl == 226)
                {
                  ZeilenNcDaten.R = WertUmgewandelt;
                  ZeilenNcDaten.R_gel = true;
                }
                else if (befehl == 275)
                {
                  ZeilenNcDaten.R = WertUmgewandelt;
                  ZeilenNcDaten.R_gel = true;
                }
                else if (befehl == 276)
                {
                  ZeilenNcDaten.R = (int)WertUmgewandelt;
                  ZeilenNcDaten.R_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "S":
              {
                if (befehl == 7 || befehl == 16 || befehl == 31 || befehl == 60
                  || befehl == 203 || befehl == 204 || befehl == 215 || befehl == 272 || befehl == 1115)
                {
                  ZeilenNcDaten.S = WertUmgewandelt;
                  ZeilenNcDaten.S_gel = true;

                  // For command 60 a positive S is a font number counted from 1, so it may be at
                  // most FontHandling.OldFontCount. Otherwise S_gel is cleared again and code 33
                  // is set.
                  if ((befehl == 60) && ZeilenNcDaten.S > 0 && (FontHandling.OldFontCount < ZeilenNcDaten.S))
                  {
                    // S itself keeps the refused number; only the cleared flag marks it unusable.
                    // With FontHandling.OldFontCount at 3, "S3" stays valid, "S4" gives 33, and
                    // "S0" or a negative S is not tested at all.
                    ZeilenNcDaten.S_gel = false;
                    ErrorCode = 33;
                  }
                }
                else if (befehl == 225 || befehl == 700 || befehl == 999)
                {
                  // Commands 225, 700 and 999, and 17 in the next branch, take S truncated to a
                  // whole number.
                  ZeilenNcDaten.S = (int)WertUmgewandelt;
                  ZeilenNcDaten.S_gel = true;
                }
                else if (befehl == 17)
                {
                  ZeilenNcDaten.S = (int)WertUmgewandelt;
                  ZeilenNcDaten.S_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "T":
              {
                // T is stored unchanged for these commands and for 298; for 87 it must be above
                // zero while DAT.A.DevFlagZyklusG87 is set.
                if (befehl == 17 || befehl == 206 || befehl == 215 || befehl == 225 || befehl == 226 || befehl == 272)
                {
                  ZeilenNcDaten.T = WertUmgewandelt;
                  ZeilenNcDaten.T_gel = true;
                }
                else if (befehl == 298)
                {
                  ZeilenNcDaten.T = WertUmgewandelt;
                  ZeilenNcDaten.T_gel = true;
                }
                else if (befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    if (WertUmgewandelt > 0)
                    {
                      ZeilenNcDaten.T = WertUmgewandelt;
                      ZeilenNcDaten.T_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für T muss größer 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "U":
              {
                if (befehl == 225)
                {
                  // For 225 the U word goes to Spannung with Spannung_gel set and U_gel cleared,
                  // while the other branches set U and clear Spannung_gel, so one U word never
                  // leaves both flags set.
                  ZeilenNcDaten.Spannung_gel = true;
                  ZeilenNcDaten.Spannung = WertUmgewandelt;
                  ZeilenNcDaten.U_gel = false;
                }
                else if (befehl == 0 || befehl == 1 || befehl == 5 || befehl == 16 || 
                  befehl == 17 || befehl == 54 || befehl == 1054 || befehl == 76 ||
                  befehl == 202 || befehl == 203 || befehl == 204 || befehl == 213 ||
                  befehl == 977 || befehl == 1053)
                {
                  ZeilenNcDaten.U = WertUmgewandelt;
                  ZeilenNcDaten.U_gel = true;
                  ZeilenNcDaten.Spannung_gel = false;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.U = WertUmgewandelt;
                  ZeilenNcDaten.U_gel = true;
                  ZeilenNcDaten.Spannung_gel = false;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "V":
              {
                // V, like W below, is stored unchanged for the listed commands and, while
                // DAT.A.DevFlagMNP is set, for 100 and 101.
                if ((befehl == 0) || (befehl == 1) || (befehl == 16) ||
                  (befehl == 17) || (befehl == 31) || (befehl == 54) ||
                  (befehl == 76) || (befehl == 202) || (befehl == 203) ||
                  (befehl == 204) || (befehl == 212) || (befehl == 1053) || (befehl == 1054))
                {
                  ZeilenNcDaten.V = WertUmgewandelt;
                  ZeilenNcDaten.V_gel = true;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.V = WertUmgewandelt;
                  ZeilenNcDaten.V_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "W":
              {
                if (befehl == 0 || befehl == 1 || befehl == 16 || befehl == 17 || befehl == 54
                  || befehl == 76 || befehl == 213 || befehl == 1053 || befehl == 1054
                  || befehl == 977)
                {
                  ZeilenNcDaten.W = WertUmgewandelt;
                  ZeilenNcDaten.W_gel = true;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.W = WertUmgewandelt;
                  ZeilenNcDaten.W_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "X":
              {
                if (befehl == 0 || befehl == 1 || befehl == 2 || befehl == 3 ||
                      befehl == 5 || befehl == 12 || befehl == 13 || befehl == 16 || befehl == 17 ||
                      befehl == 31 || befehl == 54 || befehl == 76 || befehl == 213 || befehl == 1053
                      || befehl == 1054 || befehl == 298 || befehl == 498 || befehl == 977)
                {
                  // On a DAT.A.IsDrehBank machine an X value is halved and stored as Z, so "X40"
                  // gives Z = 20; for 85, 79 and 87 X stays X without halving.
                  if (DAT.A.IsDrehBank)
                  {
                    ZeilenNcDaten.Z = WertUmgewandelt / 2;
                    ZeilenNcDaten.Z_gel = true;
                  }
                  else
                  {
                    ZeilenNcDaten.X = WertUmgewandelt;
                    ZeilenNcDaten.X_gel = true;
                  }
                }
                else if (befehl == 85)
                {
                  ZeilenNcDaten.X = WertUmgewandelt;
                  ZeilenNcDaten.X_gel = true;
                }
                else if (befehl == 79)
                {
                  ZeilenNcDaten.X = WertUmgewandelt;
                  ZeilenNcDaten.X_gel = true;
                }
                else if (befehl == 87)
                {
                  // For 87 an X value must be strictly above zero while DAT.A.DevFlagZyklusG87 is
                  // set, so "X0" is refused with 19 and the hint.
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    if (WertUmgewandelt > 0)
                    {
                      ZeilenNcDaten.X = WertUmgewandelt;
                      ZeilenNcDaten.X_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für X muss größer als 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;

                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  if (DAT.A.IsDrehBank)
                  {
                    ZeilenNcDaten.Z = WertUmgewandelt / 2;
                    ZeilenNcDaten.Z_gel = true;
                  }
                  else
                  {
                    ZeilenNcDaten.X = WertUmgewandelt;
                    ZeilenNcDaten.X_gel = true;
                  }
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "Y":
              {
                // Y is not swapped on a DAT.A.IsDrehBank machine; every accepted command stores it
                // as read.
                if (befehl == 0 || befehl == 1 || befehl == 2 || befehl == 3 ||
                      befehl == 5 || befehl == 12 || befehl == 13 || befehl == 16 || befehl == 17 ||
                      befehl == 54 || befehl == 76 || befehl == 213 || befehl == 1053 || befehl == 1054
                      || befehl == 298 || befehl == 498)
                {
                  ZeilenNcDaten.Y = WertUmgewandelt;
                  ZeilenNcDaten.Y_gel = true;
                }
                else if (befehl == 79)
                {
                  ZeilenNcDaten.Y = WertUmgewandelt;
                  ZeilenNcDaten.Y_gel = true;
                }
                else if (befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    if (WertUmgewandelt > 0)
                    {
                      ZeilenNcDaten.Y = WertUmgewandelt;
                      ZeilenNcDaten.Y_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für Y muss größer als 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;

                }
                else if (befehl == 977)
                {
                  ZeilenNcDaten.Y = WertUmgewandelt;
                  ZeilenNcDaten.Y_gel = true;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  ZeilenNcDaten.Y = WertUmgewandelt;
                  ZeilenNcDaten.Y_gel = true;
                }
                else
                  ErrorCode = 19;
                break;
              }
            case "Z":
              {
                if (befehl == 0 || befehl == 1 || befehl == 2 || befehl == 3 ||
                    befehl == 5 || befehl == 7 || befehl == 31 || befehl == 54 || befehl == 272 ||
                    befehl == 76 || befehl == 12 || befehl == 13 || befehl == 16 || befehl == 17
                    || befehl == 213 || befehl == 272 || befehl == 298 || befehl == 498 || befehl == 977
                    || befehl == 1053 || befehl == 1054)
                {
                  // On a DAT.A.IsDrehBank machine a Z value goes to X without halving, while 85,
                  // 60, 79, 81 and 87 keep it in Z.
                  if (DAT.A.IsDrehBank)
                  {
                    ZeilenNcDaten.X = WertUmgewandelt;
                    ZeilenNcDaten.X_gel = true;
                  }
                  else
                  {
                    ZeilenNcDaten.Z = WertUmgewandelt;
                    ZeilenNcDaten.Z_gel = true;
                  }
                }
                else if (befehl == 85 || befehl == 60)
                {
                  ZeilenNcDaten.Z = WertUmgewandelt;
                  ZeilenNcDaten.Z_gel = true;
                }
                else if (befehl == 79)
                {
                  ZeilenNcDaten.Z = WertUmgewandelt;
                  ZeilenNcDaten.Z_gel = true;
                }
                else if (befehl == 81)
                {
                  // For 81 and 87 Z must be strictly above zero while the matching switch is on,
                  // so "Z0" is refused with 19 and the hint.
                  if (DAT.A.DevFlagZyklusG81)
                  {
                    if (WertUmgewandelt > 0)
                    {
                      ZeilenNcDaten.Z = WertUmgewandelt;
                      ZeilenNcDaten.Z_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für Z muss größer als 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else if (befehl == 87)
                {
                  if (DAT.A.DevFlagZyklusG87)
                  {
                    if (WertUmgewandelt > 0)
                    {
                      ZeilenNcDaten.Z = WertUmgewandelt;
                      ZeilenNcDaten.Z_gel = true;
                    }
                    else
                    {
                      ErrorCode = 19;
                      DAT.A.ErrorHinweis = "Der Wert für Z muss größer als 0 (null) sein.";
                    }
                  }
                  else
                    ErrorCode = 18;
                }
                else if ((befehl == 100 || befehl == 101) && DAT.A.DevFlagMNP)
                {
                  if (DAT.A.IsDrehBank)
                  {
                    ZeilenNcDaten.X = WertUmgewandelt;
                    ZeilenNcDaten.X_gel = true;
                  }
                  else
                  {
                    ZeilenNcDaten.Z = WertUmgewandelt;
                    ZeilenNcDaten.Z_gel = true;
                  }
                }
                else
                  ErrorCode = 19;

                break;
              }
            default:
              // Reached only when the word does not start with a letter, for example "#5" or "-5":
              // the rest passes the filter and converts, but the first character has no case and
              // the word gets 18.
              ErrorCode = 18;
              break;
          }
        }

        // The first failing word ends the loop; fields filled by earlier words stay in the
        // element, and GetNCDatenstructAusZeile resets the whole element to default when a code
        // comes back.
        if (ErrorCode != 0)
          break;
      }     // for-Schleife

      #endregion    // Gefundene NC-Worte in Blöcke zerlegen
      return;
    }

    /// <summary>
    /// Erzeugt eine Datenstruktur <see langword="NCD-Struktur"/> aus der übergebenen Zeile
    /// </summary>
    /// <param name="TextZeile">NC-Programmzeile.</param>
    /// <param name="NCDatenIndex">NCD Index.</param>
    /// <param name="Found_At_Line">Aktuelle Zeilennummer.</param>
    /// <param name="NcDatenStructArray">NCD als Prog-Struktur.</param>
    /// <param name="Error">Fehlercode für ggfs fehlerhaften Programmablauf.</param>
    /// <remarks>
    ///  Erzeugt entweder alleine oder über den Aufruf von <see cref="GeneriereNcDatenStructAusZeile"/> eine NC-Datenstruktur.
    /// </remarks>
    /// 
    private void GetNCDatenstructAusZeile(string TextZeile, ref int NCDatenIndex, int Found_At_Line, ref NC_DATEN[] NcDatenStructArray, ref int Error)
    {
      // Runs the full overload with mitSyntaxCheck set to true.
      GetNCDatenstructAusZeile(TextZeile, ref NCDatenIndex, Found_At_Line, ref NcDatenStructArray, true, ref Error);
    }

    /// <summary>
    /// Erzeugt eine Datenstruktur <see langword="NCD-Struktur"/> aus der übergebenen Zeile
    /// </summary>
    /// <param name="TextZeile">NC-Programmzeile.</param>
    /// <param name="NCDatenIndex">NCD Index.</param>
    /// <param name="Found_At_Line">Aktuelle Zeilennummer.</param>
    /// <param name="NcDatenStructArray">NCD als Prog-Struktur.</param>
    /// <param name="mitSyntaxCheck">Programme auf korrekte Syntax durchsuchen</param>
    /// <param name="Error">Fehlercode für ggfs fehlerhaften Programmablauf.</param>
    /// <remarks>
    ///  Erzeugt entweder alleine oder über den Aufruf von <see cref="GeneriereNcDatenStructAusZeile"/> eine NC-Datenstruktur.
    /// </remarks>
    /// 
    private void GetNCDatenstructAusZeile(string TextZeile, ref int NCDatenIndex, int Found_At_Line, ref NC_DATEN[] NcDatenStructArray, bool mitSyntaxCheck, ref int Error)
    {
      #region "         Variablendefinition"

      // ProgZeilen collects the pieces the line is worked in; the branches below store at most one
      // piece, so after the resize it holds either the prepared line or nothing.
      string[] ProgZeilen = new string[2];
      int ZeilenTeilen = 0;

      // Fwert receives the F word from InklusiveFwert, while the line itself comes back reordered
      // through TextZeile.
      string Fwert = "F";

      string TextBlock = "";
      int AnzParameter = 0;
      int befehl;
      int Parameternummer = -1;               // Parameternummer eines Makroparameters.
      double WertUmgewandelt = 0;             // Wert eines Makroparameters.
      string labelName = "";                  // ein String für Labelnamen.
      string[] lokalNcWorte = { "" };         // gefundene NC-Worte der Zeile.
      // Space and tab both separate words, so text commands, whose tabs are not replaced below,
      // still split into words.
      char[] Teiler = { ' ', (char)9 };                 // Teilungszeichen für die Ausdrücke.

      #endregion    // Variablendefinition
      
      // A line starting with '%' is emptied and produces no element.
      if (TextZeile.StartsWith("%"))            // Kommentare bereinigen
        TextZeile = "";

      if (TextZeile.Length > 0)               // wenn der Block anders als aus Kommentaren besteht..
      {
        // For ordinary lines InklusiveFwert moves a numeric F word to the end, so "F100 G01 X5" is
        // stored as "G01 X5 F100" and ZeileZerlegen sees G01 as command; otherwise F100, which
        // CheckCommand accepts, would become the command and G01 a parameter.
        if (KeinTextBefehl(TextZeile))         // wenn es kein Textbefehl ist, auf ein gültiges F prüfen..
        {
          if (TextZeile.Length > 0)              // ist noch Code vorhanden?
          {
            // Both branches store the line the same way; the result of InklusiveFwert only tells
            // whether the text was reordered.
            if (InklusiveFwert(ref TextZeile, ref Fwert))  // ein gültiges F am Ende?
            {
              // The array has room for two pieces, so this resize guard does not grow it for the
              // single piece stored here.
              if (!(ProgZeilen.Length > ZeilenTeilen))
                Array.Resize(ref ProgZeilen, ZeilenTeilen + 2);

              ProgZeilen[ZeilenTeilen] = TextZeile;
              ZeilenTeilen++;
            }
            else
            {
              if (!(ProgZeilen.Length > ZeilenTeilen))
                Array.Resize(ref ProgZeilen, ZeilenTeilen + 2);

              ProgZeilen[ZeilenTeilen] = TextZeile;
              ZeilenTeilen++;
            }
          }
        }
        else                                // Textbefehl wird unbehandelt verwendet
        {
          // der erste Eintrag ist IMMER die ganze Zeile, ob Code oder Textbefehl ist egal.
          if (TextZeile.Length > 0)              // ist noch Code vorhanden?
          {
            if (!(ProgZeilen.Length > ZeilenTeilen))
            {
              Array.Resize(ref ProgZeilen, ZeilenTeilen + 2);
            }

            ProgZeilen[ZeilenTeilen] = TextZeile;
            ZeilenTeilen++;
          }
        }
      }

      // The array is cut to the number of stored pieces, zero for a '%' or empty line, so the loop
      // below does nothing for such a line.
      Array.Resize(ref ProgZeilen, ZeilenTeilen);

      #region "         Inhalte auflösen"

      for (int zeilenzähler = 0; zeilenzähler < ProgZeilen.Length; zeilenzähler++)
      {
        TextZeile = ProgZeilen[zeilenzähler];

        // Tabs are replaced and the ends trimmed only for ordinary lines; a text command keeps its
        // exact spacing because its text is later cut out of TextZeile by position.
        if (KeinTextBefehl(TextZeile))     // wenn der Befehl kein Textbefehl ist
        {
          TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');
          TextZeile = TextZeile.Trim();
        }

        if (TextZeile.Length > 0)               // wenn der Block anders als aus Kommentaren besteht..
        {
          // ZeileZerlegen returns 0 or 18, and 18 only for a line without words, which leads to
          // the 18 in the last else of this loop.
          Error = this.ZeileZerlegen(TextZeile, Teiler, ref labelName, ref TextBlock, ref AnzParameter, ref lokalNcWorte);

          if (Error == 0)                       // wenn keine Fehler beim Zerlegen auftreten
          {
            if (labelName.Length > 0)           // ist ein Label vorhanden?
            {
              // LabelName and ZeilenNummer grow by 50 entries whenever Merker reaches their
              // length, so more than the initial 20 labels fit; Array.Clear in the readers keeps
              // the grown length.
              if (!(Merker < LabelName.Length))
                Array.Resize(ref LabelName, LabelName.Length + 50);

              LabelName[Merker] = labelName;

              if (!(Merker < ZeilenNummer.Length))
                Array.Resize(ref ZeilenNummer, ZeilenNummer.Length + 50);

              ZeilenNummer[Merker] = NCDatenIndex;

              Merker++;
            }

            // A line without its own command reuses lastBefehl, so after "G01 X5" the line "X8 Y2"
            // is read as G01 again.
            if (TextBlock.Length == 0)          // alte Version übernehmen
              TextBlock = lastBefehl;

            // BefehlZuNummer sets Error through its out parameter; any nonzero value from it leads
            // to the else branch below, which reports 18.
            befehl = NcDatenInterpreter.BefehlZuNummer(TextBlock, out Error);

            // Only 0 to 3, and 100 and 101 while DAT.A.DevFlagMNP is set, become the new
            // lastBefehl, so a later line without command repeats only these. They also need at
            // least one parameter; "G01" alone sets Error here, which the else branch below turns
            // into 18.
            switch (befehl)
            {
              case 0:
              case 1:
              case 2:
              case 3:
                lastBefehl = TextBlock;
                if (AnzParameter < 1)
                  Error = 23;
                break;
              case 100:
              case 101:
                if (DAT.A.DevFlagMNP)
                {
                  lastBefehl = TextBlock;
                  if (AnzParameter < 1)
                    Error = 23;
                }
                break;
            }

            // Any error from BefehlZuNummer or the parameter count check is replaced by 18 in the
            // else branch, so callers see 18 for all of these.
            if (Error == 0)                   // wenn kein Fehler beim Zerlegen der Zeile aufgetreten ist
            {
              // Befehl is written into the element before anything else, because
              // GeneriereNcDatenStructAusZeile reads it from there to decide which letters are
              // allowed.
              NcDatenStructArray[NCDatenIndex].Befehl = befehl;           // liefert Zahlenwert zum gef. Textbefehl
              NcDatenStructArray[NCDatenIndex].Found_At_Line = Found_At_Line;     // Wert von "found_at_line" wird in das Strukturelement übernommen

              // An F-only line has no parameters to parse; the number is taken from the command
              // word itself after its first letter, "F250" giving the text "250" for
              // StringUtils.StringInDouble3.
              if (NcDatenStructArray[NCDatenIndex].Befehl == 400)   // Vorschubgeschw. aus Struct
              {
                NcDatenStructArray[NCDatenIndex].F_gel = true;                               // wenn F gelesen worden ist.
                NcDatenStructArray[NCDatenIndex].F = StringUtils.StringInDouble3(TextBlock.Remove(0, 1));
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 61)
              {
                // Commands 61 and 802 keep only the first parameter word as Text; further words
                // are not stored.
                if (AnzParameter > 0)
                {
                  NcDatenStructArray[NCDatenIndex].Text_gel = true;
                  NcDatenStructArray[NCDatenIndex].Text = lokalNcWorte[0];
                }
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 20)   // @G20.
              {
                // A jump with one parameter records its label name, the element index of the jump
                // and its file line in the same slot SprungMerker; NC_einlesen later looks the
                // name up in LabelName and writes the target element index into this element's N.
                if (AnzParameter == 1)
                {
                  if (!(SprungMerker < SprungLabel.Length))
                    Array.Resize(ref SprungLabel, SprungLabel.Length + 50);

                  SprungLabel[SprungMerker] = lokalNcWorte[0];

                  if (!(SprungMerker < SprungNummer.Length))
                    Array.Resize(ref SprungNummer, SprungNummer.Length + 50);

                  SprungNummer[SprungMerker] = NCDatenIndex;

                  if (!(SprungMerker < EchteZeilenNummer.Length))
                    Array.Resize(ref EchteZeilenNummer, EchteZeilenNummer.Length + 50);

                  EchteZeilenNummer[SprungMerker] = Found_At_Line;
                  SprungMerker++;
                }
                else if (DAT.A.DevFlagG20mitDIN && AnzParameter == 2)
                {
                  if (!(SprungMerker < SprungLabel.Length))
                    Array.Resize(ref SprungLabel, SprungLabel.Length + 50);

                  if (lokalNcWorte[0].StartsWith("I") && TextDatei.StringIstZahl(lokalNcWorte[0].Substring(1)))
                  {
                    SprungLabel[SprungMerker] = lokalNcWorte[1];
                    NcDatenStructArray[NCDatenIndex].I_gel = true;
                    NcDatenStructArray[NCDatenIndex].I = StringUtils.StringInDouble1(lokalNcWorte[0].Substring(1));
                  }
                  else if (lokalNcWorte[1].StartsWith("I") && TextDatei.StringIstZahl(lokalNcWorte[1].Substring(1)))
                  {
                    SprungLabel[SprungMerker] = lokalNcWorte[0];
                    NcDatenStructArray[NCDatenIndex].I_gel = true;
                    NcDatenStructArray[NCDatenIndex].I = StringUtils.StringInDouble1(lokalNcWorte[1].Substring(1));
                  }

                  if (!(SprungMerker < SprungNummer.Length))
                    Array.Resize(ref SprungNummer, SprungNummer.Length + 50);

                  SprungNummer[SprungMerker] = NCDatenIndex;

                  if (!(SprungMerker < EchteZeilenNummer.Length))
                    Array.Resize(ref EchteZeilenNummer, EchteZeilenNummer.Length + 50);

                  EchteZeilenNummer[SprungMerker] = Found_At_Line;
                  SprungMerker++;
                }
                else if (AnzParameter > 2)
                  Error = 24;
                else
                  Error = 25;
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 22)   // @Label.
              {
                // Command 22 records its target like 20 and uses DAT.A.DevFlagG22mitDIN for the
                // two-word form; with two words and that switch off it sets 24, where 20 sets 25.
                if (AnzParameter == 1)
                {
                  if (!(SprungMerker < SprungLabel.Length))
                    Array.Resize(ref SprungLabel, SprungLabel.Length + 50);

                  SprungLabel[SprungMerker] = lokalNcWorte[0];

                  if (!(SprungMerker < SprungNummer.Length))
                    Array.Resize(ref SprungNummer, SprungNummer.Length + 50);

                  SprungNummer[SprungMerker] = NCDatenIndex;

                  if (!(SprungMerker < EchteZeilenNummer.Length))
                    Array.Resize(ref EchteZeilenNummer, EchteZeilenNummer.Length + 50);

                  EchteZeilenNummer[SprungMerker] = Found_At_Line;
                  SprungMerker++;
                }
                else if (DAT.A.DevFlagG22mitDIN && AnzParameter == 2)
                {
                  if (!(SprungMerker < SprungLabel.Length))
                    Array.Resize(ref SprungLabel, SprungLabel.Length + 50);

                  if (lokalNcWorte[0].StartsWith("I") && TextDatei.StringIstZahl(lokalNcWorte[0].Substring(1)))
                  {
                    SprungLabel[SprungMerker] = lokalNcWorte[1];
                    NcDatenStructArray[NCDatenIndex].I_gel = true;
                    NcDatenStructArray[NCDatenIndex].I = StringUtils.StringInDouble1(lokalNcWorte[0].Substring(1));
                  }
                  else if (lokalNcWorte[1].StartsWith("I") && TextDatei.StringIstZahl(lokalNcWorte[1].Substring(1)))
                  {
                    SprungLabel[SprungMerker] = lokalNcWorte[0];
                    NcDatenStructArray[NCDatenIndex].I_gel = true;
                    NcDatenStructArray[NCDatenIndex].I = StringUtils.StringInDouble1(lokalNcWorte[1].Substring(1));
                  }

                  if (!(SprungMerker < SprungNummer.Length))
                    Array.Resize(ref SprungNummer, SprungNummer.Length + 50);

                  SprungNummer[SprungMerker] = NCDatenIndex;

                  if (!(SprungMerker < EchteZeilenNummer.Length))
                    Array.Resize(ref EchteZeilenNummer, EchteZeilenNummer.Length + 50);

                  EchteZeilenNummer[SprungMerker] = Found_At_Line;
                  SprungMerker++;
                }
                else if (AnzParameter > 1)
                  Error = 24;
                else
                  Error = 25;
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 65)
              {
                // #1, Editortext möglich 
                // else #N analysieren.
                int n = 0;
                int anzahlDurchlaeufe = 0;

                // Command 65 may begin with one free word that is no "#" reference; it is stored
                // as Text with Makro_gel set and skipped by starting the loop below at 1.
                if (!lokalNcWorte[0].StartsWith("#"))
                {
                  n++;
                  NcDatenStructArray[NCDatenIndex].Text = lokalNcWorte[0];
                  NcDatenStructArray[NCDatenIndex].Makro_gel = true;
                }

                // Each further word is read with NcDatenInterpreter.GetParamNummer and
                // GetParamValue and placed by its position, not by a letter: the first goes to A,
                // then B, C, D, F, I, J, K, N, O, P, R, S, T, U, V, W, X, Y and Z, twenty slots in
                // all.
                for (int i = n; i < lokalNcWorte.Length; i++)
                {
                  anzahlDurchlaeufe++;
                  Parameternummer = NcDatenInterpreter.GetParamNummer(lokalNcWorte[i], out Error);

                  if (Error == 0)
                  {
                    WertUmgewandelt = NcDatenInterpreter.GetParamValue(lokalNcWorte[i], out Error);

                    if (Error == 0)
                    {
                      switch (anzahlDurchlaeufe)
                      {
                        case 1:
                          NcDatenStructArray[NCDatenIndex].A_gel = true;
                          NcDatenStructArray[NCDatenIndex].AParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].A = WertUmgewandelt;
                          break;
                        case 2:
                          NcDatenStructArray[NCDatenIndex].B_gel = true;
                          NcDatenStructArray[NCDatenIndex].BParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].B = WertUmgewandelt;
                          break;
                        case 3:
                          NcDatenStructArray[NCDatenIndex].C_gel = true;
                          NcDatenStructArray[NCDatenIndex].CParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].C = WertUmgewandelt;
                          break;
                        case 4:
                          NcDatenStructArray[NCDatenIndex].D_gel = true;
                          NcDatenStructArray[NCDatenIndex].DParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].D = WertUmgewandelt;
                          break;
                        case 5:
                          NcDatenStructArray[NCDatenIndex].F_gel = true;
                          NcDatenStructArray[NCDatenIndex].FParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].F = WertUmgewandelt;
                          break;
                        case 6:
                          NcDatenStructArray[NCDatenIndex].I_gel = true;
                          NcDatenStructArray[NCDatenIndex].IParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].I = WertUmgewandelt;
                          break;
                        case 7:
                          NcDatenStructArray[NCDatenIndex].J_gel = true;
                          NcDatenStructArray[NCDatenIndex].JParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].J = WertUmgewandelt;
                          break;
                        case 8:
                          NcDatenStructArray[NCDatenIndex].K_gel = true;
                          NcDatenStructArray[NCDatenIndex].KParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].K = WertUmgewandelt;
                          break;
                        case 9:
                          NcDatenStructArray[NCDatenIndex].N_gel = true;
                          NcDatenStructArray[NCDatenIndex].NParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].N = WertUmgewandelt;
                          break;
                        case 10:
                          NcDatenStructArray[NCDatenIndex].O_gel = true;
                          NcDatenStructArray[NCDatenIndex].OParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].O = WertUmgewandelt;
                          break;
                        case 11:
                          NcDatenStructArray[NCDatenIndex].P_gel = true;
                          NcDatenStructArray[NCDatenIndex].PParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].P = WertUmgewandelt;
                          break;
                        case 12:
                          NcDatenStructArray[NCDatenIndex].R_gel = true;
                          NcDatenStructArray[NCDatenIndex].RParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].R = WertUmgewandelt;
                          break;
                        case 13:
                          NcDatenStructArray[NCDatenIndex].S_gel = true;
                          NcDatenStructArray[NCDatenIndex].SParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].S = WertUmgewandelt;
                          break;
                        case 14:
                          NcDatenStructArray[NCDatenIndex].T_gel = true;
                          NcDatenStructArray[NCDatenIndex].TParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].T = WertUmgewandelt;
                          break;
                        case 15:
                          NcDatenStructArray[NCDatenIndex].U_gel = true;
                          NcDatenStructArray[NCDatenIndex].UParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].U = WertUmgewandelt;
                          break;
                        case 16:
                          NcDatenStructArray[NCDatenIndex].V_gel = true;
                          NcDatenStructArray[NCDatenIndex].VParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].V = WertUmgewandelt;
                          break;
                        case 17:
                          NcDatenStructArray[NCDatenIndex].W_gel = true;
                          NcDatenStructArray[NCDatenIndex].WParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].W = WertUmgewandelt;
                          break;
                        case 18:
                          NcDatenStructArray[NCDatenIndex].X_gel = true;
                          NcDatenStructArray[NCDatenIndex].XParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].X = WertUmgewandelt;
                          break;
                        case 19:
                          NcDatenStructArray[NCDatenIndex].Y_gel = true;
                          NcDatenStructArray[NCDatenIndex].YParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].Y = WertUmgewandelt;
                          break;
                        case 20:
                          NcDatenStructArray[NCDatenIndex].Z_gel = true;
                          NcDatenStructArray[NCDatenIndex].ZParam = Parameternummer;
                          NcDatenStructArray[NCDatenIndex].Z = WertUmgewandelt;
                          break;
                        default:
                          // A twenty-first word has no slot left and sets 24.
                          Error = 24;
                          break;
                      }
                    }
                  }
                }
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 201)      // ein Textbefehl
              {
                NcDatenStructArray[NCDatenIndex].Text_gel = true;
                // The text of command 201 starts right after the command word, two characters for
                // a word like "M1" and three for one like "M01"; the space after the word stays at
                // the start, so "M01 Hello" stores " Hello".
                if (TextBlock.Length == 2)
                  NcDatenStructArray[NCDatenIndex].Text = TextZeile.Substring(TextZeile.IndexOf(TextBlock) + 2);
                else
                  NcDatenStructArray[NCDatenIndex].Text = TextZeile.Substring(TextZeile.IndexOf(TextBlock) + 3);
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 210 && lokalNcWorte[0].ToUpper().Equals("C0")) // Loop-Textbefehl
              {
                NcDatenStructArray[NCDatenIndex].Text_gel = true;
                // For 210 with C0 the text starts seven characters after "M10 ", which skips "M10
                // C0 ": "M10 C0 Part A" stores "Part A". The count assumes one space between the
                // two words.
                NcDatenStructArray[NCDatenIndex].Text = TextZeile.Substring(TextZeile.IndexOf("M10 ") + 7);
                NcDatenStructArray[NCDatenIndex].C_gel = true;
                NcDatenStructArray[NCDatenIndex].C = 0;
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 215 && lokalNcWorte[0].ToUpper().Equals("C0")) // Loop-Textbefehl
              {
                NcDatenStructArray[NCDatenIndex].Text_gel = true;
                // Same cut for 215 behind "M15 ", so "M15 C0 Note" stores "Note"; in both cases C
                // is set to 0 with its flag.
                NcDatenStructArray[NCDatenIndex].Text = TextZeile.Substring(TextZeile.IndexOf("M15 ") + 7);
                NcDatenStructArray[NCDatenIndex].C_gel = true;
                NcDatenStructArray[NCDatenIndex].C = 0;
              }
              else if (NcDatenStructArray[NCDatenIndex].Befehl == 802)          // ein Textbefehl
              {
                if (AnzParameter > 0)
                {
                  NcDatenStructArray[NCDatenIndex].Text_gel = true;
                  NcDatenStructArray[NCDatenIndex].Text = lokalNcWorte[0];
                }
              }
              else
              {
                // Every other command goes through the letter-by-letter parser, which fills this
                // element in place through the ref to its array slot.
                GeneriereNcDatenStructAusZeile(ref NcDatenStructArray[NCDatenIndex], AnzParameter, lokalNcWorte, Found_At_Line, mitSyntaxCheck, out Error);

                if (Error != 0)
                {
                  // On an error the half-filled element is wiped and the loop is left before
                  // NCDatenIndex advances, so the next line reuses the same slot and the caller
                  // sees the error code.
                  NcDatenStructArray[NCDatenIndex] = default(NC_DATEN);
                  break;                      // Ende der for-Schleife
                }
              }

              // The index advances once per stored element, also when 20 or 22 set 24 or 25 above,
              // so those elements stay in the array.
              NCDatenIndex++;       // nächstes NC_Daten-Element wird aktiviert.
            }
            else
            {
              Error = 18;
              break;                      // Ende der for-Schleife
            }
          }
          else
          {
            Error = 18;
            break;                      // Ende der for-Schleife
          }
        }
      }     // for-Schleife
      #endregion    // Inhalte auflösen

    }       // Ende NC-Inhalte interpretieren

    /// <summary>
    /// Erzeugt Trackbarinformationen aus den NCD-Structinformationen.
    /// </summary>
    /// <param name="locNcDat">Abbild der NC-Daten Struktur.</param>
    /// <param name="TrackBarSim">Trackbarinformationen.</param>
    /// <param name="mitSyntaxCheck">Fehlermeldungen werden angezeigt.</param>
    /// <returns>True, wenn ein Sprung rückwärts erfolgt.</returns>
    /// 
    public bool GeneriereTrackBarArray(NC_DATEN[] locNcDat, ref int[] TrackBarSim, bool mitSyntaxCheck)
    {
      #region "         Variablendefinition"

      // Track is the next free slot in TrackBarSim; slot 0 is left alone, so the list of visited
      // elements starts at index 1.
      int Track = 1;              // Durchlaufzähler.
      int Err = 0;                // Fehlermerker.
      string Msg = "";            // Infofeld.
      bool backCount = false;     // ein Durchlauf wird rückwärts gezählt.

      // Each case-20 jump counts this down from 4 and the fourth one ends the walk, so at most
      // three such jumps are followed, which also ends a jump loop that would never leave.
      int SprungZaehler = 4;      // max. Anzahl der Sprünge
      // SprungNr keeps the call element of each open 22, SprungZne the element of each open 24 and
      // SprungSav its remaining count; 17 slots leave room for the indices 1 to 15 that Uk and Suk
      // can reach.
      int[] SprungNr = new int[17];
      int[] SprungSav = new int[17];
      int[] SprungZne = new int[17];

      // Uk and Suk are the depths of open calls and open repeat blocks; both start at 0 and index
      // the arrays above from 1 on.
      int Uk = 0;                 // Anzahl der verwendeten Uk
      int Suk = 0;                // Anzahl der verwendeten Suk
      int Merker_Z = 0;           // aktuell gefundene Zeilennummer

      #endregion    // Variablendefinition
      
      try
      {
        // Elements are read from index 1 up to DAT.A.NC_Daten_Zaehler inclusive; the jump cases
        // set i inside the loop, so the walk can revisit elements and the for-increment moves on
        // from the new position.
        for (int i = 1; i <= DAT.A.NC_Daten_Zaehler; i++)    // in Plan 2 ist NC_Daten_Zaehler actual_program_nc_data_counter, jedoch hier NCD-mässig Pps_data_c
        {
          // wird sowohl hier als auch in DXF_Handling_Sim aufgerufen,
          // aber bei Sprüngen werden die Werte dort nicht rekursiv aufgerufen,
          // deshalb muss ein Index mitlaufen.
          if (Err != 0)            // Fehler aufgetreten?
            break;

          // Merker_Z holds the file line reported with an error; it is set only where Err is set.
          Merker_Z = 0;           // Zeilennummer auf 0 rücksetzen.

          // TrackBarSim grows by 500 entries when Track reaches its length, before the write below
          // needs the slot.
          if (!(Track < TrackBarSim.Length))
            Array.Resize(ref TrackBarSim, TrackBarSim.Length + 500);

          // Most listed command numbers just append the element index; numbers that are not listed
          // fall to default and do not appear in the list.
          switch (locNcDat[i].Befehl)
          {
            case 0:
              {
                // TrackBarSim receives NC element indices, not file lines; the element's
                // Found_At_Line gives the file line if needed.
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 1:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 2:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 3:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 5:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 7:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 8:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 12:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 13:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 14:		// Konturroutine für PPs
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 15:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 17:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 20:
              {
                // A case-20 jump is followed only when N_gel is set, meaning NC_einlesen found its
                // label; an unresolved jump is passed over without an entry.
                if (locNcDat[i].N_gel == true)
                {
                  TrackBarSim[Track] = i;
                  SprungZaehler--;

                  if (SprungZaehler != 0)
                  {
                    // Setting i to N - 1 makes the for-increment continue at element N.
                    i = (int)locNcDat[i].N - 1;    // -1, da am Ende der for-Schleife der Index inkrementiert wird.
                    // TrackBarSim[Track] still holds the jump's own index, so this compares target
                    // and jump: a jump at element 8 to element 3 leaves i = 2 < 8 and sets
                    // backCount, a jump to element 12 gives 11 and does not.
                    if (i < TrackBarSim[Track])
                    {
                      backCount = true;
                    }
                  }
                  else
                  {
                    // On the fourth jump the walk ends with Err = -1 without following it; -1 is
                    // turned back into 0 after the loop, so this stop shows no message.
                    Err = -1;
                    Merker_Z = locNcDat[i].Found_At_Line;
                  }

                  Track++;
                }
                break;
              }
            case 21:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 22:
              {
                // Calls through 22 also need a resolved N; an unresolved one is passed over.
                if (locNcDat[i].N_gel == true)
                {
                  Uk++;
                  // More than 15 open calls give error 26 at the file line of the sixteenth.
                  if (Uk > 15)
                  {
                    Err = 26;
                    Merker_Z = locNcDat[i].Found_At_Line;
                  }
                  else
                  {
                    TrackBarSim[Track] = i;
                    // The call's own index is stored so that a later 99 can resume at the element
                    // after it.
                    SprungNr[Uk] = i;
                    // As with 20, N - 1 lets the loop continue at the called label's element N.
                    i = (int)locNcDat[i].N - 1;
                    Track++;
                  }
                }
                break;
              }
            case 24:
              {
                if (locNcDat[i].N_gel == true)
                {
                  // Suk counts open repeat blocks; more than 15 give error 26 as with calls.
                  Suk++;

                  if (Suk > 15)
                  {
                    Err = 26;
                    Merker_Z = locNcDat[i].Found_At_Line;
                  }
                  else
                  {
                    // A repeat block remembers where it starts and how often it is still to run:
                    // for "N3" SprungSav is 3, each 98 counts it down and jumps back while it
                    // stays above zero, so the body between the 24 and the 98 is listed three
                    // times.
                    SprungZne[Suk] = i;
                    SprungSav[Suk] = (int)locNcDat[i].N;
                    TrackBarSim[Track] = i;
                    Track++;
                  }
                }
                break;
              }
            case 31:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 54:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 60:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 61:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 65:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 74:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 76:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 77:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 78:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 79:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 81:        // G81
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 85:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 87:        // Rasterzyklus am Vollmaterial
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 90:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 91:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 94:		// Konturroutine für PPs
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 98:
              {
                // A 98 without an open 24 is error 40 at its file line.
                if (Suk == 0)
                {
                  Err = 40;
                  Merker_Z = locNcDat[i].Found_At_Line;
                }
                else
                {
                  // The count is lowered before the test, so N1 runs the body once, and N0 or a
                  // negative N also runs it once, since the count is at or below zero after the
                  // first 98.
                  SprungSav[Suk]--;
                  TrackBarSim[Track] = i;
                  Track++;
                  // Setting i to the 24's own index makes the loop continue with the first element
                  // of the body, not with the 24 again.
                  if (SprungSav[Suk] > 0)
                    i = SprungZne[Suk];	// Gehe nicht zur nächsten Zeile, sond. hier gehts dann weiter.
                  else
                    Suk--;
                }
                break;
              }
            case 99:
              {
                // A 99 outside any call is listed and then ends the walk through the -1 marker, so
                // elements after it are not visited.
                if (Uk == 0)
                {
                  TrackBarSim[Track] = i;
                  Track++;
                  Err = -1;
                  Merker_Z = locNcDat[i].Found_At_Line;
                }
                else
                {
                  TrackBarSim[Track] = i;
                  // Returning sets i to the call element and the for-increment continues after it;
                  // Uk then drops by one.
                  i = SprungNr[Uk];
                  Track++;
                  Uk--;	// hole letzte Einsprungsstelle

                }
                break;
              }
            case 165:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 200:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 201:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 202:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 203:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 204:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 205:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 206:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 210:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 211:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 212:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 213:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 215:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 220:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 225:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 226:                   // Inquiryobjekte
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 230:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 265:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 270:
            case 271:
            case 272:
            case 273:
            case 274:
            case 275:
            case 276:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 280:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 281:
            case 282:
            case 283:
            case 284:
            case 285:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 295:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 296:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 297:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 298:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 299:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 398:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 400:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 480:
            case 481:
            case 482:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }


            case 498:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 1053:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            case 1054:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }
            case 1000:
              {
                TrackBarSim[Track] = i;
                Track++;
                break;
              }

            // Commands not listed are skipped without an entry.
            default:
              {
                break;
              }
          }

          if (Err != 0)
            break;
        }

        // The array is cut to Track, so its length is the number of entries plus the unused slot
        // 0: three visited elements give length 4.
        Array.Resize(ref TrackBarSim, Track);

        // -1 only marks a regular end of the walk and is not reported.
        if (Err == -1)
          Err = 0;

        // Errors 26 and 40 are shown with their file line, and only when mitSyntaxCheck is true;
        // the list is kept either way.
        if (Err != 0 && mitSyntaxCheck)
        {
          Msg += myMiscutil.GetNccadError(Err);
          Msg = "Fehler in Zeile: " + Merker_Z.ToString() + "\r\n" + Msg;
          MessageBox.Show(Msg, TexteNccad.GetText(3584));
        }
      }
      catch (Exception ex)
      {
        // Exceptions are caught here and only shown when DAT.A.EwigUpdate is set; TrackBarSim then
        // keeps the size it had, without the final resize.
        if (DAT.A.EwigUpdate)
          MessageBox.Show(ex.Message);
      }

      // The return value tells only whether a case-20 jump went backwards; errors are not part of
      // it.
      return backCount;
    }

    /// <summary>
    /// Liest das Datum, den Benutzernamen, die Werkstückabmessungen und das Material.
    /// Ist der Parameter maxSuchZeilen gesetzt, wird nur bis zur entsprechenden Zeile gelesen.
    /// </summary>
    /// <param name="TextAusDatei">Eine Datei mit dem Code</param>
    /// <param name="Werkstueckabmessungen">WERKSTUECKABMESSUNGEN-Struktur</param>
    /// <param name="gelesen">True, falls Werkstück- und Materialdaten in der NC-Datei gefunden wurden</param>
    /// <param name="Filedata">File_data-Struktur</param>
    /// <param name="maxSuchZeilen">Verwendet nur eingeschraenkten Suchbereich, wenn > 0.</param>
    public void DatumBenutzerWerkstueckabmessungenEinlesen_neu(string[] TextAusDatei,
      ref  WERKSTUECKABMESSUNGEN Werkstueckabmessungen,
      ref bool gelesen, 
      ref FILE_DATA Filedata,
      int maxSuchZeilen)
    {
      #region "         Variablendefinition"

      string TextZeile = "";
      string TextZeileAlsGrossbuchstabenFuerSuche = "";
      bool DatumGelesen = false;
      bool UserGelesen = false;
      bool WerkstueckabmessungenGelesen = false;
      bool WerkstoffDatenGelesen = false;
      int Position = -2;            // aktuelle Prüfposition
      string tmpTextZeile = "";     // Rest der Zeile hinter dem Schlüsselwort.
      string[] spDatum;             // gelesenes Datum zerlegt.
      string[] spZeit;              // gelesene Zeit zerlegt.
      System.DateTime date = System.DateTime.Now; // Dateidatum-Vorgabe.

      #endregion    // Variablendefinition

      try
      {
        // A limit of zero or less, or one beyond the text, means the whole text is searched.
        if (maxSuchZeilen <= 0 || TextAusDatei.Length < maxSuchZeilen) 
          maxSuchZeilen = TextAusDatei.Length;

        for (int i = 0; i < maxSuchZeilen; i++)
        {
          // gelesen is set once both workpiece and material values are found, checked at the start
          // of the following line; the search ends early only when date and user name are found as
          // well.
          if (WerkstueckabmessungenGelesen && WerkstoffDatenGelesen)
          {
            gelesen = true;

            if (DatumGelesen && UserGelesen)
              break;              // Schleife verlassen, da alles gefunden wurde.
          }

          TextZeile = TextAusDatei[i];
          // Trim, tab replacement and a second trim make lines indented with tabs or spaces look
          // alike; tabs inside the line become spaces too.
          TextZeile = TextZeile.Trim();
          TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');  // TAB-Zeichen in Leerzeichen wandeln
          TextZeile = TextZeile.Trim();

          if (TextZeile.Length > 0)            // wenn der Block anders als aus Kommentaren besteht..
          {
            // The upper-case copy is only for finding keywords; values are cut from the original
            // line at the same position, which works because ToUpperInvariant maps character by
            // character.
            TextZeileAlsGrossbuchstabenFuerSuche = TextZeile.ToUpperInvariant();

            // Each keyword is read only once, and it is searched with a trailing space anywhere in
            // the line, so ";DATE ..." and "DATE ..." both match.
            if(!DatumGelesen) 
            {
              // Datum importieren, falls in Quelle vorhanden (z.B. NCCAD-NCC-Datei):
              Position = TextZeileAlsGrossbuchstabenFuerSuche.IndexOf("DATE ");

              if (!(Position < 0))
              {
                try
                {
                  // Position + 4 skips "DATE" and Trim drops the space; the rest is split on
                  // spaces into a date part day.month.year and an optional time part
                  // hour:minute:second.
                  tmpTextZeile = TextZeile.Substring(Position + 4).Trim();
                  string[] Param = tmpTextZeile.Split(' ');
                  spDatum = Param[0].Split('.');
                  // With a time part all six numbers are needed; too few parts or an invalid value
                  // throws, the empty catch swallows it, and date keeps its starting value, the
                  // current time.
                  if (Param.Length > 1)
                  {
                    spZeit = Param[1].Split(':');

                    date = new DateTime(Convert.ToInt32(spDatum[2]), // Jahr
                                        Convert.ToInt32(spDatum[1]), // Monat
                                        Convert.ToInt32(spDatum[0]), // Tag
                                        Convert.ToInt32(spZeit[0]),  // Stunde
                                        Convert.ToInt32(spZeit[1]),  // Minute
                                        Convert.ToInt32(spZeit[2])); // Sekunde
                  }
                  else
                  { // ohne Zeit:
                    date = new DateTime(Convert.ToInt32(spDatum[2]), // Jahr
                                        Convert.ToInt32(spDatum[1]), // Monat
                                        Convert.ToInt32(spDatum[0])); // Tag
                  }
                }
                catch
                { }

                // FileSaveDate is written and the keyword counted as read even when parsing
                // failed, in which case it holds the time of reading.
                Filedata.FirstFileUserInfo.FileSaveDate = date;
                DatumGelesen = true;
                continue;
              }
            }

            if(!UserGelesen) 
            {
              // Username importieren, falls in Quelle vorhanden (z.B. NCCAD-NCC-Datei):
              Position = TextZeileAlsGrossbuchstabenFuerSuche.IndexOf("USERNAME ");

              if (!(Position < 0))
              {
                // Position + 8 skips "USERNAME" and Trim drops the space after it.
                tmpTextZeile = TextZeile.Substring(Position + 8).Trim();
                // The global entry DAT.A.File_Data[DAT.A.FileNr] has its user name cleared, and
                // the value stored in Filedata is that empty name, a space and the rest, so
                // "USERNAME abc" stores " abc".
                DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName = "";
                Filedata.FirstFileUserInfo.UserName = DAT.A.File_Data[DAT.A.FileNr].FirstFileUserInfo.UserName + " " + tmpTextZeile;
                UserGelesen = true;
                continue;
              }
            }

            if(!WerkstueckabmessungenGelesen) 
            {
              // Werkstueckabmessungen importieren, falls in Quelle vorhanden (z.B. NCCAD-NCC-Datei):
              Position = TextZeileAlsGrossbuchstabenFuerSuche.IndexOf("WORKPIECE ");
              if (!(Position < 0))
              {
                // Position + 9 skips "WORKPIECE" and Trim drops the space after it.
                tmpTextZeile = TextZeile.Substring(Position + 9).Trim();
                string[] Param = tmpTextZeile.Split(' ');
                // Exactly 11 fields are required; with any other count the line falls through to
                // the MATERIAL check and the workpiece stays unread.
                if (Param.Length == 11)
                {
                  Werkstueckabmessungen.X_min = Convert.ToDouble(Param[0], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Y_min = Convert.ToDouble(Param[1], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Z_min = Convert.ToDouble(Param[2], System.Globalization.CultureInfo.InvariantCulture);
                  // Fields 3 to 5 hold sizes, and each maximum is rebuilt as size plus minimum:
                  // minimum 0 and size 100 give X_max 100, minimum -20 and size 20 give Z_max 0.
                  // WerkstueckErgaenzen writes these fields as maximum minus minimum.
                  Werkstueckabmessungen.X_max = Convert.ToDouble(Param[3], System.Globalization.CultureInfo.InvariantCulture) + Convert.ToDouble(Param[0], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Y_max = Convert.ToDouble(Param[4], System.Globalization.CultureInfo.InvariantCulture) + Convert.ToDouble(Param[1], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Z_max = Convert.ToDouble(Param[5], System.Globalization.CultureInfo.InvariantCulture) + Convert.ToDouble(Param[2], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Da = Convert.ToDouble(Param[6], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Di = Convert.ToDouble(Param[7], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Length = Convert.ToDouble(Param[8], System.Globalization.CultureInfo.InvariantCulture);
                  // Fields 6 to 9 are copied as read; field 10 then sets Aussenspannung, false
                  // only for the text "false" in any case and true for anything else.
                  Werkstueckabmessungen.Einspannlaenge = Convert.ToDouble(Param[9], System.Globalization.CultureInfo.InvariantCulture);
                  // Aussenspannung:
                  if (Param[10].ToLowerInvariant().Equals("false"))
                    Werkstueckabmessungen.Aussenspannung = false;
                  else
                    Werkstueckabmessungen.Aussenspannung = true;

                  WerkstueckabmessungenGelesen = true;
                  continue;
                }
              }
            }

            if(!WerkstoffDatenGelesen)
            {
              // Material importieren, falls in Quelle vorhanden (z.B. NCCAD-NCC-Datei):
              Position = TextZeileAlsGrossbuchstabenFuerSuche.IndexOf("MATERIAL ");

              if (!(Position < 0))
              {
                // Position + 8 skips "MATERIAL" and Trim drops the space after it.
                tmpTextZeile = TextZeile.Substring(Position + 8).Trim();
                string[] Param = tmpTextZeile.Split(' ');
                // Exactly five fields are required; the first four become the colour components R,
                // G, B and A, and the fifth, which WerkstueckErgaenzen writes from
                // Werkstoffnummer, is not read here.
                if (Param.Length == 5)
                {
                  Werkstueckabmessungen.Werkstoff.Farbe_R = Convert.ToSingle(Param[0], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Werkstoff.Farbe_G = Convert.ToSingle(Param[1], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Werkstoff.Farbe_B = Convert.ToSingle(Param[2], System.Globalization.CultureInfo.InvariantCulture);
                  Werkstueckabmessungen.Werkstoff.Farbe_A = Convert.ToSingle(Param[3], System.Globalization.CultureInfo.InvariantCulture);
                  WerkstoffDatenGelesen = true;
                  continue;
                }
                else
                  continue;
              }
              else
                continue;
            }
            else
              continue;
          }
          else
            continue;
        }       // for-Ende
      }
      catch (Exception ex)
      {
        // Any exception, for example a WORKPIECE field that is no number, ends the search with a
        // message; values read before it stay in the ref parameters.
        MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }   

    /// <summary>
    /// Entfernt ein führendes Semikolon aus der NC-Zeile.
    /// </summary>
    /// <param name="TextZeile">Die zu untersuchende NC-Zeile.</param>
    /// <param name="SemikolonVorhanden">True, wenn die Zeile mit einem Semikolon beginnt.</param>
    /// <returns>Die bereinigte NC-Zeile, leer bei einem Semikolon innerhalb der Zeile.</returns>
    /// 
    private string EntferneSemikolon(string TextZeile, ref bool SemikolonVorhanden)
    {
      #region "         Variablendefinition"

      string Erg = "";                          // Methodenergebnis
      int p;

      // The flag is reset first, so it describes only this line.
      SemikolonVorhanden = false;

      #endregion    // Variablendefinition

      p = TextZeile.IndexOf(';');               // nach Semikolon suchen

      // A line without ';' comes back unchanged with the flag false.
      if (p == -1)
      {
        Erg = TextZeile;
      }
      else if (p == 0)
      {
        // For a line starting with ';' the flag is set and the result comes from StringUtils.Mid
        // at position 1; the callers read the comment keyword and its values from it.
        SemikolonVorhanden = true;
        Erg = StringUtils.Mid(TextZeile, 1);
      }

      // A ';' further inside the line leaves Erg empty, so the callers' test for a header comment
      // fails and they pass the original line on to EntferneKommentare.
      return Erg;
    }

    /// <summary>
    /// Ergänzt das Datum und den Benutzernamen im Programmtext.
    /// </summary>
    /// <param name="TextRichtextBox">Struktur mit Text auszutauchenden Feldern</param>
    /// <param name="dateTime">Zeitstempel</param>
    /// <param name="Name">Benutzername</param>
    /// <param name="rtb">RichtTextBox-Struktur mti dem Programmtext</param>
    public void DatumBenutzerErgaenzen(string[] TextRichtextBox, DateTime dateTime, string Name, ref RichTextBox rtb)
    {
      #region "         Variablendefinition"

      string TextZeile = "";                    // eine Zeile
      string LocText = "";                      // die aufgearbeitete Zeile
      string TextBlock = "";                    // Befehlsteil der aufgearbeiteten Zeile.
      string[] ProgParameter = { "" };          // Inhalt der aufgearbeiteten Zeile.
      char[] Teiler = { ' ', (char)9 };         // Teilungszeichen für die Ausdrücke.
      int AnzParameter = 0;                     // anzahl der Parameter.
      int Err = 0;                              // Fehlercode.
      bool SemikolonVorhanden = false;          // Zeile beginnt mit Semikolon
      bool DatumGelesen = false;                // Datumflag für Überleitung
      bool UserGelesen = false;                 // Usernameflag für Überleitung
      string befehl = "";                       // Zeilenbefehl
      int zeilenLaenge = 0;                     // Länge der Programmzeile

      #endregion    // Variablendefinition

      // Params für NC-File-Daten bestimmen in NCD-Struct rein:
      #region "         Variablen für NCD-Struktur"

      Array.Clear(DAT.A.NC_Daten, 0, DAT.A.NC_Daten.Length);

      // The first code line is parsed into DAT.A.NC_Daten, so lastBefehl and the label and jump
      // arrays are cleared first as in the readers; the arrays keep their length.
      lastBefehl = "";                        // Befehl vorbereiten.

      Array.Clear(SprungNummer, 0, SprungNummer.Length);
      Array.Clear(SprungLabel, 0, SprungLabel.Length);
      Array.Clear(LabelName, 0, LabelName.Length);
      Array.Clear(ZeilenNummer, 0, ZeilenNummer.Length);
      Array.Clear(EchteZeilenNummer, 0, EchteZeilenNummer.Length);

      // Found_At_Line stays 0 for every element stored by this method.
      int Found_At_Line = 0;                  // die aktuelle Zeilennummer wird berücksichtigt.
      // Elements start at index 1, as in NC_einlesen.
      int NCDatenIndex = 1;						        // Hauptindex für NC_Daten

      #endregion    // Variablen für NCD-Struktur

      // Uebernahme vom UniEd:
      for (int l = 0; l < TextRichtextBox.Length; l++)
      {
        TextZeile = TextRichtextBox[l];     // aktuelle Zeile

        // The length is taken before trimming, because it selects the whole original line in the
        // RichTextBox, indentation included.
        zeilenLaenge = TextZeile.Length;    // Zeilenlänge bestimmen.

        // Uebernahme vom UniEd:
        TextZeile = TextZeile.Trim();                               // Trimmung der Zeile
        TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');      // TAB-Zeichen in Leerzeichen wandeln
        TextZeile = TextZeile.Trim();

        if (TextZeile.Length > 0)
        {
          LocText = EntferneSemikolon(TextZeile, ref SemikolonVorhanden);

          // Only lines starting with ';' and having text after it are read as header comments.
          if(LocText.Length > 0 && SemikolonVorhanden) 
          {
            // Kommentarzeile zerlegen
            Err = ZeileZerlegen(LocText, Teiler, ref befehl, ref TextBlock, ref AnzParameter, ref ProgParameter);
            // ZeileZerlegen fills its label slot here, so befehl receives the keyword: "DATE"
            // passes CheckLabel as a word of letters, the date part fails CheckCommand, and
            // ProgParameter holds the date and the time. ToUpper lets lower-case keywords match.
            befehl = befehl.ToUpper();

            if (befehl.Equals("DATE"))
            {
              // A DATE line is replaced only when it has one or two values, date with or without
              // time; the whole original line is overwritten with ";DATE " and
              // dateTime.ToString(), which uses the current culture's format.
              if (ProgParameter.Length == 2 || ProgParameter.Length == 1)       // Wenn das Datum vorhanden ist.
              {
                DatumGelesen = true;
                // The RichTextBox line is located by the array index l, so TextRichtextBox must
                // hold the box's lines in the same order.
                rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(Math.Max(0, l));
                rtb.SelectionLength = zeilenLaenge;
                rtb.SelectedText = ";DATE " + dateTime.ToString();      // Einfügen des Datums
              }
            }
            else if (befehl.Equals("USERNAME"))
            {
              // A USERNAME line is replaced with the given name whatever it held.
              UserGelesen = true;
              rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(Math.Max(0, l));
              rtb.SelectionLength = zeilenLaenge;
              rtb.SelectedText = ";USERNAME " + Name;               // Einfügen des Benutzernamens
            }
          }
          else
          {
            // Any other line is treated as code: comments are removed and, if text remains, the
            // line is parsed into DAT.A.NC_Daten.
            TextZeile = EntferneKommentare(TextZeile);             // Semikolons und Klammern löschen

            #region "         neues Einspeichern"

            if (TextZeile.Length > 0)
            {
              // Ergebnis kommt mit der Variable "Found_At_Line" Zeile
              GetNCDatenstructAusZeile(TextZeile, ref NCDatenIndex, Found_At_Line, ref DAT.A.NC_Daten, ref Err);

              // NC_Daten grows by 10000 elements when fewer than ten slots remain behind
              // NCDatenIndex.
              if (!(NCDatenIndex < DAT.A.NC_Daten.Length - 10))
              {
                Array.Resize(ref DAT.A.NC_Daten, DAT.A.NC_Daten.Length + 10000);
              }

              // The loop is left on any error or as soon as an element was stored, so header lines
              // are looked for only above the first code line, and lines below it are not changed.
              if ((Err != 0 && NCDatenIndex < 2) || NCDatenIndex >= 2)
              { 
                break;      // for-Schleife verlassen.
              }
            }

            #endregion    // neues Einspeichern
          }   // else Ende

          // Finding both lines ends the search early.
          if(DatumGelesen && UserGelesen)
          {
            break;            // Schleife verlassen.
          }
        }       // if-Schleifenende
      }       // for-Schleifenende

      // A new header with both lines is prepended only when neither line was found; with just one
      // of them present nothing is added.
      if(!DatumGelesen && !UserGelesen)
      {
        // The two lines are joined with "\n" and put in front of the existing text, which replaces
        // the whole content of the box.
        rtb.Text = ";DATE " + dateTime.ToString() + "\n" + ";USERNAME " + Name + "\n" + rtb.Text;
      }
    }

    /// <summary>
    /// Nachtragen von Werkstueckinformationen.
    /// </summary>
    /// <param name="TextRichtextBox">Struktur mit zu durchsuchendem Textbereich</param>
    /// <param name="Werkstueckabmessungen">WERKSTUECKABMESSUNGEN-Struktur</param>
    /// <param name="rtb">RichTextBox-Struktur mit Programmtext</param>
    public void WerkstueckErgaenzen(string[] TextRichtextBox, WERKSTUECKABMESSUNGEN Werkstueckabmessungen, ref RichTextBox rtb)
    {
      #region "         Variablendefinition"

      string TextZeile = "";                    // eine Zeile
      string LocText = "";                      // die aufgearbeitete Zeile
      string TextBlock = "";                    // Befehlsteil der aufgearbeiteten Zeile.
      string[] ProgParameter = { "" };          // Inhalt der aufgearbeiteten Zeile.
      char[] Teiler = { ' ', (char)9 };         // Teilungszeichen für die Ausdrücke.
      int AnzParameter = 0;                     // Anzahl der Parameter.
      int Err = 0;                              // Fehlercode.
      bool SemikolonVorhanden = false;          // Zeile beginnt mit Semikolon
      bool DatumGelesen = false;                // Datumflag für Überleitung
      bool UserGelesen = false;                 // Usernameflag für Überleitung
      bool WorkpieceGelesen = false;            // Werkstückflag für Überleitung
      bool MaterialGelesen = false;             // Materialflag für Überleitung
      string befehl = "";                       // Zeilenbefehl
      int zeilenLaenge = 0;                     // Länge der Programmzeile

      string KopfString = "";                   // WORKPIECE- und MATERIAL-Zeilen zusammen
      string WorkpieceString = "";              // WORKPIECE-Daten-String
      string X_min = "";                        // X-minimum in string
      string X_max = "";                        // X-maximum in string
      string Y_min = "";                        // Y-minimum in string
      string Y_max = "";                        // Y-maximum in string
      string Z_min = "";                        // Z-minimum in string
      string Z_max = "";                        // Z-maximum in string
      string Da_ = "";                          // Da in string
      string Di_ = "";                          // Di in string
      string L_ = "";                           // L in string
      string Einspannlaenge_ = "";              // Einspannlaenge in string
      string Aussenspannung_ = "";              // Aussenspannung in string
      string MaterialString = "";               // MATERIAL-Daten-String
      string R_ = "";                           // R (Farbrot) in string
      string G_ = "";                           // G (Farbgruen) in string
      string B_ = "";                           // B (Farbblau) in string
      string A_ = "";                           // A (Farbe Alpha) in string

      #endregion    // Variablendefinition

      // Params für NC-File-Daten bestimmen in NCD-Struct rein:
      #region "         Variablen für NCD-Struktur"

      Array.Clear(DAT.A.NC_Daten, 0, DAT.A.NC_Daten.Length);

      lastBefehl = "";                        // Befehl vorbereiten.

      Array.Clear(SprungNummer, 0, SprungNummer.Length);
      Array.Clear(SprungLabel, 0, SprungLabel.Length);
      Array.Clear(LabelName, 0, LabelName.Length);
      Array.Clear(ZeilenNummer, 0, ZeilenNummer.Length);
      Array.Clear(EchteZeilenNummer, 0, EchteZeilenNummer.Length);

      int Found_At_Line = 0;                  // die aktuelle Zeilennummer wird berücksichtigt.
      int NCDatenIndex = 1;						        // Hauptindex für NC_Daten

      #endregion    // Variablen für NCD-Struktur

      // Numbers are written with the invariant culture and three decimals, so the header uses '.'
      // as separator, as the reader expects with the same culture.
      System.Globalization.CultureInfo MyCI = System.Globalization.CultureInfo.InvariantCulture;

      // A minimum of 0 becomes "0.000" and one of -20.5 becomes "-20.500".
      X_min = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.X_min);
      Y_min = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Y_min);
      Z_min = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Z_min);
      // The file stores sizes for X, Y and Z, written as max minus min, which matches how the reader
      // adds them back.
      X_max = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.X_max - Werkstueckabmessungen.X_min);
      Y_max = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Y_max - Werkstueckabmessungen.Y_min);
      Z_max = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Z_max - Werkstueckabmessungen.Z_min);
      Da_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Da);
      Di_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Di);
      L_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Length);
      Einspannlaenge_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Einspannlaenge);
      // Aussenspannung is formatted the same way as the numbers; the reader treats only the text
      // "false", in any case, as false.
      Aussenspannung_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Aussenspannung);
      // The eleven fields appear in the order the reader expects: three minima, three sizes, Da,
      // Di, Length, Einspannlaenge and Aussenspannung.
      WorkpieceString = ";WORKPIECE " + X_min + " " + Y_min + " " + Z_min + " " + X_max +
        " " + Y_max + " " + Z_max + " " + Da_ + " " + Di_ + " " + L_ + " " + Einspannlaenge_ + " " + Aussenspannung_;

      R_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_R);
      G_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_G);
      B_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_B);
      A_ = string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Werkstoff.Farbe_A);
      // MATERIAL gets five fields, the four colour components and Werkstoffnummer, matching the
      // reader's count check of five.
      MaterialString = ";MATERIAL " + R_ + " " + G_ + " " + B_ + " " + A_ + " " + string.Format(MyCI, "{0:F3}", Werkstueckabmessungen.Werkstoff.Werkstoffnummer);

      // KopfString is used only when the header is prepended at the end of the method.
      KopfString = WorkpieceString + "\n" + MaterialString + "\n";

      // Uebernahme vom UniEd:
      for (int l = 0; l < TextRichtextBox.Length; l++)
      {
        TextZeile = TextRichtextBox[l];     // aktuelle Zeile

        zeilenLaenge = TextZeile.Length;    // Zeilenlänge bestimmen.

        // Uebernahme vom UniEd:
        TextZeile = TextZeile.Trim();                               // Trimmung der Zeile
        TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');      // TAB-Zeichen in Leerzeichen wandeln
        TextZeile = TextZeile.Trim();

        if (TextZeile.Length > 0)
        {
          LocText = EntferneSemikolon(TextZeile, ref SemikolonVorhanden);

          if(LocText.Length > 0 && SemikolonVorhanden) 
          {
            // Kommentarzeile zerlegen
            Err = ZeileZerlegen(LocText, Teiler, ref befehl, ref TextBlock, ref AnzParameter, ref ProgParameter);
            befehl = befehl.ToUpper();

            // DATE and USERNAME lines are only noted here; their content stays unchanged.
            if (befehl.Equals("DATE"))
            {
              DatumGelesen = true;
            }
            else if (befehl.Equals("USERNAME"))
            {
              UserGelesen = true;
            }
            else if (befehl.Equals("WORKPIECE"))
            {
              WorkpieceGelesen = true;
              // An existing WORKPIECE or MATERIAL line is overwritten in place with the current
              // values, selected through its line index and its original length.
              rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(Math.Max(0, l));
              rtb.SelectionLength = zeilenLaenge;
              rtb.SelectedText = WorkpieceString;      // Einfügen der Werkstückdaten
            }
            else if (befehl.Equals("MATERIAL"))
            {
              MaterialGelesen = true;
              rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(Math.Max(0, l));
              rtb.SelectionLength = zeilenLaenge;
              rtb.SelectedText = MaterialString;        // Einfügen der Materialdaten
            }
          }
          else
          {
            TextZeile = EntferneKommentare(TextZeile);             // Semikolons und Klammern löschen

            #region "         neues Einspeichern"

            if (TextZeile.Length > 0)
            {
              // Ergebnis kommt mit der Variable "Found_At_Line" Zeile
              GetNCDatenstructAusZeile(TextZeile, ref NCDatenIndex, Found_At_Line, ref DAT.A.NC_Daten, ref Err);

              if (!(NCDatenIndex < DAT.A.NC_Daten.Length - 10))
              {
                Array.Resize(ref DAT.A.NC_Daten, DAT.A.NC_Daten.Length + 10000);
              }

              // As in DatumBenutzerErgaenzen, the search stops at the first code line that stores
              // an element or fails, so only header lines above the code are replaced.
              if ((Err != 0 && NCDatenIndex < 2) || NCDatenIndex >= 2)
              { 
                break;      // for-Schleife verlassen.
              }
            }

            #endregion    // neues Einspeichern
          }   // else Ende

          if(DatumGelesen && UserGelesen && WorkpieceGelesen && MaterialGelesen)
          {
            break;            // Schleife verlassen.
          }
        }       // if-Schleifenende
      }       // for-Schleifenende

      // The two-line header is prepended only when neither WORKPIECE nor MATERIAL exists, and then
      // only when DATE and USERNAME are both present or both absent; with just one of those, or
      // with only one of WORKPIECE and MATERIAL, the text stays as it is.
      if (!WorkpieceGelesen && !MaterialGelesen)
      {
        if (!DatumGelesen && !UserGelesen)
        {
          // The header goes in front of everything, DATE and USERNAME lines included.
          rtb.Text = KopfString + rtb.Text;
        }
        else if(DatumGelesen && UserGelesen)
        {
          rtb.Text = KopfString + rtb.Text;          
        }        
      }
    }

    /// <summary>
    /// Prüft, ob es sich um ein älteres NCD-File handelt (G93-G96).
    /// </summary>
    /// <param name="TextZeile">Zeile zum Analysieren</param>
    /// <param name="alt">true, falls eines der Kommandos in der Datei vorhanden ist</param>
    /// <param name="NC_LinesRead">Anzahl der gelesenen Zeilen</param>
    public void PruefeAlteVersion(string TextZeile, ref bool alt, ref int NC_LinesRead)
    {
      #region "         Variablendefinition"

      int Found_At_Line = 0;						// Line - we are at

      #endregion    // Variablendefinition

      // die aktuelle Zeilennummer auf 1 rücksetzen.
      NC_LinesRead = 1;
      
      int Err = 0;                              // Error-Code legen.

      // alt starts false and becomes true only when the line fails before any element was stored.
      alt = false;                              // Standard: es ist kein Prog der alten Version.

      // Params für NC-File-Daten bestimmen in NCD-Struct rein:
      #region "         Variablen für NCD-Struktur"

      Array.Clear(DAT.A.NC_Daten, 0, DAT.A.NC_Daten.Length);

      // The global NC data and the shared arrays are cleared, so after this call DAT.A.NC_Daten
      // holds at most the element parsed from this one line, starting at index 1.
      lastBefehl = "";                        // Befehl vorbereiten.

      Array.Clear(SprungNummer, 0, SprungNummer.Length);
      Array.Clear(SprungLabel, 0, SprungLabel.Length);
      Array.Clear(LabelName, 0, LabelName.Length);
      Array.Clear(ZeilenNummer, 0, ZeilenNummer.Length);
      Array.Clear(EchteZeilenNummer, 0, EchteZeilenNummer.Length);

      #endregion    // Variablen für NCD-Struktur

      // Uebernahme vom UniEd:
      TextZeile = TextZeile.Trim();                   // Trimmung der Zeile
      TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');   // TAB-Zeichen in Leerzeichen wandeln
      TextZeile = TextZeile.Trim();

      if (TextZeile.Length > 0)
      {
        // Comments are stripped first, so a comment-only line leaves alt false.
        TextZeile = EntferneKommentare(TextZeile);             // Semikolons und Klammern löschen

        #region "         neues Einspeichern"

        if (TextZeile.Length > 0)
        {
          // Ergebnis kommt mit der Variable "Found_At_Line" Zeile
          GetNCDatenstructAusZeile(TextZeile, ref NC_LinesRead, Found_At_Line, ref DAT.A.NC_Daten, ref Err);

          if (!(NC_LinesRead < DAT.A.NC_Daten.Length - 10))
          {
            Array.Resize(ref DAT.A.NC_Daten, DAT.A.NC_Daten.Length + 10000);
          }

          // A failure while NC_LinesRead is still 1 means the line could not be stored as a first
          // element, and that sets alt.
          if (Err != 0 && NC_LinesRead < 2) 
          { 
            alt = true;                               // beim Einspeichern ist ein Fehler aufgetreten.
          }
        }
        #endregion    // neues Einspeichern
      }   // if-Schleifenende
    }

    /// <summary>
    /// Prüft, ob die Zeile ein Datum ist (im Format Tag.Monat.Jahr (31.01.1985)).
    /// </summary>
    /// <param name="TextZeile">Eine Zeile mit dem Datum und Semikolon davor.</param>
    /// <param name="datum">Das gefundene Datum; bleibt sonst unverändert.</param>
    /// <returns>True, falls ein gültiges Datum gefunden wurde.</returns>
    /// 
    public bool ZeileIstDatum(string TextZeile, ref DateTime datum)
    {
      #region "         Variablendefinition"

      bool erg = false;               // Methodenergebnis.

      #endregion    // Variablendefinition

      try
      {
        // Tabs and semicolons become spaces and are trimmed away, so "; d.m.y" with a leading
        // semicolon reads like "d.m.y".
        TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');    // TAB-Zeichen in Leerzeichen wandeln
        TextZeile = TextZeile.Trim();           // Trim
        TextZeile = TextZeile.Replace(';', ' '); // Semikola entfernen.
        TextZeile = TextZeile.Trim();           // nochmal Trim

        // The text is split only on '.', so exactly day, month and year must remain; a time after
        // a space stays in the year part and makes Convert.ToInt32 throw.
        string[] Parameter = TextZeile.Split('.');
        
        // The DateTime constructor rejects values such as day 32 or month 13 with an exception;
        // datum is assigned only after a successful construction, so on failure it keeps its old
        // value.
        datum = new DateTime(Convert.ToInt32(Parameter[2]),   // Jahr
                            Convert.ToInt32(Parameter[1]),    // Monat
                            Convert.ToInt32(Parameter[0]));   // Tag
        erg = true;
      }
      catch (Exception) { }

      // True only when the constructor succeeded; every exception, including too few parts, ends
      // in false.
      return erg;
    }

    /// <summary>
    /// Wandelt NC-Datei in NCD-Liste (NC_Daten) um.
    /// </summary>
    /// <param name="FileName">Filename</param>
    /// <param name="Found_At_Line">Zeilennummer des Wertes</param>
    /// <param name="ErrorCode">Falls != 0, dann Fehler aufgetreten</param>
    /// <returns>mit NC_LinesRead (Zeilennummer)</returns>
    /// 
    public int NC_einlesen(string FileName, ref int Found_At_Line, ref int ErrorCode)
    {
      // Runs the full overload with mitSyntaxCheck set to true.
      return NC_einlesen(FileName, ref Found_At_Line, ref ErrorCode, true);
    }

    /// <summary>
    /// Wandelt NC-Datei in NCD-Liste (NC_Daten) um.
    /// </summary>
    /// <param name="FileName">Filename</param>
    /// <param name="Found_At_Line">Zeilennummer des Wertes</param>
    /// <param name="ErrorCode">Falls != 0, dann Fehler aufgetreten</param>
    /// <param name="mitSyntaxCheck">Programmcode wird auf gueltige Syntax überprüft.</param>
    /// <returns>mit NC_LinesRead (Zeilennummer)</returns>
    ///
    public int NC_einlesen(string FileName, ref int Found_At_Line, ref int ErrorCode, bool mitSyntaxCheck)
    {
      #region "         Variablendefinition"

      string TextZeile = "";                    // eine Zeile in der NC-Datei (muss oben angelegt sein, da MaxAnz und TextZeile bestimmen)
      Found_At_Line = 0;						// Line - we are at

      // NC_LinesRead is the index of the next element to fill, starting at 1, so the return value
      // NC_LinesRead - 1 is the number of elements stored: three code lines with one element each
      // end at 4 and return 3.
      int NC_LinesRead = 1;                     // Anzahl der gefundenen NC-Bachelements

      ErrorCode = 0;                            // Error-Code legen.
      string MsgSt = "";                        // Meldungsstring

      // Unterprogramme becomes the file's line count plus one, room for one element per line with
      // element 0 unused.
      int Unterprogramme = 0;                   // Anzahl der NC_Daten-Elemente.

      FileStream sr = null;                     // Dateistrom
      TextReader text = null;                   // Leser auf dem Dateistrom

      int i = 0;                                // Marker

      #endregion    // Variablendefinition

      #region "         Variablen für NCD-Struktur"

      // blockKommentarAck marks being inside a ";*" ... "*;" block, and blockKommentarOhneAck
      // carries that state one line further so the closing line is skipped as well.
      bool blockKommentarAck = false;
      bool blockKommentarOhneAck = false;    

      string tmpHilfsString = string.Empty;

      // Params für NC-File-Daten bestimmen in NCD-Struct rein:
      Array.Clear(DAT.A.NC_Daten, 0, DAT.A.NC_Daten.Length);   //Plan2

      lastBefehl = "";                        // Befehl vorbereiten.

      Array.Clear(SprungNummer, 0, SprungNummer.Length);
      Array.Clear(SprungLabel, 0, SprungLabel.Length);
      Array.Clear(LabelName, 0, LabelName.Length);
      Array.Clear(ZeilenNummer, 0, ZeilenNummer.Length);
      Array.Clear(EchteZeilenNummer, 0, EchteZeilenNummer.Length);

      // The label and jump counters start from zero for this file, since the jump check after the
      // loop walks exactly these counts.
      Merker = 0;
      SprungMerker = 0;
      FoundFlag = 0;

      #endregion    // Variablen für NCD-Struktur

      try
      {
        #region "           Arraygröße für Anzahl der NC-Daten festlegen."

        // The file is read once completely to count its lines for sizing NC_Daten, then opened
        // again for reading line by line.
        Unterprogramme = File.ReadAllLines(FileName).Length;       // Anzahl der Zeilen bestimmen
        Unterprogramme++;                                          // einmal hochwursteln

        #endregion    // Arraygröße für Anzahl der NC-Daten festlegen.

        sr = new FileStream(FileName, FileMode.Open, FileAccess.Read);
        text = new StreamReader(sr);

        // Resizing to line count plus one keeps the elements already there, which Array.Clear
        // above has zeroed.
        Array.Resize(ref DAT.A.NC_Daten, Unterprogramme);

        while ((TextZeile = text.ReadLine()) != null)
        {
          // Application.DoEvents keeps the window responsive while large files are read.
          Application.DoEvents();
          // Found_At_Line counts every physical line, empty and comment lines included, so it is
          // the file line number shown in messages and stored in each element.
          Found_At_Line++;

          // Block comments are recognised only while DAT.A.DevFlagBlockKommentar is set; otherwise
          // ";*" lines are ordinary comment lines.
          if (DAT.A.DevFlagBlockKommentar)
          {
            // Start und Ende auf de 1. Spalte
            tmpHilfsString = TextZeile.Trim();

            // A trimmed line starting with ";*" opens a block only when it is exactly ";*";
            // anything more, as in ";* note", gives error 28 with its hint. The closing line must
            // likewise be exactly "*;".
            if (tmpHilfsString.ToUpperInvariant().StartsWith(";*"))
            {
              if (tmpHilfsString.Length == 2)
              {
                blockKommentarAck = true;
              }
              else
              {
                ErrorCode = 28;
                DAT.A.ErrorHinweis = "Blockkommentar muss einzel in separater Zeile stehen";
              }
            }
            else if (tmpHilfsString.ToUpperInvariant().EndsWith("*;"))
            {
              if (tmpHilfsString.Length == 2)
              {
                blockKommentarAck = false;
              }
              else
              {
                ErrorCode = 28;
                DAT.A.ErrorHinweis = "Blockkommentar muss einzel in separater Zeile stehen";
              }
            }

            // An error in the block markers ends reading at once; the finally block still closes
            // the file and the return gives the number of elements stored so far.
            if (ErrorCode != 0)
              return NC_LinesRead - 1;

            // The opening line and the lines inside the block are skipped; the second flag
            // remembers that a block was open.
            if (blockKommentarAck)
            {
              blockKommentarOhneAck = true;
              continue;
            }

            // On the closing "*;" line the first flag was just cleared, so this branch skips that
            // line and clears the second flag; the line after it is read normally.
            if (blockKommentarOhneAck)
            {
              blockKommentarOhneAck = false;
              continue;
            }
          }

          // Text commands are not trimmed or cleaned of tabs, so their text keeps its original
          // spacing; KeinTextBefehl is applied to the raw line.
          if (KeinTextBefehl(TextZeile))
          {
            // Uebernahme vom UniEd:
            TextZeile = TextZeile.Trim();                   // Trimmung der Zeile
            TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');   // TAB-Zeichen in Leerzeichen wandeln
            TextZeile = TextZeile.Trim();
          }

          if (TextZeile.Length > 0)
          {
            // EntferneKommentare keeps semicolons and brackets of text commands and drops
            // comment-only lines and ordinary lines holding a '('.
            TextZeile = EntferneKommentare(TextZeile);             // Semikolons und Klammern löschen

            if (TextZeile.Length > 0)
            {
              // For DAT.A.NCCADVERSION 0 or 2 reading stops with a warning once NC_LinesRead
              // reaches 5000, so at most 4999 elements are stored; the jump check below still runs
              // on them.
              if ((DAT.A.NCCADVERSION == 0 || DAT.A.NCCADVERSION == 2) && (NC_LinesRead >= 5000))
              {
                MessageBox.Show(TexteNccad.GetText(10461), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
              }

              // Ergebnis kommt mit der Variable NC_LinesRead an die Datenstruktur:
              GetNCDatenstructAusZeile(TextZeile, ref NC_LinesRead, Found_At_Line, ref DAT.A.NC_Daten, mitSyntaxCheck, ref ErrorCode);

              // Without mitSyntaxCheck a failing line is neither shown nor does it stop reading,
              // and ErrorCode may be set again by later lines.
              if ((ErrorCode != 0) && mitSyntaxCheck)    // beim Einspeichern ist ein Fehler aufgetreten.
              {
                MsgSt = MsgSt + TexteNccad.GetText("WH279") + Found_At_Line + "\n\r" +
                  myMiscutil.GetNccadError(ErrorCode) + "\n";

                // A hint set by GeneriereNcDatenStructAusZeile is appended and then cleared so it
                // does not show up with a later message.
                if (DAT.A.ErrorHinweis.Length > 0)
                {
                  MsgSt = MsgSt + "\r\n" + DAT.A.ErrorHinweis;
                  DAT.A.ErrorHinweis = string.Empty;
                }

                MessageBox.Show(MsgSt, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // With the syntax check on, the first faulty line ends reading; the jump check
                // below still runs on the elements stored up to there.
                break;
              }
            }
          }
        }   // while-Schleifenende
        // The reader is closed here and again in finally; closing a StreamReader twice has no
        // further effect.
        text.Close();

        // Wenn es ein Programm ist, muss es min. ein Label haben.
        // Überprüfung auf Sprünge:

        if (SprungMerker != 0)
        {
          // Each recorded jump is resolved in turn against the labels collected while reading.
          for (i = 0; i < SprungMerker; i++)
          {
            // FoundFlag starts at -1 for each jump. The check right after accepts the jump when
            // the file has no label at all and its last stored element is a 20 or 22; such jumps
            // keep N unset, so GeneriereTrackBarArray skips them.
            FoundFlag = -1;         // Ziel nicht gefunden.

            // Programme ohne Label abfangen, hier die letzte Programmzeile noch vor das erwartete Label verschoben wird,
            // und daher der Sprung auf jeden Fall richtig verläuft.
            if ((Merker == 0) && ((DAT.A.NC_Daten[NC_LinesRead - 1].Befehl == 22) || (DAT.A.NC_Daten[NC_LinesRead - 1].Befehl == 20)))
              FoundFlag = 0;

            // Names are compared with Equals, so case must match; the first label with that name
            // wins, and a name defined twice resolves to its first occurrence.
            for (int j = 0; j < Merker; j++)      // durch die Label-speicher-Variable gehen.
            {
              if (LabelName[j].Equals(SprungLabel[i]))
              {
                // The jump element, found through SprungNummer, gets the label's element index
                // from ZeilenNummer as N with N_gel set; GeneriereTrackBarArray follows exactly
                // this N.
                DAT.A.NC_Daten[SprungNummer[i]].N_gel = true;        // Sprungwert auf gefunden setzen.
                DAT.A.NC_Daten[SprungNummer[i]].N = ZeilenNummer[j];
                FoundFlag = 0;         // Ziel ist gefunden
                break;
              }
            }

            // The first unresolved jump stops the check with error 25, reports its file line from
            // EchteZeilenNummer and sets DAT.A.intNothalt, and later jumps stay unresolved;
            // without mitSyntaxCheck an unresolved jump is passed over silently.
            if ((FoundFlag != 0) && mitSyntaxCheck)
            {
              ErrorCode = 25;
              Found_At_Line = EchteZeilenNummer[i];
              MsgSt = MsgSt + TexteNccad.GetText("WH279") + Found_At_Line + "\n\r" +
                myMiscutil.GetNccadError(ErrorCode) + "\n";
              DAT.A.intNothalt = true;
              MessageBox.Show(MsgSt, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(TexteNccad.GetText("WH498") + "\r\n" + ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        ErrorCode = -5;
      }
      finally
      {
        // A StreamReader closes its FileStream along with itself, so the stream is closed directly
        // only when the reader was never created.
        if (text != null)
          text.Close();
        else if (sr != null)
          sr.Close();
      }

      // The count is returned after errors and exceptions too, so callers have to check ErrorCode
      // as well.
      return NC_LinesRead - 1;
    }

    /// <summary>
    /// Wandelt NC-Datei in NCD-Liste (NC_Daten) um, in diesem Schritt ohne geänderte Globale Variablen.
    /// </summary>
    /// <param name="FileName">Aktuelle NCD-Liste als Textdatei</param>
    /// <param name="Found_At_Line">int-Wert des letzen fehlerhaften Textbefehlzeile.</param>
    /// <param name="ErrorCode">Falls != 0, dann Fehler aufgetreten</param>
    /// <param name="mitSyntaxCheck">Programmcode wird auf gueltige Syntax überprüft. (Aufrufbestimmt)</param>
    /// <param name="local_NC_Daten">Gefundene Werte für die Zwischenphase.</param>
    /// <returns>Die Anzahl der erzeugten NC-Datenelemente.</returns>
    /// 
    public int HMI_NC_einlesen(string FileName, ref int Found_At_Line, ref int ErrorCode, bool mitSyntaxCheck, out NC_DATEN[] local_NC_Daten)
    {
      #region "         Variablendefinition"

      string TextZeile = "";                    // eine Zeile in der NC-Datei (muss oben angelegt sein, da MaxAnz und TextZeile bestimmen)
      Found_At_Line = 0;						// Line - we are at

      // Counted as in NC_einlesen: the result NC_LinesRead - 1 is the number of elements stored in
      // local_NC_Daten.
      int NC_LinesRead = 1;                     // Anzahl der gefundenen NC-Bachelements

      ErrorCode = 0;                            // Error-Code legen.
      string MsgSt = "";                        // Meldungsstring

      int zeilenCounter = 0;                    // Anzahl der NC-Ents.

      FileStream sr = null;                     // Dateistrom
      TextReader text = null;                   // Leser auf dem Dateistrom

      int i = 0;                                // Marker

      #endregion    // Variablendefinition

      #region "         Variablen für NCD-Struktur"

      // Params für NC-File-Daten bestimmen in NCD-Struct rein:
      local_NC_Daten = new NC_DATEN[1];
      // local_NC_Daten is assigned before the try, so the out parameter is set on every path, even
      // when opening the file throws.
      Array.Clear(local_NC_Daten, 0, local_NC_Daten.Length);   //Plan2

      // Only the element array is local; lastBefehl, the label and jump arrays and their counters
      // are instance members and are changed by this call as well.
      lastBefehl = "";                        // Befehl vorbereiten.

      Array.Clear(SprungNummer, 0, SprungNummer.Length);
      Array.Clear(SprungLabel, 0, SprungLabel.Length);
      Array.Clear(LabelName, 0, LabelName.Length);
      Array.Clear(ZeilenNummer, 0, ZeilenNummer.Length);
      Array.Clear(EchteZeilenNummer, 0, EchteZeilenNummer.Length);

      Merker = 0;
      SprungMerker = 0;
      FoundFlag = 0;

      #endregion    // Variablen für NCD-Struktur

      try
      {
        #region "           Arraygröße für Anzahl der NC-Daten festlegen."

        // Sized as in NC_einlesen: line count plus one, with element 0 unused.
        zeilenCounter = File.ReadAllLines(FileName).Length;       // Anzahl der Zeilen bestimmen
        zeilenCounter++;                                          // einmal hochwursteln

        #endregion    // Arraygröße für Anzahl der NC-Daten festlegen.

        sr = new FileStream(FileName, FileMode.Open, FileAccess.Read);
        text = new StreamReader(sr);

        Array.Resize(ref local_NC_Daten, zeilenCounter);


        while ((TextZeile = text.ReadLine()) != null)
        {
          Application.DoEvents();
          Found_At_Line++;

          // There is no block-comment handling here, so ";*" lines are ordinary comment lines.
          if (KeinTextBefehl(TextZeile))
          {
            // Uebernahme vom UniEd:
            TextZeile = TextZeile.Trim();                   // Trimmung der Zeile
            TextZeile = TextZeile.Replace(Convert.ToChar(9), ' ');   // TAB-Zeichen in Leerzeichen wandeln
            TextZeile = TextZeile.Trim();
          }

          if (TextZeile.Length > 0)
          {
            TextZeile = EntferneKommentare(TextZeile);             // Semikolons und Klammern löschen

            #region "         neues Einspeichern"

            if (TextZeile.Length > 0)
            {
              // The same 4999-element stop as in NC_einlesen for DAT.A.NCCADVERSION 0 or 2.
              if ((DAT.A.NCCADVERSION == 0 || DAT.A.NCCADVERSION == 2) && (NC_LinesRead >= 5000))
              {
                MessageBox.Show(TexteNccad.GetText(10461), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
              }

              // Ergebnis kommt mit der Variable NC_LinesRead an die Datenstruktur:
              GetNCDatenstructAusZeile(TextZeile, ref NC_LinesRead, Found_At_Line, ref local_NC_Daten, mitSyntaxCheck, ref ErrorCode);

              if ((ErrorCode != 0) && mitSyntaxCheck)    // beim Einspeichern ist ein Fehler aufgetreten.
              {
                MsgSt = MsgSt + TexteNccad.GetText("WH279") + Found_At_Line + "\n\r" +
                  myMiscutil.GetNccadError(ErrorCode) + "\n";

                // Instead of a message box the error goes into DAT.A.MB_HMI_Status, and the
                // message text into DAT.A.ErrorHinweis, replacing any hint
                // GeneriereNcDatenStructAusZeile had set there.
                DAT.A.MB_HMI_Status.LastActionWithError = true;
                DAT.A.MB_HMI_Status.LastActionError = ErrorCode;

                DAT.A.ErrorHinweis = MsgSt;

                // The first faulty line ends reading, and the jump check below still runs.
                break;
              }
            }

            #endregion    // neues Einspeichern
          }

        }   // while-Schleifenende
        text.Close();

        // Wenn es ein Programm ist, muss es min. ein Label haben.
        // Überprüfung auf Sprünge:

        if (SprungMerker != 0)
        {
          // Jumps are resolved in local_NC_Daten the same way as in NC_einlesen; an unresolved
          // jump here still shows a message box and sets DAT.A.intNothalt.
          for (i = 0; i < SprungMerker; i++)
          {
            FoundFlag = -1;         // Ziel nicht gefunden.

            // Programme ohne Label abfangen, hier die letzte Programmzeile noch vor das erwartete Label verschoben wird,
            // und daher der Sprung auf jeden Fall richtig verläuft.
            if ((Merker == 0) && ((local_NC_Daten[NC_LinesRead - 1].Befehl == 22) || (local_NC_Daten[NC_LinesRead - 1].Befehl == 20)))
              FoundFlag = 0;

            for (int j = 0; j < Merker; j++)      // durch die Label-speicher-Variable gehen.
            {
              if (LabelName[j].Equals(SprungLabel[i]))
              {
                local_NC_Daten[SprungNummer[i]].N_gel = true;        // Sprungwert auf gefunden setzen.
                local_NC_Daten[SprungNummer[i]].N = ZeilenNummer[j];
                FoundFlag = 0;         // Ziel ist gefunden
                break;
              }
            }

            if ((FoundFlag != 0) && mitSyntaxCheck)
            {
              ErrorCode = 25;
              Found_At_Line = EchteZeilenNummer[i];
              MsgSt = MsgSt + TexteNccad.GetText("WH279") + Found_At_Line + "\n\r" +
                myMiscutil.GetNccadError(ErrorCode) + "\n";
              DAT.A.intNothalt = true;
              MessageBox.Show(MsgSt, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(TexteNccad.GetText("WH498") + "\r\n" + ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Exceptions are shown and reported as -5; local_NC_Daten keeps the elements stored so
        // far.
        ErrorCode = -5;
      }
      finally
      {
        if (text != null)
          text.Close();
        else if (sr != null)
          sr.Close();
      }

      // Counts the elements in local_NC_Daten, after an error as well.
      return NC_LinesRead - 1;
    }

    #endregion    // Methoden
  }
}
