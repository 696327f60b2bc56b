/*
 * Edits the three timed on/off periods of the screen chosen by GobalData.index_screen and sends
 * them to its card. Each period is a checkbox plus an on picker and an off picker showing
 * hour:minute. These are created in a loop in InitializeComponent, so the arrays are filled before
 * the constructor reads them. Both buttons go through Send, which copies all three periods into
 * the screen, sets ONOFF, saves the screen buffer and runs TimeTurnOnOff. The periods are stored
 * even when timing is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Timer for switch: three on/off periods of the selected screen. "Set timing on/off" saves
	/// them with ONOFF 1 and sends them, "Cancel timing on/off" saves ONOFF 0 and cancels timed
	/// switching on the card, both through Led5kTCP.TimeTurnOnOff.
	/// </summary>
	public class FormONOFF : Form
	{
		private IContainer components;

		private Label label_Start;

		private Label label_End;

		/// <summary>
		/// Index 0 to 2 is period 1 to 3, matching TTrue1 to TTrue3 and the Ton and Toff fields
		/// with the same digit.
		/// </summary>
		private CheckBox[] chk_TTrue = new CheckBox[3];

		private DateTimePicker[] dtp_On = new DateTimePicker[3];

		private DateTimePicker[] dtp_Off = new DateTimePicker[3];

		private Button btn_Set;

		private Button btn_Cancel;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		public FormONOFF()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			ScreenType st = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			int[] on = { st.TTrue1, st.TTrue2, st.TTrue3 };
			// Each row is one period, holding on hour, on minute, off hour and off minute. For
			// example, on at 8:30 and off at 18:00 gives {8, 30, 18, 0}.
			int[,] time = { { st.TonH1, st.TonM1, st.ToffH1, st.ToffM1 }, { st.TonH2, st.TonM2, st.ToffH2, st.ToffM2 }, { st.TonH3, st.TonM3, st.ToffH3, st.ToffM3 } };
			for (int i = 0; i < 3; i++)
			{
				// A period is ticked only when its stored flag is exactly 1.
				this.chk_TTrue[i].Checked = on[i] == 1;
				// The date is today's because the pickers show only HH:mm, and Send reads back
				// only Hour and Minute.
				this.dtp_On[i].Value = DateTime.Today.AddHours(time[i, 0]).AddMinutes(time[i, 1]);
				this.dtp_Off[i].Value = DateTime.Today.AddHours(time[i, 2]).AddMinutes(time[i, 3]);
			}
		}

		/// <summary>
		/// onoff becomes ONOFF: 1 sets timed switching and 0 cancels it.
		/// </summary>
		private void Send(int onoff)
		{
			ScreenType st = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			st.ONOFF = onoff;
			st.TTrue1 = this.chk_TTrue[0].Checked ? 1 : 0; st.TonH1 = this.dtp_On[0].Value.Hour; st.TonM1 = this.dtp_On[0].Value.Minute; st.ToffH1 = this.dtp_Off[0].Value.Hour; st.ToffM1 = this.dtp_Off[0].Value.Minute;
			st.TTrue2 = this.chk_TTrue[1].Checked ? 1 : 0; st.TonH2 = this.dtp_On[1].Value.Hour; st.TonM2 = this.dtp_On[1].Value.Minute; st.ToffH2 = this.dtp_Off[1].Value.Hour; st.ToffM2 = this.dtp_Off[1].Value.Minute;
			st.TTrue3 = this.chk_TTrue[2].Checked ? 1 : 0; st.TonH3 = this.dtp_On[2].Value.Hour; st.TonM3 = this.dtp_On[2].Value.Minute; st.ToffH3 = this.dtp_Off[2].Value.Hour; st.ToffM3 = this.dtp_Off[2].Value.Minute;
			// The buffer is saved before the card command runs.
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.TimeTurnOnOff(st, hand));
		}

		private void btn_Set_Click(object sender, EventArgs e)
		{
			this.Send(1);
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.Send(0);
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
			this.label_Start = new Label();
			this.label_End = new Label();
			this.btn_Set = new Button();
			this.btn_Cancel = new Button();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label_Start.AutoSize = true;
			this.label_Start.Location = new Point(44, 12);
			this.label_Start.Name = "label_Start";
			this.label_Start.Text = "start";
			this.label_End.AutoSize = true;
			this.label_End.Location = new Point(164, 12);
			this.label_End.Name = "label_End";
			this.label_End.Text = "end";
			// One row per period: enabled, on time, off time.
			for (int i = 0; i < 3; i++)
			{
				int y = 36 + i * 30;
				this.chk_TTrue[i] = new CheckBox();
				this.chk_TTrue[i].Location = new Point(16, y);
				this.chk_TTrue[i].Name = "chk_TTrue" + (i + 1);
				this.chk_TTrue[i].Size = new Size(20, 23);
				this.dtp_On[i] = new DateTimePicker();
				this.dtp_On[i].CustomFormat = "HH:mm";
				this.dtp_On[i].Format = DateTimePickerFormat.Custom;
				this.dtp_On[i].Location = new Point(44, y);
				this.dtp_On[i].Name = "dtp_On" + (i + 1);
				this.dtp_On[i].ShowUpDown = true;
				this.dtp_On[i].Size = new Size(100, 23);
				this.dtp_Off[i] = new DateTimePicker();
				this.dtp_Off[i].CustomFormat = "HH:mm";
				this.dtp_Off[i].Format = DateTimePickerFormat.Custom;
				this.dtp_Off[i].Location = new Point(164, y);
				this.dtp_Off[i].Name = "dtp_Off" + (i + 1);
				this.dtp_Off[i].ShowUpDown = true;
				this.dtp_Off[i].Size = new Size(100, 23);
				this.Controls.Add(this.chk_TTrue[i]);
				this.Controls.Add(this.dtp_On[i]);
				this.Controls.Add(this.dtp_Off[i]);
			}
			this.btn_Set.Location = new Point(16, 132);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new Size(150, 28);
			this.btn_Set.TabIndex = 0;
			this.btn_Set.Text = "Set timing on/off";
			this.btn_Set.UseVisualStyleBackColor = true;
			this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
			this.btn_Cancel.Location = new Point(176, 132);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(150, 28);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Text = "Cancel timing on/off";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Name = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(342, 196);
			this.Controls.Add(this.label_Start);
			this.Controls.Add(this.label_End);
			this.Controls.Add(this.btn_Set);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormONOFF";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Timer for switch";
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
