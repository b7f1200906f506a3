/*
 * Converts the marked drawing objects of the current file into polygons or into single straight
 * lines. The results are collected in the shared buffer frmMaster.CAD_Daten_Temp, and each
 * converted source object is then deleted through MyForm. KonvertierungPolyGerade walks
 * DAT.A.Marked_Objects and dispatches on each entry's Typ. Curved shapes are sampled into point
 * arrays by the MAGL.TrigonometrieGeometrie helpers, then written as one Typ 6 entry per object
 * when PolygonFlag is true, or one Typ 2 entry per segment when it is false. The buffer is filled
 * from slot 1 upward, grown as needed and trimmed at the end, and frmMaster.ObjektNrTemp receives
 * the number of entries written, so the results sit in slots 1 through ObjektNrTemp.
 */
using System;
using System.Windows.Forms;
using ST=STRUDAT.Strukturen;

namespace nccad {
  internal partial class Umwandlung {
    /// <summary>
    /// PolygonFlag picks the mode: true turns Typ 3, 4, 5, 14, 15 and 18 objects into one Typ 6
    /// entry each; false splits Typ 3, 6, 5, 4, 14, 15 and 18 objects into Typ 2 line entries.
    /// Objects of any other Typ are left in place in both modes.
    /// </summary>
    internal static void KonvertierungPolyGerade(bool PolygonFlag, frmMaster MyForm) {

      ST.RECHTECK r;
      ST.POLYLINE pl;
      ST.KREISUNDBOGEN kb;
      // Shared point buffer for all sampled shapes; the helpers get it by ref and the code reads
      // its length after each call, so the count used is whatever length it has then, not the
      // starting 30.
      ST.PUNKT[] CurvePoints = new ST.PUNKT[30];
      // Receives the computed points of Typ 14/15 curves in line mode; it is resized before and
      // after each fill.
      ST.PUNKTDouble[] Points = new ST.PUNKTDouble[2];
      // Segment endpoints for Typ 14/15 curves; only X and Y are ever assigned, so Z keeps the
      // value from default(ST.PUNKT).
      ST.PUNKT P1 = default(ST.PUNKT);
      ST.PUNKT P2 = default(ST.PUNKT);
      ST.ELLIPSE el;

      // Holds the step count from CalcCurvePoints, and afterwards the value the curve helpers
      // write back by ref.
      int k = 0;
      // Last written slot of CAD_Daten_Temp; the buffer is used 1-based, so slot 0 is never
      // filled.
      int Index = 0;
      // Starts with a small buffer; each write first checks Length > Index and grows it to Index +
      // 20 when needed, e.g. length 4 and Index 4 resize it to 24.
      Array.Resize(ref frmMaster.CAD_Daten_Temp, 4);
      // Marked_Objects is read from 1 to Marked_Objects_Count inclusive, matching the 1-based
      // object numbers.
      for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++) {
        // Lets the UI process pending messages once per marked object.
        Application.DoEvents();
        // Skips marked numbers that are zero, negative or beyond the current file's object count,
        // so the CAD_Daten lookups below stay within the file's entries.
        if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
          // Typ codes used here, per the inline comments: 3 rectangle, 4 circle, 5 arc, 14 and 15
          // Bezier curve and spline, 18 ellipse, 6 polygon, and 2 for the line entries written in
          // line mode.
          if (PolygonFlag) {
            // Check if it is a rectangle
            if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 3) { // Rechteck
              // Each branch refills CurvePoints for the current object; other types keep the
              // previous object's points, but the copy step below checks the same type list, so
              // those points are not written again.
              r = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Rechteck;
              MAGL.TrigonometrieGeometrie.CalcRechteckToPolyLine(r, ref CurvePoints);
            } else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 5) { // Bogen
              kb = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen;
              // WinkelBogenAufloesung selects the _Aufloseung variant of the arc helper instead of
              // the plain one; circles use the same switch.
              if (DAT.A.WinkelBogenAufloesung) {
                MAGL.TrigonometrieGeometrie.CalcArcToPolyLine_Aufloseung(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, kb.Endpunkt.X, kb.Endpunkt.Y, false, ref CurvePoints);
              }
              else {
                MAGL.TrigonometrieGeometrie.CalcArcToPolyLine(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, kb.Endpunkt.X, kb.Endpunkt.Y, false, ref CurvePoints);
              }
            } else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 4) { // Kreis
              kb = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen;
              if (DAT.A.WinkelBogenAufloesung) {
                MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine_Aufloesung(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, false, ref CurvePoints);
              }
              else {
                MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, false, ref CurvePoints);
              }
            } else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 15) { // Bezierkurve und Spline
              pl = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon;
              MAGL.TrigonometrieGeometrie.CalcCurveToPolyLine(pl, ref CurvePoints, DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ);
            } else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 18) {
              el = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Ellipse;
              MAGL.TrigonometrieGeometrie.CalcEllipseToPolyLine(el.P.X, el.P.Y, el.M.X, el.M.Y, false, ref CurvePoints);
            }


            // copy object
            if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 3  ||
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 4  ||
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 5  ||
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 14 ||
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 15 ||
                DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 18
            ) {
              // Grows the buffer to the point array's length when it is not already longer; the
              // Index check two lines down still ensures the slot being written exists.
              if (!(frmMaster.CAD_Daten_Temp.Length > CurvePoints.Length)) Array.Resize(ref frmMaster.CAD_Daten_Temp, CurvePoints.Length);
              Index = Index + 1;
              if (!(frmMaster.CAD_Daten_Temp.Length > Index)) Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
              // The output entry starts from the marked entry, so all fields except Typ, Polygon
              // and Origin come from the source object.
              frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
              frmMaster.CAD_Daten_Temp[Index].Typ = 6;
              // LastIndex is the highest point index, one less than the count: 30 points give
              // LastIndex 29 and a point array of 30 entries.
              frmMaster.CAD_Daten_Temp[Index].Polygon.LastIndex = CurvePoints.GetUpperBound(0);
              frmMaster.CAD_Daten_Temp[Index].Polygon.Points.P = new ST.PUNKT[frmMaster.CAD_Daten_Temp[Index].Polygon.LastIndex + 1];
              // Every sampled point, from index 0 to the end of CurvePoints, goes into the new
              // polygon.
              for (int j = 0; j < CurvePoints.GetLength(0); j++) {
                Application.DoEvents();
                frmMaster.CAD_Daten_Temp[Index].Polygon.Points[j] = CurvePoints[j];
              }
              // The new polygon's origin is its first point.
              frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Polygon.Points[0].X;
              frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Polygon.Points[0].Y;
              frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Polygon.Points[0].Z;

              // Deletion comes last because the lines above still read the object at this number.
              MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
            }
          }
          else {
            // Line mode: each shape becomes one Typ 2 entry per edge or segment, with Origin at
            // the segment's start and the line data recomputed once both endpoints are set.
            if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 3) { // Rechteck
              r = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Rechteck;

              Index = Index + 1;
              if (!(frmMaster.CAD_Daten_Temp.Length > Index)) Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
              frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
              frmMaster.CAD_Daten_Temp[Index].Typ = 2;
              // The four edges run P1 to P3, P3 to P2, P2 to P4 and P4 back to P1, so the
              // rectangle's P1 and P2 are opposite corners and the outline closes.
              frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = r.P1;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = r.P3;
              frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
              frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
              frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
              // GeradeBerechnenP1P2 takes the entry's line by ref and is called only after P1 and
              // P2 are both assigned.
              MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              Index =Index + 1;
              if (!(frmMaster.CAD_Daten_Temp.Length>Index)) Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
              frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
              frmMaster.CAD_Daten_Temp[Index].Typ = 2;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = r.P3;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = r.P2;
              frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
              frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
              frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
              MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              Index = Index + 1;
              if (!(frmMaster.CAD_Daten_Temp.Length > Index)) Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
              frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
              frmMaster.CAD_Daten_Temp[Index].Typ = 2;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = r.P2;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = r.P4;
              frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
              frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
              frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
              MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              Index = Index + 1;
              if (!(frmMaster.CAD_Daten_Temp.Length > Index)) Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
              frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
              frmMaster.CAD_Daten_Temp[Index].Typ = 2;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = r.P4;
              frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = r.P1;
              frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
              frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
              frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
              MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);

              MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 6) {  // Polygon
              pl = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon;

              // A polygon with LastIndex n has n + 1 points and yields n lines, Points[j] to
              // Points[j + 1]; LastIndex 3 gives three lines, and no segment from the last point
              // back to the first is added.
              for (int j = 0; j < pl.LastIndex; j++) {
                Index = Index + 1;
                if (!(frmMaster.CAD_Daten_Temp.Length > Index)) {
                  Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
                }
                frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
                frmMaster.CAD_Daten_Temp[Index].Typ = 2;
                frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = pl.Points[j];
                frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = pl.Points[j + 1];
                frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
                frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
                frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
                MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              }
              // The polygon is removed only after all its edges are in the buffer.
              MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 5) { // Bogen
              kb = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen;
              if (DAT.A.WinkelBogenAufloesung) {
                MAGL.TrigonometrieGeometrie.CalcArcToPolyLine_Aufloseung(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, kb.Endpunkt.X, kb.Endpunkt.Y, false, ref CurvePoints);
              }
              else {
                MAGL.TrigonometrieGeometrie.CalcArcToPolyLine(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, kb.Endpunkt.X, kb.Endpunkt.Y, false, ref CurvePoints);
              }
              // Same growth step as in polygon mode; the per-write Index check below stays the
              // guarantee for each slot.
              if (!(frmMaster.CAD_Daten_Temp.Length > CurvePoints.Length)) {
                Array.Resize(ref frmMaster.CAD_Daten_Temp, CurvePoints.Length);
              }
              // N sampled points give N - 1 segments joining neighbouring points; the loop stops
              // one early so j + 1 stays in range, e.g. 30 points give 29 lines.
              for (int j = 0; j < CurvePoints.GetLength(0) - 1; j++) {
                Application.DoEvents();
                Index = Index + 1;
                if (!(frmMaster.CAD_Daten_Temp.Length > Index)) {
                  Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
                }
                frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
                frmMaster.CAD_Daten_Temp[Index].Typ = 2;
                frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = CurvePoints[j];
                frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = CurvePoints[j + 1];
                frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
                frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
                frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
                MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              }
              MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
            } else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 4) { // Kreis
              kb = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen;
              if (DAT.A.WinkelBogenAufloesung) {
                MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine_Aufloesung(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, false, ref CurvePoints);
              }
              else {
                MAGL.TrigonometrieGeometrie.CalcCircleToPolyLine(kb.Startpunkt.X, kb.Startpunkt.Y, kb.M.X, kb.M.Y, false, ref CurvePoints);
              }
              if (!(frmMaster.CAD_Daten_Temp.Length > CurvePoints.Length)) {
                Array.Resize(ref frmMaster.CAD_Daten_Temp, CurvePoints.Length);
              }
              // Same segment loop as for arcs: consecutive CurvePoints become one line each, N
              // points giving N - 1 lines.
              for (int j = 0; j < CurvePoints.GetLength(0) - 1; j++) {
                Application.DoEvents();
                Index = Index + 1;
                if (!(frmMaster.CAD_Daten_Temp.Length > Index)) { Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20); }
                frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
                frmMaster.CAD_Daten_Temp[Index].Typ = 2;
                frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = CurvePoints[j];
                frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = CurvePoints[j + 1];
                frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
                frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
                frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
                MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              }
              MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 14 || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 15) { // Bezierkurve und Spline
              pl = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon;
              // CalcCurvePoints yields the step count that sizes the point buffer below.
              k = MAGL.TrigonometrieGeometrie.CalcCurvePoints(pl); // k = Schritte für die Interpolation.
              // A result of -1 or 0 leaves the object unchanged: no lines are written and it is
              // not deleted.
              if (k == -1) {
              } else if (k != 0) {
                // The step count is doubled to size Points, e.g. 12 steps give 24 entries; the
                // helper then writes its own k back.
                k = k * 2;
                Array.Resize(ref Points, k);
                // Typ 14 goes to CCalcInterpolation and Typ 15 to CCalcApproximation; both fill
                // Points and update k by ref.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 14) { // Spilne
                  MAGL.TrigonometrieGeometrie.CCalcInterpolation(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon, Points, ref k);
                }
                else {
                  MAGL.TrigonometrieGeometrie.CCalcApproximation(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon, Points, ref k);
                }
                // Points is cut to k + 1 entries, indices 0 to k, so the returned k is treated as
                // the last filled index.
                Array.Resize(ref Points, k + 1);
                // Starting at j = 1 pairs each point with the one before it, giving k segments for
                // k + 1 points.
                for (int j = 1; j <= Points.Length - 1; j++) {
                  // Only X and Y are taken from the double points, so the Z of both endpoints and
                  // of Origin stays at its default.
                  P1.X = Points[j-1].X;
                  P1.Y = Points[j-1].Y;
                  P2.X = Points[j].X;
                  P2.Y = Points[j].Y;
                  Index = Index + 1;
                  if (!(frmMaster.CAD_Daten_Temp.Length > Index)) {
                    Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
                  }
                  frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
                  frmMaster.CAD_Daten_Temp[Index].Typ = 2;
                  frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = P1;
                  frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = P2;
                  frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
                  frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
                  frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
                  MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
                }
                // The curve is deleted inside the k != 0 branch, so it is removed only when
                // CalcCurvePoints returned neither -1 nor 0.
                MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
              }
            } else if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ == 18) { // Ellipse
              el = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Ellipse;
              MAGL.TrigonometrieGeometrie.CalcEllipseToPolyLine(el.P.X, el.P.Y, el.M.X, el.M.Y, false, ref CurvePoints);
              // Unlike the arc and circle branches, this loop neither calls Application.DoEvents
              // nor pre-sizes the buffer; the per-write Index check alone keeps slots available.
              for (int j = 0; j < CurvePoints.GetLength(0) -1; j++) {
                Index = Index + 1;
                if (!(frmMaster.CAD_Daten_Temp.Length > Index)) {
                  Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 20);
                }
                frmMaster.CAD_Daten_Temp[Index] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
                frmMaster.CAD_Daten_Temp[Index].Typ = 2;
                frmMaster.CAD_Daten_Temp[Index].Gerade.P1 = CurvePoints[j];
                frmMaster.CAD_Daten_Temp[Index].Gerade.P2 = CurvePoints[j+1];
                frmMaster.CAD_Daten_Temp[Index].Origin.X = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.X;
                frmMaster.CAD_Daten_Temp[Index].Origin.Y = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Y;
                frmMaster.CAD_Daten_Temp[Index].Origin.Z = frmMaster.CAD_Daten_Temp[Index].Gerade.P1.Z;
                MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[Index].Gerade);
              }
              MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
            }
          }
        }
      }
      // Trims the buffer to Index + 1 so its last slot is the last entry written; with nothing
      // converted it ends at length 1, holding only the unused slot 0.
      Array.Resize(ref frmMaster.CAD_Daten_Temp, Index + 1);
      // ObjektNrTemp tells the rest of frmMaster how many entries the buffer holds, in slots 1 to
      // Index.
      frmMaster.ObjektNrTemp = Index;

    }
  }
}
