/*
 * Handles several menu actions of the main form: exit, starting the hand-control dialog, toggling
 * the drawing window, creating new NC projects and loading a CAD file. InitHandSteuerung sets the
 * output words in DAT.A and checks the serial link through myOutCOM. It then opens the
 * hand-control dialog or reports the code in DAT.A.intKosyIstDa, depending on that code and the
 * Develop and EwigUpdate flags. FileOpenCAD gets a path from the caller or a file dialog and
 * rejects unreadable, too new or disallowed files. It calls a setup routine chosen by the file
 * type, then loads drawing data into slot DAT.A.FileNr and tidies the loaded objects. The
 * new-project handlers and FileOpenCAD end the same way: they add a tab, move the single
 * OpenGLPanel onto it and refresh it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CmodSTL;
using DAT;
using ResNccad;
using DEV_UTILS;
using Sprache_nccad;
using OpenGLSharp;
using STRUDAT;
using OUTM;
using INTERPRETER;
using OpenGLSharp.SceneGraph;

namespace nccad
{
	public partial class frmMaster : Form
    {

        #region "Menüs"

        //Datei
   
        #region "   Menü Datei"

        // Beenden
        private void mnuProgrammClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The TCP server is stopped through myHSF only when the flag says it is running, so
            // that it is shut down before the message loops end.
            if (DAT.A.TCPserverRuns)
            {
                myHSF.StopServer();
            }
            // Application.Exit asks every message loop to stop and closes the forms; it returns to
            // this handler rather than ending the process at once.
            System.Windows.Forms.Application.Exit();
        }

        #endregion

        #endregion

        #region "Bearbeiten"

        //Handsteuerung

        #region "   Handsteuerung"

        public void InitHandSteuerung()
        {
            // Filled and shown only in the default branch of the second switch below.
            string msg;


            // In demo mode only an information box appears; no output words are set and no
            // connection check or dialog follows.
            if (DAT.A.DemoMode)
            {
                MessageBox.Show(TexteNccad.GetText(248), TexteNccad.GetText(4261), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                // Under OEM48SProtocol the relay word becomes 1 and the output word gets only bit
                // 3 set: 0 | (1 << 3) = 8. Otherwise both words are set to 255, all eight bits on.
                if(DAT.A.OEM48SProtocol)
                {
                    DAT.A.RelaisWort = 0b00000001;//1
                    DAT.A.DoutWort = 0b00000000;//0
                    DAT.A.DoutWort = (byte)(DAT.A.DoutWort | (1 << 3));                    
                } else
                {
                    DAT.A.RelaisWort = 255;
                    DAT.A.DoutWort = 255;
                }
 
                
                // These DAT.A values are written before the connection check, so they stay set
                // even when the check fails below.
                DAT.A.DoutDynLaserDrv = 2;
                DAT.A.MitZAchse = true;
                DAT.A.LowSpeed = 200.00;
                // The form is disabled during the check and re-enabled before the dialog and again
                // at the end of the method, so a failed check does not leave it disabled.
                this.Enabled = false;

                // When bit value 2 of DevFlag is set, the baud-rate check is skipped and ErrorCode
                // keeps whatever value it already held.
                if (!((DAT.A.CustSet.DevFlag & 2) == 2))
                {
                    myOutCOM.CheckBaudRate(false, out ErrorCode);
                }
                // On the two touch monitor modes a failed check shows the message and asks the
                // application to exit. On other modes the same message comes from the else branch
                // further down and the program keeps running.
                if ((DAT.A.CustSet.TouchScreenMode == (int)MonitorModus.Touch480x272 || DAT.A.CustSet.TouchScreenMode == (int)MonitorModus.Touch1024x768) && ErrorCode != 0)
                {
                    MessageBox.Show(TexteNccad.GetText("WH229_1"), TexteNccad.GetText("WH230"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    System.Windows.Forms.Application.Exit();
                }
                // An ErrorCode of 0 is the only value that lets the controller setup and the
                // dialog proceed.
                if (ErrorCode == 0)
                {
                    // Order of setup: InitKOSY, release the cursor clip, clear the stop flag,
                    // clear the send buffer, then re-enable the form so the modal dialog has an
                    // enabled owner.
                    myOutCOM.InitKOSY();
                    myHandSteuerung.ClipCursorClear();
                    DAT.A.StopFlag = false;
                    myOutCOM.ClearBuf();
                    this.Enabled = true;

                    // The dialog opens when intKosyIstDa is -1, or when Develop or EwigUpdate is
                    // set. In those two flag cases a warning for codes 0, 2, 3, 4 or 5 can still
                    // appear first. A value of -1 matches no case, so it opens the dialog without
                    // any message.
                    if (DAT.A.intKosyIstDa == -1 || DAT.A.Develop || DAT.A.EwigUpdate)
                    {
                        // Codes 0 and 4 share one message; code 5 builds its own text instead of a
                        // text-table entry.
                        switch (DAT.A.intKosyIstDa)
                        {
                            //NORMAL
                            case 2:
                                MessageBox.Show(TexteNccad.GetText(10347), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //HW2+3
                            case 3:
                                MessageBox.Show(TexteNccad.GetText(10348), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //HW4-9
                            case 0:
                            case 4:
                                MessageBox.Show(TexteNccad.GetText(10127), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //OEM
                            case 5:
                                // Shows both OEM major numbers side by side; with OEMmajNccad 3
                                // and OEMmajMaster 4 the last line reads "OEM-nccad: 3  <->  4
                                // :OEM-MCS".
                                string st = "Die OEM-Versionen von " + Application.ProductName + "\r\nund Maschine/ Steuerung stimmen nicht überein!\r\nOEM-nccad: " + DAT.A.OEMmajNccad.ToString() + "  <->  " + DAT.A.OEMmajMaster.ToString() + " :OEM-MCS";
                                MessageBox.Show(st, "OEM-Konflikt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                        }
                        if (DAT.A.CustSet.NurHandsteuerungZeigen) this.Hide();
                        {
                            // ShowDialog blocks until the hand-control dialog is closed. Every
                            // step after it runs only once the user has left hand control.
                            myHandSteuerung.ShowDialog(this);
                        }
                        // The cursor is reset to the default arrow and made visible after the
                        // dialog closes.
                        Cursor.Current = Cursors.Default;
                        Cursor.Show();

                        // AutoCloseApplication ends the process with exit code 0 straight after
                        // the dialog. Under OEM48SProtocol it is ignored, and the user is asked
                        // instead.
                        if (DAT.A.CustSet.AutoCloseApplication && !DAT.A.OEM48SProtocol)
                        {
                            System.Environment.Exit(0);
                        }

                        // Dialogbox mit optionalem Ja für Beenden zeigen
                        if(DAT.A.OEM48SProtocol)
                        {
                            // Yes/No box whose default is the second button (No), so pressing
                            // Enter keeps the application running.
                            var dr = MessageBox.Show(
                                Application.ProductName + " beenden", 
                                "Soll diese Anwendung beendet werden?", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question, 
                                MessageBoxDefaultButton.Button2, 
                                MessageBoxOptions.ServiceNotification
                                );
                            // Only Yes terminates the process; any other answer returns to the
                            // main form.
                            if(dr == DialogResult.Yes)
                            {
                                System.Environment.Exit(0);
                            }
                        }

                    }
                    else
                    {
                        // In every other state the hand operation is ended through myHSF, which
                        // overwrites ErrorCode. The code is then only reported, and no dialog
                        // opens.
                        myHSF.EndHandBetrieb(out ErrorCode);
                        switch (DAT.A.intKosyIstDa)
                        {
                            //NORMAL
                            case 2:
                                MessageBox.Show(TexteNccad.GetText(10347), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //HW2+3
                            case 3:
                                MessageBox.Show(TexteNccad.GetText(10348), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //HW4-9
                            case 0:
                            case 4:
                                MessageBox.Show(TexteNccad.GetText(10127), TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //OEM
                            case 5:
                                string st = "Die OEM-Versionen von " + Application.ProductName + "\r\nund Maschine/ Steuerung stimmen nicht überein!\r\nOEM-nccad: " + DAT.A.OEMmajNccad.ToString() + "  <->  " + DAT.A.OEMmajMaster.ToString() + " :OEM-MCS";
                                MessageBox.Show(st, "OEM-Konflikt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            //Touch
                            case 6:
                                // Code 6 has an effect only on the two touch modes, where it shows
                                // the message and asks the application to exit. On other monitor
                                // modes nothing is shown.
                                if (DAT.A.CustSet.TouchScreenMode == (int)MonitorModus.Touch480x272 || DAT.A.CustSet.TouchScreenMode == (int)MonitorModus.Touch1024x768)
                                {
                                    MessageBox.Show(TexteNccad.GetText("WH229_1"), TexteNccad.GetText("WH230"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    System.Windows.Forms.Application.Exit();
                                }
                                break;
                            default:
                                // Any code without its own case, for example 1 or 7, gets this
                                // generic message.
                                msg = TexteNccad.GetText(10349);
                                MessageBox.Show(msg, TexteNccad.GetText(1040), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                        }
                    }
                }
                else
                {
                    // Reached when the connection check returned a nonzero ErrorCode. After the
                    // message the form is re-enabled below and the program keeps running.
                    MessageBox.Show(TexteNccad.GetText("WH229_1"), TexteNccad.GetText("WH230"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.Enabled = true;
            }
        }

        /// <summary>
        /// Sets DokuMode to true without reading Doku, passes Status to myHSF.MeldungAn and shows
        /// the dialog modally. It sets no output words and does not run the connection check of the
        /// public overload.
        /// </summary>
        private void InitHandSteuerung(bool Doku, int Status)
        {
            DAT.A.DokuMode = true;
            myHSF.MeldungAn(Status);
            myHandSteuerung.ShowDialog(this);
        }

        #endregion

        #endregion

        #region "Ansicht Neu"

        //2D-Zeichnung
        [Obsolete("ShowZeichenfenster is deprecated, please use ShowZeichenfenster instead.")]
        private void mnuAnsichtZeichenfenster_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Flips the menu check. Fensterstatus.ZeichenfensterAktiv mirrors it so that other
            // code reads the window state from there.
            mnuAnsichtZeichenfenster.Checked = !mnuAnsichtZeichenfenster.Checked;
            Fensterstatus.ZeichenfensterAktiv = mnuAnsichtZeichenfenster.Checked;

            // myHandSteuerung is given the new state, the drawing controller form and
            // tabctrlProzesskette before the drawing form's visibility changes.
            myHandSteuerung.WindowInHandFenster(Fensterstatus.ZeichenfensterAktiv, myFormen.mDrawController.Controller, tabctrlProzesskette);

            myFormen.mDrawController.Controller.Visible = Fensterstatus.ZeichenfensterAktiv;

            // Maximised only when the window is being shown and ZeichenFensterScharfMaximiert is
            // set; every other case resets it to Normal.
            if (Fensterstatus.ZeichenfensterAktiv && DAT.A.CustSet.ZeichenFensterScharfMaximiert)
            {
                (myFormen.mDrawController.Controller.WindowState) = FormWindowState.Maximized;
            }
            else { (myFormen.mDrawController.Controller.WindowState) = FormWindowState.Normal; }

        }
        #endregion

        #region "Einstellungen"

        //Einstellungen löschen
        private void mnuSystemparameterLoeschen_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // All work is delegated to SystemparameterLoeschen.
            SystemparameterLoeschen();
        }

        #endregion

        #region "CAD"

        #region "   Menü NC-Programm neu"


        private void mnuCADNCMillNew_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // If FraesenNC_Neu returns false, no tab is added and no file slot fields are touched.
            var erg = FraesenNC_Neu(true);
            if (!erg)
                return;

            // Tabs are zero-based while file slots start at 1, so FileNr 2 selects the tab at
            // index 1. This relies on the new tab landing at index FileNr - 1.
            if (DAT.A.FileNrCount > 0)
            {
                tabctrlFiles.TabPages.Add(TexteNccad.GetText("WH194"));
                tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                // There is one OpenGLPanel. It is moved to the selected tab page and docked to
                // fill it, then the form layout is recalculated.
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                OpenGLPanel.Dock = DockStyle.Fill;

                MasterForm_Resize();

                // Switches to the simulation tab, while tabpageCAD is made visible.
                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageCAD.Show();

                // A new project gets Saveflag true, FlagSpeichern_Neu 1, NEbene false and
                // ActivePlane 1, whereas FileOpenCAD sets Saveflag to false. VerschiebungSetzen
                // runs after the plane is set.
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
                VerschiebungSetzen();
                OpenGLPanel.Refresh();
            }
        }

        private void mnuCADNCLatheNew_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Same sequence as the milling handler, but set up by DrehenNC_Neu and with tab text
            // WH195.
            bool erg = DrehenNC_Neu(true);
            if (!erg)
                return;

            if (DAT.A.FileNrCount > 0)
            {
                tabctrlFiles.TabPages.Add(TexteNccad.GetText("WH195"));
                tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                OpenGLPanel.Dock = DockStyle.Fill;

                MasterForm_Resize();

                tabctrlProzesskette.SelectedTab = tabpageSIMULATION;
                tabpageCAD.Show();

                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
                DAT.A.File_Data[DAT.A.FileNr].NEbene = false;
                DAT.A.File_Data[DAT.A.FileNr].ActivePlane = 1;
                VerschiebungSetzen();
                OpenGLPanel.Refresh();
            }
           
            

        }
        #endregion


        #region "   Menü CAD-Daten laden"

        /// <summary>
        /// With FileExtern true, pathfilename is used as given and no dialog opens. With false, the
        /// user chooses the file and pathfilename is replaced.
        /// </summary>
        public void FileOpenCAD(bool FileExtern, string pathfilename)
        {

            // DateiTyp, DialogBPAnzeigen and ContentFlag are filled by BetriebsmodeLaden; the six
            // legacy bounds are filled by STLInfo.
            int DateiTyp = 0;
            int Version = 0;
            bool DialogBPAnzeigen = false;
            short ContentFlag = 0;
            float MinX_Legacy = 0.0f, MaxX_Legacy = 0.0f, MinY_Legacy = 0.0f, MaxY_Legacy = 0.0f, MinZ_Legacy = 0.0f, MaxZ_Legacy = 0.0f;
            bool blnReturn = true;
            string strTempFileText = "";
            string strFileName;
            // Runs before any check, so it takes effect even when the method returns at the batch,
            // file-count or demo check.
            DialogTechnologie.InitBAE();

            // While batch processing is active, nothing is loaded.
            if (DAT.A.BatchActive) {
                System.Windows.Forms.MessageBox.Show("Die Batch-Verarbeitung ist aktiv. Funktion nicht möglich.");
                return;
            }

            // A false result from PruefeDateiAnzahl_SchliesseLetzteDatei stops loading before any
            // dialog appears.
            if (!(PruefeDateiAnzahl_SchliesseLetzteDatei()))
            {
                return;
            }

            

            string strFileNameOnly = "";

            // The demo version shows a message and loads nothing.
            if (DAT.A.DemoVersion)
            {
                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH241"));
            }
            else
            {
                string strFilePathName = pathfilename;

                // The dialog starts in the individual CAD path when UseIndividualPathes is set,
                // otherwise in the default CAD path.
                if (DAT.A.Pfade.UseIndividualPathes)
                {
                    OpenFileDialog.InitialDirectory = DAT.A.Pfade.pCADpfad;
                }
                else
                {
                    OpenFileDialog.InitialDirectory = DAT.A.DefaultPfade.pCADpfad;
                }

                OpenFileDialog.Filter = TexteNccad.GetText(4149);
                OpenFileDialog.FileName = "noname";
                OpenFileDialog.FilterIndex = 1;
                // Pending window messages are processed before the modal dialog opens.
                System.Windows.Forms.Application.DoEvents();

                // Cancel returns at once. On OK the chosen folder is written to Pfade.pCADpfad, so
                // the next dialog starts there; external paths do not change it.
                if (!(FileExtern))
                {
                    if((OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                    {
                        strFilePathName = OpenFileDialog.FileName;
                        DAT.A.Pfade.pCADpfad = Path.GetDirectoryName(strFilePathName);
                    }else { return; }
                }

                // Version is passed by ref and starts at 0. A result of 0 is rejected as a version
                // error.
                MISC.FileImportExport.LoadFileVersion(strFilePathName, ref Version);

                // ermöglicht das Lesen des internen Programminhalts
                if(DAT.A.DevFlagCADdateiInhalt)
                    MISC.FileImportExport.LoadFileContentFlag(strFilePathName, ref DAT.A.File_Data[0].FileContentFlag);

                //Versionsfehler
                if (Version == 0)
                {
                    System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH469"), TexteNccad.GetTextVar1(3009, System.Windows.Forms.Application.ProductName), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    //Datei mit neuere Version geladen?
                    if (DAT.A.EwigUpdate)
                    {
                        if (Version > DAT.A.ActFileVersion)
                        {
                            var msgBoxResult = System.Windows.Forms.MessageBox.Show("Datei wurde mit einer neueren Version erstellt.\r\nTrotzdem laden ?", TexteNccad.GetTextVar1(3009, System.Windows.Forms.Application.ProductName), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                            if(msgBoxResult != DialogResult.Yes) { return; }
                        }
                    }
                    else
                    {
                        if (Version > DAT.A.ActFileVersion)
                        {
                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(4154), TexteNccad.GetTextVar1(3009, System.Windows.Forms.Application.ProductName), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Kein Laden wenn nicht erlaubter Inhalt
                    if (DAT.A.DevFlagCADdateiInhalt)
                        if (DAT.A.File_Data[0].FileContentFlag > 0)
                            if ((DAT.A.CAD_FileContentFlag_nccad & DAT.A.File_Data[0].FileContentFlag) != DAT.A.File_Data[0].FileContentFlag)
                            {
                                string msgBoxText =
@"Datei enthält Komponenten, die nicht geladen werden können
(Zeichnungsteile, Technologie, ...).

Möchten Sie die Datei trotzdem laden?";
                                var msgBoxResult = System.Windows.Forms.MessageBox.Show(msgBoxText, TexteNccad.GetTextVar1(3009, System.Windows.Forms.Application.ProductName), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                if (msgBoxResult != System.Windows.Forms.DialogResult.Yes) { return; }
                            }

                    strFileName = Path.GetFileName(strFilePathName);

                    // Returns the file type and fills DialogBPAnzeigen and ContentFlag by ref; the
                    // type alone decides which setup routine runs below.
                    DateiTyp = MISC.FileImportExport.BetriebsmodeLaden(strFilePathName, ref DialogBPAnzeigen, ref ContentFlag);
                    // With AnwendungVers 3, types 5 and 2 are accepted and Drehen_Neu's result is
                    // not kept, so blnReturn stays true. Any other type shows WH389 and returns.
                    if (DAT.A.AnwendungVers == 3) //nccad-drehen
                    {
                        if(DateiTyp == 5 || DateiTyp == 2)
                        {
                            Drehen_Neu(false);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH389"));
                            return;
                        }
                    }
                    else //nccad-fräsen
                    {
                        // Types 1, 4, 3, 11 and 15 each call their own setup routine and store its
                        // result. Type 1 shows WH396 whatever Fraesen_Neu returned, and any other
                        // type shows WH390 and returns.
                        if(DateiTyp == 1)
                        {
                            blnReturn = Fraesen_Neu(true, DialogBPAnzeigen);
                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH396"));
                        }
                        else if (DateiTyp == 4)
                        {

                            blnReturn = CAD_Neu(true);
                            
                        }
                        else if (DateiTyp == 3)
                        {
                            
                            blnReturn = CADCAMDrehenUndFraesen_Neu(true);
                            
                        }
                        else if (DateiTyp == 11)
                        {

                            // An STL project needs tool change or a tool-correction memory.
                            // Without one the view is reset to START and the method returns
                            // before a new project is set up.
                            if(!DAT.A.CheckWzWechsel && !DAT.A.CheckWzKorrErw_aktiv && !DAT.A.CheckWzKorrEinf_aktiv)
                            {
                                tabctrlProzesskette.SelectedTab = tabpageSTART;
                                tabpageSTART.Show();
                                OPGL_Ansicht_laden();
                                System.Windows.Forms.MessageBox.Show("Bitte aktivieren Sie den Werkzeug-Korrekturspeicher oder den autom. Werkzeugwechsel. Die Datei wurde nicht geladen");
                                return;
                            }

                            blnReturn = CADCAMSTL_Neu(11);
                            
                        }
                        else if (DateiTyp == 15)
                        {
                            blnReturn = ContourAndBody_Neu(false, false);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(TexteNccad.GetText("WH390"));
                            return;
                        }


                    }


                    // A failed setup stops here, before LoadDrawing writes into slot FileNr.
                    if (!(blnReturn))
                        return;

                    //Daten laden

                    MISC.FileImportExport.LoadDrawing(strFilePathName, DAT.A.FileNr, ref sk_sy_gr, ref EasyRunSTL[DAT.A.FileNr]);

                    // Objects are numbered from 1 up to and including CAD_Daten_Count, so index 0
                    // is never visited.
                    int i = 1;


                    for (; !(i > DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count); i++)
                    {
                        // For a bitmap object the panel is refreshed first. A texture is then
                        // created on the panel's OpenGL instance from the BitmapArray entry at the
                        // object's BitmapIndex.
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (short)ObjektTypArray.Bitmap)
                        {
                            OpenGLPanel.Refresh();
                            DAT.A.OPGL_Texture.Create(OpenGLPanel.OpenGL, DAT.A.BitmapArray[DAT.A.FileNr][DAT.A.CAD_Daten[DAT.A.FileNr][i].Bitmap.BitmapIndex]);
                        }
                        //Wenn Gruppenzugehörigkeit fehlt
                        else if ((DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (short)ObjektTypArray.Kreis || DAT.A.CAD_Daten[DAT.A.FileNr][i].Typ == (short)ObjektTypArray.Kreissegment) && DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group == 0)
                        {
                            // A circle or circle segment loaded with Group 0 is placed in group
                            // GruppeLetzte.
                            DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Group = DAT.A.GruppeLetzte;
                        }
                        //Bearbeitung für Nicht-Easy-Runoption muss auf 0 sein
                        if (DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Bearbeitung > 0 && DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Option != (int)STRUDAT.Strukturen.OptionNccAD.ETool)
                        {
                            // Runs for every object, bitmaps included. Bearbeitung is kept only
                            // when Option is ETool; e.g. Bearbeitung 3 with another option becomes
                            // 0.
                            DAT.A.CAD_Daten[DAT.A.FileNr][i].Technologie.Bearbeitung = 0;
                        }
                    }

                    // Runs after the object loop, so it works on the normalised objects.
                    CADAusspannpositionSetzen();
                    BezugspunktAusDateiErmitteln();

                    // Hier muss bereits nach dem Laden die Orientierung/ die Darstellung der Oberfläche anhand der Skalierung angepasst werden                    
                    if (DAT.A.AnwendungVers == 3)
                    {
                        // Only for AnwendungVers 3, after the reference point has been determined.
                        SetzeOberflaecheFuerInnendurchmesser();
                    }
       

                    // The STL setup runs only when at least one object was loaded, since it reads
                    // object 1's STL index range.
                    if (DateiTyp == (int)DateiTypArray.NewCAMSTL)
                    {

                        if (DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count > 0)
                        {
                            Gruppennamen_anzeigen();
                            GruppePruefen_Anlegen();
                            // Bearbeitungsart 0.0 gives AnzahlSchlichten 2 and shows all three
                            // buttons. 1.0 gives AnzahlSchlichten 1 and AnzahlSchruppen 4 and
                            // hides btnSchlichten2. Any other value changes neither count, and
                            // button visibility changes only under Develop or MoWoDialogAnzeigen.
                            if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 0.0) //Kopfschleifen
                            {
                                AnzahlSchlichten = 2;
                                if (DAT.A.Develop || DAT.A.CustSet.MoWoDialogAnzeigen)
                                {
                                    btnSchruppen1.Visible = true;
                                    btnSchlichten1.Visible = true;
                                    btnSchlichten2.Visible = true;
                                }
                            }
                            else if (EasyRunSTL[DAT.A.FileNr].Bearbeitungsart == 1.0) //Konturschleifen
                            {
                                AnzahlSchlichten = 1;
                                if (DAT.A.Develop || DAT.A.CustSet.MoWoDialogAnzeigen)
                                {
                                    btnSchruppen1.Visible = true;
                                    btnSchlichten1.Visible = true;
                                    btnSchlichten2.Visible = false;
                                }
                                AnzahlSchruppen = 4;
                            }

                            // STLInfo writes the bounds for object 1's index range into the six
                            // legacy floats. STLInfoAnzeigen then receives those same variables.
                            CmodSTL.STL.STLInfo(DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex, DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex
                                , ref MinX_Legacy, ref MaxX_Legacy, ref MinY_Legacy, ref MaxY_Legacy, ref MinZ_Legacy, ref MaxZ_Legacy, DAT.A.FileNr);
                            STLInfoAnzeigen(DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Startindex, DAT.A.CAD_Daten[DAT.A.FileNr][1].STL.Endindex
                                , ref MinX_Legacy, ref MaxX_Legacy, ref MinY_Legacy, ref MaxY_Legacy, ref MinZ_Legacy, ref MaxZ_Legacy, DAT.A.FileNr);
                            EasyInfoAnzeigen(EasyRunSTL[DAT.A.FileNr]);
                            DatenMWStructTechnologieSpeichern();
                            // The assistant status is set to 1, the panel counter to 0 and both
                            // navigation buttons are enabled before Load_AssistenEasyRunSTL runs;
                            // the raw body is computed last.
                            DAT.A.File_Data[DAT.A.FileNr].QuickNSimpleprintStatus = 1;
                            panelCounterQuickAndSimple = 0;
                            btnWeiterAssistent.Enabled = true;
                            btnZurueckAssistent.Enabled = true;


                            Load_AssistenEasyRunSTL();
                            
                            BerechneRohkoerperSetzeAnzeige();

                        }
                    }
                    else if (DateiTyp == (int)DateiTypArray.M3DCAD)
                    {
                        // The STL viewer is shown only when neither this slot's project nor slot
                        // 0's project is of type Include; otherwise it is hidden. Fensterstatus is
                        // kept in step either way.
                        if (DAT.A.M3DCABprojekt[DAT.A.FileNr].Projekttyp != (int)STRUDAT.Strukturen.ProjektTyp.Include
                            && DAT.A.M3DCABprojekt[0].Projekttyp != (int)STRUDAT.Strukturen.ProjektTyp.Include)
                        {

                            mySTLViewer.Visible = true;
                            Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                            strTempFileText = TextMethodeSetzen(DAT.A.FileNr);
                            mySTLViewer.Text = TexteNccad.GetText(10344) + " - " + strTempFileText;

                            // The viewer starts rotated -45 degrees about X and Y and 0 about Z.
                            mySTLViewer.OPGL_Rotieren_X = -45.0f;
                            mySTLViewer.OPGL_Rotieren_Y = -45.0f;
                            mySTLViewer.OPGL_Rotieren_Z = 0.0f;

                            mySTLViewer.OPGL_Verschieben_X = 0.0f;
                            mySTLViewer.OPGL_Verschieben_X = 0.0f;
                            mySTLViewer.OPGL_Verschieben_X = 0.0f;

                            // The viewer's OpenGL context is made current before it is loaded,
                            // resized and refreshed, so those calls act on the viewer rather than
                            // the main panel.
                            mySTLViewer.STLViewerOpenGLPanel.OpenGL.MakeCurrent();
                            mySTLViewer.STLViewerOpenGLPanel_Load();
                            mySTLViewer.STLViewerOpenGLPanelResize();
                            mySTLViewer.STLViewerOpenGLPanel.Refresh();


                            // The viewer's fields get the contour count and the Y and Z lengths of
                            // this slot's project before the display is updated.
                            mySTLViewer.txtAnzahlKonturen.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].AnzahlKonturen.ToString();
                            mySTLViewer.txtLaengeY.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].LaengeY.ToString();
                            mySTLViewer.txtLaengeZ.Text = DAT.A.M3DCABprojekt[DAT.A.FileNr].LaengeZ.ToString();
                            mySTLViewer.AnzeigeAktualisieren();
                        }
                        else
                        {
                            mySTLViewer.Visible = false;
                            Fensterstatus.STLViewer_Sichtbar = mySTLViewer.Visible;
                        }
                    }




                    // Full path and bare name are stored in the slot. Both tool flags of the slot
                    // are cleared, and the path is added to the recent files.
                    DAT.A.File_Data[DAT.A.FileNr].PathFileName = strFilePathName;
                    strFileNameOnly = Path.GetFileName(strFilePathName);
                    DAT.A.File_Data[DAT.A.FileNr].FileName = strFileNameOnly;
                    DAT.A.File_Data[DAT.A.FileNr].WithToolChange = false;
                    DAT.A.File_Data[DAT.A.FileNr].WithToolCorrectionMemory = false;
                    MISC.FileImportExport.UpdateRecentFiles(strFilePathName);
                    Flag_CAD_Changed = true;
                    switch (DateiTyp)
                    {
                        case (int)DateiTypArray.OldNCCAD:
                        case (int)DateiTypArray.NewNCCAD:
                        case (int)DateiTypArray.OldCS1:
                        case (int)DateiTypArray.NewCS1:
                        case (int)DateiTypArray.NewCAMSTL:

                            // With both slot tool flags false from the lines above, warning 411
                            // appears exactly when CheckWzWechsel, CheckWzKorrErw_aktiv and
                            // CheckWzKorrEinf_aktiv are all false. Other file types skip it.
                            if (!(DAT.A.CheckWzWechsel) && !(DAT.A.CheckWzKorrErw_aktiv) && !(DAT.A.CheckWzKorrEinf_aktiv) || (DAT.A.File_Data[DAT.A.FileNr].ActFileVersion < DAT.A.ActFileVersion && DAT.A.File_Data[DAT.A.FileNr].WithToolChange == DAT.A.CheckWzWechsel && DAT.A.File_Data[DAT.A.FileNr].WithToolCorrectionMemory == (DAT.A.CheckWzKorrErw_aktiv || DAT.A.CheckWzKorrEinf_aktiv)))
                            {
                                System.Windows.Forms.MessageBox.Show(TexteNccad.GetText(411), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;

                        default:
                            break;
                    }


                    InfoDateiAnzeigen(true);

                    //Automatische Bearbeitungsreihenfolge erzeugen
                    int z1;
                    // In each group of the active plane, objects whose InterGroupOrderNr is 0 are
                    // numbered 1, 2, ... in array order. If group 1 holds objects 3, 5 and 8 with
                    // orders 0, 2 and 0, object 3 gets 1, object 8 gets 2 and object 5 keeps 2.
                    // Objects with Group 0 get no number.
                    for (z1 = 1; z1 <= DAT.A.CAD_Planes[DAT.A.FileNr][DAT.A.File_Data[DAT.A.FileNr].ActivePlane].CAD_Groups_Count; z1++)
                    {
                        int iz1 = 0;
                        int iz;
                        for (iz = 1; iz <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count; iz++)
                        {
                            if (DAT.A.CAD_Daten[DAT.A.FileNr][iz].Technologie.Group == z1)
                            {
                                if (DAT.A.CAD_Daten[DAT.A.FileNr][iz].Technologie.InterGroupOrderNr == 0)
                                {
                                    iz1 = iz1 + 1;
                                    DAT.A.CAD_Daten[DAT.A.FileNr][iz].Technologie.InterGroupOrderNr = iz1;
                                }
                            }
                        }
                    }

                    // CAD functions, selection and technology input fields are reset so nothing
                    // from an earlier file stays active.
                    CADFunktionenZuruecksetzen();

                    SelektierteObjekte_zuruecksetzen();
                    DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

                    //Bezeichnung Untermenü
                    tabctrlFiles.TabPages.Add(strFileName);
                    // The new tab takes the file name and index FileNr - 1, and the shared
                    // OpenGLPanel is moved onto it.
                    tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                    OpenGLPanel.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                    OpenGLPanel.Dock = DockStyle.Fill;

                    // A freshly loaded file starts with Saveflag false, unlike the new-project
                    // handlers.
                    DAT.A.File_Data[DAT.A.FileNr].Saveflag = false;
                    EditierenSetzen();
                    // The shift is set for every type except NewCAMSTL.
                    if (!(DateiTyp == (int)DateiTypArray.NewCAMSTL))
                    {
                        VerschiebungSetzen();
                    }

                    OpenGLPanel.Refresh();

                    // The CAD tree and scale list are filled after the drawing is in place.
                    myTreeFunk.CADTreeFill(1);
                    myTreeFunk.CADScaleFill();

                    // The simulation view opens only when NCCADVERSION is at least 2,
                    // DialogBPAnzeigen is true and Develop is off.
                    if(DAT.A.NCCADVERSION >= 2 && DialogBPAnzeigen != false && !DAT.A.Develop) { 
                        ZeigeCADinOPGL_Simulation();
                    }
                }
            }

        }


        private void ZeigeCADinOPGL_Simulation()
        {
            
            // Enters the simulation, starts the OpenGL simulation only when OpenGLAnzeigen is set,
            // then returns to CAD through CAD_Enter, so the simulation is set up while the CAD
            // view stays active.
            SimulationEnter();


            if (DAT.A.OpenGLAnzeigen)
            {
                OPGL_Simulation_starten();
            }

            CAD_Enter();
        }

        #endregion

        #endregion
    
    }
}
