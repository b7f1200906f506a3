/*
 * Copies machining settings from a group onto one member object, finds marked text entries in an
 * old-format drawing array by position, detects a CAD file's format from its first bytes or its
 * XML layout, and converts old integer coordinates, colors and rectangles into the program's point
 * and color structures. The group method reads and writes the shared DAT.A store, indexed by the
 * current DAT.A.FileNr and, for groups, by the active plane of that file. The two search methods
 * set an entry's WFlag to 0 when they take it, so repeated calls walk through the remaining
 * entries: FindGewinde picks a start entry near a given point, then FindNextGewinde keeps taking
 * the nearest one left. Integer coordinates pass through TenMicro2Double, which divides them by
 * 100, before any geometry is computed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using STRUDAT;
using MAGL;

namespace MISC
{
	#region Objects
    /// <summary>
    /// Functions for Reading NCCAD5mini .cad-files.
    /// </summary>
    public partial class FileImportExport
    {
        /// <summary>
        /// Gives object Objektnummer the BearbeitungsTyp and Bahnkorrektur of group Gruppennummer
        /// where the object's Typ allows them, and otherwise forces a default. For Typ 2, 6, 14, 15
        /// and 5 a group type of 10 or 12 is copied, and any other group type gives 10 with
        /// Bahnkorrektur 1. Typ 104, 103 and 51 accept only group type 13, 14 or 15, and otherwise
        /// get that type with Bahnkorrektur 6. Objects of any other Typ are left unchanged.
        /// </summary>
        private static void BearbeitungDrehenBahnkorrektur_zu_Gruppenelementen(int Objektnummer, int Gruppennummer)
        {
            // A group BearbeitungsTyp of -1 leaves the object untouched, including its current
            // settings.
            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == -1) return;

            if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 2)	//Line
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 10)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    // The group's Bahnkorrektur is copied only when it is 1 or 6; for any other
                    // value the object keeps the Bahnkorrektur it already had, while its
                    // BearbeitungsTyp is still replaced.
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 12)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Also reached for group types 11, 16 and 17, so those first become 10/1 here
                    // and are only replaced by the nonzero-Di block that follows.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 10;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }

                // Runs after the defaulting above and overwrites it. Example: group type 11,
                // Bahnkorrektur 6, Di 5.0 gives first 10/1, then 11/6; with Di 0.0 the object
                // stays at 10/1.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0.0)
                {
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 11)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 16)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        // Types 16 and 17 copy the group's Bahnkorrektur only when it is 1, not 6;
                        // with 6 the object keeps the 1 set by the default branch.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                    else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 17)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                }
            }
            else if ((DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 6) || (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 14) ||
                     (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 15))
            {
                // Same rules as for Typ 2, except that the nonzero-Di block below accepts only
                // group type 11, so 16 and 17 end as 10/1 for these types.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 10)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 12)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 10;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }

                // Only group type 11 is taken over here; 16 and 17 stay at the defaulted 10/1.
                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0.0)
                {
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 11)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 5)		//Ellipse
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 10)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 12)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 10;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 1;
                }

                if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0.0)
                {
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 11)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 1 || DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                        {
                            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                        }
                    }
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 104)
            {
                // Only group type 13 is accepted for Typ 104, and the Bahnkorrektur is copied only
                // when it is 6.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 13)		//Nut
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    // Any other group type, including 10, 11 or 12, is replaced by 13 with
                    // Bahnkorrektur 6.
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 13;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 103)
            {
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 14)		//Nut
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 14;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                }
            }
            else if (DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ == 51)
            {
                // Typ 51 accepts only group type 15; the next two branches mirror the 104/13 and
                // 103/14 pairs.
                if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp == 15)		//Nut
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.BearbeitungsTyp;
                    if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur == 6)
                    {
                        DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bahnkorrektur;
                    }
                }
                else
                {
                    //Zentrierbohrung
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.BearbeitungsTyp = 15;
                    DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.Bahnkorrektur = 6;
                }
            }
        }


		/// <summary>
		/// Scans ZTeil for the first entry with Code 47, layer LayNum and WFlag 2 whose point (TX1
		/// + X2/2, TY1) lies within 2 units of (XP, YP) on each axis. Example: TX1 1000 and X2 50
		/// give XP1 1025 by integer division; with XP 1027 the difference is 2 and the X test
		/// passes. On a match TeilNr, XP and YP are set to that entry; with no match ErrorCode
		/// becomes 180 and the ref values keep their old contents.
		/// </summary>
		private static void FindGewinde(ref OldNccadObjektTyp[] ZTeil, ref int TeilNr, ref int XP, ref int YP, int LayNum, out int ErrorCode)
		{
			int XP1 = 0;
			ErrorCode = 0;

			bool STop = false;

			for (int i = 0; i < ZTeil.GetLength(0); i++)
			{
				if (ZTeil[i].Code == 47)
				{
					if (ZTeil[i].Layer == LayNum)
					{
						if (ZTeil[i].WFlag == 2)
						{
							if (!STop)
							{
								XP1 = ZTeil[i].TX1 + ZTeil[i].X2 / 2;
								if (Math.Abs(XP1 - XP) <= 2)		// z.B. M10x1.5 max 2 mm korrektur 
								{
									if (Math.Abs(ZTeil[i].TY1 - YP) <= 2)
									{
										STop = true;
									}
								}
							}

							// STop is set in the same iteration, so the match is taken at once and
							// break ends the scan; later entries that also lie within range are
							// not looked at.
							if (STop)
							{
								TeilNr = i;
								// Setting WFlag to 0 removes the entry from both searches, since
								// they only take entries with WFlag 2.
								ZTeil[i].WFlag = 0;
								XP = XP1;
								YP = ZTeil[i].TY1;
								break;
							}
						}
					}
				}
			}

			if (!STop)
			{
				ErrorCode = 180;
			}
		}


		/// <summary>
		/// Picks, among the entries with Code 47, layer LayNum and WFlag 2, the one nearest (XP,
		/// YP) by the sum of absolute X and Y differences. Example: from (0,0), an entry at
		/// (300,400) scores 700 and one at (600,0) scores 600, so the second is chosen. On equal
		/// scores the lower index wins because the comparison is strict. When none is left, Fertig
		/// is set to 1 and the ref values stay as they were; ErrorCode stays 0 in every case.
		/// </summary>
		private static void FindNextGewinde(ref OldNccadObjektTyp[] ZTeil, ref int TeilNr, ref int XP, ref int YP, int LayNum, ref int Fertig, out int ErrorCode)
		{
			int XP1, Lp, Lmin;
			ErrorCode = 0;
			Fertig = 0;

			int Tnum = -1;
			Lmin = 2000000000;

			for (int i = 0; i < ZTeil.GetLength(0); i++)
			{
				if (ZTeil[i].Code == 47)
				{
					if (ZTeil[i].Layer == LayNum)
					{
						if (ZTeil[i].WFlag == 2)
						{
							//in tenMicro einrechnen
							if ((ZTeil[i].FontHeight & 1) == 0) //war auch mal 0x0001
							{
								// An even FontHeight uses TX1 alone as the X position; an odd one
								// adds half of X2, as FindGewinde does for every entry.
								XP1 = ZTeil[i].TX1;
							}
							else
							{
								XP1 = ZTeil[i].TX1 + ZTeil[i].X2 / 2;
							}

							Lp = Math.Abs(XP1 - XP) + Math.Abs(ZTeil[i].TY1 - YP);
							if ((Lp < Lmin))
							{
								Tnum = i;
								Lmin = Lp;
							}
						}
					}
				}
			}

			if (Tnum >= 0)
			{
				// The returned X uses the same FontHeight rule as the scan, so XP ends at the
				// point whose distance was measured and the next call measures from there.
				TeilNr = Tnum;
				ZTeil[Tnum].WFlag = 0;

				// war auch mal 0x0001
				if ((ZTeil[Tnum].FontHeight & 1) == 0)
				{
					XP = ZTeil[Tnum].TX1;
				}
				else
				{
					XP = ZTeil[Tnum].TX1 + ZTeil[Tnum].X2 / 2;
				}

				YP = ZTeil[Tnum].TY1;
			}
			else
			{
				Fertig = 1;
			}
		}


		private static void Ellipse(ref OldNccadObjektTyp ZTeil, out int ErrorCode)
		{
			ErrorCode = 0;
		}


		//Zur Sicherheit mit try/catch realisiert, da es zu Crashes führen kann
		// if (Date = 0) sonst Error bei FillTree "Type DBNULL is not supported"
		private static DateTime StringToDate(string DateText)
		{
			DateTime DateValue;
			try
			{
				// The first attempt uses the current culture; the German culture is only tried
				// when that parse throws.
				DateValue = DateTime.Parse(DateText);
			}
			catch		// nur für Fall datum ist nicht in deutschen Format
			{
				try
				{
					DateValue = DateTime.Parse(DateText, new System.Globalization.CultureInfo("de-DE", false));
				}
				catch
				{
					// Last fallback parses EmptyDefaultDateString; this parse is not wrapped, so
					// if that string does not parse the exception reaches the caller.
					DateValue = DateTime.Parse(EmptyDefaultDateString, new System.Globalization.CultureInfo("de-DE", false));
				}
			}
			return DateValue;
		}


		private static short GetCadFileVersion(string FileName) //Return: 1,2,3,4,5,6,7,8,9 (NC-Cad Version), 0 = not recognized;  Autocad=8
		{
			int FileType5 = 0;
			short CodeNumber, CodeValue, Version = 0;
			Byte i;
			bool AcpFiletype = true;
			Byte[] BA = new Byte[8];

			try
			{
				// Only the first 8 bytes decide the binary formats. A shorter file yields fewer
				// bytes, the indexing below then throws, and the outer catch returns 0.
				FileStream FS_CAD = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				BinaryReader Quell_Reader = new BinaryReader(FS_CAD);
				BA = Quell_Reader.ReadBytes(8);
				Quell_Reader.Close();
				FS_CAD.Close();

				// When each of the first four bytes is 26 the result is 1 without further checks.
				for (i = 0; i < 4; i++)
				{
					if (BA[i] != 26)
					{
						AcpFiletype = false;
						break;
					}
				}
				if (AcpFiletype)
				{
					CodeValue = BitConverter.ToInt16(BA, 4);
					Version = 1;		//Version 5.4 & 5.5   problem: auch nccad 6 hat versionscode 554 !!! 
				}
				else
				{
					// Otherwise two leading bytes of 26 select the branch that reads a 16-bit code
					// at offset 2 and a second one at offset 6.
					AcpFiletype = true;
					for (i = 0; i < 2; i++)
					{
						if (BA[i] != 26)
						{
							AcpFiletype = false;
							break;
						}
					}

					if (AcpFiletype)
					{
						Version = 3;
						CodeValue = BitConverter.ToInt16(BA, 2);
						//often CodeNumber = -1	=REC_HEADER
						CodeNumber = BitConverter.ToInt16(BA, 6);

						// Order matters: 595 is tested before the 590 range, so 595 gives 4 while
						// 590 to 594 give 5. Example: code 592 gives 5. Codes 490 to 589 give 4
						// and negative codes give 2 only when CodeNumber is not -1; otherwise they
						// stay at 3. Codes 0 to 489 stay 3 unless CodeNumber is -1, which gives 0.
						if (CodeValue > 596) //eigentlich 500   //Version 6 & 7             (V536=KOMMENTAR)
						{
							Version = 7;
						}
						else if (CodeValue == 596) //eigentlich 500  //Version 6
						{
							Version = 6;
						}
						else if (CodeValue == 595) //Version 5.4.1
						{
							Version = 4;
						}
						else if (CodeValue >= 590)	//Version 5.3.1      (V531=KOMMENTAR)
						{
							Version = 5;
						}
						else if (CodeValue >= 490) //Version 5
						{
							if (CodeNumber != -1)
								Version = 4;
						}
						else if (CodeValue < 0)  //Version 2,3,4     (derzeit nicht mehr lesbar)
						{
							if (CodeNumber != -1)
								Version = 2;
						}
						else
						{
							if (CodeNumber == -1)
								Version = 0;
						}
					}
					else
					{
						// With neither byte pattern, the first four bytes read as one 32-bit value
						// must equal this constant to give 8.
						FileType5 = BitConverter.ToInt32(BA, 0);
						if (FileType5 == 1162823194)	// "AutoCAD_DXF1.bin\0  
						{
							CodeValue = BitConverter.ToInt16(BA, 6);
							Version = 8;
						}
					}
				}

				// Files not recognized as binary are tried as XML. A non-XML file makes XmlReader
				// throw, and the catch returns 0.
				if (Version == 0)
				{
					FileType5 = 0;
					try
					{
						XmlReaderSettings Settings = new XmlReaderSettings();
						using (XmlReader Reader = XmlReader.Create(FileName, Settings))
						{
							while (Reader.Read())
							{
								switch (Reader.NodeType)
								{
									// FileType5 is a small state counter: the declaration takes it
									// from 0 to 1, a comment reading TESTVERSION in any case takes
									// 1 to 2, and a DRAWING element takes 2 to 3. A second
									// declaration, any other element or any other node kind resets
									// it to 0. Whitespace and end tags leave it unchanged, and so
									// do comments met in states other than 1.
									case XmlNodeType.XmlDeclaration:
										if (FileType5 == 0)
											FileType5++;	// muss erster code sein 				
										else
											FileType5 = 0;
										break;
									case XmlNodeType.Element:
										switch (Reader.Name.ToUpper(System.Globalization.CultureInfo.InvariantCulture))
										{
											case "DRAWING":
												// Skip moves past the DRAWING element's content, so
												// its child elements never reach the default case
												// that would reset the counter.
												Reader.Skip();
												if (FileType5 == 2)
													FileType5++;
												else
													FileType5 = 0;
												break;
											default:
												FileType5 = 0;
												break;
										}
										break;
									case XmlNodeType.Comment:
										if (FileType5 == 1)
										{
											if (Reader.Value.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "TESTVERSION")
												FileType5++;          // 2 ist OK
											else
												FileType5 = 0;
										}
										break;
									case XmlNodeType.Whitespace:
										break;
									case XmlNodeType.EndElement:
										break;
									default:
										FileType5 = 0;
										break;
								}
							}
						}
						// The counter must still be 3 after the whole document has been read, so
						// another element or a text node after DRAWING makes the file
						// unrecognized.
						if (FileType5 == 3)   // beim lesen vom lezten ende muss auch 3 sein 
							Version = 9;
					}
					catch
					{
						Version = 0;
					}
				}
			}
			catch
			{
				Version = 0;
			}

			return Version;
		}


		/// <summary>
		/// Splits a Windows-style integer color with red in the lowest byte, then green, then blue,
		/// and scales each to 0..1. Example: 255 gives R 1.0, G 0 and B 0. The top byte is ignored
		/// and alpha is always 1.
		/// </summary>
		private static Strukturen.COLOR GetWinRGBColor(int WinRGBColor)
		{
			Strukturen.COLOR RGBColor;

			RGBColor.R = (WinRGBColor & 255) / 255f;
			RGBColor.G = ((WinRGBColor >> 8) & 255) / 255f;
			RGBColor.B = ((WinRGBColor >> 16) & 255) / 255f;
			RGBColor.A = 1.0f;

			return RGBColor;
		}


		/// <summary>
		/// Divides by 100 in double arithmetic, for example 12345 becomes 123.45.
		/// </summary>
		private static double TenMicro2Double(int Value)		//TenMicro to Millimeter
		{
			return ((double)Value / 100);
		}	//TenMicro2Double


		/// <summary>
		/// Every field of the local struct is assigned because C# requires a struct local to be
		/// fully set before it is returned; only X and Y carry data, the other axes are 0.
		/// </summary>
		private static Strukturen.PUNKT OldCadIntCoord2Punkt(int OldCadX, int OldCadY)
		{
			Strukturen.PUNKT OCoord;
			OCoord.A = 0.0;
			OCoord.B = 0.0;
			OCoord.C = 0.0;
			OCoord.U = 0.0;
			OCoord.V = 0.0;
			OCoord.W = 0.0;
			OCoord.X = TenMicro2Double(OldCadX);
			OCoord.Y = TenMicro2Double(OldCadY);
			OCoord.Z = 0.0;
			return OCoord;
		}


		/// <summary>
		/// Same as the two-argument form, but Z is scaled by 100 as well instead of being 0.
		/// </summary>
		private static Strukturen.PUNKT OldCadIntCoord2Punkt(int OldCadX, int OldCadY, int OldCadZ)
		{
			Strukturen.PUNKT OCoord;
			OCoord.A = 0.0;
			OCoord.B = 0.0;
			OCoord.C = 0.0;
			OCoord.U = 0.0;
			OCoord.V = 0.0;
			OCoord.W = 0.0;
			OCoord.X = TenMicro2Double(OldCadX);
			OCoord.Y = TenMicro2Double(OldCadY);
			OCoord.Z = TenMicro2Double(OldCadZ);
			return OCoord;
		}


		/// <summary>
		/// Averages only X, Y and Z; A, B, C, U, V and W are set to 0, not averaged. Example:
		/// (0,0,0) and (10,4,2) give (5,2,1).
		/// </summary>
		public static Strukturen.PUNKT CalcCenterPointXYZ(Strukturen.PUNKT P1, Strukturen.PUNKT P2)
		{
			Strukturen.PUNKT MittelPunkt;
			MittelPunkt.A = 0.0;
			MittelPunkt.B = 0.0;
			MittelPunkt.C = 0.0;
			MittelPunkt.U = 0.0;
			MittelPunkt.V = 0.0;
			MittelPunkt.W = 0.0;
			MittelPunkt.X = (P1.X + P2.X) / 2;
			MittelPunkt.Y = (P1.Y + P2.Y) / 2;
			MittelPunkt.Z = (P1.Z + P2.Z) / 2;
			return MittelPunkt;
		}
		/// <summary>
		/// Straight-line distance in X, Y and Z only; the other axes of PUNKT do not count.
		/// </summary>
		public static double CalcDistancePointsXYZ(Strukturen.PUNKT P1, Strukturen.PUNKT P2)
		{
			double X = P1.X - P2.X;
			double Y = P1.Y - P2.Y;
			double Z = P1.Z - P2.Z;
			return (System.Math.Sqrt(X * X + Y * Y + Z * Z));
		} //CalcDistancePointsXYZ(

		/// <summary>
		/// Plane 1 measures in XZ and plane 2 in YZ; any other value, including 0, measures in XY.
		/// The direction runs from P1 to P2 and comes from TrigonometrieGeometrie.DrehWink; for
		/// degrees it is multiplied by 180/π.
		/// </summary>
		public static double CalcAnglePoints(Strukturen.PUNKT P1, Strukturen.PUNKT P2, int Plane, bool ReturnDegrees)
		{
			double X, Y;
			double Winkel = 0.0;
			switch (Plane)
			{
				case 1:		//XZ
					X = P2.X - P1.X; Y = P2.Z - P1.Z;
					break;
				case 2:		//YZ
					X = P2.Y - P1.Y; Y = P2.Z - P1.Z;
					break;
				default:
					X = P2.X - P1.X; Y = P2.Y - P1.Y;
					break;
			}
			
			Winkel = TrigonometrieGeometrie.DrehWink(X, Y);
			if (ReturnDegrees)
			{
				Winkel = Winkel * 180.0 / Math.PI;
			}
			return (Winkel);
		} //CalcAnglePoints(  


		/// <summary>
		/// X1/Y1 of ZT is the start corner, while X2/Y2 are read as length and width, not as a
		/// point. Winkel1 gives the direction of the length side and Winkel2 that of the width
		/// side. P3 is P1 plus the length vector, P2 the corner diagonal to P1, and P4 is P2 minus
		/// the length vector. Example: X1 0, Y1 0, X2 1000, Y2 500, Winkel1 0, Winkel2 π/2 give
		/// length 10 and width 5, P3 (10,0), P2 (10,5), P4 (0,5) and center (5,2.5).
		/// </summary>
		private static void CalcRectanglePoints(ref Strukturen.RECHTECK R, OldNccadObjektTyp ZT)
		{
			R.P1 = OldCadIntCoord2Punkt(ZT.X1, ZT.Y1);
			R.P2 = OldCadIntCoord2Punkt(ZT.X2, ZT.Y2);
			// P3 and P4 start as copies of P1 so that their Z and the other axes are already set;
			// only X and Y are computed below.
			R.P3 = R.P1;
			R.P4 = R.P1;
			R.Laenge = R.P2.X;
			R.Breite = R.P2.Y;
			R.Winkel1 = ZT.Winkel1;
			R.Winkel2 = ZT.Winkel2;
			R.GradWinkel = ((R.Winkel1 * 180.0) / Math.PI);
			double lx = R.Laenge * Math.Cos(R.Winkel1);
			double ly = R.Laenge * Math.Sin(R.Winkel1);
			R.P3.X = R.P1.X + lx;
			R.P3.Y = R.P1.Y + ly;
			// P2 is overwritten here; until now it held length and width, which were saved into
			// Laenge and Breite before this.
			R.P2.X = R.P3.X + R.Breite * Math.Cos(R.Winkel2);
			R.P2.Y = R.P3.Y + R.Breite * Math.Sin(R.Winkel2);
			R.P4.X = R.P2.X - (lx);
			R.P4.Y = R.P2.Y - (ly);
			// The center is the midpoint of the diagonal P1 to P2.
			R.Mittelpunkt = CalcCenterPointXYZ(R.P1, R.P2);
			R.Mittelpunkt.Z = 0;
		}
	}
	#endregion
}
