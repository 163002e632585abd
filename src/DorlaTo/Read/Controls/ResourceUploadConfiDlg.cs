using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The upload dialog: the resources to upload and where they go (my space or the public
    /// library). Upload closes it with DialogResult.OK. The branch dialogs (SELBEVEX, DortaVik)
    /// derive from it with their own layout.
    /// </summary>
    public class ResourceUploadConfiDlg : FrmBaseBigMsgDlg
    {
        private List<ResourceVo> _resources = new List<ResourceVo>();
        private UploadType _uploadType = UploadType.PRIVATE;
        private readonly RadioButton _private;
        private readonly RadioButton _public;
        private readonly ListBox _list;

        /// <summary>
        /// The share targets the branch dialogs collect ("0,2" = private and class).
        /// </summary>
        public string Share_to { get; set; }

        public ResourceUploadConfiDlg()
        {
            Text = "上传资源";
            Size = new Size(420, 320);
            _list = new ListBox { Location = new Point(16, 56), Size = new Size(388, 130) };
            _private = new RadioButton { Text = "我的资源", Location = new Point(16, 196), AutoSize = true, Checked = true };
            _public = new RadioButton { Text = "公共资源", Location = new Point(160, 196), AutoSize = true };
            Button upload = new Button { Text = "上传", Location = new Point(230, 250), Size = new Size(80, 28) };
            Button cancel = new Button { Text = "取消", Location = new Point(320, 250), Size = new Size(80, 28) };
            upload.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            cancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.AddRange(new Control[] { _list, _private, _public, upload, cancel });
        }

        /// <summary>
        /// For the branch dialogs, which build their own controls.
        /// </summary>
        public ResourceUploadConfiDlg(string msg)
        {
        }

        public virtual List<ResourceVo> Resources
        {
            get { return _resources; }
            set
            {
                _resources = value ?? new List<ResourceVo>();
                if (_list == null) return;
                _list.Items.Clear();
                foreach (ResourceVo vo in _resources) _list.Items.Add(vo.title ?? vo.filename ?? string.Empty);
            }
        }

        /// <summary>
        /// Writes edits made in the dialog back into Resources (this dialog edits none).
        /// </summary>
        public virtual void SaveChanges()
        {
        }

        public virtual void SetUploadConfig(UploadType type)
        {
            _uploadType = type;
            if (_public == null) return;
            _public.Checked = type == UploadType.PUBLIC;
            _private.Checked = type != UploadType.PUBLIC;
        }

        public virtual UploadType GetUploadConfig()
        {
            if (_public != null) _uploadType = _public.Checked ? UploadType.PUBLIC : UploadType.PRIVATE;
            return _uploadType;
        }
    }
}
