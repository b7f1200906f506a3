/*
 * Fills the shared slicer settings held in A. Set_STL3Dslice_defaults builds DefaultSTL3Dslice
 * with paths under the program's Slicer folder and with empty, zero or false working values. It
 * then assigns those defaults to InitSTL3Dslice and ArbSTL3Dslice. Set_STL3Dslice_Inits rebuilds
 * the paths in InitSTL3Dslice from developer settings, the slicer version and IndexBAE, then
 * assigns the result to ArbSTL3Dslice. Both methods catch every exception and show it only when
 * A.Develop is set.
 */
using DAT;
using System;
using System.IO;
using System.Windows.Forms;

namespace MISC
{
    public class STL3Dfunktionen
    {
        public static void Set_STL3Dslice_defaults()
        {
            try
            {
                A.DefaultSTL3Dslice.Abbruch = false;
                A.DefaultSTL3Dslice.Argumente = String.Empty;
                // Every folder and file path below is derived from this one, so the assignments
                // must stay after it.
                A.DefaultSTL3Dslice.SLICERpfad = Path.Combine(Application.StartupPath, "Slicer");
                A.DefaultSTL3Dslice.CONFIGpfad = Path.Combine(A.DefaultSTL3Dslice.SLICERpfad, "CONFIG");
                A.DefaultSTL3Dslice.CONFIGpfad1 = Path.Combine(A.DefaultSTL3Dslice.CONFIGpfad, "SlicerConfiguration1.ini");
                A.DefaultSTL3Dslice.CONFIGpfad2 = Path.Combine(A.DefaultSTL3Dslice.CONFIGpfad, "SlicerConfiguration2.ini");
                A.DefaultSTL3Dslice.CONFIGpfad3 = Path.Combine(A.DefaultSTL3Dslice.CONFIGpfad, "SlicerConfiguration3.ini");
                A.DefaultSTL3Dslice.CONFIGpfad4 = Path.Combine(A.DefaultSTL3Dslice.CONFIGpfad, "SlicerConfiguration4.ini");
                // The individual configuration path starts out as the configuration folder itself,
                // not as a file inside it.
                A.DefaultSTL3Dslice.CONFIGpfadIndividual = A.DefaultSTL3Dslice.CONFIGpfad;
                A.DefaultSTL3Dslice.Ersetze = 'C';
                A.DefaultSTL3Dslice.GCODEfile = String.Empty;
                A.DefaultSTL3Dslice.GCODEpfad = Path.Combine(A.DefaultSTL3Dslice.SLICERpfad, "GCODE");
                A.DefaultSTL3Dslice.imHintergrund = false;
                // The option strings carry their surrounding spaces, so they can be joined
                // straight into a command line. The Reset fields get the same text.
                A.DefaultSTL3Dslice.paramConfig = " --load ";
                A.DefaultSTL3Dslice.paramConfigReset = " --load ";
                A.DefaultSTL3Dslice.paramOutput = " -o ";
                A.DefaultSTL3Dslice.paramOutputReset = " -o ";
                A.DefaultSTL3Dslice.PfadExport = String.Empty;
                A.DefaultSTL3Dslice.PfadImport = String.Empty;
                A.DefaultSTL3Dslice.PNCpfad = Path.Combine(A.DefaultSTL3Dslice.SLICERpfad, "1_Eigene_MyFiles");
                A.DefaultSTL3Dslice.Prozess = null;
                // -1 is a value no real line count can take.
                A.DefaultSTL3Dslice.QTzeilenzahl = -1;
                A.DefaultSTL3Dslice.QuellText = String.Empty;
                A.DefaultSTL3Dslice.returnErr = null;
                A.DefaultSTL3Dslice.returnOut = null;
                A.DefaultSTL3Dslice.RotationX = 0f;
                A.DefaultSTL3Dslice.RotationY = 0f;
                A.DefaultSTL3Dslice.RotationZ = 0f;
                A.DefaultSTL3Dslice.SERVICEpfad = Path.Combine(A.DefaultSTL3Dslice.SLICERpfad, "Inbetriebnahme_Startup");
                A.DefaultSTL3Dslice.SkalierenX = 0f;
                A.DefaultSTL3Dslice.SkalierenY = 0f;
                A.DefaultSTL3Dslice.SkalierenZ = 0f;
                A.DefaultSTL3Dslice.SLICERPROGRAMMpfad = Path.Combine(A.DefaultSTL3Dslice.SLICERpfad, @"Slic3r\Slic3r.exe");
                // Version 0 makes Set_STL3Dslice_Inits choose the "Slicer" folder rather than
                // "Slicer_2".
                A.DefaultSTL3Dslice.SlicerVersion = 0;
                A.DefaultSTL3Dslice.sofort = false;
                A.DefaultSTL3Dslice.Stealth = false;
                // Reads A.Pfade.pSTLpfad, so that value has to be set before this method runs.
                A.DefaultSTL3Dslice.STLpfad = A.Pfade.pSTLpfad;
                A.DefaultSTL3Dslice.STLstartPfad = A.Pfade.pSTLpfad;
                A.DefaultSTL3Dslice.Suche = 'A';
                A.DefaultSTL3Dslice.ZielText = String.Empty;
                A.lastCONFIGpfadAktiv = 1;
                // Both the Init and the Arb settings start from these defaults, and
                // Set_STL3Dslice_Inits then edits the Init settings.
                A.InitSTL3Dslice = A.DefaultSTL3Dslice;
                A.ArbSTL3Dslice = A.DefaultSTL3Dslice;
            }
            catch (Exception ex)
            {
                // Any failure is swallowed. Assignments after the failing line are skipped, so
                // Init and Arb may be left unchanged. A message box appears only in develop mode.
                if (DAT.A.Develop) MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads InitSTL3Dslice.SlicerVersion and ArbSTL3Dslice.SLICERpfadDevelop, so those values
        /// must be set before the call.
        /// </summary>
        public static void Set_STL3Dslice_Inits()
        {
            try
            {
                // SLICERpfad 
                if (A.UseDeveloperSettings && System.IO.Directory.Exists(A.ArbSTL3Dslice.SLICERpfadDevelop))
                {
                    // The developer folder is used only when developer settings are on and that
                    // directory exists; otherwise the startup folder is used. Version 1 picks
                    // Slicer_2 and any other version picks Slicer. Example: version 1 with no
                    // developer settings gives startup\Slicer_2.
                    if (A.InitSTL3Dslice.SlicerVersion == 1) A.InitSTL3Dslice.SLICERpfad = Path.Combine(A.ArbSTL3Dslice.SLICERpfadDevelop, "Slicer_2");
                    else                                     A.InitSTL3Dslice.SLICERpfad = Path.Combine(A.ArbSTL3Dslice.SLICERpfadDevelop, "Slicer");
                }
                else
                {
                    if (A.InitSTL3Dslice.SlicerVersion == 1) A.InitSTL3Dslice.SLICERpfad = Path.Combine(Application.StartupPath, "Slicer_2");
                    else                                    A.InitSTL3Dslice.SLICERpfad = Path.Combine(Application.StartupPath, "Slicer");
                }

                // CONFIGpfad 
                if (A.IndexBAE == 13) A.InitSTL3Dslice.CONFIGpfad = Path.Combine(A.InitSTL3Dslice.SLICERpfad, "CONFIG_20");
                else if (A.IndexBAE == 12) A.InitSTL3Dslice.CONFIGpfad = Path.Combine(A.InitSTL3Dslice.SLICERpfad, "CONFIG_12");
                else if (A.IndexBAE == 7) A.InitSTL3Dslice.CONFIGpfad = Path.Combine(A.InitSTL3Dslice.SLICERpfad, "CONFIG");
                else A.InitSTL3Dslice.CONFIGpfad = Path.Combine(A.InitSTL3Dslice.SLICERpfad, "CONFIG");

                // The four .ini paths must be rebuilt after CONFIGpfad changes, or they would
                // still point into the old folder.
                A.InitSTL3Dslice.CONFIGpfad1 = Path.Combine(A.InitSTL3Dslice.CONFIGpfad, "SlicerConfiguration1.ini");
                A.InitSTL3Dslice.CONFIGpfad2 = Path.Combine(A.InitSTL3Dslice.CONFIGpfad, "SlicerConfiguration2.ini");
                A.InitSTL3Dslice.CONFIGpfad3 = Path.Combine(A.InitSTL3Dslice.CONFIGpfad, "SlicerConfiguration3.ini");
                A.InitSTL3Dslice.CONFIGpfad4 = Path.Combine(A.InitSTL3Dslice.CONFIGpfad, "SlicerConfiguration4.ini");
                // The individual path is reset to the configuration folder chosen just above.
                A.InitSTL3Dslice.CONFIGpfadIndividual = A.InitSTL3Dslice.CONFIGpfad;

                // GCODEpfad
                A.InitSTL3Dslice.GCODEpfad = Path.Combine(A.Pfade.pPublicPathRootPrinting, "GCODE");
                // PNCpfad
                A.InitSTL3Dslice.PNCpfad = Path.Combine(A.Pfade.pPublicPathRootPrinting, "1_Eigene_MyFiles");
                // SERVICEpfad
                A.InitSTL3Dslice.SERVICEpfad = Path.Combine(A.Pfade.pPublicPathRootPrinting, "Inbetriebnahme_Startup");
                // SLICERPROGRAMMpfad                
                A.InitSTL3Dslice.SLICERPROGRAMMpfad = Path.Combine(A.InitSTL3Dslice.SLICERpfad, @"Slic3r\Slic3r.exe");

                // STLpfad
                A.InitSTL3Dslice.STLpfad = A.Pfade.pSTLpfad;
                // STLstartPfad
                A.InitSTL3Dslice.STLstartPfad = A.Pfade.pSTLpfad;
                // Publishes the rebuilt Init settings as the working settings. Nothing is
                // published if an earlier line throws.
                A.ArbSTL3Dslice = A.InitSTL3Dslice;
            }
            catch (Exception ex)
            {
                if (DAT.A.Develop) MessageBox.Show(ex.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
