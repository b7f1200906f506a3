/*
 * Adds static int fields, starting at zero, to the partial form class; they outlive and are shared
 * by all its instances.
 */
using System.Windows.Forms;


namespace nccad
{
	public partial class frmTechnologiedateneditor_erw : Form
	{
		
		
		//Variablen zum Zwischenspeichern von Formularinhalten
		public static int IndexBaeAktuell=0;
		public static int IndexTypAktuell=0;
		public static int IndexBahnAktuell=0;
		public static int IndexReturn=0;
	}
}
