using System;
using System.Windows.Forms;

using DAT;


namespace MISC
{
  /// <summary>
  /// Zusammenfassung für Lizenzierung.
  /// </summary>
  public class Lizenzierung
  {
    public static int Decode_Lizenz_String(string LizenzKey)
    {
      // Every position up to 28 is indexed below, so any key of 28 characters or fewer is replaced
      // by the 29-character placeholder. A null key still throws here.
      if (LizenzKey.Length <= 28) LizenzKey = "00000-00000-00000-00000-00000";
      bool result = false;
      char[] Stelle_0 = new char[10];
      char[] Stelle_1 = new char[6];

      //0->6 1->14 2->2 3->20 4->8 5->3
      Stelle_1[0] = LizenzKey[6];
      Stelle_1[1] = LizenzKey[14];
      Stelle_1[2] = LizenzKey[2];
      Stelle_1[3] = LizenzKey[20];
      Stelle_1[4] = LizenzKey[8];
      Stelle_1[5] = LizenzKey[3];
      //0->4 1->1 2->15 3->12 4->0 5->9 6->13 7->7 8->10 9->16
      Stelle_0[0] = LizenzKey[4];
      Stelle_0[1] = LizenzKey[1];
      Stelle_0[2] = LizenzKey[15];
      Stelle_0[3] = LizenzKey[12];
      Stelle_0[4] = LizenzKey[0];
      Stelle_0[5] = LizenzKey[9];
      Stelle_0[6] = LizenzKey[13];
      Stelle_0[7] = LizenzKey[7];
      Stelle_0[8] = LizenzKey[10];
      Stelle_0[9] = LizenzKey[16];

      int i;
      for (i = 0; i <= 9; i++)
      {
        Stelle_0[i] = Decode_Char(Stelle_0[i]);
      }
      for (i = 0; i <= 5; i++)
      {
        Stelle_1[i] = Decode_Char(Stelle_1[i]);
      }

      string nm = "";
      nm = new string(Stelle_0);
      string nr = "";
      nr = new string(Stelle_1);
      try
      {
        // Runs before any check, so even a key rejected later sets Kundennummer. If the decoded
        // digits do not parse, the previous value stays.
        DAT.A.Kundennummer = Convert.ToInt32(nr);
      }
      catch { }
      char[] c = new char[29];
      for (i = 0; i <= 28; i++)
      {
        c[i] = LizenzKey[i];
      }
      //    0   1   2   3   4   5   6   7   8   9
      //   10  11  12  13  14  15  16  17  18  19
      //   20  21  22  23  24  25  26  27  28

      int[] wert = new int[29];
      int wert_s = 0;
      // Sums the weights of positions 0 to 25 except 19 and 22, which hold the check digits
      // compared below. Dashes weigh 0, so only the key characters count. The checksum digits at
      // 24 and 25 are part of the sum.
      for (i = 0; i <= 25; i++)
      {
        if (!((i == 19) || (i == 22)))
        {
          wert[i] = Decode_Lizenz_Stelle(c[i]);
          wert_s = wert_s + wert[i];
        }
      }
      // Splits the weight sum into decimal digits; e.g. wert_s = 1234 gives h_1234 = 1, h_123 = 2,
      // h_12 = 3. The highest weight is 97, so 24 summed positions stay below 10000 and h_123 is
      // always the hundreds digit.
      int h_1234 = wert_s / 1000;

      int h_123 = ((wert_s - (h_1234 * 1000)) / 100);

      int h_12 = ((wert_s - (h_1234 * 1000) - (h_123 * 100)) / 10);

      int vg_1 = c[22] - '0'; //48
      int vg_2 = c[19] - '0';
      // The hundreds digit of the sum must equal the digit at position 22, and the tens digit the
      // one at position 19. Otherwise the key is rejected with 0.
      if ((h_123 == vg_1) && (h_12 == vg_2)) result = true;
      else result = false;
      if (!(result)) return 0;
      //checksumme
      int cs_9 = c[24] - '0';
      int cs_8 = c[25] - '0';
      int cs_7 = c[26] - '0';
      int cs_6 = c[27] - '0';
      int cs_5 = c[28] - '0';
      // Second check: the digit at 27 must equal |d26 - d25| and the one at 28 must equal |d26 -
      // d24|. For example, 2,5,7 at 24..26 require 2 at 27 and 5 at 28. Non-digit characters give
      // values outside 0..9 and fail unless the arithmetic happens to match.
      int cs_7tmp = System.Math.Abs(cs_7 - cs_8);
      int cs_6tmp = System.Math.Abs(cs_7 - cs_9);
      if ((cs_7tmp == cs_6) && (cs_6tmp == cs_5)) result = true;
      else result = false;
      if (!(result)) return 0;
      int s1 = System.Math.Abs((Stelle_1[1] - '0') - 5);
      // c[18] enters as its character code, so 'Z' (90) with s1 = 0 gives 1. s1 ranges over 0..5
      // for a decoded digit.
      DAT.A.Leistungsstufe = 91 - c[18] - s1;
      // Letters map to 1 for 'A' through 10 for 'J'; anything else falls outside 1..10.
      DAT.A.Anwendungsversion = c[21] - '@';
      if ((DAT.A.Leistungsstufe < 1) || (DAT.A.Leistungsstufe > 30)) result = false;
      else result = true;
      if ((DAT.A.Anwendungsversion < 1) || (DAT.A.Anwendungsversion > 10)) result = false;
      else result = true;
      if (!(result)) return 0;
      // The user name is stored only after all checks have passed.
      DAT.A.BenutzerName = nm;
      if (result) return DAT.A.Leistungsstufe;
      return 0;
    } //Public Function Decode_Lizenz_String(ByVal LizenzKey As String)

