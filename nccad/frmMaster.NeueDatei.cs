using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using INI_FILE_HANDLING;
using System.IO;
using OpenGLSharp;
using System.Security.Cryptography;
using STRUDAT.Strukturen;
using ResNccad;
using Sprache_nccad;

namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{
        #region Betriebsmodi Initialisierung
        //NEU 03.03.2012 ---> In NCCAD starten Auswahl Neue Datei

        //Betriebsmodus Drehen
        private void BetriebsmodusDreheninitialisieren()
        {
            // The shared mode state is reset first, so the turning-specific values below are not
            // overwritten by the reset.
            Betriebsmodus_zuruecksetzen();

            // The mode is stored as the int value of the enum, so later comparisons must cast the
            // enum the same way.
            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.DREHEN;

            //Es wird immer nur eine Ebene angelegt
            DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 1;
            // The plane array gets one slot more than the count because planes are addressed from
            // index 1 and slot 0 is never filled here. With a count of 1 the array has length 2
            // and plane 1 sits at index 1.
            System.Array.Resize(ref DAT.A.CAD_Planes[DAT.A.FileNr], DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Name = TexteNccad.GetText("WH197");
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Nr = 1;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].PlaneOrderNr = 1;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Visible = true;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Aktiv = true;
            //01.12.17: Für Referenzialsysteme
            DAT.A.CAD_Planes[DAT.A.FileNr][1].AusBezRefFlag = 0;

            // Group presets are written only while the file is still uninitialised. Drehen_Neu
            // clears the flag just before, so a new turning file always gets the three groups. A
            // second call on the same file leaves its groups alone and only redoes plane 1.
            if (DAT.A.File_Data[DAT.A.FileNr].Initialisiert == false)
            {
                //die Variable setzen um weitere Einträge hinzuzufügen
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = true;

                //Die erste Ebene in der Prozesskette wird mit Gruppeninformationen z.B. Gruppenfarbe vorbelegt
                DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = 3;

                //#############Gruppe 1 Vorbelegen########

                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Name = TexteNccad.GetText("WH203");

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Nr = 1;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Aktiv = true;

                // Colour components are floats from 0 to 1. These turning presets match the
                // milling ones, while the drawing mode uses its own set.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(1, 1);


                //#############Gruppe 2 Vorbelegen########
                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Name = TexteNccad.GetText("WH204");

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Nr = 2;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.G = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(2, 1);

                //#############Gruppe 3 Vorbelegen########
                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Name = TexteNccad.GetText("WH205");

                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Nr = 3;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].GroupOrderNr = 3;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.G = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(3, 1);

                //#############Gruppe 0 Vorbelegen########
                DAT.A.CAD_Groups[DAT.A.FileNr][0, 1].Visible = true;

            } //If DAT.A.File_Data(DAT.A.FileNr).Initialisiert = False Then
        } //private void BetriebsmodusDreheninitialisieren()

        //Betriebsmodus Fraesen
        private void BetriebsmodusFraeseninitialisieren()
        {
            Betriebsmodus_zuruecksetzen();

            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.FRAESEN;

            //Es wird immer nur eine Ebene angelegt
            DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 1;
            // Same layout as in turning: count 1 gives an array of length 2, and index 0 stays
            // unused.
            System.Array.Resize(ref DAT.A.CAD_Planes[DAT.A.FileNr], DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Name = TexteNccad.GetText("WH191");
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Nr = 1;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].PlaneOrderNr = 1;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Visible = true;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Aktiv = true;
            //01.12.17: Für Referenzialsysteme
            DAT.A.CAD_Planes[DAT.A.FileNr][1].AusBezRefFlag = 0;

            //Die erste Ebene in der Prozesskette wird mit Gruppeninformationen z.B. Gruppenfarbe vorbelegt
            DAT.A.CAD_Planes[DAT.A.FileNr][1].CAD_Groups_Count = 3;

            if (DAT.A.File_Data[DAT.A.FileNr].Initialisiert == false)
            {
                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = true;
                //#############Gruppe 1 Vorbelegen########

                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Name = TexteNccad.GetText("WH203");

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Nr = 1;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.R = 1f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.G = 0.64f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(1, 1);


                //#############Gruppe 2 Vorbelegen########
                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Name = TexteNccad.GetText("WH204");

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Nr = 2;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.G = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(2, 1);

                //#############Gruppe 3 Vorbelegen########
                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Name = TexteNccad.GetText("WH205");

                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Nr = 3;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].GroupOrderNr = 3;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Aktiv = true;

                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.R = 0;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.G = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.B = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(3, 1);

                //#############Gruppe 0 Vorbelegen########
                DAT.A.CAD_Groups[DAT.A.FileNr][0, 1].Visible = true;
                // Here group 0 is also tied to plane 1, not only made visible.
                DAT.A.CAD_Groups[DAT.A.FileNr][0, 1].EbeneNr = 1;
            } //If DAT.A.File_Data(DAT.A.FileNr).Initialisiert = False Then
        } //private void BetriebsmodusFraeseninitialisieren()


        //Betriebsmodus  Zeichnen
        private void BetriebsmodusZeichneninitialisieren()
        {
            Betriebsmodus_zuruecksetzen();

            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.ZEICHNEN;

            //Es wird immer nur eine Ebene angelegt
            DAT.A.CAD_Planes_Count[DAT.A.FileNr] = 1;
            System.Array.Resize(ref DAT.A.CAD_Planes[DAT.A.FileNr], DAT.A.CAD_Planes_Count[DAT.A.FileNr] + 1);
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Name = TexteNccad.GetText("WH193");
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Nr = 1;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].PlaneOrderNr = 1;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Visible = true;
            DAT.A.CAD_Planes[DAT.A.FileNr][1].Aktiv = true;
            //01.12.17: Für Referenzialsysteme
            DAT.A.CAD_Planes[DAT.A.FileNr][1].AusBezRefFlag = 0;

            // Group presets run only while Initialisiert is false. This method does not clear the
            // flag itself, so it depends on the caller's state for the file.
            if (DAT.A.File_Data[DAT.A.FileNr].Initialisiert == false)
            {

                DAT.A.File_Data[DAT.A.FileNr].Initialisiert = true;

                //Die erste Ebene in der Prozesskette wird mit Gruppeninformationen z.B. Gruppenfarbe vorbelegt
                DAT.A.CAD_Planes[DAT.A.FileNr][1].CAD_Groups_Count = 3;

                //#############Gruppe 1 Vorbelegen########

                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Name = TexteNccad.GetText("WH203");

                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Nr = 1;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].GroupOrderNr = 1;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Aktiv = true;
                // The drawing mode uses its own group colours, different from turning and milling.
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.R = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.G = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.B = 0.85f;
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][1, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(1, 1);


                //#############Gruppe 2 Vorbelegen########
                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Name = TexteNccad.GetText("WH204");

                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Nr = 2;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].GroupOrderNr = 2;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.R = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.G = 0.8f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][2, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(2, 1);

                //#############Gruppe 3 Vorbelegen########
                //die Gruppenbezeichnungen für die Prozesskette einlesen------------------
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Name = TexteNccad.GetText("WH205");

                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Dokumentation = false;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Nr = 3;
                //restliche Werte werden mit Standardwerten belegt
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].GroupOrderNr = 3;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Aktiv = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.R = 0.6f;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.G = 0.6f;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.B = 0f;
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].Color.A = 1f;

                //Da diese Gruppe immer sichtbar sein muss
                DAT.A.CAD_Groups[DAT.A.FileNr][3, 1].EbeneNr = 1;
                //weitere Technologiedaten vorbelegen
                Gruppentechnologie_zuruecksetzen(3, 1);

                //#############Gruppe 0 Vorbelegen########
                DAT.A.CAD_Groups[DAT.A.FileNr][0, 1].Visible = true;
                DAT.A.CAD_Groups[DAT.A.FileNr][0, 1].EbeneNr = 1;
            } //If DAT.A.File_Data(DAT.A.FileNr).Initialisiert = False Then
        } //private void BetriebsmodusZeichneninitialisieren()

        //Betriebsmodus  NC-Fräsen
        private void BetriebsmodusNCFraeseninitialisieren()
        {
            // The NC viewer modes create no planes or groups. They only set the mode and open the
            // NC code panel.
            Betriebsmodus_zuruecksetzen();

            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.NC_CODE_VIEWER_FRAESEN;
            expandoNC_Code.Collapsed = false;
        } //private void BetriebsmodusNCFraeseninitialisieren()

        //Betriebsmodus  NC-Drehen
        private void BetriebsmodusNCDreheninitialisieren()
        {
            Betriebsmodus_zuruecksetzen();

            DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.NC_CODE_VIEWER_TU;
            expandoNC_Code.Collapsed = false;
        } //private void BetriebsmodusNCDreheninitialisieren()
        #endregion

        #region Fun: Drehen_Neu
        /// <summary>
        /// Returns false when no new file slot is available or the workpiece dialog is cancelled.
        /// In both cases the previous file stays active.
        /// </summary>
        private  bool Drehen_Neu(bool Werkstueckdialog)
		{
			//Abfrage ob noch weitere Dateien geöffnet werden können, sonst letzte schliessen
			if (PruefeDateiAnzahl_SchliesseLetzteDatei()) { 
                // The view, open edits and NC data are saved while FileNr still points at the old
                // file. After the increment below they would be written to the new slot.
                OPGL_Ansicht_speichern();
				Abfrage_Bearbeitung_sichern();
				Sichere_aktive_NC_Datei(DAT.A.FileNr);
				DAT.A.FileNrCount++;
				DAT.A.FileNr = DAT.A.FileNrCount;
				// Clearing the flag makes BetriebsmodusDreheninitialisieren fill the three preset
				// groups for this new slot.
				DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;

                    // The new file starts from the default workpiece dimensions, which the dialog
                    // may then change.
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe; 

				if (Werkstueckdialog == true) {
                    frmWerkstueckLathe DialogWerkstueckDrehen = new frmWerkstueckLathe(false);
                    DialogWerkstueckDrehen.ShowDialog();
                    // On cancel the slot taken above is handed back: the count goes down by one
                    // and the last remaining file becomes active again.
                    if (DialogWerkstueckDrehen.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
						//die neu angefange Datei aus gleich wieder aus der liste löschen
						DAT.A.FileNrCount--;
						DAT.A.FileNr = DAT.A.FileNrCount;

						//gehe auf die aktuell höchste Datei zurüdck falls diese schon existiert.
						if (DAT.A.FileNr > 1) {
							// Tabs are 0-based while files are 1-based, so with three files the
							// last one is tab index 2. With one file or none, the tab selection is
							// left unchanged.
							tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
						}
						tabctrlProzesskette.SelectedTab = tabpageSTART;
						tabpageSTART.Show();
						// Restores the view that was saved for the file that is active again.
						OPGL_Ansicht_laden();
						return false;
					} else {
						labStatus1.Visible = true;
						labStatus2.Visible = true;
						labStatusAnweisung.Visible = true;
					}
				}

				// GUI rendering stays blocked while planes, groups and the mode environment are
				// rebuilt, so no half-built file is drawn.
				Rendern_GUI_sperren = true;
				// Plane 1 must be active before mode initialisation, because the turning presets
				// write the group count through ActivePlane.
				DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
				RasterFangLinealInitialisieren();
				BemassMasstabInitialisieren();
				BetriebsmodusDreheninitialisieren();
				Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);

				Rendern_GUI_sperren = false;

                // Unlike Fraesen_Neu, the default technology is set after rendering is released
                // again.
                VorbelegungDefaultTechno();

                Flag_NC_Changed = false;
				Flag_CAD_Changed = false;
				Flag_CAM_Changed = false;
				// A new file starts with no NC data and no pending changes in NC, CAD or CAM.
				DAT.A.NC_Daten_Zaehler = 0;
                OPGL_Panel_Anzeigeflaeche_setzen(false);

                //die angezeigte Gruppe in der Combobox auf die erste setzen
                DAT.A.CAD_Group_Select = -1;
				// -1 means nothing is selected. This applies to the plane and group selections and
				// to the marked-object list.
				DAT.A.CAD_Plane_Select = -1;
				// The count is set to 3 again for the active plane, matching the three preset
				// groups.
				DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = 3;
				DAT.A.Marked_Objects[1] = -1;
				Marked_Objects_Count = -1;
				ZTeilGruppeEbene_Zuruecksetzen();
				//jeweilige Gruppe aktiv= erste setzen
				Gruppe_aktiv = 1;

                // The extra zoom factor goes back to 1 before the view reset, so the new file
                // opens at the base scale.
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1;
                OPGL_Ansicht_zuruecksetzen();

                // The CAD tree is filled for plane 1.
                myTreeFunk.CADTreeFill(1);
                tabctrlProzesskette.SelectedTab = tabpageCAD;
                tabpageCAD.Show();

                ExpandoCADCAMSetzen(true);

                // Turning opens with the unmachined workpiece view, while milling opens with the
                // machined one.
                AnsichtWerkstueckUnbearbeitet();

                //GUI anpassen
                MasterForm_Resize();

                return true;
			} else {
				return false;
			}
		} //Private Function Drehen_Neu(Werkstueckdialog As Boolean) As Boolean
		#endregion

		#region Fun: PruefeDateiAnzahlErreicht
		/// <summary>
		/// Returns true and sets DateiAnzahlErreicht when FileNrCount has reached
		/// FileNrCountMaximum. A count equal to the maximum already counts as full. Below the
		/// maximum it returns false and changes nothing.
		/// </summary>
		private bool PruefeDateiAnzahlErreicht()
		{
			// This local shares the method's name and holds the result.
			bool PruefeDateiAnzahlErreicht = false;
			//Überprüfung der Dateianzahl. Maximale Größe ist DAT.A.FileNrCountMaximum
			if (!(DAT.A.FileNrCount < DAT.A.FileNrCountMaximum)) {
				DateiAnzahlErreicht = true;
				//Der Benutzer wird informiert
				if (DAT.A.FileNrCount > 1) {
					MessageBox.Show(TexteNccad.GetTextVar1(10457, DAT.A.FileNrCountMaximum.ToString()), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				} else {
					MessageBox.Show(TexteNccad.GetText(10458), TexteNccad.GetText(4562), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				//im Anzeigemodus OPgl nicht rendern
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.dEnum.BETRIEBSMODUS.NC_CODE_VIEWER_FRAESEN | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.dEnum.BETRIEBSMODUS.NC_CODE_VIEWER_TU | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.dEnum.BETRIEBSMODUS.SIMULATION_INT | DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == (int)DAT.A.dEnum.BETRIEBSMODUS.ROHTEIL_HOBELN) {
                    // The NC viewer, simulation and stock-planing modes have no CAD drawing to
                    // show, so the simulation tab is brought forward instead of CAD.
                    tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                    tabpageSIMULATION.Show();
                } else {
					tabctrlProzesskette.SelectedTab = tabpageCAD;
					tabpageCAD.Show();
				}

				PruefeDateiAnzahlErreicht = true;
			} else {
				PruefeDateiAnzahlErreicht = false;
			}
			return PruefeDateiAnzahlErreicht;
		}
		#endregion

		#region Menü Drehen: >>> Sub: mnuDrehenNeu_Click <<<
		private void mnuDrehenNeu_Click(System.Object sender, System.EventArgs e)
		{
			// Nothing below runs if the file limit was hit or the workpiece dialog was cancelled.
			bool status = Drehen_Neu(true);
			//wenn Abbruch im Werksstueck ausgegeben wurde, dann returen
			if (status == false)
				return;

			if (DAT.A.FileNrCount > 0) {
				// The tab is added after Drehen_Neu has already increased FileNr. Selecting FileNr
				// - 1 assumes the tab count matches the file count.
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.DREHEN;
				//In der TAb einfuegen 
				tabctrlFiles.TabPages.Add(TexteNccad.GetText("WH198"));
				//das TabPageObjekt auf die aktuell angelegte Datei setzen
				tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;

				// Dem Tabobjekt das Panel zuweisen
                //Die einzelnen Steuerelemente sind im TabelmentPage untergebracht.
                //das OpenGLPanel ist beim Tabwechsel automatisch hingersetzt worden
                //Jetzt muss es da noch richtig eingestellt werden
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];

                // There is only one OpenGL panel. It is moved into the tab of the new file and
                // filled to its size there.
                OpenGLPanel.Dock = DockStyle.Fill;

                //mit dem Code hier legt es immer der in der gerade aktiven Tabpage
                //und es können alle Tabpages mit dem gleichen Code belegt werden

				//Hier die Werkzeuge des Standard Tooling Manager einlesen


				DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();

				// These flags are set for every file created from this menu entry.
				DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
				//Sprungmarken auf Start im MInfo setzen
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
				DAT.A.File_Data[DAT.A.FileNr].NEbene = false;

                // Leaves no drawing function active for the new file.
                KeineFunktionAktiv_Einstellen();

                AnzeigeOpenGLSetzen();
            }
		} //Private Sub mnuDrehenNeu_Click
		#endregion

		#region Menü Fraesen: >>> Sub: mnuFraesenNeu_Click <<<
		private void mnuFraesenNeu_Click(System.Object sender, System.EventArgs e)
		{
			// Called without multi-axis plane; the workpiece dialog is shown.
			bool status = Fraesen_Neu(true, false);
			//wenn Abbruch im Werksstueck ausgegeben wurde, dann returen
			if (status == false)
				return;
            // Runs only after a successful creation. A cancelled dialog returns before this.
            DialogTechnologie.InitBAE();
            if (DAT.A.FileNrCount > 0) {
				// Same tab handling as for turning: the new tab is file FileNr at index FileNr -
				// 1.
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = (int)DAT.A.dEnum.BETRIEBSMODUS.FRAESEN;
				//In der TAb einfuegen 
				tabctrlFiles.TabPages.Add(TexteNccad.GetText("WH199"));
				//das TabPageObjekt auf die aktuell angelegte Datei setzen
				tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
				// Dem Tabobjekt das Panel zuweisen
                //Die einzelnen Steuerelemente sind im TabelmentPage untergebracht.
                //das OpenGLPanel ist beim Tabwechsel automatisch hingersetzt worden
                //Jetzt muss es da noch richtig eingestellt werden
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];

                OpenGLPanel.Dock = DockStyle.Fill;

                //mit dem Code hier legt es immer der in der gerade aktiven Tabpage
                //und es können alle Tabpages mit dem gleichen Code belegt werden

                //Hier die Werkzeuge des Standard Tooling Manager einlesen

				DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();

                DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
				//Sprungmarken auf Start im MInfo setzen
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
				DAT.A.File_Data[DAT.A.FileNr].NEbene = false;

                KeineFunktionAktiv_Einstellen();

                AnzeigeOpenGLSetzen();
            }
		} //Private Sub mnuFraesenNeu_Click(sender As System.Object, e As System.EventArgs)
		#endregion

		#region ======== Fun: Fraesen_Neu, Werkstueckdialog als Übergabe, NEbene als Übergabe ===========
		/// <summary>
		/// NEbene selects the multi-axis initialisation instead of the standard plane and is passed
		/// on to the workpiece dialog. Returns false on file limit or cancel.
		/// </summary>
		private bool Fraesen_Neu(bool Werkstueckdialog, bool NEbene)
		{
			//Sowohl für Fräsen als auch für Mehrachse aufrufbar

			//Abfrage ob noch weitere Dateien geöffnet werden können, sonst letzte schliessen
			if (PruefeDateiAnzahl_SchliesseLetzteDatei()) {

				//Beim anlegen einer neuen Datei: Aktuelle Anzeige der OpenGL-Anzeige
				//in der aktuellen Datei zwischenspeichern
                OPGL_Ansicht_speichern();

                //Bei Checktoolpath und Collisioncheck müssen dieser Wert von der früher geladenen NC-Datei zurückgesetzt werden.
                DurchsuchteZTeile = 0; //Variable die die Anzahl der Ztielen im Anzeigeprogramm anzeigt
                // These counters still hold values from an NC file loaded earlier. The tool path
                // and collision checks would otherwise start from them.
                DurchsuchtePunkte = 0; //Variable die die Anzahl der Punkte im Anzeigeprogramm anzeigt

                Abfrage_Bearbeitung_sichern();

				// Saving must happen before the increment below, because FileNr is passed in as
				// the file to save.
				Sichere_aktive_NC_Datei(DAT.A.FileNr);

                DAT.A.FileNrCount++;
				DAT.A.FileNr = DAT.A.FileNrCount;
				// Clearing the flag lets BetriebsmodusFraeseninitialisieren fill the three preset
				// groups for the new slot.
				DAT.A.File_Data[DAT.A.FileNr].Initialisiert = false;

                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe;

				if (Werkstueckdialog == true) {
                    //Parameter man alle Fraesenparameter neu über Dialoge holen oder nur den Schritt 'Werkstueckabmessungen'
                    //werden wenn es sich um eine Mehrachsebene handelt.
                    frmWerkstueckMill DialogWerkstueckFraesen = new frmWerkstueckMill(NEbene);

					labStatus0.Text = TexteNccad.GetText("WH66");
					DialogWerkstueckFraesen.ShowDialog();

                    // On cancel the slot is handed back, the previous file's tab is reselected
                    // (0-based, so index FileNr - 1), and its saved view is reloaded.
                    if (DialogWerkstueckFraesen.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
                        //die neu angefange Datei aus gleich wieder aus der liste löschen
                        DAT.A.FileNrCount--;
						DAT.A.FileNr = DAT.A.FileNrCount;

						//gehe auf die aktuell höchste Datei zurüdck falls diese schon existiert.
						if (DAT.A.FileNr > 1) {
							tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
						}
						tabctrlProzesskette.SelectedTab = tabpageSTART;
						tabpageSTART.Show();
                        OPGL_Ansicht_laden();
						return false;
					} else {
						labStatus1.Visible = true;
						labStatus2.Visible = true;
						labStatusAnweisung.Visible = true;
					}
				}

				// Rendering stays blocked while the file is rebuilt. Here the default technology
				// is set before rendering is released.
				Rendern_GUI_sperren = true;
				DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
				RasterFangLinealInitialisieren();
				BemassMasstabInitialisieren();
				FraesMasstabInitialisieren();

                //Da PCB Flag auf True gesetzt ist müssen per Default parameter für das PCB-Fräsen gesetzt werden
                myProgParamVerw.SetPCBParameter();

                if (NEbene) {
                    //Raumachse wird angelegt.
					BetriebsmodusFraesenMehrAchsinitialisieren();
				} else {
                    //Aktuelle Ebene ist die Standardebene.
					BetriebsmodusFraeseninitialisieren();
				}

				Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);

				VorbelegungDefaultTechno();

                Rendern_GUI_sperren = false;

				Flag_NC_Changed = false;
				Flag_CAD_Changed = false;
				Flag_CAM_Changed = false;
				DAT.A.NC_Daten_Zaehler = 0;
                OPGL_Panel_Anzeigeflaeche_setzen(false);
                // The zoom factor is set to 1 before the view is reset.
                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1;
                OPGL_Ansicht_zuruecksetzen();
                tabctrlProzesskette.SelectedTab = tabpageCAD;
				tabpageCAD.Show();

				DAT.A.CAD_Plane_Select = -1;
				DAT.A.CAD_Group_Select = -1;
				// -1 marks an empty selection and an empty list of marked objects.
				DAT.A.Marked_Objects[1] = -1;
				Marked_Objects_Count = -1;
				ZTeilGruppeEbene_Zuruecksetzen();

				//jeweilige Gruppe aktiv= erste setzen
				Gruppe_aktiv = 1;
				ExpandoCADCAMSetzen(true);

                //Ansicht Werkstueck bearbeitet wird voreingestellt
                AnsichtWerkstueckBearbeitet();


                return true;
			} else {
				return false;
			}
		} //Private Function Fraesen_Neu(Werkstueckdialog As Boolean, NEbene As Boolean) As Boolean
		#endregion

		#region Fun: CAD_Neu
		private bool CAD_Neu(bool Papierdialog)
		{
			// Stays false and is returned only when no file slot is available.
			bool CAD_Neu = false;
			//Abfrage ob noch weitere Dateien geöffnet werden können, sonst letzte schliessen
			if (PruefeDateiAnzahl_SchliesseLetzteDatei()) {

				//Beim anlegen einer neuen Datei: Aktuelle Anzeige der OpenGL-Anzeige
				//in der aktuellen Datei zwischenspeichern
                OPGL_Ansicht_speichern();

                Abfrage_Bearbeitung_sichern();

				// Saved under the old FileNr, before the increment moves to the new slot.
				Sichere_aktive_NC_Datei(DAT.A.FileNr);

                DAT.A.FileNrCount++;
				DAT.A.FileNr = DAT.A.FileNrCount;

                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr] = DAT.A.Werkstueckabmessungen_Vorgabe;
                    // A new drawing gets both the default workpiece dimensions and the default
                    // paper data before the dialog can change them.
                    DAT.A.Paper_Data[DAT.A.FileNr] = DAT.A.Paper_DataDefault;
                    //Wenn der Zeichnungsdialog ausgewählt wird, wird 'frmZeichenblatt' geöffnet
                    //Erst beim Klicken auf 'Ok' wird mit den nächsten Schritten weitermachen. (Klicken auf 'Abbrechen' hebt Bedingung auf)
                    if (Papierdialog == true)
                    {
                        frmZeichenblatt DialogPapierZeichnen = new frmZeichenblatt();

                        labStatus0.Text = TexteNccad.GetText("WH69");
                        DialogPapierZeichnen.ShowDialog();

                        //wird auf Abbrechen geklickt, wird die Datei; die geöffnet wurde, wieder gelöscht
                        if (DialogPapierZeichnen.DialogResult == DialogResult.Cancel)
                        {
                            // On cancel the new slot is given back and the previous file, tab and
                            // view come back.
                            DAT.A.FileNrCount--;
                            DAT.A.FileNr = DAT.A.FileNrCount;
                            //gehe auf die aktuell höchste Datei zurüdck falls diese schon existiert.
                            if (DAT.A.FileNr > 1) tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                            tabctrlProzesskette.SelectedTab = tabpageSTART;
                            tabpageSTART.Show();
                            OPGL_Ansicht_laden();
                            return false;
                        } 

                        //Wenn der Dialog mit Ok geschlossen wird, werden die Labels mit Informationen ausgegeben.
                        //Diese werden dann unten links im 'StatusStrip' angezeigt
                        labStatus1.Visible = true;
                        labStatus2.Visible = true;
                        labStatusAnweisung.Visible = true;
                    }

				Rendern_GUI_sperren = true;
				// Plane 1 is active before the drawing mode is initialised.
				DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
				RasterFangLinealInitialisieren();
				BemassMasstabInitialisieren();

                //das file erfolgreich angelegt wurde
                BetriebsmodusZeichneninitialisieren();
				//durch diesen Befehl wird die Datei in seine Umgebung gestellt. (DAT.A ---.File)

				Betriebsmodusumgebung_umstellen(DAT.A.FileNr, true);

				VorbelegungDefaultTechno();

				Rendern_GUI_sperren = false;

				Flag_NC_Changed = false;
				Flag_CAD_Changed = false;
				Flag_CAM_Changed = false;
				DAT.A.NC_Daten_Zaehler = 0;

                OPGL_Panel_Anzeigeflaeche_setzen(false);

                //die angezeigte Gruppe in der Combobox auf die erste setzen
                DAT.A.CAD_Group_Select = -1;
				DAT.A.CAD_Plane_Select = -1;
				// The count is set to 3 again for the active plane, in line with the preset
				// groups.
				DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count = 3;
				DAT.A.Marked_Objects[1] = -1;
				Marked_Objects_Count = -1;
				ZTeilGruppeEbene_Zuruecksetzen();
				//jeweilige Gruppe aktiv= erste setzen
				Gruppe_aktiv = 1;

                DAT.A.File_Data[DAT.A.FileNr].Viewing.Scalefactor = 1; // Zusatzzoomfaktor wird jeweils auf 1 gesetzt
                OPGL_Ansicht_zuruecksetzen();
                myTreeFunk.CADTreeFill(1);
                // Focused first, so the switch leaves the start page (tabpageSTART_Leave hides its
                // picture) instead of entering it again when the tab control takes the focus.
                tabctrlProzesskette.Focus();
                tabctrlProzesskette.SelectedTab = tabpageCAD;
				tabpageCAD.Show();
                // Forces an immediate redraw of the panel with the new, empty drawing.
                OpenGLPanel.Refresh();
                return true;
			} else {

				return CAD_Neu;
			}
		} //Private Function CAD_Neu(Papierdialog As Boolean) As Boolean
		#endregion

		#region Button  Nc-Funktionen mit MouseDown (Rechteck2P) >>> Sub: btnCADRechteck2P_MouseDown <<<
		/// <summary>
		/// Switches the drawing tool to the two-point rectangle. Open edits are saved first, then
		/// running CAD functions and selections are cleared.
		/// </summary>
		private void btnCADRechteck2P_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Abfrage_Bearbeitung_sichern();
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			DialogTechnologie.InitBAE();
            //Buttons Radioartig: Der Button ist dauerhaft gedrückt bis auf einen anderen Button geklickt wird
            btnCADRechteck2P.Checked = true;

			//schreibe in Datencontainer
			DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = (int)DAT.A.dEnum.SEGMENTTYPEN.SEGMENT_P2R;

            RotatePanReset();
            EingestellterFangFlagSetzen();
			// The first reference point is preselected. TabStop is off, so tabbing through the
			// input mask skips it.
			DialogZeichnungsteil.rbtnBezugspunkt1.Checked = true;
            DialogZeichnungsteil.rbtnBezugspunkt1.TabStop = false;
			labStatus0.Text = TexteNccad.GetText(1241);
            //der untenstehende Text ist die Ausgabe in der StatusStrip
            labStatus1.Text = TexteNccad.GetText("WH64");

            //Alle Textfelder die das Menü RB2P beeinflussen werden auf Blank gesetzt.
            DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

            //Allgemeine Editiermasken-Func: Positionieren
            DialogZeichnungsteil.Eingabehilfe_Rechteck();

            ObjektdatenFelderAnzeigen_zusammen((int)DAT.A.dEnum.SEGMENTTYPEN.SEGMENT_P2R);
			Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);

			// A group must exist before the name is built, because the new rectangle is placed
			// into it.
			GruppePruefen_Anlegen();
			// The default name counts on from the existing rectangles. With two rectangles already
			// drawn, the new one gets number 3.
			int anz = Zeichnungsteile_Count.Rechtecke + 1;
			DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1241) + " " + anz;

            //Nur nötig wenn noch kein Eintrag vorhanden ist.
			DialogfeldTechnologie_NameAendern();
		}
        #endregion
    }
} //namespace nccad
