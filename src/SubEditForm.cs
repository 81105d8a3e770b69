using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MXML
{
	/// <summary>
	/// Edits the Submenu Nodes
	/// </summary>
	public class SubEditForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupEditSub;
		private System.Windows.Forms.Button btnEditSubClear;
		private System.Windows.Forms.Button btnEditSubApply;
		private System.Windows.Forms.TextBox tbEditSubMedia;
		private System.Windows.Forms.Label lblEditSubMedia;
		private System.Windows.Forms.TextBox tbEditSubTitle;
		private System.Windows.Forms.Label lblEditSubTitle;
		private System.Windows.Forms.Button btnEditSubCancel;
		private System.ComponentModel.Container components = null;
		//passed from the node that called this form
		private System.Windows.Forms.TreeNode selNode;
		private ArrayList submenuList;
		private int index;

		//passed in form1
		private Form1 parentForm;

		/// <summary>
		/// Expects nodetag such as "submenuList[2]" and submenulist to be the list that this number
		/// indexes.
		/// </summary>
		public SubEditForm(System.Windows.Forms.TreeNode node, ArrayList submenulist, string nodetag, Form1 parentform)
		{
			//Required for Windows Form Designer support
			InitializeComponent();

			//hand over parameters from caller to class variables
			submenuList = submenulist;
			parentForm = parentform;

			selNode = node;
			//\"item" prefix is a dummy, to identify this control, we extract the numerical value afterwards.
			//if items and submenus do not contain differ in the numerical value (as well as different indexnumbers)
			//then tagnames need to be enhanced in connection with an additional differentiation to properly identify treenodes
			char[] ch = {'s', 'u', 'b', 'm', 'e','n', 'L','i', 't', '[', ']'};
			// Trim strips these characters from both ends, so "submenuList[2]" leaves "2". The set
			// also covers every letter of "itemList", so an item tag would parse too and pick the
			// same index here; only submenu tags may be passed.
			string s = nodetag.Trim(ch);
			index = Int32.Parse(s);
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
			this.groupEditSub = new System.Windows.Forms.GroupBox();
			this.btnEditSubClear = new System.Windows.Forms.Button();
			this.tbEditSubMedia = new System.Windows.Forms.TextBox();
			this.lblEditSubMedia = new System.Windows.Forms.Label();
			this.tbEditSubTitle = new System.Windows.Forms.TextBox();
			this.lblEditSubTitle = new System.Windows.Forms.Label();
			this.btnEditSubApply = new System.Windows.Forms.Button();
			this.btnEditSubCancel = new System.Windows.Forms.Button();
			this.groupEditSub.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupEditSub
			// 
			this.groupEditSub.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnEditSubClear,
																					   this.tbEditSubMedia,
																					   this.lblEditSubMedia,
																					   this.tbEditSubTitle,
																					   this.lblEditSubTitle});
			this.groupEditSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupEditSub.Location = new System.Drawing.Point(20, 20);
			this.groupEditSub.Name = "groupEditSub";
			this.groupEditSub.Size = new System.Drawing.Size(396, 95);
			this.groupEditSub.TabIndex = 1;
			this.groupEditSub.TabStop = false;
			this.groupEditSub.Text = "Submenu Node Configuration";
			// 
			// btnEditSubClear
			// 
			this.btnEditSubClear.Location = new System.Drawing.Point(310, 66);
			this.btnEditSubClear.Name = "btnEditSubClear";
			this.btnEditSubClear.TabIndex = 9;
			this.btnEditSubClear.Text = "Clear Fields";
			this.btnEditSubClear.Click += new System.EventHandler(this.btnEditSubClear_Click);
			// 
			// tbEditSubMedia
			// 
			this.tbEditSubMedia.Location = new System.Drawing.Point(72, 63);
			this.tbEditSubMedia.Name = "tbEditSubMedia";
			this.tbEditSubMedia.Size = new System.Drawing.Size(171, 20);
			this.tbEditSubMedia.TabIndex = 8;
			this.tbEditSubMedia.Text = "";
			// 
			// lblEditSubMedia
			// 
			this.lblEditSubMedia.Location = new System.Drawing.Point(33, 66);
			this.lblEditSubMedia.Name = "lblEditSubMedia";
			this.lblEditSubMedia.Size = new System.Drawing.Size(60, 12);
			this.lblEditSubMedia.TabIndex = 10;
			this.lblEditSubMedia.Text = "Media:";
			// 
			// tbEditSubTitle
			// 
			this.tbEditSubTitle.Location = new System.Drawing.Point(72, 27);
			this.tbEditSubTitle.Name = "tbEditSubTitle";
			this.tbEditSubTitle.Size = new System.Drawing.Size(171, 20);
			this.tbEditSubTitle.TabIndex = 7;
			this.tbEditSubTitle.Text = "";
			// 
			// lblEditSubTitle
			// 
			this.lblEditSubTitle.Location = new System.Drawing.Point(42, 30);
			this.lblEditSubTitle.Name = "lblEditSubTitle";
			this.lblEditSubTitle.Size = new System.Drawing.Size(60, 12);
			this.lblEditSubTitle.TabIndex = 8;
			this.lblEditSubTitle.Text = "Title:";
			// 
			// btnEditSubApply
			// 
			this.btnEditSubApply.Location = new System.Drawing.Point(370, 125);
			this.btnEditSubApply.Name = "btnEditSubApply";
			this.btnEditSubApply.TabIndex = 11;
			this.btnEditSubApply.Text = "Apply Edit";
			this.btnEditSubApply.Click += new System.EventHandler(this.btnEditSubApply_Click);
			// 
			// btnEditSubCancel
			// 
			this.btnEditSubCancel.Location = new System.Drawing.Point(290, 125);
			this.btnEditSubCancel.Name = "btnEditSubCancel";
			this.btnEditSubCancel.TabIndex = 10;
			this.btnEditSubCancel.Text = "Cancel";
			this.btnEditSubCancel.Click += new System.EventHandler(this.btnEditSubCancel_Click);
			// 
			// SubEditForm
			// 
			this.AcceptButton = this.btnEditSubApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(454, 153);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnEditSubCancel,
																		  this.groupEditSub,
																		  this.btnEditSubApply});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SubEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit";
			this.Load += new System.EventHandler(this.SubEditForm_Load);
			this.groupEditSub.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// prefills fields with values from current submenu node
		/// </summary>
		private void SubEditForm_Load(object sender, System.EventArgs e)
		{
			// There is no range check on index, so a tag past the end of the list throws
			// ArgumentOutOfRangeException.
			Submenu s = (Submenu)submenuList[index];

			tbEditSubTitle.Text = s.Title;
			tbEditSubMedia.Text = s.Media;
		}

		/// <summary>
		/// modifies submenu to the edit values, adjusts node text and hands back to form1
		/// </summary>
		private void btnEditSubApply_Click(object sender, System.EventArgs e)
		{
			// The Submenu is changed in place, so submenuList already holds the new title and
			// media when CaptureReturn is called. listItem and listSubmenu are left as they are.
			Submenu s = (Submenu)submenuList[index];

			s.Title = tbEditSubTitle.Text; 
			s.Media = tbEditSubMedia.Text; 

			// An empty title shows "SubMenu" on the node while Title itself stays empty.
			if (tbEditSubTitle.Text == "")
				selNode.Text = "SubMenu";
			else
				selNode.Text = tbEditSubTitle.Text; 
			
			//send back to form1
			parentForm.CaptureReturn(s, index);

			this.Close();
		}

		/// <summary>
		/// clear fields
		/// </summary>
		private void btnEditSubClear_Click(object sender, System.EventArgs e)
		{
			// Only the boxes are cleared; the submenu changes only on Apply Edit.
			tbEditSubMedia.Text = "";
			tbEditSubTitle.Text = "";
		}

		/// <summary>
		/// close window without any action
		/// </summary>
		private void btnEditSubCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing has been written to the submenu yet, so closing here discards all edits.
			this.Close();
		}
	}
}
