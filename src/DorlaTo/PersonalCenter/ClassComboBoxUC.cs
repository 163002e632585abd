/*
 * Builds a vertical list of class buttons, one for each entry in the list given to the
 * constructor, and reports which one the user clicks. The constructor stores the list and the
 * current class number. InitControl then lays out each button with a thin separator and marks the
 * button whose number matches as selected. Hover handlers change each button's back color. A click
 * raises ClassComboBoxItemEvent with the button's text, its class number taken from Tag, and the
 * button itself.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using DorlaTo.Model.ServerModel;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;
using System.Drawing;

namespace DorlaTo.PersonalCenter
{
    public partial class ClassComboBoxUC : UserControl
    { 
        /// <summary>
        /// Entries to show, in order; a null or empty list leaves the control with no buttons and
        /// at its designer height.
        /// </summary>
        private List<JoinClassNameAndNum> _result;
        /// <summary>
        /// Class number compared with each entry's class_num to choose the button that starts out
        /// selected.
        /// </summary>
        private string _classnum;

        public ClassComboBoxUC(List<JoinClassNameAndNum> result,string classnum)
        {
            InitializeComponent();
            _result = result;
            _classnum = classnum;
            // Must run after both fields are assigned, since InitControl reads them.
            InitControl();
        }

        private void InitControl()
        {
            // Removes any existing children so that a rerun starts from an empty control.
            this.Controls.Clear();
            if(_result!=null && _result.Count>0)
            {
              
                // Each row is 29 pixels high: a 1-pixel separator at index*29 and a 28-pixel
                // button at index*29+1.
                int index = 0;
                int height = 0;
                int y2 = 0;
                int y1 = 0;
                foreach (JoinClassNameAndNum givemodel in _result)
                {
                    // The first row keeps both offsets at 0, so its button and separator share
                    // y=0. From row 1 on the offsets separate; for example, index 2 puts the
                    // separator at 58 and the button at 59.
                    if (index != 0)
                    {
                        y2 = index * 29 + 1;
                        y1 = index * 29;
                    }
                    ButtonEx btnClassmanage = new ButtonEx();
                    System.Windows.Forms.Panel panelLine = new Panel();
                    btnClassmanage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                    btnClassmanage.BackColor = System.Drawing.Color.White;
                    btnClassmanage.Cursor = System.Windows.Forms.Cursors.Hand;
                    btnClassmanage.DownFontColor = System.Drawing.Color.White;
                    btnClassmanage.DownImage = global::DorlaTo.Common.Res.ImageResource.classspace_selectclassup;
                    btnClassmanage.FlatAppearance.BorderColor = System.Drawing.Color.White;
                    btnClassmanage.FlatAppearance.BorderSize = 0;
                    btnClassmanage.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
                    btnClassmanage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                    btnClassmanage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                    btnClassmanage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btnClassmanage.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    btnClassmanage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
                    btnClassmanage.HandleEvent = true;
                    btnClassmanage.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
                    btnClassmanage.HoverImage = global::DorlaTo.Common.Res.ImageResource.classspace_selectclassover;
                    btnClassmanage.IsDefault1 = false;
                    btnClassmanage.Location = new System.Drawing.Point(0, y2);
                    btnClassmanage.Mode = false;
                    btnClassmanage.Name = "btnClassmanage";
                    btnClassmanage.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
                    btnClassmanage.NormalImage = global::DorlaTo.Common.Res.ImageResource.classspace_selectclassover;
                    btnClassmanage.Selected = false;
                    btnClassmanage.SelectedFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
                    btnClassmanage.SelectedImage = global::DorlaTo.Common.Res.ImageResource.classspace_selectclassup;
                    btnClassmanage.Size = new System.Drawing.Size(170, 28);
                    btnClassmanage.Text = givemodel.class_name;
                    // Tag carries the class number so the click handler can report it without
                    // looking the entry up again.
                    btnClassmanage.Tag = givemodel.class_num;
                    btnClassmanage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnClassmanage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    btnClassmanage.UseVisualStyleBackColor = false;
                    btnClassmanage.Click += new System.EventHandler(this.btnClassmanage_Click);
                    btnClassmanage.MouseEnter += new System.EventHandler(this.btnClassmanage_MouseEnter);
                    btnClassmanage.MouseLeave += new System.EventHandler(this.btnClassmanage_MouseLeave);
                    panelLine.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    panelLine.Location = new System.Drawing.Point(0,y1);
                    panelLine.Size = new System.Drawing.Size(170, 1);
                    index++;
                    this.Controls.Add(btnClassmanage);
                    this.Controls.Add(panelLine);
                    // This string comparison is ordinal; if several entries share the same number,
                    // every matching button is marked selected.
                    if (this._classnum == givemodel.class_num)
                    {
                        btnClassmanage.Selected = true;
                    }
                    // Total height grows by one row per entry; three entries give 87, which is
                    // just enough for the last button spanning 59 to 87.
                    height += 29;
                }
                this.Height = height; 
            }
        }

        void btnClassmanage_MouseLeave(object sender, EventArgs e)
        {
            // The cast relies on these handlers being attached only to ButtonEx instances, as
            // InitControl does.
            ButtonEx itemBtn = (ButtonEx)sender;
            itemBtn.BackColor = System.Drawing.Color.White;
        }

        void btnClassmanage_MouseEnter(object sender, EventArgs e)
        {
            ButtonEx itemBtn = (ButtonEx)sender;
            // Dark gray while the pointer is over the button; MouseLeave restores white.
            itemBtn.BackColor = System.Drawing.Color.FromArgb(51,51,51);
        }

        void btnClassmanage_Click(object sender, EventArgs e)
        {
            ButtonEx itemBtn = (ButtonEx)sender;
            // Text is trimmed before it is reported; Tag holds the class_num that InitControl set.
            OnclassComboBoxItem(itemBtn.Text.Trim(), itemBtn.Tag.ToString(),sender);

        }

        #region 事件相关
        public event EventHandler<ClassComboBoxItemEventArg> ClassComboBoxItemEvent;

        protected virtual void OnclassComboBoxItem(string classname, string classnum,object sender)
        {
            // The delegate is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null to invoke.
            EventHandler<ClassComboBoxItemEventArg> handler = ClassComboBoxItemEvent;
            if (handler != null)
            {
                // The event source is this control, while the clicked button travels inside the
                // event args.
                handler(this, new ClassComboBoxItemEventArg(classname, classnum,sender));
            }
        }
        #endregion
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            this.Disposed += new EventHandler(DorlaToDetailPanel_Disposed);
        }

        void DorlaToDetailPanel_Disposed(object sender, EventArgs e)
        {
            UnRegisterEvents();
        }

        /// <summary>
        /// 取消注册事件
        /// </summary>
        private void UnRegisterEvents()
        {
            this.Disposed -= new EventHandler(DorlaToDetailPanel_Disposed);
        }
    }
}
