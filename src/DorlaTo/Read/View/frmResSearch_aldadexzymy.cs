/*
 * A borderless popup holds six custom radio buttons and tracks which resource view is selected,
 * stored as a ResourceViewType. The constructor order matters: the string helper is created first
 * because the label and branch steps read from it, and InitializeComponent builds the buttons
 * before fonts, labels and handlers touch them. Selection lives in two fields, _viewtype and
 * _selectedbtn. The ViewType setter pushes a new value onto the buttons through ToRadio, and each
 * CheckChanged handler pulls the user's click back into those fields. Branch-specific settings
 * change button captions and visibility, and hover over the buttons is passed up as the form's own
 * mouse events.
 */
using System;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Read.Controls.CustomButton;

namespace DorlaTo.Read.View
{
    public partial class frmResSearch_aldadexzymy : Form
    {
        private StringDataHelper _resHelper;
        /// <summary>
        /// PUBLIC matches publicBtn starting out checked in the designer and Inital making
        /// publicBtn the selected button, so these three settings must be changed together.
        /// </summary>
        private ResourceViewType _viewtype = ResourceViewType.PUBLIC;
        /// <summary>
        /// The CheckChanged handlers dereference this without a null check, so it must be set by
        /// Inital before any click can reach them.
        /// </summary>
        private DorlaTo.Read.Controls.CustomButton.RadioButton _selectedbtn = null;

        public ResourceViewType ViewType {
            get { return _viewtype; }
            set {
                // Assigning the current value returns before ToRadio, so no button is toggled; for
                // example, setting PUBLIC on a fresh form leaves publicBtn alone.
                if (_viewtype == value) return;
                _viewtype = value;
                ToRadio();
            }
        }

        public frmResSearch_aldadexzymy()
        {
            // This must come before SetBranchResource and SetBtnVisibleMethod, which both read
            // captions through _resHelper.
            ResHelper_Init();
            InitializeComponent();
            SetFontForControl();
            SetBranchResource();
            Registor();
            Inital();
            SetBtnVisibleMethod();
        }

        void SetFontForControl()
        {
            // This replaces the 14-pixel designer font on every button with the shared SongTiFont
            // at size 16.
            myYunBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            RegionalResBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            myFavoriteBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            publicBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            otherBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
            shareBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
        }

        private void SetBtnVisibleMethod()
        {
            // The form itself is passed as the target, together with the method base name
            // "SetBtnVisible" and an empty argument array; which method actually runs is decided
            // inside InvokeBranchMethod.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetBtnVisible", new object[0]);
        }

        void SetBtnVisible()
        {
            // Visibility is reset to shown first, so a shareBtn hidden earlier by
            // SetBranchResource for AlvoTro is visible again once this method runs.
            shareBtn.Visible = true;

            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.GuangDongXin)
            {
                shareBtn.Visible = false;

                // Only the form shrinks, by 20 pixels; the other buttons keep their designer
                // positions.
                Height = Height - 20;
            }

