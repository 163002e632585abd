/*
 * Per-type operations on TeachObjectBase instances: delete, save and load an object, and clone
 * one, with CloneObject also taking a PageModel.
 */
using System.Windows.Forms;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 操作接口实现
    /// </summary>
    public interface IObjectBaseAction
    {
        void DeleteObject(TeachObjectBase obj);
        void Save(TeachObjectBase obj);
        void Load(TeachObjectBase obj);
        /// <summary>
        /// 克隆Object
        /// </summary>
        /// <returns></returns>
        TeachObjectBase CloneObject(TeachObjectBase obj,PageModel pageModel);
    }
}
