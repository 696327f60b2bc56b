/*
 * Edits the server IP and port kept in the static Server fields, and starts or stops the GPRS
 * server through Led5kSDK. Every change to the IP box or port box is written straight to
 * settings\Srever.xml. The enabled states of the start and stop buttons follow Server.running,
 * both when the form opens and after each click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	public class SetServer : Form
	{
		private IContainer components;

		private GroupBox groupBox8;

		private Button btn_StopServer;

		private Button btn_StartServer;

		private NumericUpDown num_ServerPort;

		private Label label29;

		private Button btn_Local;

		private TextBox txt_ServerIP;

		private Label label28;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel StatusLabel_Tips;

		private ObjectPropertiesStore store = new ObjectPropertiesStore();
		public SetServer()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);

			// Handlers are attached in InitializeComponent, so these assignments can fire
			// TextChanged and ValueChanged and rewrite Srever.xml while the form opens.
			this.txt_ServerIP.Text = Server.ServerIP;
			this.num_ServerPort.Value = Server.ServerPort;
			// btn_StartServer_Click sets Server.running only after a successful start.
			if (Server.running)
			{
				this.btn_StartServer.Enabled = false;
				this.btn_StopServer.Enabled = true;
			}
			else
			{
				this.btn_StartServer.Enabled = true;
				this.btn_StopServer.Enabled = false;
			}
		}

		private void btn_StartServer_Click(object sender, EventArgs e)
		{
			// The card list is emptied before a start is attempted, whether or not the start
			// succeeds.
			Server.cards.Clear();
			// The port box limits the value to 4000–65535, so the cast to uint cannot lose digits.
			if (Led5kSDK.StartGprsServer((uint)this.num_ServerPort.Value, Server.callBack, Server.callBackLedClose))
			{
				Server.running = true;
				Server.Run();
				this.StatusLabel_Tips.Text = GobalData.allcatalog.GetString("Set successfully!");
				this.btn_StartServer.Enabled = false;
				this.btn_StopServer.Enabled = true;
			}
			else
			{
				Server.running = false;
				this.StatusLabel_Tips.Text = GobalData.allcatalog.GetString("Setup failed!");
				this.btn_StartServer.Enabled = true;
				this.btn_StopServer.Enabled = false;
			}
		}

        private void btn_StopServer_Click(object sender, EventArgs e)
        {
            // The buttons are reset afterwards, whatever state the server was in.
            Server.running = false;
            Server.Stop();
            Led5kSDK.CloseGprsServer();
            Server.cards.Clear();
            this.btn_StartServer.Enabled = true;
            this.btn_StopServer.Enabled = false;
        }

		private void btn_Local_Click(object sender, EventArgs e)
		{
			// Takes the first listed address of the first IP-enabled adapter WMI returns; if no
			// adapter is enabled, the box is left unchanged.
			ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
			ManagementObjectCollection moc = mc.GetInstances();
			foreach (ManagementObject mo in moc)
			{
				if (Convert.ToBoolean(mo["ipEnabled"]))
				{
					this.txt_ServerIP.Text = (mo["IPAddress"] as string[])[0];
					break;
				}
			}
		}

		private void num_ServerPort_ValueChanged(object sender, EventArgs e)
		{
			Server.ServerPort = (uint)this.num_ServerPort.Value;
			// The whole file is reloaded and rewritten on each change; a file with no ServerPort
			// element makes FirstOrDefault return null and the assignment throw.
			XDocument xml = XDocument.Load(Application.StartupPath + "\\settings\\Srever.xml");
			XElement portElement = xml.Descendants("ServerPort").FirstOrDefault();
			portElement.Value = this.num_ServerPort.Value.ToString();
			FileStream stream = new FileStream(Application.StartupPath + "\\settings\\Srever.xml", FileMode.Create);
			xml.Save(stream);
			stream.Close();
		}

		private void txt_ServerIP_TextChanged(object sender, EventArgs e)
		{
			// Runs on every keystroke, so partly typed addresses are also stored and saved.
			Server.ServerIP = this.txt_ServerIP.Text;
			XDocument xml = XDocument.Load(Application.StartupPath + "\\settings\\Srever.xml");
			XElement ipElement = xml.Descendants("ServerIP").FirstOrDefault();
			ipElement.Value = this.txt_ServerIP.Text;
			FileStream stream = new FileStream(Application.StartupPath + "\\settings\\Srever.xml", FileMode.Create);
			xml.Save(stream);
			stream.Close();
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
			this.groupBox8 = new GroupBox();
			this.num_ServerPort = new NumericUpDown();
			this.label29 = new Label();
			this.btn_Local = new Button();
			this.txt_ServerIP = new TextBox();
			this.label28 = new Label();
			this.btn_StopServer = new Button();
			this.btn_StartServer = new Button();
			this.statusStrip1 = new StatusStrip();
			this.StatusLabel_Tips = new ToolStripStatusLabel();
			this.groupBox8.SuspendLayout();
			((ISupportInitialize)this.num_ServerPort).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			this.groupBox8.Controls.Add(this.num_ServerPort);
			this.groupBox8.Controls.Add(this.label29);
			this.groupBox8.Controls.Add(this.btn_Local);
			this.groupBox8.Controls.Add(this.txt_ServerIP);
			this.groupBox8.Controls.Add(this.label28);
			this.groupBox8.Location = new Point(12, 12);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new Size(353, 81);
			this.groupBox8.TabIndex = 12;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Server setup";
			this.num_ServerPort.BackColor = Color.LightGray;
			this.num_ServerPort.Location = new Point(244, 36);
			this.num_ServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.num_ServerPort.Minimum = new decimal(new int[] { 4000, 0, 0, 0 });
			this.num_ServerPort.Name = "num_ServerPort";
			this.num_ServerPort.Size = new Size(86, 23);
			this.num_ServerPort.TabIndex = 4;
			this.num_ServerPort.Value = new decimal(new int[] { 8112, 0, 0, 0 });
			this.num_ServerPort.ValueChanged += new EventHandler(this.num_ServerPort_ValueChanged);
			this.label29.AutoSize = true;
			this.label29.Location = new Point(242, 20);
			this.label29.Name = "label29";
			this.label29.Size = new Size(32, 17);
			this.label29.TabIndex = 3;
			this.label29.Text = "Port";
			this.btn_Local.Location = new Point(122, 35);
			this.btn_Local.Name = "btn_Local";
			this.btn_Local.Size = new Size(75, 23);
			this.btn_Local.TabIndex = 2;
			this.btn_Local.Text = "Local IP";
			this.btn_Local.UseVisualStyleBackColor = true;
			this.btn_Local.Click += new EventHandler(this.btn_Local_Click);
			this.txt_ServerIP.BackColor = Color.LightGray;
			this.txt_ServerIP.Location = new Point(16, 37);
			this.txt_ServerIP.Name = "txt_ServerIP";
			this.txt_ServerIP.Size = new Size(100, 23);
			this.txt_ServerIP.TabIndex = 1;
			this.txt_ServerIP.TextChanged += new EventHandler(this.txt_ServerIP_TextChanged);
			this.label28.AutoSize = true;
			this.label28.Location = new Point(14, 21);
			this.label28.Name = "label28";
			this.label28.Size = new Size(60, 17);
			this.label28.TabIndex = 0;
			this.label28.Text = "Server IP";
			this.btn_StopServer.Location = new Point(197, 99);
			this.btn_StopServer.Name = "btn_StopServer";
			this.btn_StopServer.Size = new Size(99, 28);
			this.btn_StopServer.TabIndex = 9;
			this.btn_StopServer.Text = "Close Service";
			this.btn_StopServer.UseVisualStyleBackColor = true;
			this.btn_StopServer.Click += new EventHandler(this.btn_StopServer_Click);
			this.btn_StartServer.Location = new Point(41, 99);
			this.btn_StartServer.Name = "btn_StartServer";
			this.btn_StartServer.Size = new Size(99, 28);
			this.btn_StartServer.TabIndex = 5;
			this.btn_StartServer.Text = "Start Service";
			this.btn_StartServer.UseVisualStyleBackColor = true;
			this.btn_StartServer.Click += new EventHandler(this.btn_StartServer_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.StatusLabel_Tips });
			this.statusStrip1.Location = new Point(0, 134);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(387, 22);
			this.statusStrip1.TabIndex = 13;
			this.statusStrip1.Text = "statusStrip1";
			this.StatusLabel_Tips.Name = "StatusLabel_Tips";
			this.StatusLabel_Tips.Size = new Size(16, 17);
			this.StatusLabel_Tips.Text = "  ";
			this.AutoScaleDimensions = new SizeF(7f, 17f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new Size(387, 156);
			this.Controls.Add(this.btn_StartServer);
			this.Controls.Add(this.btn_StopServer);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox8);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetServer";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Server setup";
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((ISupportInitialize)this.num_ServerPort).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
