using System;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
  public partial class frmMaster : Form
  {

    /// <summary>
    /// Sizes the main window for a 1024x768 screen and gives all four task panes a flat GhostWhite
    /// background. Nothing happens when the menu item is unchecked, so unchecking keeps the current
    /// size and colours.
    /// </summary>
    private void mnuBildschirm1024x768_Click(object sender, EventArgs e)
    {
      if (this.mnuBildschirm1024x768.Checked)
      {
        // The height is capped at the primary screen's working area, which excludes the taskbar.
        // For example, a working area 728 high gives Height 728, while 1040 gives 768. The width
        // is set to 1024 with no such cap.
        int height = Screen.PrimaryScreen.WorkingArea.Height;
        this.Width = 1024;
        if (height < 768)
          this.Height = height;
        else
          this.Height = 768;
        // Start and end colour are the same for every pane, so each gradient draws as one solid
        // colour.
        this.taskPaneCAD.CustomSettings.GradientStartColor = Color.GhostWhite;
        this.taskPaneCAD.CustomSettings.GradientEndColor = Color.GhostWhite;
        this.taskPaneStart.CustomSettings.GradientStartColor = Color.GhostWhite;
        this.taskPaneStart.CustomSettings.GradientEndColor = Color.GhostWhite;
        this.taskPaneSimulation.CustomSettings.GradientStartColor = Color.GhostWhite;
        this.taskPaneSimulation.CustomSettings.GradientEndColor = Color.GhostWhite;
        this.taskPaneAusgabe.CustomSettings.GradientStartColor = Color.GhostWhite;
        this.taskPaneAusgabe.CustomSettings.GradientEndColor = Color.GhostWhite;
      }
    }

    /// <summary>
    /// Sets every counter in the static Zeichnungsteile_Count back to zero, including the date,
    /// user and file-name entries. The field is static, so the reset applies to every frmMaster at
    /// once, not only to this instance.
    /// </summary>
    internal void Reset_Zeichnungsteile_Count()
    {
      frmMaster.Zeichnungsteile_Count.Boegen = 0;
      frmMaster.Zeichnungsteile_Count.Geraden = 0;
      frmMaster.Zeichnungsteile_Count.Gravuren_maxEz = 0;
      frmMaster.Zeichnungsteile_Count.Kreise = 0;
      frmMaster.Zeichnungsteile_Count.Langloecher = 0;
      frmMaster.Zeichnungsteile_Count.Rechtecke = 0;
      frmMaster.Zeichnungsteile_Count.STL = 0;
      frmMaster.Zeichnungsteile_Count.Polygone = 0;
      frmMaster.Zeichnungsteile_Count.Punkte = 0;
      frmMaster.Zeichnungsteile_Count.PunkteListe = 0;
      frmMaster.Zeichnungsteile_Count.Langloecher = 0;
      frmMaster.Zeichnungsteile_Count.Gravuren_maxMz = 0;
      frmMaster.Zeichnungsteile_Count.GewindeAussen = 0;
      frmMaster.Zeichnungsteile_Count.GewindeInnen = 0;
      frmMaster.Zeichnungsteile_Count.Gravuren = 0;
      frmMaster.Zeichnungsteile_Count.GravurenBogen = 0;
      frmMaster.Zeichnungsteile_Count.EinsAbstechen = 0;
      frmMaster.Zeichnungsteile_Count.Ausspann = 0;
      frmMaster.Zeichnungsteile_Count.Symbole = 0;
      frmMaster.Zeichnungsteile_Count.Bezugspunkt = 0;
      frmMaster.Zeichnungsteile_Count.Gewinde = 0;
      frmMaster.Zeichnungsteile_Count.Interpolation = 0;
      frmMaster.Zeichnungsteile_Count.Approximation = 0;
      frmMaster.Zeichnungsteile_Count.D3DPolygon = 0;
      frmMaster.Zeichnungsteile_Count.Ellipse = 0;
      frmMaster.Zeichnungsteile_Count.ActualDate = 0;
      frmMaster.Zeichnungsteile_Count.DateCreated = 0;
      frmMaster.Zeichnungsteile_Count.DateModified = 0;
      frmMaster.Zeichnungsteile_Count.DatePrinted = 0;
      frmMaster.Zeichnungsteile_Count.UserCreated = 0;
      frmMaster.Zeichnungsteile_Count.UserModified = 0;
      frmMaster.Zeichnungsteile_Count.FileName = 0;
      frmMaster.Zeichnungsteile_Count.OldBeschriftung = 0;
      frmMaster.Zeichnungsteile_Count.OldBeschriftungMultiLine = 0;
      frmMaster.Zeichnungsteile_Count.CNCpunkte = 0;
    }

    /// <summary>
    /// AnsichtWerkstueckUnbearbeitet does not refresh the panel itself, unlike the two other view
    /// methods. The refresh is done here instead.
    /// </summary>
    private void btnAnsichtWerkstueckUnbearbeitet_Click(object sender, EventArgs e)
    {
      this.AnsichtWerkstueckUnbearbeitet();
      this.OpenGLPanel.Refresh();
    }

    /// <summary>
    /// The three view menu items act as one choice. Exactly one stays checked, the toolbar button
    /// takes its image, and CSG_Mode_Selected is set to 0, 1 or 2 to match. This public variant
    /// leaves refreshing the OpenGL panel to its caller.
    /// </summary>
    public void AnsichtWerkstueckUnbearbeitet()
    {
      this.mnuAnsichtWerkstueckUnbearbeitet.Checked = true;
      this.mnuAnsichtWerkstueckBearbeitet.Checked = false;
      this.mnuAnsichtWerkstueckBearbeitetFin.Checked = false;
      this.sbtnWerkstueckansicht.Image = this.mnuAnsichtWerkstueckUnbearbeitet.Image;
      this.CSG_Mode_Selected = 0;
    }

    private void btnAnsichtWerkstueckBearbeitet_Click(object sender, EventArgs e) => this.AnsichtWerkstueckBearbeitet();

    private void AnsichtWerkstueckBearbeitet()
    {
      this.mnuAnsichtWerkstueckUnbearbeitet.Checked = false;
      this.mnuAnsichtWerkstueckBearbeitet.Checked = true;
      this.mnuAnsichtWerkstueckBearbeitetFin.Checked = false;
      this.sbtnWerkstueckansicht.Image = this.mnuAnsichtWerkstueckBearbeitet.Image;
      this.CSG_Mode_Selected = 1;
      this.OpenGLPanel.Refresh();
    }

    private void btnAnsichtWerkstueckBearbeitetFin_Click(object sender, EventArgs e) => this.AnsichtWerkstueckBearbeitetFin();

    private void AnsichtWerkstueckBearbeitetFin()
    {
      this.mnuAnsichtWerkstueckUnbearbeitet.Checked = false;
      this.mnuAnsichtWerkstueckBearbeitet.Checked = false;
      this.mnuAnsichtWerkstueckBearbeitetFin.Checked = true;
      this.sbtnWerkstueckansicht.Image = this.mnuAnsichtWerkstueckBearbeitetFin.Image;
      this.CSG_Mode_Selected = 2;
      this.OpenGLPanel.Refresh();
    }

    /// <summary>
    /// Clears all Technologie_Def flags of one group and level in the current file. It also sets
    /// the relay, DIN and DosRelVor values back to the static defaults held by frmMaster, and takes
    /// Bearbeitungseinheit from DAT.A.IndexBAE. Any exception is caught and dropped. If an index is
    /// out of range, the first access throws and nothing changes. An exception further down keeps
    /// the assignments made before it.
    /// </summary>
    public static void Gruppentechnologie_zuruecksetzen(int Gruppe, int Ebene)
    {
      try
      {
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Bahnkorrektur = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.BearbeitungsTyp = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Bearbeitungseinheit = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.BearbeitungsRichtung = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Bearbeitungsstrategie = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Definiert = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Group = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.GroupName = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Kühlmittel_1 = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Kühlmittel_2 = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Kühlmittel_3 = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.NR_Fertigung = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Nr_Techno = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.SichAbstand = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.SichAbstandZ = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Versatz = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Spindeldrehzahl = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Spannung = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Startwert = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.STL.Bahn_Abstand = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.STL.Bahn_Abstand_Index = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.STL.Bahn_Schrittweite = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.STL.Bahn_Schrittweite_Index = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.STL.Graben = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.STL.Haut = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.TechnologieNr = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Tiefe = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Vorschub = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.VorschubSchlichten = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.VorschubZ = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Werkzeugdurchmesser = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Werkzeugnummer = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Zustellung = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.ZustellungSchlichtenZ = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.SchlichtenUebermass = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.SchlichtenAufmass = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.RelaisVor = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.RelaisNach = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DinVorOffen = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DinVorGeschl = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DinNachOffen = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DinNachGeschl = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.FillULFaktor = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.FillWinkel = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.SchlichtHoeheRadZustellung = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Pulsabstand = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.PulsfunktionAktiv = false;
        // From here the values in Technologie itself are written, not only the _Def flags. The
        // group loses any relay and DIN settings made for it.
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.RelaisNach = nccad.frmMaster.RelaisNach;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.RelaisVor = nccad.frmMaster.RelaisVor;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.DINvorherOffen = nccad.frmMaster.DinVorOffen;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.DINvorherGeschl = nccad.frmMaster.DinVorGeschl;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.DINnachherOffen = nccad.frmMaster.DinNachOffen;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.DINnachherGeschl = nccad.frmMaster.DinNachGeschl;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.Bearbeitungseinheit = DAT.A.IndexBAE;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.ZNullpunktversch = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DrehzahlU = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DosRelVor = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie.DosRelVor = nccad.frmMaster.DosRelVor;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DosierZeit = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.DWarteZeit = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Reduzierwert = false;
        DAT.A.CAD_Groups[DAT.A.FileNr][Gruppe, Ebene].Technologie_Def.Verweilzeit = false;
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Shows or hides the tree, the CAD dialogs and the technology dialog, and records each state
    /// in Fensterstatus so both always agree. Tree_Sichtbar defaults to true.
    /// </summary>
    public void Bedienpanel_CAD_CAM_Tree_anpassen(
      bool CAD_Sichtbar,
      bool CAM_Sichtbar,
      bool Tree_Sichtbar = true)
    {
      // Outside Betriebsmode 1 to 999 the method returns before touching any dialog, so all
      // windows keep their previous state.
      if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode < 1 || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode > 999)
        return;
      if (Tree_Sichtbar)
      {
        nccad.frmMaster.DialogBaum.Visible = true;
        nccad.frmMaster.Fensterstatus.DialogBaum_Sichtbar = true;
      }
      else
      {
        nccad.frmMaster.DialogBaum.Visible = false;
        nccad.frmMaster.Fensterstatus.DialogBaum_Sichtbar = false;
      }
      if (CAD_Sichtbar)
      {
        // The negated condition is true when any engraving or label button is checked, or when the
        // part loaded for editing has Typ 7, 8, 9, 10, 11, 33 or 30. Each "<= 0 ||"
        // short-circuits, so CAD_Daten is only indexed for a positive part number. In that case
        // the engraving editor replaces the part dialog.
        if (!(!this.btnCADGravurtextmaxez.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 7)
          && !this.btnCADGravurtextmaxmz.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 8)
          && !this.btnCADGravurtext.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 9)
          && !this.btnCADGravurtextBogen.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 10)
          && !this.btnCADGravurtextBogenMaxEz.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 11)
          && !this.btnCADBeschriftungMaxMz.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 33)
          && !this.btnCadBeschriftugMaxEz.Checked && (nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung <= 0 || DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ != 30)))
        {
          // Only one special editor is open at a time, so the NC point editor is closed before the
          // engraving editor opens.
          if (nccad.frmMaster.DialogNCpunkt.Visible)
            this.NCpunkteditor_ausblenden();
          this.Gravurtexteditor_anzeigen();
          nccad.frmMaster.Fensterstatus.DialogZeichnungsteil_Sichtbar = false;
        }
        else if (this.btnCAD_NCpunkt.Checked || nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][nccad.frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == 200)
        {
          // NC point mode is entered by the button or by a loaded part of Typ 200. Any open
          // engraving dialog is closed first.
          if (nccad.frmMaster.GravurDialog_max_ez.Visible || nccad.frmMaster.GravurDialog_max_mz.Visible || (nccad.frmMaster.GravurDialog.Visible || nccad.frmMaster.GravurBogenDialog.Visible) || nccad.frmMaster.GravurBogenDialogMaxEz.Visible)
            this.Gravurtexteditor_ausblenden();
          nccad.frmMaster.DialogNCpunkt.Visible = true;
          nccad.frmMaster.Fensterstatus.DialogZeichnungsteil_Sichtbar = false;
        }
        else
        {
          // Neither engraving nor NC point applies. Both special editors are closed and the normal
          // part dialog is shown.
          if (nccad.frmMaster.GravurDialog_max_ez.Visible || nccad.frmMaster.GravurDialog_max_mz.Visible || (nccad.frmMaster.GravurDialog.Visible || nccad.frmMaster.GravurBogenDialog.Visible) || nccad.frmMaster.GravurBogenDialogMaxEz.Visible)
            this.Gravurtexteditor_ausblenden();
          if (nccad.frmMaster.DialogNCpunkt.Visible)
            nccad.frmMaster.DialogNCpunkt.Visible = false;
          nccad.frmMaster.DialogZeichnungsteil.Visible = true;
          nccad.frmMaster.Fensterstatus.DialogZeichnungsteil_Sichtbar = true;
        }
        // && binds tighter than ||, so this reads ((Skalieren and not DevFlagSkalierenAnders) or
        // Knotenwerkzeug) and MarkiertReady. The closing dialog is hidden only in that case and
        // shown in every other CAD case.
        if ((this.btnCADSkalieren.Checked && !DAT.A.DevFlagSkalierenAnders || this.btnCADKnotenwerkzeug.Checked) && nccad.frmMaster.CADValTemp.MarkiertReady)
        {
          nccad.frmMaster.DialogAbschluss.Visible = false;
          nccad.frmMaster.Fensterstatus.DialogAbschluss_Sichtbar = false;
        }
        else
        {
          nccad.frmMaster.DialogAbschluss.Visible = true;
          nccad.frmMaster.Fensterstatus.DialogAbschluss_Sichtbar = true;
        }
      }
      else
      {
        // With CAD hidden, every CAD dialog and the closing dialog are hidden whatever the buttons
        // say.
        if (nccad.frmMaster.GravurDialog_max_ez.Visible || nccad.frmMaster.GravurDialog_max_mz.Visible || (nccad.frmMaster.GravurDialog.Visible || nccad.frmMaster.GravurBogenDialog.Visible) || nccad.frmMaster.GravurBogenDialogMaxEz.Visible)
          this.Gravurtexteditor_ausblenden();
        if (nccad.frmMaster.DialogNCpunkt.Visible)
          this.NCpunkteditor_ausblenden();
        nccad.frmMaster.DialogZeichnungsteil.Visible = false;
        nccad.frmMaster.Fensterstatus.DialogZeichnungsteil_Sichtbar = false;
        nccad.frmMaster.DialogAbschluss.Visible = false;
        nccad.frmMaster.Fensterstatus.DialogAbschluss_Sichtbar = false;
      }
      // The technology dialog is shown only when CAM is requested and Betriebsmode is not 4, 5, 6
      // or 15. In those four modes CAM_Sichtbar has no effect.
      if (CAM_Sichtbar && (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 5 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 4 && (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 6 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 15)))
      {
        nccad.frmMaster.DialogTechnologie.Visible = true;
        nccad.frmMaster.Fensterstatus.DialogTechnologie_Sichtbar = true;
      }
      else
      {
        nccad.frmMaster.DialogTechnologie.Visible = false;
        nccad.frmMaster.Fensterstatus.DialogTechnologie_Sichtbar = false;
      }
      // Changing dialog visibility can move the focus. The main form takes it back unless it
      // already has it.
      if (this.Focused)
        return;
      this.Focus();
    }

    /// <summary>
    /// The timer is stopped first, so the tooltip dialog opens once per start of the timer and not
    /// on every tick.
    /// </summary>
    private void tmrToolTipShow_Tick(object sender, EventArgs e)
    {
      this.tmrToolTipShow.Enabled = false;
      this.ToolTip_Dialog.Visible = true;
      nccad.frmMaster.ToolTip_Dialog_geoeffnet = true;
    }
  }
}
