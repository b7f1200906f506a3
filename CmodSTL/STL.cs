/*
 * Reads, writes, queries and reshapes triangle meshes kept in the shared arrays DAT.A.STL[FileNr],
 * whose first DAT.A.STL_Count[FileNr] entries are the live triangles, each with three vertices, a
 * normal and a Visible flag. GetSTLTyp tells which of the two loaders fits a file; both loaders
 * append after the current count, and SaveSTLTemp writes a range out with the keywords the ASCII
 * loader looks for. Height lookups solve a triangle's plane over XY for Z, and the search first
 * filters triangles with a bounding-box test and an edge-side test. The shift, rotate and scale
 * helpers act on an index range; those taking a CAD_DATEN or STL record compare the requested
 * value with a stored IST value, apply only the difference and then store the request.
 * DreheSTLKoerper instead builds 4x4 matrices and their inverses, so the second
 * STLKoerperZuruecksetzen overload can undo it with the matrices the caller keeps.
 */
using System;
using System.Globalization;
using System.IO;
using STRUDAT;

namespace CmodSTL {
    public class STL {
        /// <summary>
        /// Describes the triangle's plane in parametric form: SV is vertex P1, V1 runs from P1 to
        /// P2 and V2 from P1 to P3, so each point of the plane is SV + u*V1 + v*V2, and u, v &gt;=
        /// 0 with u + v &lt;= 1 lies on the triangle itself. Both height routines below solve this
        /// form for u and v. DreieckNummer and FileNr are used unchecked as array indices.
        /// </summary>
        public static Strukturen.EBENE STL_BerechneEbene(int DreieckNummer, int FileNr) {
            Strukturen.EBENE ebene;
            ebene = default(Strukturen.EBENE);
            ebene.SV.X = DAT.A.STL[FileNr][DreieckNummer].P1.x;
            ebene.SV.Y = DAT.A.STL[FileNr][DreieckNummer].P1.y;
            ebene.SV.Z = DAT.A.STL[FileNr][DreieckNummer].P1.z;
            ebene.V1.X = DAT.A.STL[FileNr][DreieckNummer].P2.x - DAT.A.STL[FileNr][DreieckNummer].P1.x;
            ebene.V1.Y = DAT.A.STL[FileNr][DreieckNummer].P2.y - DAT.A.STL[FileNr][DreieckNummer].P1.y;
            ebene.V1.Z = DAT.A.STL[FileNr][DreieckNummer].P2.z - DAT.A.STL[FileNr][DreieckNummer].P1.z;
            ebene.V2.X = DAT.A.STL[FileNr][DreieckNummer].P3.x - DAT.A.STL[FileNr][DreieckNummer].P1.x;
            ebene.V2.Y = DAT.A.STL[FileNr][DreieckNummer].P3.y - DAT.A.STL[FileNr][DreieckNummer].P1.y;
            ebene.V2.Z = DAT.A.STL[FileNr][DreieckNummer].P3.z - DAT.A.STL[FileNr][DreieckNummer].P1.z;
            return ebene;
        }

        /// <summary>
        /// Returns the index of the highest triangle of slot FileNr lying over the point (PosX,
        /// PosY), or -1 when none qualifies. The height of each candidate is solved from its plane
        /// exactly as in STL_berechne_Z_Value_Dreieck_zu_XY. Because maxZ starts at 0, a triangle
        /// is only taken when its height at the point is above zero, so a mesh lying wholly at or
        /// below Z = 0 yields -1.
        /// </summary>
        public static int STL_Suche_Dreieck_zu_XY(double PosX, double PosY, int FileNr) {
            int indexOfMaxZ = -1;
            double triangleZ = 0.0;
            double maxZ = 0.0;
            double fallbackU = 0.0;
            double fallbackV = 0.0;
            // Triangles 0 up to STL_Count[FileNr] are scanned whether Visible is set or not.
            for (int i = 0; i < DAT.A.STL_Count[FileNr]; i++) {
                // A triangle is skipped unless both the edge-side test and the bounding-box test
                // accept the point; both count a point on an edge or corner as inside.
                if (!STL_PunktImDreieck(i, PosX, PosY, FileNr) || !STL_Pruefe_ob_Punkt_im_Dreieck_moeglich(i, PosX, PosY, FileNr)) {
                    continue;
                }
                Strukturen.EBENE ebene = STL_BerechneEbene(i, FileNr);
                // u and v solve SV + u*V1 + v*V2 = (PosX, PosY) in X and Y alone by Cramer's rule;
                // the two denominators are the same determinant with opposite signs. Example: P1
                // (0,0,1), P2 (2,0,1), P3 (0,2,3) at (1,1) give V1 (2,0,0), V2 (0,2,2), u = 2/4 =
                // 0.5 and v = -2/-4 = 0.5.
                fallbackU = (PosX * ebene.V2.Y - ebene.SV.X * ebene.V2.Y - (PosY * ebene.V2.X - ebene.SV.Y * ebene.V2.X)) /
                             (ebene.V1.X * ebene.V2.Y - ebene.V1.Y * ebene.V2.X);
                fallbackV = (PosX * ebene.V1.Y - ebene.SV.X * ebene.V1.Y - (PosY * ebene.V1.X - ebene.SV.Y * ebene.V1.X)) /
                             (ebene.V2.X * ebene.V1.Y - ebene.V2.Y * ebene.V1.X);
                // Z follows from the same u and v applied to the Z components; in the example 1 +
                // 0.5*0 + 0.5*2 = 2.
                triangleZ = ebene.SV.Z + fallbackU * ebene.V1.Z + fallbackV * ebene.V2.Z;
                // Only a strictly greater height replaces the current best, so on equal heights
                // the triangle found first is kept.
                if (!(triangleZ > maxZ)) {
                    continue;
                }
                indexOfMaxZ = i;
                maxZ = triangleZ;
            }
            return indexOfMaxZ;
        }

        /// <summary>
        /// Gives the height of the given triangle's plane at (PosX, PosY) with the same solution as
        /// STL_Suche_Dreieck_zu_XY. No inside test is made here, so for a point outside the
        /// triangle the plane is extended and the result can lie beyond all three vertex heights.
        /// </summary>
        public static double STL_berechne_Z_Value_Dreieck_zu_XY(int Dreiecknummer, double PosX, double PosY, int FileNr) {
            double fallbackU = 0.0;
            double fallbackV = 0.0;
            Strukturen.EBENE ebene = STL_BerechneEbene(Dreiecknummer, FileNr);
            fallbackU = (PosX * ebene.V2.Y - ebene.SV.X * ebene.V2.Y - (PosY * ebene.V2.X - ebene.SV.Y * ebene.V2.X)) /
                         (ebene.V1.X * ebene.V2.Y - ebene.V1.Y * ebene.V2.X);
            fallbackV = (PosX * ebene.V1.Y - ebene.SV.X * ebene.V1.Y - (PosY * ebene.V1.X - ebene.SV.Y * ebene.V1.X)) /
                         (ebene.V2.X * ebene.V1.Y - ebene.V2.Y * ebene.V1.X);
            return ebene.SV.Z + fallbackU * ebene.V1.Z + fallbackV * ebene.V2.Z;
        }

