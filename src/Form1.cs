/*
 * A Windows Forms editor that collects configuration values and a nested menu layout, saves them
 * as one XML file, and can load such a file back into the form. Every settings control has a
 * change handler that copies its value into one of five settings objects, and saving reads those
 * objects, not the controls. The menu is a TreeView whose nodes carry string tags such as
 * "itemList[3]" or "submenuList[0]". Each tag points into one of two ArrayLists that hold the
 * actual Item and Submenu data, and saving walks the tree and resolves each tag. Importing first
 * resets the form, then passes the file to a dispatcher one node at a time, which fills the
 * controls, the settings objects and the tree together.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace MXML
{

	/// <summary>
	/// Main window. It owns all editor state: the settings objects, the two menu lists and the tree
	/// that arranges them. Its handlers keep these three in step.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{

		#region Variables

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFileHead;
		private System.Windows.Forms.MenuItem menuHelpHead;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.MenuItem menuBuild;
		private System.Windows.Forms.MenuItem menuQuit;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.TabPage tabMain;
		private System.Windows.Forms.TabPage tabPref;
		private System.Windows.Forms.TabPage tabNetwork;
		private System.Windows.Forms.TabPage tabMusic;
		private System.Windows.Forms.TabPage tabMenu;
		private System.Windows.Forms.TabPage tabFTP;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.CheckBox chkMainAllowVideoSound;
		private System.Windows.Forms.CheckBox chkMainRemoveDuplicates;
		private System.Windows.Forms.CheckBox chkMainRemoveInvalid;
		private System.Windows.Forms.Label lblMainDiscTitle;
		private System.Windows.Forms.Label lblMainDiscSubtitle;
		private System.Windows.Forms.Label lblMainLoadSkin;
		private System.Windows.Forms.TextBox tbMainDiscTitle;
		private System.Windows.Forms.TextBox tbMainDiscSubtitle;
		private System.Windows.Forms.TextBox tbMainLoadSkin;
		private System.Windows.Forms.TextBox tbPrefCommandLine;
		private System.Windows.Forms.TextBox tbPrefDVDPlayer;
		private System.Windows.Forms.Label lblPrefDVDPlayer;
		private System.Windows.Forms.Label lblPrefCommandLine;
		private System.Windows.Forms.TextBox tbPrefNickname;
		private System.Windows.Forms.Label lblPrefNickname;
		private System.Windows.Forms.TextBox tbPrefTimeServer;
		private System.Windows.Forms.Label lblPrefFTP;
		private System.Windows.Forms.Label lblPrefTimeServer;
		private System.Windows.Forms.DomainUpDown dudPrefFTP;
		private System.Windows.Forms.CheckBox chkPrefAutoLoadMulti;
		private System.Windows.Forms.CheckBox chkPrefDeep;
		private System.Windows.Forms.CheckBox chkPrefCelsius;
		private System.Windows.Forms.CheckBox chkPrefClock;
		private System.Windows.Forms.CheckBox chkPrefAutoMovie;
		private System.Windows.Forms.CheckBox chkPrefAutoGame;
		private System.Windows.Forms.CheckBox chkNetDHCP;
		private System.Windows.Forms.TextBox tbNetSubnet;
		private System.Windows.Forms.TextBox tbNetGateway;
		private System.Windows.Forms.TextBox tbNetIP;
		private System.Windows.Forms.Label lblNetIP;
		private System.Windows.Forms.Label lblNetGateway;
		private System.Windows.Forms.Label lblNetSubnet;
		private System.Windows.Forms.TextBox tbNetDNS2;
		private System.Windows.Forms.TextBox tbNetDNS1;
		private System.Windows.Forms.Label lblNetDNS1;
		private System.Windows.Forms.Label lblNetDNS2;
		private System.Windows.Forms.CheckBox chkFTPanon;
		private System.Windows.Forms.TextBox tbFTPPort;
		private System.Windows.Forms.TextBox tbFTProot;
		private System.Windows.Forms.Label lblFTProot;
		private System.Windows.Forms.Label lblFTPPort;
		private System.Windows.Forms.CheckBox chkMusicUse;
		private System.Windows.Forms.TextBox tbMusicDir;
		private System.Windows.Forms.Label lblMusicDir;
		private System.Windows.Forms.CheckBox chkMusicGlobal;
		private System.Windows.Forms.CheckBox chkMusicRandom;
		private System.Windows.Forms.GroupBox groupMenuSub;
		private System.Windows.Forms.TextBox tbMenuSubTitle;
		private System.Windows.Forms.Label lblMenuSubTitle;
		private System.Windows.Forms.TextBox tbMenuSubMedia;
		private System.Windows.Forms.Label lblMenuSubMedia;
		private System.Windows.Forms.Button btnMenuSubAdd;
		private System.Windows.Forms.GroupBox groupMenuItem;
		private System.Windows.Forms.Button btnMenuItemAdd;
		private System.Windows.Forms.Label lblMenuItemDesc;
		private System.Windows.Forms.Label lblMenuItemTitle;
		private System.Windows.Forms.Label lblMenuItemMedia;
		private System.Windows.Forms.Label lblMenuItemExe;
		private System.Windows.Forms.Label lblMenuItemThumb;
		private System.Windows.Forms.Label lblMenuItemPass;
		private System.Windows.Forms.Button btnMenuDelete;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.TextBox tbMenuItemDesc;
		private System.Windows.Forms.TextBox tbMenuItemTitle;
		private System.Windows.Forms.TextBox tbMenuItemMedia;
		private System.Windows.Forms.TextBox tbMenuItemExe;
		private System.Windows.Forms.TextBox tbMenuItemThumb;
		private System.Windows.Forms.TextBox tbMenuItemPass;
		private System.Windows.Forms.TextBox tbMenuItemAuto;
		private System.Windows.Forms.Label lblMenuItemAuto;
		private System.Windows.Forms.Button btnMenuSubClear;
		private System.Windows.Forms.Button btnMenuItemClear;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnMenuEdit;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.MenuItem menuOpen;
 

		/// <summary>
		/// Settings objects filled by the change handlers and by import, and read by WriteXML.
		/// Saved values come from here, not from the controls.
		/// </summary>
		Main mainClass = new Main();
		Preferences prefClass = new Preferences();
		Network netClass = new Network();
		FTPServer ftpClass = new FTPServer();
		Music musicClass = new Music();

		/// <summary>
		/// A tree node's tag names one of these lists and the index that ArrayList.Add returned for
		/// its entry. Entries are never removed or reordered, so every tag keeps resolving to the
		/// same object.
		/// </summary>
		ArrayList itemList = new ArrayList();
		ArrayList submenuList = new ArrayList();

		/// <summary>
		/// Parent node used while importing. The Menu branch of GetParameters points it at the
		/// tree's top node before items and submenus are attached.
		/// </summary>
		private System.Windows.Forms.TreeNode selNode = new System.Windows.Forms.TreeNode();
		private System.ComponentModel.IContainer components;

		#endregion

		
		/// <summary>
		/// Builds all controls. The settings objects and lists are created by their field
		/// initializers before this runs.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
		}

		#region Dispose

		/// <summary>
		/// Disposes the designer container, which holds the image list, when called from
		/// Dispose(true). The base class then releases the form itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region InitializeComponent

		/// <summary>
		/// Designer-generated layout and event wiring. Each control's starting Checked or Text
		/// value is assigned before its change handler is attached, so those assignments do not run
		/// the handlers. The tree starts with a single untagged "Root Menu" node.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFileHead = new System.Windows.Forms.MenuItem();
			this.menuOpen = new System.Windows.Forms.MenuItem();
			this.menuBuild = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuQuit = new System.Windows.Forms.MenuItem();
			this.menuHelpHead = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabMain = new System.Windows.Forms.TabPage();
			this.chkMainRemoveInvalid = new System.Windows.Forms.CheckBox();
			this.chkMainRemoveDuplicates = new System.Windows.Forms.CheckBox();
			this.chkMainAllowVideoSound = new System.Windows.Forms.CheckBox();
			this.tbMainLoadSkin = new System.Windows.Forms.TextBox();
			this.tbMainDiscSubtitle = new System.Windows.Forms.TextBox();
			this.tbMainDiscTitle = new System.Windows.Forms.TextBox();
			this.lblMainDiscTitle = new System.Windows.Forms.Label();
			this.lblMainDiscSubtitle = new System.Windows.Forms.Label();
			this.lblMainLoadSkin = new System.Windows.Forms.Label();
			this.tabPref = new System.Windows.Forms.TabPage();
			this.chkPrefClock = new System.Windows.Forms.CheckBox();
			this.chkPrefAutoMovie = new System.Windows.Forms.CheckBox();
			this.chkPrefAutoGame = new System.Windows.Forms.CheckBox();
			this.dudPrefFTP = new System.Windows.Forms.DomainUpDown();
			this.tbPrefTimeServer = new System.Windows.Forms.TextBox();
			this.lblPrefFTP = new System.Windows.Forms.Label();
			this.lblPrefTimeServer = new System.Windows.Forms.Label();
			this.chkPrefAutoLoadMulti = new System.Windows.Forms.CheckBox();
			this.chkPrefDeep = new System.Windows.Forms.CheckBox();
			this.chkPrefCelsius = new System.Windows.Forms.CheckBox();
			this.tbPrefNickname = new System.Windows.Forms.TextBox();
			this.tbPrefCommandLine = new System.Windows.Forms.TextBox();
			this.tbPrefDVDPlayer = new System.Windows.Forms.TextBox();
			this.lblPrefDVDPlayer = new System.Windows.Forms.Label();
			this.lblPrefCommandLine = new System.Windows.Forms.Label();
			this.lblPrefNickname = new System.Windows.Forms.Label();
			this.tabNetwork = new System.Windows.Forms.TabPage();
			this.tbNetDNS2 = new System.Windows.Forms.TextBox();
			this.tbNetDNS1 = new System.Windows.Forms.TextBox();
			this.lblNetDNS1 = new System.Windows.Forms.Label();
			this.lblNetDNS2 = new System.Windows.Forms.Label();
			this.chkNetDHCP = new System.Windows.Forms.CheckBox();
			this.tbNetSubnet = new System.Windows.Forms.TextBox();
			this.tbNetGateway = new System.Windows.Forms.TextBox();
			this.tbNetIP = new System.Windows.Forms.TextBox();
			this.lblNetIP = new System.Windows.Forms.Label();
			this.lblNetGateway = new System.Windows.Forms.Label();
			this.lblNetSubnet = new System.Windows.Forms.Label();
			this.tabFTP = new System.Windows.Forms.TabPage();
			this.chkFTPanon = new System.Windows.Forms.CheckBox();
			this.tbFTPPort = new System.Windows.Forms.TextBox();
			this.tbFTProot = new System.Windows.Forms.TextBox();
			this.lblFTProot = new System.Windows.Forms.Label();
			this.lblFTPPort = new System.Windows.Forms.Label();
			this.tabMusic = new System.Windows.Forms.TabPage();
			this.chkMusicRandom = new System.Windows.Forms.CheckBox();
			this.chkMusicGlobal = new System.Windows.Forms.CheckBox();
			this.chkMusicUse = new System.Windows.Forms.CheckBox();
			this.tbMusicDir = new System.Windows.Forms.TextBox();
			this.lblMusicDir = new System.Windows.Forms.Label();
			this.tabMenu = new System.Windows.Forms.TabPage();
			this.btnMenuEdit = new System.Windows.Forms.Button();
			this.btnMenuDelete = new System.Windows.Forms.Button();
			this.groupMenuSub = new System.Windows.Forms.GroupBox();
			this.btnMenuSubClear = new System.Windows.Forms.Button();
			this.btnMenuSubAdd = new System.Windows.Forms.Button();
			this.tbMenuSubMedia = new System.Windows.Forms.TextBox();
			this.lblMenuSubMedia = new System.Windows.Forms.Label();
			this.tbMenuSubTitle = new System.Windows.Forms.TextBox();
			this.lblMenuSubTitle = new System.Windows.Forms.Label();
			this.groupMenuItem = new System.Windows.Forms.GroupBox();
			this.tbMenuItemAuto = new System.Windows.Forms.TextBox();
			this.lblMenuItemAuto = new System.Windows.Forms.Label();
			this.tbMenuItemThumb = new System.Windows.Forms.TextBox();
			this.lblMenuItemThumb = new System.Windows.Forms.Label();
			this.tbMenuItemPass = new System.Windows.Forms.TextBox();
			this.lblMenuItemPass = new System.Windows.Forms.Label();
			this.tbMenuItemMedia = new System.Windows.Forms.TextBox();
			this.lblMenuItemMedia = new System.Windows.Forms.Label();
			this.tbMenuItemExe = new System.Windows.Forms.TextBox();
			this.lblMenuItemExe = new System.Windows.Forms.Label();
			this.btnMenuItemAdd = new System.Windows.Forms.Button();
			this.tbMenuItemDesc = new System.Windows.Forms.TextBox();
			this.lblMenuItemDesc = new System.Windows.Forms.Label();
			this.tbMenuItemTitle = new System.Windows.Forms.TextBox();
			this.lblMenuItemTitle = new System.Windows.Forms.Label();
			this.btnMenuItemClear = new System.Windows.Forms.Button();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabControl.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tabPref.SuspendLayout();
			this.tabNetwork.SuspendLayout();
			this.tabFTP.SuspendLayout();
			this.tabMusic.SuspendLayout();
			this.tabMenu.SuspendLayout();
			this.groupMenuSub.SuspendLayout();
			this.groupMenuItem.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFileHead,
																					  this.menuHelpHead});
			// 
			// menuFileHead
			// 
			this.menuFileHead.Index = 0;
			this.menuFileHead.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuOpen,
																						 this.menuBuild,
																						 this.menuItem6,
																						 this.menuQuit});
			this.menuFileHead.Text = "File";
			// 
			// menuOpen
			// 
			this.menuOpen.Index = 0;
			this.menuOpen.Text = "&Import";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuBuild
			// 
			this.menuBuild.Index = 1;
			this.menuBuild.Text = "&Save";
			this.menuBuild.Click += new System.EventHandler(this.menuBuild_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.Text = "-";
			// 
			// menuQuit
			// 
			this.menuQuit.Index = 3;
			this.menuQuit.Text = "&Quit";
			this.menuQuit.Click += new System.EventHandler(this.menuQuit_Click);
			// 
			// menuHelpHead
			// 
			this.menuHelpHead.Index = 1;
			this.menuHelpHead.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuAbout});
			this.menuHelpHead.Text = "Help";
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 0;
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// treeView
			// 
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.ImageList = this.imageList1;
			this.treeView.Location = new System.Drawing.Point(516, 29);
			this.treeView.Name = "treeView";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				 new System.Windows.Forms.TreeNode("Root Menu")});
			this.treeView.Size = new System.Drawing.Size(327, 448);
			this.treeView.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabMain);
			this.tabControl.Controls.Add(this.tabPref);
			this.tabControl.Controls.Add(this.tabNetwork);
			this.tabControl.Controls.Add(this.tabFTP);
			this.tabControl.Controls.Add(this.tabMusic);
			this.tabControl.Controls.Add(this.tabMenu);
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Location = new System.Drawing.Point(6, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(504, 469);
			this.tabControl.TabIndex = 1;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.chkMainRemoveInvalid);
			this.tabMain.Controls.Add(this.chkMainRemoveDuplicates);
			this.tabMain.Controls.Add(this.chkMainAllowVideoSound);
			this.tabMain.Controls.Add(this.tbMainLoadSkin);
			this.tabMain.Controls.Add(this.tbMainDiscSubtitle);
			this.tabMain.Controls.Add(this.tbMainDiscTitle);
			this.tabMain.Controls.Add(this.lblMainDiscTitle);
			this.tabMain.Controls.Add(this.lblMainDiscSubtitle);
			this.tabMain.Controls.Add(this.lblMainLoadSkin);
			this.tabMain.Location = new System.Drawing.Point(4, 22);
			this.tabMain.Name = "tabMain";
			this.tabMain.Size = new System.Drawing.Size(496, 443);
			this.tabMain.TabIndex = 0;
			this.tabMain.Text = "Main";
			// 
			// chkMainRemoveInvalid
			// 
			this.chkMainRemoveInvalid.Checked = true;
			this.chkMainRemoveInvalid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMainRemoveInvalid.Location = new System.Drawing.Point(162, 222);
			this.chkMainRemoveInvalid.Name = "chkMainRemoveInvalid";
			this.chkMainRemoveInvalid.TabIndex = 6;
			this.chkMainRemoveInvalid.Text = "Remove Invalid";
			this.chkMainRemoveInvalid.CheckedChanged += new System.EventHandler(this.chkMainRemoveInvalid_CheckedChanged);
			// 
			// chkMainRemoveDuplicates
			// 
			this.chkMainRemoveDuplicates.Checked = true;
			this.chkMainRemoveDuplicates.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMainRemoveDuplicates.Location = new System.Drawing.Point(162, 186);
			this.chkMainRemoveDuplicates.Name = "chkMainRemoveDuplicates";
			this.chkMainRemoveDuplicates.Size = new System.Drawing.Size(129, 24);
			this.chkMainRemoveDuplicates.TabIndex = 5;
			this.chkMainRemoveDuplicates.Text = "Remove Duplicates";
			this.chkMainRemoveDuplicates.CheckedChanged += new System.EventHandler(this.chkMainRemoveDuplicates_CheckedChanged);
			// 
			// chkMainAllowVideoSound
			// 
			this.chkMainAllowVideoSound.Checked = true;
			this.chkMainAllowVideoSound.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMainAllowVideoSound.Location = new System.Drawing.Point(162, 150);
			this.chkMainAllowVideoSound.Name = "chkMainAllowVideoSound";
			this.chkMainAllowVideoSound.Size = new System.Drawing.Size(138, 24);
			this.chkMainAllowVideoSound.TabIndex = 4;
			this.chkMainAllowVideoSound.Text = "Allow Video Sound";
			this.chkMainAllowVideoSound.CheckedChanged += new System.EventHandler(this.chkMainAllowVideoSound_CheckedChanged);
			// 
			// tbMainLoadSkin
			// 
			this.tbMainLoadSkin.Location = new System.Drawing.Point(162, 111);
			this.tbMainLoadSkin.Name = "tbMainLoadSkin";
			this.tbMainLoadSkin.Size = new System.Drawing.Size(171, 20);
			this.tbMainLoadSkin.TabIndex = 3;
			this.tbMainLoadSkin.Text = "";
			this.tbMainLoadSkin.TextChanged += new System.EventHandler(this.tbMainLoadSkin_TextChanged);
			// 
			// tbMainDiscSubtitle
			// 
			this.tbMainDiscSubtitle.Location = new System.Drawing.Point(162, 75);
			this.tbMainDiscSubtitle.Name = "tbMainDiscSubtitle";
			this.tbMainDiscSubtitle.Size = new System.Drawing.Size(171, 20);
			this.tbMainDiscSubtitle.TabIndex = 2;
			this.tbMainDiscSubtitle.Text = "";
			this.tbMainDiscSubtitle.TextChanged += new System.EventHandler(this.tbMainDiscSubtitle_TextChanged);
			// 
			// tbMainDiscTitle
			// 
			this.tbMainDiscTitle.Location = new System.Drawing.Point(162, 39);
			this.tbMainDiscTitle.Name = "tbMainDiscTitle";
			this.tbMainDiscTitle.Size = new System.Drawing.Size(171, 20);
			this.tbMainDiscTitle.TabIndex = 1;
			this.tbMainDiscTitle.Text = "";
			this.tbMainDiscTitle.TextChanged += new System.EventHandler(this.tbMainDiscTitle_TextChanged);
			// 
			// lblMainDiscTitle
			// 
			this.lblMainDiscTitle.Location = new System.Drawing.Point(105, 42);
			this.lblMainDiscTitle.Name = "lblMainDiscTitle";
			this.lblMainDiscTitle.Size = new System.Drawing.Size(60, 12);
			this.lblMainDiscTitle.TabIndex = 6;
			this.lblMainDiscTitle.Text = "Disc Title:";
			// 
			// lblMainDiscSubtitle
			// 
			this.lblMainDiscSubtitle.Location = new System.Drawing.Point(91, 78);
			this.lblMainDiscSubtitle.Name = "lblMainDiscSubtitle";
			this.lblMainDiscSubtitle.Size = new System.Drawing.Size(75, 12);
			this.lblMainDiscSubtitle.TabIndex = 7;
			this.lblMainDiscSubtitle.Text = "Disc Subtitle:";
			// 
			// lblMainLoadSkin
			// 
			this.lblMainLoadSkin.Location = new System.Drawing.Point(105, 114);
			this.lblMainLoadSkin.Name = "lblMainLoadSkin";
			this.lblMainLoadSkin.Size = new System.Drawing.Size(75, 12);
			this.lblMainLoadSkin.TabIndex = 8;
			this.lblMainLoadSkin.Text = "Load Skin:";
			// 
			// tabPref
			// 
			this.tabPref.Controls.Add(this.chkPrefClock);
			this.tabPref.Controls.Add(this.chkPrefAutoMovie);
			this.tabPref.Controls.Add(this.chkPrefAutoGame);
			this.tabPref.Controls.Add(this.dudPrefFTP);
			this.tabPref.Controls.Add(this.tbPrefTimeServer);
			this.tabPref.Controls.Add(this.lblPrefFTP);
			this.tabPref.Controls.Add(this.lblPrefTimeServer);
			this.tabPref.Controls.Add(this.chkPrefAutoLoadMulti);
			this.tabPref.Controls.Add(this.chkPrefDeep);
			this.tabPref.Controls.Add(this.chkPrefCelsius);
			this.tabPref.Controls.Add(this.tbPrefNickname);
			this.tabPref.Controls.Add(this.tbPrefCommandLine);
			this.tabPref.Controls.Add(this.tbPrefDVDPlayer);
			this.tabPref.Controls.Add(this.lblPrefDVDPlayer);
			this.tabPref.Controls.Add(this.lblPrefCommandLine);
			this.tabPref.Controls.Add(this.lblPrefNickname);
			this.tabPref.Location = new System.Drawing.Point(4, 22);
			this.tabPref.Name = "tabPref";
			this.tabPref.Size = new System.Drawing.Size(496, 443);
			this.tabPref.TabIndex = 1;
			this.tabPref.Text = "Preferences";
			// 
			// chkPrefClock
			// 
			this.chkPrefClock.Location = new System.Drawing.Point(345, 186);
			this.chkPrefClock.Name = "chkPrefClock";
			this.chkPrefClock.Size = new System.Drawing.Size(126, 24);
			this.chkPrefClock.TabIndex = 13;
			this.chkPrefClock.Text = "Synchronize Clock";
			this.chkPrefClock.CheckedChanged += new System.EventHandler(this.chkPrefClock_CheckedChanged);
			// 
			// chkPrefAutoMovie
			// 
			this.chkPrefAutoMovie.Location = new System.Drawing.Point(345, 75);
			this.chkPrefAutoMovie.Name = "chkPrefAutoMovie";
			this.chkPrefAutoMovie.Size = new System.Drawing.Size(129, 24);
			this.chkPrefAutoMovie.TabIndex = 9;
			this.chkPrefAutoMovie.Text = "Auto Launch Movie";
			this.chkPrefAutoMovie.CheckedChanged += new System.EventHandler(this.chkPrefAutoMovie_CheckedChanged);
			// 
			// chkPrefAutoGame
			// 
			this.chkPrefAutoGame.Location = new System.Drawing.Point(162, 298);
			this.chkPrefAutoGame.Name = "chkPrefAutoGame";
			this.chkPrefAutoGame.Size = new System.Drawing.Size(138, 24);
			this.chkPrefAutoGame.TabIndex = 16;
			this.chkPrefAutoGame.Text = "Auto Launch Game";
			this.chkPrefAutoGame.CheckedChanged += new System.EventHandler(this.chkPrefAutoGame_CheckedChanged);
			// 
			// dudPrefFTP
			// 
			this.dudPrefFTP.BackColor = System.Drawing.Color.White;
			this.dudPrefFTP.Items.Add("Lowest");
			this.dudPrefFTP.Items.Add("Low");
			this.dudPrefFTP.Items.Add("BelowNormal");
			this.dudPrefFTP.Items.Add("Normal");
			this.dudPrefFTP.Items.Add("AboveNormal");
			this.dudPrefFTP.Items.Add("High");
			this.dudPrefFTP.Items.Add("Highest");
			this.dudPrefFTP.Location = new System.Drawing.Point(162, 150);
			this.dudPrefFTP.Name = "dudPrefFTP";
			this.dudPrefFTP.ReadOnly = true;
			this.dudPrefFTP.SelectedIndex = 3;
			this.dudPrefFTP.Size = new System.Drawing.Size(171, 20);
			this.dudPrefFTP.TabIndex = 11;
			this.dudPrefFTP.Text = "Normal";
			this.dudPrefFTP.SelectedItemChanged += new System.EventHandler(this.dudPrefFTP_SelectedItemChanged);
			// 
			// tbPrefTimeServer
			// 
			this.tbPrefTimeServer.Location = new System.Drawing.Point(162, 186);
			this.tbPrefTimeServer.Name = "tbPrefTimeServer";
			this.tbPrefTimeServer.Size = new System.Drawing.Size(171, 20);
			this.tbPrefTimeServer.TabIndex = 12;
			this.tbPrefTimeServer.Text = "";
			this.tbPrefTimeServer.TextChanged += new System.EventHandler(this.tbPrefTimeServer_TextChanged);
			// 
			// lblPrefFTP
			// 
			this.lblPrefFTP.Location = new System.Drawing.Point(95, 153);
			this.lblPrefFTP.Name = "lblPrefFTP";
			this.lblPrefFTP.Size = new System.Drawing.Size(87, 12);
			this.lblPrefFTP.TabIndex = 21;
			this.lblPrefFTP.Text = "FTP Priority:";
			// 
			// lblPrefTimeServer
			// 
			this.lblPrefTimeServer.Location = new System.Drawing.Point(81, 189);
			this.lblPrefTimeServer.Name = "lblPrefTimeServer";
			this.lblPrefTimeServer.Size = new System.Drawing.Size(93, 12);
			this.lblPrefTimeServer.TabIndex = 22;
			this.lblPrefTimeServer.Text = "Time Server IP:";
			// 
			// chkPrefAutoLoadMulti
			// 
			this.chkPrefAutoLoadMulti.Location = new System.Drawing.Point(162, 333);
			this.chkPrefAutoLoadMulti.Name = "chkPrefAutoLoadMulti";
			this.chkPrefAutoLoadMulti.Size = new System.Drawing.Size(180, 24);
			this.chkPrefAutoLoadMulti.TabIndex = 17;
			this.chkPrefAutoLoadMulti.Text = "Auto Load Multi-Game DVD";
			this.chkPrefAutoLoadMulti.CheckedChanged += new System.EventHandler(this.chkPrefAutoLoadMulti_CheckedChanged);
			// 
			// chkPrefDeep
			// 
			this.chkPrefDeep.Location = new System.Drawing.Point(162, 263);
			this.chkPrefDeep.Name = "chkPrefDeep";
			this.chkPrefDeep.Size = new System.Drawing.Size(129, 24);
			this.chkPrefDeep.TabIndex = 15;
			this.chkPrefDeep.Text = "Deep Multi-Search";
			this.chkPrefDeep.CheckedChanged += new System.EventHandler(this.chkPrefDeep_CheckedChanged);
			// 
			// chkPrefCelsius
			// 
			this.chkPrefCelsius.Location = new System.Drawing.Point(162, 228);
			this.chkPrefCelsius.Name = "chkPrefCelsius";
			this.chkPrefCelsius.Size = new System.Drawing.Size(138, 24);
			this.chkPrefCelsius.TabIndex = 14;
			this.chkPrefCelsius.Text = "Use Celsius";
			this.chkPrefCelsius.CheckedChanged += new System.EventHandler(this.chkPrefCelsius_CheckedChanged);
			// 
			// tbPrefNickname
			// 
			this.tbPrefNickname.Location = new System.Drawing.Point(162, 39);
			this.tbPrefNickname.Name = "tbPrefNickname";
			this.tbPrefNickname.Size = new System.Drawing.Size(171, 20);
			this.tbPrefNickname.TabIndex = 7;
			this.tbPrefNickname.Text = "";
			this.tbPrefNickname.TextChanged += new System.EventHandler(this.tbPrefNickname_TextChanged);
			// 
			// tbPrefCommandLine
			// 
			this.tbPrefCommandLine.Location = new System.Drawing.Point(162, 111);
			this.tbPrefCommandLine.Name = "tbPrefCommandLine";
			this.tbPrefCommandLine.Size = new System.Drawing.Size(171, 20);
			this.tbPrefCommandLine.TabIndex = 10;
			this.tbPrefCommandLine.Text = "";
			this.tbPrefCommandLine.TextChanged += new System.EventHandler(this.tbPrefCommandLine_TextChanged);
			// 
			// tbPrefDVDPlayer
			// 
			this.tbPrefDVDPlayer.Location = new System.Drawing.Point(162, 75);
			this.tbPrefDVDPlayer.Name = "tbPrefDVDPlayer";
			this.tbPrefDVDPlayer.Size = new System.Drawing.Size(171, 20);
			this.tbPrefDVDPlayer.TabIndex = 8;
			this.tbPrefDVDPlayer.Text = "";
			this.tbPrefDVDPlayer.TextChanged += new System.EventHandler(this.tbPrefDVDPlayer_TextChanged);
			// 
			// lblPrefDVDPlayer
			// 
			this.lblPrefDVDPlayer.Location = new System.Drawing.Point(96, 78);
			this.lblPrefDVDPlayer.Name = "lblPrefDVDPlayer";
			this.lblPrefDVDPlayer.Size = new System.Drawing.Size(69, 12);
			this.lblPrefDVDPlayer.TabIndex = 15;
			this.lblPrefDVDPlayer.Text = "DVD Player:";
			// 
			// lblPrefCommandLine
			// 
			this.lblPrefCommandLine.Location = new System.Drawing.Point(18, 114);
			this.lblPrefCommandLine.Name = "lblPrefCommandLine";
			this.lblPrefCommandLine.Size = new System.Drawing.Size(171, 12);
			this.lblPrefCommandLine.TabIndex = 16;
			this.lblPrefCommandLine.Text = "DVD Player Command Line:";
			// 
			// lblPrefNickname
			// 
			this.lblPrefNickname.Location = new System.Drawing.Point(105, 42);
			this.lblPrefNickname.Name = "lblPrefNickname";
			this.lblPrefNickname.Size = new System.Drawing.Size(75, 12);
			this.lblPrefNickname.TabIndex = 17;
			this.lblPrefNickname.Text = "Nickname:";
			// 
			// tabNetwork
			// 
			this.tabNetwork.Controls.Add(this.tbNetDNS2);
			this.tabNetwork.Controls.Add(this.tbNetDNS1);
			this.tabNetwork.Controls.Add(this.lblNetDNS1);
			this.tabNetwork.Controls.Add(this.lblNetDNS2);
			this.tabNetwork.Controls.Add(this.chkNetDHCP);
			this.tabNetwork.Controls.Add(this.tbNetSubnet);
			this.tabNetwork.Controls.Add(this.tbNetGateway);
			this.tabNetwork.Controls.Add(this.tbNetIP);
			this.tabNetwork.Controls.Add(this.lblNetIP);
			this.tabNetwork.Controls.Add(this.lblNetGateway);
			this.tabNetwork.Controls.Add(this.lblNetSubnet);
			this.tabNetwork.Location = new System.Drawing.Point(4, 22);
			this.tabNetwork.Name = "tabNetwork";
			this.tabNetwork.Size = new System.Drawing.Size(496, 443);
			this.tabNetwork.TabIndex = 3;
			this.tabNetwork.Text = "Network";
			// 
			// tbNetDNS2
			// 
			this.tbNetDNS2.Location = new System.Drawing.Point(162, 222);
			this.tbNetDNS2.Name = "tbNetDNS2";
			this.tbNetDNS2.Size = new System.Drawing.Size(171, 20);
			this.tbNetDNS2.TabIndex = 23;
			this.tbNetDNS2.Text = "";
			this.tbNetDNS2.TextChanged += new System.EventHandler(this.tbNetDNS2_TextChanged);
			// 
			// tbNetDNS1
			// 
			this.tbNetDNS1.Location = new System.Drawing.Point(162, 186);
			this.tbNetDNS1.Name = "tbNetDNS1";
			this.tbNetDNS1.Size = new System.Drawing.Size(171, 20);
			this.tbNetDNS1.TabIndex = 22;
			this.tbNetDNS1.Text = "";
			this.tbNetDNS1.TextChanged += new System.EventHandler(this.tbNetDNS1_TextChanged);
			// 
			// lblNetDNS1
			// 
			this.lblNetDNS1.Location = new System.Drawing.Point(123, 189);
			this.lblNetDNS1.Name = "lblNetDNS1";
			this.lblNetDNS1.Size = new System.Drawing.Size(75, 12);
			this.lblNetDNS1.TabIndex = 18;
			this.lblNetDNS1.Text = "DNS 1:";
			// 
			// lblNetDNS2
			// 
			this.lblNetDNS2.Location = new System.Drawing.Point(123, 225);
			this.lblNetDNS2.Name = "lblNetDNS2";
			this.lblNetDNS2.Size = new System.Drawing.Size(75, 12);
			this.lblNetDNS2.TabIndex = 19;
			this.lblNetDNS2.Text = "DNS 2:";
			// 
			// chkNetDHCP
			// 
			this.chkNetDHCP.Checked = true;
			this.chkNetDHCP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNetDHCP.Location = new System.Drawing.Point(162, 36);
			this.chkNetDHCP.Name = "chkNetDHCP";
			this.chkNetDHCP.Size = new System.Drawing.Size(138, 24);
			this.chkNetDHCP.TabIndex = 18;
			this.chkNetDHCP.Text = "Use DHCP";
			this.chkNetDHCP.CheckedChanged += new System.EventHandler(this.chkNetDHCP_CheckedChanged);
			// 
			// tbNetSubnet
			// 
			this.tbNetSubnet.Location = new System.Drawing.Point(162, 150);
			this.tbNetSubnet.Name = "tbNetSubnet";
			this.tbNetSubnet.Size = new System.Drawing.Size(171, 20);
			this.tbNetSubnet.TabIndex = 21;
			this.tbNetSubnet.Text = "255.255.255.0";
			this.tbNetSubnet.TextChanged += new System.EventHandler(this.tbNetSubnet_TextChanged);
			// 
			// tbNetGateway
			// 
			this.tbNetGateway.Location = new System.Drawing.Point(162, 111);
			this.tbNetGateway.Name = "tbNetGateway";
			this.tbNetGateway.Size = new System.Drawing.Size(171, 20);
			this.tbNetGateway.TabIndex = 20;
			this.tbNetGateway.Text = "";
			this.tbNetGateway.TextChanged += new System.EventHandler(this.tbNetGateway_TextChanged);
			// 
			// tbNetIP
			// 
			this.tbNetIP.Location = new System.Drawing.Point(162, 75);
			this.tbNetIP.Name = "tbNetIP";
			this.tbNetIP.Size = new System.Drawing.Size(171, 20);
			this.tbNetIP.TabIndex = 19;
			this.tbNetIP.Text = "";
			this.tbNetIP.TextChanged += new System.EventHandler(this.tbNetIP_TextChanged);
			// 
			// lblNetIP
			// 
			this.lblNetIP.Location = new System.Drawing.Point(144, 78);
			this.lblNetIP.Name = "lblNetIP";
			this.lblNetIP.Size = new System.Drawing.Size(18, 12);
			this.lblNetIP.TabIndex = 12;
			this.lblNetIP.Text = "IP:";
			// 
			// lblNetGateway
			// 
			this.lblNetGateway.Location = new System.Drawing.Point(72, 114);
			this.lblNetGateway.Name = "lblNetGateway";
			this.lblNetGateway.Size = new System.Drawing.Size(96, 12);
			this.lblNetGateway.TabIndex = 13;
			this.lblNetGateway.Text = "Default Gateway:";
			// 
			// lblNetSubnet
			// 
			this.lblNetSubnet.Location = new System.Drawing.Point(90, 153);
			this.lblNetSubnet.Name = "lblNetSubnet";
			this.lblNetSubnet.Size = new System.Drawing.Size(75, 12);
			this.lblNetSubnet.TabIndex = 14;
			this.lblNetSubnet.Text = "Subnet Mask:";
			// 
			// tabFTP
			// 
			this.tabFTP.Controls.Add(this.chkFTPanon);
			this.tabFTP.Controls.Add(this.tbFTPPort);
			this.tabFTP.Controls.Add(this.tbFTProot);
			this.tabFTP.Controls.Add(this.lblFTProot);
			this.tabFTP.Controls.Add(this.lblFTPPort);
			this.tabFTP.Location = new System.Drawing.Point(4, 22);
			this.tabFTP.Name = "tabFTP";
			this.tabFTP.Size = new System.Drawing.Size(496, 443);
			this.tabFTP.TabIndex = 6;
			this.tabFTP.Text = "FTP Server";
			// 
			// chkFTPanon
			// 
			this.chkFTPanon.Checked = true;
			this.chkFTPanon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFTPanon.Location = new System.Drawing.Point(162, 74);
			this.chkFTPanon.Name = "chkFTPanon";
			this.chkFTPanon.Size = new System.Drawing.Size(129, 24);
			this.chkFTPanon.TabIndex = 25;
			this.chkFTPanon.Text = "Allow Anonymous";
			this.chkFTPanon.CheckedChanged += new System.EventHandler(this.chkFTPanon_CheckedChanged);
			// 
			// tbFTPPort
			// 
			this.tbFTPPort.Location = new System.Drawing.Point(162, 39);
			this.tbFTPPort.Name = "tbFTPPort";
			this.tbFTPPort.Size = new System.Drawing.Size(171, 20);
			this.tbFTPPort.TabIndex = 24;
			this.tbFTPPort.Text = "21";
			this.tbFTPPort.TextChanged += new System.EventHandler(this.tbFTPPort_TextChanged);
			// 
			// tbFTProot
			// 
			this.tbFTProot.Location = new System.Drawing.Point(162, 111);
			this.tbFTProot.Name = "tbFTProot";
			this.tbFTProot.Size = new System.Drawing.Size(171, 20);
			this.tbFTProot.TabIndex = 26;
			this.tbFTProot.Text = "\\";
			this.tbFTProot.TextChanged += new System.EventHandler(this.tbFTProot_TextChanged);
			// 
			// lblFTProot
			// 
			this.lblFTProot.Location = new System.Drawing.Point(72, 114);
			this.lblFTProot.Name = "lblFTProot";
			this.lblFTProot.Size = new System.Drawing.Size(99, 12);
			this.lblFTProot.TabIndex = 30;
			this.lblFTProot.Text = "Anonymous Root:";
			// 
			// lblFTPPort
			// 
			this.lblFTPPort.Location = new System.Drawing.Point(99, 42);
			this.lblFTPPort.Name = "lblFTPPort";
			this.lblFTPPort.Size = new System.Drawing.Size(75, 12);
			this.lblFTPPort.TabIndex = 31;
			this.lblFTPPort.Text = "Server Port:";
			// 
			// tabMusic
			// 
			this.tabMusic.Controls.Add(this.chkMusicRandom);
			this.tabMusic.Controls.Add(this.chkMusicGlobal);
			this.tabMusic.Controls.Add(this.chkMusicUse);
			this.tabMusic.Controls.Add(this.tbMusicDir);
			this.tabMusic.Controls.Add(this.lblMusicDir);
			this.tabMusic.Location = new System.Drawing.Point(4, 22);
			this.tabMusic.Name = "tabMusic";
			this.tabMusic.Size = new System.Drawing.Size(496, 443);
			this.tabMusic.TabIndex = 4;
			this.tabMusic.Text = "Music";
			// 
			// chkMusicRandom
			// 
			this.chkMusicRandom.Checked = true;
			this.chkMusicRandom.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMusicRandom.Location = new System.Drawing.Point(162, 150);
			this.chkMusicRandom.Name = "chkMusicRandom";
			this.chkMusicRandom.Size = new System.Drawing.Size(138, 24);
			this.chkMusicRandom.TabIndex = 30;
			this.chkMusicRandom.Text = "Random";
			this.chkMusicRandom.CheckedChanged += new System.EventHandler(this.chkMusicRandom_CheckedChanged);
			// 
			// chkMusicGlobal
			// 
			this.chkMusicGlobal.Location = new System.Drawing.Point(162, 114);
			this.chkMusicGlobal.Name = "chkMusicGlobal";
			this.chkMusicGlobal.Size = new System.Drawing.Size(138, 24);
			this.chkMusicGlobal.TabIndex = 29;
			this.chkMusicGlobal.Text = "Global";
			this.chkMusicGlobal.CheckedChanged += new System.EventHandler(this.chkMusicGlobal_CheckedChanged);
			// 
			// chkMusicUse
			// 
			this.chkMusicUse.Checked = true;
			this.chkMusicUse.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMusicUse.Location = new System.Drawing.Point(162, 36);
			this.chkMusicUse.Name = "chkMusicUse";
			this.chkMusicUse.Size = new System.Drawing.Size(138, 24);
			this.chkMusicUse.TabIndex = 27;
			this.chkMusicUse.Text = "Use Music";
			this.chkMusicUse.CheckedChanged += new System.EventHandler(this.chkMusicUse_CheckedChanged);
			// 
			// tbMusicDir
			// 
			this.tbMusicDir.Location = new System.Drawing.Point(162, 75);
			this.tbMusicDir.Name = "tbMusicDir";
			this.tbMusicDir.Size = new System.Drawing.Size(171, 20);
			this.tbMusicDir.TabIndex = 28;
			this.tbMusicDir.Text = "";
			this.tbMusicDir.TextChanged += new System.EventHandler(this.tbMusicDir_TextChanged);
			// 
			// lblMusicDir
			// 
			this.lblMusicDir.Location = new System.Drawing.Point(108, 78);
			this.lblMusicDir.Name = "lblMusicDir";
			this.lblMusicDir.Size = new System.Drawing.Size(54, 12);
			this.lblMusicDir.TabIndex = 17;
			this.lblMusicDir.Text = "Directory:";
			// 
			// tabMenu
			// 
			this.tabMenu.Controls.Add(this.btnMenuEdit);
			this.tabMenu.Controls.Add(this.btnMenuDelete);
			this.tabMenu.Controls.Add(this.groupMenuSub);
			this.tabMenu.Controls.Add(this.groupMenuItem);
			this.tabMenu.Location = new System.Drawing.Point(4, 22);
			this.tabMenu.Name = "tabMenu";
			this.tabMenu.Size = new System.Drawing.Size(496, 443);
			this.tabMenu.TabIndex = 5;
			this.tabMenu.Text = "Menu";
			// 
			// btnMenuEdit
			// 
			this.btnMenuEdit.Location = new System.Drawing.Point(330, 414);
			this.btnMenuEdit.Name = "btnMenuEdit";
			this.btnMenuEdit.TabIndex = 44;
			this.btnMenuEdit.Text = "Edit Node";
			this.btnMenuEdit.Click += new System.EventHandler(this.btnMenuEdit_Click);
			// 
			// btnMenuDelete
			// 
			this.btnMenuDelete.Location = new System.Drawing.Point(411, 414);
			this.btnMenuDelete.Name = "btnMenuDelete";
			this.btnMenuDelete.TabIndex = 45;
			this.btnMenuDelete.Text = "Delete Node";
			this.btnMenuDelete.Click += new System.EventHandler(this.btnMenuDelete_Click);
			// 
			// groupMenuSub
			// 
			this.groupMenuSub.Controls.Add(this.btnMenuSubClear);
			this.groupMenuSub.Controls.Add(this.btnMenuSubAdd);
			this.groupMenuSub.Controls.Add(this.tbMenuSubMedia);
			this.groupMenuSub.Controls.Add(this.lblMenuSubMedia);
			this.groupMenuSub.Controls.Add(this.tbMenuSubTitle);
			this.groupMenuSub.Controls.Add(this.lblMenuSubTitle);
			this.groupMenuSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupMenuSub.Location = new System.Drawing.Point(45, 18);
			this.groupMenuSub.Name = "groupMenuSub";
			this.groupMenuSub.Size = new System.Drawing.Size(396, 95);
			this.groupMenuSub.TabIndex = 0;
			this.groupMenuSub.TabStop = false;
			this.groupMenuSub.Text = "Submenu Node Configuration";
			// 
			// btnMenuSubClear
			// 
			this.btnMenuSubClear.Location = new System.Drawing.Point(310, 66);
			this.btnMenuSubClear.Name = "btnMenuSubClear";
			this.btnMenuSubClear.TabIndex = 34;
			this.btnMenuSubClear.Text = "Clear Fields";
			this.btnMenuSubClear.Click += new System.EventHandler(this.btnMenuSubClear_Click);
			// 
			// btnMenuSubAdd
			// 
			this.btnMenuSubAdd.Location = new System.Drawing.Point(310, 39);
			this.btnMenuSubAdd.Name = "btnMenuSubAdd";
			this.btnMenuSubAdd.TabIndex = 33;
			this.btnMenuSubAdd.Text = "Add Child";
			this.btnMenuSubAdd.Click += new System.EventHandler(this.btnMenuSubAdd_Click);
			// 
			// tbMenuSubMedia
			// 
			this.tbMenuSubMedia.Location = new System.Drawing.Point(72, 63);
			this.tbMenuSubMedia.Name = "tbMenuSubMedia";
			this.tbMenuSubMedia.Size = new System.Drawing.Size(171, 20);
			this.tbMenuSubMedia.TabIndex = 32;
			this.tbMenuSubMedia.Text = "";
			// 
			// lblMenuSubMedia
			// 
			this.lblMenuSubMedia.Location = new System.Drawing.Point(33, 66);
			this.lblMenuSubMedia.Name = "lblMenuSubMedia";
			this.lblMenuSubMedia.Size = new System.Drawing.Size(60, 12);
			this.lblMenuSubMedia.TabIndex = 10;
			this.lblMenuSubMedia.Text = "Media:";
			// 
			// tbMenuSubTitle
			// 
			this.tbMenuSubTitle.Location = new System.Drawing.Point(72, 27);
			this.tbMenuSubTitle.Name = "tbMenuSubTitle";
			this.tbMenuSubTitle.Size = new System.Drawing.Size(171, 20);
			this.tbMenuSubTitle.TabIndex = 31;
			this.tbMenuSubTitle.Text = "";
			// 
			// lblMenuSubTitle
			// 
			this.lblMenuSubTitle.Location = new System.Drawing.Point(42, 30);
			this.lblMenuSubTitle.Name = "lblMenuSubTitle";
			this.lblMenuSubTitle.Size = new System.Drawing.Size(60, 12);
			this.lblMenuSubTitle.TabIndex = 8;
			this.lblMenuSubTitle.Text = "Title:";
			// 
			// groupMenuItem
			// 
			this.groupMenuItem.Controls.Add(this.tbMenuItemAuto);
			this.groupMenuItem.Controls.Add(this.lblMenuItemAuto);
			this.groupMenuItem.Controls.Add(this.tbMenuItemThumb);
			this.groupMenuItem.Controls.Add(this.lblMenuItemThumb);
			this.groupMenuItem.Controls.Add(this.tbMenuItemPass);
			this.groupMenuItem.Controls.Add(this.lblMenuItemPass);
			this.groupMenuItem.Controls.Add(this.tbMenuItemMedia);
			this.groupMenuItem.Controls.Add(this.lblMenuItemMedia);
			this.groupMenuItem.Controls.Add(this.tbMenuItemExe);
			this.groupMenuItem.Controls.Add(this.lblMenuItemExe);
			this.groupMenuItem.Controls.Add(this.btnMenuItemAdd);
			this.groupMenuItem.Controls.Add(this.tbMenuItemDesc);
			this.groupMenuItem.Controls.Add(this.lblMenuItemDesc);
			this.groupMenuItem.Controls.Add(this.tbMenuItemTitle);
			this.groupMenuItem.Controls.Add(this.lblMenuItemTitle);
			this.groupMenuItem.Controls.Add(this.btnMenuItemClear);
			this.groupMenuItem.Location = new System.Drawing.Point(45, 123);
			this.groupMenuItem.Name = "groupMenuItem";
			this.groupMenuItem.Size = new System.Drawing.Size(396, 267);
			this.groupMenuItem.TabIndex = 12;
			this.groupMenuItem.TabStop = false;
			this.groupMenuItem.Text = "Item Node Configuration";
			// 
			// tbMenuItemAuto
			// 
			this.tbMenuItemAuto.Location = new System.Drawing.Point(75, 166);
			this.tbMenuItemAuto.Name = "tbMenuItemAuto";
			this.tbMenuItemAuto.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemAuto.TabIndex = 39;
			this.tbMenuItemAuto.Text = "";
			// 
			// lblMenuItemAuto
			// 
			this.lblMenuItemAuto.Location = new System.Drawing.Point(27, 169);
			this.lblMenuItemAuto.Name = "lblMenuItemAuto";
			this.lblMenuItemAuto.Size = new System.Drawing.Size(60, 12);
			this.lblMenuItemAuto.TabIndex = 21;
			this.lblMenuItemAuto.Text = "Auto Dir:";
			// 
			// tbMenuItemThumb
			// 
			this.tbMenuItemThumb.Location = new System.Drawing.Point(75, 234);
			this.tbMenuItemThumb.Name = "tbMenuItemThumb";
			this.tbMenuItemThumb.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemThumb.TabIndex = 41;
			this.tbMenuItemThumb.Text = "";
			// 
			// lblMenuItemThumb
			// 
			this.lblMenuItemThumb.Location = new System.Drawing.Point(15, 237);
			this.lblMenuItemThumb.Name = "lblMenuItemThumb";
			this.lblMenuItemThumb.Size = new System.Drawing.Size(60, 12);
			this.lblMenuItemThumb.TabIndex = 19;
			this.lblMenuItemThumb.Text = "Thumbnail:";
			// 
			// tbMenuItemPass
			// 
			this.tbMenuItemPass.Location = new System.Drawing.Point(75, 200);
			this.tbMenuItemPass.Name = "tbMenuItemPass";
			this.tbMenuItemPass.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemPass.TabIndex = 40;
			this.tbMenuItemPass.Text = "";
			// 
			// lblMenuItemPass
			// 
			this.lblMenuItemPass.Location = new System.Drawing.Point(17, 203);
			this.lblMenuItemPass.Name = "lblMenuItemPass";
			this.lblMenuItemPass.Size = new System.Drawing.Size(60, 12);
			this.lblMenuItemPass.TabIndex = 17;
			this.lblMenuItemPass.Text = "Passcode:";
			// 
			// tbMenuItemMedia
			// 
			this.tbMenuItemMedia.Location = new System.Drawing.Point(75, 132);
			this.tbMenuItemMedia.Name = "tbMenuItemMedia";
			this.tbMenuItemMedia.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemMedia.TabIndex = 38;
			this.tbMenuItemMedia.Text = "";
			// 
			// lblMenuItemMedia
			// 
			this.lblMenuItemMedia.Location = new System.Drawing.Point(37, 135);
			this.lblMenuItemMedia.Name = "lblMenuItemMedia";
			this.lblMenuItemMedia.Size = new System.Drawing.Size(60, 12);
			this.lblMenuItemMedia.TabIndex = 15;
			this.lblMenuItemMedia.Text = "Media:";
			// 
			// tbMenuItemExe
			// 
			this.tbMenuItemExe.Location = new System.Drawing.Point(75, 98);
			this.tbMenuItemExe.Name = "tbMenuItemExe";
			this.tbMenuItemExe.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemExe.TabIndex = 37;
			this.tbMenuItemExe.Text = "";
			// 
			// lblMenuItemExe
			// 
			this.lblMenuItemExe.Location = new System.Drawing.Point(47, 102);
			this.lblMenuItemExe.Name = "lblMenuItemExe";
			this.lblMenuItemExe.Size = new System.Drawing.Size(60, 12);
			this.lblMenuItemExe.TabIndex = 13;
			this.lblMenuItemExe.Text = "Exe:";
			// 
			// btnMenuItemAdd
			// 
			this.btnMenuItemAdd.Location = new System.Drawing.Point(310, 211);
			this.btnMenuItemAdd.Name = "btnMenuItemAdd";
			this.btnMenuItemAdd.TabIndex = 42;
			this.btnMenuItemAdd.Text = "Add Child";
			this.btnMenuItemAdd.Click += new System.EventHandler(this.btnMenuItemAdd_Click);
			// 
			// tbMenuItemDesc
			// 
			this.tbMenuItemDesc.Location = new System.Drawing.Point(75, 64);
			this.tbMenuItemDesc.Name = "tbMenuItemDesc";
			this.tbMenuItemDesc.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemDesc.TabIndex = 36;
			this.tbMenuItemDesc.Text = "";
			// 
			// lblMenuItemDesc
			// 
			this.lblMenuItemDesc.Location = new System.Drawing.Point(10, 67);
			this.lblMenuItemDesc.Name = "lblMenuItemDesc";
			this.lblMenuItemDesc.Size = new System.Drawing.Size(70, 12);
			this.lblMenuItemDesc.TabIndex = 10;
			this.lblMenuItemDesc.Text = "Description:";
			// 
			// tbMenuItemTitle
			// 
			this.tbMenuItemTitle.Location = new System.Drawing.Point(75, 30);
			this.tbMenuItemTitle.Name = "tbMenuItemTitle";
			this.tbMenuItemTitle.Size = new System.Drawing.Size(171, 20);
			this.tbMenuItemTitle.TabIndex = 35;
			this.tbMenuItemTitle.Text = "";
			// 
			// lblMenuItemTitle
			// 
			this.lblMenuItemTitle.Location = new System.Drawing.Point(45, 33);
			this.lblMenuItemTitle.Name = "lblMenuItemTitle";
			this.lblMenuItemTitle.Size = new System.Drawing.Size(60, 12);
			this.lblMenuItemTitle.TabIndex = 8;
			this.lblMenuItemTitle.Text = "Title:";
			// 
			// btnMenuItemClear
			// 
			this.btnMenuItemClear.Location = new System.Drawing.Point(310, 238);
			this.btnMenuItemClear.Name = "btnMenuItemClear";
			this.btnMenuItemClear.TabIndex = 43;
			this.btnMenuItemClear.Text = "Clear Fields";
			this.btnMenuItemClear.Click += new System.EventHandler(this.btnMenuItemClear_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(496, 443);
			this.tabPage1.TabIndex = 7;
			this.tabPage1.Text = "[ NFO ]";
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.White;
			this.textBox1.Location = new System.Drawing.Point(15, 20);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(465, 400);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = @"Myxomatosis 1.0 by AldeTor [June 10, 2003]

What is Myxomatosis?
Complete XML menu authoring solution for Media X Menu .9m or later

Features:
*Complete access to common configuration and menu parameters for authoring
*Extensible tabbed user interface dividing major MXM element groups
*Intuitive tree structure control for WYSIWYG visual menu layout design
*Unlimited menu items
*Unlimited nested submenus
*Saves to MXM.xml or menu.xml file
*Can import a previously generated Myxomatosis XML for further editing

Who is Myxomatosis for?
It's for those who wish to simplify the configuration and menu authoring 
process for Media X Menu.  No XML knowledge needed.

What isn't Myxomatosis?
Myxomatosis is NOT an MXM skin designer app.  But fear not, a designer 
is in the works.. and half-way done. =)  By a skinner, for a skinner.

Before using Myxomatosis:
The .NET Framework 1.1 is REQUIRED for Myxomatosis to function (see below).

Need the .NET Framework 1.1? 
It's free: http://msdn.microsoft.com/netframework/downloads/howtoget.aspx

Instructions for Myxomatosis:
-The configuration parameters are self-explanatory.  Refer to Kim's MXM 
User's Guide for detailed information on parameters.
-When creating the menu layout, child nodes are placed under
the CURRENTLY SELECTED NODE.
-Selected nodes can be edited using the edit button on menu pane.
-When editing a node, don't forget to apply the changes.
-Selected nodes can be removed using the delete button on menu pane.  
-When done, click the save option in the file menu to build the MXM.xml 
file, then load up with MXM .9m or later.
-Myxomatosis has the ability to open previously-generated Myxomatosis
XML files.  Just choose import from the file menu.  Home-made XML files,
however, could lead to unpredictable results, potentially crashing
the application.
-In the unlikely case of an application failure, I have tried my best
to capture the error and display to to a message box.  Should any of these
error boxes pop up, please copy and paste and let me know what it says
and what you were doing at the time of failure.  I will work hard to
solve the problem.

The future of Myxomatosis?
Depends on popularity.  I just threw it together in a couple days after
seeing a post on X-S and being inspired by AvaXML (an XML utility for 
Avalaunch dash). But hey, if features and bug fixes are requested, I
will do my best to update.  I'd actually like to spend more time on
the skin designer.  If it's something small though, like adding a few
more parameters when a new MXM version comes out, that should be easy.

Btw, have you tried Generator Skin 2.0 for MXM? http://www.skins.example

Need MXM Help? Try the MXM forums at http://forums.xbox-scene.com/";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(850, 482);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.treeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Myxomatosis 1.0      [aldetor--2003]";
			this.tabControl.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tabPref.ResumeLayout(false);
			this.tabNetwork.ResumeLayout(false);
			this.tabFTP.ResumeLayout(false);
			this.tabMusic.ResumeLayout(false);
			this.tabMenu.ResumeLayout(false);
			this.groupMenuSub.ResumeLayout(false);
			this.groupMenuItem.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its message loop and for the common
		/// file dialogs used by Save and Import.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		#region TextChanged handlers

		/// <summary>
		/// The text handlers copy the control's whole current text into the matching settings
		/// property on every keystroke. No trimming or checking is done.
		/// </summary>
		private void tbMainDiscTitle_TextChanged(object sender, System.EventArgs e)
		{
			mainClass.DiscTitle = tbMainDiscTitle.Text;
		}

		private void tbMainDiscSubtitle_TextChanged(object sender, System.EventArgs e)
		{
			mainClass.DiscSubTitle = tbMainDiscSubtitle.Text;
		}

		private void tbMainLoadSkin_TextChanged(object sender, System.EventArgs e)
		{
			mainClass.LoadSkin = tbMainLoadSkin.Text;
		}

		/// <summary>
		/// The checkbox handlers map only CheckState.Checked to true. Unchecked, or any other
		/// state, stores false.
		/// </summary>
		private void chkMainAllowVideoSound_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMainAllowVideoSound.CheckState == CheckState.Checked)
				mainClass.AllowVideoSound = true;
			else mainClass.AllowVideoSound =false;
		}

		private void chkMainRemoveDuplicates_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMainRemoveDuplicates.CheckState == CheckState.Checked)
				mainClass.RemoveDuplicates = true;
			else mainClass.RemoveDuplicates=false;
		}

		private void chkMainRemoveInvalid_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMainRemoveInvalid.CheckState == CheckState.Checked)
				mainClass.RemoveInvalid = true;
			else mainClass.RemoveInvalid=false;
		}

		private void tbPrefNickname_TextChanged(object sender, System.EventArgs e)
		{
			prefClass.Nickname = tbPrefNickname.Text;
		}

		private void tbPrefDVDPlayer_TextChanged(object sender, System.EventArgs e)
		{
			prefClass.DVDPlayer = tbPrefDVDPlayer.Text;
		}

		private void chkPrefAutoMovie_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPrefAutoMovie.CheckState == CheckState.Checked)
				prefClass.AutoLaunchMovie = true;
			else prefClass.AutoLaunchMovie = false;
		}

		private void tbPrefCommandLine_TextChanged(object sender, System.EventArgs e)
		{
			prefClass.DVDCommandLine = tbPrefCommandLine.Text;
		}

		/// <summary>
		/// Stores the name of the selected entry, one of the seven strings loaded in
		/// InitializeComponent, such as "Normal", which is selected at index 3.
		/// </summary>
		private void dudPrefFTP_SelectedItemChanged(object sender, System.EventArgs e)
		{
			prefClass.FTPPriority = dudPrefFTP.SelectedItem.ToString();
		}

		private void tbPrefTimeServer_TextChanged(object sender, System.EventArgs e)
		{
			prefClass.TimeServerIP = tbPrefTimeServer.Text;
		}

		private void chkPrefClock_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPrefClock.CheckState == CheckState.Checked)
				prefClass.SynchronizeClock = true;
			else prefClass.SynchronizeClock = false;
		}

		private void chkPrefCelsius_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPrefCelsius.CheckState == CheckState.Checked)
				prefClass.UseCelsius = true;
			else prefClass.UseCelsius = false;
		}

		private void chkPrefDeep_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPrefDeep.CheckState == CheckState.Checked)
				prefClass.DeepMultiSearch = true;
			else prefClass.DeepMultiSearch= false;
		}

		private void chkPrefAutoGame_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPrefAutoGame.CheckState == CheckState.Checked)
				prefClass.AutoLaunchGame = true;
			else prefClass.AutoLaunchGame = false;
		}

		private void chkPrefAutoLoadMulti_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPrefAutoLoadMulti.CheckState == CheckState.Checked)
				prefClass.AutoLoadMulti = true;
			else prefClass.AutoLoadMulti = false;
		}

		private void chkNetDHCP_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkNetDHCP.CheckState == CheckState.Checked)
				netClass.UseDHCP = true;
			else netClass.UseDHCP = false;
		}

		private void tbNetIP_TextChanged(object sender, System.EventArgs e)
		{
			netClass.IP = tbNetIP.Text;
		}

		private void tbNetGateway_TextChanged(object sender, System.EventArgs e)
		{
			netClass.DefaultGateway = tbNetGateway.Text;
		}

		private void tbNetSubnet_TextChanged(object sender, System.EventArgs e)
		{
			netClass.SubnetMask = tbNetSubnet.Text;
		}

		private void tbNetDNS1_TextChanged(object sender, System.EventArgs e)
		{
			netClass.DNS1 = tbNetDNS1.Text;
		}

		private void tbNetDNS2_TextChanged(object sender, System.EventArgs e)
		{
			netClass.DNS2 = tbNetDNS2.Text;
		}

		/// <summary>
		/// The port is kept and written as the raw text, so "21" or any other typed string goes to
		/// the file unchanged.
		/// </summary>
		private void tbFTPPort_TextChanged(object sender, System.EventArgs e)
		{
			ftpClass.ServerPort = tbFTPPort.Text;
		}

		private void chkFTPanon_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkFTPanon.CheckState == CheckState.Checked)
				ftpClass.AllowAnon = true;
			else ftpClass.AllowAnon = false;
		}

		private void tbFTProot_TextChanged(object sender, System.EventArgs e)
		{
			ftpClass.AnonRoot = tbFTProot.Text;
		}

		private void chkMusicUse_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMusicUse.CheckState == CheckState.Checked)
				musicClass.UseMusic = true;
			else musicClass.UseMusic = false;
		}

		private void tbMusicDir_TextChanged(object sender, System.EventArgs e)
		{
			musicClass.Directory = tbMusicDir.Text;
		}

		private void chkMusicGlobal_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMusicGlobal.CheckState == CheckState.Checked)
				musicClass.Global = true;
			else musicClass.Global = false;
		}

		private void chkMusicRandom_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMusicRandom.CheckState == CheckState.Checked)
				musicClass.Random = true;
			else musicClass.Random = false;
		}

		#endregion

		#region Menu song and dance
		/// <summary>
		/// Adds a submenu node under the currently selected node and records its title and media in
		/// submenuList.
		/// </summary>
		private void btnMenuSubAdd_Click(object sender, System.EventArgs e)
		{
			// The root node is created without a tag, both in InitializeComponent and in
			// ClearFields. Tagging it here lets the string cast and prefix test below work when
			// the root is selected.
			treeView.Nodes[0].Tag = "Root";

			// Item nodes are leaves. Refusing children here guarantees that RecursiveNode only
			// nests elements inside Submenu.
			if(((String)treeView.SelectedNode.Tag).StartsWith("itemList")) {
				MessageBox.Show("Items cannot own child nodes!", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			String title;

			// An empty title falls back to "SubMenu". That text is both the node label and the
			// stored title.
			if(tbMenuSubTitle.Text == "") {
				title = "SubMenu";
			} else {
				title = tbMenuSubTitle.Text;
			}

			// create child node
			TreeNode childNode = new System.Windows.Forms.TreeNode(title);

			try{
				int index = 0;
				// ArrayList.Add returns the new entry's position. For example, the third submenu
				// added gets 2, so its tag becomes "submenuList[2]".
				index = submenuList.Add(new Submenu(title, tbMenuSubMedia.Text));
		
				childNode.Tag = "submenuList[" + index + "]";

				// add child node to selected node
				treeView.SelectedNode.Nodes.Add(childNode);
				// Expands the parent and everything below it so the new child is visible.
				treeView.SelectedNode.ExpandAll();
			}catch(Exception ex) {
				// Any failure is shown in full in a message box, and the tree is left as it was
				// before the node was added.
				MessageBox.Show(ex.ToString());
			}

		}

		/// <summary>
		/// Adds an item node under the selected node. The seven item fields are taken from the text
		/// boxes in the item group.
		/// </summary>
		private void btnMenuItemAdd_Click(object sender, System.EventArgs e)
		{
			treeView.Nodes[0].Tag = "Root";

			if(((String)treeView.SelectedNode.Tag).StartsWith("itemList")) {
				MessageBox.Show("Items cannot own child nodes!", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			String title;

			if(tbMenuItemTitle.Text == "") {
				title = "Item";
			} else {
				title = tbMenuItemTitle.Text;
			}

			// create child node
			TreeNode childNode = new System.Windows.Forms.TreeNode(title);

			try{

				// Image 2 of the image list marks item nodes. Submenu nodes keep the tree's
				// default image.
				childNode.ImageIndex = 2;
				childNode.SelectedImageIndex = 2;

				int index = 0;

				// The constructor receives the fields in the order title, description, exe, media,
				// auto dir, passcode, thumbnail. RecursiveNode writes them in that same order,
				// apart from Media and AutoDir.
				index = itemList.Add(new Item(title, tbMenuItemDesc.Text,
					tbMenuItemExe.Text, tbMenuItemMedia.Text,
					tbMenuItemAuto.Text, tbMenuItemPass.Text,
					tbMenuItemThumb.Text));
		
				childNode.Tag = "itemList[" + index + "]";

				// add child node to selected node
				treeView.SelectedNode.Nodes.Add(childNode);
				treeView.SelectedNode.ExpandAll();
			}catch(Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Removes the selected node and its whole subtree from the tree. Their list entries stay
		/// where they are, so the tags on all other nodes still resolve. Saving walks only the
		/// tree, so removed entries are no longer written.
		/// </summary>
		private void btnMenuDelete_Click(object sender, System.EventArgs e)
		{
			treeView.Nodes[0].Tag = "Root";

			// Only the root carries the tag "Root", and it is set just above, so this is how the
			// root is recognised.
			if(((String)treeView.SelectedNode.Tag) == "Root") {
				MessageBox.Show("Root node delete is forbidden!", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try{
				// remove current node from tree
				treeView.SelectedNode.Remove();
			}catch(Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Opens a modal edit form for the selected node. The form gets the node, the matching
		/// list, the node's tag and this form so it can report back through CaptureReturn.
		/// </summary>
		private void btnMenuEdit_Click(object sender, System.EventArgs e)
		{
			treeView.Nodes[0].Tag = "Root";

			// The tag prefix selects which editor opens. For the root, neither branch matches and
			// nothing happens.
			if(((String)treeView.SelectedNode.Tag).StartsWith("submenuList")) {
				SubEditForm seditForm = new SubEditForm(treeView.SelectedNode, submenuList,
					(String)treeView.SelectedNode.Tag, this);
				seditForm.ShowDialog();
			} else if(((String)treeView.SelectedNode.Tag).StartsWith("itemList")) {
				ItemEditForm ieditForm = new ItemEditForm(treeView.SelectedNode, itemList,
					(String)treeView.SelectedNode.Tag, this);
				ieditForm.ShowDialog();
			}
		}

		/// <summary>
		/// Clears only the two submenu input boxes. The tree and the lists are untouched.
		/// </summary>
		private void btnMenuSubClear_Click(object sender, System.EventArgs e)
		{
			tbMenuSubTitle.Text="";
			tbMenuSubMedia.Text="";
		}

		/// <summary>
		/// Clears the seven item input boxes and nothing else.
		/// </summary>
		private void btnMenuItemClear_Click(object sender, System.EventArgs e)
		{
			tbMenuItemTitle.Text="";
			tbMenuItemDesc.Text="";
			tbMenuItemExe.Text="";
			tbMenuItemMedia.Text="";
			tbMenuItemAuto.Text="";
			tbMenuItemPass.Text="";
			tbMenuItemThumb.Text="";
		}

		#endregion

		#region XML stuffies

		/// <summary>
		/// Asks for a target file, offering "MXM.xml" as the default name, then writes the whole
		/// configuration there.
		/// </summary>
		private void menuBuild_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
			
			saveDialog.DefaultExt = "xml";
			saveDialog.FileName = "MXM.xml";
			saveDialog.Filter = "XML files (*.xml)|*.xml|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			saveDialog.Title = "Save MXM XML file";

			// Cancelling the dialog writes nothing. A failure while writing is shown in a message
			// box.
			if (saveDialog.ShowDialog() == DialogResult.OK) {
				try{
					WriteXML(saveDialog.FileName);
				} catch(Exception ex) {
					MessageBox.Show(ex.ToString());
				}
			}

		}

		/// <summary>
		/// Writes one Config element holding Main, Preferences, Network, FTPServer, Music and
		/// finally Menu. Import depends on this shape: its Menu branch reads to the end of the
		/// input, so Menu has to come last.
		/// </summary>
		private void WriteXML(String filename)
		{
			// A null encoding makes XmlTextWriter write UTF-8. An existing file at that path is
			// overwritten.
			XmlTextWriter xtw = new XmlTextWriter(filename, null);

			// use indenting for readability
			xtw.Formatting = Formatting.Indented;
			DateTime flushTime = DateTime.Now;

			//start document
			xtw.WriteStartDocument();
			xtw.WriteComment("Myxomatosis XML Target MXM");
			xtw.WriteComment("Development by AldeTor");
			// Adds the save time and date as a comment. Import skips comments through
			// MoveToContent.
			xtw.WriteComment("Flush: " + flushTime.ToShortTimeString() + " "
				+ flushTime.ToShortDateString());
			xtw.WriteStartElement("Config");


				// Main element begin
				xtw.WriteStartElement("Main");
					xtw.WriteElementString("DiscTitle", mainClass.DiscTitle);
					xtw.WriteElementString("DiscSubTitle", mainClass.DiscSubTitle);
					xtw.WriteElementString("LoadSkin", mainClass.LoadSkin);
					// bool.ToString yields "True" or "False". GetParameters lowercases the text
					// before comparing, so saved flags read back correctly.
					xtw.WriteElementString("AllowVideoSound", mainClass.AllowVideoSound.ToString());
					xtw.WriteElementString("RemoveDuplicates", mainClass.RemoveDuplicates.ToString());
					xtw.WriteElementString("RemoveInvalid", mainClass.RemoveInvalid.ToString());
				xtw.WriteEndElement();
				// Main element end

				// Prefs element begin
				xtw.WriteStartElement("Preferences");
					xtw.WriteElementString("UseCelsius", prefClass.UseCelsius.ToString());
					xtw.WriteElementString("DeepMultiSearch", prefClass.DeepMultiSearch.ToString());
					xtw.WriteElementString("AutoLoadMulti", prefClass.AutoLoadMulti.ToString());
					xtw.WriteElementString("AutoLaunchGame", prefClass.AutoLaunchGame.ToString());
					xtw.WriteElementString("AutoLaunchMovie", prefClass.AutoLaunchMovie.ToString());
					xtw.WriteElementString("DVDPlayer", prefClass.DVDPlayer);
					xtw.WriteElementString("DVDPlayerCommandLine", prefClass.DVDCommandLine);
					xtw.WriteElementString("Nickname", prefClass.Nickname);
					xtw.WriteElementString("FTPPriority", prefClass.FTPPriority);
					xtw.WriteElementString("SynchronizeClock", prefClass.SynchronizeClock.ToString());
					xtw.WriteElementString("TimeServerIP", prefClass.TimeServerIP);
				xtw.WriteEndElement();
				//Prefs element end

				// Network element start
				xtw.WriteStartElement("Network");
					xtw.WriteElementString("UseDHCP", netClass.UseDHCP.ToString());
					xtw.WriteElementString("IP", netClass.IP);
					xtw.WriteElementString("DefaultGateway", netClass.DefaultGateway);
					xtw.WriteElementString("SubnetMask", netClass.SubnetMask);
					xtw.WriteElementString("DNS1", netClass.DNS1);
					xtw.WriteElementString("DNS2", netClass.DNS2);
				xtw.WriteEndElement();
				// network element end

				// ftpserver element start
				xtw.WriteStartElement("FTPServer");
					xtw.WriteElementString("ServerPort", ftpClass.ServerPort);
					xtw.WriteElementString("AllowAnon", ftpClass.AllowAnon.ToString());
					xtw.WriteElementString("AnonRoot", ftpClass.AnonRoot);
				xtw.WriteEndElement();
				// ftpserver element end

				// music element start
				xtw.WriteStartElement("Music");
					xtw.WriteElementString("UseMusic", musicClass.UseMusic.ToString());
					xtw.WriteElementString("Directory", musicClass.Directory);
					xtw.WriteElementString("Global", musicClass.Global.ToString());
					xtw.WriteElementString("Random", musicClass.Random.ToString());
				xtw.WriteEndElement();
				// music element end

				// begin menu tree traversal
				xtw.WriteStartElement("Menu");
					// Fills Menu from the tree. The root itself produces no element.
					WriteMenu(xtw);
				xtw.WriteEndElement();

			// end document
			xtw.WriteEndElement();
			xtw.WriteEndDocument();
			xtw.Flush();
			// Closing the writer also closes the file it opened.
			xtw.Close();

		}

		/// <summary>
		/// Starts at the root's children, so top-level items and submenus become direct children of
		/// Menu.
		/// </summary>
		private void WriteMenu(XmlTextWriter xtw)
		{
			TreeNodeCollection tnc = treeView.Nodes[0].Nodes;

			foreach(TreeNode tn in tnc) {
				RecursiveNode(xtw, tn);
			}
		}

		/// <summary>
		/// Writes one node and then its subtree, depth first. A node tagged as neither list writes
		/// nothing itself, but its children are still visited.
		/// </summary>
		private void RecursiveNode(XmlTextWriter xtw, TreeNode node)
		{
			Boolean menuPre = false;

			// For a submenu, the element is opened here and closed only after its children, so
			// they nest inside it. menuPre remembers that a close is still owed.
			if(((String)node.Tag).StartsWith("submenuList")) {
				
				menuPre = true;

				// String.Trim strips these characters from both ends until it meets a digit. For
				// example, "submenuList[12]" becomes "12". The digits are not in the set, so they
				// stay.
				char[] charsToTrim = {'s', 'u', 'b', 'm', 'e', 'n',
										 'L', 'i', 't', '[', ']'};
				String ind = ((String)node.Tag).Trim(charsToTrim);
				// Throws FormatException if anything other than digits is left after trimming.
				int i = int.Parse(ind);

				Submenu tempsub = (Submenu)submenuList[i];

				// Title and Media come before any child elements. PopSubmenu creates the node when
				// it reads Title.
				xtw.WriteStartElement("Submenu");
					xtw.WriteElementString("Title", tempsub.Title);
					xtw.WriteElementString("Media", tempsub.Media);
			} else if(((String)node.Tag).StartsWith("itemList")) {
				menuPre = false;

				// The same trimming for item tags. For example, "itemList[7]" becomes "7".
				char[] charsToTrim = {'i', 't', 'e', 'm', 'L', 's',
										 '[', ']'};
				String ind = ((String)node.Tag).Trim(charsToTrim);

				int i = int.Parse(ind);

				Item tempit = (Item)itemList[i];

				// Items are self-contained: their element is closed at once, and they never have
				// child nodes.
				xtw.WriteStartElement("Item");
					xtw.WriteElementString("Title", tempit.Title);
					xtw.WriteElementString("Description", tempit.Description);
					xtw.WriteElementString("Exe", tempit.Exe);
					xtw.WriteElementString("Media", tempit.Media);
					xtw.WriteElementString("AutoDir", tempit.AutoDir);
					xtw.WriteElementString("Passcode", tempit.Passcode);
					xtw.WriteElementString("Thumbnail", tempit.Thumbnail);
				xtw.WriteEndElement();
			}

			// Recurses into children in tree order, so the file keeps the order in which siblings
			// appear.
			foreach(TreeNode tn in node.Nodes) {

				RecursiveNode(xtw, tn);
			}

			// Closes the Submenu opened above, after all nested elements have been written.
			if(menuPre) {
				// end element for submenu
				xtw.WriteEndElement();
			}
		}
		
		/// <summary>
		/// Replaces the current configuration with one read from an XML file of the shape WriteXML
		/// produces.
		/// </summary>
		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openDialog = new OpenFileDialog();
	
			openDialog.Filter = "XML files (*.xml)|*.xml";
			openDialog.Title = "Import previously-generated Myxomatosis MXM XML file";

			if (openDialog.ShowDialog() == DialogResult.OK) {

				// Resets before reading, so the import replaces rather than merges. This happens
				// even if reading then fails.
				ClearFields();
			
				try{
					ReadXML(openDialog.FileName);
				} catch(Exception ex) {
					MessageBox.Show(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Opens the file and dispatches it to GetParameters until the reader reaches the end.
		/// </summary>
		private void ReadXML(String filename)
		{
			FileStream fs = new FileStream(filename, FileMode.Open);
			XmlTextReader xtr = new XmlTextReader(fs);
			// With no resolver, the reader fetches no external DTDs or entities named in the file.
			xtr.XmlResolver = null;

			// Each call consumes an element or at least one node. An error is shown and the loop
			// carries on with the next call, unless the reader itself failed: it then fails on
			// every call.
			while(!xtr.EOF && xtr.ReadState != ReadState.Error)
			{
				try{
					GetParameters(xtr);
				} catch(Exception ex) {
					MessageBox.Show(ex.ToString());
				}
			}

			// After import, selects and expands the top node, so newly added children go under the
			// root by default.
			treeView.SelectedNode = treeView.TopNode;
			treeView.TopNode.ExpandAll();

			// The reader is closed before the stream it was built on.
			xtr.Close();
			fs.Close();

		}

		/// <summary>
		/// Dispatches on the current element's name. A recognised leaf element is read with
		/// ReadElementString, which moves the reader past its end tag. Anything else advances one
		/// node, so container elements such as Config or Main are stepped into and their children
		/// matched on later calls.
		/// </summary>
		private void GetParameters(XmlTextReader xtr)
		{
			// MoveToContent skips whitespace, comments and the XML declaration, so the name test
			// sees the next element or text.
			if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DiscTitle")
			{
				// Sets the box and then the field. The box's TextChanged handler would store the
				// same value, so the field ends up the same either way.
				tbMainDiscTitle.Text = xtr.ReadElementString();
				mainClass.DiscTitle = tbMainDiscTitle.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DiscSubTitle")
			{
				tbMainDiscSubtitle.Text = xtr.ReadElementString();
				mainClass.DiscSubTitle = tbMainDiscSubtitle.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "LoadSkin")
			{
				tbMainLoadSkin.Text = xtr.ReadElementString();
				mainClass.LoadSkin = tbMainLoadSkin.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "AllowVideoSound")
			{
				// Flags compare case-insensitively. Text other than "true" or "false" falls
				// through: the element is still consumed, and both the checkbox and the field keep
				// their previous values.
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkMainAllowVideoSound.CheckState = CheckState.Checked;
					mainClass.AllowVideoSound = true;
					return;
				} else if(temp == "false") {
					chkMainAllowVideoSound.CheckState = CheckState.Unchecked;
					mainClass.AllowVideoSound = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "RemoveDuplicates")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkMainRemoveDuplicates.CheckState = CheckState.Checked;
					mainClass.RemoveDuplicates = true;
					return;
				} else if(temp == "false") {
					chkMainRemoveDuplicates.CheckState = CheckState.Unchecked;
					mainClass.RemoveDuplicates = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "RemoveInvalid")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkMainRemoveInvalid.CheckState = CheckState.Checked;
					mainClass.RemoveInvalid = true;
					return;
				} else if(temp == "false") {
					chkMainRemoveInvalid.CheckState = CheckState.Unchecked;
					mainClass.RemoveInvalid = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "UseCelsius")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkPrefCelsius.CheckState = CheckState.Checked;
					prefClass.UseCelsius = true;
					return;
				} else if(temp == "false") {
					chkPrefCelsius.CheckState = CheckState.Unchecked;
					prefClass.UseCelsius = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DeepMultiSearch")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkPrefDeep.CheckState = CheckState.Checked;
					prefClass.DeepMultiSearch = true;
					return;
				} else if(temp == "false") {
					chkPrefDeep.CheckState = CheckState.Unchecked;
					prefClass.DeepMultiSearch = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "AutoLoadMulti")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkPrefAutoLoadMulti.CheckState = CheckState.Checked;
					prefClass.AutoLoadMulti = true;
					return;
				} else if(temp == "false") {
					chkPrefAutoLoadMulti.CheckState = CheckState.Unchecked;
					prefClass.AutoLoadMulti = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "AutoLaunchGame")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkPrefAutoGame.CheckState = CheckState.Checked;
					prefClass.AutoLaunchGame = true;
					return;
				} else if(temp == "false") {
					chkPrefAutoGame.CheckState = CheckState.Unchecked;
					prefClass.AutoLaunchGame = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "AutoLaunchMovie")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkPrefAutoMovie.CheckState = CheckState.Checked;
					prefClass.AutoLaunchMovie = true;
					return;
				} else if(temp == "false") {
					chkPrefAutoMovie.CheckState = CheckState.Unchecked;
					prefClass.AutoLaunchMovie = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DVDPlayer")
			{
				tbPrefDVDPlayer.Text = xtr.ReadElementString();
				prefClass.DVDPlayer = tbPrefDVDPlayer.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DVDPlayerCommandLine")
			{
				tbPrefCommandLine.Text = xtr.ReadElementString();
				prefClass.DVDCommandLine = tbPrefCommandLine.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "Nickname")
			{
				tbPrefNickname.Text = xtr.ReadElementString();
				prefClass.Nickname = tbPrefNickname.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "FTPPriority")
			{
				// Stores the text as read, then selects the matching entry in the up-down control.
				String temp = xtr.ReadElementString();
				prefClass.FTPPriority = temp;
				dudPrefFTP.SelectedItem = temp;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "SynchronizeClock")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkPrefClock.CheckState = CheckState.Checked;
					prefClass.SynchronizeClock = true;
					return;
				} else if(temp == "false") {
					chkPrefClock.CheckState = CheckState.Unchecked;
					prefClass.SynchronizeClock = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "TimeServerIP")
			{
				tbPrefTimeServer.Text = xtr.ReadElementString();
				prefClass.TimeServerIP = tbPrefTimeServer.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "UseDHCP")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkNetDHCP.CheckState = CheckState.Checked;
					netClass.UseDHCP = true;
					return;
				} else if(temp == "false") {
					chkNetDHCP.CheckState = CheckState.Unchecked;
					netClass.UseDHCP = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "IP")
			{
				tbNetIP.Text = xtr.ReadElementString();
				netClass.IP = tbNetIP.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DefaultGateway")
			{
				tbNetGateway.Text = xtr.ReadElementString();
				netClass.DefaultGateway = tbNetGateway.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "SubnetMask")
			{
				tbNetSubnet.Text = xtr.ReadElementString();
				netClass.SubnetMask = tbNetSubnet.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DNS1")
			{
				tbNetDNS1.Text = xtr.ReadElementString();
				netClass.DNS1 = tbNetDNS1.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "DNS2")
			{
				tbNetDNS2.Text = xtr.ReadElementString();
				netClass.DNS2 = tbNetDNS2.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "ServerPort")
			{
				tbFTPPort.Text = xtr.ReadElementString();
				ftpClass.ServerPort = tbFTPPort.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "AllowAnon")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkFTPanon.CheckState = CheckState.Checked;
					ftpClass.AllowAnon = true;
					return;
				} else if(temp == "false") {
					chkFTPanon.CheckState = CheckState.Unchecked;
					ftpClass.AllowAnon = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "AnonRoot")
			{
				tbFTProot.Text = xtr.ReadElementString();
				ftpClass.AnonRoot = tbFTProot.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "UseMusic")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkMusicUse.CheckState = CheckState.Checked;
					musicClass.UseMusic = true;
					return;
				} else if(temp == "false") {
					chkMusicUse.CheckState = CheckState.Unchecked;
					musicClass.UseMusic = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "Directory")
			{
				tbMusicDir.Text = xtr.ReadElementString();
				musicClass.Directory = tbMusicDir.Text;
				return;
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "Global")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkMusicGlobal.CheckState = CheckState.Checked;
					musicClass.Global = true;
					return;
				} else if(temp == "false") {
					chkMusicGlobal.CheckState = CheckState.Unchecked;
					musicClass.Global = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "Random")
			{
				String temp = xtr.ReadElementString().ToLower();
				if(temp == "true") {
					chkMusicRandom.CheckState = CheckState.Checked;
					musicClass.Random = true;
					return;
				} else if(temp == "false") {
					chkMusicRandom.CheckState = CheckState.Unchecked;
					musicClass.Random = false;
					return;
				}
			} else if(xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == "Menu") {

				// Menu data always goes under the top node, which after ClearFields is a fresh
				// root.
				selNode = treeView.TopNode;

				// Steps off the Menu start tag so the loop below begins inside it.
				xtr.Read();

				// Runs until Read returns false at the end of input. Everything after the Menu
				// start tag is consumed here, and ReadXML's loop then ends on EOF.
				while(xtr.Read())
				{
					if(xtr.MoveToContent() == XmlNodeType.Element &&
						xtr.Name == "Item") {

						Boolean itemChild = false;

						// Moves past the Item start tag so PopItem begins at its first child
						// element.
						xtr.Read();

						PopItem(xtr, itemChild, selNode);
					} else if(xtr.MoveToContent() == XmlNodeType.Element &&
						xtr.Name == "Submenu") {

						Boolean subChild = false;
						xtr.Read();

						// Top-level submenus attach to the root. PopSubmenu returns with the
						// reader on the closing </Submenu>, and the loop's own Read moves past it.
						PopSubmenu(xtr, subChild, selNode);
					} else {
						// Any other node, such as whitespace or Menu's end tag, is skipped.
						xtr.Read();
					}
				}

				return;

			} else {
				// Unrecognised nodes are passed over one at a time. This is how container elements
				// and the document's closing tags are crossed.
				xtr.Read();
				return;
			}
		}

		/// <summary>
		/// This function reads items from XML
		/// </summary>
		private void PopItem(XmlTextReader xtr, Boolean itemChild, TreeNode selNode)
		{
			// Missing child elements leave their field as "". An item written by WriteXML always
			// has all seven.
			String title = "";
			String desc = "";
			String exe = "";
			String media = "";
			String auto = "";
			String pass = "";
			String thumb = "";

			// Stops at the first end tag, which, after the last child is read, is the item's own
			// </Item>. A child named "Item" would also stop the loop.
			while(xtr.MoveToContent() != XmlNodeType.EndElement &&
				xtr.Name != "Item") {
		
				if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Title") {
					title = xtr.ReadElementString();
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Description") {
					desc = xtr.ReadElementString();
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Exe") {
					exe = xtr.ReadElementString();
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "AutoDir") {
					auto = xtr.ReadElementString();
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Media") {
					media = xtr.ReadElementString();
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Passcode") {
					pass = xtr.ReadElementString();
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Thumbnail") {
					thumb = xtr.ReadElementString();
				} else {
					// Whitespace and other nodes are skipped one at a time.
					xtr.Read();
				}
			}

			// what if this tag doesnt exist
			if(title == "") {
				// The same default title that btnMenuItemAdd_Click uses when the title box is
				// empty.
				title = "Item";
			}

			// create child node
			TreeNode node = new System.Windows.Forms.TreeNode(title);
			int index = 0;

			node.ImageIndex = 2;
			node.SelectedImageIndex = 2;

			// Appends to itemList in file order, so after ClearFields the tags run itemList[0],
			// itemList[1], and so on.
			index = itemList.Add(new Item(title, desc, exe, media, auto, pass, thumb));
		
			node.Tag = "itemList[" + index + "]";

			// add child node to selected node
			selNode.Nodes.Add(node);
		}

		/// <summary>
		/// This function reads submenus from XML
		/// </summary>
		private void PopSubmenu(XmlTextReader xtr, Boolean subChild, TreeNode selNode)
		{
			// Reads one Submenu's content, which starts after its start tag, up to its end tag.
			// Children are attached under the node created from Title.
			String title = "";
			String media = "";
			// Save writes Media after Title, so the Media branch also stores it in this node's entry.
			Submenu submenu = new Submenu();

			// Continues until the reader sits on </Submenu>. Reaching the end of input instead
			// would keep this loop running.
			while(xtr.MoveToContent() != XmlNodeType.EndElement ||
				xtr.Name != "Submenu") {
		
				
				if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Media") {
					media = xtr.ReadElementString();
					submenu.Media = media;
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Title") {

					// The node is created on Title, before Media is read, because WriteXML always
					// writes Title first.
					title = xtr.ReadElementString();

					// what if this tag doesnt exist
					if(title == "") {
						title = "Submenu";
					}

					// create child node
					TreeNode node = new System.Windows.Forms.TreeNode(title);
					int index = 0;

					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;

					// Replaces the placeholder with the list entry, carrying whatever media was
					// read before Title.
					submenu = new Submenu(title, media);
					index = submenuList.Add(submenu);
		
					node.Tag = "submenuList[" + index + "]";

					// add child node to node
					selNode.Nodes.Add(node);

					// Reassigns only the parameter, so the nested items and submenus read after
					// this line attach under the new node while the caller's parent is unchanged.
					selNode = node;
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Item") {

					// Nested item. PopItem returns with the reader on </Item>, which the next pass
					// skips through the final else.
					Boolean itemChild = true;
					xtr.Read();

					PopItem(xtr, itemChild, selNode);
				} else if(xtr.MoveToContent() == XmlNodeType.Element &&
					xtr.Name == "Submenu") {

					// Recurses for a nested submenu, attaching it under this submenu's node.
					Boolean subchildchild = true;
					xtr.Read();

					PopSubmenu(xtr, subchildchild, selNode);
					// Steps past the nested </Submenu>, so this loop goes on to its own end tag.
					xtr.Read();
				} else {
					xtr.Read();
				}
			}
		}

		/// <summary>
		/// Returns the form to its starting values before an import. Both lists are emptied, so tag
		/// indices restart at 0 for the imported tree.
		/// </summary>
		private void ClearFields()
		{
			submenuList.Clear();
			itemList.Clear();

			tbMainDiscTitle.Clear();
			tbMainDiscSubtitle.Clear();
			tbMainLoadSkin.Clear();
			mainClass.DiscTitle="";
			mainClass.DiscSubTitle="";
			mainClass.LoadSkin="";
		
			tbPrefNickname.Clear();
			tbPrefDVDPlayer.Clear();
			tbPrefCommandLine.Clear();
			tbPrefTimeServer.Clear();
			prefClass.Nickname="";
			prefClass.DVDPlayer="";
			prefClass.DVDCommandLine="";
			prefClass.TimeServerIP="";
				
			tbNetIP.Clear();
			tbNetGateway.Clear();
			// The subnet and FTP defaults restore the same text that InitializeComponent puts in
			// these boxes.
			tbNetSubnet.Text="255.255.255.0";
			tbNetDNS1.Clear(); 
			tbNetDNS2.Clear();
			netClass.IP="";
			netClass.DefaultGateway="";
			netClass.SubnetMask="255.255.255.0";
			netClass.DNS1="";
			netClass.DNS2="";

			// Port and anonymous root are reset in both the boxes and the FTP settings object,
			// matching the designer values.
			tbFTPPort.Text="21";
			tbFTProot.Text="\\";
			ftpClass.ServerPort="21";
			ftpClass.AnonRoot="\\";

			tbMusicDir.Text="";
			musicClass.Directory="";

			tbMenuSubTitle.Clear();
			tbMenuSubMedia.Clear();
			tbMenuItemTitle.Clear(); 
			tbMenuItemDesc.Clear();
			tbMenuItemExe.Clear(); 
			tbMenuItemMedia.Clear();
			tbMenuItemAuto.Clear(); 
			tbMenuItemPass.Clear(); 
			tbMenuItemThumb.Clear(); 

			// The root is rebuilt without a tag. The menu handlers tag it "Root" before they test
			// tags.
			TreeNode rootNode = new System.Windows.Forms.TreeNode("Root Menu");
			treeView.Nodes.Clear();
			treeView.Nodes.Add(rootNode);
		}

		#endregion

		private void menuQuit_Click(object sender, System.EventArgs e)
		{
			// Ends the message loop, which closes the form.
			Application.Exit();
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			// Shows the About window modally. Control returns here only after it closes.
			Aboutform af = new Aboutform();
			af.ShowDialog();
		}

		#region Callback handlers

		/// <summary>
		/// Called by the edit forms to replace the entry at index with the edited object. The
		/// node's tag is unchanged, so it now resolves to the new object.
		/// </summary>
		public void CaptureReturn(Submenu sb, int index)
		{
			submenuList[index]= sb;
		}

		/// <summary>
		/// The item version of the callback: it replaces the itemList entry that the edited node's
		/// tag points to.
		/// </summary>
		public void CaptureReturn(Item it, int index)
		{
			itemList[index]= it;
		}

		#endregion
	}
}
