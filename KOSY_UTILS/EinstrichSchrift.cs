// Stands for the built-in engraving fonts that FontHandling.OldFont, OldFontInfo and
// OldFontData hold. Their data is nowhere in the tree, so this ships the plainest font that lets
// the engraving, simulation, drawing and printing code run: one single-stroke font
// ("Einstrich", font number 0) made of straight strokes, for the printable ASCII characters
// 32..126 and the German Ä Ö Ü ä ö ü ß and the degree sign °. Other characters advance like a
// blank and cut nothing.
//
// Glyphs are given below in font units with y upwards from the baseline: capitals and digits are
// 100 high, lower case 70, descenders go down to -25, widths stay within 0..63 (the largest x a
// cutting point can carry). Laden turns them into the byte records the readers walk (see
// FontHandling): BaseLine 100, y measured down from the top, each stroke a lifted move to its
// first point and cuts to the others, a stroke of one point is a plunge (a dot). The two header
// bytes of a record, which the readers skip, hold the advance width and the point count; the
// end byte is 255.
using System;
using System.Collections.Generic;

namespace KOSY_UTILS
{
    internal static class EinstrichSchrift
    {
        private const short BaseLine = 100;
        private const short Wortabstand = 40;   // advance of the blank and of characters without a glyph

        // Character code (OEM code page 850/437, where both agree) -> strokes "x,y x,y ...;...".
        private static readonly Dictionary<int, string> Glyphen = new Dictionary<int, string>
        {
            // Ziffern
            { '0', "15,0 0,15 0,85 15,100 40,100 55,85 55,15 40,0 15,0;5,10 50,90" },
            { '1', "10,80 30,100 30,0;10,0 50,0" },
            { '2', "0,85 15,100 40,100 55,85 55,62 0,0 55,0" },
            { '3', "0,85 15,100 40,100 55,85 55,65 40,52 20,52;40,52 55,38 55,15 40,0 15,0 0,15" },
            { '4', "40,0 40,100 0,30 55,30" },
            { '5', "55,100 5,100 0,55 40,60 55,45 55,15 40,0 15,0 0,15" },
            { '6', "50,100 20,100 0,75 0,15 15,0 40,0 55,15 55,40 40,55 15,55 0,45" },
            { '7', "0,100 55,100 20,0" },
            { '8', "15,52 0,65 0,85 15,100 40,100 55,85 55,65 40,52 15,52 0,38 0,15 15,0 40,0 55,15 55,38 40,52" },
            { '9', "55,55 40,45 15,45 0,60 0,85 15,100 40,100 55,85 55,25 35,0 5,0" },
            // Großbuchstaben
            { 'A', "0,0 30,100 60,0;12,40 48,40" },
            { 'B', "0,0 0,100 45,100 55,90 55,62 45,52 0,52;45,52 58,42 58,10 48,0 0,0" },
            { 'C', "60,85 45,100 15,100 0,85 0,15 15,0 45,0 60,15" },
            { 'D', "0,0 0,100 40,100 60,80 60,20 40,0 0,0" },
            { 'E', "60,100 0,100 0,0 60,0;0,52 45,52" },
            { 'F', "60,100 0,100 0,0;0,52 45,52" },
            { 'G', "60,85 45,100 15,100 0,85 0,15 15,0 45,0 60,15 60,45 32,45" },
            { 'H', "0,0 0,100;60,0 60,100;0,52 60,52" },
            { 'I', "0,0 30,0;15,0 15,100;0,100 30,100" },
            { 'J', "50,100 50,15 35,0 15,0 0,15" },
            { 'K', "0,0 0,100;60,100 0,35;18,52 60,0" },
            { 'L', "0,100 0,0 55,0" },
            { 'M', "0,0 0,100 31,40 62,100 62,0" },
            { 'N', "0,0 0,100 60,0 60,100" },
            { 'O', "15,0 0,15 0,85 15,100 45,100 60,85 60,15 45,0 15,0" },
            { 'P', "0,0 0,100 45,100 58,87 58,63 45,50 0,50" },
            { 'Q', "15,0 0,15 0,85 15,100 45,100 60,85 60,15 45,0 15,0;38,22 63,-5" },
            { 'R', "0,0 0,100 45,100 58,87 58,63 45,50 0,50;30,50 60,0" },
            { 'S', "60,85 45,100 15,100 0,85 0,65 15,52 45,48 60,35 60,15 45,0 15,0 0,15" },
            { 'T', "0,100 60,100;30,100 30,0" },
            { 'U', "0,100 0,15 15,0 45,0 60,15 60,100" },
            { 'V', "0,100 30,0 60,100" },
            { 'W', "0,100 15,0 31,70 47,0 62,100" },
            { 'X', "0,0 60,100;0,100 60,0" },
            { 'Y', "0,100 30,50 60,100;30,50 30,0" },
            { 'Z', "0,100 60,100 0,0 60,0" },
            // Kleinbuchstaben
            { 'a', "50,70 50,0;50,55 35,70 15,70 0,55 0,15 15,0 35,0 50,15" },
            { 'b', "0,100 0,0;0,55 15,70 35,70 50,55 50,15 35,0 15,0 0,15" },
            { 'c', "50,55 35,70 15,70 0,55 0,15 15,0 35,0 50,15" },
            { 'd', "50,100 50,0;50,55 35,70 15,70 0,55 0,15 15,0 35,0 50,15" },
            { 'e', "0,35 50,35 50,55 35,70 15,70 0,55 0,15 15,0 40,0 50,10" },
            { 'f', "45,95 35,100 25,100 15,90 15,0;0,70 40,70" },
            { 'g', "50,70 50,-10 35,-25 10,-25;50,55 35,70 15,70 0,55 0,15 15,0 35,0 50,15" },
            { 'h', "0,100 0,0;0,55 15,70 35,70 50,55 50,0" },
            { 'i', "5,70 5,0;5,92" },
            { 'j', "25,70 25,-15 15,-25 0,-25;25,92" },
            { 'k', "0,100 0,0;45,70 0,25;15,38 50,0" },
            { 'l', "5,100 5,10 15,0" },
            { 'm', "0,70 0,0;0,55 12,70 22,70 30,58 30,0;30,58 40,70 50,70 60,58 60,0" },
            { 'n', "0,70 0,0;0,55 15,70 35,70 50,55 50,0" },
            { 'o', "15,0 0,15 0,55 15,70 35,70 50,55 50,15 35,0 15,0" },
            { 'p', "0,70 0,-25;0,55 15,70 35,70 50,55 50,15 35,0 15,0 0,15" },
            { 'q', "50,70 50,-25;50,55 35,70 15,70 0,55 0,15 15,0 35,0 50,15" },
            { 'r', "0,70 0,0;0,50 20,70 40,70" },
            { 's', "50,58 38,70 12,70 0,58 0,45 12,37 38,33 50,25 50,12 38,0 12,0 0,12" },
            { 't', "15,100 15,12 27,0 40,0;0,70 40,70" },
            { 'u', "0,70 0,15 15,0 35,0 50,15;50,70 50,0" },
            { 'v', "0,70 25,0 50,70" },
            { 'w', "0,70 15,0 30,50 45,0 60,70" },
            { 'x', "0,0 50,70;0,70 50,0" },
            { 'y', "0,70 25,0;50,70 20,-25 5,-25" },
            { 'z', "0,70 50,70 0,0 50,0" },
            // Satzzeichen und Symbole
            { '!', "5,100 5,25;5,0" },
            { '"', "5,100 5,75;20,100 20,75" },
            { '#', "15,0 25,100;35,0 45,100;5,35 55,35;5,65 55,65" },
            { '$', "50,80 40,90 10,90 0,80 0,60 10,52 40,48 50,40 50,20 40,10 10,10 0,20;25,100 25,0" },
            { '%', "0,0 50,100;10,100 0,90 10,80 20,90 10,100;40,20 30,10 40,0 50,10 40,20" },
            { '&', "55,0 10,75 10,90 20,100 30,100 40,90 40,75 0,35 0,15 15,0 30,0 55,30" },
            { '\'', "5,100 5,75" },
            { '(', "25,100 10,80 5,40 10,0 25,-20" },
            { ')', "5,100 20,80 25,40 20,0 5,-20" },
            { '*', "25,90 25,30;0,75 50,45;0,45 50,75" },
            { '+', "25,80 25,20;0,50 50,50" },
            { ',', "10,5 0,-15" },
            { '-', "0,50 40,50" },
            { '.', "5,0" },
            { '/', "0,0 40,100" },
            { ':', "5,65;5,5" },
            { ';', "10,65;10,5 0,-15" },
            { '<', "50,90 0,50 50,10" },
            { '=', "0,65 50,65;0,35 50,35" },
            { '>', "0,90 50,50 0,10" },
            { '?', "0,85 15,100 35,100 50,85 50,65 25,45 25,25;25,0" },
            { '@', "45,30 45,65 30,70 15,60 15,35 30,30 45,40 60,40 60,80 45,100 15,100 0,80 0,20 15,0 55,0" },
            { '[', "30,100 5,100 5,-20 30,-20" },
            { '\\', "0,100 40,0" },
            { ']', "0,100 25,100 25,-20 0,-20" },
            { '^', "0,70 25,100 50,70" },
            { '_', "0,-20 50,-20" },
            { '`', "0,100 15,85" },
            { '{', "30,100 20,100 15,90 15,60 5,50 15,40 15,-10 20,-20 30,-20" },
            { '|', "5,100 5,-20" },
            { '}', "0,100 10,100 15,90 15,60 25,50 15,40 15,-10 10,-20 0,-20" },
            { '~', "0,45 10,55 20,55 30,45 40,45 50,55" },
            // Umlaute, ß, Grad (Codes der OEM-Codeseiten 850 und 437)
            { 0x8E, "0,0 30,80 60,0;10,28 50,28;18,93;42,93" },                       // Ä
            { 0x99, "15,0 0,12 0,68 15,80 45,80 60,68 60,12 45,0 15,0;18,93;42,93" },  // Ö
            { 0x9A, "0,80 0,15 15,0 45,0 60,15 60,80;18,93;42,93" },                   // Ü
            { 0x84, "50,70 50,0;50,55 35,70 15,70 0,55 0,15 15,0 35,0 50,15;15,88;35,88" }, // ä
            { 0x94, "15,0 0,15 0,55 15,70 35,70 50,55 50,15 35,0 15,0;15,88;35,88" },  // ö
            { 0x81, "0,70 0,15 15,0 35,0 50,15;50,70 50,0;15,88;35,88" },              // ü
            { 0xE1, "0,-20 0,85 15,100 35,100 50,85 50,70 35,58 20,58;35,58 55,40 55,15 40,0 20,0" }, // ß
            { 0xF8, "10,100 0,90 0,80 10,70 20,70 30,80 30,90 20,100 10,100" },        // °
        };