    private static int Decode_Lizenz_Stelle(char Stelle)
    {
      int ret = 0;
      if (Stelle == '1') ret = 17;
      if (Stelle == '2') ret = 26;
      if (Stelle == '3') ret = 32;
      if (Stelle == '4') ret = 20;
      if (Stelle == '5') ret = 92;
      if (Stelle == '6') ret = 64;
      if (Stelle == '7') ret = 42;
      if (Stelle == '8') ret = 25;
      if (Stelle == '9') ret = 23;
      if (Stelle == '0') ret = 32;
      if (Stelle == 'a') ret = 25;
      if (Stelle == 'A') ret = 20;
      if (Stelle == 'b') ret = 23;
      if (Stelle == 'B') ret = 17;
      if (Stelle == 'c') ret = 28;
      if (Stelle == 'C') ret = 86;
      if (Stelle == 'd') ret = 25;
      if (Stelle == 'D') ret = 34;
      if (Stelle == 'e') ret = 93;
      if (Stelle == 'E') ret = 32;
      if (Stelle == 'f') ret = 10;
      if (Stelle == 'F') ret = 24;
      if (Stelle == 'g') ret = 74;
      if (Stelle == 'G') ret = 25;
      if (Stelle == 'h') ret = 26;
      if (Stelle == 'H') ret = 43;
      if (Stelle == 'i') ret = 26;
      if (Stelle == 'I') ret = 42;
      if (Stelle == 'j') ret = 97;
      if (Stelle == 'J') ret = 96;
      if (Stelle == 'k') ret = 28;
      if (Stelle == 'K') ret = 53;
      if (Stelle == 'l') ret = 24;
      if (Stelle == 'L') ret = 76;
      if (Stelle == 'm') ret = 44;
      if (Stelle == 'M') ret = 32;
      if (Stelle == 'n') ret = 26;
      if (Stelle == 'N') ret = 73;
      if (Stelle == 'o') ret = 24;
      if (Stelle == 'O') ret = 20;
      if (Stelle == 'p') ret = 61;
      if (Stelle == 'P') ret = 20;
      if (Stelle == 'q') ret = 92;
      if (Stelle == 'Q') ret = 18;
      if (Stelle == 'r') ret = 22;
      if (Stelle == 'R') ret = 52;
      if (Stelle == 's') ret = 32;
      if (Stelle == 'S') ret = 46;
      if (Stelle == 't') ret = 23;
      if (Stelle == 'T') ret = 52;
      if (Stelle == 'u') ret = 79;
      if (Stelle == 'U') ret = 26;
      if (Stelle == 'v') ret = 42;
      if (Stelle == 'V') ret = 44;
      if (Stelle == 'w') ret = 26;
      if (Stelle == 'W') ret = 30;
      if (Stelle == 'x') ret = 33;
      if (Stelle == 'X') ret = 24;
      if (Stelle == 'y') ret = 39;
      if (Stelle == 'Y') ret = 10;
      if (Stelle == 'z') ret = 17;
      if (Stelle == 'Z') ret = 61;
      if (Stelle == 223) ret = 62; //223=ß
      return ret;
    } //Public Function Decode_LIZENZ_Stelle(ByVal Stelle As Char)

