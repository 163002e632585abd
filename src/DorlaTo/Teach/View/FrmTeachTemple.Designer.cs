using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;

namespace DorlaTo.Teach.View
{
    partial class FrmTeachTemple
    {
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

         #region 组件设计器生成的代码

         /// <summary>
         /// 设计器支持所需的方法 - 不要
         /// 使用代码编辑器修改此方法的内容。
         /// </summary>
         private void InitializeComponent()
         {
             this.components = new System.ComponentModel.Container();
             this.btnEvalua = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
             this.btnReview = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
             this.btnExerc = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
             this.btnNew = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
             this.pnlBody = new DorlaTo.Common.Controls.BorderPanel();
             this.flowPnl = new DorlaTo.Teach.ZenmeVexList.View.FixedBackgroundFlowLayoutPanel();
             this.borderPanel1 = new DorlaTo.Common.Controls.BorderPanel();
             this.scrBar = new DorlaTo.Common.Controls.ScrollBarEx();
             this.pnlCRUD = new DorlaTo.Common.Controls.BorderPanel();
             this.btnTempDefault = new DorlaTo.Common.Controls.CustomButton.ButtonExLefteImage();
             this.btnTempDel = new DorlaTo.Common.Controls.CustomButton.ButtonExLefteImage();
             this.btnTempAdd = new DorlaTo.Common.Controls.CustomButton.ButtonExLefteImage();
             this.picSlipt3 = new System.Windows.Forms.PictureBox();
             this.picSlipt2 = new System.Windows.Forms.PictureBox();
             this.picSlipt1 = new System.Windows.Forms.PictureBox();
             ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
             this.pnlBody.SuspendLayout();
             this.flowPnl.SuspendLayout();
             this.pnlCRUD.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.picSlipt3)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.picSlipt2)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.picSlipt1)).BeginInit();
             this.SuspendLayout();
             // 
             // pbxClose
             // 
             this.pbxClose.Location = new System.Drawing.Point(828, 12);
             // 
             // pspliter
             // 
             this.pspliter.Location = new System.Drawing.Point(815, 0);
             // 
             // btnIco
             // 
             this.btnIco.FlatAppearance.BorderSize = 0;
             this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
             this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
             this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
             this.btnIco.Location = new System.Drawing.Point(274, 8);
             // 
             // btnEvalua
             // 
             this.btnEvalua.BackColor = System.Drawing.Color.White;
             this.btnEvalua.DownBackColor = System.Drawing.Color.White;
             this.btnEvalua.DownFontColor = System.Drawing.Color.Black;
             this.btnEvalua.DownImage = null;
             this.btnEvalua.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnEvalua.FlatAppearance.BorderSize = 0;
             this.btnEvalua.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
             this.btnEvalua.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
             this.btnEvalua.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
             this.btnEvalua.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnEvalua.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnEvalua.ForeColor = System.Drawing.Color.Black;
             this.btnEvalua.HandleEvent = true;
             this.btnEvalua.HoverFontColor = System.Drawing.Color.Black;
             this.btnEvalua.HoverImage = null;
             this.btnEvalua.IsDefault1 = false;
             this.btnEvalua.Location = new System.Drawing.Point(451, 78);
             this.btnEvalua.Margin = new System.Windows.Forms.Padding(0);
             this.btnEvalua.Mode = false;
             this.btnEvalua.Name = "btnEvalua";
             this.btnEvalua.NormalBackColor = System.Drawing.Color.White;
             this.btnEvalua.NormalFontColor = System.Drawing.Color.Black;
             this.btnEvalua.NormalImage = null;
             this.btnEvalua.Selected = false;
             this.btnEvalua.SelectedFontColor = System.Drawing.Color.Black;
             this.btnEvalua.SelectedImage = null;
             this.btnEvalua.Size = new System.Drawing.Size(142, 35);
             this.btnEvalua.TabIndex = 3;
             this.btnEvalua.Tag = "3";
             this.btnEvalua.Text = "评价课";
             this.btnEvalua.UseVisualStyleBackColor = false;
             // 
             // btnReview
             // 
             this.btnReview.BackColor = System.Drawing.Color.White;
             this.btnReview.DownBackColor = System.Drawing.Color.White;
             this.btnReview.DownFontColor = System.Drawing.Color.Black;
             this.btnReview.DownImage = null;
             this.btnReview.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnReview.FlatAppearance.BorderSize = 0;
             this.btnReview.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
             this.btnReview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
             this.btnReview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
             this.btnReview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnReview.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnReview.ForeColor = System.Drawing.Color.Black;
             this.btnReview.HandleEvent = true;
             this.btnReview.HoverFontColor = System.Drawing.Color.Black;
             this.btnReview.HoverImage = null;
             this.btnReview.IsDefault1 = false;
             this.btnReview.Location = new System.Drawing.Point(311, 78);
             this.btnReview.Margin = new System.Windows.Forms.Padding(0);
             this.btnReview.Mode = false;
             this.btnReview.Name = "btnReview";
             this.btnReview.NormalBackColor = System.Drawing.Color.White;
             this.btnReview.NormalFontColor = System.Drawing.Color.Black;
             this.btnReview.NormalImage = null;
             this.btnReview.Selected = false;
             this.btnReview.SelectedFontColor = System.Drawing.Color.Black;
             this.btnReview.SelectedImage = null;
             this.btnReview.Size = new System.Drawing.Size(142, 35);
             this.btnReview.TabIndex = 2;
             this.btnReview.Tag = "2";
             this.btnReview.Text = "复习课";
             this.btnReview.UseVisualStyleBackColor = false;
             // 
             // btnExerc
             // 
             this.btnExerc.BackColor = System.Drawing.Color.White;
             this.btnExerc.DownBackColor = System.Drawing.Color.White;
             this.btnExerc.DownFontColor = System.Drawing.Color.Black;
             this.btnExerc.DownImage = null;
             this.btnExerc.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnExerc.FlatAppearance.BorderSize = 0;
             this.btnExerc.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
             this.btnExerc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
             this.btnExerc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
             this.btnExerc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnExerc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnExerc.ForeColor = System.Drawing.Color.Black;
             this.btnExerc.HandleEvent = true;
             this.btnExerc.HoverFontColor = System.Drawing.Color.Black;
             this.btnExerc.HoverImage = null;
             this.btnExerc.IsDefault1 = false;
             this.btnExerc.Location = new System.Drawing.Point(171, 78);
             this.btnExerc.Margin = new System.Windows.Forms.Padding(0);
             this.btnExerc.Mode = false;
             this.btnExerc.Name = "btnExerc";
             this.btnExerc.NormalBackColor = System.Drawing.Color.White;
             this.btnExerc.NormalFontColor = System.Drawing.Color.Black;
             this.btnExerc.NormalImage = null;
             this.btnExerc.Selected = false;
             this.btnExerc.SelectedFontColor = System.Drawing.Color.Black;
             this.btnExerc.SelectedImage = null;
             this.btnExerc.Size = new System.Drawing.Size(142, 35);
             this.btnExerc.TabIndex = 1;
             this.btnExerc.Tag = "1";
             this.btnExerc.Text = "习题课";
             this.btnExerc.UseVisualStyleBackColor = false;
             // 
             // btnNew
             // 
             this.btnNew.BackColor = System.Drawing.Color.White;
             this.btnNew.DownBackColor = System.Drawing.Color.White;
             this.btnNew.DownFontColor = System.Drawing.Color.Black;
             this.btnNew.DownImage = null;
             this.btnNew.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnNew.FlatAppearance.BorderSize = 0;
             this.btnNew.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
             this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
             this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
             this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnNew.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnNew.ForeColor = System.Drawing.Color.Black;
             this.btnNew.HandleEvent = true;
             this.btnNew.HoverFontColor = System.Drawing.Color.Black;
             this.btnNew.HoverImage = null;
             this.btnNew.IsDefault1 = false;
             this.btnNew.Location = new System.Drawing.Point(31, 78);
             this.btnNew.Margin = new System.Windows.Forms.Padding(0);
             this.btnNew.Mode = false;
             this.btnNew.Name = "btnNew";
             this.btnNew.NormalBackColor = System.Drawing.Color.White;
             this.btnNew.NormalFontColor = System.Drawing.Color.Black;
             this.btnNew.NormalImage = null;
             this.btnNew.Selected = false;
             this.btnNew.SelectedFontColor = System.Drawing.Color.Black;
             this.btnNew.SelectedImage = null;
             this.btnNew.Size = new System.Drawing.Size(142, 35);
             this.btnNew.TabIndex = 0;
             this.btnNew.Tag = "0";
             this.btnNew.Text = "新授课";
             this.btnNew.UseVisualStyleBackColor = false;
             // 
             // pnlBody
             // 
             this.pnlBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
             this.pnlBody.BackColor = System.Drawing.Color.White;
             this.pnlBody.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
             this.pnlBody.BorderWidth = 1;
             this.pnlBody.Controls.Add(this.flowPnl);
             this.pnlBody.Controls.Add(this.scrBar);
             this.pnlBody.Controls.Add(this.pnlCRUD);
             this.pnlBody.Location = new System.Drawing.Point(30, 113);
             this.pnlBody.Name = "pnlBody";
             this.pnlBody.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
             this.pnlBody.Size = new System.Drawing.Size(804, 447);
             this.pnlBody.TabIndex = 1;
             this.pnlBody.UseCustomDraw = true;
             // 
             // flowPnl
             // 
             this.flowPnl.Controls.Add(this.borderPanel1);
             this.flowPnl.Dock = System.Windows.Forms.DockStyle.Fill;
             this.flowPnl.DrawLineImage = null;
             this.flowPnl.Location = new System.Drawing.Point(1, 36);
             this.flowPnl.LogonImage = null;
             this.flowPnl.Name = "flowPnl";
             this.flowPnl.Size = new System.Drawing.Size(783, 410);
             this.flowPnl.TabIndex = 1;
             // 
             // borderPanel1
             // 
             this.borderPanel1.BackColor = System.Drawing.Color.Transparent;
             this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(189)))), ((int)(((byte)(226)))));
             this.borderPanel1.BorderWidth = 1;
             this.borderPanel1.Location = new System.Drawing.Point(3, 3);
             this.borderPanel1.Name = "borderPanel1";
             this.borderPanel1.Size = new System.Drawing.Size(115, 130);
             this.borderPanel1.TabIndex = 0;
             this.borderPanel1.UseCustomDraw = true;
             this.borderPanel1.Visible = false;
             // 
             // scrBar
             // 
             this.scrBar.Dock = System.Windows.Forms.DockStyle.Right;
             this.scrBar.LargeChange = 100;
             this.scrBar.Location = new System.Drawing.Point(784, 36);
             this.scrBar.Name = "scrBar";
             this.scrBar.Size = new System.Drawing.Size(19, 410);
             this.scrBar.TabIndex = 0;
             // 
             // pnlCRUD
             // 
             this.pnlCRUD.BackColor = System.Drawing.Color.WhiteSmoke;
             this.pnlCRUD.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
             this.pnlCRUD.BorderWidth = 1;
             this.pnlCRUD.Controls.Add(this.btnTempDefault);
             this.pnlCRUD.Controls.Add(this.btnTempDel);
             this.pnlCRUD.Controls.Add(this.btnTempAdd);
             this.pnlCRUD.Controls.Add(this.picSlipt3);
             this.pnlCRUD.Controls.Add(this.picSlipt2);
             this.pnlCRUD.Controls.Add(this.picSlipt1);
             this.pnlCRUD.Dock = System.Windows.Forms.DockStyle.Top;
             this.pnlCRUD.Location = new System.Drawing.Point(1, 0);
             this.pnlCRUD.Name = "pnlCRUD";
             this.pnlCRUD.Size = new System.Drawing.Size(802, 36);
             this.pnlCRUD.TabIndex = 0;
             this.pnlCRUD.UseCustomDraw = true;
             // 
             // btnTempDefault
             // 
             this.btnTempDefault.BackColor = System.Drawing.Color.White;
             this.btnTempDefault.Cursor = System.Windows.Forms.Cursors.Hand;
             this.btnTempDefault.DownBackColor = System.Drawing.Color.White;
             this.btnTempDefault.DownFontColor = System.Drawing.Color.Black;
             this.btnTempDefault.DownImage = null;
             this.btnTempDefault.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnTempDefault.FlatAppearance.BorderSize = 0;
             this.btnTempDefault.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
             this.btnTempDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
             this.btnTempDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
             this.btnTempDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnTempDefault.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnTempDefault.ForeColor = System.Drawing.Color.Black;
             this.btnTempDefault.HandleEvent = true;
             this.btnTempDefault.HoverFontColor = System.Drawing.Color.Black;
             this.btnTempDefault.HoverImage = null;
             this.btnTempDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnTempDefault.IsDefault1 = false;
             this.btnTempDefault.LefteImage = null;
             this.btnTempDefault.LefteImageLocation = new System.Drawing.Rectangle(6, 7, 16, 16);
             this.btnTempDefault.Location = new System.Drawing.Point(303, 3);
             this.btnTempDefault.Margin = new System.Windows.Forms.Padding(0);
             this.btnTempDefault.Mode = false;
             this.btnTempDefault.Name = "btnTempDefault";
             this.btnTempDefault.NormalBackColor = System.Drawing.Color.White;
             this.btnTempDefault.NormalFontColor = System.Drawing.Color.Black;
             this.btnTempDefault.NormalImage = null;
             this.btnTempDefault.Selected = false;
             this.btnTempDefault.SelectedFontColor = System.Drawing.Color.Black;
             this.btnTempDefault.SelectedImage = null;
             this.btnTempDefault.Size = new System.Drawing.Size(145, 30);
             this.btnTempDefault.TabIndex = 5;
             this.btnTempDefault.Text = "设为默认模板";
             this.btnTempDefault.UseVisualStyleBackColor = false;
             this.btnTempDefault.Visible = false;
             // 
             // btnTempDel
             // 
             this.btnTempDel.BackColor = System.Drawing.Color.Transparent;
             this.btnTempDel.Cursor = System.Windows.Forms.Cursors.Hand;
             this.btnTempDel.DownBackColor = System.Drawing.Color.Transparent;
             this.btnTempDel.DownFontColor = System.Drawing.Color.Black;
             this.btnTempDel.DownImage = null;
             this.btnTempDel.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnTempDel.FlatAppearance.BorderSize = 0;
             this.btnTempDel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
             this.btnTempDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
             this.btnTempDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
             this.btnTempDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnTempDel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnTempDel.ForeColor = System.Drawing.Color.Black;
             this.btnTempDel.HandleEvent = true;
             this.btnTempDel.HoverFontColor = System.Drawing.Color.Black;
             this.btnTempDel.HoverImage = null;
             this.btnTempDel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnTempDel.IsDefault1 = false;
             this.btnTempDel.LefteImage = null;
             this.btnTempDel.LefteImageLocation = new System.Drawing.Rectangle(18, 7, 16, 16);
             this.btnTempDel.Location = new System.Drawing.Point(153, 3);
             this.btnTempDel.Margin = new System.Windows.Forms.Padding(0);
             this.btnTempDel.Mode = false;
             this.btnTempDel.Name = "btnTempDel";
             this.btnTempDel.NormalBackColor = System.Drawing.Color.Transparent;
             this.btnTempDel.NormalFontColor = System.Drawing.Color.Black;
             this.btnTempDel.NormalImage = null;
             this.btnTempDel.Selected = false;
             this.btnTempDel.SelectedFontColor = System.Drawing.Color.Black;
             this.btnTempDel.SelectedImage = null;
             this.btnTempDel.Size = new System.Drawing.Size(145, 30);
             this.btnTempDel.TabIndex = 4;
             this.btnTempDel.Text = "删除模板";
             this.btnTempDel.UseVisualStyleBackColor = false;
             // 
             // btnTempAdd
             // 
             this.btnTempAdd.BackColor = System.Drawing.Color.White;
             this.btnTempAdd.Cursor = System.Windows.Forms.Cursors.Hand;
             this.btnTempAdd.DownBackColor = System.Drawing.Color.White;
             this.btnTempAdd.DownFontColor = System.Drawing.Color.Black;
             this.btnTempAdd.DownImage = null;
             this.btnTempAdd.FlatAppearance.BorderColor = System.Drawing.Color.White;
             this.btnTempAdd.FlatAppearance.BorderSize = 0;
             this.btnTempAdd.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
             this.btnTempAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
             this.btnTempAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
             this.btnTempAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnTempAdd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
             this.btnTempAdd.ForeColor = System.Drawing.Color.Black;
             this.btnTempAdd.HandleEvent = true;
             this.btnTempAdd.HoverFontColor = System.Drawing.Color.Black;
             this.btnTempAdd.HoverImage = null;
             this.btnTempAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnTempAdd.IsDefault1 = false;
             this.btnTempAdd.LefteImage = null;
             this.btnTempAdd.LefteImageLocation = new System.Drawing.Rectangle(18, 7, 16, 16);
             this.btnTempAdd.Location = new System.Drawing.Point(0, 3);
             this.btnTempAdd.Margin = new System.Windows.Forms.Padding(0);
             this.btnTempAdd.Mode = false;
             this.btnTempAdd.Name = "btnTempAdd";
             this.btnTempAdd.NormalBackColor = System.Drawing.Color.White;
             this.btnTempAdd.NormalFontColor = System.Drawing.Color.Black;
             this.btnTempAdd.NormalImage = null;
             this.btnTempAdd.Selected = false;
             this.btnTempAdd.SelectedFontColor = System.Drawing.Color.Black;
             this.btnTempAdd.SelectedImage = null;
             this.btnTempAdd.Size = new System.Drawing.Size(148, 30);
             this.btnTempAdd.TabIndex = 3;
             this.btnTempAdd.Text = "添加模板";
             this.btnTempAdd.UseVisualStyleBackColor = false;
             // 
             // picSlipt3
             // 
             this.picSlipt3.Location = new System.Drawing.Point(448, 3);
             this.picSlipt3.Margin = new System.Windows.Forms.Padding(0);
             this.picSlipt3.Name = "picSlipt3";
             this.picSlipt3.Size = new System.Drawing.Size(5, 30);
             this.picSlipt3.TabIndex = 2;
             this.picSlipt3.TabStop = false;
             this.picSlipt3.Visible = false;
             // 
             // picSlipt2
             // 
             this.picSlipt2.Location = new System.Drawing.Point(298, 3);
             this.picSlipt2.Margin = new System.Windows.Forms.Padding(0);
             this.picSlipt2.Name = "picSlipt2";
             this.picSlipt2.Size = new System.Drawing.Size(5, 30);
             this.picSlipt2.TabIndex = 1;
             this.picSlipt2.TabStop = false;
             // 
             // picSlipt1
             // 
             this.picSlipt1.Location = new System.Drawing.Point(148, 3);
             this.picSlipt1.Margin = new System.Windows.Forms.Padding(0);
             this.picSlipt1.Name = "picSlipt1";
             this.picSlipt1.Size = new System.Drawing.Size(5, 30);
             this.picSlipt1.TabIndex = 0;
             this.picSlipt1.TabStop = false;
             // 
             // FrmTeachTemple
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
             this.ClientSize = new System.Drawing.Size(864, 605);
             this.Controls.Add(this.btnEvalua);
             this.Controls.Add(this.btnReview);
             this.Controls.Add(this.btnExerc);
             this.Controls.Add(this.btnNew);
             this.Controls.Add(this.pnlBody);
             this.Name = "FrmTeachTemple";
             this.ShowIcon = false;
             this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
             this.Text = "教学设计模版管理";
             this.Controls.SetChildIndex(this.pnlBody, 0);
             this.Controls.SetChildIndex(this.btnNew, 0);
             this.Controls.SetChildIndex(this.btnExerc, 0);
             this.Controls.SetChildIndex(this.btnReview, 0);
             this.Controls.SetChildIndex(this.btnEvalua, 0);
             this.Controls.SetChildIndex(this.pbxClose, 0);
             this.Controls.SetChildIndex(this.pspliter, 0);
             this.Controls.SetChildIndex(this.btnIco, 0);
             this.Controls.SetChildIndex(this.pctIco, 0);
             ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
             this.pnlBody.ResumeLayout(false);
             this.flowPnl.ResumeLayout(false);
             this.pnlCRUD.ResumeLayout(false);
             ((System.ComponentModel.ISupportInitialize)(this.picSlipt3)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.picSlipt2)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.picSlipt1)).EndInit();
             this.ResumeLayout(false);

         }
         #endregion

        private DorlaTo.Common.Controls.BorderPanel pnlBody;
        private ButtonEx btnNew;
        private ButtonEx btnExerc;
        private ButtonEx btnReview;
        private ButtonEx btnEvalua;
        private BorderPanel pnlCRUD;
        private PictureBox picSlipt1;
        private PictureBox picSlipt3;
        private PictureBox picSlipt2;
        private ButtonExLefteImage btnTempAdd;
        private ButtonExLefteImage btnTempDefault;
        private ButtonExLefteImage btnTempDel;
        private ScrollBarEx scrBar;
        private BorderPanel borderPanel1;
        private DorlaTo.Teach.ZenmeVexList.View.FixedBackgroundFlowLayoutPanel flowPnl;
    }
}
