/*
 * Draws three kinds of dimension annotation for one CAD object: radius, vertical and slanted. Each
 * reads the object's BEMASSUNG, KOSYTEXT and RECHTECK records from DAT.A.CAD_Daten for the current
 * file, or from frmMaster.CAD_Daten_Temp when TempFlag is set. Each method repairs the font
 * settings, uses the measured value as text when none is stored, and checks the text width to
 * decide whether the value fits between the arrows. Lines and arrows are drawn through
 * OPGL_GeradeDraw_Fraesen and DrawArrow, and every draw is bracketed by Transformation_Setzen and
 * Transformation_Zuruecksetzen for the layer. The corrected text and computed text frame are
 * written back into the record before OPGL_OldGravurTextDraw is called, and only non-temporary
 * objects get a Fang_Punkte entry at their first point.
 */
using System;
using MAGL;
using STRUDAT;
using KOSY_UTILS;
using INTERPRETER;
using MISC;
using System.CodeDom.Compiler;


namespace nccad
{
	public partial class OPGL_Draw
	{
        #region ***** Bemassung *****

        #region ***** Radius *****

        /// <summary>
        /// Draws a radius dimension: a line from (x1,y1) of length Bemassung.x2 in direction
        /// Bemassung.Winkel (radians), an arrow at its far end, and a label prefixed with "R". When
        /// the label does not fit along the line, a leader of text length is added beyond the far
        /// end and the label sits on it.
        /// </summary>
        public void OPGL_BemassungRad(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            double  Laenge, Winkel = 0, dx, dy, Laenge1, Textlaenge, s1, hoehe;
            string Sm;
            Strukturen.PUNKT AktuellerPunkt, NextPunkt;
            Strukturen.BEMASSUNG Bemassung =  new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT GravurText = new Strukturen.KOSYTEXT(); // 07.10.2012
            Strukturen.RECHTECK Rechteck = new Strukturen.RECHTECK();
            double  Winkel1 = 0, Radius;
            // Perpendicular shift applied to the text frame origin, moving it one unit to the left
            // of the line direction.
            double dr=1;
            
            // The records are read as copies into locals, so every change made below only reaches
            // the data through the explicit write-back further down.
            if (!TempFlag)
            {
                Bemassung = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung;
                GravurText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
                Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
            }
            else
            {
                Bemassung = frmMaster.CAD_Daten_Temp[ObjektNummer].Bemassung;
                GravurText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
            }
            // PUNKT is a struct, so every axis is zeroed here and NextPunkt = AktuellerPunkt
            // copies those zeros; the draw calls then never see undefined A, B, C, U, V or W
            // values.
            AktuellerPunkt.A = 0; AktuellerPunkt.B = 0; AktuellerPunkt.C = 0; AktuellerPunkt.X = 0; AktuellerPunkt.Y = 0; AktuellerPunkt.Z = 0; AktuellerPunkt.U = 0; AktuellerPunkt.V = 0; AktuellerPunkt.W = 0;
            NextPunkt = AktuellerPunkt;
            // Only the label value is scaled by DAT.A.Masstab; the drawn geometry below uses the
            // unscaled Bemassung.x2.
            Laenge = Bemassung.x2 * DAT.A.Masstab;
            hoehe = GravurText.FontHeight;
            
            // A zero radius produces an empty label, e.g. x2 = 0 gives Sm = "" instead of "R0".
            if (Laenge != 0) { Sm = StringUtils.GetMassZahl(Laenge); Sm = "R" + Sm; }
            else Sm = "";

            // Schriftparameter die ab nccad_v0.06 neu ueber die Textausrichtung festgelegt werden sind vielfach in der Datenbank
            // nicht existent oder ungueltig.
            if (DAT.A.DevFlagSchriftParameterErweitert)
            {
                // Stored values are only replaced when out of range: FontNo must lie in
                // 1..OldFontCount, FontAngle in -45..45 and HSpacing in 1..63. Without the flag,
                // all three are forced to fixed values.
                if (GravurText.FontNo <= 0 || FontHandling.OldFontCount < GravurText.FontNo) GravurText.FontNo = DAT.A.StandardBemassKosyFontNo;
                if (GravurText.FontAngle < -45 || 45 < GravurText.FontAngle) GravurText.FontAngle = 0;
                if (GravurText.HSpacing < 1 || GravurText.HSpacing > 63) GravurText.HSpacing = DAT.A.StandardBemassHSpacing;
            }
            else
            {
                GravurText.FontNo = FontHandling.OldKosyFontNo;
                GravurText.FontAngle = 0;
                GravurText.HSpacing = 20;
            }
            // An empty stored text is filled with the generated label and saved with the record; a
            // non-empty stored text always wins and is the string that gets measured.
            if (GravurText.Text == "") GravurText.Text = Sm;
            else Sm = GravurText.Text;
            
            s1 = FontHandling.GetOldGravurTextLen(Sm, GravurText.FontNo, GravurText.FontAngle, hoehe, GravurText.HSpacing);
            // The measured text width plus six units is the space the label needs along the line;
            // the fit test below compares the line length against it.
            Textlaenge = s1 + 6;
            
            Laenge1 = Bemassung.x2;
            Winkel1 = Bemassung.Winkel;
            // Bemassung.Winkel is used in radians here, so (dx, dy) is the vector from (x1,y1) to
            // the line's far end.
            dx = Math.Cos(Winkel1) * Laenge1;
            dy = Math.Sin(Winkel1) * Laenge1;
            AktuellerPunkt.X = Bemassung.x1;
            NextPunkt.X = Bemassung.x1 + dx;
            AktuellerPunkt.Y = Bemassung.y1;
            NextPunkt.Y = Bemassung.y1 + dy;
            // Too short for the label, e.g. x2 = 10 with Textlaenge = 12: the radius line is drawn
            // here, and AktuellerPunkt is then moved Textlaenge beyond the far end so the second
            // draw below becomes an outward leader back to NextPunkt.
            if (Laenge1 <= Textlaenge + 2)
            {
                AktuellerPunkt.X = Bemassung.x1; AktuellerPunkt.Y = Bemassung.y1; AktuellerPunkt.Z = 0;
                NextPunkt.X = Bemassung.x1 + dx; NextPunkt.Y = Bemassung.y1 + dy; NextPunkt.Z = 0;
                Transformation_Setzen(EbeneNr);
                OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
                Transformation_Zuruecksetzen(EbeneNr);
                dx = Math.Cos(Winkel1) * Textlaenge;
                dy = Math.Sin(Winkel1) * Textlaenge;
                AktuellerPunkt.X = NextPunkt.X + dx;
                AktuellerPunkt.Y = NextPunkt.Y + dy;
                // From here on the label is centred on the leader rather than on the radius line.
                Laenge1 = Textlaenge;
            }
            AktuellerPunkt.Z = 0;
            NextPunkt.Z = 0;
            Transformation_Setzen(EbeneNr);
            // In the normal case this draws the radius line itself; in the short case it draws the
            // leader, so each case draws one line here.
            OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
            Transformation_Zuruecksetzen(EbeneNr);

            // Direction from AktuellerPunkt to NextPunkt, converted from radians to degrees.
            Winkel = TrigonometrieGeometrie.DrehWink(NextPunkt.X - AktuellerPunkt.X, NextPunkt.Y - AktuellerPunkt.Y) / Math.PI * 180.0;

            // The reverse direction, from NextPunkt back to AktuellerPunkt, is what DrawArrow
            // receives for the arrow at NextPunkt.
            Winkel1 = TrigonometrieGeometrie.DrehWink(AktuellerPunkt.X - NextPunkt.X, AktuellerPunkt.Y - NextPunkt.Y) / Math.PI * 180.0;
            Transformation_Setzen(EbeneNr);
            DrawArrow(NextPunkt.X, NextPunkt.Y, LaengePfeil, PfeilWinkel, Winkel1, ObjektNummer);
            Transformation_Zuruecksetzen(EbeneNr);
            // Directions in (90, 270] are turned by 180 degrees so the text does not read upside
            // down, e.g. 200 becomes 20 and 270 becomes 90. The text is then placed from NextPunkt
            // instead of AktuellerPunkt, because that end is now the text's start.
            if (Winkel > 90 && Winkel <= 270)
            {
                Winkel -= 180;
                if (Winkel < 0) Winkel += 360;
                Winkel1 = Winkel / 180.0 * Math.PI;
                // Half of the space left after the text, plus three units, measured from
                // NextPunkt, which centres the text frame along the line.
                Radius = (Laenge1 - Textlaenge) / 2 + 3;
                dx = Math.Cos(Winkel1) * Radius;
                dy = Math.Sin(Winkel1) * Radius;

                // The frame origin lies along the text direction plus dr units perpendicular to
                // it, to the left of that direction.
                Rechteck.P1.X = NextPunkt.X + dx - dr * Math.Sin(Winkel1);
                Rechteck.P1.Y = NextPunkt.Y + dy + dr * Math.Cos(Winkel1);
                Rechteck.P1.Z = 0;
                Rechteck.Winkel1 = Winkel1;
                Rechteck.GradWinkel = Winkel;
                // The frame and corrected text are stored before OPGL_OldGravurTextDraw is called
                // with the same ObjektNummer and TempFlag.
                if (!TempFlag)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = GravurText;      // 07.10.2012
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = GravurText;           // 07.10.2012
                    frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
                }
                OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);
                
            }
            else
            {
                Winkel1 = Winkel / 180.0 * Math.PI;
                // No extra three-unit offset here; with Laenge1 = 40 and Textlaenge = 20 the frame
                // starts 10 units from AktuellerPunkt.
                Radius = (Laenge1 - Textlaenge) / 2;
                dx = Math.Cos(Winkel1) * Radius;
                dy = Math.Sin(Winkel1) * Radius;

                Rechteck.P1.X = AktuellerPunkt.X + dx - dr * Math.Sin(Winkel1);
                Rechteck.P1.Y = AktuellerPunkt.Y + dy + dr * Math.Cos(Winkel1);
                Rechteck.P1.Z = 0;
                Rechteck.Winkel1 = Winkel1;
                Rechteck.GradWinkel = Winkel;
                if (!TempFlag)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = GravurText;      // 07.10.2012
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = GravurText;           // 07.10.2012
                    frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
                }
                OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);              
            }
            // Temporary objects get no Fang_Punkte entry; for stored objects the entry uses the
            // record's unmodified x1, y1 and visibility.
            if (!TempFlag)
            {
                // IncFang_Punkte receives the array by ref and the current count before the slot
                // at that count is written; the counter is advanced only afterwards.
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.x1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.y1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Z = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
            }
        }
        #endregion

        #region ***** Vertikal *****

        /// <summary>
        /// Draws a vertical dimension at x = x1 between heights y1 and y2, with horizontal
        /// extension lines towards x2 and text rotated by 90 degrees.
        /// </summary>
        public void OPGL_BemassungVer(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            double x1, y1, x2, y2, Laenge, Textlaenge, o1, hoehe, off = 2;
            string Sm;

            Strukturen.PUNKT AktuellerPunkt, NextPunkt;
            Strukturen.BEMASSUNG Bemassung = new Strukturen.BEMASSUNG();
            Strukturen.KOSYTEXT GravurText = new Strukturen.KOSYTEXT();    // 07.10.2012
            Strukturen.RECHTECK Rechteck = new Strukturen.RECHTECK();

            if (!TempFlag)
            {
                Bemassung = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung;
                GravurText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
                Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
            }
            else
            {
                Bemassung = frmMaster.CAD_Daten_Temp[ObjektNummer].Bemassung;
                GravurText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;     // 07.10.2012
                Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
            }
            AktuellerPunkt.A = 0; AktuellerPunkt.B = 0; AktuellerPunkt.C = 0; AktuellerPunkt.X = 0; AktuellerPunkt.Y = 0; AktuellerPunkt.Z = 0; AktuellerPunkt.U = 0; AktuellerPunkt.V = 0; AktuellerPunkt.W = 0;
            NextPunkt = AktuellerPunkt;
            x1 = Bemassung.x1;
            y1 = Bemassung.y1;
            x2 = Bemassung.x2;
            y2 = Bemassung.y2;
            // The label uses the scaled absolute height difference, so the value is the same
            // whichever point is lower.
            Laenge = Math.Abs((y2 - y1) * DAT.A.Masstab);
            hoehe = GravurText.FontHeight;
            // After this swap y1 <= y2 holds for all geometry below; the Fang_Punkte entry still
            // reads the unswapped values from the record.
            if (y1 > y2) { double hilf = y1; y1 = y2; y2 = hilf; }
            if (Laenge != 0) Sm = StringUtils.GetMassZahl(Laenge);
            else Sm = "";
            
            // Schriftparameter die ab nccad_v0.06 neu ueber die Textausrichtung festgelegt werden sind vielfach in der Datenbank
            // nicht existent oder ungueltig.
            if (DAT.A.DevFlagSchriftParameterErweitert)
            {
                if (GravurText.FontNo <= 0 || FontHandling.OldFontCount < GravurText.FontNo) GravurText.FontNo = DAT.A.StandardBemassKosyFontNo;
                if (GravurText.FontAngle < -45 || 45 < GravurText.FontAngle) GravurText.FontAngle = 0;
                if (GravurText.HSpacing < 1 || GravurText.HSpacing > 63) GravurText.HSpacing = DAT.A.StandardBemassHSpacing;
            }
            else
            {
                GravurText.FontNo = FontHandling.OldKosyFontNo;
                GravurText.FontAngle = 0;
                GravurText.HSpacing = 20;
            }
            if (GravurText.Text == "") GravurText.Text = Sm;
            else Sm = GravurText.Text;
            
            o1 = FontHandling.GetOldGravurTextLen(Sm, GravurText.FontNo, GravurText.FontAngle, hoehe, GravurText.HSpacing);
            // The fit test uses the unscaled height, unlike the label value above.
            Laenge = Math.Abs(y2 - y1);
            Textlaenge = o1 + 6;

            // Not enough room: the line runs min(6, Textlaenge) units below y1 and Textlaenge
            // above y2, the text starts three units above y2, and the arrows at y1 and y2 are
            // drawn with angles 270 and 90.
            if (Laenge <= Textlaenge)
            {
                AktuellerPunkt.Y = y1 - Math.Min(6, Textlaenge);
                AktuellerPunkt.X = x1;
                AktuellerPunkt.Z = 0;
                NextPunkt.Y = y2 + Textlaenge;
                NextPunkt.X = x1;
                NextPunkt.Z = 0;
                Transformation_Setzen(EbeneNr);
                OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
                Transformation_Zuruecksetzen(EbeneNr);
                // The text frame sits one unit left of the line and is turned by a quarter turn
                // (PI/2, 90 degrees).
                Rechteck.P1.Y = y2 + 3;
                Rechteck.P1.X = x1 - 1;
                Rechteck.P1.Z = 0;
                Rechteck.Winkel1 = Math.PI / 2;
                Rechteck.GradWinkel = 90;
                if (!TempFlag)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = GravurText;    // 07.10.2012
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
                }
                else
                {
                    frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = GravurText;         // 07.10.2012
                    frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
                }
                OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);
                Transformation_Setzen(EbeneNr);
                DrawArrow(x1, y1, LaengePfeil, PfeilWinkel, 270, ObjektNummer);
                DrawArrow(x1, y2, LaengePfeil, PfeilWinkel, 90, ObjektNummer);
                Transformation_Zuruecksetzen(EbeneNr);
            }
            else
            {
                // Enough room: the line spans exactly y1..y2 and the arrows use the opposite
                // angles to the short case, 90 at y1 and 270 at y2.
                AktuellerPunkt.Y = y1; AktuellerPunkt.X = x1; AktuellerPunkt.Z = 0;
                NextPunkt.Y = y2; NextPunkt.X = x1; NextPunkt.Z = 0;
                Transformation_Setzen(EbeneNr);
                OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
                Transformation_Zuruecksetzen(EbeneNr);
                // Centres text of width o1 on the line, e.g. y1 = 0, y2 = 50, o1 = 10 gives a
                // start at 20.
                Rechteck.P1.Y = (y2 + y1 - o1) / 2;
                Rechteck.P1.X = x1 - 1;
                Rechteck.P1.Z = 0;
                Rechteck.Winkel1 = Math.PI / 2;
                Rechteck.GradWinkel = 90;
                if (!TempFlag)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = GravurText;    // 07.10.2012
                    DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
                }
                else
                {
                        frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = GravurText;     // 07.10.2012
                        frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
                }
                OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);
                Transformation_Setzen(EbeneNr);
                DrawArrow(x1, y1, LaengePfeil, PfeilWinkel, 90, ObjektNummer);
                DrawArrow(x1, y2, LaengePfeil, PfeilWinkel, 270, ObjektNummer);
                Transformation_Zuruecksetzen(EbeneNr);
            }
            Transformation_Setzen(EbeneNr);
            // The two-unit gap is taken away from x2: with x1 = 10 and x2 = 30, off = -2, so each
            // extension line runs from x = 8 to x = 28.
            if (x2 > x1) off = -off;
            AktuellerPunkt.Y = y1; AktuellerPunkt.X = x1 + off; AktuellerPunkt.Z = 0;
            NextPunkt.Y = y1; NextPunkt.X = x2 + off; NextPunkt.Z = 0;
            OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);

            AktuellerPunkt.Y = y2; AktuellerPunkt.X = x1 + off; AktuellerPunkt.Z = 0;
            NextPunkt.Y = y2; NextPunkt.X = x2 + off; NextPunkt.Z = 0;
            OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
            Transformation_Zuruecksetzen(EbeneNr);
            if (!TempFlag)
            {
                frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.x1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.y1;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Z = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
            }
        }
        #endregion

        #region ***** Schraeg *****

        /// <summary>
        /// Draws an aligned dimension between (x1,y1) and (x2,y2), offset towards the side of
        /// (x3,y3) by that point's distance from the measured line. It draws extension lines at
        /// both ends and text along the measured direction.
        /// </summary>
        public void OPGL_BemassungSchr(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
           double  x1, y1, x2, y2, x3, y3, Laenge, Winkel, pX = 0, pY = 0, o1, s1;   // 06.05.2013 pX, pY initialisiert 
           double  alpha, hoehe, a, b,Dx,Dy,Gy2;
           double off, hilf, dr = 1;
           string Sm;
           Strukturen.PUNKT AktuellerPunkt, NextPunkt;
           Strukturen.BEMASSUNG Bemassung =  new Strukturen.BEMASSUNG();
           Strukturen.KOSYTEXT GravurText = new Strukturen.KOSYTEXT();  // 07.10.2012
           Strukturen.RECHTECK Rechteck = new Strukturen.RECHTECK();
           if (!TempFlag)
           {
               Bemassung = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung;
               GravurText = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;     // 07.10.2012
               Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck;
           }
           else
           {
               Bemassung = frmMaster.CAD_Daten_Temp[ObjektNummer].Bemassung;
               GravurText = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;          // 07.10.2012
               Rechteck = frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck;
           }
           AktuellerPunkt.A = 0; AktuellerPunkt.B = 0; AktuellerPunkt.C = 0; AktuellerPunkt.X = 0; AktuellerPunkt.Y = 0; AktuellerPunkt.Z = 0; AktuellerPunkt.U = 0; AktuellerPunkt.V = 0; AktuellerPunkt.W = 0;
           NextPunkt = AktuellerPunkt;
           x1 = Bemassung.x1;
           y1 = Bemassung.y1;
           x2 = Bemassung.x2;
           y2 = Bemassung.y2;
           x3 = Bemassung.x3;
           y3 = Bemassung.y3;
           // The label value is the scaled true distance between the two measured points, taken
           // before any swapping.
           Laenge = TrigonometrieGeometrie.Pythagora(Bemassung.x2 - Bemassung.x1, Bemassung.y2 - Bemassung.y1) * DAT.A.Masstab;
           hoehe = GravurText.FontHeight;
           // The points are ordered so x1 <= x2, and for equal x so y1 <= y2; this keeps alpha
           // pointing in a consistent half-turn, so the text reads the same way whichever point
           // was picked first.
           if (x1 > x2) { Allgemein.Swap(ref x1, ref x2); Allgemein.Swap(ref y1, ref y2); }
           else if (x1 == x2)
           {
               if (y1 > y2) { Allgemein.Swap(ref x1, ref x2); Allgemein.Swap(ref y1, ref y2); }
           }
           // (pX, pY) becomes the foot of the perpendicular from (x3,y3) onto the measured line,
           // so b is the offset distance of the dimension line and a the measured length.
           TrigonometrieGeometrie.GetLotSchnittPunkt(ref pX, ref pY, x1, y1, x2, y2, x3, y3);
           b = TrigonometrieGeometrie.Pythagora(pX - x3, pY - y3);
           a = TrigonometrieGeometrie.Pythagora(x2 - x1, y2 - y1);
           alpha = TrigonometrieGeometrie.DrehWink(x2 - x1, y2 - y1);
           // The offset direction is the normal to alpha on the side reported by GetLotSign. It is
           // wrapped to below 2*PI, e.g. alpha = 3*PI/2 with the second case gives 3*PI, reduced
           // to PI.
           if (TrigonometrieGeometrie.GetLotSign(alpha, TrigonometrieGeometrie.DrehWink(x3 - pX, y3 - pY)) == 1) Winkel = alpha + Math.PI / 2;
           else Winkel = alpha + 3 * Math.PI / 2;
           if (Winkel >= 2 * Math.PI) Winkel -= 2 * Math.PI;
           
           // Angle of the measured direction in degrees; it becomes the text frame's GradWinkel.
           s1 = alpha / Math.PI * 180;
           if (Laenge != 0) Sm = StringUtils.GetMassZahl(Laenge);
           else Sm = "";                         

           // Schriftparameter die ab nccad_v0.06 neu ueber die Textausrichtung festgelegt werden sind vielfach in der Datenbank
           // nicht existent oder ungueltig.
           if (DAT.A.DevFlagSchriftParameterErweitert)
           {
               if (GravurText.FontNo <= 0 || FontHandling.OldFontCount < GravurText.FontNo) GravurText.FontNo = DAT.A.StandardBemassKosyFontNo;
               if (GravurText.FontAngle < -45 || 45 < GravurText.FontAngle) GravurText.FontAngle = 0;
               if (GravurText.HSpacing < 1 || GravurText.HSpacing > 63) GravurText.HSpacing = DAT.A.StandardBemassHSpacing;
           }
           else
           {
               GravurText.FontNo = FontHandling.OldKosyFontNo;
               GravurText.FontAngle = 0;
               GravurText.HSpacing = 20;
           }
           if (GravurText.Text == "") GravurText.Text = Sm;
           else Sm = GravurText.Text;

           o1 = FontHandling.GetOldGravurTextLen(Sm, GravurText.FontNo, GravurText.FontAngle, hoehe, GravurText.HSpacing);
           // Laenge is reused here as the space the text needs, text width plus six units.
           Laenge = o1 + 6;
           // (pX, pY) is reused as the offset vector of length b; (x3,y3) and (pX,pY) then become
           // the two ends of the dimension line, parallel to the measured line.
           pX = Math.Cos(Winkel) * b;
           pY = Math.Sin(Winkel) * b;
           x3 = x1 + pX;
           y3 = y1 + pY;
           pX = x2 + pX;
           pY = y2 + pY;
           // Gy2 and Dy are the measured direction and its opposite in degrees, e.g. 30 and 210,
           // or 200 and 20 after wrapping at 360. They are the angles for the arrows at the two
           // ends.
           Gy2 = alpha / Math.PI * 180;
           Dy = Gy2 + 180; if (Dy >= 360) Dy -= 360;

           // Not enough room: the arrow angles are swapped, the line extends min(6, width) units
           // before the first end and the shortened width past the second, and the text is placed
           // three units beyond the second end.
           if (a <= Laenge)
           {
               Allgemein.Swap(ref Gy2, ref Dy);
               // After this Laenge is text width plus three, the amount the line reaches past
               // (pX,pY).
               Laenge -= 3;
               off = Math.Min(6, Laenge);
               a = Math.Cos(alpha) * off;
               off = Math.Sin(alpha) * off;
               Dx = Math.Cos(alpha) * Laenge;
               hilf = Math.Sin(alpha) * Laenge;
               AktuellerPunkt.Y = y3 - off;
               AktuellerPunkt.X = x3 - a;
               AktuellerPunkt.Z = 0;
               NextPunkt.Y = pY + hilf;
               NextPunkt.X = pX + Dx;
               NextPunkt.Z = 0;
               Transformation_Setzen(EbeneNr);
               OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
               Transformation_Zuruecksetzen(EbeneNr);
               // The text frame starts three units along alpha from (pX,pY), shifted dr units
               // perpendicular to the left of the text direction.
               Dx = Math.Cos(alpha) * 3;
               hilf = Math.Sin(alpha) * 3;
               Rechteck.P1.Y = pY + hilf + dr * Math.Cos(alpha);
               Rechteck.P1.X = pX + Dx - dr * Math.Sin(alpha);
               Rechteck.P1.Z = 0;
               Rechteck.Winkel1 = alpha;
               Rechteck.GradWinkel = s1;
               if (!TempFlag)
               {
                   DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = GravurText;           // 07.10.2012
                   DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
               }
               else
               {
                   frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = GravurText;                // 07.10.2012
                   frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
               }
               OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr, TempFlag);
               
           }
           else
           {
               // Enough room: a becomes the margin that centres text of width o1 between the
               // arrows, e.g. a = 50, o1 = 10 gives 20.
               a = (a - o1) / 2;
               Dx = Math.Cos(alpha) * a;
               hilf = Math.Sin(alpha) * a;
               AktuellerPunkt.Y = y3; AktuellerPunkt.X = x3; AktuellerPunkt.Z = 0;
               NextPunkt.Y = pY; NextPunkt.X = pX; NextPunkt.Z = 0;
               Transformation_Setzen(EbeneNr);
               OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
               Transformation_Zuruecksetzen(EbeneNr);
               Rechteck.P1.Y = y3 + hilf + dr * Math.Cos(alpha);
               Rechteck.P1.X = x3 + Dx - dr * Math.Sin(alpha);
               Rechteck.P1.Z = 0;
               Rechteck.Winkel1 = alpha;
               Rechteck.GradWinkel = s1;
               if (!TempFlag)
               {
                   DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText = GravurText;       // 07.10.2012
                   DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Rechteck = Rechteck;
               }
               else
               {
                   frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText = GravurText;           // 07.10.2012
                   frmMaster.CAD_Daten_Temp[ObjektNummer].Rechteck = Rechteck;
               }
               OPGL_OldGravurTextDraw(ObjektNummer, EbeneNr,TempFlag);
           }
           Transformation_Setzen(EbeneNr);
           // These arrows are drawn for both cases with the angles as they stand after the
           // optional swap.
           DrawArrow(x3, y3, LaengePfeil, PfeilWinkel, Gy2, ObjektNummer);
           DrawArrow(pX, pY, LaengePfeil, PfeilWinkel, Dy, ObjektNummer);
           Transformation_Zuruecksetzen(EbeneNr);
           // (Dx, hilf) points back towards the measured line by the offset b, and (a, off) is two
           // units along the offset direction. Each extension line therefore runs from two units
           // beyond the dimension line to two units short of the measured point, e.g. b = 10 spans
           // offset 12 down to offset 2.
           Dx = -Math.Cos(Winkel) * b;
           hilf = -Math.Sin(Winkel) * b;
           a = Math.Cos(Winkel) * 2;
           off = Math.Sin(Winkel) * 2;
           Transformation_Setzen(EbeneNr);
           AktuellerPunkt.Y = y3 + off; AktuellerPunkt.X = x3 + a; AktuellerPunkt.Z = 0;
           NextPunkt.Y = y3 + off + hilf; NextPunkt.X = x3 + a + Dx; NextPunkt.Z = 0;
           OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);

           AktuellerPunkt.Y = pY + off; AktuellerPunkt.X = pX + a; AktuellerPunkt.Z = 0;
           NextPunkt.Y = pY + off + hilf; NextPunkt.X = pX + a + Dx; NextPunkt.Z = 0;
           OPGL_GeradeDraw_Fraesen(AktuellerPunkt, NextPunkt);
           Transformation_Zuruecksetzen(EbeneNr);
           // As in the other methods, only stored objects get a Fang_Punkte entry, placed at the
           // record's original first point.
           if (!TempFlag)
           {
               frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
               frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.X = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.x1;
               frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Y = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Bemassung.y1;
               frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP.Z = 0;
               frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
               frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
               frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
               DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
           }
        }   // End draw bemassung
        #endregion
        #endregion

    } // end class    
} // namespace
