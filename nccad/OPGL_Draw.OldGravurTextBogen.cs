/*
 * Draws engraving text laid along a circular arc using the older font tables, draws a point marker
 * made of an octagon and a cross, and colours texture objects before their triangles are rendered.
 * The arc text and the point marker read their geometry and depth either from the current file's
 * stored objects or from the temporary object list. Both wrap their drawing in
 * Transformation_Setzen and Transformation_Zuruecksetzen for the layer. For objects that are not
 * temporary, both add snap points to the per-file lists and advance FangPunkteNr or
 * FangPunkteNrTemp. Arc text is placed one glyph at a time: each glyph's half width becomes an
 * angle on the arc, the running angle moves by half the previous glyph plus half the current one
 * plus a fixed spacing angle, and OldGravurText draws the glyph turned to the tangent. The texture
 * pass resets the snap counter and walks the objects from index 1.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using OpenGLSharp.SceneGraph;
using STRUDAT;
using DAT;
using CM_M;
using System.Text.RegularExpressions;
using MAGL;

namespace nccad
{
    public partial class OPGL_Draw
    {

        /// <summary>
        /// Draws object ObjektNummer on layer EbeneNr as arc text. TempFlag switches the source to
        /// the temporary list and also suppresses snap points. Any exception inside the try is
        /// swallowed, and the finally block undoes the layer transformation whatever the outcome.
        /// </summary>
        public void OPGL_OldGravurTextBogenDraw(int ObjektNummer, int EbeneNr, bool TempFlag)
        {
            {
                //Letztert Norm F1406-77
                // Achtung auch in CM_Sim5 Zeichenroutine
                byte[] Chars;
                short FontZ;
                short FontIndex;
                double T1, T2, T3, TextAlpha;
                double Rad, RadWinkel = 0, TS, OTS;
                double Drehwinkel;
                double MWinkel = 0;
                double Sichtweite = 0;
                double Xm;
                double Ym;
                double Alpha;
                double AlphaE;
                double AlphaS;
                double Umfang;
                

                string myText = "";
                string myTextFrom = "";

                STRUDAT.Strukturen.PUNKT StartPktO = new STRUDAT.Strukturen.PUNKT();
                STRUDAT.Strukturen.PUNKT EndPktO = new STRUDAT.Strukturen.PUNKT();
                STRUDAT.Strukturen.KOSYTEXT myText2 = new STRUDAT.Strukturen.KOSYTEXT();
                STRUDAT.Strukturen.KREISUNDBOGEN myBogen = new STRUDAT.Strukturen.KREISUNDBOGEN();

                // Without loaded old fonts there is nothing to measure glyphs with. This return
                // comes before the transformation is set, so nothing needs undoing.
                if (KOSY_UTILS.FontHandling.OldFontCount <= 0)
                    return;

                try
                {

                    // Must stay inside the try so that the finally block pairs it with
                    // Transformation_Zuruecksetzen.
                    Transformation_Setzen(EbeneNr);

                    float rTiefe;

                    // A stored object is addressed by the current file number and ObjektNummer;
                    // the temporary list is indexed by ObjektNummer alone.
                    if (TempFlag == false)
                    {
                        myText2 = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].GravurText;
                        myBogen = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen;
                        rTiefe = (float)DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Technologie.Tiefe;
                    }
                    else
                    {
                        myText2 = frmMaster.CAD_Daten_Temp[ObjektNummer].GravurText;
                        myBogen = frmMaster.CAD_Daten_Temp[ObjektNummer].KreisBogen;
                        rTiefe = (float)frmMaster.CAD_Daten_Temp[ObjektNummer].Technologie.Tiefe;
                    }


                    // With no text yet, only the arc's start, end and centre are drawn, each once
                    // its input flag reports it ready. The text block further down is then skipped
                    // because its length check fails.
                    if (myText2.Text.Length <= 0)
                    {
                        if (frmMaster.CADValTemp.P1Ready)
                            OPGL_PunktDraw(myBogen.Startpunkt);

                        if (frmMaster.CADValTemp.P2Ready)
                            OPGL_PunktDraw(myBogen.Endpunkt);

                        if (frmMaster.CADValTemp.MReady)
                            OPGL_PunktDraw(myBogen.M);
                    }

                    StartPktO.A = 0;
                    StartPktO.B = 0;
                    StartPktO.C = 0;
                    StartPktO.X = 0;
                    StartPktO.Y = 0;
                    StartPktO.Z = 0;
                    StartPktO.U = 0;
                    StartPktO.V = 0;
                    StartPktO.W = 0;
                    EndPktO = StartPktO;
                    // FontIndex keeps the font number apart from FontZ, which is reused first for
                    // the alignment bits and then for glyph indices.
                    FontIndex = myText2.FontNo;
                    myText = myText2.Text;
                    myTextFrom = myText;
                    // Counter text needs both flags. ConvertText gets the special number when
                    // Sondergravur is set, the simulation sequence number during a simulation run,
                    // and otherwise the counter state plus the step width, e.g. Zaehlerstand 41
                    // with Schrittweite 1 gives 42.
                    if (myText2.GravurtextMitZaehler && myText2.ZahlenfolgeAktiv)
                    {
                        string text = myText;
                        if (myText2.Sondergravur == true)
                            myTextFrom = ConvertText(text, myText2.Sonderzahl);
                        else
                        {
                            if (DAT.A.SimulationRun)
                                myTextFrom = ConvertText(text, myText2.FolgeNumSim);
                            else
                                myTextFrom = ConvertText(text, myText2.Zaehlerstand + myText2.Schrittweite);
                        }
                        myText = myTextFrom;
                    }

                    // Writes the final text back so the length check and the encoding below see
                    // the counter version.
                    myText2.Text = myText;

                    // A negative font number means no glyphs are drawn and no snap points are
                    // added, because both happen inside this block.
                    if (myText2.Text.Length > 0 && FontIndex >= 0)
                    {

                        int codepage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                        System.Text.Encoding myEncoding = System.Text.Encoding.GetEncoding(codepage);
                        // Glyphs are looked up by byte in the current culture's OEM code page. The
                        // loops below also use the byte index X to cut the character out of
                        // myText, so glyphs and characters line up only while every character
                        // encodes to one byte.
                        Chars = myEncoding.GetBytes(myText2.Text);

                        // Rounds the font height to two decimals, e.g. 3.1416 gives 314 and then
                        // 3.14. Convert.ToInt32 rounds halves to the even integer.
                        int ifontheight = System.Convert.ToInt32(myText2.FontHeight * 100);
                        Double plotfontheight = (double)ifontheight / 100.0;

                        // The radius is taken from the start point and the centre M only; the end
                        // point plays no part in it.
                        Rad = TrigonometrieGeometrie.Pythagora((myBogen.Startpunkt.X - myBogen.M.X), (myBogen.Startpunkt.Y - myBogen.M.Y));

                        // TS scales font units to the requested height: the plot height divided by
                        // the font's BaseLine in hundredths.
                        TS = plotfontheight / (KOSY_UTILS.FontHandling.OldFont[myText2.FontNo].BaseLine / 100.0);
                        //Gefordert ist kleinste Drehung um Achse Z
                        //Norm gibt Punkt vor !
                        Alpha = Math.Atan((myText2.HSpacing / 2 * TS / (Rad * 100))); //Winkel im RAD
                        // Alpha is the half-spacing angle in radians. Multiplying by 360/π rather
                        // than 180/π doubles it, so Drehwinkel is the whole spacing gap in
                        // degrees. Example: a half spacing of 50 (after TS) on Rad 50 gives
                        // atan(50/5000) = 0.01 rad, so Drehwinkel is about 1.146 degrees.
                        Drehwinkel = (Alpha * 360) / Math.PI;
                        // The arc angles arrive in radians and are converted to degrees; AlphaE
                        // holds the start angle and AlphaS the end angle.
                        AlphaE = myBogen.Startwinkel * 180 / Math.PI;
                        AlphaS = myBogen.Endwinkel * 180 / Math.PI;

                        //Mittelpunkt Winkelsatz bilden
                        if (AlphaE == AlphaS)
                        {
                            //Punktgleich
                            Sichtweite = TrigonometrieGeometrie.AddWinkelDeg(AlphaE, 180.0);                            
                        }
                        else if (AlphaE < AlphaS)
                        {
                            // Sichtweite is the arc's middle angle. For start 30 and end 90, the
                            // mean of 60 is turned by 180 to give 240. For start 90 and end 30, it
                            // stays 60. Equal angles give the start plus 180.
                            Sichtweite = TrigonometrieGeometrie.AddWinkelDeg((AlphaE + AlphaS) / 2.0, 180.0);                           
                        }
                        else
                            Sichtweite = (AlphaE + AlphaS) / 2.0;

                        //bei Bogen Grhöhe  nicht in mm, somit:
                            T1 = plotfontheight / KOSY_UTILS.FontHandling.OldFont[myText2.FontNo].BaseLine * KOSY_UTILS.FontHandling.OldFontHeight(myText2.FontNo);                        
                    
                        // T1, computed just above, is the glyph height in drawing units: plot
                        // height over BaseLine, times the font's full height. TextAlpha starts as
                        // the plot height, serves as a radial offset, and is later reused for each
                        // glyph's rotation in radians.
                        TextAlpha = plotfontheight; //Hilfsgröße
                        
                        //Achte auf gleiche Aus und Eingaberichtung!
                        //Textalign = 16 Baseline im Uhrzeigersinn
                        FontZ = myText2.TextAlign;
                        // Bit 16 of TextAlign picks the reading direction. Clear means glyphs are
                        // walked with MWinkel decreasing; set means start and end are swapped and
                        // MWinkel increases. Bits 4 and 8 set the radial alignment, and bits 1 and
                        // 2 set the position along the arc.
                        if ((FontZ & 16/*RechtsLinksLesbar*/) == 0)
                        {
                            //alte Variante RechtsLinksLesbar
                            switch (FontZ & 12)//ausrichtung oben/unten/mitte
                            {
                                // Top alignment pulls the radius in by one glyph height and middle
                                // by half a height; bottom and a value of 0 leave it unchanged.
                                case 4: //oben
                                    Rad -= T1;
                                    break;
                                case 8: //mitte
                                    Rad -= T1 / 2;
                                    break;
                                case 12: //unten
                                    break;
                            }

                            // In this direction the baseline radius T3 ends up as Rad plus T1
                            // minus the plot height.
                            T2 = Rad + T1;
                            // Left alignment starts at the start angle. Right and middle need the
                            // total angle of the text from GetOldGravTextWinkel and start that far
                            // past the end angle, or half of it past the middle angle. A value of
                            // 3 matches no case and leaves MWinkel at 0.
                            switch (FontZ & 3) //ausrichten links-rechts-mitte
                            {
                                case 0:
                                    MWinkel = AlphaE;
                                    break; //L
                                case 1://R
                                    RadWinkel = CM_M.CAM.GetOldGravTextWinkel(Rad, myText2);//Steigung
                                    MWinkel = TrigonometrieGeometrie.AddWinkelDeg(AlphaS, RadWinkel); ;
                                    break;
                                case 2://M
                                    RadWinkel = CM_M.CAM.GetOldGravTextWinkel(Rad, myText2);
                                    MWinkel = TrigonometrieGeometrie.AddWinkelDeg(Sichtweite, RadWinkel / 2);
                                    break;
                            }

                            T3 = T2 - TextAlpha;
                            OTS = 0;
                            // One pass per encoded byte. MWinkel carries the running angle and OTS
                            // the previous glyph's half angle.
                            for (int X = 0; X < Chars.GetLength(0); X++)
                            {
                                FontZ = (short)Chars[X];
                                // Glyph tables start at code 32, so the byte minus 32 is clamped
                                // to 0..223; bytes below 32 fall back to glyph 0.
                                FontZ -= 32;
                                if (FontZ < 0) FontZ = 0;
                                if (FontZ > 223) FontZ = 223;

                                Alpha = Math.Atan(KOSY_UTILS.FontHandling.OldFontInfo[myText2.FontNo, FontZ].Size / 2 * TS / (Rad * 100)); //Winkel im RAD
                                RadWinkel = RadWinkel + (Alpha * 360) / Math.PI + Drehwinkel;//Drehung

                                // Umfang is half the glyph width in hundredths of drawing units,
                                // and AlphaE is the angle it spans at radius Rad. Example: width
                                // 100, TS 1 and Rad 50 give atan(50/5000), about 0.573 degrees.
                                Umfang = KOSY_UTILS.FontHandling.OldFontInfo[myText2.FontNo, FontZ].Size * TS / 2;
                                Alpha = Math.Atan((Umfang / (Rad * 100)));
                                AlphaE = (Alpha * 180) / Math.PI;
                                // Stepping back by the previous half plus the current half puts
                                // this glyph one full glyph pitch from the last. The first glyph
                                // moves only by its own half, since OTS starts at 0.
                                MWinkel = TrigonometrieGeometrie.AddWinkelDeg(MWinkel, -(OTS + AlphaE));
                                OTS = AlphaE;

                                // The glyph baseline runs along the tangent, 90 degrees behind the
                                // radius direction. That angle in radians is the rotation handed
                                // to OldGravurText.
                                AlphaS = TrigonometrieGeometrie.AddWinkelDeg(MWinkel, -90);
                                TextAlpha = TrigonometrieGeometrie.GradToRad(AlphaS);

                                // The point on radius T3 at the running angle.
                                Xm = myBogen.M.X + T3 * Math.Cos(TrigonometrieGeometrie.GradToRad(MWinkel));
                                Ym = myBogen.M.Y + T3 * Math.Sin(TrigonometrieGeometrie.GradToRad(MWinkel));
                                Umfang = Umfang / 100;
                                // Umfang is converted to drawing units, and the point is moved
                                // back half a glyph along the tangent to give the glyph's starting
                                // corner.
                                Xm = Xm - (Umfang * Math.Cos(TrigonometrieGeometrie.GradToRad(AlphaS)));
                                Ym = Ym - (Umfang * Math.Sin(TrigonometrieGeometrie.GradToRad(AlphaS)));
                                
                                // The spacing gap is applied after each glyph, so it falls between
                                // glyphs and not before the first one.
                                MWinkel = TrigonometrieGeometrie.AddWinkelDeg(MWinkel, -Drehwinkel);
                                
                                // Each character is drawn on its own, with its computed position
                                // and rotation, the text's font, slant, height and spacing, and
                                // the engraving depth rTiefe.
                                OldGravurText(Xm, Ym, myText.Substring(X, 1), FontIndex, TextAlpha, myText2.FontAngle, plotfontheight, myText2.HSpacing, 0, rTiefe, ObjektNummer);
                            }
                        }
                        else //LinksRechtsLesbar
                        {
                            // Swapping start and end lets the same left, right and middle cases
                            // measure from the other end of the arc.
                            double s = 0.0;
                            s = AlphaE;
                            AlphaE = AlphaS;
                            AlphaS = s;

                            switch (FontZ & 12)//ausrichtung oben/unten/mitte
                            {
                                case 4: //oben
                                    Rad -= T1;
                                    break;
                                case 8: //mitte
                                    Rad -= T1 / 2;
                                    break;
                                case 12: //unten
                                    break;
                            }

                            // The radius is not raised by T1 here. With T3 below, the baseline
                            // radius is Rad plus the plot height, where the other branch uses Rad
                            // plus T1 minus the plot height.
                            T2 = Rad;
                            switch (FontZ & 3)//ausrichten links-rechts-mitte
                            {
                                //--Umgekehrotes R/L Zeichnen ----------
                                case 0://L
                                    MWinkel = AlphaE;
                                    break;
                                case 1://R
                                    // The text's angle is subtracted here, mirroring the cases of
                                    // the other direction.
                                    RadWinkel = CM_M.CAM.GetOldGravTextWinkel(Rad, myText2);//Steigung
                                    MWinkel = TrigonometrieGeometrie.AddWinkelDeg(AlphaS, -RadWinkel);
                                    break;
                                case 2://M
                                    RadWinkel = CM_M.CAM.GetOldGravTextWinkel(Rad, myText2);
                                    MWinkel = TrigonometrieGeometrie.AddWinkelDeg(Sichtweite, -RadWinkel / 2);                                   
                                    
                                    break;
                            }

                            T3 = T2 + TextAlpha;
                            OTS = 0;
                            for (int X = 0; X < Chars.GetLength(0); X++)
                            {
                                FontZ = (short)Chars[X];
                                FontZ -= 32;
                                if (FontZ < 0) FontZ = 0;
                                if (FontZ > 223) FontZ = 223;

                                Alpha = Math.Atan(KOSY_UTILS.FontHandling.OldFontInfo[myText2.FontNo, FontZ].Size / 2 * TS / (Rad * 100));//Winkel im RAD
                                RadWinkel = RadWinkel + (Alpha * 360) / Math.PI + Drehwinkel;//Drehung

                                Umfang = KOSY_UTILS.FontHandling.OldFontInfo[myText2.FontNo, FontZ].Size * TS / 2;
                                Alpha = Math.Atan((Umfang / (Rad * 100)));
                                AlphaE = (Alpha * 180) / Math.PI;

                                // Angles now increase, so each step adds the half widths, and the
                                // tangent below lies 90 degrees ahead of the radius.
                                MWinkel = TrigonometrieGeometrie.AddWinkelDeg(MWinkel, (OTS + AlphaE));
                                OTS = AlphaE;

                                AlphaS = TrigonometrieGeometrie.AddWinkelDeg(MWinkel, 90);
                                TextAlpha = TrigonometrieGeometrie.GradToRad(AlphaS);

                                Xm = myBogen.M.X + T3 * (Math.Cos(TrigonometrieGeometrie.GradToRad(MWinkel)));
                                Ym = myBogen.M.Y + T3 * (Math.Sin(TrigonometrieGeometrie.GradToRad(MWinkel)));
                                Umfang = Umfang / 100;
                                Xm = Xm - (Umfang * Math.Cos(TrigonometrieGeometrie.GradToRad(AlphaS)));
                                Ym = Ym - (Umfang * Math.Sin(TrigonometrieGeometrie.GradToRad(AlphaS)));

                                // The spacing gap is added rather than subtracted, matching this
                                // direction.
                                MWinkel = TrigonometrieGeometrie.AddWinkelDeg(MWinkel, Drehwinkel);
                                OldGravurText(Xm, Ym, myText.Substring(X, 1), FontIndex, TextAlpha, myText2.FontAngle, plotfontheight, myText2.HSpacing, 0, rTiefe, ObjektNummer);
                            }
                        }

                        // Snap points are registered only for objects that are not temporary.
                        // Numbers above 0 go to the file's main list and object 0 to the temporary
                        // list. IncFang_Punkte is called with the current counter before each slot
                        // is written, and the counter is advanced after the slot is filled.
                        if ((ObjektNummer > 0) && (TempFlag == false))
                        {

                            //1
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                            // The start point is added first, then the end point, both taking the
                            // object's visibility.
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Startpunkt;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                            //2
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Endpunkt;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                            //3
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);

                            // The centre is offered as a snap point only when no trim or extend
                            // tool is active. IncFang_Punkte has already been called for it, but
                            // the counter advances only when the centre is actually written.
                            if (myMaster.btnTrimmen.Checked == false &&
                                myMaster.btnTrimmen2Zeichnungsteile.Checked == false &&
                                myMaster.btnTrimmenVerlaengern.Checked == false &&
                                myMaster.btnVerlaengern.Checked == false &&
                                myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
                            {
                                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.M;
                                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = ObjektNummer;
                                frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].Visible;
                                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                            }
                        }
                        else if ((ObjektNummer == 0) && (TempFlag == false))
                        {

                            //1
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                            // Object 0 is read from the stored data at index 0. All three of its
                            // points, including the centre, are marked visible whatever trim tool
                            // is active.
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Startpunkt;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
                            //2
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.Endpunkt;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
                            //3
                            frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][ObjektNummer].KreisBogen.M;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = ObjektNummer;
                            frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
                        }

                        //-----------------------------------------
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    Transformation_Zuruecksetzen(EbeneNr);
                }
            }
        }

        /// <summary>
        /// Draws a point object as a regular octagon with a cross through it and offers the point
        /// as a snap point. Both shapes scale inversely with the view's Scalefactor, so doubling
        /// that factor halves the drawn size.
        /// </summary>
        private void OPGL_BezPunktDraw(int Objektnummer, int EbeneNr, bool TempFlag)
        {
            double DreickGroese;
            STRUDAT.Strukturen.PUNKT My_Punkte = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT StartP = new STRUDAT.Strukturen.PUNKT();
            STRUDAT.Strukturen.PUNKT EndP = new STRUDAT.Strukturen.PUNKT();

            Transformation_Setzen(EbeneNr);

            // Distance from the centre to the octagon's flat sides: 0.5 divided by Scalefactor,
            // e.g. 0.25 when Scalefactor is 2.
            DreickGroese = 0.5 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            double DreickGroeseQR;
            float rTiefe;

            if (TempFlag == false)
            {
                My_Punkte = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt;
                rTiefe = (float)DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Tiefe;
            }
            else
            {
                My_Punkte = frmMaster.CAD_Daten_Temp[Objektnummer].Punkt;
                rTiefe = (float)frmMaster.CAD_Daten_Temp[Objektnummer].Technologie.Tiefe;
            }
            // Multiplying by √2−1 (tan 22.5°) gives half a side of the regular octagon whose flat
            // sides lie DreickGroese from the centre; with 0.25 that is about 0.1036.
            DreickGroeseQR = DreickGroese * 0.4142136;

            double T1, T2, T3, T4;

            // T1..T4 are the octagon's corner x positions from left to right, and T5..T8 below are
            // its corner y positions from bottom to top.
            T1 = My_Punkte.X - DreickGroese;
            T2 = My_Punkte.X - DreickGroeseQR;
            T3 = My_Punkte.X + DreickGroeseQR;
            T4 = My_Punkte.X + DreickGroese;

            double T5, T6, T7, T8;

            T5 = My_Punkte.Y - DreickGroese;
            T6 = My_Punkte.Y - DreickGroeseQR;
            T7 = My_Punkte.Y + DreickGroeseQR;
            T8 = My_Punkte.Y + DreickGroese;

            // The eight edges are drawn in turn as milled lines at depth rTiefe, starting with the
            // left vertical side and going clockwise round the corners.
            StartP.X = T1;
            StartP.Y = T6;
            EndP.X = T1;
            EndP.Y = T7;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T1;
            StartP.Y = T7;
            EndP.X = T2;
            EndP.Y = T8;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T2;
            StartP.Y = T8;
            EndP.X = T3;
            EndP.Y = T8;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T3;
            StartP.Y = T8;
            EndP.X = T4;
            EndP.Y = T7;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T4;
            StartP.Y = T7;
            EndP.X = T4;
            EndP.Y = T6;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T4;
            StartP.Y = T6;
            EndP.X = T3;
            EndP.Y = T5;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T3;
            StartP.Y = T5;
            EndP.X = T2;
            EndP.Y = T5;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = T2;
            StartP.Y = T5;
            EndP.X = T1;
            EndP.Y = T6;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            //Kreuz zeichnen
            StartP.X = My_Punkte.X - 1.0 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            // StartP.X, set just above, and EndP.X reach 1/Scalefactor either side of the point,
            // twice DreickGroese, so the horizontal arm sticks out past the octagon. The vertical
            // arm below does the same.
            StartP.Y = My_Punkte.Y;
            EndP.X = My_Punkte.X + 1.0 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            EndP.Y = My_Punkte.Y;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            StartP.X = My_Punkte.X;
            StartP.Y = My_Punkte.Y - 1.0 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            EndP.X = My_Punkte.X;
            EndP.Y = My_Punkte.Y + 1.0 / DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor;
            OPGL_GeradeDraw_Fraesen(StartP, EndP, rTiefe);

            // The main snap list gets the point only when no trim or extend tool is active. Object
            // 0 goes to the temporary list, always visible. Temporary drawing adds no snap point.
            if ((Objektnummer > 0) && (TempFlag == false))
            {
                if (myMaster.btnTrimmen.Checked == false &&
                        myMaster.btnTrimmen2Zeichnungsteile.Checked == false &&
                        myMaster.btnTrimmenVerlaengern.Checked == false &&
                        myMaster.btnVerlaengern.Checked == false &&
                        myMaster.btnVerlaengern2Zeichnungsteile.Checked == false)
                {
                    frmMaster.IncFang_Punkte(ref frmMaster.Fang_Punkte[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr);
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Typ_Punkt = 0;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].ObjektNummer = Objektnummer;
                    frmMaster.Fang_Punkte[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr].Visible = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Visible;
                    DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr++;
                }
            }
            else if ((Objektnummer == 0) && (TempFlag == false))
            {

                frmMaster.IncFang_Punkte(ref frmMaster.Fang_PunkteTemp[DAT.A.FileNr], DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp);
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].KP = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Punkt;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Typ_Punkt = 0;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].ObjektNummer = Objektnummer;
                frmMaster.Fang_PunkteTemp[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp].Visible = true;
                DAT.A.File_Data[DAT.A.FileNr].FangPunkteNrTemp++;
            }

            Transformation_Zuruecksetzen(EbeneNr);

            return;
        }

        /// <summary>
        /// Renders the current file's texture objects in a colour chosen from their state. The
        /// Alpha argument is overwritten with 1.0 before use, so the value passed in has no effect.
        /// </summary>
        private void OPGL_STLZeichnen(float Alpha)
        {
            // An empty file returns before the snap counter is touched; otherwise the counter is
            // reset to 0 just below.
            if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count == 0)
                return;

            DAT.A.File_Data[DAT.A.FileNr].FangPunkteNr = 0;
            // Objects are numbered from 1 up to CAD_Daten_Count inclusive; index 0 is not visited.
            for (int X = 1; X <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; X++)
            {//1 Objektewählen

                if (DAT.A.CAD_Daten[DAT.A.FileNr][X].Typ == 0)//Objekttyp bekannt
                    continue;

                if (DAT.A.CAD_Daten[DAT.A.FileNr][X].Visible == false)//Sichtbarkeit einmal überflüssig wg Texturen
                    continue;

                //Visible = true entspr Moduselementvorlage true = kein Bauteil => laden, sichtbar machen
                //Geladen f Kollision sichtbarmachen sonst nicht sichtbar!!!!
                if ((DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11) && (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16)) //normal und bei Robot aufspannen im Normalzustand
                    if (!((DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group < 0) || (DAT.A.CAD_Daten[DAT.A.FileNr][X].Visible == true)))
                        continue;

                // In mode 3, nothing is drawn while the simulation or output tab is selected.
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)//automatischer Modus
                {
                    if (myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageSIMULATION ||
                       myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageAUSGABE)
                        continue;
                }

                // Only texture objects are drawn by this pass, and none at all while the 2D view
                // is active.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][X].Typ == ObjektTypeenum.Element_Texture)//Textur
                {
                    if (myMaster.btnView2D.Checked)
                    {
                        continue;
                    }
                    // Shininess is set to 80 while the texture is drawn and to 170 once it has
                    // been rendered.
                    OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 80);
                    //CAD_ObjectColor
                    float[] myColor = new float[] { 0.45f, 0.0f, 0.0f, 1.0f };

                    Alpha = 1.0f;
                    // Colour follows assignment order, with the last one winning: base object
                    // colour, then group colour when the group is not 0, then dark green for
                    // defined technology, then the marked or loaded colour, then the
                    // selected-group colour. Source colours are darkened by 0.35 per channel; the
                    // dark green is not.
                    myColor[0] = frmMaster.OPGL_ColorObject[0] - 0.35f;
                    myColor[1] = frmMaster.OPGL_ColorObject[1] - 0.35f;
                    myColor[2] = frmMaster.OPGL_ColorObject[2] - 0.35f;
                    myColor[3] = Alpha;
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group != 0)
                    {
                        myColor[0] = (float)DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group, DAT.A.CAD_Daten[DAT.A.FileNr][X].EbeneNr].Color.R - 0.35f;
                        myColor[1] = (float)DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group, DAT.A.CAD_Daten[DAT.A.FileNr][X].EbeneNr].Color.G - 0.35f;
                        myColor[2] = (float)DAT.A.CAD_Groups[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group, DAT.A.CAD_Daten[DAT.A.FileNr][X].EbeneNr].Color.B - 0.35f;
                        myColor[3] = Alpha;
                    }
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Definiert)
                    {
                        myColor[0] = 0;
                        myColor[1] = 0.5f;
                        myColor[2] = 0;
                        myColor[3] = Alpha;
                    }

                    // The loop runs Marked_Objects_Count+1 times, starting at index 0. The
                    // loaded-object check does not depend on Y, so it repeats on each pass; the GL
                    // colour it sets is overridden by the final glColor4f below.
                    for (int Y = 0; Y <= frmMaster.Marked_Objects_Count; Y++)
                    {
                        if (X == DAT.A.Marked_Objects[Y])
                        {
                            myColor[0] = DAT.A.OPGL_ColorSelectObject[0] - 0.35f;
                            myColor[1] = DAT.A.OPGL_ColorSelectObject[1] - 0.35f;
                            myColor[2] = DAT.A.OPGL_ColorSelectObject[2] - 0.35f;
                            myColor[3] = Alpha;
                        }

                        if (X == frmMaster.Zeichnungsteil_geladen_f_Bearbeitung)
                        {
                            myColor[0] = DAT.A.OPGL_ColorLoadObject[0] - 0.35f;
                            myColor[1] = DAT.A.OPGL_ColorLoadObject[1] - 0.35f;
                            myColor[2] = DAT.A.OPGL_ColorLoadObject[2] - 0.35f;
                            myColor[3] = Alpha;
                            OpenGLSharp.SceneGraph.OpenGL.glColor4f(DAT.A.OPGL_ColorLoadObject[0], DAT.A.OPGL_ColorLoadObject[1], DAT.A.OPGL_ColorLoadObject[2], Alpha);
                        }
                    }

                    // A selected group overrides every earlier choice, but group 0 never counts as
                    // selected.
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group == DAT.A.CAD_Group_Select) && (DAT.A.CAD_Daten[DAT.A.FileNr][X].Technologie.Group != 0))
                    {
                        myColor[0] = DAT.A.OPGL_ColorSelectObject[0] - 0.35f;
                        myColor[1] = DAT.A.OPGL_ColorSelectObject[1] - 0.35f;
                        myColor[2] = DAT.A.OPGL_ColorSelectObject[2] - 0.35f;
                        myColor[3] = Alpha;
                    }
                    // The final colour goes to GL and is also passed to STL_Dreiecke_rendern,
                    // which draws object X of the current file.
                    OpenGLSharp.SceneGraph.OpenGL.glColor4f(myColor[0], myColor[1], myColor[2], myColor[3]);
                    STL_Dreiecke_rendern(X, myColor, DAT.A.FileNr);

                    OpenGLSharp.SceneGraph.OpenGL.glMateriali(OpenGLSharp.SceneGraph.OpenGL.GL_FRONT, OpenGLSharp.SceneGraph.OpenGL.GL_SHININESS, 170);
                }
            }


        }
    }
}
