/*
 * A lazily created singleton progress window driven by save events. UI_Saving shows it,
 * UI_Saving_BeforeWriteEntry moves the bar by entry count, UI_Saving_EntryBytesRead updates only
 * the label with the bytes of the current entry, and UI_Saving_Completed or DisposeInstance closes
 * it. Every update goes through EnsureForm, so an update after closing builds a fresh window. Only
 * UI_Saving calls Show, so that new window stays hidden until UI_Saving runs again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorlaTo.BookPack.UI
{
    /// <summary>
    /// The package's own progress window, used while a book package is written and the caller
    /// gave no progress handler (progress_save_strategy "inner").
    /// </summary>
    public class BuildProgress
    {
        private static BuildProgress _instance = null;
        private static readonly object _locker = new object();

        private Form _form;
        private Label _label;
        private ProgressBar _bar;

        public static BuildProgress Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_instance == null)
                        _instance = new BuildProgress();
                    return _instance;
                }
            }
        }

        public static void DisposeInstance()
        {
            lock (_locker)
            {
                // The window is closed before the instance is dropped, so no open form is left
                // without an owner.
                if (_instance != null)
                    _instance.CloseForm();
                _instance = null;
            }
        }

        public void UI_Saving(string fileName)
        {
            EnsureForm();
            _form.Text = Path.GetFileName(fileName);
            _label.Text = fileName;
            _bar.Value = 0;
            _form.Show();
            // Refresh paints at once instead of waiting for the message loop.
            _form.Refresh();
        }

        public void UI_Saving_Started(string fileName)
        {
            EnsureForm();
            _label.Text = fileName;
            _bar.Value = 0;
            _form.Refresh();
        }

        public void UI_Saving_BeforeWriteEntry(string fileName, int entriesTotal, int entriesSaved)
        {
            EnsureForm();
            // A total of 0 gives Maximum 1. Value is clamped into 0..Maximum because ProgressBar
            // throws outside that range. For example, 12 saved of 10 puts the bar at 10, while the
            // label still reads (12/10).
            _bar.Maximum = Math.Max(entriesTotal, 1);
            _bar.Value = Math.Min(Math.Max(entriesSaved, 0), _bar.Maximum);
            _label.Text = string.Format("{0} ({1}/{2})", fileName, entriesSaved, entriesTotal);
            _form.Refresh();
        }

        public void UI_Saving_EntryBytesRead(string entryName, long totalBytes, long bytesTransferred)
        {
            EnsureForm();
            _label.Text = string.Format("{0} {1}/{2}", entryName, bytesTransferred, totalBytes);
            // Only the label is repainted; the bar tracks whole entries, not bytes.
            _label.Refresh();
        }

        public void UI_Saving_Completed()
        {
            CloseForm();
        }

        private void EnsureForm()
        {
            // A form closed by CloseForm is disposed and its field nulled, so either check leads
            // to a rebuild.
            if (_form != null && !_form.IsDisposed)
                return;
            _form = new Form();
            _form.FormBorderStyle = FormBorderStyle.FixedDialog;
            _form.StartPosition = FormStartPosition.CenterScreen;
            _form.ClientSize = new Size(400, 70);
            // Without a control box the title bar has no close button; CloseForm is the way the
            // window ends.
            _form.ControlBox = false;
            _form.ShowInTaskbar = false;
            _label = new Label { Location = new Point(10, 10), Size = new Size(380, 20), AutoEllipsis = true };
            _bar = new ProgressBar { Location = new Point(10, 38), Size = new Size(380, 20) };
            _form.Controls.Add(_label);
            _form.Controls.Add(_bar);
        }

        private void CloseForm()
        {
            if (_form != null && !_form.IsDisposed)
            {
                _form.Close();
                _form.Dispose();
            }
            // Nulled even when already disposed, so the next EnsureForm builds a new form.
            _form = null;
        }
    }
}
