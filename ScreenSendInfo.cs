using System;
using System.Threading;
using OBMEVAN.info.mode;

namespace OBMEVAN
{
    /// <summary>
    /// One send started by GobalData.stdcall_SendInfo_TW: the screen, the window that gets the
    /// status messages, and the thread doing the send.
    /// </summary>
    public class ScreenSendInfo
    {
        public ScreenNode ScreenInfo;
        public IntPtr Hwnd;
        public Thread SendThread;
    }
}