        /// <summary>
        /// Tests in XY alone whether (SPX, SPY) lies in the triangle, ignoring Z. For each edge the
        /// line through its two vertices is evaluated at the opposite vertex and at the point; a
        /// product of the two that is &gt;= 0 means both lie on the same side or the point is on
        /// the line, so edges and corners count as inside. Vertex order and winding do not matter,
        /// since each edge is compared with its own opposite vertex.
        /// </summary>
        public static bool STL_PunktImDreieck(Strukturen.DREIECK Dreieck, double SPX, double SPY) {
            // dy12 and dx21 give the line through P1 and P2 as dy12*(X - P1.X) + dx21*(Y - P1.Y),
            // which is zero at both vertices; the other pairs do the same for the edges P2-P3 and
            // P3-P1.
            double dy12 = Dreieck.P1.Y - Dreieck.P2.Y;
            double dy23 = Dreieck.P2.Y - Dreieck.P3.Y;
            double dy31 = Dreieck.P3.Y - Dreieck.P1.Y;
            double dx32 = Dreieck.P3.X - Dreieck.P2.X;
            double dx21 = Dreieck.P2.X - Dreieck.P1.X;
            double dx13 = Dreieck.P1.X - Dreieck.P3.X;
            // Edge P1-P2 against P3. Example: P1 (0,0), P2 (4,0), P3 (0,4) and the point (1,1)
            // give 16 for P3 and 4 for the point, product 64, which passes.
            if (!((dy12 * (Dreieck.P3.X - Dreieck.P1.X) + dx21 * dy31) * (dy12 * (SPX - Dreieck.P1.X) + dx21 * (SPY - Dreieck.P1.Y)) >= 0.0)) {
                return false;
            }
            // Edge P2-P3 against P1. With the same triangle the point (5,5) gives 16 for P1 but -4
            // - 20 = -24 for the point, a negative product, so the point is outside.
            if (!((dy23 * (Dreieck.P1.X - Dreieck.P2.X) + dx32 * dy12) * (dy23 * (SPX - Dreieck.P2.X) + dx32 * (SPY - Dreieck.P2.Y)) >= 0.0)) {
                return false;
            }
            // Edge P3-P1 against P2; the early returns let the first failing edge end the test.
            if (!((dy31 * (Dreieck.P2.X - Dreieck.P3.X) + dx13 * dy23) * (dy31 * (SPX - Dreieck.P3.X) + dx13 * (SPY - Dreieck.P3.Y)) >= 0.0)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same edge-side test as the overload above, but reading triangle Nummer of slot FileNr
        /// straight from DAT.A.STL through its lowercase x and y fields instead of taking a
        /// DREIECK. This is the form STL_Suche_Dreieck_zu_XY calls, and its three edge checks match
        /// those of the DREIECK overload and of PunktInKontur one for one.
        /// </summary>
        public static bool STL_PunktImDreieck(int Nummer, double SPX, double SPY, int FileNr) {
            double dy12 = DAT.A.STL[FileNr][Nummer].P1.y - DAT.A.STL[FileNr][Nummer].P2.y;
            double dy23 = DAT.A.STL[FileNr][Nummer].P2.y - DAT.A.STL[FileNr][Nummer].P3.y;
            double dy31 = DAT.A.STL[FileNr][Nummer].P3.y - DAT.A.STL[FileNr][Nummer].P1.y;
            double dx32 = DAT.A.STL[FileNr][Nummer].P3.x - DAT.A.STL[FileNr][Nummer].P2.x;
            double dx21 = DAT.A.STL[FileNr][Nummer].P2.x - DAT.A.STL[FileNr][Nummer].P1.x;
            double dx13 = DAT.A.STL[FileNr][Nummer].P1.x - DAT.A.STL[FileNr][Nummer].P3.x;
            if (!((dy12 * (DAT.A.STL[FileNr][Nummer].P3.x - DAT.A.STL[FileNr][Nummer].P1.x) + dx21 * dy31) * (dy12 * (SPX - DAT.A.STL[FileNr][Nummer].P1.x) + dx21 * (SPY - DAT.A.STL[FileNr][Nummer].P1.y)) >= 0.0)) {
                return false;
            }
            if (!((dy23 * (DAT.A.STL[FileNr][Nummer].P1.x - DAT.A.STL[FileNr][Nummer].P2.x) + dx32 * dy12) * (dy23 * (SPX - DAT.A.STL[FileNr][Nummer].P2.x) + dx32 * (SPY - DAT.A.STL[FileNr][Nummer].P2.y)) >= 0.0)) {
                return false;
            }
            if (!((dy31 * (DAT.A.STL[FileNr][Nummer].P2.x - DAT.A.STL[FileNr][Nummer].P3.x) + dx13 * dy23) * (dy31 * (SPX - DAT.A.STL[FileNr][Nummer].P3.x) + dx13 * (SPY - DAT.A.STL[FileNr][Nummer].P3.y)) >= 0.0)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides triangles lying wholly outside the Z band [MinZ, MaxZ] and clamps the vertices of
        /// all others into it. The clamping overwrites the stored coordinates, so a later call with
        /// a wider band cannot bring back the heights cut off here, and each triangle not wholly
        /// outside is set visible again even if it was hidden before.
        /// </summary>
        public static int STL_Begrenzung_Z(float MinZ, float MaxZ, int FileNr) {
            int result = -1;
            for (int i = 0; i < DAT.A.STL_Count[FileNr]; i++) {
                // A triangle is hidden only when all three vertices lie strictly above MaxZ, or
                // all three strictly below MinZ; one vertex inside the band or on a limit keeps
                // it.
                if (DAT.A.STL[FileNr][i].P1.z > MaxZ && DAT.A.STL[FileNr][i].P2.z > MaxZ && DAT.A.STL[FileNr][i].P3.z > MaxZ) {
                    DAT.A.STL[FileNr][i].Visible = false;
                } else if (DAT.A.STL[FileNr][i].P1.z < MinZ && DAT.A.STL[FileNr][i].P2.z < MinZ && DAT.A.STL[FileNr][i].P3.z < MinZ) {
                    DAT.A.STL[FileNr][i].Visible = false;
                } else {
                    DAT.A.STL[FileNr][i].Visible = true;
                }
                if (DAT.A.STL[FileNr][i].Visible) {
                    // Example with MinZ 0 and MaxZ 10: vertex heights 12, 5 and -3 keep the
                    // triangle visible and become 10, 5 and 0, flattening the parts beyond the
                    // band onto the limits.
                    if (DAT.A.STL[FileNr][i].P1.z > MaxZ) {
                        DAT.A.STL[FileNr][i].P1.z = MaxZ;
                    }
                    if (DAT.A.STL[FileNr][i].P2.z > MaxZ) {
                        DAT.A.STL[FileNr][i].P2.z = MaxZ;
                    }
                    if (DAT.A.STL[FileNr][i].P3.z > MaxZ) {
                        DAT.A.STL[FileNr][i].P3.z = MaxZ;
                    }
                    if (DAT.A.STL[FileNr][i].P1.z < MinZ) {
                        DAT.A.STL[FileNr][i].P1.z = MinZ;
                    }
                    if (DAT.A.STL[FileNr][i].P2.z < MinZ) {
                        DAT.A.STL[FileNr][i].P2.z = MinZ;
                    }
                    if (DAT.A.STL[FileNr][i].P3.z < MinZ) {
                        DAT.A.STL[FileNr][i].P3.z = MinZ;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Quick pre-check for the point tests: returns false when all three vertices lie strictly
        /// on one side of SPX in X or of SPY in Y, that is, when the point is outside the
        /// triangle's axis-aligned box in XY. A point on the box boundary passes, and passing does
        /// not mean the point is inside the triangle.
        /// </summary>
        public static bool STL_Pruefe_ob_Punkt_im_Dreieck_moeglich(int Dreieck_Nr, double SPX, double SPY, int FileNr) {
            bool result = true;
            if (DAT.A.STL[FileNr][Dreieck_Nr].P1.x > SPX && DAT.A.STL[FileNr][Dreieck_Nr].P2.x > SPX && DAT.A.STL[FileNr][Dreieck_Nr].P3.x > SPX) {
                return false;
            }
            if (DAT.A.STL[FileNr][Dreieck_Nr].P1.x < SPX && DAT.A.STL[FileNr][Dreieck_Nr].P2.x < SPX && DAT.A.STL[FileNr][Dreieck_Nr].P3.x < SPX) {
                return false;
            }
            if (DAT.A.STL[FileNr][Dreieck_Nr].P1.y > SPY && DAT.A.STL[FileNr][Dreieck_Nr].P2.y > SPY && DAT.A.STL[FileNr][Dreieck_Nr].P3.y > SPY) {
                return false;
            }
            if (DAT.A.STL[FileNr][Dreieck_Nr].P1.y < SPY && DAT.A.STL[FileNr][Dreieck_Nr].P2.y < SPY && DAT.A.STL[FileNr][Dreieck_Nr].P3.y < SPY) {
                return false;
            }
            return result;
        }

        public static void Werkstueckabmessungen_STL_global_setzen() {
        }

        public static void STL_Daten_Skalieren(int Startindex, int Endindex, float SkalX, float SkalY, float SkalZ, int FileNr) {
        }

        /// <summary>
        /// Shifts the triangles from STL.Startindex up to but excluding STL.Endindex of slot
        /// FileNr. MoveX, MoveY and MoveZ are targets, not steps: the shift applied is the
        /// difference to the STL_Verschieben_IST values of the passed record, which are then set to
        /// the targets. Example: IST_X 5 and MoveX 8 move every X by 3. Normals are untouched, as a
        /// shift does not change a direction.
        /// </summary>
        public static void STL_Daten_Verschieben(Strukturen.STL STL, float MoveX, float MoveY, float MoveZ, int FileNr) {
            // The range is clamped to the stored triangles before the loop: a negative start
            // becomes 0 and an end past the count becomes the count; a start at or past the end
            // leaves the data unchanged.
            if (STL.Startindex < 0) {
                STL.Startindex = 0;
            }
            if (STL.Endindex > DAT.A.STL_Count[FileNr]) {
                STL.Endindex = DAT.A.STL_Count[FileNr];
            }
            // Each IST value is read before it is replaced, so the delta is taken against the
            // previous target.
            float deltaX = MoveX - STL.STL_Verschieben_IST_X;
            STL.STL_Verschieben_IST_X = MoveX;
            float deltaY = MoveY - STL.STL_Verschieben_IST_Y;
            STL.STL_Verschieben_IST_Y = MoveY;
            float deltaZ = MoveZ - STL.STL_Verschieben_IST_Z;
            STL.STL_Verschieben_IST_Z = MoveZ;
            for (int i = STL.Startindex; i < STL.Endindex; i++) {
                DAT.A.STL[FileNr][i].P1.x += deltaX;
                DAT.A.STL[FileNr][i].P2.x += deltaX;
                DAT.A.STL[FileNr][i].P3.x += deltaX;
                DAT.A.STL[FileNr][i].P1.y += deltaY;
                DAT.A.STL[FileNr][i].P2.y += deltaY;
                DAT.A.STL[FileNr][i].P3.y += deltaY;
                DAT.A.STL[FileNr][i].P1.z += deltaZ;
                DAT.A.STL[FileNr][i].P2.z += deltaZ;
                DAT.A.STL[FileNr][i].P3.z += deltaZ;
            }
        }

        /// <summary>
        /// Turns one point by Drehwinkel degrees about an axis through Drehpunkt parallel to X, Y
        /// or Z: the pivot is subtracted, the plane rotation applied and the pivot added back. Only
        /// the first set flag in the order X, Y, Z is used, so several flags do not combine; with
        /// no flag set the result is the zero point, not the input.
        /// </summary>
        public static Strukturen.PUNKT_FLOAT_XYZ Punkt_Drehen(Strukturen.PUNKT_FLOAT_XYZ Daten_Punkt, double Drehwinkel, bool X_Achse_rot, bool Y_Achse_rot, bool Z_Achse_rot, Strukturen.PUNKT_FLOAT_XYZ Drehpunkt) {
            Strukturen.PUNKT_FLOAT_XYZ result = default(Strukturen.PUNKT_FLOAT_XYZ);
            Daten_Punkt.x -= Drehpunkt.x;
            Daten_Punkt.y -= Drehpunkt.y;
            Daten_Punkt.z -= Drehpunkt.z;
            if (X_Achse_rot) {
                result.x = Daten_Punkt.x;
                // About X the turn runs from Y toward Z, so 90 degrees takes (0,1,0) to about
                // (0,0,1); the cosine of 90 degrees leaves a tiny remainder rather than an exact
                // zero.
                result.y = (float)(Math.Cos(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.y - Math.Sin(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.z);
                result.z = (float)(Math.Sin(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.y + Math.Cos(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.z);
                result.x += Drehpunkt.x;
                result.y += Drehpunkt.y;
                result.z += Drehpunkt.z;
                return result;
            }
            if (Y_Achse_rot) {
                // About Y the turn runs from X toward Z: x' = cos*x - sin*z and z' = sin*x +
                // cos*z, so 90 degrees takes (1,0,0) to about (0,0,1).
                result.x = (float)(Math.Cos(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.x - Math.Sin(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.z);
                result.y = Daten_Punkt.y;
                result.z = (float)(Math.Sin(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.x + Math.Cos(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.z);
                result.x += Drehpunkt.x;
                result.y += Drehpunkt.y;
                result.z += Drehpunkt.z;
                return result;
            }
            if (Z_Achse_rot) {
                // About Z the turn runs from X toward Y, so 90 degrees takes (1,0,0) to about
                // (0,1,0).
                result.x = (float)(Math.Cos(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.x - Math.Sin(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.y);
                result.y = (float)(Math.Sin(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.x + Math.Cos(Drehwinkel * Math.PI / 180.0) * (double)Daten_Punkt.y);
                result.z = Daten_Punkt.z;
                result.x += Drehpunkt.x;
                result.y += Drehpunkt.y;
                result.z += Drehpunkt.z;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Rotates the vertices of triangles Startindex up to but excluding Endindex of slot FileNr
        /// about Drehpunkt, and their normals about the origin, through Punkt_Drehen. Each set flag
        /// applies a full turn by Drehwinkel in the fixed order X, then Y, then Z, so setting X and
        /// Z turns every vertex about X and the result again about Z by the same angle. Each vertex
        /// is written back before the next axis reads it.
        /// </summary>
        public static void STL_Daten_Rotieren(int Startindex, int Endindex, double Drehwinkel, bool X_Achse_rot, bool Y_Achse_rot, bool Z_Achse_rot, Strukturen.PUNKT_FLOAT_XYZ Drehpunkt, bool WerkstueckAendern, int FileNr) {
            Strukturen.PUNKT_FLOAT_XYZ werkstueckMin = default(Strukturen.PUNKT_FLOAT_XYZ);
            Strukturen.PUNKT_FLOAT_XYZ werkstueckMax = default(Strukturen.PUNKT_FLOAT_XYZ);
            werkstueckMin.x = (float)DAT.A.Werkstueckabmessungen[FileNr].X_min;
            werkstueckMin.y = (float)DAT.A.Werkstueckabmessungen[FileNr].Y_min;
            werkstueckMin.z = (float)DAT.A.Werkstueckabmessungen[FileNr].Z_min;
            werkstueckMax.x = (float)DAT.A.Werkstueckabmessungen[FileNr].X_max;
            werkstueckMax.y = (float)DAT.A.Werkstueckabmessungen[FileNr].Y_max;
            werkstueckMax.z = (float)DAT.A.Werkstueckabmessungen[FileNr].Z_max;
            // Clamped like the other range routines: a negative start becomes 0 and an end beyond
            // STL_Count becomes the count.
            if (Startindex < 0) {
                Startindex = 0;
            }
            if (Endindex > DAT.A.STL_Count[FileNr]) {
                Endindex = DAT.A.STL_Count[FileNr];
            }
            for (int i = Startindex; i < Endindex; i++) {
                if (X_Achse_rot) {
                    DAT.A.STL[FileNr][i].P1 = Punkt_Drehen(DAT.A.STL[FileNr][i].P1, Drehwinkel, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, Drehpunkt);
                    DAT.A.STL[FileNr][i].P2 = Punkt_Drehen(DAT.A.STL[FileNr][i].P2, Drehwinkel, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, Drehpunkt);
                    DAT.A.STL[FileNr][i].P3 = Punkt_Drehen(DAT.A.STL[FileNr][i].P3, Drehwinkel, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, Drehpunkt);
                    // The normal goes through the same call, but about the origin, because it is a direction.
                    DAT.A.STL[FileNr][i].NV = Punkt_Drehen(DAT.A.STL[FileNr][i].NV, Drehwinkel, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, default(Strukturen.PUNKT_FLOAT_XYZ));
                }
                if (Y_Achse_rot) {
                    DAT.A.STL[FileNr][i].P1 = Punkt_Drehen(DAT.A.STL[FileNr][i].P1, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, Drehpunkt);
                    DAT.A.STL[FileNr][i].P2 = Punkt_Drehen(DAT.A.STL[FileNr][i].P2, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, Drehpunkt);
                    DAT.A.STL[FileNr][i].P3 = Punkt_Drehen(DAT.A.STL[FileNr][i].P3, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, Drehpunkt);
                    DAT.A.STL[FileNr][i].NV = Punkt_Drehen(DAT.A.STL[FileNr][i].NV, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, default(Strukturen.PUNKT_FLOAT_XYZ));
                }
                if (Z_Achse_rot) {
                    DAT.A.STL[FileNr][i].P1 = Punkt_Drehen(DAT.A.STL[FileNr][i].P1, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, Drehpunkt);
                    DAT.A.STL[FileNr][i].P2 = Punkt_Drehen(DAT.A.STL[FileNr][i].P2, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, Drehpunkt);
                    DAT.A.STL[FileNr][i].P3 = Punkt_Drehen(DAT.A.STL[FileNr][i].P3, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, Drehpunkt);
                    DAT.A.STL[FileNr][i].NV = Punkt_Drehen(DAT.A.STL[FileNr][i].NV, Drehwinkel, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, default(Strukturen.PUNKT_FLOAT_XYZ));
                }
            }
        }

        /// <summary>
        /// Widens the stored workpiece extent so that it holds every vertex of the triangles
        /// Startindex up to but excluding Endindex of slot FileNr. It only grows the six bounds and
        /// never resets them, so a seed of zero keeps zero inside the result and the caller must
        /// seed them beforehand. The extent written is the entry of DAT.A.FileNr, while the
        /// triangles come from the FileNr argument.
        /// </summary>
        public static void STL_Daten_Abmessungen_ermitteln(int Startindex, int Endindex, int FileNr) {
            if (Startindex < 0) {
                Startindex = 0;
            }
            if (Endindex > DAT.A.STL_Count[FileNr]) {
                Endindex = DAT.A.STL_Count[FileNr];
            }
            for (int i = Startindex; i < Endindex; i++) {
                // The eighteen checks per triangle are independent of one another, so the order of
                // the vertices and of the checks does not change the result.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min > (double)DAT.A.STL[FileNr][i].P1.x) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = DAT.A.STL[FileNr][i].P1.x;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max < (double)DAT.A.STL[FileNr][i].P1.x) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = DAT.A.STL[FileNr][i].P1.x;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min > (double)DAT.A.STL[FileNr][i].P2.x) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = DAT.A.STL[FileNr][i].P2.x;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max < (double)DAT.A.STL[FileNr][i].P2.x) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = DAT.A.STL[FileNr][i].P2.x;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min > (double)DAT.A.STL[FileNr][i].P3.x) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = DAT.A.STL[FileNr][i].P3.x;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max < (double)DAT.A.STL[FileNr][i].P3.x) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = DAT.A.STL[FileNr][i].P3.x;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min > (double)DAT.A.STL[FileNr][i].P1.y) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = DAT.A.STL[FileNr][i].P1.y;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max < (double)DAT.A.STL[FileNr][i].P1.y) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = DAT.A.STL[FileNr][i].P1.y;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min > (double)DAT.A.STL[FileNr][i].P2.y) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = DAT.A.STL[FileNr][i].P2.y;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max < (double)DAT.A.STL[FileNr][i].P2.y) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = DAT.A.STL[FileNr][i].P2.y;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min > (double)DAT.A.STL[FileNr][i].P3.y) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = DAT.A.STL[FileNr][i].P3.y;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max < (double)DAT.A.STL[FileNr][i].P3.y) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = DAT.A.STL[FileNr][i].P3.y;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min > (double)DAT.A.STL[FileNr][i].P1.z) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = DAT.A.STL[FileNr][i].P1.z;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max < (double)DAT.A.STL[FileNr][i].P1.z) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = DAT.A.STL[FileNr][i].P1.z;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min > (double)DAT.A.STL[FileNr][i].P2.z) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = DAT.A.STL[FileNr][i].P2.z;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max < (double)DAT.A.STL[FileNr][i].P2.z) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = DAT.A.STL[FileNr][i].P2.z;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min > (double)DAT.A.STL[FileNr][i].P3.z) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = DAT.A.STL[FileNr][i].P3.z;
                }
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max < (double)DAT.A.STL[FileNr][i].P3.z) {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = DAT.A.STL[FileNr][i].P3.z;
                }
            }
        }

        /// <summary>
        /// Instance form of the indexed STL_PunktImDreieck: the same three edge-side products,
        /// joined with &amp;&amp; so the first failing edge ends the test, with points on an edge
        /// or corner counting as inside. It reads no state of the instance, only the shared
        /// triangle arrays.
        /// </summary>
        public bool PunktInKontur(int Nummer, double SPX, double SPY, int FileNr) {
            double dy12 = DAT.A.STL[FileNr][Nummer].P1.y - DAT.A.STL[FileNr][Nummer].P2.y;
            double dy23 = DAT.A.STL[FileNr][Nummer].P2.y - DAT.A.STL[FileNr][Nummer].P3.y;
            double dy31 = DAT.A.STL[FileNr][Nummer].P3.y - DAT.A.STL[FileNr][Nummer].P1.y;
            double dx32 = DAT.A.STL[FileNr][Nummer].P3.x - DAT.A.STL[FileNr][Nummer].P2.x;
            double dx21 = DAT.A.STL[FileNr][Nummer].P2.x - DAT.A.STL[FileNr][Nummer].P1.x;
            double dx13 = DAT.A.STL[FileNr][Nummer].P1.x - DAT.A.STL[FileNr][Nummer].P3.x;
            if ((dy12 * (DAT.A.STL[FileNr][Nummer].P3.x - DAT.A.STL[FileNr][Nummer].P1.x) + dx21 * dy31) * (dy12 * (SPX - DAT.A.STL[FileNr][Nummer].P1.x) + dx21 * (SPY - DAT.A.STL[FileNr][Nummer].P1.y)) >= 0.0 && (dy23 * (DAT.A.STL[FileNr][Nummer].P1.x - DAT.A.STL[FileNr][Nummer].P2.x) + dx32 * dy12) * (dy23 * (SPX - DAT.A.STL[FileNr][Nummer].P2.x) + dx32 * (SPY - DAT.A.STL[FileNr][Nummer].P2.y)) >= 0.0 && (dy31 * (DAT.A.STL[FileNr][Nummer].P2.x - DAT.A.STL[FileNr][Nummer].P3.x) + dx13 * dy23) * (dy31 * (SPX - DAT.A.STL[FileNr][Nummer].P3.x) + dx13 * (SPY - DAT.A.STL[FileNr][Nummer].P3.y)) >= 0.0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tells the STL encoding of a file: 1 when one of its first eleven lines, trimmed, starts
        /// with FACET NORMAL in any letter case; otherwise 2 when the binary layout fits the file
        /// length exactly; otherwise 0. The text check runs first, and the file is opened a second
        /// time as bytes only when it finds nothing.
        /// </summary>
        public static int GetSTLTyp(string STLDateiName) {
            int typ = 0;
            string text = "";
            FileStream fileStream = new FileStream(STLDateiName, FileMode.Open, FileAccess.Read);
            StreamReader streamReader = new StreamReader(fileStream);
            try {
                // i runs from 0 to 10, eleven lines. A file with fewer lines makes ReadLine return
                // null, Trim then throws, and the catch ends the search with typ still 0, handing
                // over to the binary check.
                for (int i = 0; i <= 10; i++) {
                    text = streamReader.ReadLine();
                    text = text.Trim();
                    if (KOSY_UTILS.StringUtils.Left(text, 12).ToUpper() == "FACET NORMAL") {
                        typ = 1;
                        streamReader.Close();
                        fileStream.Close();
                        break;
                    }
                }
            } catch {
                streamReader.Close();
                fileStream.Close();
            }
            streamReader.Close();
            fileStream.Close();
            // typ is still 0 here when no FACET NORMAL line turned up or reading the text failed.
            if (typ == 0) {
                byte byte0 = 0;
                byte byte1 = 0;
                byte byte2 = 0;
                byte byte3 = 0;
                long dateiLaenge = 0L;
                FileStream fileStream2 = new FileStream(STLDateiName, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(fileStream2);
                dateiLaenge = fileStream2.Length;
                // ReadBytes(84) takes the 80-byte header and the four count bytes in one read.
                byte[] header = binaryReader.ReadBytes(84);
                byte0 = header[80];
                byte1 = header[81];
                byte2 = header[82];
                byte3 = header[83];
                // Bytes 80 to 83 hold the triangle count, least significant byte first, as binary
                // STL stores it; for example header[80] = 44 and header[81] = 1 with the others 0
                // give 1*256 + 44 = 300.
                long anzahlDreiecke = byte3 * 16777216 + byte2 * 65536 + byte1 * 256 + byte0;
                // Each binary triangle takes 50 bytes, twelve floats plus a two-byte field, so the
                // file must be exactly 84 bytes plus 50 per triangle: 300 triangles need 84 +
                // 15000 = 15084 bytes. Any other length leaves typ at 0.
                if (anzahlDreiecke * 50 == dateiLaenge - 84) {
                    typ = 2;
                }
                binaryReader.Close();
                fileStream2.Close();
            }
            return typ;
        }

        /// <summary>
        /// Reads an ASCII STL file and appends its triangles to slot FileNr from the current
        /// STL_Count on, setting the count to the new total at the end. Only lines that start,
        /// after trimming and in any letter case, with VERTEX or FACET NORMAL are used; all other
        /// lines are passed over. Vertices are counted across the whole file, so every third VERTEX
        /// line closes a triangle whatever facet lines lie between. Visible is not set here.
        /// </summary>
        public static void LoadSTL_ASCII_Datei(string STLDateiName, int FileNr) {
            string text = "";
            string werte = "";
            int index = DAT.A.STL_Count[FileNr];
            int punktNr = 1;
            float x = 0f;
            float y = 0f;
            float z = 0f;
            FileStream input = new FileStream(STLDateiName, FileMode.Open, FileAccess.Read);
            StreamReader streamReader = new StreamReader(input);
            // ReadLine returns null at the end of the file, which ends the loop.
            while ((text = streamReader.ReadLine()) != null) {
                text = text.Trim();
                if (text.Length > 0) {
                    // punktNr says which vertex of the current triangle the next VERTEX line
                    // fills; only the third one advances index, so a file ending after one or two
                    // vertices leaves them in the array but outside the count.
                    if (KOSY_UTILS.StringUtils.Left(text, 6).ToUpper() == "VERTEX") {
                        werte = KOSY_UTILS.StringUtils.Mid(text, 7);
                        switch (punktNr) {
                            case 1:
                                GetKoordinaten(werte, ref x, ref y, ref z);
                                DAT.A.STL[FileNr][index].P1.x = x;
                                DAT.A.STL[FileNr][index].P1.y = y;
                                DAT.A.STL[FileNr][index].P1.z = z;
                                punktNr = 2;
                                break;
                            case 2:
                                GetKoordinaten(werte, ref x, ref y, ref z);
                                DAT.A.STL[FileNr][index].P2.x = x;
                                DAT.A.STL[FileNr][index].P2.y = y;
                                DAT.A.STL[FileNr][index].P2.z = z;
                                punktNr = 3;
                                break;
                            case 3:
                                GetKoordinaten(werte, ref x, ref y, ref z);
                                DAT.A.STL[FileNr][index].P3.x = x;
                                DAT.A.STL[FileNr][index].P3.y = y;
                                DAT.A.STL[FileNr][index].P3.z = z;
                                punktNr = 1;
                                index++;
                                break;
                        }
                    } else if (KOSY_UTILS.StringUtils.Left(text, 12).ToUpper() == "FACET NORMAL") {
                        werte = KOSY_UTILS.StringUtils.Mid(text, 13);
                        GetKoordinaten(werte, ref x, ref y, ref z);
                        DAT.A.STL[FileNr][index].NV.x = x;
                        DAT.A.STL[FileNr][index].NV.y = y;
                        DAT.A.STL[FileNr][index].NV.z = z;
                    }
                }
                // Checked after every line, including skipped ones: index grows by at most one per
                // line, so keeping it more than 10 below the length means the next write at index
                // stays inside the array. The array must exist before the call, and growing by
                // 10000 at a time keeps calls of Array.Resize, which copy the array, rare.
                if (index >= DAT.A.STL[FileNr].Length - 10) {
                    Array.Resize(ref DAT.A.STL[FileNr], DAT.A.STL[FileNr].Length + 10000);
                }
            }
            // The count covers only complete triangles; after growing, the array can be much
            // longer than the count.
            DAT.A.STL_Count[FileNr] = index;
            streamReader.Close();
            input.Close();
        }

        /// <summary>
        /// Parses up to three numbers separated by spaces into x, y and z, resetting all three to 0
        /// first. x and y are each taken only when a space follows them, z also when it ends the
        /// text, and text without any space leaves all three at 0. Only the space character
        /// separates values, not tabs, and Convert.ToSingle throws a FormatException on a piece
        /// that is not a number.
        /// </summary>
        public static void GetKoordinaten(string text, ref float x, ref float y, ref float z) {
            x = 0f;
            y = 0f;
            z = 0f;
            string value = "";
            int pos = 0;
            // Numbers are read with this NumberFormatInfo instead of the current culture.
            NumberFormatInfo provider = new NumberFormatInfo {
                NumberGroupSeparator = "."
            };
            text = text.Trim();
            pos = text.IndexOf(" ", 0);
            if (pos >= 1) {
                value = KOSY_UTILS.StringUtils.Left(text, pos);
                x = Convert.ToSingle(value, provider);
                // The rest after each value is trimmed before the next search, so runs of spaces
                // between values count as one separator and IndexOf finds a position of at least 1
                // whenever another space follows.
                text = KOSY_UTILS.StringUtils.Mid(text, pos).Trim();
                pos = text.IndexOf(" ", 0);
                if (pos >= 1) {
                    value = KOSY_UTILS.StringUtils.Left(text, pos);
                    y = Convert.ToSingle(value, provider);
                    text = KOSY_UTILS.StringUtils.Mid(text, pos).Trim();
                    pos = text.IndexOf(" ", 0);
                    if (pos >= 1) {
                        value = KOSY_UTILS.StringUtils.Left(text, pos);
                        z = Convert.ToSingle(value, provider);
                        text = KOSY_UTILS.StringUtils.Mid(text, pos).Trim();
                    } else {
                        // With no further space the whole remaining text is the z value, and
                        // anything after a third value is left unread.
                        z = Convert.ToSingle(text, provider);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a binary STL file and appends its triangles to slot FileNr after the current
        /// STL_Count. The layout is the standard one: an 80-byte header, a four-byte count, then
        /// per triangle the normal and three vertices as twelve little-endian floats and a two-byte
        /// field that is read and dropped. Visible is left as the array already holds it.
        /// </summary>
        public static void LoadSTL_Binaer_Datei(string STLDateiName, int FileNr) {
            byte byte0 = 0;
            byte byte1 = 0;
            byte byte2 = 0;
            byte byte3 = 0;
            int anzahlDreiecke = 0;
            FileStream fileStream = new FileStream(STLDateiName, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            byte[] header = binaryReader.ReadBytes(84);
            byte0 = header[80];
            byte1 = header[81];
            byte2 = header[82];
            byte3 = header[83];
            // The count is built in long, starting with the cast of byte3, so a count of 2^31 or
            // more stays positive.
            long anzahlImHeader = (long)byte3 * 16777216 + byte2 * 65536 + byte1 * 256 + byte0;
            // How many whole 50-byte records fit after the header; trailing bytes beyond the last
            // whole record are not counted. A header count below this is accepted and the extra
            // records are left unread.
            long anzahlInDatei = (fileStream.Length - 84) / 50;
            // Rejects a header count that promises more triangles than the file holds, or that
            // would push STL_Count past int.MaxValue; the streams are closed before the exception
            // leaves. Example: a 1084-byte file fits (1084 - 84) / 50 = 20 triangles, so a header
            // of 21 throws.
            if (anzahlImHeader > anzahlInDatei || anzahlImHeader > int.MaxValue - DAT.A.STL_Count[FileNr]) {
                binaryReader.Close();
                fileStream.Close();
                throw new InvalidDataException("Die Anzahl der Dreiecke im Dateikopf passt nicht zur Dateigröße.");
            }
            anzahlDreiecke = (int)anzahlImHeader;
            // The array is enlarged only when fewer than 10 spare slots would remain, and then to
            // exactly the new total with no spare room. Example: 100 stored, 20 read and length
            // 115 give 120 >= 105, so the length becomes 120; with length 200 nothing changes.
            if (anzahlDreiecke + DAT.A.STL_Count[FileNr] >= DAT.A.STL[FileNr].Length - 10) {
                Array.Resize(ref DAT.A.STL[FileNr], anzahlDreiecke + DAT.A.STL_Count[FileNr]);
            }
            // The loop bound reads STL_Count, which is only raised after the loop, so the bound
            // stays fixed while records are read.
            for (int i = DAT.A.STL_Count[FileNr]; i < anzahlDreiecke + DAT.A.STL_Count[FileNr]; i++) {
                DAT.A.STL[FileNr][i].NV.x = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].NV.y = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].NV.z = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P1.x = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P1.y = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P1.z = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P2.x = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P2.y = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P2.z = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P3.x = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P3.y = binaryReader.ReadSingle();
                DAT.A.STL[FileNr][i].P3.z = binaryReader.ReadSingle();
                // The two-byte attribute field is read only to move on to the next 50-byte record.
                binaryReader.ReadUInt16();
            }

            DAT.A.STL_Count[FileNr] = anzahlDreiecke + DAT.A.STL_Count[FileNr];
            binaryReader.Close();
            fileStream.Close();
        }

        /// <summary>
        /// Builds a round rod of diameter Durchmesser from P1 toward P2 as 64 triangles written
        /// from STL_Startindex on in slot FileNr, and returns that count. The entries from
        /// STL_Startindex on must already exist, and STL_Count is not changed here. Only the XY
        /// direction and distance to P2 are used, so the rod lies at P1's height whatever P2.z is.
        /// </summary>
        public static int STL_CalcSteg(Strukturen.PUNKT_FLOAT_XYZ P1, Strukturen.PUNKT_FLOAT_XYZ P2, int STL_Startindex, float Durchmesser, bool Deckel, bool Boden, int FileNr) {
            float winkelSchritt = 0.19634938f;
            int segment = 0;
            // laenge is the distance in XY only; P1 and P2 must differ in XY, since for equal
            // points it is zero and the angle below is not a number.
            double laenge = Math.Sqrt((P2.x - P1.x) * (P2.x - P1.x) + (P2.y - P1.y) * (P2.y - P1.y));
            double radius = (double)Durchmesser / 2.0;
            // Acos gives 0 to 180 degrees from the X direction; negating it when P2 lies below P1
            // in Y covers the full circle. Example: P1 (0,0) and P2 (0,5) give laenge 5 and
            // acos(0) = 90 degrees, so the rod built along +X is later turned onto +Y.
            double drehwinkel = Math.Acos((P2.x - P1.x) / laenge);
            if (P2.y < P1.y) {
                drehwinkel = -drehwinkel;
            }
            drehwinkel *= 180.0 / Math.PI;
            int anzahl = 0;
            // Each of the 32 segments spans the angle from winkel1 to winkel2 in the YZ
            // cross-section and adds two triangles that together form the strip between those
            // angles along the whole length.
            for (segment = 1; segment <= 32; segment++) {
                double winkel1 = (segment - 1) * winkelSchritt;
                double winkel2 = segment * winkelSchritt;
                float sin1 = (float)Math.Sin(winkel1);
                float cos1 = (float)Math.Cos(winkel1);
                float sin2 = (float)Math.Sin(winkel2);
                float cos2 = (float)Math.Cos(winkel2);
                // The cross-section lies in YZ around P1: dy = radius*sin and dz = radius*cos, so
                // angle 0 sits straight above P1 in Z.
                float dy1 = (float)radius * sin1;
                float dz1 = (float)radius * cos1;
                float dy2 = (float)radius * sin2;
                float dz2 = (float)radius * cos2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].NV.x = -1f;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].NV.y = sin1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].NV.z = cos1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P1.x = P1.x;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P1.y = P1.y + dy1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P1.z = P1.z + dz1;
                // The rod is first built along X, from P1.x over the length laenge at the height of
                // P1, and then turned about Z around P1.
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P2.x = P1.x + (float)laenge;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P2.y = P1.y + dy2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P2.z = P1.z + dz2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P3.x = P1.x + (float)laenge;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P3.y = P1.y + dy1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P3.z = P1.z + dz1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].Visible = true;
                anzahl++;
                // The second triangle closes the strip; the two share the diagonal from the start
                // at winkel1 to the far end at winkel2.
                DAT.A.STL[FileNr][STL_Startindex + anzahl].NV.x = 1f;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].NV.y = sin1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].NV.z = cos1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P1.x = P1.x;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P1.y = P1.y + dy1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P1.z = P1.z + dz1;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P2.x = P1.x;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P2.y = P1.y + dy2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P2.z = P1.z + dz2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P3.x = P1.x + (float)laenge;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P3.y = P1.y + dy2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].P3.z = P1.z + dz2;
                DAT.A.STL[FileNr][STL_Startindex + anzahl].Visible = true;
                anzahl++;
            }
            // Turns the finished rod about Z around P1 by drehwinkel, the step that points it from
            // +X toward P2.
            STL_Daten_Rotieren(STL_Startindex, STL_Startindex + anzahl, drehwinkel, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, P1, WerkstueckAendern: false, FileNr);
            return anzahl;
        }

        /// <summary>
        /// Writes a closed box over the given extent as 12 triangles into entries 0 to 11 of the
        /// passed array, two per face, and records 12 in DAT.A.STL_Count_StockDef. The array needs
        /// at least 12 entries. Each normal comes from MAGL.Vector.NormalVektorSTL applied to the
        /// triangle's three vertices as written, so it follows from their order.
        /// </summary>
        public static void STLBoundingBox_ermitteln(Strukturen.WERKSTUECKABMESSUNGEN STL_Abmessungen, Strukturen.VERTEX_PUFFER[] STL) {
            Strukturen.PUNKT normale = default(Strukturen.PUNKT);
            DAT.A.STL_Count_StockDef = 12;
            int index = 0;
            // Entries 0 and 1 form the face at Z_max, split along the diagonal from (X_min, Y_min)
            // to (X_max, Y_max).
            STL[index].P1.x = (float)STL_Abmessungen.X_min;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_max;
            STL[index].P2.y = (float)STL_Abmessungen.Y_min;
            STL[index].P2.z = (float)STL_Abmessungen.Z_max;
            STL[index].P3.x = (float)STL_Abmessungen.X_max;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_max;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            STL[index].P1.x = (float)STL_Abmessungen.X_max;
            STL[index].P1.y = (float)STL_Abmessungen.Y_max;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_min;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_max;
            STL[index].P3.x = (float)STL_Abmessungen.X_min;
            STL[index].P3.y = (float)STL_Abmessungen.Y_min;
            STL[index].P3.z = (float)STL_Abmessungen.Z_max;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            // Entries 2 and 3 form the face at Z_min.
            STL[index].P1.x = (float)STL_Abmessungen.X_max;
            STL[index].P1.y = (float)STL_Abmessungen.Y_max;
            STL[index].P1.z = (float)STL_Abmessungen.Z_min;
            STL[index].P2.x = (float)STL_Abmessungen.X_max;
            STL[index].P2.y = (float)STL_Abmessungen.Y_min;
            STL[index].P2.z = (float)STL_Abmessungen.Z_min;
            STL[index].P3.x = (float)STL_Abmessungen.X_min;
            STL[index].P3.y = (float)STL_Abmessungen.Y_min;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            STL[index].P1.x = (float)STL_Abmessungen.X_min;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_min;
            STL[index].P2.x = (float)STL_Abmessungen.X_min;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_min;
            STL[index].P3.x = (float)STL_Abmessungen.X_max;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            // Entries 4 and 5 form the side at X_max; every vertex there has X = X_max.
            STL[index].P1.x = (float)STL_Abmessungen.X_max;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_max;
            STL[index].P2.y = (float)STL_Abmessungen.Y_min;
            STL[index].P2.z = (float)STL_Abmessungen.Z_min;
            STL[index].P3.x = (float)STL_Abmessungen.X_max;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            STL[index].P1.x = (float)STL_Abmessungen.X_max;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_max;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_min;
            STL[index].P3.x = (float)STL_Abmessungen.X_max;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_max;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            // Entries 6 and 7 form the side at X_min.
            STL[index].P1.x = (float)STL_Abmessungen.X_min;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_min;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_max;
            STL[index].P3.x = (float)STL_Abmessungen.X_min;
            STL[index].P3.y = (float)STL_Abmessungen.Y_min;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            STL[index].P1.x = (float)STL_Abmessungen.X_min;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_min;
            STL[index].P2.x = (float)STL_Abmessungen.X_min;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_max;
            STL[index].P3.x = (float)STL_Abmessungen.X_min;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            // Entries 8 and 9 form the side at Y_min.
            STL[index].P1.x = (float)STL_Abmessungen.X_max;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_min;
            STL[index].P2.y = (float)STL_Abmessungen.Y_min;
            STL[index].P2.z = (float)STL_Abmessungen.Z_max;
            STL[index].P3.x = (float)STL_Abmessungen.X_min;
            STL[index].P3.y = (float)STL_Abmessungen.Y_min;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            STL[index].P1.x = (float)STL_Abmessungen.X_min;
            STL[index].P1.y = (float)STL_Abmessungen.Y_min;
            STL[index].P1.z = (float)STL_Abmessungen.Z_min;
            STL[index].P2.x = (float)STL_Abmessungen.X_max;
            STL[index].P2.y = (float)STL_Abmessungen.Y_min;
            STL[index].P2.z = (float)STL_Abmessungen.Z_min;
            STL[index].P3.x = (float)STL_Abmessungen.X_max;
            STL[index].P3.y = (float)STL_Abmessungen.Y_min;
            STL[index].P3.z = (float)STL_Abmessungen.Z_max;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            // Entries 10 and 11 form the side at Y_max, the last face written.
            STL[index].P1.x = (float)STL_Abmessungen.X_min;
            STL[index].P1.y = (float)STL_Abmessungen.Y_max;
            STL[index].P1.z = (float)STL_Abmessungen.Z_max;
            STL[index].P2.x = (float)STL_Abmessungen.X_max;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_max;
            STL[index].P3.x = (float)STL_Abmessungen.X_max;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_min;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
            index++;
            STL[index].P1.x = (float)STL_Abmessungen.X_max;
            STL[index].P1.y = (float)STL_Abmessungen.Y_max;
            STL[index].P1.z = (float)STL_Abmessungen.Z_min;
            STL[index].P2.x = (float)STL_Abmessungen.X_min;
            STL[index].P2.y = (float)STL_Abmessungen.Y_max;
            STL[index].P2.z = (float)STL_Abmessungen.Z_min;
            STL[index].P3.x = (float)STL_Abmessungen.X_min;
            STL[index].P3.y = (float)STL_Abmessungen.Y_max;
            STL[index].P3.z = (float)STL_Abmessungen.Z_max;
            normale = MAGL.Vector.NormalVektorSTL(STL[index].P1.x, STL[index].P1.y, STL[index].P1.z, STL[index].P2.x, STL[index].P2.y, STL[index].P2.z, STL[index].P3.x, STL[index].P3.y, STL[index].P3.z);
            STL[index].NV.x = (float)normale.X;
            STL[index].NV.y = (float)normale.Y;
            STL[index].NV.z = (float)normale.Z;
        }

        /// <summary>
        /// Finds the axis-aligned extent of triangles Startindex up to but excluding Endindex of
        /// slot FileNr, seeding all six results from the start triangle and widening from there.
        /// The range is not clamped, so Startindex must be a valid entry even when the range is
        /// empty, and then the result is the start triangle's extent alone. Example: triangles with
        /// X from 1 to 3 and from -2 to 0 give X_min -2 and X_max 3.
        /// </summary>
        public static void STLInfo(int Startindex, int Endindex, ref float X_min, ref float X_max, ref float Y_min, ref float Y_max, ref float Z_min, ref float Z_max, int FileNr) {
            X_min = (float)Math.Min(DAT.A.STL[FileNr][Startindex].P1.x, Math.Min(DAT.A.STL[FileNr][Startindex].P2.x, DAT.A.STL[FileNr][Startindex].P3.x));
            Y_min = (float)Math.Min(DAT.A.STL[FileNr][Startindex].P1.y, Math.Min(DAT.A.STL[FileNr][Startindex].P2.y, DAT.A.STL[FileNr][Startindex].P3.y));
            Z_min = (float)Math.Min(DAT.A.STL[FileNr][Startindex].P1.z, Math.Min(DAT.A.STL[FileNr][Startindex].P2.z, DAT.A.STL[FileNr][Startindex].P3.z));
            X_max = (float)Math.Max(DAT.A.STL[FileNr][Startindex].P1.x, Math.Max(DAT.A.STL[FileNr][Startindex].P2.x, DAT.A.STL[FileNr][Startindex].P3.x));
            Y_max = (float)Math.Max(DAT.A.STL[FileNr][Startindex].P1.y, Math.Max(DAT.A.STL[FileNr][Startindex].P2.y, DAT.A.STL[FileNr][Startindex].P3.y));
            Z_max = (float)Math.Max(DAT.A.STL[FileNr][Startindex].P1.z, Math.Max(DAT.A.STL[FileNr][Startindex].P2.z, DAT.A.STL[FileNr][Startindex].P3.z));
            for (int i = Startindex + 1; i < Endindex; i++) {
                X_min = Math.Min(X_min, Math.Min(DAT.A.STL[FileNr][i].P1.x, Math.Min(DAT.A.STL[FileNr][i].P2.x, DAT.A.STL[FileNr][i].P3.x)));
                Y_min = Math.Min(Y_min, Math.Min(DAT.A.STL[FileNr][i].P1.y, Math.Min(DAT.A.STL[FileNr][i].P2.y, DAT.A.STL[FileNr][i].P3.y)));
                Z_min = Math.Min(Z_min, Math.Min(DAT.A.STL[FileNr][i].P1.z, Math.Min(DAT.A.STL[FileNr][i].P2.z, DAT.A.STL[FileNr][i].P3.z)));
                X_max = Math.Max(X_max, Math.Max(DAT.A.STL[FileNr][i].P1.x, Math.Max(DAT.A.STL[FileNr][i].P2.x, DAT.A.STL[FileNr][i].P3.x)));
                Y_max = Math.Max(Y_max, Math.Max(DAT.A.STL[FileNr][i].P1.y, Math.Max(DAT.A.STL[FileNr][i].P2.y, DAT.A.STL[FileNr][i].P3.y)));
                Z_max = Math.Max(Z_max, Math.Max(DAT.A.STL[FileNr][i].P1.z, Math.Max(DAT.A.STL[FileNr][i].P2.z, DAT.A.STL[FileNr][i].P3.z)));
            }
        }

        /// <summary>
        /// Brings the body of caddaten to the requested absolute rotation and then places it by
        /// AusgabeFormat and the current file's Betriebsmode. Only the difference to the stored
        /// STL_Rotieren_IST angle is turned, about the origin, one axis at a time in the order X,
        /// Y, Z, and the stored angle is updated even when the difference is zero. Since the turns
        /// happen about the origin, the body is first shifted with its negated minimum as target.
        /// </summary>
        public static void STLKoerperDrehenVerschieben(float RotationX, float RotationY, float RotationZ, ref Strukturen.CAD_DATEN caddaten, int AusgabeFormat, ref float VerschiebenX,
                                                     ref float VerschiebenY, ref float VerschiebenZ) {
            float X_min = 0f;
            float X_max = 0f;
            float Y_min = 0f;
            float Y_max = 0f;
            float Z_min = 0f;
            float Z_max = 0f;
            Strukturen.PUNKT_FLOAT_XYZ Drehpunkt = default(Strukturen.PUNKT_FLOAT_XYZ);
            Drehpunkt.x = 0f;
            Drehpunkt.y = 0f;
            Drehpunkt.z = 0f;
            // The extent measured here feeds the target of the shift that follows.
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            STL_Daten_Verschieben(caddaten.STL, -(float)X_min, -(float)Y_min, -(float)Z_min, DAT.A.FileNr);
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            // Example: a stored 30 and a requested 45 turn the body by 15 degrees about X;
            // requesting 30 again afterwards turns it by -15.
            float deltaX = RotationX - caddaten.STL.STL_Rotieren_IST_X;
            caddaten.STL.STL_Rotieren_IST_X = RotationX;
            if (deltaX != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaX, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            float deltaY = RotationY - caddaten.STL.STL_Rotieren_IST_Y;
            caddaten.STL.STL_Rotieren_IST_Y = RotationY;
            if (deltaY != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaY, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            float deltaZ = RotationZ - caddaten.STL.STL_Rotieren_IST_Z;
            caddaten.STL.STL_Rotieren_IST_Z = RotationZ;
            if (deltaZ != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaZ, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            // Format 0 in mode 11 passes the negated minimum plus the Verschieben values; format 0
            // or 1 in mode 16 passes -X_min in X and the negated middle of Y and Z; format 1 in
            // mode 11 passes the negated middle on all three axes. Example: Y from -2 to 6 gives
            // the target -(-2 + 6) / 2 = -2 in Y.
            if (AusgabeFormat == 0) {
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11) {
                    STL_Daten_Verschieben(caddaten.STL, -X_min + VerschiebenX, -Y_min + VerschiebenY, -Z_min + VerschiebenZ, DAT.A.FileNr);
                } else {
                    // Format 0 with any mode other than 11 and 16 ends here without a final shift;
                    // the same holds for format 1 through the missing else branch, and for any
                    // other format.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16) {
                        return;
                    }
                    STL_Daten_Verschieben(caddaten.STL, -X_min, (0f - (Y_min + Y_max)) / 2f, (0f - (Z_min + Z_max)) / 2f, DAT.A.FileNr);
                }
            } else if (AusgabeFormat == 1) {
                if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 11) {
                    STL_Daten_Verschieben(caddaten.STL, (0f - (X_min + (float)X_max)) / 2f, (0f - (Y_min + Y_max)) / 2f, (0f - (Z_min + Z_max)) / 2f, DAT.A.FileNr);
                } else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 16) {
                    STL_Daten_Verschieben(caddaten.STL, -X_min, (0f - (Y_min + Y_max)) / 2f, (0f - (Z_min + Z_max)) / 2f, DAT.A.FileNr);
                }
            }
        }

        /// <summary>
        /// Applies the requested absolute rotation like STLKoerperDrehenVerschieben, but in the
        /// order Y, X, Z, and for format 0 re-places the body after each turn that actually
        /// happened by passing its negated minimum as shift target. Other formats only rotate. The
        /// axis order matters whenever more than one angle changes, since turns about different
        /// axes do not commute.
        /// </summary>
        public static void STLKoerperZuruecksetzen(float RotationX, float RotationY, float RotationZ, ref Strukturen.CAD_DATEN caddaten, int AusgabeFormat, ref float VerschiebenX,
                                                    ref float VerschiebenY, ref float VerschiebenZ) {
            float X_min = 0f;
            float X_max = 0f;
            float Y_min = 0f;
            float Y_max = 0f;
            float Z_min = 0f;
            float Z_max = 0f;
            Strukturen.PUNKT_FLOAT_XYZ Drehpunkt = default(Strukturen.PUNKT_FLOAT_XYZ);
            Drehpunkt.x = 0f;
            Drehpunkt.y = 0f;
            Drehpunkt.z = 0f;
            float deltaY = RotationY - caddaten.STL.STL_Rotieren_IST_Y;
            caddaten.STL.STL_Rotieren_IST_Y = RotationY;
            if (deltaY != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaY, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            // The extent is measured after every axis, even when that axis did not turn, and is
            // only used for format 0.
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            if (AusgabeFormat == 0 && deltaY != 0f) {
                STL_Daten_Verschieben(caddaten.STL, -X_min, -Y_min, -Z_min, DAT.A.FileNr);
            }
            float deltaX = RotationX - caddaten.STL.STL_Rotieren_IST_X;
            caddaten.STL.STL_Rotieren_IST_X = RotationX;
            if (deltaX != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaX, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            if (AusgabeFormat == 0 && deltaX != 0f) {
                STL_Daten_Verschieben(caddaten.STL, -X_min, -Y_min, -Z_min, DAT.A.FileNr);
            }
            float deltaZ = RotationZ - caddaten.STL.STL_Rotieren_IST_Z;
            caddaten.STL.STL_Rotieren_IST_Z = RotationZ;
            if (deltaZ != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaZ, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            if (AusgabeFormat == 0 && deltaZ != 0f) {
                STL_Daten_Verschieben(caddaten.STL, -X_min, -Y_min, -Z_min, DAT.A.FileNr);
            }
        }

        /// <summary>
        /// Transforms the triangles of caddaten in slot FileNr in one pass with a 4x4 matrix:
        /// vertices are scaled, turned about X, Y and Z and then moved, while normals get the
        /// rotation alone. The four matrix arguments must be allocated 4x4 arrays; Matrix and
        /// MatrixNV receive the forward transforms and InvMatrix and InvMatrixNV their inverses,
        /// which the caller keeps to undo the step with the second STLKoerperZuruecksetzen
        /// overload.
        /// </summary>
        public static void DreheSTLKoerper(float MoveX, float MoveY, float MoveZ, float DreheX, float DreheY, float DreheZ, float ScaleX, float ScaleY, float ScaleZ, ref Strukturen.CAD_DATEN caddaten,
                                            ref double[,] Matrix, ref double[,] MatrixNV, ref double[,] InvMatrix, ref double[,] InvMatrixNV, int FileNr, ref float X_min, ref float X_max,
                                            ref float Y_min, ref float Y_max, ref float Z_min, ref float Z_max) {
            Strukturen.VEKTOR drehwinkel = default(Strukturen.VEKTOR);
            Strukturen.VEKTOR skalierung = default(Strukturen.VEKTOR);
            Strukturen.VEKTOR verschiebung = default(Strukturen.VEKTOR);
            Strukturen.VEKTOR punkt = default(Strukturen.VEKTOR);
            Strukturen.VEKTOR VectB = default(Strukturen.VEKTOR);
            X_min = 0f;
            Y_min = 0f;
            Z_min = 0f;
            X_max = 0f;
            Y_max = 0f;
            Z_max = 0f;
            // MatClear indexes the arrays directly, so Matrix and MatrixNV must exist as 4x4
            // arrays; a null array throws here.
            MatClear(Matrix);
            MatClear(MatrixNV);
            verschiebung.x = MoveX;
            verschiebung.y = MoveY;
            verschiebung.z = MoveZ;
            drehwinkel.x = DreheX;
            drehwinkel.y = DreheY;
            drehwinkel.z = DreheZ;
            skalierung.x = ScaleX;
            skalierung.y = ScaleY;
            skalierung.z = ScaleZ;
            // The scale must be non-zero on every axis, since the inverse divides by it; a zero
            // leaves infinite entries in InvMatrix.
            STLMatPrepare(verschiebung, skalierung, drehwinkel, ref Matrix, ref InvMatrix);
            // The normal matrix reuses the same rotation with no shift and unit scale, so normals
            // are turned but never moved or stretched.
            verschiebung.x = 0.0;
            verschiebung.y = 0.0;
            verschiebung.z = 0.0;
            drehwinkel.x = DreheX;
            drehwinkel.y = DreheY;
            drehwinkel.z = DreheZ;
            skalierung.x = 1.0;
            skalierung.y = 1.0;
            skalierung.z = 1.0;
            STLMatPrepare(verschiebung, skalierung, drehwinkel, ref MatrixNV, ref InvMatrixNV);
            // The clamped range is written back into caddaten, which is passed by ref, so the
            // caller sees the corrected bounds.
            if (caddaten.STL.Startindex < 0) {
                caddaten.STL.Startindex = 0;
            }
            if (caddaten.STL.Endindex > DAT.A.STL_Count[FileNr]) {
                caddaten.STL.Endindex = DAT.A.STL_Count[FileNr];
            }
            // Each vertex is copied into a VEKTOR in double, transformed and cast back to float,
            // so repeated transforms gather float rounding.
            for (int i = caddaten.STL.Startindex; i < caddaten.STL.Endindex; i++) {
                punkt.x = DAT.A.STL[FileNr][i].P1.x;
                punkt.y = DAT.A.STL[FileNr][i].P1.y;
                punkt.z = DAT.A.STL[FileNr][i].P1.z;
                VectTransform(punkt, ref VectB, Matrix);
                DAT.A.STL[FileNr][i].P1.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].P1.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].P1.z = (float)VectB.z;
                punkt.x = DAT.A.STL[FileNr][i].P2.x;
                punkt.y = DAT.A.STL[FileNr][i].P2.y;
                punkt.z = DAT.A.STL[FileNr][i].P2.z;
                VectTransform(punkt, ref VectB, Matrix);
                DAT.A.STL[FileNr][i].P2.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].P2.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].P2.z = (float)VectB.z;
                punkt.x = DAT.A.STL[FileNr][i].P3.x;
                punkt.y = DAT.A.STL[FileNr][i].P3.y;
                punkt.z = DAT.A.STL[FileNr][i].P3.z;
                VectTransform(punkt, ref VectB, Matrix);
                DAT.A.STL[FileNr][i].P3.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].P3.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].P3.z = (float)VectB.z;
                punkt.x = DAT.A.STL[FileNr][i].NV.x;
                punkt.y = DAT.A.STL[FileNr][i].NV.y;
                punkt.z = DAT.A.STL[FileNr][i].NV.z;
                VectTransform(punkt, ref VectB, MatrixNV);
                DAT.A.STL[FileNr][i].NV.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].NV.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].NV.z = (float)VectB.z;
            }
        }

        /// <summary>
        /// Applies the upper three rows of a 4x4 affine matrix to a point with an implied fourth
        /// coordinate of 1; row 3 is never read. With MatrixNV the last column is zero, so a normal
        /// only passes through the rotation part.
        /// </summary>
        private static void VectTransform(Strukturen.VEKTOR VectA, ref Strukturen.VEKTOR VectB, double[,] Mat) {
            VectB.x = Mat[0, 0] * VectA.x + Mat[0, 1] * VectA.y + Mat[0, 2] * VectA.z + Mat[0, 3];
            VectB.y = Mat[1, 0] * VectA.x + Mat[1, 1] * VectA.y + Mat[1, 2] * VectA.z + Mat[1, 3];
            VectB.z = Mat[2, 0] * VectA.x + Mat[2, 1] * VectA.y + Mat[2, 2] * VectA.z + Mat[2, 3];
        }

        /// <summary>
        /// Matrix = T * Rz * Ry * Rx * S. InvMa is its inverse, built in the reverse order
        /// S * Rx * Ry * Rz * T from the reciprocal scale and the negated angles and shift.
        /// </summary>
        private static void STLMatPrepare(Strukturen.VEKTOR PTranslate, Strukturen.VEKTOR PScale, Strukturen.VEKTOR PRotate, ref double[,] Matrix, ref double[,] InvMa) {
            double[,] MatA = new double[4, 4];
            double[,] MatB = new double[4, 4];
            double[,] MatC = new double[4, 4];
            // MatA is freshly allocated and all zero here, which MatScale relies on, since it sets
            // only the diagonal.
            MatScale(PScale.x, PScale.y, PScale.z, ref MatA);
            // The three scratch matrices take turns: each product goes into a matrix that is not
            // one of its two inputs, as MatMultiply requires.
            StlMatRotateX(PRotate.x, ref MatB);
            MatMultiply(MatB, MatA, ref MatC);
            StlMatRotateY(PRotate.y, ref MatA);
            MatMultiply(MatA, MatC, ref MatB);
            StlMatRotateZ(PRotate.z, ref MatA);
            MatMultiply(MatA, MatB, ref MatC);
            MatTranslate(PTranslate.x, PTranslate.y, PTranslate.z, ref MatA);
            MatMultiply(MatA, MatC, ref Matrix);
            MatTranslate(-PTranslate.x, -PTranslate.y, -PTranslate.z, ref MatA);
            StlMatRotateZ(-PRotate.z, ref MatB);
            MatMultiply(MatB, MatA, ref MatC);
            StlMatRotateY(-PRotate.y, ref MatA);
            MatMultiply(MatA, MatC, ref MatB);
            StlMatRotateX(-PRotate.x, ref MatA);
            MatMultiply(MatA, MatB, ref MatC);
            // MatA still holds the X rotation with its off-diagonal sine terms; clearing it keeps
            // them out of the reciprocal scale matrix, which MatScale only fills on the diagonal.
            MatClear(MatA);
            // Example: a scale of (2, 1, 4) gives the inverse scale (0.5, 1, 0.25).
            MatScale(1.0 / PScale.x, 1.0 / PScale.y, 1.0 / PScale.z, ref MatA);
            MatMultiply(MatA, MatC, ref InvMa);
        }

        /// <summary>
        /// Identity with the shift in the last column, so VectTransform adds TX, TY and TZ to a
        /// point.
        /// </summary>
        private static void MatTranslate(double TX, double TY, double TZ, ref double[,] Mat) {
            MatClear(Mat);
            for (int i = 0; i <= 3; i++) {
                Mat[i, i] = 1.0;
            }
            Mat[0, 3] = TX;
            Mat[1, 3] = TY;
            Mat[2, 3] = TZ;
        }

        /// <summary>
        /// Z rotation by Angle degrees with sin in row 0, column 1: x' = cos*x + sin*y and y' =
        /// -sin*x + cos*y. This turns from Y toward X, opposite to the Z turn of Punkt_Drehen, so
        /// 90 degrees takes (1,0,0) to about (0,-1,0).
        /// </summary>
        private static void StlMatRotateZ(double Angle, ref double[,] Mat) {
            MatClear(Mat);
            double cos = Math.Cos(Angle * Math.PI / 180.0);
            double sin = Math.Sin(Angle * Math.PI / 180.0);
            Mat[3, 3] = 1.0;
            Mat[2, 2] = 1.0;
            Mat[0, 0] = cos;
            Mat[0, 1] = sin;
            Mat[1, 1] = cos;
            Mat[1, 0] = -sin;
        }

        /// <summary>
        /// Y rotation: x' = cos*x - sin*z and z' = sin*x + cos*z, the same direction as the Y turn
        /// of Punkt_Drehen, from X toward Z.
        /// </summary>
        private static void StlMatRotateY(double Angle, ref double[,] Mat) {
            MatClear(Mat);
            double cos = Math.Cos(Angle * Math.PI / 180.0);
            double sin = Math.Sin(Angle * Math.PI / 180.0);
            Mat[3, 3] = 1.0;
            Mat[1, 1] = 1.0;
            Mat[2, 2] = cos;
            Mat[2, 0] = sin;
            Mat[0, 0] = cos;
            Mat[0, 2] = 0.0 - sin;
        }

        /// <summary>
        /// Writes the product MatA * MatB into MatC, so when VectTransform applies MatC, MatB acts
        /// on the point first. MatC must be a different array from both inputs, since its entries
        /// are written while later ones still read the inputs.
        /// </summary>
        private static void MatMultiply(double[,] MatA, double[,] MatB, ref double[,] MatC) {
            for (int i = 0; i <= 3; i++) {
                for (int j = 0; j <= 3; j++) {
                    double summe = 0.0;
                    for (int k = 0; k <= 3; k++) {
                        summe += MatA[i, k] * MatB[k, j];
                    }
                    MatC[i, j] = summe;
                }
            }
        }

        /// <summary>
        /// X rotation: y' = cos*y + sin*z and z' = -sin*y + cos*z, which turns from Z toward Y,
        /// opposite to the X turn of Punkt_Drehen.
        /// </summary>
        private static void StlMatRotateX(double Angle, ref double[,] Mat) {
            MatClear(Mat);
            double cos = Math.Cos(Angle * Math.PI / 180.0);
            double sin = Math.Sin(Angle * Math.PI / 180.0);
            Mat[3, 3] = 1.0;
            Mat[0, 0] = 1.0;
            Mat[1, 1] = cos;
            Mat[1, 2] = sin;
            Mat[2, 2] = cos;
            Mat[2, 1] = -sin;
        }

        /// <summary>
        /// Zeroes all 16 entries; the array must be at least 4x4.
        /// </summary>
        private static void MatClear(double[,] Mat) {
            for (int i = 0; i <= 3; i++) {
                for (int j = 0; j <= 3; j++) {
                    Mat[i, j] = 0.0;
                }
            }
        }

        /// <summary>
        /// Sets only the diagonal and leaves every other entry as it was, so the matrix must be
        /// cleared or freshly allocated first.
        /// </summary>
        private static void MatScale(double SX, double SY, double SZ, ref double[,] Mat) {
            Mat[0, 0] = SX;
            Mat[1, 1] = SY;
            Mat[2, 2] = SZ;
            Mat[3, 3] = 1.0;
        }

        /// <summary>
        /// Applies InvMatrix to the vertices and InvMatrixNV to the normals of the range, and at
        /// the same time collects the new extent. The extent restarts at the transformed start
        /// triangle; the untransformed seed only remains for an empty range.
        /// </summary>
        public static void STLKoerperZuruecksetzen(ref Strukturen.CAD_DATEN caddaten, double[,] InvMatrix, double[,] InvMatrixNV, int FileNr, ref float X_min, ref float X_max, ref float Y_min,
                                                   ref float Y_max, ref float Z_min, ref float Z_max) {
            Strukturen.VEKTOR punkt = default(Strukturen.VEKTOR);
            Strukturen.VEKTOR VectB = default(Strukturen.VEKTOR);
            // The range is clamped and written back into caddaten before the seed reads the start
            // triangle, which must then be a valid entry.
            if (caddaten.STL.Startindex < 0) {
                caddaten.STL.Startindex = 0;
            }
            if (caddaten.STL.Endindex > DAT.A.STL_Count[FileNr]) {
                caddaten.STL.Endindex = DAT.A.STL_Count[FileNr];
            }
            X_min = (float)Math.Min(DAT.A.STL[FileNr][caddaten.STL.Startindex].P1.x, Math.Min(DAT.A.STL[FileNr][caddaten.STL.Startindex].P2.x, DAT.A.STL[FileNr][caddaten.STL.Startindex].P3.x));
            Y_min = (float)Math.Min(DAT.A.STL[FileNr][caddaten.STL.Startindex].P1.y, Math.Min(DAT.A.STL[FileNr][caddaten.STL.Startindex].P2.y, DAT.A.STL[FileNr][caddaten.STL.Startindex].P3.y));
            Z_min = (float)Math.Min(DAT.A.STL[FileNr][caddaten.STL.Startindex].P1.z, Math.Min(DAT.A.STL[FileNr][caddaten.STL.Startindex].P2.z, DAT.A.STL[FileNr][caddaten.STL.Startindex].P3.z));
            X_max = (float)Math.Max(DAT.A.STL[FileNr][caddaten.STL.Startindex].P1.x, Math.Max(DAT.A.STL[FileNr][caddaten.STL.Startindex].P2.x, DAT.A.STL[FileNr][caddaten.STL.Startindex].P3.x));
            Y_max = (float)Math.Max(DAT.A.STL[FileNr][caddaten.STL.Startindex].P1.y, Math.Max(DAT.A.STL[FileNr][caddaten.STL.Startindex].P2.y, DAT.A.STL[FileNr][caddaten.STL.Startindex].P3.y));
            Z_max = (float)Math.Max(DAT.A.STL[FileNr][caddaten.STL.Startindex].P1.z, Math.Max(DAT.A.STL[FileNr][caddaten.STL.Startindex].P2.z, DAT.A.STL[FileNr][caddaten.STL.Startindex].P3.z));
            for (int i = caddaten.STL.Startindex; i < caddaten.STL.Endindex; i++) {
                punkt.x = DAT.A.STL[FileNr][i].P1.x;
                punkt.y = DAT.A.STL[FileNr][i].P1.y;
                punkt.z = DAT.A.STL[FileNr][i].P1.z;
                // Vertices use InvMatrix and normals InvMatrixNV; passing the inverses produced by
                // DreheSTLKoerper restores the coordinates up to float rounding.
                VectTransform(punkt, ref VectB, InvMatrix);
                DAT.A.STL[FileNr][i].P1.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].P1.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].P1.z = (float)VectB.z;
                punkt.x = DAT.A.STL[FileNr][i].P2.x;
                punkt.y = DAT.A.STL[FileNr][i].P2.y;
                punkt.z = DAT.A.STL[FileNr][i].P2.z;
                VectTransform(punkt, ref VectB, InvMatrix);
                DAT.A.STL[FileNr][i].P2.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].P2.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].P2.z = (float)VectB.z;
                punkt.x = DAT.A.STL[FileNr][i].P3.x;
                punkt.y = DAT.A.STL[FileNr][i].P3.y;
                punkt.z = DAT.A.STL[FileNr][i].P3.z;
                VectTransform(punkt, ref VectB, InvMatrix);
                DAT.A.STL[FileNr][i].P3.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].P3.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].P3.z = (float)VectB.z;
                punkt.x = DAT.A.STL[FileNr][i].NV.x;
                punkt.y = DAT.A.STL[FileNr][i].NV.y;
                punkt.z = DAT.A.STL[FileNr][i].NV.z;
                VectTransform(punkt, ref VectB, InvMatrixNV);
                DAT.A.STL[FileNr][i].NV.x = (float)VectB.x;
                DAT.A.STL[FileNr][i].NV.y = (float)VectB.y;
                DAT.A.STL[FileNr][i].NV.z = (float)VectB.z;
                // For i == Startindex the old bound is swapped for float.MaxValue or
                // float.MinValue, so the first transformed triangle sets the extent alone and
                // later ones only widen it. Example: a start triangle with X from 1 to 4 after the
                // inverse sets X_min 1 and X_max 4 whatever the seed held.
                X_min = (float)Math.Min(i == caddaten.STL.Startindex ? float.MaxValue : X_min, Math.Min(DAT.A.STL[FileNr][i].P1.x, Math.Min(DAT.A.STL[FileNr][i].P2.x, DAT.A.STL[FileNr][i].P3.x)));
                Y_min = (float)Math.Min(i == caddaten.STL.Startindex ? float.MaxValue : Y_min, Math.Min(DAT.A.STL[FileNr][i].P1.y, Math.Min(DAT.A.STL[FileNr][i].P2.y, DAT.A.STL[FileNr][i].P3.y)));
                Z_min = (float)Math.Min(i == caddaten.STL.Startindex ? float.MaxValue : Z_min, Math.Min(DAT.A.STL[FileNr][i].P1.z, Math.Min(DAT.A.STL[FileNr][i].P2.z, DAT.A.STL[FileNr][i].P3.z)));
                X_max = (float)Math.Max(i == caddaten.STL.Startindex ? float.MinValue : X_max, Math.Max(DAT.A.STL[FileNr][i].P1.x, Math.Max(DAT.A.STL[FileNr][i].P2.x, DAT.A.STL[FileNr][i].P3.x)));
                Y_max = (float)Math.Max(i == caddaten.STL.Startindex ? float.MinValue : Y_max, Math.Max(DAT.A.STL[FileNr][i].P1.y, Math.Max(DAT.A.STL[FileNr][i].P2.y, DAT.A.STL[FileNr][i].P3.y)));
                Z_max = (float)Math.Max(i == caddaten.STL.Startindex ? float.MinValue : Z_max, Math.Max(DAT.A.STL[FileNr][i].P1.z, Math.Max(DAT.A.STL[FileNr][i].P2.z, DAT.A.STL[FileNr][i].P3.z)));
            }
        }

        /// <summary>
        /// Scales the triangles of caddaten in slot FileNr about the origin to the requested
        /// absolute factors. The factor applied is the ratio of the request to the stored
        /// STL_Skalieren_IST value, which is then replaced: IST_X 2 and SkalX 3 multiply every X by
        /// 1.5. The stored values are divisors and must be non-zero. Since scaling is about the
        /// origin, a body away from the origin also moves; normals are left as they are.
        /// </summary>
        public static void STL_Daten_Skalieren(float SkalX, float SkalY, float SkalZ, ref Strukturen.CAD_DATEN caddaten, int FileNr) {
            if (caddaten.STL.Startindex < 0) {
                caddaten.STL.Startindex = 0;
            }
            if (caddaten.STL.Endindex > DAT.A.STL_Count[FileNr]) {
                caddaten.STL.Endindex = DAT.A.STL_Count[FileNr];
            }
            // Each ratio is computed before its IST value is overwritten; the new IST values and
            // the clamped range persist because caddaten is passed by ref.
            float faktorX = SkalX / caddaten.STL.STL_Skalieren_IST_X;
            caddaten.STL.STL_Skalieren_IST_X = SkalX;
            float faktorY = SkalY / caddaten.STL.STL_Skalieren_IST_Y;
            caddaten.STL.STL_Skalieren_IST_Y = SkalY;
            float faktorZ = SkalZ / caddaten.STL.STL_Skalieren_IST_Z;
            caddaten.STL.STL_Skalieren_IST_Z = SkalZ;
            for (int i = caddaten.STL.Startindex; i < caddaten.STL.Endindex; i++) {
                DAT.A.STL[FileNr][i].P1.x *= faktorX;
                DAT.A.STL[FileNr][i].P2.x *= faktorX;
                DAT.A.STL[FileNr][i].P3.x *= faktorX;
                DAT.A.STL[FileNr][i].P1.y *= faktorY;
                DAT.A.STL[FileNr][i].P2.y *= faktorY;
                DAT.A.STL[FileNr][i].P3.y *= faktorY;
                DAT.A.STL[FileNr][i].P1.z *= faktorZ;
                DAT.A.STL[FileNr][i].P2.z *= faktorZ;
                DAT.A.STL[FileNr][i].P3.z *= faktorZ;
            }
        }

        /// <summary>
        /// Brings the body of caddaten to the requested absolute angles about the origin in the
        /// order X, Y, Z, turning only the difference to the stored STL_Rotieren_IST angles. It
        /// then measures the turned range and passes a shift target of the negated middle in X and
        /// Y and the negated minimum in Z. The shift uses the range and IST values of
        /// DAT.A.CAD_Daten[DAT.A.FileNr][0].STL, not those of caddaten.
        /// </summary>
        public static void STLKoerperDrehenVerschieben(float RotationX, float RotationY, float RotationZ, ref Strukturen.CAD_DATEN caddaten) {
            float X_min = 0f;
            float X_max = 0f;
            float Y_min = 0f;
            float Y_max = 0f;
            float Z_min = 0f;
            float Z_max = 0f;
            Strukturen.PUNKT_FLOAT_XYZ Drehpunkt = default(Strukturen.PUNKT_FLOAT_XYZ);
            Drehpunkt.x = 0f;
            Drehpunkt.y = 0f;
            Drehpunkt.z = 0f;
            float deltaX = RotationX - caddaten.STL.STL_Rotieren_IST_X;
            caddaten.STL.STL_Rotieren_IST_X = RotationX;
            if (deltaX != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaX, X_Achse_rot: true, Y_Achse_rot: false, Z_Achse_rot: false, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            float deltaY = RotationY - caddaten.STL.STL_Rotieren_IST_Y;
            caddaten.STL.STL_Rotieren_IST_Y = RotationY;
            if (deltaY != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaY, X_Achse_rot: false, Y_Achse_rot: true, Z_Achse_rot: false, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            float deltaZ = RotationZ - caddaten.STL.STL_Rotieren_IST_Z;
            caddaten.STL.STL_Rotieren_IST_Z = RotationZ;
            if (deltaZ != 0f) {
                STL_Daten_Rotieren(caddaten.STL.Startindex, caddaten.STL.Endindex, deltaZ, X_Achse_rot: false, Y_Achse_rot: false, Z_Achse_rot: true, Drehpunkt, WerkstueckAendern: false, DAT.A.FileNr);
            }
            STLInfo(caddaten.STL.Startindex, caddaten.STL.Endindex, ref X_min, ref X_max, ref Y_min, ref Y_max, ref Z_min, ref Z_max, DAT.A.FileNr);
            // Example: X from 2 to 6, Y from -4 to 0 and Z from 1 to 3 give the targets -4, 2 and
            // -1.
            STL_Daten_Verschieben(DAT.A.CAD_Daten[DAT.A.FileNr][0].STL, (0f - (X_min + X_max)) / 2f, (0f - (Y_min + Y_max)) / 2f, -Z_min, DAT.A.FileNr);
        }

        /// <summary>
        /// Writes triangles Startindex up to but excluding Endindex of slot FileNr as an ASCII STL
        /// file, replacing any file of that name; the range is used as given, without clamping.
        /// Each facet gives its normal and three vertices, three values per line separated by
        /// single spaces and formatted by KOSY_UTILS.StringUtils.DoubleInString. The first facet
        /// normal line is the second line of the file, within the eleven lines GetSTLTyp reads.
        /// </summary>
        public static void SaveSTLTemp(Strukturen.CAD_DATEN caddaten, int FileNr, string FileName) {
            FileStream fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStream);
            streamWriter.WriteLine("solid ascii");
            for (int i = caddaten.STL.Startindex; i < caddaten.STL.Endindex; i++) {
                // The leading spaces only indent; LoadSTL_ASCII_Datei trims each line before
                // matching the facet normal and vertex keywords.
                streamWriter.WriteLine(" facet normal " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].NV.x) + " " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].NV.y) + " " +
                                        KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].NV.z));
                streamWriter.WriteLine("   outer loop");
                streamWriter.WriteLine("    vertex " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P1.x) + " " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P1.y) + " " +
                                        KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P1.z));
                streamWriter.WriteLine("    vertex " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P2.x) + " " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P2.y) + " " +
                                        KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P2.z));
                streamWriter.WriteLine("    vertex " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P3.x) + " " + KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P3.y) + " " +
                                        KOSY_UTILS.StringUtils.DoubleInString(DAT.A.STL[FileNr][i].P3.z));
                streamWriter.WriteLine("   endloop");
                streamWriter.WriteLine(" endfacet");
            }
            // The loader passes over endsolid just as it does the outer loop and endloop lines.
            streamWriter.WriteLine("endsolid");
            streamWriter.WriteLine("");
            streamWriter.Flush();
            streamWriter.Close();
            fileStream.Close();
        }
    }
}
