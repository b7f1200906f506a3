using System;
using System.Threading;
using System.Windows.Forms;
using STRUDAT;

namespace INTERPRETER
{   
	public partial class NcDatenInterpreter
	{
    // UV - Lampe
		public void StopUvLed (bool spool, out int ErrorCode)
		{
			// UV Relais IN
			ErrorCode = 0;

			// Setting bit 0x0100 in the pulse word switches the UV lamp off, so its meaning is
			// inverted: a set bit means off, a cleared bit means on. Only that bit is touched, so
			// the other outputs queued in the same word keep their state.
			DAT.A.DoutWortPuls1 |= 0x0100;		//  immer an DigOut1
			// With spool the pulse is queued with the motion commands and fires in sequence with
			// the moves; without it the word goes out at once through the output port. Both send
			// output word 1.
			if (spool) 
				myMoveKosy.SpoolDoutPuls(1, ref ErrorCode);
			else 
				myOutCOM.DoutPuls(1, ref ErrorCode);
		} // StopUvLed

		public void StartUvLed (bool spool, out int ErrorCode)
		{
			// UV Relais OUT
			ErrorCode = 0;

			// Clearing bit 0x0100 switches the UV lamp on, the mirror of StopUvLed. Word 1 is
			// always used for the lamp, whichever controller board is active.
			DAT.A.DoutWortPuls1 &= ~0x0100; 		//  immer an DigOut1
			if (spool) 
				myMoveKosy.SpoolDoutPuls(1, ref ErrorCode);
			else 
				myOutCOM.DoutPuls(1, ref ErrorCode);
		} // StartUvLed

		/// <summary>
		/// Switches a print-head dispenser off by setting its bit. DKaktiv is 1 to 4: 1 and 2 are
		/// print heads 1 and 2 on board 1, 3 and 4 are print heads 1 and 2 on board 2. Any other
		/// value leaves the output words unchanged, sends no pulse and returns ErrorCode 0.
		/// </summary>
		public void StopDirectDispenser(int DKaktiv, bool spool, out int ErrorCode)
		{

			int typ = 0;   // Zehner Ziffer des #DK4 Parameters: 1 oder 2 DigOut 
			int prntH = 0; // Einerziffer des #DK4 Parameters: PrintHead 1 oder 2
			int addr = 0; // zusammengesetze Ziffer #DK4 Parameters
		
			ErrorCode = 0;
			if (0 < DKaktiv && DKaktiv < 5) // wo es Output Bits > 100 gibt für beide Controllerboards aufgesetzt 
			{   // erst den #DK4 Parameter zerlegen
				if (DKaktiv == 1 || DKaktiv == 2) 
					typ = 100;  // erste Controllerboard
				else if (DKaktiv == 3 || DKaktiv == 4) 
					typ = 200;  // 2. Controllerboard

				if (DKaktiv == 1 || DKaktiv == 3) 
					prntH = 1;  // 1.Printhead
				else if (DKaktiv == 2 || DKaktiv == 4) 
					prntH = 2;  // 2. Printhead

				// Example: DKaktiv 3 gives typ 200 and prntH 1, so addr 201 sets bit 0x40 in
				// DoutWortPuls2. The bit values are the same on both boards; only the word
				// differs.
				addr = typ + prntH; // typ 100, Bits im 1. Controllerboard: PH1 = 0x40, PH2 = 0x80; typ 200, im 2. Controllerboard: PH1 = 0x40, PH2 = 0x80;
				switch(addr)
				{
					case 101 : // Ph1
						DAT.A.DoutWortPuls1 |= 0x40;
						break;
					case 102 : //  Ph2 im selben Controllerboard
						DAT.A.DoutWortPuls1 |= 0x80;
						break;
					case 201 : // Ph1
						DAT.A.DoutWortPuls2 |= 0x40;
						break;
					case 202 : //  Ph2 im selben Controllerboard
						DAT.A.DoutWortPuls2 |= 0x80;
						break;
				}
				// Turns 100 or 200 into output word number 1 or 2, so the pulse goes to the board
				// whose word was just changed. This must come after the switch, which needs the
				// value 100 or 200.
				typ /= 100;  // dann den Dispenser: typ 1 oder 2, je nach # Controllerboard

				if (spool) 
					myMoveKosy.SpoolDoutPuls(typ, ref ErrorCode);
				else 
					myOutCOM.DoutPuls(typ, ref ErrorCode);
			} // if kleiner 5
		} // StopDispenser

