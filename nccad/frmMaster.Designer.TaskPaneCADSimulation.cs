using nccad;

using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



using System.Drawing.Drawing2D;


using IWshRuntimeLibrary;



namespace nccad
{
    public partial class frmMaster : Form

    {
        /// <summary>
        /// Builds the CAD tool expandos and the simulation task pane from frmMaster's resources.
        /// </summary>
        void InitializeComponentPart4()

        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaster));

            this.tosCADZeichnen2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCADZeichnungsteilEditieren,
            this.btnCADKnotenwerkzeug,
            this.btnDelete,
            this.btnDeleteLast,
            this.btnKreisfoermigAnordnen,
            this.btnBearbeitenPlatzhalter1,
            this.btnBearbeitenPlatzhalter2,
            this.btnCADVerschieben,
            this.btnCADKopieren,
            this.btnCADRotieren,
            this.btnCADSkalieren,
            this.btnBearbeitenPlatzhalter3,
            this.btnBearbeitenPlatzhalter4,
            this.btnSpiegelnHoriz,
            this.btnSpiegelnHorizKopie,
            this.btnSpiegelnVerti,
            this.btnSpiegelnVertiKopie});
            this.tosCADZeichnen2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosCADZeichnen2.Name = "tosCADZeichnen2";
            this.HelpProvider.SetShowHelp(this.tosCADZeichnen2, ((bool)(resources.GetObject("tosCADZeichnen2.ShowHelp"))));
            this.tosCADZeichnen2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);

            resources.ApplyResources(this.btnCADZeichnungsteilEditieren, "btnCADZeichnungsteilEditieren");
            this.btnCADZeichnungsteilEditieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADZeichnungsteilEditieren.Name = "btnCADZeichnungsteilEditieren";
            this.btnCADZeichnungsteilEditieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADZeichnungsteilEditieren_MouseDown);
            // 
            // btnCADKnotenwerkzeug
            // 
            resources.ApplyResources(this.btnCADKnotenwerkzeug, "btnCADKnotenwerkzeug");
            this.btnCADKnotenwerkzeug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADKnotenwerkzeug.Name = "btnCADKnotenwerkzeug";
            this.btnCADKnotenwerkzeug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADKnotenwerkzeug_MouseDown);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseDown);
            // 
            // btnDeleteLast
            // 
            resources.ApplyResources(this.btnDeleteLast, "btnDeleteLast");
            this.btnDeleteLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteLast.Name = "btnDeleteLast";
            this.btnDeleteLast.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDeleteLast_MouseDown);
            // 
            // btnKreisfoermigAnordnen
            // 
            resources.ApplyResources(this.btnKreisfoermigAnordnen, "btnKreisfoermigAnordnen");
            this.btnKreisfoermigAnordnen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnKreisfoermigAnordnen.Name = "btnKreisfoermigAnordnen";
            this.btnKreisfoermigAnordnen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKreisfoermigAnordnen_MouseDown);
            // 
            // btnBearbeitenPlatzhalter1
            // 
            resources.ApplyResources(this.btnBearbeitenPlatzhalter1, "btnBearbeitenPlatzhalter1");
            this.btnBearbeitenPlatzhalter1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBearbeitenPlatzhalter1.Name = "btnBearbeitenPlatzhalter1";
            // 
            // btnBearbeitenPlatzhalter2
            // 
            resources.ApplyResources(this.btnBearbeitenPlatzhalter2, "btnBearbeitenPlatzhalter2");
            this.btnBearbeitenPlatzhalter2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBearbeitenPlatzhalter2.Name = "btnBearbeitenPlatzhalter2";
            // 
            // btnCADVerschieben
            // 
            resources.ApplyResources(this.btnCADVerschieben, "btnCADVerschieben");
            this.btnCADVerschieben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADVerschieben.Name = "btnCADVerschieben";
            this.btnCADVerschieben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADVerschieben_MouseDown);
            // 
            // btnCADKopieren
            // 
            resources.ApplyResources(this.btnCADKopieren, "btnCADKopieren");
            this.btnCADKopieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADKopieren.Name = "btnCADKopieren";
            this.btnCADKopieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADKopieren_MouseDown);
            // 
            // btnCADRotieren
            // 
            resources.ApplyResources(this.btnCADRotieren, "btnCADRotieren");
            this.btnCADRotieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADRotieren.Name = "btnCADRotieren";
            this.btnCADRotieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADRotieren_MouseDown);
            // 
            // btnCADSkalieren
            // 
            resources.ApplyResources(this.btnCADSkalieren, "btnCADSkalieren");
            this.btnCADSkalieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADSkalieren.Name = "btnCADSkalieren";
            this.btnCADSkalieren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADSkalieren_MouseDown);
            // 
            // btnBearbeitenPlatzhalter3
            // 
            resources.ApplyResources(this.btnBearbeitenPlatzhalter3, "btnBearbeitenPlatzhalter3");
            this.btnBearbeitenPlatzhalter3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBearbeitenPlatzhalter3.Name = "btnBearbeitenPlatzhalter3";
            // 
            // btnBearbeitenPlatzhalter4
            // 
            resources.ApplyResources(this.btnBearbeitenPlatzhalter4, "btnBearbeitenPlatzhalter4");
            this.btnBearbeitenPlatzhalter4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBearbeitenPlatzhalter4.Name = "btnBearbeitenPlatzhalter4";
            // 
            // btnSpiegelnHoriz
            // 
            resources.ApplyResources(this.btnSpiegelnHoriz, "btnSpiegelnHoriz");
            this.btnSpiegelnHoriz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpiegelnHoriz.Name = "btnSpiegelnHoriz";
            this.btnSpiegelnHoriz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSpiegelnHoriz_MouseDown);
            // 
            // btnSpiegelnHorizKopie
            // 
            resources.ApplyResources(this.btnSpiegelnHorizKopie, "btnSpiegelnHorizKopie");
            this.btnSpiegelnHorizKopie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpiegelnHorizKopie.Name = "btnSpiegelnHorizKopie";
            this.btnSpiegelnHorizKopie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSpiegelnHorizKopie_MouseDown);
            // 
            // btnSpiegelnVerti
            // 
            resources.ApplyResources(this.btnSpiegelnVerti, "btnSpiegelnVerti");
            this.btnSpiegelnVerti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpiegelnVerti.Name = "btnSpiegelnVerti";
            this.btnSpiegelnVerti.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSpiegelnVerti_MouseDown);
            // 
            // btnSpiegelnVertiKopie
            // 
            resources.ApplyResources(this.btnSpiegelnVertiKopie, "btnSpiegelnVertiKopie");
            this.btnSpiegelnVertiKopie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpiegelnVertiKopie.Name = "btnSpiegelnVertiKopie";
            this.btnSpiegelnVertiKopie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSpiegelnVertiKopie_MouseDown);
            // 
            // expandoCADUmwandlung
            // 
            resources.ApplyResources(this.expandoCADUmwandlung, "expandoCADUmwandlung");
            this.expandoCADUmwandlung.Animate = true;
            this.expandoCADUmwandlung.Collapsed = true;
            this.expandoCADUmwandlung.ExpandedHeight = 110;
            this.expandoCADUmwandlung.Items.AddRange(new System.Windows.Forms.Control[] {
            this.tosCADUmwandlung});
            this.expandoCADUmwandlung.Name = "expandoCADUmwandlung";
            this.HelpProvider.SetShowHelp(this.expandoCADUmwandlung, ((bool)(resources.GetObject("expandoCADUmwandlung.ShowHelp"))));
            this.expandoCADUmwandlung.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // tosCADUmwandlung
            // 
            this.tosCADUmwandlung.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosCADUmwandlung, "tosCADUmwandlung");
            this.tosCADUmwandlung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTrimmen,
            this.btnVerlaengern,
            this.btnTrimmenVerlaengern,
            this.btnTrimmen2Zeichnungsteile,
            this.btnVerlaengern2Zeichnungsteile,
            this.btnCADAuftrennen,
            this.btnCADKonturVerfolgen,
            this.btnCADVerduennen,
            this.btnCADKonvertierung,
            this.btnCADStauchenStrecken,
            this.btnD3DPolygon,
            this.btnUmwandlungPlatzhalter1,
            this.btnUmwandlungPlatzhalter2,
            this.btnUmwandlungPlatzhalter3,
            this.btnUmwandlungPlatzhalter4,
            this.btnAbrunden,
            this.btnAbrundenSelektiv,
            this.btnFasen,
            this.btnFasenSelektiv,
            this.btnKonturVerfolgen});
            this.tosCADUmwandlung.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosCADUmwandlung.Name = "tosCADUmwandlung";
            this.HelpProvider.SetShowHelp(this.tosCADUmwandlung, ((bool)(resources.GetObject("tosCADUmwandlung.ShowHelp"))));
            // 
            // btnTrimmen
            // 
            resources.ApplyResources(this.btnTrimmen, "btnTrimmen");
            this.btnTrimmen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTrimmen.Name = "btnTrimmen";
            this.btnTrimmen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTrimmen_MouseDown);
            this.btnTrimmen.Click += new System.EventHandler(this.btnTrimmen_Click);
            // 
            // btnVerlaengern
            // 
            resources.ApplyResources(this.btnVerlaengern, "btnVerlaengern");
            this.btnVerlaengern.CheckOnClick = true;
            this.btnVerlaengern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVerlaengern.Name = "btnVerlaengern";
            this.btnVerlaengern.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVerlaengern_MouseDown);
            this.btnVerlaengern.Click += new System.EventHandler(this.btnVerlaengern_Click);
            // 
            // btnTrimmenVerlaengern
            // 
            resources.ApplyResources(this.btnTrimmenVerlaengern, "btnTrimmenVerlaengern");
            this.btnTrimmenVerlaengern.CheckOnClick = true;
            this.btnTrimmenVerlaengern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTrimmenVerlaengern.Name = "btnTrimmenVerlaengern";
            this.btnTrimmenVerlaengern.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTrimmenVerlaengern_MouseDown);
            this.btnTrimmenVerlaengern.Click += new System.EventHandler(this.btnTrimmenVerlaengern_Click);
            // 
            // btnTrimmen2Zeichnungsteile
            // 
            resources.ApplyResources(this.btnTrimmen2Zeichnungsteile, "btnTrimmen2Zeichnungsteile");
            this.btnTrimmen2Zeichnungsteile.CheckOnClick = true;
            this.btnTrimmen2Zeichnungsteile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTrimmen2Zeichnungsteile.Name = "btnTrimmen2Zeichnungsteile";
            this.btnTrimmen2Zeichnungsteile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTrimmen2Zeichnungsteile_MouseDown);
            this.btnTrimmen2Zeichnungsteile.Click += new System.EventHandler(this.btnTrimmen2Zeichnungsteile_Click);
            // 
            // btnVerlaengern2Zeichnungsteile
            // 
            resources.ApplyResources(this.btnVerlaengern2Zeichnungsteile, "btnVerlaengern2Zeichnungsteile");
            this.btnVerlaengern2Zeichnungsteile.CheckOnClick = true;
            this.btnVerlaengern2Zeichnungsteile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVerlaengern2Zeichnungsteile.Name = "btnVerlaengern2Zeichnungsteile";
            this.btnVerlaengern2Zeichnungsteile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVerlaengern2Zeichnungsteile_MouseDown);
            this.btnVerlaengern2Zeichnungsteile.Click += new System.EventHandler(this.btnVerlaengern2Zeichnungsteile_Click);
            // 
            // btnCADAuftrennen
            // 
            resources.ApplyResources(this.btnCADAuftrennen, "btnCADAuftrennen");
            this.btnCADAuftrennen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADAuftrennen.Name = "btnCADAuftrennen";
            this.btnCADAuftrennen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAuftrennen_MouseDown);
            // 
            // btnCADKonturVerfolgen
            // 
            resources.ApplyResources(this.btnCADKonturVerfolgen, "btnCADKonturVerfolgen");
            this.btnCADKonturVerfolgen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADKonturVerfolgen.Name = "btnCADKonturVerfolgen";
            this.btnCADKonturVerfolgen.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADKonturVerfolgen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADKonturVerfolgen_MouseDown);
            // 
            // btnCADVerduennen
            // 
            resources.ApplyResources(this.btnCADVerduennen, "btnCADVerduennen");
            this.btnCADVerduennen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADVerduennen.Name = "btnCADVerduennen";
            this.btnCADVerduennen.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADVerduennen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADVerduennen_MouseDown);
            // 
            // btnCADKonvertierung
            // 
            resources.ApplyResources(this.btnCADKonvertierung, "btnCADKonvertierung");
            this.btnCADKonvertierung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADKonvertierung.Name = "btnCADKonvertierung";
            this.btnCADKonvertierung.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADKonvertierung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADKonvertierung_MouseDown);
            // 
            // btnCADStauchenStrecken
            // 
            resources.ApplyResources(this.btnCADStauchenStrecken, "btnCADStauchenStrecken");
            this.btnCADStauchenStrecken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADStauchenStrecken.Name = "btnCADStauchenStrecken";
            this.btnCADStauchenStrecken.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADStauchenStrecken.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADStauchenStrecken_MouseDown);
            // 
            // btnD3DPolygon
            // 
            resources.ApplyResources(this.btnD3DPolygon, "btnD3DPolygon");
            this.btnD3DPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnD3DPolygon.Name = "btnD3DPolygon";
            this.btnD3DPolygon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnD3DPolygon_MouseDown);
            // 
            // btnUmwandlungPlatzhalter1
            // 
            resources.ApplyResources(this.btnUmwandlungPlatzhalter1, "btnUmwandlungPlatzhalter1");
            this.btnUmwandlungPlatzhalter1.AutoToolTip = false;
            this.btnUmwandlungPlatzhalter1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUmwandlungPlatzhalter1.Name = "btnUmwandlungPlatzhalter1";
            // 
            // btnUmwandlungPlatzhalter2
            // 
            resources.ApplyResources(this.btnUmwandlungPlatzhalter2, "btnUmwandlungPlatzhalter2");
            this.btnUmwandlungPlatzhalter2.AutoToolTip = false;
            this.btnUmwandlungPlatzhalter2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUmwandlungPlatzhalter2.Name = "btnUmwandlungPlatzhalter2";
            // 
            // btnUmwandlungPlatzhalter3
            // 
            resources.ApplyResources(this.btnUmwandlungPlatzhalter3, "btnUmwandlungPlatzhalter3");
            this.btnUmwandlungPlatzhalter3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUmwandlungPlatzhalter3.Name = "btnUmwandlungPlatzhalter3";
            // 
            // btnUmwandlungPlatzhalter4
            // 
            resources.ApplyResources(this.btnUmwandlungPlatzhalter4, "btnUmwandlungPlatzhalter4");
            this.btnUmwandlungPlatzhalter4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUmwandlungPlatzhalter4.Name = "btnUmwandlungPlatzhalter4";
            // 
            // btnAbrunden
            // 
            resources.ApplyResources(this.btnAbrunden, "btnAbrunden");
            this.btnAbrunden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAbrunden.Name = "btnAbrunden";
            this.btnAbrunden.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAbrunden_MouseDown);
            this.btnAbrunden.Click += new System.EventHandler(this.btnAbrunden_click);
            // 
            // btnAbrundenSelektiv
            // 
            resources.ApplyResources(this.btnAbrundenSelektiv, "btnAbrundenSelektiv");
            this.btnAbrundenSelektiv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAbrundenSelektiv.Name = "btnAbrundenSelektiv";
            this.btnAbrundenSelektiv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAbrundenSelektiv_MouseDown);
            this.btnAbrundenSelektiv.Click += new System.EventHandler(this.btnAbrundenSelektiv_Click);
            // 
            // btnFasen
            // 
            resources.ApplyResources(this.btnFasen, "btnFasen");
            this.btnFasen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFasen.Name = "btnFasen";
            this.btnFasen.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnFasen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFasen_MouseDown);
            this.btnFasen.Click += new System.EventHandler(this.btnFasen_Click);
            // 
            // btnFasenSelektiv
            // 
            resources.ApplyResources(this.btnFasenSelektiv, "btnFasenSelektiv");
            this.btnFasenSelektiv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFasenSelektiv.Name = "btnFasenSelektiv";
            this.btnFasenSelektiv.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnFasenSelektiv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFasenSelektiv_MouseDown);
            this.btnFasenSelektiv.Click += new System.EventHandler(this.btnFasenSelektiv_Click);
            // 
            // btnKonturVerfolgen
            // 
            resources.ApplyResources(this.btnKonturVerfolgen, "btnKonturVerfolgen");
            this.btnKonturVerfolgen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnKonturVerfolgen.Name = "btnKonturVerfolgen";
            this.btnKonturVerfolgen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKonturVerfolgen_MouseDown);
            // 
            // expandoCADSTL
            // 
            resources.ApplyResources(this.expandoCADSTL, "expandoCADSTL");
            this.expandoCADSTL.Animate = true;
            this.expandoCADSTL.Collapsed = true;
            this.expandoCADSTL.ExpandedHeight = 55;
            this.expandoCADSTL.Items.AddRange(new System.Windows.Forms.Control[] {
            this.tosExpandoSTL});
            this.expandoCADSTL.Name = "expandoCADSTL";
            this.HelpProvider.SetShowHelp(this.expandoCADSTL, ((bool)(resources.GetObject("expandoCADSTL.ShowHelp"))));
            this.expandoCADSTL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // tosExpandoSTL
            // 
            this.tosExpandoSTL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosExpandoSTL, "tosExpandoSTL");
            this.tosExpandoSTL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCAD_STL_Info,
            this.btnImportSTL,
            this.toolStripSeparator5,
            this.btnCAD_STL_Rotate,
            this.btnCAD_STL_Move,
            this.btnCAD_STL_Skale});
            this.tosExpandoSTL.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosExpandoSTL.Name = "tosExpandoSTL";
            this.HelpProvider.SetShowHelp(this.tosExpandoSTL, ((bool)(resources.GetObject("tosExpandoSTL.ShowHelp"))));
            // 
            // btnCAD_STL_Info
            // 
            this.btnCAD_STL_Info.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnCAD_STL_Info, "btnCAD_STL_Info");
            this.btnCAD_STL_Info.Name = "btnCAD_STL_Info";
            this.btnCAD_STL_Info.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCAD_STL_Info_MouseDown);
            // 
            // btnImportSTL
            // 
            resources.ApplyResources(this.btnImportSTL, "btnImportSTL");
            this.btnImportSTL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImportSTL.Name = "btnImportSTL";
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // btnCAD_STL_Rotate
            // 
            resources.ApplyResources(this.btnCAD_STL_Rotate, "btnCAD_STL_Rotate");
            this.btnCAD_STL_Rotate.CheckOnClick = true;
            this.btnCAD_STL_Rotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCAD_STL_Rotate.Name = "btnCAD_STL_Rotate";
            this.btnCAD_STL_Rotate.Click += new System.EventHandler(this.btnCAD_STL_Rotate_Click);
            // 
            // btnCAD_STL_Move
            // 
            resources.ApplyResources(this.btnCAD_STL_Move, "btnCAD_STL_Move");
            this.btnCAD_STL_Move.CheckOnClick = true;
            this.btnCAD_STL_Move.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCAD_STL_Move.Name = "btnCAD_STL_Move";
            this.btnCAD_STL_Move.Click += new System.EventHandler(this.btnCAD_STL_Move_Click);
            // 
            // btnCAD_STL_Skale
            // 
            resources.ApplyResources(this.btnCAD_STL_Skale, "btnCAD_STL_Skale");
            this.btnCAD_STL_Skale.CheckOnClick = true;
            this.btnCAD_STL_Skale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCAD_STL_Skale.Name = "btnCAD_STL_Skale";
            this.btnCAD_STL_Skale.Click += new System.EventHandler(this.btnCAD_STL_Skale_Click);
            // 
            // expandoCADSymbol
            // 
            resources.ApplyResources(this.expandoCADSymbol, "expandoCADSymbol");
            this.expandoCADSymbol.Animate = true;
            this.expandoCADSymbol.Collapsed = true;
            this.expandoCADSymbol.ExpandedHeight = 52;
            this.expandoCADSymbol.Items.AddRange(new System.Windows.Forms.Control[] {
            this.tosCADSymbol});
            this.expandoCADSymbol.Name = "expandoCADSymbol";
            this.HelpProvider.SetShowHelp(this.expandoCADSymbol, ((bool)(resources.GetObject("expandoCADSymbol.ShowHelp"))));
            // 
            // tosCADSymbol
            // 
            this.tosCADSymbol.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosCADSymbol, "tosCADSymbol");
            this.tosCADSymbol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCADSymbolLaden,
            this.btnCADSymbolSpeichern,
            this.btnCADSymbolAufloesen});
            this.tosCADSymbol.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosCADSymbol.Name = "tosCADSymbol";
            this.HelpProvider.SetShowHelp(this.tosCADSymbol, ((bool)(resources.GetObject("tosCADSymbol.ShowHelp"))));
            // 
            // btnCADSymbolLaden
            // 
            resources.ApplyResources(this.btnCADSymbolLaden, "btnCADSymbolLaden");
            this.btnCADSymbolLaden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADSymbolLaden.Name = "btnCADSymbolLaden";
            this.btnCADSymbolLaden.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADSymbolLaden_MouseDown);
            // 
            // btnCADSymbolSpeichern
            // 
            resources.ApplyResources(this.btnCADSymbolSpeichern, "btnCADSymbolSpeichern");
            this.btnCADSymbolSpeichern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADSymbolSpeichern.Name = "btnCADSymbolSpeichern";
            this.btnCADSymbolSpeichern.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADSymbolSpeichern_MouseDown);
            // 
            // btnCADSymbolAufloesen
            // 
            resources.ApplyResources(this.btnCADSymbolAufloesen, "btnCADSymbolAufloesen");
            this.btnCADSymbolAufloesen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADSymbolAufloesen.Name = "btnCADSymbolAufloesen";
            this.btnCADSymbolAufloesen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADSymbolAufloesen_MouseDown);
            // 
            // expandoCADDokumentation
            // 
            resources.ApplyResources(this.expandoCADDokumentation, "expandoCADDokumentation");
            this.expandoCADDokumentation.Animate = true;
            this.expandoCADDokumentation.Collapsed = true;
            this.expandoCADDokumentation.ExpandedHeight = 139;
            this.expandoCADDokumentation.Items.AddRange(new System.Windows.Forms.Control[] {
            this.tosDokumentation});
            this.expandoCADDokumentation.Name = "expandoCADDokumentation";
            this.HelpProvider.SetShowHelp(this.expandoCADDokumentation, ((bool)(resources.GetObject("expandoCADDokumentation.ShowHelp"))));
            this.expandoCADDokumentation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // tosDokumentation
            // 
            this.tosDokumentation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosDokumentation, "tosDokumentation");
            this.tosDokumentation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCADBemassungHorizontal,
            this.btnCADBemassungVertikal,
            this.btnCADBemassungSchraeg,
            this.btnCADBemassungRadius,
            this.btnCADBemassungWinkel,
            this.btnCASDokuLeer1,
            this.btnCadBeschriftugMaxEz,
            this.btnCADBeschriftungMaxMz,
            this.btnCADDokuLeer2,
            this.btnCADDokuLeer3,
            this.btnCADDokuLeer4,
            this.btnCADDokuLeer5,
            this.btnCADDateiname,
            this.btnCADBearbeiter,
            this.btnCADBearbeiterLetzteAenderung,
            this.btnCADDatumErstellt,
            this.btnCADDatumLetzteAenderung,
            this.btnCADAktuellesDatum,
            this.btnCADDatumAusdruck});
            this.tosDokumentation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosDokumentation.Name = "tosDokumentation";
            this.HelpProvider.SetShowHelp(this.tosDokumentation, ((bool)(resources.GetObject("tosDokumentation.ShowHelp"))));
            // 
            // btnCADBemassungHorizontal
            // 
            resources.ApplyResources(this.btnCADBemassungHorizontal, "btnCADBemassungHorizontal");
            this.btnCADBemassungHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBemassungHorizontal.Name = "btnCADBemassungHorizontal";
            this.btnCADBemassungHorizontal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBemassungHorizontal_MouseDown);
            // 
            // btnCADBemassungVertikal
            // 
            resources.ApplyResources(this.btnCADBemassungVertikal, "btnCADBemassungVertikal");
            this.btnCADBemassungVertikal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBemassungVertikal.Name = "btnCADBemassungVertikal";
            this.btnCADBemassungVertikal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBemassungVertikal_MouseDown);
            // 
            // btnCADBemassungSchraeg
            // 
            resources.ApplyResources(this.btnCADBemassungSchraeg, "btnCADBemassungSchraeg");
            this.btnCADBemassungSchraeg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBemassungSchraeg.Name = "btnCADBemassungSchraeg";
            this.btnCADBemassungSchraeg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBemassungSchraeg_MouseDown);
            // 
            // btnCADBemassungRadius
            // 
            resources.ApplyResources(this.btnCADBemassungRadius, "btnCADBemassungRadius");
            this.btnCADBemassungRadius.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBemassungRadius.Name = "btnCADBemassungRadius";
            this.btnCADBemassungRadius.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBemassungRadius_MouseDown);
            // 
            // btnCADBemassungWinkel
            // 
            resources.ApplyResources(this.btnCADBemassungWinkel, "btnCADBemassungWinkel");
            this.btnCADBemassungWinkel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBemassungWinkel.Name = "btnCADBemassungWinkel";
            this.btnCADBemassungWinkel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBemassungWinkel_MouseDown);
            // 
            // btnCASDokuLeer1
            // 
            resources.ApplyResources(this.btnCASDokuLeer1, "btnCASDokuLeer1");
            this.btnCASDokuLeer1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCASDokuLeer1.Name = "btnCASDokuLeer1";
            // 
            // btnCadBeschriftugMaxEz
            // 
            resources.ApplyResources(this.btnCadBeschriftugMaxEz, "btnCadBeschriftugMaxEz");
            this.btnCadBeschriftugMaxEz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCadBeschriftugMaxEz.Name = "btnCadBeschriftugMaxEz";
            this.btnCadBeschriftugMaxEz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCadBeschriftugMaxEz_MouseDown);
            // 
            // btnCADBeschriftungMaxMz
            // 
            resources.ApplyResources(this.btnCADBeschriftungMaxMz, "btnCADBeschriftungMaxMz");
            this.btnCADBeschriftungMaxMz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBeschriftungMaxMz.Name = "btnCADBeschriftungMaxMz";
            this.btnCADBeschriftungMaxMz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBeschriftungMaxMz_MouseDown);
            // 
            // btnCADDokuLeer2
            // 
            resources.ApplyResources(this.btnCADDokuLeer2, "btnCADDokuLeer2");
            this.btnCADDokuLeer2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDokuLeer2.Name = "btnCADDokuLeer2";
            // 
            // btnCADDokuLeer3
            // 
            resources.ApplyResources(this.btnCADDokuLeer3, "btnCADDokuLeer3");
            this.btnCADDokuLeer3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDokuLeer3.Name = "btnCADDokuLeer3";
            // 
            // btnCADDokuLeer4
            // 
            resources.ApplyResources(this.btnCADDokuLeer4, "btnCADDokuLeer4");
            this.btnCADDokuLeer4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDokuLeer4.Name = "btnCADDokuLeer4";
            // 
            // btnCADDokuLeer5
            // 
            resources.ApplyResources(this.btnCADDokuLeer5, "btnCADDokuLeer5");
            this.btnCADDokuLeer5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDokuLeer5.Name = "btnCADDokuLeer5";
            // 
            // btnCADDateiname
            // 
            resources.ApplyResources(this.btnCADDateiname, "btnCADDateiname");
            this.btnCADDateiname.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDateiname.Name = "btnCADDateiname";
            this.btnCADDateiname.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADDateiname_MouseDown);
            // 
            // btnCADBearbeiter
            // 
            resources.ApplyResources(this.btnCADBearbeiter, "btnCADBearbeiter");
            this.btnCADBearbeiter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBearbeiter.Name = "btnCADBearbeiter";
            this.btnCADBearbeiter.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADBearbeiter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBearbeiter_MouseDown);
            // 
            // btnCADBearbeiterLetzteAenderung
            // 
            resources.ApplyResources(this.btnCADBearbeiterLetzteAenderung, "btnCADBearbeiterLetzteAenderung");
            this.btnCADBearbeiterLetzteAenderung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADBearbeiterLetzteAenderung.Name = "btnCADBearbeiterLetzteAenderung";
            this.btnCADBearbeiterLetzteAenderung.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADBearbeiterLetzteAenderung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADBearbeiterLetzteAenderung_MouseDown);
            // 
            // btnCADDatumErstellt
            // 
            resources.ApplyResources(this.btnCADDatumErstellt, "btnCADDatumErstellt");
            this.btnCADDatumErstellt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDatumErstellt.Name = "btnCADDatumErstellt";
            this.btnCADDatumErstellt.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADDatumErstellt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADDatumErstellt_MouseDown);
            // 
            // btnCADDatumLetzteAenderung
            // 
            resources.ApplyResources(this.btnCADDatumLetzteAenderung, "btnCADDatumLetzteAenderung");
            this.btnCADDatumLetzteAenderung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDatumLetzteAenderung.Name = "btnCADDatumLetzteAenderung";
            this.btnCADDatumLetzteAenderung.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADDatumLetzteAenderung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADDatumLetzteAenderung_MouseDown);
            // 
            // btnCADAktuellesDatum
            // 
            resources.ApplyResources(this.btnCADAktuellesDatum, "btnCADAktuellesDatum");
            this.btnCADAktuellesDatum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADAktuellesDatum.Name = "btnCADAktuellesDatum";
            this.btnCADAktuellesDatum.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADAktuellesDatum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADAktuellesDatum_MouseDown);
            // 
            // btnCADDatumAusdruck
            // 
            resources.ApplyResources(this.btnCADDatumAusdruck, "btnCADDatumAusdruck");
            this.btnCADDatumAusdruck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADDatumAusdruck.Name = "btnCADDatumAusdruck";
            this.btnCADDatumAusdruck.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCADDatumAusdruck.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCADDatumAusdruck_MouseDown);
            // 
            // expandoCADInformation
            // 
            resources.ApplyResources(this.expandoCADInformation, "expandoCADInformation");
            this.expandoCADInformation.Animate = true;
            this.expandoCADInformation.Collapsed = true;
            this.expandoCADInformation.ExpandedHeight = 52;
            this.expandoCADInformation.Items.AddRange(new System.Windows.Forms.Control[] {
            this.tosInfo});
            this.expandoCADInformation.Name = "expandoCADInformation";
            this.HelpProvider.SetShowHelp(this.expandoCADInformation, ((bool)(resources.GetObject("expandoCADInformation.ShowHelp"))));
            this.expandoCADInformation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // tosInfo
            // 
            this.tosInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosInfo, "tosInfo");
            this.tosInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCADMessen,
            this.btnCADInformation});
            this.tosInfo.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosInfo.Name = "tosInfo";
            this.HelpProvider.SetShowHelp(this.tosInfo, ((bool)(resources.GetObject("tosInfo.ShowHelp"))));
            // 
            // btnCADMessen
            // 
            resources.ApplyResources(this.btnCADMessen, "btnCADMessen");
            this.btnCADMessen.CheckOnClick = true;
            this.btnCADMessen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADMessen.Name = "btnCADMessen";
            // 
            // btnCADInformation
            // 
            resources.ApplyResources(this.btnCADInformation, "btnCADInformation");
            this.btnCADInformation.CheckOnClick = true;
            this.btnCADInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCADInformation.Name = "btnCADInformation";

            this.tabpageAblage_2.Controls.Add(this.taskPaneAusgabe);
            this.tabpageAblage_2.Controls.Add(this.taskPaneSimulation);
            resources.ApplyResources(this.tabpageAblage_2, "tabpageAblage_2");
            this.tabpageAblage_2.Name = "tabpageAblage_2";
            this.HelpProvider.SetShowHelp(this.tabpageAblage_2, ((bool)(resources.GetObject("tabpageAblage_2.ShowHelp"))));
            this.tabpageAblage_2.UseVisualStyleBackColor = true;

            // 
            // taskPaneAusgabe
            // 
            this.taskPaneAusgabe.AllowExpandoDragging = true;
            resources.ApplyResources(this.taskPaneAusgabe, "taskPaneAusgabe");
            this.taskPaneAusgabe.Name = "taskPaneAusgabe";
            this.HelpProvider.SetShowHelp(this.taskPaneAusgabe, ((bool)(resources.GetObject("taskPaneAusgabe.ShowHelp"))));
            // 
            // taskPaneSimulation
            // 
            this.taskPaneSimulation.AllowExpandoDragging = true;
            resources.ApplyResources(this.taskPaneSimulation, "taskPaneSimulation");
            this.taskPaneSimulation.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.expandoSimCAM,
            this.expandoSIM,
            this.expandoNC_Code,
            this.expandoNC_Statistik});
            this.taskPaneSimulation.Name = "taskPaneSimulation";
            this.HelpProvider.SetShowHelp(this.taskPaneSimulation, ((bool)(resources.GetObject("taskPaneSimulation.ShowHelp"))));
            // 
            // expandoSimCAM
            // 
            resources.ApplyResources(this.expandoSimCAM, "expandoSimCAM");
            this.expandoSimCAM.Animate = true;
            this.expandoSimCAM.Collapsed = true;
            this.expandoSimCAM.ExpandedHeight = 55;
            this.expandoSimCAM.Items.AddRange(new System.Windows.Forms.Control[] {
            this.toolStrip2});
            this.expandoSimCAM.Name = "expandoSimCAM";
            this.HelpProvider.SetShowHelp(this.expandoSimCAM, ((bool)(resources.GetObject("expandoSimCAM.ShowHelp"))));
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSimWerkstueck});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Name = "toolStrip2";
            this.HelpProvider.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            // 
            // btnSimWerkstueck
            // 
            resources.ApplyResources(this.btnSimWerkstueck, "btnSimWerkstueck");
            this.btnSimWerkstueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSimWerkstueck.Name = "btnSimWerkstueck";
            this.btnSimWerkstueck.Click += new System.EventHandler(this.btnSimWerkstueck_Click);
            // 
            // expandoSIM
            // 
            resources.ApplyResources(this.expandoSIM, "expandoSIM");
            this.expandoSIM.Animate = true;
            this.expandoSIM.ExpandedHeight = 85;
            this.expandoSIM.Items.AddRange(new System.Windows.Forms.Control[] {
            this.tosSimulation});
            this.expandoSIM.Name = "expandoSIM";
            this.HelpProvider.SetShowHelp(this.expandoSIM, ((bool)(resources.GetObject("expandoSIM.ShowHelp"))));
            this.expandoSIM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // tosSimulation
            // 
            this.tosSimulation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosSimulation, "tosSimulation");
            this.tosSimulation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZurueck,
            this.btnSIMULATION_OPGL,
            this.btnSIMULATION_Aktualisieren,
            this.btnSIMULATION_Run,
            this.btnSIMULATION_Stop,
            this.btnWeiter});
            this.tosSimulation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosSimulation.Name = "tosSimulation";
            this.HelpProvider.SetShowHelp(this.tosSimulation, ((bool)(resources.GetObject("tosSimulation.ShowHelp"))));
            // 
            // btnZurueck
            // 
            resources.ApplyResources(this.btnZurueck, "btnZurueck");
            this.btnZurueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Click += new System.EventHandler(this.btnZurueck_Click);
            // 
            // btnSIMULATION_OPGL
            // 
            resources.ApplyResources(this.btnSIMULATION_OPGL, "btnSIMULATION_OPGL");
            this.btnSIMULATION_OPGL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSIMULATION_OPGL.Name = "btnSIMULATION_OPGL";
            this.btnSIMULATION_OPGL.Click += new System.EventHandler(this.btnSIMULATION_OPGL_Click);
            // 
            // btnSIMULATION_Aktualisieren
            // 
            resources.ApplyResources(this.btnSIMULATION_Aktualisieren, "btnSIMULATION_Aktualisieren");
            this.btnSIMULATION_Aktualisieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSIMULATION_Aktualisieren.Name = "btnSIMULATION_Aktualisieren";
            this.btnSIMULATION_Aktualisieren.Click += new System.EventHandler(this.btnSIMULATIONaktualisieren_Click);
            // 
            // btnSIMULATION_Run
            // 
            resources.ApplyResources(this.btnSIMULATION_Run, "btnSIMULATION_Run");
            this.btnSIMULATION_Run.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSIMULATION_Run.Name = "btnSIMULATION_Run";
            this.btnSIMULATION_Run.Click += new System.EventHandler(this.btnSIMULATION_Run_Click);
            // 
            // btnSIMULATION_Stop
            // 
            resources.ApplyResources(this.btnSIMULATION_Stop, "btnSIMULATION_Stop");
            this.btnSIMULATION_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSIMULATION_Stop.Name = "btnSIMULATION_Stop";
            this.btnSIMULATION_Stop.Click += new System.EventHandler(this.btnSIMULATION_Stop_Click);
            // 
            // btnWeiter
            // 
            resources.ApplyResources(this.btnWeiter, "btnWeiter");
            this.btnWeiter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnWeiter.Name = "btnWeiter";
            this.btnWeiter.Click += new System.EventHandler(this.btnWeiter_Click);
            // 
            // expandoNC_Code
            // 
            resources.ApplyResources(this.expandoNC_Code, "expandoNC_Code");
            this.expandoNC_Code.Animate = true;
            this.expandoNC_Code.ExpandedHeight = 476;
            this.expandoNC_Code.Items.AddRange(new System.Windows.Forms.Control[] {
            this.pnlNC_Bar,
            this.Splitter_NC_Editor});
            this.expandoNC_Code.Name = "expandoNC_Code";
            this.HelpProvider.SetShowHelp(this.expandoNC_Code, ((bool)(resources.GetObject("expandoNC_Code.ShowHelp"))));
            this.expandoNC_Code.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // pnlNC_Bar
            // 
            resources.ApplyResources(this.pnlNC_Bar, "pnlNC_Bar");
            this.pnlNC_Bar.Name = "pnlNC_Bar";
            this.HelpProvider.SetShowHelp(this.pnlNC_Bar, ((bool)(resources.GetObject("pnlNC_Bar.ShowHelp"))));
            // 
            // Splitter_NC_Editor
            // 
            resources.ApplyResources(this.Splitter_NC_Editor, "Splitter_NC_Editor");
            this.Splitter_NC_Editor.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.Splitter_NC_Editor.Name = "Splitter_NC_Editor";
            // 
            // Splitter_NC_Editor.Panel1
            // 
            this.Splitter_NC_Editor.Panel1.Controls.Add(this.rtbSIMULATIONNCData);
            this.HelpProvider.SetShowHelp(this.Splitter_NC_Editor.Panel1, ((bool)(resources.GetObject("Splitter_NC_Editor.Panel1.ShowHelp"))));
            // 
            // Splitter_NC_Editor.Panel2
            // 
            this.Splitter_NC_Editor.Panel2.Controls.Add(this.tosNC);
            this.HelpProvider.SetShowHelp(this.Splitter_NC_Editor.Panel2, ((bool)(resources.GetObject("Splitter_NC_Editor.Panel2.ShowHelp"))));
            this.HelpProvider.SetShowHelp(this.Splitter_NC_Editor, ((bool)(resources.GetObject("Splitter_NC_Editor.ShowHelp"))));
            this.Splitter_NC_Editor.TabStop = false;
            // 
            // rtbSIMULATIONNCData
            // 
            this.rtbSIMULATIONNCData.AcceptsTab = true;
            this.rtbSIMULATIONNCData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtbSIMULATIONNCData, "rtbSIMULATIONNCData");
            this.rtbSIMULATIONNCData.Name = "rtbSIMULATIONNCData";
            this.HelpProvider.SetShowHelp(this.rtbSIMULATIONNCData, ((bool)(resources.GetObject("rtbSIMULATIONNCData.ShowHelp"))));
            this.rtbSIMULATIONNCData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbSIMULATIONNCData_KeyDown);
            this.rtbSIMULATIONNCData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rtbSIMULATIONNCData_MouseClick);
            this.rtbSIMULATIONNCData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbSIMULATIONNCData_KeyPress);
            this.rtbSIMULATIONNCData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbSIMULATIONNCData_KeyUp);
            this.rtbSIMULATIONNCData.TextChanged += new System.EventHandler(this.rtbSIMULATIONNCData_TextChanged);
            // 
            // tosNC
            // 
            this.tosNC.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tosNC, "tosNC");
            this.tosNC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labZeileSpalteNr,
            this.btnNC_Editor_oeffnen,
            this.toolStripSeparator2,
            this.btnDIN_Befehlsliste,
            this.btnHelpNC,
            this.btnNC_SearchInProgram,
            this.toolStripSeparator6,
            this.btnNC_Save,
            this.btnNC_SaveAs,
            this.btnNC_SaveLanrabex,
            this.toolStripSeparator3,
            this.btnNC_Search});
            this.tosNC.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tosNC.Name = "tosNC";
            this.HelpProvider.SetShowHelp(this.tosNC, ((bool)(resources.GetObject("tosNC.ShowHelp"))));
            // 
            // labZeileSpalteNr
            // 
            resources.ApplyResources(this.labZeileSpalteNr, "labZeileSpalteNr");
            this.labZeileSpalteNr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.labZeileSpalteNr.Name = "labZeileSpalteNr";
            // 
            // btnNC_Editor_oeffnen
            // 
            resources.ApplyResources(this.btnNC_Editor_oeffnen, "btnNC_Editor_oeffnen");
            this.btnNC_Editor_oeffnen.CheckOnClick = true;
            this.btnNC_Editor_oeffnen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNC_Editor_oeffnen.Name = "btnNC_Editor_oeffnen";
            this.btnNC_Editor_oeffnen.Click += new System.EventHandler(this.btnNC_Editor_oeffnen_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btnDIN_Befehlsliste
            // 
            resources.ApplyResources(this.btnDIN_Befehlsliste, "btnDIN_Befehlsliste");
            this.btnDIN_Befehlsliste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDIN_Befehlsliste.Name = "btnDIN_Befehlsliste";
            this.btnDIN_Befehlsliste.Click += new System.EventHandler(this.btnDIN_Befehlsliste_Click);
            // 
            // btnHelpNC
            // 
            resources.ApplyResources(this.btnHelpNC, "btnHelpNC");
            this.btnHelpNC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHelpNC.Name = "btnHelpNC";
            this.btnHelpNC.Click += new System.EventHandler(this.btnHelpNC_Click);
            // 
            // btnNC_SearchInProgram
            // 
            resources.ApplyResources(this.btnNC_SearchInProgram, "btnNC_SearchInProgram");
            this.btnNC_SearchInProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.btnNC_SearchInProgram.Name = "btnNC_SearchInProgram";
            this.btnNC_SearchInProgram.Click += new System.EventHandler(this.btnSearchInNC_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // btnNC_Save
            // 
            resources.ApplyResources(this.btnNC_Save, "btnNC_Save");
            this.btnNC_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNC_Save.Name = "btnNC_Save";
            this.btnNC_Save.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNC_SaveAs
            // 
            resources.ApplyResources(this.btnNC_SaveAs, "btnNC_SaveAs");
            this.btnNC_SaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNC_SaveAs.Name = "btnNC_SaveAs";
            this.btnNC_SaveAs.Click += new System.EventHandler(this.btnNC_SaveAs_Click);
            // 
            // btnNC_SaveLanrabex
            // 
            resources.ApplyResources(this.btnNC_SaveLanrabex, "btnNC_SaveLanrabex");
            this.btnNC_SaveLanrabex.BackColor = System.Drawing.Color.Yellow;
            this.btnNC_SaveLanrabex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNC_SaveLanrabex.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnNC_SaveLanrabex.Name = "btnNC_SaveLanrabex";
            this.btnNC_SaveLanrabex.Click += new System.EventHandler(this.btnNC_SaveLanrabex_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnNC_Search
            // 
            resources.ApplyResources(this.btnNC_Search, "btnNC_Search");
            this.btnNC_Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNC_Search.Name = "btnNC_Search";
            // 
            // expandoNC_Statistik
            // 
            resources.ApplyResources(this.expandoNC_Statistik, "expandoNC_Statistik");
            this.expandoNC_Statistik.Animate = true;
            this.expandoNC_Statistik.ExpandedHeight = 410;
            this.expandoNC_Statistik.Items.AddRange(new System.Windows.Forms.Control[] {
            this.panel1,
            this.panel2,
            this.panel3,
            this.panel4,
            this.panel5});
            this.expandoNC_Statistik.Name = "expandoNC_Statistik";
            this.HelpProvider.SetShowHelp(this.expandoNC_Statistik, ((bool)(resources.GetObject("expandoNC_Statistik.ShowHelp"))));
            this.expandoNC_Statistik.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_Focus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gboSimulationAbmessungen);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.HelpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // gboSimulationAbmessungen
            // 
            this.gboSimulationAbmessungen.BackColor = System.Drawing.Color.Transparent;
            this.gboSimulationAbmessungen.Controls.Add(this.label35);
            this.gboSimulationAbmessungen.Controls.Add(this.label36);
            this.gboSimulationAbmessungen.Controls.Add(this.label33);
            this.gboSimulationAbmessungen.Controls.Add(this.label34);
            this.gboSimulationAbmessungen.Controls.Add(this.label31);
            this.gboSimulationAbmessungen.Controls.Add(this.label32);
            this.gboSimulationAbmessungen.Controls.Add(this.labWerkstueckabmessungenZ);
            this.gboSimulationAbmessungen.Controls.Add(this.labWerkstueckabmessungenY);
            this.gboSimulationAbmessungen.Controls.Add(this.labWerkstueckabmessungenX);
            this.gboSimulationAbmessungen.Controls.Add(this.label26);
            this.gboSimulationAbmessungen.Controls.Add(this.label20);
            this.gboSimulationAbmessungen.Controls.Add(this.label19);
            resources.ApplyResources(this.gboSimulationAbmessungen, "gboSimulationAbmessungen");
            this.gboSimulationAbmessungen.Name = "gboSimulationAbmessungen";
            this.HelpProvider.SetShowHelp(this.gboSimulationAbmessungen, ((bool)(resources.GetObject("gboSimulationAbmessungen.ShowHelp"))));
            this.gboSimulationAbmessungen.TabStop = false;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label35.Name = "label35";
            this.HelpProvider.SetShowHelp(this.label35, ((bool)(resources.GetObject("label35.ShowHelp"))));
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            this.HelpProvider.SetShowHelp(this.label36, ((bool)(resources.GetObject("label36.ShowHelp"))));
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label33.Name = "label33";
            this.HelpProvider.SetShowHelp(this.label33, ((bool)(resources.GetObject("label33.ShowHelp"))));
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.HelpProvider.SetShowHelp(this.label34, ((bool)(resources.GetObject("label34.ShowHelp"))));
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label31.Name = "label31";
            this.HelpProvider.SetShowHelp(this.label31, ((bool)(resources.GetObject("label31.ShowHelp"))));
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.HelpProvider.SetShowHelp(this.label32, ((bool)(resources.GetObject("label32.ShowHelp"))));
            // 
            // labWerkstueckabmessungenZ
            // 
            resources.ApplyResources(this.labWerkstueckabmessungenZ, "labWerkstueckabmessungenZ");
            this.labWerkstueckabmessungenZ.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labWerkstueckabmessungenZ.Name = "labWerkstueckabmessungenZ";
            this.HelpProvider.SetShowHelp(this.labWerkstueckabmessungenZ, ((bool)(resources.GetObject("labWerkstueckabmessungenZ.ShowHelp"))));
            // 
            // labWerkstueckabmessungenY
            // 
            resources.ApplyResources(this.labWerkstueckabmessungenY, "labWerkstueckabmessungenY");
            this.labWerkstueckabmessungenY.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labWerkstueckabmessungenY.Name = "labWerkstueckabmessungenY";
            this.HelpProvider.SetShowHelp(this.labWerkstueckabmessungenY, ((bool)(resources.GetObject("labWerkstueckabmessungenY.ShowHelp"))));
            // 
            // labWerkstueckabmessungenX
            // 
            resources.ApplyResources(this.labWerkstueckabmessungenX, "labWerkstueckabmessungenX");
            this.labWerkstueckabmessungenX.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labWerkstueckabmessungenX.Name = "labWerkstueckabmessungenX";
            this.HelpProvider.SetShowHelp(this.labWerkstueckabmessungenX, ((bool)(resources.GetObject("labWerkstueckabmessungenX.ShowHelp"))));
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.HelpProvider.SetShowHelp(this.label26, ((bool)(resources.GetObject("label26.ShowHelp"))));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.HelpProvider.SetShowHelp(this.label20, ((bool)(resources.GetObject("label20.ShowHelp"))));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.HelpProvider.SetShowHelp(this.label19, ((bool)(resources.GetObject("label19.ShowHelp"))));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gboSimulationWerkzeuge);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.HelpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // gboSimulationWerkzeuge
            // 
            this.gboSimulationWerkzeuge.BackColor = System.Drawing.Color.Transparent;
            this.gboSimulationWerkzeuge.Controls.Add(this.labWerkzeugwegeEilgang);
            this.gboSimulationWerkzeuge.Controls.Add(this.labWerkzeugwegeEilgangTitel);
            this.gboSimulationWerkzeuge.Controls.Add(this.labWerkzeugweg);
            this.gboSimulationWerkzeuge.Controls.Add(this.labWerkzeugwegeSummeTitel);
            resources.ApplyResources(this.gboSimulationWerkzeuge, "gboSimulationWerkzeuge");
            this.gboSimulationWerkzeuge.Name = "gboSimulationWerkzeuge";
            this.HelpProvider.SetShowHelp(this.gboSimulationWerkzeuge, ((bool)(resources.GetObject("gboSimulationWerkzeuge.ShowHelp"))));
            this.gboSimulationWerkzeuge.TabStop = false;
            // 
            // labWerkzeugwegeEilgang
            // 
            resources.ApplyResources(this.labWerkzeugwegeEilgang, "labWerkzeugwegeEilgang");
            this.labWerkzeugwegeEilgang.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labWerkzeugwegeEilgang.Name = "labWerkzeugwegeEilgang";
            this.HelpProvider.SetShowHelp(this.labWerkzeugwegeEilgang, ((bool)(resources.GetObject("labWerkzeugwegeEilgang.ShowHelp"))));
            // 
            // labWerkzeugwegeEilgangTitel
            // 
            resources.ApplyResources(this.labWerkzeugwegeEilgangTitel, "labWerkzeugwegeEilgangTitel");
            this.labWerkzeugwegeEilgangTitel.Name = "labWerkzeugwegeEilgangTitel";
            this.HelpProvider.SetShowHelp(this.labWerkzeugwegeEilgangTitel, ((bool)(resources.GetObject("labWerkzeugwegeEilgangTitel.ShowHelp"))));
            // 
            // labWerkzeugweg
            // 
            this.labWerkzeugweg.AutoEllipsis = true;
            resources.ApplyResources(this.labWerkzeugweg, "labWerkzeugweg");
            this.labWerkzeugweg.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labWerkzeugweg.Name = "labWerkzeugweg";
            this.HelpProvider.SetShowHelp(this.labWerkzeugweg, ((bool)(resources.GetObject("labWerkzeugweg.ShowHelp"))));
            // 
            // labWerkzeugwegeSummeTitel
            // 
            resources.ApplyResources(this.labWerkzeugwegeSummeTitel, "labWerkzeugwegeSummeTitel");
            this.labWerkzeugwegeSummeTitel.Name = "labWerkzeugwegeSummeTitel";
            this.HelpProvider.SetShowHelp(this.labWerkzeugwegeSummeTitel, ((bool)(resources.GetObject("labWerkzeugwegeSummeTitel.ShowHelp"))));
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gboSimulationZeit);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.HelpProvider.SetShowHelp(this.panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
            // 
            // gboSimulationZeit
            // 
            this.gboSimulationZeit.BackColor = System.Drawing.Color.Transparent;
            this.gboSimulationZeit.Controls.Add(this.labFertigungszeit);
            resources.ApplyResources(this.gboSimulationZeit, "gboSimulationZeit");
            this.gboSimulationZeit.Name = "gboSimulationZeit";
            this.HelpProvider.SetShowHelp(this.gboSimulationZeit, ((bool)(resources.GetObject("gboSimulationZeit.ShowHelp"))));
            this.gboSimulationZeit.TabStop = false;
            // 
            // labFertigungszeit
            // 
            resources.ApplyResources(this.labFertigungszeit, "labFertigungszeit");
            this.labFertigungszeit.Name = "labFertigungszeit";
            this.HelpProvider.SetShowHelp(this.labFertigungszeit, ((bool)(resources.GetObject("labFertigungszeit.ShowHelp"))));
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gboWerkzeugnr);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.HelpProvider.SetShowHelp(this.panel4, ((bool)(resources.GetObject("panel4.ShowHelp"))));
            // 
            // gboWerkzeugnr
            // 
            this.gboWerkzeugnr.BackColor = System.Drawing.Color.Transparent;
            this.gboWerkzeugnr.Controls.Add(this.labWzWNummer);
            resources.ApplyResources(this.gboWerkzeugnr, "gboWerkzeugnr");
            this.gboWerkzeugnr.Name = "gboWerkzeugnr";
            this.HelpProvider.SetShowHelp(this.gboWerkzeugnr, ((bool)(resources.GetObject("gboWerkzeugnr.ShowHelp"))));
            this.gboWerkzeugnr.TabStop = false;
            // 
            // labWzWNummer
            // 
            resources.ApplyResources(this.labWzWNummer, "labWzWNummer");
            this.labWzWNummer.Name = "labWzWNummer";
            this.HelpProvider.SetShowHelp(this.labWzWNummer, ((bool)(resources.GetObject("labWzWNummer.ShowHelp"))));
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gboMakrosGeladen);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            this.HelpProvider.SetShowHelp(this.panel5, ((bool)(resources.GetObject("panel5.ShowHelp"))));
            // 
            // gboMakrosGeladen
            // 
            this.gboMakrosGeladen.BackColor = System.Drawing.Color.Transparent;
            this.gboMakrosGeladen.Controls.Add(this.labMakro3);
            this.gboMakrosGeladen.Controls.Add(this.labMakro2);
            this.gboMakrosGeladen.Controls.Add(this.labMakro1);
            resources.ApplyResources(this.gboMakrosGeladen, "gboMakrosGeladen");
            this.gboMakrosGeladen.Name = "gboMakrosGeladen";

        }


        
    }
}
