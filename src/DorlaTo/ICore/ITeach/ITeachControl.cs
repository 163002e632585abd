/*
 * Contract each teach control implements. A control carries its ITeachControlType and
 * TeachObjectBase model, is initialised with loose object parameters, loaded and unloaded, saves
 * and binds data, and switches ControlState. It also exposes its WinForms View, a preview-tool
 * bound, and a Print call that draws to a Graphics and an HDC.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Model.TeachModel;
namespace DorlaTo.ICore.ITeach
{
    public interface ITeachControl
    {
        ITeachControlType ControlType { get; }
        TeachObjectBase Model { get; set; }

        ///// <summary>
        ///// 初始化时需要传入Resource,页面对应信息
        ///// </summary>
        ///// <param name="paramters"></param>
        void Initialize(params object[] paramters);
        ///// <summary>
        ///// 加载预览模式
        ///// </summary>
        void LoadControl();
        void UnLoadControl();

        /// <summary>
        /// 组件须监听这个值改变，
        /// 从而实现教学对象修改，和切换到其它对象保存数据工作
        /// </summary>
        void SaveData();

        void DataBinding();
        /// <summary>
        /// Because InDesign and InPlay alias Edit and Normal, only two distinct values can arrive
        /// here.
        /// </summary>
        void ChangingState(ControlState state);

        Control View { get; }


        /// <summary>
        /// 小工具栏显示大区域（）
        /// </summary>
        Rectangle ShowPreviewToolBound { get; }


        void RefreshControl();

        void Print(Graphics g, IntPtr hdc);
    }
}
