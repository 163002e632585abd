/*
 * Page designer that adds and removes ITeachControl instances on a PageModel, returns the design
 * Form for a page, and clears all pages. ActivatePage, SetPageState and PageStateChangingEvent act
 * on the main page, and the event passes a bool and a Control.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.ICore.ITeach.Designer
{
    /// <summary>
    /// 页面设计师
    /// </summary>
    public interface IPageDesigner
    {
        void AddControl(PageModel pageModel, ITeachControl control);
        void RemoveControl(PageModel pageModel, ITeachControl control);
        Form GetPageDesginForm(PageModel pageModel);
        void ClearPages();
        /// <summary>
        /// 激活主页面
        /// </summary>
        void ActivatePage();
        /// <summary>
        /// 切换主页面编辑状态改变后引起的事件
        /// </summary>
        event Action<bool, Control> PageStateChangingEvent;
        /// <summary>
        /// 设置主页当前状态（True:编辑状态）
        /// </summary>
        /// <param name="isEditState"></param>
        void SetPageState(bool isEditState);
    }
}
