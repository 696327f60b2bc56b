namespace OBMEVAN
{
	partial class UCscreen
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.labelController = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelSize = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelFile = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelMode = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 20);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "Controller Type:";
			this.labelController.AutoSize = true;
			this.labelController.Location = new System.Drawing.Point(200, 20);
			this.labelController.Name = "labelController";
			this.labelController.TabIndex = 2;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 45);
			this.label2.Name = "label2";
			this.label2.TabIndex = 3;
			this.label2.Text = "Display Specifications:";
			this.labelSize.AutoSize = true;
			this.labelSize.Location = new System.Drawing.Point(200, 45);
			this.labelSize.Name = "labelSize";
			this.labelSize.TabIndex = 4;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 70);
			this.label3.Name = "label3";
			this.label3.TabIndex = 5;
			this.label3.Text = "Play File:";
			this.labelFile.AutoSize = true;
			this.labelFile.Location = new System.Drawing.Point(200, 70);
			this.labelFile.Name = "labelFile";
			this.labelFile.TabIndex = 6;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 95);
			this.label4.Name = "label4";
			this.label4.TabIndex = 7;
			this.label4.Text = "Communication mode:";
			this.labelMode.AutoSize = true;
			this.labelMode.Location = new System.Drawing.Point(200, 95);
			this.labelMode.Name = "labelMode";
			this.labelMode.TabIndex = 8;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelController);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelMode);
			this.Name = "UCscreen";
			this.Size = new System.Drawing.Size(890, 247);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelController;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelMode;
	}
}
