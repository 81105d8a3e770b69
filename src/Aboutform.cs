using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MXML
{
	/// <summary>
	/// Shows the program's name and version, opened from Help > About
	/// </summary>
	public class Aboutform : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAboutName;
		private System.Windows.Forms.Button btnAboutOK;
		private System.ComponentModel.Container components = null;

		public Aboutform()
		{
			//Required for Windows Form Designer support
			InitializeComponent();

			// Name and version come from the assembly, so they follow the build.
			lblAboutName.Text = Application.ProductName + " " + Application.ProductVersion;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAboutName = new System.Windows.Forms.Label();
			this.btnAboutOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblAboutName
			// 
			this.lblAboutName.Location = new System.Drawing.Point(20, 20);
			this.lblAboutName.Name = "lblAboutName";
			this.lblAboutName.Size = new System.Drawing.Size(260, 20);
			this.lblAboutName.TabIndex = 1;
			// 
			// btnAboutOK
			// 
			this.btnAboutOK.Location = new System.Drawing.Point(205, 55);
			this.btnAboutOK.Name = "btnAboutOK";
			this.btnAboutOK.TabIndex = 0;
			this.btnAboutOK.Text = "OK";
			this.btnAboutOK.Click += new System.EventHandler(this.btnAboutOK_Click);
			// 
			// Aboutform
			// 
			this.AcceptButton = this.btnAboutOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 90);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnAboutOK,
																		  this.lblAboutName});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Aboutform";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// close window
		/// </summary>
		private void btnAboutOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
