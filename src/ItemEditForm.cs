/*
 * Dialog for editing one Item held in a list shared with Form1. The constructor takes the list
 * index from the numeric part of the tree node's tag. On load, the Item's seven fields are copied
 * into the text boxes. Apply writes the boxes back into that same Item, retitles the tree node and
 * passes the Item and its index to Form1.CaptureReturn; Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MXML
{
	/// <summary>
	/// Modifies Attributes of Item Nodes
	/// </summary>
	public class ItemEditForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupEditItem;
		private System.Windows.Forms.TextBox tbEditItemAuto;
		private System.Windows.Forms.Label lblEditItemAuto;
		private System.Windows.Forms.TextBox tbEditItemThumb;
		private System.Windows.Forms.Label lblEditItemThumb;
		private System.Windows.Forms.TextBox tbEditItemPass;
		private System.Windows.Forms.Label lblEditItemPass;
		private System.Windows.Forms.TextBox tbEditItemMedia;
		private System.Windows.Forms.Label lblEditItemMedia;
		private System.Windows.Forms.TextBox tbEditItemExe;
		private System.Windows.Forms.Label lblEditItemExe;
		private System.Windows.Forms.Button btnEditItemApply;
		private System.Windows.Forms.TextBox tbEditItemDesc;
		private System.Windows.Forms.Label lblEditItemDesc;
		private System.Windows.Forms.TextBox tbEditItemTitle;
		private System.Windows.Forms.Label lblEditItemTitle;
		private System.Windows.Forms.Button btnEditItemClear;

		private System.Windows.Forms.Button btnEditItemCancel;
		private System.ComponentModel.Container components = null;

		//passed from the node that called this form
		private System.Windows.Forms.TreeNode selNode;
		/// <summary>
		/// Same ArrayList object the caller passed in, so Apply changes the caller's Item directly
		/// rather than a copy.
		/// </summary>
		private ArrayList itemList;
		private int index;

		//passed in form1
		private Form1 parentForm;

		public ItemEditForm(System.Windows.Forms.TreeNode node, ArrayList itemlist, string nodetag, Form1 parentform)
		{
			//Required for Windows Form Designer support
			InitializeComponent();

			//hand over parameters from caller to class variables
			itemList = itemlist;
			parentForm = parentform;

			selNode = node;
			//\"item" prefix is a dummy, to identify this control, we extract the numerical value afterwards.
			//if items and submenus do not contain differ in the numerical value (as well as different indexnumbers)
			//then tagnames need to be enhanced in connection with an additional differentiation to properly identify treenodes
			char[] ch = {'i', 't', 'e', 'm', 'L','s', '[', ']'};
			string s = nodetag.Trim(ch);
			// Int32.Parse throws a FormatException if anything other than a number survives the
			// trim, so the form cannot be built from an unexpected tag.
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
			this.groupEditItem = new System.Windows.Forms.GroupBox();
			this.tbEditItemAuto = new System.Windows.Forms.TextBox();
			this.lblEditItemAuto = new System.Windows.Forms.Label();
			this.tbEditItemThumb = new System.Windows.Forms.TextBox();
			this.lblEditItemThumb = new System.Windows.Forms.Label();
			this.tbEditItemPass = new System.Windows.Forms.TextBox();
			this.lblEditItemPass = new System.Windows.Forms.Label();
			this.tbEditItemMedia = new System.Windows.Forms.TextBox();
			this.lblEditItemMedia = new System.Windows.Forms.Label();
			this.tbEditItemExe = new System.Windows.Forms.TextBox();
			this.lblEditItemExe = new System.Windows.Forms.Label();
			this.tbEditItemDesc = new System.Windows.Forms.TextBox();
			this.lblEditItemDesc = new System.Windows.Forms.Label();
			this.tbEditItemTitle = new System.Windows.Forms.TextBox();
			this.lblEditItemTitle = new System.Windows.Forms.Label();
			this.btnEditItemClear = new System.Windows.Forms.Button();
			this.btnEditItemApply = new System.Windows.Forms.Button();
			this.btnEditItemCancel = new System.Windows.Forms.Button();
			this.groupEditItem.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupEditItem
			// 
			this.groupEditItem.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.tbEditItemAuto,
																						this.lblEditItemAuto,
																						this.tbEditItemThumb,
																						this.lblEditItemThumb,
																						this.tbEditItemPass,
																						this.lblEditItemPass,
																						this.tbEditItemMedia,
																						this.lblEditItemMedia,
																						this.tbEditItemExe,
																						this.lblEditItemExe,
																						this.tbEditItemDesc,
																						this.lblEditItemDesc,
																						this.tbEditItemTitle,
																						this.lblEditItemTitle,
																						this.btnEditItemClear});
			this.groupEditItem.Location = new System.Drawing.Point(20, 20);
			this.groupEditItem.Name = "groupEditItem";
			this.groupEditItem.Size = new System.Drawing.Size(396, 267);
			this.groupEditItem.TabIndex = 13;
			this.groupEditItem.TabStop = false;
			this.groupEditItem.Text = "Item Node Configuration";
			// 
			// tbEditItemAuto
			// 
			this.tbEditItemAuto.Location = new System.Drawing.Point(75, 164);
			this.tbEditItemAuto.Name = "tbEditItemAuto";
			this.tbEditItemAuto.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemAuto.TabIndex = 11;
			this.tbEditItemAuto.Text = "";
			// 
			// lblEditItemAuto
			// 
			this.lblEditItemAuto.Location = new System.Drawing.Point(25, 167);
			this.lblEditItemAuto.Name = "lblEditItemAuto";
			this.lblEditItemAuto.Size = new System.Drawing.Size(60, 12);
			this.lblEditItemAuto.TabIndex = 21;
			this.lblEditItemAuto.Text = "Auto Dir:";
			// 
			// tbEditItemThumb
			// 
			this.tbEditItemThumb.Location = new System.Drawing.Point(75, 232);
			this.tbEditItemThumb.Name = "tbEditItemThumb";
			this.tbEditItemThumb.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemThumb.TabIndex = 13;
			this.tbEditItemThumb.Text = "";
			// 
			// lblEditItemThumb
			// 
			this.lblEditItemThumb.Location = new System.Drawing.Point(15, 235);
			this.lblEditItemThumb.Name = "lblEditItemThumb";
			this.lblEditItemThumb.Size = new System.Drawing.Size(60, 12);
			this.lblEditItemThumb.TabIndex = 19;
			this.lblEditItemThumb.Text = "Thumbnail:";
			// 
			// tbEditItemPass
			// 
			this.tbEditItemPass.Location = new System.Drawing.Point(75, 198);
			this.tbEditItemPass.Name = "tbEditItemPass";
			this.tbEditItemPass.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemPass.TabIndex = 12;
			this.tbEditItemPass.Text = "";
			// 
			// lblEditItemPass
			// 
			this.lblEditItemPass.Location = new System.Drawing.Point(17, 202);
			this.lblEditItemPass.Name = "lblEditItemPass";
			this.lblEditItemPass.Size = new System.Drawing.Size(60, 12);
			this.lblEditItemPass.TabIndex = 17;
			this.lblEditItemPass.Text = "Passcode:";
			// 
			// tbEditItemMedia
			// 
			this.tbEditItemMedia.Location = new System.Drawing.Point(75, 130);
			this.tbEditItemMedia.Name = "tbEditItemMedia";
			this.tbEditItemMedia.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemMedia.TabIndex = 10;
			this.tbEditItemMedia.Text = "";
			// 
			// lblEditItemMedia
			// 
			this.lblEditItemMedia.Location = new System.Drawing.Point(35, 135);
			this.lblEditItemMedia.Name = "lblEditItemMedia";
			this.lblEditItemMedia.Size = new System.Drawing.Size(60, 12);
			this.lblEditItemMedia.TabIndex = 15;
			this.lblEditItemMedia.Text = "Media:";
			// 
			// tbEditItemExe
			// 
			this.tbEditItemExe.Location = new System.Drawing.Point(75, 96);
			this.tbEditItemExe.Name = "tbEditItemExe";
			this.tbEditItemExe.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemExe.TabIndex = 9;
			this.tbEditItemExe.Text = "";
			// 
			// lblEditItemExe
			// 
			this.lblEditItemExe.Location = new System.Drawing.Point(47, 100);
			this.lblEditItemExe.Name = "lblEditItemExe";
			this.lblEditItemExe.Size = new System.Drawing.Size(60, 12);
			this.lblEditItemExe.TabIndex = 13;
			this.lblEditItemExe.Text = "Exe:";
			// 
			// tbEditItemDesc
			// 
			this.tbEditItemDesc.Location = new System.Drawing.Point(75, 62);
			this.tbEditItemDesc.Name = "tbEditItemDesc";
			this.tbEditItemDesc.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemDesc.TabIndex = 8;
			this.tbEditItemDesc.Text = "";
			// 
			// lblEditItemDesc
			// 
			this.lblEditItemDesc.Location = new System.Drawing.Point(10, 65);
			this.lblEditItemDesc.Name = "lblEditItemDesc";
			this.lblEditItemDesc.Size = new System.Drawing.Size(70, 12);
			this.lblEditItemDesc.TabIndex = 10;
			this.lblEditItemDesc.Text = "Description:";
			// 
			// tbEditItemTitle
			// 
			this.tbEditItemTitle.Location = new System.Drawing.Point(75, 28);
			this.tbEditItemTitle.Name = "tbEditItemTitle";
			this.tbEditItemTitle.Size = new System.Drawing.Size(171, 20);
			this.tbEditItemTitle.TabIndex = 7;
			this.tbEditItemTitle.Text = "";
			// 
			// lblEditItemTitle
			// 
			this.lblEditItemTitle.Location = new System.Drawing.Point(45, 32);
			this.lblEditItemTitle.Name = "lblEditItemTitle";
			this.lblEditItemTitle.Size = new System.Drawing.Size(60, 12);
			this.lblEditItemTitle.TabIndex = 8;
			this.lblEditItemTitle.Text = "Title:";
			// 
			// btnEditItemClear
			// 
			this.btnEditItemClear.Location = new System.Drawing.Point(310, 238);
			this.btnEditItemClear.Name = "btnEditItemClear";
			this.btnEditItemClear.TabIndex = 14;
			this.btnEditItemClear.Text = "Clear Fields";
			this.btnEditItemClear.Click += new System.EventHandler(this.btnEditItemClear_Click);
			// 
			// btnEditItemApply
			// 
			this.btnEditItemApply.Location = new System.Drawing.Point(370, 297);
			this.btnEditItemApply.Name = "btnEditItemApply";
			this.btnEditItemApply.TabIndex = 16;
			this.btnEditItemApply.Text = "Apply Edit";
			this.btnEditItemApply.Click += new System.EventHandler(this.btnEditItemApply_Click);
			// 
			// btnEditItemCancel
			// 
			this.btnEditItemCancel.Location = new System.Drawing.Point(290, 297);
			this.btnEditItemCancel.Name = "btnEditItemCancel";
			this.btnEditItemCancel.TabIndex = 15;
			this.btnEditItemCancel.Text = "Cancel";
			this.btnEditItemCancel.Click += new System.EventHandler(this.btnEditItemCancel_Click);
			// 
			// ItemEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(454, 328);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnEditItemCancel,
																		  this.groupEditItem,
																		  this.btnEditItemApply});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ItemEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit";
			this.Load += new System.EventHandler(this.ItemEditForm_Load);
			this.groupEditItem.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// prefills fields with values from current item node
		/// </summary>
		private void ItemEditForm_Load(object sender, System.EventArgs e)
		{
			// index must lie within itemList and point at an Item, or the lookup or cast throws
			// before any field is filled.
			Item i = (Item)itemList[index];

			tbEditItemTitle.Text = i.Title;
			tbEditItemDesc.Text = i.Description;
			tbEditItemExe.Text = i.Exe;
			tbEditItemMedia.Text = i.Media;
			tbEditItemAuto.Text = i.AutoDir;
			tbEditItemPass.Text = i.Passcode;
			tbEditItemThumb.Text = i.Thumbnail;
		}

		/// <summary>
		/// modifies item to the edit values, adjusts node text and hands back to form1
		/// </summary>
		private void btnEditItemApply_Click(object sender, System.EventArgs e)
		{
			// Same Item as shown on load; its fields are overwritten below before Form1 is told.
			Item i = (Item)itemList[index];

			i.Title = tbEditItemTitle.Text; 
			i.Description = tbEditItemDesc.Text; 
			i.Exe = tbEditItemExe.Text; 
			i.Media = tbEditItemMedia.Text; 
			i.AutoDir = tbEditItemAuto.Text; 
			i.Passcode = tbEditItemPass.Text; 
			i.Thumbnail = tbEditItemThumb.Text; 

			// An empty title still gives the tree node a visible label, though the Item itself
			// keeps the empty Title.
			if (tbEditItemTitle.Text == "")
				selNode.Text = "Item";
			else
				selNode.Text = tbEditItemTitle.Text; 
			
			//send back to form1
			parentForm.CaptureReturn(i, index);

			this.Close();
		}

		/// <summary>
		/// clear fields
		/// </summary>
		private void btnEditItemClear_Click(object sender, System.EventArgs e)
		{
			// Only the boxes are emptied; the Item stays unchanged until Apply copies these blanks
			// into it.
			tbEditItemTitle.Text = "";
			tbEditItemDesc.Text = "";			
			tbEditItemExe.Text = "";
			tbEditItemMedia.Text = "";
			tbEditItemAuto.Text = "";
			tbEditItemPass.Text = "";
			tbEditItemThumb.Text = "";
			
		}

		/// <summary>
		/// close window without any action
		/// </summary>
		private void btnEditItemCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing from the boxes is written back, so the Item and node keep their previous
			// values.
			this.Close();
		}
	}
}
