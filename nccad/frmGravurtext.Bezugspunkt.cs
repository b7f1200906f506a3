/*
 * Handles the reference-point radio buttons of the engraving text form for a rectangle being
 * edited. Choosing corner 4 or corner 3 reorders the stored rectangle's corners P1–P4 so the
 * chosen corner becomes P1, and turns Winkel1 and Winkel2 by ±π to match. The centre button only
 * switches Flag_BP to the centre mode. Each corner handler first resolves the centre mode to a
 * concrete corner flag, then writes the reordered rectangle to the loaded element and to element 0
 * of the current file. It also fills the position and angle boxes relative to
 * frmMaster.ZeichBezugX/Y. The Flag_BP stored at the end is what the next click reads to pick its
 * permutation.
 */
using System;
using System.Windows.Forms;
using MAGL;
using STRUDAT;
using KOSY_UTILS;
using INTERPRETER;

using System.Globalization;

namespace nccad {
  partial class frmGravurtext {

    /// <summary>
    /// Makes corner 4 the reference corner. It picks one fixed corner permutation from the current
    /// Flag_BP, so the result depends on which corner was the reference before.
    /// </summary>
    private void rbtnBezugspunkt4_CheckedChanged(object sender, EventArgs e) {
      // Placeholder value only; every path that reaches the write-back below assigns Rechteck
      // first.
      Strukturen.RECHTECK Rechteck = new Strukturen.RECHTECK();
      rbtnBezugspunkt4.TabStop = false;
      // CheckedChanged fires both when the button is set and when it is cleared; only the newly
      // checked button does any work.
      if (rbtnBezugspunkt4.Checked == true) {
        // A value of zero or less means no element is loaded, and then only the focus is moved.
        if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0) {
          // For a loaded element that is not a rectangle nothing happens, not even the focus
          // change.
          if (DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == (int)STRUDAT.CAD_TYPEN.RECHTECK) {
            int Flag_BP = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP;

            //wenn Modus mitte ist, Rechteck vorher einmal berechnen (um auf FlagBP zu kommen)
            if (Flag_BP == Konstanten.Flag_BP_MITTE_RECHTECK) {
              // The recomputed rectangle is used only to learn the actual corner flag. The
              // branches below read their corners from the stored record, not from this result.
              Rechteck = TrigonometrieGeometrie.RechteckBerechnen_FlagBPSetzen(
                DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck);
              Flag_BP = Rechteck.Flag_BP;
            }

            // Flag 2 to 4 swaps the diagonal corners: P1↔P3 and P2↔P4, with Winkel1 turned by +π
            // and Winkel2 kept. For example, old P3 at (40,0) becomes the new P1.
            if (Flag_BP == 2) {
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
              Rechteck.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
              Rechteck.P4 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
              Rechteck.P3 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
              Rechteck.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
              Rechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, Math.PI);
              Rechteck.Winkel2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2;              
            }//if
            else if (Flag_BP == Konstanten.Flag_BP_RECHTECK_LINKSMITTE || Flag_BP == Konstanten.Flag_BP_MITTE_RECHTECK) {
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
              Rechteck.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
              Rechteck.P4 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
              Rechteck.P3 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
              Rechteck.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
              Rechteck.Winkel1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1;
              Rechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, -Math.PI);     
            }//else if
            else if (Flag_BP == 3) {
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
              Rechteck.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
              Rechteck.P4 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
              Rechteck.P3 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
              Rechteck.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
              Rechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, Math.PI);
              Rechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, -Math.PI);
            }
            else {
              // Any other flag, including 4 itself, keeps the stored corners as they are; only the
              // degree angle and the text boxes are refreshed.
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
            }

            // GradWinkel is derived from Winkel1 alone; for example, Winkel1 = π/2 gives 90.
            Rechteck.GradWinkel = (Rechteck.Winkel1 * 180 / Math.PI);

            // Element 0 is given the same rectangle as the loaded element so both stay in step.
            DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck = Rechteck;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = Rechteck;

