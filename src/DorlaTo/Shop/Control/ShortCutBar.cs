/*
 * Stacks ShortCutBarBotton rows 30 pixels apart, each paired by position with an optional control,
 * and shows at most one FlowLayoutList at a time, directly under the selected button. When a
 * button is selected, the shown list is replaced by that button's list, which fills the height the
 * buttons leave free, and the buttons below it are pushed under it. Style values are stored on the
 * bar and copied to child buttons and lists by Reload. _bottons and _ctrls are parallel lists that
 * AddBotton and Clear keep in step, so an index found in one is used in the other. A pick in a
 * paired list is copied to the selected button's label, stored as grade, publisher or subject id,
 * and reported through SelectedChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Shop.Control
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// 条件变化触发的事件类
    /// </summary>
    public class ConditionArg : EventArgs
    {
        /// <summary>
        /// 教材年级ID
        /// </summary>
        public int Grade 
        {
            get { return _grade; }
        }

        /// <summary>
        /// 教材出版社ID
        /// </summary>
        public int Publisher
        {
            get { return _publisher; }
        }

        /// <summary>
        /// 教材科目ID
        /// </summary>
        public int Subject
        {
            get { return _subject; }
        }

        /// <summary>
        /// The -1 initialisers are always overwritten by the constructor; ShortCutBar passes its
        /// own ids, which are still -1 until the matching list reports a selection.
        /// </summary>
        private int _grade = -1;
        private int _publisher = -1;
        private int _subject = -1;

        public ConditionArg(int grade, int publisher, int subject)
        {
            _grade = grade;
            _publisher = publisher;
            _subject = subject;
        }
    }

    /// <summary>
    /// 导航条选择按钮发生切换时的事件类
    /// </summary>
    public class ButtonSelectedArg : EventArgs
    {
        /// <summary>
        /// 导航条当前选中的按钮
        /// </summary>
        public ShortCutBarBotton Button 
        {
            get { return _button; }
        }

        private ShortCutBarBotton _button = null;


        public ButtonSelectedArg(ShortCutBarBotton button)
        {
            _button = button;
        }
    }

    /// <summary>
    /// 快捷导航条
    /// </summary>
    public partial class ShortCutBar : UserControl
    {
        /// <summary>
        /// Which id a list updates depends only on its add position: the first paired control sets
        /// grade, the second publisher, the third subject; lists added later change none of them.
        /// </summary>
        private int _gradeId = -1;
        private int _publisherId = -1;
        private int _subjectId = -1;

        /// <summary>
        /// 获取或设置上位图片(可以不设，如果设置，将本图片添加到深色背景位置)
        /// </summary>
        public Image TopImage
        {
            get { return _topImg; }
            set 
            {
                _topImg = value;
                // Each setter calls Reload so existing child buttons take the new value at once;
                // AddBotton does not copy images or text colours, so a button added after these
                // are set keeps its own values until the next Reload.
                Reload();
            }
        }

        private Image _topImg = null;

        /// <summary>
        /// 获取或设置下位图片(可以不设)
        /// </summary>
        public Image BottomImage 
        {
            get { return _bottomImg; }
            set 
            {
                _bottomImg = value;
                Reload();
            }
        }

        private Image _bottomImg = null;

        /// <summary>
        /// 获取或设置位于当前条目上边的展开标记图片
        /// </summary>
        public Image SelectImage 
        {
            get { return _selectImg; }
            set 
            {
                _selectImg = value;
                Reload();
            }
        }

        private Image _selectImg = null;

        /// <summary>
        /// 获取或设置要添加到控件条目上的覆盖图片
        /// </summary>
        public Image LostImage 
        {
            get { return _lostImg; }
            set 
            {
                _lostImg = value;
                Reload();
            }
        }

        private Image _lostImg = null;

        /// <summary>
        /// 获取或设置背景颜色
        /// </summary>
        public Color BackgroundColor 
        {
            get { return _backgroundClr; }
            set
            {
                _backgroundClr = value;
                Reload();
            }
        }

        private Color _backgroundClr = Color.White;

        /// <summary>
        /// 获取或设置边框颜色
        /// </summary>
        public Color BoardColor
        {
            get { return _boradClr; }
            set
            {
                _boradClr = value;
                Reload();
            }
        }

        private Color _boradClr = Color.Black;

        /// <summary>
        /// 按钮集合
        /// </summary>
        private List<ShortCutBarBotton> _bottons = new List<ShortCutBarBotton>();

        /// <summary>
        /// 获取或设置文字颜色
        /// </summary>
        public System.Drawing.Color SelectedTextColor
        {
            get { return _selectTxtClr; }
            set
            {
                _selectTxtClr = value;
                Reload();
            }
        }

        private Color _selectTxtClr = Color.Blue;

        /// <summary>
        /// 获取或设置文字颜色
        /// </summary>
        public System.Drawing.Color LostTextColor
        {
            get { return _lostTxtClr; }
            set
            {
                _lostTxtClr = value;
                Reload();
            }
        }

        private Color _lostTxtClr = Color.Black;

        //按钮对应的控件集合
        private List<Control> _ctrls = new List<Control>();

        //已选条件变化事件
        public event EventHandler<ConditionArg> SelectedChanged;
        //按钮选择发生切换时的事件
        public event EventHandler<ButtonSelectedArg> ButtonSelected;

        public ShortCutBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重绘当前组件
        /// </summary>
        public void Reload()
        {
            // Works in three passes over Controls: copy all style values to the buttons, copy
            // background and border colour to any shown list, then bring the buttons to the front
            // so that where a button and the list overlap, the button is drawn on top.
            List<Control> ucBotton = new List<Control>();
            if (this.Controls.Count > 0)
                ucBotton = this.Controls.Cast<Control>().ToList();
            if(ucBotton.Count>0)
                ucBotton = ucBotton.Where(item => item is ShortCutBarBotton).ToList();

            // With no buttons the method ends here, so a list is not restyled either.
            if (ucBotton.Count == 0) return;

            foreach (Control item in ucBotton)
            {
                ShortCutBarBotton tmpucbotton = item as ShortCutBarBotton;
                tmpucbotton.TopImage = _topImg;
                tmpucbotton.BottomImage = _bottomImg;
                tmpucbotton.SelectImage = _selectImg;
                tmpucbotton.LostImage = _lostImg;
                tmpucbotton.BackgroundColor = _backgroundClr;
                tmpucbotton.BoardColor = _boradClr;
                tmpucbotton.SelectedTextColor = _selectTxtClr;
                tmpucbotton.LostTextColor = _lostTxtClr;
            }

            ucBotton = new List<Control>();
            if (this.Controls.Count > 0)
                ucBotton = this.Controls.Cast<Control>().ToList();
            if (ucBotton.Count > 0)
                ucBotton = ucBotton.Where(item => item is FlowLayoutList).ToList();

            // Before any button has been selected no list is in Controls, so the method stops here
            // and the bring-to-front pass does not run.
            if (ucBotton.Count == 0) return;

            foreach (Control item in ucBotton)
            {
                FlowLayoutList tmpflist = item as FlowLayoutList;
                tmpflist.BackgroundColor = _backgroundClr;
                tmpflist.BoardColor = _boradClr;
            }

            ucBotton = new List<Control>();
            if (this.Controls.Count > 0)
                ucBotton = this.Controls.Cast<Control>().ToList();
            if (ucBotton.Count > 0)
                ucBotton = ucBotton.Where(item => item is ShortCutBarBotton).ToList();

            if (ucBotton.Count == 0) return;

            foreach (Control item in ucBotton)
            {
                ShortCutBarBotton tmpucbotton = item as ShortCutBarBotton;
                tmpucbotton.BringToFront();
            }
        }

        /// <summary>
        /// 添加按钮及对应的项目列表控件
        /// </summary>
        /// <param name="botton">按钮</param>
        /// <param name="ctrl">按钮对应的控件列表</param>
        public void AddBotton(ShortCutBarBotton botton, Control ctrl = null)
        {
            // The new button goes at y = count × 30, so with two buttons already added the third
            // sits at y 60; the zero-count branch gives the same (0, 0).
            this.Controls.Add(botton);
            if (_bottons.Count == 0)
                botton.Location = new System.Drawing.Point(0, 0);
            else
                botton.Location = new Point(0, _bottons.Count * 30);
            // Width is taken from the bar's width at the moment of adding.
            botton.Width = this.Width;
            botton.Height = 30;

            // Style rule: the first button is TOP, any later one is BOTTOM, and from the third on
            // the previous last is demoted to CENTER; three adds give TOP, CENTER, BOTTOM.
            if (_bottons.Count > 1)
            {
                _bottons[_bottons.Count - 1].Style = ShortCutBottonStyle.CENTER;
                botton.Style = ShortCutBottonStyle.BOTTOM;
            }
            else if(_bottons.Count == 0)
            {
                botton.Style = ShortCutBottonStyle.TOP;
            }
            else
            {
                botton.Style = ShortCutBottonStyle.BOTTOM;
            }
            _bottons.Add(botton);
            botton.Selecting += botton_Select;
            // ctrl is stored even when null so that its index still matches the button's index in
            // _bottons.
            _ctrls.Add(ctrl);
            FlowLayoutList tmpctrl = ctrl as FlowLayoutList;
            // A paired control that is not a FlowLayoutList is kept for indexing but is not styled
            // or subscribed.
            if (tmpctrl == null) return;
            tmpctrl.BoardColor = _boradClr;
            tmpctrl.BackgroundColor = _backgroundClr;
            tmpctrl.SelectedChanged += tmpctrl_SelectedChanged;
            // The button's text starts as the list's current selection, so the list must already
            // have a SelectedItem when it is added.
            botton.Label = tmpctrl.SelectedItem.Label;
        }

        /// <summary>
        /// 获取按钮对应控件的已选项的标签和值
        /// </summary>
        /// <param name="botton">要获取的按钮</param>
        public ListLabelVo GetBottonValue(ShortCutBarBotton botton)
        {
            // Finds the button's position and returns the SelectedItem of the control stored at
            // the same position; a button that was never added gives null, and the paired control
            // is expected to be a FlowLayoutList.
            if (_bottons.Contains(botton))
            {
                int index = _bottons.FindIndex(item => item == botton);
                FlowLayoutList fitem = _ctrls[index] as FlowLayoutList;
                return fitem.SelectedItem;
            }
            else
                return null;
        }

        //已选条件变化时触发的事件
        private void OnSelectedChanged()
        {
            // Passes all three stored ids, including -1 for any list that has not reported a
            // selection yet.
            if (SelectedChanged != null)
                SelectedChanged(this, new ConditionArg(_gradeId, _publisherId, _subjectId));
        }

        //按钮的选择发生切换时触发的事件
        private void OnButtonSelected()
        {
            // First needs a selected button at this moment and takes the earliest selected one in
            // add order.
            if (ButtonSelected != null)
                ButtonSelected(this, new ButtonSelectedArg(_bottons.First(item => item.Selected == true)));
        }

        /// <summary>
        /// 清空添加的组件
        /// </summary>
        public void Clear()
        {
            // Handlers are detached before the lists are dropped so removed buttons and lists no
            // longer call into this bar; the stored grade, publisher and subject ids are left
            // unchanged.
            foreach (var item in _bottons)
                item.Selecting -= botton_Select;
            foreach (var item in _ctrls.OfType<FlowLayoutList>())
                item.SelectedChanged -= tmpctrl_SelectedChanged;
            this.Controls.Clear();
            this._bottons.Clear(); 
            this._ctrls.Clear(); 
        }

        //按钮组件所对应的控件中选值发生变化时触发的方法 
        //传值为该控件的选值,并触发当前控件的SelectedChanged事件
        protected void tmpctrl_SelectedChanged(object sender, SelectedChangedArg e)
        {
            // Label is read by reflection as a public field, so the type of e.Data must declare
            // Label as a field; a property of that name is not found by GetField.
            Type type = (e.Data).GetType();
            FieldInfo field = type.GetField("Label");
            string name = field.GetValue(e.Data) as string;
            // The text goes to the currently selected button, which is the one whose list is on
            // show.
            _bottons.First(item => item.Selected == true).Label = name;
            // The sender's position in _ctrls picks the id; for example, the third list added
            // gives index 2 and updates _subjectId, using the list's SelectedItem rather than
            // e.Data.
            int index = _ctrls.FindIndex(item => item == sender);
            switch (index)
            {
                case 0:
                    _gradeId = Convert.ToInt32((_ctrls[index] as FlowLayoutList).SelectedItem.Id);
                    break;
                case 1:
                    _publisherId = Convert.ToInt32((_ctrls[index] as FlowLayoutList).SelectedItem.Id);
                    break;
                case 2:
                    _subjectId = Convert.ToInt32((_ctrls[index] as FlowLayoutList).SelectedItem.Id);
                    break;
            }
            // Raised after every list change, even when the index matched no id and nothing was
            // stored.
            OnSelectedChanged();
        }

        //用户点击某个按钮时触发
        //传入参数为：当前按钮点击后切换至的显示状态
        protected void botton_Select(object sender, SelectEventArg e)
        {
            // Deselects the previous button, swaps the shown list for this button's list,
            // repositions every button around it, updates the border flags and then raises
            // ButtonSelected.
            ShortCutBarBotton botton = sender as ShortCutBarBotton;
            //当前已选中的按钮（在未设置新按钮选中时，先自动还原该按钮）
            ShortCutBarBotton tmpold = _bottons.Find(item => item.Selected == true && item != botton);
            if (tmpold != null)
            {
                // The handler is detached while the old button is cleared because its Selected
                // setter raises Selecting, which would otherwise run this method again for the old
                // button.
                tmpold.Selecting -= botton_Select;
                tmpold.Selected = false;
                tmpold.Selecting += botton_Select;
            }
            //当前要切换成选中状态的按钮对应的控件
            int index = _bottons.FindIndex(item => item == botton);
            FlowLayoutList tmpctrl = _ctrls[index] as FlowLayoutList;

            // Every FlowLayoutList currently in Controls is removed so that only the new button's
            // list is shown.
            List<Control> ucTo = new List<Control>();
            if (this.Controls.Count > 0)
                ucTo = this.Controls.Cast<Control>().ToList();
            if (ucTo.Count > 0)
                ucTo = ucTo.Where(item => item is FlowLayoutList).ToList();
            if (ucTo.Count > 0)
            {
                foreach (Control item in ucTo)
                    this.Controls.Remove(item);
            }

            // Buttons up to and including the selected one keep their 30-pixel rows, shifted down
            // by 1 pixel.
            for (int i = 0; i <= index; i++)
            {
                _bottons[i].Location = new Point(0, i * 30 + 1);
            }

            // The list gets the height left after all button rows: a bar 187 high with three
            // buttons gives 187 − 90 = 97.
            int iheight = this.Height - _bottons.Count * 30;

            this.Controls.Add(tmpctrl);
            // Selecting index 0 in that bar puts the list at y 31, and the loop below places
            // buttons 1 and 2 at 30 + 97 = 127 and 60 + 97 = 157, so the last row ends at 187.
            tmpctrl.Location = new Point(0, (index + 1) * 30 + 1);
            tmpctrl.Height = iheight;
            tmpctrl.Width = this.Width;
            FlowLayoutList tmpflist = tmpctrl;
            tmpflist.BoardColor = _boradClr;
            tmpflist.BackgroundColor = _backgroundClr;

            for (int i = index + 1; i <= _bottons.Count - 1; i++)
            {
                _bottons[i].Location = new Point(0, i * 30 + tmpctrl.Height);
            }

            // When the selection is at index 2 or later and there are more than two buttons,
            // buttons between the first and the selected one are flagged as lying above it; in
            // both branches, buttons after it up to the second-to-last are cleared. The first and
            // last buttons are never flagged. With five buttons and index 3 selected, buttons 1
            // and 2 become true.
            int ifrist = _bottons.FindIndex(item => item == botton);
            if (_bottons.Count > 2 && ifrist>1)
            {
                for (int i = 1; i <= ifrist-1; i++)
                    _bottons[i].IsAfterSelected = true;

                for (int i = ifrist + 1; i < _bottons.Count - 1; i++)
                    _bottons[i].IsAfterSelected = false;
            }
            else
            {
                for (int i = ifrist + 1; i < _bottons.Count - 1; i++)
                    _bottons[i].IsAfterSelected = false;
            }

            // A selected last button switches to CENTER so that it draws its own borders above its
            // list, and that list is marked as the last one.
            if (botton == _bottons.Last() && e.Selected)
            {
                botton.Style = ShortCutBottonStyle.CENTER;
                (_ctrls[_ctrls.Count - 1] as FlowLayoutList).IsLast = true;
            }
            // Selecting any other button puts the last one back to BOTTOM if an earlier selection
            // had changed it.
            if (botton != _bottons.Last() && _bottons[_bottons.Count - 1].Style != ShortCutBottonStyle.BOTTOM)
            {
                _bottons[_bottons.Count - 1].Style = ShortCutBottonStyle.BOTTOM;
            }
            OnButtonSelected();
        }
    }
}
