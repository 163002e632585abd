/*
 * Lists the shelf books with check boxes, ticking those whose id is already stored under this
 * subject. On OK, InsertRef reloads the file, empties this subject's element and writes one book
 * element for each ticked item. Other subjects stay as they were. The list is built in the Load
 * handler, so InsertRef and UnSelectRef need Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DorlaTo.Model.Database;
using DorlaTo.Schedule.ScheduleCourse;

namespace DorlaTo.Schedule.UI
{
    /// <summary>
    /// Links books of the shelf to a subject of the timetable, kept in the user's
    /// SubjectBookRef.xml (ScheduleFiledeFine.SubjectRefConfig): &lt;subject name=".."&gt;&lt;book id=".." title=".."/&gt;.
    /// </summary>
    public class FrmSubjectBookRef : FrmScheduleBase
    {
        private readonly string _subject;
        private ListView listView1;

        public FrmSubjectBookRef(string subject)
        {
            _subject = subject;
            Text = "关联教材 - " + subject;
            ClientSize = new System.Drawing.Size(327, 348);
            Load += FrmSubjectBookRef_Load;
        }

        private string ConfigFile
        {
            get { return new ScheduleFiledeFine().SubjectRefConfig; }
        }

        private void FrmSubjectBookRef_Load(object sender, EventArgs e)
        {
            listView1 = new ListView { CheckBoxes = true, View = View.Details, HeaderStyle = ColumnHeaderStyle.None };
            listView1.Columns.Add("Title", 300);
            // Only the ids matter here. A subject element that ReadSubject adds lives only in this
            // in-memory copy and is not saved. A null shelf gives an empty list.
            var linked = new HashSet<string>(ReadSubject(LoadConfig()).Elements("book").Select(b => (string)b.Attribute("id")));
            List<commidity> books = ReadBookService.GetInstance().GetMyShlefBooks() ?? new List<commidity>();
            foreach (commidity c in books)
            {
                // The Tag holds the book, which InsertRef reads back.
                listView1.Items.Add(new ListViewItem { Text = c.com_name, Tag = c, Checked = linked.Contains(c.id) });
            }
            AddControl(listView1);
        }

        private XDocument LoadConfig()
        {
            // A missing file starts as an empty "subjects" root.
            return File.Exists(ConfigFile) ? XDocument.Load(ConfigFile) : new XDocument(new XElement("subjects"));
        }

        private XElement ReadSubject(XDocument doc)
        {
            // The name must match exactly. If the name appears more than once, the first match is
            // used.
            var subject = doc.Root.Elements("subject").FirstOrDefault(s => (string)s.Attribute("name") == _subject);
            if (subject == null)
            {
                subject = new XElement("subject", new XAttribute("name", _subject));
                doc.Root.Add(subject);
            }
            return subject;
        }

        public override void InsertRef()
        {
            var doc = LoadConfig();
            var subject = ReadSubject(doc);
            // Clearing the children keeps the name attribute and drops books that are no longer
            // ticked. For example, if the file had books A and B and only B is ticked, only B is
            // saved.
            subject.RemoveNodes();
            foreach (ListViewItem item in listView1.CheckedItems)
            {
                var c = (commidity)item.Tag;
                // A null id or title is written as an empty string.
                subject.Add(new XElement("book", new XAttribute("id", c.id ?? ""), new XAttribute("title", item.Text ?? "")));
            }
            // The folder is created first, so the save can write into it.
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            doc.Save(ConfigFile);
        }

        public override void UnSelectRef()
        {
            foreach (ListViewItem item in listView1.CheckedItems)
            {
                item.Checked = false;
            }
        }
    }
}
