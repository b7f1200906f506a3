/*
 * Queues machine commands through myOutCOM: digital output words, pulsed output words for slave 1
 * or 2, PWM timer values derived from a target voltage, and engraving paths for text built from
 * the stroke tables in FontHandling. Before queuing, the methods stop a running look-ahead when
 * the matching ControlProps bit is set. SpoolTextGravieren turns each character into SpoolUGerade
 * moves: it lifts between strokes, cuts in passes of growing depth, and advances along a rotated,
 * slanted and optionally mirrored baseline. Each command starts with a code byte, and its later
 * bytes are queued only while ErrorCode stays zero.
 */
using System;
using DEV_UTILS;
using KOSY_UTILS;
using STRUDAT;
using MAGL;
using OUTM;

namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {
        public void SpoolDoutWort(int BitMuster, out int ErrorCode)
        {
            ErrorCode = 0;

            // The look-ahead is stopped only when ControlProps bit 0x2000 is set and a look-ahead
            // is active; otherwise the output word is queued directly.
            if (((DAT.COMD.ControlProps & 0x2000) != 0) && (DAT.A.LookAheadIsActive != 0)) StopLookAhead(out ErrorCode);

            myOutCOM.SpoolByte(109, ref ErrorCode);
            if (ErrorCode == 0) myOutCOM.SpoolByte(myOutCOM.MakeDout(BitMuster), ref ErrorCode);
        }
        /// <summary>
        /// Winkel1 and the font's tilt angle go through Math.Cos, Math.Sin and Math.Tan, so they
        /// are in radians; XOffset is added to every character advance.
        /// </summary>
        public void SpoolTextGravieren(string Text, double Winkel1, Strukturen.KOSYTEXT KosyText, double XOffset, ref int ErrorCode)
        {
            byte[] Buffer;
            int BufferLength;
            short Data1, Data2, JuSe, start, end;
            double StXPos, Hoehe, ArcCoor;
            double Abstand, TefenR;
            bool BehindArc;

            // AltPos holds the last XY that was sent; at -2000/-2000 the first point of a
            // character differs from it unless it lands exactly there.
            Strukturen.PUNKT AltPos = new Strukturen.PUNKT();
            AltPos.A = 0.0;
            AltPos.B = 0.0;
            AltPos.C = 0.0;
            AltPos.X = -2000.0;
            AltPos.Y = -2000.0;
            AltPos.Z = 0.0;
            AltPos.U = 0.0;
            AltPos.V = 0.0;
            AltPos.W = 0.0;
            Strukturen.PUNKT NewPos = AltPos;
            double ActXPos;
            double ActYPos;
            double ActZPos;
            short FontNr;
            double TiltAngle;
            double FontWidth;
            short HSpacing;
            short MirrorFlag;
            int codePage;
            System.Text.Encoding enc;

            double Cosinus;
            double Sinus, Tngs;
            double Tiefe, XDist, MarkSchutz;

            codePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
            enc = System.Text.Encoding.GetEncoding(codePage);

            // Each byte of the OEM-encoded text selects one glyph, at index byte minus 32.
            Buffer = enc.GetBytes(Text);
            BufferLength = Buffer.GetLength(0);

            if (((DAT.COMD.ControlProps & 0x2000) != 0) && (DAT.A.LookAheadIsActive != 0))
            {
                StopLookAhead(out ErrorCode);
                if (ErrorCode != 0) return;
            }

            // X and Y are the spool position minus the combined reference, while Z is computed the
            // other way round; the text starts at the current XY.
            ActXPos = DAT.A.SpoolPosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            ActYPos = DAT.A.SpoolPosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            ActZPos = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.SpoolPosIstZ;

            StXPos = 0;
            FontNr = KosyText.FontNo;
            TiltAngle = KosyText.FontAngle;
            FontWidth = KosyText.FontHeight;
            HSpacing = KosyText.HSpacing;
            MirrorFlag = KosyText.MirrorFlag;

            // Font coordinates are in hundredths, so a font value c maps to c/100*Hoehe;
            // FontHeight 5 with BaseLine 50 gives Hoehe 10, so the baseline height 50 maps to 5.
            Hoehe = FontWidth / ((double)FontHandling.OldFont[FontNr].BaseLine / 100);

            Cosinus = Math.Cos(Winkel1);
            Sinus = Math.Sin(Winkel1);
            // Tngs shifts each point sideways by its height above the baseline times
            // tan(TiltAngle), which slants the letters.
            Tngs = Math.Tan(TiltAngle);

            Abstand = KosyText.SchriftSichAbstand;
            // MarkSchutz, a tenth of the safety distance, is the intermediate Z reached after an
            // XY travel and before plunging.
            MarkSchutz = (KosyText.SchriftSichAbstand / 10);
            Tiefe = -KosyText.SchriftTiefe;
            for (int ix = 0; ix < BufferLength; ix++)
            {
                AltPos.X = -2000;
                AltPos.Y = -2000;
                TefenR = 0;
                // TefenR starts at 0 and drops by TeilSchriftTiefe each pass, clipped at Tiefe;
                // depth 0.3 with step 0.1 cuts the glyph at about -0.1, -0.2 and -0.3, and the
                // loop ends once TefenR equals Tiefe.
                do
                {
                    TefenR = Math.Max(Tiefe, TefenR - KosyText.TeilSchriftTiefe);
                    JuSe = (short)(Buffer[ix] - 32);
                    // Byte codes below 32 fall back to glyph 0.
                    if (JuSe < 0) JuSe = 0;
                    if (JuSe > 223) JuSe = 223;
                    // Glyphs with fewer than 3 bytes are not cut; otherwise pairs are read from
                    // Offset+2 up to, but not including, Offset+Length-1.
                    if (FontHandling.OldFontInfo[FontNr, JuSe].Length >= 3)
                    {
                        Data1 = 0;
                        start = (short)(FontHandling.OldFontInfo[FontNr, JuSe].Offset + 2);
                        end = (short)(start + FontHandling.OldFontInfo[FontNr, JuSe].Length - 3);
                        BehindArc = true;
                        // Data1 below 64 marks a cutting point, and 128..191 marks a move-to point
                        // whose two values are offset by 128; any other Data1 ends the glyph after
                        // that pair.
                        while ((Data1 < 64 || ((Data1 > 127) && (Data1 < 192))) && start < end)
                        {
                            Data1 = FontHandling.OldFontData[FontNr, start];
                            start++;
                            Data2 = FontHandling.OldFontData[FontNr, start];
                            start++;

                            // For a move-to that changes the position, the tool retracts, travels
                            // in XY, descends to MarkSchutz and plunges to the pass depth; if the
                            // position is unchanged, only the plunge is sent, and only on the
                            // glyph's first pair, such as a deeper pass starting where the
                            // previous pass ended.
                            if (Data1 > 127 && Data1 < 192)
                            {
                                Data1 -= 128;
                                Data2 -= 128;
                                // XDist is the point's height above the baseline; with BaseLine
                                // 50, Data2 30 and Hoehe 10 it is 2.
                                XDist = ((double)(FontHandling.OldFont[FontNr].BaseLine - Data2) / 100) * Hoehe;
                                ArcCoor = StXPos + (double)Data1 / 100 * Hoehe + XDist * Tngs;
                                // The point is rotated by Winkel1 and added to ActXPos/ActYPos, or
                                // subtracted when MirrorFlag bit 1 (X) or bit 2 (Y) is set.
                                if ((MirrorFlag & 1) == 1) NewPos.X = ActXPos - ((ArcCoor * Cosinus) - (XDist * Sinus));
                                else NewPos.X = ActXPos + ((ArcCoor * Cosinus) - (XDist * Sinus));
                                if ((MirrorFlag & 2) == 2) NewPos.Y = ActYPos - ((ArcCoor * Sinus) + (XDist * Cosinus));
                                else NewPos.Y = ActYPos + ((ArcCoor * Sinus) + (XDist * Cosinus));
                                if (AltPos.X != NewPos.X || AltPos.Y != NewPos.Y)
                                {
                                    // Type 4 calls pass only a Z target and type 3 calls only X
                                    // and Y; the third argument is -1 for moves made at cutting
                                    // depth.
                                    SpoolUGerade(4, 0, 0, 0, 0, -Abstand, 0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag) return;
                                    SpoolUGerade(3, 0, 0, NewPos.X, NewPos.Y, 0, 0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag) return;
                                    SpoolUGerade(4, 0, 0, 0, 0, -MarkSchutz, 0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag) return;
                                    SpoolUGerade(4, 0, -1, 0, 0, -TefenR, 0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag) return;
                                    AltPos = NewPos;
                                }
                                else
                                {
                                    if (BehindArc)
                                    {
                                        SpoolUGerade(4, 0, -1, 0, 0, -TefenR, 0, out ErrorCode);
                                        if (ErrorCode != 0 || DAT.A.StopFlag) return;
                                    }
                                }
                            }
                            else if (Data1 < 64)
                            {
                                XDist = ((double)(FontHandling.OldFont[FontNr].BaseLine - Data2) / 100) * Hoehe;
                                ArcCoor = StXPos + (double)Data1 / 100 * Hoehe + XDist * Tngs;
                                if ((MirrorFlag & 1) == 1) NewPos.X = ActXPos - ((ArcCoor * Cosinus) - (XDist * Sinus));
                                else NewPos.X = ActXPos + ((ArcCoor * Cosinus) - (XDist * Sinus));
                                if ((MirrorFlag & 2) == 2) NewPos.Y = ActYPos - ((ArcCoor * Sinus) + (XDist * Cosinus));
                                else NewPos.Y = ActYPos + ((ArcCoor * Sinus) + (XDist * Cosinus));
                                if (AltPos.X != NewPos.X || AltPos.Y != NewPos.Y)
                                {
                                    // A cutting point equal to the previous one sends no move, but
                                    // AltPos is still updated.
                                    SpoolUGerade(3, 0, -1, NewPos.X, NewPos.Y, 0, 0, out ErrorCode);
                                    if (ErrorCode != 0 || DAT.A.StopFlag) return;
                                }
                                AltPos = NewPos;
                            }
                            // After the first pair, a move-to that repeats the current position no
                            // longer plunges.
                            BehindArc = false;
                        }
                    }
                } while (TefenR > Tiefe);
                // After the last pass, the tool retracts to the safety distance before the next
                // character.
                SpoolUGerade(4, 0, 0, 0, 0, -Abstand, 0, out ErrorCode);
                if (ErrorCode != 0 || DAT.A.StopFlag) return;
                // The advance uses this character's glyph even when the glyph was skipped; Size
                // 60, HSpacing 10, Hoehe 10 and XOffset 0.5 advance StXPos by 7.5.
                StXPos = StXPos + ((double)(FontHandling.OldFontInfo[FontNr, JuSe].Size + HSpacing) / 100 * Hoehe) + XOffset;
                // NewPos becomes the next character's origin on the rotated baseline; only the
                // value after the last character is used, in the final travel.
                if ((MirrorFlag & 1) == 1) NewPos.X = ActXPos - StXPos * Cosinus;
                else NewPos.X = ActXPos + StXPos * Cosinus;
                if ((MirrorFlag & 2) == 2) NewPos.Y = ActYPos - StXPos * Sinus;
                else NewPos.Y = ActYPos + StXPos * Sinus;
            }
            // The last travel is at safety height to where a following character would start.
            if (BufferLength > 0) SpoolUGerade(3, 0, 0, NewPos.X, NewPos.Y, 0, 0, out ErrorCode);
        }
        public void SpoolDoutPuls(int PulsSlaveNummer, ref int ErrorCode)
        {
            ErrorCode = 0;
            // Only slave numbers 1 and 2 are accepted, and the Last value is recorded even if
            // sending failed.
            if (PulsSlaveNummer == 1)
            {
                SpoolDoutWortPuls(1, DAT.A.DoutWortPuls1, out ErrorCode);
                DAT.A.LastDoutWortPuls1 = DAT.A.DoutWortPuls1;
            }
            else if (PulsSlaveNummer == 2)
            {
                SpoolDoutWortPuls(2, DAT.A.DoutWortPuls2, out ErrorCode);
                DAT.A.LastDoutWortPuls2 = DAT.A.DoutWortPuls2;
            }
            else ErrorCode = 19; // Subroutine Parameter fehler
        }
        void SpoolDoutWortPuls(int PulsSlaveNummer, int DOutWortPuls, out int ErrorCode)
        {
            ErrorCode = 0;

            if (((DAT.COMD.ControlProps & 0x2000) != 0) && (DAT.A.LookAheadIsActive != 0)) StopLookAhead(out ErrorCode);

            // Code 147 is followed by the slave number byte and then the MakeDout value, sent with
            // SpoolInt.
            myOutCOM.SpoolByte(147, ref ErrorCode);
            if (ErrorCode != 0) return;
            myOutCOM.SpoolByte(PulsSlaveNummer, ref ErrorCode);
            if (ErrorCode != 0) return;
            myOutCOM.SpoolInt(myOutCOM.MakeDout(DOutWortPuls), ref ErrorCode);
        }
        public void SpoolSendSpannungDelta(int PwmNr, double SollSpannung, out int ErrorCode)
        {
            int PwmTimerWert = 0;
            ErrorCode = 0;

            // Without ControlProps bit 0x4000, or without FeatureFlag bit 32, nothing is sent and
            // ErrorCode stays 0; the look-ahead stop here does not depend on bit 0x2000.
            if ((DAT.COMD.ControlProps & 0x4000) != 0x4000) return;

            if (DAT.A.LookAheadIsActive != 0) StopLookAhead(out ErrorCode);
            if (ErrorCode != 0) return;

            if ((DAT.A.CustSet.FeatureFlag & 32) == 32)
            {
                PwmTimerWert = myOutCOM.BerechnePwmTimerWert(SollSpannung);
                SpoolSetPWMmulti(PwmNr, PwmTimerWert, out ErrorCode);
            }
        }
        void SpoolSetPWMmulti(int PwmNr, int PwmTimerWert, out int ErrorCode)
        {
            int PWMHigh = 0;
            int PWMLow = 0;

            ErrorCode = 0;
            // The timer value is split into two bytes, so 0x1234 sends 0x12 and then 0x34 after
            // code 106 and the PWM number; bits above 16 are dropped.
            PWMHigh = (PwmTimerWert & 0xFF00) >> 8;
            PWMLow = PwmTimerWert & 0x00FF;
            myOutCOM.SpoolByte(106, ref ErrorCode);
            if (ErrorCode != 0) return;
            myOutCOM.SpoolByte(PwmNr, ref ErrorCode);
            if (ErrorCode != 0) return;
            myOutCOM.SpoolByte(PWMHigh, ref ErrorCode);
            if (ErrorCode != 0) return;
            myOutCOM.SpoolByte(PWMLow, ref ErrorCode);
        }
    }
}
