/*
 * Reads and writes the XML elements of the drawing file. The readers of elements that have
 * children walk those children through ReadChildElements. It hands each child's upper-cased name
 * to a lambda, which reads that child into a field and returns true or false, or returns null so
 * the child is skipped whole. A ref parameter cannot be used inside a lambda, so many readers copy
 * their ref argument to a local, let the lambda fill it, and assign it back at the end, together
 * with the AnzahlGruppenErreicht flag passed down to the technology reader. Readers given an
 * object index i and a drawing number FileNr write straight into DAT.A.CAD_Daten or
 * DAT.A.File_Data instead.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using INI_FILE_HANDLING;
using KOSY_UTILS;
using STRUDAT;

namespace MISC
{
    /// <summary>
    /// The element readers of the drawing file (CAD_DATA objects, the header blocks that LoadDrawing
    /// dispatches to) and the writers SaveDrawing calls. Each reader takes the elements its writer
    /// in SaveDrawing puts out, under the same names; element names are compared without regard to
    /// case. The object readers also serve the symbol files and the pasting of copied objects.
    /// </summary>
    public partial class FileImportExport
    {
        #region Walking the children of an element

        /// <summary>
        /// Reads the children of the element the reader stands on, up to its end tag Name. Each child
        /// element goes to Child with its upper-case name; Child reads it and returns whether that
        /// went well, or null for an element it does not know, which is skipped whole. Returns false
        /// if any child failed. An empty element has no children and no end tag.
        /// </summary>
        private static bool ReadChildElements(XmlReader reader, string Name, Func<string, bool?> Child)
        {
            // ok only ever turns from true to false, so one failed child makes the whole element
            // fail while the rest of its children are still read.
            bool ok = true;
            // skipped records that reader.Skip has already moved to the next node, so the loop
            // must look at that node before calling Read again; without it a sibling standing
            // right after a skipped element would be passed over.
            bool skipped = false;
            // An empty element such as <POINTS/> has no end tag, so walking on would run past it
            // into the parent's content; returning here leaves the reader on the element itself
            // and keeps ok true.
            if (reader.NodeType == XmlNodeType.Element && reader.IsEmptyElement) return ok;
            // The loop also ends when Read returns false at the end of the input; ok is then
            // returned as it stands.
            while (skipped || reader.Read())
            {
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // The name is upper-cased with the invariant culture, so a written PlaneNr and
                    // the case label PLANENR match, and the result does not depend on the user's
                    // culture (the Turkish dotted I, for instance).
                    bool? result = Child(reader.Name.ToUpper(CultureInfo.InvariantCulture));
                    // A handler returns null for a name it does not know; that element and all its
                    // content are then passed over.
                    if (result == null)
                    {
                        // Skip leaves the reader on the node after the element, which must be
                        // looked at before reading on.
                        reader.Skip();
                        skipped = true;
                    }
                    else if (result == false) ok = false;
                }
                else if (reader.NodeType == XmlNodeType.EndElement &&
                    string.Equals(reader.Name, Name, StringComparison.OrdinalIgnoreCase))
                {
                    // Only the end tag named Name ends the walk, compared without regard to case
                    // like the child names; end tags of other elements fall through to the next
                    // Read.
                    break;
                }
            }
            return ok;
        }

        /// <summary>A value written through the float overload (ints such as colours and flags).</summary>
        private static bool ReadIntWrittenAsFloat(XmlReader reader, out int Value)
        {
            float f = 0;
            bool ok = Xml.ReadElementWithAttribute(reader, ref f);
            // Math.Round rounds half to even by default, so 3.6 gives 4 and 2.5 gives 2; f starts
            // at 0, which is what Value becomes if the helper leaves f unchanged.
            Value = (int)Math.Round(f);
            return ok;
        }

        /// <summary>The points of a POINTS element into a polyline, sized by its NumberOfPoints.</summary>
        private static bool ReadPOINTS(XmlReader reader, ref Strukturen.POLYLINE Poly)
        {
            // A ref parameter cannot be used inside a lambda, so the points are read into the
            // local p and assigned back to Poly after the walk.
            Strukturen.POLYLINE p = Poly;
            // k counts the P elements read so far and is the index the next point goes to.
            int k = 0;
            bool ok = ReadChildElements(reader, "POINTS", n =>
            {
                // Only P children are points; any other child gets null and is skipped.
                if (n != "P") return null;
                // Without a preceding NUMBEROFPOINTS the array may still be null; it is then made
                // just large enough for this point.
                if (p.Points.P == null) p.Points.P = new Strukturen.PUNKT[k + 1];
                // When NumberOfPoints was smaller than the real count, the array grows by one for
                // each extra point: with NumberOfPoints 2 and three P elements, the third point
                // resizes it to length 3. With the right count no resize happens.
                if (k >= p.Points.P.Length) Array.Resize(ref p.Points.P, k + 1);
                // k++ takes effect after the index is used, so the first point goes to index 0.
                return Xml.ReadPUNKT(reader, "P", ref p.Points.P[k++]);
            });
            // LastIndex follows the points actually read, not NumberOfPoints: three P elements
            // give 2, none give -1. An array made larger by NumberOfPoints keeps its extra empty
            // entries.
            p.LastIndex = k - 1;
            Poly = p;
            return ok;
        }

        /// <summary>NumberOfPoints and POINTS of a polyline or point list.</summary>
        private static bool? ReadPolylineChild(XmlReader reader, string n, ref Strukturen.POLYLINE Poly)
        {
            switch (n)
            {
                case "NUMBEROFPOINTS":
                    // Anzahl is the point count; the points themselves come in the POINTS sibling.
                    int Anzahl = 0;
                    bool ok = Xml.ReadElementWithSimpleAttribute(reader, ref Anzahl);
                    // LastIndex is the index of the last point, so 5 points give 4 and 0 points
                    // give -1; ReadPOINTS sets it again from the points it reads.
                    Poly.LastIndex = Anzahl - 1;
                    // Math.Max keeps a negative count from becoming an invalid array size, so -3
                    // gives an empty array. Order matters: a NumberOfPoints read after POINTS
                    // would put a new empty array in place of the points already read.
                    Poly.Points.P = new Strukturen.PUNKT[Math.Max(Anzahl, 0)];
                    return ok;
                case "POINTS":
                    // POINTS fills the array made above and grows it where needed.
                    return ReadPOINTS(reader, ref Poly);
            }
            // Names that belong to neither case go back as null, so the caller lets the element be
            // skipped.
            return null;
        }

        /// <summary>The children of a RECTANGLE (also of the oblong hole and of rectangle-based texts).</summary>
        private static bool? ReadRechteckChild(XmlReader reader, string n, ref Strukturen.RECHTECK R)
        {
            switch (n)
            {
                case "P1": return Xml.ReadPUNKT(reader, "P1", ref R.P1);
                case "P2": return Xml.ReadPUNKT(reader, "P2", ref R.P2);
                case "P3": return Xml.ReadPUNKT(reader, "P3", ref R.P3);
                case "P4": return Xml.ReadPUNKT(reader, "P4", ref R.P4);
                case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref R.Mittelpunkt);
                case "CENTERROTATE": return Xml.ReadPUNKT(reader, "CENTERROTATE", ref R.MittelpunktVorDrehen);
                // Length, width and the angles are single values read with the attribute overload,
                // while the points go through ReadPUNKT by name.
                case "LENGTH": return Xml.ReadElementWithAttribute(reader, ref R.Laenge);
                case "WIDTH": return Xml.ReadElementWithAttribute(reader, ref R.Breite);
                case "ANGLE1": return Xml.ReadElementWithAttribute(reader, ref R.Winkel1);
                case "ANGLE2": return Xml.ReadElementWithAttribute(reader, ref R.Winkel2);
                case "ANGLEROTATED": return Xml.ReadElementWithAttribute(reader, ref R.GradWinkel);
                // The reference point flag is an int written through the float overload, so it
                // goes through ReadIntWrittenAsFloat and is rounded back.
                case "FLAGREFPOINT": return ReadIntWrittenAsFloat(reader, out R.Flag_BP);
            }
            // ReadOBLONGHOL sends every name it does not handle itself here, so unknown names must
            // come back as null to be skipped.
            return null;
        }

        /// <summary>The font and text children shared by the engraving texts, inscriptions and dimensions.</summary>
        private static bool? ReadSchriftChild(XmlReader reader, string n, ref Strukturen.KOSYTEXT T)
        {
            switch (n)
            {
                case "FONTNUMBER": return Xml.ReadElementWithSimpleAttribute(reader, ref T.FontNo);
                case "FLIPPED": return Xml.ReadElementWithSimpleAttribute(reader, ref T.MirrorFlag);
                case "HSPACING": return Xml.ReadElementWithSimpleAttribute(reader, ref T.HSpacing);
                case "FONTHEIGHT": return Xml.ReadElementWithAttribute(reader, ref T.FontHeight);
                case "FONTANGLE": return Xml.ReadElementWithAttribute(reader, ref T.FontAngle);
                // FontName and Text are text content and pass their own element name to the
                // reader, unlike the attribute-valued elements around them.
                case "FONTNAME": return Xml.ReadTextElement(reader, "FONTNAME", ref T.FontName);
                case "TEXT": return Xml.ReadTextElement(reader, "TEXT", ref T.Text);
                case "TEXTALIGN": return Xml.ReadElementWithSimpleAttribute(reader, ref T.TextAlign);
                case "NUMLINES": return Xml.ReadElementWithSimpleAttribute(reader, ref T.NumLines);
                case "LINEHEIGHT": return Xml.ReadElementWithAttribute(reader, ref T.LineHeight);
            }
            // Null here lets ReadENGRAVINGTEXT_MAX_EZ and ReadTextImRechteck go on to
            // ReadZahlenfolgeChild through ??; ReadDIMENSIONS has no such chain, so there an
            // unknown name is skipped.
            return null;
        }

        /// <summary>
        /// The number sequence of an engraving text, read only while DevFlagGravurtextMitZahlenfolge
        /// is set (SaveDrawing writes it only then). The counter value sets the last engraved and the
        /// next number as ReadEngravingtext does.
        /// </summary>
        private static bool? ReadZahlenfolgeChild(XmlReader reader, string n, ref Strukturen.KOSYTEXT T)
        {
            // With the flag off, every number-sequence element gives null and is skipped, so the
            // text keeps the sequence values it had before.
            if (!DAT.A.DevFlagGravurtextMitZahlenfolge) return null;
            switch (n)
            {
                case "GRAVURTEXTMITZAEHLER": return Xml.ReadElementWithSimpleAttribute(reader, ref T.GravurtextMitZaehler);
                case "STARTZAHL": return Xml.ReadElementWithSimpleAttribute(reader, ref T.Startzahl);
                case "SCHRITTWEITE": return Xml.ReadElementWithSimpleAttribute(reader, ref T.Schrittweite);
                case "ZAHLENFOLGEAKTIV": return Xml.ReadElementWithSimpleAttribute(reader, ref T.ZahlenfolgeAktiv);
                case "ZAEHLERSTAND":
                    bool ok = Xml.ReadElementWithSimpleAttribute(reader, ref T.Zaehlerstand);
                    if (ok)
                    {
                        // The counter value from the file becomes both the real and the simulated
                        // last number.
                        T.LetztGraviert = T.LetzteNumSim = T.Zaehlerstand;
                        // The next number is one step on: Zaehlerstand 10 with Schrittweite 5
                        // gives Folgezahl and FolgeNumSim 15. The step used is whatever
                        // Schrittweite holds when ZAEHLERSTAND is met, so SCHRITTWEITE only counts
                        // here if it comes earlier in the file.
                        T.Folgezahl = T.FolgeNumSim = T.Zaehlerstand + T.Schrittweite;
                    }
                    // On a failed read the derived numbers keep their previous values.
                    return ok;
            }
            return null;
        }

        #endregion

        #region CAD_DATA objects

        /// <summary>
        /// The COMMONDATA block every object carries: tree name, flags, colour, origin, line style,
        /// plane and the technology (CAMDATA). AnzahlGruppenErreicht is set when the technology names a
        /// group beyond the allowed number per plane.
        /// </summary>
        private static bool ReadCOMMONDATA(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            // c and Erreicht are local copies because the lambda cannot capture the ref
            // parameters; both are written back after the walk, even when a child failed.
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "COMMONDATA", n =>
            {
                switch (n)
                {
                    case "NAME": return Xml.ReadTextElement(reader, "NAME", ref c.TreeName);
                    case "DOCUMENTATION": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Dokumentation);
                    case "VISIBLE": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Visible);
                    case "LOCKED": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Gesperrt);
                    case "OBJECTS": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Objekte);
                    // An object's colour is an int stored through the float overload, unlike the
                    // group colour, which ReadCADGROUP reads with ReadCOLOR.
                    case "COLOR": return ReadIntWrittenAsFloat(reader, out c.Color);
                    case "ORIGIN": return Xml.ReadPUNKT(reader, "ORIGIN", ref c.Origin);
                    case "LINESTYLE": return Xml.ReadElementWithSimpleAttribute(reader, ref c.CAD_Linienart);
                    case "LINESIZE": return Xml.ReadElementWithSimpleAttribute(reader, ref c.CAD_Linienbreite);
                    case "VISIBLETREE": return Xml.ReadElementWithSimpleAttribute(reader, ref c.nichtImBaumAnzeigen);
                    case "PLANENR": return Xml.ReadElementWithSimpleAttribute(reader, ref c.EbeneNr);
                    case "ISSYMBOL": return Xml.ReadElementWithSimpleAttribute(reader, ref c.IstSymbol);
                    case "COLLAPSED": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Collapsed);
                    // The technology reader gets the same Erreicht, so a group limit reached
                    // inside CAMDATA is passed on to the caller through this method.
                    case "CAMDATA": return ReadCAMDATA(reader, "CAMDATA", ref c.Technologie, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A LINE: its points, centre, length and angle, and its COMMONDATA when it is an object of its own.</summary>
        private static bool ReadLINE(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "LINE", n =>
            {
                switch (n)
                {
                    case "P1": return Xml.ReadPUNKT(reader, "P1", ref c.Gerade.P1);
                    case "P2": return Xml.ReadPUNKT(reader, "P2", ref c.Gerade.P2);
                    // The centre goes to Gerade.M; Length and Angle are stored as read, not worked
                    // out from P1 and P2.
                    case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref c.Gerade.M);
                    case "LENGTH": return Xml.ReadElementWithAttribute(reader, ref c.Gerade.L);
                    case "ANGLE": return Xml.ReadElementWithAttribute(reader, ref c.Gerade.GradWinkel);
                    // COMMONDATA is read into the same copy c, so a LINE nested in an external
                    // thread fills that thread object's common data as well as its Gerade.
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A RECTANGLE, on its own or nested in a text, bitmap or parting-off object.</summary>
        private static bool ReadRECTANGLE(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "RECTANGLE", n =>
            {
                // COMMONDATA is checked first because ReadRechteckChild does not know it and would
                // return null, which would skip the block.
                if (n == "COMMONDATA") return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                // Everything else goes to the rectangle fields; unknown names come back as null
                // and are skipped.
                return ReadRechteckChild(reader, n, ref c.Rechteck);
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>An OBLONGHOLE: the rectangle fields and the start and end points of the two sides.</summary>
        private static bool ReadOBLONGHOL(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "OBLONGHOLE", n =>
            {
                switch (n)
                {
                    case "SP1": return Xml.ReadPUNKT(reader, "SP1", ref c.Langloch.SP1);
                    case "SP2": return Xml.ReadPUNKT(reader, "SP2", ref c.Langloch.SP2);
                    case "EP1": return Xml.ReadPUNKT(reader, "EP1", ref c.Langloch.EP1);
                    case "EP2": return Xml.ReadPUNKT(reader, "EP2", ref c.Langloch.EP2);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                // The switch has no default: names other than the four side points and COMMONDATA
                // go on to the rectangle fields, because the oblong hole keeps its shape as a
                // rectangle plus the side points.
                return ReadRechteckChild(reader, n, ref c.Rechteck);
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A CIRCLE or ARC (Name): centre, start and end point, radius and angles.</summary>
        private static bool ReadCIRCLEARC(XmlReader reader, string Name, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref c.KreisBogen.M);
                    // P1 and P2 are the start and end points; circle and arc share one element
                    // layout and differ only in Name.
                    case "P1": return Xml.ReadPUNKT(reader, "P1", ref c.KreisBogen.Startpunkt);
                    case "P2": return Xml.ReadPUNKT(reader, "P2", ref c.KreisBogen.Endpunkt);
                    case "RADIUS": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Radius);
                    case "ANGLE1": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Startwinkel);
                    case "ANGLE2": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Endwinkel);
                    // The central angle is read as stored, not computed from the start and end
                    // angles.
                    case "CENTRALANGLE": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Zentriwinkel);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>The arc (BOGEN) an arc engraving text runs on.</summary>
        private static bool ReadBogenFuerGravur(XmlReader reader, string Name, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            // This arc has no COMMONDATA, so AnzahlGruppenErreicht is passed in but left as it is;
            // its element names are the German field names, unlike those of ReadCIRCLEARC.
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "STARTPUNKT": return Xml.ReadPUNKT(reader, "STARTPUNKT", ref c.KreisBogen.Startpunkt);
                    case "ENDPUNKT": return Xml.ReadPUNKT(reader, "ENDPUNKT", ref c.KreisBogen.Endpunkt);
                    case "M": return Xml.ReadPUNKT(reader, "M", ref c.KreisBogen.M);
                    case "RADIUS": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Radius);
                    case "STARTWINKEL": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Startwinkel);
                    case "ENDWINKEL": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Endwinkel);
                    case "ZENTRIWINKEL": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Zentriwinkel);
                }
                return null;
            });
            CAD_Daten = c;
            return ok;
        }

        /// <summary>A POLYLINE, CURVE_INTERPOLATION, CURVE_APPROXIMATION or D3DPOLYLINE (Name): its points.</summary>
        private static bool ReadPOLYLINE(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, string Name, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                if (n == "COMMONDATA") return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                // All four kinds keep their points in c.Polygon; the Name passed in decides only
                // which end tag ends the walk.
                return ReadPolylineChild(reader, n, ref c.Polygon);
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A POINT: its centre.</summary>
        private static bool ReadPOINT(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "POINT", n =>
            {
                switch (n)
                {
                    // A point keeps its position in c.Punkt, the same field the DRILLHOLE reader
                    // copies its centre into.
                    case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref c.Punkt);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A POINTLIST: its points.</summary>
        private static bool ReadPOINTLIST(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "POINTLIST", n =>
            {
                if (n == "COMMONDATA") return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                // The point list uses the same NumberOfPoints and POINTS layout as a polyline, but
                // fills PunkteListe instead of Polygon.
                return ReadPolylineChild(reader, n, ref c.PunkteListe);
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>
        /// A DRILLHOLE of older drawings, which SaveDrawing no longer writes: its centre. The hole is
        /// taken over as a point (type 12), the part that drilling works on.
        /// </summary>
        private static bool ReadDRILLHOLE(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            // This reader works on DAT.A.CAD_Daten[FileNr][i] directly: an array element reached
            // through a field can be used inside the lambda, unlike a ref parameter, so no copy is
            // needed.
            bool Erreicht = AnzahlGruppenErreicht;
            // Typ is set to the point type before the children are read, so the object is a point
            // even if the element turns out to be empty.
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.Punkt;
            bool ok = ReadChildElements(reader, "DRILLHOLE", n =>
            {
                switch (n)
                {
                    case "CENTER":
                        bool r = Xml.ReadPUNKT(reader, "CENTER", ref DAT.A.CAD_Daten[FileNr][i].Bohrung.M);
                        // The centre is kept both as the hole's centre and as Punkt, the field a
                        // point object uses; without the copy the new point would keep its old
                        // position.
                        DAT.A.CAD_Daten[FileNr][i].Punkt = DAT.A.CAD_Daten[FileNr][i].Bohrung.M;
                        // r is returned after the copy, so a failed read still copies whatever
                        // Bohrung.M holds.
                        return r;
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                return null;
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A one-line engraving text (type 7): start point, angle, font, text and number sequence.</summary>
        private static bool ReadENGRAVINGTEXT_MAX_EZ(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Erreicht = AnzahlGruppenErreicht;
            // Typ is set first, so the object counts as a one-line engraving text even when the
            // element has no children.
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.GR_Text_max_Linien_EZ;
            bool ok = ReadChildElements(reader, "ENGRAVINGTEXT_MAX_EZ", n =>
            {
                switch (n)
                {
                    // The start point and angle of the one-line text are kept in the rectangle
                    // fields P1 and Winkel1, as with the dimensions.
                    case "P1": return Xml.ReadPUNKT(reader, "P1", ref DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                    case "ANGLE": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                // The font names are tried first; a null from them passes the name on to the
                // number-sequence reader, and a null from both skips the element.
                return ReadSchriftChild(reader, n, ref DAT.A.CAD_Daten[FileNr][i].GravurText)
                    ?? ReadZahlenfolgeChild(reader, n, ref DAT.A.CAD_Daten[FileNr][i].GravurText);
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A multi-line engraving text (type 8): its rectangle, font, text, lines and number sequence.</summary>
        private static bool ReadENGRAVINGTEXT_MAX_MZ(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            // The multi-line engraving text and the multi-line inscription share one reader and
            // differ only in the element name and the Typ they set.
            return ReadTextImRechteck(reader, "ENGRAVINGTEXT_MAX_MZ", Konstanten.GR_Text_max_Linien_MZ, i, FileNr, ref AnzahlGruppenErreicht);
        }

        /// <summary>A multi-line inscription (type 33): its rectangle, font, text and lines.</summary>
        private static bool ReadINSCRIPTION_MAX_MZ(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            // The inscription goes through the same chain as the engraving text, so it reads
            // number-sequence children too when the flag is set.
            return ReadTextImRechteck(reader, "INSCRIPTION_MAX_MZ", Konstanten.Beschriftung_max_Linien_MZ, i, FileNr, ref AnzahlGruppenErreicht);
        }

        /// <summary>A text laid out in a nested RECTANGLE; the rectangle reader leaves Typ as it finds it.</summary>
        private static bool ReadTextImRechteck(XmlReader reader, string Name, int Typ, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Erreicht = AnzahlGruppenErreicht;
            // Typ is set before the walk; the nested RECTANGLE is read into the same array
            // element, and ReadRECTANGLE never writes Typ, so the text type survives.
            DAT.A.CAD_Daten[FileNr][i].Typ = Typ;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    // COMMONDATA may come inside the RECTANGLE or beside it; both land on the same
                    // object.
                    case "RECTANGLE": return ReadRECTANGLE(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                return ReadSchriftChild(reader, n, ref DAT.A.CAD_Daten[FileNr][i].GravurText)
                    ?? ReadZahlenfolgeChild(reader, n, ref DAT.A.CAD_Daten[FileNr][i].GravurText);
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>
        /// A dimension (Name gives its kind: horizontal 19, vertical 20, sloping 21, angle 22,
        /// radius 23): text position and angle, font, text and the measured points and angles.
        /// </summary>
        private static bool ReadDIMENSIONS(XmlReader reader, string Name, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Erreicht = AnzahlGruppenErreicht;
            // The switch compares the upper-cased Name; an unknown name leaves Typ as it was, and
            // the children are still read.
            switch (Name.ToUpper(CultureInfo.InvariantCulture))
            {
                case "HORIZONTALDIMENSIONS": DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.BemassungH; break;
                case "VERTICALDIMENSIONS": DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.BemassungV; break;
                case "SLOPINGDIMENSIONS": DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.BemassungSch; break;
                case "ANGLEDIMENSIONING": DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.WinkelBemassung; break;
                case "RADIUSDIMENSIONS": DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.BemassungR; break;
            }
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    // As with the one-line text, P1 and ANGLE are the text position and its angle,
                    // kept in the rectangle fields.
                    case "P1": return Xml.ReadPUNKT(reader, "P1", ref DAT.A.CAD_Daten[FileNr][i].Rechteck.P1);
                    case "ANGLE": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1);
                    case "X1": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.x1);
                    case "Y1": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.y1);
                    case "X2": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.x2);
                    case "Y2": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.y2);
                    case "X3": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.x3);
                    case "Y3": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.y3);
                    // ANGLEDIM goes to Bemassung.Winkel and is separate from ANGLE, which is kept
                    // in Rechteck.Winkel1 with the text position.
                    case "ANGLEDIM": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.Winkel);
                    case "ANGLE1": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.Winkel1);
                    case "ANGLE2": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Bemassung.Winkel2);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                // Dimensions take the font children but not the number-sequence ones, which are
                // skipped here.
                return ReadSchriftChild(reader, n, ref DAT.A.CAD_Daten[FileNr][i].GravurText);
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>
        /// An external thread (type 104): its LINE, pitch, depth and the standard size, which is
        /// stored as an empty element named after the size inside StdThread.
        /// </summary>
        private static bool ReadThreadExternal(XmlReader reader, string Name, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            bool Erreicht = AnzahlGruppenErreicht;
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.Gewinde_AUSSEN;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    // The nested LINE is read into the same array element, so its points and any
                    // COMMONDATA inside it go to this thread object.
                    case "LINE": return ReadLINE(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                    case "PITCH": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Gewinde.Steigung);
                    case "DEPTH": return Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Gewinde.Tiefe);
                    case "STDTHREAD":
                        // Each child of STDTHREAD is an empty element whose name is the size. The
                        // inner walk hands the upper-cased name to NormgewZuweisen and returns
                        // null, so the element is skipped. With several children the last one
                        // wins, and since no child returns false the walk reports true.
                        return ReadChildElements(reader, "STDTHREAD", Groesse =>
                        {
                            NormgewZuweisen(Groesse, out DAT.A.CAD_Daten[FileNr][i].Gewinde.Normgewinde);
                            return null;
                        });
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                return null;
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>An older internal thread (THREAD, type 49): centre, start point, radius, pitch, core diameter, kind and standard size.</summary>
        private static bool ReadTHREAD(XmlReader reader, string Name, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref c.KreisBogen.M);
                    case "P1": return Xml.ReadPUNKT(reader, "P1", ref c.KreisBogen.Startpunkt);
                    case "RADIUS": return Xml.ReadElementWithAttribute(reader, ref c.KreisBogen.Radius);
                    case "PITCH": return Xml.ReadElementWithAttribute(reader, ref c.Gewinde.Steigung);
                    case "COREDIAMETER": return Xml.ReadElementWithAttribute(reader, ref c.Gewinde.Kerndurchmesser);
                    case "TYPE": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Gewinde.Typ);
                    case "STDTHREAD":
                        string Groesse = "";
                        // Here the size is the text of STDTHREAD, not the name of a child element
                        // as in ReadThreadExternal.
                        bool r = Xml.ReadTextElement(reader, "STDTHREAD", ref Groesse);
                        // NormgewZuweisen is called even when the read failed, then with whatever
                        // Groesse holds, which starts as empty text.
                        NormgewZuweisen(Groesse, out c.Gewinde.Normgewinde);
                        return r;
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A parting-off or grooving object: its nested RECTANGLE.</summary>
        private static bool ReadPartingOffGrooving(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, "PARTINGOFF_GROOVING", n =>
            {
                switch (n)
                {
                    // The grooving shape is a rectangle read into the same copy c, so its fields
                    // and its COMMONDATA sit directly on this object.
                    case "RECTANGLE": return ReadRECTANGLE(reader, ref c, ref Erreicht);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>The workpiece changing position (type 25): its point and whether it runs in XZ.</summary>
        private static bool ReadWorkpieceChangingPos(XmlReader reader, int i, int FileNr, string Name, ref bool AnzahlGruppenErreicht)
        {
            bool Erreicht = AnzahlGruppenErreicht;
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.Auspannung;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref DAT.A.CAD_Daten[FileNr][i].Punkt);
                    // CENTER and the XZ flag fill Punkt and Auspann of the same array element
                    // whose Typ was fixed above.
                    case "DIRECTIONXZ": return Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Auspann.FlagXZ);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                return null;
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>A reference point (type 28): its point.</summary>
        private static bool ReadReferencePoint(XmlReader reader, int i, int FileNr, string Name, ref bool AnzahlGruppenErreicht)
        {
            bool Erreicht = AnzahlGruppenErreicht;
            DAT.A.CAD_Daten[FileNr][i].Typ = Konstanten.Bezugspunkt;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    // Only the point and the common data are read; any other child is skipped.
                    case "CENTER": return Xml.ReadPUNKT(reader, "CENTER", ref DAT.A.CAD_Daten[FileNr][i].Punkt);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref Erreicht);
                }
                return null;
            });
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>
        /// A bitmap object: its rectangle, file name and mirror flag. The pictures themselves follow
        /// in the BitmapArray, one per bitmap object in the order of the objects, so the object gets
        /// the index of its place among the bitmap objects of drawing FileNr.
        /// </summary>
        private static bool ReadBITMAP(XmlReader reader, ref Strukturen.CAD_DATEN CAD_Daten, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_DATEN c = CAD_Daten;
            bool Erreicht = AnzahlGruppenErreicht;
            // Index starts at -1, so counting the bitmap objects turns it into a zero-based index.
            short Index = -1;
            // The count runs over objects 1 to CAD_Daten_Count of this drawing; with two bitmap
            // objects among them, Index ends at 1.
            for (int k = 1; k <= DAT.A.File_Data[FileNr].CAD_Daten_Count; k++)
                if (DAT.A.CAD_Daten[FileNr][k].Typ == Konstanten.CadBitmap) Index++;
            // With no bitmap object found Index stays -1 and Math.Max makes it 0, so BitmapIndex
            // is never negative.
            c.Bitmap.BitmapIndex = Math.Max(Index, (short)0);
            bool ok = ReadChildElements(reader, "BITMAP", n =>
            {
                switch (n)
                {
                    // The nested rectangle gives the picture's position and size on the same copy
                    // c.
                    case "RECTANGLE": return ReadRECTANGLE(reader, ref c, ref Erreicht);
                    case "FILENAME": return Xml.ReadTextElement(reader, "FILENAME", ref c.Bitmap.FileName);
                    case "MIRRORFLAG": return Xml.ReadElementWithSimpleAttribute(reader, ref c.Bitmap.MirrorFlag);
                    case "COMMONDATA": return ReadCOMMONDATA(reader, ref c, ref Erreicht);
                }
                return null;
            });
            CAD_Daten = c;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        #endregion

        #region Groups, planes and the header blocks of the drawing

        /// <summary>One CADGROUP: kind, number, name, colour, flags, plane, order and its technology.</summary>
        private static bool ReadCADGROUP(XmlReader reader, string Name, ref Strukturen.CAD_GROUPS CG, ref bool AnzahlGruppenErreicht)
        {
            Strukturen.CAD_GROUPS g = CG;
            bool Erreicht = AnzahlGruppenErreicht;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "TYPE": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Typ);
                    case "DOCUMENTATION": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Dokumentation);
                    case "NUMBER": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Nr);
                    case "NAME": return Xml.ReadTextElement(reader, "NAME", ref g.Name);
                    // The group colour has its own element form, read with ReadCOLOR, unlike the
                    // int colour in an object's COMMONDATA.
                    case "COLOR": return Xml.ReadCOLOR(reader, "COLOR", ref g.Color);
                    case "VISIBLE": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Visible);
                    case "LOCKED": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Gesperrt);
                    case "ACTIVE": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Aktiv);
                    case "COLLAPSED": return Xml.ReadElementWithSimpleAttribute(reader, ref g.Collapsed);
                    case "PLANENR": return Xml.ReadElementWithSimpleAttribute(reader, ref g.EbeneNr);
                    case "GROUPORDERNR": return Xml.ReadElementWithSimpleAttribute(reader, ref g.GroupOrderNr);
                    // The group's technology is read with the same reader as an object's, and the
                    // same Erreicht flag goes back to the caller.
                    case "CAMDATA": return ReadCAMDATA(reader, "CAMDATA", ref g.Technologie, ref Erreicht);
                }
                return null;
            });
            CG = g;
            AnzahlGruppenErreicht = Erreicht;
            return ok;
        }

        /// <summary>
        /// Writes one group; the same elements as the group copy in the drawing tree (009 frmTree),
        /// followed by the group's technology, which the members of the group take over.
        /// </summary>
        private static void WriteCADGROUP(XmlWriter writer, string Name, Strukturen.CAD_GROUPS CG)
        {
            // The names are written in mixed case; ReadCADGROUP compares them upper-cased, so Type
            // and the all-capitals GROUPORDERNR both match.
            writer.WriteStartElement(Name);
            Xml.WriteElementWithSimpleAttribute(writer, "Type", CG.Typ);
            Xml.WriteElementWithSimpleAttribute(writer, "Documentation", CG.Dokumentation);
            Xml.WriteElementWithSimpleAttribute(writer, "Number", CG.Nr);
            // A null name is written as empty text, so the element is always present.
            Xml.WriteTextElement(writer, "Name", CG.Name ?? "");
            Xml.WriteCOLOR(writer, "Color", CG.Color);
            Xml.WriteElementWithSimpleAttribute(writer, "Visible", CG.Visible);
            Xml.WriteElementWithSimpleAttribute(writer, "Locked", CG.Gesperrt);
            Xml.WriteElementWithSimpleAttribute(writer, "Active", CG.Aktiv);
            Xml.WriteElementWithSimpleAttribute(writer, "Collapsed", CG.Collapsed);
            Xml.WriteElementWithSimpleAttribute(writer, "PlaneNr", CG.EbeneNr);
            Xml.WriteElementWithSimpleAttribute(writer, "GROUPORDERNR", CG.GroupOrderNr);
            // WithSTL is false, since a group is not an STL object.
            WriteCAMDATA(writer, "CAMDATA", false, CG.Technologie);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the technology of an object or group, element for element as ReadCAMDATA reads it.
        /// WithSTL marks the technology of an STL object; the separate STL technology block of older
        /// files is no longer kept (ReadSTL_CAMDATA_OBSOLET only skips it), so it adds nothing.
        /// </summary>
        private static void WriteCAMDATA(XmlWriter writer, string Name, bool WithSTL, Strukturen.TECHNOLOGIE T)
        {
            writer.WriteStartElement(Name);
            // These names are the ones the reader looks for, so renaming one changes the file
            // format.
            Xml.WriteElementWithSimpleAttribute(writer, "Group", T.Group);
            Xml.WriteElementWithSimpleAttribute(writer, "SpindleType", T.Bearbeitungseinheit);
            Xml.WriteElementWithSimpleAttribute(writer, "SpindleRPM", T.Spindeldrehzahl);
            Xml.WriteElementWithAttribute(writer, "Voltage", T.Spannung);
            Xml.WriteElementWithSimpleAttribute(writer, "ToolNumber", T.Werkzeugnummer);
            Xml.WriteElementWithAttribute(writer, "ToolDiameter", T.Werkzeugdurchmesser);
            Xml.WriteElementWithAttribute(writer, "ToolDiameterChamber", T.DurchmWerkzeugFase);
            Xml.WriteElementWithAttribute(writer, "Feed", T.Vorschub);
            Xml.WriteElementWithAttribute(writer, "FeedZAxis", T.VorschubZ);
            Xml.WriteElementWithAttribute(writer, "StartDepth", T.Startwert);
            Xml.WriteElementWithAttribute(writer, "TotalDepth", T.Tiefe);
            Xml.WriteElementWithAttribute(writer, "InfeedDepth", T.Zustellung);
            Xml.WriteElementWithSimpleAttribute(writer, "Finishing", T.mitSchlichtgang);
            Xml.WriteElementWithAttribute(writer, "FeedFinishing", T.VorschubSchlichten);
            Xml.WriteElementWithSimpleAttribute(writer, "RPMFinishing", T.SpindeldrehzahlSchlichten);
            Xml.WriteElementWithAttribute(writer, "OverSize", T.SchlichtenAufmass);
            Xml.WriteElementWithSimpleAttribute(writer, "MachiningIndex", T.BearbeitungsTyp);
            Xml.WriteElementWithSimpleAttribute(writer, "ToolCompensationIndex", T.Bahnkorrektur);
            Xml.WriteElementWithSimpleAttribute(writer, "RelayBefore", T.RelaisVor);
            Xml.WriteElementWithSimpleAttribute(writer, "RelayAfterwards", T.RelaisNach);
            Xml.WriteElementWithSimpleAttribute(writer, "DinBeforeOpen", T.DINvorherOffen);
            Xml.WriteElementWithSimpleAttribute(writer, "DinBeforeClose", T.DINvorherGeschl);
            Xml.WriteElementWithSimpleAttribute(writer, "DinAfterwardsOpen", T.DINnachherOffen);
            Xml.WriteElementWithSimpleAttribute(writer, "DinAfterwardsClose", T.DINnachherGeschl);
            Xml.WriteElementWithSimpleAttribute(writer, "InterGroupOrderNr", T.InterGroupOrderNr);
            Xml.WriteElementWithAttribute(writer, "FeedUAxis", T.VorschubU);
            Xml.WriteElementWithAttribute(writer, "FeedBAxis", T.VorschubB);
            // Richtung stays null for a direction outside the eight known values, and then no
            // DirectionMachining element is written at all.
            string Richtung = null;
            switch (T.Bearbeitungsrichtung)
            {
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningCW: Richtung = "CW"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningCCW: Richtung = "CCW"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningRL: Richtung = "RL"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningLR: Richtung = "LR"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningOUTIN: Richtung = "OUTIN"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningINOUT: Richtung = "INOUT"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningR: Richtung = "R"; break;
                case DAT.eChipDirectionMachining.cChip_DirectionMachiningL: Richtung = "L"; break;
            }
            if (Richtung != null) Xml.WriteTextElement(writer, "DirectionMachining", Richtung);
            Xml.WriteElementWithAttribute(writer, "SafetyDistance", T.SichAbstand);
            Xml.WriteElementWithAttribute(writer, "SafetyDistanceZ", T.SichAbstandZ);
            Xml.WriteElementWithAttribute(writer, "SHIFT", T.Versatz);
            Xml.WriteElementWithAttribute(writer, "OverlappingFactor", T.FillULFaktor);
            Xml.WriteElementWithAttribute(writer, "Angle", T.FillWinkel);
            Xml.WriteElementWithAttribute(writer, "SkinThickness", T.SchlichtHoeheRadZustellung);
            Xml.WriteElementWithAttribute(writer, "GoBackMeasure", T.Rueckstellmass);
            Xml.WriteElementWithSimpleAttribute(writer, "STOPManOp", T.STOPHandb);
            Xml.WriteElementWithAttribute(writer, "PulseSpacing", T.Pulsabstand);
            Xml.WriteElementWithSimpleAttribute(writer, "PulseFunctionActive", T.PulsfunktionAktiv);
            Xml.WriteElementWithSimpleAttribute(writer, "DepthControlling", T.Tiefenregelung);
            Xml.WriteElementWithSimpleAttribute(writer, "PocketWithIsland", T.TascheMitInseln);
            Xml.WriteElementWithAttribute(writer, "ShiftZeroPoint", T.ZNullpunktVersch);
            Xml.WriteElementWithSimpleAttribute(writer, "RpmUAxis", T.DrehzahlU_Schruppen);
            // RpmUAxisFinishing is only written when NCCADVERSION is 2 or more; at a lower version
            // the file has no such element.
            if (DAT.A.NCCADVERSION >= 2) Xml.WriteElementWithSimpleAttribute(writer, "RpmUAxisFinishing", T.DrehzahlU_Schlichten);
            // Only CW and CCW are written, and any other DrehrichtungU writes no element;
            // ReadTurningDir takes any text other than CCW as clockwise.
            if (T.DrehrichtungU == DAT.eTurningDirectionU.cTurningDirection_CW) Xml.WriteTextElement(writer, "TurningDirectionU", "CW");
            else if (T.DrehrichtungU == DAT.eTurningDirectionU.cTurningDirection_CCW) Xml.WriteTextElement(writer, "TurningDirectionU", "CCW");
            Xml.WriteElementWithSimpleAttribute(writer, "Helix", T.HelixEintauchen);
            Xml.WriteElementWithSimpleAttribute(writer, "ApproachLeave", T.AnAbfahren);
            Xml.WriteElementWithAttribute(writer, "DriveInOverlapFactor", T.UeberlappFakEintauchen);
            Xml.WriteElementWithSimpleAttribute(writer, "WithZeroPoint", T.MitNullpunkt);
            Xml.WriteElementWithSimpleAttribute(writer, "ZeroPointNumber", T.Nullpunktnummer);
            Xml.WriteElementWithAttribute(writer, "AngleU", T.WinkelU);
            Xml.WriteElementWithAttribute(writer, "AngleB", T.WinkelB);
            Xml.WriteElementWithSimpleAttribute(writer, "AxisSwap", T.Achsentausch);
            Xml.WriteElementWithSimpleAttribute(writer, "DispensingRelayBefore", T.DosRelVor);
            Xml.WriteElementWithSimpleAttribute(writer, "IntervalTimeON", T.DosierZeit);
            Xml.WriteElementWithSimpleAttribute(writer, "IntervalTimeOFF", T.DWarteZeit);
            Xml.WriteElementWithAttribute(writer, "ReductionValue", T.Reduzierwert);
            Xml.WriteElementWithSimpleAttribute(writer, "DwellTime", T.Verweilzeit);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the technology of a CAD plane: the rotary-axis settings the plane gives its objects
        /// (start angle, angle step and number of turned positions on U).
        /// </summary>
        private static void WriteCAMDATAEbene(XmlWriter writer, string Name, Strukturen.TECHNOLOGIE T)
        {
            // Only the three U-axis values are written; the other fields of T are not part of this
            // element.
            writer.WriteStartElement(Name);
            Xml.WriteElementWithAttribute(writer, "StartAngleU", T.StartwinkelU);
            Xml.WriteElementWithAttribute(writer, "AngleShiftU", T.WinkelVersatzU);
            Xml.WriteElementWithSimpleAttribute(writer, "TotalNumberU", T.GesamtAnzahlU);
            writer.WriteEndElement();
        }

        /// <summary>Reads what WriteCAMDATAEbene writes.</summary>
        private static bool ReadCAMDATAEbene(XmlReader reader, string Name, ref Strukturen.TECHNOLOGIE T)
        {
            // Only the three U-axis fields change; the rest of T comes back as it went in, since t
            // starts as a copy of T.
            Strukturen.TECHNOLOGIE t = T;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "STARTANGLEU": return Xml.ReadElementWithAttribute(reader, ref t.StartwinkelU);
                    case "ANGLESHIFTU": return Xml.ReadElementWithAttribute(reader, ref t.WinkelVersatzU);
                    case "TOTALNUMBERU": return Xml.ReadElementWithSimpleAttribute(reader, ref t.GesamtAnzahlU);
                }
                return null;
            });
            T = t;
            return ok;
        }

        /// <summary>Writes who saved the drawing, with what comment, and when (local time and UTC).</summary>
        private static void WriteFileUserInfo(XmlWriter writer, string Name, Strukturen.FILE_USER_INFO Info)
        {
            writer.WriteStartElement(Name);
            // A null user name or comment is written as empty text, so both elements are always
            // present.
            Xml.WriteTextElement(writer, "UserName", Info.UserName ?? "");
            Xml.WriteTextElement(writer, "Comment", Info.Comment ?? "");
            // The local save time and the UTC time go out as separate elements, and
            // ReadFileUserInfo reads each back into its own field.
            Xml.WriteElementWithAttribute(writer, "SaveDate", Info.FileSaveDate);
            Xml.WriteElementWithAttribute(writer, "SaveDateUTC", Info.FileSaveDateUTC);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads one FIRSTTIME or LASTTIME block back into a FILE_USER_INFO; a field whose element
        /// is missing keeps the value Info came in with.
        /// </summary>
        private static bool ReadFileUserInfo(XmlReader reader, string Name, ref Strukturen.FILE_USER_INFO Info)
        {
            Strukturen.FILE_USER_INFO u = Info;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "USERNAME": return Xml.ReadTextElement(reader, "USERNAME", ref u.UserName);
                    case "COMMENT": return Xml.ReadTextElement(reader, "COMMENT", ref u.Comment);
                    case "SAVEDATE": return Xml.ReadElementWithAttribute(reader, ref u.FileSaveDate);
                    case "SAVEDATEUTC": return Xml.ReadElementWithAttribute(reader, ref u.FileSaveDateUTC);
                }
                return null;
            });
            Info = u;
            return ok;
        }

        /// <summary>USERINFO: the first and the last saving of the drawing.</summary>
        private static bool ReadUSERINFO(XmlReader reader, ref Strukturen.FILE_DATA FileData)
        {
            // The two blocks land in FirstFileUserInfo and LastFileUserInfo of the local copy f,
            // which is then written back to FileData.
            Strukturen.FILE_DATA f = FileData;
            bool ok = ReadChildElements(reader, "USERINFO", n =>
            {
                switch (n)
                {
                    case "FIRSTTIME": return ReadFileUserInfo(reader, "FIRSTTIME", ref f.FirstFileUserInfo);
                    case "LASTTIME": return ReadFileUserInfo(reader, "LASTTIME", ref f.LastFileUserInfo);
                }
                return null;
            });
            FileData = f;
            return ok;
        }

        /// <summary>GRIDCATCH: grid spacings and catch distances.</summary>
        private static bool ReadGRIDCATCH(XmlReader reader, int FileNr)
        {
            // Grid spacings and catch distances are ints stored through the float overload, so
            // each is rounded back (2.5 gives 2, 3.5 gives 4). They go straight into
            // DAT.A.File_Data[FileNr], because out on a field of an array element needs no copy.
            return ReadChildElements(reader, "GRIDCATCH", n =>
            {
                switch (n)
                {
                    case "MAINGRIDX": return ReadIntWrittenAsFloat(reader, out DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_X);
                    case "MAINGRIDY": return ReadIntWrittenAsFloat(reader, out DAT.A.File_Data[FileNr].Raster.Hauptgitterabstand_Y);
                    case "SECONDARYGRIDX": return ReadIntWrittenAsFloat(reader, out DAT.A.File_Data[FileNr].Raster.Nebengitterabstand_X);
                    case "SECONDARYGRIDY": return ReadIntWrittenAsFloat(reader, out DAT.A.File_Data[FileNr].Raster.Nebengitterabstand_Y);
                    case "CATCHDISTANCEX": return ReadIntWrittenAsFloat(reader, out DAT.A.File_Data[FileNr].Fang.Fangdistanz_X);
                    case "CATCHDISTANCEY": return ReadIntWrittenAsFloat(reader, out DAT.A.File_Data[FileNr].Fang.Fangdistanz_Y);
                }
                return null;
            });
        }

        /// <summary>DIMENSIONSCALE: the dimension scale and, where written, the drawing scale.</summary>
        private static bool ReadDIMENSIONSCALE(XmlReader reader, int FileNr)
        {
            // The values go straight into File_Data[FileNr]; a file without SCALEDRAWING or
            // SCALENATURE leaves those fields as they were.
            return ReadChildElements(reader, "DIMENSIONSCALE", n =>
            {
                switch (n)
                {
                    case "DRAWING": return Xml.ReadElementWithAttribute(reader, ref DAT.A.File_Data[FileNr].BemassMasstabZ);
                    case "NATURE": return Xml.ReadElementWithAttribute(reader, ref DAT.A.File_Data[FileNr].BemassMasstabN);
                    case "WITHSCALE": return Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.File_Data[FileNr].MitMassstab);
                    case "SCALEDRAWING": return Xml.ReadElementWithAttribute(reader, ref DAT.A.File_Data[FileNr].MassZeichnung);
                    case "SCALENATURE": return Xml.ReadElementWithAttribute(reader, ref DAT.A.File_Data[FileNr].MassNatur);
                }
                return null;
            });
        }

        /// <summary>PCB: pad sizes, path sizes and group numbers of the eight PCB groups.</summary>
        private static bool ReadPCB(XmlReader reader, string Name, int FileNr, ref Strukturen.GRUPPEPCB[] GruppePCB)
        {
            // Each of the three kinds of child goes to its own reader, which is given FileNr.
            return ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "PADSIZES": return ReadPadSizes(reader, "PADSIZES", FileNr);
                    case "PATHSIZES": return ReadPathLengths(reader, "PATHSIZES", FileNr);
                    case "PCBGROUP": return ReadPCBGroup(reader, "PCBGROUP", FileNr);
                }
                return null;
            });
        }

        /// <summary>
        /// Reads a point written as X, Y and Z child elements; a coordinate whose element is
        /// missing keeps the value P came in with.
        /// </summary>
        private static bool ReadPUNKTXYZ(XmlReader reader, string Name, ref Strukturen.PUNKT P)
        {
            Strukturen.PUNKT p = P;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "X": return Xml.ReadElementWithAttribute(reader, ref p.X);
                    case "Y": return Xml.ReadElementWithAttribute(reader, ref p.Y);
                    case "Z": return Xml.ReadElementWithAttribute(reader, ref p.Z);
                }
                return null;
            });
            P = p;
            return ok;
        }

        /// <summary>QuickAndSimple: the settings of the STL quick mode (Betriebsmode 11).</summary>
        private static bool ReadQuickAndSimple(XmlReader reader, string Name, int FileNr, ref Strukturen.EASYRUNSTL EasyRunSTL)
        {
            // e starts as a copy of EasyRunSTL, so settings missing from the file keep their
            // earlier values; the copy is assigned back at the end.
            Strukturen.EASYRUNSTL e = EasyRunSTL;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    case "WORKMODE": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Arbeitsmodus);
                    case "MACHININGSTRATEGY": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Bearbeitungsart);
                    case "MATERIAL": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Material);
                    case "TOOLNRROUGHING": return Xml.ReadElementWithSimpleAttribute(reader, ref e.WerkzeugNrSchruppen);
                    case "DIAMETERROUGHING": return Xml.ReadElementWithAttribute(reader, ref e.DurchmesserSchruppen);
                    case "LENGTHOFSHAFTROUGHING": return Xml.ReadElementWithAttribute(reader, ref e.SchaftlaengeSchruppen);
                    case "LENGTHOFCUTROUGHING": return Xml.ReadElementWithAttribute(reader, ref e.SchneidelaengeSchruppen);
                    case "SPINDLERPMROUGHING": return Xml.ReadElementWithSimpleAttribute(reader, ref e.SpindeldrehzahlSchruppen);
                    case "FEEDROUGHING": return Xml.ReadElementWithAttribute(reader, ref e.VorschubSchruppen);
                    case "FEEDZROUGHING": return Xml.ReadElementWithAttribute(reader, ref e.VorschubZSchruppen);
                    case "DEPTHPARTROUGHING": return Xml.ReadElementWithAttribute(reader, ref e.ZustellungSchruppen);
                    case "TOOLNRFINISHING": return Xml.ReadElementWithSimpleAttribute(reader, ref e.WerkzeugNrSchlichten);
                    case "DIAMETERFINISHING": return Xml.ReadElementWithAttribute(reader, ref e.DurchmesserSchlichten);
                    case "LENGTHOFSHAFTFINISHING": return Xml.ReadElementWithAttribute(reader, ref e.SchaftlaengeSchlichten);
                    case "LENGTHOFCUTFINISHING": return Xml.ReadElementWithAttribute(reader, ref e.SchneidelaengeSchlichten);
                    case "SPINDLERPMFINISHING": return Xml.ReadElementWithSimpleAttribute(reader, ref e.SpindeldrehzahlSchlichten);
                    case "FEEDFINISHING": return Xml.ReadElementWithAttribute(reader, ref e.VorschubSchlichten);
                    case "FEEDZFINISHING": return Xml.ReadElementWithAttribute(reader, ref e.VorschubZSchlichten);
                    case "DEPTHPARTFINISHING": return Xml.ReadElementWithAttribute(reader, ref e.ZustellungSchlichten);
                    case "ROTATIONX": return Xml.ReadElementWithAttribute(reader, ref e.RotationX);
                    case "ROTATIONY": return Xml.ReadElementWithAttribute(reader, ref e.RotationY);
                    case "ROTATIONZ": return Xml.ReadElementWithAttribute(reader, ref e.RotationZ);
                    case "SCALEX": return Xml.ReadElementWithAttribute(reader, ref e.SkalierenX);
                    case "SCALEY": return Xml.ReadElementWithAttribute(reader, ref e.SkalierenY);
                    case "SCALEZ": return Xml.ReadElementWithAttribute(reader, ref e.SkalierenZ);
                    // The four angle entries go through the simple-attribute overload, and the
                    // four depths below go through the attribute overload.
                    case "ANGLE0": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Winkel0);
                    case "ANGLE90": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Winkel90);
                    case "ANGLE180": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Winkel180);
                    case "ANGLE270": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Winkel270);
                    case "DEPTH0": return Xml.ReadElementWithAttribute(reader, ref e.Tiefe0);
                    case "DEPTH90": return Xml.ReadElementWithAttribute(reader, ref e.Tiefe90);
                    case "DEPTH180": return Xml.ReadElementWithAttribute(reader, ref e.Tiefe180);
                    case "DEPTH270": return Xml.ReadElementWithAttribute(reader, ref e.Tiefe270);
                    case "BRIDGES": return Xml.ReadElementWithSimpleAttribute(reader, ref e.Stege);
                    // Stock size, bridge sizes and the STL and blank lengths are three-axis values
                    // stored as X, Y and Z child elements and read by ReadPUNKTXYZ.
                    case "STOCKSIZE": return ReadPUNKTXYZ(reader, "STOCKSIZE", ref e.StockSize);
                    case "BRIDGESSIZELEFT": return ReadPUNKTXYZ(reader, "BRIDGESSIZELEFT", ref e.StegSizeLeft);
                    case "BRIDGESSIZERIGHT": return ReadPUNKTXYZ(reader, "BRIDGESSIZERIGHT", ref e.StegSizeRight);
                    case "LENGTHSTL": return ReadPUNKTXYZ(reader, "LENGTHSTL", ref e.LaengeSTLteil);
                    case "LENGTHBLANK": return ReadPUNKTXYZ(reader, "LENGTHBLANK", ref e.LaengeRohkoerper);
                    case "DISPENSINGRELAYBEFORE": return Xml.ReadElementWithSimpleAttribute(reader, ref e.DosRelVor);
                    case "DISPENSINGRELAYAFTERWARDS": return Xml.ReadElementWithSimpleAttribute(reader, ref e.DosRelNach);
                    case "INTERVALTIMEON": return Xml.ReadElementWithSimpleAttribute(reader, ref e.DosierZeit);
                    case "INTERVALTIMEOFF": return Xml.ReadElementWithSimpleAttribute(reader, ref e.DWarteZeit);
                }
                return null;
            });
            EasyRunSTL = e;
            return ok;
        }

        /// <summary>ContourAndBody: the contour project of the drawing (Betriebsmode 15).</summary>
        private static bool ReadContourAndBody(XmlReader reader, string Name, int FileNr)
        {
            return ReadChildElements(reader, Name, n =>
            {
                switch (n)
                {
                    // The project values go straight into DAT.A.M3DCABprojekt[FileNr]; LENGTH
                    // fills LaengeY.
                    case "PROJECTTYPE": return Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.M3DCABprojekt[FileNr].Projekttyp);
                    case "PROJECTNAME": return Xml.ReadTextElement(reader, "PROJECTNAME", ref DAT.A.M3DCABprojekt[FileNr].ProjektName);
                    case "NUMBERCONTOUR": return Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.M3DCABprojekt[FileNr].AnzahlKonturen);
                    case "LENGTH": return Xml.ReadElementWithAttribute(reader, ref DAT.A.M3DCABprojekt[FileNr].LaengeY);
                }
                return null;
            });
        }

        /// <summary>
        /// BitmapArray: the pictures of the bitmap objects, in index order. BitmapIndex ends on the
        /// last index read (-1 when there is none).
        /// </summary>
        private static bool ReadBitmapArray(XmlReader reader, string Name, int FileNr, ref short BitmapIndex, ref Bitmap[] BitmapArray)
        {
            // An existing array is reused and only grown, so entries past the last IMAGE read keep
            // what they held; a null array starts empty.
            Bitmap[] Bilder = BitmapArray ?? new Bitmap[0];
            // Index starts at -1 and is raised before each store, so the first IMAGE goes to slot
            // 0.
            short Index = -1;
            bool ok = ReadChildElements(reader, Name, n =>
            {
                if (n != "IMAGE") return null;
                Bitmap bmp = null;
                bool r = Xml.ReadBitmap(reader, "IMAGE", ref bmp);
                // Index rises even when ReadBitmap fails, and whatever bmp holds is stored, so the
                // k-th picture stays in slot k and matches the BitmapIndex the k-th bitmap object
                // got in ReadBITMAP.
                Index++;
                // The array grows one slot at a time: reading three images into an empty array
                // resizes it to 1, 2 and then 3.
                if (Index >= Bilder.Length) Array.Resize(ref Bilder, Index + 1);
                Bilder[Index] = bmp;
                return r;
            });
            BitmapArray = Bilder;
            // BitmapIndex is the last index used: three images give 2, none give -1.
            BitmapIndex = Index;
            return ok;
        }

        /// <summary>
        /// Writes the facets Startindex to Endindex - 1 of drawing FileNr as one base64 Data element,
        /// 50 bytes a facet: normal, the three corners (12 floats) and the flags Visible and Marked,
        /// the layout ReadSTLData takes apart.
        /// </summary>
        private static void WriteSTL(XmlWriter writer, int Startindex, int Endindex, int FileNr)
        {
            // The facets are first written to memory, so the whole range can go out as one base64
            // block.
            using (MemoryStream Inhalt = new MemoryStream())
            {
                BinaryWriter w = new BinaryWriter(Inhalt);
                // Endindex is exclusive: Startindex 0 and Endindex 100 write facets 0 to 99, and
                // an Endindex not above Startindex writes an empty Data element.
                for (int k = Startindex; k < Endindex; k++)
                {
                    var f = DAT.A.STL[FileNr][k];
                    // The order is normal, P1, P2, P3, each as x, y, z; ReadSTLData takes the
                    // bytes apart in this order, so changing it would put values into the wrong
                    // fields when reading.
                    w.Write(f.NV.x); w.Write(f.NV.y); w.Write(f.NV.z);
                    w.Write(f.P1.x); w.Write(f.P1.y); w.Write(f.P1.z);
                    w.Write(f.P2.x); w.Write(f.P2.y); w.Write(f.P2.z);
                    w.Write(f.P3.x); w.Write(f.P3.y); w.Write(f.P3.z);
                    // With the 12 floats at four bytes each and the two flags at one byte each, a
                    // facet takes 50 bytes, so 100 facets give 5000 bytes.
                    w.Write(f.Visible); w.Write(f.Marked);
                }
                // Flush pushes anything the BinaryWriter still holds into the stream before
                // ToArray copies the stream out.
                w.Flush();
                writer.WriteStartElement("Data");
                byte[] Daten = Inhalt.ToArray();
                // Base64 turns every 3 bytes into 4 characters, so 5000 bytes become 6668
                // characters.
                writer.WriteBase64(Daten, 0, Daten.Length);
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
