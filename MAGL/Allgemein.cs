namespace MAGL
{
    /// <summary>Small general helpers.</summary>
    public static class Allgemein
    {
        /// <summary>Exchanges the values of a and b.</summary>
        public static void Swap<T>(ref T a, ref T b)
        {
            T t = a;
            a = b;
            b = t;
        }
    }
}
