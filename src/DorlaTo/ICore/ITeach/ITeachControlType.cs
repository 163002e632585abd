using System;
using System.Collections.Generic;

using System.Windows.Forms;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// Describes one kind of teaching control and how to create its control, model and tools.
    /// </summary>
    public interface ITeachControlType
    {
        /// <summary>
        /// 素材类型存在判断
        /// </summary>
        /// <param name="material"></param>
        /// <returns></returns>
        bool CanShow(string material);
        /// <summary>
        /// 资源类型，是否可用
        /// </summary>
        Tuple<bool,string,string> Enable{get;}
        /// <summary>
        /// 资源类型
        /// </summary>
        Type ControlType{get;}
        /// <summary>
        /// 资源对应的模型
        /// </summary>
        Type ModelType { get; }
        /// <summary>
        /// 小工具ITeachToolWindow类型
        /// </summary>
        ITeachToolWindow ToolWindow{ get;}
        /// <summary>
        /// 小工具ITeachPreviewToolWindow类型
        /// </summary>
        ITeachPreviewToolWindow PreviewToolWindow { get;}
        /// <summary>
        /// 右键工具ITeachToolWindow类型
        /// </summary>
        ITeachContextWindow ContextWindow { get;}

        //构造新的ITeachControl实例
        Func<List<object>, ITeachControl> ControlNewMethod { get; }
        /// <summary>
        /// 构造新的Model
        /// </summary>
        Func<ResourceBase, PageModel, List<object>, TeachObjectBase> ModelNewMethod { get; }

        /// <summary>
        /// 加载Control MetaData
        /// </summary>
        void LoadTeachControlMetaData();
        /// <summary>
        /// 释放Control MetaData
        /// </summary>
        void UnloadTeachControlMetaData();

        /// <summary>
        /// 构造新的BaseOperation接口
        /// </summary>
        Func<IObjectBaseAction> ModelActionNewMehtod { get; }

        /// <summary>
        /// The control of this type that is currently in use.
        /// </summary>
        ITeachControl CurrentTeachControl { get;set;}

        TeachControlMeta TeachControlMetaValue { get;}

        /// <summary>
        /// 添加控件事件前
        /// </summary>
        /// <returns></returns>
        Tuple<bool, string> ControlNewBegin();
        /// <summary>
        /// 添加控件事件后
        /// </summary>
        /// <param name="teachControl"></param>
        void ControlNewEnd(ITeachControl teachControl);
        /// <summary>
        /// 运行小插件
        /// </summary>
        /// <param name="teachControl"></param>
        void RunApp(ITeachControl teachControl);

        /// <summary>
        /// The bus this control type uses.
        /// </summary>
        DorlaTo.ICore.Bus.ITeachBus TeachBus { get; }
    }
}
