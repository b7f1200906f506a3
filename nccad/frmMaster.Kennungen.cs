// Code tables of the main window under the names its pieces use. The numbers are the ones the
// program stores: CAD_DATEN.Typ as the drawing file writer numbers the parts (2 line, 3 rectangle,
// 4 circle, 5 arc, 6 polygon, 9 engraving text in a rectangle, 12 point, 13 point list, 18 ellipse,
// 19-23 dimensions, 28 reference point, 31 symbol, 48 picture, 104 outside thread),
// File_Data.Betriebsmode as the mode switch (Betriebsmodusumgebung_umstellen) numbers the modes
// (1 milling, 3 turning and milling, 10 milling with planes, 11 STL milling assistant, 12 STL
// printing, 13 print file, 16 rotary STL milling, 17 2D drawing), M3DCAB_PROJECT.Projekttyp as
// the scan assistant numbers its six methods, and the edition numbers of the licence
// (A.NCCADVERSION 1 has the full functions like those above 2; A.LeistungsVers 5 with OEM 9 has
// no output tab).
// A name for which this program stores no value (the kinds and modes of other programs) gets a
// negative number: no part, file, mode or edition ever carries it.
namespace nccad
{
    public partial class frmMaster
    {
        /// <summary>Part kinds that the circuit board outlines (PCB) turn into tracks.</summary>
        public enum CADTypen
        {
            GERADE = 2,
            RECHTECK = 3,
            POLYLINE = 6,
            PAD = 12,
            PADLIST = 13,
        }

        /// <summary>Part kinds that the box selection (CAD_ObjekteImRechteck_suchen) tells apart.</summary>
        internal enum OBJEKTTYP
        {
            Gerade = 2,
            Rechteck = 3,
            Kreis = 4,
            Bogen = 5,
            Polygon = 6,
            Text = 9,
            P = 12,
            Pointset = 13,
            Ellipse = 18,
            HorizBemassung = 19,
            VertBemassung = 20,
            HorizBemassungRelativ = 21,
            Winkligkeit = 22,
            RadOderDurchmesser = 23,
            Symbol = 31,
            DXF_Bild = 48,
            DISLINE = -1,
            XLINE = -2,
            RecRechteck = -3,
            RecZRechteck = -4,
            CIR = -5,
            RecPolygon = -6,
            RecZPolygon = -7,
            RecXPolygon = -8,
            SymbolDef = -9,
            MirrXSymbolDef = -10,
            MirrXSymbol = -11,
            DSP = -12,
            XP = -13,
            RecZ = -14,
        }

        /// <summary>Part kinds that loading a drawing looks at.</summary>
        internal enum ObjektTypArray : short
        {
            Kreis = 4,
            Kreissegment = 5,
            Bitmap = 48,
        }

        /// <summary>Part kind that the Delete key removes outside the delete tool.</summary>
        internal enum CADTYPE
        {
            ZTEIL = -1,
        }

        /// <summary>Levels of the part tree (TreeFunktionen.Mark_TreeNode_to_CAD_Objekt).</summary>
        internal enum NODEINFO
        {
            ZTEIL = 2,
        }

        /// <summary>Kinds of drawing file by the operating mode stored in them (BetriebsmodeLaden).</summary>
        internal enum DateiTypArray
        {
            NewCAMSTL = 11,
            M3DCAD = 15,
            OldNCCAD = -1,
            NewNCCAD = -2,
            OldCS1 = -3,
            NewCS1 = -4,
        }

        /// <summary>Operating modes (File_Data.Betriebsmode).</summary>
        internal enum Betriebsmodus : short
        {
            BetriebsmodusFraesen = 1,
            BetriebsmodusFraesenMehrAchs = 10,
            BetriebsmodusPostLesen = 12,
            BetriebsmodusPostPuls = 13,
            BetriebsmodusMagerkontur = -1,
        }

        /// <summary>Operating modes (File_Data.Betriebsmode).</summary>
        internal enum Betriebsmode
        {
            EasyRunSTL = 11,
            NCCAD2D = 17,
        }

        /// <summary>Operating modes of the STL assistants (File_Data.Betriebsmode).</summary>
        internal enum EBETRIEBSMODUS
        {
            BE_QUICKNSIMPLE = 11,
            BE_STL_MODUS = 12,
            BE_ROTATION_SLICER = 16,
        }

        /// <summary>Operating modes of the main menu (File_Data.Betriebsmode).</summary>
        internal static class Betriebsmodus_Hauptmenue
        {
            internal const int DrehenUndFraesen = 3;
        }

        internal static class Class_file_data
        {
            /// <summary>Operating modes (File_Data.Betriebsmode).</summary>
            internal enum BETRIEBSMODE_WERTE
            {
                EAN_MODUL = -1,
                EAN_KANTENDATEN = -2,
                EAN_PLATTENMASSE = -3,
                TESTMODE = -4,
            }
        }

        internal static class Enumerations
        {
            /// <summary>Operating modes (File_Data.Betriebsmode).</summary>
            internal static class Betriebsmodes
            {
                internal const int DRUCK_KOPIEREN_AUS = -1;
                internal const int ROBOT_KOPIEREN_KREIS = -2;
            }
        }

        /// <summary>Workpiece views (CSG_Mode_Selected), as AnsichtWerkstueck... set them.</summary>
        internal enum Csg_Darstellung_Beim_Start_Mode
        {
            STANDARD_UNBEARBEITET = 0,
            VORBEARBEITET = 1,
            ENDBEARBEITET = 2,
        }

        /// <summary>The two touch screen modes (CustSet.TouchScreenMode) that run without the main window.</summary>
        internal enum MonitorModus
        {
            Touch480x272 = 25536,
            Touch1024x768 = 26002,
        }

        /// <summary>Editions (A.NCCADVERSION, A.LeistungsVers).</summary>
        internal static class ExecutableModules
        {
            internal const int SIMPLE_TO_CAM = 1;
            internal const int ORMOCER = -1;
        }

        /// <summary>Bit of CustSet.FeatureFlag that no other function reads.</summary>
        internal static class FeatureFlags
        {
            internal const int MAKROS = 0x04;
        }

        /// <summary>OEM numbers (A.OEMmajNccad).</summary>
        internal static class OEMMAJNCCAD
        {
            internal const int OEM_LANRABEX = -1;
        }

        internal static class BedienerFenster
        {
            /// <summary>Editions (A.LeistungsVers).</summary>
            internal static class NccadVersion
            {
                internal const int Simplify = 5;
            }
        }

        /// <summary>Editions (A.NCCADVERSION).</summary>
        internal enum NccadVersion
        {
            Millturn = -1,
            Router = -2,
        }

        internal static class Lz
        {
            /// <summary>Application versions (A.AnwendungVers): 2 milling, 3 turning.</summary>
            internal enum Version
            {
                NCCAD2 = 2,
                NCCAD3 = 3,
            }
        }

        internal static class neu
        {
            /// <summary>Editions (A.NCCADVERSION): from 2 on the multi-function edition.</summary>
            internal enum Version
            {
                V2 = 2,
            }
        }

        internal static class MyM3Dscan
        {
            /// <summary>Methods of the scan assistant (M3DCAB_PROJECT.Projekttyp), in its order.</summary>
            internal static class Projekttypen
            {
                internal const int HeightRings = 1;
                internal const int HeightRingsQuarter = 2;
                internal const int Horizontal = 3;
                internal const int Spherical = 4;
                internal const int RawCameraData = 5;
                internal const int RawCameraPhoto = 6;
            }
        }
    }
}
