/*
 * Holds the program's shared static state and bridges the saved screen program to a native module.
 * OnInitXml gives that module seven delegates, which it calls back to open and close device
 * connections, send raw buffers, start send jobs and ask for screen sizes. Each callback that
 * takes a screen ordinal reloads read.xml and the program file it names through GetScreenNode, so
 * it acts on what is saved on disk. Connection handles travel as plain ints: CreateClient_TW
 * returns one, and the send callbacks and CloseClient_TW cast it back to UInt32 for the Led5k
 * calls. Other readers turn Area.xml and ScreenTYPE.xml into option lists, and the XML helpers
 * supply defaults for missing values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Linq;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Concurrent;
using GNU.Gettext;
using YBLedAsynColorCard.Language;
using OBMEVAN.info.mode;
using OBMEVAN.info.xml;

namespace OBMEVAN
{
    /// <summary>
    /// Mixes static members used across the application with one instance field, nList, so
    /// ReadAreaLists needs an instance while every other member is called on the type.
    /// </summary>
    public class GobalData
    {
        public static GettextResourceManager allcatalog = new GettextResourceManager();
        /// <summary>
        /// Passed as an int to ZK_RefreshLanguage in OnInitXml, so the enum's numeric values are
        /// what the native side receives.
        /// </summary>
        public static LanguageTypeEnum languageTypeEnum = LanguageTypeEnum.Auto;
        /// <summary>
        /// Laid out sequentially to match the Win32 COPYDATASTRUCT sent with WM_COPYDATA: dwData
        /// carries a caller value, cbData the byte count and lpData a pointer to those bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
        /// <summary>
        /// Filled by nScreen() from the groups of ScreenTYPE.xml. Hmax, Wmax and the WH
        /// arrays are indexed by a screen's DeviceType, so entry i in each belongs to device type
        /// i.
        /// </summary>
        public struct n_nScreen
        {
            public string[] Controller;
            public string[] ConnectMode;
            public string[] Baudrate;
            public string[] ScreenColor;
            /// <summary>
            /// Filled with int.Parse, so a non-numeric entry in the Hmax section makes nScreen
            /// throw before it returns anything.
            /// </summary>
            public int[] Hmax;
            public int[] Hmin;
            /// <summary>
            /// After nScreen returns, this refers to the same array as the last WH_list entry, the
            /// one read from WH3.
            /// </summary>
            public int[] WH;
            /// <summary>
            /// Holds the arrays read from WH1, WH2 and WH3, at indexes 0, 1 and 2.
            /// </summary>
            public List<int[]> WH_list;
            public string[] DataPolarity;
            public string[] OEPolarity;
            public string[] Pixels;
            public string[] ScanFrequency;
            public string[] RowOrder;
            public string[] DataFlow;
            public string[] Line;
            public string[] GPRSStyle;
            public string[] Str;
            public string[] Connect;
            public int[] Wmax;
            public int[] Wmin;
        }
        /// <summary>
        /// Filled by ReadAreaLists() in a fixed order: index 0 is areaDisplayMode, then single line, new
        /// line, speed, run mode, sound mode, sound person, sound speed, sound volume, and index 9
        /// areatimes. Calling ReadAreaLists() again appends a second set after the first.
        /// </summary>
        public List<List<string>> nList = new List<List<string>>();
        /// <summary>
        /// Base of the Win32 private message range; WM_SENDSTATUS_XSer is 100 above it, which is
        /// 0x0464.
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int WM_COPYDATA = 0x004A;
        public const int WM_SENDSTATUS_XSer = WM_USER + 100;
        /// <summary>
        /// CloseClient_TW reads ScreenBuffer.Items at this index to decide whether to destroy a
        /// handle.
        /// </summary>
        public static int index_screen = 0;
        public static string index_screen_name = "";
        public static Screen ScreenBuffer = new Screen();
        public static bool Pwd = true;
        public static string CurrentLanguage = "en";
        /// <summary>
        /// Ends with a backslash, so SendInfo_TW can append a screen's scan_path to it directly.
        /// </summary>
        public static string ProjectPath = Application.StartupPath + "\\ScreenPrograms\\";
        /// <summary>
        /// Stays null until OnInitXml loads Type.xml; Get_DeviceFromDeviceIndex returns null while
        /// it is null.
        /// </summary>
        public static XmlDocument g_device_list_xml = null;
        public static Helper xmlhelper = new Helper();
        /// <summary>
        /// Same path as the initial value of Hand.SaveSFile.
        /// </summary>
        public static string StartUpXmlPath = Application.StartupPath + @"\settings\Backups.xml";
        /// <summary>
        /// Holding each delegate in a static field keeps it alive for the garbage collector while
        /// the native module still holds the function pointer registered in OnInitXml.
        /// </summary>
        public static XSer_ZK.TCreateClient_TW g_CreateClient_TW = new XSer_ZK.TCreateClient_TW(stdcall_CreateClient_TW);
        public static XSer_ZK.TCloseClient_TW g_CloseClient_TW = new XSer_ZK.TCloseClient_TW(stdcall_CloseClient_TW);
        public static XSer_ZK.TSendXSerPassThrough g_SendXSerPassThrough = new XSer_ZK.TSendXSerPassThrough(stdcall_SendXSerPassThrough);

        public static XSer_ZK.TSendData_TW g_SendData_TW = new XSer_ZK.TSendData_TW(stdcall_SendData_TW);
        public static XSer_ZK.TSendDataAndRev_TW g_SendDataAndRev_TW = new XSer_ZK.TSendDataAndRev_TW(stdcall_SendDataAndRev_TW);
        public static XSer_ZK.TSendInfo_TW g_SendInfo_TW = new XSer_ZK.TSendInfo_TW(stdcall_SendInfo_TW);
        public static XSer_ZK.TGetScreenInfo_TW g_GetScreenInfo_TW = new XSer_ZK.TGetScreenInfo_TW(stdcall_GetScreenInfo_TW);

        #region 读取xml数据
        /// <summary>
        /// Each section is read the same way: select /group/&lt;name&gt; and copy the InnerText of
        /// every child, in document order, into a new list. A missing section makes
        /// SelectSingleNode return null, the loop condition then throws NullReferenceException, and
        /// nList keeps only the lists added before that section.
        /// </summary>
        public void ReadAreaLists()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + "\\settings\\Area.xml"); //把xml文件当做一个数据类加载进内存
            XmlNode firstNode = xmlDoc.SelectSingleNode("/group/areaDisplayMode");
            List<string> n_List = new List<string>();
            for (int i = 0; i < firstNode.ChildNodes.Count; i++)
            {
                n_List.Add(firstNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List);


            XmlNode twoNode = xmlDoc.SelectSingleNode("/group/areaSingleLine");
            List<string> n_List_two = new List<string>();
            for (int i = 0; i < twoNode.ChildNodes.Count; i++)
            {
                n_List_two.Add(twoNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_two);

            XmlNode threeNode = xmlDoc.SelectSingleNode("/group/areaNewLine");
            List<string> n_List_three = new List<string>();
            for (int i = 0; i < threeNode.ChildNodes.Count; i++)
            {
                n_List_three.Add(threeNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_three);

            XmlNode fourNode = xmlDoc.SelectSingleNode("/group/areaSpeed");
            List<string> n_List_four = new List<string>();
            for (int i = 0; i < fourNode.ChildNodes.Count; i++)
            {
                n_List_four.Add(fourNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_four);

            XmlNode fiveNode = xmlDoc.SelectSingleNode("/group/areaRunMode");
            List<string> n_List_five = new List<string>();
            for (int i = 0; i < fiveNode.ChildNodes.Count; i++)
            {
                n_List_five.Add(fiveNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_five);


            XmlNode sixNode = xmlDoc.SelectSingleNode("/group/areaSoundMode");
            List<string> n_List_six = new List<string>();
            for (int i = 0; i < sixNode.ChildNodes.Count; i++)
            {
                n_List_six.Add(sixNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_six);


            XmlNode sevenNode = xmlDoc.SelectSingleNode("/group/areaSoundPerson");
            List<string> n_List_seven = new List<string>();
            for (int i = 0; i < sevenNode.ChildNodes.Count; i++)
            {
                n_List_seven.Add(sevenNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_seven);

            XmlNode eightNode = xmlDoc.SelectSingleNode("/group/areaSoundSpeed");
            List<string> n_List_eight = new List<string>();
            for (int i = 0; i < eightNode.ChildNodes.Count; i++)
            {
                n_List_eight.Add(eightNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_eight);

            XmlNode nineNode = xmlDoc.SelectSingleNode("/group/areaSoundVolume");
            List<string> n_List_nine = new List<string>();
            for (int i = 0; i < nineNode.ChildNodes.Count; i++)
            {
                n_List_nine.Add(nineNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_nine);

            //时间类
            XmlNode tenNode = xmlDoc.SelectSingleNode("/group/areatimes");
            List<string> n_List_ten = new List<string>();
            for (int i = 0; i < tenNode.ChildNodes.Count; i++)
            {
                n_List_ten.Add(tenNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nList.Add(n_List_ten);

        }

        /// <summary>
        /// 从xml配置文件得到项数数据
        /// </summary>
        public static n_nScreen nScreen()
        {
            // Every section must exist under /group, or the read right after SelectSingleNode
            // throws. Text sections pass through allcatalog.GetString for the current language,
            // while Hmax, Hmin, WH1 to WH3, Wmax and Wmin are parsed with int.Parse and are not
            // translated.
            n_nScreen nS = new n_nScreen();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + "\\settings\\ScreenTYPE.xml"); //把xml文件当做一个数据类加载进内存
            XmlNode deviceTypeNode = xmlDoc.SelectSingleNode("/group/DeviceType");
            nS.Controller = new string[deviceTypeNode.ChildNodes.Count];
            for (int i = 0; i < deviceTypeNode.ChildNodes.Count; i++)
            {
                nS.Controller[i] = allcatalog.GetString(deviceTypeNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            // The XPath spells ConnnectMode with three n's, so it only finds an element spelled
            // the same way in ScreenTYPE.xml; the same holds for Connnect below.
            XmlNode connectModeNode = xmlDoc.SelectSingleNode("/group/ConnnectMode");
            nS.ConnectMode = new string[connectModeNode.ChildNodes.Count];
            for (int i = 0; i < connectModeNode.ChildNodes.Count; i++)
            {
                nS.ConnectMode[i] = allcatalog.GetString(connectModeNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode baudNode = xmlDoc.SelectSingleNode("/group/Band");
            nS.Baudrate = new string[baudNode.ChildNodes.Count];
            for (int i = 0; i < baudNode.ChildNodes.Count; i++)
            {
                nS.Baudrate[i] = allcatalog.GetString(baudNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode ColorNode = xmlDoc.SelectSingleNode("/group/Color");
            nS.ScreenColor = new string[ColorNode.ChildNodes.Count];
            for (int i = 0; i < ColorNode.ChildNodes.Count; i++)
            {
                nS.ScreenColor[i] = allcatalog.GetString(ColorNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode HmaxNode = xmlDoc.SelectSingleNode("/group/Hmax");
            nS.Hmax = new int[HmaxNode.ChildNodes.Count];
            for (int i = 0; i < HmaxNode.ChildNodes.Count; i++)
            {
                nS.Hmax[i] = int.Parse(HmaxNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode HminNode = xmlDoc.SelectSingleNode("/group/Hmin");
            nS.Hmin = new int[HminNode.ChildNodes.Count];
            for (int i = 0; i < HminNode.ChildNodes.Count; i++)
            {
                nS.Hmin[i] = int.Parse(HminNode.ChildNodes.Item(i).InnerText); //获取子节点
            }

            //宽度列表
            nS.WH_list=new List<int[]>();

            // nS.WH gets a new array before each of WH1, WH2 and WH3 is read, so WH_list holds
            // three distinct arrays; filling one shared array would leave all three entries
            // showing the WH3 values.
            XmlNode WH1Node = xmlDoc.SelectSingleNode("/group/WH1");
            nS.WH = new int[WH1Node.ChildNodes.Count];
            for (int i = 0; i < WH1Node.ChildNodes.Count; i++)
            {
                nS.WH[i] = int.Parse(WH1Node.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nS.WH_list.Add(nS.WH);

            XmlNode WH2Node = xmlDoc.SelectSingleNode("/group/WH2");
            nS.WH = new int[WH2Node.ChildNodes.Count];
            for (int i = 0; i < WH2Node.ChildNodes.Count; i++)
            {
                nS.WH[i] = int.Parse(WH2Node.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nS.WH_list.Add(nS.WH);

            XmlNode WH3Node = xmlDoc.SelectSingleNode("/group/WH3");
            nS.WH = new int[WH3Node.ChildNodes.Count];
            for (int i = 0; i < WH3Node.ChildNodes.Count; i++)
            {
                nS.WH[i] = int.Parse(WH3Node.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nS.WH_list.Add(nS.WH);

            XmlNode dataPolarityNode = xmlDoc.SelectSingleNode("/group/DA");
            nS.DataPolarity = new string[dataPolarityNode.ChildNodes.Count];
            for (int i = 0; i < dataPolarityNode.ChildNodes.Count; i++)
            {
                nS.DataPolarity[i] = allcatalog.GetString(dataPolarityNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode OENode = xmlDoc.SelectSingleNode("/group/OE");
            nS.OEPolarity = new string[OENode.ChildNodes.Count];
            for (int i = 0; i < OENode.ChildNodes.Count; i++)
            {
                nS.OEPolarity[i] = allcatalog.GetString(OENode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode PixelsNode = xmlDoc.SelectSingleNode("/group/Pixels");
            nS.Pixels = new string[PixelsNode.ChildNodes.Count];
            for (int i = 0; i < PixelsNode.ChildNodes.Count; i++)
            {
                nS.Pixels[i] = allcatalog.GetString(PixelsNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode ScanNode = xmlDoc.SelectSingleNode("/group/Scan");
            nS.ScanFrequency = new string[ScanNode.ChildNodes.Count];
            for (int i = 0; i < ScanNode.ChildNodes.Count; i++)
            {
                nS.ScanFrequency[i] = allcatalog.GetString(ScanNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode RowNode = xmlDoc.SelectSingleNode("/group/Row");
            nS.RowOrder = new string[RowNode.ChildNodes.Count];
            for (int i = 0; i < RowNode.ChildNodes.Count; i++)
            {
                nS.RowOrder[i] = allcatalog.GetString(RowNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode dataFlowNode = xmlDoc.SelectSingleNode("/group/Dataflow");
            nS.DataFlow = new string[dataFlowNode.ChildNodes.Count];
            for (int i = 0; i < dataFlowNode.ChildNodes.Count; i++)
            {
                nS.DataFlow[i] = allcatalog.GetString(dataFlowNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode LineNode = xmlDoc.SelectSingleNode("/group/Line");
            nS.Line = new string[LineNode.ChildNodes.Count];
            for (int i = 0; i < LineNode.ChildNodes.Count; i++)
            {
                nS.Line[i] = allcatalog.GetString(LineNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode GPRSNode = xmlDoc.SelectSingleNode("/group/GPRS");
            nS.GPRSStyle = new string[GPRSNode.ChildNodes.Count];
            for (int i = 0; i < GPRSNode.ChildNodes.Count; i++)
            {
                nS.GPRSStyle[i] = allcatalog.GetString(GPRSNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode StrNode = xmlDoc.SelectSingleNode("/group/Str");
            nS.Str = new string[StrNode.ChildNodes.Count];
            for (int i = 0; i < StrNode.ChildNodes.Count; i++)
            {
                nS.Str[i] = allcatalog.GetString(StrNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode connectNode = xmlDoc.SelectSingleNode("/group/Connnect");
            nS.Connect = new string[connectNode.ChildNodes.Count];
            for (int i = 0; i < connectNode.ChildNodes.Count; i++)
            {
                nS.Connect[i] = allcatalog.GetString(connectNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode WmaxNode = xmlDoc.SelectSingleNode("/group/Wmax");
            nS.Wmax = new int[WmaxNode.ChildNodes.Count];
            for (int i = 0; i < WmaxNode.ChildNodes.Count; i++)
            {
                nS.Wmax[i] = int.Parse(WmaxNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            XmlNode WminNode = xmlDoc.SelectSingleNode("/group/Wmin");
            nS.Wmin = new int[WminNode.ChildNodes.Count];
            for (int i = 0; i < WminNode.ChildNodes.Count; i++)
            {
                nS.Wmin[i] = int.Parse(WminNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            // n_nScreen is a struct, so the caller receives a copy of its fields, but the arrays
            // inside are the same objects built here.
            return nS;
        }

        /// <summary>
        /// Finds the screen program path in the Body of read.xml and loads that file through
        /// GroupNodeHelper. If the file is missing, it falls back to ScreenPrograms\Screen.xml and
        /// writes that path back into read.xml, so the next call reads the fallback directly.
        /// </summary>
        public static ObservableCollection<AbstractTreeNode> ReadXml()
        {
            
            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.Load(Application.StartupPath + "\\settings\\read.xml");

            // When read.xml has no /Screenfile/Body, SelectSingleNode returns null and reading
            // InnerText throws.
            string FilePath = xmlDoc.SelectSingleNode("/Screenfile/Body").InnerText;

            ObservableCollection<AbstractTreeNode> obsCollection;
            GroupNodeHelper gHelper = new GroupNodeHelper();


            string DefaultFileName = Application.StartupPath + "\\ScreenPrograms\\Screen.xml";

            // Whichever branch runs, Hand.SaveSFile ends up holding the path of the file that was
            // actually read.
            if (File.Exists(FilePath))
            {
                obsCollection = gHelper.ReadFromFile(FilePath);
                Hand.SaveSFile = FilePath;
            }
            else
            {
                // Opening with append set to true creates Screen.xml when it is absent and keeps
                // an existing file's content. The writer is closed at once so that ReadFromFile
                // can open the file. The ScreenPrograms folder must already exist, or the
                // StreamWriter constructor throws DirectoryNotFoundException.
                using ( StreamWriter sw = new StreamWriter(DefaultFileName,true,Encoding.Unicode))
                {
                    sw.Close();
                    obsCollection = gHelper.ReadFromFile(DefaultFileName);
                    Hand.SaveSFile = DefaultFileName;

                    //************读写入****
                    XmlDocument readDoc = new XmlDocument();
                    readDoc.Load(Application.StartupPath + "\\settings\\read.xml");
                    //选择body并更新
                    XmlNode body = readDoc.SelectSingleNode("/Screenfile/Body");
                    body.InnerText = Hand.SaveSFile;
                    readDoc.Save(Application.StartupPath + "\\settings\\read.xml");
                }
            }
            return obsCollection;
        }


        /// <summary>
        /// Returns a new collection from Add.xml on each call. Unlike ReadXml it has no fallback
        /// file and does not change Hand.SaveSFile.
        /// </summary>
        public static ObservableCollection<AbstractTreeNode> AddXml()
        {
            return new GroupNodeHelper().ReadFromFile(Application.StartupPath + "\\settings\\Add.xml");
        }
        /// <summary>
        /// Re-reads read.xml and the screen program from disk on every call, so callbacks see what
        /// is saved, not an in-memory copy. Screens are the children of the first root node, in
        /// nScreenOrd order. Returns null when nScreenOrd is past the last screen. A negative
        /// value throws instead.
        /// </summary>
        public static ScreenNode GetScreenNode(int nScreenOrd)
        {
            // ToList copies the top-level nodes and only the first is used, so an empty collection
            // makes listNode[0] throw ArgumentOutOfRangeException.
            List<AbstractTreeNode> listNode = ReadXml().ToList();

            if (listNode[0].Children.Count <= nScreenOrd)
                return null;
            // The cast throws InvalidCastException if the child at that position is some other
            // AbstractTreeNode type.
            return (ScreenNode)listNode[0].Children[nScreenOrd];
        }
        /// <summary>
        /// Returns the connection handle as an int, or 0 when there is no screen at the ordinal or
        /// any step inside the try throws. LengthOfSend is set to 512 and nScan_Mode to 0xFF before
        /// any branch, so the caller gets those values on the failure paths too.
        /// </summary>
        public static int stdcall_CreateClient_TW(//创建连接
            int nScreenOrd,
            int nSendCmd,
            int MessageHdl,
            ref int LengthOfSend,
            ref int nResult,
            ref int nScan_Mode)
        {
            //获取屏幕信息
            ScreenNode node = GetScreenNode(nScreenOrd);

            LengthOfSend = 512;
            UInt32 hDev = 0;
            // This default stays unless the firmware version below parses and reaches the
            // threshold.
            nScan_Mode = 0xFF;

            if (node != null)
            {
                try
                {
                    ScreenType screeninfo = node.Obj;
                    // SendMode 1 (GPRS) and 4 (DTU) reuse a handle that Server holds for the
                    // screen's ID; every other mode opens a new TCP client. For GPRS/DTU when
                    // Server.running is false or ID_list is empty, hDev stays 0, and 0 is what the
                    // method returns.
                    if (screeninfo.SendMode != 1 /*GPRS*/ && screeninfo.SendMode != 4 /*DTU*/ ) 
                    {
                        // Client opens the connection and writes the new handle into hDev through
                        // the ref parameter.
                        Led5kTCP.Client(screeninfo, ref hDev);
                    }
                    else
                    {
                        if (Server.running && Server.ID_list.Count > 0)
                        {
                            if (screeninfo.SendMode == 1 /*GPRS*/ )
                            {
                                hDev = Server.ref_hand(screeninfo.GprsID);
                            }
                            if (screeninfo.SendMode == 4 /*DTU*/)
                            {
                                hDev = Server.ref_hand(screeninfo.DTUID);
                            }
                        }

                    }
                    //选择设置超时，单位为秒
                    Led5kSDK.SetTimeout(hDev, 2);

                 
                    // Buffers of 5, 9 and 20 bytes receive the firmware data. firmwareVersion is decoded with
                    // the system ANSI code page and must parse as an integer. Any parse failure
                    // lands in the catch, so the method returns 0 for that controller.
                    byte[] firmwareName = new byte[5];
                    for (int i = 0; i < firmwareName.Length; i++)
                    {
                        firmwareName[i] = (byte)0;
                    }
                    byte[] firmwareVersion = new byte[9];
                    for (int i = 0; i < firmwareVersion.Length; i++)
                    {
                        firmwareVersion[i] = (byte)0;
                    }
                    byte[] firmwareDate = new byte[20];
                    for (int i = 0; i < firmwareDate.Length; i++)
                    {
                        firmwareDate[i] = (byte)0;
                    }                
                    // Fills the three buffers in place; only firmwareVersion is read afterwards.
                    Led5kTCP.CheckCurrentFirmware(hDev, firmwareName, firmwareVersion, firmwareDate);
                    //根据控制器版本号设置JSB扫描方式
                    if (Int32.Parse(Encoding.Default.GetString(firmwareVersion)) >= 18041700/*JG5B*/ )
                    {
                        nScan_Mode = 0xFE;
                    }
                    else nScan_Mode = 0xFF;//默认为JSB（OE下降沿移出）
              
                }
                catch (Exception)
                {
                    // The caller gets 0 and cannot close a handle that Led5kTCP.Client opened.
                    if (node.Obj.SendMode != 1 && node.Obj.SendMode != 4)
                        Led5kTCP.Destroy(hDev);
                    return 0;
                }
            }
            else
            {
                return 0;
            }
            // Casting a UInt32 above int.MaxValue gives a negative int; the send callbacks cast it
            // back to UInt32 in unchecked code and recover the same bits.
            return (int)hDev;
        }
        /// <summary>
        /// Returns 0 after destroying a TCP handle and 1 when nothing was destroyed: either there
        /// is no screen at nScreenOrd, or the screen checked has SendMode 1 or 4, whose handles
        /// come from Server in CreateClient_TW.
        /// </summary>
        public static int stdcall_CloseClient_TW(//关闭连接
            int nScreenOrd,
            int dwhand,
            int MessageHdl)
        {
            //获取屏幕信息
            ScreenNode node = GetScreenNode(nScreenOrd);
            if (node != null)
            {
                // The mode check uses the ScreenBuffer entry at index_screen, not node; node only
                // decides whether a screen exists at nScreenOrd.
                ScreenType screeninfo = ScreenBuffer.Items[index_screen];
                if (screeninfo.SendMode != 1 /*GPRS*/ && screeninfo.SendMode != 4 /*DTU*/ )
                {
                    Led5kTCP.Destroy((UInt32)dwhand);
                    return 0;
                }
                else return 1;
            }
            else return 1;
        }
        public static int stdcall_SendXSerPassThrough(//发送数据到XSer串口
            int dwhand,
            IntPtr pSendData,
            int nSendLen,
            IntPtr pReadData,
            ref int nReadLen,
            int MessageHdl)
        {
            return 1;
        }
        /// <summary>
        /// Splits the command into its high and low bytes, copies nSendLen bytes out of native
        /// memory and sends them in one call. For example, nSendCmd 0x1234 gives byte1 0x12 and
        /// byte0 0x34, and any bits above the low 16 are dropped. Returns 0 when SendBuff returns
        /// 0, and 1 otherwise.
        /// </summary>
        public static int stdcall_SendData_TW(//吞吐模式，一次通讯，发送任意不定长度数据
            int dwhand,
            int nSendCmd,
            IntPtr pSendData,
            int nSendLen,
            int MessageHdl,
            ref int nResult)
        {
            // Set to 11 on every call, before anything is sent.
            nResult = 11;
            byte byte1 = (byte)((nSendCmd >> 8) & 0xFF);
            byte byte0 = (byte)(nSendCmd & 0xFF);
            byte[] data = new byte[nSendLen];
            // pSendData must point to at least nSendLen readable bytes, and a negative nSendLen
            // makes the array allocation throw before this copy.
            Marshal.Copy(pSendData, data, 0, nSendLen);
            // The length goes out as UInt16, so only lengths up to 65535 keep their value.
            int ret = Led5kSDK.SendBuff((UInt32)dwhand, byte1, byte0, data, (UInt16)nSendLen);
            if (ret == 0)
                return 0;
            return 1;
        }
        /// <summary>
        /// Sends the same way as SendData_TW, then receives a reply into a 4096-byte managed
        /// buffer. Only on success, when the call returns 0, does it copy n bytes to pReadData and
        /// report n in nReadLen; on failure it returns 1 and leaves both untouched.
        /// </summary>
        public static int stdcall_SendDataAndRev_TW(//吞吐模式，一次通讯，发送任意不定长度数据
            int dwhand,
            int nSendCmd,
            IntPtr pSendData,
            int nSendLen,
            IntPtr pReadData,
            ref int nReadLen,
            int MessageHdl,
            ref int nResult)
        {
            nResult = 11;
            byte byte1 = (byte)((nSendCmd >> 8) & 0xFF);
            byte byte0 = (byte)(nSendCmd & 0xFF);

            byte[] data = new byte[nSendLen];
            Marshal.Copy(pSendData, data, 0, nSendLen);

            byte[] readData = new byte[4096];
            short n = 0;

            int ret = Led5kSDK.SendAndRecvBuff((UInt32)dwhand, byte1, byte0, data, (UInt16)nSendLen, readData, ref n);
            if (ret == 0)
            {
                // pReadData needs room for n bytes, and an n larger than readData's 4096 bytes
                // makes Marshal.Copy throw.
                Marshal.Copy(readData, 0, pReadData, n);
                nReadLen = n;
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Packs the ordinal, command, screen name, scan path and file name into an
        /// XSer_ThreadObject, then runs XSer_ZK.ZK_SendInfo on a new thread and returns without
        /// waiting for it. An unknown ordinal does nothing, and any exception while setting up the
        /// thread is swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void stdcall_SendInfo_TW(//发送多条信息，发送相应消息
            int MessageHdl,
            int SelfHdl,
            int nScreenOrd,
            int nSendCmd,
            IntPtr pFile,
            int nFileLen)
        {
            ScreenNode node = GetScreenNode(nScreenOrd);
            if (node != null)
            {
                try
                {
                    ScreenType screeninfo = node.Obj;
                    XSer_ZK.XSer_ThreadObject threadObject = new XSer_ZK.XSer_ThreadObject();
                    threadObject.MessageHdl = MessageHdl;
                    threadObject.SelfHdl = SelfHdl;
                    threadObject.nScreenOrd = nScreenOrd;
                    threadObject.nXSerSendCmd = nSendCmd;
                    // scan_path is taken as relative to ProjectPath.
                    string sendpath = ProjectPath + screeninfo.scan_path;
                    threadObject.ScreenName = screeninfo.ScreenName;
                    threadObject.ScanPath = sendpath;
                    // pFile is read as a null-terminated UTF-16 string, so the native side must
                    // pass wide characters.
                    threadObject.File = Marshal.PtrToStringUni(pFile);
                    // workdata only holds references to the node, the window handle and the
                    // thread; the thread itself receives threadObject.
                    ScreenSendInfo workdata = new ScreenSendInfo();
                    workdata.ScreenInfo=node ;
                    workdata.Hwnd = new IntPtr(MessageHdl);
                    workdata.SendThread = new Thread(new ParameterizedThreadStart(XSer_ZK.ZK_SendInfo));
                    workdata.SendThread.Priority = ThreadPriority.Normal;
                    workdata.SendThread.Start(threadObject);
                }
                catch (Exception)
                {
                }

            }
        }
       

        /// <summary>
        /// Reports the screen's width and height, its Color as ModuleType, and the widest screen
        /// the controller can drive at this height. ScreenTYPE.xml is read again on every call, and
        /// Hmax, Wmax and WH are indexed by DeviceType, so each must have an entry at that index.
        /// </summary>
        public static void stdcall_GetScreenInfo_TW(//获取屏幕信息
            int nScreenOrd,
            ref int nScreenWidth,
            ref int nScreenHeight,
            ref int nMaxWidth,
            ref int nMaxHeight,
            ref int ModuleType,
            ref int nDataType)
        {
            ScreenNode node = GetScreenNode(nScreenOrd);
            ScreenType screeninfo = node.Obj;
            ModuleType = screeninfo.Color;
            nScreenWidth = screeninfo.w;
            nScreenHeight = screeninfo.h;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + "\\settings\\ScreenTYPE.xml"); //把xml文件当做一个数据类加载进内存
            // Reads a single /group/WH section, separate from the WH1 to WH3 sections that nScreen
            // reads.
            XmlNode whNode = xmlDoc.SelectSingleNode("/group/WH");
            XmlNode hmaxNode = xmlDoc.SelectSingleNode("/group/Hmax");
            int[] Hmax = new int[hmaxNode.ChildNodes.Count];
            for (int i = 0; i < hmaxNode.ChildNodes.Count; i++)
            {
                Hmax[i] = int.Parse(hmaxNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            int[] WH = new int[whNode.ChildNodes.Count];
            for (int i = 0; i < whNode.ChildNodes.Count; i++)
            {
                WH[i] = int.Parse(whNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            nMaxHeight = Hmax[screeninfo.DeviceType];
            XmlNode wmaxNode = xmlDoc.SelectSingleNode("/group/Wmax");
            int[] Wmax = new int[wmaxNode.ChildNodes.Count];
            for (int i = 0; i < wmaxNode.ChildNodes.Count; i++)
            {
                Wmax[i] = int.Parse(wmaxNode.ChildNodes.Item(i).InnerText); //获取子节点
            }
            // Wmax is the starting value; the branches below replace it only when the width that
            // WH allows at this height is not larger.
            nMaxWidth = Wmax[screeninfo.DeviceType];
            // The result is min(Wmax, WH / divisor / height) in integer division, with divisor 1
            // for Color 0, 2 for Color 1 and 3 for any other colour. For example, with WH 65536,
            // height 32 and Wmax 4096, Color 0 gives 2048 and Color 1 gives 1024, both below 4096,
            // so those are returned.
            if (screeninfo.Color == 0)
            {
                // A screen height of 0 throws DivideByZeroException here, and the same applies in
                // the other two branches.
                if (WH[screeninfo.DeviceType] / nScreenHeight <= Wmax[screeninfo.DeviceType])
                {
                    //取左边屏幕宽度
                    nMaxWidth = WH[screeninfo.DeviceType] / nScreenHeight;
                }
            }
            else if (screeninfo.Color == 1)
            {
                if (WH[screeninfo.DeviceType] / 2 / nScreenHeight <= Wmax[screeninfo.DeviceType])
                {
                    //取左边屏幕宽度
                    nMaxWidth = WH[screeninfo.DeviceType] / 2 / nScreenHeight;
                }
            }
            else
            {
                if (WH[screeninfo.DeviceType] / 3 / nScreenHeight <= Wmax[screeninfo.DeviceType])
                {
                    //取左边屏幕宽度
                    nMaxWidth = WH[screeninfo.DeviceType] / 3 / nScreenHeight;
                }
            }
            nDataType = 0x00;
        }
        /// <summary>
        /// Reading also fills gaps: a missing attribute is added to the element with the default
        /// value, so saving the document later writes it out. A value that is present but empty or
        /// non-numeric makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public static int GetXMLAttributeValue(XmlElement xml_element, string szattribute, int ADefault = 0)
        {
            int result = ADefault;
            if (xml_element.HasAttribute(szattribute))
            {
                result = Convert.ToInt32(xml_element.Attributes[szattribute].Value);
            }
            else
            {
                xml_element.SetAttribute(szattribute, ADefault.ToString());
            }
            return result;
        }
        /// <summary>
        /// Convert.ToBoolean accepts only True or False, in any letter case. A missing attribute is
        /// written back in that form by bool.ToString.
        /// </summary>
        public static bool GetXMLAttributeValue(XmlElement xml_element, string szattribute, bool ADefault = false)
        {
            bool result = ADefault;
            if (xml_element.HasAttribute(szattribute))
            {
                result = Convert.ToBoolean(xml_element.Attributes[szattribute].Value);
            }
            else
            {
                xml_element.SetAttribute(szattribute, ADefault.ToString());
            }
            return result;
        }
        /// <summary>
        /// A present value wins over ADefault even when it is an empty string.
        /// </summary>
        public static string GetXMLAttributeValue(XmlElement xml_element, string szattribute, string ADefault = "")
        {
            string result = ADefault;
            if (xml_element.HasAttribute(szattribute))
            {
                result = xml_element.Attributes[szattribute].Value;
            }
            else
            {
                xml_element.SetAttribute(szattribute, ADefault);
            }
            return result;
        }
        /// <summary>
        /// Unlike the attribute helpers, this never writes the default back. sznodename is an XPath
        /// evaluated relative to xml_element, and the InnerText of the first match is used.
        /// </summary>
        public static string GetXMLNodeValue(XmlElement xml_element, string sznodename, string ADefault = "")
        {
            string result = ADefault;
            if (xml_element.SelectSingleNode(sznodename) != null)
            {
                result = xml_element.SelectSingleNode(sznodename).InnerText;
            }
            return result;
        }
        /// <summary>
        /// A missing node gives ADefault, while a node whose text is empty or non-numeric throws
        /// FormatException.
        /// </summary>
        public static int GetXMLNodeValue(XmlElement xml_element, string sznodename, int ADefault = 0)
        {
            int result = ADefault;
            if (xml_element.SelectSingleNode(sznodename) != null)
            {
                result=Convert.ToInt32( xml_element.SelectSingleNode(sznodename).InnerText);
            }
            return result;
        }

        /// <summary>
        /// Returns the child at ndevice_index under the node that XmlString.SO_group selects, or
        /// null when the document is null or that node is missing. The cast throws if that child is
        /// not an element, such as a comment.
        /// </summary>
        public static XmlElement Get_DeviceFromDeviceIndex(XmlDocument temp_device_list_xml, int ndevice_index)
        {
            if (temp_device_list_xml != null)
            {
                XmlNode temp_node = temp_device_list_xml.SelectSingleNode(XmlString.SO_group);


                if (temp_node != null)
                {
                    XmlNodeList device_list = temp_node.ChildNodes;
                    if (device_list != null)
                    {
                        if (device_list.Count < ndevice_index)
                        {
                            return null;
                        }
                        return (XmlElement)device_list[ndevice_index];
                    }
                    return null;
                }
                return null;

            }
            return null;

        }
        /// <summary>
        /// Only a Real colour screen (2) can give 0, and only when XSer_DisplayMode is not 0xFF;
        /// every other input, unknown colours included, gives 2. For example, (2, 0x00) gives 0,
        /// (2, 0xFF) gives 2, and (1, any mode) gives 2.
        /// </summary>
        public static int Get_XSer_ModuleType(int nScreenColor, int XSer_DisplayMode)
        {
            if (nScreenColor == 0 /*单色*/ )
            {
                return 2/*暗红*/ ;
            }
            else if (nScreenColor == 1 /*双色*/ )
            {
                return 2/*暗红*/ ;
            }
            else if (nScreenColor == 2 /*Real色*/ )
            {
                if (XSer_DisplayMode == 0xFF)
                {
                    return 2/*暗红*/ ;
                }
                else
                    return 0/*黑*/ ;
            }
            return 2/*暗红*/ ;

        }
        /// <summary>
        /// Registers the seven static delegates with the native module, then applies the language.
        /// Type.xml is loaded last into g_device_list_xml, which Get_DeviceFromDeviceIndex reads.
        /// If that load throws, the callbacks are already registered.
        /// </summary>
        public static void OnInitXml(IntPtr App)
        {
            // The application handle goes to the native side before the callbacks are registered.
            XSer_ZK.ZK_SyncApp(App);
            // The delegates are matched by position to ZK_InitResource's parameters, so swapping
            // two with identical signatures would still compile but route each call to the wrong
            // handler.
            XSer_ZK.ZK_InitResource(
           g_CreateClient_TW,
           g_CloseClient_TW,
           g_SendXSerPassThrough,
           g_SendData_TW,
           g_SendDataAndRev_TW,
           g_SendInfo_TW,
           g_GetScreenInfo_TW
           );
            XSer_ZK.ZK_RefreshLanguage((int)(GobalData.languageTypeEnum));
            g_device_list_xml = new XmlDocument();
            g_device_list_xml.Load(Application.StartupPath + "\\settings\\Type.xml");
        }
        #endregion
    }
}
