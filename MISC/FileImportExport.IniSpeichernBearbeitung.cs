/*
 * Writes the machine configuration held in the static fields of DAT.A as nested XML elements. Each
 * private static method writes one top-level section (MEASURINGSYSTEM, TOOLCHANGER, TOOLMEASURE,
 * SPEED, ADDRESSING, MACHININGUNITS, U-AXIS, RELAYS) to the XmlWriter it is given. The leaf values
 * go through the INI_FILE_HANDLING.Xml helpers, and related per-axis or per-tool values are
 * grouped under an intermediate element. Each method closes every element it opens, so the writer
 * ends at the same depth it started. The methods share no state apart from reading DAT.A, and they
 * do not call one another, so the order of sections in the output follows the order they are
 * called in. Several sections check flags in DAT.A, so two saved files can have different
 * elements.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;


using DAT;



namespace MISC
{
	public partial class FileImportExport
	{
		/// <summary>
		/// Writes MEASURINGSYSTEM. It starts with two flat values, then writes six groups
		/// (Tolerance, Resolution, Mode, ReferenceMode, ControlRadius, MaxControlPath,
		/// ControlInterval), each holding one X, Y and Z child. Every group is closed before the
		/// next one opens; dropping one WriteEndElement would nest all later groups, and the
		/// sections written after this method, one level too deep.
		/// </summary>
		private static void SaveMeasuringSystem(XmlWriter writer)
		{
			// Stays open until the last WriteEndElement in the method, so all groups below become
			// its children.
			writer.WriteStartElement("MEASURINGSYSTEM");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Activated", DAT.A.InitWegmessJaNein);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "XYZ", DAT.A.InitWegmessXYZ);

			writer.WriteStartElement("Tolerance");
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "X", DAT.A.InitToleranzRadiusX);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Y", DAT.A.InitToleranzRadiusY);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Z", DAT.A.InitToleranzRadiusZ);
			writer.WriteEndElement();

			writer.WriteStartElement("Resolution");
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "X", DAT.A.InitAufloesungX);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Y", DAT.A.InitAufloesungY);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Z", DAT.A.InitAufloesungZ);
			writer.WriteEndElement();

			writer.WriteStartElement("Mode");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "X", DAT.A.InitModusX);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Y", DAT.A.InitModusY);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Z", DAT.A.InitModusZ);
			writer.WriteEndElement();

			writer.WriteStartElement("ReferenceMode");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "X", DAT.A.InitWegmessBezugsmodusX);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Y", DAT.A.InitWegmessBezugsmodusY);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Z", DAT.A.InitWegmessBezugsmodusZ);
			writer.WriteEndElement();

			writer.WriteStartElement("ControlRadius");
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "X", DAT.A.InitRegelRadiusX);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Y", DAT.A.InitRegelRadiusY);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Z", DAT.A.InitRegelRadiusZ);
			writer.WriteEndElement();

			writer.WriteStartElement("MaxControlPath");
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "X", DAT.A.InitMaxRegelstreckeX);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Y", DAT.A.InitMaxRegelstreckeY);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Z", DAT.A.InitMaxRegelstreckeZ);
			writer.WriteEndElement();

			writer.WriteStartElement("ControlInterval");
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "X", DAT.A.InitPruefIntervallX);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Y", DAT.A.InitPruefIntervallY);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Z", DAT.A.InitPruefIntervallZ);
			writer.WriteEndElement();

			// Closes MEASURINGSYSTEM; each inner group has already closed itself by this point.
			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes TOOLCHANGER. Every per-tool loop runs i from 1 to 20, so index 0 of
		/// DAT.A.ToolsPos and DAT.A.ToolsPosEinfach is never written. Both arrays must have at
		/// least 21 entries, or the indexer throws and the save stops inside an open element.
		/// Blocks that depend on DAT.A.DevFlagMagPos and DAT.A.IsDrehBank are left out entirely
		/// when the flag is false; they are not written as empty elements.
		/// </summary>
		private static void SaveToolChanger(XmlWriter writer)
		{
			writer.WriteStartElement("TOOLCHANGER");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Present", DAT.A.InitCheckWzWechsel);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ActiveTool", DAT.A.ActiveTool);
			// One counter is declared here and reused by every loop below; each loop resets it to
			// 1.
			int i;
			// MaxToolPositions and the ToolPosInMagazin group appear only when this flag is true.
			if (DAT.A.DevFlagMagPos) // tool magazin
			{
				INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxToolPositions", DAT.A.InitMaxMagazinPositionen);
				writer.WriteStartElement("ToolPosInMagazin");
				// Child names are built from the index, for example i = 3 gives "Tool3", which
				// holds DAT.A.ToolsPos[3].MagazinPos.
				for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Tool" + i.ToString(), DAT.A.ToolsPos[i].MagazinPos);
				writer.WriteEndElement();
			}

			// These four groups are written only when DAT.A.IsDrehBank is true; otherwise the
			// output goes straight on to ToolFileName.
			if (DAT.A.IsDrehBank)
			{
				writer.WriteStartElement("ToolSizes");
				for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Tool" + i.ToString(), DAT.A.ToolsPos[i].Size);
				writer.WriteEndElement();

				writer.WriteStartElement("ToolLengths");
				for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Tool" + i.ToString(), DAT.A.ToolsPos[i].Length);
				writer.WriteEndElement();

				writer.WriteStartElement("ToolName");
				// Children in this group carry the group's own prefix (ToolName1 … ToolName20),
				// unlike ToolSizes and ToolLengths, whose children are Tool1 … Tool20.
				for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteTextElement(writer, "ToolName" + i.ToString(), DAT.A.ToolsPos[i].Name);
				writer.WriteEndElement();

				writer.WriteStartElement("ToolWidth");
				// This group uses the ToolWidth1 … ToolWidth20 prefix, which matches its group
				// name.
				for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ToolWidth" + i.ToString(), DAT.A.ToolsPos[i].Width);
				writer.WriteEndElement();
			}

			// Written whatever the flags above are set to; each of the 20 entries is a text
			// element named ToolFileName1 … ToolFileName20.
			writer.WriteStartElement("ToolFileName");
			for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteTextElement(writer, "ToolFileName" + i.ToString(), DAT.A.ToolsPos[i].FileName);
			writer.WriteEndElement();

			// This group and the next two read DAT.A.ToolsPosEinfach instead of ToolsPos and are
			// always written, with children named Tool1 … Tool20.
			writer.WriteStartElement("ToolSizeSimple");
			for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Tool" + i.ToString(), DAT.A.ToolsPosEinfach[i].Size);
			writer.WriteEndElement();

			writer.WriteStartElement("ToolLengthSimple");
			for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Tool" + i.ToString(), DAT.A.ToolsPosEinfach[i].Length);
			writer.WriteEndElement();

			writer.WriteStartElement("ToolNameSimple");
			// Unlike ToolName above, the children here are named Tool1 … Tool20 and do not take
			// the group's prefix.
			for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Tool" + i.ToString(), DAT.A.ToolsPosEinfach[i].Name);
			writer.WriteEndElement();

			// These single values are written directly under TOOLCHANGER, outside any group.
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ReferenzToolZWert", DAT.A.TE_WzL_ReferenzAntastZWert);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ReferenzToolLang", DAT.A.TE_WzL_RefWerkzeugsLaenge);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TEWzLAbstandZ", DAT.A.InitATLD_AbstandZ);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TEWzLOhneReferenzlaufZ", DAT.A.ATLD_OhneReferenzlaufZ);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TEWzLOhneAusspannpos", DAT.A.ATLD_OhneAusspannpos);

			// The extended flag is written as it is. The simple flag below depends on it.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FixedToolCorrection", DAT.A.InitCheckWzKorrErw_aktiv);
			// When extended correction is active, FixedToolCorrectionSimple is forced to false, so
			// both flags are never true together in the file. For example, Erw = true and Einf =
			// true gives FixedToolCorrection true and FixedToolCorrectionSimple false. If Erw =
			// false, the stored Einf value is written.
			if (DAT.A.InitCheckWzKorrErw_aktiv) INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FixedToolCorrectionSimple", false);
			else INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FixedToolCorrectionSimple", DAT.A.InitCheckWzKorrEinf_aktiv);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ToolsTolerance", DAT.A.InitToolsTolerance);
			//----U AXIS POS----------------------------------------------
			writer.WriteStartElement("UPos");
			// Per-tool U positions UPos1 … UPos20, taken from ToolsPos like the groups above, and
			// written whatever DAT.A.IsDrehBank is set to.
			for (i = 1; i < 21; ++i) INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "UPos" + i.ToString(), DAT.A.ToolsPos[i].UPos);
			writer.WriteEndElement();
			// Two single values follow the UPos group, still inside TOOLCHANGER.
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "UPosFor", DAT.A.AddToUPos);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "UPosBack", DAT.A.SubFromUPos);
			// Closes TOOLCHANGER, which was opened at the top of the method.
			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes TOOLMEASURE as a flat list of values with no nested groups. One child depends on
		/// a flag.
		/// </summary>
		private static void SaveToolMeasure(XmlWriter writer)
		{
			writer.WriteStartElement("TOOLMEASURE");
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TLRefX", DAT.A.WLRefX);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TLRefY", DAT.A.WLRefY);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TLRefZ", DAT.A.WLRefZ);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TLAbsZOld", DAT.A.WLAbsZAlt);
			// The element named ToolWidth takes its value from DAT.A.WLAbsXAlt.
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ToolWidth", DAT.A.WLAbsXAlt);

			// The element named ToolMeasured takes its value from DAT.A.NoToolMeasured.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ToolMeasured", DAT.A.NoToolMeasured);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ToolMeasureMode", DAT.A.InitToolMeasureMode);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Checked", DAT.A.InitCheckWZL);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TLMopener", DAT.A.InitWzL_istOeffner);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "CheckToolTolerance", DAT.A.InitWzL_CheckTolerance);
			// TouchSensorOpener is written only when DAT.A.DevFlagAntastSensorWaehlbar is true;
			// otherwise the element is absent.
			if (DAT.A.DevFlagAntastSensorWaehlbar) INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TouchSensorOpener", DAT.A.InitAbtasterIstOeffner);

			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes SPEED. It contains a Speedfactor group with an AllAxes value plus nine per-axis
		/// factors, flat ramp and cursor values, then G00Max, G01Max, FadingOutAngle and Override
		/// groups. Every value is written without conditions, so this section always has the same
		/// shape.
		/// </summary>
		private static void SaveSpeed(XmlWriter writer)
		{
			writer.WriteStartElement("SPEED");

			writer.WriteStartElement("Speedfactor");
			// AllAxes is a separate value from the per-axis factors that follow. The axis order
			// here is X, Y, Z, A, B, U, V, W, C.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "AllAxes", DAT.A.BremsFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "X", DAT.A.BremsXFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Y", DAT.A.BremsYFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Z", DAT.A.BremsZFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "A", DAT.A.BremsAFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "B", DAT.A.BremsBFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "U", DAT.A.BremsUFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "V", DAT.A.BremsVFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "W", DAT.A.BremsWFaktorInit);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "C", DAT.A.BremsCFaktorInit);
			writer.WriteEndElement();

			// These ramp, waiting-time and cursor-correction values sit directly under SPEED,
			// between the Speedfactor and G00Max groups.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Ramp", DAT.A.InitKosyRampe);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RampStart", DAT.A.InitKosyRampeStart);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RampZ", DAT.A.InitZRampe);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RampStartZ", DAT.A.InitZRampeStart);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "UserDefinedRamp", DAT.A.UserDefinedRampe);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "WaitingTimeRamp", DAT.A.InitWarteZeitRampe);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "UseVGZActive", DAT.A.InitUseVGZActive);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "CorrFactorCursorX", DAT.A.InitKorrFaktorCursorBetriebX);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "CorrFactorCursorY", DAT.A.InitKorrFaktorCursorBetriebY);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "CorrFactorCursorZ", DAT.A.InitKorrFaktorCursorBetriebZ);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "UserDefinedRampZ", DAT.A.UserDefinedRampeZ);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "WaitingTimeRampZ", DAT.A.InitWarteZeitRampeZ);

			writer.WriteStartElement("G00Max");
			// Children are keyed by axis count: Axis1 is singular, while Axes2 … Axes4 are plural.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axis1", DAT.A.InitVG00Max1Achs);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axes2", DAT.A.InitVG00Max2Achs);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axes3", DAT.A.InitVG00Max3Achs);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axes4", DAT.A.InitVG00Max4Achs);
			writer.WriteEndElement();

			writer.WriteStartElement("G01Max");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axis1", DAT.A.InitVG01Max1Achs);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axes2", DAT.A.InitVG01Max2Achs);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axes3", DAT.A.InitVG01Max3Achs);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Axes4", DAT.A.InitVG01Max4Achs);
			// The circle limit is a fifth child of G01Max and is written before that group is
			// closed; G00Max has no such entry.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "circle", DAT.A.InitVGKreisMax);

			writer.WriteEndElement();

			writer.WriteStartElement("FadingOutAngle");
			// Start and End use the WithAttribute helper, while Factor and Feed use
			// WithSimpleAttribute.
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Start", DAT.A.InitWinkel45Min);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "End", DAT.A.InitWinkel45Max);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Factor", DAT.A.InitWinkel45Faktor);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Feed", DAT.A.InitWinkel45VG);
			writer.WriteEndElement();

			writer.WriteStartElement("Override");
			// Feed override and speed override each get an activation flag and a percent value;
			// FeedFreqJump belongs only to the feed side.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FeedActivated", DAT.A.InitOverrideAktiviert);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FeedPercent", DAT.A.InitOverrideProzent);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FeedFreqJump", DAT.A.InitOverrideFrequenzSprung);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "SpeedActivated", DAT.A.InitOverridePwmAktiviert);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "SpeedPercent", DAT.A.InitOverridePwmProzent);
			writer.WriteEndElement();

			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes ADDRESSING. The Slaves group maps fixed indices 0 … 12 of DAT.A.InitAdresse to
		/// named children, so the array must hold at least 13 entries. The configuration values
		/// that follow sit directly under ADDRESSING.
		/// </summary>
		private static void SaveAddressing(XmlWriter writer)
		{
			writer.WriteStartElement("ADDRESSING");

			writer.WriteStartElement("Slaves");
			// The index order is not the axis order used elsewhere. Index 3 is U, 4 is C, 5 is A
			// and 6 is B; 7 is Relais; 8–10 are ParallelX/Y/Z; 11 is V and 12 is W.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "X", DAT.A.InitAdresse[0]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Y", DAT.A.InitAdresse[1]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Z", DAT.A.InitAdresse[2]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "U", DAT.A.InitAdresse[3]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "C", DAT.A.InitAdresse[4]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "A", DAT.A.InitAdresse[5]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "B", DAT.A.InitAdresse[6]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Relais", DAT.A.InitAdresse[7]);
			// Inside Slaves, ParallelX/Y/Z hold entries 8–10 of InitAdresse.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelX", DAT.A.InitAdresse[8]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelY", DAT.A.InitAdresse[9]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelZ", DAT.A.InitAdresse[10]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "V", DAT.A.InitAdresse[11]);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "W", DAT.A.InitAdresse[12]);
			writer.WriteEndElement();

			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Configuration", DAT.A.InitBelegungsart);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "StandardType", DAT.A.InitStandardTyp);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelXYZ", DAT.A.InitParallelXYZ);
			// These ParallelX/Y/Z elements sit directly under ADDRESSING and hold InitParallelAdd
			// values. They are separate from the same-named children of Slaves above and can be
			// told apart only by nesting level.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelX", DAT.A.InitParallelAddX);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelY", DAT.A.InitParallelAddY);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ParallelZ", DAT.A.InitParallelAddZ);

			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes MACHININGUNITS. It contains the unit type, the C-Axis and HighPowerC-Axis groups,
		/// four spindle groups read from DAT.A.BaeValuesInit, Scan settings, two extruder groups
		/// and the two macro flags. Each group is closed before the next one starts, and the last
		/// WriteEndElement closes the section itself.
		/// </summary>
		private static void SaveMachiningUnits(XmlWriter writer)
		{
			writer.WriteStartElement("MACHININGUNITS");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Type", DAT.A.InitIndexBAE);

			writer.WriteStartElement("C-Axis");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Activated", DAT.A.InitCAxisActivated);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Mode", DAT.A.InitCAxisMode);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TransmissionMotor", DAT.A.InitCAxisMotor);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", DAT.A.InitCAxisSpindel);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", DAT.A.InitSchritteProUmdrehungCAchsenMotor);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Encoder", DAT.A.InitEncoderCAxis);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRpmCAxis", DAT.A.InitMaxDrehzahlCAchse);

			writer.WriteEndElement();

			writer.WriteStartElement("HighPowerC-Axis");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Activated", DAT.A.InitServoCAxisActivated);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Ramp", DAT.A.InitServoRampe);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "EmergencyRamp", DAT.A.InitServoRampeNothalt);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Direction", DAT.A.InitCheckRichtungHPC);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRpmServo", DAT.A.InitVGDrehenMaxServoC);

			writer.WriteEndElement();

			writer.WriteStartElement("HighSpeedSpindle");
			// DAT.A.BaeValuesInit is indexed by a MachineType value cast to int, so the array must
			// reach the largest of the four MachineType members used below.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].DrehzahlMin);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].DrehzahlMax);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MinVoltage", DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].SpannungMin);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MaxVoltage", DAT.A.BaeValuesInit[(int)MachineType.HighSpeedSpindle].SpannungMax);
			writer.WriteEndElement();

			writer.WriteStartElement("ThreePhaseSpindle");
			// The group written as ThreePhaseSpindle reads the MachineType.property_4kWSpindle
			// entry.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].DrehzahlMin);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].DrehzahlMax);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MinVoltage", DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].SpannungMin);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MaxVoltage", DAT.A.BaeValuesInit[(int)MachineType.property_4kWSpindle].SpannungMax);
			writer.WriteEndElement();

			writer.WriteStartElement("Osada");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].DrehzahlMin);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].DrehzahlMax);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MinVoltage", DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].SpannungMin);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MaxVoltage", DAT.A.BaeValuesInit[(int)MachineType.OsadaSpindle].SpannungMax);
			writer.WriteEndElement();

			writer.WriteStartElement("BLDCmotor");
			// BLDCmotor has the same four values as the other spindle groups plus EncoderLoops and
			// InterruptLoops.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MinRevs", DAT.A.BaeValuesInit[(int)MachineType.BLDCmotor].DrehzahlMin);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRevs", DAT.A.BaeValuesInit[(int)MachineType.BLDCmotor].DrehzahlMax);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MinVoltage", DAT.A.BaeValuesInit[(int)MachineType.BLDCmotor].SpannungMin);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "MaxVoltage", DAT.A.BaeValuesInit[(int)MachineType.BLDCmotor].SpannungMax);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "EncoderLoops", DAT.A.BaeValuesInit[(int)MachineType.BLDCmotor].EncoderLoops);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "InterruptLoops", DAT.A.BaeValuesInit[(int)MachineType.BLDCmotor].InterruptLoops);
			writer.WriteEndElement();

			writer.WriteStartElement("Scan");
			// PicExtension is written as a text element; ScanSpeed uses the attribute helper.
			INI_FILE_HANDLING.Xml.WriteTextElement(writer, "PicExtension", DAT.A.S3D_InitPicExtension);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ScanSpeed", DAT.A.S3D_InitScanSpeed);
			writer.WriteEndElement();

			writer.WriteStartElement("Extruder_Typ12");
			// The Extruder_Typ12 element is always written, but SlicerVersion appears in it only
			// when DAT.A.DevFlagSlicer_2 is true.
			if (DAT.A.DevFlagSlicer_2) INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "SlicerVersion", DAT.A.InitSTL3Dslice.SlicerVersion);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "WayForward", DAT.A.InitDruckParams.WegVordruecken);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "WayReverse", DAT.A.InitDruckParams.WegZurueckziehen);
			writer.WriteEndElement();

			writer.WriteStartElement("Extruder_Typ20");
			// AD_ON and AD_OFF are read from AD_TempOK and AD_TempNotOK in DAT.A.InitDruckParams,
			// the same object the Typ12 group reads from.
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "AD_ON", DAT.A.InitDruckParams.AD_TempOK);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "AD_OFF", DAT.A.InitDruckParams.AD_TempNotOK);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "WaitingTime_1", DAT.A.InitDruckParams.WaitingTime_1);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "WaitingTime_2", DAT.A.InitDruckParams.WaitingTime_2);
			writer.WriteEndElement();

			// BAEMAKROSTART and BAEMAKROSTOP are written in both branches, so the elements are
			// always present. Only when DAT.A.NCCADVERSION is above 2 do they carry the
			// MakroManagerInit values. For example, with NCCADVERSION = 2 both are written as
			// false, whatever BAEstartActive and BAEstopActive hold.
			if (DAT.A.NCCADVERSION > 2)
			{
				INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "BAEMAKROSTART", DAT.A.MakroManagerInit.BAEstartActive);
				INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "BAEMAKROSTOP", DAT.A.MakroManagerInit.BAEstopActive);
			}
			else
			{
				INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "BAEMAKROSTART", false);
				INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "BAEMAKROSTOP", false);
			}

			// Closes MACHININGUNITS; the two macro flags above are its direct children, not part
			// of a group.
			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes U-AXIS: flat motor and transmission values first, then a ServoMotor group and a
		/// SteppingMotor group. Nothing here is conditional.
		/// </summary>
		private static void SaveUaxis(XmlWriter writer)
		{
			writer.WriteStartElement("U-AXIS");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "UAxisMotor", DAT.A.InitUAxisAntriebsmotor);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Option", DAT.A.InitOptionsU);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Position", DAT.A.InitDrehAchsOrientierung);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Checked", DAT.A.InitCheckUAchse);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TransmissionMotor", DAT.A.InitUAxisMotor);
			INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TransmissionSpindle", DAT.A.InitUAxisSpindel);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "StepsPerRevolution", DAT.A.InitSchritteProUmdrehungUAchsenMotor);

			// Emergency ramp, direction and zero-crossing settings are grouped under ServoMotor.
			writer.WriteStartElement("ServoMotor");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "EmergencyRamp", DAT.A.InitServoRampeNothaltUAxis);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Direction", DAT.A.InitCheckRichtungHPU);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ZeroCrossingServo", DAT.A.InitCheckNulldServoUEncoder);
			writer.WriteEndElement();

			// SteppingMotor holds the ramp values and MaxRpm, and also MaxRpmServo from
			// InitVGDrehenMaxServoU.
			writer.WriteStartElement("SteppingMotor");
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Ramp", DAT.A.InitURampe);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RampStart", DAT.A.InitURampeStart);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRpm", DAT.A.InitVGDrehenMaxU);
			INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MaxRpmServo", DAT.A.InitVGDrehenMaxServoU);
			writer.WriteEndElement();

			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes RELAYS with eight RELAY children. Each child holds its 1-based Number and a
		/// Remark taken from the 0-based DAT.A.InitRelaisText. For example, i = 1 writes Number 1
		/// with InitRelaisText[0], and i = 8 reads InitRelaisText[7].
		/// </summary>
		private static void SaveRelays(XmlWriter writer)
		{
			writer.WriteStartElement("RELAYS");
#pragma warning disable CC0045
			// Any exception inside the loop, for example from an InitRelaisText with fewer than
			// eight entries, ends relay output at that point and is discarded. The method then
			// continues to the WriteEndElement below rather than passing the failure up.
			try
			{
				// The bound is inclusive (i <= 8), unlike the tool loops above, which stop before
				// 21.
				for (int i = 1; i <= 8; ++i)
				{
					writer.WriteStartElement("RELAY");
					INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Number", i);
					INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Remark", DAT.A.InitRelaisText[i - 1]);
					writer.WriteEndElement();
				}
			}
			catch
			{
			}
#pragma warning restore CC0045

			// Runs whether or not the loop finished, and closes the element that is innermost at
			// that point.
			writer.WriteEndElement();
		}
	}
}
