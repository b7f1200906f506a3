namespace DAT
{
    // Members of A that the parts use and A.cs, A_CONST.cs and A_Para.cs do not declare.
    partial class A
    {
        /// <summary>Highest file number; the same as FileNrCountMaximum.</summary>
        static public int MaxFileNr = FileNrCountMaximum;

        /// <summary>Bytes of one spool message to the controller: a header byte and 63 data bytes.</summary>
        public const int AMESSAGEBUFFER = 64;

        /// <summary>Current step frequency of the running move (KOSY_MOVE.Move_Kosy).</summary>
        static public int ActSpeed;

        /// <summary>Plane the OpenGL view draws in.</summary>
        static public int OPGL_ActPlane;

        /// <summary>Group that objects without a group are put into.</summary>
        static public int GruppeLetzte;

        static public bool WeberAuto;
        static public bool OEM48SProtocol;
        static public bool CheckWzKorrErw;
        static public bool SpielAusgleich;
        static public int FirstSpoolLoop;
        static public int DoutDynLaserDrv;

        /// <summary>Object kinds for the objects made when joining lines and arcs.</summary>
        public enum CAD_Typ
        {
            Gerade = 2,
            Kreisbogen = 5,
        }

        /// <summary>Bits of the change kinds a folder watch reports, and the IPC bit of CUSTOMSETTINGS.DevFlag.</summary>
        public enum IPC_NOTIFYFILTERS
        {
            ATTRIBUTES = 0x01,
            LASTACCESS = 0x02,
            SECURITY = 0x04,
            SIZE = 0x08,
            FILENAME = 0x10,
            DIRECTORYNAME = 0x20,
            IPC = 0x04,
        }

        public static class dEnum
        {
            /// <summary>Operating modes (Betriebsmode) as numbered in A.Mode.</summary>
            public enum BETRIEBSMODUS
            {
                FRAESEN = 1,
                DREHEN = 2,
                NC_CODE_VIEWER_FRAESEN = 7,
                NC_CODE_VIEWER_TU = 8,
                ZEICHNEN = 4,
                // Modes without a drawing that A.Mode does not number; kept apart from its numbers.
                SIMULATION_INT = 18,
                ROHTEIL_HOBELN = 19,
            }

            /// <summary>Object kinds of the object data fields, as CAD_DATEN.Typ numbers them.</summary>
            public enum SEGMENTTYPEN
            {
                SEGMENT_P2R = 3,
            }
        }
    }
}
