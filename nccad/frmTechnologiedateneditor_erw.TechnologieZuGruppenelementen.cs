/*
 * Copies the technology settings of one group on the active plane onto every CAD element of the
 * current file that carries that group number and lies on that plane. The method walks the file's
 * element array, and for each match it reads the group record from CAD_Groups, indexed by group
 * number and active plane. Most values are copied only when the matching flag in the group's
 * Technologie_Def is set, so elements keep their own values for settings the group does not
 * define. Path correction and machining direction are handed to helper methods chosen by the
 * file's Betriebsmode, and for mode 3 also by the active plane. Elements marked
 * nichtImBaumAnzeigen are only hidden and get no values.
 */
using System.Windows.Forms;

namespace nccad
{
 public partial class frmTechnologiedateneditor_erw
 {

  /// <summary>
  /// Gruppennummer is used twice: to match each element's Technologie.Group, and as the first index
  /// into CAD_Groups for the current file. The group record is only read once an element has
  /// matched on group and plane. So a group number that no element on the active plane carries
  /// changes nothing, even if it lies outside the CAD_Groups array.
  /// </summary>
  public void Technologie_Gruppe_zu_Gruppenelementen(int Gruppennummer)
  {
   //Alle Elemente durchsuchen, ob Gruppennummer im CAD_Daten_Array vorhanden ist
   //und die Technologiewerte von der gewählten Technologiegruppe übertragen.
   int Ipo = 1;

   while (Ipo <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) {
    // An element must match both the group number and the file's ActivePlane. Elements of the same
    // group on other planes are left completely unchanged.
    if (DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Group == Gruppennummer
        && DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].EbeneNr
        == DAT.A.File_Data[DAT.A.FileNr].ActivePlane)
    {
     // For group 0 the element is marked as having no defined technology. Processing still goes on
     // below, so any value that group 0's record flags as defined is copied as well.
     if (Gruppennummer == 0)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Definiert = false;

     // Elements shown in the tree take their visibility from the group record for this group and
     // plane.
     if (DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].nichtImBaumAnzeigen == false) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Visible = DAT.A.CAD_Groups[DAT.A.FileNr][
                       Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Visible;
     }
     else {
      // Elements marked nichtImBaumAnzeigen are forced invisible and get none of the technology
      // values below.
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Visible = false;
      // The index has to be advanced here because continue jumps past the increment at the end of
      // the loop body. Without this line, the while loop would test the same element again and
      // never end.
      Ipo = Ipo + 1;
      continue;
     }
     // Nr_Techno has no Technologie_Def flag; it is copied only when the group's value is nonzero.
     // A zero in the group therefore keeps the element's existing number rather than clearing it.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie.Nr_Techno != 0) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Nr_Techno = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Nr_Techno;
     }
     // Pattern from here on: the group's Technologie_Def flag for a value decides whether that
     // value is copied. When the flag is false, the element keeps whatever it had before.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Bearbeitungseinheit == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Bearbeitungseinheit = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Bearbeitungseinheit;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.SichAbstand == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.SichAbstand = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.SichAbstand;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.SichAbstandZ == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.SichAbstandZ = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.SichAbstandZ;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Versatz == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Versatz = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Versatz;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Spindeldrehzahl == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Spindeldrehzahl = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Spindeldrehzahl;
     }

