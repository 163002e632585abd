/*
 * Shows a modal dialog that loads the logged-in user's classes from the homework server, lists the
 * ones that have students in a combo box, and exposes the chosen class through getSelectClass. The
 * constructor first builds the controls, then sets fonts, button images and event handlers, then
 * binds the combo, and finally rewrites the class wording. Clicking OK or Cancel sets DialogResult
 * to close the dialog. When the form is disposed, the button images are cleared. If no class has
 * students, getSelectClass is never assigned.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Model;
using DorlaTo.Model.ServerModel;
using DorlaTo.Common.Controls.CustomButton;
using System.Linq.Expressions;
using DorlaTo.ModelService;

namespace DorlaTo.Homework.NewHomeWork
{
    public class FrmChooseClass : FrmBaseBigMsgDlg
    {
        private IContainer components;

        private PictureButton pok;
        private PictureButton pcancle;
        private ComboBox cmbClass;
        private Label label1;

        /// <summary>
        /// Holds the server Range for the class shown in the combo. It is set to the first
        /// selectable class while binding and replaced on every selection change, so it always
        /// matches the visible choice.
        /// </summary>
        public Model.ServerModel.Range getSelectClass { get; private set; }

        public FrmChooseClass()
        {
            InitializeComponent();
            SetFontForControl();
            initimg();
            registerEvent();
            // Binding runs after InitializeComponent so that cmbClass exists, and it runs once per
            // dialog instance because it calls the server.
            bindCombox();
            // Runs after InitializeComponent has set the designer text, because it rewrites that
            // text in place; if it ran earlier, the designer values would overwrite it.
            changeClassDisplay();
        }

        private void changeClassDisplay()
        {
            // Replaces the class wording in the designer text with the product's own term, so
            // label and title follow the product resource.
            label1.Text = GlobalVariant.Instance.ProductProject.Resource.ClassDisReplace(label1.Text);
            Text = GlobalVariant.Instance.ProductProject.Resource.ClassDisReplace(Text);
        }

        private void SetFontForControl()
        {
            pok.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
            pcancle.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
        }

        private void bindCombox()
        {
            var svr = new HomevorkSvrManager();
            // The server call happens synchronously inside the constructor, so the dialog does not
            // appear until the class list has been returned.
            var classes = svr.hw_Range(GlobalVariant.Instance.User.id);
            // Only classes with at least one student are offered, so the combo index lines up with
            // this filtered list rather than the full server result.
            var selectable = classes.Where(s => s.scount > 0).ToList();
            // Each class is projected to an object whose id and name properties match the
            // ValueMember and DisplayMember set below. For example, a class with classId 7 and
            // className A is shown as A and has the value 7.
            var res = selectable.Select(s => new { id = s.classId, name = s.className });
            cmbClass.DataSource = res.ToList();
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "id";
            // Setting index 0 needs at least one selectable class, so it is skipped for an empty list.
            if (selectable.Count > 0)
            {
                cmbClass.SelectedIndex = 0;
                getSelectClass = selectable[0];
            }
            cmbClass.SelectedIndexChanged += (o, e) =>
            {
                // The combo's data source is built from selectable in the same order, so the combo
                // index maps directly to the Range it came from.
                getSelectClass = selectable[cmbClass.SelectedIndex];
            };
        }

        private void initimg()
        {
            pok.SetImage(t => t.DownImage, ImageResource.read_readtoolbar_Button_Submit_down);
            pok.SetImage(t => t.HoverImage, ImageResource.read_readtoolbar_Button_Submit_over);
            pok.SetImage(t => t.NormalImage, ImageResource.read_readtoolbar_Button_Submit_up);
            pok.SetImage(t => t.SelectedImage, ImageResource.read_readtoolbar_Button_Submit_down);
            // The cancel button reuses the submit images, so both buttons look the same and differ
            // only by text.
            pcancle.SetImage(t => t.DownImage, ImageResource.read_readtoolbar_Button_Submit_down);
            pcancle.SetImage(t => t.HoverImage, ImageResource.read_readtoolbar_Button_Submit_over);
            pcancle.SetImage(t => t.NormalImage, ImageResource.read_readtoolbar_Button_Submit_up);
            pcancle.SetImage(t => t.SelectedImage, ImageResource.read_readtoolbar_Button_Submit_down);

        }

        /// <summary>
        /// Sets to null the same four image slots on each button that initimg filled, so no image
        /// reference is left on either button.
        /// </summary>
        private void disposeimg()
        {
            pok.SetImage(t => t.DownImage, null);
            pok.SetImage(t => t.HoverImage, null);
            pok.SetImage(t => t.NormalImage, null);
            pok.SetImage(t => t.SelectedImage, null);
            pcancle.SetImage(t => t.DownImage, null);
            pcancle.SetImage(t => t.HoverImage, null);
            pcancle.SetImage(t => t.NormalImage, null);
            pcancle.SetImage(t => t.SelectedImage, null);

        }

        private void registerEvent()
        {
            // Image references are cleared when the form is disposed so the buttons stop holding
            // the shared image resources.
            Disposed += (o, e) => { disposeimg(); unregisterEvent(); };
            // Either button closes a modal dialog by setting DialogResult; the caller reads
            // getSelectClass only after OK.
            pcancle.Click += (o, e) => { DialogResult = DialogResult.Cancel; };
            pok.Click += (o, e) => { DialogResult = DialogResult.OK; };
        }

        private void unregisterEvent()
        {
            Disposed -= (o, e) => { disposeimg(); };
            cmbClass.SelectedIndexChanged -= (o, e) => { };
            pcancle.Click -= (o, e) => { DialogResult = DialogResult.Cancel; };
            pok.Click -= (o, e) => { DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// Disposes the designer component container first, then lets the base form dispose itself.
        /// The Disposed handler from registerEvent runs as part of that base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Places OK and Cancel side by side at y 200 and puts the combo under its label. It also
        /// moves the base form's close, splitter and icon controls to fit the 388-pixel client
        /// width. The SetChildIndex calls bring each control to the front in turn.
        /// </summary>
        private void InitializeComponent()
        {
            this.pok = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.pcancle = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcancle)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(352, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(339, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(340, 8);
            // 
            // pok
            // 
            this.pok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.pok.DisenabledImage = null;
            this.pok.DownImage = null;
            this.pok.HoverImage = null;
            this.pok.Location = new System.Drawing.Point(202, 200);
            this.pok.Mode = false;
            this.pok.Name = "pok";
            this.pok.NormalImage = null;
            this.pok.Selected = false;
            this.pok.SelectedImage = null;
            this.pok.Size = new System.Drawing.Size(76, 31);
            this.pok.TabIndex = 12;
            this.pok.TabStop = false;
            this.pok.Text = "确定";
            // 
            // pcancle
            // 
            this.pcancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pcancle.DisenabledImage = null;
            this.pcancle.DownImage = null;
            this.pcancle.HoverImage = null;
            this.pcancle.Location = new System.Drawing.Point(289, 200);
            this.pcancle.Mode = false;
            this.pcancle.Name = "pcancle";
            this.pcancle.NormalImage = null;
            this.pcancle.Selected = false;
            this.pcancle.SelectedImage = null;
            this.pcancle.Size = new System.Drawing.Size(76, 31);
            this.pcancle.TabIndex = 11;
            this.pcancle.TabStop = false;
            this.pcancle.Text = "取消";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "选择要发送的班级";
            // 
            // cmbClass
            // 
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(60, 126);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(201, 20);
            this.cmbClass.TabIndex = 14;
            // 
            // FrmChooseClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 266);
            this.Controls.Add(this.cmbClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pok);
            this.Controls.Add(this.pcancle);
            this.Name = "FrmChooseClass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择班级";
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pcancle, 0);
            this.Controls.SetChildIndex(this.pok, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbClass, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcancle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
