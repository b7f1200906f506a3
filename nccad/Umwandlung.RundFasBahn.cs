/*
 * Replaces a chain of connected drawing elements with a new path of lines and arcs produced by
 * Abrunden, and writes the result back into the drawing data. GetRundFasBahn drives the process.
 * It saves an undo state, then has ListeErmitteln collect every line, polygon or rectangle segment
 * linked end to end with the chosen object. It hands the ordered segment list to Abrunden and
 * appends the returned lines and arcs as new entries. The methods share the tables DAT.A.CAD_Daten
 * and DAT.A.File_Data for file DAT.A.FileNr, and they pass state to each other through the WFlag,
 * Visible and nichtImBaumAnzeigen flags on those entries. A new entry with Typ 102 links the
 * source elements and the generated elements through ZugehoerigeFase_Abrunden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using STRUDAT;
using STRUDAT.Strukturen;
using MAGL;
using DAT;

namespace nccad
{
    partial class Umwandlung
    {
        //##ModelId=3C28841101F8
        private static double InnenWinkel(double Winkel1, double Winkel2)
        {
            // Returns the angle between two directions given in radians, never above π. A raw
            // difference below π is used as is; a larger one is replaced by its complement to 2π.
            // Example: Winkel1 = 3π/2 and Winkel2 = 0 differ by 3π/2 > π, so the result is 2π −
            // 3π/2 + 0 = π/2.
            double IW = 0;

            if (Winkel1 >= Winkel2 && Winkel1 - Winkel2 < Math.PI)
            {
                IW = Winkel1 - Winkel2;
            }

            if (Winkel1 >= Winkel2 && Winkel1 - Winkel2 > Math.PI)
            {
                IW = 2.0d * Math.PI - Winkel1 + Winkel2;
            }

            if (Winkel2 >= Winkel1 && Winkel2 - Winkel1 < Math.PI)
            {
                IW = Winkel2 - Winkel1;
            }

            if (Winkel2 >= Winkel1 && Winkel2 - Winkel1 > Math.PI)
            {
                IW = 2.0d * Math.PI - Winkel2 + Winkel1;
            }

            // Equal angles give 0 through the first test. A difference of exactly π matches none
            // of the four strict tests, so IW keeps its start value 0.
            return IW;
        }

        //##ModelId=3C288411005D
        public static void GetRundFasBahn(int Objektnummer1, double LaengeOderRadius, bool ActivFunction, frmMaster MyForm)
        {
            int I, TempListLength, Undo_CAD_DatenLength;
            //c - counter
            int c = 0;
            // Abrunden reports its result code here. 0 counts as success, and only 159 and 160 get
            // a message of their own.
            uint Abrundungsfehler = 0;
            int itemZRUNDFAS;
            // Every generated line and arc is placed at Z = 1.
            double Z = 1;
            int BeteiligteObjCount = 0;
            bool ok;
            ////
            CAD_DATEN[] CAD_Daten_copy = new CAD_DATEN[DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count];
            // After this assignment CAD_Daten_copy refers to the array held in DAT.A.CAD_Daten.
            // The flags set by ListeErmitteln are therefore visible through it, and the writes
            // below reach the drawing entries.
            CAD_Daten_copy = DAT.A.CAD_Daten[DAT.A.FileNr];

            // ListeErmitteln clears this buffer, grows it as needed and trims it to the exact
            // number of collected segments, so the 200 slots are only a starting capacity.
            FILLTYP[] TempList = new FILLTYP[200];

            GERADE Gerade = new GERADE();
            KREISUNDBOGEN kr = new KREISUNDBOGEN();

            // Receives the index of every drawing entry that joined the chain. ListeErmitteln
            // resizes it to the exact count.
            int[] IndexZTeile = new int[4];
            ////
            Undo_CAD_DatenLength = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;

            // The undo snapshot is taken before any entry is flagged or appended, but only when
            // Objektnummer1 is not 0. The undo button is enabled only if saving returned true.
            if (Objektnummer1 != 0)
            {
                ok = MyForm.Undo_Save();
                if (ok) MyForm.btnUndo.Enabled = true;
            }

            // ListeErmitteln must run first. Besides filling TempList, it sets WFlag on each
            // participant and hides it, and both the error reset and the participant count below
            // rely on those flags.
            ListeErmitteln(Objektnummer1, ref TempList, ref IndexZTeile);
            int TempListFile = TempList.Length;

            // Each segment's Typ, start, centre and end are copied into a fresh array that
            // Abrunden may rewrite and resize by reference.
            FILLTYP[] TempList1 = new FILLTYP[TempListFile];

            int ZI;
            for (ZI = 0; !(ZI > TempListFile - 1); ZI++)
            {
                switch (TempList[ZI].Typ)
                {
                    default:
                        TempList1[ZI].Typ = TempList[ZI].Typ;
                        TempList1[ZI].XA = TempList[ZI].XA;
                        TempList1[ZI].YA = TempList[ZI].YA;
                        TempList1[ZI].XM = TempList[ZI].XM;
                        TempList1[ZI].YM = TempList[ZI].YM;
                        TempList1[ZI].XE = TempList[ZI].XE;
                        TempList1[ZI].YE = TempList[ZI].YE;
                        break;
                }
            }

            //'Abrunden
            TempListLength = TempListFile - 1;

            if (ActivFunction == true)
            {
                // Abrunden gets the segment list, its last index, the mode flag and the
                // length-or-radius value, and reports problems through Abrundungsfehler.
                Abrunden(ref TempList1, ref TempListLength, ActivFunction, LaengeOderRadius, ref Abrundungsfehler);
            }
            else
            {
                Abrunden(ref TempList1, ref TempListLength, ActivFunction, LaengeOderRadius, ref Abrundungsfehler);
            }

            // On any non-zero code the participants are made visible and listed in the tree again,
            // and their WFlag is cleared, which reverses the marks set by ListeErmitteln.
            if (Abrundungsfehler != 0)
            {
                for (int x = 0; x < IndexZTeile.Length; x++)
                {
                    CAD_Daten_copy[IndexZTeile[x]].nichtImBaumAnzeigen = false;
                    CAD_Daten_copy[IndexZTeile[x]].Visible = true;
                    CAD_Daten_copy[IndexZTeile[x]].WFlag = false;
                }
            }


            // Codes 159 and 160 end the operation with a localized message. Every other value,
            // including other non-zero codes, falls through to the branch that creates new
            // entries.
            if (Abrundungsfehler == 159)
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH227"));
            }
            else
            {
                if (Abrundungsfehler == 160)
                {
                    MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH228"));
                }
                else
                {
                    //neue entstandenen Objekte in den CAD-Daten hinzufügen und als Fase kennzeichnen

                    DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count++;
                    // The incremented count is used directly as the index of the new entry, so
                    // index CAD_Daten_Count is the last occupied slot. This entry is a hidden
                    // container (Typ 102, Fase set) for the whole result.
                    itemZRUNDFAS = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                    DAT.A.CAD_Daten[DAT.A.FileNr][itemZRUNDFAS].Fase = true;
                    DAT.A.CAD_Daten[DAT.A.FileNr][itemZRUNDFAS].Typ = 102;
                    DAT.A.CAD_Daten[DAT.A.FileNr][itemZRUNDFAS].nichtImBaumAnzeigen = true;

                    //Anzahl der enthaltenen Elemente ermitteln zur weiteren Bearbeitung
                    for (I = 0; I < IndexZTeile.Length; I++)
                    {

                        //aktuell FASENELEMENTE
                        if (CAD_Daten_copy[IndexZTeile[I]].nichtImBaumAnzeigen == true && CAD_Daten_copy[IndexZTeile[I]].Visible == false)
                        {
                            //beteiligte Items markieren als Teil der Fase
                            BeteiligteObjCount = BeteiligteObjCount + 1;
                            DAT.A.CAD_Daten[DAT.A.FileNr][IndexZTeile[I]].ZugehoerigeFase_Abrunden = itemZRUNDFAS;
                        }
                    }
                    //aktuell FASENELEMENTE ZÄHLER 
                    DAT.A.CAD_Daten[DAT.A.FileNr][itemZRUNDFAS].BeteiligteObjCount = BeteiligteObjCount;

                    //weiterbearbeitete Teile in der Zeichnung deaktivieren, aber nicht in der BaumListBox dargestellt werden
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Visible = false;
                    // The selected object is hidden explicitly, which also covers the case where
                    // ListeErmitteln did not accept it as seed.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].nichtImBaumAnzeigen = true;

                    // Each segment left after Abrunden becomes a new drawing entry: Typ 2 gives a
                    // line and Typ 5 an arc. Segments of any other Typ produce no entry.
                    for (I = 0; !(I > TempListLength); I++)
                    {
                        switch ((TempList1[I].Typ))
                        {
                            case 2:
                                Gerade.P1.X = TempList1[I].XA;
                                Gerade.P1.Y = TempList1[I].YA;
                                Gerade.P1.Z = Z;
                                Gerade.P2.X = TempList1[I].XE;
                                Gerade.P2.Y = TempList1[I].YE;
                                Gerade.P2.Z = Z;
                                // L is the Euclidean distance between the endpoints and M the
                                // midpoint. Example: (0,0) to (3,4) gives L = 5 and M = (1.5, 2).
                                Gerade.L = Math.Sqrt(((Gerade.P1.X - Gerade.P2.X) * (Gerade.P1.X - Gerade.P2.X)) + ((Gerade.P1.Y - Gerade.P2.Y) * (Gerade.P1.Y - Gerade.P2.Y)));
                                Gerade.M.X = (Gerade.P2.X + Gerade.P1.X) / 2.0d;
                                Gerade.M.Y = (Gerade.P2.Y + Gerade.P1.Y) / 2.0d;
                                Gerade.M.Z = Z;

                                //Berechnung Drehwinkel
                                Gerade.GradWinkel = (TrigonometrieGeometrie.DrehWink(Gerade.P2.X - Gerade.P1.X, Gerade.P2.Y - Gerade.P1.Y) * 180.0d) / Math.PI;

                                // The new line entry inherits layer and group from the selected
                                // object, stays visible and listed in the tree, and points back to
                                // the container entry.
                                DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count++;
                                c = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].EbeneNr = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].EbeneNr;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Technologie.Group = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Technologie.Group;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Typ = 2;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Visible = true;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Gerade = Gerade;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].nichtImBaumAnzeigen = false;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].ZugehoerigeFase_Abrunden = itemZRUNDFAS;
                                // The line counter is read before it is incremented, so n is the
                                // new running number passed to ZeichnungsteilNameAendern.
                                int n = frmMaster.Zeichnungsteile_Count.Geraden + 1;
                                frmMaster.Zeichnungsteile_Count.Geraden++;
                                MyForm.ZeichnungsteilNameAendern(2, n, c);
                                // The order number inside the group is taken from
                                // Gruppe_AnzahlElemente for the layer and group just copied, after
                                // the entry has been counted and named.
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(
                                                                                                    DAT.A.CAD_Daten[DAT.A.FileNr][c].EbeneNr,
                                                                                                    DAT.A.CAD_Daten[DAT.A.FileNr][c].Technologie.Group);
                                break;

                            case 5:
                                kr.Startpunkt.X = TempList1[I].XA;
                                kr.Startpunkt.Y = TempList1[I].YA;
                                kr.Startpunkt.Z = Z;
                                kr.M.X = TempList1[I].XM;
                                kr.M.Y = TempList1[I].YM;
                                kr.M.Z = Z;
                                // Start and end angles are the directions from the centre to the
                                // start and end points. The radius is measured from the centre to
                                // the end point only.
                                kr.Startwinkel = TrigonometrieGeometrie.DrehWink(TempList1[I].XA - TempList1[I].XM, TempList1[I].YA - TempList1[I].YM);
                                kr.Endwinkel = TrigonometrieGeometrie.DrehWink(TempList1[I].XE - TempList1[I].XM, TempList1[I].YE - TempList1[I].YM);
                                kr.Endpunkt.X = TempList1[I].XE;
                                kr.Endpunkt.Y = TempList1[I].YE;
                                kr.Endpunkt.Z = Z;
                                kr.Radius = TrigonometrieGeometrie.Pythagora(TempList1[I].XE - TempList1[I].XM, TempList1[I].YE - TempList1[I].YM);

                                //Berechnung Zentriwinkel
                                if (kr.Startwinkel > kr.Endwinkel)
                                {
                                    // Zentriwinkel is the sweep from the start angle down to the
                                    // end angle. Example: start π/2 and end 0 give π/2.
                                    kr.Zentriwinkel = kr.Startwinkel - kr.Endwinkel;
                                }
                                else
                                {
                                    // Example: start 0 and end π/2 give 2π − π/2 + 0 = 3π/2. Equal
                                    // angles give a full 2π.
                                    kr.Zentriwinkel = 2.0d * Math.PI - kr.Endwinkel + kr.Startwinkel;
                                }

                                // The new arc entry is set up like the line case but uses the arc
                                // counter Boegen.
                                DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count++;
                                c = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].EbeneNr = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].EbeneNr;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Technologie.Group = DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer1].Technologie.Group;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Typ = 5;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Visible = true;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].KreisBogen = kr;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].nichtImBaumAnzeigen = false;
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].ZugehoerigeFase_Abrunden = itemZRUNDFAS;
                                int n1 = frmMaster.Zeichnungsteile_Count.Boegen + 1;
                                frmMaster.Zeichnungsteile_Count.Boegen++;
                                MyForm.ZeichnungsteilNameAendern(5, n1, c);
                                DAT.A.CAD_Daten[DAT.A.FileNr][c].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(
                                                                                                    DAT.A.CAD_Daten[DAT.A.FileNr][c].EbeneNr,
                                                                                                    DAT.A.CAD_Daten[DAT.A.FileNr][c].Technologie.Group);
                                break;
                        }
                    }
                }
            }
        }

        //##ModelId=3C2884110246
        private static void ListeErmitteln(int k, ref FILLTYP[] TempList, ref int[] IndexZTeile)
        {
            // ************ Variablendeklaration ************
            FILLTYP[] TempL1 = new FILLTYP[100];
            // TempL1 collects segments attached before the chain start, and TempL2 holds the
            // seed's segments plus those attached after the chain end. The counters a, b, zaehler
            // and c give the used slots of TempL1, TempL2, IndexZTeile and TempList.
            FILLTYP[] TempL2 = new FILLTYP[100];
            int i;
            int a, b, c;
            int m;
            bool Comp_Flag;
            // XA/YA is the open start point and XE/YE the open end point of the chain. Candidates
            // are matched against these points.
            double XA, XE, YA, YE;
            int zaehler;
            // Comp_Flag marks a closed seed, which skips the neighbour search. Tempflag records
            // whether the current sweep attached anything.
            bool Tempflag;
            ////
            a = 0;
            b = 0;
            c = 0;
            Comp_Flag = false;
            XA = 0;
            XE = 0;
            YA = 0;
            YE = 0;
            Tempflag = false;
            zaehler = 0;
            ////
            Array.Clear(TempL1, 0, TempL1.Length);
            Array.Clear(TempL2, 0, TempL2.Length);
            // The caller's buffer is cleared before it is refilled.
            Array.Clear(TempList, 0, TempList.Length);
            ////
            if (!(TempL1.Length > a))
            {
                Array.Resize(ref TempL1, a + 50);
            }
            if (!(TempL2.Length > b))
            {
                Array.Resize(ref TempL2, b + 50);
            }
            //Das angewählte Objekt wird in die TempListBox1 an den Anfang geschrieben
            if (DAT.A.CAD_Daten[DAT.A.FileNr][k].WFlag == false && DAT.A.CAD_Daten[DAT.A.FileNr][k].nichtImBaumAnzeigen == false)
            {
                // The seed k is used only if it is not yet consumed and is still listed in the
                // tree. Otherwise the open points stay at (0,0), and the search below starts from
                // there, still filtered by k's group and layer.
                if (!(IndexZTeile.Length > zaehler))
                {
                    Array.Resize(ref IndexZTeile, zaehler + 20);
                }

                if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Typ == 2)
                {
                    // A line seed becomes one forward segment, and its endpoints open the chain.
                    XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Gerade.P1.X;
                    YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Gerade.P1.Y;
                    XE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Gerade.P2.X;
                    YE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Gerade.P2.Y;

                    TempL2[b].XA = XA;
                    TempL2[b].YA = YA;
                    TempL2[b].XE = XE;
                    TempL2[b].YE = YE;
                    TempL2[b].Typ = 2;

                    b++;

                    IndexZTeile[zaehler] = k;
                    zaehler++;

                    DAT.A.CAD_Daten[DAT.A.FileNr][k].WFlag = true;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Typ == 6)
                {
                    // A polygon whose final point index is LastIndex yields LastIndex segments
                    // P[i]→P[i+1], and XE/YE ends at its last point.
                    for (i = 0; i < DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.LastIndex; i++)
                    {
                        XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.Points.P[i].X;
                        YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.Points.P[i].Y;
                        XE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.Points.P[i + 1].X;
                        YE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.Points.P[i + 1].Y;

                        if (!(TempL2.Length > b))
                        {
                            Array.Resize(ref TempL2, b + 50);
                        }

                        TempL2[b].XA = XA;
                        TempL2[b].YA = YA;
                        TempL2[b].XE = XE;
                        TempL2[b].YE = YE;
                        TempL2[b].Typ = 2;

                        b++;
                    }
                    //Testen ob das Polygon geschlossen ist
                    XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.Points.P[0].X;
                    YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Polygon.Points.P[0].Y;

                    if (XA == XE && YA == YE)
                    {
                        Comp_Flag = true;
                    }
                    ////

                    IndexZTeile[zaehler] = k;
                    zaehler++;

                    DAT.A.CAD_Daten[DAT.A.FileNr][k].WFlag = true;
                }
                else if (DAT.A.CAD_Daten[DAT.A.FileNr][k].Typ == 3)
                {
                    //1.Linie vom Rechteck
                    TempL2[b].Typ = 2;

                    // A rectangle is walked P1→P3→P2→P4→P1 as four segments and always counts as
                    // closed, so no neighbours are searched.
                    TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P1.X;
                    TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P1.Y;
                    TempL2[b].XM = 0;
                    TempL2[b].YM = 0;
                    TempL2[b].XE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P3.X;
                    TempL2[b].YE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P3.Y;
                    b++;

                    //2.Linie vom Rechteck
                    TempL2[b].Typ = 2;

                    TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P3.X;
                    TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P3.Y;
                    TempL2[b].XM = 0;
                    TempL2[b].YM = 0;
                    TempL2[b].XE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P2.X;
                    TempL2[b].YE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P2.Y;
                    b++;

                    //3.Linie vom Rechteck
                    TempL2[b].Typ = 2;

                    TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P2.X;
                    TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P2.Y;
                    TempL2[b].XM = 0;
                    TempL2[b].YM = 0;
                    TempL2[b].XE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P4.X;
                    TempL2[b].YE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P4.Y;
                    b++;

                    //4.Linie vom Rechteck
                    TempL2[b].Typ = 2;

                    TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P4.X;
                    TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P4.Y;
                    TempL2[b].XM = 0;
                    TempL2[b].YM = 0;
                    TempL2[b].XE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P1.X;
                    TempL2[b].YE = DAT.A.CAD_Daten[DAT.A.FileNr][k].Rechteck.P1.Y;
                    b++;


                    Comp_Flag = true;

                    IndexZTeile[zaehler] = k;
                    zaehler++;

                    DAT.A.CAD_Daten[DAT.A.FileNr][k].WFlag = true;
                }
            }

            // Sweeps over entries 0 to CAD_Daten_Count repeat until a full sweep attaches nothing.
            // Each attached entry gets WFlag and can join only once, so the loop ends. Candidates
            // must be unconsumed, listed in the tree, and share group and layer with k.
            if (Comp_Flag == false)
            {
                do
                {
                    Tempflag = false;
                    for (m = 0; m <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; m++)
                    {
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag == false && DAT.A.CAD_Daten[DAT.A.FileNr][m].nichtImBaumAnzeigen == false
                            && DAT.A.CAD_Daten[DAT.A.FileNr][k].Technologie.Group == DAT.A.CAD_Daten[DAT.A.FileNr][m].Technologie.Group
                                && DAT.A.CAD_Daten[DAT.A.FileNr][k].EbeneNr == DAT.A.CAD_Daten[DAT.A.FileNr][m].EbeneNr)
                        {

                            // Buffers grow by 50 segments or 20 indices before a slot is written.
                            if (!(TempL1.Length > a))
                            {
                                Array.Resize(ref TempL1, a + 50);
                            }
                            if (!(TempL2.Length > b))
                            {
                                Array.Resize(ref TempL2, b + 50);
                            }

                            if (!(IndexZTeile.Length > zaehler))
                            {
                                Array.Resize(ref IndexZTeile, zaehler + 20);
                            }

                            // ******************** GERADE *****************************************
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][m].Typ == 2)
                            {
                                // ************** ZIEL ***************
                                if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.Y, DAT.A.Limit))
                                {
                                    // A line whose P1 lies within DAT.A.Limit of the chain end is
                                    // appended forward, and its P2 becomes the new end. The end is
                                    // tested before the start, so a line touching both is
                                    // appended.
                                    XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.X;
                                    YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.Y;
                                    TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.X;
                                    TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.Y;
                                    TempL2[b].XE = XE;
                                    TempL2[b].YE = YE;
                                    TempL2[b].Typ = 2;
                                    b++;

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.Y, DAT.A.Limit))
                                {
                                    // A line touching the chain end with P2 is stored reversed so
                                    // that it continues from the end, and its P1 becomes the new
                                    // end.
                                    XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.X;
                                    YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.Y;
                                    TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.X;
                                    TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.Y;
                                    TempL2[b].XE = XE;
                                    TempL2[b].YE = YE;
                                    TempL2[b].Typ = 2;
                                    b++;

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                                // *************** ANFANG *****************************************
                                else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.Y, DAT.A.Limit))
                                {
                                    // A line touching the chain start goes into TempL1, stored so
                                    // that it ends at the old start, and its far point becomes the
                                    // new start. Example: chain (0,0)→(10,0) and line (0,5)-(0,0)
                                    // give the segment (0,5)→(0,0), and the start becomes (0,5).
                                    XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.X;
                                    YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.Y;
                                    TempL1[a].XA = XA;
                                    TempL1[a].YA = YA;
                                    TempL1[a].XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.X;
                                    TempL1[a].YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.Y;
                                    TempL1[a].Typ = 2;
                                    a++;

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.Y, DAT.A.Limit))
                                {
                                    XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.X;
                                    YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P1.Y;
                                    TempL1[a].XA = XA;
                                    TempL1[a].YA = YA;
                                    TempL1[a].XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.X;
                                    TempL1[a].YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Gerade.P2.Y;
                                    TempL1[a].Typ = 2;
                                    a++;

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                            }// ***************** POLYGON ********************
                            else if (DAT.A.CAD_Daten[DAT.A.FileNr][m].Typ == 6)
                            {
                                // ************** ZIEL *********************************
                                if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[0].X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[0].Y, DAT.A.Limit))
                                {
                                    // A polygon whose first point meets the chain end is appended
                                    // segment by segment in point order, and its last point
                                    // becomes the new end.
                                    XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].X;
                                    YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].Y;

                                    for (i = 0; i < DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex; i++)
                                    {
                                        if (!(TempL2.Length > b))
                                        {
                                            Array.Resize(ref TempL2, b + 50);
                                        }

                                        TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].X;
                                        TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].Y;
                                        TempL2[b].XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i + 1].X;
                                        TempL2[b].YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i + 1].Y;
                                        TempL2[b].Typ = 2;
                                        b++;
                                    }

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XE, YE, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].Y, DAT.A.Limit))
                                {
                                    // A polygon meeting the chain end with its last point is
                                    // appended backwards from P[LastIndex] to P[0], and P[0]
                                    // becomes the new end.
                                    XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[0].X;
                                    YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[0].Y;

                                    for (i = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex; i > 0; i--)
                                    {
                                        if (!(TempL2.Length > b))
                                        {
                                            Array.Resize(ref TempL2, b + 50);
                                        }

                                        TempL2[b].XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].X;
                                        TempL2[b].YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].Y;
                                        TempL2[b].XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i - 1].X;
                                        TempL2[b].YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i - 1].Y;
                                        TempL2[b].Typ = 2;
                                        b++;
                                    }

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                                // *************** ANFANG *****************************************
                                else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[0].X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[0].Y, DAT.A.Limit))
                                {
                                    // If the polygon's first point meets the chain start, segments
                                    // P[i+1]→P[i] are stored for rising i. After TempL1 is read
                                    // backwards they run from P[LastIndex] down to P[0], ending at
                                    // the old start.
                                    XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].X;
                                    YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].Y;

                                    for (i = 0; i < DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex; i++)
                                    {
                                        if (!(TempL1.Length > a))
                                        {
                                            Array.Resize(ref TempL1, a + 50);
                                        }

                                        TempL1[a].XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].X;
                                        TempL1[a].YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].Y;
                                        TempL1[a].XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i + 1].X;
                                        TempL1[a].YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i + 1].Y;
                                        TempL1[a].Typ = 2;
                                        a++;
                                    }

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                                else if (MAGL.Algebra.Ungefaehr_gleich(XA, YA, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].X, DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex].Y, DAT.A.Limit))
                                {
                                    // If the polygon's last point meets the chain start, segments
                                    // P[i−1]→P[i] are stored for falling i. After the reversal
                                    // they run P[0]→…→P[LastIndex], and P[0] becomes the new
                                    // start.
                                    XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[0].X;
                                    YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points.P[0].Y;

                                    for (i = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.LastIndex; i > 0; i--)
                                    {
                                        if (!(TempL1.Length > a))
                                        {
                                            Array.Resize(ref TempL1, a + 50);
                                        }

                                        TempL1[a].XA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i - 1].X;
                                        TempL1[a].YA = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i - 1].Y;
                                        TempL1[a].XE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].X;
                                        TempL1[a].YE = DAT.A.CAD_Daten[DAT.A.FileNr][m].Polygon.Points[i].Y;
                                        TempL1[a].Typ = 2;
                                        a++;
                                    }

                                    DAT.A.CAD_Daten[DAT.A.FileNr][m].WFlag = true;
                                    Tempflag = true;

                                    IndexZTeile[zaehler] = m;
                                    zaehler++;
                                }
                            }
                        }
                    }
                } while (Tempflag == true);
            }
            ////
            if (a >= 1)
            {
                // ** Eine Kopie von TempL1 wird jetzt in Templist geschrieben aber nur bis zum
                // ** SchnittPunkt/s.
                Array.Resize(ref TempL1, a);
            }
            ////
            if (b >= 1)
            {
                //** Eine Kopie von TempL2 wird jetzt in Templist geschrieben
                Array.Resize(ref TempL2, b);
            }

            // ******************* EINHALTUNG DER ELEMENTREIHENFOLGE ( L1,L2 ) ********************

            for (i = a - 1; i >= 0; i--)
            {

                // TempL1 is read backwards because its most recently added segment is the first of
                // the chain. TempL2 follows in insertion order, giving one list from chain start
                // to chain end.
                if (!(TempList.Length > c))
                {
                    Array.Resize(ref TempList, c + 50);
                }

                TempList[c] = TempL1[i];
                c++;
            }

            for (i = 0; i < b; i++)
            {

                if (!(TempList.Length > c))
                {
                    Array.Resize(ref TempList, c + 50);
                }

                TempList[c] = TempL2[i];
                c++;
            }


            ////? hinweis von nccad: Es dürften hier nie Objekt hinzugefügt werden, da
            ////? die List so gleich bearbeitet wird... es kann dann nur zu Fehlern kommen
            ////? und das anzahl der bearbeiteten Objekte wird nicht richtig angezeigt

            ////
            Array.Resize(ref TempList, c);
            // Both outputs are trimmed to their used length, so the caller can take Length as the
            // count.
            Array.Resize(ref IndexZTeile, zaehler);
            ////

            //Änderungsmarkierung im Datensatz löschen
            for (m = 0; m < IndexZTeile.Length; m++)
            {
                // GetRundFasBahn identifies participants by exactly this pair of flags: hidden
                // from the tree and invisible.
                DAT.A.CAD_Daten[DAT.A.FileNr][IndexZTeile[m]].nichtImBaumAnzeigen = true;
                DAT.A.CAD_Daten[DAT.A.FileNr][IndexZTeile[m]].Visible = false;
            }
        }


    }
}