            // For AldaDexZyMy, otherBtn's caption was already set from "otherRes1" in
            // SetBranchResource. This later lookup uses the "otherRes" key instead and replaces
            // it.
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.AldaDexZyMy)
            {
                otherBtn.Label = _resHelper.GetStringValue("otherRes", "凤凰资源");
            }

        }

        void SetBtnVisible_selbevex()
        {
            shareBtn.Visible = false;
        }

        private void SetBranchResource()
        {
            // Each lookup in the "frmResSearch" string set passes a key and the text to use when
            // that key yields nothing.
            shareBtn.Label = _resHelper.GetStringValue("privateRes", "共建共享资源");
            otherBtn.Label = _resHelper.GetStringValue("otherRes", "云资源");
            publicBtn.Label = _resHelper.GetStringValue("Presourse", "教研组共享");
            myYunBtn.Label = _resHelper.GetStringValue("myYunRes", "我的云盘");
            myFavoriteBtn.Label = _resHelper.GetStringValue("myFavoriteRes", "我的收藏");
            RegionalResBtn.Label = _resHelper.GetStringValue("RegionalRes", "区域资源");
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.AlvoTro)
            {
                shareBtn.Visible = false;
            }
            if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.AldaDexZyMy)
            {
                // For AldaDexZyMy this overrides the "otherRes" caption set three lines above.
                otherBtn.Label = _resHelper.GetStringValue("otherRes1", "凤凰资源");
            }
        }

        void frmResSearch_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        void ResHelper_Init()
        {
            // The helper lives as long as the form and is released by the Disposed handler
            // registered in Registor.
            _resHelper = new StringDataHelper("frmResSearch");
        }

        void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                // After the first release the field is null, so any later call only assigns null
                // again.
                _resHelper.Dispose();
            }
            _resHelper = null;
        }

        void Inital()
        {
            // This records publicBtn because the designer leaves it as the one checked button.
            _selectedbtn = publicBtn;
        }

        void Registor()
        {
            myYunBtn.CheckChanged += new EventHandler(myYunBtn_CheckChanged);
            RegionalResBtn.CheckChanged += new EventHandler(RegionalResBtn_CheckChanged);
            myFavoriteBtn.CheckChanged += new EventHandler(myFavoriteBtn_CheckChanged);
            publicBtn.CheckChanged += new EventHandler(publicBtn_CheckChanged);
            otherBtn.CheckChanged += new EventHandler(otherBtn_CheckChanged);
            shareBtn.CheckChanged += new EventHandler(shareBtn_CheckChanged);
            myYunBtn.MouseEnter += new EventHandler(Btn_MouseEnter);
            RegionalResBtn.MouseEnter += new EventHandler(Btn_MouseEnter);
            publicBtn.MouseEnter += new EventHandler(Btn_MouseEnter);
            myFavoriteBtn.MouseEnter += new EventHandler(Btn_MouseEnter);
            otherBtn.MouseEnter += new EventHandler(Btn_MouseEnter);
            shareBtn.MouseEnter += new EventHandler(Btn_MouseEnter);
            myYunBtn.MouseLeave += new EventHandler(Btn_MouseLeave);
            RegionalResBtn.MouseLeave += new EventHandler(Btn_MouseLeave);
            myFavoriteBtn.MouseLeave += new EventHandler(Btn_MouseLeave);
            publicBtn.MouseLeave += new EventHandler(Btn_MouseLeave);
            otherBtn.MouseLeave += new EventHandler(Btn_MouseLeave);
            shareBtn.MouseLeave += new EventHandler(Btn_MouseLeave);
            // Subscribing to Disposed ties the string helper's release to the form's own disposal.
            this.Disposed += new EventHandler(frmResSearch_Dispose);
        }

        private void ToRadio()
        {
            // The previous button is cleared before the new one is checked; ToRadio itself never
            // updates _selectedbtn, so that field is refreshed only by the checked button's
            // CheckChanged handler.
            if (_selectedbtn != null) _selectedbtn.Checked = false;
            switch (_viewtype)
            {
                case (ResourceViewType.MYCLOUD):
                    myYunBtn.Checked = true;
                    break;
                case (ResourceViewType.MYFAVORITE):
                    myFavoriteBtn.Checked = true;
                    break;
                case (ResourceViewType.OTHER):
                    otherBtn.Checked = true;
                    break;
                case (ResourceViewType.PUBLIC):
                    publicBtn.Checked = true;
                    break;
                case (ResourceViewType.SHARE):
                    shareBtn.Checked = true;
                    break;
                case (ResourceViewType.REGIONAL):
                    RegionalResBtn.Checked = true;
                    break;
            }
        }

        private void RegionalResBtn_CheckChanged(object sender, EventArgs e)
        {
            // The handlers write _viewtype directly instead of going through ViewType, so a click
            // never re-enters ToRadio. Each one unchecks the old button, keeps the sender as the
            // new selection and stores that button's view type.
            _selectedbtn.Checked = false;
            _selectedbtn = sender as DorlaTo.Read.Controls.CustomButton.RadioButton;
            _viewtype = ResourceViewType.REGIONAL;
        }

        private void myYunBtn_CheckChanged(object sender, EventArgs e)
        {
            _selectedbtn.Checked = false;
            _selectedbtn = sender as DorlaTo.Read.Controls.CustomButton.RadioButton;
            _viewtype = ResourceViewType.MYCLOUD;
        }

        private void myFavoriteBtn_CheckChanged(object sender, EventArgs e)
        {
            _selectedbtn.Checked = false;
            _selectedbtn = sender as DorlaTo.Read.Controls.CustomButton.RadioButton;
            _viewtype = ResourceViewType.MYFAVORITE;
        }

        private void shareBtn_CheckChanged(object sender, EventArgs e)
        {
            _selectedbtn.Checked = false;
            _selectedbtn = sender as DorlaTo.Read.Controls.CustomButton.RadioButton;
            _viewtype = ResourceViewType.SHARE;
        }

        private void otherBtn_CheckChanged(object sender, EventArgs e)
        {
            _selectedbtn.Checked = false;
            _selectedbtn = sender as DorlaTo.Read.Controls.CustomButton.RadioButton;
            _viewtype = ResourceViewType.OTHER;
        }

        private void publicBtn_CheckChanged(object sender, EventArgs e)
        {
            _selectedbtn.Checked = false;
            _selectedbtn = sender as DorlaTo.Read.Controls.CustomButton.RadioButton;
            _viewtype = ResourceViewType.PUBLIC;
        }

        private void Btn_MouseEnter(object sender, EventArgs e)
        {
            // The form gets MouseEnter and MouseLeave only for its own surface, so raising them
            // here lets anything subscribed to the form treat hover over a button as hover over
            // the form.
            this.OnMouseEnter(EventArgs.Empty);
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(EventArgs.Empty);
        }
    }
}
