using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Module;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.View;
using DorlaTo.ICore.IReader;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The media-type drop-down of the resource centres: a list of the dictionary's media types
    /// under the combo box; a click picks one (MediaTypeChanged) and closes the list.
    /// </summary>
    public class FrmMediaTypeList : Form
    {
        private readonly ListBox _list = new ListBox();
        private readonly List<sys_dic> _types;

        public event EventHandler<MediatypeChangedArgs> MediaTypeChanged;

        public FrmMediaTypeList(List<sys_dic> types, sys_dic current)
        {
            _types = types ?? new List<sys_dic>();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            _list.Dock = DockStyle.Fill;
            _list.IntegralHeight = false;
            foreach (sys_dic d in _types) _list.Items.Add(d.dic_name ?? string.Empty);
            int index = current == null ? -1 : _types.FindIndex(d => d.id == current.id);
            if (index >= 0) _list.SelectedIndex = index;
            Height = Math.Max(1, Math.Min(_types.Count, 12)) * _list.ItemHeight + 4;
            _list.Click += (s, e) =>
            {
                if (_list.SelectedIndex < 0) return;
                if (MediaTypeChanged != null) MediaTypeChanged(this, new MediatypeChangedArgs(_types[_list.SelectedIndex]));
                Close();
            };
            Controls.Add(_list);
        }
    }

    /// <summary>
    /// Synchronises the chapters' own resources: the chapters ticked in the tree have their
    /// resources of this book uploaded to the user's space (the reader's upload job).
    /// </summary>
    public class FrmSynchronizationDlg : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        private readonly string _reader;
        private readonly commidity_book _book;
        private readonly List<Charpter> _selected = new List<Charpter>();
        private readonly Label _info = new Label { AutoSize = true, Location = new Point(16, 330) };

        public FrmSynchronizationDlg(List<Charpter> chapters, commidity_book book, string reader)
        {
            _reader = reader;
            _book = book;
            Text = "同步资源";
            Size = new Size(420, 420);
            ChapterControl tree = new ChapterControl { Location = new Point(16, 50), Size = new Size(388, 270) };
            tree.LoadChapter(chapters ?? new List<Charpter>());
            tree.SelectChapter += (s, e) =>
            {
                _selected.RemoveAll(c => c.pid == e.Chapter.pid);
                if (e.Selected) _selected.Add(e.Chapter);
            };
            Button sync = new Button { Text = "同步", Location = new Point(230, 350), Size = new Size(80, 28) };
            Button cancel = new Button { Text = "关闭", Location = new Point(320, 350), Size = new Size(80, 28) };
            sync.Click += (s, e) => Synchronize();
            cancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { tree, _info, sync, cancel });
        }

        /// <summary>
        /// The resources of this book in the ticked chapters.
        /// </summary>
        public List<ResourceVo> ChapterResources()
        {
            IReaderData data = BookReaderManager.Instance.GetInterface<IReaderData>(_reader, FileDefineService.ReaderDataSvr);
            if (data == null) return new List<ResourceVo>();
            List<resource> list = ReaderService.Instance.QureyLocalResources(_reader, data.CurrentCommidity);
            HashSet<string> ids = new HashSet<string>(_selected.Select(c => c.pid));
            return ReaderService.Instance.ConvertToVo(list.Where(r => r.res_format == "resource" && ids.Contains(r.chapter_id)).ToList());
        }

        private void Synchronize()
        {
            List<ResourceVo> list = ChapterResources();
            _info.Text = list.Count == 0 ? "所选章节没有可同步的资源" : string.Format("同步 {0} 个资源", list.Count);
            if (list.Count > 0) ReaderService.Instance.UploadResource(_reader, list);
        }
    }

    /// <summary>
    /// The resource window's synchronisation of one reader: its book's chapters.
    /// </summary>
    public class SynchronizeDlg : FrmSynchronizationDlg
    {
        public SynchronizeDlg(string reader)
            : base(ReaderChapters(reader), null, reader)
        {
        }

        private static List<Charpter> ReaderChapters(string reader)
        {
            IReaderData data = BookReaderManager.Instance.GetInterface<IReaderData>(reader, FileDefineService.ReaderDataSvr);
            return data == null || data.BookCharpters == null ? new List<Charpter>() : data.BookCharpters;
        }
    }

    /// <summary>
    /// Where uploads go by default (my space or the public library): the upload dialog's choice
    /// without the resource list.
    /// </summary>
    public class UploadConfigDlg : ResourceUploadConfiDlg
    {
        public UploadConfigDlg(UploadType type)
        {
            Text = "上传设置";
            SetUploadConfig(type);
        }

        public UploadType UploadCfgType
        {
            get { return GetUploadConfig(); }
        }
    }
}
