/*
 * Reads one INSCRIPTION_MAX_EZ element from an XML reader into the CAD data entry at index i of
 * file FileNr. Each known child element is routed by name to a shared XML helper, which fills the
 * entry's rectangle or engraving-text fields, and COMMONDATA goes to ReadCOMMONDATA. Unknown
 * content is skipped, and reading stops at the matching end tag or at the end of the stream. The
 * result is false if any helper reported failure, but parsing still continues to the end of the
 * element.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml;


using UTIL;

using DAT;


using System.Globalization;
using System.Linq;





namespace MISC
{
    public partial class FileImportExport
    {
        //*************************************************************************************************
        //*************************************************************************************************
        private static bool ReadINSCRIPTION_MAX_EZ(XmlReader reader, int i, int FileNr, ref bool AnzahlGruppenErreicht)
        {
            // OK only ever changes from true to false, so one failed child marks the whole element
            // as failed without cutting the remaining children short.
            bool OK = true;
            bool Done = false;
            // Set after Skip, because Skip already leaves the reader on the next unread node;
            // calling Read again would step past that node unseen.
            bool SchonGelesen = false;

            // Typ is assigned before any child is parsed, so the entry keeps this type even when
            // some children fail to read.
            DAT.A.CAD_Daten[FileNr][i].Typ = 30;

            // While SchonGelesen is true, the current node is processed without advancing;
            // otherwise Read advances, and the loop also ends when Read returns false at the end
            // of input.
            while (SchonGelesen || reader.Read())
            {
                SchonGelesen = false;
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Names are upper-cased with the invariant culture, so "FontName" and
                        // "fontname" both reach the FONTNAME case whatever the user's locale.
                        switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
                        {
                            case "P1":
                                if (!INI_FILE_HANDLING.Xml.ReadPUNKT(reader, "P1", ref DAT.A.CAD_Daten[FileNr][i].Rechteck.P1))
                                {
                                    OK = false;
                                }
                                break;

                            case "ANGLE":
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].Rechteck.Winkel1))
                                {
                                    OK = false;
                                }
                                break;

                            case "FONTNUMBER":
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontNo))
                                {
                                    OK = false;
                                }
                                break;

                            case "FLIPPED":
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.MirrorFlag))
                                {
                                    OK = false;
                                }
                                break;

                            case "HSPACING":
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithSimpleAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.HSpacing))
                                {
                                    OK = false;
                                }
                                break;

                            case "FONTHEIGHT":
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontHeight))
                                {
                                    OK = false;
                                }
                                break;

                            case "FONTANGLE":
                                if (!INI_FILE_HANDLING.Xml.ReadElementWithAttribute(reader, ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontAngle))
                                {
                                    OK = false;
                                }
                                break;

                            case "FONTNAME":
                                if (!INI_FILE_HANDLING.Xml.ReadTextElement(reader, "FONTNAME", ref DAT.A.CAD_Daten[FileNr][i].GravurText.FontName))
                                {
                                    OK = false;
                                }
                                break;

                            case "TEXT":
                                if (!INI_FILE_HANDLING.Xml.ReadTextElement(reader, "TEXT", ref DAT.A.CAD_Daten[FileNr][i].GravurText.Text))
                                {
                                    OK = false;
                                }
                                break;

                            // The entry and AnzahlGruppenErreicht are passed by ref, so
                            // ReadCOMMONDATA can change both the stored entry and the caller's
                            // flag.
                            case "COMMONDATA":
                                if (!ReadCOMMONDATA(reader, ref DAT.A.CAD_Daten[FileNr][i], ref AnzahlGruppenErreicht))
                                {
                                    OK = false;
                                }
                                break;

                            default:
                                // For example, with <EXTRA><X/></EXTRA><TEXT>, Skip consumes EXTRA
                                // and its child and leaves the reader on TEXT, which the flag lets
                                // the next pass handle.
                                reader.Skip();
                                SchonGelesen = !reader.EOF;
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:

                        // Only this element's own end tag ends the loop; any other end tag falls
                        // through and reading continues.
                        if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "INSCRIPTION_MAX_EZ")
                        {
                            Done = true;
                        }
                        break;

                    case XmlNodeType.Comment:
                    case XmlNodeType.Whitespace:
                        break;

                    // Other node kinds, such as text between elements, are passed over without
                    // changing the entry.
                    default:
                        reader.Skip();
                        break;
                }
                if (Done)
                {
                    break;
                }
            }
            // If the stream ends before the closing tag, OK still reflects only the helper
            // results.
            return OK;
        }
    }
}
