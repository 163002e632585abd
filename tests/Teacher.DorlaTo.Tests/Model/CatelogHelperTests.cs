/*
 * Loads a two-level catalogue XML written to a temporary file. It checks the parent and level of
 * each node, the chapters found for a page, and how each of the two load methods treats a path
 * that does not exist.
 */
using System.IO;
using System.Linq;
using DorlaTo.Common.Catelog;
using Xunit;

namespace DorlaTo.Tests.Model
{
    public class CatelogHelperTests
    {
        [Fact]
        public void NestedCatalogue_GivesTheChaptersOfAPage()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(file,
                "<xml><node label=\"Unit 1\" name=\"u1\" pid=\"p1\" startIndex=\"2\" endIndex=\"9\">" +
                "<node label=\"Lesson 1\" name=\"l1\" pid=\"p2\" startIndex=\"2\" endIndex=\"5\"/>" +
                "<node label=\"Lesson 2\" name=\"l2\" pid=\"p3\" startIndex=\"6\" endIndex=\"9\"/></node></xml>");
            try
            {
                var helper = CatelogHelper.GetInstance();
                var cps = helper.LoadBookCatelog(file);

                Assert.Equal(new[] { "-1", "u1", "u1" }, cps.Select(c => c.parentid));
                Assert.Equal(new[] { 1, 2, 2 }, cps.Select(c => c.level));
                // Page 7 lies in Lesson 2's range of 6 to 9, so p3 comes back; with the flag set
                // to true, its parent unit p1 follows.
                Assert.Equal(new[] { "p3" }, helper.GetCharpter(cps, 7, 2, false).Select(c => c.pid));
                Assert.Equal(new[] { "p3", "p1" }, helper.GetCharpter(cps, 7, 2, true).Select(c => c.pid));
                // Page 1 comes before every range, yet a list is still returned, with p2, the
                // first lesson, at its head.
                Assert.Equal("p2", helper.GetCharpter(cps, 1, 2, false)[0].pid);
                Assert.Equal(new[] { "p2" }, helper.GetCharptersByIndex(cps, 4, 2).Select(c => c.pid));
                // The plain loader gives an empty list for a file that does not exist, while the
                // Ex variant throws.
                Assert.Empty(helper.LoadBookCatelog(file + ".missing"));
                Assert.ThrowsAny<System.Exception>(() => helper.LoadBookCatelogEx(file + ".missing"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