     // This if has no braces, so it guards only the single assignment that follows. The same
     // applies to the other brace-less ifs further down.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.SpindeldrehzahlSchlichten == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.SpindeldrehzahlSchlichten =
       DAT.A
       .CAD_Groups[DAT.A.FileNr][Gruppennummer,
                   DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie
       .SpindeldrehzahlSchlichten;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Spannung == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Spannung = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Spannung;
     }
     // Like Nr_Techno, TechnologieNr is copied only when the group value is nonzero, with no Def
     // flag involved.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie.TechnologieNr != 0) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.TechnologieNr = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.TechnologieNr;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Tiefe == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Tiefe = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Tiefe;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Vorschub == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Vorschub = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Vorschub;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.VorschubSchlichten == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.VorschubSchlichten = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.VorschubSchlichten;
     // Tool diameter and tool number have separate flags, so a group can set one without
     // overwriting the other.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Werkzeugdurchmesser == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Werkzeugdurchmesser = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Werkzeugdurchmesser;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Werkzeugnummer == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Werkzeugnummer = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Werkzeugnummer;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DurchmWerkzeugFase == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DurchmWerkzeugFase = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DurchmWerkzeugFase;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.WinkelFase == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.WinkelFase = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.WinkelFase;
     }
     // Infeed, finishing infeed in Z, and Z feed rate each have their own flag. They are handled
     // independently of the feed values above.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Zustellung == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Zustellung = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane].Technologie.Zustellung;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.ZustellungSchlichtenZ == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.ZustellungSchlichtenZ = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.ZustellungSchlichtenZ;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.VorschubZ == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.VorschubZ = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.VorschubZ;
     }

     // The finishing settings (SchlichtenUebermass, mitSchlichtgang, SchlichtenAufmass,
     // SchlichtHoeheRadZustellung) are each gated by their own flag. A group can therefore switch
     // finishing on without replacing the allowances already on the element.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.SchlichtenUebermass == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.SchlichtenUebermass = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.SchlichtenUebermass;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.mitSchlichtgang == true) DAT.A.CAD_Daten[DAT.A.FileNr][
                      Ipo].Technologie.mitSchlichtgang = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie
      .mitSchlichtgang
      ;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.SchlichtenAufmass == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.SchlichtenAufmass = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.SchlichtenAufmass;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.FillULFaktor == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.FillULFaktor = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.FillULFaktor;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.FillWinkel == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.FillWinkel = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.FillWinkel;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.SchlichtHoeheRadZustellung == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.SchlichtHoeheRadZustellung =
       DAT.A
       .CAD_Groups[DAT.A.FileNr][Gruppennummer,
                   DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie
       .SchlichtHoeheRadZustellung;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Pulsabstand == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Pulsabstand = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Pulsabstand;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Rueckstellmass == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Rueckstellmass = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Rueckstellmass;
     }

     // The flag is spelled ZNullpunktversch and the field ZNullpunktVersch. These are distinct
     // names, so both must be kept as they are when editing.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.ZNullpunktversch == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.ZNullpunktVersch = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.ZNullpunktVersch;
     // A single flag, DrehzahlU, controls two fields: the roughing speed and the finishing speed
     // are always copied together.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DrehzahlU == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DrehzahlU_Schruppen = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DrehzahlU_Schruppen;
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DrehzahlU_Schlichten = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DrehzahlU_Schlichten;
     }

     // The path-correction helper is called with the element index and the group number, after the
     // plain values above are in place. Modes 1, 4 and 6 use the milling-style helper, and modes 2
     // and 5 use the turning helper. Any mode outside 1 to 6 calls neither helper.
     if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1
         || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4
         || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6)
      BearbeitungBahnkorrektur_zu_Gruppenelementen(Ipo, Gruppennummer);
     else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2 ||
              DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
      BearbeitungDrehenBahnkorrektur_zu_Gruppenelementen(Ipo, Gruppennummer);
     else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
     {
      // In mode 3 the plane decides which helper is used. Example: mode 3 with ActivePlane 1 uses
      // the turning helper, while mode 3 with ActivePlane 2 uses
      // BearbeitungBahnkorrektur_zu_Gruppenelementen.
      if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
       BearbeitungDrehenBahnkorrektur_zu_Gruppenelementen(Ipo, Gruppennummer);
      else
       BearbeitungBahnkorrektur_zu_Gruppenelementen(Ipo, Gruppennummer);
     }

     // Machining direction is copied when the group defines it. Otherwise the direction is reset
     // through the helper that matches the same mode and plane dispatch as above.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.BearbeitungsRichtung == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Bearbeitungsrichtung = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Bearbeitungsrichtung;
     }
     else {
      // For Betriebsmode values outside 1 to 6, no reset helper is called, so the element keeps
      // its previous direction.
      if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 1
          || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 4
          || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 6)
       BearbeitungsrichtungZuruecksetzten(Ipo);
      else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 2
               || DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 5)
       BearbeitungsrichtungDrehenZuruecksetzten(Ipo);
      else if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 3)
      {
       if (DAT.A.File_Data[DAT.A.FileNr].ActivePlane == 1)
        BearbeitungsrichtungDrehenZuruecksetzten(Ipo);
       else
        BearbeitungsrichtungZuruecksetzten(Ipo);
      }
     }

     // Unlike most values, rotation direction does not keep its old value when the group leaves it
     // undefined.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DrehrichtungU == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DrehrichtungU = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DrehrichtungU;
     }
     else {
      // When the group does not define a rotation direction, it is cleared to 0 instead of keeping
      // the element's previous value.
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DrehrichtungU = 0;
     }

     // Relay settings before and after are gated separately. Setting one does not touch the other.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.RelaisNach == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.RelaisNach = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.RelaisNach;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.RelaisVor == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.RelaisVor = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.RelaisVor;
     }
     // The Def flags use the short names DinVorOffen, DinVorGeschl, DinNachOffen and
     // DinNachGeschl. Each maps to the field with the longer name, DINvorherOffen,
     // DINvorherGeschl, DINnachherOffen and DINnachherGeschl, for open and closed contours.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DinVorOffen == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DINvorherOffen = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DINvorherOffen;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DinVorGeschl == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DINvorherGeschl = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DINvorherGeschl;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DinNachOffen == true)
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DINnachherOffen = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DINnachherOffen;
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DinNachGeschl == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DINnachherGeschl = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DINnachherGeschl;
     }

     // The dosing relay, dosing time and wait time are three independent flags. A group can set
     // any subset of them.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DosRelVor == true)
     {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DosRelVor = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DosRelVor;
     }
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DosierZeit == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DosierZeit = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DosierZeit;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.DWarteZeit == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.DWarteZeit = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.DWarteZeit;
     }

     // TascheMitInseln has no flag and no nonzero test, so it is always overwritten with the
     // group's value. This includes group 0 and groups that define nothing else.
     DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.TascheMitInseln = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.TascheMitInseln;

     // Reduzierwert and Verweilzeit follow the usual flag-gated copy.
     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Reduzierwert == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Reduzierwert = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Reduzierwert;
     }

     if (DAT.A.CAD_Groups[DAT.A.FileNr][Gruppennummer,
                          DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
         .Technologie_Def.Verweilzeit == true) {
      DAT.A.CAD_Daten[DAT.A.FileNr][Ipo].Technologie.Verweilzeit = DAT.A.CAD_Groups[
                       DAT.A.FileNr][Gruppennummer,
                       DAT.A.File_Data[DAT.A.FileNr].ActivePlane]
       .Technologie.Verweilzeit;
     }
    }
    // This increment covers both non-matching elements and fully processed ones. Hidden elements
    // advance through the earlier increment instead.
    Ipo = Ipo + 1;
   }
  }
 }
}
