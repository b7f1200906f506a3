/*
 * Runs the evaluation step of the scan assistant form: it loads 0° and 45° reference images, lets
 * the user pick a folder of scan images, sizes the four frame trackbars to the image, and turns
 * each scan image into a contour. Shared state lives in DAT.M3DS_ITEMS and DAT.A.M3DCABprojekt[0],
 * and the steps must run in order: choosing the folder sets strScanBildReihePath and the trackbar
 * ranges, and GrenzenFestlegen copies the trackbar positions into the pixGrenze values that the
 * contour search reads. For each image the contour search masks everything outside the laser
 * colour inside that frame and searches bottom-up, using the previous image's contour as
 * reference. It then stamps each point with its rotation angle and scales it by the reference
 * factors. The form also switches the laser through NC commands and, in develop mode, loads help
 * texts on double-click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DAT;

using Sprache_nccad;

namespace nccad
{
  public partial class frmAssistentRalraTia : Form
  {

    #region  Methoden ohne Laserlinie
    /// <summary>
    /// Sizes the trackbars to the image shown in pbxBE1_06_AngepasstesBild, then moves the frame
    /// inward from the edges. Example: pix0gradReferenz 400 and Unten maximum 1279 give Oben 200
    /// and Unten 1079, while Links sits 25 below its maximum and Rechts at 25. A TrackBar throws
    /// ArgumentOutOfRangeException when Value is outside Minimum..Maximum, so pix0gradReferenz / 2
    /// must fit the image width.
    /// </summary>
    private void GrenzenAnzeigen()
    {
      // Verarbeite Bild mit Grenzlinien
      SetzeParameterTrackbar(pbxBE1_06_AngepasstesBild.BackgroundImage);
      // Setze der Bildrahmen-Werte in Abhängigkeit von der Bild- und 0°-Bildgröße
      DAT.M3DS_ITEMS.DoErlaubt = false;
      // DoErlaubt stays false across all four Value changes, so the frame is only treated as set
      // again once every side has its start value.
      if ( DAT.A.M3DCABprojekt[0].LaserPositionRechts )
      {
        trb1_06_Oben.Value   = DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
        trb1_06_Links.Value  = trb1_06_Links.Maximum - 25;
        trb1_06_Unten.Value  = trb1_06_Unten.Maximum - DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
        trb1_06_Rechts.Value = 25;
      }
      else
      {
        // Fuer den Ausgangswert entspricht der Halbe Rahmen von Laserposition
        // etwa der Gesamtgröße des Objektes/2+Puffer bei kleineren Objekten
        trb1_06_Oben.Value   = DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
        trb1_06_Links.Value  = trb1_06_Links.Maximum - 25;
        trb1_06_Unten.Value  = trb1_06_Unten.Maximum - DAT.A.M3DCABprojekt[0].pix0gradReferenz / 2;
        trb1_06_Rechts.Value = 25;
      }
      // The flag is set back to true before ZeichneRahmen so the frame is drawn with the new
      // values.
      DAT.M3DS_ITEMS.DoErlaubt = true;

      // Zeichne Grenzlinien
      ZeichneRahmen();
    }

    private void btn1_06_GrenzenUebernehmen_Click(object sender, EventArgs e) { GrenzenFestlegen(); }

    /// <summary>
    /// The trackbar names do not match the edges they control. Oben and Unten run along the image
    /// width and give the left and right x limits. Links and Rechts run along the height and are
    /// inverted as Maximum minus Value. Example with height 960 (maximum 959): Links at 934 gives
    /// pixGrenzeOben 25, and Rechts at 25 gives pixGrenzeUnten 934.
    /// </summary>
    private void GrenzenFestlegen()
    {
      // diese defaults gelten im Bild oben links ab 0/0
      DAT.M3DS_ITEMS.pixGrenzeLinks  = trb1_06_Oben.Value;
      DAT.M3DS_ITEMS.pixGrenzeOben   = trb1_06_Links.Maximum - trb1_06_Links.Value;
      DAT.M3DS_ITEMS.pixGrenzeRechts = trb1_06_Unten.Value;
      DAT.M3DS_ITEMS.pixGrenzeUnten  = trb1_06_Rechts.Maximum - trb1_06_Rechts.Value;
    }

    /// <summary>
    /// Shows the open-file dialog set up for jpg files and loads the chosen file as a Bitmap.
    /// verwendung 1 stores the path as the 0° reference and 2 as the 45° reference; any other value
    /// returns false without a dialog. The result is true only when the user confirms and the
    /// Bitmap loads. A cancel returns false with image null, and any exception is shown and also
    /// gives false with image null.
    /// </summary>
    private Boolean LadeBild(Int32 verwendung, out Image image)
    {
      bool installed = false;
      image = null;
      try
      {
        ofdInput.CheckFileExists = true;
        ofdInput.CheckPathExists = true;
        ofdInput.DefaultExt      = "jpg";
        ofdInput.FileName        = "*.jpg";
        // The filter text comes from the language table, so its format decides which file types
        // the dialog lists.
        ofdInput.Filter = TexteNccad.GetText(10277);
        ofdInput.FilterIndex = 1;

        // i='1'>Referenz0
        // i='2'>Referenz45
        switch ( verwendung )
        {
          case 1: // images 0
            ofdInput.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer); // vertrauenswürdige Quelle
            ofdInput.Multiselect = false;
            ofdInput.Title = TexteNccad.GetText(10278);
            if ( ofdInput.ShowDialog() == DialogResult.OK )
            {
              DAT.M3DS_ITEMS.strRef0gradPathFileName = ofdInput.FileName;
              // A Bitmap built from a file path keeps that file open for as long as the image
              // object is alive.
              image                                  = new Bitmap(DAT.M3DS_ITEMS.strRef0gradPathFileName);
              installed                              = true;
            }

            break;

          case 2: // images 45
            ofdInput.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer); // vertrauenswürdige Quelle
            ofdInput.Multiselect = false;
            ofdInput.Title = TexteNccad.GetText(10279);
            if ( ofdInput.ShowDialog() == DialogResult.OK )
            {
              DAT.M3DS_ITEMS.strRef45gradPathFileName = ofdInput.FileName;
              image                                   = new Bitmap(DAT.M3DS_ITEMS.strRef45gradPathFileName);
              installed                               = true;
            }

            break;

          default:
            installed = false;
            image     = null;
            break;
        }
      }
      catch ( Exception f )
      {
        installed = false;
        image     = null;
        MessageBox.Show(f.Message);
      }
      return installed;
    }

    /// <summary>
    /// The 1x1 placeholder does not survive a failed load: LadeBild sets its out parameter to null
    /// first, so a cancel leaves imgRef0grad null.
    /// </summary>
    private void btn0gradReferenzLaden_Click(object sender, EventArgs e)
    {
      DAT.M3DS_ITEMS.imgRef0grad = new Bitmap(1, 1);
      if ( LadeBild(1, out DAT.M3DS_ITEMS.imgRef0grad) )
      {
        // Hier könnte scaliert werden
        if ( DAT.M3DS_ITEMS.ScaleFactor != 1 )
        {
          // The size limits are the loaded size divided by ScaleFactor, e.g. 1920x1080 with factor
          // 2 gives 960x540 for ScaleImage.
          DAT.M3DS_ITEMS.ScaleMaxWidth  = DAT.M3DS_ITEMS.imgRef0grad.Width / DAT.M3DS_ITEMS.ScaleFactor;
          DAT.M3DS_ITEMS.ScaleMaxHeight = DAT.M3DS_ITEMS.imgRef0grad.Height / DAT.M3DS_ITEMS.ScaleFactor;

          DAT.M3DS_ITEMS.imgRef0grad = myM3DsAF.ScaleImage(DAT.M3DS_ITEMS.imgRef0grad, DAT.M3DS_ITEMS.ScaleMaxWidth, DAT.M3DS_ITEMS.ScaleMaxHeight);
        }

        // imgObjektOhneLinien now refers to the same image object, and
        // SetzeParameterTrackbar_Meth1_2 reads its size from it.
        DAT.M3DS_ITEMS.imgObjektOhneLinien                   = DAT.M3DS_ITEMS.imgRef0grad;
        pbxBE1_03_Snapshot.BackgroundImage                   = DAT.M3DS_ITEMS.imgObjektOhneLinien;
        SetzeParameterTrackbar_Meth1_2();
        // The reference search becomes available only after an image has been loaded.
        btn1_03_0gradReferenzSuchen.Enabled = true;
      }
    }

    /// <summary>
    /// Same flow as the 0° handler, but for the 45° reference and its search button.
    /// </summary>
    private void btn45gradReferenzLaden_Click(object sender, EventArgs e)
    {
      DAT.M3DS_ITEMS.imgRef45grad = new Bitmap(1, 1);
      if ( LadeBild(2, out DAT.M3DS_ITEMS.imgRef45grad) )
      {
        // Hier könnte scaliert werden
        if ( DAT.M3DS_ITEMS.ScaleFactor != 1 )
        {
          DAT.M3DS_ITEMS.ScaleMaxWidth  = DAT.M3DS_ITEMS.imgRef45grad.Width / DAT.M3DS_ITEMS.ScaleFactor;
          DAT.M3DS_ITEMS.ScaleMaxHeight = DAT.M3DS_ITEMS.imgRef45grad.Height / DAT.M3DS_ITEMS.ScaleFactor;

          DAT.M3DS_ITEMS.imgRef45grad = myM3DsAF.ScaleImage(DAT.M3DS_ITEMS.imgRef45grad, DAT.M3DS_ITEMS.ScaleMaxWidth, DAT.M3DS_ITEMS.ScaleMaxHeight);
        }

        DAT.M3DS_ITEMS.imgObjektOhneLinien                   = DAT.M3DS_ITEMS.imgRef45grad;
        pbxBE1_03_Snapshot.BackgroundImage                   = DAT.M3DS_ITEMS.imgObjektOhneLinien;
        SetzeParameterTrackbar_Meth1_2();
        btn3_05_45gradReferenzSuchen.Enabled = true;
      }
    }

    /// <summary>
    /// Only Oben, Unten and the laser-line trackbar get new maxima (width - 1), while Links and
    /// Rechts keep their current maximum. Each Maximum is set before its Value, so the frame can
    /// open to the full range without an out-of-range Value.
    /// </summary>
    private void SetzeParameterTrackbar_Meth1_2()
    {
      // Setzt Lage des Rahmens in Abhängigkeit von der Bild- und 0°-Bildgröße
      // Setzt Breite der Laserlinie
      DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal = DAT.M3DS_ITEMS.imgObjektOhneLinien.Width - 1;
      trb1_06_Oben.Maximum                          = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
      trb1_06_Unten.Maximum                         = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
      DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal   = DAT.M3DS_ITEMS.imgObjektOhneLinien.Height - 1;
      trb1_06_Oben.Value                            = 1;
      trb1_06_Links.Value                           = trb1_06_Links.Maximum;
      trb1_06_Unten.Value                           = trb1_06_Unten.Maximum;
      trb1_06_Rechts.Value                          = 1;
      trb1_03_Laserlinie.Maximum                    = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
    }

    private void btnBildVerzeichnisWaehlen_Click(object sender, EventArgs e)
    {
      // brauche auch hier die Bildgrößeninformation
      BildVerzeichnisWaehlenOhneLaden();
    }

    /// <summary>
    /// Uses the first jpg in the chosen folder only to learn the image size. The size sets up the
    /// trackbars, both preview boxes and the progress bar, and the number of files becomes
    /// AnzahlKonturen. An empty folder makes anDat[0] throw, and the catch shows the message
    /// instead.
    /// </summary>
    private void BildVerzeichnisWaehlenOhneLaden()
    {
      fbdAnalyse.RootFolder       = Environment.SpecialFolder.MyComputer; // vertrauenswürdige Quelle
      fbdAnalyse.SelectedPath     = DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD;
      fbdAnalyse.ShowNewFolderButton = false;
      fbdAnalyse.Description      = TexteNccad.GetText(10280);
      Int32 testHohe = 0;
      try
      {
        if ( fbdAnalyse.ShowDialog() == DialogResult.OK )
        {
          DAT.M3DS_ITEMS.strScanBildReihePath = fbdAnalyse.SelectedPath;
          Image testBild;

          DirectoryInfo info  = new DirectoryInfo(DAT.M3DS_ITEMS.strScanBildReihePath);
          // Directory.GetFiles does not promise any order, and the order it returns decides which
          // image is treated as the first one here and in the contour run.
          FileInfo[]    anDat = info.GetFiles("*.jpg");

          // nimm das erste Bild zur Bestimmung der bildbedingten x,y-Parameter
          testBild = new Bitmap(Path.Combine(DAT.M3DS_ITEMS.strScanBildReihePath, anDat[0].Name));

          // Hier könnte scaliert werden
          if ( DAT.M3DS_ITEMS.ScaleFactor != 1 )
          {
            DAT.M3DS_ITEMS.ScaleMaxWidth  = testBild.Width / DAT.M3DS_ITEMS.ScaleFactor;
            DAT.M3DS_ITEMS.ScaleMaxHeight = testBild.Height / DAT.M3DS_ITEMS.ScaleFactor;

            testBild = myM3DsAF.ScaleImage(testBild, DAT.M3DS_ITEMS.ScaleMaxWidth, DAT.M3DS_ITEMS.ScaleMaxHeight);
          }

          // Setze der Bildrahmen-Werte in Abhängigkeit von der Bild- und 0°-Bildgröße
          testHohe = testBild.Height;
          // The scaled test image is used so the frame limits match the size the contour run works
          // with when ScaleFactor is not 1.
          SetzeParameterTrackbar(testBild);
          pbxBF1_06_AktuellesBild.BackgroundImage = testBild;
          pbxBE1_06_AngepasstesBild.BackgroundImage = testBild;
          prb1_06_Fortschritt.Maximum = anDat.Length;
          DAT.A.M3DCABprojekt[0].AnzahlKonturen = anDat.Length;

          // GrenzenAnzeigen sizes the trackbars from pbxBE1_06_AngepasstesBild, so the image has
          // to be assigned to that box first.
          GrenzenAnzeigen();
        }
      }
      catch ( Exception err )
      {
        MessageBox.Show(err.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Resizes the array to the number of jpg files and loads each one. If a load fails, the
    /// message is shown, and the slots after the failing file keep whatever they held before, which
    /// is null for newly added slots.
    /// </summary>
    public void GetAllJpgFiles(string pfad, ref Image[] images)
    {
      try
      {
        DirectoryInfo info  = new DirectoryInfo(pfad);
        FileInfo[]    anDat = info.GetFiles("*.jpg");
        Array.Resize(ref images, anDat.Length);
        for ( Int32 i = 0; i < anDat.Length; i++ )
        {
          images[i] = new Bitmap(Path.Combine(pfad, anDat[i].Name));
        }
      }
      catch ( Exception f )
      {
        MessageBox.Show(f.Message);
      }
    }

    /// <summary>
    /// Fits all four trackbar ranges to the image (x up to width - 1, y up to height - 1). It then
    /// opens the frame to the full image and puts the hair-cross corners at (1,1) and at the far
    /// corner. Example: 1280x960 gives maxima 1279 and 959 and a lower-right hair-cross point at
    /// (1279,959).
    /// </summary>
    private void SetzeParameterTrackbar(Image image)
    {
      DAT.M3DS_ITEMS.DoErlaubt                      = false;
      // Setzt Lage des Rahmens in Abhängigkeit von der Bild- und 0°-Bildgröße
      // Setzt max und Haarkreuz obj center mittig
      DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal = image.Width - 1;
      trb1_06_Oben.Maximum                          = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
      trb1_06_Unten.Maximum                         = DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal;
      DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal = image.Height - 1;
      trb1_06_Links.Maximum                       = DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal;
      trb1_06_Rechts.Maximum                      = DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal;
      trb1_06_Oben.Value =   1;
      trb1_06_Links.Value =  trb1_06_Links.Maximum;
      trb1_06_Unten.Value =  trb1_06_Unten.Maximum;
      trb1_06_Rechts.Value =  1;

      DAT.M3DS_ITEMS.HairCrossLinksOben   = new Point(1, 1);
      DAT.M3DS_ITEMS.HairCrossRechtsUnten = new Point(DAT.M3DS_ITEMS.InputTrackBarMaximumHorizontal, DAT.M3DS_ITEMS.InputTrackBarMaximumVertikal);

      DAT.M3DS_ITEMS.DoErlaubt = true;
    }

    /// <summary>
    /// Needs a 0° reference wider than 10 pixels and numeric input fields. The frame used is the
    /// one stored by the last press of the accept button, because GrenzenFestlegen is not called
    /// here. Filtering and saving run after the contour step even when that step was cancelled or
    /// hit an error.
    /// </summary>
    private void btnAuswertungStarten_Click(object sender, EventArgs e)
    {
      if ( DAT.A.M3DCABprojekt[0].pix0gradReferenz <= 10 )
      {
        MessageBox.Show(TexteNccad.GetText(10281), TexteNccad.GetText(10282), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // Convert.ToInt32 throws on empty or non-numeric text. The message is shown and the handler
      // returns before any contour is built.
      try
      {
        DAT.A.M3DCABprojekt[0].intSchwellwert     = Convert.ToInt32(tbx1_06_Schwellwert.Text);
        DAT.A.M3DCABprojekt[0].intDifferenzwert   = Convert.ToInt32(tbx1_06_Differenzwert.Text);
        DAT.A.M3DCABprojekt[0].intReduktionsFaktor = Convert.ToInt32(cmb1_06_Reduktionsfaktor.Text);
      }
      catch ( Exception err )
      {
        MessageBox.Show(err.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      ZeichneRahmen();
      FortschrittsAnzeigeVorbereiten();
      KonturErstellenEinzelbilder();

      // The filter reads intReduktionsFaktor, which was just parsed from the combo box.
      KonturenFiltern(DAT.A.Konturen, DAT.A.M3DCABprojekt[0].intReduktionsFaktor);

      SpeichereBildKonturen();

      // The cancel flag is cleared at the end so a cancel from this run does not stop the next
      // one.
      DAT.M3DS_ITEMS.AuswertungAbbrechen = false;
    }

    private void FortschrittsAnzeigeVorbereiten()
    {
      prb1_06_Fortschritt.Minimum = 0;
      prb1_06_Fortschritt.Value   = 0;
    }

    /// <summary>
    /// Works on the image array already in memory and replaces each entry with its masked version.
    /// The first image is searched against its own previous contour, and each later image against
    /// the contour of the image before it. Null images are skipped but still get angles, so
    /// Konturen needs at least as many entries as there are images.
    /// </summary>
    private void KonturErstellen()
    {
      String message;        // Meldungsausgabe
      float  schrittweite;   // Drehwinkel pro Bild

      // diese Werte gelten zur durchgehenden Rot-Überprüfung im 0-Grad-Bild
      Point GrenzeLinksOben   = new Point(DAT.M3DS_ITEMS.pixGrenzeLinks, DAT.M3DS_ITEMS.pixGrenzeOben);
      Point GrenzeRechtsUnten = new Point(DAT.M3DS_ITEMS.pixGrenzeRechts, DAT.M3DS_ITEMS.pixGrenzeUnten);

      // Vorbereiten
      schrittweite = 360f / DAT.M3DS_ITEMS.imgScanBildReiheOriginal.Length;

      for ( Int32 bildreihe = 0; bildreihe < DAT.M3DS_ITEMS.imgScanBildReiheOriginal.Length; bildreihe++ )
      {
        if ( DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe] != null )
        {
          // zeige aktuell bearbeitetes Bild
          pbxBF1_06_AktuellesBild.BackgroundImage = DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe];

          // Eliminiere alle Rot-Farbtöne zwischen vom Bildrand her max/min
          DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe] = myM3DsAF.LoescheAusserRotDifferenzInGrenzen(DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe], GrenzeLinksOben, GrenzeRechtsUnten);

          // Such von unten rot
          if ( bildreihe <= 0 )
            DAT.A.Konturen[bildreihe] = myM3DsAF.SucheKonturPunkteLinieRotBottomUp(DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe], GrenzeLinksOben, GrenzeRechtsUnten, DAT.A.Konturen[bildreihe], true);
          else
            DAT.A.Konturen[bildreihe] = myM3DsAF.SucheKonturPunkteLinieRotBottomUp(DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe], GrenzeLinksOben, GrenzeRechtsUnten, DAT.A.Konturen[bildreihe - 1], true);

          // Zeichne mit Korrektur
          pbxBE1_06_AngepasstesBild.BackgroundImage = myM3DsAF.Zeichne(DAT.M3DS_ITEMS.imgScanBildReiheOriginal[bildreihe], DAT.A.Konturen[bildreihe], DAT.A.M3DCABprojekt[0].pix0gradReferenz);

          // Forschritt
          message             = TexteNccad.GetTextVar2(10260, Convert.ToString(bildreihe + 1), Convert.ToString(DAT.M3DS_ITEMS.imgScanBildReiheOriginal.Length));
          lbl1_06_BildVonBild.Text = message;
          Update();
          prb1_06_Fortschritt.PerformStep();
        }

        // Tage den Schrittwinkel in 360-Grad-Systemaufbau
        for ( Int32 i = 0; i < DAT.A.Konturen[bildreihe].Length; i++ )
        {
          DAT.A.Konturen[bildreihe][i].Winkel = schrittweite * bildreihe;
        }
        if ( DAT.M3DS_ITEMS.AuswertungAbbrechen ) break;
      }

      // Scaling runs only when the run was not cancelled, so a cancelled run leaves the contours
      // in pixel units.
      if ( !DAT.M3DS_ITEMS.AuswertungAbbrechen )
        VerrechneFaktor(ref DAT.A.Konturen);
    }

    /// <summary>
    /// Reads the images one by one from the scan folder, so only one image is held at a time.
    /// Konturen gets one entry per file, and each contour gets one slot per image row. The masked
    /// copy goes into imgObjektMitLinien for the search, while the unmasked image gets the drawn
    /// overlay. Any exception, such as an empty folder failing at anDat[0], is shown and ends the
    /// run without scaling.
    /// </summary>
    private void KonturErstellenEinzelbilder()
    {
      String message;        // Meldungsausgabe
      float  schrittweite;   // Drehwinkel pro Bild

      // diese Werte gelten zur durchgehenden Rot-Überprüfung im 0-Grad-Bild
      Point  GrenzeLinksOben   = new Point(DAT.M3DS_ITEMS.pixGrenzeLinks, DAT.M3DS_ITEMS.pixGrenzeOben);
      Point  GrenzeRechtsUnten = new Point(DAT.M3DS_ITEMS.pixGrenzeRechts, DAT.M3DS_ITEMS.pixGrenzeUnten);
      Int32 zeilenAnzahl     = 0;

      try
      {
        DirectoryInfo info  = new DirectoryInfo(DAT.M3DS_ITEMS.strScanBildReihePath);
        FileInfo[]    anDat = info.GetFiles("*.jpg");

        // Vorbereiten
        schrittweite = 360f / anDat.Length;
        Array.Resize(ref DAT.A.Konturen, anDat.Length);

        DAT.M3DS_ITEMS.imgObjektOhneLinien = new Bitmap(Path.Combine(DAT.M3DS_ITEMS.strScanBildReihePath, anDat[0].Name));
        for ( Int32 bildreihe = 0; bildreihe < anDat.Length; bildreihe++ )
        {
          DAT.M3DS_ITEMS.imgObjektOhneLinien = new Bitmap(Path.Combine(DAT.M3DS_ITEMS.strScanBildReihePath, anDat[bildreihe].Name));
          if ( DAT.M3DS_ITEMS.imgObjektOhneLinien != null )
          {
            // Lege Konturenzeilenanzahl fest
            zeilenAnzahl = DAT.M3DS_ITEMS.imgObjektOhneLinien.Height;
            // Array.Resize keeps the existing entries up to the new length and fills any new slots
            // with default values.
            Array.Resize(ref DAT.A.Konturen[bildreihe], zeilenAnzahl);

            // zeige aktuell bearbeitetes Bild
            pbxBF1_06_AktuellesBild.BackgroundImage = DAT.M3DS_ITEMS.imgObjektOhneLinien;

            // Eliminiere Pixel außerhalb der Farb-Differenz des Pixels im Bildrand
            DAT.M3DS_ITEMS.imgObjektMitLinien = myM3DsAF.LoescheAusserFarbeDifferenzInGrenzen(DAT.M3DS_ITEMS.imgObjektOhneLinien, GrenzeLinksOben, GrenzeRechtsUnten, DAT.A.M3DCABprojekt[0].LaserFarbe);

            // Such von unten helle Laser-Farbe
            if ( bildreihe <= 0 )
              DAT.A.Konturen[bildreihe] = myM3DsAF.SucheKonturPunkteLinieFarbeHellBottomUp(DAT.M3DS_ITEMS.imgObjektMitLinien, GrenzeLinksOben, GrenzeRechtsUnten, DAT.A.Konturen[bildreihe], true, DAT.A.M3DCABprojekt[0].LaserFarbe);
            else
              DAT.A.Konturen[bildreihe] = myM3DsAF.SucheKonturPunkteLinieFarbeHellBottomUp(DAT.M3DS_ITEMS.imgObjektMitLinien, GrenzeLinksOben, GrenzeRechtsUnten, DAT.A.Konturen[bildreihe - 1], true, DAT.A.M3DCABprojekt[0].LaserFarbe);

            // Zeichne mit Korrektur
            pbxBE1_06_AngepasstesBild.BackgroundImage = myM3DsAF.Zeichne(DAT.M3DS_ITEMS.imgObjektOhneLinien, DAT.A.Konturen[bildreihe], DAT.A.M3DCABprojekt[0].pix0gradReferenz);

            // Forschritt
            message             = TexteNccad.GetTextVar2(10260, Convert.ToString(bildreihe + 1), Convert.ToString(anDat.Length));
            lbl1_06_BildVonBild.Text = message;
            this.Update();
            prb1_06_Fortschritt.PerformStep();
          }

          // Tage den Schrittwinkel in 360-Grad-Systemaufbau
          for ( Int32 i = 0; i < DAT.A.Konturen[bildreihe].Length; i++ )
          {
            DAT.A.Konturen[bildreihe][i].Winkel = schrittweite * bildreihe;
          }
          // The cancel flag is checked only after an image is finished, so a cancel takes effect
          // at the end of the image in progress.
          if ( DAT.M3DS_ITEMS.AuswertungAbbrechen ) break;
        }

        if ( !DAT.M3DS_ITEMS.AuswertungAbbrechen )
          VerrechneFaktor(ref DAT.A.Konturen);
      }
      catch ( Exception err )
      {
        MessageBox.Show(err.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Returns a new array filled with Array.Copy from the target contour. Only when both contours
    /// have the same length, each point marked istSTL but not found takes the x of the reference
    /// point at the same index, if that one was found. y is left as it was, and with different
    /// lengths the copy comes back unchanged.
    /// </summary>
    private DAT.A.CONTOURPOINT[] InterpoliereFehlendeKonturpunkte(DAT.A.CONTOURPOINT[] zielKontur, DAT.A.CONTOURPOINT[] referenzKontur)
    {
      DAT.A.CONTOURPOINT[] mitteKontur = new DAT.A.CONTOURPOINT[zielKontur.Length];
      Array.Copy(zielKontur, mitteKontur, zielKontur.Length);

      if ( mitteKontur.Length == referenzKontur.Length )
      {
        // Durchwandere alle grundlinien/konturPunkte
        for ( Int32 i = 0; i < mitteKontur.Length; i++ )
        {
          if ( mitteKontur[i].istSTL )
          {
            if ( !mitteKontur[i].gefunden )
            {
              // Übernehme Punkt der Referenzkontur
              if ( referenzKontur[i].gefunden )
              {
                mitteKontur[i].x      = referenzKontur[i].x;
                mitteKontur[i].gefunden = true;
              }
            }
          }
        }
      }
      return mitteKontur;
    }

    /// <summary>
    /// Multiplies every x by ReferenzFaktorX and every y by ReferenzFaktorY, e.g. x 120 with factor
    /// 0.5 becomes 60. Each call scales again, so it has to run once per contour set, and a null
    /// inner contour throws.
    /// </summary>
    private void VerrechneFaktor(ref DAT.A.CONTOURPOINT[][] konturen)
    {
      for ( Int32 i = 0; i < konturen.Length; i++ )
      {
        for ( Int32 k = 0; k < konturen[i].Length; k++ )
        {
          konturen[i][k].x *= DAT.M3DS_ITEMS.ReferenzFaktorX;
          konturen[i][k].y *= DAT.M3DS_ITEMS.ReferenzFaktorY;
        }
      }
    }

    #endregion

    #region Ereignisse
    private void btnContourAndBody_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Keeps the project flag that GrenzenAnzeigen branches on in step with the radio button.
    /// </summary>
    private void rbtn1_03_LaserPosition_CheckedChanged(object sender, EventArgs e)
    {
      DAT.A.M3DCABprojekt[0].LaserPositionRechts = rbtn1_03_LaserPositionRechts.Checked;
    }

    /// <summary>
    /// Only sets the flag; the contour loops read it after each finished image.
    /// </summary>
    private void btnAuswertungAbbrechen_Click(object sender, EventArgs e)
    {
      DAT.M3DS_ITEMS.AuswertungAbbrechen = true;
    }

    /// <summary>
    /// Sends the NC block through myNcDI and swaps the enabled buttons only when ErrorCode comes
    /// back 0, so a failed command leaves both buttons as they were.
    /// </summary>
    private void btnLaserEin_Click(object sender, EventArgs e)
    {
      myNcDI.NcSatzAusfuehren("M10 O3.1", ref ErrorCode);
      if ( ErrorCode == 0 )
      {
        btnLaserAus.Enabled = true;
        btnLaserEin.Enabled = false;
      }
    }

    private void btnLaserAus_Click(object sender, EventArgs e)
    {
      myNcDI.NcSatzAusfuehren("M10 O3.0", ref ErrorCode);
      if ( ErrorCode == 0 )
      {
        btnLaserAus.Enabled = false;
        btnLaserEin.Enabled = true;
      }
    }

    /// <summary>
    /// Writes the 0° or 45° reference image, or the live image, to the project save path under
    /// Referenz as Ref0grad or Ref45grad plus the project picture extension, creating the folder if
    /// needed. It returns false without saving when no current image is set, and shows any
    /// exception and returns false.
    /// </summary>
    private Boolean SpeichereReferenzBild(bool nullGrad, bool Livebild)
    {
      bool result = false;
      System.Drawing.Imaging.ImageFormat imageType = System.Drawing.Imaging.ImageFormat.Jpeg;

      if ( DAT.A.S3D_PicExtension.Equals(".jpg") ) imageType       = System.Drawing.Imaging.ImageFormat.Jpeg;
      else if ( DAT.A.S3D_PicExtension.Equals(".bmp") ) imageType  = System.Drawing.Imaging.ImageFormat.Bmp;
      else if ( DAT.A.S3D_PicExtension.Equals(".gif") ) imageType  = System.Drawing.Imaging.ImageFormat.Gif;
      else if ( DAT.A.S3D_PicExtension.Equals(".png") ) imageType  = System.Drawing.Imaging.ImageFormat.Png;

      try
      {
        Application.DoEvents();
        if ( DAT.M3DS_ITEMS.imgObjektOhneLinien == null ) return result;           // Kein Aktuelles Bild
        // GetImageFormat(1) sets the format used for the save, replacing the one picked from the
        // extension above.
        imageType                                 = GetImageFormat(1);
        if ( nullGrad ) PictureNameCurrent        = "Ref0grad";
        else PictureNameCurrent                   = "Ref45grad";
        SpeicherPfadDatei                         = Path.Combine(DAT.A.Pfade.pS3D_SCANPROJEKTESPEICHERPFAD, "Referenz");
        if ( !Directory.Exists(SpeicherPfadDatei) ) Directory.CreateDirectory(SpeicherPfadDatei);
        SpeicherPfadDatei = Path.Combine(SpeicherPfadDatei, PictureNameCurrent);
        SpeicherPfadDatei                         += DAT.A.S3D_PicExtension;
        // Speichere aktuelles Bild
        if ( Livebild )
        {
          DAT.M3DS_ITEMS.imgLiveBild.Save(SpeicherPfadDatei, imageType);
        }
        else
        {
          if ( nullGrad )
          {
            DAT.M3DS_ITEMS.imgRef0grad.Save(SpeicherPfadDatei, imageType);
          }
          else
          {
            DAT.M3DS_ITEMS.imgRef45grad.Save(SpeicherPfadDatei, imageType);
          }
        }
        result = true;
      }
      catch ( Exception err )
      {
        MessageBox.Show(err.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        result = false;
      }
      return result;
    }

    //******************************************************
    // Methoden-Texte rtb
    //******************************************************

    private void rtbBF0_00_RalraTiaMethode_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // In develop mode only, a double-click loads the help text for this section from
      // RalraTianingTexte in the program folder. Language GB picks the English file, F the French
      // one, and any other value the German one. The handlers below follow the same pattern, each
      // with its own file and text box.
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "00_M3DS_Methoden_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "00_M3DS_Methoden_fr.rtf");
        else path = Path.Combine(path, "00_M3DS_Methoden_de.rtf");
        rtbBF0_00_RalraTiaMethode.LoadFile(path);
      }
    }

    private void rtbBF1_01_SystemAufbau_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "01_M3DS_Aufbau_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "01_M3DS_Aufbau_fr.rtf");
        else path = Path.Combine(path, "01_M3DS_Aufbau_de.rtf");
        rtbBF1_01_SystemAufbau.LoadFile(path);
      }
    }

    private void rtbBE1_01_SystemAufbau_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        // This right-side variant loads the Aufbau_rechts files into the BE text box.
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "01_M3DS_Aufbau_rechts_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "01_M3DS_Aufbau_rechts_fr.rtf");
        else path = Path.Combine(path, "01_M3DS_Aufbau_rechts_de.rtf");
        rtbBE1_01_SystemAufbau.LoadFile(path);
      }
    }

    private void rtbBF1_02_ScanVorbereiten_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "03_M3DS_Vorbereitung_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "03_M3DS_Vorbereitung_fr.rtf");
        else path = Path.Combine(path, "03_M3DS_Vorbereitung_de.rtf");
        rtbBF1_02_ScanVorbereiten.LoadFile(path);
      }
    }

    private void rtbBF1_03_ReferenzErmitteln_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "04_M3DS_ReferenzenErmitteln_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "04_M3DS_ReferenzenErmitteln_fr.rtf");
        else path = Path.Combine(path, "04_M3DS_ReferenzenErmitteln_de.rtf");
        rtbBF1_03_ReferenzenErmitteln.LoadFile(path);
      }
    }

    private void rtbBF1_04_SnapshotModus_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "05_M3DS_SnapshotMethode_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "05_M3DS_SnapshotMethode_fr.rtf");
        else path = Path.Combine(path, "05_M3DS_SnapshotMethode_de.rtf");
        rtbBF1_04_SnapshotModus.LoadFile(path);
      }
    }

    private void rtbBF1_05_SnapshotAutomatisch_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "06_M3DS_SnapshotAutomatisch_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "06_M3DS_SnapshotAutomatisch_fr.rtf");
        else path = Path.Combine(path, "06_M3DS_SnapshotAutomatisch_de.rtf");
        rtbBF1_05_SnapshotAutomatisch.LoadFile(path);
      }
    }

    private void rtbBF1_06_Auswertung_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "07_M3DS_Auswertung_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "07_M3DS_Auswertung_fr.rtf");
        else path = Path.Combine(path, "07_M3DS_Auswertung_de.rtf");
        rtbBF1_06_Auswertung.LoadFile(path);
      }
    }

    private void rtbBF1_07_WeiteresVorgehen_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ( DAT.A.Develop )
      {
        String path = Path.Combine(Application.StartupPath, "RalraTianingTexte");
        if ( DAT.A.Sprache.Equals("GB") ) path = Path.Combine(path, "08_M3DS_Abschluss_en.rtf");
        else if ( DAT.A.Sprache.Equals("F") ) path = Path.Combine(path, "08_M3DS_Abschluss_fr.rtf");
        else path = Path.Combine(path, "08_M3DS_Abschluss_de.rtf");
        rtbBF1_07_WeiteresVorgehen.LoadFile(path);
      }
    } 
    #endregion
    /// <summary>
    /// Index 0 selects green, and any other index, including -1 with nothing selected, selects red.
    /// The colour drives both the masking and the contour search in KonturErstellenEinzelbilder.
    /// </summary>
    private void cmb1_03_LaserFarbe_SelectedIndexChanged(object sender, EventArgs e)
    {
      if ( cmb1_03_LaserFarbe.SelectedIndex == 0 )
        DAT.A.M3DCABprojekt[0].LaserFarbe = Color.Green;
      else
        DAT.A.M3DCABprojekt[0].LaserFarbe = Color.Red;
    }
  }
}
