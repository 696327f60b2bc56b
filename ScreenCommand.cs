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
		public static string Run(ScreenType screen, Func<uint, string> command)
		{
			uint hand = 0;
			if (screen.SendMode != 1 && screen.SendMode != 4) {
				Led5kTCP.Client(screen, ref hand);
				string str = command(hand);
				Led5kTCP.Destroy(hand);
				return str;
			}
			if (Server.running && Server.ID_list.Count > 0) {
				if (screen.SendMode == 1) {
					hand = Server.ref_hand(screen.GprsID);
				}
				if (screen.SendMode == 4) {
					hand = Server.ref_hand(screen.DTUID);
				}
			}
			return command(hand);
		}
	}
}
