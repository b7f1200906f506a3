/*
 * Runs the manual-control form's display and input handling. Keys and direct-input commands go to
 * the shared handler frmMaster.myHSF or execute as NC blocks through myNcDI. Relay and output
 * check boxes are kept in step with the bit words in DAT.A. Coordinates are shown relative to the
 * reference positions. State lives in the static DAT.A object, whose flags ChangedInternally,
 * SuchModus, KeyCodeAlt and intEingabeFocus couple the event handlers. A customer mode drives an
 * unattended loop that loads and runs a program file, and closing runs brakes, a macro and cleanup
 * in a fixed order.
 */
using System;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using INTERPRETER;
using DAT;
using OUTM;
using CM_M;
using KOSY_UTILS;
using MISC;
using Sprache_nccad;

namespace nccad {
    /// <summary>
    ///Zusammenfassung für frmHandsteuerung.
    ///hier wird die Handsteuerung implementiert
    /// </summary>
    public partial class frmHandsteuerung:Form {

        /// <summary>
        /// Picks a font size from the screen width in bands: up to 800 px gives Arial 12, up to
        /// 1024 gives 14, up to 1280 gives 16 bold, up to 1440 gives 18 bold, up to 1680 gives 24
        /// bold, and up to 1900 gives 26 bold. For example, a 1366 px wide screen lands in the 1440
        /// band and gets 18 bold.
        /// </summary>
        System.Drawing.Font SetzeFont(Screen myScreen) {
            Font ausgabeFont;
            Int32 ch;

            ch=0;
            if(myScreen.Bounds.Width<=0x320) {
                ch=1;
            } else if(myScreen.Bounds.Width<=0x400) {
                ch=2;
            } else if(myScreen.Bounds.Width<=0x500) {
                ch=3;
            } else if(myScreen.Bounds.Width<=0x5a0) {
                ch=4;
            } else if(myScreen.Bounds.Width<=0x690) {
                ch=5;
            } else if(myScreen.Bounds.Width<=0x76c) {
                ch=6;
            }
            // ch stays 0 only for widths above 1900, which fall to the default of Arial 12 bold. A
            // zero or negative width counts as band 1.
            switch(ch) {
            case 1:
                ausgabeFont=new System.Drawing.Font("Arial",12f,FontStyle.Regular);
                break;
            case 2:
                ausgabeFont=new System.Drawing.Font("Arial",14f,FontStyle.Regular);
                break;
            case 3:
                ausgabeFont=new System.Drawing.Font("Arial",16f,FontStyle.Bold);
                break;
            case 4:
                ausgabeFont=new System.Drawing.Font("Arial",18f,FontStyle.Bold);
                break;
            case 5:
                ausgabeFont=new System.Drawing.Font("Arial",24f,FontStyle.Bold);
                break;
            case 6:
                ausgabeFont=new System.Drawing.Font("Arial",26f,FontStyle.Bold);
                break;
            default:
                ausgabeFont=new System.Drawing.Font("Arial",12f,FontStyle.Bold);
                break;
            }
            return ausgabeFont;
        }

        /// <summary>
        /// Modes 1 and 2 both enter WaitAndDo and any other value does nothing. Inside WaitAndDo
        /// the choice between looping and closing after one pass is read from DAT.A.CustomerMode,
        /// not from this parameter.
        /// </summary>
        void MacheCustomerMode(Int32 mode) {
            switch(mode) {
            case 1:
            case 2:
                WaitAndDo();
                break;
            }
        }

