/*
 * Defines how a task shown in a progress window reports its state: the task is an ExcuteTask that
 * receives a parameter and an IProgress, and the IProgress drives an IProgressBar supplied by the
 * window. A task calls EnterRootSection once, then for each root section calls EnterSubSection,
 * SetPos for each finished step and LeaveSection. It polls CheckUserAborted between steps to
 * notice cancellation.
 */
using System;

namespace WeifenLuo.WinFormsUI.Controls.ProgressBar
{
    /// <summary>
    /// 在进度窗体中运行的任务；返回 false 表示任务未完成。
    /// </summary>
    public delegate bool ExcuteTask(object param, IProgress progress);

    /// <summary>
    /// 进度显示窗体(FrmProgress)提供给任务线程的操作。
    /// </summary>
    public interface IProgressBar
    {
        void IProgressBar_SetTitle(string value);
        void IProgressBar_SetMinimum(int value);
        int IProgressBar_GetMinimum();
        void IProgressBar_SetMaximum(int value);
        int IProgressBar_GetMaximum();
        void IProgressBar_SetValue(int value);
        int IProgressBar_GetValue();
        void IProgressBar_Refresh();
        void IMessageControl_SetText(string value);
        string IMessageControl_GetText();
        void IMessageControl_Refresh();
        void IRefresh();
        /// <summary>
        /// Lets the task poll for a cancel request from the window; the task itself has to stop
        /// when this returns true.
        /// </summary>
        bool CheckUserAborted();
    }

    /// <summary>
    /// 分段进度：总进度先分成若干根段(按权重)，当前根段再分成若干子步。
    /// </summary>
    public interface IProgress
    {
        /// <summary>
        /// The bar can be attached after the task has started, and progress calls made while no bar
        /// is attached still have to be accepted.
        /// </summary>
        void SetProgressBar(IProgressBar bar);
        /// <summary>进入根段：段数和每段所占的权重(权重个数不足时其余段平分剩余部分)</summary>
        void EnterRootSection(int sectionCount, params double[] weights);
        /// <summary>在当前根段中分出 stepCount 个子步</summary>
        void EnterSubSection(int stepCount);
        /// <summary>当前子步位置(从0开始)；完成第 pos 步</summary>
        void SetPos(int pos);
        /// <summary>结束当前根段，进入下一根段</summary>
        void LeaveSection();
        /// <summary>
        /// The text goes to the window's message control, separate from the bar's title.
        /// </summary>
        void SetDescription(string text);
        bool CheckUserAborted();
    }
}
