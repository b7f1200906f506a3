/*
 * Holds a serializable set of five flags and two paths. Each is behind a plain get/set property
 * that stores any value unchecked. The constructor fills in the start values.
 */
using	System;
using	System.Windows.Forms;
using	System.IO.Ports;
using	System.IO;
using	System.Net.NetworkInformation;
using	DAT;
using	STRUDAT.Strukturen;

namespace DAT
{
    /// <summary>
    /// [Serializable] lets the runtime's serializers write and read the private fields, so an
    /// instance with its current flags and paths can be stored and restored as a whole.
    /// </summary>
    [Serializable] 
    public class IPC_STATUS
    {
        private bool _UeberwachungAktiv;
        private string _ExecPathFileName;
        private string _WakeupExecPathFileName;
        private bool _G76erforderlich;
        private bool _HMIversteckt;
        private bool _ProgrammAbbrechen;
        private bool _AnzeigeUnterdruecken;

        public IPC_STATUS()
        {
            _UeberwachungAktiv = false;
            // The default is IPC.exc in an execute folder under the program's start folder, e.g.
            // <start folder>\execute\IPC.exc. WakeupExecPathFileName is not set here and stays
            // null.
            _ExecPathFileName = Path.Combine(Path.Combine(System.Windows.Forms.Application.StartupPath, "execute"), "IPC.exc");
            // G76erforderlich and HMIversteckt start true; the other three flags start false.
            _G76erforderlich = true;
            _HMIversteckt = true;
            _ProgrammAbbrechen = false;
            _AnzeigeUnterdruecken = false;
        }
        public bool UeberwachungAktiv
        {
            get { return _UeberwachungAktiv; }
            set { _UeberwachungAktiv = value; }
        }
        public string ExecPathFileName
        {
            get { return _ExecPathFileName; }
            set { _ExecPathFileName = value; }
        }
        public string WakeupExecPathFileName
        {
            get { return _WakeupExecPathFileName; }
            set { _WakeupExecPathFileName = value; }
        }
        public bool G76erforderlich
        {
            get { return _G76erforderlich; }
            set { _G76erforderlich = value; }
        }
        public bool HMIversteckt
        {
            get { return _HMIversteckt; }
            set { _HMIversteckt = value; }
        }
        public bool ProgrammAbbrechen
        {
            get { return _ProgrammAbbrechen; }
            set { _ProgrammAbbrechen = value; }
        }
        public bool AnzeigeUnterdruecken
        {
            get { return _AnzeigeUnterdruecken; }
            set { _AnzeigeUnterdruecken = value; }
        }
    }
    /// <summary>
    /// Has only an empty constructor and holds no data.
    /// </summary>
    public class UsefullThings
    {
        public UsefullThings()
        {
        }
    }
}
