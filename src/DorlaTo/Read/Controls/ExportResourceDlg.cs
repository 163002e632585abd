/*
 * Lets the user pick book chapters on the left and resources on the right, then choose a .res
 * target path; callers read TargetFile and ExportResource once the dialog closes with OK. The
 * constructor order matters: the string helper must exist before the localized texts are set, the
 * reader id must be stored before Inital and LoadChapter look up reader data, and Inital must
 * create resManager before LoadChapter uses it. Ticking or unticking a chapter queries its
 * resources and inserts them into, or deletes them from, resManager. The manager's SelectedAll
 * event keeps checkAll in step without feeding the change back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Read.Controls;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.Model.Database;
using DorlaTo.Read.ResourceManager;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.Read.Module;
using DorlaTo.ICore.IReader;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Common.Global;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Read.Controls
{
    public partial class ExportResourceDlg : FrmBaseBigMsgDlg
    {
        /// <summary>
        /// Empty until the export button is clicked and a file is chosen in the save dialog.
        /// </summary>
        public string TargetFile { get { return targetFile; } }
        /// <summary>
        /// Empty until exportBtn_Click fills it from resManager's selected resources; an empty
        /// selection there stops the dialog from closing.
        /// </summary>
        public List<DorlaTo.Model.ResModel.Vo.ResourceVo> ExportResource { get { return reslist; } }

        /// <summary>
        /// Created before InitializeComponent and released when the form's Disposed event fires.
        /// </summary>
        private DorlaTo.Common.CharHelper.StringDataHelper _resHelper;
        /// <summary>
        /// Reader id from the constructor; it is the key for every BookReaderManager lookup in this
        /// class.
        /// </summary>
        string reader = "";
        IReaderData readerdata = null;
        List<DorlaTo.Model.ResModel.Vo.ResourceVo> reslist = new List<DorlaTo.Model.ResModel.Vo.ResourceVo>();
        string targetFile = "";
        DorlaTo.ModelService.ICommityService _comSvr = null;
        DorlaTo.Model.CommidityModel.CurrentCommidity _curCom = null;
        public ExportResourceDlg(string readerbz)
            : base()
        {
            ResHelper_Init();
            InitializeComponent();
            SetBranchResource();
            reader = readerbz;
            Inital();
            AddEvent();
            // At design time chapter loading is skipped, since it needs live reader data.
            if (!this.DesignMode)
                LoadChapter();
            this.Disposed += new EventHandler(ExportResourceDlg_Dispose);
        }
        /// <summary>
        /// 重置UI剩余资源
        /// </summary>
        private void SetBranchResource()
        {
            // Each text is looked up by key, with the literal as the fallback when the key is
            // absent.
            checkAllChapter.Text = _resHelper.GetStringValue("ExportResourceDlg.ChapterSelect", "章节全选");
            cannelBtn.Text = _resHelper.GetStringValue("ExportResourceDlg.Cancel", "取消");
            exportBtn.Text = _resHelper.GetStringValue("ExportResourceDlg.Export", "导出");
            checkAll.Text = _resHelper.GetStringValue("ExportResourceDlg.ResSelection", "资源全选");
            this.Text = _resHelper.GetStringValue("ExportResourceDlg.ExResPack", "导出资源包");
        }

        private void ExportResourceDlg_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        private void ResHelper_Init()
        {
            _resHelper = new DorlaTo.Common.CharHelper.StringDataHelper("ExportResourceDlg");
        }

        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }
        public void Inital()
        {
            _comSvr = CommityService.Instance;
            _curCom = _comSvr.CurrentCommidity.Clone();
            // The content page index of the reader's current book is cast to int and handed to the
            // resource manager as its page filter.
            int filterPage =(int) BookReaderManager.Instance.GetInterface<IReaderData>(reader, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;

            resManager = new ResourceManager.LocalResourceManager(LocalManagerType.EXPORT, reader, filterPage);
            resManager.SelectedAll += new Delegate.SelectedAllResourceEventHandler(resManager_SelectedAll);

            resManager.Name = "resManager";
            splitContainer1.Panel2.Controls.Add(resManager);
            resManager.Dock = DockStyle.Fill;
            // A huge page size with one page keeps every resource on a single page, so select-all
            // covers them all.
            resManager.PageSize = 9999999;//最大数量
            resManager.PageCount = 1;
            resManager.CurrentPage = 1;
        }

        private void ExportResourceDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks the handlers attached in AddEvent.
            RemoveEvent();
        }
        private void AddEvent()
        {
            this.checkAllChapter.CheckedChanged += new EventHandler(checkAllChapter_CheckedChanged);
            this.FormClosed += new FormClosedEventHandler(ExportResourceDlg_FormClosed);
        }
        private void RemoveEvent()
        {
            // A new delegate instance still removes the earlier one, because delegate equality
            // compares target and method.
            this.checkAllChapter.CheckedChanged -= new EventHandler(checkAllChapter_CheckedChanged);
            this.FormClosed -= new FormClosedEventHandler(ExportResourceDlg_FormClosed);
        }

        void resManager_SelectedAll(object sender, Read.Argment.SelectedAllArgs e)
        {
            // The handler is detached while Checked is set, so this programmatic change does not
            // call SelectedAllResource back into the manager.
            checkAll.CheckedChanged -= new EventHandler(checkAll_CheckedChanged);
            checkAll.Checked = e.SelectedAll;   
            checkAll.CheckedChanged += new EventHandler(checkAll_CheckedChanged);
        }

        private void LoadChapter()
        {
            readerdata = BookReaderManager.Instance.GetInterface<IReaderData>(reader, FileDefineService.ReaderDataSvr);
            List<Charpter> charpters = readerdata.BookCharpters;
            chapterCtrl.LoadChapter(charpters);
            List<Charpter> toSelect = new List<Charpter>();
            // Gathers the chapters of every page in readerdata.Pages without duplicates; for
            // example, pages 3 and 4 in chapter A add A only once.
            foreach (int pid in readerdata.Pages)
            {
                List<Charpter> list = readerdata.GetCharpter(pid, false, false).ToList();
                foreach (Charpter c in list)
                {
                    if (!toSelect.Contains(c))
                        toSelect.Add(c);
                }
            }
            chapterCtrl.ToSelectChapter(toSelect);
            // Setting checkAll.Checked also fires checkAll_CheckedChanged, which calls
            // SelectedAllResource(true) a second time.
            if (resManager.Resources.Count > 0)
            {
                resManager.SelectedAllResource(true);
                checkAll.Checked = true;
            }
        }
        private void chapterCtrl_SelectChapter(object sender, Read.Argment.SelectChapterArgs e)
        {
            // Resources are queried per current user id, current book id and the chapter's pid.
            DalResource dalResource = new DalResource();
            List<resource> reslist = dalResource.QueryResourceForExport(GlobalVariant.Instance.User.id, 
                GlobalVariant.Instance.MbookAttribute.id,
                e.Chapter.pid);
            // A chapter without resources leaves the manager unchanged, whether it was ticked or
            // unticked.
            if (reslist.Count == 0)
                return;
            List<DorlaTo.Model.ResModel.Vo.ResourceVo> reslist_vo = new List<DorlaTo.Model.ResModel.Vo.ResourceVo>();
            foreach (var eachRes in reslist)
            {
                var res = DorlaTo.Model.ResModel.Vo.ResourceVo.FromEntity(eachRes);
                reslist_vo.Add(res);
            }

            // Ticking a chapter inserts each of its resources, and unticking deletes each one.
            if (e.Selected)
            {
                foreach (var r in reslist_vo) resManager.Insert(r);
            }
            else
            {
                foreach (var r in reslist_vo ) resManager.Delete(r);
            }
        }


        private void cannelBtn_Click(object sender, EventArgs e)
        {
            // Callers see Cancel, and TargetFile keeps its previous value.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void exportBtn_Click(object sender, EventArgs e)
        {
            //判断有无资源
            reslist = resManager.GetSelectedResource();
            // With nothing selected the dialog simply stays open, without any message.
            if (reslist.Count == 0)
                return;
            //设置保存路径
            SaveFileDialog fDlg = new SaveFileDialog();
            fDlg.Title =_resHelper.GetStringValue("ExportResourceDlg.SaveRes","保存资源包");
            fDlg.Filter = _resHelper.GetStringValue("ExportResourceDlg.ResFile","资源包文件(*.res)|*.res");
            fDlg.FileName = "export.res";
            // Cancelling the save dialog keeps this dialog open and leaves targetFile unchanged.
            if (fDlg.ShowDialog() == DialogResult.Cancel) return;
            this.targetFile = fDlg.FileName;
            //继续
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // OK is set only after a path is chosen, so a caller that sees OK has a target file
            // and a non-empty resource list.
            this.Close();
        }

        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Pushes the box state to every resource in the manager.
            resManager.SelectedAllResource(checkAll.Checked);
        }
        /// <summary>
        /// 章节全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkAllChapter_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or unticks every chapter to match the box.
            chapterCtrl.SelectedAllChapter(checkAllChapter.Checked); 
        }
    }
}
