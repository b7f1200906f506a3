/*
 * Fills a read-only file-info dialog from the current file entry, A.File_Data[A.FileNr]. The
 * caller passes a row count to the constructor, and the dialog shows it in place of
 * CAD_Daten_Count when the file's Betriebsmode is 7, 8 or 9. On Load, SetzeTexte first sets the
 * localized captions, then the part count, creator and last-editor details are filled in. After
 * that, the group boxes, the OK button and the form are resized from the positions of the controls
 * that stay shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAT;
using Sprache_nccad;

namespace nccad
{
    public partial class frmDateiInfo
    {

        /// <summary>
        /// Row count from the caller; it is read only in Betriebsmode 7, 8 or 9.
        /// </summary>
        private int myAnzahlZeilen = 0;

        public frmDateiInfo(int AnzahlZeilen)
        {
            myAnzahlZeilen = AnzahlZeilen;

            InitializeComponent();

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDateiInfo_Load(object sender, EventArgs e)
        {
            string ErstelltDatum = "";
            // Runs first so the localized captions replace the designer texts before any values
            // are filled in.
            SetzeTexte();
            if (A.File_Data[A.FileNr].Betriebsmode == 7 || A.File_Data[A.FileNr].Betriebsmode == 8 || A.File_Data[A.FileNr].Betriebsmode == 9)
            {
                lblAnzahlTeile.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", myAnzahlZeilen);
            }
            else
            {
                lblAnzahlTeile.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", A.File_Data[A.FileNr].CAD_Daten_Count);
            }

            ErstelltDatum = A.File_Data[A.FileNr].FirstFileUserInfo.FileSaveDate.ToString();
            // A save date whose string equals this text, the default DateTime written
            // day.month.year, counts as no recorded save, so the creator value fields are hidden.
            // The rtb Text then stays "" from the designer.
            if (ErstelltDatum.Equals("01.01.0001 00:00:00"))
            {
                lblBearbeiterErstellt.Visible = false;
                lblDatumErstellt.Visible = false;
                rtbKommentarErstellt.Visible = false;
            }
            else
            {
                lblBearbeiterErstellt.Visible = true;
                lblDatumErstellt.Visible = true;
                rtbKommentarErstellt.Visible = true;
                lblBearbeiterErstellt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", A.File_Data[A.FileNr].FirstFileUserInfo.UserName);
                lblDatumErstellt.Text = A.File_Data[A.FileNr].FirstFileUserInfo.FileSaveDate.ToString();
                rtbKommentarErstellt.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", A.File_Data[A.FileNr].FirstFileUserInfo.Comment);
            }

            // The same default-date test is applied to the last save, and it controls the fields
            // in the "changed" group.
            ErstelltDatum = A.File_Data[A.FileNr].LastFileUserInfo.FileSaveDate.ToString();
            if (ErstelltDatum.Equals("01.01.0001 00:00:00"))
            {
                lblBearbeiterGeaendert.Visible = false;
                lblDatumGeaendert.Visible = false;
                rtbKommentarGeaendert.Visible = false;
            }
            else
            {
                lblBearbeiterGeaendert.Visible = true;
                lblDatumGeaendert.Visible = true;
                rtbKommentarGeaendert.Visible = true;
                lblBearbeiterGeaendert.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", A.File_Data[A.FileNr].LastFileUserInfo.UserName);
                lblDatumGeaendert.Text = A.File_Data[A.FileNr].LastFileUserInfo.FileSaveDate.ToString();
                rtbKommentarGeaendert.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0}", A.File_Data[A.FileNr].LastFileUserInfo.Comment);
            }

            if (A.File_Data[A.FileNr].Betriebsmode == 7 || A.File_Data[A.FileNr].Betriebsmode == 8 || A.File_Data[A.FileNr].Betriebsmode == 9)
            {
                gbxGeaendert.Visible = false;
                // The box ends 12 px below the date label. With the designer's values the creator
                // box is 57 + 15 + 12 = 84 px high, and the outer box is 56 + 84 + 12 = 152 px.
                gbxErstellt.Height = (lblDatumErstellt.Location.Y + lblDatumErstellt.Height) + 12;
                gbxDateiInformation.Height = (gbxErstellt.Location.Y + gbxErstellt.Height) + 12;
                rtbKommentarErstellt.Visible = false;  //Bei einem asm Files macht das keinen Sinn, da diese Informationen nicht zur Verfügung stehen
                lblKommentarErstellt1.Visible = false;
            }
            else 
            {
                gbxGeaendert.Visible = true;
                // Here the creator box reaches below its comment box, 87 + 60 + 12 = 159 px. The
                // outer box ends below the changed group at 218 + 156 + 12 = 386 px.
                gbxErstellt.Height = (rtbKommentarErstellt.Location.Y + rtbKommentarErstellt.Height) + 12;
                gbxDateiInformation.Height = (gbxGeaendert.Location.Y + gbxGeaendert.Height) + 12;

                // This overrides the visibility set earlier, so an empty comment box stays hidden
                // even when a save date is present.
                if (rtbKommentarErstellt.Text.Length > 0)
                {
                    rtbKommentarErstellt.Visible = true;
                }
                else
                {
                    rtbKommentarErstellt.Visible = false;
                }
                if (rtbKommentarGeaendert.Text.Length > 0)
                {
                    rtbKommentarGeaendert.Visible = true;
                }
                else
                {
                    rtbKommentarGeaendert.Visible = false;
                }
            }
            

            // Must run after all height changes. With the 386 px outer box, the button Y is 12 +
            // 386 + 18 = 416 and the form height is 416 + 35 + 36 = 487. With the 152 px box they
            // are 182 and 253.
            btnOK.Location = new Point(btnOK.Location.X, (gbxDateiInformation.Location.Y + gbxDateiInformation.Height) + 18);
            Height = btnOK.Location.Y + btnOK.Height + 36;

        }

        /// <summary>
        /// Reads every caption from TexteNccad, keyed mostly by number and in one place by a string
        /// key. Modes 7, 8 and 9 use different keys for the count, creator and date labels.
        /// </summary>
        private void SetzeTexte()
        {
            // GetTextVar1 takes the application's product name as an extra argument, and the
            // result becomes the window title.
            Text = TexteNccad.GetTextVar1("4169", Application.ProductName);
            gbxDateiInformation.Text = TexteNccad.GetText(5224);
            if(A.File_Data[A.FileNr].Betriebsmode == 7 || A.File_Data[A.FileNr].Betriebsmode == 8 || A.File_Data[A.FileNr].Betriebsmode == 9)
            {
                lblAnzahlTeile1.Text = TexteNccad.GetText(4170);
                lblBearbeiterErstellt1.Text = TexteNccad.GetText(4171);
                lblDatumErstellt1.Text = TexteNccad.GetText(4172);
            }
            else
            {
                lblAnzahlTeile1.Text = TexteNccad.GetText(4174);
                lblBearbeiterErstellt1.Text = TexteNccad.GetText(4175);
                lblDatumErstellt1.Text = TexteNccad.GetText(4176);
            }
            gbxErstellt.Text = TexteNccad.GetText(4313);
            lblKommentarErstellt1.Text = TexteNccad.GetText(8595);
            gbxGeaendert.Text = TexteNccad.GetText("WH468");
            lblBearbeiterGeaender1.Text = TexteNccad.GetText(4177);
            lblDatumGeaendert1.Text = TexteNccad.GetText(4178);
            lblKommentarGeaendert1.Text = TexteNccad.GetText(8595);
            btnOK.Text = TexteNccad.GetText(3834);
        }
    }
}
