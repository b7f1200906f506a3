using System.Windows.Forms;

namespace DEV_UTILS
{
    /// <summary>
    /// The documentation run of the language tool (nccad frmSprache): after "Lade XML" has put
    /// every German catalogue text into DAT.A.AllXmlTexte (index = text number), the texts of a
    /// form's controls get the number of their catalogue text in brackets, so that a picture of
    /// the form shows which text stands where.
    /// </summary>
    public class ControlProperties
    {
        /// <summary>
        /// Appends " [n]" to the text of every control in the collection and in the controls it
        /// holds whose text is catalogue text n. A text that already ends in its bracket keeps it.
        /// </summary>
        public void ProcessControlCollections(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                int nr = TextNummer(control.Text);
                if (nr > 0)
                    control.Text = control.Text + " [" + nr + "]";
                ProcessControlCollections(control.Controls);
            }
        }

        /// <summary>The number of the catalogue text equal to text; 0 if none.</summary>
        private static int TextNummer(string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            string[] texte = DAT.A.AllXmlTexte;
            for (int nr = 1; nr < texte.Length; nr++)
            {
                if (texte[nr] == text)
                    return nr;
            }
            return 0;
        }
    }
}
