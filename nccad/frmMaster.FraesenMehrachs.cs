/*
 * Sets up and drives the multi-axis milling mode of the main form, and handles related menu,
 * button and hover events. All state lives in the global DAT.A arrays indexed by DAT.A.FileNr, so
 * every method acts on whichever file is currently selected. Initialization builds six planes with
 * two groups each, and only once per file. AnsichtEbeneDarstellen and CADAusspannpositionSetzen
 * then read the active plane and its AusBezRefFlag to set the view, the tree and the buttons. The
 * event handlers load and save DXF data for a plane, write the simulation NC text with the OEM
 * code page, and open parameter, code-generation and update dialogs.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using System.Globalization;
using System.Text.RegularExpressions;

using OpenGLSharp;
using OpenGLSharp.SceneGraph;

using DAT;
using MISC;

using XPExplorerBar;

using STRUDAT;
using MAGL;

using OUTM;

using MWBridge;



//STL-Unterstützung
using CmodSTL;

using Microsoft.Win32;
using Microsoft.VisualBasic;



namespace nccad
{
    public partial class frmMaster : System.Windows.Forms.Form
    {

        /// <summary>
        ///Simulationsbetrieb für Fräsen ab mehr als 3Achsen initialisieren
        /// </summary>
        private void BetriebsmodusFraesenMehrAchsinitialisieren()
        {
            // The reset runs first and the mode is assigned afterwards, so whatever the reset does
            // to Betriebsmode is replaced by the multi-axis value.
            Betriebsmodus_zuruecksetzen();

            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (short)Betriebsmodus.BetriebsmodusFraesenMehrAchs;

            // Initialisiert guards the whole setup, so planes and groups are built only on the
            // first entry for a file. Re-entering the mode later keeps any plane or group changes
            // made since then.
            if (!DAT.A.File_Data[DAT.A.FileNr].Initialisiert)
            {
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = true;

                // Six planes are used, but the array is resized to Count + 1 = 7 entries so that
                // indices 1 to 6 address the planes directly. Index 0 is not filled here.
                DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 6;
                Array.Resize(ref DAT.A.CAD_Planes[DAT.A.FileNr], DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
                // Each plane gets a number-prefixed language text as its name, and its index as
                // both Nr and PlaneOrderNr. It starts visible and active with AusBezRefFlag 0. A
                // zero flag leaves bit 1 clear, so CADAusspannpositionSetzen enables the
                // Ausspannposition button for a fresh plane.
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Name = "(1) " + Sprache_nccad.TexteNccad.GetText("WH143");   //Oben"
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Nr = 1;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].PlaneOrderNr = 1;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][1].AusBezRefFlag = 0;

                DAT.A.CAD_Planes[DAT.A.FileNr][2].Name = "(2) " + Sprache_nccad.TexteNccad.GetText("WH144");   //Vorne
                DAT.A.CAD_Planes[DAT.A.FileNr][2].Nr = 2;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].PlaneOrderNr = 2;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][2].AusBezRefFlag = 0;

                DAT.A.CAD_Planes[DAT.A.FileNr][3].Name = "(3) " + Sprache_nccad.TexteNccad.GetText("WH145");  //Rechts"
                DAT.A.CAD_Planes[DAT.A.FileNr][3].Nr = 3;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].PlaneOrderNr = 3;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][3].AusBezRefFlag = 0;

                DAT.A.CAD_Planes[DAT.A.FileNr][4].Name = "(4) " + Sprache_nccad.TexteNccad.GetText("WH146");   //"Links"
                DAT.A.CAD_Planes[DAT.A.FileNr][4].Nr = 4;
                DAT.A.CAD_Planes[DAT.A.FileNr][4].PlaneOrderNr = 4;
                DAT.A.CAD_Planes[DAT.A.FileNr][4].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][4].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][4].AusBezRefFlag = 0;

                DAT.A.CAD_Planes[DAT.A.FileNr][5].Name = "(5) " + Sprache_nccad.TexteNccad.GetText("WH148");   //"Hinten"
                DAT.A.CAD_Planes[DAT.A.FileNr][5].Nr = 5;
                DAT.A.CAD_Planes[DAT.A.FileNr][5].PlaneOrderNr = 5;
                DAT.A.CAD_Planes[DAT.A.FileNr][5].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][5].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][5].AusBezRefFlag = 0;

                DAT.A.CAD_Planes[DAT.A.FileNr][6].Name = "(6) " + Sprache_nccad.TexteNccad.GetText("WH149");  //"Unten"
                DAT.A.CAD_Planes[DAT.A.FileNr][6].Nr = 6;
                DAT.A.CAD_Planes[DAT.A.FileNr][6].PlaneOrderNr = 6;
                DAT.A.CAD_Planes[DAT.A.FileNr][6].Visible = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][6].Aktiv = true;
                DAT.A.CAD_Planes[DAT.A.FileNr][6].AusBezRefFlag = 0;

                // Every plane declares two groups. This matches the group slots 1 and 2 per plane
                // filled below.
                for (int Index = 1; Index <= 6; Index++)
                {
                    // Planes 1 to 6 all get the same count, because the loop bounds are the same
                    // 1..6 used for the planes above.
                    DAT.A.CAD_Planes[DAT.A.FileNr][Index].CAD_Groups_Count = 2;

                }

                //Ebene 1
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Name = Sprache_nccad.TexteNccad.GetText("WH203");    //"Kontur"
                // CAD_Groups is indexed [group, plane]. Group 1 of each plane is named by text
                // WH203 and group 2 by WH204, and Nr and GroupOrderNr both equal the group index.
                // CAD_Groups is not resized here, so it must already hold [0..2, 1..6] for the
                // current file.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Aktiv = true;

                // Colors are RGBA floats in 0..1, with A = 1 throughout. Some pairs repeat: group
                // 1 of planes 1, 5 and 6 all use (1, 0.64, 0). Group 2 of those planes uses (0, 0,
                // 1).
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.A = 1f;
                // EbeneNr repeats the plane index of the array slot, so a group can be traced back
                // to its plane without knowing its position.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].EbeneNr = 1;
                // The arguments follow the same (group, plane) order as the array index. The
                // technology reset therefore targets exactly the slot just filled.
                Gruppentechnologie_zuruecksetzen(1, 1);


                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Name = Sprache_nccad.TexteNccad.GetText("WH204"); //"Ausspannung";
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.R = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.G = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.B = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].EbeneNr = 1;
                Gruppentechnologie_zuruecksetzen(2, 1);

                //Ebene 2
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Name = Sprache_nccad.TexteNccad.GetText("WH203");  //"Kontur"
                // Plane 2 repeats the plane-1 pattern, and only the colors and EbeneNr differ. The
                // same holds for planes 3 to 6 below.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.R = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.G = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.B = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 2].EbeneNr = 2;
                Gruppentechnologie_zuruecksetzen(1, 2);

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Name = Sprache_nccad.TexteNccad.GetText("WH204");   //"Ausspannung";
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Aktiv = true;

                // Group 2 of plane 2 uses (1, 0, 1), the same color that group 2 of plane 4 gets
                // further down.
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.G = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.B = 1f; 
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 2].EbeneNr = 2;
                Gruppentechnologie_zuruecksetzen(2, 2);

                //ebene 3
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Name = Sprache_nccad.TexteNccad.GetText("WH203"); //"Kontur"
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.R = 0.75f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.G = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 3].EbeneNr = 3;
                Gruppentechnologie_zuruecksetzen(1, 3);

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Name = Sprache_nccad.TexteNccad.GetText("WH204");  //"Ausspannung";
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.G = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 3].EbeneNr = 3;
                Gruppentechnologie_zuruecksetzen(2, 3);

                //ebene 4
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Name = Sprache_nccad.TexteNccad.GetText("WH203");  //"Kontur"
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.G = 0.85f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 4].EbeneNr = 4;
                Gruppentechnologie_zuruecksetzen(1, 4);

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Name = Sprache_nccad.TexteNccad.GetText("WH204"); //"Ausspannung";
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.G = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.B = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 4].EbeneNr = 4;
                Gruppentechnologie_zuruecksetzen(2, 4);

                //ebene 5
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Name = Sprache_nccad.TexteNccad.GetText("WH203");  //"Kontur"
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 5].EbeneNr = 5;
                Gruppentechnologie_zuruecksetzen(1, 5);

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Name = Sprache_nccad.TexteNccad.GetText("WH204"); //"Ausspannung";
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.R = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.G = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.B = 1f; 
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 5].EbeneNr = 5;
                Gruppentechnologie_zuruecksetzen(2, 5);

                //ebene 6
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Name = Sprache_nccad.TexteNccad.GetText("WH203"); //"Kontur"
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Nr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 6].EbeneNr = 6;
                Gruppentechnologie_zuruecksetzen(1, 6);

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Name = Sprache_nccad.TexteNccad.GetText("WH204");   //"Ausspannung";
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Nr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Color.R = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Color.G = 0f; 
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Color.B = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].Color.A = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 6].EbeneNr = 6;
                Gruppentechnologie_zuruecksetzen(2, 6);

                // Group slot 0 of every plane gets only Visible and EbeneNr. Unlike groups 1 and
                // 2, it has no name, color or technology reset here.
                for (int Index = 1; Index <= 6; Index++)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][0, Index].Visible = true;
                    DAT.A.CAD_Groups[DAT.A.FileNr][0, Index].EbeneNr = Index;

                }
            }
        }

        /// <summary>
        /// Ansicht, Tree und Projektionsebenen an die aktive Ebene anpassen.
        /// </summary>
        internal void AnsichtEbeneDarstellen()
        {
            // In every mode except Magerkontur, only the camera changes, and the tree and buttons
            // are left alone. The else-if below is the exact complement, so it acts as a plain
            // else.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != (short)Betriebsmodus.BetriebsmodusMagerkontur)
            {
                // ActivePlane 1 to 6 maps to top, front, right, left, back and bottom, in the
                // plane numbering built during initialization. Any other value falls through with
                // the view unchanged.
                switch (DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
                {
                    case 1:
                        SetTopView();
                        break;

                    case 2:
                        SetFrontView();
                        break;

                    case 3:
                        SetRightView();
                        break;

                    case 4:
                        SetLeftView();
                        break;

                    case 5:
                        SetBackView();
                        break;

                    case 6:
                        SetBottomView();
                        break;

                }
            }
            else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (short)Betriebsmodus.BetriebsmodusMagerkontur)
            {
                //Treeansicht aktualisieren
                myTreeFunk.Demark_Ebene_Selected();
                // The selection is cleared before the active plane is marked. The Ausspannposition
                // button and the menus then follow the same ActivePlane value.
                myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

                //Ausspannposition rausammeln
                CADAusspannpositionSetzen();


                //Menüs anpassen
                MenueIconsAnpassenDrehkontur(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, true);

            }
        }

        /// <summary>
        /// Suche übergebene InterGruppen-Nummer in der übergebenen Ebene im übergebenen Gruppentreiber, 
        /// 
        /// </summary>
        /// <param name="Group">CADGruppe, bzw. Gruppentreiber</param>
        /// <param name="InterGroupOrderNr">zu suchende InterGruppen-Nummer</param>
        /// <param name="Ebene">Zu suchende Ebene</param>
        internal int Zeichnungsteil_zu_InterGroupOrderNr_suchen(int Group, int InterGroupOrderNr, int Ebene)
        {
            // This is a linear scan over CAD_Daten indices 1 to CAD_Daten_Count that returns the
            // first entry matching group, inter-group order number and plane together. Since index
            // 0 is never visited, 0 means not found. For example, if entries 3 and 7 both match, 3
            // is returned. An empty list returns 0.
            int FktReturn = 0;
            for (int Index = 1; Index <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; Index++)
            {
                if (DAT.A.CAD_Daten[DAT.A.FileNr][Index].Technologie.Group == Group && (DAT.A.CAD_Daten[DAT.A.FileNr][Index].Technologie.InterGroupOrderNr == InterGroupOrderNr)
                    && DAT.A.CAD_Daten[DAT.A.FileNr][Index].EbeneNr == Ebene)
                {
                    FktReturn = Index;
                    return FktReturn;
                }
            }
            return FktReturn;
        }

        #region MENÜ - Datei


        /// <summary>
        /// While batch processing is active, only a message is shown and nothing is loaded.
        /// </summary>
        private void mnuDXF_Click(System.Object sender, System.EventArgs e)
        {
            //Abfrage ob Batchverarbeitung aktiv, sollte das der Fall sein gehen alle anderen Funktionen nicht
            if (DAT.A.BatchActive)
            {
                MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
            }
            else
            {
                // On the CAD tab, the DXF is loaded into the current plane. Otherwise the editor
                // is checked and docked, the general loader runs, and FlagSpeichern_Neu is set to
                // 1. Only this second path sets that flag.
                if (tabctrlProzesskette.SelectedTab == tabpageCAD)
                {
                    DXFLaden_InEbene();
                }
                else
                {

                    NCEditorPruefenAndocken();
                    DXFLaden(sender, e, false, "");

                    DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;

                }
            }
        }

        /// <summary>
        /// Laden aktuelle Ebene in Tree
        /// </summary>
        private void DXFLaden_InEbene()
        {
            string FileName = "";

            // The dialog opens in the last DXF folder and always suggests "noname".
            OpenFileDialog.InitialDirectory = DAT.A.Pfade.pDXFpfad;
            OpenFileDialog.Filter = "DXF-Datei (*.dxf)|*.dxf";
            OpenFileDialog.FileName = "noname";
            OpenFileDialog.FilterIndex = 1;

            // When the user confirms, the chosen folder is stored back in pDXFpfad for the next
            // import. Cancelling returns before any CAD state or flag is touched.
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileName = OpenFileDialog.FileName;
                DAT.A.Pfade.pDXFpfad = Path.GetDirectoryName(FileName);
            }
            else
            {
                return;
            }

            // The change flag is set before loading. The import and the resets that follow all run
            // for the current file.
            Flag_CAD_Changed = true;
            DXFImportExport.DXFLaden(FileName, DAT.A.FileNr);
            // After the import, CAD functions, selection, technology fields and snap settings are
            // reset, so nothing from before the import stays active on the new data.
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();

            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
            EingestellterFangFlagSetzen();

            // The panel and group names are adjusted before the redraw. The tree is refilled last,
            // with argument 1.
            Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            Gruppennamen_anzeigen();

            OpenGLPanel.Refresh();
            myTreeFunk.CADTreeFill(1);

        }


        /// <summary>
        /// Speichern aktuelle Ebene in Tree
        /// </summary>
        private void DXFSpeichern_AusEbene()
        {
            string FileName = "";

            // This uses the same remembered DXF folder as the import. The suggested name is the
            // current file name without extension, or "noname" when the file has no name.
            SaveFileDialog.InitialDirectory = DAT.A.Pfade.pDXFpfad;
            SaveFileDialog.Filter = "DXF-Datei (*.dxf)|*.dxf";

            // aktuellel Datei deklarieren
            if (DAT.A.File_Data[DAT.A.FileNr].FileName != null && DAT.A.File_Data[DAT.A.FileNr].FileName.Length > 0)
            {
                SaveFileDialog.FileName = Path.GetFileNameWithoutExtension(DAT.A.File_Data[DAT.A.FileNr].FileName);
            }
            else
                SaveFileDialog.FileName = "noname";

            SaveFileDialog.FilterIndex = 1;

            // Only a confirmed dialog updates pDXFpfad and writes the file. Cancel returns with
            // nothing saved.
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileName = SaveFileDialog.FileName;
                DAT.A.Pfade.pDXFpfad = Path.GetDirectoryName(FileName);
            }
            else
            {
                return;
            }
            DXFImportExport.DXFSpeichern(FileName, DAT.A.FileNr);

        }

        #endregion


        #region


        private void btnSTARTNeuNEbeneFraesen_MouseHover(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The info panel shows application image 9 and text 10361. If loading either
                // throws, message WH108 is shown instead, captioned by text 4261.
                picInfo.Image = ResNccad.Allgemein.GetImageAnwendungsbilder(9);
                rtbInfo.Text = Sprache_nccad.TexteNccad.GetText(10361);
                picInfo.Visible = true;
                rtbInfo.Visible = true;
            }
            catch
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH108"), Sprache_nccad.TexteNccad.GetText(4261));
            }
        }


        private void btnSTARTNeuNEbeneFraesen_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // Hiding both controls on leave pairs with the hover handler, so the info panel is
            // shown only while the pointer is over the button.
            picInfo.Visible = false;
            rtbInfo.Visible = false;
        }
        #endregion


        private void btnNC_SaveAs_Click(System.Object sender, System.EventArgs e)
        {
            //NC-Simulations_File in NC-Code speichern

            if (DAT.A.DemoVersion)
            {
                // In the demo version, only a message appears and no NC file can be saved.
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH241"));
            }
            else
            {
                string FileName = "";

                // The post modes PostLesen and PostPuls configure the dialog for their own mode.
                // Every other mode, multi-axis milling included, uses the milling setup.
                if ((short)DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (short)Betriebsmodus.BetriebsmodusPostLesen || (short)DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (short)Betriebsmodus.BetriebsmodusPostPuls)
                    Init_SaveFileDialog(SaveFileDialog, DAT.A.File_Data[DAT.A.FileNr].Betriebsmode);
                else
                    Init_SaveFileDialog(SaveFileDialog, (short)Betriebsmodus.BetriebsmodusFraesen);




                // With a current file name, the suggestion keeps its base name and changes only
                // the extension: pnc in the post modes, knc otherwise. For example, "teil.ncc"
                // becomes "teil.knc" in milling mode. The start folder comes from PathFileName.
                if (DAT.A.File_Data[DAT.A.FileNr].FileName != null && DAT.A.File_Data[DAT.A.FileNr].FileName.Length > 0)
                {
                    if ((short)DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (short)Betriebsmodus.BetriebsmodusPostLesen || (short)DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (short)Betriebsmodus.BetriebsmodusPostPuls)
                        SaveFileDialog.FileName = Path.ChangeExtension(DAT.A.File_Data[DAT.A.FileNr].FileName, "pnc");
                    else
                        SaveFileDialog.FileName = Path.ChangeExtension(DAT.A.File_Data[DAT.A.FileNr].FileName, "knc");

                    SaveFileDialog.InitialDirectory = Path.GetDirectoryName(DAT.A.File_Data[DAT.A.FileNr].PathFileName);
                }
                bool flag = false;
                // The NC editor's TopMost is cleared while the save dialog is open so the editor
                // cannot cover it. The flag remembers whether to restore it, which happens after
                // the dialog whether the user confirms or cancels.
                if (DialogNC_Editor.Visible == true)
                {
                    DialogNC_Editor.TopMost = false;
                    flag = true;
                }
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = SaveFileDialog.FileName;
                    // The confirmed folder is stored in pCNCpfad, not in the DXF path used by the
                    // DXF dialogs.
                    DAT.A.Pfade.pCNCpfad = Path.GetDirectoryName(FileName);


                    //RichTextbox beinhaltet sämtliche zu speichernden NC-Codezeilen
                    int codepage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage;
                    System.Text.Encoding myEnc = System.Text.Encoding.GetEncoding(codepage);
                    Byte[] EncodedBytes = myEnc.GetBytes(rtbSIMULATIONNCData.Text);
                    File.WriteAllBytes(FileName, EncodedBytes);

                }
                if (flag == true) DialogNC_Editor.TopMost = true;
            }
        }


        /// <summary>
        /// The test is an exact comparison with 0.0. Any nonzero inner diameter, negative included,
        /// shows the inner-thread button and switches to the 2D view. Zero hides the button and
        /// switches to 3D.
        /// </summary>
        private void SetzeOberflaecheFuerInnendurchmesser()
        {
            // Wenn ein Innendurchmesser definiert ist, Buttons für Gewinde aktivieren
            if (DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Di != 0.0)
            {
                btnCADGewindeInnen.Visible = true;
                // ExpandedHeight is 52 in both branches, so only the button visibility and the
                // view depend on the diameter.
                expandoCADStandard.ExpandedHeight = 52;
                View2D();


            }
            else
            {
                btnCADGewindeInnen.Visible = false;
                expandoCADStandard.ExpandedHeight = 52;
                View3D();

            }

        }


        private void mnuParameterCADBeschriftung_Click(System.Object sender, System.EventArgs e)
        {
            // With the extended font-parameter flag set, the dialog refuses to open while any of
            // the three engraving dialogs is visible. It returns before creating a form.
            if (DAT.A.DevFlagSchriftParameterErweitert)
            {
                if (GravurDialog.Visible || GravurDialog_max_ez.Visible || GravurDialog_max_mz.Visible)
                {
                    MessageBox.Show("Bitte schliessen Sie zunächst das Dialogfeld \"Neu Zeichnen\".");
                    return;
                }
            }

            Form Schriftparameter;
            // The same flag picks the extended or the standard parameter form. The editor is
            // docked before the form is shown modally.
            if (DAT.A.DevFlagSchriftParameterErweitert)
                Schriftparameter = new frmSchrift_Parameter_erw();
            else
                Schriftparameter = new frmSchrift_Parameter();
            NCEditorAndocken_nurSim();
            Schriftparameter.ShowDialog();

        }


        private void mnuDateiSchliessen_Click(System.Object sender, System.EventArgs e)
        {
            // An undo snapshot is taken and the undo button enabled before the file is closed. The
            // close then runs with argument true, followed by a redraw.
            Undo_Save();
            btnUndo.Enabled = true;

            NCEditorPruefenAndocken();

            File_Close(true);

            OpenGLPanel.Refresh();
        }

        private void mnuNCCodeGenerierung_Click(Object sender, EventArgs e)
        {
            // The NC code generation dialog is created fresh on each click and shown modally after
            // the editor is docked.
            frmNCCodeGen fncCodeGen = new frmNCCodeGen();
            NCEditorAndocken_nurSim();
            fncCodeGen.ShowDialog();
        }





        #region Hilfsroutinen CAD Standardthematiken

        /// <summary>
        /// Ausspannposition evaluieren und Button in Oberfläche setzen
        /// </summary>
        private void CADAusspannpositionSetzen()
        {
            // Only bit 1 of the active plane's AusBezRefFlag is tested. For example, flag 3 has it
            // set and disables the button, while flag 2 leaves it enabled. Planes created during
            // initialization start at 0, so the button starts enabled.
            if ((DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].AusBezRefFlag & 1) == 1)
            {
                btnCADAusspannposition.Enabled = false;
            }
            else
            {
                btnCADAusspannposition.Enabled = true;
            }
        }
        #endregion

        private void mnuHelpUpdate_Click(System.Object sender, System.EventArgs e)
        {
            NCEditorAndocken_nurSim();

            // The update link opens for a registered copy or when OEMmajNccad equals 9. Otherwise
            // the registration dialogs run.
            if (DAT.A.IsRegistred || DAT.A.OEMmajNccad == 9)
            {
                UpdateLink();
            }
            else
            {
                myRegNotFound = new frmRegCodeNotFound();

                // Only a Retry result from the not-found dialog opens the code entry dialog. Any
                // other result ends the handler. Both dialogs are kept in form fields rather than
                // locals.
                DialogResult wtn = myRegNotFound.ShowDialog();
                if (wtn == DialogResult.Retry)
                {

                    myRegCodeInsert = new frmRegCodeInsert();
                    myRegCodeInsert.ShowDialog();
                }
            }
        }
    }
}
