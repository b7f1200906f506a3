/*
 * Places the geometry input fields of the milling tool form and picks the tool picture from the
 * tool type, shank type and corner-radius type held in myMillTool.myMillToolGeo. The handlers for
 * the shank combo box and the three end-shape radio buttons write the user's choice into that
 * shared model object. They then hide or show the dependent input groups and call
 * FraeserBildAktualisieren_FelderPositionieren. That method reads only the model, so each handler
 * must update the model before calling it. Visibility is mostly owned by the handlers, while
 * coordinates and the picture are owned by the positioning method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using INI_FILE_HANDLING;

namespace MISC
{
    public partial class frmMillGeoMoWo : System.Windows.Forms.Form
    {
        #region Methoden

        #region ' ------------------------------------------------------------------- KONTROLLE DER FRAESERGEOMETRIE-EINGABE

        #region 'Positionieren der Felder

        /// <summary>
        /// Rebuilds the layout for the current model state. It chooses a branch on Fraesertyp (0 to
        /// 11), then on Schaftart (0 straight, 1 stepped), and for Fraesertyp 4 to 7 also on
        /// EckradiusTyp. It passes ResNccad.Allgemein.GetImageToolMill an argument from 1 to 35 and
        /// moves each text box, caption label and unit label to fixed pixel coordinates. It never
        /// hides a control, and only some corner-radius branches show one. Any control a branch
        /// does not touch keeps its previous location and visibility. Example: Fraesertyp 7,
        /// Schaftart 1, EckradiusTyp 1 loads picture 26.
        /// </summary>
        private void FraeserBildAktualisieren_FelderPositionieren()
        {

            // Fraesertyp values outside 0 to 11 match no branch, so the picture and all locations
            // stay as they were. The same happens for Fraesertyp 11 with a Schaftart other than 0
            // or 1.
            if (myMillTool.myMillToolGeo.Fraesertyp == 0)
            {
                // 1 - Schaftfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Each input is a triple: the text box, its caption label and its unit label. In
                // the bottom row the caption sits 26 px under the text box (402 to 428) and the
                // unit 45 px under it (447), with slightly different x offsets.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                // The right-hand column uses x 371 or 372 for the text box, 432 for the caption
                // and 513 or 542 for the unit. Rows used across the tool types are 217, 256, 276,
                // 296, 316, 339 and 379, and 379 is the lowest.
                this.txtDurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit2.Location = new System.Drawing.Point(513, 382);

                // If Schaftart is neither 0 nor 1, the picture is not replaced and only the moves
                // above take effect.
                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(1);

                    // With a straight shank the shank length takes the middle bottom slot at x 86,
                    // directly left of the cutting length at x 156.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);

                    this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                    this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                    this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(2);

                    // With a stepped shank the shank length shifts to the leftmost slot at x 22,
                    // which frees x 86 for the shoulder length. The bottom row then reads 22, 86,
                    // 156 from left to right.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    // The shank diameter goes in the topmost right-column row, 217. Its unit label
                    // uses x 542 instead of 513, like the other diameter-style fields in this
                    // method except the plain diameter.
                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    // Row 296 holds this field for tool types 0, 1, 2, 5, 6 and 10. Types 3, 7, 8
                    // and 9 place it at 339, 316, 316 and 276, because other fields of those types
                    // use 296.
                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 298);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 1)
            {
                // 2 - Konischer Schaftfräser

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 379);
                // Tool type 1 uses the same coordinates as type 0 and differs only in the pictures
                // it loads, 3 for a straight shank and 4 for a stepped one.
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit2.Location = new System.Drawing.Point(513, 382);

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(3);

                    // Straight shank for type 1: shank length in the middle slot, picture 3 loaded
                    // just above.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(4);

                    // Stepped shank for type 1 repeats the stepped layout of type 0 with picture
                    // 4.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 298);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 2)
            {
                // 3 - Eckenradiusfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // For type 2 the diameter moves up from row 379 to 339, so the corner radius can
                // take the bottom row 379.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 339);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 342);
                this.lblUnit2.Location = new System.Drawing.Point(513, 342);

                // The corner radius is only moved here and never made visible. Whether it shows
                // for type 2 depends on EckradiusTypCheckedChanged, which shows it only while the
                // rounded radio button is checked.
                this.txtEckradius.Location = new System.Drawing.Point(371, 379);
                this.lblEckradius.Location = new System.Drawing.Point(432, 382);
                this.lblUnit12.Location = new System.Drawing.Point(513, 382);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(5);

                    // Straight shank for type 2 loads picture 5; stepped loads picture 6.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(6);

                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 298);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 3)
            {
                // 4 - Ringfräser

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 378);
                // For type 3 the diameter text box is at y 378 while its caption and unit are at
                // 376, so here the labels sit above the box's top edge rather than below it.
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 376);
                this.lblUnit2.Location = new System.Drawing.Point(513, 376);

                // The outer diameter takes row 296 with its unit at x 542. For a stepped shank
                // this pushes the field moved at 206 down to 339.
                this.txtAeussererDurchmesser.Location = new System.Drawing.Point(371, 296);
                this.lblAeussererDurchmesser.Location = new System.Drawing.Point(432, 298);
                this.lblUnit13.Location = new System.Drawing.Point(542, 298);

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(7);

                    // Straight shank for type 3 loads picture 7; stepped loads picture 8.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(8);

                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    // Row 339 is used because row 296 already holds the outer diameter of this
                    // tool type.
                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 339);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 342);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 342);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 4)
            {
                // 5 - Schwalbenschwanzfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(86, 402);
                // Tool type 4 puts the cutting length in the middle slot x 86 and never moves the
                // shank length, shoulder length or shank diameter. Those keep whatever positions
                // they were last given, and Schaftart does not change the picture here.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(79, 428);
                this.lblUnit10.Location = new System.Drawing.Point(97, 447);

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit2.Location = new System.Drawing.Point(513, 382);

                // This field is placed at 296 for type 4 whatever the shank type, although
                // cboSchaftart_SelectedIndexChanged shows it only for a stepped shank.
                this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                this.lblUnit9.Location = new System.Drawing.Point(513, 298);

                // The picture for type 4 depends only on EckradiusTyp: 0 gives 9, 1 gives 10 and 2
                // gives 11. Other values leave the previous picture.
                if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                {
                    // -> Flachstirn
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(9);
                }
                else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                {
                    // -> Eckenradius
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(10);

                    // Unlike types 2, 8 and 9, this branch shows the corner radius itself. This
                    // matches EckradiusTypCheckedChanged, which also shows it for combo index 4
                    // when the rounded button is checked.
                    this.lblEckradius.Visible = true;
                    this.txtEckradius.Visible = true;
                    this.lblUnit12.Visible = true;

                    // Row 339 sits between the cone or shoulder row 296 and the diameter row 379,
                    // so the three right-column fields of type 4 do not overlap.
                    this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                    this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                    this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                }
                else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                {
                    // -> Vollrundstirn
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(11);

                }
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 5)
            {
                // 6 - Winkelfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Tool type 5 uses the standard bottom row, with the cutting length at 156 and the
                // diameter at right-column row 379.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit2.Location = new System.Drawing.Point(513, 382);

                // The cone angle takes the top right-column row 256. Tool types 5, 6 and 7 place
                // it identically.
                this.txtKegelwinkel.Location = new System.Drawing.Point(371, 256);
                this.lblKegelwinkel.Location = new System.Drawing.Point(432, 258);
                this.lblUnit8.Location = new System.Drawing.Point(513, 258);

                // For type 5 the picture depends on both Schaftart and EckradiusTyp: 12 to 14 for
                // a straight shank and 15 to 17 for a stepped one, in EckradiusTyp order 0, 1, 2.
                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);

                    // If EckradiusTyp is not 0, 1 or 2, the straight-shank branch moves the shank
                    // length but leaves the previous picture.
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {
                        // -> Flachstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(12);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        // -> Eckenradius
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(13);

                        // The straight-shank rounded case shows the corner radius group here, as
                        // well as moving it to row 339.
                        this.lblEckradius.Visible = true;
                        this.txtEckradius.Visible = true;
                        this.lblUnit12.Visible = true;

                        this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                        this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                        this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {
                        // -> Vollrundstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(14);

                    }

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    // The stepped layout of type 5 matches types 0 to 2: shank length at 22,
                    // shoulder at 86, shank diameter at row 217 and the field at row 296.
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 298);

                    // Stepped type 5 loads pictures 15, 16 or 17 from EckradiusTyp.
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {
                        // -> Flachstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(15);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        // -> Eckenradius
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(16);

                        // In the stepped rounded case the corner radius is only moved, not shown.
                        // Its visibility then comes from EckradiusTypCheckedChanged, which the
                        // shank combo handler does not touch.
                        this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                        this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                        this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {
                        // -> Vollrundstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(17);

                    }
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 6)
            {
                // 7 - Halbkreisfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Tool type 6 uses the same bottom row and right-column rows 256 and 379 as type
                // 5.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit2.Location = new System.Drawing.Point(513, 382);

                // The cone angle is placed for type 6 as well, at row 256.
                this.txtKegelwinkel.Location = new System.Drawing.Point(371, 256);
                this.lblKegelwinkel.Location = new System.Drawing.Point(432, 258);
                this.lblUnit8.Location = new System.Drawing.Point(513, 258);

                // Type 6 handles only EckradiusTyp 0 and 1. With the full-round end (2) no picture
                // is loaded, so the one from the previous call remains.
                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);

                    // Straight shank for type 6: EckradiusTyp 0 gives picture 18 and 1 gives
                    // picture 19.
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {
                        // -> Flachstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(18);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        // -> Eckenradius
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(19);

                        // As in type 5, only the straight-shank rounded branch shows the corner
                        // radius directly.
                        this.lblEckradius.Visible = true;
                        this.txtEckradius.Visible = true;
                        this.lblUnit12.Visible = true;

                        this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                        this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                        this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                    }
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    // Stepped type 6 uses the standard stepped layout with the field at row 296.
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 298);

                    // Stepped type 6: EckradiusTyp 0 gives picture 20 and 1 gives picture 21, and
                    // any other value keeps the old picture.
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {
                        // -> Flachstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(20);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        // -> Eckenradius
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(21);

                        // Only moved here. Visibility is whatever the last radio-button handler
                        // call left.
                        this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                        this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                        this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                    }
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 7)
            {
                // 8 - Kegelfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Tool type 7 starts from the same three fields as types 5 and 6, then adds the
                // outer diameter below.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit2.Location = new System.Drawing.Point(513, 382);

                this.txtKegelwinkel.Location = new System.Drawing.Point(371, 256);
                this.lblKegelwinkel.Location = new System.Drawing.Point(432, 258);
                this.lblUnit8.Location = new System.Drawing.Point(513, 258);

                // The cone cutter has the most right-column fields. Cone angle, outer diameter,
                // corner radius and diameter fill rows 256, 296, 339 and 379, so the stepped-shank
                // shoulder length moves down to row 316.
                this.txtAeussererDurchmesser.Location = new System.Drawing.Point(371, 296);
                // Placing the outer diameter at row 296 leaves no free row between 256 and 339
                // except 316, which the stepped branch uses at 497.
                this.lblAeussererDurchmesser.Location = new System.Drawing.Point(432, 298);
                this.lblUnit13.Location = new System.Drawing.Point(542, 298);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    // Straight shank for type 7: EckradiusTyp 0, 1 and 2 load pictures 22, 23 and
                    // 24.
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);

                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {
                        // -> Flachstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(22);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        // -> Eckenradius
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(23);

                        // The straight-shank rounded case of type 7 shows the corner radius
                        // itself.
                        this.lblEckradius.Visible = true;
                        this.txtEckradius.Visible = true;
                        this.lblUnit12.Visible = true;

                        this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                        this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                        this.lblUnit12.Location = new System.Drawing.Point(513, 342);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {
                        // -> Vollrundstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(24);

                    }
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    // Stepped shank for type 7: shank length at 22, shoulder at 86, shank diameter
                    // at row 217.
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    // At y 316 this text box is 20 px below the outer diameter at 296 and 23 px
                    // above the corner radius at 339, tighter than the roughly 40 px spacing of
                    // the other rows.
                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 316);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 318);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 318);

                    // Stepped type 7: EckradiusTyp 0, 1 and 2 load pictures 25, 26 and 27.
                    if (myMillTool.myMillToolGeo.EckradiusTyp == 0)
                    {
                        // -> Flachstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(25);
                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 1)
                    {
                        // -> Eckenradius
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(26);

                        this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                        this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                        this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                    }
                    else if (myMillTool.myMillToolGeo.EckradiusTyp == 2)
                    {
                        // -> Vollrundstirn
                        this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(27);

                    }
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 8)
            {
                // 9 - Kugelfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Tool type 8 fills all four right-column rows 256, 296, 339 and 379 with its own
                // fields. The plain diameter field is not moved for this type.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                // The maximum diameter takes the bottom row 379 with its unit at x 542.
                this.txtMaximalerDurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblMaximalerDurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit15.Location = new System.Drawing.Point(542, 382);

                // The corner radius is placed at 339 regardless of EckradiusTyp. It shows only if
                // the handler found combo index 8 with the rounded button checked.
                this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                // The upper diameter at row 256 and the profile radius at row 296 complete the
                // four-field column of type 8.
                this.txtObererDurchmesser.Location = new System.Drawing.Point(371, 256);
                this.lblObererDurchmesser.Location = new System.Drawing.Point(432, 258);
                this.lblUnit14.Location = new System.Drawing.Point(513, 258);

                this.txtProfilradius.Location = new System.Drawing.Point(371, 296);
                this.lblProfilradius.Location = new System.Drawing.Point(432, 298);
                this.lblUnit16.Location = new System.Drawing.Point(513, 298);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(28);

                    // Straight shank for type 8 loads picture 28; stepped loads picture 29.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(29);

                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    // Row 316 is used because rows 296 and 339 already hold the profile radius and
                    // corner radius of type 8.
                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 316);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 318);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 318);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 9)
            {
                // 10 - Formfräser

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Tool type 9 stacks its right column as diameter 256, end-face radius 296, corner
                // radius 339 and flat-area diameter 379.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                this.txtEckradius.Location = new System.Drawing.Point(371, 339);
                this.lblEckradius.Location = new System.Drawing.Point(432, 342);
                this.lblUnit12.Location = new System.Drawing.Point(513, 342);

                // The diameter moves to the top row 256 here, unlike most types, which put it at
                // 379.
                this.txtDurchmesser.Location = new System.Drawing.Point(371, 256);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 258);
                this.lblUnit2.Location = new System.Drawing.Point(513, 258);

                this.txtStirnseitenradius.Location = new System.Drawing.Point(371, 296);
                this.lblStirnseitenradius.Location = new System.Drawing.Point(432, 298);
                this.lblUnit4.Location = new System.Drawing.Point(513, 298);

                // The flat-area diameter uses unit x 542, like the other wide-unit fields.
                this.txtFlachbereichdurchmesser.Location = new System.Drawing.Point(371, 379);
                this.lblFlachbereichdurchmesser.Location = new System.Drawing.Point(432, 382);
                this.lblUnit3.Location = new System.Drawing.Point(542, 382);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(30);

                    // Straight shank for type 9 loads picture 30; stepped loads picture 31.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);

                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(31);

                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    // Row 276 falls between the diameter at 256 and the end-face radius at 296,
                    // the only use of that row in this method.
                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 276);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 278);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 278);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 10)
            {
                // 11 - Spitzsenker

                this.txtSchneidenlaenge.Location = new System.Drawing.Point(156, 402);
                // Tool type 10 uses only two right-column fields: the diameter at the top row 256
                // and the point angle at the bottom row 379.
                this.lblSchneidenlaenge.Location = new System.Drawing.Point(153, 428);
                this.lblUnit10.Location = new System.Drawing.Point(179, 447);

                this.txtDurchmesser.Location = new System.Drawing.Point(371, 256);
                this.lblDurchmesser.Location = new System.Drawing.Point(432, 258);
                this.lblUnit2.Location = new System.Drawing.Point(513, 258);

                // The point angle takes the bottom row that most other types give to the diameter.
                this.txtSpitzenwinkel.Location = new System.Drawing.Point(371, 379);
                this.lblSpitzenwinkel.Location = new System.Drawing.Point(432, 382);
                this.lblUnit5.Location = new System.Drawing.Point(513, 382);

                if (myMillTool.myMillToolGeo.Schaftart == 0)
                {
                    // -> gerader Schaft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(32);

                    // Straight shank for type 10 loads picture 32; stepped loads picture 33.
                    this.txtSchaftlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(97, 447);
                }
                else if (myMillTool.myMillToolGeo.Schaftart == 1)
                {
                    // -> gestuft
                    this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(33);

                    this.txtSchaftlaenge.Location = new System.Drawing.Point(22, 402);
                    this.lblSchaftlaenge.Location = new System.Drawing.Point(8, 428);
                    this.lblUnit7.Location = new System.Drawing.Point(33, 447);

                    this.txtSchulterlaenge.Location = new System.Drawing.Point(86, 402);
                    this.lblSchulterlaenge.Location = new System.Drawing.Point(79, 428);
                    this.lblUnit11.Location = new System.Drawing.Point(97, 447);

                    this.txtSchaftdurchmesser.Location = new System.Drawing.Point(372, 217);
                    this.lblSchaftdurchmesser.Location = new System.Drawing.Point(432, 220);
                    this.lblUnit1.Location = new System.Drawing.Point(542, 220);

                    // Row 296 is free for type 10, so the stepped field uses it as in types 0 to
                    // 2.
                    this.txtAchsellaenge.Location = new System.Drawing.Point(371, 296);
                    this.lblAchsellaenge.Location = new System.Drawing.Point(432, 298);
                    this.lblUnit9.Location = new System.Drawing.Point(513, 298);
                }

            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 11 && myMillTool.myMillToolGeo.Schaftart == 0)
            {
                // 12 - Gewindebohrer
                this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(34);
            }
            else if (myMillTool.myMillToolGeo.Fraesertyp == 11 && myMillTool.myMillToolGeo.Schaftart == 1)
            {
                // 12 - Gewindebohrer
                this.picToolMill.Image = ResNccad.Allgemein.GetImageToolMill(35);
            }
        }
        #endregion

        #region ' -------------------- ereignisbasierte Prozesse


        /// <summary>
        /// Handles a change of shank type. It hides the three stepped-shank input groups, writes
        /// the selected index into Schaftart, shows the groups again for index 1, and finally
        /// re-lays the form from the updated model.
        /// </summary>
        private void cboSchaftart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hiding everything first means any index other than 1 ends with these groups hidden.
            // This includes -1, when the combo has no selection, in which case Schaftart keeps its
            // old value.
            this.lblSchaftdurchmesser.Visible = false;
            this.txtSchaftdurchmesser.Visible = false;
            this.lblUnit1.Visible = false;

            this.lblSchulterlaenge.Visible = false;
            this.txtSchulterlaenge.Visible = false;
            this.lblUnit11.Visible = false;

            this.lblAchsellaenge.Visible = false;
            this.txtAchsellaenge.Visible = false;
            this.lblUnit9.Visible = false;

            // Only indices 0 and 1 are mapped. Schaftart stays unchanged for any other index, so
            // the layout call then uses the previous shank type.
            if (cboSchaftart.SelectedIndex == 0)
            {
                // The model must be written before the positioning call at the end, because that
                // method reads Schaftart rather than the combo box.
                myMillTool.myMillToolGeo.Schaftart = 0;

                //' gerader Schaft
                this.lblSchaftdurchmesser.Visible = false;
                // Index 0 repeats the hide above, so a straight shank always ends with the shank
                // diameter, shoulder length and third stepped group hidden.
                this.txtSchaftdurchmesser.Visible = false;
                this.lblUnit1.Visible = false;

                this.lblSchulterlaenge.Visible = false;
                this.txtSchulterlaenge.Visible = false;
                this.lblUnit11.Visible = false;

                this.lblAchsellaenge.Visible = false;
                this.txtAchsellaenge.Visible = false;
                this.lblUnit9.Visible = false;
            }
            else if (cboSchaftart.SelectedIndex == 1)
            {
                // 1 - gestuft

                myMillTool.myMillToolGeo.Schaftart = 1;

                // Index 1 makes the stepped groups visible. Their coordinates are set afterwards
                // by FraeserBildAktualisieren_FelderPositionieren, whose stepped branches place
                // all three groups except for tool type 4.
                this.lblSchaftdurchmesser.Visible = true;
                this.txtSchaftdurchmesser.Visible = true;
                this.lblUnit1.Visible = true;

                this.lblSchulterlaenge.Visible = true;
                this.txtSchulterlaenge.Visible = true;
                this.lblUnit11.Visible = true;

                this.lblAchsellaenge.Visible = true;
                this.txtAchsellaenge.Visible = true;
                this.lblUnit9.Visible = true;
            }

            // 'Fräserbild aktualisieren
            FraeserBildAktualisieren_FelderPositionieren();

        }



        /// <summary>
        /// WinForms raises CheckedChanged on both the button being checked and the one being
        /// unchecked. Switching end shape can therefore call the shared helper twice.
        /// </summary>
        private void rbtnFlach_CheckedChanged(object sender, EventArgs e)
        {
            EckradiusTypCheckedChanged();
        }


        /// <summary>
        /// Shared by the three end-shape radio buttons. It hides the corner-radius group, maps the
        /// checked button to EckradiusTyp 0, 1 or 2, re-shows the group for the rounded shape on
        /// suitable tool types, and then re-lays the form. It reads the buttons rather than the
        /// sender, so the last call after a switch reflects the button that ends up checked.
        /// </summary>
        private void EckradiusTypCheckedChanged()
        {
            // Hiding first means the corner radius stays hidden for flat and full-round ends. The
            // positioning call only re-shows it in specific rounded branches.
            this.lblEckradius.Visible = false;
            this.txtEckradius.Visible = false;
            this.lblUnit12.Visible = false;

            // If no radio button is checked, EckradiusTyp keeps its previous value and only the
            // hide and re-layout happen.
            if (rbtnFlach.Checked)
            {
                myMillTool.myMillToolGeo.EckradiusTyp = 0;
            }
            else if (rbtnGerundet.Checked)
            {
                myMillTool.myMillToolGeo.EckradiusTyp = 1;
                // This test uses the combo's SelectedIndex, not the model's Fraesertyp, and the
                // non-short-circuit | evaluates every comparison. Indices 2 and 4 to 9 show the
                // field. Index 3, for example, leaves it hidden, while index 7 shows it.
                if (cboFraesertyp.SelectedIndex == 2 | cboFraesertyp.SelectedIndex == 4 | cboFraesertyp.SelectedIndex == 5 | cboFraesertyp.SelectedIndex == 6 | cboFraesertyp.SelectedIndex == 7 | cboFraesertyp.SelectedIndex == 8 | cboFraesertyp.SelectedIndex == 9)
                {
                    this.lblEckradius.Visible = true;
                    this.txtEckradius.Visible = true;
                    this.lblUnit12.Visible = true;
                }
            }
            else if (rbtnKugel.Checked)
            {
                // The full-round end leaves the corner radius hidden; tool types 4, 5 and 7 switch
                // to their third picture for it.
                myMillTool.myMillToolGeo.EckradiusTyp = 2;
            }

            // Fräserbild aktualisieren
            FraeserBildAktualisieren_FelderPositionieren();
        }


        /// <summary>
        /// Same helper as the flat button, so all three buttons stay consistent whichever one
        /// fires.
        /// </summary>
        private void rbtnGerundet_CheckedChanged(object sender, EventArgs e)
        {
            EckradiusTypCheckedChanged();
        }


        /// <summary>
        /// Same helper as the other two end-shape buttons.
        /// </summary>
        private void rbtnKugel_CheckedChanged(object sender, EventArgs e)
        {
            EckradiusTypCheckedChanged();
        }
        #endregion

        #endregion

        #endregion

    }
}
