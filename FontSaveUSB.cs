/*
 * Lists font files in a grid, then packs the ticked ones into conf.bin and data.bin inside an
 * onbonbx folder on a chosen drive. On load the grid is filled from the type-0 entries of
 * FontFile\Font.xml, and the add button copies further files into the FontFile folder. A
 * one-second timer keeps the drive list current and reselects the drive remembered in the static
 * USB field. Saving rebuilds the shared DATA.FontDatalist and DATA.FontFile lists row by row, then
 * serializes them with DATA.SaveConf_Font and DATA.SaveFont.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	public class FontSaveUSB : Form
	{
		private IContainer components;

		private DataGridView dataGV_Font;

		private Button btn_AddFontFile;

		private Button btn_SaveFont;

		private Label label36;

		private ComboBox cmb_directory;

		private System.Windows.Forms.Timer timer1;

		private Label label1;

		private DataGridViewCheckBoxColumn C_Check;

		private DataGridViewTextBoxColumn C_File;

		private DataGridViewTextBoxColumn C_FileName;

		private DataGridViewTextBoxColumn C_Width;

		private DataGridViewTextBoxColumn C_Height;

		private DataGridViewComboBoxColumn C_FontEncode;

		/// <summary>
		/// Property store handed to Localizer.Localize so the form's texts can be translated.
		/// </summary>
		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		/// <summary>
		/// Static, so the chosen drive outlives this form and is reselected when the form is opened
		/// again.
		/// </summary>
		public static string USB = "";

		public FontSaveUSB()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			this.dataGV_Font.RowHeadersVisible = false;
			// The timer's first tick fills the drive list; until then no drive can be selected.
			this.timer1.Enabled = true;
		}

		private void btn_AddFontFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = false;
			ofd.Filter = "(*.*).DZK;.bin|*.DZK;*.bin";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				// The grid keeps paths relative to the startup folder; a file that already exists
				// there under this name is kept and not overwritten.
				string newFilePath = "FontFile\\" + Path.GetFileName(ofd.FileName);
				if (!File.Exists(Application.StartupPath + "\\" + newFilePath))
				{
					FileInfo sourceFile = new FileInfo(ofd.FileName);
					sourceFile.CopyTo(Application.StartupPath + "\\" + newFilePath, true);
				}
				// New rows default to ticked, name E000, 16 by 16 and a shown encoding of AscII;
				// the encoding is set only as NullValue, so the cell's value stays null.
				int n = this.dataGV_Font.Rows.Add();
				this.dataGV_Font.Rows[n].Cells[0].Value = true;
				this.dataGV_Font.Rows[n].Cells[1].Value = newFilePath;
				this.dataGV_Font.Rows[n].Cells[2].Value = "E000";
				this.dataGV_Font.Rows[n].Cells[3].Value = 16;
				this.dataGV_Font.Rows[n].Cells[4].Value = 16;
				this.dataGV_Font.Rows[n].Cells[5].Style.NullValue = "AscII";
			}
		}

		private void FontSaveUSB_Load(object sender, EventArgs e)
		{
			// Each child of Font_file holds, in order, a type, file path, font name, width, height
			// and encoding; int.Parse throws on a non-numeric type, width or height.
			string xmlFile = Application.StartupPath + "\\FontFile\\Font.xml";
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(xmlFile);
			XmlNode root = xmlDoc.SelectSingleNode("Font_file");
			foreach (XmlElement fontElement in root.ChildNodes)
			{
				if (int.Parse(fontElement.ChildNodes[0].InnerText) != 0)
				{
					continue;
				}
				int n = this.dataGV_Font.Rows.Add();
				this.dataGV_Font.Rows[n].Cells[0].Value = true;
				this.dataGV_Font.Rows[n].Cells[1].Value = fontElement.ChildNodes[1].InnerText;
				this.dataGV_Font.Rows[n].Cells[2].Value = fontElement.ChildNodes[2].InnerText;
				this.dataGV_Font.Rows[n].Cells[3].Value = int.Parse(fontElement.ChildNodes[3].InnerText);
				this.dataGV_Font.Rows[n].Cells[4].Value = int.Parse(fontElement.ChildNodes[4].InnerText);
				this.dataGV_Font.Rows[n].Cells[5].Style.NullValue = fontElement.ChildNodes[5].InnerText;
			}
		}

		private void FontSaveUSB_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.timer1.Enabled = false;
			base.Dispose();
			this.Close();
		}

		private void btn_SaveFont_Click(object sender, EventArgs e)
		{
			try
			{
				string binFolder = null;
				if (this.cmb_directory.SelectedIndex >= 0)
				{
					// Stays null when nothing is selected, which leads to the "Please select usb!"
					// branch.
					binFolder = this.cmb_directory.Items[this.cmb_directory.SelectedIndex].ToString();
				}
				if (binFolder != null)
				{
					// Drive names from GetLogicalDrives end with a separator on Windows ("C:\")
					// but not under Mono ("/media/usb"); Path.Combine puts the folder inside either.
					binFolder = Path.Combine(binFolder, "onbonbx");
					if (!Directory.Exists(binFolder))
					{
						Directory.CreateDirectory(binFolder);
					}
					else
					{
						// An existing onbonbx folder is deleted and recreated, so no earlier
						// conf.bin or data.bin survives.
						DATA.DeleteFolder(binFolder);
						Directory.CreateDirectory(binFolder);
					}
					// Both shared lists are rebuilt from scratch, so only the rows ticked now are
					// written.
					DATA.FontDatalist.Clear();
					DATA.FontFile.Clear();
					int totalLen = 0;
					for (int i = 0; i < this.dataGV_Font.Rows.Count; i++)
					{
						DataGridViewRow row = this.dataGV_Font.Rows[i];
						// EditedFormattedValue counts a tick the user has made but not yet
						// committed.
						if ((bool)row.Cells["C_Check"].EditedFormattedValue)
						{
							FileStream fileStream = new FileStream(Application.StartupPath + "\\" + row.Cells[1].Value.ToString(), FileMode.Open);
							byte[] fontBytes = new byte[fileStream.Length];
							int bytesRead;
							do
							{
								bytesRead = fileStream.Read(fontBytes, 0, fontBytes.Length);
							}
							while (bytesRead != 0);
							fileStream.Close();
							DATA.FontData fontData = default(DATA.FontData);
							fontData.FontName = Encoding.GetEncoding("gb2312").GetBytes(row.Cells[2].Value.ToString());
							// The same length, file size plus 14, goes into the conf record and
							// the data record.
							fontData.FontLen = fontBytes.Length + 14;
							// The letter tests run in order E, O, T, K: "O001" gives 1, while a
							// name holding both E and O gives 0; names with none of these letters
							// also give 0.
							if (row.Cells[2].Value.ToString().Contains("E"))
							{
								fontData.FontType = 0;
							}
							else if (row.Cells[2].Value.ToString().Contains("O"))
							{
								fontData.FontType = 1;
							}
							else if (row.Cells[2].Value.ToString().Contains("T"))
							{
								fontData.FontType = 2;
							}
							else if (row.Cells[2].Value.ToString().Contains("K"))
							{
								fontData.FontType = 3;
							}
							else
							{
								fontData.FontType = 0;
							}
							fontData.FontLanguage = 0;
							fontData.FontTypeface = 0;
							fontData.FontCode = 0;
							// An unset encoding cell shows its NullValue, such as "AscII", so it
							// falls to code 0.
							if (row.Cells[5].EditedFormattedValue.Equals("GB2312"))
							{
								fontData.FontCode = 1;
							}
							else if (row.Cells[5].EditedFormattedValue.Equals("GBK"))
							{
								fontData.FontCode = 2;
							}
							else if (row.Cells[5].EditedFormattedValue.Equals("Unicode"))
							{
								fontData.FontCode = 3;
							}
							else
							{
								fontData.FontCode = 0;
							}
							int width = int.Parse(row.Cells[3].Value.ToString());
							int height = int.Parse(row.Cells[4].Value.ToString());
							// Casting to byte keeps the low 8 bits only: 300 becomes 44, 256
							// becomes 0.
							fontData.FontWidth = (byte) width;
							fontData.FontHeight = (byte) height;
							// Each address is the sum of the lengths of the fonts before it: files
							// of 1000 and 500 bytes get addresses 0 and 1014, and a third gets
							// 1014 + 514 = 1528.
							if (DATA.FontDatalist.Count > 0)
							{
								totalLen += DATA.FontDatalist[DATA.FontDatalist.Count - 1].FontLen;
								fontData.FontAddr = totalLen;
							}
							else
							{
								fontData.FontAddr = 0;
							}
							// Ten zero bytes fill the reserved field of each conf record.
							byte[] newByte = new byte[10];
							for (int j = 0; j < 10; j++)
							{
								newByte[j] = 0;
							}
							fontData.FontReserved = newByte;
							DATA.FontDatalist.Add(fontData);
							DATA.ZK_font font = new DATA.ZK_font();
							font.pZK_FontData.FontType = 4;
							font.pZK_FontData.FontName = fontData.FontName;
							font.pZK_FontData.FontLen = fontBytes.Length + 14;
							font.pZK_FontData.FontWidth = (byte) width;
							font.pZK_FontData.FontHeight = (byte) height;
							// The data record is the raw file followed by one extra byte holding
							// the encoding code.
							byte[] dataRecord = new byte[fontBytes.Length + 1];
							Array.Copy(fontBytes, dataRecord, fontBytes.Length);
							dataRecord[fontBytes.Length] = fontData.FontCode;
							font.pFontData = dataRecord;
							DATA.FontFile.Add(font);
						}
					}
					string confBinPath = binFolder + @"\conf.bin";
					string dataBinPath = binFolder + @"\data.bin";

					// The StreamWriter only creates the file; the FileStream then writes the bytes
					// from DATA.SaveConf_Font at its start.
					using (StreamWriter confW = new StreamWriter(confBinPath, false, Encoding.Unicode))
					{
						confW.Close();
						byte[] bytes = DATA.SaveConf_Font(DATA.FontDatalist);
						MemoryStream stream = new MemoryStream(bytes);
						using (FileStream confStream = new FileStream(confBinPath, FileMode.OpenOrCreate))
						{
							stream.WriteTo(confStream);
							stream.Close();
							confStream.Close();
						}
					}
					using (StreamWriter dataW = new StreamWriter(dataBinPath, false, Encoding.Unicode))
					{
						dataW.Close();
						byte[] bytes = DATA.SaveFont(DATA.FontFile);
						MemoryStream stream = new MemoryStream(bytes);
						using (FileStream dataStream = new FileStream(dataBinPath, FileMode.OpenOrCreate))
						{
							stream.WriteTo(dataStream);
							stream.Close();
							dataStream.Close();
						}
					}
					MessageBox.Show(GobalData.allcatalog.GetString("Save successful"));
				}
				else
				{
					MessageBox.Show(GobalData.allcatalog.GetString("Please select usb!"));
				}
			}
			catch (Exception ex)
			{
				// Any failure while reading, building or writing stops the save and shows the
				// exception message, leaving whatever was already written in place.
				MessageBox.Show(ex.Message);
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The interval is set to 1000 in InitializeComponent and never changed, so this test
			// always passes.
			if (this.timer1.Interval == 1000)
			{
				string[] drives = Environment.GetLogicalDrives();
				if (this.cmb_directory.Items.Count > 0 && drives.Length > 0)
				{
					this.cmb_directory.DataSource = drives;
					// FindStringExact returns -1 when the remembered drive is gone, which clears
					// the selection until the user picks again.
					this.cmb_directory.SelectedIndex = this.cmb_directory.FindStringExact(FontSaveUSB.USB);
				}
				else
				{
					this.cmb_directory.DataSource = drives;
					// On the first tick the list is still empty: the remembered drive is selected
					// again, else the first drive is selected and remembered.
					this.cmb_directory.SelectedIndex = Math.Max(0, this.cmb_directory.FindStringExact(FontSaveUSB.USB));
					FontSaveUSB.USB = this.cmb_directory.Text;
				}
			}
		}

		private void cmb_directory_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Fires only on a user's choice, not when the timer sets SelectedIndex, so it records
			// the drive to reselect later.
			FontSaveUSB.USB = this.cmb_directory.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle widthCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle heightCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FontSaveUSB));
			this.dataGV_Font = new DataGridView();
			this.C_Check = new DataGridViewCheckBoxColumn();
			this.C_File = new DataGridViewTextBoxColumn();
			this.C_FileName = new DataGridViewTextBoxColumn();
			this.C_Width = new DataGridViewTextBoxColumn();
			this.C_Height = new DataGridViewTextBoxColumn();
			this.C_FontEncode = new DataGridViewComboBoxColumn();
			this.btn_AddFontFile = new Button();
			this.btn_SaveFont = new Button();
			this.label36 = new Label();
			this.cmb_directory = new ComboBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label1 = new Label();
			((ISupportInitialize)this.dataGV_Font).BeginInit();
			this.SuspendLayout();
			this.dataGV_Font.AllowUserToAddRows = false;
			this.dataGV_Font.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGV_Font.Columns.AddRange(new DataGridViewColumn[] { this.C_Check, this.C_File, this.C_FileName, this.C_Width, this.C_Height, this.C_FontEncode });
			this.dataGV_Font.Location = new Point(-2, 73);
			this.dataGV_Font.Name = "dataGV_Font";
			this.dataGV_Font.RowHeadersVisible = false;
			this.dataGV_Font.RowTemplate.Height = 23;
			this.dataGV_Font.Size = new Size(904, 196);
			this.dataGV_Font.TabIndex = 0;
			this.C_Check.HeaderText = "Selection";
			this.C_Check.Name = "C_Check";
			this.C_File.HeaderText = "Font File";
			this.C_File.Name = "C_File";
			this.C_File.ReadOnly = true;
			this.C_File.Width = 400;
			this.C_FileName.HeaderText = "Font Name";
			this.C_FileName.Name = "C_FileName";
			widthCellStyle.Format = "N0";
			widthCellStyle.NullValue = "16";
			this.C_Width.DefaultCellStyle = widthCellStyle;
			this.C_Width.HeaderText = "Font width";
			this.C_Width.Name = "C_Width";
			heightCellStyle.Format = "N0";
			heightCellStyle.NullValue = "16";
			this.C_Height.DefaultCellStyle = heightCellStyle;
			this.C_Height.HeaderText = "Font height";
			this.C_Height.Name = "C_Height";
			this.C_FontEncode.HeaderText = "Encoding";
			this.C_FontEncode.Items.AddRange(new object[] { "AscII", "GB2312", "GBK", "Unicode" });
			this.C_FontEncode.Name = "C_FontEncode";
			this.btn_AddFontFile.Location = new Point(746, 29);
			this.btn_AddFontFile.Name = "btn_AddFontFile";
			this.btn_AddFontFile.Size = new Size(104, 25);
			this.btn_AddFontFile.TabIndex = 1;
			this.btn_AddFontFile.Text = "+ Add Font";
			this.btn_AddFontFile.UseVisualStyleBackColor = true;
			this.btn_AddFontFile.Click += new EventHandler(this.btn_AddFontFile_Click);
			this.btn_SaveFont.Location = new Point(395, 297);
			this.btn_SaveFont.Name = "btn_SaveFont";
			this.btn_SaveFont.Size = new Size(104, 25);
			this.btn_SaveFont.TabIndex = 2;
			this.btn_SaveFont.Text = "Save USB";
			this.btn_SaveFont.UseVisualStyleBackColor = true;
			this.btn_SaveFont.Click += new EventHandler(this.btn_SaveFont_Click);
			this.label36.AutoSize = true;
			this.label36.Location = new Point(12, 272);
			this.label36.Name = "label36";
			this.label36.Size = new Size(642, 17);
			this.label36.TabIndex = 42;
			this.label36.Text = "Selected \"Font Name\" can not be repeated, for example: Chinese font: O000,O001.., English font: E000,E001...";
			this.cmb_directory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_directory.FormattingEnabled = true;
			this.cmb_directory.Location = new Point(15, 29);
			this.cmb_directory.Name = "cmb_directory";
			this.cmb_directory.Size = new Size(261, 25);
			this.cmb_directory.TabIndex = 41;
			this.cmb_directory.SelectionChangeCommitted += new EventHandler(this.cmb_directory_SelectionChangeCommitted);
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(300, 17);
			this.label1.TabIndex = 43;
			this.label1.Text = "Select the right USB device to save the font library";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(905, 334);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.cmb_directory);
			this.Controls.Add(this.btn_SaveFont);
			this.Controls.Add(this.btn_AddFontFile);
			this.Controls.Add(this.dataGV_Font);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FontSaveUSB";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FontSaveUSB";
			this.FormClosing += new FormClosingEventHandler(this.FontSaveUSB_FormClosing);
			this.Load += new EventHandler(this.FontSaveUSB_Load);
			((ISupportInitialize)this.dataGV_Font).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
