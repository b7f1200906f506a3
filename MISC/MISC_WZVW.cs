/*
 * Maps tool magazine positions to tool numbers, and wraps a FileSystemWatcher that reports file
 * activity in a directory through message boxes and events. One of the two Datei_Ueberwachen
 * overloads must run first, since it creates the watcher that StartUeberwachung and
 * StopUeberwachung switch on and off. The first overload reacts only to created files. The second
 * also hooks change, delete and rename handlers, and lets the caller pick the notify filter from
 * an IPC_NOTIFYFILTERS bit set. Every handler shows a message only while
 * DAT.A.myIPCstatus.VW_ShowMessages is set, only the created handler forwards the path through
 * MISC_VW_FileCreated, and VW_aktiv in the same shared status records whether watching is on.
 */
using System;
using System.IO;
using System.Resources;
using Sprache_nccad;
using KOSY_UTILS;
using STRUDAT;

namespace MISC
{
    //
    // Werkzeugverwaltung
    //
    public class WzVerwaltung
    {
        /// <summary>
        /// Searches tool slots 1 to 20 of DAT.A.ToolsPos, never index 0, and returns the first slot
        /// whose MagazinPos equals the given position. When no slot matches, the loop runs to its
        /// end and 21 is returned, so callers must treat any result above 20 as not found. Example:
        /// if slots 3 and 7 both hold position 5, the result is 3.
        /// </summary>
        public static int RealeWzNummerAusMagazinPosition(int MagazinPosition)
        {
            int tNr;

            for (tNr = 1; tNr <= 20; tNr++)
            {
                if (DAT.A.ToolsPos[tNr].MagazinPos == MagazinPosition) break;
            }
            return tNr;
        }
    }

    //
    // Für den VerzeichnisWaechter
    //
    public class MISC_VW_FileCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// Held as object and cast to string on read; a null path gives null, and any non-string
        /// value makes the getter throw InvalidCastException.
        /// </summary>
        private object pathfilename;

        public MISC_VW_FileCreatedEventArgs(object loc_pathfilename)
            : base()
        {
            this.pathfilename = loc_pathfilename;
        }

