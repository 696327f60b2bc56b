/*
 * Edits the start-up LOGO text of one screen, sends it to the card, and can delete the LOGO from
 * the card. The text is kept in the file field of the first entry of the first zone of the
 * screen's first LOGO. The constructor reads it from there when a LOGO exists. Set builds that
 * structure on first use, writes the text, and saves the whole screen buffer to Hand.SaveSFile
 * before sending, so the file already holds the text when the send runs.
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
	/// Start LOGO configuration: the text of the LOGO of the screen at index (Logos[0], a
	/// program named "LOGO" holding one zone). "Set Logo" saves it and sends it with
	/// Led5kTCP.SendLOGO; "Delete Logo" deletes the LOGO file on the card with Led5kTCP.DelLOGO.
	/// </summary>
	public class FormLogo : Form
	{
		private IContainer components;

		private Label label_Text;

		private TextBox txt_Logo;

		private Button btn_SetLogo;

		private Button btn_DelLogo;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		private int index;

		public FormLogo(int index)
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			this.index = index;
			ScreenType st = GobalData.ScreenBuffer.Items[index];
			// When the screen has no LOGO, the text box stays empty.
			if (st.Logos.Count > 0)
			{
				this.txt_Logo.Text = st.Logos[0].Items[0].Items[0].file;
			}
		}

		private void btn_SetLogo_Click(object sender, EventArgs e)
		{
			ScreenType st = GobalData.ScreenBuffer.Items[this.index];
			// Only the first Set on a screen builds the LOGO. Later Sets reuse Logos[0], and the
			// path Items[0].Items[0] must exist for both this method and the constructor.
			if (st.Logos.Count == 0)
			{
				// The LOGO's zone is a copy of the dynamic zone of the Add.xml template, with one
				// entry for its text. DelLOGO deletes the file by the name "LOGO".
				ScreenNode node = (ScreenNode)GobalData.AddXml().ToList()[0].Children[0];
				ScreenLOGO logo = new ScreenLOGO();
				logo.name = "LOGO";
				logo.Items.Add(node.Obj.DynamicAreas[0]);
				logo.Items[0].Items.Add(new ScreenProgramAreaFileType());
				st.Logos.Add(logo);
			}
			// SendLOGO sends this entry's file value itself as the LOGO text.
			st.Logos[0].Items[0].Items[0].file = this.txt_Logo.Text;
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.SendLOGO(st, hand));
		}

		private void btn_DelLogo_Click(object sender, EventArgs e)
		{
			// Deleting only touches the card. The LOGO saved in the screen buffer stays, so the
			// box shows it again the next time the form opens.
			this.StatusLabel_Tips.Text = ScreenCommand.Run(GobalData.ScreenBuffer.Items[this.index], hand => Led5kTCP.DelLOGO(hand));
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
			this.txt_Logo = new TextBox();
			this.btn_SetLogo = new Button();
			this.btn_DelLogo = new Button();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.label_Text.AutoSize = true;
			this.label_Text.Location = new Point(12, 12);
			this.label_Text.Name = "label_Text";
			this.label_Text.Text = "Logo information";
			this.txt_Logo.Location = new Point(12, 34);
			this.txt_Logo.Multiline = true;
			this.txt_Logo.Name = "txt_Logo";
			this.txt_Logo.Size = new Size(320, 60);
			this.txt_Logo.TabIndex = 0;
			this.btn_SetLogo.Location = new Point(40, 104);
			this.btn_SetLogo.Name = "btn_SetLogo";
			this.btn_SetLogo.Size = new Size(99, 28);
			this.btn_SetLogo.TabIndex = 1;
			this.btn_SetLogo.Text = "Set Logo";
			this.btn_SetLogo.UseVisualStyleBackColor = true;
			this.btn_SetLogo.Click += new EventHandler(this.btn_SetLogo_Click);
			this.btn_DelLogo.Location = new Point(200, 104);
			this.btn_DelLogo.Name = "btn_DelLogo";
			this.btn_DelLogo.Size = new Size(99, 28);
			this.btn_DelLogo.TabIndex = 2;
			this.btn_DelLogo.Text = "Delete Logo";
			this.btn_DelLogo.UseVisualStyleBackColor = true;
			this.btn_DelLogo.Click += new EventHandler(this.btn_DelLogo_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Name = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(344, 166);
			this.Controls.Add(this.label_Text);
			this.Controls.Add(this.txt_Logo);
			this.Controls.Add(this.btn_SetLogo);
			this.Controls.Add(this.btn_DelLogo);
			this.Controls.Add(this.statusStrip1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLogo";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Start LOGO configuration";
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
