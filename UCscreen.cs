using System;
using System.Linq;
using System.Windows.Forms;

namespace OBMEVAN
{
	/// <summary>
	/// Shows a screen's summary: controller, size, program file and communication mode.
	/// </summary>
	public partial class UCscreen : UserControl
	{
		public UCscreen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The summary draws nothing in the preview; Form1 binds all three panels alike.
		/// </summary>
		public void SetPreview(FPreview frm)
		{
		}

		/// <summary>
		/// A level-0 node: its Name is the ScreenID. The communication mode is shown with its
		/// label set from GobalData.nScreen().Str, "mode,label1:,label2:,...", each label followed
		/// by its value. The sets are in the order of values below: serial, GPRS, network direct
		/// (Net 0), network fixed IP (Net 1), WiFi AP (WiFiType 0), WiFi STA (WiFiType 1), 4G.
		/// </summary>
		public void UC_Screen(TreeNode treeNode)
		{
			ScreenType s = GobalData.ScreenBuffer.Items.First(x => x.ScreenID.ToString() == treeNode.Name);
			GobalData.n_nScreen nS = GobalData.nScreen();
			labelController.Text = nS.Controller[s.DeviceType];
			labelSize.Text = s.w + "*" + s.h;
			labelFile.Text = Hand.SaveSFile;
			string[][] values = {
				new string[] { s.Com, nS.Baudrate[s.Buad - 1], s.ScreenID.ToString() },
				new string[] { nS.GPRSStyle[s.GprsType], s.GprsIP, s.GprsPort.ToString(), s.GprsID, s.SIM },
				new string[0],
				new string[] { s.IP, s.Port.ToString(), s.SubnetMask, s.Gateway },
				new string[] { s.WiFiName, s.WiFiIP, s.WiFiPort.ToString() },
				new string[] { s.WiFiName, s.WiFiIP, s.WiFiPort.ToString(), s.WiFiMask, s.WiFiway },
				new string[] { s.GprsIP, s.GprsPort.ToString(), s.DTUID } };
			int set = new int[] { 0, 1, 2, 4, 6 }[s.SendMode] + (s.SendMode == 2 ? s.Net : s.SendMode == 3 ? s.WiFiType : 0);
			// Some translations part the mode from its first label with '，' or '、'.
			string[] labels = nS.Str[set].Split(',', '，', '、');
			string text = labels[0];
			for (int i = 0; i < values[set].Length; i++) {
				text += Environment.NewLine + labels[i + 1] + " " + values[set][i];
			}
			labelMode.Text = text;
		}
	}
}
