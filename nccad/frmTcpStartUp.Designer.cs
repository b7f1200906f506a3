using System.Collections;            // Stellt Schnittstellen und Klassen bereit, die verschiedene Auflistungstypen definieren.
using System.ComponentModel;    // Stellt Klassen bereit, die die Laufzeit- und Entwurfszeitverhalten von Komponenten und Steuerelementen implementieren.
using System.Data;             // Stellt die Klassen der ADO.NET-Architektur bereit, die das Erstellen datenbankfähiger Anwendungsprogramme ermöglichen.
using System.Diagnostics;    // Stellt Klassen bereit, die das Interagieren mit Systemprozessen, Ereignisprotokollen und Leistungsindikatoren ermöglichen.
using System.Drawing;      // Stellt den möglichen Zugriff auf die GDI+-um eine einfache Anwendung der Vektorgrafiken, der Text- und Bildbearbeitung zu erleichtern.
using System.Resources;
using System.Globalization;   //Enthält Klassen, die Informationen zu Gebietsschemas enthalten.
using System.Runtime.InteropServices; // Stellt Typen bereit, die die COM-Interoperabilität unterstützen.
using System.Text;           // Stellt Klassen bereit, die Kodierungskonvertierung, Zeichenfolgenbearbeitung und reguläre Ausdrücke bearbeiten.
using System.Threading;   // Stellt Klassen und Schnittstellen bereit, die einen Multithread-Ansatz zur Anwendungsentwicklung unterstützen.
using System.Windows.Forms; // Enthält Klassen zum Erstellen Windows-basierten Anwendungen, die plattformübergreifende Vorzüge von Win32-Funktionalität optimal nutzen.


namespace nccad
{
    public class frmTcpStartUp : System.Windows.Forms.Form
    {

        private System.Windows.Forms.GroupBox gbxTcpStartup;
        private System.Windows.Forms.Label lblTcpStartup;
        private System.ComponentModel.IContainer components = null;

		public frmTcpStartUp()
		{
			// Erforderlich für die Windows Form-Designerunterstützung
            
			InitializeComponent();
        }
		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Die Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Für die Windows Form-Designerunterstützung ist die folgende Prozedur erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Nehmen Sie keine Modifikationen mit dem Code-Editor vor.
		private void InitializeComponent()
		{
            this.gbxTcpStartup = new System.Windows.Forms.GroupBox();
            this.lblTcpStartup = new System.Windows.Forms.Label();
            this.gbxTcpStartup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxTcpStartup
            // 
            this.gbxTcpStartup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbxTcpStartup.Controls.Add(this.lblTcpStartup);
            this.gbxTcpStartup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbxTcpStartup.Location = new System.Drawing.Point(7, -2);
            this.gbxTcpStartup.Name = "gbxTcpStartup";
            this.gbxTcpStartup.Size = new System.Drawing.Size(780, 570);
            this.gbxTcpStartup.TabIndex = 0;
            this.gbxTcpStartup.TabStop = false;
            // 
            // lblTcpStartup
            // 
            this.lblTcpStartup.BackColor = System.Drawing.Color.Transparent;
            this.lblTcpStartup.Font = new System.Drawing.Font("Arial", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTcpStartup.ForeColor = System.Drawing.Color.Green;
            this.lblTcpStartup.Location = new System.Drawing.Point(40, 40);
            this.lblTcpStartup.Name = "lblTcpStartup";
            this.lblTcpStartup.Size = new System.Drawing.Size(700, 500);
            this.lblTcpStartup.TabIndex = 0;
            this.lblTcpStartup.Text = "TCP-Mode aktiv";
            this.lblTcpStartup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmTcpStartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 576);
            this.ControlBox = false;
            this.Controls.Add(this.gbxTcpStartup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTcpStartUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TCP-Mode aktiv";
            this.gbxTcpStartup.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
