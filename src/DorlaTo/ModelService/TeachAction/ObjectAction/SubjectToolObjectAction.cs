/*
 * Connects subject-tool teaching objects to a native document-window library through P/Invoke and
 * window messages. Save and Load store an object's InitID as the whole text of its resource file.
 * The remaining methods wrap native calls: they create a document window under a parent, open or
 * save its script file, run a command on it, query command state, insert an element by message and
 * resize the window. Create, open, save and object creation log failures and return zero or do
 * nothing instead of throwing.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.TeachModel.Object;
using System.Windows.Forms;
using System.IO;
using DorlaTo.Common.WindowsSdk;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using DorlaTo.ICore.ITeach;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Model.ResModel;
using log4net;
using Newtonsoft.Json;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class SubjectToolObjectAction : ObjectBaseAction
    {
        private static ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private static List<int> _GeometryDtas = new List<int> 
        { 
              45432,45433,45445,45434,45435,45436
            , 45437,45444,45438,45439,45440,45441,45442,45443
        };
        private static List<int> _OtherDtas = new List<int> 
        {  
        };  

        public SubjectToolObjectAction()
        { 
        }

        public override void Save(DorlaTo.Model.TeachModel.TeachObjectBase obj)
        {
            base.Save(obj);
            // InitID is written as the whole file content with no separator, and Load reads it
            // back with ReadToEnd, so the value round-trips unchanged.
            SaveFile(obj.ResourceFileName, (obj as SubjectToolObject).InitID);
        }

        public void SaveFile(string filename,string context)
        {
            // Any existing file at the path is overwritten with the given text.
            StreamWriter sw = new StreamWriter(filename);
            sw.Write(context);
            sw.Close(); 
        }

        public override void Load(DorlaTo.Model.TeachModel.TeachObjectBase obj)
        {
            base.Load(obj);
            SubjectToolObject temp = obj as SubjectToolObject;
            string filename = temp.ResourceFileName;
            StreamReader sr = new StreamReader(filename);
            temp.InitID = (sr.ReadToEnd());
            sr.Close();

            // NewObj is cleared only after InitID has been restored from the file.
            temp.NewObj = false;
        }

        /// <summary>
        /// 创建工具栏（容器Toolbar,创建一个dsf canvase）
        /// </summary>
        /// <param name="handle">操作界面</param>
        /// <param name="rect">显示</param>
        /// <returns>返回创建文档句柄</returns>
        public IntPtr CreateDsfCanvas(IntPtr handle, Rectangle rect)
        {
            return CreateDocment(handle, rect);
        }

        /// <summary>
        /// 创建dsf文档
        /// </summary>
        /// <param name="handle">界面</param>
        /// <param name="rect">显示</param>
        /// <returns>返回创建文档句柄</returns>
        public IntPtr CreateDocment(IntPtr handle,Rectangle rect)
        {
            // The handle starts at zero, so a failed native call still returns a defined value.
            IntPtr hwnd=IntPtr.Zero;
            try
            {
                // The managed Rectangle is converted to the native RECT by its edges (left, top,
                // right, bottom), not by width and height.
                WinApi.RECT rc = new WinApi.RECT(rect.Left, rect.Top, rect.Right, rect.Bottom);
                uint style = 0x52310000;
                hwnd = LearningApi.DscIF_CreateDocument(handle, rc, style, 0);
            }
            catch(Exception ex)
            {
                // On any exception, for example when the native library cannot be loaded, the
                // failure is logged at Info level and IntPtr.Zero is returned, so callers must
                // check for a zero handle.
                _logger.InfoFormat("学科工具: CreateDocment失败 {0}", ex.Message);
            }
            return hwnd;
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="handle">对象句柄</param>
        /// <param name="toolid">要执行的命令Id</param>
        public void CreateObject(IntPtr handle, uint toolid)
        {
            try
            {
                // The command chooses what to create. The simulated press at (100,100), move to
                // (101,101) and release at (300,300) then draw the object as if dragged with the
                // mouse, so the command has to be sent first. MAKELPARAM packs x and y into a
                // single lParam.
                LearningApi.DscIF_OnCommand(handle, toolid, 0, 0);
                WinApi.SendMessage(handle, WinApi.WM_LBUTTONDOWN, 0, (int)WinApi.MAKELPARAM(100, 100));
                WinApi.SendMessage(handle, WinApi.WM_MOUSEMOVE, 0, (int)WinApi.MAKELPARAM(101, 101));
                WinApi.SendMessage(handle, WinApi.WM_LBUTTONUP, 0, (int)WinApi.MAKELPARAM(300, 300));
            }
            catch (Exception ex)
            {
                _logger.InfoFormat("学科工具: CreateObject失败 {0}", ex.Message);
            }
            
        }

        /// <summary>
        /// 获得对象状态
        /// </summary>
        /// <param name="handle">对象句柄</param>
        /// <param name="toolid">对象命令id</param>
        /// <returns>返回状态</returns>
        public uint CheckCmdState(IntPtr handle, uint toolid)
        {
            // Unlike the other wrappers, this one does not catch exceptions, so they reach the
            // caller.
            return(LearningApi.DscIF_GetCommandState(handle,toolid));
        }


        public void CreateElement(IntPtr browser, string cmdstr)
        {
            // The command string is carried in a SENDDATASTRUCT passed by reference with
            // WM_UInsertSymbol, so the receiving window gets it synchronously through SendMessage.
            SENDDATASTRUCT cds;
            cds = new SENDDATASTRUCT();
            cds.lpData = cmdstr;
            WinApi.SendMessage(
                browser
                , LearningApi.WM_UInsertSymbol
                , 0
                , ref cds // 指向将要发送到接收进程SENDDATASTRUCT结构的指针
                );
        }

        private string makeEditMsg(string action, string[] args)
        {
            // Builds a JSON command such as {"action":"x","arguments":["a","b"]} from an action
            // name and its argument array.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("action", action);
            data.Add("arguments", args);
            return JsonConvert.SerializeObject(data);
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        /// <param name="hwnd">对象句柄</param>
        /// <param name="szFileName">文件路径</param>
        /// <returns>是否成功</returns>
        public uint OpenDocument(IntPtr hwnd,string szFileName)
        {
            // Returns the library's result code, or 0 if the call throws; what each code means is
            // defined by the native library.
            uint uiRet=0;
            try
            {
                uiRet = LearningApi.DscIF_OpenDocument(hwnd, szFileName);
            }
            catch (Exception ex)
            {
                _logger.InfoFormat("学科工具: OpenDocument失败 {0}", ex.Message);
            }
            return uiRet;
        }

        public uint SaveDocument(IntPtr hwnd, string szFileName)
        {
            // As with OpenDocument, 0 is returned when the native call throws.
            uint uiRet=0;
            try
            {
                uiRet = LearningApi.DscIF_SaveDocument(hwnd, szFileName);
            }
            catch (Exception ex)
            {
                _logger.InfoFormat("学科工具: SaveDocument失败 {0}", ex.Message);
            }
            return uiRet;
        }

        public void AdjustSize(IntPtr handle, Point plocation, Size size)
        {
            // Moves and resizes the window in one call; SWP_NOZORDER keeps its stacking order and
            // SWP_SHOWWINDOW makes it visible.
            WinApi.SetWindowPos(handle,
            IntPtr.Zero,
            plocation.X,
            plocation.Y,
             size.Width,
            size.Height,
            SetWindowPosFlags.SWP_NOZORDER | SetWindowPosFlags.SWP_SHOWWINDOW);
        }

        public Bitmap CreateBitmap(Control Control)
        {
            return null;
        }
    }

    /// <summary>
    /// Holds the P/Invoke signatures for the native subject-tool library, the custom message ids
    /// used with it, and a helper that finds the focused WinForms control.
    /// </summary>
    public class LearningApi
    {
        //学科工具动态库名称
        private const string dllName = "dscif.dll";

        //创建学科工具命令
        public static readonly int DC_CreateChemistry40001 = 40001;
        //化学方向标注，向白板批注窗口发
        public const int WM_UNeedDraw = WinApi.WM_USER + 0x66;//该消息不需要画图
        //向DC发消息，插入学科工具对象
        public const int WM_UInsertSymbol =WinApi.WM_USER + 0x65;

        /// <summary>
        /// 创建文档
        /// </summary>
        /// <param name="hwndParent">文档父窗口句柄</param>
        /// <param name="rcWnd">文档大小</param>
        /// <param name="dwStyle">文档风格：CDscFrm::E_EverText = 0x00100000= 1048576；CDscFrm::W_EverText = 0x52000000= 1375731712；默认值0x52000000</param>
        /// <param name="dwExStyle">文档扩展风格:0;CDIrFrm 文档风格:CDscFrm::E_EverText | CDscFrm::W_EverText = 1048576 + 1375731712 = 1377864640</param>
        /// <returns>返回文档句柄</returns>
        [DllImport(dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DscIF_CreateDocument(
            IntPtr hwndParent
            , WinApi.RECT rcWnd
            , uint dwStyle
            , uint dwExStyle
            );


        /// <summary>
        /// 销毁文档
        /// </summary>
        /// <param name="hwnd">文档句柄</param>
        [DllImport(dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DscIF_DestroyDocument(IntPtr hwnd);

        /// <summary>
        /// 执行命令，创建对象，常用的命令有化学仪器：40001，化学试剂：40002,DC_CreateChemistry =40017 
        /// 参考 学科工具命令ID.xlsx
        /// </summary>
        /// <param name="hwnd">文档句柄</param>
        /// <param name="nCmdID">命令ID</param>
        /// <param name="wParam">0</param>
        /// <param name="lParam">0</param>
        [DllImport(dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DscIF_OnCommand(IntPtr hwnd, uint nCmdID, uint wParam, uint lParam);

        /// <summary>
        /// 获得对象状态 看VS10 调用学科工具的命令ID.dox文档
        /// </summary>
        /// <param name="hwnd">文档句柄</param>
        /// <param name="nCmdID">命令ID</param>
        [DllImport(dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DscIF_GetCommandState(IntPtr hwnd, uint nCmdID);


        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="hwnd">文档句柄</param>
        /// <param name="szFileName">文件名脚本文件</param>
        [DllImport(dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DscIF_SaveDocument(IntPtr hwnd
            , [MarshalAs(UnmanagedType.LPWStr)]string szFileName
            );

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="hwnd">文档句柄</param>
        /// <param name="szFileName">打开文件名(脚本文件)</param>
        [DllImport(dllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DscIF_OpenDocument(IntPtr hwnd
            , [MarshalAs(UnmanagedType.LPWStr)]string szFileName
            );

        /// <summary>
        /// 获得控件的焦点句柄
        /// </summary>
        /// <returns>返回控件焦点句柄</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetFocus();

        /// <summary>
        /// 获得焦点控件
        /// </summary>
        /// <returns>返回控件句柄</returns>
        public static Control GetFocusedControl()
        {
            // GetFocus only reports a window belonging to the calling thread's message queue, so
            // the result is null when focus is elsewhere or on a window that is not a WinForms
            // Control.
            Control focusedControl = null;
            IntPtr focusedHandle = GetFocus();
            if (focusedHandle != IntPtr.Zero)
                focusedControl = Control.FromHandle(focusedHandle);
            return focusedControl;
        }
    }
}
