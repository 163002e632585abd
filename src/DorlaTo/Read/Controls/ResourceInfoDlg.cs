using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Argment;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// What the user chose in the resource dialog.
    /// </summary>
    public enum ResourceOprate
    {
        NONE,
        OPEN,
        UPLOAD,
        DELETE,
        /// <summary>
        /// The branch dialogs' further choices: saved only, put on the blackboard, made interactive.
        /// </summary>
        SAVE,
        WHITEBOARD,
        INTERACTION
    }

    /// <summary>
    /// The dialog of one of the user's resources: its name (editable; "保存" raises Save), type,
    /// book page and chapter, and the commands open, upload (to my space or the public library)
    /// and delete, which close it with Result set.
    /// </summary>
    public class ResourceInfoDlg : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        private readonly TextBox _title = new TextBox();
        private readonly RadioButton _private = new RadioButton { Text = "我的资源", AutoSize = true, Checked = true };
        private readonly RadioButton _public = new RadioButton { Text = "公共资源", AutoSize = true };

        public event EventHandler<ResourceVoArgs> Save;

        public ResourceVo Resource { get; private set; }
        public ResourceOprate Result { get; private set; }

        public ResourceInfoDlg(ResourceVo vo, commidity book)
        {
            Resource = vo;
            Result = ResourceOprate.NONE;
            Text = "资源信息";
            Size = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            _title.Text = vo.title;
            _title.Location = new Point(90, 56);
            _title.Width = 300;
            Label info = new Label
            {
                Location = new Point(20, 90),
                Size = new Size(380, 60),
                Text = string.Format("类型：{0}\n书籍：{1}  第{2}页\n章节：{3}", vo.resTypeName ?? vo.resType, book != null ? book.com_name : vo.bookName, vo.indexId, vo.chapterName)
            };
            _private.Location = new Point(20, 160);
            _public.Location = new Point(140, 160);
            Controls.AddRange(new Control[] { new Label { Text = "名称：", Location = new Point(20, 59), AutoSize = true }, _title, info, _private, _public });
            AddButton("保存", 20, (s, e) =>
            {
                Resource.title = _title.Text;
                if (Save != null) Save(this, new ResourceVoArgs(Resource));
            });
            AddButton("打开", 115, (s, e) => Finish(ResourceOprate.OPEN));
            AddButton("上传", 210, (s, e) => Finish(ResourceOprate.UPLOAD));
            AddButton("删除", 305, (s, e) => Finish(ResourceOprate.DELETE));
        }

        private void AddButton(string text, int x, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, 220), Size = new Size(85, 30) };
            b.Click += click;
            Controls.Add(b);
        }

        private void Finish(ResourceOprate result)
        {
            Result = result;
            DialogResult = DialogResult.OK;
            Close();
        }

        public void SetUploadConfig(UploadType type)
        {
            _public.Checked = type == UploadType.PUBLIC;
            _private.Checked = !_public.Checked;
        }

        public UploadType GetUploadConfig()
        {
            return _public.Checked ? UploadType.PUBLIC : UploadType.PRIVATE;
        }
    }
}