    private static char Decode_Char(char Stelle)
    {
      char ret = '0';
      if (Stelle == 'Q') ret = '1';
      if (Stelle == 'p') ret = '2';
      if (Stelle == 'P') ret = '3';
      if (Stelle == '4') ret = '4';
      if (Stelle == 'k') ret = '5';
      if (Stelle == 'O') ret = '6';
      if (Stelle == 'o') ret = '7';
      if (Stelle == 'w') ret = '8';
      if (Stelle == 'W') ret = '9';
      if (Stelle == 'V') ret = '0';
      if (Stelle == '6') ret = 'a';
      if (Stelle == 'N') ret = 'A';
      if (Stelle == '5') ret = 'b';
      if (Stelle == 'e') ret = 'B';
      if (Stelle == '8') ret = 'c';
      if (Stelle == 'K') ret = 'C';
      if (Stelle == '7') ret = 'd';
      if (Stelle == 'M') ret = 'D';
      if (Stelle == 'a') ret = 'e';
      if (Stelle == 'n') ret = 'E';
      if (Stelle == 'l') ret = 'f';
      if (Stelle == '3') ret = 'F';
      if (Stelle == '9') ret = 'g';
      if (Stelle == '0') ret = 'G';
      if (Stelle == 'B') ret = 'h';
      if (Stelle == 'L') ret = 'H';
      if (Stelle == '1') ret = 'i';
      if (Stelle == '2') ret = 'I';
      if (Stelle == 'm') ret = 'j';
      if (Stelle == 'Z') ret = 'J';
      if (Stelle == 'b') ret = 'k';
      if (Stelle == 'T') ret = 'K';
      if (Stelle == 'A') ret = 'l';
      if (Stelle == 'r') ret = 'L';
      if (Stelle == 'R') ret = 'm';
      if (Stelle == 'q') ret = 'M';
      if (Stelle == 'Y') ret = 'n';
      if (Stelle == 'E') ret = 'N';
      if (Stelle == 'z') ret = 'o';
      if (Stelle == 't') ret = 'O';
      if (Stelle == 'v') ret = 'p';
      if (Stelle == 'F') ret = 'P';
      if (Stelle == 'f') ret = 'q';
      if (Stelle == 'X') ret = 'Q';
      if (Stelle == 's') ret = 'r';
      if (Stelle == 'U') ret = 'R';
      if (Stelle == 'S') ret = 's';
      if (Stelle == 'x') ret = 'S';
      if (Stelle == 'u') ret = 't';
      if (Stelle == 'g') ret = 'T';
      if (Stelle == 'y') ret = 'u';
      if (Stelle == 'J') ret = 'U';
      if (Stelle == 'j') ret = 'v';
      if (Stelle == 'I') ret = 'V';
      if (Stelle == 'H') ret = 'w';
      if (Stelle == 'C') ret = 'W';
      if (Stelle == 223) ret = 'x'; //223=ß
      if (Stelle == 'd') ret = 'X';
      if (Stelle == 'G') ret = 'y';
      if (Stelle == 'c') ret = 'Y';
      if (Stelle == 'D') ret = 'z';
      if (Stelle == 'h') ret = 'Z';
      if (Stelle == 'i') ret = ' ';
      return ret;
    } //Public Function Decode_Char(ByVal Stelle As Char)

    /// <summary>
    /// Shared instance used only by LizenzKeySaveToFile for writing.
    /// </summary>
    private static INI_FILE_HANDLING.IFH myIFH = new INI_FILE_HANDLING.IFH();

    public static int LizenzKeySaveToFile(string key)
    {
      string returnString = "";
      string encryptKey = "";
      encryptKey = Krypto.Encrypt(key, "PasswortErstellt20090727");
      string section = "Licence";

      try
      {
        // Creates the licence folder first, so saving also works where the folder does not exist
        // yet.
        if (!System.IO.Directory.Exists((System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnLIZENZ))))
          System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DAT.A.Pfade.pfnLIZENZ));

