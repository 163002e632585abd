/*
 * A dialog that names a sketchpad. On OK it checks the name and loads the user's list. It then
 * either renames the given entry, or creates an empty .llhb file and puts it first in today's
 * group. Finally it saves the list, closes, and opens the file in the drawing program. Cancel
 * closes the dialog without touching anything.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExquisiteSketchpad.appcode;
using ExquisiteSketchpad.Common;
using ExquisiteSketchpad.model;
using ExquisiteSketchpad.service;

namespace ExquisiteSketchpad.view
{
    /// <summary>
    /// 新建/编辑画板：新建时在用户目录建画板文件并记入今天的画板列表，编辑时改名；保存后用画板程序打开编辑
    /// </summary>
    public class NewExquisiteSketchpad : Form
    {
        private readonly FileModel _fileModel;
        private TextBox txtName;
        private Button btnOk;
        private Button btnCancel;

        /// <param name="fileModel">要编辑的画板；null 为新建</param>
        public NewExquisiteSketchpad(FileModel fileModel)
        {
            _fileModel = fileModel;
            InitializeComponent();
            Text = "新建画板";
            if (_fileModel != null)
            {
                txtName.Text = _fileModel.Name;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入画板名称！");
                return;
            }
            var service = new CommonService();
            var data = service.GetSketchpadData(CommonDefine.GetMyFileByUserId());
            var all = data.SelectMany(m => m.FileModels).ToList();
            // The passed model is looked up by Key in the freshly loaded list, so the rename
            // changes the copy that gets saved. A model without a key, or whose key is no longer
            // listed, is handled as a new sketchpad.
            FileModel target = _fileModel == null || string.IsNullOrEmpty(_fileModel.Key)
                ? null
                : all.FirstOrDefault(f => f.Key == _fileModel.Key);
            // The entry being renamed is left out of the clash check, so keeping the same name
            // while editing passes. Names are compared exactly, across all dates.
            if (all.Any(f => f.Name == name && f != target))
            {
                MessageBox.Show("画板名称已存在！");
                return;
            }
            if (target == null)
            {
                string folder = CommonDefine.GetMyFolderByUserId();
                Directory.CreateDirectory(folder);
                // The file name is a GUID in "N" form (32 hex digits, no dashes), so two
                // sketchpads with the same display name still get separate files.
                target = new FileModel { Key = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".llhb") };
                File.WriteAllBytes(target.Key, new byte[0]);
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                var module = data.FirstOrDefault(m => m.Name == today);
                if (module == null)
                {
                    module = new ModuleModel { Name = today };
                    // Inserting at index 0 keeps the newest date group, and within it the newest
                    // file, at the top.
                    data.Insert(0, module);
                }
                module.FileModels.Insert(0, target);
            }
            target.Name = name;
            if (!service.SaveSketchpadData(CommonDefine.GetMyFileByUserId(), data))
            {
                MessageBox.Show("保存画板失败！");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
            // The drawing program starts only after the list is saved and the dialog is closed. It
            // gets the owner's handle, or zero when there is no owner.
            CommonFuncs.StartJiHeZuoTu(Owner == null ? IntPtr.Zero : Owner.Handle, target.Key, CommonDefine.LlhbModelEdit, name, "");
        }

        private void InitializeComponent()
        {
            var lblName = new Label { Text = "画板名称：", AutoSize = true, Location = new Point(20, 28) };
            txtName = new TextBox { Name = "txtName", Location = new Point(100, 24), Size = new Size(260, 23) };
            btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(180, 70), Size = new Size(80, 28) };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(280, 70), Size = new Size(80, 28) };
            btnOk.Click += btnOk_Click;
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(390, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
