/*
 * Drives the machine through motion and I/O commands, with all positions and flags kept in the
 * shared DAT.A and DAT.COMD state. It covers five jobs: engraving text as chains of UGerade moves
 * built from the FontHandling stroke tables, travelling to the tool-length reference point and
 * measuring there, switching axis brakes through spooled output commands, emulating circular
 * stepping by counting steps, and sending a single-axis V move to the controller through myOutCOM.
 * Positions are mostly given relative to the reference point PosRef plus TempPosRef. Most methods
 * check an error code and DAT.A.StopFlag after each command and skip the remaining commands once
 * either signals.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DEV_UTILS;
using KOSY_UTILS;
using MAGL;
using OUTM;
using STRUDAT;

namespace KOSY_MOVE
{
	public partial class Move_Kosy
	{

        /// <summary>
        /// Engraves each byte of Text as a glyph from the FontHandling tables chosen by
        /// KosyText.FontNo. Move codes lift, travel and plunge the tool, and cut codes draw lines
        /// to the next point. Each glyph is redrawn in passes, each TeilSchriftTiefe deeper, until
        /// SchriftTiefe is reached. Glyph points are scaled by the font height, slanted by
        /// FontAngle, rotated by Winkel1 and optionally mirrored, then placed from the current
        /// position measured from the reference point. XOffset adds extra spacing after each
        /// character. On a failing move or a set StopFlag the method returns at once, with
        /// ErrorCode as that move left it.
        /// </summary>
        public void TextGravieren(string Text, double Winkel1, STRUDAT.Strukturen.KOSYTEXT KosyText, double XOffset, ref int ErrorCode)
        {
            byte[] textBytes;
            short dataIndex;
            short codeX;
            short dataEnd;
            short codeY;
            double yOff;
            double xOff;
            double tiefe = 0;
            bool ersterPunkt;
            Strukturen.PUNKT lastPos;
            lastPos.A = 0D;
            lastPos.B = 0D;
            lastPos.C = 0D;
            // X and Y of -2000 act as a no-previous-point marker. The first move code of a
            // character then differs from it, unless a point lies exactly there, so it gets the
            // full plunge sequence.
            lastPos.X = -2000;
            lastPos.Y = -2000;
            lastPos.Z = 0D;
            tiefe = 0;
            lastPos.U = 0D;
            lastPos.V = 0D;
            lastPos.W = 0D;
            // PUNKT is a struct, since its fields are assigned on an unassigned local, so ps1
            // starts as an independent copy of these values.
            Strukturen.PUNKT ps1 = lastPos;
            double XPos1 = 0;
            double YPos1 = 0;
            double ZPos1 = 0;

            short fontNo = KosyText.FontNo;
            double fontAngle = KosyText.FontAngle;
            double size = KosyText.FontHeight;
            short Space = KosyText.HSpacing;
            // Bit 1 of MirrorFlag mirrors X and bit 2 mirrors Y. Each flips the sign of the
            // rotated glyph offset only, not of the base position it is added to.
            short usedCharacter = KosyText.MirrorFlag;
            int oEMCodePage = CultureInfo.CurrentCulture.TextInfo.OEMCodePage;

            // Characters are turned into bytes of the current culture's OEM code page, so with a
            // single-byte code page each character gives one byte and therefore one glyph.
            Encoding encoding = Encoding.GetEncoding(oEMCodePage);
            textBytes = encoding.GetBytes(Text);

            // Pos1 = PosOffset
            XPos1 = DAT.A.PosIstX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
            // The engraving origin is the actual X/Y position minus the reference point, i.e. the
            // current position in reference coordinates; every glyph point is added to it.
            YPos1 = DAT.A.PosIstY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
            ZPos1 = DAT.A.PosRefZ + DAT.A.TempPosRefZ - DAT.A.PosIstZ;

            double xb = 0;
            double xp;
            
            // fHeight scales glyph units so that a code equal to the font's BaseLine spans exactly
            // FontHeight. With BaseLine 80 and FontHeight 8, fHeight = 8 / 0.8 = 10, and a code of
            // 80 gives 80 / 100 * 10 = 8.
            double fHeight = size / ((double)FontHandling.OldFont[fontNo].BaseLine / 100);
            // Winkel1 and FontAngle go straight into Math.Cos, Math.Sin and Math.Tan, so both are
            // in radians. Winkel1 turns the writing line, and tanW shifts each point sideways in
            // proportion to its height, giving slanted text.
            double cosW = Math.Cos(Winkel1);
            double sinW = Math.Sin(Winkel1);
            double tanW = Math.Tan(fontAngle);
            double abstand = KosyText.SchriftSichAbstand;    //Abstand vom ersten Schriftpunkt zur Schreibfläche beim Ein- und Ausstechen in mm
            // The last approach before cutting covers a tenth of the safety distance. The target
            // depth is negated so depths into the material are negative, and each pass below is
            // clamped to it.
            double statAbstand = KosyText.SchriftSichAbstand / 10D;
            double statTiefe = -KosyText.SchriftTiefe;
            
            short character;

            
            for (int i = 0; i <= textBytes.GetLength(0) - 1; i++)
            {
                // Each character starts with the no-previous-point marker and depth 0, so its
                // first pass always plunges from the safety height and the depth count restarts at
                // the surface.
                lastPos.X = -2000;
                lastPos.Y = -2000;
                tiefe = 0;

                do
                {
                    // Each pass deepens by TeilSchriftTiefe but never goes past statTiefe. With
                    // SchriftTiefe 0.5 and TeilSchriftTiefe 0.2 the passes cut at -0.2, -0.4 and
                    // -0.5, and the loop test then ends them. A SchriftTiefe of 0 gives a single
                    // pass at depth 0.
                    tiefe = Math.Max(statTiefe, (double)(tiefe - (double)KosyText.TeilSchriftTiefe));
                    byte chr = textBytes[i];
                    // The glyph index is the byte minus 32, clamped to 0 to 223, so every byte
                    // below 32 uses glyph 0.
                    character = (short)(chr - 32);
                    if (character < 0) character = 0;
                    if (character > 223) character = 223;

                    // Glyphs with a Length below 3 hold no stroke pairs and are skipped. The depth
                    // passes still finish, and the character still advances xb after the loop.
                    if (FontHandling.OldFontInfo[fontNo, character].Length >= 3)
                    {
                        codeX = 0;
                        // Stroke pairs begin two bytes after the glyph's Offset and are read while
                        // dataIndex is below Offset + Length - 1. For Offset 100 and Length 10,
                        // pairs start at 102, 104, 106 and 108.
                        dataIndex = (short)(FontHandling.OldFontInfo[fontNo, character].Offset + 2);
                        dataEnd = (short)((FontHandling.OldFontInfo[fontNo, character].Length + dataIndex) - 3);
                        ersterPunkt = true;
                        // A codeX in 64 to 127, or 192 and above, ends the glyph after that pair
                        // is read. codeX starts at 0, so the first pair is read whenever the data
                        // range is not empty.
                        while ((((codeX < 64) || ((codeX > 127) && (codeX < 192))) && ((dataIndex < dataEnd))))
                        {
                            codeX = FontHandling.OldFontData[fontNo, dataIndex];
                            dataIndex = (short)(dataIndex + 1);
                            codeY = FontHandling.OldFontData[fontNo, dataIndex];
                            dataIndex = (short)(dataIndex + 1);

                            // Codes 128 to 191 are move-to points: the 128 bias is removed from
                            // both values, leaving glyph coordinates reached without cutting.
                            if ((codeX > 127) && (codeX < 192))
                            {
                                codeX = (short)(codeX - 128);
                                codeY = (short)(codeY - 128);
                                // Glyph Y grows downward, so the height above the baseline is
                                // BaseLine - codeY. With BaseLine 80, codeY 30 and fHeight 10,
                                // yOff = 0.5 * 10 = 5. xOff adds the pen advance xb and the slant
                                // yOff * tanW.
                                yOff = (((double)FontHandling.OldFont[fontNo].BaseLine - (double)codeY) / 100) * fHeight;
                                xOff = (xb + (((double)codeX / 100) * fHeight)) + (yOff * tanW);

                                // The offset (xOff, yOff) is rotated by Winkel1 (x cos - y sin, x
                                // sin + y cos) and added to the origin, or subtracted when the
                                // matching mirror bit is set.
                                if ((usedCharacter & 1) == 1)
                                {
                                    ps1.X = XPos1 - ((xOff * cosW) - (yOff * sinW));
                                }
                                else
                                {
                                    ps1.X = (XPos1 + (xOff * cosW)) - (yOff * sinW);
                                }
                                if ((usedCharacter & 2) == 2)
                                {
                                    ps1.Y = YPos1 - ((xOff * sinW) + (yOff * cosW));
                                }
                                else
                                {
                                    ps1.Y = YPos1 + ((xOff * sinW) + (yOff * cosW));
                                }
                                // A new point means a pen-up travel in four moves: Z to -abstand,
                                // X/Y to the point, Z to -statAbstand, then Z to -tiefe with third
                                // argument -1, the same value the cutting lines use. lastPos
                                // records the point so a repeated move code does not travel again.
                                if ((ps1.X != lastPos.X) || (ps1.Y != lastPos.Y))
                                {
                                    // Eintauchbewegung
                                    UGerade(4, 0, 0, 0, 0, -abstand, 0, out ErrorCode);
                                    if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                                    UGerade(3, 0, 0, ps1.X, ps1.Y, 0, 0, out ErrorCode);
                                    if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                                    UGerade(4, 0, 0, 0, 0, -statAbstand, 0, out ErrorCode);
                                    if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                                    UGerade(4, 0, -1, 0, 0, -tiefe, 0, out ErrorCode);
                                    if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                                    lastPos = ps1;
                                }
                                else
                                {
                                    // The first move point of a pass can equal lastPos, as on a
                                    // later pass of a glyph whose strokes end where they begin.
                                    // The tool is then already in place at the previous depth, so
                                    // only the deeper Z move is made, without lifting.
                                    if (ersterPunkt)
                                    {
                                        UGerade(4, 0, -1, 0, 0, -tiefe, 0, out ErrorCode);
                                        if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                                    }
                                }
                            }
                            else
                            {
                                // Codes below 64 are cut-to points in the same coordinate system.
                                // A line is cut only when the point differs from lastPos, and
                                // lastPos is updated either way.
                                if (codeX < 64)
                                {
                                    yOff = (((double)FontHandling.OldFont[fontNo].BaseLine - (double)codeY) / 100) * fHeight;
                                    xOff = (xb + (((double)codeX / 100) * fHeight)) + (yOff * tanW);

                                    if ((usedCharacter & 1) == 1)
                                    {
                                        ps1.X = XPos1 - ((xOff * cosW) - (yOff * sinW));
                                    }
                                    else
                                    {
                                        ps1.X = (XPos1 + (xOff * cosW)) - (yOff * sinW);
                                    }
                                    if ((usedCharacter & 2) == 2)
                                    {
                                        ps1.Y = YPos1 - ((xOff * sinW) + (yOff * cosW));
                                    }
                                    else
                                    {
                                        ps1.Y = YPos1 + ((xOff * sinW) + (yOff * cosW));
                                    }
                                    if ((ps1.X != lastPos.X) || (ps1.Y != lastPos.Y))
                                    {
                                        UGerade(3, 0, -1, ps1.X, ps1.Y, 0, 0, out ErrorCode);
                                        if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                                    }
                                    lastPos = ps1;
                                }
                            }
                            // Only the first pair of each glyph pass counts as the first point, so
                            // a later move code to the current spot makes no Z move.
                            ersterPunkt = false;
                        }
                    }
                }
                while (tiefe > statTiefe);

                // AusTauchbewegung
                UGerade(4, 0, 0, 0, 0, -abstand, 0, out ErrorCode);
                if ((ErrorCode != 0) || DAT.A.StopFlag) return;
                // The pen advance xb grows by the glyph's Size plus HSpacing, in hundredths of
                // fHeight, plus XOffset. Size 60, HSpacing 10, fHeight 10 and XOffset 1 advance by
                // 0.7 * 10 + 1 = 8. character still holds this byte's index from the last pass.
                xb = xb + ((((double)FontHandling.OldFontInfo[fontNo, character].Size + (double)Space) / 100) * fHeight) + XOffset;
                xp = xb;
                // ps1 becomes the next character's start on the baseline, rotated and mirrored
                // like glyph points but with no height or slant. Only the final move after the
                // loop uses it, because each later character overwrites ps1.
                if ((usedCharacter & 1) == 1)
                {
                    ps1.X = XPos1 - (xp * cosW);
                }
                else
                {
                    ps1.X = (XPos1 + (xp * cosW));
                }
                if ((usedCharacter & 2) == 2)
                {
                    ps1.Y = YPos1 - (xp * sinW);
                }
                else
                {
                    ps1.Y = (YPos1 + (xp * sinW));
                }
            }
            // After the last character and its lift to -abstand, the tool travels to the point
            // just past the text. With empty Text nothing moves, and ErrorCode keeps the value it
            // came in with.
            if (textBytes.Length > 0) UGerade(3, 0, 0, ps1.X, ps1.Y, 0, 0, out ErrorCode);
        }


        /// <summary>
        /// Moves to the tool-length reference point WLRef and runs WZLMessung, then either calls
        /// RunHome(4) or lifts Z again. intKosyPerBefehl is set for the whole sequence and cleared
        /// at the end whatever happened. StopFlag is cleared first, so an earlier stop does not
        /// block the sequence. The error code is local: a failure only ends the sequence early and
        /// is not passed to the caller.
        /// </summary>
        public void WZLAnfahrenUndMessen()
        {
            double xPos;
            double yPos;
            double zPos;
            int EC=0;

            DAT.A.intKosyPerBefehl = true;
            DAT.A.StopFlag = false;
            // Lifts Z first. By the target-minus-reference pattern used for the tool-length point
            // below, -(PosRefZ + TempPosRefZ) is the reference-frame value of machine Z 0.
            UGerade(4, 0, 0, 0, 0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ),0,out EC);
            if ((EC == 0) && !DAT.A.StopFlag)
            {
                // Each target is the WLRef value minus the reference offsets, the same frame the Z
                // lift uses.
                xPos = DAT.A.WLRefX - (DAT.A.PosRefX + DAT.A.TempPosRefX);
                yPos = DAT.A.WLRefY - (DAT.A.PosRefY + DAT.A.TempPosRefY);
                zPos = DAT.A.WLRefZ - (DAT.A.PosRefZ + DAT.A.TempPosRefZ);
                // The Z move runs only when the X/Y move succeeded, so the error code checked next
                // is that of the last move made.
                UGerade(3, 0, 0, xPos, yPos, 0,0, out EC);
                if ((EC == 0) && !DAT.A.StopFlag)
                {
                    UGerade(4, 0, 0, 0, 0, zPos,0, out EC);
                }
                if ((EC == 0) && !DAT.A.StopFlag)
                {
                    WZLMessung(out EC);
                    if ((EC == 0) && !DAT.A.StopFlag)
                    {
                        // ControlProps bit 0x2000 chooses homing through RunHome(4) instead of a
                        // plain Z lift to the same height as the first move.
                        if ((DAT.COMD.ControlProps & 8192u) == 8192u)
                        {
                            RunHome(4, out EC);
                        }
                        else
                        {
                            UGerade(4, 0, 0, 0, 0, -(DAT.A.PosRefZ + DAT.A.TempPosRefZ),0,out EC);
                        }
                    }
                }
            }
            DAT.A.intKosyPerBefehl = false;
        }


        /// <summary>
        /// Switches the brakes of the axes selected by bitmask M (bits 0 to 7) and spools the
        /// relay, output and pause commands through myOutCOM. fuerBewegung true writes value 0xFF
        /// to the brake output bits before motion; false pauses first and then writes 0. Nothing
        /// happens unless brake switching is allowed and some axis is both flagged and enabled for
        /// brakes. DAT.A.DoutWortAchsen mirrors the output bits and is updated only when every
        /// spooled command succeeded.
        /// </summary>
        public void SpoolSetzeBremsen(int M, bool fuerBewegung, out int ErrorCode)
        {
            int bit = 0;
            int bremsMaske = 0;
            int doutMaske = 0;
            int wartezeit = 0;
            bool mitUAchse = false;
            // ErrorCode starts at 0, so a call that switches nothing reports success.
            ErrorCode = 0;
            if (DAT.A.AchsBremsenSchaltenErlaubt)
            {
                if ((DAT.A.AchsBremsenFlag & DAT.A.AchsBremsenEnabledFlag) > 0)
                {
                    // bremsMaske keeps the axes that are in M and in both AchsBremsenFlag and
                    // AchsBremsenEnabledFlag. M 0x05 with flags 0x0F and enabled 0x07 gives 0x05.
                    for (int achse = 0; achse <= 7; achse++)
                    {
                        bit = (int)(1L << (achse & 0x1F));
                        if (((M & bit) == bit) && ((DAT.A.AchsBremsenFlag & DAT.A.AchsBremsenEnabledFlag & bit) == bit))
                        {
                            bremsMaske = bremsMaske | bit;
                        }
                    }
                    if (bremsMaske > 0)
                    {
                        bit = 0;
                        for (int achse = 0; achse <= 7; achse++)
                        {
                            bit = (int)(1L << (achse & 0x1F));
                            if ((bremsMaske & bit) == bit)
                            {
                                // Each braked axis maps to one digital output bit from
                                // DAT.A.Adresse, taken modulo 32. Axes 0 to 4 use their own entry,
                                // axis 5 uses entry 6 and axis 6 uses entry 5. Axis 7 matches no
                                // case, so it adds no output bit.
                                switch (bit)
                                {
                                    case 1:
                                    case 2:
                                    case 4:
                                    case 8:
                                    case 0x10:
                                        {
                                            doutMaske |= (int)(1L << (DAT.A.Adresse[achse] & 0x1F));
                                            break;
                                        }
                                    case 0x20:
                                        {
                                            doutMaske |= (int)(1L << (DAT.A.Adresse[achse + 1] & 0x1F));
                                            break;
                                        }
                                    case 0x40:
                                        {
                                            doutMaske |= (int)(1L << (DAT.A.Adresse[achse - 1] & 0x1F));
                                            break;
                                        }
                                }
                                // Bit 8 is axis 3. When BremsAnschlussU is 1 and CheckUAchse is
                                // set, its brake also goes through relay bit 0x40 and RelaisF[6].
                                if (bit == 8)
                                {
                                    mitUAchse = true;
                                }
                            }
                        }
                        // From here bit holds the output-bit mask, and doutMaske is reused as the
                        // value to write: 0xFF for motion, 0 otherwise.
                        bit = doutMaske;
                        if (fuerBewegung)
                        {
                            doutMaske = 0xff;
                            if ((DAT.A.BremsAnschlussU == 1) && (mitUAchse != false))
                            {
                                if (DAT.A.CheckUAchse)
                                {
                                    // The relay shadow is changed here but only spooled further
                                    // down, after any pre-wait.
                                    DAT.A.RelaisWort |= 0x40;
                                    DAT.A.RelaisF[6] = false;
                                }
                            }
                        }
                        else
                        {
                            doutMaske = 0;
                            if ((DAT.A.BremsAnschlussU == 1) && (mitUAchse != false))
                            {
                                if (DAT.A.CheckUAchse)
                                {
                                    // -65 is ~0x40, so this clears only the relay bit that the
                                    // motion case sets.
                                    DAT.A.RelaisWort &= -65;
                                    DAT.A.RelaisF[6] = true;
                                }
                            }
                        }
                        if (!fuerBewegung)
                        {
                            // Before braking, the spool pauses for the longest wait the braked
                            // axes need, divided by 55 with integer division. 330 gives 6, and
                            // anything below 55 gives no pause.
                            wartezeit = this.MaximaleWartezeitVorAchsBremseZu(bremsMaske);
                            wartezeit /= 55; // Dieses Wartezeit hängt mit dem Abbremsen der Achsen zusammen
                            if (wartezeit > 0)
                            {
                                myOutCOM.SpoolPause(wartezeit, ref ErrorCode);
                            }
                            if (ErrorCode != 0)
                            {
                                return;
                            }
                        }
                        if ((DAT.A.BremsAnschlussU == 1) && (mitUAchse != false))
                        {
                            if (DAT.A.CheckUAchse)
                            {
                                // ControlProps bit 16 selects SpoolRelais7, with -1 when braking
                                // and 0 for motion; otherwise SpoolRelais is called with no switch
                                // value.
                                if ((DAT.COMD.ControlProps & 16u) == 16u)
                                {
                                    if (!fuerBewegung)
                                    {
                                        this.SpoolRelais7(-1, out ErrorCode);
                                    }
                                    else
                                    {
                                        this.SpoolRelais7(0, out ErrorCode);
                                    }
                                }
                                else
                                {
                                    this.SpoolRelais(out ErrorCode);
                                }
                            }
                        }
                        if (ErrorCode != 0)
                        {
                            return;
                        }
                        // The brake outputs are written in one command, after the relay, so both
                        // brake paths are switched before the post-switch pause.
                        this.SpoolDoutWortAchsen(bit, doutMaske, out ErrorCode);
                        if (ErrorCode != 0)
                        {
                            return;
                        }
                        // The wait after switching follows the same divide-by-55 rule, so values
                        // below 55 spool no pause.
                        wartezeit = this.MaximaleWartezeitNachAchsBremsenSchalten(bremsMaske, fuerBewegung);
                        wartezeit /= 55; // Wartezeit für Schalten der Bremsen
                        if (wartezeit > 0)
                        {
                            myOutCOM.SpoolPause(wartezeit, ref ErrorCode);
                        }
                        if (ErrorCode == 0)
                        {
                            // On success the shadow word follows the outputs: braking clears the
                            // switched bits, using the inverted mask limited to 8 bits, and motion
                            // sets them.
                            if (!fuerBewegung)
                            {
                                bit = ~bit & 255;
                                DAT.A.DoutWortAchsen &= bit;
                            }
                            else
                            {
                                DAT.A.DoutWortAchsen |= bit;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Emulates a circular move without hardware. It steps a midpoint circle algorithm
        /// GesamtSchritte times, counts each step into DAT.A.RealSpoolSchritteX/Y/Z, then calls
        /// EmulReceiveKoordinaten. Motor packs the two moving axis indices (bits 4–5 and 2–3) and
        /// the plane (bits 0–1). Dreh packs three direction slots (bits 6–7, 4–5, 2–3) and the
        /// starting directions of the first two in bits 1 and 0. A direction of 0 counts up and -1
        /// counts down.
        /// </summary>
        private void EmulKreis(int DirFlag, int Motor, int Dreh, int DeltaX, int DeltaY, int Radius, int KreisSumme, int GesamtSchritte)
        {
            int restSchritte;
            int fehler;
            int dx2;
            int dy2;
            int achse1;
            int achse2;
            int ebene;
            int dreh1;
            int dreh2;
            int dreh3;
            int idx;
            int[] richtung = new int[] { 0, 0, 0 };
            int[] schritt = new int[] { 0, 0, 0 };
            restSchritte = GesamtSchritte;
            fehler = KreisSumme;
            dx2 = 2 * DeltaX;
            dy2 = 2 * DeltaY;
            // Motor 0x18 (binary 01 10 00) gives achse1 = 1, achse2 = 2 and ebene 0.
            achse1 = (Motor & 48) / 16;
            achse2 = (Motor & 12) / 4;
            ebene = Motor & 3;
            dreh1 = (Dreh & 192) / 64;
            dreh2 = (Dreh & 48) / 16;
            dreh3 = (Dreh & 12) / 4;
            // Dreh 0x62 gives slots 1, 2 and 0. Bit 1 set makes richtung[1] = -1, bit 0 clear
            // leaves richtung[2] = 0, and richtung[0] is then set to 0.
            richtung[dreh1] = -(Dreh & 2) / 2;
            richtung[dreh2] = -(Dreh & 1);
            richtung[dreh3] = 0;
            for (idx = 0; idx <= 2; idx++)
            {
                schritt[idx] = 0;
            }
            // The three cases run the same stepping and differ only in which counters they update:
            // plane 0 counts Y and Z, plane 1 X and Z, plane 2 X and Y. Z counts only when
            // MitZAchse is set. A plane value of 3 matches no case, so only the coordinate update
            // runs.
            switch (ebene)
            {
                case 0:
                    {
                        // One midpoint step. While dy2 >= dx2, the first axis always steps and the
                        // second steps when the error goes negative. Once dx2 overtakes dy2, the
                        // second axis always steps and the first steps when the error is not
                        // negative. A step is marked as -1 in schritt.
                        if (dy2 >= dx2)
                        {
                            fehler = fehler - dx2 - 1;
                            dx2 += 2;
                            schritt[achse1] = -1;
                            if (fehler < 0)
                            {
                                dy2 -= 2;
                                fehler += dy2;
                                schritt[achse2] = -1;
                            }
                            else
                            {
                                schritt[achse2] = 0;
                            }
                        }
                        else
                        {
                            dy2 -= 2;
                            fehler += dy2;
                            schritt[achse2] = -1;
                            if (fehler >= 0)
                            {
                                fehler = fehler - dx2 - 1;
                                dx2 += 2;
                                schritt[achse1] = -1;
                            }
                            else
                            {
                                schritt[achse1] = 0;
                            }
                        }
                        // schritt and richtung are read here by axis index (1 Y, 2 Z); a nonzero
                        // richtung counts the step down.
                        if (schritt[1] != 0)
                        {
                            if (richtung[1] != 0)
                            {
                                DAT.A.RealSpoolSchritteY -= 1;
                            }
                            else
                            {
                                DAT.A.RealSpoolSchritteY += 1;
                            }
                        }
                        if ((schritt[2] != 0) & DAT.A.MitZAchse)
                        {

                            if (richtung[2] != 0)
                            {
                                DAT.A.RealSpoolSchritteZ -= 1;
                            }
                            else
                            {
                                DAT.A.RealSpoolSchritteZ += 1;
                            }
                        }
                        restSchritte -= 1;
                        // dy2 reaching 0 ends a quadrant. The axes and their directions swap, and
                        // one direction, chosen by DirFlag, flips with bitwise NOT (0 becomes -1
                        // and -1 becomes 0). The error terms then restart for a full radius.
                        if (dy2 == 0)
                        {
                            Allgemein.Swap(ref richtung[dreh1], ref richtung[dreh2]);
                            Allgemein.Swap(ref achse1, ref achse2);
                            if (DirFlag != 0)
                            {
                                richtung[dreh1] = ~richtung[dreh1];
                            }
                            else
                            {
                                richtung[dreh2] = ~richtung[dreh2];
                            }
                            dx2 = 0;
                            dy2 = 2 * Radius;
                            fehler = Radius - 1;
                        }
                        // The first step runs before this check, so at least one step is counted.
                        // The loop then runs until the remaining count reaches zero or StopFlag is
                        // set.
                        while (!((restSchritte == 0) | DAT.A.StopFlag))
                        {
                            if (dy2 >= dx2)
                            {
                                fehler = fehler - dx2 - 1;
                                dx2 += 2;
                                schritt[achse1] = -1;
                                if (fehler < 0)
                                {
                                    dy2 -= 2;
                                    fehler += dy2;
                                    schritt[achse2] = -1;
                                }
                                else
                                {
                                    schritt[achse2] = 0;
                                }
                            }
                            else
                            {
                                dy2 -= 2;
                                fehler += dy2;
                                schritt[achse2] = -1;
                                if (fehler >= 0)
                                {
                                    fehler = fehler - dx2 - 1;
                                    dx2 += 2;
                                    schritt[achse1] = -1;
                                }
                                else
                                {
                                    schritt[achse1] = 0;
                                }
                            }
                            if (schritt[1] != 0)
                            {
                                if (richtung[1] != 0)
                                {
                                    DAT.A.RealSpoolSchritteY -= 1;
                                }
                                else
                                {
                                    DAT.A.RealSpoolSchritteY += 1;
                                }
                            }
                            if ((schritt[2] != 0) && DAT.A.MitZAchse)
                            {
                                if (richtung[2] != 0)
                                {
                                    DAT.A.RealSpoolSchritteZ -= 1;
                                }
                                else
                                {
                                    DAT.A.RealSpoolSchritteZ += 1;
                                }
                            }
                            restSchritte -= 1;
                            if (dy2 == 0)
                            {
                                Allgemein.Swap(ref richtung[dreh1], ref richtung[dreh2]);
                                Allgemein.Swap(ref achse1, ref achse2);
                                if (DirFlag != 0)
                                {
                                    richtung[dreh1] = ~richtung[dreh1];
                                }
                                else
                                {
                                    richtung[dreh2] = ~richtung[dreh2];
                                }
                                dx2 = 0;
                                dy2 = 2 * Radius;
                                fehler = Radius - 1;
                            }
                            // Processes pending window messages after each step, so the UI stays
                            // responsive during long arcs.
                            Application.DoEvents();
                        }
                        break;
                    }
                case 1:
                    {
                        if (dy2 >= dx2)
                        {
                            fehler = fehler - dx2 - 1;
                            dx2 += 2;
                            schritt[achse1] = -1;
                            if (fehler < 0)
                            {
                                dy2 -= 2;
                                fehler += dy2;
                                schritt[achse2] = -1;
                            }
                            else
                            {
                                schritt[achse2] = 0;
                            }
                        }
                        else
                        {
                            dy2 -= 2;
                            fehler += dy2;
                            schritt[achse2] = -1;
                            if (fehler >= 0)
                            {
                                fehler = fehler - dx2 - 1;
                                dx2 += 2;
                                schritt[achse1] = -1;
                            }
                            else
                            {
                                schritt[achse1] = 0;
                            }
                        }
                        if (schritt[0] != 0)
                        {
                            if (richtung[0] != 0)
                            {
                                DAT.A.RealSpoolSchritteX -= 1;
                            }
                            else
                            {
                                DAT.A.RealSpoolSchritteX += 1;
                            }
                        }
                        if ((schritt[2] != 0) && DAT.A.MitZAchse)
                        {
                            if (richtung[2] != 0)
                            {
                                DAT.A.RealSpoolSchritteZ -= 1;
                            }
                            else
                            {
                                DAT.A.RealSpoolSchritteZ += 1;
                            }
                        }
                        restSchritte -= 1;
                        if (dy2 == 0)
                        {
                            Allgemein.Swap(ref richtung[dreh1], ref richtung[dreh2]);
                            Allgemein.Swap(ref achse1, ref achse2);
                            if (DirFlag != 0)
                            {
                                richtung[dreh1] = ~richtung[dreh1];
                            }
                            else
                            {
                                richtung[dreh2] = ~richtung[dreh2];
                            }
                            dx2 = 0;
                            dy2 = 2 * Radius;
                            fehler = Radius - 1;
                        }
                        while (!((restSchritte == 0) | DAT.A.StopFlag))
                        {
                            if (dy2 >= dx2)
                            {
                                fehler = fehler - dx2 - 1;
                                dx2 += 2;
                                schritt[achse1] = -1;
                                if (fehler < 0)
                                {
                                    dy2 -= 2;
                                    fehler += dy2;
                                    schritt[achse2] = -1;
                                }
                                else
                                {
                                    schritt[achse2] = 0;
                                }
                            }
                            else
                            {
                                dy2 -= 2;
                                fehler += dy2;
                                schritt[achse2] = -1;
                                if (fehler >= 0)
                                {
                                    fehler = fehler - dx2 - 1;
                                    dx2 += 2;
                                    schritt[achse1] = -1;
                                }
                                else
                                {
                                    schritt[achse1] = 0;
                                }
                            }
                            if (schritt[0] != 0)
                            {
                                if (richtung[0] != 0)
                                {
                                    DAT.A.RealSpoolSchritteX -= 1;
                                }
                                else
                                {
                                    DAT.A.RealSpoolSchritteX += 1;
                                }
                            }
                            if ((schritt[2] != 0) && DAT.A.MitZAchse)
                            {
                                if (richtung[2] != 0)
                                {
                                    DAT.A.RealSpoolSchritteZ -= 1;
                                }
                                else
                                {
                                    DAT.A.RealSpoolSchritteZ += 1;
                                }
                            }
                            restSchritte -= 1;
                            if (dy2 == 0)
                            {
                                Allgemein.Swap(ref richtung[dreh1], ref richtung[dreh2]);
                                Allgemein.Swap(ref achse1, ref achse2);
                                if (DirFlag != 0)
                                {
                                    richtung[dreh1] = ~richtung[dreh1];
                                }
                                else
                                {
                                    richtung[dreh2] = ~richtung[dreh2];
                                }
                                dx2 = 0;
                                dy2 = 2 * Radius;
                                fehler = Radius - 1;
                            }
                            Application.DoEvents();
                        }
                        break;
                    }
                case 2:
                    {
                        if (dy2 >= dx2)
                        {
                            fehler = fehler - dx2 - 1;
                            dx2 += 2;
                            schritt[achse1] = -1;
                            if (fehler < 0)
                            {
                                dy2 -= 2;
                                fehler += dy2;
                                schritt[achse2] = -1;
                            }
                            else
                            {
                                schritt[achse2] = 0;
                            }
                        }
                        else
                        {
                            dy2 -= 2;
                            fehler += dy2;
                            schritt[achse2] = -1;
                            if (fehler >= 0)
                            {
                                fehler = fehler - dx2 - 1;
                                dx2 += 2;
                                schritt[achse1] = -1;
                            }
                            else
                            {
                                schritt[achse1] = 0;
                            }
                        }
                        if (schritt[0] != 0)
                        {
                            if (richtung[0] != 0)
                            {
                                DAT.A.RealSpoolSchritteX -= 1;
                            }
                            else
                            {
                                DAT.A.RealSpoolSchritteX += 1;
                            }
                        }
                        if (schritt[1] != 0)
                        {
                            if (richtung[1] != 0)
                            {
                                DAT.A.RealSpoolSchritteY -= 1;
                            }
                            else
                            {
                                DAT.A.RealSpoolSchritteY += 1;
                            }
                        }
                        restSchritte -= 1;
                        if (dy2 == 0)
                        {
                            Allgemein.Swap(ref richtung[dreh1], ref richtung[dreh2]);
                            Allgemein.Swap(ref achse1, ref achse2);
                            if (DirFlag != 0)
                            {
                                richtung[dreh1] = ~richtung[dreh1];
                            }
                            else
                            {
                                richtung[dreh2] = ~richtung[dreh2];
                            }
                            dx2 = 0;
                            dy2 = 2 * Radius;
                            fehler = Radius - 1;
                        }
                        while (!((restSchritte == 0) | DAT.A.StopFlag))
                        {
                            if (dy2 >= dx2)
                            {
                                fehler = fehler - dx2 - 1;
                                dx2 += 2;
                                schritt[achse1] = -1;
                                if (fehler < 0)
                                {
                                    dy2 -= 2;
                                    fehler += dy2;
                                    schritt[achse2] = -1;
                                }
                                else
                                {
                                    schritt[achse2] = 0;
                                }
                            }
                            else
                            {
                                dy2 -= 2;
                                fehler += dy2;
                                schritt[achse2] = -1;
                                if (fehler >= 0)
                                {
                                    fehler = fehler - dx2 - 1;
                                    dx2 += 2;
                                    schritt[achse1] = -1;
                                }
                                else
                                {
                                    schritt[achse1] = 0;
                                }
                            }
                            if (schritt[0] != 0)
                            {
                                if (richtung[0] != 0)
                                {
                                    DAT.A.RealSpoolSchritteX -= 1;
                                }
                                else
                                {
                                    DAT.A.RealSpoolSchritteX += 1;
                                }
                            }
                            if (schritt[1] != 0)
                            {
                                if (richtung[1] != 0)
                                {
                                    DAT.A.RealSpoolSchritteY -= 1;
                                }
                                else
                                {
                                    DAT.A.RealSpoolSchritteY += 1;
                                }
                            }
                            restSchritte -= 1;
                            if (dy2 == 0)
                            {
                                Allgemein.Swap(ref richtung[dreh1], ref richtung[dreh2]);
                                Allgemein.Swap(ref achse1, ref achse2);
                                if (DirFlag != 0)
                                {
                                    richtung[dreh1] = ~richtung[dreh1];
                                }
                                else
                                {
                                    richtung[dreh2] = ~richtung[dreh2];
                                }
                                dx2 = 0;
                                dy2 = 2 * Radius;
                                fehler = Radius - 1;
                            }
                            Application.DoEvents();
                        }
                        break;
                    }
            }
            // Runs after the stepping, whether it finished or StopFlag ended it.
            EmulReceiveKoordinaten();
        }


        // Gibt den Tangentialrichtungsmessersignalwert zurück, welcher dem übergebenen Wert entspricht
        public int TMRaWertAusZwert(double zWert)
        {
            // Convert.ToInt32 rounds to the nearest integer with ties to even: 5 / 2 = 2.5 gives 2
            // and 7 / 2 = 3.5 gives 4. Results outside int range throw OverflowException, and so
            // do infinity or NaN from a zero TMRaWegProTMRaWert.
            int iResult = Convert.ToInt32(zWert / DAT.A.TMRaWegProTMRaWert);
            return iResult;
        }

        /// <summary>
        /// Moves the V axis alone. It works out the target step count, checks it against the axis
        /// range and picks a step rate from the speed settings. It then sends command 180 and the
        /// motion parameters to the controller through myOutCOM and finishes with HandleStep. A set
        /// StopFlag or a zero step difference returns with ErrorCode 0; a target outside 0 to
        /// StepsMaxV + 2 steps returns 364.
        /// </summary>
        public void ZZZ_VGeradeEinachs(int MassArt, int SpeedFlag, double VSave, out int ErrorCode)
        {
            // MassArt: 0 --> Absolutmaß
            // 1 --> Inkrementalmaß

            double diffV;
            double newV;
            double newVtemp;
            int ChCode = 0;
            ErrorCode = 0;

            int InkrZ = 0;
            int TZ = 0;
            int RZ = 0;
            int DeltaV = 0;

            int DirV;

            int speedMode;
            int RA1;
            int ltVar;
            int XPos;
            int HPos;
            int LFak;
            int ReloadV;

			ChCode = 0;
            DeltaV = 256;

            speedMode = SpeedFlag;
			if (DAT.A.StopFlag) return;
            DAT.A.PosSollV = VSave;

            // MassArt nonzero adds VSave to the actual position; 0 takes VSave as relative to the
            // V reference point.
            if (MassArt != 0)
            {
                DAT.A.PosSollV = DAT.A.PosIstV + VSave;
            }
            else
            {
                DAT.A.PosSollV = DAT.A.PosRefV + DAT.A.TempPosRefV + VSave;
            }

            // The cast truncates toward zero, so a target between two steps goes to the lower one,
            // and a slightly negative target becomes 0 and passes the range check.
            DAT.A.StepsSollV = (int)(DAT.A.PosSollV / DAT.A.AchsFaktorV);
            
            if (((DAT.A.StepsSollV >= 0) && (DAT.A.StepsSollV <= DAT.A.StepsMaxV + 2)))
            {
                DAT.A.StepsDiffV = DAT.A.StepsSollV - DAT.A.StepsIstV;
                // DirV 0 moves toward larger step counts and 1 toward smaller; it is sent as a
                // byte below.
                if (DAT.A.StepsDiffV >= 0)
                {
                    DirV = 0;
                }
                else
                {
                    DirV = 1;
                }
                DAT.A.StepsDiffAbsV = Math.Abs(DAT.A.StepsDiffV);
                if (DAT.A.StepsDiffAbsV == 0)
                {
                    DeltaV &= 255;
                }
            }
            else
            {
                ErrorCode = 364;
                return;
            }

            diffV = DAT.A.StepsDiffAbsV * DAT.A.AchsFaktorV;
            
            if (DAT.A.StepsDiffAbsV == 0) return;

            if (speedMode != 0)
            {
                // Slow mode starts from LowSpeed capped by VG01Max1Achs and scales it by
                // BremsFaktor percent. It also scales by BremsVFaktor percent when that is below
                // 100. It then multiplies by StepFaktor and caps at MaxFreq / 10, using integer
                // division with a floor of 1. LowSpeed 50, VG01Max1Achs 40, BremsFaktor 50,
                // BremsVFaktor 100, StepFaktor 2 and MaxFreq 1000 give 40, 20, 20, 40, then
                // min(40, 100) = 40.
                TZ = (int)Math.Max(1.0, DAT.A.LowSpeed);
                TZ = Math.Min(TZ, DAT.A.VG01Max1Achs);
                TZ = Math.Max(1, TZ * DAT.A.BremsFaktor / 100);
                TZ = Math.Max(1, TZ);
                ltVar = 100;
                if (DAT.A.BremsVFaktor < ltVar)
                {
                    TZ = Math.Min(TZ, Math.Max(1, TZ * DAT.A.BremsVFaktor / ltVar));
                }
                TZ = Math.Max(1, TZ * DAT.A.StepFaktor);
                TZ = (int)Math.Min(TZ, DAT.A.MaxFreq / 10);
                // A rate at or below the ramp start, KosyRampeStart * StepFaktor, runs with equal
                // start and end values, so there is no ramp. In the example, KosyRampeStart 30
                // gives 60, so 40 takes this branch with InkrZ = RZ = 400.
                if (TZ <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {

                    InkrZ = TZ * 10;
                    RZ = TZ * 10;

                    CalcSpeedWerte(ref InkrZ, ref RZ, DAT.A.StepsDiffAbsV, out XPos, out HPos, out LFak, out ReloadV);
                    myOutCOM.CalcTimerwert(TZ, ref ReloadV);
                }
                else
                {
                    // Otherwise the ramp starts at KosyRampeStart * StepFaktor. CalcSpeedWerte may
                    // change RZ, which it takes by ref, and the timer value is recomputed only
                    // when the resulting rate no longer exceeds the ramp start.
                    InkrZ = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    RZ = TZ * 10;

                    CalcSpeedWerte(ref InkrZ, ref RZ, DAT.A.StepsDiffAbsV, out XPos, out HPos, out LFak, out ReloadV);
                    TZ = RZ / 10;
                    if (TZ <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        myOutCOM.CalcTimerwert(TZ, ref ReloadV);
                    }
                }
                myOutCOM.SendByte(180);
            }
			else
			{
                // Fast mode uses VG00Max1Achs with the same scaling. A value that falls to 0 on
                // the way is raised back to 1 after the StepFaktor multiply.
                TZ = Math.Max(1, DAT.A.VG00Max1Achs);
                TZ = TZ * DAT.A.BremsFaktor / 100;
				ltVar = 100;
				if (DAT.A.BremsVFaktor < ltVar)
				{
					TZ = TZ * DAT.A.BremsVFaktor / ltVar;
				}
				TZ = Math.Max(1, TZ * DAT.A.StepFaktor);
                TZ = (int)Math.Min(TZ, DAT.A.MaxFreq / 10);
                if (TZ <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                {

                    InkrZ = TZ * 10;
                    RZ = TZ * 10;

                    CalcSpeedWerte(ref InkrZ, ref RZ, DAT.A.StepsDiffAbsV, out XPos, out HPos, out LFak, out ReloadV);
                    myOutCOM.CalcTimerwert(TZ, ref ReloadV);
                }
                else
                {
                    InkrZ = DAT.A.KosyRampeStart * DAT.A.StepFaktor * 10;
                    RZ = TZ * 10;

                    CalcSpeedWerte(ref InkrZ, ref RZ, DAT.A.StepsDiffAbsV, out XPos, out HPos, out LFak, out ReloadV);
                    TZ = RZ / 10;
                    if (TZ <= DAT.A.KosyRampeStart * DAT.A.StepFaktor)
                    {
                        myOutCOM.CalcTimerwert(TZ, ref ReloadV);
                    }
                }
                myOutCOM.SendByte(180);
            }

			// RA1 works out to TZ * AchsFaktorV rounded half up, because StepsDiffAbsV cancels: TZ
			// 40 with AchsFaktorV 0.05 gives 2.0 + 0.5, truncated to 2. It is published as
			// RealLowSpeed and announced through OnMoveKosy_ValueChanged(8).
			newVtemp = TZ * DAT.A.AchsFaktorV;
			
			newV = DAT.A.StepsDiffAbsV / newVtemp;
			RA1 = (int)(DAT.A.StepsDiffAbsV / newV + 0.5);

			DAT.A.RealLowSpeed = RA1;
			OnMoveKosy_ValueChanged(8);

            // The controller must answer with code 22 before the parameters are sent; they then
            // follow in a fixed order, ending with the step count.
            myOutCOM.WaitCode(22, out ErrorCode);
			if (ErrorCode != 0)
			{
				return;
			}
		
			myOutCOM.SendLong(XPos, ref ErrorCode);
			myOutCOM.SendInt(HPos, ref ErrorCode);
			myOutCOM.SendInt(LFak, ref ErrorCode);
			myOutCOM.SendLongInt(ReloadV, ref ErrorCode);
			myOutCOM.SendByte(DirV);
            myOutCOM.SendLong(DAT.A.StepsDiffAbsV, ref ErrorCode);
			
			// Errors from the individual sends are not checked. WaitCode(6) assigns ErrorCode
			// afresh, so its result alone decides whether HandleStep runs.
			myOutCOM.WaitCode(6, out ErrorCode);
			if (ErrorCode != 0)
			{
				return;
			}

			myOutCOM.HandleStep(ref ErrorCode);
        }

        /// <summary>
        /// Forwards to the overload that takes one more boolean, passing true; the result reaches
        /// the caller through ErrorCode.
        /// </summary>
        public void UVGerade_IF5(int MotorSave, int MassArt, int SpeedFlag, double XSave, double YSave, double ZSave, double USave, double VSave, out int ErrorCode)
        {
            ErrorCode = 0;
            UVGerade_IF5(MotorSave, MassArt, SpeedFlag, XSave, YSave, ZSave, USave, VSave, true, out ErrorCode);
        }
    }
}
