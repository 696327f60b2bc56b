/*
 * Shows a small fixed-size dialog that localizes its controls through the shared catalog and then
 * fills its single label from this assembly's metadata, with an OK button that closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Shows the program's product name and version, read from this assembly.
	/// </summary>
	public class About : Form
	{
		private IContainer components;

		private Label lbl_Product;

		private Button btn_OK;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		public About()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			Assembly assembly = typeof(About).Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			// The label text is the product attribute's value, one space, then the four-part
			// assembly version, such as a name followed by 1.0.0.0.
			this.lbl_Product.Text = product.Product + " " + assembly.GetName().Version;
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
			this.lbl_Product = new Label();
			this.btn_OK = new Button();
			this.SuspendLayout();
			this.lbl_Product.AutoSize = true;
			this.lbl_Product.Location = new Point(20, 20);
			this.lbl_Product.Name = "lbl_Product";
			this.lbl_Product.Size = new Size(0, 17);
			this.lbl_Product.TabIndex = 0;
			this.btn_OK.DialogResult = DialogResult.OK;
			this.btn_OK.Location = new Point(96, 56);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(75, 28);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(267, 98);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.lbl_Product);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
