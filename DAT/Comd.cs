using System;
using System.IO.Ports;
using Microsoft.Win32;
using System.Windows.Forms;

namespace DAT
{
    /// <summary>
    /// Each capability is one bit of ControlProps, so several options can be set at once. A bit is
    /// tested by masking, for example (ControlProps &amp; conIF4) != 0.
    /// </summary>
    public class COMD
    {
		// Steuermöglichkeiten:
		public const UInt32 conDrehen				= 0x00000001;  // Bit 0 gesetzt = Vorhanden
		public const UInt32 conTRegler				= 0x00000002;  // Bit 1 gesetzt = Vorhanden
		public const UInt32 conIF4					= 0x00000004;  //	Bit 2 gesetzt = Vorhanden
		public const UInt32 conSchrittKontr			= 0x00000008;  //	Bit 3 gesetzt = Vorhanden
		public const UInt32 conIF41					= 0x00000010;  //	Bit 4 gesetzt = Vorhanden
		/// <summary>
		/// Unlike the other flags, this bit carries a state: it is set when KOSY1 is active and
		/// clear when it is not.
		/// </summary>
		public const UInt32 conKosy1				= 0x00000020;  //	Bit 5 gesetzt = KOSY1 aktiv,	Bit 5 NOT gesetzt = KOSY1 NICHT aktiv 
		public const UInt32 conSlowMotion			= 0x00000040;  //	Bit 6 gesetzt = Vorhanden
		public const UInt32 conTastStep				= 0x00000080;  //	Bit 7 gesetzt = Vorhanden
		public const UInt32 conSpecDisp				= 0x00000100;  //	Bit 8 gesetzt = Vorhanden
		public const UInt32 conFullPorts			= 0x00000200;  //	Bit 9 gesetzt = Vorhanden , maximale Anzahl INPUT-OUTPUT PORTS
                                                                   // Dualdisplay mit Option-Language ausgestattet
		public const UInt32 conCanSpool			    = 0x00000400;  //	Bit 10 gesetzt = Vorhanden
		public const UInt32 conEndSwitch            = 0x00000800;  //	Bit 11 gesetzt = Vorhanden
		public const UInt32 conExtUAxis             = 0x00001000;  //	Bit 12 gesetzt =  4te Drehachse
		public const UInt32 conIF5                  = 0x00002000;  //	Bit 13 gesetzt = "Teach-Inn einlesen"
		public const UInt32 conIF6                  = 0x00004000;  //	Bit 14 gesetzt = "Download über CF-Karte" des NC-Programms
		public const UInt32 conHandradUAchse        = 0x00008000;  //	Bit 15 gesetzt = Simulation des Handrades für die 4. Achse (U) ist im Board-M3DS Firmwareprog16.hex v2.016 oder neuer vorhanden
		public const UInt32 conVAchse				= 0x00010000;  //	Bit 16 gesetzt = 5te Drehachse, hilfsweise dafür genutzt um die Simulation des Handrades für die 5. Achse (V) zu verifizieren ist im Board-M3DS Firmwareprog16.hex	v2.017 oder neuer ohnehin vorhanden, hier nur für eindeutige Verifizierung der Kommunikation
		public const UInt32 conHeizung1			    = 0x00020000;  //	Bit 17 gesetzt = Heizung 1 wird nach eigenen bedürfnissen von der Mc überwacht
		public const UInt32 conHeizung2			    = 0x00040000;  //	Bit 18 gesetzt = Heizung 2 wid nach eigenen bedürfnissen von der MC überwacht
		public const UInt32 conHandradABCAchsen		= 0x00080000;  //	Bit 19 gesetzt = Simulation des Handrades für die Achsen (A),(B) un (C) ist vorhanden

		/// <summary>
		/// It starts at 0, which means no option is present until the ini data sets bits.
		/// </summary>
		public static uint	ControlProps			= 0; // in IniDat-Datei übernommene und ggf. gespeicherte Daten

		/// <summary>
		/// Capabilities the configurable coordinate display requires in ControlProps: none, so
		/// every axis that passes its other checks is shown.
		/// </summary>
		public const uint CONTROLPROPS = 0;

		/// <summary>
		/// Bit of a slave module's version word (A.ControlVersionSlaves) that the coordinate
		/// display tests; it shows modules with and without it.
		/// </summary>
		public const int LGF_REG = 0x8000;
	}
}