        returnString = myIFH.SavePrivateIniString(section, "licence_key", key, DAT.A.Pfade.pfnLIZENZ);
        returnString = myIFH.SavePrivateIniString(section, "verify_value", encryptKey, DAT.A.Pfade.pfnLIZENZ);
        return 1;
      }
      catch (Exception)
      {
        // On failure the global key falls back to the placeholder and 0 is returned; 1 means both
        // entries were written.
        DAT.A.LizenzKey = "00000-00000-00000-00000-00000";
      }
      return 0;
    } //Public Function LIZENZ_KEY_SAVE_TO_FILE(ByVal key As string) As string

    public static int LizenzKeyLoadFromFile()
    {
      int ret = 0;
      ret = LizenzKeyLoadFromFile(false);
      if (ret == 0 && (!A.DevFlagPortableVersion || A.CustSet.StartupVersion != 2))
        // when not found Lizenzfile, normally first time used as Portable, load file of normal installation into Portable
        ret = LizenzKeyLoadFromFile(true);
      return ret;
    }

    /// <summary>
    /// Sets pfnLIZENZ as a side effect, but only when the file exists there.
    /// </summary>
    private static bool CheckLicKeyLocal()
    {
      bool absOK = false;
      string p = System.Environment.GetFolderPath(
        System.Environment.SpecialFolder.CommonApplicationData);
      p = System.IO.Path.Combine(p, @"nccad\nccad8\Licence");
      p = System.IO.Path.Combine(p, @"nccad.lic");
      if (System.IO.File.Exists(p))
      {
        DAT.A.Pfade.pfnLIZENZ = p;
        absOK = true;
      }
      return absOK;
    }
    public static int LizenzKeyLoadFromFile(bool nurStartupPath)
    {
      string innocentKey = "00000-00000-00000-00000-00000";
      // Reset first, so every early return of 0 leaves the placeholder as the current key.
      DAT.A.LizenzKey = "00000-00000-00000-00000-00000";
      string keyRet = "";
      string keyVerifyDecypt = "";
      string licFileName = "";
      bool Portable = false;
      string isPortable = "";
      if (System.IO.File.Exists(DAT.A.AppStartParamPathFileName))
      {
        isPortable = INI_FILE_HANDLING.IFH.IniReadValue(DAT.A.AppStartParamPathFileName, "App", "PortableVersion");
        if (isPortable.Length > 0 && Convert.ToInt32(isPortable) == 1) Portable = true;
      }
      //
      if (DAT.A.DevFlagPortableVersion && Portable)
      {
        DAT.A.Pfade.pfnLIZENZ= System.IO.Path.Combine(Application.StartupPath,
          @"Portable\ProgramData\nccad\nccad8\Licence\nccad.lic");
        licFileName = DAT.A.Pfade.pfnLIZENZ;
        //
        if (!System.IO.File.Exists(licFileName))
        {
          Form dummyForm = new Form();
          dummyForm.TopMost = true;
          DialogResult resDummyYNC = MessageBox.Show(dummyForm,
            "Lizenz-Schlüssel in nccad9-portable nicht gefunden.\r\n"
            + "Ist es möglich den Lizenz-Schlüssel von lokal-installierte nccad9 benutzen.\r\n\r\n"
            + "Suchen nach Lizenz-Schlüssel auf Ihrem Computer?",
            "Lizenz-Schlüssel nicht gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk); 
          if (resDummyYNC == DialogResult.Yes)
          {
            // check if locally installed
            if (CheckLicKeyLocal())
            {
              Form dummyForm2 = new Form();
              dummyForm2.TopMost = true;
              DialogResult resDummyYNC2 = MessageBox.Show(dummyForm2,
                "Lizenz-Schlüssel von lokal-installierte nccad9 für diese Start benutzen?",
                "Lokale Lizenz-Schlüssel benutzen", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk); 
              if (resDummyYNC2 == DialogResult.Yes)
              {
                // this is path of found files
                licFileName = DAT.A.Pfade.pfnLIZENZ;
              }
              else if (resDummyYNC2 == DialogResult.No)
                return 0;
            }
            else
            {
              Form dummyForm3 = new Form();
              dummyForm3.TopMost = true;
              DialogResult resDummyYNC3 = MessageBox.Show(dummyForm3,
                "Lizenz-Schlüssel nicht gefunden. Sie dürfen nccad9-portable lizenzieren (Yes) oder Demo-Version anstarten (No).\r\n\r\n"
                + "nccad9-portable lizenzieren?",
                "Lizenz-Schlüssel nicht gefunden", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk); 
              if (resDummyYNC3 == DialogResult.Yes)
              {
                // this is standard path of the licfile
              }
              else if (resDummyYNC3 == DialogResult.No)
                return 0;
            }
          }
          else if (resDummyYNC == DialogResult.No)
            return 0;
        }
      }
      else
      {
        // Standalone mit Lizenzdatei oder Demoversion oder nur Start in Sprachversion
        // assume licFileName is in normal programmfolder
        licFileName = System.IO.Path.Combine(Application.StartupPath, "nccad.lic");
        licFileName = DAT.A.Pfade.pfnLIZENZ;
        if (nurStartupPath)
        {
          licFileName = System.IO.Path.Combine(Application.StartupPath, "nccad.lic");
        }
        else
        {
          if (!System.IO.File.Exists(licFileName))
            licFileName= System.IO.Path.Combine(Application.StartupPath, "nccad.lic");
        }
      }
      string section = "Licence";
      try
      {
        keyRet = INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(licFileName, section,
                                                               "licence_key",
                                                               "", DAT.A.LizenzKey);
        // A stored key equal to the placeholder counts as unlicensed, before the verify value is
        // even read.
        if (keyRet.Equals(innocentKey)) return 0;
        //
        DAT.A.LicenceVerifyValue = INI_FILE_HANDLING.IFH.GetPrivateIniStringPath(licFileName, section,
                                                               "verify_value",
                                                               "", DAT.A.LicenceVerifyValue);
        if (DAT.A.LicenceVerifyValue != "")
        {
          try
          {
            keyVerifyDecypt = Krypto.Decrypt(DAT.A.LicenceVerifyValue, "PasswortErstellt20090727");
          }
          catch { keyVerifyDecypt = ""; }
        }
        //
        if (keyRet.Equals(keyVerifyDecypt))
        {
          DAT.A.LizenzKey = keyRet;
          // Same length rule as Decode_Lizenz_String, so later decoding can index up to position
          // 28.
          if ((DAT.A.LizenzKey == null) || (DAT.A.LizenzKey.Length <= 28))
          {
            DAT.A.LizenzKey = "00000-00000-00000-00000-00000";
          }
          // portable start with the key of the local installation: do not save it again
          if (Portable && DAT.A.Pfade.pfnLIZENZ=="C:\\ProgramData\\nccad\\nccad8\\Licence\\nccad.lic") return 1;
          try
          {
            // Writes to pfnLIZENZ, not licFileName, so a key found in the startup folder is copied
            // to the configured licence path. Errors here do not change the result of 1.
            LizenzKeySaveToFile(DAT.A.LizenzKey);
          }
          catch { }
          return 1;
        }
      }
      catch
      {
        // Any error while reading counts as unlicensed.
        DAT.A.LizenzKey = "00000-00000-00000-00000-00000";
      }
      return 0;
    } //Public Function LizenzKeyLoadFromFile() As String

    public static bool VergleichLizenz_OEM()
    {
      bool Anwender_Version = false;
      bool Leistung_Version = false;

      // Anwendung
      if ((DAT.A.Anwendungsversion == 1)
           && System.Windows.Forms.Application.ProductName.ToLowerInvariant().Equals("nccad8")
          )
      {
        if (DAT.A.AnwendungVers == 3)
        {
          Anwender_Version = true;
        }
      }
      else if ((DAT.A.Anwendungsversion == 6)
           && System.Windows.Forms.Application.ProductName.ToLowerInvariant().Equals("nccad9")
          )
      {
        if (DAT.A.AnwendungVers == 3)
        {
          Anwender_Version = true;
        }
      }
      else if (DAT.A.Anwendungsversion == 2)
      {
        if (DAT.A.AnwendungVers == 4)
        {
          Anwender_Version = true;
        }
      }
      else if (DAT.A.Anwendungsversion == 4)
      {
        if (DAT.A.AnwendungVers == 2)
        {
          Anwender_Version = true;
        }
      }
      else if (DAT.A.Anwendungsversion == 5)
      {
        if (DAT.A.AnwendungVers == 2)
        {
          Anwender_Version = true;
        }
      }
      else if (DAT.A.Anwendungsversion == 6)
      {
        if (DAT.A.AnwendungVers == 2)
        {
          Anwender_Version = true;
        }
      }


      // Unterstufen
      if (DAT.A.Leistungsstufe == 1)
      {
        if (DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 4)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 2)
      {
        if (DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 5)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 3)
      {
        if (DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 2)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 4)
      {
        if (DAT.A.OEMmajNccad == 9 && DAT.A.LeistungsVers == 3)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 11)
      {
        if (DAT.A.OEMmajNccad == 2 && DAT.A.LeistungsVers == 4)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 12)
      {
        if (DAT.A.OEMmajNccad == 2 && DAT.A.LeistungsVers == 1)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 13)
      {
        if (DAT.A.OEMmajNccad == 2 && DAT.A.LeistungsVers == 3)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 21)
      {
        if (DAT.A.OEMmajNccad == 1 && DAT.A.LeistungsVers == 4)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 22)
      {
        if (DAT.A.OEMmajNccad == 1 && DAT.A.LeistungsVers == 1)
        {
          Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 23)
      {
        if (DAT.A.OEMmajNccad == 1 && DAT.A.LeistungsVers == 3)
        {
          Leistung_Version = true;
        }
      }
      // 5=Profi LS a 170209
      else if (DAT.A.Leistungsstufe == 5)
      {
        if (DAT.A.LeistungsVers == 9)
        {
          // 170209: no Translate-Key, if 7 or 8 --> as Normalversion
          if (A.DevFlagNccadVersions170209)
          {
            if (DAT.A.NCCADVERSION == 3
              || DAT.A.NCCADVERSION == 4)
              Leistung_Version = true;
          }
          else
          {
            if (DAT.A.NCCADVERSION == 3)
              Leistung_Version = true;
          }
        }
      }
      else if (DAT.A.Leistungsstufe == 6)
      {
        if (DAT.A.LeistungsVers == 9)
        {
          if (A.DevFlagNccadVersions170209)
          {
            // 170209: no Translate-Key, if 7 or 8 --> as Normalversion
            if (DAT.A.NCCADVERSION == 3
              || DAT.A.NCCADVERSION == 4)
              Leistung_Version = true;
          }
          else
          {
            if (DAT.A.NCCADVERSION == 4)
              Leistung_Version = true;
          }
        }
      }
      else if (DAT.A.Leistungsstufe == 9)
      {
        if (DAT.A.LeistungsVers == 9)
        {
          if (DAT.A.NCCADVERSION == 2)
            Leistung_Version = true;
        }
      }
      else if (DAT.A.Leistungsstufe == 10)
      {
        if (DAT.A.LeistungsVers == 1)
        {
          if (DAT.A.NCCADVERSION == 2)
            Leistung_Version = true;
        }
      }

      return (Anwender_Version && Leistung_Version);
    } // Function VergleichLizenz_OEM()


    public static void ErmittelnAnwendungsversionString()
    {
      if (DAT.A.AnwendungVers == 3)
      {
        DAT.A.AnwendungsversionString = Sprache_nccad.TexteNccad.GetText(1044);
      }
      else if (DAT.A.AnwendungVers == 4)
      {
        DAT.A.AnwendungsversionString = Sprache_nccad.TexteNccad.GetText(5094);
      }
      else if (DAT.A.AnwendungVers == 2)
      {
        if (DAT.A.IndexBAE == 7 || DAT.A.IndexBAE == 12)
        {
          DAT.A.AnwendungsversionString = Sprache_nccad.TexteNccad.GetText(10141);
        }
        else if (DAT.A.IndexBAE == 8)   // 170322
        {
          DAT.A.AnwendungsversionString = Sprache_nccad.TexteNccad.GetText(10335);
        }
        else
        {
          DAT.A.AnwendungsversionString = Sprache_nccad.TexteNccad.GetText(4001);
        }
      }

    } // Function ErmittelnAnwendungsversionString()


    public static void ErmittelnLeistungstufeString()
    {
      // Unterstufen
      if (DAT.A.LeistungsVers == 4 && DAT.A.OEMmajNccad == 9)
      {
        DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText("WH9");
      }
      else if (DAT.A.LeistungsVers == 5 && DAT.A.OEMmajNccad == 9)
      {
        DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText("WH11");
      }
      else if (DAT.A.LeistungsVers == 2 && DAT.A.OEMmajNccad == 9)
      {
        DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText("WH10");
      }
      else if (DAT.A.LeistungsVers == 3 && DAT.A.OEMmajNccad == 9)
      {
        DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText("WH13");
      }
      else if (DAT.A.LeistungsVers == 9 && DAT.A.OEMmajNccad == 9)
      {
        if (DAT.A.NCCADVERSION == 2)
        {
          DAT.A.LeistungsstufeString = "Basic";  // nccad8basic_170323
        }
        else if (DAT.A.NCCADVERSION == 3)
        {
          // 170209: no Translate-Key self with priority for Normalvers
          if (DAT.A.DevFlagNccadVersions170209)
            DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10604);
          else
            DAT.A.LeistungsstufeString = "Profi LS a";
        }
        else if (DAT.A.NCCADVERSION == 4)
        {
          // 170209: no Translate-Key self with priority for Normalvers
          if (DAT.A.DevFlagNccadVersions170209)
            DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10604);
          else
            DAT.A.LeistungsstufeString = "Profi LS b";
        }
        // 17-02-09, no Translate-Key, but if activ define with priority of translate
        else if (DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION == 10)
        {
          DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10603);
        }
        else if (DAT.A.DevFlagNccadVersions170209 && DAT.A.NCCADVERSION == 15)
        {
          DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10604);
        }
      }
      // 04.04.2009
      else if (DAT.A.LeistungsVers == 9 && (DAT.A.OEMmajNccad == 1 || DAT.A.OEMmajNccad == 2))
        switch (DAT.A.NCCADVERSION)
        {
          case 2:
            DAT.A.LeistungsstufeString = "Basic";
            break;
          case 3:
            if (DAT.A.DevFlagNccadVersions170209)
              DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10604);
            else
              DAT.A.LeistungsstufeString = "Profi LS a";
            break;
          case 4:
            if (DAT.A.DevFlagNccadVersions170209)
              DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10604);
            else
              DAT.A.LeistungsstufeString = "Profi LS b";
            break;
          default: break;
        }
      // -----
      else if (DAT.A.LeistungsVers == 4 && DAT.A.OEMmajNccad == 2)
      {
        DAT.A.LeistungsstufeString = "Evtavel NC";
      }
      else if (DAT.A.LeistungsVers == 1 && DAT.A.OEMmajNccad == 2)
      {
        DAT.A.LeistungsstufeString = "Evtavel Basic";
      }
      else if (DAT.A.LeistungsVers == 3 && DAT.A.OEMmajNccad == 2)
      {
        DAT.A.LeistungsstufeString = "Evtavel Profi";
      }
      else if (DAT.A.LeistungsVers == 4 && DAT.A.OEMmajNccad == 1)
      {
        DAT.A.LeistungsstufeString = "Talvalor NC";
      }
      else if (DAT.A.LeistungsVers == 1 && DAT.A.OEMmajNccad == 1)
      {
        DAT.A.LeistungsstufeString = "Talvalor Basis";
      }
      else if (DAT.A.LeistungsVers == 3 && DAT.A.OEMmajNccad == 1)
      {
        if (DAT.A.DevFlagNccadVersions170209)
          DAT.A.LeistungsstufeString = Sprache_nccad.TexteNccad.GetText(10604);
        else
          DAT.A.LeistungsstufeString = "Talvalor Profi";
      }
    } // Function ErmittelnLeistungstufeString()

    public static Boolean PruefeWertAusReg()
    {
      bool result = false;
      int rvalue = 0;
      // The command-line switch forces false before the translate setting or the registry are
      // looked at.
      if (SetupHelper.CheckCmdLineIgnoreEwigUpdate()) return false;
      if (DAT.A.CustSet.TranslateVersion)
      {
        result = true;
      }
      else
      {
        try
        {
          // A missing key makes OpenSubKey return null, and a value that is not an Int32 fails the
          // cast. Both end in the catch as false.
          Microsoft.Win32.RegistryKey keyZugriff = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BELRIRO\NCCD", true);
          rvalue = (System.Int32)keyZugriff.GetValue("CurrentVersion");
          if (rvalue == 425853701)
          {
            result = true;
          }
        }
        catch (Exception)
        {
          result = false;
        }
        // Falls back to a read-only lookup under HKEY_LOCAL_MACHINE only when the per-user value
        // did not match.
        if (!result)
        {
          try
          {
            //HKEY_LOCAL_MACHINE
            Microsoft.Win32.RegistryKey keyZugriff = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\BELRIRO\NCCD", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
            rvalue = (System.Int32)keyZugriff.GetValue("CurrentVersion");
            if (rvalue == 425853701)
            {
              result = true;
            }
          }
          catch (Exception)
          {
            result = false;
          }
        }
      }
      return result;
    } // Function PruefeWertAusReg()
  } // public class Lizenzierung
} // namespace MISC
