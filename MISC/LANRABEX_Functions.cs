using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DAT;

namespace MISC
{
  public class LANRABEX_Functions
  {
    string ZeileAktuell;

    string[] ZeilenAusEditor;
    string[] strArrayHelper;
    string[] strParameter;

    // ******************
    private void SaveCncLanrabexFileWithLineNumbers(string[] ZeilenAusEditor, string Pfad)
    {
      // Must equal the number of header entries filled below, indexes 0 to 5.
      int MaxNoCncLines = 6;    // feste NC-Zeilenanzahl
      int MaxNoMatchLines = 1;

      // v
      string[] CncLanrabexZeilenEditorDir = new string[MaxNoCncLines];
      // m
      string[] CncLanrabexZeilenMatchDir = new string[MaxNoMatchLines];
      // n = N -Zaehler

      int n = 1;

      // -----------
      StreamWriter CncLanrabexTextEditDatei = new StreamWriter(Pfad);

      //
      CncLanrabexZeilenEditorDir[0] = "%PM";
      CncLanrabexZeilenEditorDir[1] = "N900001";

      CncLanrabexZeilenEditorDir[2] = "G17";
      CncLanrabexZeilenEditorDir[3] = "G52";
      CncLanrabexZeilenEditorDir[4] = "G90";
      CncLanrabexZeilenEditorDir[5] = "G0 X0 Y0 F500 S630 M3";

      // Steuer.Zeichen %PM u. Zeilennr. muessen geschrieben sein
      CncLanrabexTextEditDatei.WriteLine(CncLanrabexZeilenEditorDir[0]);
      // %PM and N900001 are written as they are, without an N prefix.
      CncLanrabexTextEditDatei.WriteLine(CncLanrabexZeilenEditorDir[1]);

      // Steuerzeichen und Zeilennr uebersprigen
      for (int i = 2; i < CncLanrabexZeilenEditorDir.Length; i++)
      {

        CncLanrabexTextEditDatei.WriteLine("N" + n.ToString() + " " + CncLanrabexZeilenEditorDir[i]);
        n = n + 1;
      }

      for (int i = 0; i < ZeilenAusEditor.Length; i++)
      {
        CncLanrabexTextEditDatei.WriteLine("N" + n.ToString() + " " + ZeilenAusEditor[i]);
        n = n + 1;
      }

      // M30 und <DC4> anhaengen, bevor die Datei geschlossen wird
      CncLanrabexZeilenMatchDir[0] = "M30";
      CncLanrabexTextEditDatei.WriteLine("N" + n.ToString() + " " + CncLanrabexZeilenMatchDir[0]);
      n = n + 1;

      // Writes control character 4 followed by a line break, as the last line after the numbered
      // M30.
      CncLanrabexTextEditDatei.WriteLine((Char)4);


      // Datei muss abgesichert geschlossen sein
      CncLanrabexTextEditDatei.Close();

    } // SaveCncLanrabexFileWithLineNumbers()


    /// <summary>
    /// Entfernt Nullen am Ende von Dezimalwerten der Achsen- und Vorschubparameter.
    /// </summary>
    /// <param name="parameter"></param>
    /// <returns></returns>
    private string RemoveTrailingZeros(string parameter)
    {
      string strTmp = string.Empty;
      Boolean Wert0Gefunden = false;

      strTmp = parameter.Trim().ToUpperInvariant();

      try
      {
        // Welche Achsen nur ?
        if (strTmp.StartsWith("X")
             || strTmp.StartsWith("Y")
             || strTmp.StartsWith("Z")

             || strTmp.StartsWith("I")
             || strTmp.StartsWith("J")
             || strTmp.StartsWith("K")

             || strTmp.StartsWith("U")

             || strTmp.StartsWith("F")     // Vorschub
            )
        {
          // Only decimals are shortened, so X100 keeps its zeros; X12.500 becomes X12.5 and F100.0
          // becomes F100.
          if (strTmp.Contains(".") && strTmp.EndsWith("0"))
          {
            // The loop ends at the latest at the '.', which must be present here.
            do
            {
              if (strTmp.EndsWith("0"))
              {
                strTmp = strTmp.Remove(strTmp.Length - 1);
              }
              else
              {
                if (strTmp.EndsWith("."))
                {
                  // alle 0 entfernt, multiples '.' vermeiden, jetzt EXIT
                  strTmp = strTmp.Remove(strTmp.Length - 1);
                  Wert0Gefunden = true;
                }
                else
                {
                  // keine 0 mehr hinten dran, EXIT
                  Wert0Gefunden = true;
                }
              }

            } while (!Wert0Gefunden);
          }
        }

      } //try

      catch (Exception err)
      {
        if (A.Develop) MessageBox.Show(err.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return strTmp;

    } // RemoveTrailingZeros()

    /// <summary>
    /// Saves the NC program Text for the LANRABEX control to Pfad: empty lines are left out, line
    /// numbers of the program are dropped (the file gets its own), and the words of the
    /// coordinates and the feed lose their trailing zeros; the file frame (start lines, M30, end
    /// mark) comes from SaveCncLanrabexFileWithLineNumbers.
    /// </summary>
    public void SaveCncForLanrabex(string Text, string Pfad)
    {
      ZeilenAusEditor = Text.Replace("\r\n", "\n").Split('\n');
      List<string> Zeilen = new List<string>();
      foreach (string Zeile in ZeilenAusEditor)
      {
        ZeileAktuell = Zeile.Trim();
        if (ZeileAktuell.Length == 0) continue;
        strParameter = ZeileAktuell.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        List<string> Woerter = new List<string>();
        foreach (string Wort in strParameter)
        {
          string w = Wort.Trim().ToUpperInvariant();
          // Drops the program's own line numbers such as N10, because the file is renumbered; a
          // lone N is kept.
          if (w.Length > 1 && w[0] == 'N' && char.IsDigit(w[1])) continue;
          // The raw word is passed; RemoveTrailingZeros trims and upper-cases it itself, so every
          // word is written in upper case.
          Woerter.Add(RemoveTrailingZeros(Wort));
        }
        // A line that held only a line number is dropped, so it gets no number of its own.
        if (Woerter.Count > 0) Zeilen.Add(string.Join(" ", Woerter));
      }
      strArrayHelper = Zeilen.ToArray();
      SaveCncLanrabexFileWithLineNumbers(strArrayHelper, Pfad);
    }
  } // public class LANRABEX_Functions


} // namespace
