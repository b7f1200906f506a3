using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using MISC;
using KOSY_UTILS;
using Sprache_nccad;

namespace nccad
{
	public partial class frmMaster : System.Windows.Forms.Form
	{


        /// <summary>
        /// Opens an update or product page in the default browser, chosen by OEM major and minor
        /// number, product name and language. Any combination not matched below opens nothing and
        /// shows no message.
        /// </summary>
        private void UpdateLink_Drehen()
        {
            // Language-dependent path segment, used only by the OEM major 9 branch: GB and F get
            // their own segment, and every other language keeps the first one.
            string sTitelFarbe = "x5d";
            if (DAT.A.Sprache.Equals("GB"))
            {
                sTitelFarbe = "x5e";
            }
            else if (DAT.A.Sprache.Equals("F"))
            {
                sTitelFarbe = "x5f";
            }

            // The connection is tested before any browser start, so no page is launched without a
            // reachable host.
            if (RegCodeFunctions.CheckInternetConnection("www.weldera.example"))
            {
                if (DAT.A.OEMmajNccad == 1)
                {
                    if (Application.ProductName.Equals("nccad8"))
                    {
                        // The non-short-circuit | on two bools gives the same result as ||; both
                        // comparisons are simply always evaluated.
                        if ((DAT.A.OEMminNccad == 3) | (DAT.A.OEMminNccad == 33))
                        {
                            Process.Start("http://www.weldera.example/talvalor/Update_1_3.html");
                        }
                        else if (DAT.A.OEMminNccad == 31)
                        {
                            Process.Start("http://www.weldera.example/talvalor/Update_1_31.html");
                        }
                    }
                    else if (Application.ProductName.Equals("nccad9"))
                    {
                        if ((DAT.A.OEMminNccad == 3) | (DAT.A.OEMminNccad == 33))
                        {
                            // This branch compares case-insensitively and ends in an unconditional
                            // else, so any language other than GB or F opens the German page. The
                            // branches that use plain Equals are case-sensitive and have no
                            // fallback, so an unmatched language there opens nothing.
                            if (DAT.A.Sprache.ToUpperInvariant().Equals("GB"))
                                Process.Start("http://www.weldera.example/x5d/update-nccad9turn-talvalor_eng.html");
                            else if (DAT.A.Sprache.ToUpperInvariant().Equals("F"))
                                Process.Start("http://www.weldera.example/x5d/update-nccad9turn-talvalor_fran.html");
                            else
                                Process.Start("http://www.weldera.example/x5d/update-nccad9turn-talvalor.html");
                        }
                    }
                    else if (Application.ProductName.Equals("nccad9_spaeter"))
                    {
                        if (DAT.A.OEMminNccad == 29)
                        {
                            if (DAT.A.Sprache.Equals("D"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9profi-talvalor.html");
                            }
                            else if (DAT.A.Sprache.Equals("GB"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9profi-talvalor-eng.html");
                            }
                            else if (DAT.A.Sprache.Equals("F"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9profi-talvalor-fran.html");
                            }
                        }
                    }
                }
                else if (DAT.A.OEMmajNccad == 2)
                {
                    if (Application.ProductName.Equals("nccad9"))
                    {
                        if (DAT.A.OEMminNccad == 21)
                        {
                            if (DAT.A.Sprache.Equals("D"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9basic-evtavel.html");
                            }
                            else if (DAT.A.Sprache.Equals("GB"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9basic-evtavel-eng.html");
                            }
                            else if (DAT.A.Sprache.Equals("F"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9basic-evtavel-fran.html");
                            }
                        }
                        else if (DAT.A.OEMminNccad == 29)
                        {
                            if (DAT.A.Sprache.Equals("D"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9profi-evtavel.html");
                            }
                            else if (DAT.A.Sprache.Equals("GB"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9profi-evtavel-eng.html");
                            }
                            else if (DAT.A.Sprache.Equals("F"))
                            {
                                Process.Start("http://www.weldera.example/x5d/update-nccad9profi-evtavel-fran.html");
                            }
                        }
                        else if ((DAT.A.OEMminNccad == 3) | (DAT.A.OEMminNccad == 33))
                        {
                            if (DAT.A.Sprache.ToUpperInvariant().Equals("GB"))
                                Process.Start("http://www.weldera.example/x5d/update-nccad9turn-evtavel_eng.html");
                            else if (DAT.A.Sprache.ToUpperInvariant().Equals("F"))
                                Process.Start("http://www.weldera.example/x5d/update-nccad9turn-evtavel_fran.html");
                            else
                                Process.Start("http://www.weldera.example/x5d/update-nccad9turn-evtavel.html");
                        }
                    }
                    else if (Application.ProductName.Equals("nccad8") && (DAT.A.OEMminNccad == 33))
                    {
                        if (DAT.A.Sprache.Equals("D"))
                        {
                            Process.Start("http://www.weldera.example/x5d/update-nccad8-drehen-evtavel.html");
                        }
                        else if (DAT.A.Sprache.Equals("GB"))
                        {
                            Process.Start("http://www.weldera.example/x5d/update-nccad8-turn-evtavel.html");
                        }
                        else if (DAT.A.Sprache.Equals("F"))
                        {
                            Process.Start("http://www.weldera.example/x5d/update-nccad8-tournage-evtavel.html");
                        }
                    }
                }
                else if (DAT.A.OEMmajNccad == 9 && ((DAT.A.OEMminNccad == 33) | (DAT.A.OEMminNccad == 23) | (DAT.A.OEMminNccad == 29)))
                {
                    if (Application.ProductName.Equals("nccad8"))
                    {
                        if (DAT.A.IsDrehBank)
                        {
                            if (DAT.A.Sprache.Equals("D"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad8-drehen.html");
                            }
                            else if (DAT.A.Sprache.Equals("GB"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad8-turning-1.html");
                            }
                            else if (DAT.A.Sprache.Equals("F"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad8-tournage.html");
                            }
                        }
                        else
                        {
                            if (DAT.A.Sprache.Equals("D"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad8-fraesen.html");
                            }
                            else if (DAT.A.Sprache.Equals("GB"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad8-milling-1.html");
                            }
                            else if (DAT.A.Sprache.Equals("F"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad8-fraisage.html");
                            }
                        }
                    }
                    else
                    {
                        if (DAT.A.IsDrehBank)
                        {
                            // On a lathe only minor 33 opens a page; with 23 or 29 nothing
                            // happens.
                            if ((DAT.A.OEMminNccad == 3) | (DAT.A.OEMminNccad == 33))
                            {
                                if (DAT.A.Sprache.ToUpperInvariant().Equals("GB"))
                                    Process.Start("http://weldera.example/x5e/nccad9turn.html");
                                else if (DAT.A.Sprache.ToUpperInvariant().Equals("F"))
                                    Process.Start("http://weldera.example/x5f/nccad9turn.html");
                                else
                                    Process.Start("http://weldera.example/x5d/nccad9turn.html");
                            }
                        }
                        else
                        {
                            // All three languages build the same path and differ only through
                            // sTitelFarbe; any other language opens nothing.
                            if (DAT.A.Sprache.Equals("D"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad9profi.html");
                            }
                            else if (DAT.A.Sprache.Equals("GB"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad9profi.html");
                            }
                            else if (DAT.A.Sprache.Equals("F"))
                            {
                                Process.Start("http://www.weldera.example/" + sTitelFarbe + "/nccad9profi.html");
                            }
                        }
                    }
                }
            }
            else
            {
                // The message text is German regardless of DAT.A.Sprache.
                MessageBox.Show("Für diese Funktion ist eine Internet-Verbindung erforderlich." + "\r\n" + "Es konnte keine Verbindung zu" + "\r\n" + "\t" + "www.weldera.example" + "\r\n" + "hergestellt werden.", "keine Internet-Verbindung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSearchInNC_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			MessageBox.Show("Jetzt wird das Such-Fenster angezeigt.");
		}

        /// <summary>
        /// Prepares the in-progress object at index 0 of the current file's CAD data as a new NC
        /// point. Pending edits are queried and the previous CAD function and selection are reset
        /// first, so the fields written next are not overwritten by that cleanup.
        /// </summary>
        private void btnCAD_CNCpunkt_MouseDown(System.Object eventSender, MouseEventArgs eventArgs)
		{
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            frmMaster.DialogTechnologie.InitBAE();
				
			btnCAD_NCpunkt.Checked = true;
            // Type 200 must match the value passed to ObjektdatenFelderAnzeigen_zusammen below, or
            // the wrong input fields are shown.
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 200;
			DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.SichAbstand = 0.0;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.NCcode = string.Empty;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].NCpunkt.ohnePosition = false;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Technologie.Group = 1;
			labStatus0.Text = "NC-Punkt";
			labStatus1.Text = TexteNccad.GetText("WH79");
            frmMaster.DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

			RotatePanReset();

            EingestellterFangFlagSetzen();

			DialogZeichnungsteil.Eingabehilfe_CNCpunkt();
			Bedienpanel_CAD_CAM_Tree_anpassen(true, false, true);

            ObjektdatenFelderAnzeigen_zusammen(200);

            // The active group 1 matches Technologie.Group set above and must be set before the
            // group is checked or created.
            frmMaster.Gruppe_aktiv = 1;
            GruppePruefen_Anlegen_CNCpunkt();
			// The suggested name counts existing NC points, e.g. 4 existing ones give "NC-Punkt
			// 5".
			var NamensZaehler = Zeichnungsteile_Count.CNCpunkte + 1;
			DialogNCpunkt.txtZeichnungsteilName.Text = "NC-Punkt " + NamensZaehler;
		}

		/// <summary>
		/// Fills tool slots 1 to 20 with generated values; slot 0 is left untouched, so both arrays
		/// need at least 21 entries. Slot 1 gets Size 0.6 and Length 30.15, and slot 20 gets Size
		/// 2.5 and Length 33.0. The name shows twice the Size, e.g. 1.2 for slot 1.
		/// </summary>
		private void wzKorrToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			double WzKorrWert_einfach_PRUEF = 0.5;

            for (int WzLNr = 1; WzLNr <= 20; WzLNr++)
            {
                DAT.A.ToolsPosEinfach[WzLNr].Size = WzKorrWert_einfach_PRUEF + WzLNr * 0.1;
                DAT.A.ToolsPosEinfach[WzLNr].Length = 30.0 + WzLNr * 0.15;
                DAT.A.ToolsPosEinfach[WzLNr].Name = "Fräser " + StringUtils.DoubleInString2(DAT.A.ToolsPosEinfach[WzLNr].Size * 2.0) + "mm";

                // The generated values are copied into the active tool table only while the simple
                // correction memory is active; otherwise only ToolsPosEinfach changes.
                if (DAT.A.CheckWzKorrEinf_aktiv)
                {
                    DAT.A.ToolsPos[WzLNr].Size = DAT.A.ToolsPosEinfach[WzLNr].Size;
                    DAT.A.ToolsPos[WzLNr].Length = DAT.A.ToolsPosEinfach[WzLNr].Length;
                    DAT.A.ToolsPos[WzLNr].Name = DAT.A.ToolsPosEinfach[WzLNr].Name;
                }
            }
		}

        private void wzLWizardToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StarteWzLWizard(false);
        }

        /// <summary>
        /// mitMeldung only controls whether the reference-value problems are reported; the menu
        /// entry passes false. The wizard runs only if the simple tool correction memory was active
        /// at startup.
        /// </summary>
        private void StarteWzLWizard(bool mitMeldung)
        {
            if (DAT.A.InitCheckWzKorrEinf_Merk)
            {
                // Set before the dialogs, because it is tested again after the selection dialog to
                // decide whether manual control opens.
                DAT.A.WzL_teilAutomErmittlung = true;

                //Messung einzelnes WZ
                int ProblemCode = 0;
                // ProblemCode is 1 for the reference tool length, 2 for the reference probing
                // travel and 3 for both, matching the messages below.
                DAT.A.TE_WzL_EinzelWzMessungMoeglich = TE_WzL_PruefeEinzelMessungMoeglich(out ProblemCode);

                if (mitMeldung)
                {
                    if (ProblemCode == 1)
                        MessageBox.Show("Die Länge des Referenzwerkzeugs ist nicht zulässig!");
                    if (ProblemCode == 2)
                        MessageBox.Show("Der Wert des Referenzantastwegs ist nicht zulässig!");
                    if (ProblemCode == 3)
                        MessageBox.Show("Die Länge des Referenzwerkzeugs und der Wert des Referenzantastwegs sind nicht zulässige!");
                }

                //Dialog StartNachfrage, welche Messung ausgeführt wird
                string MessageText = "";
                if (DAT.A.ATLD_OhneReferenzlaufZ)
                    MessageText = "\r\n - ohne Referenzlauf Z wärend Messprozess und ";
                else
                    MessageText = "\r\n - mit Referenzlauf Z wärend Messprozess und ";

                string MessageText2 = "";
                if (DAT.A.ATLD_OhneAusspannpos)
                    MessageText2 = "\r\n - ohne Ausspannposition für Sensorprüfung";
                else
                    MessageText2 = "\r\n - mit Ausspannposition für Sensorprüfung";

                string MessageText_All = "ATLD-Wizard wird im Modus ";
                MessageText_All = MessageText_All + MessageText + MessageText2;
                MessageText_All = MessageText_All + " ausgeführt.";
                MessageText_All = MessageText_All + "\r\n" + "\r\n" + "Sind Sie sicher, daß:";
                MessageText_All = MessageText_All + "\r\n" + " - die Startposition der WzL-Messung korrekt eingelernt wurde?";
                MessageText_All = MessageText_All + "\r\n" + " - die Startposition der WzL-Messung in Z so eingelernt wurde,\r\n   daß das längeste zu vermessende Werkzeug\r\n   über dem Sensor steht?";

                var Antwort = MessageBox.Show(MessageText_All, "ATLD", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                // Single-tool selection is offered only when both reference values passed the
                // check. Manual control opens only if both flags are still set after that dialog.
                if (Antwort == DialogResult.Yes)
                {
                    if (DAT.A.TE_WzL_EinzelWzMessungMoeglich)
                    {
                        frmTaE_WzLAuswahl WzLAuswahl = new frmTaE_WzLAuswahl();
                        WzLAuswahl.ShowDialog();
                    }

                    if (DAT.A.WzL_teilAutomErmittlung && DAT.A.CheckWzKorrEinf_aktiv)
                    {
                        HandsteuerungOeffnen();
                    }
                }
                else if (Antwort == DialogResult.No)
                {
                    // Returning here has the same effect as falling through; no other answer is
                    // possible with YesNo buttons.
                    return;
                }
            }
            else
            {
                string LongMessage = "nccad9 wurde nicht mit aktiven \"Wz-Korrekturspeicher einfach\" gestartet." + "\r\n";
                LongMessage = LongMessage + "\r\n" + "Wählen sie in den Parametereinstellungen";
                LongMessage = LongMessage + " " + "\r\n" + "den Wz-Korrekturspeicher-Typ einfach ";
                LongMessage = LongMessage + "\r\n" + "und starten sie nccad9 neu.";
                MessageBox.Show(LongMessage, "ACHTUNG", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

		/// <summary>
		/// Each invalid reference value adds its own bit, so the codes combine: both values at zero
		/// or below give 3. The result is true only when ProblemCode stays 0, and zero counts as
		/// invalid.
		/// </summary>
		private bool TE_WzL_PruefeEinzelMessungMoeglich(out int ProblemCode)
		{
			bool TE_WzL_PruefeEinzelMessungMoeglich = default;
			ProblemCode = 0;
			TE_WzL_PruefeEinzelMessungMoeglich = false;
			if (DAT.A.TE_WzL_RefWerkzeugsLaenge <= 0.0)
				ProblemCode += 1;
			if (DAT.A.TE_WzL_ReferenzAntastZWert <= 0.0)
				ProblemCode += 2;
			if (ProblemCode == 0)
				TE_WzL_PruefeEinzelMessungMoeglich = true;
			return TE_WzL_PruefeEinzelMessungMoeglich;
		}

		private void wNPTabelleÖffnenToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            try
            {
                // Opened non-modally; any exception from creating or showing the form is reported
                // only as its message text.
                frmWerkstück_NullpunktTabelle frmTabelle = new frmWerkstück_NullpunktTabelle();
                frmTabelle.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Bogen-Text
        private void btnCADGravurtextBogen_MouseDown(System.Object eventSender, MouseEventArgs eventArgs)
		{
			// Without the development flag the button does nothing.
			if (DAT.A.DevFlagGravurtextAmBogen)
				GravurtextAmBogen_Do();
		}

		/// <summary>
		/// Prepares index 0 as a new arc text (type 10). The type must match the 10 passed to
		/// ObjektdatenFelderAnzeigen_zusammen, and only the GravurTextBogen text is cleared.
		/// </summary>
		private void GravurtextAmBogen_Do()
		{
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            frmMaster.DialogTechnologie.InitBAE();
				
			btnCADGravurtextBogen.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 10;
			DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurTextBogen.Text = "";
			labStatus0.Text = TexteNccad.GetText(1469);
			labStatus1.Text = TexteNccad.GetText("WH57");
            frmMaster.DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

			RotatePanReset();

            EingestellterFangFlagSetzen();
            // Reset to 0 for every newly started text object.
            DAT.A.TextEditMode = 0;

            DialogZeichnungsteil.Eingabehilfe_GravurtextAmBogen();

			Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
			ObjektdatenFelderAnzeigen_zusammen(10);
			GruppePruefen_Anlegen();

			var NamensZaehler = Zeichnungsteile_Count.GravurenBogen + 1;
			 DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1469) + " " + NamensZaehler;
			 DialogfeldTechnologie_NameAendern();
		}

        private void btnCADGravurtextBogenMaxEz_MouseDown(System.Object eventSender, MouseEventArgs eventArgs)
        {
            if (DAT.A.DevFlagGravurtextAmBogen)
                GravurtextBogenMaxEz_Do();
        }

        /// <summary>
        /// Type 11 variant: it clears GravurText rather than GravurTextBogen, but shares the arc
        /// input help and the GravurenBogen name counter with type 10.
        /// </summary>
        private void GravurtextBogenMaxEz_Do()
        {
            Abfrage_Bearbeitung_sichern();
            CADFunktionenZuruecksetzen();
            SelektierteObjekte_zuruecksetzen();
            frmMaster.DialogTechnologie.InitBAE();

            btnCADGravurtextBogenMaxEz.Checked = true;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].Typ = 11;
            DAT.A.CAD_Daten[DAT.A.FileNr][0].GravurText.Text = "";
            labStatus0.Text = TexteNccad.GetText(1477);
            labStatus1.Text = TexteNccad.GetText("WH57");
            frmMaster.DialogTechnologie.Technologie_Datenfelder_zuruecksetzen();

            RotatePanReset();

            EingestellterFangFlagSetzen();
            DAT.A.TextEditMode = 0;

            DialogZeichnungsteil.Eingabehilfe_GravurtextAmBogen();

            Bedienpanel_CAD_CAM_Tree_anpassen(true, true, true);
            ObjektdatenFelderAnzeigen_zusammen(11);
            GruppePruefen_Anlegen();

            // The same counter as for type 10, so both variants number from one shared sequence.
            var NamensZaehler = Zeichnungsteile_Count.GravurenBogen + 1;
            DialogZeichnungsteil.txtZeichnungsteilName.Text = TexteNccad.GetText(1477) + " " + NamensZaehler;
            DialogfeldTechnologie_NameAendern();
        }

		private void kreisbogeninterpolationToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			frmKrBgnInterpol frmKrBgnInterpolDlg = new frmKrBgnInterpol();
			frmKrBgnInterpolDlg.ShowDialog();
		}

        /// <summary>
        /// Chooses the confirmation text by version. A portable version started with StartupVersion
        /// 2 offers relocation or a copy, depending on the flags, and otherwise gets an empty text.
        /// Every other case offers the transformation into the portable version.
        /// </summary>
        private void Umzugshelfer_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string Versionsname = DAT.A.VersNameSuffix;

            string MessageText = "Transformation nccad9 aus " + Versionsname + "-Version in Lokale-Version";
            MessageText = MessageText + "\r\n" + "\r\n" + "Zum Übertragen aller Daten sind Administratorrechte erforderlich.";
            MessageText = MessageText + "\r\n" + "\r\n" + "                Transformation nccad9 ausführen?";

            string MessageText2 = "Kopie von nccad9_" + Versionsname + " ins ausgewählte Verzeichnis ausführen?";

            string MessageText_All2 = "Transformation nccad9 aus Lokale-Version in ";
            MessageText_All2 = MessageText_All2 + Versionsname + "-Version";
            MessageText_All2 = MessageText_All2 + "\r\n" + "\r\n" + "Die nccad9_" + Versionsname + " Version benötigt mindestens 1 Gigabyte Speicherplatz.";
            MessageText_All2 = MessageText_All2 + "\r\n" + "\r\n" + "                Transformation nccad9 ausführen?";

            string MessageText_All = "";
            if ((DAT.A.DevFlagPortableVersion) && (DAT.A.CustSet.StartupVersion == 2))
            {
                if (DAT.A.DevFlagUmzugshelfer)
                    MessageText_All = MessageText;
                else if (DAT.A.DevFlagCopyPortable)
                    MessageText_All = MessageText2;
                else
                    MessageText_All = "";
            }
            else
            {
                MessageText_All = MessageText_All2;
            }

            // The dialog is shown even when MessageText_All is empty, and Yes opens the non-modal
            // helper form in every case.
            System.Windows.Forms.DialogResult Antwort = MessageBox.Show(MessageText_All, "Umzugshelfer", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            frmUmzugshelfer frmUmzugshelfer;

            //Fragen, ob programm umziehen kann
            if (Antwort == DialogResult.Yes)
            {
                frmUmzugshelfer = new frmUmzugshelfer();
                frmUmzugshelfer.Show();
            }
        }

        //--= Fräser Maßstab =--
        private void fraesMasstabToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (DAT.A.DevFlagScaleDrawing)
            {
                frmFraesMassstab File = new frmFraesMassstab();
                File.Show();
            }
        }
        //--= Ende Fräser =--

        private void frmMaster_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Hidden on every paint while StealthMode is set, so the form does not stay visible
            // once it is drawn.
            if (DAT.A.CustSet.StealthMode)
            {
                this.Visible = false;
                this.Hide();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call comes first so that Paint event handlers still run before the form is
            // hidden.
            base.OnPaint(e);
            if (DAT.A.CustSet.StealthMode)
            {
                this.Visible = false;
                this.Hide();
            }
        }

        public void MarkCheckedItems()
        {
        }

        /// <summary>
        /// CAD_Neu returning false aborts before any tab or file data is touched.
        /// </summary>
        private void btnSTARTNeuCAD2D_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			bool testWert = CAD_Neu(true);
			if (testWert == false)
				return;

			if (DAT.A.FileNrCount > 0)
			{
				DAT.A.File_Data[DAT.A.FileNr].Betriebsmode = 17;
                tabctrlFiles.TabPages.Add("CAD 2D");
                // FileNr is 1-based and tab indices are 0-based, so file n uses tab n-1. This
                // holds only while tabs are added in file order.
                tabctrlFiles.SelectedIndex = DAT.A.FileNr - 1;
                pnlCAD2D.Parent = tabctrlFiles.TabPages[DAT.A.FileNr - 1];
                pnlCAD2D.Dock = DockStyle.Fill;

				frmMaster.DialogTechnologie.Werkzeuge_einlesen_in_Auswahlbox();

				DAT.A.File_Data[DAT.A.FileNr].FlagSpeichern_Neu = 1;
				DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
				// Indices 0, 1 and 2 of OPGL_ColorZeichenpapier are taken as R, G and B.
				DAT.A.Paper_Data[DAT.A.FileNr].Papierfarbe.R = DAT.A.OPGL_ColorZeichenpapier[0];
				DAT.A.Paper_Data[DAT.A.FileNr].Papierfarbe.G = DAT.A.OPGL_ColorZeichenpapier[1];
				DAT.A.Paper_Data[DAT.A.FileNr].Papierfarbe.B = DAT.A.OPGL_ColorZeichenpapier[2];
				DAT.A.File_Data[DAT.A.FileNr].NEbene = false;

				KeineFunktionAktiv_Einstellen();
            }
        }

		private void SetzeNullpunkt()
		{
			//Zeichnen des Nullpunkt
			Pen mPen = new Pen(Color.White);
			// A 10 px circle centered on the origin, with axes 1500 px long in each direction.
			g.DrawEllipse(mPen, -5, -5, 10, 10);
			g.DrawLine(mPen, 0, -1500, 0, 1500);
			g.DrawLine(mPen, -1500, 0, 1500, 0);
		}
		private void ZeichneRechteck()
		{
			Rectangle[] Rechtecke = new Rectangle[2] { new Rectangle(0, 0, 100, 100), new Rectangle(50, 50, 200, 120) };
			g.FillRectangles(new SolidBrush(Color.Green), Rechtecke);
		}
		private void ZeichneText()
		{
			g.DrawString("KOSY-Test", new Font("Arial", 42), new SolidBrush(Color.LightSkyBlue), 20, -20);
		}

		/// <summary>
		/// Width - (Width - 50) is always 50, so the origin sits 50 px from the left and 50 px
		/// above the bottom; an 800x600 panel gives (50, 550). Y still grows downward.
		/// </summary>
		private void SetzeTranslation()
		{
			//Setzen des 0-Punktes
			g.TranslateTransform(pnlCAD2D.Width - (pnlCAD2D.Width - 50), pnlCAD2D.Height - 50);
		}

		/// <summary>
		/// g is the Graphics of this paint event and is valid only during it. The translation must
		/// be set before the drawing helpers, which all draw relative to the moved origin.
		/// </summary>
		private void pnlCAD2D_Paint(object sender, PaintEventArgs e)
		{
			pnlCAD2D.BackColor = Color.LightGray;
			//Graphics-Object erstes Panel
			g = e.Graphics;
			SetzeTranslation();
			SetzeNullpunkt();
			ZeichneRechteck();
			ZeichneText();
		}

		private void pnlCAD2D_MouseMove(object sender, MouseEventArgs e)
		{
		}

    }//Class
}
