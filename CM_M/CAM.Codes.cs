namespace CM_M
{
    /// <summary>Code tables of the NC generation, under the names the CAM pieces use.</summary>
    public partial class CAM
    {
        /// <summary>
        /// Element types (FILLTYP.Typ) of a turning contour: 1 a feed line, 2 and 3 the arcs
        /// (G02, G03), 4 a rapid in Y at constant X, 5 a rapid in X at constant Y. KREIS is the
        /// path type of an arc (TeilBahn.Typ 5) and the sum of both arc types, so KREIS - Typ
        /// turns an arc's direction.
        /// </summary>
        public enum MODUL
        {
            STRECKE = 1,
            KREISPOS = 2,
            KREISNEG = 3,
            ANFAHREN = 4,
            DREHEN = 5,
            KREIS = 5,
        }

        /// <summary>Radius compensation (TECHNOLOGIE.Bahnkorrektur): 1 none, 2 right, 3 left.</summary>
        public enum eBkorr
        {
            OFF = 1,
            RTE = 2,
            LKE = 3,
        }

        /// <summary>Path type (TeilBahn.Typ) of an arc.</summary>
        public enum Bahnkurve
        {
            Kreis = 5,
        }

        /// <summary>Arc direction (BahnTyp.Befehl): 2 clockwise, 3 counterclockwise.</summary>
        public enum Bogenart
        {
            G02 = 2,
            G03 = 3,
        }

        /// <summary>
        /// MTA: the machining type (TECHNOLOGIE.BearbeitungsTyp) 6 that clears a pocket parallel
        /// to its contour. GRW_Nach_links: the machining direction 2 (from P1 toward P2).
        /// </summary>
        public static class STYP
        {
            public const int MTA = 6;
            public const int GRW_Nach_links = 2;
        }

        /// <summary>Path types (TeilBahn.Typ) of a cleared pocket: 5 an arc, 105 a helix start.</summary>
        public static class TYP
        {
            public const int TaschenRohteilKreisBogen = 5;
            public const int TaschenRohteilHelix = 105;
        }

        /// <summary>ErrorCode of a path fill that went through.</summary>
        public static class MEMOError
        {
            public const int MEMO_OK = 0;
        }
    }
}
