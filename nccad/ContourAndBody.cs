namespace nccad
{
    /// <summary>
    /// Bodies of contour and body projects (Betriebsmode 15) from their contours (A.Konturen): a
    /// drawn contour multiplied into a body or surface, and, for projects whose contours come from
    /// a scan or an STL rather than from a drawn 3D polygon, the body built again with the
    /// project's current values (lengths, contour count) and shown in the STL viewer.
    /// </summary>
    internal static class ContourAndBody
    {
        /// <summary>Rotationally symmetric body (project type 3).</summary>
        public static void RotSymKoerperGen()
        {
            frmMaster.mySTL_BE.STL_erstellen(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>Surface from the parallel sections (project type 2).</summary>
        public static void OberflaecheGen()
        {
            frmMaster.mySTL_BE.STL_erstellen_Oberflaeche(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>Linear starting body (project type 4).</summary>
        public static void LinearAusgKoerperGen()
        {
            frmMaster.mySTL_BE.STL_erstellen_LinearAusgKoerper(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>Edge contour (project type 6).</summary>
        public static void RandkonturGen()
        {
            frmMaster.mySTL_BE.STL_erstellen_Randkontur(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>
        /// The contour just drawn (the polygon of the part saved) becomes anzahl contours, as the STL
        /// viewer lays them out: for a 3D body (project type 1) turned evenly round 360 degrees and
        /// built as a body of revolution, for a surface (project type 2) side by side at angle 0
        /// and built as a surface over LaengeY. The caller redraws the drawing.
        /// </summary>
        public static void KonturVervielfachen(STRUDAT.Strukturen.CAD_DATEN teil, int anzahl)
        {
            if (anzahl < 1 || teil.Polygon.Points.P == null)
                return;
            bool koerper = DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 1;
            int punkte = teil.Polygon.LastIndex + 1;
            DAT.A.Konturen = new DAT.A.CONTOURPOINT[anzahl][];
            for (int i = 0; i < anzahl; i++)
            {
                DAT.A.Konturen[i] = new DAT.A.CONTOURPOINT[punkte];
                for (int j = 0; j < punkte; j++)
                {
                    DAT.A.Konturen[i][j].x = (float)teil.Polygon.Points[j].X;
                    DAT.A.Konturen[i][j].y = (float)teil.Polygon.Points[j].Y;
                    DAT.A.Konturen[i][j].Winkel = koerper ? i * 360f / anzahl : 0f;
                    DAT.A.Konturen[i][j].gefunden = true;
                }
            }
            if (koerper)
                frmMaster.mySTL_BE.STL_erstellen(DAT.A.Konturen, DAT.A.FileNr);
            else
                frmMaster.mySTL_BE.STL_erstellen_Oberflaeche(DAT.A.Konturen, DAT.A.FileNr);
            DAT.A.STLContourBodyAnzeigen = true;
        }

        private static void Anzeigen()
        {
            DAT.A.STLContourBodyAnzeigen = true;
            frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
        }
    }
}
