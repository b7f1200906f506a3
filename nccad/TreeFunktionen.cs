using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using STRUDAT;

namespace nccad
{
    /// <summary>
    /// The drawing tree of the tree dialog (frmMaster.DialogBaum.treeCADObjekte) worked from the
    /// drawing data of the current file: plane (level 0), group (1), part (2), and below a
    /// symbol its parts (3). A node's Tag holds its place: 4 digits plane, then 4 digits group,
    /// then the number of the part (a part of a symbol carries its own number), so a plane tag
    /// has 4 characters, a group tag 8, a part tag more, as frmTree reads them. Marks are node
    /// colours: the loaded part in OPGL_ColorLoadObject, the selected parts, group or plane in
    /// OPGL_ColorSelectObject.
    /// </summary>
    public class TreeFunktionen
    {
        private readonly frmMaster myMaster;

        public TreeFunktionen(frmMaster meinMaster)
        {
            myMaster = meinMaster;
        }

        #region Tag

        internal static string TagEbene(int Ebene) { return Ebene.ToString("D4", CultureInfo.InvariantCulture); }
        internal static string TagGruppe(int Ebene, int Gruppe) { return TagEbene(Ebene) + Gruppe.ToString("D4", CultureInfo.InvariantCulture); }
        internal static string TagZTeil(int Ebene, int Gruppe, int ZTeil) { return TagGruppe(Ebene, Gruppe) + ZTeil.ToString("D5", CultureInfo.InvariantCulture); }

        private static int Zahl(string Tag, int Start, int Laenge)
        {
            int Wert;
            if (Tag == null || Tag.Length < Start + Laenge)
                return -1;
            return int.TryParse(Tag.Substring(Start, Laenge), NumberStyles.None, CultureInfo.InvariantCulture, out Wert) ? Wert : -1;
        }

        public int GetEbeneFromTag(string Tag) { return Zahl(Tag, 0, 4); }
        public int GetGruppeFromTag(string Tag) { return Zahl(Tag, 4, 4); }

        /// <summary>The part of a part node: the number after plane and group.</summary>
        public int GetZTeilFromTag(string Tag)
        {
            return Tag == null || Tag.Length <= 8 ? -1 : Zahl(Tag, 8, Tag.Length - 8);
        }

        /// <summary>
        /// The part of a node below a symbol (level 3), read like any part node: such a node
        /// carries the number of the symbol's part itself.
        /// </summary>
        public int GetZTeilSymbolFromTag(string Tag) { return GetZTeilFromTag(Tag); }

        #endregion

        #region Zaehlen

        /// <summary>The number of stored parts of group Gruppe on plane Ebene.</summary>
        public int Gruppe_AnzahlElemente(int Ebene, int Gruppe)
        {
            int Anzahl = 0;
            int FileNr = DAT.A.FileNr;
            for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
            {
                STRUDAT.Strukturen.CAD_DATEN Teil = DAT.A.CAD_Daten[FileNr][i];
                if (Teil.Typ != 0 && Teil.EbeneNr == Ebene && Teil.Technologie.Group == Gruppe)
                    Anzahl++;
            }
            return Anzahl;
        }

        /// <summary>The group of the active plane with the order number OrderNr; 0 when no group has it.</summary>
        public int Gruppe_zu_GroupOrderNr_suchen(int OrderNr)
        {
            int FileNr = DAT.A.FileNr;
            int Ebene = DAT.A.File_Data[FileNr].ActivePlane;
            STRUDAT.Strukturen.CAD_GROUPS[,] Gruppen = DAT.A.CAD_Groups[FileNr];
            if (Gruppen == null || Ebene < 0 || Ebene >= Gruppen.GetLength(1))
                return 0;
            for (int g = 1; g < Gruppen.GetLength(0); g++)
            {
                if (Gruppen[g, Ebene].Aktiv && Gruppen[g, Ebene].GroupOrderNr == OrderNr)
                    return g;
            }
            return 0;
        }

