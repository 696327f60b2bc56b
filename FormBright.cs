/*
 * Edits the brightness fields of the screen at GobalData.index_screen. The constructor copies the
 * manual level and four timed rows into controls that InitializeComponent builds in a loop. Each
 * row holds an enable flag, an hour, a half-hour flag and a level. Set Bright copies all values
 * back, saves the whole buffer to the program file and only then sends the screen through
 * ScreenCommand.Run, showing the returned text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Adjust Brightness: one manual level (AllBright 0) or up to four timed entries (AllBright
	/// 1), each starting at an hour and half hour, saved to the selected screen and sent with
	/// Led5kTCP.Bright.
	/// </summary>
	public class FormBright : Form
	{
		private IContainer components;

		private RadioButton rdo_Manual;

		private RadioButton rdo_Timer;

		private Label label_Dark;

		private TrackBar trackBar_Bright;

		private Label label_Bright;

		/// <summary>
		/// Each array holds one control per timed row; index i maps to the screen fields numbered i
		/// + 1.
		/// </summary>
		private CheckBox[] chk_BTrue = new CheckBox[4];

		private NumericUpDown[] num_BTimeH = new NumericUpDown[4];

		private NumericUpDown[] num_BTimeS = new NumericUpDown[4];

		private NumericUpDown[] num_Bright = new NumericUpDown[4];

		private Button btn_SetBright;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		public FormBright()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			ScreenType st = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			// If AllBright is neither 0 nor 1, neither button starts checked.
			this.rdo_Manual.Checked = st.AllBright == 0;
			this.rdo_Timer.Checked = st.AllBright == 1;
			// The track bar runs from 0 to 15, and a stored value outside that range throws
			// ArgumentOutOfRangeException.
			this.trackBar_Bright.Value = st.Bright;
			int[] on = { st.BTrue1, st.BTrue2, st.BTrue3, st.BTrue4 };
			int[] hour = { st.BTimeH1, st.BTimeH2, st.BTimeH3, st.BTimeH4 };
			int[] half = { st.BTimeS1, st.BTimeS2, st.BTimeS3, st.BTimeS4 };
			int[] bright = { st.Bright1, st.Bright2, st.Bright3, st.Bright4 };
			for (int i = 0; i < 4; i++)
			{
				// Only 1 shows as enabled; any other stored value shows as unchecked and is saved
				// back as 0.
				this.chk_BTrue[i].Checked = on[i] == 1;
				this.num_BTimeH[i].Value = hour[i];
				// BTimeS is the half-hour flag: 1 shows as minute 30.
				this.num_BTimeS[i].Value = half[i] * 30;
				this.num_Bright[i].Value = bright[i];
			}
		}

		private void btn_SetBright_Click(object sender, EventArgs e)
		{
			ScreenType st = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			// If neither button is checked, manual mode (0) is saved.
			st.AllBright = this.rdo_Timer.Checked ? 1 : 0;
			st.Bright = this.trackBar_Bright.Value;
			// Integer division turns the minute back into the flag: 30 gives 1, 0 gives 0, and a
			// typed 15 gives 0.
			st.BTrue1 = this.chk_BTrue[0].Checked ? 1 : 0; st.BTimeH1 = (int)this.num_BTimeH[0].Value; st.BTimeS1 = (int)this.num_BTimeS[0].Value / 30; st.Bright1 = (int)this.num_Bright[0].Value;
			st.BTrue2 = this.chk_BTrue[1].Checked ? 1 : 0; st.BTimeH2 = (int)this.num_BTimeH[1].Value; st.BTimeS2 = (int)this.num_BTimeS[1].Value / 30; st.Bright2 = (int)this.num_Bright[1].Value;
			st.BTrue3 = this.chk_BTrue[2].Checked ? 1 : 0; st.BTimeH3 = (int)this.num_BTimeH[2].Value; st.BTimeS3 = (int)this.num_BTimeS[2].Value / 30; st.Bright3 = (int)this.num_Bright[2].Value;
			st.BTrue4 = this.chk_BTrue[3].Checked ? 1 : 0; st.BTimeH4 = (int)this.num_BTimeH[3].Value; st.BTimeS4 = (int)this.num_BTimeS[3].Value / 30; st.Bright4 = (int)this.num_Bright[3].Value;
			// The save happens before the send, so the file holds the new settings even if the
			// card cannot be reached.
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.Bright(st, hand));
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
			this.rdo_Manual = new RadioButton();
			this.rdo_Timer = new RadioButton();
			this.label_Dark = new Label();
			this.trackBar_Bright = new TrackBar();
			this.label_Bright = new Label();
			this.btn_SetBright = new Button();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			((ISupportInitialize)this.trackBar_Bright).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.rdo_Manual.AutoSize = true;
			this.rdo_Manual.Location = new Point(16, 12);
			this.rdo_Manual.Name = "rdo_Manual";
			this.rdo_Manual.TabIndex = 0;
			this.rdo_Manual.Text = "Manual adjustment";
			this.label_Dark.AutoSize = true;
			this.label_Dark.Location = new Point(16, 48);
			this.label_Dark.Name = "label_Dark";
			this.label_Dark.Text = "Dark(0)";
			this.trackBar_Bright.Location = new Point(80, 40);
			this.trackBar_Bright.Maximum = 15;
			this.trackBar_Bright.Name = "trackBar_Bright";
			this.trackBar_Bright.Size = new Size(200, 45);
			this.trackBar_Bright.TabIndex = 1;
			this.label_Bright.AutoSize = true;
			this.label_Bright.Location = new Point(286, 48);
			this.label_Bright.Name = "label_Bright";
			this.label_Bright.Text = "Bright(15)";
			this.rdo_Timer.AutoSize = true;
			this.rdo_Timer.Location = new Point(16, 88);
			this.rdo_Timer.Name = "rdo_Timer";
			this.rdo_Timer.TabIndex = 2;
			this.rdo_Timer.Text = "Timer adjustment";
			// One row per timed entry: enabled, start hour, start minute (0 or 30), level.
			for (int i = 0; i < 4; i++)
			{
				int y = 118 + i * 30;
				this.chk_BTrue[i] = new CheckBox();
				this.chk_BTrue[i].Location = new Point(16, y);
				this.chk_BTrue[i].Name = "chk_BTrue" + (i + 1);
				this.chk_BTrue[i].Size = new Size(20, 23);
				this.num_BTimeH[i] = new NumericUpDown();
				this.num_BTimeH[i].Location = new Point(44, y);
				this.num_BTimeH[i].Maximum = 23;
				this.num_BTimeH[i].Name = "num_BTimeH" + (i + 1);
				this.num_BTimeH[i].Size = new Size(60, 23);
				this.num_BTimeS[i] = new NumericUpDown();
				this.num_BTimeS[i].Increment = 30;
				this.num_BTimeS[i].Location = new Point(110, y);
				this.num_BTimeS[i].Maximum = 30;
				this.num_BTimeS[i].Name = "num_BTimeS" + (i + 1);
				this.num_BTimeS[i].Size = new Size(60, 23);
				this.num_Bright[i] = new NumericUpDown();
				this.num_Bright[i].Location = new Point(190, y);
				this.num_Bright[i].Maximum = 15;
				this.num_Bright[i].Name = "num_Bright" + (i + 1);
				this.num_Bright[i].Size = new Size(60, 23);
				this.Controls.Add(this.chk_BTrue[i]);
				this.Controls.Add(this.num_BTimeH[i]);
				this.Controls.Add(this.num_BTimeS[i]);
				this.Controls.Add(this.num_Bright[i]);
			}
			this.btn_SetBright.Location = new Point(130, 240);
			this.btn_SetBright.Name = "btn_SetBright";
			this.btn_SetBright.Size = new Size(99, 28);
			this.btn_SetBright.TabIndex = 3;
			this.btn_SetBright.Text = "Set Bright";
			this.btn_SetBright.UseVisualStyleBackColor = true;
			this.btn_SetBright.Click += new EventHandler(this.btn_SetBright_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Name = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(370, 300);
			this.Controls.Add(this.rdo_Manual);
			this.Controls.Add(this.label_Dark);
			this.Controls.Add(this.trackBar_Bright);
			this.Controls.Add(this.label_Bright);
			this.Controls.Add(this.rdo_Timer);
			this.Controls.Add(this.btn_SetBright);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBright";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Adjust Brightness";
			((ISupportInitialize)this.trackBar_Bright).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
