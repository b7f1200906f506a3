namespace STRUDAT.Strukturen
{
    /// <summary>
    /// The points of a polygon or point list. P is allocated by the caller
    /// (Points.P = new PUNKT[LastIndex + 1]); the indexer hands out the element of P itself, so
    /// Points[i] = p and Points[i].X = x both write into P.
    /// </summary>
    public struct PUNKTE
    {
        public PUNKT[] P;

        public ref PUNKT this[int index]
        {
            get { return ref P[index]; }
        }
    }

    /// <summary>
    /// The object numbers that make up a symbol. S is allocated by the caller
    /// (SymbolArray.S = new int[LastIndex + 1]); the indexer hands out the element of S itself.
    /// </summary>
    public struct SYMBOL_INDIZES
    {
        public int[] S;

        public ref int this[int index]
        {
            get { return ref S[index]; }
        }
    }

    public partial struct CAD_DATEN
    {
        /// <summary>The object kind (Typ) under its command name.</summary>
        public CAD_CODES CADCode()
        {
            return (CAD_CODES)Typ;
        }
    }

    public partial struct FILE_DATA
    {
        /// <summary>
        /// Operating modes (Betriebsmode) grouped as the drawing tells milling from turning; the
        /// numbers are those of DAT.A.Mode.
        /// </summary>
        public static class BetriebsModus
        {
            public const int fraesen = 1;
            public const int drehen = 2;
            public const int kombimaschine = 3;
            public const int autofraesen = 4;
            public const int autodrehen = 5;
            public const int Exchange = 7;
            public const int robo_laserschneiden = 8;
            public const int stanzen_biegen = 10;
        }
    }
}
