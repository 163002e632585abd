/*
 * One row of the emulate list: a title label above a dashed bottom line, with its EmulateModel
 * carried in Tag. Clicking the title sends the model's filename to a global command chosen by its
 * Ptype.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;
using DorlaTo.LearningTools.ToolModel;

namespace DorlaTo.LearningTools.Custom
{
    public class UcEmulateItem : UserControl
    {
        #region 变量或属性
        private System.ComponentModel.IContainer components = null;
        #endregion
        public UcEmulateItem()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw
              | ControlStyles.AllPaintingInWmPaint
              | ControlStyles.DoubleBuffer
              | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.Paint+=new PaintEventHandler(UcEmulateItem_Paint);
            this.MouseDown+=new MouseEventHandler(fp_MouseDown);
            labtitle.MouseDown+=new MouseEventHandler(fp_MouseDown);
            labtitle.Click+=new EventHandler(labtitle_Click);
        }

        void labtitle_Click(object sender, EventArgs e)
        {
            // Items without a Tag, as the parameterless constructor leaves them, ignore clicks.
            if (this.Tag != null)
            {
                EmulateModel model = Tag as EmulateModel;
                String tag = "";
                // Both laboratory types open the file through EditorFile.Simulation and MathImage
                // through EditorPage.Jhzt; any other Ptype does nothing.
                switch (model.Ptype)
                {
                    case DragAct.Chemicallaboratory:
                         tag = string.Format("{0}{1}", "learn_Chemicallaboratory_",  model.filename);
                         MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.Simulation,model.filename);
                        break;
                    case DragAct.Physicslaboratory:
                        tag = string.Format("{0}{1}", "learn_Physicslaboratory_", model.filename);
                        MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.Simulation, model.filename);
                        break;
                    case DragAct.MathImage:
                        tag = string.Format("{0}{1}", "learn_Math_graphicsampmle_", model.filename);
                        MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Jhzt, model.filename);
                        break;
                    default:
                        break;
                }
            }
        }

        void fp_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so labtitle exists and the handlers are
        /// hooked before the title and Tag are set.
        /// </summary>
        public UcEmulateItem(EmulateModel model):this()
        {
            labtitle.Text = model.display;
            Tag = model;
        }

        void UcEmulateItem_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.FromArgb(228, 228, 228), 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // Assigning a pattern makes the pen dashed: at width 1 the line is drawn 2 px on, 2 px
            // off.
            p.DashPattern = new float[] { 2, 2 };//设置短划线和空白的样式
          // Drawn 2 px above the bottom edge across the full width, which separates rows stacked
          // in the list.
          e.Graphics.DrawLine(p,new Point(0,Height-2), new Point(Width,Height-2));
        }

		protected override void Dispose(bool disposing)
		{
		    if (disposing && (components != null))
		    {
		        components.Dispose();
		    }
		    base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.phead = new System.Windows.Forms.PictureBox();
            this.labtitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.phead)).BeginInit();
            this.SuspendLayout();
            // 
            // phead
            // 
            this.phead.BackColor = System.Drawing.Color.Transparent;
            this.phead.Location = new System.Drawing.Point(13, 2);
            this.phead.Name = "phead";
            this.phead.Size = new System.Drawing.Size(30, 27);
            this.phead.TabIndex = 0;
            this.phead.TabStop = false;
            this.phead.Visible = false;
            // 
            // labtitle
            // 
            this.labtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labtitle.BackColor = System.Drawing.Color.Transparent;
            this.labtitle.Location = new System.Drawing.Point(49, 9);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(296, 15);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "声音的产生原理";
            this.labtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UcEmulateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labtitle);
            this.Controls.Add(this.phead);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UcEmulateItem";
            this.Size = new System.Drawing.Size(373, 40);
            ((System.ComponentModel.ISupportInitialize)(this.phead)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Hidden icon box; only labtitle is shown.
        /// </summary>
        private System.Windows.Forms.PictureBox phead;
        private System.Windows.Forms.Label labtitle;
	}
}
