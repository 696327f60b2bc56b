/*
 * Runs two separate actions on the card of the screen at GobalData.index_screen, each through
 * ScreenCommand.Run, with its status text shown in the status bar. Check passes fixed byte buffers
 * for the card to fill and decodes them into read-only boxes. Update reads the chosen file whole
 * and sends it, with a progress callback that moves the bar. The firmware is activated under the
 * file's base name only when the send reports it loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Firmware maintenance of the selected screen's card: "Check the Firmware" shows the name,
	/// version and modified time the card reports; "Firmware Update" loads the chosen file onto
	/// the card, named after the file without its extension, and activates it.
	/// </summary>
	public class FormF : Form
	{
		private IContainer components;

		private Label label_Name;

		private TextBox txt_Name;

		private Label label_Version;

		private TextBox txt_Version;

		private Label label_Time;

		private TextBox txt_Time;

		private Button btn_Check;

		private Label label_File;

		private TextBox txt_File;

		private Button btn_Open;

		private Button btn_Update;

		private ProgressBar progressBar1;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		public FormF()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
		}

		private void btn_Check_Click(object sender, EventArgs e)
		{
			// The same buffer sizes as GobalData.stdcall_CreateClient_TW: NUL-terminated texts.
			byte[] name = new byte[5];
			byte[] version = new byte[9];
			byte[] datetime = new byte[20];
			// The buffers are decoded even when the command fails, so the boxes may show empty
			// text.
			this.StatusLabel_Tips.Text = ScreenCommand.Run(GobalData.ScreenBuffer.Items[GobalData.index_screen], hand => Led5kTCP.CheckCurrentFirmware(hand, name, version, datetime));
			// Bytes are read with the system's ANSI code page and trailing NULs are trimmed. A
			// buffer filled to its last byte has no NUL to trim.
			this.txt_Name.Text = Encoding.Default.GetString(name).TrimEnd('\0');
			this.txt_Version.Text = Encoding.Default.GetString(version).TrimEnd('\0');
			this.txt_Time.Text = Encoding.Default.GetString(datetime).TrimEnd('\0');
		}

		private void btn_Open_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// Cancelling the dialog keeps the previously chosen path.
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				this.txt_File.Text = ofd.FileName;
			}
		}

		private void btn_Update_Click(object sender, EventArgs e)
		{
			if (this.txt_File.Text == "")
			{
				this.StatusLabel_Tips.Text = GobalData.allcatalog.GetString("Please select a file");
				return;
			}
			// The whole file is loaded before any connection is made; a path that no longer exists
			// throws here.
			byte[] data = File.ReadAllBytes(this.txt_File.Text);
			// The card's name is the file name without its extension: C:\fw\abc.bin gives abc.
			byte[] name = Encoding.Default.GetBytes(Path.GetFileNameWithoutExtension(this.txt_File.Text));
			this.StatusLabel_Tips.Text = ScreenCommand.Run(GobalData.ScreenBuffer.Items[GobalData.index_screen], hand =>
			{
				bool loaded = false;
				// The SDK sets loaded through the ref parameter; if it is not set, result is shown
				// as it is.
				string result = Led5kTCP.SendFirmWare(hand, name, data, data.Length, this.ShowProgress, ref loaded);
				// Only a firmware the card accepted is activated.
				return loaded ? Led5kTCP.FirmwareActivate(hand, name) : result;
			});
		}

		/// <summary>
		/// The SDK's progress callback: sendlen of total bytes sent.
		/// </summary>
		private void ShowProgress(int total, int sendlen)
		{
			// Maximum is set before Value, so a sendlen above the old Maximum is accepted; Value
			// must still lie within 0 and total.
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
			this.label_Name = new Label();
			this.txt_Name = new TextBox();
			this.label_Version = new Label();
			this.txt_Version = new TextBox();
			this.label_Time = new Label();
			this.txt_Time = new TextBox();
			this.btn_Check = new Button();
			this.label_File = new Label();
			this.txt_File = new TextBox();
			this.btn_Open = new Button();
			this.btn_Update = new Button();
			this.progressBar1 = new ProgressBar();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label_Name.AutoSize = true;
			this.label_Name.Location = new Point(12, 16);
			this.label_Name.Name = "label_Name";
			this.label_Name.Text = "Firmware Name";
			this.txt_Name.Location = new Point(120, 12);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.ReadOnly = true;
			this.txt_Name.Size = new Size(180, 23);
			this.label_Version.AutoSize = true;
			this.label_Version.Location = new Point(12, 46);
			this.label_Version.Name = "label_Version";
			this.label_Version.Text = "Version";
			this.txt_Version.Location = new Point(120, 42);
			this.txt_Version.Name = "txt_Version";
			this.txt_Version.ReadOnly = true;
			this.txt_Version.Size = new Size(180, 23);
			this.label_Time.AutoSize = true;
			this.label_Time.Location = new Point(12, 76);
			this.label_Time.Name = "label_Time";
			this.label_Time.Text = "Modified Time";
			this.txt_Time.Location = new Point(120, 72);
			this.txt_Time.Name = "txt_Time";
			this.txt_Time.ReadOnly = true;
			this.txt_Time.Size = new Size(180, 23);
			this.btn_Check.Location = new Point(310, 70);
			this.btn_Check.Name = "btn_Check";
			this.btn_Check.Size = new Size(140, 28);
			this.btn_Check.TabIndex = 0;
			this.btn_Check.Text = "Check the Firmware";
			this.btn_Check.UseVisualStyleBackColor = true;
			this.btn_Check.Click += new EventHandler(this.btn_Check_Click);
			this.label_File.AutoSize = true;
			this.label_File.Location = new Point(12, 120);
			this.label_File.Name = "label_File";
			this.label_File.Text = "Firmware File";
			this.txt_File.Location = new Point(120, 116);
			this.txt_File.Name = "txt_File";
			this.txt_File.ReadOnly = true;
			this.txt_File.Size = new Size(250, 23);
			this.btn_Open.Location = new Point(376, 114);
			this.btn_Open.Name = "btn_Open";
			this.btn_Open.Size = new Size(74, 28);
			this.btn_Open.TabIndex = 1;
			this.btn_Open.Text = "open";
			this.btn_Open.UseVisualStyleBackColor = true;
			this.btn_Open.Click += new EventHandler(this.btn_Open_Click);
			this.progressBar1.Location = new Point(12, 152);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(288, 23);
			this.btn_Update.Location = new Point(310, 148);
			this.btn_Update.Name = "btn_Update";
			this.btn_Update.Size = new Size(140, 28);
			this.btn_Update.TabIndex = 2;
			this.btn_Update.Text = "Firmware Update";
			this.btn_Update.UseVisualStyleBackColor = true;
			this.btn_Update.Click += new EventHandler(this.btn_Update_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Name = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(462, 210);
			this.Controls.Add(this.label_Name);
			this.Controls.Add(this.txt_Name);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.txt_Version);
			this.Controls.Add(this.label_Time);
			this.Controls.Add(this.txt_Time);
			this.Controls.Add(this.btn_Check);
			this.Controls.Add(this.label_File);
			this.Controls.Add(this.txt_File);
			this.Controls.Add(this.btn_Open);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.btn_Update);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormF";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Firmware maintenance";
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
