/*
 * Builds and draws the live preview of the CAD object being entered or edited, which is held in
 * slot 0 of A.CAD_Daten[A.FileNr]. One long else-if chain chooses a single branch, and the first
 * match wins. The choice depends on the checked tool button on myMaster, the ready flags in
 * frmMaster.CADValTemp (P1Ready, P2Ready, P3Ready, MReady, RReady), and, for a part loaded for
 * editing, that part's Typ. A typical branch reads coordinates from dialog text fields, shifts
 * them by ZeichBezugX/ZeichBezugY into CADValTemp, and copies them as floats into slot 0. A
 * TrigonometrieGeometrie helper then derives the missing values, the results are written back to
 * the fields, and an OPGL_*Draw routine draws the shape. Line width and style live in shared
 * frmMaster fields, so branches that force a special style first save them in LastCAD_* and
 * restore them afterwards, and most branches finish by setting style 1,1.
 */
using System;
using DAT;
using OpenGLSharp;
using OpenGLSharp.SceneGraph;
using STRUDAT;
using CM_M;
using KOSY_MOVE;
using ResNccad;
using MAGL;
using KOSY_UTILS;
using DRATAVAN;
using System.Globalization;

namespace nccad
{
    public partial class OPGL_Draw
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads frmMaster, myMaster and the global A
        /// data, and its effects are the rebuilt slot-0 object, rewritten dialog fields and OpenGL
        /// drawing. Many branches return early when a needed field is empty, still holds a literal
        /// such as "X,Y", "Z" or "D", or has no comma where an "X,Y" pair is expected. In those
        /// cases nothing is drawn for that call, and slot 0 keeps whatever the earlier steps of the
        /// branch had already written.
        /// </summary>
        public void OPGL_TempObjektZeichnen()
        {
            // Cleared first, before any branch test or early return, so every call starts with
            // FangPunkteNrTemp at 0 whichever path it takes afterwards.
            A.File_Data[A.FileNr].FangPunkteNrTemp = 0;
            // One StringUtils instance serves every branch. Its SplitString cuts the "X,Y" fields
            // at the comma and its StringToDouble turns field text into numbers.
            StringUtils convert = new StringUtils();

            // Shared by all branches and overwritten by each SplitString call. Each read of
            // split[0] or split[1] therefore refers to the most recently split field, and a branch
            // must split again before it reads another pair.
            string[] split;
            // Becomes true only in the first branch, and only when the rotate button is checked.
            // It is reset to false right after that draw, so every other OPGL_GeradeDraw call in
            // this method receives false.
            bool drawrotate = false;
            // Filled through a ref parameter by the three tangent helpers, or set directly when
            // two KreisBogen objects are counted. For any tangent tool the preview is drawn only
            // when it ends up true.
            bool drawnull = false;

            // First branch, a Gerade preview in slot 0. Because && binds tighter than ||, the test
            // is an OR of alternatives. (1) The Gerade button is checked with P1 fixed and P2
            // open. (2) The Gerade button is checked without reference radio 3, or a loaded part
            // of Typ 2 exists, and in either case fields 1, 2, 4 and 5 are non-empty. (3) The node
            // tool, the rotate tool or a tangent tool is active while slot 0 has Typ 2. (4) The
            // outer or inner tangent tool is active with exactly one KreisBogen counted and a
            // marked object.
            if (myMaster.btnCADGerade.Checked && frmMaster.CADValTemp.P1Ready && !frmMaster.CADValTemp.P2Ready
                                              || (myMaster.btnCADGerade.Checked &&
                                                  !frmMaster.DialogZeichnungsteil.rbtnBezugspunkt3.Checked ||
                                                  frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                                                  A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 2) &&
                                                 frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != "" &&
                                                 frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != "" &&
                                                 frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != "" &&
                                                 frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != ""
                                              || myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                                              !frmMaster.CADValTemp.P2Ready && A.CAD_Daten[A.FileNr][0].Typ == 2
                                              || myMaster.btnCADRotieren.Checked && frmMaster.CADValTemp.P1Ready &&
                                              A.CAD_Daten[A.FileNr][0].Typ == 2
                                              || myMaster.btnCADTangente.Checked && frmMaster.CADValTemp.MarkiertReady &&
                                              A.CAD_Daten[A.FileNr][0].Typ == 2
                                              ||
                                              myMaster.btnCADTangente_Aussen.Checked &&
                                              frmMaster.CADValTemp.MarkiertReady && A.CAD_Daten[A.FileNr][0].Typ == 2
                                              || myMaster.btnCADTangente_Aussen.Checked &&
                                              frmMaster.AnzahlKreisBogen == 1 && A.Marked_Objects[0] > 0 &&
                                              A.CAD_Daten[A.FileNr][0].Typ == 2
                                              || myMaster.btnCADTangente_Innen.Checked &&
                                              frmMaster.CADValTemp.MarkiertReady && A.CAD_Daten[A.FileNr][0].Typ == 2
                                              || myMaster.btnCADTangente_Innen.Checked && frmMaster.AnzahlKreisBogen == 1 &&
                                              A.Marked_Objects[0] > 0 && A.CAD_Daten[A.FileNr][0].Typ == 2)
            {
                double drawfangpunktL = 0;
                int drawfangpunktW = 0;

                // With the rotate tool, a field 9 holding exactly "w" stops the call before any
                // field is parsed. The rectangle and text branches below treat "w" the same way as
                // an empty angle field.
                if (myMaster.btnCADRotieren.Checked)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text == "w")
                    {
                        return;
                    }
                }

