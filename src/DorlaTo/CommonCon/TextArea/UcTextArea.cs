using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.CommonCon.TextArea
{
    /// <summary>
    /// The text element on a page: a rich text box showing the TextObject's RTF and writing it
    /// back to the model when the page is saved.
    /// </summary>
    public class UcTextArea : TeachControl
    {
        public UcTextArea()
        {
            Editor = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, Font = new Font(FontFamily.GenericSansSerif, 24f) };
            Controls.Add(Editor);
        }

        public RichTextBox Editor { get; private set; }

        public override void LoadControl()
        {
            var text = Model as TextObject;
            if (text == null || string.IsNullOrEmpty(text.Rtf)) return;
            try
            {
                Editor.Rtf = text.Rtf;
            }
            catch (ArgumentException)
            {
                // a plain text file (.txt material)
                Editor.Text = text.Rtf;
            }
        }

        public override void SaveData()
        {
            var text = Model as TextObject;
            if (text == null) return;
            text.Rtf = UnicodeRtf(Editor.Rtf, Editor.Text);
            text.RTextHandle = Editor.Handle;
        }

        /// <summary>
        /// Mono's rich text box writes a character above 0x7F as \' and its code in hex of any
        /// length (力 = \'529B), which no reader, its own included, reads back: each of those
        /// becomes \uN? (read by both). The box's own \'xx escapes of a code page stay.
        /// </summary>
        private static string UnicodeRtf(string rtf, string plain)
        {
            var sb = new StringBuilder();
            int at = 0;
            foreach (char c in plain)
            {
                if (c < 0x80) continue;
                string escape = "\\'" + ((int)c).ToString("X");
                int i = rtf.IndexOf(escape, at, StringComparison.Ordinal);
                if (i < 0) continue;
                sb.Append(rtf, at, i - at).Append("\\u").Append((short)c).Append('?');
                at = i + escape.Length;
            }
            return sb.Append(rtf, at, rtf.Length - at).ToString();
        }
    }
}
