/*
 * Implements the CAD view's snap and cursor handling and several toolbar, menu and web-link
 * actions of the main form. FangFlag holds the active snap bits (1 grid, 2 construction point, 4
 * search, 8 set when no function is active), and EingestellterFangFlag keeps the user's chosen
 * setting that FangFlag is reset from. SetCursorFlag turns FangFlag and the snap-distance buttons
 * into MouseCursorFlag bits, and SetMouseCursor turns those bits into a cursor, so they must run
 * in that order. A timer tick uses FangDistanz, which is scaled from pixels to drawing units by
 * FangdistanzPixelInMilimeter, to warp the mouse onto snapped positions or picked objects.
 */
namespace nccad
{
	using System;
	using System.Drawing;		
	using System.Windows.Forms;


	public partial class frmMaster : Form
	{
		/// <summary>
		/// Opens an update web page chosen from OEMmajNccad, OEMminNccad, the product name and the
		/// language. Any combination not matched below opens nothing and shows no message.
		/// </summary>
		private void UpdateLink()
		{
			// Lathe setups are handled entirely by UpdateLink_Drehen, so everything below runs
			// only for the other machine type.
			if (DAT.A.IsDrehBank) { UpdateLink_Drehen(); return; }

			// Path segment picked by language; any language other than GB or F keeps the first
			// value. It is used only in the OEMmajNccad == 9 branch.
			string ProxWebpage = "x5d";
			if (DAT.A.Sprache.Equals("GB")) { ProxWebpage = "x5e"; }
			else if (DAT.A.Sprache.Equals("F")) { ProxWebpage = "x5f"; }

			if (MISC.RegCodeFunctions.CheckInternetConnection()) {
				if (DAT.A.OEMmajNccad == 1) {
					if (Application.ProductName.Equals("nccad8")) {
						if (DAT.A.OEMminNccad == 2 || DAT.A.OEMminNccad == 23) { System.Diagnostics.Process.Start("http://www.vendor.example/oem1/Update_1_2.html"); }
						else if (DAT.A.OEMminNccad == 21) { System.Diagnostics.Process.Start("http://www.vendor.example/oem1/Update_1_21.html"); }
						else if (DAT.A.OEMminNccad == 3 || DAT.A.OEMminNccad == 33) { System.Diagnostics.Process.Start("http://www.vendor.example/oem1/Update_1_3.html"); }
						else if (DAT.A.OEMminNccad == 31) { System.Diagnostics.Process.Start("http://www.vendor.example/oem1/Update_1_31.html"); }
					} else if (Application.ProductName.Equals("nccad9")) {
						// Version 2 or lower takes the Basic pages, anything higher the
						// Professional pages.
						if (DAT.A.NCCADVERSION <= 2) {
							//Basic
							if (DAT.A.Sprache.Equals("D")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9-basic-oem1.html"); }
							else if (DAT.A.Sprache.Equals("GB")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad-9basic-oem1-eng.html"); }
							else if (DAT.A.Sprache.Equals("F")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad-9basic-oem1-fran.html"); }
						} else {
							//Professional
							if (DAT.A.Sprache.Equals("D")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9a-oem1.html"); }
							else if (DAT.A.Sprache.Equals("GB")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9a-oem1-eng.html"); }
							else if (DAT.A.Sprache.Equals("F")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9a-oem1-fran.html"); }
						}
					}
				} else if (DAT.A.OEMmajNccad == 9 && (DAT.A.OEMminNccad == 33 || DAT.A.OEMminNccad == 23 || DAT.A.OEMminNccad == 29)) {
					if (Application.ProductName.Equals("nccad8")) {
						if (DAT.A.IsDrehBank) {
							if (DAT.A.Sprache.Equals("D")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad8-drehen.html");
							} else if (DAT.A.Sprache.Equals("GB")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad8-turning-1.html");
							} else if (DAT.A.Sprache.Equals("F")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad8-tournage.html");
							}
						} else {
							if (DAT.A.Sprache.Equals("D")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad8-fraesen.html");
							} else if (DAT.A.Sprache.Equals("GB")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad8-milling-1.html");
							} else if (DAT.A.Sprache.Equals("F")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad8-fraisage.html");
							}
						}
					} else {
						if (DAT.A.IsDrehBank) {
							if (DAT.A.Sprache.Equals("D")) {
							} else if (DAT.A.Sprache.Equals("GB")) {
							} else if (DAT.A.Sprache.Equals("F")) {
							}
						} else {
							if (DAT.A.Sprache.Equals("D")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad9a.html");
							} else if (DAT.A.Sprache.Equals("GB")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad9a.html");
							} else if (DAT.A.Sprache.Equals("F")) {
								System.Diagnostics.Process.Start("http://www.vendor.example/" + ProxWebpage + "/nccad9a.html");
							}
						}
					}
				} else if (DAT.A.OEMmajNccad == 2) {
					if (Application.ProductName.Equals("nccad9")) {
						if (DAT.A.OEMminNccad == 21) {
							//Basic
							if (DAT.A.Sprache.Equals("D")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9basic-oem2.html"); }
							else if (DAT.A.Sprache.Equals("GB")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9basic-oem2-eng.html"); }
							else if (DAT.A.Sprache.Equals("F")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9basic-oem2-fran.html"); }
						} else if (DAT.A.OEMminNccad == 29) {
							//Professional
							if (DAT.A.Sprache.Equals("D")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9a-oem2.html"); }
							else if (DAT.A.Sprache.Equals("GB")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9a-oem2-eng.html"); }
							else if (DAT.A.Sprache.Equals("F")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad9a-oem2-fran.html"); }
						}
					} else if (Application.ProductName.Equals("nccad8")) {
						if (DAT.A.OEMminNccad == 33) {
							if (DAT.A.Sprache.Equals("D")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad8-drehen-oem2.html"); }
							else if (DAT.A.Sprache.Equals("GB")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad8-turn-oem2.html"); }
							else if (DAT.A.Sprache.Equals("F")) { System.Diagnostics.Process.Start("http://www.vendor.example/x5d/update-nccad8-tournage-oem2.html"); }
						}
					}
				}
			} else {
				// Offline case: an information box tells the user that the function needs an
				// internet connection and none was found.
				MessageBox.Show("Für diese Funktion ist eine Internet-Verbindung erforderlich.\r\n" + "Es wurde keine Verbindung gefunden.", "keine Internet-Verbindung", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Static, so it can be called without a form instance; opens the registration page for
		/// language D, GB or F and does nothing for other languages.
		/// </summary>
		internal static void RegistrationLink()
		{
			if (MISC.RegCodeFunctions.CheckInternetConnection()) {
				try {
					if (DAT.A.Sprache.Equals("D")) System.Diagnostics.Process.Start("http://www.vendor.example/x5d/registrieren.html");
					else if (DAT.A.Sprache.Equals("GB")) System.Diagnostics.Process.Start("http://www.vendor.example/x5e/registrate.html");
					else if (DAT.A.Sprache.Equals("F")) System.Diagnostics.Process.Start("http://www.vendor.example/x5f/enregistrer.html");
				} catch (Exception exp) {
					// A failure to start the browser is shown only when EwigUpdate or Develop is
					// set; otherwise it is swallowed silently.
					if (DAT.A.EwigUpdate || DAT.A.Develop) MessageBox.Show(exp.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} else {
				MessageBox.Show("Für diese Funktion ist eine Internet-Verbindung erforderlich.\r\n" + "Es wurde keine Verbindung gefunden.", "keine Internet-Verbindung", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Timer handler that keeps the mouse pointer on the snapped position. It does nothing
		/// outside the CAD tab or in Betriebsmode 11 or 16, the same guard MouseTimerStarten uses.
		/// </summary>
		private void tmrMouseFang_Tick(object sender, System.EventArgs e)
		{
			STRUDAT.Strukturen.PUNKT P = new STRUDAT.Strukturen.PUNKT();

			if (tabctrlProzesskette.SelectedTab == tabpageCAD)
			{
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16)
				{
					// Grid snap alone (bit 1 set, construction-point bit 2 clear) always
					// repositions the pointer.
					if ((FangFlag & 1) == 1 && (FangFlag & 2) == 0)
					{
						MouseCursorPos();
					}

					// While rotate, pan or zoom is active or a mouse box is being drawn, no
					// snapping is done, so the pointer is not moved during view navigation.
					if (!SB_OPGL_Rotate.Checked && !SB_OPGL_Pan.Checked && !SB_OPGL_Zoom.Checked && !OPGL_MouseBoxP1)
					{
						if (tabctrlProzesskette.SelectedTab == tabpageCAD)
						{
							if ((FangFlag & 2) == 2)
							{
								// With nothing marked yet, a drawing tool only snaps when
								// Marked_Objects[0] already lies between 0 and CAD_Daten_Count,
								// inclusive.
								if (!CADValTemp.MarkiertReady)
								{
									if (btnCADKnotenwerkzeug.Checked || btnCADGerade.Checked || btnCADRechteck2P.Checked || 
										btnCADKreis.Checked || btnCADBogen.Checked || btnCADPolygon.Checked || btnCADPunkt.Checked || btnCADPunkteListe.Checked || btnCADLangloch.Checked || 
										btnCADGravurtextmaxez.Checked || btnCADGravurtextBogen.Checked || btnCADGravurtextmaxmz.Checked || btnCADGravurtext.Checked || btnCADGravurtextBogenMaxEz.Checked || 
										btnCAD_NCpunkt.Checked || btnCADGewindeAussen.Checked || btnCADGewindeInnen.Checked || btnCADAbstechen.Checked || btnTrimmen.Checked || btnVerlaengern.Checked || 
										btnTrimmenVerlaengern.Checked || btnTrimmen2Zeichnungsteile.Checked || btnVerlaengern2Zeichnungsteile.Checked || btnCADBemassungHorizontal.Checked || 
										btnCADBemassungVertikal.Checked || btnCADBemassungSchraeg.Checked || btnCADBemassungRadius.Checked || btnCADAusspannposition.Checked || btnCADBezugspunkt.Checked || 
										btnCADVerduennen.Checked || btnCADGewinde.Checked || btnCADBemassungWinkel.Checked || btnCADTangente.Checked || 
										btnCadBeschriftugMaxEz.Checked || btnCADBeschriftungMaxMz.Checked || btnKurveInterpolation.Checked || btnKurveApproximation.Checked || btnCADEllipse.Checked)
									{
										if (DAT.A.Marked_Objects[0] >= 0 && DAT.A.Marked_Objects[0] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) MouseCursorPos();
									}
								}
								else
								{
									// With a marking ready, edit tools and Konvertierung 1 or 2
									// look up the object under the mouse on each tick.
									if (  btnSpiegelnHorizKopie.Checked || btnSpiegelnHoriz.Checked || btnSpiegelnVerti.Checked || btnSpiegelnVertiKopie.Checked ||
											btnCADRotieren.Checked || btnCADVerschieben.Checked || btnCADKopieren.Checked || btnCADKnotenwerkzeug.Checked ||
											btnCADSkalieren.Checked || btnTrimmen.Checked || btnVerlaengern.Checked ||
											btnKreisfoermigAnordnen.Checked || btnCADSymbolSpeichern.Checked || Konvertierung == 1 || Konvertierung == 2 || 
											btnCADKonturVerfolgen.Checked || btnCADVerduennen.Checked)
									{
										// Objekt_fangen searches within FangDistanz of the mouse
										// position and its result overwrites the first marked
										// object; P receives a point from the search that is not
										// used further here.
										DAT.A.Marked_Objects[0] = Objekt_fangen(MouseData.Pos_X, MouseData.Pos_Y, FangDistanz, 0, ref P);
										// Unlike the drawing-tool branch, an index of 0 does not
										// reposition here; only 1 through CAD_Daten_Count do.
										if (DAT.A.Marked_Objects[0] > 0 && DAT.A.Marked_Objects[0] <= DAT.A.File_Data[DAT.A.FileNr].CAD_Daten_Count) MouseCursorPos();
									}
								}
							}
						}						
					}
				}
			}
		}

		/// <summary>
		/// Starts the snap timer under the same conditions that tmrMouseFang_Tick checks, so the
		/// timer is never started where its tick would do nothing.
		/// </summary>
		private void MouseTimerStarten()
		{
			if (tabctrlProzesskette.SelectedTab == tabpageCAD)
			{
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16) {
					//Timer starten
					tmrMouseFang.Enabled = true;
					tmrMouseFang.Start();
				}
			}
		}

		/// <summary>
		/// Picks a cursor from MouseCursorFlag by testing bits in a fixed order, so the first bit
		/// tested wins when several are set. For example, with MouseCursorFlag == 0x10 the bits 1,
		/// 2, 4 and 8 fail and the medium search cursor is loaded.
		/// </summary>
		private void SetMouseCursor()
		{
			if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16) {
				if ((MouseCursorFlag & 1) == 1) {
					// Cursors are loaded from resources embedded in the assembly, named relative
					// to the form type's namespace.
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.SuchZTeilKlein_HotSpot16x16_blk.cur");
				} else if ((MouseCursorFlag & 2) == 2) {
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.SuchZTeilMittel_HotSpot16x16_blk.cur");
				} else if ((MouseCursorFlag & 4) == 4) {
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.SuchZTeilGross_HotSpot16x16_blk.cur");
				} else if ((MouseCursorFlag & 8) == 8) {
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.SuchKlein_HotSpot16x16_blk.cur");
				} else if ((MouseCursorFlag & 16) == 16) {
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.SuchMittel_HotSpot16x16_blk.cur");
				} else if ((MouseCursorFlag & Konstruktionspunktsuchen_gross) == Konstruktionspunktsuchen_gross) {
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.SuchGross_HotSpot16x16_blk.cur");
				} else if ((MouseCursorFlag & Kreuz) == Kreuz) {
					this.Cursor = new Cursor(this.GetType(), "Resources.Cursor.Kreuz_HotSpot15x15_Mitte.cur");
				} else {
					// No matching bit: the form's custom cursor is removed.
					this.Cursor = null;
				}
			}
		}

		/// <summary>
		/// Rebuilds the low cursor bits from FangFlag and the snap-distance buttons, and must run
		/// before SetMouseCursor.
		/// </summary>
		private void SetCursorFlag()
		{
			// -128 is ~127, so this clears the low seven bits and keeps any higher ones.
			MouseCursorFlag &= -128;
			// Construction-point snap maps small, medium and large to 0x8, 0x10 and
			// Konstruktionspunktsuchen_gross.
			if ((FangFlag & 2) == 2) {
				if (btnCADFangdistanz_klein.Checked) {
					MouseCursorFlag |= 0x8;
				} else if (btnCADFangdistanz_mittel.Checked) {
					MouseCursorFlag |= 0x10;
				} else if (btnCADFangdistanz_gross.Checked) {
					MouseCursorFlag |= Konstruktionspunktsuchen_gross;
				}
			} else if ((FangFlag & 4) == 4) {
				if (btnCADFangdistanz_klein.Checked) {
					MouseCursorFlag |= 0x1;
				} else if (btnCADFangdistanz_mittel.Checked) {
					MouseCursorFlag |= 0x2;
				} else if (btnCADFangdistanz_gross.Checked) {
					MouseCursorFlag |= 0x4;
				}
			} else if ((FangFlag & 2) == 0 && (FangFlag & 8) == 0) {
				MouseCursorFlag |= Kreuz;
			}
		}

		/// <summary>
		/// Moves the real screen cursor to the panel position that OPGL_MouseFeedBack_2 derives
		/// from the stored mouse position.
		/// </summary>
		private void MouseCursorPos()
		{
			double X = 0;
			double Y = 0;
			MouseData.Pos_X_Last = MouseData.Pos_X;
			MouseData.Pos_Y_Last = MouseData.Pos_Y;
			OPGL_MouseFeedBack_2(MouseData.Pos_X, MouseData.Pos_Y, ref X, ref Y);
			Point ScreenPoint = new Point(0, 0);
			// Screen coordinates of the panel's top-left corner, used as the origin for the warp.
			Point MasterOriginScreen = OpenGLPanel.PointToScreen(ScreenPoint);

			ScreenPoint = System.Windows.Forms.Cursor.Position;
			// The warp runs only when the user has moved the mouse since the last call. Because
			// the position is recorded again afterwards, the pointer is not pulled back on every
			// tick while it is still.
			if (lastMouseScreenPosition != ScreenPoint) {
				// Y is flipped because it counts from the bottom of the panel while screen Y grows
				// downward. Example: origin (100, 50), height 600, X = 200, Y = 150 gives the
				// screen point (300, 500).
				Cursor.Position = new Point((int)(MasterOriginScreen.X + X), (int)(OpenGLPanel.Height - Y + MasterOriginScreen.Y));
				OpenGLPanel.Refresh();
			}
			lastMouseScreenPosition = Cursor.Position;
		}

		/// <summary>
		/// Reapplies the user's snap setting, then the cursor bits derived from it, then the cursor
		/// itself; this order matters because each step reads what the previous one wrote.
		/// </summary>
		public void EingestellterMauszeigerSetzen()
		{
			EingestellterFangFlagSetzen();
			SetCursorFlag();
			SetMouseCursor();
		}

		public void EingestellterFangFlagSetzen()
		{
			// -9 is ~8, so bit 8 is cleared from the stored setting before it becomes the active
			// FangFlag.
			EingestellterFangFlag &= -9;
			FangFlag = EingestellterFangFlag;
			if ((FangFlag & 2) == 2) {
				btnCADKonstruktionspunktFangen.Checked = true;
				// Construction-point snap excludes grid snap, but only in FangFlag; the stored
				// setting keeps bit 1.
				FangFlag &= -2;
				btnCADGitterFangen.Checked = false;

				OpenGLPanel.Refresh();
			} else {
				if ((FangFlag & 1) == 1) {
					btnCADGitterFangen.Checked = true; //<=Wird nicht wieder entmarkiert!
				}
			}
		}

		/// <summary>
		/// Switches the CAD view into object search: both snap buttons are cleared and the search
		/// cursor matching the snap distance is shown.
		/// </summary>
		public void SuchCursorSetzen()
		{
			if (tabctrlProzesskette.SelectedTab == tabpageCAD)
			{
				if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 11 && DAT.A.File_Data[DAT.A.FileNr].Betriebsmode != 16) {
					// -12 is ~11, which clears bits 1, 2 and 8 before bit 4 is set. Example:
					// FangFlag 9 becomes 0, then 4.
					FangFlag &= -12;
					FangFlag |= 4;
					btnCADKonstruktionspunktFangen.Checked = false;
					btnCADGitterFangen.Checked = false;
					SetCursorFlag();
					SetMouseCursor();
				}
			}
		}

		/// <summary>
		/// Arms the circular-arrangement tool. The parameter dialog is modal, and after it closes
		/// the search cursor is set so that objects can be picked; the timer tick then handles
		/// picking because this button's Checked state is in its edit-tool list.
		/// </summary>
		private void btnKreisfoermigAnordnen_MouseDown(object sender, MouseEventArgs e)
		{
			frmKreisPara KreisPara = new frmKreisPara();
			Abfrage_Bearbeitung_sichern();
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnKreisfoermigAnordnen.Checked = true;
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1165);
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3171);						
			KreisPara.ShowDialog();
			SuchCursorSetzen();
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3150);
		}

		/// <summary>
		/// Initial snap state: the grid bit is added to the stored setting and copied into
		/// FangFlag.
		/// </summary>
		private void InitFangFlag()
		{
			//Initstellung Fang
			EingestellterFangFlag = EingestellterFangFlag | 1;
			FangFlag = EingestellterFangFlag;
			btnCADGitterFangen.Checked = true;
		}

		/// <summary>
		/// Turns on construction-point snap in FangFlag only (bit 2 set, bit 1 cleared), so a later
		/// EingestellterFangFlagSetzen restores the stored setting.
		/// </summary>
		private void KonstruktionsfangSetzen()
		{
			FangFlag = FangFlag | 2;
			FangFlag = FangFlag & -2;
			btnCADKonstruktionspunktFangen.Checked = true;
			btnCADGitterFangen.Checked = false;
		}

		/// <summary>
		/// Idle state with no CAD function armed. The stored setting becomes (old &amp; ~7) | 9;
		/// for example, 6 gives 0, then 8, then 9.
		/// </summary>
		private void KeineFunktionAktiv_Einstellen()
		{
			//Zeichnungsteilfang setzen
			EingestellterFangFlag = EingestellterFangFlag & -8;
			EingestellterFangFlag = EingestellterFangFlag | 8;
			EingestellterFangFlag |= 1;
			btnCADKonstruktionspunktFangen.Checked = false;
			FangFlag = EingestellterFangFlag;
			btnCADZeichnungsteilEditieren.Checked = false;
			btnCADGitterFangen.Checked = true;
			// The snap distance is recomputed before the cursor is updated, from the current view
			// matrices.
			Fangdistanz_Setzen();

			SetCursorFlag();
			SetMouseCursor();

			labStatus0.Text = Sprache_nccad.TexteNccad.GetText("WH65");
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3147);
			labStatusAnweisung.Text = "";
		}

		/// <summary>
		/// Returns the drawing-unit width of one screen pixel. It unprojects two viewport corner
		/// points at depth 0.5 and divides their X distance by v[2] - v[0]. Example: if X spans 200
		/// units over 800 pixels, the result is 0.25.
		/// </summary>
		public double FangdistanzPixelInMilimeter()
		{
			double X_1;
			double Y_1;
			double Z_1;
			double X_2;
			double Y_2;
			double Z_2;
			double AbstandXPixel;
			double FangDist;

			double[] wx = new double[1];
			double[] wy = new double[1];
			double[] wz = new double[1];
			OpenGLPanel.OpenGL.MakeCurrent();
			// Push and pop bracket the matrix queries so the current matrix is restored
			// afterwards.
			OpenGLSharp.SceneGraph.OpenGL.glPushMatrix();
			double[] projection = new double[16];
			double[] modelview = new double[16];
			int[] v = new int[4];
			double[] objX = new double[1];
			double[] objY = new double[1];
			double[] objZ = new double[1];

			OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW_MATRIX, modelview);
			OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION_MATRIX, projection);
			OpenGLSharp.SceneGraph.OpenGL.glGetIntegerv(OpenGLSharp.SceneGraph.OpenGL.GL_VIEWPORT, v);
			OpenGLSharp.SceneGraph.OpenGL.gluUnProject(v[0], v[1], 0.5d, modelview, projection, v, objX, objY, objZ);

			// The OPGL_Verschieben offsets are subtracted from both points, so they cancel in the
			// difference used below.
			X_1 = objX[0] - OPGL_Verschieben_X;
			Y_1 = objY[0] - OPGL_Verschieben_Y;
			Z_1 = objZ[0] - OPGL_Verschieben_Z;

			OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_MODELVIEW_MATRIX, modelview);
			OpenGLSharp.SceneGraph.OpenGL.glGetDoublev(OpenGLSharp.SceneGraph.OpenGL.GL_PROJECTION_MATRIX, projection);
			OpenGLSharp.SceneGraph.OpenGL.glGetIntegerv(OpenGLSharp.SceneGraph.OpenGL.GL_VIEWPORT, v);
			OpenGLSharp.SceneGraph.OpenGL.gluUnProject(v[2], v[3], 0.5, modelview, projection, v, wx, wy, wz);
			OpenGLSharp.SceneGraph.OpenGL.glPopMatrix();

			X_2 = wx[0] - OPGL_Verschieben_X;
			Y_2 = wy[0] - OPGL_Verschieben_Y;
			Z_2 = wz[0] - OPGL_Verschieben_Z;

			AbstandXPixel = (X_2 - X_1) / (v[2] - v[0]);

			FangDist = AbstandXPixel;
			return FangDist;
		}

		/// <summary>
		/// Sets FangDistanz to 2.5, 4.5 or 12 pixels converted into drawing units. Example: at 0.25
		/// units per pixel, small gives 0.625. If no distance button is checked, FangDistanz keeps
		/// its previous value.
		/// </summary>
		public void Fangdistanz_Setzen()
		{
			if (btnCADFangdistanz_klein.Checked)
			{
				FangDistanz = 2.5 * FangdistanzPixelInMilimeter();
			}
			else if (btnCADFangdistanz_mittel.Checked)
			{
				FangDistanz = 4.5 * FangdistanzPixelInMilimeter();
			}
			else if (btnCADFangdistanz_gross.Checked)
			{
				FangDistanz = 12 * FangdistanzPixelInMilimeter();
			}
		}

		/// <summary>
		/// Opens the pad and track dialog modally with this form as its owner, then returns to edit
		/// mode and redraws.
		/// </summary>
		private void btnCADPadBahnGenerierung_MouseDown(object sender, MouseEventArgs e)
		{
			frmPCB PCB= new frmPCB(this);
			Abfrage_Bearbeitung_sichern();
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1305);
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3171);
			PCB.ShowDialog();
			EditierenSetzen();
			OpenGLPanel.Refresh();
		}

		/// <summary>
		/// Mirrors the menu item's checked state onto HilfsLinienAnzeigen and the toolbar button so
		/// that the two stay in sync, then redraws.
		/// </summary>
		private void mnuHilfslinien_Click(object sender, System.EventArgs e)
		{
			if (mnuHilfslinien.Checked)
			{
				HilfsLinienAnzeigen = true;
				btnCADHilfslinienAnzeigen.Checked = true;
			}
			else
			{
				HilfsLinienAnzeigen = false;
				btnCADHilfslinienAnzeigen.Checked = false;
			}
			OpenGLPanel.Refresh();
		}

		/// <summary>
		/// The status texts are set first, and DoEvents lets them paint before the synchronous
		/// outline generation blocks the UI thread.
		/// </summary>
		private void btnCADOutlineGenerierung_MouseDown(object sender, MouseEventArgs e)
		{
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1309);
			labStatus1.Text = "Outlines werden berechnet";
			System.Windows.Forms.Application.DoEvents();
			Abfrage_Bearbeitung_sichern();
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			// Outlines are created for the currently open file number, and the form is passed in.
			PCB.CreatePCBOutlines(DAT.A.FileNr, this);
			EditierenSetzen();
			OpenGLPanel.Refresh();
		}

		private void btnCADHilfslinienAnzeigen_Click(object sender, System.EventArgs e)
		{
			AnzeigenHilfsLinien();
		}

		/// <summary>
		/// Counterpart of mnuHilfslinien_Click, driven by the toolbar button: it updates the same
		/// flag and the menu item.
		/// </summary>
		private void AnzeigenHilfsLinien()
		{
			if (btnCADHilfslinienAnzeigen.Checked)
			{
				HilfsLinienAnzeigen = true;
				mnuHilfslinien.Checked = true;
			}
			else
			{
				HilfsLinienAnzeigen = false;
				mnuHilfslinien.Checked = false;
			}
			OpenGLPanel.Refresh();
		}

		/// <summary>
		/// Only arms the save-symbol tool and sets the status texts; the objects are picked later
		/// by the timer tick, whose edit-tool list includes this button.
		/// </summary>
		private void btnCADSymbolSpeichern_MouseDown(object sender, MouseEventArgs e)
		{
			Abfrage_Bearbeitung_sichern();
			CADFunktionenZuruecksetzen();
			SelektierteObjekte_zuruecksetzen();
			btnCADSymbolSpeichern.Checked = true;
			Bedienpanel_CAD_CAM_Tree_anpassen(false, false, true);
			labStatus0.Text = Sprache_nccad.TexteNccad.GetText(1345);
			labStatus1.Text = Sprache_nccad.TexteNccad.GetText(3155);
		}
	}
}
