/*
 * Generates CNC program text for turning outer and inner threads and for engraving rich text
 * inside a rectangle or along an arc, and prepares a contour for a native routine that computes an
 * offset path. Each generator checks feeds first, then writes tool change, spindle start, relays,
 * DIN queries and dosing set-up before any motion. The engraving methods repeat the text once per
 * copy from T.GesamtAnzahlU, advance the U angle by WinkelVersatzU between copies, and lay the
 * text out line by line in a hidden RichTextBox. DllvorbereitenAufrufen packs path elements into
 * 36-byte records via GetKoorBahnByte, calls the native functions BZCODEB, ausr, getresanz and
 * getreskont in that order, then decodes the result records. Shared state is read from DAT.A
 * (scale and simulation flags, Betriebsmode), and the KOSYTEXT counters advance after a successful
 * engraving.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using STRUDAT;
using STRUDAT.Strukturen;
using DllImport;


namespace CM_M
{
    public partial class CAM
    {
        /// <summary>ErstelltCNC-Code zum Gewinde drehen außen</summary>
        ///<param name="Tech">Technologie</param>
        ///<param name="ZTeil">Teil an dem das Gewinde gedreht werden soll</param>
        ///<param name="SichAbDrehen">Abstand in X-Richtung beim drehen</param>
        ///<param name="writer">aktive StreamWriter-Instanz</param>
        ///<param name="ErrorCode">Errorcode der gesetzt werden soll</param>        
        public static void GewindeDrehenAussen(TECHNOLOGIE Tech, CAD_DATEN ZTeil, double SichAbDrehen, System.IO.StreamWriter writer, ref int ErrorCode)
        {
          // P is the target point of the next move and P2 the previous one; each SchreibenInDatei
          // call receives both, and P2 is reassigned after every move.
          PUNKT P;
          PUNKT P2;

          P = new PUNKT();
          P2 = new PUNKT();

          // Written unchanged as the O word of both G31 lines.
          int NumGangWechsel = 2;

          //Parameterprüfungen
          if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
          {
            // Both checks return before anything is written, so a rejected call leaves the stream
            // untouched.
            ErrorCode = 352;
            return;
          }

          if (Tech.Zustellung <= 0)
          {
            ErrorCode = 129;
            return;
          }
          
          // The order is tool change, spindle start, relay, DIN queries, dosing set-up, then
          // motion; the same sequence is used by the inner variant.
          WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
          //Spindel an und Relaisparameter setzen
          SpindelChangeStart(Tech, true, writer);
          RelaisStatusAendern(Tech.RelaisVor, writer);

          DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
          DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

          MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

          // Z is sent to the safe distance before X moves. X values are always written doubled, so
          // SichAbDrehen 15 gives "G00 X30".
          writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
          P.Z = Tech.SichAbstandZ;
          P.X = SichAbDrehen * 2;
          P.Y = 0;
          writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDrehen * 2));
          P2 = P;

          // Receives the same safe X/Z position that was just written.
          StopHandbedDrehen(SichAbDrehen * 2, Tech.SichAbstandZ, Tech, writer);

          // Direction 2 cuts from P1 towards P2, direction 3 from P2 towards P1; any other value
          // writes no cut but still emits the retract and the closing relay and DIN lines.
          if (Tech.Bearbeitungsrichtung == 2)
          {
            // Contour X becomes machine Z and contour Y, doubled, becomes machine X. The first
            // move changes only Z at safe X; the second, called with the flag true, brings X to
            // the thread start.
            P.Z = ZTeil.Gerade.P1.X;
            CamUtil.SchreibenInDatei(P, P2, writer, false, Tech, true);
            P2 = P;
            P.X = ZTeil.Gerade.P1.Y * 2;
            CamUtil.SchreibenInDatei(P, P2, writer, true, Tech, true);
            P2 = P;
            // Dosing is switched on just before the G31 cycle and switched off after the branch,
            // so it runs only during the cut.
            MindermengendosierungAktivieren(writer);
            P.X = ZTeil.Gerade.P2.Y * 2;
            P.Y = 0;
            P.Z = ZTeil.Gerade.P2.X;
            // End point X/Z, then F from Gewinde.Steigung, D from Gewinde.Tiefe (positive for the
            // outer thread), N from Zustellung, O, S from SichAbstand and V from Versatz. Example:
            // P2 = (40, 8) writes X16 Z40.
            writer.WriteLine("G31 X" + KOSY_UTILS.StringUtils.DoubleInString(P.X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P.Z) + " F" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Steigung) + " D" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Tiefe) + " N" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) + " O" + KOSY_UTILS.StringUtils.DoubleInString(NumGangWechsel) + " S" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) + " V" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Versatz));
          }
          else if (Tech.Bearbeitungsrichtung == 3)
          {
            P.Z = ZTeil.Gerade.P2.X;
            CamUtil.SchreibenInDatei(P, P2, writer, false, Tech, true);
            P2 = P;
            P.X = ZTeil.Gerade.P2.Y * 2;
            CamUtil.SchreibenInDatei(P, P2, writer, true, Tech, true);
            P2 = P;
            MindermengendosierungAktivieren(writer);
            P.X = ZTeil.Gerade.P1.Y * 2;
            P.Y = 0;
            P.Z = ZTeil.Gerade.P1.X;
            writer.WriteLine("G31 X" + KOSY_UTILS.StringUtils.DoubleInString(P.X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P.Z) + " F" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Steigung) + " D" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Tiefe) + " N" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) + " O" + KOSY_UTILS.StringUtils.DoubleInString(NumGangWechsel) + " S" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) + " V" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Versatz));
          }
          // Runs after either branch and also when no branch was taken.
          MindermengendosierungDeaktivieren(writer);
          P.X = SichAbDrehen * 2;
          P.Y = 0;
          // Retract order here is X first, then Z, the reverse of the approach.
          writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDrehen * 2));
          P2 = P;
          writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
          P.Z = Tech.SichAbstandZ;

          // Closes with the after-relay and the after-DIN queries; no spindle stop or tool change
          // is written.
          RelaisStatusAendern(Tech.RelaisNach, writer);
          DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
          DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
        }

       
        /// <summary>Erstellt CNC-Code Gewinde drehen innen</summary>
        ///<param name="Tech">Technologie</param>
        ///<param name="ZTeil">Teil an dem das Gewinde gedreht werden soll</param>
        ///<param name="SichAbDrehen">Abstand in X-Richtung beim drehen</param>
        ///<param name="writer">aktive StreamWriter-Instanz</param>
        ///<param name="ErrorCode">Errorcode der gesetzt werden soll</param> 
        public static void GewindeDrehenInnen(TECHNOLOGIE Tech, CAD_DATEN ZTeil, double SichAbDrehen, System.IO.StreamWriter writer, ref int ErrorCode)
        {
          PUNKT P;
          PUNKT P2;

          P = new PUNKT();
          P2 = new PUNKT();

          int NumGangWechsel = 2;

          //Parameterprüfungen
          if (Tech.Vorschub <= 0 || Tech.VorschubZ <= 0)
          {
            ErrorCode = 352;
            return;
          }
          if (Tech.Zustellung <= 0)
          {
            ErrorCode = 129;
            return;
          }

          WZWechselGenerieren(Tech.Werkzeugnummer, Tech, writer);
          //Spindel an und Relaisparameter setzen
          SpindelChangeStart(Tech, true, writer);
          RelaisStatusAendern(Tech.RelaisVor, writer);

          DinAbfrageGenerieren(Tech.DINvorherOffen, true, writer);
          DinAbfrageGenerieren(Tech.DINvorherGeschl, false, writer);

          MindermengendosierungStatusAendern(Tech.DosRelVor, Tech.DosierZeit, Tech.DWarteZeit, writer);

          writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
          P.Z = Tech.SichAbstandZ;
          P.X = SichAbDrehen * 2;
          P.Y = 0;
          writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDrehen * 2));
          P2 = P;

          StopHandbedDrehen(SichAbDrehen * 2, Tech.SichAbstandZ, Tech, writer);

          if (Tech.Bearbeitungsrichtung == 2)
          {
            // X is taken from the contour minus the thread depth before doubling: P1.Y 10 and
            // Tiefe 1.5 give X17. Here X is moved first at safe Z, then Z.
            P.X = (ZTeil.Gerade.P1.Y - ZTeil.Gewinde.Tiefe) * 2;
            CamUtil.SchreibenInDatei(P, P2, writer, true, Tech, true);
            P2 = P;
            // The Z approach stops SichAbstand past the contour start instead of on it.
            P.Z = ZTeil.Gerade.P1.X + Tech.SichAbstand;
            CamUtil.SchreibenInDatei(P, P2, writer, true, Tech, true);
            P2 = P;
            MindermengendosierungAktivieren(writer);
            P.X = (ZTeil.Gerade.P2.Y - ZTeil.Gewinde.Tiefe) * 2;
            P.Y = 0;
            P.Z = ZTeil.Gerade.P2.X;
            // D is written as the negated Gewinde.Tiefe, the only sign difference from the outer
            // G31 line; X again uses the depth-reduced value.
            writer.WriteLine("G31 X" + KOSY_UTILS.StringUtils.DoubleInString(P.X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P.Z) + " F" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Steigung) + " D" + KOSY_UTILS.StringUtils.DoubleInString(-ZTeil.Gewinde.Tiefe) + " N" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) + " O" + KOSY_UTILS.StringUtils.DoubleInString(NumGangWechsel) + " S" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) + " V" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Versatz));
          }
          else if (Tech.Bearbeitungsrichtung == 3)
          {
            P.X = (ZTeil.Gerade.P2.Y - ZTeil.Gewinde.Tiefe) * 2;
            CamUtil.SchreibenInDatei(P, P2, writer, true, Tech, true);
            P2 = P;
            P.Z = ZTeil.Gerade.P2.X + Tech.SichAbstand;
            CamUtil.SchreibenInDatei(P, P2, writer, true, Tech, true);
            P2 = P;
            MindermengendosierungAktivieren(writer);
            P.X = (ZTeil.Gerade.P1.Y - ZTeil.Gewinde.Tiefe) * 2;
            P.Y = 0;
            P.Z = ZTeil.Gerade.P1.X;
            writer.WriteLine("G31 X" + KOSY_UTILS.StringUtils.DoubleInString(P.X) + " Z" + KOSY_UTILS.StringUtils.DoubleInString(P.Z) + " F" + KOSY_UTILS.StringUtils.DoubleInString(ZTeil.Gewinde.Steigung) + " D" + KOSY_UTILS.StringUtils.DoubleInString(-ZTeil.Gewinde.Tiefe) + " N" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Zustellung) + " O" + KOSY_UTILS.StringUtils.DoubleInString(NumGangWechsel) + " S" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstand) + " V" + KOSY_UTILS.StringUtils.DoubleInString(Tech.Versatz));
          }
          MindermengendosierungDeaktivieren(writer);
          // Z is retracted before X, the reverse of the outer variant, so the tool leaves along
          // the axis while still at the inner X.
          writer.WriteLine("G00 Z" + KOSY_UTILS.StringUtils.DoubleInString(Tech.SichAbstandZ));
          P.Z = Tech.SichAbstandZ;
          P.X = SichAbDrehen * 2;
          P.Y = 0;
          writer.WriteLine("G00 X" + KOSY_UTILS.StringUtils.DoubleInString(SichAbDrehen * 2));
          P2 = P;

          RelaisStatusAendern(Tech.RelaisNach, writer);
          DinAbfrageGenerieren(Tech.DINnachherOffen, true, writer);
          DinAbfrageGenerieren(Tech.DINnachherGeschl, false, writer);
        }
        /// <summary>Erstellt den CNC-Code zum Gravieren von Text + Im Simulationsmodus wird bereits die Umkodierung vorgenommen
        /// Der vorhandene Text wird gekappt und Folgenummer eingesetzt </summary>
        ///<param name="TextName">Bezeichnung des GravurText-Objekts als Gruppenname</param>        
        ///[in/out]<param name="R">Begrenzungsrechteck</param>
        ///[in/out]<param name="G">Gravurtextklasse</param>
        ///<param name="T">Technologiedaten</param>
        ///<param name="writer">aktive StreamWriter-Instanz</param>
        ///<param name="ErrorCode">Errorcode der gesetzt werden soll</param> 
        public static void TTGravieren(string TextName, RECHTECK R, ref KOSYTEXT G, TECHNOLOGIE T, System.IO.StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
          // Y1 is the running vertical position of the current text line, which RtfMillSingleLine
          // advances by ref; Grenze is the lower edge of the rectangle.
          double Laenge, Breite, x, y, Winkel, TextHoehe, Y1, Grenze;
          double U = 0;
          double UOfs = 0;
          int i, ZeilenAnz, Ausrichtung;
          int tempi = 0;
          int Gravieren = 0;
          string gravurtext = "";
          string gravurtext1 = "";
          // Passed by ref into every RtfMillSingleLine call, so it and tempi carry state from one
          // line and copy to the next.
          BahnTyp[] BahnListe = new BahnTyp[2];
          PUNKT3D StartXY = new PUNKT3D();
          // Used only as a layout engine for wrapping and line counting; it is never shown.
          System.Windows.Forms.RichTextBox RTFBox = new RichTextBox();

          // Unlike the thread methods, all three checks share error code 352.
          if (T.Vorschub <= 0 || T.VorschubZ <= 0 || T.Zustellung <= 0)
          {
            ErrorCode = 352;
            return;
          }

          gravurtext = G.Text;

          // Only when both the scale and the simulation flags are set are the rectangle
          // recalculated and the RTF size changed, before any counter is substituted.
          if (DAT.A.MitMassstab && DAT.A.SimulationRun)
          {
            R = MAGL.TrigonometrieGeometrie.RechteckBerechnen(R);
            ChangeRtfSize(ref gravurtext);
          }
          // A copy count of 0 is raised to 1 and T.GesamtAnzahlU is raised with it, so the U-axis
          // check further down sees exactly one copy.
          Gravieren = T.GesamtAnzahlU; //Anzahl der Kopien
          if (Gravieren == 0)
          {
            Gravieren++; //immer mindestens 1x
            T.GesamtAnzahlU++;
          }
          gravurtext1 = gravurtext;
          //	für laufende Nummer im Gravurtext	
          if (G.GravurtextMitZaehler && G.ZahlenfolgeAktiv == true)
          {
            if (G.Sondergravur)
            {
              gravurtext = ConvertGravText(gravurtext1, G.Sonderzahl);
            }
            else
            {
              gravurtext = ConvertGravText(gravurtext1, G.FolgeNumSim);
            }
          }
          RTFBox.Rtf = gravurtext; //schreibt den Rtf-Text in die RichtBox
          // An empty text writes nothing at all, not even the comment line or the tool change.
          if (gravurtext.Length > 0)
          {

            // Writes a ";" comment line holding the group name and the object name before the tool
            // change.
            writer.WriteLine("; " + T.GroupName + " " + TextName);

            //Werkzeugwechsel generieren
            WZWechselGenerieren(T.Werkzeugnummer, T, writer);


            //Spindel an und Relaisparameter setzen
            SpindelChangeStart(T, true, writer);
            RelaisStatusAendern(T.RelaisVor, writer);
            MindermengendosierungStatusAendern(T.DosRelVor, T.DosierZeit, T.DWarteZeit, writer);

            //ggf Z-Koord verschieben
            ZNullpunktVersch(ref UOfs, T.ZNullpunktVersch, writer);

            do
            {
              // The box is cleared at the end of every pass, so the text is reloaded here for each
              // copy.
              RTFBox.Rtf = gravurtext;

              //im Simulationsmode U-Achs stellung anfahren
              if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
              {
                // The U axis is positioned for every copy when there are several, or for a single
                // copy only if the layer number differs from the last one. Example: StartwinkelU
                // 0, WinkelVersatzU 90 and 3 copies give 0, 90 and 180.
                if ((T.GesamtAnzahlU == 1 && T.LastEbeneNr != T.EbeneNr) || T.GesamtAnzahlU > 1)
                {
                  UAchseInWinkelstellung(T.StartwinkelU + U, T.VorschubZ, writer);
                }
              }

              // Decremented before drawing, so the do-while runs exactly as often as the copy
              // count: 3 gives passes with 2, 1 and 0 remaining.
              Gravieren--;
              Laenge = R.Laenge;
              Breite = R.Breite;
              Ausrichtung = G.MirrorFlag;
              Winkel = G.Winkel;
              // The start point is derived from the rectangle centre, the text angle, both
              // rectangle sizes and the mirror flag.
              StartXY = GetTextStartPunkt(R.Mittelpunkt, Winkel, Laenge, Breite, Ausrichtung);
              x = StartXY.X;
              y = StartXY.Y;
              TextHoehe = G.TextHeight;

              //Rechtsbündig 
              RTFBox.RightMargin = (int)KOSY_UTILS.FontHandling.RtfMilliMeterToPixelReal(Laenge, RTFBox);

              // Sets the first line's vertical start inside the rectangle. With Breite 20 and
              // TextHoehe 5: case 1 gives Y1 = y - 15, case 2 gives y - 7.5, and any other value
              // gives y.
              switch (G.TextAlign)
              {
                case 1: //von unten nach oben
                  //Ausrichtung Rixfeldrahmen unten => Textunterkante rücken
                  Y1 = y - (Breite - TextHoehe);
                  break;
                case 2: //Mitte
                  Y1 = y - (Breite - TextHoehe) / 2;
                  break;
                default: //von oben nach unten
                  Y1 = y;
                  break;
              }
              // Lines whose start has reached the lower rectangle edge are dropped, so text taller
              // than the rectangle is cut off.
              Grenze = y - Breite;


              //jetzt Zeile für Zeile zeichnen
              ZeilenAnz = DllImport.DLL_Import.SendMessage(RTFBox.Handle, 0x00BA, 0, 0) - 1;
              for (i = 0; i <= ZeilenAnz; i++)
              {
                //IstGrenzeAmBoden			
                if (Y1 <= Grenze)
                {
                  break;
                }
                RtfMillSingleLine(RTFBox, i, x, y, Laenge, ref Y1, Winkel, Ausrichtung,
                ref BahnListe, ref tempi, T, false, writer, ZAusspannposition, ref ErrorCode);
                if (ErrorCode != 0)
                {
                  // A line error returns at once, so the relay-after and Z reset lines are not
                  // written and the counters do not advance.
                  return;
                }
              }
              RTFBox.Rtf = "";
              // U grows by WinkelVersatzU after each copy; the loop reads it on the next pass.
              U = U + T.WinkelVersatzU;
            } while (Gravieren > 0);

            //Zählnummer im NEU Platzieren
            if (ErrorCode == 0 && G.GravurtextMitZaehler && G.ZahlenfolgeAktiv == true && G.Sondergravur == false)
            {
              G.LetzteNumSim = G.LetzteNumSim + G.Schrittweite;
              G.FolgeNumSim = G.FolgeNumSim + G.Schrittweite;
            }
            RelaisStatusAendern(T.RelaisNach, writer);

            //ggf Nullpunktkorrektur zurücksetzen
            ZNullpunktZuruecksetzen(T.ZNullpunktVersch, writer);

          } //if (Gtext.Length > 0)
        }

        /// <summary>Erstellt den CNC-Code zum Gravieren von Text am Bogen 
        /// Im Simulationsmodus wird bereits die Umkodierung vorgenommen, Der vorhandene Text wird gekappt und die Folgenummer eingesetzt</summary>
        ///<param name="TextName">Bezeichnung des GravurText-Objekts als Gruppenname</param>        
        ///[in/out]<param name="B">Bogen</param>
        ///[in/out]<param name="G">Gravurtextklasse</param>
        ///<param name="T">Technologiedaten</param>
        ///<param name="writer">aktive StreamWriter-Instanz</param>
        ///<param name="ZAusspannposition">ZAusspannposition</param>
        ///<param name="ErrorCode">Errorcode der gesetzt werden soll</param> 
        public static void TTAmBogenGravieren(string TextName, KREISUNDBOGEN B, ref KOSYTEXT G, TECHNOLOGIE T, System.IO.StreamWriter writer, double ZAusspannposition, ref int ErrorCode)
        {
          double winkel, x, y, fAusdehnung;
          double aktuellU = 0;
          double Zeilenbreite = 0;
          double UOfs = 0;
          int Ausrichtung;
          int Gravieren = 0;
          int ZeilenAnz;
          int tempi = 0;
          string s, gravurtext1;
          RichTextBox tempRTF = new RichTextBox();
          BahnTyp[] BahnListe = new BahnTyp[2];
          PUNKT3D StartP = new PUNKT3D();
          PUNKT3D EndP = new PUNKT3D();
          PUNKT3D M = new PUNKT3D();

          if (T.Vorschub <= 0 || T.VorschubZ <= 0 || T.Zustellung <= 0)
          {
            ErrorCode = 352;
            return;
          }

          s = G.Text;
          if (DAT.A.MitMassstab && DAT.A.SimulationRun)
          {
            // Under scale and simulation the arc is rebuilt from its start point, centre and end
            // point before use.
            B = MAGL.TrigonometrieGeometrie.BogenAusP1MittelpunktP2(B);
            ChangeRtfSize(ref s);
          }

          // Same copy-count rule as the rectangle variant: 0 becomes 1 and T.GesamtAnzahlU is
          // raised too.
          Gravieren = T.GesamtAnzahlU; //Anzahl der Kopien
          if (Gravieren == 0)
          {
            Gravieren++; //immer mindestens 1x
            T.GesamtAnzahlU++;
          }
          gravurtext1 = s;
          //	für laufende Nummer im Gravurtext	

          if (G.GravurtextMitZaehler && G.ZahlenfolgeAktiv == true)
          {
            if (G.Sondergravur)
            {
              s = ConvertGravText(gravurtext1, G.Sonderzahl);
            }
            else
            {
              s = ConvertGravText(gravurtext1, G.FolgeNumSim);
            }
          }
          // The substituted text is stored back into G.Text, so the caller's object holds the
          // numbered text after this call, unlike in TTGravieren.
          G.Text = s;
          if (s.Length > 0)
          {
            writer.WriteLine("; " + T.GroupName + " " + TextName);
            
            //Werkzeugwechsel generieren
            WZWechselGenerieren(T.Werkzeugnummer, T, writer);
          
            //Spindel an und Relaisparameter setzen
            SpindelChangeStart(T, true, writer);
            RelaisStatusAendern(T.RelaisVor, writer);
            MindermengendosierungStatusAendern(T.DosRelVor, T.DosierZeit, T.DWarteZeit, writer);

            //ggf Z-Koord verschieben
            ZNullpunktVersch(ref UOfs, T.ZNullpunktVersch, writer);

            // Every line starts from the arc start point (x, y); only the start point, Endwinkel,
            // the arc itself and G are handed on to each line.
            StartP.X = B.Startpunkt.X;
            StartP.Y = B.Startpunkt.Y;
            EndP.X = B.Endpunkt.X;
            EndP.Y = B.Endpunkt.Y;
            M.X = B.M.X;
            M.Y = B.M.Y;
            x = StartP.X;
            y = StartP.Y;

            do
            {
              // Restores the text from G.Text at the start of every copy.
              s = G.Text; //wenn nachfolgend Text gekappt wurde, hier wieder herstel.

              //im Simulationsmode U-Achs stellung anfahren
              if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
              {
                if ((T.GesamtAnzahlU == 1 && T.LastEbeneNr != T.EbeneNr) || T.GesamtAnzahlU > 1)
                {
                  UAchseInWinkelstellung(T.StartwinkelU + aktuellU, T.VorschubZ, writer);
                }
              }

              Gravieren--;
              Ausrichtung = G.MirrorFlag;
              // The end angle of the arc is passed as the line angle. Ausrichtung is reassigned to
              // 0 right after MirrorFlag is read, so the value handed on is 0.
              winkel = B.Endwinkel;
              Ausrichtung = 0;
              // The wrap width is 1.1 times the arc circumference: radius 10 gives about 69.1 mm,
              // so a text normally stays on one line along the arc.
              fAusdehnung = B.Radius * 2.2 * Math.PI;

              //Rechtsbündig 
              tempRTF.RightMargin = (int)KOSY_UTILS.FontHandling.RtfMilliMeterToPixelReal(fAusdehnung, tempRTF);
              tempRTF.Rtf = s; //schreibt den Rtf-Text in die RichtBox

              //jetzt Zeile für Zeile zeichnen
              ZeilenAnz = DllImport.DLL_Import.SendMessage(tempRTF.Handle, 0x00BA, 0, 0) - 1;
              // No lower-edge check is made here; every wrapped line is drawn, and Zeilenbreite is
              // shared by ref across lines.
              for (int i = 0; i <= ZeilenAnz; i++)
              {
                RtfDrawSingleLine_GravAmBogen(tempRTF, i, x, y, ref Zeilenbreite, winkel, Ausrichtung,
                ref BahnListe, ref tempi, T, B, G, false, writer, ZAusspannposition, ref ErrorCode);
                if (ErrorCode != 0)
                {
                  return;
                }
              }
              tempRTF.Rtf = "";
              // The U angle advances per copy, as in the rectangle variant.
              aktuellU = aktuellU + T.WinkelVersatzU;
            } while (Gravieren > 0);

            //Zählnummer im NEU Platzieren
            if (ErrorCode == 0 && G.GravurtextMitZaehler && G.ZahlenfolgeAktiv == true && G.Sondergravur == false)
            {
              G.LetzteNumSim = G.LetzteNumSim + G.Schrittweite;
              G.FolgeNumSim = G.FolgeNumSim + G.Schrittweite;
            }
            RelaisStatusAendern(T.RelaisNach, writer);

            //ggf Nullpunktkorrektur zurücksetzen
            ZNullpunktZuruecksetzen(T.ZNullpunktVersch, writer);
          }
        }

        /// <summary>Aufruf der DLL-Schnittstelle Teil 1
        /// alle Parameter in Before-Array übertragen</summary>
        ///<param name="TempBahnList">Bahnliste</param>        
        ///[in/out]<param name="Tech">Technologiedaten</param>
        ///<param name="KantFlag">Bereichs-Kennung</param>
        ///<param name="ErrorCode">Errorcode der gesetzt werden soll</param>
        public static void DllvorbereitenAufrufen(ref BahnTyp[] TempBahnList, TECHNOLOGIE Tech, int KantFlag, ref int ErrorCode)
        {
          // Passes mitAufmass as false, so no second BA entry with the finishing allowance is
          // added.
          DllvorbereitenAufrufen(ref TempBahnList, Tech, KantFlag, false, ref ErrorCode);
        }

        /// <summary>Aufruf der DLL-Schnittstelle Teil 1
        /// alle Parameter in Before-Array übertragen</summary>
        ///<param name="TempBahnList">Bahnliste</param>        
        ///[in/out]<param name="Tech">Technologiedaten</param>
        ///<param name="KantFlag">Bereichs-Kennung</param>        
        ///<param name="mitAufmass">mit Schlichtaufmaß rechnen</param>
        ///<param name="ErrorCode">Errorcode der gesetzt werden soll</param>        
        public static void DllvorbereitenAufrufen(ref BahnTyp[] TempBahnList, TECHNOLOGIE Tech, int KantFlag, bool mitAufmass, ref int ErrorCode)
        {
          int BeforeKoordAnz;
          string para;
          string ausgabepfad;
          int ret;
          int resAnz = 0;
          int t, resArrayIndex;
          byte[] departureBuffer;
          byte[] cCodes = new byte[16];
          byte[] ByteBuffer;
          tagAR_Elem[] BeforeWC;

          BeforeKoordAnz = 0;

          para = "";
          ausgabepfad = "";

          // GetKorrBahn fills up to 200 elements and returns the real count, to which the array is
          // then trimmed.
          BeforeWC = new tagAR_Elem[200];
          GetKorrBahn(ref BeforeKoordAnz, TempBahnList, ref BeforeWC);
          System.Array.Resize(ref BeforeWC, BeforeKoordAnz);

          //für aus* Funktionen
          departureBuffer = new byte[144];
          // Each element takes 36 bytes (a 4-byte Typ and four 8-byte doubles), so the buffer is
          // sized to exactly 36 times the element count.
          System.Array.Resize(ref departureBuffer, (36 * BeforeKoordAnz));

          // Receives the native error text when ausr returns non-zero.
          ByteBuffer = new byte[(20 + 30)* 20];

          GetKoorBahnByte(BeforeWC, departureBuffer);

          //Parameter für dllaufruf aufbauen-------------------------------------
          para = "TECH_TYP,TCD;";

          //WZDR
          ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
          ausgabepfad = ausgabepfad.Trim();
          para += "WDRM," + ausgabepfad + ";";

          //R+ und R- ist für DLL immer das selbe
          if ((Tech.Werkzeugdurchmesser == 0) || (KantFlag == 0))
          {
            para += "WZLAGE,AUF;";
          }
          else
          {
            if (KantFlag == 2)
            {
              para += "WZLAGE,RTS;";
            }
            else
            {
              para += "WZLAGE,LKS;";
            }

            if (Tech.AnAbfahren)
            {

              ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString(Tech.Werkzeugdurchmesser);
              ausgabepfad = ausgabepfad.Trim();
              para += "AV,2;";
              para += "ERW," + ausgabepfad + ",90;";
              para += "URW," + ausgabepfad + ",90;";
            }
          }
          //für alles
          para += "BA,0;";

          //immer
          para += "EV,0;";

          // Uses the same condition as the WZLAGE choice, so AUF always pairs with
          // START_KONTURINDEX=1.
          if ((Tech.Werkzeugdurchmesser == 0) || (KantFlag == 0))
          {
            para += "START_KONTURINDEX=1;";
          }
          else
          {
            if (Tech.AnAbfahren)
            {
              // The midpoint variant reads BeforeWC[0] and BeforeWC[1], so it needs at least two
              // elements; with fewer the start contour index is used instead.
              if ((BeforeWC.Length >= 2) && (BeforeWC[0].Typ == 0) && (BeforeWC[1].Typ == 1))
              {
                // Start and end point are both the midpoint of the first two elements' X1/Y1:
                // (0,0) and (10,4) give "Startpunkt,5,2;Endpunkt,5,2;".
                ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString((BeforeWC[0].X1 + BeforeWC[1].X1) / 2);
                ausgabepfad = ausgabepfad.Trim();
                para += "Startpunkt," + ausgabepfad + ",";
                ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString((BeforeWC[0].Y1 + BeforeWC[1].Y1) / 2);
                ausgabepfad = ausgabepfad.Trim();
                para += ausgabepfad + ";";

                ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString((BeforeWC[0].X1 + BeforeWC[1].X1) / 2);
                ausgabepfad = ausgabepfad.Trim();
                para += "Endpunkt," + ausgabepfad + ",";
                ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString((BeforeWC[0].Y1 + BeforeWC[1].Y1) / 2);
                ausgabepfad = ausgabepfad.Trim();
                para += ausgabepfad + ";";
              }
              else
              {
                para += "START_KONTURINDEX=1;";
              }
            }
            else
            {
              para += "START_KONTURINDEX=1;";
            }
          }

          //*******************************************************************

          //WCREC Aufruf DLL
          if (mitAufmass)
          {
            ausgabepfad = KOSY_UTILS.StringUtils.DoubleInString(Tech.SchlichtenAufmass);
            ausgabepfad = ausgabepfad.Trim();
            para += "BA," + ausgabepfad + ";";
          }
          try
          {
            // Fills the 16-byte cCodes that ausr receives; any exception from this or a later
            // native call sets 150 and returns with TempBahnList unchanged.
            DllImport.DLL_Import.BZCODEB(cCodes);
          }
          catch 
          {
            ErrorCode = 150;
            return;
          }

          try
          {
            // ausr gets the element count, the packed records, the parameter string and the codes;
            // only a return of 0 continues.
            ret = DllImport.DLL_Import.ausr(BeforeKoordAnz, departureBuffer, para, cCodes);
          }
          catch
          {
            ErrorCode = 150;
            return;
          }

          if (ret == 0)
          {
            try
            {
              resAnz = DllImport.DLL_Import.getresanz();
            }
            catch
            {
              ErrorCode = 150;
              return;
            }
            // With no result elements, BeforeWC still holds the input elements and those are what
            // ErzeugeTempBahnList receives.
            if (resAnz >= 1)
            {
              // Buffer and array are resized to the result count before getreskont fills the
              // buffer; each kept element is then overwritten.
              System.Array.Resize(ref departureBuffer, (36 * resAnz));
              System.Array.Resize(ref BeforeWC, resAnz);

              try
              {
                ret = DllImport.DLL_Import.getreskont(departureBuffer);
              }
              catch
              {
                ErrorCode = 150;
                return;
              }

              resArrayIndex = 0;
              // Reads records in the same layout GetKoorBahnByte writes: Typ at offset 0, then X1,
              // Y1, X2, Y2 at 4, 12, 20 and 28. The index runs on, so record t starts at byte
              // 36·t.
              for (t = 0; t < resAnz; t++)
              {
                BeforeWC[t].Typ = System.BitConverter.ToInt32(departureBuffer, resArrayIndex);
                resArrayIndex += sizeof(System.Int32);
                BeforeWC[t].X1 = System.BitConverter.ToDouble(departureBuffer, resArrayIndex);
                resArrayIndex += sizeof(System.Double);
                BeforeWC[t].Y1 = System.BitConverter.ToDouble(departureBuffer, resArrayIndex);
                resArrayIndex += sizeof(System.Double);
                BeforeWC[t].X2 = System.BitConverter.ToDouble(departureBuffer, resArrayIndex);
                resArrayIndex += sizeof(System.Double);
                BeforeWC[t].Y2 = System.BitConverter.ToDouble(departureBuffer, resArrayIndex);
                resArrayIndex += sizeof(System.Double);
              }
            }

            // TempBahnList is replaced only on this success path.
            ErzeugeTempBahnList(BeforeWC, ref TempBahnList);
            return;
          }
          else
          {
            #region "Errormeldung ausgeben"
            // The error text for ret is read into ByteBuffer and 150 is reported; TempBahnList
            // keeps its input value.
            DllImport.DLL_Import.geterrmsg(0, ret, ByteBuffer);

            ErrorCode = 150;             
            #endregion
          }

        }

        /// <summary>Umspeichern der Koordinaten der Bahnelemente in ein byte-Array</summary>
        ///<param name="KorrBahn">Eingabeparameter : Bahnelemente</param>
        ///<param name="KorrBahnByte">byte-Array in das die Koordinaten geschrieben werden.</param>
        public static void GetKoorBahnByte(tagAR_Elem[] KorrBahn, byte[] KorrBahnByte)
        {
          // Packs each element as 36 bytes in BitConverter's machine byte order: 4 bytes of Typ,
          // then X1, Y1, X2 and Y2 at 8 bytes each. The target must hold at least 36 times the
          // element count, or the index runs past its end.
          byte[] tempKey;
          int index = 0;
          for (int i = 0; i <= KorrBahn.Length - 1; i++)
          {
            tempKey = BitConverter.GetBytes(KorrBahn[i].Typ);
            for (int j = 0; j <= 3; j++)
            {
              KorrBahnByte[index] = tempKey[j];
              index++;
            }
            tempKey = BitConverter.GetBytes(KorrBahn[i].X1);
            for (int j = 0; j <= 7; j++)
            {
              KorrBahnByte[index] = tempKey[j];
              index++;
            }
            tempKey = BitConverter.GetBytes(KorrBahn[i].Y1);
            for (int j = 0; j <= 7; j++)
            {
              KorrBahnByte[index] = tempKey[j];
              index++;
            }
            tempKey = BitConverter.GetBytes(KorrBahn[i].X2);
            for (int j = 0; j <= 7; j++)
            {
              KorrBahnByte[index] = tempKey[j];
              index++;
            }
            tempKey = BitConverter.GetBytes(KorrBahn[i].Y2);
            for (int j = 0; j <= 7; j++)
            {
              KorrBahnByte[index] = tempKey[j];
              index++;
            }

          }

        }


    }
}
