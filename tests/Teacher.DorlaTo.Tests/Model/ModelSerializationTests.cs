/*
 * Round-trips several model types: extension fields kept in a table_extension row, a resource
 * through its XML value object, and the status and server columns of a download record. It also
 * checks the commodity factory's codes and Clone on a textbook and a note folder, plus the image
 * prefixing in a question card's editor JSON. Each test builds its model in memory, except the
 * note test, which writes a folder and deletes it in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorlaTo.Common.Extension;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.TeachModel;
using Xunit;

namespace DorlaTo.Tests.Model
{
    public class ModelSerializationTests
    {
        public class MarkedFill : FillModel
        {
            [FieldExtension]
            public int Opacity { get; set; }
            [FieldExtension]
            public string Caption { get; set; }
        }

        [Fact]
        public void ExtensionFields_AreStoredAsLines_AndReadBack()
        {
            var data = new DbDatasSerializer { teach_project = new teach_project { id = "prj1" } };
            var fill = new MarkedFill { PID = "ext1", Opacity = 40, Caption = "a:b" };

            data.Addfill(fill);
            // Adding the same fill twice leaves one entry, so Addfill does not duplicate a fill
            // that is already present.
            data.Addfill(fill);

            Assert.Single(data.filllist);
            table_extension row = data.FindTableExtension(t => t.tableName == "fill" && t.tableValue == fill.Fill.id);
            Assert.Equal("ext1", row.id);
            // The row's id comes from the fill's PID and ext1 from the project id, while ext0
            // holds the property text that is read back below.
            Assert.Equal("prj1", row.ext1);
            var loaded = new MarkedFill();
            data.ObjectPropertyFromString(loaded, row.ext0);
            Assert.Equal(40, loaded.Opacity);
            // The colon inside "a:b" checks that such a character inside a value survives the
            // round trip.
            Assert.Equal("a:b", loaded.Caption);
            // With no match, an object with a null id is returned rather than null, since id is
            // read from it directly.
            Assert.Null(data.FindTableExtension(t => t.tableName == "none").id);
        }

        [Fact]
        public void ResourceVo_XmlRoundTrip_KeepsRowValues()
        {
            var res = new resource { id = "r1", title = "Unit 1.pdf", index_id = 7, x = 0.25, is_hotzone = 1, res_type = "pdf" };

            var xml = VoConvert.ConvertToXml(ResourceVo.FromEntity(res));
            var back = (ResourceVo)VoConvert.ConvertToVo(xml);

            Assert.Equal("resource", xml.Name.LocalName);
            resource row = back.ToEntity();
            Assert.Equal("r1", row.id);
            Assert.Equal("Unit 1.pdf", row.title);
            Assert.Equal(7L, row.index_id);
            Assert.Equal(0.25, row.x);
            Assert.Equal(1L, row.is_hotzone);
            Assert.Equal(0L, row.is_locked);
        }

        [Fact]
        public void Downloadrecorder_StoresStatusAndServerInfoInItsColumns()
        {
            var rec = new downloadrecorder();

            rec.downloadrecorderStatus = downloadrecorderStatus.UploadCompleted;
            rec.TransferTyp = TransferTyp.Http;
            rec.FtpServerInf = "<servers host=\"ftp.local\"/>";

            // UploadCompleted is stored as 12 and Http as 2 in the numeric columns.
            Assert.Equal(12L, rec.data_status);
            Assert.Equal(2L, rec.downloadtype);
            // serverinf holds a different form of the text, and FtpServerInf turns it back into
            // the original.
            Assert.NotEqual("<servers host=\"ftp.local\"/>", rec.serverinf);
            Assert.Equal("<servers host=\"ftp.local\"/>", rec.FtpServerInf);
            rec.data_status = 99;
            // A status code with no matching member reads as Unknown.
            Assert.Equal(downloadrecorderStatus.Unknown, rec.downloadrecorderStatus);
        }

        [Fact]
        public void Factory_CodeMatchesTheComTypeOfTheModelItMakes()
        {
            foreach (long code in new long[] { 1, 2, 3, 24, 101, 102, 1000 })
                Assert.Equal(code, CommidityModelFactory.CreateCommidityModel(code.ToString()).com_type);
            Assert.Null(CommidityModelFactory.CreateCommidityModel("x"));
            // A non-numeric string and a code outside the list both give null.
            Assert.Null(CommidityModelFactory.CreateCommidityModel(5));
        }

        [Fact]
        public void TextbookClone_CopiesBothRecordsIntoNewObjects()
        {
            var book = new TeachMatlModel { commidity_book = new commidity_book { id = "b1", title = "Maths", pagecount = 120 } };
            book.commidity.com_name = "Maths 1";

            var copy = (TeachMatlModel)book.Clone();

            // Both records are new objects, while their values, including pagecount and title read
            // from commidity_book, are copied.
            Assert.NotSame(book.commidity, copy.commidity);
            Assert.NotSame(book.commidity_book, copy.commidity_book);
            Assert.Equal("Maths 1", copy.commidity.com_name);
            Assert.Equal(120, copy.pagecount);
            Assert.Equal("Maths", copy.title);
        }

        [Fact]
        public void NoteClone_CopiesTheNoteFolderAndKeepsTheSource()
        {
            // A random user platform id gives the note a folder of its own, which finally deletes
            // through UserDir.
            var note = new NoteModel(new resource { id = "n1", user_platform_id = "u" + System.Guid.NewGuid().ToString("N"), commidity_platform_id = "c1" }, "s");
            note.SetPath();
            Directory.CreateDirectory(note.GetFullPathName());
            File.WriteAllText(Path.Combine(note.GetFullPathName(), "note.xml"), "<note/>");
            try
            {
                ResourceBase copy = note.Clone("n2");

                // The source note still has its file after cloning, so Clone copies the folder
                // rather than moving it.
                Assert.True(File.Exists(Path.Combine(note.GetFullPathName(), "note.xml")));
                Assert.True(File.Exists(Path.Combine(copy.GetFullPathName(), "note.xml")));
            }
            finally
            {
                Directory.Delete(note.UserDir, true);
            }
        }

        [Fact]
        public void QuestionCard_EditorJsonPrefixesAnImageUsedTwiceOnce()
        {
            var card = new TopicModel { data = new List<TopicAndIndex> { new TopicAndIndex {
                topic = new Topic { id = "t1", topic_stem = "<img src=\"a.png\"/>=<img src=\"a.png\"/>" }, topindexs = new List<TopIndex>() } } };

            dynamic json = card.ModelToJson("http://h/");

            // Both occurrences of the same image get the base address exactly once each, with no
            // double prefix.
            Assert.Equal("<img src=\"http://h/a.png\"/>=<img src=\"http://h/a.png\"/>", (string)json.questions[0].body);
        }
    }
}