            // Positions are shown relative to the drawing reference point, with three decimals and
            // a dot separator whatever the UI culture. For example, P1.X = 25 and ZeichBezugX = 10
            // gives "15.000".
            txtPosition1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," +
                               String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.Y - frmMaster.ZeichBezugY);

            txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," +
                               String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.Y - frmMaster.ZeichBezugY);
            txtWinkel.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.GradWinkel);
            // The flag is written after the text boxes are filled, and the next reference-point
            // click reads it to choose its permutation.
            DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP = 4;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = 4;
            txtPosition1.Focus();
            txtPosition1.SelectAll();
          }//if
        }//if
        else {
          // With no element loaded, only the focus moves to the first position box.
          txtPosition1.Focus();
          txtPosition1.SelectAll();
        }//else
      }//if rbtnBezugspunkt4.Checked == true
    }//private void rbtnBezugspunkt4_CheckedChanged(object sender, EventArgs e)

    /// <summary>
    /// Makes corner 3 the reference corner. It mirrors the corner-4 handler with the roles of the
    /// flags exchanged and the signs of the angle turns reversed.
    /// </summary>
    private void rbtnBezugspunkt3_CheckedChanged(object sender, EventArgs e) {
      Strukturen.RECHTECK Rechteck = new Strukturen.RECHTECK();
      rbtnBezugspunkt3.TabStop = false;
      if (rbtnBezugspunkt3.Checked == true) {
        if (frmMaster.Zeichnungsteil_geladen_f_Bearbeitung > 0) {
          if (DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == (int)STRUDAT.CAD_TYPEN.RECHTECK) {
            int Flag_BP = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP;

            //wenn Modus mitte ist, Rechteck vorher einmal berechnen (um auf FlagBP zu kommen)
            if (Flag_BP == Konstanten.Flag_BP_MITTE_RECHTECK) {
              // As in the corner-4 handler, this result only supplies the flag; the corners below
              // come from the stored record.
              Rechteck = TrigonometrieGeometrie.RechteckBerechnen_FlagBPSetzen(
                DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck);
              Flag_BP = Rechteck.Flag_BP;
            }

            // Flag 4 to 3 swaps P1↔P2 and P3↔P4, turning Winkel1 by −π and Winkel2 by +π. This
            // undoes the flag-3-to-4 step of the other handler.
            if (Flag_BP == 4) {
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
              Rechteck.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
              Rechteck.P4 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
              Rechteck.P3 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
              Rechteck.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
              Rechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, -Math.PI);
              Rechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, Math.PI);
            }//if
            else if (Flag_BP == Konstanten.Flag_BP_RECHTECK_LINKSMITTE || Flag_BP == Konstanten.Flag_BP_MITTE_RECHTECK) {
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
              Rechteck.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
              Rechteck.P4 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
              Rechteck.P3 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
              Rechteck.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
              Rechteck.Winkel1 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1, -Math.PI);
              Rechteck.Winkel2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2;
            }//else if
            else if (Flag_BP == 2) {
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
              Rechteck.P1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P4;
              Rechteck.P4 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1;
              Rechteck.P3 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2;
              Rechteck.P2 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P3;
              Rechteck.Winkel1 = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel1;
              Rechteck.Winkel2 = TrigonometrieGeometrie.AddWinkelRad(DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Winkel2, Math.PI);
            }
            else {
              // Flag 3 itself, or any unlisted flag, leaves the corners unchanged.
              Rechteck = DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck;
            }

            Rechteck.GradWinkel = (Rechteck.Winkel1 * 180 / Math.PI);

            DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck = Rechteck;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck = Rechteck;

            txtPosition1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.X - frmMaster.ZeichBezugX) + "," +
                               String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P1.Y - frmMaster.ZeichBezugY);

            txtPosition2.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.X - frmMaster.ZeichBezugX) + "," +
                               String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.P2.Y - frmMaster.ZeichBezugY);
            txtWinkel.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.GradWinkel);
            // Recording 3 here is what makes a later click on corner 4 take its flag-3 branch.
            DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP = 3;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = 3;
            txtPosition1.Focus();
            txtPosition1.SelectAll();
          }//if
        }//if
        else {
          txtPosition1.Focus();
          txtPosition1.SelectAll();
        }//else
      }//if rbtnBezugspunkt3.Checked == true
    }//private void rbtnBezugspunkt3_CheckedChanged(object sender, EventArgs e)

    /// <summary>
    /// Selects the centre as reference. This handler does not test Checked or the loaded index, so
    /// it also runs when the button is cleared.
    /// </summary>
    private void rbtnBezugspunkt5_CheckedChanged(object sender, EventArgs e) {
      rbtnBezugspunkt5.TabStop = false;
      // Only rectangles get the new flag. Corners and text boxes stay as they are; the centre mode
      // is resolved later by RechteckBerechnen_FlagBPSetzen.
      if (DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Typ == (int)STRUDAT.CAD_TYPEN.RECHTECK) {
        // Both the loaded element and element 0 get the centre flag, keeping them consistent for
        // the corner handlers.
        DAT.A.CAD_Daten[DAT.A.FileNr][frmMaster.Zeichnungsteil_geladen_f_Bearbeitung].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
        DAT.A.CAD_Daten[DAT.A.FileNr][0].Rechteck.Flag_BP = Konstanten.Flag_BP_MITTE_RECHTECK;
        txtMittelpunkt.Focus();
        txtMittelpunkt.SelectAll();
      }//if
      else {
        txtMittelpunkt.Focus();
        txtMittelpunkt.SelectAll();
      }//else
    }//rbtnBezugspunkt5_CheckedChanged
  }//class
}//namespace