        /// <summary>Builds the font tables: one font, every glyph slot filled.</summary>
        internal static void Laden(out OLDFONTTYP[] fonts, out OLDFONTINFOTYP[,] info, out byte[,] daten)
        {
            var bytes = new List<byte>();
            fonts = new[] { new OLDFONTTYP { Name = "Einstrich", BaseLine = BaseLine } };
            info = new OLDFONTINFOTYP[1, FontHandling.GlyphSlots];
            for (int slot = 0; slot < FontHandling.GlyphSlots; slot++)
            {
                string striche;
                if (!Glyphen.TryGetValue(slot + 32, out striche))
                {
                    info[0, slot].Size = Wortabstand;
                    continue;
                }
                var punkte = new List<byte>();
                int minX = int.MaxValue, maxX = 0;
                foreach (string strich in striche.Split(';'))
                {
                    string[] p = strich.Split(' ');
                    for (int k = 0; k < p.Length; k++)
                    {
                        string[] xy = p[k].Split(',');
                        int x = int.Parse(xy[0]);
                        int y = BaseLine - int.Parse(xy[1]);
                        minX = Math.Min(minX, x);
                        maxX = Math.Max(maxX, x);
                        // the first point of a stroke is a lifted move, the others are cuts
                        punkte.Add((byte)(k == 0 ? x + 128 : x));
                        punkte.Add((byte)(k == 0 ? y + 128 : y));
                    }
                }
                // Advance: the glyph's width with its left side bearing repeated on the right.
                short breite = (short)(maxX + minX);
                info[0, slot].Offset = (short)bytes.Count;
                info[0, slot].Length = (short)(punkte.Count + 3);
                info[0, slot].Size = breite;
                bytes.Add((byte)breite);
                bytes.Add((byte)(punkte.Count / 2));
                bytes.AddRange(punkte);
                bytes.Add(255);
            }
            daten = new byte[1, bytes.Count];
            for (int i = 0; i < bytes.Count; i++) daten[0, i] = bytes[i];
        }
    }
}
