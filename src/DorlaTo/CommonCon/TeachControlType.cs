/*
 * Base implementation of a teach control type that subclasses specialise by overriding protected
 * hooks. The public properties ControlType, ModelType, Enable, the factories and the windows are
 * not stored: each access calls its virtual Get or Enable hook again. The control and model hooks
 * throw NotImplementedException unless a subclass overrides them. The usual creation path is
 * ControlNewBegin to pick a local material file, then ControlNewMethod, then ControlNewEnd to
 * record the result. UnloadTeachControlMetaData closes the tool window and drops the cached
 * controls and the metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon
{
    /// <summary>
    /// 控件通用实现，如果新增控件类型可以继承此类实现，也可以直接实现ITeachControlType
    /// </summary>
    public class TeachControlType : ITeachControlType
    {
        /// <summary>
        /// 材料名称
        /// </summary>
        protected string MaterialFullName { get; set; }

        /// <summary>
        /// Set to true by UnloadTeachControlMetaData and never reset here.
        /// </summary>
        public bool IsDisposed = false;

        /// <summary>
        /// 静态构造方法，初始化字体
        /// </summary>
        static TeachControlType()
        {
            // The static constructor starts the font load on a background task and does not wait
            // for it, so FontHelper.FontFamilies may still be null when the first instance is
            // built.
            new System.Threading.Tasks.TaskFactory().StartNew(() =>
            {
                FontHelper.Load();
            });
        }

        /// <summary>
        /// 缓存
        /// </summary>
        private Dictionary<int, object> m_cache = new Dictionary<int, object>();

        /// <summary>
        /// 构建控件类型
        /// </summary>
        public TeachControlType()
        {
            TeachBus = MyApp.Facade.BusLayer().TeachBus;
        }


        /// <summary>
        /// 教学通信总线
        /// </summary>
        public ICore.Bus.ITeachBus TeachBus { get; private set; }

        /// <summary>
        /// 控件类型
        /// </summary>
        public Type ControlType
        {
            // This is recomputed on each read, and the base hook throws, so every subclass must
            // override GetControlType.
            get { return GetControlType(); }
        }

        /// <summary>
        /// 是否启动，第一个bool标识是否可用，string为不可用时的错误提示
        /// </summary>
        public Tuple<bool, string, string> Enable
        {
            get { return EnableControl(); }
        }
        /// <summary>
        /// 模型类型
        /// </summary>
        public Type ModelType
        {
            get { return GetModelType(); }
        }
        /// <summary>
        /// 判断是否可以显示此材料
        /// </summary>
        /// <param name="material">材料文件名</param>
        public virtual bool CanShow(string material)
        {
            // All dots are stripped and the text lowercased. For example "Lesson.PPTX" gives
            // ".PPTX", then ".pptx", then "pptx".
            string extName = System.IO.Path.GetExtension(material).ToLower().Replace(".", "");

            // The comparison is exact, so ExtNames entries must be lowercase and have no leading
            // dot to match.
            return TeachControlMetaValue.ExtNames.Where(e => e == extName).Count() > 0;
        }
        /// <summary>
        /// 工具条
        /// </summary>
        public ITeachToolWindow ToolWindow
        {
            get
            {
                // GetPropertyWindow runs on every read, and the base version returns null.
                return GetPropertyWindow();
            }
        }
        /// <summary>
        /// 预览窗口
        /// </summary>
        public ITeachPreviewToolWindow PreviewToolWindow
        {
            get { return GetTeachPreviewToolWindow(); }
        }
        /// <summary>
        /// 文本上下文设置窗口
        /// </summary>
        public ITeachContextWindow ContextWindow
        {
            get { return GetContextWindow(); }
        }
        /// <summary>
        /// 普通控件new方法
        /// </summary>
        public Func<List<Object>, ITeachControl> ControlNewMethod
        {
            get
            {
                // EnableControl is checked each time the factory is requested. When Item1 is
                // false, the returned factory ignores its argument list and builds a UcError from
                // Item2 and Item3, with ControlType pointing back to this instance.
                var enable = EnableControl();
                if(enable.Item1==true) return GetControlNewMehtod();
                return p=>new Error.UcError(enable.Item2,enable.Item3){ControlType=this};
            }
        }
        /// <summary>
        /// 模型new方法
        /// </summary>
        public Func<ResourceBase, PageModel, List<object>, TeachObjectBase> ModelNewMethod
        {
            get
            {
                return GetModelNewMehtod();
            }
        }
        /// <summary>
        /// ppt类new方法
        /// </summary>
        public Func<IObjectBaseAction> ModelActionNewMehtod
        {
            get
            {
                return GetModelActionNewMehtod();
            }
        }
        /// <summary>
        /// 控件元数据
        /// </summary>
        public Model.TeachModel.TeachControlMeta TeachControlMetaValue { get; set; }
        /// <summary>
        /// 新建控件之前调用，如需要做登陆操作，请重写此方法
        /// </summary>
        /// <returns></returns>
        public virtual Tuple<bool, string> ControlNewBegin()
        {
            // MaterialFullName is passed in and replaced by the helper's result, using the
            // metadata display name and extensions. This requires TeachControlMetaValue to be set.
            // Success means the returned name is non-empty, and the name is also returned as the
            // second item.
            MaterialFullName = DorlaTo.Common.FileHelper.FileHelper.GetLocalFileName(MaterialFullName, TeachControlMetaValue.DisplayName, TeachControlMetaValue.ExtNames);
            return Tuple.Create(!string.IsNullOrEmpty(MaterialFullName), MaterialFullName);
        }
        /// <summary>
        /// 新建控件结束调用
        /// </summary>
        /// <param name="teachControl"></param>
        public void ControlNewEnd(ITeachControl teachControl) { this.CurrentTeachControl = teachControl; }
        /// <summary>
        /// 启动应用
        /// </summary>
        /// <param name="teachControl"></param>
        public virtual void RunApp(ITeachControl teachControl) { }

        /// <summary>
        /// 加载教学元素
        /// </summary>
        public virtual void LoadTeachControlMetaData()
        {
            
        }

        /// <summary>
        /// The tool window is closed first, while references are still in place. DisposedReference
        /// then clears the cache and the metadata.
        /// </summary>
        public virtual void UnloadTeachControlMetaData()
        {
            IsDisposed = true;
            if (ToolWindow!=null)
            {
                ToolWindow.Close();
            }
            DisposedReference();
        }

        public ITeachControl CurrentTeachControl
        {
            get
            {
                return _currentTeachControl;
            }
            set
            { 
                _currentTeachControl = value;
                // Hooks the view's Disposed event so the field drops to null once that view is
                // disposed. A null value or a null View skips the hook.
                if (value !=null && value.View != null)
                {
                    value.View.Disposed += (a, b) =>
                    {
                        _currentTeachControl = null;
                    };
                }
            }
        }
        private ITeachControl _currentTeachControl;
        /// <summary>
        /// 属性窗口
        /// </summary>
        protected virtual ITeachToolWindow GetPropertyWindow()
        {
            return null;
        }
        /// <summary>
        /// 启动设置窗口
        /// </summary>
        protected virtual ITeachPreviewToolWindow GetTeachPreviewToolWindow()
        {
            return null;
        }
        /// <summary>
        /// 子类获取控件类型实现
        /// </summary>
        /// <returns></returns>
        protected virtual Type GetControlType()
        {
            throw new NotImplementedException("not Implement");
        }

        /// <summary>
        /// 子类获取模型类型实现
        /// </summary>
        /// <returns></returns>
        protected virtual Type GetModelType()
        {
            throw new NotImplementedException("not Implement");
        }
        /// <summary>
        /// 子类获取控件new方法实现
        /// </summary>
        /// <returns></returns>
        protected virtual Func<List<Object>, ITeachControl> GetControlNewMehtod()
        {
            throw new NotImplementedException("not Implement");
        }
        /// <summary>
        /// 子类获取模型new方法实现
        /// </summary>
        /// <returns></returns>
        protected virtual Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            throw new NotImplementedException("not Implement");
        }
        /// <summary>
        /// 是否可用
        /// </summary>
        protected virtual Tuple<bool, string,string> EnableControl()
        {
            // By default the control is enabled, with empty message strings.
            return Tuple.Create(true, "", "");
        }
        /// <summary>
        /// 文本上下文窗口
        /// </summary>
        protected virtual ITeachContextWindow GetContextWindow()
        {
            // The window comes from the per-instance cache, so repeated reads return the same
            // control until it is disposed.
            return Get<TextArea.UcTextAreaContextWindow>();
        }
        /// <summary>
        /// 获取ppt控件new方法
        /// </summary>
        /// <returns></returns>
        protected virtual Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            throw new NotImplementedException("not Implement");
        }
        /// <summary>
        /// 释放方法
        /// </summary>
        protected virtual void DisposedReference()
        {
            // The cache is cleared before it is nulled. After this, Get returns null. Assigning
            // null to CurrentTeachControl goes through the setter, which adds no handler for null.
            if (m_cache != null) m_cache.Clear();
            TeachControlMetaValue = null;
            CurrentTeachControl = null;
            m_cache = null;
        }

        /// <summary>
        /// Returns one cached instance per control type T, keyed by the hash code of typeof(T). On
        /// a miss it creates the control with new T(), stores it, and removes the entry when the
        /// control is disposed, so the next call builds a fresh one.
        /// </summary>
        protected T Get<T>() where T : System.Windows.Forms.Control,new ()
        {
            if (m_cache == null) return null;
            int key = typeof(T).GetHashCode();
            T c = null;
            if (m_cache.ContainsKey(key))
            {
                c = m_cache[key] as T;
            }
            else
            {
                c = new T();
                m_cache.Add(key, c);
                c.Disposed += (a, b) =>
                {
                    // The cache may already be null if DisposedReference ran before the control
                    // was disposed.
                    if (m_cache != null) m_cache.Remove(key);
                };
            }
            return c;
        }
    }
}
