using System;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;

namespace DorlaTo.ICore.UI
{
    /// <summary>
    /// Teaching screen that hosts dock panels.
    /// </summary>
    public interface ITeachUI : IUIBase
    {
        /// <summary>
        /// Raised when command loading completes; ImageLoadCompleteEvent does the same for images.
        /// </summary>
        event Action CommandLoadCompleteEvent;
        event Action ImageLoadCompleteEvent;
        /// <summary>
        /// Docks the given content in the requested dock state.
        /// </summary>
        void ShowDockContent(DockContent content, DockState state);

        /// <summary>
        /// 设置教学笔记当前页是编辑状态还是浏览状态
        /// </summary>
        /// <param name="isEditState"></param>
        void SetPageState(bool isEditState);
        /// <summary>
        /// Returns a cached image by file name.
        /// </summary>
        Image GetImageFromCache(string fileName, bool isBackGroudImage = false);
    }
}