        /// <summary>
        /// Runs program cycles one after another. Each pass executes a fixed series of single NC
        /// blocks with a one-second beep, then loads and runs the file in EECC_Datei. The loop
        /// leaves on a nonzero Code or EECC_ErrorCode, emergency stop or stop flag, or after one
        /// pass when CustomerMode is 2. The closing beeps and the reset of ExecuteStartFile run on
        /// every exit except the early return after a failed file read.
        /// </summary>
        void WaitAndDo() {
            Boolean FehlerOderNothalt;
            Int32 Code=0;

            // EECC_ErrorCode is cleared first so that an error from an earlier run does not end
            // the first pass.
            DAT.A.EECC_ErrorCode=0;
            DAT.A.CustSet.ExecuteStartFile=2;
            while(true) {
                myNcDI.NcSatzAusfuehren("M11 O1.1",ref Code);
                myNcDI.NcSatzAusfuehren("M11 O2.1",ref Code);
                Console.Beep(1000,1000);
                myNcDI.NcSatzAusfuehren("M11 O1.1",ref Code);
                myNcDI.NcSatzAusfuehren("M11 O2.0",ref Code);
                // Code is passed by reference into every block call, so these checks see the value
                // the preceding calls left in it.
                if((Code!=0)||(DAT.A.EECC_ErrorCode!=0))
                    break;
                myNcDI.NcSatzAusfuehren("M15 I1.0",ref Code);
                if((Code!=0)||(DAT.A.EECC_ErrorCode!=0))
                    break;
                myNcDI.NcSatzAusfuehren("M11 O1.0",ref Code);
                myNcDI.NcSatzAusfuehren("M11 O2.0",ref Code);
                if((Code!=0)||(DAT.A.EECC_ErrorCode!=0))
                    break;
                // On a missing, unreadable or empty file this call also closes the form, so the
                // loop ends here without further commands or a second close.
                LoadAndExecuteProgramm(DAT.A.EECC_Datei,out Code);
                if(Code!=0) {
                    DAT.A.CustSet.ExecuteStartFile=0;
                    return;
                }
                // The block pair sent here depends on whether the program run reported an error in
                // EECC_ErrorCode.
                if(DAT.A.EECC_ErrorCode==0) {
                    myNcDI.NcSatzAusfuehren("M11 O1.1",ref Code);
                    myNcDI.NcSatzAusfuehren("M11 O2.0",ref Code);
                } else {
                    myNcDI.NcSatzAusfuehren("M11 O1.1",ref Code);
                    myNcDI.NcSatzAusfuehren("M11 O2.1",ref Code);
                }
                // The error and stop state is captured before the next block call, because that
                // call writes Code again.
                if((DAT.A.EECC_ErrorCode!=0)||(Code!=0)||DAT.A.intNothalt||DAT.A.StopFlag) {
                    FehlerOderNothalt=true;
                } else {
                    FehlerOderNothalt=false;
                }
                myNcDI.NcSatzAusfuehren("M15 I1.0",ref Code);
                if(FehlerOderNothalt||(Code!=0)) {
                    myNcDI.NcSatzAusfuehren("M11 O1.0",ref Code);
                    myNcDI.NcSatzAusfuehren("M11 O2.0",ref Code);
                    break;
                } else if(DAT.A.CustomerMode==2) {
                    break;
                }
            }
            Console.Beep(1000,500);
            Console.Beep(2500,500);
            DAT.A.CustSet.ExecuteStartFile=0;
            // Only CustomerMode 2 closes the application after the loop. It sets
            // AutoCloseApplication before HandsteuerungSchliessen is called.
            if(DAT.A.CustomerMode==2) {
                DAT.A.CustSet.AutoCloseApplication=true;
                HandsteuerungSchliessen();
            }
        }

        /// <summary>
        /// ErrorCode reports only the reading of the file: not 0 when it is missing, unreadable or
        /// without executable blocks, which also closes the form. The program itself is started
        /// through Alt+A in HandleEingabe, and its errors are in EECC_ErrorCode.
        /// </summary>
        void LoadAndExecuteProgramm(String dateipfad,out Int32 ErrorCode) {
            Int32 Code=0;

            ErrorCode=0;
            if(File.Exists(dateipfad)) {
                // NC_einlesen returns the count of blocks read. Its error is reported through
                // ErrorCode, which is also this method's out value.
                DAT.A.NC_Daten_Zaehler=myNCEditorFunkt.NC_einlesen(dateipfad,ref Code,ref ErrorCode,true);
                // A read error leaves no program to run. A count of 0 or less means no executable
                // blocks, which is treated like a missing file and ends the application.
                if(ErrorCode!=0) DAT.A.NC_Daten_Zaehler=0;
                if(DAT.A.NC_Daten_Zaehler>0) {
                    // The program starts through the same Alt+A key path that the start button
                    // uses when the form is not in manual operation.
                    frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.A|Keys.Alt));
                } else {
                    // A read error already stored in ErrorCode is kept. Only a clean read with no
                    // blocks gets -1, so the caller always sees a nonzero value here.
                    if(ErrorCode==0) ErrorCode=-1;
                    MessageBox.Show("Die Datei\r\n"+dateipfad+"\r\nenthält keinen ausführbaren CNC-Code!\r\nDie Anwendung wird beendet!","Datei ohne CNC-Code!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    DAT.A.CustSet.AutoCloseApplication=true;
                    HandsteuerungSchliessen();
                }
            } else {
                ErrorCode=-1;
                MessageBox.Show("Die Datei\r\n"+dateipfad+"\r\nkonnte nicht gefunden werden!\r\nDie Anwendung wird beendet!","Datei nicht gefunden!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                DAT.A.CustSet.AutoCloseApplication=true;
                HandsteuerungSchliessen();
            }
        }

        /// <summary>
        /// Starts the 500 ms timer whose Tick sends the start key once. DoEvents lets pending
        /// window messages run before the caller continues.
        /// </summary>
        void MakeAutoStart() {
            this.tmrCAST.Interval=500;
            this.tmrCAST.Start();
            Application.DoEvents();
        }

