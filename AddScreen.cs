/*
 * Builds a new screen in three steps. The constructor takes the first screen of the Add.xml
 * template and fills the controller and mode lists from the shared screen lists. While the user
 * edits, Limit keeps width and height within the chosen controller's limits. OK clears the
 * template's zones, assigns an ID and the entered settings, appends the screen to
 * GobalData.ScreenBuffer and writes the buffer to the program file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GNU.Gettext.WinForms;
using OBMEVAN.info.mode;

namespace OBMEVAN
{
	/// <summary>
	/// Adds a screen built from the Add.xml template's screen and its program, with the next free
	/// ScreenID and the chosen name, controller, communication mode and size, and saves the
	/// program file.
	/// </summary>
	public class AddScreen : Form
	{
		private IContainer components;

		private Label label1;

		private TextBox txt_Name;

		private Label label2;

		private ComboBox cmb_Controller;

		private Label label3;

		private ComboBox cmb_Mode;

		private Label label4;

		private NumericUpDown num_W;

		private Label label5;

		private NumericUpDown num_H;

		private Button btn_OK;

		private Button btn_Cancel;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		private GobalData.n_nScreen nS = GobalData.nScreen();

		/// <summary>
		/// The template's screen; its colour sets the width limit.
		/// </summary>
		private ScreenType screen;

		public AddScreen()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			// OK edits and appends this same object, so every field it does not set keeps the
			// template's value.
			this.screen = ((ScreenNode)GobalData.AddXml().ToList()[0].Children[0]).Obj;
			this.cmb_Controller.Items.AddRange(this.nS.Controller);
			this.cmb_Mode.Items.AddRange(this.nS.ConnectMode);
			this.num_W.Value = this.screen.w;
			// Setting the height fires Limit before any controller is selected; the guard in Limit
			// skips that call.
			this.num_H.Value = this.screen.h;
			// Selecting the controller holds the width and height to its limits.
			this.cmb_Controller.SelectedIndex = this.screen.DeviceType;
			this.cmb_Mode.SelectedIndex = this.screen.SendMode;
		}

		/// <summary>
		/// Wired to the controller's SelectedIndexChanged and the height's ValueChanged, because
		/// the width maximum depends on both. The colour comes from the template, since this dialog
		/// offers no colour choice.
		/// </summary>
		private void Limit(object sender, EventArgs e)
		{
			if (this.cmb_Controller.SelectedIndex >= 0)
			{
				Form2.Hold(this.nS, this.cmb_Controller.SelectedIndex, this.screen.Color, this.num_W, this.num_H);
			}
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (this.txt_Name.Text == "")
			{
				this.StatusLabel_Tips.Text = GobalData.allcatalog.GetString("Screen name cannot be empty");
				// Returning leaves the dialog open with no DialogResult, so the user can type a
				// name and press OK again.
				return;
			}
			// The new screen keeps the template's program without its text zone, as AddProgram
			// does, and none of the template's dynamic zones.
			this.screen.Items[0].Items.Clear();
			this.screen.DynamicAreas.Clear();
			// The smallest positive ID not yet in use: IDs {1, 3} give 2.
			int id = 1;
			// Stops at the first unused value: IDs {1, 2} give 3, and an empty buffer gives 1.
			while (GobalData.ScreenBuffer.Items.Exists(s => s.ScreenID == id))
			{
				id++;
			}
			this.screen.ScreenID = id;
			this.screen.ScreenName = this.txt_Name.Text;
			this.screen.DeviceType = this.cmb_Controller.SelectedIndex;
			this.screen.SendMode = this.cmb_Mode.SelectedIndex;
			this.screen.w = (int)this.num_W.Value;
			this.screen.h = (int)this.num_H.Value;
			GobalData.ScreenBuffer.Items.Add(this.screen);
			// The buffer is saved before the dialog reports OK, so the file already holds the new
			// screen when the caller resumes.
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			// Setting DialogResult closes the modal dialog and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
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
			this.label1 = new Label();
			this.txt_Name = new TextBox();
			this.label2 = new Label();
			this.cmb_Controller = new ComboBox();
			this.label3 = new Label();
			this.cmb_Mode = new ComboBox();
			this.label4 = new Label();
			this.num_W = new NumericUpDown();
			this.label5 = new Label();
			this.num_H = new NumericUpDown();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			((ISupportInitialize)this.num_W).BeginInit();
			((ISupportInitialize)this.num_H).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(14, 17);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "ScreenName";
			this.txt_Name.Location = new Point(150, 14);
			this.txt_Name.Name = "txt_Name";
			this.txt_Name.Size = new Size(160, 23);
			this.txt_Name.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(14, 49);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Controller";
			this.cmb_Controller.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_Controller.Location = new Point(150, 46);
			this.cmb_Controller.Name = "cmb_Controller";
			this.cmb_Controller.Size = new Size(160, 25);
			this.cmb_Controller.TabIndex = 3;
			this.cmb_Controller.SelectedIndexChanged += new EventHandler(this.Limit);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(14, 81);
			this.label3.Name = "label3";
			this.label3.TabIndex = 4;
			this.label3.Text = "Communication Mode";
			this.cmb_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_Mode.Location = new Point(150, 78);
			this.cmb_Mode.Name = "cmb_Mode";
			this.cmb_Mode.Size = new Size(160, 25);
			this.cmb_Mode.TabIndex = 5;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(14, 113);
			this.label4.Name = "label4";
			this.label4.TabIndex = 6;
			this.label4.Text = "Width";
			this.num_W.Location = new Point(150, 110);
			this.num_W.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.num_W.Name = "num_W";
			this.num_W.Size = new Size(160, 23);
			this.num_W.TabIndex = 7;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(14, 145);
			this.label5.Name = "label5";
			this.label5.TabIndex = 8;
			this.label5.Text = "Height";
			this.num_H.Location = new Point(150, 142);
			this.num_H.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.num_H.Name = "num_H";
			this.num_H.Size = new Size(160, 23);
			this.num_H.TabIndex = 9;
			this.num_H.ValueChanged += new EventHandler(this.Limit);
			this.btn_OK.Location = new Point(60, 180);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(75, 28);
			this.btn_OK.TabIndex = 10;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(190, 180);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(75, 28);
			this.btn_Cancel.TabIndex = 11;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Location = new Point(0, 220);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(327, 22);
			this.statusStrip1.TabIndex = 12;
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Size = new Size(16, 17);
			this.StatusLabel_Tips.Text = "  ";
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(327, 242);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_Name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmb_Controller);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmb_Mode);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.num_W);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.num_H);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddScreen";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Plus screen";
			((ISupportInitialize)this.num_W).EndInit();
			((ISupportInitialize)this.num_H).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
