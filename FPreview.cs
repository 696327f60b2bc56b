/*
 * Draws over the panels of a borderless black form, finding each panel by its Name. DrawArea draws
 * a dotted white frame and red text clipped to a given width and height. Repaint first fills that
 * area with black, so new text replaces earlier text. delete removes the matching panels, and
 * DeleteAll removes every control on the form. Drawing goes straight to the panel's surface
 * through CreateGraphics, so a later repaint of the panel erases it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OBMEVAN
{
    public class FPreview : Form
    {
        private System.ComponentModel.IContainer components = null;

        public FPreview()
        {
            InitializeComponent();
        }
        public void DrawArea(string name, int width, int height, string str)
        {
            // Every panel with that name is drawn on, not only the first.
            foreach (Control vp in Controls)
            {
                if (vp is Panel && vp.Name == name)
                {
                    Pen p = new Pen(Color.White, 1);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Graphics g = vp.CreateGraphics();
                    // One pixel is taken off each side so the right and bottom edges of the frame
                    // fall inside the panel.
                    g.DrawRectangle(p, 0, 0, vp.Width - 1, vp.Height - 1);
                    Font font = new Font("@宋体", 10);
                    // The text box starts at the panel's top-left corner and uses the caller's
                    // size, not the panel's, so text past width or height is cut off.
                    Rectangle re1 = new Rectangle(0, 0, width, height);
                    g.DrawString(str, font, Brushes.Red, re1);
                    font.Dispose();
                    p.Dispose();
                    g.Dispose();
                }
            }
        }

        public void delete(string name)
        {
            // The loop walks a copy of the list, so removing a panel does not change the sequence
            // being walked.
            foreach (Control vp in Controls.Cast<Control>().ToList())
            {
                if (vp is Panel && vp.Name == name)
                {
                    Controls.Remove(vp);
                }
            }
        }
        public void DeleteAll()
        {
            // This removes all controls, panels or not.
            Controls.Clear();
        }

        public void Repaint(string name, int width, int height, string str)
        {
            foreach (Control vp in Controls)
            {
                if (vp is Panel && vp.Name == name)
                {
                    Pen p = new Pen(Color.White, 1);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Graphics g = vp.CreateGraphics();
                    Rectangle re1 = new Rectangle(0, 0, width, height);
                    SolidBrush myBrush = new SolidBrush(Color.Black);
                    // Only the width by height rectangle is blacked out; any earlier drawing
                    // outside it stays until the panel repaints.
                    g.FillRectangle(myBrush, re1);
                    g.DrawRectangle(p, 0, 0, vp.Width - 1, vp.Height - 1);

                    Font font = new Font("@宋体", 10);
                    g.DrawString(str, font, Brushes.Red, re1);
                    font.Dispose();
                    myBrush.Dispose();
                    p.Dispose();
                    g.Dispose();
                }
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码



        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(380, 242);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FPreview";
            this.Text = "FPreview";
            this.ResumeLayout(false);


        }
        #endregion
    }
}
