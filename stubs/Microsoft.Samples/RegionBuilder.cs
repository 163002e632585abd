// Stand-in: the Microsoft.Samples region builder (sample code that no package registry serves).
// When MakeFormRegion is set, the region of ParentForm becomes the union of the outlines of its
// CurvedPanels that have AddToFormRegion set, once the form is loaded.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.Samples
{
    public class RegionBuilder : Component
    {
        private Form _parentForm;

        public RegionBuilder()
        {
        }

        public RegionBuilder(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public bool MakeFormRegion { get; set; }

        public Form ParentForm
        {
            get { return _parentForm; }
            set
            {
                if (_parentForm != null) _parentForm.Load -= ParentForm_Load;
                _parentForm = value;
                if (_parentForm != null) _parentForm.Load += ParentForm_Load;
            }
        }

        private void ParentForm_Load(object sender, EventArgs e)
        {
            if (!MakeFormRegion) return;
            Region region = null;
            foreach (Control c in _parentForm.Controls)
            {
                var panel = c as CurvedPanel;
                if (panel == null || !panel.AddToFormRegion) continue;
                using (GraphicsPath path = panel.GetOutline())
                {
                    path.Transform(new Matrix(1, 0, 0, 1, panel.Left, panel.Top));
                    if (region == null) region = new Region(path);
                    else region.Union(path);
                }
            }
            if (region != null) _parentForm.Region = region;
        }
    }
}
