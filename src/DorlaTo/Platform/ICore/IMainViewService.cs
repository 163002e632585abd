/*
 * Declares the services a main window offers to modules: reporting network state, simulating a
 * module button click, refreshing or showing module menus, and raising an event when the hosted
 * form changes, alongside members marked obsolete.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// Any implementer must still supply every member, including those marked Obsolete.
    /// </summary>
    public interface IMainViewService
    {
        /// <summary>
        /// 设置网络连接状态
        /// </summary>
        /// <param name="isCon">状态：0-未连接，1-已连接，2-已断开</param>
        void SetNetWorkState(int isCon);

        /// <summary>
        /// 模拟点击按钮并刷新视图
        /// </summary>
        /// <param name="moduleName"></param>
        void PerformClick(string moduleName);

        /// <summary>
        /// Handlers receive two Form values and return a bool; with several subscribers, invoking
        /// the delegate directly returns only the last handler's result.
        /// </summary>
        event Func<Form, Form, bool> HostChanging;

        /// <summary>
        /// 刷新当前模块菜单
        /// </summary>
        void RefreshHome();

        /// <summary>
        /// 显示模块菜单
        /// </summary>
        /// <param name="modulename"></param>
        void ShowModuleButton(string modulename);

        #region 715版本前接口，不再使用

        /// <summary>
        /// Obsolete without an error flag only produces a compiler warning at call sites, so
        /// existing callers still build.
        /// </summary>
        [Obsolete("715版本前接口，不再使用")]
        void FuLLForm(FrmViewBase frm, bool isMdi);

        [Obsolete("715版本前接口，不再使用")]
        void StartProgress(System.ComponentModel.DoWorkEventHandler hander);

        [Obsolete("715版本前接口，不再使用")]
        void SetProgressValue(int interval);

        /// <summary>
        /// 获取状态栏
        /// </summary>
        [Obsolete("715版本前接口，不再使用")]
        StatusStrip StatusBar { get; }

        [Obsolete("715版本前接口，不再使用")]
        void CloseModuleView(FrmViewBase frm);

        #endregion

        /// <summary>
        /// Lies outside the region above but carries the same Obsolete marking.
        /// </summary>
        [Obsolete("715版本前接口，不再使用")]
        void SetCouldLocation(bool flag);
    }
}
