using DorlaTo.Common.Controls.CustomButton;
namespace DorlaTo.Common.Controls.CustomButton
{
    partial class Form1
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.ucButtomGroup5 = new DorlaTo.Common.Controls.CustomButton.UcButtomGroup();
            this.buttonEx6 = new DorlaTo.Common.Controls.CustomButton.ButtonPEx();
            this.buttonEx7 = new DorlaTo.Common.Controls.CustomButton.ButtonPEx();
            this.buttonEx8 = new DorlaTo.Common.Controls.CustomButton.ButtonPEx();
            this.ucButtomGroup3 = new DorlaTo.Common.Controls.CustomButton.UcButtomGroup();
            this.ucButtomGroup4 = new DorlaTo.Common.Controls.CustomButton.UcButtomGroup();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(174, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ucButtomGroup5
            // 
            this.ucButtomGroup5.BackColor = System.Drawing.SystemColors.Info;
            this.ucButtomGroup5.Items = new DorlaTo.Common.Controls.CustomButton.ButtonPEx[] {
        this.buttonEx6,
        this.buttonEx7,
        this.buttonEx8};
            this.ucButtomGroup5.Location = new System.Drawing.Point(296, 32);
            this.ucButtomGroup5.Name = "ucButtomGroup5";
            this.ucButtomGroup5.Size = new System.Drawing.Size(178, 349);
            this.ucButtomGroup5.TabIndex = 3;
            this.ucButtomGroup5.ItemClick += new System.EventHandler(this.ucButtomGroup5_ItemClick);
            // 
            // buttonEx6
            // 
            this.buttonEx6.Location = new System.Drawing.Point(20, 20);
            this.buttonEx6.Margin = new System.Windows.Forms.Padding(20);
            this.buttonEx6.Model = false;
            this.buttonEx6.Name = "buttonEx6";
            this.buttonEx6.Selected = false;
            this.buttonEx6.Size = new System.Drawing.Size(128, 40);
            this.buttonEx6.TabIndex = 0;
            this.buttonEx6.Tag = "1111111111111111";
            // 
            // buttonEx7
            // 
            this.buttonEx7.Location = new System.Drawing.Point(20, 100);
            this.buttonEx7.Margin = new System.Windows.Forms.Padding(20);
            this.buttonEx7.Model = false;
            this.buttonEx7.Name = "buttonEx7";
            this.buttonEx7.Selected = false;
            this.buttonEx7.Size = new System.Drawing.Size(128, 40);
            this.buttonEx7.TabIndex = 1;
            this.buttonEx7.Tag = "22222222222222222222";
            // 
            // buttonEx8
            // 
            this.buttonEx8.Location = new System.Drawing.Point(20, 180);
            this.buttonEx8.Margin = new System.Windows.Forms.Padding(20);
            this.buttonEx8.Model = false;
            this.buttonEx8.Name = "buttonEx8";
            this.buttonEx8.Selected = false;
            this.buttonEx8.Size = new System.Drawing.Size(128, 40);
            this.buttonEx8.TabIndex = 2;
            this.buttonEx8.Tag = "444444444444444";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 436);
            this.Controls.Add(this.ucButtomGroup5);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private UcButtomGroup ucButtomGroup3;
        private UcButtomGroup ucButtomGroup4;
        private UcButtomGroup ucButtomGroup5;
        private ButtonPEx buttonEx6;
        private ButtonPEx buttonEx7;
        private ButtonPEx buttonEx8;
    }
}
