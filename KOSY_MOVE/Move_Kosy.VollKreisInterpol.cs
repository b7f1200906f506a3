/*
 * Sends a full-circle interpolation move to the axis controller, either spooled or sent directly.
 * It first calls the brake routine with true for the two axes of the chosen plane, then converts
 * the start and centre coordinates into steps. From those it derives the direction bits, the
 * radius and a step count of eight times the radius. The speed is reduced by brake, axis,
 * correction and frequency limits before speed parameters are computed and the 0xF2 command is
 * written field by field. The brake routine is called with false at the end, unless a stop was
 * flagged or an error occurred.
 */
using System;
using DAT;
using DEV_UTILS;
using OUTM;
using System.Windows.Forms;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        /// <summary>
        /// Start1/Start2 and Mitte1/Mitte2 are the start and centre in the plane's two axes, in the
        /// same units as the axis factors they are divided by. ErrorCode is 0 on success, 19 for an
        /// unknown plane, and otherwise whatever the called send, spool or brake routines report.
        /// </summary>
        public void VollKreisInterpol(int Ebene, int DrehRichtung, double Start1, double Start2,
                                      double Mitte1, double Mitte2, bool spool, out int ErrorCode)
        {
            // Every later stage checks ErrorCode and stops at the first nonzero value, so it must
            // begin at 0.
            ErrorCode = 0;

            int iVonX = 0;
            int iVonZ = 0;
            int iMitteX = 0;
            int iMitteZ = 0;
            int iPosDifX = 0;
            int iPosDifZ = 0;
            int iPosSum = 0;
            int iIgn = 0;
            int iTimerWert = 0;

            byte cFehlerIgn = 0x01;
            byte cGebRichtung = 0;
            byte cBHEnable = 0;
            double dTimer = 0 ;
            double dV = 0;
            double sListe = 0;
            double T = 0;
            int speeddiv = 0, speedmax = 0, vf2 = 0, vend = 0;
            int vminpos = 0, speed;
            int delta;
            double neu_Timer = 0;
            double afp = 0;
            // Reset so that only the CommandMode MasterTimer branch, which sets 128, changes the
            // flag byte built from cFehlerIgn near the end.
            DAT.A.SlowOffset = 0;

            // DrehRichtung 0 sets bit 0 of the direction byte; any other value leaves it clear.
            // Bits 16 and 32 are added later from the signs of the offsets.
            if (DrehRichtung == 0) cGebRichtung = 1;
            else cGebRichtung = 0;
            // Plane masks: 2 gives 0x03, 1 gives 0x05 and 0 gives 0x06. Any other plane leaves the
            // mask at 0 and still reaches the brake call; it is rejected only by the second
            // switch.
            switch (Ebene)
            {
                    //auf z,x geben
                case 2:
                    cBHEnable |= 0x03;
                    break;
                    //auf Z,Y geben
                case 1:
                    cBHEnable |= 0x05;
                    break;
                    //C
                case 0:
                    cBHEnable |= 0x06;
                    break;
            }
            if (spool) SpoolSetzeBremsen(cBHEnable, true, out ErrorCode);
            else       SetzeBremsen(cBHEnable, true, out ErrorCode);
            // Leaves before any step conversion if the brake call failed.
            if (ErrorCode != 0) return;

            //Achsen einschalten
            switch (Ebene)
            {
                    //EnableBefehl senden, sonst funktioniert endlich mode nicht
                case 2:
                    // Bit 16 is added for planes 2 and 1, bit 32 for plane 0. Plane 2 scales its
                    // second coordinate by AchsFaktorY, plane 1 by AchsFaktorZ, and plane 0 uses Y
                    // then Z.
                    cBHEnable |= 16;
                    //startpunkte in schritten berechnen
                    iVonX = (int)(Start1 / A.AchsFaktorX);
                    // The int cast truncates toward zero, so 10.7 steps becomes 10 and -10.7
                    // becomes -10.
                    iVonZ = (int)(Start2 / A.AchsFaktorY);
                    iMitteX = (int)(Mitte1 / A.AchsFaktorX);
                    iMitteZ = (int)(Mitte2 / A.AchsFaktorY);
	                break;
                    //EnableBefehl senden, sonst funktioniert endlich mode nicht
                case 1:
                    cBHEnable |= 16;
                    //startpunkte in schritten berechnen
                    iVonX = (int)(Start1 / A.AchsFaktorX);
                    iVonZ = (int)(Start2 / A.AchsFaktorZ);
                    iMitteX = (int)(Mitte1 / A.AchsFaktorX);
                    iMitteZ = (int)(Mitte2 / A.AchsFaktorZ);
	                break;
                    //EnableBefehl senden, sonst funktioniert endlich mode nicht
                case 0:
                    cBHEnable |= 32;
                    iVonX = (int)(Start1 / A.AchsFaktorY);
                    iVonZ = (int)(Start2 / A.AchsFaktorZ);
                    iMitteX = (int)(Mitte1 / A.AchsFaktorY);
                    iMitteZ = (int)(Mitte2 / A.AchsFaktorZ);
	                break;
                // The message names the bad plane; the return after the switch ends the move with
                // code 19.
                default:
                    ErrorCode = 19;
                    A.ErrorHinweis = "Ungültige Ebene in VollKreisInterpolation." +
                                            "\r\nEbene = " + Ebene.ToString();
	                break;
            }
            if (ErrorCode != 0) return;

            //realspoolschritte sichern fuer mastertimer einsprung
            if (spool) A.OldRealspoolSchritteX = A.RealSpoolSchritteX;

            //berechne restliche differenz
            iPosDifX = iVonX - iMitteX;
            // The offsets are start minus centre, so their signs say in which quadrant the circle
            // starts.
            iPosDifZ = iVonZ - iMitteZ;

            //Richtung bestimmem
            if (iPosDifX < 0) cGebRichtung |= 16;
            // These sign bits must be taken before the Math.Abs calls below discard the signs.
            if (iPosDifZ < 0) cGebRichtung |= 32;
            //differenz bestimmen
            iVonX = Math.Abs(iVonX);
            iVonZ = Math.Abs(iVonZ);
            iMitteX = Math.Abs(iMitteX);
            iMitteZ = Math.Abs(iMitteZ);
            iPosDifX = Math.Abs(iPosDifX);
            iPosDifZ = Math.Abs(iPosDifZ);

            //berechne radius = schritte
            iPosSum = Convert.ToInt32(Math.Sqrt(
                                                    Math.Pow(Convert.ToDouble(iPosDifX), 2) +
                                                    Math.Pow(Convert.ToDouble(iPosDifZ), 2)));

            //fahre zwei bogen, daher zwei iPosSum
            iIgn = iPosSum * 4 * 2;

            // iIgn is eight times the rounded radius. For example, offsets 300 and 400 give a
            // radius of 500, so iIgn is 4000.
            delta = iIgn;
            iTimerWert = iIgn;
            // Because delta and sListe both equal iIgn, the delta/sListe scaling applied below is
            // a factor of 1 whenever iIgn is nonzero.
            sListe = iIgn;

            // umrechnen auf VG-Wert
            afp = A.LowSpeed * A.KorrFaktorKreis;
            // The speed is LowSpeed times KorrFaktorKreis, capped at VGKreisMax and then taken as
            // a BremsFaktor percentage. For example, 200, a cap of 150 and 80 percent give 120.
            // The float casts round to single precision.
            afp = (float)Math.Max(0.01, afp);
            afp = Math.Min(afp, A.VGKreisMax);
            afp = (float)Math.Max(0.01, afp * A.BremsFaktor / 100);
            afp = (float)Math.Max(0.01, (double)(delta * (double)afp / sListe));

            // umrechnen auf TW
            iTimerWert = (int)(A.LowSpeed * A.KorrFaktorKreis);
            // This is the integer counterpart of afp, with a floor of 1 instead of 0.01.
            iTimerWert = Math.Max(1, iTimerWert);
            iTimerWert = Math.Min(iTimerWert, A.VGKreisMax);
            iTimerWert = Math.Max(1, iTimerWert * A.BremsFaktor / 100);
            iTimerWert = (int)Math.Max(1,(double)(delta * (double)iTimerWert / sListe));
            neu_Timer = iTimerWert;

            // endgeschwindigkeit auf KreisBremsFaktor rechnen
            int bremsfakt = 50;
            // 50 is the reference. An axis brake factor below 50 scales both values by factor/50,
            // so 25 halves them. Math.Min means each axis can only lower them. Plane 0 checks Z
            // and Y, plane 1 checks Z and X, and plane 2 checks X and Y.
            dV = afp;
            // bremsfakt vom kreis>bremsfakt rechnen
            // nur für Z und C wichtig
            if (Ebene == 0 || Ebene == 1)
            {
                if (bremsfakt > A.BremsZFaktor)
                {
                    neu_Timer = Math.Min(neu_Timer, (double)Math.Max(1,(double)(iTimerWert * A.BremsZFaktor / bremsfakt)));
                    dV = (float)Math.Min(dV, Math.Max(0.01, (double)(afp * A.BremsZFaktor / bremsfakt)));
                }
            }
            if (Ebene == 2 || Ebene == 1)
            {
                if (bremsfakt > A.BremsXFaktor)
                {
                    neu_Timer = Math.Min(neu_Timer, (double)Math.Max(1, (double)(iTimerWert * A.BremsXFaktor / bremsfakt)));
                    dV = (float)Math.Min(dV, Math.Max(0.01, (double)(afp * A.BremsXFaktor / bremsfakt)));
                }
            }
            if (Ebene == 2 || Ebene == 0)
            {
                if (bremsfakt > A.BremsYFaktor)
                {
                    neu_Timer = Math.Min(neu_Timer, (double)Math.Max(1, (double)(iTimerWert * A.BremsYFaktor / bremsfakt)));
                    dV = (float)Math.Min(dV, Math.Max(0.01, (double)(afp * A.BremsYFaktor / bremsfakt)));
                }
            }
            // The reduced values replace the working timer value and speed.
            iTimerWert = (int)neu_Timer;
            afp = dV;

            //Timerwert umrechnen für maschinen
            switch (Ebene)
            {
                    //beim Kreis auf zX dividieren mit Faktor von X, da X schritte doppelt so viel fahren
                    //wie Z, da X doppelt so schnell ist wie Z
                    //Timerwerte umrechnen, da Durchmesser
                case 2:
                    // Plane 2 divides by the X factor, and planes 0 and 1 by the Z factor. Other
                    // planes have already returned.
                    iTimerWert = (int)Math.Max(1, (double)(iTimerWert / A.AchsFaktorX_100));
                    afp = (float)Math.Max(0.01, (double)((double)afp / A.AchsFaktorX_100));
                    break;
                case 0:
                case 1:
                    //nun mit Z-Faktor vergleichen
                    iTimerWert = (int)Math.Max(1, (double)(iTimerWert / A.AchsFaktorZ_100));
                    afp = (float)Math.Max(0.01, (double)((double)afp / A.AchsFaktorZ_100));
                    break;
            }

            // Korrekturfaktor anwenden
            iTimerWert = (int)(iTimerWert * A.KorrFaktorKreis);
            // KorrFaktorKreis was already used in the base speed and is applied here a second
            // time.
            afp *= A.KorrFaktorKreis;

 			iTimerWert = (int)Math.Min(iTimerWert, A.MaxFreq / 10);
			afp = Math.Min(afp, A.MaxFreq / 10);

            // This is an interim value; it is overwritten further down before the window is
            // notified.
            A.RealLowSpeed = afp; 

			// At or below the ramp start threshold, the computed timer value is used directly.
			// Above it, speedmax is set to the threshold and the timer value is read back from the
			// speed that CalcSpeedWerte returns.
			if (iTimerWert <= A.KosyRampeStart * A.StepFaktor)
            {
                // wenn im CommandMode Kreis wird mit MasterTimer gefahren
                if ((COMD.ControlProps & 0x40) == 0x40)
                {
                    // CommandMode is bit 0x40 of ControlProps. Here vend comes from the float
                    // speed, and SlowOffset 128 marks the flag byte.
                    CalcStartStopMasterTimerwertCursorSng(afp, out vend);
                    A.SlowOffset = 128;
                }
                // normaler Modus Kreis (lange IGNORECNT)
                else
                {
                    // The speed values are ten times the timer value, so a timer value of 12 gives
                    // 120.
                    speedmax = iTimerWert * 10;
                    speed = iTimerWert * 10;
                    CalcSpeedWerte(ref speedmax, ref speed, iIgn,
                        out vf2, out speeddiv, out vminpos, out vend);
                    myOutCOM.CalcTimerwert(iTimerWert, ref vend);
                }
			}
			else
            {
                speedmax = A.KosyRampeStart * A.StepFaktor * 10;
                speed = iTimerWert * 10;
                // es wird kreis mit konstanter speed gefahren
                CalcSpeedWerte(ref speedmax, ref speed, iIgn,
                    out vf2, out speeddiv, out vminpos, out vend);
                // speed is passed by ref and may have been changed; dividing by 10 truncates.
                iTimerWert = speed / 10;
                // gefahren wird mit der höchsten speed (effektivspeed)
                // da es dann zu problemne kommt
                if (iTimerWert <= A.KosyRampeStart * A.StepFaktor)
                    myOutCOM.CalcTimerwert(iTimerWert, ref vend);
            }

			// realeSpeed hoch/mittig rechnen
			double FaktorIgn = 0;
			// Ebene can only be 0, 1 or 2 here, so FaktorIgn is always set from the timer value
			// and the axis factor.
			switch (Ebene)
			{
                case 0:
                case 1:
                    FaktorIgn = iTimerWert * A.AchsFaktorZ;
                    break;
                case 2:
                    FaktorIgn = iTimerWert * A.AchsFaktorX;
                    break;
			}

			// Since sListe equals iIgn, dTimer works out to FaktorIgn. For example, a timer value
			// of 50 with an axis factor of 0.01 gives 0.5.
			T = iIgn / FaktorIgn;
			dTimer = sListe / T;
			A.RealLowSpeed = dTimer; 
            // in fenster schreiben
            OnMoveKosy_ValueChanged(8);
             
            // The flag byte is 1 normally and 129 (0x81) in the MasterTimer case.
            cFehlerIgn += (byte)A.SlowOffset; 
            // Both paths write the same fields in the same order: the flag byte, the mask, vf2,
            // speeddiv, vminpos, vend, both offsets, the radius and the direction byte. Each field
            // is written only while ErrorCode is still 0.
            if (spool)
            {
			    myOutCOM.SpoolByte(0xF2, ref ErrorCode); 
				if (ErrorCode == 0) myOutCOM.SpoolByte(cFehlerIgn, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolByte(cBHEnable, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolLong(vf2, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolInt(speeddiv, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolInt(vminpos, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolLongInt(vend, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolLong(iPosDifX, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolLong(iPosDifZ, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolLong(iPosSum, ref ErrorCode);
				if (ErrorCode == 0) myOutCOM.SpoolByte(cGebRichtung, ref ErrorCode);

                // auf Time seine speziellen besonderheiten warten
                EmulReceiveKoordinaten(); 
			    // The closing brake call with false is skipped when a stop was flagged or any
			    // write failed.
			    if (A.StopFlag == false && ErrorCode == 0)
                    SpoolSetzeBremsen(cBHEnable, false, out ErrorCode);
		    }
            else
            {
			    // The parameter fields are sent only if this command itself succeeded.
			    myOutCOM.SendBef( 0xF2, 0x16, out ErrorCode, 1000); //22
			    if (ErrorCode == 0)
			    {
			        myOutCOM.SendByte(cFehlerIgn, out ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendByte(cBHEnable, out ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendLong(vf2, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendInt(speeddiv, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendInt(vminpos, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendLongInt(vend, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendLong(iPosDifX, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendLong(iPosDifZ, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendLong(iPosSum, ref ErrorCode);
			        if (ErrorCode == 0) myOutCOM.SendByte(cGebRichtung, out ErrorCode);
			        // WaitCode runs whatever the earlier sends returned, and its out parameter
			        // replaces ErrorCode. HandleStep runs only if that result is 0.
			        myOutCOM.WaitCode(6, out ErrorCode);
			        if (ErrorCode == 0) myOutCOM.HandleStep(ref ErrorCode);
			    }
			    // As in the spool path, the final brake call is made only without a stop and
			    // without an error.
			    if (A.StopFlag == false && ErrorCode == 0) SetzeBremsen(cBHEnable, false, out ErrorCode);
            }
        }
    }
}
