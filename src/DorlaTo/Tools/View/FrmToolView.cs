using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomList;
using DorlaTo.Tools.VModel;

namespace DorlaTo.Tools.View
{
    /// <summary>
    /// 工具箱: the tools of ToolViewModel as tiles of a UcList. A click starts the tool; in edit mode
    /// a tile's close button removes it, the add tile or a dropped .exe adds one; closing saves the order.
    /// </summary>
    public class FrmToolView : ToolViewDesign
    {
        private UcList ucList;
        private Button btnEdit;
        private Button btnExit;

        public FrmToolView(ToolViewModel viewModel)
            : base(viewModel)
        {
            this.Text = lblTitle.Text = "工具箱";
            this.ClientSize = new Size(680, 460);
            this.StartPosition = FormStartPosition.CenterScreen;

            ucList = new UcList { Location = new Point(12, 36), Size = new Size(656, 386), AllowDrop = true };
            ucList.ImageDataMember = "Icon";
            ucList.CommentDataMember = "Comment";
            ucList.CanCloseDataMember = "IsSystem";
            ucList.SortNoDataMember = "SortNo";
            ucList.ItemDraging = ViewModel.ItemDraging;
            ucList.ItemDragAdd = ViewModel.ItemAdding;
            ucList.ItemClick += ucList_ItemClick;

            btnEdit = new Button { Text = "编辑", Location = new Point(500, 428), Size = new Size(80, 26) };
            btnEdit.Click += (s, e) => { ucList.IsEdit = !ucList.IsEdit; btnEdit.Text = ucList.IsEdit ? "完成" : "编辑"; };
            btnExit = new Button { Text = "关闭", Location = new Point(588, 428), Size = new Size(80, 26) };
            btnExit.Click += (s, e) => this.Close();
            this.Controls.AddRange(new Control[] { ucList, btnEdit, btnExit });

            ucList.DataSource = ViewModel.Entitys.Cast<object>();
            this.FormClosing += (s, e) => ViewModel.SaveAll();
        }

        /// <summary>
        /// opt: 0 start the tool, -1 remove it, 1 the add tile (the new tool must end DataSource).
        /// </summary>
        private bool ucList_ItemClick(object item, int opt)
        {
            if (opt == 0)
            {
                ViewModel.Process(item);
                return false;
            }
            if (opt == -1)
            {
                ViewModel.Remove(item);
                return true;
            }
            using (var dlg = new OpenFileDialog { Filter = "*.exe|*.exe" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                string error = null;
                ViewModel.AddTool(dlg.FileName, System.IO.Path.GetFileNameWithoutExtension(dlg.FileName), ref error);
                if (error != null)
                {
                    MessageBoxDlg messageBox = new MessageBoxDlg();
                    messageBox.InitialData(error, "提示");
                    messageBox.ShowDialog();
                    return false;
                }
            }
            return true;
        }
    }
}
