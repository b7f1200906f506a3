/*
 * Keeps the active file's CAD object list in the shared store A consistent and lets the user pick
 * objects with the mouse. A.FileNr chooses the file that every method works on. Deleting objects
 * flagged with Typ 0 compacts the object array and rewrites everything that holds object indices:
 * the mark list A.Marked_Objects with Marked_Objects_Count, symbol part lists, and group order
 * numbers. A second routine compacts the open-file slots the same way. Rubberband selection and
 * snapping fill the mark list or move MouseData to a snap point, and the two snap routines share
 * the cursor DurchsuchtePunkte so that repeated calls cycle through overlapping points. OpenGL
 * unprojection turns pixel positions into drawing coordinates for these searches and for the
 * status display.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using STRUDAT;
using STRUDAT.Strukturen;
using DAT;
using OpenGLSharp.SceneGraph;
using OUTM;
using System.Xml.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Drawing.Imaging;


namespace nccad
{
	public partial class frmMaster : Form
	{
        /// <summary>
        /// Removes every object of the active file whose Typ is 0 and keeps the survivors in their
        /// old order. It works in four steps. First it renumbers InterGroupOrderNr in each group
        /// that holds a deleted object. Next, when Gruppe_geladen_f_Bearbeitung is negative, it
        /// drops marks on deleted objects. Then it shifts the survivors down while recording
        /// old-to-new indices in matchingArray. Last, it rewrites symbol lists and marks through
        /// that table. Callers flag objects by setting Typ to 0 before calling.
        /// </summary>
        internal void CAD_Objekte_array_loeschen()
        {
            int i = 1;
            int j = 0;
            int PosMarked = 0;
            CAD_DATEN clearCAD_Daten = new CAD_DATEN();
            Boolean Found_Objekt = true;
            bool Found_Match = false;
            int[] matchingArray = new int[20];
            int[] SymbolArray = new int[20];

            // matchingArray is indexed by the old object index (1..CAD_Daten_Count). An entry is
            // set for every kept object, so it stays 0 only for deleted ones.
            Array.Resize<int>(ref matchingArray, A.File_Data[A.FileNr].CAD_Daten_Count + 1);

            // j starts at the old count and loses one for each deleted object, so it ends as the
            // new count; with 5 objects and objects 2 and 4 deleted, j ends at 3.
            j = A.File_Data[A.FileNr].CAD_Daten_Count;
            PosMarked = Marked_Objects_Count;
            // Counts order numbers that the search could not find so far within the group being
            // renumbered; it is reset to 0 after each group.
            int fehlendeGruppen2 = 0;
            //Gruppenzuweisung im Hintergrund neu zusammenstellen
            for (int n = 1; n <= A.CAD_Planes_Count[A.FileNr]; n++)
            {
                // Clearing Bearbeitet first means each group/plane pair is renumbered at most once
                // below, however many deleted objects it holds.
                for (int z = 1; z <= A.CAD_Planes[A.FileNr][n].CAD_Groups_Count; z++)
                {
                    A.CAD_Groups[A.FileNr][z, n].Bearbeitet = false;
                }
            }

            for (int k = 1; k <= A.File_Data[A.FileNr].CAD_Daten_Count; k++)
            {
                if (A.CAD_Daten[A.FileNr][k].Typ == 0)
                {
                    if (A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][k].Technologie.Group, A.CAD_Daten[A.FileNr][k].EbeneNr].Bearbeitet == false)
                    {
                        //Liste des Eintrags bearbeiten
                        A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][k].Technologie.Group, A.CAD_Daten[A.FileNr][k].EbeneNr].Bearbeitet = true;


                        // Walks order numbers 1..CAD_Daten_Count; each number the search misses
                        // raises the shift by one, and each found object moves down by the shift
                        // so far. If the search finds numbers 1, 3 and 4 but not 2, then 3 becomes
                        // 2 and 4 becomes 3. Misses after the highest number raise the shift but
                        // nothing is left to move.
                        for (int i1 = 1; i1 <= A.File_Data[A.FileNr].CAD_Daten_Count; i1++)
                        {
                            int posfound = Zeichnungsteil_zu_InterGroupOrderNr_suchen(A.CAD_Daten[A.FileNr][k].Technologie.Group, i1, A.CAD_Daten[A.FileNr][k].EbeneNr);

                            if (posfound < 1)
                            {
                                fehlendeGruppen2++;
                            }
                            else
                            {

                                A.CAD_Daten[A.FileNr][posfound].Technologie.InterGroupOrderNr =
                                    A.CAD_Daten[A.FileNr][posfound].Technologie.InterGroupOrderNr - fehlendeGruppen2;
                            }
                        }

                        fehlendeGruppen2 = 0;
                    }
                }
            }


            if (Gruppe_geladen_f_Bearbeitung < 0)
            {
                // Compacts the mark list in place: i is the next write position, marks on Typ 0
                // objects are skipped and PosMarked drops by one each. Marks [4, 7, 9] with object
                // 7 deleted become [4, 9, 0] with count 2; they still hold old indices until the
                // remapping at the end.
                for (int m = 1; m <= Marked_Objects_Count; m++)
                {
                    if (A.CAD_Daten[A.FileNr][A.Marked_Objects[m]].Typ != 0)
                    {
                        if (m != i)
                        {
                            A.Marked_Objects[i] = A.Marked_Objects[m];

                        }
                        i++;
                    }
                    else
                    {
                        PosMarked--;
                    }
                }

                // Zeroes the slots freed at the tail so no duplicate index stays behind the new
                // count.
                for (int p = i; p <= Marked_Objects_Count; p++)
                {
                    A.Marked_Objects[p] = 0;
                }


                Marked_Objects_Count = PosMarked;
            }

            // i is reused as the write position for the object array, starting again at 1.
            i = 1;

            for (int k = 1; k <= A.File_Data[A.FileNr].CAD_Daten_Count; k++)
            {

                // A survivor at old index k moves to i and matchingArray[k] records i. With
                // objects 1..5 and objects 2 and 4 deleted, object 3 goes to 2 and object 5 goes
                // to 3, so matchingArray becomes [0, 1, 0, 2, 0, 3].
                if (A.CAD_Daten[A.FileNr][k].Typ != 0)
                {
                    if (k != i)
                    {

                        A.CAD_Daten[A.FileNr][i] = A.CAD_Daten[A.FileNr][k];
                    }
                    matchingArray[k] = i;

                    i++;
                }
                else
                {
                    j--;
                }
            }

            // The slots from the new count+1 to the old count still hold copies of moved objects;
            // they are overwritten with an empty CAD_DATEN.
            for (int k = i; k <= A.File_Data[A.FileNr].CAD_Daten_Count; k++)
            {

                A.CAD_Daten[A.FileNr][k] = clearCAD_Daten;
            }

            A.File_Data[A.FileNr].CAD_Daten_Count = j;


            for (int l = 1; l <= A.File_Data[A.FileNr].CAD_Daten_Count; l++)
            {
                // Objects with Typ 31 carry a list of object indices in Symbol.SymbolArray, which
                // must follow the renumbering.
                if (A.CAD_Daten[A.FileNr][l].Typ == 31)
                {
                    // Copies the old indices 0..LastIndex into the local working array, because
                    // the object's own list storage is replaced before it is written back below.
                    Array.Resize<int>(ref SymbolArray, A.CAD_Daten[A.FileNr][l].Symbol.LastIndex + 1);

                    for (int k = 0; k <= A.CAD_Daten[A.FileNr][l].Symbol.LastIndex; k++)
                    {
                        SymbolArray[k] = A.CAD_Daten[A.FileNr][l].Symbol.SymbolArray[k];

                    }


                    // Only the first list entry whose value is an old index in 1..old count
                    // decides the outcome. If that object was deleted (table entry 0),
                    // Found_Objekt becomes false and the list is left unchanged; otherwise the
                    // whole list is remapped. Entries outside that range neither stop nor affect
                    // the search.
                    for (int k = 0; k < SymbolArray.Length; k++)
                    {
                        for (int n = 1; n < matchingArray.Length; n++)
                        {
                            if (SymbolArray[k] == n)
                            {
                                if (matchingArray[n] == 0)
                                {
                                    Found_Objekt = false;
                                    Found_Match = true;
                                    break;
                                }
                                else
                                {
                                    Found_Match = true;
                                    break;
                                }


                            }
                        }

                        if (Found_Match)
                            break;
                    }
                    Found_Match = false;


                    // S is replaced by a new array of LastIndex+1 zeros, and only entries holding
                    // an old index in 1..old count are written back with their new index. Every
                    // other entry therefore ends as 0.
                    if (Found_Objekt)
                    {
                        //5 objekt ist ein Symbol !
                        A.CAD_Daten[A.FileNr][l].Symbol.SymbolArray.S = new int[A.CAD_Daten[A.FileNr][l].Symbol.LastIndex + 1];

                        for (int k = 0; k < SymbolArray.Length; k++)
                        {
                            for (int n = 1; n < matchingArray.Length; n++)
                            {
                                if (SymbolArray[k] == n)
                                {
                                    A.CAD_Daten[A.FileNr][l].Symbol.SymbolArray[k] = matchingArray[n];
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Found_Objekt only becomes false on the deleted-object path, so it is set
                        // back to true here for the next Typ 31 object.
                        Found_Objekt = true;
                    }

                }
            }


            //Alte Marked Object Positionen ersetzen
            if (Gruppe_geladen_f_Bearbeitung < 0)
            {
                // The marks kept above still hold old indices; each one with a nonzero table entry
                // is replaced by its new index.
                for (int l = 1; l <= Marked_Objects_Count; l++)
                {
                    if (matchingArray[A.Marked_Objects[l]] != 0)
                    {
                        A.Marked_Objects[l] = matchingArray[A.Marked_Objects[l]];
                    }
                }
            }


        }


        //Zusammenkopieren des Dateienarrays
        private void CAD_File_array_zusammenkopieren()
        {
            // Compacts the open-file slots 1..FileNrCount so that files with a nonzero
            // Betriebsmode sit next to each other from slot 1 in their old order, and sets
            // FileNrCount to the number kept. With slots 1..3 and slot 2 unused, slot 1 stays,
            // slot 3 moves to 2 and is cleared, and FileNrCount becomes 2.
            int i = 1;
            int j = 0;
            FILE_DATA clearFILE_DATA = new FILE_DATA();
            CAD_DATEN clearCAD_Daten = new CAD_DATEN();
            string DateinameTemp = "";

            // j starts at the old file count and drops once per unused slot, ending as the number
            // of kept files.
            j = A.FileNrCount;
            // Der erste Index wird in File_Data(0) gehalten !
            for (int k = 1; k <= A.FileNrCount; k++)
            {
                if (A.File_Data[k].Betriebsmode != 0)
                {

                    if (k != i)
                    {
                        A.File_Data[i] = A.File_Data[k];
                        TempNCFile[i] = TempNCFile[k];
                        // Clone gives the destination slot its own arrays (shallow copies), so
                        // replacing elements of slot k below does not replace elements at slot i.
                        A.CAD_Planes[i] = (CAD_PLANES[])A.CAD_Planes[k].Clone();
                        A.CAD_Groups[i] = (CAD_GROUPS[,])A.CAD_Groups[k].Clone();
                        A.CAD_Daten[i] = (CAD_DATEN[])A.CAD_Daten[k].Clone();
                        A.STL[i] = (VERTEX_PUFFER[])A.STL[k].Clone();
                        modelMatrix[i] = (double[])modelMatrix[k].Clone();

                        A.Werkstueckabmessungen[i] = A.Werkstueckabmessungen[k];
                        A.Paper_Data[i] = A.Paper_Data[k];
                        A.CAD_Planes_Count[i] = A.CAD_Planes_Count[k];
                        A.M3DCABprojekt[i] = A.M3DCABprojekt[k];


                        // Empties the source slot after the move: its objects, group numbers,
                        // group and plane counts, and Betriebsmode 0 so the slot reads as unused.
                        for (int i2 = 1; i2 <= A.File_Data[k].CAD_Daten_Count; i2++)
                        {
                            A.CAD_Daten[k][i2].Typ = 0;
                            A.CAD_Daten[k][i2] = clearCAD_Daten;
                        }
                        A.File_Data[k].CAD_Daten_Count = 0;

                        for (int n = 1; n <= A.CAD_Planes_Count[k]; n++)
                        {
                            for (int z = 1; z <= A.CAD_Planes[k][n].CAD_Groups_Count; z++)
                            {
                                A.CAD_Groups[k][z, n].Nr = 0;
                            }


                            A.CAD_Planes[k][n].CAD_Groups_Count = 0;
                        }

                        A.CAD_Planes_Count[k] = 0;

                        A.File_Data[k].Betriebsmode = 0;

                    }

                    // i advances only for kept files, so it is always the next destination slot.
                    i++;
                }
                else
                {
                    // Holds the temp file name of an unused slot; if several slots are unused,
                    // only the last one's name remains.
                    DateinameTemp = TempNCFile[k];
                    j--;
                }
            }


            // From the old FileNrCount upward, temp file names move down one place and File_Data
            // is cleared, and the saved name is placed at FileNrCountMaximum. With a maximum of 10
            // and an old count of 3, names 4..10 move to 3..9 and the saved name goes to 10.
            // TempNCFile needs a valid index FileNrCountMaximum.
            for (int k = A.FileNrCount; k < A.FileNrCountMaximum; k++)
            {
                TempNCFile[k] = TempNCFile[k + 1];
                A.File_Data[k] = clearFILE_DATA;
            }

            TempNCFile[A.FileNrCountMaximum] = DateinameTemp;
            A.File_Data[A.FileNrCountMaximum] = clearFILE_DATA;
            A.FileNrCount = j;
        }


        //CAD-Daten selektieren through rubberband
        private void CAD_ObjekteImRechteck_suchen()
        {
            // Rebuilds the selection for a rubberband drag, starting from an empty mark list. An
            // object can be selected only if it is on the active plane, visible, and in a group
            // that is not Gesperrt. Each one is tested by a single reference point for its type:
            // P1 for lines and rectangles, the start point of circles and arcs, the first polygon
            // vertex, and so on. That point must lie within the OPGL_Panel_*_EXT bounds,
            // inclusive. The rest of the object's shape is not checked, and types not listed here
            // are never selected.
            int j = 1;
            Marked_Objects_Count = 0;

            bool gefunden = false;
            bool found = false;
            PUNKT PunktGefunden;
            PunktGefunden = new PUNKT();

            while (j <= A.File_Data[A.FileNr].CAD_Daten_Count)
            {
                if (A.CAD_Daten[A.FileNr][j].EbeneNr != A.File_Data[A.FileNr].ActivePlane)
                {
                    //nix tun. gehört nicht zur aktiven Ebene
                }
                else
                {
                    // Objects already added in this pass, as parts of a symbol found earlier, are
                    // skipped so that they are not marked twice.
                    for (int m = 1; m <= Marked_Objects_Count; m++)
                    {
                        if (A.Marked_Objects[m] == j)
                        {
                            //das Objekt ist schon markiert. zum nästen
                            //nix tun
                            gefunden = true;
                            break;
                        }
                    }
                    if (gefunden == true)
                    {
                        gefunden = false;
                    }

                    else if (A.CAD_Daten[A.FileNr][j].Visible  && A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][j].Technologie.Group, A.File_Data[A.FileNr].ActivePlane].Gesperrt == false)
                    {
                        // The group lookup above uses ActivePlane as the plane index, which equals
                        // this object's EbeneNr because of the plane check before it.
                        if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Gerade
                            || A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.DISLINE
                            || A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.XLINE)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Gerade.P1;
                            found = true;
                        }

                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Rechteck
                            ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RecRechteck ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RecZRechteck)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Rechteck.P1;
                            found = true;
                        }

                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Kreis ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.CIR)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].KreisBogen.Startpunkt;
                            found = true;
                        }
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Bogen)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].KreisBogen.Startpunkt;
                            found = true;
                        }
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Polygon
                            ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RecPolygon ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RecZPolygon ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RecXPolygon)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Polygon.Points.P[0];
                            found = true;
                        }
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.SymbolDef ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Symbol ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.MirrXSymbolDef ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.MirrXSymbol)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Punkt;
                            found = true;
                        }

                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Pointset)
                        {
                            // A point set is selected as soon as any of its points 0..LastIndex
                            // lies inside the rectangle; the loop stops at that first point. It
                            // does not set found, so the common test below leaves it out.
                            for (int m = 0; m <= A.CAD_Daten[A.FileNr][j].PunkteListe.LastIndex; m++)
                            {
                                if (A.CAD_Daten[A.FileNr][j].PunkteListe.Points.P[m].X >=
                                    OPGL_Panel_X_min_EXT &&
                                    A.CAD_Daten[A.FileNr][j].PunkteListe.Points.P[m].X <= OPGL_Panel_X_max_EXT &&
                                    A.CAD_Daten[A.FileNr][j].PunkteListe.Points.P[m].Y >= OPGL_Panel_Y_min_EXT &&
                                    A.CAD_Daten[A.FileNr][j].PunkteListe.Points.P[m].Y <= OPGL_Panel_Y_max_EXT)
                                {
                                    // For a symbol, GetZTeileVomSymbol fills Marked_ObjectsSymbol,
                                    // and its entries from index 1 up are appended, so all parts
                                    // of the symbol become marked together.
                                    if (A.CAD_Daten[A.FileNr][j].IstSymbol)
                                    {
                                        // wir haben das erste gefunden. darf aber nur die liste abbrechen, wenn es ein symbol ist. sollten noch weitere
                                        // objekte stimmen, wird dies ignoriert!!!
                                        Symbol.GetZTeileVomSymbol(j, A.File_Data[A.FileNr].CAD_Daten_Count, A.CAD_Daten[A.FileNr], ref Marked_ObjectsSymbol);

                                        for (int ji = 1; ji <= Marked_ObjectsSymbol.Length - 1; ji++)
                                        {
                                            Marked_Objects_Count++;
                                            // IncMarked_Objects gets the new count before that
                                            // index is written.
                                            IncMarked_Objects(ref A.Marked_Objects, Marked_Objects_Count);
                                            A.Marked_Objects[Marked_Objects_Count] = Marked_ObjectsSymbol[ji];
                                        }
                                    }
                                    else
                                    {
                                        Marked_Objects_Count++;
                                        IncMarked_Objects(ref A.Marked_Objects, Marked_Objects_Count);
                                        A.Marked_Objects[Marked_Objects_Count] = j;
                                    }
                                    break;
                                }
                            }
                        }
                            //punkt
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.P ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.DSP ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.XP ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RecZ ||
                            A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Text)
                        {
                            // Points, texts and the other types in this branch are tested at
                            // Rechteck.P1.
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Rechteck.P1;
                            found = true;
                        }
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.HorizBemassung ||
                             A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.VertBemassung
                             || A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.RadOderDurchmesser ||
                             A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Winkligkeit || A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.HorizBemassungRelativ)
                        {
                            PunktGefunden.X = A.CAD_Daten[A.FileNr][j].Bemassung.x1;
                            PunktGefunden.Y = A.CAD_Daten[A.FileNr][j].Bemassung.y1;
                            found = true;
                        }
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.DXF_Bild)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Rechteck.P1;
                            found = true;
                        }
                        else if (A.CAD_Daten[A.FileNr][j].Typ == (int)OBJEKTTYP.Ellipse)
                        {
                            PunktGefunden = A.CAD_Daten[A.FileNr][j].Ellipse.P;
                            found = true;
                        }

                        // Point sets were handled in their own branch. found is reset after the
                        // test so the next object cannot reuse this result.
                        if ((found) && (A.CAD_Daten[A.FileNr][j].Typ != (int)OBJEKTTYP.Pointset))
                        {

                            if (PunktGefunden.X >= OPGL_Panel_X_min_EXT && PunktGefunden.X <= OPGL_Panel_X_max_EXT &&
                                PunktGefunden.Y >= OPGL_Panel_Y_min_EXT && PunktGefunden.Y <= OPGL_Panel_Y_max_EXT)
                            {
                                // Same symbol expansion as for point sets: appends all parts from
                                // index 1 of Marked_ObjectsSymbol.
                                if (A.CAD_Daten[A.FileNr][j].IstSymbol)
                                {
                                    // wir haben das erste gefunden. darf aber nur die liste abbrechen, wenn es ein symbol ist. sollten noch weitere
                                    // objekte stimmen, wird dies ignoriert!!!
                                    Symbol.GetZTeileVomSymbol(j, A.File_Data[A.FileNr].CAD_Daten_Count, A.CAD_Daten[A.FileNr], ref Marked_ObjectsSymbol);
                                    for (int m = 1; m <= Marked_ObjectsSymbol.Length - 1; m++)
                                    {
                                        Marked_Objects_Count++;
                                        IncMarked_Objects(ref A.Marked_Objects, Marked_Objects_Count);
                                        A.Marked_Objects[Marked_Objects_Count] = Marked_ObjectsSymbol[m];
                                    }
                                }
                                else
                                {
                                    Marked_Objects_Count++;
                                    IncMarked_Objects(ref A.Marked_Objects, Marked_Objects_Count);
                                    A.Marked_Objects[Marked_Objects_Count] = j;
                                }
                            }
                            found = false;

                        }
                    }
                }
                j++;

            }
        }


        //Anzeige der Mausposition

        public void MauspositionAnzeigen()
        {
            // Shows the mouse position relative to the drawing reference point ZeichBezugX/Y with
            // three decimals, using the invariant culture so the separator is always a point.
            // Pos_X 12.3456 with ZeichBezugX 2 shows "X10.346". The three EAN modes label the axes
            // Z and R instead of X and Y.
            if (A.File_Data[A.FileNr].Betriebsmode == (int)Class_file_data.BETRIEBSMODE_WERTE.EAN_MODUL || A.File_Data[A.FileNr].Betriebsmode == (int)Class_file_data.BETRIEBSMODE_WERTE.EAN_KANTENDATEN || A.File_Data[A.FileNr].Betriebsmode == (int)Class_file_data.BETRIEBSMODE_WERTE.EAN_PLATTENMASSE)
            {
                labStatusAnweisung.Text = "Z" + String.Format(CultureInfo.InvariantCulture, "{0:F3}", MouseData.Pos_X - ZeichBezugX) + ", R" + String.Format(CultureInfo.InvariantCulture, "{0:F3}", MouseData.Pos_Y - ZeichBezugY);
            }
            else if (A.File_Data[A.FileNr].Betriebsmode == (int)Class_file_data.BETRIEBSMODE_WERTE.TESTMODE)
            {
                // Test mode shows the seconds of the current time instead of a position.
                labStatusAnweisung.Text = "Sek.: " + DateTime.Now.Second.ToString();
            }
            else
            {
                labStatusAnweisung.Text =
                    "X" + String.Format(CultureInfo.InvariantCulture, "{0:F3}", MouseData.Pos_X - ZeichBezugX) +
                        ", Y" +
                        String.Format(CultureInfo.InvariantCulture, "{0:F3}", MouseData.Pos_Y - ZeichBezugY);
            }
            // The second label is set in every mode from entry 3837 of the language text table.
            labStatus2.Text = Sprache_nccad.TexteNccad.GetText(3837);
        }

        /// <summary>
        /// Returns the object number of the first visible snap point whose group is not locked and
        /// that lies in the square of half-width Fangdistanz around the crosshair, or -1. At
        /// crosshair (10, 5) with distance 0.5, X must be in 9.5..10.5 and Y in 4.5..5.5,
        /// inclusive. On a hit, MouseData moves to the point and, except during plain scaling,
        /// PunktGefangen receives it. Typ is not used in the search.
        /// </summary>
        int Objekt_fangen(double POSITION_FADENKREUZ_X, double POSITION_FADENKREUZ_Y, double Fangdistanz, int Typ,
            ref PUNKT PunktGefangen)
        {
            int i = -1;
            A.Marked_Objects[0] = -1;
            double negx, posx, posy, negy, dblFangdistanz;
            int j = 0;


            dblFangdistanz = Fangdistanz;
            negx = POSITION_FADENKREUZ_X - dblFangdistanz;
            posx = POSITION_FADENKREUZ_X + dblFangdistanz;

            negy = POSITION_FADENKREUZ_Y - dblFangdistanz;
            posy = POSITION_FADENKREUZ_Y + dblFangdistanz;


            // In polygon, curve-interpolation and curve-approximation mode, and whenever
            // btnD3DPolygon is checked or Dirtflag_CAD is set, the temporary snap points are
            // searched first from index 0. A hit there wins over the permanent points and leaves
            // DurchsuchtePunkte unchanged.
            if (btnCADPolygon.Checked || btnKurveInterpolation.Checked || btnKurveApproximation.Checked || ( btnD3DPolygon.Checked && !Dirtflag_CAD) || Dirtflag_CAD)
            {
                for (j = 0; j < A.File_Data[A.FileNr].FangPunkteNrTemp; j++)
                {

                    if (A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][Fang_PunkteTemp[A.FileNr][j].ObjektNummer].Technologie.Group, A.File_Data[A.FileNr].ActivePlane].Gesperrt == false)
                    {
                        if (Fang_PunkteTemp[A.FileNr][j].Visible == true)
                        {
                            if (Fang_PunkteTemp[A.FileNr][j].KP.X >= negx && Fang_PunkteTemp[A.FileNr][j].KP.X <= posx)
                            {
                                if (Fang_PunkteTemp[A.FileNr][j].KP.Y >= negy && Fang_PunkteTemp[A.FileNr][j].KP.Y <= posy)
                                {

                                    i = Fang_PunkteTemp[A.FileNr][j].ObjektNummer;
                                    MouseData.Pos_X = Fang_PunkteTemp[A.FileNr][j].KP.X;
                                    MouseData.Pos_Y = Fang_PunkteTemp[A.FileNr][j].KP.Y;

                                    PunktGefangen.X = Fang_PunkteTemp[A.FileNr][j].KP.X;
                                    PunktGefangen.Y = Fang_PunkteTemp[A.FileNr][j].KP.Y;
                                    return i;
                                }
                            }
                        }
                    }
                }
            }


            // The permanent points are scanned from the cursor left by the previous call;
            // startPunkt keeps that start for the wraparound below.
            int startPunkt = DurchsuchtePunkte;
            for (j = DurchsuchtePunkte; j < A.File_Data[A.FileNr].FangPunkteNr; j++)
            {

                if (A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][Fang_Punkte[A.FileNr][j].ObjektNummer].Technologie.Group, A.File_Data[A.FileNr].ActivePlane].Gesperrt == false)
                {
                    if (Fang_Punkte[A.FileNr][j].Visible == true)
                    {
                        if (Fang_Punkte[A.FileNr][j].KP.X >= negx && Fang_Punkte[A.FileNr][j].KP.X <= posx)
                        {
                            if (Fang_Punkte[A.FileNr][j].KP.Y >= negy && Fang_Punkte[A.FileNr][j].KP.Y <= posy)
                            {

                                i = Fang_Punkte[A.FileNr][j].ObjektNummer;
                                MouseData.Pos_X = Fang_Punkte[A.FileNr][j].KP.X;
                                MouseData.Pos_Y = Fang_Punkte[A.FileNr][j].KP.Y;

                                // wenn skaliert wird, dann kein rotieren der punkte
                                if (btnCADSkalieren.Checked && A.DevFlagSkalierenAnders == false)
                                    return i;

                                // During scaling without DevFlagSkalierenAnders the method has
                                // already returned before this point, leaving PunktGefangen and
                                // the cursor unchanged. While marking is not ready,
                                // Marked_Objects_Count is set to 1. The cursor finally holds j in
                                // both cases, because it is assigned again before the return.
                                if (CADValTemp.MarkiertReady == false)
                                {
                                    // Objekt_fangen jedesmal rufen mit neuen Startpunkt wenn Leertaste gedrückt wird
                                    Marked_Objects_Count = 1;
                                    DurchsuchtePunkte = j + 1;
                                }

                                PunktGefangen.X = Fang_Punkte[A.FileNr][j].KP.X;
                                PunktGefangen.Y = Fang_Punkte[A.FileNr][j].KP.Y;
                                DurchsuchtePunkte = j;
                                return i;
                            }
                        }
                    }
                }

                // The cursor follows the scan, so after a miss it holds the last index examined.
                DurchsuchtePunkte = j;
            }

            // When the scan ran to the last point, the cursor goes back to 0 for the next call.
            if (DurchsuchtePunkte == A.File_Data[A.FileNr].FangPunkteNr - 1)
            { // von Neu
                DurchsuchtePunkte = 0;
            }

            // If nothing was found and the scan started past 0, the whole search runs once more
            // from 0, temporary points included. Because startPunkt is then 0, this recursion goes
            // at most one level deep. With the cursor at 40 and the only hit at 12, the second
            // pass finds 12.
            if (i == -1 && startPunkt > 0)
            {
                DurchsuchtePunkte = 0;
                return Objekt_fangen(POSITION_FADENKREUZ_X, POSITION_FADENKREUZ_Y, Fangdistanz, Typ, ref PunktGefangen);
            }

            return i;
        }

        /// <summary>
        /// Steps to the next snap point in the same square as Objekt_fangen, for repeated presses
        /// of the space bar. It first searches after the cursor, then the whole list from 0. With
        /// hits at 3 and 7 and the cursor on 3, it returns 7; the next call finds nothing after 7
        /// and returns 3 again. Only permanent snap points are searched.
        /// </summary>
        int Objekt_fangen_Leertaste(double POSITION_FADENKREUZ_X, double POSITION_FADENKREUZ_Y, double Fangdistanz, int Typ, ref PUNKT PunktGefangen)
        {
            int i = -1;
            A.Marked_Objects[0] = -1;
            double negx, posx, posy, negy, dblFangdistanz;
            int j = 0;


            dblFangdistanz = Fangdistanz;
            negx = POSITION_FADENKREUZ_X - dblFangdistanz;
            posx = POSITION_FADENKREUZ_X + dblFangdistanz;

            negy = POSITION_FADENKREUZ_Y - dblFangdistanz;
            posy = POSITION_FADENKREUZ_Y + dblFangdistanz;


            // Starting one past the cursor skips the point returned last time.
            for (j = DurchsuchtePunkte + 1; j < A.File_Data[A.FileNr].FangPunkteNr; j++)
            {
                if (A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][Fang_Punkte[A.FileNr][j].ObjektNummer].Technologie.Group, A.File_Data[A.FileNr].ActivePlane].Gesperrt == false)
                {
                    if (Fang_Punkte[A.FileNr][j].Visible == true)
                    {
                        if (Fang_Punkte[A.FileNr][j].KP.X >= negx && Fang_Punkte[A.FileNr][j].KP.X <= posx)
                        {
                            if (Fang_Punkte[A.FileNr][j].KP.Y >= negy && Fang_Punkte[A.FileNr][j].KP.Y <= posy)
                            {
                                i = Fang_Punkte[A.FileNr][j].ObjektNummer;
                                MouseData.Pos_X = Fang_Punkte[A.FileNr][j].KP.X;
                                MouseData.Pos_Y = Fang_Punkte[A.FileNr][j].KP.Y;
                                // wenn skaliert wird, dann kein rotieren der punkte
                                if (btnCADSkalieren.Checked && A.DevFlagSkalierenAnders == false)
                                    return i;

                                if (CADValTemp.MarkiertReady == false)
                                {
                                    // Objekt_fangen jedesmal rufen mit neuen Startpunkt wenn Leertaste gedrückt wird
                                    Marked_Objects_Count = 1;
                                    DurchsuchtePunkte = j + 1;
                                }



                                PunktGefangen.X = Fang_Punkte[A.FileNr][j].KP.X;
                                PunktGefangen.Y = Fang_Punkte[A.FileNr][j].KP.Y;
                                DurchsuchtePunkte = j;

                                // Leaving with i set skips the full scan below; the cursor now
                                // holds j for the next press.
                                break;

                            }
                        }
                    }
                }
            }

            // Reached when no point lies after the cursor. This scan starts at 0, so it can return
            // the same point again if it is the only one in range.
            if (i == -1)
            {
                //Komplett durchschauen
                for (j = 0; j < A.File_Data[A.FileNr].FangPunkteNr; j++)
                {

                    if (A.CAD_Groups[A.FileNr][A.CAD_Daten[A.FileNr][Fang_Punkte[A.FileNr][j].ObjektNummer].Technologie.Group, A.File_Data[A.FileNr].ActivePlane].Gesperrt == false)
                    {
                        if (Fang_Punkte[A.FileNr][j].Visible == true)
                        {
                            if (Fang_Punkte[A.FileNr][j].KP.X >= negx && Fang_Punkte[A.FileNr][j].KP.X <= posx)
                            {
                                if (Fang_Punkte[A.FileNr][j].KP.Y >= negy && Fang_Punkte[A.FileNr][j].KP.Y <= posy)
                                {
                                    i = Fang_Punkte[A.FileNr][j].ObjektNummer;
                                    MouseData.Pos_X = Fang_Punkte[A.FileNr][j].KP.X;
                                    MouseData.Pos_Y = Fang_Punkte[A.FileNr][j].KP.Y;

                                    // wenn skaliert wird, dann kein rotieren der punkte
                                    if (btnCADSkalieren.Checked && A.DevFlagSkalierenAnders == false)
                                        return i;

                                    if (CADValTemp.MarkiertReady == false)
                                    {
                                        // Objekt_fangen jedesmal rufen mit neuen Startpunkt wenn Leertaste gedrückt wird
                                        Marked_Objects_Count = 1;
                                        DurchsuchtePunkte = j + 1;
                                    }

                                    PunktGefangen.X = Fang_Punkte[A.FileNr][j].KP.X;
                                    PunktGefangen.Y = Fang_Punkte[A.FileNr][j].KP.Y;
                                    DurchsuchtePunkte = j;
                                    return i;
                                }
                            }
                        }
                    }
                }
            }
            return i;
        }


        /// <summary>
        /// Converts a window pixel position to drawing coordinates. It reads the current modelview,
        /// projection and viewport and unprojects at window depth 0.5. gluUnProject counts Y from
        /// the bottom of the viewport. The raw result, pan included, goes to the *_ABS_o_Pan
        /// fields. After the pan offsets OPGL_Verschieben are subtracted, the result goes to
        /// MouseData and OPGL_Mouseposition.
        /// </summary>
        public void OPGL_MouseFeedBack(int X, int Y)
        {
            double[] worldX = new double[1];
            double[] worldY = new double[1];
            double[] worldZ = new double[1];

            double[] worldXo1 = new double[1];
            double[] worldYo1 = new double[1];
            double[] worldZo1 = new double[1];

            // The panel's context must be current so the reads below return this panel's matrices
            // and viewport.
            OpenGLPanel.OpenGL.MakeCurrent();

            OpenGL.glPushMatrix();

            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            OpenGL.glGetDoublev(OpenGL.GL_MODELVIEW_MATRIX, modelview);
            OpenGL.glGetDoublev(OpenGL.GL_PROJECTION_MATRIX, projection);
            OpenGL.glGetIntegerv(OpenGL.GL_VIEWPORT, viewport);

            OpenGL.glPopMatrix();
            // An unprojected X of 120 with OPGL_Verschieben_X 20 gives MouseData.Pos_X 100.
            OpenGL.gluUnProject(X, Y, 0.5f, modelview, projection, viewport, worldX, worldY, worldZ);


            OPGL_Mouse_Pos_X_ABS_o_Pan = (float)worldX[0];
            OPGL_Mouse_Pos_Y_ABS_o_Pan = (float)worldY[0];
            OPGL_Mouse_Pos_Z_ABS_o_Pan = (float)worldZ[0];

            worldX[0] -= OPGL_Verschieben_X;
            worldY[0] -= OPGL_Verschieben_Y;
            worldZ[0] -= OPGL_Verschieben_Z;

            worldXo1[0] -= OPGL_Verschieben_X;
            worldYo1[0] -= OPGL_Verschieben_Y;
            worldZo1[0] -= OPGL_Verschieben_Z;


            MouseData.Pos_X = worldX[0];
            MouseData.Pos_Y = worldY[0];


            //'unsere Mausposition auch so abspeichern
            OPGL_Mouseposition.x = (float)worldX[0];
            OPGL_Mouseposition.y = (float)worldY[0];
        }

        /// <summary>
        /// Does the reverse of OPGL_MouseFeedBack: it adds the pan offsets back to a drawing point
        /// and projects it with object Z 0.5 to window coordinates, returned in xe and ye with Y
        /// counted from the bottom. The point (100, 50) with pan (20, 0) is projected as (120, 50).
        /// </summary>
        public void OPGL_MouseFeedBack_2(double X, double Y, ref double xe, ref double ye)
        {
            double[] worldX = new double[1];
            double[] worldY = new double[1];
            double[] worldZ = new double[1];

            double[] worldXo1 = new double[1];
            double[] worldYo1 = new double[1];
            double[] worldZo1 = new double[1];

            OpenGLPanel.OpenGL.MakeCurrent();

            OpenGL.glPushMatrix();

            double[] modelview = new double[16];
            double[] projection = new double[16];
            int[] viewport = new int[4];
            OpenGL.glGetDoublev(OpenGL.GL_MODELVIEW_MATRIX, modelview);
            OpenGL.glGetDoublev(OpenGL.GL_PROJECTION_MATRIX, projection);
            OpenGL.glGetIntegerv(OpenGL.GL_VIEWPORT, viewport);




            OpenGL.glPopMatrix();
            OpenGL.gluProject((X + OPGL_Verschieben_X), (Y + OPGL_Verschieben_Y), 0.5f, modelview, projection, viewport, worldX, worldY, worldZ);

            xe = worldX[0];
            ye = worldY[0];

        }

        void mnuWebsiteMax(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the fixed web address to Process.Start, which opens it through the shell.
            Process.Start("http://www.vendor-site.example");

        }
    }
}
