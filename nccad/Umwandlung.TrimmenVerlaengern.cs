/*
 * Trims one drawing element and extends another so that both end at their common intersection,
 * working on the element list A.CAD_Daten[A.FileNr] of the active file. TrimmenVerlaengern may
 * first save an undo state, then branches on the element types: type 2 holds its geometry in
 * Gerade, type 5 in KreisBogen. It computes the intersection for that pair and, on success, writes
 * shortened and lengthened geometry back into the list. For pairs involving a KreisBogen, the
 * static flags frmMaster.EinSchnittpunkt and ZweiSchnittpunkte, read after the intersection call,
 * choose between a one-point edit and an edit through SchnittpunktAmNaechsten and
 * TrimTeilAVerlaengernTeilB. Gerade elements have their Origin reset after the edit; if no
 * intersection is found, message text 5003 is shown instead.
 */
using Sprache_nccad;
using DEV_UTILS;
using DAT;
using KOSY_MOVE;

namespace nccad
{
    partial class Umwandlung
    {
        /// <summary>
        /// ZTeil1 is the element to shorten, picked at (XVerkuerzt, YVerkuerzt), and ZTeil2 is the
        /// element to lengthen, picked at (XVerlaengert, YVerlaengert). Type combinations other
        /// than 2/2, 2/5, 5/2 and 5/5 match no branch and leave the data unchanged.
        /// </summary>
        public static void TrimmenVerlaengern(int ZTeil1, int ZTeil2, double XVerkuerzt, double YVerkuerzt, double XVerlaengert, double YVerlaengert,frmMaster MyForm)
        {
            bool Ergebnis;
            // The undo snapshot is taken only when both indices are non-zero, and the Undo button
            // is enabled only if Undo_Save reports success; the branches below run either way.
            if (ZTeil1!=0 && ZTeil2!=0)
            {
                bool Return = MyForm.Undo_Save();
                if (Return)
                {
                    MyForm.btnUndo.Enabled = true;
                }
            }
            if (A.CAD_Daten[A.FileNr][ZTeil1].Typ == 2 && A.CAD_Daten[A.FileNr][ZTeil2].Typ == 2)
            {
                // The result only says whether an intersection exists; the geometry edits below
                // are done only when it is true.
                Ergebnis = BerechneSchnittpunktGeraden(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, A.CAD_Daten[A.FileNr][ZTeil2].Gerade);
                if (Ergebnis == true)
                {
                    // Each helper returns the edited line, which replaces the stored one, so the
                    // list keeps the new endpoints.
                    A.CAD_Daten[A.FileNr][ZTeil1].Gerade = VerkuerzenGerade1SP(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, XVerkuerzt, YVerkuerzt);
                    A.CAD_Daten[A.FileNr][ZTeil2].Gerade = VerlaengernGerade1SP(A.CAD_Daten[A.FileNr][ZTeil2].Gerade, XVerlaengert, YVerlaengert);
                    // Origin follows the edited line: with Flag_BP 3 it takes point M, otherwise
                    // P1. For example, a line with P1 (0,0,0), M (5,0,0) and Flag_BP 3 gets Origin
                    // (5,0,0).
                    if (A.CAD_Daten[A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                    {
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.X;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Y;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Z;
                    }
                    else
                    {
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.X;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Y;
                        A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Z;
                    }
                    if (A.CAD_Daten[A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                    {
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.X = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.M.X;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.M.Y;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.M.Z;
                    }
                    else
                    {
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.X = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.P1.X;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.P1.Y;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.P1.Z;
                    }
                }
                else
                {
                    // Both elements stay unchanged when no intersection exists.
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
                }
            }
            else if (A.CAD_Daten[A.FileNr][ZTeil1].Typ==2 && A.CAD_Daten[A.FileNr][ZTeil2].Typ==5)
            {
                Ergebnis = BerechneSchnittpunktGeradeBogen(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen);
                if (Ergebnis == true)
                {
                    // The two flags are tested as an exact pair; if both are true or both are
                    // false, neither element is edited and no message appears.
                    if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte==false)
                    {
                        A.CAD_Daten[A.FileNr][ZTeil1].Gerade = VerkuerzenGerade1SP(A.CAD_Daten[A.FileNr][ZTeil1].Gerade, XVerkuerzt, YVerkuerzt);
                        A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen = VerlaengernBogen1SP(A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen, XVerlaengert, YVerlaengert);
                        if (A.CAD_Daten[A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                    else if(frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte==true)
                    {
                        // With two intersections, the point picked on the part to trim is passed
                        // here before the combined edit that follows.
                        SchnittpunktAmNaechsten(XVerkuerzt, YVerkuerzt);
                        // ref passes the list entries themselves, so TrimTeilAVerlaengernTeilB
                        // writes its edits straight into A.CAD_Daten.
                        TrimTeilAVerlaengernTeilB(ref A.CAD_Daten[A.FileNr][ZTeil1], XVerkuerzt, YVerkuerzt, ref A.CAD_Daten[A.FileNr][ZTeil2], XVerlaengert, YVerlaengert);
                        if (A.CAD_Daten[A.FileNr][ZTeil1].Gerade.Flag_BP == 3)
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.M.Z;
                        }
                        else
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.X = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.X;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Y;
                            A.CAD_Daten[A.FileNr][ZTeil1].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil1].Gerade.P1.Z;
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
                }
            }
            else if (A.CAD_Daten[A.FileNr][ZTeil1].Typ==5 && A.CAD_Daten[A.FileNr][ZTeil2].Typ==2)
            {
                // The line is passed first, so ZTeil2's Gerade comes before ZTeil1's KreisBogen
                // here, the reverse of the index order.
                Ergebnis = BerechneSchnittpunktGeradeBogen(A.CAD_Daten[A.FileNr][ZTeil2].Gerade, A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen);
                if (Ergebnis == true)
                {
                    // As in the line cases above, Origin of the line element is refreshed after
                    // the edit.
                    if (frmMaster.EinSchnittpunkt==true && frmMaster.ZweiSchnittpunkte==false)
                    {
                        // Here the arc is shortened and the line lengthened, the opposite roles
                        // from the 2/5 branch.
                        A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen = VerkuerzenBogen1SP(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, XVerkuerzt, YVerkuerzt);
                        A.CAD_Daten[A.FileNr][ZTeil2].Gerade = VerlaengernGerade1SP(A.CAD_Daten[A.FileNr][ZTeil2].Gerade, XVerlaengert, YVerlaengert);
                    }
                    else if(frmMaster.EinSchnittpunkt==false && frmMaster.ZweiSchnittpunkte==true)
                    {
                        SchnittpunktAmNaechsten(XVerkuerzt, YVerkuerzt);
                        TrimTeilAVerlaengernTeilB(ref A.CAD_Daten[A.FileNr][ZTeil1], XVerkuerzt, YVerkuerzt, ref A.CAD_Daten[A.FileNr][ZTeil2], XVerlaengert, YVerlaengert);
                    }
                    // This runs after either flag branch, so ZTeil2's Origin is reset even when
                    // neither flag combination led to an edit.
                    if (A.CAD_Daten[A.FileNr][ZTeil2].Gerade.Flag_BP == 3)
                    {
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.X = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.M.X;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.M.Y;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.M.Z;
                    }
                    else
                    {
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.X = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.P1.X;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Y = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.P1.Y;
                        A.CAD_Daten[A.FileNr][ZTeil2].Origin.Z = A.CAD_Daten[A.FileNr][ZTeil2].Gerade.P1.Z;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
                }
            }
            else if (A.CAD_Daten[A.FileNr][ZTeil1].Typ==5 && A.CAD_Daten[A.FileNr][ZTeil2].Typ==5)
            {
                // Arcs with the same centre X, Y and radius, compared for exact equality, lie on
                // one circle and have no single crossing to compute; for example, two arcs centred
                // at (10,20) with radius 5 get message 5007 and are left unchanged. The Z of the
                // centres is not compared.
                if(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen.M.X==A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen.M.X && A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen.M.Y==A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen.M.Y && A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen.Radius==A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen.Radius)
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5007));
                }
                else
                {
                    // Only reached for arcs that differ in centre or radius.
                    Ergebnis = BerechneSchnittpunktBogenBogen(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen);
                    if (Ergebnis == true)
                    {
                        // No Origin update follows in this branch, since neither element is a
                        // Gerade.
                        if (frmMaster.EinSchnittpunkt == true && frmMaster.ZweiSchnittpunkte == false)
                        {
                            A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen = VerkuerzenBogen1SP(A.CAD_Daten[A.FileNr][ZTeil1].KreisBogen, XVerkuerzt, YVerkuerzt);
                            A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen = VerlaengernBogen1SP(A.CAD_Daten[A.FileNr][ZTeil2].KreisBogen, XVerlaengert, YVerlaengert);
                        }
                        else if (frmMaster.EinSchnittpunkt == false && frmMaster.ZweiSchnittpunkte == true)
                        {
                            // As in the mixed cases, the point picked on the arc to trim goes into
                            // SchnittpunktAmNaechsten before both entries are edited by reference.
                            SchnittpunktAmNaechsten(XVerkuerzt, YVerkuerzt);
                            TrimTeilAVerlaengernTeilB(ref A.CAD_Daten[A.FileNr][ZTeil1], XVerkuerzt, YVerkuerzt, ref A.CAD_Daten[A.FileNr][ZTeil2], XVerlaengert, YVerlaengert);
                        }
                    }
                    else
                    {
                        // Shown when the two distinct arcs do not intersect; both remain as they
                        // were.
                        System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(5003));
                    }
                }
            }   
        }
    }
}
