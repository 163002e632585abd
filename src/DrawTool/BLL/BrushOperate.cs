/*
 * Turns toolbar button presses into WindowCmdEventArgs and raises them on the static Re event, so
 * every subscriber receives commands from every BrushOperate instance. Each handler except
 * btnClearAll_Click first records the click through UserActionService.AddUserAction, and this
 * happens even when nobody is subscribed. Colour buttons send Draw with a DrawColor, and the save
 * button sends SaveImage with a generated file path in AnyData.
 */
using System;
using DrawTool.BaseClass;
using DrawTool.UserAction.ModelService;
using DrawTool.UserAction.Model;
using System.IO;
using log4net;

namespace DrawTool.BLL
{
    public class BrushOperate
    {
        private static ILog _logger = LogManager.GetLogger("StartWindow");

        /// <summary>
        /// Because the event is static, a subscriber attached once hears clicks from any instance.
        /// Each handler checks for null, so nothing is raised when there are no subscribers.
        /// </summary>
        public static event RunEvent Re;

        public BrushOperate()
        {

        }

        /// <summary>
        /// 清除按钮被按下
        /// </summary>
        public void btnClear_Click()
        {
            // The action is logged before the event is raised. Errors inside AddUserAction are
            // caught and logged there, not passed to this handler.
            UserActionService.AddUserAction("btnClear_Click", DateTime.Now, "click_clear", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Clear;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 全部清除按钮被按下
        /// </summary>
        public void btnClearAll_Click()
        {
            // Clear-all raises its command without recording a user action.
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.ClearAll;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 点击键被按下
        /// </summary>
        public void btnPoint_Click()
        {
            UserActionService.AddUserAction("btnPoint_Click", DateTime.Now, "click_switch", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Switch;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 黑色按钮被按下
        /// </summary>
        public void btnBlack_Click()
        {
            // Draw commands carry the pen colour. The white, red and blue handlers below differ
            // only in the colour and the recorded action id.
            UserActionService.AddUserAction("btnBlack_Click", DateTime.Now, "click_pen_black", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Draw;
            args.DrawColor = System.Drawing.Color.Black;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 白色
        /// </summary>
        public void btnWhite_Click()
        {
            UserActionService.AddUserAction("btnWhite_Click", DateTime.Now, "click_pen_white", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Draw;
            args.DrawColor = System.Drawing.Color.White;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 红色
        /// </summary>
        public void btnRed_Click()
        {
            UserActionService.AddUserAction("btnRed_Click", DateTime.Now, "click_pen_red", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Draw;
            args.DrawColor = System.Drawing.Color.Red;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 蓝色
        /// </summary>
        public void btnBlue_Click()
        {
            UserActionService.AddUserAction("btnBlue_Click", DateTime.Now, "click_pen_blue", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Draw;
            args.DrawColor = System.Drawing.Color.Blue;
            if (Re != null)
            {
                Re(args);
            }
        }

        /// <summary>
        /// 保存被按下
        /// </summary>
        public void btnSave_Click()
        {
            UserActionService.AddUserAction("btnSave_Click", DateTime.Now, "click_save", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.SaveImage;
            // Images go to a subfolder of the classroom record folder, which is created here if it
            // is missing.
            string savePath = System.IO.Path.Combine(GlobalInfos.ClassroomRecordPath, "画笔");

            try
            {
                DirectoryInfo info = new DirectoryInfo(savePath);
                if (!info.Exists)
                {
                    info.Create();
                }
            }
            catch (Exception)
            {
                // If checking or creating the subfolder throws, for example on a denied or invalid
                // path, the image goes straight into ClassroomRecordPath instead.
                savePath = GlobalInfos.ClassroomRecordPath;
            }

            // The name carries a 14-digit timestamp down to the second, so two saves in the same
            // second produce the same path.
            string filename = "画笔_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";
            // Subscribers receive the full target path in AnyData.
            args.AnyData = Path.Combine(savePath, filename);
            if (Re != null)
            {
                Re(args);
            }
        }

        public void btnBack_Click()
        {
            // Recorded with key btnPoint_Click and id click_Back. UserActionService joins these as
            // actId_key, which gives the ActKey click_Back_btnPoint_Click.
            UserActionService.AddUserAction("btnPoint_Click", DateTime.Now, "click_Back", new ValueKeyPair("UserId", AllDefine.UserId));
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Back;
            if (Re != null)
            {
                Re(args);
            }
        }
    }
}
