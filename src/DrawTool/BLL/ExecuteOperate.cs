/*
 * Turns toolbar clicks into commands for other parts of the app. Eight of the nine handlers first
 * pass a usage entry carrying the current UserId to AddUserAction. Seven then build a
 * WindowCmdEventArgs holding one DrawType and hand it to every subscriber of the static Re event.
 * BtnClassroom_Click posts a window message to the handle in AllDefine.mainHandler instead, and
 * BtnExit_Click ends the process without logging. The handlers keep no state of their own, but Re
 * must already have subscribers when a click arrives or the command is lost.
 */
using System.Windows;
using DrawTool.BaseClass;
using System.Runtime.InteropServices;
using DrawTool.BLL;
using log4net;
using System;

namespace DrawTool.BLL
{
    /// <summary>
    /// Handlers for toolbar buttons: each logs a usage event and then raises Re with a command.
    /// </summary>
    public class ExecuteOperate
    {
        /// <summary>
        /// The logger is named "StartWindow" and is used only by BtnClassroom_Click for debug
        /// output.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger("StartWindow");
        /// <summary>
        /// PostMessage queues the message for the target window and returns without waiting for it
        /// to be handled.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        private static AppsOperate appsOper = AppsOperate.getInstance();

        public void BtnRecord_Click()
        {

            // The arguments are the handler's name, the current local time, an event key and the
            // UserId pair.
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("BtnRecord_Click", DateTime.Now, "click_record",
            
            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );
            // A new args object per click, so a subscriber that keeps it sees only this command.
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Record;
            // With no subscribers the command is dropped silently after the usage entry has been
            // recorded.
            if (Re != null)
            {

                // Subscribers run synchronously on the calling thread in subscription order, and
                // an exception in one stops the rest and reaches the caller.
                Re(args);
            }
        }
        public void btnBlackBoard_Click()
        {
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("btnBlackBoard_Click", DateTime.Now, "click_blackboard",

            new DrawTool.UserAction.Model.ValueKeyPair ("UserId",AllDefine.UserId)

            );
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Blackboard;
            if (Re != null)
            {
                Re(args);
            }
        }
        public void btnClip_Click()
        {
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("btnClip_Click", DateTime.Now, "click_Clip",

            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Clip;
            if (Re != null)
            {
                Re(args);
            }
        }
        public void BtnSearchlight_Click()
        {
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("BtnSearchlight_Click", DateTime.Now, "click_searchlight",

            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Searchlight;
            if (Re != null)
            {
                Re(args);
            }
        }
        public void BtnCountdown_Click()
        {
            // Unlike the other handlers, the first argument here is the event key rather than the
            // method name.
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("click_CountDown", DateTime.Now, "click_CountDown",

            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );
             WindowCmdEventArgs args = new WindowCmdEventArgs();
            // The Countdown button raises OverClassroom, not a countdown type.
            args.OpType = DrawType.OverClassroom;
            if (Re != null)
            {
                Re(args);
            }
        }
        public void BtnCurtain_Click()
        {
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("BtnCurtain_Click", DateTime.Now, "click_curtain",

            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );
            WindowCmdEventArgs args = new WindowCmdEventArgs();
            args.OpType = DrawType.Curtain;
            if (Re != null)
            {
                Re(args);
            }
        }
        public void BtnClassroomRecord_Click()
        {
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("BtnClassroomRecord_Click", DateTime.Now, "click_ClassroomRecord",

            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );

            WindowCmdEventArgs args = new WindowCmdEventArgs();
            // The event key and the command use the same ClassroomRecord name.
            args.OpType = DrawType.ClassroomRecord;
            if (Re != null)
            {
                Re(args);
            }
        }
        /// <summary>
        /// This is the only handler that records a usage entry but does not raise Re.
        /// </summary>
        public void BtnClassroom_Click()
        {
            DrawTool.UserAction.ModelService.UserActionService.AddUserAction("BtnClassroom_Click", DateTime.Now, "click_Classroom",

            new DrawTool.UserAction.Model.ValueKeyPair("UserId", AllDefine.UserId)

            );
            // 0 means no main window handle has been set, so nothing is sent.
            if (AllDefine.mainHandler != 0)
            {
                // The handle is logged before posting so the target can be traced in the debug
                // log.
                _logger.Debug("mainHandler is " + AllDefine.mainHandler);
                // Message 99 is the command agreed with the window that owns mainHandler.
                PostMessage((IntPtr)AllDefine.mainHandler, 99, 0, 0);
            }
        }

        /// <summary>
        /// No usage entry is recorded for exit.
        /// </summary>
        public void BtnExit_Click()
        {

            // Environment.Exit follows so the process ends even when background threads, such as
            // the pipe loop, are still running.
            Application.Current.Shutdown();
            // Exit code 0 is returned to whatever started the process, and nothing after this call
            // runs.
            System.Environment.Exit(0);
        }

     
        /// <summary>
        /// Static event, so subscribers stay referenced until they unsubscribe.
        /// </summary>
        public static event RunEvent Re;
    }

}
