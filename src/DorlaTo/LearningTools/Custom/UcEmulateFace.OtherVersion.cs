/*
 * Lists simulation experiments as rows stacked under a search box. On load, an EmulateService
 * built from FaceModel supplies the entries for an empty title. Each search from the box calls
 * initlist again with the typed text. That call disposes the old rows and box, builds new rows and
 * a new box, and then the key and focus are restored on the new box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.Common;
using System.Drawing;
using DorlaTo.Platform.Core.Config;

namespace DorlaTo.LearningTools.Custom
{
    public class UcEmulateFace : UcToolbase
    {
        private EmulateService _emulateservice;
        private UcEmulateQuery query1;
        private System.ComponentModel.IContainer components = null;
        public UcEmulateFace()
        {
            InitializeComponent();
            label1.Visible = false;
            Load += new EventHandler(UcEmulateFace_Load);
        }

        void UcEmulateFace_Load(object sender, EventArgs e)
        {
            // initlist reads from this service, so the service has to exist before the first call.
            _emulateservice = new EmulateService(FaceModel);
            initlist("");
        }
        private void initlist(string title)
        {
            List<EmulateModel> models = _emulateservice.GetDataBy(title);
            UcEmulateItem item = null;
            // Clear detaches every child, but only item rows and the search box are collected here
            // for disposal.
            List<Control> oldControls = this.Controls.OfType<Control>().Where(c => c is UcEmulateItem || c is UcEmulateQuery).ToList();
            this.Controls.Clear();
            foreach (var old in oldControls)
            {
                if (old == query1)
                {
                    // The old search box may still be raising its event, so it is disposed afterwards.
                    UcEmulateQuery oldQuery = query1;
                    oldQuery.EventQuery -= new Action<string>(query1_EventQuery);
                    if (IsHandleCreated)
                        BeginInvoke(new Action(oldQuery.Dispose));
                    else
                        oldQuery.Dispose();
                }
                else
                {
                    old.Dispose();
                }
            }
            // With Dock Top, the control added last sits highest. Reversing the list and adding it
            // back to front therefore shows the first model at the top, and the query box, added
            // last of all, sits above every row.
            models.Reverse();
            int i = 0;
            foreach (var model in models)
            {
                item =new UcEmulateItem(model);
                item.Height = 40;
                item.Width = this.Width;
                item.Dock = DockStyle.Top;
                item.Margin = new Padding(0);
                // TabIndex counts down from the model count. Three models get 3, 2 and 1 in adding
                // order, so tabbing starts at the topmost row and moves down.
                item.TabIndex = models.Count() - i;
                this.Controls.Add(item);
                i++;
            }

            query1 = new UcEmulateQuery();
            query1.Dock = DockStyle.Top;
            query1.Width = this.Width;
            query1.EventQuery += new Action<string>(query1_EventQuery);
            this.Controls.Add(query1);
            query1.SetNum(models.Count);
            query1.Focus();
        }

        void query1_EventQuery(string obj)
        {
            // initlist replaces query1 with a new box, so the key and the focus below apply to
            // that new box.
            initlist(obj);
            query1.SetQueryKey(obj);
            query1.Focus();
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
            this.SuspendLayout();
            // 
            // UcEmulateFace
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Name = "UcEmulateFace";
            this.Size = new Size(318, 514);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
