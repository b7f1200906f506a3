/*
 * Two routines turn the marked drawing objects into new temporary objects in
 * frmMaster.CAD_Daten_Temp, with their count in frmMaster.ObjektNrTemp. VerfolgeKontur_neu writes
 * a parameter file and a geometry file of the marked lines, open polygons and arcs, and deletes
 * those objects. After a dongle check it runs the external cadfd routine on the parameter file and
 * reads the traced segments back from the output file; on failure it puts the deleted objects
 * back. Verduennen builds an in-memory path from the marked lines and arcs, passes it to
 * CAM.VerduenneBahn and converts the result back. Both build each temp record by copying a source
 * record and overwriting only its type and geometry, so the other fields carry over.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DllImport;
using STRUDAT;

namespace nccad {
	internal partial class Umwandlung {
		//**************************************************************************
		public static void VerfolgeKontur_neu(frmMaster MyForm) {
			int i1, ret;
			int diagnose = 0;
			string infname, cadfname, plotfname;
			string g;
			// kennung receives the dongle word and is passed unchanged to cadfd.
			byte[] kennung = new byte[100];
			string[] delims = new string[1];
			// CAD_Daten1 keeps a copy of each exported object at index j, starting at 1. The j
			// written at the start of each output line lets a returned segment find its source
			// record, and the failure path uses these copies to restore deleted objects.
			Strukturen.CAD_DATEN[] CAD_Daten1 = new Strukturen.CAD_DATEN[200];
			int j = 0;
			int k = 0;
			string text = "";
			// This is only a starting capacity: the array grows in steps of 20 while reading and
			// is cut to k + 1 at the end.
			Array.Resize(ref frmMaster.CAD_Daten_Temp, 4);
			Strukturen.PUNKTDouble[] bp = new Strukturen.PUNKTDouble[2];
			int i2 = 0;

			// temporaere Dateinamen erzeugen
			CAM.CreateNcsTempFiles(out infname, out cadfname, out plotfname);

			g = "";

			// The parameter file names the geometry file and the result file and sets the trace
			// options. The snap radius is written with the invariant culture, so it always carries
			// a decimal point and never a comma.
			g = g + "[CAD-parameter]";
			g = g + "\nEingabedatei=" + cadfname;
			g = g + "\nAusgabedatei=" + plotfname;
			g = g + "\nAusgabelayer=11";
			g = g + "\nFunktion=Verfolge";
			g = g + "\nFANGRAD=" + Convert.ToString(DAT.A.BahnDTyp.FangRad, CultureInfo.InvariantCulture.NumberFormat);
			g = g + "\nLAYERMODUS=1";
			File.WriteAllText(infname, g);

			g = "";

			//Schleifenwerkzeug auf temp-Datei ausgeben
			for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++) {
				// Entries outside 1..CAD_Daten_Count are skipped, and objects of type 31 are never
				// exported.
				if (DAT.A.Marked_Objects[i] > 0 && DAT.A.Marked_Objects[i] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
					if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ != 31) {
						switch (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Typ) {
							case 2: // Gerade
								j++;
								if (CAD_Daten1.Length <= j) {
									Array.Resize(ref CAD_Daten1, j + 20);
								}
								CAD_Daten1[j] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
								// Each segment line holds the object number j, a code and the
								// coordinates; code 505 carries start X, start Y, end X and end Y.
								g = g + j.ToString() + " " + ("505");
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Gerade.P1.X, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Gerade.P1.Y, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Gerade.P2.X, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Gerade.P2.Y, CultureInfo.InvariantCulture.NumberFormat));
								g = g + "\r\n";
								// The source object is removed from the drawing as soon as it is
								// written; if the trace step fails, it is put back below.
								MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
								break;

							case 6: // Polygon
								// Only open polygons are exported, detected by the first and last
								// points differing in X or Y; a closed polygon is neither written
								// nor deleted. Each edge m to m+1 becomes its own 505 line sharing
								// one j, so a polygon with LastIndex 3 (points 0..3) gives three
								// lines.
								if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[0].X != DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.LastIndex].X || DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[0].Y != DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.LastIndex].Y) { //wenn Polygon offen
									j++;
									if (CAD_Daten1.Length <= j) {
										Array.Resize(ref CAD_Daten1, j + 20);
									}
									CAD_Daten1[j] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
									for (int m = 0; m < DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.LastIndex; m++) {
										g = g + j.ToString() + " " + ("505");
										g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[m].X, CultureInfo.InvariantCulture.NumberFormat));
										g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[m].Y, CultureInfo.InvariantCulture.NumberFormat));
										g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[m + 1].X, CultureInfo.InvariantCulture.NumberFormat));
										g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].Polygon.Points[m + 1].Y, CultureInfo.InvariantCulture.NumberFormat));
										g = g + "\r\n";
									}
									MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
								}
								break;

							case 5: // KreisBogen
								j++;
								if (CAD_Daten1.Length <= j) {
									Array.Resize(ref CAD_Daten1, j + 20);
								}
								CAD_Daten1[j] = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
								// Code 507 carries the start point, the centre and the end point,
								// in that order.
								g = g + j.ToString() + " " + ("507");
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen.Startpunkt.X, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen.Startpunkt.Y, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen.M.X, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen.M.Y, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen.Endpunkt.X, CultureInfo.InvariantCulture.NumberFormat));
								g = g + KOSY_UTILS.StringUtils.AddSpace(Convert.ToString(DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]].KreisBogen.Endpunkt.Y, CultureInfo.InvariantCulture.NumberFormat));
								g = g + "\r\n";
								MyForm.Objekt_loeschen(DAT.A.Marked_Objects[i]);
								break;

							// Splines, line-polygons, circles and ellipses fall through without
							// being written or deleted.
							case 14: // Spline
								break;

							case 15: // gerade-Polygon
								break;

							case 3: // Kreis
								break;

							case 4: // Ellipse
								break;
						}
					}
				}
			}

			// The geometry file named in the parameter file is written only now, after all marked
			// objects have been collected.
			File.WriteAllText(cadfname, g);

			g = "";
			try {
				// cadfd runs only when GetDongleWord returns 0. A negative cadfd result maps to
				// 155 and a positive one to 156, a failed dongle read maps to 150, and a cadfd
				// result of 0 leaves diagnose at 0 so the output is read.
				ret = DLL_Import.GetDongleWord(kennung);
				if (ret == 0) {
					ret = DLL_Import.cadfd(kennung, infname);
					if (ret < 0) {
						diagnose = 155;
					}
					else if (ret > 0) {
						diagnose = 156;
					}
				}
				else {
					diagnose = 150;
				}
			}
			catch (Exception e) {
				MessageBox.Show("Catch-Block:\n" + e.Message);
			}

			if (diagnose == 0) {
				try {
					// Each result line is split by the INI helpers. Lines with fewer than two
					// fields, and codes other than 505, 507 and 508, are ignored.
					StreamReader tr = new StreamReader(plotfname);
					string line = "";
					while (line != null && diagnose == 0) {
						line = tr.ReadLine();
						if (line != null) {
							i1 = INI_FILE_HANDLING.IFH.CountDelimit(ref line);
							if (i1 > 1) {
								Array.Resize(ref delims, i1);
								INI_FILE_HANDLING.IFH.GetDelimits(line, delims);

								switch (delims[1]) // switch (stringvariable)
								{
									case "505": // Gerade
										k++;
										if (frmMaster.CAD_Daten_Temp.Length <= k) {
											Array.Resize(ref frmMaster.CAD_Daten_Temp, k + 20);
										}
										// The record is copied from the source whose number is in
										// the first field, and then only its type and geometry are
										// overwritten. GeradeBerechnenP1P2 then recomputes the
										// rest of the line data from the two points.
										frmMaster.CAD_Daten_Temp[k] = CAD_Daten1[int.Parse(delims[0], CultureInfo.InvariantCulture)];
										frmMaster.CAD_Daten_Temp[k].Typ = 2;
										frmMaster.CAD_Daten_Temp[k].Gerade.P1.X = double.Parse(delims[2], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].Gerade.P1.Y = double.Parse(delims[3], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].Gerade.P2.X = double.Parse(delims[4], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].Gerade.P2.Y = double.Parse(delims[5], CultureInfo.InvariantCulture);
										MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref frmMaster.CAD_Daten_Temp[k].Gerade);
										break;

									case "508": // KreisBogen, Endpunkt zuerst
										k++;
										if (frmMaster.CAD_Daten_Temp.Length <= k) {
											Array.Resize(ref frmMaster.CAD_Daten_Temp, k + 20);
										}
										// Code 508 lists the end point first and the start point
										// last, the reverse of 507. The fields are mapped so that
										// Startpunkt and Endpunkt keep their meaning before
										// KreisBogenBerechnen recomputes the arc from the three
										// points.
										frmMaster.CAD_Daten_Temp[k] = CAD_Daten1[int.Parse(delims[0], CultureInfo.InvariantCulture)];
										frmMaster.CAD_Daten_Temp[k].Typ = 5;
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Endpunkt.X = double.Parse(delims[2], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Endpunkt.Y = double.Parse(delims[3], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.M.X = double.Parse(delims[4], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.M.Y = double.Parse(delims[5], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Startpunkt.X = double.Parse(delims[6], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Startpunkt.Y = double.Parse(delims[7], CultureInfo.InvariantCulture);

										frmMaster.CAD_Daten_Temp[k].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(frmMaster.CAD_Daten_Temp[k].KreisBogen);
										break;

									case "507": // KreisBogen
										k++;
										if (frmMaster.CAD_Daten_Temp.Length <= k) {
											Array.Resize(ref frmMaster.CAD_Daten_Temp, k + 20);
										}
										frmMaster.CAD_Daten_Temp[k] = CAD_Daten1[int.Parse(delims[0], CultureInfo.InvariantCulture)];
										frmMaster.CAD_Daten_Temp[k].Typ = 5;
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Startpunkt.X = double.Parse(delims[2], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Startpunkt.Y = double.Parse(delims[3], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.M.X = double.Parse(delims[4], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.M.Y = double.Parse(delims[5], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Endpunkt.X = double.Parse(delims[6], CultureInfo.InvariantCulture);
										frmMaster.CAD_Daten_Temp[k].KreisBogen.Endpunkt.Y = double.Parse(delims[7], CultureInfo.InvariantCulture);

										frmMaster.CAD_Daten_Temp[k].KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(frmMaster.CAD_Daten_Temp[k].KreisBogen);
										break;
								}
							}
						}
					}
					tr.Close();
				}
				catch (Exception e) {
					MessageBox.Show("SORRY!\n" + e.Message);
				}
			}
			else {
				// The exported objects were deleted above: a failed run puts each back from its
				// copy in CAD_Daten1, in the order they were written.
				for (int m = 1, n = 0; m <= frmMaster.Marked_Objects_Count && n < j; m++) {
					// Matching relies on the marked order being unchanged since export: the n-th
					// marked slot whose type is UNBELEGT receives the n-th copy, and n stops at j.
					if (DAT.A.Marked_Objects[m] > 0 && DAT.A.Marked_Objects[m] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count && DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[m]].Typ == (int)KOSY_UTILS.Konstanten.KONTUR.UNBELEGT)
						DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[m]] = CAD_Daten1[++n];
				}
				// GetNccadError turns the diagnose code into the message that is shown.
				text = frmMaster.myMiscutil.GetNccadError(diagnose);
				MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			try {
				// The three temp files are removed whether the run succeeded or failed.
				File.Delete(infname);
				File.Delete(cadfname);
				File.Delete(plotfname);
			}
			catch (Exception e) {
				MessageBox.Show("SORRY!\n" + e.Message);
			}

			// Index 0 is never filled, so the results occupy 1..k. With no result k is 0, which
			// leaves a single unused slot and ObjektNrTemp at 0.
			Array.Resize(ref frmMaster.CAD_Daten_Temp, k + 1);
			frmMaster.ObjektNrTemp = k;

		}
		//**************************************************************************
		/// <summary>
		/// Thins the marked lines and arcs, in their order as one path, with the settings of
		/// frmVerduennen (DAT.A.BahnDTyp) by the thinning of the NC paths (CAM.VerduenneBahn). The
		/// thinned path goes into CAD_Daten_Temp[1..ObjektNrTemp] as parts like the first marked
		/// one; ObjektNrTemp stays 0 when the routine fails, which the program's message says
		/// (150 without its dongle).
		/// </summary>
		public static void Verduennen() {
			// One slot per marked object is enough, since each marked object adds at most one path
			// element. Letzter holds the last filled index and stays -1 while the path is empty.
			Strukturen.FILLTYP[] Bahn = new Strukturen.FILLTYP[frmMaster.Marked_Objects_Count + 1];
			Strukturen.CAD_DATEN Vorlage = new Strukturen.CAD_DATEN();
			int Letzter = -1, Fehler;
			frmMaster.ObjektNrTemp = 0;
			for (int i = 1; i <= frmMaster.Marked_Objects_Count; i++) {
				Strukturen.CAD_DATEN T = DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[i]];
				// Only lines (2) and arcs (5) enter the path. Vorlage ends as the last of these in
				// marked order, and every output part is a copy of that record.
				if (T.Typ != 2 && T.Typ != 5)
					continue;
				Vorlage = T;
				Letzter++;
				// Lines go as kind 1, arcs (start, centre, end) as kind 2, as the routine reads them.
				Bahn[Letzter].Typ = T.Typ == 2 ? 1 : 2;
				Bahn[Letzter].XA = T.Typ == 2 ? T.Gerade.P1.X : T.KreisBogen.Startpunkt.X;
				Bahn[Letzter].YA = T.Typ == 2 ? T.Gerade.P1.Y : T.KreisBogen.Startpunkt.Y;
				Bahn[Letzter].XE = T.Typ == 2 ? T.Gerade.P2.X : T.KreisBogen.Endpunkt.X;
				Bahn[Letzter].YE = T.Typ == 2 ? T.Gerade.P2.Y : T.KreisBogen.Endpunkt.Y;
				// The centre is copied for every element, taken from the record's KreisBogen field
				// even when the object is a line.
				Bahn[Letzter].XM = T.KreisBogen.M.X;
				Bahn[Letzter].YM = T.KreisBogen.M.Y;
			}
			// With no line or arc marked, ObjektNrTemp stays 0 and CAD_Daten_Temp is left
			// unchanged.
			if (Letzter < 0)
				return;
			// VerduenneBahn receives Letzter by reference and returns in it the last index of the
			// thinned path, which may differ from the input count. A non-zero Fehler ends the
			// method with no output.
			new CAM().VerduenneBahn(ref Bahn, 0, ref Letzter, DAT.A.BahnDTyp, out Fehler);
			if (Fehler != 0) {
				MessageBox.Show(frmMaster.myMiscutil.GetNccadError(Fehler), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Letzter + 2 slots leave index 0 unused and place elements 0..Letzter at
			// 1..Letzter+1. For example, Letzter 4 gives a length of 6 and an ObjektNrTemp of 5.
			Array.Resize(ref frmMaster.CAD_Daten_Temp, Letzter + 2);
			for (int k = 0; k <= Letzter; k++) {
				Strukturen.CAD_DATEN T = Vorlage;
				if (Bahn[k].Typ == 1) {
					T.Typ = 2;
					T.Gerade.P1.X = Bahn[k].XA; T.Gerade.P1.Y = Bahn[k].YA;
					T.Gerade.P2.X = Bahn[k].XE; T.Gerade.P2.Y = Bahn[k].YE;
					MAGL.TrigonometrieGeometrie.GeradeBerechnenP1P2(ref T.Gerade);
				}
				else {
					// Kind 3 runs from the end to the start (508).
					T.Typ = 5;
					T.KreisBogen.M.X = Bahn[k].XM; T.KreisBogen.M.Y = Bahn[k].YM;
					// Any kind other than 1 builds an arc. Kind 2 keeps its start and end, while
					// every other kind swaps them, so point A becomes the end point.
					T.KreisBogen.Startpunkt.X = Bahn[k].Typ == 2 ? Bahn[k].XA : Bahn[k].XE;
					T.KreisBogen.Startpunkt.Y = Bahn[k].Typ == 2 ? Bahn[k].YA : Bahn[k].YE;
					T.KreisBogen.Endpunkt.X = Bahn[k].Typ == 2 ? Bahn[k].XE : Bahn[k].XA;
					T.KreisBogen.Endpunkt.Y = Bahn[k].Typ == 2 ? Bahn[k].YE : Bahn[k].YA;
					T.KreisBogen = MAGL.TrigonometrieGeometrie.KreisBogenBerechnen(T.KreisBogen);
				}
				frmMaster.CAD_Daten_Temp[k + 1] = T;
			}
			frmMaster.ObjektNrTemp = Letzter + 1;
		}
	}
}