        /// <summary>
        /// Sets the part counters of frmMaster.Zeichnungsteile_Count to the number of stored
        /// parts of each kind in the current file, so a new part is named with the next number.
        /// </summary>
        public static void ZeichnungsteileZaehlen()
        {
            STRUDAT.Strukturen.ZEICHNUNGSTEILE_COUNT Z = frmMaster.Zeichnungsteile_Count;
            Z.Geraden = Z.Rechtecke = Z.Kreise = Z.Boegen = Z.Polygone = Z.Gravuren_maxEz = Z.Gravuren_maxMz = 0;
            Z.Gravuren = Z.GravurenBogen = Z.GravurenMaxEzBogen = Z.Punkte = Z.PunkteListe = Z.Interpolation = 0;
            Z.Approximation = Z.Langloecher = Z.Ellipse = Z.Ausspann = Z.Bezugspunkt = Z.OldBeschriftung = 0;
            Z.Symbole = Z.OldBeschriftungMultiLine = Z.Gewinde = Z.EinsAbstechen = Z.D3DPolygon = Z.STL = 0;
            Z.GewindeInnen = Z.GewindeAussen = Z.CNCpunkte = 0;
            int FileNr = DAT.A.FileNr;
            for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
            {
                switch (DAT.A.CAD_Daten[FileNr][i].Typ)
                {
                    case 2: Z.Geraden++; break;
                    case 3: Z.Rechtecke++; break;
                    case 4: Z.Kreise++; break;
                    case 5: Z.Boegen++; break;
                    case 6: Z.Polygone++; break;
                    case 7: Z.Gravuren_maxEz++; break;
                    case 8: Z.Gravuren_maxMz++; break;
                    case 9: Z.Gravuren++; break;
                    case 10: Z.GravurenBogen++; break;
                    case 11: Z.GravurenMaxEzBogen++; break;
                    case 12: Z.Punkte++; break;
                    case 13: Z.PunkteListe++; break;
                    case 14: Z.Interpolation++; break;
                    case 15: Z.Approximation++; break;
                    case 17: Z.Langloecher++; break;
                    case 18: Z.Ellipse++; break;
                    case 25: Z.Ausspann++; break;
                    case 28: Z.Bezugspunkt++; break;
                    case 30: Z.OldBeschriftung++; break;
                    case 31: Z.Symbole++; break;
                    case 33: Z.OldBeschriftungMultiLine++; break;
                    case 49: Z.Gewinde++; break;
                    case 51: Z.EinsAbstechen++; break;
                    case 52: Z.D3DPolygon++; break;
                    case 101: Z.STL++; break;
                    case 103: Z.GewindeInnen++; break;
                    case 104: Z.GewindeAussen++; break;
                    case 200: Z.CNCpunkte++; break;
                }
            }
            frmMaster.Zeichnungsteile_Count = Z;
        }

        #endregion

        #region Baum fuellen

        private static TreeView Baum
        {
            get { return frmMaster.DialogBaum == null ? null : frmMaster.DialogBaum.treeCADObjekte; }
        }

