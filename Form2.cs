using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GNU.Gettext.WinForms;

namespace OBMEVAN
{
	/// <summary>
	/// Set screen parameters: edits the selected screen (GobalData.index_screen) with the lists of
	/// ScreenTYPE.xml, saves it to the program file, and writes the parameters, reads them back,
	/// or sets the card's IP or MAC address over the screen's connection.
	/// </summary>
	public partial class Form2 : Form
	{
		private ObjectPropertiesStore store = new ObjectPropertiesStore();

		private GobalData.n_nScreen nS = GobalData.nScreen();

		public Form2()
		{
			this.InitializeComponent();
			Localizer.Localize(this, GobalData.allcatalog, store);
			this.cmb_Controller.Items.AddRange(this.nS.Controller);
			this.cmb_Mode.Items.AddRange(this.nS.ConnectMode);
			this.cmb_Color.Items.AddRange(this.nS.ScreenColor);
			this.cmb_DA.Items.AddRange(this.nS.DataPolarity);
			this.cmb_OE.Items.AddRange(this.nS.OEPolarity);
			this.cmb_Pixels.Items.AddRange(this.nS.Pixels);
			this.cmb_Scan.Items.AddRange(this.nS.ScanFrequency);
			this.cmb_Row.Items.AddRange(this.nS.RowOrder);
			this.cmb_DataFlow.Items.AddRange(this.nS.DataFlow);
			this.cmb_Line.Items.AddRange(this.nS.Line);
			this.cmb_Baud.Items.AddRange(this.nS.Baudrate);
			this.cmb_Net.Items.AddRange(this.nS.Connect);
			this.cmb_WiFiType.Items.AddRange(this.nS.Connect);
			this.cmb_Gprs.Items.AddRange(this.nS.GPRSStyle);
			ScreenType st = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			this.txt_Name.Text = st.ScreenName;
			this.num_ID.Value = st.ScreenID;
			this.cmb_Mode.SelectedIndex = st.SendMode;
			// Width and height come before controller and colour, whose selection holds them to
			// that controller's limits.
			this.num_W.Value = st.w;
			this.num_H.Value = st.h;
			this.cmb_Controller.SelectedIndex = st.DeviceType;
			this.cmb_Color.SelectedIndex = st.Color;
			this.cmb_DA.SelectedIndex = st.DataDA;
			this.cmb_OE.SelectedIndex = st.DataOE;
			this.cmb_Pixels.SelectedIndex = st.PixelMode;
			this.cmb_Scan.SelectedIndex = st.FreqPar;
			this.cmb_Row.SelectedIndex = st.RowOrder;
			this.cmb_DataFlow.SelectedIndex = st.MirrorMode;
			this.cmb_Line.SelectedIndex = st.OEAngle;
			this.txt_Com.Text = st.Com;
			// Buad is 1-based (Led5kTCP.Client picks the rate at Buad - 1).
			this.cmb_Baud.SelectedIndex = st.Buad - 1;
			this.cmb_Net.SelectedIndex = st.Net;
			this.txt_IP.Text = st.IP;
			this.num_Port.Value = st.Port;
			this.txt_Mask.Text = st.SubnetMask;
			this.txt_Gateway.Text = st.Gateway;
			this.txt_ServerIP.Text = st.ServerIP;
			this.num_ServerPort.Value = st.ServerPort;
			this.txt_Password.Text = st.ServerAccessPassword;
			this.num_Heartbeat.Value = st.HeartBeatInterval;
			this.txt_NetID.Text = st.NetID;
			this.txt_MAC.Text = st.MAC;
			this.cmb_WiFiType.SelectedIndex = st.WiFiType;
			this.txt_WiFiName.Text = st.WiFiName;
			this.txt_WiFiIP.Text = st.WiFiIP;
			this.num_WiFiPort.Value = st.WiFiPort;
			this.txt_WiFiMask.Text = st.WiFiMask;
			this.txt_WiFiway.Text = st.WiFiway;
			this.cmb_Gprs.SelectedIndex = st.GprsType;
			this.txt_GprsID.Text = st.GprsID;
			this.txt_SIM.Text = st.SIM;
			this.num_Package.Value = st.PackageNumber;
			this.num_Interval.Value = st.PackageInterval;
			this.txt_GprsIP.Text = st.GprsIP;
			this.num_GprsPort.Value = st.GprsPort;
			this.txt_DTUID.Text = st.DTUID;
		}

