/*
 * Builds a four-entry right-click menu for a page's blank area, with each entry a docked label
 * stacked from the top. The paste entry follows the view model's clipboard through its DataChanged
 * event. SelectedControl receives the entry that the hosting window reports and maps it to a
 * global command. The clipboard subscription is removed when the menu is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// The right-click menu of a page's empty space: paste, new page, close page, template.
    /// </summary>
    public class UcPageRightContext : UserControl
    {
        private const int EntryHeight = 30;
        private TeachViewModel _viewModel;
        private readonly Label fllPaste;
        private readonly Label fllNewPage;
        private readonly Label fllClosePage;
        private readonly Label fllTemplate;

        public UcPageRightContext(TeachViewModel viewModel)
        {
            _viewModel = viewModel;
            BackColor = Color.FromArgb(69, 69, 69);
            Width = 140;
            fllPaste = AddEntry("fllPaste", "粘贴");
            fllNewPage = AddEntry("fllNewPage", "新建页面");
            fllClosePage = AddEntry("fllClosePage", "删除页面");
            fllTemplate = AddEntry("fllTemplate", "背景模板");
            // Each entry is EntryHeight tall, so four entries make the menu 120 high.
            Height = Controls.Count * EntryHeight;
            if (_viewModel != null && _viewModel.Clipboard != null)
            {
                // Paste starts disabled; Clipboard_DataChanged enables it when the clipboard
                // reports a count above zero.
                fllPaste.Enabled = false;
                _viewModel.Clipboard.DataChanged += Clipboard_DataChanged;
            }
            Disposed += UcPageRightContext_Disposed;
        }

        /// <summary>
        /// An entry is one label, so its click is the entry's own (the menu's window hooks the
        /// entries only, not what lies on them).
        /// </summary>
        private Label AddEntry(string name, string text)
        {
            Label entry = new Label { Name = name, Text = text, Height = EntryHeight, Dock = DockStyle.Top, Cursor = Cursors.Hand, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(20, 0, 0, 0) };
            Controls.Add(entry);
            // Bringing each new Top-docked label to the front makes it dock below the earlier
            // ones, so entries keep the order they were added in.
            entry.BringToFront();
            return entry;
        }

        private void Clipboard_DataChanged(int count)
        {
            fllPaste.Enabled = count > 0;
        }

        /// <summary>
        /// The size of the menu.
        /// </summary>
        public Size GetScreenSize()
        {
            // The height is worked out from the entry count rather than read from Height: 4
            // entries times 30 gives 120.
            return new Size(Width, Controls.Count * EntryHeight);
        }

        /// <summary>
        /// Runs the command of the entry clicked.
        /// </summary>
        public void SelectedControl(Control c)
        {
            // Entries are matched by reference. Closing a page needs a current page in the
            // designer, whose page number goes into the event args with zero as the second value.
            if (c == fllPaste)
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Paste, null);
            else if (c == fllNewPage)
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.New, null);
            else if (c == fllClosePage)
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Closed,
                    new PageChangedEventArgs(_viewModel.DesginerManager.GetCurrentFrmPage().Model.PageNumber, 0));
            else if (c == fllTemplate)
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.Template, null);
        }

        private void UcPageRightContext_Disposed(object sender, EventArgs e)
        {
            if (_viewModel != null && _viewModel.Clipboard != null)
            {
                _viewModel.Clipboard.DataChanged -= Clipboard_DataChanged;
            }
            // The view model reference is dropped after unsubscribing, so the menu keeps no link
            // to it.
            _viewModel = null;
        }
    }
}
