using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common.Controls;

namespace DorlaTo.PersonalCenter.View
{
    /// <summary>
    /// The share dialog opened from the class share page: the file the page's upload button picked
    /// is already in the list; the user picks the classes and shares it.
    /// </summary>
    public class FrmShareFileNew : ShareFileDlg
    {
        private readonly string _fileName;
        private readonly ScriptManager _script;

        public FrmShareFileNew(string fileName, ScriptManager script)
        {
            _fileName = fileName;
            _script = script;
            AddFile(fileName);
        }

        public FrmShareFileNew(string fileName) : this(fileName, null)
        {
        }

        /// <summary>As UploadFile(); the class the page has selected is ticked in the class list.</summary>
        public bool UploadFile(string selClassName)
        {
            var boxes = new Stack<Control>(new Control[] { this });
            while (boxes.Count > 0)
            {
                Control c = boxes.Pop();
                if (c is CheckBox && c.Tag is string && c.Text == selClassName) ((CheckBox)c).Checked = true;
                foreach (Control child in c.Controls) boxes.Push(child);
            }
            return UploadFile();
        }

        /// <summary>
        /// True when the file may be shared (the share rule, at most 10 MB); otherwise the user is
        /// told and the dialog is not shown.
        /// </summary>
        public bool UploadFile()
        {
            if (CheckUploadRule(_fileName))
            {
                return true;
            }
            using (MessageBoxDlg msg = new MessageBoxDlg())
            {
                msg.InitialData("共享的文件不能超过10MB！", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                msg.ShowDialog();
            }
            return false;
        }
    }
}