        /// <summary>
        /// Builds the tree anew from the drawing data of the current file (Modus 1, the only one
        /// the callers use) and recounts the parts of each kind. Planes in use come in their
        /// order, under each its groups by GroupOrderNr (group 0, the parts without a group,
        /// only when it holds parts), under each group its parts by InterGroupOrderNr, under a
        /// symbol its parts. Deleted parts (kind 0), the parts of a symbol and the parts kept out
        /// of the tree are not listed at group level. Hidden groups and parts are grey.
        /// </summary>
        public void CADTreeFill(int Modus)
        {
            ZeichnungsteileZaehlen();
            TreeView Tree = Baum;
            int FileNr = DAT.A.FileNr;
            if (Tree == null || FileNr <= 0 || DAT.A.CAD_Groups[FileNr] == null || DAT.A.CAD_Planes[FileNr] == null)
                return;

            bool AlterRedraw = frmMaster.Tree_Redraw;
            frmMaster.Tree_Redraw = true;
            Tree.BeginUpdate();
            try
            {
                Tree.Nodes.Clear();
                STRUDAT.Strukturen.CAD_GROUPS[,] Gruppen = DAT.A.CAD_Groups[FileNr];
                int Ebenen = Math.Min(DAT.A.CAD_Planes[FileNr].Length, Gruppen.GetLength(1));
                List<int> Teile = new List<int>();
                for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
                {
                    STRUDAT.Strukturen.CAD_DATEN Teil = DAT.A.CAD_Daten[FileNr][i];
                    if (Teil.Typ != 0 && !Teil.IstSymbol && !Teil.nichtImBaumAnzeigen)
                        Teile.Add(i);
                }

                List<int> EbenenListe = new List<int>();
                for (int p = 1; p < Ebenen; p++)
                {
                    if (DAT.A.CAD_Planes[FileNr][p].Aktiv || Teile.Exists(i => DAT.A.CAD_Daten[FileNr][i].EbeneNr == p))
                        EbenenListe.Add(p);
                }
                EbenenListe.Sort((a, b) => DAT.A.CAD_Planes[FileNr][a].PlaneOrderNr != DAT.A.CAD_Planes[FileNr][b].PlaneOrderNr
                    ? DAT.A.CAD_Planes[FileNr][a].PlaneOrderNr.CompareTo(DAT.A.CAD_Planes[FileNr][b].PlaneOrderNr) : a.CompareTo(b));

                foreach (int p in EbenenListe)
                {
                    // The tree shows a plane's parts in production order; the numbers the NC
                    // generation runs by (NR_Fertigung, 1 up per plane) follow it.
                    int Fertigung = 0;
                    TreeNode EbeneKnoten = new TreeNode(DAT.A.CAD_Planes[FileNr][p].Name ?? p.ToString(CultureInfo.InvariantCulture));
                    EbeneKnoten.Tag = TagEbene(p);
                    Tree.Nodes.Add(EbeneKnoten);

                    List<int> GruppenListe = new List<int>();
                    for (int g = 0; g < Gruppen.GetLength(0); g++)
                    {
                        bool HatTeile = Teile.Exists(i => DAT.A.CAD_Daten[FileNr][i].EbeneNr == p && DAT.A.CAD_Daten[FileNr][i].Technologie.Group == g);
                        if ((g > 0 && Gruppen[g, p].Aktiv) || HatTeile)
                            GruppenListe.Add(g);
                    }
                    GruppenListe.Sort((a, b) => Gruppen[a, p].GroupOrderNr != Gruppen[b, p].GroupOrderNr
                        ? Gruppen[a, p].GroupOrderNr.CompareTo(Gruppen[b, p].GroupOrderNr) : a.CompareTo(b));

                    foreach (int g in GruppenListe)
                    {
                        TreeNode GruppeKnoten = new TreeNode(Gruppen[g, p].Name ?? g.ToString(CultureInfo.InvariantCulture));
                        GruppeKnoten.Tag = TagGruppe(p, g);
                        if (!Gruppen[g, p].Visible && g > 0)
                            GruppeKnoten.ForeColor = Color.Gray;
                        EbeneKnoten.Nodes.Add(GruppeKnoten);

                        List<int> GruppeTeile = Teile.FindAll(i => DAT.A.CAD_Daten[FileNr][i].EbeneNr == p && DAT.A.CAD_Daten[FileNr][i].Technologie.Group == g);
                        GruppeTeile.Sort((a, b) => DAT.A.CAD_Daten[FileNr][a].Technologie.InterGroupOrderNr != DAT.A.CAD_Daten[FileNr][b].Technologie.InterGroupOrderNr
                            ? DAT.A.CAD_Daten[FileNr][a].Technologie.InterGroupOrderNr.CompareTo(DAT.A.CAD_Daten[FileNr][b].Technologie.InterGroupOrderNr) : a.CompareTo(b));
                        foreach (int i in GruppeTeile)
                        {
                            DAT.A.CAD_Daten[FileNr][i].Technologie.NR_Fertigung = ++Fertigung;
                            STRUDAT.Strukturen.CAD_DATEN Teil = DAT.A.CAD_Daten[FileNr][i];
                            TreeNode TeilKnoten = new TreeNode(Teil.TreeName ?? "");
                            TeilKnoten.Tag = TagZTeil(p, g, i);
                            if (!Teil.Visible)
                                TeilKnoten.ForeColor = Color.Gray;
                            GruppeKnoten.Nodes.Add(TeilKnoten);
                            if (Teil.Typ == 31 && Teil.Symbol.SymbolArray.S != null)
                            {
                                foreach (int s in Teil.Symbol.SymbolArray.S)
                                {
                                    if (s <= 0 || s > DAT.A.File_Data[FileNr].CAD_Daten_Count || DAT.A.CAD_Daten[FileNr][s].Typ == 0)
                                        continue;
                                    TreeNode SymbolKnoten = new TreeNode(DAT.A.CAD_Daten[FileNr][s].TreeName ?? "");
                                    SymbolKnoten.Tag = TagZTeil(p, g, s);
                                    TeilKnoten.Nodes.Add(SymbolKnoten);
                                }
                                if (!Teil.Collapsed)
                                    TeilKnoten.Expand();
                            }
                        }
                        if (!Gruppen[g, p].Collapsed)
                            GruppeKnoten.Expand();
                    }
                    EbeneKnoten.Expand();
                }
            }
            finally
            {
                Tree.EndUpdate();
                frmMaster.Tree_Redraw = AlterRedraw;
            }
        }

