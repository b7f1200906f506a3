using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.IO;


using Sprache_nccad;
using STRUDAT.Strukturen;
using KOSY_UTILS;

namespace CmodSTL
{
#region Struktur-Deklarationen
	public class modSurface
	{
		StringUtils mySU = new StringUtils();
		STL_BE mySTL_BE = new STL_BE();

		internal struct RangeTypDouble
		{
			public double XMax;
			public double YMax;
			public double ZMax;
			public double XMin;
			public double YMin;
			public double ZMin;
		}

		internal struct RangeTypFloat
		{
			public float XMax;
			public float YMax;
			public float ZMax;
			public float XMin;
			public float YMin;
			public float ZMin;
		}


		int Last3dPunkt;
		DreiDPunktTypDouble[] DreiDPunkte;
		RangeTypDouble MinMaxRange;
		int AnzahlSchnitte;
		int MaxAnzahlPunkte;
		SaveFileDialog SaveFileDialog;
		#endregion

		#region Mache 3d-Punkte
		/// <summary>
		/// Same reading as Load3dPointsFromFile. Here the row is filled before the error check, and
		/// the table is discarded.
		/// </summary>
		internal void Load3dPunkte_OBSOLET(string Pfad, out int ErrorCode)
		{	//liest eine Liste von 3d-Punkten ein
			StringBuilder sb;
			int countlines = 0;
			bool flag_countlines = true;
			string[] zeilen;
			string[] values = new string[2];
			values[0] = Environment.NewLine;
			values[1] = "\n";
			string t = "";

			DataTable dT = new DataTable();
			dT.Columns.Add("ZeilNr", typeof(int));
			dT.Columns.Add("X", typeof(double));
			dT.Columns.Add("Y", typeof(double));
			dT.Columns.Add("Z", typeof(double));
			dT.Columns.Add("PolyNr", typeof(int));

			ErrorCode = 0;
			try
			{
				using (StreamReader stream = new StreamReader(Pfad, System.Text.Encoding.Default))
				{
					sb = new StringBuilder();
					while (stream.EndOfStream == false)
					{
						sb.AppendLine(stream.ReadLine());
						if (flag_countlines) { countlines += 1; }
					}
				}
				t = StringUtils.TrimLines(sb.ToString());
				zeilen = t.Split(values, StringSplitOptions.None);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Gelesene Zeilen: " + countlines + "\r\n" + ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ErrorCode = 45;
				return;
			};

			try
			{

				Array.Resize(ref DreiDPunkte, countlines);
				for (int i = 0; i < zeilen.Length; i++)
				{
					Get3dPoint(zeilen[i], out DreiDPunkte[i], out ErrorCode);

					DataRow dr = dT.NewRow();
					dr["ZeilNr"] = i + 1;
					dr["X"] = DreiDPunkte[i].X;
					dr["Y"] = DreiDPunkte[i].Y;
					dr["Z"] = DreiDPunkte[i].Z;
					dT.Rows.Add(dr);

					if (ErrorCode != 0)
					{
						return; // not a valid float
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ErrorCode = -1;
			};
			return;
		}

		/// <summary>
		/// Reads one point per line into a table and into DreiDPunkte. Returns false on a read
		/// error (ErrorCode 45), on a bad line (its ErrorCode), or on an exception (-1). The first
		/// bad line stops the loop, and rows added before it stay in the table.
		/// </summary>
		internal bool Load3dPointsFromFile(string Pfad, out DataTable TableOf3Dpoints, out int ErrorCode)
		{	//liest eine Liste von 3d-Punkten ein
			bool flagOK = false;
			StringBuilder sb;
			int countlines = 0;
			bool flag_countlines = true;
			string[] zeilen = new string[1];
			string[] values = new string[2];
			values[0] = Environment.NewLine;
			values[1] = "\n";
			string t = "";

			TableOf3Dpoints = new DataTable();
			TableOf3Dpoints.Columns.Add("ZeilNr", typeof(int));
			TableOf3Dpoints.Columns.Add("X", typeof(double));
			TableOf3Dpoints.Columns.Add("Y", typeof(double));
			TableOf3Dpoints.Columns.Add("Z", typeof(double));
			TableOf3Dpoints.Columns.Add("PolyNr", typeof(int));

			ErrorCode = 0;
			try
			{
				using (StreamReader stream = new StreamReader(Pfad, System.Text.Encoding.Default))
				{
					sb = new StringBuilder();
					while (stream.EndOfStream == false)
					{
						sb.AppendLine(stream.ReadLine());
						if (flag_countlines) { countlines += 1; }
					}
				}
				t = StringUtils.TrimLines(sb.ToString());
				zeilen = t.Split(values, StringSplitOptions.None);
				flagOK = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Gelesene Zeilen: " + countlines + "\r\n" + ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ErrorCode = 45;
				flagOK = false;
			};

			if (flagOK)
			{
				try
				{
					flagOK = false;
					// The array is sized by raw lines read, while the loop runs over the lines
					// left after TrimLines.
					Array.Resize(ref DreiDPunkte, countlines);
					for (int i = 0; i < zeilen.Length; i++)
					{
						Get3dPoint(zeilen[i], out DreiDPunkte[i], out ErrorCode);
						if (ErrorCode != 0)
						{
							break; // not a valid float
						}
						DataRow dr = TableOf3Dpoints.NewRow();
						dr["ZeilNr"] = i + 1;
						dr["X"] = DreiDPunkte[i].X;
						dr["Y"] = DreiDPunkte[i].Y;
						dr["Z"] = DreiDPunkte[i].Z;
						TableOf3Dpoints.Rows.Add(dr);
					}
					if (ErrorCode == 0)
					{
						flagOK = true;
					}
					else
					{
						flagOK = false;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					ErrorCode = -1;
					flagOK = false;
				}
			}

			return flagOK;
		}

		/// <summary>
		/// Reads "x,y,z" split on commas, and any fields after the third are ignored. A field that
		/// does not parse leaves that coordinate at 0 with ErrorCode 0. Fewer than three fields
		/// shows a message and sets ErrorCode 45.
		/// </summary>
		private void Get3dPoint(string Text, out DreiDPunktTypDouble Punkt, out int ErrorCode)
		{
			string zeile = Text.Trim();
			double tryX=0d;

			char[] sep = new char[1];
			sep[0] = ',';
			string[] XYZ = zeile.Split(sep);

			Punkt = new DreiDPunktTypDouble(0,0d,0d,0d);
			
			Punkt.X = 0;
			Punkt.Y = 0;
			Punkt.Z = 0;

			ErrorCode = 0;

			if (XYZ.Length >= 3 )
			{
				if (mySU.StringToDouble(XYZ[0], ref tryX)) {Punkt.X = tryX;}
				if (mySU.StringToDouble(XYZ[1], ref tryX)) {Punkt.Y = tryX;}
				if (mySU.StringToDouble(XYZ[2], ref tryX)) {Punkt.Z = tryX; return;}
			}
			else
			{
				 MessageBox.Show("Zeile enthält zu wenige Parameter (Koordinaten)!", "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				 ErrorCode = 45;
			}

		}

		/// <summary>
		/// Gives consecutive points with the same Y (when Flag is false) or the same X (when Flag
		/// is true) one shared PNr, and widens R over every point. It uses exact double equality,
		/// so the points must already be grouped and carry identical coordinates. R is passed by
		/// value, so the widened range is not seen by the caller.
		/// </summary>
		private void  SortDreiDPunkte_Jacobi( bool Flag, RangeTypDouble R)
		{	//Sortieren regelmäßiger Schnitte achsparallel zur Y- oder X-Achse
			int PreviousPNr, nextPnr;
			double xstatic;
			int i;
			int SchnittNr;

			//Sortierung parallel zu Y-Achse, also längs X
			if (!Flag)
			{
				i = 0; //Zählt die Zeilen. Jede Zeile ist ein 3d-Punkt.
				SchnittNr = 1; //Zählt die Schnittnummer, also die Punkte-Konturen
				do
				{
					PreviousPNr = i;
					xstatic = DreiDPunkte[i].Y;
					DreiDPunkte[i].PNr = SchnittNr;
					R.XMin = Math.Min(R.XMin, DreiDPunkte[i].X);
					R.XMax = Math.Max(R.XMax, DreiDPunkte[i].X);
					R.YMin = Math.Min(R.YMin, DreiDPunkte[i].Y);
					R.YMax = Math.Max(R.YMax, DreiDPunkte[i].Y);
					R.ZMin = Math.Min(R.ZMin, DreiDPunkte[i].Z);
					R.ZMax = Math.Max(R.ZMax, DreiDPunkte[i].Z);
					//sorge für den aktuellen Schnitt, fülle die Punkte
					for (int j = i + 1; j <= Last3dPunkt; j++)
					{
						if (DreiDPunkte[j].Y != xstatic)
						{ break; /*innere For-Schleife*/}
						DreiDPunkte[j].PNr = SchnittNr; //PolyNr pro Schnitt
						PreviousPNr = j;
						R.XMin = Math.Min(R.XMin, DreiDPunkte[j].X);
						R.XMax = Math.Max(R.XMax, DreiDPunkte[j].X);
						R.YMin = Math.Min(R.YMin, DreiDPunkte[j].Y);
						R.YMax = Math.Max(R.YMax, DreiDPunkte[j].Y);
						R.ZMin = Math.Min(R.ZMin, DreiDPunkte[j].Z);
						R.ZMax = Math.Max(R.ZMax, DreiDPunkte[j].Z);
					}
					// Continues with the first point whose value differs. The loop ends once the
					// last index, Last3dPunkt, belongs to a section.
					i = PreviousPNr + 1;
					SchnittNr++;
				} while (PreviousPNr < Last3dPunkt);
			}
			else
			{	//Sortierung parallel zur X-Achse, also längs Y
				i = 0; //Zählt die Zeilen. Jede Zeile ist ein 3d-Punkt.
				SchnittNr = 1; //Zählt die Schnittnummer, also die Punkte-Konturen
				do
				{
					PreviousPNr = i;
					xstatic = DreiDPunkte[i].X;
					DreiDPunkte[i].PNr = SchnittNr;
					R.XMin = Math.Min(R.XMin, DreiDPunkte[i].X);
					R.XMax = Math.Max(R.XMax, DreiDPunkte[i].X);
					R.YMin = Math.Min(R.YMin, DreiDPunkte[i].Y);
					R.YMax = Math.Max(R.YMax, DreiDPunkte[i].Y);
					R.ZMin = Math.Min(R.ZMin, DreiDPunkte[i].Z);
					R.ZMax = Math.Max(R.ZMax, DreiDPunkte[i].Z);
					//sorge für den aktuellen Schnitt, fülle die Punkte
					for (int j = i + 1; j <= Last3dPunkt; j++)
					{
						if (DreiDPunkte[j].X != xstatic)
						{ break; /*innere For-Schleife*/}
						DreiDPunkte[j].PNr = SchnittNr; //PolyNr pro Schnitt
						PreviousPNr = j;
						R.XMin = Math.Min(R.XMin, DreiDPunkte[j].X);
						R.XMax = Math.Max(R.XMax, DreiDPunkte[j].X);
						R.YMin = Math.Min(R.YMin, DreiDPunkte[j].Y);
						R.YMax = Math.Max(R.YMax, DreiDPunkte[j].Y);
						R.ZMin = Math.Min(R.ZMin, DreiDPunkte[j].Z);
						R.ZMax = Math.Max(R.ZMax, DreiDPunkte[j].Z);
					}
					i = PreviousPNr + 1;
					SchnittNr++;
				} while (PreviousPNr < Last3dPunkt);
			}
		}

		private void Norm3dPunkte(RangeTypDouble R)
		{	//Punktekoordinaten werden an den Ursprung geschoben.
			// Uses a strict less-than against Last3dPunkt, so the point at that index is not
			// shifted.
			for (int i = 0; i < Last3dPunkt; i++)
			{
				DreiDPunkte[i].X = DreiDPunkte[i].X - R.XMin;
				DreiDPunkte[i].Y = DreiDPunkte[i].Y - R.YMin;
				// Z is shifted by its maximum, so every Z ends up zero or below.
				DreiDPunkte[i].Z = DreiDPunkte[i].Z - R.ZMax; //invertiert, weil Z-Achse invertiert
			}
		}

		/// <summary>
		/// Moves the table to the origin: each axis minus its minimum, rounded to 5 decimals.
		/// Example: X = 12.3456789 with XMin = 2 gives 10.34568. Unlike Norm3dPunkte, Z is shifted
		/// by ZMin, so Z ends up zero or above.
		/// </summary>
		private void Norm3dPunkteInDataTable(ref DataTable dt, RangeTypDouble R)
		{	//Punktekoordinaten werden an den Ursprung geschoben.
			int Zeilenzahl = dt.Rows.Count;
			double valueX = 0;
			string columnName = "";

			try
			{
				foreach (DataRow dr in dt.Rows)
				{
					columnName = "X";
					valueX = Convert.ToDouble(dr[columnName]);
					valueX = valueX - R.XMin;
					valueX = Math.Round(valueX, 5);
					// IndexOf searches the rows each time, so every row costs a linear search.
					dt.Rows[dt.Rows.IndexOf(dr)][columnName] = valueX ; 

					columnName = "Y";
					valueX = Convert.ToDouble(dr[columnName]);
					valueX = valueX - R.YMin;
					valueX = Math.Round(valueX, 5);
					dt.Rows[dt.Rows.IndexOf(dr)][columnName] = valueX;

					columnName = "Z";
					valueX = Convert.ToDouble(dr[columnName]);
					valueX = valueX - R.ZMin;
					valueX = Math.Round(valueX, 5);
					dt.Rows[dt.Rows.IndexOf(dr)][columnName] = valueX;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Gets each range by sorting on that column and reading the first and last rows. Sorting
		/// returns a new table, so the caller's row order is not changed. An empty table throws,
		/// the message is shown, and the range keeps whatever it held before.
		/// </summary>
		private void ErmittleMinMax(DataTable dt, ref RangeTypDouble minMaxRange)
		{
			string columnName = "";
			int ubound = 0;
			try
			{
				ubound = dt.Rows.Count -1;
				columnName = "X";
				dt = Listensortierer(dt, columnName, true);
				minMaxRange.XMin = Convert.ToDouble(dt.Rows[0][columnName]);
				minMaxRange.XMax = Convert.ToDouble(dt.Rows[ubound][columnName]);
				columnName = "Y";
				dt = Listensortierer(dt, columnName, true);
				minMaxRange.YMin = Convert.ToDouble(dt.Rows[0][columnName]);
				minMaxRange.YMax = Convert.ToDouble(dt.Rows[ubound][columnName]);
				columnName = "Z";
				dt = Listensortierer(dt, columnName, true);
				minMaxRange.ZMin = Convert.ToDouble(dt.Rows[0][columnName]);
				minMaxRange.ZMax = Convert.ToDouble(dt.Rows[ubound][columnName]);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void Check3Dpunkte(DataTable dataTable)
		{
			frmHelfer frm2Dtable = new frmHelfer(dataTable);
			frm2Dtable.ShowDialog();
		}

		/// <summary>
		/// Returns a sorted copy built from DefaultView, and it sets the Sort on the table passed
		/// in.
		/// </summary>
		public DataTable Listensortierer(DataTable dt, string column, bool ascend)
		{
			string sort = "ASC";
			if (!ascend) { sort = "DESC"; }
			dt.DefaultView.Sort = column + " " + sort;
			dt = dt.DefaultView.ToTable();
			return dt;
		}
		/// <summary>
		/// Counts sections and points per section like ErmittleSchnitte, but without writing
		/// PolyNr. The rows must already be sorted on pivot.
		/// </summary>
		private bool ErmittleAnzahlSchnitte(System.Data.DataTable dataTable, string pivot, out int anzahlSchnitte, out int maxAnzahlPunkte)
		{	//Ermittle für ein Datatable Anzahl Schnitte und die maximale Zahl der Punkte je Schnitte
			anzahlSchnitte = -1;
			double thisResult = 00.0; double previousResult = 00.0;
			bool ascend = true; bool ascOrDesc = true; maxAnzahlPunkte = -1;
			int firstResult = -1; bool isOK = true;

			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				maxAnzahlPunkte += 1;

				thisResult = Convert.ToDouble(dataTable.Rows[i][pivot]);

				// previousResult starts at 0, so the first row counts as a change whenever its
				// value is not 0, and negative values take the descending branch.
				if (thisResult > previousResult)
				{
					//aufsteigende Sortierung
					ascend = true;
					if (anzahlSchnitte == -1)
					{
						//es wurde noch kein Schnitt gefunden
						ascOrDesc = true;
						firstResult = i;
					}
					if (ascend)
					{
						if (ascOrDesc)
						{
							anzahlSchnitte += 1;
							previousResult = thisResult;
							firstResult = maxAnzahlPunkte;
							// This always holds, because firstResult was just set to
							// maxAnzahlPunkte.
							if (firstResult != maxAnzahlPunkte)
							{
								MessageBox.Show("Anzahl der Punkte im Schnitt ist nicht gleich!", "Anzahl Punkte unterschiedlich",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
								isOK = false;
								break;
							}
							maxAnzahlPunkte = 0;
						}
						else
						{
							//bisher wurde eine absteigende Folge erkannt, hier wurde nun eine Umkehr der Sortierung erkannt
							isOK = false;
							MessageBox.Show("Fehler in der Sortierung der Schnitte!", "Sortierung falsch",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);

							break;
						}
					}
				}
				if (thisResult < previousResult)
				{
					//absteigende Sortierung
					ascend = false;
					if (anzahlSchnitte == -1)
					{
						//es wurde noch kein Schnitt gefunden
						ascOrDesc = false;
						firstResult = i;
					}
					if (!ascend && !ascOrDesc)
					{
						anzahlSchnitte += 1;
						previousResult = thisResult;
						if (maxAnzahlPunkte > firstResult)
						{
							firstResult = maxAnzahlPunkte;
						}
						maxAnzahlPunkte = 0;
						if (firstResult != maxAnzahlPunkte)
						{
							MessageBox.Show("Anzahl der Punkte im Schnitt ist nicht gleich!", "Anzahl Punkte unterschiedlich",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							isOK = false;
							break;
						}
					}
					else
					{
						//bisher wurde eine aufsteigende Folge erkannt, hier wurde nun eine Umkehr der Sortierung erkannt
						isOK = false;
						MessageBox.Show("Fehler in der Sortierung der Schnitte!", "Sortierung falsch",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}
				}
			}

			if (isOK)
			{
				maxAnzahlPunkte = firstResult;
				// Adds 2 because anzahlSchnitte starts at -1 and counts changes, not sections.
				anzahlSchnitte += 2;
			}
			else
			{
				anzahlSchnitte = -1;
				maxAnzahlPunkte = -1;
			}
			return isOK;
		}

		/// <summary>
		/// Splits the table, already sorted on pivot, into sections: a new section starts wherever
		/// the pivot value changes. Every section must have the same number of points. Returns
		/// false with both outputs at -1 when the sizes differ or the sort direction flips. Needs
		/// at least one row, because row 0 is read before the loop.
		/// </summary>
		private bool ErmittleSchnitte(ref System.Data.DataTable dataTable, string pivot, out int anzahlSchnitte, out int maxAnzahlPunkte)
		{	//Ermittle für ein Datatable Anzahl Schnitte und die maximale Zahl der Punkte je Schnitte
			anzahlSchnitte = -1;
			double thisResult = 00.0; double previousResult = 00.0;
			bool ascend = true; bool ascOrDesc = true;
			maxAnzahlPunkte = 0;
			int firstPointNr = 0; bool isOK = true;

			previousResult = Convert.ToDouble(dataTable.Rows[0][pivot]);
			// Starts as the row count, so a table whose pivot never changes comes back as one
			// section holding every row.
			firstPointNr = maxAnzahlPunkte = dataTable.Rows.Count; //Anzahl Zeilen

			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				thisResult = Convert.ToDouble(dataTable.Rows[i][pivot]);

				if (thisResult > previousResult)
				{
					//aufsteigende Sortierung
					ascend = true;
					if (anzahlSchnitte == -1)
					{
						//es wurde noch kein Schnitt gefunden
						ascOrDesc = true;
						// At the first change, i is the size of the first section. It becomes the
						// reference size and also the start index of the second section.
						firstPointNr = maxAnzahlPunkte = i;
					}
					if (ascend)
					{
						if (ascOrDesc)
						{
							if (anzahlSchnitte > -1)
							{
								// Each later section must start exactly one reference size after
								// the previous one. Example with size 4: the sections start at 4,
								// 8, 12, so 8 - 4 == 4 passes and 9 - 4 fails.
								if (i - maxAnzahlPunkte == firstPointNr)
								{
									maxAnzahlPunkte = i;
								}
								else
								{
									MessageBox.Show("Anzahl der Punkte im Schnitt ist nicht gleich!", "Anzahl Punkte unterschiedlich",
										MessageBoxButtons.OK, MessageBoxIcon.Warning);
									isOK = false;
									break;
								}
							}
							anzahlSchnitte += 1;
							previousResult = thisResult;
						}
						else
						{
							//bisher wurde eine absteigende Folge erkannt, hier wurde nun eine Umkehr der Sortierung erkannt
							isOK = false;
							MessageBox.Show("Fehler in der Sortierung der Schnitte!", "Sortierung falsch",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
					}
				}
				if (thisResult < previousResult)
				{
					//absteigende Sortierung
					ascend = false;
					if (anzahlSchnitte == -1)
					{
						//es wurde noch kein Schnitt gefunden
						ascOrDesc = false;
						firstPointNr = maxAnzahlPunkte = i;
					}
					if (!ascend && !ascOrDesc)
					{
						if (anzahlSchnitte > -1)
						{
							if (i - maxAnzahlPunkte == firstPointNr)
							{
								maxAnzahlPunkte = i;
							}
							else
							{
								MessageBox.Show("Anzahl der Punkte im Schnitt ist nicht gleich!", "Anzahl Punkte unterschiedlich",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
								isOK = false;
								break;
							}
						}
						anzahlSchnitte += 1;
						previousResult = thisResult;
					}
					else
					{
						//bisher wurde eine aufsteigende Folge erkannt, hier wurde nun eine Umkehr der Sortierung erkannt
						isOK = false;
						MessageBox.Show("Fehler in der Sortierung der Schnitte!", "Sortierung falsch",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}
				}
				// PolyNr is 1-based. anzahlSchnitte is -1 in the first section and counts the
				// changes seen so far, so adding 2 gives 1, 2, 3 and so on.
				dataTable.Rows[i]["PolyNr"] = anzahlSchnitte + 2;
			}
			// The last section is checked after the loop. After the loop, anzahlSchnitte + 2 is
			// the section count, because one change separates two sections. A trailing section
			// of another size is caught here.
			if (isOK && anzahlSchnitte > -1 && dataTable.Rows.Count - maxAnzahlPunkte != firstPointNr)
			{
				MessageBox.Show("Anzahl der Punkte im Schnitt ist nicht gleich!", "Anzahl Punkte unterschiedlich",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				isOK = false;
			}
			if (isOK)
			{
				maxAnzahlPunkte = firstPointNr;
				anzahlSchnitte += 2;
			}
			else
			{
				anzahlSchnitte = -1;
				maxAnzahlPunkte = -1;
			}
			return isOK;
		}

		/// <summary>
		/// Copies the sections into DAT.A.Konturen, indexing rows as section * points per section +
		/// point. This depends on the sort and on every section having the same size. X becomes x,
		/// and Z becomes a negated y. Global slot 0 is written and then copied into FileNr.
		/// </summary>
		private void TransferDataTableToContour(DataTable dt)
		{
			try
			{
				DAT.A.M3DCABprojekt[0].Projekttyp = 2;
				DAT.A.M3DCABprojekt[0].ProjektName = "Import_Surface";
				DAT.A.M3DCABprojekt[0].AnzahlKonturen = AnzahlSchnitte;
				DAT.A.M3DCABprojekt[0].LaengeY = (float)(MinMaxRange.YMax - MinMaxRange.YMin);
				DAT.A.M3DCABprojekt[0].LaengeZ = (float)(MinMaxRange.ZMax - MinMaxRange.ZMin);
				DAT.A.M3DCABprojekt[DAT.A.FileNr] = DAT.A.M3DCABprojekt[0];

				Array.Resize(ref DAT.A.Konturen, DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen);
				for (int i = 0; i < AnzahlSchnitte; i++)
				{
					Array.Resize(ref DAT.A.Konturen[i], MaxAnzahlPunkte);
				}

				for (int j = 0; j < DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen; j++)
				{
					for (int k = 0; k < MaxAnzahlPunkte; k++)
					{
						DAT.A.Konturen[j][k].x = (float)Convert.ToDouble(dt.Rows[j * MaxAnzahlPunkte + k]["X"]);
						DAT.A.Konturen[j][k].y = -(float)Convert.ToDouble(dt.Rows[j * MaxAnzahlPunkte + k]["Z"]);
						DAT.A.Konturen[j][k].Winkel = 00.0f;
						DAT.A.Konturen[j][k].gefunden = true;
					}// einer Kontur Side
				} // alle Konturen
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			try
			{
				mySTL_BE.STL_erstellen_Oberflaeche(DAT.A.Konturen, DAT.A.FileNr);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private void TransferDataTableTo3Dpolygon(DataTable dt, ref CAD_DATEN[] CAD_DATEN)
		{
		}
		/// <summary>
		/// Loads, sorts, splits into sections, shows the count and ranges, shifts to the origin and
		/// opens the table for review. Nothing is saved. It goes on after a failed section check,
		/// with a message shown.
		/// </summary>
		public void ImportSurface(string DateiName)
		{
			//In der Spalte Z müssen im 2,5D-Fall die Höhenwerte stehen.
			//Der Import sortiert die Daten, dabei wird blind die Punktwolke verwendet und die Höhewerte als Z festgelegt. Ein gewisses Durcheinander bei den Konturen kommt so Wahrscheinlichkeit in der STL-Datei zustande. Um das zu vermeiden muss im Beispiel dies getauscht werden: ymin ymax zmin zmax (durch Tausch von y un z in der Spalte)

			int ErrorCode;

			string columnToSort = "Y"; //auch X ist möglich

			//Reset
			AnzahlSchnitte = -1;
			MaxAnzahlPunkte = -1;
			Last3dPunkt = 0;


			frmSurface frmSurf = new frmSurface();
			DialogResult dr = frmSurf.ShowDialog();
			if (dr != DialogResult.OK) { return; }

			// SurfaceSortParallelToY selects X as the sort column: sections lie parallel to Y, so
			// each one shares one X.
			if (DAT.A.SurfaceSortParallelToY)
			{
				columnToSort = "X";
			}
			else
			{
				columnToSort = "Y";
			}

			DataTable dataTable;
			if (Load3dPointsFromFile(DateiName, out dataTable, out ErrorCode))
			{
				// 3d-Punkte Tabelle nach Y sortieren
				dataTable = Listensortierer(dataTable, columnToSort, true);

				bool isOK;
				//Anzahl der Schnitte ermitteln
				isOK = ErmittleSchnitte(ref dataTable, columnToSort, out AnzahlSchnitte, out MaxAnzahlPunkte);
				if (isOK)
				{
					MessageBox.Show("Anzahl Schnitte : " + AnzahlSchnitte + "\r\nMaxAnzahlPunkte : " + MaxAnzahlPunkte);
				}
				else
				{
					MessageBox.Show("Fehler in der Auswertung!", "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				//die Min-Max-Koordinatenwerte ermitteln und anwenden
				//d.h. die Punktemenge wird an den Ursprung geschoben
				MinMaxRange = new RangeTypDouble();
				// The range is taken before shifting, and the message shows the raw coordinates.
				ErmittleMinMax(dataTable, ref MinMaxRange);
				string myText = "MinX: " + StringUtils.DoubleInString5(MinMaxRange.XMin) + "\tMaxX: " + StringUtils.DoubleInString5(MinMaxRange.XMax)
				+ "\r\nMinY: " + StringUtils.DoubleInString5(MinMaxRange.YMin) + "\tMaxY: " + StringUtils.DoubleInString5(MinMaxRange.YMax)
				+ "\r\nMinZ: " + StringUtils.DoubleInString5(MinMaxRange.ZMin) + "\tMaxZ: " + StringUtils.DoubleInString5(MinMaxRange.ZMax);
				MessageBox.Show(myText, "Min-Max-Werte", MessageBoxButtons.OK, MessageBoxIcon.Information);

				//Werte normalisieren
				Norm3dPunkteInDataTable(ref dataTable, MinMaxRange);

				//Prüfen ob alles stimmt
				Check3Dpunkte(dataTable);
			}
		}

		/// <summary>
		/// The older flow: after review, it builds the surface from the sections and saves it as
		/// STL.
		/// </summary>
		public void ImportSurface_bis160407(string DateiName)
		{
			//In der Spalte Z müssen im 2,5D-Fall die Höhenwerte stehen.
			//Der Import sortiert die Daten, dabei wird blind die Punktwolke verwendet und die Höhewerte als Z festgelegt. Ein gewisses Durcheinander bei den Konturen kommt so Wahrscheinlichkeit in der STL-Datei zustande. Um das zu vermeiden muss im Beispiel dies getauscht werden: ymin ymax zmin zmax (durch Tausch von y un z in der Spalte)

			int ErrorCode;

			string columnToSort = "Y"; //auch X ist möglich

			//Reset
			AnzahlSchnitte = -1;
			MaxAnzahlPunkte = -1;
			Last3dPunkt = 0;


			frmSurface frmSurf = new frmSurface();
			DialogResult dr = frmSurf.ShowDialog();
			if (dr != DialogResult.OK) { return; }

			if (DAT.A.SurfaceSortParallelToY)
			{
				columnToSort = "X";
			}
			else
			{
				columnToSort = "Y";
			}

			DataTable dataTable;
			if (Load3dPointsFromFile(DateiName, out dataTable, out ErrorCode))
			{
				// 3d-Punkte Tabelle nach Y sortieren
				dataTable = Listensortierer(dataTable, columnToSort, true);

				bool isOK;
				//Anzahl der Schnitte ermitteln
				isOK = ErmittleSchnitte(ref dataTable, columnToSort, out AnzahlSchnitte, out MaxAnzahlPunkte);
				if (isOK)
				{
					MessageBox.Show("Anzahl Schnitte : " + AnzahlSchnitte + "\r\nMaxAnzahlPunkte : " + MaxAnzahlPunkte);
				}
				else
				{
					MessageBox.Show("Fehler in der Auswertung!", "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				//die Min-Max-Koordinatenwerte ermitteln und anwenden
				//d.h. die Punktemenge wird an den Ursprung geschoben
				MinMaxRange = new RangeTypDouble();
				ErmittleMinMax(dataTable, ref MinMaxRange);
				string myText = "MinX: " + StringUtils.DoubleInString5(MinMaxRange.XMin) + "\tMaxX: " + StringUtils.DoubleInString5(MinMaxRange.XMax)
				+ "\r\nMinY: " + StringUtils.DoubleInString5(MinMaxRange.YMin) + "\tMaxY: " + StringUtils.DoubleInString5(MinMaxRange.YMax)
				+ "\r\nMinZ: " + StringUtils.DoubleInString5(MinMaxRange.ZMin) + "\tMaxZ: " + StringUtils.DoubleInString5(MinMaxRange.ZMax);
				MessageBox.Show(myText, "Min-Max-Werte", MessageBoxButtons.OK, MessageBoxIcon.Information);
				//Werte normalisieren
				Norm3dPunkteInDataTable(ref dataTable, MinMaxRange);

				//Prüfen ob alles stimmt
				Check3Dpunkte(dataTable);

				//aus den Punkten ein Datenfeld machen, das wie die STL-Dateidaten aufgebaut ist
				TransferDataTableToContour(dataTable);

				string text = "";
				if (DAT.A.STLContourBody[DAT.A.FileNr].Length > 0)
				{
					//hier soll ein Dateidialog kommen
					SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
					SaveFileDialog.InitialDirectory = DAT.A.Pfade.pABTASTPfad;
					SaveFileDialog.Filter = TexteNccad.GetText("STL Datei (*.stl)|*.stl");
					SaveFileDialog.Title = TexteNccad.GetText("STL Datei speichern");
					SaveFileDialog.FilterIndex = 1;       // StartFilter
					SaveFileDialog.DefaultExt = "stl";
					SaveFileDialog.AddExtension = true;
					SaveFileDialog.OverwritePrompt = true;
					SaveFileDialog.FileName = TexteNccad.GetText(8412);

					if (SaveFileDialog.ShowDialog() == DialogResult.OK)
					{
						text = SaveFileDialog.FileName;

						// The file is deleted first because OpenOrCreate does not truncate, and a
						// longer old file would leave stale bytes at the end.
						if (File.Exists(text))
						{
							File.Delete(text);
						};

						System.IO.FileStream FS_F;
						System.IO.StreamWriter dataStreamWriter;

						FS_F = new System.IO.FileStream(text, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
						dataStreamWriter = new System.IO.StreamWriter(FS_F);

						try
						{
							mySTL_BE.STLSpeichern(DAT.A.STLContourBody[DAT.A.FileNr], dataStreamWriter);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}

						// The writer closes only on this path. An exception before this point
						// leaves the file open.
						dataStreamWriter.WriteLine("");

						dataStreamWriter.Flush();
						dataStreamWriter.Close();
						FS_F.Close();

						return;
					}
				}
				else
				{
					//Grafikfehler gefunden oder keine Datei aufgemacht, gibt also kein Grafik-Datenfeld
					MessageBox.Show(TexteNccad.GetText(10220), "STL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				if (ErrorCode != 0)
				{
					MessageBox.Show("Fehler in der Auswertung!" + "\r\n" + ErrorCode, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		#endregion
	}
}
