/*
 * Dialog for posting a question to one or more of the current user's classes. On load it asks
 * QaService for the user's classes and adds one checkbox per class to the flow panel, storing each
 * class record in the checkbox's Tag. Submitting needs at least one checked box and non-blank
 * text. It then sends the trimmed text, the checked class records and the user id to the service.
 * The dialog result is OK only when the service answers with result set, and Cancel on failure or
 * when cancel is pressed.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ServerModel;
using System.Linq;

namespace DorlaTo.Personal.View
{
    public partial class MyQa : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        QaService _qaservice;
        public MyQa()
        {
            InitializeComponent();
            _qaservice = new QaService();
            this.initimg();
            // Loading the classes and wiring the buttons wait for Load, after the designer layout
            // and button images are in place.
            this.Load += new System.EventHandler(MyQa_Load);
        }

        private void MyQa_Load(object sender, EventArgs e)
        {
            this.addclassinfo();
            btnok.Click += new System.EventHandler(this.btnok_Click);
            btncancle.Click += new EventHandler(btncancle_Click);
            pnlback.Paint += new PaintEventHandler(pnlback_Paint);
        }


        private void btncancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            //检验数据
            if (this.GetSelectClass()==null)
            {
                string msg = "请至少选择一个要发布的班级！";
                msg = GlobalVariant.Instance.ProductProject.Resource.ClassDisReplace(msg);
                MessageBox.Show(msg);
                return;
            }
            if (string.IsNullOrEmpty(txtquestion.Text.Trim()))
            {
                MessageBox.Show("请输入提问内容！");
                return;
            }
            //业务
            var s=_qaservice.MyQuestion(txtquestion.Text.Trim(), this.GetSelectClass(), GlobalVariant.Instance.User.id);
            // A null reply and a false result both count as failure; the service's info text is
            // appended only when a reply came back.
            if (s == null || !s.result)
            {
                MessageBox.Show("操作失败！" + (s == null ? "" : s.info));
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            else
            {
                MessageBox.Show("操作成功！");
                this.DialogResult = DialogResult.OK;
            }

        }


        void pnlback_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = pnlback.ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom edges of the one-pixel border
            // inside the panel; for example, a 556×216 client area draws from (0,0) to (555,215).
            rect.Height -= 1;
            rect.Width -= 1;
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(137, 213, 247)), 1), rect);
        }

        void initimg()
        {
            // Both buttons get the same set of submit images, one per button state.
            this.btnok.DownImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_down;
            this.btnok.HoverImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_over;
            this.btnok.NormalImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_up;
            this.btnok.SelectedImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_down;

            this.btncancle.DownImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_down;
            this.btncancle.HoverImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_over;
            this.btncancle.NormalImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_up;
            this.btncancle.SelectedImage = DorlaTo.Common.Res.ImageResource.read_quuestion_Button_Submit_down;
        }

        void addclassinfo()
        {
            // When the user has no classes, no checkboxes are added, so submission is always
            // stopped by the class check.
            var s = _qaservice.GetClassInfoByUser(GlobalVariant.Instance.User.id).ToList();
            s.ForEach(s2 =>
            {
                var c = new CheckBox();
                c.Text = s2.class_name;
                c.Tag = s2;
                fp.Controls.Add(c);
            });
        }

        DorlaTo.Model.ServerModel.QaClassInfo[] GetSelectClass()
        {
            // Every control in fp is a checkbox added by addclassinfo; the query is lazy, so Count
            // and ToArray each read the current check states.
            var selqa = fp.Controls.Cast<CheckBox>().Where(s => s.Checked).Select(s=> s.Tag as DorlaTo.Model.ServerModel.QaClassInfo);
            // Returns null rather than an empty array when nothing is checked, which is the case
            // btnok_Click tests for.
            if (selqa == null || selqa.Count()==0) return null;
            return selqa.ToArray();
        }
    }
}
