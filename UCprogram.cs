using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace OBMEVAN
{
	/// <summary>
	/// Edits a program's name and play settings and locks or unlocks it on the card; for a
	/// dynamic zone node it shows the zone editor instead.
	/// </summary>
	public partial class UCprogram : UserControl
	{
		int bound;
		ScreenType screen;
		ScreenProgramType program;
		TreeNode node;
		CheckBox[] days;

		public UCprogram()
		{
			InitializeComponent();
			// Bit i of play_week is days[i].
			days = new CheckBox[] { checkMon, checkTues, checkWed, checkThur, checkFri, checkSat, checkSun };
		}

		/// <summary>
		/// Form1 sets 0 before it re-localizes: until the next bind no change is written, and the
		/// hosted zone editor refills its lists in the current language.
		/// </summary>
		public int Bound {
			get { return bound; }
			set {
				bound = value;
				uCfontarea1.Bound = value;
			}
		}

		public void SetPreview(FPreview frm)
		{
			uCfontarea1.SetPreview(frm);
		}

		/// <summary>
		/// A level-1 node: its parent's Name is the ScreenID, its own the ProgramID, or "Area" for
		/// a dynamic zone, which is found by its name (the node's Text).
		/// </summary>
		public void UC_program(TreeNode treeNode)
		{
			screen = GobalData.ScreenBuffer.Items.First(s => s.ScreenID.ToString() == treeNode.Parent.Name);
			node = treeNode;
			panelProgram.Visible = treeNode.Name != "Area";
			uCfontarea1.Visible = treeNode.Name == "Area";
			if (treeNode.Name == "Area") {
				uCfontarea1.Bind(screen.DynamicAreas.First(a => a.name == treeNode.Text), treeNode);
				return;
			}
			program = screen.Items.First(p => p.ProgramID.ToString() == treeNode.Name);
			bound = 0;
			labelTips.Text = "";
			textName.Text = program.name;
			radioOrder.Checked = program.DisplayType == 0;
			radioTime.Checked = program.DisplayType != 0;
			numTimes.Value = program.PlayTimes;
			numSeconds.Value = program.PlayTimes;
			checkYear.Checked = program.ProgramYear == 1;
			dateStart.Value = DateTime.ParseExact(program.YearON, "yyyy/MM/dd", CultureInfo.CurrentCulture);
			dateEnd.Value = DateTime.ParseExact(program.YearOFF, "yyyy/MM/dd", CultureInfo.CurrentCulture);
			checkTime.Checked = program.ProgramTime == 1;
			timeStart.Value = DateTime.ParseExact(program.TimeON, "HH:mm:ss", CultureInfo.CurrentCulture);
			timeEnd.Value = DateTime.ParseExact(program.TimeOFF, "HH:mm:ss", CultureInfo.CurrentCulture);
			checkWeek.Checked = program.ProgramWeek == 1;
			for (int i = 0; i < days.Length; i++) {
				days[i].Checked = (program.play_week >> i & 1) == 1;
			}
			bound = 1;
		}

		void textName_TextChanged(object sender, EventArgs e)
		{
			if (bound == 0) {
				return;
			}
			if (textName.Text == "") {
				UC_program(node);
				labelTips.Text = GobalData.allcatalog.GetString("The program name must not be empty");
				return;
			}
			program.name = textName.Text;
			node.Text = textName.Text;
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
		}

		/// <summary>
		/// Writes every play setting at once. A start date or time after its end is refused: the
		/// fields go back to the program's values.
		/// </summary>
		void Program_Changed(object sender, EventArgs e)
		{
			if (bound == 0) {
				return;
			}
			string refused = null;
			if (dateStart.Value.Date > dateEnd.Value.Date) {
				refused = GobalData.allcatalog.GetString("The start time of the program can not be greater than the end time");
			} else if (timeStart.Value.TimeOfDay > timeEnd.Value.TimeOfDay) {
				refused = GobalData.allcatalog.GetString("The playing time of the program can not be greater than the end time");
			}
			if (refused != null) {
				UC_program(node);
				labelTips.Text = refused;
				return;
			}
			program.DisplayType = radioOrder.Checked ? 0 : 1;
			program.PlayTimes = (int)(radioOrder.Checked ? numTimes.Value : numSeconds.Value);
			program.ProgramYear = checkYear.Checked ? 1 : 0;
			program.YearON = dateStart.Value.ToString("yyyy/MM/dd", CultureInfo.CurrentCulture);
			program.YearOFF = dateEnd.Value.ToString("yyyy/MM/dd", CultureInfo.CurrentCulture);
			program.ProgramTime = checkTime.Checked ? 1 : 0;
			program.TimeON = timeStart.Value.ToString("HH:mm:ss", CultureInfo.CurrentCulture);
			program.TimeOFF = timeEnd.Value.ToString("HH:mm:ss", CultureInfo.CurrentCulture);
			program.ProgramWeek = checkWeek.Checked ? 1 : 0;
			int week = 0;
			for (int i = 0; i < days.Length; i++) {
				week |= (days[i].Checked ? 1 : 0) << i;
			}
			program.play_week = (byte)week;
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
		}

		void buttonLock_Click(object sender, EventArgs e)
		{
			Lock(1);
		}

		void buttonUnlock_Click(object sender, EventArgs e)
		{
			Lock(0);
		}

		void Lock(int locked)
		{
			labelTips.Text = ScreenCommand.Run(screen, hand => {
				int result = Led5kTCP.Lock_Program(hand, locked, program.ProgramID);
				return screen.ScreenName + (result == 0 ? GobalData.allcatalog.GetString("Set successfully!")
					: GobalData.allcatalog.GetString("Setup failed!") + Led5kSDK.GetError(result) + ":" + result);
			});
		}
	}
}
