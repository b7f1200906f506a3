/*
 * Event-data classes for OutCOM's events. Each class with data stores its constructor arguments in
 * readonly fields and exposes them only through get-only properties, so a receiver cannot change
 * them. Three classes carry no data at all: the raising of the event is the whole message.
 */
using System;

namespace OUTM
{
    // Event data of OutCOM's events (OnOutCOM_* in OutCOM.Senden.cs).

    public class OutCOM_ValueChangedEventArgs : EventArgs
    {
        private readonly int sections;
        public OutCOM_ValueChangedEventArgs(int sect) { sections = sect; }
        public int Sections { get { return sections; } }
    }

    public class OutCOM_NothaltEventArgs : EventArgs
    {
    }

    public class OutCOM_NothaltErrorEventArgs : EventArgs
    {
    }

    public class OutCOM_RelaisAnAusEventArgs : EventArgs
    {
        private readonly int relaisNr;
        private readonly int anAus;
        /// <summary>
        /// The parameter anAus has the same name as the field, so this.anAus is needed; a plain
        /// anAus = anAus would assign the parameter to itself.
        /// </summary>
        public OutCOM_RelaisAnAusEventArgs(int relNr, int anAus) { relaisNr = relNr; this.anAus = anAus; }
        public int RelaisNr { get { return relaisNr; } }
        public int AnAus { get { return anAus; } }
    }

    public class OutCOM_RelaisAlleAusEventArgs : EventArgs
    {
    }

    public class OutCOM_ZeigeStatusEventArgs : EventArgs
    {
        private readonly string caption;
        private readonly string meldung;
        private readonly int farbschema;
        public OutCOM_ZeigeStatusEventArgs(string caption, string meldung, int farbschema)
        {
            // Each parameter shares its field's name, so this. selects the field.
            this.caption = caption;
            this.meldung = meldung;
            this.farbschema = farbschema;
        }
        public string CAPTION { get { return caption; } }
        public string MELDUNG { get { return meldung; } }
        public int FARBSCHEMA { get { return farbschema; } }
    }
}
