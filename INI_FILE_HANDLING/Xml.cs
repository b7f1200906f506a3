/*
 * Writes settings values to XML and reads them back, with one element per value and the data held
 * in attributes. Writers put culture-invariant text in a "Value" attribute. For float, double and
 * DateTime they also put the value's bytes as hex in a "RawValue" attribute, so the exact bits
 * survive. Composite writers nest one such element per field inside a named parent. Attribute
 * readers expect the XmlReader on the element, let RawValue win over Value, and return to the
 * element node when done. Composite readers loop over child nodes until the end tag matching the
 * given name, pass each known child to an attribute reader and skip the rest; unparsable Value
 * text gives a default, while malformed RawValue hex throws.
 */
using KOSY_UTILS;
using STRUDAT.Strukturen;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace INI_FILE_HANDLING
{
  /// <summary>
  /// Every member is static and holds no state. Only the version-dependent readers look at anything
  /// outside their arguments, namely the version fields on DAT.A.
  /// </summary>
  public class Xml
  {
    /// <summary>
    /// Counts '0' characters from the start and removes them, keeping one "0" when nothing else
    /// would be left. For example, "0000803F" gives "803F", and "00000000" or an empty string gives
    /// "0". The raw readers restore the full width by padding, so clipping loses nothing.
    /// </summary>
    public static string ClipLeadingZeros(string NumberString)
    {
      int i;
      int count = 0;
      for (i = 0; i < NumberString.Length; i++)
      {
        if (NumberString.Substring(i, 1) != "0")
          break;
        count++;
      }
      if (count == NumberString.Length)
        return "0";
      return NumberString.Remove(0, count);
    }

    /// <summary>
    /// Pads with '0' on the left up to MaxStringLength, e.g. "7" with 3 gives "007". A string that
    /// is already that long or longer comes back unchanged rather than cut.
    /// </summary>
    public static string AddLeadingZeros(string NumberString, int MaxStringLength)
    {
      char FillUpWith = '0';
      if (NumberString.Length >= MaxStringLength)
        return NumberString;
      return (NumberString.PadLeft(MaxStringLength, FillUpWith));
    }

    /// <summary>
    /// The invariant culture keeps the decimal separator a dot whatever the machine's regional
    /// settings, matching StringToFloat and StringToDouble, which parse with the same culture.
    /// </summary>
    public static string CreateValueString(float Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

    public static string CreateValueString(double Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

    public static string CreateValueString(int Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

    public static string CreateValueString(uint Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

    public static string CreateValueString(long Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Only UTC values are formatted with the invariant culture. Any other kind uses the current
    /// culture, so the text of a local time depends on the machine's regional settings. The
    /// DateTime writer also stores RawValue, which the reader prefers over this text.
    /// </summary>
    public static string CreateValueString(DateTime Value)
    {
      if (Value.Kind == DateTimeKind.Utc)
        return Value.ToString(CultureInfo.InvariantCulture);
      else
        return Value.ToString();
    }

    public static string CreateValueString(byte Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Gives the float's four bytes as hex in memory order with leading zero digits clipped. Traced
    /// on a little-endian machine, 1.0f has bytes 00 00 80 3F, so "0000803F" becomes "803F". The
    /// float reader pads it back to eight digits, parses it as a number and reverses the bytes to
    /// restore 1.0f.
    /// </summary>
    public static string CreateRawValueString(float Value)
    {
      return (Xml.ClipLeadingZeros(BitConverter.ToString(BitConverter.GetBytes(Value)).Replace("-", "")));
    }

    /// <summary>
    /// Same scheme as the float form over eight bytes. For example, -1.0 on a little-endian machine
    /// is "000000000000F0BF", clipped to "F0BF", which the double reader pads back to sixteen
    /// digits.
    /// </summary>
    public static string CreateRawValueString(double Value)
    {
      return (Xml.ClipLeadingZeros(BitConverter.ToString(BitConverter.GetBytes(Value)).Replace("-", "")));
    }

    public static string CreateRawValueString(int Value)
    {
      return (Xml.ClipLeadingZeros(BitConverter.ToString(BitConverter.GetBytes(Value)).Replace("-", "")));
    }

    /// <summary>
    /// Same scheme over the eight bytes of a long; the DateTime writer passes the result of
    /// ToBinary here.
    /// </summary>
    public static string CreateRawValueString(long Value)
    {
      return (Xml.ClipLeadingZeros(BitConverter.ToString(BitConverter.GetBytes(Value)).Replace("-", "")));
    }

    /// <summary>
    /// Writes an empty element carrying both the readable Value and the exact RawValue.
    /// ReadElementWithAttribute takes RawValue whenever it is present, so Value only counts when
    /// RawValue is missing.
    /// </summary>
    public static void WriteElementWithAttribute(XmlWriter writer, string Name, float Value)
    {
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteAttributeString("RawValue", Xml.CreateRawValueString(Value));
      writer.WriteEndElement();
    }

    public static void WriteElementWithAttribute(XmlWriter writer, string Name, double Value)
    {
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteAttributeString("RawValue", Xml.CreateRawValueString(Value));
      writer.WriteEndElement();
    }

    public static void WriteElementWithAttribute(XmlWriter writer, string Name, DateTime Value)
    {
      // ToBinary packs the ticks together with the DateTimeKind into one long, so the raw form
      // keeps whether the time was UTC or local.
      long LongVal = Value.ToBinary();
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteAttributeString("RawValue", Xml.CreateRawValueString(LongVal));
      writer.WriteEndElement();
    }

    /// <summary>
    /// Simple elements carry only the Value text; integer text in the invariant culture already
    /// reads back exactly, so no raw form is written.
    /// </summary>
    public static void WriteElementWithSimpleAttribute(XmlWriter writer, string Name, int Value)
    {
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteEndElement();
    }

    public static void WriteElementWithSimpleAttribute(XmlWriter writer, string Name, uint Value)
    {
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteEndElement();
    }

    public static void WriteElementWithSimpleAttribute(XmlWriter writer, string Name, byte Value)
    {
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteEndElement();
    }

    /// <summary>
    /// Written in upper case; the bool reader compares case-insensitively and treats anything but
    /// "TRUE" as false.
    /// </summary>
    public static void WriteElementWithSimpleAttribute(XmlWriter writer, string Name, bool Value)
    {
      writer.WriteStartElement(Name);
      if (Value == false)
        writer.WriteAttributeString("Value", "FALSE");
      else
        writer.WriteAttributeString("Value", "TRUE");
      writer.WriteEndElement();
    }

    /// <summary>
    /// The text goes in a CDATA section because ReadTextElement only takes the text of a CDATA
    /// node.
    /// </summary>
    public static void WriteTextElement(XmlWriter writer, string Name, string Text)
    {
      writer.WriteStartElement(Name);
      writer.WriteCData(Text);
      writer.WriteEndElement();
    }

    /// <summary>
    /// The child names Red, Green, Blue and Alpha must match the cases in ReadCOLOR, which compares
    /// them in upper case.
    /// </summary>
    public static void WriteCOLOR(XmlWriter writer, string Name, COLOR C)
    {
      writer.WriteStartElement(Name);
      Xml.WriteElementWithAttribute(writer, "Red", C.R);
      Xml.WriteElementWithAttribute(writer, "Green", C.G);
      Xml.WriteElementWithAttribute(writer, "Blue", C.B);
      Xml.WriteElementWithAttribute(writer, "Alpha", C.A);
      writer.WriteEndElement();
    }

    /// <summary>
    /// Only X, Y, Z, U and C are written, and ReadPUNKT reads only these five; the other PUNKT
    /// fields come back as zero.
    /// </summary>
    public static void WritePUNKT(XmlWriter writer, string Name, PUNKT P)
    {
      writer.WriteStartElement(Name);
      Xml.WriteElementWithAttribute(writer, "X", P.X);
      Xml.WriteElementWithAttribute(writer, "Y", P.Y);
      Xml.WriteElementWithAttribute(writer, "Z", P.Z);
      Xml.WriteElementWithAttribute(writer, "U", P.U);
      Xml.WriteElementWithAttribute(writer, "C", P.C);
      writer.WriteEndElement();
    }

    /// <summary>
    /// Writes three children whose names match the cases in ReadPUNKT3D.
    /// </summary>
    public static void WritePUNKT3D(XmlWriter writer, string Name, PUNKT3D P)
    {
      writer.WriteStartElement(Name);
      Xml.WriteElementWithAttribute(writer, "X", P.X);
      Xml.WriteElementWithAttribute(writer, "Y", P.Y);
      Xml.WriteElementWithAttribute(writer, "Z", P.Z);
      writer.WriteEndElement();
    }

    /// <summary>
    /// Reverses the first NumBytes entries of A in place by swapping from both ends toward the
    /// middle. NumBytes must be between 1 and A.Length. For 4, j starts at 3 and HalfNumBytes is 1,
    /// so the pairs (0,3) and (1,2) swap; for an odd count the middle entry is swapped with itself.
    /// </summary>
    public static void ReverseByteArray(ref byte[] A, int NumBytes)
    {
      byte SwitchVal;
      int HalfNumBytes;
      int i, j;
      j = NumBytes - 1;
      HalfNumBytes = j / 2;
      for (i = 0; i <= HalfNumBytes; i++)
      {
        SwitchVal = A[i];
        A[i] = A[j]; A[j] = SwitchVal;
        j--;
      }
    }

    /// <summary>
    /// Any parse failure, including null or empty text, gives 0 instead of an exception, so a
    /// damaged Value attribute reads as zero.
    /// </summary>
    public static float StringToFloat(string localString)
    {
      // If you are unsure what this method does, check here:
      // https://msdn.microsoft.com/en-us/library/44c7csee(v=vs.110).aspx
      float localDouble;

      try
      {
        localDouble = float.Parse(localString, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        localDouble = 0.0f;
      }

      return (localDouble);
    }

    /// <summary>
    /// Same rule as StringToFloat for double: any exception while parsing gives 0.0.
    /// </summary>
    public static double StringToDouble(string localString)
    {
      // If you are unsure what this method does, check here:
      // https://msdn.microsoft.com/en-us/library/44c7csee(v=vs.110).aspx
      double localDouble;

      try
      {
        localDouble = double.Parse(localString, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        localDouble = 0.0;
      }

      return (localDouble);
    }

    /// <summary>
    /// Text that is not a plain integer, such as "12.5" or "3000000000", fails to parse and gives
    /// 0.
    /// </summary>
    public static int StringToInteger(string localString)
    {
      // If you are unsure what this method does, check here:
      // https://msdn.microsoft.com/en-us/library/b72zwe0e(v=vs.110).aspx
      int localInt;

      try
      {
        localInt = int.Parse(localString, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        localInt = 0;
      }
      return (localInt);
    }

    /// <summary>
    /// Parses as uint and returns its bits as an int. In the default unchecked context 4294967295
    /// becomes -1, which the uint reader casts back to 4294967295. Negative text such as "-1" fails
    /// the uint parse and gives 0.
    /// </summary>
    public static int StringToLong(string localString)
    {
      uint localLong;

      try
      {
        localLong = uint.Parse(localString, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        localLong = 0;
      }
      return ((int)localLong);
    }

    /// <summary>
    /// When the text has no zone, DateTime.Parse gives an Unspecified kind, which ToLocalTime
    /// treats as UTC, so the result is shifted by the local offset. A failed parse gives the
    /// current time rather than an exception.
    /// </summary>
    public static DateTime StringToDateTime(string localString)
    {
      DateTime UTCTimeStamp;

      try
      {
        UTCTimeStamp = DateTime.Parse(localString, CultureInfo.InvariantCulture);
        return (UTCTimeStamp.ToLocalTime());
      }
      catch (Exception)
      {
        return (DateTime.Now);
      }
    }

    /// <summary>
    /// Reads the element's attributes in any order, matching names case-insensitively. Value is
    /// parsed as text only while no RawValue has been seen, and RawValue overwrites any earlier
    /// Value, so the raw bits win either way. Returns false and leaves 0 when neither attribute is
    /// present.
    /// </summary>
    public static bool ReadElementWithAttribute(XmlReader reader, ref float Value)
    {
      bool ReadDone = false;
      bool RawValueOverRuled = false;

      Value = 0;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              if (RawValueOverRuled == false)
              {
                Value = Xml.StringToFloat(reader.Value);
                ReadDone = true;
              }
            }
            else if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "RAWVALUE")
            {
              // Padding to eight digits restores the zeros clipped by CreateRawValueString. For
              // example, "803F" parses to 0x0000803F, whose bytes on a little-endian machine are
              // 3F 80 00 00, reversed to 00 00 80 3F, which is 1.0f. Invalid hex or more than
              // eight digits throws here, as nothing catches it.
              uint IntVal = uint.Parse(reader.Value.PadLeft(8, '0'), NumberStyles.HexNumber);
              byte[] B = BitConverter.GetBytes(IntVal);
              Xml.ReverseByteArray(ref B, 4);
              Value = System.BitConverter.ToSingle(B, 0);
              RawValueOverRuled = true;
              ReadDone = true;
            }
          }
        }
        // Moves from the last attribute back to the element node, so the caller's next Read
        // continues after this element.
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    /// <summary>
    /// Same rules as the float overload: RawValue wins over Value whatever their order, and false
    /// with 0.0 means neither attribute was present.
    /// </summary>
    public static bool ReadElementWithAttribute(XmlReader reader, ref double Value)
    {
      bool ReadDone = false;
      bool RawValueOverRuled = false;

      Value = 0.0;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              if (RawValueOverRuled == false)
              {
                Value = Xml.StringToDouble(reader.Value);
                ReadDone = true;
              }
            }
            else if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "RAWVALUE")
            {
              // Padding to sixteen digits restores the clipped zeros before the bytes are reversed
              // back to memory order. Invalid or over-long hex throws to the caller.
              ulong IntVal = ulong.Parse(reader.Value.PadLeft(16, '0'), NumberStyles.HexNumber);
              byte[] B = BitConverter.GetBytes(IntVal);
              if (B.GetLength(0) == 8)
              {
                Xml.ReverseByteArray(ref B, B.GetLength(0));
                Value = System.BitConverter.ToDouble(B, 0);
                RawValueOverRuled = true;
                ReadDone = true;
              }
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    /// <summary>
    /// Defaults to the current time rather than zero when no attribute is read.
    /// </summary>
    public static bool ReadElementWithAttribute(XmlReader reader, ref DateTime Value)
    {
      bool ReadDone = false;
      bool RawValueOverRuled = false;

      Value = DateTime.Now;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              if (RawValueOverRuled == false)
              {
                Value = Xml.StringToDateTime(reader.Value);
                ReadDone = true;
              }
            }
            else if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "RAWVALUE")
            {
              // HexNumber parsing into a signed long accepts sixteen digits with the top bit set
              // as a negative value, so any long the DateTime writer stored parses back.
              long LongVal = long.Parse(reader.Value.PadLeft(16, '0'), NumberStyles.HexNumber);
              byte[] B = BitConverter.GetBytes(LongVal);
              Xml.ReverseByteArray(ref B, 8);
              LongVal = System.BitConverter.ToInt64(B, 0);
              Value = DateTime.FromBinary(LongVal);
              // FromBinary restores the kind stored by ToBinary, and ToLocalTime then turns a UTC
              // value into local time, while a value already local passes through unchanged.
              Value = Value.ToLocalTime();
              RawValueOverRuled = true;
              ReadDone = true;
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    /// <summary>
    /// Simple readers take only the Value attribute, ignore any other, and return false with 0 when
    /// it is missing. Text that does not parse as an int still returns true, with 0.
    /// </summary>
    public static bool ReadElementWithSimpleAttribute(XmlReader reader, ref int Value)
    {
      bool ReadDone = false;

      Value = 0;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              Value = Xml.StringToInteger(reader.Value);
              ReadDone = true;
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    public static bool ReadElementWithSimpleAttribute(XmlReader reader, ref byte Value)
    {
      bool ReadDone = false;

      Value = 0;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              // The int is cast to byte, so in the default unchecked context 300 becomes 44 and -1
              // becomes 255.
              Value = (byte)Xml.StringToInteger(reader.Value);
              ReadDone = true;
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    public static bool ReadElementWithSimpleAttribute(XmlReader reader, ref uint Value)
    {
      bool ReadDone = false;

      Value = 0;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              // Parsed as unsigned, so the whole uint range reads back; negative or unparsable
              // text gives 0.
              Value = (uint)Xml.StringToLong(reader.Value);
              ReadDone = true;
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    public static bool ReadElementWithSimpleAttribute(XmlReader reader, ref short Value)
    {
      bool ReadDone = false;

      Value = 0;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              // The cast to short keeps only the low 16 bits in an unchecked context, e.g. 70000
              // becomes 4464.
              Value = (short)Xml.StringToInteger(reader.Value);
              ReadDone = true;
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    public static bool ReadElementWithSimpleAttribute(XmlReader reader, ref bool Value)
    {
      bool ReadDone = false;

      // Only "TRUE" in any case sets true. Any other text, such as "1" or "yes", still counts as
      // read and gives false.
      Value = false;
      if (reader.HasAttributes == true)
      {
        while (reader.MoveToNextAttribute())
        {
          if (reader.HasValue == true)
          {
            if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == "VALUE")
            {
              if (reader.Value.ToUpper(CultureInfo.InvariantCulture) == "TRUE")
              {
                Value = true;
              }
              ReadDone = true;
            }
          }
        }
        reader.MoveToElement();
      }
      return (ReadDone);
    }

    /// <summary>
    /// Expects the reader on the opening tag of Name and reads until the end tag whose name equals
    /// Name ignoring case, or until the input ends. Only a CDATA node supplies Text, the last one
    /// winning if there are several. Nested elements are skipped whole, so their end tags are never
    /// compared with Name. Returns false with an empty string when no CDATA was found.
    /// </summary>
    public static bool ReadTextElement(XmlReader reader, string Name, ref string Text)
    {
      bool ReadFinished = false;
      bool ReadDone = false;

      Text = "";
      while (reader.Read())
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element:
            {
              // Closing the subtree reader leaves the outer reader on the nested element's end
              // tag, and the next Read moves past it.
              reader.ReadSubtree().Close();
              break;
            }
          case XmlNodeType.CDATA:
            {
              Text = reader.Value;
              ReadDone = true;
              break;
            }
          case XmlNodeType.EndElement:
            {
              if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                ReadFinished = true;
              break;
            }
          case XmlNodeType.Comment:
          case XmlNodeType.Whitespace:
            {
              break;
            }
          default:
            {
              reader.Skip();
              break;
            }
        }
        if (ReadFinished == true)
          break;
      }
      return (ReadDone);
    }

    /// <summary>
    /// Expects the reader on the opening tag of Name and reads children until the matching end tag.
    /// All nine fields are zeroed first, so fields absent from the XML end up 0, as do A, B, V and
    /// W, which are never read. ReadDone starts true and turns false only when a known child lacks
    /// a usable attribute; a missing child leaves its field zero without clearing ReadDone.
    /// </summary>
    public static bool ReadPUNKT(XmlReader reader, string Name, ref PUNKT P)
    {
      bool ReadFinished = false;
      bool ReadDone = true;

      P.A = 0.0;
      P.B = 0.0;
      P.C = 0.0;
      P.U = 0.0;
      P.V = 0.0;
      P.W = 0.0;
      P.X = 0.0;
      P.Y = 0.0;
      P.Z = 0.0;
      while (reader.Read())
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element:
            {
              switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
              {
                case "X":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.X) == false)
                      ReadDone = false;
                    break;
                  }
                case "Y":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.Y) == false)
                      ReadDone = false;
                    break;
                  }
                case "Z":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.Z) == false)
                      ReadDone = false;
                    break;
                  }
                case "C":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.C) == false)
                      ReadDone = false;
                    break;
                  }
                case "U":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.U) == false)
                      ReadDone = false;
                    break;
                  }
                default:
                  {
                    // Unknown child elements are skipped together with their content, so extra
                    // data does not stop the read.
                    reader.ReadSubtree().Close();
                    break;
                  }
              }
              break;
            }
          case XmlNodeType.EndElement:
            {
              // Only the end tag of the element named by Name ends the loop; the readers leave
              // each child on its own element node, so its end tag never arrives here.
              if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                ReadFinished = true;
              break;
            }
          case XmlNodeType.Comment:
          case XmlNodeType.Whitespace:
            {
              break;
            }
          default:
            {
              reader.Skip();
              break;
            }
        }
        if (ReadFinished == true)
          break;
      }
      return (ReadDone);          
    }

    /// <summary>
    /// Same child loop as ReadPUNKT, over X, Y and Z only, with all three zeroed first.
    /// </summary>
    public static bool ReadPUNKT3D(XmlReader reader, string Name, ref PUNKT3D P)
    {
      bool ReadFinished = false;
      bool ReadDone = true;

      P.X = 0.0;
      P.Y = 0.0;
      P.Z = 0.0;
      while (reader.Read())
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element:
            {
              switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
              {
                case "X":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.X) == false)
                      ReadDone = false;
                    break;
                  }
                case "Y":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.Y) == false)
                      ReadDone = false;
                    break;
                  }
                case "Z":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.Z) == false)
                      ReadDone = false;
                    break;
                  }
                default:
                  {
                    reader.ReadSubtree().Close();
                    break;
                  }
              }
              break;
            }
          case XmlNodeType.EndElement:
            {
              if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                ReadFinished = true;
              break;
            }
          case XmlNodeType.Comment:
          case XmlNodeType.Whitespace:
            {
              break;
            }
          default:
            {
              reader.Skip();
              break;
            }
        }
        if (ReadFinished == true)
          break;
      }
      return (ReadDone);
    }

    /// <summary>
    /// Same child loop as ReadPUNKT. Each channel above 1 is cut to 1, e.g. 1.5 becomes 1, while
    /// values below 0 are kept as read. Missing channels, alpha included, stay 0.
    /// </summary>
    public static bool ReadCOLOR(XmlReader reader, string Name, ref COLOR C)
    {
      bool ReadFinished = false;
      bool ReadDone = true;

      C.R = 0;
      C.G = 0;
      C.B = 0;
      C.A = 0;
      while (reader.Read())
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element:
            {
              switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
              {
                case "RED":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref C.R) == false)
                      ReadDone = false;
                    if (C.R > 1f)
                      C.R = 1;
                    break;
                  }
                case "GREEN":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref C.G) == false)
                      ReadDone = false;
                    if (C.G > 1f)
                      C.G = 1;
                    break;
                  }
                case "BLUE":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref C.B) == false)
                      ReadDone = false;
                    if (C.B > 1f)
                      C.B = 1;
                    break;
                  }
                case "ALPHA":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref C.A) == false)
                      ReadDone = false;
                    if (C.A > 1f)
                      C.A = 1;
                    break;
                  }
                default:
                  {
                    reader.ReadSubtree().Close();
                    break;
                  }
              }
              break;
            }
          case XmlNodeType.EndElement:
            {
              if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                ReadFinished = true;
              break;
            }
          case XmlNodeType.Comment:
          case XmlNodeType.Whitespace:
            {
              break;
            }
          default:
            {
              reader.Skip();
              break;
            }
        }
        if (ReadFinished == true)
          break;
      }
      return (ReadDone);
    }

    /// <summary>
    /// Chooses the element format by version. Below 8001 in DAT.A.FormerIniFileVersion the element
    /// goes through the float reader and StringUtils.ConvertFloatDouble; from 8001 on it is read as
    /// a double. A double's sixteen-digit RawValue would overflow the float reader's eight digits,
    /// so the version must match the element's contents.
    /// </summary>
    public static bool ReadElementFloatDouble(XmlReader reader, ref double Value)
    {
      bool ReadDone = false;
      float val = 0f;      

      Value = 0;
      if (DAT.A.FormerIniFileVersion < 8001)
      {
        ReadDone = ReadElementWithAttribute(reader, ref val);
        Value = KOSY_UTILS.StringUtils.ConvertFloatDouble(val);
      }
      else
      {
        ReadDone = ReadElementWithAttribute(reader, ref Value);
      }
      return (ReadDone);
    }

    /// <summary>
    /// Same choice as ReadElementFloatDouble, but it tests DAT.A.IniFileVersion against 8002
    /// instead of FormerIniFileVersion against 8001.
    /// </summary>
    public static bool ReadElementFloatDouble2(XmlReader reader, ref double Value)
    {
      bool ReadDone = false;
      float val = 0f;

      Value = 0;
      if (DAT.A.IniFileVersion < 8002)
      {
        ReadDone = ReadElementWithAttribute(reader, ref val);
        Value = KOSY_UTILS.StringUtils.ConvertFloatDouble(val);
      }
      else
      {
        ReadDone = ReadElementWithAttribute(reader, ref Value);
      }
      return (ReadDone);
    }

    /// <summary>
    /// Below IniFileVersion 8002 only the integer Value attribute is read and widened to double, so
    /// any RawValue is ignored. From 8002 on the double reader applies, raw bits first.
    /// </summary>
    public static bool ReadElementIntDouble(XmlReader reader, ref double Value)
    {
      bool ReadDone = false;
      int val = 0;

      Value = 0;
      if (DAT.A.IniFileVersion < 8002)
      {
        ReadDone = ReadElementWithSimpleAttribute(reader, ref val);
        Value = val;
      }
      else
      {
        ReadDone = ReadElementWithAttribute(reader, ref Value);
      }
      return (ReadDone);
    }

    /// <summary>
    /// Same switch as ReadElementIntDouble with the boundary at 8003, so version 8002 is still read
    /// as an integer.
    /// </summary>
    public static bool ReadElementIntDoubleBis8002(XmlReader reader, ref double Value)
    {
      bool ReadDone = false;
      int val = 0;

      Value = 0;
      if (DAT.A.IniFileVersion < 8003)
      {
        ReadDone = ReadElementWithSimpleAttribute(reader, ref val);
        Value = val;
      }
      else
      {
        ReadDone = ReadElementWithAttribute(reader, ref Value);
      }
      return (ReadDone);
    }

    /// <summary>
    /// Child names must match the cases in ReadContourPoint; the names FOUND, ANGLE and ISSTL
    /// differ from the field names.
    /// </summary>
    public static void WriteContourPoint(XmlWriter writer, string Name, DAT.A.CONTOURPOINT P)
    {
      writer.WriteStartElement(Name);
      Xml.WriteElementWithSimpleAttribute(writer, "FOUND", P.gefunden);
      Xml.WriteElementWithAttribute(writer, "X", P.x);
      Xml.WriteElementWithAttribute(writer, "Y", P.y);
      Xml.WriteElementWithAttribute(writer, "ANGLE", P.Winkel);
      Xml.WriteElementWithSimpleAttribute(writer, "ISSTL", P.istSTL);
      writer.WriteEndElement();
    }

    /// <summary>
    /// Same child loop as ReadPUNKT over the five contour fields, which start as false or zero.
    /// ReadDone turns false only when a present child lacks its attribute.
    /// </summary>
    public static bool ReadContourPoint(XmlReader reader, string Name, ref DAT.A.CONTOURPOINT P)
    {
      bool ReadFinished = false;
      bool ReadDone = true;

      P.gefunden = false;
      P.x = 0f;
      P.y = 0f;
      P.Winkel = 0f;
      P.istSTL = false;
      while (reader.Read())
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element:
            {
              switch (reader.Name.ToUpper(CultureInfo.InvariantCulture))
              {
                case "X":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.x) == false)
                      ReadDone = false;
                    break;
                  }
                case "Y":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.y) == false)
                      ReadDone = false;
                    break;
                  }
                case "ANGLE":
                  {
                    if (Xml.ReadElementWithAttribute(reader, ref P.Winkel) == false)
                      ReadDone = false;
                    break;
                  }
                case "FOUND":
                  {
                    if (Xml.ReadElementWithSimpleAttribute(reader, ref P.gefunden) == false)
                      ReadDone = false;
                    break;
                  }
                case "ISSTL":
                  {
                    if (Xml.ReadElementWithSimpleAttribute(reader, ref P.istSTL) == false)
                      ReadDone = false;
                    break;
                  }
                default:
                  {
                    reader.ReadSubtree().Close();
                    break;
                  }
              }
              break;
            }
          case XmlNodeType.EndElement:
            {
              if (reader.Name.ToUpper(CultureInfo.InvariantCulture) == Name.ToUpper(CultureInfo.InvariantCulture))
                ReadFinished = true;
              break;
            }
          case XmlNodeType.Comment:
          case XmlNodeType.Whitespace:
            {
              break;
            }
          default:
            {
              reader.Skip();
              break;
            }
        }
        if (ReadFinished == true)
          break;
      }
      return (ReadDone);
    }

    /// <summary>
    /// An unreadable or missing text element returns false and leaves bmp as it was, while invalid
    /// base64 or image data throws here rather than returning false. The stream stays open because
    /// a Bitmap needs its source stream for its whole lifetime.
    /// </summary>
    public static bool ReadBitmap(XmlReader reader, string Name, ref Bitmap bmp)
    {
      bool ReadDone = true;
      string ImgStr = "";

      // The image must be CDATA content of the element, as WriteTextElement writes it.
      if(!Xml.ReadTextElement(reader, Name, ref ImgStr))
        return false;
      byte[] bytes = Convert.FromBase64String(ImgStr);
      MemoryStream ms = new MemoryStream(bytes);
      bmp = new Bitmap(ms);
      return (ReadDone);
    }

    /// <summary>
    /// The bitmap becomes bytes through the type converter registered for Bitmap, then Base64 text
    /// in a CDATA element always named "image". ReadBitmap must therefore be given "image" as Name
    /// to stop at its end tag.
    /// </summary>
    public static void WriteBitmap(XmlWriter writer, Bitmap bmp)
    {
      string ImgStr = "";

      System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Bitmap));
      ImgStr = System.Convert.ToBase64String((byte[])tc.ConvertTo(bmp, typeof(byte[])));
      Xml.WriteTextElement(writer, "image", ImgStr);
    }

    /// <summary>
    /// Writes a short through the Int16 overload of CreateValueString. It is read back by the short
    /// overload, which parses the text as an int and keeps its low 16 bits.
    /// </summary>
    public static void WriteElementWithSimpleAttribute(XmlWriter writer, string Name, short Value)
    {
      writer.WriteStartElement(Name);
      writer.WriteAttributeString("Value", Xml.CreateValueString(Value));
      writer.WriteEndElement();
    }

    public static string CreateValueString(Int16 Value)
    {
      return (Value.ToString(CultureInfo.InvariantCulture));
    }

  }
}
