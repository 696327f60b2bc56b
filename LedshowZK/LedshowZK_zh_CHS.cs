/*
 * Supplies simplified Chinese translations for the program's English interface strings, using the
 * GNU gettext resource-set model. Each English text is a key in a Hashtable and its translation is
 * the value, so a lookup finds an entry only when the whole string matches exactly, with case
 * taken into account. ReadResources fills the table the first time it runs on an instance whose
 * table is not yet initialized. A lock keeps concurrent callers on the same instance from filling
 * it twice. PluralForms gives the gettext rule for choosing between two plural forms, and
 * GetMsgidPluralTable returns a table with no entries.
 */
using System;
using GNU.Gettext;
using System.Resources;
namespace LedshowZK
{
	/// <summary>
	/// The class declares no fields of its own. Table and TableInitialized are inherited from
	/// GettextResourceSet, and this class only decides what goes into them and which plural rule
	/// applies.
	/// </summary>
	public class LedshowZK_zh_CHS : GettextResourceSet
	{
		
		/// <summary>
		/// The constructor does no work. The translation table stays unfilled until ReadResources
		/// runs, so creating an instance is cheap.
		/// </summary>
		public LedshowZK_zh_CHS() {}
		
		/// <summary>
		/// Returns a gettext plural header with two forms, where the form index is the C-style
		/// expression n &gt; 1. For n = 0 or n = 1 the expression is false, which gives index 0.
		/// For n = 2 or more it is true, which gives index 1.
		/// </summary>
		public override string PluralForms {
			get { return "nplurals=2; plural=(n > 1);"; }
		}
		
