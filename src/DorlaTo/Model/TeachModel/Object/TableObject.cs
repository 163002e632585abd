using System;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel.Object
{
    /// <summary>
    /// 表格对象: a new table gets TabRow x TabCol cells (the creation parameters are the columns,
    /// then the rows; 3 x 3 without them); a saved one is read into TableModel from its resource
    /// file.
    /// </summary>
    public class TableObject : TeachObjectBase
    {
        private List<object> param;
        public TableObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
            TabRow = param != null && param.Count > 1 ? Convert.ToInt32(param[1]) : 3;
            TabCol = param != null && param.Count > 1 ? Convert.ToInt32(param[0]) : 3;
        }

        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            TableObject obj = new TableObject(this.TeachControlMetaValue, this.ResourceModel, this.PageModel, param);
            this.CloneTo(obj, newResourceId, newFillResourceId);
            obj.TableModel = this.TableModel;
            return obj;
        }

        public int TabRow { get; set; }
        public int TabCol { get; set; }

        private Table _tableModel;
        /// <summary>
        /// The stored table; setting it runs (once) the rebuild the view left in TableModelAction.
        /// </summary>
        public Table TableModel
        {
            get { return _tableModel; }
            set
            {
                _tableModel = value;
                Action action = TableModelAction;
                if (value != null && action != null)
                {
                    TableModelAction = null;
                    action();
                }
            }
        }

        /// <summary>
        /// Set by the view when the table is not loaded yet.
        /// </summary>
        public Action TableModelAction { get; set; }

        /// <summary>
        /// Window handle of the cell editor, set by the view.
        /// </summary>
        public IntPtr RTextHandle { get; set; }
    }
}
