using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace OBMEVAN
{
	/// <summary>
	/// Edits a zone: a program's text zone (ScreenProgramAreaFont), or, hosted by UCprogram, a
	/// dynamic zone (ScreenProgramAreaDynamic). Both types name their fields alike, so each field
	/// control carries the property name in its Tag and is read and written by that name.
	/// </summary>
	public partial class UCfontarea : UserControl
	{
		/// <summary>
		/// 0 until the next bind: the lists are refilled from Area.xml in the current language,
		/// and changes (such as Form1's Localizer.Revert) are not written to the zone.
		/// </summary>
		public int Bound;
		FPreview frm;
		object zone;
		TreeNode node;
		Control[] fields;
		ComboBox[] lists;

		public UCfontarea()
		{
			InitializeComponent();
			fields = new Control[] { textName, numX, numY, numWidth, numHeight, comboSingleLine, comboNewLine, numLines,
				comboDisplayMode, comboSpeed, numStayTime, comboRun, numTimeout, checkSound, comboSoundMode,
				textSound, comboSoundPerson, comboTimes, comboSoundVolume, comboSoundSpeed };
			// In the order of GobalData.nList.
			lists = new ComboBox[] { comboDisplayMode, comboSingleLine, comboNewLine, comboSpeed, comboRun,
				comboSoundMode, comboSoundPerson, comboSoundSpeed, comboSoundVolume, comboTimes };
		}

		public void SetPreview(FPreview frm)
		{
			this.frm = frm;
		}

		/// <summary>
		/// A level-2 node: its Name is the AreaID, its parent's the ProgramID, its grandparent's
		/// the ScreenID.
		/// </summary>
		public void UC_fontarea(TreeNode treeNode)
		{
			ScreenType screen = GobalData.ScreenBuffer.Items.First(s => s.ScreenID.ToString() == treeNode.Parent.Parent.Name);
			ScreenProgramType program = screen.Items.First(p => p.ProgramID.ToString() == treeNode.Parent.Name);
			Bind(program.Items.First(a => a.AreaID.ToString() == treeNode.Name), treeNode);
		}

		/// <summary>
		/// Shows a zone of either type (UCprogram passes its dynamic zones here). A list's value is
		/// the index of its entry in Area.xml's group.
		/// </summary>
		internal void Bind(object zone, TreeNode node)
		{
			if (Bound == 0) {
				GobalData data = new GobalData();
				data.ReadAreaLists();
				for (int i = 0; i < lists.Length; i++) {
					lists[i].Items.Clear();
					foreach (string item in data.nList[i]) {
						lists[i].Items.Add(GobalData.allcatalog.GetString(item));
					}
				}
			}
			Bound = 0;
			this.zone = zone;
			this.node = node;
			foreach (Control c in fields) {
				object v = zone.GetType().GetProperty((string)c.Tag).GetValue(zone, null);
				if (c is NumericUpDown) {
					((NumericUpDown)c).Value = (int)v;
				} else if (c is ComboBox) {
					((ComboBox)c).SelectedIndex = (int)v;
				} else if (c is CheckBox) {
					((CheckBox)c).Checked = (int)v == 1;
				} else {
					c.Text = (string)v;
				}
			}
			// Run mode and timeout are sent for dynamic zones only.
			panelRun.Visible = zone is ScreenProgramAreaDynamic;
			ShowFiles(0);
			Bound = 1;
		}

		List<ScreenProgramAreaFileType> Files {
			get { return (List<ScreenProgramAreaFileType>)zone.GetType().GetProperty("Items").GetValue(zone, null); }
		}

		void ShowFiles(int selected)
		{
			listFiles.Items.Clear();
			foreach (ScreenProgramAreaFileType f in Files) {
				listFiles.Items.Add(Path.GetFileName(f.file));
			}
			if (selected < listFiles.Items.Count) {
				listFiles.SelectedIndex = selected;
			}
		}

		/// <summary>
		/// Saves the buffer and redraws the zone in the preview at its place and size, with its
		/// first file's text, under the key Form1.preview gives its panel.
		/// </summary>
		void Save()
		{
			OBMEVAN.info.xml.Helper.SaveToFile(GobalData.ScreenBuffer, Hand.SaveSFile);
			ScreenProgramAreaDynamic dynamic = zone as ScreenProgramAreaDynamic;
			string key = dynamic != null ? dynamic.AreaID + dynamic.Area : ((ScreenProgramAreaFont)zone).AreaID.ToString();
			Control pnl = frm.Controls[key];
			if (pnl != null) {
				pnl.Bounds = new Rectangle((int)numX.Value, (int)numY.Value, (int)numWidth.Value, (int)numHeight.Value);
			}
			string text = Files.Count > 0 && File.Exists(Files[0].file) ? File.ReadAllText(Files[0].file) : "";
			frm.Repaint(key, (int)numWidth.Value, (int)numHeight.Value, text);
		}

		void Field_Changed(object sender, EventArgs e)
		{
			if (Bound == 0) {
				return;
			}
			Control c = (Control)sender;
			object v = c.Text;
			if (c is NumericUpDown) {
				v = (int)((NumericUpDown)c).Value;
			} else if (c is ComboBox) {
				v = ((ComboBox)c).SelectedIndex;
			} else if (c is CheckBox) {
				v = ((CheckBox)c).Checked ? 1 : 0;
			}
			zone.GetType().GetProperty((string)c.Tag).SetValue(zone, v, null);
			if (c == textName) {
				node.Text = textName.Text;
			}
			Save();
		}

		void button_open_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Multiselect = true;
			dialog.Title = GobalData.allcatalog.GetString("Please select a file");
			dialog.Filter = "(*.txt)|*.txt";
			if (dialog.ShowDialog() == DialogResult.OK) {
				AddFiles(dialog.FileNames);
			}
		}

		void AddFiles(string[] names)
		{
			foreach (string name in names) {
				ScreenProgramAreaFileType f = new ScreenProgramAreaFileType();
				f.file = name;
				Files.Add(f);
			}
			ShowFiles(Files.Count - 1);
			Save();
		}

		void button_text_Click(object sender, EventArgs e)
		{
			if (listFiles.SelectedIndex >= 0) {
				Process.Start(Files[listFiles.SelectedIndex].file);
			}
		}

		void button_up_Click(object sender, EventArgs e)
		{
			MoveFile(listFiles.SelectedIndex, listFiles.SelectedIndex - 1);
		}

		void button_down_Click(object sender, EventArgs e)
		{
			MoveFile(listFiles.SelectedIndex, listFiles.SelectedIndex + 1);
		}

		void MoveFile(int from, int to)
		{
			if (from < 0 || to < 0 || to >= Files.Count) {
				return;
			}
			ScreenProgramAreaFileType f = Files[from];
			Files.RemoveAt(from);
			Files.Insert(to, f);
			ShowFiles(to);
			Save();
		}

		void button_delete_Click(object sender, EventArgs e)
		{
			int i = listFiles.SelectedIndex;
			if (i >= 0) {
				Files.RemoveAt(i);
				ShowFiles(Math.Max(i - 1, 0));
				Save();
			}
		}
	}
}
