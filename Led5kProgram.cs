using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace OBMEVAN
{
    /// <summary>
    /// One program file for the controller: the play settings, then its text areas. SendProgram
    /// builds the file bytes and sends them under the file name `name`.
    /// </summary>
    class Led5kProgram
    {
        public byte AreaNum;
        public bool overwrite;
        public string name;
        public byte ProgramWeek;
        public bool IsPlayOnTime;
        public byte StartHour, StartMinute, StartSecond, EndHour, EndMinute, EndSecond;
        public bool IsValidAlways;
        public ushort StartYear, EndYear;
        public byte StartMonth, StartDay, EndMonth, EndDay;
        public byte DisplayType;
        public byte PlayTimes;
        public List<Led5kstaticArea> m_arealist = new List<Led5kstaticArea>();

        /// <summary>
        /// Program header: overwrite flag, week, play-on-time flag and BCD start/end times,
        /// always-valid flag and BCD start/end dates (century, year, month, day), display type,
        /// play times, area count. Then each area: its header (DataLen set to the byte length of
        /// the text) and its text in GBK.
        /// </summary>
        public int SendProgram(UInt32 hand)
        {
            MemoryStream file = new MemoryStream();
            file.Write(new byte[] { (byte)(overwrite ? 1 : 0), ProgramWeek, (byte)(IsPlayOnTime ? 1 : 0),
                byte2bcd(StartHour), byte2bcd(StartMinute), byte2bcd(StartSecond), byte2bcd(EndHour), byte2bcd(EndMinute), byte2bcd(EndSecond),
                (byte)(IsValidAlways ? 1 : 0), byte2bcd((byte)(StartYear / 100)), byte2bcd((byte)(StartYear % 100)), byte2bcd(StartMonth), byte2bcd(StartDay),
                byte2bcd((byte)(EndYear / 100)), byte2bcd((byte)(EndYear % 100)), byte2bcd(EndMonth), byte2bcd(EndDay),
                DisplayType, PlayTimes, AreaNum }, 0, 21);
            foreach (Led5kstaticArea area in m_arealist)
            {
                byte[] text = Encoding.GetEncoding("GBK").GetBytes(area.text);
                Led5kSDK.bx_5k_area_header header = area.header;
                header.DataLen = text.Length;
                byte[] head = new byte[Marshal.SizeOf(header)];
                IntPtr p = Marshal.AllocHGlobal(head.Length);
                Marshal.StructureToPtr(header, p, false);
                Marshal.Copy(p, head, 0, head.Length);
                Marshal.FreeHGlobal(p);
                file.Write(head, 0, head.Length);
                file.Write(text, 0, text.Length);
            }
            byte[] data = file.ToArray();
            return Led5kSDK.OFS_SendFileData(hand, (byte)(overwrite ? 1 : 0), Encoding.Default.GetBytes(name), data, data.Length);
        }

        /// <summary>
        /// Two decimal digits as BCD: 12 gives 0x12.
        /// </summary>
        public static byte byte2bcd(byte b)
        {
            return (byte)(b / 10 * 16 + b % 10);
        }
    }

    /// <summary>
    /// A static (program) text area: its header and its text.
    /// </summary>
    class Led5kstaticArea
    {
        public Led5kSDK.bx_5k_area_header header;
        public string text;
    }
}