        void tmrCAST_Tick(Object sender,EventArgs e) {
            // The timer is stopped first, so it acts as a one-shot and the start key is sent once
            // per MakeAutoStart.
            this.tmrCAST.Stop();
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.A|Keys.Alt));
        }
        public void btnAUSGABEEnde_Click(Object sender,EventArgs e) {
            HandsteuerungSchliessen();
        }
        /// <summary>
        /// Shuts manual control down in a fixed order: holding brakes, then the M25 brake blocks,
        /// the close macro, the tool window, cursor release, ending manual operation in myHSF,
        /// restoring the taskbar and cursor, and closing the form. ErrorCode is a class-level field
        /// that each step overwrites, and a failing step does not stop the steps after it.
        /// </summary>
        public void HandsteuerungSchliessen() {
            if((DAT.A.CustomVersion==17)||DAT.A.CustSet.FeststellBremseXYZ) {
                myOutCOM.SchalteFeststellbremsenZYX(true,ref ErrorCode);
            }
            if((DAT.A.IndexBAE==7)||(DAT.A.IndexBAE==12)) {//M25K10: DK-Bremse Aus
                // The K2 block is sent only when both ControlProps bits are set, because its test
                // is nested inside the first one.
                if((DAT.COMD.ControlProps&0x00020000)==0x00020000) {
                    DAT.A.Teach="M25 K1 D0";
                    frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach,ref ErrorCode);
                    if((DAT.COMD.ControlProps&0x00040000)==0x00040000) {//M25K20
                        DAT.A.Teach="M25 K2 D0";
                        frmMaster.myNcDI.NcSatzAusfuehren(DAT.A.Teach,ref ErrorCode);
                    }
                }
            }
            if(DAT.A.MakroManager.ManualCtrlCloseActive) {
                if(DAT.A.MakroManager.ManualCtrlCloseLoaded) {
                    // The whole macro array runs, from index 0 to Length-1. A failure is shown to
                    // the user, but closing continues.
                    frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.ManualCloseMakroNcDaten,0,DAT.A.ManualCloseMakroNcDaten.Length-1,false,true,false,out ErrorCode);
                    if(ErrorCode!=0) {
                        MessageBox.Show("Das ManualClose-Makro wurde nicht korrekt ausgeführt!\r\nErrorCode :"+ErrorCode,
                                        "Basic-Makro nicht korrekt ausgeführt",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        ShowError(ErrorCode);
                    }
                } else {
                    MessageBox.Show("Das ManualClose-Makro wurde nicht geladen!",
                                    "Basic-Makro nicht geladen",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }
            }
            if(mytewzl!=null)
                mytewzl.Close();
            // The cursor clip is cleared and MouseIsClipped reset before closing, so that the clip
            // does not outlast the form.
            ClipCursorClear();
            MouseIsClipped=false;
            frmMaster.myHSF.EndHandBetrieb(out ErrorCode);
            Taskbar.Show();
            Cursor.Show();
            Update();
            Close();
        }
        /// <summary>
        /// Re-applies the cursor clip to the form's client area in screen coordinates while
        /// MouseIsClipped is set. Bit 0 of DevFlag or service mode turns this off.
        /// </summary>
        void frmHandsteuerung_MouseLeave(Object sender,EventArgs e) {
            if((A.CustSet.DevFlag&0x01)==0x01)
                return;
            if(A.Service)
                return;
            if(MouseIsClipped) {
                Cursor.Clip=RectangleToScreen(ClientRectangle);
            }
        }
        /// <summary>
        /// Does the same re-clip as MouseLeave on every mouse move over the panel, with the same
        /// two bypass conditions.
        /// </summary>
        void pnlHandsteuerung_MouseMove(Object sender,MouseEventArgs e) {
            if((A.CustSet.DevFlag&0x01)==0x01)
                return;
            if(A.Service)
                return;
            if(MouseIsClipped) {
                Cursor.Clip=RectangleToScreen(ClientRectangle);
            }
        }
        void frmHandsteuerung_KeyPress(Object sender,KeyPressEventArgs e) {
            // Enter is forwarded as Return only while jogging (intRichtung nonzero) or in
            // command-driven coordinate mode. Otherwise the direct-input KeyPress handler deals
            // with Enter.
            if(e.KeyChar=='\r') {
                if(DAT.A.intRichtung!=0||DAT.A.intKosyPerBefehl) {
                    frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Return));
                    e.Handled=true;
                }
            }
            // KeyDown sets SuchModus to 0 for keys it passes on without focusing the input box.
            // Marking those characters handled keeps them from also being typed as text.
            if(DAT.A.SuchModus==0) {
                e.Handled=true;
            }
        }
        void frmHandsteuerung_KeyUp(Object sender,KeyEventArgs e) {
            // Clearing KeyCodeAlt on key release lets the next press of the same key through the
            // repeat filter in KeyDown.
            DAT.A.KeyCodeAlt=0;
        }
        void frmHandsteuerung_KeyDown(Object sender,KeyEventArgs e) {
            // Return is left to the KeyPress handlers. All other keys go straight to HandleEingabe
            // while jogging or in command-driven coordinate mode.
            if(e.KeyCode!=Keys.Return) {
                if(DAT.A.intRichtung!=0||DAT.A.intKosyPerBefehl) {
                    frmMaster.myHSF.HandleEingabe(e);
                    e.Handled=true;
                } else {
                    // A KeyDown with the same key code as the previous one, with no release in
                    // between, is auto-repeat and is swallowed.
                    if(DAT.A.KeyCodeAlt==((Int32)e.KeyCode)) {
                        e.Handled=true;
                    } else {
                        DAT.A.KeyCodeAlt=(Int32)e.KeyCode;
                        if(COB_Direkteingabe.Text.Equals("")) {
                            DAT.A.SuchModus=0;
                            // If any of these entry boxes has focus, the key is left to that box
                            // and SuchModus becomes -1, so KeyPress does not swallow the
                            // character.
                            if((!TBO_SpindleRPM.Focused)
                                &&(!TBO_SpindlePos.Focused)
                                &&(!TBO_Voltage0.Focused)
                                &&(!TBO_Voltage1.Focused)
                                &&(!TBO_AntastDurchmesser.Focused)
                                &&(!TBO_Rueckzug.Focused)
                                &&(!tbxMakroParameter.Focused)
                                &&(!tbxSollTemperatur1alt.Focused)
                                &&(!tbxSollTemperatur1.Focused)
                                &&(!tbxSollTemperatur2.Focused)) {
                                // The first key typed while the input box is empty moves focus
                                // into the box and seeds its text with that key's character.
                                // intEingabeFocus then keeps later keys from doing this again.
                                if(DAT.A.intEingabeFocus==0) {
                                    if(COB_Direkteingabe.Visible&&COB_Direkteingabe.Enabled) {
                                        DAT.A.intEingabeFocus=1;
                                        DAT.A.SuchModus=-1;
                                        if(!COB_Direkteingabe.Focused) {
                                            COB_Direkteingabe.Focus();
                                            COB_Direkteingabe.Text=((Char)e.KeyValue).ToString();
                                            COB_Direkteingabe.SelectionStart=2;
                                            COB_Direkteingabe.SelectionLength=1;
                                        }
                                    }
                                }
                                frmMaster.myHSF.HandleEingabe(e);
                            } else {
                                DAT.A.SuchModus=-1;
                            }
                        }
                    }
                }
            }
        }

        void cboAUSGABEIO_CheckedChanged(Object sender,EventArgs e) {
            String name;
            Int32 ioNr;

            Double aktWert;
            Single Voltage0Max;
            Single Voltage0Min;

            // ChangedInternally is true while SetzeRelaisAnzeige or SetzeDoutAnzeige set boxes
            // from code. Those changes do not send relay commands back.
            if(!DAT.A.ChangedInternally) {
                if(sender is CheckBox) {
                    name=(sender as CheckBox).Name;
                    ioNr=0;
                    // The box name gives the relay number 1 to 8. Any other name leaves ioNr at 0,
                    // and the event is ignored.
                    switch(name) {
                    case "cboAUSGABEIO1":
                        ioNr=1;
                        break;
                    case "cboAUSGABEIO2":
                        ioNr=2;
                        break;
                    case "cboAUSGABEIO3":
                        ioNr=3;
                        break;
                    case "cboAUSGABEIO4":
                        ioNr=4;
                        break;
                    case "cboAUSGABEIO5":
                        ioNr=5;
                        break;
                    case "cboAUSGABEIO6":
                        ioNr=6;
                        break;
                    case "cboAUSGABEIO7":
                        ioNr=7;
                        break;
                    case "cboAUSGABEIO8":
                        ioNr=8;
                        break;
                    }
                    if(ioNr>0&&ioNr<9) {
                        if((sender as CheckBox).Checked==true) {
                            DAT.A.TeachFlag=true;
                            // The relay NC string is generated twice: once to store in Teach and
                            // once to execute. ErrorCode is overwritten by each call.
                            DAT.A.Teach=frmMaster.myHSF.GeneriereNcStringRelais(ioNr,true,out ErrorCode);
                            frmMaster.myNcDI.NcSatzAusfuehren(frmMaster.myHSF.GeneriereNcStringRelais(ioNr,true,out ErrorCode),ref ErrorCode);
                            ToolTip.SetToolTip((sender as CheckBox),TexteNccad.GetText(3767));
                            // The spindle display is updated for relay 2 on OEM 9, or for relay 6
                            // on OEM 1 or 2. The && binds tighter than ||.
                            if((ioNr==2)&&(DAT.A.OEMmajNccad==9)||((ioNr==6)&&((DAT.A.OEMmajNccad==1)||(DAT.A.OEMmajNccad==2)))) {
                                // Read as the box's Leave reads it: text that is not a number
                                // with a decimal point, for example "5,0", counts as 0.
                                aktWert=mySU.StringToDouble(TBO_Voltage0.Text);
                                // The valid voltage range is found by converting the minimum and
                                // maximum speeds to voltages. The typed voltage is turned back
                                // into a speed only when it lies inside that range, and otherwise
                                // the RPM box keeps its text.
                                Voltage0Min=BAE.SpannungAusDrehzahl(
                                                DAT.A.BaeValuesActive.DrehzahlMin,
                                                DAT.A.BaeValuesActive.DrehzahlMax,
                                                DAT.A.BaeValuesActive.DrehzahlMin,
                                                DAT.A.BaeValuesActive.SpannungMax,
                                                DAT.A.BaeValuesActive.SpannungMin,
                                                DAT.A.BaeValuesActive.kSteuerspannungMax);
                                Voltage0Max=BAE.SpannungAusDrehzahl(
                                                DAT.A.BaeValuesActive.DrehzahlMax,
                                                DAT.A.BaeValuesActive.DrehzahlMax,
                                                DAT.A.BaeValuesActive.DrehzahlMin,
                                                DAT.A.BaeValuesActive.SpannungMax,
                                                DAT.A.BaeValuesActive.SpannungMin,
                                                DAT.A.BaeValuesActive.kSteuerspannungMax);
                                if((aktWert>=Voltage0Min)&&(aktWert<=Voltage0Max)) {
                                    // F0 with the invariant culture rounds to a whole number with
                                    // no separators. A computed 1234.6 shows as "1235".
                                    TBO_SpindleRPM.Text=String.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                                      "{0:F0}",BAE.DrehzahlAusSpannung(
                                                                          aktWert,
                                                                          DAT.A.BaeValuesActive.DrehzahlMax,
                                                                          DAT.A.BaeValuesActive.DrehzahlMin,
                                                                          DAT.A.BaeValuesActive.SpannungMax,
                                                                          DAT.A.BaeValuesActive.SpannungMin,
                                                                          DAT.A.BaeValuesActive.kSteuerspannungMax));
                                    DAT.A.AnzSpindleRPM=TBO_SpindleRPM.Text;
                                }
                            }
                        } else {
                            DAT.A.TeachFlag=true;
                            DAT.A.Teach=frmMaster.myHSF.GeneriereNcStringRelais(ioNr,false,out ErrorCode);
                            frmMaster.myNcDI.NcSatzAusfuehren(frmMaster.myHSF.GeneriereNcStringRelais(ioNr,false,out ErrorCode),ref ErrorCode);
                            ToolTip.SetToolTip((sender as CheckBox),TexteNccad.GetText(3766));
                            if((ioNr==2)&&(DAT.A.OEMmajNccad==9)||((ioNr==6)&&((DAT.A.OEMmajNccad==1)||(DAT.A.OEMmajNccad==2)))) {
                                // Switching the spindle relay off shows 0 RPM in both the box and
                                // DAT.A.AnzSpindleRPM.
                                DAT.A.AnzSpindleRPM=TBO_SpindleRPM.Text="0";
                            }
                        }
                        // The boxes are re-read from RelaisWort afterwards, so they show the relay
                        // state the controller keeps, not just the click.
                        SetzeRelaisAnzeige();
                    }
                }
            }
        }

        void tmrUpdateKoordinaten_Tick(Object sender,EventArgs e) {
            SetzeKoordinatenanzeige();
        }

        /// <summary>
        /// Shows each axis as actual position minus reference plus temporary reference. For
        /// example, PosIstX 120, PosRefX 100 and TempPosRefX 5 show 15. Z is reversed: PosRefZ 50
        /// and PosIstZ 20 show 30. The U and C labels are updated only when their mode flags are 0,
        /// and otherwise keep their last text.
        /// </summary>
        public void SetzeKoordinatenanzeige() {
            lblKoordWert0.Text=StringUtils.DoubleInString(DAT.A.PosIstX-(DAT.A.PosRefX+DAT.A.TempPosRefX));
            lblKoordWert1.Text=StringUtils.DoubleInString(DAT.A.PosIstY-(DAT.A.PosRefY+DAT.A.TempPosRefY));
            lblKoordWert2.Text=StringUtils.DoubleInString(DAT.A.PosRefZ+DAT.A.TempPosRefZ-DAT.A.PosIstZ);
            if(DAT.A.DrehenUBetrieb==0)
                lblKoordWert3.Text=StringUtils.DoubleInString(DAT.A.PosIstU-(DAT.A.PosRefU+DAT.A.TempPosRefU));
            lblKoordWert4.Text=StringUtils.DoubleInString(DAT.A.PosIstB-(DAT.A.PosRefB+DAT.A.TempPosRefB));
            if(DAT.A.FraesBohrBetriebFlag==0)
                lblKoordWert5.Text=StringUtils.DoubleInString(DAT.A.PosIstC-(DAT.A.PosRefC+DAT.A.TempPosRefC));

            Update();
        }

        /// <summary>
        /// A set bit in RelaisWort shows as an unchecked box. RelaisWort 255 unchecks all eight,
        /// and 254 checks only box 1. Boxes are written only when they differ, and
        /// ChangedInternally is set the whole time so that no relay command is sent back.
        /// </summary>
        public void SetzeRelaisAnzeige() {
            DAT.A.ChangedInternally=true;
            // invers
            if((DAT.A.RelaisWort&(1<<0))==(1<<0)) {
                if(cboAUSGABEIO1.Checked)
                    cboAUSGABEIO1.Checked=false;
            } else {
                if(!cboAUSGABEIO1.Checked)
                    cboAUSGABEIO1.Checked=true;
            }
            if((DAT.A.RelaisWort&(1<<1))==(1<<1)) {
                if(cboAUSGABEIO2.Checked)
                    cboAUSGABEIO2.Checked=false;
                // On IndexBAE 3, 4, 5 or 10 without OEM 2, the C-axis box follows relay 2.
                if(((DAT.A.IndexBAE==3)||(DAT.A.IndexBAE==4)||(DAT.A.IndexBAE==5)||(DAT.A.IndexBAE==10))&&(DAT.A.OEMmajNccad!=2)) {
                    if(cboAUSGABECAchse.Checked)
                        cboAUSGABECAchse.Checked=false;
                }
            } else {
                if(!cboAUSGABEIO2.Checked)
                    cboAUSGABEIO2.Checked=true;
                if(((DAT.A.IndexBAE==3)||(DAT.A.IndexBAE==4)||(DAT.A.IndexBAE==5)||(DAT.A.IndexBAE==10))&&(DAT.A.OEMmajNccad!=2)) {
                    if(!cboAUSGABECAchse.Checked)
                        cboAUSGABECAchse.Checked=true;
                }
            }
            if((DAT.A.RelaisWort&(1<<2))==(1<<2)) {
                if(cboAUSGABEIO3.Checked)
                    cboAUSGABEIO3.Checked=false;
            } else {
                if(!cboAUSGABEIO3.Checked)
                    cboAUSGABEIO3.Checked=true;
            }
            if((DAT.A.RelaisWort&(1<<3))==(1<<3)) {
                if(cboAUSGABEIO4.Checked)
                    cboAUSGABEIO4.Checked=false;
            } else {
                if(!cboAUSGABEIO4.Checked)
                    cboAUSGABEIO4.Checked=true;
            }
            if((DAT.A.RelaisWort&(1<<4))==(1<<4)) {
                if(cboAUSGABEIO5.Checked)
                    cboAUSGABEIO5.Checked=false;
            } else {
                if(!cboAUSGABEIO5.Checked)
                    cboAUSGABEIO5.Checked=true;
            }
            if((DAT.A.RelaisWort&(1<<5))==(1<<5)) {
                if(cboAUSGABEIO6.Checked)
                    cboAUSGABEIO6.Checked=false;
                // On IndexBAE 2, 7 or 12, or on OEM 2, the C-axis box follows relay 6 instead.
                if((DAT.A.IndexBAE==0x02)
                    ||(DAT.A.OEMmajNccad==2)
                    ||(DAT.A.IndexBAE==7)
                    ||(DAT.A.IndexBAE==12)) {
                    if(cboAUSGABECAchse.Checked)
                        cboAUSGABECAchse.Checked=false;
                }
            } else {
                if(!cboAUSGABEIO6.Checked)
                    cboAUSGABEIO6.Checked=true;
                if((DAT.A.IndexBAE==0x02)
                    ||(DAT.A.OEMmajNccad==2)
                    ||(DAT.A.IndexBAE==7)
                    ||(DAT.A.IndexBAE==12)) {
                    if(!cboAUSGABECAchse.Checked)
                        cboAUSGABECAchse.Checked=true;
                }
            }
            if((DAT.A.RelaisWort&(1<<6))==(1<<6)) {
                if(cboAUSGABEIO7.Checked)
                    cboAUSGABEIO7.Checked=false;
            } else {
                if(!cboAUSGABEIO7.Checked)
                    cboAUSGABEIO7.Checked=true;
            }
            if((DAT.A.RelaisWort&(1<<7))==(1<<7)) {
                if(cboAUSGABEIO8.Checked)
                    cboAUSGABEIO8.Checked=false;
            } else {
                if(!cboAUSGABEIO8.Checked)
                    cboAUSGABEIO8.Checked=true;
            }
            DAT.A.ChangedInternally=false;
            Update();
            COB_Direkteingabe.Focus();
        }

        public delegate void SetzeDoutAnzeigeCallback();//Thread;
        /// <summary>
        /// May be called from another thread. It then re-runs itself on the UI thread through
        /// Invoke, which waits until the update is done.
        /// </summary>
        public void SetzeDoutAnzeige() { //Thread;
            if(this.InvokeRequired) {
                SetzeDoutAnzeigeCallback DoutAnzeige=new SetzeDoutAnzeigeCallback(SetzeDoutAnzeige);
                this.Invoke(DoutAnzeige);
            } else {
                Int32 maske;

                DAT.A.ChangedInternally=true;
                // Only bits 0 to 6 of DoutWort and DoutWortAchsen are shown, and they are inverted
                // like the relays: a clear bit gives a checked box.
                for(Int32 k=0;k<7;k++) {
                    maske=1<<k;
                    if((DAT.A.DoutWort&maske)!=maske) {
                        cbxDoutRelais[k].Checked=true;
                    } else {
                        cbxDoutRelais[k].Checked=false;
                    }
                    if((DAT.A.DoutWortAchsen&maske)!=maske) {
                        cbxDoutAchsen[k].Checked=true;
                    } else {
                        cbxDoutAchsen[k].Checked=false;
                    }
                }
                Update();
                COB_Direkteingabe.Focus();
                DAT.A.ChangedInternally=false;
            }
        }

        void btnAUSGABEWNP_Click(Object sender,EventArgs e) {
            // Direct input is activated both before and after the Home key is handled, so it is
            // active again whatever handling Home did.
            frmMaster.myHSF.AktiviereDirekteingabe();
            frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.Home));
            frmMaster.myHSF.AktiviereDirekteingabe();
        }

        /// <summary>
        /// Turns typed text to upper case and commas to decimal points, for example "g1 x1,5"
        /// becomes "G1 X1.5". Text starting with G61 or G65, or with "M10 C0" at six or more
        /// characters, is left as typed. The length tests keep each Substring call within the text.
        /// </summary>
        void COB_Direkteingabe_TextChanged(Object sender, EventArgs e) {
            Int32 selectionStart=COB_Direkteingabe.SelectionStart;
            Int32 selectionLength=COB_Direkteingabe.SelectionLength;

            if(COB_Direkteingabe.Text.Length<3) {
                COB_Direkteingabe.Text=COB_Direkteingabe.Text.ToUpper();
                COB_Direkteingabe.Text=COB_Direkteingabe.Text.Replace(",",".");
            } else if(COB_Direkteingabe.Text.Length>2&&COB_Direkteingabe.Text.Length<6) {
                if(COB_Direkteingabe.Text.Substring(0,3)!="G61"&&COB_Direkteingabe.Text.Substring(0,3)!="G65") {
                    COB_Direkteingabe.Text=COB_Direkteingabe.Text.ToUpper();
                    COB_Direkteingabe.Text=COB_Direkteingabe.Text.Replace(",",".");
                }
            } else {
                if((COB_Direkteingabe.Text.Substring(0,3)!="G61")&&
                   (COB_Direkteingabe.Text.Substring(0,3)!="G65")&&
                   (COB_Direkteingabe.Text.Substring(0,6)!="M10 C0")) {
                    COB_Direkteingabe.Text=COB_Direkteingabe.Text.ToUpper();
                    COB_Direkteingabe.Text=COB_Direkteingabe.Text.Replace(",",".");
                }
            }
            // Setting Text moves the caret, so the selection saved at entry is restored.
            COB_Direkteingabe.Select(selectionStart,selectionLength);
        }

        void COB_Direkteingabe_KeyDown(Object sender,KeyEventArgs e) {
            // Suppressing these keys stops the combo box from stepping through its history entries
            // and replacing the typed text.
            if(e.KeyCode==Keys.Up||
                e.KeyCode==Keys.Down||
                e.KeyCode==Keys.Prior||
                e.KeyCode==Keys.Next)
                e.SuppressKeyPress=true;
        }

        void COB_Direkteingabe_KeyPress(Object sender,KeyPressEventArgs e) {
            Boolean istImCOB=false;
            Int32 Index=0;
            String CncBefehl=String.Empty;

            // Enter executes the typed text as an NC block, unless the form is jogging or in
            // command-driven coordinate mode. In command-driven mode any key pressed here sets the
            // emergency-stop flag.
            if(DAT.A.intRichtung==0&&!DAT.A.intKosyPerBefehl) {
                if(e.KeyChar=='\r') {
                    if(DAT.A.DokuMode)
                        return;
                    // Empty text, or text with a leading space, is not executed. It recalls the
                    // last command and puts the caret at its end.
                    if(COB_Direkteingabe.Text.Length!=0 && !COB_Direkteingabe.Text.StartsWith(" ")) {
                        // With the filter flag set, a command rejected by FiltereCncBefehle is
                        // reported and cleared and never executed.
                        if(DAT.A.DevFlagCncBefehlFilter) {
                            CncBefehl=COB_Direkteingabe.Text;
                            if(FiltereCncBefehle(CncBefehl)==true) {
                                DAT.A.Teach=CncBefehl;
                            } else {
                                MessageBox.Show("Unzulässiger Befehl!");
                                COB_Direkteingabe.Text=String.Empty;
                                return;
                            }
                        } else
                            DAT.A.Teach=COB_Direkteingabe.Text;
                        istImCOB=false;
                        frmMaster.myHSF.MeldungAn(1);
                        frmMaster.myNcDI.NcSatzAusfuehren(COB_Direkteingabe.Text,ref ErrorCode);
                        frmMaster.myHSF.MeldungAus();
                        switch(ErrorCode) {
                        case 1:    //NCAL_ERROR_GEOFMT
                            break;
                        case 2:   //NCAL_ERROR_SUBNTFND
                            break;
                        case 4:   //NCAL_ERROR_MATHERR
                            break;
                        }
                        // Only commands starting with G or M set TeachFlag.
                        if(DAT.A.Teach.StartsWith("G")||DAT.A.Teach.StartsWith("M"))
                            DAT.A.TeachFlag=true;
                        DAT.A.LetzterBefehl=DAT.A.Teach;
                        // FindString matches by prefix, so the command is added only when no entry
                        // starts with it. For example, "G0" is not added when "G0 X10" is already
                        // listed.
                        Index=COB_Direkteingabe.FindString(DAT.A.Teach);
                        if(Index!=-1)
                            istImCOB=true;
                        if(!istImCOB) {
                            // New commands go to the top of the list. Once there are more than
                            // HSFPosHeightDefault entries, the one at that index, the oldest, is
                            // removed.
                            COB_Direkteingabe.Items.Insert(0,DAT.A.Teach);
                            if(COB_Direkteingabe.Items.Count>HSFPosHeightDefault)
                                COB_Direkteingabe.Items.RemoveAt(HSFPosHeightDefault);
                        }
                        frmMaster.myHSF.AktiviereDirekteingabe();
                    } else {
                        COB_Direkteingabe.Text=DAT.A.LetzterBefehl;
                        COB_Direkteingabe.Select(COB_Direkteingabe.Text.Length,1);
                    }
                }
            } else if(DAT.A.intKosyPerBefehl) {
                e.Handled=true;
                DAT.A.intNothalt=true;
            }
        }

        void btnAUSGABE_Start_Click(Object sender,EventArgs e) {
            Int32 errorcode=0;

            if(DAT.A.DokuMode)
                return;
            // In manual operation with DrehFlagU set, the form releases the turning state,
            // switches all relays off and resets the tool sequence before starting.
            if(DAT.A.intHandBetrieb!=0) {
                if(DAT.A.DrehFlagU) {
                    // Drehen U freigeben
                    myOutCOM.HandleStepError(0x1b,ref errorcode);
                    // Relais zurücksetzen
                    frmMaster.myHSF.RelaisAlleAus();
                    // 255 sets every bit in these words, which the inverted displays show as all
                    // outputs off.
                    DAT.A.RelaisWort=255;
                    DAT.A.Relais7Status=0;
                    DAT.A.DoutWort=255;
                    DAT.A.DoutWortAchsen=255;

                    DAT.A.WzV_WzAbfolgeIndexAktuell=DAT.A.WzV_WzAbfolgeIndexStart;
                }
            }
            COB_Direkteingabe.Text="";
            // In manual operation the button sends Ctrl+F. Otherwise it sends the same Alt+A that
            // starts a loaded program.
            if(DAT.A.intHandBetrieb!=0)
                frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.F|Keys.Control));
            else
                frmMaster.myHSF.HandleEingabe(myKU.CreateKey(Keys.A|Keys.Alt));
            // The input text is cleared before and after the key handling, and focus goes back to
            // the box only when it can accept it.
            COB_Direkteingabe.Text="";
            if(COB_Direkteingabe.Visible&&COB_Direkteingabe.Enabled)
                COB_Direkteingabe.Focus();
            Update();
        }
    }
}
