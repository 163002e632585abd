using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Util;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Bookshelf.Properties;
using DorlaTo.Common.Controls.ViewPager;
using DorlaTo.Common.Controls.TrunPage;
using System.Data.OleDb;
namespace DorlaTo.Bookshelf
{
    partial class FrmUseBookList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBooKList = new System.Windows.Forms.Panel();
            this.dorlaToDetailInList5 = new DorlaTo.Bookshelf.DorlaToDetailInList();
            this.dorlaToDetailInList4 = new DorlaTo.Bookshelf.DorlaToDetailInList();
            this.dorlaToDetailInList3 = new DorlaTo.Bookshelf.DorlaToDetailInList();
            this.dorlaToDetailInList2 = new DorlaTo.Bookshelf.DorlaToDetailInList();
            this.dorlaToDetailInList1 = new DorlaTo.Bookshelf.DorlaToDetailInList();
            this.ucShowShop1 = new DorlaTo.Bookshelf.UcShowShop();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.customPaging1 = new DorlaTo.Common.Controls.TrunPage.CustomPaging();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            this.pnlBooKList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(714, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(701, 0);
            // 
            // pnlBooKList
            // 
            this.pnlBooKList.AutoScroll = true;
            this.pnlBooKList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBooKList.Controls.Add(this.dorlaToDetailInList5);
            this.pnlBooKList.Controls.Add(this.dorlaToDetailInList4);
            this.pnlBooKList.Controls.Add(this.dorlaToDetailInList3);
            this.pnlBooKList.Controls.Add(this.dorlaToDetailInList2);
            this.pnlBooKList.Controls.Add(this.dorlaToDetailInList1);
            this.pnlBooKList.Location = new System.Drawing.Point(13, 82);
            this.pnlBooKList.Name = "pnlBooKList";
            this.pnlBooKList.Size = new System.Drawing.Size(725, 514);
            this.pnlBooKList.TabIndex = 3;
            // 
            // dorlaToDetailInList5
            // 
            this.dorlaToDetailInList5.BackColor = System.Drawing.Color.White;
            this.dorlaToDetailInList5.Dock = System.Windows.Forms.DockStyle.Top;
            this.dorlaToDetailInList5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dorlaToDetailInList5.Location = new System.Drawing.Point(0, 408);
            this.dorlaToDetailInList5.Name = "dorlaToDetailInList5";
            this.dorlaToDetailInList5.Size = new System.Drawing.Size(723, 102);
            this.dorlaToDetailInList5.TabIndex = 4;
            // 
            // dorlaToDetailInList4
            // 
            this.dorlaToDetailInList4.BackColor = System.Drawing.Color.White;
            this.dorlaToDetailInList4.Dock = System.Windows.Forms.DockStyle.Top;
            this.dorlaToDetailInList4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dorlaToDetailInList4.Location = new System.Drawing.Point(0, 306);
            this.dorlaToDetailInList4.Name = "dorlaToDetailInList4";
            this.dorlaToDetailInList4.Size = new System.Drawing.Size(723, 102);
            this.dorlaToDetailInList4.TabIndex = 3;
            // 
            // dorlaToDetailInList3
            // 
            this.dorlaToDetailInList3.BackColor = System.Drawing.Color.White;
            this.dorlaToDetailInList3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dorlaToDetailInList3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dorlaToDetailInList3.Location = new System.Drawing.Point(0, 204);
            this.dorlaToDetailInList3.Name = "dorlaToDetailInList3";
            this.dorlaToDetailInList3.Size = new System.Drawing.Size(723, 102);
            this.dorlaToDetailInList3.TabIndex = 2;
            // 
            // dorlaToDetailInList2
            // 
            this.dorlaToDetailInList2.BackColor = System.Drawing.Color.White;
            this.dorlaToDetailInList2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dorlaToDetailInList2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dorlaToDetailInList2.Location = new System.Drawing.Point(0, 102);
            this.dorlaToDetailInList2.Name = "dorlaToDetailInList2";
            this.dorlaToDetailInList2.Size = new System.Drawing.Size(723, 102);
            this.dorlaToDetailInList2.TabIndex = 1;
            // 
            // dorlaToDetailInList1
            // 
            this.dorlaToDetailInList1.BackColor = System.Drawing.Color.White;
            this.dorlaToDetailInList1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dorlaToDetailInList1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dorlaToDetailInList1.Location = new System.Drawing.Point(0, 0);
            this.dorlaToDetailInList1.Name = "dorlaToDetailInList1";
            this.dorlaToDetailInList1.Size = new System.Drawing.Size(723, 102);
            this.dorlaToDetailInList1.TabIndex = 0;
            // 
            // ucShowShop1
            // 
            this.ucShowShop1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.ucShowShop1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucShowShop1.Location = new System.Drawing.Point(175, 218);
            this.ucShowShop1.Name = "ucShowShop1";
            this.ucShowShop1.Size = new System.Drawing.Size(400, 220);
            this.ucShowShop1.TabIndex = 5;
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(14, 48);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(724, 32);
            this.pnlCommand.TabIndex = 4;
            // 
            // customPaging1
            // 
            this.customPaging1.CurrentPage = 1;
            this.customPaging1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPaging1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.customPaging1.Location = new System.Drawing.Point(319, 603);
            this.customPaging1.Name = "customPaging1";
            this.customPaging1.PageSize = 10;
            this.customPaging1.RecordCount = 0;
            this.customPaging1.Size = new System.Drawing.Size(113, 29);
            this.customPaging1.TabIndex = 5;
            // 
            // FrmUseBookList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 653);
            this.Controls.Add(this.customPaging1);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.pnlBooKList);
            this.Controls.Add(this.ucShowShop1);
            this.Name = "FrmUseBookList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "引用课本";
            this.Load += new System.EventHandler(this.FrmUseBookList_Load);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.ucShowShop1, 0);
            this.Controls.SetChildIndex(this.pnlBooKList, 0);
            this.Controls.SetChildIndex(this.pnlCommand, 0);
            this.Controls.SetChildIndex(this.customPaging1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            this.pnlBooKList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBooKList;
        private DorlaTo.Bookshelf.DorlaToDetailInList dorlaToDetailInList5;
        private DorlaToDetailInList dorlaToDetailInList4;
        private DorlaToDetailInList dorlaToDetailInList3;
        private DorlaToDetailInList dorlaToDetailInList2;
        private DorlaToDetailInList dorlaToDetailInList1;
        private System.Windows.Forms.Panel pnlCommand;
        private DorlaTo.Common.Controls.TrunPage.CustomPaging customPaging1;
        private UcShowShop ucShowShop1;
    }
}
