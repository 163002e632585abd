/*
 * Creates teaching controls, their models and model actions from a list of registered control
 * types obtained through the service locator, matching a type by the TypeID in its metadata. Each
 * creation call looks the type up by ID, throws if nothing matches, then hands construction to
 * that type's own factory methods. Loading, unloading, snapshotting and every lookup loop lock one
 * static object, so these calls are serialized across all instances of the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Platform.Extensions;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
namespace DorlaTo.ModelService.Service
{
    public class TeachControlTypeFactory: ITeachControlTypeFactory
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of this factory.
        /// </summary>
        private static object _objLocked = new object();

        ///<summary>
        ///控件类型清单
        ///</summary>
        public IList<ITeachControlType> TeachControlType
        {
            // Resolved through the locator on each read rather than cached in this class.
            get { return MyApp.ServiceLocator.GetInstance<ICommonCon>("CommonConFactory").ControlTypes; }
        }

        ///<summary>
        ///创建对应的控件类型
        ///</summary>
        ///<param name="controlID">控件类型对应的ID</param>
        ///<param name="parameters">创建控件类型新实例所提供的参数</param>
        public ITeachControl ControlInstanceNew(string controlID,string material,params object[] paramters)
        {
            controlID.Require("controlID").NotEmpty();
            controlID.Require("material").NotEmpty();
            // An unregistered ID is reported before the material check runs.
            ITeachControlType controlType = FindControlTypeByID(controlID);
            if (controlType == null)
                throw new Exception("此控件类型还没有注册");
            //不可用的素材类型
            if (!controlType.CanShow(material))
                throw new Exception(string.Format("此{0}素材无法用{1}控件展示!", material, controlID));
            // Calling with no extra arguments gives an empty list; only an explicitly passed null
            // array is forwarded as null.
            ITeachControl teachControl = controlType.ControlNewMethod(paramters == null ? null : new List<object>(paramters));
            // Hands the new control to its own view before returning; the type's factory method
            // must supply a non-null View or this line throws.
            teachControl.View.SetTeachControl(teachControl);
            return teachControl;
        }

        /// <summary>
        /// 创建对应的控件模型类型
        /// </summary>
        /// <param name="controlID">控件类型对应的ID</param>
        /// <param name="parameters">创建控件模型类型新实例所提供的参数</param>
        public TeachObjectBase ModelInstanceNew(string controlID,ResourceBase res,PageModel page,params object[] paramters)
        {
            controlID.Require("controlID").NotEmpty();
            ITeachControlType controlType = FindControlTypeByID(controlID);
            if (controlType == null)
                throw new Exception("此控件类型还没有注册");
            return controlType.ModelNewMethod(res,page,paramters == null ? null : new List<object>(paramters));
        }

        /// <summary>
        /// 创建对应的控件模型操作类型
        /// </summary>
        /// <param name="controlID">控件类型对应的ID</param>
        public IObjectBaseAction ModelActionInstanceNew(string controlID)
        {
            ITeachControlType controlType = FindControlTypeByID(controlID);
            if (controlType == null)
                throw new Exception("此控件类型还没有注册");
            return controlType.ModelActionNewMehtod();
        }

        ///<summary>
        ///加载控件注册元数据
        ///</summary>
        public void LoadAllTeachControlTypeMetaData()
        {
            // Holding the lock keeps lookups from scanning the list while each type loads its
            // metadata.
            lock (_objLocked)
            {
                foreach (var controlType in TeachControlType)
                {
                    controlType.LoadTeachControlMetaData();
                }
            }
        }

        ///<summary>
        ///释放控件注册元数据
        ///</summary>
        public void UnLoadAllTeachControlTypeMetaData()
        {
            lock (_objLocked)
            {
                // Only this method returns quietly when the locator gives no list.
                if (TeachControlType == null) return;
                foreach (var controlType in TeachControlType)
                {
                    controlType.UnloadTeachControlMetaData();
                }
                // Once every type has unloaded, the list is emptied, so later lookups return null
                // and the creation methods throw until it is filled again.
                TeachControlType.Clear();
            }
        }

        ///<summary>
        ///获取所有可用的控件类型
        ///</summary>
        public ITeachControlType[] GetAllTeachControlType()
        {
            lock (_objLocked)
            {
                // Returns a copy taken under the lock, so callers can iterate it while the list
                // changes.
                return TeachControlType.ToArray();
            }
        }

        ///<summary>
        ///按ID查找对应的控件类型
        ///</summary>
        private ITeachControlType FindControlTypeByID(string controlID)
        {
            lock (_objLocked)
            {
                // The first match by TypeID wins; a later entry with the same ID is never
                // returned. The comparison is ordinal and case-sensitive.
                ITeachControlType value = null;
                foreach (var type in TeachControlType)
                {
                    if (type.TeachControlMetaValue.TypeID == controlID)
                    {
                        value = type;
                        break;
                    }
                }
                return value;
            }
        }

        ///<summary>
        ///按扩展名获取控件类型
        ///</summary>
        ///<param name="name">expName NiubKey.txt</param>
        ///<returns>控件类型</returns>
        public ITeachControlType ExtName2ITeachControlType(string name)
        {
            lock (_objLocked)
            {
                /* 1.扩展名知识所属的特性 
                 * 2.控件主动识别何种扩展名 */
                string filename = name.Contains(".") ? Path.GetExtension(name).ToLower().Replace(".", "") : name.ToLower();
                TeachControlMeta teachcontrolmeta = null;
                foreach (var type in TeachControlType)
                {
                    teachcontrolmeta = type.TeachControlMetaValue;
                    // The first type whose ExtNames contains the lowercase extension is returned,
                    // so list order decides between overlapping types.
                    if (teachcontrolmeta.ExtNames.Contains(filename))
                        return type;
                }
                return null;
            }
        }

        /// 根据ContractName 查找ITeachControlType，契约名称是ITeachControlType接口中TeachControlMetaValue的TypeID属性
        public ITeachControlType FindITeachControlTypeByContractName(string contractName)
        {
            lock (_objLocked)
            {
                foreach (var type in TeachControlType)
                {
                    // Uses the same TypeID comparison as FindControlTypeByID but is public, and
                    // returns null rather than throwing when nothing matches.
                    if (type.TeachControlMetaValue.TypeID == contractName)
                        return type;
                }
                return null;
            }
        }
    }
}
