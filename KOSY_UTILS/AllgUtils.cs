using System;

namespace KOSY_UTILS
{
    /// <summary>General helpers for arrays and paths.</summary>
    public static class AllgUtils
    {
        /// <summary>
        /// Gives a two-dimensional array the size Zeilen x Spalten; the elements that lie in both
        /// the old and the new size keep their values, new elements are default values.
        /// </summary>
        public static void ResizeMultidArray<T>(ref T[,] Feld, int Zeilen, int Spalten)
        {
            T[,] neu = new T[Zeilen, Spalten];
            if (Feld != null)
            {
                int z = Math.Min(Zeilen, Feld.GetLength(0));
                int s = Math.Min(Spalten, Feld.GetLength(1));
                for (int i = 0; i < z; i++)
                    for (int j = 0; j < s; j++)
                        neu[i, j] = Feld[i, j];
            }
            Feld = neu;
        }

        public static void ResizeMultidArrayBool(ref bool[,] Feld, int Zeilen, int Spalten)
        {
            ResizeMultidArray(ref Feld, Zeilen, Spalten);
        }

        public static void ResizeMultidArrayDouble(ref double[,] Feld, int Zeilen, int Spalten)
        {
            ResizeMultidArray(ref Feld, Zeilen, Spalten);
        }

        /// <summary>
        /// Finds the largest value and its first index. Returns 0 when that value is above 0,
        /// 1 when there is none (empty array, or nothing above 0, e.g. no axis has steps to go).
        /// </summary>
        public static int MaxvalueAndIndexOfArray(int[] Feld, ref int MaxWert, ref int Index)
        {
            if (Feld == null || Feld.Length == 0) return 1;
            int idx = 0;
            for (int i = 1; i < Feld.Length; i++)
                if (Feld[i] > Feld[idx]) idx = i;
            MaxWert = Feld[idx];
            Index = idx;
            return MaxWert > 0 ? 0 : 1;
        }

        /// <summary>The folder part of a path up to and with its last '\' or '/'; "" without one.</summary>
        public static string ExtractFilePath(string Pfad)
        {
            int p = Pfad.LastIndexOfAny(new[] { '\\', '/' });
            return p < 0 ? "" : Pfad.Substring(0, p + 1);
        }
    }
}
