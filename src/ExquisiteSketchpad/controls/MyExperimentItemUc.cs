/*
 * Adds edit and delete picture buttons to the top right of the sample card and outlines both
 * buttons at each paint. The buttons are public fields, so code outside the card can reach them.
 */
using System.Drawing;
using System.Windows.Forms;
using ExquisiteSketchpad.Common;
using ExquisiteSketchpad.Controls;

namespace ExquisiteSketchpad.controls
{
    /// <summary>
    /// 我的画板中的一个画板，带编辑、删除按钮
    /// </summary>
    public class MyExperimentItemUc : ExperimentItemUc
    {
        public PictureButton btnEdit;
        public PictureButton btnDelete;

        public MyExperimentItemUc()
        {
            // Width is already the base's 244 here, so the buttons sit at x 188 and 216, 4 px from
            // the top, leaving 4 px on the right. They keep these positions if the card is resized
            // later.
            btnEdit = new PictureButton { Name = "btnEdit", Size = new Size(24, 24), Location = new Point(Width - 56, 4) };
            // A missing image file gives FromFile's 1×1 placeholder instead of failing.
            btnEdit.NormalImage = CommonDefine.FromFile("image", "edit_normal.png");
            btnEdit.HoverImage = CommonDefine.FromFile("image", "edit_selected.png");
            btnDelete = new PictureButton { Name = "btnDelete", Size = new Size(24, 24), Location = new Point(Width - 28, 4) };
            btnDelete.NormalImage = CommonDefine.FromFile("image", "delete_normal.png");
            btnDelete.HoverImage = CommonDefine.FromFile("image", "delete_selected.png");
            Controls.Add(btnEdit);
            Controls.Add(btnDelete);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // 按钮图片缺失时标出按钮位置
            e.Graphics.DrawRectangle(Pens.Silver, btnEdit.Bounds);
            e.Graphics.DrawRectangle(Pens.Silver, btnDelete.Bounds);
        }
    }
}
