/*
 * Holds static helpers for tool geometry: one method turns a half profile of a milling tool into a
 * full, mirrored profile once a native simulation call reports success, and three methods
 * overwrite a lathe tool, a milling tool or a milling tool's cutting data with fixed default
 * values. All members are static, so their values are shared by every caller in the process.
 */
using DAT;
using KOSY_UTILS;
using INI_FILE_HANDLING;
using DllImport;

namespace MISC
{
  public class Geometrie
  {
    private static IFH myIFH = new IFH();
    public static bool SpeichernUebernehmen = true;

    // Temp
    public static int Toolnr = 1;
    public static int AktWerkzeug = 0;
    
    public const int cFALSE = 0;
    public const int cTRUE = 1;


    /// <summary>
    /// Points is indexed as Points[coordinate, pointIndex], with row 0 holding x and row 1 holding
    /// y; on return LastPointNum is the highest valid point index, or -1 if the native call failed.
    /// </summary>
    public static void GlGetMillingToolProfile(STRUDAT.Strukturen.MILLSIMMILLINGTOOLDESC T, ref double[,] Points, ref int LastPointNum)
    {
      int i = 0, j = 0, ret;

      // Preset to -1 so a failed native call leaves the caller with no points and an unchanged
      // array.
      LastPointNum = -1;
      ret = DllMillSim.MillSimMillingToolProfile(0, ref i, ref j, T);
      if (ret == 1)
      {
        // The native call reports the point count in j, so the last index of the half profile is j
        // - 1.
        LastPointNum = j - 1;
        if (LastPointNum > Points.GetUpperBound(0))
        {
          AllgUtils.ResizeMultidArrayDouble(ref Points, LastPointNum + 1, Points.GetUpperBound(1) + 1);
        }

        // The mirrored copy needs indices up to 2j - 1, so the second dimension is grown to hold
        // 2j points.
        if ((LastPointNum + j) > Points.GetUpperBound(1))
        {
          AllgUtils.ResizeMultidArrayDouble(ref Points, Points.GetUpperBound(0) + 1, LastPointNum + j + 1);
        }

        // ret is reused as the write index, counting down from the end; with j = 3 the points at
        // 0, 1 and 2 are written to 5, 4 and 3 with x negated, giving a profile symmetric about x
        // = 0.
        ret = LastPointNum + j;
        for (i = 0; i <= LastPointNum; i++)
        {
          Points[0, ret] = -Points[0, i];
          Points[1, ret] = Points[1, i];
          ret--;
        }
        // Now covers both halves, e.g. 2 + 3 = 5 for j = 3.
        LastPointNum += j;
      }
    }

    /// <summary>
    /// Clears the name and overwrites the geometry with fixed default values; the caller's object
    /// is changed in place.
    /// </summary>
    public static void SetTempTurningTool(DAT.LatheTool latheTool)
    {
      latheTool.Name = "";
      latheTool.myLatheToolGeo.Angle1 = 90;
      latheTool.myLatheToolGeo.Angle2 = 60;
      latheTool.myLatheToolGeo.Angle3 = 60;
      latheTool.myLatheToolGeo.Angle4 = 90;
      latheTool.myLatheToolGeo.Length1 = 5;
      latheTool.myLatheToolGeo.Length2 = 1.45;
      latheTool.myLatheToolGeo.Length3 = 1.45;
      latheTool.myLatheToolGeo.Length4 = 5;
      latheTool.myLatheToolGeo.Orientation = 0;
      latheTool.myLatheToolGeo.CutAngle = 0;
      latheTool.myLatheToolGeo.FreeAngle = 0;
      latheTool.myLatheToolGeo.Height = 2;
    }

    public static void SetTempMillingTool(DAT.MillTool millTool)
    {
      millTool.Name = "";
      millTool.FileName = "";
      millTool.myMillToolGeo.Fraesertyp = 0;
      millTool.myMillToolGeo.Schaftart = 0;
      millTool.myMillToolGeo.Fraesertyp = 0;
      millTool.myMillToolGeo.Durchmesser = 3;
      millTool.myMillToolGeo.Flachbereichdurchmesser = 3;
      millTool.myMillToolGeo.Schaftdurchmesser = 3;
      millTool.myMillToolGeo.Gesamtlaenge = 40;
      millTool.myMillToolGeo.Schaftlaenge = 10;
      millTool.myMillToolGeo.Achsellaenge = 10;
      millTool.myMillToolGeo.Schneidenlaenge = 10;
    }

    /// <summary>
    /// Gives all six cutting parameter sets identical values.
    /// </summary>
    public static void SetTempBearbeitung(DAT.MillTool millTool)
    {
      millTool.mySchruppWeich.Vorschub = (float)10;
      millTool.mySchruppWeich.VorschubZ = (float)5;
      millTool.mySchruppWeich.Zustellung = 1;
      millTool.mySchruppWeich.Spindeldrehzahl = 3000;
      millTool.mySchruppMittel.Vorschub = (float)10;
      millTool.mySchruppMittel.VorschubZ = (float)5;
      millTool.mySchruppMittel.Zustellung = 1;
      millTool.mySchruppMittel.Spindeldrehzahl = 3000;
      millTool.mySchruppHart.Vorschub = (float)10;
      millTool.mySchruppHart.VorschubZ = (float)5;
      millTool.mySchruppHart.Zustellung = 1;
      millTool.mySchruppHart.Spindeldrehzahl = 3000;
      millTool.mySchlichtWeich.Vorschub = (float)10;
      millTool.mySchlichtWeich.VorschubZ = (float)5;
      millTool.mySchlichtWeich.Zustellung = 1;
      millTool.mySchlichtWeich.Spindeldrehzahl = 3000;
      millTool.mySchlichtMittel.Vorschub = (float)10;
      millTool.mySchlichtMittel.VorschubZ = (float)5;
      millTool.mySchlichtMittel.Zustellung = 1;
      millTool.mySchlichtMittel.Spindeldrehzahl = 3000;
      millTool.mySchlichtHart.Vorschub = (float)10;
      millTool.mySchlichtHart.VorschubZ = (float)5;
      millTool.mySchlichtHart.Zustellung = 1;
      millTool.mySchlichtHart.Spindeldrehzahl = 3000;
    }
  }
}