		/// <summary>
		/// Fills the table once, using double-checked locking. The outer TableInitialized test lets
		/// calls after the fill return without taking the lock. The inner test is needed because a
		/// second thread may be waiting at the lock while the first one fills the table. Without
		/// the recheck it would run every Add again, and Hashtable.Add would throw
		/// ArgumentException on the first repeated key.
		/// </summary>
		protected override void ReadResources() {
			if (!TableInitialized) {
				// The lock is taken on this instance, so it serializes only callers that share the
				// same instance.
				lock (this) {
					if (!TableInitialized) {
						// An existing Table is reused rather than replaced, so any entries already
						// in it are kept. If one of them shares a key with an entry below, Add
						// throws.
						if (Table == null)
							Table = new System.Collections.Hashtable();
						// The local refers to the same Hashtable object as Table, so every Add
						// below writes straight into Table.
						System.Collections.Hashtable table = Table;
						// Every key in this block must be unique, because Hashtable.Add throws on
						// a repeated key. Values may repeat freely.
						table.Add ("File", "文件");
						table.Add ("New program file", "新建节目文件");
						table.Add ("Open program file", "打开节目文件");
						table.Add ("Program file save as", "节目文件另存为");
						table.Add ("Edit", "编辑");
						table.Add ("General program", "添加节目");
						table.Add ("Fonts zone", "添加字库区");
						table.Add ("Dynamic zone", "添加动态区");
						table.Add ("Delete zone", "删除区域");
						table.Add ("Setup", "设置");
						table.Add ("Set screen parameters", "设置屏参");
						table.Add ("Reset screen parameters", "重置屏参");
						table.Add ("Monitor devices", "侦听终端");
						table.Add ("Adjust Brightness", "调整亮度");
						table.Add ("Correct Time", "校时");
						table.Add ("Format", "格式化");
						table.Add ("Turn ON", "开机");
						table.Add ("Turn OFF", "关机");
						table.Add ("Timer for switch", "定时开关机");
						table.Add ("Firmware maintenance", "控制卡程序维护");
						table.Add ("Font configuration", "字库维护");
						table.Add ("Start LOGO configuration", "启动LOGO配置");
						table.Add ("Delete all dynamic zone", "删除所有动态区");
						table.Add ("Send mode", "发送模式");
						table.Add ("Language", "语言");
						table.Add ("Help", "帮助");
						table.Add ("New", "新建");
						table.Add ("Open", "打开");
						table.Add ("SaveAs", "另存");
						table.Add ("Program", "节目");
						table.Add ("Fonts", "字库");
						table.Add ("Dynamic", "动态");
						table.Add ("Dynamic-2", "动态2类");
						table.Add ("Delete", "删除");
						table.Add ("to left", "左侧");
						table.Add ("to right", "右侧");
						table.Add ("to up", "顶端");
						table.Add ("to down", "底端");
						table.Add ("Bright", "调亮");
						table.Add ("Times", "校时");
						table.Add ("SendF", "发送");
						table.Add ("SendD", "发送动态");
						table.Add ("Quit", "退出");
						table.Add ("Name", "名称");
						table.Add ("Width", "宽度");
						table.Add ("Height", "高度");
						table.Add ("Sing,multi-line", "单、多行");
						table.Add ("Single line display", "单行显示");
						table.Add ("Multiline display", "多行显示");
						table.Add ("Automatic NewLine", "换行方式");
						table.Add ("Manual line feed", "手动换行");
						table.Add ("Automatic line feed", "自动换行");
						table.Add ("Line spacing", "行间距");
						table.Add ("pixelx", "点");
						// Keys are compared case-sensitively, so "open" here is a separate entry
						// from "Open" above. Those two share a translation, while "delete" and
						// "Delete" map to different texts.
						table.Add ("open", "打开");
						table.Add ("text", "文本");
						table.Add ("up", "上移");
						table.Add ("down", "下移");
						table.Add ("delete", "移除");
						table.Add ("Display method", "显示特技");
						table.Add ("Static", "静止显示");
						table.Add ("Fast play out", "快速打出");
						table.Add ("Move left", "向左移动");
						table.Add ("Move right", "向右移动");
						table.Add ("Move upward", "向上移动");
						table.Add ("Move Downward", "向下移动");
						table.Add ("Run speed", "运行速度");
						// The "(0.5s)" suffix is part of the key, so the caller's string must
						// include it to match. "Hold time(0.5s)" further down differs only in
						// case, so it is a distinct key with the same translation.
						table.Add ("hold time(0.5s)", "停留时间(0.5s)");
						table.Add ("Run static", "运行状态");
						table.Add ("Time out(s)", "超时时间(s)");
						table.Add ("Automatic loop display", "自动循环显示");
						table.Add ("Finally page stay in finished", "完成后停留在最后一页");
						table.Add ("Overtime not updata delete", "超时未更新删除");
						table.Add ("Play voice", "播放语音");
						table.Add ("Voice type", "语音类型");
						table.Add ("Speed", "语速");
						table.Add ("Volume", "音量");
						table.Add ("Play mode", "播放模式");
						table.Add ("Play area information", "播放区域信息");
						table.Add ("Play the following", "播放下列信息");
						table.Add ("ProgramName", "节目名称");
						table.Add ("Order play", "顺序播放");
						// A one-letter key like this matches only when the whole looked-up string
						// is exactly that letter, not when the letter appears inside longer text.
						table.Add ("t", "次");
						table.Add ("Time play", "播放时间");
						table.Add ("s", "秒");
						table.Add ("Play aging", "播放时效");
						table.Add ("Play time", "播放时段");
						table.Add ("Play weekly", "播放属性");
						table.Add ("start", "开始");
						table.Add ("end", "结束");
						// The weekday keys are abbreviations while their values are full day
						// names, so a lookup must pass the abbreviation exactly as written here.
						table.Add ("Mon", "星期一");
						table.Add ("Tues", "星期二");
						table.Add ("Wed", "星期三");
						table.Add ("Thur", "星期四");
						table.Add ("Fri", "星期五");
						table.Add ("Sat", "星期六");
						table.Add ("Sun", "星期日");
						table.Add ("Lock program", "锁定节目");
						table.Add ("Unlock program", "解锁节目");
						table.Add ("Screen list", "显示屏列表");
						table.Add ("ScreenName", "显示屏名称");
						table.Add ("Build Address", "安装地址");
						table.Add ("ID", "屏号");
						table.Add ("Controller", "控制组件");
						table.Add ("Communication Mode", "通讯模式");
						table.Add ("Serial communication", "串口通讯");
						table.Add ("Gprs communication", "GPRS通讯");
						table.Add ("Network communication", "网络通讯");
						table.Add ("WiFi communication", "WiFi通讯");
						table.Add ("Serial Porta", "串口");
						table.Add ("Baudrate", "波特率");
						table.Add ("Storage Volume", "存储空间");
						table.Add ("Screen Color", "屏型");
						table.Add ("Single color", "单色");
						table.Add ("Two color", "双色");
						table.Add ("Three color", "三色");
						table.Add ("Datd Polarity", "数据极性");
						table.Add ("Negative", "负极性");
						table.Add ("Positive", "正极性");
						table.Add ("OE Polarity", "OE极性");
						table.Add ("Low", "低有效");
						table.Add ("High", "高有效");
						table.Add ("Pixels", "点阵");
						table.Add ("Scan Frequency", "扫描点频");
						table.Add ("Default", "默认");
						table.Add ("Row Order", "行顺序");
						table.Add ("Normal", "正常");
						table.Add ("Data Flow", "数据流向");
						table.Add ("Mirror", "镜像");
						table.Add ("Line blanking time", "行消隐时间");
						table.Add ("Mode1", "加长");
						table.Add ("Mode2", "超长");
						table.Add ("Write Parameters", "加载屏参");
						table.Add ("Close", "关闭");
						table.Add ("Screen parameters", "显示屏参数");
						table.Add ("Scan Configurations", "扫描配置");
						table.Add ("Parameters read-back", "参数回读");
						table.Add ("GPRS settings", "GPRS设置");
						table.Add ("NET settings", "网络设置");
						table.Add ("WIFI settings", "WIFI设置");
						table.Add ("Wiring Diagram", "通讯连接示意图");
						table.Add ("Main Performance", "主要性能参数");
						table.Add ("Quiddy scan onfigurations", "快捷扫描配置");
						table.Add ("Display type", "显示模式");
						table.Add ("GPRS Style", "GPRS类型");
						table.Add ("SIM card number", "SIM卡号");
						table.Add ("GPRS Number", "GPRS编号");
						table.Add ("Packet Size", "数据包大小");
						table.Add ("PzcKet interval", "数据包间隔");
						table.Add ("GPRS Server setup", "GPRS服务器设置");
						table.Add ("Server IP", "服务器IP");
						table.Add ("Local IP", "获取本机IP");
						table.Add ("Port", "端口");
						table.Add ("Start Service", "启动服务器");
						table.Add ("Connection Mode", "网络连接模式");
						table.Add ("Dirtct link", "单机直连");
						table.Add ("Fixed IP mode", "固定IP模式");
						table.Add ("IP Settings", "控制器IP配置");
						table.Add ("IP Address", "IP地址");
						table.Add ("MAC Setup", "MAC设置");
						table.Add ("IP Setup", "IP设置");
						table.Add ("WiFi mode", "WIFI模式");
						table.Add ("Direct link mode(AP)", "单机直连模式(AP)");
						table.Add ("Fixed IP mode(STA)", "固定IP模式(STA)");
						table.Add ("Network Name(BX-WiFi)", "网络名称");
						table.Add ("BX-WiFi Setup Guide", "BX-WIFI设置指南");
						table.Add ("Subnet mask", "子网掩码");
						table.Add ("Gateway", "网关");
						// "Read_Back" is a different key from "Parameters read-back" above, yet
						// both yield the same translation. Repeated values are allowed; only
						// repeated keys are not.
						table.Add ("Read_Back", "参数回读");
						table.Add ("Manual adjustment", "手工调亮");
						table.Add ("Timer adjustment", "定时调亮");
						table.Add ("Dark(0)", "暗(0)");
						table.Add ("Bright(15)", "亮(15)");
						// This key is spelled differently from "Firmware maintenance", so the two
						// do not collide, and both map to the same translation.
						table.Add ("Firmware Maintrnance", "控制卡程序维护");
						table.Add ("Restore the Factory setting", "恢复出厂设置");
						table.Add ("Firmware Name", "程序名称");
						table.Add ("Version", "版本号");
						table.Add ("Modified Time", "修改时间");
						table.Add ("Check the Firmware", "查询控制卡程序");
						table.Add ("Check", "查询");
						table.Add ("Firmware Update", "升级控制卡程序");
						table.Add ("Firmware File", "程序文件");
						table.Add ("Controller Type", "控制卡类型");
						table.Add ("Number of fonts", "字库数量");
						table.Add ("Check the Font", "查询字库");
						table.Add ("Font File", "字库文件");
						table.Add ("Font Name", "字库名称");
						table.Add ("Font Type", "字库类型");
						table.Add ("Encoding", "编码");
						table.Add ("Font width", "字体宽度");
						table.Add ("Font height", "字体高度");
						table.Add ("Download", "加载");
						table.Add ("Server mode", "服务器模式");
						table.Add ("Screen IP Information", "显示屏IP信息");
						table.Add ("Server IP Information", "服务器IP信息");
						table.Add ("Screen heartbeat information", "服务器心跳信息");
						table.Add ("Screen IP Address", "服务器IP地址");
						table.Add ("Server port", "服务器端口");
						table.Add ("Server access password(8bytes)", "访问服务器密码(8位)");
						table.Add ("Heartbeat interval", "心跳间隔(秒)");
						table.Add ("Network ID(12bytes)", "网络ID(12位)");
						table.Add ("Logo information", "Logo信息");
						table.Add ("Delete Logo", "删除Logo");
						table.Add ("Set timing on/off", "设置定时");
						table.Add ("Cancel timing on/off", "取消定时");
						table.Add ("Timing Set", "定时设置");
						// The full restart message is a single entry here, while the later "Wait"
						// and "to restart" entries translate pieces of it separately.
						table.Add ("Reboot after 15 seconds!", "控制卡将在15秒以后重启！");
						table.Add ("Screen", "屏幕");
						table.Add ("Controller Type:", "控制器型号:");
						table.Add ("Display Specifications:", "显示屏规格:");
						table.Add ("Storage Volume/Effective Storage Volume:", "存储空间/有效存储空间：");
						table.Add ("Communication mode:", "通讯模式:");
						table.Add ("Play File:", "播放文件:");
						// From here on, some keys hold comma-separated segments, and each value
						// has the same number of segments in the same order. For example, the
						// serial key on the next line splits into "Serial communication",
						// "Serial:", "BaudRate:", "Screen No:" and an empty tail after the final
						// comma. Its value splits into five segments the same way, so segment i of
						// the key pairs with segment i of the value.
						table.Add ("Network communication,Stand-alone direct", "网络通讯,单机直连");
						table.Add ("Serial communication,Serial:,BaudRate:,Screen No:,", "串口通讯,串口:,波特率:,屏号:,");
						table.Add ("Direct link mode(AP),Network Name(BX-WIFI):,IP Address:,Port:,", "单机直连模式(AP),网络名称(BX-WIFI):,IP地址:,端口:,");
						// Both sides have six comma-terminated segments plus an empty tail, and
						// they pair one to one in order.
						table.Add ("GPRS communication,GPRS module type:,Server IP Address:,Server Port:,GPRS Terminal Number:,SIM number:,", "GPRS无线通讯,GPRS模块类型:,服务器IP地址:,服务器端口:,GPRS终端编号:,SIM号码:,");
						table.Add ("Fixed IP mode(STA),Network Name(Wireless router):,IP Address:,Port:,Subnet Mask:,Gateway:,", "固定IP模式(STA),网络名称(无线路由器):,IP地址:,端口:,子网掩码:,网关:,");
						table.Add ("Network communication,IP Address:,Port:,Subnet Mask:,Gateway:,", "网络通讯,IP地址:,端口:,子网掩码:,网关:,");
						table.Add ("Auto Refresh", "自动刷新");
						table.Add ("Scanning Mode", "扫描方式");
						table.Add ("Static(12)", "静态(12)");
						table.Add ("Automatic detection", "自动检测配置");
						table.Add ("Manual Setup", "手动配置");
						table.Add ("Interval", "检测间隔");
						table.Add ("Set Scan", "加载扫描");
						// The dialog and status messages that follow match only when the caller
						// passes exactly the same English sentence, punctuation and spacing
						// included.
						table.Add ("Error in message file path!", "信息文件路径出错！");
						table.Add ("The program name must not be empty", "节目名不能为空");
						table.Add ("The start time of the program can not be greater than the end time", "节目播放开始时间不能大于结束时间");
						table.Add ("The playing time of the program can not be greater than the end time", "节目播放开始时段不能大于结束时段");
						table.Add ("Please select a file", "请选择文件");
						table.Add ("Screen name cannot be empty", "屏幕名不能为空");
						table.Add ("Regional overlap", "区域重叠");
						table.Add ("Display at least one program, whether to empty the program information?", "显示屏下至少保留一个节目，是否清空节目信息?");
						table.Add ("Prompt", "提示");
						// The error texts in this run are plain strings. The table holds no error
						// codes, only the text that is looked up.
						table.Add ("Command Group Error", "命令组的错误");
						table.Add ("Command Not Found", "命令没有找到");
						table.Add ("The Controller is busy now", "控制器现在通讯中...");
						table.Add ("Out of the Memory Volume", "内存容量不足");
						table.Add ("CRC16 Checksum Error", "CRC16校验和错误");
						table.Add ("File Not Exist", "文件不存在");
						table.Add ("Flash Access Error", "flash存取错误");
						table.Add ("File Download Error", "文件下载错误");
						table.Add ("Filename Error", "文件名错误");
						table.Add ("File type Error", "文件类型错误");
						table.Add ("File CRC16 Error", "CRC16错误文件");
						table.Add ("Font Library Not Exist", "字体库不存在");
						table.Add ("Firmware Type Error", "固件错误类型");
						table.Add ("Date Time format error", "日期时间格式错误");
						table.Add ("File Exist for File overwrite", "文件存在文件重写");
						table.Add ("File block number error", "文件块号错误");
						table.Add ("Communication failure", "通信失败");
						table.Add ("The protocol data is incorrect", "协议数据不正确");
						table.Add ("Communication timeout", "通信超时");
						table.Add ("Communication disconnection", "通信断开");
						table.Add ("Invalid handle", "无效句柄");
						table.Add ("Parameter error", "参数错误");
						table.Add ("need to repeat the last packet", "需要重复上次数据包");
						table.Add ("Invalid file", "无效文件");
						table.Add ("unknown error", "未知错误");
						table.Add ("Failed to set screen reference information!", "设置屏参信息失败!");
						table.Add ("Set screen reference successfully!", "设置屏参信息成功!");
						table.Add ("Set successfully!", "设置成功!");
						table.Add ("Setup failed!", "设置失败!");
						table.Add ("Correction time successful!", "校正时间成功!");
						table.Add ("Correction time failed!", "校正时间失败!");
						table.Add ("Forced boot success!", "强制开机成功!");
						table.Add ("Forced boot failed!", "强制开机失败!");
						table.Add ("Forced shutdown successful!", "强制关机成功!");
						table.Add ("Forced shutdown failed!", "强制关机失败!");
						table.Add ("Send brightness adjustment command successfully!", "发送亮度调整命令成功!");
						table.Add ("Send brightness adjustment command failed!", "发送亮度调整命令失败!");
						table.Add ("Send the ping command successfully!", "发送ping命令成功!");
						table.Add ("Send the ping command failed!", "发送ping命令失败!");
						table.Add ("Send format command successfully!", "发送格式化命令成功!");
						table.Add ("Send format command failed!", "发送格式化命令失败!");
						table.Add ("The timing command is sent successfully!", "定时开关机命令发送成功!");
						table.Add ("Cancel the timer light command successfully!", "取消定时开关机命令成功!");
						table.Add ("The timing command is sent failed!", "定时开关机命令发送失败!");
						table.Add ("Cancel the timer light command failed!", "取消定时开关机命令失败!");
						table.Add ("The program was successfully sent!", "节目发送成功!");
						table.Add ("Program delivery failed!", "节目发送失败!");
						table.Add ("Firmware mismatch", "固件不匹配");
						table.Add ("Controller firmware loading failed!", "控制器固件加载失败!");
						table.Add ("Controller firmware loading successfully!", "控制器固件加载成功!");
						table.Add ("The controller program read back successfully!", "控制器程序回读成功!");
						table.Add ("The controller program read back failed!", "控制器程序回读失败!");
						table.Add ("Controller firmware activation successful!", "控制器固件激活成功!");
						table.Add ("Controller firmware activation failed!", "控制器固件激活失败!");
						table.Add ("Dynamic zone send successfully!", "动态区发送成功!");
						table.Add ("Dynamic zone send failed!", "动态区发送失败!");
						// These numbered keys carry their numeric prefix, and the first three also
						// end in a colon. Their values keep the prefix but drop the colon, so a
						// lookup must include both the prefix and the colon.
						table.Add ("1.Maximun pixels(dots):", "1.最大像素点");
						table.Add ("2.Display mode:", "2.显示模式");
						table.Add ("3.Communication interface:", "3.通讯接口");
						table.Add ("4.Timer support", "4.定时开关 支持");
						table.Add ("5.Support full-screen test", "5.全屏测试 支持");
						table.Add ("Controller font loaded successfully!", "控制器字库加载成功！");
						table.Add ("The controller font load failed!", "控制器字库加载失败！");
						table.Add ("Font information read back successfully!", "字库信息回读成功！");
						table.Add ("Character library information read failed!", "字库信息回读失败！");
						table.Add ("Controller scan settings successfully!", "控制器扫描设置成功！");
						table.Add ("The controller scan settings failed!", "控制器扫描设置失败！");
						table.Add ("Screen parameter read back successfully!", "屏幕参数回读成功！");
						table.Add ("Screen parameter failed to read back!", "屏幕参数回读失败！");
						table.Add ("Close Service", "关闭服务器");
						table.Add ("GPRS online list", "GPRS在线列表");
						table.Add ("GPRS takes time to line up. Please check after the control card is on line", "GPRS上线需要时间，请在控制卡上线后选中");
						table.Add ("Are you sure you want to turn off the application?", "你确定要关闭应用程序吗？");
						table.Add ("Are you sure you want to create a new program for", "确定要为屏幕新建节目");
						table.Add ("times", "次数");
						table.Add ("Hold time(0.5s)", "停留时间(0.5s)");
						// Language names are keyed as single words with no spaces, such as
						// "SimplifiedChinese", so a lookup with a space between the words finds
						// nothing.
						table.Add ("English", "英语");
						table.Add ("SimplifiedChinese", "简体中文");
						table.Add ("TraditionalChinese", "繁体中文");
						table.Add ("Korean", "韩文");
						table.Add ("Japanese", "日语");
						table.Add ("French", "法语");
						table.Add ("Russian", "俄语");
						table.Add ("Thai", "泰语");
						table.Add ("Arabic", "阿拉伯语");
						table.Add ("German", "德语");
						table.Add ("Spanish", "西班牙语");
						table.Add ("Portuguese", "葡萄牙语");
						table.Add ("Vietnamese", "越南语");
						table.Add ("Kazakh", "哈萨克语");
						table.Add ("Croatian", "克罗地亚语");
						table.Add ("Turkish", "土耳其语");
						table.Add ("About", "关于");
						table.Add ("Connection controller failed!", "连接控制器失败!");
						table.Add ("Connection controller successful!", "连接控制器成功!");
						table.Add ("time ONOFF", "定时开关机");
						table.Add ("Set MAC", "MAC地址设置");
						table.Add ("Set Logo", "Logo设置");
						table.Add ("Set IP", "设置IP");
						table.Add ("Font Set", "字库设置");
						table.Add ("Set Bright", "亮度设置");
						table.Add ("Screen Set", "屏参设置");
						table.Add ("Firmware Set", "固件设置");
						table.Add ("DataMode", "数据类型");
						table.Add ("Delay", "间隔时间");
						table.Add ("StoreFlag", "保存位置");
						table.Add ("Font", "字体");
						table.Add ("FontL", "语种");
						// These numbered language keys are separate from the plain names above, so
						// "1.French" and "French" both exist without colliding, and their values
						// can differ.
						table.Add ("1.French", "1.法语");
						table.Add ("2.Hebrew", "2.希伯来语");
						table.Add ("3.Arabic", "3.阿拉伯语");
						table.Add ("4.Russian", "4.俄语");
						table.Add ("5.Japanese", "5.日语");
						table.Add ("6.Spanish", "6.西班牙语");
						table.Add ("7.Korean", "7.韩语");
						table.Add ("Arial", "宋体");
						table.Add ("Italics", "楷体");
						table.Add ("Blackbody", "黑体");
						table.Add ("FontS", "仿宋");
						table.Add ("Microsoft YaHei", "微软雅黑");
						table.Add ("Refresh", "刷新");
						table.Add ("Add", "添加");
						table.Add ("Plus screen", "一键加屏");
						table.Add ("DHCP", "自动获取");
						table.Add ("Client", "手动设置");
						table.Add ("Already added", "已添加");
						table.Add ("Not added", "未添加");
						table.Add ("Bar code", "条形码");
						table.Add ("IPMode", "IP模式");
						table.Add ("LocalIP", "本地IP");
						table.Add ("Female voice 1", "女声1");
						table.Add ("Female voice 2", "女声2");
						table.Add ("Men's voice 1", "男声1");
						table.Add ("Men's voice 2", "男声2");
						table.Add ("Children's voice", "童声");
						table.Add ("Donald Duck", "唐老鸭");
						table.Add ("Please add voice content", "请添加语音内容");
						// "Wait" and "to restart" are separate fragments. A message built from
						// them must look up each fragment on its own, because only whole keys
						// match.
						table.Add ("Wait", "控制卡将在");
						table.Add ("to restart", "以后重启");
						table.Add ("Independent speech", "独立语音");
						table.Add ("Password dialog", "密码对话框");
						table.Add ("Password error, please retype", "密码错误，请重新输入");
						table.Add ("OK", "确定");
						table.Add ("Cancel", "取消");
						table.Add ("Please input a password", "请输入密码");
						table.Add ("Chinese", "中文");
						table.Add ("Selection", "选中");
						table.Add ("Select the right USB device to save the font library", "请正确选择保存字库的USB设备");
						// The \" escapes put literal double-quote characters into both the key and
						// the value, so the looked-up string must contain those quote marks to
						// match.
						table.Add ("Selected \"Font Name\" can not be repeated, for example: Chinese font: O000,O001.., English font: E000,E001...", "选中的\"字库名\"不可重复，例：中文字库：O000,O001...,英文字库：E000,E001....");
						table.Add ("+ Add Font", "+添加字库");
						table.Add ("Save USB", "保存到U盘");
						table.Add ("FontSaveUSB", "字库导入U盘");
						table.Add ("Save successful", "保存成功");
						table.Add ("Please select usb!", "请选择U盘！");
						// Both sides have four comma-terminated segments followed by an empty
						// tail, so the segment counts again match one to one.
						table.Add ("4G communication,Server IP Address:,Server Port:,4G_DTU Terminal Number:,", "4G无线通讯,服务器IP地址:,服务器端口:,4G_DTU终端编号:,");
						table.Add ("4G_DTU Number", "4G_DTU编号");
						table.Add ("Server setup", "服务器设置");
						table.Add ("Advanced setting", "高级设置");
						// The flag is set only after every Add has succeeded. The unlocked check
						// at the top of the method therefore treats the table as ready only once
						// this whole block has run.
						TableInitialized = true;
					}
				}
			}
		}
		
		/// <summary>
		/// This method is static and uses no instance state. Each call allocates a new, empty
		/// Hashtable, so changes a caller makes to it are not seen by later calls.
		/// </summary>
		public static System.Collections.Hashtable GetMsgidPluralTable() {
			return new System.Collections.Hashtable();
		}
	}
}