	/// <summary>
	/// Switches a print-head dispenser on by clearing its bit, the inverse of StopDirectDispenser.
	/// The DKaktiv mapping and the handling of out-of-range values are the same.
	/// </summary>
	public void StartDirectDispenser(int DKaktiv, bool spool , out int ErrorCode)
		{
		int typ = 0;
		int prntH = 0;
		int addr = 0;
		
		ErrorCode = 0;
		if (0 < DKaktiv && DKaktiv < 5) // Wo es Output Bits > #100 gibt für beide Controllerboards aufgesetzt
			{
			// erst den #DK4 Parameter zerlegen
			if (DKaktiv == 1 || DKaktiv == 2) 
				typ = 100;  // 1. Controllerboard
			else if (DKaktiv == 3 || DKaktiv == 4) 
				typ = 200;  // 2. Controllerboard

			if (DKaktiv == 1 || DKaktiv == 3) 
				prntH = 1;  // 1.PrintHead
			else if (DKaktiv == 2 || DKaktiv == 4) 
				prntH = 2;  // 2. Printehad

			addr = typ + prntH;
			switch(addr)
			{
				case 101 : // Ph1
					DAT.A.DoutWortPuls1 &= ~0x40;
					break;
				case 102 : //  Ph2 im selben Controllerboard
					DAT.A.DoutWortPuls1 &= ~0x80;
					break;
				case 201 : // Ph1
					DAT.A.DoutWortPuls2 &= ~0x40;
					break;
				case 202 : //  Ph2 im selben Controllerboard
					DAT.A.DoutWortPuls2 &= ~0x80;
					break;
			}
			typ /= 100;  // dann den richtigen Dispenser: typ 1 oder 2, je nachdem welchem Controllerboard

			if (spool) 
				myMoveKosy.SpoolDoutPuls(typ, ref ErrorCode);
			else 
				myOutCOM.DoutPuls(typ, ref ErrorCode);
			} 
		} // StartDirectDispenser

		/// <summary>
		/// Shared by all interpreter instances because it is static.
		/// </summary>
		public static uint NcLogLevel = 0;

		/// <summary>
		/// Static switch for the #UL1/#UL0 commands, choosing whether to measure with or without
		/// voltage. It is shared by all instances and starts as false.
		/// </summary>
		private static bool UalsSpannung = false; // # Un Schalter f. #UL1 #UL0 auf Spannung oder ohne Spannung messen

	  } // Ende NcDatenInterpreter

	/// <summary>
	/// These event classes store their values as object and cast them in the getter. A boxed value
	/// of a different type, such as a long or short, or a null, compiles without error and only
	/// throws InvalidCastException or NullReferenceException when the property is read in the GUI
	/// thread.
	/// </summary>
	public class NumberChangedEventArgs:EventArgs	{
		private object number;
		public NumberChangedEventArgs(object nr) 
		{ number = nr; }
		public int Number
		{ get { return (int)number; } }
	}
		
	// wird in der Strukdat.cs Datei und hier im Work-Thread gesetzt
	// und im NC.cs GUI Thread ausgewertet:
	public class NcDI_ActivateEventArgs : EventArgs
	  {
	  public NcDI_ActivateEventArgs( ) { } // leerer Konstruktor
	  }
	// werden gleich auch am Ende des Threads WorkNCProgList erzeugt
	public class NcDI_ValueChangedEventArgs : EventArgs
		{ 
		private object sections;
		public NcDI_ValueChangedEventArgs(object sect) { sections = sect; }
		public int Sections { get { return (int)sections; } }
		}

	public class NcDI_ShowErrorEventArgs : EventArgs
		{   // Nr#5138 bedeutet Device Time Out (für den NC Kompiler)
		private object error;
		public NcDI_ShowErrorEventArgs(object err) { error = err; }
		public int Error { get { return (int)error; } }
		}
		
	public class NcDI_RelaisAlleAusEventArgs : EventArgs
		{
		public NcDI_RelaisAlleAusEventArgs()
		{}
		}
	public class NcDI_WaitReturnEventArgs : EventArgs
		{
		public NcDI_WaitReturnEventArgs()
		{}
		}