                // In modes P, PN, WZ, OXY and CNC a point is entered as an "X,Y" pair plus a
                // separate Z field. The turning modes Drehen and WEDM in the next block use one
                // number per field. For any other Betriebsmode nothing is parsed, and the
                // CADValTemp points from earlier calls are used as they are.
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                {
                    // Rotation needs only the first point, so only fields 1 and 2 are tested.
                    // Every other tool here also needs fields 3 and 4 for the second point. Any of
                    // these fields that is empty or equal to "X,Y" ends the call.
                    if (myMaster.btnCADRotieren.Checked)
                    {
                        if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "")
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "")
                        {
                            return;
                        }
                    }

                    // Field 1 holds P1 as "X,Y" and field 2 holds its Z. When the split gives a
                    // single part, meaning the text has no comma, the call ends without drawing.
                    split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                    if (split.Length == 1)
                    {
                        return;
                    }
                    else
                    {
                        if (split.Length > 1)
                        {
                            // Tangent tools do not take P1 from the field, because the tangent
                            // helpers below compute P1 and return it through a ref parameter.
                            // Example: with ZeichBezugX 100, ZeichBezugY 20 and field 1 "5.5,2",
                            // P1 becomes (105.5, 22).
                            if (!myMaster.btnCADTangente.Checked && !myMaster.btnCADTangente_Aussen.Checked
                                && !myMaster.btnCADTangente_Innen.Checked)
                            {
                                frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                                frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                                frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                            }
                        }
                    }

                    // Rotation keeps P2 from earlier input. Every other tool reads P2 from field 3
                    // ("X,Y") and field 4 (Z).
                    if (!myMaster.btnCADRotieren.Checked)
                    {
                        split =
                        convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text, ',');

                        // When the split of field 3 gives one part, only P2.X is updated and P2.Y
                        // keeps its value from an earlier call. No early return guards this pair,
                        // unlike P1 above.
                        frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);
                    }
                }
                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                         A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    // In the turning modes a field that is empty or exactly "Z" or "D" ends the
                    // call. Rotation tests fields 1 to 3; the other tools test fields 1, 2, 3 and
                    // 6.
                    if (myMaster.btnCADRotieren.Checked)
                    {
                        if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text == "w" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "")
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "")
                        {
                            return;
                        }
                    }

                    if (!myMaster.btnCADTangente.Checked && !myMaster.btnCADTangente_Aussen.Checked
                        && !myMaster.btnCADTangente_Innen.Checked)
                    {
                        // Each turning field holds one number. Field 1 is the X value and field 2
                        // holds twice the Y offset, which is why it is halved. Example: field 2
                        // "40" with ZeichBezugY 5 gives P1.Y = 20 + 5 = 25. Tangent tools skip
                        // this for the same reason as in the milling block.
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;
                    }

                    if (!myMaster.btnCADRotieren.Checked)
                    {
                        // P2 takes X from field 3 and Y from half of field 6. No Z is read in the
                        // turning modes, so P1.Z and P2.Z keep their earlier values.
                        frmMaster.CADValTemp.P2.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P2.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text) / 2.0f + frmMaster.ZeichBezugY;
                    }
                }

                // TangenteBerechnen receives P2 and frmMaster.Tangent and may overwrite P1 and
                // drawnull through their ref parameters. If it leaves drawnull false, the gate
                // below ends the call without drawing.
                if (myMaster.btnCADTangente.Checked)
                {
                    TrigonometrieGeometrie.TangenteBerechnen(frmMaster.CADValTemp.P2, frmMaster.Tangent,
                                                              ref frmMaster.CADValTemp.P1, frmMaster.SpaceKeyOn,
                                                              ref drawnull);
                }

                else if (myMaster.btnCADTangente_Aussen.Checked &&
                         ((frmMaster.AnzahlKreisBogen == 1 && A.Marked_Objects[0] > 0) ||
                          frmMaster.AnzahlKreisBogen == 2))
                {
                    // The outer tangent is computed only against a marked object of Typ 5 or 4,
                    // whose KreisBogen is passed in. Here both P1 and P2 are ref parameters and
                    // may be replaced. A marked object of any other Typ leaves drawnull false.
                    // With nothing marked and two KreisBogen counted, drawnull is set true, so the
                    // current P1 and P2 are drawn.
                    if (A.Marked_Objects[0] > 0)
                    {
                        if (A.CAD_Daten[A.FileNr][A.Marked_Objects[0]].Typ == 5 ||
                            A.CAD_Daten[A.FileNr][A.Marked_Objects[0]].Typ == 4)
                        {
                            TrigonometrieGeometrie.TangenteAussenBerechnen(
                                A.CAD_Daten[A.FileNr][A.Marked_Objects[0]].KreisBogen, ref frmMaster.CADValTemp.P2,
                                frmMaster.Tangent, ref frmMaster.CADValTemp.P1, frmMaster.SpaceKeyOn, ref drawnull);
                        }
                    }
                    else if (frmMaster.AnzahlKreisBogen == 2)
                    {
                        drawnull = true;
                    }
                }

                else if (myMaster.btnCADTangente_Innen.Checked &&
                         ((frmMaster.AnzahlKreisBogen == 1 && A.Marked_Objects[0] > 0) ||
                          frmMaster.AnzahlKreisBogen == 2))
                {
                    // Same scheme as the outer tangent, but with TangenteInnenBerechnen. A marked
                    // Typ 5 or 4 object feeds the helper; two counted KreisBogen with nothing
                    // marked force drawnull true.
                    if (A.Marked_Objects[0] > 0)
                    {
                        if (A.CAD_Daten[A.FileNr][A.Marked_Objects[0]].Typ == 5 ||
                            A.CAD_Daten[A.FileNr][A.Marked_Objects[0]].Typ == 4)
                        {
                            TrigonometrieGeometrie.TangenteInnenBerechnen(
                                A.CAD_Daten[A.FileNr][A.Marked_Objects[0]].KreisBogen, ref frmMaster.CADValTemp.P2,
                                frmMaster.Tangent, ref frmMaster.CADValTemp.P1, frmMaster.SpaceKeyOn, ref drawnull);
                        }
                    }
                    else if (frmMaster.AnzahlKreisBogen == 2)
                    {
                        drawnull = true;
                    }
                }

                // Gate for the three tangent tools: unless a helper or the two-KreisBogen case set
                // drawnull, the call ends here. Non-tangent tools pass whatever drawnull holds,
                // and for them it is still false.
                if ((myMaster.btnCADTangente.Checked || myMaster.btnCADTangente_Innen.Checked ||
                     myMaster.btnCADTangente_Aussen.Checked) && drawnull == false)
                {
                    return;
                }

                // CADValTemp holds doubles, and the slot-0 Gerade receives them through explicit
                // float casts. From here on the coordinates carry only float precision.
                A.CAD_Daten[A.FileNr][0].Gerade.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Gerade.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Gerade.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                // P2 is copied the same way. For rotation it is the P2 left in CADValTemp by
                // earlier input, because the blocks above did not read it.
                A.CAD_Daten[A.FileNr][0].Gerade.P2.X = (float)frmMaster.CADValTemp.P2.X;
                A.CAD_Daten[A.FileNr][0].Gerade.P2.Y = (float)frmMaster.CADValTemp.P2.Y;
                A.CAD_Daten[A.FileNr][0].Gerade.P2.Z = (float)frmMaster.CADValTemp.P2.Z;

                // Runs only after both end points are stored. The M and L written into fields 5
                // and 7 below are the slot-0 values this call leaves in the Gerade, which is
                // passed by reference.
                TrigonometrieGeometrie.GeradeBerechnenP1P2(ref A.CAD_Daten[A.FileNr][0].Gerade);

                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                {
                    // Values go back with the reference offset subtracted, as three decimals in
                    // the invariant culture. The decimal mark is therefore always ".", which keeps
                    // "," as the only X/Y separator for the next SplitString. Example: P1 (105.5,
                    // 22) with offsets 100 and 20 appears as "5.500,2.000".
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text =
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.Y - frmMaster.ZeichBezugY));
                    // Field 2 shows P1.Z without any offset, because no Z offset is ever added on
                    // input.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text =
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.P1.Z);
                    // Field 3 shows the possibly recomputed P2 in the same "X,Y" form, and field 4
                    // shows its Z.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text =
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text =
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.P2.Z);
                    // Field 5 shows the Gerade's M as "X,Y" with the offsets removed. M.Z is not
                    // written.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text =
                        string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.Y - frmMaster.ZeichBezugY));
                }

                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                         A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    // The turning modes write each coordinate to its own field. Fields 2, 6 and 10
                    // show twice the Y offset, matching the halving on input, while fields 4, 8
                    // and 12 show the plain Y offset. Example: P1.Y 25 with ZeichBezugY 5 gives
                    // "40.000" in field 2 and "20.000" in field 4.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.X - frmMaster.ZeichBezugX));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.Y * 2 - frmMaster.ZeichBezugY * 2));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.X - frmMaster.ZeichBezugX));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.Y * 2 - frmMaster.ZeichBezugY * 2));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.Y - frmMaster.ZeichBezugY));
                    // M.X goes to field 5, twice M.Y's offset to field 10, and the plain offset to
                    // field 12.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.X - frmMaster.ZeichBezugX));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.Y * 2 - frmMaster.ZeichBezugY * 2));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.Y - frmMaster.ZeichBezugY));
                }

                // L of the Gerade is written to field 7 in every mode, without any offset.
                frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.L);

                // Called before the style and draw calls with false as its first argument, as in
                // most branches. Only the NC point branch at the end passes true.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);

                // For rotation, or when marked object 1 is an interpolation or approximation
                // curve, the user's width and style are saved in
                // LastCAD_Linienbreite/LastCAD_Linienart. They are replaced by width 1 and style 2
                // for this one draw.
                if (myMaster.btnCADRotieren.Checked ||
                    A.Marked_Objects[1] > 0 &&
                    (A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.KURVE_INTERPOLATION_CAD ||
                     A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.KURVE_APPROXIMATION_CAD))
                {
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 2;

                    // drawrotate is raised only for rotation, not for the curve case, although
                    // both share the style override.
                    if (myMaster.btnCADRotieren.Checked)
                    {
                        drawrotate = true;
                    }
                }

                // Applies whatever CAD_Linienbreite and CAD_Linienart now hold: the user's values,
                // or the 1/2 override from above.
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_GeradeDraw(0, A.File_Data[A.FileNr].ActivePlane, false, drawrotate);
                // Reset right after the draw, so any later OPGL_GeradeDraw call in this method
                // passes false.
                drawrotate = false;

                // With the node tool and a Gerade in CAD_Daten_Temp slot 0, a second line may be
                // drawn. It runs from the preview's P2 to that temp Gerade's P1, when marked
                // object 1 is a polygon, one of the two curve types, or Typ 52. The Z value passed
                // is the marked object's Technologie.Tiefe cast to float.
                if (myMaster.btnCADKnotenwerkzeug.Checked &&
                    frmMaster.CAD_Daten_Temp[0].Typ == FileVar.GERADE_CAD)
                {
                    if (A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.POLYGON_CAD ||
                        A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.KURVE_INTERPOLATION_CAD ||
                        A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.KURVE_APPROXIMATION_CAD ||
                        A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == 52)
                    {
                        OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                        OPGL_GeradeDraw(A.CAD_Daten[A.FileNr][0].Gerade.P2, frmMaster.CAD_Daten_Temp[0].Gerade.P1, (float)A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Technologie.Tiefe, 0, false, true);
                    }
                }

                // Tests the same condition as the save above, so the user's width and style are
                // restored only when they were replaced. If the condition changed in between, the
                // Last values would not be written back.
                if (myMaster.btnCADRotieren.Checked ||
                    A.Marked_Objects[1] > 0 &&
                    (A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.KURVE_INTERPOLATION_CAD ||
                     A.CAD_Daten[A.FileNr][A.Marked_Objects[1]].Typ == FileVar.KURVE_APPROXIMATION_CAD))
                {
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                }

                // Re-applies the restored width and style before the final reset.
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                // Most drawing branches end with style 1,1, which leaves a plain default for
                // whatever is drawn next.
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADGerade.Checked && frmMaster.CADValTemp.MReady && !frmMaster.CADValTemp.P1Ready
                     || myMaster.btnCADGerade.Checked && A.CAD_Daten[A.FileNr][0].Typ == FileVar.GERADE_CAD &&
                     frmMaster.DialogZeichnungsteil.rbtnBezugspunkt3.Checked)
            {
                // Second Gerade branch: the Gerade is defined by M and P1. It is reached with the
                // Gerade button when M is fixed but P1 is not, or when slot 0 is already a Gerade
                // and reference radio 3 is checked, and only when the first branch did not match.
                // The milling modes need fields 5 and 6 for M and fields 1 and 2 for P1, each free
                // of "X,Y" and non-empty.
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "")
                    {
                        return;
                    }

                    // M comes from field 5 ("X,Y") and field 6 (Z). When field 5 has no comma, the
                    // call ends before anything is stored.
                    split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text, ',');
                    if (split.Length == 1)
                    {
                        return;
                    }
                    if (split.Length > 1)
                    {
                        frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.M.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text);
                    }

                    // P1 comes from field 1 and field 2. When field 1 has only one part, P1.Y
                    // keeps its earlier value.
                    split =
                    convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    if (split.Length > 1)
                    {
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    }
                    frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);

                    // M and P1 go into slot 0 before GeradeBerechnenMP1 runs on the Gerade by
                    // reference. P2, L and GradWinkel, which are written to the fields below, are
                    // the values it leaves there.
                    A.CAD_Daten[A.FileNr][0].Gerade.P1 = frmMaster.CADValTemp.P1;
                    A.CAD_Daten[A.FileNr][0].Gerade.M = frmMaster.CADValTemp.M;

                    TrigonometrieGeometrie.GeradeBerechnenMP1(ref A.CAD_Daten[A.FileNr][0].Gerade);

                    // Every field is refreshed from the computed Gerade, including P2 in fields 3
                    // and 4, L in field 7 and GradWinkel in field 9. The invariant three-decimal
                    // format keeps the fields parseable on the next call.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.P1.Z);
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.P2.Z);
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.L);
                    frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.GradWinkel);

                }
                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                         A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    // Turning modes take P1 from fields 1 and 2 and M from fields 5 and 10. The
                    // second field of each pair holds twice the Y offset. An empty field or the
                    // letters "Z"/"D" end the call.
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text == "")
                    {
                        return;
                    }

                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;

                    // Example: field 5 "12" and field 10 "30" with both offsets 0 set M to (12,
                    // 15).
                    frmMaster.CADValTemp.M.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text) / 2.0f + frmMaster.ZeichBezugY;

                    A.CAD_Daten[A.FileNr][0].Gerade.P1 = frmMaster.CADValTemp.P1;
                    A.CAD_Daten[A.FileNr][0].Gerade.M = frmMaster.CADValTemp.M;

                    TrigonometrieGeometrie.GeradeBerechnenMP1(ref A.CAD_Daten[A.FileNr][0].Gerade);

                    // Writes the full set back in the turning layout. Fields 2, 6 and 10 double
                    // the Y offset, while fields 4, 8 and 12 show it plain, and L and GradWinkel
                    // go to fields 7 and 9.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.X - frmMaster.ZeichBezugX));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.Y * 2 - frmMaster.ZeichBezugY * 2));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P1.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.X - frmMaster.ZeichBezugX));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.Y * 2 - frmMaster.ZeichBezugY * 2));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor8.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.P2.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.X - frmMaster.ZeichBezugX));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.Y * 2 - frmMaster.ZeichBezugY * 2));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Gerade.M.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.L);
                    frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Gerade.GradWinkel);
                }

                // Drawn with the user's width and style. drawrotate is false here, because only
                // the first branch sets it.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                OPGL_GeradeDraw(0, A.File_Data[A.FileNr].ActivePlane, false, drawrotate);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADRechteck2P.Checked && frmMaster.CADValTemp.P1Ready && !frmMaster.CADValTemp.P2Ready
                     ||
                     myMaster.btnCADRechteck2P.Checked && A.CAD_Daten[A.FileNr][0].Typ == FileVar.RECHTECK_CAD &&
                     !frmMaster.DialogZeichnungsteil.rbtnBezugspunkt5.Checked ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == FileVar.RECHTECK_CAD &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != "")
                     ||
                     myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                     !frmMaster.CADValTemp.P2Ready && A.CAD_Daten[A.FileNr][0].Typ == FileVar.RECHTECK_CAD)
            {
                // Rectangle by two corners. Entered with the Rechteck2P button when P1 is fixed
                // and P2 is open, or when slot 0 is already a Rechteck and reference radio 5 is
                // unchecked. Also entered for a loaded Rechteck with fields 1, 2, 4 and 5 set, or
                // with the node tool on a Rechteck in slot 0. Any of fields 1 to 4 that is empty
                // or "X,Y" ends the call. No Betriebsmode test is made in this branch.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "")
                {
                    return;
                }

                // P1 comes from field 1 and its Z from field 2. A field 1 without a comma ends the
                // call.
                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                // P2 comes from field 3 and its Z from field 4. Without a comma only P2.X changes.
                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text, ',');
                frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);
                // Field 9 sets GradWinkel. An empty field or the text "w" gives 0.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text != "w" && frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text != "")
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text);
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;
                }

                // P3 and P4 come from fields 11 and 12, and both take their Z from field 2, like
                // P1. A field without a comma ends the call before any corner is stored in slot 0.
                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P3.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P3.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P3.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P4.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P4.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P4.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                // All four corners are copied into slot 0 with float casts before the optional
                // recalculation below.
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P2.X = (float)frmMaster.CADValTemp.P2.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y = (float)frmMaster.CADValTemp.P2.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z = (float)frmMaster.CADValTemp.P2.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P3.X = (float)frmMaster.CADValTemp.P3.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y = (float)frmMaster.CADValTemp.P3.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P3.Z = (float)frmMaster.CADValTemp.P3.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P4.X = (float)frmMaster.CADValTemp.P4.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y = (float)frmMaster.CADValTemp.P4.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P4.Z = (float)frmMaster.CADValTemp.P4.Z;

                // RechteckBerechnen runs only when the stored Winkel1 equals exactly 0 or Math.PI.
                // For any other Winkel1 the four corners from the fields are drawn as entered.
                // Winkel1 is the slot-0 value left from earlier; this method never sets it from
                // field 9.
                if (A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == 0 || A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == Math.PI)
                {
                    // The helper's result replaces the whole Rechteck struct, so Flag_BP is saved
                    // first and written back afterwards. Without this step it would take whatever
                    // value the helper returns.
                    int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                    A.CAD_Daten[A.FileNr][0].Rechteck =
                    TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);
                    A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;
                }

                // Fields 5 (Mittelpunkt), 7 (Laenge,Breite), 9, 11 and 12 are refreshed from slot
                // 0. Fields 1 to 4 keep the text the user typed.
                frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
                frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY));

                // The preview's Technologie.Startwert is reset to 0 before the draw.
                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                // This branch passes A.OPGL_ActPlane to the color and draw calls, rather than
                // File_Data's ActivePlane.
                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADRechteck2P.Checked && frmMaster.CADValTemp.MReady && !frmMaster.CADValTemp.P1Ready ||
                     myMaster.btnCADRechteck2P.Checked && A.CAD_Daten[A.FileNr][0].Typ == FileVar.RECHTECK_CAD &&
                     frmMaster.DialogZeichnungsteil.rbtnBezugspunkt5.Checked)
            {
                // Rectangle from P1 and its Mittelpunkt, used when M is fixed before P1, or when
                // slot 0 is a Rechteck and reference radio 5 is checked. The early test looks only
                // for "X,Y" in fields 1, 2, 5 and 6, not for empty text.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "X,Y")
                {
                    return;
                }

                // Mittelpunkt comes from field 5 and its Z from field 6. A field 5 without a comma
                // ends the call.
                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.M.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);

                // GradWinkel is taken from field 9 as in the two-corner branch, with "w" or empty
                // giving 0.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text != "w" && frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text != "")
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text);
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;
                }

                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X = (float)frmMaster.CADValTemp.M.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y = (float)frmMaster.CADValTemp.M.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Z = (float)frmMaster.CADValTemp.M.Z;

                // RechteckAusP1undMittelpunkt always runs here, with no Winkel1 condition. Flag_BP
                // is carried across the whole-struct replacement as before.
                int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                A.CAD_Daten[A.FileNr][0].Rechteck =
                TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(A.CAD_Daten[A.FileNr][0].Rechteck);
                A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;

                // The derived P2 goes into fields 3 and 4 with its Z, and size, angle, P3 and P4
                // are refreshed. Fields 1, 2, 5 and 6, the inputs of this branch, are left alone.
                frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z);
                frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
                frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY));

                // Startwert is cleared and the rectangle is drawn on A.OPGL_ActPlane, as in the
                // two-corner branch.
                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADKreis.Checked && frmMaster.CADValTemp.MReady && !frmMaster.CADValTemp.RReady
                     || (myMaster.btnCADKreis.Checked
                         || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                         && A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 4)
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != ""
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.MReady &&
                         !frmMaster.CADValTemp.RReady && A.CAD_Daten[A.FileNr][0].Typ == 4)
                     || myMaster.btnCADEllipse.Checked && frmMaster.CADValTemp.MReady &&
                     A.CAD_Daten[A.FileNr][0].Typ == 4)
            {
                // Kreis branch. Entered with the Kreis button when M is fixed but the radius is
                // not, or with the Kreis button or a loaded Typ 4 part when fields 1, 2, 4 and 5
                // are set. Also entered with the node tool on a Typ 4 slot 0, or with the Ellipse
                // button when M is fixed and slot 0 is Typ 4. Because this test comes first, that
                // Ellipse case never reaches the Ellipse branch further down.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "")
                {
                    return;
                }

                // Fields 1 and 2 give M, and fields 3 and 4 give a point on the Kreis. A field 1
                // without a comma ends the call.
                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.M.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text, ',');
                frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                // The radius is the distance from M to the entered point in X and Y only; Z plays
                // no part. Example: M (10,10) and the point (13,14) give sqrt(9 + 16) = 5.
                double temp = Math.Sqrt((frmMaster.CADValTemp.P1.X - frmMaster.CADValTemp.M.X) *
                         (frmMaster.CADValTemp.P1.X - frmMaster.CADValTemp.M.X) +
                         (frmMaster.CADValTemp.P1.Y - frmMaster.CADValTemp.M.Y) *
                         (frmMaster.CADValTemp.P1.Y - frmMaster.CADValTemp.M.Y));

                // The result is also kept in CADValTemp.R before being narrowed to float in slot
                // 0.
                frmMaster.CADValTemp.R = temp;

                A.CAD_Daten[A.FileNr][0].KreisBogen.M.X = (float)frmMaster.CADValTemp.M.X;
                A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y = (float)frmMaster.CADValTemp.M.Y;
                A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z = (float)frmMaster.CADValTemp.M.Z;

                A.CAD_Daten[A.FileNr][0].KreisBogen.Radius = (float)frmMaster.CADValTemp.R;

                // Start and end point of the slot-0 KreisBogen are both set to the entered point.
                A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_KreisDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADBogen.Checked && frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready &&
                     !frmMaster.CADValTemp.MReady
                     || (myMaster.btnCADBogen.Checked
                         || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                         && A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 5)
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != ""
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         frmMaster.CADValTemp.P2Ready && !frmMaster.CADValTemp.MReady &&
                         A.CAD_Daten[A.FileNr][0].Typ == 5))
            {
                // The Bogen preview is rebuilt only while MoveFlag is 1, 2 or 3; for any other
                // value the branch does nothing. The branch is entered with the Bogen button when
                // both end points are fixed and M is open, with the Bogen button or a loaded Typ 5
                // part when fields 1, 2, 4 and 5 are set, or with the node tool on a Typ 5 slot 0.
                if (frmMaster.MoveFlag == 1 || frmMaster.MoveFlag == 2 || frmMaster.MoveFlag == 3)
                {
                    if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                    {
                        // Milling modes need all six fields filled and free of "X,Y": start point
                        // in fields 1/2, end point in 3/4, M in 5/6.
                        if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "X,Y" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "")
                        {
                            return;
                        }

                        // Each of the three pairs takes X from split[0], and Y only when the field
                        // has a comma; otherwise Y keeps its earlier value.
                        split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);

                        split =
                        convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text, ',');
                        frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                        split =
                        convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text, ',');
                        frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.M.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text);
                    }
                    else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                             A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                    {
                        // Turning modes test fields 1, 2, 3, 6, 5 and 10. Field 10 is tested
                        // against "X" rather than "D".
                        if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "D" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "Z" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text == "X" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "" ||
                            frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text == "")
                        {
                            return;
                        }

                        // Start and end point halve their second field, which holds twice the Y
                        // offset. Every Z is forced to 0.
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.P1.Z = 0;

                        frmMaster.CADValTemp.P2.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P2.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text) / 2.0f + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.P2.Z = 0;

                        frmMaster.CADValTemp.M.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text) + frmMaster.ZeichBezugX;
                        // M.Y adds field 10 without halving it, unlike the two end points.
                        // Example: with ZeichBezugY 0, field 10 "8" gives M.Y 8, whereas field 2
                        // "8" gives P1.Y 4.
                        frmMaster.CADValTemp.M.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor10.Text) + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.M.Z = 0;
                    }

                    // Start, end and M are copied with float casts. KreisBogenBerechnen then
                    // returns a new KreisBogen, which replaces the old one in slot 0.
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.X = (float)frmMaster.CADValTemp.P2.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Y = (float)frmMaster.CADValTemp.P2.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Z = (float)frmMaster.CADValTemp.P2.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.X = (float)frmMaster.CADValTemp.M.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y = (float)frmMaster.CADValTemp.M.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z = (float)frmMaster.CADValTemp.M.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen =
                    TrigonometrieGeometrie.KreisBogenBerechnen(A.CAD_Daten[A.FileNr][0].KreisBogen);

                    // Drawn with the user's style and reset to 1,1 afterwards. Nothing is written
                    // back to the fields in this branch.
                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_BogenDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADPolygon.Checked && frmMaster.CADValTemp.P1Ready) ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.POLYGON_CAD
                     || myMaster.btnKurveInterpolation.Checked && frmMaster.CADValTemp.P1Ready &&
                     !frmMaster.CADValTemp.P2Ready
                     || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.KURVE_INTERPOLATION_CAD
                     || myMaster.btnKurveApproximation.Checked && frmMaster.CADValTemp.P1Ready &&
                     !frmMaster.CADValTemp.P2Ready
                     || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.KURVE_APPROXIMATION_CAD)
            {
                // Shared preview for polygon, interpolation-curve and approximation-curve input,
                // and for loaded parts of these three types. The two curve tools land here only
                // while P2 is not yet fixed. Once P2Ready is set they fall through to the curve
                // branches further down.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                // Exact double comparison of the mouse position with P1. With the cursor exactly
                // on P1 and at most one support point counted, nothing is drawn.
                if (frmMaster.MouseData.Pos_X == frmMaster.CADValTemp.P1.X &&
                    frmMaster.MouseData.Pos_Y == frmMaster.CADValTemp.P1.Y)
                {
                    if (frmMaster.AnzahlStuetzpunkte <= 1)
                    {
                        return;
                    }
                }

                // With no marked object, glColor4f then sets the select color from
                // OPGL_ColorSelectObject with alpha 1. This call comes after
                // OPGL_TempObjektcolor_Set, so its color is the current one for the draw.
                if (A.Marked_Objects[0] == 0)
                {
                    OpenGL.glColor4f(A.OPGL_ColorSelectObject[0], A.OPGL_ColorSelectObject[1],
                                     A.OPGL_ColorSelectObject[2], 1);
                }

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_PolygonDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false, true, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADPunkt.Checked && frmMaster.CADValTemp.P1Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 12)
            {
                // Punkt branch, for the Punkt button with P1 fixed or a loaded Typ 12 part. No
                // literal test is made. A field 1 without a comma is the only early stop.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }
                // The point is stored in slot 0's Punkt, with Z from field 2.
                A.CAD_Daten[A.FileNr][0].Punkt.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Punkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Punkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                // The marker is drawn with line style 1,5 instead of the user's width and style.
                Basics.Line_Set_Style(1, 5);
                OPGL_PunktDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADPunkteListe.Checked && frmMaster.CADValTemp.P1Ready)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                      &&
                         A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.PUNKTE_LISTE_CAD))
            {
                // The point list is drawn from slot 0 as it stands. Nothing is parsed or
                // recomputed here.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_PunkteListeDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADGravurtextmaxez.Checked && frmMaster.CADValTemp.P1Ready)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                      &&
                         A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == FileVar.TEXT_CAD))
            {
                // Single-position text branch (TEXT_CAD). The position comes from txtPosition of
                // GravurDialog_max_ez and ends the call when empty, "X,Y", or lacking a comma. Z
                // is always 0.
                if (frmMaster.GravurDialog_max_ez.txtPosition.Text == "X,Y" ||
                    frmMaster.GravurDialog_max_ez.txtPosition.Text == "")
                {
                    return;
                }

                split = convert.SplitString(frmMaster.GravurDialog_max_ez.txtPosition.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z = 0;
                }
                // The position is stored three times: as Rechteck.P1, as Origin (the whole
                // CADValTemp.P1), and, together with the active plane, through ActiveCoord.
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Origin = frmMaster.CADValTemp.P1;

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                // With an empty text only a construction point at Origin is drawn. It sits between
                // Transformation_Setzen and Transformation_Zuruecksetzen, called as a pair with
                // the same plane, and uses style 1,5.
                if (A.CAD_Daten[A.FileNr][0].GravurText.Text == "")
                {
                    OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                    Basics.Line_Set_Style(1, 5);
                    Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);
                    myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][0].Origin);
                    Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);
                    Basics.Line_Set_Style(1, 1);
                }
                else
                {
                    // With text present, the old-style text renderer draws slot 0 with the user's
                    // width and style.
                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_OldGravurTextDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADGravurtextmaxmz.Checked && frmMaster.CADValTemp.P2Ready)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.MULTILINETEXT_CAD))
            {
                // Multi-line text once P2 is fixed, or for a loaded MULTILINETEXT_CAD part. A
                // position 1 that is empty or "X,Y" ends the call. Nothing is parsed here; slot
                // 0's Rechteck is drawn as it is.
                if (frmMaster.GravurDialog_max_mz.txtPosition1.Text == "X,Y" ||
                    frmMaster.GravurDialog_max_mz.txtPosition1.Text == "")
                {
                    return;
                }

                if (A.CAD_Daten[A.FileNr][0].GravurText.Text == "")
                {
                    // Both paths draw slot 0's Rechteck as a red frame with width 1 and style 7.
                    // The user's width and style are saved in LastCAD_* before and restored after,
                    // and only a non-empty text adds the multi-line text drawing.
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                }
                else
                {
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    // ActiveCoord takes the active plane just before the text draw.
                    A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                    OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_OldGravurTextMultilineDraw(0, A.OPGL_ActPlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADGravurtextmaxmz.Checked && frmMaster.CADValTemp.P1Ready &&
                      !frmMaster.CADValTemp.P2Ready)
                     ||
                     (myMaster.btnCADGravurtextmaxmz.Checked &&
                      A.CAD_Daten[A.FileNr][0].Typ == FileVar.MULTILINETEXT_CAD)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.MULTILINETEXT_CAD && frmMaster.GravurDialog_max_mz.txtPosition1.Text != "" &&
                      frmMaster.GravurDialog_max_mz.txtPosition2.Text != "")
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         !frmMaster.CADValTemp.P2Ready && A.CAD_Daten[A.FileNr][0].Typ == FileVar.MULTILINETEXT_CAD))
            {
                // Multi-line text while the frame is still open: P1 fixed and P2 open, the tool
                // with slot 0 already MULTILINETEXT_CAD, a loaded part with both positions set, or
                // the node tool. The P2Ready branch above is tested first, so that case never
                // reaches here.
                if (frmMaster.GravurDialog_max_mz.txtPosition1.Text == "X,Y" ||
                    frmMaster.GravurDialog_max_mz.txtPosition2.Text == "X,Y")
                {
                    return;
                }

                // Position 1 of GravurDialog_max_mz gives P1. Its Z comes from field 2 of
                // DialogZeichnungsteil, not from the text dialog.
                split = convert.SplitString(frmMaster.GravurDialog_max_mz.txtPosition1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                // Position 2 gives P2, with Z from field 4 of DialogZeichnungsteil. Without a
                // comma only P2.X changes.
                split =
                convert.SplitString(frmMaster.GravurDialog_max_mz.txtPosition2.Text, ',');
                frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                // txtWinkel sets GradWinkel; empty or "w" gives 0.
                if (frmMaster.GravurDialog_max_mz.txtWinkel.Text != "w" && frmMaster.GravurDialog_max_mz.txtWinkel.Text != "")
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.GravurDialog_max_mz.txtWinkel.Text);
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;
                }

                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P2.X = (float)frmMaster.CADValTemp.P2.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y = (float)frmMaster.CADValTemp.P2.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z = (float)frmMaster.CADValTemp.P2.Z;

                // Only P1 and P2 are stored. RechteckBerechnen, which runs when Winkel1 is exactly
                // 0 or Math.PI, derives the rest, and its result replaces the whole Rechteck
                // without Flag_BP being saved around it.
                if (A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == 0 || A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == Math.PI)
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck =
                    TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);
                }

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                // glColor4f(1,0,0,1) follows directly, so the frame is drawn red whatever the
                // color call chose. Only the frame is drawn in this branch, not the text.
                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                OpenGL.glColor4f(1, 0, 0, 1);
                // Width and style are saved and forced to 1 and 7 for the frame, then restored and
                // re-applied.
                frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                frmMaster.CAD_Linienbreite = 1;
                frmMaster.CAD_Linienart = 7;

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
            }
            else if ((myMaster.btnCADGravurtext.Checked && frmMaster.CADValTemp.P2Ready 
                     && !frmMaster.GravurDialog.rbtnBezugspunkt5.Checked) 
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.GRAVUR_TEXT_CAD))
            {
                // Gravur text with the second corner fixed and reference radio 5 of GravurDialog
                // unchecked, or any loaded GRAVUR_TEXT_CAD part. A position 1 that is empty or
                // "X,Y" ends the call. The red frame is always drawn, and the text only when it is
                // non-empty.
                if (frmMaster.GravurDialog.txtPosition1.Text == "X,Y" || frmMaster.GravurDialog.txtPosition1.Text == "")
                {
                    return;
                }

                if (A.CAD_Daten[A.FileNr][0].GravurText.Text == "")
                {
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                }
                else
                {
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    // ActiveCoord is set only when text will be drawn.
                    A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    // A.DevFlagCAD2D chooses between the two text renderers. Both receive slot 0
                    // and A.OPGL_ActPlane.
                    if (A.DevFlagCAD2D)
                        OPGL_GravurTextDraw_CAD2D(0, A.OPGL_ActPlane, false);
                    else
                        OPGL_GravurTextDraw(0, A.OPGL_ActPlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADGravurtext.Checked && frmMaster.CADValTemp.P1Ready && 
                     !frmMaster.CADValTemp.P2Ready)
                     ||
                     (myMaster.btnCADGravurtext.Checked && A.CAD_Daten[A.FileNr][0].Typ == FileVar.GRAVUR_TEXT_CAD && 
                     !frmMaster.GravurDialog.rbtnBezugspunkt5.Checked) 
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                         FileVar.GRAVUR_TEXT_CAD && frmMaster.GravurDialog.txtPosition1.Text != "" &&
                      frmMaster.GravurDialog.txtPosition2.Text != "")
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         !frmMaster.CADValTemp.P2Ready && A.CAD_Daten[A.FileNr][0].Typ == FileVar.GRAVUR_TEXT_CAD))
            {
                // Gravur text while the second corner is open, or while slot 0 is already a Gravur
                // text with radio 5 unchecked, or with the node tool. Only "X,Y" in position 1 or
                // 2 stops the call here.
                if (frmMaster.GravurDialog.txtPosition1.Text == "X,Y" || frmMaster.GravurDialog.txtPosition2.Text == "X,Y")
                {
                    return;
                }

                // P1 comes from position 1, with Z from field 2 of DialogZeichnungsteil.
                split = convert.SplitString(frmMaster.GravurDialog.txtPosition1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                // P2 comes from position 2, with Z from field 4 of DialogZeichnungsteil.
                split =
                convert.SplitString(frmMaster.GravurDialog.txtPosition2.Text, ',');
                frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                if (frmMaster.GravurDialog.txtWinkel.Text != "w" && frmMaster.GravurDialog.txtWinkel.Text != "")
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.GravurDialog.txtWinkel.Text);
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;
                }

                // P3 and P4 come from fields 11 and 12 of DialogZeichnungsteil, not from
                // GravurDialog, and both take their Z from field 2. A field without a comma ends
                // the call.
                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P3.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P3.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P3.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P4.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P4.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P4.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                // All four corners go into slot 0 with float casts before the optional
                // recalculation.
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P2.X = (float)frmMaster.CADValTemp.P2.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y = (float)frmMaster.CADValTemp.P2.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z = (float)frmMaster.CADValTemp.P2.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P3.X = (float)frmMaster.CADValTemp.P3.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y = (float)frmMaster.CADValTemp.P3.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P3.Z = (float)frmMaster.CADValTemp.P3.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P4.X = (float)frmMaster.CADValTemp.P4.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y = (float)frmMaster.CADValTemp.P4.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P4.Z = (float)frmMaster.CADValTemp.P4.Z;

                // Same rule as the two-corner rectangle: recalculation only when Winkel1 is
                // exactly 0 or Math.PI, with Flag_BP saved and written back across the
                // whole-struct replacement.
                if (A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == 0 || A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == Math.PI)
                {
                    int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                    A.CAD_Daten[A.FileNr][0].Rechteck =
                    TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);
                    A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;
                }

                // Results go to GravurDialog (Mittelpunkt, LaengeBreite, Winkel) and to fields 11
                // and 12 of DialogZeichnungsteil. Both dialogs therefore show P3 and P4 in the
                // same "X,Y" format.
                frmMaster.GravurDialog.txtMittelpunkt.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY));
                frmMaster.GravurDialog.txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
                frmMaster.GravurDialog.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY));

                // Startwert is cleared before the frame is drawn.
                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                // The frame is drawn red at width 1, style 7, with the user's values saved before
                // and restored after. The text itself is not drawn in this branch.
                OpenGL.glColor4f(1, 0, 0, 1);
                frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                frmMaster.CAD_Linienbreite = 1;
                frmMaster.CAD_Linienart = 7;

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
            }
            else if ((myMaster.btnCADGravurtext.Checked && frmMaster.CADValTemp.MReady && 
                     !frmMaster.CADValTemp.P1Ready)
                     ||
                     (myMaster.btnCADGravurtext.Checked && A.CAD_Daten[A.FileNr][0].Typ == FileVar.GRAVUR_TEXT_CAD && 
                     frmMaster.GravurDialog.rbtnBezugspunkt5.Checked))
            {
                // Gravur text by Mittelpunkt and P1, used for reference radio 5 of GravurDialog or
                // when M is fixed before P1. Only "X,Y" in position 1 or the Mittelpunkt field
                // stops the call.
                if (frmMaster.GravurDialog.txtPosition1.Text == "X,Y" || 
                    frmMaster.GravurDialog.txtMittelpunkt.Text == "X,Y")
                {
                    return;
                }

                // Mittelpunkt comes from txtMittelpunkt and its Z from field 6 of
                // DialogZeichnungsteil. A field without a comma ends the call.
                split = convert.SplitString(frmMaster.GravurDialog.txtMittelpunkt.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.M.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text);
                }

                split =
                convert.SplitString(frmMaster.GravurDialog.txtPosition1.Text, ',');
                frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1) frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);

                // The angle from txtWinkel, with "w" or empty giving 0, is stored before the
                // Rechteck is derived.
                if (frmMaster.GravurDialog.txtWinkel.Text != "w" && frmMaster.GravurDialog.txtWinkel.Text != "")
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.GravurDialog.txtWinkel.Text);
                else
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;

                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X = (float)frmMaster.CADValTemp.M.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y = (float)frmMaster.CADValTemp.M.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Z = (float)frmMaster.CADValTemp.M.Z;

                // RechteckAusP1undMittelpunkt runs unconditionally here, with Flag_BP preserved
                // across the replacement.
                int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                A.CAD_Daten[A.FileNr][0].Rechteck =
                TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(A.CAD_Daten[A.FileNr][0].Rechteck);
                A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;

                // The derived P2 goes to txtPosition2 and its Z to field 4 of
                // DialogZeichnungsteil. Size, angle, P3 and P4 follow.
                frmMaster.GravurDialog.txtPosition2.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z);
                frmMaster.GravurDialog.txtLaengeBreite.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
                frmMaster.GravurDialog.txtWinkel.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY));

                // The red frame at width 1, style 7 is always drawn. The text is drawn only when
                // it is non-empty, with the renderer chosen by A.DevFlagCAD2D.
                if (A.CAD_Daten[A.FileNr][0].GravurText.Text == "")
                {
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                }
                else
                {
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;
                    
                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    if (A.DevFlagCAD2D)
                        OPGL_GravurTextDraw_CAD2D(0, A.OPGL_ActPlane, false);
                    else
                        OPGL_GravurTextDraw(0, A.OPGL_ActPlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADGravurtextBogen.Checked && !frmMaster.CADValTemp.MReady)
                     ||
                     ((myMaster.btnCADGravurtextBogen.Checked ||
                       frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                       A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                       FileVar.GRAVUR_TEXT_BOGEN_CAD) && frmMaster.GravurBogenDialog.txtPosition1.Text != "" &&
                      frmMaster.GravurBogenDialog.txtPosition2.Text != "" &&
                      frmMaster.GravurBogenDialog.txtMittelpunkt.Text != "")
                     ||
                     (myMaster.btnCADKnotenwerkzeug.Checked && !frmMaster.CADValTemp.MReady &&
                      A.CAD_Daten[A.FileNr][0].Typ == FileVar.GRAVUR_TEXT_BOGEN_CAD))
            {
                // Arc-text preview, rebuilt only for MoveFlag 1 to 3. Entered with the tool before
                // M is fixed, for the tool or a loaded GRAVUR_TEXT_BOGEN_CAD part with both
                // positions and the Mittelpunkt set, or with the node tool.
                if (frmMaster.MoveFlag == 1 || frmMaster.MoveFlag == 2 || frmMaster.MoveFlag == 3)
                {
                    if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                    {
                        // The call stops only when both positions are empty or "X,Y". With one of
                        // them usable, parsing continues, and the guide arc below is drawn only
                        // when both are set.
                        if ((frmMaster.GravurBogenDialog.txtPosition1.Text == "X,Y" ||
                             frmMaster.GravurBogenDialog.txtPosition1.Text == "")
                            && (frmMaster.GravurBogenDialog.txtPosition2.Text == "X,Y" ||
                                frmMaster.GravurBogenDialog.txtPosition2.Text == ""))
                        {
                            return;
                        }
                        // For each of P1, P2 and M, X comes from split[0] and Y only when a second
                        // part exists, and Z is 0. Other Betriebsmodes skip parsing and reuse
                        // CADValTemp.
                        split = convert.SplitString(frmMaster.GravurBogenDialog.txtPosition1.Text, ',');
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P1.Z = 0;

                        split =
                        convert.SplitString(frmMaster.GravurBogenDialog.txtPosition2.Text, ',');
                        frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P2.Z = 0;

                        split =
                        convert.SplitString(frmMaster.GravurBogenDialog.txtMittelpunkt.Text, ',');
                        frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.M.Z = 0;
                    }

                    // Chained assignments write the same float into GravurTextBogen and
                    // KreisBogen, so both start from identical points.
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.Startpunkt.X =
                        A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.Startpunkt.Y =
                        A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.Endpunkt.Z =
                        A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.Endpunkt.X =
                        A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.X = (float)frmMaster.CADValTemp.P2.X;
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.Endpunkt.Y =
                        A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Y = (float)frmMaster.CADValTemp.P2.Y;
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.Endpunkt.Z =
                        A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Z = (float)frmMaster.CADValTemp.P2.Z;

                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.M.X = A.CAD_Daten[A.FileNr][0].KreisBogen.M.X =
                                                                   (float)frmMaster.CADValTemp.M.X;
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.M.Y = A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y =
                                                                   (float)frmMaster.CADValTemp.M.Y;
                    A.CAD_Daten[A.FileNr][0].GravurTextBogen.M.Z = A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z =
                                                                   (float)frmMaster.CADValTemp.M.Z;

                    // Only KreisBogen goes through KreisBogenBerechnen. GravurTextBogen keeps the
                    // raw points.
                    A.CAD_Daten[A.FileNr][0].KreisBogen =
                    TrigonometrieGeometrie.KreisBogenBerechnen(A.CAD_Daten[A.FileNr][0].KreisBogen);

                    // The color is set, then overridden by red for the guide arc. Width and style
                    // are saved and forced to 1 and 7.
                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    // The guide arc is drawn only when both positions are neither empty nor "X,Y".
                    // The user's style is restored afterwards in either case.
                    if ((frmMaster.GravurBogenDialog.txtPosition1.Text != "X,Y" &&
                         frmMaster.GravurBogenDialog.txtPosition1.Text != "") &&
                        (frmMaster.GravurBogenDialog.txtPosition2.Text != "X,Y" &&
                         frmMaster.GravurBogenDialog.txtPosition2.Text != ""))
                        OPGL_BogenDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    // The text along the arc is drawn in every case, with ActiveCoord set to the
                    // active plane first.
                    A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                    OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_GravurTextBogenDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADGravurtextBogenMaxEz.Checked && !frmMaster.CADValTemp.MReady)
                     ||
                     ((myMaster.btnCADGravurtextBogenMaxEz.Checked ||
                       frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                       A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                       FileVar.BOGEN_TEXT_MAXEZ_CAD) && frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text != "" &&
                      frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text != "" &&
                      frmMaster.GravurBogenDialogMaxEz.txtMittelpunkt.Text != "")
                     ||
                     (myMaster.btnCADKnotenwerkzeug.Checked && !frmMaster.CADValTemp.MReady &&
                      A.CAD_Daten[A.FileNr][0].Typ == FileVar.BOGEN_TEXT_MAXEZ_CAD))
            {
                // Same flow as the arc text above, for BOGEN_TEXT_MAXEZ_CAD and
                // GravurBogenDialogMaxEz. Only MoveFlag 1 to 3 rebuild it, and both positions must
                // be unusable before the call stops.
                if (frmMaster.MoveFlag == 1 || frmMaster.MoveFlag == 2 || frmMaster.MoveFlag == 3)
                {
                    if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                        A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                    {
                        if ((frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text == "X,Y" ||
                             frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text == "")
                            && (frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text == "X,Y" ||
                                frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text == ""))
                        {
                            return;
                        }
                        // P1, P2 and M are parsed as in the arc text, with Z fixed at 0.
                        split = convert.SplitString(frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text, ',');
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P1.Z = 0;

                        split =
                        convert.SplitString(frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text, ',');
                        frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.P2.Z = 0;

                        split =
                        convert.SplitString(frmMaster.GravurBogenDialogMaxEz.txtMittelpunkt.Text, ',');
                        frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        if (split.Length > 1)
                        {
                            frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        }
                        frmMaster.CADValTemp.M.Z = 0;
                    }

                    // Only KreisBogen is filled here. GravurTextBogen is not touched in this
                    // branch.
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.X = (float)frmMaster.CADValTemp.P2.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Y = (float)frmMaster.CADValTemp.P2.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Z = (float)frmMaster.CADValTemp.P2.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.X = (float)frmMaster.CADValTemp.M.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y = (float)frmMaster.CADValTemp.M.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z = (float)frmMaster.CADValTemp.M.Z;

                    // KreisBogenBerechnen returns the completed KreisBogen, which replaces the
                    // slot-0 one.
                    A.CAD_Daten[A.FileNr][0].KreisBogen =
                    TrigonometrieGeometrie.KreisBogenBerechnen(A.CAD_Daten[A.FileNr][0].KreisBogen);

                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    // The red guide arc needs both positions set. The text is then drawn by
                    // OPGL_OldGravurTextBogenDraw.
                    if ((frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text != "X,Y" &&
                         frmMaster.GravurBogenDialogMaxEz.txtPosition1.Text != "") &&
                        (frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text != "X,Y" &&
                         frmMaster.GravurBogenDialogMaxEz.txtPosition2.Text != ""))
                        OPGL_BogenDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                    OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_OldGravurTextBogenDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if (myMaster.btnCADBemassungHorizontal.Checked && frmMaster.CADValTemp.P1Ready &&
                     frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.P3Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BEMASSUNG_HOR_CAD)
            {
                // Dimension previews need P1, P2 and P3 fixed, or a loaded part of the matching
                // type. The user's width and style are applied, and reset to 1,1 afterwards, only
                // when DevFlagSchriftParameterErweitert is set; otherwise the current style is
                // used as is.
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                OPGL_BemassungHor(0, A.File_Data[A.FileNr].ActivePlane, false);
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADBemassungVertikal.Checked && frmMaster.CADValTemp.P1Ready &&
                     frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.P3Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BEMASSUNG_NOR_CAD)
            {
                // Vertical dimension with the same style rule. The loaded type that enters this
                // branch is BEMASSUNG_NOR_CAD.
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                OPGL_BemassungVer(0, A.File_Data[A.FileNr].ActivePlane, false);
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADBemassungSchraeg.Checked && frmMaster.CADValTemp.P1Ready &&
                     frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.P3Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BEMASSUNG_SCHR_CAD)
            {
                // Slanted dimension, BEMASSUNG_SCHR_CAD, with the same three ready flags and style
                // rule.
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                OPGL_BemassungSchr(0, A.File_Data[A.FileNr].ActivePlane, false);
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADBemassungRadius.Checked && frmMaster.CADValTemp.P1Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BEMASSUNG_RADIUS_CAD)
            {
                // The radius dimension needs only P1, or a loaded BEMASSUNG_RADIUS_CAD part. Style
                // handling is as for the other dimensions.
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                OPGL_BemassungRad(0, A.File_Data[A.FileNr].ActivePlane, false);
                if (A.DevFlagSchriftParameterErweitert)
                    Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADLangloch.Checked && frmMaster.CADValTemp.P1Ready && !frmMaster.CADValTemp.P2Ready
                     ||
                     (myMaster.btnCADLangloch.Checked && 
                     A.CAD_Daten[A.FileNr][0].Typ == FileVar.LANGLOCH_CAD && 
                     !frmMaster.DialogZeichnungsteil.rbtnBezugspunkt5.Checked)
                     || (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                         && A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ
                         == FileVar.LANGLOCH_CAD
                         && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != ""
                         && frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != ""
                         && frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != ""
                         && frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != "")
                     ||
                     (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                      !frmMaster.CADValTemp.P2Ready && A.CAD_Daten[A.FileNr][0].Typ == FileVar.LANGLOCH_CAD))
            {
                // Langloch by two points. Entered with the Langloch tool when P1 is fixed and P2
                // is open, or when slot 0 is a Langloch and reference radio 5 is unchecked. Also
                // entered for a loaded Langloch with fields 1, 2, 4 and 5 set, or with the node
                // tool. Any of fields 1 to 4 that is empty or "X,Y" ends the call.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "")
                {
                    return;
                }

                // P1 comes from fields 1 and 2, and P2 from fields 3 and 4, parsed as in the
                // rectangle branch.
                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text, ',');
                frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                // P1 and P2 are assigned as whole points into Rechteck. LanglochErstellen below
                // derives the Langloch from this Rechteck.
                A.CAD_Daten[A.FileNr][0].Rechteck.P1 = frmMaster.CADValTemp.P1;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2 = frmMaster.CADValTemp.P2;

                // Recalculation happens only when Winkel1 is exactly 0, Math.PI/2, Math.PI or
                // 3*Math.PI/2. For any other Winkel1 the Langloch in slot 0 keeps its earlier
                // shape, and fields 5 to 7 are not refreshed.
                if (A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == 0 || A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == Math.PI ||
                    A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == (3 * System.Math.PI / 2) ||
                    A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == (System.Math.PI / 2))
                {
                    int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                    A.CAD_Daten[A.FileNr][0].Rechteck =
                    TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);
                    A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;

                    // Field 7 shows Laenge,Breite, field 5 the Mittelpunkt as "X,Y" with the
                    // offsets removed, and field 6 its Z.
                    frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) +
                    "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y - frmMaster.ZeichBezugY));
                    frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Z);

                    // LanglochErstellen takes the Rechteck by reference and returns the Langloch.
                    // SpiegelFlag is then forced to 0 on the result.
                    A.CAD_Daten[A.FileNr][0].Langloch =
                        TrigonometrieGeometrie.LanglochErstellen(ref A.CAD_Daten[A.FileNr][0].Rechteck);
                    A.CAD_Daten[A.FileNr][0].Langloch.SpiegelFlag = 0;
                }

                // ActiveCoord and Startwert are set in every case, even when no recalculation took
                // place.
                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_LanglochDraw(0, A.OPGL_ActPlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADLangloch.Checked && frmMaster.CADValTemp.MReady && !frmMaster.CADValTemp.P1Ready
                     ||
                     (myMaster.btnCADLangloch.Checked && 
                     A.CAD_Daten[A.FileNr][0].Typ == FileVar.LANGLOCH_CAD && 
                     frmMaster.DialogZeichnungsteil.rbtnBezugspunkt5.Checked))
            {
                // Langloch by Mittelpunkt and P1, for radio 5 or M fixed before P1. Only "X,Y" in
                // fields 1, 2, 5 or 6 stops the call.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "X,Y")
                {
                    return;
                }

                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.M.Z =
                    convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);

                // Field 9 sets GradWinkel, with "w" or empty giving 0, before the Rechteck is
                // derived.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text != "w" && frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text != "")
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text);
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;
                }

                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.X = (float)frmMaster.CADValTemp.M.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Y = (float)frmMaster.CADValTemp.M.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.Mittelpunkt.Z = (float)frmMaster.CADValTemp.M.Z;

                // Rechteck and Langloch are always rebuilt here, with Flag_BP kept across the
                // Rechteck replacement and SpiegelFlag forced to 0.
                int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                A.CAD_Daten[A.FileNr][0].Rechteck =
                TrigonometrieGeometrie.RechteckAusP1undMittelpunkt(A.CAD_Daten[A.FileNr][0].Rechteck);
                A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;

                A.CAD_Daten[A.FileNr][0].Langloch =
                TrigonometrieGeometrie.LanglochErstellen(ref A.CAD_Daten[A.FileNr][0].Rechteck);
                A.CAD_Daten[A.FileNr][0].Langloch.SpiegelFlag = 0;

                // The derived P2 goes to fields 3 and 4, then size, angle, P3 and P4 follow in the
                // same formats as the other branches.
                frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P2.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z);
                frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);
                frmMaster.DialogZeichnungsteil.txtObjekteditor9.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel);
                frmMaster.DialogZeichnungsteil.txtObjekteditor11.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P3.Y - frmMaster.ZeichBezugY));
                frmMaster.DialogZeichnungsteil.txtObjekteditor12.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.X - frmMaster.ZeichBezugX)) +
                        "," + string.Format(CultureInfo.InvariantCulture, "{0:F3}", (A.CAD_Daten[A.FileNr][0].Rechteck.P4.Y - frmMaster.ZeichBezugY));

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_LanglochDraw(0, A.OPGL_ActPlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADGewindeAussen.Checked && frmMaster.CADValTemp.P1Ready &&
                      !frmMaster.CADValTemp.P2Ready)
                     ||
                     ((myMaster.btnCADGewindeAussen.Checked ||
                       frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                       A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                       FileVar.GEWINDE_AUSSEN_CAD) && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != "")
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         !frmMaster.CADValTemp.P2Ready &&
                         A.CAD_Daten[A.FileNr][0].Typ == FileVar.GEWINDE_AUSSEN_CAD))
            {
                // GewindeAussen branch. Turning modes read one point from fields 1 and 2, with the
                // second value halved. WZ mode reads "X,Y" from field 1 and never sets Z. Any
                // other mode keeps CADValTemp.P1 from before.
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "")
                    {
                        return;
                    }

                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;
                }
                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "")
                    {
                        return;
                    }

                    split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                    if (split.Length == 1)
                    {
                        return;
                    }
                    if (split.Length > 1)
                    {
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    }
                }

                // Field 3 gives L, which is also kept in CADValTemp.A. No literal or empty test
                // guards this field.
                A.CAD_Daten[A.FileNr][0].Gerade.L = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text);
                frmMaster.CADValTemp.A = A.CAD_Daten[A.FileNr][0].Gerade.L;

                // Reference radio 1 puts the entered point at P1 and places P2 L units toward
                // smaller X. Otherwise the point becomes P2 and P1 lies L units toward larger X.
                // Example: point X 50 and L 20 give P1.X 50, P2.X 30 with radio 1, or P2.X 50,
                // P1.X 70 without it. Y and Z are equal at both ends.
                if (frmMaster.DialogZeichnungsteil.rbtnBezugspunkt1.Checked)
                {
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].Gerade.P2.X = A.CAD_Daten[A.FileNr][0].Gerade.P1.X - A.CAD_Daten[A.FileNr][0].Gerade.L;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Y = A.CAD_Daten[A.FileNr][0].Gerade.P1.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Z = A.CAD_Daten[A.FileNr][0].Gerade.P1.Z;
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].Gerade.P1.X = A.CAD_Daten[A.FileNr][0].Gerade.P2.X + A.CAD_Daten[A.FileNr][0].Gerade.L;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Y = A.CAD_Daten[A.FileNr][0].Gerade.P2.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Z = A.CAD_Daten[A.FileNr][0].Gerade.P2.Z;
                }

                // M is the average of CADValTemp.P1 and CADValTemp.P2 in X and Y. M.Z is not set.
                A.CAD_Daten[A.FileNr][0].Gerade.M.X = (frmMaster.CADValTemp.P2.X + frmMaster.CADValTemp.P1.X) / 2.0f;
                A.CAD_Daten[A.FileNr][0].Gerade.M.Y = (frmMaster.CADValTemp.P2.Y + frmMaster.CADValTemp.P1.Y) / 2.0f;

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                // drawrotate is still false here, so the Gerade is drawn without the rotate
                // option.
                OPGL_GeradeDraw(0, A.File_Data[A.FileNr].ActivePlane, false, drawrotate);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADGewindeInnen.Checked && frmMaster.CADValTemp.P1Ready &&
                      !frmMaster.CADValTemp.P2Ready)
                     ||
                     ((myMaster.btnCADGewindeInnen.Checked ||
                       frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                       A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                       FileVar.GEWINDE_INNEN_CAD) && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != "")
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         !frmMaster.CADValTemp.P2Ready &&
                         A.CAD_Daten[A.FileNr][0].Typ == FileVar.GEWINDE_INNEN_CAD))
            {
                // GewindeInnen branch, the same construction as GewindeAussen. The point always
                // comes from the turning-style fields 1 and 2, whatever the Betriebsmode, and the
                // letters "Z" and "D" or empty fields end the call.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "")
                {
                    return;
                }

                frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;

                // L from field 3 is mirrored into CADValTemp.A, as in the outer branch.
                A.CAD_Daten[A.FileNr][0].Gerade.L = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text);
                frmMaster.CADValTemp.A = A.CAD_Daten[A.FileNr][0].Gerade.L;

                // Same direction rule as above: radio 1 anchors P1 and puts P2 at P1.X - L,
                // otherwise P2 is anchored and P1 sits at P2.X + L.
                if (frmMaster.DialogZeichnungsteil.rbtnBezugspunkt1.Checked)
                {
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].Gerade.P2.X = A.CAD_Daten[A.FileNr][0].Gerade.P1.X - A.CAD_Daten[A.FileNr][0].Gerade.L;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Y = A.CAD_Daten[A.FileNr][0].Gerade.P1.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Z = A.CAD_Daten[A.FileNr][0].Gerade.P1.Z;
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.X = (float)frmMaster.CADValTemp.P1.X;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Y = (float)frmMaster.CADValTemp.P1.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P2.Z = (float)frmMaster.CADValTemp.P1.Z;

                    A.CAD_Daten[A.FileNr][0].Gerade.P1.X = A.CAD_Daten[A.FileNr][0].Gerade.P2.X + A.CAD_Daten[A.FileNr][0].Gerade.L;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Y = A.CAD_Daten[A.FileNr][0].Gerade.P2.Y;
                    A.CAD_Daten[A.FileNr][0].Gerade.P1.Z = A.CAD_Daten[A.FileNr][0].Gerade.P2.Z;
                }

                // M is again averaged from the CADValTemp points, not from the Gerade ends just
                // written.
                A.CAD_Daten[A.FileNr][0].Gerade.M.X = (frmMaster.CADValTemp.P2.X + frmMaster.CADValTemp.P1.X) / 2.0f;
                A.CAD_Daten[A.FileNr][0].Gerade.M.Y = (frmMaster.CADValTemp.P2.Y + frmMaster.CADValTemp.P1.Y) / 2.0f;

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                OPGL_GeradeDraw(0, A.File_Data[A.FileNr].ActivePlane, false, drawrotate);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADAbstechen.Checked && frmMaster.CADValTemp.P1Ready && !frmMaster.CADValTemp.P2Ready)
                     ||
                     (myMaster.btnCADAbstechen.Checked &&
                      A.CAD_Daten[A.FileNr][0].Typ == FileVar.EINABSTECHEN_CAD)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.EINABSTECHEN_CAD && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != "" &&
                      frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != "")
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         !frmMaster.CADValTemp.P2Ready && A.CAD_Daten[A.FileNr][0].Typ == FileVar.EINABSTECHEN_CAD))
            {
                // EINABSTECHEN_CAD preview. In turning modes two points come from fields 1/2 and
                // 3/6, with the second value of each halved. Other modes reuse CADValTemp.P1 and
                // P2.
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "Z" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "D" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text == "")
                    {
                        return;
                    }

                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;

                    frmMaster.CADValTemp.P2.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P2.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor6.Text) / 2.0f + frmMaster.ZeichBezugY;
                }

                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P2.X = (float)frmMaster.CADValTemp.P2.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y = (float)frmMaster.CADValTemp.P2.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z = (float)frmMaster.CADValTemp.P2.Z;

                // RechteckBerechnen runs only for Winkel1 exactly 0 or Math.PI, keeping Flag_BP.
                if (A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == 0 || A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == Math.PI)
                {
                    int ptemp = A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP;
                    A.CAD_Daten[A.FileNr][0].Rechteck =
                    TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);
                    A.CAD_Daten[A.FileNr][0].Rechteck.Flag_BP = ptemp;
                }

                // Laenge goes to field 5 and Breite to field 7 as plain numbers, not as an "X,Y"
                // pair.
                frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Laenge);
                frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text = string.Format(CultureInfo.InvariantCulture, "{0:F3}", A.CAD_Daten[A.FileNr][0].Rechteck.Breite);

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                // OPGL_EinAbstechenDraw takes no plane argument, unlike the other draw calls here.
                // ActiveCoord is set just before it.
                OPGL_EinAbstechenDraw(0, 1.0F, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADAusspannposition.Checked && frmMaster.CADValTemp.P1Ready)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.AUSSPANNPUNKT_CAD))
            {
                // Ausspann point. Milling modes read "X,Y" from field 1 and Z from field 2.
                // Turning modes read field 1 and half of field 2, stopping only on the letters "Z"
                // or "D".
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                {
                    split =
                    convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                    if (split.Length == 1)
                    {
                        return;
                    }
                    if (split.Length > 1)
                    {
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.P1.Z =
                        convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                    }
                }
                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                         A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D")
                    {
                        return;
                    }

                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;
                }

                // The point is stored in slot 0's Punkt, and the active plane goes into
                // ActiveCoord before drawing.
                A.CAD_Daten[A.FileNr][0].Punkt.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Punkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Punkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                // Style is set to 1,1 both before and after this draw, so the user's width and
                // style play no part.
                Basics.Line_Set_Style(1, 1);
                OPGL_AusspannDraw(0, A.OPGL_ActPlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if ((myMaster.btnCADBezugspunkt.Checked && frmMaster.CADValTemp.P1Ready)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.BEZUGSPUNKT_CAD))
            {
                // Bezugspunkt preview. The color is set to white directly with glColor4f rather
                // than through OPGL_TempObjektcolor_Set. Parsing matches the Ausspann branch.
                OpenGL.glColor4f(1, 1, 1, 1);
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                {
                    split =
                    convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                    if (split.Length == 1)
                    {
                        return;
                    }
                    if (split.Length > 1)
                    {
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.P1.Z =
                        convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                    }
                }
                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                         A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "Z" ||
                        frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "D")
                    {
                        return;
                    }

                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text) / 2.0f + frmMaster.ZeichBezugY;
                }

                // Punkt and ActiveCoord are filled as for the Ausspann point, then
                // OPGL_BezPunktDraw draws it with style 1,1.
                A.CAD_Daten[A.FileNr][0].Punkt.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Punkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Punkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                Basics.Line_Set_Style(1, 1);
                OPGL_BezPunktDraw(0, A.OPGL_ActPlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADGewinde.Checked ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.GEWINDE_CAD)
            {
                // Gewinde branch, for the Gewinde button or a loaded GEWINDE_CAD part. M comes
                // from field 1 ("X,Y") and field 2, with no literal test, and is held only in
                // CADValTemp for now.
                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.M.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                // With M fixed, a point marker is drawn at slot 0's KreisBogen.M as it was before
                // this call. The new M is copied into slot 0 only further down.
                if (frmMaster.CADValTemp.MReady)
                {
                    OPGL_PunktDraw(A.CAD_Daten[A.FileNr][0].KreisBogen.M);
                }
                // Each value is taken only when its field is neither empty nor its single letter
                // ("N", "S", "h"); otherwise slot 0 keeps the earlier value. Field 3 is halved
                // into Radius, so "10" gives 5.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text != "N" && frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text != "")
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Radius = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text) / 2.0f;
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != "S" && frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != "")
                    A.CAD_Daten[A.FileNr][0].Gewinde.Steigung = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text);
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text != "h" && frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text != "")
                    A.CAD_Daten[A.FileNr][0].Gewinde.Kerndurchmesser = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor7.Text);


                // A Radius or Kerndurchmesser of 0 or less stops the call before slot 0's M is
                // updated. Steigung and the values read above have already been stored.
                if (A.CAD_Daten[A.FileNr][0].KreisBogen.Radius <= 0 ||
                    A.CAD_Daten[A.FileNr][0].Gewinde.Kerndurchmesser <= 0)
                {
                    return;
                }

                A.CAD_Daten[A.FileNr][0].KreisBogen.M.X = (float)frmMaster.CADValTemp.M.X;
                A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y = (float)frmMaster.CADValTemp.M.Y;
                A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z = (float)frmMaster.CADValTemp.M.Z;

                // The start point lies Radius to the right of M in X, with M's Y and Z, and the
                // end point equals it. Example: M (0,0) and Radius 5 give start and end (5,0).
                A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.X = (A.CAD_Daten[A.FileNr][0].KreisBogen.M.X +
                                                                   A.CAD_Daten[A.FileNr][0].KreisBogen.Radius);
                A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Y = A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y;
                A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Z = A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z;

                A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt = A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt;

                // Both save routines on myMaster are called with slot index 0, after the geometry
                // is in place and before drawing.
                myMaster.NormGewindeSpeichern(0);
                myMaster.GewindetypSpeichern(0);

                // The full Gewinde drawing needs M fixed or a loaded part. Otherwise only the
                // KreisBogen outline is drawn.
                if (frmMaster.CADValTemp.MReady ||
                    frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                    A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                    FileVar.GEWINDE_CAD)
                {
                    OPGL_GewindeDraw(0, A.File_Data[A.FileNr].ActivePlane, false, 1);
                }
                else
                {
                    OPGL_KreisDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                }
                Basics.Line_Set_Style(1, 1);
            }
            else if (myMaster.btnCADBemassungWinkel.Checked ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BEMASSUNG_WINKEL_CAD)
            {
                // Angle dimension. With P1, P2, M and P3 fixed, or for a loaded part, the finished
                // dimension is drawn. It uses the same DevFlagSchriftParameterErweitert style rule
                // as the other dimensions.
                if (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady && frmMaster.CADValTemp.P3Ready ||
                    frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                    A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                    FileVar.BEMASSUNG_WINKEL_CAD)
                {
                    if (A.DevFlagSchriftParameterErweitert)
                        Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    OPGL_BemassungWin(0, A.File_Data[A.FileNr].ActivePlane, false);
                    if (A.DevFlagSchriftParameterErweitert)
                        Basics.Line_Set_Style(1, 1);
                }
                else if (frmMaster.CADValTemp.P1Ready && frmMaster.CADValTemp.P2Ready && frmMaster.CADValTemp.MReady)
                {
                    // With P3 still open, a Kreis is previewed around M through the current P3,
                    // using the distance in X and Y as radius. Example: M (0,0) and P3 (6,8) give
                    // 10.
                    double temp = Math.Sqrt((frmMaster.CADValTemp.P3.X - frmMaster.CADValTemp.M.X) *
                              (frmMaster.CADValTemp.P3.X - frmMaster.CADValTemp.M.X) +
                              (frmMaster.CADValTemp.P3.Y - frmMaster.CADValTemp.M.Y) *
                              (frmMaster.CADValTemp.P3.Y - frmMaster.CADValTemp.M.Y));

                    frmMaster.CADValTemp.R = temp;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.X = (float)frmMaster.CADValTemp.M.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.Y = (float)frmMaster.CADValTemp.M.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.M.Z = (float)frmMaster.CADValTemp.M.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.Radius = (float)frmMaster.CADValTemp.R;

                    // Start and end point are both set to P3, the same layout as the Kreis branch.
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.X = (float)frmMaster.CADValTemp.P3.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Y = (float)frmMaster.CADValTemp.P3.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Endpunkt.Z = (float)frmMaster.CADValTemp.P3.Z;

                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.X = (float)frmMaster.CADValTemp.P3.X;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Y = (float)frmMaster.CADValTemp.P3.Y;
                    A.CAD_Daten[A.FileNr][0].KreisBogen.Startpunkt.Z = (float)frmMaster.CADValTemp.P3.Z;

                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_KreisDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.KURVE_INTERPOLATION_CAD
                     || myMaster.btnKurveInterpolation.Checked && frmMaster.CADValTemp.P2Ready)
            {
                // Interpolation curve after P2 is fixed, or a loaded KURVE_INTERPOLATION_CAD part.
                // The early test on mouse position and support point count matches the polygon
                // branch.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                if (frmMaster.MouseData.Pos_X == frmMaster.CADValTemp.P1.X &&
                    frmMaster.MouseData.Pos_Y == frmMaster.CADValTemp.P1.Y)
                {
                    if (frmMaster.AnzahlStuetzpunkte <= 1)
                    {
                        return;
                    }
                }

                if (A.Marked_Objects[0] == 0)
                {
                    OpenGL.glColor4f(A.OPGL_ColorSelectObject[0], A.OPGL_ColorSelectObject[1],
                                     A.OPGL_ColorSelectObject[2], 1);
                }

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                // The curve is drawn with true as the last argument. The approximation branch
                // below passes false, and that is the only difference in this call.
                OPGL_KurveInterpolationApproximationDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false, true);
                Basics.Line_Set_Style(1, 1);

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                // The support polygon is then drawn in red at width 1, style 7. The user's width
                // and style are saved before and restored after.
                OpenGL.glColor4f(1, 0, 0, 1);
                frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                frmMaster.CAD_Linienbreite = 1;
                frmMaster.CAD_Linienart = 7;

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_PolygonDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false, false, false);
                frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
            }
            else if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.KURVE_APPROXIMATION_CAD
                     || myMaster.btnKurveApproximation.Checked && frmMaster.CADValTemp.P2Ready)
            {
                // Approximation-curve counterpart of the branch above, entered after P2 is fixed
                // or for a loaded KURVE_APPROXIMATION_CAD part.
                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                if (frmMaster.MouseData.Pos_X == frmMaster.CADValTemp.P1.X &&
                    frmMaster.MouseData.Pos_Y == frmMaster.CADValTemp.P1.Y)
                {
                    if (frmMaster.AnzahlStuetzpunkte <= 1)
                    {
                        return;
                    }
                }

                if (A.Marked_Objects[0] == 0)
                {
                    OpenGL.glColor4f(A.OPGL_ColorSelectObject[0], A.OPGL_ColorSelectObject[1],
                                     A.OPGL_ColorSelectObject[2], 1);
                }

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_KurveInterpolationApproximationDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false, false);
                Basics.Line_Set_Style(1, 1);

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                // Same red support-polygon overlay with the saved and restored width and style.
                OpenGL.glColor4f(1, 0, 0, 1);
                frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                frmMaster.CAD_Linienbreite = 1;
                frmMaster.CAD_Linienart = 7;

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_PolygonDraw(0, A.File_Data[A.FileNr].ActivePlane, 1.0f, false, false, false);
                frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
            }
            else if (myMaster.btnCADEllipse.Checked && frmMaster.CADValTemp.MReady && !frmMaster.CADValTemp.P1Ready
                     || (myMaster.btnCADEllipse.Checked
                         || frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0
                         && A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 18)
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text != ""
                     && frmMaster.DialogZeichnungsteil.txtObjekteditor5.Text != ""
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.MReady &&
                         !frmMaster.CADValTemp.P1Ready && A.CAD_Daten[A.FileNr][0].Typ == 18))
            {
                // Ellipse with Typ 18: M comes from fields 1/2 and the point P from fields 3/4,
                // both copied into slot 0's Ellipse. Any of fields 1 to 4 that is empty or "X,Y"
                // ends the call, and a field 1 without a comma does too.
                if (frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "X,Y" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text == "" ||
                    frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text == "")
                {
                    return;
                }

                split = convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.M.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.M.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.M.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                split =
                convert.SplitString(frmMaster.DialogZeichnungsteil.txtObjekteditor3.Text, ',');
                frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                // M and P are stored with float casts. No helper is called, so OPGL_EllipseDraw
                // works from these two points as they stand.
                A.CAD_Daten[A.FileNr][0].Ellipse.M.X = (float)frmMaster.CADValTemp.M.X;
                A.CAD_Daten[A.FileNr][0].Ellipse.M.Y = (float)frmMaster.CADValTemp.M.Y;
                A.CAD_Daten[A.FileNr][0].Ellipse.M.Z = (float)frmMaster.CADValTemp.M.Z;

                A.CAD_Daten[A.FileNr][0].Ellipse.P.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Ellipse.P.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Ellipse.P.Z = (float)frmMaster.CADValTemp.P1.Z;

                OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_EllipseDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                Basics.Line_Set_Style(1, 1);
            }
            else if (frmMaster.DateiDrucken && !frmMaster.CADValTemp.P1Ready && A.PrintOption == 1)
            {
                // Print window. When DateiDrucken is set, P1 is not fixed and PrintOption is 1, a
                // Rechteck of A.MaxDruckBreite by A.MaxDruckHoehe is anchored at the current P1.
                // Example: P1 (0,0) with 200 by 100 gives P2 (200,100).
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P2.X = (float)frmMaster.CADValTemp.P1.X + A.MaxDruckBreite;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y = (float)frmMaster.CADValTemp.P1.Y + A.MaxDruckHoehe;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z = (float)frmMaster.CADValTemp.P1.Z;

                // RechteckBerechnen always runs here. Flag_BP is not preserved, and no Winkel1
                // test is made.
                A.CAD_Daten[A.FileNr][0].Rechteck =
                TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);

                // The window is drawn black at width 2, style 1, then the user's width and style
                // are restored and re-applied.
                OpenGL.glColor4f(0, 0, 0, 1);
                frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                frmMaster.CAD_Linienbreite = 2;
                frmMaster.CAD_Linienart = 1;

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_PlotfensterDraw(0);
                frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
            }
            else if (myMaster.btnCadBeschriftugMaxEz.Checked && frmMaster.CADValTemp.P1Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BESCHRIFTUNG_MAX_EZ_CAD)
            {
                // Labelling with one position, the same flow as the TEXT_CAD branch. An empty,
                // "X,Y" or comma-less position ends the call, and Z is forced to 0.
                if (frmMaster.GravurDialog_max_ez.txtPosition.Text == "X,Y" ||
                    frmMaster.GravurDialog_max_ez.txtPosition.Text == "")
                {
                    return;
                }

                split = convert.SplitString(frmMaster.GravurDialog_max_ez.txtPosition.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z = 0;
                }

                // Position goes into Rechteck.P1 and Origin, and the active plane into
                // ActiveCoord.
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Origin = frmMaster.CADValTemp.P1;

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                if (A.CAD_Daten[A.FileNr][0].GravurText.Text == "")
                {
                    // With DevFlagSchriftParameterErweitert the user's width and style are applied
                    // first, but style 1,5 replaces them two calls later, before the construction
                    // point is drawn.
                    if (A.DevFlagSchriftParameterErweitert)
                        Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                    Basics.Line_Set_Style(1, 5);
                    Transformation_Setzen(A.File_Data[A.FileNr].ActivePlane);
                    myMaster.OPGL_Konstruktionspunkt_zeichnen(A.CAD_Daten[A.FileNr][0]
                                          .Origin);
                    Transformation_Zuruecksetzen(A.File_Data[A.FileNr].ActivePlane);
                    Basics.Line_Set_Style(1, 1);
                }
                else
                {
                    // Text present: OPGL_OldGravurTextDraw draws it with the user's width and
                    // style.
                    OPGL_TempObjektcolor_Set(false, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_OldGravurTextDraw(0, A.OPGL_ActPlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if (myMaster.btnCADBeschriftungMaxMz.Checked && frmMaster.CADValTemp.P2Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.BESCHRIFTUNG_MAX_MZ_CAD)
            {
                // Multi-line labelling once P2 is fixed, or for a loaded BESCHRIFTUNG_MAX_MZ_CAD
                // part. An empty or "X,Y" position 1 ends the call.
                if (frmMaster.GravurDialog_max_mz.txtPosition1.Text == "X,Y" ||
                    frmMaster.GravurDialog_max_mz.txtPosition1.Text == "")
                {
                    return;
                }

                if (A.CAD_Daten[A.FileNr][0].GravurText.Text == "")
                {
                    // With empty text only the red frame is drawn, always at width 1 and style 7.
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                }
                else
                {
                    // With text present, width 1 and style 7 are forced for the frame only when
                    // DevFlagSchriftParameterErweitert is not set. Otherwise the frame keeps the
                    // user's values, which are still saved and restored.
                    OpenGL.glColor4f(1, 0, 0, 1);
                    frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                    frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                    if (!A.DevFlagSchriftParameterErweitert)
                    {
                        frmMaster.CAD_Linienbreite = 1;
                        frmMaster.CAD_Linienart = 7;
                    }

                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                    frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                    frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                    // ActiveCoord is set before the multi-line text is drawn with the user's
                    // style.
                    A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                    OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                    Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                    OPGL_OldGravurTextMultilineDraw(0, A.OPGL_ActPlane, false);
                    Basics.Line_Set_Style(1, 1);
                }
            }
            else if ((myMaster.btnCADBeschriftungMaxMz.Checked && frmMaster.CADValTemp.P1Ready &&
                      !frmMaster.CADValTemp.P2Ready)
                     ||
                     (myMaster.btnCADBeschriftungMaxMz.Checked &&
                      A.CAD_Daten[A.FileNr][0].Typ == FileVar.BESCHRIFTUNG_MAX_MZ_CAD)
                     ||
                     (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                      A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                      FileVar.BESCHRIFTUNG_MAX_MZ_CAD && frmMaster.GravurDialog_max_mz.txtPosition1.Text != "" &&
                      frmMaster.GravurDialog_max_mz.txtPosition2.Text != "")
                     || (myMaster.btnCADKnotenwerkzeug.Checked && frmMaster.CADValTemp.P1Ready &&
                         !frmMaster.CADValTemp.P2Ready &&
                         A.CAD_Daten[A.FileNr][0].Typ == FileVar.BESCHRIFTUNG_MAX_MZ_CAD))
            {
                // Multi-line labelling while P2 is open, with the same parsing as the
                // MULTILINETEXT_CAD branch. Z values come from fields 2 and 4 of
                // DialogZeichnungsteil, and the angle comes from txtWinkel.
                if (frmMaster.GravurDialog_max_mz.txtPosition1.Text == "X,Y" ||
                    frmMaster.GravurDialog_max_mz.txtPosition2.Text == "X,Y")
                {
                    return;
                }

                split = convert.SplitString(frmMaster.GravurDialog_max_mz.txtPosition1.Text, ',');
                if (split.Length == 1)
                {
                    return;
                }
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                    frmMaster.CADValTemp.P1.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor2.Text);
                }

                split =
                convert.SplitString(frmMaster.GravurDialog_max_mz.txtPosition2.Text, ',');
                frmMaster.CADValTemp.P2.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                if (split.Length > 1)
                {
                    frmMaster.CADValTemp.P2.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                }
                frmMaster.CADValTemp.P2.Z = convert.StringToDouble(frmMaster.DialogZeichnungsteil.txtObjekteditor4.Text);

                if (frmMaster.GravurDialog_max_mz.txtWinkel.Text != "w" && frmMaster.GravurDialog_max_mz.txtWinkel.Text != "")
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = convert.StringToDouble(frmMaster.GravurDialog_max_mz.txtWinkel.Text);
                }
                else
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck.GradWinkel = 0.0F;
                }

                A.CAD_Daten[A.FileNr][0].Rechteck.P1.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P1.Z = (float)frmMaster.CADValTemp.P1.Z;

                A.CAD_Daten[A.FileNr][0].Rechteck.P2.X = (float)frmMaster.CADValTemp.P2.X;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Y = (float)frmMaster.CADValTemp.P2.Y;
                A.CAD_Daten[A.FileNr][0].Rechteck.P2.Z = (float)frmMaster.CADValTemp.P2.Z;

                // RechteckBerechnen runs only for Winkel1 exactly 0 or Math.PI. Flag_BP is not
                // saved around it.
                if (A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == 0 || A.CAD_Daten[A.FileNr][0].Rechteck.Winkel1 == Math.PI)
                {
                    A.CAD_Daten[A.FileNr][0].Rechteck =
                        TrigonometrieGeometrie.RechteckBerechnen(A.CAD_Daten[A.FileNr][0].Rechteck);
                }

                A.CAD_Daten[A.FileNr][0].ActiveCoord = A.OPGL_ActPlane;

                A.CAD_Daten[A.FileNr][0].Technologie.Startwert = 0;

                OPGL_TempObjektcolor_Set(false, 0, A.OPGL_ActPlane, 1.0F);
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);

                // The red frame uses width 1, style 7 only without
                // DevFlagSchriftParameterErweitert, and the saved user values are restored in both
                // cases.
                OpenGL.glColor4f(1, 0, 0, 1);
                frmMaster.LastCAD_Linienbreite = frmMaster.CAD_Linienbreite;
                frmMaster.LastCAD_Linienart = frmMaster.CAD_Linienart;
                if (!A.DevFlagSchriftParameterErweitert)
                {
                    frmMaster.CAD_Linienbreite = 1;
                    frmMaster.CAD_Linienart = 7;
                }

                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
                OPGL_RechteckDraw(0, A.OPGL_ActPlane, false);
                frmMaster.CAD_Linienbreite = frmMaster.LastCAD_Linienbreite;
                frmMaster.CAD_Linienart = frmMaster.LastCAD_Linienart;
                Basics.Line_Set_Style(frmMaster.CAD_Linienbreite, frmMaster.CAD_Linienart);
            }
            else if (myMaster.btnCAD_NCpunkt.Checked && frmMaster.CADValTemp.P1Ready
                     ||
                     frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 &&
                     A.CAD_Daten[A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ ==
                     FileVar.NCPUNKT_CAD)
            {
                // NC point. OPGL_TempObjektcolor_Set gets true as its first argument, the only
                // such call in this method. Milling modes read txtPositionXY as "X,Y" and
                // txtPositionZ as Z, and a txtPositionXY without a comma ends the call.
                OPGL_TempObjektcolor_Set(true, 0, A.File_Data[A.FileNr].ActivePlane, 1.0F);
                if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_P ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_PN ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WZ ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_OXY ||
                    A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_CNC)
                {
                    split =
                    convert.SplitString(frmMaster.DialogNCpunkt.txtPositionXY.Text, ',');
                    if (split.Length == 1)
                    {
                        return;
                    }
                    if (split.Length > 1)
                    {
                        frmMaster.CADValTemp.P1.X = convert.StringToDouble(split[0]) + frmMaster.ZeichBezugX;
                        frmMaster.CADValTemp.P1.Y = convert.StringToDouble(split[1]) + frmMaster.ZeichBezugY;
                        frmMaster.CADValTemp.P1.Z =
                        convert.StringToDouble(frmMaster.DialogNCpunkt.txtPositionZ.Text);
                    }
                }
                else if (A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_Drehen ||
                         A.File_Data[A.FileNr].Betriebsmode == FileVar.BETRIEB_WEDM)
                {
                    // Turning modes swap the roles: X comes from txtPositionZ and Y from half of
                    // txtPositionXY. The letters "Z" and "D" stop the call, and Z is not read.
                    if (frmMaster.DialogNCpunkt.txtPositionZ.Text == "Z" ||
                        frmMaster.DialogNCpunkt.txtPositionXY.Text == "D")
                    {
                        return;
                    }

                    frmMaster.CADValTemp.P1.X = convert.StringToDouble(frmMaster.DialogNCpunkt.txtPositionZ.Text) + frmMaster.ZeichBezugX;
                    frmMaster.CADValTemp.P1.Y = convert.StringToDouble(frmMaster.DialogNCpunkt.txtPositionXY.Text) / 2.0f + frmMaster.ZeichBezugY;
                }

                // The point goes into slot 0's Punkt and is drawn with style 1,1 before and after.
                A.CAD_Daten[A.FileNr][0].Punkt.X = (float)frmMaster.CADValTemp.P1.X;
                A.CAD_Daten[A.FileNr][0].Punkt.Y = (float)frmMaster.CADValTemp.P1.Y;
                A.CAD_Daten[A.FileNr][0].Punkt.Z = (float)frmMaster.CADValTemp.P1.Z;

                Basics.Line_Set_Style(1, 1);
                OPGL_CNCpunktDraw(0, A.File_Data[A.FileNr].ActivePlane, false);
                Basics.Line_Set_Style(1, 1);
            }
        }
    }
}
