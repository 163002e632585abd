/*
 * One row of the experiment list: a label showing an EmulateModel's display text, with a dotted
 * separator painted along the bottom. Clicking the label sends a global command chosen by the
 * model's Ptype, passing its filename, and then records a user action keyed by a prefix plus that
 * filename. Only the model constructor sets the label text and Tag. The parameterless constructor
 * keeps the designer text and a null Tag, so clicks do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.Config;

namespace DorlaTo.LearningTools.Custom
{
    public class UcEmulateItem : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox phead;
        private Label labtitle;

        public UcEmulateItem()
        {
            InitializeComponent();
            // Double buffering avoids flicker, and ResizeRedraw repaints the whole row on resize,
            // so the separator follows the new width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
            this.Paint += new PaintEventHandler(UcEmulateItem_Paint);
            this.MouseDown += new MouseEventHandler(fp_MouseDown);
            labtitle.MouseDown += new MouseEventHandler(fp_MouseDown);
            labtitle.Click += new EventHandler(labtitle_Click);
        }

        void labtitle_Click(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                EmulateModel model = Tag as EmulateModel;
                string unique = "";
                // Physics and chemistry laboratory entries both open the file through the
                // Simulation command, and MathImage uses Jhzt. Any other Ptype sends no command
                // and leaves unique empty when the action is recorded.
                switch (model.Ptype)
                {
                    case DragAct.Physicslaboratory:
                        unique = unique + "learn_Physicslaboratory_" + model.filename;
                        MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.Simulation, model.filename);
                        break;
                    case DragAct.MathImage:
                        unique = unique + "learn_Math_graphicsampmle_" + model.filename;
                        MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Jhzt, model.filename);
                        break;
                    case DragAct.Chemicallaboratory:
                        unique = unique + "learn_Chemicallaboratory_" + model.filename;
                        MyApp.CommandService.GlobalInvoke(StandardCommands.EditorFile.Simulation, model.filename);
                        break;
                }
                MyApp.Facade.BusLayer().UserAction.AddUserActionTime(unique);
            }
        }

        void fp_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 放大实验项目
        /// </summary>
        /// <param name="model"></param>
        public UcEmulateItem(EmulateModel model)
            : this()
        {
            labtitle.Text = model.display;
            // The click handler reads the model back from Tag.
            Tag = model;
        }

        void UcEmulateItem_Paint(object sender, PaintEventArgs e)
        {
            Pen linepen = new Pen(Color.FromArgb(228, 228, 228), 1);
            linepen.DashStyle =System.Drawing.Drawing2D.DashStyle.Solid;
            // Assigning DashPattern switches the pen to a custom dash of 2-unit strokes and 2-unit
            // gaps, so the line drawn 2 pixels above the bottom edge is dotted.
            linepen.DashPattern = new float[]{2,2};
            e.Graphics.DrawLine(linepen, new Point(0, this.Height - 2), new Point(this.Width, this.Height - 2));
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
            this.phead = new PictureBox();
            this.labtitle = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.phead)).BeginInit();
            this.SuspendLayout();
            // 
            // phead
            // 
            this.phead.BackColor = Color.Transparent;
            this.phead.Location = new Point(13, 2);
            this.phead.Name = "phead";
            this.phead.Size = new Size(30, 27);
            this.phead.TabIndex = 0;
            this.phead.TabStop = false;
            this.phead.Visible = false;
            // 
            // labtitle
            // 
            this.labtitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labtitle.BackColor = Color.Transparent;
            this.labtitle.Location = new Point(49, 9);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new Size(296, 15);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "声音的产生原理";
            this.labtitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UcEmulateItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.labtitle);
            this.Controls.Add(this.phead);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UcEmulateItem";
            this.Size = new Size(373, 40);
            ((System.ComponentModel.ISupportInitialize)(this.phead)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
