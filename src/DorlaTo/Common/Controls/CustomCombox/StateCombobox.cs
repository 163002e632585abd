/*
 * A combo-like input built from a text box, a grey placeholder label and a drop-down arrow. Its
 * list lives in a separate top-most FrmPop that holds a FlowLayoutPanel of StateComboboxItem rows.
 * AddItem only adds rows to Items; they appear when BindingItems runs, which the arrow click does
 * on every opening. The pop-up is never hidden but parked at screen point (-1000,-1000), and its X
 * coordinate decides whether a click opens or closes it. Hovering a row selects and enlarges it;
 * clicking copies its Comment into the text box and raises ItemSelectedChanging, and its close
 * button raises ItemRemoved and deletes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;

namespace DorlaTo.Common.Controls.CustomCombox
{
    [System.ComponentModel.DefaultEvent("ItemSelectedChanging")]
    public class StateCombobox : UserControl
    {
        /// <summary>
        /// Rows in insertion order, which is also display order. AddItem's y position and every
        /// overflow test multiply Items.Count by ItemHeight, so this list, not the panel's
        /// Controls, is the source of truth.
        /// </summary>
        private readonly System.Collections.Generic.List<StateComboboxItem> Items = new System.Collections.Generic.List<StateComboboxItem>();//Items集合
        /// <summary>
        /// Set only by SetBinding; while it is null, text changes push nothing to a data source.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase managerBase;
        /// <summary>
        /// 0 means the pop-up takes OwnerControl's width and left edge; any other value is used as
        /// the width, with the pop-up's right edge aligned to the owner's.
        /// </summary>
        private int _dropDownWidth = 0;
        private int _dropDownHeight = 300;
        private int _itemHeight = 30;
        private Color _selectColor = Color.FromArgb(2, 138, 224);
        /// <summary>
        /// The row the mouse entered last, which AdjustContainer keeps enlarged. It is null when
        /// nothing has been hovered yet or the hovered row was removed.
        /// </summary>
        private StateComboboxItem _selectItem = null;//选中项
        private FrmPop _popForm;

        public StateCombobox()
        {
            InitializeComponent();
            // The pop-up is built once here and reused for the control's whole life. It starts at
            // 0x0, and picDropDown_Click sizes it on every opening.
            _popForm = new FrmPop();
            _popForm.ControlBox = false;
            _popForm.Text = "";
            _popForm.BackColor = txtContent.BackColor;
            _popForm.FormBorderStyle = FormBorderStyle.FixedSingle;
            _popForm.BorderColor = Color.FromArgb(68, 153, 194); //选中的边框颜色
            _popForm.BorderWidth = 1;
            _popForm.TopMost = true;
            _popForm.ShowInTaskbar = false;
            _popForm.MinimumSize = new System.Drawing.Size(0, 0);
            _popForm.Size = new System.Drawing.Size(0, 0);
            _popForm.AutoSize = false;

            // ItemsPanel sits at (1,1) inside the pop-up and is anchored on all sides. This leaves
            // the 1-pixel ring that FrmPop paints as its border.
            ItemsPanel = new FlowLayoutPanel();
            ItemsPanel.BackColor = Color.Transparent;
            ItemsPanel.BorderStyle = BorderStyle.None;
            ItemsPanel.AutoScroll = true;
            ItemsPanel.Padding = new Padding(0, 0, 0, 0);
            ItemsPanel.Margin = new Padding(0, 0, 0, 0);
            ItemsPanel.Location = new Point(1, 1);
            ItemsPanel.Size = new System.Drawing.Size(_popForm.Width - 2, _popForm.Height - 2);
            ItemsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            _popForm.Controls.Add(ItemsPanel);

            this.Load += new System.EventHandler(this.StateCombobox_Load);
            this.BackColorChanged += new System.EventHandler(this.StateCombobox_BackColorChanged);
            this.Disposed += new System.EventHandler(this.StateCombobox_Disposed);
            this.LocationChanged += new System.EventHandler(this.StateCombobox_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.StateCombobox_SizeChanged);
            lblContent.Click += new System.EventHandler(this.lblContent_Click);
            txtContent.LostFocus += new System.EventHandler(this.txtContent_LostFocus);
            txtContent.GotFocus += new System.EventHandler(this.TxtContent_GotFocus);
            txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            picDropDown.Click += new System.EventHandler(this.picDropDown_Click);
            picDropDown.MouseHover += new System.EventHandler(this.picDropDown_MouseHover);
            picDropDown.MouseLeave += new System.EventHandler(this.picDropDown_MouseLeave);
            picDropDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picDropDown_MouseUp);
            // When another window or application takes activation, the pop-up's Deactivate parks
            // it off-screen.
            _popForm.Deactivate += new System.EventHandler(this._popForm_Deactivate);
        }

        private void TxtContent_GotFocus(object sender, System.EventArgs e)
        {
            lblContent.Visible = false;
        }

        /// <summary>
        /// Focus goes first to this control, then to the text box, whose GotFocus handler hides the
        /// placeholder.
        /// </summary>
        public void SetFocus()
        {
            this.Focus();
            txtContent.Focus();
        }

        #region 事件

        private void StateCombobox_Load(object sender, System.EventArgs e)
        {
            // Showing the pop-up once at zero opacity creates its window without a visible flash.
            // It is then parked at (-1000,-1000), the position that HidePopWindow and
            // picDropDown_Click treat as closed.
            picDropDown.Image = this.DropDownNormalImage;
            _popForm.Opacity = 0;
            _popForm.Show();
            _popForm.Location = new System.Drawing.Point(-1000, -1000);
            _popForm.Opacity = 100;
            AdjustDropDown();
        }

        private void StateCombobox_Disposed(object sender, System.EventArgs e)
        {
            if (Parent != null) Parent.Controls.Remove(ItemsPanel);//删除防止释放
            // Disposing each row also disposes the icon image it was given.
            foreach (var item in Items)
            {
                item.Dispose();
            }

            DisposeImage();
            _popForm.Close();
            ItemsPanel.Controls.Clear();
            ItemsPanel.Dispose();
            ItemsPanel = null;
            System.GC.SuppressFinalize(this);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Placeholder text shown in the grey label while the text box is empty; the typed value is
        /// TextValue.
        /// </summary>
        public string content
        {
            get { return lblContent.Text; }
            set { lblContent.Text = value; }
        }

        public char PasswordChar
        {
            get { return txtContent.PasswordChar; }
            set { txtContent.PasswordChar = value; }
        }

        public int ItemCount
        {
            get { return Items.Count; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DropDownVisible
        {
            get { return picDropDown.Visible; }
            set { picDropDown.Visible = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int DropDownWidth
        {
            get { return _dropDownWidth; }
            set { _dropDownWidth = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int DropDownHeight
        {
            get { return _dropDownHeight; }
            set
            {
                // The panel only grows here. A smaller value keeps the current panel height until
                // BindingItems resizes the panel to the pop-up.
                _dropDownHeight = value;
                if (ItemsPanel.Height < _dropDownHeight) ItemsPanel.Height = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int ItemHeight
        {
            // Normal row height, used for row positions, overflow tests and the pop-up height. The
            // hovered row uses SelectItemHeight instead.
            get { return _itemHeight; }
            set { _itemHeight = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Color SelectColor
        {
            get { return _selectColor; }
            set { _selectColor = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Padding ItemPadding { get; set; }

        /// <summary>
        /// Height of the hovered row. The pop-up adds SelectItemHeight - ItemHeight to
        /// DropDownHeight to make room for it, e.g. 300 + (40 - 30) = 310.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int SelectItemHeight { get; set; }

        /// <summary>
        /// The control the pop-up is placed under. It and its Parent must be set before the list is
        /// opened, because picDropDown_Click reads both.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Control OwnerControl { get; set; }

        public Image CloseNormalImage { get; set; } //关闭按钮常态背景
        public Image CloseHosverImage { get; set; } //关闭按钮悬停背景

        public Image DropDownNormalImage { get; set; } //下拉选择框常态
        public Image DropDownHosverImage { get; set; } //下拉选择框悬停
        public Image DropDownUpImage { get; set; } //下拉选择框按下

        /// <summary>
        /// Passes each of the five image properties to the SetImage extension with null; called
        /// only from the Disposed handler.
        /// </summary>
        private void DisposeImage()
        {
            this.SetImage((StateCombobox t) => t.CloseNormalImage, null);
            this.SetImage((StateCombobox t) => t.CloseHosverImage, null);
            this.SetImage((StateCombobox t) => t.DropDownNormalImage, null);
            this.SetImage((StateCombobox t) => t.DropDownHosverImage, null);
            this.SetImage((StateCombobox t) => t.DropDownUpImage, null);
        }

        #endregion

        #region 事件

        public event System.EventHandler<ComboItemEvnetArgs> ItemSelectedChanging;

        public event System.EventHandler<ComboItemEvnetArgs> ItemRemoved;

        #endregion


        #region 方法

        /// <summary>
        /// 清除所有项
        /// </summary>
        public void ClearItem()
        {
            // Only the list is emptied. Rows already placed in ItemsPanel stay there until the
            // next BindingItems clears the panel.
            Items.Clear();
        }

        /// <summary>
        /// 增加一项
        /// </summary>
        /// <param name="id"> </param>
        /// <param name="img"></param>
        /// <param name="comment"></param>
        /// <param name="tag">附加信息</param>
        /// <param name="imgCloseNormal"></param>
        /// <param name="imgCloseHover"></param>
        public void AddItem(string id, Image img, string comment, object tag = null, Image imgCloseNormal = null, Image imgCloseHover = null)
        {
            // Missing close images fall back to the control-wide ones, which may themselves be
            // null.
            if (imgCloseNormal == null) imgCloseNormal = this.CloseNormalImage;
            if (imgCloseHover == null) imgCloseHover = this.CloseHosverImage;
            // The row is created and wired but not placed in ItemsPanel; it becomes visible at the
            // next BindingItems.
            StateComboboxItem item = new StateComboboxItem(id, img, comment, imgCloseNormal, imgCloseHover);
            // Example: with 3 rows already added and ItemHeight 30, the new row's y is 90. The
            // FlowLayoutPanel re-flows its children, so the final position follows list order.
            int y = Items.Count * ItemHeight;
            item.Location = new Point(ItemPadding.Left, y);
            item.Margin = new Padding(0, 0, 0, 0);
            item.BackColor = this.BackColor;
            item.Tag = tag;
            // Height subtracts the vertical item padding: ItemHeight 30 with ItemPadding top 2 and
            // bottom 2 gives 26. Width uses the panel's current width and is overwritten by
            // BindingItems.
            item.Size = new System.Drawing.Size(ItemsPanel.Width - ItemPadding.Left - item.Padding.Right, ItemHeight - ItemPadding.Top - ItemPadding.Bottom);
            item.MouseEnter += new System.EventHandler(this.item_MouseEnter);
            item.MouseClick += new System.Windows.Forms.MouseEventHandler(this.item_MouseClick);
            item.CloseClick += new System.EventHandler(this.item_CloseClick);
            Items.Add(item);
        }

        /// <summary>
        /// 删除项
        /// </summary>
        /// <param name="item"></param>
        public void RemoveItem(StateComboboxItem item)
        {
            var idx = Items.IndexOf(item);
            // Handlers are detached before disposal. _selectItem is cleared if it pointed at this
            // row, and AdjustContainer then re-checks overflow for the smaller list.
            item.MouseEnter -= item_MouseEnter;
            item.CloseClick -= item_CloseClick;
            item.MouseClick -= item_MouseClick;
            item.Dispose();
            ItemsPanel.Controls.Remove(item);
            Items.Remove(item);
            if (item == _selectItem) _selectItem = null;
            AdjustContainer();
        }

        public string TextValue
        {
            get { return txtContent.Text; }
            set { txtContent.Text = value; }
        }

        /// <summary>
        /// 设置文字
        /// </summary>
        public event System.EventHandler TextContentChanged
        {
            add { txtContent.TextChanged += value; }
            remove { txtContent.TextChanged -= value; }
        }

        /// <summary>
        /// Takes the currency manager for the data source from this control's BindingContext. After
        /// this call, every text change ends the current edit on it.
        /// </summary>
        public void SetBinding(object datasource)
        {
            managerBase = BindingContext[datasource];
        }

        /// <summary>
        /// 开始准备绑定把项绑定道下框架
        /// </summary>
        public void BindingItems()
        {
            // The panel is rebuilt from Items on each call. Width example: 12 rows of 30 make 360,
            // which exceeds a 310-pixel panel, so rows get Width - 18 to leave room for the
            // vertical scroll bar; otherwise they lose only ItemPadding.Right.
            ItemsPanel.Controls.Clear();
            ItemsPanel.AutoScroll = true;
            ItemsPanel.Width = _popForm.Width;
            ItemsPanel.Height = _popForm.Height;
            int width = Items.Count * ItemHeight > ItemsPanel.Height ? ItemsPanel.Width - 18 : ItemsPanel.Width - ItemPadding.Right;
            for (var i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                item.Width = width;
                ItemsPanel.Controls.Add(item);
            }
            AdjustContainer();
        }

        /// <summary>
        /// 外部显示下拉列表
        /// </summary>
        public void ShowDropDownList()
        {
            // Reuses the click handler, so calling this while the list is open closes it instead.
            picDropDown_Click(null, null);//异路显示下拉框
        }

        #endregion

        #region 用户事件

        //s选择一项
        private void item_MouseClick(object sender, MouseEventArgs e)
        {
            // The event data comes from _selectItem, the row last hovered, and the row itself is
            // passed as sender.
            TextValue = _selectItem.Comment;
            _popForm.Location = new System.Drawing.Point(-1000, -1000);
            if (ItemSelectedChanging != null) ItemSelectedChanging(sender, new ComboItemEvnetArgs(_selectItem.ID, _selectItem.Comment, _selectItem.Tag));
        }

        //关闭一项
        private void item_CloseClick(object sender, System.EventArgs e)
        {
            // Event data again comes from _selectItem. Subscribers run before the row is removed,
            // so they still find it in Items.
            if (ItemRemoved != null) ItemRemoved(sender, new ComboItemEvnetArgs(_selectItem.ID, _selectItem.Comment, _selectItem.Tag));
            if (_selectItem != null) RemoveItem(_selectItem);
        }

        //悬停
        private void item_MouseEnter(object sender, System.EventArgs e)
        {
            // Hovering is selecting. The entered row takes SelectColor and shows its close button.
            // The previous row gets the control's BackColor back, is shrunk to the entered row's
            // current normal size and refitted by Zoom. Re-entering the selected row changes
            // nothing.
            var item = sender as StateComboboxItem;
            var sameMan = item == _selectItem;
            if (!sameMan)
            {
                item.BackColor = this.SelectColor;
                item.IsSelected = true;
                item.SetBorderWidth(0);

                if (_selectItem != null)
                {
                    _selectItem.BackColor = this.BackColor;
                    _selectItem.IsSelected = false;
                }
            }

            if (!sameMan)
            {
                if (_selectItem != null)
                {
                    _selectItem.Height = item.Height;
                    _selectItem.Width = item.Width;
                    _selectItem.Zoom();
                    _selectItem.SetBorderWidth(0);
                }
                _selectItem = item;
                AdjustContainer();
            }
        }

        /// <summary>
        /// Keeps the text box, placeholder and pop-up background in step with the control. Rows
        /// take BackColor only when added or when they stop being the hovered row.
        /// </summary>
        private void StateCombobox_BackColorChanged(object sender, System.EventArgs e)
        {
            txtContent.BackColor = this.BackColor;
            lblContent.BackColor = this.BackColor;
            _popForm.BackColor = this.BackColor;
        }

        private void _popForm_Deactivate(object sender, System.EventArgs e)
        {
            HidePopWindow();
        }

        #endregion

        #region 匿名事件

        private void picDropDown_MouseUp(object sender, MouseEventArgs e)
        {
            picDropDown.Image = this.DropDownUpImage;
        }

        private void picDropDown_MouseLeave(object sender, EventArgs e)
        {
            picDropDown.Image = this.DropDownNormalImage;
        }

        private void picDropDown_MouseHover(object sender, EventArgs e)
        {
            picDropDown.Image = this.DropDownHosverImage;
        }

        private void picDropDown_Click(object sender, EventArgs e)
        {
            // Border style is reset to None on every click, replacing the FixedSingle set in the
            // constructor, so FrmPop's painted border is the only frame.
            _popForm.FormBorderStyle = FormBorderStyle.None;
            // Open test: a parked pop-up has X = -1000, so any X above 0 means open and this click
            // closes it. A list opened at a screen X of 0 or less counts as closed, so the next
            // click reopens it.
            if (_popForm.Location.X > 0) HidePopWindow();

            else
            {
                if (DropDownWidth == 0)
                {
                    _popForm.Location = this.OwnerControl.Parent.PointToScreen(new Point(OwnerControl.Location.X, OwnerControl.Location.Y + OwnerControl.Height));
                    _popForm.Size = new System.Drawing.Size(OwnerControl.Width, DropDownHeight + (SelectItemHeight - ItemHeight));
                }
                else
                {
                    // Right-aligns the list with OwnerControl. An owner at X 50 that is 157 wide,
                    // with DropDownWidth 200, gives x = 7, so both right edges end at 207.
                    int x = OwnerControl.Width - DropDownWidth + OwnerControl.Location.X;
                    _popForm.Location = OwnerControl.Parent.PointToScreen(new Point(x, OwnerControl.Location.Y + OwnerControl.Height));
                    _popForm.Size = new System.Drawing.Size(DropDownWidth, DropDownHeight + (SelectItemHeight - ItemHeight));
                }
                // Rows are rebuilt after the size is set, because BindingItems copies the pop-up
                // size into ItemsPanel and derives row widths from it.
                BindingItems();
                // Focusing the pop-up makes it the active window, so activating anything else
                // later deactivates and parks it.
                _popForm.Focus();
            }
        }

        private void txtContent_LostFocus(object sender, System.EventArgs e)
        {
            // The placeholder returns only when focus leaves an empty box.
            if (txtContent.Text.Length == 0)
            {
                lblContent.Visible = true;
            }
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            // The placeholder follows the text: it is hidden whenever there is text and shown
            // again when the text is cleared, even while the box has focus.
            if (txtContent.Text.Length != 0)
            {
                lblContent.Visible = false;
            }
            else lblContent.Visible = true;

            //并让Item显示出选项
            if (managerBase != null) managerBase.EndCurrentEdit();
        }

        private void lblContent_Click(object sender, EventArgs e)
        {
            // The placeholder lies over the text box at the same location; clicking it hides it
            // and moves focus into the box underneath.
            lblContent.Visible = false;
            txtContent.Focus();
        }

        private void StateCombobox_SizeChanged(object sender, EventArgs e)
        {

        }

        #endregion

        private void StateCombobox_LocationChanged(object sender, System.EventArgs e)
        {

        }

        //更新容器
        public void AdjustContainer()
        {
            #region 显示细节

            // Rows overflow when Items.Count * ItemHeight reaches the pop-up height, e.g. 11 rows
            // of 30 (330) against a 310-pixel pop-up. AutoScroll is only ever switched on here,
            // never off.
            bool needHideScrollBar = false;
            if (!(Items.Count * ItemHeight < _popForm.Height)) needHideScrollBar = true;

            if (needHideScrollBar)
            {
                ItemsPanel.AutoScroll = true;
            }

            if (_selectItem == null)
                return;

            // The selected row grows to SelectItemHeight, and its width matches what BindingItems
            // gives other rows, with 18 pixels reserved when overflowing. Zoom then refits its
            // icon and close button to the new height.
            _selectItem.Height = SelectItemHeight;
            if (needHideScrollBar)
                _selectItem.Width = ItemsPanel.Width - 18;
            else
                _selectItem.Width = ItemsPanel.Width - ItemPadding.Right;

            _selectItem.Zoom();

            if (needHideScrollBar)
            {
                Win32Helper.ShowScrollBarSafe(ItemsPanel.Handle, 0, false);
            }
            #endregion
        }

        /// <summary>
        /// Example with the designer size 157x25 and a 19x20 arrow: the arrow goes to (137, 2), and
        /// the text box goes to x 1 with width 157 - 3 - 19 = 135.
        /// </summary>
        private void AdjustDropDown()
        {
            int space = 1;
            picDropDown.Location = new Point(this.Width - space - picDropDown.Width, (this.Height - picDropDown.Height) / 2);
            txtContent.Location = new Point(space, (this.Height - txtContent.Height) / 2);
            txtContent.Width = this.Width - space * 3 - picDropDown.Width;
        }

        private void HidePopWindow()
        {
            // Parking happens only once, so repeated Deactivate events from FrmPop do not move the
            // window again.
            if (_popForm.Location != new Point(-1000, -1000)) _popForm.Location = new Point(-1000, -1000);
        }

        /// <summary>
        /// Lives inside the pop-up rather than this control; the Disposed handler disposes it and
        /// sets it to null.
        /// </summary>
        private FlowLayoutPanel ItemsPanel { get; set; }

        #region 组件设计器生成的代码

        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txtContent;
        public System.Windows.Forms.PictureBox picDropDown;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblContent = new System.Windows.Forms.Label();
            this.picDropDown = new System.Windows.Forms.PictureBox();
            this.txtContent = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDropDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lblContent
            // 
            this.lblContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblContent.BackColor = Color.FromArgb(218, 238, 251);
            this.lblContent.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblContent.ForeColor = Color.FromArgb(184, 184, 184);
            this.lblContent.Location = new Point(1, 4);
            this.lblContent.Margin = new Padding(0);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(143, 20);
            this.lblContent.TabIndex = 2;
            this.lblContent.Text = "用户名/手机/邮箱";
            this.lblContent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picDropDown
            // 
            this.picDropDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picDropDown.BackColor = Color.Transparent;
            this.picDropDown.Location = new Point(136, 1);
            this.picDropDown.Margin = new Padding(0);
            this.picDropDown.Name = "picDropDown";
            this.picDropDown.Size = new System.Drawing.Size(19, 20);
            this.picDropDown.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picDropDown.TabIndex = 1;
            this.picDropDown.TabStop = false;
            // 
            // txtContent
            // 
            this.txtContent.BackColor = Color.FromArgb(218, 238, 251);
            this.txtContent.BorderStyle = BorderStyle.None;
            this.txtContent.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtContent.ForeColor = Color.Black;
            this.txtContent.Location = new Point(1, 4);
            this.txtContent.Margin = new Padding(0);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(134, 16);
            this.txtContent.TabIndex = 0;
            this.txtContent.WordWrap = false;
            // 
            // StateCombobox
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.Disable;
            this.BackColor = Color.FromArgb(218, 238, 251);
            this.CausesValidation = false;
            this.Controls.Add(this.picDropDown);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txtContent);
            this.Margin = new Padding(0);
            this.Name = "StateCombobox";
            this.Size = new System.Drawing.Size(157, 25);
            ((System.ComponentModel.ISupportInitialize)(this.picDropDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
