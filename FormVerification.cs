/*
 * Asks for a password before the screen parameter commands. When the entry matches the Password
 * constant, it sets GobalData.Pwd to the flag given and closes with OK. A wrong entry clears the
 * box and keeps the dialog open. Cancel or Esc closes it with Cancel and leaves Pwd unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Password dialog that guards the screen parameter commands. The right password closes it
	/// with DialogResult.OK and sets GobalData.Pwd to the flag given: true before Set screen
	/// parameters (Led5kTCP.Client then addresses the screen's own card type and ID), false before
	/// Reset screen parameters and Format (Client then first tries any card type and ID 0xFFFE).
	/// </summary>
	public class FormVerification : Form
	{
		private const string Password = "888";

		private IContainer components;

		private Label label1;

		private TextBox txt_Password;

		private Button btn_OK;

		private Button btn_Cancel;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		private bool pwd;

		public FormVerification(bool pwd)
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			this.pwd = pwd;
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// The comparison is exact string equality, so it is case-sensitive and no whitespace
			// is trimmed.
			if (this.txt_Password.Text == Password)
			{
				GobalData.Pwd = this.pwd;
				// Setting DialogResult on a form shown with ShowDialog closes that form.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// The dialog stays open for another try.
				this.label1.Text = GobalData.allcatalog.GetString("Password error, please retype");
				this.txt_Password.Clear();
			}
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
			this.txt_Password = new TextBox();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(14, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(116, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please input a password";
			this.txt_Password.Location = new Point(17, 40);
			this.txt_Password.Name = "txt_Password";
			this.txt_Password.PasswordChar = '*';
			this.txt_Password.Size = new Size(232, 23);
			this.txt_Password.TabIndex = 1;
			this.btn_OK.Location = new Point(42, 76);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(75, 28);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(150, 76);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(75, 28);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(267, 118);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.txt_Password);
			this.Controls.Add(this.label1);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVerification";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Password dialog";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
