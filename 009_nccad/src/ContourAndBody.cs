using System;
using STRUDAT;

namespace nccad
{
    /// <summary>
    /// Bodies from a contour (operating mode 15, the contour-and-body projects of
    /// DAT.A.M3DCABprojekt): the body of the current file is built anew from its profile, the
    /// first contour of DAT.A.Konturen, with the project's number of contours and lengths, the
    /// way the STL viewer builds it from a drawn polygon: rotationally symmetric (the copies
    /// spread evenly round 360 degrees), a surface (all copies at angle 0), a linear body and an
    /// edge contour (one contour each). The STL viewer calls these when a body loaded as STL
    /// gets a new count or length.
    /// </summary>
    internal static class ContourAndBody
    {
        /// <summary>Sets DAT.A.Konturen to Anzahl copies of the profile, copy i at angle i * Schritt degrees.</summary>
        private static bool KonturenSetzen(DAT.A.CONTOURPOINT[] Profil, int Anzahl, float Schritt)
        {
            if (Profil == null || Profil.Length == 0 || Anzahl < 1)
                return false;
            DAT.A.CONTOURPOINT[][] Neu = new DAT.A.CONTOURPOINT[Anzahl][];
            for (int i = 0; i < Anzahl; i++)
            {
                Neu[i] = new DAT.A.CONTOURPOINT[Profil.Length];
                for (int j = 0; j < Profil.Length; j++)
                {
                    Neu[i][j] = Profil[j];
                    Neu[i][j].Winkel = i * Schritt;
                    Neu[i][j].gefunden = true;
                }
            }
            DAT.A.Konturen = Neu;
            return true;
        }

        private static DAT.A.CONTOURPOINT[] Profil()
        {
            return DAT.A.Konturen != null && DAT.A.Konturen.Length > 0 ? DAT.A.Konturen[0] : null;
        }

        private static void Anzeigen()
        {
            DAT.A.STLContourBodyAnzeigen = true;
            frmMaster.mySTLViewer.STLViewerOpenGLPanel.Refresh();
        }

        /// <summary>Rotationally symmetric body: AnzahlKonturen copies of the profile round the axis.</summary>
        internal static void RotSymKoerperGen()
        {
            int Anzahl = DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen;
            if (!KonturenSetzen(Profil(), Anzahl, Anzahl > 0 ? 360f / Anzahl : 0))
                return;
            frmMaster.mySTL_BE.STL_erstellen(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>Surface: AnzahlKonturen copies of the profile, all at angle 0.</summary>
        internal static void OberflaecheGen()
        {
            if (!KonturenSetzen(Profil(), DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen, 0))
                return;
            frmMaster.mySTL_BE.STL_erstellen_Oberflaeche(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>Linear body: one contour, extruded by the project's length in Y.</summary>
        internal static void LinearAusgKoerperGen()
        {
            DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen = 1;
            if (!KonturenSetzen(Profil(), 1, 0))
                return;
            frmMaster.mySTL_BE.STL_erstellen_LinearAusgKoerper(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>Edge contour: one contour, taken from the drawing reference point, with the project's length in Z.</summary>
        internal static void RandkonturGen()
        {
            DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen = 1;
            if (!KonturenSetzen(Profil(), 1, 0))
                return;
            DAT.A.BezugsPunktAktiv = true;
            DAT.A.KonturBezugsPunktX = (float)frmMaster.ZeichBezugX;
            DAT.A.KonturBezugsPunktY = (float)frmMaster.ZeichBezugY;
            frmMaster.mySTL_BE.STL_erstellen_Randkontur(DAT.A.Konturen, DAT.A.FileNr);
            Anzeigen();
        }

        /// <summary>
        /// Makes the contours of a project from a drawn polygon part: Anzahl copies of its
        /// points, spread round 360 degrees for a project of kind 1, all at angle 0 otherwise.
        /// </summary>
        internal static void KonturVervielfachen(STRUDAT.Strukturen.CAD_DATEN Teil, int Anzahl)
        {
            int Punkte = Teil.Polygon.LastIndex + 1;
            if (Teil.Polygon.Points.P == null || Punkte < 1 || Punkte > Teil.Polygon.Points.P.Length)
                return;
            DAT.A.CONTOURPOINT[] Profil = new DAT.A.CONTOURPOINT[Punkte];
            for (int j = 0; j < Punkte; j++)
            {
                Profil[j].x = (float)Teil.Polygon.Points[j].X;
                Profil[j].y = (float)Teil.Polygon.Points[j].Y;
            }
            bool Rund = DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp == 1;
            KonturenSetzen(Profil, Anzahl, Rund && Anzahl > 0 ? 360f / Anzahl : 0);
        }
    }
}
