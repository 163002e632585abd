using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DorlaTo.Common.Catelog
{
    /// <summary>
    /// Reads a book's catalogue file (chapter.xml: &lt;xml&gt; with nested &lt;node&gt; elements whose
    /// attributes are the Charpter properties) and finds the chapters of a page.
    /// A node without parentid belongs to the node around it ("-1" at the top); a node without
    /// level gets its depth (1 at the top).
    /// </summary>
    public class CatelogHelper
    {
        private static readonly CatelogHelper _instance = new CatelogHelper();

        private CatelogHelper()
        {
        }

        public static CatelogHelper GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// The chapters in file order; empty when the file is missing or can't be read.
        /// </summary>
        public List<Charpter> LoadBookCatelog(string fileName)
        {
            try
            {
                return LoadBookCatelogEx(fileName);
            }
            catch (Exception)
            {
                return new List<Charpter>();
            }
        }

        /// <summary>
        /// The chapters in file order; throws when the file is missing or is no catalogue.
        /// </summary>
        public List<Charpter> LoadBookCatelogEx(string fileName)
        {
            XElement root = XElement.Load(fileName);
            List<Charpter> list = new List<Charpter>();
            foreach (XElement node in root.Elements("node"))
                AddNode(node, "-1", 1, list);
            return list;
        }

        private static void AddNode(XElement node, string parentName, int depth, List<Charpter> list)
        {
            Charpter cp = new Charpter();
            cp.label = Text(node, "label");
            cp.name = Text(node, "name");
            cp.pid = Text(node, "pid");
            cp.parentid = Text(node, "parentid") ?? parentName;
            cp.level = Number(node, "level", depth);
            cp.pageNumber = Number(node, "pageNumber", 0);
            cp.startIndex = Number(node, "startIndex", 0);
            cp.endIndex = Number(node, "endIndex", cp.startIndex);
            cp.ordernum = Number(node, "ordernum", 0);
            cp.thumb = Text(node, "thumb");
            cp.time = Number(node, "time", 0);
            cp.UID = Text(node, "UID");
            cp.CID = Text(node, "CID");
            cp.BookId = Text(node, "BookId");
            cp.BookUrl = Text(node, "BookUrl");
            cp.Video = Text(node, "Video");
            cp.VideoType = Text(node, "VideoType");
            list.Add(cp);
            foreach (XElement child in node.Elements("node"))
                AddNode(child, cp.name, depth + 1, list);
        }

        private static string Text(XElement node, string name)
        {
            XAttribute attr = node.Attribute(name);
            return attr == null ? null : attr.Value;
        }

        private static int Number(XElement node, string name, int defaultValue)
        {
            int value;
            return int.TryParse(Text(node, name), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The chapters directly under cp.
        /// </summary>
        public Charpter[] GetCharpter(List<Charpter> cps, Charpter cp)
        {
            if (cps == null || cp == null)
                return new Charpter[0];
            return cps.Where(c => c.parentid == cp.name).ToArray();
        }

        /// <summary>
        /// The chapters that hold a page, the deepest first (only the deepest unless nodePass;
        /// querymodel puts the top level first). Pages before defPageIndex count to the first
        /// chapter, pages no chapter holds to the last chapter that starts before them, so the
        /// result has an entry whenever the catalogue has one.
        /// </summary>
        public Charpter[] GetCharpter(List<Charpter> cps, int pageIndex, int defPageIndex, bool nodePass, bool querymodel = false)
        {
            if (cps == null || cps.Count == 0)
                return new Charpter[0];
            List<Charpter> holding = Holding(cps, pageIndex);
            if (pageIndex < defPageIndex || holding.Count == 0)
            {
                Charpter before = cps.Where(c => c.startIndex <= pageIndex).OrderBy(c => c.startIndex).LastOrDefault();
                Charpter first = pageIndex < defPageIndex || before == null ? cps[0] : before;
                holding = Holding(cps, first.startIndex);
                if (holding.Count == 0)
                    holding.Add(first);
            }
            List<Charpter> ordered = holding.OrderByDescending(c => c.level).ToList();
            if (!nodePass)
                ordered = ordered.Where(c => c.level == ordered[0].level).ToList();
            if (querymodel)
                ordered.Reverse();
            return ordered.ToArray();
        }

        /// <summary>
        /// The lowest-level chapters (those without sub-chapters) that hold a page; none for the
        /// pages before defPageIndex.
        /// </summary>
        public Charpter[] GetCharptersByIndex(List<Charpter> cps, int pageIndex, int defPageIndex)
        {
            if (cps == null || pageIndex < defPageIndex)
                return new Charpter[0];
            return Holding(cps, pageIndex).Where(c => !cps.Any(child => child.parentid == c.name)).ToArray();
        }

        private static List<Charpter> Holding(List<Charpter> cps, int pageIndex)
        {
            return cps.Where(c => c.startIndex <= pageIndex && pageIndex <= c.endIndex).ToList();
        }
    }
}
