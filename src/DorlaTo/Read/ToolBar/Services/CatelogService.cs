/*
 * Builds the flat item lists shown in the reading toolbar: bookmarks from the bookmark DAO, and a
 * chapter catalogue read either from an XML file of node elements or from a list of chapters.
 * Catalogue entries are linked by pid and parentid. Top-level entries have parentid "-1", and each
 * is followed by its descendants in depth-first order through the recursive Loop overloads. Lists
 * with entries get a Default item with PageIndex -1 at index 0, and setCover turns a page index
 * into a label relative to where the content begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Read.Dao;
using System.Xml.Linq;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Read.ToolBar.AppCode;
using DorlaTo.ICore;
using DorlaTo.Common;


namespace DorlaTo.Read.ToolBar.Services
{
    /// <summary>
    /// 加载书签和目录
    /// </summary>
    public class CatelogService
    {
        /// <summary>
        /// Bookmark access created in the constructor and used by GetBookMarksBy.
        /// </summary>
        private DalBookMark dalmark=null;
        private IBook _bookservice=null;
        public CatelogService(IBook bookSvr,CurrentCommidity comidity)
        {
            dalmark = new DalBookMark();
            _bookservice = bookSvr;
        }

        /// <summary>
        /// 获取一个书签列表
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="bookid">书的ID</param>
        /// <param name="pagestartindex">起始位置</param>
        /// <param name="pageendindex">终止位置</param>
        /// <param name="state">当前调用的状态</param>
        /// <returns>书签集合</returns>
        private List<book_mark> GetBookMarksBy(string userid, string bookid, int pagestartindex, int pageendindex, string state = "page")
        {
            // The "catelog" state ignores the given range and asks for pages -1 through 99999, so
            // all of the book's bookmarks in that span come back.
            if (state == "catelog") {
                pagestartindex = -1;
                pageendindex = 99999;
            }
            return dalmark.QueryMarks(userid, bookid, pagestartindex, pageendindex);
        }

        /// <summary>
        /// 获取书签列表
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="bookid">书的ID</param>
        /// <param name="pagestartindex">起始位置</param>
        /// <param name="pageendindex">终止位置</param>
        /// <param name="content_page_index">内容标记</param>
        /// <param name="state">当前调用的状态</param>
        /// <returns></returns>
        public List<UcItem> GetBookMarks(string userid, string bookid, int pagestartindex, int pageendindex,int content_page_index, string state = "page") {
            List<UcItem> items=new List<UcItem>();
            UcItem item=null;
            List<book_mark> marks = GetBookMarksBy(userid,bookid,pagestartindex,pageendindex,state);
            // With no bookmarks, the list holds only one Default item, whose PageIndex is not set
            // here.
            if(marks==null || marks.Count==0){
                item = new UcItem();
                item.Buttonstyle=EnumButton.Default;
                items.Insert(0,item);
                return items;
            }
            foreach (var child in marks) {
                item = new UcItem();
                item.Level = 0;
                item.HasChild = false;
                item.ParentItem = null;
                item.ItemTitle=child.label;

                item.PageIndex=child.page_index;
                // create_time must parse as a date, or DateTime.Parse throws; only the date part
                // is shown, as yyyy-MM-dd.
                item.DateStr=DateTime.Parse(child.create_time).ToString("yyyy-MM-dd");
                setCover(item,child,content_page_index);
                item.Buttonstyle=EnumButton.BookMarks;
                items.Add(item);
            }
            item = new UcItem();
            item.Buttonstyle = EnumButton.Default;
            item.PageIndex=-1;
            // The Default item with PageIndex -1 goes first, ahead of the bookmarks, which stay in
            // the order the DAO returned them.
            items.Insert(0,item);
            return items;
        }


        /// <summary>
        /// 获取书的目录
        /// </summary>
        /// <param name="filename">目录文件名</param>
        /// <returns></returns>
        public List<UcItem> GetCateLogs(string filename) {
            // When no filename is given, this reads the catalog file from the book folder named
            // "001".
            if (string.IsNullOrEmpty(filename))
                filename = string.Format(@"{0}\{1}", Path.Combine(FileDefineService.BookPath, "001"), FileDefineService.catelogfilename);
           
            List<UcItem> items = new List<UcItem>();
            // A missing file yields an empty list, without the leading Default item that the other
            // paths add.
            if (!File.Exists(filename))
                return items;
            XElement Doc = XElement.Load(filename);
            // Every node needs parentid, label, startIndex, level and pid attributes, since a
            // missing one makes .Value throw; startIndex and level must also parse as numbers.
            var parents = from d in (Doc).Descendants("node")
                          where d.Attribute("parentid").Value == "-1"
                          select d;
            UcItem item = null;
            foreach (var child in parents) {
                item = new UcItem();
                item.ItemTitle = child.Attribute("label").Value;
                item.PageIndex = long.Parse(child.Attribute("startIndex").Value);
                // Levels are stored one-based and shifted to zero-based here, so level 1 becomes
                // 0.
                item.Level = int.Parse(child.Attribute("level").Value) - 1;
                item.HasChild = false;
                item.ParentItem = null;
                item.Buttonstyle=EnumButton.Catalog;
                item.Pid = child.Attribute("pid").Value;
                items.Add(item);
                // Children are appended right after their parent, so the list is the tree in
                // pre-order.
                Loop(Doc, item, items);//递归
            }
            item = new UcItem();
            item.Buttonstyle = EnumButton.Default;
            item.PageIndex = -1;
            items.Insert(0, item);
            return items;
        }

        /// <summary>
        /// Follows the same shape as the XML overload but is fed by chapter objects; it also sets
        /// the page label through setCover and keeps the chapter in Tag.
        /// </summary>
        public List<UcItem> GetCateLogs(List<DorlaTo.Common.Catelog.Charpter> custs, int content_page_index)
        {
            List<UcItem> items = new List<UcItem>();
            var parents = from s in (custs) where s.parentid == "-1" select s;
            UcItem item = null;
            foreach (var child in parents)
            {
                item = new UcItem();
                item.PageIndex = child.startIndex;
                item.ItemTitle = child.label;
                setCover(item, child, content_page_index);
                item.Level = child.level - 1;
                item.HasChild = false;
                item.ParentItem = null;
                item.Buttonstyle = EnumButton.Catalog;
                item.Pid = child.pid;
                item.Tag = child;
                items.Add(item);
                Loop(custs, item, items, content_page_index);//递归
            }
            item = new UcItem();
            item.Buttonstyle = EnumButton.Default;
            item.PageIndex = -1;
            items.Insert(0, item);
            return items;
        }

        private void setCover(UcItem ucitem, DorlaTo.Common.Catelog.Charpter cp, int content_page_index)
        {
            // startIndex must fit in an int. Pages before content_page_index are labelled 封
            // followed by the page minus one, and later pages count from 1 at the content start.
            // With content_page_index 5, startIndex 3 gives "封2" and 7 gives "3".
            int pageindex = Convert.ToInt32(cp.startIndex);
            int cpageindex = content_page_index;
            if (pageindex < cpageindex)
                ucitem.Page = string.Format("封{0}", (pageindex - 1).ToString());
            else
                ucitem.Page = (pageindex - cpageindex + 1).ToString();
        }
        private void setCover(UcItem ucitem, book_mark cp, int content_page_index)
        {
            int pageindex = Convert.ToInt32(cp.page_index);
            int cpageindex = content_page_index;
            // For bookmarks the cut-off is content_page_index minus one, and counting starts at 1
            // from there. With content_page_index 5, page 3 gives "封3", page 4 gives "1" and page
            // 7 gives "4".
            if (pageindex < cpageindex-1)
                ucitem.Page = string.Format("封{0}", pageindex.ToString());
            else
                ucitem.Page = (pageindex - cpageindex + 2).ToString();
        }




        /// <summary>
        /// 根据等级获取不同的表示方法
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private string getSpace(int level)
        {
            // Returns level plus one runs of three spaces, so level 0 gives 3 spaces and level 1
            // gives 6; a negative level gives an empty string.
            string result = "";
            while(level>=0){
                result += "   ";
                level--;
            }
            return result;
        }




        #region 递归拿物料

        private void Loop(List<DorlaTo.Common.Catelog.Charpter> doc, UcItem item, List<UcItem> _ls, int content_page_index, string test = "")
        {
            UcItem compitem = null;

            // Children are found by matching their parentid to the parent's pid. These links must
            // form a tree, because the recursion stops only at an entry with no children.
            var parents = from c in (doc)
                          where c.parentid == item.Pid
                          select c;
            if (parents.Count() > 0)
                item.HasChild = true;
            else
                item.HasChild = false;
            foreach (var child in parents) {
                compitem = new UcItem();
                compitem.PageIndex = child.startIndex;
                setCover(compitem, child, content_page_index);
                compitem.Level = child.level - 1;
                // Nested titles are indented by level through getSpace, while top-level titles are
                // added without padding.
                compitem.ItemTitle = string.Format("{0}{1}", getSpace(compitem.Level), child.label);
                compitem.HasChild = false;
                compitem.Pid = child.pid;
                compitem.ParentItem = item;
                compitem.Buttonstyle = EnumButton.Catalog;
                compitem.Tag = child;
                _ls.Add(compitem);

                Loop(doc, compitem, _ls, content_page_index);
            }
        }

        private void Loop(XElement doc, UcItem item, List<UcItem> _ls)
        {
            UcItem compitem = null;

            // Each call searches every node of the whole document again, not just the parent's
            // subtree.
            var parents = from c in (doc).Descendants("node")
                          where c.Attribute("parentid").Value == item.Pid
                          select c;
            if (parents.Count() > 0)
                item.HasChild = true;
            else
                item.HasChild = false;
            foreach (var child in parents) {
                compitem = new UcItem();
                // Unlike the chapter overload, XML children get no page label and no Tag.
                compitem.PageIndex = long.Parse(child.Attribute("startIndex").Value);


                compitem.Level = int.Parse(child.Attribute("level").Value) - 1;
                compitem.ItemTitle = string.Format("{0}{1}", getSpace(compitem.Level), child.Attribute("label").Value);
                compitem.HasChild = false;
                compitem.Pid = child.Attribute("pid").Value;
                compitem.ParentItem = item;
                compitem.Buttonstyle = EnumButton.Catalog;
                _ls.Add(compitem);

                Loop(doc, compitem, _ls);
            }
        }

        #endregion 递归拿物料
    }
}
