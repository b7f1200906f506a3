/*
 * Writes sections of the program's settings to an XML writer, taking every value from fields of
 * DAT.A. Each method opens one named element, writes child elements through the
 * INI_FILE_HANDLING.Xml helpers and closes that element again, so the writer must be positioned
 * where a child element is allowed, and the caller decides the order of the sections. Some output
 * depends on state: IniFileVersion picks one tag name, and two development flags add font and arc
 * interpolation entries. Two methods also change DAT.A while saving: SaveSafety turns security
 * mode 2 into 1, and SaveVersions builds the DAT.A.SlaveInfo texts from the raw slave version
 * words before writing them.
 */
using System; 
using Microsoft.Win32;
using System.Timers;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Security.Permissions;
using System.Security.Cryptography;

namespace MISC
{
   public partial class FileImportExport
   {
      //------------------------------------------------------
      private static void SaveDoutRelay (System.Xml.XmlWriter writer) //speichern von Dout-Relay
      {
        // The wrapper element is opened before the try block and closed after the catch, so the
        // method writes its closing WriteEndElement and returns normally even when the loop
        // throws.
        writer.WriteStartElement ("DOUTSRELAY");
        try
        {
           // Number is written 1-based while the text array is read 0-based, so Number 1 takes
           // InitDOutRelaisText[0] and Number 8 takes index 7; the array needs at least eight
           // entries, and an exception from a shorter array is dropped by the empty catch, leaving
           // the later outputs unwritten.
           for (int ii = 1 ; ii <= 8 ; ii++)
           {
              writer.WriteStartElement ("DOUTRELAY");
              INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Number", ii);
              INI_FILE_HANDLING.Xml.WriteTextElement (writer, "Remark", DAT.A.InitDOutRelaisText [ii - 1]);
              writer.WriteEndElement ();
           }
        }
        catch
        {
        }
        // Reached on success and after a swallowed exception alike, so saving goes on with the
        // next section.
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveDoutsAxes (System.Xml.XmlWriter writer) //speichern von DouAxes
      {
        // Same pattern as the relay outputs: a fixed count of eight entries, each holding its
        // 1-based Number and the remark text from InitDOutAxisText.
        writer.WriteStartElement ("DOUTSAXES");
        try
        {
           // Number ii reads InitDOutAxisText[ii - 1], e.g. Number 5 takes index 4; as with the
           // relay outputs, an index error is swallowed by the catch below.
           for (int ii = 1 ; ii <= 8 ; ii++)
           {
              writer.WriteStartElement ("DOUTAXIS");
              INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Number", ii);
              INI_FILE_HANDLING.Xml.WriteTextElement (writer, "Remark", DAT.A.InitDOutAxisText [ii - 1]);
              writer.WriteEndElement ();
           }
        }
        catch
        {
        }
        // Closes DOUTSAXES whether or not the loop finished.
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveHelix (System.Xml.XmlWriter writer)
      {
        // Two values only: whether the helix is in use and its radius as a percent value, both
        // written with the simple attribute helper.
        writer.WriteStartElement ("HELIX");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "HelixInUse", DAT.A.InitUseHelix);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "HelixRadius", DAT.A.InitHelixRadiusPercent);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveLabels (System.Xml.XmlWriter writer)
      {
        // Unlike the two output sections, this one has no try block, so a text array shorter than
        // eight entries throws out to the caller.
        writer.WriteStartElement ("Labels");
        for (int ii = 1 ; ii <= 8 ; ii++)
        {
           // The tag names are built by appending the 1-based counter, and each pass writes the On
           // text and then the Off text, e.g. ii = 3 writes DINOnText3 from InitDinOnText[2] and
           // then DINOffText3 from InitDinOffText[2].
           INI_FILE_HANDLING.Xml.WriteTextElement (writer, "DINOnText" + ii.ToString (), DAT.A.InitDinOnText [ii - 1]);
           INI_FILE_HANDLING.Xml.WriteTextElement (writer, "DINOffText" + ii.ToString (), DAT.A.InitDinOffText [ii - 1]);
        }
        // The two voltage labels are plain text elements written once, after all sixteen input
        // labels.
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "VoltageU1", DAT.A.InitSpannungU1Text);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "VoltageU1k", DAT.A.InitSpannungU1kText);
        writer.WriteEndElement ();
      }
		//------------------------------------------------------
		private static void SavePrinting (System.Xml.XmlWriter writer)
		{
			// Printing holds two nested groups followed by four direct children, so the order of
			// the start and end calls below sets the structure.
			writer.WriteStartElement ("Printing");
			writer.WriteStartElement ("PageMargins");
         // Each margin side of InitPageMargin becomes its own element, in the order left, right,
         // top, bottom.
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Left", DAT.A.InitPageMargin.Left);
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Right", DAT.A.InitPageMargin.Right);
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Top", DAT.A.InitPageMargin.Top);
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Bottom", DAT.A.InitPageMargin.Bottom);
			// Closing PageMargins here keeps Settings a sibling of it and not a child.
			writer.WriteEndElement ();
			writer.WriteStartElement ("Settings");
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Flags", DAT.A.InitPrintingFlags);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "PrintOK", DAT.A.InitTechPrintOk);
			// Closing Settings here puts ScaleDrawing, ScalePrinter, Option and Orientation
			// directly under Printing.
			writer.WriteEndElement ();
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "ScaleDrawing", DAT.A.InitPrintZoomDraw);
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "ScalePrinter", DAT.A.InitPrintZoomPrinter);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Option", DAT.A.InitPrintOption);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Orientation", DAT.A.InitPrintOrientation);
			// Closes Printing itself; this is the third end call in the method and matches the
			// start call on the first line.
			writer.WriteEndElement ();   
		}
      //------------------------------------------------------
      private static void SaveDefaultPath (System.Xml.XmlWriter writer)
      {
        // Stores the path settings from DAT.A.InitPfade, starting with the flag for individual
        // paths and then one text element per path.
        writer.WriteStartElement ("DefaultPath");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "USE_INDIVIDUAL_PATHES", DAT.A.InitPfade.UseIndividualPathes);

        // The source folders for CAD and CNC files come first, followed by the folders for the
        // import formats.
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "CAD", DAT.A.InitPfade.pCADpfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "CNC", DAT.A.InitPfade.pCNCpfad);

        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "DXF", DAT.A.InitPfade.pDXFpfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "HPGL", DAT.A.InitPfade.pHPGLpfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "STL", DAT.A.InitPfade.pSTLpfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "SURFACE", DAT.A.InitPfade.pABTASTPfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "BMP", DAT.A.InitPfade.pBILDERpfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "SYMBOL", DAT.A.InitPfade.pSYMBOLEpfad);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "HELP", DAT.A.InitPfade.pHILFE);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "VIDEO", DAT.A.InitPfade.pLERNVIDEO);
        // The tag name depends on the settings file version while the value stays the same field:
        // with IniFileVersion 8003 the path is written as ScanPicture, with 8004 or higher as
        // ScanProjects, so a reader has to look for the tag that matches the version.
        if (DAT.A.IniFileVersion < 8004)
          INI_FILE_HANDLING.Xml.WriteTextElement (writer, "ScanPicture", DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD);
        else
          INI_FILE_HANDLING.Xml.WriteTextElement (writer, "ScanProjects", DAT.A.InitPfade.pS3D_SCANPROJEKTESPEICHERPFAD);

        // Tool, macro, licence, scan application and service entries follow the version-dependent
        // tag.
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "TOOLS", DAT.A.InitPfade.pWERKZEUGE);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "MAKRO_BASIC", DAT.A.InitPfade.pMAKROS_BASIC);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "MAKRO_INDIVIDUAL", DAT.A.InitPfade.pMAKROS_INDIVIDUAL);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "LICENCE", DAT.A.InitPfade.pfnLIZENZ);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "ScanApplication", DAT.A.InitPfade.pfnS3D_SCAN3DSOFTWAREPFAD);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "SERVICE", DAT.A.InitPfade.pSERVICE_DATEIEN);

        // The six public root entries close the section: one general root plus one each for
        // global, milling, printing, scanning and turning.
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "PUBLIC_ROOT", DAT.A.InitPfade.pPublicPathRoot);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "PUBLIC_ROOT_GLOBAL", DAT.A.InitPfade.pPublicPathRootGlobal);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "PUBLIC_ROOT_MILL", DAT.A.InitPfade.pPublicPathRootMilling);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "PUBLIC_ROOT_PRINT", DAT.A.InitPfade.pPublicPathRootPrinting);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "PUBLIC_ROOT_SCAN", DAT.A.InitPfade.pPublicPathRootScanning);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "PUBLIC_ROOT_TURN", DAT.A.InitPfade.pPublicPathRootTurning);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveAaxis (System.Xml.XmlWriter writer) //speichern der A-Achse
      {
        // The A axis is stored as a motor and spindle transmission pair, the motor steps per
        // revolution and a mode value.
        writer.WriteStartElement ("A-AXIS");
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionMotor", DAT.A.InitAAxisMotor);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionSpindle", DAT.A.InitAAxisSpindel);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "StepsPerRevolution", DAT.A.InitSchritteProUmdrehungAAchsenMotors);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Mode", DAT.A.InitAAxisMode);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveBaxis (System.Xml.XmlWriter writer) //speichern der B-Achse
      {
        // B-AXIS repeats the four entries of the A axis and adds three more: VerticalPosition,
        // OverRun and SpindleFailure.
        writer.WriteStartElement ("B-AXIS");
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionMotor", DAT.A.InitBAxisMotor);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionSpindle", DAT.A.InitBAxisSpindel);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "StepsPerRevolution", DAT.A.InitSchritteProUmdrehungBAchsenMotors);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Mode", DAT.A.InitBAxisMode);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "VerticalPosition", DAT.A.InitSenkrechtB);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "OverRun", DAT.A.InitUeberFahrwegB);
        // SpindleFailure for B comes from DAT.A.InitUS.USwertB, a nested object, not from a direct
        // Init field as the entries before it.
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "SpindleFailure", DAT.A.InitUS.USwertB);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveVaxis (System.Xml.XmlWriter writer) //speichern der V-Achse
      {
         // V-AXIS has eight direct entries followed by two nested groups, one for servo drive
         // settings and one for stepping motor settings.
         writer.WriteStartElement ("V-AXIS");
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Mode", DAT.A.InitVAxisMode);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "VAxisMotor", DAT.A.InitVAxisAntriebsmotor);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Option", DAT.A.InitOptionsV);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Position", DAT.A.InitDrehAchsOrientierungV);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Checked", DAT.A.InitCheckVAchse);
         // The transmission pair and the steps per revolution are written after the mode, motor,
         // option, position and checked entries, an order that differs from the A, B and W axes.
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionMotor", DAT.A.InitVAxisMotor);
         INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionSpindle", DAT.A.InitVAxisSpindel);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "StepsPerRevolution", DAT.A.InitSchritteProUmdrehungVAchsenMotor);

         // The servo group holds the emergency ramp, the direction flag and the encoder zero
         // crossing flag.
         writer.WriteStartElement ("ServoMotor");
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "EmergencyRamp", DAT.A.InitServoRampeNothaltVAxis);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Direction", DAT.A.InitCheckRichtungHPV);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "ZeroCrossingServo", DAT.A.InitCheckNulldServoVEncoder);
         // ServoMotor must be closed before SteppingMotor is opened so that the two groups are
         // siblings.
         writer.WriteEndElement ();

         // The stepping motor group holds both ramp values and the two maximum speed values,
         // including the servo one.
         writer.WriteStartElement ("SteppingMotor");
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Ramp", DAT.A.InitVRampe);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "RampStart", DAT.A.InitVRampeStart);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "MaxRpm", DAT.A.InitVGDrehenMaxV);
         INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "MaxRpmServo", DAT.A.InitVGDrehenMaxServoV);
         writer.WriteEndElement ();

         // Closes V-AXIS after both nested groups have been closed.
         writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveWaxis (System.Xml.XmlWriter writer)//speichern der W-Achse
      {
        // The W axis uses the same four entries as the A axis, in the same order.
        writer.WriteStartElement ("W-AXIS");
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionMotor", DAT.A.InitWAxisMotor);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "TransmissionSpindle", DAT.A.InitWAxisSpindel);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "StepsPerRevolution", DAT.A.InitSchritteProUmdrehungWAchsenMotor);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Mode", DAT.A.InitWAxisMode);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveSafety (System.Xml.XmlWriter writer) //speichern des ausgesuchten Sicherheit Mode
      {
        // Saves the safety settings: mode and flag, then reduced speeds, reduced current levels
        // and a final pause value.
        writer.WriteStartElement ("SAFETY");
        // Mode 2 is changed to 1 in DAT.A itself, not only in the file, so after a save the
        // running program also holds mode 1; any other value is written unchanged.
        if (DAT.A.InitSecurityMode == 2)//Sicherheitsbereich
          DAT.A.InitSecurityMode = 1;//Absolut und Relativ
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Mode", DAT.A.InitSecurityMode);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Flag", DAT.A.InitSecModeFlag);

        // Three reduced speeds: one shared value for the axes and separate values for the U and C
        // axes.
        writer.WriteStartElement ("ReducedSpeed");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "AxesSpeed", DAT.A.InitReducedAxisSpeed);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "UAxisSpeed", DAT.A.InitReducedUAxisSpeed);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CAxisSpeed", DAT.A.InitReducedCAxisSpeed);
        writer.WriteEndElement ();

        // One reduced current level per axis, X, Y, Z, U and C, each in its own element.
        writer.WriteStartElement ("ReducedCurrentLevels");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CurrentLevelX", DAT.A.InitReducedCurrentLevelX);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CurrentLevelY", DAT.A.InitReducedCurrentLevelY);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CurrentLevelZ", DAT.A.InitReducedCurrentLevelZ);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CurrentLevelU", DAT.A.InitReducedCurrentLevelU);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CurrentLevelC", DAT.A.InitReducedCurrentLevelC);
        writer.WriteEndElement ();

        // PauseBAE is written directly under SAFETY after both groups have been closed.
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "PauseBAE", DAT.A.InitPauseBAE);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveVersions (System.Xml.XmlWriter writer) //speichern der Versionen
      {
        // sString is reused first for the product version and later for the master version text.
        string sString = "";
        int ziTemp1, ziTemp2, ziTemp3;
        // Sixteen slots, so that any 4-bit type code from 0 to 15 is a valid index; only slots 0
        // to 7 are filled, and a code from 8 to 15 hits a null entry, which string concatenation
        // treats as empty, so no name is appended.
        string [] pszInterfaceNames = new string [16];
			
        writer.WriteStartElement ("VERSIONS");
        // The product version of the running application is written even when no interface version
        // is known.
        sString = System.Windows.Forms.Application.ProductVersion;
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "NccadVersion", sString);

        // Everything up to the MasterVersion element is written only when VerInterface is greater
        // than zero; otherwise VERSIONS holds only NccadVersion.
        if (DAT.A.VerInterface > 0) //es gibt eine Versionsinfo -> bekannt durch IF
        {
          //der letzte Zugriff
          INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "LastAccessVersion", DateTime.Now);
          //die Versionen des Steuerrechners
          if (DAT.A.VerInterface == 6) //Kundenspez
            pszInterfaceNames [0] = "  ( Axis 6-1 ) ";
          else
            pszInterfaceNames [0] = "  ( XYZ-Axis ) ";
          // When VerInterface is 6, slots 0, 1 and 3 get the alternative axis and relay names;
          // slot 2 is the same for every interface.
          if (DAT.A.VerInterface == 6) //Kundenspez 
            pszInterfaceNames [1] = "  ( Axis 6-2 ) ";
          else
            pszInterfaceNames [1] = "  ( C-Axis ) ";
          pszInterfaceNames [2] = "  ( Relais ) ";
          if (DAT.A.VerInterface == 6) //Kundenspez
            pszInterfaceNames [3] = "  ( RelaisDelta ) ";
          else
            pszInterfaceNames [3] = "  ( U-Axis ) ";
          // Slots 4 to 7 are the same for every interface, and slots 5 to 7 all read "unknown".
          pszInterfaceNames [4] = "  ( Puls-Slave ) ";
          pszInterfaceNames [5] = "  ( unknown ) ";
          pszInterfaceNames [6] = "  ( unknown ) ";
          pszInterfaceNames [7] = "  ( unknown ) ";
          // Adresse 00
          if (DAT.A.ControlVersionSlaveAddr0 == 0)
            DAT.A.SlaveInfo [0] = "";
          else
          {
            // Each slave word is split into three fields: bits 0 to 7, bits 8 to 11 and bits 12 to
            // 15 as the name index. For example 0x1203 gives 3, 2 and index 1, so SlaveInfo[0]
            // becomes "3.2" followed by the C-Axis text when VerInterface is not 6. A word of zero
            // gives an empty string, and bits above 15 are dropped by the masks.
            ziTemp1 = DAT.A.ControlVersionSlaveAddr0 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr0 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr0 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [0] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 01
          if (DAT.A.ControlVersionSlaveAddr1 == 0)
            DAT.A.SlaveInfo [1] = "";
          else
          {
            // Same decoding as for address 0, stored in SlaveInfo[1].
            ziTemp1 = DAT.A.ControlVersionSlaveAddr1 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr1 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr1 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [1] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 02
          if (DAT.A.ControlVersionSlaveAddr2 == 0)
            DAT.A.SlaveInfo [2] = "";
          else
          {
            // Same decoding, stored in SlaveInfo[2].
            ziTemp1 = DAT.A.ControlVersionSlaveAddr2 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr2 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr2 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [2] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 03
          if (DAT.A.ControlVersionSlaveAddr3 == 0)
            DAT.A.SlaveInfo [3] = "";
          else
          {
            // Same decoding, stored in SlaveInfo[3].
            ziTemp1 = DAT.A.ControlVersionSlaveAddr3 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr3 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr3 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [3] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 04
          if (DAT.A.ControlVersionSlaveAddr4 == 0)
            DAT.A.SlaveInfo [4] = "";
          else
          {
            // Same decoding, stored in SlaveInfo[4].
            ziTemp1 = DAT.A.ControlVersionSlaveAddr4 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr4 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr4 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [4] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 05
          if (DAT.A.ControlVersionSlaveAddr5 == 0)
            DAT.A.SlaveInfo [5] = "";
          else
          {
            // Same decoding, stored in SlaveInfo[5].
            ziTemp1 = DAT.A.ControlVersionSlaveAddr5 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr5 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr5 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [5] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 06
          if (DAT.A.ControlVersionSlaveAddr6 == 0)
            DAT.A.SlaveInfo [6] = "";
          else
          {
            // Same decoding, stored in SlaveInfo[6].
            ziTemp1 = DAT.A.ControlVersionSlaveAddr6 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr6 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr6 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [6] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // Adresse 07
          if (DAT.A.ControlVersionSlaveAddr7 == 0)
            DAT.A.SlaveInfo [7] = "";
          else
          {
            // Same decoding, stored in SlaveInfo[7]; the eight texts stay in DAT.A.SlaveInfo after
            // the save, so SlaveInfo needs at least eight entries.
            ziTemp1 = DAT.A.ControlVersionSlaveAddr7 & 0xFF;
            ziTemp2 = (DAT.A.ControlVersionSlaveAddr7 & 0x0F00) / 0x100;
            ziTemp3 = (DAT.A.ControlVersionSlaveAddr7 & 0xF000) / 0x1000;
            DAT.A.SlaveInfo [7] = ziTemp1.ToString ().Trim () + "." + ziTemp2.ToString ().Trim () + pszInterfaceNames [ziTemp3];
          }    
          // All eight addresses are written, including empty ones, as SlaveVersionAddress0 to
          // SlaveVersionAddress7.
          for (int ii = 0 ; ii <= 7 ; ii++)
          {
            INI_FILE_HANDLING.Xml.WriteTextElement (writer, "SlaveVersionAddress" + ii.ToString (), DAT.A.SlaveInfo [ii]);
          }
          //die Versionen der Steuerung
          sString = "IF:" + DAT.A.VerInterface.ToString (CultureInfo.InvariantCulture);
          sString = sString + "(" + DAT.A.MasterType.ToString (CultureInfo.InvariantCulture) + ")";
          sString = sString + "  Key:" + DAT.A.OEMmajMaster.ToString (CultureInfo.InvariantCulture) + ".";
          sString = sString + DAT.A.OEMminMaster.ToString (CultureInfo.InvariantCulture) + ".";
          sString = sString + DAT.A.VerMajorMaster.ToString () + "." + DAT.A.VerMinorMaster.ToString ();
          INI_FILE_HANDLING.Xml.WriteTextElement (writer, "MasterVersion", sString);
        }
        // Closes VERSIONS on both paths of the VerInterface check.
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveAdministrator (System.Xml.XmlWriter writer) //Administrator
      {
        // Stores whether the program may contact the server, then the server name as text and the
        // port as a simple attribute.
        writer.WriteStartElement ("ADMINISTRATOR");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "ContactKosyServer", DAT.A.TcpAllowed);
        INI_FILE_HANDLING.Xml.WriteTextElement (writer, "KosyServerName", DAT.A.TcpServerName);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "KosyServerPort", DAT.A.TcpServerPort);
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      private static void SaveMiscellaneous (System.Xml.XmlWriter writer) //Sonstige
      {
        // A flat list of general flags and values, with four nested groups for copies, copy
        // offset, per-axis spindle failure values and the counter.
        writer.WriteStartElement ("MISCELLANEOUS");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "AutoHomeRunOn", DAT.A.InitAutoHomeLaufAn);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DepthControlling", DAT.A.InitCheckRegeln);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Lathe", DAT.A.InitIsDrehBank);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DxfInchFlag", DAT.A.InitDxfInchFlag);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "HpglInchFlag", DAT.A.InitHpglInchFlag);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DxfImportType", DAT.A.InitDxfInType);
        // SerialPort is read from intKosyCOMInit, which is named differently from the Init fields
        // around it.
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "SerialPort", DAT.A.intKosyCOMInit);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "OperatingTimes", DAT.A.InitMachiningTime);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "MovingTimes", DAT.A.InitMovingTime);
        // COPIES holds the copy switch and the copy counts in X and Y, while the matching offsets
        // go into the separate CopyOffset group.
        writer.WriteStartElement ("COPIES");
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CopyActive", DAT.A.InitCopyActive);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "X", DAT.A.InitAnzahlCopyX);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Y", DAT.A.InitAnzahlCopyY);
        writer.WriteEndElement ();
        writer.WriteStartElement ("CopyOffset");
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "X", DAT.A.InitXRefOffset);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Y", DAT.A.InitYRefOffset);
        writer.WriteEndElement ();
        // VerifyValue is read from VerifyMachiningTime, a field without the Init prefix.
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "VerifyValue", DAT.A.VerifyMachiningTime);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "ControlVoltage", DAT.A.InitkSteuerspannungMax);
        // The SpindleFailure group takes its X, Y and Z values from the InitSpielSchritte fields.
        writer.WriteStartElement ("SpindleFailure");
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "X", DAT.A.InitSpielSchritteX);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Y", DAT.A.InitSpielSchritteY);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Z", DAT.A.InitSpielSchritteZ);
        writer.WriteEndElement ();
        writer.WriteStartElement ("Counter");
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Start", DAT.A.InitZaehlerStart);
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Step", DAT.A.InitZaehlerSchritt);
        // Current is taken from ZaehlerAktuell, the counter's present value, while Start and Step
        // come from Init fields, so each save stores where the counter stands at that moment.
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "Current", DAT.A.ZaehlerAktuell);
        writer.WriteEndElement ();
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "AnglePerPulse", DAT.A.InitAchsFaktorUExt);

        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "FontUnit", DAT.A.InitFontUnit);
        // The four extra description font entries are written only while
        // DevFlagSchriftParameterErweitert is set; with the flag cleared, FontUnit,
        // DimensionsFontHeight and DimensionsDecimalDigits are the only font entries, so a reader
        // must handle the missing ones.
        if (DAT.A.DevFlagSchriftParameterErweitert)
        {
          INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "DescriptionFontHeight", DAT.A.InitStandardBeschrFontHeight);
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DescriptionHSpacing", DAT.A.InitStandardBeschrHSpacing);
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DescriptionFontIndex", DAT.A.InitStandardBeschrKosyFontNo);
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DescriptionLineWidth", DAT.A.StandardBeschrLinienBreite);
        }
        // DimensionsFontHeight is written regardless of the flag, between the two flag-guarded
        // blocks.
        INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "DimensionsFontHeight", DAT.A.InitStandardBemassFontHeight);
        // The same flag guards the three extra dimension entries, so both blocks are either both
        // present or both absent.
        if (DAT.A.DevFlagSchriftParameterErweitert)
        {
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DimensionsHSpacing", DAT.A.InitStandardBemassHSpacing);
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DimensionsFontIndex", DAT.A.InitStandardBemassKosyFontNo);
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DimensionsLineWidth", DAT.A.StandardBemassLinienBreite);
        }
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "DimensionsDecimalDigits", DAT.A.InitStandardBemassNachkomma);

        // Cycle and TabWidth are written every time, outside both flag blocks.
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "Cycle", DAT.A.InitMitZyklen);
        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "TabWidth", DAT.A.InitTabulatorBreite);

        // The arc interpolation switch and its correction factor are saved only while
        // DevFlagKrBgnInterpol is set, always as a pair.
        if (DAT.A.DevFlagKrBgnInterpol)
        {
          INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute (writer, "CircleArcInterpol", DAT.A.InitKreisBogenInterpol);
          INI_FILE_HANDLING.Xml.WriteElementWithAttribute (writer, "CorrFactorCircleArcInterpol", DAT.A.InitKorrFaktorKreis);
        }
        // Closes MISCELLANEOUS after all nested groups and optional entries have been written.
        writer.WriteEndElement ();
      }
      //------------------------------------------------------
      //------------------------------------------------------
   }
}
