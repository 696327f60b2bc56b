/*
 * Exposes a native library, LedXSer_ZK.dll, to managed code through P/Invoke declarations, public
 * static ZK_ wrappers, and delegate types that the library can call back into. The host gives its
 * callbacks (client creation and closing, sending with or without a reply, pass-through, hardware
 * info, and screen dot info) to the library in one InitResource call. Most wrappers forward their
 * arguments unchanged. The ones that take strings copy each string into an unmanaged UTF-16 block,
 * pass the pointer, and free the block once the call returns. ZK_SendInfo takes one boxed
 * XSer_ThreadObject, so a screen-info send can be started with a single object argument, such as
 * on a worker thread.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Drawing.Imaging;

using System.Runtime.InteropServices;

namespace OBMEVAN{
	/// <summary>
	/// Holds only static members and nested types, so callers use it without creating an instance.
	/// </summary>
	public class XSer_ZK{
		
			public const int seOK_TW = 11;

			/// <summary>
			/// Sequential layout with Pack=1 places the fields in declared order with no padding,
			/// so a native struct laid out the same way can be read field by field. The size
			/// depends on pointer width: eight 4-byte ints plus pMessagestr give 36 bytes in a
			/// 32-bit process and 40 in a 64-bit one. The int fields named b... hold 1 or 0, not a
			/// managed bool.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack=1)]
			public struct srt_SendStatus{
				//屏号
				public int nScreenOrd;
				//发送进度
				public int nPercentValue;
				//发送中...是否显示到状态栏
				public int bShowProgress;
				//是否有额外的文本提示信息从DLL传入
				public int bMessageExist;
				//指向额外的文本提示信息指针
				public IntPtr pMessagestr;
				//额外的文本信息长度
				public int nMessagestrLen;
				//控制器地址
				public int nController_Addr;
				//是读数据显示方式
				public int bReadData;
				//是否显示到其它指定TextBox控件上上(1:是,0:否)
				public int bShowString;
			};

			/// <summary>
			/// Has no layout attribute and holds managed strings, so it is never marshalled. It
			/// only carries arguments into ZK_SendInfo, where ScanPath becomes the ScreenFile
			/// argument and ScreenName becomes the remark.
			/// </summary>
			public struct XSer_ThreadObject{
				public int MessageHdl;
				public int SelfHdl;
				public int nScreenOrd;
				public int nXSerSendCmd;
				public string File;
				public string ScanPath;
				public string ScreenName;
			};



			//返回客户端指针(动态链接库中的函数变量定义)
			//需要保证:非托管代码调用托管代码，而且函数指针必须要有一个引用
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate int TCreateClient_TW(int nScreenOrd, int nSendCmd, 
												int MessageHdl, //发送信息到主程序窗口时使用
												ref int LengthOfSend,  //暂时没用...
												ref int nResult, //暂时没用...
												ref int nScan_Mode //0:得到窗口IP设置 1:得到窗口当前扫描 2:得到窗口显示方式 3:得到窗口中选中的扫描 4:得到全部扫描
												);

			//使永久连接断开(动态链接库中的函数变量定义)
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate int TCloseClient_TW(int nScreenOrd, int dwhand, //socket句柄
															   int MessageHdl); //发送信息到主程序窗口时使用

			//发送不需要返回的数据(动态链接库中的函数变量定义)
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate int TSendData_TW(int dwhand, //完整的传送命令 
															int nSendCmd, 
															IntPtr pSendData, int nSendLen, int MessageHdl, 
															ref int nResult
															);


			/// <summary>
			/// Has the same shape as TSendDataAndRev_TW but without the nSendCmd and nResult
			/// arguments. The caller supplies buffers for both send and read, and the read length
			/// is passed by reference.
			/// </summary>
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate int TSendXSerPassThrough(int dwhand, //完整的传送命令 
																IntPtr pSendData, int nSendLen, IntPtr pReadData, ref int nReadLen, int MessageHdl);

			//发送需要返回的数据(动态链接库中的函数变量定义)
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate int TSendDataAndRev_TW(int dwhand, //完整的传送命令 
																  int nSendCmd, 
																  IntPtr pSendData, int nSendLen, IntPtr pReadData, ref int nReadLen, int MessageHdl, 
																  ref int nResult
																  );

			//直接向DLL输入无屏硬件配置(动态链接库中的函数变量定义)
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate void TSendInfo_TW(int MessageHdl, //发送信息到主程序窗口时使用 
														int SelfHdl, //窗口自身句柄
														int nScreenOrd, 
														int nSendCmd, IntPtr pFile, int nFileLen);

			//通过扫描和屏信息配置文件直接得到屏的参数(动态链接库中的函数变量定义)
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			public delegate void TGetScreenInfo_TW(int nScreenOrd, //屏号
																  ref int nScreenWidth, 
																  ref int nScreenHeight, 
																  ref int nMaxWidth, 
																  ref int nMaxHeight, 
																  ref int ModuleType, ref int nDataType);


			/// <summary>
			/// CharSet.Unicode has no effect on these declarations, because every parameter is an
			/// int, an IntPtr or a delegate. Strings reach the library only as pointers that the
			/// ZK_ wrappers build.
			/// </summary>
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern void SyncApp(
				IntPtr App
				);

			/// <summary>
			/// The UnmanagedFunctionPointer attribute on each delegate type makes it marshal as a
			/// StdCall function pointer. The argument order must match the native signature
			/// exactly, because the marshaller pairs arguments by position and not by name.
			/// </summary>
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern void InitResource(
				TCreateClient_TW CreateClient_TW, //创建客户端句柄
				TCloseClient_TW CloseClient_TW, //关闭客户端句柄
				TSendXSerPassThrough SendXSerPassThrough, //TSendData_TW相同功能的函数
				TSendData_TW SendData_TW, //生成通信命令 or 发送不需要返回的命令
				TSendDataAndRev_TW SendDataAndRev_TW, //发送需要返回的命令
				TSendInfo_TW SendInfo_TW, //发送屏硬件信息
				TGetScreenInfo_TW GetScreenInfo_TW //直接得到屏亮点信息
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern void RefreshLanguage(
				int nLanguageID
				);

			//在多屏版动态链接库中,TXC_PID 、TXC_SID 无效
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern void RefreshControllerType(
				int nControllerType_TW,
				int nControllerType,
				int nWidth, int nHeight,
				int nModuleType,
				int bUSBMode, //bUSBMode只用于RXC_SID_SERIAL
				int DefScan_Mode, //自动选择扫描方式
				int DefScan, //默认扫描
				int DefConf_Num //默认配置区数...
				);


			/// <summary>
			/// The Show... and CloseALLForm entry points take two window handles. The ZK_ wrappers
			/// return the IntPtr results unchanged.
			/// </summary>
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern IntPtr ShowRxcs_Connection(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern IntPtr ShowRxcs_Scan(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern IntPtr ShowRxcs_DisplayMode(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern IntPtr ShowRxcs_Firmware(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern IntPtr ShowTxc_Firmware(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern IntPtr ShowMfc_Firmware(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				);


			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern void CloseALLForm(
				);



			/// <summary>
			/// ScreenFile is declared as a raw pointer, so managed callers go through
			/// ZK_RefreshScreenInfo, which builds and frees the string block.
			/// </summary>
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern int RefreshScreenInfo(
				int nScreenOrd,
				IntPtr ScreenFile,
				int nControllerType_TW,
				int nControllerType,
				int nWidth, int nHeight,
				int nModuleType,
				int bUSBMode,
				int DefScan_Mode,
				int DefScan,
				int DefConf_Num,
				int bCurrent_Save
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern int GetScreenOutputCount(
				);


			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern int RefreshScreenSize(
				int nWidth, int nHeight,
				int nModuleType, 
				int bUSBMode
				);


			/// <summary>
			/// The remark is passed as a pointer plus a separate length, so the native side does
			/// not need to scan for the terminator. ScreenFile and pFile are passed as pointers
			/// only.
			/// </summary>
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern int SendScreenInfo(
				int nScreenOrd,
				IntPtr pScreenRemark, 
				int nScreenRemarkLen, 
				int MessageHdl, 
				int SelfHdl,
				IntPtr ScreenFile,
				int nSendCmd,
				IntPtr pFile
				);

			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern int SendScreenSize(
				int nScreenOrd,
				IntPtr pScreenRemark, 
				int nScreenRemarkLen,
				int MessageHdl,
				int SelfHdl,
				IntPtr ScreenFile,
				int nWidth, int nHeight,
				int nDoorNum
				);
			
			[DllImport("LedXSer_ZK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
			static public extern int ReadScreenParas_Six(
			    int nScreenOrd,
			    IntPtr pScreenRemark,
			    int nScreenRemarkLen,
			    int MessageHdl,
			    int SelfHdl,
			    IntPtr ScreenFile
			    );

			static public void ZK_SyncApp(IntPtr App){
			    SyncApp(App);
			}
			
			/// <summary>
			/// Forwards the delegates without storing them anywhere. If the native side keeps the
			/// function pointers for later callbacks, the caller must keep its own references to
			/// the delegate objects for as long as callbacks can occur.
			/// </summary>
			static public void ZK_InitResource(
			TCreateClient_TW CreateClient_TW,//创建客户端句柄
			TCloseClient_TW CloseClient_TW,//关闭客户端句柄
			TSendXSerPassThrough SendXSerPassThrough,//TSendData_TW相同功能的函数
			TSendData_TW SendData_TW,//生成通信命令 or 发送不需要返回的命令
			TSendDataAndRev_TW SendDataAndRev_TW,//发送需要返回的命令
			TSendInfo_TW SendInfo_TW,//发送屏硬件信息
			TGetScreenInfo_TW GetScreenInfo_TW//直接得到屏亮点信息
			){
				InitResource(
				CreateClient_TW,//创建客户端句柄
				CloseClient_TW,//关闭客户端句柄
				SendXSerPassThrough,//TSendData_TW相同功能的函数
				SendData_TW,//生成通信命令 or 发送不需要返回的命令
				SendDataAndRev_TW,//发送需要返回的命令
				SendInfo_TW,//发送屏硬件信息
				GetScreenInfo_TW//直接得到屏亮点信息
				);
			}
			
			static public void ZK_RefreshLanguage(int nLanguageID){
			RefreshLanguage(
				nLanguageID
				);
			}
			
			//在多屏版动态链接库中,TXC_PID 、TXC_SID 无效
			static public void ZK_RefreshControllerType(

			int nControllerType_TW,
			int nControllerType,
			int nWidth, int nHeight,
			int nModuleType,
			int bUSBMode,//bUSBMode只用于RXC_SID_SERIAL
			int DefScan_Mode,//自动选择扫描方式
			int DefScan,//默认扫描
			int DefConf_Num//默认配置区数...
			){
				RefreshControllerType(
				nControllerType_TW,
				nControllerType,
				nWidth, nHeight,
				nModuleType,
				bUSBMode,//bUSBMode只用于RXC_SID_SERIAL
				DefScan_Mode,//自动选择扫描方式
				DefScan,//默认扫描
				DefConf_Num//默认配置区数...
				);
			}
			
			
			static public IntPtr ZK_ShowRxcs_Connection(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				){
				return ShowRxcs_Connection(
					Parent, //窗口句柄
					ParentForm
				);
			}
			
			
			static public IntPtr ZK_ShowRxcs_Scan(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				){
				return ShowRxcs_Scan(
					Parent, //窗口句柄
					ParentForm
				);
			}
			
			
			static public IntPtr ZK_ShowRxcs_DisplayMode(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				){
				return ShowRxcs_DisplayMode(
					Parent, //窗口句柄
					ParentForm
				);
			}
			
			
			static public IntPtr ZK_ShowRxcs_Firmware(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				){
				return ShowRxcs_Firmware(
					Parent, //窗口句柄
					ParentForm
				);
			}
			
			
			static public IntPtr ZK_ShowTxc_Firmware(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				){
				return ShowTxc_Firmware(
					Parent, //窗口句柄
					ParentForm
				);
			}
			
			
			
			static public IntPtr ZK_ShowMfc_Firmware(
				IntPtr Parent, //窗口句柄
				IntPtr ParentForm
				){
				return ShowMfc_Firmware(
					Parent, //窗口句柄
					ParentForm
				);
			}
			
			
			
			static public void ZK_CloseALLForm(
				){
				CloseALLForm(
				);
			}
			
			static public int ZK_RefreshScreenInfo(
				int nScreenOrd,
				string ScreenFile,
				int nControllerType_TW,
				int nControllerType,
				int nWidth, int nHeight,
				int nModuleType,
				int bUSBMode,
				int DefScan_Mode,
				int DefScan,
				int DefConf_Num,
				int bCurrent_Save
				){
				// The native call takes a pointer rather than a string, so the path is copied into
				// a null-terminated UTF-16 unmanaged block first, and freed after the call.
				IntPtr ScreenFile_p = Marshal.StringToHGlobalUni(ScreenFile);
				// The result is kept in a local so the unmanaged block can be freed before
				// returning, whatever value comes back.
				int result = RefreshScreenInfo(
					nScreenOrd,
					ScreenFile_p,
					nControllerType_TW,
					nControllerType,
					nWidth, nHeight,
					nModuleType,
					bUSBMode,
					DefScan_Mode,
					DefScan,
					DefConf_Num,
					bCurrent_Save
				);
				// The pointer is valid only for the duration of the native call. After this line
				// the block is released, so the library must copy the path if it needs it later.
				// For a null ScreenFile, StringToHGlobalUni gives IntPtr.Zero, and freeing
				// IntPtr.Zero does nothing.
				Marshal.FreeHGlobal(ScreenFile_p);
				return result;
			}
			
			
			static public int ZK_GetScreenOutputCount(
				){
				return GetScreenOutputCount(
				);
			}
			
			
			
			static public int ZK_RefreshScreenSize(
				int nWidth, int nHeight,
				int nModuleType, 
				int bUSBMode
				){
				return RefreshScreenSize(
					nWidth, nHeight,
					nModuleType, 
					bUSBMode
				);
			}
			
			
			static public int ZK_SendScreenInfo(
				int nScreenOrd,
				string ScreenRemark, 
				int MessageHdl, 
				int SelfHdl,
				string ScreenFile,
				int nSendCmd,
				string File
				){
				// Each string is copied into a separate null-terminated UTF-16 block from the
				// unmanaged heap. The native function receives only these pointers, and the
				// blocks are freed after the call.
				IntPtr ScreenRemark_p = Marshal.StringToHGlobalUni(ScreenRemark);
				// The length is counted in UTF-16 code units and excludes the terminator. For
				// example, "Screen1" gives 7, while the block holds 16 bytes. Because Length is
				// read here, ScreenRemark must not be null, or a NullReferenceException is thrown
				// after its block has already been allocated.
				int ScreenRemarkLen = ScreenRemark.Length;
				IntPtr ScreenFile_p = Marshal.StringToHGlobalUni(ScreenFile);
				IntPtr File_p = Marshal.StringToHGlobalUni(File);
				// All three blocks stay allocated until this call returns. The native function
				// receives ScreenRemark, ScreenFile and File only through these pointers.
				int result = SendScreenInfo(
					nScreenOrd,
					ScreenRemark_p, 
					ScreenRemarkLen, 
					MessageHdl, 
					SelfHdl,
					ScreenFile_p,
					nSendCmd,
					File_p
				);
				Marshal.FreeHGlobal(ScreenRemark_p);
				Marshal.FreeHGlobal(ScreenFile_p);
				Marshal.FreeHGlobal(File_p);
				return result;
			}
			
			
			/// <summary>
			/// Follows the same pattern as ZK_SendScreenInfo, with two string blocks instead of
			/// three. Width, height and nDoorNum are passed straight through, and ScreenRemark must
			/// be non-null because its Length is read.
			/// </summary>
			static public int ZK_SendScreenSize(
				int nScreenOrd,
				string ScreenRemark, 
				int MessageHdl,
				int SelfHdl,
				string ScreenFile,
				int nWidth, int nHeight,
				int nDoorNum
				){
				IntPtr ScreenRemark_p = Marshal.StringToHGlobalUni(ScreenRemark);
				int ScreenRemarkLen = ScreenRemark.Length;
				IntPtr ScreenFile_p = Marshal.StringToHGlobalUni(ScreenFile);
				int result = SendScreenSize(
					nScreenOrd,
					ScreenRemark_p, 
					ScreenRemarkLen,
					MessageHdl,
					SelfHdl,
					ScreenFile_p,
					nWidth, nHeight,
					nDoorNum
				);
				// Both blocks are freed only after the native call has returned its result.
				Marshal.FreeHGlobal(ScreenRemark_p);
				Marshal.FreeHGlobal(ScreenFile_p);
				return result;
			}
			
			
			/// <summary>
			/// The object parameter matches the ParameterizedThreadStart signature, so this method
			/// can be handed to a Thread directly. The unboxing cast throws InvalidCastException
			/// for any other type and NullReferenceException for null. The int result of
			/// ZK_SendScreenInfo is discarded, so the caller gets no status back.
			/// </summary>
			static public void ZK_SendInfo(object xser_threadobject){
				XSer_ThreadObject threadObject=(XSer_ThreadObject)xser_threadobject;
				// ScanPath must be non-null, because the next line calls Replace on it.
				string ScanPath=threadObject.ScanPath;
				ScanPath=ScanPath.Replace("\\","\\");
				ZK_SendScreenInfo(
					threadObject.nScreenOrd,
					threadObject.ScreenName,
					threadObject.MessageHdl,
					threadObject.SelfHdl,
					ScanPath,
					threadObject.nXSerSendCmd,
					threadObject.File
				);
					
			}
		
		
	}

}
