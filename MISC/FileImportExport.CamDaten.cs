/*
 * Reads parts of an XML project file into in-memory structures: workpiece dimensions with material
 * colour and number, and the CAM technology settings of one object; it also derives four rectangle
 * corners, a centre and an orientation flag from an older object record. Each Read method takes an
 * XmlReader whose caller has just met the section's start element, advances it with Read() until
 * the matching end tag, and sends each child element name, upper-cased with the invariant culture,
 * to a helper from INI_FILE_HANDLING.Xml. ReadWORKPIECE hands the material child to ReadMATERIAL
 * on the same reader, and ReadCAMDATA hands direction text to ReadDirMachining. A failed field
 * clears a bool result instead of stopping the loop, so the remaining fields are still read.
 * ReadCAMDATA also reads shared settings from DAT.A, which must be set up before it runs.
 */
using INI_FILE_HANDLING;
using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace MISC
{
    #region FileImportExport

    public partial class FileImportExport
    {
        #region CalcRectanglePointsFromLangloch

        /// <summary>
        /// Fills R in place from one old object record. X1/Y1 give the start point, X2/Y2 give
        /// length and width, and Winkel1/Winkel2 give two directions in radians. Fields of R that
        /// this method does not set keep the values the caller passed in, and that includes Flag_BP
        /// when no angle pair matches.
        /// </summary>
        private static void CalcRectanglePointsFromLangloch(ref Strukturen.RECHTECK R, OldNccadObjektTyp ZT)
        {
            double DeltaX1X3;
            double DeltaX2X3;
            double DeltaY1Y3;
            double DeltaY2Y3;

            // P1 is the start point. P2 is used only for its two components, which become length
            // and width, and is never treated as a position.
            Strukturen.PUNKT P1 = OldCadIntCoord2Punkt(ZT.X1, ZT.Y1);
            Strukturen.PUNKT P2 = OldCadIntCoord2Punkt(ZT.X2, ZT.Y2);

            R.Laenge = P2.X;
            R.Breite = P2.Y;
            // The two angles are taken over unchanged. Winkel1 sets the direction of the long side
            // and Winkel2 the direction of the short side, as the corner steps below show.
            R.Winkel1 = ZT.Winkel1;
            R.Winkel2 = ZT.Winkel2;
            // Keeps a degree copy of the long-side angle next to the radian value, e.g. Winkel1 =
            // π/2 gives GradWinkel = 90.
            R.GradWinkel = R.Winkel1 * 180 / Math.PI;

            // These offsets are the full length projected on the long-side direction, used to step
            // from one end of the long side to the other.
            DeltaX1X3 = (R.Laenge * Math.Cos(R.Winkel1));
            DeltaY1Y3 = (R.Laenge * Math.Sin(R.Winkel1));
            // Half the width projected on Winkel1. It moves the first corner back from the start
            // point along the long-side direction.
            DeltaX2X3 = (R.Breite / 2 * Math.Cos(R.Winkel1));
            DeltaY2Y3 = (R.Breite / 2 * Math.Sin(R.Winkel1));

            // The corners are built in the order P1, P3, P2, P4, so that order runs around the
            // outline. Worked example: start (0,0), Laenge 10, Breite 4, Winkel1 0, Winkel2 π/2
            // gives DeltaX2X3 = 2, so P1 = (-2,0).
            R.P1.X = P1.X - DeltaX2X3;
            R.P1.Y = P1.Y - DeltaY2Y3;
            // In the same example, DeltaX1X3 = 10 and DeltaY1Y3 = 0, so P3 = (8,0), the far end of
            // the long side.
            R.P3.X = R.P1.X + DeltaX1X3;
            R.P3.Y = R.P1.Y + DeltaY1Y3;
            // The full width is stepped along Winkel2 from P3. In the example this gives P2 ≈
            // (8,4), because cos(π/2) is only close to zero in double arithmetic.
            R.P2.X = R.P3.X + R.Breite * Math.Cos(R.Winkel2);
            R.P2.Y = R.P3.Y + R.Breite * Math.Sin(R.Winkel2);
            // P4 comes from P2 going back the full length, so P1–P3 and P4–P2 are parallel. In the
            // example P4 ≈ (-2,4).
            R.P4.X = R.P2.X - DeltaX1X3;
            R.P4.Y = R.P2.Y - DeltaY1Y3;
            // The centre is P1 plus half the length along Winkel1 plus half the width along
            // Winkel2. The example gives (3,2).
            R.Mittelpunkt.X = R.P1.X + (R.Laenge / 2) * Math.Cos(R.Winkel1) + (R.Breite / 2) * Math.Cos(R.Winkel2);
            R.Mittelpunkt.Y = R.P1.Y + (R.Laenge / 2) * Math.Sin(R.Winkel1) + (R.Breite / 2) * Math.Sin(R.Winkel2);

            // Uses exact double equality, so the flag is set only when the stored angles hold
            // exactly these values; values off by rounding fall through every branch. The four
            // matched pairs give 4, 2, 1 and 3. In the worked example, Winkel1 0 with Winkel2 π/2
            // gives 1.
            if (R.Winkel1 == 0 && R.Winkel2 == 4.71238898038469)
            {
                R.Flag_BP = 4;
            }
            else if (R.Winkel1 == Math.PI && R.Winkel2 == 4.71238898038469)
            {
                R.Flag_BP = 2;
            }
            else if (R.Winkel1 == 0 && R.Winkel2 == Math.PI / 2)
            {
                R.Flag_BP = 1;
            }
            else if (R.Winkel1 == Math.PI && R.Winkel2 == Math.PI / 2)
            {
                R.Flag_BP = 3;
            }
        }

        #endregion


        /// <summary>
        /// Reads the colour channels and material number of a material element into Werkstoff in
        /// place. It returns false if any field helper reported failure, but still goes on to the
        /// end of the element.
        /// </summary>
        private static bool ReadMATERIAL(XmlReader reader, ref Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen)
        {
            // AllesOk only ever changes from true to false, so one bad field makes the whole
            // result false. EndObjecttag is the only way to leave the loop before the stream ends.
            bool AllesOk = true;
            bool EndObjecttag = false;

            // Each pass advances one node. If the document ends before the material end tag,
            // Read() returns false and the fields read so far are kept.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Upper-casing with the invariant culture makes the tag match
                        // case-insensitive and independent of the user's culture, so "Red", "red"
                        // and "RED" all go to the same branch.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "RED":
                                // The four colour channels go through ReadElementWithAttribute.
                                // The material number below goes through
                                // ReadElementWithSimpleAttribute instead.
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Werkstoff.Farbe_R))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "GREEN":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Werkstoff.Farbe_G))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "BLUE":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Werkstoff.Farbe_B))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "ALPHA":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Werkstoff.Farbe_A))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "NUMBER":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref Werkstueckabmessungen.Werkstoff.Werkstoffnummer))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // The whole unknown subtree is passed over, so its end tag can never
                            // be taken for the 'material' end tag.
                            default:
                                // Suche alle uninteressanten Tags ab zum 'material'-Tag
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;

                    // Only the material end tag stops the loop. End tags of the known children
                    // pass through here without matching.
                    case XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "MATERIAL")
                        {
                            EndObjecttag = true;
                        }
                        break;

                    // Comments and plain whitespace between elements are ignored, and the loop
                    // moves on to the next node.
                    case XmlNodeType.Comment:
                    case XmlNodeType.Whitespace:
                        // einfach eine Zeile niedriger
                        break;

                    // Other node kinds, such as text or CDATA directly inside the material
                    // element, are passed over with Skip before the loop reads again.
                    default:
                        reader.Skip();
                        break;
                }

                // The exit test runs after the switch, so the end tag is consumed and the caller's
                // next Read() starts after the material element.
                if (EndObjecttag == true)
                {
                    break;
                }
            }

            return AllesOk;
        }



        /// <summary>
        /// Reads the workpiece bounding box, diameters, lengths, clamping flag and material into
        /// Werkstueckabmessungen in place. Name is the tag that closes this section, so the caller
        /// sets which element name this reader stops at.
        /// </summary>
        private static bool ReadWORKPIECE(XmlReader reader, ref Strukturen.WERKSTUECKABMESSUNGEN Werkstueckabmessungen, string Name)
        {
            bool AllesOk = true;
            bool EndObjecttag = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Only elements named here change the structure. Any element that is
                        // absent leaves its field at the value the caller passed in.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "X_MIN":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.X_min))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "X_MAX":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.X_max))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "Y_MIN":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Y_min))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "Y_MAX":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Y_max))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "Z_MIN":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Z_min))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "Z_MAX":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Z_max))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "OUTERDIAMETER":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Da))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "INNERDIAMETER":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Di))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "LENGTH":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Length))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "CLAMPINGLENGTH":
                                if (!Xml.ReadElementWithAttribute(reader, ref Werkstueckabmessungen.Einspannlaenge))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // The clamping flag uses the simple-attribute helper, while the
                            // numeric dimensions above use the attribute helper.
                            case "OUTERCLAMPING":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref Werkstueckabmessungen.Aussenspannung))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // Nested reading on the same reader: ReadMATERIAL runs until the
                            // material end tag, so this loop then goes on with the next sibling of
                            // the material element. A false result from it also makes this method
                            // return false.
                            case "MATERIAL":
                                if (!ReadMATERIAL(reader, ref Werkstueckabmessungen))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // Closing a subtree reader leaves the outer reader on the end tag of
                            // the skipped element, so unknown children, however deep, cannot end
                            // this loop early.
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        // The end-tag test compares both names upper-cased with the invariant
                        // culture, so the Name argument may be given in any letter case.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            EndObjecttag = true;
                        }
                        break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.Whitespace:
                        // einfach eine Zeile niedriger
                        break;

                    // Text or other stray nodes inside the section are skipped without being
                    // stored.
                    default:
                        reader.Skip();
                        break;
                }

                if (EndObjecttag == true)
                {
                    break;
                }
            }

            // True only if every field helper and ReadMATERIAL succeeded. Unknown elements do not
            // make it false.
            return AllesOk;
        }



        /// <summary>
        /// Moves the reader through an STL technology section up to the end tag given by Name,
        /// passing over every child element as a whole subtree. It returns true in every case.
        /// </summary>
        private static bool ReadSTL_CAMDATA_OBSOLET(XmlReader reader, string Name, ref Strukturen.STL_TECHNOLOGIE T)
        {
            bool AllesOk = true;
            bool EndObjecttag = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            default:
                                // No element name has a branch, so each child goes to this default
                                // and its whole subtree is consumed.
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            EndObjecttag = true;
                        }
                        break;

                    case XmlNodeType.Whitespace:
                        // einfach eine Zeile niedriger
                        break;

                    default:
                        reader.Skip();
                        break;
                }

                if (EndObjecttag == true)
                {
                    break;
                }
            }

            // AllesOk is never set to false in this method.
            return AllesOk;
        }



        /// <summary>
        /// Reads the technology settings of one object into T in place. It stops at the end tag
        /// given by Name and raises AnzahlGruppenErreicht when the group number goes above the
        /// per-level limit in DAT.A. Fields without a matching element keep their incoming values,
        /// except the five reset just below.
        /// </summary>
        private static bool ReadCAMDATA(XmlReader reader, string Name, ref Strukturen.TECHNOLOGIE T, ref bool AnzahlGruppenErreicht)
        {
            bool AllesOk = true;
            bool EndObjecttag = false;

            // These five fields are set to 255 before reading, so a file without the matching
            // elements leaves them at 255 and not at whatever T held before.
            T.DosRelVor = 255;
            T.DINvorherGeschl = T.DINvorherOffen = T.DINnachherGeschl = T.DINnachherOffen = 255;

            // The loop uses the same pattern as the other readers: advance, dispatch by
            // upper-cased name, and leave after the closing tag has been seen.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            // A failed read still runs the checks below on whatever T.Group holds
                            // afterwards.
                            case "GROUP":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Group))
                                {
                                    AllesOk = false;
                                }
                                // Group 0 clears the group name, so a file that puts an object in
                                // no group discards any name T carried in.
                                if (T.Group == 0)
                                {
                                    T.GroupName = "";
                                }
                                // This only ever sets the flag to true. The caller must give it an
                                // initial false, and it stays true once any group over the limit
                                // has been read. For example, with a limit of 8, group 9 sets it
                                // and group 8 does not.
                                if (T.Group > DAT.A.MaxAnzahlGruppenProEbene)
                                {
                                    AnzahlGruppenErreicht = true;
                                }

                                break;

                            case "SPINDLETYPE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Bearbeitungseinheit))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "SPINDLERPM":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Spindeldrehzahl))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "VOLTAGE":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Spannung))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "TOOLNUMBER":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Werkzeugnummer))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "TOOLDIAMETER":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Werkzeugdurchmesser))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "TOOLDIAMETERCHAMBER":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.DurchmWerkzeugFase))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "FEED":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Vorschub))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "FEEDZAXIS":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.VorschubZ))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // The start depth is read only so that the element is consumed and its
                            // read result counts toward AllesOk.
                            case "STARTDEPTH":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Startwert))
                                {
                                    AllesOk = false;
                                }
                                // Whatever value the file holds, Startwert ends up 0 after this
                                // branch. For example, a file value of 2.5 is read and then
                                // overwritten with 0.
                                if (T.Startwert != 0)
                                {
                                    T.Startwert = 0;
                                }
                                break;

                            case "TOTALDEPTH":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Tiefe))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "INFEEDDEPTH":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Zustellung))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "FINISHING":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.mitSchlichtgang))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "OVERSIZE":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.SchlichtenAufmass))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // With NCCADVERSION below 2 the element is not read. The following
                            // loop passes step over its text and end tag without changing T, so
                            // the finishing speed keeps its incoming value.
                            case "RPMFINISHING":
                                if (DAT.A.NCCADVERSION >= 2)
                                {
                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.SpindeldrehzahlSchlichten))
                                    {
                                        AllesOk = false;
                                    }
                                }
                                break;

                            case "FEEDFINISHING":
                                if (DAT.A.NCCADVERSION >= 2)
                                {
                                    if (!Xml.ReadElementWithAttribute(reader, ref T.VorschubSchlichten))
                                    {
                                        AllesOk = false;
                                    }
                                }
                                break;

                            // Machining type and tool compensation are stored as numbers exactly
                            // as the file gives them. No range check is made here.
                            case "MACHININGINDEX":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.BearbeitungsTyp))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "TOOLCOMPENSATIONINDEX":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Bahnkorrektur))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "RELAYBEFORE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.RelaisVor))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "RELAYAFTERWARDS":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.RelaisNach))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // The four DIN fields and DosRelVor keep the 255 set above unless
                            // their own element is present.
                            case "DINBEFOREOPEN":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DINvorherOffen))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "DINBEFORECLOSE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DINvorherGeschl))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "DINAFTERWARDSOPEN":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DINnachherOffen))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "DINAFTERWARDSCLOSE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DINnachherGeschl))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "INTERGROUPORDERNR":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.InterGroupOrderNr))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // The direction is given as text and turned into an enum value by
                            // ReadDirMachining, which writes Bearbeitungsrichtung even when the
                            // text is not recognised.
                            case "DIRECTIONMACHINING":
                                if (!ReadDirMachining(reader, "DIRECTIONMACHINING", out T.Bearbeitungsrichtung))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "SAFETYDISTANCE":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.SichAbstand))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "SAFETYDISTANCEZ":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.SichAbstandZ))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "SHIFT":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Versatz))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "OVERLAPPINGFACTOR":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.FillULFaktor))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "ANGLE":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.FillWinkel))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "SKINTHICKNESS":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.SchlichtHoeheRadZustellung))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "GOBACKMEASURE":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Rueckstellmass))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "STOPMANOP":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.STOPHandb))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "PULSESPACING":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Pulsabstand))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "PULSEFUNCTIONACTIVE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.PulsfunktionAktiv))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "DEPTHCONTROLLING":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Tiefenregelung))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "POCKETWITHISLAND":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.TascheMitInseln))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "SHIFTZEROPOINT":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.ZNullpunktVersch))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "RPMUAXIS":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DrehzahlU_Schruppen))
                                {
                                    AllesOk = false;
                                }
                                // The finishing U-axis speed is copied from the roughing speed at
                                // the moment RPMUAXIS is read. This happens for file versions up
                                // to 802 or when NCCADVERSION is below 2. In such files, a later
                                // RPMUAXISFINISHING element can still overwrite the copy when
                                // NCCADVERSION is 2 or more. With NCCADVERSION 1 the copy always
                                // stands, because the finishing element is ignored.
                                if ((DAT.A.ActFileVersion <= 802) || (DAT.A.NCCADVERSION < 2))
                                {
                                    T.DrehzahlU_Schlichten = T.DrehzahlU_Schruppen;
                                }
                                break;

                            // Read only from NCCADVERSION 2 on, as with the other finishing
                            // values. With older settings this element leaves T unchanged.
                            case "RPMUAXISFINISHING":
                                if (DAT.A.NCCADVERSION >= 2)
                                {
                                    if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DrehzahlU_Schlichten))
                                    {
                                        AllesOk = false;
                                    }
                                }
                                break;

                            // ReadTurningDir receives the element name and writes DrehrichtungU
                            // through its out parameter.
                            case "TURNINGDIRECTIONU":
                                if (!ReadTurningDir(reader, "TURNINGDIRECTIONU", out T.DrehrichtungU))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "HELIX":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.HelixEintauchen))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "APPROACHLEAVE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.AnAbfahren))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "DRIVEINOVERLAPFACTOR":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.UeberlappFakEintauchen))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "WITHZEROPOINT":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.MitNullpunkt))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "ZEROPOINTNUMBER":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Nullpunktnummer))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "ANGLEU":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.WinkelU))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "FEEDUAXIS":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.VorschubU))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "ANGLEB":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.WinkelB))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "FEEDBAXIS":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.VorschubB))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "AXISSWAP":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Achsentausch))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // DosRelVor, preset to 255, is replaced only when this element is
                            // present.
                            case "DISPENSINGRELAYBEFORE":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DosRelVor))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "INTERVALTIMEON":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DosierZeit))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "INTERVALTIMEOFF":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.DWarteZeit))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "REDUCTIONVALUE":
                                if (!Xml.ReadElementWithAttribute(reader, ref T.Reduzierwert))
                                {
                                    AllesOk = false;
                                }
                                break;

                            case "DWELLTIME":
                                if (!Xml.ReadElementWithSimpleAttribute(reader, ref T.Verweilzeit))
                                {
                                    AllesOk = false;
                                }
                                break;

                            // Any element without a branch, including one from a newer file
                            // layout, is consumed whole and leaves T as it was.
                            default:
                                reader.ReadSubtree().Close();
                                break;
                        }
                        break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.EndElement:
                        // The section ends at the end tag named by the caller, matched
                        // case-insensitively. Any other end tag seen here is ignored.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            EndObjecttag = true;
                        }
                        break;

                    case XmlNodeType.Whitespace:
                        // einfach eine Zeile niedriger
                        break;

                    default:
                        // Stray nodes inside the section, such as text, are skipped before the
                        // next read.
                        reader.Skip();
                        break;
                }

                if (EndObjecttag == true)
                {
                    break;
                }
            }

            // True only if every field read attempted here succeeded. Elements that were ignored
            // or skipped do not count against it.
            return AllesOk;
        }



        /// <summary>
        /// Reads the text of the element given by Name and maps a short direction code to a value
        /// of ENUM_BEARBRICHTUNG, returned as an int. The result reflects only whether the text
        /// could be read, not whether the code was known.
        /// </summary>
        private static bool ReadDirMachining(XmlReader reader, string Name, out int Bearbeitungsrichtung)
        {
            string Str = "";

            // Str starts as "" because it is passed by ref. The following comparisons then run on
            // whatever the helper left in it.
            bool AllesOk = INI_FILE_HANDLING.Xml.ReadTextElement(reader, Name, ref Str);

            // This is the fallback: an unrecognised code, an empty text or a failed read all end
            // as Rechts_Gleich, the same value as "CW".
            Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Rechts_Gleich;
            // Equals with one string argument compares ordinally and is case-sensitive, so "ccw"
            // or " CCW" match no branch and give the fallback. Eight codes are recognised, and
            // each one maps to a different direction.
            if (Str.Equals("CW"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Rechts_Gleich;
            }
            else if (Str.Equals("CCW"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Links_Gleich;
            }
            else if (Str.Equals("RL"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Rechts_Gegen;
            }
            else if (Str.Equals("LR"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Links_Gegen;
            }
            else if (Str.Equals("OUTIN"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Aussen_Nach_Innen;
            }
            else if (Str.Equals("INOUT"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Innen_Nach_Aussen;
            }
            else if (Str.Equals("R"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Rechts;
            }
            else if (Str.Equals("L"))
            {
                Bearbeitungsrichtung = (int)Strukturen.ENUM_BEARBRICHTUNG.Links;
            }

            // An unknown code still returns true if the text itself was read, so callers cannot
            // tell a fallback direction from an explicit "CW".
            return AllesOk;
        }
    }

    #endregion
}
