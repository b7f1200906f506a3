namespace nccad
{
    /// <summary>
    /// Contour and body projects (Betriebsmode 15) whose contours come from a scan or an STL rather
    /// than from a drawn 3D polygon: the body of the current drawing is built again from the
    /// contours held in A.Konturen with the project's current values (lengths, contour count),
    /// and the STL viewer shows it.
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

        private static void Anzeigen()
        {
            DAT.A.STLContourBodyAnzeigen = true;
            frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
        }
    }
}
