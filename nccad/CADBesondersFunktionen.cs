using System.Globalization;
using System.Windows.Forms;
using Sprache_nccad;

namespace nccad
{
    /// <summary>Special drawing functions of the drawing part dialog: the gear and rack parameters.</summary>
    internal static class CADBesondersFunktionen
    {
        /// <summary>
        /// Opens the gear dialog (frmZahnrad) for the kind the gear tool set in DAT.A.Zahn.Typ;
        /// OK takes its fields into DAT.A.Zahn, Cancel sets the kind to -1.
        /// </summary>
        internal static void ZahnradLoad()
        {
            using (frmZahnrad Dialog = new frmZahnrad())
                Dialog.ShowDialog();
        }

        /// <summary>
        /// Shows the gear or rack taken from the gear dialog in the drawing part dialog: the
        /// module beside its label, the kind by its label; nothing when the dialog was cancelled.
        /// </summary>
        internal static void ZahnradZahnstangeSpeichern()
        {
            frmZeichnungsteil Dialog = frmMaster.DialogZeichnungsteil;
            if (Dialog == null || DAT.A.Zahn.Typ < 0)
                return;
            Dialog.labModul.Text = TexteNccad.GetText(10169) + " " + DAT.A.Zahn.Modul.ToString("F3", CultureInfo.InvariantCulture);
            Dialog.labZahnradAussen.Visible = DAT.A.Zahn.Typ == 0;
            Dialog.labZahnradInnen.Visible = DAT.A.Zahn.Typ == 1;
            Dialog.labZahnstange.Visible = DAT.A.Zahn.Typ == 2;
        }
    }
}
