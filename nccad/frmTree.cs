/*
 * Shows the drawing as a tree of planes, groups and parts. It offers toolbar actions to create and
 * delete groups, move a part within or between groups, show, hide and lock parts and groups, and
 * step through hidden parts one at a time. Almost no state lives in the form: handlers read and
 * change the shared DAT.A arrays, indexed by DAT.A.FileNr, and static fields of frmMaster. They
 * then call frmMaster.myTreeFunk.CADTreeFill(1) and refresh myMaster.OpenGLPanel so the tree and
 * the 3D view follow. The length of each node's Tag string tells the handlers whether a node is a
 * plane, a group or a part. A checkbox mode, Shift range checking and a context menu copy checked
 * parts into a temporary XML file, which the paste menu item reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using KOSY_UTILS;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using INI_FILE_HANDLING;

namespace nccad
{
    /// <summary>
    /// A tool window that owns little data of its own. Most handlers act on DAT.A for the current
    /// file and on the owning frmMaster. Several static members are public, so their values are
    /// shared by every instance and can be read from outside.
    /// </summary>
    public class frmTree : Form
    {
        /// <summary>
        /// The only user is MassstabBerechnen, which turns the two scale text boxes into doubles.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        /// <summary>
        /// Owner form passed to the constructor. Handlers use it for undo, redraw, panel state,
        /// group creation and the drag-and-drop target and source nodes.
        /// </summary>
        private frmMaster myMaster;

        /// <summary>
        /// Public static flag that starts false and is not changed anywhere in this form.
        /// </summary>
        public static bool AbMassstab = false;

        /// <summary>
        /// Reused by the checkbox-mode drop in treCADObjekte_DragDrop, which clears it at the start
        /// of every drop before filling it from GetAllNodes.
        /// </summary>
        private List<TreeNode> allNodesList = new List<System.Windows.Forms.TreeNode>();
        /// <summary>
        /// Filled during a checkbox-mode drop with the checked nodes from allNodesList. Each entry
        /// is then moved in turn.
        /// </summary>
        private List<TreeNode> checkedNodesList = new List<System.Windows.Forms.TreeNode>();
        /// <summary>
        /// Shown on hover over btnTreeOpMod with the text from frmMaster.ToolTipText2. Its
        /// MouseLeave handler toggles Active off and on to remove the shown tip.
        /// </summary>
        private ToolTip ToolTip2 = new ToolTip();
        /// <summary>
        /// Anchor for Shift range checking. It starts as a detached node whose Parent is null, so a
        /// Shift check before any plain check of a part matches no sibling range.
        /// </summary>
        private TreeNode lastCheckedItem = new TreeNode();
        /// <summary>
        /// Set and reset by frmTree_KeyDown and frmTree_KeyUp, which see keys first because
        /// KeyPreview is true. treCADObjekte_AfterCheck also clears it after each check event, so a
        /// range applies only to the check that comes right after Shift goes down.
        /// </summary>
        public static bool ShiftKeyOn = false;
        /// <summary>
        /// Only true is ever assigned in this form. While it is true, a Shift range is checked only
        /// when the anchor and the clicked node share the same parent.
        /// </summary>
        public static bool MarkInGroopOnly = true;

        /// <summary>
        /// Static counter starting at zero. The copy path below keeps its group count in
        /// DAT.A.NumCopiedCAD_Groups, not here.
        /// </summary>
        public static int numCopydCADGroups = 0;

        /// <summary>
        /// The master reference is stored first, then the designer controls are built. The context
        /// menu's ItemClicked handler is attached here because InitializeComponent attaches only
        /// the Strukturgleich item's Click handler.
        /// </summary>
        public frmTree(frmMaster meinMaster)
        {
            myMaster = meinMaster;
            InitializeComponent();
            cntxtMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.ContextMenu_ItemClicked);
        }

        /// <summary>
        /// Sets the localized title, gives the checkbox-mode button a flat grey border that
        /// btnTreeOpMod_Click later turns red, and hides features controlled by development flags.
        /// </summary>
        private void frmTree_Load(object sender, EventArgs e)
        {
            SetzeTexte();

            btnTreeOpMod.FlatStyle = FlatStyle.Flat;
            btnTreeOpMod.FlatAppearance.BorderColor = Color.LightGray;

            // Without DevFlagScaleDrawing the scale tab is removed completely, so tbpZusatz_Enter,
            // FraesMassstab_Load and MassstabBerechnen never run.
            if(!DAT.A.DevFlagScaleDrawing) this.tabctrlBaum.TabPages.Remove(tbpZusatz);
            // The checkbox-mode button is hidden without DevFlagTreeView_new. btnTreeOpMod_Click
            // checks the same flag and forces checkboxes off when it is clear.
            if (!DAT.A.DevFlagTreeView_new) btnTreeOpMod.Visible = false;
        }

        //## Verhindert, dass die Pfeiltaste nach oben Daten in der Baumansicht verändert
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the bare Up key is consumed. Returning true marks it as handled, so the tree
            // never receives it. Shift+Up or Ctrl+Up produce a different keyData and, like Down,
            // go to the base class.
            if (keyData == (Keys.Up))
            {
                return true; //[to suppress or filter out the keystroke]
            }
            else

                return base.ProcessCmdKey(ref msg, keyData);
        }

        # region Texteformatierung
        //###########################################################

        private void SetzeTexte()
        {
            // The window title is read from the language text table by key.
            this.Text = Sprache_nccad.TexteNccad.GetText("WH180");
        }
        //###########################################################

        #endregion

        private void frmTree_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every closing request this event receives is cancelled, so the instance stays alive
            // and is only hidden or shown by other code.
            e.Cancel = true;
        }

        /// <summary>
        /// Cancelling the event stops the standard help-button behaviour. Instead, one of two help
        /// pages is opened, chosen by DAT.A.IsDrehBank.
        /// </summary>
        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            e.Cancel = true;
            if (DAT.A.IsDrehBank) MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "Zeichnungsteile_Drehen.html");
            else MISC.MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, HelpNavigator.Topic, "Zeichnungsteile.html");
        }

        #region CAD Baum
        #region Buttons

        /// <summary>
        /// Group creation is left entirely to the master form.
        /// </summary>
        private void btnGroupNew_Click(object sender, System.EventArgs e)
        {
            myMaster.CreateNewGroup();
        }

        /// <summary>
        /// A group can be deleted only when its number in Gruppe_geladen_f_Bearbeitung is above
        /// zero, so group 0 or no loaded group shows a message instead. The panel is adjusted in
        /// both cases.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, System.EventArgs e)
        {
            if (frmMaster.Gruppe_geladen_f_Bearbeitung > 0)
            {
                myMaster.Gruppe_loeschen(frmMaster.Gruppe_geladen_f_Bearbeitung);
            }
            else
            {
                MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH452"), Sprache_nccad.TexteNccad.GetText(4261));
            }
            myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
        }

        /// <summary>
        /// Moves the loaded part one place up. Inside its group it swaps InterGroupOrderNr with the
        /// part ranked one above. When it is already first, it leaves the group for the group
        /// before it, except for symbols and the excluded types. Example: parts ranked 1, 2 and 3
        /// in group 5; pressing on rank 3 swaps it with rank 2, giving the loaded part rank 2 and
        /// the other rank 3.
        /// </summary>
        private void btnZT_UP_Click(object sender, System.EventArgs e)
        {
            // Passed to CAD_Objektdaten_anzeigen and Mark_TreeNode_to_CAD_Objekt at the end. It
            // becomes 3 for symbols and 2 otherwise.
            int change = 2;
            int ipj = 0;
            // The undo snapshot is taken before the check below, so a press with no part loaded
            // still records an undo step and enables the Undo button.
            myMaster.Undo_Save();
            myMaster.btnUndo.Enabled = true;

            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
            {
                int aktZTNr = frmMaster.Zeichnungsteil_geladen_f_Bearbeitung;
                // Despite its name, ZTNr is the part's rank inside its group, not its index in
                // CAD_Daten.
                int ZTNr = DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr;
                int oldZTNr = 0;
                int newZTNr = 0;
                int Gruppe = DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group;
                // Computed for the same group and plane as in btnZT_Down_Click. The upward path
                // tests only the rank itself.
                int AnzahlZTGruppe = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, Gruppe);
                // A rank of 2 or more means a part ranked one lower exists in the same group, so
                // ranks are treated as starting at 1.
                if ((ZTNr - 1) > 0)
                {
                    // oldZTNr is the CAD_Daten index of the neighbour with rank ZTNr - 1 on the
                    // active plane. newZTNr then receives that neighbour's rank, not an index.
                    oldZTNr = myMaster.Zeichnungsteil_zu_InterGroupOrderNr_suchen(Gruppe, (ZTNr - 1), DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    newZTNr = DAT.A.CAD_Daten[DAT.A.FileNr][oldZTNr].Technologie.InterGroupOrderNr;
                    // The two ranks are exchanged. The neighbour takes the loaded part's rank, and
                    // the loaded part takes the neighbour's.
                    DAT.A.CAD_Daten[DAT.A.FileNr][oldZTNr].Technologie.InterGroupOrderNr = ZTNr;
                    DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = newZTNr;
                }
                else  // ZT nach oben in neue Gruppe verschieben
                {
                   // Symbols never leave their group through this button. For them only the common
                   // refresh below runs.
                   if (!DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].IstSymbol)
                    {
                        // A part at the top of a group whose GroupOrderNr is 0 goes to group
                        // number CAD_Groups_Count of the active plane, the highest index the group
                        // loops in this file visit.
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr == 0)
                        {
                            // Parts whose Typ is 19, 20, 21, 22, 23 or 28 are not moved out of the
                            // group. Their data stays as it was.
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 19) &&
                            (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 20) &&
                            (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 21) &&
                            (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 23) &&
                            (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 22) &&
                            (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 28))
                            {
                                // ipj becomes the target group number used for every assignment in
                                // this branch.
                                ipj = DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count;
                                // The whole technology record is replaced by the default first.
                                // Group and rank must be set after this line, or the default would
                                // overwrite them.
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie = DAT.A.DefaultTechno;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group = ipj;
                                // The rank is the element count that Gruppe_AnzahlElemente reports
                                // for the target group. It is taken after the part's Group has
                                // already changed.
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, ipj);
                                // Called for the group the part has just left, once the move is
                                // complete.
                                myMaster.Gruppenelemente_zusammenkopieren(Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);

                                // The technology dialog is cleared. Its processing-unit box then
                                // follows the target group's Bearbeitungseinheit, or
                                // DAT.A.IndexBAE when that value is negative. Finally the group
                                // technology is pushed to the group's elements.
                                frmMaster.DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
                                if (DAT.A.CAD_Groups[DAT.A.FileNr][ipj, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit >= 0) frmMaster.DialogTechnologie.cboBearbeitungseinheit.SelectedIndex = frmMaster.DialogTechnologie.BaeZuIndex(DAT.A.CAD_Groups[DAT.A.FileNr][ipj, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit);
                                else frmMaster.DialogTechnologie.cboBearbeitungseinheit.SelectedIndex = frmMaster.DialogTechnologie.BaeZuIndex(DAT.A.IndexBAE);
                                frmMaster.DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group);
                            }
                        }
                        else
                        {
                            // For a group ranked 2 or more, the target is the group whose
                            // GroupOrderNr is one lower. Example: leaving a group ranked 3 lands
                            // the part in the group ranked 2. Unlike the branch above, the part
                            // keeps its own technology apart from Group and rank.
                            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr > 1)
                            {                        //Umsortieren bedeutet alle anderen Gruppen eins weitermachen
                                ipj = frmMaster.myTreeFunk.Gruppe_zu_GroupOrderNr_suchen((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr - 1));
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group = ipj;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, ipj);
                                myMaster.Gruppenelemente_zusammenkopieren(Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                                frmMaster.DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group);
                            }
                            else
                            {
                                // Any other GroupOrderNr, such as 1, sends the part to group 0,
                                // with the rank that Gruppe_AnzahlElemente reports for group 0.
                                ipj = 0;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group = ipj;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, ipj);
                                myMaster.Gruppenelemente_zusammenkopieren(Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                            }
                        }
                    }
                }
                // All branches end here. The data is flagged as changed, the part data is shown,
                // and the tree is rebuilt and re-marked. Marking comes after the refill, so it
                // applies to the nodes the refill leaves.
                frmMaster.Flag_CAD_Changed = true;
                // Symbols use change value 3 and all other parts use 2, for both the data display
                // and the node marking.
                if (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].IstSymbol) { change = 3; }
                else { change = 2; }
                myMaster.CAD_Objektdaten_anzeigen(change);
                frmMaster.myTreeFunk.CADTreeFill(1);
                frmMaster.myTreeFunk.Demark_TreeNodes_Loaded();
                frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung, true,  change, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
        }

        /// <summary>
        /// Mirror of btnZT_UP_Click. It swaps the loaded part with the part ranked one below in the
        /// same group. When the part is last, it moves the part to rank 1 of the next group.
        /// Example: in a group of 3, a part ranked 2 swaps with rank 3, while a part ranked 3
        /// leaves the group.
        /// </summary>
        private void btnZT_Down_Click(object sender, System.EventArgs e)
        {
            int change = 2;
            // As in the upward case, the undo snapshot is taken even when no part is loaded.
            myMaster.Undo_Save();
            myMaster.btnUndo.Enabled = true;
            int ipj = 0;

            if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0)
            {
                int newZTNr = 0;
                int oldZTNr = 0;
                int aktZTNr = frmMaster.Zeichnungsteil_geladen_f_Bearbeitung;
                int ZTNr = DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr;
                int Gruppe = DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group;
                int AnzahlZTGruppe = frmMaster.myTreeFunk.Gruppe_AnzahlElemente(DAT.A.File_Data[DAT.A.FileNr].ActivePlane, Gruppe);
                // A neighbour below exists only while rank + 1 does not exceed the group's element
                // count. Example: with 3 elements, rank 3 fails the test and takes the
                // group-change branch.
                if ((ZTNr + 1) <= AnzahlZTGruppe)
                {
                    // newZTNr is the CAD_Daten index of the part ranked ZTNr + 1. oldZTNr then
                    // receives that part's rank, and the two ranks are exchanged.
                    newZTNr = myMaster.Zeichnungsteil_zu_InterGroupOrderNr_suchen(Gruppe, ZTNr + 1, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    oldZTNr = DAT.A.CAD_Daten[DAT.A.FileNr][newZTNr].Technologie.InterGroupOrderNr;
                    DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = oldZTNr;
                    DAT.A.CAD_Daten[DAT.A.FileNr][newZTNr].Technologie.InterGroupOrderNr = ZTNr;
                }
                else  // ZT nach unten in neue Gruppe verschieben
                {
                    // Symbols stay in their group, as in the upward direction.
                    if (!DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].IstSymbol)
                    {
                        // From a group whose GroupOrderNr is 0, the target is the group ranked 1,
                        // found by Gruppe_zu_GroupOrderNr_suchen(0 + 1).
                        if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr == 0)
                        {
                            // The same Typ values as in btnZT_UP_Click keep the part where it is.
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 19) &&
                                (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 20) &&
                                (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 21) &&
                                (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 23) &&
                                (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 22) &&
                                (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Typ != 28))
                            {
                                ipj = frmMaster.myTreeFunk.Gruppe_zu_GroupOrderNr_suchen((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr + 1));
                                // All ranks in the target group go up by one before the part is
                                // inserted, which frees rank 1 for it.
                                myMaster.Gruppenelemente_alle_InterGroupOrderNr_um_eins_erhoehen(sender, ipj, DAT.A.FileNr);
                                // The default technology replaces the part's record before Group
                                // and rank 1 are set, so neither value is lost.
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie = DAT.A.DefaultTechno;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group = ipj;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = 1;

                                frmMaster.DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();
                                // The processing unit is chosen the same way as in the upward
                                // move: from the target group when it is 0 or more, otherwise from
                                // DAT.A.IndexBAE.
                                if (DAT.A.CAD_Groups[DAT.A.FileNr][ipj, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit >= 0) frmMaster.DialogTechnologie.cboBearbeitungseinheit.SelectedIndex = frmMaster.DialogTechnologie.BaeZuIndex(DAT.A.CAD_Groups[DAT.A.FileNr][ipj, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Bearbeitungseinheit);
                                else frmMaster.DialogTechnologie.cboBearbeitungseinheit.SelectedIndex = frmMaster.DialogTechnologie.BaeZuIndex(DAT.A.IndexBAE);
                                frmMaster.DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group);
                            }
                        }
                        else
                        {
                            // A following group exists while this group's GroupOrderNr is below
                            // the plane's CAD_Groups_Count. Example: with 4 groups, a group ranked
                            // 3 passes and the part goes to the group ranked 4.
                            if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr < DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count)
                            {                        //Umsortieren bedeutet alle anderen Gruppen eins weitermachen
                                ipj = frmMaster.myTreeFunk.Gruppe_zu_GroupOrderNr_suchen((DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, DAT.A.File_Data[DAT.A.FileNr].ActivePlane].GroupOrderNr + 1));
                                // The existing parts of the target group shift down one rank, so
                                // the moved part can take rank 1.
                                myMaster.Gruppenelemente_alle_InterGroupOrderNr_um_eins_erhoehen(sender, ipj, DAT.A.FileNr);
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group = ipj;
                                DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = 1;
                                frmMaster.DialogTechnologie.Technologie_Gruppe_zu_Gruppenelementen(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Technologie.Group);
                            }
                            else
                            {
                                {
                                    // From the last-ranked group the part goes to group 0, again
                                    // at rank 1 after group 0's ranks are raised. Moving up from
                                    // the first group also ends in group 0, but there the part is
                                    // appended.
                                    ipj = 0;
                                    myMaster.Gruppenelemente_alle_InterGroupOrderNr_um_eins_erhoehen(sender, ipj, DAT.A.FileNr);
                                    DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.Group = ipj;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].Technologie.InterGroupOrderNr = 1;
                                }
                            }
                        }
                    }
                }
                // Same closing sequence as the upward move. Marking follows the tree refill, so
                // the loaded part's node is highlighted in the new tree.
                frmMaster.Flag_CAD_Changed = true;
                if (DAT.A.CAD_Daten[DAT.A.FileNr][aktZTNr].IstSymbol) { change = 3; }
                else { change = 2; }
                myMaster.CAD_Objektdaten_anzeigen(change);
                frmMaster.myTreeFunk.CADTreeFill(1);
                frmMaster.myTreeFunk.Demark_TreeNodes_Loaded();
                frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.Zeichnungsteil_geladen_f_Bearbeitung, true, change, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
            }
        }

        /// <summary>
        /// Switches on selective mode, in which btnVorigesZTeil_Click and btnNaechstesZTeil_Click
        /// can show one hidden part at a time. Every part and every group on every plane is hidden,
        /// the master's delete buttons are disabled, and no part counts as shown.
        /// </summary>
        private void btnUnsichtbarAuswahlSelektivEin_Click(object sender, System.EventArgs e)
        {
            // The file is marked as changed because visibility is stored in the part and group
            // records.
            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;

            myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

            myMaster.CADFunktionenZuruecksetzen();
            myMaster.EditierenSetzen();

            // Whatever state the click left, the button ends up checked. Only
            // btnAlleZTeileSichtbar_Click unchecks it.
            if (btnUnsichtbarAuswahlSelektivEin.CheckState == CheckState.Checked)
            {
            }
            else
            {
                btnUnsichtbarAuswahlSelektivEin.Checked = true;
            }

            if (btnUnsichtbarAuswahlSelektivEin.Checked)
            {
                //---- ZEICHNUNGSTEILE ----//
                for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)
                {
                    // Parts are numbered from 1 to CAD_Daten_Count inclusive, and this loop uses
                    // the same range.
                    DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible = false;
                }

                //---- GRUPPEN ----//
                for (int EbeneNr = 1; EbeneNr <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; EbeneNr++)
                {
                    // Planes run from 1 to CAD_Planes_Count, and groups from 0 to CAD_Groups_Count
                    // inclusive. So group 0 is included and there are Count + 1 groups per plane.
                    for (int Gruppe = 0; Gruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][EbeneNr].CAD_Groups_Count; Gruppe++)
                    {
                        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, EbeneNr].Visible = false;
                    }
                }

                // The CAD functions are reset and editing is set again after hiding, with delete
                // and delete-last disabled in between so they stay off in this mode.
                myMaster.CADFunktionenZuruecksetzen();
                myMaster.btnDelete.Enabled = false;
                myMaster.btnDeleteLast.Enabled = false;
                myMaster.EditierenSetzen();

                // The two status labels get texts from the language table.
                myMaster.labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH54");
                myMaster.labStatus1.Text = Sprache_nccad.TexteNccad.GetText("WH83");

                // -1 marks that no part is shown yet. The stepping handlers test
                // Zeichnungsteil_sichtbar > 0 before hiding an old part, and then take their first
                // candidate from the whole plane.
                frmMaster.Zeichnungsteil_sichtbar = -1;
            }
            frmMaster.myTreeFunk.CADTreeFill(1);
            myMaster.OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Shows every part and every group on every plane, leaves selective mode by unchecking its
        /// button, and re-enables the delete buttons the selective mode disabled.
        /// </summary>
        private void btnAlleZTeileSichtbar_Click(object sender, System.EventArgs e)
        {
            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;

            // Same 1-based range as the hiding loops.
            for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible = true;
            }

            for (int EbeneNr = 1; EbeneNr <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; EbeneNr++)
            {
                for (int Gruppe = 0; Gruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][EbeneNr].CAD_Groups_Count; Gruppe++)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, EbeneNr].Visible = true;
                }
            }

            myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

            myMaster.CADFunktionenZuruecksetzen();
            // With the button unchecked, the previous and next buttons do nothing until selective
            // mode is switched on again.
            btnUnsichtbarAuswahlSelektivEin.Checked = false;

            myMaster.btnDelete.Enabled = true;
            myMaster.btnDeleteLast.Enabled = true;
            myMaster.EditierenSetzen();
            frmMaster.myTreeFunk.CADTreeFill(1);
            myMaster.OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Works only in selective mode. It shows the hidden part whose NR_Fertigung is one below
        /// the shown part, in the same group and on the active plane, and hides the shown part.
        /// Example: the shown part has NR_Fertigung 4 in group 2, so the hidden part with
        /// NR_Fertigung 3 in group 2 is shown.
        /// </summary>
        private void btnVorigesZTeil_Click(object sender, System.EventArgs e)
        {
            frmMaster.Flag_CAD_Changed = true;
            bool found = false;
            int neuZeichnungsteil_sichtbar = 0;
            int Gruppe = 0;
            // VonGruppe stays -1 when no shown part is found. The wrap-around search below then
            // accepts any group.
            int VonGruppe = -1;
            int change = 0;

            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            //---- ZEICHNUNGSTEILE ----//

            if (btnUnsichtbarAuswahlSelektivEin.Checked)
            {
                myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

                // The variable named Gruppe counts NR_Fertigung values here, not groups. The
                // search tries values 1 to CAD_Daten_Count and stops at the shown part's value.
                Gruppe = 1;
                while (Gruppe <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)  //Gruppen
                {
                    for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)  //Zeichnungstelle
                    {
                        // A part matches only if it is the recorded shown part, has the
                        // NR_Fertigung being tried, is visible and lies on the active plane. So a
                        // shown part with NR_Fertigung above CAD_Daten_Count or below 1 is never
                        // found.
                        if ((j == frmMaster.Zeichnungsteil_sichtbar) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.NR_Fertigung == Gruppe) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible == true) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane))
                        {
                            if (j == frmMaster.Zeichnungsteil_sichtbar)
                            {
                                VonGruppe = DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.Group;
                                found = true;
                                break; // ZT gefunden hier Schleife unterbrechen und nach dem vorherigen ZT in der gleichen Gruppe suchen
                            }
                        }
                    }
                    // When no shown part matches, Gruppe ends at CAD_Daten_Count + 1 and VonGruppe
                    // stays -1.
                    if (found)
                    {
                        break;
                    }
                    Gruppe = Gruppe + 1;
                }
                found = false;
                // Takes the first hidden part in index order with NR_Fertigung one lower, on the
                // active plane and in the same group. When several parts share that number, the
                // lowest index wins.
                for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)
                {
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.NR_Fertigung == (Gruppe - 1)) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible == false) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.Group == VonGruppe))
                    {
                        neuZeichnungsteil_sichtbar = j;
                        found = true;
                        break;
                    }
                } // ZTeile j

                // With no earlier part, the search wraps to the highest NR_Fertigung in the same
                // group. For example, stepping back from 1 in a group with 1, 2 and 3 shows 3.
                // With no part shown yet (VonGruppe -1), it takes the highest of the plane.
                if (!found)
                { // '-- Eventuell letztes ZTeil in Vorgänger Gruppe letztem ZTeil in letzter Gruppe nach rechts tauschen
                    Gruppe = DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count;
                    // The count starts at CAD_Daten_Count and goes down to 1, so the first hit has
                    // the highest NR_Fertigung that is at most the part count.
                    while (Gruppe > 0)  //Gruppen
                    {
                        for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)  //Zeichnungstelle
                        {
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.NR_Fertigung == Gruppe) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible == false) && (VonGruppe == -1 || DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.Group == VonGruppe) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane))
                            {
                                neuZeichnungsteil_sichtbar = j;
                                found = true;
                                break; // ZT gefunden hier Schleife unterbrechen und nach dem vorherigen ZT in der gleichen Gruppe suchen
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                        Gruppe = Gruppe - 1;
                    }
                }

                // If nothing was found the view stays as it is. This happens, for example, when the
                // shown part is the only one of its group.
                if (found)
                {
                    // The new part is made visible before the old one is hidden.
                    DAT.A.CAD_Daten[DAT.A.FileNr][neuZeichnungsteil_sichtbar].Visible = true;
                    // Zeichnungsteil_sichtbar is still the old part here (-1 when none was shown).
                    // It is hidden before the index moves on to the new part.
                    if (frmMaster.Zeichnungsteil_sichtbar > 0)
                        DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_sichtbar].Visible = false;
                    // From here on the new part is the shown one, and the next press starts from
                    // its NR_Fertigung.
                    frmMaster.Zeichnungsteil_sichtbar = neuZeichnungsteil_sichtbar;
                    // The tree is refilled before the selection marks are cleared and the new part
                    // is marked, so the marks land on the refilled nodes.
                    frmMaster.myTreeFunk.CADTreeFill(1);
                    frmMaster.myTreeFunk.Demark_TreeNodes_Selected();
                    // Only non-symbol parts are marked in the tree. Symbols are still stored as
                    // the marked object below.
                    if (!DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_sichtbar].IstSymbol)
                    {
                        frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.Zeichnungsteil_sichtbar, false, 2, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    }
                    // The new part becomes marked object 1, and the change value for the data
                    // display is taken from that entry: 3 for symbols, 2 otherwise.
                    DAT.A.Marked_Objects[1] = neuZeichnungsteil_sichtbar;
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].IstSymbol) { change = 3; }
                    else { change = 2; }
                    myMaster.CAD_Objektdaten_anzeigen(change);
                    myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
                    myMaster.OpenGLPanel.Refresh();
                }
            }
        }

        /// <summary>
        /// Counterpart of btnVorigesZTeil_Click. It shows the hidden part whose NR_Fertigung is one
        /// above the shown part, in the same group and on the active plane, and wraps to the
        /// group's lowest number. Example: the shown part has NR_Fertigung 2 in group 1 and no
        /// hidden part 3 exists, so the hidden part with the lowest NR_Fertigung in group 1 is
        /// shown.
        /// </summary>
        private void btnNaechstesZTeil_Click(object sender, System.EventArgs e)
        {
            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            //---- ZEICHNUNGSTEILE ----//
            int change = 0;
            bool found = false;
            int neuZeichnungsteil_sichtbar = 0;
            // Like Gruppe in the previous handler, Zufahren holds the NR_Fertigung value being
            // tried, not a group.
            int Zufahren = 0;
            int VonGruppe = -1;
            if (btnUnsichtbarAuswahlSelektivEin.Checked)
            {
                myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);

                Zufahren = 1;
                while (Zufahren <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)  //Gruppen
                {
                    for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)  //Zeichnungstelle
                    {
                        // The shown-part search runs only when a part is recorded as shown. With
                        // -1 the loop just counts up, so Zufahren ends at CAD_Daten_Count + 1 and
                        // VonGruppe stays -1.
                        if ((frmMaster.Zeichnungsteil_sichtbar > 0))
                        {
                            // A part matches only if it is the recorded shown part, has the
                            // NR_Fertigung being tried, is visible and lies on the active plane.
                            if ((j == frmMaster.Zeichnungsteil_sichtbar) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.NR_Fertigung == Zufahren) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible == true) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane))
                            {
                                found = true;
                                VonGruppe = DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.Group;
                                break; // ZT gefunden hier Schleife unterbrechen und nach dem naechsten ZT in der gleichen Gruppe suchen
                            }
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                    Zufahren = Zufahren + 1;
                }
                found = false;
                for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)
                {
                    // The candidate needs NR_Fertigung Zufahren + 1, must be hidden, on the active
                    // plane and in the shown part's group. The lowest index wins when several
                    // match.
                    if ((DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.NR_Fertigung == (Zufahren + 1)) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible == false) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.Group == VonGruppe))
                    {
                        neuZeichnungsteil_sichtbar = j;
                        found = true;
                        break; // j
                    }
                }

                // Wrap to the first part of the group: the lowest NR_Fertigung that is hidden, in
                // the same plane and group; with no part shown yet (VonGruppe -1), the first of
                // the plane.
                if (!found)
                {                    //'-- Eventuell erstes ZTeil in der Gruppe nehmen
                    // Counting up from 1 means the first hit has the lowest NR_Fertigung.
                    Zufahren = 1;
                    while (Zufahren <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count)  //Gruppen
                    {
                        for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)  //Zeichnungstelle
                        {
                            if ((DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.NR_Fertigung == Zufahren) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible == false) && (DAT.A.CAD_Daten[DAT.A.FileNr][j].EbeneNr == DAT.A.File_Data[DAT.A.FileNr].ActivePlane) && (VonGruppe == -1 || DAT.A.CAD_Daten[DAT.A.FileNr][j].Technologie.Group == VonGruppe))
                            {
                                neuZeichnungsteil_sichtbar = j;
                                found = true;
                                break; // ZT gefunden hier Schleife unterbrechen
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                        Zufahren = Zufahren + 1;
                    }
                }

                if (found)
                {
                    DAT.A.CAD_Daten[DAT.A.FileNr][neuZeichnungsteil_sichtbar].Visible = true;
                    // With no part shown before, Zeichnungsteil_sichtbar is -1 here and there is
                    // nothing to hide.
                    if (frmMaster.Zeichnungsteil_sichtbar > 0)
                        DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_sichtbar].Visible = false;
                    frmMaster.Zeichnungsteil_sichtbar = neuZeichnungsteil_sichtbar;
                    // Refill, clear and mark run in the same order as in the previous-part
                    // handler, so the new part's node is highlighted after the rebuild.
                    frmMaster.myTreeFunk.CADTreeFill(1);
                    frmMaster.myTreeFunk.Demark_TreeNodes_Selected();
                    if (!DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_sichtbar].IstSymbol)
                    {
                        frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.Zeichnungsteil_sichtbar, false, 2, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                    }
                    // Stored as marked object 1 before the change value for the data display is
                    // derived from it.
                    DAT.A.Marked_Objects[1] = neuZeichnungsteil_sichtbar;
                    if (DAT.A.CAD_Daten[DAT.A.FileNr][DAT.A.Marked_Objects[1]].IstSymbol) { change = 3; }
                    else { change = 2; }
                    myMaster.CAD_Objektdaten_anzeigen(change);
                    myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
                    myMaster.OpenGLPanel.Refresh();
                }
            }
        }

        private void tosTree_MouseEnter(object sender, EventArgs e)
        {
            // Moving the mouse over the top toolbar gives this form focus. The other MouseEnter
            // handlers below do the same for their strips and buttons.
            this.Focus();
        }

        private void tosTree2_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Hides every part and group like selective mode, but leaves the selective button as it
        /// is. It also clears the selected objects and the master's part, group and plane
        /// selection.
        /// </summary>
        private void btnAlleUnsichtbar_Click(object sender, System.EventArgs e)
        {
            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;

            for (int j = 1; j <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; j++)
            {
                DAT.A.CAD_Daten[DAT.A.FileNr][j].Visible = false;
            }

            for (int EbeneNr = 1; EbeneNr <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; EbeneNr++)
            {
                for (int Gruppe = 0; Gruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][EbeneNr].CAD_Groups_Count; Gruppe++)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, EbeneNr].Visible = false;
                }
            }
            myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            myMaster.EditierenSetzen();
            // -1 again means no part is shown, which the stepping handlers rely on.
            frmMaster.Zeichnungsteil_sichtbar = -1;
            frmMaster.SelektierteObjekte_zuruecksetzen();
            myMaster.ZTeilGruppeEbene_Zuruecksetzen();
            frmMaster.myTreeFunk.CADTreeFill(1);
            myMaster.OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Sets Gesperrt on every group of every plane, group 0 included. The parts' own Gesperrt
        /// fields are not touched.
        /// </summary>
        private void btnGruppenGesperrt_Click(object sender, System.EventArgs e)
        {
            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;

            for (int EbeneNr = 1; EbeneNr <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; EbeneNr++)
            {
                for (int Gruppe = 0; Gruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][EbeneNr].CAD_Groups_Count; Gruppe++)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, EbeneNr].Gesperrt = true;
                } // Gruppen
            } // Ebene
            myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
            frmMaster.myTreeFunk.CADTreeFill(1);
            myMaster.OpenGLPanel.Refresh();
        }

        /// <summary>
        /// Clears Gesperrt on every group of every plane. Unlike the locking handler, it does not
        /// call Bedienpanel_CAD_CAM_Tree_anpassen.
        /// </summary>
        private void btnGruppenFrei_Click(object sender, System.EventArgs e)
        {
            frmMaster.Flag_CAD_Changed = true;
            DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
            for (int EbeneNr = 1; EbeneNr <= DAT.A.CAD_Planes_Count[DAT.A.FileNr]; EbeneNr++)
            {
                for (int Gruppe = 0; Gruppe <= DAT.A.CAD_Planes[DAT.A.FileNr][EbeneNr].CAD_Groups_Count; Gruppe++)
                {
                    DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, EbeneNr].Gesperrt = false;
                } // Gruppen
            } // Ebene
            frmMaster.myTreeFunk.CADTreeFill(1);
            myMaster.OpenGLPanel.Refresh();
        }

        private void btnUnsichtbarAuswahlSelektivEin_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnVorherigesZTeil_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnNaechstesZTeil_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnGruppenFrei_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnGruppenGesperrt_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnAlleUnsichtbar_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void btnAlleZTeileGruppenSichtbar_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        #endregion

        /// <summary>
        /// Stores a collapsed state so the tree can keep it. Collapses that happen while
        /// frmMaster.Tree_Redraw is set are not written back. Plane nodes, whose Tag has 4
        /// characters, store nothing. Every node handled here must carry a string Tag, because a
        /// null Tag throws at Length.
        /// </summary>
        private void treCADObjekte_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (frmMaster.Tree_Redraw) return;

            // A Tag of 5 to 8 characters is a group node. Group and plane numbers are parsed from
            // it by myTreeFunk.
            if (((string)e.Node.Tag).Length > 4 && ((string)e.Node.Tag).Length <= 8)
            {   // Gruppe kollabiert
                int Gruppe = frmMaster.myTreeFunk.GetGruppeFromTag((string)e.Node.Tag);
                int Eb = frmMaster.myTreeFunk.GetEbeneFromTag((string)e.Node.Tag);
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Eb].Collapsed = true;
            }
            else if (((string)e.Node.Tag).Length > 8)
            {   // Objektnummer kollabiert
                // A longer Tag is a part node, and its number is parsed as a symbol part number.
                int ZTeilNr = frmMaster.myTreeFunk.GetZTeilSymbolFromTag((string)e.Node.Tag);
                DAT.A.CAD_Daten[DAT.A.FileNr][ZTeilNr].Collapsed = true;
            }
        }

        /// <summary>
        /// Clears the stored collapsed flag for groups and parts. While the master's delete button
        /// is checked and a node is selected, expanding any other node is reverted by collapsing it
        /// again, and nothing is stored.
        /// </summary>
        private void treCADObjekte_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (frmMaster.Tree_Redraw) return;

            if (myMaster.btnDelete.Checked) // Löschmodus
            {
                if (treeCADObjekte.SelectedNode != null)
                {
                    if (e.Node != treeCADObjekte.SelectedNode)
                    {
                        // Inside AfterExpand the node is already expanded, so this branch
                        // collapses it. That collapse raises AfterCollapse, which stores Collapsed
                        // = true unless a redraw is running.
                        if (e.Node.IsExpanded)
                        {
                            e.Node.Collapse();
                        }
                        else
                        {
                            e.Node.Expand();
                        }
                    }
                }
            }
            else if (((string)e.Node.Tag).Length > 4 && ((string)e.Node.Tag).Length <= 8)
            {
                int Gruppe = frmMaster.myTreeFunk.GetGruppeFromTag((string)e.Node.Tag);
                int Eb = frmMaster.myTreeFunk.GetEbeneFromTag((string)e.Node.Tag);
                DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Eb].Collapsed = false;
            }
            else if (((string)e.Node.Tag).Length > 8)
            {
                int ZTeilNr = frmMaster.myTreeFunk.GetZTeilSymbolFromTag((string)e.Node.Tag);
                DAT.A.CAD_Daten[DAT.A.FileNr][ZTeilNr].Collapsed = false;
            }
        }

        /// <summary>
        /// Selection is dropped at once, so the tree never keeps a selected node. Highlighting is
        /// done through node colours by myTreeFunk, as the BackColor test in
        /// treCADObjekte_NodeMouseClick shows.
        /// </summary>
        private void treCADObjekte_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // selectierung aufheben
            treeCADObjekte.SelectedNode = null;
        }

        /// <summary>
        /// Handles a finished drop. The dragged node goes to myMaster.DragDrop_Objekt, while
        /// DragDrop_Target was set by the last DragOver. treeCad_DragDrop then does the move.
        /// DragOver sets Effect to None over empty space, so a drop only arrives over a node.
        /// </summary>
        private void treCADObjekte_DragDrop(object sender, DragEventArgs e)
        {
            myMaster.DragDrop_Objekt = (TreeNode)e.Data.GetData(typeof(TreeNode));
            allNodesList.Clear();
            checkedNodesList.Clear();

            // Dropping a part onto another part, where both Tags are longer than 8 characters, is
            // refused with a message.
            if (((string)myMaster.DragDrop_Objekt.Tag).Length > 8 && ((string)myMaster.DragDrop_Target.Tag).Length > 8)
            {
                MessageBox.Show("Ungültige Operation!");
            }

            else if (treeCADObjekte.CheckBoxes && DAT.A.DevFlagTreeView_new)
            {
                allNodesList = GetAllNodes(treeCADObjekte);
                foreach (TreeNode tn in allNodesList)
                {
                    if (tn.Checked)
                        checkedNodesList.Add(tn);
                }

                if (checkedNodesList.Count <= 0)
                    MessageBox.Show("Keine Objekte ausgewählt!");
                else if (checkedNodesList.Count > 0 && myMaster.DragDrop_Objekt.Checked)
                {
                    foreach (TreeNode tn in checkedNodesList)
                    {
                        myMaster.DragDrop_Objekt = tn;
                        frmMaster.myTreeFunk.treeCad_DragDrop();
                    }
                }
                else
                    MessageBox.Show("Ungültige Operation!");
            }
            else
            {
                // Outside checkbox mode the dragged node is read again from the drag data and
                // moved alone.
                myMaster.DragDrop_Objekt = (TreeNode)e.Data.GetData(typeof(TreeNode));
                frmMaster.myTreeFunk.treeCad_DragDrop();
            }
        }

        private void treCADObjekte_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the tree is offered Move. DragOver then sets None wherever no
            // node lies under the mouse.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// When the mouse leaves the tree with no master dialog open and none of the seven listed
        /// dialogs visible, the hover selection is cleared and focus returns to the form. Any
        /// exception from these checks is discarded, and the 3D view is refreshed in every case.
        /// </summary>
        private void treCADObjekte_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (!myMaster.Dialog_offen)
                {
                    if (frmMaster.DialogZeichnungsteil.Visible == false &&
                        frmMaster.GravurDialog_max_ez.Visible == false &&
                        frmMaster.GravurDialog_max_mz.Visible == false &&
                        frmMaster.GravurDialog.Visible == false &&
                        frmMaster.GravurBogenDialog.Visible == false &&
                        frmMaster.GravurBogenDialogMaxEz.Visible == false &&
                        frmMaster.DialogNCpunkt.Visible == false)
                    {
                        // Setting the group, plane and marked-object selections to -1 removes the
                        // hover highlighting the 3D view draws from them.
                        DAT.A.CAD_Group_Select = -1;
                        DAT.A.Marked_Objects[1] = -1;
                        DAT.A.CAD_Plane_Select = -1;
                        this.Select();
                    }
                }
            }
            catch (Exception) { }
            myMaster.OpenGLPanel.Refresh();
        }

        private void treCADObjekte_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tracks the node under the mouse as the drop target. It restores the previous target's
        /// background and paints a new group target blue. It also scrolls the tree when the mouse
        /// is near its top or bottom edge.
        /// </summary>
        private void treCADObjekte_DragOver(object sender, DragEventArgs e)
        {
            TreeNode oldSelectNode = myMaster.DragDrop_Target;

            // GetNodeAt returns null over empty space. The tag checks below are skipped for a
            // null target.
            myMaster.DragDrop_Target = treeCADObjekte.GetNodeAt(treeCADObjekte.PointToClient(new Point(e.X, e.Y)));

            //unmark the old selected node if the selected node changed
            int gruppe, zufahren, ztnr;
            // Colours change only when the target node changes, so the old node is reset to the
            // tree's own background once.
            if (oldSelectNode != myMaster.DragDrop_Target)
            {
                if (oldSelectNode != null)
                {
                    oldSelectNode.BackColor = treeCADObjekte.BackColor;
                }

                // Over empty space the drop is refused, and the handler returns before the
                // scrolling code.
                if (myMaster.DragDrop_Target == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                gruppe = 0;
                zufahren = 0;
                ztnr = 0;
                gruppe = frmMaster.myTreeFunk.GetEbeneFromTag((string)myMaster.DragDrop_Target.Tag);
                // Part targets, with Tags longer than 8 characters, get no colour. Only group
                // targets, with Tags of 5 to 8 characters, are painted blue.
                if (((string)myMaster.DragDrop_Target.Tag).Length > 8)
                {
                    if (myMaster.DragDrop_Target.Level == 3)
                    {
                        ztnr = frmMaster.myTreeFunk.GetZTeilSymbolFromTag((string)myMaster.DragDrop_Target.Tag);
                    }
                    else
                    {
                        ztnr = frmMaster.myTreeFunk.GetZTeilFromTag((string)myMaster.DragDrop_Target.Tag);
                    }
                }
                else
                {
                    if (((string)myMaster.DragDrop_Target.Tag).Length > 4)
                    {
                        zufahren = frmMaster.myTreeFunk.GetGruppeFromTag((string)myMaster.DragDrop_Target.Tag);
                        myMaster.DragDrop_Target.BackColor = Color.Blue;
                    }
                }
            }

            // The node under the mouse is looked up again for the scrolling decision.
            Point pt = treeCADObjekte.PointToClient(new Point(e.X, e.Y));
            TreeNode hoverNode = treeCADObjekte.GetNodeAt(pt);

            if (hoverNode == null)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;

                //Scroll tree by mouse position at the top or bottom edge
                if (pt.Y <= (treeCADObjekte.Font.Height / 2))
                {
                    hoverNode = hoverNode.PrevVisibleNode;
                }
                else if (pt.Y >= (treeCADObjekte.ClientSize.Height - (treeCADObjekte.Font.Height / 2)))
                {
                    hoverNode = hoverNode.NextVisibleNode;
                }
                else
                {
                    // Away from the edges nothing scrolls.
                    hoverNode = null;
                }

                // EnsureVisible on the neighbouring node scrolls the tree by one row. The timer
                // blocks further scroll steps until its first tick, 150 ms later, which disables
                // it again.
                if (hoverNode != null && !tmrTreeUpdate.Enabled)
                {
                    hoverNode.EnsureVisible();
                    tmrTreeUpdate.Enabled = true;
                }
            }
        }

        private void treCADObjekte_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starting a drag from any node offers Move only, which matches what DragEnter and
            // DragOver allow.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Same clearing as treCADObjekte_MouseLeave when focus leaves the tree, but without the
        /// Dialog_offen test and without catching exceptions. The view is refreshed in every case.
        /// </summary>
        private void treCADObjekte_Leave(object sender, EventArgs e)
        {
            if (frmMaster.DialogZeichnungsteil.Visible == false &&
                frmMaster.GravurDialog_max_ez.Visible == false &&
                frmMaster.GravurDialog_max_mz.Visible == false &&
                frmMaster.GravurDialog.Visible == false &&
                frmMaster.GravurBogenDialog.Visible == false &&
                frmMaster.DialogNCpunkt.Visible == false &&
                frmMaster.GravurBogenDialogMaxEz.Visible == false)
            {
                DAT.A.Marked_Objects[1] = -1;
                DAT.A.CAD_Group_Select = -1;
                DAT.A.CAD_Plane_Select = -1;
                this.Select();
            }
            myMaster.OpenGLPanel.Refresh();
        }

        private void treCADObjekte_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            /*
            Baumstruktur:
            Plane
             Gruppe
              Zeichnungsteil
                Nummer

            Tag enthält die Struktur
            (4 Stellen) Ebene
            (8 Stellen) Gruppe
            ab (9 Stellen) Nummer
            */
            if (e.Button == MouseButtons.Left)
            {
                // Only left clicks right of the node's text bounds, on unchecked nodes, load
                // anything. Clicks on the checkbox, the expander or the icon, or on a checked
                // node, leave the loaded part unchanged.
                if (!e.Node.Checked && e.X > e.Node.Bounds.Left)
                {
                    // Pending edits of the current part lead to a save prompt before another node
                    // is loaded.
                    if (myMaster.Dirtflag_CAD)
                    {
                        myMaster.Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
                        myMaster.AbfrageZeichnungsteilSpeichern();
                    }

                    // A node whose background already equals the loaded-object colour is not
                    // marked again. The colour comes from OPGL_ColorLoadObject values between 0
                    // and 1, scaled to 255 and truncated. Example: 1.0, 0.5, 0.0 gives 255, 127,
                    // 0.
                    if (e.Node.BackColor != Color.FromArgb((int)(DAT.A.OPGL_ColorLoadObject[0] * 255), (int)(DAT.A.OPGL_ColorLoadObject[1] * 255), (int)(DAT.A.OPGL_ColorLoadObject[2] * 255)))
                    {
                        // All loaded and selected marks on parts, groups and planes are cleared
                        // before a new node is marked, so only one element stays highlighted.
                        frmMaster.myTreeFunk.Demark_TreeNodes_Loaded();
                        frmMaster.myTreeFunk.Demark_Gruppe_Selected();
                        frmMaster.myTreeFunk.Demark_TreeNodes_Selected();
                        frmMaster.myTreeFunk.Demark_Ebene_Selected();
                        // The active plane always follows the clicked node, whatever its level.
                        DAT.A.File_Data[DAT.A.FileNr].ActivePlane = frmMaster.myTreeFunk.GetEbeneFromTag((string)e.Node.Tag);
                        if (((string)e.Node.Tag).Length > 8)
                        {
                            // At tree level 3 the Tag is parsed as a symbol part number. At other
                            // levels it is parsed as a plain part number. The node level is passed
                            // on as the change value.
                            if (e.Node.Level == 3)
                            {
                                frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.myTreeFunk.GetZTeilSymbolFromTag((string)e.Node.Tag), true, e.Node.Level, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                            }
                            else
                            {
                                frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.myTreeFunk.GetZTeilFromTag((string)e.Node.Tag), true, e.Node.Level, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                            }
                        }
                        else if (((string)e.Node.Tag).Length > 4)
                        {
                            frmMaster.myTreeFunk.Mark_TreeNode_to_CAD_Objekt(frmMaster.myTreeFunk.GetGruppeFromTag((string)e.Node.Tag), true, e.Node.Level, DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                        }
                        else
                        {
                            // A 4-character Tag is a plane node, which marks the whole plane.
                            frmMaster.myTreeFunk.Mark_Ebene(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                        }
                    }

                    // Selection is cleared again after marking, so only colours show what is
                    // loaded.
                    treeCADObjekte.SelectedNode = null;
                    myMaster.AnsichtEbeneDarstellen();

                    // In CAD_CAM3D mode a click on a plane node, while part editing is switched
                    // on, sets the reference point of that plane automatically.
                    if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == DAT.SW_Betriebsmode.cBM_CAD_CAM3D)
                    {
                        if (((string)e.Node.Tag).Length == 4)
                        {
                            if (myMaster.btnCADZeichnungsteilEditieren.Checked)
                            {
                                frmMaster.myTreeFunk.BezPunktAutomatischSetzen(DAT.A.File_Data[DAT.A.FileNr].ActivePlane);
                            }
                        }
                    }


                    // When any drawing, dimension, engraving or view tool of the master is active,
                    // that tool is ended by resetting the CAD functions, but only when a group is
                    // selected. Editing mode is set again in all these cases.
                    if (myMaster.btnCADGerade.Checked == true ||
                        myMaster.btnCADRechteck2P.Checked == true ||
                        myMaster.btnCADKreis.Checked == true ||
                        myMaster.btnCADBogen.Checked == true ||
                        myMaster.btnCADPunkt.Checked == true ||
                        myMaster.btnCADPolygon.Checked == true ||
                        myMaster.btnCADPunkteListe.Checked == true ||
                        myMaster.btnCADLangloch.Checked == true ||
                        myMaster.btnCADGravurtextmaxez.Checked == true ||
                        myMaster.btnCADGravurtextmaxmz.Checked == true ||
                        myMaster.btnCADBemassungHorizontal.Checked == true ||
                        myMaster.btnCADBemassungVertikal.Checked == true ||
                        myMaster.btnCADBemassungSchraeg.Checked == true ||
                        myMaster.btnCADBemassungRadius.Checked == true ||
                        myMaster.btnCADGewindeAussen.Checked == true ||
                        myMaster.btnCADGewindeInnen.Checked == true ||
                        myMaster.btnCADGravurtext.Checked == true ||
                        myMaster.btnCADGravurtextBogen.Checked == true ||
                        myMaster.btnCADGravurtextBogenMaxEz.Checked == true ||
                        myMaster.btnCADAbstechen.Checked == true ||
                        myMaster.btnCADAusspannposition.Checked == true ||
                        myMaster.btnCAD_NCpunkt.Checked == true ||
                        myMaster.btnCADBezugspunkt.Checked == true ||
                        myMaster.btnCADZahnradAussenverzahnt.Checked == true ||
                        myMaster.btnCADZahnradInnenverzahnt.Checked == true ||
                        myMaster.btnCADZahnstange.Checked == true ||
                        myMaster.btnCADGewinde.Checked == true ||
                        myMaster.btnCADBemassungWinkel.Checked == true ||
                        myMaster.btnKurveInterpolation.Checked == true ||
                        myMaster.btnKurveApproximation.Checked == true ||
                        myMaster.btnCADEllipse.Checked == true ||
                        myMaster.btnCadBeschriftugMaxEz.Checked == true ||
                        myMaster.btnCADBeschriftungMaxMz.Checked == true ||
                        myMaster.SB_OPGL_Rotate.Checked == true ||
                        myMaster.SB_OPGL_Pan.Checked == true ||
                        myMaster.SB_OPGL_Zoom.Checked == true)
                    {
                        if (DAT.A.CAD_Group_Select > 0)
                        {
                            myMaster.CADFunktionenZuruecksetzen();
                            DAT.A.Marked_Objects[0] = -1;
                        }
                        myMaster.EditierenSetzen();
                    }

                    // Part data is shown only on the CAD tab, in editing mode, and only when no
                    // group is selected. The node level is passed as the change value.
                    if (myMaster.tabctrlProzesskette.SelectedTab == myMaster.tabpageCAD)
                    {
                        if (DAT.A.CAD_Group_Select < 0 && (myMaster.btnCADZeichnungsteilEditieren.Checked))
                        {
                            myMaster.CAD_Objektdaten_anzeigen(e.Node.Level);
                        }
                    }
                    // The tree selection is passed to the master's selection data before the 3D
                    // view is redrawn.
                    frmMaster.myTreeFunk.TreeCADObjekte_Selektion();
                    myMaster.OpenGLPanel.Refresh();
                }
            }
        }

        private void treCADObjekte_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Hover handling is left to myTreeFunk. The redraw shows whatever highlighting it set.
            frmMaster.myTreeFunk.NodeMouseHover(e);
            myMaster.OpenGLPanel.Refresh();
        }

        private void tmrTreeUpdate_Tick(object sender, System.EventArgs e)
        {
            // One-shot timer. Disabling itself on the first tick lets DragOver scroll one more
            // row.
            tmrTreeUpdate.Enabled = false;
        }

        #endregion

        #region Zusatz

        private void tbpZusatz_Enter(object sender, System.EventArgs e)
        {
            // Entering the scale tab reloads the scale fields from the current file's data.
            FraesMassstab_Load();
        }

        /// <summary>
        /// Fills the scale tab from the file data. A stored drawing or natural value of zero or
        /// less is first replaced by 1 in the data itself. The invariant format with two decimals
        /// always writes a point, so 2.5 shows as "2.50".
        /// </summary>
        private void FraesMassstab_Load()
        {
            cbxMitFrMassstab.Checked = DAT.A.File_Data[DAT.A.FileNr].MitMassstab;
            if (DAT.A.File_Data[DAT.A.FileNr].MassZeichnung <= 0)
                DAT.A.File_Data[DAT.A.FileNr].MassZeichnung = 1;
            tbxZeichnung.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.File_Data[DAT.A.FileNr].MassZeichnung);

            if (DAT.A.File_Data[DAT.A.FileNr].MassNatur <= 0)
                DAT.A.File_Data[DAT.A.FileNr].MassNatur = 1;
            tbxNatur.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", DAT.A.File_Data[DAT.A.FileNr].MassNatur);

            // Both fields start yellow. The Enter and Click handlers then leave only the active
            // field yellow.
            tbxZeichnung.BackColor = Color.Yellow;
            tbxNatur.BackColor = Color.Yellow;

            // The Enter and Leave handlers are attached here, not in InitializeComponent. So the
            // scale is recalculated on leaving a field only after this method has run.
            tbxZeichnung.Enter += new System.EventHandler(tbxZeichnung_Enter);
            tbxNatur.Enter += new System.EventHandler(tbxNatur_Enter);
            tbxZeichnung.Leave += new System.EventHandler(tbxZeichnung_Leave);
            tbxNatur.Leave += new System.EventHandler(tbxNatur_Leave);
            // Lets pending window messages run once the fields have been filled.
            Application.DoEvents();
        }

        private void cbxMitFrMassstab_CheckedChanged(object sender, System.EventArgs e)
        {
            // The checkbox state is copied straight into the file's MitMassstab flag.
            if (cbxMitFrMassstab.Checked)
                DAT.A.File_Data[DAT.A.FileNr].MitMassstab = true;
            else
                DAT.A.File_Data[DAT.A.FileNr].MitMassstab = false;
        }

        private void tbxZeichnung_Enter(object sender, System.EventArgs e)
        {
            tbxZeichnung.BackColor = Color.Yellow;
            tbxNatur.BackColor = Color.LightGray;
        }

        private void tbxZeichnung_Click(object sender, System.EventArgs e)
        {
            tbxZeichnung.BackColor = Color.Yellow;
            tbxNatur.BackColor = Color.LightGray;
        }

        private void tbxZeichnung_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys are filtered by KeyboardUtils.NurZahlUndPunkt before the Return test. Return
            // recalculates the scale without leaving the field.
            KeyboardUtils.NurZahlUndPunkt(sender, e);
            if (e.KeyCode == Keys.Return)
                MassstabBerechnen();
        }

        private void tbxZeichnung_Leave(object sender, System.EventArgs e)
        {
            // Leaving the field recalculates the scale, then turns the field grey.
            MassstabBerechnen();
            tbxZeichnung.BackColor = Color.LightGray;
        }

        private void tbxNatur_Enter(object sender, System.EventArgs e)
        {
            tbxNatur.BackColor = Color.Yellow;
            tbxZeichnung.BackColor = Color.LightGray;
        }

        private void tbxNatur_Click(object sender, System.EventArgs e)
        {
            tbxNatur.BackColor = Color.Yellow;
            tbxZeichnung.BackColor = Color.LightGray;
        }

        private void tbxNatur_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyboardUtils.NurZahlUndPunkt(sender, e);
            if (e.KeyCode == Keys.Return)
                MassstabBerechnen();
        }

        private void tbxNatur_Leave(object sender, System.EventArgs e)
        {
            MassstabBerechnen();
            tbxNatur.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Derives the scale as natural value divided by drawing value, rounded to two decimals
        /// away from zero. The three values are stored only when the result is strictly between
        /// 0.05 and 20. Example: drawing 2 and natural 5 give 2.5, which is stored. Drawing 1 and
        /// natural 25 give 25, which resets all three to 1.
        /// </summary>
        private void MassstabBerechnen()
        {
            double nat, zc;

            zc = myStrUtls.StringToDouble(tbxZeichnung.Text);
            nat = myStrUtls.StringToDouble(tbxNatur.Text);

            // A drawing value of 0 gives infinity, or NaN when both values are 0. Neither passes
            // the range test, so the values fall back to 1.
            double ms = (nat / zc);
            // Rounding happens before the range test, so the stored scale is the rounded value.
            // Example: 1 and 3 give 3.0, and 3 and 1 give 0.33.
            ms = Math.Round(ms, 2, MidpointRounding.AwayFromZero);
            if ((ms > 0.05) && (ms < 20))
            {

                DAT.A.File_Data[DAT.A.FileNr].MassNatur = nat;
                DAT.A.File_Data[DAT.A.FileNr].MassZeichnung = zc;
                DAT.A.File_Data[DAT.A.FileNr].Massstab = ms;
            }
            else
            {
                // The text boxes keep what the user typed. Only the file data is reset.
                DAT.A.File_Data[DAT.A.FileNr].MassNatur = 1;
                DAT.A.File_Data[DAT.A.FileNr].MassZeichnung = 1;
                DAT.A.File_Data[DAT.A.FileNr].Massstab = 1;
            }

        }

    #endregion
        #region ContextMenu------

        /// <summary>
        /// Handles the context menu. Kopieren writes the checked nodes to a temporary XML file.
        /// Löschen marks every checked part with Typ 0 and rank 0 and rebuilds the tree. Uncheck
        /// alle clears every group and part checkbox. Einfügen has its own submenu with click
        /// handlers.
        /// </summary>
        private void ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem clickedToolStripItem = e.ClickedItem;
            int Zufahren = 0;
            if (e.ClickedItem.Equals(cntxtmnEinfügen)) //  
            {
                // The return skips the explicit Close at the end, so clicking Einfügen leaves its
                // submenu to Strukturgleich and In eine neue Gruppe.
                return;
            }
            else if (e.ClickedItem.Equals(cntxtmnKopieren)) //  
            {
                System.Collections.Generic.List<System.Windows.Forms.TreeNode> checkedList = new List<System.Windows.Forms.TreeNode>();
                // Only checked nodes among the grandchildren of the first root node are written,
                // because GetAllSelectedNodes filters GetAllNodes.
                checkedList = GetAllSelectedNodes(treeCADObjekte);
                CreateXML_Temp(checkedList);
            }
            else if (e.ClickedItem.Equals(cntxtmnLoeschen))
            {
                List<TreeNode> checkNodeList = new List<System.Windows.Forms.TreeNode>();
                checkNodeList = GetAllNodes(treeCADObjekte);
                for (int i = 0; i < checkNodeList.Count; i++)
                {
                    if (checkNodeList[i].Checked)
                    {
                        // The part number is parsed by this form's GetZTeilFromTag, not by the
                        // myTreeFunk helper used elsewhere.
                        Zufahren = GetZTeilFromTag((string)checkNodeList[i].Tag);
                        // Typ 0 and rank 0 are the only changes made to a checked part. The tree
                        // refill and CADZeichnungsteilEditieren then run with those values.
                        DAT.A.CAD_Daten[DAT.A.FileNr][Zufahren].Typ = 0; //zum vermutlich gefahrlosen löschen
                        DAT.A.CAD_Daten[DAT.A.FileNr][Zufahren].Technologie.InterGroupOrderNr = 0;

                    }
                }
                frmMaster.myTreeFunk.CADTreeFill(1);
                // After the refill every node is expanded, so the checkbox tree stays fully open.
                treeCADObjekte.ExpandAll();
                myMaster.OpenGLPanel.Refresh();
                myMaster.CADZeichnungsteilEditieren();
            }
            else if (e.ClickedItem.Equals(cntxtmnUncheckAll))
            {
                List<TreeNode> checkNodeList = new List<System.Windows.Forms.TreeNode>();
                List<TreeNode> checkNodeListGroup = new List<System.Windows.Forms.TreeNode>();
                checkNodeList = GetAllNodes(treeCADObjekte);
                checkNodeListGroup = GetAllGruppenNodes(treeCADObjekte);
                // Group nodes are unchecked first, then part nodes. Each programmatic change
                // raises AfterCheck with TreeViewAction.Unknown, which skips the cascading in
                // treCADObjekte_AfterCheck.
                for (int i = 0; i < checkNodeListGroup.Count; i++)
                {
                    checkNodeListGroup[i].Checked = false;
                }

                for (int i = 0; i < checkNodeList.Count; i++)
                {
                    checkNodeList[i].Checked = false;
                }
                // Recolours the part nodes, turning all of them black once unchecked.
                MarkSelectedNodes(treeCADObjekte);
            }
            cntxtMenu.Close();
        }

        /// <summary>
        /// Parses a part number from a node Tag. The leading characters are removed with
        /// StringUtils.Mid, the rest is trimmed and converted. A non-numeric remainder makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        internal int GetZTeilFromTag(string Tag)
        {
            int ZTNr = 0;
            Tag = KOSY_UTILS.StringUtils.Mid(Tag, 8, Tag.Length - 8);
            Tag = Tag.Trim();
            ZTNr = Convert.ToInt32(Tag);
            return ZTNr;
        }

        /// <summary>
        /// Writes the groups of every plane and the data of the parts named by the checked nodes to
        /// a new temporary XML file. The path goes to DAT.A.TempXMLFileName, which
        /// cntxtmnStrukturgleich_Click reads back. The root element holds CADGROUPS, then CAD_DATA.
        /// Each part element holds its geometry, then a COMMONDATA block with a nested CAMDATA
        /// record.
        /// </summary>
        private void CreateXML_Temp(List<System.Windows.Forms.TreeNode> checkedNodesList)
        { // CID nur markierte
            string tmpCheck = "";
            // GetTempFileName creates an empty .tmp file. It is renamed to .xml, so the XML writer
            // creates the file at a unique path.
            string _Temp = System.IO.Path.GetTempFileName();
            string _TempXML = _Temp.Replace(".tmp", ".xml");
            System.IO.File.Move(_Temp, _TempXML);

            DAT.A.TempXMLFileName = _TempXML; //für strukturgleich zu übergeben


            int fileNr = DAT.A.FileNr;
            System.Xml.XmlWriter writer = null;
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("  ");
            // Indented output with two spaces per level.
            writer = System.Xml.XmlWriter.Create(_TempXML, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement("CADGROUPS_CAD_DATA");
            writer.WriteStartElement("CADGROUPS");
            // The loop variable counts planes from 1 to CAD_Planes_Count, despite its name. Planes
            // without groups are skipped entirely.
            for (int ZTeil = 1; ZTeil <= DAT.A.CAD_Planes_Count[fileNr]; ZTeil++)
            {
                if (DAT.A.CAD_Planes[fileNr][ZTeil].CAD_Groups_Count > 0)
                {
                    // Each plane with groups writes its group count first, followed by Count + 1
                    // group elements, because group 0 is included.
                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "NumberOfCADGroups", DAT.A.CAD_Planes[fileNr][ZTeil].CAD_Groups_Count);
                    for (int Gruppe = 0; Gruppe <= DAT.A.CAD_Planes[fileNr][ZTeil].CAD_Groups_Count; Gruppe++)
                    {
                        WriteCADGROUP(writer, "CADGROUP", DAT.A.CAD_Groups[fileNr][Gruppe, ZTeil]);
                    }
                }
            }
            writer.WriteEndElement();
            writer.WriteStartElement("CAD_DATA");

            // For each checked node, every part whose TreeName equals the node's text is written.
            // A name shared by several parts exports all of them, and parts appear in checked-node
            // order.
            for (int i = 0; i < checkedNodesList.Count; i++)
            {
                string nodeName = checkedNodesList[i].Text;
                for (int ZTeil = 1; ZTeil <= DAT.A.File_Data[fileNr].CAD_Daten_Count; ZTeil++)
                {
                    tmpCheck = DAT.A.CAD_Daten[fileNr][ZTeil].TreeName;

                    if (tmpCheck == nodeName)
                    {
                        // The message loop runs once for each part written.
                        System.Windows.Forms.Application.DoEvents();
                        // Each case opens the part's element and leaves it open. COMMONDATA is
                        // written inside it, and both are closed after the switch, so every case
                        // must open exactly one element.
                        switch (DAT.A.CAD_Daten[fileNr][ZTeil].Typ)
                        {
                            //' ------------------------LINE - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.Gerade: // LINE
                                {
                                    writer.WriteStartElement("LINE");

                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Gerade.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Gerade.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Gerade.M);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Gerade.L);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle", DAT.A.CAD_Daten[fileNr][ZTeil].Gerade.GradWinkel);
                                    break;
                                }

                            //' -------------RECTANGLE - CADDatensatz schreiben ------------------------------------
                            case KOSY_UTILS.Konstanten.Rechteck: // RECTANGLE
                                {
                                    writer.WriteStartElement("RECTANGLE");

                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P3", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P3);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P4", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P4);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Mittelpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "CenterRotate", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.MittelpunktVorDrehen);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Laenge);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Width", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Breite);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel2);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleRotated", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.GradWinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FlagRefPoint", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Flag_BP);
                                    break;
                                }

                            //' -------------CIRCLE - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.Kreis: // CIRCLE
                                {
                                    writer.WriteStartElement("CIRCLE");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.M);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endpunkt);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Radius", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Radius);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "CentralAngle", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Zentriwinkel);
                                    break;
                                }
                            //' -------------ARC - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.Bogen: // ARC
                                {
                                    writer.WriteStartElement("ARC");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.M);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endpunkt);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Radius", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Radius);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "CentralAngle", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Zentriwinkel);
                                    break;
                                }
                            //' -------------POLYGON - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.Polygon: // POLYGON
                                {
                                    writer.WriteStartElement("POLYLINE");
                                    // NumberOfPoints is LastIndex + 1 because points are indexed
                                    // from 0 to LastIndex inclusive. Example: LastIndex 3 writes 4
                                    // P elements.
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "NumberOfPoints", DAT.A.CAD_Daten[fileNr][ZTeil].Polygon.LastIndex + 1);

                                    writer.WriteStartElement("POINTS");
                                    for (int i2 = 0; i2 <= DAT.A.CAD_Daten[fileNr][ZTeil].Polygon.LastIndex; i2++)
                                    {
                                        INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P", DAT.A.CAD_Daten[fileNr][ZTeil].Polygon.Points[i2]);
                                    }
                                    writer.WriteEndElement();
                                    break;
                                }

                            //' -------------GRAVURTEXT_MAX_EZ - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.GR_Text_max_Linien_EZ: // GRAVURTEXT_MAX_EZ
                                {
                                    writer.WriteStartElement("ENGRAVINGTEXT_MAX_EZ");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FontNumber", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "HSpacing", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.HSpacing);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontHeight);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontAngle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontAngle);
                                    // The font name is looked up in FontHandling.OldFont by FontNo
                                    // cast to int. A FontNo outside that table throws.
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo].Name);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    // The counter fields are written only while
                                    // DevFlagGravurtextMitZahlenfolge is set, so a reader must
                                    // treat them as optional.
                                    if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    {
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GravurtextMitZaehler", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.GravurtextMitZaehler);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Startzahl", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Startzahl);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Schrittweite", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Schrittweite);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Zaehlerstand", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Zaehlerstand);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.ZahlenfolgeAktiv);
                                    }
                                    break;
                                }

                            //' -------------GRAVURTEXT_MAX_MZ - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.GR_Text_max_Linien_MZ: // GRAVURTEXT_MAX_MZ
                                {
                                    writer.WriteStartElement("ENGRAVINGTEXT_MAX_MZ");
                                    // This type nests its rectangle in its own RECTANGLE element,
                                    // closed before the text fields. The EZ variant above writes
                                    // P1 and an angle directly instead.
                                    writer.WriteStartElement("RECTANGLE");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P3", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P3);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P4", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P4);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Mittelpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "CenterRotate", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.MittelpunktVorDrehen);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Laenge);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Width", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Breite);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel2);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleRotated", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.GradWinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FlagRefPoint", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Flag_BP);
                                    writer.WriteEndElement(); //RECTANGLE
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FontNumber", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "HSpacing", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.HSpacing);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontHeight);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontAngle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontAngle);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo].Name);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TextAlign", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextAlign);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "NumLines", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.NumLines);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "LineHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.LineHeight);
                                    if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    {
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GravurtextMitZaehler", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.GravurtextMitZaehler);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Startzahl", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Startzahl);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Schrittweite", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Schrittweite);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Zaehlerstand", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Zaehlerstand);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.ZahlenfolgeAktiv);
                                    }
                                    break;
                                }

                            //' -------------GRAVURTEXT - Daten schreiben--------------------------------------
                            case KOSY_UTILS.Konstanten.GR_Text_max_Linien: // GRAVURTEXT
                                {
                                    writer.WriteStartElement("ENGRAVINGTEXT");
                                    writer.WriteStartElement("RECTANGLE");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P3", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P3);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P4", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P4);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Mittelpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "CenterRotate", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.MittelpunktVorDrehen);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Laenge);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Width", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Breite);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel2);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleRotated", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.GradWinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FlagRefPoint", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Flag_BP);
                                    writer.WriteEndElement(); //RECTANGLE
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TextHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextHeight); //Textgröße
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TextAlign", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextAlign); //Textausrichtung 0: links, 1. mitte, 2 rechts
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Winkel); // Winkel zur Horizontalen
                                    if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    {
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GravurtextMitZaehler", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.GravurtextMitZaehler);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Startzahl", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Startzahl);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Schrittweite", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Schrittweite);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Zaehlerstand", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Zaehlerstand);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.ZahlenfolgeAktiv);
                                    }
                                    break;
                                }

                            case KOSY_UTILS.Konstanten.GR_Text: // GRAVURTEXT_BOGEN
                                {
                                    writer.WriteStartElement("ENGRAVINGTEXTBOGEN");
                                    // Arc engraving types nest their arc geometry in a BOGEN
                                    // element with German field names, unlike the English names
                                    // used for CIRCLE and ARC.
                                    writer.WriteStartElement("BOGEN");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Startpunkt", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Endpunkt", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "M", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.M);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Radius", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Radius);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Startwinkel", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Endwinkel", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Zentriwinkel", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Zentriwinkel);
                                    writer.WriteEndElement(); // BOGEN
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TextHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextHeight); //Textgröße
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TextAlign", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextAlign);  //Textausrichtung 0: links, 1. mitte, 2 rechts
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Winkel); // Winkel zur Horizontalen
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TextDirection", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextDirection); //Textrichtung 0: innen, 1. aussen
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "SelAlignment", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.SelAlignment);  //Textausrichtung 0: unten, 1 mitte, 2 oben
                                    if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    {
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GravurtextMitZaehler", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.GravurtextMitZaehler);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Startzahl", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Startzahl);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Schrittweite", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Schrittweite);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Zaehlerstand", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Zaehlerstand);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.ZahlenfolgeAktiv);
                                    }
                                    break;
                                }

                            case KOSY_UTILS.Konstanten.GR_Text_max_Linien_EZ_Bogen: // GRAVURTEXT_BOGEN_MAX_EZ
                                {
                                    writer.WriteStartElement("ENGRAVINGTEXTBOGENMAXEZ");
                                    writer.WriteStartElement("BOGEN");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Startpunkt", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Endpunkt", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "M", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.M);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Radius", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Radius);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Startwinkel", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Startwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Endwinkel", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Endwinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Zentriwinkel", DAT.A.CAD_Daten[fileNr][ZTeil].KreisBogen.Zentriwinkel);
                                    writer.WriteEndElement(); // BOGEN
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FontNumber", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "HSpacing", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.HSpacing);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontHeight);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontAngle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontAngle);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo].Name);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TextAlign", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextAlign);  //Textausrichtung 0: links, 1. mitte, 2 rechts
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TextHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextHeight); //Textgröße
                                    if (DAT.A.DevFlagGravurtextMitZahlenfolge)
                                    {
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GravurtextMitZaehler", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.GravurtextMitZaehler);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Startzahl", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Startzahl);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Schrittweite", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Schrittweite);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Zaehlerstand", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Zaehlerstand);
                                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ZahlenfolgeAktiv", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.ZahlenfolgeAktiv);
                                    }
                                    break;
                                }

                            // Typ 12 is matched by its literal value, and its single point is
                            // written as Center.
                            case 12: // POINT
                                {
                                    writer.WriteStartElement("POINT");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Punkt);
                                    break;
                                }

                            case KOSY_UTILS.Konstanten.PunkteListe: // PUNKTELISTE
                                {
                                    writer.WriteStartElement("POINTLIST");
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "NumberOfPoints", DAT.A.CAD_Daten[fileNr][ZTeil].PunkteListe.LastIndex + 1);
                                    writer.WriteStartElement("POINTS");
                                    for (int i2 = 0; i2 <= DAT.A.CAD_Daten[fileNr][ZTeil].PunkteListe.LastIndex; i2++)
                                        INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P", DAT.A.CAD_Daten[fileNr][ZTeil].PunkteListe.Points[i2]);
                                    writer.WriteEndElement();
                                    break;
                                }

                            //' -------------OBLONGHOLE - CADDatensatz schreiben ------------
                            case KOSY_UTILS.Konstanten.Langloch:
                                {
                                    writer.WriteStartElement("OBLONGHOLE");

                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P3", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P3);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P4", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P4);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Mittelpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "CenterRotate", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.MittelpunktVorDrehen);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Laenge);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Width", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Breite);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel2);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleRotated", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.GradWinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FlagRefPoint", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Flag_BP);

                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "SP1", DAT.A.CAD_Daten[fileNr][ZTeil].Langloch.SP1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "SP2", DAT.A.CAD_Daten[fileNr][ZTeil].Langloch.SP2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "EP1", DAT.A.CAD_Daten[fileNr][ZTeil].Langloch.EP1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "EP2", DAT.A.CAD_Daten[fileNr][ZTeil].Langloch.EP2);
                                    break;
                                }

                            //' -------------BITMAP - CADDatensatz schreiben ------------
                            case KOSY_UTILS.Konstanten.CadBitmap:
                                {
                                    // The bitmap element holds its frame as a nested RECTANGLE,
                                    // then the bitmap's FileName and MirrorFlag.
                                    writer.WriteStartElement("Bitmap");
                                    writer.WriteStartElement("RECTANGLE");

                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P3", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P3);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P4", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P4);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Mittelpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "CenterRotate", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.MittelpunktVorDrehen);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Laenge);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Width", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Breite);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel2);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleRotated", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.GradWinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FlagRefPoint", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Flag_BP);
                                    writer.WriteEndElement(); // RECHTECK
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "FileName", DAT.A.CAD_Daten[fileNr][ZTeil].Bitmap.FileName);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MirrorFlag", DAT.A.CAD_Daten[fileNr][ZTeil].Bitmap.MirrorFlag);
                                    break;
                                }

                            //' -------------ELLIPSE - Daten schreiben------
                            case KOSY_UTILS.Konstanten.Ellipse: // ELLIPSE
                                {
                                    writer.WriteStartElement("ELLIPSE");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Ellipse.M);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P", DAT.A.CAD_Daten[fileNr][ZTeil].Ellipse.P);
                                    break;
                                }

                            //' -------------INSCRIPTION_MAX_EZ - Daten schreiben--------------------------------------
                            case 30: // INSCRIPTION_MAX_EZ
                                {
                                    writer.WriteStartElement("INSCRIPTION_MAX_EZ");
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FontNumber", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "HSpacing", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.HSpacing);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontHeight);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontAngle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontAngle);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo].Name);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    break;
                                }
                            //' -------------INSCRIPTION_MAX_MZ - Daten schreiben--------------------------------------
                            case 33: // INSCRIPTION_MAX_MZ
                                {
                                    writer.WriteStartElement("INSCRIPTION_MAX_MZ");
                                    writer.WriteStartElement("RECTANGLE");

                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P1);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P2);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P3", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P3);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "P4", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.P4);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Center", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Mittelpunkt);
                                    INI_FILE_HANDLING.Xml.WritePUNKT(writer, "CenterRotate", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.MittelpunktVorDrehen);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Length", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Laenge);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Width", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Breite);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle1", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel1);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle2", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Winkel2);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleRotated", DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.GradWinkel);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FlagRefPoint", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Rechteck.Flag_BP);
                                    writer.WriteEndElement();
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "FontNumber", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Flipped", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.MirrorFlag);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "HSpacing", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.HSpacing);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontHeight);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FontAngle", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontAngle);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "FontName", KOSY_UTILS.FontHandling.OldFont[(int)DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.FontNo].Name);
                                    INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Text", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.Text);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "TextAlign", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.TextAlign);
                                    INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "NumLines", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.NumLines);
                                    INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "LineHeight", DAT.A.CAD_Daten[fileNr][ZTeil].GravurText.LineHeight);
                                    break;
                                }
                            // Any other Typ writes an UNKNOWN element with only an XML comment.
                            // The common data below is still written for it.
                            default:
                                { //unbekannten Knoten schreiben
                                    writer.WriteStartElement("UNKNOWN");
                                    writer.WriteComment("Spezifische Daten");
                                    break;
                                }
                        }

                        // Written for every matched part, whatever its type. The name written here
                        // is the TreeName that matched the checked node.
                        writer.WriteStartElement("COMMONDATA");
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Name", DAT.A.CAD_Daten[fileNr][ZTeil].TreeName);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Documentation", DAT.A.CAD_Daten[fileNr][ZTeil].Dokumentation);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Visible", DAT.A.CAD_Daten[fileNr][ZTeil].Visible);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Locked", DAT.A.CAD_Daten[fileNr][ZTeil].Gesperrt);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Objects", DAT.A.CAD_Daten[fileNr][ZTeil].Objekte);
                        INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Color", (float)DAT.A.CAD_Daten[fileNr][ZTeil].Color);
                        INI_FILE_HANDLING.Xml.WritePUNKT(writer, "Origin", DAT.A.CAD_Daten[fileNr][ZTeil].Origin);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "LineStyle", DAT.A.CAD_Daten[fileNr][ZTeil].CAD_Linienart);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "LineSize", DAT.A.CAD_Daten[fileNr][ZTeil].CAD_Linienbreite);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "VisibleTree", DAT.A.CAD_Daten[fileNr][ZTeil].nichtImBaumAnzeigen);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "PlaneNr", DAT.A.CAD_Daten[fileNr][ZTeil].EbeneNr);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "IsSymbol", DAT.A.CAD_Daten[fileNr][ZTeil].IstSymbol);
                        INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Collapsed", DAT.A.CAD_Daten[fileNr][ZTeil].Collapsed);

                        // The technology record goes inside COMMONDATA, before both elements are
                        // closed.
                        WriteCAMDATA(writer, "CAMDATA", DAT.A.CAD_Daten[fileNr][ZTeil].Technologie);

                        writer.WriteEndElement(); // COMMONDATA
                        writer.WriteEndElement(); // CADENTITY
                    }
                }
            }
            // These close CAD_DATA and the root element.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();

            // Only plane 1's group count is kept. cntxtmnStrukturgleich_Click compares it with
            // plane 1's current count to decide how many groups to create.
            DAT.A.NumCopiedCAD_Groups = DAT.A.CAD_Planes[fileNr][1].CAD_Groups_Count;
        }

        /// <summary>
        /// Writes one group as an element with the given name. Its fields appear in a fixed order,
        /// with the colour written by WriteCOLOR and the name as a text element.
        /// </summary>
        private static void WriteCADGROUP(System.Xml.XmlWriter writer, string Name, STRUDAT.Strukturen.CAD_GROUPS CG)
        {
            writer.WriteStartElement(Name);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Type", CG.Typ);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Documentation", CG.Dokumentation);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Number", CG.Nr);
            INI_FILE_HANDLING.Xml.WriteTextElement(writer, "Name", CG.Name);
            INI_FILE_HANDLING.Xml.WriteCOLOR(writer, "Color", CG.Color);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Visible", CG.Visible);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Locked", CG.Gesperrt);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Active", CG.Aktiv);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Collapsed", CG.Collapsed);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "PlaneNr", CG.EbeneNr);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "GROUPORDERNR", CG.GroupOrderNr);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a part's technology record as one element with a fixed field order. Machining
        /// direction and U turning direction are written as text by helper methods.
        /// RpmUAxisFinishing appears only when DAT.A.NCCADVERSION is 2 or higher.
        /// </summary>
        private static void WriteCAMDATA(System.Xml.XmlWriter writer, string Name, STRUDAT.Strukturen.TECHNOLOGIE T)
        {
            writer.WriteStartElement(Name);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Group", T.Group);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "SpindleType", T.Bearbeitungseinheit);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "SpindleRPM", T.Spindeldrehzahl);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Voltage", T.Spannung);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ToolNumber", T.Werkzeugnummer);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ToolDiameter", T.Werkzeugdurchmesser);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ToolDiameterChamber", T.DurchmWerkzeugFase);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Feed", T.Vorschub);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FeedZAxis", T.VorschubZ);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "StartDepth", T.Startwert);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "TotalDepth", T.Tiefe);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "InfeedDepth", T.Zustellung);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Finishing", T.mitSchlichtgang);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FeedFinishing", T.VorschubSchlichten);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RPMFinishing", T.SpindeldrehzahlSchlichten);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "OverSize", T.SchlichtenAufmass);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "MachiningIndex", T.BearbeitungsTyp);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ToolCompensationIndex", T.Bahnkorrektur);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RelayBefore", T.RelaisVor);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RelayAfterwards", T.RelaisNach);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DinBeforeOpen", T.DINvorherOffen);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DinBeforeClose", T.DINvorherGeschl);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DinAfterwardsOpen", T.DINnachherOffen);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DinAfterwardsClose", T.DINnachherGeschl);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "InterGroupOrderNr", T.InterGroupOrderNr);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FeedUAxis", T.VorschubU);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "FeedBAxis", T.VorschubB);
            // The machining direction is placed between FeedBAxis and SafetyDistance. It is
            // omitted when the value is not one of the cases WriteDirection lists.
            WriteDirection(writer, T);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "SafetyDistance", T.SichAbstand);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "SafetyDistanceZ", T.SichAbstandZ);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "SHIFT", T.Versatz);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "OverlappingFactor", T.FillULFaktor);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "Angle", T.FillWinkel);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "SkinThickness", T.SchlichtHoeheRadZustellung);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "GoBackMeasure", T.Rueckstellmass);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "STOPManOp", T.STOPHandb);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "PulseSpacing", T.Pulsabstand);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "PulseFunctionActive", T.PulsfunktionAktiv);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DepthControlling", T.Tiefenregelung);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "PocketWithIsland", T.TascheMitInseln);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ShiftZeroPoint", T.ZNullpunktVersch);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RpmUAxis", T.DrehzahlU_Schruppen);
            // Files written with NCCADVERSION below 2 lack this element, so a reader has to handle
            // its absence.
            if(DAT.A.NCCADVERSION >= 2) INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "RpmUAxisFinishing", T.DrehzahlU_Schlichten);
            WriteTurningDirectionU(writer, T);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "Helix", T.HelixEintauchen);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "ApproachLeave", T.AnAbfahren);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "DriveInOverlapFactor", T.UeberlappFakEintauchen);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "WithZeroPoint", T.MitNullpunkt);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ZeroPointNumber", (float)T.Nullpunktnummer);// Decimal in Single gewandelt
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleU", T.WinkelU);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "AngleB", T.WinkelB);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "AxisSwap", T.Achsentausch);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DispensingRelayBefore", T.DosRelVor);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "IntervalTimeON", T.DosierZeit);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "IntervalTimeOFF", T.DWarteZeit);
            INI_FILE_HANDLING.Xml.WriteElementWithAttribute(writer, "ReductionValue", T.Reduzierwert);
            INI_FILE_HANDLING.Xml.WriteElementWithSimpleAttribute(writer, "DwellTime", T.Verweilzeit);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Maps each listed value of Bearbeitungsrichtung to a short text, for example CW or LR. A
        /// value not listed writes no element at all.
        /// </summary>
        private static void WriteDirection(System.Xml.XmlWriter writer, STRUDAT.Strukturen.TECHNOLOGIE T)
        {
            switch (T.Bearbeitungsrichtung)
            {
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningCW:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "CW");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningCCW:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "CCW");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningRL:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "RL");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningLR:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "LR");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningOUTIN:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "OUTIN");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningINOUT:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "INOUT");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningR:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "R");
                        break;
                    }
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningL:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "DirectionMachining", "L");
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes CW or CCW for DrehrichtungU. Any other value writes no TurningDirectionU element.
        /// </summary>
        private static void WriteTurningDirectionU(System.Xml.XmlWriter writer, STRUDAT.Strukturen.TECHNOLOGIE T)
        {
            switch (T.DrehrichtungU)
            {
                case DAT.eTurningDirectionU.cTurningDirection_CW:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "TurningDirectionU", "CW");
                        break;
                    }
                case DAT.eTurningDirectionU.cTurningDirection_CCW:
                    {
                        INI_FILE_HANDLING.Xml.WriteTextElement(writer, "TurningDirectionU", "CCW");
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads a CAD XML file into the current drawing. The name must be non-empty, the file must
        /// exist and the name must be longer than 4 characters. Otherwise PasteOK stays false and
        /// Objektnummer stays 0. On success Objektnummer is CAD_Daten_Count after the paste, the
        /// index of the last part.
        /// </summary>
        private void PasteCAD_Daten(string XMLFileName, out bool PasteOK, out int Objektnummer)
        {
            int FileNr = DAT.A.FileNr;
            int CAD_Daten_Count = 0;
            Objektnummer = 0;
            PasteOK = false;
            if (XMLFileName.Length > 0)
            {
                if (File.Exists(XMLFileName))
                {
                    if (XMLFileName.Length > 4)
                    {
                        CAD_Daten_Count = DAT.A.File_Data[FileNr].CAD_Daten_Count;

                        System.Xml.XmlReaderSettings xmlSettings = new System.Xml.XmlReaderSettings();
                        xmlSettings.IgnoreWhitespace = true;
                        xmlSettings.IgnoreComments = true;
                        System.Xml.XmlReader reader = System.Xml.XmlReader.Create(XMLFileName, xmlSettings);

                        // PasteCAD_DATA returns the success flag and may change
                        // frmMaster.sk_sy_gr, passed by reference.
                        PasteOK = MISC.FileImportExport.PasteCAD_DATA(reader, FileNr, ref frmMaster.sk_sy_gr);
                        // After the paste the master runs CADPunkt_Do, writes a fixed text into
                        // the part dialog's first editor field and applies the change, in that
                        // order. The new last-part index is read only afterwards.
                        myMaster.CADPunkt_Do();
                        frmMaster.DialogZeichnungsteil.txtObjekteditor1.Text = "0,0";
                        myMaster.Aenderung_uebernehmen();
                        Objektnummer = DAT.A.File_Data[FileNr].CAD_Daten_Count;
                        frmMaster.DialogZeichnungsteil.Close();
                        // Clears the flag that cntxtmnStrukturgleich_Click sets before calling. It
                        // stays set when the guards above fail.
                        DAT.A.PasteCAD_DATA = false;
                        frmMaster.myTreeFunk.CADTreeFill(1);
                        treeCADObjekte.ExpandAll();
                        myMaster.OpenGLPanel.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current drawing to a new temporary .cad file and loads it back into the same
        /// file slot. A failed save shows the language-table error text together with the save
        /// message, and the drawing is not loaded back.
        /// </summary>
        private void ReloadDrawing_Unbenutzt()
        {
            bool Loadflag = false;
            int Zufahren = DAT.A.FileNr;
            string str_Message = string.Empty;

            string _Temp = System.IO.Path.GetTempFileName();
            string _TempCad = _Temp.Replace(".tmp", ".cad");
            // GetTempFileName has created the .tmp file. Moving it gives SaveDrawing an existing
            // .cad path.
            System.IO.File.Move(_Temp, _TempCad);

            Loadflag = MISC.FileImportExport.SaveDrawing(_TempCad, Zufahren, frmMaster.EasyRunSTL[DAT.A.FileNr], ref str_Message);
            if (!Loadflag)
            {
                string Text = Sprache_nccad.TexteNccad.GetText(10690) + Microsoft.VisualBasic.Constants.vbNewLine + str_Message;
                MessageBox.Show(Text, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            if (File.Exists(_TempCad))
            {
                // Loading runs only when the save succeeded and the temporary file still exists.
                if (Loadflag)
                    MISC.FileImportExport.LoadDrawing(_TempCad, DAT.A.FileNr, ref frmMaster.sk_sy_gr, ref frmMaster.EasyRunSTL[DAT.A.FileNr]);
            }
        }
        #endregion
        #region nccad2-----
        private void treCADObjekte_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Index holds the clicked node's position among its siblings for the Shift range.
            int Index = 0;
            // The first root node can never be checked by the user. Any check on it is reversed
            // below.
            TreeNode groupNote = treeCADObjekte.Nodes[0];

            // Wenn keine Shift-Taste gedrückt wird: letzten Eintrag speichern
            if (!ShiftKeyOn)
            {
                // Root-Knoten ausnehmen
                if (e.Node != groupNote && ((string)e.Node.Tag).Length > 8)
                    lastCheckedItem = e.Node;
            }

            // Checks made in code, including those inside this handler, raise AfterCheck again
            // with TreeViewAction.Unknown. Those nested calls skip this block, so the cascading
            // does not recurse through events, but they still reset ShiftKeyOn at the end.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node == groupNote)
                {
                    // Unchecking in code raises another AfterCheck with Unknown action, which
                    // leaves the root unchecked.
                    e.Node.Checked = false;
                    return;
                }
                // With Shift held, the siblings between the anchor and the clicked node are
                // checked. The parent cascade does not run.
                if (ShiftKeyOn)
                {
                    TreeNode currentNode = e.Node;
                    Index = currentNode.Index;

                    // Liegt der zuletzt ausgewählte Knoten im selben übergeordneten Knoten,
                    // so werden alle Knoten in diesem Bereich ausgewählt.
                    if (MarkInGroopOnly)
                    {
                        // The range applies only when anchor and clicked node have the same
                        // parent. The initial detached anchor has a null parent, so it matches no
                        // range.
                        if (lastCheckedItem.Parent == currentNode.Parent)
                        {
                            List<TreeNode> MyNotesInFrame = new List<TreeNode>();
                            MyNotesInFrame = GetAllNodesInGroup(currentNode.Parent);

                            // Both ends are included, in either order. Example: anchor at index 5
                            // and click at index 2 check indexes 2, 3, 4 and 5.
                            int minimum = Math.Min(lastCheckedItem.Index, Index);
                            int maximum = Math.Max(lastCheckedItem.Index, Index);
                            for (int i = minimum; i <= maximum; i++)
                            // Zum Aktivieren
                            {
                                // GetAllNodesInGroup lists the parent's children in tree order, so
                                // list position i is the node with Index i.
                                MyNotesInFrame[i].Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    // A plain check copies the new state to the whole subtree, then updates the
                    // ancestors.
                    CheckTreeNodeChildren(e.Node);
                    CheckTreeNodeParents(e.Node);
                }
                // Recolours part nodes after every user check, so checked parts show white text.
                MarkSelectedNodes(treeCADObjekte);
            }

            // Neu getroffene Auswahl gewinnt:
            ShiftKeyOn = false;
        }

        // Rekursive Funktion für bessere Lesbarkeit
        private void CheckTreeNodeChildren(TreeNode CheckNode)
        {
            // Copies the node's checked state to every descendant, depth first. Each change raises
            // AfterCheck with Unknown action, which does not cascade again.
            foreach (TreeNode Child in CheckNode.Nodes)
            {
                Child.Checked = CheckNode.Checked;
                CheckTreeNodeChildren(Child);
            }
        }

        // Rekursive Funktion zur besseren Lesbarkeit
        private void CheckTreeNodeParents(TreeNode CheckNode)
        {
            // Updates the parent from the siblings, then recurses up to the root. inner is true
            // only when this node and all its siblings are checked. Example: checking the last
            // unchecked part of a group checks the group, and unchecking any part unchecks the
            // group.
            if (CheckNode.Parent != null)
            {
                bool inner = CheckNode.Checked;
                foreach (TreeNode child in CheckNode.Parent.Nodes)
                {
                    if (!child.Checked)
                    {
                        inner = false;
                    }
                }
                // When the node is checked but a sibling is not, the test fails and the parent
                // keeps its state. An unchecked node always unchecks its parent.
                if (CheckNode.Checked == inner)
                {
                    CheckNode.Parent.Checked = inner;
                }
                // When all siblings are checked, each sibling's subtree is checked again by
                // CheckTreeNodeChildren.
                if (inner)
                {
                    foreach (TreeNode child in CheckNode.Parent.Nodes)
                    {
                        CheckTreeNodeChildren(child);
                    }
                }
                CheckTreeNodeParents(CheckNode.Parent);
            }
        }

        /// <summary>
        /// The context menu opens at the cursor only while DevFlagTreeView_new is set. Without it a
        /// right click does nothing here.
        /// </summary>
        private void treCADObjekte_MouseDown(object sender, MouseEventArgs e)
        {
            // Menü beim Rechtsklick zeigen

            if (e.Button == MouseButtons.Right)
            {
                if (DAT.A.DevFlagTreeView_new)
                {
                    cntxtMenu.Show(Cursor.Position);
                    Application.DoEvents();
                }

            }
        }

        #region soert nicht die der ganze Gruppe

        /// <summary>
        /// Returns the checked direct children of a node, in tree order. Deeper levels are not
        /// searched.
        /// </summary>
        public static List<TreeNode> GetSelectedNodesInGroup(TreeNode gruppe)
        {
            List<TreeNode> nodes = new List<TreeNode>();

            foreach (TreeNode childNode in gruppe.Nodes)
            {
                if (childNode.Checked)
                    nodes.Add(childNode);
            }
            return nodes;
        }

        /// <summary>
        /// Returns the checked nodes among the grandchildren of the first root node, in the order
        /// GetAllNodes returns them.
        /// </summary>
        public static List<TreeNode> GetAllSelectedNodes(TreeView treeView)
        {
            List<TreeNode> vList = new List<TreeNode>();
            vList = GetAllNodes(treeView);
            List<TreeNode> vSelectedNodes = new List<TreeNode>();
            for (int i = 0; i < vList.Count; i++)
            {
                if (vList[i].Checked)
                    vSelectedNodes.Add(vList[i]);
            }
            return vSelectedNodes;
        }

        /// <summary>
        /// Checked nodes get white text and unchecked nodes black. Only the grandchildren of the
        /// first root node are coloured, so group nodes keep their colour.
        /// </summary>
        public static void MarkSelectedNodes(TreeView treeView)
        {
            List<TreeNode> vList = new List<TreeNode>();
            vList = GetAllNodes(treeView);
            foreach (TreeNode tn in vList)
            {
                if (tn.Checked)
                    tn.ForeColor = Color.White;
                else
                    tn.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Unchecks and blackens every grandchild of the first root node. Each uncheck raises
        /// AfterCheck with Unknown action, which does not cascade.
        /// </summary>
        public static void DemarkSelectedNodes(TreeView treeView)
        {
            List<TreeNode> vList = new List<TreeNode>();
            vList = GetAllNodes(treeView);
            foreach (TreeNode tn in vList)
            {
                tn.Checked = false;
                tn.ForeColor = Color.Black;
            }
        }

        // Get all nodes in a group
        public static List<TreeNode> GetAllNodesInGroup(TreeNode gruppe)
        {
            // Returns every direct child of the node, checked or not. treCADObjekte_AfterCheck
            // relies on list position matching TreeNode.Index.
            List<TreeNode> nodes = new List<TreeNode>();

            foreach (TreeNode childNode in gruppe.Nodes)
            {
                nodes.Add(childNode);
            }
            return nodes;
        }

        // Get all nodes of the tree
        public static List<TreeNode> GetAllNodes(TreeView treeView)
        {
            // Collects the grandchildren of the first root node only. An empty tree throws on
            // Nodes[0], and nodes under other roots or deeper down are not included.
            List<TreeNode> vv = new List<TreeNode>();
            TreeNode rtn = treeView.Nodes[0];
            foreach   (TreeNode plane in rtn.Nodes)
            {
                foreach (TreeNode childNode in plane.Nodes)
                {
                    vv.Add(childNode);
                }
            }
            return vv;
        }

        /// <summary>
        /// Returns the direct children of the first root node. These are the nodes Uncheck alle
        /// treats as groups.
        /// </summary>
        private List<TreeNode> GetAllGruppenNodes(TreeView treeView)
        {
            List<TreeNode> vv = new List<TreeNode>();
            TreeNode rtn = treeView.Nodes[0];
            foreach (TreeNode plane in rtn.Nodes)
            {
                vv.Add(plane);
            }
            return vv;
        }
        #endregion

        /// <summary>
        /// Runs before the tree gets the key because KeyPreview is true. The flag stays set until
        /// Shift is released or the next AfterCheck.
        /// </summary>
        private void frmTree_KeyDown(object sender, KeyEventArgs e)
        {
            // shift-taste setzen
            if (e.KeyCode == Keys.ShiftKey)
                ShiftKeyOn = true;
        }

        private void frmTree_KeyUp(object sender, KeyEventArgs e)
        {
            // shift-taste Rücksetzen
            if (e.KeyCode == Keys.ShiftKey)
                ShiftKeyOn = false;
        }

        /// <summary>
        /// Toggles checkbox mode when DevFlagTreeView_new is set, and forces it off otherwise.
        /// Leaving the mode unchecks and blackens all part nodes. The border shows the mode: red
        /// while on, light grey while off.
        /// </summary>
        private void btnTreeOpMod_Click(object sender, EventArgs e)
        {
            if (DAT.A.DevFlagTreeView_new)
                treeCADObjekte.CheckBoxes = !treeCADObjekte.CheckBoxes;
            else
                treeCADObjekte.CheckBoxes = false;

            if (treeCADObjekte.CheckBoxes)
                btnTreeOpMod.FlatAppearance.BorderColor = Color.Red;
            else
            {
                btnTreeOpMod.FlatAppearance.BorderColor = Color.LightGray;
                DemarkSelectedNodes(treeCADObjekte);
            }
            // Expands every node after each toggle, whether checkboxes are on or off.
            treeCADObjekte.ExpandAll();
        }


        /// <summary>
        /// Pastes the parts saved by the Kopieren item from DAT.A.TempXMLFileName. It first creates
        /// missing groups so that plane 1 has at least as many groups as were copied. Example: 4
        /// groups copied and 2 present calls CreateNewGroup(3) and CreateNewGroup(4). Nothing
        /// happens when fewer than one group was recorded.
        /// </summary>
        private void cntxtmnStrukturgleich_Click(object sender, EventArgs e)
        {
            bool PasteOK = false;
            int NumGroups = 0;
            int Objektnummer = 0;
            // The paste flag is set before the early return, so it stays set when nothing is
            // pasted.
            DAT.A.PasteCAD_DATA = true;

            NumGroups = DAT.A.NumCopiedCAD_Groups;
            int CountOfGroups = DAT.A.CAD_Planes[DAT.A.FileNr][1].CAD_Groups_Count;

            if (NumGroups < 1)
                return;

            if (NumGroups > CountOfGroups)
            {
                for (int i = CountOfGroups + 1; i <= NumGroups; i++)
                {
                    myMaster.CreateNewGroup(i);
                }
            }

            string tmpFile = DAT.A.TempXMLFileName;
            PasteCAD_Daten(tmpFile,  out PasteOK,  out Objektnummer);
            // After the paste, the part at Objektnummer gets the same two assignments as the
            // Löschen menu item. Objektnummer is the last part after the paste, or 0 when the
            // paste guards fail.
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Typ = 0; //zum vermutlich gefahrlosen löschen
            DAT.A.CAD_Daten[DAT.A.FileNr][Objektnummer].Technologie.InterGroupOrderNr = 0;
            myMaster.Aenderung_uebernehmen();
            myMaster.CADZeichnungsteilEditieren();
        }

        private void cntxtmnInEineNeueGruppe_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void btnTreeOpMod_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text comes from frmMaster.ToolTipText2 each time the mouse hovers.
            string str = frmMaster.ToolTipText2;
            ToolTip2.Show(str, btnTreeOpMod);
        }

        private void btnTreeOpMod_MouseLeave(object sender, EventArgs e)
        {
            // Turning Active off and back on removes the tooltip that Show displayed, and the next
            // hover can show it again.
            ToolTip2.Active = false;
            ToolTip2.Active = true;
        }

        #region Designer

        public System.Windows.Forms.SplitContainer Splitter;
        private System.Windows.Forms.Panel pnlBottomTreedialog;
        private System.Windows.Forms.ToolStrip tosTree;
        private System.Windows.Forms.ToolStripSeparator tosSeparator_22;
        private System.Windows.Forms.ToolStrip tosTree2;
        internal System.Windows.Forms.ToolStripButton btnUnsichtbarAuswahlSelektivEin;
        internal System.Windows.Forms.ToolStripButton btnAlleZTeileGruppenSichtbar;
        internal System.Windows.Forms.ToolStripButton btnVorherigesZTeil;
        internal System.Windows.Forms.ToolStripButton btnNaechstesZTeil;
        internal System.Windows.Forms.ToolStripButton btnNewGroup;
        internal System.Windows.Forms.ToolStripButton btnDeleteGroup;
        internal System.Windows.Forms.ToolStripButton btnZT_UP;
        internal System.Windows.Forms.ToolStripButton btnZT_Down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton btnGruppenGesperrt;
        internal System.Windows.Forms.ToolStripButton btnGruppenFrei;
        internal System.Windows.Forms.ToolStripButton btnAlleUnsichtbar;
        internal System.Windows.Forms.TreeView treeCADObjekte;
        internal System.Windows.Forms.TabPage tabpageBaum_1;
        internal System.Windows.Forms.TabPage tbpZusatz;
        internal System.Windows.Forms.TabControl tabctrlBaum;
        /// <summary>
        /// Its interval of 150 ms is set in InitializeComponent. DragOver enables it and its Tick
        /// handler disables it.
        /// </summary>
        internal System.Windows.Forms.Timer tmrTreeUpdate;
        private System.Windows.Forms.ImageList imlCADTree;
        internal System.Windows.Forms.GroupBox gbxFraesMassstab;
        private System.Windows.Forms.Label lblBetw;
        public System.Windows.Forms.CheckBox cbxMitFrMassstab;
        internal System.Windows.Forms.Label lblZeichnungNatur;
        public System.Windows.Forms.TextBox tbxNatur;
        public System.Windows.Forms.TextBox tbxZeichnung;
        private System.Windows.Forms.ContextMenuStrip cntxtMenu;
        private System.Windows.Forms.ToolStripMenuItem cntxtmnKopieren;
        private System.Windows.Forms.ToolStripMenuItem cntxtmnLoeschen;
        private System.Windows.Forms.ToolStripMenuItem cntxtmnEinfügen;
        private System.Windows.Forms.ToolStripSeparator mehrauswahlMoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cntxtmnUncheckAll;
        internal System.Windows.Forms.Button btnTreeOpMod;
        private System.Windows.Forms.ToolStripMenuItem cntxtmnStrukturgleich;
        private System.Windows.Forms.ToolStripMenuItem cntxtmnInEineNeueGruppe;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer disposal: the components container owns the image list, the timer and the
        /// context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree starts with sample nodes that carry no Tag, and every handler
        /// that reads Tag.Length needs nodes whose Tag is a string. The scale text boxes get only
        /// Click and KeyDown here, and the context menu's ItemClicked is attached in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("STL Modell");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Rechteck h:20, b:40 mm");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Bohrung d 8mm");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Abessungen b:5 l:20 mm");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Position: X 20 / Y 50");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Start/Ziel Z: 20mm / 12mm");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Langloch b:5 l:20 mm", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Trimmen");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTree));
            this.Splitter = new System.Windows.Forms.SplitContainer();
            this.tabctrlBaum = new System.Windows.Forms.TabControl();
            this.tabpageBaum_1 = new System.Windows.Forms.TabPage();
            this.treeCADObjekte = new System.Windows.Forms.TreeView();
            this.imlCADTree = new System.Windows.Forms.ImageList(this.components);
            this.tbpZusatz = new System.Windows.Forms.TabPage();
            this.gbxFraesMassstab = new System.Windows.Forms.GroupBox();
            this.lblBetw = new System.Windows.Forms.Label();
            this.cbxMitFrMassstab = new System.Windows.Forms.CheckBox();
            this.lblZeichnungNatur = new System.Windows.Forms.Label();
            this.tbxNatur = new System.Windows.Forms.TextBox();
            this.tbxZeichnung = new System.Windows.Forms.TextBox();
            this.pnlBottomTreedialog = new System.Windows.Forms.Panel();
            this.btnTreeOpMod = new System.Windows.Forms.Button();
            this.tosTree = new System.Windows.Forms.ToolStrip();
            this.btnNewGroup = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteGroup = new System.Windows.Forms.ToolStripButton();
            this.tosSeparator_22 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZT_UP = new System.Windows.Forms.ToolStripButton();
            this.btnZT_Down = new System.Windows.Forms.ToolStripButton();
            this.tosTree2 = new System.Windows.Forms.ToolStrip();
            this.btnUnsichtbarAuswahlSelektivEin = new System.Windows.Forms.ToolStripButton();
            this.btnVorherigesZTeil = new System.Windows.Forms.ToolStripButton();
            this.btnNaechstesZTeil = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAlleZTeileGruppenSichtbar = new System.Windows.Forms.ToolStripButton();
            this.btnAlleUnsichtbar = new System.Windows.Forms.ToolStripButton();
            this.btnGruppenGesperrt = new System.Windows.Forms.ToolStripButton();
            this.btnGruppenFrei = new System.Windows.Forms.ToolStripButton();
            this.tmrTreeUpdate = new System.Windows.Forms.Timer(this.components);
            this.cntxtMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxtmnKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtmnEinfügen = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtmnStrukturgleich = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtmnInEineNeueGruppe = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtmnLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.mehrauswahlMoToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.cntxtmnUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.Splitter.Panel1.SuspendLayout();
            this.Splitter.Panel2.SuspendLayout();
            this.Splitter.SuspendLayout();
            this.tabctrlBaum.SuspendLayout();
            this.tabpageBaum_1.SuspendLayout();
            this.tbpZusatz.SuspendLayout();
            this.gbxFraesMassstab.SuspendLayout();
            this.pnlBottomTreedialog.SuspendLayout();
            this.tosTree.SuspendLayout();
            this.tosTree2.SuspendLayout();
            this.cntxtMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Splitter
            // 
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Splitter.IsSplitterFixed = true;
            this.Splitter.Location = new System.Drawing.Point(0, 0);
            this.Splitter.Name = "Splitter";
            this.Splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Splitter.Panel1
            // 
            this.Splitter.Panel1.Controls.Add(this.tabctrlBaum);
            // 
            // Splitter.Panel2
            // 
            this.Splitter.Panel2.Controls.Add(this.pnlBottomTreedialog);
            this.Splitter.Panel2MinSize = 21;
            this.Splitter.Size = new System.Drawing.Size(177, 552);
            this.Splitter.SplitterDistance = 500;
            this.Splitter.SplitterWidth = 1;
            this.Splitter.TabIndex = 0;
            // 
            // tabctrlBaum
            // 
            this.tabctrlBaum.Controls.Add(this.tabpageBaum_1);
            this.tabctrlBaum.Controls.Add(this.tbpZusatz);
            this.tabctrlBaum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabctrlBaum.Location = new System.Drawing.Point(0, 0);
            this.tabctrlBaum.Name = "tabctrlBaum";
            this.tabctrlBaum.SelectedIndex = 0;
            this.tabctrlBaum.Size = new System.Drawing.Size(177, 500);
            this.tabctrlBaum.TabIndex = 151;
            this.tabctrlBaum.TabStop = false;
            // 
            // tabpageBaum_1
            // 
            this.tabpageBaum_1.Controls.Add(this.treeCADObjekte);
            this.tabpageBaum_1.Location = new System.Drawing.Point(4, 22);
            this.tabpageBaum_1.Margin = new System.Windows.Forms.Padding(0);
            this.tabpageBaum_1.Name = "tabpageBaum_1";
            this.tabpageBaum_1.Size = new System.Drawing.Size(169, 474);
            this.tabpageBaum_1.TabIndex = 0;
            this.tabpageBaum_1.Text = "Allgemein";
            this.tabpageBaum_1.UseVisualStyleBackColor = true;
            // 
            // treeCADObjekte
            // 
            this.treeCADObjekte.AllowDrop = true;
            this.treeCADObjekte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.treeCADObjekte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeCADObjekte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCADObjekte.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.treeCADObjekte.FullRowSelect = true;
            this.treeCADObjekte.ImageIndex = 0;
            this.treeCADObjekte.ImageList = this.imlCADTree;
            this.treeCADObjekte.Location = new System.Drawing.Point(0, 0);
            this.treeCADObjekte.Margin = new System.Windows.Forms.Padding(0);
            this.treeCADObjekte.Name = "treeCADObjekte";
            treeNode1.Name = "Knoten1";
            treeNode1.Text = "STL Modell";
            treeNode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            treeNode2.Name = "Knoten_Rechteck";
            treeNode2.SelectedImageKey = "Icon_16x16_Leer.jpg";
            treeNode2.Text = "Rechteck h:20, b:40 mm";
            treeNode3.Name = "Knoten3";
            treeNode3.Text = "Bohrung d 8mm";
            treeNode4.Name = "Knoten0";
            treeNode4.Text = "Abessungen b:5 l:20 mm";
            treeNode5.Name = "Knoten1";
            treeNode5.Text = "Position: X 20 / Y 50";
            treeNode6.Name = "Knoten2";
            treeNode6.Text = "Start/Ziel Z: 20mm / 12mm";
            treeNode7.BackColor = System.Drawing.Color.Yellow;
            treeNode7.Name = "Knoten4";
            treeNode7.Text = "Langloch b:5 l:20 mm";
            treeNode8.Name = "Knoten5";
            treeNode8.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            treeNode8.Text = "Trimmen";
            this.treeCADObjekte.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode7,
            treeNode8});
            this.treeCADObjekte.SelectedImageIndex = 0;
            this.treeCADObjekte.ShowNodeToolTips = true;
            this.treeCADObjekte.ShowRootLines = false;
            this.treeCADObjekte.Size = new System.Drawing.Size(169, 474);
            this.treeCADObjekte.TabIndex = 68;
            this.treeCADObjekte.TabStop = false;
            this.treeCADObjekte.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treCADObjekte_AfterCheck);
            this.treeCADObjekte.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treCADObjekte_AfterCollapse);
            this.treeCADObjekte.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.treCADObjekte_NodeMouseHover);
            this.treeCADObjekte.DragDrop += new System.Windows.Forms.DragEventHandler(this.treCADObjekte_DragDrop);
            this.treeCADObjekte.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treCADObjekte_AfterSelect);
            this.treeCADObjekte.Leave += new System.EventHandler(this.treCADObjekte_Leave);
            this.treeCADObjekte.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treCADObjekte_MouseDown);
            this.treeCADObjekte.DragEnter += new System.Windows.Forms.DragEventHandler(this.treCADObjekte_DragEnter);
            this.treeCADObjekte.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treCADObjekte_NodeMouseClick);
            this.treeCADObjekte.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treCADObjekte_AfterExpand);
            this.treeCADObjekte.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treCADObjekte_ItemDrag);
            this.treeCADObjekte.DragOver += new System.Windows.Forms.DragEventHandler(this.treCADObjekte_DragOver);
            this.treeCADObjekte.MouseLeave += new System.EventHandler(this.treCADObjekte_MouseLeave);
            // 
            // imlCADTree
            // 
            this.imlCADTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCADTree.ImageStream")));
            this.imlCADTree.TransparentColor = System.Drawing.Color.White;
            this.imlCADTree.Images.SetKeyName(0, "Icon_16x16_Leer.jpg");
            this.imlCADTree.Images.SetKeyName(1, "Icon_TechnoBad.bmp");
            this.imlCADTree.Images.SetKeyName(2, "Icon_TechnoBad_unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(3, "Icon_TechnoBad_gesperrt.bmp");
            this.imlCADTree.Images.SetKeyName(4, "Icon_TechnoBad_gesperrt_unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(5, "Icon_TechnoMedium.bmp");
            this.imlCADTree.Images.SetKeyName(6, "Icon_TechnoMedium_unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(7, "Icon_TechnoMedium_gesperrt.bmp");
            this.imlCADTree.Images.SetKeyName(8, "Icon_TechnoMedium_gesperrt_unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(9, "Icon_TechnoOK.bmp");
            this.imlCADTree.Images.SetKeyName(10, "Icon_TechnoOK_Unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(11, "Icon_TechnoOK_gesperrt.bmp");
            this.imlCADTree.Images.SetKeyName(12, "Icon_TechnoOK_gesperrt_Unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(13, "Cube_View_Top_1_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(14, "Dokumentation_b_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(15, "Icon_TechnoNO.bmp");
            this.imlCADTree.Images.SetKeyName(16, "Icon_TechnoNO_unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(17, "Icon_TechnoNO_gesperrt.bmp");
            this.imlCADTree.Images.SetKeyName(18, "Icon_TechnoNO_gesperrt_unsichtbar.bmp");
            this.imlCADTree.Images.SetKeyName(19, "");
            this.imlCADTree.Images.SetKeyName(20, "");
            this.imlCADTree.Images.SetKeyName(21, "b_EyeOpened.bmp");
            this.imlCADTree.Images.SetKeyName(22, "b_EyeClosed.bmp");
            this.imlCADTree.Images.SetKeyName(23, "");
            this.imlCADTree.Images.SetKeyName(24, "Unchecked_2_XP_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(25, "");
            this.imlCADTree.Images.SetKeyName(26, "Dokumentation_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(27, "Cube_View_Front_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(28, "Cube_View_Right_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(29, "Cube_View_Left_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(30, "Cube_View_Back_16x16.bmp");
            this.imlCADTree.Images.SetKeyName(31, "Cube_View_Bottom_16x16.bmp");
            // 
            // tbpZusatz
            // 
            this.tbpZusatz.Controls.Add(this.gbxFraesMassstab);
            this.tbpZusatz.Location = new System.Drawing.Point(4, 22);
            this.tbpZusatz.Margin = new System.Windows.Forms.Padding(0);
            this.tbpZusatz.Name = "tbpZusatz";
            this.tbpZusatz.Size = new System.Drawing.Size(169, 488);
            this.tbpZusatz.TabIndex = 1;
            this.tbpZusatz.Text = "Zusatz";
            this.tbpZusatz.UseVisualStyleBackColor = true;
            this.tbpZusatz.Enter += new System.EventHandler(this.tbpZusatz_Enter);
            // 
            // gbxFraesMassstab
            // 
            this.gbxFraesMassstab.Controls.Add(this.lblBetw);
            this.gbxFraesMassstab.Controls.Add(this.cbxMitFrMassstab);
            this.gbxFraesMassstab.Controls.Add(this.lblZeichnungNatur);
            this.gbxFraesMassstab.Controls.Add(this.tbxNatur);
            this.gbxFraesMassstab.Controls.Add(this.tbxZeichnung);
            this.gbxFraesMassstab.Location = new System.Drawing.Point(1, 17);
            this.gbxFraesMassstab.Name = "gbxFraesMassstab";
            this.gbxFraesMassstab.Size = new System.Drawing.Size(165, 104);
            this.gbxFraesMassstab.TabIndex = 4;
            this.gbxFraesMassstab.TabStop = false;
            this.gbxFraesMassstab.Text = "Fräsmaßstab Zeichnung";
            // 
            // lblBetw
            // 
            this.lblBetw.AutoSize = true;
            this.lblBetw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBetw.Location = new System.Drawing.Point(102, 52);
            this.lblBetw.Name = "lblBetw";
            this.lblBetw.Size = new System.Drawing.Size(11, 13);
            this.lblBetw.TabIndex = 11;
            this.lblBetw.Text = ":";
            // 
            // cbxMitFrMassstab
            // 
            this.cbxMitFrMassstab.AutoSize = true;
            this.cbxMitFrMassstab.Location = new System.Drawing.Point(18, 22);
            this.cbxMitFrMassstab.Name = "cbxMitFrMassstab";
            this.cbxMitFrMassstab.Size = new System.Drawing.Size(106, 17);
            this.cbxMitFrMassstab.TabIndex = 8;
            this.cbxMitFrMassstab.Text = "Mit Fräsmaßstab:";
            this.cbxMitFrMassstab.UseVisualStyleBackColor = true;
            this.cbxMitFrMassstab.CheckedChanged += new System.EventHandler(this.cbxMitFrMassstab_CheckedChanged);
            // 
            // lblZeichnungNatur
            // 
            this.lblZeichnungNatur.AutoSize = true;
            this.lblZeichnungNatur.Location = new System.Drawing.Point(37, 77);
            this.lblZeichnungNatur.Name = "lblZeichnungNatur";
            this.lblZeichnungNatur.Size = new System.Drawing.Size(117, 13);
            this.lblZeichnungNatur.TabIndex = 12;
            this.lblZeichnungNatur.Text = "Zeichnung     :     Natur";
            // 
            // tbxNatur
            // 
            this.tbxNatur.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxNatur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxNatur.Location = new System.Drawing.Point(125, 52);
            this.tbxNatur.Name = "tbxNatur";
            this.tbxNatur.Size = new System.Drawing.Size(35, 13);
            this.tbxNatur.TabIndex = 10;
            this.tbxNatur.Text = "1.00";
            this.tbxNatur.Click += new System.EventHandler(this.tbxNatur_Click);
            this.tbxNatur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxNatur_KeyDown);
            // 
            // tbxZeichnung
            // 
            this.tbxZeichnung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxZeichnung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxZeichnung.Location = new System.Drawing.Point(53, 52);
            this.tbxZeichnung.Name = "tbxZeichnung";
            this.tbxZeichnung.Size = new System.Drawing.Size(35, 13);
            this.tbxZeichnung.TabIndex = 9;
            this.tbxZeichnung.Text = "1.00";
            this.tbxZeichnung.Click += new System.EventHandler(this.tbxZeichnung_Click);
            this.tbxZeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxZeichnung_KeyDown);
            // 
            // pnlBottomTreedialog
            // 
            this.pnlBottomTreedialog.Controls.Add(this.btnTreeOpMod);
            this.pnlBottomTreedialog.Controls.Add(this.tosTree);
            this.pnlBottomTreedialog.Controls.Add(this.tosTree2);
            this.pnlBottomTreedialog.Location = new System.Drawing.Point(0, 0);
            this.pnlBottomTreedialog.Name = "pnlBottomTreedialog";
            this.pnlBottomTreedialog.Size = new System.Drawing.Size(177, 50);
            this.pnlBottomTreedialog.TabIndex = 166;
            // 
            // btnTreeOpMod
            // 
            this.btnTreeOpMod.Image = ((System.Drawing.Image)(resources.GetObject("btnTreeOpMod.Image")));
            this.btnTreeOpMod.Location = new System.Drawing.Point(144, 1);
            this.btnTreeOpMod.Name = "btnTreeOpMod";
            this.btnTreeOpMod.Size = new System.Drawing.Size(23, 20);
            this.btnTreeOpMod.TabIndex = 166;
            this.btnTreeOpMod.UseVisualStyleBackColor = true;
            this.btnTreeOpMod.MouseLeave += new System.EventHandler(this.btnTreeOpMod_MouseLeave);
            this.btnTreeOpMod.Click += new System.EventHandler(this.btnTreeOpMod_Click);
            this.btnTreeOpMod.MouseHover += new System.EventHandler(this.btnTreeOpMod_MouseHover);
            // 
            // tosTree
            // 
            this.tosTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tosTree.AutoSize = false;
            this.tosTree.BackColor = System.Drawing.SystemColors.Control;
            this.tosTree.Dock = System.Windows.Forms.DockStyle.None;
            this.tosTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewGroup,
            this.btnDeleteGroup,
            this.tosSeparator_22,
            this.btnZT_UP,
            this.btnZT_Down});
            this.tosTree.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosTree.Location = new System.Drawing.Point(0, 2);
            this.tosTree.Name = "tosTree";
            this.tosTree.Size = new System.Drawing.Size(177, 22);
            this.tosTree.TabIndex = 165;
            this.tosTree.MouseEnter += new System.EventHandler(this.tosTree_MouseEnter);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnNewGroup.Image")));
            this.btnNewGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewGroup.ImageTransparentColor = System.Drawing.Color.White;
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(23, 20);
            this.btnNewGroup.ToolTipText = "Neue Gruppe anlegen";
            this.btnNewGroup.Click += new System.EventHandler(this.btnGroupNew_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteGroup.Image")));
            this.btnDeleteGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteGroup.ImageTransparentColor = System.Drawing.Color.White;
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(23, 20);
            this.btnDeleteGroup.ToolTipText = "Markierte Gruppe löschen";
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // tosSeparator_22
            // 
            this.tosSeparator_22.Name = "tosSeparator_22";
            this.tosSeparator_22.Size = new System.Drawing.Size(6, 23);
            // 
            // btnZT_UP
            // 
            this.btnZT_UP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZT_UP.Image = ((System.Drawing.Image)(resources.GetObject("btnZT_UP.Image")));
            this.btnZT_UP.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZT_UP.ImageTransparentColor = System.Drawing.Color.White;
            this.btnZT_UP.Name = "btnZT_UP";
            this.btnZT_UP.Size = new System.Drawing.Size(23, 20);
            this.btnZT_UP.Text = " Zeichnungsteil nach oben verschieben";
            this.btnZT_UP.ToolTipText = "Zeichnungsteil nach oben verschieben";
            this.btnZT_UP.Click += new System.EventHandler(this.btnZT_UP_Click);
            // 
            // btnZT_Down
            // 
            this.btnZT_Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZT_Down.Image = ((System.Drawing.Image)(resources.GetObject("btnZT_Down.Image")));
            this.btnZT_Down.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZT_Down.ImageTransparentColor = System.Drawing.Color.White;
            this.btnZT_Down.Name = "btnZT_Down";
            this.btnZT_Down.Size = new System.Drawing.Size(23, 20);
            this.btnZT_Down.Text = "Zeichnungsteil nach unten verschieben";
            this.btnZT_Down.Click += new System.EventHandler(this.btnZT_Down_Click);
            // 
            // tosTree2
            // 
            this.tosTree2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tosTree2.AutoSize = false;
            this.tosTree2.BackColor = System.Drawing.SystemColors.Control;
            this.tosTree2.Dock = System.Windows.Forms.DockStyle.None;
            this.tosTree2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUnsichtbarAuswahlSelektivEin,
            this.btnVorherigesZTeil,
            this.btnNaechstesZTeil,
            this.toolStripSeparator1,
            this.btnAlleZTeileGruppenSichtbar,
            this.btnAlleUnsichtbar,
            this.btnGruppenGesperrt,
            this.btnGruppenFrei});
            this.tosTree2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosTree2.Location = new System.Drawing.Point(0, 22);
            this.tosTree2.Name = "tosTree2";
            this.tosTree2.Size = new System.Drawing.Size(177, 23);
            this.tosTree2.TabIndex = 1;
            this.tosTree2.MouseEnter += new System.EventHandler(this.tosTree2_MouseEnter);
            // 
            // btnUnsichtbarAuswahlSelektivEin
            // 
            this.btnUnsichtbarAuswahlSelektivEin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnsichtbarAuswahlSelektivEin.Image = ((System.Drawing.Image)(resources.GetObject("btnUnsichtbarAuswahlSelektivEin.Image")));
            this.btnUnsichtbarAuswahlSelektivEin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUnsichtbarAuswahlSelektivEin.ImageTransparentColor = System.Drawing.Color.White;
            this.btnUnsichtbarAuswahlSelektivEin.Name = "btnUnsichtbarAuswahlSelektivEin";
            this.btnUnsichtbarAuswahlSelektivEin.Size = new System.Drawing.Size(23, 20);
            this.btnUnsichtbarAuswahlSelektivEin.Text = "toolStripButton5";
            this.btnUnsichtbarAuswahlSelektivEin.ToolTipText = "Auswahl Selektiv Ein/Aus";
            this.btnUnsichtbarAuswahlSelektivEin.MouseEnter += new System.EventHandler(this.btnUnsichtbarAuswahlSelektivEin_MouseEnter);
            this.btnUnsichtbarAuswahlSelektivEin.Click += new System.EventHandler(this.btnUnsichtbarAuswahlSelektivEin_Click);
            // 
            // btnVorherigesZTeil
            // 
            this.btnVorherigesZTeil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVorherigesZTeil.Font = new System.Drawing.Font("Webdings", 8.25F);
            this.btnVorherigesZTeil.Image = ((System.Drawing.Image)(resources.GetObject("btnVorherigesZTeil.Image")));
            this.btnVorherigesZTeil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnVorherigesZTeil.ImageTransparentColor = System.Drawing.Color.White;
            this.btnVorherigesZTeil.Name = "btnVorherigesZTeil";
            this.btnVorherigesZTeil.Size = new System.Drawing.Size(23, 20);
            this.btnVorherigesZTeil.Text = "7";
            this.btnVorherigesZTeil.ToolTipText = "Voriges Zeichnungsteil";
            this.btnVorherigesZTeil.MouseEnter += new System.EventHandler(this.btnVorherigesZTeil_MouseEnter);
            this.btnVorherigesZTeil.Click += new System.EventHandler(this.btnVorigesZTeil_Click);
            // 
            // btnNaechstesZTeil
            // 
            this.btnNaechstesZTeil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNaechstesZTeil.Font = new System.Drawing.Font("Webdings", 8.25F);
            this.btnNaechstesZTeil.Image = ((System.Drawing.Image)(resources.GetObject("btnNaechstesZTeil.Image")));
            this.btnNaechstesZTeil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNaechstesZTeil.ImageTransparentColor = System.Drawing.Color.White;
            this.btnNaechstesZTeil.Name = "btnNaechstesZTeil";
            this.btnNaechstesZTeil.Size = new System.Drawing.Size(23, 20);
            this.btnNaechstesZTeil.Text = "8";
            this.btnNaechstesZTeil.ToolTipText = "Nächstes Zeichnungsteil";
            this.btnNaechstesZTeil.MouseEnter += new System.EventHandler(this.btnNaechstesZTeil_MouseEnter);
            this.btnNaechstesZTeil.Click += new System.EventHandler(this.btnNaechstesZTeil_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // btnAlleZTeileGruppenSichtbar
            // 
            this.btnAlleZTeileGruppenSichtbar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlleZTeileGruppenSichtbar.Image = ((System.Drawing.Image)(resources.GetObject("btnAlleZTeileGruppenSichtbar.Image")));
            this.btnAlleZTeileGruppenSichtbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlleZTeileGruppenSichtbar.Name = "btnAlleZTeileGruppenSichtbar";
            this.btnAlleZTeileGruppenSichtbar.Size = new System.Drawing.Size(23, 20);
            this.btnAlleZTeileGruppenSichtbar.ToolTipText = "Sichtbar Alle";
            this.btnAlleZTeileGruppenSichtbar.MouseEnter += new System.EventHandler(this.btnAlleZTeileGruppenSichtbar_MouseEnter);
            this.btnAlleZTeileGruppenSichtbar.Click += new System.EventHandler(this.btnAlleZTeileSichtbar_Click);
            // 
            // btnAlleUnsichtbar
            // 
            this.btnAlleUnsichtbar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlleUnsichtbar.Image = ((System.Drawing.Image)(resources.GetObject("btnAlleUnsichtbar.Image")));
            this.btnAlleUnsichtbar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlleUnsichtbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlleUnsichtbar.Name = "btnAlleUnsichtbar";
            this.btnAlleUnsichtbar.Size = new System.Drawing.Size(23, 20);
            this.btnAlleUnsichtbar.ToolTipText = "Sichtbar Keine";
            this.btnAlleUnsichtbar.MouseEnter += new System.EventHandler(this.btnAlleUnsichtbar_MouseEnter);
            this.btnAlleUnsichtbar.Click += new System.EventHandler(this.btnAlleUnsichtbar_Click);
            // 
            // btnGruppenGesperrt
            // 
            this.btnGruppenGesperrt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGruppenGesperrt.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGruppenGesperrt.Image = ((System.Drawing.Image)(resources.GetObject("btnGruppenGesperrt.Image")));
            this.btnGruppenGesperrt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGruppenGesperrt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGruppenGesperrt.Name = "btnGruppenGesperrt";
            this.btnGruppenGesperrt.Size = new System.Drawing.Size(23, 20);
            this.btnGruppenGesperrt.ToolTipText = "Gesperrt Alle";
            this.btnGruppenGesperrt.MouseEnter += new System.EventHandler(this.btnGruppenGesperrt_MouseEnter);
            this.btnGruppenGesperrt.Click += new System.EventHandler(this.btnGruppenGesperrt_Click);
            // 
            // btnGruppenFrei
            // 
            this.btnGruppenFrei.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGruppenFrei.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGruppenFrei.Image = ((System.Drawing.Image)(resources.GetObject("btnGruppenFrei.Image")));
            this.btnGruppenFrei.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGruppenFrei.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGruppenFrei.Name = "btnGruppenFrei";
            this.btnGruppenFrei.Size = new System.Drawing.Size(23, 20);
            this.btnGruppenFrei.ToolTipText = "Gesperrt Keine";
            this.btnGruppenFrei.MouseEnter += new System.EventHandler(this.btnGruppenFrei_MouseEnter);
            this.btnGruppenFrei.Click += new System.EventHandler(this.btnGruppenFrei_Click);
            // 
            // tmrTreeUpdate
            // 
            this.tmrTreeUpdate.Interval = 150;
            this.tmrTreeUpdate.Tick += new System.EventHandler(this.tmrTreeUpdate_Tick);
            // 
            // cntxtMenu
            // 
            this.cntxtMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxtmnKopieren,
            this.cntxtmnEinfügen,
            this.cntxtmnLoeschen,
            this.mehrauswahlMoToolStripMenuItem,
            this.cntxtmnUncheckAll});
            this.cntxtMenu.Name = "contextMenuStrip1";
            this.cntxtMenu.Size = new System.Drawing.Size(142, 98);
            // 
            // cntxtmnKopieren
            // 
            this.cntxtmnKopieren.Name = "cntxtmnKopieren";
            this.cntxtmnKopieren.Size = new System.Drawing.Size(141, 22);
            this.cntxtmnKopieren.Text = "Kopieren";
            // 
            // cntxtmnEinfügen
            // 
            this.cntxtmnEinfügen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxtmnStrukturgleich,
            this.cntxtmnInEineNeueGruppe});
            this.cntxtmnEinfügen.Name = "cntxtmnEinfügen";
            this.cntxtmnEinfügen.Size = new System.Drawing.Size(141, 22);
            this.cntxtmnEinfügen.Text = "Einfügen...";
            // 
            // cntxtmnStrukturgleich
            // 
            this.cntxtmnStrukturgleich.Name = "cntxtmnStrukturgleich";
            this.cntxtmnStrukturgleich.Size = new System.Drawing.Size(180, 22);
            this.cntxtmnStrukturgleich.Text = "Strukturgleich";
            this.cntxtmnStrukturgleich.Click += new System.EventHandler(this.cntxtmnStrukturgleich_Click);
            // 
            // cntxtmnInEineNeueGruppe
            // 
            this.cntxtmnInEineNeueGruppe.Name = "cntxtmnInEineNeueGruppe";
            this.cntxtmnInEineNeueGruppe.Size = new System.Drawing.Size(180, 22);
            this.cntxtmnInEineNeueGruppe.Text = "In eine neue Gruppe";
            this.cntxtmnInEineNeueGruppe.Click += new System.EventHandler(this.cntxtmnInEineNeueGruppe_Click);
            // 
            // cntxtmnLoeschen
            // 
            this.cntxtmnLoeschen.Name = "cntxtmnLoeschen";
            this.cntxtmnLoeschen.Size = new System.Drawing.Size(141, 22);
            this.cntxtmnLoeschen.Text = "Löschen";
            // 
            // mehrauswahlMoToolStripMenuItem
            // 
            this.mehrauswahlMoToolStripMenuItem.Name = "mehrauswahlMoToolStripMenuItem";
            this.mehrauswahlMoToolStripMenuItem.Size = new System.Drawing.Size(138, 6);
            // 
            // cntxtmnUncheckAll
            // 
            this.cntxtmnUncheckAll.Name = "cntxtmnUncheckAll";
            this.cntxtmnUncheckAll.Size = new System.Drawing.Size(141, 22);
            this.cntxtmnUncheckAll.Text = "Uncheck alle";
            // 
            // frmTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(177, 552);
            this.Controls.Add(this.Splitter);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(300, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(180, 100);
            this.Name = "frmTree";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Baum";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmTree_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTree_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTree_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTree_KeyDown);
            this.Splitter.Panel1.ResumeLayout(false);
            this.Splitter.Panel2.ResumeLayout(false);
            this.Splitter.ResumeLayout(false);
            this.tabctrlBaum.ResumeLayout(false);
            this.tabpageBaum_1.ResumeLayout(false);
            this.tbpZusatz.ResumeLayout(false);
            this.gbxFraesMassstab.ResumeLayout(false);
            this.gbxFraesMassstab.PerformLayout();
            this.pnlBottomTreedialog.ResumeLayout(false);
            this.tosTree.ResumeLayout(false);
            this.tosTree.PerformLayout();
            this.tosTree2.ResumeLayout(false);
            this.tosTree2.PerformLayout();
            this.cntxtMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
