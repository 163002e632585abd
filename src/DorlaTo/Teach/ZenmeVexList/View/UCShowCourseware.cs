/*
 * Shows one courseware item as a tile: an icon chosen from the BookModel's state and type, with a
 * title label that a left click turns into an edit box for renaming. The caller sets Model, sets
 * IsPlay if needed, and then calls ShowTitle. OpenBook opens the item through CommityService and
 * switches the main view to the reader tab. Renaming runs when the edit box loses focus. It either
 * renames a file on disk and rebuilds Model from that file, or updates the stored name through
 * CommityService. Disposing the control detaches its handlers and clears both images.
 */
using log4net;
using System;
using Unity;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.ICore;
using DorlaTo.Model;
using DorlaTo.Platform.Core;
using DorlaTo.CustomControl.Controls.CustomTextbox;
using DorlaTo.ModelService.Service;
using System.Text.RegularExpressions;
using System.IO;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    public class UCShowCourseware : UserControl
    {
        #region 字段
        /// <summary>
        /// Backs Model. ShowTitle, OpenBook and RenameForKeJian read it with no null check, so it
        /// must be set before any of them runs.
        /// </summary>
        private BookModel _model;
        #endregion 字段

        #region 属性
        /// <summary>
        /// 课件模型-科目模型-继承BookModel
        /// </summary>
        public BookModel Model
        {
            get { return _model; }
            set { _model = value; }
        }
        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCShowCourseware()
        {
            // InitializeComponent creates the child controls, so it has to run before InitialImage
            // and RegEvent, which use panelBg, lblTitle and bordertext.
            InitializeComponent();
            InitialImage();
            RegEvent();
            // Double buffering reduces flicker when the tile repaints over its background image.
            this.DoubleBuffered = true;
        }
        #endregion 构造函数

        #region 公共方法

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegEvent()
        {
            // The Disposed handler undoes the two subscriptions below.
            this.Disposed += new EventHandler(UCShowCourseware_Disposed);
            lblTitle.MouseClick += new MouseEventHandler(lblTitle_MouseClick);
            bordertext.LostFocus += new EventHandler(txtTitle_LostFocus);
        }

        /// <summary>
        /// 失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTitle_LostFocus(object sender, EventArgs e)
        {
            // Leaving the edit box first attempts the rename, then switches back to the label
            // whether or not the rename was accepted.
            RenameForKeJian();
            lblTitle.Visible = true;
            bordertext.Visible = false;
        }

        /// <summary>
        /// 释放本控件占资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCShowCourseware_Disposed(object sender, EventArgs e)
        {
            // A new delegate for the same instance method compares equal to the one added in
            // RegEvent, so -= removes that handler.
            bordertext.LostFocus -= new EventHandler(txtTitle_LostFocus);
            lblTitle.MouseClick -= new MouseEventHandler(lblTitle_MouseClick);
            this.picIcon.SetImage(t => t.Image, null);
            this.panelBg.SetImage(t => t.BackgroundImage, null);
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        private void InitialImage()
        {
            this.panelBg.SetImage(t=>t.BackgroundImage, ImageResource.teach_courseware_backimg);
        }

        /// <summary>
        /// 显示相关信息（名称，等级）
        /// </summary>
        public void ShowTitle()
        {
            // A removed book gets the deleted image; any other state gets the courseware icon.
            if (Model.BookState == BookState.Removed)
            {
                this.picIcon.SetImage(t => t.Image, KeJianHelper.DeletedBookImg);
            }
            else
            {
                this.picIcon.SetImage(p => p.Image, ImageResource.teach_courseware_courseware);
                // Items whose com_type is 1001 get the project icon in place of the courseware
                // icon set just above.
                if (Model.commidity.com_type == 1001)
                {
                    this.picIcon.SetImage(p=>p.Image, ImageResource.teach_courseware_project);
                }
            }
            lblTitle.Text = Model.commidity.com_name;
            lblTitle.Visible = true;

            // With IsPlay set, renaming is turned off: the click handler is removed and the edit
            // box is disposed. IsPlay must therefore be set before ShowTitle is called.
            if (IsPlay)
            {
                lblTitle.MouseClick -= new MouseEventHandler(lblTitle_MouseClick);
                bordertext.Dispose();
            }

        }

        /// <summary>
        /// 课件重命名处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTitle_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click starts editing. The box is shown and focused with the current
            // title, so its later LostFocus commits the edit.
            if (e.Button.Equals(MouseButtons.Left))
            {
                lblTitle.Visible = false;
                bordertext.Visible = true;
                bordertext.Focus();
                bordertext.Text = lblTitle.Text;
            }
        }

        /// <summary>
        /// 课件打开
        /// </summary>
        public void OpenBook()
        {
            // Data that is not deleted goes on to ReadBook; deleted data only produces a message.
            if (!Model.commidity.IsDataDeleted())
            {
                ReadBook(Model);
                return;
            }
            using (MessageBoxDlg dialog = new MessageBoxDlg())
            {
                dialog.InitialData("该资源已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Checks run in order (parent textbook state, then CanOpenCommity), and each failure shows
        /// its own message and returns. Only then is the open recorded and the reader tab possibly
        /// shown.
        /// </summary>
        private void ReadBook(BookModel book)
        {
            try
            {
                // For a multimedia item, the parent textbook (Father) must be in the Ready state;
                // otherwise a message is shown and nothing is opened.
                if (book is MultimediaBookModel)
                {
                    if (((book as MultimediaBookModel).Father as BookModel).BookState != BookState.Ready)
                    {
                        using (MessageBoxDlg dialog = new MessageBoxDlg())
                        {
                            dialog.InitialData("该资源对应的电子课本已经被删除！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                            dialog.ShowDialog();
                        }
                        return;
                    }
                }
                // A refused open shows a message; the item is opened and the operation recorded
                // only after the check.
                if (!CommityService.Instance.CanOpenCommity(book))
                {

                    using (MessageBoxDlg dialog = new MessageBoxDlg())
                    {
                        dialog.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                        dialog.ShowDialog();
                    }
                    return;
                }
                CommityService.Instance.OpenCommity(book);//写操作记录

                // When the service says the item should be shown, IMainViewService is resolved
                // from the Unity container and the moduleReader tab is clicked to bring the reader
                // forward.
                if (CommityService.Instance.ShouldShow(book))
                {
                    string TabName = "moduleReader";
                    IMainViewService mainViewService = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IMainViewService>();
                    CloseReaderView(TabName);
                    mainViewService.PerformClick(TabName);
                }
            }
            catch (Exception ex)
            {

                // Any exception raised while opening ends in a failure message and a debug log
                // entry holding the exception message.
                using (MessageBoxDlg dialog = new MessageBoxDlg())
                {
                    dialog.InitialData("打开失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    dialog.ShowDialog();
                    _logger.DebugFormat(ex.Message);
                }
            }
        }

        private static void CloseReaderView(string name)
        {
        }

        /// <summary>
        /// 课件重命名是否验证通过
        /// </summary>
        /// <returns></returns>
        public static bool IsMatch(string str)
        {
            // Accepts a name of 1 to 50 characters from the class, which includes CJK ideographs,
            // ASCII letters, digits and underscore. For example, "语文_01" passes, while "a b" fails
            // on the space and an empty string fails on the length.
            Regex regex = new Regex(@"^[\u4e00-\u9fa5|a-zA-Z0-9|_]{1,50}$");
            if (!regex.IsMatch(str))
            {
                // A failed match shows the warning here, so callers only need to check the
                // returned value.
                MessageBoxDlg dialog = new MessageBoxDlg();
                dialog.InitialData("命名不符合规则!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Exclamation);
                dialog.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 课件重命名
        /// </summary>
        public void RenameForKeJian()
        {
            try
            {
                string newname = bordertext.Text;
                // A name that fails IsMatch has already been reported, and nothing else changes.
                if (IsMatch(newname))
                {
                    // An unchanged name skips all work, so clicking the title and leaving without
                    // editing does no file I/O.
                    if (newname != Model.commidity.com_name)
                    {
                        Model.commidity.modified_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        if (Model.commidity.com_type == 1001)
                        {
                            // A false result from FindDesignByFile is handled as a name clash. The
                            // message is shown, the box reverts to the label text, and the rename
                            // stops.
                            if (!ModelService.Service.DesignService.Instance.FindDesignByFile(newname))
                            {
                                using (MessageBoxDlg dialog = new MessageBoxDlg())
                                {
                                    dialog.InitialData("此文件名已存在！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                                    dialog.ShowDialog();
                                    bordertext.Text = lblTitle.Text;
                                }
                                return;
                            }
                            //修改磁盘上的大小备课  磁盘路径
                            string sPath = Model.commidity.filename;

                            // Swaps the file name and keeps the folder and extension. For example,
                            // "D:\备课\a.ppt" with the new name "b" becomes "D:\备课\b.ppt".
                            string sNewPath = sPath.Replace(Path.GetFileName(sPath), newname + Path.GetExtension(sPath));

                            // ReName moves the file on disk; Model is then rebuilt from the new
                            // file so it points at the new path.
                            ModelService.Service.DesignService.Instance.ReName(sPath, sNewPath);
                            //替换模型指向

                            Model = ModelService.Service.DesignService.Instance.FileInfoToDesign(new FileInfo(sNewPath));
                        }
                        else if (Model.commidity.filename.EndsWith("ppt") || Model.commidity.filename.EndsWith("pptx"))
                        {
                            // PPT and PPTX files go through the same name-clash check as the
                            // branch above.
                            if (!ModelService.Service.DesignService.Instance.FindDesignByFile(newname))
                            {
                                using (MessageBoxDlg dialog = new MessageBoxDlg())
                                {
                                    dialog.InitialData("此文件名已存在！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                                    dialog.ShowDialog();
                                    bordertext.Text = lblTitle.Text;
                                }
                                return;
                            }
                            //修改磁盘上的大小备课  磁盘路径
                            string sPath = Model.commidity.filename;
                            string sNewPath = sPath.Replace(Path.GetFileName(sPath), newname + Path.GetExtension(sPath));

                            // The file is copied under the new name and the old one is deleted.
                            // Model is then rebuilt from the new file.
                            File.Copy(sPath, sNewPath);
                            File.Delete(sPath);
                            Model = ModelService.Service.DesignService.Instance.FileInfoToDesign(new FileInfo(sNewPath));
                        }
                        else
                        {
                            // Other items keep their file; only the stored name is changed and
                            // saved through CommityService.
                            Model.commidity.com_name = bordertext.Text.Trim();
                            CommityService.Instance.UpdateCommity(Model);
                        }

                        // The label and the icon tooltip are refreshed after whichever branch
                        // completed the rename.
                        lblTitle.Text = bordertext.Text.Trim();

                        toolTippbx.SetToolTip(picIcon, Model.commidity.com_name);

                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that owns the tooltip, then lets the base class
            // release the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.toolTippbx = new System.Windows.Forms.ToolTip(this.components);
            this.panelBg = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.bordertext = new DorlaTo.CustomControl.Controls.CustomTextbox.BorderText();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.panelBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Location = new System.Drawing.Point(16, 13);
            this.picIcon.Margin = new System.Windows.Forms.Padding(6);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(162, 124);
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // panelBg
            // 
            this.panelBg.BackColor = System.Drawing.Color.Transparent;
            this.panelBg.Controls.Add(this.lblTitle);
            this.panelBg.Controls.Add(this.bordertext);
            this.panelBg.Location = new System.Drawing.Point(9, 6);
            this.panelBg.Name = "panelBg";
            this.panelBg.Size = new System.Drawing.Size(176, 164);
            this.panelBg.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblTitle.Location = new System.Drawing.Point(5, 136);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(164, 23);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bordertext
            // 
            this.bordertext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(227)))), ((int)(((byte)(241)))));
            this.bordertext.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(171)))), ((int)(((byte)(211)))));
            this.bordertext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.bordertext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.bordertext.Location = new System.Drawing.Point(7, 134);
            this.bordertext.Name = "bordertext";
            this.bordertext.Size = new System.Drawing.Size(162, 26);
            this.bordertext.TabIndex = 0;
            this.bordertext.Visible = false;
            // 
            // UCShowCourseware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.panelBg);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 24);
            this.Name = "UCShowCourseware";
            this.Size = new System.Drawing.Size(194, 172);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.panelBg.ResumeLayout(false);
            this.panelBg.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Panel panelBg;
        public PictureBox picIcon;
        public Label lblTitle;
        public BorderText bordertext;
        /// <summary>
        /// Shared by all tiles; ReadBook writes failures to it.
        /// </summary>
        private static log4net.ILog _logger = log4net.LogManager.GetLogger("moduleTeach");
        public ToolTip toolTippbx;
        /// <summary>
        /// Read by ShowTitle; when true, the tile is display-only and cannot be renamed.
        /// </summary>
        public bool IsPlay = false;
    }
}