        /// <summary>The scale of the current file into the extra tab of the tree dialog (the fields tbpZusatz shows).</summary>
        public void CADScaleFill()
        {
            frmTree Dialog = frmMaster.DialogBaum;
            int FileNr = DAT.A.FileNr;
            if (Dialog == null || FileNr <= 0)
                return;
            if (DAT.A.File_Data[FileNr].MassZeichnung <= 0)
                DAT.A.File_Data[FileNr].MassZeichnung = 1;
            if (DAT.A.File_Data[FileNr].MassNatur <= 0)
                DAT.A.File_Data[FileNr].MassNatur = 1;
            Dialog.cbxMitFrMassstab.Checked = DAT.A.File_Data[FileNr].MitMassstab;
            Dialog.tbxZeichnung.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.File_Data[FileNr].MassZeichnung);
            Dialog.tbxNatur.Text = string.Format(CultureInfo.InvariantCulture, "{0:F2}", DAT.A.File_Data[FileNr].MassNatur);
        }

        #endregion

        #region Markieren

        private static IEnumerable<TreeNode> AlleKnoten(TreeNodeCollection Knoten)
        {
            foreach (TreeNode k in Knoten)
            {
                yield return k;
                foreach (TreeNode u in AlleKnoten(k.Nodes))
                    yield return u;
            }
        }

        private static Color Farbe(float[] F)
        {
            return Color.FromArgb((int)(F[0] * 255), (int)(F[1] * 255), (int)(F[2] * 255));
        }

        private static Color Geladen { get { return Farbe(DAT.A.OPGL_ColorLoadObject); } }
        private static Color Selektiert { get { return Farbe(DAT.A.OPGL_ColorSelectObject); } }

        /// <summary>Clears the colour Markierung from the nodes whose tag length is in the given range.</summary>
        private static void Demarkieren(Color Markierung, int MinLaenge, int MaxLaenge)
        {
            TreeView Tree = Baum;
            if (Tree == null)
                return;
            foreach (TreeNode k in AlleKnoten(Tree.Nodes))
            {
                string Tag = k.Tag as string;
                if (Tag != null && Tag.Length >= MinLaenge && Tag.Length <= MaxLaenge && k.BackColor.ToArgb() == Markierung.ToArgb())
                    k.BackColor = Tree.BackColor;
            }
        }

        /// <summary>The part loaded for editing is no longer marked in the tree.</summary>
        public void Demark_TreeNodes_Loaded() { Demarkieren(Geladen, 0, int.MaxValue); }

        /// <summary>The selected parts are no longer marked in the tree.</summary>
        public void Demark_TreeNodes_Selected() { Demarkieren(Selektiert, 9, int.MaxValue); }

        /// <summary>No group is selected any more.</summary>
        public void Demark_Gruppe_Selected()
        {
            Demarkieren(Selektiert, 5, 8);
            DAT.A.CAD_Group_Select = -1;
        }

        /// <summary>No plane is selected any more.</summary>
        public void Demark_Ebene_Selected()
        {
            Demarkieren(Selektiert, 1, 4);
            DAT.A.CAD_Plane_Select = -1;
        }

        /// <summary>Plane Ebene is selected and marked in the tree.</summary>
        public void Mark_Ebene(int Ebene)
        {
            DAT.A.CAD_Plane_Select = Ebene;
            TreeView Tree = Baum;
            if (Tree == null)
                return;
            string Tag = TagEbene(Ebene);
            foreach (TreeNode k in Tree.Nodes)
            {
                if ((k.Tag as string) == Tag)
                    k.BackColor = Selektiert;
            }
        }

