using DorlaTo.Model.TeachModel;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 教学组件类型工厂
    /// </summary>
    public interface ITeachControlTypeFactory
    {
        /// <summary>
        /// 获取所有的ITeachControlType实例
        /// </summary>
        /// <returns></returns>
        ITeachControlType[] GetAllTeachControlType();
        /// <summary>
        /// 根据控件类型，素材类型创建控件
        /// </summary>
        /// <param name="controlTypeID"></param>
        /// <param name="material"></param>
        /// <returns></returns>
        ITeachControl ControlInstanceNew(string controlTypeID, string material, params object[] paramters);
        /// <summary>
        /// 根据组件类型创建控件模型
        /// 每个组件类型对应一个控件模型
        /// </summary>
        /// <param name="controlTypeID"></param>
        TeachObjectBase ModelInstanceNew(string controlTypeID, ResourceBase res, PageModel page, params object[] paramters);
        /// <summary>
        /// 根据组件类型创建控件模型的操作实例
        /// </summary>
        /// <param name="controlID"></param>
        /// <returns></returns>
        IObjectBaseAction ModelActionInstanceNew(string controlID);

        /// <summary>
        /// 加载所有组件类型的MetaData
        /// </summary>
        void LoadAllTeachControlTypeMetaData();
        /// <summary>
        /// 释放所有组件类型的MetaData
        /// </summary>
        void UnLoadAllTeachControlTypeMetaData();

        /// <summary>
        /// 根据控件Type的实现类的名称返回控件类型
        /// </summary>
        ITeachControlType ExtName2ITeachControlType(string name);
        /// <summary>
        /// Looks a type up by contract name instead of class name.
        /// </summary>
        ITeachControlType FindITeachControlTypeByContractName(string contractName);
    }
}
