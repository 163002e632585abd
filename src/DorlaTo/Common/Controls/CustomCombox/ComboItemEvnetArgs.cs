/*
 * Carries one combo item's ID, comment text and attached object to event handlers; only the
 * constructor sets them, so handlers see fixed values.
 */
using System;

namespace DorlaTo.Common.Controls.CustomCombox
{
    /// <summary>
    /// StateCombobox 的项事件数据：项的 ID、说明文字和附带对象。
    /// </summary>
    public class ComboItemEvnetArgs : EventArgs
    {
        public ComboItemEvnetArgs(string id, string comment, object tag)
        {
            this.ID = id;
            this.Comment = comment;
            this.Tag = tag;
        }

        public string ID { get; private set; }
        public string Comment { get; private set; }
        public object Tag { get; private set; }
    }
}