	public class NcDI_ChangePrintHeadEventArgs : EventArgs
	{
		private object dknummer;
		public NcDI_ChangePrintHeadEventArgs(object loc_dknummer) 
		{ 
			dknummer = loc_dknummer; 
		}
		public int DKnummer
		{ get { return (int)dknummer; } }
	}

	public class NcDI_WaitForDINEventArgs : EventArgs
	{
		private object din;
		private object on;
		public NcDI_WaitForDINEventArgs(object loc_din, object loc_on) 
		{ 
			din = loc_din; 
			on = loc_on;
		}
		public int DIN 
		{ get { return (int)din; } }
		public bool ON
		{ get { return (bool)on; } }
	}

	public class NcDI_WaitForParameterEventArgs : EventArgs
	{
		private object param;		// Parameternummer  #P4
		/// <summary>
		/// True selects a comparison with 0; false selects a test for a parameter value of at least
		/// 1.
		/// </summary>
		private object zero;			// 0-Vergleich  ober 1<= Parameter    #P4	
		public NcDI_WaitForParameterEventArgs(object loc_param, object loc_zero) 
		{ 
			param = loc_param; 
			zero = loc_zero;
		}
		public int PARAMETERNUMMER
		{ get { return (int)param; } }
		public bool ZERO
		{ get { return (bool)zero; } }
	}
	
	public class NcDI_WaitForTemperatureEventArgs : EventArgs
	{
		private object hzkreis;		// Heizkreisnummer #T9 
		private object zero;			// 0-Vergleich  oder 1<= Istwert    #T9	
		public NcDI_WaitForTemperatureEventArgs(object loc_hzkreis, object loc_zero) 
		{ 
			hzkreis = loc_hzkreis; 
			zero = loc_zero;
		}
		public int HZKREISNUMMER
		{ get { return (int)hzkreis; } }
		public bool ZERO
		{ get { return (bool)zero; } }
	}
	
	public class NcDI_WaitForTemperature_Typ2EventArgs : EventArgs
	{
		private object zero;			// 0-Vergleich  oder 1<= Istwert    #TE	
		public NcDI_WaitForTemperature_Typ2EventArgs(object loc_zero) 
		{
			zero = loc_zero;
		}
		public bool ZERO
		{ get { return (bool)zero; } }
	}
	public class NcDI_CountDownEventArgs : EventArgs
	{
		private object countdown;
		public NcDI_CountDownEventArgs(object cntdwn) 
		{ countdown = cntdwn; }
		public int CountDown
		{ get { return (int)countdown; } }
	}
	
	public class NcDI_ChangeToolEventArgs : EventArgs
	{
		private object tool;
		public NcDI_ChangeToolEventArgs(object werkzeug) 
		{ tool = werkzeug; }
		public int Tool
		{ get { return (int)tool; } }
	}

	public class NcDI_NextLineEventArgs : EventArgs
	{
		private object currline;
		private object lines;
		public NcDI_NextLineEventArgs(object aktzeile, object zeilen) 
		{ currline = aktzeile; lines = zeilen;}
		public int currLine
		{ get { return (int)currline; } }
		public int Lines
		{ get { return (int)lines; } }
	}
	public class NcDI_WaitForHeaterEventArgs: EventArgs
	{
		private object heaternummer;
		public NcDI_WaitForHeaterEventArgs(object loc_heaternummer)
		{
			heaternummer = loc_heaternummer;
		}
		public int HeaterNummer
		{ get { return (int)heaternummer; } }
	}
	
	/// <summary>
	/// The caption and message are cast to string, so a null passed in is read back as null without
	/// an exception. FARBSCHEMA, however, must be a boxed int.
	/// </summary>
	public class NcDI_ZeigeStatusEventArgs: EventArgs
	{
	  private object caption;
	  private object meldung;
	  private object farbschema;
		
	  public NcDI_ZeigeStatusEventArgs(object loc_caption, object loc_meldung, object loc_farbschema)
	  {
	    caption=loc_caption;
	    meldung=loc_meldung;
			farbschema=loc_farbschema;
	  }
	  
	  public string CAPTION
	  { get { return (string)caption; } }

	  public string MELDUNG
	  { get { return (string)meldung; } }

	  public int FARBSCHEMA
	  { get { return (int)farbschema; } }
	}

		
} // namespace INTERPRETER
