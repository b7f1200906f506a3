/*
 * A dialog for choosing whether surface import cuts run parallel to X or Y. On load it preselects
 * a radio button from the flag A.SurfaceSortParallelToY. OK writes the choice back to that flag,
 * and cancel closes the form without changing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CmodSTL;
using DAT;

namespace CmodSTL {
	/// <summary>
	/// Oberflächenimport.
	/// </summary>
	public class frmSurface : System.Windows.Forms.Form {
	#region variables and properties

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.GroupBox gbxImportParameter;
		private System.Windows.Forms.RadioButton rbtnParallelY;
		private System.Windows.Forms.RadioButton rbtnParallelX;
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);

		}
		#endregion
		#region "Designer generierter Code"
		private void InitializeComponent() {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxImportParameter = new System.Windows.Forms.GroupBox();
            this.rbtnParallelY = new System.Windows.Forms.RadioButton();
            this.rbtnParallelX = new System.Windows.Forms.RadioButton();
            this.gbxImportParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(10, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 29);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(253, 90);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(88, 29);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "ABBRECHEN";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // gbxImportParameter
            // 
            this.gbxImportParameter.Controls.Add(this.rbtnParallelY);
            this.gbxImportParameter.Controls.Add(this.rbtnParallelX);
            this.gbxImportParameter.Location = new System.Drawing.Point(10, 10);
            this.gbxImportParameter.Name = "gbxImportParameter";
            this.gbxImportParameter.Size = new System.Drawing.Size(331, 65);
            this.gbxImportParameter.TabIndex = 3;
            this.gbxImportParameter.TabStop = false;
            this.gbxImportParameter.Text = "PARAMETER IMPORT";
            // 
            // rbtnParallelY
            // 
            this.rbtnParallelY.Location = new System.Drawing.Point(188, 22);
            this.rbtnParallelY.Name = "rbtnParallelY";
            this.rbtnParallelY.Size = new System.Drawing.Size(136, 25);
            this.rbtnParallelY.TabIndex = 1;
            this.rbtnParallelY.TabStop = true;
            this.rbtnParallelY.Text = "Schnitte parallel zu Y";
            this.rbtnParallelY.UseVisualStyleBackColor = true;
            // 
            // rbtnParallelX
            // 
            this.rbtnParallelX.Location = new System.Drawing.Point(20, 22);
            this.rbtnParallelX.Name = "rbtnParallelX";
            this.rbtnParallelX.Size = new System.Drawing.Size(136, 25);
            this.rbtnParallelX.TabIndex = 0;
            this.rbtnParallelX.TabStop = true;
            this.rbtnParallelX.Text = "Schnitte parallel zu X";
            this.rbtnParallelX.UseVisualStyleBackColor = true;
            // 
            // frmSurface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 132);
            this.ControlBox = false;
            this.Controls.Add(this.gbxImportParameter);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSurface";
            this.Text = "Oberflächen-Import";
            this.Load += new System.EventHandler(this.frmSurface_Load);
            this.gbxImportParameter.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public frmSurface() : base() {
            InitializeComponent();
        } // End Sub New

		#region "Event-Handlers"
		private void btnOk_Click(System.Object sender, System.EventArgs e) {
            // Only the Y button is read. The two radio buttons share a group box, so an unchecked
            // Y means X was chosen.
            A.SurfaceSortParallelToY = rbtnParallelY.Checked;
            Close();
        } // End Sub
		private void btnAbbrechen_Click(System.Object sender, System.EventArgs e) {
            Close();
        }
		private void frmSurface_Load(System.Object sender, System.EventArgs e) {
            // Checking one button here means OK always stores a definite choice, even if the user
            // changes nothing.
            if (A.SurfaceSortParallelToY) {
                rbtnParallelY.Checked = true;
            } else {
                rbtnParallelX.Checked = true;
            } // End If
        }
		#endregion


	}  //End Class
} //End Namespace
