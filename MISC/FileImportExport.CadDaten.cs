/*
 * Reads the children of a CAD_DATA XML element into the per-file array DAT.A.CAD_Daten[FileNr],
 * one entry per recognized element name, through the single method ReadCAD_DATA of the partial
 * FileImportExport class. For each known name the method reserves the next slot by raising
 * File_Data[FileNr].CAD_Daten_Count, grows the array when it runs short, sets a Typ code for some
 * kinds, and hands the reader to a per-kind Read method that consumes the element. When a reader
 * reports a sub-element error through the shared ref flag, the slot is given back by lowering the
 * count again. Some kinds are read only under certain font or DevFlag settings, and while
 * DevFlagCADdateiInhalt is on, bits in FileContentFlag record what the file contained. The loop
 * stops at the closing CAD_DATA tag.
 */
using DAT;
using STRUDAT;
using System;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace MISC
{
	public partial class FileImportExport
	{
        #region Read_Data[] Functions
        /// <summary>
        /// Expects the reader to be inside a CAD_DATA element. FileNr selects both the File_Data
        /// record and the CAD_Daten row, so both must already exist for that index. sk_sy_gr is
        /// passed through by reference only to ReadSymbol, so any change that reader makes is
        /// visible to the caller. Returns the last value assigned to retValue.
        /// </summary>
        private static bool ReadCAD_DATA(XmlReader reader, int FileNr, ref STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
		{
			// Starts true, so a CAD_DATA element with no recognized children returns true. Most
			// cases overwrite it with their reader's result, so a later successful element
			// replaces an earlier false. POINT, POINTLIST and HORIZONTALDIMENSIONS can only set it
			// to false.
			bool retValue = true;
			// Set when the closing CAD_DATA tag is seen. It is checked after the switch so the
			// loop stops without reading past the section.
			bool EndPoint = false;
			// One out-flag is shared by all per-kind readers. A reader sets it when its element
			// was bad; the caller then drops the reserved slot and clears the flag so the next
			// element starts clean.
			bool SubElement_ERROR = false;

			// UNSICHERE Flags zurückstellen auf false damit neue Dateien nach CAD Daten keine alten Flags (die evtl. frei gelassen worden) anzeigen  
			if (A.DevFlagCADdateiInhalt) A.File_Data[FileNr].FileContentFlag = 0x00;

			// Each Read advances one node. The readers called below consume their whole element,
			// so the next Read lands after it. If the input ends without a closing CAD_DATA tag,
			// the loop ends when Read returns false.
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						// Names are upper-cased with the invariant culture, so "Line", "line" and
						// "LINE" all reach the same case whatever the user's locale is.
						switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
						{
							// No Typ is set here. The reader gets the slot index and FileNr rather
							// than a reference to the slot, and writes into the array itself.
							case "DRILLHOLE":
								{
									// The count is raised before the slot is written, so the new
									// entry sits at the index equal to the new count. The array
									// grows by 200 once the count passes Length minus 5. For
									// example, with Length 100 a count of 96 exceeds 95 and the
									// array is resized to 300, which keeps a few spare slots
									// beyond the last entry.
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									retValue = ReadDRILLHOLE(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
									// Lowering the count leaves the discarded slot's contents in
									// place. Only the count marks it unused, and the next element
									// overwrites it.
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "LINE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Typ 2 is written before ReadLINE, so the slot already
									// carries its kind. The reader receives a ref to the array
									// element, so its writes land directly in the array.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 2;

									retValue = ReadLINE(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "RECTANGLE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Typ 3 marks a rectangle and is set before the reader fills
									// the slot.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 3;

									retValue = ReadRECTANGLE(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "CIRCLE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
									
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 4;

									// CIRCLE and ARC share ReadCIRCLEARC. The name argument
									// together with Typ 4 or 5 is what tells the two kinds apart.
									retValue = ReadCIRCLEARC(reader, "CIRCLE", ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "ARC":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 5;

									retValue = ReadCIRCLEARC(reader, "ARC", ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "POLYLINE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 6;

									// ReadPOLYLINE is also used below for CURVE_INTERPOLATION,
									// CURVE_APPROXIMATION and D3DPOLYLINE. The element name passed
									// and the Typ (6 here, 14, 15 and 52 there) distinguish them.
									retValue = ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], "POLYLINE", ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "ENGRAVINGTEXT_MAX_EZ":
								{
									// False only when OldFontCount is above zero and
									// DAT.A.IsDrehBank is false. For example, OldFontCount 3 with
									// IsDrehBank false reads the element, while OldFontCount 0
									// always skips it.
									bool act_font_IsDrehbank = KOSY_UTILS.FontHandling.OldFontCount > 0 ? DAT.A.IsDrehBank : true;

									// When the test fails, the element is not consumed. The break
									// leaves the reader on its start tag, and the next Read steps
									// into its children, which then pass through this same switch.
									if (act_font_IsDrehbank == false)
									{
										// Fräsfont neu
										DAT.A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// The reader gets the slot index and file number and fills
										// the slot itself.
										retValue = ReadENGRAVINGTEXT_MAX_EZ(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
										// 2024_07_11 eigene Daten - benötigt Flag wg unsicherem Restinhalt
										if (DAT.A.DevFlagCADdateiInhalt && retValue)
										{
											// Checked only with DevFlagCADdateiInhalt on and a
											// true result. The count used here is the value after
											// any error decrement.
											if (A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler) DAT.A.File_Data[FileNr].FileContentFlag |= 0x0040; // Zähler
										}
									}
									break;
								}
							case "ENGRAVINGTEXT_MAX_MZ":
								{
									// Same font rule as for ENGRAVINGTEXT_MAX_EZ.
									bool act_font_IsDrehbank = KOSY_UTILS.FontHandling.OldFontCount > 0 ? DAT.A.IsDrehBank : true;

									if (act_font_IsDrehbank == false)
									{
										// Fräsfont neu
										DAT.A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// Same pattern as the single-line variant: index-based
										// reader, then the counter bit check.
										retValue = ReadENGRAVINGTEXT_MAX_MZ(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
										// 2024_07_11 eigene Daten - benötigt Flag wg unsicherem Restinhalt
										if (DAT.A.DevFlagCADdateiInhalt && retValue)
										{
											if (A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler) DAT.A.File_Data[FileNr].FileContentFlag |= 0x0040; // Zähler
										}
									}
									break;
								}
							case "ENGRAVINGTEXT":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// ReadEngravingtext fills the slot at the current count. Any
									// SubElement_ERROR is only acted on after the version fix-up
									// below.
									retValue = ReadEngravingtext(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
									// Alte Prg's vor Ver 8.06: neue Variable seit 2023 beachten
									if (DAT.A.File_Data[FileNr].ActFileVersion < 806) A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].GravurText.Winkel = A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Rechteck.Winkel1;
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									// 2024_07_11 eigene Daten - benötigt Flag wg unsicherem Restinhalt
									if (DAT.A.DevFlagCADdateiInhalt && retValue)
									{
										if (A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler) DAT.A.File_Data[FileNr].FileContentFlag |= 0x0040; // Zähler
									}
									break;
								}
							case "ENGRAVINGTEXTBOGEN":
								{
									// Read only while DevFlagGravurtextAmBogen is set. Otherwise
									// the element is left unconsumed in the same way as the
									// font-gated cases.
									if (DAT.A.DevFlagGravurtextAmBogen == true)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										retValue = ReadEngravingtextBogen(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }

										// 2024_07_11 eigene Daten - benötigt Flag wg unsicherem Restinhalt
										if (DAT.A.DevFlagCADdateiInhalt && retValue)
										{
											// Both arc engraving kinds set the same bit 0x0020, so
											// the flag does not tell the two formats apart.
											DAT.A.File_Data[FileNr].FileContentFlag |= 0x0020; // Gravurtext am Bogen
											if (DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler) DAT.A.File_Data[FileNr].FileContentFlag |= 0x0040; // Zähler
										}
									}
									break;
								}
							case "ENGRAVINGTEXTBOGENMAXEZ":
								{
									// Same gating on DevFlagGravurtextAmBogen as
									// ENGRAVINGTEXTBOGEN.
									if (DAT.A.DevFlagGravurtextAmBogen == true)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// ReadEngravingMaxEzBogen fills the slot by index, like
										// the other engraving readers.
										retValue = ReadEngravingMaxEzBogen(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
										// 2024_07_11 eigene Daten - benötigt Flag wg unsicherem Restinhalt
										if (DAT.A.DevFlagCADdateiInhalt && retValue)
										{
											DAT.A.File_Data[FileNr].FileContentFlag |= 0x0020; // Gravurtext am Bogen neues Format
											if (DAT.A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler) DAT.A.File_Data[FileNr].FileContentFlag |= 0x0040; // Zähler
										}
									}
									break;
								}

							case "POINT":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Typ 12 is set before ReadPOINT, which receives a ref to the
									// slot.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 12;

									// Unlike most cases, a true result here does not overwrite an
									// earlier false.
									if (!ReadPOINT(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR))
									{
										retValue = false;
									}
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "POINTLIST":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Typ 13 marks a point list. It follows the same
									// only-lower-retValue pattern as POINT.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 13;

									if (!ReadPOINTLIST(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR))
									{
										retValue = false;
									}
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "HORIZONTALDIMENSIONS":
								{
									// Dimension kinds, like the inscription kinds further down,
									// are read only while OldFontCount is above zero. Otherwise
									// the element stays unconsumed and its children pass through
									// this switch.
									if (KOSY_UTILS.FontHandling.OldFontCount > 0)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// HORIZONTALDIMENSIONS only lowers retValue, while the
										// vertical, sloping, angle and radius variants assign
										// their reader's result directly.
										if (!ReadDIMENSIONS(reader, "HORIZONTALDIMENSIONS", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR))
										{
											retValue = false;
										}
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "VERTICALDIMENSIONS":
								{
									if (KOSY_UTILS.FontHandling.OldFontCount > 0)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// All dimension kinds share ReadDIMENSIONS and differ only
										// in the element name passed.
										retValue = ReadDIMENSIONS(reader, "VERTICALDIMENSIONS", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "SLOPINGDIMENSIONS":
								{
									if (KOSY_UTILS.FontHandling.OldFontCount > 0)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										retValue = ReadDIMENSIONS(reader, "SLOPINGDIMENSIONS", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "OBLONGHOLE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Typ 17 is set before ReadOBLONGHOL fills the slot through
									// its ref.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 17;

									retValue = ReadOBLONGHOL(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "THREADEXTERNAL":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// The thread readers take the element name, slot index and
									// file number, and set up the slot themselves.
									retValue = ReadThreadExternal(reader, "THREADEXTERNAL", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "THREADINTERNAL":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									retValue = ReadThreadInternal(reader, "THREADINTERNAL", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "PARTINGOFF_GROOVING":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// The reader runs first.
									retValue = ReadPartingOffGrooving(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									// Typ 51 is written after ReadPartingOffGrooving returns, so
									// it replaces any Typ the reader may have put in the slot.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 51;
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "WORKPIECECHANGINGPOSITION":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Workpiece changing position and reference point readers take
									// index, file number and element name.
									retValue = ReadWorkpieceChangingPos(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, "WORKPIECECHANGINGPOSITION", ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "REFERENCEPOINT":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									retValue = ReadReferencePoint(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, "REFERENCEPOINT", ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "SYMBOL":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
									// Typ 31 is set before reading.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 31;

									// SYMBOL is the only case that forwards sk_sy_gr, so only
									// symbols can change that shared scaling state.
									retValue = ReadSymbol(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref sk_sy_gr, ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "THREAD":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
									// Typ 49 is set before ReadTHREAD, which takes the element
									// name and a ref to the slot.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 49;

									retValue = ReadTHREAD(reader, "THREAD", ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "ANGLEDIMENSIONING":
								{
									if (KOSY_UTILS.FontHandling.OldFontCount > 0)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// Angle dimensions use the same OldFontCount gate and
										// reader as the other dimension kinds.
										retValue = ReadDIMENSIONS(reader, "ANGLEDIMENSIONING", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "STL":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// After reading, the entry's current rotation and translation
									// are set to 0 and its scale to 1 on all three axes, so a
									// loaded model starts untransformed whatever ReadSTL left in
									// those fields. This happens before the error check.
									retValue = ReadSTL(reader, "STL", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Rotieren_IST_X=0;
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Rotieren_IST_Y=0;
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Rotieren_IST_Z=0;
                                    A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Verschieben_IST_X=0;
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Verschieben_IST_Y=0;
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Verschieben_IST_Z=0;
                                    A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Skalieren_IST_X = 1;
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Skalieren_IST_Y = 1;
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Skalieren_IST_Z = 1;
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "CURVE_INTERPOLATION":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									// Typ 14 and, below, Typ 15 and 52 mark the curve and 3D
									// polyline kinds that share ReadPOLYLINE.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 14;

									retValue = ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], "CURVE_INTERPOLATION", ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "CURVE_APPROXIMATION":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 15;

									retValue = ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], "CURVE_APPROXIMATION", ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "D3DPOLYLINE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 52;

									retValue = ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], "D3DPOLYLINE", ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "BITMAP":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
									// Typ 48 is set before ReadBITMAP, as for the other readers
									// that take a slot reference.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 48;

									retValue = ReadBITMAP(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], DAT.A.FileNr, ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "ELLIPSE":
								{
									A.File_Data[FileNr].CAD_Daten_Count++;
									// erweitern falls Array zu klein
									if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
									// Typ 18 is set before ReadELLIPSE, which gets the element
									// name and a ref to the slot.
									A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 18;

									retValue = ReadELLIPSE(reader, "ELLIPSE", ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
									if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									break;
								}
							case "INSCRIPTION_MAX_EZ":
								{
									// INSCRIPTION_MAX_EZ uses only the OldFontCount test.
									// INSCRIPTION_MAX_MZ below also requires IsDrehBank to be
									// false, so the two can be read under different settings.
									if (KOSY_UTILS.FontHandling.OldFontCount > 0)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										retValue = ReadINSCRIPTION_MAX_EZ(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "INSCRIPTION_MAX_MZ":
								{
									// Same combined font and IsDrehBank rule as the engraving text
									// variants.
									bool act_font_IsDrehbank = KOSY_UTILS.FontHandling.OldFontCount > 0 ? DAT.A.IsDrehBank : true;

									if (act_font_IsDrehbank == false)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										retValue = ReadINSCRIPTION_MAX_MZ(reader, DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "RADIUSDIMENSIONS":
								{
									if (KOSY_UTILS.FontHandling.OldFontCount > 0)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);

										// Radius dimensions share the OldFontCount gate and
										// ReadDIMENSIONS.
										retValue = ReadDIMENSIONS(reader, "RADIUSDIMENSIONS", DAT.A.File_Data[FileNr].CAD_Daten_Count, FileNr, ref SubElement_ERROR);
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									break;
								}
							case "NC_POINT":
								{
									// NC points are read only while DevFlagNcPunkt is on.
									if (DAT.A.DevFlagNcPunkt)
									{
										A.File_Data[FileNr].CAD_Daten_Count++;
										// erweitern falls Array zu klein
										if (DAT.A.File_Data[FileNr].CAD_Daten_Count > DAT.A.CAD_Daten[FileNr].Length - 5) System.Array.Resize(ref DAT.A.CAD_Daten[FileNr], DAT.A.CAD_Daten[FileNr].Length + 200);
										// The slot is tagged with Typ 200 before reading.
										A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count].Typ = 200; // NC-Punkt

										retValue = ReadNC_POINT(reader, ref A.CAD_Daten[FileNr][DAT.A.File_Data[FileNr].CAD_Daten_Count], ref SubElement_ERROR);
										// Bit 0x0010 depends only on DevFlagCADdateiInhalt and a
										// true result from ReadNC_POINT.
										if (DAT.A.DevFlagCADdateiInhalt && retValue) DAT.A.File_Data[FileNr].FileContentFlag |= 0x0010; // NCpunkt 
										if (SubElement_ERROR) { A.File_Data[FileNr].CAD_Daten_Count--; SubElement_ERROR = false; }
									}
									else
									{
										// The element is passed over with its children. The
										// following Read then goes on with the next sibling.
										reader.ReadSubtree().Close();
									}
									break;
								}

							default:
								{
									// For an unknown element, ReadSubtree().Close() moves the
									// reader to the element's end tag. Its children are therefore
									// never seen by this switch, and the next Read continues with
									// the next sibling.
									reader.ReadSubtree().Close();
									break;
								}


						}
						// Leaves the node-type switch; the EndPoint check below then runs.
						break;

					case XmlNodeType.EndElement:
						// Matched case-insensitively like the start tags. Closing tags of child
						// elements that were not consumed reach this case too, but they have other
						// names and are ignored.
						if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "CAD_DATA") EndPoint = true;
						break;

					// Whitespace and comments need no handling; the next Read moves past them.
					case XmlNodeType.Whitespace:
					case XmlNodeType.Comment:
						break;


					// Significant whitespace falls through to the default, so it and any other
					// node kind, such as text, are passed over with Skip.
					case XmlNodeType.SignificantWhitespace:

					default:
						reader.Skip();
						break;
				}
				// Leaves the loop right after the closing CAD_DATA tag, so the caller gets the
				// reader positioned on that tag.
				if (EndPoint) break;
			}
			// For an empty section this is true; otherwise it is whatever the last assignment
			// left.
			return retValue;
		}
		
        #endregion
	}
}
