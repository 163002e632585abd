/*
 * Searchable list of EmulateModel entries. Load creates an EmulateService and calls initlist with
 * an empty title; each search from the query box calls initlist again with the typed key. initlist
 * rebuilds all children: one UcEmulateItem row per entry, plus a fresh UcEmulateQuery at the top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.ToolModel;
using System.Linq;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.LearningTools.Custom
{
    public class UcEmulateFace : UcToolbase
    {
        private EmulateService _emulateservice;
        /// <summary>
        /// Replaced on every initlist call; query1_EventQuery relies on it pointing to the newest
        /// box.
        /// </summary>
        UcEmulateQuery query1 = null;
        private System.ComponentModel.IContainer components = null;
        public UcEmulateFace()
        {
            InitializeComponent();
            label1.Visible = false;
            Load += new EventHandler(UcEmulateFace_Load);
        }

        void UcEmulateFace_Load(object sender, EventArgs e)
        {
            _emulateservice = new EmulateService(this.FaceModel);
            initlist("");
        }

        void initlist(String title)
        {
            var data = _emulateservice.GetDataBy(title);
            UcEmulateItem emulate = null;
            // Controls.Clear also removes label1 and the previous query box, so a new query box is
            // built on every search. The removed controls are disposed; the old query box, which
            // may still be raising its event, afterwards.
            var oldControls = this.Controls.OfType<Control>().ToList();
            this.Controls.Clear();
            foreach (var old in oldControls)
            {
                if (old == query1 && IsHandleCreated)
                    BeginInvoke(new Action(old.Dispose));
                else
                    old.Dispose();
            }
            // Controls docked to the top that are added later sit higher, so the list is reversed
            // first: data [a, b, c] is added as c, b, a, and a ends up at the top.
            data.Reverse();
            int index = 0;
            foreach (var item in data)
            {
                emulate = new UcEmulateItem(item);
                emulate.Height = 40;
                emulate.Width = this.Width;
                emulate.Dock = DockStyle.Top;
                emulate.Margin = new Padding(0);
                // Tab order follows the screen order: with three entries, c gets 3, b gets 2 and a
                // gets 1.
                emulate.TabIndex = data.Count() - index;
                this.Controls.Add(emulate);
                index++;
            }
            // Added after every row, so it docks above all of them.
            query1 = new UcEmulateQuery();
            query1.Dock = DockStyle.Top;
            query1.Width = this.Width;
            query1.EventQuery += new Action<string>(query1_EventQuery);
            this.Controls.Add(query1);
            query1.SetNum(data.Count);
            query1.Focus();
        }

        void query1_EventQuery(string obj)
        {
            initlist(obj);
            // The new query box is given the key and focus, so the typed text survives the
            // rebuild.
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UcEmulateFace";
            this.Size = new System.Drawing.Size(318, 514);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
