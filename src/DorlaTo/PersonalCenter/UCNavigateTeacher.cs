/*
 * Runs the teacher's side of the class-space navigation panel. The header shows the avatar and
 * name, there are create and join buttons, a class label that opens a drop-down of joined classes,
 * and four section buttons. Each click builds a relative page address and passes it to the private
 * SetParams(string). That method checks that the user has joined a class, installs a ScriptManager
 * as the browser's ObjectForScripting, and then navigates or refreshes WebBrowser1. Joined classes
 * are fetched through ClassSpaceSvrManager into JoinClassresult, either on a BackgroundWorker or
 * inline, and ShowJoinClassresult makes the first class current. The host must assign UCClassRoom
 * and WebBrowser1 before InitialData or any navigation, because both are dereferenced without
 * checks.
 */
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Model;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.PersonalCenter.View;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.Platform.Core.Service;
using Unity;
using DorlaTo.Platform.ICore;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;

namespace DorlaTo.PersonalCenter
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class UCNavigateTeacher : UserControl, IUCNavigateClass
    {
        /// <summary>
        /// Per-class navigation buttons made by AddClass. The selection loops, DeleteClass and
        /// EditeClass find entries by the inner button's Tag, which holds the class number.
        /// ShowJoinClassresult empties this list.
        /// </summary>
        List<UCNavigateBtn> UCNavigateBtnList = new List<UCNavigateBtn>();

        public UCNavigateTeacher()
        {
            InitializeComponent();
            // Resolved before anything else, because almost every handler records a user action
            // through this service.
            this.IUserActionService = FacadeExtension.BusLayer(MyApp.Facade).UserAction;
            Setresource();
            // Must run after InitializeComponent, since the variants below attach handlers to or
            // detach them from pbxUserHead.
            SetHeadClickMethod();
        }

        private void Setresource()
        {
            // Only button visibility is applied here; images are loaded later in OnLoad.
            SetBtnVisb();
        }

        private void SetBtnVisb()
        {

            // Each section button's visibility comes from a flag on the product project's resource
            // object, so a product can hide a section entirely.
            btnClassmanage.Visible = GlobalVariant.Instance.ProductProject.Resource.btnWenDa_ClassVisible;
            btnClassNote.Visible = GlobalVariant.Instance.ProductProject.Resource.btnShare_ClassVisible;
            btnClassShares.Visible = GlobalVariant.Instance.ProductProject.Resource.btnNote_ClassVisible;
            btnclassQU.Visible = GlobalVariant.Instance.ProductProject.Resource.btnWenDa_ClassVisible;

        }

        private void SetHeadClickMethod()
        {

            // Hands this control and the base name "SetHeadClick" to the product project's
            // InvokeBranchMethod. The methods in the region below differ only in what they do to
            // the avatar Click handler.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetHeadClick");

        }

        #region 用户头像点击方法

        /// <summary>
        /// Removes pbxUserHead_Click, so clicking the avatar does nothing.
        /// </summary>
        private void SetHeadClick_lorsania()
        {
            //解除用户头像的事件
            this.pbxUserHead.Click -= pbxUserHead_Click;
        }

        /// <summary>
        /// Attaches pbxUserHead_Click, so clicking the avatar opens the personal module.
        /// </summary>
        private void SetHeadClick()
        {
            this.pbxUserHead.Click += pbxUserHead_Click;
        }

        private void SetHeadClick_belrotro()
        {
            this.pbxUserHead.Click += pbxUserHead_Click;
        }

        private void SetHeadClick_alvorioselftest()
        {
            this.pbxUserHead.Click += pbxUserHead_Click;
        }

        /// <summary>
        /// Leaves the avatar Click handler as it is.
        /// </summary>
        private void SetHeadClick_alvorioteachtest()
        {

        }


        #endregion

        /// <summary>
        /// Class number of the current class. The share, Q&amp;A and notice pages append it as
        /// classNum; when it is null the query ends in an empty "classNum=".
        /// </summary>
        public String SelectClassNum { get; set; }

        public String SelectClassName { get; set; }

        /// <summary>
        /// Host-supplied container that shows or hides the "no class joined" placeholder.
        /// </summary>
        public UCClassRoom UCClassRoom { get; set; }

        /// <summary>
        /// Host-supplied browser that displays every page this panel navigates to.
        /// </summary>
        public WebBrowserExt WebBrowser1 { get; set; }

        private DorlaTo.ICore.IUserAtionRec.IUserActionService IUserActionService { get; set; }
        /// <summary>
        /// 设置跳转访问界面,标签名
        /// </summary>
        /// <param name="param"></param>
        private void SetParams(string param)
        {
            // Guard that returns early when the argument is an EventArgs instance.
            if (typeof(System.EventArgs).IsInstanceOfType(param))
            {
                return;
            }
            // Stops before touching ObjectForScripting or navigating once the browser control has
            // been disposed.
            if (WebBrowser1.IsDisposed)
            {
                return;
            }
            // An empty address skips navigation, but the section highlight is still reset and
            // focus still moves below.
            if (!string.IsNullOrEmpty(param.ToString()))
            {
                // The create page (getOrgName.do) and the join page (searchClass.do) must open
                // even when no class is joined, so they set this flag to skip the membership check
                // further down.
                bool hasClassList = false;//访问加入班级界面，如果有班级，显示我的班级，否则不显示
                if (param.Contains("getOrgName.do"))
                {
                    hasClassList = true;
                    GetJoinClassresult();
                }

                if (param.Contains("searchClass.do"))
                {
                    hasClassList = true;
                    GetJoinClassresult();
                    // The join page refreshes the class label inline, so the drop-down is current
                    // when the page appears.
                    ShowJoinClassresult();
                }

                // Every other page needs a class. When the cached list is null or empty, the
                // server is asked again directly, because the background load may not have
                // finished yet.
                if ((JoinClassresult == null || JoinClassresult.result.Count == 0) && !hasClassList)
                {
                    ClassSpaceSvrManager manager = new ClassSpaceSvrManager();
                    JoinClassNameAndNumResult classlist = manager.GetJoinClassNameAndNumResult(GlobalVariant.Instance.User.id);
                    if (classlist == null || classlist.result.Count == 0)
                    {
                        using (MessageBoxDlg msgBox = new MessageBoxDlg())
                        {
                            msgBox.InitialData("没有加入班级，请先加入班级！", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Normal);
                            msgBox.StartPosition = FormStartPosition.CenterParent;
                            msgBox.ShowDialog();
                            // After the message, this opens the join dialog modally through the
                            // same handler the join button uses. It then marks the join button
                            // selected, clears the section highlight and returns without
                            // navigating.
                            btnPublish_Click(btnJionClass, null);
                            btnJionClass.Selected = true;
                            this.SetbackColor();
                        }
                        return;
                    }
                    else
                    {
                        // Classes do exist, so the cached list and label are refreshed in the
                        // background while navigation goes ahead.
                        ShowMyClasses();
                    }
                }


                ScriptManager scriptManager = new ScriptManager();
                // The scripting object gets a reference back to this panel before the page loads,
                // so calls from the page's script can reach it.
                scriptManager.UCNavigateTeacher = this;
                WebBrowser1.ObjectForScripting = scriptManager;
                // The relative address is appended directly to WebClient.ValtetroUri's string. For
                // example, "class/searchClass.do?paramNewpage=123" is added to whatever that base
                // string ends with.
                string url = string.Format("{0}{1}", WebClient.ValtetroUri.ToString(), param);
                UCClassRoom.HideNoJionClass();
                // Most callers append paramNewpage with the current ticks, which makes each
                // address unique. Refresh is therefore reached mainly for addresses without ticks,
                // such as "class/getOrgName.do" from NavigatClass.
                if (WebBrowser1.Url != null && WebBrowser1.Url.ToString() == url)
                {
                    WebBrowser1.Refresh();
                }
                else
                {
                    WebBrowser1.Navigate(url, null);
                }
                WebBrowser1.BringToFront();
            }
            // Clears every section highlight. Callers that want an item highlighted call
            // SetSelelctbackColor after this method returns, so that call must stay after
            // SetParams.
            SetbackColor();
            // Moves keyboard focus to the 1x2 pixel, borderless textBox1, which takes it off the
            // button that was just clicked.
            textBox1.Focus();
        }
        
        /// <summary>
        /// 菜单单机事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPublished_Click(Object sender, System.EventArgs e)
        {
            // Clears the create and join selection and un-highlights the previous CurrentSelected
            // before the new selection is applied.
            this.showOrigion(sender as ButtonEx);

            // Exactly one entry in the list ends up selected: the one whose inner button raised
            // the click.
            foreach (UCNavigateBtn btn in this.UCNavigateBtnList)
            {
                if (btn.btnPublished != sender)
                {
                    btn.Seleceted = false;
                }
                else
                {
                    btn.Seleceted = true;
                }
            }
            CurrentSelected = sender as Control;
            // The inner button's Tag must hold the class number; a null Tag would throw here.
            SetParams("class/getClassInfoByClassNum.do?classNum=" + CurrentSelected.Tag.ToString() + "&paramNewpage=" + DateTime.Now.Ticks);
            this.IUserActionService.AddUserActionTime("classSpace_ShowClass");
            // Syncs the label and drop-down to this class. Through lblclasscombox_Click this loads
            // the class page again via btnClassmanage.
            ShowCurrentClass(CurrentSelected.Text.Trim(), CurrentSelected.Tag.ToString());
        }

        /// <summary>
        /// 显示原来颜色布局
        /// </summary>
        /// <param name="clickBtn"></param>
        private void showOrigion(ButtonEx clickBtn)
        {
            // With a null clickBtn, both create and join lose their selection. With one of them
            // passed in, that button keeps whatever state it has.
            if (clickBtn != this.btnCreateClass && this.btnCreateClass.Selected)
            {
                this.btnCreateClass.Selected = false;
            }
            if (clickBtn != this.btnJionClass && this.btnJionClass.Selected)
            {
                this.btnJionClass.Selected = false;
            }

            // Un-highlights the list entry matching CurrentSelected. When CurrentSelected is
            // btnClassmanage, no entry matches and only the reference is cleared.
            if (CurrentSelected != null)
            {
                foreach (UCNavigateBtn btn in UCNavigateBtnList)
                {
                    if (btn.btnPublished == CurrentSelected)
                    {
                        btn.Seleceted = false;
                        btn.btnPublished.Selected = false;
                    }
                }
                CurrentSelected = null;
            }
        }

        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pnlClasses_Paint(object sender, PaintEventArgs e)
        {
            Control ctlMain = sender as Control;
            // Draws a 1-pixel vertical line two pixels in from the right edge over the full
            // height. At the designed width of 229 that is x = 227.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(170, 200, 224), 1), ctlMain.Width - 2, 0, ctlMain.Width - 2, ctlMain.Height);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer this block is skipped, so images, the global user and event wiring
            // are only touched at run time.
            if (!this.DesignMode)
            {

                this.InitialImage();

                //初始化头像与姓名
                this.pbxUserHead.Image = GlobalVariant.Instance.User.Image;
                this.lblUserName.Text = GlobalVariant.Instance.User.name;

                // This is the only place the click handlers and the Disposed handler are attached.
                // If the control is never loaded, UCNavigateTeacher_Disposed does not run.
                RegisterEvents();
            }
            // The create button is made visible no matter what.
            this.btnCreateClass.Visible = true;
        }
        private void InitialImage()
        {
            // Each image is applied through the SetImage extension with a property selector.
            // DisposeImage sets the same slots to null, so both methods must change together.
            this.SetImage(t => t.BackgroundImage, ImageResource.classspace_classbg);

            this.btnCreateClass.SetImage(t => t.NormalImage, ImageResource.classspace_Newclass_up);
            this.btnCreateClass.SetImage(t => t.HoverImage, ImageResource.classspace_Newclass_over);
            this.btnCreateClass.SetImage(t => t.DownImage, ImageResource.classspace_Newclass_down);
            this.btnCreateClass.SetImage(t => t.SelectedImage, ImageResource.classspace_Newclass_up);

            this.btnJionClass.SetImage(t => t.NormalImage, ImageResource.classspace_Addclass_up);
            this.btnJionClass.SetImage(t => t.HoverImage, ImageResource.classspace_Addclass_over);
            this.btnJionClass.SetImage(t => t.DownImage, ImageResource.classspace_Addclass_down);
            // The join button shows its "down" image when selected, while the create button shows
            // its "up" image.
            this.btnJionClass.SetImage(t => t.SelectedImage, ImageResource.classspace_Addclass_down);

            this.pnlcreateclassbg.SetImage(t => t.BackgroundImage, ImageResource.classspace_createclassbg);

            this.pnlheadbg.SetImage(t => t.BackgroundImage, ImageResource.classspace_headerbg);

            this.pboxclasscombox.SetImage(t => t.Image, ImageResource.classspace_classarrow);

            this.btnClassmanage.SetImage(t => t.NormalImage, ImageResource.classspace_classmanage_up);
            this.btnClassmanage.SetImage(t => t.HoverImage, ImageResource.classspace_classmanage_selected);
            this.btnClassmanage.SetImage(t => t.DownImage, ImageResource.classspace_classmanage_selected);
            this.btnClassmanage.SetImage(t => t.SelectedImage, ImageResource.classspace_classmanage_selected);
 
            this.btnClassNote.SetImage(t => t.NormalImage, ImageResource.classspace_classnote_up);
            this.btnClassNote.SetImage(t => t.HoverImage, ImageResource.classspace_classnote_selected);
            this.btnClassNote.SetImage(t => t.DownImage, ImageResource.classspace_classnote_selected);
            this.btnClassNote.SetImage(t => t.SelectedImage, ImageResource.classspace_classnote_selected);

            this.btnclassQU.SetImage(t => t.NormalImage, ImageResource.classspace_classquestion_up);
            this.btnclassQU.SetImage(t => t.HoverImage,ImageResource.classspace_classquestion_selected);
            this.btnclassQU.SetImage(t => t.DownImage, ImageResource.classspace_classquestion_selected);
            this.btnclassQU.SetImage(t => t.SelectedImage, ImageResource.classspace_classquestion_selected);

            this.btnClassShares.SetImage(t => t.NormalImage, ImageResource.classspace_classshare_up);
            this.btnClassShares.SetImage(t => t.HoverImage, ImageResource.classspace_classshare_selecte);
            this.btnClassShares.SetImage(t => t.DownImage, ImageResource.classspace_classshare_selecte);
            this.btnClassShares.SetImage(t => t.SelectedImage, ImageResource.classspace_classshare_selecte);

            this.pnlSpilts.SetImage(t => t.BackgroundImage, ImageResource.classspace_pnlspilts);
        }

        /// <summary>
        /// Mirror of InitialImage, run from the Disposed handler. It clears every image slot that
        /// InitialImage set.
        /// </summary>
        private void DisposeImage()
        {
            this.SetImage(t => t.BackgroundImage, null);

            this.btnCreateClass.SetImage(t => t.NormalImage, null);
            this.btnCreateClass.SetImage(t => t.HoverImage, null);
            this.btnCreateClass.SetImage(t => t.DownImage, null);
            this.btnCreateClass.SetImage(t => t.SelectedImage, null);

            this.btnJionClass.SetImage(t => t.NormalImage, null);
            this.btnJionClass.SetImage(t => t.HoverImage, null);
            this.btnJionClass.SetImage(t => t.DownImage, null);
            this.btnJionClass.SetImage(t => t.SelectedImage, null);

            this.pnlcreateclassbg.SetImage(t => t.BackgroundImage, null);

            this.pboxclasscombox.SetImage(t => t.Image, null);

            this.pnlheadbg.SetImage(t => t.BackgroundImage, null);
            this.btnClassmanage.SetImage(t => t.NormalImage, null);
            this.btnClassmanage.SetImage(t => t.HoverImage, null);
            this.btnClassmanage.SetImage(t => t.DownImage, null);
            this.btnClassmanage.SetImage(t => t.SelectedImage, null);

            this.btnClassNote.SetImage(t => t.NormalImage, null);
            this.btnClassNote.SetImage(t => t.HoverImage, null);
            this.btnClassNote.SetImage(t => t.DownImage, null);
            this.btnClassNote.SetImage(t => t.SelectedImage, null);

            this.btnclassQU.SetImage(t => t.NormalImage, null);
            this.btnclassQU.SetImage(t => t.HoverImage,null);
            this.btnclassQU.SetImage(t => t.DownImage, null);
            this.btnclassQU.SetImage(t => t.SelectedImage, null);

            this.btnClassShares.SetImage(t => t.NormalImage, null);
            this.btnClassShares.SetImage(t => t.HoverImage, null);
            this.btnClassShares.SetImage(t => t.DownImage, null);
            this.btnClassShares.SetImage(t => t.SelectedImage, null);

            this.pnlSpilts.SetImage(t => t.BackgroundImage, null);
        }

        private void pbxUserHead_MouseEnter(object sender, EventArgs e)
        {
            // Hover colour goes on the avatar's parent panel, which is pnlheadbg, rather than on
            // the picture box itself.
            pbxUserHead.Parent.BackColor = Color.FromArgb(0, 131, 243);
        }

        private void pbxUserHead_MouseLeave(object sender, EventArgs e)
        {
            // Leaving sets a fixed light grey; it does not restore the colour the panel had
            // before.
            pbxUserHead.Parent.BackColor = Color.FromArgb(215, 215, 215);
        }
        /// <summary>
        /// 初始化数据显示班级
        /// </summary>
        public void InitialData()
        {
            // The class list loads asynchronously. The selection is cleared and the placeholder
            // shown at once, and the placeholder is hidden later, once ShowJoinClassresult
            // navigates to a class through SetParams.
            ShowMyClasses();
            showOrigion(null);
            UCClassRoom.ShowNoJionClass();

        }


        private void ShowMyClasses()
        {
            // show the general info
            DateWorker = new BackgroundWorker();
            DateWorker.DoWork += new DoWorkEventHandler(DateWorker_DoWork);
            DateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DateWorker_RunWorkerCompleted);
            DateWorker.RunWorkerAsync();
        }

        private void DateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only assigns JoinClassresult; no controls are touched
            // here.
            GetJoinClassresult();
        }

        private void DateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the thread that started the worker when that thread
            // has a synchronisation context, which lets the controls be updated here.
            ShowJoinClassresult();
        }


        /// <summary>
        /// 获取已经加入的班级
        /// </summary>
        private void GetJoinClassresult()
        {
            ClassSpaceSvrManager manager = new ClassSpaceSvrManager();
            // Overwrites the shared cache that SetParams, btnPublish_Click and the drop-down read.
            // It is called both on the worker and inline on the UI thread.
            JoinClassresult = manager.GetJoinClassNameAndNumResult(GlobalVariant.Instance.User.id);
        }
        /// <summary>
        /// 显示我加入的班级
        /// </summary>
        private void ShowJoinClassresult()
        {
            // Drops every per-class button added by AddClass. The list is rebuilt only by later
            // AddClass calls.
            UCNavigateBtnList.Clear();

            //初始化班级下拉列表
            if (JoinClassresult != null)
            {
                this.pboxclasscombox.Visible = true;
                // Only the first class is used because of the break. For example, with [A(101),
                // B(102)] the label shows A, the label, manage button and arrow tags become "101",
                // and the class 101 page opens.
                foreach (JoinClassNameAndNum list in JoinClassresult.result)
                {     
                      lblclasscombox.Text = list.class_name;
                      lblclasscombox.Tag = list.class_num;
                      btnClassmanage.Tag = list.class_num;
                      pboxclasscombox.Tag = list.class_num;
                      SelectClassName = list.class_name;

                      lblclasscombox_Click(btnClassmanage, null);
                      break;
                }
            }

            // With no classes, the label shows "暂无班级" and its tags are cleared. Clicking manage
            // then requests the class page with an empty classNum.
            if (JoinClassresult == null || JoinClassresult.result.Count == 0)
            {
                lblclasscombox.Text = "暂无班级";
                this.pboxclasscombox.Visible = false;
                this.lblclasscombox.Tag = null;
                btnClassmanage.Tag = null;
                SetbackColor();
                this.lblclasscombox.Cursor = Cursors.Default;
                this.UCClassRoom.ShowNoJionClass();
            }

            // Re-fits the height to the parent; this needs Parent to be set.
            pnlClassesHight();

            // Any non-blank text, the placeholder text included, gets the hand cursor, which
            // replaces the Default cursor set just above.
            if (lblclasscombox.Text.Trim() != "")
            {
                this.lblclasscombox.Cursor = Cursors.Hand;
            }
        }   


        /// <summary>
        /// Handles the manage button. It is also called directly with btnClassmanage as sender,
        /// which must be a ButtonEx because SetSelelctbackColor casts it.
        /// </summary>
        private void lblclasscombox_Click(object sender, EventArgs e)
        {
            this.btnClassmanage.BackColor = Color.Transparent;            
            showOrigion(sender as ButtonEx);          
            // Reads CurrentSelected.Tag right away, so sender must not be null.
            CurrentSelected = sender as Control;
            if (CurrentSelected.Tag != null)
            {
                SetParams("class/getClassInfoByClassNum.do?classNum=" + CurrentSelected.Tag.ToString() + "&paramNewpage=" + DateTime.Now.Ticks);
            }
            else
            {
                //未加入班级
                SetParams("class/getClassInfoByClassNum.do?classNum=" + "" + "&paramNewpage=" + DateTime.Now.Ticks);
            }
            IUserActionService.AddUserActionTime("classSpace_ShowClass");
            // Highlights the manage button. This happens after SetParams, which had just cleared
            // all highlights.
            SetSelelctbackColor(sender);

            // When Tag is null (no class), SelectClassNum keeps its earlier value.
            if (CurrentSelected != null && CurrentSelected.Tag != null)
            {
                SelectClassNum = CurrentSelected.Tag.ToString();
            }
        }

        /// <summary>
        /// 创建班级，管理班级事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPublish_Click(Object sender, System.EventArgs e)
        {
            // Shared by the create and join buttons. The placeholder is hidden only when the
            // cached list already holds a class.
            if (JoinClassresult != null && JoinClassresult.result.Count > 0)
            {
                this.UCClassRoom.HideNoJionClass();
            }

            // Only btnCreateClass opens the create dialog. Any other sender, including the join
            // button passed from SetParams, opens the join dialog.
            if (sender == this.btnCreateClass)
            {
                // Creating a class needs a non-blank real name on the user; without one, a warning
                // dialog is shown instead.
                if (GlobalVariant.Instance.User.name != null && GlobalVariant.Instance.User.name.Trim() != "")
                {
                    this.textBox1.Focus();
                    this.btnCreateClass.Selected = false;
                    FrmCreateClass frmCreateClass = new FrmCreateClass(IUserActionService);
                    // When the dialog reports a created class, frmCreateClass_ClassJoinEvent
                    // navigates straight to it.
                    frmCreateClass.ClassJoinEvent += new EventHandler<ClassComboBoxItemEventArg>(this.frmCreateClass_ClassJoinEvent);
                    frmCreateClass.ShowDialog();
                }
                else
                {
                    //需要先填写真实姓名
                    MessageBoxDlg msgBox = new MessageBoxDlg();
                    msgBox.InitialData("请您先填写真实姓名,重新登录后创建班级!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    msgBox.ShowDialog();
                }

            }
            else
            {
                this.textBox1.Focus();
                this.btnJionClass.Selected = false;
                FrmJoin frmJion = new FrmJoin(IUserActionService);
                frmJion.ShowDialog();
            }

            // Runs after the modal dialog closes. It clears the other button's selection and any
            // current list selection.
            showOrigion(sender as ButtonEx);
        }

        private void frmCreateClass_ClassJoinEvent(object sender, ClassComboBoxItemEventArg e)
        {
            //创建完班级，直接访问创建的班级
            SetParams("class/getClassInfoByClassNum.do?classNum=" + e.Classnum + "&paramNewpage=" + DateTime.Now.Ticks);
            IUserActionService.AddUserActionTime("classSpace_ShowClass");
            // Refetches the joined classes inline, so the new class is in the drop-down, then
            // makes it current.
            ShowCurrentClass(e.Classname, e.Classnum);
        }
        /// <summary>
        /// 内容内部访问界面
        /// </summary>
        /// <param name="type">1为创建班级，2为加入班级</param>
        public void SetPage(int type)
        {
            // Hides the placeholder first, since both target pages are meant to show without a
            // class.
            this.UCClassRoom.HideNoJionClass();
            object sender = null;
            // 1 opens the create page; any other value, not only 2, opens the join page.
            if (type == 1)
            {
                sender = this.btnCreateClass;
                SetParams("class/getOrgName.do?paramNewpage=" + DateTime.Now.Ticks);
                IUserActionService.AddUserActionTime("classSpace_CreateClass");
            }
            else
            {
                sender = this.btnJionClass;
                SetParams("class/searchClass.do?paramNewpage=" + DateTime.Now.Ticks);
                IUserActionService.AddUserActionTime("classSpace_JoinClass");
            }
            // Runs after navigation. It keeps the chosen button's state and clears the other one
            // along with the list selection.
            this.showOrigion(sender as ButtonEx);
        }
        /// <summary>
        /// 创建班级
        /// </summary>
        /// <param name="class_name"></param>
        /// <param name="class_num"></param>
        public void AddClass(string class_name, string class_num)
        {
            // A class number already in the list is ignored, so adding the same class twice does
            // nothing.
            foreach (UCNavigateBtn btnNavi in this.UCNavigateBtnList)
            {
                if (btnNavi.btnPublished.Tag.ToString() == class_num)
                {
                    return;
                }
            }

            UCNavigateBtn btnNavigate = new UCNavigateBtn();
            btnNavigate.BackColor = System.Drawing.Color.FromArgb(206, 231, 253);
            btnNavigate.Dock = System.Windows.Forms.DockStyle.Top;
            btnNavigate.Location = new System.Drawing.Point(0, 0);
            btnNavigate.Seleceted = false;
            btnNavigate.Size = new System.Drawing.Size(204, 34);
            // The wrapper's Tag holds the class name, while the inner button's Tag holds the class
            // number that lookups compare against.
            btnNavigate.Tag = class_name;

            btnNavigate.btnPublished.Text = class_name;
            btnNavigate.btnPublished.Tag = class_num;
            btnNavigate.btnPublished.Click += new System.EventHandler(this.btnPublished_Click);

            btnNavigate.pbxbtnPublished.Image = ImageResource.classspace_self_great;
            this.UCNavigateBtnList.Add(btnNavigate);

            // Selects the new entry at once, which also navigates to its class page.
            btnPublished_Click(btnNavigate.btnPublished, null);
            pnlClassesHight();
        }

        /// <summary>
        /// Since MixHightShow is 0, the first branch never applies and the control always takes its
        /// parent's height.
        /// </summary>
        private void pnlClassesHight()
        {
            if (this.Parent.Height < MixHightShow)
            {
                this.Height = MixHightShow;
            }
            else
            {
                this.Height = this.Parent.Height;
            }
        }

        /// <summary>
        /// 最小窗口高度
        /// </summary>
        public int MixHightShow
        {
            get
            {
                // Fixed at 0.
                return 0;
            }
        }

        public void NavigatClass(string param)
        {
            // Only "addClass" is handled; every other value is ignored.
            if (param == "addClass")
            {
                // No paramNewpage is added, so repeating this while the page is open refreshes it
                // instead of navigating.
                SetParams("class/getOrgName.do");
                this.btnJionClass.Selected = false;
                this.btnCreateClass.Selected = true;
            }
        }

        /// <summary>
        /// 删除班级
        /// </summary>
        /// <param name="class_num"></param>
        public void DeleteClass(string class_num)
         {
             UCNavigateBtn btn = null;
             // Finds the first entry whose inner Tag equals class_num. A number that is not in the
             // list is ignored.
             foreach (UCNavigateBtn btnNavi in this.UCNavigateBtnList)
             {
                 if (btnNavi.btnPublished.Tag.ToString() == class_num)
                 {
                     btn = btnNavi;
                     break;
                 }
             }
             if (btn != null)
             {
                 this.UCNavigateBtnList.Remove(btn);
             }

             pnlClassesHight();

             this.textBox1.Focus();
             this.btnJionClass.Selected = false;
             FrmJoin frmJion = new FrmJoin(IUserActionService);
             // The cache and label are refreshed inline before the modal join dialog opens.
             // ShowJoinClassresult also empties the list again and opens the first remaining
             // class.
             GetJoinClassresult();
             ShowJoinClassresult();
             frmJion.ShowDialog();
        }

        /// <summary>
        /// 修改班级名称
        /// </summary>
        /// <param name="class_num"></param>
        /// <param name="class_name"></param>
        public void EditeClass(string class_num, string class_name)
        {
            // Renames only the first matching list entry. lblclasscombox keeps its old text.
            foreach (UCNavigateBtn btnNavi in this.UCNavigateBtnList)
            {
                if (btnNavi.btnPublished.Tag.ToString() == class_num)
                {
                    btnNavi.btnPublished.Text = class_name;
                    break;
                }
            }
        }

        /// <summary>
        /// 创建完班级创建班级统计用
        /// </summary>
        /// <param name="param"></param>
        public void SetParams(object param)
        {

            // Public overload for object arguments. Inside it, the string literal calls bind to
            // the private string overload, which is the more specific match, so there is no
            // recursion here.
            if (param.ToString() == "")
            {
                return;
            }
            // Selection is cleared for any non-empty value, even one that matches neither keyword
            // below.
            showOrigion(null);
            if (param.ToString() == "createclass")
            {
                SetParams("class/getOrgName.do");
                this.btnJionClass.Selected = false;
                this.btnCreateClass.Selected = true;
            }
            else if (param.ToString() == "joinclass")
            {
                SetParams("class/searchClass.do");
                // Unlike the create branch, the create button's selected state is left unchanged
                // here.
                this.btnJionClass.Selected = true;
            }
        }

        /// <summary>
        /// 我的班级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMyClasses_Click(object sender, EventArgs e)
        {
            // Reloads the class list and clears selection, exactly as InitialData does.
            InitialData();
        }

        /// <summary>
        /// 班级共享
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblClassShare_Click(object sender, EventArgs e)
        {
            this.btnClassShares.BackColor = Color.Transparent;
            showOrigion(sender as ButtonEx);
            // The section pages are scoped to the current class. For example, with SelectClassNum
            // "101" this requests
            // "class/getClassSharingManage.do?paramNewpage=<ticks>&classNum=101".
            SetParams("class/getClassSharingManage.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + this.SelectClassNum);
            IUserActionService.AddUserActionTime("classSpace_ClassSharing");
            // Highlighting must follow SetParams, which clears all highlights. The cast there
            // requires sender to be a ButtonEx.
            SetSelelctbackColor(sender);
        }

        /// <summary>
        /// 班级问答
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labclassquestion_Click(object sender, EventArgs e)
        {
            this.btnclassQU.BackColor = Color.Transparent;
            showOrigion(sender as ButtonEx);
            SetParams("class/getAllQA.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + this.SelectClassNum);
            IUserActionService.AddUserActionTime("classSpace_ClassQA");
            SetSelelctbackColor(sender);
        }

        private void showclassqaList()
        {
            // Builds three filter buttons: "我的回答", "我的提问" and "全部问答". Their Tags "myA", "myQ" and
            // "" are the keys btnQa_Click compares. The same local variable is reused for all
            // three.
            UCNavigateBtn btnNavigate = new UCNavigateBtn();
            btnNavigate.BackColor = System.Drawing.Color.FromArgb(206, 231, 253);
            btnNavigate.Dock = System.Windows.Forms.DockStyle.Top;
            btnNavigate.Location = new System.Drawing.Point(0, 0);
            btnNavigate.Seleceted = false;
            btnNavigate.Size = new System.Drawing.Size(204, 34);
            btnNavigate.Tag = null;

            btnNavigate.btnPublished.Text = "我的回答";
            btnNavigate.btnPublished.Tag = "myA";

            btnNavigate.btnPublished.Click += new System.EventHandler(this.btnQa_Click);

            btnNavigate = new UCNavigateBtn();
            btnNavigate.BackColor = System.Drawing.Color.FromArgb(206, 231, 253);
            btnNavigate.Dock = System.Windows.Forms.DockStyle.Top;
            btnNavigate.Location = new System.Drawing.Point(0, 0);
            btnNavigate.Seleceted = false;
            btnNavigate.Size = new System.Drawing.Size(204, 34);
            btnNavigate.Tag = null;

            btnNavigate.btnPublished.Text = "我的提问";
            btnNavigate.btnPublished.Tag = "myQ";

            btnNavigate.btnPublished.Click += new System.EventHandler(this.btnQa_Click);
            
            btnNavigate = new UCNavigateBtn();
            btnNavigate.BackColor = System.Drawing.Color.FromArgb(206, 231, 253);
            btnNavigate.Dock = System.Windows.Forms.DockStyle.Top;
            btnNavigate.Location = new System.Drawing.Point(0, 0);
            btnNavigate.Seleceted = false;
            btnNavigate.Size = new System.Drawing.Size(204, 34);
            btnNavigate.Tag = null;

            btnNavigate.btnPublished.Text = "全部问答";
            btnNavigate.btnPublished.Tag = "";

            btnNavigate.btnPublished.Click += new System.EventHandler(this.btnQa_Click);
        }

        private void btnQa_Click(object sender, EventArgs e)
        {
            // The sender must be a Button with a non-null Tag.
            Button sdr = (Button)sender;
            // An empty Tag requests all questions; "myQ" and "myA" add an sType filter. Any other
            // Tag does nothing. None of these addresses carries classNum.
            if (sdr.Tag.ToString()=="")
            {
                SetParams("class/getAllQA.do?paramNewpage=" + DateTime.Now.Ticks);
            }
            else if (sdr.Tag.ToString() == "myQ")
            {
                SetParams("class/getAllQA.do?sType=myQ&paramNewpage=" + DateTime.Now.Ticks);
            }
            else if (sdr.Tag.ToString() == "myA")
            {
                SetParams("class/getAllQA.do?sType=myA&paramNewpage=" + DateTime.Now.Ticks);
            }
        }
        /// <summary>
        /// 班级活动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblClassActivity_Click(object sender, EventArgs e)
        {
            this.btnClassNote.BackColor = Color.Transparent;
            showOrigion(sender as ButtonEx);
            // Same pattern as the share page, with the current class number appended.
            SetParams("class/getClassAnnByClassNum.do?paramNewpage=" + DateTime.Now.Ticks + "&classNum=" + this.SelectClassNum);
            IUserActionService.AddUserActionTime("classSpace_ClassAnn");
            SetSelelctbackColor(sender);
        }

        /// <summary>
        /// 班级个人中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxUserHead_Click(object sender, EventArgs e)
        {
            string key = "modulePersonal";
            // Gets the main view service from the application's Unity container and clicks its
            // "modulePersonal" entry to switch modules.
            IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            mainViewService.PerformClick(key);
        }

        /// <summary>
        /// 班级切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblclasscomboxPanel_Click(object sender, EventArgs e)
        {

            // The drop-down opens only with more than one joined class. With a single class there
            // is nothing to switch to.
            if (lblclasscombox.Text.Trim() != "暂无班级" && JoinClassresult != null && JoinClassresult.result.Count > 1)
            {
                string tagCurrent = "";
                // The handler is shared by the label and the arrow picture box. A failed Label
                // cast throws InvalidCastException, and then the PictureBox cast is used instead.
                try
                {
                    Label lblclasscomboxCtrl = (Label)sender;
                    tagCurrent = lblclasscomboxCtrl.Tag.ToString();
                }
                catch (Exception)
                {
                    PictureBox pboxclasscomboxCtrl = (PictureBox)sender;
                    tagCurrent = pboxclasscomboxCtrl.Tag.ToString();
                }

                // A new drop-down form is built on every open. _ctrl receives the label, and the
                // form's height matches the list control.
                _cboxclass = new FrmComboBox();
                _cboxclass._ctrl = this.lblclasscombox;
                // Deactivate closes and releases the form as soon as it loses activation.
                _cboxclass.Deactivate += new EventHandler(_cboxclass_Deactivate);
                _classComboBoxUC = new ClassComboBoxUC(JoinClassresult.result, tagCurrent);
                _classComboBoxUC.ClassComboBoxItemEvent += new EventHandler<ClassComboBoxItemEventArg>(_classComboBoxUC_ClassComboBoxItemEvent);
                _cboxclass.Height = _classComboBoxUC.Height;
                _classComboBoxUC.Dock = DockStyle.Fill;
                _cboxclass.Controls.Add(_classComboBoxUC);
                // Shown without blocking, so this handler returns right away and the selection
                // arrives later through the item event.
                _cboxclass.Show();
            }
        }

        private void _classComboBoxUC_ClassComboBoxItemEvent(object sender, ClassComboBoxItemEventArg e)
        {
            // e.Sender must be a ButtonEx whose Tag holds the class number.
            ButtonEx btnNav = (ButtonEx)e.Sender;
            lblclasscombox.Text = btnNav.Text;
            lblclasscombox.Tag = btnNav.Tag.ToString();
            btnClassmanage.Tag = btnNav.Tag.ToString();
            SelectClassName = btnNav.Text;
            SelectClassNum = btnNav.Tag.ToString();

            // Opens the chosen class page with the manage button as sender, so the manage item is
            // highlighted.
            this.lblclasscombox_Click(btnClassmanage, null);

            // Released once a class is chosen. Setting it to null also makes UnRegisterEvents skip
            // it.
            _classComboBoxUC.Dispose();
            _classComboBoxUC = null;
        }

        private void ShowCurrentClass(string classname, string classnum)
        {
            // Refetched inline so that the drop-down, which reads JoinClassresult, includes a
            // class that was just created.
            GetJoinClassresult();
            this.lblclasscombox.Text = classname;
            this.lblclasscombox.Tag = classnum;
            this.btnClassmanage.Tag = classnum;
            this.lblclasscombox_Click(btnClassmanage, null);
            // lblclasscombox_Click has already set SelectClassNum from the Tag; this line repeats
            // it and also sets the name.
            this.SelectClassNum = classnum;
            this.SelectClassName = classname;
        }

        private void SetbackColor()
        {
            // Brings all four section buttons back to their normal look and then clears their
            // Selected flags.
            this.SetItemBackcolor();
            this.btnClassShares.Selected = false;
            this.btnclassQU.Selected = false;
            this.btnClassNote.Selected = false;
            this.btnClassmanage.Selected = false;
        }

        private void SetItemBackcolor()
        {
            this.btnClassmanage.BackColor = Color.Transparent;
            this.btnClassNote.BackColor = Color.Transparent;
            this.btnclassQU.BackColor = Color.Transparent;
            this.btnClassShares.BackColor = Color.Transparent;

            // 223 is the width up to the splitter panel pnlSpilts, which starts at x 223. A
            // highlighted item is widened past this.
            this.btnClassNote.Width = 223;
            this.btnclassQU.Width = 223;
            this.btnClassmanage.Width = 223;
            this.btnClassShares.Width = 223;
            
            this.btnClassmanage.ForeColor = Color.FromArgb(85, 85, 85);
            this.btnClassNote.ForeColor = Color.FromArgb(85, 85, 85);
            this.btnclassQU.ForeColor = Color.FromArgb(85, 85, 85);
            this.btnClassShares.ForeColor = Color.FromArgb(85, 85, 85);
            // Forces an immediate repaint, so the old highlight disappears before the next page
            // loads.
            this.Refresh();
        }

        private void SetSelelctbackColor(object sender)
        {
            // Sender must be a ButtonEx; callers pass the clicked section button or
            // btnClassmanage.
            ButtonEx labCtrl = (ButtonEx)sender;
            // 229 is the full control width, so the highlighted item covers the 6-pixel splitter
            // strip.
            labCtrl.Width = 229;
            labCtrl.BackColor = Color.FromArgb(52, 110, 167);
            labCtrl.Selected = true;
        }

        private void UnRegisterEvents()
        {
            // Each removal uses a new delegate instance. Delegates compare equal by target and
            // method, so these lines detach what RegisterEvents attached.
            this.btnClassShares.Click -= new System.EventHandler(this.lblClassShare_Click);
            this.btnclassQU.Click -= new System.EventHandler(this.labclassquestion_Click);
            this.btnClassNote.Click -= new System.EventHandler(this.lblClassActivity_Click);
            this.btnClassmanage.Click -= new System.EventHandler(this.lblclasscombox_Click);

            this.lblclasscombox.Click -= new System.EventHandler(this.lblclasscomboxPanel_Click);

            this.pboxclasscombox.Click -= new System.EventHandler(this.lblclasscomboxPanel_Click);

            // The list control exists only while a drop-down choice is pending; after a choice it
            // has been disposed and set to null.
            if (_classComboBoxUC != null)
            {
                _classComboBoxUC.ClassComboBoxItemEvent -= new EventHandler<ClassComboBoxItemEventArg>(_classComboBoxUC_ClassComboBoxItemEvent);
            }

            this.Disposed -= UCNavigateTeacher_Disposed;
        }

        /// <summary>
        /// Called from OnLoad only. Calling it twice would attach every handler twice.
        /// </summary>
        private void RegisterEvents()
        {
            this.btnClassShares.Click += new System.EventHandler(this.lblClassShare_Click);
            this.btnclassQU.Click += new System.EventHandler(this.labclassquestion_Click);
            this.btnClassNote.Click += new System.EventHandler(this.lblClassActivity_Click);
            this.btnClassmanage.Click += new System.EventHandler(this.lblclasscombox_Click);

            this.lblclasscombox.Click += new System.EventHandler(this.lblclasscomboxPanel_Click);

            this.pboxclasscombox.Click += new System.EventHandler(this.lblclasscomboxPanel_Click);

            this.Disposed += UCNavigateTeacher_Disposed;
        }


        /// <summary>
        /// Control whose click made the current selection: a list button, btnClassmanage, or null
        /// after showOrigion.
        /// </summary>
        Control CurrentSelected = null;

        /// <summary>
        /// Drop-down form that is open now; null when none is open.
        /// </summary>
        private FrmComboBox _cboxclass;
        private BackgroundWorker DateWorker;
        /// <summary>
        /// Shared cache of joined classes. It is written by GetJoinClassresult and read by
        /// SetParams, btnPublish_Click and the drop-down.
        /// </summary>
        private JoinClassNameAndNumResult JoinClassresult;


        private ClassComboBoxUC _classComboBoxUC;
        private void _cboxclass_Deactivate(object sender, EventArgs e)
        {
            // Removing the list control before Close keeps it out of the form's disposal; the item
            // handler disposes it on its own.
            _cboxclass.Controls.Clear();
            _cboxclass.Visible = false;
            _cboxclass.Deactivate -= _cboxclass_Deactivate;
            _cboxclass.Close();
            _cboxclass = null;
        }


        private void UCNavigateTeacher_Disposed(object sender, EventArgs e)
        {
            // Images are released first, then every handler is detached, including this one.
            DisposeImage();
            UnRegisterEvents();
        }

    }
}
