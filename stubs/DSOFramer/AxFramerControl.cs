// Stand-in: the DSO framer ActiveX control hosts an Office document in a window. Office is a
// host that is not available here: this control keeps the opened file and draws a plain
// placeholder with its name; it renders no document.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxDSOFramer
{
    public class AxFramerControl : Control, ISupportInitialize
    {
        public AxFramerControl()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AxHost.State OcxState { get; set; }

        /// <summary>The document last opened.</summary>
        public string DocumentFullName { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void Open(object document)
        {
            string file = document as string;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                throw new FileNotFoundException("document not found", file);
            DocumentFullName = file;
            Invalidate();
        }

        public void Close()
        {
            DocumentFullName = null;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DocumentFullName != null)
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(DocumentFullName), Font, ClientRectangle, Color.Gray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
