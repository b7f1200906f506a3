/*
 * Pastes CAD entities from an XML stream into the per-file entity array A.CAD_Daten[FileNr],
 * stopping at the closing CAD_DATA tag. PasteCAD_DATA dispatches each element by its upper-cased
 * name to a type-specific reader. Every recognised element first reserves a slot through
 * AddCadEntry, which increments File_Data[FileNr].CAD_Daten_Count and grows the array, and then
 * passes through DiscardCadEntry, which gives the slot back when the reader set the discard flag.
 * The count is therefore both the number of entries and the index of the newest one, and
 * MarkCounterText and MarkArcText read the entry at that index to set bits in FileContentFlag.
 * Unrecognised elements are skipped together with their subtree.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using DAT;
using INI_FILE_HANDLING;
using KOSY_UTILS;
using STRUDAT;
using DEV_UTILS;

namespace MISC
{
	public partial class FileImportExport
	{
		/// <summary>
		/// Reads from the reader's current position until the CAD_DATA end tag or the end of input,
		/// adding one entry per recognised element. result starts true. Most cases assign the
		/// reader's return value to it, so it reflects the last such element, while POINT,
		/// POINTLIST and HORIZONTALDIMENSIONS can only set it to false. sk_sy_gr is handed only to
		/// ReadSymbol, by ref, so that reader can change the caller's value.
		/// </summary>
		public static bool PasteCAD_DATA(XmlReader reader, int FileNr, ref STRUDAT.Strukturen.SKALIEREN_SYMBOL_GROESSE sk_sy_gr)
		{
			bool result = true;
			bool endReached = false;
			// Shared with every reader, which sets it to ask for its entry to be dropped.
			// DiscardCadEntry resets it to false after each element.
			bool discard = false;
			// When content flags are enabled, FileContentFlag is cleared first, so only bits set
			// during this paste remain: 16 for NC points, 32 for arc texts, 64 for counter texts.
			if (A.DevFlagCADdateiInhalt)
			{
				A.File_Data[FileNr].FileContentFlag = 0;
			}
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
				case XmlNodeType.Element:
				{
					// Upper-casing with the invariant culture makes tag matching case-insensitive
					// and independent of the current locale.
					string elementName = reader.Name.ToUpper(CultureInfo.InvariantCulture);
					int index;
					switch (elementName)
					{
					case "DRILLHOLE":
						// The slot is reserved before reading, so index equals the new
						// CAD_Daten_Count. DiscardCadEntry must follow to undo the reservation if
						// the reader set discard. No Typ is written here; ReadDRILLHOLE receives
						// index and FileNr instead of the entry itself.
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadDRILLHOLE(reader, index, FileNr, ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "LINE":
						index = FileImportExport.AddCadEntry(FileNr);
						// Typ is set before the reader runs. The entry is passed by ref, so the
						// reader fills the slot in the array directly.
						A.CAD_Daten[FileNr][index].Typ = 2;
						result = FileImportExport.ReadLINE(reader, ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "RECTANGLE":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 3;
						result = FileImportExport.ReadRECTANGLE(reader, ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "CIRCLE":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 4;
						result = FileImportExport.ReadCIRCLEARC(reader, "CIRCLE", ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "ARC":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 5;
						result = FileImportExport.ReadCIRCLEARC(reader, "ARC", ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "POLYLINE":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 6;
						result = FileImportExport.ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][index], "POLYLINE", ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "ENGRAVINGTEXT_MAX_EZ":
						// When a gated case fails its condition, the element is not skipped. The
						// loop goes on into its child nodes, which then run through this switch
						// like top-level ones.
						if (FontHandling.OldFontCount > 0 && !A.IsDrehBank)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadENGRAVINGTEXT_MAX_EZ(reader, index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
							// Runs after DiscardCadEntry, so it inspects whichever entry the count
							// points to at that moment.
							FileImportExport.MarkCounterText(FileNr, result);
						}
						break;
					case "ENGRAVINGTEXT_MAX_MZ":
						if (FontHandling.OldFontCount > 0 && !A.IsDrehBank)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadENGRAVINGTEXT_MAX_MZ(reader, index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
							FileImportExport.MarkCounterText(FileNr, result);
						}
						break;
					case "ENGRAVINGTEXT":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadEngravingtext(reader, index, FileNr, ref discard);
						// For files with ActFileVersion below 806, the text angle is copied from
						// Rechteck.Winkel1 of the entry at CAD_Daten_Count. This happens before
						// the discard check.
						if (A.File_Data[FileNr].ActFileVersion < 806)
						{
							A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].GravurText.Winkel = A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].Rechteck.Winkel1;
						}
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						FileImportExport.MarkCounterText(FileNr, result);
						break;
					// Arc texts are read only when DevFlagGravurtextAmBogen is set. MarkArcText
					// then records them in FileContentFlag.
					case "ENGRAVINGTEXTBOGEN":
						if (A.DevFlagGravurtextAmBogen)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadEngravingtextBogen(reader, index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
							FileImportExport.MarkArcText(FileNr, result);
						}
						break;
					case "ENGRAVINGTEXTBOGENMAXEZ":
						if (A.DevFlagGravurtextAmBogen)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadEngravingMaxEzBogen(reader, index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
							FileImportExport.MarkArcText(FileNr, result);
						}
						break;
					case "POINT":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 12;
						if (!FileImportExport.ReadPOINT(reader, ref A.CAD_Daten[FileNr][index], ref discard))
						{
							result = false;
						}
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "POINTLIST":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 13;
						if (!FileImportExport.ReadPOINTLIST(reader, ref A.CAD_Daten[FileNr][index], ref discard))
						{
							result = false;
						}
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					// Dimensions, like the inscription and max-text elements, are read only while
					// FontHandling.OldFontCount is positive.
					case "HORIZONTALDIMENSIONS":
						if (FontHandling.OldFontCount > 0)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							if (!FileImportExport.ReadDIMENSIONS(reader, "HORIZONTALDIMENSIONS", index, FileNr, ref discard))
							{
								result = false;
							}
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "VERTICALDIMENSIONS":
						if (FontHandling.OldFontCount > 0)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadDIMENSIONS(reader, "VERTICALDIMENSIONS", index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "SLOPINGDIMENSIONS":
						if (FontHandling.OldFontCount > 0)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadDIMENSIONS(reader, "SLOPINGDIMENSIONS", index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "OBLONGHOLE":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 17;
						result = FileImportExport.ReadOBLONGHOL(reader, ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "THREADEXTERNAL":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadThreadExternal(reader, "THREADEXTERNAL", index, FileNr, ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "THREADINTERNAL":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadThreadInternal(reader, "THREADINTERNAL", index, FileNr, ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "PARTINGOFF_GROOVING":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadPartingOffGrooving(reader, ref A.CAD_Daten[FileNr][index], ref discard);
						// Typ is set after the reader here, so 51 holds regardless of what the
						// reader wrote to Typ.
						A.CAD_Daten[FileNr][index].Typ = 51;
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "WORKPIECECHANGINGPOSITION":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadWorkpieceChangingPos(reader, index, FileNr, "WORKPIECECHANGINGPOSITION", ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "REFERENCEPOINT":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadReferencePoint(reader, index, FileNr, "REFERENCEPOINT", ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "SYMBOL":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 31;
						result = FileImportExport.ReadSymbol(reader, ref A.CAD_Daten[FileNr][index], ref sk_sy_gr, ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "THREAD":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 49;
						result = FileImportExport.ReadTHREAD(reader, "THREAD", ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "ANGLEDIMENSIONING":
						if (FontHandling.OldFontCount > 0)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadDIMENSIONS(reader, "ANGLEDIMENSIONING", index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "STL":
						index = FileImportExport.AddCadEntry(FileNr);
						result = FileImportExport.ReadSTL(reader, "STL", index, FileNr, ref discard);
						// After reading, the entry at CAD_Daten_Count gets its current rotation
						// and translation reset to 0 and its scale to 1 on each axis.
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Rotieren_IST_X = 0f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Rotieren_IST_Y = 0f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Rotieren_IST_Z = 0f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Verschieben_IST_X = 0f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Verschieben_IST_Y = 0f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Verschieben_IST_Z = 0f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Skalieren_IST_X = 1f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Skalieren_IST_Y = 1f;
						A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].STL.STL_Skalieren_IST_Z = 1f;
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "CURVE_INTERPOLATION":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 14;
						// ReadPOLYLINE serves polylines, both curve kinds and 3D polylines. Each
						// is told apart by the tag name passed along and by Typ (6, 14, 15 or 52),
						// which is set beforehand.
						result = FileImportExport.ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][index], "CURVE_INTERPOLATION", ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "CURVE_APPROXIMATION":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 15;
						result = FileImportExport.ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][index], "CURVE_APPROXIMATION", ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "D3DPOLYLINE":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 52;
						result = FileImportExport.ReadPOLYLINE(reader, ref A.CAD_Daten[FileNr][index], "D3DPOLYLINE", ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "BITMAP":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 48;
						result = FileImportExport.ReadBITMAP(reader, ref A.CAD_Daten[FileNr][index], A.FileNr, ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "ELLIPSE":
						index = FileImportExport.AddCadEntry(FileNr);
						A.CAD_Daten[FileNr][index].Typ = 18;
						result = FileImportExport.ReadELLIPSE(reader, "ELLIPSE", ref A.CAD_Daten[FileNr][index], ref discard);
						FileImportExport.DiscardCadEntry(FileNr, ref discard);
						break;
					case "INSCRIPTION_MAX_EZ":
						if (FontHandling.OldFontCount > 0)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadINSCRIPTION_MAX_EZ(reader, index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "INSCRIPTION_MAX_MZ":
						if (FontHandling.OldFontCount > 0 && !A.IsDrehBank)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadINSCRIPTION_MAX_MZ(reader, index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "RADIUSDIMENSIONS":
						if (FontHandling.OldFontCount > 0)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							result = FileImportExport.ReadDIMENSIONS(reader, "RADIUSDIMENSIONS", index, FileNr, ref discard);
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						break;
					case "NC_POINT":
						// Without DevFlagNcPunkt, NC_POINT jumps to default and is skipped with
						// its subtree, unlike the other gated cases.
						if (A.DevFlagNcPunkt)
						{
							index = FileImportExport.AddCadEntry(FileNr);
							A.CAD_Daten[FileNr][index].Typ = 200;
							result = FileImportExport.ReadNC_POINT(reader, ref A.CAD_Daten[FileNr][index], ref discard);
							if (A.DevFlagCADdateiInhalt && result)
							{
								// Bit 16 is set only for a successfully read NC point.
								A.File_Data[FileNr].FileContentFlag = (A.File_Data[FileNr].FileContentFlag | 16);
							}
							FileImportExport.DiscardCadEntry(FileNr, ref discard);
						}
						else
						{
							goto default;
						}
						break;
					// The copied entries lie inside CAD_DATA, so it is entered, not skipped.
					case "CAD_DATA":
						break;
					default:
						// An empty element has no children and no end tag, so there is nothing to
						// skip.
						if (!reader.IsEmptyElement)
						{
							// Reads until the depth falls back to the element's own depth, which
							// is its end tag. That end tag is consumed here and never reaches the
							// EndElement case. Example: for an element at depth 2 with children at
							// depth 3, the loop stops on its end tag at depth 2.
							int skipDepth = reader.Depth;
							while (reader.Read() && reader.Depth > skipDepth)
							{
							}
						}
						break;
					}
					break;
				}
				case XmlNodeType.EndElement:
					// Only the closing CAD_DATA ends the loop; other end tags are ignored. If the
					// input runs out first, reader.Read() returns false and the loop ends anyway.
					if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "CAD_DATA")
					{
						endReached = true;
					}
					break;
				case XmlNodeType.Comment:
				case XmlNodeType.Whitespace:
					break;
				default:
					// Other node kinds, such as text or CDATA, are passed over with Skip.
					reader.Skip();
					break;
				}
				if (endReached)
				{
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Increments the count and returns it as the new entry's index. The array grows by 200
		/// once the count exceeds Length - 5, which keeps at least four spare slots. For example,
		/// with Length 100 a count of 95 stays, while 96 is greater than 95 and resizes the array
		/// to 300. Callers take their ref to the slot only after this returns, so the ref points
		/// into the resized array.
		/// </summary>
		private static int AddCadEntry(int FileNr)
		{
			A.File_Data[FileNr].CAD_Daten_Count = A.File_Data[FileNr].CAD_Daten_Count + 1;
			if (A.File_Data[FileNr].CAD_Daten_Count > A.CAD_Daten[FileNr].Length - 5)
			{
				Array.Resize<STRUDAT.Strukturen.CAD_DATEN>(ref A.CAD_Daten[FileNr], A.CAD_Daten[FileNr].Length + 200);
			}
			return A.File_Data[FileNr].CAD_Daten_Count;
		}

		/// <summary>
		/// When discard is set, drops the newest entry by decrementing the count. Its data stays in
		/// the array until the next AddCadEntry hands the slot out again. discard is then cleared
		/// so the next element starts unflagged. Does nothing when discard is false.
		/// </summary>
		private static void DiscardCadEntry(int FileNr, ref bool discard)
		{
			if (discard)
			{
				A.File_Data[FileNr].CAD_Daten_Count = A.File_Data[FileNr].CAD_Daten_Count - 1;
				discard = false;
			}
		}

		/// <summary>
		/// Sets bit 64 only when content flags are enabled, the read succeeded, and the entry at
		/// CAD_Daten_Count is an engraving text with a counter.
		/// </summary>
		private static void MarkCounterText(int FileNr, bool result)
		{
			if (A.DevFlagCADdateiInhalt && result && A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler)
			{
				A.File_Data[FileNr].FileContentFlag = (A.File_Data[FileNr].FileContentFlag | 64);
			}
		}

		/// <summary>
		/// For arc texts, sets bit 32 on any successful read, plus bit 64 when that entry has a
		/// counter. Bits are ORed in, so flags from earlier elements are kept.
		/// </summary>
		private static void MarkArcText(int FileNr, bool result)
		{
			if (A.DevFlagCADdateiInhalt && result)
			{
				A.File_Data[FileNr].FileContentFlag = (A.File_Data[FileNr].FileContentFlag | 32);
				if (A.CAD_Daten[FileNr][A.File_Data[FileNr].CAD_Daten_Count].GravurText.GravurtextMitZaehler)
				{
					A.File_Data[FileNr].FileContentFlag = (A.File_Data[FileNr].FileContentFlag | 64);
				}
			}
		}
	}
}
