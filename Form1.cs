/*
 * Runs the main editor window: GobalData.ScreenBuffer holds screens, each with programs that own
 * text zones plus a list of dynamic zones, and RebuildTree mirrors it as a three-level TreeView
 * whose node Names carry the IDs used to find buffer items again. Edit handlers change the buffer,
 * adjust the tree, then write the whole buffer to Hand.SaveSFile. Selecting a node shows one of
 * three editor panels, redraws previewForm and stores the owning screen in GobalData.index_screen,
 * which the device commands then read. The constructor fills the buffer, Load builds the tree and
 * Shown moves previewForm into panel1, in that order.
 */
#pragma warning disable 1591

namespace OBMEVAN
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using GNU.Gettext.WinForms;
	using YBLedAsynColorCard.Language;
	using OBMEVAN.info;
	using OBMEVAN.info.mode;

	public partial class Form1 : Form
	{
		/// <summary>
		/// Device handle shared by every command handler. For direct send modes Led5kTCP.Client
		/// fills it through ref and Led5kTCP.Destroy releases it in the same handler. For send
		/// modes 1 and 4 it is set to 0, then possibly to the value from Server.ref_hand, and
		/// Destroy is not called on it.
		/// </summary>
		uint m_dwCurHand;
		/// <summary>
		/// One preview form lasts as long as this window: the three panels receive it through
		/// SetPreview, preview() rebuilds its zone panels on each selection, and Form1_Shown places
		/// it inside panel1.
		/// </summary>
		FPreview previewForm = new FPreview();
		/// <summary>
		/// Culture name for the UI; the constructor replaces this initial value through
		/// OnInitParamSettings, which derives it from GobalData.languageTypeEnum.
		/// </summary>
		public string SelectLanguage = "zh-CHS";
		/// <summary>
		/// Set only by LanguageMenuItem_Click, to the chosen member or, for Auto, to what
		/// MUI.YB_Get_Language_Type returns; it is then copied into GobalData.languageTypeEnum.
		/// </summary>
		public LanguageTypeEnum languageTypeEnum;
		/// <summary>
		/// The same store is passed to every Localizer.Revert and Localize pair, so each
		/// relocalisation first reverts through it and only then applies the new catalog.
		/// </summary>
		ObjectPropertiesStore store = new ObjectPropertiesStore();
		/// <summary>
		/// 0 until Form1_Shown has finished, then 1; Form1_SizeChanged redraws the preview only at
		/// 1.
		/// </summary>
		int formShown;
        
		public Form1()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Turns off the WinForms check that throws InvalidOperationException when a control is
			// touched from a thread other than the one that created it.
			Control.CheckForIllegalCrossThreadCalls = false;
			// The SDK is initialised once here, before any Led5kTCP call made by the handlers
			// below.
			Led5kSDK.InitSdk(2, 2);
			// Must run before OnInitLanguage, which builds the UI culture from SelectLanguage.
			OnInitParamSettings();
			// The form is localized first under the neutral "en" culture and then again by
			// OnInitLanguage under the saved language; LanguageMenuItem_Click repeats this
			// sequence.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");

			Localizer.Revert(this, store);
			Localizer.Localize(this, GobalData.allcatalog, store);
			OnInitLanguage();
							
			// ReadXml returns a list whose first entry has ScreenNode children; nodes[0] is read
			// unconditionally, so at least one entry is required. Each child's Obj becomes one
			// buffer entry in file order, so after RebuildTree tree root i matches buffer index i.
			List<AbstractTreeNode> nodes = GobalData.ReadXml().ToList();
			// Cleared first so the buffer holds only the screens just read, with no leftovers.
			GobalData.ScreenBuffer.Items.Clear();
			for (int i = 0; i < nodes[0].Children.Count(); i++) {
				ScreenNode node = (ScreenNode)nodes[0].Children[i];
				GobalData.ScreenBuffer.Items.Add(node.Obj);
			}
		}
		/// <summary>
		/// Derives SelectLanguage from GobalData.languageTypeEnum and mirrors it into
		/// GobalData.CurrentLanguage, the value LanguageMenuItem_Click compares with to detect a
		/// change.
		/// </summary>
		private void OnInitParamSettings()
		{
			SelectLanguage = LanguageTypeDescription.GetDescription(GobalData.languageTypeEnum);
			GobalData.CurrentLanguage = SelectLanguage;
		}

		private void OnInitLanguage()
		{
			// Descriptions may use underscores while CultureInfo expects hyphens, so a value of
			// the form xx_YY becomes xx-YY. A name that is still unknown makes the CultureInfo
			// constructor throw CultureNotFoundException.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(SelectLanguage.Replace('_', '-'));
			// Reverting first restores the stored texts, so the new catalog is applied to them and
			// not to text already translated into the previous language.
			Localizer.Revert(this, store);
			Localizer.Localize(this, GobalData.allcatalog, store);
		}
		void Form1_Load(object sender, EventArgs e)
		{
			// OnInitXml takes the window handle, so it runs here, where the handle exists;
			// LanguageMenuItem_Click calls it again after each language click.
			GobalData.OnInitXml(this.Handle);
			uCscreen1.SetPreview(previewForm); //上
			uCfontarea1.SetPreview(previewForm); //中
			uCprogram1.SetPreview(previewForm); //下
			// The buffer was filled in the constructor, so the roots built here follow buffer
			// order.
			this.RebuildTree();
			// Nodes[0] requires at least one screen in the buffer. Assigning SelectedNode raises
			// AfterSelect, which also runs Enable, ShowPanelFor, preview and SetCurrentScreen for
			// this node.
			treeView1.SelectedNode = treeView1.Nodes[0];
			Enable(treeView1.Nodes[0]);
			ShowPanelFor(treeView1.Nodes[0]);
		}
		/// <summary>
		/// Enables editing items by depth. On a screen node (level 0) the Fonts, Dynamic-2 and
		/// Delete buttons and their Edit menu items are disabled, which keeps
		/// toolStripButton5_Click away from nodes whose Parent is null. Deeper nodes enable them
		/// again, except Dynamic-2, which this method never enables.
		/// </summary>
		public void Enable(TreeNode node)
		{
			if (node.Level == 0)
			{
				toolStripButton5.Enabled = false;
				toolStripButton7.Enabled = false;
				toolStripButton8.Enabled = false;
				AddFToolStripMenuItem.Enabled = false;
				DelAreaToolStripMenuItem.Enabled = false;
			}
			else
			{
				toolStripButton5.Enabled = true;
				toolStripButton8.Enabled = true;
				AddFToolStripMenuItem.Enabled = true;
				DelAreaToolStripMenuItem.Enabled = true;
			}
		}
		/// <summary>
		/// Exactly one of the three bottom-docked panels stays visible. Level 1 holds both programs
		/// and dynamic zones, so a dynamic zone node is also passed to uCprogram1.UC_program; every
		/// level of 2 or more goes to the text-zone panel.
		/// </summary>
		public void ShowPanelFor(TreeNode node)
		{
			if (node.Level == 0)
			{
				uCscreen1.UC_Screen(node); //显示屏
				uCscreen1.Visible = true;
				uCprogram1.Visible = false; //节目
				uCfontarea1.Visible = false; //动文
			}
			else if (node.Level == 1)
			{
				uCprogram1.UC_program(node); //节目
				uCscreen1.Visible = false;
				uCprogram1.Visible = true;
				uCfontarea1.Visible = false;
			}
			else
			{
				uCfontarea1.UC_fontarea(node);
				uCscreen1.Visible = false;
				uCprogram1.Visible = false;
				uCfontarea1.Visible = true;
			}
		}
		/// <summary>
		/// Resolves node at any depth up to a text zone to its screen node, and records that screen's
		/// index and name in GobalData. Null does nothing.
		/// </summary>
		public void SetCurrentScreen(TreeNode node)
		{
			if (node == null)
			{
				return;
			}
			TreeNode screenNode;
			// If the parent is a root, node is a program or dynamic zone at level 1; otherwise
			// node is a text zone at level 2 and the grandparent is the screen.
			if (node.Parent != null)
			{
				TreeNode parent = node.Parent;
				//得到界面
				if (parent.Level == 0)
				{
					screenNode = parent;
				}
				else
				{
					screenNode = parent.Parent;
				}
			}
			else
			{
				screenNode = node;
			}
			// If no ScreenID matches screenNode.Name, index_screen and index_screen_name keep their
			// earlier values, and the commands that follow act on that earlier screen.
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screens = GobalData.ScreenBuffer.Items[i];
				//遍历观察每个界面是否与点击的界面相同
				if (screenNode.Name == screens.ScreenID.ToString()) {
					// There is no break, so if two buffer screens had the same ScreenID the later
					// one would win.
					GobalData.index_screen = i;
					GobalData.index_screen_name = screens.ScreenName;
				}
			}
		}		
		/// <summary>
		/// Rebuilds every node from ScreenBuffer. Roots follow buffer order and are named by
		/// ScreenID. Under each screen come its programs, named by ProgramID and holding text zones
		/// named by AreaID, followed by its dynamic zones, named by their AreaID string. Node Names
		/// are the keys that the edit handlers compare with buffer IDs, and Text carries the item
		/// name.
		/// </summary>
		public void RebuildTree()
		{
			// Clearing drops the current selection, so every caller assigns SelectedNode again
			// afterwards.
			treeView1.Nodes.Clear();
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screen = GobalData.ScreenBuffer.Items[i];
				System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode();
				tn.Text = screen.ScreenName;
				tn.Name = screen.ScreenID.ToString();
				// Send modes 1 and 4 show image 6 unless Server.running is true and Server.ID_list
				// holds the screen's GprsID or DTUID. Other modes always show image 0.
				if (screen.SendMode == 4 || screen.SendMode == 1) {
					if (Server.running && Server.ID_list.Count > 0) {
						if (Server.ID_list.Contains(screen.GprsID) || Server.ID_list.Contains(screen.DTUID)) {
							tn.SelectedImageIndex = 0;
							tn.ImageIndex = 0;
						}
						else {
							tn.SelectedImageIndex = 6;
							tn.ImageIndex = 6;
						}
					}
					else {
						tn.SelectedImageIndex = 6;
						tn.ImageIndex = 6;
					}
				}
				else {
					tn.SelectedImageIndex = 0;
					tn.ImageIndex = 0;
				}
				// The tick is drawn with StateImageIndex: 4 when the flag is 1, 5 for any other
				// value; treeView1_MouseClick toggles between these two.
				tn.Checked = true;
				if (screen.ScreenCheck == 1) {
					tn.StateImageIndex = 4;
				}
				else {
					tn.StateImageIndex = 5;
				}
				treeView1.Nodes.Add(tn);
				// Programs are added before dynamic zones, so within a screen all program nodes
				// come first until toolStripButton4_Click appends a program at the end.
				for (int j = 0; j < screen.Items.Count; j++) {
					ScreenProgramType screenprogram = screen.Items[j];
					System.Windows.Forms.TreeNode tn1 = new System.Windows.Forms.TreeNode();
					tn1.Text = screenprogram.name;
					tn1.Name = screenprogram.ProgramID.ToString();
					tn1.SelectedImageIndex = 1;
					tn1.ImageIndex = 1;
					tn1.Checked = true;
					if (screenprogram.is_checked == 1) {
						tn1.StateImageIndex = 4;
					}
					else {
						tn1.StateImageIndex = 5;
					}
					for (int k = 0; k < screenprogram.Items.Count; k++) {
						ScreenProgramAreaFont areafont = screenprogram.Items[k];
						// Text zone nodes get no StateImageIndex, so they show no state image and
						// a click on them never reaches the toggle code in treeView1_MouseClick.
						System.Windows.Forms.TreeNode tn2 = new System.Windows.Forms.TreeNode();
						tn2.Text = areafont.name;
						tn2.Name = areafont.AreaID.ToString();
						tn2.SelectedImageIndex = 2;
						tn2.ImageIndex = 2;
						tn1.Nodes.Add(tn2);
					}
					tn.Nodes.Add(tn1);
				}
				for (int j1 = 0; j1 < screen.DynamicAreas.Count; j1++) {
					ScreenProgramAreaDynamic dynamAlarea = screen.DynamicAreas[j1];
					System.Windows.Forms.TreeNode tn1 = new System.Windows.Forms.TreeNode();
					tn1.Text = dynamAlarea.name;
					tn1.Name = dynamAlarea.AreaID;
					tn1.SelectedImageIndex = 3;
					tn1.ImageIndex = 3;
					tn1.Checked = true;
					if (dynamAlarea.is_checked == 1) {
						tn1.StateImageIndex = 4;
					}
					else {
						tn1.StateImageIndex = 5;
					}
					tn.Nodes.Add(tn1);
				}
			}
			// All three levels are expanded after every rebuild.
			treeView1.ExpandAll();
		}
		/// <summary>
		/// Fills previewForm with one panel per zone of the screen that owns node, sized and placed
		/// as on the board, showing each zone's first file as text.
		/// </summary>
		public void preview(TreeNode node)
		{
			// Set once: under Mono setting TopLevel again hides the form.
			if (previewForm.TopLevel) previewForm.TopLevel = false;
			previewForm.Dock = DockStyle.None;
			// Removes the zones drawn for the previous selection before the new ones are added.
			previewForm.DeleteAll();
			// b receives the screen name and c the level-1 name. The loop below matches these
			// texts rather than IDs, so the first screen whose name equals b is used.
			string b = "";
			string c = "";
			//得到当前选中的界面
			if (node.Level == 0) {
				b = node.Text;
			}
			else if (node.Level == 1) {
				// A level-1 node can be a dynamic zone; its name then goes into c, and unless a
				// program has the same name, only the default zones below are shown.
				c = node.Text;
				b = node.Parent.Text;
			}
			else {
				c = node.Parent.Text;
				b = node.Parent.Parent.Text;
			}
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screens = GobalData.ScreenBuffer.Items[i];
				//遍历观察每个界面是否与点击的界面相同
				if (b == screens.ScreenName) {
					previewForm.Text = node.Text;
					// The preview takes the screen's size in pixels, w by h.
					previewForm.Size = new Size(screens.w, screens.h);
					int x = 0;
					int y = 0;
					// Centres the screen in panel1: for a panel 890 wide and a screen w of 256, x
					// = (890 - 256) / 2 = 317. A screen wider or taller than the panel starts at 0
					// on that axis.
					if (panel1.Width > screens.w) {
						x = (panel1.Width - screens.w) / 2;
					}
					else
					{
						x = 0;
					}
					if (panel1.Height > screens.h) {
						y = (panel1.Height - screens.h) / 2;
					}
					else
					{
						y = 0;
					}
					previewForm.Location = new Point(x, y);
					// Dynamic zones are drawn first and stay for every selection under this
					// screen.
					for (int dd = 0; dd < screens.DynamicAreas.Count(); dd++) {
						ScreenProgramAreaDynamic srprogram = screens.DynamicAreas[dd];
						Panel pnl = new Panel();
						// The key joins AreaID and Area, so dynamic zones that share an AreaID
						// still get distinct controls. The previewForm.DrawArea call below uses the
						// same key.
						pnl.Name = srprogram.AreaID + srprogram.Area;
						pnl.Location = new Point(srprogram.AreaX, srprogram.AreaY);
						pnl.Size = new Size(srprogram.AreaWidth, srprogram.AreaHeight);
						previewForm.Controls.Add(pnl);
						string text = "";
						if (srprogram.Items.Count() > 0) {
							try {
								// Only the zone's first file is read, as plain text; a read error
								// shows one message per failing zone and the zone is drawn with
								// empty text.
								text = System.IO.File.ReadAllText(srprogram.Items[0].file);
							}
							catch (System.Exception) {
								MessageBox.Show(GobalData.allcatalog.GetString("Error in message file path!"));
							}
						}
						previewForm.DrawArea(srprogram.AreaID + srprogram.Area, srprogram.AreaWidth, srprogram.AreaHeight, text);
					}
					// When no program is selected, the zones of the screen's first program are
					// shown; screens.Items must hold at least one program or Items[0] throws.
					for (int j1 = 0; j1 < screens.Items[0].Items.Count; j1++) {
						ScreenProgramAreaFont srprogramfont = screens.Items[0].Items[j1];
						Panel pnl = new Panel();
						pnl.Name = srprogramfont.AreaID.ToString();
						pnl.Location = new Point(srprogramfont.AreaX, srprogramfont.AreaY);
						pnl.Size = new Size(srprogramfont.AreaWidth, srprogramfont.AreaHeight);
						previewForm.Controls.Add(pnl);
						string text = "";
						if (srprogramfont.Items.Count() > 0) {
							try {
								text = System.IO.File.ReadAllText(srprogramfont.Items[0].file);
							}
							catch (System.Exception) {
								MessageBox.Show(GobalData.allcatalog.GetString("Error in message file path!"));
							}
						}
						previewForm.DrawArea(srprogramfont.AreaID.ToString(), srprogramfont.AreaWidth, srprogramfont.AreaHeight, text);
					}
					// For a selected program, or a text zone under it, the first program's zones
					// are removed by AreaID and replaced by the selected program's zones;
					// selecting the first program itself removes and redraws the same zones.
					if (c != "") {
						for (int i1 = 0; i1 < screens.Items.Count; i1++) {
							ScreenProgramType programArea = screens.Items[i1];
							if (c == programArea.name) {
								for (int j1 = 0; j1 < screens.Items[0].Items.Count; j1++) {
									ScreenProgramAreaFont areafont1 = screens.Items[0].Items[j1];								
									previewForm.delete(areafont1.AreaID.ToString());
								}
								for (int j1 = 0; j1 < programArea.Items.Count; j1++) {
									ScreenProgramAreaFont areafont = programArea.Items[j1];
									Panel pnl = new Panel();
									pnl.Name = areafont.AreaID.ToString();
									pnl.Location = new Point(areafont.AreaX, areafont.AreaY);
									pnl.Size = new Size(areafont.AreaWidth, areafont.AreaHeight);
									previewForm.Controls.Add(pnl);
									string text = "";
									if (areafont.Items.Count() > 0) {
										try {
											text = System.IO.File.ReadAllText(areafont.Items[0].file);
										}
										catch (System.Exception) {
											MessageBox.Show(GobalData.allcatalog.GetString("Error in message file path!"));
										}
									}
									previewForm.DrawArea(areafont.AreaID.ToString(), areafont.AreaWidth, areafont.AreaHeight, text);
								}
								// Only the first program named c is drawn.
								break;
							}
						}
					}
					// Stops at the first screen named b.
					break;
				}
			}
		}
		// 预览结束

		//新建节目文件
		void toolStripButton1_Click(object sender, EventArgs e)
		{
			TreeNode currentNode = treeView1.SelectedNode;
			if (currentNode == null)
			{
				return;
			}
			// Resolves the selection to its screen root in the same way as SetCurrentScreen.
			TreeNode node;
			if (currentNode.Parent != null)
			{
				TreeNode parent = currentNode.Parent;
				//得到结点的界面
				if (parent.Level == 0)
				{
					node = parent;
				}
				else
				{
					node = parent.Parent;
				}
			}
			else
			{
				node = currentNode;
			}
			// Continues only on OK; Cancel leaves the buffer and all files unchanged.
			if (DialogResult.OK == MessageBox.Show(GobalData.allcatalog.GetString("Are you sure you want to create a new program for") + node.Text, GobalData.allcatalog.GetString("Prompt"), 
			                                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				XmlDocument xmlDoc = new XmlDocument();				
				// Writes an empty document with root First and a declaration naming GB2312 over
				// StartupPath\ScreenPrograms\Screen.xml, creating or emptying that file;
				// Helper.SaveToFile later writes the buffer to the same path.
				XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "GB2312", null);
				xmlDoc.AppendChild(xmldecl);
				
				XmlElement root = xmlDoc.CreateElement("First");
				xmlDoc.AppendChild(root);
				try
				{
					Hand.SaveSFile = Application.StartupPath + "\\ScreenPrograms\\Screen.xml";
					xmlDoc.Save(Hand.SaveSFile);
					
					XmlDocument readXml = new XmlDocument();
					// settings\read.xml must exist and hold /Screenfile/Body. Otherwise
					// SelectSingleNode returns null and the next line throws, which the catch
					// below reports. Body stores the path of the current program file.
					readXml.Load(Application.StartupPath + "\\settings\\read.xml");
					XmlNode bodyNode = readXml.SelectSingleNode("/Screenfile/Body");
					bodyNode.InnerText = Hand.SaveSFile;
					readXml.Save(Application.StartupPath + "\\settings\\read.xml");
				}
				catch(Exception er)
				{
					// A failed write is shown, and the buffer is left as it is and not saved.
					MessageBox.Show(er.Message);
					return;
				}
				// Only the matching screen is reset: it keeps its first program with the zones
				// cleared and loses every other program and all dynamic zones. It must have at
				// least one program. Other screens are saved unchanged into the new file.
				for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
					ScreenType screen = GobalData.ScreenBuffer.Items[i];
					if (node.Name == screen.ScreenID.ToString()) {
						screen.Items[0].Items.Clear();
						ScreenProgramType sp = screen.Items[0];
						screen.Items.Clear();
						screen.DynamicAreas.Clear();
						screen.Items.Add(sp);
					}
					GobalData.ScreenBuffer.Items[i] = screen;
				}
				OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
				this.RebuildTree();
				// Nodes[key] finds a root by Name, which RebuildTree set to ScreenID.
				treeView1.SelectedNode = treeView1.Nodes[node.Name];
				this.ShowPanelFor(node);
			}
		}
		//打开节目文件
		void toolStripButton2_Click(object sender, EventArgs e)
		{
			// The current buffer is written to its file first, so edits reach disk before another
			// file replaces the buffer.
			if (System.IO.File.Exists(Hand.SaveSFile)) {
				OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			}
			OpenFileDialog openDialog=new OpenFileDialog(); 
            openDialog.Multiselect = false;
			openDialog.InitialDirectory = Application.StartupPath + "\\ScreenPrograms";
			openDialog.Title = GobalData.allcatalog.GetString("Please select a file");
			// The pattern *.xml* also accepts any extension that begins with xml.
			openDialog.Filter = "(*.xml*)|*.xml*"; 
			if (openDialog.ShowDialog() == DialogResult.OK) {
				string fileName = openDialog.FileName; 
				GroupNodeHelper reader = new GroupNodeHelper();
				// The file must have the same layout that the constructor reads: a first entry
				// whose children are ScreenNode objects.
				var collection = reader.ReadFromFile(fileName);
				// Hand.SaveSFile now names the opened file, so every later save goes there.
				Hand.SaveSFile = fileName;
				List<AbstractTreeNode> nodes = collection.ToList();
				GobalData.ScreenBuffer.Items.Clear();
				for (int i = 0; i < nodes[0].Children.Count(); i++) {
					ScreenNode node = (ScreenNode)nodes[0].Children[i];
					GobalData.ScreenBuffer.Items.Add(node.Obj);
				}
			}
			// This also runs after Cancel: the tree is rebuilt from the unchanged buffer and
			// read.xml gets the unchanged path.
			this.RebuildTree();
			XmlDocument readXml = new XmlDocument();
			readXml.Load(Application.StartupPath + "\\settings\\read.xml");
			XmlNode bodyNode = readXml.SelectSingleNode("/Screenfile/Body");
			bodyNode.InnerText = Hand.SaveSFile;
			readXml.Save(Application.StartupPath + "\\settings\\read.xml");
			// Nodes[0] needs at least one screen.
			treeView1.SelectedNode = treeView1.Nodes[0];
		}
		//打包节目文件
		void toolStripButton3_Click(object sender, EventArgs e)
		{
			// Copies every message file into a folder tree under the chosen folder, points the
			// buffer at the copies and saves it there as the new current file.
			FolderBrowserDialog dialog = new FolderBrowserDialog();			
			if (dialog.ShowDialog() == DialogResult.OK) {
				string filepath = dialog.SelectedPath; 
				// A fixed subfolder is appended; screen.xml is written inside it, and its path
				// goes to read.xml as the current file.
				filepath += @"\ONBON_Screen";
				if (!Directory.Exists(filepath)) {
					Directory.CreateDirectory(filepath);
				}
				Hand.SaveSFile = filepath + "\\screen.xml";
				XmlDocument readXml = new XmlDocument();
				readXml.Load(Application.StartupPath + "\\settings\\read.xml");
				XmlNode bodyNode = readXml.SelectSingleNode("/Screenfile/Body");
				bodyNode.InnerText = Hand.SaveSFile;
				readXml.Save(Application.StartupPath + "\\settings\\read.xml");
				for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
					ScreenType screen = GobalData.ScreenBuffer.Items[i];
					// Folders are named after the screen, program, zone and dynamic zone names, so
					// two items with the same name share a folder. A name with characters that are
					// invalid in paths makes CreateDirectory throw out of this handler. For an
					// existing folder CreateDirectory does nothing.
					string filepath1 = filepath + @"\" + screen.ScreenName; 
					Directory.CreateDirectory(filepath1);
					for (int j = 0; j < screen.Items.Count; j++) {
						ScreenProgramType pp = screen.Items[j];
						string filepath2 = filepath1 + @"\" + pp.name; 
						Directory.CreateDirectory(filepath2);
						for (int k = 0; k < screen.Items[j].Items.Count; k++) {
							ScreenProgramAreaFont f = screen.Items[j].Items[k];
							string filepath3 = filepath2 + @"\" + f.name; 
							Directory.CreateDirectory(filepath3);
							for (int y = 0; y < screen.Items[j].Items[k].Items.Count; y++) {
								string fileName = Path.GetFileName(screen.Items[j].Items[k].Items[y].file);
								string filepath4 = filepath3 + @"\" + fileName; 
								FileInfo sourceFile=new FileInfo(screen.Items[j].Items[k].Items[y].file); 
								if (screen.Items[j].Items[k].Items[y].file != filepath4)
									sourceFile.CopyTo(filepath4, true);//复制文件，true表示可以覆盖同名文件
								// The buffer path is switched to the copy, so the XML saved below
								// points into the new folder. CopyTo with true overwrites a file
								// of the same name; a file that already is the copy (packed there
								// before) is not copied onto itself.
								GobalData.ScreenBuffer.Items[i].Items[j].Items[k].Items[y].file = filepath4;
							}
						}
					}
					// Dynamic zone folders sit directly under the screen folder, next to the
					// program folders.
					for (int j = 0; j < screen.DynamicAreas.Count; j++) {
						ScreenProgramAreaDynamic dyna = screen.DynamicAreas[j];
						string filepath2 = filepath1 + @"\" + dyna.name; 
						Directory.CreateDirectory(filepath2);
						for (int y = 0; y < screen.DynamicAreas[j].Items.Count; y++) {
							string fileName = Path.GetFileName(screen.DynamicAreas[j].Items[y].file);
							string filepath4 = filepath2 + @"\" + fileName; 
							FileInfo sourceFile = new FileInfo(screen.DynamicAreas[j].Items[y].file); 
							if (screen.DynamicAreas[j].Items[y].file != filepath4)
								sourceFile.CopyTo(filepath4, true);//复制文件，true表示可以覆盖同名文件
							GobalData.ScreenBuffer.Items[i].DynamicAreas[j].Items[y].file = filepath4;
						}
					}
				}
				// The buffer, which now points at the copies, is saved as screen.xml in the new
				// folder.
				OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
				this.RebuildTree();
				treeView1.SelectedNode = treeView1.Nodes[0];
			}
		}
		//增加节目
		void toolStripButton4_Click(object sender, EventArgs e)
		{
			TreeNode currentNode = treeView1.SelectedNode;
			if (currentNode == null)
			{
				return;
			}
			// Adds a program to the screen that owns the selection: the screen itself, the parent
			// of a level-1 node, or the grandparent of a text zone.
			if (currentNode.Parent != null)
			{
				TreeNode parent = currentNode.Parent;
				if (parent.Level == 0)
				{
					// The name prefix is the button's current localized text, so programs are
					// named in the UI language active when they were added.
					ScreenProgramType screenpro1 = this.AddProgram(parent.Name, toolStripButton4.Text);
					TreeNode tn1 = new TreeNode();
					tn1.Text = screenpro1.name;
					tn1.Name = screenpro1.ProgramID.ToString();
					tn1.SelectedImageIndex = 1;
					tn1.ImageIndex = 1;
					tn1.Checked = true;
					if (screenpro1.is_checked == 1) {
						tn1.StateImageIndex = 4;
					}
					else {
						tn1.StateImageIndex = 5;
					}
					// The node goes at the end of the screen's children, after any dynamic zones,
					// whereas RebuildTree would place it before them. Assigning SelectedNode
					// raises AfterSelect for the new node.
					parent.Nodes.Add(tn1);
					treeView1.SelectedNode = tn1;
				}
				else
				{
					TreeNode grandParent = parent.Parent;
					if (grandParent.Level == 0)
					{
						ScreenProgramType screenpro1 = this.AddProgram(grandParent.Name, toolStripButton4.Text);
						TreeNode tn1 = new TreeNode();
						tn1.Text = screenpro1.name;
						tn1.Name = screenpro1.ProgramID.ToString();
						tn1.SelectedImageIndex = 1;
						tn1.ImageIndex = 1;
						tn1.Checked = true;
						if (screenpro1.is_checked == 1) {
							tn1.StateImageIndex = 4;
						}
						else {
							tn1.StateImageIndex = 5;
						}
						grandParent.Nodes.Add(tn1);
						treeView1.SelectedNode = tn1;
					}
				}
			}
			else
			{
				ScreenProgramType screenpro = this.AddProgram(currentNode.Name, toolStripButton4.Text);
				System.Windows.Forms.TreeNode tn1 = new System.Windows.Forms.TreeNode();
				tn1.Text = screenpro.name;
				tn1.Name = screenpro.ProgramID.ToString();
				tn1.SelectedImageIndex = 1;
				tn1.ImageIndex = 1;
				tn1.Checked = true;
				if (screenpro.is_checked == 1) {
					tn1.StateImageIndex = 4;
				}
				else {
					tn1.StateImageIndex = 5;
				}
				currentNode.Nodes.Add(tn1);
				treeView1.SelectedNode = tn1;
			}
		}
		/// <summary>
		/// Builds a program from the template returned by GobalData.AddXml, gives it the lowest
		/// positive ProgramID unused in the screen, appends it to that screen and saves the buffer.
		/// </summary>
		public ScreenProgramType AddProgram(string screenId, string namePrefix)
		{
			List<AbstractTreeNode> nodes = GobalData.AddXml().ToList();
			ScreenNode node = (ScreenNode)nodes[0].Children[0];
			// The template program's first text zone is removed, so the template must have at
			// least one; any further template zones stay with the new program.
			node.Obj.Items[0].Items.Remove(node.Obj.Items[0].Items[0]);
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screen = GobalData.ScreenBuffer.Items[i];
				//遍历查找节目列表
				int[] usedIds = new int[screen.Items.Count];
				//遍历观察每个界面是否与点击的界面相同
				if (screenId == screen.ScreenID.ToString()) {
					if (screen.Items.Count > 0) {
						for (int j = 0; j < screen.Items.Count; j++) {
							usedIds[j] = screen.Items[j].ProgramID;
						}
						// Tries 1, 2, 3… and takes the first value missing from usedIds; Length +
						// 1 tries always find one. IDs {1, 2, 4} give 3, IDs {1, 2, 3} give 4, and
						// an ID freed by a deletion is reused.
						for (int j = 0; j < usedIds.Length + 1; j++) {
							int index = Array.IndexOf(usedIds, j + 1);
							if (index == -1) {
								node.Obj.Items[0].ProgramID = j + 1;
								node.Obj.Items[0].name = namePrefix + node.Obj.Items[0].ProgramID;
								GobalData.ScreenBuffer.Items[i].Items.Add(node.Obj.Items[0]);
								break;
							}
						}						
					} else {
						node.Obj.Items[0].ProgramID = 1;
						node.Obj.Items[0].name = namePrefix + node.Obj.Items[0].ProgramID;
						GobalData.ScreenBuffer.Items[i].Items.Add(node.Obj.Items[0]);
					}
					break;
				}
			}
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			// This returns the same instance just stored in ScreenBuffer, so the caller's tree
			// node and the buffer describe one program. If screenId matched no screen, the program is
			// returned without being stored anywhere.
			return node.Obj.Items[0];
		}
		//增添分区
		void toolStripButton5_Click(object sender, EventArgs e)
		{
			TreeNode currentNode = treeView1.SelectedNode;
			if (currentNode == null)
			{
				return;
			}
			// Acts only on a program node (level 1 whose Name is not "Area") or on a text zone
			// under one, and the new zone joins that program. Screen nodes cannot reach this point
			// because Enable disables the button for them, and the else-if reads
			// currentNode.Parent.Level.
			if (currentNode.Level == 1 && currentNode.Name != "Area")
			{
				// The arguments are the screen's ScreenID and the program's ProgramID, both taken
				// from node Names.
				ScreenProgramAreaFont srprogramfont = this.AddFontArea(currentNode.Parent.Name, currentNode.Name, toolStripButton5.Text, 0);
				TreeNode tn1 = new TreeNode();
				tn1.Text = srprogramfont.name;
				tn1.Name = srprogramfont.AreaID.ToString();
				tn1.SelectedImageIndex = 2;
				tn1.ImageIndex = 2;
				currentNode.Nodes.Add(tn1);
				treeView1.SelectedNode = tn1;
			} 
			else if (currentNode.Parent.Level == 1 && currentNode.Parent.Name != "Area")
			{
				TreeNode node = currentNode.Parent;
				ScreenProgramAreaFont srprogramfont = this.AddFontArea(node.Parent.Name, node.Name, toolStripButton5.Text, 0);
				TreeNode tn1 = new TreeNode();
				tn1.Text = srprogramfont.name;
				tn1.Name = srprogramfont.AreaID.ToString();
				tn1.SelectedImageIndex = 2;
				tn1.ImageIndex = 2;
				node.Nodes.Add(tn1);
				treeView1.SelectedNode = tn1;
			}
		}
		/// <summary>
		/// Copies the template's first text zone into program programId of screen screenId, with
		/// the lowest positive AreaID free in that program and the name namePrefix + AreaID, then
		/// saves the buffer. If the screen or program is missing, nothing is stored and the
		/// template zone is returned unattached.
		/// </summary>
		public ScreenProgramAreaFont AddFontArea(string screenId, string programId, string namePrefix, int type)
		{
			List<AbstractTreeNode> nodes = GobalData.AddXml().ToList();
			ScreenNode node = (ScreenNode)nodes[0].Children[0];
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screens = GobalData.ScreenBuffer.Items[i];
				//遍历观察每个界面是否与点击的界面相同
				if (screenId == screens.ScreenID.ToString()) {
					for (int p = 0; p < screens.Items.Count; p++) {
						//遍历观察每个界面是否与点击的界面相同
						if (programId == screens.Items[p].ProgramID.ToString()) {
							int[] usedIds = new int[screens.Items[p].Items.Count];
							if (screens.Items[p].Items.Count > 0) {
								for (int j = 0; j < screens.Items[p].Items.Count; j++) {
									usedIds[j] = screens.Items[p].Items[j].AreaID;
								}
								// Same free-number search as in AddProgram, within one program:
								// zones 1 and 3 give AreaID 2.
								for (int j = 0; j < usedIds.Length + 1; j++) {
									int index = Array.IndexOf(usedIds, j + 1);
									if (index == -1) {
										node.Obj.Items[0].Items[0].AreaID = j + 1;
										node.Obj.Items[0].Items[0].name = namePrefix + node.Obj.Items[0].Items[0].AreaID;
										GobalData.ScreenBuffer.Items[i].Items[p].Items.Add(node.Obj.Items[0].Items[0]);
										break;
									}
								}
								break;
							} else {
								node.Obj.Items[0].Items[0].AreaID = 1;
								node.Obj.Items[0].Items[0].name = namePrefix + node.Obj.Items[0].Items[0].AreaID;
								GobalData.ScreenBuffer.Items[i].Items[p].Items.Add(node.Obj.Items[0].Items[0]);
								break;
							}
						}
					}
					break;
				}
			}
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			return node.Obj.Items[0].Items[0];
		}
		//动态区
		void toolStripButton6_Click(object sender, EventArgs e)
		{
			TreeNode currentNode = treeView1.SelectedNode;
			if (currentNode == null)
			{
				return;
			}
			// Resolves the screen in the same way as toolStripButton4_Click; the new dynamic zone
			// node is always drawn with the ticked image 4.
			if (currentNode.Parent != null)
			{
				TreeNode parent = currentNode.Parent;
				if (parent.Level == 0)
				{
					ScreenProgramAreaDynamic dynamAlarea = this.AddDynamicArea(parent.Name, toolStripButton6.Text);
					TreeNode tn1 = new TreeNode();
					tn1.Text = dynamAlarea.name;
					// The node Name is the zone's AreaID. DeleteSelected and treeView1_MouseClick treat a
					// level-1 node whose Name is "Area" as a dynamic zone.
					tn1.Name = dynamAlarea.AreaID;
					tn1.SelectedImageIndex = 3;
					tn1.ImageIndex = 3;
					tn1.StateImageIndex = 4;
					parent.Nodes.Add(tn1);
					treeView1.SelectedNode = tn1;
				} else
				{
					TreeNode grandParent = parent.Parent;
					if (grandParent.Level == 0)
					{
						ScreenProgramAreaDynamic dynamAlarea = this.AddDynamicArea(grandParent.Name, toolStripButton6.Text);
						TreeNode tn1 = new TreeNode();
						tn1.Text = dynamAlarea.name;
						tn1.Name = dynamAlarea.AreaID;
						tn1.SelectedImageIndex = 3;
						tn1.ImageIndex = 3;
						tn1.StateImageIndex = 4;
						grandParent.Nodes.Add(tn1);
						treeView1.SelectedNode = tn1;
					}
				}
			}
			else
			{
				ScreenProgramAreaDynamic dynamAlarea = this.AddDynamicArea(currentNode.Name, toolStripButton6.Text);
				System.Windows.Forms.TreeNode tn1 = new System.Windows.Forms.TreeNode();
				tn1.Text = dynamAlarea.name;
				tn1.Name = dynamAlarea.AreaID;
				tn1.SelectedImageIndex = 3;
				tn1.ImageIndex = 3;
				tn1.StateImageIndex = 4;
				currentNode.Nodes.Add(tn1);
				treeView1.SelectedNode = tn1;
			}
		}
		/// <summary>
		/// Adds a dynamic zone from the template to screen screenId. The number chosen is Area, the
		/// lowest positive value free among that screen's dynamic zones, and the name is namePrefix
		/// + Area. AreaID stays as in the template, so preview tells zones apart by AreaID + Area
		/// and DeleteSelected by name.
		/// </summary>
		public ScreenProgramAreaDynamic AddDynamicArea(string screenId, string namePrefix)
		{
			List<AbstractTreeNode> nodes = GobalData.AddXml().ToList();
			ScreenNode node = (ScreenNode)nodes[0].Children[0];
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screens = GobalData.ScreenBuffer.Items[i];
				//遍历查找节目列表
				int[] usedIds = new int[screens.DynamicAreas.Count];
				//遍历观察每个界面是否与点击的界面相同
				if (screenId == screens.ScreenID.ToString()) {
					if (screens.DynamicAreas.Count > 0) {
						for (int j = 0; j < screens.DynamicAreas.Count; j++) {
							usedIds[j] = screens.DynamicAreas[j].Area;
						}
						// For example, Areas {2, 3} give 1, and Areas {1, 2} give 3.
						for (int j = 0; j < usedIds.Length + 1; j++) {
							int index = Array.IndexOf(usedIds, j + 1);
							if (index == -1) {
								node.Obj.DynamicAreas[0].Area = j + 1;
								node.Obj.DynamicAreas[0].name = namePrefix + node.Obj.DynamicAreas[0].Area;
								GobalData.ScreenBuffer.Items[i].DynamicAreas.Add(node.Obj.DynamicAreas[0]);
								break;
							}
						}
					} else {
						node.Obj.DynamicAreas[0].Area = 1;
						node.Obj.DynamicAreas[0].name = namePrefix + node.Obj.DynamicAreas[0].Area;
						GobalData.ScreenBuffer.Items[i].DynamicAreas.Add(node.Obj.DynamicAreas[0]);
					}
					break;
				}
			}
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			return node.Obj.DynamicAreas[0];
		}
		//删除区
		void toolStripButton8_Click(object sender, EventArgs e)
		{
			// The tree node is removed only when DeleteSelected reports the buffer item gone. Screen nodes
			// have no parent, so they are never deleted here.
			if (treeView1.SelectedNode.Parent != null && this.DeleteSelected()) {
				treeView1.SelectedNode.Remove();
			}
		}
		//删除区
		public bool DeleteSelected()
		{
			// Removes the buffer item for the selected node and saves the buffer; the result tells
			// the caller whether to remove the tree node. The flag starts true and only the
			// last-program branch sets it false, so when no buffer item matches the result is
			// still true.
			bool removeNode = true;
			TreeNode currentNode = treeView1.SelectedNode;
			for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
				ScreenType screens = GobalData.ScreenBuffer.Items[i];
				//遍历观察每个界面是否与点击的界面相同
				if (currentNode.Level == 1) {
					// This branch only sees nodes whose Name is "Area", so the dynamic zone is
					// found by node Text against its name, first match only.
					if (currentNode.Name == "Area") {
						if (currentNode.Parent.Name == screens.ScreenID.ToString()) {
							for (int j = 0; j < screens.DynamicAreas.Count; j++) {
								if (currentNode.Text == screens.DynamicAreas[j].name) {
									GobalData.ScreenBuffer.Items[i].DynamicAreas.Remove(screens.DynamicAreas[j]);
									removeNode = true;
									break;
								}
							}
							break;
						}
					} else {
						if (currentNode.Parent.Name == screens.ScreenID.ToString()) {
							for (int j = 0; j < screens.Items.Count; j++) {
								if (currentNode.Name == screens.Items[j].ProgramID.ToString()) {
									// A screen keeps at least one program: when there are several,
									// the program is removed; when there is one, the user may
									// clear its text zones instead. The tree node stays in both of
									// those cases.
									if (screens.Items.Count > 1) {
										GobalData.ScreenBuffer.Items[i].Items.Remove(screens.Items[j]);
										removeNode = true;
										break;
									} else {
										if (MessageBox.Show(GobalData.allcatalog.GetString("Display at least one program, whether to empty the program information?"),
										                    GobalData.allcatalog.GetString("Prompt"), MessageBoxButtons.YesNo) == DialogResult.Yes) {
											GobalData.ScreenBuffer.Items[i].Items[j].Items.Clear();
											// The child nodes are cleared so the tree matches the
											// emptied program.
											currentNode.Nodes.Clear();
											removeNode = false;
											break;
										} else {
											removeNode = false;
											break;
										}
									}
								}
							}
							break;
						}
					}
				} else if (currentNode.Level == 2) {
					// A text zone is found by screen ID, then program ID, then the first zone
					// whose name equals node Text.
					if (currentNode.Parent.Parent.Name == screens.ScreenID.ToString()) {
						for (int j = 0; j < screens.Items.Count; j++) {
							if (currentNode.Parent.Name == screens.Items[j].ProgramID.ToString()) {
								for (int y = 0; y < screens.Items[j].Items.Count; y++) {
									if (currentNode.Text == screens.Items[j].Items[y].name) {
										GobalData.ScreenBuffer.Items[i].Items[j].Items.Remove(screens.Items[j].Items[y]);
										removeNode = true;
										break;
									}
								}
								break;
							}
						}
					}
				}
			}
			// The buffer is saved on every path, even when nothing changed.
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			return removeNode;
		}
		/// <summary>
		/// Clicks on a state image toggle the tick, keeping tree images and buffer flags in step
		/// and saving the buffer after each toggle; clicks elsewhere only go through normal
		/// selection.
		/// </summary>
		void treeView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeViewHitTestInfo info = treeView1.HitTest(e.Location);
			if (info != null)
			{
				if (info.Location == TreeViewHitTestLocations.StateImage)
				{
					TreeNode c = treeView1.GetNodeAt(e.X, e.Y);
					treeView1.SelectedNode = c;
					// 5 to 4 ticks the node. A ticked child also ticks its screen (ScreenCheck =
					// 1) and sets is_checked on the one item whose ID, name and Type match: Type 0
					// for dynamic zones, 1 for programs.
					if (c.StateImageIndex == 5) {
						c.StateImageIndex = 4;
						if (c.Parent != null) {
							TreeNode b = c.Parent;
							b.StateImageIndex = 4;
							for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
								ScreenType screens = GobalData.ScreenBuffer.Items[i];
								if (b.Name == screens.ScreenID.ToString()) {
									GobalData.ScreenBuffer.Items[i].ScreenCheck = 1;
									if (c.Name.Equals("Area")) {
										for (int j = 0; j < screens.DynamicAreas.Count; j++) {
											ScreenProgramAreaDynamic areadynamic = screens.DynamicAreas[j];
											if (areadynamic.AreaID == c.Name
											    && areadynamic.name == c.Text && areadynamic.Type == 0) {
												GobalData.ScreenBuffer.Items[i].DynamicAreas[j].is_checked = 1;
												break;
											}
										}
									} else {
										for (int j = 0; j < screens.Items.Count; j++) {
											ScreenProgramType pro = screens.Items[j];
										if (pro.ProgramID.ToString() == c.Name
										    && pro.name == c.Text && pro.Type == 1) {
												GobalData.ScreenBuffer.Items[i].Items[j].is_checked = 1;
												break;
											}
										}
									}
								}
							}
							OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
						} else {
							// Ticking a screen ticks every child node and sets is_checked on all
							// its programs and dynamic zones.
							foreach (System.Windows.Forms.TreeNode node in c.Nodes) {
								node.StateImageIndex = 4;
							}
							for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
								ScreenType screens = GobalData.ScreenBuffer.Items[i];
								if (c.Name == screens.ScreenID.ToString()) {
									GobalData.ScreenBuffer.Items[i].ScreenCheck = 1;
									for (int j = 0; j < screens.Items.Count; j++) {
										GobalData.ScreenBuffer.Items[i].Items[j].is_checked = 1;
									}
									for (int y = 0; y < screens.DynamicAreas.Count; y++) {
										GobalData.ScreenBuffer.Items[i].DynamicAreas[y].is_checked = 1;
									}
								}
							}
							OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
						}
					} else if (c.StateImageIndex == 4) {
						c.StateImageIndex = 5;
						if (c.Parent != null) {
							TreeNode node = c.Parent;
							// Counts siblings still ticked after this node was unticked. With
							// program A and dynamic zone D ticked, unticking A gives 1, so only
							// A's flag goes to 0. Unticking D then gives 0, and the branch below
							// clears the screen and all its items.
							int index = 0;
							foreach (System.Windows.Forms.TreeNode node1 in node.Nodes) {
								if (node1.StateImageIndex == 4) {
									index += 1;
								}
							}
							if (index == 0) {
								node.StateImageIndex = 5;
								for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
									ScreenType screens = GobalData.ScreenBuffer.Items[i];
									if (node.Name == screens.ScreenID.ToString()) {
										GobalData.ScreenBuffer.Items[i].ScreenCheck = 0;
										for (int j = 0; j < screens.Items.Count; j++) {
											GobalData.ScreenBuffer.Items[i].Items[j].is_checked = 0;
										}
										for (int y = 0; y < screens.DynamicAreas.Count; y++) {
											GobalData.ScreenBuffer.Items[i].DynamicAreas[y].is_checked = 0;
										}
									}
								}
								OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
							} else {
								for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
									ScreenType screens = GobalData.ScreenBuffer.Items[i];
									if (node.Name == screens.ScreenID.ToString()) {
										// Some sibling is still ticked, so ScreenCheck stays 1 and
										// only the clicked item is cleared.
										GobalData.ScreenBuffer.Items[i].ScreenCheck = 1;
										if (c.Name.Equals("Area")) {
											for (int j = 0; j < screens.DynamicAreas.Count; j++) {
												ScreenProgramAreaDynamic areadynamic = screens.DynamicAreas[j];
												if (areadynamic.AreaID == c.Name
												    && areadynamic.name == c.Text && areadynamic.Type == 0) {
													GobalData.ScreenBuffer.Items[i].DynamicAreas[j].is_checked = 0;
													break;
												}
											}
										} else {
											for (int j = 0; j < screens.Items.Count; j++) {
												ScreenProgramType pro = screens.Items[j];
											if (pro.ProgramID.ToString() == c.Name
											    && pro.name == c.Text && pro.Type == 1) {
													GobalData.ScreenBuffer.Items[i].Items[j].is_checked = 0;
													break;
												}
											}
										}
									}
								}
								OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
							}
						} else {
							// Unticking a screen unticks every child node and clears all flags
							// under it.
							foreach (System.Windows.Forms.TreeNode node in c.Nodes) {
								node.StateImageIndex = 5;
							}
							for (int i = 0; i < GobalData.ScreenBuffer.Items.Count(); i++) {
								ScreenType screens = GobalData.ScreenBuffer.Items[i];
								if (c.Name == screens.ScreenID.ToString()) {
									GobalData.ScreenBuffer.Items[i].ScreenCheck = 0;
									for (int j = 0; j < screens.Items.Count; j++) {
										GobalData.ScreenBuffer.Items[i].Items[j].is_checked = 0;
									}
									for (int y = 0; y < screens.DynamicAreas.Count; y++) {
										GobalData.ScreenBuffer.Items[i].DynamicAreas[y].is_checked = 0;
									}
								}
							}
							OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs on every selection change, including selections set in code after RebuildTree.
		/// </summary>
		void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			Enable(e.Node);
			ShowPanelFor(e.Node);
			preview(e.Node);
			SetCurrentScreen(e.Node);
			// SetCurrentScreen has just set index_screen from e.Node, so this reads the screen of the new
			// selection. Speech is offered only for DeviceType 9, 10 or 11.
			if (GobalData.ScreenBuffer.Items[GobalData.index_screen].DeviceType == 9 ||
			    GobalData.ScreenBuffer.Items[GobalData.index_screen].DeviceType == 10||
			    GobalData.ScreenBuffer.Items[GobalData.index_screen].DeviceType == 11)
			{
				this.SpeechtoolStripMenuItem.Enabled = true;
			}
			else
			{
				this.SpeechtoolStripMenuItem.Enabled = false;
			}
		}
		/// <summary>
		/// Screen settings open only when FormVerification(true) returns OK; afterwards the tree is
		/// rebuilt and the screen at index_screen is selected again.
		/// </summary>
		void SetScreenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormVerification FormVerif = new FormVerification(true);
			DialogResult result = FormVerif.ShowDialog();
			if (result == DialogResult.OK) {
				// 设置屏参
				Form2 screenSettingsForm = new Form2(); 
				screenSettingsForm.ShowDialog(this);
				this.RebuildTree();
				// RebuildTree puts the tree roots in ScreenBuffer order, so the root at index_screen is
				// the screen that SetCurrentScreen last resolved.
				treeView1.SelectedNode = treeView1.Nodes[GobalData.index_screen];	
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}	
		/// <summary>
		/// Shared by the Bright toolbar button and the brightness menu item; no screen is resolved
		/// here before the dialog opens.
		/// </summary>
		void toolStripButton13_Click(object sender, EventArgs e)
		{
			FormBright form = new FormBright(); 
			form.ShowDialog(this);
		}
		/// <summary>
		/// Each language item's Tag must name a LanguageTypeEnum member, because Enum.Parse throws
		/// on any other string.
		/// </summary>
		void LanguageMenuItem_Click(object sender, EventArgs e)
		{
			string priorlanguage = GobalData.CurrentLanguage;
			
			string memberName = (string)((ToolStripMenuItem)sender).Tag;
			LanguageTypeEnum language = (LanguageTypeEnum)Enum.Parse(typeof(LanguageTypeEnum), memberName);
			string selectLanguageString = "";
			if (language == LanguageTypeEnum.Auto) {
				languageTypeEnum = MUI.YB_Get_Language_Type();
				selectLanguageString = LanguageTypeDescription.GetDescription(languageTypeEnum);
			}
			else
			{
				selectLanguageString = LanguageTypeDescription.GetDescription(language);
				languageTypeEnum = language;
			}

			// Relocalizes only when the new description differs from the current language;
			// clicking the active language goes straight to OnInitXml.
			if (priorlanguage != selectLanguageString)
			{
				SelectLanguage = selectLanguageString;
				GobalData.CurrentLanguage = SelectLanguage;
				GobalData.languageTypeEnum = languageTypeEnum;
				// Runs after GobalData.languageTypeEnum was updated, so it derives the same
				// SelectLanguage again.
				OnInitParamSettings();
				// Same sequence as in the constructor: localize under "en", then under the
				// selected culture.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
				// Bound is reset on both panels before they are re-localized and re-bound to
				// previewForm.
				uCfontarea1.Bound = 0;
				uCprogram1.Bound = 0;
				Localizer.Revert(this, store);
				Localizer.Localize(this, GobalData.allcatalog, store);
				OnInitLanguage();
								
				// After relocalizing, the panels are bound to previewForm again and the visible
				// panel is refreshed for the selected node.
				uCscreen1.SetPreview(previewForm); //上
				uCfontarea1.SetPreview(previewForm); //中
				uCprogram1.SetPreview(previewForm); //下
				ShowPanelFor(treeView1.SelectedNode);
			}
			// Runs on every click, whether or not the language changed.
			GobalData.OnInitXml(this.Handle);
		}		
		//打开屏幕
		void ONToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Sets index_screen from the current selection; with nothing selected,
			// SetCurrentScreen returns at once and the previous index is used. OnOff then gets 1.
			this.SetCurrentScreen(treeView1.SelectedNode);
			ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			if (a.SendMode != 1 && a.SendMode != 4) {
				// Direct modes: Client connects and fills m_dwCurHand, the command runs, and
				// Destroy releases the handle. The label shows Client's result first and is then
				// overwritten by the command's result.
				toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
				toolStripStatusLabel1.Text = Led5kTCP.OnOff(m_dwCurHand, 1);
				Led5kTCP.Destroy(m_dwCurHand);
			} else {
				// For modes 1 and 4 the handle comes from Server.ref_hand, by GprsID or DTUID.
				// When Server.running is false or Server.ID_list is empty, m_dwCurHand stays 0, and the
				// command reports an invalid handle.
				m_dwCurHand = 0;
				if (Server.running && Server.ID_list.Count > 0) {
					if (a.SendMode == 1) {
						m_dwCurHand = Server.ref_hand(a.GprsID);
					}
					if (a.SendMode == 4) {
						m_dwCurHand = Server.ref_hand(a.DTUID);
					}
				}
				toolStripStatusLabel1.Text = Led5kTCP.OnOff(m_dwCurHand, 1);
			}
		}
		//关闭屏幕
		void OFFToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same handle pattern as turning on, with 2 passed to OnOff.
			this.SetCurrentScreen(treeView1.SelectedNode);
			ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			if (a.SendMode != 1 && a.SendMode != 4) {
				toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
				toolStripStatusLabel1.Text = Led5kTCP.OnOff(m_dwCurHand, 2);
				Led5kTCP.Destroy(m_dwCurHand);
			} else {
				m_dwCurHand = 0;
				if (Server.running && Server.ID_list.Count > 0) {
					if (a.SendMode == 1) {
						m_dwCurHand = Server.ref_hand(a.GprsID);
					}
					if (a.SendMode == 4) {
						m_dwCurHand = Server.ref_hand(a.DTUID);
					}
				}
				toolStripStatusLabel1.Text = Led5kTCP.OnOff(m_dwCurHand, 2);
			}
		}
		void AgainToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SetCurrentScreen(treeView1.SelectedNode);
			// FormVerification(false) must return OK before the screen parameters are sent again;
			// the screen is resolved before the dialog opens.
			FormVerification FormVerif = new FormVerification(false);
			DialogResult result = FormVerif.ShowDialog();
			if (result == DialogResult.OK) {
				ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
				if (a.SendMode != 1 && a.SendMode != 4) {
					toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
					toolStripStatusLabel1.Text = Led5kTCP.SendScreenParameters(a, m_dwCurHand);
					Led5kTCP.Destroy(m_dwCurHand);
				} else {
					m_dwCurHand = 0;
					if (Server.running && Server.ID_list.Count > 0) {
						if (a.SendMode == 1) {
							m_dwCurHand = Server.ref_hand(a.GprsID);
						}
						if (a.SendMode == 4) {
							m_dwCurHand = Server.ref_hand(a.DTUID);
						}
					}
					toolStripStatusLabel1.Text = Led5kTCP.SendScreenParameters(a, m_dwCurHand);
				}
			}
		}
		//检测屏幕
		void PingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same handle pattern, sending Led5kTCP.Ping to the resolved screen.
			this.SetCurrentScreen(treeView1.SelectedNode);
			ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			if (a.SendMode != 1 && a.SendMode != 4) {
				toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
				toolStripStatusLabel1.Text = Led5kTCP.Ping(m_dwCurHand);
				Led5kTCP.Destroy(m_dwCurHand);
			} else {
				m_dwCurHand = 0;
				if (Server.running && Server.ID_list.Count > 0) {
					if (a.SendMode == 1) {
						m_dwCurHand = Server.ref_hand(a.GprsID);
					}
					if (a.SendMode == 4) {
						m_dwCurHand = Server.ref_hand(a.DTUID);
					}
				}
				toolStripStatusLabel1.Text = Led5kTCP.Ping(m_dwCurHand);
			}			
		}
		//同步时间
		void TimeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Also wired to the Times toolbar button; sends Led5kTCP.Time to the resolved screen
			// with the same handle pattern.
			this.SetCurrentScreen(treeView1.SelectedNode);
			ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			if (a.SendMode != 1 && a.SendMode != 4) {
				toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
				toolStripStatusLabel1.Text = Led5kTCP.Time(m_dwCurHand);
				Led5kTCP.Destroy(m_dwCurHand);
			} else {
				m_dwCurHand = 0;
				if (Server.running && Server.ID_list.Count > 0) {
					if (a.SendMode == 1) {
						m_dwCurHand = Server.ref_hand(a.GprsID);
					}
					if (a.SendMode == 4) {
						m_dwCurHand = Server.ref_hand(a.DTUID);
					}
				}
				toolStripStatusLabel1.Text = Led5kTCP.Time(m_dwCurHand);
			}
		}
		void FormatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SetCurrentScreen(treeView1.SelectedNode);
			FormVerification FormVerif = new FormVerification(false);
			DialogResult result = FormVerif.ShowDialog();
			if (result == DialogResult.OK) {
				ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
				if (a.SendMode != 1 && a.SendMode != 4) {
					// Client receives the same ScreenType that a refers to.
					toolStripStatusLabel1.Text = Led5kTCP.Client(GobalData.ScreenBuffer.Items[GobalData.index_screen], ref m_dwCurHand);
					toolStripStatusLabel1.Text = Led5kTCP.Format(m_dwCurHand);
					Led5kTCP.Destroy(m_dwCurHand);
				} else {
					m_dwCurHand = 0;
					if (Server.running && Server.ID_list.Count > 0) {
						if (a.SendMode == 1) {
							m_dwCurHand = Server.ref_hand(a.GprsID);
						}
						if (a.SendMode == 4) {
							m_dwCurHand = Server.ref_hand(a.DTUID);
						}
					}
					toolStripStatusLabel1.Text = Led5kTCP.Format(m_dwCurHand);
				}
			}
		}
		/// <summary>
		/// Opens the switch timer dialog without resolving a screen here.
		/// </summary>
		void ONOFFToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormONOFF fo = new FormONOFF();
			fo.ShowDialog(this);
		}
		void FontToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Uses the index_screen left by the last SetCurrentScreen; the selection is not resolved again
			// here.
			FormFont sffont = new FormFont(GobalData.index_screen);
			sffont.ShowDialog(this);
		}
		void toolStripButton15_Click(object sender, EventArgs e)
		{
			// Before sending programs, each ticked program is checked for overlapping zones: its
			// text zones plus, when DisplayMode is 0, the screen's dynamic zones. An overlap shows
			// a message naming the program and stops the send, but the remaining programs are
			// still checked.
			this.SetCurrentScreen(treeView1.SelectedNode);
			List<area_size> areas = new List<area_size>();
			bool overlapFound = false;
			for (int i = 0; i < GobalData.ScreenBuffer.Items[GobalData.index_screen].Items.Count(); i++) {
				areas.Clear();
				bool overlap = false;
				if (GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].is_checked == 1) {
					for (int j = 0; j < GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items.Count(); j++) {
						area_size area = new area_size();
						area.X = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaX;
						area.Y = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaY;
						area.width = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaWidth;
						area.height = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaHeight;
						areas.Add(area);
					}	
					if (GobalData.ScreenBuffer.Items[GobalData.index_screen].DisplayMode == 0) {
						for (int j = 0; j < GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas.Count(); j++) {
							area_size area = new area_size();
							area.X = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaX;
							area.Y = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaY;
							area.width = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaWidth;
							area.height = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaHeight;
							areas.Add(area);
						}	
					}
					for (int j = 0; j < areas.Count(); j++) {
						Rectangle rect1 = new Rectangle(areas[j].X, areas[j].Y, areas[j].width, areas[j].height);
						for (int k = j + 1; k < areas.Count(); k++) {
							Rectangle rect2 = new Rectangle(areas[k].X, areas[k].Y, areas[k].width, areas[k].height);
							// IntersectsWith needs shared interior, so zones that only touch pass:
							// (0,0,64,16) and (64,0,64,16) do not overlap, because 64 < 0 + 64 is
							// false.
							if (rect1.IntersectsWith(rect2)) {
								overlap = true;
								// Leaves only the inner loop; the check below then leaves the
								// outer loop for this program.
								break;
							}
						}
						if (overlap) {
							overlapFound = true;
							MessageBox.Show(GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].name + GobalData.allcatalog.GetString("Regional overlap"));
							break;
						}
					}
				}
			}
			// With no ticked program nothing is checked and the send still goes ahead.
			if (!overlapFound) {
				ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
				if (a.SendMode != 1 && a.SendMode != 4) {
					toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
					toolStripStatusLabel1.Text = Led5kTCP.SendProgram(a, m_dwCurHand);
					Led5kTCP.Destroy(m_dwCurHand);
				} else {
					m_dwCurHand = 0;
					if (Server.running && Server.ID_list.Count > 0) {
						if (a.SendMode == 1) {
							m_dwCurHand = Server.ref_hand(a.GprsID);
						}
						if (a.SendMode == 4) {
							m_dwCurHand = Server.ref_hand(a.DTUID);
						}
					}
					toolStripStatusLabel1.Text = Led5kTCP.SendProgram(a, m_dwCurHand);
				}
			}
		}
		void FirmwareToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormF ff = new FormF();
			ff.ShowDialog(this);
		}
		/// <summary>
		/// Gives code outside this form access to the status bar progress; a Value outside
		/// Minimum..Maximum (0..100 unless changed) throws ArgumentOutOfRangeException.
		/// </summary>
		public int ProgressBar {
			get { return toolStripProgressBar2.Value; }
			set { toolStripProgressBar2.Value = value; }
		}
		//状态栏
		public string StatusLabel {
			// The same label the command handlers fill with their results.
			get { return toolStripStatusLabel1.Text; }
			set { toolStripStatusLabel1.Text = value; }
		}
		//发送所有动态区
		void toolStripButton16_Click(object sender, EventArgs e)
		{
			// Mirrors toolStripButton15_Click, but the check always includes the dynamic zones and
			// adds each ticked program's text zones only when DisplayMode is 0; the send then uses
			// SendDynamic.
			this.SetCurrentScreen(treeView1.SelectedNode);
			List<area_size> areas = new List<area_size>();
			bool overlapFound = false;
			// The check still runs once per ticked program, so when no program is ticked the
			// dynamic zones are not checked at all.
			for (int i = 0; i < GobalData.ScreenBuffer.Items[GobalData.index_screen].Items.Count(); i++) {
				areas.Clear();
				bool overlap = false;
				if (GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].is_checked == 1) {
					if (GobalData.ScreenBuffer.Items[GobalData.index_screen].DisplayMode == 0) {
						for (int j = 0; j < GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items.Count(); j++) {
							area_size area = new area_size();
							area.X = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaX;
							area.Y = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaY;
							area.width = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaWidth;
							area.height = GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].Items[j].AreaHeight;
							areas.Add(area);
						}	
					}
					for (int j = 0; j < GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas.Count(); j++) {
						area_size area = new area_size();
						area.X = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaX;
						area.Y = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaY;
						area.width = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaWidth;
						area.height = GobalData.ScreenBuffer.Items[GobalData.index_screen].DynamicAreas[j].AreaHeight;
						areas.Add(area);
					}	
					for (int j = 0; j < areas.Count(); j++) {
						Rectangle rect1 = new Rectangle(areas[j].X, areas[j].Y, areas[j].width, areas[j].height);
						for (int k = j + 1; k < areas.Count(); k++) {
							Rectangle rect2 = new Rectangle(areas[k].X, areas[k].Y, areas[k].width, areas[k].height);
							if (rect1.IntersectsWith(rect2)) {
								overlap = true;
								break;
							}
						}
						if (overlap) {
							overlapFound = true;
							MessageBox.Show(GobalData.ScreenBuffer.Items[GobalData.index_screen].Items[i].name + GobalData.allcatalog.GetString("Regional overlap"));
							break;
						}
					}
				}
			}
			if (!overlapFound) {
				ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
				if (a.SendMode != 1 && a.SendMode != 4) {
					toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
					toolStripStatusLabel1.Text = Led5kTCP.SendDynamic(a, m_dwCurHand);
					Led5kTCP.Destroy(m_dwCurHand);
				} else {
					m_dwCurHand = 0;
					if (Server.running && Server.ID_list.Count > 0) {
						if (a.SendMode == 1) {
							m_dwCurHand = Server.ref_hand(a.GprsID);
						}
						if (a.SendMode == 4) {
							m_dwCurHand = Server.ref_hand(a.DTUID);
						}
					}
					toolStripStatusLabel1.Text = Led5kTCP.SendDynamic(a, m_dwCurHand);
				}
			}
		}
		void Form1_Shown(object sender, EventArgs e)
		{
			previewForm.Show();
			// Adding previewForm to panel1 works only because it is no longer a top-level form. preview
			// set TopLevel to false when Form1_Load selected the first node, and that happens
			// before Shown.
			panel1.Controls.Add(previewForm);
			preview(treeView1.SelectedNode);
			// Until this is 1, Form1_SizeChanged skips the preview, so the resize from the
			// maximised start cannot lay out previewForm before it sits in panel1.
			formShown = 1;
		}
		void Form1_SizeChanged(object sender, EventArgs e)
		{
			// After Shown, every resize centres the preview again through preview().
			if (formShown == 1) {
				preview(treeView1.SelectedNode);
			}
		}
		void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// OK ends the process through Environment.Exit with the current exit code, stopping
			// every thread; Cancel sets e.Cancel and keeps the window open.
			if (DialogResult.OK == MessageBox.Show(GobalData.allcatalog.GetString("Are you sure you want to turn off the application?"), GobalData.allcatalog.GetString("Prompt"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				Environment.Exit(Environment.ExitCode);
				this.Dispose();
				this.FormClosing -= new FormClosingEventHandler(Form1_FormClosing);
				Application.Exit();
			}
			else
			{
				e.Cancel = true;
			}
		}
		//清空动态区
		void DelDynamicToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same handle pattern as the other commands, with Led5kTCP.Delete_dynamic.
			this.SetCurrentScreen(treeView1.SelectedNode);
			ScreenType a = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			if (a.SendMode != 1 && a.SendMode != 4) {
				toolStripStatusLabel1.Text = Led5kTCP.Client(a, ref m_dwCurHand);
				toolStripStatusLabel1.Text = Led5kTCP.Delete_dynamic(m_dwCurHand);
				Led5kTCP.Destroy(m_dwCurHand);
			} else {
				m_dwCurHand = 0;
				if (Server.running && Server.ID_list.Count > 0) {
					if (a.SendMode == 1) {
						m_dwCurHand = Server.ref_hand(a.GprsID);
					}
					if (a.SendMode == 4) {
						m_dwCurHand = Server.ref_hand(a.DTUID);
					}
				}
				toolStripStatusLabel1.Text = Led5kTCP.Delete_dynamic(m_dwCurHand);
			}
		}
		void toolStripButton18_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, so Quit asks for the same confirmation as the window's
			// close button.
			this.Close();
		}
		void startLOGOToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// FormLogo receives index_screen from the last SetCurrentScreen; afterwards the tree
			// is rebuilt from the buffer and that screen is selected again.
			FormLogo mf = new FormLogo(GobalData.index_screen);
			mf.ShowDialog();
			this.RebuildTree();
			treeView1.SelectedNode = treeView1.Nodes[GobalData.index_screen];
		}
		void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}
		void toolAddScreen_Click(object sender, EventArgs e)
		{
			AddScreen addScreenForm = new AddScreen();
			addScreenForm.ShowDialog();
			// After the dialog closes, the tree is rebuilt and the first root is selected, whether
			// or not a screen was added.
			this.RebuildTree();
			treeView1.SelectedNode = treeView1.Nodes[0];
		}
		void SpeechtoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// treeView1_AfterSelect enables this item only for device types 9, 10 and 11; the
			// dialog receives the current index_screen.
			FormVoice voiceForm = new FormVoice(GobalData.index_screen);
			voiceForm.ShowDialog(this);
		}
		void FontSaveUSBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FontSaveUSB fc = new FontSaveUSB();
			fc.ShowDialog();
		}
		void MenuItem_setServer_Click(object sender, EventArgs e)
		{
			SetServer setServerForm = new SetServer();
			setServerForm.ShowDialog();
			// The tree is rebuilt only when Server.running is true; the screen at index_screen is
			// reselected either way.
			if (Server.running) {
				this.RebuildTree();
			}
			treeView1.SelectedNode = treeView1.Nodes[GobalData.index_screen];
			// The timer runs only while Server.running is true.
			timer1.Enabled = Server.running;
		}
		void timer1_Tick(object sender, EventArgs e)
		{
			// Rebuilds the tree only when the count in Server.ID_list changes, so the screen
			// images follow it, and selects the screen at index_screen again. list_num holds the
			// last count seen.
			if (timer1.Interval == 2000) {
				if (Server.list_num != Server.ID_list.Count) {
					Server.list_num = Server.ID_list.Count;
					this.RebuildTree();
					treeView1.SelectedNode = treeView1.Nodes[GobalData.index_screen];
				}
			}
		}
	}
}
