/*
 * Declares four static flags of this form, shared by all its instances for the whole process.
 */
using System.Windows.Forms;


namespace nccad
{
    public partial class frmAssistentRalraTia : Form
    {
        private static bool changedBySoftware = false;
        private static bool MCSaktiv = true;
        private static bool KameraAktiv = true;
        private static bool myProjektGeladen = false;
    }
}
