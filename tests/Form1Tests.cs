/*
 * Tests Form1 by calling its own handlers and reading its private fields through reflection, as if
 * a user clicked and typed. xUnit builds a new instance of this class for each test, so every test
 * gets its own shown form with the root menu node selected and its own temp file, and Dispose
 * removes both. Handlers that open a modal window would block the test, so OnDialog first arms a
 * timer that runs inside the modal loop and closes the window. The two settings tables drive the
 * save test and the save and import round trip. Each row links a control, a model object, that
 * object's field and an XML element.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MXML.Tests
{
	/// <summary>
	/// Drives Form1 through its own handlers, reached by reflection, as the program joins them.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Despite the name, this takes public as well as non-public members, so Get and Call reach
		/// any instance field or method whatever its access. Static members are not matched.
		/// </summary>
		const BindingFlags Private = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// control, model, model field, XML element
		static readonly string[] TextSettings = {
			"tbMainDiscTitle mainClass DiscTitle DiscTitle",
			"tbMainDiscSubtitle mainClass DiscSubTitle DiscSubTitle",
			"tbMainLoadSkin mainClass LoadSkin LoadSkin",
			"tbPrefDVDPlayer prefClass DVDPlayer DVDPlayer",
			"tbPrefCommandLine prefClass DVDCommandLine DVDPlayerCommandLine",
			"tbPrefNickname prefClass Nickname Nickname",
			"tbPrefTimeServer prefClass TimeServerIP TimeServerIP",
			"tbNetIP netClass IP IP",
			"tbNetGateway netClass DefaultGateway DefaultGateway",
			"tbNetSubnet netClass SubnetMask SubnetMask",
			"tbNetDNS1 netClass DNS1 DNS1",
			"tbNetDNS2 netClass DNS2 DNS2",
			"tbFTPPort ftpClass ServerPort ServerPort",
			"tbFTProot ftpClass AnonRoot AnonRoot",
			"tbMusicDir musicClass Directory Directory"};

		/// <summary>
		/// These rows have the same four columns as TextSettings. Each model field is expected to
		/// hold a bool whose ToString value, "True" or "False", matches both the check box and the
		/// saved element text.
		/// </summary>
		static readonly string[] CheckSettings = {
			"chkMainAllowVideoSound mainClass AllowVideoSound AllowVideoSound",
			"chkMainRemoveDuplicates mainClass RemoveDuplicates RemoveDuplicates",
			"chkMainRemoveInvalid mainClass RemoveInvalid RemoveInvalid",
			"chkPrefCelsius prefClass UseCelsius UseCelsius",
			"chkPrefDeep prefClass DeepMultiSearch DeepMultiSearch",
			"chkPrefAutoLoadMulti prefClass AutoLoadMulti AutoLoadMulti",
			"chkPrefAutoGame prefClass AutoLaunchGame AutoLaunchGame",
			"chkPrefAutoMovie prefClass AutoLaunchMovie AutoLaunchMovie",
			"chkPrefClock prefClass SynchronizeClock SynchronizeClock",
			"chkNetDHCP netClass UseDHCP UseDHCP",
			"chkFTPanon ftpClass AllowAnon AllowAnon",
			"chkMusicUse musicClass UseMusic UseMusic",
			"chkMusicGlobal musicClass Global Global",
			"chkMusicRandom musicClass Random Random"};

		Form1 form = new Form1();
		/// <summary>
		/// GetTempFileName creates an empty file at once, so the path always exists until Dispose
		/// deletes it.
		/// </summary>
		string path = Path.GetTempFileName();

		public Form1Tests()
		{
			form.Show();
			// Handlers that act on SelectedNode find the root selected at the start of every test.
			Tree().SelectedNode = Tree().Nodes[0];
		}

		public void Dispose()
		{
			form.Dispose();
			File.Delete(path);
		}

		static object Get(object o, string name)
		{
			// GetField returns null for a missing name, so a misspelt field fails with a
			// NullReferenceException rather than an assertion message.
			return o.GetType().GetField(name, Private).GetValue(o);
		}

		static object Call(object o, string name, params object[] args)
		{
			// Invoke wraps any exception thrown inside the handler in a TargetInvocationException.
			// A name with several overloads makes GetMethod throw.
			return o.GetType().GetMethod(name, Private).Invoke(o, args);
		}

		static void Click(object o, string handler)
		{
			// The target object is passed as the sender, matching the (object, EventArgs) shape of
			// the WinForms handlers.
			Call(o, handler, o, EventArgs.Empty);
		}

		static void SetText(object o, string box, string text)
		{
			((TextBox)Get(o, box)).Text = text;
		}

		static string Model(Form1 f, string[] row)
		{
			// Row column 1 names the model object held by the form and column 2 the field on it.
			// Convert.ToString turns bools into "True" or "False" and a null field into an empty
			// string.
			return Convert.ToString(Get(Get(f, row[1]), row[2]));
		}

		TreeView Tree()
		{
			return (TreeView)Get(form, "treeView");
		}

		/// <summary>
		/// Runs act on the next modal form that opens, from a timer that ticks inside its loop.
		/// </summary>
		static void OnDialog(Action<Form> act)
		{
			// This is the Windows Forms timer, whose Tick runs on the UI thread through the
			// message loop. ShowDialog keeps pumping that loop, so the tick fires while the
			// handler is still blocked in its modal call.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms) {
					if (f.Modal) {
						// Disposing before act stops further ticks, so act runs once even if it
						// leaves a modal window open. If no modal form exists yet, the timer keeps
						// checking every 50 ms.
						timer.Dispose();
						act(f);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Runs a handler that should alert; returns the alert's caption and text after closing it.
		/// </summary>
		string Alert(string handler)
		{
			string shown = null;
			OnDialog(delegate(Form box) {
				// Caption plus message gives strings such as "Alert: Items cannot own child
				// nodes!".
				shown = box.Text + ": " + Get(box, "msgbox_text");
				box.Close();
			});
			// Click returns only after box.Close ends the modal loop, so shown is set by then. If
			// the handler never shows a dialog, shown stays null.
			Click(form, handler);
			return shown;
		}

		TreeNode AddSub(TreeNode parent, string title, string media)
		{
			// The handler adds under the selected node. The new node is taken as the parent's last
			// child.
			Tree().SelectedNode = parent;
			SetText(form, "tbMenuSubTitle", title);
			SetText(form, "tbMenuSubMedia", media);
			Click(form, "btnMenuSubAdd_Click");
			return parent.Nodes[parent.Nodes.Count - 1];
		}

		TreeNode AddItem(TreeNode parent, string title)
		{
			Tree().SelectedNode = parent;
			SetText(form, "tbMenuItemTitle", title);
			// Every item text field gets the title plus a suffix, so "Pac" gives "Pac.Desc",
			// "Pac.Exe" and so on. Later tests check each one against the stored entry.
			foreach (string box in new string[] {"Desc", "Exe", "Media", "Auto", "Pass", "Thumb"})
				SetText(form, "tbMenuItem" + box, title + "." + box);
			Click(form, "btnMenuItemAdd_Click");
			return parent.Nodes[parent.Nodes.Count - 1];
		}

		/// <summary>
		/// Root > Games [ Nested [ Deep ], After ], Solo
		/// </summary>
		void BuildMenu()
		{
			TreeNode games = AddSub(Tree().Nodes[0], "Games", "games.wmv");
			// AddSub's return feeds AddItem, so Deep sits two levels below the root.
			AddItem(AddSub(games, "Nested", "n.wmv"), "Deep");
			AddItem(games, "After");
			AddItem(Tree().Nodes[0], "Solo");
		}

		/// <summary>
		/// A leaf gives its text, and a parent gives text(child child), for example "Root
		/// Menu(Games(Nested(Deep) After) Solo)". TrimEnd drops the space after the last child.
		/// </summary>
		static string Shape(TreeNode node)
		{
			if (node.Nodes.Count == 0)
				return node.Text;
			string s = node.Text + "(";
			foreach (TreeNode child in node.Nodes)
				s += Shape(child) + " ";
			return s.TrimEnd() + ")";
		}

		void SetAllSettings()
		{
			// Each box gets "value" plus its row index, so all fields hold distinct values and a
			// swap between two fields would show.
			for (int i = 0; i < TextSettings.Length; i++)
				SetText(form, TextSettings[i].Split(' ')[0], "value" + i);
			foreach (string row in CheckSettings) {
				CheckBox box = (CheckBox)Get(form, row.Split(' ')[0]);
				// Flipping each box, rather than setting it, changes every box from its default
				// whatever that default is.
				box.Checked = !box.Checked;
			}
			((DomainUpDown)Get(form, "dudPrefFTP")).SelectedItem = "High";
		}

		XmlDocument Save()
		{
			Call(form, "WriteXML", path);
			XmlDocument doc = new XmlDocument();
			// Loading the written file parses it, so malformed output fails the test here.
			doc.Load(path);
			return doc;
		}

		void Import(Form1 into, string file)
		{
			// Fields are cleared before reading, so imported values do not mix with what the form
			// already held.
			Call(into, "ClearFields");
			Call(into, "ReadXML", file);
		}

		[Fact]
		public void StartShowsTabsRootMenusAndIcon()
		{
			string tabs = "";
			foreach (TabPage page in ((TabControl)Get(form, "tabControl")).TabPages)
				tabs += page.Text + "|";
			// Each title is followed by "|", including the last.
			Assert.Equal("Main|Preferences|Network|FTP Server|Music|Menu|[ NFO ]|", tabs);
			Assert.Equal("Root Menu", Shape(Tree().Nodes[0]));
			Assert.Equal("File", form.Menu.MenuItems[0].Text);
			Assert.Equal("Help", form.Menu.MenuItems[1].Text);
			Assert.Equal(16, form.Icon.Width);
			Assert.Equal(3, ((ImageList)Get(form, "imageList1")).Images.Count);
		}

		[Fact]
		public void SettingsReachModelsAndSave()
		{
			SetAllSettings();
			XmlDocument doc = Save();
			foreach (string line in TextSettings) {
				string[] row = line.Split(' ');
				Assert.Equal(((TextBox)Get(form, row[0])).Text, Model(form, row));
				// "//" plus the element name finds the first match anywhere in the file, so each
				// element name must appear once across all sections.
				Assert.Equal(Model(form, row), doc.SelectSingleNode("//" + row[3]).InnerText);
			}
			foreach (string line in CheckSettings) {
				string[] row = line.Split(' ');
				Assert.Equal(((CheckBox)Get(form, row[0])).Checked.ToString(), Model(form, row));
				Assert.Equal(Model(form, row), doc.SelectSingleNode("//" + row[3]).InnerText);
			}
			// FTPPriority comes from the DomainUpDown, which is not in either table.
			Assert.Equal("High", doc.SelectSingleNode("//FTPPriority").InnerText);
		}

		[Fact]
		public void AddChildBuildsTreeAndClearFieldsEmpties()
		{
			TreeNode games = AddSub(Tree().Nodes[0], "Games", "games.wmv");
			TreeNode pac = AddItem(games, "Pac");
			Assert.Equal("Root Menu(Games(Pac))", Shape(Tree().Nodes[0]));
			Submenu sub = (Submenu)((ArrayList)Get(form, "submenuList"))[0];
			Assert.Equal("Games games.wmv", sub.Title + " " + sub.Media);
			Item item = (Item)((ArrayList)Get(form, "itemList"))[0];
			Assert.Equal("Pac Pac.Desc Pac.Exe Pac.Media Pac.Auto Pac.Pass Pac.Thumb", item.Title + " " + item.Description
				+ " " + item.Exe + " " + item.Media + " " + item.AutoDir + " " + item.Passcode + " " + item.Thumbnail);
			// A node's Tag is a string naming its list and index. Item nodes use image 2.
			Assert.Equal("submenuList[0] itemList[0] 2", games.Tag + " " + pac.Tag + " " + pac.ImageIndex);

			Click(form, "btnMenuSubClear_Click");
			Click(form, "btnMenuItemClear_Click");
			foreach (string box in new string[] {"SubTitle", "SubMedia", "ItemTitle", "ItemDesc", "ItemExe",
				"ItemMedia", "ItemAuto", "ItemPass", "ItemThumb"})
				Assert.Equal("", ((TextBox)Get(form, "tbMenu" + box)).Text);
		}

		[Fact]
		public void EmptyTitlesFallBack()
		{
			// A blank title gives "SubMenu" when added by hand, but "Submenu" when read from a
			// file, as the Shape check below shows.
			Assert.Equal("SubMenu", AddSub(Tree().Nodes[0], "", "").Text);
			Assert.Equal("Item", AddItem(Tree().Nodes[0], "").Text);
			File.WriteAllText(path, "<Config><Menu>\n<Submenu><Title /><Media>m</Media></Submenu>\n"
				+ "<Item><Title></Title><Exe>x</Exe></Item>\n</Menu></Config>");
			// The import clears the two nodes added above, so only the two imported nodes remain
			// under the root.
			Import(form, path);
			Assert.Equal("Root Menu(Submenu Item)", Shape(Tree().Nodes[0]));
		}

		[Fact]
		public void ItemsCannotOwnChildren()
		{
			TreeNode solo = AddItem(Tree().Nodes[0], "Solo");
			Tree().SelectedNode = solo;
			// Both add handlers refuse an item as parent. The checks below show that neither the
			// tree nor either list changed.
			Assert.Equal("Alert: Items cannot own child nodes!", Alert("btnMenuSubAdd_Click"));
			Assert.Equal("Alert: Items cannot own child nodes!", Alert("btnMenuItemAdd_Click"));
			Assert.Equal("Root Menu(Solo)", Shape(Tree().Nodes[0]));
			Assert.Single((ArrayList)Get(form, "itemList"));
			Assert.Empty((ArrayList)Get(form, "submenuList"));
		}

		[Fact]
		public void EditNodeAppliesToEntryAndText()
		{
			TreeNode games = AddSub(Tree().Nodes[0], "Games", "games.wmv");
			TreeNode pac = AddItem(games, "Pac");

			Tree().SelectedNode = games;
			string filled = null;
			// The edit dialog opens pre-filled from the selected submenu's entry. Apply writes the
			// new values to both the entry and the node text.
			OnDialog(delegate(Form edit) {
				filled = ((TextBox)Get(edit, "tbEditSubTitle")).Text + " " + ((TextBox)Get(edit, "tbEditSubMedia")).Text;
				SetText(edit, "tbEditSubTitle", "Arcade");
				SetText(edit, "tbEditSubMedia", "arcade.wmv");
				Click(edit, "btnEditSubApply_Click");
			});
			Click(form, "btnMenuEdit_Click");
			Assert.Equal("Games games.wmv", filled);
			Submenu sub = (Submenu)((ArrayList)Get(form, "submenuList"))[0];
			Assert.Equal("Arcade arcade.wmv Arcade", sub.Title + " " + sub.Media + " " + games.Text);

			Tree().SelectedNode = pac;
			OnDialog(delegate(Form edit) {
				filled = ((TextBox)Get(edit, "tbEditItemExe")).Text;
				SetText(edit, "tbEditItemTitle", "Pong");
				SetText(edit, "tbEditItemExe", "pong.xbe");
				Click(edit, "btnEditItemApply_Click");
			});
			Click(form, "btnMenuEdit_Click");
			Assert.Equal("Pac.Exe", filled);
			Item item = (Item)((ArrayList)Get(form, "itemList"))[0];
			// Media was not touched in the dialog, so it keeps the value AddItem gave it.
			Assert.Equal("Pong pong.xbe Pac.Media Pong", item.Title + " " + item.Exe + " " + item.Media + " " + pac.Text);
		}

		[Fact]
		public void EditClearAndCancelChangeNothingButClearedApplyFallsBack()
		{
			TreeNode games = AddSub(Tree().Nodes[0], "Games", "games.wmv");
			TreeNode pac = AddItem(games, "Pac");
			string[] forms = {"Sub", "Item"};
			TreeNode[] nodes = {games, pac};
			// The delegate captures i, but it runs while the Click below is still blocked in the
			// dialog, before i moves on, so each dialog sees its own index.
			for (int i = 0; i < 2; i++) {
				Tree().SelectedNode = nodes[i];
				OnDialog(delegate(Form edit) {
					Click(edit, "btnEdit" + forms[i] + "Clear_Click");
					Assert.Equal("", ((TextBox)Get(edit, "tbEdit" + forms[i] + "Title")).Text);
					Assert.Equal("", ((TextBox)Get(edit, "tbEdit" + forms[i] + "Media")).Text);
					Click(edit, "btnEdit" + forms[i] + "Cancel_Click");
				});
				Click(form, "btnMenuEdit_Click");
			}
			// Clearing and then cancelling leaves both entries and the node texts as they were.
			Assert.Equal("Root Menu(Games(Pac))", Shape(Tree().Nodes[0]));
			Assert.Equal("games.wmv", ((Submenu)((ArrayList)Get(form, "submenuList"))[0]).Media);
			Assert.Equal("Pac.Media", ((Item)((ArrayList)Get(form, "itemList"))[0]).Media);

			string[] applies = {"btnEditSubApply_Click", "btnEditItemApply_Click"};
			for (int i = 0; i < 2; i++) {
				Tree().SelectedNode = nodes[i];
				OnDialog(delegate(Form edit) {
					Click(edit, "btnEdit" + forms[i] + "Clear_Click");
					Click(edit, applies[i]);
				});
				Click(form, "btnMenuEdit_Click");
			}
			// Applying cleared fields stores empty titles, while the node texts fall back to the
			// default names.
			Assert.Equal("Root Menu(SubMenu(Item))", Shape(Tree().Nodes[0]));
			Assert.Equal("", ((Submenu)((ArrayList)Get(form, "submenuList"))[0]).Title);
			Assert.Equal("", ((Item)((ArrayList)Get(form, "itemList"))[0]).Title);
		}

		[Fact]
		public void DeleteRemovesSubtreeButNotRoot()
		{
			BuildMenu();
			// Deleting Games also takes Nested, Deep and After. The saved XML shows they left the
			// lists as well as the tree.
			Tree().SelectedNode = Tree().Nodes[0].Nodes[0];
			Click(form, "btnMenuDelete_Click");
			Assert.Equal("Root Menu(Solo)", Shape(Tree().Nodes[0]));
			XmlDocument doc = Save();
			Assert.Null(doc.SelectSingleNode("//Submenu"));
			Assert.Single(doc.SelectNodes("//Item"));

			Tree().SelectedNode = Tree().Nodes[0];
			Assert.Equal("Alert: Root node delete is forbidden!", Alert("btnMenuDelete_Click"));
			Assert.Equal("Root Menu(Solo)", Shape(Tree().Nodes[0]));
		}

		[Fact]
		public void SaveWritesSettingsAndMenuInTreeOrder()
		{
			BuildMenu();
			XmlDocument doc = Save();
			string sections = "";
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
				sections += n.Name + " ";
			Assert.Equal("Main Preferences Network FTPServer Music Menu ", sections);
			// Submenu elements nest the way the tree does, and each holds its own Item elements in
			// tree order.
			XmlNode games = doc.SelectSingleNode("/Config/Menu/Submenu");
			Assert.Equal("Games games.wmv", games["Title"].InnerText + " " + games["Media"].InnerText);
			Assert.Equal("Nested n.wmv", games["Submenu"]["Title"].InnerText + " " + games["Submenu"]["Media"].InnerText);
			Assert.Equal("Deep", games.SelectSingleNode("Submenu/Item/Title").InnerText);
			Assert.Equal("After.Thumb", games.SelectSingleNode("Item/Thumbnail").InnerText);
			Assert.Equal("Solo", doc.SelectSingleNode("/Config/Menu/Item/Title").InnerText);
		}

		[Fact]
		public void ImportBringsBackWhatSaveWrote()
		{
			SetAllSettings();
			BuildMenu();
			Save();
			// The first file is read before the second form writes its own.
			string saved = File.ReadAllText(path);

			using (Form1 other = new Form1()) {
				other.Show();
				Import(other, path);
				foreach (string line in TextSettings) {
					string[] row = line.Split(' ');
					Assert.Equal(((TextBox)Get(form, row[0])).Text, ((TextBox)Get(other, row[0])).Text);
					Assert.Equal(Model(form, row), Model(other, row));
				}
				foreach (string line in CheckSettings) {
					string[] row = line.Split(' ');
					Assert.Equal(((CheckBox)Get(form, row[0])).Checked, ((CheckBox)Get(other, row[0])).Checked);
					Assert.Equal(Model(form, row), Model(other, row));
				}
				Assert.Equal("High", ((DomainUpDown)Get(other, "dudPrefFTP")).SelectedItem);
				Assert.Equal("High", Get(Get(other, "prefClass"), "FTPPriority"));
				Assert.Equal("Root Menu(Games(Nested(Deep) After) Solo)", Shape(((TreeView)Get(other, "treeView")).Nodes[0]));

				// A second temp file keeps the first form's output unchanged for the comparison.
				string again = Path.GetTempFileName();
				Call(other, "WriteXML", again);
				string resaved = File.ReadAllText(again);
				File.Delete(again);
				Assert.Contains("<Media>games.wmv</Media>", resaved);
				Assert.Contains("<Media>n.wmv</Media>", resaved);
				// Only the comments, which hold the time of saving, may differ.
				Assert.Equal(saved.Substring(saved.IndexOf("<Config>")), resaved.Substring(resaved.IndexOf("<Config>")));
			}
		}

		[Fact]
		public void ImportTakesTrueAndFalseInAnyCaseAndIgnoresOthers()
		{
			// Element values are matched to true or false without regard to case. "maybe" matches
			// neither.
			File.WriteAllText(path, "<Config><Main><AllowVideoSound>FALSE</AllowVideoSound>"
				+ "<RemoveInvalid>maybe</RemoveInvalid></Main><Preferences><UseCelsius>tRuE</UseCelsius>"
				+ "</Preferences></Config>");
			Import(form, path);
			Assert.False(((CheckBox)Get(form, "chkMainAllowVideoSound")).Checked);
			Assert.Equal(false, Get(Get(form, "mainClass"), "AllowVideoSound"));
			Assert.True(((CheckBox)Get(form, "chkPrefCelsius")).Checked);
			Assert.Equal(true, Get(Get(form, "prefClass"), "UseCelsius"));
			// An unmatched value leaves the box and model as ClearFields set them, which these
			// asserts show to be true.
			Assert.True(((CheckBox)Get(form, "chkMainRemoveInvalid")).Checked);
			Assert.Equal(true, Get(Get(form, "mainClass"), "RemoveInvalid"));
		}

		[Fact]
		public void ImportOfACutFileAlertsOnceAndKeepsWhatCameBefore()
		{
			// The file breaks off mid-element, so the reader fails after DiscTitle and LoadSkin.
			File.WriteAllText(path, "<Config><Main><DiscTitle>Cut</DiscTitle><LoadSkin>s</LoadSkin><Dis");
			bool done = false;
			// A loop that goes on over the failed reader would hold the run for ever.
			System.Threading.Thread watch = new System.Threading.Thread(delegate() {
				// After 10 seconds without done set, Environment.Exit ends the whole test process.
				System.Threading.Thread.Sleep(10000);
				if (!done)
					Environment.Exit(1);
			});
			// A background thread does not keep the process alive once the tests finish.
			watch.IsBackground = true;
			watch.Start();
			string shown = null;
			OnDialog(delegate(Form box) {
				shown = (string)Get(box, "msgbox_text");
				box.Close();
			});
			Import(form, path);
			done = true;
			// The alert text carries the exception's type name.
			Assert.Contains("XmlException", shown);
			// Values read before the error stay in the form.
			Assert.Equal("Cut", ((TextBox)Get(form, "tbMainDiscTitle")).Text);
			Assert.Equal("Root Menu", Tree().SelectedNode.Text);
		}

		[Fact]
		public void AboutOpensAndOkCloses()
		{
			string label = null;
			Form about = null;
			OnDialog(delegate(Form f) {
				about = f;
				label = ((Label)Get(f, "lblAboutName")).Text;
				// The OK handler closes the window, so about.Visible is false once Click returns.
				Click(f, "btnAboutOK_Click");
			});
			Click(form, "menuAbout_Click");
			Assert.IsType<Aboutform>(about);
			Assert.Equal("MXML 1.0.0", label);
			Assert.False(about.Visible);
		}

		[Fact]
		public void QuitEndsTheProgram()
		{
			form.Hide();
			// The timer ticks only after Application.Run has started the loop. Run returns only
			// when the loop ends, so a quit handler that failed to end it would hang the test.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate {
				timer.Dispose();
				Click(form, "menuQuit_Click");
			};
			timer.Start();
			Application.Run(form);
			Assert.True(form.IsDisposed);
		}
	}
}
