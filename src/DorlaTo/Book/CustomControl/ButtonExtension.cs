/*
 * Records UI activity (button and menu clicks, form load and close) by passing a name, an action
 * id, the current time and a key/value table to the static ClickRecord delegate. Each registration
 * method sets the control's Name and then attaches a static handler through EventBinder.Bind.
 * Handlers start a cached delegate with BeginInvoke, so reading the name and recording run on a
 * thread-pool thread, and ClickRecord itself is also started asynchronously. The caller must set
 * ClickRecord and the three action-id strings before events fire; while ClickRecord is null,
 * nothing is recorded.
 */
using System;
using DorlaTo.Common.FastReflectionLib;
namespace DorlaTo.Book.CustomControl
{
     public static class ButtonExtension
    {
        private static Action<Object> _clickAction;
        private static Action<Object> _loadAction;
        private static Action<Object> _closeAction;
        public static Action<string, string, DateTime, System.Collections.Hashtable> ClickRecord;
        public static string ClickTimeName;
        public static string FormLifeBeginName;
        public static string FormLifeEndName;

        /// <summary>
        /// Caches each method group as a delegate once, so the handlers can call BeginInvoke on a
        /// stored Action&lt;Object&gt;.
        /// </summary>
        static ButtonExtension()
        {
            _clickAction = ClickAction;
            _loadAction = LoadAction;
            _closeAction = CloseAction;
        }

        /// <summary>
        /// 记录点击按钮时间
        /// </summary>
        public static void RegisterTimeRecord(this System.Windows.Forms.Control btn, string buttonName)
        {
            // GetObjectName later reads Name by reflection, so the recorded name is exactly
            // buttonName.
            btn.Name = buttonName;
       // Bind receives subscribe and unsubscribe lambdas, so it can attach and detach ClickHandler
       // itself; btn and the "Disposed" event name are passed as its last arguments.
       DorlaTo.Common.WeakEvents.EventBinder.Bind<System.Windows.Forms.Control, System.EventHandler, System.Windows.Forms.Control>(btn,
        (b, eh) => b.Click += eh,
        (b, eh) => b.Click -= eh,
        ClickHandler, btn, "Disposed");
        }

        /// <summary>
        /// 记录点击按钮时间，目前用于菜单项按钮
        /// </summary>
        public static void RegisterTimeRecord(this System.Windows.Forms.ToolStripItem btn, string buttonName)
        {
            btn.Name = buttonName;
     DorlaTo.Common.WeakEvents.EventBinder.Bind<System.Windows.Forms.ToolStripItem, System.EventHandler, System.Windows.Forms.ToolStripItem>(btn,
     (b, eh) => b.Click += eh,
     (b, eh) => b.Click -= eh,
     ClickHandler, btn, "Disposed");
        }

        public static void FormLifeRecord(this System.Windows.Forms.Form frm, string frmName)
        {
            frm.Name = frmName;
     DorlaTo.Common.WeakEvents.EventBinder.Bind<System.Windows.Forms.Form, System.EventHandler, System.Windows.Forms.Form>(frm,
     (b, eh) => frm.Load += eh,
     (b, eh) => frm.Load -= eh,
     LoadHandler, frm, "Disposed");

            // FormClosed needs FormClosedEventHandler rather than EventHandler, so this binding
            // uses a different delegate type argument and handler.
            DorlaTo.Common.WeakEvents.EventBinder.Bind<System.Windows.Forms.Form, System.Windows.Forms.FormClosedEventHandler, System.Windows.Forms.Form>(frm,
     (b, eh) => frm.FormClosed += eh,
     (b, eh) => frm.FormClosed -= eh,
     ClosedHandler, frm, "Disposed");

        }

        private static void ClickAction(Object sender)
        {
            string name = GetObjectName(sender);
            TimeRecordOnClick(name);
        }

        private static void ClickHandler(object sender, EventArgs e)
        {
            // BeginInvoke returns at once with no callback, and the sender travels along so its
            // name is read on the worker thread.
            _clickAction.BeginInvoke(sender, null, null);
        }

        private static void LoadAction(Object sender)
        {
            string name = GetObjectName(sender);
            // A form load is recorded under FormLifeBeginName with a null table, unlike
            // ActionRecord, which always passes a table.
            if (ClickRecord!=null) ClickRecord.BeginInvoke(name, FormLifeBeginName, DateTime.Now, null, null, null);
        }
        private static void LoadHandler(object sender, EventArgs e)
        {
            _loadAction.BeginInvoke(sender, null, null);
        }

        private static void CloseAction(Object sender)
        {
            string name = GetObjectName(sender);
            if (ClickRecord != null) ClickRecord.BeginInvoke(name, FormLifeEndName, DateTime.Now, null, null, null);
        }
        private static void ClosedHandler(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            _closeAction.BeginInvoke(sender, null, null);
        }

        /// <summary>
        /// 按钮点击记录时间
        /// </summary>
        /// <param name="name">元素名称</param>
        public static void TimeRecordOnClick(string name)
        {
            ActionRecord(name, ClickTimeName);
        }

        /// <summary>
        /// keyvalue must hold alternating keys and values. ("a","1","b","2") builds {a:1, b:2}, and
        /// no extra arguments give an empty table. An odd count such as ("a","1","b") throws when i
        /// is 2, and a repeated key makes Hashtable.Add throw.
        /// </summary>
        public static void ActionRecord(string name, string actId, params string[] keyvalue)
        {
            System.Collections.Hashtable hsKeyValue = new System.Collections.Hashtable();

            for (int i = 0; i < keyvalue.Length; i += 2)
            {
                if (i + 1 >= keyvalue.Length) throw new InvalidProgramException("keyvalue参数格式不正确，如:key1,value1,key2,value,key3,value3......");
                hsKeyValue.Add(keyvalue[i], keyvalue[i + 1]);
            }

            // DateTime.Now is taken here on the calling thread, before the asynchronous call
            // starts.
            if (ClickRecord != null) ClickRecord.BeginInvoke(name,actId,DateTime.Now,hsKeyValue, null, null);
        }
        /// <summary>
        /// Works for any object with a public Name property, which is why controls, menu items and
        /// forms can share it.
        /// </summary>
        private static string GetObjectName(Object sender)
        {
            System.Reflection.PropertyInfo objPrpt = sender.GetType().GetProperty("Name");
            return objPrpt.FastGetValue(sender).ToString();

        }

    }
}
