/*
 * Shows a courseware shelf inside a form and rebuilds it on request. The constructor lays out the
 * designer controls, registers the page for lifecycle recording, adds one of two shelf controls
 * depending on the product edition, and then hides the inherited button and title areas. SetParams
 * handles the "refresh" request by disposing the current shelf and creating a new one of the same
 * kind. The edition test appears in both AddZenmevexShelf and SetParams, so the two lists must
 * stay identical.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.ZenmeVexList.View;
using DorlaTo.Common.XmlHelper ;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 课件展示的窗体类
    /// </summary>
    public partial class FrmZenmeVexList : FrmViewBase
    {
        /// <summary>
        /// After construction exactly one of these two fields holds a shelf, chosen by edition; the
        /// other stays null.
        /// </summary>
        private BeiKeiShelf _beikeishelf;
        private BeiKeiShelf_aldadexzy _beikeishelf_aldadexzy;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // The extra extended-style bit is added only when the OS major version is above 5;
                // otherwise the base parameters are returned unchanged.
                if (System.Environment.OSVersion.Version.Major > 5)
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        public FrmZenmeVexList()
        {
           
            InitializeComponent();
            RecordRegister();
            AddZenmevexShelf();
            // Hidden after the shelf is added, so only the shelf is visible in the form.
            this.pnlButtons.Visible = false;
            this.pnlTitle.Visible = false;
            this.lblTitle.Visible = false;
        }
        private void AddZenmevexShelf()
        {

            // These four editions get the aldadexzy shelf and the default shelf stays null;
            // SetParams must test the same edition list so it rebuilds the field that was actually
            // created.
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.Aldadexyuan||GlobalVariant.Instance.ProductProject.BranchType == BranchType.Shengweiji||GlobalVariant.Instance.ProductProject.BranchType == BranchType.eduVR||GlobalVariant.Instance.ProductProject.BranchType == BranchType.bql)
            {
                _beikeishelf_aldadexzy = new BeiKeiShelf_aldadexzy();
                _beikeishelf_aldadexzy.Location = new System.Drawing.Point(0, 0);
                // The size is taken from the form at construction time, and anchoring on all four
                // sides keeps the shelf filling the form as it resizes.
                _beikeishelf_aldadexzy.Size = new System.Drawing.Size(this.Width, this.Height);
                _beikeishelf_aldadexzy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.Controls.Add(_beikeishelf_aldadexzy);
                return;
            }
            _beikeishelf = new BeiKeiShelf();
            _beikeishelf.Location = new System.Drawing.Point(0, 0);
            _beikeishelf.Size = new System.Drawing.Size(this.Width, this.Height);
            _beikeishelf.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(_beikeishelf);
        }

        /// <summary>
        /// 刷新界面
        /// 授课界面退出时调用，当教案有数据
        /// </summary>
        /// <param name="param"></param>
        public override void SetParams(object param)
        {
            // EventArgs values are ignored, and so is any value other than the text "refresh",
            // including null.
            if (param is System.EventArgs)
            {
               
                return;
            }

            if (param != null && param.ToString() == "refresh")
            {
                if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.Aldadexyuan || GlobalVariant.Instance.ProductProject.BranchType == BranchType.Shengweiji || GlobalVariant.Instance.ProductProject.BranchType == BranchType.eduVR || GlobalVariant.Instance.ProductProject.BranchType == BranchType.bql)
                {
                    // No rebuild happens if the shelf is null or already disposed.
                    if (_beikeishelf_aldadexzy != null && !_beikeishelf_aldadexzy.IsDisposed)
                    {
                        // After disposing and removing the shelf, AddZenmevexShelf creates a new
                        // shelf and overwrites the field.
                        _beikeishelf_aldadexzy.Dispose();
                        this.Controls.Remove(_beikeishelf_aldadexzy);
                        AddZenmevexShelf();
                    }
                    // Return here so the default-shelf branch is never reached for these editions.
                    return;
                }
                if (_beikeishelf!=null&&!_beikeishelf.IsDisposed)
                {
                    _beikeishelf.Dispose();
                    this.Controls.Remove(_beikeishelf);
                    AddZenmevexShelf();
                }
            }
        }

        /// <summary>
        /// 注册页面，用于界面生命周期的记录
        /// </summary>
        private void RecordRegister()
        {
            this.FormLifeRecord("FrmFrmCourseList");
        }
    }
}