        public string PATHFILENAME
        {
            get
            {
                if (this.pathfilename == null) return null;
                else return (string)this.pathfilename;
            }
        }
    }

    //
    // Für den VerzeichnisWaechter_PathFileName
    //
    public class MISC_VW_FileCreatedPathFileNameEventArgs : EventArgs
    {
        /// <summary>
        /// Same storage and null rule as in MISC_VW_FileCreatedEventArgs.
        /// </summary>
        private object pathfilename;

        public MISC_VW_FileCreatedPathFileNameEventArgs(object loc_pathfilename)
            : base()
        {
            this.pathfilename = loc_pathfilename;
        }

        public string PATHFILENAME
        {
            get
            {
                if (this.pathfilename == null) return null;
                else return (string)this.pathfilename;
            }
        }
    }



    //
    // Verzeichnis überwachen z.B. IPC.NCCAD
    //
    // Event für das Anlegen von Dateien im überwachten Verzeichnis
    public class VerzeichnisWaechter
    {
        /// <summary>
        /// Created by Datei_Ueberwachen; every other method of the class dereferences it, so they
        /// may only be called after one of the overloads has run.
        /// </summary>
        private System.IO.FileSystemWatcher watcher;
        public delegate void MISC_VW_FileCreatedHandler(object sender, MISC_VW_FileCreatedEventArgs e);
        public event MISC_VW_FileCreatedHandler MISC_VW_FileCreated;
        /// <summary>
        /// Raises MISC_VW_FileCreated with the full path; with no subscriber the call does nothing.
        /// </summary>
        protected void OnMISC_VW_FileCreated(string pathfilename)
        {
            if (MISC_VW_FileCreated != null)
            {
                MISC_VW_FileCreated(this, new MISC_VW_FileCreatedEventArgs(pathfilename));
            }
        }
        /// <summary>
        /// Second event with its own argument type, raised through
        /// OnMISC_VW_FileCreatedPathFileName in the same way as the first.
        /// </summary>
        public delegate void MISC_VW_FileCreatedPathFileNameHandler(object sender, MISC_VW_FileCreatedPathFileNameEventArgs e);
        public event MISC_VW_FileCreatedPathFileNameHandler MISC_VW_FileCreatedPathFileName;
        protected void OnMISC_VW_FileCreatedPathFileName(string pathfilename)
        {
            if (MISC_VW_FileCreatedPathFileName != null)
            {
                MISC_VW_FileCreatedPathFileName(this, new MISC_VW_FileCreatedPathFileNameEventArgs(pathfilename));
            }
        }

        /// <summary>
        /// Builds a watcher that reports newly created files matching the filter in the given path.
        /// The notify filter takes all seven listed change kinds, but only the Created handler is
        /// attached. When sofortStarten is false the watcher stays idle until StartUeberwachung is
        /// called, and stehzeitmeldung is handed on as the message display time.
        /// </summary>
        public void Datei_Ueberwachen(string ueberwachungspfad, string ueberwachungsdatei, bool mitUnterverzeichnissen, bool sofortStarten, int stehzeitmeldung)
        {
            watcher = new FileSystemWatcher();
            watcher.Path = ueberwachungspfad;
            watcher.Filter = ueberwachungsdatei;
            watcher.IncludeSubdirectories = mitUnterverzeichnissen;
            watcher.NotifyFilter = System.IO.NotifyFilters.FileName |
                                   System.IO.NotifyFilters.DirectoryName |
                                   System.IO.NotifyFilters.Attributes |
                                   System.IO.NotifyFilters.Size |
                                   System.IO.NotifyFilters.LastWrite |
                                   System.IO.NotifyFilters.LastAccess |
                                   System.IO.NotifyFilters.Security;

            // nur vom DateiAngelegt
            watcher.Created += new FileSystemEventHandler(watcher_Created);

            if (sofortStarten) StartUeberwachung(stehzeitmeldung);
        }

        /// <summary>
        /// Negative values select the default display time of 30, while zero or more is used as
        /// given, so -1 gives 30 and 0 gives 0.
        /// </summary>
        public void StartUeberwachung(int stehzeitMeldung)
        {
            int stehzeit = 30;

            if (stehzeitMeldung >= 0) stehzeit = stehzeitMeldung;

            // Events are raised only from this point on; files created in the directory before it
            // are not reported.
            watcher.EnableRaisingEvents = true;

            // Shared status flag telling the rest of the program whether directory watching is
            // active; StopUeberwachung clears it.
            DAT.A.myIPCstatus.VW_aktiv = true;
            if (DAT.A.myIPCstatus.VW_ShowMessages)
            {
                DAT.A.MSGBXmsg1 = TexteNccad.GetText(4261).ToUpper();
                DAT.A.MSGBXmsg2 = "Überwachen von " + watcher.Path + " beginnt...";
                DAT.A.MSGBXstehzeit = stehzeit;
                frmMessageBox frmMessageBox = new frmMessageBox(DAT.A.MSGBXmsg1, DAT.A.MSGBXmsg2, DAT.A.MSGBXstehzeit);				// Meldungsfenster
                frmMessageBox.Dispose();
            }
        }

        /// <summary>
        /// Stops raising events without discarding the watcher, so StartUeberwachung can resume
        /// watching the same path and filter. The closing message uses a fixed display time of 25.
        /// </summary>
        public void StopUeberwachung()
        {
            watcher.EnableRaisingEvents = false;

            DAT.A.myIPCstatus.VW_aktiv = false;
            if (DAT.A.myIPCstatus.VW_ShowMessages)
            {
                DAT.A.MSGBXmsg1 = TexteNccad.GetText(4261).ToUpper();
                DAT.A.MSGBXmsg2 = "Überwachen von " + watcher.Path + " wurde beendet.";
                DAT.A.MSGBXstehzeit = 25;
                frmMessageBox frmMessageBox = new frmMessageBox(DAT.A.MSGBXmsg1, DAT.A.MSGBXmsg2, DAT.A.MSGBXstehzeit);				// Meldungsfenster
                frmMessageBox.Dispose();
            }
        }

        /// <summary>
        /// Attached only by the second Datei_Ueberwachen overload; it shows the changed path when
        /// messages are enabled and raises no event.
        /// </summary>
        private void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (DAT.A.myIPCstatus.VW_ShowMessages)
            {
                DAT.A.MSGBXmsg1 = TexteNccad.GetText(4261).ToUpper();
                DAT.A.MSGBXmsg2 = e.FullPath + " wurde geändert";
                DAT.A.MSGBXstehzeit = 10;
                frmMessageBox frmMessageBox = new frmMessageBox(DAT.A.MSGBXmsg1, DAT.A.MSGBXmsg2, DAT.A.MSGBXstehzeit);				// Meldungsfenster
                // ShowDialog rejects a form that is already visible, so the box is hidden before
                // being shown modally; ShowDialog then blocks this handler until the box is
                // closed.
                frmMessageBox.Visible = false;
                frmMessageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Attached by both overloads. When messages are enabled, the modal box must be closed
        /// before subscribers hear of the file, because ShowDialog blocks until then.
        /// </summary>
        private void watcher_Created(object sender, FileSystemEventArgs e)
        {
            if (DAT.A.myIPCstatus.VW_ShowMessages)
            {
                DAT.A.MSGBXmsg1 = TexteNccad.GetText(4261).ToUpper();
                DAT.A.MSGBXmsg2 = e.FullPath + " wurde neu angelegt";
                DAT.A.MSGBXstehzeit = 10;
                frmMessageBox frmMessageBox = new frmMessageBox(DAT.A.MSGBXmsg1, DAT.A.MSGBXmsg2, DAT.A.MSGBXstehzeit);				// Meldungsfenster
                frmMessageBox.Visible = false;   
                frmMessageBox.ShowDialog();
            }

            // Subscribers get the full path, not the name relative to the watched directory.
            OnMISC_VW_FileCreated(e.FullPath);
        }

        private void watcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (DAT.A.myIPCstatus.VW_ShowMessages)
            {
                DAT.A.MSGBXmsg1 = TexteNccad.GetText(4261).ToUpper();
                DAT.A.MSGBXmsg2 = e.FullPath + " wurde gelöscht";
                DAT.A.MSGBXstehzeit = 10;
                frmMessageBox frmMessageBox = new frmMessageBox(DAT.A.MSGBXmsg1, DAT.A.MSGBXmsg2, DAT.A.MSGBXstehzeit);				// Meldungsfenster
                frmMessageBox.Visible = false;
                frmMessageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the old and new names relative to the watched directory, not full paths, as
        /// RenamedEventArgs gives them in OldName and Name.
        /// </summary>
        private void watcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (DAT.A.myIPCstatus.VW_ShowMessages)
            {
                DAT.A.MSGBXmsg1 = TexteNccad.GetText(4261).ToUpper();
                DAT.A.MSGBXmsg2 = e.OldName + " heißt jetzt " + e.Name;
                DAT.A.MSGBXstehzeit = 10;
                frmMessageBox frmMessageBox = new frmMessageBox(DAT.A.MSGBXmsg1, DAT.A.MSGBXmsg2, DAT.A.MSGBXstehzeit);				// Meldungsfenster
                frmMessageBox.Visible = false;
                frmMessageBox.ShowDialog();
            }
        }


        /// <summary>
        /// Second overload. ueberwachungsaenderungen is a bit set of IPC_NOTIFYFILTERS values, and
        /// zero or a negative value selects all seven change kinds instead. Example: a value with
        /// only the SIZE and FILENAME bits set adds Size and FileName to the filter.
        /// </summary>
        public void Datei_Ueberwachen(string ueberwachungspfad, string ueberwachungsdatei, int ueberwachungsaenderungen, bool mitUnterverzeichnissen, bool sofortStarten)
        {
            watcher = new System.IO.FileSystemWatcher();
            watcher.Path = ueberwachungspfad;
            watcher.Filter = ueberwachungsdatei;
            watcher.IncludeSubdirectories = mitUnterverzeichnissen;
            if (ueberwachungsaenderungen > 0)
            {
                // Each matching bit is ORed onto the filter a new FileSystemWatcher starts with,
                // so the watcher's default kinds stay in force beside the chosen ones; LastWrite
                // has no bit of its own here.
                if ((ueberwachungsaenderungen & (int)DAT.A.IPC_NOTIFYFILTERS.ATTRIBUTES) == (int)DAT.A.IPC_NOTIFYFILTERS.ATTRIBUTES) watcher.NotifyFilter |= System.IO.NotifyFilters.Attributes;
                if ((ueberwachungsaenderungen & (int)DAT.A.IPC_NOTIFYFILTERS.LASTACCESS) == (int)DAT.A.IPC_NOTIFYFILTERS.LASTACCESS) watcher.NotifyFilter |= System.IO.NotifyFilters.LastAccess;
                if ((ueberwachungsaenderungen & (int)DAT.A.IPC_NOTIFYFILTERS.SECURITY) == (int)DAT.A.IPC_NOTIFYFILTERS.SECURITY) watcher.NotifyFilter |= System.IO.NotifyFilters.Security;
                if ((ueberwachungsaenderungen & (int)DAT.A.IPC_NOTIFYFILTERS.SIZE) == (int)DAT.A.IPC_NOTIFYFILTERS.SIZE) watcher.NotifyFilter |= System.IO.NotifyFilters.Size;
                if ((ueberwachungsaenderungen & (int)DAT.A.IPC_NOTIFYFILTERS.FILENAME) == (int)DAT.A.IPC_NOTIFYFILTERS.FILENAME) watcher.NotifyFilter |= System.IO.NotifyFilters.FileName;
                if ((ueberwachungsaenderungen & (int)DAT.A.IPC_NOTIFYFILTERS.DIRECTORYNAME) == (int)DAT.A.IPC_NOTIFYFILTERS.DIRECTORYNAME) watcher.NotifyFilter |= System.IO.NotifyFilters.DirectoryName;
            }
            else
            {
                watcher.NotifyFilter = System.IO.NotifyFilters.FileName |
                       System.IO.NotifyFilters.DirectoryName |
                       System.IO.NotifyFilters.Attributes |
                       System.IO.NotifyFilters.Size |
                       System.IO.NotifyFilters.LastWrite |
                       System.IO.NotifyFilters.LastAccess |
                       System.IO.NotifyFilters.Security;
            }

            // Unlike the first overload, all four handlers are attached, so changes, deletions and
            // renames also produce messages.
            watcher.Changed += new FileSystemEventHandler(watcher_Changed);
            watcher.Created += new FileSystemEventHandler(watcher_Created);
            watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);
            watcher.Renamed += new RenamedEventHandler(watcher_Renamed);

            if (sofortStarten)
            {	
                // -1 makes StartUeberwachung use its default display time of 30.
                StartUeberwachung(-1);
                // Sets the IPC bit of DevFlag in the shared custom settings, but only when the
                // watcher starts here; a later StartUeberwachung call does not set it, and
                // StopUeberwachung does not clear it.
                DAT.A.CustSet.DevFlag |= (int)DAT.A.IPC_NOTIFYFILTERS.IPC;
            }
        }

    }
}
