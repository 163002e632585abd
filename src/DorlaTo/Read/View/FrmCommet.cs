/*
 * Lets the user write, change or read one reader note in a small dialog with a title box and a
 * text box. The mode decides which. View makes both boxes read-only and hides the save button.
 * Edit with a resource writes the boxes back into that resource and updates it through the book
 * service. Every other case builds a new "cmt" resource for the page shown: it is stored in the
 * database, put on the book page and added to the page's resource list, then kept as Resource for
 * the caller to read after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.ICore;
using DorlaTo.ICore.IReader;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Book;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar.Services;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// Default: write a new note on the page shown; Edit: change a note; View: read it only.
    /// </summary>
    public enum CommetEnum
    {
        Default,
        Edit,
        View
    }

    /// <summary>
    /// The note (annotation, resource type "cmt") window of the reader: its title and text. Saving
    /// a new note stores it as the user's resource of the page shown (database, book page, the
    /// page's resource list); saving an edited one updates it there.
    /// </summary>
    public class FrmCommet : Form
    {
        private readonly string _tab;
        private readonly CommetEnum _mode;
        private readonly TextBox _title = new TextBox();
        private readonly TextBox _text = new TextBox();

        public ResourceVo Resource { get; private set; }

        public FrmCommet(string tab, ResourceVo vo, CommetEnum mode)
        {
            _tab = tab;
            _mode = mode;
            Resource = vo;
            Text = "批注";
            Size = new Size(420, 340);
            StartPosition = FormStartPosition.CenterParent;
            _title.Location = new Point(12, 12);
            _title.Width = 380;
            _text.Location = new Point(12, 44);
            _text.Size = new Size(380, 210);
            _text.Multiline = true;
            _text.ScrollBars = ScrollBars.Vertical;
            // Without a resource the note starts with the default title and an empty text,
            // whatever the mode.
            _title.Text = vo != null ? vo.title : "批注";
            _text.Text = vo != null ? vo.description : string.Empty;
            _title.ReadOnly = _text.ReadOnly = mode == CommetEnum.View;
            Button save = new Button { Text = "保存", Location = new Point(232, 264), Size = new Size(76, 28), Visible = mode != CommetEnum.View };
            Button close = new Button { Text = "关闭", Location = new Point(316, 264), Size = new Size(76, 28), DialogResult = DialogResult.Cancel };
            // Save runs before the dialog result is set, so the window closes as OK only after
            // Save returns.
            save.Click += (s, e) => { Save(); DialogResult = DialogResult.OK; Close(); };
            Controls.AddRange(new Control[] { _title, _text, save, close });
        }

        /// <summary>
        /// Stores the note: a new one on the page shown, or the changes of the one edited.
        /// </summary>
        public void Save()
        {
            if (_mode == CommetEnum.View) return;
            // Edit without a resource is not stopped here: it falls through and creates a new
            // note.
            if (_mode == CommetEnum.Edit && Resource != null)
            {
                Resource.title = _title.Text;
                Resource.description = _text.Text;
                Resource.lastChangeTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                new ReadBookServiceHelper(_tab).UpdateResource(Resource);
                return;
            }
            // Either service may be missing for this tab. With no book the note goes on page 1,
            // and with no reader data it keeps no book or chapter details.
            IBook book = BookReaderManager.Instance.GetInterface<IBook>(_tab, FileDefineService.ReaderBookSvr);
            IReaderData reader = BookReaderManager.Instance.GetInterface<IReaderData>(_tab, FileDefineService.ReaderDataSvr);
            ResourceVo vo = new ResourceVo
            {
                id = Guid.NewGuid().ToString(),
                title = _title.Text,
                description = _text.Text,
                resType = "cmt",
                resTypeName = "批注",
                formatName = "cmt",
                resFormat = "resource",
                indexId = book != null ? book.GetCurrentPageIndex() : 1,
                x = 40,
                y = 40,
                width = 25,
                height = 25,
                userPlatformId = GlobalVariant.Instance.User.id,
                createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            vo.lastChangeTime = vo.createTime;
            if (reader != null && reader.CurrentCommidity != null && reader.CurrentCommidity.MultimediaBookModel is BookModel)
            {
                var c = reader.CurrentCommidity.MultimediaBookModel.commidity;
                vo.commidityId = c.id;
                vo.commidityPlatformId = c.platform_id;
                vo.bookName = c.com_name;
                // The first chapter returned for the page names the note's chapter; when none is
                // returned, the chapter fields stay unset.
                Charpter[] cps = reader.GetCharpter(vo.indexId, false, false);
                if (cps != null && cps.Length > 0)
                {
                    vo.chapterId = cps[0].pid;
                    vo.chapterName = cps[0].NodeName;
                }
            }
            // The database row is written first, then the page icon and the list entry follow. The
            // icon is added only when the book is a BookCtrl, and the list entry only when the
            // list exists.
            new DalResource().InsertResourceData(vo);
            BookCtrl bookCtrl = book as BookCtrl;
            if (bookCtrl != null) bookCtrl.AddResource(vo);
            ILocalResourceManager list = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_tab, FileDefineService.ReaderResSvr);
            if (list != null) list.Insert(vo);
            // Resource now points at the new note, so a caller reading it after the dialog gets
            // the stored one.
            Resource = vo;
        }
    }
}
