/*
 * Ends CAM program output and checks whether the collected path returns to its start point.
 */
using System;
using System.IO;
using STRUDAT;
using MAGL;
using DRATAVAN;

namespace nccad
{
	public partial class CAM
	{
		/// <summary>
		/// Writes the single closing G99 line.
		/// </summary>
		private static void Programm_Ende(StreamWriter writer)
		{
			writer.WriteLine("G99");
		}


		private static bool Pruefe_BahnGeschlossen()
		{
			Strukturen.BahnTyp StartBahn = new Strukturen.BahnTyp();
			Strukturen.BahnTyp EndBahn = new Strukturen.BahnTyp();

			try
			{
				// Takes the first segment for its start point and the last segment for its end
				// point.
				StartBahn.TeilBahn = TempBahnList[0].TeilBahn;
				EndBahn.TeilBahn = TempBahnList[TempBahnList.Length - 1].TeilBahn;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "Sorry!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			// The path counts as closed when these points match within DAT.A.Limit.
			if (Algebra.Ungefaehr_gleich(StartBahn.TeilBahn.XA, StartBahn.TeilBahn.YA, EndBahn.TeilBahn.XE, EndBahn.TeilBahn.YE, DAT.A.Limit) == true)
			{
				return true;
			}

			return false;
		}
	}
}
