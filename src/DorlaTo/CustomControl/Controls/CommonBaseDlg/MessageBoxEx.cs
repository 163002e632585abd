/*
 * Shows messages in the application's own MessageBoxDlg instead of the system box. The shorter
 * overloads supply an empty caption, an OK button and the information icon. Every call blocks
 * until the dialog closes and then returns its result.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls;

namespace DorlaTo.CustomControl.Controls.CommonBaseDlg
{
    /// <summary>
    /// 以 MessageBoxDlg 显示的消息框，用法同 MessageBox.Show。
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxDlgIcon icon)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it after the result has been read.
            using (MessageBoxDlg dlg = new MessageBoxDlg())
            {
                dlg.InitialData(text, caption, buttons, icon);
                return dlg.ShowDialog();
            }
        }
    }
}
