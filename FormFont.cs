/*
 * Lets the user list the fonts stored on one screen's card and load a font file onto that card.
 * The constructor keeps the screen index and fills in a default name, size and encoding. Both card
 * actions pass the screen at that index to ScreenCommand.Run, and the string it returns becomes
 * the status text. Check reads a 512-byte status buffer into the count box and the list. Download
 * reads the whole chosen file into memory and sends it with the form's settings, while
 * ShowProgress moves the bar as the SDK reports bytes sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Font configuration of the card of the screen at index: "Check the Font" lists the fonts the
	/// card holds; "Download" loads the chosen font file onto the card under its name, width,
	/// height and encoding with Led5kTCP.Font.
	/// </summary>
	public class FormFont : Form
	{
		private IContainer components;

		private Button btn_Check;

		private Label label_Number;

		private TextBox txt_Number;

		private ListBox lst_Font;

		private Label label_File;

		private TextBox txt_File;

		private Button btn_Open;

		private Label label_FontName;

		private TextBox txt_FontName;

		private Label label_Width;

		private NumericUpDown num_Width;

		private Label label_Height;

		private NumericUpDown num_Height;

		private Label label_Encode;

		private ComboBox cmb_Encode;

		private Button btn_Download;

		private ProgressBar progressBar1;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		/// <summary>
		/// Position in GobalData.ScreenBuffer.Items. It is set once, and both card commands use it.
		/// </summary>
		private int index;

		public FormFont(int index)
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			this.index = index;
			// The same defaults as a font added in FontSaveUSB.
			this.txt_FontName.Text = "E000";
			this.num_Width.Value = 16;
			this.num_Height.Value = 16;
			this.cmb_Encode.SelectedIndex = 0;
		}

		private void btn_Check_Click(object sender, EventArgs e)
		{
			// ReadFont fills this buffer, and sets readOk only when the read succeeds; otherwise
			// the box and the list are left as they were.
			byte[] fontStatus = new byte[512];
			bool readOk = false;
			this.StatusLabel_Tips.Text = ScreenCommand.Run(GobalData.ScreenBuffer.Items[this.index], hand => Led5kTCP.ReadFont(hand, ref fontStatus, ref readOk));
			if (readOk)
			{
				// The read-back is the number of fonts, then one DATA.FontData record per font,
				// its 4-byte name first.
				int recordSize = Marshal.SizeOf(typeof(DATA.FontData));
				this.txt_Number.Text = fontStatus[0].ToString();
				this.lst_Font.Items.Clear();
				// The first byte is the loop count. For example, with 2 fonts the names are read
				// at offset 1 and at offset 1 + recordSize.
				for (int i = 0; i < fontStatus[0]; i++)
				{
					// TrimEnd removes the zero bytes that pad a name shorter than 4 bytes, so they
					// do not show in the list.
					this.lst_Font.Items.Add(Encoding.Default.GetString(fontStatus, 1 + i * recordSize, 4).TrimEnd('\0'));
				}
			}
		}

		private void btn_Open_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// Only .DZK and .bin files are offered.
			ofd.Filter = "(*.*).DZK;.bin|*.DZK;*.bin";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				this.txt_File.Text = ofd.FileName;
			}
		}

		private void btn_Download_Click(object sender, EventArgs e)
		{
			// An empty path stops here, before File.ReadAllBytes is reached.
			if (this.txt_File.Text == "")
			{
				this.StatusLabel_Tips.Text = GobalData.allcatalog.GetString("Please select a file");
				return;
			}
			byte[] data = File.ReadAllBytes(this.txt_File.Text);
			// The name is converted with the system default code page, and the box limits it to 4
			// characters. Width and height are cast to byte below; their Maximum of 255 keeps the
			// cast from wrapping.
			byte[] name = Encoding.Default.GetBytes(this.txt_FontName.Text);
			// The encoding index is FontSaveUSB's FontCode: AscII 0, GB2312 1, GBK 2, Unicode 3.
			this.StatusLabel_Tips.Text = ScreenCommand.Run(GobalData.ScreenBuffer.Items[this.index], hand => Led5kTCP.Font(hand, name,
				(byte)this.num_Width.Value, (byte)this.num_Height.Value, data, data.Length, (byte)this.cmb_Encode.SelectedIndex, this.ShowProgress));
		}

		/// <summary>
		/// The SDK's progress callback: sendlen of total bytes sent.
		/// </summary>
		private void ShowProgress(int total, int sendlen)
		{
			// Maximum is set before Value because a Value above Maximum throws
			// ArgumentOutOfRangeException.
			this.progressBar1.Maximum = total;
			this.progressBar1.Value = sendlen;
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
			this.btn_Check = new Button();
			this.label_Number = new Label();
			this.txt_Number = new TextBox();
			this.lst_Font = new ListBox();
			this.label_File = new Label();
			this.txt_File = new TextBox();
			this.btn_Open = new Button();
			this.label_FontName = new Label();
			this.txt_FontName = new TextBox();
			this.label_Width = new Label();
			this.num_Width = new NumericUpDown();
			this.label_Height = new Label();
			this.num_Height = new NumericUpDown();
			this.label_Encode = new Label();
			this.cmb_Encode = new ComboBox();
			this.btn_Download = new Button();
			this.progressBar1 = new ProgressBar();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			((ISupportInitialize)this.num_Width).BeginInit();
			((ISupportInitialize)this.num_Height).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label_Number.AutoSize = true;
			this.label_Number.Location = new Point(12, 16);
			this.label_Number.Name = "label_Number";
			this.label_Number.Text = "Number of fonts";
			this.txt_Number.Location = new Point(120, 12);
			this.txt_Number.Name = "txt_Number";
			this.txt_Number.ReadOnly = true;
			this.txt_Number.Size = new Size(60, 23);
			this.btn_Check.Location = new Point(310, 10);
			this.btn_Check.Name = "btn_Check";
			this.btn_Check.Size = new Size(140, 28);
			this.btn_Check.TabIndex = 0;
			this.btn_Check.Text = "Check the Font";
			this.btn_Check.UseVisualStyleBackColor = true;
			this.btn_Check.Click += new EventHandler(this.btn_Check_Click);
			this.lst_Font.Location = new Point(12, 44);
			this.lst_Font.Name = "lst_Font";
			this.lst_Font.Size = new Size(438, 70);
			this.label_File.AutoSize = true;
			this.label_File.Location = new Point(12, 128);
			this.label_File.Name = "label_File";
			this.label_File.Text = "Font File";
			this.txt_File.Location = new Point(120, 124);
			this.txt_File.Name = "txt_File";
			this.txt_File.ReadOnly = true;
			this.txt_File.Size = new Size(250, 23);
			this.btn_Open.Location = new Point(376, 122);
			this.btn_Open.Name = "btn_Open";
			this.btn_Open.Size = new Size(74, 28);
			this.btn_Open.TabIndex = 1;
			this.btn_Open.Text = "open";
			this.btn_Open.UseVisualStyleBackColor = true;
			this.btn_Open.Click += new EventHandler(this.btn_Open_Click);
			this.label_FontName.AutoSize = true;
			this.label_FontName.Location = new Point(12, 160);
			this.label_FontName.Name = "label_FontName";
			this.label_FontName.Text = "Font Name";
			this.txt_FontName.Location = new Point(120, 156);
			this.txt_FontName.MaxLength = 4;
			this.txt_FontName.Name = "txt_FontName";
			this.txt_FontName.Size = new Size(100, 23);
			this.txt_FontName.TabIndex = 2;
			this.label_Encode.AutoSize = true;
			this.label_Encode.Location = new Point(240, 160);
			this.label_Encode.Name = "label_Encode";
			this.label_Encode.Text = "Encoding";
			this.cmb_Encode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_Encode.Items.AddRange(new object[] { "AscII", "GB2312", "GBK", "Unicode" });
			this.cmb_Encode.Location = new Point(330, 156);
			this.cmb_Encode.Name = "cmb_Encode";
			this.cmb_Encode.Size = new Size(120, 25);
			this.cmb_Encode.TabIndex = 3;
			this.label_Width.AutoSize = true;
			this.label_Width.Location = new Point(12, 192);
			this.label_Width.Name = "label_Width";
			this.label_Width.Text = "Font width";
			this.num_Width.Location = new Point(120, 188);
			this.num_Width.Maximum = 255;
			this.num_Width.Name = "num_Width";
			this.num_Width.Size = new Size(100, 23);
			this.num_Width.TabIndex = 4;
			this.label_Height.AutoSize = true;
			this.label_Height.Location = new Point(240, 192);
			this.label_Height.Name = "label_Height";
			this.label_Height.Text = "Font height";
			this.num_Height.Location = new Point(330, 188);
			this.num_Height.Maximum = 255;
			this.num_Height.Name = "num_Height";
			this.num_Height.Size = new Size(120, 23);
			this.num_Height.TabIndex = 5;
			this.progressBar1.Location = new Point(12, 226);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(288, 23);
			this.btn_Download.Location = new Point(310, 222);
			this.btn_Download.Name = "btn_Download";
			this.btn_Download.Size = new Size(140, 28);
			this.btn_Download.TabIndex = 6;
			this.btn_Download.Text = "Download";
			this.btn_Download.UseVisualStyleBackColor = true;
			this.btn_Download.Click += new EventHandler(this.btn_Download_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Name = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(462, 284);
			this.Controls.Add(this.label_Number);
			this.Controls.Add(this.txt_Number);
			this.Controls.Add(this.btn_Check);
			this.Controls.Add(this.lst_Font);
			this.Controls.Add(this.label_File);
			this.Controls.Add(this.txt_File);
			this.Controls.Add(this.btn_Open);
			this.Controls.Add(this.label_FontName);
			this.Controls.Add(this.txt_FontName);
			this.Controls.Add(this.label_Encode);
			this.Controls.Add(this.cmb_Encode);
			this.Controls.Add(this.label_Width);
			this.Controls.Add(this.num_Width);
			this.Controls.Add(this.label_Height);
			this.Controls.Add(this.num_Height);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.btn_Download);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFont";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Font configuration";
			((ISupportInitialize)this.num_Width).EndInit();
			((ISupportInitialize)this.num_Height).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
