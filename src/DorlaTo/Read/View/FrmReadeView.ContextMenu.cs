/*
 * Handles the right-click menu, page changes, closing and drag-and-drop for the book reader view.
 * bookCtrl_MouseRightClick runs only in Preparation mode. It asks m_readerSvr for one of three
 * menus: one for a plain resource, one for an icon group together with its child resources, or one
 * for an empty spot on the page. It stores the clicked resource in _resrightvo and routes item
 * clicks to contextreader_ItemClicked. That handler picks an action from the item's tag string.
 * Most actions write the change through dalRes first, then mirror it in bookCtrl, and many then
 * reload the local resource list. Drops onto the book are split by data format into timer-driven
 * downloads, word downloads, experiments and file drops, and page changes rebuild the shared
 * _pages list that drops use as their fallback page.
 */
namespace DorlaTo.Read.View {
    using Unity;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using DorlaTo.Common;
    using DorlaTo.Common.Catelog;
    using DorlaTo.Common.Controls;
    using DorlaTo.Common.Extension;
    using DorlaTo.Common.FileHelper;
    using DorlaTo.Common.Global;
    using DorlaTo.Common.Json;
    using DorlaTo.Define;
    using DorlaTo.ICore;
    using DorlaTo.LearningTools;
    using DorlaTo.LearningTools.ToolModel;
    using DorlaTo.Model.CommidityModel;
    using DorlaTo.Model.Database;
    using DorlaTo.Model.ResModel;
    using DorlaTo.Model.ResModel.Vo;
    using DorlaTo.ModelService.FlashService;
    using DorlaTo.ModelService.Service;
    using DorlaTo.Platform;
    using DorlaTo.Platform.Core.App;
    using DorlaTo.Platform.Core.MVVM;
    using DorlaTo.Platform.Error;
    using DorlaTo.Platform.ICore;
    using DorlaTo.Platform.Util;
    using DorlaTo.Read.Book;
    using DorlaTo.Read.Controls;
    using DorlaTo.Read.Delegate;
    using DorlaTo.Read.JSonRequest;
    using DorlaTo.Read.Module;
    using DorlaTo.Read.ResourceManager;
    using DorlaTo.Read.Service;
    using DorlaTo.Read.ToolBar.Services;
    using DorlaTo.DataAccess;

    public partial class FrmReadeView : FrmViewBase, ICore.IReader.IReaderData
    {
        #region curd操作

