using System;


namespace nccad
{
    /// <summary>
    /// Ereignisklasse beim SPS-Aufruf mit Rücksprung nach Teach-In
    /// </summary>
    public class HSF_TeachInEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as object; the Befehl getter casts it and throws if the object is not a string.
        /// </summary>
        private object befehl;

        public HSF_TeachInEventArgs(object bef)
        {
            befehl = bef;
        }
        public string Befehl
        {
            get { return (string)befehl; }
        }
    }
}