        /// <summary>
        /// Marks the node of Nummer at the given tree level on plane Ebene: a group at level 1, a
        /// part at level 2, a part of a symbol at level 3. Laden marks it as loaded for editing
        /// (a part then becomes the one marked object, a group the selected group); otherwise
        /// it is marked as selected. Returns whether the node was found.
        /// </summary>
        public bool Mark_TreeNode_to_CAD_Objekt(int Nummer, bool Laden, int Level, int Ebene)
        {
            if (Laden)
            {
                if (Level == 1)
                {
                    DAT.A.CAD_Group_Select = Nummer;
                    DAT.A.Marked_Objects[1] = -1;
                }
                else if (Level >= 2)
                {
                    DAT.A.CAD_Group_Select = -1;
                    DAT.A.Marked_Objects[1] = Nummer;
                }
            }
            TreeView Tree = Baum;
            if (Tree == null)
                return false;
            bool Gefunden = false;
            string Praefix = TagEbene(Ebene);
            foreach (TreeNode k in AlleKnoten(Tree.Nodes))
            {
                string Tag = k.Tag as string;
                if (Tag == null || !Tag.StartsWith(Praefix, StringComparison.Ordinal))
                    continue;
                bool Treffer;
                if (Level == 1)
                    Treffer = k.Level == 1 && GetGruppeFromTag(Tag) == Nummer;
                else if (Level >= 2)
                    Treffer = k.Level == Level && GetZTeilFromTag(Tag) == Nummer;
                else
                    Treffer = k.Level == 0;
                if (!Treffer)
                    continue;
                k.BackColor = Laden ? Geladen : Selektiert;
                if (!Laden)
                    k.EnsureVisible();
                Gefunden = true;
            }
            return Gefunden;
        }