        /// <summary>
        /// 资源右键单击响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextreader_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only plain menu items are handled; any other item type returns early, before its Tag
            // is cast to ContentMenuData.
            if (e.ClickedItem.GetType().FullName != "System.Windows.Forms.ToolStripMenuItem")
                return;
            // The menu is hidden before the action runs, so it is not left open while the modal
            // dialogs in several cases below are shown.
            contextreader.Visible = false;
            // The tag string selects the action, and the data field carries its payload, whose
            // type depends on the case: RigthClickMenuData, ResourceVo or IcongroupResourceData.
            ContentMenuData data = (ContentMenuData)e.ClickedItem.Tag;
            switch (data.tag)
            {
                #region 图标组
                case "addResource":
                    // The payload holds the page index and the click position of the empty spot
                    // that was right-clicked.
                    RigthClickMenuData metadata = (RigthClickMenuData)data.data;
                    // GetCharpter returns a list, and its first entry is the chapter of that page;
                    // its pid and label give the new resource its chapter.
                    Charpter cpater = GetCharpter(metadata.index, false, false)[0];
                    AddResource(metadata.x, metadata.y, metadata.index, cpater.pid, cpater.label);
                    break;
                case "addHotzone":
                    // The current operation state is saved in laststatus before the book control
                    // is switched into hotzone drawing.
                    laststatus = this.bookCtrl.OpreateState;
                    bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_HOTZONE);
                    break;
                #endregion
                #region Icongroup中的资源
                #region 移出
                case "movesubres":
                    {
                        // Here _resrightvo is the icon group that was right-clicked and movevo is
                        // one of its members. Clearing parentid detaches the member in storage,
                        // and bookCtrl then removes it from the group on screen.
                        ResourceVo movevo = (ResourceVo)data.data;
                        movevo.parentid = "";
                        dalRes.UpdateResource(movevo);
                        //icon集合里移除
                        bookCtrl.moveOutFromIcongroup(_resrightvo, movevo);
                    }
                    break;
                #endregion
                #region    移到其他icongroup里
                case "movesubresinto":
                    {
                        IcongroupResourceData temp = (IcongroupResourceData)data.data;
                        // The resource takes the target group's id as its parent and copies the
                        // group's position, page index and chapter, so in storage it sits exactly
                        // where the target group icon is.
                        temp.resource.parentid = temp.icongroup.id;
                        temp.resource.x = temp.icongroup.x;
                        temp.resource.y = temp.icongroup.y;
                        temp.resource.indexId = temp.icongroup.indexId;
                        temp.resource.chapterId = temp.icongroup.chapterId;
                        temp.resource.chapterName = temp.icongroup.chapterName;
                        dalRes.UpdateResource(temp.resource);
                        //icon集合里修改数据
                        bookCtrl.MoveResIntoOtherIconGroup(_resrightvo, temp.icongroup, temp.resource);
                    }
                    break;
                #endregion
                #region    重命名
                case "renamesubres":
                    ResourceVo revo = (ResourceVo)data.data;
                    // The dialog is prefilled with the current title, and its caption and label
                    // come from localized strings with Chinese fallbacks.
                    IconGroupDlg dlg = new IconGroupDlg(revo.title, _resHelper.GetStringValue("FrmReader.Rename", "重命名"), _resHelper.GetStringValue("FrmReader.ResName", "资源名称"));
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        revo.title = dlg.Title;
                        dalRes.UpdateResource(revo);
                        //修改图标组里图标的title
                        bookCtrl.RenameResource(revo);
                    }
                    // The resource list is reloaded whether the dialog was confirmed or cancelled.
                    ReloadLocalResource(false);
                    break;
                #endregion
                #region    打开
                case "opensubres":
                    ResourceVo showvo = (ResourceVo)data.data;
                    // The action is marshalled through Invoke onto the form's UI thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (showvo.resFormat != "icongroup")
                            ShowResource(showvo, true);
                        else
                        {
                            // For a nested icon group, a Charpter is built from the group's
                            // chapter id, chapter name and page index, and is passed on to
                            // OpenSubResource.
                            Charpter pter = new Charpter();
                            pter.pid = showvo.chapterId;
                            pter.label = showvo.chapterName;
                            pter.pageindex = showvo.indexId;
                            // The reader that hosts frmTeachMap sits two parents up; its current
                            // commodity is compared with this view's own.
                            ICore.IReader.IReaderData reader = (ICore.IReader.IReaderData)frmTeachMap.Parent.Parent;
                            //判断打开的是教材的icon还是其他材料，这个俩的流程不一样
                            if (CurrentCommidity.MultimediaBookModel.commidity_book != null && CurrentCommidity.MultimediaBookModel.commidity_book.id == reader.CurrentCommidity.MultimediaBookModel.commidity_book.id)
                            {
                                ShowResource(showvo, true);

                            }
                            else
                            {
                                //打开多媒体
                                bookViewMode = BookViewMode.Preparation;


                                OpenSubResource(showvo, true,pter);
                            }

                        }
                    }));
                    break;
                #endregion
                #region    删除
                case "deletesubres":
                    ResourceVo deletevo = (ResourceVo)data.data;
                    // Deletion goes through the reader service, and the list is then reloaded so
                    // the removed entry disappears.
                    m_readerSvr.DeleteResource(deletevo);
                    ReloadLocalResource(false);
                    break;
                #endregion
                #endregion

                #region 第三方图标
                case "addicongroup":
                    ToolStripMenuItem toostrip = sender as ToolStripMenuItem;
                    RigthClickMenuData addmetadata = (RigthClickMenuData)data.data;
                    // A new group is only created when the payload's name is also "addicongroup".
                    if (addmetadata.name == "addicongroup")
                    {
                        IconGroupDlg idlg = new IconGroupDlg("新建图标组", "提示", "图标组名称");
                        if (idlg.ShowDialog() == DialogResult.OK)
                        {
                            // The id for the new row comes from the "DBTools" database service,
                            // keyed by the table name of ResourceVo.
                            var pid = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(new ResourceVo().GetTableName());
                            //新建icongroup
                            ResourceVo iconres = new ResourceVo();
                            iconres.id = pid;
                            iconres.isHotzone = false;
                            iconres.x = addmetadata.x;
                            iconres.y = addmetadata.y;
                            // Group icons are 24 by 24 with size 0, and every format and type
                            // field is set to "icongroup"; other branches test that string through
                            // resFormat.
                            iconres.width = 24;
                            iconres.height = 24;
                            iconres.indexId = addmetadata.index;
                            iconres.size = 0;
                            iconres.title = idlg.Title;
                            Charpter iconChapter = GetCharpter(iconres.indexId, false, false)[0];
                            iconres.chapterId = iconChapter.pid;
                            iconres.chapterName = iconChapter.label;
                            // The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss time, and
                            // lastChangeTime starts out equal to createTime.
                            iconres.createTime = DateTime.Now.ToString("s");
                            iconres.lastChangeTime = iconres.createTime;
                            iconres.userPlatformId = GlobalVariant.Instance.User.id;
                            // The book name, commodity id and platform id are taken from the
                            // currently open book.
                            iconres.bookName = m_CurrentCommidity.MultimediaBookModel.commidity_book.title;
                            iconres.commidityId = m_CurrentCommidity.MultimediaBookModel.commidity_book.id;
                            iconres.commidityPlatformId = m_CurrentCommidity.MultimediaBookModel.commidity_book.platform_id;
                            iconres.resFormat = "icongroup";
                            iconres.formatName = "icongroup";
                            iconres.resType = "icongroup";
                            iconres.resTypeName = "icongroup";
                            // The row is inserted first, then the book control draws the group.
                            // The user is told icons can be dragged into it, and Altered marks the
                            // commodity as changed.
                            dalRes.InsertResourceData(iconres);

                            bookCtrl.AddIconGroup(iconres);

                            Notification notice = new Notification(_resHelper.GetStringValue("FrmReader.DirectlyIntoGroup", "可以直接把图标拖拽进图标组"));
                            notice.Show();
                            CommityService.Instance.Altered = true;
                        }
                        // The dialog is disposed on both OK and Cancel.
                        idlg.Dispose();
                    }
                    break;
                #endregion


                #region icongroup
                case "open":
                    {
                        OpenSelectedResource();
                        break;
                    }
                case "changehots":
                    {
                        // The right-clicked resource is turned into a hotzone, both in storage and
                        // in the book control.
                        _resrightvo.isHotzone = true;
                        dalRes.UpdateResource(_resrightvo);
                        bookCtrl.ResourceToHotzone(_resrightvo);
                        break;
                    }
                case "changeres":
                    {
                        _resrightvo.isHotzone = false;
                        // Turning a hotzone back into a resource also clears its lock before
                        // saving.
                        _resrightvo.isLocked = false;
                        dalRes.UpdateResource(_resrightvo);
                        bookCtrl.HotzoneToResource(_resrightvo);
                        break;
                    }
                case "delres":
                    {
                        // A plain resource is deleted at once through the reader service. An icon
                        // group is only deleted after confirmation, and its members are deleted
                        // along with it.
                        if (_resrightvo.resFormat != "icongroup")
                        {
                            m_readerSvr.DeleteResource(_resrightvo);
                            ReloadLocalResource(false);
                        }
                        else
                        {
                            MessageBoxDlg msgdlg = new MessageBoxDlg();
                            msgdlg.InitialData(_resHelper.GetStringValue("FrmReader.DeleteIconGroups", "选定的图标组将被删除，图标组内的资源将会同时删除，您确定要删除该图标组吗？"), _resHelper.GetStringValue("FrmReader.Tips", "提示"), MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                            if (msgdlg.ShowDialog() == DialogResult.OK)
                            {

                                // The group's members are read from storage as entities and
                                // converted, and the group itself is placed first in the list.
                                var list = dalRes.QuerySubResourceForIconGroup(_resrightvo);
                                var subinlineres = new System.Collections.Generic.List<ResourceVo>();
                                subinlineres.Add(_resrightvo);
                                foreach (var k in list)
                                {
                                    var res = ResourceVo.FromEntity(k);
                                    subinlineres.Add(res);
                                }
                                // The whole list is removed from storage and from the book control
                                // in one call each. After that, each entry's file under
                                // UserResourceDir is deleted if it exists.
                                dalRes.DeleteResource(subinlineres);
                                bookCtrl.DeleteResource(subinlineres);
                                foreach (var subres in subinlineres)
                                {
                                    string filepath = "";
                                    // Each file has its own try block, so a failed delete shows
                                    // its message and the loop carries on with the next file.
                                    try
                                    {
                                        filepath = Path.Combine(GlobalVariant.Instance.UserResourceDir, subres.path);
                                        if (File.Exists(filepath))
                                            FileHelper.DeleteFile(filepath);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message);
                                    }
                                }
                                ReloadLocalResource(false);
                            }
                        }
                    }
                    break;
                case "unlock":
                    {
                        _resrightvo.isLocked = false;
                        dalRes.UpdateResource(_resrightvo);
                        // Unlock and lock both persist the flag and then tell the book control to
                        // update the hotzone.
                        bookCtrl.LockHotzone(_resrightvo, false);
                        break;
                    }
                case "lock":
                    {
                        _resrightvo.isLocked = true;
                        dalRes.UpdateResource(_resrightvo);
                        bookCtrl.LockHotzone(_resrightvo, true);
                        break;
                    }
                case "icongroup":
                    // No dalRes call is made in this branch; the book control is given the payload
                    // resource and the right-clicked resource as they are.
                    ResourceVo moveinres = data.data as ResourceVo;
                    //移入图标组
                    bookCtrl.MoveIntoIconGroup(moveinres, _resrightvo);
                    break;
                case "rename":
                    string label = _resHelper.GetStringValue("FrmReader.RenameLabel", "图标组名称");
                    // The dialog label reads as a group name for icon groups and as a resource
                    // name for anything else.
                    if (_resrightvo.resFormat != "icongroup")
                    {
                        label = _resHelper.GetStringValue("FrmReader.RenameLabel", "资源名称");
                    }

                    IconGroupDlg renamedlg = new IconGroupDlg(_resrightvo.title, _resHelper.GetStringValue("FrmReader.Rename", "重命名"), label);
                    if (renamedlg.ShowDialog() == DialogResult.OK)
                    {
                        _resrightvo.title = renamedlg.Title;
                        dalRes.UpdateResource(_resrightvo);
                        bookCtrl.RenameResource(_resrightvo);
                        //修改资源列表
                        ILocalResourceManager localResourceManager =
                            BookReaderManager.Instance.GetInterface<ILocalResourceManager>(tab,FileDefineService.ReaderResSvr);

                        localResourceManager.UpdateResource(_resrightvo, true);
                        ReloadLocalResource(false);
                    }
                    break;
                case "dismiss":
                    MessageBoxDlg dismissdlg = new MessageBoxDlg();
                    // Dismissing needs confirmation, and the dialog warns that the members will be
                    // shown stacked where the group was.
                    dismissdlg.InitialData(_resHelper.GetStringValue("FrmReader.DissolutionIconGroup", "选定的图标组将被解散，图标组内的资源将会叠加显示在此图标组处，您确定要解散该图标组吗？"), _resHelper.GetStringValue("FrmReader.Tips", "提示"), MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                    if (dismissdlg.ShowDialog() == DialogResult.OK)
                    {
                        var subres = dalRes.QuerySubResourceForIconGroup(_resrightvo);
                        var updatesubres = new System.Collections.Generic.List<ResourceVo>();
                        // Each member's parentid is cleared and saved one at a time, and only then
                        // is the group row deleted by id.
                        foreach (var k in subres)
                        {
                            var res = ResourceVo.FromEntity(k);
                            res.parentid = "";
                            updatesubres.Add(res);
                            dalRes.UpdateResource(res);
                        }
                        dalRes.DeleteResource(_resrightvo.id);
                        bookCtrl.DismissIcongroup(_resrightvo);
                        ReloadLocalResource(false);

                    }
                    break;
                #endregion

                case "preview":
                    //预览题卡
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The question card is previewed on the UI thread through Invoke.
                        ShowResource(_resrightvo, true);
                    }));
                    break;
                case "edit":
                    // The search object carries the resource id and the card's file content, read
                    // by ReadQuestionCard.
                    ResourceSearchVo rsVo = new ResourceSearchVo();
                    rsVo.resource_id = _resrightvo.id;
                    rsVo.TopicJson = ReadQuestionCard();
                    // The editor is only opened when no question card form is held in
                    // frmQuestionCard.
                    if (frmQuestionCard == null)
                    {
                        OpenQuestionCard(rsVo);
                    }
                    break;

				#region 基本删除
				case "delete":
					MessageBoxDlg msgdlgdelete = new MessageBoxDlg();
					// Unlike the other deletes, this prompt uses fixed Chinese text rather than
					// localized strings.
					msgdlgdelete.InitialData("确定要删除该资源吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
					if (msgdlgdelete.ShowDialog() == DialogResult.OK)
					{
						m_readerSvr.DeleteResource(_resrightvo);
					}
					break;
				#endregion
			}
        }
        #endregion


        /// <summary>
        /// Reads the current question card file into one string. The path is UserCurrentResDir, the
        /// resource id, a dot and resType, with no separator added, so the directory value must
        /// already end in one. For example "C:\res\" with id "abc" and type "xml" gives
        /// "C:\res\abc.xml". The lines are appended without their line breaks, so the result is a
        /// single line. StreamReader throws if the file is missing.
        /// </summary>
        private string ReadQuestionCard()
        {
            var path = string.Format("{0}{1}.{2}", GlobalVariant.Instance.UserCurrentResDir,
                _resrightvo.id, _resrightvo.resType);
            StringBuilder strxml = new StringBuilder();
            using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
            {
                String line;
                while ((line = sr.ReadLine()) != null)
                {
                    strxml.Append(line);
                }
            }
            return strxml.ToString();
        }

        private void LocalShowResource(ResourceVo resource)
        {
            // The resource is shown on the UI thread first, and the teach map is then synchronised
            // with it.
            this.Invoke(new MethodInvoker(() =>
            {
                ShowResource(resource, true);
            }));
            // The loop looks for the first teach map item whose resourceid equals the resource id,
            // then selects it through currentIndex and ChangeResource. If no item matches, the
            // selection is left unchanged.
            var length = frmTeachMap.TeachMapModel.Resource.items.Count;
            for (var i = 0; i < length; i++)
            {
                if (frmTeachMap.TeachMapModel.Resource.items[i].resourceid.Equals(resource.id))
                {
                    frmTeachMap.currentIndex = i;
                    frmTeachMap.ChangeResource(i);
                    break;
                }
            }
        }
        /*openicon*/
        private void OpenSelectedResource()
        {
            // A plain resource is shown directly. For an icon group, a second menu is built that
            // lists its members and the other icon groups.
            if (_resrightvo.resFormat != "icongroup")
                LocalShowResource(_resrightvo);
            else
            {
                var res = dalRes.QuerySubResourceForIconGroup(_resrightvo);
                var subinlineres = new System.Collections.Generic.List<ResourceVo>();
                foreach (var k in res)
                {
                    var resvo = ResourceVo.FromEntity(k);
                    subinlineres.Add(resvo);
                }
                var icongroups = bookCtrl.GetIconGroups();
                // The opened group is removed from the group list so the menu does not offer it as
                // a target for its own members.
                for (var i = 0; i < icongroups.Count; i++)
                {
                    if (icongroups[i].id == _resrightvo.id)
                    {
                        icongroups.RemoveAt(i);
                        break;
                    }
                }
                    // The last argument is true only when the view is in Reading mode.
                    contextreader = m_readerSvr.ShowContextMenuForOpenIcongroup(subinlineres, icongroups, bookViewMode == BookViewMode.Reading);
                    ContextMenuItemEvent();
                    // The handler is removed and then added again, so it is attached only once
                    // even when the menu is built several times.
                    contextreader.ItemClicked -= new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
                    contextreader.ItemClicked += new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
                    contextreader.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    contextreader.Closed += new ToolStripDropDownClosedEventHandler(contextreader_Closed);
            }
        }

        private void bookCtrl_MouseRightClick(object sender, MouseRightClickArgs e)
        {
            // Right-click menus are only offered in Preparation mode; in other modes nothing
            // happens.
            if (bookViewMode == BookViewMode.Preparation)
            {
                // A plain resource gets a menu with the list of icon groups. An icon group also
                // gets its members, read from storage. An empty spot gets a menu built from the
                // click coordinates and page index.
                if (e.Resource != null)
                    if (e.Resource.resFormat != "icongroup")
                        contextreader = m_readerSvr.ShowContextMenu(e.Resource, bookCtrl.GetIconGroups(), null);
                    else
                    {
                        var res = dalRes.QuerySubResourceForIconGroup(e.Resource);
                        var subinlineres = new System.Collections.Generic.List<ResourceVo>();
                        foreach (var k in res)
                        {
                            var resvo = ResourceVo.FromEntity(k);
                            subinlineres.Add(resvo);
                        }
                        contextreader = m_readerSvr.ShowContextMenu(e.Resource, bookCtrl.GetIconGroups(), subinlineres);
                    }
                else
                    contextreader = m_readerSvr.ShowContextMenu(e.X, e.Y, e.Index);
                ContextMenuItemEvent();
                contextreader.ItemClicked -= new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
                contextreader.ItemClicked += new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
                contextreader.Show(Control.MousePosition.X, Control.MousePosition.Y);
                // Show does not wait for a click, so _resrightvo is set before any item handler
                // reads it. It is null when the click hit an empty part of the page.
                this._resrightvo = e.Resource;
                contextreader.Closed += new ToolStripDropDownClosedEventHandler(contextreader_Closed);
            }
        }

        private void contextreader_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Keyboard focus goes back to the book control once the menu closes.
            bookCtrl.Focus();
        }

        private void FrmReadeView_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The book control is put back into the zoom state before the view closes.
            bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_ZOOM);


            // Errors raised while closing are handled by TryCatchUILayer and reported under
            // CloseBookError.
            ExcepionHandler.TryCatchUILayer(() =>
            {
                closeWin();
                if (bgworder != null && bgworder.CancellationPending)
                {
                    bgworder.CancelAsync();
                }

                //增加最近阅读
                int curentindex = 0;
                // The page index is only read while the control is alive and has a handle;
                // otherwise 0 is recorded.
                if (bookCtrl != null && !bookCtrl.IsDisposed && bookCtrl.IsHandleCreated)
                    curentindex = bookCtrl.GetCurrentPageIndex();
                Console.WriteLine("返回页码:" + curentindex);
                // A recently-read entry with both commodity ids and the page is written unless the
                // book is shown through ShowAsRecBook.
                if (!ShowAsRecBook)
                {
                    m_readerSvr.WriteRecentlyRead(
                        m_CurrentCommidity.CurrentMatOrAssModel.commidity.id,
                        m_CurrentCommidity.MultimediaBookModel.commidity.id,
                        curentindex);
                }
              	//保存页码记录
                icommitySvr.CurrentCommidity.CurrentMatOrAssModel.commidity.last_read_pageindex = curentindex;
				// Both last-read pages must be written before MultimediaBookModel is set to null
				// on the next line.
				icommitySvr.CurrentCommidity.MultimediaBookModel.commidity.last_read_pageindex = curentindex;
                icommitySvr.CurrentCommidity.MultimediaBookModel = null;
                // The interfaces registered for this tab are unregistered, and the host-change
                // handler is detached.
                BookReaderManager.Instance.UnRegisterInterface(tab);
                if (imainview != null)
                    imainview.HostChanging -= new Func<Form, Form, bool>(imainview_HostChaning);

                KillProcessHelper.Instance.shutallProcessBlackBord();

            }, ErrorCode.CloseBookError, null, null);



        }
        private void ShowSaveSucces()
        {
            // A success notice appears only when the open book model is a
            // MultimediaBookPreparationModel.
            if (m_CurrentCommidity.MultimediaBookModel is MultimediaBookPreparationModel)
            {
                Notification notice = new Notification("课件已保存成功！");
                notice.Show();
            }

        }

        void bookCtrl_PageIndexChangeEvent(object sender, PageIndexChangeEventArgs e)
        {
            // On each page change, _pages is rebuilt, the resource list is reloaded, and the
            // visible pages are published to GlobalVariant.
            SetPageChapterModel(e);
            ResouceRefresh();

            GlobalVariant.Instance.BookCurrentPages = _pages.ToArray();


        }

        /// <summary>
        /// 设置章节
        /// </summary>
        /// <param name="e"></param>
        void SetPageChapterModel(PageIndexChangeEventArgs e)
        {

            //创建页面显示记录（1-2）
            _pages.Clear();

            // In "page" mode only the new page is recorded. In spread mode, for example, NewIndex
            // 4 with OldIndex 2 gives [4, 5], NewIndex 1 gives [1], and an unchanged index gives
            // just that page.
            if (bookCtrl.GetPageMode() == "page")
            {
                _pages.Add(e.NewIndex);
            }
            else
            {
                if (e.NewIndex == e.OldIndex)
                {
                    _pages.Add(e.NewIndex);
                }
                else
                {
                    _pages.Add(e.NewIndex);
                    if (e.NewIndex != 1)
                        _pages.Add(e.NewIndex + 1);
                }
            }


        }

        void ResouceRefresh()
        {
            ReloadLocalResource(false);
        }

        private DorlaTo.ICore.ITransfer.IBookTaskManager _IBookTaskManager
        {
            get
            {
                // The task manager is resolved once, by the name "BookTaskManager", from the Unity
                // container, and is cached in _iBookTaskManager.
                if (_iBookTaskManager == null)
                {
                    _iBookTaskManager = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<DorlaTo.ICore.ITransfer.IBookTaskManager>("BookTaskManager");
                }

                return _iBookTaskManager;
            }
        }

        /// <summary>
        /// 将资源拖入当前书页上的过程处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bookCtrl_DragDrop(object sender, DragEventArgs e)
        {
            //资源推送的下载处理
            if (e.Data.GetDataPresent(typeof(ResourceDownloadInfo)))
            {
                // The download info travels in the timer's Tag, so timer_Tick handles it 50 ms
                // later, after the drop event has returned.
                Timer t = new Timer();
                ResourceDownloadInfo _download = (ResourceDownloadInfo)e.Data.GetData(typeof(ResourceDownloadInfo));
                t.Tag = _download;
                t.Tick += new EventHandler(timer_Tick);
                t.Interval = 50;
                t.Start();
            }
            else if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                Timer timer = new Timer();
                //模版配置推送数据
                var info = JsonConvert.DeserializeObject<ResourceDownloadInfo>(e.Data.GetData(DataFormats.StringFormat).ToString());
                dynamic _download = new DynamicJsonObject(null);
                _download.data = info;
                string data = _download.ToString();


                timer.Tag = info;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = 50;
                timer.Start();
            }
                //单词翻译
            else if (e.Data.GetDataPresent(typeof(Word)))
            {
                DoDragWord(e);
            }
            else if (e.Data.GetDataPresent(typeof(EmulateModel)))
            {
                //experiment过程
                bookCtrl.ResourceDragEnd();
                // An experiment is dropped at the position the book control reports. If no
                // position comes back, it is placed at x 150, y 100 with a 24 by 24 size on the
                // first visible page, which needs _pages to be non-empty.
                EmulateModel vo = (EmulateModel)e.Data.GetData((typeof(EmulateModel)));

                XElement localposition = bookCtrl.DropResource();
                if (localposition == null)
                {
                    localposition = new XElement("data",
                    new XElement("x", 150),
                    new XElement("y", 100),
                    new XElement("height", 24),
                    new XElement("width", 24),
                    new XElement("index", _pages[0]));
                }
                // The experiment service adds the resource and is given AddResourceFileTask as its
                // callback.
                exService.AddExperiment(vo, localposition, this.AddResourceFileTask);
            }
            else
            {

                // Any other drop is treated as a file drop, whose paths are stored in filelist for
                // timer1_Tick.
                filelist = (Array)e.Data.GetData(DataFormats.FileDrop);
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Interval = 50;
                timer1.Start();
            }

        }
        /// <summary>
        /// 单词资源下载
        /// </summary>
        /// <param name="e"></param>
        private void DoDragWord(DragEventArgs e)
        {
            // A dropped word is downloaded through the JSON request with the argument 5, and a
            // drop position is taken, using the same fallback as experiments.
            Word word = (e.Data.GetData(typeof(Word)) as Word);
            WordDownloadResult resdownload = JSonRequest.DownloadWord(word.res_Id, 5);
            System.Collections.Generic.List<WordDownloadStatus> robj = resdownload.result;
            bookCtrl.ResourceDragEnd();

            XElement localposition = bookCtrl.DropResource();
            if (localposition == null)
            {
                localposition = new XElement("data",
                new XElement("x", 150),
                new XElement("y", 100),
                new XElement("height", 24),
                new XElement("width", 24),
                new XElement("index", _pages[0]));
            }
            string res_id, parentid, chapterid;
            ResourceVo resourceVo = null;
            parentid = string.Empty; chapterid = string.Empty;
            string resTypeName = getResTypeName(word);
            // The placeholder icon gets a fresh GUID as its id with an empty parent and chapter.
            // It is created before the download starts, and the user is notified after.
            res_id = Guid.NewGuid().ToString();
            createDownLoadIcon(word, localposition, res_id, parentid, chapterid, resTypeName, ref resourceVo);

            downLoadWord(word, robj, localposition, res_id, parentid, chapterid, resTypeName, resourceVo);
            noticeUI(word);
        }

        private string getResTypeName(Word word)
        {
            // The extension without its leading dot becomes the type name: "lesson.mp3" gives
            // "mp3", and a name with no extension gives an empty string.
            string exname = Path.GetExtension(word.filename);
            if (exname.StartsWith("."))
            {
                exname = exname.Substring(1);
            }
            return exname;
        }

      
        //UI上通知资源拖到书页成功
        private void noticeUI(Word word)
        {
            // The notice is only posted when the handle is valid and the call comes from another
            // thread; on the UI thread itself nothing is shown.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {

                    // The text is the localized word for resource, the word title in quotes, and
                    // the localized suffix.
                    Notification notice = new Notification(string.Format(_resHelper.GetStringValue("FrmReader.Resource", "资源") + "\"{0}\"" + _resHelper.GetStringValue("FrmReader.AddToList", "已经添加到下载列表中，下载完成后将添加到书页上!"), word.title));
                    notice.Show(this);
                }));
            }
        }
    }
}
