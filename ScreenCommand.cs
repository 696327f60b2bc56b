using System;

namespace OBMEVAN
{
	/// <summary>
	/// Runs one Led5kTCP command on a screen's card the way Form1's handlers do, for the dialogs.
	/// SendMode 1 (GPRS) and 4 (4G DTU) use the handle Server holds for the screen's GprsID or
	/// DTUID, or 0 while the server is stopped or has no card online; every other mode connects
	/// with Led5kTCP.Client for this one command and destroys the handle afterwards. Returns the
	/// command's text.
	/// </summary>
	static class ScreenCommand
	{
		public static string Run(ScreenType a, Func<uint, string> command)
		{
			uint m_dwCurHand = 0;
			if (a.SendMode != 1 && a.SendMode != 4) {
				Led5kTCP.Client(a, ref m_dwCurHand);
				string str = command(m_dwCurHand);
				Led5kTCP.Destroy(m_dwCurHand);
				return str;
			}
			if (Server.running && Server.ID_list.Count > 0) {
				if (a.SendMode == 1) {
					m_dwCurHand = Server.ref_hand(a.GprsID);
				}
				if (a.SendMode == 4) {
					m_dwCurHand = Server.ref_hand(a.DTUID);
				}
			}
			return command(m_dwCurHand);
		}
	}
}
