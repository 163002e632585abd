namespace DorlaTo.CommonCon.ImageEx
{
    partial class UcColorSelectPanle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetupSwatch(UcImageSharp swatch, System.Drawing.Color color, int x, int y, string name, int tabIndex)
        {
            swatch.BackColor = color;
            swatch.DrawModel = DrawModel.Normal;
            swatch.DrawObject = "circle";
            swatch.FillColor = color;
            swatch.Location = new System.Drawing.Point(x, y);
            swatch.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            swatch.Name = name;
            swatch.Padding = new System.Windows.Forms.Padding(2);
            swatch.SelectedSharp = false;
            swatch.Size = new System.Drawing.Size(23, 23);
            swatch.TabIndex = tabIndex;
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucImageSharp2 = new UcImageSharp();
            this.ucImageSharp1 = new UcImageSharp();
            this.ucImageSharp3 = new UcImageSharp();
            this.ucImageSharp4 = new UcImageSharp();
            this.ucImageSharp5 = new UcImageSharp();
            this.ucImageSharp6 = new UcImageSharp();
            this.ucImageSharp7 = new UcImageSharp();
            this.ucImageSharp8 = new UcImageSharp();
            this.ucImageSharp9 = new UcImageSharp();
            this.ucImageSharp10 = new UcImageSharp();
            this.ucImageSharp11 = new UcImageSharp();
            this.ucImageSharp12 = new UcImageSharp();
            this.ucImageSharp13 = new UcImageSharp();
            this.ucImageSharp14 = new UcImageSharp();
            this.ucImageSharp15 = new UcImageSharp();
            this.ucImageSharp16 = new UcImageSharp();
            this.ucImageSharp17 = new UcImageSharp();
            this.ucImageSharp18 = new UcImageSharp();
            this.ucImageSharp19 = new UcImageSharp();
            this.ucImageSharp20 = new UcImageSharp();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp2);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp1);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp3);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp4);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp5);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp6);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp7);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp8);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp9);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp10);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp11);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp12);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp13);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp14);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp15);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp16);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp17);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp18);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp19);
            this.flowLayoutPanel1.Controls.Add(this.ucImageSharp20);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(241, 49);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // swatches
            // 
            SetupSwatch(this.ucImageSharp2, System.Drawing.Color.FromArgb(254, 231, 73), 1, 1, "ucImageSharp2", 1);
            SetupSwatch(this.ucImageSharp1, System.Drawing.Color.FromArgb(255, 128, 0), 25, 1, "ucImageSharp1", 2);
            SetupSwatch(this.ucImageSharp3, System.Drawing.Color.Red, 49, 1, "ucImageSharp3", 3);
            SetupSwatch(this.ucImageSharp4, System.Drawing.Color.FromArgb(255, 6, 194), 73, 1, "ucImageSharp4", 4);
            SetupSwatch(this.ucImageSharp5, System.Drawing.Color.FromArgb(91, 40, 224), 97, 1, "ucImageSharp5", 5);
            SetupSwatch(this.ucImageSharp6, System.Drawing.Color.FromArgb(32, 127, 251), 121, 1, "ucImageSharp6", 6);
            SetupSwatch(this.ucImageSharp7, System.Drawing.Color.FromArgb(53, 175, 169), 145, 1, "ucImageSharp7", 7);
            SetupSwatch(this.ucImageSharp8, System.Drawing.Color.FromArgb(111, 204, 0), 169, 1, "ucImageSharp8", 8);
            SetupSwatch(this.ucImageSharp9, System.Drawing.Color.FromArgb(200, 200, 200), 193, 1, "ucImageSharp9", 9);
            SetupSwatch(this.ucImageSharp10, System.Drawing.Color.White, 217, 1, "ucImageSharp10", 10);
            SetupSwatch(this.ucImageSharp11, System.Drawing.Color.FromArgb(235, 180, 12), 1, 25, "ucImageSharp11", 11);
            SetupSwatch(this.ucImageSharp12, System.Drawing.Color.FromArgb(150, 79, 42), 25, 25, "ucImageSharp12", 12);
            SetupSwatch(this.ucImageSharp13, System.Drawing.Color.FromArgb(116, 17, 17), 49, 25, "ucImageSharp13", 13);
            SetupSwatch(this.ucImageSharp14, System.Drawing.Color.FromArgb(130, 28, 112), 73, 25, "ucImageSharp14", 14);
            SetupSwatch(this.ucImageSharp15, System.Drawing.Color.FromArgb(60, 52, 128), 97, 25, "ucImageSharp15", 15);
            SetupSwatch(this.ucImageSharp16, System.Drawing.Color.FromArgb(25, 74, 153), 121, 25, "ucImageSharp16", 16);
            SetupSwatch(this.ucImageSharp17, System.Drawing.Color.FromArgb(21, 105, 101), 145, 25, "ucImageSharp17", 17);
            SetupSwatch(this.ucImageSharp18, System.Drawing.Color.FromArgb(65, 113, 8), 169, 25, "ucImageSharp18", 18);
            SetupSwatch(this.ucImageSharp19, System.Drawing.Color.FromArgb(83, 83, 83), 193, 25, "ucImageSharp19", 19);
            SetupSwatch(this.ucImageSharp20, System.Drawing.Color.Black, 217, 25, "ucImageSharp20", 20);
            // 
            // UcColorSelectPanle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UcColorSelectPanle";
            this.Size = new System.Drawing.Size(241, 49);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private UcImageSharp ucImageSharp2;
        private UcImageSharp ucImageSharp1;
        private UcImageSharp ucImageSharp3;
        private UcImageSharp ucImageSharp4;
        private UcImageSharp ucImageSharp5;
        private UcImageSharp ucImageSharp6;
        private UcImageSharp ucImageSharp7;
        private UcImageSharp ucImageSharp8;
        private UcImageSharp ucImageSharp9;
        private UcImageSharp ucImageSharp10;
        private UcImageSharp ucImageSharp11;
        private UcImageSharp ucImageSharp12;
        private UcImageSharp ucImageSharp13;
        private UcImageSharp ucImageSharp14;
        private UcImageSharp ucImageSharp15;
        private UcImageSharp ucImageSharp16;
        private UcImageSharp ucImageSharp17;
        private UcImageSharp ucImageSharp18;
        private UcImageSharp ucImageSharp19;
        private UcImageSharp ucImageSharp20;
    }
}
