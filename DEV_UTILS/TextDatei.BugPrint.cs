namespace DEV_UTILS
{
    public partial class TextDatei
    {
        /// <summary>
        /// Writes a line of the debug record (BugPrint) when it is switched on
        /// (DAT.A.CustSet.doBugPrint, e.g. by /bugprint:file): the text is appended to
        /// DAT.A.BugPrintPathFileName, with a line end if neueZeile.
        /// </summary>
        public static void BugPrint(string text, bool neueZeile)
        {
            if (DAT.A.CustSet.doBugPrint)
                new TextDatei().Append(DAT.A.BugPrintPathFileName, text, neueZeile);
        }
    }
}