        /// <summary>
        /// After a click in the tree while parts are edited: a selected group or plane is loaded
        /// into the part dialog for editing (the closing dialog stores it, Aenderung_uebernehmen).
        /// </summary>
        public void TreeCADObjekte_Selektion()
        {
            int FileNr = DAT.A.FileNr;
            if (FileNr <= 0 || !myMaster.btnCADZeichnungsteilEditieren.Checked || myMaster.tabctrlProzesskette.SelectedTab != myMaster.tabpageCAD)
                return;
            int Ebene = DAT.A.File_Data[FileNr].ActivePlane;
            frmZeichnungsteil Dialog = frmMaster.DialogZeichnungsteil;
            if (DAT.A.CAD_Group_Select >= 0 && DAT.A.CAD_Groups[FileNr] != null && DAT.A.CAD_Group_Select < DAT.A.CAD_Groups[FileNr].GetLength(0))
            {
                STRUDAT.Strukturen.CAD_GROUPS Gruppe = DAT.A.CAD_Groups[FileNr][DAT.A.CAD_Group_Select, Ebene];
                frmMaster.Gruppe_geladen_f_Bearbeitung = DAT.A.CAD_Group_Select;
                frmMaster.Ebene_geladen_f_Bearbeitung = 0;
                myMaster.ObjektIOausblenden();
                Dialog.gboZuordnung.Visible = false;
                Dialog.gboEigenschaften.Visible = false;
                Dialog.gboZuordnungEbene.Visible = false;
                Dialog.gboTechEbene.Visible = false;
                Dialog.gboZuordnungGruppen.Parent = Dialog.pnl_Zeichnungsteil;
                Dialog.gboZuordnungGruppen.Top = 0;
                Dialog.gboZuordnungGruppen.Left = 0;
                Dialog.gboZuordnungGruppen.Visible = true;
                Dialog.txtGroupName.Text = Gruppe.Name;
                // The box reads "hidden": it is checked for a group that is not visible.
                Dialog.chkGroupVisible.Checked = !Gruppe.Visible;
                Dialog.chkGroupGesperrt.Checked = Gruppe.Gesperrt;
                Dialog.GroupColor.BackColor = Color.FromArgb((int)(Gruppe.Color.A * 255), (int)(Gruppe.Color.R * 255), (int)(Gruppe.Color.G * 255), (int)(Gruppe.Color.B * 255));
                Dialog.Text = Gruppe.Name;
                myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            }
            else if (DAT.A.CAD_Plane_Select > 0)
            {
                frmMaster.Ebene_geladen_f_Bearbeitung = DAT.A.CAD_Plane_Select;
                frmMaster.Gruppe_geladen_f_Bearbeitung = -1;
                myMaster.ObjektdatenFelderEbeneAnzeigen(DAT.A.CAD_Plane_Select);
                myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);
            }
            else if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
            {
                // A part loaded for editing (CAD_Objektdaten_anzeigen filled its rows): its dialog,
                // with its name, and the technology editor are shown.
                Dialog.txtZeichnungsteilName.Text = DAT.A.CAD_Daten[FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].TreeName;
                myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            }
        }

        /// <summary>The part under the mouse in the tree is the part marked in the drawing.</summary>
        public void NodeMouseHover(TreeNodeMouseHoverEventArgs e)
        {
            string Tag = e.Node == null ? null : e.Node.Tag as string;
            if (Tag != null && Tag.Length > 8)
                DAT.A.Marked_Objects[0] = GetZTeilFromTag(Tag);
            else
                DAT.A.Marked_Objects[0] = -1;
        }

        #endregion

        #region Ziehen und Ablegen

        /// <summary>
        /// Moves the dragged node (frmMaster.DragDrop_Objekt) onto the drop node
        /// (DragDrop_Target): a part onto a group (or a part of it) becomes the last part of that
        /// group, on its plane, with the group's technology; a group dropped onto another group
        /// of the same plane takes its place in the order. The tree is then built anew.
        /// </summary>
        public void treeCad_DragDrop()
        {
            int FileNr = DAT.A.FileNr;
            string Quelle = myMaster.DragDrop_Objekt == null ? null : myMaster.DragDrop_Objekt.Tag as string;
            string Ziel = myMaster.DragDrop_Target == null ? null : myMaster.DragDrop_Target.Tag as string;
            if (FileNr <= 0 || Quelle == null || Ziel == null || Ziel.Length < 8)
                return;
            int ZielEbene = GetEbeneFromTag(Ziel);
            int ZielGruppe = GetGruppeFromTag(Ziel);

            if (Quelle.Length > 8)
            {
                int Teil = GetZTeilFromTag(Quelle);
                if (Teil <= 0 || Teil > DAT.A.File_Data[FileNr].CAD_Daten_Count)
                    return;
                DAT.A.CAD_Daten[FileNr][Teil].EbeneNr = ZielEbene;
                DAT.A.CAD_Daten[FileNr][Teil].Technologie.Group = ZielGruppe;
                DAT.A.CAD_Daten[FileNr][Teil].Technologie.GroupName = DAT.A.CAD_Groups[FileNr][ZielGruppe, ZielEbene].Name;
                DAT.A.CAD_Daten[FileNr][Teil].Technologie.InterGroupOrderNr = Gruppe_AnzahlElemente(ZielEbene, ZielGruppe);
                if (ZielGruppe > 0)
                    frmMaster.DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(ZielGruppe);
            }
            else if (Quelle.Length == 8 && GetEbeneFromTag(Quelle) == ZielEbene)
            {
                int Gruppe = GetGruppeFromTag(Quelle);
                if (Gruppe == ZielGruppe || Gruppe <= 0 || ZielGruppe <= 0)
                    return;
                int Alt = DAT.A.CAD_Groups[FileNr][Gruppe, ZielEbene].GroupOrderNr;
                DAT.A.CAD_Groups[FileNr][Gruppe, ZielEbene].GroupOrderNr = DAT.A.CAD_Groups[FileNr][ZielGruppe, ZielEbene].GroupOrderNr;
                DAT.A.CAD_Groups[FileNr][ZielGruppe, ZielEbene].GroupOrderNr = Alt;
            }
            else
            {
                return;
            }
            frmMaster.Flag_CAD_Changed = true;
            frmMaster.Flag_CAM_Changed = true;
            CADTreeFill(1);
            myMaster.OpenGLPanel.Refresh();
        }

        #endregion

        #region Bezugspunkt

        /// <summary>
        /// The drawing reference (ZeichBezugX/Y) of plane Ebene: the reference point part (kind
        /// 28) on that plane, the last one if there are several; the origin when it has none.
        /// </summary>
        public void BezPunktAutomatischSetzen(int Ebene)
        {
            int FileNr = DAT.A.FileNr;
            double X = 0, Y = 0;
            for (int i = 1; i <= DAT.A.File_Data[FileNr].CAD_Daten_Count; i++)
            {
                if (DAT.A.CAD_Daten[FileNr][i].Typ == (int)STRUDAT.CAD_Typ.ZEICHENBEZUGSPUNKT && DAT.A.CAD_Daten[FileNr][i].EbeneNr == Ebene)
                {
                    X = DAT.A.CAD_Daten[FileNr][i].Punkt.X;
                    Y = DAT.A.CAD_Daten[FileNr][i].Punkt.Y;
                }
            }
            frmMaster.ZeichBezugX = X;
            frmMaster.ZeichBezugY = Y;
        }

        #endregion
    }
}
