/*
 * Edits the speech settings of one screen and has its card speak the text. The constructor fills
 * the voice list from the area lists read by a new GobalData, then loads the screen's stored
 * values into the controls. Play copies the values back, saves the screen buffer to Hand.SaveSFile
 * and sends through Led5kTCP.Sound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Independent speech: the text and voice settings of the screen at index, saved to it and
	/// spoken by the card through Led5kTCP.Sound.
	/// </summary>
	public class FormVoice : Form
	{
		private IContainer components;

		private Label label_Text;

		private TextBox txt_SoundData;

		private Label label_DataMode;

		private ComboBox cmb_SoundDataMode;

		private Label label_Person;

		private ComboBox cmb_SoundPerson;

		private Label label_Volum;

		private NumericUpDown num_SoundVolum;

		private Label label_Speed;

		private NumericUpDown num_SoundSpeed;

		private Label label_Times;

		private NumericUpDown num_SoundReplayTimes;

		private Label label_Delay;

		private NumericUpDown num_SoundReplayDelay;

		private CheckBox chk_StoreFlag;

		private Button btn_Play;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		private int index;

		public FormVoice(int index)
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			this.index = index;
			// SoundPerson numbers the voices in the order of Area.xml's areaSoundPerson.
			GobalData lists = new GobalData();
			lists.ReadAreaLists();
			foreach (string person in lists.nList[6])
			{
				this.cmb_SoundPerson.Items.Add(GobalData.allcatalog.GetString(person));
			}
			ScreenType st = GobalData.ScreenBuffer.Items[index];
			this.txt_SoundData.Text = st.SoundData;
			// Stored values must lie within each control's range. A NumericUpDown Value outside
			// Minimum to Maximum throws ArgumentOutOfRangeException; for example, a volume of 11
			// fails against Maximum 10.
			this.cmb_SoundDataMode.SelectedIndex = st.SoundDataMode;
			this.cmb_SoundPerson.SelectedIndex = st.SoundPerson;
			this.num_SoundVolum.Value = st.SoundVolum;
			this.num_SoundSpeed.Value = st.SoundSpeed;
			this.num_SoundReplayTimes.Value = st.SoundReplayTimes;
			this.num_SoundReplayDelay.Value = st.SoundReplayDelay;
			// The box is ticked only when the stored flag is exactly 1.
			this.chk_StoreFlag.Checked = st.StoreFlag == 1;
		}

		private void btn_Play_Click(object sender, EventArgs e)
		{
			ScreenType st = GobalData.ScreenBuffer.Items[this.index];
			st.SoundData = this.txt_SoundData.Text;
			st.SoundDataMode = this.cmb_SoundDataMode.SelectedIndex;
			st.SoundPerson = this.cmb_SoundPerson.SelectedIndex;
			// The decimal-to-int casts drop nothing, because each control only allows whole
			// numbers from 0 up to its Maximum.
			st.SoundVolum = (int)this.num_SoundVolum.Value;
			st.SoundSpeed = (int)this.num_SoundSpeed.Value;
			st.SoundReplayTimes = (int)this.num_SoundReplayTimes.Value;
			st.SoundReplayDelay = (int)this.num_SoundReplayDelay.Value;
			st.StoreFlag = this.chk_StoreFlag.Checked ? 1 : 0;
			// The buffer is saved before the card command runs, so the settings are stored
			// whatever Sound returns.
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.Sound(st, hand));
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
			this.label_Text = new Label();
			this.txt_SoundData = new TextBox();
			this.label_DataMode = new Label();
			this.cmb_SoundDataMode = new ComboBox();
			this.label_Person = new Label();
			this.cmb_SoundPerson = new ComboBox();
			this.label_Volum = new Label();
			this.num_SoundVolum = new NumericUpDown();
			this.label_Speed = new Label();
			this.num_SoundSpeed = new NumericUpDown();
			this.label_Times = new Label();
			this.num_SoundReplayTimes = new NumericUpDown();
			this.label_Delay = new Label();
			this.num_SoundReplayDelay = new NumericUpDown();
			this.chk_StoreFlag = new CheckBox();
			this.btn_Play = new Button();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			((ISupportInitialize)this.num_SoundVolum).BeginInit();
			((ISupportInitialize)this.num_SoundSpeed).BeginInit();
			((ISupportInitialize)this.num_SoundReplayTimes).BeginInit();
			((ISupportInitialize)this.num_SoundReplayDelay).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label_Text.AutoSize = true;
			this.label_Text.Location = new Point(12, 12);
			this.label_Text.Name = "label_Text";
			this.label_Text.Text = "text";
			this.txt_SoundData.Location = new Point(12, 32);
			this.txt_SoundData.Multiline = true;
			this.txt_SoundData.Name = "txt_SoundData";
			this.txt_SoundData.Size = new Size(400, 80);
			this.txt_SoundData.TabIndex = 0;
			this.label_DataMode.AutoSize = true;
			this.label_DataMode.Location = new Point(12, 124);
			this.label_DataMode.Name = "label_DataMode";
			this.label_DataMode.Text = "DataMode";
			// SoundDataMode is the index of the text's encoding in this list.
			this.cmb_SoundDataMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_SoundDataMode.Items.AddRange(new object[] { "GB2312", "GBK", "Big5", "Unicode" });
			this.cmb_SoundDataMode.Location = new Point(100, 120);
			this.cmb_SoundDataMode.Name = "cmb_SoundDataMode";
			this.cmb_SoundDataMode.Size = new Size(100, 25);
			this.cmb_SoundDataMode.TabIndex = 1;
			this.label_Person.AutoSize = true;
			this.label_Person.Location = new Point(216, 124);
			this.label_Person.Name = "label_Person";
			this.label_Person.Text = "Voice type";
			this.cmb_SoundPerson.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_SoundPerson.Location = new Point(304, 120);
			this.cmb_SoundPerson.Name = "cmb_SoundPerson";
			this.cmb_SoundPerson.Size = new Size(108, 25);
			this.cmb_SoundPerson.TabIndex = 2;
			this.label_Volum.AutoSize = true;
			this.label_Volum.Location = new Point(12, 156);
			this.label_Volum.Name = "label_Volum";
			this.label_Volum.Text = "Volume";
			this.num_SoundVolum.Location = new Point(100, 152);
			this.num_SoundVolum.Maximum = 10;
			this.num_SoundVolum.Name = "num_SoundVolum";
			this.num_SoundVolum.Size = new Size(100, 23);
			this.num_SoundVolum.TabIndex = 3;
			this.label_Speed.AutoSize = true;
			this.label_Speed.Location = new Point(216, 156);
			this.label_Speed.Name = "label_Speed";
			this.label_Speed.Text = "Speed";
			this.num_SoundSpeed.Location = new Point(304, 152);
			this.num_SoundSpeed.Maximum = 10;
			this.num_SoundSpeed.Name = "num_SoundSpeed";
			this.num_SoundSpeed.Size = new Size(108, 23);
			this.num_SoundSpeed.TabIndex = 4;
			this.label_Times.AutoSize = true;
			this.label_Times.Location = new Point(12, 188);
			this.label_Times.Name = "label_Times";
			this.label_Times.Text = "times";
			// Led5kTCP.Sound sends 15 as -1.
			this.num_SoundReplayTimes.Location = new Point(100, 184);
			this.num_SoundReplayTimes.Maximum = 15;
			this.num_SoundReplayTimes.Name = "num_SoundReplayTimes";
			this.num_SoundReplayTimes.Size = new Size(100, 23);
			this.num_SoundReplayTimes.TabIndex = 5;
			this.label_Delay.AutoSize = true;
			this.label_Delay.Location = new Point(216, 188);
			this.label_Delay.Name = "label_Delay";
			this.label_Delay.Text = "Delay";
			this.num_SoundReplayDelay.Location = new Point(304, 184);
			this.num_SoundReplayDelay.Maximum = 65535;
			this.num_SoundReplayDelay.Name = "num_SoundReplayDelay";
			this.num_SoundReplayDelay.Size = new Size(108, 23);
			this.num_SoundReplayDelay.TabIndex = 6;
			this.chk_StoreFlag.AutoSize = true;
			this.chk_StoreFlag.Location = new Point(12, 218);
			this.chk_StoreFlag.Name = "chk_StoreFlag";
			this.chk_StoreFlag.TabIndex = 7;
			this.chk_StoreFlag.Text = "StoreFlag";
			this.btn_Play.Location = new Point(160, 248);
			this.btn_Play.Name = "btn_Play";
			this.btn_Play.Size = new Size(99, 28);
			this.btn_Play.TabIndex = 8;
			this.btn_Play.Text = "Play voice";
			this.btn_Play.UseVisualStyleBackColor = true;
			this.btn_Play.Click += new EventHandler(this.btn_Play_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Name = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(424, 310);
			this.Controls.Add(this.label_Text);
			this.Controls.Add(this.txt_SoundData);
			this.Controls.Add(this.label_DataMode);
			this.Controls.Add(this.cmb_SoundDataMode);
			this.Controls.Add(this.label_Person);
			this.Controls.Add(this.cmb_SoundPerson);
			this.Controls.Add(this.label_Volum);
			this.Controls.Add(this.num_SoundVolum);
			this.Controls.Add(this.label_Speed);
			this.Controls.Add(this.num_SoundSpeed);
			this.Controls.Add(this.label_Times);
			this.Controls.Add(this.num_SoundReplayTimes);
			this.Controls.Add(this.label_Delay);
			this.Controls.Add(this.num_SoundReplayDelay);
			this.Controls.Add(this.chk_StoreFlag);
			this.Controls.Add(this.btn_Play);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVoice";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Independent speech";
			((ISupportInitialize)this.num_SoundVolum).EndInit();
			((ISupportInitialize)this.num_SoundSpeed).EndInit();
			((ISupportInitialize)this.num_SoundReplayTimes).EndInit();
			((ISupportInitialize)this.num_SoundReplayDelay).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
