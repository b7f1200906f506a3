/*
 * Serializes one drawing, selected by FileNr from the shared global state in DAT.A, into an
 * indented XML file. SaveDrawing first updates the stored path, window title and file version, and
 * may ask for user info. It then writes a single Drawing root in a fixed order: header settings,
 * grid and catch, scale, paper, workpiece, user info, CAD planes and groups, every CAD object with
 * its common and CAM data, PCB tables, mode-specific sections and the bitmap list. Elements are
 * written through the Xml helper class and sibling helpers such as WriteCADPlane, WriteCADGROUP,
 * WriteSTL and WriteCAMDATA, all sharing one XmlWriter. Exceptions raised while the file is
 * written are caught and reported through the ref exception string and a false return.
 */
namespace MISC
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Windows.Forms;
  using System.Xml;

  using KOSY_UTILS;
  using INI_FILE_HANDLING;
  using STRUDAT;
  using DEV_UTILS;
  using MAGL;



  public partial class FileImportExport
  { 
    /// <summary>
    /// Writes drawing FileNr to FileName and returns true on success, when the user info dialog is
    /// not confirmed, and when the object count is negative. It returns false, with the exception
    /// message in the ref parameter, when writing throws. It also changes global state before
    /// writing anything: the stored path, the application name and the file's current version.
    /// Everything it writes is read from DAT.A, except the QuickAndSimple section, which comes from
    /// EasyRunSTL.
    /// </summary>
    public static bool SaveDrawing(string FileName, int FileNr,
      Strukturen.EASYRUNSTL EasyRunSTL, ref string exception)
    {
      // Cleared first so the caller sees an empty message on every path that does not pass through
      // the catch block.
      exception = "";
      // Per-object flag, reset for each CAD object and set only by the STL case; WriteCAMDATA
      // receives it together with that object's technology data.
      bool WithSTL = false;
      // j holds the object count. It is used both for the early-return guard and for the
      // CADObjects header element.
      int j = 0;
      DateTime dtStart;
      string AnwName = "";
      bool ret = true;
      // The new path is stored before the dialog and before the file is opened. It therefore
      // remains set even if the user cancels or the write fails.
      DAT.A.File_Data[FileNr].PathFileName = FileName;
      // The title is the path followed by "- " and the product name. For example, a path part.xml
      // becomes "part.xml- " plus Application.ProductName.
      AnwName = DAT.A.File_Data[FileNr].PathFileName + "- " +
        Application.ProductName;
      DAT.A.Anwendungsname = AnwName;
      // With 1-based CAD indexing, a count of 0 means no objects. The loops below then write an
      // empty CAD_DATA element.
      j = DAT.A.File_Data[FileNr].CAD_Daten_Count;
      // The drawing takes the application's current file version. The version check further down
      // may lower the stored value again before it is written.
      DAT.A.File_Data[FileNr].ActFileVersion = DAT.A.ActFileVersion;
      // A negative count returns true without creating or touching the file. Path, title and
      // version have already been updated by this point.
      if (j < 0)
        return ret; // not supposed to happen!
      // A nonzero FlagSpeichern_Neu shows the user info dialog modally. Otherwise DialogResult is
      // forced to OK, so saves without that flag skip the prompt and go straight to writing.
      if (DAT.A.File_Data[FileNr].FlagSpeichern_Neu != 0) NewUserInfoDialog.ShowDialog(); else NewUserInfoDialog.DialogResult = DialogResult.OK;
      // Any result other than OK writes nothing and falls through to return ret, which is still
      // true.
      if (NewUserInfoDialog.DialogResult == DialogResult.OK)
      {
        // Declared outside the try so the finally block can close the writer even when an
        // exception occurs after creation.
        XmlWriter xw = null;
        try
        {
          // Indentation with two spaces per level only affects layout. Readers that parse the XML
          // are unaffected.
          var xwSettings = new XmlWriterSettings();
          xwSettings.Indent = true;
          xwSettings.IndentChars = "  ";
          // Taken once, so FileSaved and FileSavedLocal describe the same instant. One is in UTC,
          // the other converted to local time.
          dtStart = DateTime.UtcNow;
          // XmlWriter.Create creates or overwrites the target file. A bad path or missing
          // permission throws here and lands in the catch block, with nothing written.
          xw = XmlWriter.Create(FileName, xwSettings);
          // WriteStartDocument emits the XML declaration. The fixed comment that follows and the
          // Drawing root element come next. The root is closed only near the end, just before
          // WriteEndDocument.
          xw.WriteStartDocument();
          xw.WriteComment("Testversion");
          xw.WriteStartElement("Drawing");
          // Records the saving machine's current culture as a comment: name, ISO and Windows
          // three-letter codes, display and English name. Readers of the XML ignore it, but it
          // shows which culture was active when the file was written.
          xw.WriteComment(CultureInfo.CurrentCulture.Name +
            "  " + CultureInfo.CurrentCulture.ThreeLetterISOLanguageName +
            "  " + CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName +
            "  " + CultureInfo.CurrentCulture.DisplayName +
            "  " + CultureInfo.CurrentCulture.EnglishName);
          //Write drawing settings
          Xml.WriteElementWithSimpleAttribute(xw, "DrawingType", DAT.A.File_Data[FileNr].Betriebsmode);
          // UTC save time, followed by the same moment in local time.
          Xml.WriteElementWithAttribute(xw, "FileSaved", dtStart);
          Xml.WriteElementWithAttribute(xw, "FileSavedLocal", dtStart.ToLocalTime());
          // CADObjects repeats the count captured in j before the dialog. This matches the number
          // of objects the CAD_DATA loop writes.
          Xml.WriteElementWithSimpleAttribute(xw, "CADObjects", j);
          // Versions 807 through 809 are stored back as 806, changing the in-memory value as well
          // as the file. For example, 808 is written as 806, while 806 and 810 are written
          // unchanged.
          if (DAT.A.File_Data[FileNr].ActFileVersion > 806 && DAT.A.File_Data[FileNr].ActFileVersion < 810)
            DAT.A.File_Data[FileNr].ActFileVersion = 806;
          Xml.WriteElementWithSimpleAttribute(xw, "FileVersion", DAT.A.File_Data[FileNr].ActFileVersion);
          // Only when DevFlagCADdateiInhalt is set does this scan the objects and write
          // FileContentFlag. Without it, the flag element is absent from the file.
          if (DAT.A.DevFlagCADdateiInhalt)
          {
            #region // * las contenidos de archivos CAD
            int i;
            // A pre-pass over the objects, 1-based up to CAD_Daten_Count. It only ORs bits into
            // FileContentFlag and writes no XML itself.
            for (i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
            {
              // Processes pending window messages so the UI stays responsive while large drawings
              // are scanned.
              Application.DoEvents();
              // Bits are only ever set here, never cleared. Any bit already present in
              // FileContentFlag from earlier survives the save even if no matching object remains.
              switch (DAT.A.CAD_Daten[FileNr][i].Typ)
              {
                // The three max-lines text types can only contribute bit 64, and only if number
                // sequences are enabled and the object's sequence is active.
                case Konstanten.GR_Text_max_Linien_EZ:
                case Konstanten.GR_Text_max_Linien_MZ:
                case Konstanten.GR_Text_max_Linien:
                  if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                    if (DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv)
                      DAT.A.File_Data[FileNr].FileContentFlag |= 64; // Z_MZ
                  break;
                // The arc-text types set bit 32 whenever arc text is enabled, regardless of
                // content. Bit 64 follows the same sequence rule as above.
                case Konstanten.GR_Text:
                case Konstanten.GR_Text_max_Linien_EZ_Bogen:
                  if (DAT.A.DevFlagGravurtextAmBogen)
                    DAT.A.File_Data[FileNr].FileContentFlag |= 32; // Z_GB (Bogentexte)
                  if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                    if (DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv)
                      DAT.A.File_Data[FileNr].FileContentFlag |= 64; // Z_MZ
                  break;
                // NC points set bit 16 when NC point support is enabled. For example, one NC point
                // and one active-sequence arc text with all flags on gives 16 | 32 | 64 = 112.
                case Konstanten.NCpunkte:
                  if (DAT.A.DevFlagNcPunkt) DAT.A.File_Data[FileNr].FileContentFlag |= 16; // NcPunkt
                  break;
              }
            }
            // Written after the scan so it reflects every object, combined with whatever bits the
            // field already held.
            Xml.WriteElementWithSimpleAttribute(xw, "FileContentFlag", DAT.A.File_Data[FileNr].FileContentFlag);
            #endregion
          }
          // Tool change and extended tool correction are global settings. They are written into
          // every drawing file rather than taken from File_Data.
          Xml.WriteElementWithSimpleAttribute(xw, "WithToolChange", DAT.A.CheckWzWechsel);
          Xml.WriteElementWithSimpleAttribute(xw, "WithToolCorrectionMemory", DAT.A.CheckWzKorrErw_aktiv);
          // Plane and automatic multi-sided machining settings come from the drawing's own
          // File_Data entry.
          Xml.WriteElementWithSimpleAttribute(xw, "NPlane", DAT.A.File_Data[FileNr].NEbene);
          Xml.WriteElementWithSimpleAttribute(xw, "AutomaticMultiSidedMachining", DAT.A.File_Data[FileNr].AutomMehrseitenbetrieb);
          // GridCatch groups main and secondary grid spacing with the catch distance, each split
          // into X and Y.
          xw.WriteStartElement("GridCatch");
          Xml.WriteElementWithAttribute(xw, "MainGridX", DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_X);
          Xml.WriteElementWithAttribute(xw, "MainGridY", DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_Y);
          Xml.WriteElementWithAttribute(xw, "SecondaryGridX", DAT.A.File_Data[FileNr].Raster.Nebengitterabstand_X);
          Xml.WriteElementWithAttribute(xw, "SecondaryGridY", DAT.A.File_Data[FileNr].Raster.Nebengitterabstand_Y);
          Xml.WriteElementWithAttribute(xw, "CatchDistanceX", DAT.A.File_Data[FileNr].Fang.Fangdistanz_X);
          Xml.WriteElementWithAttribute(xw, "CatchDistanceY", DAT.A.File_Data[FileNr].Fang.Fangdistanz_Y);
          // Closes GridCatch. Each WriteStartElement here needs a matching WriteEndElement, or
          // later elements would nest inside the wrong parent.
          xw.WriteEndElement();
          // Holds the dimension scale as a drawing value and a nature value, with optional
          // scale-drawing settings inside the same element.
          xw.WriteStartElement("DimensionScale");
          Xml.WriteElementWithAttribute(xw, "Drawing", DAT.A.File_Data[FileNr].BemassMasstabZ);
          Xml.WriteElementWithAttribute(xw, "Nature", DAT.A.File_Data[FileNr].BemassMasstabN);
          // The three scale-drawing elements are written only when DevFlagScaleDrawing is set. A
          // reader must accept DimensionScale both with and without them.
          if (DAT.A.DevFlagScaleDrawing)
          {
            Xml.WriteElementWithSimpleAttribute(xw, "WithScale", DAT.A.File_Data[FileNr].MitMassstab);
            Xml.WriteElementWithAttribute(xw, "ScaleDrawing", DAT.A.File_Data[FileNr].MassZeichnung);
            Xml.WriteElementWithAttribute(xw, "ScaleNature", DAT.A.File_Data[FileNr].MassNatur);
          }
          xw.WriteEndElement();
          // Paper settings are read from Paper_Data, which is indexed by the same FileNr as
          // File_Data.
          xw.WriteStartElement("PAPER");
          Xml.WriteElementWithAttribute(xw, "Breadth", DAT.A.Paper_Data[FileNr].Papier_Breite);
          Xml.WriteElementWithAttribute(xw, "Height", DAT.A.Paper_Data[FileNr].Papier_Hoehe);
          Xml.WriteElementWithSimpleAttribute(xw, "Size", DAT.A.Paper_Data[FileNr].Papierformat);
          Xml.WriteElementWithSimpleAttribute(xw, "Format", DAT.A.Paper_Data[FileNr].Format);
          Xml.WriteElementWithAttribute(xw, "Margin", DAT.A.Paper_Data[FileNr].Papier_Rand);
          Xml.WriteElementWithSimpleAttribute(xw, "Portrait", DAT.A.Paper_Data[FileNr].Hochformat);
          // The paper colour is stored as four separate components, R, G, B and A, rather than as
          // one packed value.
          Xml.WriteElementWithAttribute(xw, "Red", DAT.A.Paper_Data[FileNr].Papierfarbe.R);
          Xml.WriteElementWithAttribute(xw, "Green", DAT.A.Paper_Data[FileNr].Papierfarbe.G);
          Xml.WriteElementWithAttribute(xw, "Blue", DAT.A.Paper_Data[FileNr].Papierfarbe.B);
          Xml.WriteElementWithAttribute(xw, "Alpha", DAT.A.Paper_Data[FileNr].Papierfarbe.A);
          xw.WriteEndElement();
          // WORKPIECE holds box extents, diameters, lengths and the clamping flag. It also
          // contains a nested MATERIAL element before it is closed.
          xw.WriteStartElement("WORKPIECE");
          Xml.WriteElementWithAttribute(xw, "X_MIN", DAT.A.Werkstueckabmessungen[FileNr].X_min);
          Xml.WriteElementWithAttribute(xw, "X_MAX", DAT.A.Werkstueckabmessungen[FileNr].X_max);
          Xml.WriteElementWithAttribute(xw, "Y_MIN", DAT.A.Werkstueckabmessungen[FileNr].Y_min);
          Xml.WriteElementWithAttribute(xw, "Y_MAX", DAT.A.Werkstueckabmessungen[FileNr].Y_max);
          Xml.WriteElementWithAttribute(xw, "Z_MIN", DAT.A.Werkstueckabmessungen[FileNr].Z_min);
          Xml.WriteElementWithAttribute(xw, "Z_MAX", DAT.A.Werkstueckabmessungen[FileNr].Z_max);
          Xml.WriteElementWithAttribute(xw, "OuterDiameter", DAT.A.Werkstueckabmessungen[FileNr].Da);
          Xml.WriteElementWithAttribute(xw, "InnerDiameter", DAT.A.Werkstueckabmessungen[FileNr].Di);
          Xml.WriteElementWithAttribute(xw, "Length", DAT.A.Werkstueckabmessungen[FileNr].Length);
          Xml.WriteElementWithAttribute(xw, "ClampingLength", DAT.A.Werkstueckabmessungen[FileNr].Einspannlaenge);
          Xml.WriteElementWithSimpleAttribute(xw, "OuterClamping", DAT.A.Werkstueckabmessungen[FileNr].Aussenspannung);
          // MATERIAL is a child of WORKPIECE, holding colour components and the material number.
          xw.WriteStartElement("MATERIAL");
          Xml.WriteElementWithAttribute(xw, "Red", DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_R);
          Xml.WriteElementWithAttribute(xw, "Green", DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_G);
          Xml.WriteElementWithAttribute(xw, "Blue", DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_B);
          Xml.WriteElementWithAttribute(xw, "Alpha", DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Farbe_A);
          Xml.WriteElementWithAttribute(xw, "Number", DAT.A.Werkstueckabmessungen[FileNr].Werkstoff.Werkstoffnummer);
          xw.WriteEndElement();
          // The first end call closes MATERIAL and this one closes WORKPIECE. Swapping or dropping
          // one would misplace USERINFO.
          xw.WriteEndElement();
          // USERINFO holds the first and latest user info records. Each is written by
          // WriteFileUserInfo under the names FirstTime and LastTime.
          xw.WriteStartElement("USERINFO");
          WriteFileUserInfo(xw, "FirstTime", DAT.A.File_Data[FileNr].FirstFileUserInfo);
          WriteFileUserInfo(xw, "LastTime", DAT.A.File_Data[FileNr].LastFileUserInfo);
          xw.WriteEndElement();

          // Write CAD-Planes
          if (DAT.A.CAD_Planes_Count[FileNr] > 0)
          {
            // CADPLANES appears only when at least one plane exists. With zero planes the element
            // is left out entirely.
            xw.WriteStartElement("CADPLANES");
            Xml.WriteElementWithSimpleAttribute(xw, "NumberOfCADPlane", DAT.A.CAD_Planes_Count[FileNr]);
            // Planes are 1-based, from 1 to CAD_Planes_Count inclusive. Each is written as a
            // CADPLANE element by WriteCADPlane.
            for (int i = 1; i <= DAT.A.CAD_Planes_Count[FileNr]; i++)
            {
              WriteCADPlane(xw, "CADPLANE", DAT.A.CAD_Planes[FileNr][i]);
            }
            // Closes CADPLANES. This call sits inside the if, matching the conditional start
            // element.
            xw.WriteEndElement();
          }
          // Write CAD-Groups
          xw.WriteStartElement("CADGROUPS");
          // CADGROUPS itself is opened unconditionally, so it appears even with no planes. The
          // groups of each plane are written in plane order.
          for (int i = 1; i <= DAT.A.CAD_Planes_Count[FileNr]; i++)
          {
            // ohne die Gruppen der CAD-Ebene CAD_Planes_Count[FileNr] waere "if" nicht noetig
            if (DAT.A.CAD_Planes[FileNr][i].CAD_Groups_Count > 0)
            {
              // A NumberOfCADGroups element comes before each plane's groups, so several may
              // appear inside one CADGROUPS element.
              Xml.WriteElementWithSimpleAttribute(xw, "NumberOfCADGroups",
                DAT.A.CAD_Planes[FileNr][i].CAD_Groups_Count);
              // The group index starts at 0 and runs to CAD_Groups_Count inclusive, giving count +
              // 1 entries. For example, a count of 2 writes NumberOfCADGroups 2 followed by three
              // CADGROUP elements, for k = 0, 1 and 2.
              for (int k = 0; k <= DAT.A.CAD_Planes[FileNr][i].CAD_Groups_Count; k++)
              {
                // CAD_Groups is a two-dimensional array per file, indexed group first and plane
                // second, [k, i].
                WriteCADGROUP(xw, "CADGROUP", DAT.A.CAD_Groups[FileNr][k, i]);
              }
            }
          }
          // Closes CADGROUPS. It is always reached, because the matching start element is
          // unconditional.
          xw.WriteEndElement();
          // CAD_DATA holds one element per object in index order. Each element is named after the
          // object type and ends with a COMMONDATA child.
          xw.WriteStartElement("CAD_DATA");
          // Objects run 1-based up to CAD_Daten_Count, the same range as the optional flag scan
          // above.
          for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
          {
            Application.DoEvents();
            // WithSTL must be reset for every object. Otherwise a non-STL object following an STL
            // object would be passed to WriteCAMDATA as STL.
            WithSTL = false;
            // Every case must leave exactly one element open, the type element. The shared code
            // after the switch closes it after adding COMMONDATA. Any nested element a case opens
            // must be closed inside that same case.
            switch (DAT.A.CAD_Daten[FileNr][i].Typ)
            {
              // A line is stored with both end points, its midpoint, its length and its angle.
              case Konstanten.Gerade:
                xw.WriteStartElement("LINE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Gerade.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Gerade.P2);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Gerade.M);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Gerade.L);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Gerade.GradWinkel);
                break;
              // Rectangle data is written field by field. The same sequence reappears nested
              // inside the text, groove and bitmap elements further down.
              case Konstanten.Rechteck:
                xw.WriteStartElement("RECTANGLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                break;
              // Circles and arcs use the same KreisBogen fields. Only the element name, CIRCLE or
              // ARC, tells them apart.
              case Konstanten.Kreis:
                xw.WriteStartElement("CIRCLE");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].KreisBogen.M);
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startpunkt);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endpunkt);
                Xml.WriteElementWithAttribute(xw, "Radius", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Radius);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startwinkel);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endwinkel);
                Xml.WriteElementWithAttribute(xw, "CentralAngle", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Zentriwinkel);
                break;
              case Konstanten.Bogen:
                xw.WriteStartElement("ARC");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].KreisBogen.M);
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startpunkt);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endpunkt);
                Xml.WriteElementWithAttribute(xw, "Radius", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Radius);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startwinkel);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endwinkel);
                Xml.WriteElementWithAttribute(xw, "CentralAngle", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Zentriwinkel);
                break;
              // Polylines store their vertex count explicitly, followed by the vertices in a
              // POINTS child.
              case Konstanten.Polygon:
                xw.WriteStartElement("POLYLINE");
                // LastIndex is the last valid index, so the count is LastIndex + 1. For example,
                // LastIndex 3 means four points, indices 0 to 3.
                Xml.WriteElementWithSimpleAttribute(xw, "NumberOfPoints", DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex + 1);
                xw.WriteStartElement("POINTS");
                // The loop runs to LastIndex inclusive, matching the count just written.
                for (int k = 0; k <= DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex; k++)
                {
                  Xml.WritePUNKT(xw, "P", DAT.A.CAD_Daten[FileNr][i].Polygon.Points[k]);
                }
                xw.WriteEndElement();
                break;
              // This single-line text type writes only P1 and Winkel1 from its rectangle. Font
              // settings and text are written as direct children, with no nested RECTANGLE.
              case Konstanten.GR_Text_max_Linien_EZ:
                xw.WriteStartElement("ENGRAVINGTEXT_MAX_EZ");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                // FontName is looked up in FontHandling.OldFont using FontNo converted to int. The
                // stored number therefore has to be a valid index into that table.
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                // The five counter fields are written only when number sequences are enabled. A
                // file saved without that flag has none of these elements.
                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                {
                  Xml.WriteElementWithSimpleAttribute(xw, "GravurtextMitZaehler", DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                  Xml.WriteElementWithSimpleAttribute(xw, "Startzahl", DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                  Xml.WriteElementWithSimpleAttribute(xw, "Schrittweite", DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                  Xml.WriteElementWithSimpleAttribute(xw, "Zaehlerstand", DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                  Xml.WriteElementWithSimpleAttribute(xw, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                }
                break;
              // The multi-line variant nests a full RECTANGLE, then font and text fields, then
              // alignment, line count and line height.
              case Konstanten.GR_Text_max_Linien_MZ:
                xw.WriteStartElement("ENGRAVINGTEXT_MAX_MZ");
                // This nested RECTANGLE is closed at the matching end call below, before the font
                // fields, so those fields are siblings of it.
                xw.WriteStartElement("RECTANGLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                // Closes the nested RECTANGLE only. ENGRAVINGTEXT_MAX_MZ stays open for
                // COMMONDATA.
                xw.WriteEndElement();
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithSimpleAttribute(xw, "TextAlign", DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                Xml.WriteElementWithSimpleAttribute(xw, "NumLines", DAT.A.CAD_Daten[FileNr][i].GravurText.NumLines);
                Xml.WriteElementWithAttribute(xw, "LineHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.LineHeight);
                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                {
                  Xml.WriteElementWithSimpleAttribute(xw, "GravurtextMitZaehler", DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                  Xml.WriteElementWithSimpleAttribute(xw, "Startzahl", DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                  Xml.WriteElementWithSimpleAttribute(xw, "Schrittweite", DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                  Xml.WriteElementWithSimpleAttribute(xw, "Zaehlerstand", DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                  Xml.WriteElementWithSimpleAttribute(xw, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                }
                break;
              // Unlike the font-based variants, this type writes no font number or font name. It
              // uses TextHeight and Winkel from the engraving text instead.
              case Konstanten.GR_Text_max_Linien:
                xw.WriteStartElement("ENGRAVINGTEXT");
                xw.WriteStartElement("RECTANGLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                xw.WriteEndElement();
                // These fields follow the closed RECTANGLE as siblings inside ENGRAVINGTEXT.
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithAttribute(xw, "TextHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.TextHeight);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithSimpleAttribute(xw, "TextAlign", DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].GravurText.Winkel);
                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                {
                  Xml.WriteElementWithSimpleAttribute(xw, "GravurtextMitZaehler", DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                  Xml.WriteElementWithSimpleAttribute(xw, "Startzahl", DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                  Xml.WriteElementWithSimpleAttribute(xw, "Schrittweite", DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                  Xml.WriteElementWithSimpleAttribute(xw, "Zaehlerstand", DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                  Xml.WriteElementWithSimpleAttribute(xw, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                }
                break;
              // Text along an arc nests the arc geometry in a BOGEN child, using the German
              // element names Startpunkt, Endpunkt, M and the angle names.
              case Konstanten.GR_Text:
                xw.WriteStartElement("ENGRAVINGTEXTBOGEN");
                // BOGEN uses element names different from CIRCLE and ARC, even though both are
                // written from the same KreisBogen fields.
                xw.WriteStartElement("BOGEN");
                Xml.WritePUNKT(xw, "Startpunkt", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startpunkt);
                Xml.WritePUNKT(xw, "Endpunkt", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endpunkt);
                Xml.WritePUNKT(xw, "M", DAT.A.CAD_Daten[FileNr][i].KreisBogen.M);
                Xml.WriteElementWithAttribute(xw, "Radius", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Radius);
                Xml.WriteElementWithAttribute(xw, "Startwinkel", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startwinkel);
                Xml.WriteElementWithAttribute(xw, "Endwinkel", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endwinkel);
                Xml.WriteElementWithAttribute(xw, "Zentriwinkel", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Zentriwinkel);
                // Closes BOGEN. The text and direction fields that follow belong to
                // ENGRAVINGTEXTBOGEN.
                xw.WriteEndElement();
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithAttribute(xw, "TextHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.TextHeight);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithSimpleAttribute(xw, "TextAlign", DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].GravurText.Winkel);
                // TextDirection and SelAlignment are written only for this arc text type, not for
                // the multi-line arc variant below.
                Xml.WriteElementWithSimpleAttribute(xw, "TextDirection", DAT.A.CAD_Daten[FileNr][i].GravurText.TextDirection);
                Xml.WriteElementWithSimpleAttribute(xw, "SelAlignment", DAT.A.CAD_Daten[FileNr][i].GravurText.SelAlignment);
                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                {
                  Xml.WriteElementWithSimpleAttribute(xw, "GravurtextMitZaehler", DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                  Xml.WriteElementWithSimpleAttribute(xw, "Startzahl", DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                  Xml.WriteElementWithSimpleAttribute(xw, "Schrittweite", DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                  Xml.WriteElementWithSimpleAttribute(xw, "Zaehlerstand", DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                  Xml.WriteElementWithSimpleAttribute(xw, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                }
                break;
              // The multi-line arc text combines the BOGEN child with the font-based field set,
              // plus TextAlign and TextHeight.
              case Konstanten.GR_Text_max_Linien_EZ_Bogen:
                xw.WriteStartElement("ENGRAVINGTEXTBOGENMAXEZ");
                xw.WriteStartElement("BOGEN");
                Xml.WritePUNKT(xw, "Startpunkt", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startpunkt);
                Xml.WritePUNKT(xw, "Endpunkt", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endpunkt);
                Xml.WritePUNKT(xw, "M", DAT.A.CAD_Daten[FileNr][i].KreisBogen.M);
                Xml.WriteElementWithAttribute(xw, "Radius", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Radius);
                Xml.WriteElementWithAttribute(xw, "Startwinkel", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startwinkel);
                Xml.WriteElementWithAttribute(xw, "Endwinkel", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Endwinkel);
                Xml.WriteElementWithAttribute(xw, "Zentriwinkel", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Zentriwinkel);
                xw.WriteEndElement();
                // This block writes both FontHeight and TextHeight for this type.
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithSimpleAttribute(xw, "TextAlign", DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                Xml.WriteElementWithAttribute(xw, "TextHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.TextHeight);
                if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                {
                  Xml.WriteElementWithSimpleAttribute(xw, "GravurtextMitZaehler", DAT.A.CAD_Daten[FileNr][i].GravurText.GravurtextMitZaehler);
                  Xml.WriteElementWithSimpleAttribute(xw, "Startzahl", DAT.A.CAD_Daten[FileNr][i].GravurText.Startzahl);
                  Xml.WriteElementWithSimpleAttribute(xw, "Schrittweite", DAT.A.CAD_Daten[FileNr][i].GravurText.Schrittweite);
                  Xml.WriteElementWithSimpleAttribute(xw, "Zaehlerstand", DAT.A.CAD_Daten[FileNr][i].GravurText.Zaehlerstand);
                  Xml.WriteElementWithSimpleAttribute(xw, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[FileNr][i].GravurText.ZahlenfolgeAktiv);
                }
                break;
              // A single point element carries only its coordinate. Its name and visibility go
              // into COMMONDATA like every other object.
              case Konstanten.Punkt:
                xw.WriteStartElement("POINT");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Punkt);
                break;
              // A point list has the same layout as a polyline, count followed by POINTS, but
              // reads the PunkteListe field instead of Polygon.
              case Konstanten.PunkteListe:
                xw.WriteStartElement("POINTLIST");
                Xml.WriteElementWithSimpleAttribute(xw, "NumberOfPoints", DAT.A.CAD_Daten[FileNr][i].PunkteListe.LastIndex + 1);
                xw.WriteStartElement("POINTS");
                for (int k = 0; k <= DAT.A.CAD_Daten[FileNr][i].PunkteListe.LastIndex; k++) Xml.WritePUNKT(xw, "P", DAT.A.CAD_Daten[FileNr][i].PunkteListe.Points[k]);
                xw.WriteEndElement();
                break;
              // An STL object stores only a start and end index here. WriteSTL then writes that
              // index range using the file number.
              case Konstanten.STLobjekt:
                xw.WriteStartElement("STL");           
                // StartIndex and EndIndex are written before the data, so a reader knows the range
                // before it reaches it.
                Xml.WriteElementWithSimpleAttribute(xw, "StartIndex", DAT.A.CAD_Daten[FileNr][i].STL.Startindex);
                Xml.WriteElementWithSimpleAttribute(xw, "EndIndex", DAT.A.CAD_Daten[FileNr][i].STL.Endindex);
                // WriteSTL runs inside the open STL element, so whatever it writes becomes a child
                // of STL.
                WriteSTL(xw, DAT.A.CAD_Daten[FileNr][i].STL.Startindex, DAT.A.CAD_Daten[FileNr][i].STL.Endindex, FileNr);
                // This is the only case that sets WithSTL. WriteCAMDATA receives true for this
                // object alone.
                WithSTL = true;
                break;
              // Horizontal, vertical, sloping and radius dimensions share the font and text
              // layout. They differ only in the trailing coordinate fields.
              case Konstanten.BemassungH:
                xw.WriteStartElement("HORIZONTALDIMENSIONS");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                // Horizontal dimensions use two coordinate pairs, X1/Y1 and X2/Y2, from Bemassung.
                Xml.WriteElementWithAttribute(xw, "X1", DAT.A.CAD_Daten[FileNr][i].Bemassung.x1);
                Xml.WriteElementWithAttribute(xw, "Y1", DAT.A.CAD_Daten[FileNr][i].Bemassung.y1);
                Xml.WriteElementWithAttribute(xw, "X2", DAT.A.CAD_Daten[FileNr][i].Bemassung.x2);
                Xml.WriteElementWithAttribute(xw, "Y2", DAT.A.CAD_Daten[FileNr][i].Bemassung.y2);
                break;
              case Konstanten.BemassungV:
                xw.WriteStartElement("VERTICALDIMENSIONS");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithAttribute(xw, "X1", DAT.A.CAD_Daten[FileNr][i].Bemassung.x1);
                Xml.WriteElementWithAttribute(xw, "Y1", DAT.A.CAD_Daten[FileNr][i].Bemassung.y1);
                Xml.WriteElementWithAttribute(xw, "X2", DAT.A.CAD_Daten[FileNr][i].Bemassung.x2);
                Xml.WriteElementWithAttribute(xw, "Y2", DAT.A.CAD_Daten[FileNr][i].Bemassung.y2);
                break;
              // Sloping dimensions add a third pair, X3/Y3, after the two shared by horizontal and
              // vertical dimensions.
              case Konstanten.BemassungSch:
                xw.WriteStartElement("SLOPINGDIMENSIONS");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithAttribute(xw, "X1", DAT.A.CAD_Daten[FileNr][i].Bemassung.x1);
                Xml.WriteElementWithAttribute(xw, "Y1", DAT.A.CAD_Daten[FileNr][i].Bemassung.y1);
                Xml.WriteElementWithAttribute(xw, "X2", DAT.A.CAD_Daten[FileNr][i].Bemassung.x2);
                Xml.WriteElementWithAttribute(xw, "Y2", DAT.A.CAD_Daten[FileNr][i].Bemassung.y2);
                Xml.WriteElementWithAttribute(xw, "X3", DAT.A.CAD_Daten[FileNr][i].Bemassung.x3);
                Xml.WriteElementWithAttribute(xw, "Y3", DAT.A.CAD_Daten[FileNr][i].Bemassung.y3);
                break;
              // Radius dimensions write X1, Y1 and X2 but no Y2. The last field is the dimension
              // angle, written as AngleDim.
              case Konstanten.BemassungR:
                xw.WriteStartElement("RADIUSDIMENSIONS");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithAttribute(xw, "X1", DAT.A.CAD_Daten[FileNr][i].Bemassung.x1);
                Xml.WriteElementWithAttribute(xw, "Y1", DAT.A.CAD_Daten[FileNr][i].Bemassung.y1);
                Xml.WriteElementWithAttribute(xw, "X2", DAT.A.CAD_Daten[FileNr][i].Bemassung.x2);
                Xml.WriteElementWithAttribute(xw, "AngleDim", DAT.A.CAD_Daten[FileNr][i].Bemassung.Winkel);
                break;
              // An oblong hole writes the full rectangle fields directly under OBLONGHOLE, with no
              // nested RECTANGLE. Its four Langloch points follow.
              case Konstanten.Langloch:
                xw.WriteStartElement("OBLONGHOLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                // SP1, SP2, EP1 and EP2 come from the Langloch field and are written after the
                // rectangle data.
                Xml.WritePUNKT(xw, "SP1", DAT.A.CAD_Daten[FileNr][i].Langloch.SP1);
                Xml.WritePUNKT(xw, "SP2", DAT.A.CAD_Daten[FileNr][i].Langloch.SP2);
                Xml.WritePUNKT(xw, "EP1", DAT.A.CAD_Daten[FileNr][i].Langloch.EP1);
                Xml.WritePUNKT(xw, "EP2", DAT.A.CAD_Daten[FileNr][i].Langloch.EP2);
                break;
              // External threads nest their axis as a LINE child, then pitch and depth, then a
              // StdThread child.
              case Konstanten.Gewinde_AUSSEN:
                xw.WriteStartElement("THREADEXTERNAL");
                // A LINE element nested inside the thread, closed before Pitch.
                xw.WriteStartElement("LINE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Gerade.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Gerade.P2);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Gerade.M);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Gerade.L);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Gerade.GradWinkel);
                xw.WriteEndElement();
                Xml.WriteElementWithAttribute(xw, "Pitch", DAT.A.CAD_Daten[FileNr][i].Gewinde.Steigung);
                Xml.WriteElementWithAttribute(xw, "Depth", DAT.A.CAD_Daten[FileNr][i].Gewinde.Tiefe);
                // For external threads, StdThread wraps an empty child element named after the
                // standard size. For example, an M6 value produces an empty M6 element inside
                // StdThread.
                xw.WriteStartElement("StdThread");
                // A value matching none of the cases leaves StdThread with no child at all.
                switch (DAT.A.CAD_Daten[FileNr][i].Gewinde.Normgewinde)
                {
                  case (int)Gewinde.ThreadType.NO: xw.WriteStartElement("NO"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M1: xw.WriteStartElement("M1"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M1P2: xw.WriteStartElement("M1P2"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M1P6: xw.WriteStartElement("M1P6"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M2: xw.WriteStartElement("M2"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M2P5: xw.WriteStartElement("M2P5"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M3: xw.WriteStartElement("M3"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M4: xw.WriteStartElement("M4"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M5: xw.WriteStartElement("M5"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M6: xw.WriteStartElement("M6"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M8: xw.WriteStartElement("M8"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M10: xw.WriteStartElement("M10"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M12: xw.WriteStartElement("M12"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M16: xw.WriteStartElement("M16"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M20: xw.WriteStartElement("M20"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M24: xw.WriteStartElement("M24"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M30: xw.WriteStartElement("M30"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M36: xw.WriteStartElement("M36"); xw.WriteEndElement(); break;
                  case (int)Gewinde.ThreadType.M42: xw.WriteStartElement("M42"); xw.WriteEndElement(); break;
                }
                // Closes StdThread. THREADEXTERNAL stays open for COMMONDATA.
                xw.WriteEndElement();
                break;
              // Internal threads share the LINE, pitch and depth layout with external threads. The
              // standard size, however, is written differently.
              case Konstanten.Gewinde_INNEN:
                xw.WriteStartElement("THREADINTERNAL");
                xw.WriteStartElement("LINE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Gerade.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Gerade.P2);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Gerade.M);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Gerade.L);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Gerade.GradWinkel);
                xw.WriteEndElement();
                Xml.WriteElementWithAttribute(xw, "Pitch", DAT.A.CAD_Daten[FileNr][i].Gewinde.Steigung);
                Xml.WriteElementWithAttribute(xw, "Depth", DAT.A.CAD_Daten[FileNr][i].Gewinde.Tiefe);
                // For internal threads, the size name is collected as a string and written as
                // StdThread text, not as a child element. A reader has to handle both forms.
                string NormGew = "";
                switch (DAT.A.CAD_Daten[FileNr][i].Gewinde.Normgewinde)
                {
                  case (int)Gewinde.ThreadType.NO: NormGew = "NO"; break;
                  case (int)Gewinde.ThreadType.M1: NormGew = "M1"; break;
                  case (int)Gewinde.ThreadType.M1P2: NormGew = "M1P2"; break;
                  case (int)Gewinde.ThreadType.M1P6: NormGew = "M1P6"; break;
                  case (int)Gewinde.ThreadType.M2: NormGew = "M2"; break;
                  case (int)Gewinde.ThreadType.M2P5: NormGew = "M2P5"; break;
                  case (int)Gewinde.ThreadType.M3: NormGew = "M3"; break;
                  case (int)Gewinde.ThreadType.M4: NormGew = "M4"; break;
                  case (int)Gewinde.ThreadType.M5: NormGew = "M5"; break;
                  case (int)Gewinde.ThreadType.M6: NormGew = "M6"; break;
                  case (int)Gewinde.ThreadType.M8: NormGew = "M8"; break;
                  case (int)Gewinde.ThreadType.M10: NormGew = "M10"; break;
                  case (int)Gewinde.ThreadType.M12: NormGew = "M12"; break;
                  case (int)Gewinde.ThreadType.M16: NormGew = "M16"; break;
                  case (int)Gewinde.ThreadType.M20: NormGew = "M20"; break;
                  case (int)Gewinde.ThreadType.M24: NormGew = "M24"; break;
                  case (int)Gewinde.ThreadType.M30: NormGew = "M30"; break;
                  case (int)Gewinde.ThreadType.M36: NormGew = "M36"; break;
                  case (int)Gewinde.ThreadType.M42: NormGew = "M42"; break;
                }
                // If no case matched, NormGew still holds the value it was initialised with, and
                // that value is written.
                Xml.WriteTextElement(xw, "StdThread", NormGew);
                break;
              // Grooving and parting-off objects store only a nested RECTANGLE with the usual
              // rectangle fields.
              case Konstanten.Nutplat:
                xw.WriteStartElement("PartingOff_Grooving");
                xw.WriteStartElement("RECTANGLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                xw.WriteEndElement();
                break;
              // The workpiece change position is a point plus its XZ direction flag.
              case Konstanten.Auspannung:
                xw.WriteStartElement("WorkpieceChangingPosition");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Punkt);
                // DirectionXZ comes from Auspann.FlagXZ, while the position itself is read from
                // the Punkt field.
                Xml.WriteElementWithSimpleAttribute(xw, "DirectionXZ", DAT.A.CAD_Daten[FileNr][i].Auspann.FlagXZ);
                break;
              // A reference point stores only its coordinate.
              case Konstanten.Bezugspunkt:
                xw.WriteStartElement("ReferencePoint");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Punkt);
                break;
              // Symbols store their entry count, index, bounding coordinates and info text,
              // followed by each SymbolArray entry as a D element.
              case Konstanten.Symbol:
                xw.WriteStartElement("SYMBOL");
                Xml.WriteElementWithSimpleAttribute(xw, "NumberOfDrawings", DAT.A.CAD_Daten[FileNr][i].Symbol.LastIndex + 1);
                Xml.WriteElementWithSimpleAttribute(xw, "Index", DAT.A.CAD_Daten[FileNr][i].Symbol.Index);
                Xml.WriteElementWithAttribute(xw, "X1", DAT.A.CAD_Daten[FileNr][i].Symbol.X1);
                Xml.WriteElementWithAttribute(xw, "Y1", DAT.A.CAD_Daten[FileNr][i].Symbol.Y1);
                Xml.WriteElementWithAttribute(xw, "X2", DAT.A.CAD_Daten[FileNr][i].Symbol.X2);
                Xml.WriteElementWithAttribute(xw, "Y2", DAT.A.CAD_Daten[FileNr][i].Symbol.Y2);
                Xml.WriteTextElement(xw, "InfoText", DAT.A.CAD_Daten[FileNr][i].Symbol.InfoText);
                // Drawingselement collects the entries from index 0 to LastIndex inclusive. The
                // count written above is LastIndex + 1.
                xw.WriteStartElement("Drawingselement");
                for (int k = 0; k <= DAT.A.CAD_Daten[FileNr][i].Symbol.LastIndex; k++)
                {
                  Xml.WriteElementWithSimpleAttribute(xw, "D", DAT.A.CAD_Daten[FileNr][i].Symbol.SymbolArray[k]);
                }
                xw.WriteEndElement();
                break;
              // This older thread type is written as a Thread element with circle centre, start
              // point, radius, pitch, core diameter and type. The standard size follows as text.
              case Konstanten.Gewinde_INNEN_ALT:
                xw.WriteStartElement("Thread");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].KreisBogen.M);
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Startpunkt);
                Xml.WriteElementWithAttribute(xw, "Radius", DAT.A.CAD_Daten[FileNr][i].KreisBogen.Radius);
                Xml.WriteElementWithAttribute(xw, "Pitch", DAT.A.CAD_Daten[FileNr][i].Gewinde.Steigung);
                Xml.WriteElementWithAttribute(xw, "CoreDiameter", DAT.A.CAD_Daten[FileNr][i].Gewinde.Kerndurchmesser);
                Xml.WriteElementWithSimpleAttribute(xw, "Type", DAT.A.CAD_Daten[FileNr][i].Gewinde.Typ);
                // The same name mapping as for internal threads, written into a separate variable
                // so it does not clash with NormGew in the other case.
                string NormGew1 = "";
                switch (DAT.A.CAD_Daten[FileNr][i].Gewinde.Normgewinde)
                {
                  case (int)Gewinde.ThreadType.NO: NormGew1 = "NO"; break;
                  case (int)Gewinde.ThreadType.M1: NormGew1 = "M1"; break;
                  case (int)Gewinde.ThreadType.M1P2: NormGew1 = "M1P2"; break;
                  case (int)Gewinde.ThreadType.M1P6: NormGew1 = "M1P6"; break;
                  case (int)Gewinde.ThreadType.M2: NormGew1 = "M2"; break;
                  case (int)Gewinde.ThreadType.M2P5: NormGew1 = "M2P5"; break;
                  case (int)Gewinde.ThreadType.M3: NormGew1 = "M3"; break;
                  case (int)Gewinde.ThreadType.M4: NormGew1 = "M4"; break;
                  case (int)Gewinde.ThreadType.M5: NormGew1 = "M5"; break;
                  case (int)Gewinde.ThreadType.M6: NormGew1 = "M6"; break;
                  case (int)Gewinde.ThreadType.M8: NormGew1 = "M8"; break;
                  case (int)Gewinde.ThreadType.M10: NormGew1 = "M10"; break;
                  case (int)Gewinde.ThreadType.M12: NormGew1 = "M12"; break;
                  case (int)Gewinde.ThreadType.M16: NormGew1 = "M16"; break;
                  case (int)Gewinde.ThreadType.M20: NormGew1 = "M20"; break;
                  case (int)Gewinde.ThreadType.M24: NormGew1 = "M24"; break;
                  case (int)Gewinde.ThreadType.M30: NormGew1 = "M30"; break;
                  case (int)Gewinde.ThreadType.M36: NormGew1 = "M36"; break;
                  case (int)Gewinde.ThreadType.M42: NormGew1 = "M42"; break;
                }
                Xml.WriteTextElement(xw, "StdThread", NormGew1);
                break;
              // Angle dimensions use the shared font and text layout, two coordinate pairs and the
              // two Bemassung angles.
              case Konstanten.WinkelBemassung:
                xw.WriteStartElement("ANGLEDIMENSIONING");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithAttribute(xw, "X1", DAT.A.CAD_Daten[FileNr][i].Bemassung.x1);
                Xml.WriteElementWithAttribute(xw, "Y1", DAT.A.CAD_Daten[FileNr][i].Bemassung.y1);
                Xml.WriteElementWithAttribute(xw, "X2", DAT.A.CAD_Daten[FileNr][i].Bemassung.x2);
                Xml.WriteElementWithAttribute(xw, "Y2", DAT.A.CAD_Daten[FileNr][i].Bemassung.y2);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Bemassung.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Bemassung.Winkel2);
                break;
              // Interpolated curves, approximated curves and 3D approximated polylines all write
              // the Polygon points with the same count and POINTS layout. Only the element name
              // differs.
              case Konstanten.PolyLineInterp:
                xw.WriteStartElement("Curve_Interpolation");
                Xml.WriteElementWithSimpleAttribute(xw, "NumberOfPoints", DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex + 1);
                xw.WriteStartElement("POINTS");
                for (int k = 0; k <= DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex; k++)
                {
                  Xml.WritePUNKT(xw, "P", DAT.A.CAD_Daten[FileNr][i].Polygon.Points[k]);
                }
                xw.WriteEndElement();
                break;
              // Stored in the same Polygon field as a plain polyline, under the element name
              // CURVE_APPROXIMATION.
              case Konstanten.PolylineApro:
                xw.WriteStartElement("CURVE_APPROXIMATION");
                Xml.WriteElementWithSimpleAttribute(xw, "NumberOfPoints", DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex + 1);
                xw.WriteStartElement("POINTS");
                for (int k = 0; k <= DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex; k++)
                {
                  Xml.WritePUNKT(xw, "P", DAT.A.CAD_Daten[FileNr][i].Polygon.Points[k]);
                }
                xw.WriteEndElement();
                break;
              // The 3D variant writes its points with the same WritePUNKT call as the 2D
              // polylines.
              case Konstanten.PolylineApro3D:
                xw.WriteStartElement("D3DPOLYLINE");
                Xml.WriteElementWithSimpleAttribute(xw, "NumberOfPoints", DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex + 1);
                xw.WriteStartElement("POINTS");
                for (int k = 0; k <= DAT.A.CAD_Daten[FileNr][i].Polygon.LastIndex; k++)
                {
                  Xml.WritePUNKT(xw, "P", DAT.A.CAD_Daten[FileNr][i].Polygon.Points[k]);
                }
                xw.WriteEndElement();
                break;
              // Bitmaps store their placement rectangle, then the image file name and mirror flag.
              case Konstanten.CadBitmap:
                xw.WriteStartElement("Bitmap");
                xw.WriteStartElement("RECTANGLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                xw.WriteEndElement();
                // Only the bitmap's file name is stored with the object itself. The BitmapArray
                // section at the end of the file is written separately from the per-file bitmap
                // list.
                Xml.WriteTextElement(xw, "FileName", DAT.A.CAD_Daten[FileNr][i].Bitmap.FileName);
                Xml.WriteElementWithSimpleAttribute(xw, "MirrorFlag", DAT.A.CAD_Daten[FileNr][i].Bitmap.MirrorFlag);
                break;
              // An ellipse is stored as its centre M and one further point P. No radii or angles
              // are written.
              case Konstanten.Ellipse:
                xw.WriteStartElement("ELLIPSE");
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Ellipse.M);
                Xml.WritePUNKT(xw, "P", DAT.A.CAD_Daten[FileNr][i].Ellipse.P);
                break;
              // The inscription types mirror the single-line and multi-line engraving text
              // layouts, without the number-sequence fields.
              case Konstanten.Beschriftung_max_Linien_EZ:
                xw.WriteStartElement("INSCRIPTION_MAX_EZ");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WriteElementWithAttribute(xw, "Angle", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                break;
              // The multi-line inscription nests a RECTANGLE and adds alignment, line count and
              // line height, like ENGRAVINGTEXT_MAX_MZ.
              case Konstanten.Beschriftung_max_Linien_MZ:
                xw.WriteStartElement("INSCRIPTION_MAX_MZ");
                xw.WriteStartElement("RECTANGLE");
                Xml.WritePUNKT(xw, "P1", DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                Xml.WritePUNKT(xw, "P2", DAT.A.CAD_Daten[FileNr][i].Rechteck.P2);
                Xml.WritePUNKT(xw, "P3", DAT.A.CAD_Daten[FileNr][i].Rechteck.P3);
                Xml.WritePUNKT(xw, "P4", DAT.A.CAD_Daten[FileNr][i].Rechteck.P4);
                Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Rechteck.Mittelpunkt);
                Xml.WritePUNKT(xw, "CenterRotate", DAT.A.CAD_Daten[FileNr][i].Rechteck.MittelpunktVorDrehen);
                Xml.WriteElementWithAttribute(xw, "Length", DAT.A.CAD_Daten[FileNr][i].Rechteck.Laenge);
                Xml.WriteElementWithAttribute(xw, "Width", DAT.A.CAD_Daten[FileNr][i].Rechteck.Breite);
                Xml.WriteElementWithAttribute(xw, "Angle1", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                Xml.WriteElementWithAttribute(xw, "Angle2", DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel2);
                Xml.WriteElementWithAttribute(xw, "AngleRotated", DAT.A.CAD_Daten[FileNr][i].Rechteck.GradWinkel);
                Xml.WriteElementWithAttribute(xw, "FlagRefPoint", DAT.A.CAD_Daten[FileNr][i].Rechteck.Flag_BP);
                xw.WriteEndElement();
                Xml.WriteElementWithSimpleAttribute(xw, "FontNumber", DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo);
                Xml.WriteElementWithSimpleAttribute(xw, "Flipped", DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag);
                Xml.WriteElementWithSimpleAttribute(xw, "HSpacing", DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing);
                Xml.WriteElementWithAttribute(xw, "FontHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight);
                Xml.WriteElementWithAttribute(xw, "FontAngle", DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle);
                Xml.WriteTextElement(xw, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo].Name);
                Xml.WriteTextElement(xw, "Text", DAT.A.CAD_Daten[FileNr][i].GravurText.Text);
                Xml.WriteElementWithSimpleAttribute(xw, "TextAlign", DAT.A.CAD_Daten[FileNr][i].GravurText.TextAlign);
                Xml.WriteElementWithSimpleAttribute(xw, "NumLines", DAT.A.CAD_Daten[FileNr][i].GravurText.NumLines);
                Xml.WriteElementWithAttribute(xw, "LineHeight", DAT.A.CAD_Daten[FileNr][i].GravurText.LineHeight);
                break;
              // NC points are written as NC_POINT only when DevFlagNcPunkt is set. Otherwise the
              // object becomes UNKNOWN but still gets its COMMONDATA.
              case Konstanten.NCpunkte:
                // NC_POINT holds the position, the NC code text and the WITHOUTPOSITION flag.
                if (DAT.A.DevFlagNcPunkt)
                {
                  xw.WriteStartElement("NC_POINT");
                  Xml.WritePUNKT(xw, "Center", DAT.A.CAD_Daten[FileNr][i].Punkt);
                  Xml.WriteTextElement(xw, "NC_Code", DAT.A.CAD_Daten[FileNr][i].NCpunkt.NCcode);
                  Xml.WriteElementWithSimpleAttribute(xw, "WITHOUTPOSITION", DAT.A.CAD_Daten[FileNr][i].NCpunkt.ohnePosition);
                }
                else
                  xw.WriteStartElement("UNKNOWN");
                break;
              // Any type not listed opens UNKNOWN with a fixed comment. This keeps the open/close
              // balance, so COMMONDATA and the closing calls still pair up.
              default:
                xw.WriteStartElement("UNKNOWN");
                xw.WriteComment("Spezifische Daten");
                break;
            }
            // COMMONDATA is written for every object, whatever its type, as the last child of the
            // element the switch opened.
            xw.WriteStartElement("COMMONDATA");
            Xml.WriteTextElement(xw, "Name", DAT.A.CAD_Daten[FileNr][i].TreeName);
            Xml.WriteElementWithSimpleAttribute(xw, "Documentation", DAT.A.CAD_Daten[FileNr][i].Dokumentation);
            // Visibility, lock state, object data, colour and origin are per-object properties
            // shared by all types.
            Xml.WriteElementWithSimpleAttribute(xw, "Visible", DAT.A.CAD_Daten[FileNr][i].Visible);
            Xml.WriteElementWithSimpleAttribute(xw, "Locked", DAT.A.CAD_Daten[FileNr][i].Gesperrt);
            Xml.WriteElementWithSimpleAttribute(xw, "Objects", DAT.A.CAD_Daten[FileNr][i].Objekte);
            Xml.WriteElementWithAttribute(xw, "Color", DAT.A.CAD_Daten[FileNr][i].Color);
            Xml.WritePUNKT(xw, "Origin", DAT.A.CAD_Daten[FileNr][i].Origin);
            Xml.WriteElementWithSimpleAttribute(xw, "LineStyle", DAT.A.CAD_Daten[FileNr][i].CAD_Linienart);
            Xml.WriteElementWithSimpleAttribute(xw, "LineSize", DAT.A.CAD_Daten[FileNr][i].CAD_Linienbreite);
            // VisibleTree is written directly from nichtImBaumAnzeigen, without inverting the
            // value.
            Xml.WriteElementWithSimpleAttribute(xw, "VisibleTree", DAT.A.CAD_Daten[FileNr][i].nichtImBaumAnzeigen);
            // PlaneNr ties the object to an entry in CADPLANES.
            Xml.WriteElementWithSimpleAttribute(xw, "PlaneNr", DAT.A.CAD_Daten[FileNr][i].EbeneNr);
            Xml.WriteElementWithSimpleAttribute(xw, "IsSymbol", DAT.A.CAD_Daten[FileNr][i].IstSymbol);
            Xml.WriteElementWithSimpleAttribute(xw, "Collapsed", DAT.A.CAD_Daten[FileNr][i].Collapsed);
            // CAMDATA is nested inside COMMONDATA and receives this object's WithSTL flag and
            // technology data.
            WriteCAMDATA(xw, "CAMDATA", WithSTL, DAT.A.CAD_Daten[FileNr][i].Technologie);
            // The first of two end calls. It closes COMMONDATA, and the next one closes the type
            // element.
            xw.WriteEndElement();
            xw.WriteEndElement();// ende des Cad-Objekts select case
          }
          // Closes CAD_DATA after the last object.
          xw.WriteEndElement();
          // PCB holds three fixed tables of eight entries each: pad sizes, path sizes and group
          // numbers.
          xw.WriteStartElement("PCB");
          xw.WriteStartElement("PadSizes");
          // Indices 0 to 7 inclusive, eight entries, regardless of how many PCB groups are
          // actually in use.
          for (int i = 0; i <= 7; i++)
          {
            // Element names carry the index as a suffix, PadSizes0 through PadSizes7, so each
            // value is identified by its name rather than only by its position.
            Xml.WriteElementWithAttribute(xw, "PadSizes" + i.ToString(),
              DAT.A.GruppePCB[FileNr][i].PadTyp.PSize);
          }
          xw.WriteEndElement();
          xw.WriteStartElement("PathSizes");
          for (int i = 0; i <= 7; i++)
          {
            Xml.WriteElementWithAttribute(xw, "PathSizes" + i.ToString(),
              DAT.A.GruppePCB[FileNr][i].PadTyp.BSize);
          }
          xw.WriteEndElement();
          xw.WriteStartElement("PCBGroup");
          for (int i = 0; i <= 7; i++)
          {
            Xml.WriteElementWithSimpleAttribute(xw, "PCBGroup" + i.ToString(),
              DAT.A.GruppePCB[FileNr][i].GruppenNr);
          }
          xw.WriteEndElement();
          // The first end call closes PCBGroup and this one closes PCB.
          xw.WriteEndElement();
          // Betriebsmode 11 adds the QuickAndSimple section. Only in this mode is the EasyRunSTL
          // argument used at all.
          if (DAT.A.File_Data[FileNr].Betriebsmode == 11)
          {
            xw.WriteStartElement("QuickAndSimple");
            // Roughing and finishing parameters are written as separate element groups, followed
            // by rotation, scale, angle and depth settings and the bridges flag.
            Xml.WriteElementWithSimpleAttribute(xw, "WorkMode", EasyRunSTL.Arbeitsmodus);
            Xml.WriteElementWithSimpleAttribute(xw, "MachiningStrategy", EasyRunSTL.Bearbeitungsart);
            Xml.WriteElementWithSimpleAttribute(xw, "Material", EasyRunSTL.Material);
            Xml.WriteElementWithSimpleAttribute(xw, "ToolNrRoughing", EasyRunSTL.WerkzeugNrSchruppen);
            Xml.WriteElementWithAttribute(xw, "DiameterRoughing", EasyRunSTL.DurchmesserSchruppen);
            Xml.WriteElementWithAttribute(xw, "LengthOfShaftRoughing", EasyRunSTL.SchaftlaengeSchruppen);
            Xml.WriteElementWithAttribute(xw, "LengthOfCutRoughing", EasyRunSTL.SchneidelaengeSchruppen);
            Xml.WriteElementWithSimpleAttribute(xw, "SpindleRPMRoughing", EasyRunSTL.SpindeldrehzahlSchruppen);
            Xml.WriteElementWithAttribute(xw, "FeedRoughing", EasyRunSTL.VorschubSchruppen);
            Xml.WriteElementWithAttribute(xw, "FeedZRoughing", EasyRunSTL.VorschubZSchruppen);
            Xml.WriteElementWithAttribute(xw, "DepthpartRoughing", EasyRunSTL.ZustellungSchruppen);
            Xml.WriteElementWithSimpleAttribute(xw, "ToolNrFinishing", EasyRunSTL.WerkzeugNrSchlichten);
            Xml.WriteElementWithAttribute(xw, "DiameterFinishing", EasyRunSTL.DurchmesserSchlichten);
            Xml.WriteElementWithAttribute(xw, "LengthOfShaftFinishing", EasyRunSTL.SchaftlaengeSchlichten);
            Xml.WriteElementWithAttribute(xw, "LengthOfCutFinishing", EasyRunSTL.SchneidelaengeSchlichten);
            Xml.WriteElementWithSimpleAttribute(xw, "SpindleRPMFinishing", EasyRunSTL.SpindeldrehzahlSchlichten);
            Xml.WriteElementWithAttribute(xw, "FeedFinishing", EasyRunSTL.VorschubSchlichten);
            Xml.WriteElementWithAttribute(xw, "FeedZFinishing", EasyRunSTL.VorschubZSchlichten);
            Xml.WriteElementWithAttribute(xw, "DepthpartFinishing", EasyRunSTL.ZustellungSchlichten);
            Xml.WriteElementWithAttribute(xw, "RotationX", EasyRunSTL.RotationX);
            Xml.WriteElementWithAttribute(xw, "RotationY", EasyRunSTL.RotationY);
            Xml.WriteElementWithAttribute(xw, "RotationZ", EasyRunSTL.RotationZ);
            Xml.WriteElementWithAttribute(xw, "ScaleX", EasyRunSTL.SkalierenX);
            Xml.WriteElementWithAttribute(xw, "ScaleY", EasyRunSTL.SkalierenY);
            Xml.WriteElementWithAttribute(xw, "ScaleZ", EasyRunSTL.SkalierenZ);
            Xml.WriteElementWithSimpleAttribute(xw, "Angle0", EasyRunSTL.Winkel0);
            Xml.WriteElementWithSimpleAttribute(xw, "Angle90", EasyRunSTL.Winkel90);
            Xml.WriteElementWithSimpleAttribute(xw, "Angle180", EasyRunSTL.Winkel180);
            Xml.WriteElementWithSimpleAttribute(xw, "Angle270", EasyRunSTL.Winkel270);
            Xml.WriteElementWithAttribute(xw, "Depth0", EasyRunSTL.Tiefe0);
            Xml.WriteElementWithAttribute(xw, "Depth90", EasyRunSTL.Tiefe90);
            Xml.WriteElementWithAttribute(xw, "Depth180", EasyRunSTL.Tiefe180);
            Xml.WriteElementWithAttribute(xw, "Depth270", EasyRunSTL.Tiefe270);
            Xml.WriteElementWithSimpleAttribute(xw, "Bridges", EasyRunSTL.Stege);
            // Stock size, bridge sizes, STL part length and blank length are each written as a
            // nested element with X, Y and Z children.
            xw.WriteStartElement("StockSize");
            Xml.WriteElementWithAttribute(xw, "X", EasyRunSTL.StockSize.X);
            Xml.WriteElementWithAttribute(xw, "Y", EasyRunSTL.StockSize.Y);
            Xml.WriteElementWithAttribute(xw, "Z", EasyRunSTL.StockSize.Z);
            xw.WriteEndElement();
            xw.WriteStartElement("BridgesSizeLeft");
            Xml.WriteElementWithAttribute(xw, "X", EasyRunSTL.StegSizeLeft.X);
            Xml.WriteElementWithAttribute(xw, "Y", EasyRunSTL.StegSizeLeft.Y);
            Xml.WriteElementWithAttribute(xw, "Z", EasyRunSTL.StegSizeLeft.Z);
            xw.WriteEndElement();
            xw.WriteStartElement("BridgesSizeRight");
            Xml.WriteElementWithAttribute(xw, "X", EasyRunSTL.StegSizeRight.X);
            Xml.WriteElementWithAttribute(xw, "Y", EasyRunSTL.StegSizeRight.Y);
            Xml.WriteElementWithAttribute(xw, "Z", EasyRunSTL.StegSizeRight.Z);
            xw.WriteEndElement();
            xw.WriteStartElement("LengthSTL");
            Xml.WriteElementWithAttribute(xw, "X", EasyRunSTL.LaengeSTLteil.X);
            Xml.WriteElementWithAttribute(xw, "Y", EasyRunSTL.LaengeSTLteil.Y);
            Xml.WriteElementWithAttribute(xw, "Z", EasyRunSTL.LaengeSTLteil.Z);
            xw.WriteEndElement();
            xw.WriteStartElement("LengthBlank");
            Xml.WriteElementWithAttribute(xw, "X", EasyRunSTL.LaengeRohkoerper.X);
            Xml.WriteElementWithAttribute(xw, "Y", EasyRunSTL.LaengeRohkoerper.Y);
            Xml.WriteElementWithAttribute(xw, "Z", EasyRunSTL.LaengeRohkoerper.Z);
            xw.WriteEndElement();
            // The dispensing relay and interval time settings are the last children of
            // QuickAndSimple.
            Xml.WriteElementWithSimpleAttribute(xw, "DispensingRelayBefore", EasyRunSTL.DosRelVor);
            Xml.WriteElementWithSimpleAttribute(xw, "DispensingRelayAfterwards", EasyRunSTL.DosRelNach);
            Xml.WriteElementWithSimpleAttribute(xw, "IntervalTimeON", EasyRunSTL.DosierZeit);
            Xml.WriteElementWithSimpleAttribute(xw, "IntervalTimeOFF", EasyRunSTL.DWarteZeit);
            // End QuickAndSimple
            xw.WriteEndElement();
          }
          // Betriebsmode 15 adds the ContourAndBody section from the per-file M3DCABprojekt entry.
          // Other modes write neither this section nor QuickAndSimple.
          if (DAT.A.File_Data[FileNr].Betriebsmode == 15)
          {
            // Project type, name, contour count and the LaengeY length make up the whole section.
            xw.WriteStartElement("ContourAndBody");
            Xml.WriteElementWithSimpleAttribute(xw, "ProjectType", DAT.A.M3DCABprojekt[FileNr].Projekttyp);
            Xml.WriteTextElement(xw, "ProjectName", DAT.A.M3DCABprojekt[FileNr].ProjektName);
            Xml.WriteElementWithSimpleAttribute(xw, "NumberContour", DAT.A.M3DCABprojekt[FileNr].AnzahlKonturen);
            Xml.WriteElementWithAttribute(xw, "Length", DAT.A.M3DCABprojekt[FileNr].LaengeY);
            xw.WriteEndElement();
          }
          // BitmapArray is written on every save. With BitmapIndex below zero, the loop writes no
          // entries and the element stays empty.
          xw.WriteStartElement("BitmapArray");
          // BitmapIndex is the last valid index, so the loop runs inclusive from 0, like the
          // polyline point loops.
          for (int x = 0; x <= DAT.A.BitmapIndex[FileNr]; x++)
          {
            Xml.WriteBitmap(xw, DAT.A.BitmapArray[FileNr][x]);
          }
          xw.WriteEndElement();
          // Closes the Drawing root element opened at the start.
          xw.WriteEndElement();
          // WriteEndDocument closes anything still open. After the explicit closes above, only the
          // document itself remains.
          xw.WriteEndDocument();
          // Flush pushes buffered output to the file before the finally block closes the writer.
          xw.Flush();
        }
        catch (Exception e)
        {
          // Only the message is kept, and the return value becomes false. Whatever was written to
          // the file before the exception is left on disk.
          exception = e.Message; ret = false;
        }
        finally
        {
          // Runs on success, on failure and after cancellation inside the try. It releases the
          // file handle whenever the writer was created.
          if (xw != null) xw.Close();
        }
      }
      // True unless the catch block ran. Cancelling the dialog and a negative object count also
      // return true.
      return ret;
    }

    
  } // end class
  
} // end NameSpace
