namespace OBMEVAN
{
	partial class Form1
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NewPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SavePToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.AddFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DelAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SetUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SetScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AgainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.PingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BrightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.FormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ONOFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SpeechtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.FirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startLOGOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DelDynamicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_setServer = new System.Windows.Forms.ToolStripMenuItem();
			this.CommonTSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FontSaveUSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.traditionalChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.thaiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arabicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vietnameseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kazakhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.croatianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.turkishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolAddScreen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.uCscreen1 = new OBMEVAN.UCscreen();
			this.uCfontarea1 = new OBMEVAN.UCfontarea();
			this.uCprogram1 = new OBMEVAN.UCprogram();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.FileToolStripMenuItem,
									this.EditToolStripMenuItem,
									this.SetUpToolStripMenuItem,
									this.CommonTSMenuItem,
									this.SendToolStripMenuItem,
									this.LanguageToolStripMenuItem,
									this.HelpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1049, 25);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.NewPToolStripMenuItem,
									this.OpenToolStripMenuItem,
									this.SavePToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
			this.FileToolStripMenuItem.Text = "File";
			// 
			// NewPToolStripMenuItem
			// 
			this.NewPToolStripMenuItem.Name = "NewPToolStripMenuItem";
			this.NewPToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.NewPToolStripMenuItem.Text = "New program file";
			this.NewPToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// OpenToolStripMenuItem
			// 
			this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
			this.OpenToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.OpenToolStripMenuItem.Text = "Open program file";
			this.OpenToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// SavePToolStripMenuItem
			// 
			this.SavePToolStripMenuItem.Name = "SavePToolStripMenuItem";
			this.SavePToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.SavePToolStripMenuItem.Text = "Program file save as";
			this.SavePToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// EditToolStripMenuItem
			// 
			this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.AddPToolStripMenuItem,
									this.toolStripSeparator4,
									this.AddFToolStripMenuItem,
									this.AddAToolStripMenuItem,
									this.DelAreaToolStripMenuItem});
			this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
			this.EditToolStripMenuItem.Size = new System.Drawing.Size(42, 21);
			this.EditToolStripMenuItem.Text = "Edit";
			// 
			// AddPToolStripMenuItem
			// 
			this.AddPToolStripMenuItem.Name = "AddPToolStripMenuItem";
			this.AddPToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.AddPToolStripMenuItem.Text = "General program";
			this.AddPToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(174, 6);
			// 
			// AddFToolStripMenuItem
			// 
			this.AddFToolStripMenuItem.Name = "AddFToolStripMenuItem";
			this.AddFToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.AddFToolStripMenuItem.Text = "Fonts zone";
			this.AddFToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// AddAToolStripMenuItem
			// 
			this.AddAToolStripMenuItem.Name = "AddAToolStripMenuItem";
			this.AddAToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.AddAToolStripMenuItem.Text = "Dynamic zone";
			this.AddAToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton6_Click);
			// 
			// DelAreaToolStripMenuItem
			// 
			this.DelAreaToolStripMenuItem.Name = "DelAreaToolStripMenuItem";
			this.DelAreaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.DelAreaToolStripMenuItem.Text = "Delete zone";
			this.DelAreaToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton8_Click);
			// 
			// SetUpToolStripMenuItem
			// 
			this.SetUpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.SetScreenToolStripMenuItem,
									this.AgainToolStripMenuItem,
									this.toolStripSeparator5,
									this.PingToolStripMenuItem,
									this.BrightToolStripMenuItem,
									this.TimeToolStripMenuItem,
									this.toolStripSeparator6,
									this.FormatToolStripMenuItem,
									this.toolStripSeparator7,
									this.ONToolStripMenuItem,
									this.OFFToolStripMenuItem,
									this.ONOFFToolStripMenuItem,
									this.SpeechtoolStripMenuItem,
									this.toolStripSeparator8,
									this.FirmwareToolStripMenuItem,
									this.FontToolStripMenuItem,
									this.startLOGOToolStripMenuItem,
									this.DelDynamicToolStripMenuItem,
									this.MenuItem_setServer});
			this.SetUpToolStripMenuItem.Name = "SetUpToolStripMenuItem";
			this.SetUpToolStripMenuItem.Size = new System.Drawing.Size(53, 21);
			this.SetUpToolStripMenuItem.Text = "Setup";
			// 
			// SetScreenToolStripMenuItem
			// 
			this.SetScreenToolStripMenuItem.Name = "SetScreenToolStripMenuItem";
			this.SetScreenToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.SetScreenToolStripMenuItem.Text = "Set screen parameters";
			this.SetScreenToolStripMenuItem.Click += new System.EventHandler(this.SetScreenToolStripMenuItem_Click);
			// 
			// AgainToolStripMenuItem
			// 
			this.AgainToolStripMenuItem.Name = "AgainToolStripMenuItem";
			this.AgainToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.AgainToolStripMenuItem.Text = "Reset screen parameters";
			this.AgainToolStripMenuItem.Click += new System.EventHandler(this.AgainToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(220, 6);
			// 
			// PingToolStripMenuItem
			// 
			this.PingToolStripMenuItem.Name = "PingToolStripMenuItem";
			this.PingToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.PingToolStripMenuItem.Text = "Monitor devices";
			this.PingToolStripMenuItem.Click += new System.EventHandler(this.PingToolStripMenuItem_Click);
			// 
			// BrightToolStripMenuItem
			// 
			this.BrightToolStripMenuItem.Name = "BrightToolStripMenuItem";
			this.BrightToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.BrightToolStripMenuItem.Text = "Adjust Brightness";
			this.BrightToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton13_Click);
			// 
			// TimeToolStripMenuItem
			// 
			this.TimeToolStripMenuItem.Name = "TimeToolStripMenuItem";
			this.TimeToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.TimeToolStripMenuItem.Text = "Correct Time";
			this.TimeToolStripMenuItem.Click += new System.EventHandler(this.TimeToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(220, 6);
			// 
			// FormatToolStripMenuItem
			// 
			this.FormatToolStripMenuItem.Name = "FormatToolStripMenuItem";
			this.FormatToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.FormatToolStripMenuItem.Text = "Format";
			this.FormatToolStripMenuItem.Click += new System.EventHandler(this.FormatToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(220, 6);
			// 
			// ONToolStripMenuItem
			// 
			this.ONToolStripMenuItem.Name = "ONToolStripMenuItem";
			this.ONToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.ONToolStripMenuItem.Text = "Turn ON";
			this.ONToolStripMenuItem.Click += new System.EventHandler(this.ONToolStripMenuItem_Click);
			// 
			// OFFToolStripMenuItem
			// 
			this.OFFToolStripMenuItem.Name = "OFFToolStripMenuItem";
			this.OFFToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.OFFToolStripMenuItem.Text = "Turn OFF";
			this.OFFToolStripMenuItem.Click += new System.EventHandler(this.OFFToolStripMenuItem_Click);
			// 
			// ONOFFToolStripMenuItem
			// 
			this.ONOFFToolStripMenuItem.Name = "ONOFFToolStripMenuItem";
			this.ONOFFToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.ONOFFToolStripMenuItem.Text = "Timer for switch";
			this.ONOFFToolStripMenuItem.Click += new System.EventHandler(this.ONOFFToolStripMenuItem_Click);
			// 
			// SpeechtoolStripMenuItem
			// 
			this.SpeechtoolStripMenuItem.Name = "SpeechtoolStripMenuItem";
			this.SpeechtoolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.SpeechtoolStripMenuItem.Text = "Independent speech";
			this.SpeechtoolStripMenuItem.Click += new System.EventHandler(this.SpeechtoolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(220, 6);
			// 
			// FirmwareToolStripMenuItem
			// 
			this.FirmwareToolStripMenuItem.Name = "FirmwareToolStripMenuItem";
			this.FirmwareToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.FirmwareToolStripMenuItem.Text = "Firmware maintenance";
			this.FirmwareToolStripMenuItem.Click += new System.EventHandler(this.FirmwareToolStripMenuItem_Click);
			// 
			// FontToolStripMenuItem
			// 
			this.FontToolStripMenuItem.Name = "FontToolStripMenuItem";
			this.FontToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.FontToolStripMenuItem.Text = "Font configuration";
			this.FontToolStripMenuItem.Click += new System.EventHandler(this.FontToolStripMenuItem_Click);
			// 
			// startLOGOToolStripMenuItem
			// 
			this.startLOGOToolStripMenuItem.Name = "startLOGOToolStripMenuItem";
			this.startLOGOToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.startLOGOToolStripMenuItem.Text = "Start LOGO configuration";
			this.startLOGOToolStripMenuItem.Click += new System.EventHandler(this.startLOGOToolStripMenuItem_Click);
			// 
			// DelDynamicToolStripMenuItem
			// 
			this.DelDynamicToolStripMenuItem.Name = "DelDynamicToolStripMenuItem";
			this.DelDynamicToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.DelDynamicToolStripMenuItem.Text = "Delete all dynamic zone";
			this.DelDynamicToolStripMenuItem.Click += new System.EventHandler(this.DelDynamicToolStripMenuItem_Click);
			// 
			// MenuItem_setServer
			// 
			this.MenuItem_setServer.Name = "MenuItem_setServer";
			this.MenuItem_setServer.Size = new System.Drawing.Size(223, 22);
			this.MenuItem_setServer.Text = "Server setup";
			this.MenuItem_setServer.Click += new System.EventHandler(this.MenuItem_setServer_Click);
			// 
			// CommonTSMenuItem
			// 
			this.CommonTSMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.FontSaveUSBToolStripMenuItem});
			this.CommonTSMenuItem.Name = "CommonTSMenuItem";
			this.CommonTSMenuItem.Size = new System.Drawing.Size(120, 21);
			this.CommonTSMenuItem.Text = "Advanced setting";
			// 
			// FontSaveUSBToolStripMenuItem
			// 
			this.FontSaveUSBToolStripMenuItem.Name = "FontSaveUSBToolStripMenuItem";
			this.FontSaveUSBToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.FontSaveUSBToolStripMenuItem.Text = "FontSaveUSB";
			this.FontSaveUSBToolStripMenuItem.Click += new System.EventHandler(this.FontSaveUSBToolStripMenuItem_Click);
			// 
			// SendToolStripMenuItem
			// 
			this.SendToolStripMenuItem.Enabled = false;
			this.SendToolStripMenuItem.Name = "SendToolStripMenuItem";
			this.SendToolStripMenuItem.Size = new System.Drawing.Size(87, 21);
			this.SendToolStripMenuItem.Text = "Send mode";
			// 
			// LanguageToolStripMenuItem
			// 
			this.LanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.englishToolStripMenuItem,
									this.chineseToolStripMenuItem,
									this.traditionalChineseToolStripMenuItem,
									this.koreanToolStripMenuItem,
									this.japaneseToolStripMenuItem,
									this.frenchToolStripMenuItem,
									this.russianToolStripMenuItem,
									this.thaiToolStripMenuItem,
									this.arabicToolStripMenuItem,
									this.germanToolStripMenuItem,
									this.spanishToolStripMenuItem,
									this.portugueseToolStripMenuItem,
									this.vietnameseToolStripMenuItem,
									this.kazakhToolStripMenuItem,
									this.croatianToolStripMenuItem,
									this.turkishToolStripMenuItem});
			this.LanguageToolStripMenuItem.Name = "LanguageToolStripMenuItem";
			this.LanguageToolStripMenuItem.Size = new System.Drawing.Size(77, 21);
			this.LanguageToolStripMenuItem.Text = "Language";
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.englishToolStripMenuItem.Tag = "English";
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// chineseToolStripMenuItem
			// 
			this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
			this.chineseToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.chineseToolStripMenuItem.Tag = "SimplifiedChinese";
			this.chineseToolStripMenuItem.Text = "SimplifiedChinese";
			this.chineseToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// traditionalChineseToolStripMenuItem
			// 
			this.traditionalChineseToolStripMenuItem.Name = "traditionalChineseToolStripMenuItem";
			this.traditionalChineseToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.traditionalChineseToolStripMenuItem.Tag = "TraditionalChinese";
			this.traditionalChineseToolStripMenuItem.Text = "TraditionalChinese";
			this.traditionalChineseToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// koreanToolStripMenuItem
			// 
			this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
			this.koreanToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.koreanToolStripMenuItem.Tag = "Korean";
			this.koreanToolStripMenuItem.Text = "Korean";
			this.koreanToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// japaneseToolStripMenuItem
			// 
			this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
			this.japaneseToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.japaneseToolStripMenuItem.Tag = "Japanese";
			this.japaneseToolStripMenuItem.Text = "Japanese";
			this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// frenchToolStripMenuItem
			// 
			this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
			this.frenchToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.frenchToolStripMenuItem.Tag = "French";
			this.frenchToolStripMenuItem.Text = "French";
			this.frenchToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// russianToolStripMenuItem
			// 
			this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
			this.russianToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.russianToolStripMenuItem.Tag = "Russian";
			this.russianToolStripMenuItem.Text = "Russian";
			this.russianToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// thaiToolStripMenuItem
			// 
			this.thaiToolStripMenuItem.Name = "thaiToolStripMenuItem";
			this.thaiToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.thaiToolStripMenuItem.Tag = "Thai";
			this.thaiToolStripMenuItem.Text = "Thai";
			this.thaiToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// arabicToolStripMenuItem
			// 
			this.arabicToolStripMenuItem.Name = "arabicToolStripMenuItem";
			this.arabicToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.arabicToolStripMenuItem.Tag = "Arabic";
			this.arabicToolStripMenuItem.Text = "Arabic";
			this.arabicToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// germanToolStripMenuItem
			// 
			this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
			this.germanToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.germanToolStripMenuItem.Tag = "German";
			this.germanToolStripMenuItem.Text = "German";
			this.germanToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// spanishToolStripMenuItem
			// 
			this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
			this.spanishToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.spanishToolStripMenuItem.Tag = "Spanish";
			this.spanishToolStripMenuItem.Text = "Spanish";
			this.spanishToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// portugueseToolStripMenuItem
			// 
			this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
			this.portugueseToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.portugueseToolStripMenuItem.Tag = "Portuguese";
			this.portugueseToolStripMenuItem.Text = "Portuguese";
			this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// vietnameseToolStripMenuItem
			// 
			this.vietnameseToolStripMenuItem.Name = "vietnameseToolStripMenuItem";
			this.vietnameseToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.vietnameseToolStripMenuItem.Tag = "Vietnamese";
			this.vietnameseToolStripMenuItem.Text = "Vietnamese";
			this.vietnameseToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// kazakhToolStripMenuItem
			// 
			this.kazakhToolStripMenuItem.Name = "kazakhToolStripMenuItem";
			this.kazakhToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.kazakhToolStripMenuItem.Tag = "Kazakh";
			this.kazakhToolStripMenuItem.Text = "Kazakh";
			this.kazakhToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// croatianToolStripMenuItem
			// 
			this.croatianToolStripMenuItem.Name = "croatianToolStripMenuItem";
			this.croatianToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.croatianToolStripMenuItem.Tag = "Croatian";
			this.croatianToolStripMenuItem.Text = "Croatian";
			this.croatianToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// turkishToolStripMenuItem
			// 
			this.turkishToolStripMenuItem.Name = "turkishToolStripMenuItem";
			this.turkishToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.turkishToolStripMenuItem.Tag = "Turkish";
			this.turkishToolStripMenuItem.Text = "Turkish";
			this.turkishToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
			// 
			// HelpToolStripMenuItem
			// 
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.AboutToolStripMenuItem});
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.HelpToolStripMenuItem.Text = "Help";
			// 
			// AboutToolStripMenuItem
			// 
			this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			this.AboutToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			this.AboutToolStripMenuItem.Text = "About";
			this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(160, 20);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripProgressBar1,
									this.toolStripProgressBar2,
									this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 555);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1049, 26);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripProgressBar2
			// 
			this.toolStripProgressBar2.Name = "toolStripProgressBar2";
			this.toolStripProgressBar2.Size = new System.Drawing.Size(200, 20);
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 21);
			this.toolStripStatusLabel1.Text = "  ";
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(16, 18);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolAddScreen,
									this.toolStripSeparator13,
									this.toolStripButton1,
									this.toolStripButton2,
									this.toolStripButton3,
									this.toolStripSeparator1,
									this.toolStripButton4,
									this.toolStripSeparator2,
									this.toolStripButton5,
									this.toolStripButton6,
									this.toolStripButton7,
									this.toolStripSeparator3,
									this.toolStripButton8,
									this.toolStripSeparator9,
									this.toolStripButton9,
									this.toolStripButton10,
									this.toolStripButton11,
									this.toolStripButton12,
									this.toolStripSeparator10,
									this.toolStripButton13,
									this.toolStripButton14,
									this.toolStripSeparator11,
									this.toolStripButton15,
									this.toolStripButton16,
									this.toolStripButton17,
									this.toolStripSeparator12,
									this.toolStripButton18});
			this.toolStrip1.Location = new System.Drawing.Point(0, 25);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
			this.toolStrip1.Size = new System.Drawing.Size(1049, 40);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolAddScreen
			// 
			this.toolAddScreen.Image = ((System.Drawing.Image)(resources.GetObject("toolAddScreen.Image")));
			this.toolAddScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolAddScreen.Name = "toolAddScreen";
			this.toolAddScreen.Size = new System.Drawing.Size(77, 37);
			this.toolAddScreen.Text = "Plus screen";
			this.toolAddScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolAddScreen.Click += new System.EventHandler(this.toolAddScreen_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(38, 37);
			this.toolStripButton1.Tag = "1";
			this.toolStripButton1.Text = "New";
			this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(44, 37);
			this.toolStripButton2.Text = "Open";
			this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(53, 37);
			this.toolStripButton3.Text = "SaveAs";
			this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(63, 37);
			this.toolStripButton4.Text = "Program";
			this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(43, 37);
			this.toolStripButton5.Text = "Fonts";
			this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
			this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Size = new System.Drawing.Size(61, 37);
			this.toolStripButton6.Text = "Dynamic";
			this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
			this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new System.Drawing.Size(73, 37);
			this.toolStripButton7.Text = "Dynamic-2";
			this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
			this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Size = new System.Drawing.Size(49, 37);
			this.toolStripButton8.Text = "Delete";
			this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton9
			// 
			this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
			this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton9.Name = "toolStripButton9";
			this.toolStripButton9.Size = new System.Drawing.Size(46, 37);
			this.toolStripButton9.Text = "to left";
			this.toolStripButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripButton10
			// 
			this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
			this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton10.Name = "toolStripButton10";
			this.toolStripButton10.Size = new System.Drawing.Size(55, 37);
			this.toolStripButton10.Text = "to right";
			this.toolStripButton10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripButton11
			// 
			this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
			this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton11.Name = "toolStripButton11";
			this.toolStripButton11.Size = new System.Drawing.Size(43, 37);
			this.toolStripButton11.Text = "to up";
			this.toolStripButton11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripButton12
			// 
			this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
			this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton12.Name = "toolStripButton12";
			this.toolStripButton12.Size = new System.Drawing.Size(60, 37);
			this.toolStripButton12.Text = "to down";
			this.toolStripButton12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton13
			// 
			this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
			this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton13.Name = "toolStripButton13";
			this.toolStripButton13.Size = new System.Drawing.Size(47, 37);
			this.toolStripButton13.Text = "Bright";
			this.toolStripButton13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
			// 
			// toolStripButton14
			// 
			this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
			this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton14.Name = "toolStripButton14";
			this.toolStripButton14.Size = new System.Drawing.Size(46, 37);
			this.toolStripButton14.Text = "Times";
			this.toolStripButton14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton14.Click += new System.EventHandler(this.TimeToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton15
			// 
			this.toolStripButton15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton15.Image")));
			this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton15.Name = "toolStripButton15";
			this.toolStripButton15.Size = new System.Drawing.Size(47, 37);
			this.toolStripButton15.Text = "SendF";
			this.toolStripButton15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton15_Click);
			// 
			// toolStripButton16
			// 
			this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
			this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton16.Name = "toolStripButton16";
			this.toolStripButton16.Size = new System.Drawing.Size(50, 37);
			this.toolStripButton16.Text = "SendD";
			this.toolStripButton16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton16.Click += new System.EventHandler(this.toolStripButton16_Click);
			// 
			// toolStripButton17
			// 
			this.toolStripButton17.Enabled = false;
			this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
			this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton17.Name = "toolStripButton17";
			this.toolStripButton17.Size = new System.Drawing.Size(62, 37);
			this.toolStripButton17.Text = "SendD-2";
			this.toolStripButton17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 40);
			// 
			// toolStripButton18
			// 
			this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton18.Image")));
			this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton18.Name = "toolStripButton18";
			this.toolStripButton18.Size = new System.Drawing.Size(36, 37);
			this.toolStripButton18.Text = "Quit";
			this.toolStripButton18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton18.Click += new System.EventHandler(this.toolStripButton18_Click);
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = 4;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Location = new System.Drawing.Point(0, 65);
			this.treeView1.Margin = new System.Windows.Forms.Padding(0);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 4;
			this.treeView1.Size = new System.Drawing.Size(159, 490);
			this.treeView1.StateImageList = this.imageList1;
			this.treeView1.TabIndex = 4;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "0.bmp");
			this.imageList1.Images.SetKeyName(1, "1.bmp");
			this.imageList1.Images.SetKeyName(2, "2.bmp");
			this.imageList1.Images.SetKeyName(3, "3.bmp");
			this.imageList1.Images.SetKeyName(4, "4.bmp");
			this.imageList1.Images.SetKeyName(5, "5.bmp");
			this.imageList1.Images.SetKeyName(6, "6.bmp");
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(159, 65);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(890, 0);
			this.panel1.TabIndex = 8;
			// 
			// timer1
			// 
			this.timer1.Interval = 2000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// uCscreen1
			// 
			this.uCscreen1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uCscreen1.Location = new System.Drawing.Point(159, -187);
			this.uCscreen1.Name = "uCscreen1";
			this.uCscreen1.Size = new System.Drawing.Size(890, 247);
			this.uCscreen1.TabIndex = 7;
			// 
			// uCfontarea1
			// 
			this.uCfontarea1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uCfontarea1.Location = new System.Drawing.Point(159, 60);
			this.uCfontarea1.Name = "uCfontarea1";
			this.uCfontarea1.Size = new System.Drawing.Size(890, 252);
			this.uCfontarea1.TabIndex = 6;
			// 
			// uCprogram1
			// 
			this.uCprogram1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uCprogram1.Location = new System.Drawing.Point(159, 312);
			this.uCprogram1.Name = "uCprogram1";
			this.uCprogram1.Size = new System.Drawing.Size(890, 243);
			this.uCprogram1.TabIndex = 5;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1049, 581);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.uCscreen1);
			this.Controls.Add(this.uCfontarea1);
			this.Controls.Add(this.uCprogram1);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LedshowZK";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SetUpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SendToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LanguageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripMenuItem NewPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SavePToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AddPToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripMenuItem AddFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AddAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DelAreaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SetScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AgainToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem PingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BrightToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem TimeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FormatToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ONToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OFFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ONOFFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FirmwareToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startLOGOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DelDynamicToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.ToolStripButton toolStripButton10;
		private System.Windows.Forms.ToolStripButton toolStripButton11;
		private System.Windows.Forms.ToolStripButton toolStripButton12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton toolStripButton13;
		private System.Windows.Forms.ToolStripButton toolStripButton14;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton toolStripButton15;
		private System.Windows.Forms.ToolStripButton toolStripButton16;
		private System.Windows.Forms.ToolStripButton toolStripButton17;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton toolStripButton18;
		private UCprogram uCprogram1;
		private UCfontarea uCfontarea1;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
		private UCscreen uCscreen1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripMenuItem traditionalChineseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem thaiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem arabicToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem portugueseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vietnameseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem kazakhToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem croatianToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem turkishToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolAddScreen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem SpeechtoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CommonTSMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FontSaveUSBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_setServer;
		private System.Windows.Forms.Timer timer1;
	}
}
