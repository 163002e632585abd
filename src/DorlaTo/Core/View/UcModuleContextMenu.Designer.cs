namespace DorlaTo.Core.View
{
    partial class UcModuleContextMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pctWoDeZhangHu;
        private System.Windows.Forms.Label lblWoDeZhangHu;
        private System.Windows.Forms.Panel fllWoDeZhangHu;
        private System.Windows.Forms.Label lblYouKeShuCheng;
        private System.Windows.Forms.Panel fllXiaoXiZhongXin;
        private System.Windows.Forms.PictureBox pctXiaoXiZhongXin;
        private System.Windows.Forms.Label lblXiaoXiZhongXin;
        private System.Windows.Forms.PictureBox pctYouKeShuCheng;
        private System.Windows.Forms.Panel fllTuiChu;
        private System.Windows.Forms.PictureBox pctTuiChu;
        private System.Windows.Forms.Label lblTuiChu;
        private System.Windows.Forms.PictureBox pctZuoYeGuanLi;
        private System.Windows.Forms.Panel fllGongJuXiang;
        private System.Windows.Forms.PictureBox pctGongJuXiang;
        private System.Windows.Forms.Label lblGongJuXiang;
        private System.Windows.Forms.Panel fllSeparator;
        private System.Windows.Forms.PictureBox pctXiaZai;
        private System.Windows.Forms.Panel fllXiaZai;
        private System.Windows.Forms.Label lblXiaZai;
        private System.Windows.Forms.Panel fllYouKeShuCheng;
        private System.Windows.Forms.Label lblZenmeVex;
        private System.Windows.Forms.Label lblZuoYeGuanLi;
        private System.Windows.Forms.PictureBox pctZenmeVex;
        private System.Windows.Forms.Panel fllShouYe;
        private System.Windows.Forms.PictureBox pctShouYe;
        private System.Windows.Forms.Label lblShouYe;
        private System.Windows.Forms.Panel fllZenmeVex;
        private System.Windows.Forms.Panel fllShouKe;
        private System.Windows.Forms.PictureBox pctShouKe;
        private System.Windows.Forms.Label lblShouKe;
        private System.Windows.Forms.Label lblBanJiKongJian;
        private System.Windows.Forms.PictureBox pctBanJiKongJian;
        private System.Windows.Forms.Panel fllJiaoXueZiYuan;
        private System.Windows.Forms.PictureBox pctJiaoXueZiYuan;
        private System.Windows.Forms.Label lblJiaoXueZiYuan;
        private System.Windows.Forms.Panel fllBanJiKongJian;
        private System.Windows.Forms.Panel fllZuoYeGuanLi;
        private System.Windows.Forms.Panel fllTest;
        private System.Windows.Forms.PictureBox pctTest;
        private System.Windows.Forms.Label lblTest;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pctWoDeZhangHu = new System.Windows.Forms.PictureBox();
            this.lblWoDeZhangHu = new System.Windows.Forms.Label();
            this.fllWoDeZhangHu = new System.Windows.Forms.Panel();
            this.lblYouKeShuCheng = new System.Windows.Forms.Label();
            this.fllXiaoXiZhongXin = new System.Windows.Forms.Panel();
            this.pctXiaoXiZhongXin = new System.Windows.Forms.PictureBox();
            this.lblXiaoXiZhongXin = new System.Windows.Forms.Label();
            this.pctYouKeShuCheng = new System.Windows.Forms.PictureBox();
            this.fllTuiChu = new System.Windows.Forms.Panel();
            this.pctTuiChu = new System.Windows.Forms.PictureBox();
            this.lblTuiChu = new System.Windows.Forms.Label();
            this.pctZuoYeGuanLi = new System.Windows.Forms.PictureBox();
            this.fllGongJuXiang = new System.Windows.Forms.Panel();
            this.pctGongJuXiang = new System.Windows.Forms.PictureBox();
            this.lblGongJuXiang = new System.Windows.Forms.Label();
            this.fllSeparator = new System.Windows.Forms.Panel();
            this.pctXiaZai = new System.Windows.Forms.PictureBox();
            this.fllXiaZai = new System.Windows.Forms.Panel();
            this.lblXiaZai = new System.Windows.Forms.Label();
            this.fllYouKeShuCheng = new System.Windows.Forms.Panel();
            this.lblZenmeVex = new System.Windows.Forms.Label();
            this.lblZuoYeGuanLi = new System.Windows.Forms.Label();
            this.pctZenmeVex = new System.Windows.Forms.PictureBox();
            this.fllShouYe = new System.Windows.Forms.Panel();
            this.pctShouYe = new System.Windows.Forms.PictureBox();
            this.lblShouYe = new System.Windows.Forms.Label();
            this.fllZenmeVex = new System.Windows.Forms.Panel();
            this.fllShouKe = new System.Windows.Forms.Panel();
            this.pctShouKe = new System.Windows.Forms.PictureBox();
            this.lblShouKe = new System.Windows.Forms.Label();
            this.lblBanJiKongJian = new System.Windows.Forms.Label();
            this.pctBanJiKongJian = new System.Windows.Forms.PictureBox();
            this.fllJiaoXueZiYuan = new System.Windows.Forms.Panel();
            this.pctJiaoXueZiYuan = new System.Windows.Forms.PictureBox();
            this.lblJiaoXueZiYuan = new System.Windows.Forms.Label();
            this.fllBanJiKongJian = new System.Windows.Forms.Panel();
            this.fllZuoYeGuanLi = new System.Windows.Forms.Panel();
            this.fllTest = new System.Windows.Forms.Panel();
            this.pctTest = new System.Windows.Forms.PictureBox();
            this.lblTest = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctWoDeZhangHu)).BeginInit();
            this.fllWoDeZhangHu.SuspendLayout();
            this.fllXiaoXiZhongXin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctXiaoXiZhongXin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctYouKeShuCheng)).BeginInit();
            this.fllTuiChu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTuiChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctZuoYeGuanLi)).BeginInit();
            this.fllGongJuXiang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGongJuXiang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctXiaZai)).BeginInit();
            this.fllXiaZai.SuspendLayout();
            this.fllYouKeShuCheng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctZenmeVex)).BeginInit();
            this.fllShouYe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctShouYe)).BeginInit();
            this.fllZenmeVex.SuspendLayout();
            this.fllShouKe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctShouKe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBanJiKongJian)).BeginInit();
            this.fllJiaoXueZiYuan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctJiaoXueZiYuan)).BeginInit();
            this.fllBanJiKongJian.SuspendLayout();
            this.fllZuoYeGuanLi.SuspendLayout();
            this.fllTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTest)).BeginInit();
            this.SuspendLayout();
            // 
            // pctWoDeZhangHu
            // 
            this.pctWoDeZhangHu.BackColor = System.Drawing.Color.Transparent;
            this.pctWoDeZhangHu.Location = new System.Drawing.Point(15, 5);
            this.pctWoDeZhangHu.Margin = new System.Windows.Forms.Padding(0);
            this.pctWoDeZhangHu.Name = "pctWoDeZhangHu";
            this.pctWoDeZhangHu.Size = new System.Drawing.Size(18, 18);
            this.pctWoDeZhangHu.TabIndex = 0;
            this.pctWoDeZhangHu.TabStop = false;
            // 
            // lblWoDeZhangHu
            // 
            this.lblWoDeZhangHu.BackColor = System.Drawing.Color.Transparent;
            this.lblWoDeZhangHu.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWoDeZhangHu.Location = new System.Drawing.Point(53, 6);
            this.lblWoDeZhangHu.Margin = new System.Windows.Forms.Padding(0);
            this.lblWoDeZhangHu.Name = "lblWoDeZhangHu";
            this.lblWoDeZhangHu.Size = new System.Drawing.Size(65, 18);
            this.lblWoDeZhangHu.TabIndex = 1;
            this.lblWoDeZhangHu.Text = "我的账户";
            // 
            // fllWoDeZhangHu
            // 
            this.fllWoDeZhangHu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllWoDeZhangHu.BackColor = System.Drawing.Color.Transparent;
            this.fllWoDeZhangHu.Controls.Add(this.pctWoDeZhangHu);
            this.fllWoDeZhangHu.Controls.Add(this.lblWoDeZhangHu);
            this.fllWoDeZhangHu.Location = new System.Drawing.Point(0, 247);
            this.fllWoDeZhangHu.Margin = new System.Windows.Forms.Padding(0);
            this.fllWoDeZhangHu.Name = "fllWoDeZhangHu";
            this.fllWoDeZhangHu.Size = new System.Drawing.Size(140, 30);
            this.fllWoDeZhangHu.TabIndex = 34;
            // 
            // lblYouKeShuCheng
            // 
            this.lblYouKeShuCheng.BackColor = System.Drawing.Color.Transparent;
            this.lblYouKeShuCheng.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYouKeShuCheng.Location = new System.Drawing.Point(53, 6);
            this.lblYouKeShuCheng.Margin = new System.Windows.Forms.Padding(0);
            this.lblYouKeShuCheng.Name = "lblYouKeShuCheng";
            this.lblYouKeShuCheng.Size = new System.Drawing.Size(65, 18);
            this.lblYouKeShuCheng.TabIndex = 1;
            this.lblYouKeShuCheng.Text = "优课书城";
            // 
            // fllXiaoXiZhongXin
            // 
            this.fllXiaoXiZhongXin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllXiaoXiZhongXin.BackColor = System.Drawing.Color.Transparent;
            this.fllXiaoXiZhongXin.Controls.Add(this.pctXiaoXiZhongXin);
            this.fllXiaoXiZhongXin.Controls.Add(this.lblXiaoXiZhongXin);
            this.fllXiaoXiZhongXin.Location = new System.Drawing.Point(0, 277);
            this.fllXiaoXiZhongXin.Margin = new System.Windows.Forms.Padding(0);
            this.fllXiaoXiZhongXin.Name = "fllXiaoXiZhongXin";
            this.fllXiaoXiZhongXin.Size = new System.Drawing.Size(140, 30);
            this.fllXiaoXiZhongXin.TabIndex = 35;
            // 
            // pctXiaoXiZhongXin
            // 
            this.pctXiaoXiZhongXin.BackColor = System.Drawing.Color.Transparent;
            this.pctXiaoXiZhongXin.Location = new System.Drawing.Point(15, 5);
            this.pctXiaoXiZhongXin.Margin = new System.Windows.Forms.Padding(0);
            this.pctXiaoXiZhongXin.Name = "pctXiaoXiZhongXin";
            this.pctXiaoXiZhongXin.Size = new System.Drawing.Size(18, 18);
            this.pctXiaoXiZhongXin.TabIndex = 0;
            this.pctXiaoXiZhongXin.TabStop = false;
            // 
            // lblXiaoXiZhongXin
            // 
            this.lblXiaoXiZhongXin.BackColor = System.Drawing.Color.Transparent;
            this.lblXiaoXiZhongXin.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblXiaoXiZhongXin.Location = new System.Drawing.Point(53, 6);
            this.lblXiaoXiZhongXin.Margin = new System.Windows.Forms.Padding(0);
            this.lblXiaoXiZhongXin.Name = "lblXiaoXiZhongXin";
            this.lblXiaoXiZhongXin.Size = new System.Drawing.Size(65, 18);
            this.lblXiaoXiZhongXin.TabIndex = 1;
            this.lblXiaoXiZhongXin.Text = "消息中心";
            // 
            // pctYouKeShuCheng
            // 
            this.pctYouKeShuCheng.BackColor = System.Drawing.Color.Transparent;
            this.pctYouKeShuCheng.Location = new System.Drawing.Point(15, 5);
            this.pctYouKeShuCheng.Margin = new System.Windows.Forms.Padding(0);
            this.pctYouKeShuCheng.Name = "pctYouKeShuCheng";
            this.pctYouKeShuCheng.Size = new System.Drawing.Size(18, 18);
            this.pctYouKeShuCheng.TabIndex = 0;
            this.pctYouKeShuCheng.TabStop = false;
            // 
            // fllTuiChu
            // 
            this.fllTuiChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllTuiChu.BackColor = System.Drawing.Color.Transparent;
            this.fllTuiChu.Controls.Add(this.pctTuiChu);
            this.fllTuiChu.Controls.Add(this.lblTuiChu);
            this.fllTuiChu.Location = new System.Drawing.Point(0, 374);
            this.fllTuiChu.Margin = new System.Windows.Forms.Padding(0);
            this.fllTuiChu.Name = "fllTuiChu";
            this.fllTuiChu.Size = new System.Drawing.Size(140, 30);
            this.fllTuiChu.TabIndex = 39;
            // 
            // pctTuiChu
            // 
            this.pctTuiChu.BackColor = System.Drawing.Color.Transparent;
            this.pctTuiChu.Location = new System.Drawing.Point(15, 5);
            this.pctTuiChu.Margin = new System.Windows.Forms.Padding(0);
            this.pctTuiChu.Name = "pctTuiChu";
            this.pctTuiChu.Size = new System.Drawing.Size(18, 18);
            this.pctTuiChu.TabIndex = 0;
            this.pctTuiChu.TabStop = false;
            // 
            // lblTuiChu
            // 
            this.lblTuiChu.BackColor = System.Drawing.Color.Transparent;
            this.lblTuiChu.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTuiChu.Location = new System.Drawing.Point(53, 6);
            this.lblTuiChu.Margin = new System.Windows.Forms.Padding(0);
            this.lblTuiChu.Name = "lblTuiChu";
            this.lblTuiChu.Size = new System.Drawing.Size(65, 18);
            this.lblTuiChu.TabIndex = 1;
            this.lblTuiChu.Text = "退出系统";
            // 
            // pctZuoYeGuanLi
            // 
            this.pctZuoYeGuanLi.BackColor = System.Drawing.Color.Transparent;
            this.pctZuoYeGuanLi.Location = new System.Drawing.Point(15, 5);
            this.pctZuoYeGuanLi.Margin = new System.Windows.Forms.Padding(0);
            this.pctZuoYeGuanLi.Name = "pctZuoYeGuanLi";
            this.pctZuoYeGuanLi.Size = new System.Drawing.Size(18, 18);
            this.pctZuoYeGuanLi.TabIndex = 0;
            this.pctZuoYeGuanLi.TabStop = false;
            // 
            // fllGongJuXiang
            // 
            this.fllGongJuXiang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllGongJuXiang.BackColor = System.Drawing.Color.Transparent;
            this.fllGongJuXiang.Controls.Add(this.pctGongJuXiang);
            this.fllGongJuXiang.Controls.Add(this.lblGongJuXiang);
            this.fllGongJuXiang.Location = new System.Drawing.Point(0, 307);
            this.fllGongJuXiang.Margin = new System.Windows.Forms.Padding(0);
            this.fllGongJuXiang.Name = "fllGongJuXiang";
            this.fllGongJuXiang.Size = new System.Drawing.Size(140, 30);
            this.fllGongJuXiang.TabIndex = 36;
            // 
            // pctGongJuXiang
            // 
            this.pctGongJuXiang.BackColor = System.Drawing.Color.Transparent;
            this.pctGongJuXiang.Location = new System.Drawing.Point(15, 5);
            this.pctGongJuXiang.Margin = new System.Windows.Forms.Padding(0);
            this.pctGongJuXiang.Name = "pctGongJuXiang";
            this.pctGongJuXiang.Size = new System.Drawing.Size(18, 18);
            this.pctGongJuXiang.TabIndex = 0;
            this.pctGongJuXiang.TabStop = false;
            // 
            // lblGongJuXiang
            // 
            this.lblGongJuXiang.BackColor = System.Drawing.Color.Transparent;
            this.lblGongJuXiang.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGongJuXiang.Location = new System.Drawing.Point(53, 6);
            this.lblGongJuXiang.Margin = new System.Windows.Forms.Padding(0);
            this.lblGongJuXiang.Name = "lblGongJuXiang";
            this.lblGongJuXiang.Size = new System.Drawing.Size(65, 18);
            this.lblGongJuXiang.TabIndex = 1;
            this.lblGongJuXiang.Text = "常用工具";
            // 
            // fllSeparator
            // 
            this.fllSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSeparator.BackColor = System.Drawing.Color.Transparent;
            this.fllSeparator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fllSeparator.Location = new System.Drawing.Point(0, 367);
            this.fllSeparator.Margin = new System.Windows.Forms.Padding(0);
            this.fllSeparator.Name = "fllSeparator";
            this.fllSeparator.Size = new System.Drawing.Size(140, 7);
            this.fllSeparator.TabIndex = 38;
            // 
            // pctXiaZai
            // 
            this.pctXiaZai.BackColor = System.Drawing.Color.Transparent;
            this.pctXiaZai.Location = new System.Drawing.Point(15, 5);
            this.pctXiaZai.Margin = new System.Windows.Forms.Padding(0);
            this.pctXiaZai.Name = "pctXiaZai";
            this.pctXiaZai.Size = new System.Drawing.Size(18, 18);
            this.pctXiaZai.TabIndex = 0;
            this.pctXiaZai.TabStop = false;
            // 
            // fllXiaZai
            // 
            this.fllXiaZai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllXiaZai.BackColor = System.Drawing.Color.Transparent;
            this.fllXiaZai.Controls.Add(this.pctXiaZai);
            this.fllXiaZai.Controls.Add(this.lblXiaZai);
            this.fllXiaZai.Location = new System.Drawing.Point(0, 337);
            this.fllXiaZai.Margin = new System.Windows.Forms.Padding(0);
            this.fllXiaZai.Name = "fllXiaZai";
            this.fllXiaZai.Size = new System.Drawing.Size(140, 30);
            this.fllXiaZai.TabIndex = 37;
            // 
            // lblXiaZai
            // 
            this.lblXiaZai.BackColor = System.Drawing.Color.Transparent;
            this.lblXiaZai.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblXiaZai.Location = new System.Drawing.Point(53, 6);
            this.lblXiaZai.Margin = new System.Windows.Forms.Padding(0);
            this.lblXiaZai.Name = "lblXiaZai";
            this.lblXiaZai.Size = new System.Drawing.Size(65, 18);
            this.lblXiaZai.TabIndex = 1;
            this.lblXiaZai.Text = "上传下载";
            // 
            // fllYouKeShuCheng
            // 
            this.fllYouKeShuCheng.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllYouKeShuCheng.BackColor = System.Drawing.Color.Transparent;
            this.fllYouKeShuCheng.Controls.Add(this.pctYouKeShuCheng);
            this.fllYouKeShuCheng.Controls.Add(this.lblYouKeShuCheng);
            this.fllYouKeShuCheng.Location = new System.Drawing.Point(0, 217);
            this.fllYouKeShuCheng.Margin = new System.Windows.Forms.Padding(0);
            this.fllYouKeShuCheng.Name = "fllYouKeShuCheng";
            this.fllYouKeShuCheng.Size = new System.Drawing.Size(140, 30);
            this.fllYouKeShuCheng.TabIndex = 33;
            // 
            // lblZenmeVex
            // 
            this.lblZenmeVex.BackColor = System.Drawing.Color.Transparent;
            this.lblZenmeVex.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZenmeVex.Location = new System.Drawing.Point(53, 6);
            this.lblZenmeVex.Margin = new System.Windows.Forms.Padding(0);
            this.lblZenmeVex.Name = "lblZenmeVex";
            this.lblZenmeVex.Size = new System.Drawing.Size(65, 18);
            this.lblZenmeVex.TabIndex = 1;
            this.lblZenmeVex.Text = "备 授 课";
            // 
            // lblZuoYeGuanLi
            // 
            this.lblZuoYeGuanLi.BackColor = System.Drawing.Color.Transparent;
            this.lblZuoYeGuanLi.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZuoYeGuanLi.Location = new System.Drawing.Point(53, 6);
            this.lblZuoYeGuanLi.Margin = new System.Windows.Forms.Padding(0);
            this.lblZuoYeGuanLi.Name = "lblZuoYeGuanLi";
            this.lblZuoYeGuanLi.Size = new System.Drawing.Size(65, 18);
            this.lblZuoYeGuanLi.TabIndex = 1;
            this.lblZuoYeGuanLi.Text = "作业管理";
            // 
            // pctZenmeVex
            // 
            this.pctZenmeVex.BackColor = System.Drawing.Color.Transparent;
            this.pctZenmeVex.Location = new System.Drawing.Point(15, 5);
            this.pctZenmeVex.Margin = new System.Windows.Forms.Padding(0);
            this.pctZenmeVex.Name = "pctZenmeVex";
            this.pctZenmeVex.Size = new System.Drawing.Size(18, 18);
            this.pctZenmeVex.TabIndex = 0;
            this.pctZenmeVex.TabStop = false;
            // 
            // fllShouYe
            // 
            this.fllShouYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllShouYe.BackColor = System.Drawing.Color.Transparent;
            this.fllShouYe.Controls.Add(this.pctShouYe);
            this.fllShouYe.Controls.Add(this.lblShouYe);
            this.fllShouYe.Location = new System.Drawing.Point(0, 7);
            this.fllShouYe.Margin = new System.Windows.Forms.Padding(0);
            this.fllShouYe.Name = "fllShouYe";
            this.fllShouYe.Size = new System.Drawing.Size(140, 30);
            this.fllShouYe.TabIndex = 27;
            // 
            // pctShouYe
            // 
            this.pctShouYe.BackColor = System.Drawing.Color.Transparent;
            this.pctShouYe.Location = new System.Drawing.Point(15, 5);
            this.pctShouYe.Margin = new System.Windows.Forms.Padding(0);
            this.pctShouYe.Name = "pctShouYe";
            this.pctShouYe.Size = new System.Drawing.Size(18, 18);
            this.pctShouYe.TabIndex = 0;
            this.pctShouYe.TabStop = false;
            // 
            // lblShouYe
            // 
            this.lblShouYe.BackColor = System.Drawing.Color.Transparent;
            this.lblShouYe.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShouYe.Location = new System.Drawing.Point(53, 6);
            this.lblShouYe.Margin = new System.Windows.Forms.Padding(0);
            this.lblShouYe.Name = "lblShouYe";
            this.lblShouYe.Size = new System.Drawing.Size(65, 18);
            this.lblShouYe.TabIndex = 1;
            this.lblShouYe.Text = "主    页";
            // 
            // fllZenmeVex
            // 
            this.fllZenmeVex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllZenmeVex.BackColor = System.Drawing.Color.Transparent;
            this.fllZenmeVex.Controls.Add(this.pctZenmeVex);
            this.fllZenmeVex.Controls.Add(this.lblZenmeVex);
            this.fllZenmeVex.Location = new System.Drawing.Point(0, 37);
            this.fllZenmeVex.Margin = new System.Windows.Forms.Padding(0);
            this.fllZenmeVex.Name = "fllZenmeVex";
            this.fllZenmeVex.Size = new System.Drawing.Size(140, 30);
            this.fllZenmeVex.TabIndex = 28;
            // 
            // fllShouKe
            // 
            this.fllShouKe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllShouKe.BackColor = System.Drawing.Color.Transparent;
            this.fllShouKe.Controls.Add(this.pctShouKe);
            this.fllShouKe.Controls.Add(this.lblShouKe);
            this.fllShouKe.Location = new System.Drawing.Point(0, 67);
            this.fllShouKe.Margin = new System.Windows.Forms.Padding(0);
            this.fllShouKe.Name = "fllShouKe";
            this.fllShouKe.Size = new System.Drawing.Size(140, 30);
            this.fllShouKe.TabIndex = 29;
            // 
            // pctShouKe
            // 
            this.pctShouKe.BackColor = System.Drawing.Color.Transparent;
            this.pctShouKe.Location = new System.Drawing.Point(15, 5);
            this.pctShouKe.Margin = new System.Windows.Forms.Padding(0);
            this.pctShouKe.Name = "pctShouKe";
            this.pctShouKe.Size = new System.Drawing.Size(18, 18);
            this.pctShouKe.TabIndex = 0;
            this.pctShouKe.TabStop = false;
            // 
            // lblShouKe
            // 
            this.lblShouKe.BackColor = System.Drawing.Color.Transparent;
            this.lblShouKe.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShouKe.Location = new System.Drawing.Point(53, 6);
            this.lblShouKe.Margin = new System.Windows.Forms.Padding(0);
            this.lblShouKe.Name = "lblShouKe";
            this.lblShouKe.Size = new System.Drawing.Size(65, 18);
            this.lblShouKe.TabIndex = 1;
            this.lblShouKe.Text = "授    课";
            // 
            // lblBanJiKongJian
            // 
            this.lblBanJiKongJian.BackColor = System.Drawing.Color.Transparent;
            this.lblBanJiKongJian.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBanJiKongJian.Location = new System.Drawing.Point(53, 6);
            this.lblBanJiKongJian.Margin = new System.Windows.Forms.Padding(0);
            this.lblBanJiKongJian.Name = "lblBanJiKongJian";
            this.lblBanJiKongJian.Size = new System.Drawing.Size(65, 18);
            this.lblBanJiKongJian.TabIndex = 1;
            this.lblBanJiKongJian.Text = "班级空间";
            // 
            // pctBanJiKongJian
            // 
            this.pctBanJiKongJian.BackColor = System.Drawing.Color.Transparent;
            this.pctBanJiKongJian.Location = new System.Drawing.Point(15, 5);
            this.pctBanJiKongJian.Margin = new System.Windows.Forms.Padding(0);
            this.pctBanJiKongJian.Name = "pctBanJiKongJian";
            this.pctBanJiKongJian.Size = new System.Drawing.Size(18, 18);
            this.pctBanJiKongJian.TabIndex = 0;
            this.pctBanJiKongJian.TabStop = false;
            // 
            // fllJiaoXueZiYuan
            // 
            this.fllJiaoXueZiYuan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllJiaoXueZiYuan.BackColor = System.Drawing.Color.Transparent;
            this.fllJiaoXueZiYuan.Controls.Add(this.pctJiaoXueZiYuan);
            this.fllJiaoXueZiYuan.Controls.Add(this.lblJiaoXueZiYuan);
            this.fllJiaoXueZiYuan.Location = new System.Drawing.Point(0, 97);
            this.fllJiaoXueZiYuan.Margin = new System.Windows.Forms.Padding(0);
            this.fllJiaoXueZiYuan.Name = "fllJiaoXueZiYuan";
            this.fllJiaoXueZiYuan.Size = new System.Drawing.Size(140, 30);
            this.fllJiaoXueZiYuan.TabIndex = 31;
            // 
            // pctJiaoXueZiYuan
            // 
            this.pctJiaoXueZiYuan.BackColor = System.Drawing.Color.Transparent;
            this.pctJiaoXueZiYuan.Location = new System.Drawing.Point(15, 5);
            this.pctJiaoXueZiYuan.Margin = new System.Windows.Forms.Padding(0);
            this.pctJiaoXueZiYuan.Name = "pctJiaoXueZiYuan";
            this.pctJiaoXueZiYuan.Size = new System.Drawing.Size(18, 18);
            this.pctJiaoXueZiYuan.TabIndex = 0;
            this.pctJiaoXueZiYuan.TabStop = false;
            // 
            // lblJiaoXueZiYuan
            // 
            this.lblJiaoXueZiYuan.BackColor = System.Drawing.Color.Transparent;
            this.lblJiaoXueZiYuan.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJiaoXueZiYuan.Location = new System.Drawing.Point(53, 6);
            this.lblJiaoXueZiYuan.Margin = new System.Windows.Forms.Padding(0);
            this.lblJiaoXueZiYuan.Name = "lblJiaoXueZiYuan";
            this.lblJiaoXueZiYuan.Size = new System.Drawing.Size(65, 18);
            this.lblJiaoXueZiYuan.TabIndex = 1;
            this.lblJiaoXueZiYuan.Text = "教学资源";
            // 
            // fllBanJiKongJian
            // 
            this.fllBanJiKongJian.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllBanJiKongJian.BackColor = System.Drawing.Color.Transparent;
            this.fllBanJiKongJian.Controls.Add(this.pctBanJiKongJian);
            this.fllBanJiKongJian.Controls.Add(this.lblBanJiKongJian);
            this.fllBanJiKongJian.Location = new System.Drawing.Point(0, 127);
            this.fllBanJiKongJian.Margin = new System.Windows.Forms.Padding(0);
            this.fllBanJiKongJian.Name = "fllBanJiKongJian";
            this.fllBanJiKongJian.Size = new System.Drawing.Size(140, 30);
            this.fllBanJiKongJian.TabIndex = 30;
            // 
            // fllZuoYeGuanLi
            // 
            this.fllZuoYeGuanLi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllZuoYeGuanLi.BackColor = System.Drawing.Color.Transparent;
            this.fllZuoYeGuanLi.Controls.Add(this.pctZuoYeGuanLi);
            this.fllZuoYeGuanLi.Controls.Add(this.lblZuoYeGuanLi);
            this.fllZuoYeGuanLi.Location = new System.Drawing.Point(0, 157);
            this.fllZuoYeGuanLi.Margin = new System.Windows.Forms.Padding(0);
            this.fllZuoYeGuanLi.Name = "fllZuoYeGuanLi";
            this.fllZuoYeGuanLi.Size = new System.Drawing.Size(140, 30);
            this.fllZuoYeGuanLi.TabIndex = 32;
            // 
            // fllTest
            // 
            this.fllTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllTest.BackColor = System.Drawing.Color.Transparent;
            this.fllTest.Controls.Add(this.pctTest);
            this.fllTest.Controls.Add(this.lblTest);
            this.fllTest.Location = new System.Drawing.Point(0, 187);
            this.fllTest.Margin = new System.Windows.Forms.Padding(0);
            this.fllTest.Name = "pnlTest";
            this.fllTest.Size = new System.Drawing.Size(140, 30);
            this.fllTest.TabIndex = 40;
            // 
            // pctTest
            // 
            this.pctTest.BackColor = System.Drawing.Color.Transparent;
            this.pctTest.Location = new System.Drawing.Point(15, 5);
            this.pctTest.Margin = new System.Windows.Forms.Padding(0);
            this.pctTest.Name = "pctTest";
            this.pctTest.Size = new System.Drawing.Size(18, 18);
            this.pctTest.TabIndex = 0;
            this.pctTest.TabStop = false;
            // 
            // lblTest
            // 
            this.lblTest.BackColor = System.Drawing.Color.Transparent;
            this.lblTest.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTest.Location = new System.Drawing.Point(53, 6);
            this.lblTest.Margin = new System.Windows.Forms.Padding(0);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(65, 18);
            this.lblTest.TabIndex = 1;
            this.lblTest.Text = "试卷管理";
            // 
            // UcModuleContextMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fllShouYe);
            this.Controls.Add(this.fllZenmeVex);
            this.Controls.Add(this.fllShouKe);
            this.Controls.Add(this.fllJiaoXueZiYuan);
            this.Controls.Add(this.fllBanJiKongJian);
            this.Controls.Add(this.fllZuoYeGuanLi);
            this.Controls.Add(this.fllTest);
            this.Controls.Add(this.fllYouKeShuCheng);
            this.Controls.Add(this.fllWoDeZhangHu);
            this.Controls.Add(this.fllXiaoXiZhongXin);
            this.Controls.Add(this.fllGongJuXiang);
            this.Controls.Add(this.fllXiaZai);
            this.Controls.Add(this.fllSeparator);
            this.Controls.Add(this.fllTuiChu);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcModuleContextMenu";
            this.Size = new System.Drawing.Size(140, 406);
            ((System.ComponentModel.ISupportInitialize)(this.pctWoDeZhangHu)).EndInit();
            this.fllWoDeZhangHu.ResumeLayout(false);
            this.fllXiaoXiZhongXin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctXiaoXiZhongXin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctYouKeShuCheng)).EndInit();
            this.fllTuiChu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctTuiChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctZuoYeGuanLi)).EndInit();
            this.fllGongJuXiang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGongJuXiang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctXiaZai)).EndInit();
            this.fllXiaZai.ResumeLayout(false);
            this.fllYouKeShuCheng.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctZenmeVex)).EndInit();
            this.fllShouYe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctShouYe)).EndInit();
            this.fllZenmeVex.ResumeLayout(false);
            this.fllShouKe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctShouKe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBanJiKongJian)).EndInit();
            this.fllJiaoXueZiYuan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctJiaoXueZiYuan)).EndInit();
            this.fllBanJiKongJian.ResumeLayout(false);
            this.fllZuoYeGuanLi.ResumeLayout(false);
            this.fllTest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctTest)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
