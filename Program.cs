/*
 * Starts the Windows Forms app: sets up visual styles and text rendering, swaps an Auto language
 * setting for the one MUI reports, then runs Form1.
 */
using System;
using System.Windows.Forms;
using YBLedAsynColorCard.Language;

namespace OBMEVAN
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (GobalData.languageTypeEnum == LanguageTypeEnum.Auto)
			{
				GobalData.languageTypeEnum = MUI.YB_Get_Language_Type();
			}
			Application.Run(new Form1());
		}
	}
}