		/// <summary>
		/// Holds height to Hmin..Hmax and width to Wmin..Wmax of the controller, and width also to
		/// the controller's pixel count for the colour (WH1, WH2, WH3 for colour 0, 1, 2) divided
		/// by the height. Values outside are moved to the nearest limit.
		/// </summary>
		internal static void Hold(GobalData.n_nScreen nS, int device, int color, NumericUpDown w, NumericUpDown h)
		{
			h.Minimum = nS.Hmin[device];
			h.Maximum = nS.Hmax[device];
			w.Minimum = nS.Wmin[device];
			w.Maximum = Math.Min(nS.Wmax[device], nS.WH_list[color][device] / (int)h.Value);
		}

		private void Limit(object sender, EventArgs e)
		{
			if (this.cmb_Controller.SelectedIndex >= 0 && this.cmb_Color.SelectedIndex >= 0)
			{
				Hold(this.nS, this.cmb_Controller.SelectedIndex, this.cmb_Color.SelectedIndex, this.num_W, this.num_H);
			}
		}

		/// <summary>
		/// Writes the dialog's values into the selected screen, saves the program file and returns the screen.
		/// </summary>
		private ScreenType Save()
		{
			ScreenType st = GobalData.ScreenBuffer.Items[GobalData.index_screen];
			st.ScreenName = this.txt_Name.Text;
			st.ScreenID = (int)this.num_ID.Value;
			st.DeviceType = this.cmb_Controller.SelectedIndex;
			st.SendMode = this.cmb_Mode.SelectedIndex;
			st.w = (int)this.num_W.Value;
			st.h = (int)this.num_H.Value;
			st.Color = this.cmb_Color.SelectedIndex;
			st.DataDA = this.cmb_DA.SelectedIndex;
			st.DataOE = this.cmb_OE.SelectedIndex;
			st.PixelMode = this.cmb_Pixels.SelectedIndex;
			st.FreqPar = this.cmb_Scan.SelectedIndex;
			st.RowOrder = this.cmb_Row.SelectedIndex;
			st.MirrorMode = this.cmb_DataFlow.SelectedIndex;
			st.OEAngle = this.cmb_Line.SelectedIndex;
			st.Com = this.txt_Com.Text;
			st.Buad = this.cmb_Baud.SelectedIndex + 1;
			st.Net = this.cmb_Net.SelectedIndex;
			st.IP = this.txt_IP.Text;
			st.Port = (int)this.num_Port.Value;
			st.SubnetMask = this.txt_Mask.Text;
			st.Gateway = this.txt_Gateway.Text;
			st.ServerIP = this.txt_ServerIP.Text;
			st.ServerPort = (int)this.num_ServerPort.Value;
			st.ServerAccessPassword = this.txt_Password.Text;
			st.HeartBeatInterval = (int)this.num_Heartbeat.Value;
			st.NetID = this.txt_NetID.Text;
			st.MAC = this.txt_MAC.Text;
			st.WiFiType = this.cmb_WiFiType.SelectedIndex;
			st.WiFiName = this.txt_WiFiName.Text;
			st.WiFiIP = this.txt_WiFiIP.Text;
			st.WiFiPort = (int)this.num_WiFiPort.Value;
			st.WiFiMask = this.txt_WiFiMask.Text;
			st.WiFiway = this.txt_WiFiway.Text;
			st.GprsType = this.cmb_Gprs.SelectedIndex;
			st.GprsID = this.txt_GprsID.Text;
			st.SIM = this.txt_SIM.Text;
			st.PackageNumber = (int)this.num_Package.Value;
			st.PackageInterval = (int)this.num_Interval.Value;
			st.GprsIP = this.txt_GprsIP.Text;
			st.GprsPort = (int)this.num_GprsPort.Value;
			st.DTUID = this.txt_DTUID.Text;
			// The status texts of Led5kTCP start with this name.
			GobalData.index_screen_name = st.ScreenName;
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			return st;
		}

		// Each command saves the dialog's values to the screen first, then runs on its card.
		private void btn_Write_Click(object sender, EventArgs e)
		{
			ScreenType st = this.Save();
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.SendScreenParameters(st, hand));
		}

		private void btn_Read_Click(object sender, EventArgs e)
		{
			ScreenType st = this.Save();
			byte[] status = new byte[512];
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.ReadScreen(hand, status, status.Length, st));
		}

		private void btn_IP_Click(object sender, EventArgs e)
		{
			ScreenType st = this.Save();
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.SetIPAddress(st, hand));
		}

		private void btn_MAC_Click(object sender, EventArgs e)
		{
			ScreenType st = this.Save();
			// The MAC text goes as its bytes, as SetIPAddress sends the IP text.
			this.StatusLabel_Tips.Text = ScreenCommand.Run(st, hand => Led5kTCP.SetMACAddress(hand, Encoding.Default.GetBytes(st.MAC)));
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			this.Save();
			this.Close();
		}
	}
}
