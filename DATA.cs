/*
 * Turns font and firmware descriptions into byte images, and clears the contents of a folder.
 * SaveConf, SaveConf_Font and SaveConf_FirmWare each build a zero-filled area and append
 * count-prefixed record tables from Compute_FontData and Compute_FirmWareData. Each then frames
 * the result as the bytes 0x00 0x80, a four-byte length, the body and a CRC-16 of the body.
 * Records become bytes through StructToBytes, which marshals the packed structs, so field order
 * and SizeConst values fix the output layout. SaveFont writes each font as its 11-byte header, its
 * data and a CRC, while SaveFirmWare simply joins buffers end to end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO; 
   
namespace OBMEVAN
{
    public   class DATA
    {
        
        
        /// <summary>
        /// Shared with the rest of the program; none of the methods below read these fields, they
        /// take their lists as parameters.
        /// </summary>
        public static List<FontData> FontDatalist = new List<FontData>(); //字库文件列表 
        public static List<ZK_font> FontFile = new List<ZK_font>();//字库文件内容 
        public static List<FirmWare> FirmWarelist = new List<FirmWare>();//固件数据列表
        public static List<byte[]> FirmWare_upgrade = new List<byte[]>();//升级固件文件数据  
        public static  List<byte[]> FirmWareFile = new List<byte[]>();//package包包含的固件文件数据  

        /// <summary>
        /// Pack = 1 gives 30 bytes: 4 name, 4 length, four single-byte codes, 2 width, 2 height, 4
        /// address and 10 reserved; Compute_FontData emits records of this size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FontData                   //字库数据结构 
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FontName;              //字库文件名， 字符串，不包括后缀名，0结尾
            public Int32  FontLen;              //字库文件长度 
            public byte   FontType;              //字库类型
            public byte   FontLanguage;          //字库语言
            public byte   FontTypeface;          //字库字型  
            public byte   FontCode;              //字库编码  
            public UInt16 FontWidth;             // 每个字符显示矩阵的宽度，单位bit 
            public UInt16 FontHeight;            // 每个字符显示矩阵的高度，单位元素
            public Int32 FontAddr;               //字库文件地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] FontReserved;          //  保留   10字节
        }
        //字库文件数据结构  
        /// <summary>
        /// Packed to 11 bytes (1+4+4+1+1); SaveFont copies exactly these 11 bytes in front of
        /// each font's data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ZK_FontData                   //字库数据结构 
        {
            public byte FontType;              //字库类型
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FontName;               //字库名字，不包括后缀名
            public int FontLen;              //数据部分的长度，通过头文件接收到的长度
            public byte FontWidth;             //FontCode<5  每个字符占用的yte数。如为1，数据部按1字节对齐； FontCode>=5 字符宽度占用的位数（1个元素表示的位数）
            public byte FontHeight;            //字高占用的行数	
        }
      
        /// <summary>
        /// Pairs a header with its raw bytes; SaveFont sizes each record from pFontData.Length, not
        /// from the header's FontLen.
        /// </summary>
        public class ZK_font               //字库数据结构 
        {
            public ZK_FontData pZK_FontData;        //字库信息  
            public byte[] pFontData;                 //字库数据
        }
        /// <summary>
        /// Packed to 20 bytes: 2 type, 4 address, 4 length and 10 reserved.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FirmWare                            //固件数据结构 
        {
            public UInt16 RELType;                    //软件包升级更新文件和更新地址
            public Int32 RELAddr;                                     //重定向文件地址           
            public Int32 RELLen;                                      //重定向文件长度
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] Reserved;                                 //  保留
        }
        /// <summary>
        /// The body is 61 zero bytes, the font table, the firmware table and one zero byte; the
        /// length field counts the body plus the two CRC bytes. With one font and one firmware
        /// entry: 61 + 31 + 21 + 1 = 114 body bytes, length 116, and a 122-byte result.
        /// </summary>
        public static byte[] SaveConf(List<FontData> pFontDatalist,List<FirmWare> pFirmWarelist)
        {
            byte[] first = { 0x00, 0x80 };
            byte[] packlen = new byte[4];
            int i;
            byte[] conf_tag = new byte[61];   //长度当中包括文件名  
            for (i = 0; i < conf_tag.Length; i++)//清空 
            {
                conf_tag[i] = 0x00;
            }
            byte[] fontTable = Compute_FontData(pFontDatalist);      //压入字库数据   
            byte[] FirmWareData = Compute_FirmWareData(pFirmWarelist);//压入重定向和固件升级文件信息  
            // BitConverter writes the length and the CRC in the machine's byte order, which is
            // little-endian on x86 and x64.
            packlen = BitConverter.GetBytes(conf_tag.Length + fontTable.Length + FirmWareData.Length + 3);
            byte[] body = new byte[conf_tag.Length + fontTable.Length + FirmWareData.Length + 1];
            Array.Copy(conf_tag, body, conf_tag.Length);
            Array.Copy(fontTable, 0, body, conf_tag.Length, fontTable.Length);
            Array.Copy(FirmWareData, 0, body, conf_tag.Length + fontTable.Length, FirmWareData.Length);
            body[body.Length - 1] = 0;
            // The CRC covers only the body, not the leading two bytes or the length field.
            byte[] crcBytes = BitConverter.GetBytes((ushort)crc16(body));
            byte[] FileData = new byte[first.Length + packlen.Length + body.Length + crcBytes.Length];
            Array.Copy(first, FileData, first.Length);
            Array.Copy(packlen, 0, FileData, first.Length, packlen.Length);
            Array.Copy(body, 0, FileData, first.Length + packlen.Length, body.Length);
            Array.Copy(crcBytes, 0, FileData, first.Length + packlen.Length + body.Length, crcBytes.Length);
            return FileData;
        }
        /// <summary>
        /// Same framing without the firmware table; the body ends in two zero bytes instead of one,
        /// so the length is still the body plus two. One font gives a body of 61 + 31 + 2 = 94 and
        /// a length of 96.
        /// </summary>
        public static byte[] SaveConf_Font(List<FontData> pFontDatalist)
        {
            byte[] first = { 0x00, 0x80 };
            byte[] packlen = new byte[4];
            int i;
            byte[] conf_tag = new byte[61];   //长度当中包括文件名  
            for (i = 0; i < conf_tag.Length; i++)//清空 
            {
                conf_tag[i] = 0x00;
            }
            byte[] fontTable = Compute_FontData(pFontDatalist);      //压入字库数据   

            packlen = BitConverter.GetBytes(conf_tag.Length + fontTable.Length + 4);
            byte[] body = new byte[conf_tag.Length + fontTable.Length + 2];
            Array.Copy(conf_tag, body, conf_tag.Length);
            Array.Copy(fontTable, 0, body, conf_tag.Length, fontTable.Length);

            body[body.Length - 2] = 0;
            body[body.Length - 1] = 0;

            byte[] crcBytes = BitConverter.GetBytes((ushort)crc16(body));
            byte[] FileData = new byte[first.Length + packlen.Length + body.Length + crcBytes.Length];
            Array.Copy(first, FileData, first.Length);
            Array.Copy(packlen, 0, FileData, first.Length, packlen.Length);
            Array.Copy(body, 0, FileData, first.Length + packlen.Length, body.Length);
            Array.Copy(crcBytes, 0, FileData, first.Length + packlen.Length + body.Length, crcBytes.Length);
            return FileData;
        }

        /// <summary>
        /// Same framing without the font table, but the zero area is 62 bytes, so the body is 63
        /// plus the table. One firmware entry gives a body of 84, a length of 86 and a 92-byte
        /// result.
        /// </summary>
        public static byte[] SaveConf_FirmWare(List<FirmWare> pFirmWarelist)
        {
            byte[] first = { 0x00, 0x80 };
            byte[] packlen = new byte[4];
            int i;
            byte[] conf_tag = new byte[62];   //长度当中包括文件名  
            for (i = 0; i < conf_tag.Length; i++)//清空 
            {
                conf_tag[i] = 0x00;
            }


            byte[] FirmWareData = Compute_FirmWareData(pFirmWarelist);//压入重定向和固件升级文件信息  
            packlen = BitConverter.GetBytes(conf_tag.Length + FirmWareData.Length + 3);
            byte[] body = new byte[conf_tag.Length + FirmWareData.Length + 1];
            Array.Copy(conf_tag, body, conf_tag.Length);
            Array.Copy(FirmWareData, 0, body, conf_tag.Length, FirmWareData.Length);
            body[body.Length - 1] = 0;
            byte[] crcBytes = BitConverter.GetBytes((ushort)crc16(body));
            byte[] FileData = new byte[first.Length + packlen.Length + body.Length + crcBytes.Length];
            Array.Copy(first, FileData, first.Length);
            Array.Copy(packlen, 0, FileData, first.Length, packlen.Length);
            Array.Copy(body, 0, FileData, first.Length + packlen.Length, body.Length);
            Array.Copy(crcBytes, 0, FileData, first.Length + packlen.Length + body.Length, crcBytes.Length);
            return FileData;
        }


        /// <summary>
        /// Output is a one-byte record count followed by each struct's marshalled bytes, so two
        /// fonts give 1 + 2 × 30 = 61 bytes. Only the low eight bits of the count are stored. The
        /// list must not be empty: its first element sizes the buffer, and indexing an empty list
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static byte[] Compute_FontData(List<FontData> pFontDatalist)
        {
            Int32 size = 1 + pFontDatalist.Count * Marshal.SizeOf(pFontDatalist[0]);
            byte[] buffer = new byte[size];
            buffer[0] = (byte)pFontDatalist.Count;
            int Position = 1;
            for (int i = 0; i < pFontDatalist.Count; i++)
            {
                Array.Copy(StructToBytes(pFontDatalist[i]), 0, buffer, Position, Marshal.SizeOf(pFontDatalist[i]));
                Position += Marshal.SizeOf(pFontDatalist[i]);
            }
            return buffer;
        }
        /// <summary>
        /// Same count-then-records layout as Compute_FontData, with 20-byte records; one entry
        /// gives 21 bytes.
        /// </summary>
        public static byte[] Compute_FirmWareData(List<FirmWare> pFirmWarelist)
        {
            // An empty list throws here for the same reason as in Compute_FontData.
            Int32 size = 1 + pFirmWarelist.Count * Marshal.SizeOf(pFirmWarelist[0]);
            byte[] buffer = new byte[size];
            buffer[0] = (byte)pFirmWarelist.Count;
            int Position = 1;
            for (int i = 0; i < pFirmWarelist.Count; i++)
            {
                Array.Copy(StructToBytes(pFirmWarelist[i]), 0, buffer, Position, Marshal.SizeOf(pFirmWarelist[i]));
                Position += Marshal.SizeOf(pFirmWarelist[i]);
            }
            return buffer;
        }
        /// <summary>
        /// Marshals the boxed struct through a temporary unmanaged block of Marshal.SizeOf bytes,
        /// so fixed arrays take their SizeConst lengths and Pack = 1 leaves no padding. The block
        /// is freed after the copy.
        /// </summary>
        public static byte[] StructToBytes(Object structObj)
        {

            int size = Marshal.SizeOf(structObj);
            //Create a byte array of that size.
            byte[] bytes = new byte[size];
            //Allocate unmanaged memory of that size.
            IntPtr ptr = Marshal.AllocHGlobal(size);
            //This copies the data from the structure to Pointer, so it is in a native form.
            Marshal.StructureToPtr(structObj, ptr, false);
            //Probably self explanatory,  this copies data from an unmanaged pointer to a .Net array       
            Marshal.Copy(ptr, bytes, 0, size);
            //This frees the data from the pointer.
            Marshal.FreeHGlobal(ptr);
            return bytes;
        }
          
        //crc校验 
        private static int crc16(byte[] data)
        {
            // Bitwise reflected CRC-16 with polynomial 0xA001, start value 0 and no final XOR, the
            // CRC-16/ARC parameters. The result always fits in 16 bits, so the ushort casts keep
            // every bit. A single byte 0x01 gives 0xC0C1, and an empty array gives 0.
            int len = data.Length;
            int crc = 0x00;
            byte tmp;

            if (data == null)
                return 0;

            for (int i = 0; i < len; ++i)
            {
                tmp = data[i];
                crc = crc ^ tmp;
                for (int j = 0; j < 8; ++j)
                {
                    if ((crc & 0x01) == 1)
                    {
                        crc = crc >> 1;
                        crc = crc ^ 0xa001;
                    }
                    else
                        crc = crc >> 1;
                }
            }
            return crc;
        } 
        /// <summary>
        /// Each record is the 11-byte ZK_FontData header, the font data and a 2-byte CRC over
        /// header and data, hence 13 extra bytes per font. A 100-byte font yields 113 bytes with
        /// its CRC at offsets 111–112, and an empty list returns an empty array.
        /// </summary>
        public static byte[] SaveFont(List<ZK_font> pFontDataFile) 
        {
            int total=0,pos=0;

            for (int i = 0; i < pFontDataFile.Count; i++)
            {
                total += pFontDataFile[i].pFontData.Length + 13;
            }
            byte[] buffer = new byte[total];

            for (int i = 0; i < pFontDataFile.Count; i++)
            {
                byte[] buf = new byte[pFontDataFile[i].pFontData.Length + 11];
                // Copies only the first 11 marshalled bytes, which is the whole packed header.
                Array.Copy(StructToBytes(pFontDataFile[i].pZK_FontData), buf, 11);
                Array.Copy(pFontDataFile[i].pFontData, 0, buf, 11, pFontDataFile[i].pFontData.Length);
                byte[] crc_buf = BitConverter.GetBytes((ushort)crc16(buf));

                Array.Copy(buf, 0, buffer, pos, buf.Length);
                pos += buf.Length;
                Array.Copy(crc_buf, 0, buffer, pos, crc_buf.Length);
                pos += 2;
            }
            return buffer;
        }
        /// <summary>
        /// Joins the buffers in list order with no length or separator bytes, so the output alone
        /// does not show where one ends; an empty list gives an empty array.
        /// </summary>
        public static byte[] SaveFirmWare(List<byte[]> pFirmWareFile)
        {
            int total = 0,pos=0;

            for (int i = 0; i < pFirmWareFile.Count; i++)
            {
                total += pFirmWareFile[i].Length;
            }
            byte[] buffer = new byte[total];

            for (int i = 0; i < pFirmWareFile.Count; i++)
            {

                Array.Copy(pFirmWareFile[i], 0, buffer, pos, pFirmWareFile[i].Length);
                pos += pFirmWareFile[i].Length;
            }
            return buffer;
        }
        /// <summary>
        /// Removes everything inside path but leaves path itself. Read-only files are reset before
        /// deletion, and subfolders are emptied by recursion first, because Directory.Delete
        /// without the recursive flag removes only empty directories.
        /// </summary>
        public static void DeleteFolder(string path)
        {
            DirectoryInfo info = new DirectoryInfo(path);
            info.Attributes = FileAttributes.Normal & FileAttributes.Directory;

            File.SetAttributes(path, FileAttributes.Normal);

            foreach (var entry in Directory.GetFileSystemEntries(path))
            {

                if (File.Exists(entry))
                {
                    FileInfo fi = new FileInfo(entry);
                    // Finds the flag in the enum's string form, such as "ReadOnly, Archive".
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(entry);

                }
                else
                {
                    DirectoryInfo dir = new DirectoryInfo(entry);
                    // Empty subfolders skip the recursion and are deleted directly.
                    if (dir.GetFileSystemInfos().Length != 0)
                    {
                        DeleteFolder(dir.FullName);
                    }
                    Directory.Delete(entry);

                }
            }

        }
      

        
    }
}
