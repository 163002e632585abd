namespace DorlaTo.Shop.Control
{
    partial class KeyWrodSearchControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.searchBtn = new System.Windows.Forms.PictureBox();
            this.keywordTxt = new System.Windows.Forms.TextBox();
            this.clearBtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.searchBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // searchBtn
            // 
            this.searchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBtn.Location = new System.Drawing.Point(172, 7);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(16, 16);
            this.searchBtn.TabIndex = 0;
            this.searchBtn.TabStop = false;
            // 
            // keywordTxt
            // 
            this.keywordTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keywordTxt.Location = new System.Drawing.Point(10, 7);
            this.keywordTxt.Name = "keywordTxt";
            this.keywordTxt.Size = new System.Drawing.Size(125, 19);
            this.keywordTxt.TabIndex = 1;
            // 
            // clearBtn
            // 
            this.clearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearBtn.Location = new System.Drawing.Point(146, 7);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(16, 16);
            this.clearBtn.TabIndex = 2;
            this.clearBtn.TabStop = false;
            this.clearBtn.Visible = false;
            // 
            // KeyWrodSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clearBtn);
            this.Controls.Add(this.keywordTxt);
            this.Controls.Add(this.searchBtn);
            this.Name = "KeyWrodSearchControl";
            this.Size = new System.Drawing.Size(200, 32);
            ((System.ComponentModel.ISupportInitialize)(this.searchBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox searchBtn;
        private System.Windows.Forms.TextBox keywordTxt;
        private System.Windows.Forms.PictureBox clearBtn;
    }
}
